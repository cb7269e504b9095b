/*
 * Lets a user view and edit the vacation settings kept in the shared program parameters, along
 * with the years-of-service table of extra vacation days. loadData reads the current ParametersDto
 * from Parametro.appLogic into the left-hand editors and rebinds the grid to a table fetched
 * through DbMethods. Save deep-copies the current parameters, overwrites the vacation fields,
 * hands the old and new copies to SaveParameters, then reloads Parametro and the control. Table
 * rows are added, changed and deleted directly through DbMethods, and the table is fetched again
 * after each change. Focusing a grid row copies its values into the row editors that Add and Edit
 * read.
 */
namespace time.track
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using time.track.logic;
    using time.track.logic.Dtos;
    using time.track.logic.Resources.Localization;
    using time.track.utils.Shared;

    /// <summary>
    /// Hidden from the designer toolbox, so the control is only created in code and hosted by the
    /// main form.
    /// </summary>
    [ToolboxItem(false)]
    public class VacationsConfiguration : XtraUserControl
    {
        /// <summary>
        /// Reference to the hosting main form.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Owns dxErrorProvider1, which is created with this container, so Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The fields below are designer-held controls. Renaming one here also requires renaming it
        /// wherever the designer code and event handlers refer to it.
        /// </summary>
        private GroupControl groupControl1;
        /// <summary>
        /// Docked left at 460 pixels wide, it holds the parameter editors together with Save and
        /// Close.
        /// </summary>
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private GridControl gridControl2;
        private GridView gridView2;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Grid columns are bound to columns of dtVacationsConfiguration by field name. Changing a
        /// column name in the table without updating the column binding leaves that grid column
        /// empty.
        /// </summary>
        private GridColumn gridColumnId;
        private GridColumn gridColumnFirstYear;
        private GridColumn gridColumnLastYear;
        /// <summary>
        /// Shared in-grid check editor that draws both per-month flag columns as check boxes.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private SimpleButton simpleButtonSave;
        private LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Shows validation messages next to the editors.
        /// </summary>
        private DXErrorProvider dxErrorProvider1;
        private LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Backing table for gridControl2. Rows shown in the grid come from this table.
        /// </summary>
        private DataTable dtVacationsConfiguration;
        /// <summary>
        /// Plain text rather than a numeric editor, so Save has to parse its Text with
        /// int.TryParse.
        /// </summary>
        private TextEdit textEditVacationsDays;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit checkEditVacationsWithoutSchedule;
        private LayoutControlItem layoutControlItem5;
        private CheckEdit checkEditDiscountVacationsIfWork;
        private LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Fills the space to the right of layoutControl1 with the row editors, the Add, Edit and
        /// Delete buttons and the grid.
        /// </summary>
        private LayoutControl layoutControl9;
        private LayoutControlGroup layoutControlGroup18;
        private LayoutControlItem layoutControlItem3;
        /// <summary>
        /// The row editors hold one row's values at a time: they are filled from the focused grid
        /// row and read by Add and Edit.
        /// </summary>
        private SpinEdit spinEditStartYear;
        private LayoutControlItem layoutControlItem10;
        private SpinEdit spinEditEndYear;
        private LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Captioned Edit; its handler writes the row editors onto the focused row.
        /// </summary>
        private SimpleButton simpleButtonRefreshVacationsConfiguration;
        private SimpleButton simpleButtonAddVacationsConfiguration;
        private CheckEdit checkEditTwoDaysForEachMonthOfWork;
        private SpinEdit spinEditDaysToAdd;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton simpleButtonDeleteVacationsConfiguration;
        private LayoutControlItem layoutControlItem8;
        private GridColumn gridColumnNumberDaysToAdd;
        private GridColumn gridColumnTwoDay;
        private ColorEdit colorEditBackColor;
        private LayoutControlItem layoutControlItem6;
        private ColorEdit colorEditTextColor;
        private LayoutControlItem layoutControlItem16;
        /// <summary>
        /// The one-day and two-day per-month options each have their own check editor and their own
        /// grid column, gridColumnOneDay and gridColumnTwoDay.
        /// </summary>
        private CheckEdit checkEditOneDaysForEachMonthOfWork;
        private LayoutControlItem layoutControlItem17;
        private GridColumn gridColumnOneDay;
        private TextEdit textEditVacationsCode;
        private LayoutControlItem layoutControlItem18;
        private CheckEdit checkEditAllowEmployeesChangeBackVacations;
        private LayoutControlItem layoutControlItem19;
        private CheckEdit checkEditDifferentColorsWhenMovements;
        private LayoutControlItem layoutControlItem20;
        private CheckEdit checkEditAlertsWhenMovements;
        private LayoutControlItem layoutControlItem21;
        private ColorEdit colorEditTextColorWhenMovements;
        private ColorEdit colorEditBackColorWhenMovements;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private CheckEdit checkEditDontAllowCancelApprovedVacations;
        private LayoutControlItem layoutControlItem24;

        /// <summary>
        /// The vacation settings of the program (the portal's vacation settings): the parameters of
        /// the vacations and the table of days added by years of service.
        /// </summary>
        public VacationsConfiguration()
        {
            // InitializeComponent must run first, because the two calls after it set properties on
            // the controls it creates. loadData also reads Parametro.appLogic, so that must be
            // ready before this control is constructed.
            InitializeComponent();
            InitializeLanguageResource();
            loadData();
        }

        /// <summary>
        /// Until this runs, main is null and the Close button does nothing.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Fills the grid with the years-of-service table and the editors with the parameters.
        /// </summary>
        private void loadData()
        {
            ParametersDto parameters = Parametro.appLogic.Logic.Parameters.ParametersDto;
            loadVacationsConfiguration();

            // Shown as text, so Save can reject input that is not an integer.
            textEditVacationsDays.EditValue = parameters.VacationsDays.ToString();
            textEditVacationsCode.EditValue = parameters.VacationsCode;
            checkEditDiscountVacationsIfWork.Checked = parameters.DiscountVacationsIfWork;
            checkEditVacationsWithoutSchedule.Checked = parameters.VacationsWithoutSchedule;
            checkEditAllowEmployeesChangeBackVacations.Checked = parameters.AllowEmployeesChangeBackVacations;
            checkEditDontAllowCancelApprovedVacations.Checked = parameters.DontAllowCancelApprovedVacations;
            checkEditDifferentColorsWhenMovements.Checked = parameters.VacationsDifferentColorsWhenMovements;
            checkEditAlertsWhenMovements.Checked = parameters.VacationsAlertsWhenMovements;
            // An empty colour falls back to White for backgrounds and Yellow for text, as the portal.
            colorEditBackColor.Color = ColorTranslator.FromHtml(string.IsNullOrEmpty(parameters.VacationsBackColor) ? "White" : parameters.VacationsBackColor);
            colorEditTextColor.Color = ColorTranslator.FromHtml(string.IsNullOrEmpty(parameters.VacationsTextColor) ? "Yellow" : parameters.VacationsTextColor);
            colorEditBackColorWhenMovements.Color = ColorTranslator.FromHtml(string.IsNullOrEmpty(parameters.VacationsBackColorWhenMovements) ? "White" : parameters.VacationsBackColorWhenMovements);
            colorEditTextColorWhenMovements.Color = ColorTranslator.FromHtml(string.IsNullOrEmpty(parameters.VacationsTextColorWhenMovements) ? "Yellow" : parameters.VacationsTextColorWhenMovements);
        }

        private void loadVacationsConfiguration()
        {
            // Each call fetches a new DataTable and replaces the grid's data source, so the grid
            // shows what the database returns. The handlers write through DbMethods and then call
            // this again rather than editing the table.
            dtVacationsConfiguration = Parametro.appLogic.Logic.DbMethods.GetAllVacationsConfiguration();
            gridControl2.DataSource = dtVacationsConfiguration;
        }

        /// <summary>
        /// Public so the captions can be set again later; it only assigns strings from Resx and
        /// reads no data.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.VacationsConfigurations;
            layoutControlItem4.Text = Resx.NumberOfVacationDays;
            layoutControlItem18.Text = Resx.CodeForExport;
            checkEditDiscountVacationsIfWork.Properties.Caption = Resx.DeleteVacationDayIfEmployeeMakesAppointments;
            checkEditVacationsWithoutSchedule.Properties.Caption = Resx.MarkAHolidayForEveryDayTicked;
            checkEditAllowEmployeesChangeBackVacations.Properties.Caption = Resx.PermissionVacEmployees;
            checkEditDontAllowCancelApprovedVacations.Properties.Caption = Resx.DoNotAllowEmployeesToCancelApprovedVacations;
            checkEditDifferentColorsWhenMovements.Properties.Caption = Resx.DifferentColorsWhenMovements;
            checkEditAlertsWhenMovements.Properties.Caption = Resx.AlertsWhenMovements;
            layoutControlItem6.Text = Resx.VacationBackgroundColor;
            layoutControlItem16.Text = Resx.VacationForegroundColor;
            layoutControlItem22.Text = Resx.BackColorWhenMovements;
            layoutControlItem23.Text = Resx.TextColorWhenMovements;
            layoutControlItem10.Text = Resx.InitialWorkYear;
            layoutControlItem11.Text = Resx.FinalWorkYear;
            layoutControlItem13.Text = Resx.NumberDaysAddRemove;
            checkEditTwoDaysForEachMonthOfWork.Properties.Caption = Resx.CountTwoDaysPerMonthOfWork;
            checkEditOneDaysForEachMonthOfWork.Properties.Caption = Resx.CountOneDayPerMonthOfWork;
            // The grid columns reuse the strings of the editor labels, so a column and the editor
            // that fills it carry the same caption.
            gridColumnFirstYear.Caption = Resx.InitialWorkYear;
            gridColumnLastYear.Caption = Resx.FinalWorkYear;
            gridColumnNumberDaysToAdd.Caption = Resx.NumberDaysAddRemove;
            gridColumnTwoDay.Caption = Resx.CountTwoDaysPerMonthOfWork;
            gridColumnOneDay.Caption = Resx.CountOneDayPerMonthOfWork;
            simpleButtonAddVacationsConfiguration.Text = Resx.Add;
            // The button named Refresh is captioned Edit, and its handler changes the focused row.
            simpleButtonRefreshVacationsConfiguration.Text = Resx.Edit;
            simpleButtonDeleteVacationsConfiguration.Text = Resx.Delete;
            simpleButtonSave.Text = Resx.Save;
            simpleButtonClose.Text = Resx.Close;
        }

        /// <summary>
        /// Saves the vacation parameters; the number of days must be a number.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Clears any earlier error first, so a marker from a previous failed save does not
            // stay once the field is valid.
            dxErrorProvider1.ClearErrors();
            int vacationsDays;
            // Empty text, or text such as "12a", fails to parse: the error marker is set and
            // nothing is saved.
            if (!int.TryParse(textEditVacationsDays.Text, out vacationsDays))
            {
                // The marker appears beside the days editor and stays there until the next save
                // attempt clears it.
                dxErrorProvider1.SetError(textEditVacationsDays, Resx.ThisFieldIsRequired);
                return;
            }
            // Checked before anything is changed, so a null here stops the save with an error
            // message and leaves the parameters as they were.
            if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Parameters == null)
            {
                XtraMessageBox.Show(Resx.ErrorSelectingAvailableParametersInDatabase, Resx.VacationsConfigurations, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The copy is edited so the current DTO stays as loaded and can be passed to
            // SaveParameters as the old value beside the new one.
            ParametersDto newParams = SharedUtils.DeepCopy<ParametersDto>(Parametro.appLogic.Logic.Parameters.ParametersDto);
            newParams.VacationsDays = vacationsDays;
            newParams.VacationsCode = textEditVacationsCode.Text;
            newParams.DiscountVacationsIfWork = checkEditDiscountVacationsIfWork.Checked;
            newParams.VacationsWithoutSchedule = checkEditVacationsWithoutSchedule.Checked;
            newParams.AllowEmployeesChangeBackVacations = checkEditAllowEmployeesChangeBackVacations.Checked;
            newParams.DontAllowCancelApprovedVacations = checkEditDontAllowCancelApprovedVacations.Checked;
            newParams.VacationsDifferentColorsWhenMovements = checkEditDifferentColorsWhenMovements.Checked;
            newParams.VacationsAlertsWhenMovements = checkEditAlertsWhenMovements.Checked;
            // ToHtml gives a name for a known colour and #RRGGBB otherwise. For example,
            // Color.White becomes "White" and RGB(255,128,0) becomes "#FF8000". FromHtml in
            // loadData reads both forms back.
            newParams.VacationsBackColor = ColorTranslator.ToHtml(colorEditBackColor.Color);
            newParams.VacationsTextColor = ColorTranslator.ToHtml(colorEditTextColor.Color);
            newParams.VacationsBackColorWhenMovements = ColorTranslator.ToHtml(colorEditBackColorWhenMovements.Color);
            newParams.VacationsTextColorWhenMovements = ColorTranslator.ToHtml(colorEditTextColorWhenMovements.Color);

            // Receives both the current DTO and the edited copy.
            Parametro.appLogic.Logic.Parameters.SaveParameters(Parametro.appLogic.Logic.Parameters.ParametersDto, newParams);
            // The parameters are loaded again so the program works with what was saved.
            Parametro.LoadParametro();
            // Runs after LoadParametro, so the editors and grid show the values just reloaded.
            loadData();
            // Reached only when the save and the reload return without throwing.
            XtraMessageBox.Show(Resx.DataChangesWithSuccess, Resx.VacationsConfigurations, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // A null host, meaning setFormMainReference was never called, makes Close do nothing.
            if (main != null)
            {
                // The host takes this control off its screen.
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Adds a row to the years-of-service table.
        /// </summary>
        private void simpleButtonAddVacationsConfiguration_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns the spin decimals into ints, and each check box into 1 when
            // checked or 0 when not. The per-month flags are therefore passed as 1 or 0.
            Parametro.appLogic.Logic.DbMethods.addVacationsConfiguration(Convert.ToInt32(spinEditStartYear.Value), Convert.ToInt32(spinEditEndYear.Value),
                Convert.ToInt32(spinEditDaysToAdd.Value), Convert.ToInt32(checkEditTwoDaysForEachMonthOfWork.Checked), Convert.ToInt32(checkEditOneDaysForEachMonthOfWork.Checked));
            // Fetched again so the new row appears in the grid with its id.
            loadVacationsConfiguration();
        }

        /// <summary>
        /// Changes the selected row of the years-of-service table to the values of the editors.
        /// </summary>
        private void simpleButtonRefreshVacationsConfiguration_Click(object sender, EventArgs e)
        {
            // GetFocusedDataRow gives null when no data row is focused, for example when the table
            // is empty.
            DataRow row = gridView2.GetFocusedDataRow();
            if (row == null)
            {
                // Warns instead of returning silently, because Edit needs the id of a row.
                XtraMessageBox.Show(Resx.YouMustChooseLineToEdit, Resx.VacationsConfigurations, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The row is chosen by the idVacationsConfiguration value taken from it, while every
            // other value comes from the row editors. The usual path is to focus a row (which
            // fills the editors), change the editors, then press Edit.
            Parametro.appLogic.Logic.DbMethods.changeVacationsConfiguration(row["idVacationsConfiguration"].ToString(), Convert.ToInt32(spinEditStartYear.Value), Convert.ToInt32(spinEditEndYear.Value),
                Convert.ToInt32(spinEditDaysToAdd.Value), Convert.ToInt32(checkEditTwoDaysForEachMonthOfWork.Checked), Convert.ToInt32(checkEditOneDaysForEachMonthOfWork.Checked));
            loadVacationsConfiguration();
        }

        private void simpleButtonDeleteVacationsConfiguration_Click(object sender, EventArgs e)
        {
            // Unlike Edit, no warning is shown when nothing is focused.
            DataRow row = gridView2.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            // Any answer other than Yes, including closing the box, leaves the row in place.
            if (XtraMessageBox.Show(Resx.AreYouSureYouWantToDeleteTheSelectedRecord, Resx.VacationsConfigurations, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Deletes by id, then fetches the table again so the grid drops the row.
            Parametro.appLogic.Logic.DbMethods.deleteVacationsConfiguration(row["idVacationsConfiguration"].ToString());
            loadVacationsConfiguration();
        }

        /// <summary>
        /// The selected row of the table goes to the editors, to be changed.
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Reads the row from the view rather than from e. It returns on null, so an empty grid
            // leaves the editors as they are.
            DataRow row = gridView2.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            spinEditStartYear.Value = Convert.ToDecimal(row["firstYear"]);
            spinEditEndYear.Value = Convert.ToDecimal(row["lastYear"]);
            spinEditDaysToAdd.Value = Convert.ToDecimal(row["numberDaysToAdd"]);
            // The order matters, because setting the two-day box raises its CheckedChanged before
            // the one-day box is set. For a row with both flags set to 1: Two=true clears One,
            // then One=true clears Two, so only the one-day box ends up checked.
            checkEditTwoDaysForEachMonthOfWork.Checked = Convert.ToBoolean(row["twoDayForEachMonthOfWork"]);
            checkEditOneDaysForEachMonthOfWork.Checked = Convert.ToBoolean(row["oneDayForEachMonthOfWork"]);
        }

        /// <summary>
        /// The two per-month options exclude each other; both may be left unchecked.
        /// </summary>
        private void checkEditTwoDaysForEachMonthOfWork_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking a box clears the other one; unchecking changes nothing. Setting the
            // other box to false raises its handler, which sees false and stops, so the two
            // handlers do not call each other endlessly.
            if (checkEditTwoDaysForEachMonthOfWork.Checked)
            {
                checkEditOneDaysForEachMonthOfWork.Checked = false;
            }
        }

        private void checkEditOneDaysForEachMonthOfWork_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditOneDaysForEachMonthOfWork.Checked)
            {
                checkEditTwoDaysForEachMonthOfWork.Checked = false;
            }
        }

        /// <summary>
        /// Control.Dispose also disposes the child controls through the base call. components
        /// covers the non-control parts, such as the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, wires the handlers and binds the six grid columns by FieldName to
        /// the table's columns. gridColumnId is bound but never made visible, so the id can still
        /// be read from each row by Edit and Delete without being shown. Both per-month columns use
        /// repositoryItemCheckEdit1 to show their values as check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControl9 = new LayoutControl();
            this.layoutControlGroup18 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.dxErrorProvider1 = new DXErrorProvider(this.components);
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonAddVacationsConfiguration = new SimpleButton();
            this.simpleButtonRefreshVacationsConfiguration = new SimpleButton();
            this.simpleButtonDeleteVacationsConfiguration = new SimpleButton();
            this.textEditVacationsDays = new TextEdit();
            this.textEditVacationsCode = new TextEdit();
            this.checkEditVacationsWithoutSchedule = new CheckEdit();
            this.checkEditDiscountVacationsIfWork = new CheckEdit();
            this.checkEditAllowEmployeesChangeBackVacations = new CheckEdit();
            this.checkEditDontAllowCancelApprovedVacations = new CheckEdit();
            this.checkEditDifferentColorsWhenMovements = new CheckEdit();
            this.checkEditAlertsWhenMovements = new CheckEdit();
            this.colorEditBackColor = new ColorEdit();
            this.colorEditTextColor = new ColorEdit();
            this.colorEditBackColorWhenMovements = new ColorEdit();
            this.colorEditTextColorWhenMovements = new ColorEdit();
            this.spinEditStartYear = new SpinEdit();
            this.spinEditEndYear = new SpinEdit();
            this.spinEditDaysToAdd = new SpinEdit();
            this.checkEditTwoDaysForEachMonthOfWork = new CheckEdit();
            this.checkEditOneDaysForEachMonthOfWork = new CheckEdit();
            this.gridControl2 = new GridControl();
            this.gridView2 = new GridView();
            this.gridColumnId = new GridColumn();
            this.gridColumnFirstYear = new GridColumn();
            this.gridColumnLastYear = new GridColumn();
            this.gridColumnNumberDaysToAdd = new GridColumn();
            this.gridColumnTwoDay = new GridColumn();
            this.gridColumnOneDay = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlItem18 = new LayoutControlItem();
            this.layoutControlItem19 = new LayoutControlItem();
            this.layoutControlItem20 = new LayoutControlItem();
            this.layoutControlItem21 = new LayoutControlItem();
            this.layoutControlItem22 = new LayoutControlItem();
            this.layoutControlItem23 = new LayoutControlItem();
            this.layoutControlItem24 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.SuspendLayout();

            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonAddVacationsConfiguration.Name = "simpleButtonAddVacationsConfiguration";
            this.simpleButtonAddVacationsConfiguration.Click += new EventHandler(this.simpleButtonAddVacationsConfiguration_Click);
            this.simpleButtonRefreshVacationsConfiguration.Name = "simpleButtonRefreshVacationsConfiguration";
            this.simpleButtonRefreshVacationsConfiguration.Click += new EventHandler(this.simpleButtonRefreshVacationsConfiguration_Click);
            this.simpleButtonDeleteVacationsConfiguration.Name = "simpleButtonDeleteVacationsConfiguration";
            this.simpleButtonDeleteVacationsConfiguration.Click += new EventHandler(this.simpleButtonDeleteVacationsConfiguration_Click);
            this.textEditVacationsDays.Name = "textEditVacationsDays";
            this.textEditVacationsCode.Name = "textEditVacationsCode";
            this.checkEditTwoDaysForEachMonthOfWork.Name = "checkEditTwoDaysForEachMonthOfWork";
            this.checkEditTwoDaysForEachMonthOfWork.CheckedChanged += new EventHandler(this.checkEditTwoDaysForEachMonthOfWork_CheckedChanged);
            this.checkEditOneDaysForEachMonthOfWork.Name = "checkEditOneDaysForEachMonthOfWork";
            this.checkEditOneDaysForEachMonthOfWork.CheckedChanged += new EventHandler(this.checkEditOneDaysForEachMonthOfWork_CheckedChanged);
            this.spinEditStartYear.Name = "spinEditStartYear";
            this.spinEditEndYear.Name = "spinEditEndYear";
            this.spinEditDaysToAdd.Name = "spinEditDaysToAdd";

            this.gridColumnId.FieldName = "idVacationsConfiguration";
            this.gridColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.gridColumnId.Name = "gridColumnId";
            this.gridColumnFirstYear.FieldName = "firstYear";
            this.gridColumnFirstYear.Name = "gridColumnFirstYear";
            this.gridColumnFirstYear.Visible = true;
            this.gridColumnLastYear.FieldName = "lastYear";
            this.gridColumnLastYear.Name = "gridColumnLastYear";
            this.gridColumnLastYear.Visible = true;
            this.gridColumnNumberDaysToAdd.FieldName = "numberDaysToAdd";
            this.gridColumnNumberDaysToAdd.Name = "gridColumnNumberDaysToAdd";
            this.gridColumnNumberDaysToAdd.Visible = true;
            this.gridColumnTwoDay.FieldName = "twoDayForEachMonthOfWork";
            this.gridColumnTwoDay.Name = "gridColumnTwoDay";
            this.gridColumnTwoDay.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnTwoDay.Visible = true;
            this.gridColumnOneDay.FieldName = "oneDayForEachMonthOfWork";
            this.gridColumnOneDay.Name = "gridColumnOneDay";
            this.gridColumnOneDay.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnOneDay.Visible = true;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.MainView = this.gridView2;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Columns.AddRange(new GridColumn[] {
                this.gridColumnId,
                this.gridColumnFirstYear,
                this.gridColumnLastYear,
                this.gridColumnNumberDaysToAdd,
                this.gridColumnTwoDay,
                this.gridColumnOneDay});
            this.gridView2.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);

            // The parameters
            this.layoutControlItem4.Control = this.textEditVacationsDays;
            this.layoutControlItem18.Control = this.textEditVacationsCode;
            this.layoutControlItem9.Control = this.checkEditDiscountVacationsIfWork;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem5.Control = this.checkEditVacationsWithoutSchedule;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem19.Control = this.checkEditAllowEmployeesChangeBackVacations;
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem24.Control = this.checkEditDontAllowCancelApprovedVacations;
            this.layoutControlItem24.TextVisible = false;
            this.layoutControlItem6.Control = this.colorEditBackColor;
            this.layoutControlItem16.Control = this.colorEditTextColor;
            this.layoutControlItem20.Control = this.checkEditDifferentColorsWhenMovements;
            this.layoutControlItem20.TextVisible = false;
            this.layoutControlItem21.Control = this.checkEditAlertsWhenMovements;
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem22.Control = this.colorEditBackColorWhenMovements;
            this.layoutControlItem23.Control = this.colorEditTextColorWhenMovements;
            this.layoutControlItem7.Control = this.simpleButtonSave;
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem4,
                this.layoutControlItem18,
                this.layoutControlItem9,
                this.layoutControlItem5,
                this.layoutControlItem19,
                this.layoutControlItem24,
                this.layoutControlItem6,
                this.layoutControlItem16,
                this.layoutControlItem20,
                this.layoutControlItem21,
                this.layoutControlItem22,
                this.layoutControlItem23,
                this.layoutControlItem7,
                this.layoutControlItem2,
                this.emptySpaceItem1});
            this.layoutControl1.Controls.Add(this.textEditVacationsDays);
            this.layoutControl1.Controls.Add(this.textEditVacationsCode);
            this.layoutControl1.Controls.Add(this.checkEditDiscountVacationsIfWork);
            this.layoutControl1.Controls.Add(this.checkEditVacationsWithoutSchedule);
            this.layoutControl1.Controls.Add(this.checkEditAllowEmployeesChangeBackVacations);
            this.layoutControl1.Controls.Add(this.checkEditDontAllowCancelApprovedVacations);
            this.layoutControl1.Controls.Add(this.colorEditBackColor);
            this.layoutControl1.Controls.Add(this.colorEditTextColor);
            this.layoutControl1.Controls.Add(this.checkEditDifferentColorsWhenMovements);
            this.layoutControl1.Controls.Add(this.checkEditAlertsWhenMovements);
            this.layoutControl1.Controls.Add(this.colorEditBackColorWhenMovements);
            this.layoutControl1.Controls.Add(this.colorEditTextColorWhenMovements);
            this.layoutControl1.Controls.Add(this.simpleButtonSave);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Dock = DockStyle.Left;
            this.layoutControl1.Width = 460;

            // The days added by years of service
            this.layoutControlItem10.Control = this.spinEditStartYear;
            this.layoutControlItem11.Control = this.spinEditEndYear;
            this.layoutControlItem13.Control = this.spinEditDaysToAdd;
            this.layoutControlItem14.Control = this.checkEditTwoDaysForEachMonthOfWork;
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem17.Control = this.checkEditOneDaysForEachMonthOfWork;
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem12.Control = this.simpleButtonAddVacationsConfiguration;
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem15.Control = this.simpleButtonRefreshVacationsConfiguration;
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonDeleteVacationsConfiguration;
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem1.Control = this.gridControl2;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlGroup18.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem10,
                this.layoutControlItem11,
                this.layoutControlItem13,
                this.layoutControlItem14,
                this.layoutControlItem17,
                this.layoutControlItem12,
                this.layoutControlItem15,
                this.layoutControlItem8,
                this.emptySpaceItem4,
                this.layoutControlItem1});
            this.layoutControl9.Controls.Add(this.spinEditStartYear);
            this.layoutControl9.Controls.Add(this.spinEditEndYear);
            this.layoutControl9.Controls.Add(this.spinEditDaysToAdd);
            this.layoutControl9.Controls.Add(this.checkEditTwoDaysForEachMonthOfWork);
            this.layoutControl9.Controls.Add(this.checkEditOneDaysForEachMonthOfWork);
            this.layoutControl9.Controls.Add(this.simpleButtonAddVacationsConfiguration);
            this.layoutControl9.Controls.Add(this.simpleButtonRefreshVacationsConfiguration);
            this.layoutControl9.Controls.Add(this.simpleButtonDeleteVacationsConfiguration);
            this.layoutControl9.Controls.Add(this.gridControl2);
            this.layoutControl9.Root = this.layoutControlGroup18;
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.Dock = DockStyle.Fill;

            this.groupControl1.Controls.Add(this.layoutControl9);
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "VacationsConfiguration";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ResumeLayout(false);
        }

    }
}
