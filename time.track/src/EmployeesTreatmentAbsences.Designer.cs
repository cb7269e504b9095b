namespace time.track
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using time.track.logic;
    using time.track.utils.Shared;

    /// <summary>
    /// The other half of the absences panel of the treatment screen: the employee's absences in
    /// the period, removed or justified as vacations (as the portal's PanelEditAbsences does).
    /// </summary>
    public partial class EmployeesTreatmentAbsences
    {
        /// <summary>
        /// The vacation type a justified absence becomes (the portal's).
        /// </summary>
        private const string vacationsType = time.track.logic.Oids.oidVacationsDay;

        private void EmployeesTreatmentAbsences_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// The employee's absences in the period, under the names of the grid's columns.
        /// </summary>
        internal void LoadData()
        {
            this.dtAbsences = new DataTable();
            foreach (string column in new[] { "gridColumnID", "gridColumnStartDate", "gridColumnEndDate", "gridColumnReason", "gridColumnAbsences", "gridColumnFuncNumber", "gridColumnFuncName", "gridColumnFuncId", "gridColumnComments", "gridColumnHours", "gridColumnMinutes", "gridColumnIdReasons" })
            {
                this.dtAbsences.Columns.Add(column, column.EndsWith("Date") ? typeof(DateTime) : typeof(string));
            }
            DataTable absences = this.main.database.GetEmployeeDatePeriodAbsencesAll(this.idEmployees, this.startWork, this.stopWork, false);
            if (absences != null)
            {
                foreach (DataRow absence in absences.Rows)
                {
                    this.dtAbsences.Rows.Add(absence["idAbsences"].ToString(), absence["startDate"], absence["endDate"], absence["nameReason"].ToString(), absence["numberDays"].ToString(),
                        absence["number"].ToString(), absence["emplName"].ToString(), absence["idEmployees"].ToString(), absence["comments"].ToString(), absence["hours"].ToString(),
                        absence["minutes"].ToString(), absence["idReason"].ToString());
                }
            }
            this.gridControlAbsences.DataSource = this.dtAbsences;
        }

        /// <summary>
        /// The absence dialog, to add an absence to the employees it chooses.
        /// </summary>
        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            OutsPopUpData popUp = new OutsPopUpData(OutsPopUpData.OperationType.ADD_ABSENCE, this.main);
            popUp.setCallerForm(this, null);
            popUp.StartFormAction(OutsPopUpData.OperationType.ADD_ABSENCE);
        }

        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedAbsences();
        }

        /// <summary>
        /// Each absence selected of more than 4 hours becomes a day of vacations when the year's
        /// balance has one (as the portal's PanelEditAbsences); a locked day keeps its absence.
        /// </summary>
        private void simpleButtonJustifyAsVacations_Click(object sender, EventArgs e)
        {
            Logic logic = this.main.logicLayer;
            foreach (int handle in this.gridView1.GetSelectedRows())
            {
                DataRow row = this.gridView1.GetDataRow(handle);
                string idAbsences = row["gridColumnID"].ToString();
                string idEmployee = row["gridColumnFuncId"].ToString();
                DateTime startDate = Convert.ToDateTime(row["gridColumnStartDate"]);
                if (logic.DbMethods.CheckIfDayIsLocked(idEmployee, startDate))
                {
                    XtraMessageBox.Show(this.main.GetLanguageMessage("ValidatedDayItIsNotPossibleToMakeChanges"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if (Convert.ToInt32(row["gridColumnHours"]) <= 4)
                {
                    XtraMessageBox.Show(this.main.GetLanguageMessage("CanOnlyConvertFulldayAbsences"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                DataTable resume = logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                if (resume.Rows.Count < 1)
                {
                    logic.Core.CalcVacationsResume(idEmployee, startDate.Year);
                    resume = logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                }
                double contingent = resume.Rows.Count < 1 ? 0 : SharedUtils.GetDouble(resume.Rows[0]["total"], 0) + SharedUtils.GetDouble(resume.Rows[0]["older"], 0) - SharedUtils.GetDouble(resume.Rows[0]["used"], 0);
                if (contingent < 1)
                {
                    XtraMessageBox.Show(this.main.GetLanguageMessage("CannotSelectMoreDaysThanTheDaysYouHaveAvailable"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if (logic.DbMethods.delEmployeeAbsences(idEmployee, idAbsences) != -1)
                {
                    string idVacations;
                    logic.DbMethods.addEmployeeVacations(idEmployee, startDate.Date, startDate.Date.AddDays(1).AddMinutes(-1), 1, "", true, vacationsType, out idVacations, true);
                    logic.Core.RecalcEmployeeContingentValues(idEmployee, startDate, row["gridColumnIdReasons"].ToString());
                }
            }
            this.main.LoadSearch();
            this.LoadData();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.FormClose();
        }

        /// <summary>
        /// Closes the panel's page.
        /// </summary>
        private void FormClose()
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
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControlAbsences = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonAdd = new SimpleButton();
            this.simpleButtonChange = new SimpleButton();
            this.simpleButtonDel = new SimpleButton();
            this.simpleButtonJustifyAsVacations = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            DevExpress.XtraGrid.Columns.GridColumn[] columns =
            {
                this.gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnStartDate = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnReason = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnAbsences = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnFuncNumber = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnFuncName = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnFuncId = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnComments = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnHours = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMinutes = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnIdReasons = new DevExpress.XtraGrid.Columns.GridColumn()
            };
            string[] names = { "gridColumnID", "gridColumnStartDate", "gridColumnEndDate", "gridColumnReason", "gridColumnAbsences", "gridColumnFuncNumber", "gridColumnFuncName", "gridColumnFuncId", "gridColumnComments", "gridColumnHours", "gridColumnMinutes", "gridColumnIdReasons" };
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            // The absences: each column shows the field of its own name (LoadData's table); the
            // ids stay hidden.
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = names[i];
                columns[i].FieldName = names[i];
                columns[i].Visible = columns[i] != this.gridColumnID && columns[i] != this.gridColumnFuncId && columns[i] != this.gridColumnIdReasons;
                columns[i].VisibleIndex = columns[i].Visible ? i : -1;
            }
            this.gridColumnStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnStartDate.DisplayFormat.FormatString = "g";
            this.gridColumnEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnEndDate.DisplayFormat.FormatString = "g";
            this.gridView1.Columns.AddRange(columns);
            this.gridControlAbsences.MainView = this.gridView1;
            this.gridControlAbsences.Name = "gridControlAbsences";
            this.gridView1.GridControl = this.gridControlAbsences;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsBehavior.Editable = false;

            // Adding an absence is the absence dialog's (OutsPopUpData); changing one stays
            // hidden.
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Click += new EventHandler(this.simpleButtonAdd_Click);
            this.simpleButtonChange.Name = "simpleButtonChange";
            this.simpleButtonChange.Visible = false;
            this.simpleButtonDel.Name = "simpleButtonDel";
            this.simpleButtonDel.Click += new EventHandler(this.simpleButtonDel_Click);
            this.simpleButtonJustifyAsVacations.Name = "simpleButtonJustifyAsVacations";
            this.simpleButtonJustifyAsVacations.Click += new EventHandler(this.simpleButtonJustifyAsVacations_Click);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);

            this.layoutControl1.Controls.AddRange(new Control[] { this.gridControlAbsences, this.simpleButtonAdd, this.simpleButtonChange, this.simpleButtonDel, this.simpleButtonJustifyAsVacations, this.simpleButtonCancel });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            DevExpress.XtraLayout.LayoutControlItem[] items = { this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem() };
            Control[] placed = { this.gridControlAbsences, this.simpleButtonAdd, this.simpleButtonChange, this.simpleButtonDel, this.simpleButtonJustifyAsVacations, this.simpleButtonCancel };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Control = placed[i];
                items[i].Name = "layoutControlItemAbsences" + i;
                items[i].TextVisible = false;
            }
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(items);
            this.layoutControlGroup1.Items.Add(this.emptySpaceItem3);

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "EmployeesTreatmentAbsences";
            this.Size = new Size(700, 400);
            this.Load += new EventHandler(this.EmployeesTreatmentAbsences_Load);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
