/*
 * Lists employees' package-hour summary rows between two dates. Approvers can change each day's
 * type and lock, and the screen can save, approve, recalculate and export the rows. The
 * constructor builds the employee tree in the popup from the employee details, grouped by
 * department, so it does not wait for the main form. Refresh rebuilds the selection from the
 * checked nodes, queries each selected employee in turn and joins the rows into one table bound to
 * the grid. Tree events keep the selection, the listed rows and the buttons in step, and changing
 * a date clears the grid unless isAction is set.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.TextEditController;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned only through setFormMainReference and null until that call, so any member that
        /// reads it depends on that call coming first.
        /// </summary>
        FormMain main;

        /// <summary>
        /// Holds the ids of the checked employee nodes as strings, rebuilt by
        /// LoadSelectedEmployees. Each id is added in the same branch as its name in
        /// selectedEmployeesName, so index i names the same employee in both lists, which
        /// PackageHoursAvailableClick relies on.
        /// </summary>
        ArrayList selectedEmployees;

         /// <summary>
         /// Null when nothing is loaded or no selected employee returned a table. Otherwise it has
         /// the schema of the first result and the rows of all results, and an employee's rows are
         /// removed when that employee is unchecked.
         /// </summary>
         DataTable _dtHoursPackage;

        /// <summary>
        /// Holds the names of checked department nodes, filled alongside the employee lists.
        /// </summary>
        readonly ArrayList selectedDepartmentsName;
        readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// Only ApplyDateRangeToNode sets this flag, around its two date assignments, so
        /// DateEditValueChanged does not clear the grid between them.
        /// </summary>
        bool isAction = false;
        /// <summary>
        /// DateTime keys match on the exact value, time of day included. An entry stored at
        /// midnight is not found by a lookup whose date carries a time part.
        /// </summary>
        Dictionary<string, Dictionary<DateTime, int>> empsHoursPack = new Dictionary<string, Dictionary<DateTime, int>>();
        /// <summary>
        /// The state SelectAllClick applies next. It is flipped before use, so the first click
        /// checks every node and the second unchecks them.
        /// </summary>
        bool selectAll;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSair;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdHoursPackageResume;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxTypeHours;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTypeHourPackageReal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExcel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLocked;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalHours;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPackageHoursAvailable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApprovals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonJustificationByEmployee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotesByEmployee;

        #region Constructor

        /// <summary>
        /// The designer controls must exist before the date defaults below are assigned to them.
        /// </summary>
        public ShowEmployeeWorkResumeHours()
        {
            this.selectedEmployees = new ArrayList();
            this.selectedDepartmentsName = new ArrayList();
            this.selectedEmployeesName = new ArrayList();
            InitializeComponent();

            // DateTime.Now keeps the current time of day, so both ends of the range carry the time
            // of construction and not midnight.
            this.dateEditStart.DateTime = DateTime.Now;
            // Six days after the start gives a seven-day window counting both ends. For example, a
            // start on a Monday ends on the following Sunday.
            this.dateEditEnd.DateTime = DateTime.Now.AddDays(6);
            this.selectAll = false;
            InitializeLanguageResource();
            // The tree loads through the static application logic, so it is ready before
            // setFormMainReference is called.
            LoadEmployeesTree();
        }

        /// <summary>
        /// The employees under their departments (Type "D" or "E"), checked to list their package
        /// hours.
        /// </summary>
        private void LoadEmployeesTree()
        {
            DataTable employees = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("");
            treeList1.OptionsView.ShowCheckBoxes = true;
            // BeginUnboundLoad and EndUnboundLoad batch the node appends into one rebuild, and
            // ClearNodes keeps a reload from duplicating nodes.
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();
            if (employees != null)
            {
                // GroupBy keeps departments in the order they first appear in the table. Each
                // department node takes its name from its first row, and departments get an empty
                // number.
                foreach (System.Linq.IGrouping<string, DataRow> department in System.Linq.Enumerable.GroupBy(System.Linq.Enumerable.Cast<DataRow>(employees.Rows), r => r["idDepartment"].ToString()))
                {
                    TreeListNode parent = treeList1.AppendNode(new object[] { department.Key, "D", System.Linq.Enumerable.First(department)["department"].ToString(), "" }, null);
                    foreach (DataRow employee in department)
                    {
                        treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "E", employee["name"].ToString(), employee["number"].ToString() }, parent);
                    }
                }
            }
            treeList1.EndUnboundLoad();
        }

        private static string NodeType(TreeListNode node)
        {
            // Convert.ToString turns a null cell into an empty string, so a node without a type
            // compares unequal to "D" and "E" instead of throwing.
            return Convert.ToString(node.GetValue("Type"));
        }

        #endregion

        #region Language support

        public void InitializeLanguageResource()
        {
            groupControl1.Text = time.track.logic.Resources.Localization.Resx.PackageHours;
            layoutControlItem3.Text = time.track.logic.Resources.Localization.Resx.StartDate;
            layoutControlItem1.Text = time.track.logic.Resources.Localization.Resx.EndDate;
            layoutControlItem4.Text = time.track.logic.Resources.Localization.Resx.Employees;
            simpleButtonRefresh.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            simpleButtonSaveData.Text = time.track.logic.Resources.Localization.Resx.Save;
            simpleButtonExcel.Text = "Excel";
            simpleButtonRecalc.Text = time.track.logic.Resources.Localization.Resx.Recalculate;
            simpleButtonSelectAll.Text = time.track.logic.Resources.Localization.Resx.SelectAll;
            simpleButtonPackageHoursAvailable.Text = time.track.logic.Resources.Localization.Resx.AvailablePackageHours;
            simpleButtonApprovals.Text = time.track.logic.Resources.Localization.Resx.ApprovePackageHours;
            simpleButtonJustificationByEmployee.Text = time.track.logic.Resources.Localization.Resx.Justification;
            simpleButtonSair.Text = time.track.logic.Resources.Localization.Resx.Exit;
        }

        #endregion

        /// <summary>
        /// Lists the package hours of a node's employees between the dates given.
        /// </summary>
        internal void ApplyDateRangeToNode(TreeListNode node, DateTime start, DateTime end)
        {
            isAction = true;
            // The dates are written while isAction is set, so the new range is kept. Then the node
            // and all its descendants are checked, the selection is rebuilt and Refresh queries
            // the new range.
            dateEditStart.DateTime = start;
            dateEditEnd.DateTime = end;
            isAction = false;
            node.Checked = true;
            SyncNodeCheckState(node);
            Refresh();
        }

        /// <summary>
        /// Takes a node's employees (and the node's own, for an employee) out of the selection.
        /// </summary>
        private void RemoveNodeEmployees(TreeListNode node, TreeListNode parentNode)
        {
            // Each employee found is unchecked, and SetEmployeeSelected removes its rows from
            // _dtHoursPackage. Department nodes only pass the call on, so the whole subtree is
            // covered at any depth.
            if (NodeType(node) == "E")
            {
                SetEmployeeSelected(node, false);
            }
            foreach (TreeListNode child in node.Nodes)
            {
                RemoveNodeEmployees(child, node);
            }
        }

        private void UpdateNodeSelection(TreeListNode node)
        {
            // FocusedNode can be null, for example when the tree is empty.
            if (node != null)
            {
                UpdateSelectionFromCheckState(node);
            }
        }

        #region Set reference in main

        /// <summary>
        /// Stores the main form for later use, and nothing in this control assigns main anywhere
        /// else.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #endregion       

        #region Refresh and load data

        /// <summary>
        /// The buttons that act on rows work when there are rows.
        /// </summary>
        private void UpdateButtonsState()
        {
            bool rows = _dtHoursPackage != null && _dtHoursPackage.Rows.Count > 0;
            simpleButtonSaveData.Enabled = rows;
            simpleButtonExcel.Enabled = rows;
            simpleButtonApprovals.Enabled = rows;
            // Recalculate and available hours depend on the checked employees, not on loaded rows,
            // so they work before any Refresh.
            simpleButtonRecalc.Enabled = selectedEmployees.Count > 0;
            simpleButtonPackageHoursAvailable.Enabled = selectedEmployees.Count > 0;
        }

        /// <summary>
        /// The employees checked in the tree (their ids and names).
        /// </summary>
        private void LoadSelectedEmployees()
        {
            selectedEmployees.Clear();
            selectedEmployeesName.Clear();
            selectedDepartmentsName.Clear();
            // GetNodeList walks every node at every depth. A checked department adds only its
            // name, and its employees count only if their own nodes are checked.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                if (!node.Checked) continue;
                if (NodeType(node) == "E")
                {
                    selectedEmployees.Add(node.GetValue("Id").ToString());
                    selectedEmployeesName.Add(node.GetValue("Name").ToString());
                }
                else
                {
                    selectedDepartmentsName.Add(node.GetValue("Name").ToString());
                }
            }
            // The popup editor shows the checked employees' names joined by "; ", and it is empty
            // when none is checked.
            popupContainerEdit1.Text = string.Join("; ", selectedEmployeesName.ToArray());
        }

        /// <summary>
        /// Overrides Control.Refresh, so a call made through a plain Control reference also runs
        /// this version.
        /// </summary>
        public override void Refresh()
        {
            // The selection is read from the tree first, so the query follows the current checks
            // even if no check event updated the lists.
            LoadSelectedEmployees();
            _dtHoursPackage = null;
            foreach (string idEmployee in selectedEmployees)
            {
                // The range runs from midnight of the start date to the last second of the end
                // date. For example, a start at 14:30 and an end at 14:30 six days later query
                // seven full days.
                DataTable rows = Parametro.appLogic.Logic.DbMethods.GetHoursPackageResume(idEmployee, dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date.AddDays(1).AddSeconds(-1), false, true);
                // An employee whose query returns null adds no rows and does not stop the others.
                if (rows == null) continue;
                if (_dtHoursPackage == null)
                {
                    // The schema comes from the first non-null result only. ImportRow copies each
                    // row into it with its values and row state.
                    _dtHoursPackage = rows.Clone();
                }
                foreach (DataRow row in rows.Rows)
                {
                    _dtHoursPackage.ImportRow(row);
                }
            }
            // With no employee checked or no result, the grid is bound to null and shows nothing.
            gridControl1.DataSource = _dtHoursPackage;
            // Column editability is set again on every load, after rebinding.
            ApplyAdminColumns();
            UpdateButtonsState();
            // The base call repaints the control once the new data is bound.
            base.Refresh();
        }

        #endregion

        #region Events

        private void PopupContainerEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Closing the employee popup reloads the grid for the new selection straight away.
            Refresh();
        }

        /// <summary>
        /// Only administrators change the type and the lock of a day's package hours.
        /// </summary>
        private void ApplyAdminColumns()
        {
            AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            // When no authenticated user is set, the user is treated like an approver, so both
            // columns stay editable.
            bool admin = user == null || user.AdminApproval;
            gridColumnIdTypeHourPackageReal.OptionsColumn.AllowEdit = admin;
            gridColumnLocked.OptionsColumn.AllowEdit = admin;
        }

        private void SimpleButtonRefreshClick(object sender, EventArgs e)
        {
            Refresh();
        }

        private void SelectAllNodes()
        {
            // Nodes holds only the top-level nodes, and CheckNodeRecursive reaches the employees
            // below each one.
            foreach (TreeListNode node in treeList1.Nodes)
            {
                CheckNodeRecursive(node);
            }
        }

        private void CheckNodeRecursive(TreeListNode node)
        {
            // Every node gets the same value, selectAll, rather than having its own state flipped.
            // The caller rebuilds the selection lists afterwards.
            node.Checked = selectAll;
            foreach (TreeListNode child in node.Nodes)
            {
                CheckNodeRecursive(child);
            }
        }

        private void SetEmployeeSelected(TreeListNode node, bool selected)
        {
            // Checking an employee adds no rows, because rows only come from Refresh. Unchecking
            // removes the employee's rows at once.
            node.Checked = selected;
            RemoveEmployeeRows(node, selected);
        }

        /// <summary>
        /// The rows of an employee no longer checked leave the list.
        /// </summary>
        private void RemoveEmployeeRows(TreeListNode node, bool selected)
        {
            if (selected || _dtHoursPackage == null) return;
            // Single quotes in the id are doubled so the filter stays a valid string literal. For
            // example, an id O'B becomes 'O''B'. Select returns an array, so rows can be removed
            // while looping over it.
            foreach (DataRow row in _dtHoursPackage.Select("idEmployee = '" + node.GetValue("Id").ToString().Replace("'", "''") + "'"))
            {
                _dtHoursPackage.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Any node that is not "D", including one with no type, gets image index 1.
        /// </summary>
        private void TreeListGetStateImage(object sender, GetStateImageEventArgs e)
        {
            // A department and an employee have their own images.
            e.NodeImageIndex = NodeType(e.Node) == "D" ? 0 : 1;
        }

        private void TreeListKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space flips only the focused node, and the sync then pushes its new state down to
            // its descendants.
            if (e.KeyCode == System.Windows.Forms.Keys.Space && treeList1.FocusedNode != null)
            {
                treeList1.FocusedNode.Checked = !treeList1.FocusedNode.Checked;
                SyncNodeCheckState(treeList1.FocusedNode);
            }
        }

        private void TreeListMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The focused node is used, not the node under the pointer, so a click is synced
            // through whichever node holds focus.
            if (treeList1.FocusedNode != null)
            {
                SyncNodeCheckState(treeList1.FocusedNode);
            }
        }

        /// <summary>
        /// A department checks or unchecks its employees.
        /// </summary>
        private void SyncNodeCheckState(TreeListNode node)
        {
            // Children take the parent's state rather than keeping their own, and the recursion
            // reaches every depth.
            foreach (TreeListNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                SyncNodeCheckState(child);
            }
            // This runs once for each node in the subtree, and each run rebuilds the whole
            // selection from the tree. A department with n employees therefore rebuilds it n + 1
            // times.
            UpdateSelectionFromCheckState(node);
        }

        private void UncheckNodesOfType(string nodeType)
        {
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                // Only the check marks change. The selection lists and rows stay as they are until
                // LoadSelectedEmployees or ResetView runs.
                if (NodeType(node) == nodeType) node.Checked = false;
            }
        }

        private void UpdateSelectionFromCheckState(TreeListNode node)
        {
            // A checked node adds nothing here, and its employees' rows appear only after the next
            // Refresh. The rows of unchecked employees leave the table at once.
            if (!node.Checked)
            {
                RemoveNodeEmployees(node, node.ParentNode);
            }
            LoadSelectedEmployees();
            UpdateButtonsState();
        }

        private void DateEditValueChanged(object sender, EventArgs e)
        {
            // Any date change made outside ApplyDateRangeToNode empties the grid until the next
            // Refresh.
            if (!isAction) ResetView();
        }

        /// <summary>
        /// Other dates: the rows listed no longer apply.
        /// </summary>
        private void ResetView()
        {
            // Dropping the table also disables save, export and approve. Recalculate stays tied to
            // the selection.
            _dtHoursPackage = null;
            gridControl1.DataSource = null;
            UpdateButtonsState();
        }

        private void TreeListSelectionChanged(object sender, EventArgs e)
        {
            // Selection changes follow the focused node, which may be null.
            UpdateNodeSelection(treeList1.FocusedNode);
        }

        /// <summary>
        /// A double click locks or unlocks the day's package hours.
        /// </summary>
        private void GridViewDoubleClick(object sender, EventArgs e)
        {
            DataRow row = gridView1.GetFocusedDataRow();
            // The lock can change only where ApplyAdminColumns made the column editable. A DBNull
            // lock counts as unlocked, so the first double click sets it to true, and the change
            // stays in the table until SaveDataClick.
            if (row == null || !gridColumnLocked.OptionsColumn.AllowEdit) return;
            row["locked"] = !(row["locked"] != DBNull.Value && Convert.ToBoolean(row["locked"]));
        }

        /// <summary>
        /// Saves the type and the lock of the days listed.
        /// </summary>
        private void SaveDataClick(object sender, EventArgs e)
        {
            if (_dtHoursPackage == null) return;
            foreach (DataRow row in _dtHoursPackage.Rows)
            {
                // Every listed row is written, changed or not, and a DBNull lock is saved as
                // false. Refresh then reloads the rows from the database.
                Parametro.appLogic.Logic.DbMethods.UpdateHoursPackageResumeTypeAndLocked(row["idHoursPackageResume"].ToString(), row["idTypeHourPackageReal"].ToString(), row["locked"] != DBNull.Value && Convert.ToBoolean(row["locked"]));
            }
            Refresh();
        }

        private void ExcelClick(object sender, EventArgs e)
        {
            // The default file name is fixed, not localized, and cancelling the dialog writes
            // nothing.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "PackageHours.xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControl1.ExportToXlsx(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Recalculates the days of the employees checked between the dates.
        /// </summary>
        private void RecalcClick(object sender, EventArgs e)
        {
            LoadSelectedEmployees();
            if (selectedEmployees.Count == 0) return;
            // Unlike Refresh, the end passed here is midnight of the end date, with no time of day
            // added. After the recalculation, Refresh shows the new rows.
            Parametro.appLogic.Logic.Core.RecalcData(null, "", dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date, false, false, selectedEmployees);
            Refresh();
        }

        private void SelectAllClick(object sender, EventArgs e)
        {
            // The flag is flipped before it is applied, so it holds the state now shown on the
            // tree.
            selectAll = !selectAll;
            SelectAllNodes();
            LoadSelectedEmployees();
            // The checks were set directly, so the selection and the buttons are rebuilt here.
            UpdateButtonsState();
        }

        /// <summary>
        /// Shows the package hours each employee checked has available.
        /// </summary>
        private void PackageHoursAvailableClick(object sender, EventArgs e)
        {
            LoadSelectedEmployees();
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < selectedEmployees.Count; i++)
            {
                // One query runs per checked employee. The first cell of the first row holds the
                // minutes, and a missing row or a DBNull value counts as zero.
                DataTable total = Parametro.appLogic.Logic.DbMethods.GetTotalHoursPackageFromEmployee(selectedEmployees[i].ToString());
                int minutes = total != null && total.Rows.Count > 0 && total.Rows[0][0] != DBNull.Value ? Convert.ToInt32(total.Rows[0][0]) : 0;
                // The sign is written separately and the absolute value is formatted. For example,
                // -90 minutes shows as -01:30 and 45 minutes as 00:45.
                text.AppendLine(selectedEmployeesName[i] + ": " + (minutes < 0 ? "-" : "") + TimeSpan.FromMinutes(Math.Abs(minutes)).ToString(@"hh\:mm"));
            }
            XtraMessageBox.Show(text.ToString(), simpleButtonPackageHoursAvailable.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Approves the package hours of the rows chosen in the list (the focused one when none).
        /// </summary>
        private void ApprovalsClick(object sender, EventArgs e)
        {
            List<DataRow> rows = new List<DataRow>();
            // Handles that do not map to a data row, such as group rows, are skipped.
            foreach (int handle in gridView1.GetSelectedRows())
            {
                if (gridView1.GetDataRow(handle) != null) rows.Add(gridView1.GetDataRow(handle));
            }
            // With no multi-selection, only the focused row is approved. With neither, nothing is
            // written.
            if (rows.Count == 0 && gridView1.GetFocusedDataRow() != null) rows.Add(gridView1.GetFocusedDataRow());
            foreach (DataRow row in rows)
            {
                // Each row is approved with its own employee, date and current type, and then the
                // list reloads.
                Parametro.appLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(row["idHoursPackageResume"].ToString(), row["idEmployee"].ToString(), Convert.ToDateTime(row["date"]), true, row["idTypeHourPackageReal"].ToString());
            }
            Refresh();
        }

        /// <summary>
        /// Opens the package hours the employees justify (its own screen, when part of the program).
        /// </summary>
        private void JustificationByEmployeeClick(object sender, EventArgs e)
        {
            // Without a main form, the click does nothing.
            if (main != null) main.OpenScreen(ListMenus.PackageHoursToJustificationByEmployee);
        }

        private void SairClick(object sender, EventArgs e)
        {
            if (main != null) main.removeXtraUserControl(this);
        }

       

        #endregion

        #region Super functions

        /// <summary>
        /// Follows the designer dispose pattern, where managed components are released only on an
        /// explicit Dispose and never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not a designer container exists, so the base control still frees its
            // window handle.
            base.Dispose(disposing);
        }

        private void ResetState()
        {
            // Clearing the flag means the next select-all click checks every node.
            selectAll = false;
            // Unchecking by type covers every depth. The selection lists are left as they are and
            // are rebuilt from the tree on the next read.
            UncheckNodesOfType("D");
            UncheckNodesOfType("E");
            ResetView();
        }
        #endregion
    }
}
