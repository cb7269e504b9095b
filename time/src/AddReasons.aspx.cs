/*
 * Runs an ASP.NET page, built on DevExpress controls, that creates a new absence reason or edits
 * an existing one: its name, code, colours, day and minute limits, many behaviour flags, approval
 * levels and linked contingents. Page_Load checks the session and the add or update right. On the
 * first GET it fills the option lists through LoadAllAuxiliarItems and, in edit mode, the stored
 * values through BindDetails. idReasons, which is "-1" for a new reason, and drReason, the row
 * kept by BindDetails, are shared by these steps and by Button2_Click. Button2_Click validates,
 * writes the reason, reloads the cached reasons, writes a four-language audit and replaces the
 * contingent links. Small handlers keep paired checkboxes consistent and tint the colour combos.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using time.track.utils;
using time.track.logic;
using Shared = time.track.logic.Shared;
using Localization = time.track.logic.Resources.Localization.Resx;
using System.Collections.Generic;

public partial class Configurations_AddReasons : BasePage
{
    #region <<PROPERTIES >> 

    /// <summary>
    /// Holds the colour names from Utils.FinalColorList. LoadAllAuxiliarItems fills it and copies
    /// it row by row into dtColors. It is a plain instance field on a page object that is created
    /// anew for each request, so it is null on postbacks and is only set on the first GET.
    /// </summary>
    List<string> colors;
    #endregion

    /// <summary>
    /// Wired to the Load event by InitializeComponent, so it runs on every request, including
    /// postbacks and callbacks raised by the checkbox and combo handlers. The order is: session
    /// check, mode from the query string, labels, rights check, first-load binding, then the edit
    /// title.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check must run before anything reads TimeTrackLogic or the session-bound user
        // fields, because every later step depends on them. An expired session sends the user to
        // login with the current path, so they can come back to this page afterwards.
        if (Session.IsNewSession || TimeTrackLogic == null)
        {
            // Request.Url.LocalPath carries no query string, so the idReasons value of the current
            // request is not part of the path handed to RedirectToLoginN along with the
            // "SessionExpired" key.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            // Without this return, the steps below would run against the missing session state
            // that caused the redirect in the first place.
            return;
        }

        // The value "-1" is the marker for insert mode, and the whole page relies on it. Only the
        // "idReasons" query value switches the page into edit mode.
        idReasons = "-1";

        // Any non-null query value is taken as text without further checks. A value such as "12"
        // or "abc" switches the page to edit mode and is passed on as it is to getReasonsById and
        // the other database calls.
        try
        {
            // A missing key means a new reason. If reading the key throws, the error is logged and
            // the page falls back to insert mode instead of failing.
            if (Request.QueryString["idReasons"] != null)
                idReasons = Request.QueryString["idReasons"].ToString();
        }
        catch (Exception ex)
        {
            // The exception goes to the shared log with a message naming the form-filling step.
            // The user sees nothing of it and simply gets the insert form.
            time.track.utils.Shared.Log.Error("Error getting idReasons to add data to form: ", ex);
            // Resetting here guarantees the insert marker, whatever value idReasons held when the
            // exception was raised.
            idReasons = "-1";
        }

        // Labels are set before the rights check, so the access-denied alert and the page are
        // already in the user's language.
        loadLanguageResources();

        // Adding and editing need two different rights. A user who may edit but not add is refused
        // on the blank form, and a user who may add but not edit is refused on an existing reason.
        if (((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceNew)) && idReasons == "-1")
            || ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceUpdate)) && idReasons != "-1"))
        {
            // The alert gets the localized refusal text, the "Warning" kind and HomeUrl as the
            // page to continue to after it is closed.
            this.ShowAlertBox(Localization.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            // Returning here skips the audit, the binding and the edit title. A refused user
            // leaves no page-view audit entry and no SaveLog record.
            return;
        }

        // This runs only on the first GET. On postbacks and callbacks the controls keep the values
        // the user has typed, and rebinding them from the database here would overwrite those
        // edits.
        if (!(IsCallback || IsPostBack))
        {
            //Adicionar registo de auditoria
            string strObs_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Add", "PT") + " " + Shared.Rm_GetString("AbsenceReason", "PT"));
            // Every language builds its text from the words "Add" and "AbsenceReason". The
            // page-view audit therefore reads as an add view even when an existing reason is
            // opened in edit mode.
            string strObs_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Add", "EN") + " " + Shared.Rm_GetString("AbsenceReason", "EN"));
            // Rm_GetString takes a resource key and a language code. These texts come from fixed
            // languages, whatever language setLanguageFromSelect picked for the screen.
            string strObs_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Add", "FR") + " " + Shared.Rm_GetString("AbsenceReason", "FR"));
            // All four strings are ready before the audit call, which takes them in the order PT,
            // EN, FR, ES.
            string strObs_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Add", "ES") + " " + Shared.Rm_GetString("AbsenceReason", "ES"));
            // The page-view audit is written once per real visit, with the text in all four
            // languages. Callbacks from the checkboxes and combos do not add more entries.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, strObs_PT, strObs_EN, strObs_FR, strObs_ES, loggedIdUser, "Portal");
            // SaveLog gets the user id, user name, account and the absolute request path. It runs
            // right after the system audit and, like it, only on the first GET.
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // The colour lists, contingent list and level list must exist before BindDetails runs,
            // because BindDetails selects items inside them. Reversing the two calls would leave
            // nothing to select.
            LoadAllAuxiliarItems();

            //Process request to add new values
            try
            {
                // Both conditions must hold for edit mode. Any id read from the query string takes
                // this branch, and the insert marker goes to the else branch.
                if (idReasons != "-1" && idReasons != null)
                {
                    // In edit mode, every form value is loaded from the stored reason.
                    BindDetails();
                }
                else
                {
                    // A new reason takes its "discount from expected hours" default from the
                    // global parameters. Every other checkbox starts with the markup default.
                    ASPxCheckBoxDiscountPrevHours.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.DiscountAbsencesFromExpectedHours;
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged before the redirect, so the cause of the failed
                // load is kept even though the user only sees the list page.
                time.track.utils.Shared.Log.Error("Error: ", ex);
                // Any failure while loading the record sends the user back to the reasons list
                // instead of showing a half-filled form.
                this.Page.Response.Redirect("ReasonsForAbsence.aspx");
            }
        }

        // loadLanguageResources sets the "Add" title on every request, so edit mode has to
        // override it afterwards on every request too, including postbacks.
        if (idReasons != "-1")
        {
            // The reason word is lower-cased so that it follows the action word, built in the same
            // way as the add title in loadLanguageResources.
            string strWhat = Localization.AbsenceReason.ToLower();
            // Label28 receives text in both modes. This assignment replaces the add title set a
            // few steps earlier on the same request.
            Label28.Text = Localization.Edit + " " + strWhat;
        }
    }
    /// <summary>
    /// This sets the language and every label text on each request. The required-field marker is
    /// the leading "*" on the name label.
    /// </summary>
    private void loadLanguageResources()
    {
        // setLanguageFromSelect must come before every Localization lookup below. Otherwise the
        // labels would be read before this request's language is set.
        setLanguageFromSelect();

        // The lower-cased noun is shared by the add title here and the edit title in Page_Load, so
        // both titles use the same wording.
        string strWhat = Localization.AbsenceReason.ToLower();
        Label28.Text = Localization.Add + " " + strWhat;
        // ASPxLabelName is the only label given the "*" marker. This matches Button2_Click, where
        // the name is the only text that must not be empty.
        ASPxLabelName.Text = "*" + Localization.Name + ":";

        // The label keys do not follow the control names. ASPxCheckBoxWithoutH shows the
        // AbsentCount text and is bound to the countAbsenteeism column in BindDetails.
        ASPxCheckBoxWithoutH.Text = Localization.AbsentCount;
        // ASPxCheckBoxIsentWeek shows AbsenceTimeAddWork and is saved as countToEffectiveHours.
        // The audit labels it with the same key.
        ASPxCheckBoxIsentWeek.Text = Localization.AbsenceTimeAddWork;
        // ASPxCheckBoxIgnorePause shows MealCount and is bound to countToMealAllowance. The insert
        // audit lists it under MealCount as well.
        ASPxCheckBoxIgnorePause.Text = Localization.MealCount;
        ASPxCheckBoxDiscountPrevHours.Text = Localization.DiscountHoursPrev;
        ASPxCheckBoxAdjustAbsencePeriod.Text = Localization.AbsenceFixPeriod;
        ASPxCheckBoxDiscountPackageHours.Text = Localization.PackageHoursDiscount;
        ASPxCheckBoxDiscountOneHoliday.Text = Localization.HolidaysOneDiscount;
        ASPxCheckBoxDiscountOneHolidayNextYear.Text = Localization.HolidaysOneYearNextDiscount;
        ASPxCheckBoxCountPositiveValue.Text = Localization.CountPosBalance;
        // ASPxCheckBoxAbsenceExport shows the AbsenceGerhup text but holds the countAsPresence
        // column. Keep that pairing in mind when tracing export behaviour.
        ASPxCheckBoxAbsenceExport.Text = Localization.AbsenceGerhup;
        // The three PHC checkboxes hold discountFromSalary, justifiedAbsences and
        // discountMealAllowance, in that order.
        ASPxCheckBoxPHCDiscountSalary.Text = Localization.PhcDiscount;
        ASPxCheckBoxPHCjustify.Text = Localization.PhcJustify;
        ASPxCheckBoxPHCdiscountMeal.Text = Localization.PhcMealDiscount;
        // ASPxCheckBoxAbsenceCompleteDay shows AbsenceCompleteDay and is bound to
        // separateFixedPeriod, not to a column with the same name.
        ASPxCheckBoxAbsenceCompleteDay.Text = Localization.AbsenceCompleteDay;
        ASPxCheckBoxEfectiveHours.Text = Localization.EffectiveHoursAdd;
        ASPxCheckBoxDiscountCompensatory.Text = Localization.RestDiscount;
        ASPxCheckBoxAbsenceHolidayMap.Text = Localization.AbsenceShowRest;
        ASPxCheckBoxNegativeReport.Text = Localization.CountNegBalance;
        // ASPxCheckBoxAbsenceExportIntegration shows AbsenceExport and holds the isExported
        // column. It is distinct from ASPxCheckBoxAbsenceExport above.
        ASPxCheckBoxAbsenceExportIntegration.Text = Localization.AbsenceExport;
        // Work days and calendar days are the pair that the two CheckedChanged handlers keep as
        // exactly one checked.
        ASPxCheckBoxDaysWork.Text = Localization.WorkDays;
        ASPxCheckBoxDaysCalendar.Text = Localization.ScheduleDays;
        ASPxCheckBoxNeedContingent.Text = Localization.NeedContingente;
        // Each colour label ends with ":", and its combo is filled from dtColors in
        // LoadAllAuxiliarItems.
        ASPxLabelBoxColor.Text = Localization.BackColor + ":";
        ASPxLabelTextColor.Text = Localization.TextColor + ":";
        ASPxLabelBackColorWhenMovements.Text = Localization.BackColorWhenMovements + ":";
        ASPxLabelTextColorWhenMovements.Text = Localization.TextColorWhenMovements + ":";
        ButtonSave.Text = Localization.Save;
        ButtonBack.Text = Localization.Back;
        // ASPxLabel3 labels the code box and ASPxLabel1 the description box. These numbered names
        // carry no hint of their field.
        ASPxLabel3.Text = Localization.Code + ":";
        ASPxLabel1.Text = Localization.Description + ":";
        // Both duration labels say "days", while the minutes limits have their own labels further
        // down.
        ASPxLabelHourPackageMinDayMinutes.Text = Localization.MinimumDuration + " (" + Localization.Days + "):";
        // ASPxLabel2 labels ASPxSpinEdit1, the maximum-days editor.
        // ASPxLabelHourPackageMinDayMinutes labels the minimum-days editor, despite its name.
        ASPxLabel2.Text = Localization.MaximumDuration + " (" + Localization.Days + "):";
        ASPxCheckBoxBackColorYellowExportGerhup.Text = Localization.BackColorYellowExportGerhup;
        ASPxCheckBoxDifferentColorsWhenMovements.Text = Localization.DifferentColorsWhenMovements;
        ASPxCheckBoxAlertsWhenMovements.Text = Localization.AlertsWhenMovements;
        ASPxCheckBoxAllowEditHours.Text = Localization.AllowEditingOfHoursIntegrationWS;
        ASPxCheckBoxStandardReason.Text = Localization.StandardAbsenceIntegrationWS;
        // This labels ASPxSpinEditNumberOfApprovalsRequired, which is saved as
        // numberOfApprovalsRequired.
        ASPxLabelNumberOfApprovalsRequired.Text = Localization.NumerRequiredApprovals + ":";
        ASPxCheckBoxAllSuperiorLevels.Text = Localization.ApprovalByEmployeeDefinedLevels;
        // The custom-levels label belongs to ASPxDropDownEdit1, whose template list holds the
        // level items built in LoadAllAuxiliarItems.
        ASPxLabelCustomApprovalLevels.Text = Localization.CustomApprovalLevels + ":";

        // The minutes labels belong to ASPxSpinEditMinDurationMinutes and
        // ASPxSpinEditMaxDurationMinutes. Button2_Click checks that pair for order separately from
        // the days pair.
        ASPxLabelMinDurationMinutes.Text = Localization.MinimumDurationMinutes + ":";
        ASPxLabelMaxDurationMinutes.Text = Localization.MaximumDurationMinutes + ":";

        ASPxCheckBoxGroupOnExport.Text = Localization.GroupAbsenceInExport;
        ASPxCheckBoxExportedInDays.Text = Localization.AbsenceIsExportedInDays;
        // The abbreviation box is saved with the reason but does not appear in either audit text.
        ASPxLabelabbreviation.Text = Localization.Abbreviation + ":";
        ASPxCheckBoxmandatoryAddJustificationDocument.Text = Localization.MandatoryAddJustificationDocument;
        ASPxCheckBoxabsenceTimeIsAddedToTheEffectiveHoursColumn.Text = Localization.AbsenceTimeIsAddedToTheEffectiveHoursColumn;
        ASPxCheckBoxaddAbsencesOnHolidaysIfHaveSchedule.Text = Localization.AddAbsencesOnHolidaysIfHaveSchedule;
        ASPxCheckBoxcountAsDayOff.Text = Localization.CountAsDayOff;
    }
    /// <summary>
    /// This loads a single reason by idReasons into the form and keeps the row in drReason. The
    /// change audit in Button2_Click compares the submitted values against drReason.
    /// </summary>
    private void BindDetails()
    {
        // The id is passed as text, either from the query string or from an earlier insert. Only
        // the first returned row is used, so a second matching row would be ignored.
        DataTable dt = TimeTrackLogic.Logic.DbMethods.getReasonsById(idReasons);
        // Only the row access is inside the try. An empty table and a null table both raise an
        // exception here, and both end BindDetails quietly.
        try
        {
            // When no row comes back, the method returns early and the form keeps the defaults set
            // in LoadAllAuxiliarItems.
            drReason = dt.Rows[0];
        }
        catch (Exception) { return; }

        // DataRow values are objects, and DBNull.ToString gives an empty string. NULL text columns
        // therefore show as empty boxes, not as errors.
        ASPxTextBoxName.Text = drReason["name"].ToString();
        ASPxTextBoxDescr.Text = drReason["description"].ToString();
        ASPxTextBoxabbreviation.Text = drReason["abbreviation"].ToString();
        ASPxTextBoxCode.Text = drReason["code"].ToString();

        //Box Colors
        string colouredBox = Convert.IsDBNull(drReason["backColor"]) ? "White" : Convert.ToString(drReason["backColor"]);
        // ColorTranslator.FromHtml accepts a known colour name or a "#rrggbb" value, and its
        // result only paints the combo's own background.
        Color _colouredBox = System.Drawing.ColorTranslator.FromHtml(colouredBox);
        // BackColor paints the combo in the chosen colour, while Text shows its name. For a NULL
        // backColor both show White.
        ASPxComboBoxColor.BackColor = _colouredBox;
        // Text is set to the stored name as it is. The change audit in Button2_Click later
        // compares this same column against the selected item's text.
        ASPxComboBoxColor.Text = colouredBox;
        string textBox = Convert.IsDBNull(drReason["textColor"]) ? "Blue" : Convert.ToString(drReason["textColor"]);
        // ColorTranslator.FromHtml can throw for text it cannot parse. The exception leaves
        // BindDetails, reaches the catch in Page_Load and sends the user to the reasons list.
        Color _textBox = System.Drawing.ColorTranslator.FromHtml(textBox);
        ASPxComboBoxTextColor.BackColor = _textBox;
        ASPxComboBoxTextColor.Text = textBox;

        //Movements check' colors
        colouredBox = Convert.IsDBNull(drReason["backColorWhenMovements"]) ? "White" : Convert.ToString(drReason["backColorWhenMovements"]);
        // A stored lower-case "white" is turned into "White", and "blue" into "Blue" below, so the
        // text matches the capitalised default and list entry.
        if (colouredBox == "white") { colouredBox = "White"; }
        // The movement colours are read from their own columns, so a reason can have one colour
        // pair normally and another when there are movements.
        _colouredBox = System.Drawing.ColorTranslator.FromHtml(colouredBox);
        ASPxComboBoxBackColorWhenMovements.BackColor = _colouredBox;
        ASPxComboBoxBackColorWhenMovements.Text = colouredBox;
        // A NULL textColorWhenMovements falls back to Blue, the same fallback as the plain text
        // colour.
        textBox = Convert.IsDBNull(drReason["textColorWhenMovements"]) ? "Blue" : Convert.ToString(drReason["textColorWhenMovements"]);
        // Only the exact spelling "blue" is adjusted. "BLUE" or "White " with a trailing space
        // stays exactly as stored.
        if (textBox == "blue") { textBox = "Blue"; }
        _textBox = System.Drawing.ColorTranslator.FromHtml(textBox);
        ASPxComboBoxTextColorWhenMovements.BackColor = _textBox;
        ASPxComboBoxTextColorWhenMovements.Text = textBox;

        // The day limits and the minute limits are stored in separate columns. These spin edits
        // hold the day values.
        ASPxSpinEditHourPackageMinDayMinutes.Value = Convert.ToInt32(drReason["minDuration"]);
        // Convert.ToInt32 throws InvalidCastException on DBNull. A NULL day limit ends the binding
        // in the same way as an unparsable colour: with a redirect to the list.
        ASPxSpinEdit1.Value = Convert.ToInt32(drReason["maxDuration"]);

        // Every flag below is read with Convert.ToBoolean, so a NULL in any of them throws
        // InvalidCastException and the page falls back to the list through the catch in Page_Load.
        ASPxCheckBoxDaysWork.Checked = Convert.ToBoolean(drReason["workDays"]);
        ASPxCheckBoxDaysCalendar.Checked = Convert.ToBoolean(drReason["calendarDays"]);
        // This value is read back from the checkbox further down to enable or disable the
        // contingent list.
        ASPxCheckBoxNeedContingent.Checked = Convert.ToBoolean(drReason["needContingent"]);
        // countAbsenteeism goes to ASPxCheckBoxWithoutH, matching the AbsentCount label set in
        // loadLanguageResources.
        ASPxCheckBoxWithoutH.Checked = Convert.ToBoolean(drReason["countAbsenteeism"]);
        ASPxCheckBoxDiscountPrevHours.Checked = Convert.ToBoolean(drReason["discountFromExpectedHours"]);
        ASPxCheckBoxAdjustAbsencePeriod.Checked = Convert.ToBoolean(drReason["adjustFixedPeriod"]);
        // separateFixedPeriod is shown on ASPxCheckBoxAbsenceCompleteDay, and addReasons and
        // changeReasons receive that checkbox in the same position.
        ASPxCheckBoxAbsenceCompleteDay.Checked = Convert.ToBoolean(drReason["separateFixedPeriod"]);
        ASPxCheckBoxDiscountPackageHours.Checked = Convert.ToBoolean(drReason["discountFromPackageHours"]);
        ASPxCheckBoxEfectiveHours.Checked = Convert.ToBoolean(drReason["addToEffectiveHours"]);
        ASPxCheckBoxDiscountOneHoliday.Checked = Convert.ToBoolean(drReason["discountFromVacations"]);
        // countAsPresence is held by ASPxCheckBoxAbsenceExport. isExported is held by
        // ASPxCheckBoxAbsenceExportIntegration a few lines down.
        ASPxCheckBoxAbsenceExport.Checked = Convert.ToBoolean(drReason["countAsPresence"]);
        ASPxCheckBoxPHCDiscountSalary.Checked = Convert.ToBoolean(drReason["discountFromSalary"]);
        ASPxCheckBoxPHCjustify.Checked = Convert.ToBoolean(drReason["justifiedAbsences"]);
        ASPxCheckBoxPHCdiscountMeal.Checked = Convert.ToBoolean(drReason["discountMealAllowance"]);
        ASPxCheckBoxCountPositiveValue.Checked = Convert.ToBoolean(drReason["countBalanceReport"]);
        ASPxCheckBoxNegativeReport.Checked = Convert.ToBoolean(drReason["discountBalanceReport"]);
        // countToEffectiveHours belongs to ASPxCheckBoxIsentWeek. addToEffectiveHours, above,
        // belongs to ASPxCheckBoxEfectiveHours.
        ASPxCheckBoxIsentWeek.Checked = Convert.ToBoolean(drReason["countToEffectiveHours"]);
        ASPxCheckBoxDiscountCompensatory.Checked = Convert.ToBoolean(drReason["discountFromCompensatoryBreak"]);
        ASPxCheckBoxAbsenceExportIntegration.Checked = Convert.ToBoolean(drReason["isExported"]);
        ASPxCheckBoxBackColorYellowExportGerhup.Checked = Convert.ToBoolean(drReason["backColorYellowExportGerhup"]);
        ASPxCheckBoxAlertsWhenMovements.Checked = Convert.ToBoolean(drReason["alertsWhenMovements"]);
        ASPxCheckBoxDifferentColorsWhenMovements.Checked = Convert.ToBoolean(drReason["differentColorsWhenMovements"]);
        ASPxCheckBoxAllowEditHours.Checked = Convert.ToBoolean(drReason["allowEditHours"]);
        // The column is named "StandardReason" here and "standardReason" in the audit. DataRow
        // lookup falls back to a case-insensitive match, so both reach the same column.
        ASPxCheckBoxStandardReason.Checked = Convert.ToBoolean(drReason["StandardReason"]);
        // A NULL approvals count throws here like the other integer columns.
        ASPxSpinEditNumberOfApprovalsRequired.Value = Convert.ToInt32(drReason["numberOfApprovalsRequired"]);
        // This is set before the level block below, which reads the checkbox rather than the row
        // to decide whether to show custom levels.
        ASPxCheckBoxAllSuperiorLevels.Checked = Convert.ToBoolean(drReason["allSuperiorLevels"]);
        // countToMealAllowance belongs to ASPxCheckBoxIgnorePause, labelled MealCount.
        ASPxCheckBoxIgnorePause.Checked = Convert.ToBoolean(drReason["countToMealAllowance"]);
        ASPxCheckBoxDiscountOneHolidayNextYear.Checked = Convert.ToBoolean(drReason["discountFromVacationsNextYear"]);
        ASPxCheckBoxAbsenceHolidayMap.Checked = Convert.ToBoolean(drReason["showInVacations"]);

        // Custom levels are shown only when approval is not by every superior level. Otherwise the
        // list keeps the full selection from LoadAllAuxiliarItems.
        if (!ASPxCheckBoxAllSuperiorLevels.Checked)
        {
            // The stored value is a comma-separated list of level numbers, in the format built in
            // Button2_Click, for example "1,3".
            string customAppLevels = drReason["customApprovalLevels"].ToString();
            // The cast relies on the template holding a control with the id "listBox".
            // LoadAllAuxiliarItems filled it with level items just before BindDetails runs.
            ASPxListBox lbItems = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            string customAppLevelsText = "";
            // Every item is either selected or cleared, so this replaces the full selection that
            // LoadAllAuxiliarItems made with SelectAll.
            for (int i = 0; i < lbItems.Items.Count; i++)
            {
                // The string is split again for each item and compared token by token. "1" does
                // not match inside "11", and a stored " 3" with a leading space does not match
                // item "3".
                if (customAppLevels.Split(',').Contains(lbItems.Items[i].Value.ToString()))
                {
                    lbItems.Items[i].Selected = true;
                    // This builds a readable summary of the selected levels. For stored "1,3" with
                    // four levels it gives "Level 1, Level 3" and leaves levels 2 and 4
                    // unselected.
                    customAppLevelsText += customAppLevelsText == ""
                                        ? Localization.Level + " " + lbItems.Items[i].Value.ToString()
                                        : ", " + Localization.Level + " " + lbItems.Items[i].Value.ToString();
                }
                else
                {
                    lbItems.Items[i].Selected = false;
                }
            }

            // The summary replaces the "Level1, Level2, …" text from LoadAllAuxiliarItems. When no
            // stored level matches, the drop-down text becomes empty.
            ASPxDropDownEdit1.Text = customAppLevelsText;
        }

        // The contingent list can only be used while "need contingent" is on. It is cleared first,
        // so only the links stored for this reason end up checked.
        ASPxCheckBoxList1.Enabled = ASPxCheckBoxNeedContingent.Checked;
        ASPxCheckBoxList1.UnselectAll();
        // The links are read by the reason id, and each returned row carries an idContingent
        // column.
        DataTable dtContingent = TimeTrackLogic.Logic.DbMethods.getReasonsContingent(idReasons);

        // A null or empty result leaves every contingent unchecked after the UnselectAll above.
        if (dtContingent != null && dtContingent.Rows.Count > 0)
        {
            for (int i = 0; i < dtContingent.Rows.Count; i++)
            {
                // The id is compared as text, which matches the item values that
                // LoadAllAuxiliarItems stores with ToString.
                string value = dtContingent.Rows[i]["idContingent"].ToString();
                // Each stored contingent id checks the first list item with the same value and
                // then stops. Ids that are not in the list are ignored.
                for (int j = 0; j < ASPxCheckBoxList1.Items.Count; j++)
                {
                    if (ASPxCheckBoxList1.Items[j].Value.ToString() == value)
                    {
                        ASPxCheckBoxList1.Items[j].Selected = true;
                        break;
                    }
                }
            }
        }

        // The minutes limits are filled after the contingent step and are independent of the day
        // limits.
        ASPxSpinEditMinDurationMinutes.Value = Convert.ToInt32(drReason["minDurationMinutes"]);
        // These read their own columns. A NULL here throws after the contingents have already been
        // checked, and the Page_Load catch still redirects.
        ASPxSpinEditMaxDurationMinutes.Value = Convert.ToInt32(drReason["maxDurationMinutes"]);

        // groupOnExport and exportedInDays go to the two export checkboxes labelled
        // GroupAbsenceInExport and AbsenceIsExportedInDays.
        ASPxCheckBoxGroupOnExport.Checked = Convert.ToBoolean(drReason["groupOnExport"]);
        ASPxCheckBoxExportedInDays.Checked = Convert.ToBoolean(drReason["exportedInDays"]);

        ASPxCheckBoxdeleteVacationDay.Checked = Convert.ToBoolean(drReason["deleteVacationDay"]);
        ASPxCheckBoxmandatoryAddJustificationDocument.Checked = Convert.ToBoolean(drReason["mandatoryAddJustificationDocument"]);
        ASPxCheckBoxabsenceTimeIsAddedToTheEffectiveHoursColumn.Checked = Convert.ToBoolean(drReason["absenceTimeIsAddedToTheEffectiveHoursColumn"]);
        ASPxCheckBoxaddAbsencesOnHolidaysIfHaveSchedule.Checked = Convert.ToBoolean(drReason["addAbsencesOnHolidaysIfHaveSchedule"]);
        // A column missing from the row makes the DataRow indexer throw ArgumentException, which
        // also ends in the Page_Load redirect.
        ASPxCheckBoxcountAsDayOff.Checked = Convert.ToBoolean(drReason["countAsDayOff"]);
    }
    /// <summary>
    /// This fills the colour combos, the contingent list and the approval-level list, and sets
    /// their defaults for a new reason.
    /// </summary>
    private void LoadAllAuxiliarItems()
    {
        // A single one-column table of colour names feeds all four colour combos, so they always
        // offer the same choices.
        colors = Utils.FinalColorList();
        // A fresh table is built on each call, so dtColors matches the list just returned.
        dtColors = new DataTable();
        // The single column "name" is the TextField that all four combos bind to below.
        dtColors.Columns.Add("name", typeof(string));

        // Each colour becomes one row, in the order the list returns them. That order is the order
        // of the combo items.
        for (int i = 0; i < colors.Count; i++)
        {
            dtColors.Rows.Add(new object[] { colors[i].ToString() });
        }

        ASPxComboBoxColor.TextField = "name";
        ASPxComboBoxColor.DataSource = dtColors;
        // DataBind turns each row into an item whose text is the colour name. Button2_Click reads
        // that text back as the value to save.
        ASPxComboBoxColor.DataBind();
        // The defaults are White for backgrounds and Blue for text, the same fallbacks BindDetails
        // uses for NULL columns.
        ASPxComboBoxColor.Value = "White";

        // The text-colour combo uses the same table, so its items and the background items always
        // match one for one.
        ASPxComboBoxTextColor.TextField = "name";
        ASPxComboBoxTextColor.DataSource = dtColors;
        ASPxComboBoxTextColor.DataBind();
        ASPxComboBoxTextColor.Value = "Blue";

        // The two movement combos are bound in the same way and start from the same defaults as
        // the plain colour pair.
        ASPxComboBoxBackColorWhenMovements.TextField = "name";
        ASPxComboBoxBackColorWhenMovements.DataSource = dtColors;
        ASPxComboBoxBackColorWhenMovements.DataBind();
        ASPxComboBoxBackColorWhenMovements.Value = "White";

        ASPxComboBoxTextColorWhenMovements.TextField = "name";
        ASPxComboBoxTextColorWhenMovements.DataSource = dtColors;
        ASPxComboBoxTextColorWhenMovements.DataBind();
        ASPxComboBoxTextColorWhenMovements.Value = "Blue";


        // The shared contingent table is reloaded from the database each time. Items are added
        // only when the list is empty, so a repeated call does not duplicate them.
        TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent = TimeTrackLogic.Logic.DbMethods.getAllContingent();
        if (ASPxCheckBoxList1.Items.IsEmpty)
        {
            // Rows are read from the shared table just reloaded, so a new list reflects the
            // database at the time of the first GET.
            for (int i = 0; i < TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent.Rows.Count; i++)
            {
                // Items.Add takes the display text first and the value second. Each item shows the
                // contingent name and carries its id as a string.
                ASPxCheckBoxList1.Items.Add(TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent.Rows[i]["name"].ToString(), TimeTrackLogic.Logic.Parameters.AllAuxTab.Contingent.Rows[i]["idContingent"].ToString());
            }
        }
        // These name the same columns that the manual Add above already used for text and value.
        ASPxCheckBoxList1.TextField = "name";
        ASPxCheckBoxList1.ValueField = "idContingent";
        ASPxCheckBoxList1.DataBind();



        //Preencher a combobox dos niveis

        ASPxListBox lbItems = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // The level list lives inside the drop-down's template and is found by its id "listBox".
        // If it is not found, level setup is skipped.
        if (lbItems != null)
        {
            string customAppLevelsText = "";
            // Clearing first means that a later call rebuilds the levels instead of appending to
            // the old ones.
            lbItems.Items.Clear();
            // Both columns are strings, so the int values added below are stored as text such as
            // "1". Button2_Click joins these same strings into customApprovalLevels.
            DataTable levels = new DataTable();
            levels.Columns.Add("id", typeof(string));
            levels.Columns.Add("name", typeof(string));

            // There is one level for each possible superior level, numbered from 1. With maxLevels
            // = 3 the rows are ids 1, 2, 3, and the text reads "Level1, Level2, Level3" with no
            // space. When the result is zero or less, the list stays empty.
            int maxLevels = TimeTrackLogic.Logic.DbMethods.GetMaxEmployeeSuperior();

            for (int i = 0; i < maxLevels; i++)
            {
                // The id and the displayed number are the same, so the level value written to the
                // database matches what the user sees.
                levels.Rows.Add(i + 1, Localization.Level + (i + 1).ToString());
                customAppLevelsText += customAppLevelsText == "" ? (Localization.Level + (i + 1).ToString()) : ", " + (Localization.Level + (i + 1).ToString());
            }

            ASPxDropDownEdit1.Text = customAppLevelsText;

            lbItems.DataSource = levels;
            lbItems.ValueField = "id";
            lbItems.TextField = "name";
            // DataBind creates the items from the levels table. Their values are the id strings
            // that BindDetails matches and Button2_Click joins.
            lbItems.DataBind();
            // A new reason starts with every level selected. BindDetails later narrows this for an
            // edited reason.
            lbItems.SelectAll();
            
        }
    }
    #region "Custom code"

    /// <summary>
    /// Page_Load is attached here instead of by auto-wiring, before base.OnInit runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // InitializeComponent subscribes Page_Load before base.OnInit runs, so the handler is in
        // place long before the Load event fires.
        InitializeComponent();
        // base.OnInit completes the normal control initialisation after the subscription.
        base.OnInit(e);
    }
    /// <summary>
    /// The single += gives Page_Load one subscription, so it runs once per request through this
    /// wiring.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }
    /// <summary>
    /// The save handler validates the form, inserts or updates the reason, refreshes the cached
    /// reasons, writes the audit, and then replaces the contingent links.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Name is the only required text. Description, code and abbreviation may be empty.
        if (string.Compare(ASPxTextBoxName.Text, string.Empty) == 0)
        {
            // The third argument is empty, so the alert leaves the user on the form to fill in the
            // name.
            ShowAlertBox(Localization.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            // The error label marks the name field in addition to the alert.
            ASPxLabelErroNome.Visible = true;
            return;
        }

        // Res stays "-1" unless the insert or the update reports success. The tail of the method
        // uses it to choose between the success path and the error messages.
        string Res = "-1";

        // The day limits must not be reversed, and equal values are allowed. With min 2 and max 1
        // nothing is saved. The same rule applies to the minute limits below, with the same
        // message.
        if (Convert.ToInt32((ASPxSpinEdit1.Value)) < Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value))
        {
            // The same message is used for both the days and the minutes check, so it does not say
            // which pair is reversed.
            this.ShowAlertBox(Localization.ValueOfMaxLengthCannotBeLessMinimum, "Error", "");
            return;
        }

        // Convert.ToInt32 of a null value gives 0. An empty maximum with a minimum of 10 compares
        // 0 < 10 and stops the save.
        if (Convert.ToInt32(ASPxSpinEditMaxDurationMinutes.Value) < Convert.ToInt32(ASPxSpinEditMinDurationMinutes.Value))
        {
            this.ShowAlertBox(Localization.ValueOfMaxLengthCannotBeLessMinimum, "Error", "");
            return;
        }

        // These read the selected item's text, so each colour combo is expected to have a
        // selection. The defaults set in LoadAllAuxiliarItems provide one.
        string Color = ((ListEditItemBase)ASPxComboBoxColor.SelectedItem).Text;
        // Casting a null SelectedItem gives null, and reading Text then throws
        // NullReferenceException. There is no try around these reads.
        string txtColor = ((ListEditItemBase)ASPxComboBoxTextColor.SelectedItem).Text;
        // The movement colours are read whether or not "different colours when movements" is
        // checked, so their current selections are always saved.
        string ChkBoxMovementColor = ((ListEditItemBase)ASPxComboBoxBackColorWhenMovements.SelectedItem).Text;
        string ChkBoxMovementtxtColor = ((ListEditItemBase)ASPxComboBoxTextColorWhenMovements.SelectedItem).Text;

        // When "all superior levels" is on, an empty string is stored. Otherwise the selected
        // level ids are joined with commas and no spaces, for example levels 1 and 3 give "1,3".
        string customAppLevels = "";
        if (!ASPxCheckBoxAllSuperiorLevels.Checked)
        {
            ASPxListBox lbItems = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            // Only the Selected flags from the posted form decide which levels are kept. With none
            // selected the text is empty, the same value stored for all levels.
            for (int i = 0; i < lbItems.Items.Count; i++)
            {
                if (lbItems.Items[i].Selected)
                {
                    // With levels 2 and 4 selected, the first match gives "2" and the second
                    // appends ",4", so the result is "2,4".
                    customAppLevels += customAppLevels == "" ? lbItems.Items[i].Value.ToString()
                                     : "," + lbItems.Items[i].Value.ToString();
                }
            }
        }

        // In insert mode the result of addReasons becomes Res. Only the value "-1" is treated as
        // failure, and any other value is treated as the new id.
        if (idReasons == "-1" /*not found so insert new*/)
        {
            // addReasons gets the values in a fixed order, which changeReasons repeats after the
            // id. A field added to one call belongs in the same position in the other. Spin values
            // go through Convert.ToInt32, so an empty spin is saved as 0.
            Res = TimeTrackLogic.Logic.DbMethods.addReasons(ASPxTextBoxName.Text, ASPxTextBoxDescr.Text, ASPxTextBoxCode.Text, Color, txtColor, Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value), Convert.ToInt32(ASPxSpinEdit1.Value), ASPxCheckBoxDaysWork.Checked, 
                ASPxCheckBoxDaysCalendar.Checked, ASPxCheckBoxNeedContingent.Checked, ASPxCheckBoxWithoutH.Checked, ASPxCheckBoxDiscountPrevHours.Checked, ASPxCheckBoxAdjustAbsencePeriod.Checked, ASPxCheckBoxAbsenceCompleteDay.Checked, ASPxCheckBoxDiscountPackageHours.Checked, ASPxCheckBoxEfectiveHours.Checked, ASPxCheckBoxDiscountOneHoliday.Checked, ASPxCheckBoxAbsenceExport.Checked, 
                ASPxCheckBoxIgnorePause.Checked, ASPxCheckBoxPHCDiscountSalary.Checked, ASPxCheckBoxPHCjustify.Checked, ASPxCheckBoxPHCdiscountMeal.Checked, ASPxCheckBoxCountPositiveValue.Checked, ASPxCheckBoxNegativeReport.Checked, ASPxCheckBoxIsentWeek.Checked, ASPxCheckBoxDiscountCompensatory.Checked, ASPxCheckBoxAbsenceExportIntegration.Checked, ASPxCheckBoxDiscountOneHolidayNextYear.Checked, ASPxCheckBoxAbsenceHolidayMap.Checked, ASPxCheckBoxBackColorYellowExportGerhup.Checked, ASPxCheckBoxDifferentColorsWhenMovements.Checked, ChkBoxMovementColor, ChkBoxMovementtxtColor, 
                ASPxCheckBoxAlertsWhenMovements.Checked, ASPxCheckBoxAllowEditHours.Checked,ASPxCheckBoxStandardReason.Checked, Convert.ToInt32(ASPxSpinEditNumberOfApprovalsRequired.Value), ASPxCheckBoxAllSuperiorLevels.Checked, customAppLevels, Convert.ToInt32(ASPxSpinEditMinDurationMinutes.Value), Convert.ToInt32(ASPxSpinEditMaxDurationMinutes.Value), ASPxCheckBoxGroupOnExport.Checked, ASPxCheckBoxExportedInDays.Checked, ASPxTextBoxabbreviation.Text , ASPxCheckBoxdeleteVacationDay.Checked, 
                    ASPxCheckBoxmandatoryAddJustificationDocument.Checked, ASPxCheckBoxabsenceTimeIsAddedToTheEffectiveHoursColumn.Checked, ASPxCheckBoxaddAbsencesOnHolidaysIfHaveSchedule.Checked , ASPxCheckBoxcountAsDayOff.Checked);
        }
        else if (TimeTrackLogic.Logic.DbMethods.changeReasons(idReasons, ASPxTextBoxName.Text, ASPxTextBoxDescr.Text, ASPxTextBoxCode.Text, Color, txtColor, Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value), Convert.ToInt32(ASPxSpinEdit1.Value), ASPxCheckBoxDaysWork.Checked, ASPxCheckBoxDaysCalendar.Checked, ASPxCheckBoxNeedContingent.Checked, ASPxCheckBoxWithoutH.Checked, ASPxCheckBoxDiscountPrevHours.Checked, ASPxCheckBoxAdjustAbsencePeriod.Checked,  ASPxCheckBoxAbsenceCompleteDay.Checked, ASPxCheckBoxDiscountPackageHours.Checked, ASPxCheckBoxEfectiveHours.Checked, ASPxCheckBoxDiscountOneHoliday.Checked, ASPxCheckBoxAbsenceExport.Checked,
                ASPxCheckBoxIgnorePause.Checked, ASPxCheckBoxPHCDiscountSalary.Checked, ASPxCheckBoxPHCjustify.Checked, ASPxCheckBoxPHCdiscountMeal.Checked, ASPxCheckBoxCountPositiveValue.Checked, ASPxCheckBoxNegativeReport.Checked, ASPxCheckBoxIsentWeek.Checked, ASPxCheckBoxDiscountCompensatory.Checked, ASPxCheckBoxAbsenceExportIntegration.Checked, ASPxCheckBoxDiscountOneHolidayNextYear.Checked, ASPxCheckBoxAbsenceHolidayMap.Checked, ASPxCheckBoxBackColorYellowExportGerhup.Checked, ASPxCheckBoxDifferentColorsWhenMovements.Checked,
                ChkBoxMovementColor, ChkBoxMovementtxtColor, ASPxCheckBoxAlertsWhenMovements.Checked, ASPxCheckBoxAllowEditHours.Checked, ASPxCheckBoxStandardReason.Checked, Convert.ToInt32(ASPxSpinEditNumberOfApprovalsRequired.Value), ASPxCheckBoxAllSuperiorLevels.Checked, customAppLevels, Convert.ToInt32(ASPxSpinEditMinDurationMinutes.Value), Convert.ToInt32(ASPxSpinEditMaxDurationMinutes.Value), ASPxCheckBoxGroupOnExport.Checked, ASPxCheckBoxExportedInDays.Checked, ASPxTextBoxabbreviation.Text , ASPxCheckBoxdeleteVacationDay.Checked,
                    ASPxCheckBoxmandatoryAddJustificationDocument.Checked, ASPxCheckBoxabsenceTimeIsAddedToTheEffectiveHoursColumn.Checked, ASPxCheckBoxaddAbsencesOnHolidaysIfHaveSchedule.Checked, ASPxCheckBoxcountAsDayOff.Checked)>= 0)
        {
            // An update counts as successful when changeReasons returns zero or more. Res is then
            // set to a value other than "-1" only to mark success.
            Res = "1";
        }
        // Res is still "-1" when addReasons returned "-1" or when changeReasons returned a
        // negative number. Those cases skip to the error alerts.
        if (Res != "-1")
        {
            // The cached reasons table is reloaded so that later pages see the change. Users with
            // access to all reasons get the full list, and other users get only their own.
            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllReasonsAvailable)
            {
                // The whole cached table is replaced, so new names, codes and flags are visible to
                // later pages in this session.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.getAllReasons();
            }
            else
            {
                // The filtered list uses the id from UserAutentication, which also serves as the
                // user in both audit calls below.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.GetUsersReasons(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
            }

            // The edit audit records only the fields whose stored and submitted values differ.
            // Each field becomes one "ChangedField" entry holding the label, the old value and the
            // new value.
            if (idReasons != "-1") //need to log inserted or updated values
            {
                try
                {
                    // str_oldValue and str_newValue are scratch values that every comparison
                    // overwrites. Each language block rebuilds them, because the field labels are
                    // translated separately for each language.
                    string str_oldValue = "";
                    // Each language string starts empty and grows by one ChangedField entry for
                    // each field that differs.
                    string str_newValue = "";
                    string strObs_PT = "";
                    string strObs_EN = "";
                    string strObs_FR = "";
                    string strObs_ES = "";

                    #region Auditoria das alterações por linguagem

                    //PORTUGUÊS - INÍCIO
                    if (drReason["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        // Names are compared as exact text, so a different case or a trailing
                        // space counts as a change.
                        str_oldValue = drReason["name"].ToString();
                        str_newValue = ASPxTextBoxName.Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("Name", "PT"), str_oldValue, str_newValue);
                    }
                    if (drReason["description"].ToString() != ASPxTextBoxDescr.Text)
                    {
                        // A NULL description reads as empty through ToString, so saving an empty
                        // description over NULL logs nothing.
                        str_oldValue = drReason["description"].ToString();
                        str_newValue = ASPxTextBoxDescr.Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("Description", "PT"), str_oldValue, str_newValue);
                    }
                    if (drReason["code"].ToString() != ASPxTextBoxCode.Text)
                    {
                        // The code is compared the same way as the name, as exact text.
                        str_oldValue = drReason["code"].ToString();
                        str_newValue = ASPxTextBoxCode.Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("Code", "PT"), str_oldValue, str_newValue);
                    }
                    // A colour is compared only when its combo has a selection. The stored text is
                    // compared case-sensitively, so "white" against "White" counts as a change.
                    if (ASPxComboBoxColor.SelectedItem != null && Convert.ToString(drReason["backColor"]) != ASPxComboBoxColor.SelectedItem.Text)
                    {
                        // Convert.ToString of DBNull gives an empty string. A NULL backColor,
                        // shown as White on the form, is logged as a change from empty to "White".
                        str_oldValue = drReason["backColor"].ToString();
                        // The null check in the condition above guards this cast.
                        str_newValue = ((ListEditItemBase)ASPxComboBoxColor.SelectedItem).Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("BackColor", "PT"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColor.SelectedItem != null && Convert.ToString(drReason["textColor"]) != ASPxComboBoxTextColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColor.SelectedItem).Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("TextColor", "PT"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxBackColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["backColorWhenMovements"]) != ASPxComboBoxBackColorWhenMovements.SelectedItem.Text)
                    {
                        // Movement colours are compared even when the movement colour option is
                        // off, since changeReasons saves them either way.
                        str_oldValue = drReason["backColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxBackColorWhenMovements.SelectedItem).Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("BackColorWhenMovements", "PT"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["textColorWhenMovements"]) != ASPxComboBoxTextColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColorWhenMovements.SelectedItem).Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("TextColorWhenMovements", "PT"), str_oldValue, str_newValue);
                    }
                    // Spin values are compared as integers, but the new value is logged as the
                    // spin's displayed text.
                    if (Convert.ToInt32(drReason["minDuration"]) != Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value))
                    {
                        // A stored 2 against a spin value of 2 logs nothing. A stored 2 against 3
                        // logs old "2" and new "3".
                        str_oldValue = drReason["minDuration"].ToString();
                        str_newValue = ASPxSpinEditHourPackageMinDayMinutes.Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("MinimumDuration", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["maxDuration"]) != Convert.ToInt32(ASPxSpinEdit1.Value))
                    {
                        // ASPxSpinEdit1 is the maximum-days editor, compared against maxDuration.
                        str_oldValue = drReason["maxDuration"].ToString();
                        str_newValue = ASPxSpinEdit1.Text;
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("MaximumDuration", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["workDays"]) != ASPxCheckBoxDaysWork.Checked)
                    {
                        // With bit columns, both the old and the new value are written as "True"
                        // or "False", untranslated in every language.
                        str_oldValue = drReason["workDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysWork.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("WorkDays", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["calendarDays"]) != ASPxCheckBoxDaysCalendar.Checked)
                    {
                        str_oldValue = drReason["calendarDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysCalendar.Checked.ToString();
                        // Calendar days are labelled with the ScheduleDays key, the same key that
                        // loadLanguageResources puts on their checkbox.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("ScheduleDays", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["needContingent"]) != ASPxCheckBoxNeedContingent.Checked)
                    {
                        str_oldValue = drReason["needContingent"].ToString();
                        str_newValue = ASPxCheckBoxNeedContingent.Checked.ToString();
                        // A change to "need contingent" is logged here, but the contingent links
                        // themselves are replaced later without an audit entry.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("NeedContingente", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAbsenteeism"]) != ASPxCheckBoxWithoutH.Checked)
                    {
                        str_oldValue = drReason["countAbsenteeism"].ToString();
                        str_newValue = ASPxCheckBoxWithoutH.Checked.ToString();
                        // countAbsenteeism is logged under AbsentCount, the text of
                        // ASPxCheckBoxWithoutH.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsentCount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromExpectedHours"]) != ASPxCheckBoxDiscountPrevHours.Checked)
                    {
                        str_oldValue = drReason["discountFromExpectedHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPrevHours.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("DiscountHoursPrev", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["adjustFixedPeriod"]) != ASPxCheckBoxAdjustAbsencePeriod.Checked)
                    {
                        str_oldValue = drReason["adjustFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAdjustAbsencePeriod.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsenceFixPeriod", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["separateFixedPeriod"]) != ASPxCheckBoxAbsenceCompleteDay.Checked)
                    {
                        str_oldValue = drReason["separateFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceCompleteDay.Checked.ToString();
                        // separateFixedPeriod is logged under AbsenceCompleteDay, matching its
                        // checkbox text.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsenceCompleteDay", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromPackageHours"]) != ASPxCheckBoxDiscountPackageHours.Checked)
                    {
                        str_oldValue = drReason["discountFromPackageHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPackageHours.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("PackageHoursDiscount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["addToEffectiveHours"]) != ASPxCheckBoxEfectiveHours.Checked)
                    {
                        str_oldValue = drReason["addToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxEfectiveHours.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("EffectiveHoursAdd", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromVacations"]) != ASPxCheckBoxDiscountOneHoliday.Checked)
                    {
                        str_oldValue = drReason["discountFromVacations"].ToString();
                        str_newValue = ASPxCheckBoxDiscountOneHoliday.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("HolidaysOneDiscount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAsPresence"]) != ASPxCheckBoxAbsenceExport.Checked)
                    {
                        str_oldValue = drReason["countAsPresence"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExport.Checked.ToString();
                        // countAsPresence is logged under AbsenceGerhup, the label of
                        // ASPxCheckBoxAbsenceExport.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsenceGerhup", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromSalary"]) != ASPxCheckBoxPHCDiscountSalary.Checked)
                    {
                        str_oldValue = drReason["discountFromSalary"].ToString();
                        str_newValue = ASPxCheckBoxPHCDiscountSalary.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("PhcDiscount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["justifiedAbsences"]) != ASPxCheckBoxPHCjustify.Checked)
                    {
                        str_oldValue = drReason["justifiedAbsences"].ToString();
                        str_newValue = ASPxCheckBoxPHCjustify.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("PhcJustify", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountMealAllowance"]) != ASPxCheckBoxPHCdiscountMeal.Checked)
                    {
                        str_oldValue = drReason["discountMealAllowance"].ToString();
                        str_newValue = ASPxCheckBoxPHCdiscountMeal.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("PhcMealDiscount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countBalanceReport"]) != ASPxCheckBoxCountPositiveValue.Checked)
                    {
                        str_oldValue = drReason["countBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxCountPositiveValue.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("CountPosBalance", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountBalanceReport"]) != ASPxCheckBoxNegativeReport.Checked)
                    {
                        str_oldValue = drReason["discountBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxNegativeReport.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("CountNegBalance", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countToEffectiveHours"]) != ASPxCheckBoxIsentWeek.Checked)
                    {
                        str_oldValue = drReason["countToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxIsentWeek.Checked.ToString();
                        // countToEffectiveHours is logged under AbsenceTimeAddWork, the label of
                        // ASPxCheckBoxIsentWeek.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsenceTimeAddWork", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromCompensatoryBreak"]) != ASPxCheckBoxDiscountCompensatory.Checked)
                    {
                        str_oldValue = drReason["discountFromCompensatoryBreak"].ToString();
                        str_newValue = ASPxCheckBoxDiscountCompensatory.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("RestDiscount", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["isExported"]) != ASPxCheckBoxAbsenceExportIntegration.Checked)
                    {
                        str_oldValue = drReason["isExported"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExportIntegration.Checked.ToString();
                        // isExported is logged under AbsenceExport, the label of
                        // ASPxCheckBoxAbsenceExportIntegration.
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AbsenceExport", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["backColorYellowExportGerhup"]) != ASPxCheckBoxBackColorYellowExportGerhup.Checked)
                    {
                        str_oldValue = drReason["backColorYellowExportGerhup"].ToString();
                        str_newValue = ASPxCheckBoxBackColorYellowExportGerhup.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("BackColorYellowExportGerhup", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["differentColorsWhenMovements"]) != ASPxCheckBoxDifferentColorsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["differentColorsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxDifferentColorsWhenMovements.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("DifferentColorsWhenMovements", "PT"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["alertsWhenMovements"]) != ASPxCheckBoxAlertsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["alertsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxAlertsWhenMovements.Checked.ToString();
                        strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AlertsWhenMovements", "PT"), str_oldValue, str_newValue);
                    }
                // allowEditHours and standardReason are compared in the same way as the flags
                // above.
                if (Convert.ToBoolean(drReason["allowEditHours"]) != ASPxCheckBoxAllowEditHours.Checked)
                {
                    str_oldValue = drReason["allowEditHours"].ToString();
                    str_newValue = ASPxCheckBoxAllowEditHours.Checked.ToString();
                    strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "PT"), str_oldValue, str_newValue);
                }
                // This is the last field compared. The abbreviation, minute limits, approval count
                // and levels, meal, next-year and holiday-map flags, export grouping and the later
                // flags are saved by changeReasons but not compared here.
                if (Convert.ToBoolean(drReason["standardReason"]) != ASPxCheckBoxStandardReason.Checked)
                {
                    str_oldValue = drReason["standardReason"].ToString();
                    str_newValue = ASPxCheckBoxStandardReason.Checked.ToString();
                    strObs_PT += string.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("StandardAbsenceIntegrationWS", "PT"), str_oldValue, str_newValue);
                }
                    // The header "ChangeReasons" goes before the list of changes. When nothing
                    // changed, the entry holds only the header.
                    strObs_PT = Shared.Rm_GetString("ChangeReasons", "PT") + " " + strObs_PT;
                    //PORTUGUÊS - FIM

                    //INGLÊS - INÍCIO
                    if (drReason["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        // The EN block repeats the PT comparisons in the same order and changes
                        // only the language code passed to Rm_GetString.
                        str_oldValue = drReason["name"].ToString();
                        str_newValue = ASPxTextBoxName.Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("Name", "EN"), str_oldValue, str_newValue);
                    }
                    if (drReason["description"].ToString() != ASPxTextBoxDescr.Text)
                    {
                        str_oldValue = drReason["description"].ToString();
                        str_newValue = ASPxTextBoxDescr.Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("Description", "EN"), str_oldValue, str_newValue);
                    }
                    if (drReason["code"].ToString() != ASPxTextBoxCode.Text)
                    {
                        str_oldValue = drReason["code"].ToString();
                        str_newValue = ASPxTextBoxCode.Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("Code", "EN"), str_oldValue, str_newValue);
                    }
                    // Each block checks SelectedItem for null again, so a combo without a
                    // selection is skipped in all four languages alike.
                    if (ASPxComboBoxColor.SelectedItem != null && Convert.ToString(drReason["backColor"]) != ASPxComboBoxColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxColor.SelectedItem).Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("BackColor", "EN"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColor.SelectedItem != null && Convert.ToString(drReason["textColor"]) != ASPxComboBoxTextColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColor.SelectedItem).Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("TextColor", "EN"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxBackColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["backColorWhenMovements"]) != ASPxComboBoxBackColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxBackColorWhenMovements.SelectedItem).Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("BackColorWhenMovements", "EN"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["textColorWhenMovements"]) != ASPxComboBoxTextColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColorWhenMovements.SelectedItem).Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("TextColorWhenMovements", "EN"), str_oldValue, str_newValue);
                    }
                    // As in PT, the check compares integers and the entry logs the spin's text.
                    if (Convert.ToInt32(drReason["minDuration"]) != Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value))
                    {
                        str_oldValue = drReason["minDuration"].ToString();
                        str_newValue = ASPxSpinEditHourPackageMinDayMinutes.Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("MinimumDuration", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["maxDuration"]) != Convert.ToInt32(ASPxSpinEdit1.Value))
                    {
                        str_oldValue = drReason["maxDuration"].ToString();
                        str_newValue = ASPxSpinEdit1.Text;
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("MaximumDuration", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["workDays"]) != ASPxCheckBoxDaysWork.Checked)
                    {
                        str_oldValue = drReason["workDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysWork.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("WorkDays", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["calendarDays"]) != ASPxCheckBoxDaysCalendar.Checked)
                    {
                        str_oldValue = drReason["calendarDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysCalendar.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("ScheduleDays", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["needContingent"]) != ASPxCheckBoxNeedContingent.Checked)
                    {
                        str_oldValue = drReason["needContingent"].ToString();
                        str_newValue = ASPxCheckBoxNeedContingent.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("NeedContingente", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAbsenteeism"]) != ASPxCheckBoxWithoutH.Checked)
                    {
                        str_oldValue = drReason["countAbsenteeism"].ToString();
                        str_newValue = ASPxCheckBoxWithoutH.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsentCount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromExpectedHours"]) != ASPxCheckBoxDiscountPrevHours.Checked)
                    {
                        str_oldValue = drReason["discountFromExpectedHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPrevHours.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("DiscountHoursPrev", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["adjustFixedPeriod"]) != ASPxCheckBoxAdjustAbsencePeriod.Checked)
                    {
                        str_oldValue = drReason["adjustFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAdjustAbsencePeriod.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsenceFixPeriod", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["separateFixedPeriod"]) != ASPxCheckBoxAbsenceCompleteDay.Checked)
                    {
                        str_oldValue = drReason["separateFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceCompleteDay.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsenceCompleteDay", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromPackageHours"]) != ASPxCheckBoxDiscountPackageHours.Checked)
                    {
                        str_oldValue = drReason["discountFromPackageHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPackageHours.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("PackageHoursDiscount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["addToEffectiveHours"]) != ASPxCheckBoxEfectiveHours.Checked)
                    {
                        str_oldValue = drReason["addToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxEfectiveHours.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("EffectiveHoursAdd", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromVacations"]) != ASPxCheckBoxDiscountOneHoliday.Checked)
                    {
                        str_oldValue = drReason["discountFromVacations"].ToString();
                        str_newValue = ASPxCheckBoxDiscountOneHoliday.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("HolidaysOneDiscount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAsPresence"]) != ASPxCheckBoxAbsenceExport.Checked)
                    {
                        str_oldValue = drReason["countAsPresence"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExport.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsenceGerhup", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromSalary"]) != ASPxCheckBoxPHCDiscountSalary.Checked)
                    {
                        str_oldValue = drReason["discountFromSalary"].ToString();
                        str_newValue = ASPxCheckBoxPHCDiscountSalary.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("PhcDiscount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["justifiedAbsences"]) != ASPxCheckBoxPHCjustify.Checked)
                    {
                        str_oldValue = drReason["justifiedAbsences"].ToString();
                        str_newValue = ASPxCheckBoxPHCjustify.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("PhcJustify", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountMealAllowance"]) != ASPxCheckBoxPHCdiscountMeal.Checked)
                    {
                        str_oldValue = drReason["discountMealAllowance"].ToString();
                        str_newValue = ASPxCheckBoxPHCdiscountMeal.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("PhcMealDiscount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countBalanceReport"]) != ASPxCheckBoxCountPositiveValue.Checked)
                    {
                        str_oldValue = drReason["countBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxCountPositiveValue.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("CountPosBalance", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountBalanceReport"]) != ASPxCheckBoxNegativeReport.Checked)
                    {
                        str_oldValue = drReason["discountBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxNegativeReport.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("CountNegBalance", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countToEffectiveHours"]) != ASPxCheckBoxIsentWeek.Checked)
                    {
                        str_oldValue = drReason["countToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxIsentWeek.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsenceTimeAddWork", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromCompensatoryBreak"]) != ASPxCheckBoxDiscountCompensatory.Checked)
                    {
                        str_oldValue = drReason["discountFromCompensatoryBreak"].ToString();
                        str_newValue = ASPxCheckBoxDiscountCompensatory.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("RestDiscount", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["isExported"]) != ASPxCheckBoxAbsenceExportIntegration.Checked)
                    {
                        str_oldValue = drReason["isExported"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExportIntegration.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AbsenceExport", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["backColorYellowExportGerhup"]) != ASPxCheckBoxBackColorYellowExportGerhup.Checked)
                    {
                        str_oldValue = drReason["backColorYellowExportGerhup"].ToString();
                        str_newValue = ASPxCheckBoxBackColorYellowExportGerhup.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("BackColorYellowExportGerhup", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["differentColorsWhenMovements"]) != ASPxCheckBoxDifferentColorsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["differentColorsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxDifferentColorsWhenMovements.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("DifferentColorsWhenMovements", "EN"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["alertsWhenMovements"]) != ASPxCheckBoxAlertsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["alertsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxAlertsWhenMovements.Checked.ToString();
                        strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AlertsWhenMovements", "EN"), str_oldValue, str_newValue);
                    }
                if (Convert.ToBoolean(drReason["allowEditHours"]) != ASPxCheckBoxAllowEditHours.Checked)
                {
                    str_oldValue = drReason["allowEditHours"].ToString();
                    str_newValue = ASPxCheckBoxAllowEditHours.Checked.ToString();
                    strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "EN"), str_oldValue, str_newValue);
                }
                if (Convert.ToBoolean(drReason["standardReason"]) != ASPxCheckBoxStandardReason.Checked)
                {
                    str_oldValue = drReason["standardReason"].ToString();
                    str_newValue = ASPxCheckBoxStandardReason.Checked.ToString();
                    strObs_EN += string.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("StandardAbsenceIntegrationWS", "EN"), str_oldValue, str_newValue);
                }
                    // When nothing differs, the EN text is the ChangeReasons header followed by a
                    // single space.
                    strObs_EN = Shared.Rm_GetString("ChangeReasons", "EN") + " " + strObs_EN;
                    //INGLÊS - FIM

                    //FRANCÊS - INÍCIO
                    if (drReason["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        // The FR block is the third copy. A field added to one language block
                        // belongs in all four, so that the entries describe the same changes.
                        str_oldValue = drReason["name"].ToString();
                        str_newValue = ASPxTextBoxName.Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("Name", "FR"), str_oldValue, str_newValue);
                    }
                    if (drReason["description"].ToString() != ASPxTextBoxDescr.Text)
                    {
                        str_oldValue = drReason["description"].ToString();
                        str_newValue = ASPxTextBoxDescr.Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("Description", "FR"), str_oldValue, str_newValue);
                    }
                    if (drReason["code"].ToString() != ASPxTextBoxCode.Text)
                    {
                        str_oldValue = drReason["code"].ToString();
                        str_newValue = ASPxTextBoxCode.Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("Code", "FR"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxColor.SelectedItem != null && Convert.ToString(drReason["backColor"]) != ASPxComboBoxColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxColor.SelectedItem).Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("BackColor", "FR"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColor.SelectedItem != null && Convert.ToString(drReason["textColor"]) != ASPxComboBoxTextColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColor.SelectedItem).Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("TextColor", "FR"), str_oldValue, str_newValue);
                    }
                    // The old value uses ToString and the comparison uses Convert.ToString. Both
                    // give empty text for NULL, so they agree.
                    if (ASPxComboBoxBackColorWhenMovements.SelectedItem != null && ASPxComboBoxBackColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["backColorWhenMovements"]) != ASPxComboBoxBackColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxBackColorWhenMovements.SelectedItem).Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("BackColorWhenMovements", "FR"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && ASPxComboBoxTextColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["textColorWhenMovements"]) != ASPxComboBoxTextColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColorWhenMovements.SelectedItem).Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("TextColorWhenMovements", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["minDuration"]) != Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value))
                    {
                        str_oldValue = drReason["minDuration"].ToString();
                        str_newValue = ASPxSpinEditHourPackageMinDayMinutes.Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("MinimumDuration", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["maxDuration"]) != Convert.ToInt32(ASPxSpinEdit1.Value))
                    {
                        str_oldValue = drReason["maxDuration"].ToString();
                        str_newValue = ASPxSpinEdit1.Text;
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("MaximumDuration", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["workDays"]) != ASPxCheckBoxDaysWork.Checked)
                    {
                        str_oldValue = drReason["workDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysWork.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("WorkDays", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["calendarDays"]) != ASPxCheckBoxDaysCalendar.Checked)
                    {
                        str_oldValue = drReason["calendarDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysCalendar.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("ScheduleDays", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["needContingent"]) != ASPxCheckBoxNeedContingent.Checked)
                    {
                        str_oldValue = drReason["needContingent"].ToString();
                        str_newValue = ASPxCheckBoxNeedContingent.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("NeedContingente", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAbsenteeism"]) != ASPxCheckBoxWithoutH.Checked)
                    {
                        str_oldValue = drReason["countAbsenteeism"].ToString();
                        str_newValue = ASPxCheckBoxWithoutH.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsentCount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromExpectedHours"]) != ASPxCheckBoxDiscountPrevHours.Checked)
                    {
                        str_oldValue = drReason["discountFromExpectedHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPrevHours.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("DiscountHoursPrev", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["adjustFixedPeriod"]) != ASPxCheckBoxAdjustAbsencePeriod.Checked)
                    {
                        str_oldValue = drReason["adjustFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAdjustAbsencePeriod.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsenceFixPeriod", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["separateFixedPeriod"]) != ASPxCheckBoxAbsenceCompleteDay.Checked)
                    {
                        str_oldValue = drReason["separateFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceCompleteDay.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsenceCompleteDay", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromPackageHours"]) != ASPxCheckBoxDiscountPackageHours.Checked)
                    {
                        str_oldValue = drReason["discountFromPackageHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPackageHours.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("PackageHoursDiscount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["addToEffectiveHours"]) != ASPxCheckBoxEfectiveHours.Checked)
                    {
                        str_oldValue = drReason["addToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxEfectiveHours.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("EffectiveHoursAdd", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromVacations"]) != ASPxCheckBoxDiscountOneHoliday.Checked)
                    {
                        str_oldValue = drReason["discountFromVacations"].ToString();
                        str_newValue = ASPxCheckBoxDiscountOneHoliday.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("HolidaysOneDiscount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAsPresence"]) != ASPxCheckBoxAbsenceExport.Checked)
                    {
                        str_oldValue = drReason["countAsPresence"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExport.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsenceGerhup", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromSalary"]) != ASPxCheckBoxPHCDiscountSalary.Checked)
                    {
                        str_oldValue = drReason["discountFromSalary"].ToString();
                        str_newValue = ASPxCheckBoxPHCDiscountSalary.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("PhcDiscount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["justifiedAbsences"]) != ASPxCheckBoxPHCjustify.Checked)
                    {
                        str_oldValue = drReason["justifiedAbsences"].ToString();
                        str_newValue = ASPxCheckBoxPHCjustify.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("PhcJustify", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountMealAllowance"]) != ASPxCheckBoxPHCdiscountMeal.Checked)
                    {
                        str_oldValue = drReason["discountMealAllowance"].ToString();
                        str_newValue = ASPxCheckBoxPHCdiscountMeal.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("PhcMealDiscount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countBalanceReport"]) != ASPxCheckBoxCountPositiveValue.Checked)
                    {
                        str_oldValue = drReason["countBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxCountPositiveValue.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("CountPosBalance", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountBalanceReport"]) != ASPxCheckBoxNegativeReport.Checked)
                    {
                        str_oldValue = drReason["discountBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxNegativeReport.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("CountNegBalance", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countToEffectiveHours"]) != ASPxCheckBoxIsentWeek.Checked)
                    {
                        str_oldValue = drReason["countToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxIsentWeek.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsenceTimeAddWork", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromCompensatoryBreak"]) != ASPxCheckBoxDiscountCompensatory.Checked)
                    {
                        str_oldValue = drReason["discountFromCompensatoryBreak"].ToString();
                        str_newValue = ASPxCheckBoxDiscountCompensatory.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("RestDiscount", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["isExported"]) != ASPxCheckBoxAbsenceExportIntegration.Checked)
                    {
                        str_oldValue = drReason["isExported"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExportIntegration.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AbsenceExport", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["backColorYellowExportGerhup"]) != ASPxCheckBoxBackColorYellowExportGerhup.Checked)
                    {
                        str_oldValue = drReason["backColorYellowExportGerhup"].ToString();
                        str_newValue = ASPxCheckBoxBackColorYellowExportGerhup.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("BackColorYellowExportGerhup", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["differentColorsWhenMovements"]) != ASPxCheckBoxDifferentColorsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["differentColorsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxDifferentColorsWhenMovements.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("DifferentColorsWhenMovements", "FR"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["alertsWhenMovements"]) != ASPxCheckBoxAlertsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["alertsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxAlertsWhenMovements.Checked.ToString();
                        strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AlertsWhenMovements", "FR"), str_oldValue, str_newValue);
                    }
                if (Convert.ToBoolean(drReason["allowEditHours"]) != ASPxCheckBoxAllowEditHours.Checked)
                {
                    str_oldValue = drReason["allowEditHours"].ToString();
                    str_newValue = ASPxCheckBoxAllowEditHours.Checked.ToString();
                    strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "FR"), str_oldValue, str_newValue);
                }
                if (Convert.ToBoolean(drReason["standardReason"]) != ASPxCheckBoxStandardReason.Checked)
                {
                    str_oldValue = drReason["standardReason"].ToString();
                    str_newValue = ASPxCheckBoxStandardReason.Checked.ToString();
                    strObs_FR += string.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("StandardAbsenceIntegrationWS", "FR"), str_oldValue, str_newValue);
                }
                    // The FR header is added last, after all the FR changes have been collected.
                    strObs_FR = Shared.Rm_GetString("ChangeReasons", "FR") + " " + strObs_FR;
                    //FRANCÊS - FIM

                    //ESPANHOL - INÍCIO
                    if (drReason["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        // The ES block is the last copy and follows the same field order as PT, EN
                        // and FR.
                        str_oldValue = drReason["name"].ToString();
                        str_newValue = ASPxTextBoxName.Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("Name", "ES"), str_oldValue, str_newValue);
                    }
                    if (drReason["description"].ToString() != ASPxTextBoxDescr.Text)
                    {
                        str_oldValue = drReason["description"].ToString();
                        str_newValue = ASPxTextBoxDescr.Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("Description", "ES"), str_oldValue, str_newValue);
                    }
                    if (drReason["code"].ToString() != ASPxTextBoxCode.Text)
                    {
                        str_oldValue = drReason["code"].ToString();
                        str_newValue = ASPxTextBoxCode.Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("Code", "ES"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxColor.SelectedItem != null && Convert.ToString(drReason["backColor"]) != ASPxComboBoxColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxColor.SelectedItem).Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("BackColor", "ES"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColor.SelectedItem != null && Convert.ToString(drReason["textColor"]) != ASPxComboBoxTextColor.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColor"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColor.SelectedItem).Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("TextColor", "ES"), str_oldValue, str_newValue);
                    }
                    // The movement background colour is compared here just as in the other three
                    // languages.
                    if (ASPxComboBoxBackColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["backColorWhenMovements"]) != ASPxComboBoxBackColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["backColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxBackColorWhenMovements.SelectedItem).Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("BackColorWhenMovements", "ES"), str_oldValue, str_newValue);
                    }
                    if (ASPxComboBoxTextColorWhenMovements.SelectedItem != null && Convert.ToString(drReason["textColorWhenMovements"]) != ASPxComboBoxTextColorWhenMovements.SelectedItem.Text)
                    {
                        str_oldValue = drReason["textColorWhenMovements"].ToString();
                        str_newValue = ((ListEditItemBase)ASPxComboBoxTextColorWhenMovements.SelectedItem).Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("TextColorWhenMovements", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["minDuration"]) != Convert.ToInt32(ASPxSpinEditHourPackageMinDayMinutes.Value))
                    {
                        str_oldValue = drReason["minDuration"].ToString();
                        str_newValue = ASPxSpinEditHourPackageMinDayMinutes.Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("MinimumDuration", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToInt32(drReason["maxDuration"]) != Convert.ToInt32(ASPxSpinEdit1.Value))
                    {
                        str_oldValue = drReason["maxDuration"].ToString();
                        str_newValue = ASPxSpinEdit1.Text;
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("MaximumDuration", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["workDays"]) != ASPxCheckBoxDaysWork.Checked)
                    {
                        str_oldValue = drReason["workDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysWork.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("WorkDays", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["calendarDays"]) != ASPxCheckBoxDaysCalendar.Checked)
                    {
                        str_oldValue = drReason["calendarDays"].ToString();
                        str_newValue = ASPxCheckBoxDaysCalendar.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("ScheduleDays", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["needContingent"]) != ASPxCheckBoxNeedContingent.Checked)
                    {
                        str_oldValue = drReason["needContingent"].ToString();
                        str_newValue = ASPxCheckBoxNeedContingent.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("NeedContingente", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAbsenteeism"]) != ASPxCheckBoxWithoutH.Checked)
                    {
                        str_oldValue = drReason["countAbsenteeism"].ToString();
                        str_newValue = ASPxCheckBoxWithoutH.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsentCount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromExpectedHours"]) != ASPxCheckBoxDiscountPrevHours.Checked)
                    {
                        str_oldValue = drReason["discountFromExpectedHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPrevHours.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("DiscountHoursPrev", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["adjustFixedPeriod"]) != ASPxCheckBoxAdjustAbsencePeriod.Checked)
                    {
                        str_oldValue = drReason["adjustFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAdjustAbsencePeriod.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsenceFixPeriod", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["separateFixedPeriod"]) != ASPxCheckBoxAbsenceCompleteDay.Checked)
                    {
                        str_oldValue = drReason["separateFixedPeriod"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceCompleteDay.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsenceCompleteDay", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromPackageHours"]) != ASPxCheckBoxDiscountPackageHours.Checked)
                    {
                        str_oldValue = drReason["discountFromPackageHours"].ToString();
                        str_newValue = ASPxCheckBoxDiscountPackageHours.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("PackageHoursDiscount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["addToEffectiveHours"]) != ASPxCheckBoxEfectiveHours.Checked)
                    {
                        str_oldValue = drReason["addToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxEfectiveHours.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("EffectiveHoursAdd", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromVacations"]) != ASPxCheckBoxDiscountOneHoliday.Checked)
                    {
                        str_oldValue = drReason["discountFromVacations"].ToString();
                        str_newValue = ASPxCheckBoxDiscountOneHoliday.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("HolidaysOneDiscount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countAsPresence"]) != ASPxCheckBoxAbsenceExport.Checked)
                    {
                        str_oldValue = drReason["countAsPresence"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExport.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsenceGerhup", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromSalary"]) != ASPxCheckBoxPHCDiscountSalary.Checked)
                    {
                        str_oldValue = drReason["discountFromSalary"].ToString();
                        str_newValue = ASPxCheckBoxPHCDiscountSalary.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("PhcDiscount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["justifiedAbsences"]) != ASPxCheckBoxPHCjustify.Checked)
                    {
                        str_oldValue = drReason["justifiedAbsences"].ToString();
                        str_newValue = ASPxCheckBoxPHCjustify.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("PhcJustify", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountMealAllowance"]) != ASPxCheckBoxPHCdiscountMeal.Checked)
                    {
                        str_oldValue = drReason["discountMealAllowance"].ToString();
                        str_newValue = ASPxCheckBoxPHCdiscountMeal.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("PhcMealDiscount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countBalanceReport"]) != ASPxCheckBoxCountPositiveValue.Checked)
                    {
                        str_oldValue = drReason["countBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxCountPositiveValue.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("CountPosBalance", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountBalanceReport"]) != ASPxCheckBoxNegativeReport.Checked)
                    {
                        str_oldValue = drReason["discountBalanceReport"].ToString();
                        str_newValue = ASPxCheckBoxNegativeReport.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("CountNegBalance", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["countToEffectiveHours"]) != ASPxCheckBoxIsentWeek.Checked)
                    {
                        str_oldValue = drReason["countToEffectiveHours"].ToString();
                        str_newValue = ASPxCheckBoxIsentWeek.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsenceTimeAddWork", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["discountFromCompensatoryBreak"]) != ASPxCheckBoxDiscountCompensatory.Checked)
                    {
                        str_oldValue = drReason["discountFromCompensatoryBreak"].ToString();
                        str_newValue = ASPxCheckBoxDiscountCompensatory.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("RestDiscount", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["isExported"]) != ASPxCheckBoxAbsenceExportIntegration.Checked)
                    {
                        str_oldValue = drReason["isExported"].ToString();
                        str_newValue = ASPxCheckBoxAbsenceExportIntegration.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AbsenceExport", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["backColorYellowExportGerhup"]) != ASPxCheckBoxBackColorYellowExportGerhup.Checked)
                    {
                        str_oldValue = drReason["backColorYellowExportGerhup"].ToString();
                        str_newValue = ASPxCheckBoxBackColorYellowExportGerhup.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("BackColorYellowExportGerhup", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["differentColorsWhenMovements"]) != ASPxCheckBoxDifferentColorsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["differentColorsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxDifferentColorsWhenMovements.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("DifferentColorsWhenMovements", "ES"), str_oldValue, str_newValue);
                    }
                    if (Convert.ToBoolean(drReason["alertsWhenMovements"]) != ASPxCheckBoxAlertsWhenMovements.Checked)
                    {
                        str_oldValue = drReason["alertsWhenMovements"].ToString();
                        str_newValue = ASPxCheckBoxAlertsWhenMovements.Checked.ToString();
                        strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AlertsWhenMovements", "ES"), str_oldValue, str_newValue);
                    }
                if (Convert.ToBoolean(drReason["allowEditHours"]) != ASPxCheckBoxAllowEditHours.Checked)
                {
                    str_oldValue = drReason["allowEditHours"].ToString();
                    str_newValue = ASPxCheckBoxAllowEditHours.Checked.ToString();
                    strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "ES"), str_oldValue, str_newValue);
                }
                if (Convert.ToBoolean(drReason["standardReason"]) != ASPxCheckBoxStandardReason.Checked)
                {
                    str_oldValue = drReason["standardReason"].ToString();
                    str_newValue = ASPxCheckBoxStandardReason.Checked.ToString();
                    strObs_ES += string.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("StandardAbsenceIntegrationWS", "ES"), str_oldValue, str_newValue);
                }
                    // After this line all four strings are complete and go to addSystemAudit as
                    // one update entry.
                    strObs_ES = Shared.Rm_GetString("ChangeReasons", "ES") + " " + strObs_ES;
                    //ESPANHOL - FIM
                    #endregion

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, strObs_PT, strObs_EN, strObs_FR, strObs_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                }
                catch (Exception ex)
                {
                    // A failure while building or writing the change audit is only logged. The
                    // save has already happened and is still reported as a success.
                    time.track.utils.Shared.Log.Error("", ex);
                }

                // After an update, the alert sends the user back to the reasons list.
                this.ShowAlertBox(Localization.ReasonUpdatedSuccessfully, "Success", "ReasonsForAbsence.aspx");
            }

            else
            {
                // The insert audit lists the label of each checked option, each followed by " ; ".
                // Unchecked options are left out entirely.
                string strObsT_PT = "";
                // These hold only the list of checked options. The full entry with name, code,
                // colours and limits is assembled after the last option.
                string strObsT_EN = "";
                string strObsT_FR = "";
                string strObsT_ES = "";


                // Options are checked in a fixed order, and each one adds its label to all four
                // languages at once, so the four strings list the same options.
                if (ASPxCheckBoxDaysWork.Checked)
                {
                    strObsT_PT += Shared.Rm_GetString("WorkDays", "PT") + " ; ";
                    strObsT_EN += Shared.Rm_GetString("WorkDays", "EN") + " ; ";
                    strObsT_FR += Shared.Rm_GetString("WorkDays", "FR") + " ; ";
                    strObsT_ES += Shared.Rm_GetString("WorkDays", "ES") + " ; ";
                }
                // Work days and calendar days are kept exclusive by their handlers, so normally
                // only one of these two labels appears.
                if (ASPxCheckBoxDaysCalendar.Checked)
                {
                    strObsT_PT += Shared.Rm_GetString("ScheduleDays", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("ScheduleDays", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("ScheduleDays", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("ScheduleDays", "ES") + " ; "; 
                }
                // "Need contingent" is listed by label only. The chosen contingents do not appear
                // in this entry.
                if (ASPxCheckBoxNeedContingent.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("NeedContingente", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("NeedContingente", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("NeedContingente", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("NeedContingente", "ES") + " ; "; 
                }
                if (ASPxCheckBoxWithoutH.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsentCount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsentCount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsentCount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsentCount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxDiscountPrevHours.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("DiscountHoursPrev", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("DiscountHoursPrev", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("DiscountHoursPrev", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("DiscountHoursPrev", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAdjustAbsencePeriod.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceFixPeriod", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceFixPeriod", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceFixPeriod", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceFixPeriod", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAbsenceCompleteDay.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceCompleteDay", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceCompleteDay", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceCompleteDay", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceCompleteDay", "ES") + " ; "; 
                }
                if (ASPxCheckBoxDiscountPackageHours.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("PackageHoursDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("PackageHoursDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("PackageHoursDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("PackageHoursDiscount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxEfectiveHours.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("EffectiveHoursAdd", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("EffectiveHoursAdd", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("EffectiveHoursAdd", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("EffectiveHoursAdd", "ES") + " ; "; 
                }
                if (ASPxCheckBoxDiscountOneHoliday.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("HolidaysOneDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("HolidaysOneDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("HolidaysOneDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("HolidaysOneDiscount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAbsenceExport.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceGerhup", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceGerhup", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceGerhup", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceGerhup", "ES") + " ; "; 
                }
                // ASPxCheckBoxIgnorePause is listed under MealCount, its on-screen text.
                if (ASPxCheckBoxIgnorePause.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("MealCount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("MealCount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("MealCount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("MealCount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxPHCDiscountSalary.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("PhcDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("PhcDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("PhcDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("PhcDiscount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxPHCjustify.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("PhcJustify", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("PhcJustify", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("PhcJustify", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("PhcJustify", "ES") + " ; "; 
                }
                if (ASPxCheckBoxPHCdiscountMeal.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("PhcMealDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("PhcMealDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("PhcMealDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("PhcMealDiscount", "ES") + " ; "; 
                }
                // The positive-balance and negative-balance handlers clear each other, so at most
                // one of these two labels normally appears.
                if (ASPxCheckBoxCountPositiveValue.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("CountPosBalance", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("CountPosBalance", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("CountPosBalance", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("CountPosBalance", "ES") + " ; "; 
                }
                if (ASPxCheckBoxNegativeReport.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("CountNegBalance", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("CountNegBalance", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("CountNegBalance", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("CountNegBalance", "ES") + " ; "; 
                }
                if (ASPxCheckBoxIsentWeek.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceTimeAddWork", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceTimeAddWork", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceTimeAddWork", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceTimeAddWork", "ES") + " ; "; 
                }
                if (ASPxCheckBoxDiscountCompensatory.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("RestDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("RestDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("RestDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("RestDiscount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAbsenceExportIntegration.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceExport", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceExport", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceExport", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceExport", "ES") + " ; "; 
                }
                if (ASPxCheckBoxBackColorYellowExportGerhup.Checked)
                {
                    strObsT_PT += Shared.Rm_GetString("BackColorYellowExportGerhup", "PT") + " ; ";
                    strObsT_EN += Shared.Rm_GetString("BackColorYellowExportGerhup", "EN") + " ; ";
                    strObsT_FR += Shared.Rm_GetString("BackColorYellowExportGerhup", "FR") + " ; ";
                    strObsT_ES += Shared.Rm_GetString("BackColorYellowExportGerhup", "ES") + " ; ";
                }
                // The next-year holiday discount and the holiday-map option are listed in the
                // insert entry.
                if (ASPxCheckBoxDiscountOneHolidayNextYear.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("HolidaysOneYearNextDiscount", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("HolidaysOneYearNextDiscount", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("HolidaysOneYearNextDiscount", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("HolidaysOneYearNextDiscount", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAbsenceHolidayMap.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AbsenceShowRest", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AbsenceShowRest", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AbsenceShowRest", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AbsenceShowRest", "ES") + " ; "; 
                }
                if (ASPxCheckBoxDifferentColorsWhenMovements.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("DifferentColorsWhenMovements", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("DifferentColorsWhenMovements", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("DifferentColorsWhenMovements", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("DifferentColorsWhenMovements", "ES") + " ; "; 
                }
                if (ASPxCheckBoxAlertsWhenMovements.Checked)
                { 
                    strObsT_PT += Shared.Rm_GetString("AlertsWhenMovements", "PT") + " ; "; 
                    strObsT_EN += Shared.Rm_GetString("AlertsWhenMovements", "EN") + " ; "; 
                    strObsT_FR += Shared.Rm_GetString("AlertsWhenMovements", "FR") + " ; "; 
                    strObsT_ES += Shared.Rm_GetString("AlertsWhenMovements", "ES") + " ; "; 
                }
                // The two integration options are listed last, after the movement options.
                if (ASPxCheckBoxAllowEditHours.Checked)
                {
                    strObsT_PT += Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "PT") + " ; ";
                    strObsT_EN += Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "EN") + " ; ";
                    strObsT_FR += Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "FR") + " ; ";
                    strObsT_ES += Shared.Rm_GetString("AllowEditingOfHoursIntegrationWS", "ES") + " ; ";
                }
                if (ASPxCheckBoxStandardReason.Checked)
                {
                    strObsT_PT += Shared.Rm_GetString("StandardAbsenceIntegrationWS", "PT") + " ; ";
                    strObsT_EN += Shared.Rm_GetString("StandardAbsenceIntegrationWS", "EN") + " ; ";
                    strObsT_FR += Shared.Rm_GetString("StandardAbsenceIntegrationWS", "FR") + " ; ";
                    strObsT_ES += Shared.Rm_GetString("StandardAbsenceIntegrationWS", "ES") + " ; ";
                }

                // Each insert entry has the form "NewReasons name ; description ; code ; back
                // colour ; text colour ; min days ; max days ; " followed by the checked options.
                // For example: "… Sick ; ; S1 ; White ; Blue ; 0 ; 5 ; Work days ; ".
                string strOGA_PT = Shared.Rm_GetString("NewReasons", "PT") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxTextBoxCode.Text + " ; " + Color + " ; " + txtColor + " ; " + ASPxSpinEditHourPackageMinDayMinutes.Text + " ; " + ASPxSpinEdit1.Text + " ; " + strObsT_PT;
                // With name "Sick", code "S1", White on Blue, 0 to 5 days and work days checked,
                // the text ends "Sick ; ; S1 ; White ; Blue ; 0 ; 5 ; Work days ; ". The movement
                // colours, minutes, approvals and abbreviation are not included.
                string strOGA_EN = Shared.Rm_GetString("NewReasons", "EN") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxTextBoxCode.Text + " ; " + Color + " ; " + txtColor + " ; " + ASPxSpinEditHourPackageMinDayMinutes.Text + " ; " + ASPxSpinEdit1.Text + " ; " + strObsT_EN;
                string strOGA_FR = Shared.Rm_GetString("NewReasons", "FR") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxTextBoxCode.Text + " ; " + Color + " ; " + txtColor + " ; " + ASPxSpinEditHourPackageMinDayMinutes.Text + " ; " + ASPxSpinEdit1.Text + " ; " + strObsT_FR;
                string strOGA_ES = Shared.Rm_GetString("NewReasons", "ES") + " " + ASPxTextBoxName.Text + " ; " + ASPxTextBoxDescr.Text + " ; " + ASPxTextBoxCode.Text + " ; " + Color + " ; " + txtColor + " ; " + ASPxSpinEditHourPackageMinDayMinutes.Text + " ; " + ASPxSpinEdit1.Text + " ; " + strObsT_ES;
                // The create entry uses the id of the authenticated user and the source "Portal",
                // as the update entry does.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, strOGA_PT, strOGA_EN, strOGA_FR, strOGA_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                // The insert alert passes no target URL, unlike the update alert, so the user is
                // not sent back to the list.
                this.ShowAlertBox(Localization.ReasonCreatedSuccessfully, "Success", "");


            }
            // After an insert, idReasons takes the new id so the contingent links attach to the
            // new reason. After an edit, all existing links are deleted first, which makes the
            // selection below replace them instead of adding to them.
            if (idReasons == "-1") { idReasons = Res; }
            else { TimeTrackLogic.Logic.DbMethods.deleteReasonsContingent(idReasons); }

            // One link is written for each checked contingent. This loop does not check whether
            // "need contingent" is on.
            for (int i = 0; i < ASPxCheckBoxList1.SelectedItems.Count; i++)
            {
                // Values are the idContingent strings set in LoadAllAuxiliarItems. Three checked
                // contingents give three calls.
                string contingent = ASPxCheckBoxList1.SelectedItems[i].Value.ToString();
                // After an insert, idReasons holds the value returned by addReasons, so the links
                // point at the reason just created.
                TimeTrackLogic.Logic.DbMethods.addReasonsContingent(idReasons, contingent);
            }

            // Success ends here, so the error alerts below are reached only when Res is still
            // "-1".
            return;
        }

        // Reaching this point means Res stayed "-1". The mode decides which error message is
        // shown.
        if(idReasons != "-1")
        {
            // A failed update writes no audit entry and keeps the form as the user left it.
            this.ShowAlertBox(Localization.ErrorUpdatingReason, "Error", "");
            return;
        }

        // A failed insert leaves idReasons at "-1", so pressing save again tries another insert.
        this.ShowAlertBox(Localization.ErrorAddReason, "Error", "");
    }
    /// <summary>
    /// Leaves the form for the reasons list without saving. Any edits not yet saved are dropped.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("ReasonsForAbsence.aspx");
    }
    /// <summary>
    /// Runs when "need contingent" changes. It only enables or disables the list and leaves any
    /// checked items checked.
    /// </summary>
    protected void ASPxCheckBoxNeedContingent_CheckedChanged(object sender, EventArgs e)
    {
        ASPxCheckBoxList1.Enabled = ASPxCheckBoxNeedContingent.Checked;
    }
    /// <summary>
    /// Work days and calendar days are kept as exactly one of the two. Checking one clears the
    /// other, and clearing one checks the other.
    /// </summary>
    protected void ASPxCheckBoxDaysWork_CheckedChanged(object sender, EventArgs e)
    {
        // Starting with work days on and calendar days off, unchecking work days turns calendar
        // days on, so one of the two stays checked.
        if(ASPxCheckBoxDaysWork.Checked)
        {
            if (ASPxCheckBoxDaysCalendar.Checked)
                ASPxCheckBoxDaysCalendar.Checked = false;
        }
        else
        {
            if (!ASPxCheckBoxDaysCalendar.Checked)
                ASPxCheckBoxDaysCalendar.Checked = true;
        }
    }
    /// <summary>
    /// This mirrors the work-days handler: checking calendar days clears work days, and clearing it
    /// sets work days.
    /// </summary>
    protected void ASPxCheckBoxDaysCalendar_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxDaysCalendar.Checked)
        {
            if (ASPxCheckBoxDaysWork.Checked)
                ASPxCheckBoxDaysWork.Checked = false;
        }
        else
        {
            if (!ASPxCheckBoxDaysWork.Checked)
                ASPxCheckBoxDaysWork.Checked = true;
        }
    }
    /// <summary>
    /// The positive-balance and negative-balance options may both be off, but checking one always
    /// clears the other.
    /// </summary>
    protected void ASPxCheckBoxCountPositiveValue_CheckedChanged(object sender, EventArgs e)
    {
        // With negative balance checked, checking positive balance unchecks it. Unchecking
        // positive balance leaves negative balance as it is.
        if (ASPxCheckBoxCountPositiveValue.Checked)
        {
            ASPxCheckBoxNegativeReport.Checked = false;
        }
    }
    /// <summary>
    /// This mirrors the positive-balance handler for the other checkbox of the pair.
    /// </summary>
    protected void ASPxCheckBoxNegativeReport_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxNegativeReport.Checked)
        {
            ASPxCheckBoxCountPositiveValue.Checked = false;
        }
    }
    #endregion

    /// <summary>
    /// The combo's background previews the chosen colour by passing the item text to
    /// Color.FromName.
    /// </summary>
    protected void ASPxComboBoxColor_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Color.FromName gives a colour with all components zero for a name it does not know,
        // which leaves the preview fully transparent.
        ASPxComboBoxColor.BackColor = Color.FromName(ASPxComboBoxColor.SelectedItem.ToString());
    }

    protected void ASPxComboBoxTextColor_SelectedIndexChanged(object sender, EventArgs e)
    {

        // The text-colour combo previews its choice in the same way, on its own background.
        ASPxComboBoxTextColor.BackColor = Color.FromName(ASPxComboBoxTextColor.SelectedItem.ToString());
    }
    protected void ASPxComboBoxBackColorWhenMovements_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The movement background combo is previewed the same way, independently of the plain
        // background combo.
        ASPxComboBoxBackColorWhenMovements.BackColor = Color.FromName(ASPxComboBoxBackColorWhenMovements.SelectedItem.ToString());
    }
    protected void ASPxComboBoxTextColorWhenMovements_SelectedIndexChanged(object sender, EventArgs e)
    {

        // Only the combo's own background changes here. The saved value is read later from the
        // selected item's text in Button2_Click.
        ASPxComboBoxTextColorWhenMovements.BackColor = Color.FromName(ASPxComboBoxTextColorWhenMovements.SelectedItem.ToString());
    }
}
