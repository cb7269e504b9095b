/*
 * Loads, edits and saves the hour bank settings held in the cached
 * TimeTrackLogic.Logic.Parameters.ParametersDto, and manages a grid of minute allowances per
 * absence reason. Page_Load checks the session, licence and function rights on each request, then
 * on a first GET calls buildListBox, loadData and updateFields in that order, and binds the
 * reasons grid again whenever its table is set. The checkbox and spin handlers keep exclusive
 * options apart and recompute the enabled states through updateFields. ButtonSave_Click validates
 * required fields, audits changed values in four languages, saves a deep copy of the parameters
 * and reloads them, while the reasons buttons change rows and then call LoadGrid.
 */
using System;
using System.Data;
using System.Web.UI;
using time.track.logic;
using time.track.utils;
using static time.track.logic.Shared;
using Resources = time.track.logic.Resources;
using time.track.utils.Shared;

/// <summary>
/// The page uses members it does not declare, such as TimeTrackLogic, UserFunctions, ShowAlertBox,
/// RedirectToLoginN, Rm_GetString, setLanguageFromSelect, loggedIdUser, HomeUrl and the two
/// DataTable members dtRoundMinutes and dtHoursPackageReasonsConfigurations. By C# name lookup they
/// come from BasePage or from the statically imported time.track.logic.Shared type. loadData reads
/// the cached ParametersDto into the controls. ButtonSave_Click compares the controls against that
/// same object before it saves and reloads the parameters, so the whole page shares one source of
/// stored values.
/// </summary>
public class PackageHoursConfigurations : BasePage
{
    /// <summary>
    /// Each protected control field is assigned by the ASP.NET page framework from the server
    /// control with the same id in the markup, before Page_Load runs. A field name must therefore
    /// stay equal to its control id. If it does not, the field stays null and the first member
    /// access on it throws a NullReferenceException.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    /// <summary>
    /// ScriptManager.RegisterStartupScript, which ButtonSave_Click uses for its warning, is the
    /// registration that still reaches the browser when a postback is a partial update of an
    /// UpdatePanel.
    /// </summary>
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    /// <summary>
    /// The master switch. In updateFields its Checked value decides whether any other hour bank
    /// setting is editable, ButtonSave_Click saves it as UseHourPackage, and its CheckedChanged
    /// handler calls buildListBox when it is turned on.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxUsePackageHours;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAutomaticallyApproved;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToUsePackageHours;
    /// <summary>
    /// Hosts the positive-days list box, which is looked up with FindControl("listBox"). Its Text
    /// is only a display of the selected day names, each followed by ";", and is set by
    /// buildListBox and loadData. The value that gets saved is read from the list box selection,
    /// never from this text.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxNegativeValues;
    protected DevExpress.Web.ASPxLabel ASPxLabelDaysToUsePackageHoursNegative;
    /// <summary>
    /// Hosts listBoxDaysToUsePackageHoursNegative. Its selection is saved as
    /// HourPackageDayToUseNegative, in the same "id;id;" format as the positive days.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditDaysToUsePackageHoursNegative;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAutomaticallyUsePackageHoursAbsences;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxPermitDiscountFullDayOfAbsence;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxHolidayFullDay;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSundayDiferent;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxAutomaticallyUsePackageHoursDelays;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowExtraHours;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxHourPackageNotCountNightWork;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSundayFullDay;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSundayFixedValue;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxSundayHalfDay;
    protected DevExpress.Web.ASPxLabel ASPxLabelSundayFixedValue;
    /// <summary>
    /// Minutes for the fixed Sunday value. updateFields enables it only while the hour bank, the
    /// different-Sunday option and the fixed-value mode are all checked. ButtonSave_Click lists it
    /// as a required field when its text is empty.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditSundayFixedValue;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMinDayMinutes;
    /// <summary>
    /// Minimum minutes per day. It is one of the required fields in ButtonSave_Click, and an
    /// entered value is stored as HourPackageMinDayMinutes through Convert.ToInt32.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMinDayMinutes;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxMonthMinutes;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxMonthMinutes;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxQuarterPass;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxQuarterPass;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxDayMinutes;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxDayMinutes;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxMonthPass;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxMonthPass;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxDayMinutesNegative;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxDayMinutesNegative;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageMaxMonthMinutesNegative;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageMaxMonthMinutesNegative;
    /// <summary>
    /// Use-rounding checkbox. Its Checked state enables or disables the round-down and round-up
    /// checkboxes and the block combo in updateFields.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxUseRoundValues;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRoundLower;
    protected DevExpress.Web.ASPxLabel ASPxLabelRoundMinutes;
    /// <summary>
    /// Rounding block combo. buildListBox binds it to three rows whose id and text are both 15, 30
    /// or 60. loadData selects it by position, and ButtonSave_Click stores Convert.ToInt32 of its
    /// posted value.
    /// </summary>
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxRoundMinutes;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxRoundHigher;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageFirstToExtraHours;
    /// <summary>
    /// The first-to-extra-hours, percent and first-to-package-hours spin edits form a group that
    /// their ValueChanged handlers keep exclusive: a value above 0 entered in one of them sets the
    /// other two to 0.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageFirstToExtraHours;
    protected DevExpress.Web.ASPxLabel ASPxLabelHoursPackagePercent;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHoursPackagePercent;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageFirstToPackageHours;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageFirstToPackageHours;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
    /// <summary>
    /// Minutes to accumulate for each extra hour. It is not a required field, so an empty value is
    /// saved as 0. The days it is paired with are kept in the third day drop-down below.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageFirstHourPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageFirstHourPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageThirdHourPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageThirdHourPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageSundayPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageSundayPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageHolidayFixedValue;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageHolidayFixedValue;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
    /// <summary>
    /// Hosts the third day list box. Its selection is saved as
    /// HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, in the same "id;id;"
    /// format with "0" for no day.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxHourPackageNeedEmployeeJustification;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageSecondHourPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageSecondHourPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageSaturdayPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageSaturdayPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageHolidayPercentage;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageHolidayPercentage;
    protected DevExpress.Web.ASPxLabel ASPxLabelHourPackageHolidayMinTimeToUseFixedValue;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue;
    protected System.Web.UI.WebControls.Label LabelAbsences;
    protected DevExpress.Web.ASPxLabel ASPxLabelReasonsMinutes;
    /// <summary>
    /// Supplies the minutes for every reason that ASPxButtonReasonsCreate_Click adds or updates,
    /// the vacations entry included, so one click gives all selected reasons the same value.
    /// </summary>
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditReasonsMinutes;
    protected DevExpress.Web.ASPxLabel ASPxLabelReasons;
    /// <summary>
    /// Hosts listBoxReasons. Its item values are the idReasons values from the reasons table that
    /// loadData binds.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditReasons;
    /// <summary>
    /// When checked, the create handler adds or updates one extra configuration row under a fixed
    /// reason key, using the same minutes as the selected reasons.
    /// </summary>
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxVacations;
    protected DevExpress.Web.ASPxButton ASPxButtonReasonsCreate;
    protected DevExpress.Web.ASPxButton ASPxButtonReasonsEdit;
    /// <summary>
    /// Shows dtHoursPackageReasonsConfigurations keyed on its id column. The ids of the selected
    /// rows drive ASPxButtonReasonsDelete_Click.
    /// </summary>
    protected DevExpress.Web.ASPxGridView ASPxGridViewReasons;
    protected DevExpress.Web.ASPxButton ASPxButtonReasonsDelete;

