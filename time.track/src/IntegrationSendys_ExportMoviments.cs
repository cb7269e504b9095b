/*
 * Lists the absences of a chosen set of employees over a date range and writes them to a
 * comma-separated text file. A popup holds a checkable tree with one root, the departments and
 * their employees. ReadSelection turns the fully checked nodes into department and employee id
 * lists. The consult button expands those lists into employees, queries each one's absences and
 * loads them into _finalresult, the table bound to the grid. The create-file button writes that
 * same table, so a consult has to run first or the export stops on the empty table. The tree's
 * click and key handlers keep each node's ancestors in step with its children.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class IntegrationSendys_ExportMoviments : XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// Id departments
        /// </summary>
        private ArrayList _selectedDepartments;

        /// <summary>
        /// Id employees
        /// </summary>
        private ArrayList _selectedEmployees;

        /// <summary>
        /// Datatale
        /// </summary>
        private readonly DataTable _finalresult;

        /// <summary>
        /// Datatale
        /// </summary>
        private readonly DataTable _finalresultForm;
        /// <summary>
        /// Validar se os eventos são feitos por ações tipo clicar em botões ou teclas ou por ação do programador
        /// </summary>
        private bool _isAction;

        /// <summary>
        /// Referencia per aceder as defenicoes da aplicação
        /// </summary>
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Folder, not file, that the export writes into; it is filled by the folder dialog and
        /// checked for empty text before writing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Consult button: its click fills _finalresult from the tree selection and the two dates.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Create-file button: its click writes the rows currently held in _finalresult.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Bound to _finalresult from the constructor on; the consult handler rebinds and refreshes
        /// it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHoursAbsences;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTypeHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFoodSub;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Start and stop of the period; each one's change handler bounds the other.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnShift;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStatistics;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProcess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEditNightWorkCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNightWorkCode;
        /// <summary>
        /// When checked, each absence row takes the absence's end date instead of its start date.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditDateEqualEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor
        /// </summary>
        public IntegrationSendys_ExportMoviments(FormMain main)
        {
            // The controls must exist before their captions are set and before the tree and grid
            // are filled.
            InitializeComponent();
            this.main = main;
            // Initialize language resource
            InitializeLanguageResource();

            //Open database connection
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString);
            // The connection is opened only as a test and is not used further here. On failure the
            // message shows and ExitThread ends the thread's message loop, while this constructor
            // still runs on to the end.
            if (!Data.DBUtils.OpenConnection(ref connection))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("ConnectionFailed"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.ExitThread();
            }

            // Adding icons
            this.LoadIcons();
            // The tree is filled after the icons are in place, so each node's type can index its
            // image.
            LoadTree();
            _finalresult = new DataTable();
            // Untyped (string) columns named after the grid's field names, in the order the
            // consult handler adds values by position. The last two, department and
            // sub-department, are read by name by the export.
            foreach (string column in new[] { gridColumnId.FieldName, gridColumnHoursAbsences.FieldName, gridColumnIdEmployee.FieldName, gridColumnDate.FieldName, gridColumnCode.FieldName, gridColumnTime.FieldName, gridColumnTypeHours.FieldName, gridColumnFoodSub.FieldName, gridColumnShift.FieldName, gridColumnStatistics.FieldName, gridColumnProcess.FieldName, "Departamento", "SubDepartamento" })
                _finalresult.Columns.Add(column);
            // Binding once here shows the empty grid; each later consult clears and refills this
            // same table.
            gridControl1.DataSource = _finalresult;
        }
        #endregion

        #region Outros metodos
        /// <summary>
        /// Set reference to the main (ImportExport) form
        /// </summary>
        /// <param name="frm">ImportExport form</param>
        public void SetFormReference(ImportExport frm)
        {

        }

        #endregion

        #region Inicialização dos contractos de idiomas
        /// <summary>
        /// Inicializa os textos do ecrã
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControlMain.Text = Resx.SendysExportMoviments;
            // Label of the popup that holds the employee tree.
            layoutControlItem8.Text = Resx.Employees + ":";
            layoutControlItem2.Text = Resx.StartDate + ":";
            layoutControlItem9.Text = Resx.EndDate + ":";
            simpleButtonGetFileMonthSchedules.Text = Resx.Consult;
            simpleButtonCreateFile.Text = Resx.CreateFile;
            gridColumnHoursAbsences.Caption = Resx.TimeFaults;
            gridColumnIdEmployee.Caption = Resx.IdEmployee;
            gridColumnDate.Caption = Resx.Date;
            gridColumnCode.Caption = Resx.FaultTimeType;
            gridColumnTime.Caption = Resx.Duration;
            gridColumnTypeHours.Caption = Resx.DaysHours;
        }
        #endregion

        #region Treelist 

        /// <summary>
        /// Set the icons of departments and employees
        /// </summary>
        private void LoadIcons()
        {
            // The image indexes 0, 1 and 2 must follow the tree element type values used in
            // treeList1_GetStateImage.
            imageCollection1.Images.Add(time.track.Properties.Resources.departments_64);
            imageCollection1.Images.Add(time.track.Properties.Resources.enable_employee);
            imageCollection1.Images.Add(time.track.Properties.Resources.add_all);
        }

        /// <summary>
        /// Fills the popup tree, its nodes checkable: under one root (type -1, which the selection
        /// ignores) each department with its employees under it.
        /// </summary>
        private void LoadTree()
        {
            // The check boxes carry the selection that ReadState reads.
            treeList1.OptionsView.ShowCheckBoxes = true;
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            // With no department table the tree stays empty, without even the root, so nothing can
            // be selected.
            if (departments == null) return;
            // Root values: an empty id, type -1, the all-employees caption and an empty number.
            // The null parent makes it a top-level node.
            TreeListNode root = treeList1.AppendNode(new object[] { "", -1, Resx.AllEmployees, "" }, null);
            foreach (DataRow department in departments.Rows)
            {
                // Each department goes under the root with its id, the Department type, its name
                // and an empty number.
                TreeListNode node = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), (int)General.TreeElementType.Department, department["name"].ToString(), "" }, root);
                // One query per department for its employees.
                DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(department["idDepartment"].ToString());
                // A department whose employee query returns null stays as a childless node.
                if (employees == null) continue;
                foreach (DataRow employee in employees.Rows)
                {
                    // Employee nodes carry the employee id and number; the id is what
                    // ReadSelection later collects.
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), (int)General.TreeElementType.Employee, employee["name"].ToString(), employee["number"].ToString() }, node);
                }
            }
        }

        /// <summary>
        /// The nodes checked in the tree: a table of their ids and types.
        /// </summary>
        private DataSet ReadState()
        {
            // The columns are untyped, so the type comes back as text, which ReadSelection parses.
            DataTable table = new DataTable();
            table.Columns.Add("treeListColumnId");
            table.Columns.Add("treeListColumnType");
            // Every node of the tree is visited, collapsed or not.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Only the Checked state counts. Indeterminate nodes are left out, such as a
                // department whose employees were checked through it.
                if (node.Checked) table.Rows.Add(node.GetValue("treeListColumnId"), node.GetValue("treeListColumnType"));
            }
            // Wrapped in a one-table DataSet, which ReadSelection iterates table by table.
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }



        /// <summary>
        /// Check tree childs node
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNodes(TreeListNode node)
        {
            // Pushes the node's check state to all descendants, then recomputes the ancestors.
            // A top-level node has no ancestors to recompute.
            if (node.Nodes.Count > 0)
            {
                // Read once: the walk up from the first child turns this node Indeterminate, and
                // the later children must still take the state it was given.
                bool isChecked = node.Checked;
                foreach (TreeListNode t in node.Nodes)
                {
                    // Each child takes the state read above. Worked case: checking a department
                    // with two employees leaves both employees Checked. The walk up from each leaf
                    // leaves the department and the root Indeterminate, so ReadState reports the
                    // two employees and not the department.
                    t.Checked = isChecked;
                    if (isChecked)
                    {
                        // While this node is still Checked, its ancestors are recomputed and turn
                        // Indeterminate. On an uncheck this step is skipped and the leaf walks
                        // below do the work.
                        CheckParentNode(node, false);
                    }
                    // Recursion reaches the leaves, where the else branch recomputes the ancestors
                    // from the bottom.
                    CheckChildNodes(t);
                }
            }
            else
            {
                // A leaf keeps its own state and only its ancestors are recomputed. A department
                // with no employees therefore stays Checked and reaches the selection as a
                // department.
                CheckParentNode(node, false);
            }

        }

        /// <summary>
        /// Check parent node
        /// </summary>
        /// <param name="node"></param>
        private void CheckParentNode(TreeListNode node, bool hasCheckedChild)
        {
            // Stops at a top-level node, which has no parent to recompute.
            if (node.ParentNode == null)
                return;
            //set as a default value
            if (!hasCheckedChild)
            {
                // Starting from Unchecked lets the sibling scan decide alone. When a lower level
                // already found a checked node, the parent keeps its state until it is set below.
                node.ParentNode.CheckState = CheckState.Unchecked;
            }
            //get the childnodes of a givel parent node

            TreeListNodes siblings = node.ParentNode.Nodes;
            foreach (TreeListNode item in siblings)
            {
                // Only fully Checked siblings count. An Indeterminate sibling does not, but the
                // true passed up from a lower level covers that case.
                if (item.Checked)
                {
                    hasCheckedChild = true;
                    break;
                }

            }
            //if the parent node has checked child node, then check the parent node
            if (node.ParentNode.ParentNode != null)
            {
                // Parents become Indeterminate or Unchecked here, never Checked. The flag is
                // carried up, so every ancestor of a checked node turns Indeterminate: an employee
                // checked makes its department and then the root Indeterminate.
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                    CheckParentNode(node.ParentNode, true);
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                    CheckParentNode(node.ParentNode, false);
                }
            }
            else
            {
                // The top-level parent ends the walk without recursing.
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                }
            }

        }

        /// <summary>
        /// Uncheck all items that child has checked
        /// </summary>
        /// <param name="node"></param>
        private void UncheckChildNodes(TreeListNode node, bool indeterminate)
        {
            // Clears the subtree bottom-up: each child's own children are handled first, then a
            // Checked child becomes Unchecked. The node itself is only changed when it is
            // Indeterminate.
            foreach (TreeListNode child in node.Nodes)
            {
                UncheckChildNodes(child, false);
                if (child.Checked)
                {
                    child.CheckState = CheckState.Unchecked;
                }
                else
                {
                    // An Indeterminate child is walked again so its descendants are cleared and it
                    // can drop to Unchecked.
                    if (child.CheckState == CheckState.Indeterminate)
                        UncheckChildNodes(child, true);
                }
            }

            if (node.CheckState == CheckState.Indeterminate)
            {
                bool depe = false;
                foreach (TreeListNode child in node.Nodes)
                {
                    if (child.Checked)
                    {
                        depe = true;
                        break;
                    }
                }
                // An Indeterminate node with no Checked child left falls to Unchecked.
                if (!depe)
                    node.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Walk through the child nodes
        /// </summary>
        private void VisitChildNodes(TreeListNode node)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    VisitChildNodes(child);
                }
            }
        }
        #endregion

        #region filter for tree list
        /// <summary>
        /// Filter
        /// </summary>
        /// <param name="idNode"></param>
        private void ShowNodeAndParents(string idNode)
        {
            // Each call makes one node visible and recurses through its parent's id, so the chain
            // of ancestors is shown too.
            TreeListNode treeListNode = treeList1.FindNodeByFieldValue("treeListColumnId", idNode);
            treeListNode.Visible = true;
            if (treeListNode.ParentNode != null)
            {
                ShowNodeAndParents(treeListNode.ParentNode.GetValue("treeListColumnId").ToString());
            }
        }
        #endregion
        #region Events
        /// <summary>       
        /// Add a row to the result datatable
        /// </summary>
        /// <param name="code"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="codes"></param>
        /// <param name="rowIndex"></param>
        private void AddResultRow(string code, DateTime start, DateTime end, DataTable codes, int rowIndex)
        {
            DataRow dr = _finalresult.NewRow();
            // The row is numbered one past the current row count, so rows appended in turn get 1,
            // 2, 3.
            dr[gridColumnId.FieldName] = _finalresult.Rows.Count + 1;
            // Year-month-day without zero padding: month 3 and day 7 end the text as "-3-7".
            dr[gridColumnDate.FieldName] = $"{start.Year}-{start.Month}-{start.Day}";
            // Code and type of hours come from the codes row at rowIndex.
            dr[gridColumnCode.FieldName] = codes.Rows[rowIndex]["code"];
            dr[gridColumnTypeHours.FieldName] = codes.Rows[rowIndex]["typeHours"];
            // With fraction "0", the time is end less start as hh:mm, keeping the hours if they
            // are non-zero and the minutes otherwise. For example, 08:00 to 10:30 gives "02:30"
            // and so "02", and 09:00 to 09:45 gives "00:45" and so "45". Any other fraction is
            // divided by 60 in integer arithmetic: 480 gives "8", 90 gives "1" and 30 gives "0".
            dr[gridColumnTime.FieldName] = ((codes.Rows[rowIndex]["fraction"].ToString() == "0") ? ((Int32.Parse((String.Format("{0:hh\\:mm}", end.TimeOfDay - start.TimeOfDay)).Substring(0, 2)) == 0) ? String.Format("{0:hh\\:mm}", end.TimeOfDay - start.TimeOfDay).Substring(3, 2) : String.Format("{0:hh\\:mm}", end.TimeOfDay - start.TimeOfDay).Substring(0, 2)) : (Int32.Parse(codes.Rows[rowIndex]["fraction"].ToString()) / 60).ToString());
            _finalresult.Rows.Add(dr);
            // AcceptChanges marks the added row as unchanged.
            _finalresult.AcceptChanges();
        }
        #endregion

        /// <summary>
        /// Event of the popup container edit being closed
        /// </summary>
        private void popupContainerEdit2_Closed(object sender, ClosedEventArgs e)
        {
            // The selection lists follow the tree each time the popup closes.
            ReadSelection();
        }

        /// <summary>
        /// Generate the movements of the selected departments and employees
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            // The absences of the employees checked and of the departments checked, from start to
            // stop, as the portal's Sendys export lists them (the Sendys schedule layer this screen
            // was written for, DataPreparedSchedule and ImportExport.ExportsMovementsSendys, is not
            // in this product).
            ReadSelection();
            // A copy, so the department expansion below never grows the field itself.
            ArrayList employees = new ArrayList(_selectedEmployees ?? new ArrayList());
            // Lists still null, before any ReadSelection, count as empty.
            foreach (string idDepartment in _selectedDepartments ?? new ArrayList())
            {
                DataTable departmentEmployees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(idDepartment);
                if (departmentEmployees == null) continue;
                foreach (DataRow employee in departmentEmployees.Rows)
                {
                    // An employee already in the list is not added again, so each id is queried
                    // once.
                    if (!employees.Contains(employee["idEmployees"].ToString())) employees.Add(employee["idEmployees"].ToString());
                }
            }
            // The grid's table is emptied in place, so the binding stays and the previous
            // consult's rows never mix with these.
            _finalresult.Clear();
            foreach (string idEmployee in employees)
            {
                // The period runs from the start day's midnight to the stop day's last second,
                // that is, the stop day plus one day less one second.
                DataTable absences = Parametro.appLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1), true);
                if (absences == null) continue;
                foreach (DataRow absence in absences.Rows)
                {
                    string[] depDes = (absence["depDescription"].ToString() + ";").Split(';');
                    // Hours and minutes become decimal hours: 7 h 30 min gives 7.5, formatted in
                    // the current culture with four decimals and written as 7,5000 once any dot
                    // becomes a comma.
                    double duration = new TimeSpan(Convert.ToInt32(absence["hours"]), Convert.ToInt32(absence["minutes"]), 0).TotalHours;
                    // Values follow the constructor's column order. They are: id 0 (renumbered
                    // below), "F", the employee number, the end or start date as the check box
                    // chooses, the reason code and the duration. Then come "1", 1 when the absence
                    // has 8 or more whole hours and 0 otherwise, three zeros, and finally
                    // department and sub-department.
                    _finalresult.Rows.Add(0, "F", absence["number"], absence[checkEditDateEqualEndDate.Checked ? "endDate" : "startDate"], absence["codeReason"], duration.ToString("F4").Replace('.', ','), "1",
                        (Convert.ToInt32(absence["hours"]) >= 8 ? 1 : 0).ToString(), "0", "0", "0", depDes[0].Trim(), depDes[1].Trim());
                }
            }
            DataTable result = _finalresult;
            for (int i = 0; i < result.Rows.Count; ++i)
            {
                // Renumbers the Id column 1 to n.
                result.Rows[i][gridColumnId.FieldName] = i + 1;
            }
            // Rebinds the same table and refreshes it so the grid shows the new rows.
            gridControl1.DataSource = result;
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Writes the rows listed to a comma-separated file of the folder chosen, in the layout of
        /// the portal's Sendys export (the duration as a negative quantity, the date as yyyyMMdd).
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            // A consult must have run: an empty table stops the export.
            if (_finalresult.Rows.Count == 0)
            {
                XtraMessageBox.Show(Resx.TheTableHasNoData);
                return;
            }
            // Only an empty path is refused here; a folder that cannot be written makes the writer
            // throw into the catch below.
            if (textEditFilePath.Text == string.Empty)
            {
                XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"), "Atenção");
                return;
            }
            try
            {
                // The file name is the fixed prefix, the localized absences word and the time to
                // the minute. File.CreateText replaces a file of the same name, so two exports
                // within one minute leave only the second.
                using (System.IO.StreamWriter file = System.IO.File.CreateText(System.IO.Path.Combine(textEditFilePath.Text, "Sendys" + Resx.Absences + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt")))
                {
                    foreach (DataRow row in _finalresult.Rows)
                    {
                        // One line per row: department, sub-department, employee number, code,
                        // 0.00, 0.0000, then the duration negated by the leading minus with commas
                        // turned to dots. After it come 0.0 and 0.00, department and
                        // sub-department again, eight empty fields, the date as yyyyMMdd and seven
                        // empty fields. The date column holds text, so Convert.ToDateTime parses
                        // it back with the current culture.
                        file.WriteLine(row["Departamento"] + "," + row["SubDepartamento"] + "," + row[gridColumnIdEmployee.FieldName] + "," + row[gridColumnCode.FieldName] + ",0.00,0.0000,-"
                            + time.track.logic.Utils.FormatQuantity(row[gridColumnTime.FieldName].ToString()).Replace(",", ".") + ",0.0,0.00," + row["Departamento"] + "," + row["SubDepartamento"] + ",,,,,,,,,"
                            + Convert.ToDateTime(row[gridColumnDate.FieldName]).ToString("yyyyMMdd") + ",,,,,,,");
                    }
                }
                // Shown only after every row was written and the writer closed.
                XtraMessageBox.Show(Resx.FileCreatedSuccess);
            }
            catch (Exception ex)
            {
                // Any failure in the path, the writing or a date that does not parse is logged and
                // reported instead of being thrown.
                time.track.utils.Shared.Log.Error("IntegrationSendys_ExportMoviments", ex);
                XtraMessageBox.Show(Resx.ErrorCreatingFile);
            }
        }

        /// <summary>
        /// Chooses the folder of the file
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Only an OK close of the dialog changes the path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }

        #region Control events
        /// <summary>
        /// Set the icon of each tree node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // Empty type text gets no image; the root's -1 passes through as image index -1.
            if (e.Node.GetValue("treeListColumnType").ToString() != "")
            {
                if (Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.Section
                    || Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.CostCenter)
                {
                    // Sections and cost centers share the cost-center image.
                    e.NodeImageIndex = (int)General.TreeElementType.CostCenter;
                }
                else
                {
                    // Other types use their own value as the image index, which is why LoadIcons
                    // adds the images in type order.
                    e.NodeImageIndex = Int32.Parse(e.Node.GetValue("treeListColumnType").ToString());
                }
            }
        }

        /// <summary>
        /// Check or uncheck the node clicked on its check box
        /// </summary>
        private void treeList1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // The node toggled is the focused one, taken before the hit test.
            TreeListNode treeListNode = treeList1.FocusedNode;
            DevExpress.XtraTreeList.TreeListHitInfo treeListHitInfo = treeList1.CalcHitInfo(e.X, e.Y);
            // Only a left click on a node's check box area toggles it.
            if ((treeListHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // Indeterminate reads as not Checked, so clicking a partly selected department
                // checks it fully.
                if (treeListNode.Checked)
                {
                    treeListNode.CheckState = CheckState.Unchecked;
                }
                else
                {
                    treeListNode.CheckState = CheckState.Checked;
                }
                // Pushes the new state down to the descendants and recomputes the ancestors.
                CheckChildNodes(treeListNode);
            }
        }

        /// <summary>
        /// Check or uncheck the focused node with the space bar
        /// </summary>
        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Null when no node has focus, which skips the toggle.
            TreeListNode treeListNode = treeList1.FocusedNode;
            if (treeListNode != null)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space) //Bar pressed
                {
                    // The same toggle as the mouse handler: an Indeterminate node becomes Checked.
                    if (treeListNode.Checked)
                    {
                        treeListNode.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        treeListNode.CheckState = CheckState.Checked;
                    }
                    CheckChildNodes(treeListNode);
                }
            }
        }

        /// <summary>
        /// Limit the end date to the start date
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            // Moving the start forward raises the stop's earliest allowed date to it.
            this.dateEditStop.MinDate = this.dateEditStart.DateTime;
        }

        /// <summary>
        /// Limit the start date to the end date
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            // Moving the stop back lowers the start's latest allowed date to it.
            this.dateEditStart.MaxDate = this.dateEditStop.DateTime;
        }

        /// <summary>
        /// Read the selected departments and employees
        /// </summary>
        private void ReadSelection()
        {
            // Rebuilds both lists on every call. Departments, sections and cost centers go in as
            // string ids, and so do employees.
            if (popupContainerControl1.IsDisposed == false)
            {
                if (popupContainerControl1 != null)
                {
                    _selectedDepartments = new ArrayList();
                    _selectedEmployees = new ArrayList();

                    DataSet ds = ReadState();
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The root's -1 parses but matches none of the types, so it is never
                            // collected.
                            Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                            if (type == (int)General.TreeElementType.Department)
                                _selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            else if (type == (int)General.TreeElementType.Section)
                                _selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            else if (type == (int)General.TreeElementType.CostCenter)
                                _selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            else if (type == (int)General.TreeElementType.Employee)
                                _selectedEmployees.Add(dr["treeListColumnId"].ToString());
                        }
                    }
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container's components are disposed only on an explicit dispose; the base then
            // disposes the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
