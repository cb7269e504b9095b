/*
 * Builds a tree of the current company with its departments, their sub-departments and their
 * employees, and writes each chosen employee's absences over a date range to a semicolon CSV file.
 * The constructor sets the documents folder and the current month, makes sure employee data is
 * loaded, and fills the tree. Check handling collects node ids in _selectedEmployees through
 * toggleEmployeeSubstitutionSelection. The create button takes those ids or the one selected
 * node's id and calls IntegrationRequest.GetAbsences for each. Every response whose first content
 * item is "200" goes to GetDataTable, which writes one file under an Absences folder. GetDataTable
 * reads its base folder from textEditFilePath on each call, so the export loop keeps that text box
 * fixed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
    public partial class MEDIDATA : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The host form: database context, current device group, employee data, exception handling
        /// and the last CSV folder.
        /// </summary>
        private readonly FormMain main;

        private ArrayList _selectedDepartments = new ArrayList();
        /// <summary>
        /// Node ids as boxed ints. Every add checks IndexOf first, so an id appears at most once.
        /// </summary>
        private ArrayList _selectedEmployees = new ArrayList();

        private readonly DataTable _finalresult;
        private readonly DataTable _finalresultForm;

        /// <summary>
        /// True while GetDataTable builds and writes a file; set back to false at its end.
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCod;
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
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.CheckBox checkBoxAllDayAbsences;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Defaults: the user's documents folder and the current calendar month. In a 30-day month,
        /// start is the 1st, and stop is the 1st of the next month minus one day, the 30th.
        /// </summary>
        public MEDIDATA(FormMain main)
        {
            InitializeComponent();

            InitializeLanguageResource();

            this.main = main;
            this.textEditFilePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            this.dateEditStart.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.dateEditStop.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);

            // PopulateTree stops after the company node while EmployeesData is null, so employees
            // are loaded before the tree is built.
            if (main.EmployeesData == null)
                main.LoadEmployees();

            PopulateTree();

            this.simpleButton1.Click += SimpleButton1_Click;
            this.simpleButtonGetFileMonthSchedules.Click += SimpleButtonLoadFolders_Click;
            this.simpleButtonCreateFile.Click += SimpleButtonCreateFile_Click;
        }

        /// <summary>
        /// Lists the screen in the import/export screen, as its twins WinGSL and MonthScheduleExport.
        /// </summary>
        public void SetFormReference(ImportExport frm)
        {
        }

        public void InitializeLanguageResource()
        {
            string refid = Globals.Refid;

            // Both file buttons get the same localized caption.
            this.simpleButton1.Text = Messages.MsgGetFile;
            this.simpleButtonGetFileMonthSchedules.Text = Messages.MsgGetFile;
            this.simpleButtonCreateFile.Text = Messages.MsgCreateCSVFile;

            this.treeList1.Columns["treeListColumnId"].Caption = Messages.MsgId;
            this.treeList1.Columns["treeListColumnType"].Caption = Messages.MsgType;
            this.treeList1.Columns["treeListColumnName"].Caption = Messages.MsgName;
            this.treeList1.Columns["treeListColumnNumber"].Caption = Messages.MsgNumber;

            // layoutControlItem5 and layoutControlItem9 are set again further down. The later
            // lines win, so item 5 ends with MsgDefaultFolder.
            this.layoutControlItem1.Text = Messages.MsgFolderFilePath;
            this.layoutControlItem5.Text = Messages.MsgSavedReportsDir;
            this.layoutControlItem9.Text = Messages.MsgEmployees;
            this.layoutControlItem10.Text = Messages.MsgImportAdditionalAbsences;

            gridColumnId.Caption = Messages.MsgId;
            gridColumnRegType.Caption = Messages.MsgTypeRegist;
            gridColumnCod.Caption = Messages.MsgReference;
            gridColumnDate.Caption = Messages.MsgData;
            gridColumnNumFunc.Caption = Messages.MsgEmpNumber;
            gridColumnNHoras.Caption = Messages.MsgHours;

            layoutControlItem5.Text = Messages.MsgDefaultFolder;
            layoutControlItem7.Text = Messages.MsgIntervalDate;
            layoutControlItem8.Text = Messages.MsgStartDate;
            layoutControlItem2.Text = Messages.MsgEndDate;
            layoutControlItem9.Text = Messages.MsgEmployees;

            checkBoxAllDayAbsences.Text = Messages.MsgAllDayAbsences;
        }

        /// <summary>
        /// Rebuilds the tree from the database. Each node gets an id, a type caption, a name and,
        /// for employees, the identity number. The id is what the selection and export code read
        /// back. Employees hang directly under their department, beside its sub-departments, not
        /// under a sub-department.
        /// </summary>
        private void PopulateTree()
        {
            treeList1.Nodes.Clear();


            treeList1.BeginUpdate();

            using (SecurityDatabaseEntities _context = main.DbContext)
            {
                // The root's id and tag are the current device group, and its name is that group's
                // description.
                TreeListNode companyNode = treeList1.AppendNode(new object[] { main.CurrentDeviceGroup, Messages.MsgCompany, main.CurrentDeviceGroupDescription, "" }, null);
                companyNode.StateImageIndex = 0;
                companyNode.Tag = main.CurrentDeviceGroup;

                if (main.EmployeesData == null)
                    return;

                // A grouping node with id 0 that parents every department node.
                TreeListNode departmentNode = treeList1.AppendNode(new object[] { 0, Messages.MsgDepartments, "", "" }, companyNode);
                departmentNode.StateImageIndex = 0;
                departmentNode.Tag = 0;

                List<Department> departments = DepartmentDB.ReadDepartments(_context);

                // With no departments, one placeholder row is added, carrying CurrentDeviceGroup
                // as its id.
                if (departments.Count == 0)
                {
                    departmentNode.Nodes.Add(new object[] { main.CurrentDeviceGroup, Messages.MsgNoDepartmentsAvailable, "", "" });
                }
                else
                {
                    foreach (Department department in departments)
                    {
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

                        // Employee nodes carry UserId as their id and EmployeeIdentity as the
                        // number shown beside the name.
                        List<BaseEmployee> employees = EmployeeDB.ReadBaseEmployees(main.CurrentDeviceGroup, department.DepartmentId, _context);

                        if (employees.Count > 0)
                        {
                            foreach (BaseEmployee employee in employees)
                            {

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
            // Walks every descendant depth first. Each checked node with an id of zero or more
            // goes to toggleEmployeeSubstitutionSelection whatever its type, so checked department
            // nodes add their ids too. A checked node with a negative id is skipped with its whole
            // subtree, because continue jumps past the recursion. The (int) cast throws
            // InvalidCastException if the id cell does not hold a boxed int.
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
            // Mirror of GetChecked: it removes the ids of unchecked nodes. Checked nodes are left
            // in the list, but their children are still visited. An unchecked node with a negative
            // id is skipped together with its subtree.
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
            // Sets the check state only on this node and its direct children. It then collects
            // from each child's descendants, so the direct children's own ids are not passed on,
            // and deeper nodes are read with whatever check state they already have.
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
            // With toggle true, the id is added when missing. The next test then always finds it
            // and returns, so _selectedDepartments changes only on the removal path.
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
                // With toggle false, the id is removed from _selectedEmployees when present, and
                // then from _selectedDepartments as well.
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

        /// <summary>
        /// Only reports. The export reads the folder from the text box again when it runs.
        /// </summary>
        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            ValidateFolderPath(textEditFilePath.Text);
        }

        private void ValidateFolderPath(string folderPath)
        {
            try
            {
                DataSet dataSet = new DataSet();
                dataSet.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

                // Directory.Exists returns false both for a missing folder and for a path it
                // cannot check, so both show the same message. An existing folder gives no
                // feedback.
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
        /// treeListColumnId cell. Nothing selected makes Selection[0] throw into the outer catch.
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
                    // This is the field's own list, not a copy; the loop below only reads it.
                    selectedEmployeesfinal = _selectedEmployees;
                }
                else
                {
                    selectedEmployeesfinal = new ArrayList();
                    // The selected node's id is sent as an employee id whatever the node's type,
                    // so a selected department sends its department id.
                    selectedEmployeesfinal.Add(treeList1.Selection[0].GetValue("treeListColumnId"));
                }

                IntegrationRequest integration = new IntegrationRequest();

                // Captured once, so each pass can put the text box back before the next
                // GetDataTable call reads it.
                string folderPath = textEditFilePath.Text;
                foreach (object item in selectedEmployeesfinal)
                {
                    try
                    {
                        // The round trip through ToShortDateString and Convert.ToDateTime uses the
                        // current culture both ways and yields both dates at midnight. The same
                        // range is sent for every employee.
                        ApiResponse aValue = integration.GetAbsences(Convert.ToInt32(item), (short)1, Convert.ToDateTime(dateEditStart.DateTime.Date.ToShortDateString()), Convert.ToDateTime(dateEditStop.DateTime.Date.ToShortDateString()), "Real", new Globals(), checkBoxAllDayAbsences, main.MainForm._persistence,0);

                        // Content[0] is compared as the status, and Content[1] is the payload
                        // GetDataTable writes. Any other status is skipped without a message. An
                        // exception for one employee is reported, and the loop goes on to the
                        // next.
                        if (aValue.Content[0].ToString() == "200")
                        {
                            GetDataTable((ApiResponse)aValue, item);
                        }

                        // The next GetDataTable call builds its folder from this text box, so it
                        // is kept on the folder chosen for this export.
                        textEditFilePath.Text = folderPath;
                    }
                    catch (Exception ex)
                    {
                        main.HandleException(ex, "Medidata create CSV file");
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
                main.HandleException(ex, "Medidata create CSV file");
            }
        }


        /// <summary>
        /// Wraps one response payload in a one-column, one-row table and writes it as a CSV file
        /// named after the current minute and the employee id. The DataSet only holds that table.
        /// It, the table, and the table again in the loop below all get the current culture as
        /// locale.
        /// </summary>
        private void GetDataTable(ApiResponse _aValue, object item)
        {
            _isAction = true;

            DataSet dataSet_ = new DataSet();

            dataSet_.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

            DataTable dtFinalObject = new DataTable("Table");
            dtFinalObject.Locale = System.Threading.Thread.CurrentThread.CurrentCulture;

            dataSet_.Tables.Add(dtFinalObject);


            // GetType() is called on the Assembly object, so the column is named after that
            // object's runtime type, not after anything in the response.
            dtFinalObject.Columns.Add(System.Reflection.Assembly.GetExecutingAssembly().GetType().FullName);

            // Only the second content item is written; the first held the status checked by the
            // caller.
            object content = _aValue.Content[1];

            dtFinalObject.Rows.Add(content);

            int i_;
            for (i_ = 0; i_ < dataSet_.Tables.Count; ++i_)
            {
                dataSet_.Tables[i_].Locale = System.Threading.Thread.CurrentThread.CurrentCulture;
            }

            // Path.Combine puts an Absences folder under the text box path, and CreateDirectory
            // makes any missing levels of it.
            string csvFilePath = Path.Combine(textEditFilePath.Text, "Absences");
            if (!Directory.Exists(csvFilePath))
            {
                Directory.CreateDirectory(csvFilePath);
            }
            CsvExportOptions csvExportOptions = new CsvExportOptions();
            csvExportOptions.Separator = ";";
            // The main form receives the folder, not the file path.
            main.CsvFilePath = csvFilePath;

            // Minute-precision timestamp and the employee's id, e.g. "Absences_yyyyMMddHHmm_id.csv"
            // filled in. Two writes of one employee in the same minute produce one file name.
            csvFilePath = Path.Combine(csvFilePath, "Absences" + DateTime.Now.ToString("_yyyyMMddHHmm") + "_" + item + ".csv");

            // Separator ";" gives semicolon-separated output; the file path carries the timestamp
            // and employee id built above.
            DataProcess.ToCsv(csvExportOptions, dtFinalObject, csvFilePath, true);

            _isAction = false;
        }



        private void SimpleButtonLoadFolders_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog leaves the text box unchanged.
                if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                    return;

                // An empty selection warns and keeps the previous path.
                if (folderBrowserDialog1.SelectedPath == string.Empty)
                {
                    SweetMessageBox.Show(Messages.MsgWarning, Messages.MsgEnterSavedReport, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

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


        /// <summary>
        /// Returns the rows of _finalresultForm matching one department and sub-department pair, as
        /// a new ArrayList.
        /// </summary>
        private ArrayList dds(int DepId, int DepSubId)
        {
            // Example: DepId 3 and DepSubId 7 give the filter "DEPT = 3 and SUBD = 7".
            return new ArrayList(_finalresultForm.Select(string.Format("DEPT = {0} and SUBD = {1}", DepId, DepSubId)));

        }

        /// <summary>
        /// Keeps the range ordered by comparing date parts only.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            DateTime inicio = new DateTime(Convert.ToDateTime(dateEditStart.DateTime.Date).Year, Convert.ToDateTime(dateEditStart.DateTime.Date).Month, Convert.ToDateTime(dateEditStart.DateTime.Date).Day);
            DateTime final = new DateTime(Convert.ToDateTime(dateEditStop.DateTime.Date).Year, Convert.ToDateTime(dateEditStop.DateTime.Date).Month, Convert.ToDateTime(dateEditStop.DateTime.Date).Day);

            // Example: start on the 10th and stop on the 5th leaves both on the 10th. A MessageBox
            // with only text has just an OK button, so closing it returns OK and the move follows.
            // If this handler is attached to the stop editor's change event, that assignment
            // raises it again, and the equal dates end there.
            if (inicio > final)
            {
                if (DialogResult.OK == MessageBox.Show(Messages.MsgEndDateBiggerStartDate))
                    dateEditStop.EditValue = dateEditStart.EditValue;

                return;
            }
        }
    }
}
