/*
 * Backs the page that creates or edits a scales service: its name, description, minimum and
 * maximum employee counts, the schedules it uses on each weekday and on holidays, and the rules it
 * applies with their display colours. Page_Load reads the idService query value, where "-1" means
 * a new service. It fills the combos through InitData and, for an existing service, loads both
 * sub-tables through BindDetails. The schedule and rule buttons change only the page-level tables
 * dtScalesSchedules and dtScalesServicesRules, rebind their grids and write one audit entry in
 * four languages per change. Nothing reaches the database until ButtonSave_Click, which adds or
 * updates the service and then deletes and re-inserts every schedule and rule from those tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;


/// <summary>
/// The click handlers use dtScalesSchedules, dtScalesServicesRules, drScaleScervices and dtColors
/// as they stand, without fetching them again. Each handler therefore depends on those tables still
/// holding the rows placed there by earlier requests. Only idServices is rebuilt from the request
/// each time.
/// </summary>
public class ServiceScales_AddServices : BasePage
{
    /// <summary>
    /// Id of the service being edited, or "-1" for a new one. Page_Load resets it from the query
    /// string on every request. ButtonSave_Click replaces "-1" with the id returned by
    /// AddScalesServices, so the schedule and rule writes at the end of that same handler use the
    /// new id.
    /// </summary>
    private string idServices;

    /// <summary>
    /// Controls declared in the markup, each bound to the control with the same ID. The handlers
    /// read the day checkboxes, spin edits and combos directly. The day checkboxes' Text, set in
    /// loadLanguageResources, also feeds the schedule audit text.
    /// </summary>
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelName;
    protected ASPxTextBox ASPxTextBoxName;
    protected ASPxLabel ASPxLabelMinColab;
    protected ASPxSpinEdit ASPxSpinEditMinColab;
    protected ASPxLabel ASPxLabelDescr;
    protected ASPxTextBox ASPxTextBoxDescr;
    protected ASPxLabel ASPxLabelMaxColab;
    protected ASPxSpinEdit ASPxSpinEditMaxColab;
    protected System.Web.UI.WebControls.Label Label1;
    protected ASPxCheckBox ASPxCheckBoxMonday;
    protected ASPxCheckBox ASPxCheckBoxThursday;
    protected ASPxCheckBox ASPxCheckBoxSunday;
    protected ASPxLabel ASPxLabelSchedule;
    protected ASPxComboBox ASPxComboBoxSchedule;
    protected ASPxCheckBox ASPxCheckBoxTuesday;
    protected ASPxCheckBox ASPxCheckBoxFriday;
    protected ASPxCheckBox ASPxCheckBoxHoliday;
    protected ASPxLabel ASPxLabelEfetive;
    /// <summary>
    /// Employee count for the schedule being added or edited. The handlers pass its Text to
    /// Convert.ToInt32, so the text has to be a whole number for a schedule to be added or changed.
    /// </summary>
    protected ASPxSpinEdit ASPxSpinEditEfetive;
    protected ASPxCheckBox ASPxCheckBoxWednesday;
    protected ASPxCheckBox ASPxCheckBoxSaturday;
    protected ASPxButton ButtonNewSchedule;
    protected ASPxButton ButtonEditSchedule;
    protected ASPxButton ButtonDeleteSchedule;
    protected ASPxGridView ASPxGridViewSchedules;
    protected System.Web.UI.WebControls.Label LabelRules;
    protected ASPxLabel ASPxLabelRule;
    protected ASPxComboBox ASPxComboBoxRule;
    protected ASPxLabel ASPxLabelBackColor;
    protected ASPxComboBox ASPxComboBoxBackColor;
    protected ASPxLabel ASPxLabelValue1;
    /// <summary>
    /// First rule value. It is hours for the two hour-count rules and the rest-hours rule, days for
    /// the rest-days rule, and the working-day count for the mandatory-rest rule. It is stored as
    /// the part of restrictions before the '|'.
    /// </summary>
    protected ASPxSpinEdit ASPxSpinEditValue1;
    protected ASPxLabel ASPxLabelTextColor;
    protected ASPxComboBox ASPxComboBoxTextColor;
    protected ASPxLabel ASPxLabelValue2;
    /// <summary>
    /// Second rule value, stored after the '|' in restrictions. Only the mandatory-rest rule uses
    /// it in its description, where it is the number of rest days.
    /// </summary>
    protected ASPxSpinEdit ASPxSpinEditValue2;
    protected ASPxButton ButtonNewRule;
    protected ASPxButton ButtonEditRule;
    protected ASPxButton ButtonDeleteRule;
    protected ASPxGridView ASPxGridViewRules;

    /// <summary>
    /// Runs on every request, postbacks and callbacks included, and runs before the button
    /// handlers. That is why idServices, the rebound grids and the colour combo BackColor values
    /// that the handlers read are all set here first.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Checks if there is a connection with Logic, if there is not then redirects for Login page.
        if (TimeTrackLogic == null)
        {
            // Without the logic object no data call below can run. The user is sent to the login
            // page with the current local path passed along to RedirectToLoginN, and the rest of
            // the load is skipped.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // "-1" is the marker for a new service that the rest of the class tests for. It is set
        // before reading the query string, so a missing or unreadable value leaves the page in add
        // mode.
        idServices = "-1";
        try
        {
            // Any non-null value is taken as it is, without checking its form. If no service
            // matches it, BindDetails returns before filling the fields.
            if (Request.QueryString["idService"] != null)
            {
                idServices = Request.QueryString["idService"].ToString();
            }
        }
        catch (Exception ex)
        {
            // A failure while reading the query string is logged and the page falls back to add
            // mode.
            time.track.utils.Shared.Log.Error("Error getting idSchedule to add data to form: ", ex);
            idServices = "-1";
        }

        // Runs on every request, before the licence check and before any data call, so every later
        // label and alert text is read after the language has been set.
        loadLanguageResources();

        // Verify if user is allowed to use this module
        if (!(TimeTrackLogic.IsCloud() || TimeTrackLogic.fLicence.ModuleScalesServices))
        {
            // Access needs either cloud mode or the ModuleScalesServices licence flag. Otherwise
            // an alert points back to HomeUrl, and the return skips filling the form, rebinding
            // the grids and painting the colour combos.
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Callbacks come from the grids and do not rebuild the form. Only the first, non-postback
        // request fills it.
        if (!IsCallback)
        {
            if (!IsPostBack)
            {
                // LoadInitData runs before InitData and BindDetails, so both tables and grids
                // exist even for a new service. For an existing service, BindDetails then replaces
                // both tables with the stored rows.
                LoadInitData();

                InitData();

                // Only an edit request, one that carries a service id, loads the stored service
                // into the form.
                if (idServices != "-1" && idServices != null)
                {
                    BindDetails(idServices);
                }
            }
        }

        // On later requests both grids get their data source again from the working tables.
        // FocusedRowIndex and GetRowValues in the handlers, and the row and cell events below,
        // read from that bound data. The null checks skip a grid whose table was never loaded.
        if (IsPostBack || IsCallback)
        {
            if (dtScalesSchedules != null)
            {
                ASPxGridViewSchedules.DataSource = dtScalesSchedules;
                ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
                ASPxGridViewSchedules.DataBind();
            }
            if (dtScalesServicesRules != null)
            {
                ASPxGridViewRules.DataSource = dtScalesServicesRules;
                ASPxGridViewRules.KeyFieldName = "idScalesServicesRules";
                ASPxGridViewRules.DataBind();
            }
        }

        // Paints each colour combo with the colour named by its selected item. ButtonNewRule_Click
        // and ButtonEditRule_Click read these BackColor values back through
        // ColorTranslator.ToHtml. Because Page_Load runs before those click handlers, the colour
        // they save is the one picked in this request. For example, a selected item named Red sets
        // BackColor to Color.FromName("Red").
        if (ASPxComboBoxBackColor.SelectedItem.Text != null)
        { 
            string backColor = ASPxComboBoxBackColor.SelectedItem.Text.ToString();
            ASPxComboBoxBackColor.BackColor = Color.FromName(backColor);
        }

        // Same step for the text-colour combo. Its BackColor, not its ForeColor, is what the rule
        // handlers take as the chosen text colour.
        if (ASPxComboBoxTextColor.SelectedItem.Text != null)
        {
            string textColor = ASPxComboBoxTextColor.SelectedItem.Text.ToString();
            ASPxComboBoxTextColor.BackColor = Color.FromName(textColor);
        }
    }

    /// <summary>
    /// Loads one stored service for editing: both sub-tables, a display description for each rule
    /// row, and the service's own fields, then binds both grids. It is called only from Page_Load
    /// on the first request, after LoadInitData and InitData.
    /// </summary>
    private void BindDetails(string idServices)
    {
        //Gets GetScalesServicesSchedulesInfo and setups the grid
        dtScalesSchedules = TimeTrackLogic.Logic.DbMethods.GetScalesServicesSchedulesInfo(idServices);

        //Gets GetScalesServicesRules and setups the grid
        dtScalesServicesRules = TimeTrackLogic.Logic.DbMethods.GetScalesServicesRules(idServices);

        // Stored rule rows carry only the packed restrictions string, so a readable description is
        // rebuilt here for each rule type. The texts match the ones ButtonNewRule_Click and
        // ButtonEditRule_Click write. A row whose idScalesRules matches none of the listed ids
        // gets an empty description.
        if (dtScalesServicesRules != null)
        {
            for (int i = 0; i < dtScalesServicesRules.Rows.Count; i++)
            {
                string description = "";

                // restrictions holds two values joined with '|', as written by the rule handlers.
                // Split puts the first value at index 0 and the second at index 1; for example,
                // "8|2" gives ["8", "2"]. A string with no '|' yields a one-element array, which
                // covers every branch except the mandatory-rest one.
                string[] restrictions = dtScalesServicesRules.Rows[i]["restrictions"].ToString().Split('|');

                //Weekly Hours
                if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberWeekHours)
                {
                    description = String.Format("{0} horas semanais", restrictions[0]);
                }
                //Monthly Hours
                else if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberMonthHours)
                {
                    description = String.Format("{0} horas mensais", restrictions[0]);
                }
                //Number of hours of rest between shifts
                else if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts)
                {
                    description = String.Format("{0} horas de descanso entre turnos", restrictions[0]);
                }
                //Number of days of rest between different shifts
                else if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts)
                {
                    description = String.Format("{0} dias de descanso entre turnos", restrictions[0]);
                }
                //Number of days of mandatory rest after X working days
                else if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
                {
                    // The two values are used in reverse order: restrictions[1] is the number of
                    // rest days and restrictions[0] the number of working days. For example, "6|1"
                    // produces "1 dia(s) de descanso obrigatório após 6 dia(s) de trabalho".
                    description = String.Format("{0} dia(s) de descanso obrigatório após {1} dia(s) de trabalho", restrictions[1], restrictions[0]);
                }
                //Aniversários
                else if (dtScalesServicesRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesEmployeeBirthday)
                {
                    // The birthday rule uses neither value, so its description is just the
                    // localized label.
                    description = Resx.Birthdays;
                }


                // Written back into the table. The rules grid shows this column, and
                // ButtonDeleteRule_Click reads it from the grid for its audit text.
                dtScalesServicesRules.Rows[i]["description"] = description;
            }
        }

        //Gets GetScalesServicesByID and set up the information
        DataTable dtScaleScervices = TimeTrackLogic.Logic.DbMethods.GetScalesServicesByID(idServices);
        // An empty result makes Rows[0] throw. The catch then returns with the form fields and
        // grids untouched, although both tables were already replaced above, so the grids show the
        // new tables only after the next postback rebinds them.
        try
        {
            // Kept in drScaleScervices because ButtonSave_Click compares this row with the edited
            // fields to build its change audit.
            drScaleScervices = dtScaleScervices.Rows[0];
        }
        catch (Exception)
        {
            return;
        }

        ASPxTextBoxName.Text = drScaleScervices["name"].ToString();
        ASPxTextBoxDescr.Text = drScaleScervices["description"].ToString();
        // The spin edits receive the stored counts as ints. ButtonSave_Click later compares their
        // Text with this row's column text to decide whether the counts changed.
        ASPxSpinEditMinColab.Value = Convert.ToInt32(drScaleScervices["minEmpQuant"]);
        ASPxSpinEditMaxColab.Value = Convert.ToInt32(drScaleScervices["maxEmpQuant"]);



        // Both grids are bound only after the fields are filled, so a missing service row leaves
        // them showing the tables bound by LoadInitData.
        ASPxGridViewSchedules.DataSource = dtScalesSchedules;
        ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
        ASPxGridViewSchedules.DataBind();

        ASPxGridViewRules.DataSource = dtScalesServicesRules;
        ASPxGridViewRules.KeyFieldName = "idScalesServicesRules";
        ASPxGridViewRules.DataBind();
        return;
    }

    /// <summary>
    /// Loads the initial information set up
    /// </summary>
    private void LoadInitData()
    {
        //Gets GetScalesServicesSchedulesInfo and setups the grid
        dtScalesSchedules = TimeTrackLogic.Logic.DbMethods.GetScalesServicesSchedulesInfo("00000000-0000-0000-0000-000000000000");
        // The tables fetched just above with a fixed key are bound so both grids have their
        // columns on a first visit. For a new service they remain the working tables that
        // ButtonNewSchedule_Click and ButtonNewRule_Click add rows to.
        ASPxGridViewSchedules.DataSource = dtScalesSchedules;
        ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
        ASPxGridViewSchedules.DataBind();

        //Gets GetScalesServicesRules and setups the grid
        dtScalesServicesRules = TimeTrackLogic.Logic.DbMethods.GetScalesServicesRules("00000000-0000-0000-0000-000000000000");
        // Same for the rules grid. Its key column is idScalesServicesRules, which
        // ButtonEditRule_Click and ButtonDeleteRule_Click read from the focused row.
        ASPxGridViewRules.DataSource = dtScalesServicesRules;
        ASPxGridViewRules.KeyFieldName = "idScalesServicesRules";
        ASPxGridViewRules.DataBind();
    }

    /// <summary>
    /// Initializes form data. Called on Page_Load
    /// </summary>
    private void InitData()
    {
        // Called only on the first request. The schedule combo gets the schedules returned by
        // getAllSchedules, with idSchedules as value and name as text. ButtonNewSchedule_Click and
        // ButtonEditSchedule_Click read back both the value and the text.
        ASPxComboBoxSchedule.Items.Clear();
        ASPxComboBoxSchedule.DataSource = TimeTrackLogic.Logic.DbMethods.getAllSchedules(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments, true);
        ASPxComboBoxSchedule.ValueField = "idSchedules";
        ASPxComboBoxSchedule.TextField = "name";
        ASPxComboBoxSchedule.DataBind();

        //Select Normal Schedule as default
        ASPxComboBoxSchedule.Value = Oids.oidSchedules;


        // Rule types arrive with their stored names. The loop swaps the name of each known type
        // for its Resx label in the page language and leaves any other type's name as stored.
        DataTable dtScheduleServiceRules = TimeTrackLogic.Logic.DbMethods.GetScalesRules();

        if (dtScheduleServiceRules != null)
        {
            for (int i = 0; i < dtScheduleServiceRules.Rows.Count; i++)
            {                
                if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberWeekHours)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.NumberWeekHours;
                }
                else if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberMonthHours)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.NumberMonthHours;
                }
                else if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.NumberOfHoursOfRestBetweenShifts;
                }
                else if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.NumberOfDaysBetweenDifferentShifts;
                }
                else if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.NumberOfDaysOfMandatoryRestAfterXWorkingDays;
                }
                else if (dtScheduleServiceRules.Rows[i]["idScalesRules"].ToString() == Oids.oidScalesRulesEmployeeBirthday)
                {
                    dtScheduleServiceRules.Rows[i]["name"] = Resx.Birthdays;
                }
            }
        }

        // The rule combo's value is idScalesRules, the key the rule handlers compare against the
        // Oids constants to build descriptions and to reject a second rule of the same type.
        ASPxComboBoxRule.Items.Clear();
        ASPxComboBoxRule.DataSource = dtScheduleServiceRules;
        ASPxComboBoxRule.TextField = "name";
        ASPxComboBoxRule.ValueField = "idScalesRules";
        ASPxComboBoxRule.DataBind();


        //Populate with the colors
        List<string> colors = Utils.FinalColorList();

        // A one-column table of colour names from Utils.FinalColorList, shared by both colour
        // combos. Page_Load turns the selected name into a Color with Color.FromName.
        dtColors = new DataTable();
        dtColors.Columns.Add("name", typeof(String));

        foreach (String colorname in colors)
        {

            dtColors.Rows.Add(colorname);
        }



        //BackColor
        ASPxComboBoxBackColor.TextField = "name";
        ASPxComboBoxBackColor.DataSource = dtColors;
        ASPxComboBoxBackColor.DataBind();
        // Selecting index 0 on both combos makes the first colour the default for new rules. It
        // also gives Page_Load's colour step a selected item in this same request, because that
        // step runs after InitData returns.
        ASPxComboBoxBackColor.SelectedIndex = 0;

        //Letter color
        ASPxComboBoxTextColor.TextField = "name";
        ASPxComboBoxTextColor.DataSource = dtColors;
        ASPxComboBoxTextColor.DataBind();
        ASPxComboBoxTextColor.SelectedIndex = 0;
    }

    /// <summary>
    /// Adds the schedule chosen in the combo, with the ticked days and the employee count, to
    /// dtScalesSchedules in memory and writes a create audit entry. The database is changed only by
    /// ButtonSave_Click.
    /// </summary>
    protected void ButtonNewSchedule_Click(object sender, EventArgs e)
    {
        //If the selected item is not null
        if (ASPxComboBoxSchedule.SelectedItem.Text != null)
        {
            //if already has the schedule, it says it in an alert message
            if (dtScalesSchedules.Select("idSchedules = '" + (ASPxComboBoxSchedule.SelectedItem.Value).ToString() + "'").Length > 0)
            {
                // Reached when a row with the same idSchedules already exists, whether added here
                // or loaded by BindDetails. The alert text is a fixed Portuguese string, and
                // nothing is added or audited.
                ShowAlertBox("Já tem o horário associado!", "Warning", "");
                return;
            }

            // The grid key idScalesServicesSchedules is set to the schedule id itself. The
            // duplicate check above keeps that key unique for rows added on this page.
            System.Data.DataRow row = dtScalesSchedules.NewRow();
            row["idScalesServicesSchedules"] = (ASPxComboBoxSchedule.SelectedItem.Value).ToString();
            // For a new service the row gets a fresh GUID as its owner id. The save loop in
            // ButtonSave_Click does not read this column; it passes the page's idServices instead.
            row["id_ScalesServices"] = idServices == "-1" ? Guid.NewGuid().ToString() : idServices;
            row["idSchedules"] = (ASPxComboBoxSchedule.SelectedItem.Value).ToString();
            row["schedule"] = ASPxComboBoxSchedule.SelectedItem.Text;
            row["seg"] = ASPxCheckBoxMonday.Checked;
            row["ter"] = ASPxCheckBoxTuesday.Checked;
            row["qua"] = ASPxCheckBoxWednesday.Checked;
            row["qui"] = ASPxCheckBoxThursday.Checked;
            row["sex"] = ASPxCheckBoxFriday.Checked;
            row["sab"] = ASPxCheckBoxSaturday.Checked;
            row["dom"] = ASPxCheckBoxSunday.Checked;
            // One checkbox fills all three holiday columns: fer, vFer and aFer.
            row["fer"] = ASPxCheckBoxHoliday.Checked;
            row["vFer"] = ASPxCheckBoxHoliday.Checked;
            row["aFer"] = ASPxCheckBoxHoliday.Checked;
            // Convert.ToInt32 on the spin edit's Text, so the row is added only when the text
            // parses as an integer.
            row["numberOfEmpl"] = Convert.ToInt32(ASPxSpinEditEfetive.Text);


            // The row goes into the table first, and the grid is then rebound from it so the new
            // schedule shows in this response.
            dtScalesSchedules.Rows.Add(row);

            ASPxGridViewSchedules.DataSource = dtScalesSchedules;
            ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
            ASPxGridViewSchedules.DataBind();

            //Track changes
            string daysChanged = "";

            // Builds a list of the ticked day labels, each followed by " ; ". For example, Monday
            // and Friday ticked give "Monday ; Friday ; ". The labels come from
            // loadLanguageResources, so the day names are in the page language in all four audit
            // texts.
            if (ASPxCheckBoxMonday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxMonday.Text + " ; ";
            }
            if (ASPxCheckBoxTuesday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxTuesday.Text + " ; ";
            }
            if (ASPxCheckBoxWednesday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxWednesday.Text + " ; ";
            }
            if (ASPxCheckBoxThursday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxThursday.Text + " ; ";
            }
            if (ASPxCheckBoxFriday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxFriday.Text + " ; ";
            }
            if (ASPxCheckBoxSaturday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxSaturday.Text + " ; ";
            }
            if (ASPxCheckBoxSunday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxSunday.Text + " ; ";
            }
            if (ASPxCheckBoxHoliday.Checked)
            {
                daysChanged = daysChanged + ASPxCheckBoxHoliday.Text + " ; ";
            }

            // ScheduleServiceCreated is formatted once per language code, with the schedule name,
            // the employee-count text and the day list as its three arguments.
            string logPT = String.Format(Shared.Rm_GetString("ScheduleServiceCreated", "PT"), ASPxComboBoxSchedule.SelectedItem.Text, ASPxSpinEditEfetive.Text, daysChanged);
            string logEN = String.Format(Shared.Rm_GetString("ScheduleServiceCreated", "EN"), ASPxComboBoxSchedule.SelectedItem.Text, ASPxSpinEditEfetive.Text, daysChanged);
            string logFR = String.Format(Shared.Rm_GetString("ScheduleServiceCreated", "FR"), ASPxComboBoxSchedule.SelectedItem.Text, ASPxSpinEditEfetive.Text, daysChanged);
            string logES = String.Format(Shared.Rm_GetString("ScheduleServiceCreated", "ES"), ASPxComboBoxSchedule.SelectedItem.Text, ASPxSpinEditEfetive.Text, daysChanged);
            // One audit call carries all four texts, the create type, the logged-in user and the
            // source "Portal".
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
        }
       
    }

    /// <summary>
    /// Removes the focused schedule row from dtScalesSchedules and audits the removal. The stored
    /// rows stay as they are until ButtonSave_Click replaces them all.
    /// </summary>
    protected void ButtonDeleteSchedule_Click(object sender, EventArgs e)
    {
        try
        {
            // The id stays "0" when no row is focused. If no row has the key being searched for,
            // nothing is removed or audited.
            String id = "0";

            // Page_Load rebinds the grid before this handler runs, so the focused index refers to
            // the rows currently in the table.
            int focusedRow = ASPxGridViewSchedules.FocusedRowIndex;
            if (focusedRow > -1)
            {
                id = ASPxGridViewSchedules.GetRowValues(focusedRow, "idScalesServicesSchedules").ToString();
            }

            DataRow[] selectRow = dtScalesSchedules.Select("idScalesServicesSchedules = '" + id + "'");
            if (selectRow.Length != 0)
            {
                //Track changes
                string scheduleDeleted = selectRow[0]["schedule"].ToString();

                // The schedule name was captured before Remove for use in the audit text. The grid
                // is then rebound so the row disappears from the page.
                dtScalesSchedules.Rows.Remove(selectRow[0]);
                ASPxGridViewSchedules.DataSource = dtScalesSchedules;
                ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
                ASPxGridViewSchedules.DataBind();

                string logPT = String.Format(Shared.Rm_GetString("ScheduleDeleted", "PT"), scheduleDeleted);
                string logEN = String.Format(Shared.Rm_GetString("ScheduleDeleted", "EN"), scheduleDeleted);
                string logFR = String.Format(Shared.Rm_GetString("ScheduleDeleted", "FR"), scheduleDeleted);
                string logES = String.Format(Shared.Rm_GetString("ScheduleDeleted", "ES"), scheduleDeleted);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged, and the user sees no alert.
            time.track.utils.Shared.Log.Error("An error has ocur on simpleButtonDeleteSchedule_Click!", ex);
        }
    }

    /// <summary>
    /// Overwrites the focused schedule row with the current form values and writes one update audit
    /// entry listing each field that changed. Nothing is stored until ButtonSave_Click.
    /// </summary>
    protected void ButtonEditSchedule_Click(object sender, EventArgs e)
    {
        try
        {
            // The id stays "0" when no row is focused, and then only a row with that key would be
            // edited.
            String id = "0";

            int focusedRow = ASPxGridViewSchedules.FocusedRowIndex;
            if (focusedRow > -1)
            {
                id = ASPxGridViewSchedules.GetRowValues(focusedRow, "idScalesServicesSchedules").ToString();
            }

            //Track changes
            string changesPT = "";
            string changesEN = "";
            string changesFR = "";
            string changesES = "";

            // The change list is built once per language, PT then EN, FR and ES, with lang changed
            // between passes. Each pass makes the same comparisons, so a change to one pass has to
            // be repeated in the other three.
            string lang = "PT";

            DataRow[] selectRow = dtScalesSchedules.Select("idScalesServicesSchedules = '" + id + "'");
            if (selectRow.Length != 0)
            {
                // Only one row per schedule is kept, as in ButtonNewSchedule_Click.
                DataRow[] sameSchedule = dtScalesSchedules.Select("idSchedules = '" + (ASPxComboBoxSchedule.SelectedItem.Value).ToString() + "'");
                // Rejects a switch to a schedule that another row already uses, while letting the
                // same row keep its own schedule. Comparing DataRow references rather than keys
                // tells the two cases apart.
                if (sameSchedule.Length > 0 && sameSchedule[0] != selectRow[0])
                {
                    // Returns before any audit text is built or any row value changes.
                    ShowAlertBox("Já tem o horário associado!", "Warning", "");
                    return;
                }
                //---------------Track changes----------------
                if (selectRow[0]["schedule"].ToString() != ASPxComboBoxSchedule.SelectedItem.Text)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Schedule", lang), selectRow[0]["schedule"].ToString(), ASPxComboBoxSchedule.SelectedItem.Text);
                }
                // Day flags are compared as text: the stored value's ToString against
                // Checked.ToString(), for example "True" against "False". Each difference adds one
                // ChangedField entry built from the field label, the old value and the new value.
                if (selectRow[0]["seg"].ToString() != ASPxCheckBoxMonday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Monday2", lang), selectRow[0]["seg"].ToString(), ASPxCheckBoxMonday.Checked.ToString());
                }
                if (selectRow[0]["ter"].ToString() != ASPxCheckBoxTuesday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Tuesday2", lang), selectRow[0]["ter"].ToString(), ASPxCheckBoxTuesday.Checked.ToString());
                }
                if (selectRow[0]["qua"].ToString() != ASPxCheckBoxWednesday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Wednesday2", lang), selectRow[0]["qua"].ToString(), ASPxCheckBoxWednesday.Checked.ToString());
                }
                if (selectRow[0]["qui"].ToString() != ASPxCheckBoxThursday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Thursday2", lang), selectRow[0]["qui"].ToString(), ASPxCheckBoxThursday.Checked.ToString());
                }
                if (selectRow[0]["sex"].ToString() != ASPxCheckBoxFriday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Friday2", lang), selectRow[0]["sex"].ToString(), ASPxCheckBoxFriday.Checked.ToString());
                }
                if (selectRow[0]["sab"].ToString() != ASPxCheckBoxSaturday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Saturday2", lang), selectRow[0]["sab"].ToString(), ASPxCheckBoxSaturday.Checked.ToString());
                }
                if (selectRow[0]["dom"].ToString() != ASPxCheckBoxSunday.Checked.ToString())
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Sunday2", lang), selectRow[0]["dom"].ToString(), ASPxCheckBoxSunday.Checked.ToString());
                }
                if (selectRow[0]["fer"].ToString() != ASPxCheckBoxHoliday.Checked.ToString())
                {
                    // Only fer is compared. vFer and aFer are set from the same checkbox when the
                    // row is updated.
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Holiday", lang), selectRow[0]["fer"].ToString(), ASPxCheckBoxHoliday.Checked.ToString());
                }
                // Both sides are converted to int, so a stored 5 and the text "5" compare equal. A
                // non-numeric spin text throws here, before any row value changes, and the catch
                // below leaves the row as it was.
                if (Convert.ToInt32(selectRow[0]["numberOfEmpl"]) != Convert.ToInt32(ASPxSpinEditEfetive.Text))
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("EfectiveNo", lang), selectRow[0]["numberOfEmpl"].ToString(), ASPxSpinEditEfetive.Text);
                }
                //-------------------------------------------------------
                string logPT = String.Format(Shared.Rm_GetString("ScheduleServiceChanged", lang) + " {0}", changesPT);
                //EN
                lang = "EN";
                //---------------Track changes----------------
                if (selectRow[0]["schedule"].ToString() != ASPxComboBoxSchedule.SelectedItem.Text)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Schedule", lang), selectRow[0]["schedule"].ToString(), ASPxComboBoxSchedule.SelectedItem.Text);
                }
                if (selectRow[0]["seg"].ToString() != ASPxCheckBoxMonday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Monday2", lang), selectRow[0]["seg"].ToString(), ASPxCheckBoxMonday.Checked.ToString());
                }
                if (selectRow[0]["ter"].ToString() != ASPxCheckBoxTuesday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Tuesday2", lang), selectRow[0]["ter"].ToString(), ASPxCheckBoxTuesday.Checked.ToString());
                }
                if (selectRow[0]["qua"].ToString() != ASPxCheckBoxWednesday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Wednesday2", lang), selectRow[0]["qua"].ToString(), ASPxCheckBoxWednesday.Checked.ToString());
                }
                if (selectRow[0]["qui"].ToString() != ASPxCheckBoxThursday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Thursday2", lang), selectRow[0]["qui"].ToString(), ASPxCheckBoxThursday.Checked.ToString());
                }
                if (selectRow[0]["sex"].ToString() != ASPxCheckBoxFriday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Friday2", lang), selectRow[0]["sex"].ToString(), ASPxCheckBoxFriday.Checked.ToString());
                }
                if (selectRow[0]["sab"].ToString() != ASPxCheckBoxSaturday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Saturday2", lang), selectRow[0]["sab"].ToString(), ASPxCheckBoxSaturday.Checked.ToString());
                }
                if (selectRow[0]["dom"].ToString() != ASPxCheckBoxSunday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Sunday2", lang), selectRow[0]["dom"].ToString(), ASPxCheckBoxSunday.Checked.ToString());
                }
                if (selectRow[0]["fer"].ToString() != ASPxCheckBoxHoliday.Checked.ToString())
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Holiday", lang), selectRow[0]["fer"].ToString(), ASPxCheckBoxHoliday.Checked.ToString());
                }
                if (Convert.ToInt32(selectRow[0]["numberOfEmpl"]) != Convert.ToInt32(ASPxSpinEditEfetive.Text))
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("EfectiveNo", lang), selectRow[0]["numberOfEmpl"].ToString(), ASPxSpinEditEfetive.Text);
                }
                //-------------------------------------------------------
                string logEN = String.Format(Shared.Rm_GetString("ScheduleServiceChanged", lang) + " {0}", changesEN);
                //FR
                lang = "FR";
                //---------------Track changes----------------
                if (selectRow[0]["schedule"].ToString() != ASPxComboBoxSchedule.SelectedItem.Text)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Schedule", lang), selectRow[0]["schedule"].ToString(), ASPxComboBoxSchedule.SelectedItem.Text);
                }
                if (selectRow[0]["seg"].ToString() != ASPxCheckBoxMonday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Monday2", lang), selectRow[0]["seg"].ToString(), ASPxCheckBoxMonday.Checked.ToString());
                }
                if (selectRow[0]["ter"].ToString() != ASPxCheckBoxTuesday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Tuesday2", lang), selectRow[0]["ter"].ToString(), ASPxCheckBoxTuesday.Checked.ToString());
                }
                if (selectRow[0]["qua"].ToString() != ASPxCheckBoxWednesday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Wednesday2", lang), selectRow[0]["qua"].ToString(), ASPxCheckBoxWednesday.Checked.ToString());
                }
                if (selectRow[0]["qui"].ToString() != ASPxCheckBoxThursday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Thursday2", lang), selectRow[0]["qui"].ToString(), ASPxCheckBoxThursday.Checked.ToString());
                }
                if (selectRow[0]["sex"].ToString() != ASPxCheckBoxFriday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Friday2", lang), selectRow[0]["sex"].ToString(), ASPxCheckBoxFriday.Checked.ToString());
                }
                if (selectRow[0]["sab"].ToString() != ASPxCheckBoxSaturday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Saturday2", lang), selectRow[0]["sab"].ToString(), ASPxCheckBoxSaturday.Checked.ToString());
                }
                if (selectRow[0]["dom"].ToString() != ASPxCheckBoxSunday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Sunday2", lang), selectRow[0]["dom"].ToString(), ASPxCheckBoxSunday.Checked.ToString());
                }
                if (selectRow[0]["fer"].ToString() != ASPxCheckBoxHoliday.Checked.ToString())
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Holiday", lang), selectRow[0]["fer"].ToString(), ASPxCheckBoxHoliday.Checked.ToString());
                }
                if (Convert.ToInt32(selectRow[0]["numberOfEmpl"]) != Convert.ToInt32(ASPxSpinEditEfetive.Text))
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("EfectiveNo", lang), selectRow[0]["numberOfEmpl"].ToString(), ASPxSpinEditEfetive.Text);
                }
                //-------------------------------------------------------
                string logFR = String.Format(Shared.Rm_GetString("ScheduleServiceChanged", lang) + " {0}", changesFR);
                //ES
                lang = "ES";
                //---------------Track changes----------------
                if (selectRow[0]["schedule"].ToString() != ASPxComboBoxSchedule.SelectedItem.Text)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Schedule", lang), selectRow[0]["schedule"].ToString(), ASPxComboBoxSchedule.SelectedItem.Text);
                }
                if (selectRow[0]["seg"].ToString() != ASPxCheckBoxMonday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Monday2", lang), selectRow[0]["seg"].ToString(), ASPxCheckBoxMonday.Checked.ToString());
                }
                if (selectRow[0]["ter"].ToString() != ASPxCheckBoxTuesday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Tuesday2", lang), selectRow[0]["ter"].ToString(), ASPxCheckBoxTuesday.Checked.ToString());
                }
                if (selectRow[0]["qua"].ToString() != ASPxCheckBoxWednesday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Wednesday2", lang), selectRow[0]["qua"].ToString(), ASPxCheckBoxWednesday.Checked.ToString());
                }
                if (selectRow[0]["qui"].ToString() != ASPxCheckBoxThursday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Thursday2", lang), selectRow[0]["qui"].ToString(), ASPxCheckBoxThursday.Checked.ToString());
                }
                if (selectRow[0]["sex"].ToString() != ASPxCheckBoxFriday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Friday2", lang), selectRow[0]["sex"].ToString(), ASPxCheckBoxFriday.Checked.ToString());
                }
                if (selectRow[0]["sab"].ToString() != ASPxCheckBoxSaturday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Saturday2", lang), selectRow[0]["sab"].ToString(), ASPxCheckBoxSaturday.Checked.ToString());
                }
                if (selectRow[0]["dom"].ToString() != ASPxCheckBoxSunday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Sunday2", lang), selectRow[0]["dom"].ToString(), ASPxCheckBoxSunday.Checked.ToString());
                }
                if (selectRow[0]["fer"].ToString() != ASPxCheckBoxHoliday.Checked.ToString())
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Holiday", lang), selectRow[0]["fer"].ToString(), ASPxCheckBoxHoliday.Checked.ToString());
                }
                if (Convert.ToInt32(selectRow[0]["numberOfEmpl"]) != Convert.ToInt32(ASPxSpinEditEfetive.Text))
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("EfectiveNo", lang), selectRow[0]["numberOfEmpl"].ToString(), ASPxSpinEditEfetive.Text);
                }
                //-------------------------------------------------------
                string logES = String.Format(Shared.Rm_GetString("ScheduleServiceChanged", lang) + " {0}", changesES);

                // The grid key follows the newly chosen schedule id. This keeps the key equal to
                // idSchedules for rows added on this page.
                selectRow[0]["idScalesServicesSchedules"] = (ASPxComboBoxSchedule.SelectedItem.Value).ToString();
                // For a new service each edit gives the row another fresh GUID. The save loop does
                // not read this column.
                selectRow[0]["id_ScalesServices"] = idServices == "-1" ? Guid.NewGuid().ToString() : idServices;
                selectRow[0]["idSchedules"] = (ASPxComboBoxSchedule.SelectedItem.Value).ToString();
                selectRow[0]["schedule"] = (ASPxComboBoxSchedule.SelectedItem.Text);
                selectRow[0]["seg"] = ASPxCheckBoxMonday.Checked;
                selectRow[0]["ter"] = ASPxCheckBoxTuesday.Checked;
                selectRow[0]["qua"] = ASPxCheckBoxWednesday.Checked;
                selectRow[0]["qui"] = ASPxCheckBoxThursday.Checked;
                selectRow[0]["sex"] = ASPxCheckBoxFriday.Checked;
                selectRow[0]["sab"] = ASPxCheckBoxSaturday.Checked;
                selectRow[0]["dom"] = ASPxCheckBoxSunday.Checked;
                selectRow[0]["fer"] = ASPxCheckBoxHoliday.Checked;
                selectRow[0]["vFer"] = ASPxCheckBoxHoliday.Checked;
                selectRow[0]["aFer"] = ASPxCheckBoxHoliday.Checked;
                selectRow[0]["numberOfEmpl"] = Convert.ToInt32(ASPxSpinEditEfetive.Text);

                // The audit is written after the row is updated and before the grid is rebound. If
                // the audit call throws, the row keeps its new values but the grid is not rebound
                // in this request.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

                ASPxGridViewSchedules.DataSource = dtScalesSchedules;
                ASPxGridViewSchedules.KeyFieldName = "idScalesServicesSchedules";
                ASPxGridViewSchedules.DataBind();
            }
        }
        catch (Exception ex)
        {
            // Logged without any alert to the user. The message text names a different handler.
            time.track.utils.Shared.Log.Error("An error has ocur on simpleButtonDeleteSchedule_Click!", ex);
        }
    }

    /// <summary>
    /// Leaves without saving, so any changes made to the working tables are not written.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/ServiceScales/Services.aspx");
    }

    /// <summary>
    /// Saves the service and then its schedules and rules. On success both paths call ShowAlertBox
    /// with Services.aspx as its target, and the schedule and rule rewrite at the end still runs
    /// afterwards in the same request.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        //Validate empty name 
        if (ASPxTextBoxName.Text == string.Empty)
        {
            // An empty name stops the save before any database call.
            ShowAlertBox(Resx.IntroduceName, "Warning", "");
            return;
        }

        string name = ASPxTextBoxName.Text;
        string description = ASPxTextBoxDescr.Text;
        // These values have no field on this form. They are passed as empty strings, zero, -1 and
        // fixed values to both the add call and the update call.
        string iconFileContent = "";
        string iconFilename = "";
        string iconFilePath = "";
        // Every service is saved with Oids.oidScalesServices as its parent id.
        string idFather = Oids.oidScalesServices;
        // Convert.ToInt32 of a null spin value gives 0, so a cleared spin edit saves 0.
        int minEmplQuant = Convert.ToInt32(ASPxSpinEditMinColab.Value);
        int maxEmplQuant = Convert.ToInt32(ASPxSpinEditMaxColab.Value);
        int alertsAreAccepted = -1;
        string idApprovAdmin = "";
        string approvDetails = "";
        string pendencyDescription = "";
        string rejectDetails = "";
        int state = 0;
        string lastApprovalRejectionProcessedByList = "";
        string pendencyProcessedByList = "";
        string idState = "";
        
        if (idServices == "-1")
        {
            // AddScalesServices returns the new id, and "-1" from it is treated as failure. A
            // failure also leaves idServices at "-1", which skips the schedule and rule writes at
            // the end.
            idServices = TimeTrackLogic.Logic.DbMethods.AddScalesServices(idFather, name, state, description, minEmplQuant,
                maxEmplQuant, 12, 12, "0", iconFileContent, iconFilePath, Oids.oidDepartment, idState, DateTime.Now,
                DateTime.Now, lastApprovalRejectionProcessedByList, pendencyProcessedByList, iconFilename, alertsAreAccepted, approvDetails, pendencyDescription, 
                idApprovAdmin, rejectDetails, lastApprovalRejectionProcessedByList, pendencyProcessedByList, "", "", "", 0);

            if (idServices != "-1")
            {
                //Track changes
                string logPT = String.Format("{0}", Shared.Rm_GetString("ServiceCreated", "PT") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxSpinEditMinColab.Text + " ; " + ASPxSpinEditMaxColab.Text);
                string logEN = String.Format("{0}", Shared.Rm_GetString("ServiceCreated", "EN") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxSpinEditMinColab.Text + " ; " + ASPxSpinEditMaxColab.Text);
                string logFR = String.Format("{0}", Shared.Rm_GetString("ServiceCreated", "FR") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxSpinEditMinColab.Text + " ; " + ASPxSpinEditMaxColab.Text);
                string logES = String.Format("{0}", Shared.Rm_GetString("ServiceCreated", "ES") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxSpinEditMinColab.Text + " ; " + ASPxSpinEditMaxColab.Text);
                // The four texts hold the ServiceCreated label followed by the name, description,
                // minimum and maximum joined by " ; ". For example, an empty description gives
                // "... Night ; ; 2 ; 5".
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
                ShowAlertBox(Resx.ServiceAddedSuccessfully, "Success", "Services.aspx");
            }
            else
            {
                // On failure no audit is written and the page stays open.
                ShowAlertBox(Resx.ErrorAddingService, "Error", "");
            }
        }
        else
        {
            // UpdateScalesServices takes the same argument list as the add call, with the service
            // id first. A result of -1 counts as failure; any other value counts as success.
            int updateResult = TimeTrackLogic.Logic.DbMethods.UpdateScalesServices(idServices, idFather, name, state, description, minEmplQuant,
                maxEmplQuant, 12, 12, "0", iconFileContent, iconFilePath, Oids.oidDepartment, idState,
                DateTime.Now, DateTime.Now, lastApprovalRejectionProcessedByList, pendencyProcessedByList, iconFilename, alertsAreAccepted, approvDetails,
                pendencyDescription, idApprovAdmin, rejectDetails, lastApprovalRejectionProcessedByList, pendencyProcessedByList, "", "", "", 0);


            if (updateResult != -1)
            {
                //Track changes
                string changesPT = "";
                string changesEN = "";
                string changesFR = "";
                string changesES = "";

                // Same four-pass change tracking as in ButtonEditSchedule_Click, compared against
                // drScaleScervices, the row BindDetails loaded. The counts are compared as text,
                // so an unchanged count stays out of the list only when the spin edit's Text reads
                // the same as the stored value's ToString.
                string lang = "PT";
                //---------------Track changes----------------
                if (drScaleScervices["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), drScaleScervices["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (drScaleScervices["description"].ToString() != ASPxTextBoxDescr.Text)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), drScaleScervices["description"].ToString(), ASPxTextBoxDescr.Text);
                }
                if (drScaleScervices["minEmpQuant"].ToString() != ASPxSpinEditMinColab.Text)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MinNoOfEmployees", lang), drScaleScervices["minEmpQuant"].ToString(), ASPxSpinEditMinColab.Text);
                }
                if (drScaleScervices["maxEmpQuant"].ToString() != ASPxSpinEditMaxColab.Text)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MaxNoOfEmployees", lang), drScaleScervices["maxEmpQuant"].ToString(), ASPxSpinEditMaxColab.Text);
                }
                //-------------------------------------------------------
                string logPT = String.Format("{0}", Shared.Rm_GetString("ServiceChanged", lang) + " " + changesPT);
                lang = "EN";
                //---------------Track changes----------------
                if (drScaleScervices["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), drScaleScervices["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (drScaleScervices["description"].ToString() != ASPxTextBoxDescr.Text)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), drScaleScervices["description"].ToString(), ASPxTextBoxDescr.Text);
                }
                if (drScaleScervices["minEmpQuant"].ToString() != ASPxSpinEditMinColab.Text)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MinNoOfEmployees", lang), drScaleScervices["minEmpQuant"].ToString(), ASPxSpinEditMinColab.Text);
                }
                if (drScaleScervices["maxEmpQuant"].ToString() != ASPxSpinEditMaxColab.Text)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MaxNoOfEmployees", lang), drScaleScervices["maxEmpQuant"].ToString(), ASPxSpinEditMaxColab.Text);
                }
                //-------------------------------------------------------
                string logEN = String.Format("{0}", Shared.Rm_GetString("ServiceChanged", lang) + " " + changesEN);
                //FR
                lang = "FR";
                //---------------Track changes----------------
                if (drScaleScervices["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), drScaleScervices["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (drScaleScervices["description"].ToString() != ASPxTextBoxDescr.Text)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), drScaleScervices["description"].ToString(), ASPxTextBoxDescr.Text);
                }
                if (drScaleScervices["minEmpQuant"].ToString() != ASPxSpinEditMinColab.Text)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MinNoOfEmployees", lang), drScaleScervices["minEmpQuant"].ToString(), ASPxSpinEditMinColab.Text);
                }
                if (drScaleScervices["maxEmpQuant"].ToString() != ASPxSpinEditMaxColab.Text)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MaxNoOfEmployees", lang), drScaleScervices["maxEmpQuant"].ToString(), ASPxSpinEditMaxColab.Text);
                }
                //-------------------------------------------------------
                string logFR = String.Format("{0}", Shared.Rm_GetString("ServiceChanged", lang) + " " + changesFR);
                //ES
                lang = "ES";
                //---------------Track changes----------------
                if (drScaleScervices["name"].ToString() != ASPxTextBoxName.Text)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), drScaleScervices["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (drScaleScervices["description"].ToString() != ASPxTextBoxDescr.Text)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), drScaleScervices["description"].ToString(), ASPxTextBoxDescr.Text);
                }
                if (drScaleScervices["minEmpQuant"].ToString() != ASPxSpinEditMinColab.Text)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MinNoOfEmployees", lang), drScaleScervices["minEmpQuant"].ToString(), ASPxSpinEditMinColab.Text);
                }
                if (drScaleScervices["maxEmpQuant"].ToString() != ASPxSpinEditMaxColab.Text)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("MaxNoOfEmployees", lang), drScaleScervices["maxEmpQuant"].ToString(), ASPxSpinEditMaxColab.Text);
                }
                //-------------------------------------------------------
                string logES = String.Format("{0}", Shared.Rm_GetString("ServiceChanged", lang) + " " + changesES);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
                ShowAlertBox(Resx.ServiceUpdatedSuccessfully, "Success", "Services.aspx");
            }
            else
            {
                ShowAlertBox(Resx.ErrorUpdatingService, "Error", "");
                // The early return leaves the stored schedules and rules untouched.
                return;
            }
        }

        //Delete all the services schedules and rules and inserts again will their respective changes
        if (idServices != "-1")
        {
            //Schedules
            TimeTrackLogic.Logic.DbMethods.DelAllScaleServiceSchedules(idServices);

            // Schedules are replaced wholesale: DelAllScaleServiceSchedules drops the stored rows,
            // then every table row is inserted again. Rows removed on the page therefore
            // disappear, and edited rows take their new values. Only the fer column is sent for
            // holidays; two other argument positions receive false.
            for (int i = 0; i < dtScalesSchedules.Rows.Count; i++)
            {
                String id_schedule = dtScalesSchedules.Rows[i]["idSchedules"].ToString(); 
                Boolean segunda = Convert.ToBoolean(dtScalesSchedules.Rows[i]["seg"]);
                Boolean terca = Convert.ToBoolean(dtScalesSchedules.Rows[i]["ter"]);
                Boolean quarta = Convert.ToBoolean(dtScalesSchedules.Rows[i]["qua"]);
                Boolean quinta = Convert.ToBoolean(dtScalesSchedules.Rows[i]["qui"]);
                Boolean sexta = Convert.ToBoolean(dtScalesSchedules.Rows[i]["sex"]);
                Boolean sabado = Convert.ToBoolean(dtScalesSchedules.Rows[i]["sab"]);
                Boolean domingo = Convert.ToBoolean(dtScalesSchedules.Rows[i]["dom"]);
                Boolean feriados = Convert.ToBoolean(dtScalesSchedules.Rows[i]["fer"]);
                // Convert.ToInt32 on the stored employee count, which the schedule handlers always
                // write as an int.
                int numeroDeEfetivo = Convert.ToInt32(dtScalesSchedules.Rows[i]["numberOfEmpl"]);

                TimeTrackLogic.Logic.DbMethods.AddScaleServiceSchedules(idServices, id_schedule, segunda, terca, quarta, quinta, sexta, sabado, domingo, false, feriados, false, numeroDeEfetivo, 0);
            }

            
            //Rules
            TimeTrackLogic.Logic.DbMethods.DeleteScalesServicesRules(idServices);

            // Rules are replaced the same way after DeleteScalesServicesRules. The description
            // column is not sent, because BindDetails rebuilds it from idScalesRules and
            // restrictions when the page loads.
            for (int i = 0; i < dtScalesServicesRules.Rows.Count; i++)
            {
                String id_rule = dtScalesServicesRules.Rows[i]["idScalesRules"].ToString();
                String restrictions = dtScalesServicesRules.Rows[i]["restrictions"].ToString();
                String textColor = dtScalesServicesRules.Rows[i]["textColor"].ToString();
                String backColor = dtScalesServicesRules.Rows[i]["backColor"].ToString();

                TimeTrackLogic.Logic.DbMethods.AddScalesServicesRules(idServices, id_rule, restrictions, textColor, backColor);
            }
        }
    }

    /// <summary>
    /// Adds a rule of the chosen type, with its two values and colours, to dtScalesServicesRules in
    /// memory unless a rule of that type is already there, and audits the addition.
    /// </summary>
    protected void ButtonNewRule_Click(object sender, EventArgs e)
    {
        //If the selected item is not null
        if (ASPxComboBoxRule.SelectedItem.Value != null)
        {
            System.Data.DataRow row = dtScalesServicesRules.NewRow();
            // Each rule row gets a fresh GUID as its grid key. Duplicates are checked on the rule
            // type, idScalesRules, not on this key.
            row["idScalesServicesRules"] = (Guid.NewGuid().ToString());
            row["idScalesRules"] = (ASPxComboBoxRule.SelectedItem.Value).ToString();

            String description = "";

            //Weekly Hours
            if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberWeekHours)
            {
                description = String.Format("{0} horas semanais", ASPxSpinEditValue1.Text);
            }
            //Monthly Hours
            else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberMonthHours)
            {
                description = String.Format("{0} horas mensais", ASPxSpinEditValue1.Text);
            }
            //Number of hours of rest between shifts
            else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts)
            {
                description = String.Format("{0} horas de descanso entre turnos", ASPxSpinEditValue1.Text);
            }
            //Number of days of rest between different shifts
            else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts)
            {
                description = String.Format("{0} dias de descanso entre turnos", ASPxSpinEditValue1.Text);
            }
            //Number of days of mandatory rest after X working days
            else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
            {
                // Value2 comes first in the text and Value1 second, matching BindDetails' use of
                // restrictions[1] and restrictions[0]. For example, Value1 6 and Value2 1 give "1
                // dia(s) de descanso obrigatório após 6 dia(s) de trabalho".
                description = String.Format("{0} dia(s) de descanso obrigatório após {1} dia(s) de trabalho", ASPxSpinEditValue2.Text, ASPxSpinEditValue1.Text);
            }
            //Aniversários
            else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesEmployeeBirthday)
            {               
                description = Resx.Birthdays;
            }

            row["description"] = description;

            //Corrects the backColor and textColor
            string backColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxBackColor.BackColor);
            string textColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxTextColor.BackColor);

            row["backColor"] = backColor;
            row["textColor"] = textColor;

            // Both values are always stored, joined with '|', even for rules that use only the
            // first value or none. For example, 40 and 0 give "40|0".
            row["restrictions"] = ASPxSpinEditValue1.Text + "|" + ASPxSpinEditValue2.Text;

            // The duplicate check runs after the row is built. On a duplicate, the row from NewRow
            // is simply never added, so the table is unchanged.
            bool alreadyExist = false;
            for (int i = 0; i < dtScalesServicesRules.Rows.Count; i++)
            {
                if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == dtScalesServicesRules.Rows[i]["idScalesRules"].ToString())
                {
                    alreadyExist = true;
                }
            }

            if (alreadyExist)
            {
                // Fixed Portuguese alert text. The return also skips the audit.
                ShowAlertBox("Já tem a regra associada!", "Warning", "");
                return;
            }

            if (!alreadyExist)
            {
                dtScalesServicesRules.Rows.Add(row);

                ASPxGridViewRules.DataSource = dtScalesServicesRules;
                ASPxGridViewRules.KeyFieldName = "idScalesServicesRules";
                ASPxGridViewRules.DataBind();
            }
            

            //Track changes
            string logPT = String.Format(Shared.Rm_GetString("RuleServiceCreated", "PT") + " " + ASPxComboBoxRule.SelectedItem.Text + " ; " + ASPxSpinEditValue1.Text + " ; " + ASPxSpinEditValue2.Text + " ; " + ASPxComboBoxBackColor.Text + " ; " + ASPxComboBoxTextColor.Text);
            string logEN = String.Format(Shared.Rm_GetString("RuleServiceCreated", "EN") + " " + ASPxComboBoxRule.SelectedItem.Text + " ; " + ASPxSpinEditValue1.Text + " ; " + ASPxSpinEditValue2.Text + " ; " + ASPxComboBoxBackColor.Text + " ; " + ASPxComboBoxTextColor.Text);
            string logFR = String.Format(Shared.Rm_GetString("RuleServiceCreated", "FR") + " " + ASPxComboBoxRule.SelectedItem.Text + " ; " + ASPxSpinEditValue1.Text + " ; " + ASPxSpinEditValue2.Text + " ; " + ASPxComboBoxBackColor.Text + " ; " + ASPxComboBoxTextColor.Text);
            string logES = String.Format(Shared.Rm_GetString("RuleServiceCreated", "ES") + " " + ASPxComboBoxRule.SelectedItem.Text + " ; " + ASPxSpinEditValue1.Text + " ; " + ASPxSpinEditValue2.Text + " ; " + ASPxComboBoxBackColor.Text + " ; " + ASPxComboBoxTextColor.Text);
            // The audit texts hold the RuleServiceCreated label, then the rule name, both values
            // and both colour names joined by " ; ". The colour names are the combo texts, while
            // the row stores their HTML form.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
        }
    }

    /// <summary>
    /// Overwrites the focused rule row's type, values, description and colours from the form and
    /// writes one update audit entry. Nothing is stored until ButtonSave_Click.
    /// </summary>
    protected void ButtonEditRule_Click(object sender, EventArgs e)
    {
        try
        {
            // The id stays "0" when no row is focused, and then only a row with that key would be
            // edited.
            String id = "0";

            int focusedRow = ASPxGridViewRules.FocusedRowIndex;
            if (focusedRow > -1)
            {
                id = ASPxGridViewRules.GetRowValues(focusedRow, "idScalesServicesRules").ToString();
            }

            //Track changes
            string changesPT = "";
            string changesEN = "";
            string changesFR = "";
            string changesES = "";

            string lang = "PT";

            DataRow[] selectRow = dtScalesServicesRules.Select("idScalesServicesRules = '" + id + "'");
            if (selectRow.Length != 0)
            {
                // The description is built from the rule type and restrictions, so those are compared.
                string newBackColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxBackColor.BackColor);
                string newTextColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxTextColor.BackColor);
                // True when the rule type or either value differs. For example, a stored "40|0"
                // with spin texts 40 and 0 rebuilds "40|0" and counts as unchanged. When true, the
                // log pairs the old description with the new rule's combo text, not with a rebuilt
                // description.
                bool ruleChanged = selectRow[0]["idScalesRules"].ToString() != (ASPxComboBoxRule.SelectedItem.Value).ToString() || selectRow[0]["restrictions"].ToString() != ASPxSpinEditValue1.Text + "|" + ASPxSpinEditValue2.Text;
                //---------------Track changes----------------
                if (ruleChanged)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), selectRow[0]["description"].ToString(), ASPxComboBoxRule.SelectedItem.Text);
                }
                // The stored colour is in HTML form, so the combo colour is converted to HTML
                // before the two are compared.
                if (selectRow[0]["backColor"].ToString() != newBackColor)
                {
                    // The old value logged is the stored HTML string, while the new value logged
                    // is the combo's colour name.
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("BackColor", lang), selectRow[0]["backColor"].ToString(), ASPxComboBoxBackColor.Text.ToString());
                }
                if (selectRow[0]["textColor"].ToString() != newTextColor)
                {
                    changesPT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("TextColor", lang), selectRow[0]["textColor"].ToString(), ASPxComboBoxTextColor.Text.ToString());
                }
                //-------------------------------------------------------
                string logPT = String.Format(Shared.Rm_GetString("RuleServiceChanged", lang) + " " + changesPT);
                //EN
                lang = "EN";
                //---------------Track changes----------------
                if (ruleChanged)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), selectRow[0]["description"].ToString(), ASPxComboBoxRule.SelectedItem.Text);
                }
                if (selectRow[0]["backColor"].ToString() != newBackColor)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("BackColor", lang), selectRow[0]["backColor"].ToString(), ASPxComboBoxBackColor.Text.ToString());
                }
                if (selectRow[0]["textColor"].ToString() != newTextColor)
                {
                    changesEN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("TextColor", lang), selectRow[0]["textColor"].ToString(), ASPxComboBoxTextColor.Text.ToString());
                }
                //-------------------------------------------------------
                string logEN = String.Format(Shared.Rm_GetString("RuleServiceChanged", lang) + " " + changesEN);
                //FR
                lang = "FR";
                //---------------Track changes----------------
                if (ruleChanged)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), selectRow[0]["description"].ToString(), ASPxComboBoxRule.SelectedItem.Text);
                }
                if (selectRow[0]["backColor"].ToString() != newBackColor)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("BackColor", lang), selectRow[0]["backColor"].ToString(), ASPxComboBoxBackColor.Text.ToString());
                }
                if (selectRow[0]["textColor"].ToString() != newTextColor)
                {
                    changesFR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("TextColor", lang), selectRow[0]["textColor"].ToString(), ASPxComboBoxTextColor.Text.ToString());
                }
                //-------------------------------------------------------
                string logFR = String.Format(Shared.Rm_GetString("RuleServiceChanged", lang) + " " + changesFR);
                //ES
                lang = "ES";
                //---------------Track changes----------------
                if (ruleChanged)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), selectRow[0]["description"].ToString(), ASPxComboBoxRule.SelectedItem.Text);
                }
                if (selectRow[0]["backColor"].ToString() != newBackColor)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("BackColor", lang), selectRow[0]["backColor"].ToString(), ASPxComboBoxBackColor.Text.ToString());
                }
                if (selectRow[0]["textColor"].ToString() != newTextColor)
                {
                    changesES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("TextColor", lang), selectRow[0]["textColor"].ToString(), ASPxComboBoxTextColor.Text.ToString());
                }
                //-------------------------------------------------------
                string logES = String.Format(Shared.Rm_GetString("RuleServiceChanged", lang) + " " + changesES);

                // Only one row per rule type is kept, as in ButtonNewRule_Click.
                foreach (DataRow otherRow in dtScalesServicesRules.Rows)
                {
                    // This check runs after the log texts are built but before the row changes.
                    // Its return drops those texts, so no audit is written and the row keeps its
                    // old values.
                    if (otherRow != selectRow[0] && otherRow["idScalesRules"].ToString() == (ASPxComboBoxRule.SelectedItem.Value).ToString())
                    {
                        ShowAlertBox("Já tem a regra associada!", "Warning", "");
                        return;
                    }
                }

                // The type changes only after the duplicate check has passed.
                selectRow[0]["idScalesRules"] = (ASPxComboBoxRule.SelectedItem.Value).ToString();

                //------------------------

                String description = "";

                //Weekly Hours
                if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberWeekHours)
                {
                    description = String.Format("{0} horas semanais", ASPxSpinEditValue1.Text);
                }
                //Monthly Hours
                else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberMonthHours)
                {
                    description = String.Format("{0} horas mensais", ASPxSpinEditValue1.Text);
                }
                //Number of hours of rest between shifts
                else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts)
                {
                    description = String.Format("{0} horas de descanso entre turnos", ASPxSpinEditValue1.Text);
                }
                //Number of days of rest between different shifts
                else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts)
                {
                    description = String.Format("{0} dias de descanso entre turnos", ASPxSpinEditValue1.Text);
                }
                //Number of days of mandatory rest after X working days
                else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
                {
                    description = String.Format("{0} dia(s) de descanso obrigatório após {1} dia(s) de trabalho", ASPxSpinEditValue2.Text, ASPxSpinEditValue1.Text);
                }
                //Aniversários
                else if ((ASPxComboBoxRule.SelectedItem.Value).ToString() == Oids.oidScalesRulesEmployeeBirthday)
                {
                    description = Resx.Birthdays;
                }

                // Rebuilt with the same texts as ButtonNewRule_Click and BindDetails, so the grid
                // shows what it would show after a reload.
                selectRow[0]["description"] = description;
                //---------------------------

                //Corrects the backColor and textColor
                string backColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxBackColor.BackColor);
                string textColor = System.Drawing.ColorTranslator.ToHtml(ASPxComboBoxTextColor.BackColor);

                selectRow[0]["backColor"] = backColor;
                selectRow[0]["textColor"] = textColor;

                // Stored in the same "Value1|Value2" form that ruleChanged compared against.
                selectRow[0]["restrictions"] = ASPxSpinEditValue1.Text + "|" + ASPxSpinEditValue2.Text;

                ASPxGridViewRules.DataSource = dtScalesServicesRules;
                ASPxGridViewRules.KeyFieldName = "idScalesServicesRules";
                ASPxGridViewRules.DataBind();

                // The audit is written after the grid is rebound.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("An error has ocur on simpleButtonDeleteSchedule_Click!", ex);
        }
    }

    /// <summary>
    /// Removes the focused rule row from dtScalesServicesRules and audits it by its description.
    /// </summary>
    protected void ButtonDeleteRule_Click(object sender, EventArgs e)
    {
        try
        {
            String id = "0";

            int focusedRow = ASPxGridViewRules.FocusedRowIndex;
            if (focusedRow > -1)
            {
                id = ASPxGridViewRules.GetRowValues(focusedRow, "idScalesServicesRules").ToString();
            }

            // The audit description is read from the focused grid row before Remove, outside the
            // key match below.
            string ruleDeleted = ASPxGridViewRules.GetRowValues(focusedRow, "description").ToString();

            DataRow[] selectRow = dtScalesServicesRules.Select("idScalesServicesRules = '" + id + "'");
            // Only a matching key removes a row, but the audit below is written either way.
            if (selectRow.Length != 0)
            {
                dtScalesServicesRules.Rows.Remove(selectRow[0]);
                ASPxGridViewRules.DataSource = dtScalesServicesRules;
                // The rebind here sets the data source only; KeyFieldName keeps the value set
                // earlier.
                ASPxGridViewRules.DataBind();
            }

            //Track changes
            string logPT = String.Format(Shared.Rm_GetString("RuleDeleted", "PT"), ruleDeleted);
            string logEN = String.Format(Shared.Rm_GetString("RuleDeleted", "EN"), ruleDeleted);
            string logFR = String.Format(Shared.Rm_GetString("RuleDeleted", "FR"), ruleDeleted);
            string logES = String.Format(Shared.Rm_GetString("RuleDeleted", "ES"), ruleDeleted);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("An error has ocur on simpleButtonDeleteSchedule_Click!", ex);
        }
    }

    /// <summary>
    /// For each day column of the schedules grid, shows one of two template images per day: the
    /// 'Has' image when the row's flag is true, and the 'NotHas' image otherwise.
    /// </summary>
    protected void ASPxGridViewSchedules_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Only data rows carry the day templates. Every other row type returns before any
            // template lookup.
            if (e.RowType != GridViewRowType.Data) return;
            ASPxGridView grid = sender as ASPxGridView;
            // FindRowCellTemplateControl with a null column searches the whole row for the named
            // control. The casts expect Image controls with these IDs in the row template.
            System.Web.UI.WebControls.Image imageSetHasMonday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasMonday");
            System.Web.UI.WebControls.Image imageSetNotHasMonday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasMonday");
            System.Web.UI.WebControls.Image imageSetHasTuesday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasTuesday");
            System.Web.UI.WebControls.Image imageSetNotHasTuesday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasTuesday");
            System.Web.UI.WebControls.Image imageSetHasWednesday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasWednesday");
            System.Web.UI.WebControls.Image imageSetNotHasWednesday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasWednesday");
            System.Web.UI.WebControls.Image imageSetHasThursday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasThursday");
            System.Web.UI.WebControls.Image imageSetNotHasThursday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasThursday");
            System.Web.UI.WebControls.Image imageSetHasFriday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFriday");
            System.Web.UI.WebControls.Image imageSetNotHasFriday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFriday");
            System.Web.UI.WebControls.Image imageSetHasSaturday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasSaturday");
            System.Web.UI.WebControls.Image imageSetNotHasSaturday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasSaturday");
            System.Web.UI.WebControls.Image imageSetHasSunday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasSunday");
            System.Web.UI.WebControls.Image imageSetNotHasSunday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasSunday");
            System.Web.UI.WebControls.Image imageSetHasHoliday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasHoliday");
            System.Web.UI.WebControls.Image imageSetNotHasHoliday = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasHoliday");

            // All sixteen images, two per day for eight days, are hidden first so that exactly one
            // per day is made visible below.
            imageSetHasMonday.Visible = false;
            imageSetNotHasMonday.Visible = false;
            imageSetHasTuesday.Visible = false;
            imageSetNotHasTuesday.Visible = false;
            imageSetHasWednesday.Visible = false;
            imageSetNotHasWednesday.Visible = false;
            imageSetHasThursday.Visible = false;
            imageSetNotHasThursday.Visible = false;
            imageSetHasFriday.Visible = false;
            imageSetNotHasFriday.Visible = false;
            imageSetHasSaturday.Visible = false;
            imageSetNotHasSaturday.Visible = false;
            imageSetHasSunday.Visible = false;
            imageSetNotHasSunday.Visible = false;
            imageSetHasHoliday.Visible = false;
            imageSetNotHasHoliday.Visible = false;

            // SharedUtils.GetBool reads the row's flag, with false passed as its second argument.
            // A true result shows the 'Has' image.
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "seg"), false))
            {
                imageSetHasMonday.Visible = true;
            }
            else
            {
                imageSetNotHasMonday.Visible = true; ;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "ter"), false))
            {
                imageSetHasTuesday.Visible = true;
            }
            else
            {
                imageSetNotHasTuesday.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "qua"), false))
            {
                imageSetHasWednesday.Visible = true;
            }
            else
            {
                imageSetNotHasWednesday.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "qui"), false))
            {
                imageSetHasThursday.Visible = true;
            }
            else
            {
                imageSetNotHasThursday.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "sex"), false))
            {
                imageSetHasFriday.Visible = true;
            }
            else
            {
                imageSetNotHasFriday.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "sab"), false))
            {
                imageSetHasSaturday.Visible = true;
            }
            else
            {
                imageSetNotHasSaturday.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "dom"), false))
            {
                imageSetHasSunday.Visible = true;
            }
            else
            {
                imageSetNotHasSunday.Visible = true;
            }

            // Holidays are shown from fer alone, the column that ButtonSave_Click sends.
            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "fer"), false))
            {
                imageSetHasHoliday.Visible = true;
            }
            else
            {
                imageSetNotHasHoliday.Visible = true;
            }
        }
        catch (Exception er)
        {
            // Failures, such as a template image that cannot be found, are logged at Debug level.
            // The row then renders with whatever visibility was set before the failure.
            time.track.utils.Shared.Log.Debug("error in ASPxGridViewSchedules_HtmlRowCreated:  " + er.Message, er);
        }
    }
    /// <summary>
    /// Turns the textColor and backColor cells of the rules grid into colour swatches.
    /// </summary>
    protected void ASPxGridViewRules_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        // Skips rows with a negative visible index and rows missing either colour. Both values are
        // required even though each cell uses only one of them.
        if (e.VisibleIndex >= 0 && e.GetValue("textColor") != null && e.GetValue("backColor") != null)
        {
            string textColor = e.GetValue("textColor").ToString();
            string backColor = e.GetValue("backColor").ToString();

            if (e.DataColumn.FieldName == "textColor")
            {
                // Text and background share the same colour, so the HTML string in the cell blends
                // in and only the colour shows. FromHtml parses the strings the rule handlers
                // wrote with ColorTranslator.ToHtml.
                e.Cell.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
                e.Cell.BackColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            }
            if (e.DataColumn.FieldName == "backColor")
            {
                e.Cell.ForeColor = System.Drawing.ColorTranslator.FromHtml(backColor);
                e.Cell.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            }
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // setLanguageFromSelect runs before the Resx reads below. Page_Load calls this method on
        // every request, so the labels follow the current language on postbacks too.
        setLanguageFromSelect();
        ButtonBack.Text = Resx.Return;
        ButtonSave.Text = Resx.Save;
        ASPxLabelName.Text = Resx.Name;
        // The day checkbox texts set here also become the day names in ButtonNewSchedule_Click's
        // audit text.
        ASPxCheckBoxMonday.Text = Resx.Monday;
        ASPxCheckBoxThursday.Text = Resx.Thursday;
        ASPxCheckBoxSunday.Text = Resx.Sunday;
        ASPxLabelSchedule.Text = Resx.Schedule;
        ASPxCheckBoxTuesday.Text = Resx.Tuesday;
        ASPxCheckBoxFriday.Text = Resx.Friday;
        ASPxCheckBoxHoliday.Text = Resx.Holiday;
        ASPxCheckBoxWednesday.Text = Resx.Wednesday;
        ASPxCheckBoxSaturday.Text = Resx.Saturday;
        ButtonDeleteSchedule.Text = Resx.DeleteSchedule;
        LabelRules.Text = Resx.Rules;
        ASPxLabelTextColor.Text = Resx.TextColor;
    }
}
