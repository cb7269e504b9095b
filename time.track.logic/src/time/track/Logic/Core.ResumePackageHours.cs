/*
 * Computes one day's hours-package movement for an employee as a signed number of minutes and
 * stores it in the hours-package resume. ResumePackageHours first loads whatever the caller did
 * not pass: the employee row, parameters, schedule, holiday flag and the day's work-resume times.
 * Month- and week-type schedules go to ResumePackageHoursMonth or ResumePackageHoursWeek. For
 * other days the method builds the value itself: a credit from extra hours, debits from absences,
 * lates and short work, holiday and vacation bonuses, percentage multipliers, and then the day and
 * month limits. The result is inserted as a new resume row or written over the day's existing
 * unlocked row, and updateHoursPackageTable runs last, while a locked row for the day ends the
 * method before any recalculation.
 */
using System;
using System.Data;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// Classe que contém a camada lógica da aplicação.
    public partial class Core
    {
        /// <summary>
        /// Every path this method computes itself returns true; for month- or week-type schedules
        /// it returns whatever ResumePackageHoursMonth or ResumePackageHoursWeek return. The
        /// optional parameters let a caller pass values it already has. When schedule is null, the
        /// schedule, holiday flag and work-resume values are reloaded here. A caller that passes a
        /// schedule must therefore also pass isHoliday, idWorkResume and the four time values,
        /// because they are then used exactly as given.
        /// </summary>
        public bool ResumePackageHours(string idEmployee, DateTime date, DataTable dtEmployee, Schedules schedule = null, bool isHoliday = false, 
            string idWorkResume = "", DateTime? extraHours = null, DateTime? extraNight = null, DateTime? minWorkHours = null, DateTime? efectiveWorkHours = null, 
            EmployeeParameters employeeParameters = null)
        {
            // With the global package feature off, nothing is read or written and the method
            // returns true.
            if (_logic.Parameters.ParametersDto.UseHourPackage)
            {
                // The employee table is fetched by id only when the caller passed null, so a
                // caller that already holds it saves a second read.
                if (dtEmployee == null)
                    dtEmployee = _logic.DbMethods.getEmployee(idEmployee);
                if (employeeParameters == null)
                {
                    // Parameters are built here only when not supplied; a caller-supplied object
                    // is used as it stands, so it must already hold this employee's settings.
                    employeeParameters = new EmployeeParameters(_logic);
                    employeeParameters.GetEmployeeParameters(dtEmployee, idEmployee, true, true);
                }
                // An employee id with no row skips all processing and falls through to the final
                // return true.
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                {
                    try
                    {
                        // Employees without the per-employee package flag get no resume row and no
                        // table update; control goes straight to the return true after this block.
                        if (employeeParameters.EmployeeParametersDto.HoursPackage) //Employee has hours package, so we do not have to save package hours on WorkResume
                        {
                            // Starts as null so that the holiday section further down can tell
                            // whether any rows were ever loaded into it.
                            DataTable dtWorkresume = null;

                            // The two negative limits work whether stored as magnitudes or as
                            // signed numbers: a positive setting is flipped, so 120 becomes -120,
                            // while -120 stays as it is. A setting of 0 stays 0, and the floors
                            // further down only act when the limit is below zero, so 0 means no
                            // floor.
                            int daysMinMinutes = employeeParameters.EmployeeParametersDto.HourPackageMaxDayMinutesNegative;
                            int monthlyMinMinutes = employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutesNegative;

                            if (daysMinMinutes > 0)
                                daysMinMinutes *= -1;

                            if (monthlyMinMinutes > 0)
                                monthlyMinMinutes *= -1;

                            // Rows already stored for this employee and date. The same table later
                            // decides whether to insert or update, so it is kept even after the
                            // extra rows are deleted from the database.
                            DataTable dtPackageHoursLocked = _logic.DbMethods.GetHoursPackageResumeDay(idEmployee, date);

                            //It can not insert more than one resume package hours on same day, if exists more than only 1 will remove
                            if (dtPackageHoursLocked != null && dtPackageHoursLocked.Rows.Count > 0)
                            {
                                try
                                {
                                    // Starting at index 1 keeps the first row and deletes every
                                    // other one from the database; the in-memory table still holds
                                    // them, but only Rows[0] is read afterwards.
                                    for (int x = 1; x < dtPackageHoursLocked.Rows.Count; x++)
                                        _logic.DbMethods.DeleteHoursPackageResumeById(dtPackageHoursLocked.Rows[x]["idHoursPackageResume"].ToString());

                                    // A database null gives an empty string through ToString, so
                                    // the two string checks keep it away from Convert.ToBoolean.
                                    // Only a true flag on the kept row ends the method early,
                                    // leaving the stored value untouched.
                                    if (dtPackageHoursLocked.Rows[0]["locked"] != null && dtPackageHoursLocked.Rows[0]["locked"].ToString() != "" && Convert.ToBoolean(dtPackageHoursLocked.Rows[0]["locked"]))
                                        return true;
                                }
                                catch (Exception ex)
                                {
                                    // A failure while reading the lock is only logged, and the day
                                    // is then recalculated as if the row were unlocked.
                                    Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Error getting locked state: " + ex.Message, ex);
                                }
                            }

                            if (schedule == null)
                            {
                                // The schedule and the day's work resume are loaded only when no
                                // schedule was passed. The work-resume query spans the whole
                                // calendar day, from 00:00:00 to one second before the next
                                // midnight, 23:59:59.
                                schedule = new Schedules(_logic, idEmployee, date);
                                dtWorkresume = _logic.DbMethods.GetWorkResume(date.Date, date.Date.AddDays(1).AddSeconds(-1), idEmployee);
                                // The day counts as a holiday only when holidays are not treated
                                // as normal days, or when they are but the employee has no
                                // schedule. The holiday test then reads the first work-resume row
                                // if one exists, and otherwise calls VerifyHolidays.
                                isHoliday = (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule || (_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && !schedule.EmployeeHasSchedule)) && (dtWorkresume.Rows.Count > 0 ? GetHolidayFromWorkResume(dtWorkresume.Rows[0], date, idEmployee) : VerifyHolidays(date, idEmployee));
                                if (dtWorkresume != null && dtWorkresume.Rows.Count > 0)
                                {
                                    // The first work-resume row supplies the id and the times.
                                    // Each time is a DateTime whose hour and minute parts carry a
                                    // duration, which is how the code reads them below.
                                    idWorkResume = dtWorkresume.Rows[0]["idWorkResume"].ToString();
                                    extraHours = Convert.ToDateTime(dtWorkresume.Rows[0]["extraHours"]);
                                    extraNight = Convert.ToDateTime(dtWorkresume.Rows[0]["extraNight"]);
                                    minWorkHours = Convert.ToDateTime(dtWorkresume.Rows[0]["minWorkHours"]);
                                    efectiveWorkHours = Convert.ToDateTime(dtWorkresume.Rows[0]["efectiveWorkHours"]);
                                    // Unless full effective hours are configured, the effective
                                    // time is raised by the hour and minute parts of the extra
                                    // hours, with seconds dropped; for example, 07:30 plus 01:15
                                    // gives 08:45. This raised value feeds both the holiday
                                    // full-day credit and the short-work check.
                                    if (!_logic.Parameters.ParametersDto.FullEffectiveHours)
                                        efectiveWorkHours = efectiveWorkHours.Value.AddHours(extraHours.Value.Hour).AddMinutes(extraHours.Value.Minute);

                                }
                            }

                            //Schedule as package month
                            if (schedule.EmployeeHasSchedule)
                            {
                                // Month and week schedule types are handed off whole. The
                                // delegate's result is returned at once, so none of the daily
                                // calculation, insert or table update below runs. If both flags
                                // are set, the month variant wins because it is tested first.
                                if (schedule.SchedulesDto.MonthIsento)
                                    return ResumePackageHoursMonth(idEmployee, date, schedule, employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved, employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification, employeeParameters, dtEmployee);

                                if (schedule.SchedulesDto.WeekSchedule)
                                    return ResumePackageHoursWeek(idEmployee, date, schedule, employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved, employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification, employeeParameters.EmployeeParametersDto.HourPackageDayToUse, employeeParameters, dtEmployee);

                            }
                            else if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                            {                               

                                // Saturday minus one day and Sunday minus two both land on the
                                // Friday of that week. When that Friday has no schedule or neither
                                // flag, control continues to the daily calculation with the day's
                                // own schedule.
                                Schedules scheduleTemp = new Schedules(_logic, idEmployee, date.DayOfWeek == DayOfWeek.Saturday ? date.AddDays(-1) : date.AddDays(-2));
                                // The check and the branches below read the flags of the Friday
                                // schedule, and the day's own schedule is the
                                // one passed on.
                                if(scheduleTemp.EmployeeHasSchedule && (scheduleTemp.SchedulesDto.MonthIsento || scheduleTemp.SchedulesDto.WeekSchedule))
                                {
                                    if (scheduleTemp.SchedulesDto.MonthIsento)
                                        return ResumePackageHoursMonth(idEmployee, date, schedule, employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved, employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification, employeeParameters, dtEmployee);

                                    if (scheduleTemp.SchedulesDto.WeekSchedule)
                                        return ResumePackageHoursWeek(idEmployee, date, schedule, employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved, employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification, employeeParameters.EmployeeParametersDto.HourPackageDayToUse, employeeParameters, dtEmployee);

                                }
                            }

                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Calc package hours for employee: " + dtEmployee.Rows[0]["name"]?.ToString() + ", date: " + date.ToString("yyyy-MM-dd") + ", ID: " + idEmployee);

                            // Signed minutes for the day: positive is a credit to the package and
                            // negative a debit. It starts at 0, so a day matching neither list
                            // leaves nothing new to insert.
                            int valueToUpdate = 0;

                            // GetDayOhWeek receives isHoliday, and the day code it returns is
                            // matched against two separate settings: one listing days that may
                            // earn credit and one listing days that may take debits. A day can be
                            // in both lists, in one, or in neither, and each flag gates its own
                            // half below.
                            string dayOfWeek = SharedUtils.GetDayOhWeek(isHoliday, date);
                            bool isPositiveHourPackageDay = employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(dayOfWeek);
                            bool isNegativeHourPackageDay = employeeParameters.EmployeeParametersDto.HourPackageDayToUseNegative.Contains(dayOfWeek);
                            if (isPositiveHourPackageDay || isNegativeHourPackageDay)
                            { 
                                //Not work day will ignore positive values, but can add negative (reason uninsured and not justified is done later
                                if (!string.IsNullOrEmpty(idWorkResume))
                                {
                                    //Verify if package hours...
                                    if (employeeParameters.EmployeeParametersDto.HourPackageNotCountNightWork)
                                    {
                                        // When night work is excluded, night time is taken off the
                                        // extra hours, so 03:00 extra with 01:00 night leaves
                                        // 02:00. If night time equals or exceeds the extra time,
                                        // the extra hours become a DateTime whose time part is
                                        // 00:00, and no credit follows.
                                        if (extraNight >= extraHours) //We can not count with more value
                                            extraHours = new DateTime(2000, 1, 1);
                                        else
                                            extraHours = extraHours.Value.AddHours(-extraNight.Value.Hour).AddMinutes(-extraNight.Value.Minute).AddSeconds(-extraNight.Value.Second);
                                    }

                                    if (isPositiveHourPackageDay)
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee work on this day. Total extra hours to process: " + extraHours.Value.ToString("HH:mm:ss"));

                                        // On a holiday with the full-day option, the credit is the
                                        // whole effective time in minutes (08:45 gives 525), and
                                        // the extra-hour rules below are not consulted.
                                        if (employeeParameters.EmployeeParametersDto.HourPackageFullDayHoliday && isHoliday)
                                        {
                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "It's holiday, and option hourPackageFullDayHoliday is active!");
                                            valueToUpdate = efectiveWorkHours.Value.Hour * 60 + efectiveWorkHours.Value.Minute;
                                        }
                                        else if (extraHours.Value.Hour > 0 || extraHours.Value.Minute > 0 || extraHours.Value.Second > 0)
                                        {
                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employees made extra hours! Going to Package hours!");

                                            // For day code "1" with the different-Sunday option,
                                            // the options are tried in the order full day, half
                                            // day, fixed value. The first one set decides, and
                                            // with none set the credit stays 0. These values come
                                            // from the minimum work time, not from the extra
                                            // hours.
                                            if (dayOfWeek.Equals("1") && _logic.Parameters.ParametersDto.HourPackageDifferentValueSunday)
                                            {
                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Day of week sunday and have different value to Sunday!");

                                                if (_logic.Parameters.ParametersDto.HourPackageFullDaySunday)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Add full day of work!");
                                                    valueToUpdate = (minWorkHours.Value.Hour * 60) + minWorkHours.Value.Minute;
                                                }
                                                else if (_logic.Parameters.ParametersDto.HourPackageHalfDaySunday)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Add half day of work!");
                                                    // Integer division rounds down, so a 07:45 minimum
                                                    // (465 minutes) gives 232.
                                                    valueToUpdate = ((minWorkHours.Value.Hour * 60) + minWorkHours.Value.Minute) / 2;
                                                }
                                                else if (_logic.Parameters.ParametersDto.HourPackageFixedValueSunday)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Add fixed value of work!");
                                                    valueToUpdate = _logic.Parameters.ParametersDto.HourPackageFixedValueSundayMinutes;
                                                }
                                            }
                                            else
                                            {
                                                // Whole extra time in minutes, so 01:30 gives 90.
                                                // The else-if chain below applies only the first
                                                // split rule whose setting is active; the rest are
                                                // ignored.
                                                int value = (extraHours.Value.Hour * 60) + extraHours.Value.Minute;
                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Normal package hours, value to process: " + value);

                                                // A set number of first minutes stays as paid extra
                                                // time, and only the rest goes to the package. For
                                                // example, 90 minutes with 60 reserved credits 30
                                                // and rewrites the work resume's displayed extra
                                                // hours to 01:00. When nothing remains, the credit
                                                // is 0 and the display is left as it was.
                                                if (employeeParameters.EmployeeParametersDto.HourPackageFirstToExtraHours > 0)
                                                {
                                                    value = value - employeeParameters.EmployeeParametersDto.HourPackageFirstToExtraHours;
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "First " + employeeParameters.EmployeeParametersDto.HourPackageFirstToExtraHours + " minutes are for extra hours, remaining: " + value);
                                                    if (value > 0)
                                                    {
                                                        valueToUpdate = value;
                                                        var minutes = TimeSpan.FromMinutes(employeeParameters.EmployeeParametersDto.HourPackageFirstToExtraHours);
                                                        // The display value is the minimum date plus the
                                                        // reserved minutes, passed together with the same
                                                        // minutes as hh:mm text.
                                                        _logic.DbMethods.changeWorkResumeExtraHoursToDisplay(idWorkResume, SharedUtils.GetMinimunDate().Add(minutes), minutes.ToString(@"hh\:mm"));
                                                    }
                                                    else
                                                    {
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Does not remaining any value to package hours!");
                                                        valueToUpdate = 0;
                                                    }
                                                }
                                                else if (employeeParameters.EmployeeParametersDto.HourPackageFirstToPackageHours > 0)
                                                {
                                                    value = value - employeeParameters.EmployeeParametersDto.HourPackageFirstToPackageHours;
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "First " + employeeParameters.EmployeeParametersDto.HourPackageFirstToPackageHours + " minutes are for package hours, remaining: " + value);
                                                    if (value > 0)
                                                    {
                                                        valueToUpdate = employeeParameters.EmployeeParametersDto.HourPackageFirstToPackageHours;
                                                        var minutes = TimeSpan.FromMinutes(value);
                                                        _logic.DbMethods.changeWorkResumeExtraHoursToDisplay(idWorkResume, SharedUtils.GetMinimunDate().Add(minutes), minutes.ToString(@"hh\:mm"));
                                                    }
                                                    else
                                                    {
                                                        valueToUpdate = value + employeeParameters.EmployeeParametersDto.HourPackageFirstToPackageHours;
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Does not remaining any value to extra hours!");
                                                        _logic.DbMethods.changeWorkResumeExtraHoursToDisplay(idWorkResume, new DateTime(2001, 1, 1), "00:00");
                                                    }
                                                }
                                                else if (employeeParameters.EmployeeParametersDto.HoursPackagePercent > 0)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "First " + employeeParameters.EmployeeParametersDto.HoursPackagePercent + " percent are for package hours!");
                                                    valueToUpdate = (int)(((double)employeeParameters.EmployeeParametersDto.HoursPackagePercent / 100) * value);
                                                    value = value - valueToUpdate;
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Value of packageHours: " + employeeParameters.EmployeeParametersDto.HoursPackagePercent + ", value of extra hours: " + value);
                                                    var minutes = TimeSpan.FromMinutes(value);
                                                    _logic.DbMethods.changeWorkResumeExtraHoursToDisplay(idWorkResume, SharedUtils.GetMinimunDate().Add(minutes), minutes.ToString(@"hh\:mm"));
                                                }
                                                else if (employeeParameters.EmployeeParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours > 0 && (employeeParameters.EmployeeParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Contains(dayOfWeek)))
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Only count " + employeeParameters.EmployeeParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours + " of each extra hours for package hours!");
                                                    valueToUpdate = (employeeParameters.EmployeeParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours * extraHours.Value.Hour);
                                                }
                                                else if (employeeParameters.EmployeeParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Only remain unrounded extra hours counts for package hours!");
                                                    DateTime newExtraHours = extraHours.Value;
                                                    if (_logic.Parameters.ParametersDto.RoundExtraHours)
                                                    {
                                                        // The loop rounds the minute part down to a multiple
                                                        // of the minimum step. With a step of 15, nrTimes is
                                                        // 4: index 0 clears minutes 1 to 14, index 2 moves
                                                        // 37 to 30, and so on. The strict comparisons leave
                                                        // exact multiples such as 30 untouched, and seconds
                                                        // are cleared only when a minute is rounded.
                                                        int minTimeForExtraHours = Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);
                                                        int nrTimes = 60 / minTimeForExtraHours;

                                                        for (int i = 0; i < nrTimes; i++)
                                                        {
                                                            if (i == 0)
                                                            {
                                                                if (newExtraHours.Minute > 0 && newExtraHours.Minute < minTimeForExtraHours)
                                                                {
                                                                    newExtraHours = newExtraHours.AddMinutes(-newExtraHours.Minute);
                                                                    newExtraHours = newExtraHours.AddSeconds(-newExtraHours.Second);
                                                                }
                                                            }
                                                            else if (newExtraHours.Minute > (minTimeForExtraHours * i) && newExtraHours.Minute < (minTimeForExtraHours * (i + 1)))
                                                            {
                                                                int minutes = newExtraHours.Minute;
                                                                newExtraHours = newExtraHours.AddMinutes((minTimeForExtraHours * i) - minutes);
                                                                newExtraHours = newExtraHours.AddSeconds(-newExtraHours.Second);
                                                            }
                                                        }
                                                    }

                                                    // The credit is the original minus the rounded copy.
                                                    // With a 15-minute step, 01:37 rounds to 01:30 and
                                                    // leaves 00:07, so 7 minutes are credited.
                                                    newExtraHours = extraHours.Value.AddHours(-newExtraHours.Hour).AddMinutes(-newExtraHours.Minute).AddSeconds(-newExtraHours.Second);
                                                    valueToUpdate = (newExtraHours.Hour * 60) + newExtraHours.Minute;
                                                    if (valueToUpdate < 0)
                                                        valueToUpdate = 0;
                                                }
                                                else
                                                {
                                                    // With no split rule active, the whole extra time in
                                                    // hours and minutes goes to the package.
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "All value to package hours!");
                                                    valueToUpdate = (extraHours.Value.Hour * 60) + extraHours.Value.Minute;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee does not have extra hours on this day");
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee does not have option to add positive value on this day");
                                    }
                                }

                                // Debits apply only on a listed debit day and only when the
                                // employee has a schedule, because absences are looked up between
                                // that schedule's start and end of day.
                                if (isNegativeHourPackageDay) //Can not discount if on work day
                                {
                                    //Verify is has absence to ignore
                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Check absences");
                                    if (schedule.EmployeeHasSchedule)
                                    {
                                        // The current package balance is read once. Each
                                        // discounted absence below lowers this local copy, so
                                        // later rows are checked against what is left.
                                        int totalHourPackage = getTotalHourPackage(idEmployee, employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes, employeeParameters.EmployeeParametersDto.HourPackageMaxMonthPass, employeeParameters.EmployeeParametersDto.HourPackageMaxQuarterPass, monthlyMinMinutes);


                                        // Set when any absence or late is moved to the package;
                                        // once set, it turns off the short-work debit further
                                        // down.
                                        bool discountAbsences = false;
                                        // From here the variable holds absence rows instead of
                                        // work-resume rows; the holiday section below relies on
                                        // this when deciding whether to query again.
                                        dtWorkresume = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, date, schedule.SchedulesDto.Isento, false, true);
                                        if (dtWorkresume != null && dtWorkresume.Rows.Count > 0) //If exists absences verify values to discount
                                        {
                                            for (int i = 0; i < dtWorkresume.Rows.Count; i++)
                                            {
                                                // These defaults hold for whichever conversion
                                                // fails: no direct package discount, and the absence
                                                // counts toward effective time. The error is logged
                                                // and the row is still processed.
                                                bool discountAbsence = false; //Because we are on dc
                                                bool discountFromPackageHours = false;
                                                bool addToEffectiveHours = true;

                                                try
                                                {
                                                    discountFromPackageHours = Convert.ToBoolean(dtWorkresume.Rows[i]["discountFromPackageHours"]);
                                                    addToEffectiveHours = Convert.ToBoolean(dtWorkresume.Rows[i]["addToEffectiveHours"]);
                                                }
                                                catch (Exception ex)
                                                {                                                    
                                                    Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "", ex);
                                                }

                                                // Absence length in minutes from the row's hours and
                                                // minutes columns, so 1 and 20 give 80.
                                                int minutesAbsence = (Convert.ToInt32(dtWorkresume.Rows[i]["hours"]) * 60) + Convert.ToInt32(dtWorkresume.Rows[i]["minutes"]);

                                                // Two absence reasons, compared by id, take the
                                                // automatic-absence path, and lates take their own
                                                // path. Any other reason is handled by its own
                                                // discount and effective-time flags.
                                                if (dtWorkresume.Rows[i]["idReason"].ToString() == Oids.oidReasonsFault || dtWorkresume.Rows[i]["idReason"].ToString() == Oids.oidReasonsEarlyExit) //Absences or Sick Leave
                                                {
                                                    if (employeeParameters.EmployeeParametersDto.HourPackageUseAutomaticallyAbsences)
                                                    {
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Discount hours for the absence");
                                                        // An absence at least as long as the minimum work
                                                        // day is debited only if full-day discounts are
                                                        // allowed, and then without checking the balance.
                                                        // Shorter absences must fit the remaining balance
                                                        // unless negative balances are allowed.
                                                        if ((minWorkHours.Value.Hour * 60) + minWorkHours.Value.Minute <= minutesAbsence) //Absences have over a day of work 
                                                        {
                                                            if (employeeParameters.EmployeeParametersDto.HourPackagePermitDiscountFullDayOfAbsence)
                                                            {
                                                                discountAbsence = true;
                                                                discountAbsences = true;
                                                            }
                                                        }
                                                        else if (minutesAbsence > totalHourPackage) //verify if absences has more value then " has
                                                        {
                                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Not enough package hours to discount! minutesAbsence: " + minutesAbsence + ", totalHoursPackage: " + totalHourPackage);
                                                            if (employeeParameters.EmployeeParametersDto.HoursPackageNegativeValues)
                                                            {
                                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Is permited to have negative values, continue processing");
                                                                discountAbsence = true;
                                                                discountAbsences = true;
                                                            }
                                                            else
                                                            { //Keep the delay, ignoring the justification
                                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Is not permited to have negative values, ignore justification");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            discountAbsence = true;
                                                            discountAbsences = true;
                                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee has value to discount on absence");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Not allow to automatic discount on absences");
                                                    }
                                                }
                                                else if (dtWorkresume.Rows[i]["idReason"].ToString() == Oids.oidReasonsLate) //Lates
                                                {
                                                    // Lates follow the same balance rule as shorter
                                                    // absences, with no full-day case.
                                                    if (employeeParameters.EmployeeParametersDto.HourPackageUseAutomaticallyDelays)
                                                    {
                                                        //We have to automatiicaly discount on entry or exit type
                                                        if (minutesAbsence > totalHourPackage) //verify if absences has more value then " has
                                                        {
                                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Not enough package hours to discount! minutesAbsence: " + minutesAbsence + ", totalHoursPackage: " + totalHourPackage);
                                                            if (employeeParameters.EmployeeParametersDto.HoursPackageNegativeValues)
                                                            {
                                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Is permited to have negative values, continue processing");
                                                                discountAbsence = true;
                                                                discountAbsences = true;
                                                            }
                                                            else
                                                            { //Keep the delay, ignoring the justification
                                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Is not permited to have negative values, ignore justification");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            discountAbsence = true;
                                                            discountAbsences = true;
                                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee has value to discount on lates");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Not allow to automatic discount on lates");
                                                    }
                                                }
                                                else if (discountFromPackageHours)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employees have package hours absence that discount");

                                                    valueToUpdate -= (Convert.ToInt32(dtWorkresume.Rows[i]["hours"]) * 60) + Convert.ToInt32(dtWorkresume.Rows[i]["minutes"]);
                                                    // Adding the absence to effective time makes the
                                                    // short-work check below count it as worked; for
                                                    // example, 07:00 effective plus a 01:00 absence
                                                    // reads as 08:00.
                                                    if (addToEffectiveHours)
                                                        efectiveWorkHours = efectiveWorkHours.Value.AddHours(Convert.ToInt32(dtWorkresume.Rows[i]["hours"])).AddMinutes(Convert.ToInt32(dtWorkresume.Rows[i]["minutes"]));
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employees have justified absence that does not discount");
                                                    if (addToEffectiveHours)
                                                        efectiveWorkHours = efectiveWorkHours.Value.AddHours(Convert.ToInt32(dtWorkresume.Rows[i]["hours"])).AddMinutes(Convert.ToInt32(dtWorkresume.Rows[i]["minutes"]));
                                                }

                                                // A discounted absence is debited, lowers the
                                                // running balance, and has its reason changed to the
                                                // hours-balance reason, after which
                                                // UpdateAbsencesInfo runs once per discounted row.
                                                // With a balance of 100 and two 60-minute lates, the
                                                // first is taken (balance 40). The second, at 60 >
                                                // 40, is left unless negatives are allowed.
                                                if (discountAbsence) //Discount
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Discount hours for the delay : " + minutesAbsence);

                                                    valueToUpdate -= (Convert.ToInt32(dtWorkresume.Rows[i]["hours"]) * 60) + Convert.ToInt32(dtWorkresume.Rows[i]["minutes"]);
                                                    totalHourPackage -= minutesAbsence;
                                                    _logic.DbMethods.updateAbsencesReason(dtWorkresume.Rows[i]["idAbsences"].ToString(), Oids.oidReasonsHoursBalance);
                                                    UpdateAbsencesInfo(idEmployee, date);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employees does not have absences");
                                        }

                                        //Verify if work normal effective hours
                                        if (employeeParameters.EmployeeParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork && !discountAbsences)
                                        {
                                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Check if employee work less than expected");
                                            TimeSpan ts = minWorkHours.Value.TimeOfDay;
                                            TimeSpan tsEffective = efectiveWorkHours.Value.TimeOfDay;
                                            Log.Debug(string.Format("tsExpected: {0}, tsEffective: {1}", ts.ToString(@"hh\:mm"), tsEffective.ToString(@"hh\:mm")));
                                            if (ts > tsEffective)
                                            {
                                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee work less than expected, discount from package hours");
                                                TimeSpan diff = ts - tsEffective;
                                                bool discountEffectiveWork = true;
                                                if (_logic.Parameters.ParametersDto.MaxAbsencesWorkDays > 0) //Employees have tolerance, verify if greater
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee has tolerance, check if greater");
                                                    TimeSpan tolerance = TimeSpan.FromMinutes(_logic.Parameters.ParametersDto.MaxAbsencesWorkDays);
                                                    if (diff < tolerance)
                                                    {
                                                        discountEffectiveWork = false;
                                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Tolerance is greater, do not discount");
                                                    }
                                                }

                                                if (discountEffectiveWork)
                                                {
                                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Value to discount: " + ((int)diff.TotalMinutes));
                                                    valueToUpdate -= (int)diff.TotalMinutes;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Employee does not have option to add negative value on this day");
                                }

                                // On a holiday, a fixed credit becomes a floor once enough time
                                // was worked. For example, a fixed value of 240 with a minimum of
                                // 120, 05:00 effective (300 minutes) and a current value of 90
                                // gives 240. This runs before the holiday reason bonuses, which
                                // are then added on top.
                                if (isHoliday && employeeParameters.EmployeeParametersDto.HourPackageHolidayFixedValue>0)
                                {
                                    if (efectiveWorkHours.Value.TimeOfDay.TotalMinutes >= employeeParameters.EmployeeParametersDto.HourPackageHolidayMinTimeToUseFixedValue && valueToUpdate < employeeParameters.EmployeeParametersDto.HourPackageHolidayFixedValue)
                                        valueToUpdate= employeeParameters.EmployeeParametersDto.HourPackageHolidayFixedValue;
                                }

                                //Verify if it's holiday and reasons ignore like medical leave
                                if (isHoliday)
                                {
                                    // Holiday bonuses come from the reasons configuration. The
                                    // first absence row whose reason has a configured entry adds
                                    // that entry's minutes and the loop stops there, so several
                                    // matching absences add only one bonus.
                                    DataTable dtHoursPackageReasons = _logic.DbMethods.GetAllHoursPackageReasonsConfigurations();
                                    if (dtHoursPackageReasons != null && dtHoursPackageReasons.Rows.Count > 0)
                                    {
                                        // The absence rows from the debit section are reused only
                                        // when that section ran, which needs both a debit day and
                                        // a schedule. Otherwise the variable is null or still
                                        // holds work-resume rows, so absences are queried again.
                                        if(dtWorkresume==null || !(isNegativeHourPackageDay && schedule.EmployeeHasSchedule))
                                            dtWorkresume = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, date, schedule.SchedulesDto.Isento, false, true);
                                        if (dtWorkresume != null && dtWorkresume.Rows.Count > 0)
                                        {
                                            foreach (DataRow dr in dtWorkresume.Rows)
                                            {
                                                // The reason id is placed into a DataTable.Select
                                                // filter, and only the first matching configuration
                                                // row is read.
                                                DataRow[] foundRows = dtHoursPackageReasons.Select(string.Format("idReasons = '{0}'", dr["idReason"]));
                                                if (foundRows != null && foundRows.Length > 0)
                                                {
                                                    valueToUpdate += Convert.ToInt32(foundRows[0]["numberMinutes"]);
                                                    break;
                                                }
                                            }
                                        }
                                        // A configuration row stored under this fixed id gives the
                                        // minutes added when the employee has any vacation row for
                                        // the date; this is separate from the absence bonus above.
                                        DataRow[] newrow = dtHoursPackageReasons.Select("idReasons = '00000000-0000-0000-0000-000000000000'");
                                        if(newrow!=null && newrow.Length>0)
                                        {
                                            DataTable dtVac = _logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date);
                                            if(dtVac!=null && dtVac.Rows.Count>0)
                                            valueToUpdate += Convert.ToInt32(newrow[0]["numberMinutes"]);
                                        }

                                    }

                                }


                                // Multipliers touch only positive totals, and only the first
                                // matching case applies: holiday percentage, then Sunday, then
                                // Saturday, then the hour tiers. Integer arithmetic truncates, so
                                // 100 minutes at 150 percent gives 150 and 7 minutes at 150 gives
                                // 10.
                                if (valueToUpdate > 0)
                                {
                                    if (isHoliday && employeeParameters.EmployeeParametersDto.HourPackageHolidayPercentage > 0)
                                    {
                                        valueToUpdate = (valueToUpdate * employeeParameters.EmployeeParametersDto.HourPackageHolidayPercentage) / 100;
                                    }
                                    else if (dayOfWeek == "1" && employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(dayOfWeek) && employeeParameters.EmployeeParametersDto.HourPackageSundayPercentage > 0)
                                    {
                                        valueToUpdate = (valueToUpdate * employeeParameters.EmployeeParametersDto.HourPackageSundayPercentage) / 100;
                                    }
                                    else if (dayOfWeek == "7" && employeeParameters.EmployeeParametersDto.HourPackageDayToUse.Contains(dayOfWeek) && employeeParameters.EmployeeParametersDto.HourPackageSaturdayPercentage > 0)
                                    {
                                        valueToUpdate = (valueToUpdate * employeeParameters.EmployeeParametersDto.HourPackageSaturdayPercentage) / 100;
                                    }
                                    else if (employeeParameters.EmployeeParametersDto.HourPackageFirstHourPercentage > 0 || employeeParameters.EmployeeParametersDto.HourPackageSecondHourPercentage > 0 || employeeParameters.EmployeeParametersDto.HourPackageThirdHourPercentage > 0)
                                    {
                                        // Tiers split the credit into the first hour, the second
                                        // hour, and everything over 120 minutes, each with its own
                                        // percentage, e.g. 150 min at 100/150/200% gives 60 + 90 +
                                        // 60 = 210. A tier with a 0% setting is not split off and
                                        // falls into the tier below it. A first-hour setting
                                        // of 0% leaves that share unscaled.
                                        int firstHours = 0, secondHours = 0, thirdHours = 0;

                                        // Example with the third tier off: 90 minutes at 100/150/0
                                        // percent skips the first test. The second hour gives 30 ×
                                        // 150 / 100 = 45, the first hour gives 60, and the total
                                        // is 105.
                                        if (valueToUpdate > 120 && employeeParameters.EmployeeParametersDto.HourPackageThirdHourPercentage > 0)
                                        {
                                            thirdHours = valueToUpdate - 120;
                                            valueToUpdate = 120;
                                            thirdHours = (thirdHours * employeeParameters.EmployeeParametersDto.HourPackageThirdHourPercentage) / 100;
                                        }
                                        if (valueToUpdate > 60 && employeeParameters.EmployeeParametersDto.HourPackageSecondHourPercentage > 0)
                                        {
                                            secondHours = valueToUpdate - 60;
                                            valueToUpdate = 60;
                                            secondHours = (secondHours * employeeParameters.EmployeeParametersDto.HourPackageSecondHourPercentage) / 100;
                                        }

                                        if (valueToUpdate > 0 && employeeParameters.EmployeeParametersDto.HourPackageFirstHourPercentage > 0)
                                        {
                                            firstHours = valueToUpdate;
                                            firstHours = (firstHours * employeeParameters.EmployeeParametersDto.HourPackageFirstHourPercentage) / 100;
                                        }
                                        else
                                            firstHours = valueToUpdate;


                                        valueToUpdate = firstHours + secondHours + thirdHours;

                                    }
                                }
                                // The month's stored package total so far, used by both monthly
                                // limits; the query takes the day as well as month and year. A
                                // null or non-numeric first cell counts as 0.
                                DataTable dtMonthPackageHours = _logic.DbMethods.GetTotalHoursPackageFromMonthOfEmployee(idEmployee, date.Month, date.Year, date.Day);

                                int monthValue = 0;
                                if (dtMonthPackageHours.Rows.Count > 0)
                                {
                                    try
                                    {
                                        monthValue = Convert.ToInt32(dtMonthPackageHours.Rows[0][0]);
                                    }
                                    catch
                                    {
                                        monthValue = 0;
                                    }
                                }
                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "value To Update before conditions: " + valueToUpdate);
                                //If negative we do not want to verify max day and max month, but yes max day to discount and not less than
                                if (valueToUpdate < 0)
                                {
                                    // Debits are capped by the daily floor first, so -150 against
                                    // a -120 floor becomes -120; the monthly floor is applied
                                    // afterwards.
                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Negative value, has to discount");
                                    if (valueToUpdate < daysMinMinutes && daysMinMinutes < 0)
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Minutes to discount greater than the defined for the day!:   " + valueToUpdate + "  <  " + daysMinMinutes);
                                        valueToUpdate = daysMinMinutes;
                                    }

                                    // The monthly floor uses the setting forced negative above,
                                    // so it applies whether stored as a positive or a negative
                                    // number.
                                    if (valueToUpdate + monthValue < monthlyMinMinutes && monthlyMinMinutes < 0)
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Minutes to discount greater than the defined to the max of the month, valueToUpdate: " + valueToUpdate + " + monthValue: " + monthValue + "  >  " + employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutesNegative);
                                        // Debits only up to the remaining room, e.g. a -600 limit
                                        // with -550 already used allows at most -50. If the month
                                        // is already past the limit, nothing more is debited.
                                        valueToUpdate = Math.Min(0, monthlyMinMinutes - monthValue);
                                    }
                                }
                                else if (valueToUpdate >= employeeParameters.EmployeeParametersDto.HourPackageMinDayMinutes) //Enough minutes to count, will verify max minutes in a day and month
                                {
                                    // Rounding happens before the caps. With a 15-minute block, 50
                                    // leaves a remainder of 5: rounding down gives 45 and rounding
                                    // up gives 60, and with neither direction set the value is
                                    // unchanged. The day and month caps can still produce a value
                                    // that is not a multiple of the block.
                                    if (_logic.Parameters.ParametersDto.HourPackageRoundValues)
                                    {
                                        int roundBlock = _logic.Parameters.ParametersDto.HourPackageRoundValuesBlock;
                                        int remaining = valueToUpdate % roundBlock;
                                        if (_logic.Parameters.ParametersDto.HourPackageRoundLower)
                                        {
                                            valueToUpdate -= remaining;
                                        }
                                        else if (_logic.Parameters.ParametersDto.HourPackageRoundHigher && remaining > 0)
                                        {
                                            valueToUpdate += roundBlock - remaining;
                                        }
                                    }

                                    // Daily cap, ignored when set to 0 or less, so 300 against a
                                    // cap of 240 becomes 240.
                                    if (valueToUpdate > employeeParameters.EmployeeParametersDto.HourPackageMaxDayMinutes && employeeParameters.EmployeeParametersDto.HourPackageMaxDayMinutes > 0)
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Minutes to add greater than the defined for the day!:   " + valueToUpdate + "  >  " + employeeParameters.EmployeeParametersDto.HourPackageMaxDayMinutes);
                                        valueToUpdate = employeeParameters.EmployeeParametersDto.HourPackageMaxDayMinutes;
                                    }

                                    if (valueToUpdate + monthValue > employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes && employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes > 0)
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Minutes to add greater than the defined to the max of the month, valueToUpdate: " + valueToUpdate + " + monthValue: " + monthValue + "  >  " + employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes);
                                        // Credits only up to the remaining monthly room. If the
                                        // month is already over the limit, the credit becomes
                                        // zero.
                                        valueToUpdate = Math.Max(0, employeeParameters.EmployeeParametersDto.HourPackageMaxMonthMinutes - monthValue);
                                    }

                                }
                                else
                                {
                                    valueToUpdate = 0;
                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Not enough minutes to count to package hours!");
                                }
                                 
                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "value To Update after conditions: " + valueToUpdate);
                            }
                            else
                            {
                                // The day is in neither list, so valueToUpdate stays 0.
                                Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "This day is not day of package hours");
                            }

                            // With no stored row, a new one is inserted only for a nonzero value,
                            // using the approval and justification flags from the employee's
                            // parameters. An existing unlocked row is overwritten even with 0, so
                            // a day whose value drops to 0 ends with a stored 0.
                            if ( dtPackageHoursLocked == null || dtPackageHoursLocked.Rows.Count == 0) //If not locked and not exists can insert
                            {

                                if (valueToUpdate != 0)
                                _logic.DbMethods.InsertHoursPackageResume(idEmployee, valueToUpdate, date, employeeParameters.EmployeeParametersDto.HoursPackageAutomaticallyApproved, Oids.oidTypeHoursPackageRealPackageHours, !employeeParameters.EmployeeParametersDto.HourPackageNeedEmployeeJustification);
                            }
                            else // if exists but not locked will update
                            {
                                //Update
                                _logic.DbMethods.UpdateHoursPackageResume(dtPackageHoursLocked.Rows[0]["idHoursPackageResume"].ToString(), valueToUpdate);
                            }
                            // Runs after the insert-or-update step in this branch, including when
                            // no row was written.
                            updateHoursPackageTable(idEmployee, date, employeeParameters, dtEmployee);
                        }

                        // Reached by package and non-package employees alike once the try block
                        // completes.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Errors in the calculation or the database writes are logged here, and
                        // control then continues to the final return true, so the caller still
                        // sees true.
                        Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "saveWorkResume: if (_logic.Parameters.ParametersDto.DefaultHourPackage)  ", ex);
                    }
                }
            }

            // Reached when the feature is off, when the employee row is missing, or after an
            // exception was logged.
            return true;

        }
    }
}
