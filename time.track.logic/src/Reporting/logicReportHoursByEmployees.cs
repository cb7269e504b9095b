/*
 * Builds a per-task time report. For each selected employee and each day of their stored work
 * resume in the range, it reads the day's movements between the day's start and end. It groups the
 * movements that carry a task code by that code, and adds one result row per task with up to five
 * entry/exit pairs and that task's worked time. Worked time is the sum of each entry-to-exit pair,
 * less the untaken part of the expected break when the day qualifies, then rounded by
 * Utils.RoundTaskTime. selectedEmployees gets one row per employee with at least one resume day.
 * Errors are logged and swallowed, so both tables may come back partly filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using time.track.utils;
using time.track.logic;

using time.track.utils.Shared;

namespace Reporting
{
    public class logicReportHoursByEmployees
    {
        /// <summary>
        /// Returns the same table it assigns to result, so callers can use either. Both tables get
        /// their columns before the try, so even after a logged error they come back with their
        /// full set of columns.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            result = new DataTable();

            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("weekDayName", typeof(string));
            result.Columns.Add("movEntry1", typeof(string));
            result.Columns.Add("movExit1", typeof(string));
            result.Columns.Add("movEntry2", typeof(string));
            result.Columns.Add("movExit2", typeof(string));
            result.Columns.Add("movEntry3", typeof(string));
            result.Columns.Add("movExit3", typeof(string));
            result.Columns.Add("movEntry4", typeof(string));
            result.Columns.Add("movExit4", typeof(string));
            result.Columns.Add("movEntry5", typeof(string));
            result.Columns.Add("movExit5", typeof(string));
            result.Columns.Add("efectiveHours", typeof(string));
            result.Columns.Add("extraInfo", typeof(string));

            selectedEmployees = new DataTable();

            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            try
            {
                // Each element of the list is cast to string. A non-string element throws, and the
                // outer catch logs it, which ends the report at that employee.
                foreach (string idEmployee in selectedIdEmployees)
                {
                    // Only this employee's resume rows for the range are read, one per day, and
                    // the loop below handles them in the table's order.
                    DataTable empTable = pLogic.DbMethods.GetWorkResume(searchStart, searchStop, idEmployee, "", false, false, false, false, false, false);

                    // These keep the last day's values after the loop, so the selectedEmployees
                    // row added after it uses the employee data of the final resume row.
                    int number = 0;
                    string name = string.Empty;
                    string depName = string.Empty;
                    string rhEmployeeNumber = string.Empty;

                    if (empTable != null)
                    {
                        for (int i = 0; i < empTable.Rows.Count; i++)
                        {
                            number = Convert.ToInt32(empTable.Rows[i]["number"]);
                            name = empTable.Rows[i]["emplName"].ToString();
                            depName = empTable.Rows[i]["depName"].ToString();
                            rhEmployeeNumber = empTable.Rows[i]["rhEmployeeNumber"].ToString();

                            DateTime date = Convert.ToDateTime(empTable.Rows[i]["date"]);
                            string weekDayName = Utils.GetWeekDayName(date, 0);
                            string movEntry1 = string.Empty;
                            string movExit1 = string.Empty;
                            string movEntry2 = string.Empty;
                            string movExit2 = string.Empty;
                            string movEntry3 = string.Empty;
                            string movExit3 = string.Empty;
                            string movEntry4 = string.Empty;
                            string movExit4 = string.Empty;
                            string movEntry5 = string.Empty;
                            string movExit5 = string.Empty;
                            string efectiveHours = Utils.DateTimeToStringOnlyHourAbbreviated(new DateTime(1999, 1, 1, 0, 0, 0));
                            string totalLabel = "";

                            // The day's bounds from the resume limit which movements are read, so
                            // a movement outside them counts toward no task that day.
                            DateTime startOfDay = Convert.ToDateTime(empTable.Rows[i]["startOfDay"]);
                            DateTime endOfDay = Convert.ToDateTime(empTable.Rows[i]["endOfDay"]);

                            DataTable dtMov = pLogic.DbMethods.GetLastEmployeeMovimentsFrominterval(idEmployee, startOfDay, endOfDay, true);
                            int nrows = 0;
                            // Maps each task code to its movement times, in the order the movement
                            // table returns them; that order decides the entry/exit pairing below.
                            Dictionary<string, List<DateTime>> TaskMovements = new Dictionary<string, List<DateTime>>();
                            if (dtMov != null)
                            {
                                // Movements whose workcode is any of 0 through 10 are left out,
                                // and only the others are grouped as tasks. A day with none of the
                                // others adds no result row.
                                DataRow[] drs = dtMov.Select("workcode <> '0' AND workcode <> '1' AND workcode <> '2' AND workcode <> '3' AND workcode <> '4' AND workcode <> '5' AND workcode <> '6' AND workcode <> '7' AND workcode <> '8' AND workcode <> '9' AND workcode <> '10'");
                                // nrows counts the kept movements of all tasks together, and the
                                // break discount below depends on this total.
                                nrows = drs.Length;
                                for (int j = 0; j < drs.Length; j++)
                                {
                                    string movementType = drs[j]["movimentType"].ToString();
                                    // Each time is read with the IgnoreSecondsOfMovements setting
                                    // passed through, so the pairs below are measured on the times
                                    // as that setting leaves them.
                                    DateTime movement = SharedUtils.GetDateTime(drs[j]["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                    string workCode = drs[j]["workCode"].ToString();
                                    if (!TaskMovements.ContainsKey(workCode))
                                    {
                                        TaskMovements.Add(workCode, new List<DateTime>());
                                    }
                                    TaskMovements[workCode].Add(movement);
                                }
                            }

                            // Each task code gives its own result row for the day, with its own
                            // pairs and time. The entry/exit strings are reset here so one task's
                            // times never carry into the next task's row.
                            foreach (string key in TaskMovements.Keys)
                            {
                                TimeSpan efectiveHoursTimtSpan = new TimeSpan(0, 0, 0);
                                bool even = false;

                                movEntry1 = string.Empty;
                                movExit1 = string.Empty;
                                movEntry2 = string.Empty;
                                movExit2 = string.Empty;
                                movEntry3 = string.Empty;
                                movExit3 = string.Empty;
                                movEntry4 = string.Empty;
                                movExit4 = string.Empty;
                                movEntry5 = string.Empty;
                                movExit5 = string.Empty;

                                // Movements alternate entry, exit, entry, and so on. Each odd
                                // index closes a pair and adds its span: 09:00, 12:00, 13:00,
                                // 17:30 gives 3:00 + 4:30 = 7:30. An unmatched last entry adds
                                // nothing. Movements past the tenth still count toward the time,
                                // though no column shows them.
                                for (int a = 0; a < TaskMovements[key].Count; a++)
                                {
                                    if (even)
                                    {
                                        efectiveHoursTimtSpan = efectiveHoursTimtSpan.Add(TaskMovements[key][a] - TaskMovements[key][a - 1]);
                                    }
                                    even = !even;

                                    switch (a)
                                    {
                                        case 0:
                                            movEntry1 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 1:
                                            movExit1 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 2:
                                            movEntry2 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 3:
                                            movExit2  = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 4:
                                            movEntry3 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 5:
                                            movExit3  = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 6:
                                            movEntry4 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 7:
                                            movExit4 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 8:
                                            movEntry5= Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                        case 9:
                                            movExit5 = Utils.DateTimeToStringOnlyHourAbbreviated(TaskMovements[key][a]);
                                            break;
                                    }
                                }

                                //Discout one of two lunch hours applicable
                                try
                                {
                                    // The break discount is considered only when the day has
                                    // exactly two kept movements in all, counted over every task
                                    // together.
                                    if (nrows == 2)
                                    {
                                        bool removeLunchHour = false;
                                        bool removeLunchHourWithoutMove = false;
                                        // A missing or unconvertible flag is logged and read as
                                        // false, so the discount is skipped rather than the day
                                        // being lost.
                                        try
                                        {
                                            removeLunchHour = Convert.ToBoolean(empTable.Rows[i]["removeLunchHour"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            removeLunchHour = false;
                                            Shared.Log.Error("removeLunchHour not defined for employee (id):  " + idEmployee, ex);
                                        }

                                        try
                                        {
                                            removeLunchHourWithoutMove = Convert.ToBoolean(empTable.Rows[i]["removeLunchHourWithoutMoviments"]);
                                        }
                                        catch (Exception ex)
                                        {
                                            removeLunchHourWithoutMove = false;
                                            Shared.Log.Error("removeLunchHourWithoutMoviments not defined for employee (id):  " + idEmployee, ex);
                                        }

                                        string idSchedule = empTable.Rows[i]["idSchedule"].ToString();
                                        // `|` binds tighter than `&&`, so either flag is enough,
                                        // but only when the day's schedule is not
                                        // Oids.oidSchedules.
                                        if (removeLunchHour | removeLunchHourWithoutMove && 
                                            idSchedule != Oids.oidSchedules)
                                        {
                                            // The break values are read from the current day's
                                            // row of empTable.
                                            DateTime expectedBreakHours = Convert.ToDateTime(empTable.Rows[i]["expectedBreakHours"]);
                                            DateTime breakHours = Convert.ToDateTime(empTable.Rows[i]["breakHours"]);
                                            // Only an untaken break is discounted. With 01:00
                                            // expected and 00:20 taken, 40 minutes come off; a
                                            // break as long as or longer than expected leaves the
                                            // time unchanged.
                                            if (expectedBreakHours > breakHours)
                                            {
                                                efectiveHoursTimtSpan = efectiveHoursTimtSpan.Subtract(expectedBreakHours - breakHours);
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Any error in the discount is logged, and the time as summed
                                    // from the pairs is kept.
                                    Shared.Log.Error("", e);
                                }
                                
                                // Rounding comes after the discount, so it applies to the time
                                // exactly as it is reported.
                                efectiveHoursTimtSpan = Utils.RoundTaskTime(pLogic, efectiveHoursTimtSpan);
                                efectiveHours = efectiveHoursTimtSpan.ToString("hh\\:mm");

                                totalLabel = key.ToString();
                                // The row is labelled with the task's name when the code matches a
                                // task, otherwise with the code itself.
                                DataTable dtTask = pLogic.DbMethods.getTaskManagementByCode(key.ToString());
                                if (dtTask != null && dtTask.Rows.Count > 0)
                                {
                                    totalLabel = dtTask.Rows[0]["name"].ToString();
                                }
                                result.Rows.Add(new object[] { idEmployee, number, name, depName, Utils.DateTimeToStringToShowToUser(date), weekDayName, movEntry1, movExit1,
                                                                movEntry2, movExit2, movEntry3, movExit3, movEntry4, movExit4, movEntry5, movExit5, efectiveHours, totalLabel });
                            }
                        }
                        // An employee appears in selectedEmployees when they have resume days in
                        // the range, even if none of those days had task movements.
                        if (empTable.Rows.Count > 0)
                        {
                            selectedEmployees.Rows.Add(new object[] { idEmployee, number, name, depName, rhEmployeeNumber, } );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error("",e);
            }
            

            return result;
        }
    }
}
