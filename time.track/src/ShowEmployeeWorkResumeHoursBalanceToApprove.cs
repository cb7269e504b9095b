/*
 * Lists the hour-bank records that wait for approval, for the chosen employees over a date range,
 * and lets the user approve or delete the selected rows. loadSettings sets the period from the
 * first of the month to today and fills the employee tree. Search asks the database once per
 * employee, merges the results into one table, adds h:mm text columns and binds the grid. Approve
 * and Delete both work on SelectedRecords and then call Search again, so the grid shows what the
 * database now holds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The hour bank records the employees justified and that wait for approval (menu
    /// PackageHoursApprovals): the records of the employees checked in the list (all those the
    /// user sees when none is) between the two dates; the rows selected are approved or deleted.
    /// The portal's PackageHoursApprove does the same job.
    /// </summary>
    public partial class ShowEmployeeWorkResumeHoursBalanceToApprove
    {
        /// <summary>
        /// The state of a record approved (the portal's).
        /// </summary>
        private const string approvedState = Oids.oidTypeHoursPackageRealPackageHours;

        public ShowEmployeeWorkResumeHoursBalanceToApprove()
        {
            // Both lists are created before InitializeComponent; GetEmployees clears and refills
            // selectedEmployees on every call.
            this.selectedDepartments = new ArrayList();
            this.selectedEmployees = new ArrayList();
            InitializeComponent();
        }

        /// <summary>
        /// The period starts at the first day of the month, the employees the user sees are listed
        /// to be checked.
        /// </summary>
        private void loadSettings()
        {
            // Returns when no main form is set or a load is already running; the finally block
            // resets isAction, so an exception does not leave it set.
            if (this.main == null || this.isAction) return;
            this.isAction = true;
            try
            {
                // AddDays(1 - Day) moves back to the first of the month: on the 17th it adds -16.
                this.start = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                this.stop = DateTime.Today;
                this.dateEditStart.DateTime = this.start;
                this.dateEditStop.DateTime = this.stop;

                this.treeList1.ClearNodes();
                foreach (DataRow employee in this.main.getEmployees().Rows)
                {
                    // The tag holds type, id and name in that order; GetEmployees reads index 1,
                    // the id.
                    ArrayList tag = new ArrayList { FormMain.Employee.Type, employee["idEmployees"].ToString(), employee["name"].ToString() };
                    this.treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), FormMain.Employee.Type, employee["name"].ToString(), Convert.ToString(employee["number"]) }, null, tag);
                }
            }
            finally
            {
                this.isAction = false;
            }
        }

        private void ShowEmployeeWorkResumeHoursBalanceToApprove_Load(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// The employees checked in the list, or all of them when none is.
        /// </summary>
        private ArrayList GetEmployees()
        {
            // The same list object is cleared and returned on each call, so a reference kept from
            // an earlier call changes with the next one.
            this.selectedEmployees.Clear();
            foreach (TreeListNode node in this.treeList1.GetAllCheckedNodes())
            {
                this.selectedEmployees.Add(((ArrayList)node.Tag)[1].ToString());
            }
            // When nothing is checked, every top-level node of the tree is used.
            if (this.selectedEmployees.Count == 0)
            {
                foreach (TreeListNode node in this.treeList1.Nodes) this.selectedEmployees.Add(((ArrayList)node.Tag)[1].ToString());
            }
            return this.selectedEmployees;
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        /// <summary>
        /// Lists the records to approve; a period that ends before it starts is refused.
        /// </summary>
        private void Search()
        {
            this.dxErrorProvider1.ClearErrors();
            // Only the dates are compared, so a period of a single day is accepted.
            if (this.dateEditStop.DateTime.Date < this.dateEditStart.DateTime.Date)
            {
                this.dxErrorProvider1.SetError(this.dateEditStop, this.main.GetLanguageMessage("StartingDateMustBePriorToEndDate"), ErrorType.Warning);
                return;
            }
            this.start = this.dateEditStart.DateTime.Date;
            // stop becomes the last second of the end day: an end of the 31st gives the 31st at
            // 23:59:59, so records on that day are included.
            this.stop = this.dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1);

            // records stays null when every employee's query returns null; the grid is then bound
            // to null and cleared.
            DataTable records = null;
            foreach (string idEmployee in this.GetEmployees())
            {
                DataTable employeeRecords = this.main.database.GetHoursPackageToApprove(idEmployee, this.start, this.stop);
                if (employeeRecords == null) continue;
                // Clone copies only the schema; every employee's rows, the first included, enter
                // through Merge.
                if (records == null) records = employeeRecords.Clone();
                records.Merge(employeeRecords);
            }
            if (records != null)
            {
                // The minutes as h:mm, the sign written by hand (as the portal does).
                records.Columns.Add("totalHours", typeof(string));
                // The columns are added after merging, so the tables returned by the database do
                // not hold them.
                records.Columns.Add("totalManualHours", typeof(string));
                foreach (DataRow row in records.Rows)
                {
                    row["totalHours"] = HoursMinutes(row["total"]);
                    row["totalManualHours"] = HoursMinutes(row["totalManual"]);
                }
            }
            this._dtHoursPackage = records;
            this.gridControl1.DataSource = records;
        }

        private static string HoursMinutes(object minutes)
        {
            // DBNull counts as 0. For -75 the absolute value gives 1 h 15 min, so the result is
            // "-01:15". The hours come from TotalHours, not Hours, so 1500 minutes give "25:00".
            int total = minutes == DBNull.Value ? 0 : Convert.ToInt32(minutes);
            TimeSpan time = TimeSpan.FromMinutes(Math.Abs(total));
            return (total < 0 ? "-" : "") + ((int)time.TotalHours).ToString("00") + ":" + time.Minutes.ToString("00");
        }

        /// <summary>
        /// The records of the rows selected (the focused one when none is).
        /// </summary>
        private ArrayList SelectedRecords()
        {
            ArrayList rows = new ArrayList();
            foreach (int handle in this.gridView1.GetSelectedRows())
            {
                DataRow row = this.gridView1.GetDataRow(handle);
                // A row can appear under more than one handle, so Contains keeps each DataRow
                // once.
                if (row != null && !rows.Contains(row)) rows.Add(row);
            }
            // With no selection, the focused row is used if it maps to a data row.
            if (rows.Count == 0 && this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle) != null)
            {
                rows.Add(this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle));
            }
            return rows;
        }

        /// <summary>
        /// Approves the records selected; a record of a day already locked keeps its state.
        /// </summary>
        private void buttonApprove_Click(object sender, EventArgs e)
        {
            bool locked = false;
            foreach (DataRow row in this.SelectedRecords())
            {
                string idEmployee = row["idEmployee"].ToString();
                DateTime date = Convert.ToDateTime(row["date"]);
                // A locked day is skipped without stopping the loop; one warning is shown after
                // all rows are processed.
                if (this.main.database.CheckIfDayIsLocked(idEmployee, date))
                {
                    locked = true;
                    continue;
                }
                this.main.database.UpdateHoursPackageResumeApproved(row["idHoursPackageResume"].ToString(), idEmployee, date, true, approvedState);
            }
            if (locked)
            {
                XtraMessageBox.Show(this.main.GetLanguageMessage("ValidatedDayItIsNotPossibleToMakeChanges"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Re-querying drops the approved rows from the list.
            this.Search();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            ArrayList rows = this.SelectedRecords();
            // Nothing is asked when no row is selected or focused.
            if (rows.Count == 0) return;
            if (XtraMessageBox.Show(this.main.GetLanguageMessage("Delete") + "?", this.main.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            foreach (DataRow row in rows)
            {
                // Rows are deleted one by one; Search then reloads the grid.
                this.main.database.DeleteHoursPackageResumeById(row["idHoursPackageResume"].ToString());
            }
            this.Search();
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            this.main.removeXtraUserControl(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApprove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTotalManual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTotalManualHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            ((ISupportInitialize)this.treeList1).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The employees to check, in the pop-up of the employees' field.
            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new Size(320, 260);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;

            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStop.Name = "dateEditStop";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
            this.buttonApprove.Name = "buttonApprove";
            this.buttonApprove.Click += new EventHandler(this.buttonApprove_Click);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Click += new EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Click += new EventHandler(this.simpleButtonExit_Click);

            // The records: id, date, employee, the hour bank in minutes and as h:mm, notes.
            DevExpress.XtraGrid.Columns.GridColumn[] columns = { this.gridColumnId, this.gridColumnDate, this.gridColumnEmpId, this.gridColumnEmpNumber, this.gridColumnEmpName, this.gridColumnTotal, this.gridColumnTotalHours, this.gridColumnTotalManual, this.gridColumnTotalManualHours, this.gridColumnNotes };
            string[] fields = { "idHoursPackageResume", "date", "idEmployee", "number", "name", "total", "totalHours", "totalManual", "totalManualHours", "notesByEmployee" };
            string[] names = { "gridColumnId", "gridColumnDate", "gridColumnEmpId", "gridColumnEmpNumber", "gridColumnEmpName", "gridColumnTotal", "gridColumnTotalHours", "gridColumnTotalManual", "gridColumnTotalManualHours", "gridColumnNotes" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Name = names[i];
                columns[i].Visible = columns[i] != this.gridColumnId && columns[i] != this.gridColumnEmpId;
                columns[i].VisibleIndex = columns[i].Visible ? i : -1;
            }
            this.gridView1.Columns.AddRange(columns);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTimeEdit1, this.repositoryItemTimeEdit2, this.repositoryItemDateEdit1, this.repositoryItemImageComboBox1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsBehavior.Editable = false;

            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch, this.gridControl1, this.buttonApprove, this.simpleButtonDelete, this.simpleButtonExit, this.popupContainerControl1 });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem5.Control = this.popupContainerEdit1;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem2.Control = this.dateEditStart;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem4.Control = this.dateEditStop;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem8.Control = this.buttonApprove;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonDelete;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem3.Control = this.simpleButtonExit;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem5, this.layoutControlItem2, this.layoutControlItem4, this.layoutControlItem6, this.layoutControlItem1, this.emptySpaceItem1, this.layoutControlItem8, this.layoutControlItem7, this.emptySpaceItem2, this.layoutControlItem3 });
            this.dxErrorProvider1.ContainerControl = this;

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "ShowEmployeeWorkResumeHoursBalanceToApprove";
            this.Size = new Size(900, 600);
            this.Load += new EventHandler(this.ShowEmployeeWorkResumeHoursBalanceToApprove_Load);
            ((ISupportInitialize)this.treeList1).EndInit();
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
