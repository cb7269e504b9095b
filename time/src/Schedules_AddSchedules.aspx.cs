/*
 * Code-behind for the page that adds a schedule: it switches controls on and off as the
 * schedule-mode checkboxes change, edits and validates breaks, and saves the schedule's department
 * links. The breaks live in the session table sessionDataTableBreaks, and the grid callback stores
 * the chosen break's id in sessionSelBreakId. The validators share the HasError flag: each one
 * overwrites it, and CalculateBreakDuration only fills the duration when the last validation left
 * it false. Department links are saved as one SQL batch that retires the old rows and inserts the
 * new ones.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using time.track.logic;
using System.Web.UI;
using DevExpress.Web;
using System.Linq;
using System.Web;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class Schedules_AddSchedules : BasePage
{
    /// <summary>
    /// Response.Redirect without an endResponse argument ends the current response, so nothing runs
    /// after this line.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("ShowSchedules.aspx");
    }

    /// <summary>
    /// Checked means there are no fixed hours: only the pause time can be edited, and entry/exit
    /// times, tolerances and every break-editing control are disabled. Unchecked flips each of
    /// these flags back; EnableWeek repeats the checked branch.
    /// </summary>
    protected void ASPxCheckBoxWithoutH_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxWithoutH.Checked)
        {
            ASPxTimeEditPauseTime.Enabled = true;
            ASPxTimeEditEntryHour.Enabled = false;
            ASPxTimeEditExitHour.Enabled = false;
            ASPxTimeEditToleranceBeforeEntry.Enabled = false;
            ASPxTimeEditToleranceBeforeExit.Enabled = false;
            ASPxTimeEditToleranceAfterEntry.Enabled = false;
            ASPxTimeEditToleranceAfterExit.Enabled = false;
            ASPxTimeEditBreakStart.Enabled = false;
            ASPxComboBoxBreakType.Enabled = false;
            ASPxTimeEditBreakTolerance.Enabled = false;
            ASPxTimeEditBreakEnd.Enabled = false;
            ASPxTimeEditBreakDuration.Enabled = false;
            ASPxTextBoxNotDiscount.Enabled = false;
            ASPxButtonClear.Enabled = false;
            ASPxButtonAddBreak.Enabled = false;
            ASPxButtonChangeBreak.Enabled = false;
            ASPxButtonDeleteBreak.Enabled = false;
            ASPxCheckBoxCountToRemoveLunchHour.Enabled = false;
            ASPxCheckBoxProccessTimeAndMovs.Enabled = false;
        }
        else
        {
            ASPxTimeEditPauseTime.Enabled = false;
            ASPxTimeEditEntryHour.Enabled = true;
            ASPxTimeEditExitHour.Enabled = true;
            ASPxTimeEditToleranceBeforeEntry.Enabled = true;
            ASPxTimeEditToleranceBeforeExit.Enabled = true;
            ASPxTimeEditToleranceAfterEntry.Enabled = true;
            ASPxTimeEditToleranceAfterExit.Enabled = true;
            ASPxTimeEditBreakStart.Enabled = true;
            ASPxComboBoxBreakType.Enabled = true;
            ASPxTimeEditBreakTolerance.Enabled = true;
            ASPxTimeEditBreakEnd.Enabled = true;
            ASPxTimeEditBreakDuration.Enabled = true;
            ASPxTextBoxNotDiscount.Enabled = true;
            ASPxButtonClear.Enabled = true;
            ASPxButtonAddBreak.Enabled = true;
            ASPxButtonChangeBreak.Enabled = true;
            ASPxButtonDeleteBreak.Enabled = true;
            ASPxCheckBoxCountToRemoveLunchHour.Enabled = true;
            ASPxCheckBoxProccessTimeAndMovs.Enabled = true;
        }
    }

    
    /// <summary>
    /// A break runs from ExitHour (the break start) to EntryHour (the break end). The candidate is
    /// rejected if it shares a start or end with another break, or if either of its ends falls
    /// strictly inside another break. For example, with a stored 12:00–13:00, a candidate
    /// 12:30–13:30 fails on the last test.
    /// </summary>
    private bool breakIsValid(time.track_portal.Schedules.Break br)
    {
        DataTable dt = sessionDataTableBreaks;

        for(int i=0; i< dt.Rows.Count; i++)
        {
            // Columns 3, 4 and 5 (duration, exitHour, entryHour) go in as the last three
            // arguments. The break is built from the session row so it can be compared with the
            // candidate.
            time.track_portal.Schedules.Break b = new time.track_portal.Schedules.Break(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString(), Convert.ToDateTime(dt.Rows[i][3]), Convert.ToDateTime(dt.Rows[i][4]), Convert.ToDateTime(dt.Rows[i][5]));
            // Skips the row with the candidate's own Id, so a break being changed is not compared
            // with its old copy.
            if (b.Id != br.Id)
            { 
                if (br.ExitHour == b.ExitHour)
                    return false;
                if (br.EntryHour == b.EntryHour)
                    return false;
                if (br.EntryHour > b.ExitHour && br.EntryHour < b.EntryHour)
                    return false;
                if (br.ExitHour > b.ExitHour && br.ExitHour < b.EntryHour)
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Without fixed hours there is no entry/exit pair to check; otherwise the only rule is that
    /// entry and exit differ.
    /// </summary>
    protected bool ValidateFields()
    {
        if (ASPxCheckBoxWithoutH.Checked)
            return true;
        else
        {
            return Validate_Equal(ASPxTimeEditEntryHour.DateTime, ASPxTimeEditExitHour.DateTime);           
        }
        
    }
    /// <summary>
    /// Compares only the time of day, so 08:00 on any two dates counts as equal and raises the
    /// warning.
    /// </summary>
    private bool Validate_Equal(DateTime time1, DateTime time2)
    {
        if (time1.TimeOfDay == time2.TimeOfDay)
        { 
            ShowAlertBox(Resx.TheRangeStartTimeCanNotBeEqualToTheEndTime, "Warning", "");
            return false;
        } else
        {
            return true;
        }
    }
    /// <summary>
    /// Compares the two editors' display texts as strings, not times, and sets an error when the
    /// start text sorts after the end text. A passing check resets HasError to false.
    /// </summary>
    protected void ValidateBettweenStartStopBreak()
    {
        if(string.Compare(ASPxTimeEditBreakStart.Text, ASPxTimeEditBreakEnd.Text) > 0)
        {
            ShowAlertBox(Resx.TheEndTimeOfThePauseIsLessThanTheStartTime, "Warning", "");
            HasError = true;
        } else
        {
            HasError = false;
        }
    }
    /// <summary>
    /// Uses the opposite condition to ValidateBettweenStartStopBreak: it flags an error when the
    /// start text sorts before the end text, and it shows the same message.
    /// </summary>
    protected void ValidateBettweenStartStopBreak2()
    {
        if (string.Compare(ASPxTimeEditBreakStart.Text, ASPxTimeEditBreakEnd.Text) < 0)
        {
            ShowAlertBox(Resx.TheEndTimeOfThePauseIsLessThanTheStartTime, "Warning", "");
            HasError = true;
        }
        else
        {
            HasError = false;
        }
    }
    private void validateEqualBreaks()
    {
        // Compares full DateTime values, date parts included, not just the time of day.
        if (ASPxTimeEditBreakStart.DateTime == ASPxTimeEditBreakEnd.DateTime)
        {
            ShowAlertBox(Resx.TheTimeToStartAndEndOfTheBreakHaveToBeDifferent, "Warning", "");
            HasError = true;
        }
        else
        {
            HasError = false;
        }
    }
    /// <summary>
    /// Each step overwrites HasError, so the result of every step is kept and combined at the end.
    /// </summary>
    private void ValidateFields2()
    {
                Validate_breakBettweenScheduleHour(ASPxTimeEditBreakStart.DateTime);
                bool startError = HasError;
                Validate_breakBettweenScheduleHour(ASPxTimeEditBreakEnd.DateTime);
                bool endError = HasError;
                validateEqualBreaks();
                // For example, if the start check fails but the end check and the equality check
                // pass, startError is still true and HasError ends true.
                HasError = HasError || startError || endError;

    }
    /// <summary>
    /// When the entry text sorts before the exit text, the schedule is taken as same-day and the
    /// break time must lie strictly between them. Any exception is swallowed and leaves HasError as
    /// it was.
    /// </summary>
    private void Validate_breakBettweenScheduleHour(DateTime time)
    {
        try
        {
            DateTime entryHour = ASPxTimeEditEntryHour.DateTime;
            DateTime exitHour = ASPxTimeEditExitHour.DateTime;
            if (string.Compare(ASPxTimeEditEntryHour.Text, ASPxTimeEditExitHour.Text) < 0)
            {

                if (!(time.TimeOfDay > entryHour.TimeOfDay && time.TimeOfDay < exitHour.TimeOfDay))
                {

                    ShowAlertBox(Resx.TheBreakMustWithinWorkingHours, "Warning", "");
                    HasError = true;
                }
                else
                {
                    ValidateBettweenStartStopBreak();
                }
            }
            else
            {
                // Overnight case: AddDays(1) does not change TimeOfDay, so this fails only when
                // the time is both at or before entry and at or after exit. With 22:00–06:00,
                // 23:00 and 03:00 pass and 12:00 fails; 22:00 itself also fails.
                if (!(time.TimeOfDay > entryHour.TimeOfDay) && !(time.TimeOfDay < exitHour.AddDays(1).TimeOfDay))
                {
                    ShowAlertBox(Resx.TheBreakMustWithinWorkingHours, "Warning", "");
                    HasError = true;
                }
                else
                {
                    ValidateBettweenStartStopBreak();
                }
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Keeps only the hour and minute; the seconds value of 1 is dropped by the format, so 14:05:59
    /// becomes "14:05".
    /// </summary>
    protected string convertDateTimeToHHMM(DateTime date)
    {
        DateTime d = new DateTime(1, 1, 1, date.Hour, date.Minute, 1);
        return d.ToString("HH:mm");
    }
    /// <summary>
    /// Puts end minus start on today's midnight, so 12:30 to 13:15 shows 00:45. A negative span
    /// lands on the previous day's clock: 13:00 to 12:30 shows 23:30. It is skipped while HasError
    /// is set, and exceptions leave the duration unchanged.
    /// </summary>
    private void CalculateBreakDuration()
    {
        if (!HasError)
        {
            try
            {
                DateTime start = ASPxTimeEditBreakStart.DateTime;
                TimeSpan diff = ASPxTimeEditBreakEnd.DateTime - start;

                DateTime result = DateTime.Now.Date.Add(diff);
                ASPxTimeEditBreakDuration.DateTime = result;
            }
            catch (Exception ex)
            {

            }

        }

    }
    protected void ASPxTimeEditBreakStart_TextChanged(object sender, EventArgs e)
    {
        CalculateBreakDuration();
    }
    protected void ASPxTimeEditBreakEnd_TextChanged(object sender, EventArgs e)
    {
        CalculateBreakDuration();
    }

    protected void grid_CustomDataCallback(object sender, DevExpress.Web.ASPxGridViewCustomDataCallbackEventArgs e)
    {
        // The first '|'-separated field of the client parameter is a row index into the session
        // breaks table. A non-numeric or out-of-range value throws here.
        int index = Convert.ToInt32(e.Parameters.Split('|').GetValue(0));
        sessionSelBreakId = sessionDataTableBreaks.Rows[index]["id"].ToString();
    }
    protected void saveSchedulesDepartments(string idSchedules)
    {
        try
        {
            string deleteDep = "SET DATEFORMAT ymd ";
            // SET DATEFORMAT ymd makes the server read the date strings as year-month-day. Every
            // live link for this schedule is stamped with deletedAt rather than removed, so the
            // rows stay in the table.
            deleteDep += string.Format("UPDATE [SchedulesDepartments] SET deletedAt = '{0}' WHERE deletedAt IS NULL AND idSchedules = '{1}'; ", Utils.DateTimeNowToString(), (idSchedules ?? "").Replace("'", "''"));

            // When the schedule is available to all, no rows are inserted, and the schedule ends
            // with no active department links.
            if (!ASPxCheckBoxAvailableToAll.Checked)
            {
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // One insert per selected tree node, with single quotes doubled in the
                    // schedule id and the node key.
                    string insertDep = string.Format(@"
                    INSERT INTO [SchedulesDepartments] (idSchedules, idDepartment, createdAt) VALUES ('{0}', '{1}', '{2}');", (idSchedules ?? "").Replace("'", "''"), (node.Key ?? "").Replace("'", "''"), Utils.DateTimeNowToString());
                    deleteDep = deleteDep + insertDep;
                }
            }

            // The deletes and inserts go to the database as a single batch string.
            TimeTrackLogic.Logic.DbMethods.ExecuteQueries(deleteDep, false);
        }
        catch (Exception ex)
        {
            // Errors are only logged, so the caller is not told whether the save worked.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    protected void ASPxCheckBoxAvailableToAll_CheckedChanged(object sender, EventArgs e)
    {
    }

    protected void ASPxCheckBoxIsentWeek_CheckedChanged(object sender, EventArgs e)
    {
        EnableWeek();
    }
    /// <summary>
    /// Weekly mode forces without-hours on and locks that checkbox, enables the weekly hours and
    /// tolerance, and disables the same controls as without-hours. Unchecking only disables the
    /// weekly fields and unlocks without-hours, which stays checked.
    /// </summary>
    private void EnableWeek()
    {
        if (ASPxCheckBoxIsentWeek.Checked)
        {
            ASPxCheckBoxWithoutH.Checked = true;
            ASPxSpinEditWeekWorkHours.Enabled = true;
            ASPxTimeEditToleranceWeekIsento.Enabled = true;
            ASPxCheckBoxWithoutH.Enabled = false;
            ASPxTimeEditPauseTime.Enabled = true;
            ASPxTimeEditEntryHour.Enabled = false;
            ASPxTimeEditExitHour.Enabled = false;
            ASPxTimeEditToleranceBeforeEntry.Enabled = false;
            ASPxTimeEditToleranceBeforeExit.Enabled = false;
            ASPxTimeEditToleranceAfterEntry.Enabled = false;
            ASPxTimeEditToleranceAfterExit.Enabled = false;
            ASPxTimeEditBreakStart.Enabled = false;
            ASPxComboBoxBreakType.Enabled = false;
            ASPxTimeEditBreakTolerance.Enabled = false;
            ASPxTimeEditBreakEnd.Enabled = false;
            ASPxTimeEditBreakDuration.Enabled = false;
            ASPxTextBoxNotDiscount.Enabled = false;
            ASPxButtonClear.Enabled = false;
            ASPxButtonAddBreak.Enabled = false;
            ASPxButtonChangeBreak.Enabled = false;
            ASPxButtonDeleteBreak.Enabled = false;
            ASPxCheckBoxCountToRemoveLunchHour.Enabled = false;
            ASPxCheckBoxProccessTimeAndMovs.Enabled = false;
        }
        else
        {
            ASPxSpinEditWeekWorkHours.Enabled = false;
            ASPxTimeEditToleranceWeekIsento.Enabled = false;
            ASPxCheckBoxWithoutH.Enabled = true;
        }
    }

    /// <summary>
    /// The two fixed dates of the first period can be edited only while the checkbox is checked.
    /// </summary>
    protected void ASPxCheckBoxFirstPeriod_CheckedChanged(object sender, EventArgs e)
    {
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
    }

    /// <summary>
    /// The start and end fixed dates of the second period follow this checkbox the same way.
    /// </summary>
    protected void ASPxCheckBoxSecondPeriod_CheckedChanged(object sender, EventArgs e)
    {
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
    }
    protected void ASPxCheckBoxMonthIsento_CheckedChanged(object sender, EventArgs e)
    {
        EnableMonth();        
    }
    /// <summary>
    /// Monthly mode checks and locks both without-hours and weekly mode, and moves editing from the
    /// weekly fields to the monthly ones.
    /// </summary>
    private void EnableMonth()
    {
        if (ASPxCheckBoxMonthIsento.Checked)
        {
            ASPxCheckBoxWithoutH.Checked = true;
            ASPxCheckBoxWithoutH.Enabled = false;
            ASPxCheckBoxIsentWeek.Checked = true;
            ASPxCheckBoxIsentWeek.Enabled = false;
            ASPxSpinEditWeekWorkHours.Enabled = false;
            ASPxTimeEditToleranceWeekIsento.Enabled = false;
            ASPxSpinEditMinMonthWorkHours.Enabled = true;
            ASPxTimeEditToleranceMonthIsento.Enabled = true;
        }
        else
        {
            ASPxCheckBoxIsentWeek.Enabled = true;
            ASPxSpinEditWeekWorkHours.Enabled = true;
            ASPxTimeEditToleranceWeekIsento.Enabled = true;
            ASPxSpinEditMinMonthWorkHours.Enabled = false;
            ASPxTimeEditToleranceMonthIsento.Enabled = false;
            // Weekly mode is still checked from the monthly branch, so EnableWeek runs its checked
            // branch again: without-hours is relocked and the weekly fields stay enabled.
            EnableWeek();
        }
    }

    protected void ImageButtonEditEmployeeProfile_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            ASPxGridView1.Selection.UnselectAll();
            ASPxGridView1.Selection.SelectRowByKey(e.CommandArgument);

            // The command argument is placed inside quotes in a DataTable filter on id. If no row
            // matches, rows[0] throws and the error is only logged.
            DataRow[] rows = sessionDataTableBreaks.Select(string.Format("id = '{0}'", e.CommandArgument));
            // The stored exitHour fills the break start and entryHour fills the break end, the
            // same mapping breakIsValid uses.
            ASPxTimeEditBreakStart.DateTime = SharedUtils.GetDateTime(rows[0]["exitHour"], false);
            ASPxTimeEditBreakEnd.DateTime = SharedUtils.GetDateTime(rows[0]["entryHour"], false);
            ASPxComboBoxBreakType.Value = rows[0]["breakType"].ToString();
            ASPxTimeEditBreakDuration.DateTime = SharedUtils.GetDateTime(rows[0]["duration"], false);
            ASPxTimeEditBreakTolerance.DateTime = SharedUtils.GetDateTime(rows[0]["tolerance"], false); ;
            ASPxCheckBoxCountToRemoveLunchHour.Checked = SharedUtils.GetBool(rows[0]["countToRemoveLunchHour"], true);
            ASPxCheckBoxProccessTimeAndMovs.Checked = SharedUtils.GetBool(rows[0]["proccessTimeAndMovs"], true);
        }
        catch (Exception ex)
        {

            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    protected void ASPxComboBoxBreakType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the break type also recalculates the duration, which depends on the HasError
        // state left by the last validation.
        CalculateBreakDuration();
    }
}
