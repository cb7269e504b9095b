/*
 * Writes the absences of chosen employees, read through IntegrationRequest.GetAbsences_WSEXT over
 * a date range, to one semicolon CSV file per employee. It chooses them from a tree of the
 * company, its departments, their sub-departments and their employees. The constructor sets the
 * documents folder and the current month, loads employees when needed, fills the tree, and
 * collects checked ids when checkEditSubAl starts checked. The create button copies the collected
 * ids or takes the selected node's id, appends id 0 when substitutions are included, logs the
 * request, and calls the service once per id. Responses whose content text starts with "200" go to
 * GetDataTable, which reads its base folder from textEditFilePath on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using time.track.utils;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using DalbeVia;
using DevExpress.XtraPrinting;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class MonthScheduleExport : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host form: database context, device group, employee data, logging, exception
        /// handling and the last CSV folder.
        /// </summary>
        private readonly FormMain main;

        private ArrayList _selectedDepartments = new ArrayList();
        /// <summary>
        /// Checked node ids, each present at most once. The constructor and
        /// checkEditSub_CheckedChanged fill it by walking the tree, and the create button works on
        /// a copy.
        /// </summary>
        private ArrayList _selectedEmployees = new ArrayList();

        private readonly DataTable _finalresult;
        private readonly DataTable _finalresultForm;

        /// <summary>
        /// True while GetDataTable is building and writing a file.
        /// </summary>
        private bool _isAction;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRegType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRef;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumFunc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNHoras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.CheckEdit checkEditSubAl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        public MonthScheduleExport(FormMain main)
        {
            InitializeComponent();

            InitializeLanguageResource();

            this.main = main;
            this.textEditFilePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            // The range defaults to the whole current month: one month is added to the 1st and one
            // day taken off, so a 31-day month stops on the 31st.
            this.dateEditStart.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.dateEditStop.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);

            // PopulateTree adds nothing below the company node while EmployeesData is null, so the
            // load has to come first.
            if (main.EmployeesData == null)
                main.LoadEmployees();

            PopulateTree();

            // Uses the check box's state right after InitializeComponent. PopulateTree always
            // appends the company node first, so Nodes[0] exists here.
            if (checkEditSubAl.Checked)
            {
                ToggleAllNodes(treeList1.Nodes[0], checkEditSubAl.Checked);
            }

            this.simpleButton1.Click += SimpleButton1_Click;
            this.simpleButtonGetFileMonthSchedules.Click += SimpleButtonLoadFolders_Click;
            this.simpleButtonCreateFile.Click += SimpleButtonCreateFile_Click;
        }

        public void SetFormReference(ImportExport frm)
        {
        }

        /// <summary>
        /// Sets every caption from localized messages. The tree's column captions are found by
        /// column name, so renaming a tree column means changing these lookups.
        /// </summary>
        public void InitializeLanguageResource()
        {
            string refid = Globals.Refid;

            this.simpleButton1.Text = Messages.MsgGetFile;
            this.simpleButtonGetFileMonthSchedules.Text = Messages.MsgGetFile;
            this.simpleButtonCreateFile.Text = Messages.MsgCreateCSVFile;

            this.treeList1.Columns["treeListColumnId"].Caption = Messages.MsgId;
            this.treeList1.Columns["treeListColumnType"].Caption = Messages.MsgType;
            this.treeList1.Columns["treeListColumnName"].Caption = Messages.MsgName;
            this.treeList1.Columns["treeListColumnNumber"].Caption = Messages.MsgNumber;
            checkEditSubAl.Text = Messages.MsgIncludeSubstitutions;

            this.layoutControlItem1.Text = Messages.MsgFolderFilePath;
            this.layoutControlItem5.Text = Messages.MsgSavedReportsDir;
            this.layoutControlItem9.Text = Messages.MsgEmployees;
            this.layoutControlItem10.Text = Messages.MsgImportAdditionalAbsences;

            // gridColumnId gets no caption in this method, unlike the other grid columns.
            gridColumnRegType.Caption = Messages.MsgTypeRegist;
            gridColumnRef.Caption = Messages.MsgReference;
            gridColumnDate.Caption = Messages.MsgData;
            gridColumnNumFunc.Caption = Messages.MsgEmpNumber;
            gridColumnNHoras.Caption = Messages.MsgHours;

            // These repeat earlier assignments to layoutControlItem5 and layoutControlItem9. The
            // later ones win, so item 5 shows MsgDefaultFolder.
            layoutControlItem5.Text = Messages.MsgDefaultFolder;
            layoutControlItem7.Text = Messages.MsgIntervalDate;
            layoutControlItem8.Text = Messages.MsgStartDate;
            layoutControlItem2.Text = Messages.MsgEndDate;
            layoutControlItem9.Text = Messages.MsgEmployees;
        }

        /// <summary>
        /// Clears and rebuilds the tree from the database inside BeginUpdate and EndUpdate. The
        /// levels are company, a grouping node, departments, and under each department both its
        /// sub-departments and its employees.
        /// </summary>
        private void PopulateTree()
        {
            treeList1.Nodes.Clear();


            treeList1.BeginUpdate();

            using (SecurityDatabaseEntities _context = main.DbContext)
            {
                // The root carries the current device group as id and tag and that group's
                // description as its name.
                TreeListNode companyNode = treeList1.AppendNode(new object[] { main.CurrentDeviceGroup, Messages.MsgCompany, main.CurrentDeviceGroupDescription, "" }, null);
                companyNode.StateImageIndex = 0;
                companyNode.Tag = main.CurrentDeviceGroup;

                // Without employee data the tree keeps only the company node.
                if (main.EmployeesData == null)
                    return;

                // The grouping node has id 0 and parents every department.
                TreeListNode departmentNode = treeList1.AppendNode(new object[] { 0, Messages.MsgDepartments, "", "" }, companyNode);
                departmentNode.StateImageIndex = 0;
                departmentNode.Tag = 0;

                List<Department> departments = DepartmentDB.ReadDepartments(_context);

                if (departments.Count == 0)
                {
                    // A lone placeholder row when no departments exist; its id is
                    // CurrentDeviceGroup.
                    departmentNode.Nodes.Add(new object[] { main.CurrentDeviceGroup, Messages.MsgNoDepartmentsAvailable, "", "" });
                }
                else
                {
                    foreach (Department department in departments)
                    {
                        // Department nodes use DepartmentId as both id and tag.
                        TreeListNode child = departmentNode.Nodes.Add(new object[] { department.DepartmentId, Messages.MsgDepartment, department.Description, "" });
                        child.StateImageIndex = 0;
                        child.Tag = department.DepartmentId;

                        // load sub-departmensts
                        List<DepartmentSubdepartment> subDepartments = SubdepartmentDB.GetDepartmentSubdepartments(department.DepartmentId, _context);


                        if (subDepartments.Count > 0)
                        {
                            foreach (DepartmentSubdepartment subDepartment in subDepartments)
                            {
                                child.Nodes.Add(new object[] { subDepartment.DepartmentSubdepartmentId, Messages.MsgSubDepartment, subDepartment.Description, "" });
                            }
                        }

                        List<BaseEmployee> employees = EmployeeDB.ReadBaseEmployees(main.CurrentDeviceGroup, department.DepartmentId, _context);

                        if (employees.Count > 0)
                        {
                            foreach (BaseEmployee employee in employees)
                            {

                                // Employees are children of the department, not of a
                                // sub-department. They carry UserId as id and EmployeeIdentity as
                                // the shown number.
                                child.Nodes.Add(new object[] { employee.UserId, Messages.MsgEmployee,
                                employee.FirstName + " " + employee.LastName, employee.EmployeeIdentity.ToString() });
                            }
                        }

                    }
                }
            }
            treeList1.EndUpdate();
        }

        // from: http://www.devexpress.com/Support/Center/p/Q295539.aspx
        private void GetChecked(TreeListNode node)
        {
            // Depth-first walk over every descendant. A checked node with a non-negative id is
            // added whatever its type, so department ids can enter the list. A checked node with a
            // negative id hits continue and is skipped with its whole subtree.
            foreach (TreeListNode childNode in node.Nodes)
            {
                if (childNode.Checked)
                {
                    if ((int)childNode.GetValue("treeListColumnId") < 0)
                    {
                        continue;
                    }

                    toggleEmployeeSubstitutionSelection(childNode, true);
                }

                if (childNode.HasChildren)
                {
                    GetChecked(childNode);
                }
            }
        }

        private void Unchecked(TreeListNode node)
        {
            // Reverse of GetChecked: it removes the ids of unchecked nodes. It never changes a
            // check state, and an unchecked node with a negative id hides its subtree from the
            // walk.
            foreach (TreeListNode childNode in node.Nodes)
            {
                if (!childNode.Checked)
                {
                    if ((int)childNode.GetValue("treeListColumnId") < 0)
                    {
                        continue;
                    }

                    toggleEmployeeSubstitutionSelection(childNode, false);
                }

                if (childNode.HasChildren)
                {
                    Unchecked(childNode);
                }
            }
        }


        // from: http://www.devexpress.com/Support/Center/p/Q255533.aspx
        private void ToggleAllNodes(TreeListNode node, bool nodeChecked)
        {
            // Only this node and its direct children get the new state. The walk then starts at
            // each child's own children, so direct children's ids are never collected, and deeper
            // nodes count only if already checked.
            node.CheckState = nodeChecked ? CheckState.Checked : CheckState.Unchecked;

            foreach (TreeListNode childNode in node.Nodes)
            {
                childNode.CheckState = nodeChecked ? CheckState.Checked : CheckState.Unchecked;
                if (nodeChecked)
                {
                    GetChecked(childNode);
                }
                else
                {
                    Unchecked(childNode);
                }
            }
        }

        private void toggleEmployeeSubstitutionSelection(TreeListNode node, bool toggle)
        {
            // Adding checks IndexOf first. After an add the next test always matches and returns,
            // so the department list is changed only when toggle is false.
            if (toggle && _selectedEmployees.IndexOf(Convert.ToInt32(node.GetValue("treeListColumnId"))) < 0)
            {
                _selectedEmployees.Add(Convert.ToInt32(node.GetValue("treeListColumnId")));
            }

            //toggle & exist in list
            if ((toggle == true && _selectedEmployees.IndexOf(Convert.ToInt32(node.GetValue("treeListColumnId"))) >= 0))
            {
                return;
            }

            if (!toggle)
            {
                // On removal the id leaves _selectedEmployees if present, and then leaves
                // _selectedDepartments as well.
                int neededIndex = _selectedEmployees.IndexOf(Convert.ToInt32(node.GetValue("treeListColumnId")));
                if (neededIndex >= 0)
                {
                    _selectedEmployees.RemoveAt(neededIndex);
                }
            }

            int final = _selectedDepartments.IndexOf(Convert.ToInt32(node.GetValue("treeListColumnId")));
            if (final >= 0)
            {
                _selectedDepartments.RemoveAt(final);
            }
        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            // Validation only; the export reads the text box again when it runs.
            ValidateFolderPath(textEditFilePath.Text);
        }

        private void ValidateFolderPath(string folderPath)
        {
            try
            {
                DataSet dataSet = new DataSet();
                dataSet.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

                // Directory.Exists gives false for a missing folder and for a path it cannot
                // check, so both cases show the same message, and an existing folder shows
                // nothing.
                if (!Directory.Exists(folderPath))
                {
                    SweetMessageBox.Show(Messages.MsgErrorNome, Messages.ErrorDirectoryNoExists, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }
            catch (Exception e)
            {
                SweetMessageBox.Show(Messages.MsgErrorNome, Messages.MsgErrorArgumentException, MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }

        /// <summary>
        /// Selection[0].Id 0 is the company node (the checked employees); another node gives its
        /// treeListColumnId cell. An empty selection makes Selection[0] throw, which the outer catch
        /// reports.
        /// </summary>
        private async void SimpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                initSplashForm();

                ArrayList selectedEmployeesfinal;

                if (treeList1.Selection[0].Id == 0)
                {
                    // A copy, so the 0 added below for substitutions stays out of
                    // _selectedEmployees and later clicks.
                    selectedEmployeesfinal = new ArrayList(_selectedEmployees);
                }
                else
                {
                    selectedEmployeesfinal = new ArrayList();
                    // The selected node's id goes out as an employee id, so a selected department
                    // or sub-department node sends its own id.
                    selectedEmployeesfinal.Add(treeList1.Selection[0].GetValue("treeListColumnId"));
                }

                IntegrationRequest integration = new IntegrationRequest();

                // With substitutions on, one more request goes out after the employees, with id 0,
                // and its file ends in "_0.csv".
                if (checkEditSubAl.Checked)
                {
                    selectedEmployeesfinal.Add(0);
                }

                // The four warning lines record the group, the range and the id count, which
                // includes the added 0: three checked employees with substitutions log "Employees:
                // 4".
                main.writeMsgLogDataWarn("DepGroupId: " + Convert.ToInt32(main.CurrentDeviceGroup));
                main.writeMsgLogDataWarn("From: " + Convert.ToDateTime(dateEditStart.DateTime.Date.ToShortDateString()));
                main.writeMsgLogDataWarn("To: " + Convert.ToDateTime(dateEditStop.DateTime.Date.ToShortDateString()));
                main.writeMsgLogDataWarn("Employees: " + selectedEmployeesfinal.Count);
                

                // Read once, so each pass can restore the text box before GetDataTable reads it
                // again.
                string folderPath = textEditFilePath.Text;
                foreach (object item in selectedEmployeesfinal)
                {
                    try
                    {
                        // The machine's current region as a two-letter code, sent with each
                        // request.
                        string UserCountry = RegionInfo.CurrentRegion.TwoLetterISORegionName;

                        // The date round trip through ToShortDateString and Convert.ToDateTime
                        // uses the current culture and leaves both dates at midnight. Every id
                        // gets the same range.
                        ApiResponse aValue = integration.GetAbsences_WSEXT(Convert.ToInt32(item), (short)1, Convert.ToDateTime(dateEditStart.DateTime.Date.ToShortDateString()), Convert.ToDateTime(dateEditStop.DateTime.Date.ToShortDateString()), "Real", new Globals(), main.MainForm._persistence, UserCountry);

                        // The whole content is turned into text and must start with "200". Content
                        // shorter than three characters makes Substring throw, and the inner catch
                        // reports that for this id only. Any other status is skipped without a
                        // message.
                        if (aValue.Content.ToString().Substring(0, 3) == "200")
                        {
                            GetDataTable((ApiResponse)aValue, item);
                        }

                        // GetDataTable takes its base folder from this text box on the next pass,
                        // so it is kept on the folder chosen for this export.
                        textEditFilePath.Text = folderPath;
                    }
                    catch(Exception ex)
                    {
                        main.HandleException(ex, "siRHUS create CSV file");
                    }
                    finally
                    {
                        // Runs after every item: the splash opened once above closes after the
                        // first employee, and the later ones find it closed.
                        SplashScreenManager.CloseForm(false);
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                main.HandleException(ex, "siRHUS create CSV file");
            }
        }


        /// <summary>
        /// Puts one response in a one-column, one-row table and writes it as a CSV file named after
        /// the current minute and the id. The DataSet only holds the table; the locale loop covers
        /// that single table.
        /// </summary>
        private void GetDataTable(ApiResponse _aValue, object item)
        {
            _isAction = true;

            DataSet dataSet_ = new DataSet();

            dataSet_.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

            DataTable dtFinalObject = new DataTable("Table");
            dtFinalObject.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

            dataSet_.Tables.Add(dtFinalObject);


            // GetType() runs on the Assembly object itself, so the column name comes from that
            // object's runtime type and never from the response.
            dtFinalObject.Columns.Add(System.Reflection.Assembly.GetExecutingAssembly().GetType().FullName);

            // The whole content object, not one item of it, becomes the single cell of the single
            // row.
            object content = _aValue.Content;

            dtFinalObject.Rows.Add(content);

            int i_;
            for (i_ = 0; i_ < dataSet_.Tables.Count; ++i_)
            {
                dataSet_.Tables[i_].Locale = System.Threading.Thread.CurrentThread.CurrentCulture;
            }

            // The Absences folder sits under the text box path and is created with any missing
            // levels.
            string csvFilePath = Path.Combine(textEditFilePath.Text, "Absences");
           
            if (!Directory.Exists(csvFilePath))
            {
                Directory.CreateDirectory(csvFilePath);
            }

            CsvExportOptions csvExportOptions = new CsvExportOptions();
            csvExportOptions.Separator = ";";
            // The main form receives the folder, not the file path.
            main.CsvFilePath = csvFilePath;

            // The timestamp has minute precision, e.g. "_yyyyMMddHHmm" →
            // "Absences_zenvanex_202X0105 1405"-style names, followed by the employee's id. Two files
            // of one employee written in the same minute get the same name.
            csvFilePath = Path.Combine(csvFilePath, "Absences_zenvanex" + DateTime.Now.ToString("_yyyyMMddHHmm") + "_" + item + ".csv");
            
            DataProcess.ToCsv(csvExportOptions, dtFinalObject, csvFilePath, true);

            _isAction = false;
        }

      

        private void SimpleButtonLoadFolders_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling keeps the current path in the text box.
                if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                    return;

                // An empty selection warns and keeps the old path.
                if (folderBrowserDialog1.SelectedPath == string.Empty)
                {
                    SweetMessageBox.Show(Messages.MsgWarning, Messages.MsgEnterSavedReport, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A selection that does not exist as a directory also warns and keeps the old
                // path.
                if (!Directory.Exists(folderBrowserDialog1.SelectedPath))
                {
                    SweetMessageBox.Show(Messages.MsgWarning, Messages.ErrorDirectoryNoExists, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
            }
            catch(Exception ex)
            {
                main.HandleException(ex);
            }
        }


        private ArrayList dds(int DepId, int DepSubId)
        {
            // Example: department 3 with sub-department 7 builds "DEPT = 3 and SUBD = 7"; the
            // matching rows come back in a new ArrayList.
            return new ArrayList(_finalresultForm.Select(string.Format("DEPT = {0} and SUBD = {1}", DepId, DepSubId)));

        }
        /// <summary>
        /// Checking marks the root and its direct children and collects ids below them. Unchecking
        /// changes no check state; it removes only the ids of nodes that are unchecked at that
        /// moment, so nodes the user left checked keep their ids.
        /// </summary>
        private void checkEditSub_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSubAl.Checked)
            {
                ToggleAllNodes(treeList1.Nodes[0], checkEditSubAl.Checked);
            }
            else
            {
                Unchecked(treeList1.Nodes[0]);
            }
        }

        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            // Only the date parts of the two editors are compared.
            DateTime inicio = new DateTime(Convert.ToDateTime(dateEditStart.DateTime.Date).Year, Convert.ToDateTime(dateEditStart.DateTime.Date).Month, Convert.ToDateTime(dateEditStart.DateTime.Date).Day);
            DateTime final = new DateTime(Convert.ToDateTime(dateEditStop.DateTime.Date).Year, Convert.ToDateTime(dateEditStop.DateTime.Date).Month, Convert.ToDateTime(dateEditStop.DateTime.Date).Day);

            if (inicio > final)
            {
                // When start is after stop, the single-button message returns OK once closed, and
                // stop is set to start: start on the 20th and stop on the 12th end both on the
                // 20th. If this handler is on the stop editor's change event, that assignment
                // calls it again, and the equal dates stop it there.
                if (DialogResult.OK == MessageBox.Show(Messages.MsgEndDateBiggerStartDate))
                    dateEditStop.EditValue = dateEditStart.EditValue;

                return;
            }
        }
    }
}
