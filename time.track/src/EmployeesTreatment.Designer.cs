namespace time.track
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using time.track.logic;

    /// <summary>
    /// The other half of the treatment of processed days (menu EmployeesTreatment): the days of the
    /// employees checked between two dates, as the portal's Regularizacao lists them
    /// (logicReportGeneral.ConsultData); recalculated, closed, exported; each row opens the
    /// employee's absences, vacations, movements and approvals panels.
    /// </summary>
    public partial class EmployeesTreatment
    {
        /// <summary>
        /// The worker's argument: search only, or recalculate the days first.
        /// </summary>
        private const int searchOnly = 0;
        private const int recalculate = 1;

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            this.main.Localize(this);
            this.searchStart = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            this.searchStop = DateTime.Today;
            this.dateEditStart.DateTime = this.searchStart;
            this.dateEditStop.DateTime = this.searchStop;

            this.treeList1.ClearNodes();
            foreach (DataRow employee in this.main.getEmployees().Rows)
            {
                ArrayList tag = new ArrayList { FormMain.Employee.Type, employee["idEmployees"].ToString(), employee["name"].ToString() };
                this.treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), FormMain.Employee.Type, employee["name"].ToString(), Convert.ToString(employee["number"]) }, null, tag);
            }
        }

        /// <summary>
        /// Searches again with the dates and employees chosen (after a panel changed a day).
        /// </summary>
        public void LoadSearch()
        {
            this.Search(searchOnly);
        }

        /// <summary>
        /// Takes the dates and the employees checked and starts the worker; no employee checked is
        /// refused, as the portal refuses it.
        /// </summary>
        private void Search(int value)
        {
            this.dxErrorProvider1.ClearErrors();
            if (this.dateEditStop.DateTime.Date < this.dateEditStart.DateTime.Date)
            {
                this.dxErrorProvider1.SetError(this.dateEditStop, this.main.GetLanguageMessage("StartingDateMustBePriorToEndDate"), ErrorType.Warning);
                return;
            }
            this.selectedIdEmployees.Clear();
            this.selectedEmployeesName.Clear();
            foreach (TreeListNode node in this.treeList1.GetAllCheckedNodes())
            {
                this.selectedIdEmployees.Add(((ArrayList)node.Tag)[1].ToString());
                this.selectedEmployeesName.Add(((ArrayList)node.Tag)[2].ToString());
            }
            if (this.selectedIdEmployees.Count == 0)
            {
                this.dxErrorProvider1.SetError(this.popupContainerEdit1, this.main.GetLanguageMessage("YouMustSelectAtLeastOneEmployee"), ErrorType.Warning);
                XtraMessageBox.Show(this.main.GetLanguageMessage("YouMustSelectAtLeastOneEmployee"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.popupContainerEdit1.Text = string.Join("; ", (string[])this.selectedEmployeesName.ToArray(typeof(string)));
            this.searchStart = this.dateEditStart.DateTime.Date;
            this.searchStop = this.dateEditStop.DateTime.Date;
            this.focusedRow = this.gridView1.FocusedRowHandle;
            this.SetWaitState(true);
            this.ActivateBackground(value);
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logic logic = this.main.logicLayer;
            if ((int)e.Argument == recalculate)
            {
                logic.Core.ReportRecalData(this.selectedIdEmployees, this.searchStart, this.searchStop);
            }
            DataTable table2 = new DataTable(), table7 = new DataTable(), table10 = new DataTable();
            Reporting.logicReportGeneral.ConsultData(logic, this.selectedIdEmployees, this.searchStart, this.searchStop, logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
                ref this.result, ref table2, ref this.resultResumeExtraHours, ref this.resultResumeDelays, ref this.resultResumeFaults, ref this.selectedEmployees, ref table7,
                ref this.selectedEmployeesResumeExtraHours, ref this.selectedEmployeesResumeFaults, ref table10, true, false, false, false, false, false);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._worker.DoWork -= new DoWorkEventHandler(this.Worker_DoWork);
            this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.SetWaitState(false);
            if (e.Error != null)
            {
                ErrorHandler.ExceptionMessage(e.Error, "Worker_DoWork(EmployeesTreatment)");
                return;
            }
            this.gridControl1.DataSource = this.result;
            if (this.result != null && this.focusedRow >= 0 && this.focusedRow < this.result.Rows.Count)
            {
                this.gridView1.FocusedRowHandle = this.focusedRow;
            }
            this.labelControlLastProcess.Text = DateTime.Now.ToString("g");
        }

        /// <summary>
        /// The buttons wait while the worker runs.
        /// </summary>
        private void SetWaitState(bool wait)
        {
            this.simpleButtonSearch.Enabled = !wait;
            this.simpleButtonRecalculate.Enabled = !wait;
            this.simpleButtonApproveAll.Enabled = !wait;
            this.simpleButtonExport.Enabled = !wait;
            this.Cursor = wait ? Cursors.WaitCursor : Cursors.Default;
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            this.Search(searchOnly);
        }

        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            this.Search(recalculate);
        }

        /// <summary>
        /// Closes (approves) every day listed, as the portal's closed column does for one.
        /// </summary>
        private void simpleButtonApproveAll_Click(object sender, EventArgs e)
        {
            if (this.result == null || this.result.Rows.Count == 0) return;
            if (XtraMessageBox.Show(this.main.GetLanguageMessage("ApproveAll") + "?", this.main.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            foreach (DataRow row in this.result.Rows)
            {
                this.main.database.changeWorkResumeClosedState(row["idWorkResume"].ToString(), true);
            }
            this.Search(searchOnly);
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            Export.Xls(ref this.gridControl1);
        }

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            this.main.removeXtraUserControl(this);
        }

        /// <summary>
        /// The focused day's employee, number and bounds (the whole day).
        /// </summary>
        private DataRow FocusedDay(out DateTime start, out DateTime end)
        {
            DataRow row = this.gridView1.GetFocusedDataRow();
            start = end = DateTime.MinValue;
            if (row == null) return null;
            start = Convert.ToDateTime(row["date"]).Date;
            end = start.AddDays(1).AddSeconds(-1);
            return row;
        }

        private void repositoryItemButtonEditAbsences_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DateTime start, end;
            DataRow row = this.FocusedDay(out start, out end);
            if (row == null) return;
            EmployeesTreatmentAbsences absences = new EmployeesTreatmentAbsences(row["idEmployee"].ToString(), start, end, Convert.ToInt32(row["number"]));
            absences.setFormMainReference(this.main);
            absences.Text = time.track.logic.Resources.Localization.Resx.Absences;
            absences.InitializeLanguageResource();
            this.main.AddNewPanel(absences, row["idEmployee"].ToString());
        }

        private void repositoryItemButtonEditVacations_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DateTime start, end;
            DataRow row = this.FocusedDay(out start, out end);
            if (row == null) return;
            EmployeesTreatmentVacations vacations = new EmployeesTreatmentVacations(row["idEmployee"].ToString(), start, end, Convert.ToInt32(row["number"]));
            vacations.setFormMainReference(this.main);
            vacations.Text = time.track.logic.Resources.Localization.Resx.Vacations;
            this.main.AddNewPanel(vacations, row["idEmployee"].ToString());
        }

        private void repositoryItemButtonEditMovements_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DateTime start, end;
            DataRow row = this.FocusedDay(out start, out end);
            if (row == null) return;
            EmployeesTreatmentMovements movements = new EmployeesTreatmentMovements(row["idEmployee"].ToString(), start, end);
            movements.setFormMainReference(this.main);
            movements.Text = time.track.logic.Resources.Localization.Resx.Movements;
            this.main.AddNewPanel(movements, row["idEmployee"].ToString());
        }

        private void repositoryItemButtonEditAppovals_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DateTime start, end;
            DataRow row = this.FocusedDay(out start, out end);
            if (row == null) return;
            EmployeesTreatmentApprovals approvals = new EmployeesTreatmentApprovals(row["idEmployee"].ToString(), start, end, start);
            approvals.setFormMainReference(this.main);
            approvals.Text = time.track.logic.Resources.Localization.Resx.Approvals;
            this.main.AddNewPanel(approvals, row["idEmployee"].ToString());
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
            this.dateEditStart = new DateEdit();
            this.dateEditStop = new DateEdit();
            this.simpleButtonSearch = new SimpleButton();
            this.simpleButtonRecalculate = new SimpleButton();
            this.simpleButtonApproveAll = new SimpleButton();
            this.simpleButtonDeleteMovements = new SimpleButton();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonExit = new SimpleButton();
            this.labelControlLastProcess = new LabelControl();
            this.labelControlDepartment = new LabelControl();
            this.labelControlNumber = new LabelControl();
            this.labelControlName = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.pictureEdit2 = new PictureEdit();
            this.pictureEdit3 = new PictureEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEditAbsences = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditVacations = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditMovements = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditAppovals = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DXErrorProvider(this.components);
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraGrid.Columns.GridColumn[] columns =
            {
                this.gridColumnIdWorkResume = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovEntry1 = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnMovExit1 = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovEntry2 = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnMovExit2 = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovEntry3 = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnMovExit3 = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovEntry4 = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnMovExit4 = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovEntry5 = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnMovExit5 = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnExpectedWorkHours = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnEfectiveWorkHours = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnExtraHoursManual = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnLateTime = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnPackageHours = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnPackageHoursManual = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnIdHoursPackageResume = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnefectiveWorkHoursManual = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnefectiveWorkHoursManualValue = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnAbsenceInfo = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnHasErrors = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnClosed = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnAbsences = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnVacations = new DevExpress.XtraGrid.Columns.GridColumn(),
                this.gridColumnMovements = new DevExpress.XtraGrid.Columns.GridColumn(), this.gridColumnApprovals = new DevExpress.XtraGrid.Columns.GridColumn()
            };
            // The fields of ConsultData's rows each column shows (the four last are the panels' buttons).
            string[] fields =
            {
                "idWorkResume", "idEmployee", "date", "number", "name", "depName", "movEntry1", "movExit1", "movEntry2", "movExit2", "movEntry3", "movExit3", "movEntry4", "movExit4",
                "movEntry5", "movExit5", "expectedHours", "efectiveHours", "extraHoursOriginalValue", "extraHoursManualValue", "lateTime", "packageHoursBalanceDayOriginal",
                "packageHoursBalanceDayManual", "idHoursPackageResume", "efectiveWorkHoursManual", "efectiveWorkHoursManualValue", "absenceInfo", "observations", "fault", "closed",
                "", "", "", ""
            };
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
            this.simpleButtonSearch.Text = GeneralUtils.GetResourceByName("Search");
            this.simpleButtonSearch.Click += new EventHandler(this.simpleButtonSearch_Click);
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonRecalculate.Text = GeneralUtils.GetResourceByName("Recalculate");
            this.simpleButtonRecalculate.Click += new EventHandler(this.simpleButtonRecalculate_Click);
            this.simpleButtonApproveAll.Name = "simpleButtonApproveAll";
            this.simpleButtonApproveAll.Text = GeneralUtils.GetResourceByName("ApproveAll");
            this.simpleButtonApproveAll.Click += new EventHandler(this.simpleButtonApproveAll_Click);
            this.simpleButtonDeleteMovements.Name = "simpleButtonDeleteMovements";
            this.simpleButtonDeleteMovements.Text = GeneralUtils.GetResourceByName("DeleteMovements");
            this.simpleButtonDeleteMovements.Visible = false;
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Text = GeneralUtils.GetResourceByName("Export");
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Text = GeneralUtils.GetResourceByName("Exit");
            this.simpleButtonExit.Click += new EventHandler(this.simpleButtonExit_Click);
            this.labelControlLastProcess.Name = "labelControlLastProcess";
            this.labelControlDepartment.Name = "labelControlDepartment";
            this.labelControlNumber.Name = "labelControlNumber";
            this.labelControlName.Name = "labelControlName";
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit3.Name = "pictureEdit3";

            // The day's row: the employee, the movements, the hours, and the panels' buttons.
            this.repositoryItemButtonEditAbsences.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditAbsences_ButtonClick);
            this.repositoryItemButtonEditVacations.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditVacations_ButtonClick);
            this.repositoryItemButtonEditMovements.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditMovements_ButtonClick);
            this.repositoryItemButtonEditAppovals.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditAppovals_ButtonClick);
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = fields[i];
                columns[i].Visible = columns[i] != this.gridColumnIdWorkResume && columns[i] != this.gridColumnEmpId && columns[i] != this.gridColumnIdHoursPackageResume;
                columns[i].VisibleIndex = columns[i].Visible ? i : -1;
            }
            string[] names =
            {
                "gridColumnIdWorkResume", "gridColumnEmpId", "gridColumnDate", "gridColumnEmpNumber", "gridColumnEmpName", "gridColumnEmpDep", "gridColumnMovEntry1", "gridColumnMovExit1",
                "gridColumnMovEntry2", "gridColumnMovExit2", "gridColumnMovEntry3", "gridColumnMovExit3", "gridColumnMovEntry4", "gridColumnMovExit4", "gridColumnMovEntry5", "gridColumnMovExit5",
                "gridColumnExpectedWorkHours", "gridColumnEfectiveWorkHours", "gridColumnExtraHours", "gridColumnExtraHoursManual", "gridColumnLateTime", "gridColumnPackageHours",
                "gridColumnPackageHoursManual", "gridColumnIdHoursPackageResume", "gridColumnefectiveWorkHoursManual", "gridColumnefectiveWorkHoursManualValue", "gridColumnAbsenceInfo",
                "gridColumnExtraInfo", "gridColumnHasErrors", "gridColumnClosed", "gridColumnAbsences", "gridColumnVacations", "gridColumnMovements", "gridColumnApprovals"
            };
            // Their captions: the Resx texts of the portal's twin (Regularizacao) and its export.
            string[] captions =
            {
                "Id", "Id", "Date", "Number", "Name", "Department", "Entry1", "Exit1", "Entry2", "Exit2", "Entry3", "Exit3", "Entry4", "Exit4", "Entry5", "Exit5",
                "ExpectedHours", "EffectiveHours", "ExtraHours", "ExtraHoursGuide", "Delay", "PackageHours", "ManualPackageHours", "Id", "ManualHours",
                "EffectiveHoursGuide", "AbsenceInfo", "Observations", "MissedWork", "Validate", "Absences", "Vacations", "Movements", "Approvals"
            };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = names[i];
                columns[i].Caption = GeneralUtils.GetResourceByName(captions[i]);
            }
            this.gridColumnAbsences.ColumnEdit = this.repositoryItemButtonEditAbsences;
            this.gridColumnVacations.ColumnEdit = this.repositoryItemButtonEditVacations;
            this.gridColumnMovements.ColumnEdit = this.repositoryItemButtonEditMovements;
            this.gridColumnApprovals.ColumnEdit = this.repositoryItemButtonEditAppovals;
            this.gridView1.Columns.AddRange(columns);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTimeEdit1, this.repositoryItemTimeEdit2, this.repositoryItemDateEdit1, this.repositoryItemImageComboBox1, this.repositoryItemTextEdit1, this.repositoryItemButtonEditAbsences, this.repositoryItemButtonEditVacations, this.repositoryItemButtonEditMovements, this.repositoryItemButtonEditAppovals });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;

            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch, this.simpleButtonRecalculate, this.labelControlName, this.labelControlNumber, this.labelControlDepartment, this.labelControlLastProcess, this.pictureEdit1, this.pictureEdit2, this.pictureEdit3, this.gridControl1, this.simpleButtonApproveAll, this.simpleButtonDeleteMovements, this.simpleButtonExport, this.simpleButtonExit, this.popupContainerControl1 });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            DevExpress.XtraLayout.LayoutControlItem[] items = { this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem(), this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem() };
            Control[] placed = { this.popupContainerEdit1, this.dateEditStart, this.dateEditStop, this.simpleButtonSearch, this.simpleButtonRecalculate, this.labelControlName, this.labelControlNumber, this.labelControlDepartment, this.labelControlLastProcess, this.pictureEdit1, this.pictureEdit2, this.pictureEdit3, this.gridControl1, this.simpleButtonApproveAll, this.simpleButtonDeleteMovements, this.simpleButtonExport, this.simpleButtonExit, this.popupContainerControl1 };
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Control = placed[i];
                items[i].Name = "layoutControlItem" + i;
                items[i].TextVisible = i < 3;
            }
            this.layoutControlItem11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(items);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.emptySpaceItem1, this.emptySpaceItem2, this.emptySpaceItem3, this.emptySpaceItem5 });
            this.dxErrorProvider1.ContainerControl = this;

            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "EmployeesTreatment";
            this.Size = new Size(1000, 600);
            ((ISupportInitialize)this.treeList1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
