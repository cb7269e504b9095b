/*
 * Fills in an employee work-hours grid that the caller has already built: each row of result
 * carries an employee id and receives per-day cells plus three totals. For every row, the daily
 * work resume of the date range is read. Each day yields a minimum, a worked total and an
 * extra-hours amount, chosen by parameters in pLogic and by the day's schedule, absence, vacation
 * and holiday state. The worked total goes into the cell named after the day of the month, and the
 * three sums are written as hours:minutes text on the row. No rows or columns are added or
 * removed; only cells are set.
 */
using System;
using System.Data;
using time.track.logic;

namespace Reporting
{
    public class logicReportEmployeesWorkHours
    {
        /// <summary>
        /// result must already contain idEmployees, minWorkHours, totalWorkHours, totalExtraHours
        /// and a gridColumnEmployeeDayN column for each day number that can occur, because cells
        /// are assigned by name.
        /// </summary>
        public static void ConsultData(time.track.logic.Logic pLogic, DateTime startDate, DateTime endDate, ref DataTable result)
        {
            for (int index = 0; index < result.Rows.Count; index++)
            {
                string idEmployee = result.Rows[index]["idEmployees"].ToString();
                // The three sums are reset for every employee, so totals never mix rows.
                TimeSpan minWorkHoursTimeSpan = new TimeSpan();
                TimeSpan totalWorkHoursTimeSpan = new TimeSpan();
                TimeSpan totalExtraHoursTimeSpan = new TimeSpan();
                DataTable resumeDt = pLogic.DbMethods.GetWorkResume(startDate, endDate,
                                                                    idEmployee, "",
                                                                    false, false,
                                                                    false, false,
                                                                    false, false);
                // With no resume rows the sums stay zero, so the totals below are written as 00:00
                // and the day cells are left as they were.
                if (resumeDt != null)
                {
                    if (resumeDt.Rows.Count > 0)
                    {
                        for (int y = 0; y < resumeDt.Rows.Count; y++)
                        {
                            DateTime data = Convert.ToDateTime(resumeDt.Rows[y]["date"]);
                            // data and date are read from the same column. The holiday flag feeds
                            // both the minimum adjustment and the choice of which hours to count.
                            bool warrantyHoliday = pLogic.Core.GetHolidayFromWorkResume(resumeDt.Rows[y], data, idEmployee);

                            DateTime date = Convert.ToDateTime(resumeDt.Rows[y]["date"]);
                            DateTime minWorkHours = Convert.ToDateTime(resumeDt.Rows[y]["minWorkHours"]);
                            DateTime effectiveWorkHours = Convert.ToDateTime(resumeDt.Rows[y]["efectiveWorkHours"]);
                            DateTime extraHours = Convert.ToDateTime(resumeDt.Rows[y]["extraHours"]);
                            bool fault = Convert.ToBoolean(resumeDt.Rows[y]["fault"]);
                            bool isento = Convert.ToBoolean(resumeDt.Rows[y]["isento"]);
                            bool isOnVacancies = Convert.ToBoolean(resumeDt.Rows[y]["isOnVacancies"]);


                            try
                            {
                                // An exempt employee with a zero daily minimum gets one fifth of
                                // the weekly minimum from the first schedule row when that row
                                // marks a weekly schedule. This applies only on a weekday that is
                                // not a holiday or vacation and for which HasEmployeeSchedule
                                // reports a schedule.
                                if (isento == true &&
                                    minWorkHours ==
                                    new DateTime(minWorkHours.Year, minWorkHours.Month, minWorkHours.Day, 0, 0, 0))
                                {
                                    if ((!warrantyHoliday) &&
                                        (data.DayOfWeek != DayOfWeek.Saturday) &&
                                        (data.DayOfWeek != DayOfWeek.Sunday) &&
                                        (isOnVacancies == false) &&
                                        (pLogic.Core.HasEmployeeSchedule(idEmployee, data, out var otherDaysSchedule,
                                             out var isWeekPerformed, out var isWeekPerformedOrIsCurrentWeek)))
                                    {
                                        if (otherDaysSchedule != null)
                                        {
                                            if (otherDaysSchedule.Rows.Count > 0)
                                            {
                                                if (Convert.ToBoolean(otherDaysSchedule.Rows[0]["weekSchedule"]) ==
                                                    true)
                                                {
                                                    int workHours = 0;
                                                    try
                                                    {
                                                        DateTime workTime =
                                                            Convert.ToDateTime(otherDaysSchedule.Rows[0][
                                                                "minWeekWorkHours"]);
                                                        // minWeekWorkHours holds a duration stored as a
                                                        // date. Each day of the month past the first adds 24
                                                        // hours to the hour part, and minutes are ignored.
                                                        // Example: day 2 at 16:00 gives 24 + 16 = 40 hours.
                                                        int days = workTime.Day;
                                                        workHours = workTime.Hour;
                                                        while (days > 1)
                                                        {
                                                            workHours = workHours + 24;
                                                            days = days - 1;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // An unreadable weekly value leaves workHours at
                                                        // zero, so the minimum stays unchanged.
                                                        workHours = 0;
                                                    }

                                                    if (workHours > 0)
                                                    {
                                                        // Example: 40 hours gives 8.0 and a minimum of
                                                        // 08:00. 38 hours gives 7.6, which AddHours turns
                                                        // into 07:36.
                                                        double dMins = Math.Round(workHours / 5.0, 2);
                                                        int iMins = Convert.ToInt32((dMins - Math.Truncate(dMins)) * 60);
                                                        minWorkHours = minWorkHours.AddHours(dMins);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception lErr)
                            {
                                // A failure in the adjustment is logged, and the day is still
                                // counted with its unadjusted minimum.
                                time.track.utils.Shared.Log.Error("", lErr);
                            }

                            TimeSpan totalWorkHourForDayTimeSpan = new TimeSpan();
                            // When extras are hidden on scheduled days or not shown, a normally
                            // scheduled day counts only effective hours; that means not
                            // Oids.oidSchedules and no absence, vacation or holiday. Every other
                            // day in that case, and every day otherwise, counts effective plus
                            // extra hours, unless FullEffectiveHours asks for effective hours
                            // only.
                            if (pLogic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule ||
                                (!pLogic.Parameters.ParametersDto
                                     .HourPackageShowExtraHours))
                            {
                                if ((resumeDt.Rows[y]["idSchedule"].ToString() != Oids.oidSchedules)
                                    &&
                                    (!Convert.ToBoolean(resumeDt.Rows[y]["isOnAbsences"]))
                                    && (!Convert.ToBoolean(resumeDt.Rows[y]["isOnVacancies"]))
                                    && (!warrantyHoliday)
                                   )
                                {
                                    // Only the time-of-day parts of the DateTime columns are used,
                                    // so each value is read as a duration below 24 hours.
                                    totalWorkHourForDayTimeSpan = new TimeSpan(effectiveWorkHours.Hour,
                                        effectiveWorkHours.Minute, effectiveWorkHours.Second);
                                }
                                else
                                {
                                    if (pLogic.Parameters.ParametersDto.FullEffectiveHours)
                                    {
                                        totalWorkHourForDayTimeSpan = new TimeSpan(effectiveWorkHours.Hour,
                                            effectiveWorkHours.Minute, effectiveWorkHours.Second);
                                    }
                                    else
                                    {
                                        totalWorkHourForDayTimeSpan = new TimeSpan(effectiveWorkHours.Hour,
                                                                          effectiveWorkHours.Minute,
                                                                          effectiveWorkHours.Second)
                                                                      + new TimeSpan(extraHours.Hour,
                                                                          extraHours.Minute, extraHours.Second);
                                    }
                                }
                            }
                            else
                            {
                                if (pLogic.Parameters.ParametersDto.FullEffectiveHours)
                                {
                                    totalWorkHourForDayTimeSpan = new TimeSpan(effectiveWorkHours.Hour,
                                        effectiveWorkHours.Minute, effectiveWorkHours.Second);
                                }
                                else
                                {
                                    totalWorkHourForDayTimeSpan = new TimeSpan(
                                                                      effectiveWorkHours.Hour,
                                                                      effectiveWorkHours.Minute,
                                                                      effectiveWorkHours.Second)
                                                                  + new TimeSpan(extraHours.Hour,
                                                                      extraHours.Minute, extraHours.Second);
                                }
                            }

                            // Effective plus extra can pass 24 hours, which TimeSpan keeps in
                            // Days. Example: 20:00 plus 05:30 is 1.01:30, shown as 25:30.
                            int totalHoursOnDay = totalWorkHourForDayTimeSpan.Hours +
                                                  totalWorkHourForDayTimeSpan.Days *
                                                  24; //necessários para pormenorizar o calculo do dia a dia
                            // A zero day leaves its cell untouched, so the cell keeps whatever the
                            // caller put there.
                            if ((totalHoursOnDay > 0) || (totalWorkHourForDayTimeSpan.Minutes > 0))
                            {
                                string dayMinuteString = totalWorkHourForDayTimeSpan.Minutes.ToString();
                                if (dayMinuteString.Length < 2)
                                {
                                    dayMinuteString = "0" + dayMinuteString;
                                }

                                // Hours are padded to two digits only below ten, and minutes
                                // always to two. So 7 h 5 min becomes 07:05, and 125 h 0 min
                                // becomes 125:00.
                                result.Rows[index]["gridColumnEmployeeDay" + date.Day.ToString()] =
                                    totalHoursOnDay < 10
                                        ? "0" + totalHoursOnDay.ToString() + ":" + dayMinuteString
                                        : totalHoursOnDay.ToString() + ":" + dayMinuteString;
                            }

                            // The minimum is summed for every resume row, whether or not a day
                            // cell was written.
                            minWorkHoursTimeSpan += new TimeSpan(minWorkHours.Hour, minWorkHours.Minute,
                                minWorkHours.Second);
                            // Seconds are dropped, and the Days part of a daily total over 24
                            // hours is kept, matching the daily column above.
                            totalWorkHoursTimeSpan +=
                                new TimeSpan(totalWorkHourForDayTimeSpan.Days, totalWorkHourForDayTimeSpan.Hours, totalWorkHourForDayTimeSpan.Minutes, 0);

                            // Extra hours go into the extra total when extras are shown globally,
                            // or when the day is a non-scheduled, absence, vacation or holiday
                            // case. This does not depend on FullEffectiveHours, so with that flag
                            // off the same extra hours can count in both the worked total and the
                            // extra total.
                            if ((!pLogic.Parameters.ParametersDto.HiddeExtraHoursOnDayWithSchedule &&
                                 pLogic.Parameters.ParametersDto
                                     .HourPackageShowExtraHours) ||
                                ((resumeDt.Rows[y]["idSchedule"].ToString() ==
                                  Oids.oidSchedules)
                                 || Convert.ToBoolean(resumeDt.Rows[y]["isOnAbsences"])
                                 || Convert.ToBoolean(resumeDt.Rows[y]["isOnVacancies"]) ||
                                 warrantyHoliday)
                            )
                            {
                                totalExtraHoursTimeSpan += new TimeSpan(extraHours.Hour, extraHours.Minute,
                                    extraHours.Second);
                            }
                        }
                    }
                }

                // Whole days are folded back into hours so totals above 24 hours show in full, and
                // seconds are not shown. Example: three 08:00 minimums sum to 1.00:00, written as
                // 24:00.
                int minTotalHours = minWorkHoursTimeSpan.Hours + minWorkHoursTimeSpan.Days * 24;
                int workTotalHours = totalWorkHoursTimeSpan.Hours + totalWorkHoursTimeSpan.Days * 24;
                int extraTotalHours = totalExtraHoursTimeSpan.Hours + totalExtraHoursTimeSpan.Days * 24;

                // Minutes are padded to two digits the same way for all three totals.
                string temp = minWorkHoursTimeSpan.Minutes.ToString();
                if (temp.Length < 2)
                {
                    temp = "0" + temp;
                }

                result.Rows[index]["minWorkHours"] =
                    minTotalHours < 10 ? "0" + minTotalHours.ToString() + ":" + temp : minTotalHours.ToString() + ":" +
                                                                                       temp;
                temp = totalWorkHoursTimeSpan.Minutes.ToString();
                if (temp.Length < 2)
                {
                    temp = "0" + temp;
                }

                result.Rows[index]["totalWorkHours"] = workTotalHours < 10
                    ? "0" + workTotalHours.ToString() + ":" + temp
                    : workTotalHours.ToString() + ":" + temp;
                temp = totalExtraHoursTimeSpan.Minutes.ToString();
                if (temp.Length < 2)
                {
                    temp = "0" + temp;
                }

                result.Rows[index]["totalExtraHours"] =
                    extraTotalHours < 10 ? "0" + extraTotalHours.ToString() + ":" + temp : extraTotalHours.ToString() +
                        ":" + temp;
            }
        }
    }
}
