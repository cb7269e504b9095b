/*
 * Handles the save button of the schedule form for an ASP.NET page that uses DevExpress controls,
 * turning the editors' values into the arguments the data layer expects. An edit reads the stored
 * schedule from row 0 of the page's DtScheduleDetails and builds a change list in four languages.
 * A new schedule instead gets a creation entry that lists every form value. Both paths write the
 * audit through Core.addSystemAudit, call the data layer, and then write the breaks held in the
 * page's sessionDataTableBreaks table and the departments through saveSchedulesDepartments.
 * idSchedule, loggedIdUser and the two tables are page members read here and must be set before
 * the click is handled.
 */
using DevExpress.Web;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources.Localization;
using ExcelDataReader;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public partial class Schedules_AddSchedules : BasePage
{

    /// <summary>
    /// Saves the schedule form. An existing schedule (idSchedule other than "0" or "-1") is
    /// updated; otherwise a new one is created. In both cases the audit entry is written first,
    /// then the schedule row, then its breaks, then its departments. Every path ends in an alert
    /// box and a return.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected. A name of spaces passes this check.
        if (string.Compare(ASPxTextBoxName.Text, string.Empty) == 0)
        {
            // The error alert is shown and the handler stops before any editor value is read, so
            // nothing is audited, inserted or updated for a form without a name.
            ShowAlertBox(Resx.PleaseEnterTheNameOfThePlanTime, "Error");
            // The name error label is made visible next to the field so the user can see which
            // input blocked the save, in addition to the alert box.
            ASPxLabelErroNome.Visible = true;
            return;
        }
        else
        {
            // Hiding the label clears a name error left visible by an earlier failed post, because
            // a control's Visible state is kept across postbacks in view state.
            ASPxLabelErroNome.Visible = false;

        }
        // Checking the exempt box skips ValidateFields entirely, so an exempt schedule is saved
        // even when the time fields would fail validation.
        if (ValidateFields() || ASPxCheckBoxWithoutH.Checked)
        {
            // The exempt flag is read once and used twice. It is sent as a column value to
            // UpdateSchedules or addSchedules, and when true it skips every break write that
            // follows the save.
            bool OnlyBreaks = ASPxCheckBoxWithoutH.Checked;

            // The checked name is reused three times: as the stored name, as the new value in each
            // audit entry, and as the source of the abbreviation default further down. Calling
            // ToString on a string returns the same text.
            string name = ASPxTextBoxName.Text.ToString();

            // Only the time-of-day part of the work-hours editor is kept, so whatever date the
            // editor carries is dropped. For example, an editor holding 08:30:15 gives a TimeSpan
            // of 8 hours, 30 minutes and 15 seconds.
            TimeSpan entryT = ASPxTimeEditWorkHours.DateTime.TimeOfDay;
            // The day-change hour is passed to the data layer as the full DateTime the editor
            // holds. Its date part is not pinned the way the work-hours value is.
            DateTime Dayh = ASPxTimeEditHourChangeDay.DateTime;
            // WorkHours and MonthHours start at today's date at midnight and are replaced only
            // inside the try blocks below. A value left at this default is dated today rather than
            // in January 2001, so it never equals a value produced by the packing.
            DateTime WorkHours = DateTime.Now.Date;
            DateTime MonthHours = DateTime.Now.Date;
            // Only the time of day matters here. The date is pinned to 2000-01-01 so the stored
            // value does not depend on the date the editor happened to carry.
            DateTime Wo = new DateTime(2000, 1, 1, entryT.Hours, entryT.Minutes, entryT.Seconds);
            // The entry and exit hours are sent to the data layer exactly as the editors hold
            // them, date part included. The audit only ever looks at their text, not at these
            // values.
            DateTime eh = ASPxTimeEditEntryHour.DateTime;
            DateTime es = ASPxTimeEditExitHour.DateTime;
            // The try covers both the Convert.ToInt32 call and the DateTime constructor.
            // Convert.ToInt32 on a null Value returns 0, which packs to 2001-01-01 00:00, and a
            // fractional value is rounded to the nearest integer before packing.
            try
            {
                // The weekly hour total is packed into a DateTime. The day of January holds one
                // more than the number of whole 24-hour days, and the hour holds the rest. For
                // example, 40 hours becomes 2001-01-02 16:00 and 23 hours becomes 2001-01-01
                // 23:00.
                int dia = 1;
                // The spin editor's value is read as a whole number of hours and reduced by 24 on
                // each loop pass, while dia counts the passes starting from 1.
                int diaW = Convert.ToInt32(ASPxSpinEditWeekWorkHours.Value);
                // Worked trace for 50 hours: after the first pass dia is 2 and diaW is 26, and
                // after the second pass dia is 3 and diaW is 2, which gives 2001-01-03 02:00. A
                // negative value skips the loop entirely and leaves a negative hour, so the
                // constructor throws.
                while (diaW >= 24)
                {
                    dia += 1;
                    diaW = diaW - 24;
                }
                // If the constructor throws (a negative value, or more than 31 days' worth of
                // hours), the exception is swallowed and WorkHours keeps today's date at midnight.
                WorkHours = new DateTime(2001, 1, dia, diaW, 0, 0);
            }
            catch (Exception ex)
            {

            }
            // The monthly minimum is packed in its own try block, so a failure here leaves
            // WorkHours untouched and a failure above does not stop this block from running.
            try
            {
                // Uses the same day-and-hour packing as the weekly total. For example, 160 hours
                // becomes 2001-01-07 16:00.
                int dia = 1;
                // The largest value that packs is 743 hours, which gives day 31 and hour 23, that
                // is 2001-01-31 23:00. At 744 hours the loop ends with day 32 and hour 0, the
                // constructor throws, and MonthHours keeps its default.
                int diaW = Convert.ToInt32(ASPxSpinEditMinMonthWorkHours.Value);
                // The loop stops as soon as fewer than 24 hours remain, so diaW always ends in the
                // range 0 to 23 for a non-negative input and is a valid hour for the constructor.
                while (diaW >= 24)
                {
                    dia += 1;
                    diaW = diaW - 24;
                }
                // If the constructor throws, MonthHours keeps today's date at midnight.
                MonthHours = new DateTime(2001, 1, dia, diaW, 0, 0);
            }
            catch (Exception ex)
            {

            }
            // The four tolerance editors are sent to the data layer as full DateTime values. The
            // audit compares their displayed text with the stored columns startEntryHour,
            // stopEntryHour, startExitHour and stopExitHour.
            var inCS = ASPxTimeEditToleranceBeforeEntry.DateTime;
            var inCE = ASPxTimeEditToleranceAfterEntry.DateTime;
            var outCS = ASPxTimeEditToleranceBeforeExit.DateTime;
            var outCE = ASPxTimeEditToleranceAfterExit.DateTime;
            // IsNullOrEmpty treats an abbreviation made only of spaces as filled in, so such an
            // abbreviation is kept as it is and is not replaced by the name's first character.
            if (string.IsNullOrEmpty(ASPxTextBoxAbrev.Text))
            {
                // The name is known to be non-empty at this point, so Substring(0, 1) cannot fail.
                // An empty abbreviation defaults to the first character of the name. This runs
                // before the audit comparison, so the defaulted value is what gets compared and
                // saved.
                ASPxTextBoxAbrev.Text = name.Substring(0, 1);
            }

            // "0" and "-1" both mean no stored schedule, so the page takes the create path.
            if (idSchedule != "0" && idSchedule != "-1")
            {
                // cTimePT collects the Portuguese change texts one after another with nothing
                // added between them, so any separator between changes has to come from the
                // ChangedField resource itself.
                string cTimePT = "";
                // The code "PT" is passed to Shared.Rm_GetString to pick the language of both the
                // ChangedField format and each field label.
                string LcPT = "PT";
                // Each field is compared with row 0 of DtScheduleDetails. Only differing fields
                // are appended, using the localized "ChangedField" format with the label, the old
                // value and the new value. If nothing differs, the entry holds only the header.
                if (DtScheduleDetails.Rows[0]["name"].ToString() != name) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("Name", LcPT), DtScheduleDetails.Rows[0]["name"].ToString(), name); }
                // The code field is compared as plain text. A stored null code turns into an empty
                // string through ToString, so an empty code box matches it.
                if (DtScheduleDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("Code", LcPT), DtScheduleDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text); }
                // The abbreviation is compared after any defaulting, so a blank box that received
                // the name's first character is recorded as a change whenever that character
                // differs from the stored abbreviation.
                if (DtScheduleDetails.Rows[0]["abbreviation"].ToString() != ASPxTextBoxAbrev.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("Abbreviation", LcPT), DtScheduleDetails.Rows[0]["abbreviation"].ToString(), ASPxTextBoxAbrev.Text); }
                // Stored times are formatted as "HH:mm" before comparison, so they only match when
                // the editor text uses that same format.
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm") != ASPxTimeEditHourChangeDay.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("TheDayShiftTime", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm"), ASPxTimeEditHourChangeDay.Text); }
                // The comparison uses the work-hours editor's text, while the value actually saved
                // is Wo, built from the same editor's time of day with its date fixed to
                // 2000-01-01.
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm") != ASPxTimeEditWorkHours.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("WorkHours", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm"), ASPxTimeEditWorkHours.Text); }
                // The entry and exit hours follow the same rule: the stored column is formatted as
                // HH:mm and checked against the editor text. Convert.ToDateTime needs a value in
                // the column, so each of these columns must be filled in the loaded row.
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm") != ASPxTimeEditEntryHour.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("EntryHour", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm"), ASPxTimeEditEntryHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm") != ASPxTimeEditExitHour.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ExitHour", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm"), ASPxTimeEditExitHour.Text); }
                // Each tolerance column is paired with one editor: startEntryHour with
                // before-entry, stopEntryHour with after-entry, startExitHour with before-exit and
                // stopExitHour with after-exit. The same pairs are used in all four language
                // blocks.
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeEntry.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ToleranceBeforeIn", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterEntry.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ToleranceAfterIn", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeExit.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ToleranceBeforeOut", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeExit.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterExit.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ToleranceAfterOut", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterExit.Text); }
                // The employee minimum and maximum are compared as text, so "05" and "5" count as
                // different. The same texts are later parsed with Convert.ToInt32 for the save, so
                // they must hold whole numbers.
                if (DtScheduleDetails.Rows[0]["minEmpQuant"].ToString() != ASPxTextBoxMinFunc.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("MinimumOfEmployees", LcPT), DtScheduleDetails.Rows[0]["minEmpQuant"].ToString(), ASPxTextBoxMinFunc.Text); }
                if (DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString() != ASPxTextBoxMaxFunc.Text) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("MaximumOfEmployees", LcPT), DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString(), ASPxTextBoxMaxFunc.Text); }
                // Boolean columns go through Convert.ToBoolean before comparison, so each one must
                // hold a value. Both sides of the change are written with bool.ToString, which
                // gives "True" or "False" in every language's entry.
                if (ASPxCheckBoxWithoutH.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ExemptOfSchedule", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"]).ToString(), ASPxCheckBoxWithoutH.Checked.ToString()); }
                // Both color lines read SelectedItem.Text, so each color combo box must have an
                // item selected when the form is saved. The same text is what gets stored.
                if (ASPxComboBoxColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["color"].ToString()) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("TimeColor", LcPT), DtScheduleDetails.Rows[0]["color"].ToString(), ASPxComboBoxColor.SelectedItem.Text); }
                if (ASPxComboBoxTextColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["textColor"].ToString()) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("TextColor", LcPT), DtScheduleDetails.Rows[0]["textColor"].ToString(), ASPxComboBoxTextColor.SelectedItem.Text); }
                // Active, available to all departments, weekly exemption, previous-day start and
                // ignore-break each compare a checkbox with a boolean column and record the change
                // in the same True or False form.
                if (ASPxCheckBoxAtive.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ActiveM", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"]).ToString(), ASPxCheckBoxAtive.Checked.ToString()); }
                if (ASPxCheckBoxAvailableToAll.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("availableToAllDepartments", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"]).ToString(), ASPxCheckBoxAvailableToAll.Checked.ToString()); }
                if (ASPxCheckBoxIsentWeek.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ExemptOfWeeklySchedule", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"]).ToString(), ASPxCheckBoxIsentWeek.Checked.ToString()); }
                if (ASPxCheckBoxPreviousDay.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("Daybefore", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"]).ToString(), ASPxCheckBoxPreviousDay.Checked.ToString()); }
                if (ASPxCheckBoxIgnorePause.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("IgnoreBreakHours", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"]).ToString(), ASPxCheckBoxIgnorePause.Checked.ToString()); }
                // The weekly hours are compared as packed DateTime values, not as text. They are
                // written with the default DateTime formatting.
                if (WorkHours != Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("WeeklyWorkingHours", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"]), WorkHours); }

                // Here the editor text is the left operand, which does not change the result. The
                // pause time of an exempt schedule is compared as HH:mm text with isentoBreakTime,
                // and the editor's DateTime is what gets saved.
                if (ASPxTimeEditPauseTime.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("PauseIsentTime", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm"), ASPxTimeEditPauseTime.Text); }
                // The weekly exemption tolerance is compared with toleranceWeekIsento using the
                // same HH:mm text rule.
                if (ASPxTimeEditToleranceWeekIsento.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("ToleranceWeekIsento", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm"), ASPxTimeEditToleranceWeekIsento.Text); }

                // The two fixed-period flags are compared with fixed1 and fixed2. Their begin and
                // end times are compared in the lines that follow, whether or not the flags are
                // checked.
                if (ASPxCheckBoxFirstPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriod", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"]).ToString(), ASPxCheckBoxFirstPeriod.Checked.ToString()); }
                if (ASPxCheckBoxSecondPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"])) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriod2", LcPT), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"]).ToString(), ASPxCheckBoxSecondPeriod.Checked.ToString()); }
                if (ASPxTimeEditFirstDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriodBegin", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm"), ASPxTimeEditFirstDateFixed.Text); }
                // ASPxTimeEditSecondDateFixed is paired with the fixedStop1 column, which is
                // labeled FixPeriodEnd, and it is passed in the matching position of the update
                // call. It does not belong to the second period.
                if (ASPxTimeEditSecondDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriodEnd", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm"), ASPxTimeEditSecondDateFixed.Text); }
                if (ASPxTimeEditSecondDateInitFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriod2Begin", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm"), ASPxTimeEditSecondDateInitFixed.Text); }
                // This is the last compared field. The not-discount time, the rest checkboxes, the
                // monthly exemption, the monthly hours, their tolerance and the night-hours flag
                // are saved but not compared, so a change to only those gives an entry with just
                // the header.
                if (ASPxTimeEditSecondDateEndFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm")) { cTimePT += String.Format(Shared.Rm_GetString("ChangedField", LcPT), Shared.Rm_GetString("FixPeriod2End", LcPT), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm"), ASPxTimeEditSecondDateEndFixed.Text); }

                // The "DailyPlanChanged" header is followed by a space and every change appended
                // above. The text is passed to string.Format as an argument, so any braces in
                // user-entered values are kept as they are.
                string OldPt = string.Format("{0}", Shared.Rm_GetString("DailyPlanChanged", LcPT) + " " + cTimePT);
                // The English block builds its own accumulator from scratch instead of reusing
                // cTimePT, because each field label and the ChangedField format come from the
                // language's own resources.
                string cTimeEN = "";
                // "EN" selects the English resource strings for the labels, the format and the
                // DailyPlanChanged header.
                string LcEN = "EN";
                // This block repeats the Portuguese comparison with English resources. The four
                // language blocks must list the same fields in the same order so the audit entries
                // match across languages.
                if (DtScheduleDetails.Rows[0]["name"].ToString() != name) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("Name", LcEN), DtScheduleDetails.Rows[0]["name"].ToString(), name); }
                if (DtScheduleDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("Code", LcEN), DtScheduleDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text); }
                if (DtScheduleDetails.Rows[0]["abbreviation"].ToString() != ASPxTextBoxAbrev.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("Abbreviation", LcEN), DtScheduleDetails.Rows[0]["abbreviation"].ToString(), ASPxTextBoxAbrev.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm") != ASPxTimeEditHourChangeDay.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("TheDayShiftTime", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm"), ASPxTimeEditHourChangeDay.Text); }
                // As in the Portuguese block, minimum daily work hours are compared through the
                // editor text, while the saved value is the normalized Wo.
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm") != ASPxTimeEditWorkHours.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("WorkHours", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm"), ASPxTimeEditWorkHours.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm") != ASPxTimeEditEntryHour.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("EntryHour", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm"), ASPxTimeEditEntryHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm") != ASPxTimeEditExitHour.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ExitHour", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm"), ASPxTimeEditExitHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeEntry.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ToleranceBeforeIn", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterEntry.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ToleranceAfterIn", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeExit.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ToleranceBeforeOut", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeExit.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterExit.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ToleranceAfterOut", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterExit.Text); }
                if (DtScheduleDetails.Rows[0]["minEmpQuant"].ToString() != ASPxTextBoxMinFunc.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("MinimumOfEmployees", LcEN), DtScheduleDetails.Rows[0]["minEmpQuant"].ToString(), ASPxTextBoxMinFunc.Text); }
                if (DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString() != ASPxTextBoxMaxFunc.Text) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("MaximumOfEmployees", LcEN), DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString(), ASPxTextBoxMaxFunc.Text); }
                if (ASPxCheckBoxWithoutH.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ExemptOfSchedule", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"]).ToString(), ASPxCheckBoxWithoutH.Checked.ToString()); }
                // The color comparisons again read SelectedItem.Text, so each combo box must still
                // have an item selected while this block runs.
                if (ASPxComboBoxColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["color"].ToString()) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("TimeColor", LcEN), DtScheduleDetails.Rows[0]["color"].ToString(), ASPxComboBoxColor.SelectedItem.Text); }
                if (ASPxComboBoxTextColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["textColor"].ToString()) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("TextColor", LcEN), DtScheduleDetails.Rows[0]["textColor"].ToString(), ASPxComboBoxTextColor.SelectedItem.Text); }
                if (ASPxCheckBoxAtive.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ActiveM", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"]).ToString(), ASPxCheckBoxAtive.Checked.ToString()); }
                if (ASPxCheckBoxAvailableToAll.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("availableToAllDepartments", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"]).ToString(), ASPxCheckBoxAvailableToAll.Checked.ToString()); }
                if (ASPxCheckBoxIsentWeek.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ExemptOfWeeklySchedule", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"]).ToString(), ASPxCheckBoxIsentWeek.Checked.ToString()); }
                if (ASPxCheckBoxPreviousDay.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("Daybefore", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"]).ToString(), ASPxCheckBoxPreviousDay.Checked.ToString()); }
                if (ASPxCheckBoxIgnorePause.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("IgnoreBreakHours", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"]).ToString(), ASPxCheckBoxIgnorePause.Checked.ToString()); }
                // The weekly hours are compared as the packed DateTime. A packing failure leaves
                // WorkHours at today's midnight, which then always differs from the stored value
                // and is recorded as a change.
                if (WorkHours != Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("WeeklyWorkingHours", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"]), WorkHours); }

                if (ASPxTimeEditPauseTime.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("PauseIsentTime", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm"), ASPxTimeEditPauseTime.Text); }
                if (ASPxTimeEditToleranceWeekIsento.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("ToleranceWeekIsento", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm"), ASPxTimeEditToleranceWeekIsento.Text); }

                if (ASPxCheckBoxFirstPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriod", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"]).ToString(), ASPxCheckBoxFirstPeriod.Checked.ToString()); }
                if (ASPxCheckBoxSecondPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"])) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriod2", LcEN), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"]).ToString(), ASPxCheckBoxSecondPeriod.Checked.ToString()); }
                if (ASPxTimeEditFirstDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriodBegin", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm"), ASPxTimeEditFirstDateFixed.Text); }
                if (ASPxTimeEditSecondDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriodEnd", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm"), ASPxTimeEditSecondDateFixed.Text); }
                if (ASPxTimeEditSecondDateInitFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriod2Begin", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm"), ASPxTimeEditSecondDateInitFixed.Text); }
                if (ASPxTimeEditSecondDateEndFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm")) { cTimeEN += String.Format(Shared.Rm_GetString("ChangedField", LcEN), Shared.Rm_GetString("FixPeriod2End", LcEN), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm"), ASPxTimeEditSecondDateEndFixed.Text); }

                // The header and the changes are joined by a single space. When nothing changed,
                // the entry is the header followed by that trailing space.
                string OldEn = string.Format("{0}", Shared.Rm_GetString("DailyPlanChanged", LcEN) + " " + cTimeEN);

                // The French accumulator follows the same order of fields as the Portuguese and
                // English blocks.
                string cTimeFR = "";
                // The variable is named LcFr, but the code passed to the resource lookup is the
                // upper-case "FR".
                string LcFr = "FR";
                // This block repeats the same comparison with French resources.
                if (DtScheduleDetails.Rows[0]["name"].ToString() != name) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("Name", LcFr), DtScheduleDetails.Rows[0]["name"].ToString(), name); }
                if (DtScheduleDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("Code", LcFr), DtScheduleDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text); }
                if (DtScheduleDetails.Rows[0]["abbreviation"].ToString() != ASPxTextBoxAbrev.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("Abbreviation", LcFr), DtScheduleDetails.Rows[0]["abbreviation"].ToString(), ASPxTextBoxAbrev.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm") != ASPxTimeEditHourChangeDay.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("TheDayShiftTime", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm"), ASPxTimeEditHourChangeDay.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm") != ASPxTimeEditWorkHours.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("WorkHours", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm"), ASPxTimeEditWorkHours.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm") != ASPxTimeEditEntryHour.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("EntryHour", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm"), ASPxTimeEditEntryHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm") != ASPxTimeEditExitHour.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ExitHour", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm"), ASPxTimeEditExitHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeEntry.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ToleranceBeforeIn", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterEntry.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ToleranceAfterIn", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeExit.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ToleranceBeforeOut", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeExit.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterExit.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ToleranceAfterOut", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterExit.Text); }
                if (DtScheduleDetails.Rows[0]["minEmpQuant"].ToString() != ASPxTextBoxMinFunc.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("MinimumOfEmployees", LcFr), DtScheduleDetails.Rows[0]["minEmpQuant"].ToString(), ASPxTextBoxMinFunc.Text); }
                if (DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString() != ASPxTextBoxMaxFunc.Text) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("MaximumOfEmployees", LcFr), DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString(), ASPxTextBoxMaxFunc.Text); }
                // The exemption checkbox is compared with the stored isento column in each
                // language block, just as the other booleans are.
                if (ASPxCheckBoxWithoutH.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ExemptOfSchedule", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"]).ToString(), ASPxCheckBoxWithoutH.Checked.ToString()); }
                if (ASPxComboBoxColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["color"].ToString()) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("TimeColor", LcFr), DtScheduleDetails.Rows[0]["color"].ToString(), ASPxComboBoxColor.SelectedItem.Text); }
                if (ASPxComboBoxTextColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["textColor"].ToString()) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("TextColor", LcFr), DtScheduleDetails.Rows[0]["textColor"].ToString(), ASPxComboBoxTextColor.SelectedItem.Text); }
                if (ASPxCheckBoxAtive.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ActiveM", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"]).ToString(), ASPxCheckBoxAtive.Checked.ToString()); }
                if (ASPxCheckBoxAvailableToAll.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("availableToAllDepartments", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"]).ToString(), ASPxCheckBoxAvailableToAll.Checked.ToString()); }
                if (ASPxCheckBoxIsentWeek.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ExemptOfWeeklySchedule", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"]).ToString(), ASPxCheckBoxIsentWeek.Checked.ToString()); }
                if (ASPxCheckBoxPreviousDay.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("Daybefore", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"]).ToString(), ASPxCheckBoxPreviousDay.Checked.ToString()); }
                if (ASPxCheckBoxIgnorePause.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("IgnoreBreakHours", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"]).ToString(), ASPxCheckBoxIgnorePause.Checked.ToString()); }
                // The weekly hours use the same packed-DateTime comparison here, written with the
                // default DateTime formatting.
                if (WorkHours != Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("WeeklyWorkingHours", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"]), WorkHours); }

                if (ASPxTimeEditPauseTime.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("PauseIsentTime", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm"), ASPxTimeEditPauseTime.Text); }
                if (ASPxTimeEditToleranceWeekIsento.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("ToleranceWeekIsento", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm"), ASPxTimeEditToleranceWeekIsento.Text); }

                if (ASPxCheckBoxFirstPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriod", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"]).ToString(), ASPxCheckBoxFirstPeriod.Checked.ToString()); }
                if (ASPxCheckBoxSecondPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"])) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriod2", LcFr), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"]).ToString(), ASPxCheckBoxSecondPeriod.Checked.ToString()); }
                if (ASPxTimeEditFirstDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriodBegin", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm"), ASPxTimeEditFirstDateFixed.Text); }
                if (ASPxTimeEditSecondDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriodEnd", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm"), ASPxTimeEditSecondDateFixed.Text); }
                if (ASPxTimeEditSecondDateInitFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriod2Begin", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm"), ASPxTimeEditSecondDateInitFixed.Text); }
                if (ASPxTimeEditSecondDateEndFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm")) { cTimeFR += String.Format(Shared.Rm_GetString("ChangedField", LcFr), Shared.Rm_GetString("FixPeriod2End", LcFr), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm"), ASPxTimeEditSecondDateEndFixed.Text); }

                // OldFr becomes the third language argument of addSystemAudit, after Portuguese
                // and English and before Spanish.
                string OldFr = string.Format("{0}", Shared.Rm_GetString("DailyPlanChanged", LcFr) + " " + cTimeFR);

                // The Spanish accumulator finishes the set of four, each built from the same row
                // and editor values.
                string cTimeES = "";
                // "ES" selects the Spanish resource strings, in the same way LcPT, LcEN and LcFr
                // select theirs.
                string LcEs = "ES";
                // This block repeats the same comparison with Spanish resources.
                if (DtScheduleDetails.Rows[0]["name"].ToString() != name) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("Name", LcEs), DtScheduleDetails.Rows[0]["name"].ToString(), name); }
                if (DtScheduleDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("Code", LcEs), DtScheduleDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text); }
                if (DtScheduleDetails.Rows[0]["abbreviation"].ToString() != ASPxTextBoxAbrev.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("Abbreviation", LcEs), DtScheduleDetails.Rows[0]["abbreviation"].ToString(), ASPxTextBoxAbrev.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm") != ASPxTimeEditHourChangeDay.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("TheDayShiftTime", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["hourToChangeDay"]).ToString("HH:mm"), ASPxTimeEditHourChangeDay.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm") != ASPxTimeEditWorkHours.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("WorkHours", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWorkHours"]).ToString("HH:mm"), ASPxTimeEditWorkHours.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm") != ASPxTimeEditEntryHour.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("EntryHour", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["entryHour"]).ToString("HH:mm"), ASPxTimeEditEntryHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm") != ASPxTimeEditExitHour.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ExitHour", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["exitHour"]).ToString("HH:mm"), ASPxTimeEditExitHour.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeEntry.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ToleranceBeforeIn", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterEntry.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ToleranceAfterIn", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopEntryHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterEntry.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceBeforeExit.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ToleranceBeforeOut", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["startExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceBeforeExit.Text); }
                if (Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm") != ASPxTimeEditToleranceAfterExit.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ToleranceAfterOut", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["stopExitHour"]).ToString("HH:mm"), ASPxTimeEditToleranceAfterExit.Text); }
                if (DtScheduleDetails.Rows[0]["minEmpQuant"].ToString() != ASPxTextBoxMinFunc.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("MinimumOfEmployees", LcEs), DtScheduleDetails.Rows[0]["minEmpQuant"].ToString(), ASPxTextBoxMinFunc.Text); }
                if (DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString() != ASPxTextBoxMaxFunc.Text) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("MaximumOfEmployees", LcEs), DtScheduleDetails.Rows[0]["maxEmpQuant"].ToString(), ASPxTextBoxMaxFunc.Text); }
                if (ASPxCheckBoxWithoutH.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ExemptOfSchedule", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["isento"]).ToString(), ASPxCheckBoxWithoutH.Checked.ToString()); }
                if (ASPxComboBoxColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["color"].ToString()) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("TimeColor", LcEs), DtScheduleDetails.Rows[0]["color"].ToString(), ASPxComboBoxColor.SelectedItem.Text); }
                if (ASPxComboBoxTextColor.SelectedItem.Text != DtScheduleDetails.Rows[0]["textColor"].ToString()) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("TextColor", LcEs), DtScheduleDetails.Rows[0]["textColor"].ToString(), ASPxComboBoxTextColor.SelectedItem.Text); }
                if (ASPxCheckBoxAtive.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ActiveM", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["enabled"]).ToString(), ASPxCheckBoxAtive.Checked.ToString()); }
                if (ASPxCheckBoxAvailableToAll.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("availableToAllDepartments", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["availableToAllDepartments"]).ToString(), ASPxCheckBoxAvailableToAll.Checked.ToString()); }
                if (ASPxCheckBoxIsentWeek.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ExemptOfWeeklySchedule", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["weekSchedule"]).ToString(), ASPxCheckBoxIsentWeek.Checked.ToString()); }
                if (ASPxCheckBoxPreviousDay.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("Daybefore", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["startPreviousDay"]).ToString(), ASPxCheckBoxPreviousDay.Checked.ToString()); }
                if (ASPxCheckBoxIgnorePause.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("IgnoreBreakHours", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["ignoreBreakHours"]).ToString(), ASPxCheckBoxIgnorePause.Checked.ToString()); }
                // The packed weekly hours are compared in every language block, so all four
                // entries agree on whether this field changed.
                if (WorkHours != Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("WeeklyWorkingHours", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["minWeekWorkHours"]), WorkHours); }

                if (ASPxTimeEditPauseTime.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("PauseIsentTime", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["isentoBreakTime"]).ToString("HH:mm"), ASPxTimeEditPauseTime.Text); }
                if (ASPxTimeEditToleranceWeekIsento.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("ToleranceWeekIsento", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["toleranceWeekIsento"]).ToString("HH:mm"), ASPxTimeEditToleranceWeekIsento.Text); }

                if (ASPxCheckBoxFirstPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriod", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed1"]).ToString(), ASPxCheckBoxFirstPeriod.Checked.ToString()); }
                if (ASPxCheckBoxSecondPeriod.Checked != Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"])) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriod2", LcEs), Convert.ToBoolean(DtScheduleDetails.Rows[0]["fixed2"]).ToString(), ASPxCheckBoxSecondPeriod.Checked.ToString()); }
                if (ASPxTimeEditFirstDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriodBegin", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart1"]).ToString("HH:mm"), ASPxTimeEditFirstDateFixed.Text); }
                if (ASPxTimeEditSecondDateFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriodEnd", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop1"]).ToString("HH:mm"), ASPxTimeEditSecondDateFixed.Text); }
                if (ASPxTimeEditSecondDateInitFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriod2Begin", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStart2"]).ToString("HH:mm"), ASPxTimeEditSecondDateInitFixed.Text); }
                if (ASPxTimeEditSecondDateEndFixed.Text != Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm")) { cTimeES += String.Format(Shared.Rm_GetString("ChangedField", LcEs), Shared.Rm_GetString("FixPeriod2End", LcEs), Convert.ToDateTime(DtScheduleDetails.Rows[0]["fixedStop2"]).ToString("HH:mm"), ASPxTimeEditSecondDateEndFixed.Text); }

                // OldEs is the last language argument of addSystemAudit. The four texts are built
                // only after all the comparisons, and nothing is written before this point.
                string OldEs = string.Format("{0}", Shared.Rm_GetString("DailyPlanChanged", LcEs) + " " + cTimeES);

                // The audit entry is written before the update is attempted, so it exists even
                // when the update below fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, OldPt, OldEn, OldFr, OldEs, loggedIdUser, "Portal");

                // UpdateSchedules returns -1 on failure. Any other value counts as success.
                if (TimeTrackLogic.Logic.DbMethods.UpdateSchedules(idSchedule, name, Wo, eh, es, inCS, inCE, outCS, outCE, OnlyBreaks, ASPxComboBoxColor.SelectedItem.Text.ToString(), Convert.ToInt32(ASPxTextBoxMinFunc.Text.ToString()), Convert.ToInt32(ASPxTextBoxMaxFunc.Text.ToString()), ASPxTextBoxAbrev.Text, ASPxComboBoxTextColor.SelectedItem.Text.ToString(), ASPxCheckBoxIgnorePause.Checked, ASPxCheckBoxIsentWeek.Checked, WorkHours, Dayh, ASPxCheckBoxPreviousDay.Checked, ASPxTextBoxCode.Text, ASPxTimeEditPauseTime.DateTime, ASPxCheckBoxFirstPeriod.Checked, ASPxTimeEditFirstDateFixed.DateTime, ASPxTimeEditSecondDateFixed.DateTime, ASPxCheckBoxSecondPeriod.Checked, ASPxTimeEditSecondDateInitFixed.DateTime, ASPxTimeEditSecondDateEndFixed.DateTime, Convert.ToDateTime(ASPxTextBoxNotDiscount.Text), ASPxCheckBoxAvailableToAll.Checked, ASPxCheckBoxAtive.Checked, ASPxCheckBoxRestWeek.Checked, ASPxCheckBoxRestRequired.Checked, ASPxTimeEditToleranceWeekIsento.DateTime, ASPxCheckBoxMonthIsento.Checked, MonthHours, ASPxTimeEditToleranceMonthIsento.DateTime, ASPxCheckBoxCountAsNightHours.Checked) != -1)
                {
                    // A schedule marked as only breaks keeps its stored breaks untouched.
                    if (!OnlyBreaks)
                    {
                        // All stored breaks are deleted and then re-added from the session table.
                        // If an insert fails midway, only the breaks added before it remain.
                        DbMethods.DelSchedulesBreaks(idSchedule);
                        // The loop reads every row of sessionDataTableBreaks. Each row needs the
                        // columns breakType, duration, exitHour, entryHour, tolerance,
                        // countToRemoveLunchHour and proccessTimeAndMovs, and the date and boolean
                        // columns must hold values for their Convert calls. An empty table leaves
                        // the schedule with no breaks.
                        for (int i = 0; i < sessionDataTableBreaks.Rows.Count; i++)
                        {
                            // The single "tolerance" column is passed for all four tolerance
                            // parameters of the break.
                            if (DbMethods.addSchedulesBreaks(idSchedule, sessionDataTableBreaks.Rows[i]["breakType"].ToString(), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["duration"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["exitHour"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["entryHour"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToBoolean(sessionDataTableBreaks.Rows[i]["countToRemoveLunchHour"]), Convert.ToBoolean(sessionDataTableBreaks.Rows[i]["proccessTimeAndMovs"])) == "-1")
                            {
                                // On a failed break insert, the schedule row has already been
                                // updated and the old breaks deleted, so the alert reports only
                                // the break error while those changes remain.
                                ShowAlertBox(Resx.ErrorAddingBreak, "Error");
                                // Returning here skips saveSchedulesDepartments and the success
                                // alert, so the department links keep their earlier state.
                                return;
                            }
                        }
                    }
                    // Departments are saved only after every break has been added. A break failure
                    // returns before this line.
                    saveSchedulesDepartments(idSchedule);
                    // The success alert is given ShowSchedules.aspx as a third argument, which the
                    // success paths use and the error paths leave out.
                    ShowAlertBox(Resx.DailyPlanChangedSuccessfully, "Success", "ShowSchedules.aspx");
                    return;
                }
                else
                {
                    // Only this error alert is shown when UpdateSchedules returns -1. The breaks
                    // and departments are left as they were, and the page stays on the form.
                    ShowAlertBox(Resx.ErrorChangingPlanDiary, "Error");
                    return;
                }
            }
            else
            {
                // The creation entry lists the values separated by " ; " in a fixed order. The
                // other three languages must keep that same order.
                string LogPT = string.Format("{0}", Shared.Rm_GetString("DailyPlanCreated", "PT") + " " +
                    name + " ; " +
                    ASPxTextBoxCode.Text + " ; " +
                    ASPxTextBoxAbrev.Text + " ; " +
                    ASPxTimeEditHourChangeDay.Text + " ; " +
                    ASPxTimeEditWorkHours.Text + " ; " +
                    ASPxTimeEditEntryHour.Text + " ; " +
                    ASPxTimeEditExitHour.Text + " ; " +
                    ASPxTimeEditToleranceBeforeEntry.Text + " ; " +
                    ASPxTimeEditToleranceAfterEntry.Text + " ; " +
                    ASPxTimeEditToleranceBeforeExit.Text + " ; " +
                    ASPxTimeEditToleranceAfterExit.Text + " ; " +
                    ASPxTextBoxMinFunc.Text + " ; " +
                    ASPxTextBoxMaxFunc.Text + " ; " +
                    ASPxCheckBoxWithoutH.Checked + " ; " +
                    ASPxComboBoxColor.SelectedItem.Text + " ; " +
                    ASPxComboBoxTextColor.SelectedItem.Text + " ; " +
                    ASPxCheckBoxAtive.Checked + " ; " +
                    ASPxCheckBoxAvailableToAll.Checked + " ; " +
                    ASPxCheckBoxIsentWeek.Checked + " ; " +
                    ASPxCheckBoxPreviousDay.Checked + " ; " +
                    ASPxCheckBoxIgnorePause.Checked + " ; " +
                    WorkHours.ToString() + " ; " +
                    ASPxTimeEditPauseTime.Text + " ; " +
                    ASPxCheckBoxFirstPeriod.Checked + " ; " +
                    ASPxCheckBoxSecondPeriod.Checked + " ; " +
                    ASPxTimeEditFirstDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateInitFixed.Text + " ; " +
                    ASPxTimeEditSecondDateEndFixed.Text + " ; " +
                    ASPxTimeEditToleranceWeekIsento.Text);

                // LogEn lists the same values as LogPT in the same order, and only the header
                // resource differs. Booleans are concatenated in the form "True" or "False", and
                // WorkHours uses the default DateTime text.
                string LogEn = string.Format("{0}", Shared.Rm_GetString("DailyPlanCreated", "EN") + " " +
                    name + " ; " +
                    ASPxTextBoxCode.Text + " ; " +
                    ASPxTextBoxAbrev.Text + " ; " +
                    ASPxTimeEditHourChangeDay.Text + " ; " +
                    ASPxTimeEditWorkHours.Text + " ; " +
                    ASPxTimeEditEntryHour.Text + " ; " +
                    ASPxTimeEditExitHour.Text + " ; " +
                    ASPxTimeEditToleranceBeforeEntry.Text + " ; " +
                    ASPxTimeEditToleranceAfterEntry.Text + " ; " +
                    ASPxTimeEditToleranceBeforeExit.Text + " ; " +
                    ASPxTimeEditToleranceAfterExit.Text + " ; " +
                    ASPxTextBoxMinFunc.Text + " ; " +
                    ASPxTextBoxMaxFunc.Text + " ; " +
                    ASPxCheckBoxWithoutH.Checked + " ; " +
                    ASPxComboBoxColor.SelectedItem.Text + " ; " +
                    ASPxComboBoxTextColor.SelectedItem.Text + " ; " +
                    ASPxCheckBoxAtive.Checked + " ; " +
                    ASPxCheckBoxAvailableToAll.Checked + " ; " +
                    ASPxCheckBoxIsentWeek.Checked + " ; " +
                    ASPxCheckBoxPreviousDay.Checked + " ; " +
                    ASPxCheckBoxIgnorePause.Checked + " ; " +
                    WorkHours.ToString() + " ; " +
                    ASPxTimeEditPauseTime.Text + " ; " +
                    ASPxCheckBoxFirstPeriod.Checked + " ; " +
                    ASPxCheckBoxSecondPeriod.Checked + " ; " +
                    ASPxTimeEditFirstDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateInitFixed.Text + " ; " +
                    ASPxTimeEditSecondDateEndFixed.Text + " ; " +
                    ASPxTimeEditToleranceWeekIsento.Text);

                // LogFr is built the same way. The time editors appear as their displayed text,
                // not as the DateTime values that are saved.
                string LogFr = string.Format("{0}", Shared.Rm_GetString("DailyPlanCreated", "FR") + " " +
                    name + " ; " +
                    ASPxTextBoxCode.Text + " ; " +
                    ASPxTextBoxAbrev.Text + " ; " +
                    ASPxTimeEditHourChangeDay.Text + " ; " +
                    ASPxTimeEditWorkHours.Text + " ; " +
                    ASPxTimeEditEntryHour.Text + " ; " +
                    ASPxTimeEditExitHour.Text + " ; " +
                    ASPxTimeEditToleranceBeforeEntry.Text + " ; " +
                    ASPxTimeEditToleranceAfterEntry.Text + " ; " +
                    ASPxTimeEditToleranceBeforeExit.Text + " ; " +
                    ASPxTimeEditToleranceAfterExit.Text + " ; " +
                    ASPxTextBoxMinFunc.Text + " ; " +
                    ASPxTextBoxMaxFunc.Text + " ; " +
                    ASPxCheckBoxWithoutH.Checked + " ; " +
                    ASPxComboBoxColor.SelectedItem.Text + " ; " +
                    ASPxComboBoxTextColor.SelectedItem.Text + " ; " +
                    ASPxCheckBoxAtive.Checked + " ; " +
                    ASPxCheckBoxAvailableToAll.Checked + " ; " +
                    ASPxCheckBoxIsentWeek.Checked + " ; " +
                    ASPxCheckBoxPreviousDay.Checked + " ; " +
                    ASPxCheckBoxIgnorePause.Checked + " ; " +
                    WorkHours.ToString() + " ; " +
                    ASPxTimeEditPauseTime.Text + " ; " +
                    ASPxCheckBoxFirstPeriod.Checked + " ; " +
                    ASPxCheckBoxSecondPeriod.Checked + " ; " +
                    ASPxTimeEditFirstDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateInitFixed.Text + " ; " +
                    ASPxTimeEditSecondDateEndFixed.Text + " ; " +
                    ASPxTimeEditToleranceWeekIsento.Text);

                // LogEs completes the four creation texts passed to addSystemAudit. Like the
                // others, it leaves out the not-discount time, the rest flags, the monthly values
                // and the night-hours flag.
                string LogEs = string.Format("{0}", Shared.Rm_GetString("DailyPlanCreated", "ES") + " " +
                    name + " ; " +
                    ASPxTextBoxCode.Text + " ; " +
                    ASPxTextBoxAbrev.Text + " ; " +
                    ASPxTimeEditHourChangeDay.Text + " ; " +
                    ASPxTimeEditWorkHours.Text + " ; " +
                    ASPxTimeEditEntryHour.Text + " ; " +
                    ASPxTimeEditExitHour.Text + " ; " +
                    ASPxTimeEditToleranceBeforeEntry.Text + " ; " +
                    ASPxTimeEditToleranceAfterEntry.Text + " ; " +
                    ASPxTimeEditToleranceBeforeExit.Text + " ; " +
                    ASPxTimeEditToleranceAfterExit.Text + " ; " +
                    ASPxTextBoxMinFunc.Text + " ; " +
                    ASPxTextBoxMaxFunc.Text + " ; " +
                    ASPxCheckBoxWithoutH.Checked + " ; " +
                    ASPxComboBoxColor.SelectedItem.Text + " ; " +
                    ASPxComboBoxTextColor.SelectedItem.Text + " ; " +
                    ASPxCheckBoxAtive.Checked + " ; " +
                    ASPxCheckBoxAvailableToAll.Checked + " ; " +
                    ASPxCheckBoxIsentWeek.Checked + " ; " +
                    ASPxCheckBoxPreviousDay.Checked + " ; " +
                    ASPxCheckBoxIgnorePause.Checked + " ; " +
                    WorkHours.ToString() + " ; " +
                    ASPxTimeEditPauseTime.Text + " ; " +
                    ASPxCheckBoxFirstPeriod.Checked + " ; " +
                    ASPxCheckBoxSecondPeriod.Checked + " ; " +
                    ASPxTimeEditFirstDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateFixed.Text + " ; " +
                    ASPxTimeEditSecondDateInitFixed.Text + " ; " +
                    ASPxTimeEditSecondDateEndFixed.Text + " ; " +
                    ASPxTimeEditToleranceWeekIsento.Text);

                // Uses a different audit identifier from the one used for edits. As with edits,
                // the entry is written before the insert runs.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, LogPT, LogEn, LogFr, LogEs, loggedIdUser, "Portal");


                // addSchedules returns the new schedule id as a string, or "-1" on failure.
                string x = DbMethods.addSchedules(name, Wo, eh, es, inCS, inCE, outCS, outCE, OnlyBreaks, ASPxComboBoxColor.SelectedItem.Text.ToString(), Convert.ToInt32(ASPxTextBoxMinFunc.Text.ToString()), Convert.ToInt32(ASPxTextBoxMaxFunc.Text.ToString()), ASPxTextBoxAbrev.Text, ASPxComboBoxTextColor.SelectedItem.Text.ToString(), ASPxCheckBoxIgnorePause.Checked, ASPxCheckBoxIsentWeek.Checked, WorkHours, Dayh, ASPxCheckBoxPreviousDay.Checked, ASPxTextBoxCode.Text, ASPxTimeEditPauseTime.DateTime, ASPxCheckBoxFirstPeriod.Checked, ASPxTimeEditFirstDateFixed.DateTime, ASPxTimeEditSecondDateFixed.DateTime, ASPxCheckBoxSecondPeriod.Checked, ASPxTimeEditSecondDateInitFixed.DateTime, ASPxTimeEditSecondDateEndFixed.DateTime, Convert.ToDateTime(ASPxTextBoxNotDiscount.Text), ASPxCheckBoxAvailableToAll.Checked, ASPxCheckBoxAtive.Checked, ASPxCheckBoxRestWeek.Checked, ASPxCheckBoxRestRequired.Checked, ASPxTimeEditToleranceWeekIsento.DateTime, ASPxCheckBoxMonthIsento.Checked, MonthHours, ASPxTimeEditToleranceMonthIsento.DateTime, ASPxCheckBoxCountAsNightHours.Checked);
                // Any result other than the exact string "-1" is treated as the new schedule's id
                // and is used for the breaks and departments.
                if (x != "-1")
                {
                    // An exempt new schedule gets no break rows at all, even when
                    // sessionDataTableBreaks holds rows.
                    if (!OnlyBreaks)
                    {
                        // Breaks are attached to the newly returned id, not to idSchedule.
                        for (int i = 0; i < sessionDataTableBreaks.Rows.Count; i++)
                        {
                            // Each break row is inserted with the same column mapping as on the
                            // edit path, including the single tolerance value passed four times
                            // and the two boolean flags.
                            if (DbMethods.addSchedulesBreaks(x, sessionDataTableBreaks.Rows[i]["breakType"].ToString(), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["duration"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["exitHour"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["entryHour"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToDateTime(sessionDataTableBreaks.Rows[i]["tolerance"]), Convert.ToBoolean(sessionDataTableBreaks.Rows[i]["countToRemoveLunchHour"]), Convert.ToBoolean(sessionDataTableBreaks.Rows[i]["proccessTimeAndMovs"])) == "-1")
                            {
                                // If a break insert fails, the new schedule row and the breaks
                                // added before it remain. Only this error alert is shown.
                                ShowAlertBox(Resx.ErrorAddingBreak, "Error");
                                // Returning here means a newly created schedule with a failed
                                // break gets no department links from saveSchedulesDepartments.
                                return;
                            }
                        }
                    }
                    // Departments are saved only when every break insert succeeded.
                    saveSchedulesDepartments(x);
                    // Creating a schedule ends with its own success message and the same
                    // ShowSchedules.aspx target as the edit path.
                    ShowAlertBox(Resx.DailyPlanSuccessfullyAdded, "Success", "ShowSchedules.aspx");
                    return;
                }
                else
                {
                    // When addSchedules returns "-1", the creation audit has already been written,
                    // and no breaks or departments are attempted.
                    ShowAlertBox(Resx.ErrorAddingPlanDiary, "Error");
                    return;

                }
            }
        }
        else
        {
            // This is reached only when ValidateFields fails and the exempt box is not checked. It
            // also shows the name error label, even though the name passed its check.
            ShowAlertBox(Resx.TheRangeStartTimeCanNotBeEqualToTheEndTime, "Error");
            // The name error label is made visible together with the range alert, so the name
            // field is flagged as well as the time fields.
            ASPxLabelErroNome.Visible = true;
            // Returning here skips the whole save, so no audit entry, update or insert happens
            // when validation fails.
            return;
        }
    }
}
