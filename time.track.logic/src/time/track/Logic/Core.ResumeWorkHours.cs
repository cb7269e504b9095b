/*
 * Recalculates an employee's daily work summaries and stores them through SaveWorkResume.
 * RecalcEmployeeData walks a date range one day at a time, stops after today, and for each day
 * calls ResumeWorkHours and then the contingent recalculation. ResumeWorkHours filters the
 * preloaded tables of work resumes, movements, absences and vacations by employee and day. From
 * them it derives expected time, worked time, break fault, extra time and a work-information code.
 * On the first day of a month, AddMonthAbsence compares the previous month's totals and records an
 * automatic absence for any shortfall under one day. The preloaded tables and the cached employee
 * table in _logic.Parameters are shared by all days of one run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Runs the daily calculation over every day from startDate to endDate inclusive. The
        /// employee row, EmployeeParameters and the contingent table are loaded once, before the
        /// loop, and reused for every day. The four dtAll tables must already hold this employee's
        /// rows for the whole range, because ResumeWorkHours only filters them and does not query
        /// them again.
        /// </summary>
        private void RecalcEmployeeData(string idEmployees, DateTime startDate, DateTime endDate, bool closeDays, bool recalcMovements, EmployeesWorkResumeInformation employeesWorkResumeInformation, DataTable dtAllAbsences, DataTable dtAllVacations, DataTable dtAllMovements, DataTable dtAllWorkResumes)
        {
            try
            {
                // Truncating to midnight keeps each step of the loop on a day boundary, so the
                // per-day filters in ResumeWorkHours match whole days.
                startDate = startDate.Date;
                // Moves endDate to the last second of its day. For example, an end of 09:00
                // becomes 23:59:59 on that same day.
                endDate = endDate.Date.AddDays(1).AddSeconds(-1);
                // Loads the shared employee cache only once, on first use. Later calls, for this
                // employee or for others, read the cached table.
                if (_logic.Parameters.AllAuxTab.Employees == null)
                {
                    _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, false, false);
                }

                // The filter string is built by concatenating the id, so an id that contains a
                // quote character would change the filter expression.
                DataRow[] drEmployeeSearch = _logic.Parameters.AllAuxTab.Employees.Select("idEmployees = '" + idEmployees + "'");
                // Falls back to a direct database read when the cache has no row for this id.
                // Otherwise the matching cached rows are copied into a new table of their own.
                DataTable dtEmployee = drEmployeeSearch.Length == 0 ? _logic.DbMethods.getEmployee(idEmployees, false) : drEmployeeSearch.CopyToDataTable();
                EmployeeParameters employeeParameters = new EmployeeParameters(_logic);
                // Fills the parameters once for the whole range. ResumeWorkHours later calls
                // LoadPackageHourDay on this same object for each day.
                employeeParameters.GetEmployeeParameters(dtEmployee, idEmployees, true, true);
                DataTable dtEmployeeContingent = _logic.DbMethods.getEmployeeContingent(idEmployees);
                // Compares against midnight of the end day plus one minute, so the last day's
                // midnight start still passes. A range starting at 14:00 on one day and ending two
                // days later therefore runs three iterations.
                while (startDate <= endDate.Date.AddMinutes(1))
                {
                    // Days after today are never calculated, so a range that reaches into the
                    // future ends at today.
                    if (startDate > DateTime.Now.Date) break;//Nao faz nenhum calculo depois de hoje

                    // The boolean result is ignored here. A day that fails to calculate still goes
                    // on to the contingent step and to the next day.
                    ResumeWorkHours(idEmployees, startDate, closeDays, recalcMovements, dtEmployee, employeeParameters, employeesWorkResumeInformation, dtAllAbsences, dtAllVacations, dtAllMovements, dtAllWorkResumes);

                    // This inner handler logs a contingent failure and lets the loop continue with
                    // the next day. The outer handler would instead end the whole range.
                    try
                    {
                        if (dtEmployeeContingent != null)
                        {
                            if (dtEmployeeContingent.Rows.Count > 0)
                            {
                                // Called once per day for the whole contingent table, before the
                                // per-reason recalculation that follows.
                                CalcEmployeeContingent(idEmployees, dtEmployeeContingent, startDate);
                                foreach (DataRow drEmployeeContingent in dtEmployeeContingent.Rows)
                                {
                                    // The reasons are fetched from the database again for each
                                    // contingent row on each day of the range.
                                    DataTable dtReasonsContingent = _logic.DbMethods.getReasonsContingentByContigent(drEmployeeContingent["idContingent"].ToString());
                                    if (dtReasonsContingent != null)
                                    {
                                        if (dtReasonsContingent.Rows.Count > 0)
                                        {
                                            foreach (DataRow drReasonsContingent in dtReasonsContingent.Rows)
                                            {
                                                // Recalculates the values for one reason on the
                                                // current day only.
                                                RecalcEmployeeContingentValues(idEmployees, startDate, drReasonsContingent["idReasons"].ToString());
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception ex){ Shared.Log.Error(_logic.DbMethods.UseCloud?(_logic.DbMethods.AccountID + " "):"", ex);}
                    // Advancing the date here, outside the inner try, means a contingent error
                    // cannot leave the loop stuck on the same day.
                    startDate = startDate.AddDays(1);
                }
            }
            catch (Exception ex) { Shared.Log.Error(_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "", ex); }
        }

        /// <summary>
        /// On the first day of a month, compares the previous month's expected time with the time
        /// worked plus absences that count as work. If the month fell short by less than a day, it
        /// records a month-absence ending at the month's last second. ResumeWorkHours calls this on
        /// every day it recalculates, but only the first day of a month does anything.
        /// </summary>
        private void AddMonthAbsence(string idEmployees, DateTime date)
        {
            try
            {
                // Both conditions are needed. On any other day of the month, or with the parameter
                // off, the method returns without touching the database.
                if (_logic.Parameters.ParametersDto.AddMonthlyAbsence && date.Day == 1)
                {
                    // Builds the first day of the previous month. Calling AddMonths(-1) twice
                    // gives the same year and month both times, which handles January going back
                    // to December of the previous year.
                    DateTime dateMonthBefore = new DateTime(date.AddMonths(-1).Year, date.AddMonths(-1).Month, 1);
                    // One month later minus one second gives the previous month's last second,
                    // 23:59:59 on its last day.
                    DateTime dateEndMonth = dateMonthBefore.AddMonths(1).AddSeconds(-1);
                    DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(dateMonthBefore, dateEndMonth, idEmployees, "", false, false, false, false, false, false);
                    int expectedHours = 0;
                    int workHours = 0;
                    // Deletes the earlier automatic month-absence before anything is summed. This
                    // lets a repeated recalculation replace that absence instead of adding a
                    // second one, and keeps the deleted absence out of the absence total counted
                    // below.
                    ProcessExistingAbsences(idEmployees, dateEndMonth, date);
                    // Both totals are in minutes, since the difference below is read with
                    // TimeSpan.FromMinutes.
                    CalculateWorkAndExpectedHours(dtWorkResume, ref expectedHours, ref workHours);
                    AdjustWorkHoursForAbsences(idEmployees, dateMonthBefore, dateEndMonth, ref workHours, date);
                    // Negative means a shortfall. For example, expected 9600 and worked 9450 give
                    // -150, which is a 2h30 absence.
                    int difworkHours = workHours - expectedHours;
                    if (difworkHours < 0)
                    {
                        TimeSpan absence = TimeSpan.FromMinutes(difworkHours * -1);
                        // Only shortfalls under 24 hours are recorded. A shortfall of 1440 minutes
                        // or more adds no absence.
                        if (absence.Days < 1)
                        {
                            // The start is the month's last second moved back by the shortfall, so
                            // -150 gives 21:29:59 to 23:59:59. The hours and minutes come from the
                            // span, 2 and 30 in that example. The approval flag comes from
                            // AutomaticApproveSystemFaults.
                            _logic.DbMethods.addEmployeeAbsences(idEmployees, dateEndMonth.AddMinutes(difworkHours), dateEndMonth, 1, Oids.oidReasonsMonthAbsence, string.Empty, _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults, absence.Hours, absence.Minutes, string.Empty, out var idAbsence, _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults);
                        }
                    }
                }
            }
            catch (Exception ex) { Shared.Log.Error(_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "", ex); }
        }

        /// <summary>
        /// Removes month-absence rows that have empty comments from the last 24 hours of the month,
        /// which is where AddMonthAbsence places them. A month-absence with a comment is kept and
        /// is not recreated twice.
        /// </summary>
        private void ProcessExistingAbsences(string idEmployees, DateTime dateEndMonth, DateTime date)
        {
            DataTable dtAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployees, dateEndMonth.AddDays(-1), dateEndMonth, date, false, true, false);
            // A null table fails this test through the null-conditional operator, so a null result
            // is treated the same as no rows.
            if (dtAbsences?.Rows.Count > 0)
            {
                foreach (DataRow drAbc in dtAbsences.Rows)
                {
                    // Deletion needs both the month-absence reason and empty comments. Absences
                    // with other reasons in the same window are left alone.
                    if (drAbc["idReason"].ToString() == Oids.oidReasonsMonthAbsence && string.IsNullOrEmpty(drAbc["comments"].ToString()))
                    {
                        _logic.DbMethods.delEmployeeAbsences(idEmployees, drAbc["idAbsences"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Adds each summary row's expected and effective minutes onto the caller's running totals
        /// through the ref parameters. A value that int.Parse cannot read throws here, and
        /// AddMonthAbsence's handler then logs it and records nothing.
        /// </summary>
        private void CalculateWorkAndExpectedHours(DataTable dtWorkResume, ref int expectedHours, ref int workHours)
        {
            if (dtWorkResume != null)
            {
                foreach (DataRow drWs in dtWorkResume.Rows)
                {
                    expectedHours += int.Parse(drWs["HoursExpectedWork"].ToString());
                    workHours += int.Parse(drWs["HoursEfectiveWork"].ToString());
                    // Extra minutes are counted as worked time only when FullEffectiveHours is
                    // off. With it on, only HoursEfectiveWork counts.
                    if (!_logic.Parameters.ParametersDto.FullEffectiveHours)
                    {
                        workHours += int.Parse(drWs["HoursExtra"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Adds to workHours the length of every absence in the month that is flagged
        /// countToEffectiveHours. This way credited absences reduce the shortfall.
        /// </summary>
        private void AdjustWorkHoursForAbsences(string idEmployees, DateTime dateMonthBefore, DateTime dateEndMonth, ref int workHours, DateTime date)
        {
            DataTable dtAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployees, dateMonthBefore, dateEndMonth, date, false, true, false);
            if (dtAbsences?.Rows.Count > 0)
            {
                foreach (DataRow drAbc in dtAbsences.Rows)
                {
                    if (SharedUtils.GetBool(drAbc["countToEffectiveHours"], false))
                    {
                        // Converts the stored hours and minutes to minutes, so 1 hour 15 minutes
                        // adds 75.
                        workHours += Convert.ToInt32(drAbc["hours"]) * 60 + Convert.ToInt32(drAbc["minutes"]);
                    }
                }
            }
        }

        /// <summary>
        /// When the day is a vacation day but the employee registered movements and
        /// DiscountVacationsDayIfWork is set, a full vacation day is cancelled and refunded. It
        /// then reports through the ref flag that the day is not a vacation day. drVacations must
        /// hold at least one row, and only the first row is used.
        /// </summary>
        private void DiscountVacationsDayIfWork(string idEmployees, ref bool onVacancies, bool haveMovs, DateTime date, DataRow[] drVacations)
        {
            if (onVacancies && _logic.Parameters.ParametersDto.DiscountVacationsIfWork && haveMovs)
            {
                string idVacations = drVacations[0]["idVacations"].ToString();
                double usedVacations = SharedUtils.GetDouble(drVacations[0]["numberDays"], 0);
                // Half-day vacations have a numberDays below 1. They are kept, and the caller
                // handles them as a reduction of expected time.
                if (usedVacations >= 1)
                {
                    // The vacation is deleted first, and then the yearly summary is read again, so
                    // the row that gets updated reflects the current stored values.
                    _logic.DbMethods.delEmployeeVacations(idEmployees, idVacations);
                    var dtUpdatedVacations = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees, date.Year);
                    if (dtUpdatedVacations != null)
                    {
                        if (dtUpdatedVacations.Rows.Count > 0)
                        {
                            // Writes back the yearly summary with used reduced by the refunded
                            // days, so 5 used and 1 refunded becomes 4. Total, older, code and
                            // notes are written back unchanged.
                            _logic.DbMethods.UpdateVacationsResume(dtUpdatedVacations.Rows[0]["idVacationsResume"].ToString(), idEmployees, date.Year, SharedUtils.GetDouble(dtUpdatedVacations.Rows[0]["total"], 0), SharedUtils.GetDouble(dtUpdatedVacations.Rows[0]["used"], 0) - usedVacations, SharedUtils.GetDouble(dtUpdatedVacations.Rows[0]["older"], 0), dtUpdatedVacations.Rows[0]["code"].ToString(), dtUpdatedVacations.Rows[0]["notes"].ToString());
                        }
                    }

                    // Clearing the caller's flag sends ResumeWorkHours down the worked-day path
                    // instead of the vacation path.
                    onVacancies = false;
                }
            }
        }

        /// <summary>
        /// Calculates one employee's day and saves the result with SaveWorkResume. The result is
        /// true or false from the save, true when the stored summary is closed, and false when the
        /// employee is not found or an exception occurs. date is expected at midnight, since it is
        /// compared directly against cached schedules and used as the start of the day filters.
        /// </summary>
        public bool ResumeWorkHours(string idEmployees, DateTime date, bool closeDays, bool recalcMovements, DataTable dtEmployee, EmployeeParameters employeeParameters, EmployeesWorkResumeInformation employeesWorkResumeInformation, DataTable dtAllAbsences, DataTable dtAllVacations, DataTable dtAllMovements, DataTable dtAllWorkResumes)
        {
            try
            {
                // Finds the stored summaries for this calendar day in the preloaded table. The
                // filter uses fixed-format date strings from midnight to the end of the day.
                DataRow[] drWorkResume = dtAllWorkResumes.Select("idEmployees = '" + idEmployees + "' AND date >= '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + "' AND date <= '" + SharedUtils.DateTimeToString(date.GetEndDay(), "yyyy-MM-dd HH:mm:ss") + "' ");
                // Keeps the first row found and deletes every other one from the database, so the
                // day has one summary to update.
                if (drWorkResume.Length > 1)
                {
                    //Remove duplicados
                    for (int i = 1; i < drWorkResume.Length; i++)
                    {
                        _logic.DbMethods.delWorkResume(drWorkResume[i]["idWorkResume"].ToString());
                    }
                }

                // "0" is the id passed to SaveWorkResume when no summary exists yet for the day.
                string idWorkResume = "0";
                string comentarios = string.Empty;
                bool closedDay = false;
                bool driveHour = false;

                bool extraHoursManual = false;
                // This fixed value is what is passed on when there is no stored summary to read
                // the manual value from.
                DateTime extraHoursManualValue = new DateTime(2000, 1, 1, 0, 0, 0);
                bool breakTimeDiscounted = false;
                // These values are carried over from the stored summary, so a recalculation keeps
                // the closed state, drive-hour flag and manual extra-hours settings.
                if (drWorkResume?.Length > 0)
                {
                        DataRow drWorkRes = drWorkResume[0];
                        idWorkResume = drWorkRes["idWorkResume"].ToString();
                        // Recalculated summaries start their comments with this marker. The
                        // classification steps below append more text to it.
                        comentarios = "RECALCULATED ||";
                        closedDay = SharedUtils.GetBoolFromString(drWorkRes["closedState"].ToString(), false);
                        driveHour = SharedUtils.GetBoolFromString(drWorkRes["driveHour"].ToString(), false);
                    
                    extraHoursManual = SharedUtils.GetBoolFromString(drWorkRes["extraHoursManual"].ToString(), false);
                    extraHoursManualValue = SharedUtils.GetDateTimeFromString(drWorkRes["extraHoursManualValue"].ToString(), false);
                }

                // A closed day is never recalculated. IgnoredRecalc records that a day was
                // skipped, and the method reports success without changing anything.
                if (closedDay)
                {
                    IgnoredRecalc = true;
                    return true;
                }

                // Callers may pass null, and the employee is then read from the database.
                if (dtEmployee == null)
                {
                    dtEmployee = _logic.DbMethods.getEmployee(idEmployees, false);
                }

                if (dtEmployee != null)
                {
                    if (dtEmployee.Rows.Count > 0)
                    {
                        // Only the first employee row is used. The lunch settings below are also
                        // read from it.
                        DataRow drEmployee = dtEmployee.Rows[0];
                        Shared.Log.Info((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + $"CALCULATE WORK HOURS - employee ({idEmployees}, {drEmployee["number"]}, {drEmployee["name"]}) on date {Utils.DateTimeToStringOnlyDate(date)}");
                        Schedules schedulesObj = null;
                        if (employeesWorkResumeInformation != null)
                        {
                            // Reuses a schedule that was prepared in advance when one matches the
                            // date exactly. Otherwise a new Schedules is built for this employee
                            // and day.
                            schedulesObj = employeesWorkResumeInformation.ListSchedules.Where(x => x.Date == date).FirstOrDefault();
                        }
                        if (schedulesObj == null)
                            schedulesObj = new Schedules(_logic, idEmployees, date, true, true, false, false);
                        // Runs before the absence and movement filters below, over the schedule's
                        // day window, so those filters see the absences it leaves.
                        RemoveFaultToAbsences(idEmployees, schedulesObj.SchedulesDto.StartOfDay, schedulesObj.SchedulesDto.EndOfDay, date, schedulesObj.SchedulesDto.Isento, dtAllAbsences);
                        AddMonthAbsence(idEmployees, date);
                        // The schedule's expected time is the starting point. Absences, vacations
                        // and holidays further down can only lower it, never below zero.
                        TimeSpan expectedWorkHours = schedulesObj.SchedulesDto.TsExpectedWorkHours;
                        // Returns the break time expected at the start of the day and provides a
                        // final expected break through out. The lunch deduction uses the final
                        // value, while SaveWorkResume receives the start value.
                        TimeSpan dExpectedBreakTimeFromScheduleStart = GetExpectedBreakTimeFromSchedule(schedulesObj, out var dExpectedBreakTimeFromScheduleFinal);
                        bool onVacations = false;
                        bool onAbsence = false; //indica se o funcionario esteve embaixa apanhado
                        bool onAbsenceAllDay = false; //indica se o funcionario esteve embaixa ou fora do posto de trabalho todo o dia
                        bool onVacanciesVerification = false;
                        bool onVacanciesValidation = false;
                        TimeSpan limitTime = TimeSpan.Zero;
                        string codigoDescricao = Oids.oidWorkInformationDefault;
                        TimeSpan timeUsed = TimeSpan.Zero;
                        TimeSpan timeUsedNotNeedToRecover = TimeSpan.Zero;
                        TimeSpan timeEffectiveCount = TimeSpan.Zero;
                        TimeSpan timeUsedFault = TimeSpan.Zero;
                        TimeSpan timeUsedAbsences = TimeSpan.Zero;
                        // Both lunch settings are read per employee, with true as the fallback
                        // argument.
                        bool removeLunchHour = SharedUtils.GetBool(dtEmployee.Rows[0]["removeLunchHour"], true);
                        bool removeLunchHourWithoutMoviments = SharedUtils.GetBool(dtEmployee.Rows[0]["removeLunchHourWithoutMoviments"], true);
                        TimeSpan timeOffCompensatory = TimeSpan.Zero;
                        bool discountExtraHours = false;

                        // Movements are taken from the schedule's StartOfDay to EndOfDay window.
                        // This window may differ from the calendar day that is used for the
                        // summaries and vacations.
                        DataRow[] drMovements = dtAllMovements.Select("idEmployee = '" + idEmployees + "' AND date >= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.StartOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND date <= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.EndOfDay, "yyyy-MM-dd HH:mm:ss") + "' ");

                        // Movements are recalculated only when the caller asks for it and the
                        // window holds at least one movement.
                        if (recalcMovements && drMovements.Length > 0)
                        {
                            RecalcMovements(drMovements, schedulesObj, date, employeeParameters);
                        }

                        // This table drives everything below. Worked time, break time, lateness
                        // and fault are all computed from it.
                        DataTable dtEmployeeMovimentsWithoutWorkCode = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedulesObj.SchedulesDto.StartOfDay, schedulesObj.SchedulesDto.EndOfDay, false);
                        if (dtEmployeeMovimentsWithoutWorkCode != null)
                        {
                            if (dtEmployeeMovimentsWithoutWorkCode.Rows.Count > 0)
                            {
                                // Becomes true whenever the day has at least one such movement. In
                                // the rest of this method it marks a day with movements.
                                discountExtraHours = true;
                                // An odd count means one entry has no matching exit. The automatic
                                // exit is added only when the parameter is on and the caller
                                // allows closing days.
                                if (_logic.Parameters.ParametersDto.AutomaticOutOnDayEnd & (dtEmployeeMovimentsWithoutWorkCode.Rows.Count % 2 != 0) & closeDays)
                                {
                                    AutomaticCloseDays(idEmployees, dtEmployeeMovimentsWithoutWorkCode, schedulesObj, driveHour);
                                    // Reloads the table so that the movement added by
                                    // AutomaticCloseDays takes part in the calculation.
                                    dtEmployeeMovimentsWithoutWorkCode = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedulesObj.SchedulesDto.StartOfDay, schedulesObj.SchedulesDto.EndOfDay, false);
                                }
                            }
                        }

                        // Runs after the automatic close, so it sees the final set of movements.
                        bool haveException = CheckExceptions(idEmployees, date, dtEmployeeMovimentsWithoutWorkCode);

                        (bool isHoliday, bool isHalfDay) = VerifyHolidaysWithHalfDay(date, idEmployees);

                        // Loads the per-day package for this employee, depending on whether the
                        // day is a holiday, before any time is computed.
                        employeeParameters.LoadPackageHourDay(isHoliday, date);

                        // Selects absences that both start and end inside the schedule window. An
                        // absence that crosses either edge of the window is not included.
                        DataRow[] drAbsences = dtAllAbsences.Select("idEmployee = '" + idEmployees + "' AND startDate >= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.StartOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND startDate <= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.EndOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND endDate >= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.StartOfDay, "yyyy-MM-dd HH:mm:ss") + "' AND endDate <= '" + SharedUtils.DateTimeToString(schedulesObj.SchedulesDto.EndOfDay, "yyyy-MM-dd HH:mm:ss") + "'");
                        onAbsence = drAbsences.Length > 0;
                        TimeSpan offBreakTime = default(TimeSpan);

                        // Collects the span of every absence of the day. This table is passed to
                        // the break processing and on to SaveWorkResume.
                        DataTable dtAbsencesAtBreak = new DataTable();
                        dtAbsencesAtBreak.Columns.Add("start", typeof(DateTime));
                        dtAbsencesAtBreak.Columns.Add("stop", typeof(DateTime));
                        bool timeOffNotDeductToExpectedHours = false;
                        if (onAbsence)
                        {
                            Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " is on absences on date:" + Utils.DateTimeToString(date));
                            foreach (DataRow dr in drAbsences)
                            {
                                // Every selected absence is added here, including system faults.
                                dtAbsencesAtBreak.Rows.Add(new object[] {Convert.ToDateTime(dr["startDate"]), Convert.ToDateTime(dr["endDate"])});
                                string absencesReasons = dr["idReason"].ToString();
                                int hours = Convert.ToInt32(dr["hours"]);
                                int mins = Convert.ToInt32(dr["minutes"]);
                                TimeSpan diffdate = new TimeSpan(hours, mins, 0);
                                // Only absences that are not system faults lower the expected time
                                // and add to timeUsedAbsences. A system fault only raises
                                // timeOffNotDeductToExpectedHours.
                                if (!SharedUtils.IsSystemFault(absencesReasons, true))
                                {
                                    // The flag defaults to true. For example, 8h expected with a
                                    // 3h absence leaves 5h expected.
                                    if (SharedUtils.GetBool(dr["discountFromExpectedHours"], true))
                                    {
                                        expectedWorkHours = expectedWorkHours.Subtract(diffdate);
                                    }
                                    timeUsedAbsences = timeUsedAbsences.Add(diffdate);
                                }
                                else
                                {
                                    timeOffNotDeductToExpectedHours = true;
                                }
                            }

                            // Absences longer than the expected time would make it negative. For
                            // example, 5h plus 4h of absences against 8h would give -1h, which is
                            // raised to zero.
                            if (expectedWorkHours.TotalMinutes < 0)
                            {
                                expectedWorkHours = TimeSpan.Zero;
                            }
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " isnt on absences on date:" + Utils.DateTimeToString(date));
                        }

                        // Vacations are matched by a startDate within the calendar day, not by the
                        // schedule window.
                        DataRow[] drVacations = dtAllVacations.Select("idEmployees = '" + idEmployees + "' AND startDate >= '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + "' AND startDate <= '" + SharedUtils.DateTimeToString(date.Date.GetEndDay(), "yyyy-MM-dd HH:mm:ss") + "'");
                        onVacations = drVacations.Length > 0;
                        if (onVacations)
                        {
                            Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " is on vacations on date:" + Utils.DateTimeToString(date));
                            // May cancel a full vacation day the employee worked, and then clears
                            // onVacations through ref.
                            DiscountVacationsDayIfWork(idEmployees, ref onVacations, discountExtraHours, date, drVacations);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " isnt on vacations on date:" + Utils.DateTimeToString(date));
                        }

                        // Normal path: the employee is not on vacation. A holiday is only
                        // calculated here when it is treated as a normal day.
                        if (!onVacations)
                        {
                            // With HolidayAsNormalDayIfEmployeeHasSchedule set and a schedule
                            // present, a holiday is calculated like any other day. Any other
                            // holiday skips this block and goes to the reduced-expected-time path
                            // further down.
                            if (!isHoliday || isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedulesObj.EmployeeHasSchedule)
                            {
                                //Nao é feriado, ou é feriado e esta ativo o desconto do feriado, e o funcionario tem horario
                                if (schedulesObj.EmployeeHasSchedule)
                                {
                                        // The break processing can replace the movement table and
                                        // the absence-at-break table through ref, and it fills
                                        // offBreakTime.
                                        if (!onAbsenceAllDay)
                                            ProccessTimeAndMovsFromBreaks(idEmployees, schedulesObj, ref dtEmployeeMovimentsWithoutWorkCode, ref offBreakTime, ref dtAbsencesAtBreak);

                                        // Counts the movements whose ignoreToBreakTime is 'False',
                                        // or 0 with no table. A count of exactly 2, meaning one
                                        // entry and one exit, enables the rules below.
                                        int rowToIncludeTotals = dtEmployeeMovimentsWithoutWorkCode?.Select("ignoreToBreakTime = 'False'")
                                                                     .Length ?? 0;
                                        Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " success selecting schedule details from scheduleID:" + schedulesObj.SchedulesDto.IdSchedules);
                                        // Days with movements are calculated here. Days without
                                        // movements only get the fault check in the else-if below.
                                        if (discountExtraHours)
                                        {
                                            if (employeeParameters.EmployeeParametersDto.OneMoveADay)
                                            {
                                                // With one movement a day, the employee is credited
                                                // with exactly the expected time after the absence
                                                // deduction.
                                                timeUsedNotNeedToRecover = timeUsed = expectedWorkHours;
                                            }
                                            else
                                            {
                                                timeUsedNotNeedToRecover = timeUsed = CalculateWorkHours(dtEmployeeMovimentsWithoutWorkCode, schedulesObj, driveHour);
                                            }

                                            // Break fault is zero when the schedule ignores breaks
                                            // or only one movement a day is used. Otherwise it is
                                            // taken from the movements up to EndOfDay.
                                            if (schedulesObj.SchedulesDto.IgnoreBreakHours || employeeParameters.EmployeeParametersDto.OneMoveADay)
                                            {
                                                //Se ignora tempo de pausa, reseta o tempo gasto em pausa.
                                                timeUsedFault = TimeSpan.Zero;
                                            }
                                            else
                                            {
                                                //Calcula o tempo de pausa que o funcionario nao saiu
                                                timeUsedFault = CalculateBreakHours(dtEmployeeMovimentsWithoutWorkCode, date, schedulesObj.SchedulesDto.EndOfDay);
                                            }

                                            bool haveBreaksInMorningStart = false;
                                            bool haveBreaksInEveningStart = false;
                                            // Relies on the table having rows, which
                                            // discountExtraHours showed before the break
                                            // processing. The table is expected to be in time
                                            // order, with row 0 as the first movement and the last
                                            // row as the final one.
                                            DateTime firstWorkTime = Convert.ToDateTime(dtEmployeeMovimentsWithoutWorkCode.Rows[0]["date"]);
                                            DateTime lastWorkTime = Convert.ToDateTime(dtEmployeeMovimentsWithoutWorkCode.Rows[dtEmployeeMovimentsWithoutWorkCode.Rows.Count - 1]["date"]);
                                            // Exempt schedules and schedules without breaks leave
                                            // both flags false.
                                            if (!schedulesObj.SchedulesDto.Isento && schedulesObj.SchedulesDto.BreaksList.Count > 0)
                                            {
                                                foreach (BreakDto breakEntry in schedulesObj.SchedulesDto.BreaksList)
                                                {
                                                    // When both flags are set, the first movement comes
                                                    // before some break's EntryHour and the last comes
                                                    // after some break's ExitHour. The lunch rule below
                                                    // takes that as proof that the day spanned a break.
                                                    if (firstWorkTime < breakEntry.EntryHour)
                                                    {
                                                        haveBreaksInEveningStart = true;
                                                    }
                                                    if (lastWorkTime > breakEntry.ExitHour)
                                                    {
                                                        haveBreaksInMorningStart = true;
                                                    }
                                                }
                                            }

                                            // The whole lunch deduction is skipped for
                                            // one-movement days, since those were already credited
                                            // the expected time.
                                            if (!employeeParameters.EmployeeParametersDto.OneMoveADay)
                                            {
                                                //Como nao ha intervalo de almoço, ajusta o valor, descontar valor do horario em vez de gasto
                                                //Se a empresa desconta almoco ou se nunca recebeu mov de almoco e o funcionario fez o expectedWorktime de almoco
                                                //Caso a empresa desconte a hora de almoço dependendo do que estiver configurado no funcionario.
                                                if (removeLunchHour || (removeLunchHourWithoutMoviments && timeUsedFault.TotalMinutes == 0 && rowToIncludeTotals == 2 && (schedulesObj.SchedulesDto.Isento || haveBreaksInMorningStart && haveBreaksInEveningStart)))
                                                {
                                                    // Checks that can only cancel the deduction follow
                                                    // here. Any one of them that trips keeps the worked
                                                    // time unchanged.
                                                    bool continueProcess = true;
                                                    // Short two-movement days keep their time. For
                                                    // example, with a threshold of 300 minutes, 240
                                                    // minutes worked in one entry and one exit are not
                                                    // reduced.
                                                    if (schedulesObj.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes > 0 && rowToIncludeTotals == 2 && timeUsed.TotalMinutes < schedulesObj.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes)
                                                    {
                                                        continueProcess = false;
                                                    }

                                                    // With a single break, a day that ends before the
                                                    // break window opens or starts after it closes gets
                                                    // no lunch deduction.
                                                    if (!schedulesObj.SchedulesDto.Isento && continueProcess && removeLunchHour && schedulesObj.SchedulesDto.BreaksList.Count == 1)
                                                    {
                                                        BreakDto breakCurrent = schedulesObj.SchedulesDto.BreaksList[0];
                                                        if (lastWorkTime < breakCurrent.StartEntryHour)
                                                        {
                                                            continueProcess = false;
                                                        }

                                                        if (firstWorkTime > breakCurrent.StopExitHour)
                                                        {
                                                            continueProcess = false;
                                                        }
                                                    }

                                                    // Only the part of the expected break not already
                                                    // taken through movements is removed. For example, a
                                                    // 60 minute break with 20 minutes taken removes 40,
                                                    // so 8h10 becomes 7h30.
                                                    if (continueProcess && timeUsedFault < dExpectedBreakTimeFromScheduleFinal)
                                                    {
                                                        breakTimeDiscounted = true;
                                                        // The result is floored at zero. For example, 30
                                                        // minutes worked minus a 40 minute deduction gives
                                                        // zero.
                                                        if (timeUsed - (dExpectedBreakTimeFromScheduleFinal - timeUsedFault) <= TimeSpan.Zero)
                                                        {
                                                            timeUsed = TimeSpan.Zero;
                                                        }
                                                        else
                                                        {
                                                            timeUsed -= dExpectedBreakTimeFromScheduleFinal - timeUsedFault;
                                                        }
                                                    }
                                                }
                                            }

                                            // Records worked time after the lunch deduction and
                                            // before the expected-versus-worked split below, which
                                            // can lower timeUsed further.
                                            timeUsedNotNeedToRecover = timeUsed;

                                            // Checks the schedule's own expected time, not the
                                            // value lowered by absences. A schedule with zero
                                            // expected time is always classed as normal.
                                            if (schedulesObj.SchedulesDto.TsExpectedWorkHours == TimeSpan.Zero)
                                            {
                                                Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " doesnt have min work hours from schedule(" + schedulesObj.SchedulesDto.IdSchedules + ") on date:" + Utils.DateTimeToString(date) + "!");
                                                comentarios += " || doesnt have min work hours";
                                                codigoDescricao = Oids.oidWorkInformationNormal;
                                            }
                                            else
                                            {
                                                Shared.Log.Debug((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - employee:" + idEmployees + " have min work hours (" + schedulesObj.SchedulesDto.TsExpectedWorkHours + ") from schedule(" + schedulesObj.SchedulesDto.IdSchedules + ") on date:" + Utils.DateTimeToString(date) + "!");
                                                codigoDescricao = Oids.oidWorkInformationNormal;
                                                // From here on timeUsed is capped at what counts
                                                // toward expected time, and any excess is moved into
                                                // timeEffectiveCount as extra time.
                                                if (timeUsed < expectedWorkHours)
                                                {
                                                    //Trabalhou menos do que devia 

                                                    //Se os abonos efetuados na empresa nao somam as horas de trabalho contabilizadas no horario, calcula e ajusta a variavel de expectedWorkHours para a diminuir
                                                    TimeSpan absencesTimeOnSchedule = GetAbsencesTotalTimeForDay(drAbsences, date, out var timeAbsencesCorrected, out timeOffCompensatory);
                                                    // The absence time used is capped at expected time
                                                    // plus the corrected absence time.
                                                    if (absencesTimeOnSchedule > (expectedWorkHours + timeAbsencesCorrected))
                                                    {
                                                        absencesTimeOnSchedule = (expectedWorkHours + timeAbsencesCorrected);
                                                    }

                                                    // When worked time plus absences reach the target,
                                                    // the day counts as extra time. For example, 4h
                                                    // worked, 5h expected, 2h absences and nothing
                                                    // corrected give 6h, so 1h is extra and timeUsed
                                                    // becomes 3h.
                                                    if (timeUsed.Add(absencesTimeOnSchedule) >= (expectedWorkHours + timeAbsencesCorrected))
                                                    {
                                                        TimeSpan timeUsedWithAbsences = timeUsed.Add(absencesTimeOnSchedule);
                                                        timeEffectiveCount = timeUsedWithAbsences.Subtract(expectedWorkHours + timeAbsencesCorrected);
                                                        // timeUsed is reduced only when it is larger than
                                                        // the extra time, so it never turns negative.
                                                        if (timeUsed > timeEffectiveCount)
                                                        {
                                                            //Ajusta o tempo usado para tirar a hora extra
                                                            timeUsed = timeUsed.Subtract(timeEffectiveCount);
                                                        }

                                                        comentarios += "|| Work Extra Hours";
                                                        codigoDescricao = Oids.oidWorkInformationExtraHours;   //carimbo extra por completar horas
                                                    }
                                                    else
                                                    {
                                                        //Tempo trabalhado menor do que devia trabalhar
                                                        comentarios += "|| not Work Expected Hours";
                                                        codigoDescricao = Oids.oidWorkInformationIncomplet;
                                                    }
                                                }
                                                else if (timeUsed > expectedWorkHours)
                                                {
                                                    //Carimbo extra se funcionario trabalhou mais do que o expected worktime
                                                    TimeSpan absencesTimeOnSchedule = GetAbsencesTotalTimeForDay(drAbsences, date, out var timeAbsencesCorrected, out timeOffCompensatory);
                                                    // Absences are only taken into account when there
                                                    // are some. With none, the else branch simply splits
                                                    // off the excess.
                                                    if (absencesTimeOnSchedule.TotalMinutes > 0 && timeUsed.Add(absencesTimeOnSchedule) >= (expectedWorkHours + timeAbsencesCorrected))
                                                    {
                                                        TimeSpan timeUsedWithAbsences = timeUsed.Add(absencesTimeOnSchedule);
                                                        timeEffectiveCount = timeUsedWithAbsences.Subtract(expectedWorkHours + timeAbsencesCorrected);
                                                        if (timeUsed > timeEffectiveCount)
                                                        {
                                                            timeUsed = timeUsed.Subtract(timeEffectiveCount);
                                                        }

                                                        comentarios += "|| Work Extra Hours";
                                                        codigoDescricao = Oids.oidWorkInformationExtraHours;
                                                    }
                                                    else
                                                    {
                                                        comentarios += "|| Work Extra Hours";
                                                        // For example, 9h worked against 8h expected gives
                                                        // 1h extra and leaves timeUsed at 8h.
                                                        timeEffectiveCount = timeUsed - expectedWorkHours;
                                                        timeUsed = timeUsed - timeEffectiveCount;
                                                        codigoDescricao = Oids.oidWorkInformationExtraHours;
                                                    }
                                                }
                                                else
                                                {
                                                    codigoDescricao = Oids.oidWorkInformationNormal;
                                                }
                                            }

                                            // Fault and lateness checks are not run on
                                            // one-movement days. Any nonzero lateness sets
                                            // onVacanciesValidation.
                                            onVacanciesVerification = !employeeParameters.EmployeeParametersDto.OneMoveADay && VerifyFault(schedulesObj, dtEmployeeMovimentsWithoutWorkCode, date);
                                            limitTime = employeeParameters.EmployeeParametersDto.OneMoveADay ? TimeSpan.Zero : VerifyLate(dtEmployeeMovimentsWithoutWorkCode, schedulesObj);
                                            if (TimeSpan.Zero != limitTime)
                                            {
                                                onVacanciesValidation = true;
                                            }
                                        }
                                        else if (!schedulesObj.SchedulesDto.WeekSchedule && !schedulesObj.SchedulesDto.MonthIsento && timeUsedAbsences.TotalMinutes == 0)
                                        {
                                            // With no movements, no week schedule, no month
                                            // exemption and no counted absence, the day is flagged
                                            // for the fault check.
                                            onVacanciesVerification = true;
                                        }
                                        // Every scheduled, non-vacation day ends here, whether or
                                        // not it had movements.
                                        return SaveWorkResume(idWorkResume, drWorkResume, idEmployees, date, onAbsence, onVacations, expectedWorkHours, timeUsed, dExpectedBreakTimeFromScheduleStart, timeUsedFault, timeEffectiveCount, comentarios, codigoDescricao, onVacanciesValidation, onVacanciesVerification, limitTime, haveException, dtEmployeeMovimentsWithoutWorkCode, breakTimeDiscounted, timeUsedNotNeedToRecover, dtEmployee, timeOffCompensatory, extraHoursManual, extraHoursManualValue, isHoliday, isHalfDay, schedulesObj, offBreakTime, dtAbsencesAtBreak, employeeParameters, drAbsences, drMovements, timeOffNotDeductToExpectedHours);
                                }
                                else
                                {
                                    // Without a schedule, all worked time counts as extra and
                                    // timeUsed stays zero.
                                    Shared.Log.Info((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - Employee dont have any schedule selected");
                                    if (discountExtraHours)
                                    {
                                        // Worked time goes to both values. The removal below may
                                        // then lower them.
                                        timeUsedNotNeedToRecover = timeEffectiveCount = CalculateWorkHours(dtEmployeeMovimentsWithoutWorkCode, schedulesObj, driveHour);
                                        if (schedulesObj.SchedulesDto.IgnoreBreakHours)
                                        {
                                            timeUsedFault = TimeSpan.Zero;
                                        }
                                        else
                                        {
                                            timeUsedFault = CalculateBreakHours(dtEmployeeMovimentsWithoutWorkCode, date, schedulesObj.SchedulesDto.EndOfDay);
                                        }

                                        // The extra-hours code is set only when there is some
                                        // worked time. Otherwise the default code stays.
                                        if (timeEffectiveCount.TotalMinutes > 0)
                                        {
                                            codigoDescricao = Oids.oidWorkInformationExtraHours;   //carimbo extra por completar horas
                                        }

                                        comentarios += "|| employee work and dont have expected schedule";

                                        // Removes a fixed number of minutes from days that are
                                        // long enough. For example, removing 30 with a 360 minute
                                        // minimum turns 420 worked minutes into 390, while 300
                                        // worked minutes stay 300.
                                        if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule > 0 && timeUsedNotNeedToRecover.TotalMinutes > _logic.Parameters.ParametersDto.MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                                        {
                                            timeUsedNotNeedToRecover = timeUsedNotNeedToRecover.Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule));
                                            timeEffectiveCount = timeUsedNotNeedToRecover;
                                        }
                                        // The break-discount flag is passed as false, since no
                                        // lunch deduction is made on days without a schedule.
                                        return SaveWorkResume(idWorkResume, drWorkResume, idEmployees, date, onAbsence, onVacations, expectedWorkHours, timeUsed, dExpectedBreakTimeFromScheduleStart, timeUsedFault, timeEffectiveCount, comentarios, codigoDescricao, onVacanciesValidation, onVacanciesVerification, limitTime, haveException, dtEmployeeMovimentsWithoutWorkCode, false, timeUsedNotNeedToRecover, dtEmployee, timeOffCompensatory, extraHoursManual, extraHoursManualValue, isHoliday, isHalfDay, schedulesObj, offBreakTime, dtAbsencesAtBreak, employeeParameters, drAbsences, drMovements, timeOffNotDeductToExpectedHours);
                                    }
                                    else
                                    {
                                        // A day without a schedule and without movements is saved
                                        // with all times at zero.
                                        return SaveWorkResume(idWorkResume, drWorkResume, idEmployees, date, onAbsence, onVacations, expectedWorkHours, timeUsed, dExpectedBreakTimeFromScheduleStart, timeUsedFault, timeEffectiveCount, comentarios, codigoDescricao, onVacanciesValidation, onVacanciesVerification, limitTime, haveException, dtEmployeeMovimentsWithoutWorkCode, false, timeUsedNotNeedToRecover, dtEmployee, timeOffCompensatory, extraHoursManual, extraHoursManualValue, isHoliday, isHalfDay, schedulesObj, offBreakTime, dtAbsencesAtBreak, employeeParameters, drAbsences, drMovements, timeOffNotDeductToExpectedHours);
                                    }
                                }
                            }
                        }

                        // Reached for vacation days and for holidays that are not treated as
                        // normal days. Expected time is reduced here, and any worked time counts
                        // as extra.
                        bool haveHalfDayVacations = false;
                        // This block is skipped when the vacation table has no rows, as on a
                        // holiday without vacation.
                        if (drVacations?.Length > 0)
                        {
                            // Convert.ToInt32 rounds to the nearest even number, so 0.5 days
                            // becomes 0 and is handled as a half day. Values of 1 or more remove
                            // all expected time.
                            if (Convert.ToInt32(drVacations[0]["numberDays"]) < 1)
                            {
                                //É meio dia de férias, diminuir na horas em que sai ou entra
                                haveHalfDayVacations = true;
                                DateTime dStart = Convert.ToDateTime(drVacations[0]["startDate"]);
                                DateTime dStop = Convert.ToDateTime(drVacations[0]["endDate"]);
                                TimeSpan dDif = dStop - dStart;
                                // A zero span or a span of 23 hours is handled as half of the
                                // expected time. For example, 8h expected gives 4h.
                                if (dDif.TotalMinutes == 0 || dDif.Hours == 23)
                                {
                                    dDif = new TimeSpan(expectedWorkHours.Ticks / 2);
                                }
                                else if (schedulesObj.SchedulesDto.BreaksList.Count > 1)
                                {
                                    // For other spans, and when the schedule has more than one
                                    // break, the length of every break whose ExitHour comes before
                                    // the vacation end is subtracted from the span.
                                    foreach (BreakDto breakEntry in schedulesObj.SchedulesDto.BreaksList)
                                    {
                                        if (breakEntry.ExitHour < dStop)
                                        {
                                            dDif = dDif.Subtract(breakEntry.ExitHour - breakEntry.EntryHour);
                                        }
                                    }
                                }

                                // For example, 8h expected with a 09:00 to 13:00 vacation and at
                                // most one break gives 4h expected.
                                expectedWorkHours = expectedWorkHours.Add(-dDif);
                                if (expectedWorkHours < TimeSpan.Zero)
                                {
                                    expectedWorkHours = TimeSpan.Zero;
                                }
                            }
                            else
                            {
                                expectedWorkHours = TimeSpan.Zero;
                            }
                        }

                        // Applied after the vacation reduction, so a half-day holiday on a
                        // half-vacation day halves the time that remains.
                        if (isHoliday)
                        {
                            if (isHalfDay)
                            {
                                expectedWorkHours = new TimeSpan(expectedWorkHours.Ticks / 2);
                            }
                            else
                            {
                                expectedWorkHours = TimeSpan.Zero;
                            }
                        }

                        // Even on these days, movements give worked time, which is split below
                        // into the part that covers expected time and the extra part.
                        if (discountExtraHours)
                        {
                            timeUsedNotNeedToRecover = CalculateWorkHours(dtEmployeeMovimentsWithoutWorkCode, schedulesObj, driveHour);

                            // On half days, worked time first covers the reduced expected time,
                            // and only the excess is extra. For example, 5h worked against 4h
                            // expected gives 1h extra.
                            if (haveHalfDayVacations || isHalfDay)
                            {
                                //Atribuir horas de ida e chegada se tiver de meio dia de ferias
                                timeUsed = timeUsedNotNeedToRecover;
                                if (timeUsed > expectedWorkHours)
                                {
                                    timeEffectiveCount = timeUsed - expectedWorkHours;
                                    timeUsed -= timeEffectiveCount;
                                }
                            }
                            else
                            {
                                //Em vez de descontar horario de trabalho, conta apenas as horas de trabalho
                                if (_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule > 0 && timeUsedNotNeedToRecover.TotalMinutes > _logic.Parameters.ParametersDto.MinWorkTimeOnDayWithoutScheduleToRemoveTime)
                                {
                                    // This is the same fixed removal used for days without a
                                    // schedule, applied here before all worked time becomes extra
                                    // time.
                                    timeUsedNotNeedToRecover = timeUsedNotNeedToRecover.Add(-TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.TimeToRemoveOnDayWithoutSchedule));
                                }

                                // On full vacation or holiday days, all worked time counts as
                                // extra.
                                timeEffectiveCount = timeUsedNotNeedToRecover;
                            }

                            if (schedulesObj.SchedulesDto.IgnoreBreakHours)
                            {
                                timeUsedFault = TimeSpan.Zero;
                            }
                            else
                            {
                                timeUsedFault = CalculateBreakHours(dtEmployeeMovimentsWithoutWorkCode, date, schedulesObj.SchedulesDto.EndOfDay);
                            }

                            // The test rebuilds a span from only the Hours, Minutes and Seconds
                            // components, so whole days and fractions of a second are not part of
                            // it.
                            if (new TimeSpan(timeEffectiveCount.Hours, timeEffectiveCount.Minutes, timeEffectiveCount.Seconds) > TimeSpan.Zero)
                            {
                                //Atrbui carimbo de extra quando trabalhou mais horas do que precisava de trabalhar.
                                codigoDescricao = Oids.oidWorkInformationExtraHours;   //carimbo extra por completar horas
                            }

                            comentarios += "|| employee work and is on vacations or in absences";

                            // The break-discount flag is false because the lunch deduction never
                            // runs on this path.
                            return SaveWorkResume(idWorkResume, drWorkResume, idEmployees, date, onAbsence, onVacations, expectedWorkHours, timeUsed, dExpectedBreakTimeFromScheduleStart, timeUsedFault, timeEffectiveCount, comentarios, codigoDescricao, onVacanciesValidation, onVacanciesVerification, limitTime, haveException, dtEmployeeMovimentsWithoutWorkCode, false, timeUsedNotNeedToRecover, dtEmployee, timeOffCompensatory, extraHoursManual, extraHoursManualValue, isHoliday, isHalfDay, schedulesObj, offBreakTime, dtAbsencesAtBreak, employeeParameters, drAbsences, drMovements, timeOffNotDeductToExpectedHours);
                        }
                        else
                        {
                            // A vacation or holiday day without movements is saved with only the
                            // reduced expected time.
                            return SaveWorkResume(idWorkResume, drWorkResume, idEmployees, date, onAbsence, onVacations, expectedWorkHours, timeUsed, dExpectedBreakTimeFromScheduleStart, timeUsedFault, timeEffectiveCount, comentarios, codigoDescricao, onVacanciesValidation, onVacanciesVerification, limitTime, haveException, dtEmployeeMovimentsWithoutWorkCode, false, timeUsedNotNeedToRecover, dtEmployee, timeOffCompensatory, extraHoursManual, extraHoursManualValue, isHoliday, isHalfDay, schedulesObj, offBreakTime, dtAbsencesAtBreak, employeeParameters, drAbsences, drMovements, timeOffNotDeductToExpectedHours);
                        }
                    }
                }
                // Reached only when no employee row could be found, and the method then returns
                // false.
                Shared.Log.Error((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "CALCULATE WORK HOURS - Employee:" + idEmployees + " not found!");
            }
            catch (Exception e)
            {
                // Any exception in the day's calculation is logged with its message, and the
                // method returns false.
                Shared.Log.Error((_logic.DbMethods.UseCloud ? (_logic.DbMethods.AccountID + " ") : "") + "Error getting resumeWorkHours from employee with ID: " + idEmployees + "  message error: " + e.Message, e);
            }
            return false;
        }

          /// <summary>
          /// Returns true when the employee has at least one absence in start to stop that is not a
          /// system fault. employeeAbsences always receives the full query result, system faults
          /// included, and that result can be null.
          /// </summary>
          public bool IsEmployeeOnAbsenceForDate(string idEmployee, DateTime date, out DataTable employeeAbsences, DateTime start, DateTime stop, bool isento)
            {
                employeeAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, start, stop, date, isento, false, true);
                if (employeeAbsences != null)
                {
                    if (employeeAbsences.Rows.Count > 0)
                    {
                        // Stops at the first qualifying row. A null table, an empty table, or a
                        // table of system faults only gives false.
                        for (int i = 0; i < employeeAbsences.Rows.Count; i++)
                        {
                            if (!SharedUtils.IsSystemFault(employeeAbsences.Rows[i]["idReason"].ToString(), true))
                            {

                                return true;
                            }
                        }
                    }
                }
                return false;
            }
    }
}
