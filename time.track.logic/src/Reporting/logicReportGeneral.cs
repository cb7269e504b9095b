using System;
using System.Collections;
using System.Linq;
using System.Data;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

namespace Reporting
{
    public partial class logicReportGeneral
    {
        /// <summary>
        /// Returns a one-letter tag for how the movement at the given instant was recorded, or an
        /// empty string when the table is null or has no row at exactly that time.
        /// </summary>
        public static string GetMovementLocation(DataTable dtMovements, DateTime movement)
        {

            string location = "";
            if (dtMovements != null)
            {
                // The match is on the full timestamp to the millisecond, so a movement whose
                // seconds were trimmed elsewhere will not be found here.
                DataRow[] drs = dtMovements.Select(string.Format("date = '{0:yyyy-MM-dd HH:mm:ss.fff}'", movement));
                if (drs != null && drs.Length > 0)
                {
                    string device = drs[0]["device"].ToString();
                    string justification = drs[0]["justification"].ToString();
                    // Any device other than this one yields "(T)"; only for this device does the
                    // justification text choose between "(A)" and "(M)".
                    if (device != Oids.oidDevices)
                        location = "(T)";
                    else
                        if (justification == "Marcação Automática")
                            location = "(A)";
                        else
                            location = "(M)";
                }
            }
            return location;
        }

