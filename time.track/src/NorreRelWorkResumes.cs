/*
 * Shows ERP work summaries for the employees checked in a department tree over a date range, and
 * writes them to the ERP database. The tree sits in a popup; each time the popup closes, and
 * before each query, the checked nodes are gathered again into two ID lists. Only the employee
 * list drives the query, which asks for each employee's rows and merges them into one table. That
 * table feeds the grid, the count in the group title and the export. The export works only after
 * SetPatternFormReference has supplied a screen whose connection answers, and it adds or updates
 * each row by its key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DataLayer;
using DevExpress.XtraEditors.Mask;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Panel that lists ERP work summaries for the departments or employees chosen in a tree over a
    /// date range, with export, refresh and close buttons. It is hidden from the toolbox because
    /// its only constructor needs a FormMain.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class NorreRelWorkResumes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until SetPatternFormReference is called, and the export stops with the
        /// connection message while it is null.
        /// </summary>
        Integration_NorreRel patternForm;
        /// <summary>
        /// Holds ID strings, never nodes. Nodes whose Type is not 2 land here, and the query does
        /// not read this list.
        /// </summary>
        ArrayList selectedDepartments;
        /// <summary>
        /// Holds the ID strings of checked Type 2 nodes with no duplicates, and the query loops
        /// over exactly this list.
        /// </summary>
        ArrayList selectedEmployees;
        /// <summary>
        /// Holds the merged rows of the last query. It is null before any query, after refresh()
        /// and when no employee returned a table, and the count then shows 0.
        /// </summary>
        DataTable result;
        private readonly FormMain main;

        /// <summary>
        /// Owns imageCollection1, which was created with this container, and is disposed in the
        /// Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveHours;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;

        public NorreRelWorkResumes(FormMain main)
        {
            InitializeComponent();
            // The range defaults to the whole current calendar month.
            this.dateEditStart.DateTime = General.FirstDayOfCurrentMonth();
            this.dateEditStop.DateTime = General.LastDayOfCurrentMonth();
            // The selection lists start empty rather than null.
            this.selectedDepartments = new ArrayList();
            this.selectedEmployees = new ArrayList();

            // No data source is bound in this constructor, so the tree must already hold a root
            // node after InitializeComponent, or Nodes[0] has nothing to index.
            this.treeList1.Nodes[0].SetValue(0, CommonGlobalVariables.GlobalVariable_PatternDepartmentGroup);
            // Set before main.Localize runs, the reverse of the order in Integration_Drarilin. If
            // Localize sets this editor's text, it replaces the department name.
            this.popupContainerEdit1.Text = CommonGlobalVariables.GlobalVariable_PatternDepartmentName;
            main.Localize(this);
            // Runs after Localize, so the Resx texts it sets are the ones left on these captions
            // and buttons.
            InitializeLanguageResource();
            // Assigned last, so Localize and InitializeLanguageResource run while this.main is
            // still null.
            this.main = main;
        }

        /// <summary>
        /// The NorreRel screen whose connection (KamaeData) the work resumes are written through.
        /// </summary>
        public void SetPatternFormReference(Integration_NorreRel control)
        {
            patternForm = control;
            // Clears the rows of any earlier query, so an export through the new screen's
            // connection needs a fresh query first.
            refresh();
        }

        /// <summary>
        /// Replaces four grid captions only; the minimum, effective and late time columns keep the
        /// field names that InitializeComponent gave them as captions.
        /// </summary>
        public void InitializeLanguageResource()
        {
            layoutControlItem5.Text = Resx.Employees + ":";
            layoutControlItem6.Text = Resx.StartDate + ":";
            layoutControlItem7.Text = Resx.EndDate + ":";
            simpleButtonRefresh.Text = Resx.Consult;
            simpleButtonExport.Text = Resx.Export;
            simpleButtonClose.Text = Resx.Close;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            gridColumnDate.Caption = Resx.Date;
            gridColumnExtraHours.Caption = Resx.ExtraHours;
        }

        #region Employee Hierarquical List - TreeList

        /// <summary>
        /// Shows the number of work resumes listed in the group's title.
        /// </summary>
        private void RefreshFormCount()
        {
            // With 12 rows the title reads Resx.Export followed by " (12)", and with no table it
            // reads " (0)".
            layoutControlGroup1.Text = Resx.Export + " (" + (result == null ? 0 : result.Rows.Count) + ")";
        }

        /// <summary>
        /// Collects the checked employees (Type 2) and departments under a node, the node
        /// included.
        /// </summary>
        private void SetEmployeeDepartments(TreeListNode c)
        {
            // An unchecked node adds nothing itself, but the recursion below still visits its
            // children, so checked descendants of an unchecked department are collected.
            if (c.Checked)
            {
                ArrayList selected = Convert.ToInt32(c.GetValue("Type")) == 2 ? selectedEmployees : selectedDepartments;
                // The ID is stored as its string form, and Contains stops a node reached twice
                // from being added twice.
                if (!selected.Contains(c.GetValue("ID").ToString()))
                    selected.Add(c.GetValue("ID").ToString());
            }
            SetEmployeeDepartmentRecursive(c);
        }

        /// <summary>
        /// Checking or unchecking a node does the same to everything under it.
        /// </summary>
        private void CheckChildNodes(TreeListNode node, bool check)
        {
            // Recurses through CheckStateForNodeChildren, which passes each child's freshly set
            // state on, so the whole subtree takes the same value depth first.
            foreach (TreeListNode c in node.Nodes)
            {
                c.Checked = check;
                CheckStateForNodeChildren(c);
            }
        }

        /// <summary>
        /// A parent is checked while all its children are.
        /// </summary>
        private void CheckParentNode(TreeListNode node, bool check)
        {
            TreeListNode parent = node.ParentNode;
            if (parent == null)
                return;
            // Worked example: with children checked, checked and unchecked, all ends false, so the
            // parent is unchecked and the walk repeats one level up until it reaches a node
            // without a parent.
            bool all = true;
            foreach (TreeListNode c in parent.Nodes)
                all &= c.Checked;
            parent.Checked = all;
            CheckParentNode(parent, all);
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Employees get image 1 and every other node gets image 0.
            e.NodeImageIndex = Convert.ToInt32(e.Node.GetValue("Type")) == 2 ? 1 : 0;
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Space on a focused node counts; the focused node's check state, as it is when
            // this runs, is pushed down to its subtree and then up to its ancestors.
            if (e.KeyCode != Keys.Space || treeList1.FocusedNode == null)
                return;
            CheckChildNodes(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            CheckParentNode(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs for a mouse release anywhere on a node, not only on its check box, and
            // re-applies that node's current state downward and upward.
            TreeListNode node = treeList1.GetNodeAt(e.X, e.Y);
            if (node == null)
                return;
            CheckChildNodes(node, node.Checked);
            CheckParentNode(node, node.Checked);
        }

        private void SetEmployeeDepartmentRecursive(TreeListNode c)
        {
            // Together with SetEmployeeDepartments this covers every level below the node given.
            foreach (TreeListNode child in c.Nodes)
                SetEmployeeDepartments(child);
        }

        private void UpdateSelectionText(string text)
        {
            popupContainerEdit1.Text = text;
        }

        private void popupContainerControl1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // New lists replace the old ones, so entries unchecked since the last gathering
            // disappear.
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            foreach (TreeListNode node in treeList1.Nodes)
                SetEmployeeDepartments(node);
            // The pattern department name is shown whenever no employee is checked, even if
            // departments are. With 3 employees checked the text is "3 " followed by
            // Resx.Employees.
            UpdateSelectionText(selectedEmployees.Count == 0 ? CommonGlobalVariables.GlobalVariable_PatternDepartmentName : selectedEmployees.Count + " " + Resx.Employees);
        }

        #endregion

        /// <summary>
        /// Private and lowercase, so it is distinct from Control.Refresh and is not called when the
        /// control is refreshed.
        /// </summary>
        private void refresh()
        {
            // Leaves the grid empty and the title count at 0 until the next query.
            result = null;
            gridControl1.DataSource = null;
            RefreshFormCount();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Disposing the control ends this panel; the override below releases components, such
            // as imageCollection1.
            Dispose();
        }

        /// <summary>
        /// The checked employees' work resumes of the period (the end day included).
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so start and end on the same day pass and their times
            // are ignored.
            if (dateEditStop.DateTime.Date < dateEditStart.DateTime.Date)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            // Gathers the selection again here, because the tree's checks may have changed without
            // the popup closing; the handler reads neither sender nor e, so the nulls are
            // harmless.
            popupContainerControl1_Closed(null, null);
            // If no employee is checked, or every call returns null, result stays null and the
            // grid is emptied.
            result = null;
            foreach (string idEmployee in selectedEmployees)
            {
                // The end bound covers the whole last day: a stop date of 31 March becomes 31
                // March 23:59:59, and the start is midnight of its day.
                DataTable workResumes = Parametro.appLogic.Logic.DbMethods.GetWorkResume(dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1), idEmployee);
                if (workResumes == null)
                    continue;
                if (result == null)
                    result = workResumes.Clone();
                foreach (DataRow row in workResumes.Rows)
                    result.ImportRow(row);
            }
            gridControl1.DataSource = result;
            RefreshFormCount();
        }

        /// <summary>
        /// Writes the work resumes listed into the ERP's database: those it holds already (by the
        /// program's key) are changed, the others added under the ERP employee of the same payroll
        /// number; work resumes of employees the ERP lacks are left.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                FormPrincipalBase2.ShowMessage(Resx.TheTableHasNoData);
                return;
            }
            // The connection is checked again on every export, not only when the reference is set.
            if (patternForm == null || patternForm.KamaeData == null || !patternForm.KamaeData.VerifyConnection())
            {
                FormPrincipalBase2.ShowMessage(FormMain.resources.GetString("CheckTheDatabaseConnection"));
                return;
            }
            NorreRelDataConnector kamae = patternForm.KamaeData;
            // Maps each trimmed payroll number to an ERP FuncID; rows whose number is absent are
            // skipped below.
            Hashtable employees = getEmployeesHash();
            Hashtable exported = new Hashtable();
            // Only the keys of this table are used, to tell updates from inserts.
            foreach (DataRow row in kamae.GetWorkResumeTable().Rows)
                exported[row["IdWorkResume"].ToString()] = row["WorkResumeID"];
            int count = 0;
            foreach (DataRow row in result.Rows)
            {
                // Trimmed so that it matches the trimmed keys built by getEmployeesHash.
                string number = row["rhEmployeeNumber"].ToString().Trim();
                if (!employees.ContainsKey(number))
                    continue;
                string idWorkResume = row["idWorkResume"].ToString();
                // The order of these values is the parameter order of both ChangeWorkResume and
                // AddWorkResume, and the casts in the next statement depend on it.
                object[] values = { idWorkResume, row["idEmployee"].ToString(), (int)employees[number], Convert.ToDateTime(row["date"]), Flag(row["onAbsences"]), Flag(row["onVacancies"]), Flag(row["isento"]),
                    Hours(row["expectedWorkHours"]), Hours(row["efectiveWorkHours"]), Hours(row["extraHours"]), Flag(row["late"]), Flag(row["fault"]), Hours(row["lateTime"]) };
                int done = exported.ContainsKey(idWorkResume)
                    ? kamae.ChangeWorkResume((string)values[0], (string)values[1], (int)values[2], (DateTime)values[3], (bool)values[4], (bool)values[5], (bool)values[6], (DateTime)values[7], (DateTime)values[8], (DateTime)values[9], (bool)values[10], (bool)values[11], (DateTime)values[12])
                    : kamae.AddWorkResume((string)values[0], (string)values[1], (int)values[2], (DateTime)values[3], (bool)values[4], (bool)values[5], (bool)values[6], (DateTime)values[7], (DateTime)values[8], (DateTime)values[9], (bool)values[10], (bool)values[11], (DateTime)values[12]);
                // Counts only calls that returned a positive number. With 10 rows, 2 unknown
                // employees and 1 call returning 0, the message reads "Export: 7".
                if (done > 0)
                    count++;
            }
            FormPrincipalBase2.ShowMessage(Resx.Export + ": " + count);
        }

        private static bool Flag(object value)
        {
            // A database null reads as false; any other value goes through Convert.ToBoolean.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        private static DateTime Hours(object value)
        {
            // A database null becomes 1 January 1900 at midnight, a zero time of day, so the
            // parameters always receive a DateTime.
            return value == DBNull.Value ? new DateTime(1900, 1, 1) : Convert.ToDateTime(value);
        }

        private Hashtable getHorarioHash() { return null; }

        /// <summary>
        /// The ERP's employees (FuncID) by payroll number.
        /// </summary>
        private Hashtable getEmployeesHash()
        {
            // When two rows trim to the same number, the first row's FuncID is kept and the later
            // ones are ignored.
            Hashtable employees = new Hashtable();
            foreach (DataRow row in patternForm.KamaeData.GetAllEmployees().Rows)
                if (!employees.ContainsKey(row["Number"].ToString().Trim()))
                    employees.Add(row["Number"].ToString().Trim(), Convert.ToInt32(row["FuncID"]));
            return employees;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void CheckStateForNodeChildren(TreeListNode c)
        {
            // Passes the node's own state, which CheckChildNodes has just set, so one value flows
            // down every level.
            CheckChildNodes(c, c.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose() and only once it
            // exists; the base call then disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out, binds the
        /// tree to the departments and their employees and wires the events to the handlers named
        /// after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMinWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEfectiveHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.SuspendLayout();
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.treeList1.Name = "treeList1";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit1);
            foreach (var column in new[] { Tuple.Create(gridColumnId, "idWorkResume"), Tuple.Create(gridColumnNumber, "rhEmployeeNumber"), Tuple.Create(gridColumnName, "name"), Tuple.Create(gridColumnDate, "date"),
                Tuple.Create(gridColumnMinWorkHours, "minWorkHours"), Tuple.Create(gridColumnEfectiveHours, "efectiveWorkHours"), Tuple.Create(gridColumnExtraHours, "extraHours"), Tuple.Create(gridColumnLateTime, "lateTime") })
            {
                column.Item1.FieldName = column.Item2;
                column.Item1.Caption = column.Item2;
                column.Item1.Name = "gridColumn" + column.Item2;
                column.Item1.Visible = column.Item1 != gridColumnId;
                this.gridView1.Columns.Add(column.Item1);
            }
            foreach (var column in new[] { Tuple.Create(treeListColumnId, "ID"), Tuple.Create(treeListColumnType, "Type"), Tuple.Create(treeListColumnName, "Name"), Tuple.Create(treeListColumnNumber, "Number") })
            {
                column.Item1.FieldName = column.Item2;
                column.Item1.Caption = column.Item2;
                column.Item1.Visible = true;
                this.treeList1.Columns.Add(column.Item1);
            }
            this.treeList1.KeyFieldName = "ID";
            this.treeList1.ParentFieldName = "ParentID";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.DataSource = Common.DataTableDepartments;
            this.treeList1.ExpandAll();
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonExport);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControlItem5.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem6.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlItem7.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlItem8.Control = this.simpleButtonRefresh;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.simpleButtonRefresh.Click += this.simpleButtonRefresh_Click;
            this.simpleButtonExport.Click += this.simpleButtonExport_Click;
            this.simpleButtonClose.Click += this.simpleButtonClose_Click;
            this.popupContainerEdit1.Closed += this.popupContainerControl1_Closed;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseUp += this.treeList1_MouseUp;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.layoutControl1);
            this.Name = "NorreRelWorkResumes";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }
    }
}
