/*
 * Serves the page that creates a new schedule or edits an existing one, chosen by the idSchedule
 * query value, where "-1" stands for a new schedule. Page_Load checks the session, binds the
 * department tree inside the dropdown, reads the id, localizes every caption through
 * loadLanguageResources, and then checks the create or update permission that matches the id. Only
 * on the first request does it write the audit and access log, load lookup data and session state,
 * and either fill the form from the stored schedule or set the fixed-period editors for a blank
 * one. On every request it recolors the two color combos from their selected names and rebinds the
 * breaks grid from the session table.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using ExcelDataReader;
using log4net;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DataLayer;
using System.Data.SqlClient;
using ExcelDataReader.Core.OpenXmlFormat;

public partial class Schedules_AddSchedules : BasePage
{
    DataTable breakTypes;
    int count;
    /// <summary>
    /// Set back to false on the first, non-postback request in Page_Load.
    /// </summary>
    bool HasError = false;
    List<string> colors;
    /// <summary>
    /// Tree list that sits inside the ddNodes dropdown, so it is not a direct page field and is
    /// found by its ID in Page_Load.
    /// </summary>
    private ASPxTreeList TreeDeps;
    /// <summary>
    /// Schedule id kept as text; "-1" means a new schedule, and the value decides both which
    /// permission is checked and whether stored details are loaded.
    /// </summary>
    string idSchedule;

    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabelName;
    protected ASPxLabel ASPxLabelErroNome;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabel3;
    protected ASPxTextBox ASPxTextBoxCode;
    protected ASPxCheckBox ASPxCheckBoxAtive;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected ASPxTextBox ASPxTextBoxHidden;
    protected ASPxCheckBox ASPxCheckBoxAvailableToAll;
    protected ASPxLabel ASPxLabelDepartamento;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxCheckBox ASPxCheckBoxWithoutH;
    protected ASPxLabel ASPxLabelWorkHours;
    protected ASPxTimeEdit ASPxTimeEditWorkHours;
    protected ASPxLabel ASPxLabel1;
    protected ASPxTimeEdit ASPxTimeEditHourChangeDay;
    protected ASPxCheckBox ASPxCheckBoxPreviousDay;
    protected ASPxCheckBox ASPxCheckBoxIsentWeek;
    protected ASPxLabel ASPxLabelWorkWeek;
    protected ASPxSpinEdit ASPxSpinEditWeekWorkHours;
    protected ASPxLabel ASPxLabelToleranceWeekIsento;
    protected ASPxTimeEdit ASPxTimeEditToleranceWeekIsento;
    protected ASPxCheckBox ASPxCheckBoxMonthIsento;
    protected ASPxLabel ASPxLabelMinMonthWorkHours;
    protected ASPxSpinEdit ASPxSpinEditMinMonthWorkHours;
    protected ASPxLabel ASPxLabelToleranceMonthIsento;
    protected ASPxTimeEdit ASPxTimeEditToleranceMonthIsento;
    protected ASPxLabel ASPxLabelPauseTime;
    protected ASPxTimeEdit ASPxTimeEditPauseTime;
    protected ASPxCheckBox ASPxCheckBoxCountAsNightHours;
    protected ASPxLabel ASPxLabelAbrev;
    protected ASPxTextBox ASPxTextBoxAbrev;
    protected ASPxCheckBox ASPxCheckBoxIgnorePause;
    protected ASPxLabel ASPxLabelWorkHours2;
    protected ASPxComboBox ASPxComboBoxColor;
    protected ASPxCheckBox ASPxCheckBoxRestWeek;
    protected ASPxLabel ASPxLabelTextColor;
    protected ASPxComboBox ASPxComboBoxTextColor;
    protected ASPxCheckBox ASPxCheckBoxRestRequired;
    protected ASPxCheckBox ASPxCheckBoxFirstPeriod;
    protected ASPxLabel ASPxLabelFirstDateFixed;
    protected ASPxTimeEdit ASPxTimeEditFirstDateFixed;
    protected ASPxLabel ASPxLabelSecondDateFixed;
    protected ASPxTimeEdit ASPxTimeEditSecondDateFixed;
    protected ASPxCheckBox ASPxCheckBoxSecondPeriod;
    protected ASPxLabel ASPxLabelSecondDateInitFixed;
    protected ASPxTimeEdit ASPxTimeEditSecondDateInitFixed;
    protected ASPxLabel ASPxLabelSecondDateEndFixed;
    protected ASPxTimeEdit ASPxTimeEditSecondDateEndFixed;
    protected ASPxLabel ASPxLabelWorkHours0;
    protected ASPxTextBox ASPxTextBoxMinFunc;
    protected ASPxLabel ASPxLabelWorkHours1;
    protected ASPxTextBox ASPxTextBoxMaxFunc;
    protected ASPxCheckBox ASPxCheckBoxScales;
    protected Label Label1;
    protected ASPxLabel ASPxLabelEntryHour;
    protected ASPxTimeEdit ASPxTimeEditEntryHour;
    protected ASPxLabel ASPxLabelOutHour;
    protected ASPxTimeEdit ASPxTimeEditExitHour;
    protected ASPxLabel ASPxLabelTolBeforeEntry;
    protected ASPxTimeEdit ASPxTimeEditToleranceBeforeEntry;
    protected ASPxLabel ASPxLabelTolBeforeOut;
    protected ASPxTimeEdit ASPxTimeEditToleranceBeforeExit;
    protected ASPxLabel ASPxLabelTolAfterEntry;
    protected ASPxTimeEdit ASPxTimeEditToleranceAfterEntry;
    protected ASPxLabel ASPxLabelAfterOut;
    protected ASPxTimeEdit ASPxTimeEditToleranceAfterExit;
    protected Label Label3;
    protected ASPxLabel ASPxLabelBreakStart;
    protected ASPxTimeEdit ASPxTimeEditBreakStart;
    protected ASPxLabel ASPxLabelBreakType;
    protected ASPxComboBox ASPxComboBoxBreakType;
    protected ASPxLabel ASPxLabelTolerance;
    protected ASPxTimeEdit ASPxTimeEditBreakTolerance;
    protected ASPxCheckBox ASPxCheckBoxCountToRemoveLunchHour;
    protected ASPxCheckBox ASPxCheckBoxProccessTimeAndMovs;
    protected ASPxLabel ASPxLabelBreakEnd;
    protected ASPxTimeEdit ASPxTimeEditBreakEnd;
    protected ASPxLabel ASPxLabelBreakDuration;
    protected ASPxTimeEdit ASPxTimeEditBreakDuration;
    protected ASPxLabel ASPxLabelNotDiscount;
    protected ASPxTextBox ASPxTextBoxNotDiscount;
    protected ASPxButton ASPxButtonClear;
    protected ASPxButton ASPxButtonAddBreak;
    protected ASPxButton ASPxButtonChangeBreak;
    protected ASPxGridView ASPxGridView1;
    protected ASPxButton ASPxButtonDeleteBreak;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a live session or logic object nothing below can run, so the user is sent to
        // login with the "SessionExpired" key and the current local path.
        if (Session.IsNewSession || (TimeTrackLogic == null))
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // A new page instance is built for every request, so this lookup runs on each load, not
        // only the first.
        if (TreeDeps == null)
        {
            this.TreeDeps = this.ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        if (TreeDeps != null)
        {
            // The tree is rebound on postbacks and callbacks too, so the dropdown always has its
            // department nodes.
            TreeDeps.DataSource = dtDepartmentsTree;
            TreeDeps.DataBind();
        }

        // Defaults to "-1" so that a missing query value opens the page in create mode.
        idSchedule = "-1";
        try
        {
            if (Request.QueryString["idSchedule"] != null)
                idSchedule = Request.QueryString["idSchedule"].ToString();
        }
        catch (Exception ex)
        {
            // Any failure while reading the query value is logged and falls back to "-1", which
            // then makes the create permission the one that is checked.
            time.track.utils.Shared.Log.Error("Error getting idSchedule to add data to form: ", ex);
            idSchedule = "-1";
        }

        // Captions are set before the permission check, so even a refused user gets a localized
        // page behind the alert.
        loadLanguageResources();

        //Functionalities Check
        if ((!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate) && (idSchedule == "-1")) || (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesUpdate) && (idSchedule != "-1")))
        {
            //You are not allowed to access this page!
            this.ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", this.HomeUrl);
            // Stops here, leaving the form unbound; for example, idSchedule "15" without the
            // update function shows the alert and goes no further.
            return;
        }

        // The block below runs only on the initial GET; postbacks and callbacks keep the form
        // state they already have.
        if (!IsCallback && !IsPostBack)
        {
            // Expanding here, once, shows all departments open at first, while later requests keep
            // whatever the user expanded or collapsed.
            this.TreeDeps.ExpandAll();
            //Loading system audits 'Visualizar Página'
            string goalP = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddDailyPlan", "PT"));
            // The same two resource keys are formatted in each of the four languages so the audit
            // entry holds a text for every language.
            string goalE = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddDailyPlan", "EN"));
            string goalF = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddDailyPlan", "FR"));
            string goalS = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddDailyPlan", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, goalP, goalE, goalF, goalS, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            HasError = false;
            LoadAllAuxiliarItems();
            LoadSessionVariables();
            // Resets the selected break to "0" so that no break is marked as selected when the
            // page opens.
            sessionSelBreakId = "0";

            try
            {
                if (idSchedule != "-1" && idSchedule != null)
                {
                    //The info selected in the grid is used to fill the details
                    BindDetails(idSchedule);
                    // When a stored schedule is being edited, idDepartmentFormConsultAbsences is
                    // set to Oids.oidDepartment right after its details are bound.
                    idDepartmentFormConsultAbsences = Oids.oidDepartment;
                }
                else
                {
                    // For a new schedule each pair of fixed-period time editors is enabled only
                    // when its checkbox is checked, using the checkbox state that is already on
                    // the page.
                    if (ASPxCheckBoxFirstPeriod.Checked)
                    {
                        ASPxTimeEditFirstDateFixed.Enabled = true;
                        ASPxTimeEditSecondDateFixed.Enabled = true;
                    }
                    else
                    {
                        ASPxTimeEditFirstDateFixed.Enabled = false;
                        ASPxTimeEditSecondDateFixed.Enabled = false;
                    }

                    if (ASPxCheckBoxSecondPeriod.Checked)
                    {
                        ASPxTimeEditSecondDateInitFixed.Enabled = true;
                        ASPxTimeEditSecondDateEndFixed.Enabled = true;
                    }
                    else
                    {
                        ASPxTimeEditSecondDateInitFixed.Enabled = false;
                        ASPxTimeEditSecondDateEndFixed.Enabled = false;
                    }

                    EnableWeek();
                    EnableMonth();
                }
            }
            catch (Exception)
            {
                // Any exception while loading the form sends the user back to the schedule list
                // instead of showing a half-filled page.
                Page.Response.Redirect("ShowSchedules.aspx");
            }
        }

        // color
        String color = ASPxComboBoxColor.SelectedItem.Text.ToString();
        // Each combo's background is set to the color named by its own selected text, and because
        // this runs on every request it follows the latest selection.
        ASPxComboBoxColor.BackColor = System.Drawing.Color.FromName(color);

        String textColor = ASPxComboBoxTextColor.SelectedItem.Text.ToString();
        ASPxComboBoxTextColor.BackColor = System.Drawing.Color.FromName(textColor);

        if (idSchedule != "-1")
        {
            // This must come after loadLanguageResources, which sets the title to AddDailyPlan; in
            // edit mode it is replaced with DailyChangePlan.
            Label28.Text = Resx.DailyChangePlan;
        }

        // The breaks grid has no data source of its own between requests, so it is rebound from
        // the session table each time to keep its rows after postbacks.
        if (sessionDataTableBreaks != null)
        {
            ASPxGridView1.DataSource = sessionDataTableBreaks;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// Sets the text of every label, checkbox, button and grid caption on the page from the Resx
    /// resources.
    /// </summary>
    private void loadLanguageResources()
    {
        // Called first, so that the Resx lookups below are made after the language has been set.
        setLanguageFromSelect();

        //general
        Label28.Text = Resx.AddDailyPlan;
        // Only the name label gets a leading asterisk.
        ASPxLabelName.Text = "*" + Resx.Name + ":";
        ASPxLabelWorkHours0.Text = Resx.MinimumOfEmployees + ":";
        ASPxLabel1.Text = Resx.TheDayShiftTime + ":";
        ASPxLabelWorkHours.Text = Resx.WorkHours + ":";
        ASPxLabelWorkWeek.Text = Resx.WeeklyWorkingHours + ":";
        ASPxLabelWorkHours1.Text = Resx.MaximumOfEmployees + ":";
        ASPxLabelDepartamento.Text = Resx.Departments + ":";
        ASPxLabelToleranceWeekIsento.Text = Resx.ToleranceWeekIsento + ":";
        ASPxCheckBoxMonthIsento.Text = Resx.MonthlyTimeFree;
        ASPxLabelMinMonthWorkHours.Text = Resx.MonthlyWorkingHours + ":";
        ASPxLabelToleranceMonthIsento.Text = Resx.MonthlyExemptTolerance + ":";
        ASPxCheckBoxWithoutH.Text = Resx.ExemptOfSchedule;
        ASPxCheckBoxScales.Text = Resx.IncludeInGenerationScales;
        ASPxCheckBoxIsentWeek.Text = Resx.ExemptOfWeeklySchedule;
        ASPxLabelPauseTime.Text = Resx.PauseIsentTime + ":";
        ASPxLabelWorkHours2.Text = Resx.TimeColor + ":";
        ASPxCheckBoxPreviousDay.Text = Resx.Daybefore;
        ASPxCheckBoxRestWeek.Text = Resx.WeekRest;
        ASPxCheckBoxRestRequired.Text = Resx.WeekRest2;
        ASPxCheckBoxCountAsNightHours.Text = Resx.CountAsNightHours;

        //working hours
        Label1.Text = Resx.WorkHours;
        ASPxLabelAbrev.Text = Resx.AbbreviationOfTheScale + ":";
        ASPxTextBoxAbrev.ToolTip = Resx.NoteMaxCharsSchedule;
        ASPxLabelEntryHour.Text = Resx.EntryHour + ":";
        ASPxLabelTolBeforeEntry.Text = Resx.ToleranceBeforeIn + ":";
        ASPxLabelTolAfterEntry.Text = Resx.ToleranceAfterIn + ":";
        ASPxLabelOutHour.Text = Resx.ExitHour + ":";
        ASPxLabelTolBeforeOut.Text = Resx.ToleranceBeforeOut + ":";
        ASPxLabelAfterOut.Text = Resx.ToleranceAfterOut + ":";
        ASPxLabelTextColor.Text = Resx.TextColor + ":";
        ASPxCheckBoxIgnorePause.Text = Resx.IgnoreBreakHours;
        ASPxCheckBoxFirstPeriod.Text = Resx.FixPeriod;
        ASPxCheckBoxSecondPeriod.Text = Resx.FixPeriod2;
        ASPxLabelFirstDateFixed.Text = Resx.FixPeriodBegin + ":";
        ASPxLabelSecondDateFixed.Text = Resx.FixPeriodEnd + ":";
        ASPxLabelSecondDateInitFixed.Text = Resx.FixPeriod2Begin + ":";
        ASPxLabelSecondDateEndFixed.Text = Resx.FixPeriod2End + ":";

        //breaks
        Label3.Text = Resx.Breaks;
        ASPxLabelBreakStart.Text = Resx.StartTime + ":";
        ASPxLabelBreakEnd.Text = Resx.EndTime + ":";
        ASPxButtonClear.Text = Resx.Clean;
        ASPxButtonAddBreak.Text = Resx.Add;
        ASPxButtonChangeBreak.Text = Resx.Change;
        ASPxButtonDeleteBreak.Text = Resx.Delete;
        ButtonBack.Text = Resx.Back;
        ButtonSave.Text = Resx.Save;
        ASPxLabelBreakType.Text = Resx.Type + ":";

        //grid break
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        // This replaces the Summary.Text that was set to NoDataForPages above, so Page02Records is
        // the text the pager summary gets.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;


        // break definition
        ASPxLabelBreakDuration.Text = Resx.Duration + ":";
        ASPxLabel3.Text = Resx.Code + ":";
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
        ASPxLabelTolerance.Text = Resx.Tolerance + ":";
        ASPxLabelNotDiscount.Text = Resx.NotDiscountPauseTime + ":";
        ASPxCheckBoxAvailableToAll.Text = Resx.availableToAllDepartments;

        // Grid column captions are set at run time by matching each column's Name to one of four
        // keys.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // The runtime type name must be exactly "GridViewDataTextColumn", so columns of any
            // other type, subclasses included, keep the caption from markup.
            if (ASPxGridView1.Columns[i].GetType().Name == "GridViewDataTextColumn")
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("breakTypeString"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.BreakType;
                }
                // For example, a text column whose Name is "entryHour" gets the StartTime caption,
                // the same text as the break start label.
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("entryHour"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.StartTime;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("exitHour"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.EndTime;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("duration"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Duration;
                }
            }
        } //for        
    }
}
