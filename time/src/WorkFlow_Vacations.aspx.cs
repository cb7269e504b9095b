using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.utils;
using Shared = time.track.utils.Shared;
using time.track.utils.Shared;
using time.track.logic;

/// <summary>
/// The working state is held in base-page members, not in fields declared here: idEmpVacSel
/// (selected employee), yearVacSel, dtMes (the rendered month table), conflictList,
/// dicNameApprovals and absencesList. Each load through LoadGridData resets or refills them before
/// the grid is bound.
/// </summary>
public class WorkFlow_Vacations : BasePage
{

    /// <summary>
    /// Legend captions for the vacation states. These Portuguese defaults only last until
    /// loadLanguageResources replaces them with the current culture's resource texts, which it does
    /// on every request before any grid work.
    /// </summary>
    protected string vacationsolicitation = "Férias Solicitadas";
    protected string vacationsolicitationhalf = "1/2 Férias Solicitadas";
    protected string vacationaprove = "Férias Aprovadas";
    protected string vacationaprovehalf = "1/2 Férias Aprovadas";
    protected string vacationalreadyaprove = "Férias em aprovação";
    protected string vacationalreadyaprovehalf = "1/2 Férias em aprovação";
    protected string Hollidays = "Feriado";
    protected string weekend = "Fim de Semana";
    protected DevExpress.Web.ASPxButton button1;
    protected DevExpress.Web.ASPxButton button2;
    protected DevExpress.Web.ASPxButton button3;
    protected DevExpress.Web.ASPxButton button4;
    protected string[] btnNumber;
    protected System.Collections.Generic.List<DevExpress.Web.ASPxButton> buttons = new System.Collections.Generic.List<DevExpress.Web.ASPxButton>();
    /// <summary>
    /// Passed unchanged as the third argument of the setBKColorByName call that
    /// ASPxGridViewScalesEdit_HtmlDataCellPrepared attaches to every cell's onclick.
    /// </summary>
    protected int accao;

    /// <summary>
    /// Tree of departments and employees that lives inside the ddNodes drop-down template, so it is
    /// not a direct page field. Page_Load looks it up with FindControl before first use.
    /// </summary>
    private  ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel19;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel23;
    protected ASPxComboBox ASPxComboBoxJustAbs;
    protected ASPxButton ASPxButtonMarkVacations;
    protected ASPxButton ASPxButtonMarkHalfVacations;
    protected ASPxButton ASPxButtonUnMarkVacations;
    protected ASPxButton ASPxButtonApproveVacations;
    protected ASPxLabel ASPxLabelYear;
    protected ASPxComboBox ASPxComboBoxYear;
    protected ASPxCheckBox ASPxCheckBoxShowPopups;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridViewScalesEdit;
    protected ASPxTextBox ASPxTextBoxAbsenceAsVacations;
    protected ASPxLabel ASPxLabelTotalHave;
    protected ASPxLabel ASPxLabelTotalVacations;
    protected ASPxLabel ASPxLabelDaysOnWhat;
    protected ASPxLabel ASPxLabelOlder;
    protected ASPxLabel ASPxLabelAreFromYearBefore;
    protected ASPxLabel ASPxLabelTotalVacationsMarked;
    protected ASPxLabel ASPxLabelVacationsMarked;
    protected ASPxLabel ASPxLabelTotalVacationsApproved;
    protected ASPxLabel ASPxLabelVacationsApproved;
    protected ASPxLabel ASPxLabelBalance;
    protected ASPxLabel ASPxLabelVacationsAvailable;
    protected ASPxLabel ASPxLabelDescriptionAvailable;
    protected ASPxLabel ASPxLabelVacationOnAccountOfTheFollowingYear;
    protected ASPxLabel ASPxLabelNumberDaysNextYear;
    protected ASPxLabel ASPxLabelAbsencesDueToVacationsOfYear;
    protected ASPxLabel ASPxLabelNumberAbsences;
    protected ASPxLabel ASPxLabel3;
    protected ASPxMemo ASPxMemoNotes;
    protected ASPxLabel ASPxLabel9;
    protected ASPxLabel ASPxLabel22;
    protected ASPxLabel ASPxLabel10;
    protected ASPxLabel ASPxLabel21;
    protected ASPxTextBox ASPxTextBoxWeekendBackColor;
    protected ASPxTextBox ASPxTextBoxWeekendTextColor;
    protected ASPxTextBox ASPxTextBoxHolidayBackColor;
    protected ASPxTextBox ASPxTextBoxHolidayTextColor;
    /// <summary>
    /// Holds "0" when LoadGrid runs for the logged employee's own calendar and "1" for anyone
    /// else's. It is only written in LoadGrid's branch for pages that are neither OnlyIsData nor
    /// AutomaticApproval.
    /// </summary>
    protected ASPxTextBox ASPxTextBoxNivel;
    /// <summary>
    /// Mirrors the marked-days total that LoadVacations puts in ASPxLabelTotalVacationsMarked; it
    /// is reset to "0" at the start of each LoadVacations.
    /// </summary>
    protected ASPxTextBox ASPxTextBoxM13;
    protected ASPxTextBox ASPxTextBoxM14;
    protected ASPxTextBox ASPxTextBoxApproved;
    /// <summary>
    /// The twelve MonthNVacations boxes carry the page's day state: each holds one month as
    /// one-character codes, each followed by a comma, so a 30-day month gives 60 characters.
    /// LoadGrid writes base codes (1 workday, 4 weekend, 8 holiday), PaintVacations and
    /// PaintAbsenses overwrite single days, and LoadVacAndAbsToGrid decodes them.
    /// ASPxButtonSave_Click reads them back after the postback, so whatever the browser leaves in
    /// them is what gets saved.
    /// </summary>
    protected ASPxTextBox ASPxTextBoxMonth1Vacations;
    protected ASPxTextBox ASPxTextBoxMonth2Vacations;
    protected ASPxTextBox ASPxTextBoxMonth3Vacations;
    protected ASPxTextBox ASPxTextBoxMonth4Vacations;
    protected ASPxTextBox ASPxTextBoxMonth5Vacations;
    protected ASPxTextBox ASPxTextBoxMonth6Vacations;
    protected ASPxTextBox ASPxTextBoxMonth7Vacations;
    protected ASPxTextBox ASPxTextBoxMonth8Vacations;
    protected ASPxTextBox ASPxTextBoxMonth9Vacations;
    protected ASPxTextBox ASPxTextBoxMonth10Vacations;
    protected ASPxTextBox ASPxTextBoxMonth11Vacations;
    protected ASPxTextBox ASPxTextBoxMonth12Vacations;
    /// <summary>
    /// One "1"/"0" flag per day, comma-terminated like the vacation boxes and written by LoadGrid.
    /// "0" only appears in OnlyIsData mode, for days before now, when
    /// AllowEmployeesChangeBackVacations is off.
    /// </summary>
    protected ASPxTextBox ASPxTextBoxMonth1CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth2CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth3CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth4CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth5CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth6CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth7CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth8CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth9CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth10CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth11CanInteract;
    protected ASPxTextBox ASPxTextBoxMonth12CanInteract;
    /// <summary>
    /// Set to "1" when the page is in OnlyIsData mode and DontAllowCancelApprovedVacations is on,
    /// otherwise "0"; written once per LoadGrid.
    /// </summary>
    protected ASPxTextBox ASPxTextBoxDontAllowCancelApprovedVacations;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected ASPxGridViewExporter ASPxGridViewExporter1;
    /// <summary>
    /// Legend blocks for the half-day states. LoadInitialData and LoadGrid show them only together
    /// with the half-day marking action, that is, with the create permission and
    /// PortalHalfDayVacations on.
    /// </summary>
    protected HtmlGenericControl divFM2;
    protected HtmlGenericControl divFM2Text;
    protected HtmlGenericControl divFA2;
    protected HtmlGenericControl divFA2Text;
    protected HtmlGenericControl divFP2;
    protected HtmlGenericControl divFP2Text;
    protected HtmlGenericControl divHolidays;
    protected HtmlGenericControl divWeekends;
    /// <summary>
    /// Action picker whose item values are 3 (mark), 9 (mark half day), 1 (deselect) and 2
    /// (approve). The list is rebuilt from permissions and ParametersDto flags and is always left
    /// with no selection.
    /// </summary>
    protected ASPxComboBox ASPxComboBoxAction;

