/*
 * Reports, for each selected task, the hours each employee spent on the task's work code within
 * the search range. The task is read by id, and GetEmployeeWithWorkCode lists the employees who
 * used that code. For each of them, doSomething adds up paired movement times per work-summary row
 * and rounds the total. One row per task and employee goes into result, but only when the employee
 * appears in the employee details table loaded once at the start.
 */
using time.track.logic;
using time.track.utils;
using System;
using System.Data;
using System.Collections;
using log4net;  
using System.Collections.Generic;
using time.track.utils.Shared;

namespace Reporting
{
    public class logicReportTaskEmployee
    {
        /// <summary>
        /// result is replaced with a new table on every call and is also returned. An exception
        /// anywhere is logged and stops the loops, and the rows already added are kept.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic,
                                                ArrayList selectedIdTasks,
                                                DateTime searchStart, DateTime searchStop,
                                                ref DataTable result)
        {
            /**********************************************************************************/
            // PREPARA O DATATABLE
            /**********************************************************************************/
            result = new DataTable();
            result.Columns.Add("idTaskManagement", typeof(string));
            result.Columns.Add("numberOfHours", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("code", typeof(string));
            result.Columns.Add("nameDevice", typeof(string));
            result.Columns.Add("number", typeof(string));
            // The code column receives the task's costCenterCode, and codeAuxiliar fills this last
            // column. The task's own code is used only to find employees and movements.
            result.Columns.Add("codeAuxiliar", typeof(string));
            try
            {
                // Loaded once for all tasks. Rows are matched through the idEmployees column to
                // get each employee's number.
                DataTable dtEmployees = pLogic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, false, false);
                foreach (string idTaskManagement in selectedIdTasks)
                {
                    DataTable oDtemp = pLogic.DbMethods.getTaskManagementById(idTaskManagement);
                    if (oDtemp != null)
                    {
                        if (oDtemp.Rows.Count > 0)
                        {
                            string codeA = oDtemp.Rows[0]["costCenterCode"].ToString();
                            string codeB = oDtemp.Rows[0]["codeAuxiliar"].ToString();
                            string name = oDtemp.Rows[0]["name"].ToString();
                            string code = oDtemp.Rows[0]["code"].ToString();
                            string device = oDtemp.Rows[0]["nameDevice"].ToString();


                            /*******************************************************************
                            Procura os employees que trabalharam com este code
                            ********************************************************************/
                            DataTable oResultEmployee = pLogic.DbMethods.GetEmployeeWithWorkCode(code, searchStart, searchStop);
                            if (oResultEmployee != null)
                            {
                                if (oResultEmployee.Rows.Count > 0)
                                {
                                    for (int i = 0; i < oResultEmployee.Rows.Count; i++)
                                    {
                                        // The span is computed before the lookup, so an employee
                                        // missing from dtEmployees is still queried but yields no
                                        // row.
                                        TimeSpan span = doSomething(pLogic, oResultEmployee.Rows[i]["idEmployee"].ToString(), code, searchStart, searchStop);

                                        DataRow[] lines = dtEmployees.Select(string.Format("idEmployees = '{0}' ", oResultEmployee.Rows[i]["idEmployee"]));
                                        if (lines != null) {
                                            if (lines.Length > 0) {
                                                // Hours use Math.Round's default round-half-to-even
                                                // rule. 90 minutes (1.5 h) gives 2, 150 minutes (2.5
                                                // h) also gives 2, and 30 minutes gives 0.
                                                result.Rows.Add(idTaskManagement,
                                                                (int)Math.Round(span.TotalHours),
                                                                name,
                                                                codeA,
                                                                device,
                                                                lines[0]["number"].ToString(),
                                                                codeB);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
            }

            return result;
        }

        /// <summary>
        /// Totals one employee's time on a work code. For each GetWorkResume row, it loads the
        /// movements with that code between the row's startOfDay and endOfDay. It groups the kept
        /// movements by workCode and adds the gap within each consecutive pair. The sum is passed
        /// once through Utils.RoundTaskTime.
        /// </summary>
        private static TimeSpan doSomething(Logic  pLogic, string idEmployee, string code,
                                             DateTime startDate, DateTime stopDate)
        {
            TimeSpan span = new TimeSpan(0);
            DataTable oResultS = pLogic.DbMethods.GetWorkResume(startDate, stopDate, idEmployee, "", false, false, false, false, false,false);
            if (oResultS != null)
            {
                for (int j = 0; j < oResultS.Rows.Count; j++)
                {
                    DateTime start = Convert.ToDateTime(oResultS.Rows[j]["startOfDay"]);
                    DateTime end = Convert.ToDateTime(oResultS.Rows[j]["endOfDay"]);

                    DataTable dtMovementsTask = pLogic.DbMethods.GetLastEmployeeMovimentsFromintervalWithWorkCode(idEmployee, start, end, code);

                    // Rebuilt for each work-summary row, so a pair never joins movements from two
                    // rows.
                    Dictionary<string, List<DateTime>> memo = new Dictionary<string, List<DateTime>>();
                    if (dtMovementsTask != null)
                    {
                        // A day with an empty movement table adds nothing, and the time collected
                        // on the other days is kept.
                        if (dtMovementsTask.Rows.Count == 0) {
                            //Apenas é válido se tem movimentos
                            continue;
                        }
                        // Rows whose workcode is any of the literal values '0' to '10' are
                        // dropped; only the remaining codes are grouped and paired.
                        DataRow[] lines = dtMovementsTask.Select("workcode <> '0' AND workcode <> '1' AND workcode <> '2' AND workcode <> '3' AND workcode <> '4' AND workcode <> '5' AND workcode <> '6' AND workcode <> '7' AND workcode <> '8' AND workcode <> '9' AND workcode <> '10'");
                        for (int y = 0; y < lines.Length; y++)
                        {
                            // Times are stored in the order the rows appear in the table, and that
                            // order decides which times form a pair.
                            DateTime dt = SharedUtils.GetDateTime(lines[y]["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            string iocode = lines[y]["workCode"].ToString();

                            if (!memo.ContainsKey(iocode))
                            {
                                memo.Add(iocode, new List<DateTime>());
                            }

                            memo[iocode].Add(dt);
                        }
                    }

                    // Within each code, entries are paired as 0-1, 2-3 and so on, and an odd last
                    // entry adds nothing. Example: 08:00, 12:00, 13:00 adds 4 hours and leaves
                    // 13:00 unpaired.
                    foreach (var key in memo.Keys)
                    {
                        bool insideShit = false;
                        for (int y = 0; y < memo[key].Count; y++)
                        {
                            // insideShit is true on odd indices, where the entry closes the pair
                            // opened by the one before it.
                            if (insideShit)
                                span += memo[key][y] - memo[key][y - 1];

                            insideShit = !insideShit;
                        }
                    }
                }
            }

            // Rounding is applied to the summed span, not to each pair.
            span = Utils.RoundTaskTime(pLogic, span);

            return span;
        }
    }
}
