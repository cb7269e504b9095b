/*
 * Serves a details form for creating or editing one contingent (a quota defined by name,
 * description, code, calculation type, fixed value, period and a days-or-hours unit). Page_Load
 * reads the target id from the query string, checks the user's rights and, on the first request
 * only, writes an audit entry, fills the three combo boxes from fixed lookup tables and then loads
 * the stored record into the controls. ButtonAdd_Click runs later in the same request, so it sees
 * the id Page_Load already resolved. It inserts or updates the record, reloads the cached
 * contingent list and writes an audit entry in four languages. On update, that entry lists only
 * the fields whose values differ from the row BindDetails loaded.
 */
using System;
using System.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using System.Linq;
using System.Web.UI;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;
using time.track.utils.Shared;

public partial class AuxiliaryTables_ContingentsDetails : BasePage {
    /// <summary>
    /// The string "-1" means create mode; any other value is the id of the record to edit. A new
    /// page instance is built for each request, so this starts at "-1" every time until Page_Load
    /// reads the query string.
    /// </summary>
    public string idContingents = "-1";

    /// <summary>
    /// Every exception thrown here is logged and then treated like an expired session, so the user
    /// is redirected to the login page rather than shown an error on this page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e){
        try { 
            // A null logic object means no usable session, so the user goes to login with the
            // current path as the place to return to.
            if (TimeTrackLogic == null){
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // If reading the query string fails, the page falls back to create mode ("-1").
            try {
                if (Request.QueryString["idContingent"] != null) {
                    idContingents = Request.QueryString["idContingent"];
                }
            }catch(Exception ex) {
                time.track.utils.Shared.Log.Error("Error getting idAcademicDegree to add data to form: ", ex);
                idContingents = "-1";
            }

            // Runs on every request, postbacks included, and before the permission check, so
            // labels are localized even when the access alert is shown.
            loadLanguageResources();

            // One function id grants creating a quota (idContingents is "-1") and a different one
            // grants editing an existing quota; the check runs on every request, postbacks
            // included, and the save handler repeats it so a user lacking the right saves nothing.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsCreate) && idContingents == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsUpdate) && idContingents != "-1")) {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }


            // Only the first GET records the view audit, writes the access log, fills the combos
            // and loads the record. Postbacks skip all of this, so the values the user typed are
            // not overwritten.
            if (!IsCallback && !IsPostBack) {
                // The "ViewPage" resource is a format string whose {0} is filled with the
                // localized "Contingents" name. This is done once for each of the four audit
                // languages.
                string tableDescPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Contingents", "PT"));
                string tableDescEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Contingents", "EN"));
                string tableDescFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Contingents", "FR"));
                string tableDescES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Contingents", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tableDescPT, tableDescEN, tableDescFR, tableDescES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadCombos();
                if (idContingents != "-1") {
                    BindDetails(idContingents);
                }
            }
        } catch (Exception ex) {
            // In cloud mode the message is prefixed with the account id, left-aligned and padded
            // to 20 characters, so "ACC1" becomes "ACC1" followed by 16 spaces.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud?string.Format("{0,-20}", AccountID):"")+ ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Builds three fixed lookup tables with string "id" and "name" columns. The ids are the values
    /// BindDetails selects from the stored record and the save handler converts to int: period 1 to
    /// 7, unit 1 (days) or 2 (hours), calculation type 1 to 5. Each combo defaults to its first
    /// item.
    /// </summary>
    private void LoadCombos(){
        DataTable dtDaysOrHours = new DataTable();
        dtDaysOrHours.Columns.Add("id", typeof(string));
        dtDaysOrHours.Columns.Add("name", typeof(string));
        dtDaysOrHours.Rows.Add("1", Resources.Localization.Resx.Monthly);
        dtDaysOrHours.Rows.Add("2", Resources.Localization.Resx.Bimestral);
        dtDaysOrHours.Rows.Add("3", Resources.Localization.Resx.Quarterly);
        dtDaysOrHours.Rows.Add("4", Resources.Localization.Resx.Semester);
        dtDaysOrHours.Rows.Add("5", Resources.Localization.Resx.Annual);
        dtDaysOrHours.Rows.Add("6", Resources.Localization.Resx.CivilYear);
        dtDaysOrHours.Rows.Add("7", Resources.Localization.Resx.NoLimit);

        // Existing items are cleared before binding so the bound rows are the only entries.
        // ValueField "id" makes the combo Value the id string rather than the display text.
        ASPxComboBoxPeriod.Items.Clear();
        ASPxComboBoxPeriod.DataSource = dtDaysOrHours;
        ASPxComboBoxPeriod.ValueField = "id";
        ASPxComboBoxPeriod.TextField = "name";
        ASPxComboBoxPeriod.SelectedIndex = 0;
        ASPxComboBoxPeriod.DataBind();

        DataTable dtDaysOrHours2 = new DataTable();
        dtDaysOrHours2.Columns.Add("id", typeof(string));
        dtDaysOrHours2.Columns.Add("name", typeof(string));
        dtDaysOrHours2.Rows.Add("1", Resources.Localization.Resx.Days);
        dtDaysOrHours2.Rows.Add("2", Resources.Localization.Resx.Hours);

        ASPxComboBoxDaysOrHours.DataSource = dtDaysOrHours2;

        ASPxComboBoxDaysOrHours.Items.Clear();
        ASPxComboBoxDaysOrHours.DataSource = dtDaysOrHours2;
        ASPxComboBoxDaysOrHours.ValueField = "id";
        ASPxComboBoxDaysOrHours.TextField = "name";
        ASPxComboBoxDaysOrHours.SelectedIndex = 0;
        ASPxComboBoxDaysOrHours.DataBind();


        DataTable dtCalcValues = new DataTable();
        dtCalcValues.Columns.Add("id", typeof(string));
        dtCalcValues.Columns.Add("name", typeof(string));
        dtCalcValues.Rows.Add("1", Resources.Localization.Resx.Fixed);
        dtCalcValues.Rows.Add("2", Resources.Localization.Resx.ExtraHoursSunday);
        dtCalcValues.Rows.Add("3", Resources.Localization.Resx.ExtraHoursUtilDays);
        dtCalcValues.Rows.Add("4", Resources.Localization.Resx.ExtraHours);
        dtCalcValues.Rows.Add("5", Resources.Localization.Resx.FlexBalance);

        ASPxComboBoxCalcType.Items.Clear();
        ASPxComboBoxCalcType.DataSource = dtCalcValues;
        ASPxComboBoxCalcType.ValueField = "id";
        ASPxComboBoxCalcType.TextField = "name";
        ASPxComboBoxCalcType.SelectedIndex = 0;
        ASPxComboBoxCalcType.DataBind();
    }

    /// <summary>
    /// LoadCombos must run before this, because setting a combo Value only selects an item whose id
    /// already exists; a stored period of 3 becomes "3" and selects the Quarterly item. If the
    /// lookup returns null or no rows, nothing is audited and the controls keep their defaults.
    /// </summary>
    private void BindDetails(string idContingents) {
        dtContingentsDetails = TimeTrackLogic.Logic.DbMethods.getContingentById(idContingents);
        if(dtContingentsDetails!=null && dtContingentsDetails.Rows.Count> 0 ){
            // The read-audit text is the localized "Contingent" label, a space and the record
            // name, for example "<label> Overtime" for a record named Overtime.
            string tableDescPT = string.Format(Shared.Rm_GetString("Contingent", "PT") + " {0}", dtContingentsDetails.Rows[0]["name"].ToString());
            string tableDescEN = string.Format(Shared.Rm_GetString("Contingent", "EN") + " {0}", dtContingentsDetails.Rows[0]["name"].ToString());
            string tableDescFR = string.Format(Shared.Rm_GetString("Contingent", "FR") + " {0}", dtContingentsDetails.Rows[0]["name"].ToString());
            string tableDescES = string.Format(Shared.Rm_GetString("Contingent", "ES") + " {0}", dtContingentsDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, tableDescPT, tableDescEN, tableDescFR, tableDescES, loggedIdUser, "Portal");
            // Database columns map to the controls as follows: name to ASPxTextBox1, description
            // to ASPxTextBox2 and code to ASPxTextBox3. The save handler relies on the same
            // mapping.
            ASPxTextBox1.Text = dtContingentsDetails.Rows[0]["name"].ToString();
            ASPxTextBox2.Text = dtContingentsDetails.Rows[0]["description"].ToString();
            ASPxTextBox3.Text = dtContingentsDetails.Rows[0]["code"].ToString();
            ASPxComboBoxCalcType.Value = dtContingentsDetails.Rows[0]["calcValues"].ToString();
            ASPxSpinEditFixValue.Text = dtContingentsDetails.Rows[0]["fixedValue"].ToString();
            ASPxComboBoxPeriod.Value = dtContingentsDetails.Rows[0]["period"].ToString();
            ASPxComboBoxDaysOrHours.Value = dtContingentsDetails.Rows[0]["daysOrHours"].ToString();
        }
    }

    private void loadLanguageResources() {
        // The language is set first so every later Resx lookup returns text in the selected
        // language.
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.Contingents;

        // The asterisk marks the name as required, which matches the empty-name check in the save
        // handler.
        ASPxLabel1.Text = "*" + Resources.Localization.Resx.Name+":";
        ASPxLabel2.Text = Resources.Localization.Resx.Description + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.Code + ":";
        ASPxLabel4.Text = Resources.Localization.Resx.CalcType + ":";
        ASPxLabel5.Text = Resources.Localization.Resx.ValueFix + ":";
        ASPxLabel6.Text = Resources.Localization.Resx.Period + ":";
        ASPxLabel7.Text = Resources.Localization.Resx.DaysOrHours + ":";
        ButtonSave.Text = Resources.Localization.Resx.Save;
        ButtonBack.Text = Resources.Localization.Resx.Return;
    }

    /// <summary>
    /// This handler runs after Page_Load in the same request, so idContingents already holds the
    /// query-string value that decides between insert and update.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e) {
        if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsCreate) && idContingents == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsUpdate) && idContingents != "-1")) {
            return;
        }
        // Only an exactly empty name is rejected; a name of spaces passes this check.
        if(ASPxTextBox1.Text.CompareTo(string.Empty) == 0) {
            ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
        }else{

            if (idContingents == "-1") {

                // Arguments go in the order name, code (ASPxTextBox3), description (ASPxTextBox2),
                // then the three combo ids as ints. The fixed value is passed through GetDouble
                // with 0 as its fallback argument. Any return other than -1 counts as success.
                if (TimeTrackLogic.Logic.DbMethods.addContingent(ASPxTextBox1.Text, ASPxTextBox3.Text, ASPxTextBox2.Text, Convert.ToInt32(ASPxComboBoxCalcType.Value), SharedUtils.GetDouble(ASPxSpinEditFixValue.Value, 0), Convert.ToInt32(ASPxComboBoxPeriod.Value), Convert.ToInt32(ASPxComboBoxDaysOrHours.Value)) != -1)
                {

                    // After a successful write the shared cached contingent list is replaced with
                    // a fresh read, so code that reads the cache sees the new record.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent = TimeTrackLogic.Logic.DbMethods.getAllContingent();

                    // The create-audit text is the localized "NewContingent" label, then name ;
                    // description ; code ; calc-type text ; fixed value ; period text ; unit text.
                    // For example: "<label> Extra ;  ; EX ; <Fixed text> ; 10 ; <Monthly text> ;
                    // <Days text>".
                    string tableDescPT = string.Format("{0}", Shared.Rm_GetString("NewContingent", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ASPxComboBoxCalcType.SelectedItem.Text + " ; " + ASPxSpinEditFixValue.Text + " ; " + ASPxComboBoxPeriod.SelectedItem.Text + " ; " + ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    string tableDescEN = string.Format("{0}", Shared.Rm_GetString("NewContingent", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ASPxComboBoxCalcType.SelectedItem.Text + " ; " + ASPxSpinEditFixValue.Text + " ; " + ASPxComboBoxPeriod.SelectedItem.Text + " ; " + ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    string tableDescFR = string.Format("{0}", Shared.Rm_GetString("NewContingent", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ASPxComboBoxCalcType.SelectedItem.Text + " ; " + ASPxSpinEditFixValue.Text + " ; " + ASPxComboBoxPeriod.SelectedItem.Text + " ; " + ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    string tableDescES = string.Format("{0}", Shared.Rm_GetString("NewContingent", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ASPxComboBoxCalcType.SelectedItem.Text + " ; " + ASPxSpinEditFixValue.Text + " ; " + ASPxComboBoxPeriod.SelectedItem.Text + " ; " + ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, tableDescPT, tableDescEN, tableDescFR, tableDescES, loggedIdUser, "Portal");

                    ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");

                    // Only the name and description are cleared after a create, and the page stays
                    // open. Code, fixed value and the combo selections keep their values for the
                    // next entry.
                    ASPxTextBox1.Text = "";
                    ASPxTextBox2.Text = "";

                } else {
                    ShowAlertBox(Resources.Localization.Resx.ErrorAddingData, "Error", "");
                }
            }else {

                // The update counts as successful only when changeContingent returns exactly 1.
                if(TimeTrackLogic.Logic.DbMethods.changeContingent(idContingents, ASPxTextBox1.Text, ASPxTextBox3.Text, ASPxTextBox2.Text, Convert.ToInt32(ASPxComboBoxCalcType.Value), SharedUtils.GetDouble(ASPxSpinEditFixValue.Value, 0), Convert.ToInt32(ASPxComboBoxPeriod.Value), Convert.ToInt32(ASPxComboBoxDaysOrHours.Value))==1) {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent = TimeTrackLogic.Logic.DbMethods.getAllContingent();

                    // Each language string collects one "ChangedField" entry per changed field.
                    // The old value comes from the row BindDetails loaded, and the new value comes
                    // from the controls. Combos are compared by id, but the entry logs the raw old
                    // id next to the new display text; a period change from 1 to 3 logs "1" and
                    // the Quarterly text.
                    string tableDescPT = "";
                    string tableDescEN = "";
                    string tableDescFR = "";
                    string tableDescES = "";

                    string lang = "PT";
                    if (dtContingentsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtContingentsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtContingentsDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["code"].ToString() != ASPxTextBox3.Text) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtContingentsDetails.Rows[0]["code"].ToString(), ASPxTextBox3.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["calcValues"].ToString() != ASPxComboBoxCalcType.Value.ToString()) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("CalcType", lang), dtContingentsDetails.Rows[0]["calcValues"].ToString(), ASPxComboBoxCalcType.SelectedItem.Text);
                    }
                    // The fixed value is compared as text, the stored value's ToString against the
                    // spin editor's text, so both must be rendered the same way for an unchanged
                    // value to match.
                    if (dtContingentsDetails.Rows[0]["fixedValue"].ToString() != ASPxSpinEditFixValue.Text) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("ValueFix", lang), dtContingentsDetails.Rows[0]["fixedValue"].ToString(), ASPxSpinEditFixValue.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["period"].ToString() != ASPxComboBoxPeriod.Value.ToString()) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Period", lang), dtContingentsDetails.Rows[0]["period"].ToString(), ASPxComboBoxPeriod.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["daysOrHours"].ToString() != ASPxComboBoxDaysOrHours.Value.ToString()) {
                        tableDescPT += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("DaysOrHours", lang), dtContingentsDetails.Rows[0]["daysOrHours"].ToString(), ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    }
                    // The collected entries are prefixed with the localized "ChangeContingent"
                    // label and a space. If no field changed, the text is just the label and a
                    // space.
                    tableDescPT = string.Format("{0}", Shared.Rm_GetString("ChangeContingent", lang) + " " + tableDescPT);

                    // The same seven comparisons repeat for English, French and Spanish below. A
                    // field added to or removed from one language block must be changed in all
                    // four.
                    lang = "EN";
                    if (dtContingentsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtContingentsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtContingentsDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["code"].ToString() != ASPxTextBox3.Text) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtContingentsDetails.Rows[0]["code"].ToString(), ASPxTextBox3.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["calcValues"].ToString() != ASPxComboBoxCalcType.Value.ToString()) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("CalcType", lang), dtContingentsDetails.Rows[0]["calcValues"].ToString(), ASPxComboBoxCalcType.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["fixedValue"].ToString() != ASPxSpinEditFixValue.Text) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("ValueFix", lang), dtContingentsDetails.Rows[0]["fixedValue"].ToString(), ASPxSpinEditFixValue.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["period"].ToString() != ASPxComboBoxPeriod.Value.ToString()) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Period", lang), dtContingentsDetails.Rows[0]["period"].ToString(), ASPxComboBoxPeriod.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["daysOrHours"].ToString() != ASPxComboBoxDaysOrHours.Value.ToString()) {
                        tableDescEN += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("DaysOrHours", lang), dtContingentsDetails.Rows[0]["daysOrHours"].ToString(), ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    }
                    tableDescEN = string.Format("{0}", Shared.Rm_GetString("ChangeContingent", lang) + " " + tableDescEN);

                    lang = "FR";
                    if (dtContingentsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtContingentsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtContingentsDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["code"].ToString() != ASPxTextBox3.Text) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtContingentsDetails.Rows[0]["code"].ToString(), ASPxTextBox3.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["calcValues"].ToString() != ASPxComboBoxCalcType.Value.ToString()) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("CalcType", lang), dtContingentsDetails.Rows[0]["calcValues"].ToString(), ASPxComboBoxCalcType.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["fixedValue"].ToString() != ASPxSpinEditFixValue.Text) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("ValueFix", lang), dtContingentsDetails.Rows[0]["fixedValue"].ToString(), ASPxSpinEditFixValue.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["period"].ToString() != ASPxComboBoxPeriod.Value.ToString()) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Period", lang), dtContingentsDetails.Rows[0]["period"].ToString(), ASPxComboBoxPeriod.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["daysOrHours"].ToString() != ASPxComboBoxDaysOrHours.Value.ToString()) {
                        tableDescFR += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("DaysOrHours", lang), dtContingentsDetails.Rows[0]["daysOrHours"].ToString(), ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    }
                    tableDescFR = string.Format("{0}", Shared.Rm_GetString("ChangeContingent", lang) + " " + tableDescFR);

                    lang = "ES";
                    if (dtContingentsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtContingentsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtContingentsDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["code"].ToString() != ASPxTextBox3.Text) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtContingentsDetails.Rows[0]["code"].ToString(), ASPxTextBox3.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["calcValues"].ToString() != ASPxComboBoxCalcType.Value.ToString()) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("CalcType", lang), dtContingentsDetails.Rows[0]["calcValues"].ToString(), ASPxComboBoxCalcType.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["fixedValue"].ToString() != ASPxSpinEditFixValue.Text) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("ValueFix", lang), dtContingentsDetails.Rows[0]["fixedValue"].ToString(), ASPxSpinEditFixValue.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["period"].ToString() != ASPxComboBoxPeriod.Value.ToString()) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Period", lang), dtContingentsDetails.Rows[0]["period"].ToString(), ASPxComboBoxPeriod.SelectedItem.Text);
                    }
                    if (dtContingentsDetails.Rows[0]["daysOrHours"].ToString() != ASPxComboBoxDaysOrHours.Value.ToString()) {
                        tableDescES += string.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("DaysOrHours", lang), dtContingentsDetails.Rows[0]["daysOrHours"].ToString(), ASPxComboBoxDaysOrHours.SelectedItem.Text);
                    }
                    tableDescES = string.Format("{0}", Shared.Rm_GetString("ChangeContingent", lang) + " " + tableDescES);

                    // A single update-audit entry records all four language texts together.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, tableDescPT, tableDescEN, tableDescFR, tableDescES, loggedIdUser, "Portal");

                    // After a successful update the user is sent back to the contingents list
                    // page.
                    ShowAlertBox(Resources.Localization.Resx.ChangedWithASuccess, "Success", "Contingents.aspx");
                }else{
                    ShowAlertBox(Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
                }
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e){
        // Leaves without saving; any unsaved edits on the form are dropped.
        this.Page.Response.Redirect("~/AuxiliaryTables/Contingents.aspx");
    }

}