        /// <summary>
        /// The day resume of the selected employees between two dates, as the portal's day-resume
        /// pages, the treatment grid, the reports page and the service's fortnight report read it.
        /// result gets one row per employee and day of the stored work resume (number, name,
        /// depName, date, schedule, movEntry1..5/movExit1..5 as HH:mm, expectedHours, efectiveHours,
        /// late, lateTime, fault, extraHoursOriginalValue, extraHoursManualValue,
        /// packageHoursBalanceDayOriginal, packageHoursBalanceDayManual, absenceInfo, observations,
        /// closed, closedToEmployees, extraHours (the manual value, else the calculated one), and for the treatment grid idWorkResume, idEmployee, exists,
        /// backColor, textColor, efectiveWorkHoursManual(Value), startOfDay, endOfDay and the stored
        /// m1..m10, then weekDayName and extraInfo (the observations) of the day resume without
        /// extra hours); selectedEmployees one row per employee (idEmployees, number,
        /// name, depName). The summaries of the day resume pages take result's days of one kind:
        /// table3 the days with extra hours (their employees in table8), table4 the days with a
        /// late, table5 the days with a fault (their employees in table9). The other tables are
        /// left as the caller passed them. With showMovementsLocation each movement time carries
        /// its tag from GetMovementLocation; with showMovementsDetailsInObservations or
        /// showMovementsDetails the day's observations end with its movements' times, each with
        /// its terminal or, for one entered by hand, its justification.
        /// Errors are logged and swallowed, so callers may get partly filled tables.
        /// </summary>
        public static void ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, bool showAbsencesColor,
            bool showJustification, bool option1, bool option2, bool showMovementsDetails, bool showMovementsDetailsInObservations,
            ref DataTable result, ref DataTable table2, ref DataTable table3, ref DataTable table4, ref DataTable table5,
            ref DataTable selectedEmployees, ref DataTable table7, ref DataTable table8, ref DataTable table9, ref DataTable table10,
            bool option4, bool extraHours, bool showMovementsLocation, bool zones, bool includeLateOnFault, bool option5)
        {
            try
            {
                result = new DataTable();
                foreach (string column in new[] { "idEmployees", "number", "name", "depName", "date", "schedule" })
                {
                    result.Columns.Add(column, typeof(string));
                }
                for (int i = 1; i <= 5; i++)
                {
                    result.Columns.Add("movEntry" + i, typeof(string));
                    result.Columns.Add("movExit" + i, typeof(string));
                }
                foreach (string column in new[] { "expectedHours", "efectiveHours", "late", "lateTime", "fault", "extraHoursOriginalValue", "extraHoursManualValue",
                    "packageHoursBalanceDayOriginal", "packageHoursBalanceDayManual", "absenceInfo", "observations", "closed", "closedToEmployees" })
                {
                    result.Columns.Add(column, typeof(string));
                }
                // What the treatment grid edits the day by: its row, its employee, its bounds and
                // stored movements, its colours and its manual worked time.
                foreach (string column in new[] { "idWorkResume", "idEmployee", "exists", "backColor", "textColor", "idHoursPackageResume", "efectiveWorkHoursManual", "efectiveWorkHoursManualValue" })
                {
                    result.Columns.Add(column, typeof(string));
                }
                foreach (string column in new[] { "startOfDay", "endOfDay", "m1", "m2", "m3", "m4", "m5", "m6", "m7", "m8", "m9", "m10" })
                {
                    result.Columns.Add(column, typeof(DateTime));
                }
                result.Columns.Add("extraHours", typeof(string));
                result.Columns.Add("weekDayName", typeof(string));
                result.Columns.Add("extraInfo", typeof(string));
                selectedEmployees = new DataTable();
                foreach (string column in new[] { "idEmployees", "number", "name", "depName" })
                {
                    selectedEmployees.Columns.Add(column, typeof(string));
                }
                if (selectedIdEmployees == null || selectedIdEmployees.Count == 0)
                {
                    return;
                }

                string listIdEmployees = string.Join(", ", selectedIdEmployees.Cast<object>().Select(id => "'" + id + "'"));
                DataTable resume = pLogic.DbMethods.GetWorkResume(searchStart.Date, searchStop.Date.AddDays(1).AddSeconds(-1), "", listIdEmployees);
                DataTable movements = showMovementsLocation || showMovementsDetailsInObservations || showMovementsDetails ? pLogic.DbMethods.GetAllEmployeesMovements(listIdEmployees, searchStart.Date, searchStop.Date.AddDays(1).AddSeconds(-1)) : null;

                foreach (object idEmployee in selectedIdEmployees)
                {
                    DataRow[] days = resume == null ? new DataRow[0] : resume.Select(string.Format("idEmployees = '{0}'", idEmployee.ToString().Replace("'", "''")), "date");
                    DataRow employee = days.Length > 0 ? days[0] : null;
                    if (employee == null)
                    {
                        DataTable dtEmployee = pLogic.DbMethods.getEmployee(idEmployee.ToString());
                        if (dtEmployee == null || dtEmployee.Rows.Count == 0)
                        {
                            continue;
                        }
                        employee = dtEmployee.Rows[0];
                    }
                    selectedEmployees.Rows.Add(idEmployee.ToString(), employee["number"].ToString(), employee["name"].ToString(),
                        employee.Table.Columns.Contains("depName") ? employee["depName"].ToString() : employee["department"].ToString());

                    foreach (DataRow day in days)
                    {
                        DataRow row = result.NewRow();
                        row["idEmployees"] = idEmployee.ToString();
                        row["number"] = day["number"].ToString();
                        row["name"] = day["name"].ToString();
                        row["depName"] = day["depName"].ToString();
                        row["date"] = SharedUtils.GetDateTime(day["date"]).ToString("yyyy-MM-dd");
                        row["weekDayName"] = Utils.GetWeekDayName(SharedUtils.GetDateTime(day["date"]), 0);
                        row["schedule"] = day["scheduleName"].ToString();
                        // m1..m10 hold the day's movements in order, entry then exit; an unused one
                        // keeps the 1900 date.
                        for (int i = 1; i <= 10; i++)
                        {
                            DateTime movement = SharedUtils.GetDateTime(day["m" + i]);
                            row[(i % 2 == 1 ? "movEntry" : "movExit") + ((i + 1) / 2)] = movement.Year <= 1900 ? "" : movement.ToString("HH:mm") + (showMovementsLocation ? " " + GetMovementLocation(movements, movement) : "");
                        }
                        row["expectedHours"] = Hours(day["expectedWorkHours"]);
                        row["efectiveHours"] = Hours(day["efectiveWorkHours"]);
                        row["late"] = SharedUtils.GetBool(day["late"], false) ? Hours(day["lateTime"]) : "";
                        row["lateTime"] = Hours(day["lateTime"]);
                        row["fault"] = SharedUtils.GetBool(day["fault"], false) || (includeLateOnFault && SharedUtils.GetBool(day["late"], false)) ? "1" : "0";
                        row["extraHoursOriginalValue"] = Hours(day["extraHours"]);
                        row["extraHoursManualValue"] = SharedUtils.GetBool(day["extraHoursManual"], false) ? Hours(day["extraHoursManualValue"]) : "";
                        // A day's extra hours are its manual value when it has one, else the calculated one.
                        row["extraHours"] = row["extraHoursManualValue"].ToString() != "" ? row["extraHoursManualValue"] : row["extraHoursOriginalValue"];
                        row["packageHoursBalanceDayOriginal"] = Hours(day["hoursPackage"]);
                        row["packageHoursBalanceDayManual"] = "";
                        row["absenceInfo"] = day["absenceDescription"].ToString();
                        string observations = day["observations"].ToString();
                        if (showJustification && day["comments"].ToString() != "")
                        {
                            observations = (observations + " " + day["comments"]).Trim();
                        }
                        if (showMovementsDetailsInObservations || showMovementsDetails)
                        {
                            // Each of the day's movements with the terminal it came from, or the justification of one entered by hand.
                            observations = (observations + " " + string.Join("; ", movements.Rows.Cast<DataRow>()
                                .Where(m => m["idEmployee"].ToString() == idEmployee.ToString() && Enumerable.Range(1, 10).Any(i => SharedUtils.GetDateTime(day["m" + i]) == SharedUtils.GetDateTime(m["date"])))
                                .Select(m => SharedUtils.GetDateTime(m["date"]).ToString("HH:mm") + " " + (m["device"].ToString() == Oids.oidDevices ? m["justification"] : m["deviceName"])))).Trim();
                        }
                        row["observations"] = observations;
                        // The day resume without extra hours prints the day's observations as its details.
                        row["extraInfo"] = observations;
                        row["closed"] = SharedUtils.GetBool(day["closedState"], false).ToString();
                        row["closedToEmployees"] = SharedUtils.GetBool(day["closedToEmployeesState"], false).ToString();
                        row["idWorkResume"] = day["idWorkResume"].ToString();
                        row["idEmployee"] = idEmployee.ToString();
                        row["exists"] = bool.TrueString;
                        row["backColor"] = day["backColor"].ToString();
                        row["textColor"] = day["textColor"].ToString();
                        row["idHoursPackageResume"] = "";
                        row["efectiveWorkHoursManual"] = SharedUtils.GetBool(day["efectiveWorkHoursManual"], false).ToString();
                        row["efectiveWorkHoursManualValue"] = Hours(day["efectiveWorkHoursManualValue"]);
                        row["startOfDay"] = SharedUtils.GetDateTime(day["startOfDay"]);
                        row["endOfDay"] = SharedUtils.GetDateTime(day["endOfDay"]);
                        for (int i = 1; i <= 10; i++)
                        {
                            row["m" + i] = SharedUtils.GetDateTime(day["m" + i]);
                        }
                        result.Rows.Add(row);
                    }
                }

                table3 = Days(result, day => !new[] { "", "00:00" }.Contains(day["extraHours"].ToString()));
                table8 = EmployeesOf(selectedEmployees, table3);
                table4 = Days(result, day => day["late"].ToString() != "");
                table5 = Days(result, day => day["fault"].ToString() == "1");
                table9 = EmployeesOf(selectedEmployees, table5);
            }
            catch (Exception ex)
            {
                Log.Error("logicReportGeneral.ConsultData", ex);
            }
        }

        /// <summary>The days of the day resume that are of one kind.</summary>
        private static DataTable Days(DataTable result, Func<DataRow, bool> kind)
        {
            DataTable days = result.Clone();
            foreach (DataRow day in result.Rows)
            {
                if (kind(day))
                {
                    days.ImportRow(day);
                }
            }
            return days;
        }

        /// <summary>The selected employees who have some of the given days.</summary>
        private static DataTable EmployeesOf(DataTable selectedEmployees, DataTable days)
        {
            DataTable employees = selectedEmployees.Clone();
            foreach (DataRow employee in selectedEmployees.Rows)
            {
                if (days.Select(string.Format("idEmployees = '{0}'", employee["idEmployees"].ToString().Replace("'", "''"))).Length > 0)
                {
                    employees.ImportRow(employee);
                }
            }
            return employees;
        }

        /// <summary>
        /// A time stored as a date (1900-01-01 plus the time) as HH:mm; empty when there is none.
        /// </summary>
        private static string Hours(object value)
        {
            return value == null || value == DBNull.Value ? "" : SharedUtils.GetDateTime(value).ToString("HH:mm");
        }
    }
}
