using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace time.track.logic
{
    /// <summary>
    /// The rest of Utils used by the report pages: the whole days of an absence and the text of
    /// the vacation days of a month.
    /// </summary>
    public static partial class Utils
    {
        #region Reports

        /// <summary>
        /// Number of whole days of an absence row (startDate, endDate, hours, minutes, idEmployee).
        /// An absence given in hours or minutes is part of a day and has no whole day. Otherwise
        /// each date from start to end counts when the employee's work resume of that date
        /// expects work; a date without a work resume row counts too, since it was not computed.
        /// </summary>
        /// <param name="absence">Row of the absence</param>
        /// <param name="workResume">Work resume (idEmployee, date, expectedWorkHours) of the period</param>
        /// <returns>Whole days of the absence</returns>
        public static int GetAbsenceFullDay(DataRow absence, DataTable workResume)
        {
            int hours = absence.Table.Columns.Contains("hours") && absence["hours"] != DBNull.Value ? Convert.ToInt32(absence["hours"]) : 0;
            int minutes = absence.Table.Columns.Contains("minutes") && absence["minutes"] != DBNull.Value ? Convert.ToInt32(absence["minutes"]) : 0;
            if (hours > 0 || minutes > 0)
            {
                return 0;
            }

            DateTime start = Convert.ToDateTime(absence["startDate"]).Date;
            DateTime end = absence["endDate"] == DBNull.Value ? start : Convert.ToDateTime(absence["endDate"]).Date;
            string idEmployee = absence.Table.Columns.Contains("idEmployee") ? absence["idEmployee"].ToString() : "";

            int days = 0;
            for (DateTime day = start; day <= end; day = day.AddDays(1))
            {
                DataRow dayResume = null;
                if (workResume != null && workResume.Columns.Contains("date") && workResume.Columns.Contains("idEmployee"))
                {
                    dayResume = workResume.Rows.Cast<DataRow>().FirstOrDefault(r =>
                        r["date"] != DBNull.Value && Convert.ToDateTime(r["date"]).Date == day &&
                        string.Equals(r["idEmployee"].ToString(), idEmployee, StringComparison.OrdinalIgnoreCase));
                }

                if (dayResume == null)
                {
                    days++;
                }
                else if (workResume.Columns.Contains("expectedWorkHours") && dayResume["expectedWorkHours"] != DBNull.Value
                    && Convert.ToDateTime(dayResume["expectedWorkHours"]).TimeOfDay > TimeSpan.Zero)
                {
                    days++;
                }
            }
            return days;
        }

        /// <summary>
        /// Text of the vacation days of an employee in a month: consecutive days as a period
        /// ("1-3; 6-7"). With groupConsecutivePeriods, periods apart only by weekend days and
        /// holidays of the employee are one period ("1-7"); with showPeriodTotal each period
        /// shows its number of vacation days ("1-7[5]").
        /// </summary>
        /// <param name="logic">Logic, for the employee's holidays</param>
        /// <param name="idEmployee">Employee</param>
        /// <param name="month">Month of the days</param>
        /// <param name="year">Year of the days</param>
        /// <param name="days">Vacation days of the month</param>
        /// <param name="showPeriodTotal">Show the days of each period</param>
        /// <param name="groupConsecutivePeriods">Join periods apart only by days off</param>
        /// <returns>Text of vacations</returns>
        public static string BuildVacationsString(Logic logic, string idEmployee, int month, int year, List<int> days, bool showPeriodTotal, bool groupConsecutivePeriods)
        {
            List<int> sorted = days.Distinct().OrderBy(d => d).ToList();
            if (sorted.Count == 0)
            {
                return "";
            }

            // Each period: first day, last day, vacation days inside it.
            var periods = new List<int[]> { new[] { sorted[0], sorted[0], 1 } };
            for (int i = 1; i < sorted.Count; i++)
            {
                int[] last = periods[periods.Count - 1];
                bool join = sorted[i] == last[1] + 1;
                if (!join && groupConsecutivePeriods)
                {
                    join = true;
                    for (int d = last[1] + 1; d < sorted[i] && join; d++)
                    {
                        DateTime date = new DateTime(year, month, d);
                        join = date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday
                            || logic.Core.VerifyHolidays(date, idEmployee);
                    }
                }

                if (join)
                {
                    last[1] = sorted[i];
                    last[2]++;
                }
                else
                {
                    periods.Add(new[] { sorted[i], sorted[i], 1 });
                }
            }

            return string.Join("; ", periods.Select(p =>
                (p[0] == p[1] ? p[0].ToString() : p[0] + "-" + p[1]) + (showPeriodTotal ? "[" + p[2] + "]" : "")));
        }

        #endregion
    }
}
