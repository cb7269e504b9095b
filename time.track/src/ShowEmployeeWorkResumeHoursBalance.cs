/*
 * Shows a day-by-day balance of normal hours, difference and accumulated total for the employees
 * checked in a tree, and turns it into detail and totals reports. setFormMainReference must run
 * first: it sets the captions, fills the tree through ReportEmployeesTree while isAction mutes
 * mouse handling, and applies the admin-only columns and button. The refresh button checks the
 * selection and the dates, fetches the data through Reporting.logicReportBalance.ConsultData and
 * copies each row into result, a table whose columns are named after the grid's fields. Tree
 * checks add and remove employees through SetEmployeeSelected and drop an unchecked employee's
 * rows from result. The reports read dados, filtered to the employees still selected.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHoursBalance : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference is called, so anything reading it relies on that call
        /// having happened first.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Holds the ids of the selected employee nodes. SetEmployeeSelected adds an id only once,
        /// so checking the same node twice does not duplicate it, and adds the matching name to
        /// selectedEmployeesName at the same time.
        /// </summary>
        ArrayList selectedEmployees;
        readonly string idEmployee;
        /// <summary>
        /// The table bound to the grid. It is null until the first successful refresh and again
        /// after ResetView, and the report buttons are enabled only while it has rows.
        /// </summary>
        DataTable result;
        readonly ArrayList selectedDepartmentsName;
        readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// True while the tree is being filled, which makes TreeListMouseUp return at once.
        /// </summary>
        bool isAction = false;

        /// <summary>
        /// The rows as returned by ConsultData, kept whole. The reports read from here rather than
        /// from result, filtered by the current selection.
        /// </summary>
        DataTable dados;
        /// <summary>
        /// The employee table from the same query. The totals report walks it, and both reports
        /// receive it.
        /// </summary>
        DataTable selectedEmployeesDT;
        /// <summary>
        /// DateTime keys compare on the full value, time of day included. A lookup with a time part
        /// misses an entry stored for the same date at midnight.
        /// </summary>
        Dictionary<string, Dictionary<DateTime, int>> empsHoursPack = new Dictionary<string, Dictionary<DateTime, int>>();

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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBalance;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmplName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxTypeHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdHoursPackageRealTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReportTotals;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #region Constructor
        
            /// <summary>
            /// The designer controls must exist before the default dates below are written into
            /// them.
            /// </summary>
            public ShowEmployeeWorkResumeHoursBalance()
            {
                InitializeComponent();

                selectedEmployees = new ArrayList();
                selectedDepartmentsName = new ArrayList();
                selectedEmployeesName = new ArrayList();

                // DateTime.Now carries the current time of day, so the start is not at midnight.
                this.dateEditStart.DateTime = DateTime.Now;
                // Six days on gives a seven-day window counting both ends. For example, a Monday
                // start ends on the following Sunday.
                this.dateEditEnd.DateTime = DateTime.Now.AddDays(6);
            }

        #endregion

        #region Language support

            public void InitializeLanguageResource()
            {
                groupControl1.Text = Resx.Balances;
                layoutControlItem3.Text = Resx.StartDate;
                layoutControlItem1.Text = Resx.EndDate;
                layoutControlItem4.Text = Resx.Employees;
                simpleButtonRefresh.Text = Resx.Refresh;
                simpleButtonSair.Text = Resx.Exit;
                bttGenerateReport.Text = Resx.GenerateReport;
                bttGenerateReportTotals.Text = Resx.Totals;
                gridColumnEmplName.Caption = Resx.Name;
                gridColumnDate.Caption = Resx.Date;
                gridColumnEfectiveWorkHours.Caption = Resx.Normal;
                gridColumnBalance.Caption = Resx.Balance;
                gridColumn2.Caption = Resx.Accumulated;
                gridColumnAccao.Caption = Resx.Details;
                // Hidden columns keep their values, so SetEmployeeSelected can still read each
                // node's id and type.
                treeListColumnId.Visible = false;
                treeListColumnType.Visible = false;
            }

        #endregion

        internal void ApplyBalanceDateRange(TreeListNode node, DateTime start, DateTime end)
        {
            // O período do saldo e o funcionário (ou departamento) do nó escolhidos
            dateEditStart.DateTime = start;
            // Only the dates and the checks change here. No query runs until the refresh button is
            // pressed.
            dateEditEnd.DateTime = end;
            if (node != null)
            {
                // The node is checked through the shared helper, and then the selection walks the
                // node and all its descendants.
                ReportEmployeesTree.Check(node, true);
                UpdateSelectionFromCheckState(node);
            }
        }

        private void RemoveNodeEmployees(TreeListNode node, TreeListNode parentNode)
        {
            // Only direct children are visited: those of node, or of parentNode when node is null.
            // Each child is deselected and its rows leave result, and SetEmployeeSelected ignores
            // children that are not employees.
            foreach (TreeListNode child in (node ?? parentNode).Nodes)
            {
                SetEmployeeSelected(child, false);
                RemoveEmployeeRows(child, false);
            }
        }

        private void UpdateNodeSelection(TreeListNode node)
        {
            // A partly checked node counts as not selected.
            SetEmployeeSelected(node, node.CheckState == CheckState.Checked);
        }

        #region Set reference in main

        /// <summary>
        /// Must be called before any member that uses main, because nothing else in this control
        /// assigns it.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            InitializeLanguageResource();
            isAction = true;
            // While isAction is true, TreeListMouseUp returns at once, so filling the tree does
            // not change the selection.
            ReportEmployeesTree.Fill(main, treeList1);
            isAction = false;
            ApplyAdminColumns();
            ApplyAdminLayout();
            // result is still null at this point, so both report buttons start disabled.
            UpdateButtonsState();
        }

        #endregion    

        #region Refresh and load data

        private void UpdateButtonsState()
        {
            bool rows = result != null && result.Rows.Count > 0;
            bttGenerateReport.Enabled = rows;
            bttGenerateReportTotals.Enabled = rows;
        }

        private void PopupContainerEditClosed(object sender, ClosedEventArgs e)
        {
            // Closing the popup only rebuilds the selection. The grid keeps its rows until the
            // next refresh.
            LoadSelectedEmployees();
        }

        private void ApplyAdminColumns()
        {
            // Os identificadores só se mostram ao administrador
            gridColumnID.Visible = main.AdminMode;
            gridColumnIdHoursPackageRealTime.Visible = main.AdminMode;
        }

        private void SimpleButtonRefreshClick(object sender, EventArgs e)
        {
            LoadSelectedEmployees();
            // Both checks return before the wait cursor is set, so an error message leaves the
            // cursor unchanged.
            if (selectedEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            // Only the dates are compared, so a start and an end on the same day pass whatever
            // their times.
            if (dateEditStart.DateTime.Date > dateEditEnd.DateTime.Date)
            {
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }

            main.switchCursor(Cursors.WaitCursor);
            try
            {
                // O saldo de cada dia (horas normais face às previstas) e o acumulado do período
                string ids = string.Join(", ", selectedEmployees.Cast<object>().Select(id => "'" + id + "'").ToArray());
                DataTable data = new DataTable(), employees = new DataTable();
                // The range runs from midnight of the start date to 23:59:59 of the end date.
                // ConsultData fills both tables through the ref parameters.
                Reporting.logicReportBalance.ConsultData(main.logicLayer, ids, dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date.AddDays(1).AddSeconds(-1), true, true, ref data, ref employees);
                dados = data;
                selectedEmployeesDT = employees;

                result = new DataTable();
                foreach (GridColumn column in gridView1.Columns)
                    result.Columns.Add(column.FieldName, column.FieldName == "date" ? typeof(DateTime) : column.FieldName == "minWorkHours" ? typeof(int) : typeof(string));
                foreach (DataRow row in dados.Rows)
                {
                    DataRow line = result.NewRow();
                    // The assignments below need the grid to have fields named iD, emplName, date,
                    // efectiveWorkHours, balance, 2, accao and minWorkHours, because a missing one
                    // makes the indexer throw.
                    line["iD"] = row["idEmployee"];
                    // The name shown is the employee number and name separated by " - ".
                    line["emplName"] = row["number"] + " - " + row["name"];
                    line["date"] = row["date"];
                    line["efectiveWorkHours"] = row["normal"];
                    line["balance"] = row["difference"];
                    line["2"] = row["accumulated"];
                    line["accao"] = row["details"];
                    Dictionary<DateTime, int> hours;
                    // An employee with no entry leaves hours null, which GetHoursForDate turns
                    // into 0.
                    empsHoursPack.TryGetValue(row["idEmployee"].ToString(), out hours);
                    line["minWorkHours"] = GetHoursForDate(hours, Convert.ToDateTime(row["date"]));
                    result.Rows.Add(line);
                }
                gridControl1.DataSource = result;
                main.currentControl = gridControl1;
            }
            finally
            {
                main.switchCursor(Cursors.Default);
                // This runs in finally, so the cursor comes back and the buttons follow result
                // even when the query throws. In that case result still holds the previous table.
                UpdateButtonsState();
            }
        }

        private void LoadSelectedEmployees()
        {
            selectedEmployees.Clear();
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            foreach (TreeListNode node in treeList1.GetNodeList())
                if (node.CheckState == CheckState.Checked && node.GetValue(treeListColumnType).ToString() == "d")
                    selectedDepartmentsName.Add(node.GetValue(treeListColumnName).ToString());
            // ReportEmployeesTree returns the employee nodes that count as checked. Each one is
            // added, and ids already present are skipped.
            foreach (TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
                SetEmployeeSelected(node, true);
            // When any department is checked its name is shown; otherwise the employee names are
            // shown, joined by ", ".
            popupContainerEdit1.Text = string.Join(", ", (selectedDepartmentsName.Count > 0 ? selectedDepartmentsName : selectedEmployeesName).ToArray());
        }
        #endregion

        private void CheckNodeRecursive(TreeListNode node)
        {
            // The node's state is pushed down to its children first and its parents are updated
            // after, so one click changes the tree in both directions.
            ReportEmployeesTree.CheckChildren(node, node.CheckState == CheckState.Checked);
            SyncNodeCheckState(node);
        }

        private void SetEmployeeSelected(TreeListNode node, bool selected)
        {
            // Only nodes of type "e" change the selection. Departments and any other node return
            // here.
            if (node.GetValue(treeListColumnType).ToString() != "e")
                return;
            string id = node.GetValue(treeListColumnId).ToString();
            string name = node.GetValue(treeListColumnName).ToString();
            if (selected && !selectedEmployees.Contains(id))
            {
                selectedEmployees.Add(id);
                selectedEmployeesName.Add(name);
            }
            else if (!selected && selectedEmployees.Contains(id))
            {
                selectedEmployees.Remove(id);
                // Names are removed by value, and ArrayList.Remove drops the first entry equal to
                // name.
                selectedEmployeesName.Remove(name);
            }
        }

        private void RemoveEmployeeRows(TreeListNode node, bool selected)
        {
            // As linhas de um funcionário que deixou de estar escolhido saem da grelha
            if (selected || result == null || node.GetValue(treeListColumnType).ToString() != "e")
                return;
            // Select returns an array, so rows can be removed inside the loop.
            foreach (DataRow row in result.Select(string.Format("iD = '{0}'", node.GetValue(treeListColumnId))))
                result.Rows.Remove(row);
            // Removing the last row disables the report buttons.
            UpdateButtonsState();
        }

        private void TreeListGetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }

        private void TreeListKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
            {
                // A checked node becomes unchecked, and an unchecked or partly checked node
                // becomes checked. The selection then follows the whole subtree.
                ReportEmployeesTree.Check(treeList1.FocusedNode, treeList1.FocusedNode.CheckState != CheckState.Checked);
                UpdateSelectionFromCheckState(treeList1.FocusedNode);
            }
        }

        private void TreeListMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isAction)
                return;
            // The node under the pointer is used, not the focused node, and a click outside any
            // node changes nothing.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                CheckNodeRecursive(hitInfo.Node);
                UpdateSelectionFromCheckState(hitInfo.Node);
            }
        }

        private void SyncNodeCheckState(TreeListNode node)
        {
            // The update starts at the parent, so the clicked node keeps the state it was given.
            ReportEmployeesTree.UpdateParents(node.ParentNode);
        }

        private void GridViewDoubleClick(object sender, EventArgs e)
        {
        }

        private void ResetView()
        {
            result = null;
            gridControl1.DataSource = null;
            UpdateButtonsState();
        }

        private void UncheckNodesOfType(string nodeType)
        {
            // Setting CheckState directly does not touch the selection lists, which the next
            // LoadSelectedEmployees rebuilds.
            foreach (TreeListNode node in treeList1.GetNodeList())
                if (node.GetValue(treeListColumnType).ToString() == nodeType)
                    node.CheckState = CheckState.Unchecked;
        }

        private void UpdateSelectionFromCheckState(TreeListNode node)
        {
            // The method recurses into every descendant, so unchecking a department deselects each
            // employee below it and removes that employee's rows.
            bool selected = node.CheckState == CheckState.Checked;
            SetEmployeeSelected(node, selected);
            RemoveEmployeeRows(node, selected);
            foreach (TreeListNode child in node.Nodes)
                UpdateSelectionFromCheckState(child);
        }

        private void TreeListSelectionChanged(object sender, EventArgs e)
        {
        }

        private int GetHoursForDate(Dictionary<DateTime, int> dictionary, DateTime date)
        {
            int minutes;
            // The key is the date without its time, so a row at 14:30 finds the entry stored at
            // midnight of that day. No dictionary or no entry gives 0.
            return dictionary != null && dictionary.TryGetValue(date.Date, out minutes) ? minutes : 0;
        }

        private DataTable BuildReportTable()
        {
            // As linhas do relatório são as do saldo, só dos funcionários ainda escolhidos
            DataTable table = dados == null ? new DataTable() : dados.Clone();
            if (dados != null)
                foreach (DataRow row in dados.Rows)
                    if (selectedEmployees.Contains(row["idEmployee"].ToString()))
                        table.ImportRow(row);
            return table;
        }

        private void GenerateReportClick(object sender, EventArgs e)
        {
            DataTable table = BuildReportTable();
            if (table.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            XtraReportBalances report = new XtraReportBalances(main.logicLayer);
            // The report receives the employee table, the filtered days, the date range and the
            // company name.
            report.addData(selectedEmployeesDT, table, dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }

        private void ApplyAdminLayout()
        {
            simpleButtonSaveData.Visible = main.AdminMode;
        }

        private void GenerateReportTotalsClick(object sender, EventArgs e)
        {
            // Os totais: o último dia de cada funcionário, com o acumulado do período
            DataTable table = BuildReportTable();
            DataTable totals = table.Clone();
            // The totals button is enabled only once result has rows, and a refresh gets there
            // only after assigning selectedEmployeesDT, so the table exists here.
            foreach (DataRow employee in selectedEmployeesDT.Rows)
            {
                // The rows are sorted newest first and the first one is taken, which is the
                // employee's last day in the range. For a seven-day range that is the seventh
                // day's row, whose accumulated value closes the period.
                DataRow[] days = table.Select(string.Format("idEmployee = '{0}'", employee["idEmployee"]), "date DESC");
                if (days.Length > 0)
                    totals.ImportRow(days[0]);
            }
            if (totals.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            XtraReportBalances report = new XtraReportBalances(main.logicLayer);
            // The same report call as the detail one, with one row per employee and Resx.Totals as
            // the sixth argument.
            report.addData(selectedEmployeesDT, totals, dateEditStart.DateTime.Date, dateEditEnd.DateTime.Date, main.logicLayer.Parameters.ParametersDto.CompanyName, Resx.Totals, Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }

        /// <summary>
        /// Re-evaluates the save button on every cell edit by scanning the whole bound table, so
        /// the cost of each edit grows with the number of rows.
        /// </summary>
        private void GridViewCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // The grid must be bound to a DataTable that has a MinWorkHours column. With any other
            // source the as cast yields null and this line throws, and a missing column makes
            // Select throw. Rows whose MinWorkHours is DBNull compare as false and are not
            // counted. For example, values 0, 480 and null give a count of 1.
            int count = (this.gridControl1.DataSource as DataTable).Select("MinWorkHours > 0").Count();

            // Save stays enabled while at least one row has MinWorkHours above zero. Rows holding
            // only zero, negative or null values leave it disabled.
            if (count > 0)
                this.simpleButtonSaveData.Enabled = true;
            else
                this.simpleButtonSaveData.Enabled = false;
        }

        private void SaveDataClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Follows the designer dispose pattern, where components are released only on an explicit
        /// Dispose and never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, even when no designer container exists, so the base control releases
            // its handle.
            base.Dispose(disposing);
        }

        private void SimpleButtonSairClick(object sender, EventArgs e)
        {
            // Relies on setFormMainReference having stored the main form.
            main.removeXtraUserControl(this);
        }

        private void ResetState()
        {
            // Clears the selection, the cached hours and the grid. The tree's check marks stay, so
            // the next LoadSelectedEmployees restores the selection from them.
            selectedEmployees.Clear();
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            empsHoursPack.Clear();
            ResetView();
        }
    }
}