    /// <summary>
    /// Runs on every request. Without a TimeTrackLogic session it sends the user to login;
    /// otherwise it rebinds the employee tree and the language texts each time. The audit, state
    /// reset and initial selection happen only on the first GET, and on postbacks or callbacks the
    /// grid is rebound from dtMes.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic means the session is gone, so redirect with the current path and
        // stop, since everything below dereferences it.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // A new page object exists per request, so this lookup runs on every load. The tree must
        // be bound before any handler reads TreeDeps.FocusedNode.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Must come before LoadInitialData and LoadGridData, because the month names, weekday
        // texts and legend strings used while building the grid come from the culture set here.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // Audit entry for opening the page, with one text per resource language, each built
            // from the ViewPage template filled with VacationsPerEmployee.
            string pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("VacationsPerEmployee", "PT"));
            string en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("VacationsPerEmployee", "EN"));
            string es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("VacationsPerEmployee", "FR"));
            string fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("VacationsPerEmployee", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, es, fr, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clear the session lists and the three date-keyed dictionaries so nothing from a
            // previously viewed employee leaks into the first render.
            Session["DtServList"] = null;
            Session["arrServId"] = null;
            conflictList = new Dictionary<string, string>();
            dicNameApprovals = new Dictionary<string, string>();
            absencesList = new Dictionary<string, DataRow>();

            // In OnlyIsData mode the page shows only the logged employee's own vacations, so the
            // selection is forced to them before LoadInitialData loads the grid.
            if (OnlyIsData)
            {
                idEmpVacSel = loggedIdEmployees;
            }

            LoadInitialData();

            try
            {
                // A link with idEmployee and year preselects that employee only when they appear
                // in loggedEmployeeEmployees; single quotes are doubled so the id cannot break the
                // DataTable filter. If the year is not among the combo items, IndexOfValue gives
                // -1 and LoadGridData's read of SelectedItem throws into the catch below.
                if (!OnlyIsData && Request.QueryString["idEmployee"] != null && Request.QueryString["year"] != null && loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", Request.QueryString["idEmployee"].ToString().Replace("'", "''"))).Length > 0)
                {
                    ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(Request.QueryString["year"].ToString());
                    idEmpVacSel = Request.QueryString["idEmployee"].ToString();

                    SetFocusedNode(TreeDeps, Request.QueryString["idEmployee"].ToString());

                    LoadGridData();
                }
                else
                {
                    // Without usable query values, reopen the employee and year kept from the last
                    // visit, if any; "0" counts as no selection.
                    if (idEmpVacSel != null && idEmpVacSel != "0")
                    {
                        ASPxComboBoxYear.SelectedIndex = ASPxComboBoxYear.Items.IndexOfValue(yearVacSel.ToString());
                        SetFocusedNode(TreeDeps, idEmpVacSel);

                        LoadGridData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, and the page still renders with whatever was
                // loaded.
                Shared.Log.Error("Error load grid data on vacations", ex);
            }

        }

        // The grid's data source is not kept between requests, so it is rebound from dtMes to let
        // paging, callbacks and cell events see the same month table.
        if (IsPostBack || IsCallback)
        {
            if (dtMes != null)
            {
                ASPxGridViewScalesEdit.DataSource = dtMes;
                ASPxGridViewScalesEdit.DataBind();
            }
        }
    }

    #region general

    /// <summary>
    /// Sets every caption, pager text and legend string from time.track.logic resources. Any
    /// exception is logged and leaves the remaining texts at their previous values.
    /// </summary>
    private void loadLanguageResources()
    {
        try
        {
            // Applies the user's chosen language first, since each Resx property below resolves
            // against the current culture.
            setLanguageFromSelect();
            Label28.Text = time.track.logic.Resources.Localization.Resx.Vacations;
            ASPxLabel19.Text = time.track.logic.Resources.Localization.Resx.Employee + ":";
            ASPxLabel23.Text = time.track.logic.Resources.Localization.Resx.Justification + ":";
            ASPxLabelYear.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
            ASPxLabelTotalHave.Text = time.track.logic.Resources.Localization.Resx.InTotalThereIs + " ";
            ASPxLabelDaysOnWhat.Text = " " + time.track.logic.Resources.Localization.Resx.DaysWhere + " ";
            ASPxLabelAreFromYearBefore.Text = " " + time.track.logic.Resources.Localization.Resx.AreFromPreviousYear;
            ASPxLabelVacationsMarked.Text = " " + time.track.logic.Resources.Localization.Resx.VacationsMarked;
            ASPxLabelVacationsApproved.Text = " " + time.track.logic.Resources.Localization.Resx.ApprovedVacation;
            ASPxLabelBalance.Text = time.track.logic.Resources.Localization.Resx.Balance + "= ";
            ASPxLabelDescriptionAvailable.Text = " " + time.track.logic.Resources.Localization.Resx.TotalApprovedVacationsAbsencesDueToCurrentYear;
            ASPxLabel9.Text = time.track.logic.Resources.Localization.Resx.VacationsMarked;
            ASPxLabel10.Text = time.track.logic.Resources.Localization.Resx.ApprovedVacation;
            ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
            ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Back;
            ImageButton1.AlternateText = time.track.logic.Resources.Localization.Resx.ExportPdf;
            ASPxGridViewScalesEdit.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridViewScalesEdit.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridViewScalesEdit.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridViewScalesEdit.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridViewScalesEdit.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
            ASPxGridViewScalesEdit.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            // These fields are the legend texts for vacation states. The half-day variants are the
            // full-day text prefixed with "1/2 ", except the approved one, which has its own
            // resource.
            vacationsolicitation = time.track.logic.Resources.Localization.Resx.VacationsMarked;
            vacationsolicitationhalf = "1/2 " + time.track.logic.Resources.Localization.Resx.VacationsMarked;
            vacationaprove = time.track.logic.Resources.Localization.Resx.ApprovedVacation;
            vacationaprovehalf = time.track.logic.Resources.Localization.Resx.VacationAproveHalfDay;
            vacationalreadyaprove = time.track.logic.Resources.Localization.Resx.VacationsInApproval;
            vacationalreadyaprovehalf = "1/2 " + time.track.logic.Resources.Localization.Resx.VacationsInApproval;
            Hollidays = time.track.logic.Resources.Localization.Resx.Holiday;
            weekend = time.track.logic.Resources.Localization.Resx.Weekend;
            ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.Notes;
            // Only the column named "name" gets the Month caption. The cast requires every grid
            // column to be a GridViewDataTextColumn; otherwise it throws and the button and label
            // texts after the loop are not set.
            for (int i = 0; i < ASPxGridViewScalesEdit.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridViewScalesEdit.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridViewScalesEdit.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Month;
                }
            }
            ASPxButtonMarkVacations.Text = time.track.logic.Resources.Localization.Resx.MarkHolidays;
            ASPxButtonMarkHalfVacations.Text = time.track.logic.Resources.Localization.Resx.MarkHalfDayHolidays;
            ASPxButtonUnMarkVacations.Text = time.track.logic.Resources.Localization.Resx.Deselect;
            ASPxButtonApproveVacations.Text = time.track.logic.Resources.Localization.Resx.ApproveVacation;
            ASPxLabelAbsencesDueToVacationsOfYear.Text = time.track.logic.Resources.Localization.Resx.AbsencesDueToVacationsOfYear + "= ";
            ASPxLabelVacationOnAccountOfTheFollowingYear.Text = time.track.logic.Resources.Localization.Resx.VacationOnAccountOfTheFollowingYear + "= ";
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error load resources on vacations", ex);
        }
    }

    /// <summary>
    /// Runs once on the first GET. It applies the colour and popup parameters, fills the year list
    /// and builds the action list and buttons from permissions; for OnlyIsData users it also hides
    /// the employee picker and loads the grid.
    /// </summary>
    private void LoadInitialData()
    {
        try
        {
            ASPxCheckBoxShowPopups.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.DefaultShowPopupsVacations;

            // Colours are normalised through ColorTranslator and HexConverter and appended with
            // +=, so any text the markup already put in these boxes stays in front.
            ASPxTextBoxWeekendBackColor.Text += time.track.logic.Utils.HexConverter(ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor));
            ASPxTextBoxWeekendTextColor.Text += time.track.logic.Utils.HexConverter(ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor));
            ASPxTextBoxHolidayBackColor.Text += time.track.logic.Utils.HexConverter(ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor));
            ASPxTextBoxHolidayTextColor.Text += time.track.logic.Utils.HexConverter(ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor));

            // The legend swatches take the same normalised colours as the grid cells.
            divHolidays.Style.Add("background-color", ASPxTextBoxHolidayBackColor.Text);
            divWeekends.Style.Add("background-color", ASPxTextBoxWeekendBackColor.Text);

            // Parameters.Years is reloaded on each first visit and the eleventh entry (index 10)
            // is selected by position. Page_Load may change the selection afterwards from the
            // query string or from the last visit.
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            ASPxComboBoxYear.SelectedIndex = 10;

            LoadJustsAbs();

            // Start with every action hidden and reveal each one only when its permission check
            // below passes.
            ASPxButtonMarkVacations.Visible = false;
            ASPxButtonMarkHalfVacations.Visible = false;
            ASPxButtonUnMarkVacations.Visible = false;
            ASPxButtonApproveVacations.Visible = false;

            divFM2.Visible = false;
            divFM2Text.Visible = false;
            divFA2.Visible = false;
            divFA2Text.Visible = false;
            divFP2.Visible = false;
            divFP2Text.Visible = false;

            // Self-service mode: approval is offered only when the user holds the approve function
            // and AutomaticApproval is true. Unmarking needs both the delete function and
            // PortalUnmarkVacations.
            if (OnlyIsData)
            {
                ASPxComboBoxAction.Items.Clear();
                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsCreate))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHolidays, 3);
                    ASPxButtonMarkVacations.Visible = true;
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHalfDayVacations)
                    {
                        ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHalfDayHolidays, 9);
                        ASPxButtonMarkHalfVacations.Visible = true;
                        divFM2.Visible = true;
                        divFM2Text.Visible = true;
                        divFA2.Visible = true;
                        divFA2Text.Visible = true;
                        divFP2.Visible = true;
                        divFP2Text.Visible = true;
                    }
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsDelete) && TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUnmarkVacations)
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.Deselect, 1);
                    ASPxButtonUnMarkVacations.Visible = true;
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacations) && AutomaticApproval)
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.ApproveVacation, 2);
                    ASPxButtonApproveVacations.Visible = true;
                }

                ASPxComboBoxAction.SelectedIndex = -1;
            }
            else
            {
                ASPxComboBoxAction.Items.Clear();
                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsCreate))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHolidays, 3);
                    ASPxButtonMarkVacations.Visible = true;
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHalfDayVacations)
                    {
                        ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHalfDayHolidays, 9);
                        ASPxButtonMarkHalfVacations.Visible = true;
                        divFM2.Visible = true;
                        divFM2Text.Visible = true;
                        divFA2.Visible = true;
                        divFA2Text.Visible = true;
                        divFP2.Visible = true;
                        divFP2Text.Visible = true;
                    }
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsDelete) && TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUnmarkVacations)
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.Deselect, 1);
                    ASPxButtonUnMarkVacations.Visible = true;
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacations))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.ApproveVacation, 2);
                    ASPxButtonApproveVacations.Visible = true;
                }
                ASPxComboBoxAction.SelectedIndex = -1;
            }

            // With no employee record for the logged user, stop after the controls are prepared
            // and before any grid load.
            if (loggedEmployeeDataTable == null || loggedEmployeeDataTable.Rows.Count == 0)
            {
                return;
            }

            string employee = loggedEmployeeDataTable.Rows[0]["name"].ToString();
            int employeeNumber = Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["number"].ToString());
            string idDepartment = loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString();
            string depart = TimeTrackLogic.Logic.DbMethods.getDepartName(idDepartment).Rows[0]["name"].ToString();

            // OnlyIsData users see only their own calendar, so the employee label and drop-down
            // are hidden and the grid is loaded straight away for the idEmpVacSel set in
            // Page_Load.
            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabel19.Visible = false;
                ddNodes.Visible = false;

                LoadGridData();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error load initial data on vacations! ", ex);
        }
    }

    /// <summary>
    /// Only resets the justification combo to its first item; no items are loaded here.
    /// </summary>
    private void LoadJustsAbs()
    {
        ASPxComboBoxJustAbs.SelectedIndex = 0;
    }

    #endregion general

    #region vacations

    /// <summary>
    /// Builds the grid table from the twelve code strings. Each month becomes a row that starts
    /// with the localised month name, followed by one text per day: the weekday text, a state
    /// marker, and the tags #C&lt;date&gt;#, ?N&lt;date&gt;? and !Z&lt;date&gt;! when the date is
    /// in conflictList, dicNameApprovals or absencesList. It must run after LoadVacations and
    /// LoadAbsenses have filled those and painted the codes.
    /// </summary>
    private void LoadVacAndAbsToGrid()
    {
        List<string> vacationList = new List<string>
        {
            ASPxTextBoxMonth1Vacations.Text.ToString(),
            ASPxTextBoxMonth2Vacations.Text.ToString(),
            ASPxTextBoxMonth3Vacations.Text.ToString(),
            ASPxTextBoxMonth4Vacations.Text.ToString(),
            ASPxTextBoxMonth5Vacations.Text.ToString(),
            ASPxTextBoxMonth6Vacations.Text.ToString(),
            ASPxTextBoxMonth7Vacations.Text.ToString(),
            ASPxTextBoxMonth8Vacations.Text.ToString(),
            ASPxTextBoxMonth9Vacations.Text.ToString(),
            ASPxTextBoxMonth10Vacations.Text.ToString(),
            ASPxTextBoxMonth11Vacations.Text.ToString(),
            ASPxTextBoxMonth12Vacations.Text.ToString(),
        };

        DataTable dt = new DataTable();
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("day1", typeof(string));
        dt.Columns.Add("day2", typeof(string));
        dt.Columns.Add("day3", typeof(string));
        dt.Columns.Add("day4", typeof(string));
        dt.Columns.Add("day5", typeof(string));
        dt.Columns.Add("day6", typeof(string));
        dt.Columns.Add("day7", typeof(string));
        dt.Columns.Add("day8", typeof(string));
        dt.Columns.Add("day9", typeof(string));
        dt.Columns.Add("day10", typeof(string));
        dt.Columns.Add("day11", typeof(string));
        dt.Columns.Add("day12", typeof(string));
        dt.Columns.Add("day13", typeof(string));
        dt.Columns.Add("day14", typeof(string));
        dt.Columns.Add("day15", typeof(string));
        dt.Columns.Add("day16", typeof(string));
        dt.Columns.Add("day17", typeof(string));
        dt.Columns.Add("day18", typeof(string));
        dt.Columns.Add("day19", typeof(string));
        dt.Columns.Add("day20", typeof(string));
        dt.Columns.Add("day21", typeof(string));
        dt.Columns.Add("day22", typeof(string));
        dt.Columns.Add("day23", typeof(string));
        dt.Columns.Add("day24", typeof(string));
        dt.Columns.Add("day25", typeof(string));
        dt.Columns.Add("day26", typeof(string));
        dt.Columns.Add("day27", typeof(string));
        dt.Columns.Add("day28", typeof(string));
        dt.Columns.Add("day29", typeof(string));
        dt.Columns.Add("day30", typeof(string));
        dt.Columns.Add("day31", typeof(string));

        List<string> months_a = new List<string>();

        DateTime yearMonth;
        for (int i = 0; i < vacationList.Count; i++)
        {
            // yearVacSel, set by LoadGridData from the year combo's Value, chooses the calendar.
            // DaysInMonth keeps leap years right, so February gets 29 day cells in a leap year.
            yearMonth = new DateTime(yearVacSel, i + 1, 1);
            months_a.Add(ObtemMes(yearMonth.Month));
            int numberOfYears_a = DateTime.DaysInMonth(yearMonth.Year, yearMonth.Month);
            int pos_a = 0;
            // pos_a steps by two to skip the comma after each code: day 1 is at index 0, day 2 at
            // index 2, and day j+1 at index 2j.
            for (int j = 0; j < numberOfYears_a; j++)
            {
                char monthPos_a = vacationList[i][pos_a];
                pos_a += 2;
                DateTime dtP_a = new DateTime(yearVacSel, i + 1, j + 1);
                string conflict = "";
                // Tags carry the date in yyyy-MM-dd form so the cell event can look it up again in
                // the same dictionary.
                if (conflictList.ContainsKey(dtP_a.ToString("yyyy-MM-dd")))
                {
                    conflict = " #C" + dtP_a.ToString("yyyy-MM-dd") + "#";
                }
                string alreadyApprovalNames = "";
                if (dicNameApprovals.ContainsKey(dtP_a.ToString("yyyy-MM-dd")))
                {
                    alreadyApprovalNames = " ?N" + dtP_a.ToString("yyyy-MM-dd") + "?";
                }
                string absence = "";
                if (absencesList.ContainsKey(dtP_a.ToString("yyyy-MM-dd")))
                {
                    absence = " !Z" + dtP_a.ToString("yyyy-MM-dd") + "!";
                }

                // Marker per code: 1 none, 2 FA, 3 FM, 4 F on weekdays only, 5 J, 6 I, 7 and F
                // both FO, 8 F, 9 FM2, A FA2, B FP, C FP2, D FPA, E FPA2, W DS, Z ZZ. The
                // characters ':' to '@', and any other code, add no entry for the day.
                switch (monthPos_a)
                {
                    case ':':
                        break;

                    case ';':
                        break;

                    case '<':
                        break;

                    case '=':
                        break;

                    case '>':
                        break;

                    case '?':
                        break;

                    case '@':
                        break;

                    case '1':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + conflict + alreadyApprovalNames + absence);
                        break;

                    case '2':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FA" + conflict + alreadyApprovalNames + absence);
                        break;

                    case '3':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FM" + conflict + alreadyApprovalNames + absence);
                        break;

                    // LoadGrid writes code 4 for Saturdays and Sundays, which therefore show only
                    // the weekday text; on any other day this code gets the F marker.
                    case '4':
                        if (!dtP_a.DayOfWeek.ToString().Equals("Saturday") && !dtP_a.DayOfWeek.ToString().Equals("Sunday"))
                        {
                            months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " F" + conflict + alreadyApprovalNames + absence);
                        }
                        else
                        {
                            months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + conflict + alreadyApprovalNames + absence);
                        }
                        break;

                    case '5':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " J " + conflict + alreadyApprovalNames + absence);
                        break;

                    case '6':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " I" + conflict + alreadyApprovalNames + absence);
                        break;

                    case '7':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FO" + conflict + alreadyApprovalNames + absence);
                        break;

                    case '8':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " F" + conflict + alreadyApprovalNames + absence);
                        break;

                    case '9':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FM2" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'A':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FA2" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'B':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FP" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'C':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FP2" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'D':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FPA" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'E':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FPA2" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'F':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " FO" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'W':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " DS" + conflict + alreadyApprovalNames + absence);
                        break;

                    case 'Z':
                        months_a.Add(ObtemDiaSemana(dtP_a.DayOfWeek.ToString()) + " ZZ" + conflict + alreadyApprovalNames + absence);
                        break;
                }
            }

            // Months shorter than 31 days add fewer values, which leaves the last day columns
            // null; those render as empty cells.
            dt.Rows.Add(months_a.ToArray());
            months_a.Clear();
        }

        // Replaces the plain table LoadGrid stored in dtMes, so postbacks and exports use these
        // tagged texts.
        dtMes = dt;
        ASPxGridViewScalesEdit.DataSource = dt;
        ASPxGridViewScalesEdit.DataBind();
    }

    /// <summary>
    /// Reloads the absences shown in the vacation view for the selected employee and year, rebuilds
    /// absencesList from scratch, and marks each absence's start day through PaintAbsenses.
    /// </summary>
    private void LoadAbsenses()
    {
        absencesList = new Dictionary<string, DataRow>();
        // The year comes from the combo item's Text here, while LoadVacAndAbsToGrid uses
        // yearVacSel taken from its Value, so both must name the same year.
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
        dtAbsencesVacations = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesShowInVacations(idEmpVacSel, year, -1);
        for (int i = 0; i < dtAbsencesVacations.Rows.Count; i++)
        {
            DateTime init = Convert.ToDateTime(dtAbsencesVacations.Rows[i]["startDate"].ToString());
            DateTime end = Convert.ToDateTime(dtAbsencesVacations.Rows[i]["endDate"].ToString());
            PaintAbsenses(init, end, dtAbsencesVacations.Rows[i]);
        }
    }

    /// <summary>
    /// Writes code Z for the absence's day into that month's code string unless the day already
    /// carries a vacation state, and remembers the first absence row seen for that date.
    /// </summary>
    private void PaintAbsenses(DateTime init, DateTime end, DataRow dr)
    {
        List<string> vacationList = new List<string>
        {
            ASPxTextBoxMonth1Vacations.Text.ToString(),
            ASPxTextBoxMonth2Vacations.Text.ToString(),
            ASPxTextBoxMonth3Vacations.Text.ToString(),
            ASPxTextBoxMonth4Vacations.Text.ToString(),
            ASPxTextBoxMonth5Vacations.Text.ToString(),
            ASPxTextBoxMonth6Vacations.Text.ToString(),
            ASPxTextBoxMonth7Vacations.Text.ToString(),
            ASPxTextBoxMonth8Vacations.Text.ToString(),
            ASPxTextBoxMonth9Vacations.Text.ToString(),
            ASPxTextBoxMonth10Vacations.Text.ToString(),
            ASPxTextBoxMonth11Vacations.Text.ToString(),
            ASPxTextBoxMonth12Vacations.Text.ToString(),
        };

        // Only init's day and month choose the cell, so a multi-day absence marks a single cell.
        int day = init.Day;
        int month = init.Month;

        string[] dayResume = vacationList[month - 1].Split(',');
        // Days painted by PaintVacations (2, 3, 9, A, B, C, D, E) keep their vacation code, so a
        // vacation wins over an absence on the same day.
        if (dayResume[day - 1] != "2" && dayResume[day - 1] != "3" && dayResume[day - 1] != "9" && dayResume[day - 1] != "A" && 
            dayResume[day - 1] != "B" && dayResume[day - 1] != "C" && dayResume[day - 1] != "D" && dayResume[day - 1] != "E")
        {
            dayResume[day - 1] = "Z";
            // If two absences start on the same date, the first row kept here decides the
            // abbreviation and colours that the cell event shows.
            if (!absencesList.ContainsKey(init.ToString("yyyy-MM-dd")))
            {
                absencesList.Add(init.ToString("yyyy-MM-dd"), dr);
            }

            // Splitting on ',' leaves an empty last element from the trailing comma. It is
            // skipped, and each kept code gets its comma back: "1,4," splits into 1, 4 and "",
            // then rebuilds as "1,4,".
            string vacationstring = "";
            for (int i = 0; i < dayResume.Length; i++)
            {
                if (dayResume[i] != "")
                {
                    vacationstring += dayResume[i] + ",";
                }
            }

            vacationList[month - 1] = vacationstring;
        }
        // All twelve boxes are written back even though only one month changed, since the next
        // call reloads all of them.
        ASPxTextBoxMonth1Vacations.Text = vacationList[0];
        ASPxTextBoxMonth2Vacations.Text = vacationList[1];
        ASPxTextBoxMonth3Vacations.Text = vacationList[2];
        ASPxTextBoxMonth4Vacations.Text = vacationList[3];
        ASPxTextBoxMonth5Vacations.Text = vacationList[4];
        ASPxTextBoxMonth6Vacations.Text = vacationList[5];
        ASPxTextBoxMonth7Vacations.Text = vacationList[6];
        ASPxTextBoxMonth8Vacations.Text = vacationList[7];
        ASPxTextBoxMonth9Vacations.Text = vacationList[8];
        ASPxTextBoxMonth10Vacations.Text = vacationList[9];
        ASPxTextBoxMonth11Vacations.Text = vacationList[10];
        ASPxTextBoxMonth12Vacations.Text = vacationList[11];
    }

    /// <summary>
    /// Loads the selected employee's vacations and yearly resume and fills the total, carried-over,
    /// marked, approved, available, absence and next-year labels. It also derives approval flags
    /// for each unapproved vacation, records conflicts and approver names per date, and paints each
    /// vacation day through PaintVacations. LoadGrid must have written the base codes first.
    /// </summary>
    private void LoadVacations()
    {
        conflictList = new Dictionary<string, string>();
        dicNameApprovals = new Dictionary<string, string>();
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
        // Labels start at "0" so that an employee with no vacation rows shows zeros rather than
        // the previous employee's figures.
        ASPxLabelTotalVacations.Text = "0";
        ASPxLabelOlder.Text = "0";
        ASPxLabelTotalVacationsMarked.Text = "0";
        ASPxLabelTotalVacationsApproved.Text = "0";
        ASPxLabelVacationsAvailable.Text = "0";
        ASPxLabelNumberDaysNextYear.Text = "0";
        ASPxLabelNumberAbsences.Text = "0";
        ASPxTextBoxM14.Text = "0";

        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllVacationsYear(idEmpVacSel, year);
        string idDepartment = Oids.oidDepartment;
        DataRow[] rowdep = null;

        // The department is taken from the first vacation row. With no vacations it falls back to
        // the employee's row in loggedEmployeeEmployees, and failing both to Oids.oidDepartment.
        if (dt != null && dt.Rows.Count > 0)
        {
            idDepartment = dt.Rows[0]["idDepartment"].ToString();
        }
        else
        {
            rowdep = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmpVacSel));
            if (rowdep != null && rowdep.Length > 0)
            {
                idDepartment = rowdep[0]["idDepartment"].ToString();
            }
        }

        // ASPxButtonSave_Click also reads dtDepartmentVacations for the department limit, so a
        // save relies on a preceding LoadVacations for the same employee and year.
        dtDepartmentVacations = TimeTrackLogic.Logic.DbMethods.GetAllVacationsYearByDepartment(year, idDepartment);

        DataTable dtDepVac = null;
        // Conflict lookups run only in manager views (not OnlyIsData), and only when both the
        // employee and the department have vacations.
        if (dt != null && dt.Rows.Count > 0 && dtDepartmentVacations != null && dtDepartmentVacations.Rows.Count > 0 && !OnlyIsData)
        {
            dtDepVac = dtDepartmentVacations.Copy();
        }

        // Ensure a resume row exists: when none is stored, CalcVacationsResume creates it and it
        // is read again. The code below reads Rows[0] without further checks.
        DataTable resumeVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmpVacSel, year);
        if (resumeVac.Rows.Count == 0)
        {
            TimeTrackLogic.Logic.Core.CalcVacationsResume(idEmpVacSel, year);
            resumeVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmpVacSel, year);
        }
        else if (!Convert.ToBoolean(resumeVac.Rows[0]["manualyClassified"]))
        {
            // Unless the resume was classified manually, its carried-over days are recomputed from
            // the previous year's resume, stored, and then read back.
            Shared.Log.Debug("Revalidate older values of year before");
            //caso hajá transição de propostas para aprovadas e tenha ainda de refrescar caso outro que ande no portal consulte os dias de ferias e o ano transato ce ja esteja aprovado
            DataTable resumeVacPreYear = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmpVacSel, year - 1);
            if (resumeVacPreYear != null && resumeVacPreYear.Rows.Count > 0)
            {
                double vacationsTotalAll = SharedUtils.GetDouble(resumeVacPreYear.Rows[0]["total"], 0);
                double vacationsUsedAll = SharedUtils.GetDouble(resumeVacPreYear.Rows[0]["used"], 0);
                double vacationsOlderAll = SharedUtils.GetDouble(resumeVacPreYear.Rows[0]["older"], 0);

                if (!Convert.ToBoolean(resumeVacPreYear.Rows[0]["olderApproved"])) { vacationsOlderAll = 0; };

                // Carry-over = previous total + previous carry-over (only if approved) - previous
                // used. For example, total 22, approved carry-over 3 and used 20 give 5; with the
                // carry-over unapproved it counts as 0 and the result is 2.
                double vacationsOlder = vacationsTotalAll + vacationsOlderAll - vacationsUsedAll;

                Shared.Log.Debug("vacationsOlder: " + vacationsOlder);

                TimeTrackLogic.Logic.DbMethods.UpdateVacationsResume(resumeVac.Rows[0]["idVacationsResume"].ToString(), idEmpVacSel, year, SharedUtils.GetDouble(resumeVac.Rows[0]["total"], 0), SharedUtils.GetDouble(resumeVac.Rows[0]["used"], 0), vacationsOlder, resumeVac.Rows[0]["code"].ToString(), resumeVac.Rows[0]["notes"].ToString());

                resumeVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmpVacSel, year);
            }
        }

        double vacationsTotal = SharedUtils.GetDouble(resumeVac.Rows[0]["total"].ToString(), 0);

        double vacationsOlderValue = SharedUtils.GetDouble(resumeVac.Rows[0]["older"].ToString(), 0);
        if (!Convert.ToBoolean(resumeVac.Rows[0]["olderApproved"])) { vacationsOlderValue = 0; }

        // Total = this year's total + approved carry-over, and available = total - used this year;
        // for example, 22 + 5 shows 27, and with 10 used, 17 is available. An unapproved
        // carry-over is shown as 0.
        double vacationsTotalAllDays = vacationsTotal + vacationsOlderValue;
        ASPxLabelTotalVacations.Text = vacationsTotalAllDays.ToString();
        ASPxLabelOlder.Text = vacationsOlderValue.ToString();
        double totalDaysUsedOnYear = SharedUtils.GetDouble(resumeVac.Rows[0]["used"].ToString(), 0);
        ASPxLabelVacationsAvailable.Text = (vacationsTotalAllDays - totalDaysUsedOnYear).ToString();

        ASPxMemoNotes.Text = resumeVac.Rows[0]["notes"].ToString();

        // Working columns filled below and read back by the counting loop. Their defaults leave
        // rows skipped by the approval-level pass at false and empty.
        DataColumn column = new DataColumn("alreadyApproved", typeof(bool))
        {
            DefaultValue = false
        };
        dt.Columns.Add(column);

        DataColumn column5 = new DataColumn("alreadyApprovedByLower", typeof(bool))
        {
            DefaultValue = false
        };
        dt.Columns.Add(column5);

        DataColumn column1 = new DataColumn("nameApprovals", typeof(string))
        {
            DefaultValue = ""
        };
        dt.Columns.Add(column1);

        if (dt != null && dt.Rows.Count > 0)
        {
            try
            {
                // Approval by levels applies only to manager views with both parameters on, and
                // only to vacations not yet approved.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevelsVacations && !OnlyIsData)
                {
                    DataRow[] rs = dt.Select("approved = 'False' ");
                    if (rs != null && rs.Length > 0)
                    {
                        // Descendants of the logged employee with their level in the hierarchy;
                        // levelE below is the vacation owner's level in this list, or 0 if the
                        // owner is not found.
                        DataTable dtEmpDesc = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);
                        foreach (DataRow dr in rs)
                        {
                            bool showVac = true;

                            // The first approvals row supplies the level already reached (levelA)
                            // and the date used for escalation; without approvals, the vacation's
                            // start date is used instead.
                            DataTable approvals = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(dr["idVacations"].ToString());

                            DateTime createdB = Convert.ToDateTime(dr["startDate"]);

                            int levelA = 0;
                            if (approvals != null && approvals.Rows.Count > 0)
                            {
                                levelA = Convert.ToInt32(approvals.Rows[0]["levelOfApproval"]);
                                createdB = Convert.ToDateTime(approvals.Rows[0]["createdAt"]);

                                // Any recorded approver marks the vacation as approved at a lower
                                // level, and every approver id, split on ';', is collected into a
                                // display list.
                                if (approvals.Rows[0]["idEmployeesWhoApproved"].ToString() != "")
                                {
                                    dr["alreadyApprovedByLower"] = true;

                                    foreach (DataRow dra in approvals.Rows)
                                    {
                                        foreach (string whoApproved in dra["idEmployeesWhoApproved"].ToString().Split(';'))
                                        {
                                            DataTable dtName = TimeTrackLogic.Logic.DbMethods.getEmployee(whoApproved, false);
                                            if (dtName != null && dtName.Rows.Count > 0)
                                            {
                                                string nameA = dtName.Rows[0]["name"].ToString();
                                                string[] nameASplit = nameA.Split(' ');
                                                // Multi-word names are shortened to their first and
                                                // last word, so three words A B C become "A C";
                                                // entries are joined with "; ".
                                                if (nameASplit.Length > 1)
                                                {
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "" ? nameASplit[0] + " " + nameASplit[nameASplit.Length - 1] : "; " + nameASplit[0] + " " + nameASplit[nameASplit.Length - 1]);
                                                }
                                                else
                                                {
                                                    dr["nameApprovals"] += (dr["nameApprovals"].ToString() == "" ? nameA : "; " + nameA);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            int levelE = 0;
                            if (dtEmpDesc != null)
                            {
                                foreach (DataRow drD in dtEmpDesc.Rows)
                                {
                                    if (drD["idEmployees"].ToString() == dr["idEmployees"].ToString())
                                    {
                                        levelE = Convert.ToInt32(drD["level"]);
                                        break;
                                    }
                                }
                            }
                            // When levelE equals levelA + 1, the vacation is not flagged for this
                            // viewer; larger gaps can close over time when ApprovalLevelUp is on.
                            // When levelE is not greater than levelA, showVac stays true.
                            if (levelE > levelA)
                            {
                                if (levelE == (levelA + 1))
                                {
                                    showVac = false;
                                }
                                else
                                {
                                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                                    {
                                        //passado x dias fica com o nivel acima                                        
                                        int days = (int)(DateTime.Now - createdB).TotalDays;
                                        // Each full NumberDaysRaiseApprovalLevel period since
                                        // createdB raises levelA by one, stopping when levelE
                                        // equals levelA + 1. With levelE 3, levelA 0 and a period
                                        // of 5: after 12 days levelA reaches 2 and the vacation is
                                        // not flagged; after 8 days levelA stops at 1 and it is
                                        // flagged.
                                        while (days > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                                        {
                                            levelA = levelA + 1;
                                            if (levelE == (levelA + 1))
                                            {
                                                showVac = false;
                                                break;
                                            }
                                            days = days - TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel;
                                        }
                                    }
                                }
                            }

                            // For admins, a vacation of someone outside their descendants (levelE
                            // 0) with no approver names yet is not flagged.
                            if (IsAdmin && showVac)
                            {
                                if (levelE == 0 && dr["nameApprovals"].ToString() == "")
                                {
                                    showVac = false;
                                }
                            }

                            // Flagged vacations are painted as B or C by PaintVacations instead of
                            // 3 or 9.
                            if (showVac)
                            {
                                dr["alreadyApproved"] = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the level pass is only logged; rows keep whatever flags were
                // already set, and the totals below still run.
                Shared.Log.Error("", ex);
            }

            // nDaysMarked sums PaintVacations' results, which include approved days, while
            // nDaysApp sums approved days only.
            double nDaysMarked = 0.0;
            double nDaysApp = 0.0;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // Only vacations starting on or after 1 January of the selected year and before 1
                // January of the next are counted and painted.
                if (Convert.ToDateTime(dt.Rows[j]["startDate"].ToString()) >= new DateTime(year, 1, 1) && Convert.ToDateTime(dt.Rows[j]["startDate"].ToString()) < new DateTime(year + 1, 1, 1))
                {
                    DateTime dateVacation = Convert.ToDateTime(dt.Rows[j]["startDate"].ToString());
                    bool approvedVa = Convert.ToBoolean(dt.Rows[j]["approved"].ToString());
                    double numberDayS = SharedUtils.GetDouble(dt.Rows[j]["numberDays"].ToString(), 0);
                    bool alreadyApproved = Convert.ToBoolean(dt.Rows[j]["alreadyApproved"].ToString());
                    bool alreadyApprovedByLower = Convert.ToBoolean(dt.Rows[j]["alreadyApprovedByLower"].ToString());
                    string nameApprovals = dt.Rows[j]["nameApprovals"].ToString();

                    if (dtDepVac != null && dtDepVac.Rows.Count > 0)
                    {
                        // Other employees of the department whose vacation covers this date
                        // conflict with it; the selected employee's own rows are excluded by
                        // idEmployees.
                        DataRow[] dr = dtDepVac.Select(string.Format("startDate <= '{0}' AND endDate >= '{1}' AND idEmployees <> '{2}' ", time.track.logic.Utils.DateTimeToString(dateVacation), time.track.logic.Utils.DateTimeToString(dateVacation), idEmpVacSel));
                        if (dr.Length > 0)
                        {
                            // The tooltip HTML starts with the date and adds "</br> - name" per
                            // conflicting employee, so two others give <div>date</br> - name1</br>
                            // - name2</div>. Only the first vacation row for a date is stored.
                            string nameList = dateVacation.ToString("yyyy-MM-dd");
                            foreach (DataRow srow in dr)
                            {
                                if (nameList != "")
                                {
                                    nameList += "</br>";
                                }
                                nameList += " - " + srow["name"]?.ToString();
                            }

                            if (!conflictList.ContainsKey(dateVacation.ToString("yyyy-MM-dd")))
                            {
                                conflictList.Add(dateVacation.ToString("yyyy-MM-dd"), "<div>" + nameList + "</div>");
                            }
                        }
                    }

                    // Approver names are kept only for days not yet approved but already approved
                    // at a lower level, in the same HTML layout as conflicts.
                    if (!approvedVa && alreadyApprovedByLower && nameApprovals != "")
                    {
                        string nameList = dateVacation.ToString("yyyy-MM-dd");
                        foreach (string nameA in nameApprovals.Split(';'))
                        {
                            if (nameA.Trim() != "")
                            {
                                if (nameList != "")
                                {
                                    nameList += "</br>";
                                }
                                nameList += " - " + nameA.Trim();
                            }
                        }
                        if (!dicNameApprovals.ContainsKey(dateVacation.ToString("yyyy-MM-dd")))
                        {
                            dicNameApprovals.Add(dateVacation.ToString("yyyy-MM-dd"), "<div>" + nameList + "</div>");
                        }
                    }

                    // PaintVacations overwrites this day's code in its month box and returns the
                    // day's marked contribution.
                    nDaysMarked +=  PaintVacations(idEmpVacSel, dateVacation, approvedVa, numberDayS, alreadyApproved, alreadyApprovedByLower, ref nDaysApp);                    
                }
            }
            ASPxLabelTotalVacationsMarked.Text = nDaysMarked.ToString();
            ASPxTextBoxM14.Text = nDaysMarked.ToString();
            ASPxLabelTotalVacationsApproved.Text = nDaysApp.ToString();

            double absenceAsVacationDays = 0;
            double numberDaysNextyear = 0;
            // Absences that discount vacations are counted per month, for this year and for next
            // year. Each line counts as a full day when its duration exceeds 300 minutes and as
            // half a day otherwise: 8h00 counts 1, while 5h00 and 4h30 count 0.5.
            for (int m = 1; m < 13; m++)
            {
                DataTable dtAbsLin = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacations(idEmpVacSel, year, m);
                if (dtAbsLin != null)
                {
                    foreach (DataRow dr in dtAbsLin.Rows)
                    {
                        TimeSpan ts = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                        if (ts.TotalMinutes > 300)
                        {
                            absenceAsVacationDays += 1;
                        }
                        else
                        {
                            absenceAsVacationDays += 0.5;
                        }
                    }
                }

                DataTable dtAbsLinNext = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacationsNextYear(idEmpVacSel, year, m);
                if (dtAbsLinNext != null)
                {
                    foreach (DataRow dr in dtAbsLinNext.Rows)
                    {
                        TimeSpan ts = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                        if (ts.TotalMinutes > 300)
                        {
                            numberDaysNextyear += 1;
                        }
                        else
                        {
                            numberDaysNextyear += 0.5;
                        }
                    }
                }
            }
            ASPxTextBoxAbsenceAsVacations.Text = absenceAsVacationDays.ToString();
            ASPxLabelNumberAbsences.Text = absenceAsVacationDays.ToString();
            ASPxLabelNumberDaysNextYear.Text = numberDaysNextyear.ToString();
        }
    }

    /// <summary>
    /// Sets the code of one vacation day in its month box, returns how many marked days it adds,
    /// and adds approved days to nDaysApp. Codes: approved 2 (full) or A (half); flagged pending B
    /// or C; approved at a lower level D or E; other pending 3 or 9. An approved half day, for
    /// example, returns 0.5 and adds 0.5 to nDaysApp.
    /// </summary>
    private double PaintVacations(string idEmployee, DateTime dateVacations, bool approved, double numberDays, bool alreadyApproved, bool alreadyApprovedByLower, ref double nDaysApp)
    {
        List<string> vacationList = new List<string>();

        double nDaysMarked = 0;
        vacationList.Add(ASPxTextBoxMonth1Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth2Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth3Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth4Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth5Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth6Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth7Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth8Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth9Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth10Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth11Vacations.Text.ToString());
        vacationList.Add(ASPxTextBoxMonth12Vacations.Text.ToString());

        // Start from one day; the branches below subtract 0.5 for half days, or 1 for approved
        // days without a schedule.
        nDaysMarked++;

        int day = dateVacations.Day;
        int month = dateVacations.Month;

        string[] dayResume = vacationList[month - 1].Split(',');

        // The schedule only matters for approved full days. With VacationsWithoutSchedule on,
        // every day counts as scheduled.
        bool hasSchedule;
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
        {
            hasSchedule = true;
        }
        else
        {
            bool grayType;
            bool hasException;
            hasSchedule = TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, dateVacations, out _, out grayType, out hasException);
        }

        // Half days are recognised by numberDays being exactly 0.5; any other value is treated as
        // a full day.
        if (approved)
        {
            if (numberDays == 0.5)
            {
                dayResume[day - 1] = "A";
                nDaysMarked -= 0.5;
                nDaysApp += 0.5;
            }
            else
            {
                if (hasSchedule)
                {
                    dayResume[day - 1] = "2";
                    nDaysApp += 1;
                }
                else
                {
                    // An approved full day without a schedule returns 0, adds nothing to nDaysApp
                    // and keeps its earlier code, so the cell shows no vacation marker.
                    nDaysMarked--;
                }
            }
        }
        else
        {
            if (alreadyApproved)
            {
                if (numberDays == 0.5)
                {
                    dayResume[day - 1] = "C";
                    nDaysMarked -= 0.5;
                }
                else
                {
                    dayResume[day - 1] = "B";
                }
            }
            else
            {
                if (alreadyApprovedByLower)
                {
                    if (numberDays == 0.5)
                    {
                        dayResume[day - 1] = "E";
                        nDaysMarked -= 0.5;
                    }
                    else
                    {
                        dayResume[day - 1] = "D";
                    }
                }
                else
                {
                    if (numberDays == 0.5)
                    {
                        dayResume[day - 1] = "9";
                        nDaysMarked -= 0.5;
                    }
                    else
                    {
                        dayResume[day - 1] = "3";
                    }
                }
            }
        }

        // Rebuild the month string from the split parts, skipping the empty element left by the
        // trailing comma.
        string vacationstring = "";
        for (int i = 0; i < dayResume.Length; i++)
        {
            if (dayResume[i] != "")
            {
                vacationstring += dayResume[i] + ",";
            }
        }

        vacationList[month - 1] = vacationstring;

        ASPxTextBoxMonth1Vacations.Text = vacationList[0];
        ASPxTextBoxMonth2Vacations.Text = vacationList[1];
        ASPxTextBoxMonth3Vacations.Text = vacationList[2];
        ASPxTextBoxMonth4Vacations.Text = vacationList[3];
        ASPxTextBoxMonth5Vacations.Text = vacationList[4];
        ASPxTextBoxMonth6Vacations.Text = vacationList[5];
        ASPxTextBoxMonth7Vacations.Text = vacationList[6];
        ASPxTextBoxMonth8Vacations.Text = vacationList[7];
        ASPxTextBoxMonth9Vacations.Text = vacationList[8];
        ASPxTextBoxMonth10Vacations.Text = vacationList[9];
        ASPxTextBoxMonth11Vacations.Text = vacationList[10];
        ASPxTextBoxMonth12Vacations.Text = vacationList[11];
        return nDaysMarked;
    }

    /// <summary>
    /// Maps DayOfWeek enum names, which do not depend on culture, to the localised weekday texts;
    /// any other string is returned unchanged.
    /// </summary>
    private string ObtemDiaSemana(string p)
    {
        if (p.Equals("Monday"))
        {
            return time.track.logic.Resources.Localization.Resx.Monday3;
        }
        else if (p.Equals("Tuesday"))
        {
            return time.track.logic.Resources.Localization.Resx.Tuesday3;
        }
        else if (p.Equals("Wednesday"))
        {
            return time.track.logic.Resources.Localization.Resx.Wednesday3;
        }
        else if (p.Equals("Thursday"))
        {
            return time.track.logic.Resources.Localization.Resx.Thursday3;
        }
        else if (p.Equals("Friday"))
        {
            return time.track.logic.Resources.Localization.Resx.Friday3;
        }
        else if (p.Equals("Saturday"))
        {
            return time.track.logic.Resources.Localization.Resx.Saturday3;
        }
        else if (p.Equals("Sunday"))
        {
            return time.track.logic.Resources.Localization.Resx.Sunday3;
        }
        else
        {
            return p;
        }
    }

    /// <summary>
    /// Localised month name for 1 to 12; any other number gives an empty string.
    /// </summary>
    private string ObtemMes(int p)
    {
        switch (p)
        {
            case 1:
                return time.track.logic.Resources.Localization.Resx.January;

            case 2:
                return time.track.logic.Resources.Localization.Resx.February;

            case 3:
                return time.track.logic.Resources.Localization.Resx.March;

            case 4:
                return time.track.logic.Resources.Localization.Resx.April;

            case 5:
                return time.track.logic.Resources.Localization.Resx.May;

            case 6:
                return time.track.logic.Resources.Localization.Resx.June;

            case 7:
                return time.track.logic.Resources.Localization.Resx.July;

            case 8:
                return time.track.logic.Resources.Localization.Resx.August;

            case 9:
                return time.track.logic.Resources.Localization.Resx.September;

            case 10:
                return time.track.logic.Resources.Localization.Resx.October;

            case 11:
                return time.track.logic.Resources.Localization.Resx.November;

            case 12:
                return time.track.logic.Resources.Localization.Resx.December;

            default:
                return "";
        }
    }

    /// <summary>
    /// Saves the calendar as edited in the browser. It walks each posted month code string day by
    /// day and creates, re-stamps, updates or approves records for days with a vacation code. It
    /// then deletes the records returned for the start-of-save time, refreshes the resume, sends
    /// alerts and reloads the grid; exceptions are only logged, with no message to the user.
    /// </summary>
    protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {
        try
        {

            // Cut-off taken before any record is touched, one second in the past; the deletion
            // query below receives it.
            DateTime today = DateTime.Now.AddSeconds(-1.0);
            int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);
            // Make sure the year has a resume row, creating it through CalcVacationsResume when it
            // is missing, before anything is saved.
            DataTable resumeVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeVacationsResumeYear(idEmpVacSel, year);
            if (resumeVac.Rows.Count <= 0)
            {
                TimeTrackLogic.Logic.Core.CalcVacationsResume(idEmpVacSel, year);
                resumeVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeVacationsResumeYear(idEmpVacSel, year);
            }
            double vacationsTotal = SharedUtils.GetDouble(resumeVac.Rows[0]["total"], 0);

            List<string> arrVacations = new List<string>
            {
                ASPxTextBoxMonth1Vacations.Text.ToString(),
                ASPxTextBoxMonth2Vacations.Text.ToString(),
                ASPxTextBoxMonth3Vacations.Text.ToString(),
                ASPxTextBoxMonth4Vacations.Text.ToString(),
                ASPxTextBoxMonth5Vacations.Text.ToString(),
                ASPxTextBoxMonth6Vacations.Text.ToString(),
                ASPxTextBoxMonth7Vacations.Text.ToString(),
                ASPxTextBoxMonth8Vacations.Text.ToString(),
                ASPxTextBoxMonth9Vacations.Text.ToString(),
                ASPxTextBoxMonth10Vacations.Text.ToString(),
                ASPxTextBoxMonth11Vacations.Text.ToString(),
                ASPxTextBoxMonth12Vacations.Text.ToString(),
            };

            bool needAlert = false;

            string idsP = "";
            string idsA = "";

            bool isFirstTime = false;
            bool approvedByCheck = false;

            // Periods in which this employee may not take vacations; a day inside one is never
            // saved and raises the not-allowed warning.
            DataTable dtVN = TimeTrackLogic.Logic.DbMethods.GetEmployeesNotAllowVacations(idEmpVacSel);
            string toApprove = "";

            int nNotSavedSchedule = 0;
            int nNotAllowDepartmentLimit = 0;
            bool hasNotAllowVacations = false;
            bool hasTrack = false;

            // h walks the characters of the month string and j counts days from 1. h is also
            // incremented at the end of each pass (and on every skip), so each pass reads one code
            // and jumps over its comma: the code at h = 4 is day j = 3.
            for (int i = 0; i < arrVacations.Count; i++)
            {
                int j = 1;
                for (int h = 0; h < Convert.ToInt32(arrVacations[i].Length); h++)
                {
                    bool emailPassed = false;

                    string idJustAbs = Oids.oidVacationsDay;
                    double nDays = 1;
                    // Half days (A, 9) use the morning justification and 0.5 days; every other
                    // code saves a whole day with the day justification.
                    string stateVacation = arrVacations[i][h].ToString();
                    if (stateVacation == "3" || stateVacation == "9")
                    {
                        emailPassed = false;
                    }

                    if (stateVacation == "A" || stateVacation == "9")
                    {
                        idJustAbs = Oids.oidVacationsMorning;
                        nDays = 0.5;
                    }

                    // Only codes 2, 3, 7, 9, A, B, C, D and E reach the record logic; base codes
                    // 1, 4 and 8 and absence code Z are passed over.
                    if (stateVacation == "2" || stateVacation == "3" || stateVacation == "7" || stateVacation == "9" || stateVacation == "A" || stateVacation == "B" || stateVacation == "C" || stateVacation == "D" || stateVacation == "E")
                    {
                        DateTime dt = new DateTime(year, i + 1, j);

                        //ver se o dia está bloqueado e não faz nada
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpVacSel, dt) || (idEmpVacSel == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpVacSel, dt)))
                        {
                            // A locked day is skipped entirely. The extra h++ and j++ mirror the
                            // end of the loop body, so the next pass still lands on the next day's
                            // code.
                            h++;
                            j++;
                            continue;
                        }

                        bool hasScheduleF;
                        bool grayTypeF;
                        // Without VacationsWithoutSchedule, the day needs a schedule and must not
                        // be a holiday; grayTypeF from HasEmployeeSchedule is overwritten by
                        // VerifyHolidays.
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule)
                        {
                            hasScheduleF = true;
                            grayTypeF = false;
                        }
                        else
                        {
                            bool hasException;
                            hasScheduleF = TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmpVacSel, dt, out _, out grayTypeF, out hasException);
                            grayTypeF = TimeTrackLogic.Logic.Core.VerifyHolidays(dt, idEmpVacSel);

                        }

                        // dtDepartmentVacations comes from the last LoadVacations, and the count
                        // covers every department vacation spanning the day.
                        DataRow[] notAllowVacations = dtVN.Select(string.Format("startDate <= '{0}' AND endDate >= '{0}' ", time.track.logic.Utils.DateTimeToString(dt)));
                        DataRow[] deparVacations = dtDepartmentVacations.Select(string.Format("startDate <= '{0}' AND endDate >= '{0}' ", time.track.logic.Utils.DateTimeToString(dt)));

                        // Checks run in order: blocked period first, then the department limit
                        // (only when LimitDepartmentVacations > 0; with a limit of 2 and two
                        // existing vacations that day, the day is refused), then schedule and
                        // holiday. Only a day passing all three is saved.
                        if (notAllowVacations.Length > 0)
                        {
                            hasNotAllowVacations = true;
                        }
                        else
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations > 0 && deparVacations.Length >= TimeTrackLogic.Logic.Parameters.ParametersDto.LimitDepartmentVacations)
                        {
                            nNotAllowDepartmentLimit = nNotAllowDepartmentLimit + 1;
                        }
                        else if (hasScheduleF && !grayTypeF)
                        {
                            bool alreadyApprovedF = false;

                            string idVacation = "-1";
                            // An existing record for the day, approved or not, is updated;
                            // otherwise a new record is created.
                            DataTable dtVac = TimeTrackLogic.Logic.DbMethods.GetEmployeeVacationFromDateWithNotApproved(idEmpVacSel, dt);

                            if (dtVac != null && dtVac.Rows.Count > 0)
                            {
                                idVacation = dtVac.Rows[0]["idVacations"].ToString();

                                // B to E are pending days that LoadVacations painted with approval
                                // flags; their records are only re-stamped, with no other change.
                                if (stateVacation == "B" || stateVacation == "C" || stateVacation == "D" || stateVacation == "E")
                                {
                                    TimeTrackLogic.Logic.DbMethods.updateVacationsUpdatedAt(idVacation);
                                }
                                else
                                {
                                    // An approved record keeps its approval. A pending record
                                    // being approved (2 or A) is added to toApprove and goes
                                    // through CheckApprovedOrNot and AddOrUpdateApprovals.
                                    alreadyApprovedF = Convert.ToBoolean(dtVac.Rows[0]["approved"]);
                                    if (alreadyApprovedF)
                                    {
                                        emailPassed = true;
                                    }
                                    else
                                    {
                                        if (stateVacation == "2" || stateVacation == "A")
                                        {
                                            if (toApprove != "")
                                            {
                                                toApprove += ";";
                                            }
                                            toApprove += dt.ToString("yyyy-MM-dd");

                                            emailPassed = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "vacations", idVacation, loggedIdEmployees, idEmpVacSel, AutomaticApproval, false, true);
                                            approvedByCheck = emailPassed;

                                            // -2 means this user already approved the record and
                                            // it still waits for others. The day is skipped with a
                                            // warning, using the same double increment as the lock
                                            // skip.
                                            if (TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("vacations", idVacation, loggedIdEmployees, idEmpVacSel, emailPassed, true) == -2)
                                            {
                                                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning", "");
                                                h++;
                                                j++;
                                                continue;
                                            }
                                        }
                                    }

                                    bool pendingApprovals = false;
                                    // An approval that did not complete the chain only re-stamps
                                    // the record and sets hasTrack, so the record is not
                                    // rewritten; in manager saves, hasTrack triggers the approved
                                    // alerts.
                                    if (!emailPassed)
                                    {
                                        if (stateVacation == "2" || stateVacation == "A")
                                        {
                                            //sucedido
                                            ShowAlertBox(time.track.logic.Resources.Localization.Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info", "");
                                            TimeTrackLogic.Logic.DbMethods.updateVacationsUpdatedAt(idVacation);
                                            hasTrack = true;
                                            pendingApprovals = true;
                                        }
                                    }

                                    if (!pendingApprovals)
                                    {
                                        string text = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "PT"), ddNodes.Text, dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string textEn = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "EN"), ddNodes.Text, dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string textFr = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "FR"), ddNodes.Text, dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string textEs = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "ES"), ddNodes.Text, dt.ToString("yyyy-MM-dd HH:mm:ss"));
                                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, text, textEn, textFr, textEs, loggedIdUser, "Portal");
                                        // The record spans the whole day, from 00:00 to 23:59 of
                                        // that date, and is saved as approved when emailPassed is
                                        // true.
                                        TimeTrackLogic.Logic.DbMethods.updateVacations(idVacation, dt, dt.AddDays(1).AddMinutes(-1), nDays, " ", emailPassed, idJustAbs);

                                        // With NeedApprovedBySuperior on and an administrator's
                                        // approval, the record's admin-approval flag is set as
                                        // well.
                                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior && emailPassed && AdminApproval)
                                        {
                                            TimeTrackLogic.Logic.DbMethods.updateVacationsApprovedAdmin(idVacation, "", true);
                                        }
                                    }
                                }

                                // idsA collects every record touched here, while idsP collects
                                // only the ones created; both feed the alert calls.
                                if (idsA != "")
                                {
                                    idsA += ";";
                                }
                                idsA += idVacation;
                            }
                            else
                            {
                                // New record: with NeedApprovedBySuperior on, its needApproved
                                // flag follows AdminApproval, otherwise it is true. Approval codes
                                // 2 and A run CheckApprovedOrNot against id "-1" and register an
                                // approval entry.
                                bool needApproved = true;
                                if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior)
                                {
                                    needApproved = AdminApproval;
                                }

                                bool addAppr = false;
                                if (stateVacation == "2" || stateVacation == "A")
                                {
                                    emailPassed = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "vacations", "-1", loggedIdEmployees, idEmpVacSel, AutomaticApproval, false, true);
                                    approvedByCheck = emailPassed;
                                    addAppr = true;
                                }

                                if (toApprove != "")
                                {
                                    toApprove += ";";
                                }
                                toApprove += dt.ToString("yyyy-MM-dd");

                                string text = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "PT"), ddNodes.Text, dt.ToString("yyyy-MM-dd"));
                                string textEn = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "EN"), ddNodes.Text, dt.ToString("yyyy-MM-dd"));
                                string textFr = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "FR"), ddNodes.Text, dt.ToString("yyyy-MM-dd"));
                                string textEs = String.Format(time.track.logic.Shared.Rm_GetString("VacationForTheOfficial0WithDate1", "ES"), ddNodes.Text, dt.ToString("yyyy-MM-dd"));
                                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, text, textEn, textFr, textEs, loggedIdUser, "Portal");
                                TimeTrackLogic.Logic.DbMethods.addEmployeeVacations(idEmpVacSel, dt, dt.AddDays(1).AddMinutes(-1), nDays, " ", emailPassed, idJustAbs, out idVacation, needApproved);
                                TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("vacations", idVacation, loggedIdEmployees, idEmpVacSel, emailPassed, addAppr);

                                // Set when at least one record is created; it triggers the marking
                                // alerts after the loop.
                                isFirstTime = true;

                                if (idsA != "")
                                {
                                    idsA += ";";
                                }
                                idsA += idVacation;

                                if (idsP != "")
                                {
                                    idsP += ";";
                                }
                                idsP += idVacation;
                            }

                            // Tracking requests are checked for every saved day except one whose
                            // record was already approved in the database.
                            if (!alreadyApprovedF)
                            {
                                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmpVacSel, emailPassed, false, loggedIdEmployees);
                            }
                        }
                        else
                        {
                            // Days without a schedule or on a holiday are counted and reported
                            // once, after the loop.
                            nNotSavedSchedule = nNotSavedSchedule + 1;
                        }
                    }

                    h++;
                    j++;
                }
            }

            string toDelete = "";
            string idsDeleted = "";

            // Every row this query returns for the start-of-save cut-off is deleted, unless its
            // day is locked (or locked to employees, when users edit their own calendar). Days
            // kept in the loop were re-stamped through updateVacations or
            // updateVacationsUpdatedAt.
            DataTable dtVacUpdated = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllVacationsYearByUpdatedAt(idEmpVacSel, year, today);
            for (int i = 0; i < dtVacUpdated.Rows.Count; i++)
            {
                DateTime initVac = Convert.ToDateTime(dtVacUpdated.Rows[i]["startDate"]);
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpVacSel, initVac)) { continue; }
                if (idEmpVacSel == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpVacSel, initVac)) { continue; }

                bool approved = Convert.ToBoolean(dtVacUpdated.Rows[i]["approved"]);
                bool approvedSend = Convert.ToBoolean(dtVacUpdated.Rows[i]["approvedBySuperior"]);

                bool canCancel = true;
                // In OnlyIsData mode, a vacation that started before now and is both approved and
                // superior-approved cannot be removed; a warning is shown for each such record and
                // the record is left in place.
                if (OnlyIsData && initVac < DateTime.Now && approved && approvedSend)
                {
                    canCancel = false;
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouCanNotDeleteVacationsBeforeTodayThatHaveAlreadyBeenApproved, "Warning", "");
                }
                if (canCancel)
                {
                    needAlert = true;
                    String text = String.Format(time.track.logic.Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "PT"), ddNodes.Text, initVac.ToString("yyyy-MM-dd HH:mm:ss"));
                    String textEn = String.Format(time.track.logic.Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "EN"), ddNodes.Text, initVac.ToString("yyyy-MM-dd HH:mm:ss"));
                    String textFr = String.Format(time.track.logic.Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "FR"), ddNodes.Text, initVac.ToString("yyyy-MM-dd HH:mm:ss"));
                    String textEs = String.Format(time.track.logic.Shared.Rm_GetString("EliminatedHolidaysForTheOfficial0WithDate1", "ES"), ddNodes.Text, initVac.ToString("yyyy-MM-dd HH:mm:ss"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, text, textEn, textFr, textEs, loggedIdUser, "Portal");

                    string idVacation = dtVacUpdated.Rows[i]["idVacations"].ToString();

                    if (toDelete != "")
                    {
                        toDelete += ";";
                    }
                    toDelete += Convert.ToDateTime(dtVacUpdated.Rows[i]["startDate"]).ToString("yyyy-MM-dd");

                    if (idsDeleted != "")
                    {
                        idsDeleted += ";";
                    }
                    idsDeleted += idVacation;

                    // Each deletion is followed by tracking checks flagged as a removal; the dates
                    // and ids go into the unmark alerts.
                    TimeTrackLogic.Logic.DbMethods.delEmployeeVacations(idEmpVacSel, idVacation);
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVacation, "vacations", idEmpVacSel, false, true, loggedIdEmployees);
                }
            }

            // Recompute the year's resume after all writes, storing the notes typed in
            // ASPxMemoNotes.
            TimeTrackLogic.Logic.Core.RefreshVacationsResume(idEmpVacSel, year, ASPxMemoNotes.Text);

            // Self-marking (OnlyIsData, or AutomaticApproval on one's own calendar) only alerts
            // about newly created records. Manager saves send approved alerts when an approval
            // went through or stayed pending, and marking alerts otherwise.
            if (OnlyIsData || (AutomaticApproval && loggedIdEmployees == idEmpVacSel))
            {
                if (isFirstTime)
                {
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeEmployeesVacationsFaults, DateTime.Now, "", "", "", "", "", idsP, "", "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeMarkVacations, DateTime.Now, "", "", "", "", "", idsP, "", "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                }
            }
            else
            {
                // approvedByCheck holds the result of the last CheckApprovedOrNot call in the
                // loop, not a combination over all days.
                if (approvedByCheck || hasTrack)
                {
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", idsA, time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                    TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", idsA, time.track.logic.Resources.Localization.Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                }
                else
                {
                    if (isFirstTime)
                    {
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeEmployeesVacationsFaults, DateTime.Now, "", "", "", "", "", idsP, "", "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeMarkVacations, DateTime.Now, "", "", "", "", "", idsP, "", "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toApprove, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                    }
                }
            }

            if (needAlert)
            {
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeUnmarkVacations, DateTime.Now, "", "", "", "", "", idsDeleted, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toDelete, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmpVacSel, Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", idsDeleted, time.track.logic.Resources.Localization.Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmpVacSel + "&year=" + year.ToString(), toDelete, TimeTrackLogic.PortalUrl, time.track.logic.Resources.Localization.Resx.Vacations, "");
            }

            // Reload from the database so the grid shows what was actually stored, with refused
            // days back at their base code.
            LoadGridData();

            if (hasNotAllowVacations)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.VactionsDaysNotAllowed, "Warning", "");
            }

            if (nNotSavedSchedule > 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereAreVacationDaysThatWereNotSavedBecauseTheyHaveNotAssociatedSchedule, "Warning", "");
            }

            if (nNotAllowDepartmentLimit > 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.VacationsMarkLimitDepartmentVacations, "Warning", "");
            }

            // The success box is shown after any warnings, even when some days were refused.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.SuccessfullySavedVacations, "Success", "");

        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error save vactions: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Exports the grid to PDF with page header and footer texts when it has visible rows;
    /// otherwise it shows an info box.
    /// </summary>
    protected void ImageButtonPDF_Click(object sender, ImageClickEventArgs e)
    {
        if (ASPxGridViewScalesEdit.VisibleRowCount != 0)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                ASPxGridViewExporter1.PageFooter.Center = PreviewLocalizer.GetString(PreviewStringId.PageFooter_CurrentPageText);
                ASPxGridViewExporter1.PageFooter.Right = PreviewLocalizer.GetString(PreviewStringId.PageFooter_TotalPageCount);
                ASPxGridViewExporter1.PageFooter.Font.Name = "Arial";
                ASPxGridViewExporter1.PageHeader.Center = Label28.Text;
                ASPxGridViewExporter1.PageHeader.Font.Size = 14;
                ASPxGridViewExporter1.PageHeader.Font.Bold = true;
                ASPxGridViewExporter1.PageHeader.Font.Name = "Arial";
            }
            // WritePdfToResponse writes the file into this response under the name GridExport.
            ASPxGridViewExporter1.WritePdfToResponse("GridExport");
        }
        else
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Info", "");
            return;
        }
    }

    /// <summary>
    /// Sends a byte array as a PDF download named after the localised Vacations text, with type as
    /// the Content-Disposition type. The response is cleared first and ended afterwards, and the
    /// ThreadAbortException that Response.End raises is swallowed.
    /// </summary>
    public void WriteResponse(HttpResponse response, byte[] filearray, string type)
    {
        response.ClearContent();
        response.Buffer = true;
        response.Cache.SetCacheability(HttpCacheability.Private);
        response.ContentType = "application/pdf";
        System.Net.Mime.ContentDisposition contentDisposition = new System.Net.Mime.ContentDisposition
        {
            FileName = time.track.logic.Resources.Localization.Resx.Vacations + ".pdf",
            DispositionType = type,
        };
        response.AddHeader("Content-Disposition", contentDisposition.ToString());
        response.BinaryWrite(filearray);
        HttpContext.Current.ApplicationInstance.CompleteRequest();
        try
        {
            response.End();
        }
        catch (System.Threading.ThreadAbortException) { }
    }

    /// <summary>
    /// Writes dtMes to an .xlsx file under the site's Downloads\Excel folder and opens it in a new
    /// browser window. Nothing happens when dtMes is null or empty, and errors are only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtMes != null)
            {
                if (dtMes.Rows.Count > 0)
                {
                    // Caminho do projeto
                    String projectPath = Server.MapPath("~");
                    // MapPath may return the root without a trailing backslash, so one is added
                    // before the folder names are appended.
                    if (!projectPath.EndsWith("\\"))
                    {
                        projectPath += "\\";
                    }
                    // The file name is the localised Vacations text plus a timestamp down to the
                    // second.
                    String downloadsPath = projectPath + "Downloads\\Excel";

                    // Caminho completo do ficheiro XLS + Data atual
                    string filePath = downloadsPath + "\\" + time.track.logic.Resources.Localization.Resx.Vacations + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                    Shared.Log.Debug("FileName: " + filePath);

                    // Cria workbook
                    using (ClosedXML.Excel.XLWorkbook workbook = new ClosedXML.Excel.XLWorkbook())
                    {

                    // The export table mirrors dtMes, with a Month header and the day numbers 1 to
                    // 31 as headers; cell values are copied as stored.
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add(time.track.logic.Resources.Localization.Resx.Month, typeof(string));
                    dataTable.Columns.Add("1", typeof(string));
                    dataTable.Columns.Add("2", typeof(string));
                    dataTable.Columns.Add("3", typeof(string));
                    dataTable.Columns.Add("4", typeof(string));
                    dataTable.Columns.Add("5", typeof(string));
                    dataTable.Columns.Add("6", typeof(string));
                    dataTable.Columns.Add("7", typeof(string));
                    dataTable.Columns.Add("8", typeof(string));
                    dataTable.Columns.Add("9", typeof(string));
                    dataTable.Columns.Add("10", typeof(string));
                    dataTable.Columns.Add("11", typeof(string));
                    dataTable.Columns.Add("12", typeof(string));
                    dataTable.Columns.Add("13", typeof(string));
                    dataTable.Columns.Add("14", typeof(string));
                    dataTable.Columns.Add("15", typeof(string));
                    dataTable.Columns.Add("16", typeof(string));
                    dataTable.Columns.Add("17", typeof(string));
                    dataTable.Columns.Add("18", typeof(string));
                    dataTable.Columns.Add("19", typeof(string));
                    dataTable.Columns.Add("20", typeof(string));
                    dataTable.Columns.Add("21", typeof(string));
                    dataTable.Columns.Add("22", typeof(string));
                    dataTable.Columns.Add("23", typeof(string));
                    dataTable.Columns.Add("24", typeof(string));
                    dataTable.Columns.Add("25", typeof(string));
                    dataTable.Columns.Add("26", typeof(string));
                    dataTable.Columns.Add("27", typeof(string));
                    dataTable.Columns.Add("28", typeof(string));
                    dataTable.Columns.Add("29", typeof(string));
                    dataTable.Columns.Add("30", typeof(string));
                    dataTable.Columns.Add("31", typeof(string));

                    for (int i = 0; i < dtMes.Rows.Count; i++)
                    {
                        dataTable.Rows.Add(new object[] {
                                dtMes.Rows[i]["name"].ToString(),
                                dtMes.Rows[i]["day1"].ToString(),
                                dtMes.Rows[i]["day2"].ToString(),
                                dtMes.Rows[i]["day3"].ToString(),
                                dtMes.Rows[i]["day4"].ToString(),
                                dtMes.Rows[i]["day5"].ToString(),
                                dtMes.Rows[i]["day6"].ToString(),
                                dtMes.Rows[i]["day7"].ToString(),
                                dtMes.Rows[i]["day8"].ToString(),
                                dtMes.Rows[i]["day9"].ToString(),
                                dtMes.Rows[i]["day10"].ToString(),
                                dtMes.Rows[i]["day11"].ToString(),
                                dtMes.Rows[i]["day12"].ToString(),
                                dtMes.Rows[i]["day13"].ToString(),
                                dtMes.Rows[i]["day14"].ToString(),
                                dtMes.Rows[i]["day15"].ToString(),
                                dtMes.Rows[i]["day16"].ToString(),
                                dtMes.Rows[i]["day17"].ToString(),
                                dtMes.Rows[i]["day18"].ToString(),
                                dtMes.Rows[i]["day19"].ToString(),
                                dtMes.Rows[i]["day20"].ToString(),
                                dtMes.Rows[i]["day21"].ToString(),
                                dtMes.Rows[i]["day22"].ToString(),
                                dtMes.Rows[i]["day23"].ToString(),
                                dtMes.Rows[i]["day24"].ToString(),
                                dtMes.Rows[i]["day25"].ToString(),
                                dtMes.Rows[i]["day26"].ToString(),
                                dtMes.Rows[i]["day27"].ToString(),
                                dtMes.Rows[i]["day28"].ToString(),
                                dtMes.Rows[i]["day29"].ToString(),
                                dtMes.Rows[i]["day30"].ToString(),
                                dtMes.Rows[i]["day31"].ToString(),
                            });
                    }

                    // The sheet takes the localised Vacations text as its name.
                    workbook.Worksheets.Add(dataTable, time.track.logic.Resources.Localization.Resx.Vacations);

                    // Dá tamanho automático ao documento com a largura de cada coluna igual ao comprimento do conteúdo mais extenso de cada coluna
                    workbook.Worksheet(1).Columns().AdjustToContents();

                    //Grava
                    workbook.SaveAs(filePath);
                    }

                    System.IO.FileInfo file = new System.IO.FileInfo(filePath);

                    // Only a file that exists is offered. The URL is built from PortalUrl, which
                    // must point at the site root that serves Downloads/Excel.
                    if (file.Exists)
                    {
                        // Cria o URL da descarga do ficheiro
                        string downloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                        //Abre nova janela para download do ficheiro
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadUrl + "','_blank');", true);
                    }

                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void ASPxComboBoxDep_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    protected void ASPxButton1_Click(object sender, EventArgs e)
    {

    }

    #endregion vacations

    #region grid
    /// <summary>
    /// Builds the base calendar for idEmpVacSel and the selected year: a table of weekday texts,
    /// the base code strings (8 holiday, 4 Saturday or Sunday, 1 otherwise) and the per-day
    /// interaction flags, written into the month boxes and dtMes. For manager views without
    /// AutomaticApproval it first rebuilds the action list. It returns before building the calendar
    /// when the year combo is empty.
    /// </summary>
    private void LoadGrid()
    {
        // In every other mode, the action list and buttons stay as LoadInitialData set them.
        if (!OnlyIsData && !AutomaticApproval)
        {
            ASPxButtonMarkVacations.Visible = false;
            ASPxButtonMarkHalfVacations.Visible = false;
            ASPxButtonUnMarkVacations.Visible = false;
            ASPxButtonApproveVacations.Visible = false;

            divFM2.Visible = false;
            divFM2Text.Visible = false;
            divFA2.Visible = false;
            divFA2Text.Visible = false;
            divFP2.Visible = false;
            divFP2Text.Visible = false;

            // The approve action is never offered on one's own calendar; on others' calendars it
            // needs only the approve function.
            if (idEmpVacSel == loggedIdEmployees)
            {
                ASPxTextBoxNivel.Text = "0";
                ASPxComboBoxAction.Items.Clear();
                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsCreate))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHolidays, 3);
                    ASPxButtonMarkVacations.Visible = true;
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHalfDayVacations)
                    {
                        ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHalfDayHolidays, 9);
                        ASPxButtonMarkHalfVacations.Visible = true;
                        divFM2.Visible = true;
                        divFM2Text.Visible = true;
                        divFA2.Visible = true;
                        divFA2Text.Visible = true;
                        divFP2.Visible = true;
                        divFP2Text.Visible = true;
                    }
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsDelete) && TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUnmarkVacations)
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.Deselect, 1);
                    ASPxButtonUnMarkVacations.Visible = true;
                }

                ASPxComboBoxAction.SelectedIndex = -1;
            }
            else
            {
                ASPxTextBoxNivel.Text = "1";
                ASPxComboBoxAction.Items.Clear();
                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsCreate))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHolidays, 3);
                    ASPxButtonMarkVacations.Visible = true;
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalHalfDayVacations)
                    {
                        ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.MarkHalfDayHolidays, 9);
                        ASPxButtonMarkHalfVacations.Visible = true;
                        divFM2.Visible = true;
                        divFM2Text.Visible = true;
                        divFA2.Visible = true;
                        divFA2Text.Visible = true;
                        divFP2.Visible = true;
                        divFP2Text.Visible = true;
                    }
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalVacationsDelete) && TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUnmarkVacations)
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.Deselect, 1);
                    ASPxButtonUnMarkVacations.Visible = true;
                }

                if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveVacations))
                {
                    ASPxComboBoxAction.Items.Add(time.track.logic.Resources.Localization.Resx.ApproveVacation, 2);
                    ASPxButtonApproveVacations.Visible = true;
                }
                ASPxComboBoxAction.SelectedIndex = -1;
            }
        }

        DataTable dt = new DataTable();
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("day1", typeof(string));
        dt.Columns.Add("day2", typeof(string));
        dt.Columns.Add("day3", typeof(string));
        dt.Columns.Add("day4", typeof(string));
        dt.Columns.Add("day5", typeof(string));
        dt.Columns.Add("day6", typeof(string));
        dt.Columns.Add("day7", typeof(string));
        dt.Columns.Add("day8", typeof(string));
        dt.Columns.Add("day9", typeof(string));
        dt.Columns.Add("day10", typeof(string));
        dt.Columns.Add("day11", typeof(string));
        dt.Columns.Add("day12", typeof(string));
        dt.Columns.Add("day13", typeof(string));
        dt.Columns.Add("day14", typeof(string));
        dt.Columns.Add("day15", typeof(string));
        dt.Columns.Add("day16", typeof(string));
        dt.Columns.Add("day17", typeof(string));
        dt.Columns.Add("day18", typeof(string));
        dt.Columns.Add("day19", typeof(string));
        dt.Columns.Add("day20", typeof(string));
        dt.Columns.Add("day21", typeof(string));
        dt.Columns.Add("day22", typeof(string));
        dt.Columns.Add("day23", typeof(string));
        dt.Columns.Add("day24", typeof(string));
        dt.Columns.Add("day25", typeof(string));
        dt.Columns.Add("day26", typeof(string));
        dt.Columns.Add("day27", typeof(string));
        dt.Columns.Add("day28", typeof(string));
        dt.Columns.Add("day29", typeof(string));
        dt.Columns.Add("day30", typeof(string));
        dt.Columns.Add("day31", typeof(string));

        List<string> months_a = new List<string>();
        List<string> months_2 = new List<string>();
        List<string> months_c = new List<string>();

        DateTime yearMonth;

        DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpVacSel, false);

        // Holidays depend on the employee's work city; Oids.oidCity is used when the employee
        // record is missing.
        string idWork = Oids.oidCity;
        if (dtEmployee != null && dtEmployee.Rows.Count > 0)
        {
            idWork = dtEmployee.Rows[0]["workCity"].ToString();
        }

        if (string.IsNullOrEmpty(ASPxComboBoxYear.Text))
        {
            return;
        }
        int year = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Text);

        DataTable dtHollidays = TimeTrackLogic.Logic.DbMethods.GetHolidaysByYearAndWorkCity(year, idWork);

        string allowVacationCancle = "0";
        for (int i = 0; i < 12; i++)
        {

            string months_2_pos = "";
            string months_c_pos = "";
            yearMonth = new DateTime(year, i + 1, 1);
            int numberOfYears = DateTime.DaysInMonth(yearMonth.Year, yearMonth.Month);
            months_a.Add(ObtemMes(yearMonth.Month));

            for (int j = 0; j < numberOfYears; j++)
            {
                bool isHoliday = false;
                yearMonth = new DateTime(year, i + 1, j + 1);
                months_a.Add(ObtemDiaSemana(yearMonth.DayOfWeek.ToString()));

                //feriados
                if (dtHollidays != null)
                {
                    // A day is a holiday when any holiday row matches its month and day number;
                    // every row is scanned for each day.
                    for (int holl = 0; holl < dtHollidays.Rows.Count; holl++)
                    {
                        int day = Convert.ToInt32(dtHollidays.Rows[holl]["day"].ToString());
                        if (Convert.ToInt32(dtHollidays.Rows[holl]["month"].ToString()) == (i + 1) && day == (j + 1))
                        {
                            isHoliday = true;
                            break;
                        }
                    }
                }

                if (OnlyIsData)
                {
                    allowVacationCancle = TimeTrackLogic.Logic.Parameters.ParametersDto.DontAllowCancelApprovedVacations ? "1" : "0";
                    // yearMonth is midnight of the day, so today already compares as before now
                    // and is locked together with past days; opened at 10:00, for example, today's
                    // flag is 0.
                    if (!TimeTrackLogic.Logic.Parameters.ParametersDto.AllowEmployeesChangeBackVacations && yearMonth < DateTime.Now)
                    {
                        months_c_pos += "0,";
                    }
                    else
                    {
                        months_c_pos += "1,";
                    }
                }
                else
                {
                    months_c_pos += "1,";
                }

                // A holiday wins over a weekend, so a holiday on a Sunday gets code 8, not 4.
                if (isHoliday)
                {
                    months_2_pos += "8,";
                }
                else
                {
                    // Weekends are found by comparing the localised texts with Saturday3 and
                    // Sunday3, which requires those texts to differ from the other weekday texts.
                    if (ObtemDiaSemana(yearMonth.DayOfWeek.ToString()).Equals(time.track.logic.Resources.Localization.Resx.Saturday3) || ObtemDiaSemana(yearMonth.DayOfWeek.ToString()).Equals(time.track.logic.Resources.Localization.Resx.Sunday3))
                    {
                        months_2_pos += "4,";
                    }
                    else
                    {
                        months_2_pos += "1,";
                    }
                }
            }

            dt.Rows.Add(months_a.ToArray());
            months_a.Clear();
            months_2.Add(months_2_pos);
            months_c.Add(months_c_pos);
        }


        ASPxTextBoxMonth1Vacations.Text = months_2[0];
        ASPxTextBoxMonth2Vacations.Text = months_2[1];
        ASPxTextBoxMonth3Vacations.Text = months_2[2];
        ASPxTextBoxMonth4Vacations.Text = months_2[3];
        ASPxTextBoxMonth5Vacations.Text = months_2[4];
        ASPxTextBoxMonth6Vacations.Text = months_2[5];
        ASPxTextBoxMonth7Vacations.Text = months_2[6];
        ASPxTextBoxMonth8Vacations.Text = months_2[7];
        ASPxTextBoxMonth9Vacations.Text = months_2[8];
        ASPxTextBoxMonth10Vacations.Text = months_2[9];
        ASPxTextBoxMonth11Vacations.Text = months_2[10];
        ASPxTextBoxMonth12Vacations.Text = months_2[11];

        ASPxTextBoxMonth1CanInteract.Text = months_c[0];
        ASPxTextBoxMonth2CanInteract.Text = months_c[1];
        ASPxTextBoxMonth3CanInteract.Text = months_c[2];
        ASPxTextBoxMonth4CanInteract.Text = months_c[3];
        ASPxTextBoxMonth5CanInteract.Text = months_c[4];
        ASPxTextBoxMonth6CanInteract.Text = months_c[5];
        ASPxTextBoxMonth7CanInteract.Text = months_c[6];
        ASPxTextBoxMonth8CanInteract.Text = months_c[7];
        ASPxTextBoxMonth9CanInteract.Text = months_c[8];
        ASPxTextBoxMonth10CanInteract.Text = months_c[9];
        ASPxTextBoxMonth11CanInteract.Text = months_c[10];
        ASPxTextBoxMonth12CanInteract.Text = months_c[11];

        // allowVacationCancle stays "0" unless OnlyIsData sets it from
        // DontAllowCancelApprovedVacations.
        ASPxTextBoxDontAllowCancelApprovedVacations.Text = allowVacationCancle;

        // dtMes gets the plain table here; when called through LoadGridData, LoadVacAndAbsToGrid
        // later replaces it with the tagged one.
        dtMes = dt;

        ASPxGridViewScalesEdit.DataSource = dt;
        ASPxGridViewScalesEdit.DataBind();
    }
    /// <summary>
    /// True when val parses as a double with the given styles in the current culture; "1,5", for
    /// example, parses under a culture with a comma decimal separator.
    /// </summary>
    public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
    {
        Double result;
        return Double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
    }

    /// <summary>
    /// Styles each cell from the text LoadVacAndAbsToGrid put in it. Markers choose the background;
    /// the ?N, #C and !Z tags add mouse-over texts, a red border or absence colours and are then
    /// removed, and the cleaned text is displayed. Every cell also gets an onclick that calls
    /// setBKColorByName with its row, column and accao.
    /// </summary>
    protected void ASPxGridViewScalesEdit_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        // Cells past a short month's last day hold null, convert to an empty string and match none
        // of the checks.
        string celltext = e.CellValue.ToString();

        // VisibleIndex is the row index, so this width applies to the cells of the first visible
        // row.
        if (e.VisibleIndex == 0)
        {
            e.Cell.Width = 50;
        }

        if (celltext.Equals(time.track.logic.Resources.Localization.Resx.Saturday3) || celltext.Equals(time.track.logic.Resources.Localization.Resx.Sunday3))
        {
            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
            e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
        }
        // Contains(" F") also matches FA, FM, FO, FP and FPA, so every vacation cell first gets
        // the holiday colours. The checks below replace only BackColor, so the holidays text
        // colour remains.
        if (celltext.Contains(" F"))
        {
            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
            e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
        }

        // FPA variants take their own shade and are then shown as FP, so "FPA2" becomes "FP2"; the
        // else chain stops the FP2 and FP checks from overriding them.
        if (celltext.Contains(" FPA2"))
        {
            e.Cell.BackColor = GetColorFromIndex(16);
            celltext = celltext.Replace("FPA", "FP");
        }
        else
        {
            if (celltext.Contains(" FPA"))
            {
                e.Cell.BackColor = GetColorFromIndex(15);
                celltext = celltext.Replace("FPA", "FP");
            }
            else
            {
                if (celltext.Contains(" FP2"))
                {
                    e.Cell.BackColor = GetColorFromIndex(14);
                }
                else
                {
                    if (celltext.Contains(" FP"))
                    {
                        e.Cell.BackColor = GetColorFromIndex(13);
                    }
                }
            }
        }

        if (celltext.Contains(" FA") || celltext.Contains(" FA2"))
        {
            e.Cell.BackColor = GetColorFromIndex(2);
        }

        // FM also matches FM2, and the FM2 check that runs afterwards overrides it, so the order
        // must stay.
        if (celltext.Contains(" FM"))
        {
            e.Cell.BackColor = GetColorFromIndex(5);
        }

        if (celltext.Contains(" FM2"))
        {
            e.Cell.BackColor = GetColorFromIndex(11);
        }

        if (celltext.IndexOf(" J") > -1)
        {
            e.Cell.BackColor = GetColorFromIndex(1);
        }

        if (celltext.Contains(" FO"))
        {
            e.Cell.BackColor = GetColorFromIndex(10);
        }

        if (celltext.Contains(" I"))
        {
            e.Cell.BackColor = GetColorFromIndex(7);
        }

        if (celltext.Contains(" DS"))
        {
            e.Cell.BackColor = GetColorFromIndex(1);
        }

        // Example: "<day> FM #C<date># ?N<date>?" splits on '?' into the text before, "N<date>"
        // and the rest; removing N leaves the dictionary key. The tag from ?N through the closing
        // ? is then cut, leaving "<day> FM #C<date>#". This relies on no '?' appearing before the
        // tag.
        if (celltext.Contains(" ?N"))
        {
            string dateSearch = celltext.Split('?', '?')[1];
            dateSearch = dateSearch.Replace("N", "");

            // The approver list is attached only while the show-popups box is checked.
            if (dicNameApprovals.ContainsKey(dateSearch) && ASPxCheckBoxShowPopups.Checked)
            {
                e.Cell.Attributes.Add("onmouseover", "AlertInfo(\"" + dicNameApprovals[dateSearch] + "\"); ");
            }

            int pos2 = celltext.IndexOf("?N");
            if (pos2 > 0)
            {
                int pos3 = celltext.IndexOf("?", pos2 + 1);
                celltext = celltext.Remove(pos2, pos3 - pos2 + 1).Trim();
            }
        }

        // A conflict draws a 2-pixel red border whether or not popups are on; only the tooltip
        // depends on the checkbox.
        if (celltext.Contains(" #C"))
        {
            string dateSearch = celltext.Split('#', '#')[1];
            dateSearch = dateSearch.Replace("C", "");

            if (conflictList.ContainsKey(dateSearch))
            {
                if (ASPxCheckBoxShowPopups.Checked)
                {
                    e.Cell.Attributes.Add("onmouseover", "AlertInfo(\"" + conflictList[dateSearch] + "\"); ");
                }
                e.Cell.BorderColor = Color.Red;
                e.Cell.BorderWidth = 2;
            }

            int pos2 = celltext.IndexOf("#C");
            if (pos2 > 0)
            {
                int pos3 = celltext.IndexOf("#", pos2 + 1);
                celltext = celltext.Remove(pos2, pos3 - pos2 + 1).Trim();
            }
        }

        // Absence cells show the row's abbreviation, or its code when the abbreviation is empty,
        // in place of ZZ, and take the row's own back and text colours. With no row for the date,
        // ZZ is replaced by an empty string.
        if (celltext.Contains(" !Z"))
        {
            string dateSearch = celltext.Split('!', '!')[1];
            dateSearch = dateSearch.Replace("Z", "");

            string text = "";
            if (absencesList.ContainsKey(dateSearch))
            {
                DataRow row = absencesList[dateSearch];
                if (row != null)
                {
                    if (string.IsNullOrEmpty(row["abbreviation"].ToString()))
                    {
                        text = row["code"].ToString();
                    }
                    else
                    {
                        text = row["abbreviation"].ToString();
                    }

                    e.Cell.BackColor = ColorTranslator.FromHtml(row["backColor"].ToString());
                    e.Cell.ForeColor = ColorTranslator.FromHtml(row["textColor"].ToString());
                }
            }

            int pos2 = celltext.IndexOf("!Z");
            if (pos2 > 0)
            {
                int pos3 = celltext.IndexOf("!", pos2 + 1);
                celltext = celltext.Remove(pos2, pos3 - pos2 + 1).Trim();
            }
            celltext = celltext.Replace("ZZ", text);
        }

        // The displayed text is the cleaned one, while the value in dtMes still carries the
        // markers and tags.
        e.Cell.Text = celltext;

        int index = accao;

        // The row and column indexes let the client script locate the clicked day.
        e.Cell.Attributes.Add("onclick", "setBKColorByName(" + e.VisibleIndex + "," + e.DataColumn.Index + "," + index + ");");
    }

    /// <summary>
    /// Fixed palette for the state markers, by index 0 to 16; any other index gives DarkCyan.
    /// </summary>
    public static System.Drawing.Color GetColorFromIndex(int pIndex)
    {
        Color color = Color.FromKnownColor(KnownColor.DarkCyan);

        switch (pIndex)
        {
            case 0:
                color = Color.FromArgb(229, 119, 151);
                break;

            case 1:
                color = Color.FromArgb(124, 146, 202);
                break;

            case 2:
                color = Color.FromArgb(147, 201, 73);
                break;

            case 3:
                color = Color.FromArgb(234, 132, 62);
                break;

            case 4:
                color = Color.FromArgb(86, 103, 150);
                break;

            case 5:
                color = Color.FromArgb(239, 225, 95);
                break;

            case 6:
                color = Color.FromArgb(176, 99, 168);
                break;

            case 7:
                color = Color.FromArgb(231, 78, 52);
                break;

            case 8:
                color = Color.FromArgb(247, 171, 190);
                break;

            case 9:
                color = Color.FromArgb(216, 161, 79);
                break;

            case 10:
                color = Color.FromArgb(255, 128, 0);
                break;

            case 11:
                color = Color.FromArgb(239, 225, 94);
                break;

            case 12:
                color = Color.FromArgb(160, 160, 160);
                break;

            // Indices 13 to 16 differ only in the last blue step (60 to 63), so FP, FP2, FPA and
            // FPA2 look alike while remaining distinct values.
            case 13:
                color = Color.FromArgb(208, 119, 60);
                break;

            case 14:
                color = Color.FromArgb(208, 119, 61);
                break;

            case 15:
                color = Color.FromArgb(208, 119, 62);
                break;

            case 16:
                color = Color.FromArgb(208, 119, 63);
                break;
        }

        return color;
    }

    /// <summary>
    /// Stores the grid's client layout in the session only the first time, so later layout changes
    /// do not replace it.
    /// </summary>
    protected void ASPxGridViewScalesEdit_ClientLayout(object sender, DevExpress.Web.ASPxClientLayoutArgs e)
    {
        if (Session["LayoutDataScaleSwitch"] == null)
            Session["LayoutDataScaleSwitch"] = ((DevExpress.Web.ASPxGridView)sender).SaveClientLayout();
    }

    #endregion grid

    /// <summary>
    /// Leaves for the vacation approval page using an application-root path.
    /// </summary>
    protected void ASPxButtonCancel_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/WorkFlow/AprovVac.aspx");
    }

    protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGridData();
    }

    /// <summary>
    /// Goes to the same page as Cancel, using a path relative to the current folder.
    /// </summary>
    protected void ASPxButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("../WorkFlow/AprovVac.aspx");
    }

    /// <summary>
    /// Styles exported cells. Every cell starts white with black 7pt Arial; the header row and
    /// first column become WhiteSmoke; day cells are coloured from the word after the first space,
    /// using the screen palette, except that all FP variants use index 13.
    /// </summary>
    protected void ASPxGridViewExporter1_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        if (e.RowType == DevExpress.Web.GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        else
        {
            if (e.Column.Index == 0)
            {
                e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            }
            else
            {
                // The exported text is split on spaces, so honraDay[1] is the marker, for example
                // "FM" in "<day> FM"; a tag or ZZ in that position leaves the cell white.
                if (e.Text.Contains(" "))
                {
                    string[] honraDay = e.Text.Split(' ');
                    if (honraDay[1] == "F")
                    {
                        e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                        e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                    }
                    else
                    {
                        if (honraDay[1] == "FP" || honraDay[1] == "FP2" || honraDay[1] == "FPA" || honraDay[1] == "FPA2")
                        {
                            e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(13);
                        }
                        else
                        {
                            if (honraDay[1] == "FA" || honraDay[1] == "FA2")
                            {
                                e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(2);
                            }
                            else
                            {
                                if (honraDay[1] == "FM")
                                {
                                    e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(5);
                                }
                                else
                                {
                                    if (honraDay[1] == "FM2")
                                    {
                                        e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(11);
                                    }
                                    else
                                    {
                                        if (honraDay[1] == "J")
                                        {
                                            e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(1);
                                        }
                                        else
                                        {
                                            if (honraDay[1] == "FO")
                                            {
                                                e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(10);
                                            }
                                            else
                                            {
                                                if (honraDay[1] == "I")
                                                {
                                                    e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(7);
                                                }
                                                else
                                                {
                                                    if (honraDay[1] == "DS")
                                                    {
                                                        e.BrickStyle.BackColor = WorkFlow_Vacations.GetColorFromIndex(1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Texts without a space are plain weekday texts, and only the weekend ones get
                    // the weekend colours.
                    if (e.Text == time.track.logic.Resources.Localization.Resx.Saturday3 || e.Text == time.track.logic.Resources.Localization.Resx.Sunday3)
                    {
                        e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                        e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the clicked node's text into the drop-down's edit box.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }

    /// <summary>
    /// Changing the focused tree node selects its key and runs the same path as the Consult button,
    /// which reads the key again from TreeDeps.
    /// </summary>
    protected void treeList_FocusedNodeChanged(object sender, EventArgs e)
    {
        ASPxTreeList treeList = sender as ASPxTreeList;
        idEmpVacSel = treeList.FocusedNode.Key;

        ASPxButtonConsult_Click(null,null);
    }

    /// <summary>
    /// Reloads the whole calendar for idEmpVacSel. Null means nothing is selected and returns
    /// silently, and an empty string shows an error; otherwise it sets the drop-down text, stores
    /// the year in yearVacSel and runs the four load steps.
    /// </summary>
    private void LoadGridData()
    {
        if (idEmpVacSel == null)
        {
            return;
        }

        if (idEmpVacSel == "")
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
            return;
        }


        // The drop-down shows "number - name" when the employee is among those the logged user may
        // see, and is cleared otherwise; loading continues either way.
        DataRow[] drr = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmpVacSel));
        if (drr.Length > 0)
        {
            ddNodes.Text = drr[0]["number"]?.ToString() + " - " + drr[0]["name"]?.ToString();
        }
        else
        {
            ddNodes.Text = "";
        }

        yearVacSel = Convert.ToInt32(ASPxComboBoxYear.SelectedItem.Value);
        // Order matters: LoadGrid writes base codes, LoadVacations overlays vacations and fills
        // the conflict and approver dictionaries, LoadAbsenses adds Z where no vacation sits, and
        // LoadVacAndAbsToGrid renders all of it.
        LoadGrid();
        LoadVacations();
        LoadAbsenses();
        LoadVacAndAbsToGrid();
    }

    /// <summary>
    /// Loads the employee focused in the tree. If the key belongs to a department node, it clears
    /// the selection and the grid and asks for an employee instead.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        idEmpVacSel = TreeDeps.FocusedNode.Key;
        DataRow[] depts = loggedEmployeeDepartments.Select(string.Format("idDepartment = '{0}'", idEmpVacSel));
        if (depts.Length > 0)
        {
            idEmpVacSel = "";
            ASPxGridViewScalesEdit.DataSource = new DataTable();
            ASPxGridViewScalesEdit.DataBind();
            ddNodes.Text = "";
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectTheEmployeeYouWantToLook, "Error", "");
            return;
        }

        DataRow[] dr = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmpVacSel));
        if (dr.Length > 0)
        {
            ddNodes.Text = dr[0]["number"]?.ToString() + " - " + dr[0]["name"]?.ToString();
        }
        else
        {
            ddNodes.Text = "";
        }

        LoadGridData();
    }

    /// <summary>
    /// Tooltips are attached while cells are prepared, so toggling the checkbox reloads the grid to
    /// add or drop them.
    /// </summary>
    protected void ASPxCheckBoxShowPopups_CheckedChanged(object sender, EventArgs e)
    {
        LoadGridData();
    }
}
