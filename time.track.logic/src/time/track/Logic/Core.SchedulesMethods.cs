/*
 * Adjusts one employee's day of time records: it adds absences for missed fixed periods, breaks,
 * mandatory punches and early break exits, and it corrects the extra and effective hours for long
 * breaks, tolerance, dinner and configured limits. Each handler is gated by flags in
 * _logic.Parameters.ParametersDto and mostly by the holiday rule. It reads todayMoviments rows by
 * position through the "date" and "movimentType" columns, so it relies on them being in time
 * order. The absence handlers share the ref accumulators dtAbsencessAdded and tsTotalAbsences by
 * passing them into CheckIfCanAddAbsence. The hour handlers overwrite or subtract from ref
 * TimeSpans, so the order the caller runs them in changes the final totals.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        #region Private Methods

        #region UpdateAbsensesToJustified
        /// <summary>
        /// Verify if in the break, it's necessary to add an absence with to justify with his time spent
        /// </summary>
        /// <param name="idEmployee">Id employee</param>
        /// <param name="date">Date of moviment</param>
        /// <param name="schedule">Schedule informations</param>
        /// <param name="dateMoviment">Date of break</param>
        /// <param name="dtAbsencessAdded">Datatable to return with absences added</param>
        /// <param name="tsTotalAbsences">Total absences added of day parameter</param>
        private void HandleBreakExit(string idEmployee, DateTime date, Schedules schedule, DateTime dateMoviment, 
            ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            // A null break means the movement matches no configured break, and then nothing is
            // added.
            BreakDto correctBreak = GetCorrectBreak(schedule, dateMoviment);

            if (correctBreak != null)
            {
                // dateMoviment is passed by ref, so the fixed-schedule adjustment changes the time
                // compared below and used as the absence start.
                AdjustForFixedSchedule(schedule, date, ref dateMoviment, false);
                if(dateMoviment < correctBreak.StartEntryHour)
                {
                    // The absence runs from the adjusted exit to the break's tolerance start, or
                    // to its nominal hour when the ToleranceCountToLateEntry parameter is set.
                    // With the parameter set, the time inside the tolerance band is also charged
                    // as early exit.
                    CheckIfCanAddAbsence(idEmployee, dateMoviment, _logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? correctBreak.EntryHour : correctBreak.StartEntryHour, Oids.oidReasonsEarlyExit,
                        false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                }
            }
        }
        #endregion UpdateAbsensesToJustified

        #region HandleFixedSchedules
        /// <summary>
        /// Runs only when fixed-period faults are enabled and the employee has a schedule that day.
        /// A holiday counts only when holidays are treated as normal days. Each of the two fixed
        /// periods is handled on its own when its flag is set. Days with movements go through the
        /// gap analysis; empty days go to the version that fills the whole window.
        /// </summary>
        private void HandleFixedSchedules(DataTable todayMoviments, DateTime date, bool isHoliday, bool onVacancies,
            Schedules schedule, string idEmployees, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            // The holiday clause repeats schedule.EmployeeHasSchedule, which the outer clause
            // already requires, so the clause comes down to "not a holiday, or holidays count as
            // normal days".
            if (_logic.Parameters.ParametersDto.FaultInCaseOfMissingFixedSchedule && schedule.EmployeeHasSchedule
                && (!isHoliday || isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
            {
                if (todayMoviments.Rows.Count > 0)
                {
                    if (schedule.SchedulesDto.Fixed1)
                    {
                        ProcessFixedSchedule(todayMoviments,  date, schedule.SchedulesDto.FixedStart1, 
                            schedule.SchedulesDto.FixedStop1, idEmployees, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }

                    if (schedule.SchedulesDto.Fixed2)
                    {
                        ProcessFixedSchedule(todayMoviments, date, schedule.SchedulesDto.FixedStart2,
                            schedule.SchedulesDto.FixedStop2, idEmployees, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                }
                else if (todayMoviments.Rows.Count == 0)
                {
                    if (schedule.SchedulesDto.Fixed1)
                    {
                        ProcessFixedScheduleWithoutMovements(date, schedule.SchedulesDto.FixedStart1,
                            schedule.SchedulesDto.FixedStop1, idEmployees, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }

                    if (schedule.SchedulesDto.Fixed2)
                    {
                        ProcessFixedScheduleWithoutMovements(date, schedule.SchedulesDto.FixedStart2,
                           schedule.SchedulesDto.FixedStop2, idEmployees, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the parts of one fixed window (startFixedDate to stopFixedDate) where the employee
        /// was out and records them as faults. Example, window 14:00–16:00 with movements 09:00 in,
        /// 13:00 out, 14:30 in, 18:00 out: only the 14:30 entry falls inside, no movement sits
        /// between 14:00 and 14:29:59, so a fault of 14:00–14:30 is added. Each
        /// CheckIfCanAddAbsence call returns the duration it accepted. The flag built from those
        /// returns decides whether the fallback at the end runs.
        /// </summary>
        private void ProcessFixedSchedule(DataTable todayMoviments, DateTime date, DateTime startFixedDate, 
            DateTime stopFixedDate, string idEmployees, Schedules schedule, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            // A single movement can't bound any time spent in the window, so the whole window
            // becomes a fault and the loop is skipped.
            if (todayMoviments.Rows.Count == 1)
            {
                CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                    false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                return;
            }

            // Becomes true only when a call below returns a positive duration; a call that accepts
            // nothing leaves the fallback enabled.
            bool anyAbsenceAdded = false;
            for (int i = 0; i < todayMoviments.Rows.Count; i++)
            {
                string movimentType = todayMoviments.Rows[i]["movimentType"].ToString();
                DateTime dateMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], false);
                // The window comparisons use this value, which drops the seconds when
                // IgnoreSecondsOfMovements is set. The Select filters below still use the raw
                // dateMoviment.
                DateTime dateMovimentValidation = _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements ? SharedUtils.IgnoreSeconds(dateMoviment) : dateMoviment;

                if (SharedUtils.IsEntryMovement(movimentType, false))
                {
                    // An entry strictly inside the window means the employee arrived late into it,
                    // so the gap before the entry is a fault.
                    if (dateMovimentValidation > startFixedDate && dateMovimentValidation < stopFixedDate)
                    {
                        // Looks for an earlier movement inside the window before this entry. The
                        // one-second step back excludes the entry itself. If a movement is found,
                        // rows[0] replaces the window start as the beginning of the gap.
                        DataRow[] rows = todayMoviments.Select("date > '" + Utils.DateTimeToString(startFixedDate) + "' "
                            + "AND date <= '" + Utils.DateTimeToString(dateMoviment.AddSeconds(-1)) + "'");
                        DateTime startDate = startFixedDate;
                        if (rows.Length > 0)
                        {
                            startDate = Convert.ToDateTime(rows[0]["date"]);
                        }
                        TimeSpan tsAbsencessAddedTemp = CheckIfCanAddAbsence(idEmployees, startDate, dateMovimentValidation, SharedUtils.IdJustificationTypeFault,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                        if (tsAbsencessAddedTemp.TotalMinutes > 0)
                        {
                            anyAbsenceAdded = true;
                        }
                    }
                    else if (i == 0 && dateMovimentValidation > stopFixedDate)
                    {
                        // This is the day's first movement and it falls after the window has
                        // closed, so the employee missed the whole window.
                        TimeSpan tsAbsencessAddedTemp = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                        if (tsAbsencessAddedTemp.TotalMinutes > 0)
                        {
                            anyAbsenceAdded = true;
                        }
                    }
                }
                else if (SharedUtils.IsExitMovement(movimentType, false))
                {
                    // An exit strictly inside the window starts a gap that lasts until the next
                    // movement or until the window closes.
                    if (dateMovimentValidation > startFixedDate && dateMovimentValidation < stopFixedDate)
                    {
                        // The one-second step forward excludes the exit itself; the first movement
                        // found before stopFixedDate ends the gap.
                        DataRow[] rows = todayMoviments.Select("date >= '" + Utils.DateTimeToString(dateMoviment.AddSeconds(1)) + "' "
                            + "AND date < '" + Utils.DateTimeToString(stopFixedDate) + "'");
                        DateTime endDate = stopFixedDate;
                        if (rows.Length > 0)
                        {
                            endDate = Convert.ToDateTime(rows[0]["date"]);
                            // Skips the row that closed the gap, so that movement isn't seen again
                            // as an entry inside the window, which would count the same interval
                            // twice. Example, window 14:00–16:00, out 14:30, in 15:00: the fault
                            // is 14:30–15:00 and the 15:00 row is skipped.
                            i++;
                        }

                        TimeSpan tsAbsencessAddedTemp = CheckIfCanAddAbsence(idEmployees, dateMovimentValidation, endDate, SharedUtils.IdJustificationTypeFault,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                        if (tsAbsencessAddedTemp.TotalMinutes > 0)
                        {
                            anyAbsenceAdded = true;
                        }
                    }
                    else if (i == todayMoviments.Rows.Count - 1 && dateMovimentValidation < startFixedDate)
                    {
                        // This is the day's last movement, an exit before the window opens, so the
                        // employee never came back for the window.
                        TimeSpan tsAbsencessAddedTemp = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                        if (tsAbsencessAddedTemp.TotalMinutes > 0)
                        {
                            anyAbsenceAdded = true;
                        }
                    }
                }
            }

            // Fallback when the loop added nothing: the employee may have left before the window
            // and come back after it, with no movement inside.
            if (!anyAbsenceAdded)
            {
                // The last movement at or before the window start is taken as the state when the
                // window opens.
                DataRow[] rows1 = todayMoviments.Select("date <= '" + Utils.DateTimeToString(startFixedDate) + "'");
                if (rows1.Length > 0)
                {
                    string movimentType1 = rows1[rows1.Length - 1]["movimentType"].ToString();

                    DataRow[] rows2 = todayMoviments.Select("date >= '" + Utils.DateTimeToString(stopFixedDate) + "'");

                    if (rows2.Length > 0)
                    {
                        string movimentType2 = rows2[0]["movimentType"].ToString();

                        // An exit before and an entry after mean the employee was away for the
                        // whole window. Example: out 13:00, in 17:00 around 14:00–16:00 gives a
                        // fault for the full two hours.
                        if (SharedUtils.IsExitMovement(movimentType1, false)
                            && SharedUtils.IsEntryMovement(movimentType2, false))
                        {
                            CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                                false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no movements the whole window is first tried as one fault. If that call accepts
        /// zero minutes, the window is rebuilt as the gaps between absences already in
        /// dtAbsencessAdded. A cursor starts at the window start and moves past each absence's
        /// stop. Example, window 09:00–13:00 with an existing absence 10:00–11:00: the faults are
        /// 09:00–10:00 and then 11:00–13:00.
        /// </summary>
        private void ProcessFixedScheduleWithoutMovements(DateTime date, DateTime startFixedDate, DateTime stopFixedDate,
            string idEmployees, Schedules schedule, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            TimeSpan tsAbsencessAddedTemp1 = CheckIfCanAddAbsence(idEmployees, startFixedDate, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

            // TotalMinutes is zero only when the call accepted nothing for the window; any
            // accepted part skips the gap filling.
            if (tsAbsencessAddedTemp1.TotalMinutes == 0)
            {
                DateTime lastAbsenceStopTime = startFixedDate;
                // ToArray takes a snapshot, so the loop is unaffected if the calls inside it add
                // rows to the same table. The gap logic assumes the rows are in start order.
                foreach (DataRow row in dtAbsencessAdded.Rows.Cast<DataRow>().ToArray())
                {
                    DateTime startDate = Convert.ToDateTime(row["start"]);
                    // An absence that starts after the window is clamped to the window end, so the
                    // last gap can't reach past stopFixedDate.
                    if (startDate > stopFixedDate)
                    {
                        startDate = stopFixedDate;
                    }

                    // The fault is added only when there is uncovered time between the cursor and
                    // this absence. Absences that start before the cursor add nothing.
                    if (lastAbsenceStopTime < startDate)
                    {
                        CheckIfCanAddAbsence(idEmployees, lastAbsenceStopTime, startDate, SharedUtils.IdJustificationTypeFault,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }

                    // Move the cursor forward to this absence's end, so the next gap starts after it.
                    DateTime stopDate = Convert.ToDateTime(row["stop"]);
                    if (stopDate > lastAbsenceStopTime)
                    {
                        lastAbsenceStopTime = stopDate;
                    }
                }

                // Covers the time between the last absence and the window end; it is skipped when
                // the absences already reach stopFixedDate.
                if (lastAbsenceStopTime < stopFixedDate)
                {
                    CheckIfCanAddAbsence(idEmployees, lastAbsenceStopTime, stopFixedDate, SharedUtils.IdJustificationTypeFault,
                        false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                }

            }
        }
        #endregion HandleFixedSchedules

        #region HandleAddAbsenceIfNoBreakMovements
        /// <summary>
        /// With exactly two movements, taken as the day's entry and exit, every break that lies
        /// fully between them was never punched, so an unjustified absence is added for it. The
        /// employee must have a schedule and not be on vacation, and a holiday counts only when
        /// holidays are treated as normal days.
        /// </summary>
        public void HandleAddAbsenceIfNoBreakMovements(string idEmployees, DataTable todayMoviments, bool isHoliday, 
            bool onVacancies, Schedules schedule, DateTime date, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            if (_logic.Parameters.ParametersDto.AddAbsenceIfNoBreakMovements && todayMoviments.Rows.Count == 2
                && (!isHoliday || (isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                && !onVacancies && schedule.EmployeeHasSchedule)
            {
                // Rows 0 and 1 are read as the first and last movement of the day, which relies on
                // the rows being in time order.
                DateTime startDate = Convert.ToDateTime(todayMoviments.Rows[0]["date"]);
                DateTime endDate = Convert.ToDateTime(todayMoviments.Rows[1]["date"]);
                foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                {
                    // Both comparisons are strict, so a break that starts exactly at the entry or
                    // ends exactly at the exit is not charged.
                    if (startDate < brk.EntryHour && endDate > brk.ExitHour)
                    {
                        // When the break's allowed interval is longer than its duration, only the
                        // duration is charged from the break start. Example: break 12:00–14:00
                        // with a 1h duration gives 12:00–13:00. Otherwise the absence covers
                        // EntryHour to ExitHour.
                        CheckIfCanAddAbsence(idEmployees, brk.EntryHour, brk.TsInterval > brk.TsDuration ? brk.EntryHour.Add(brk.TsDuration) : brk.ExitHour, 
                            SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                }
            }
        }
        #endregion HandleAddAbsenceIfNoBreakMovements

        #region HandleAddAbsenceIfBreakLongerThanDuration

        /// <summary>
        /// Every exit followed by an entry is treated as a break, and the time beyond the matching
        /// break's allowed duration is taken off the extra hours and the full effective hours, each
        /// clamped at zero. Example: out 12:00, in 13:45 for a 1h break gives 45 min of excess, so
        /// 30 min of extra hours becomes 0 and 8h of full hours becomes 7h15. With 8h expected,
        /// effective hours also become 7h15. Any exception is logged and the ref values keep
        /// whatever was assigned before it.
        /// </summary>
        public void HandleAddAbsenceIfBreakLongerThanDuration(DataTable todayMoviments, bool isHoliday, bool onVacancies, 
            Schedules schedule, ref TimeSpan tsExtraHours, ref TimeSpan tsFullEffectiveWorkHours, ref TimeSpan tsEffectiveWorkHours, TimeSpan tsExpectedWorkHours,
            ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            try
            {
                // More than two movements are needed, because a day with only an entry and an exit
                // has no break pair to measure.
                if (_logic.Parameters.ParametersDto.AddAbsenceIfBreakLongerThanDuration
                    && (!isHoliday || (isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                    && !onVacancies && schedule.EmployeeHasSchedule && todayMoviments.Rows.Count > 2)
                {
                    // Starts at 1 and stops before the last index, so the day's first entry and
                    // last exit are never paired as a break, and i + 1 is always a valid row.
                    for (int i = 1; i < todayMoviments.Rows.Count - 1; i++)
                    {
                        string movimentType1 = todayMoviments.Rows[i]["movimentType"].ToString();
                        string movimentType2 = todayMoviments.Rows[i + 1]["movimentType"].ToString();

                        if (SharedUtils.IsExitMovement(movimentType1, false)
                            && SharedUtils.IsEntryMovement(movimentType2, false))
                        {
                            // The seconds are dropped here when IgnoreSecondsOfMovements is set,
                            // so the break length is measured in whole minutes.
                            DateTime date1 = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            DateTime date2 = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                            // The break is chosen by the exit time; an exit that matches no
                            // configured break is not charged.
                            BreakDto correctBreak = GetCorrectBreak(schedule, date1);

                            if (correctBreak != null)
                            {
                                TimeSpan tsBreakTime = date2 - date1;

                                if (tsBreakTime > correctBreak.TsDuration)
                                {
                                    TimeSpan tsAbsenceBreakTime = tsBreakTime - correctBreak.TsDuration;

                                    tsExtraHours = tsExtraHours.Add(-tsAbsenceBreakTime);
                                    if (tsExtraHours.TotalMinutes < 0)
                                    {
                                        tsExtraHours = TimeSpan.Zero;
                                    }

                                    tsFullEffectiveWorkHours = tsFullEffectiveWorkHours.Add(-tsAbsenceBreakTime);
                                    if (tsFullEffectiveWorkHours.TotalMinutes < 0)
                                    {
                                        tsFullEffectiveWorkHours = TimeSpan.Zero;
                                    }

                                    // Effective hours are replaced only when the reduced full
                                    // hours fall below the expected hours. Above that, the
                                    // effective figure set by earlier code stays in place.
                                    if (tsFullEffectiveWorkHours < tsExpectedWorkHours)
                                    {
                                        tsEffectiveWorkHours = tsFullEffectiveWorkHours;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // The account ID prefixes the log entry only in cloud mode, so logs from several
                // accounts can be told apart.
                utils.Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", e);
            }
        }
        #endregion HandleAddAbsenceIfBreakLongerThanDuration

        #region HandleMandatoryMovements

        /// <summary>
        /// When a mandatory-movement rule is not met, unjustified absence is added against the
        /// schedule. The two-movement rule takes precedence over the four-movement rule because of
        /// the else branch. A day with zero movements adds nothing here.
        /// </summary>
        public void HandleMandatoryMovements(string idEmployees, EmployeeParameters employeeParameters, 
            DataTable todayMoviments, Schedules schedule, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            if (schedule.EmployeeHasSchedule)
            {
                if (employeeParameters.EmployeeParametersDto.MandatoryToMake2Movements)
                {
                    if (todayMoviments.Rows.Count == 1)
                    {
                        // Half the expected hours, counted back from the scheduled exit, is
                        // charged as the missing second half of the day. Example: 8h expected and
                        // an 18:00 exit give 14:00–18:00.
                        TimeSpan tsCompareSplittingExpectedWorkHours = TimeSpan.FromTicks(schedule.SchedulesDto.TsExpectedWorkHours.Ticks / 2);
                        DateTime startDate = schedule.SchedulesDto.ExitHourDate.AddMinutes(-tsCompareSplittingExpectedWorkHours.TotalMinutes);

                        CheckIfCanAddAbsence(idEmployees, startDate,
                            schedule.SchedulesDto.ExitHourDate, SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                }
                else if (employeeParameters.EmployeeParametersDto.MandatoryToMake4Movements)
                {
                    if (todayMoviments.Rows.Count == 1)
                    {
                        // Under the four-movement rule a single punch charges the entire scheduled
                        // span, from entry to exit.
                        CheckIfCanAddAbsence(idEmployees, schedule.SchedulesDto.EntryHourDate, schedule.SchedulesDto.ExitHourDate,
                            SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                    else if (todayMoviments.Rows.Count == 2 || todayMoviments.Rows.Count == 3)
                    {
                        // Two or three punches under the four-movement rule charge the same second
                        // half as the two-movement rule. Four or more punches add nothing.
                        TimeSpan tsCompareSplittingExpectedWorkHours = TimeSpan.FromTicks(schedule.SchedulesDto.TsExpectedWorkHours.Ticks / 2);
                        DateTime startDate = schedule.SchedulesDto.ExitHourDate.AddMinutes(-tsCompareSplittingExpectedWorkHours.TotalMinutes);

                        CheckIfCanAddAbsence(idEmployees, startDate,
                            schedule.SchedulesDto.ExitHourDate, SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports,
                            false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                    }
                }
            }
        }
        #endregion HandleMandatoryMovements

        #region HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours

        /// <summary>
        /// Discards the extra hours computed so far and recomputes them as only the time worked
        /// before the entry tolerance and after the exit tolerance. Example: entry 07:00 with
        /// tolerance opening at 08:45 and entry at 09:00 gives 2h; exit 19:30 with tolerance
        /// closing at 18:15 and exit at 18:00 gives 1h30, so the total is 3h30. Exempt schedules
        /// (Isento) are left untouched.
        /// </summary>
        public void HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours(DataTable todayMoviments, bool isHoliday, Schedules schedule, ref TimeSpan tsExtraHours)
        {
            if (_logic.Parameters.ParametersDto.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours && !schedule.SchedulesDto.Isento && schedule.EmployeeHasSchedule && todayMoviments.Rows.Count > 0 &&
                (!isHoliday || (isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)) &&
                schedule.EmployeeHasSchedule && todayMoviments.Rows.Count > 0)
            {
                // The reset makes this a replacement, not an addition, so any extra hours from
                // handlers that ran before this one are lost.
                tsExtraHours = TimeSpan.Zero;

                for (int i = 0; i < todayMoviments.Rows.Count; i++)
                {
                    DateTime dateTime = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                    string movimentType = todayMoviments.Rows[i]["movimentType"].ToString();

                    if (SharedUtils.IsEntryMovement(movimentType, false))
                    {
                        // Only an entry before the start of the entry tolerance counts; an entry
                        // inside the tolerance band earns nothing.
                        if (dateTime < schedule.SchedulesDto.StartEntryHourDate)
                        {
                            DateTime endDate = schedule.SchedulesDto.EntryHourDate;
                            if (i + 1 < todayMoviments.Rows.Count)
                            {
                                DateTime dateTimeFollowing = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                string movimentTypeFollowing = todayMoviments.Rows[i + 1]["movimentType"].ToString();
                                // When the employee left again before the scheduled entry, the
                                // early block ends at that exit and not at the scheduled entry.
                                if (dateTimeFollowing < schedule.SchedulesDto.EntryHourDate && SharedUtils.IsExitMovement(movimentTypeFollowing, false))
                                {
                                    endDate = dateTimeFollowing;
                                }
                            }

                            tsExtraHours = tsExtraHours.Add(endDate - dateTime);
                        }
                    }
                    else if (SharedUtils.IsExitMovement(movimentType, false))
                    {
                        // Only an exit after the end of the exit tolerance counts. The time is
                        // measured from the scheduled exit, not from the end of the tolerance.
                        if (dateTime > schedule.SchedulesDto.StopExitHourDate)
                        {
                            DateTime startDate = schedule.SchedulesDto.ExitHourDate;
                            if (i > 0)
                            {
                                DateTime dateTimeFollowing = SharedUtils.GetDateTime(todayMoviments.Rows[i - 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                string movimentTypeFollowing = todayMoviments.Rows[i - 1]["movimentType"].ToString();
                                // If the employee came back after the scheduled exit, only the
                                // time from that re-entry counts. This keeps the gap between the
                                // scheduled exit and the re-entry out of the total.
                                if (dateTimeFollowing > schedule.SchedulesDto.ExitHourDate && SharedUtils.IsEntryMovement(movimentTypeFollowing, false))
                                {
                                    startDate = dateTimeFollowing;
                                }
                            }

                            tsExtraHours = tsExtraHours.Add(dateTime - startDate);
                        }
                    }
                }
            }
        }
        #endregion HandleAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours

        #region HandleDiscountOneHourDinnerAfter20h

        /// <summary>
        /// Takes one hour off the extra hours at most once, and only if at least one movement is at
        /// or after 20:00 or falls on a different day of the month from the first movement.
        /// Example: 1h30 of extra hours with an exit at 21:00 leaves 30 min. The result is clamped
        /// at zero, so 40 min becomes 0.
        /// </summary>
        public void HandleDiscountOneHourDinnerAfter20h(DataTable todayMoviments, ref TimeSpan tsExtraHours)
        {
            if (_logic.Parameters.ParametersDto.DiscountOneHourDinnerAfter20h && tsExtraHours.TotalSeconds > 0)
            {
                try
                {
                    // This initial value is always replaced on the first iteration before it is
                    // compared; with no rows the loop never runs.
                    DateTime firstMoviment = DateTime.Now;
                    for (int i = 0; i < todayMoviments.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            firstMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                        }

                        DateTime movimentDate = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                        // The day-of-month check catches shifts that run past midnight even when
                        // the last movement's hour is before 20.
                        if (movimentDate.Hour >= 20 || movimentDate.Day != firstMoviment.Day)
                        {
                            tsExtraHours = tsExtraHours.Subtract(TimeSpan.FromHours(1));
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    utils.Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") +
                        "Error discountOneHourDinnerAfter20h, for employee(id):  ", e);
                }

                // The clamp runs after the try block, so a negative value is reset to zero even
                // when an exception stopped the loop.
                if (tsExtraHours.TotalSeconds < 0)
                {
                    tsExtraHours = TimeSpan.Zero;
                }
            }
        }
        #endregion HandleDiscountOneHourDinnerAfter20h

        #region HandleToleranceTimeDoesNotCountToEffectiveHours

        /// <summary>
        /// Recomputes effective hours from the full effective hours by removing time worked inside
        /// the entry and exit tolerance bands, then caps the result at the expected hours. Example:
        /// in 08:50 against 09:00, out 18:10 against 18:00, with 8h20 full gives 8h00. A half
        /// holiday also qualifies here, unlike the other handlers.
        /// </summary>
        public void HandleToleranceTimeDoesNotCountToEffectiveHours(ref TimeSpan tsEffectiveWorkHours, Schedules schedule, 
            bool isHoliday, bool halfHoliday, TimeSpan tsFullEffectiveWorkHours, DataTable todayMoviments, TimeSpan tsExpectedWorkHours)
        {
            if (_logic.Parameters.ParametersDto.ToleranceTimeDoesNotCountToEffectiveHours && !schedule.SchedulesDto.Isento &&
                (!isHoliday || (isHoliday & halfHoliday) || (isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule))
                && schedule.EmployeeHasSchedule)
            {
                try
                {
                    // Starts from the full figure rather than the current effective value, so any
                    // earlier change to tsEffectiveWorkHours is replaced.
                    TimeSpan tsCalculatedTime = tsFullEffectiveWorkHours;

                    for (int i = 0; i < todayMoviments.Rows.Count; i++)
                    {
                        DateTime dateMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                        #region In Entry
                        // Movement type is not checked; any movement inside the entry band that is
                        // earlier than the scheduled entry is discounted.
                        if (dateMoviment >= schedule.SchedulesDto.StartEntryHourDate &&
                            dateMoviment <= schedule.SchedulesDto.StopEntryHourDate)
                        {
                            double diff = (schedule.SchedulesDto.EntryHourDate - dateMoviment).TotalMinutes;
                            if (diff > 0)
                            {
                                tsCalculatedTime = tsCalculatedTime.Subtract(TimeSpan.FromMinutes(diff));
                            }
                        }
                        #endregion In Entry

                        #region In Exit
                        // An exit is discounted only for the minutes past the scheduled exit that
                        // still fall inside the exit tolerance band.
                        if (dateMoviment >= schedule.SchedulesDto.StartExitHourDate &&
                            dateMoviment <= schedule.SchedulesDto.StopExitHourDate)
                        {
                            double diff = (dateMoviment - schedule.SchedulesDto.ExitHourDate).TotalMinutes;
                            if (diff > 0)
                            {
                                tsCalculatedTime = tsCalculatedTime.Subtract(TimeSpan.FromMinutes(diff));
                            }
                        }
                        #endregion In Exit
                    }

                    // The cap means the tolerance can reduce effective hours but never push them
                    // above what the schedule expects.
                    if (tsCalculatedTime > tsExpectedWorkHours)
                    {
                        tsCalculatedTime = tsExpectedWorkHours;
                    }

                    tsEffectiveWorkHours = tsCalculatedTime;
                }
                catch (Exception e)
                {
                    utils.Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Error extraHoursDiscountTolerancePeriod:  ", e);
                }
            }
        }
        #endregion HandleToleranceTimeDoesNotCountToEffectiveHours

        #region Limit extra Hours

        /// <summary>
        /// Applies the caps in order: per work day, per non-work day, per week, per month and per
        /// year. Each check works on the value left by the one before, so the tightest cap wins.
        /// Once the value reaches zero, the later checks are skipped. The limits are configured in
        /// hours and compared in minutes.
        /// </summary>
        public void HandleExtraHoursLimits(DateTime date, ref TimeSpan tsExtraHours, bool isHoliday, Schedules schedule, string idEmployees)
        {
            // Horas Extraordinárias em dias em que o colaborador possui escala de horário
            if (_logic.Parameters.ParametersDto.MaxExtraHoursWorkDays > 0 && schedule.EmployeeHasSchedule &&
                    (!isHoliday || (isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)))
            {
                if (tsExtraHours.TotalMinutes > 0)
                {
                    // Hours become minutes here, so a limit of 2 allows at most 120 minutes of
                    // extra hours on a scheduled day.
                    int maxExtraHoursWorkDays = _logic.Parameters.ParametersDto.MaxExtraHoursWorkDays * 60;
                    if (tsExtraHours.TotalMinutes > maxExtraHoursWorkDays)
                    {
                        tsExtraHours = TimeSpan.FromMinutes(maxExtraHoursWorkDays);
                    }
                }
            }

            // Horas Extraordinárias em dias em que o colaborador não possui escala de horário
            if (_logic.Parameters.ParametersDto.MaxExtraHoursNotWorkDays > 0 && (!schedule.EmployeeHasSchedule | isHoliday) && tsExtraHours.TotalMinutes > 0)
            {
                // This cap applies when the employee has no schedule or it is a holiday. A holiday
                // treated as a normal day can be capped by both this rule and the work-day rule.
                int maxExtraHoursNotWorkDays = _logic.Parameters.ParametersDto.MaxExtraHoursNotWorkDays * 60;
                if (tsExtraHours.TotalMinutes > maxExtraHoursNotWorkDays)
                {
                    tsExtraHours = TimeSpan.FromMinutes(maxExtraHoursNotWorkDays);
                }
            }

            // Limite semanal de Horas Extraordinárias
            if (_logic.Parameters.ParametersDto.MaxExtraHoursWeek > 0 && tsExtraHours.TotalMinutes > 0)
            {
                int maxExtraHoursWeek = _logic.Parameters.ParametersDto.MaxExtraHoursWeek * 60;

                // DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday. Example: a
                // Wednesday is 3, so the week starts three days earlier.
                DateTime dateStart = date.Date.AddDays(-(int)date.DayOfWeek);
                DateTime dateEnd = dateStart.AddDays(7).AddSeconds(-1);

                // só contabiliza os dias anteriores ao dia atual
                if (dateEnd > date)
                {
                    // The range is cut to the end of the previous day, so the current day's stored
                    // value is not counted; the in-memory figure is added instead.
                    dateEnd = date.Date.AddSeconds(-1);
                }

                // The returned HoursExtra values are added to TotalMinutes below, so they are
                // treated as minutes.
                DataTable dtRes = _logic.DbMethods.GetWorkResume(dateStart, dateEnd, idEmployees, "");

                int totalExtraHoursWeek = 0;
                foreach (DataRow row in dtRes.Rows)
                {
                    // int.Parse throws on an empty or non-integer value, and this method has no
                    // catch around it.
                    totalExtraHoursWeek += int.Parse(row["HoursExtra"].ToString());
                }

                // Example: a 10h weekly limit is 600 minutes. With 540 already used and 90 today,
                // 630 exceeds 600, so today is cut to 60. With 620 already used, Math.Max keeps
                // today at 0 instead of going negative.
                if (totalExtraHoursWeek + tsExtraHours.TotalMinutes > maxExtraHoursWeek)
                {
                    int newExtraHours = Math.Max(0, maxExtraHoursWeek - totalExtraHoursWeek);
                    tsExtraHours = TimeSpan.FromMinutes(newExtraHours);
                }
            }

            // Limite mensal de Horas Extraordinárias
            if (_logic.Parameters.ParametersDto.MaxExtraHoursMonth > 0 && tsExtraHours.TotalMinutes > 0)
            {
                int maxExtraHoursMonth = _logic.Parameters.ParametersDto.MaxExtraHoursMonth * 60;

                // The month window starts on the first day at midnight and is cut back to the day
                // before the current date below, just as the week is.
                DateTime dateStart = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
                DateTime dateEnd = dateStart.AddMonths(1).AddSeconds(-1);

                // só contabiliza os dias anteriores ao dia atual
                if (dateEnd > date)
                {
                    dateEnd = date.Date.AddSeconds(-1);
                }

                DataTable dtRes = _logic.DbMethods.GetWorkResume(dateStart, dateEnd, idEmployees, "");

                int totalExtraHoursMonth = 0;
                foreach (DataRow row in dtRes.Rows)
                {
                    totalExtraHoursMonth += int.Parse(row["HoursExtra"].ToString());
                }

                if (totalExtraHoursMonth + tsExtraHours.TotalMinutes > maxExtraHoursMonth)
                {
                    int newExtraHours = Math.Max(0, maxExtraHoursMonth - totalExtraHoursMonth);
                    tsExtraHours = TimeSpan.FromMinutes(newExtraHours);
                }
            }

            // Limite anual de Horas Extraordinárias
            if (_logic.Parameters.ParametersDto.MaxExtraHoursYear > 0 && tsExtraHours.TotalMinutes > 0)
            {
                int maxExtraHoursYear = _logic.Parameters.ParametersDto.MaxExtraHoursYear * 60;

                // The year window starts on January 1 and is also cut to the day before the
                // current date, so only earlier days of the year are summed.
                DateTime dateStart = new DateTime(date.Year, 1, 1, 0, 0, 0);
                DateTime dateEnd = dateStart.AddYears(1).AddSeconds(-1);

                // só contabiliza os dias anteriores ao dia atual
                if (dateEnd > date)
                {
                    dateEnd = date.Date.AddSeconds(-1);
                }

                DataTable dtRes = _logic.DbMethods.GetWorkResume(dateStart, dateEnd, idEmployees, "");

                int totalExtraHoursYear = 0;
                foreach (DataRow row in dtRes.Rows)
                {
                    totalExtraHoursYear += int.Parse(row["HoursExtra"].ToString());
                }

                if (totalExtraHoursYear + tsExtraHours.TotalMinutes > maxExtraHoursYear)
                {
                    int newExtraHours = Math.Max(0, maxExtraHoursYear - totalExtraHoursYear);
                    tsExtraHours = TimeSpan.FromMinutes(newExtraHours);
                }
            }
        }
        #endregion Limit extra Hours

        #endregion Private Methods
    }
}