    /// <summary>
    /// InitializeComponent runs before base.OnInit so that Page_Load is attached before the page
    /// raises Load.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over InitializeComponent instead of into it when
    /// stepping through OnInit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request, postbacks and callbacks included. The checks run in a fixed order,
    /// and each one that fails returns at once, so a request that fails any check neither loads
    /// data nor binds the grid again. Postback event handlers such as ButtonSave_Click run after
    /// Load in the page lifecycle. They therefore see the posted control values and, when the table
    /// is set, a grid that has already been bound again in this request.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A missing TimeTrackLogic means the session holds no logic object. The user is sent to
        // login with the current path so the user can return to this page afterwards.
        if (TimeTrackLogic == null)
        {
            // The return keeps the rest of Page_Load from running, whatever the redirect helper
            // does with the current response. Without it, the next lines would dereference the
            // null TimeTrackLogic.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // The page's language resources are loaded before the licence and permission checks, so
        // that the alerts shown by those checks appear in the user's language.
        loadLanguageResources();
        // Cloud installations skip the licence check. Local ones need the hour bank module
        // licence.
        if (!TimeTrackLogic.IsCloud()
            && !TimeTrackLogic.fLicence.ModulePackageHours)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            // Returning here skips the permission check, the first-load setup and the grid bind
            // for installations without the module.
            return;
        }
        // Access requires this function id among the user's functions. Without it, the user gets a
        // warning and is sent to the home page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursConfigurations))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            // As with the licence check, nothing after this return runs, so a user without the
            // function id never triggers loadData or the view audit.
            return;
        }
        // On the first GET only, the lists are built, the stored values are loaded, a page view is
        // audited and the enabled state of the fields is set. Postbacks and callbacks keep the
        // values the user has entered instead.
        if (!IsCallback && !IsPostBack)
        {
            // On a first GET the three day list boxes are still empty, so each one passes the
            // fewer-than-seven guard in buildListBox and is filled with every day selected.
            // loadData then narrows that selection to the stored days.
            buildListBox();
            // buildListBox must run before loadData. loadData reads Items[0] to Items[7] by
            // position, and those items only exist once buildListBox has filled the list boxes.
            loadData();
            // The view audit is formatted in each of the four languages from the same two resource
            // keys.
            string Description_PT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("PackageHours", "PT"));
            string Description_EN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("PackageHours", "EN"));
            string Description_FR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("PackageHours", "FR"));
            string Description_ES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("PackageHours", "ES"));
            // Every first GET that passes the checks writes one action audit entry for the
            // logged-in user with the origin "Portal". Postbacks and callbacks skip this block, so
            // they add no entry.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Description_PT, Description_EN, Description_FR, Description_ES, loggedIdUser, "Portal");
            // The "dt" session entry is cleared on every first load of the page.
            Session["dt"] = null;
            // updateFields must follow loadData. It reads the Checked state of the master switch
            // and of the different-Sunday, fixed-Sunday and use-rounding checkboxes, and those
            // hold the stored values only after loadData has set them.
            updateFields();
        }

        // The reasons grid is bound again on every request, including postbacks and callbacks,
        // from the table loaded by LoadGrid. This way, selection and paging see the same rows that
        // were shown.
        if (dtHoursPackageReasonsConfigurations != null)
        {
            ASPxGridViewReasons.DataSource = dtHoursPackageReasonsConfigurations;
            // KeyFieldName is set before DataBind so that selection is tracked by row id. The
            // delete handler reads those ids back with GetSelectedFieldValues("id").
            ASPxGridViewReasons.KeyFieldName = "id";
            ASPxGridViewReasons.DataBind();
        }
    }

    /// <summary>
    /// This method builds the rounding combo and the three day list boxes. The day ids are held as
    /// strings, and the numbers passed in are converted by the string columns.
    /// </summary>
    private void buildListBox()
    {
        // dtRoundMinutes is replaced with a new table on each call, and the combo is bound again
        // each time. The three day lists below, in contrast, are refilled only when they hold
        // fewer than seven items.
        dtRoundMinutes = new System.Data.DataTable();
        dtRoundMinutes.Columns.Add("id", typeof(string));
        dtRoundMinutes.Columns.Add("name", typeof(string));
        // Row order fixes the combo positions: 15 is index 0, 30 is index 1 and 60 is index 2,
        // which are the indexes the switch in loadData selects by. Because id and name hold the
        // same number, the user sees the minutes, and the posted value is that number as a string.
        // For example, "30" comes back from Convert.ToInt32 in ButtonSave_Click as 30.
        dtRoundMinutes.Rows.Add(new object[] { 15, 15 });
        dtRoundMinutes.Rows.Add(new object[] { 30, 30 });
        dtRoundMinutes.Rows.Add(new object[] { 60, 60 });
        // With id as the value field, ASPxComboBoxRoundMinutes.Value is the id string of the
        // chosen row, not its displayed text.
        ASPxComboBoxRoundMinutes.ValueField = "id";
        ASPxComboBoxRoundMinutes.TextField = "name";
        ASPxComboBoxRoundMinutes.DataSource = dtRoundMinutes;
        ASPxComboBoxRoundMinutes.DataBind();

        //Days to Use Hours Packages ==================================================================================================================
        var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // The list is filled only when it holds fewer than seven items. This lets buildListBox run
        // again, for example when the hour bank is switched on, without adding the eight days a
        // second time. Clear removes any partial list before the table is bound again.
        if (listBox != null && listBox.Items.Count < 7)
        {
            listBox.Items.Clear();
            DataTable Days = new DataTable();
            Days.Columns.Add("id", typeof(string));
            Days.Columns.Add("name", typeof(string));
            // These id strings are what ButtonSave_Click joins into the stored day string. With
            // only Sunday and Holiday selected it saves "1;8;", which loadData later maps back to
            // positions 0 and 7.
            Days.Rows.Add(new Object[] { 1, Resources.Localization.Resx.Sunday });
            Days.Rows.Add(new Object[] { 2, Resources.Localization.Resx.Monday });
            Days.Rows.Add(new Object[] { 3, Resources.Localization.Resx.Tuesday });
            Days.Rows.Add(new Object[] { 4, Resources.Localization.Resx.Wednesday });
            Days.Rows.Add(new Object[] { 5, Resources.Localization.Resx.Thursday });
            Days.Rows.Add(new Object[] { 6, Resources.Localization.Resx.Friday });
            Days.Rows.Add(new Object[] { 7, Resources.Localization.Resx.Saturday });
            Days.Rows.Add(new Object[] { 8, Resources.Localization.Resx.Holiday });

            // ValueField is id, so item.Value is the day id rather than the localized name, and
            // the saved string does not depend on the user's language. The names only feed the
            // drop-down text.
            listBox.DataSource = Days;
            listBox.ValueField = "id";
            listBox.TextField = "name";
            listBox.DataBind();
            // A freshly built list starts with every day selected. On the first load, loadData
            // then replaces this selection with the stored one.
            listBox.SelectAll();
        }
        //Days to Use Hours Packages ==================================================================================================================
        var listBoxDaysToUsePackageHoursNegative = (DevExpress.Web.ASPxListBox)ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative");
        // The same guarded fill as the positive list, here for the days used with negative values.
        // The rows, ids and select-all default are identical, so the position-to-id mapping in
        // loadData holds here too.
        if (listBoxDaysToUsePackageHoursNegative != null && listBoxDaysToUsePackageHoursNegative.Items.Count < 7)
        {
            listBoxDaysToUsePackageHoursNegative.Items.Clear();
            DataTable Days = new DataTable();
            Days.Columns.Add("id", typeof(string));
            Days.Columns.Add("name", typeof(string));
            Days.Rows.Add(new Object[] { 1, Resources.Localization.Resx.Sunday });
            Days.Rows.Add(new Object[] { 2, Resources.Localization.Resx.Monday });
            Days.Rows.Add(new Object[] { 3, Resources.Localization.Resx.Tuesday });
            Days.Rows.Add(new Object[] { 4, Resources.Localization.Resx.Wednesday });
            Days.Rows.Add(new Object[] { 5, Resources.Localization.Resx.Thursday });
            Days.Rows.Add(new Object[] { 6, Resources.Localization.Resx.Friday });
            Days.Rows.Add(new Object[] { 7, Resources.Localization.Resx.Saturday });
            Days.Rows.Add(new Object[] { 8, Resources.Localization.Resx.Holiday });

            listBoxDaysToUsePackageHoursNegative.DataSource = Days;
            listBoxDaysToUsePackageHoursNegative.ValueField = "id";
            listBoxDaysToUsePackageHoursNegative.TextField = "name";
            listBoxDaysToUsePackageHoursNegative.DataBind();
            listBoxDaysToUsePackageHoursNegative.SelectAll();
        }
        // A third copy of the day list, for the days tied to the minutes-to-accumulate setting. It
        // follows the same guard, row order and select-all default as the other two.
        var listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = (DevExpress.Web.ASPxListBox)ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours");
        if (listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours != null && listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items.Count < 7)
        {
            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items.Clear();
            DataTable Days = new DataTable();
            Days.Columns.Add("id", typeof(string));
            Days.Columns.Add("name", typeof(string));
            Days.Rows.Add(new Object[] { 1, Resources.Localization.Resx.Sunday });
            Days.Rows.Add(new Object[] { 2, Resources.Localization.Resx.Monday });
            Days.Rows.Add(new Object[] { 3, Resources.Localization.Resx.Tuesday });
            Days.Rows.Add(new Object[] { 4, Resources.Localization.Resx.Wednesday });
            Days.Rows.Add(new Object[] { 5, Resources.Localization.Resx.Thursday });
            Days.Rows.Add(new Object[] { 6, Resources.Localization.Resx.Friday });
            Days.Rows.Add(new Object[] { 7, Resources.Localization.Resx.Saturday });
            Days.Rows.Add(new Object[] { 8, Resources.Localization.Resx.Holiday });

            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.DataSource = Days;
            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.ValueField = "id";
            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.TextField = "name";
            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.DataBind();
            listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.SelectAll();
        }
        // Each drop-down shows every day name ending in ";" so that its text matches the
        // select-all default above. When loadData runs after this, it clears the text and rebuilds
        // it from the stored selection.
        ASPxDropDownEdit1.Text = Resources.Localization.Resx.Sunday + ";" + Resources.Localization.Resx.Monday + ";" + Resources.Localization.Resx.Tuesday + ";" + Resources.Localization.Resx.Wednesday + ";" + Resources.Localization.Resx.Thursday + ";" + Resources.Localization.Resx.Friday + ";" + Resources.Localization.Resx.Saturday + ";" + Resources.Localization.Resx.Holiday + ";";
        ASPxDropDownEditDaysToUsePackageHoursNegative.Text = Resources.Localization.Resx.Sunday + ";" + Resources.Localization.Resx.Monday + ";" + Resources.Localization.Resx.Tuesday + ";" + Resources.Localization.Resx.Wednesday + ";" + Resources.Localization.Resx.Thursday + ";" + Resources.Localization.Resx.Friday + ";" + Resources.Localization.Resx.Saturday + ";" + Resources.Localization.Resx.Holiday + ";";
        ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = Resources.Localization.Resx.Sunday + ";" + Resources.Localization.Resx.Monday + ";" + Resources.Localization.Resx.Tuesday + ";" + Resources.Localization.Resx.Wednesday + ";" + Resources.Localization.Resx.Thursday + ";" + Resources.Localization.Resx.Friday + ";" + Resources.Localization.Resx.Saturday + ";" + Resources.Localization.Resx.Holiday + ";";
    }

    /// <summary>
    /// Fills the form from the cached ParametersDto and loads the reasons table and list. Page_Load
    /// calls it only on a first GET and after buildListBox, so postbacks keep the posted values
    /// instead of the stored ones. Integers go into the spin edits as ToString text.
    /// ButtonSave_Click later compares each stored value's ToString with the same Text to decide
    /// what goes into the audit.
    /// </summary>
    private void loadData()
    {
        // LoadGrid runs first so that dtHoursPackageReasonsConfigurations is set. Page_Load then
        // binds the grid again from that same table at the end of this request.
        LoadGrid();

        // listBoxReasons sits inside the reasons drop-down and is found by id. Clearing it first
        // means the bind below leaves only the current reasons in the list.
        var listBoxReasons = (DevExpress.Web.ASPxListBox)ASPxDropDownEditReasons.FindControl("listBoxReasons");
        ((DevExpress.Web.ASPxListBox)listBoxReasons).Items.Clear();
        // The list is bound to a copy, so binding the list box does not change the shared reasons
        // table.
        listBoxReasons.DataSource = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Copy();
        // idReasons is the value field, so the Value of each selected item is the reason id.
        // ASPxButtonReasonsCreate_Click looks for that id in the grid table and passes it to
        // AddHoursPackageReasonsConfigurations.
        listBoxReasons.ValueField = "idReasons";
        listBoxReasons.TextField = "name";
        listBoxReasons.DataBind();


        // The stored switch value is set here, and updateFields reads it later in the same request
        // to decide which settings can be edited.
        ASPxCheckBoxUsePackageHours.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage;

        string DaysToUse = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDayToUse;
        // The text is cleared first and then built up from the selected days in list order, for
        // example "Sunday;Monday;". Without clearing it, the day names set in buildListBox would
        // still be shown in front.
        ASPxDropDownEdit1.Text = "";
        var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBox != null)
        {
            // Each stored day list is a string such as "1;2;8;", where the ids 1 to 8 stand for
            // Sunday to Saturday and then Holiday. Because every id is a single digit, a plain
            // substring test is enough to find each one. A stored "0" contains none of the digits,
            // so it leaves every day unselected. Item positions 0 to 7 line up with ids 1 to 8
            // only because buildListBox adds the rows in that order. Changing the row order or the
            // number of rows there would make these lookups select the wrong days.
            if (DaysToUse.Contains("1"))
            {
                // Selecting the item and appending its localized name keep the list and the
                // drop-down text in step. With a stored "2;6;", the text becomes the Monday name
                // and the Friday name, each followed by ";".
                listBox.Items[0].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[0].Text + ";";
            }
            else
            {
                // The explicit deselect is needed because buildListBox left every item selected
                // with SelectAll. Without these else branches, a day absent from the stored string
                // would stay selected and be saved back on the next save.
                listBox.Items[0].Selected = false;
            }
            if (DaysToUse.Contains("2"))
            {
                listBox.Items[1].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[1].Text + ";";
            }
            else
            {
                listBox.Items[1].Selected = false;
            }
            if (DaysToUse.Contains("3"))
            {
                listBox.Items[2].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[2].Text + ";";
            }
            else
            {
                listBox.Items[2].Selected = false;
            }
            if (DaysToUse.Contains("4"))
            {
                listBox.Items[3].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[3].Text + ";";
            }
            else
            {
                listBox.Items[3].Selected = false;
            }
            if (DaysToUse.Contains("5"))
            {
                listBox.Items[4].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[4].Text + ";";
            }
            else
            {
                listBox.Items[4].Selected = false;
            }
            if (DaysToUse.Contains("6"))
            {
                listBox.Items[5].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[5].Text + ";";
            }
            else
            {
                listBox.Items[5].Selected = false;
            }
            if (DaysToUse.Contains("7"))
            {
                listBox.Items[6].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[6].Text + ";";
            }
            else
            {
                listBox.Items[6].Selected = false;
            }
            if (DaysToUse.Contains("8"))
            {
                // Id 8 is Holiday at position 7, the last row added by buildListBox, so the eight
                // checks here cover every row of the list.
                listBox.Items[7].Selected = true;
                ASPxDropDownEdit1.Text = ASPxDropDownEdit1.Text + listBox.Items[7].Text + ";";
            }
            else
            {
                listBox.Items[7].Selected = false;
            }
        }

        // This block follows the same rules as the positive days list: the ids 1 to 8 map to items
        // 0 to 7, and a stored "0" selects nothing.
        ASPxDropDownEditDaysToUsePackageHoursNegative.Text = "";
        // HourPackageDayToUseNegative uses the same "id;id;" format. ButtonSave_Click writes it
        // from the negative list box.
        string DaysToUseNegative = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDayToUseNegative;
        var listBoxDaysToUsePackageHoursNegative = (DevExpress.Web.ASPxListBox)ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative");
        if (listBoxDaysToUsePackageHoursNegative != null)
        {
            if (DaysToUseNegative.Contains("1"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[0].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[0].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[0].Selected = false;
            }
            if (DaysToUseNegative.Contains("2"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[1].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[1].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[1].Selected = false;
            }
            if (DaysToUseNegative.Contains("3"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[2].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[2].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[2].Selected = false;
            }
            if (DaysToUseNegative.Contains("4"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[3].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[3].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[3].Selected = false;
            }
            if (DaysToUseNegative.Contains("5"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[4].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[4].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[4].Selected = false;
            }
            if (DaysToUseNegative.Contains("6"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[5].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[5].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[5].Selected = false;
            }
            if (DaysToUseNegative.Contains("7"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[6].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[6].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[6].Selected = false;
            }
            if (DaysToUseNegative.Contains("8"))
            {
                listBoxDaysToUsePackageHoursNegative.Items[7].Selected = true;
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = ASPxDropDownEditDaysToUsePackageHoursNegative.Text + listBoxDaysToUsePackageHoursNegative.Items[7].Text + ";";
            }
            else
            {
                listBoxDaysToUsePackageHoursNegative.Items[7].Selected = false;
            }
        }

        // From here on each setting maps directly from ParametersDto: booleans go to Checked and
        // integers go to spin-edit Text.
        ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences;
        ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays;
        ASPxCheckBoxSundayDiferent.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday;
        ASPxCheckBoxSundayFullDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday;
        ASPxCheckBoxSundayHalfDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday;
        ASPxCheckBoxSundayFixedValue.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday;
        ASPxCheckBoxUseRoundValues.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues;
        ASPxCheckBoxRoundLower.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower;
        ASPxCheckBoxAutomaticallyApproved.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved;
        ASPxCheckBoxRoundHigher.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher;
        ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence;
        ASPxCheckBoxShowExtraHours.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours;
        // A stored 0 shows as "0", which is not empty, so it passes the required-field check when
        // the form is saved without edits.
        ASPxSpinEditSundayFixedValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString();
        ASPxSpinEditHourPackageMinDayMinutes.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString();
        ASPxSpinEditHourPackageMaxDayMinutes.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString();
        ASPxSpinEditHourPackageMaxMonthMinutes.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString();
        ASPxSpinEditHourPackageMaxMonthPass.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString();
        ASPxSpinEditHourPackageMaxQuarterPass.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString();
        ASPxCheckBoxHourPackageNotCountNightWork.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork;
        // The first-to-extra-hours, first-to-package-hours and percent values are shown exactly as
        // stored. loadData does not apply the exclusivity that the ValueChanged handlers apply to
        // user edits.
        ASPxSpinEditHourPackageFirstToExtraHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString();
        ASPxSpinEditHourPackageFirstToPackageHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString();
        ASPxSpinEditHoursPackagePercent.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString();
        // Only 15, 30 and 60 are mapped to combo positions 0, 1 and 2. Any other stored block
        // leaves the combo with no selection.
        switch (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValuesBlock)
        {
            case 15:
                ASPxComboBoxRoundMinutes.SelectedIndex = 0;
                break;

            case 30:
                ASPxComboBoxRoundMinutes.SelectedIndex = 1;
                break;

            case 60:
                ASPxComboBoxRoundMinutes.SelectedIndex = 2;
                break;

            default:
                break;
        };
        // updateFields reads none of these three checkboxes' Checked values. It only sets their
        // Enabled state, so they may be set at any point before it runs.
        ASPxCheckBoxNegativeValues.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues;
        ASPxCheckBoxHolidayFullDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday;
        ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
        // Shown as stored. On save an empty value becomes 0, because this field is not among the
        // required checks.
        ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToString();

        // This block follows the same rules as the other two day lists: the ids 1 to 8 map to
        // items 0 to 7, and a stored "0" selects nothing.
        ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = "";
        // This string uses the same "id;id;" format, with "0" for no day, as the other two day
        // strings.
        string DaysToUseNewParameter = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        var listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = (DevExpress.Web.ASPxListBox)ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours");
        if (listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours != null)
        {
            if (DaysToUseNewParameter.Contains("1"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("2"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("3"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("4"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("5"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("6"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("7"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = false;
            }
            if (DaysToUseNewParameter.Contains("8"))
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = true;
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text + listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Text + ";";
            }
            else
            {
                listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = false;
            }
        }
        ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts;
        // The negative limits, the per-hour and per-day percentages and the two holiday values are
        // shown as stored integers, so a stored 0 appears as "0".
        ASPxSpinEditHourPackageMaxDayMinutesNegative.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutesNegative.ToString();
        ASPxSpinEditHourPackageMaxMonthMinutesNegative.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutesNegative.ToString();
        ASPxSpinEditHourPackageFirstHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstHourPercentage.ToString();
        ASPxSpinEditHourPackageSecondHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSecondHourPercentage.ToString();
        ASPxSpinEditHourPackageThirdHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageThirdHourPercentage.ToString();
        ASPxSpinEditHourPackageSaturdayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSaturdayPercentage.ToString();
        ASPxSpinEditHourPackageSundayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSundayPercentage.ToString();
        ASPxSpinEditHourPackageHolidayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayPercentage.ToString();
        ASPxCheckBoxHourPackageNeedEmployeeJustification.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification;
        ASPxSpinEditHourPackageHolidayFixedValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayFixedValue.ToString();
        ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayMinTimeToUseFixedValue.ToString();
    }

    /// <summary>
    /// Sets the visible text and tooltips of the form. Each label below reads
    /// Resources.Localization.Resx, so setLanguageFromSelect is called first. The day names that
    /// buildListBox adds later in the same request, and the alerts that Page_Load shows, read the
    /// same resource class.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // Label28 gets the PackageHours text, the same resource key that names the page in the
        // view audit.
        Label28.Text = Resources.Localization.Resx.PackageHours;
        ASPxCheckBoxUsePackageHours.Text = Resources.Localization.Resx.UsePackageHours;
        ASPxCheckBoxUsePackageHours.ToolTip = Resources.Localization.Resx.UsePackageHoursInfo;

        ASPxCheckBoxAutomaticallyApproved.Text = Resources.Localization.Resx.ApprovePackageHoursAutomatically;
        ASPxCheckBoxAutomaticallyApproved.ToolTip = Resources.Localization.Resx.ApprovePackageHoursAutomaticallyInfo;
        ASPxCheckBoxNegativeValues.Text = Resources.Localization.Resx.AllowNegativeTotalValues;
        ASPxCheckBoxNegativeValues.ToolTip = Resources.Localization.Resx.AllowNegativeTotalValuesInfo;

        // Field labels get ":" appended to the resource text, and the matching input gets the
        // resource with the "Info" suffix as its tooltip. Checkboxes take both their text and
        // their tooltip directly from the resources.
        ASPxLabelDaysToUsePackageHours.Text = Resources.Localization.Resx.DaysUsingPackageHoursPositive + ":";
        ASPxDropDownEdit1.ToolTip = Resources.Localization.Resx.DaysUsingPackageHoursPositiveInfo;

        ASPxLabelDaysToUsePackageHoursNegative.Text = Resources.Localization.Resx.DaysUsingPackageHoursNegative + ":";
        ASPxDropDownEditDaysToUsePackageHoursNegative.ToolTip = Resources.Localization.Resx.DaysUsingPackageHoursNegativeInfo;

        ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Text = Resources.Localization.Resx.DiscountPackageHoursIfEffectiveWorkLessExpected;
        ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.ToolTip = Resources.Localization.Resx.DiscountPackageHoursIfEffectiveWorkLessExpectedInfo;
        ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Text = Resources.Localization.Resx.AutomaticallyDeductPackageHoursInFaults;
        ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.ToolTip = Resources.Localization.Resx.AutomaticallyDeductPackageHoursInFaultsInfo;
        ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Text = Resources.Localization.Resx.AutomaticallyDeductPackageHoursInDelays;
        ASPxCheckBoxAutomaticallyUsePackageHoursDelays.ToolTip = Resources.Localization.Resx.AutomaticallyDeductPackageHoursInDelaysInfo;
        ASPxCheckBoxPermitDiscountFullDayOfAbsence.Text = Resources.Localization.Resx.AllowDiscountIfTheEmployeeLacksAFullDay;
        ASPxCheckBoxPermitDiscountFullDayOfAbsence.ToolTip = Resources.Localization.Resx.AllowDiscountIfTheEmployeeLacksAFullDayInfo;
        ASPxCheckBoxShowExtraHours.Text = Resources.Localization.Resx.ShowValueInExtraHours;
        ASPxCheckBoxShowExtraHours.ToolTip = Resources.Localization.Resx.ShowValueInExtraHoursInfo;
        ASPxCheckBoxHolidayFullDay.Text = Resources.Localization.Resx.WorkOnHolidaysFullDayWorkAccountForPackageHours;
        ASPxCheckBoxHolidayFullDay.ToolTip = Resources.Localization.Resx.WorkOnHolidaysFullDayWorkAccountForPackageHoursInfo;
        ASPxCheckBoxSundayDiferent.Text = Resources.Localization.Resx.PackageHoursWithDifferentValuesOnSunday;
        ASPxCheckBoxSundayDiferent.ToolTip = Resources.Localization.Resx.PackageHoursWithDifferentValuesOnSundayInfo;
        ASPxCheckBoxSundayFullDay.Text = Resources.Localization.Resx.SundayWorkAccountFullWorkdayForPackageHours;
        ASPxCheckBoxSundayFullDay.ToolTip = Resources.Localization.Resx.SundayWorkAccountFullWorkdayForPackageHoursInfo;
        ASPxCheckBoxSundayHalfDay.Text = Resources.Localization.Resx.WorkOnSundaysHasHalfAWorkdayForPackageHours;
        ASPxCheckBoxSundayHalfDay.ToolTip = Resources.Localization.Resx.WorkOnSundaysHasHalfAWorkdayForPackageHoursInfo;
        ASPxCheckBoxSundayFixedValue.Text = Resources.Localization.Resx.SundayWorkAccountFixedAmountForPackageHours;
        ASPxCheckBoxSundayFixedValue.ToolTip = Resources.Localization.Resx.SundayWorkAccountFixedAmountForPackageHoursInfo;
        ASPxLabelSundayFixedValue.Text = Resources.Localization.Resx.FixedAmountToUseOnSundayMinutes + ":";
        ASPxLabelHourPackageMinDayMinutes.Text = Resources.Localization.Resx.TimeMinToCountPerDayMinutes + ":";
        ASPxSpinEditHourPackageMinDayMinutes.ToolTip = Resources.Localization.Resx.TimeMinToCountPerDayMinutesInfo;
        ASPxLabelHourPackageMaxDayMinutes.Text = Resources.Localization.Resx.MaximumTimeToCountPerDayMinutes + ":";
        ASPxSpinEditHourPackageMaxDayMinutes.ToolTip = Resources.Localization.Resx.MaximumTimeToCountPerDayMinutesInfo;
        ASPxLabelHourPackageMaxMonthMinutes.Text = Resources.Localization.Resx.MaximumAmountPerMonthMinutes + ":";
        ASPxSpinEditHourPackageMaxMonthMinutes.ToolTip = Resources.Localization.Resx.MaximumAmountPerMonthMinutesInfo;
        ASPxLabelHourPackageMaxMonthPass.Text = Resources.Localization.Resx.MinutesThatGoToNextMonth + ":";
        ASPxSpinEditHourPackageMaxMonthPass.ToolTip = Resources.Localization.Resx.MinutesThatGoToNextMonthInfo;
        ASPxLabelHourPackageMaxQuarterPass.Text = Resources.Localization.Resx.HourPackageMaxQuarterPass + ":";
        ASPxSpinEditHourPackageMaxQuarterPass.ToolTip = Resources.Localization.Resx.HourPackageMaxQuarterPassInfo;
        ASPxCheckBoxUseRoundValues.Text = Resources.Localization.Resx.UseRoundedFigures;
        ASPxCheckBoxUseRoundValues.ToolTip = Resources.Localization.Resx.UseRoundedFiguresInfo;
        ASPxLabelRoundMinutes.Text = Resources.Localization.Resx.RoundingBlocksMinutes + ":";
        ASPxComboBoxRoundMinutes.ToolTip = Resources.Localization.Resx.RoundingBlocksMinutesInfo;

        ASPxCheckBoxRoundLower.Text = Resources.Localization.Resx.RoundDown;
        ASPxCheckBoxRoundLower.ToolTip = Resources.Localization.Resx.RoundDownInfo;
        ASPxCheckBoxRoundHigher.Text = Resources.Localization.Resx.RoundUp;
        ASPxCheckBoxRoundHigher.ToolTip = Resources.Localization.Resx.RoundUpInfo;
        ASPxLabelHourPackageFirstToExtraHours.Text = Resources.Localization.Resx.HourPackageFirstToExtraHours + ":";
        ASPxSpinEditHourPackageFirstToExtraHours.ToolTip = Resources.Localization.Resx.HourPackageFirstToExtraHoursInfo;
        ASPxLabelHourPackageFirstToPackageHours.Text = Resources.Localization.Resx.HourPackageFirstToPackageHours + ":";
        ASPxSpinEditHourPackageFirstToPackageHours.ToolTip = Resources.Localization.Resx.HourPackageFirstToPackageHoursInfo;
        ASPxLabelHoursPackagePercent.Text = Resources.Localization.Resx.HoursPackagePercent + ":";
        ASPxSpinEditHoursPackagePercent.ToolTip = Resources.Localization.Resx.HoursPackagePercentInfo;

        ASPxCheckBoxHourPackageNotCountNightWork.Text = Resources.Localization.Resx.HourPackageNotCountNightWork;
        ASPxCheckBoxHourPackageNotCountNightWork.ToolTip = Resources.Localization.Resx.HourPackageNotCountNightWorkInfo;
        ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = Resources.Localization.Resx.NumberOfMinutesToAccumulateForEachOvertime;
        ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToolTip = Resources.Localization.Resx.NumberOfMinutesToAccumulateForEachOvertimeInfo;
        ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = Resources.Localization.Resx.DaysWhereTheParameterNumberOfMinutesToAccumulateForEachOvertimeIsUsed + ":";
        ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Text = Resources.Localization.Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPool;
        ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.ToolTip = Resources.Localization.Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPoolInfo;
        ASPxLabelHourPackageMaxDayMinutesNegative.Text = Resources.Localization.Resx.MaximumTimeToCountPerDayMinutesNegative + ":";
        ASPxLabelHourPackageMaxMonthMinutesNegative.Text = Resources.Localization.Resx.MaximumAmountPerMonthMinutesNegative + ":";
        // Percentage labels append " (%):" to the resource text so that the unit shows next to
        // each field.
        ASPxLabelHourPackageFirstHourPercentage.Text = Resources.Localization.Resx.PercentageOfFirstHour + " (%):";
        ASPxLabelHourPackageSecondHourPercentage.Text = Resources.Localization.Resx.PercentageOfSecondHour + " (%):";
        ASPxLabelHourPackageThirdHourPercentage.Text = Resources.Localization.Resx.PercentageOfThirdHour + " (%):";
        ASPxLabelHourPackageSaturdayPercentage.Text = Resources.Localization.Resx.PercentageOfHoursWorkedOnSaturdays + " (%):";
        ASPxLabelHourPackageSundayPercentage.Text = Resources.Localization.Resx.PercentageOfHoursWorkedOnSundays + " (%):";
        ASPxLabelHourPackageHolidayPercentage.Text = Resources.Localization.Resx.PercentageOfHoursWorkedOnHolidays + " (%):";
        ASPxCheckBoxHourPackageNeedEmployeeJustification.Text = Resources.Localization.Resx.JustificationByTheEmployeeBeforeGoingToApproval;

        // The two holiday fixed-value labels use the resource text as it is, with no colon suffix.
        ASPxLabelHourPackageHolidayFixedValue.Text = Resources.Localization.Resx.hourPackageHolidayFixedValue;
        ASPxSpinEditHourPackageHolidayFixedValue.ToolTip = Resources.Localization.Resx.hourPackageHolidayFixedValueInfo;
        ASPxLabelHourPackageHolidayMinTimeToUseFixedValue.Text = Resources.Localization.Resx.hourPackageHolidayMinTimeToUseFixedValue;
        ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.ToolTip = Resources.Localization.Resx.hourPackageHolidayMinTimeToUseFixedValueInfo;
    }

    /// <summary>
    /// Saves the form in a fixed order. First it builds the three day strings. It then checks the
    /// required spin edits and returns with a warning if any is empty. Next it builds one change
    /// description per language from the fields that differ from the cached ParametersDto and
    /// writes an update audit. Finally it copies the cached parameters, fills the copy from the
    /// controls, saves it and reloads the parameters when the save succeeds. Any exception along
    /// the way goes to the catch block.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        try
        {
            // The day strings are built from the list boxes' selected items. The drop-down text
            // plays no part in what is saved.
            string DaysToUse = string.Empty;
            var listBox = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (listBox != null)
            {
                foreach (DevExpress.Web.ListEditItem item in listBox.SelectedItems)
                {
                    // Selected ids are joined in list order, each one followed by ";". For
                    // example, choosing Monday, Friday and Holiday gives "2;6;8;", which is the
                    // format loadData reads back.
                    DaysToUse = DaysToUse + item.Value.ToString() + ";";
                }
            }
            // When no day is chosen, "0" is stored instead of an empty string. It matches none of
            // the ids 1 to 8 when loaded again, so all days come back unselected.
            if (string.IsNullOrEmpty(DaysToUse))
            {
                DaysToUse = "0";
            }

            // The same join and "0" fallback apply to the negative days. For example, only
            // Saturday selected gives "7;".
            string DaysToUseNegative = string.Empty;
            var listBoxDaysToUsePackageHoursNegative = (DevExpress.Web.ASPxListBox)ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative");
            if (listBoxDaysToUsePackageHoursNegative != null)
            {
                foreach (DevExpress.Web.ListEditItem item in listBoxDaysToUsePackageHoursNegative.SelectedItems)
                {
                    DaysToUseNegative = DaysToUseNegative + item.Value.ToString() + ";";
                }
            }
            if (string.IsNullOrEmpty(DaysToUseNegative))
            {
                DaysToUseNegative = "0";
            }

            // The same join and "0" fallback apply to the days of the minutes-to-accumulate
            // setting.
            string DaysToUseNumberOfMinutesToAccumulateForEachExtraHours = string.Empty;
            var listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = (DevExpress.Web.ASPxListBox)ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours");
            if (listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours != null)
            {
                foreach (DevExpress.Web.ListEditItem item in listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.SelectedItems)
                {
                    DaysToUseNumberOfMinutesToAccumulateForEachExtraHours = DaysToUseNumberOfMinutesToAccumulateForEachExtraHours + item.Value.ToString() + ";";
                }
            }
            if (string.IsNullOrEmpty(DaysToUseNumberOfMinutesToAccumulateForEachExtraHours))
            {
                DaysToUseNumberOfMinutesToAccumulateForEachExtraHours = "0";
            }

            // mandatoryFields collects one "</br> - name" fragment per empty required field, and
            // the flags record which checks failed. With the maximum day minutes and the quarter
            // pass both empty, the alert lists those two names, one per line, and both spin edits
            // get the fieldBorderStyle class.
            string mandatoryFields = "";
            bool mandatoryField_1 = false;
            // Each required field has its highlight class reset first. A field fixed since the
            // last failed save then loses its red border, and only the fields that are still empty
            // get "fieldBorderStyle" again.
            ASPxSpinEditHourPackageMaxDayMinutes.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxDayMinutes.Text))
            {
                // Missing field names are joined with "</br> - " so that the alert shows them as a
                // list, one name per line.
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.MaximumTimeToCountPerDayMinutes;
                ASPxSpinEditHourPackageMaxDayMinutes.CssClass = "fieldBorderStyle";
                mandatoryField_1 = true;
            }

            // The remaining required checks repeat the same reset, test and mark steps, one spin
            // edit each: maximum month minutes, minutes passed to the next month, fixed Sunday
            // minutes, minimum day minutes, first to extra hours, first to package hours, percent
            // and quarter pass.
            bool mandatoryField_2 = false;
            ASPxSpinEditHourPackageMaxMonthMinutes.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxMonthMinutes.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.MaximumAmountPerMonthMinutes;
                ASPxSpinEditHourPackageMaxMonthMinutes.CssClass = "fieldBorderStyle";
                mandatoryField_2 = true;
            }

            bool mandatoryField_3 = false;
            ASPxSpinEditHourPackageMaxMonthPass.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxMonthPass.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.MinutesThatGoToNextMonth;
                ASPxSpinEditHourPackageMaxMonthPass.CssClass = "fieldBorderStyle";
                mandatoryField_3 = true;
            }

            bool mandatoryField_4 = false;
            ASPxSpinEditSundayFixedValue.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditSundayFixedValue.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.FixedAmountToUseOnSundayMinutes;
                ASPxSpinEditSundayFixedValue.CssClass = "fieldBorderStyle";
                mandatoryField_4 = true;
            }

            bool mandatoryField_5 = false;
            ASPxSpinEditHourPackageMinDayMinutes.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageMinDayMinutes.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.TimeMinToCountPerDayMinutes;
                ASPxSpinEditHourPackageMinDayMinutes.CssClass = "fieldBorderStyle";
                mandatoryField_4 = true;
            }

            bool mandatoryField_7 = false;
            ASPxSpinEditHourPackageFirstToExtraHours.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstToExtraHours.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.HourPackageFirstToExtraHours;
                ASPxSpinEditHourPackageFirstToExtraHours.CssClass = "fieldBorderStyle";
                mandatoryField_7 = true;
            }

            bool mandatoryField_8 = false;
            ASPxSpinEditHourPackageFirstToPackageHours.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstToPackageHours.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.HourPackageFirstToPackageHours;
                ASPxSpinEditHourPackageFirstToPackageHours.CssClass = "fieldBorderStyle";
                mandatoryField_8 = true;
            }

            bool mandatoryField_9 = false;
            ASPxSpinEditHoursPackagePercent.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHoursPackagePercent.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.HoursPackagePercent;
                ASPxSpinEditHoursPackagePercent.CssClass = "fieldBorderStyle";
                mandatoryField_9 = true;
            }

            bool mandatoryField_10 = false;
            ASPxSpinEditHourPackageMaxQuarterPass.CssClass = "";
            if (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxQuarterPass.Text))
            {
                mandatoryFields = mandatoryFields + "</br> - " + Resources.Localization.Resx.HourPackageMaxQuarterPass;
                ASPxSpinEditHourPackageMaxQuarterPass.CssClass = "fieldBorderStyle";
                mandatoryField_10 = true;
            }

            // If any required field is empty, one warning lists all of them and the method returns
            // before anything is audited or saved.
            if (mandatoryField_1 || mandatoryField_2 || mandatoryField_3 || mandatoryField_4 || mandatoryField_5 || mandatoryField_7 || mandatoryField_8 || mandatoryField_9 || mandatoryField_10)
            {
                // The warning is sent as a startup script that calls the page's AlertWarning
                // function with the HTML list of fields.
                string script = "AlertWarning(\"<div class='alertFields' >" + Resources.Localization.Resx.RequiredFields + ":" + mandatoryFields + "</div>\");";
                // With addScriptTags set to true, the call is wrapped in a script element. The key
                // "AlertWarning" together with this page's type identifies the registration, and
                // the script runs once the response reaches the browser.
                ScriptManager.RegisterStartupScript(this, GetType(), "AlertWarning", script, true);
                return;
            }

            // One change description is kept for each audit language, Portuguese, English, French
            // and Spanish, so that addSystemAudit receives all four versions.
            string valores_portugues = "";
            string valores_ingles = "";
            string valores_frances = "";
            string valores_espanhol = "";

            // Checkbox changes are compared as booleans. The audit text shows the old and new
            // values as True or False strings.
            if (ASPxCheckBoxUsePackageHours.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage)
            {
                // The ChangedField resource is formatted with three arguments: the field's
                // resource name in that language, the stored value and the entered value, in that
                // order. The same field therefore appears once in each of the four descriptions.
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("UsePackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage.ToString(), ASPxCheckBoxUsePackageHours.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("UsePackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage.ToString(), ASPxCheckBoxUsePackageHours.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("UsePackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage.ToString(), ASPxCheckBoxUsePackageHours.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("UsePackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.UseHourPackage.ToString(), ASPxCheckBoxUsePackageHours.Checked.ToString());
            }
            // A change is detected by comparing the stored number, turned into a string, with the
            // spin editor text. A field is added to the audit description only when the two
            // strings differ. Each changed field adds one "ChangedField" entry, holding the old
            // and the new value, to each of the four language descriptions.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString() != ASPxSpinEditHourPackageMaxDayMinutes.Text)
            {
                // For example, a stored 60 and an entered "90" add one entry with "60" as the old
                // value and "90" as the new one. An untouched field compares "60" with "60" and
                // adds nothing.
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("MaximumTimeToCountPerDayMinutes", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString(), ASPxSpinEditHourPackageMaxDayMinutes.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("MaximumTimeToCountPerDayMinutes", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString(), ASPxSpinEditHourPackageMaxDayMinutes.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("MaximumTimeToCountPerDayMinutes", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString(), ASPxSpinEditHourPackageMaxDayMinutes.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("MaximumTimeToCountPerDayMinutes", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString(), ASPxSpinEditHourPackageMaxDayMinutes.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString() != ASPxSpinEditHourPackageMaxMonthMinutes.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("MaximumAmountPerMonthMinutes", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString(), ASPxSpinEditHourPackageMaxMonthMinutes.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("MaximumAmountPerMonthMinutes", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString(), ASPxSpinEditHourPackageMaxMonthMinutes.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("MaximumAmountPerMonthMinutes", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString(), ASPxSpinEditHourPackageMaxMonthMinutes.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("MaximumAmountPerMonthMinutes", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString(), ASPxSpinEditHourPackageMaxMonthMinutes.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString() != ASPxSpinEditHourPackageMaxMonthPass.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("MinutesThatGoToNextMonth", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString(), ASPxSpinEditHourPackageMaxMonthPass.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("MinutesThatGoToNextMonth", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString(), ASPxSpinEditHourPackageMaxMonthPass.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("MinutesThatGoToNextMonth", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString(), ASPxSpinEditHourPackageMaxMonthPass.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("MinutesThatGoToNextMonth", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString(), ASPxSpinEditHourPackageMaxMonthPass.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString() != ASPxSpinEditHourPackageMaxQuarterPass.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("HourPackageMaxQuarterPass", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString(), ASPxSpinEditHourPackageMaxQuarterPass.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("HourPackageMaxQuarterPass", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString(), ASPxSpinEditHourPackageMaxQuarterPass.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("HourPackageMaxQuarterPass", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString(), ASPxSpinEditHourPackageMaxQuarterPass.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("HourPackageMaxQuarterPass", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString(), ASPxSpinEditHourPackageMaxQuarterPass.Text);
            }
            // Each resource key passed as a field name here and below is the same key that
            // loadLanguageResources uses for that field's label, so the audit names a field the
            // way the form shows it.
            if (ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked.ToString());
            }
            if (ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays.ToString(), ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked.ToString());
            }
            if (ASPxCheckBoxSundayDiferent.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("PackageHoursWithDifferentValuesOnSunday", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday.ToString(), ASPxCheckBoxSundayDiferent.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("PackageHoursWithDifferentValuesOnSunday", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday.ToString(), ASPxCheckBoxSundayDiferent.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("PackageHoursWithDifferentValuesOnSunday", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday.ToString(), ASPxCheckBoxSundayDiferent.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("PackageHoursWithDifferentValuesOnSunday", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDifferentValueSunday.ToString(), ASPxCheckBoxSundayDiferent.Checked.ToString());
            }
            if (ASPxCheckBoxSundayFullDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("SundayWorkAccountFullWorkdayForPackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday.ToString(), ASPxCheckBoxSundayFullDay.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("SundayWorkAccountFullWorkdayForPackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday.ToString(), ASPxCheckBoxSundayFullDay.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("SundayWorkAccountFullWorkdayForPackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday.ToString(), ASPxCheckBoxSundayFullDay.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("SundayWorkAccountFullWorkdayForPackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDaySunday.ToString(), ASPxCheckBoxSundayFullDay.Checked.ToString());
            }
            if (ASPxCheckBoxSundayHalfDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("WorkOnSundaysHasHalfAWorkdayForPackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday.ToString(), ASPxCheckBoxSundayHalfDay.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("WorkOnSundaysHasHalfAWorkdayForPackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday.ToString(), ASPxCheckBoxSundayHalfDay.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("WorkOnSundaysHasHalfAWorkdayForPackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday.ToString(), ASPxCheckBoxSundayHalfDay.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("WorkOnSundaysHasHalfAWorkdayForPackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHalfDaySunday.ToString(), ASPxCheckBoxSundayHalfDay.Checked.ToString());
            }
            if (ASPxCheckBoxSundayFixedValue.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("SundayWorkAccountFixedAmountForPackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday.ToString(), ASPxCheckBoxSundayFixedValue.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("SundayWorkAccountFixedAmountForPackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday.ToString(), ASPxCheckBoxSundayFixedValue.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("SundayWorkAccountFixedAmountForPackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday.ToString(), ASPxCheckBoxSundayFixedValue.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("SundayWorkAccountFixedAmountForPackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSunday.ToString(), ASPxCheckBoxSundayFixedValue.Checked.ToString());
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString() != ASPxSpinEditSundayFixedValue.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("FixedAmountToUseOnSundayMinutes", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString(), ASPxSpinEditSundayFixedValue.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("FixedAmountToUseOnSundayMinutes", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString(), ASPxSpinEditSundayFixedValue.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("FixedAmountToUseOnSundayMinutes", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString(), ASPxSpinEditSundayFixedValue.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("FixedAmountToUseOnSundayMinutes", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes.ToString(), ASPxSpinEditSundayFixedValue.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString() != ASPxSpinEditHourPackageMinDayMinutes.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("TimeMinToCountPerDayMinutes", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString(), ASPxSpinEditHourPackageMinDayMinutes.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("TimeMinToCountPerDayMinutes", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString(), ASPxSpinEditHourPackageMinDayMinutes.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("TimeMinToCountPerDayMinutes", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString(), ASPxSpinEditHourPackageMinDayMinutes.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("TimeMinToCountPerDayMinutes", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString(), ASPxSpinEditHourPackageMinDayMinutes.Text);
            }
            if (ASPxCheckBoxUseRoundValues.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("UseRoundedFigures", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues.ToString(), ASPxCheckBoxUseRoundValues.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("UseRoundedFigures", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues.ToString(), ASPxCheckBoxUseRoundValues.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("UseRoundedFigures", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues.ToString(), ASPxCheckBoxUseRoundValues.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("UseRoundedFigures", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundValues.ToString(), ASPxCheckBoxUseRoundValues.Checked.ToString());
            }
            if (ASPxCheckBoxRoundLower.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("RoundDown", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower.ToString(), ASPxCheckBoxRoundLower.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("RoundDown", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower.ToString(), ASPxCheckBoxRoundLower.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("RoundDown", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower.ToString(), ASPxCheckBoxRoundLower.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("RoundDown", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundLower.ToString(), ASPxCheckBoxRoundLower.Checked.ToString());
            }
            if (ASPxCheckBoxRoundHigher.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("RoundUp", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher.ToString(), ASPxCheckBoxRoundHigher.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("RoundUp", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher.ToString(), ASPxCheckBoxRoundHigher.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("RoundUp", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher.ToString(), ASPxCheckBoxRoundHigher.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("RoundUp", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageRoundHigher.ToString(), ASPxCheckBoxRoundHigher.Checked.ToString());
            }
            if (ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence.ToString(), ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence.ToString(), ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence.ToString(), ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence.ToString(), ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked.ToString());
            }
            if (ASPxCheckBoxAutomaticallyApproved.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("ApprovePackageHoursAutomatically", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved.ToString(), ASPxCheckBoxAutomaticallyApproved.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("ApprovePackageHoursAutomatically", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved.ToString(), ASPxCheckBoxAutomaticallyApproved.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("ApprovePackageHoursAutomatically", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved.ToString(), ASPxCheckBoxAutomaticallyApproved.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("ApprovePackageHoursAutomatically", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved.ToString(), ASPxCheckBoxAutomaticallyApproved.Checked.ToString());
            }
            if (ASPxCheckBoxShowExtraHours.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("ShowValueInExtraHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours.ToString(), ASPxCheckBoxShowExtraHours.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("ShowValueInExtraHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours.ToString(), ASPxCheckBoxShowExtraHours.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("ShowValueInExtraHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours.ToString(), ASPxCheckBoxShowExtraHours.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("ShowValueInExtraHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageShowExtraHours.ToString(), ASPxCheckBoxShowExtraHours.Checked.ToString());
            }
            if (ASPxCheckBoxNegativeValues.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("AllowNegativeTotalValues", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues.ToString(), ASPxCheckBoxNegativeValues.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("AllowNegativeTotalValues", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues.ToString(), ASPxCheckBoxNegativeValues.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("AllowNegativeTotalValues", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues.ToString(), ASPxCheckBoxNegativeValues.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("AllowNegativeTotalValues", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues.ToString(), ASPxCheckBoxNegativeValues.Checked.ToString());
            }
            if (ASPxCheckBoxHolidayFullDay.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday.ToString(), ASPxCheckBoxHolidayFullDay.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday.ToString(), ASPxCheckBoxHolidayFullDay.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday.ToString(), ASPxCheckBoxHolidayFullDay.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday.ToString(), ASPxCheckBoxHolidayFullDay.Checked.ToString());
            }
            if (ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.ToString(), ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.ToString(), ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.ToString(), ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.ToString(), ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked.ToString());
            }
            if (ASPxCheckBoxHourPackageNotCountNightWork.Checked != TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("HourPackageNotCountNightWork", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork.ToString(), ASPxCheckBoxHourPackageNotCountNightWork.Checked.ToString());
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("HourPackageNotCountNightWork", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork.ToString(), ASPxCheckBoxHourPackageNotCountNightWork.Checked.ToString());
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("HourPackageNotCountNightWork", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork.ToString(), ASPxCheckBoxHourPackageNotCountNightWork.Checked.ToString());
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("HourPackageNotCountNightWork", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork.ToString(), ASPxCheckBoxHourPackageNotCountNightWork.Checked.ToString());
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString() != ASPxSpinEditHourPackageFirstToExtraHours.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("HourPackageFirstToExtraHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString(), ASPxSpinEditHourPackageFirstToExtraHours.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("HourPackageFirstToExtraHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString(), ASPxSpinEditHourPackageFirstToExtraHours.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("HourPackageFirstToExtraHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString(), ASPxSpinEditHourPackageFirstToExtraHours.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("HourPackageFirstToExtraHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString(), ASPxSpinEditHourPackageFirstToExtraHours.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString() != ASPxSpinEditHourPackageFirstToPackageHours.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("HourPackageFirstToPackageHours", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString(), ASPxSpinEditHourPackageFirstToPackageHours.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("HourPackageFirstToPackageHours", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString(), ASPxSpinEditHourPackageFirstToPackageHours.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("HourPackageFirstToPackageHours", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString(), ASPxSpinEditHourPackageFirstToPackageHours.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("HourPackageFirstToPackageHours", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString(), ASPxSpinEditHourPackageFirstToPackageHours.Text);
            }
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString() != ASPxSpinEditHoursPackagePercent.Text)
            {
                valores_portugues = valores_portugues + string.Format(Rm_GetString("ChangedField", "PT"), Rm_GetString("HoursPackagePercent", "PT"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString(), ASPxSpinEditHoursPackagePercent.Text);
                valores_ingles = valores_ingles + string.Format(Rm_GetString("ChangedField", "EN"), Rm_GetString("HoursPackagePercent", "EN"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString(), ASPxSpinEditHoursPackagePercent.Text);
                valores_frances = valores_frances + string.Format(Rm_GetString("ChangedField", "FR"), Rm_GetString("HoursPackagePercent", "FR"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString(), ASPxSpinEditHoursPackagePercent.Text);
                valores_espanhol = valores_espanhol + string.Format(Rm_GetString("ChangedField", "ES"), Rm_GetString("HoursPackagePercent", "ES"), TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString(), ASPxSpinEditHoursPackagePercent.Text);
            }

            // Each description is built as the ParametersPackageHoursChanged header, a space and
            // the collected entries. With no compared field changed, it is the header and a space
            // alone. The day strings, the rounding block, the minutes to accumulate, the negative
            // limits, the percentages, the justification flag and the holiday values have no
            // comparison above, so changes to them add nothing to these descriptions.
            var Description_PT = string.Format(Rm_GetString("ParametersPackageHoursChanged", "PT") + " " + valores_portugues);
            var Description_EN = string.Format(Rm_GetString("ParametersPackageHoursChanged", "EN") + " " + valores_ingles);
            var Description_FR = string.Format(Rm_GetString("ParametersPackageHoursChanged", "FR") + " " + valores_frances);
            var Description_ES = string.Format(Rm_GetString("ParametersPackageHoursChanged", "ES") + " " + valores_espanhol);
            // The audit entry is added before SaveParameters runs, so it is written whether the
            // save then returns success or failure.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, Description_PT, Description_EN, Description_FR, Description_ES, loggedIdUser, "Portal");

            // The new values are written to a deep copy of the loaded parameters. The live object
            // keeps the old values until the save succeeds, and SaveParameters receives both the
            // old and the new object.
            time.track.logic.Dtos.ParametersDto parms = SharedUtils.DeepCopy(TimeTrackLogic.Logic.Parameters.ParametersDto);

            // Each setting below is copied from its control into parms. The cached ParametersDto
            // is left as it was, so SaveParameters receives it unchanged as the old state next to
            // the new one.
            parms.UseHourPackage = ASPxCheckBoxUsePackageHours.Checked;
            // These fallbacks apply only when the text is empty. The maximum day minutes default
            // to 60, the maximum month minutes to 120 and the minutes that pass to the next month
            // to 420. The other numeric fields below default to 0.
            parms.HourPackageMaxDayMinutes = (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxDayMinutes.Text) ? 60 : Convert.ToInt32(ASPxSpinEditHourPackageMaxDayMinutes.Text));
            parms.HourPackageMaxMonthMinutes = (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxMonthMinutes.Text) ? 120 : Convert.ToInt32(ASPxSpinEditHourPackageMaxMonthMinutes.Text));
            parms.HourPackageMaxMonthPass = (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxMonthPass.Text) ? 420 : Convert.ToInt32(ASPxSpinEditHourPackageMaxMonthPass.Text));
            parms.HourPackageUseAutomaticallyAbsences = ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked;
            parms.HourPackageUseAutomaticallyDelays = ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked;
            parms.HourPackageDifferentValueSunday = ASPxCheckBoxSundayDiferent.Checked;
            parms.HourPackageFullDaySunday = ASPxCheckBoxSundayFullDay.Checked;
            parms.HourPackageHalfDaySunday = ASPxCheckBoxSundayHalfDay.Checked;
            parms.HourPackageFixedValueSunday = ASPxCheckBoxSundayFixedValue.Checked;
            // Convert.ToInt32 on text that is not a whole number throws a FormatException. The
            // outer catch logs it, and SaveParameters is never reached in that case.
            parms.HourPackageFixedValueSundayMinutes = string.IsNullOrEmpty(ASPxSpinEditSundayFixedValue.Text) ? 0 : Convert.ToInt32(ASPxSpinEditSundayFixedValue.Text);
            parms.HourPackageMinDayMinutes = string.IsNullOrEmpty(ASPxSpinEditHourPackageMinDayMinutes.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Text);
            parms.HourPackageRoundValues = ASPxCheckBoxUseRoundValues.Checked;

            // The round-minutes combo holds only the values 15, 30 and 60 from buildListBox. Its
            // value is stored directly as the rounding block in minutes (0 with none chosen).
            parms.HourPackageRoundValuesBlock = Convert.ToInt32(ASPxComboBoxRoundMinutes.Value);

            parms.HourPackageRoundLower = ASPxCheckBoxRoundLower.Checked;
            parms.HourPackageRoundHigher = ASPxCheckBoxRoundHigher.Checked;
            parms.HourPackagePermitDiscountFullDayOfAbsence = ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked;
            // The day strings built at the top of the method are stored as they are, for example
            // "2;6;8;" or "0".
            parms.HourPackageDayToUse = DaysToUse;
            parms.HourPackageDayToUseNegative = DaysToUseNegative;
            parms.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = DaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
            parms.HoursPackageAutomaticallyApproved = ASPxCheckBoxAutomaticallyApproved.Checked;
            parms.HourPackageShowExtraHours = ASPxCheckBoxShowExtraHours.Checked;
            parms.HoursPackageNegativeValues = ASPxCheckBoxNegativeValues.Checked;
            parms.HourPackageFullDayHoliday = ASPxCheckBoxHolidayFullDay.Checked;
            parms.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork = ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked;
            parms.HourPackageNotCountNightWork = ASPxCheckBoxHourPackageNotCountNightWork.Checked;
            parms.HourPackageFirstToExtraHours = string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstToExtraHours.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageFirstToExtraHours.Text);
            parms.HourPackageFirstToPackageHours = string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstToPackageHours.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageFirstToPackageHours.Text);
            parms.HoursPackagePercent = string.IsNullOrEmpty(ASPxSpinEditHoursPackagePercent.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHoursPackagePercent.Text);
            parms.HourPackageMaxQuarterPass = string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxQuarterPass.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageMaxQuarterPass.Text);
            parms.HourPackageNumberOfMinutesToAccumulateForEachExtraHours = string.IsNullOrEmpty(ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text);
            // The negative limits and the percentages are not in the required-field check, so an
            // empty field is saved as 0.
            parms.HourPackageMaxDayMinutesNegative = (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxDayMinutesNegative.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageMaxDayMinutesNegative.Text));
            parms.HourPackageMaxMonthMinutesNegative = (string.IsNullOrEmpty(ASPxSpinEditHourPackageMaxMonthMinutesNegative.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageMaxMonthMinutesNegative.Text));
            parms.HourPackageFirstHourPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstHourPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageFirstHourPercentage.Text);
            parms.HourPackageSecondHourPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageSecondHourPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageSecondHourPercentage.Text);
            parms.HourPackageThirdHourPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageThirdHourPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageThirdHourPercentage.Text);
            parms.HourPackageSaturdayPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageSaturdayPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageSaturdayPercentage.Text);
            parms.HourPackageSundayPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageSundayPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageSundayPercentage.Text);
            parms.HourPackageHolidayPercentage = string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayPercentage.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageHolidayPercentage.Text);
            // The justification flag is stored from its checkbox like the other booleans.
            // updateFields enables that checkbox only while the hour bank is on.
            parms.HourPackageNeedEmployeeJustification = ASPxCheckBoxHourPackageNeedEmployeeJustification.Checked;

            parms.HourPackageHolidayFixedValue = string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayFixedValue.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageHolidayFixedValue.Text);
            parms.HourPackageHolidayMinTimeToUseFixedValue = string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text) ? 0 : Convert.ToInt32(ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text);

            // A result of zero or more counts as success. After a successful save the parameters
            // are loaded again, so the cached ParametersDto used by this page and the comparisons
            // above shows the saved values.
            if (TimeTrackLogic.Logic.Parameters.SaveParameters(TimeTrackLogic.Logic.Parameters.ParametersDto, parms) >= 0)
            {
                TimeTrackLogic.Logic.LoadParameters(TimeTrackLogic.PicturesPath);

                // An empty redirect keeps the user on this page after the alert.
                ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");
            }
            else
            {
                // On a negative result the parameters are not reloaded. The cached values, and so
                // the next comparison, still show the state from before this save.
                ShowAlertBox(Resources.Localization.Resx.DataNotSavedSuccessfully, "Error", "");
            }
        }
        catch (Exception ex)
        {
            // Any failure during saving is only logged. No alert is shown to the user in that
            // case.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// This method sets which fields can be edited. When the hour bank is off, every setting is
    /// disabled. When it is on, the Sunday options are enabled only when a different Sunday value
    /// is chosen, the fixed Sunday minutes only when the fixed-value option is checked, and the
    /// rounding options only when rounding is used.
    /// </summary>
    private void updateFields()
    {
        // An exception stops the remaining assignments. The flags set before it keep their new
        // values, and the error is only logged.
        try
        {
            if (ASPxCheckBoxUsePackageHours.Checked == true)
            {
                // With the switch on, the general settings are enabled first. The Sunday modes,
                // the fixed Sunday minutes and the rounding options are left to the two checks
                // further down.
                ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Enabled = true;
                ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = true;
                ASPxCheckBoxShowExtraHours.Enabled = true;
                ASPxCheckBoxPermitDiscountFullDayOfAbsence.Enabled = true;
                ASPxDropDownEdit1.Enabled = true;
                ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = true;
                ASPxCheckBoxSundayDiferent.Enabled = true;
                ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Enabled = true;
                ASPxCheckBoxUseRoundValues.Enabled = true;
                ASPxCheckBoxAutomaticallyApproved.Enabled = true;
                ASPxCheckBoxNegativeValues.Enabled = true;
                ASPxSpinEditHourPackageMinDayMinutes.Enabled = true;
                ASPxSpinEditHourPackageMaxDayMinutes.Enabled = true;
                ASPxSpinEditHourPackageMaxMonthMinutes.Enabled = true;
                ASPxSpinEditHourPackageMaxMonthPass.Enabled = true;
                ASPxSpinEditHourPackageMaxQuarterPass.Enabled = true;
                ASPxCheckBoxHolidayFullDay.Enabled = true;
                ASPxCheckBoxHourPackageNotCountNightWork.Enabled = true;
                ASPxSpinEditHourPackageFirstToExtraHours.Enabled = true;
                ASPxSpinEditHourPackageFirstToPackageHours.Enabled = true;
                ASPxSpinEditHoursPackagePercent.Enabled = true;
                ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Enabled = true;
                ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Enabled = true;
                ASPxSpinEditHourPackageMaxDayMinutesNegative.Enabled = true;
                ASPxSpinEditHourPackageMaxMonthMinutesNegative.Enabled = true;
                ASPxSpinEditHourPackageFirstHourPercentage.Enabled = true;
                ASPxSpinEditHourPackageSecondHourPercentage.Enabled = true;
                ASPxSpinEditHourPackageThirdHourPercentage.Enabled = true;
                ASPxSpinEditHourPackageSaturdayPercentage.Enabled = true;
                ASPxSpinEditHourPackageSundayPercentage.Enabled = true;
                ASPxSpinEditHourPackageHolidayPercentage.Enabled = true;
                ASPxCheckBoxHourPackageNeedEmployeeJustification.Enabled = true;

                ASPxSpinEditHourPackageHolidayFixedValue.Enabled = true;
                ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Enabled = true;

                // The three Sunday modes and the fixed minutes only matter when Sunday is counted
                // differently, so they stay disabled otherwise.
                if (ASPxCheckBoxSundayDiferent.Checked == true)
                {
                    ASPxCheckBoxSundayFullDay.Enabled = true;
                    ASPxCheckBoxSundayHalfDay.Enabled = true;
                    ASPxCheckBoxSundayFixedValue.Enabled = true;
                    // The fixed minutes need two conditions: Sunday counted differently and the
                    // fixed-value mode checked. For example, different-Sunday on with full day
                    // checked leaves the minutes disabled.
                    if (ASPxCheckBoxSundayFixedValue.Checked == true)
                    {
                        ASPxSpinEditSundayFixedValue.Enabled = true;
                    }
                    else
                    {
                        ASPxSpinEditSundayFixedValue.Enabled = false;
                    }
                }
                else
                {
                    ASPxCheckBoxSundayFullDay.Enabled = false;
                    ASPxCheckBoxSundayHalfDay.Enabled = false;
                    ASPxCheckBoxSundayFixedValue.Enabled = false;
                    ASPxSpinEditSundayFixedValue.Enabled = false;
                }
                // Round down, round up and the block combo follow the use-rounding checkbox. When
                // they are disabled, their checked states and the combo selection stay as they
                // were.
                if (ASPxCheckBoxUseRoundValues.Checked == true)
                {
                    ASPxCheckBoxRoundLower.Enabled = true;
                    ASPxCheckBoxRoundHigher.Enabled = true;
                    ASPxComboBoxRoundMinutes.Enabled = true;
                }
                else
                {
                    ASPxCheckBoxRoundLower.Enabled = false;
                    ASPxCheckBoxRoundHigher.Enabled = false;
                    ASPxComboBoxRoundMinutes.Enabled = false;
                }
            }
            else
            {
                // With the switch off, each setting, the Sunday and rounding sub-options included,
                // is disabled whatever its own checkbox says. Only Enabled changes, and Checked
                // values and texts are kept. Turning the switch back on therefore brings back the
                // previous choices.
                ASPxDropDownEdit1.Enabled = false;
                ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = false;
                ASPxCheckBoxSundayDiferent.Enabled = false;
                ASPxCheckBoxSundayFullDay.Enabled = false;
                ASPxCheckBoxSundayHalfDay.Enabled = false;
                ASPxCheckBoxSundayFixedValue.Enabled = false;
                ASPxCheckBoxUseRoundValues.Enabled = false;
                ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Enabled = false;
                ASPxCheckBoxPermitDiscountFullDayOfAbsence.Enabled = false;
                ASPxCheckBoxAutomaticallyApproved.Enabled = false;
                ASPxCheckBoxNegativeValues.Enabled = false;
                ASPxCheckBoxRoundLower.Enabled = false;
                ASPxCheckBoxRoundHigher.Enabled = false;
                ASPxSpinEditSundayFixedValue.Enabled = false;
                ASPxSpinEditHourPackageMinDayMinutes.Enabled = false;
                ASPxSpinEditHourPackageMaxDayMinutes.Enabled = false;
                ASPxSpinEditHourPackageMaxMonthMinutes.Enabled = false;
                ASPxSpinEditHourPackageMaxMonthPass.Enabled = false;
                ASPxSpinEditHourPackageMaxQuarterPass.Enabled = false;
                ASPxComboBoxRoundMinutes.Enabled = false;
                ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Enabled = false;
                ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = false;
                ASPxCheckBoxShowExtraHours.Enabled = false;
                ASPxCheckBoxHolidayFullDay.Enabled = false;
                ASPxCheckBoxHourPackageNotCountNightWork.Enabled = false;
                ASPxSpinEditHourPackageFirstToExtraHours.Enabled = false;
                ASPxSpinEditHourPackageFirstToPackageHours.Enabled = false;
                ASPxSpinEditHoursPackagePercent.Enabled = false;
                ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Enabled = false;
                ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Enabled = false;
                ASPxSpinEditHourPackageMaxDayMinutesNegative.Enabled = false;
                ASPxSpinEditHourPackageMaxMonthMinutesNegative.Enabled = false;
                ASPxSpinEditHourPackageFirstHourPercentage.Enabled = false;
                ASPxSpinEditHourPackageSecondHourPercentage.Enabled = false;
                ASPxSpinEditHourPackageThirdHourPercentage.Enabled = false;
                ASPxSpinEditHourPackageSaturdayPercentage.Enabled = false;
                ASPxSpinEditHourPackageSundayPercentage.Enabled = false;
                ASPxSpinEditHourPackageHolidayPercentage.Enabled = false;
                ASPxCheckBoxHourPackageNeedEmployeeJustification.Enabled = false;
                ASPxSpinEditHourPackageHolidayFixedValue.Enabled = false;
                ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            // The error is logged with an empty message and the exception object.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Switching the hour bank on rebuilds the day lists, because they may be empty. The guard in
    /// buildListBox keeps it from adding the days twice.
    /// </summary>
    protected void ASPxCheckBoxUsePackageHours_CheckedChanged(object sender, EventArgs e)
    {
        // updateFields runs first with the new Checked value, so the form is enabled or disabled
        // before the lists are handled. Turning the switch off only disables the fields and leaves
        // the lists as they are.
        updateFields();
        if (ASPxCheckBoxUsePackageHours.Checked == true)
        {
            // buildListBox also binds the rounding combo again and resets each day drop-down's
            // text to the full set of day names. A list that already holds its items keeps its
            // selection.
            buildListBox();
        }
    }

    /// <summary>
    /// Toggling the different-Sunday option only recomputes which controls are enabled. The three
    /// Sunday modes keep their checked state.
    /// </summary>
    protected void ASPxCheckBoxSundayDiferent_CheckedChanged(object sender, EventArgs e)
    {
        updateFields();
    }

    /// <summary>
    /// Full day, half day and fixed value on Sunday exclude one another. Checking one mode unchecks
    /// the other two. Unchecking a mode leaves all three unchecked and does not refresh the enabled
    /// state.
    /// </summary>
    protected void ASPxCheckBoxSundayFullDay_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxSundayFullDay.Checked == true)
        {
            // Setting Checked here changes the server state of the other two modes. updateFields
            // then recomputes the enabled flags, so with full day chosen the fixed Sunday minutes
            // become disabled.
            ASPxCheckBoxSundayHalfDay.Checked = false;
            ASPxCheckBoxSundayFixedValue.Checked = false;
            updateFields();
        }
    }

    protected void ASPxCheckBoxSundayHalfDay_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxSundayHalfDay.Checked == true)
        {
            // Choosing half day clears full day and fixed value in the same way, which also
            // disables the fixed Sunday minutes.
            ASPxCheckBoxSundayFullDay.Checked = false;
            ASPxCheckBoxSundayFixedValue.Checked = false;
            updateFields();
        }
    }

    protected void ASPxCheckBoxSundayFixedValue_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxSundayFixedValue.Checked == true)
        {
            // Choosing the fixed value clears the other two modes. updateFields then enables the
            // fixed Sunday minutes, provided the different-Sunday option is checked.
            ASPxCheckBoxSundayFullDay.Checked = false;
            ASPxCheckBoxSundayHalfDay.Checked = false;
            updateFields();
        }
    }

    /// <summary>
    /// Toggling rounding only recomputes the enabled flags. The down and up choices and the chosen
    /// block stay as they were.
    /// </summary>
    protected void ASPxCheckBoxUseRoundValues_CheckedChanged(object sender, EventArgs e)
    {
        updateFields();
    }

    /// <summary>
    /// Rounding down and rounding up exclude each other. Checking one unchecks the other, and it is
    /// valid for both to be unchecked.
    /// </summary>
    protected void ASPxCheckBoxRoundLower_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxRoundLower.Checked == true)
        {
            // Checking round down clears round up. Unchecking it does nothing, which leaves both
            // off.
            ASPxCheckBoxRoundHigher.Checked = false;
            updateFields();
        }
    }

    protected void ASPxCheckBoxRoundHigher_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxRoundHigher.Checked == true)
        {
            // The same rule, mirrored for round up.
            ASPxCheckBoxRoundLower.Checked = false;
            updateFields();
        }
    }

    /// <summary>
    /// A first-to-extra-hours value above 0 sets the first-to-package-hours value and the percent
    /// to 0. An empty value converts to 0 and changes nothing.
    /// </summary>
    protected void ASPxSpinEditHourPackageFirstToExtraHours_ValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt32(ASPxSpinEditHourPackageFirstToExtraHours.Value) > 0)
            {
                // These new values are what the form posts next. The first-to-package and percent
                // values are therefore saved as 0 unless they are entered again.
                ASPxSpinEditHourPackageFirstToPackageHours.Value = 0;
                ASPxSpinEditHoursPackagePercent.Value = 0;
            }
    }

    /// <summary>
    /// A percent above 0 sets the two first-to values to 0, in the same way as the sibling
    /// handlers. A value of 0 or an empty value leaves them as they are.
    /// </summary>
    protected void ASPxSpinEditHoursPackagePercent_ValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt32(ASPxSpinEditHoursPackagePercent.Value) > 0)
        {
            ASPxSpinEditHourPackageFirstToExtraHours.Value = 0;
            ASPxSpinEditHourPackageFirstToPackageHours.Value = 0;
        }
    }

    /// <summary>
    /// A first-to-package value above 0 sets the first-to-extra value and the percent to 0. A value
    /// of 0 or an empty value changes nothing.
    /// </summary>
    protected void ASPxSpinEditHourPackageFirstToPackageHours_ValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt32(ASPxSpinEditHourPackageFirstToPackageHours.Value) > 0)
        {
            ASPxSpinEditHourPackageFirstToExtraHours.Value = 0;
            ASPxSpinEditHoursPackagePercent.Value = 0;
        }
    }

    /// <summary>
    /// Each selected reason configuration row is deleted by its id, and the grid is then reloaded
    /// from the database. When nothing is selected, the user gets a warning and nothing is deleted.
    /// </summary>
    protected void ASPxButtonReasonsDelete_Click(object sender, EventArgs e)
    {
        // GetSelectedFieldValues returns the id of each selected row, so two selected rows give
        // two ids and two delete calls.
        var selectedReasons = ASPxGridViewReasons.GetSelectedFieldValues("id");
        if (selectedReasons.Count == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.YouHaveToChooseALineToDelete, "Warning", "");
            return;
        }

        foreach (var item in selectedReasons)
        {
            // Each id is passed as a string, and rows are deleted one call at a time. An exception
            // in one call leaves the earlier calls' deletions made and skips the LoadGrid below.
            TimeTrackLogic.Logic.DbMethods.DeleteHoursPackageReasonsConfigurations(item.ToString());
        }
        // LoadGrid refreshes both the grid and its table, so a later add-or-update check in the
        // create handler no longer sees the deleted rows.
        LoadGrid();
    }

    /// <summary>
    /// The edit button makes no change of its own. It reloads the table from the database and binds
    /// the grid again, so the grid shows the current rows.
    /// </summary>
    protected void ASPxButtonReasonsEdit_Click(object sender, EventArgs e)
    {
        LoadGrid();
    }

    /// <summary>
    /// Each selected reason is given the entered minutes. A reason that is not yet in the grid
    /// table is added, and one that is already there is updated, so a reason never has two rows.
    /// The table checked here is the one from the last LoadGrid, so the add-or-update decision is
    /// based on what was last loaded.
    /// </summary>
    protected void ASPxButtonReasonsCreate_Click(object sender, EventArgs e)
    {
        // listBoxReasons is found inside the reasons drop-down. When it is not found, neither the
        // reasons nor the vacations entry is written, but the grid is still reloaded below.
        var listBoxReasons = (DevExpress.Web.ASPxListBox)ASPxDropDownEditReasons.FindControl("listBoxReasons");
        if (listBoxReasons != null)
        {
            // Each selected reason gets its own add or update call, all with the same minutes.
            foreach (DevExpress.Web.ListEditItem item in listBoxReasons.SelectedItems)
            {
                // The filter puts the reason value in quotes, so the match is done on the text of
                // idReasons.
                var dr = dtHoursPackageReasonsConfigurations.Select(string.Format("idReasons = '{0}'", item.Value));
                // With no matching row the reason is added. With a match, the row whose id is read
                // from the first match is updated.
                if (dr.Length == 0)
                {
                    // Convert.ToInt32 of the spin value gives the minutes, and an empty spin value
                    // converts to 0. For example, with two reasons selected, one of them already
                    // configured, and 30 minutes entered, the click makes one add and one update,
                    // both with 30.
                    TimeTrackLogic.Logic.DbMethods.AddHoursPackageReasonsConfigurations(item.Value.ToString(), Convert.ToInt32(ASPxSpinEditReasonsMinutes.Value));
                }
                else
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageReasonsConfigurations(dr[0]["id"].ToString(), Convert.ToInt32(ASPxSpinEditReasonsMinutes.Value));
                }
            }
            // The vacations checkbox uses the same add-or-update rule under its own fixed reason
            // key, with the same minutes.
            if (ASPxCheckBoxVacations.Checked)
            {
                var dr = dtHoursPackageReasonsConfigurations.Select(string.Format("idReasons = '00000000-0000-0000-0000-000000000000'"));
                if (dr.Length == 0)
                {
                    TimeTrackLogic.Logic.DbMethods.AddHoursPackageReasonsConfigurations("00000000-0000-0000-0000-000000000000", Convert.ToInt32(ASPxSpinEditReasonsMinutes.Value));
                }
                else
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageReasonsConfigurations(dr[0]["id"].ToString(), Convert.ToInt32(ASPxSpinEditReasonsMinutes.Value));
                }
            }
        }
        // The grid is reloaded after every change, so that the table used by the next
        // add-or-update check matches the database.
        LoadGrid();
    }

    /// <summary>
    /// The table is stored in dtHoursPackageReasonsConfigurations as well as bound to the grid.
    /// Page_Load binds from it again, and the create handler checks it for existing reasons.
    /// </summary>
    private void LoadGrid()
    {
        // The table needs an id column, used as the grid key and by the update and delete calls,
        // and an idReasons column, used by the create handler's filter.
        dtHoursPackageReasonsConfigurations = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageReasonsConfigurations();
        ASPxGridViewReasons.DataSource = dtHoursPackageReasonsConfigurations;
        ASPxGridViewReasons.KeyFieldName = "id";
        ASPxGridViewReasons.DataBind();
    }

    /// <summary>
    /// This hides the base Master property and returns it as the site's MasterPage type.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            // The direct cast throws InvalidCastException if the page's master is not a
            // MasterPage. Because the property is declared with new, this typed version is used
            // only when the page is accessed through this class's type.
            return (MasterPage)base.Master;
        }
    }
}
