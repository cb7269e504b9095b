/*
 * Recomputes an employee's hours-package balances, answers holiday checks, rebuilds day-level
 * absence summaries and prepares the per-day schedule chain used by a bulk recalculation. The
 * weekly and monthly resume methods start from a minimum-hours target and lower it for absences,
 * vacations, weekday holidays and days on another schedule. They compare that target with worked
 * minutes from the work resume, store the difference against the period's last second, then call
 * updateHoursPackageTable to rebuild that month's carried balance. Holiday answers come from
 * VerifyHolidaysWithHalfDay, which reads the shared AllAuxTab caches and fills the employee cache
 * on first use. RecalcData first deletes derived records for the range, then loads every input
 * table once for all employees and hands each employee's share to RecalcEmployeeData.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        
        /// <summary>
        /// Rebuilds the absence summary text and display colours stored on one employee's work
        /// resume row for the given day; it does nothing when that day has no work resume row.
        /// </summary>
        public void UpdateAbsencesInfo(string idEmployee, DateTime date)
        {
            try
            {
                // The window runs from the day's 00:00:00 to 23:59:59, so only the resume row of
                // that calendar day is read.
                DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(date.Date, date.Date.AddDays(1).AddSeconds(-1), idEmployee,
                                                                        "");

                if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
                {
                    // Absences are searched within the resume row's own startOfDay/endOfDay bounds
                    // rather than the calendar day, and the row's isento flag is passed through.
                    DataTable dtAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee,
                                                Convert.ToDateTime(dtWorkResume.Rows[0]["startOfDay"]),
                                                Convert.ToDateTime(dtWorkResume.Rows[0]["endOfDay"]),
                                                date,
                                                Convert.ToBoolean(dtWorkResume.Rows[0]["isento"]),false,true);

                    // All four summaries come from the same absence table, each with a different
                    // flag set, and the order of these variables decides which summary goes into
                    // which argument of the update below.
                    string summaryAbsences = Utils.BuildAbsenceInfo(dtAbsences);
                    string summaryHours = Utils.BuildAbsenceInfo(dtAbsences, true);
                    string summaryAbsencesVacations = Utils.BuildAbsenceInfo(dtAbsences, false, true);
                    string summaryAbsencesHalfDayHoliday = Utils.BuildAbsenceInfo(dtAbsences, false, false, true);
                    // Colours start from the resume row and are replaced by the first absence
                    // row's colours whenever any absence exists.
                    var backColor = dtWorkResume.Rows[0]["backColor"].ToString();
                    var textColor = dtWorkResume.Rows[0]["textColor"].ToString();
                    if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                    {
                        backColor = dtAbsences.Rows[0]["backColor"].ToString();
                        textColor = dtAbsences.Rows[0]["textColor"].ToString();
                    }

                    _logic.DbMethods.changeWorkResumeAbsenceInfo(dtWorkResume.Rows[0]["idWorkResume"].ToString(), summaryAbsences, summaryHours, summaryAbsencesVacations,
                        summaryAbsencesHalfDayHoliday, textColor, backColor);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, prefixed with the account id when running against the
                // cloud database, and the caller gets no signal.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }

        /// <summary>
        /// Returns the day label from SharedUtils.GetDayOhWeek. The date is marked as a holiday
        /// only when HolidayAsNormalDayIfEmployeeHasSchedule is off and VerifyHolidays finds one.
        /// The hours-package methods test this label against HourPackageDayToUse.
        /// </summary>
        public string GetDayOfWeek (string idEmployees, DateTime date)
        {
            var holiday = !_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && VerifyHolidays(date, idEmployees);

            return SharedUtils.GetDayOhWeek(holiday, date);
        }

        /// <summary>
        /// Computes the employee's hours-package balance for the Monday-to-Sunday week containing
        /// date, stores it against the week's last second, then refreshes the monthly balance. It
        /// always returns true, and with no try/catch here, database exceptions reach the caller.
        /// </summary>
        public bool ResumePackageHoursWeek(string idEmployee, DateTime date, Schedules schedule, bool HoursPackageAutomaticallyApproved,
            bool HourPackageNeedEmployeeJustification, string HourPackageDayToUse, EmployeeParameters employeeParameters, DataTable dtEmployee)
        {
            var startDay = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            var endDay = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
            // Moves the bounds to the enclosing Monday 00:00:00 and Sunday 23:59:59; for a
            // Wednesday, startDay goes back 2 days and endDay forward 4.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    startDay = startDay.AddDays(0);
                    endDay = endDay.AddDays(6);
                    break;
                case DayOfWeek.Tuesday:
                    startDay = startDay.AddDays(-1);
                    endDay = endDay.AddDays(5);
                    break;
                case DayOfWeek.Wednesday:
                    startDay = startDay.AddDays(-2);
                    endDay = endDay.AddDays(4);
                    break;
                case DayOfWeek.Thursday:
                    startDay = startDay.AddDays(-3);
                    endDay = endDay.AddDays(3);
                    break;
                case DayOfWeek.Friday:
                    startDay = startDay.AddDays(-4);
                    endDay = endDay.AddDays(2);
                    break;
                case DayOfWeek.Saturday:
                    startDay = startDay.AddDays(-5);
                    endDay = endDay.AddDays(1);
                    break;
                case DayOfWeek.Sunday:
                    startDay = startDay.AddDays(-6);
                    endDay = endDay.AddDays(0);
                    break;
            }

            // Subtracting the fixed reference date turns the stored DateTime field into a TimeSpan
            // target, which the loops below then reduce.
            var weekMinWorkHours = schedule.SchedulesDto.MinWeekWorkHours - new DateTime(2001, 1, 1);
            // Only the time-of-day part of the tolerance field is used, so the tolerance is always
            // under 24 hours.
            var tolerancia = schedule.SchedulesDto.ToleranceWeekIsento.TimeOfDay;

            // The daily share is the weekly minimum spread over five weekdays, e.g. 40 hours gives
            // 8 hours; each excluded weekday below removes one such share.
            var cargaHorariaMinDia = weekMinWorkHours.TotalHours / 5;

            // When the week starts in the previous month, leading days are skipped until the
            // employee has a schedule or date is reached. Every skipped Monday-to-Friday lowers
            // the target by one daily share, and the skipped days are also left out of the loops
            // that follow.
            if (startDay.Month != date.Month)
            {
                //Buscar Data do schedule mais atual
                DataTable dt;
                bool scheduleRestDay, scheduleHoliday;
                while (!HasEmployeeSchedule(idEmployee, startDay, out dt, out scheduleRestDay, out scheduleHoliday) && startDay < date)
                {
                    if (startDay.DayOfWeek == DayOfWeek.Monday ||
                        startDay.DayOfWeek == DayOfWeek.Tuesday ||
                        startDay.DayOfWeek == DayOfWeek.Wednesday ||
                        startDay.DayOfWeek == DayOfWeek.Thursday ||
                        startDay.DayOfWeek == DayOfWeek.Friday)
                    {
                        weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                    }
                    startDay = startDay.AddDays(1);
                }
            }

            // d starts at midnight, so the comparison with endDay (Sunday 23:59:59) still includes
            // Sunday.
            for (var d = startDay; d < endDay; d = d.AddDays(1))
            {
                var schedulesEmployee = new Schedules(_logic, idEmployee, d, false, false, true, false);

                // A day on a different schedule counts as one daily share off the target and skips
                // the resume reset and the absence, vacation and holiday checks for that day.
                if (schedulesEmployee.EmployeeHasSchedule && schedulesEmployee.SchedulesDto.IdSchedules.ToString() != schedule.SchedulesDto.IdSchedules.ToString())
                {
                    weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                    continue;
                }

                // Any resume row already stored for this day is zeroed, so values from earlier
                // runs on the week's days do not add to the week; the week's figure is written
                // below against endDay.
                var results = _logic.DbMethods.GetHoursPackageResumeDay(idEmployee, d);

                if (results != null && results.Rows.Count > 0)
                {
                    _logic.DbMethods.UpdateHoursPackageResume(results.Rows[0]["idHoursPackageResume"].ToString(), 0);
                }

                var results1 = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, d, d.AddDays(1).AddSeconds(-1), d, true, false, true);

                // Only absences that IsSystemFault does not flag and that start on a day listed in
                // HourPackageDayToUse reduce the target, by their own hours plus minutes; e.g. 2 h
                // 30 min removes 150 minutes.
                for (int j = 0; j < results1.Rows.Count; j++)
                {
                    if (!SharedUtils.IsSystemFault(results1.Rows[j]["idReason"].ToString(), true) &&
                        employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(GetDayOfWeek(idEmployee, Convert.ToDateTime(results1.Rows[j]["startDate"]))))
                    {
                        var hours1 = Convert.ToInt32(results1.Rows[j]["hours"]);
                        var min1 = Convert.ToInt32(results1.Rows[j]["minutes"]);

                        weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromHours(hours1));
                        weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromMinutes(min1));
                    }
                }

                string holidayDayOfWeek = GetDayOfWeek(idEmployee, d);

                // A vacation day removes a whole daily share, but only for days whose label is in
                // HourPackageDayToUse.
                if (IsEmployeeOnVacations(idEmployee, d, out _) && employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(holidayDayOfWeek))
                {
                    weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                }

                // A holiday on Monday to Friday removes a daily share whatever HourPackageDayToUse
                // says; a vacation day that is also such a holiday removes two shares.
                if (d.DayOfWeek != DayOfWeek.Sunday && d.DayOfWeek != DayOfWeek.Saturday && VerifyHolidays(d, idEmployee))
                {
                    weekMinWorkHours = weekMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                }
            }

            int horasTrabalhadasMinutos = 0;

            DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(startDay, endDay, idEmployee, "");

            // Worked time is the sum, in minutes, of the Hour and Minute parts of
            // efectiveWorkHours and extraHours for resume rows on days listed in
            // HourPackageDayToUse; day and second parts are not counted.
            for (int i = 0; i < dtWorkResume.Rows.Count; i++)
            {
                if (employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(GetDayOfWeek(idEmployee, Convert.ToDateTime(dtWorkResume.Rows[i]["date"]))))
                {
                    DateTime hours = Convert.ToDateTime(dtWorkResume.Rows[i]["efectiveWorkHours"]);
                    DateTime extraHours = Convert.ToDateTime(dtWorkResume.Rows[i]["extraHours"]);

                    // With FullEffectiveHours on, extraHours becomes today's midnight, whose hour
                    // and minute are zero, so only effective hours are summed.
                    if (_logic.Parameters.ParametersDto.FullEffectiveHours)
                        extraHours = DateTime.Now.Date;

                    horasTrabalhadasMinutos += ((hours.Hour * 60) + hours.Minute) + ((extraHours.Hour * 60) + extraHours.Minute);
                }
            }

            // A positive total means minutes above the reduced target and a negative one means
            // minutes below it; the cast drops the fractional minutes left by the daily shares.
            var total = (int)(horasTrabalhadasMinutos - weekMinWorkHours.TotalMinutes);

            // Tolerance only cuts a surplus and never turns it into a deficit: 60 surplus minutes
            // with 30 of tolerance leaves 30, and with 90 it leaves 0; deficits are stored
            // unchanged.
            if (total > 0 && tolerancia.TotalMinutes > 0)
            {
                total = (int)(total - tolerancia.TotalMinutes);
                if (total < 0)
                {
                    total = 0;
                }
            }

            // The week's result lives on the row for endDay. A new row is inserted only for a
            // nonzero total, while an existing row is overwritten even with 0.
            var results2 = _logic.DbMethods.GetHoursPackageResumeDay(idEmployee, endDay);

            if (results2 == null || results2.Rows.Count == 0)

            {
                if (total != 0)
                {
                    // The approved flag is taken from employeeParameters, and the last argument is
                    // the negation of its HourPackageNeedEmployeeJustification.
                    _logic.DbMethods.InsertHoursPackageResume(idEmployee, total, endDay,
                        employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved,
                        Oids.oidTypeHoursPackageRealPackageHours, !employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification);
                }
            }
            else
            {
                _logic.DbMethods.UpdateHoursPackageResume(results2.Rows[0]["idHoursPackageResume"].ToString(), total);
            }

            // The monthly balance of date's month is rebuilt after every weekly write, so it
            // includes this week's row.
            updateHoursPackageTable(idEmployee, date, employeeParameters, dtEmployee);

            return true;
        }

        /// <summary>
        /// Same calculation as the weekly method but over the calendar month of date, from the 1st
        /// at 00:00:00 to the last day at 23:59:59. It has no HourPackageDayToUse filter and no
        /// search for the first scheduled day, and it always returns true.
        /// </summary>
        public bool ResumePackageHoursMonth(string idEmployee, DateTime date, Schedules schedule, bool HoursPackageAutomaticallyApproved,
            bool HourPackageNeedEmployeeJustification, EmployeeParameters employeeParameters, DataTable dtEmployee)
        {
            var startDay = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
            var endDay = startDay.AddMonths(1).AddSeconds(-1);

            var monthMinWorkHours = schedule.SchedulesDto.MinMonthWorkHours - new DateTime(2001, 1, 1);
            var tolerancia = schedule.SchedulesDto.ToleranceMonthIsento.TimeOfDay;

            var holidays = new DateTime[] { };

            // The empty array means no holidays are passed to Utils.BusinessDaysUntil when
            // counting the month's days.
            var workDaysAtMonth = Utils.BusinessDaysUntil(startDay, endDay, holidays);

            // The daily share is the monthly minimum divided by that count, e.g. 160 hours over 20
            // days gives 8 hours.
            var cargaHorariaMinDia = monthMinWorkHours.TotalHours / workDaysAtMonth;

            for (var d = startDay; d < endDay; d = d.AddDays(1))
            {
                var schedulesEmployee = new Schedules(_logic, idEmployee, d, false, false, true, false);

                // As in the weekly method, a day on another schedule removes one daily share and
                // skips the remaining checks for that day.
                if (schedulesEmployee.EmployeeHasSchedule && schedulesEmployee.SchedulesDto.IdSchedules.ToString() != schedule.SchedulesDto.IdSchedules.ToString())
                {
                    monthMinWorkHours = monthMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                    continue;
                }

                // Zeroing each day's resume row leaves the month's figure to be written against
                // endDay below.
                var results = _logic.DbMethods.GetHoursPackageResumeDay(idEmployee, d);

                if (results != null && results.Rows.Count > 0)
                {
                    _logic.DbMethods.UpdateHoursPackageResume(results.Rows[0]["idHoursPackageResume"].ToString(), 0);
                }

                var results1 = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, d, d.AddDays(1).AddSeconds(-1), d, true, false, true);

                for (int j = 0; j < results1.Rows.Count; j++)
                {
                    // Every absence not flagged by IsSystemFault reduces the target by its hours
                    // and minutes, on any day of the week.
                    if (!SharedUtils.IsSystemFault(results1.Rows[j]["idReason"].ToString(), true))
                    {
                        var hours1 = Convert.ToInt32(results1.Rows[j]["hours"]);
                        var min1 = Convert.ToInt32(results1.Rows[j]["minutes"]);

                        monthMinWorkHours = monthMinWorkHours.Subtract(TimeSpan.FromHours(hours1));
                        monthMinWorkHours = monthMinWorkHours.Subtract(TimeSpan.FromMinutes(min1));
                    }
                }

                // Vacation days and Monday-to-Friday holidays each remove one daily share, so a
                // vacation day that is also a holiday removes two.
                if (IsEmployeeOnVacations(idEmployee, d, out _))
                {
                    monthMinWorkHours = monthMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                }

                if (d.DayOfWeek != DayOfWeek.Sunday && d.DayOfWeek != DayOfWeek.Saturday && VerifyHolidays(d, idEmployee))
                {
                    monthMinWorkHours = monthMinWorkHours.Subtract(TimeSpan.FromHours(cargaHorariaMinDia));
                }
            }

            int horasTrabalhadasMinutos = 0;

            DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(startDay, endDay, idEmployee, "");

            // Sums the efectiveWorkHours and extraHours minutes of every resume row in the month,
            // with extra hours zeroed when FullEffectiveHours is on.
            for (int i = 0; i < dtWorkResume.Rows.Count; i++)
            {
                DateTime hours = Convert.ToDateTime(dtWorkResume.Rows[i]["efectiveWorkHours"]);
                DateTime extraHours = Convert.ToDateTime(dtWorkResume.Rows[i]["extraHours"]);

                if (_logic.Parameters.ParametersDto.FullEffectiveHours)
                    extraHours = DateTime.Now.Date;

                horasTrabalhadasMinutos += ((hours.Hour * 60) + hours.Minute) + ((extraHours.Hour * 60) + extraHours.Minute);
            }

            // Tolerance handling and the insert-or-update below follow the weekly method, keyed on
            // the month's last second.
            var total = (int)(horasTrabalhadasMinutos - monthMinWorkHours.TotalMinutes);

            if (total > 0 && tolerancia.TotalMinutes > 0)
            {
                total = (int)(total - tolerancia.TotalMinutes);
                if (total < 0)
                {
                    total = 0;
                }
            }

            var results2 = _logic.DbMethods.GetHoursPackageResumeDay(idEmployee, endDay);

            if (results2 == null || results2.Rows.Count == 0)
            {
                if (total != 0)
                {
                    _logic.DbMethods.InsertHoursPackageResume(idEmployee, total, endDay,
                        employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved,
                        Oids.oidTypeHoursPackageRealPackageHours, !employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification);
                }
            }
            else
            {
                _logic.DbMethods.UpdateHoursPackageResume(results2.Rows[0]["idHoursPackageResume"].ToString(), total);
            }

            updateHoursPackageTable(idEmployee, date, employeeParameters, dtEmployee);

            return true;
        }

        /// <summary>
        /// Recomputes and stores the carried hours-package balance for date's month. It combines
        /// the previous balance, this month's resume totals, manual overrides and manual
        /// adjustments. A missing dtEmployee or employeeParameters is loaded from the database
        /// first.
        /// </summary>
        public void updateHoursPackageTable(string idEmployee, DateTime date, EmployeeParameters employeeParameters, DataTable dtEmployee)
        {
            int hours = 0;

            DataTable hoursPackage = _logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndDate(idEmployee, date.Month, date.Year);

            DataTable hoursPackagePrevious = _logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(idEmployee, date);

            if (dtEmployee == null)
            {
                dtEmployee = _logic.DbMethods.getEmployee(idEmployee, false);
            }

            if (employeeParameters == null)
            {
                employeeParameters = new EmployeeParameters(_logic);
                employeeParameters.GetEmployeeParameters(dtEmployee, idEmployee, false, true);
            }

            // The carry-over is the balance of the first row returned for earlier periods, or 0
            // when there is none.
            int lastMonthAcumulated = 0;
            if (hoursPackagePrevious != null && hoursPackagePrevious.Rows.Count != 0)
            {
                lastMonthAcumulated = Convert.ToInt32(hoursPackagePrevious.Rows[0]["balance"]);

                // In months 1, 5 and 9 the carry-over is first capped at
                // HourPackageMaxQuarterPass, then in every month at HourPackageMaxMonthPass; a cap
                // of 0 or less disables it. Only values above a cap are changed, so a negative
                // carry-over passes through.
                if (employeeParameters.EmployeeParametersDto.HourPackageMaxQuarterPass > 0)
                {
                    if (date.Month == 1 || date.Month == 5 || date.Month == 9)
                    {
                        if (lastMonthAcumulated > employeeParameters.EmployeeParametersDto.HourPackageMaxQuarterPass && employeeParameters.EmployeeParametersDto.HourPackageMaxQuarterPass > 0)
                        {
                            lastMonthAcumulated = employeeParameters.EmployeeParametersDto.HourPackageMaxQuarterPass;
                        }
                    }
                }

                if (lastMonthAcumulated > employeeParameters.EmployeeParametersDto.HourPackageMaxMonthPass && employeeParameters.EmployeeParametersDto.HourPackageMaxMonthPass > 0)
                {
                    lastMonthAcumulated = employeeParameters.EmployeeParametersDto.HourPackageMaxMonthPass;
                }
            }

            // The first cell holds the month's resume total; a value that cannot be converted,
            // such as DBNull, leaves hours at 0.
            DataTable hoursPackageResume = _logic.DbMethods.GetTotalHoursPackageFromMonthOfEmployee(idEmployee, date.Month, date.Year, -1);

            if (hoursPackageResume != null && hoursPackageResume.Rows.Count > 0)
            {
                try
                {
                    hours = Convert.ToInt32(hoursPackageResume.Rows[0][0]);
                }
                catch
                {
                    hours = 0;
                }
            }

            DataTable hoursPackageManual = _logic.DbMethods.GetHoursPackageManualFromMonthOfEmployee(idEmployee, date.Month, date.Year);

            if (hoursPackageManual != null && hoursPackageManual.Rows.Count > 0)
            {
                // Each manual row swaps its computed total for its manual one; e.g. total 120 and
                // totalManual 90 lowers hours by 30.
                foreach (DataRow row in hoursPackageManual.Rows)
                {
                    hours -= Convert.ToInt32(row["total"]);
                    hours += Convert.ToInt32(row["totalManual"]);
                }
            }

            hours += lastMonthAcumulated;

            // The carry-over is already added, so this cap limits the combined figure when
            // HourPackageMaxMonthMinutes is positive; there is no lower limit here.
            if (hours > employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes && employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes > 0)
            {
                hours = employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes;
            }

            // Manual adjustments are added after the cap, so they can push the stored balance
            // above HourPackageMaxMonthMinutes.
            DataTable hoursPackageManualAjustment = _logic.DbMethods.GetHoursPackageManualAdjustmentsByDate(idEmployee, date.Month, date.Year);

            if (hoursPackageManualAjustment != null && hoursPackageManualAjustment.Rows.Count > 0)
            {
                foreach (DataRow row in hoursPackageManualAjustment.Rows)
                {
                    hours += Convert.ToInt32(row["balance"]);
                }
            }

            // There is one balance row per employee and month: it is inserted when none exists and
            // otherwise updated with the new figure.
            if (hoursPackage == null || hoursPackage.Rows.Count == 0)
            {
                _logic.DbMethods.InsertHoursPackage(idEmployee, date, hours);
            }
            else
            {
                _logic.DbMethods.UpdateHoursPackage(idEmployee, date, hours);
            }
        }

        /// <summary>
        /// Returns the employee's hours-package balance for the current month by the clock. A
        /// stored row is returned as is; otherwise a balance is computed, clamped and inserted. On
        /// failure the error is logged and the value reached so far is returned, which is 0 if
        /// nothing was read.
        /// </summary>
        private int getTotalHourPackage(string idEmployee, int hourPackageMaxMonthMinutes, int hourPackageMaxMonthPass, int hourPackageMaxQuarterPass, int hourPackageMaxMonthMinutesNegative)
        {
            int hours = 0;

            try
            {
                DataTable hoursPackage = _logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndDate(idEmployee, DateTime.Now.Month, DateTime.Now.Year);

                if (hoursPackage == null || hoursPackage.Rows.Count == 0)
                {
                    DataTable hoursPackagePrevious = _logic.DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(idEmployee, DateTime.Now);

                    int lastMonthAcumulated = 0;
                    if (hoursPackagePrevious != null && hoursPackagePrevious.Rows.Count != 0)
                    {
                        lastMonthAcumulated = Convert.ToInt32(hoursPackagePrevious.Rows[0]["balance"]);

                        // Carry-over capping matches updateHoursPackageTable, but it is keyed on
                        // the current month instead of a passed date.
                        if (hourPackageMaxQuarterPass > 0)
                        {
                            if (DateTime.Now.Month == 1 || DateTime.Now.Month == 5 || DateTime.Now.Month == 9)
                            {
                                if (lastMonthAcumulated > hourPackageMaxQuarterPass && hourPackageMaxQuarterPass > 0)
                                {
                                    lastMonthAcumulated = hourPackageMaxQuarterPass;
                                }
                            }
                        }

                        if (lastMonthAcumulated > hourPackageMaxMonthPass && hourPackageMaxMonthPass > 0)
                        {
                            lastMonthAcumulated = hourPackageMaxMonthPass;
                        }
                    }

                    DataTable hoursPackageResume = _logic.DbMethods.GetTotalHoursPackageFromMonthOfEmployee(
                        idEmployee, DateTime.Now.Month, DateTime.Now.Year,
                        -1);

                    if (hoursPackageResume != null && hoursPackageResume.Rows.Count > 0)
                    {
                        try
                        {
                            hours = Convert.ToInt32(hoursPackageResume.Rows[0][0]);
                        }
                        catch
                        {
                            hours = 0;
                        }
                    }

                    // Unlike updateHoursPackageTable, manual rows and manual adjustments are not
                    // applied here. The result is also floored at
                    // hourPackageMaxMonthMinutesNegative when that limit is below 0; e.g. -900
                    // with a floor of -600 becomes -600.
                    hours += lastMonthAcumulated;

                    if (hours > hourPackageMaxMonthMinutes && hourPackageMaxMonthMinutes > 0)
                    {
                        hours = hourPackageMaxMonthMinutes;
                    }

                    if (hours < hourPackageMaxMonthMinutesNegative && hourPackageMaxMonthMinutesNegative < 0)
                    {
                        hours = hourPackageMaxMonthMinutesNegative;
                    }

                    _logic.DbMethods.InsertHoursPackage(idEmployee, DateTime.Now, hours);
                }
                else
                {
                    // An existing row is returned without recomputing, so this method inserts a
                    // row only when none exists for the month.
                    hours = Convert.ToInt32(hoursPackage.Rows[0]["balance"]);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }

            return hours;
        }

        /// <summary>
        /// Reads the holiday flag cached on a work resume row and falls back to VerifyHolidays only
        /// when the column does not parse as a boolean, such as an empty or DBNull value.
        /// </summary>
        public bool GetHolidayFromWorkResume(DataRow drWorkResume, DateTime date, string idEmployee)
        {
            if (drWorkResume != null && bool.TryParse(drWorkResume["isHoliday"].ToString(), out bool IsHoliday))
            {
                return IsHoliday;
            }

            var IsHoliday2 = VerifyHolidays(date, idEmployee);
            // The computed answer is written back to the row's record so that later calls can use
            // the stored flag; with no row, nothing is stored.
            if (drWorkResume != null)
                _logic.DbMethods.UpdateWorkResumeIsHoliday(drWorkResume["idWorkResume"].ToString(), IsHoliday2);

            return IsHoliday2;
        }

        /// <summary>
        /// Same lookup as VerifyHolidaysWithHalfDay, discarding the half-day flag.
        /// </summary>
        public bool VerifyHolidays(DateTime date, string idEmployee)
        {
            return VerifyHolidaysWithHalfDay(date, idEmployee).holiday;
        }

        /// <summary>
        /// Decides whether date is a holiday for the employee and whether it is a half day. It
        /// returns (false, false) when holidays are ignored, no holiday matches, or any error
        /// occurs.
        /// </summary>
        public (bool holiday, bool halfDay) VerifyHolidaysWithHalfDay(DateTime date, string idEmployee)
        {
            try
            {
                // These are global defaults, replaced below by the employee's own ignoreHolidays
                // and workCity when the employee is in the cache.
                bool ignoreHolidays = _logic.Parameters.ParametersDto.IgnoreHolidays;
                string workCity = Oids.oidCity;

                // The employee cache is shared through AllAuxTab and filled only on first use, for
                // the authenticated user; later calls reuse it.
                if (_logic.Parameters.AllAuxTab.Employees == null)
                {
                    _logic.Parameters.AllAuxTab.Employees =
                        _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, false, false);
                }

                // An employee not found in the cache keeps the global settings.
                DataRow[] drEmpregado = _logic.Parameters.AllAuxTab.Employees.Select("idEmployees = '" + idEmployee + "'");

                if (drEmpregado != null && drEmpregado.Length != 0)
                {
                    #region Ignora Feriados?

                    DataRow drEmpregado0 = drEmpregado[0];
                    ignoreHolidays = SharedUtils.GetBool(drEmpregado0["ignoreHolidays"], false);
                    workCity = drEmpregado0["workCity"].ToString();

                    #endregion
                }

                // When holidays are not ignored, fixed holidays match on day and month in any
                // year, while the others must also match the year.
                if (!ignoreHolidays)
                {
                    //Verifica se existe feriado
                    DataRow[] drFeriados = _logic.Parameters.AllAuxTab.Holidays.Select(string.Format("day = '{0}' AND month = '{1}' AND (year = '{2}' OR fixed = 1)", date.Day, date.Month, date.Year));

                    // The first matching row wins. A holiday applies when its city equals
                    // Oids.oidCity or the employee's workCity, and its halfDay column defaults to
                    // false.
                    foreach (var drFeriado in drFeriados)
                    {
                        var holidayCity = drFeriado["holidayCity"].ToString();

                        if (Oids.oidCity == holidayCity || workCity == holidayCity)
                        {
                            return (true, SharedUtils.GetBool(drFeriado["halfDay"], false));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }

            return (false, false);
        }

        /// <summary>
        /// Keeps the Logic instance through which every database call and shared parameter in this
        /// class is reached.
        /// </summary>
        public Core(Logic logic)
        {
            _logic = logic;
        }

        #region Recalc

        public bool IgnoredRecalc
        {
            get;
            set;
        }

        /// <summary>
        /// Builds, for each employee in listIdEmployees, a day-by-day chain of Schedules from
        /// startDate up to endDate. It reads the schedule grid once for all employees and overlays
        /// schedule changes and service scales. On error it logs and returns the employees built so
        /// far.
        /// </summary>
        public List<EmployeesWorkResumeInformation> BuildEmployeesDataToWorkResume(string listIdEmployees, DateTime startDate, DateTime endDate, DateTime searchStartDate, DateTime searchEndDate)
        {
            List<EmployeesWorkResumeInformation> employees = new List<EmployeesWorkResumeInformation>();

            try
            {
                DataTable dtSchedules = _logic.DbMethods.GetEmployeeScheduleFromInterval(listIdEmployees, searchStartDate, searchEndDate);
                DataTable schedulesChanges = _logic.DbMethods.GetSchedulesChanges(listIdEmployees, searchStartDate, searchEndDate);
                DataTable schedulesServiceScale = _logic.DbMethods.GetEmployeesServiceScale(listIdEmployees, searchStartDate, searchEndDate);

                // The list arrives quoted and comma-separated, and quotes are removed before
                // splitting on ", ", so "'a', 'b'" gives a and b.
                string[] idEmployees = listIdEmployees.Replace("'", "").Split(new[] { ", " }, StringSplitOptions.None);

                // Refreshes the shared schedule and break caches before any Schedules object is
                // built.
                _logic.Parameters.AllAuxTab.Schedules = _logic.DbMethods.getAllSchedules("", false);
                _logic.Parameters.AllAuxTab.Breaks = _logic.DbMethods.getAllSchedulesBreaks();

                foreach (var idEmployee in idEmployees)
                {
                    DataRow[] drEmployeeScheduleRows = dtSchedules?.Select("idEmployees = '" + idEmployee + "'");
                    DataRow[] scheduleChanges = schedulesChanges?.Select("idEmployee = '" + idEmployee + "'");
                    DataRow[] serviceScale = schedulesServiceScale?.Select("idEmployees = '" + idEmployee + "'");

                    #region update scheduleChanges

                    // The grid is read as one row per employee with a column per date named
                    // yyyy-MM-dd. Each schedule change writes its idScheduleAfter into the cell of
                    // its date, overriding the planned schedule.
                    if (drEmployeeScheduleRows != null)
                    {
                        if (scheduleChanges != null && scheduleChanges.Length != 0)
                        {
                            foreach (DataRow changes in scheduleChanges)
                            {
                                drEmployeeScheduleRows[0][string.Format("{0}-{1:D2}-{2:D2}", changes["year"], changes["month"], changes["day"])] = Guid.Parse(changes["idScheduleAfter"].ToString());
                            }
                        }

                        // A service scale entry fills a day's cell only when that cell still holds
                        // the value compared below; other cells keep their schedule.
                        if (serviceScale != null && drEmployeeScheduleRows.Length != 0)
                        {
                            if (serviceScale.Length != 0)
                            {
                                foreach (DataRow service in serviceScale)
                                {
                                    if (drEmployeeScheduleRows[0][Convert.ToDateTime(service["date"]).ToString("yyyy-MM-dd")].ToString() == "00000000-0000-0000-0000-000000000000")
                                        drEmployeeScheduleRows[0][Convert.ToDateTime(service["date"]).ToString("yyyy-MM-dd")] = Guid.Parse(service["idSchedules"].ToString());
                                }
                            }
                        }
                    }

                    #endregion

                    List<Schedules> listEmployeeSchedules = new List<Schedules>(); ;

                    // The chain starts from the schedule of searchStartDate, the day before the
                    // range, so the first day has a predecessor. The last argument is true only
                    // when a schedule change exists for that day.
                    Schedules schedulesDayBefore = new Schedules(_logic, idEmployee, drEmployeeScheduleRows[0][string.Format("{0:yyyy-MM-dd}", searchStartDate)].ToString(), searchStartDate, null, scheduleChanges?.Any(r => r["day"].ToString() == searchStartDate.Day.ToString() && r["month"].ToString() == searchStartDate.Month.ToString() && r["year"].ToString() == searchStartDate.Year.ToString()) == true);

                    // Each day's Schedules points back to the previous one and is set as that
                    // one's successor, forming a doubly linked chain in day order.
                    for (var day = startDate; day < endDate; day = day.AddDays(1))
                    {
                        var s = new Schedules(_logic, idEmployee, drEmployeeScheduleRows[0][string.Format("{0:yyyy-MM-dd}", day)].ToString(), day, schedulesDayBefore, scheduleChanges?.Any(r => r["day"].ToString() == day.Day.ToString() && r["month"].ToString() == day.Month.ToString() && r["year"].ToString() == day.Year.ToString()) == true);

                        s.SchedulesDayBefore = schedulesDayBefore;
                        if (listEmployeeSchedules.Count > 0)
                            listEmployeeSchedules[listEmployeeSchedules.Count - 1].SchedulesDayAfter = s;

                        listEmployeeSchedules.Add(s);

                        schedulesDayBefore = s;

                    }

                    // The last day's SchedulesDayAfter is a further Schedules built with that last
                    // day as its predecessor, from the arguments shown.
                    if (listEmployeeSchedules.Count > 0)
                    {
                        Schedules schedulesDayAfter = new Schedules(_logic, idEmployee, drEmployeeScheduleRows[0][string.Format("{0:yyyy-MM-dd}", searchStartDate)].ToString(), searchStartDate, listEmployeeSchedules[listEmployeeSchedules.Count - 1], scheduleChanges?.Any(r => r["day"].ToString() == searchStartDate.Day.ToString() && r["month"].ToString() == searchStartDate.Month.ToString() && r["year"].ToString() == searchStartDate.Year.ToString()) == true);

                        listEmployeeSchedules[listEmployeeSchedules.Count - 1].SchedulesDayAfter = schedulesDayAfter;
                    }

                    // A repeated id in the list replaces the schedules of the earlier entry
                    // instead of adding a second one.
                    var employee = employees.Where(x => x.IdEmployees == idEmployee).FirstOrDefault();

                    if (employee != null)
                    {
                        employee.ListSchedules = listEmployeeSchedules;
                    }
                    else
                    {
                        employees.Add(new EmployeesWorkResumeInformation
                        {
                            IdEmployees = idEmployee,
                            ListSchedules = listEmployeeSchedules
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + " Error " + e.Message, e);
            }

            return employees;
        }

        /// <summary>
        /// Recalculates work data for the selected employees between startDate and endDate. Each
        /// RecalcEmployeeData call receives shared tables loaded once for the whole group. Errors
        /// are logged, not rethrown.
        /// </summary>
        public void RecalcData(DataTable dtEmployees, string idEmployees, DateTime startDate, DateTime endDate, bool closeDays, bool recalcMovements, ArrayList selectedIdEmployees)
        {
            try
            {
                Stopwatch stopwatch = Stopwatch.StartNew();

                // Employees come from dtEmployees first, then the single idEmployees (wrapped in
                // quotes), then selectedIdEmployees; with none of these the list is empty.
                string employees = dtEmployees != null ? SharedUtils.ConvertDataTableToListString(dtEmployees, "idEmployees") : idEmployees != "" ? "'" + idEmployees + "'" : selectedIdEmployees != null ? SharedUtils.ConvertArrayListToString(selectedIdEmployees) : "";

                // The search window is one day wider on both sides, from the day before startDate
                // at 00:00 to the end of the day after endDate, so the days just before and after
                // the range are loaded too.
                DateTime searchStartDate = startDate.Date.AddDays(-1);
                DateTime searchEndDate = SharedUtils.GetEndDay(endDate.AddDays(1));

                // Extra hours, exceptions and system faults in the range are deleted before
                // anything is loaded or recalculated; system faults are cleared up to the end of
                // endDate's day.
                _logic.DbMethods.DeleteExtraHoursFromEmployeeOnPeriod(employees, startDate, endDate);
                _logic.DbMethods.DeleteExceptions(employees, startDate, endDate);

                _logic.DbMethods.DeleteAllEmployeesSystemFaults(employees, startDate, SharedUtils.GetEndDay(endDate));

                List<EmployeesWorkResumeInformation> employeesWorkResumeInformation = BuildEmployeesDataToWorkResume(employees, startDate, endDate, searchStartDate, searchEndDate);
                DataTable listEmployeeAbsence = _logic.DbMethods.GetAllEmployeesAbsences(employees, searchStartDate, searchEndDate, _logic.Parameters.ParametersDto.AbsenceInNotApprove);
                DataTable listEmployeeVacation = _logic.DbMethods.GetAllEmployeesVacations(employees, searchStartDate, searchEndDate);
                DataTable listEmployeeMovements = _logic.DbMethods.GetAllEmployeesMovements(employees, searchStartDate, searchEndDate);
                DataTable workResume = _logic.DbMethods.GetWorkResume(searchStartDate, searchEndDate, "", employees, false, false, false, false, false, false);

                // The same source order as above picks which employees are recalculated, each with
                // its own entry from employeesWorkResumeInformation, or null when none was built.
                if (dtEmployees != null)
                    for (int j = 0; j < dtEmployees.Rows.Count; j++)
                    {
                        var id = dtEmployees.Rows[j]["idEmployees"].ToString();

                        RecalcEmployeeData(id, startDate, endDate,
                            closeDays,
                            recalcMovements,
                            employeesWorkResumeInformation.Where(x => x.IdEmployees == id).FirstOrDefault(),
                            listEmployeeAbsence, listEmployeeVacation, listEmployeeMovements, workResume);
                    }
                else if (idEmployees != "")
                {
                    RecalcEmployeeData(idEmployees, startDate, endDate, closeDays, recalcMovements, employeesWorkResumeInformation.Where(x => x.IdEmployees == idEmployees).FirstOrDefault(),
                        listEmployeeAbsence, listEmployeeVacation, listEmployeeMovements, workResume);
                }
                else if (selectedIdEmployees != null)
                {
                    foreach (string idEmpl in selectedIdEmployees)
                    {
                        RecalcEmployeeData(idEmpl, startDate, endDate, closeDays, recalcMovements, employeesWorkResumeInformation.Where(x => x.IdEmployees == idEmpl).FirstOrDefault(),
                        listEmployeeAbsence, listEmployeeVacation, listEmployeeMovements, workResume);
                    }
                }

                stopwatch.Stop();
                // ElapsedMilliseconds / 1000 uses integer division, so 2500 ms is logged as 2.
                Shared.Log.Debug("Recalc time: " + (stopwatch.ElapsedMilliseconds / 1000).ToString());
            }
            catch (Exception e)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", e);
            }
        }

        #endregion Recalc

    }
}
