/*
 * A user control that lists one employee's movements over a period in a grid, lets the user add
 * movements with a time or mark stored ones for removal, and writes both on Save. The host builds
 * it with the employee and period, then must call setFormMainReference before the Load event
 * fires. On Load, UpdateGuiData copies the stored movements into the local moviments table.
 * DeleteMovementClick records stored ids in removedMovs and drops unsaved rows. SaveClick marks
 * those ids ignored, stores the new rows, recalculates the period and reloads the table, which
 * also clears removedMovs.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// Hidden from the designer toolbox because it needs an employee and a period in its
    /// constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesTreatmentMovements : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference supplies the host form.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Rebuilt by every UpdateGuiData with the columns idMoviments, date, time, mtName and
        /// deviceName. A row with an empty idMoviments was added in the panel and is not yet
        /// stored; SaveClick relies on that to tell new rows from stored ones.
        /// </summary>
        private System.Data.DataTable moviments;
        /// <summary>
        /// Created once and never reassigned. Only its contents change.
        /// </summary>
        private readonly System.Collections.ArrayList removedMovs = new System.Collections.ArrayList();

        /// <summary>
        /// These lists are readonly references created once, so they are never null. Only their
        /// contents change.
        /// </summary>
        private readonly System.Collections.ArrayList selectedDepartmentsName = new System.Collections.ArrayList();
        private readonly System.Collections.ArrayList selectedEmployeesName = new System.Collections.ArrayList();
        private readonly System.Collections.ArrayList selectedEmployeesID = new System.Collections.ArrayList();
        /// <summary>
        /// Defaults to false until something sets it.
        /// </summary>
        private bool first;

        /// <summary>
        /// Set only in the constructor, so the employee and the period cannot change after
        /// construction.
        /// </summary>
        private readonly string idEmployees;
        /// <summary>
        /// New rows take startWork's date, and the locked-day check uses only startWork. The
        /// recalculation covers startWork.Date through stopWork.Date.
        /// </summary>
        private readonly DateTime startWork, stopWork;

        #region Construtor
        /// <summary>
        /// InitializeComponent must run before the right-to-left conversion and the language setup,
        /// because both act on the controls it creates.
        /// </summary>
        public EmployeesTreatmentMovements(string idEmployee, DateTime start, DateTime end)
        {
            InitializeComponent();
            RightToLeftConverter.ConvertRightToLeft(this);
            //Language
            InitializeLanguageResource();
            // No data is read here; UpdateGuiData runs only from the Load event, so
            // setFormMainReference must be called before the control is first shown, or
            // main.database throws a NullReferenceException.
            idEmployees = idEmployee;
            startWork = start;
            stopWork = end;
        }

        /// <summary>
        /// main is used by UpdateGuiData, SaveClick and CancelClick for the database, the logic
        /// layer, messages and removing the control.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The movement type and device of a movement the treatment adds (entry work, by the
        /// administrator), as the portal's treatment adds them.
        /// </summary>
        private const string manualMovementType = Oids.oidMovimentsTypeEntryWork;
        /// <summary>
        /// SaveClick passes both constants to addMoviment for every row it stores.
        /// </summary>
        private const string manualDevice = Oids.oidDevices;

        private void LoadData()
        {
            // Always loads the employee and period fixed in the constructor.
            UpdateGuiData(idEmployees, startWork, stopWork);
        }

        public void InitializeLanguageResource()
        {
            // FormMain.resources is reached through the type, not through main, so the labels can
            // be set in the constructor before setFormMainReference.
            this.groupControl1.Text = FormMain.resources.GetString("xtraTabPageMoviments.Text");
            this.simpleButtonAddMoviment.Text = FormMain.resources.GetString("SimpleButtonAdd");
            this.simpleButtonDelMoviment.Text = FormMain.resources.GetString("SimpleButtonRemove");
            this.simpleButtonSave.Text = FormMain.resources.GetString("SimpleButtonSave");
            this.simpleButtonCancel.Text = FormMain.resources.GetString("sbClose");
        }
        //Recursive add employees into the treelist
        private void AddEmployeesRecursive(TreeListNode node, string parentId) { }


        private void LoadEmployees() { }

        //Update gui data
        private void UpdateGuiData(string idEmployee, DateTime start, DateTime end)
        {
            // Clearing here means a reload after Save forgets the removals just written. Building
            // a new table also drops any added rows that were not stored.
            removedMovs.Clear();
            moviments = new System.Data.DataTable();
            moviments.Columns.Add("idMoviments", typeof(string));
            moviments.Columns.Add("date", typeof(DateTime));
            moviments.Columns.Add("time", typeof(DateTime));
            moviments.Columns.Add("mtName", typeof(string));
            moviments.Columns.Add("deviceName", typeof(string));
            System.Data.DataTable stored = main.database.GetEmployeeAllMovimentsFrominterval(idEmployee, start, end);
            if (stored != null)
            {
                foreach (System.Data.DataRow row in stored.Rows)
                {
                    // One stored value feeds two columns: a movement at 08:30 goes to date as that
                    // day at midnight and to time as the full value, which the grid shows as
                    // 08:30.
                    DateTime date = Convert.ToDateTime(row["date"]);
                    moviments.Rows.Add(row["idMoviments"].ToString(), date.Date, date, row["mtName"].ToString(), row["deviceName"].ToString());
                }
            }
            // removedMovs was just cleared, so this filter removes nothing on a load; it matters
            // after a deletion.
            gridControlMoviments.DataSource = FilterMovements(moviments);
        }

        private void OnControlLoad(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Returns null, so a caller that uses the result must handle a null table.
        /// </summary>
        /// <summary>
        /// The movements of the table not removed in the panel.
        /// </summary>
        private System.Data.DataTable FilterMovements(System.Data.DataTable table)
        {
            // Select() returns an array of the rows, so removing rows from the table inside the
            // loop does not change the collection being iterated.
            foreach (System.Data.DataRow row in table.Select())
            {
                // Rows are removed from the table passed in, not from a copy, so after a deletion
                // the stored rows in removedMovs are gone from moviments itself and the same table
                // is returned.
                if (removedMovs.Contains(row["idMoviments"].ToString())) table.Rows.Remove(row);
            }
            return table;
        }

        /// <summary>
        /// A new movement of the day, its time to be written in the grid.
        /// </summary>
        private void AddMovementClick(object sender, EventArgs e)
        {
            // An empty id marks the row as new for SaveClick. The time stays DBNull until typed in
            // the grid, and a row still without a time is skipped on Save.
            moviments.Rows.Add("", startWork.Date, DBNull.Value, "", "");
            // Uses the new row's table index as its grid handle, which picks that row when the
            // grid shows rows in table order.
            gridViewMoviments.FocusedRowHandle = moviments.Rows.Count - 1;
        }

        /// <summary>
        /// The movements selected leave the list; those stored are ignored on Save.
        /// </summary>
        private void DeleteMovementClick(object sender, EventArgs e)
        {
            // Stored rows are only recorded, because the database still holds them until Save
            // marks them ignored; unsaved rows have nothing stored, so they are deleted outright.
            foreach (int handle in gridViewMoviments.GetSelectedRows())
            {
                System.Data.DataRow row = gridViewMoviments.GetDataRow(handle);
                if (row != null && row["idMoviments"].ToString() != "") removedMovs.Add(row["idMoviments"].ToString());
                else if (row != null) row.Delete();
            }
            // AcceptChanges removes the rows marked by Delete; left as Deleted, reading
            // row["idMoviments"] in FilterMovements or SaveClick would throw a
            // DeletedRowInaccessibleException.
            moviments.AcceptChanges();
            gridControlMoviments.DataSource = FilterMovements(moviments);
        }

        private void AccessMovementsCheckedChanged(object sender, EventArgs e) { }

        /// <summary>
        /// As the portal's treatment: a locked day is refused; the movements removed are ignored,
        /// those added (with a time, not duplicated) stored approved; the day is calculated again.
        /// </summary>
        private void SaveClick(object sender, EventArgs e)
        {
            // Returning here writes nothing, so the pending removals and added rows stay in the
            // panel.
            if (main.database.CheckIfDayIsLocked(idEmployees, startWork))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(main.GetLanguageMessage("ValidatedDayItIsNotPossibleToMakeChanges"), main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (string idMoviment in removedMovs)
            {
                main.database.setMovimentIgnored(idMoviment, true);
            }
            // An empty user id is passed when no user is authenticated.
            string idUser = main.logicLayer.Parameters.UserAutentication != null ? main.logicLayer.Parameters.UserAutentication.IdUser : "";
            foreach (System.Data.DataRow row in moviments.Rows)
            {
                // Skips stored rows and added rows whose time was never entered.
                if (row["idMoviments"].ToString() != "" || row["time"] == DBNull.Value) continue;
                // Only the time's TimeOfDay is used, so any date part held by the time editor is
                // dropped: a date D with a time of 14:05 becomes D at 14:05.
                DateTime date = Convert.ToDateTime(row["date"]).Date.Add(Convert.ToDateTime(row["time"]).TimeOfDay);
                // A duplicate is skipped without a message; the reload below then drops it from
                // the grid.
                if (main.logicLayer.Core.IsDuplicatedMoviment(date, idEmployees, false)) continue;
                main.database.addMoviment(date, idEmployees, manualMovementType, manualDevice, "", idUser, "", "0", "", "", true, true, false, true, 0, false, "");
            }
            // Runs once after all writes, even when nothing was removed or added.
            main.logicLayer.Core.RecalcData(null, idEmployees, startWork.Date, stopWork.Date, false, true, null);
            main.LoadSearch();
            // The reload shows the stored rows with their new ids, clears removedMovs and discards
            // added rows that were skipped.
            UpdateGuiData(idEmployees, startWork, stopWork);
        }

        private void CancelClick(object sender, EventArgs e)
        {
            // Added rows and removals not yet saved are lost with the control.
            main.removeXtraUserControl(this);
        }
        #endregion

        #region Component Designer generated code 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five grid columns come from three parallel arrays, so columns, names and fields must
        /// stay in the same order. The id column is bound but hidden with VisibleIndex -1, and only
        /// the date and time columns are editable. The layout items pair with the placed controls
        /// by index, and the Load handler wired at the end starts the first data load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlMoviments = new DevExpress.XtraGrid.GridControl();
            this.gridViewMoviments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.simpleButtonAddMoviment = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelMoviment = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            GridColumn[] columns = { this.gridColumnIdMoviments = new GridColumn(), this.gridColumnMovimentDate = new GridColumn(), this.gridColumnMovimentTime = new GridColumn(), this.gridColumnMovimentType = new GridColumn(), this.gridColumnDevice = new GridColumn() };
            string[] names = { "gridColumnIdMoviments", "gridColumnMovimentDate", "gridColumnMovimentTime", "gridColumnMovimentType", "gridColumnDevice" };
            string[] fields = { "idMoviments", "date", "time", "mtName", "deviceName" };
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The day's movements: the date and time are edited, the type and device shown.
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = names[i];
                columns[i].FieldName = fields[i];
                columns[i].Visible = columns[i] != this.gridColumnIdMoviments;
                columns[i].VisibleIndex = columns[i].Visible ? i : -1;
                columns[i].OptionsColumn.AllowEdit = columns[i] == this.gridColumnMovimentDate || columns[i] == this.gridColumnMovimentTime;
            }
            this.gridColumnMovimentDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridColumnMovimentTime.ColumnEdit = this.repositoryItemTimeEdit2;
            this.gridColumnMovimentTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnMovimentTime.DisplayFormat.FormatString = "HH:mm";
            this.gridViewMoviments.Columns.AddRange(columns);
            this.gridControlMoviments.MainView = this.gridViewMoviments;
            this.gridControlMoviments.Name = "gridControlMoviments";
            this.gridControlMoviments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemDateEdit1, this.repositoryItemTimeEdit2 });
            this.gridViewMoviments.GridControl = this.gridControlMoviments;
            this.gridViewMoviments.Name = "gridViewMoviments";
            this.gridViewMoviments.OptionsSelection.MultiSelect = true;

            this.simpleButtonAddMoviment.Name = "simpleButtonAddMoviment";
            this.simpleButtonAddMoviment.Click += new EventHandler(this.AddMovementClick);
            this.simpleButtonDelMoviment.Name = "simpleButtonDelMoviment";
            this.simpleButtonDelMoviment.Click += new EventHandler(this.DeleteMovementClick);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new EventHandler(this.SaveClick);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new EventHandler(this.CancelClick);

            this.layoutControl1.Controls.AddRange(new Control[] { this.gridControlMoviments, this.simpleButtonAddMoviment, this.simpleButtonDelMoviment, this.simpleButtonSave, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            DevExpress.XtraLayout.LayoutControlItem[] items = { this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem() };
            Control[] placed = { this.gridControlMoviments, this.simpleButtonAddMoviment, this.simpleButtonDelMoviment, this.simpleButtonSave, this.simpleButtonCancel };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Control = placed[i];
                items[i].Name = "layoutControlItemMovements" + i;
                items[i].TextVisible = false;
            }
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(items);
            this.layoutControlGroup1.Items.Add(this.emptySpaceItem2);

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "EmployeesTreatmentMovements";
            this.Size = new System.Drawing.Size(700, 400);
            this.Load += new EventHandler(this.OnControlLoad);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;


        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMoviments;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraGrid.GridControl gridControlMoviments;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMoviments;
        private GridColumn gridColumnIdMoviments;
        private GridColumn gridColumnMovimentDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn gridColumnMovimentTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn gridColumnMovimentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private GridColumn gridColumnDevice;
        private GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddMoviment;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelMoviment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #region InitializeComponent
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnEmployeeName;
        private GridColumn gridColumnIdEmployees;
        private GridColumn gridColumnManual;
        private GridColumn gridColumnTimeMoviment;
        private GridColumn gridColumnAccessMoviment;
        private DevExpress.XtraEditors.CheckEdit checkEditAccessMoviments;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private GridColumn gridColumnIgnoreToBreakTime;

        #endregion
        #endregion

    }
}
