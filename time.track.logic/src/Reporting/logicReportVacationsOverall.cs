/*
 * Builds a vacation calendar for a range of months in one year. ConsultData recreates its three
 * output tables and works out the month range from period and periodOption. For each month it
 * walks the selected employees, filling each row through FillEmployee and the employee's vacation
 * records. Each marked day is counted into that month's approved or unapproved totals row.
 * FillEmployee looks first in the supplied employees table and falls back to a database lookup.
 * Any exception stops the build at that point.
 */
using System;
using System.Collections;
using System.Data;
using time.track.logic;
using time.track.utils.Shared;

namespace Reporting
{
    /// <summary>
    /// Vacation map of a period: one row per month and employee with each day's mark and colours,
    /// and per month the count of employees on approved and on unapproved vacation each day.
    /// </summary>
    public class logicReportVacationsOverall
    {
        /// <summary>
        /// period: 0 monthly (periodOption is the month, 1 to 12), 1 quarterly and 2 semester
        /// (periodOption is the zero-based quarter or semester), 3 the whole year.
        /// selectedMonths gets one row per month (year, month, monthText); result one row per month
        /// and employee (month, idEmployees, number, rhEmployeeNumber, name, depName, day1..day31 with
        /// day{n}BackColor/day{n}TextColor); resultTotals two rows per month, approved first, then
        /// unapproved. Errors are logged and swallowed, so callers may get partly filled tables.
        /// </summary>
        public static void ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DataTable employees, int year, int period, int periodOption,
            ref DataTable result, ref DataTable resultTotals, ref DataTable selectedMonths)
        {
            try
            {
                // The tables are created afresh on each call, so tables passed in by ref are
                // replaced rather than appended to.
                selectedMonths = new DataTable();
                selectedMonths.Columns.Add("year", typeof(int));
                selectedMonths.Columns.Add("month", typeof(int));
                selectedMonths.Columns.Add("monthText", typeof(string));

                result = new DataTable();
                result.Columns.Add("month", typeof(int));
                result.Columns.Add("idEmployees", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("rhEmployeeNumber", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("depName", typeof(string));

                resultTotals = new DataTable();
                resultTotals.Columns.Add("month", typeof(int));
                resultTotals.Columns.Add("approved", typeof(bool));

                // Every month gets 31 day columns so all months share one schema; days past the
                // month's end are filled later as grey blanks.
                for (int day = 1; day <= 31; day++)
                {
                    result.Columns.Add("day" + day, typeof(string));
                    result.Columns.Add("day" + day + "BackColor", typeof(string));
                    result.Columns.Add("day" + day + "TextColor", typeof(string));
                    resultTotals.Columns.Add("day" + day, typeof(int));
                }

                int firstMonth;
                int lastMonth;
                switch (period)
                {
                    // periodOption is used directly as the month, so a value outside 1 to 12 makes
                    // the DateTime constructor throw, and the catch below ends the build.
                    case 0:
                        firstMonth = periodOption;
                        lastMonth = periodOption;
                        break;
                    case 1:
                        // Quarter example: periodOption 2 gives firstMonth 2*3+1 = 7 and lastMonth
                        // 9, so July to September.
                        firstMonth = periodOption * 3 + 1;
                        lastMonth = firstMonth + 2;
                        break;
                    case 2:
                        // Semester example: periodOption 1 gives months 7 to 12.
                        firstMonth = periodOption * 6 + 1;
                        lastMonth = firstMonth + 5;
                        break;
                    // Any period other than 0, 1 or 2 reports the whole year.
                    default:
                        firstMonth = 1;
                        lastMonth = 12;
                        break;
                }

                string backColor = pLogic.Parameters.ParametersDto.VacationsBackColor;
                string textColor = pLogic.Parameters.ParametersDto.VacationsTextColor;

                for (int month = firstMonth; month <= lastMonth; month++)
                {
                    DateTime start = new DateTime(year, month, 1);
                    // stop is the last day of the month, e.g. for February 2024, 1 March minus one
                    // day gives 29 February; start and stop bound the vacation query.
                    DateTime stop = start.AddMonths(1).AddDays(-1);
                    int daysInMonth = DateTime.DaysInMonth(year, month);

                    // Configured month names are used when the list reaches this month's index;
                    // otherwise the month name comes from the current culture.
                    string monthText = pLogic.Parameters.Months != null && pLogic.Parameters.Months.Count >= month
                        ? pLogic.Parameters.Months[month - 1].ToString()
                        : start.ToString("MMMM");
                    selectedMonths.Rows.Add(year, month, monthText);

                    // Both totals rows start every day at zero so the increments below can convert
                    // the value without meeting DBNull. They are added only after all employees,
                    // keeping the approved row before the unapproved one.
                    DataRow approvedTotals = resultTotals.NewRow();
                    DataRow pendingTotals = resultTotals.NewRow();
                    approvedTotals["month"] = month;
                    approvedTotals["approved"] = true;
                    pendingTotals["month"] = month;
                    pendingTotals["approved"] = false;
                    for (int day = 1; day <= 31; day++)
                    {
                        approvedTotals["day" + day] = 0;
                        pendingTotals["day" + day] = 0;
                    }

                    // Each selected employee gets a row for every month, even with no vacation.
                    foreach (object idEmployee in selectedIdEmployees)
                    {
                        DataRow row = result.NewRow();
                        row["month"] = month;
                        row["idEmployees"] = idEmployee.ToString();
                        // If the employee is found nowhere, number, name and department stay
                        // DBNull.
                        FillEmployee(pLogic, employees, idEmployee.ToString(), row);

                        DataTable vacations = pLogic.DbMethods.getEmployeeVacationsByPeriod(idEmployee.ToString(), start, stop);
                        if (vacations != null)
                        {
                            foreach (DataRow vacation in vacations.Rows)
                            {
                                // Dropping the time part makes the comparison with each midnight
                                // date inclusive at both ends.
                                DateTime vacationStart = SharedUtils.GetDateTime(vacation["startDate"]).Date;
                                DateTime vacationEnd = SharedUtils.GetDateTime(vacation["endDate"]).Date;
                                bool approved = SharedUtils.GetBool(vacation["approved"]);
                                for (int day = 1; day <= daysInMonth; day++)
                                {
                                    DateTime date = new DateTime(year, month, day);
                                    // A day already marked by an earlier record is skipped, so
                                    // overlapping records mark it and count it once. For example,
                                    // two records both covering the 5th add one, not two, to the
                                    // totals.
                                    if (date < vacationStart || date > vacationEnd || row["day" + day] != DBNull.Value)
                                    {
                                        continue;
                                    }
                                    // Approved days take the vacation colours; unapproved ones are
                                    // marked the same and shown in grey.
                                    row["day" + day] = "F";
                                    // An empty configured colour falls back to a white background
                                    // and grey text, even for approved days.
                                    row["day" + day + "BackColor"] = approved && backColor != "" ? backColor : "#FFFFFF";
                                    row["day" + day + "TextColor"] = approved && textColor != "" ? textColor : "#808080";
                                    // The day is counted under the approval state of whichever
                                    // record marked it first.
                                    DataRow totals = approved ? approvedTotals : pendingTotals;
                                    totals["day" + day] = Convert.ToInt32(totals["day" + day]) + 1;
                                }
                            }
                        }

                        // Days with no vacation get empty text and black text colour. Days past
                        // the month's end, such as 30 and 31 in February, get a light grey
                        // background instead of white.
                        for (int day = 1; day <= 31; day++)
                        {
                            if (row["day" + day] == DBNull.Value)
                            {
                                row["day" + day] = "";
                                row["day" + day + "BackColor"] = day <= daysInMonth ? "#FFFFFF" : "#D3D3D3";
                                row["day" + day + "TextColor"] = "#000000";
                            }
                        }
                        result.Rows.Add(row);
                    }

                    resultTotals.Rows.Add(approvedTotals);
                    resultTotals.Rows.Add(pendingTotals);
                }
            }
            catch (Exception ex)
            {
                Log.Error("logicReportVacationsOverall", ex);
            }
        }

        /// <summary>
        /// Number, name and department of the employee: from the employees table given, else read
        /// from the database.
        /// </summary>
        private static void FillEmployee(Logic pLogic, DataTable employees, string idEmployee, DataRow row)
        {
            // Single quotes are doubled so the id cannot break the Select filter string. With no
            // table or no idEmployees column, the search yields nothing and the database lookup
            // runs.
            DataRow[] rows = employees != null && employees.Columns.Contains("idEmployees")
                ? employees.Select(string.Format("idEmployees = '{0}'", idEmployee.Replace("'", "''")))
                : new DataRow[0];
            // Only the first matching row is used.
            DataRow employee = rows.Length > 0 ? rows[0] : null;
            if (employee == null)
            {
                DataTable dtEmployee = pLogic.DbMethods.getEmployee(idEmployee);
                if (dtEmployee == null || dtEmployee.Rows.Count == 0)
                {
                    return;
                }
                employee = dtEmployee.Rows[0];
            }
            // Each column is copied only when the source table has it, so either the supplied
            // table or the database table can serve as the source.
            foreach (string column in new[] { "number", "rhEmployeeNumber", "name" })
            {
                if (employee.Table.Columns.Contains(column))
                {
                    row[column] = employee[column].ToString();
                }
            }
            // The department comes from the first of these columns present, in this order; the
            // break keeps later alternatives from overwriting it.
            foreach (string column in new[] { "depName", "department", "departmentName" })
            {
                if (employee.Table.Columns.Contains(column))
                {
                    row["depName"] = employee[column].ToString();
                    break;
                }
            }
        }
    }
}
