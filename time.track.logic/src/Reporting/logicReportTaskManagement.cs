/*
 * Builds a per-day time report for the selected tasks. For every day in the search range,
 * doSomething sums the time each employee spent on the task's code and on each child task's code.
 * A row with that day's hours and minutes is added when movements were found and the total is not
 * zero. Each row also records whether production exists for the task on that day. dtSelectedTaks
 * collects, once each, the tasks that got at least one row, and both tables come back through the
 * ref parameters.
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
    public class logicReportTaskManagement
    {
        /// <summary>
        /// Both tables are recreated on every call. An exception is logged and ends all loops, and
        /// the rows added so far are kept and returned.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic,
                                                ArrayList selectedIdTasks,
                                                DateTime searchStart, DateTime searchStop,
                                                ref DataTable result, ref DataTable dtSelectedTaks)
        {
            /**********************************************************************************/
            // PREPARA O DATATABLE
            /**********************************************************************************/
            result = new DataTable();
            result.Columns.Add("idTaskManagement", typeof(string));
            result.Columns.Add("idTaskManagementUnits", typeof(string));
            result.Columns.Add("code", typeof(string));

            result.Columns.Add("name", typeof(string));

            result.Columns.Add("date", typeof(string));
            result.Columns.Add("efectiveHours", typeof(string));
            result.Columns.Add("efectiveMinutes", typeof(string));
            result.Columns.Add("extraInfo", typeof(string));
            result.Columns.Add("taskManagementIndexType", typeof(string));
            result.Columns.Add("taskManagementIndexValue", typeof(string));
            // Set to true when getTaskManagementProductionByDateAndTaskManagementList returns rows
            // for the task on that day.
            result.Columns.Add("converted", typeof(bool));

            /**********************************************************************************/
            /// RESUMO DOS TASMANAGEMENTS SELECIONADOS
            /**********************************************************************************/
            dtSelectedTaks = new DataTable();
            // Filled only for tasks with at least one output row, so its rows match the tasks
            // present in result.
            dtSelectedTaks.Columns.Add("idTaskManagement", typeof(string));
            dtSelectedTaks.Columns.Add("code", typeof(string));
            dtSelectedTaks.Columns.Add("name", typeof(string));

            try
            {
                foreach (string idTaskManagement in selectedIdTasks)
                {
                    DataTable oDtemp = pLogic.DbMethods.getTaskManagementById(idTaskManagement);
                    if (oDtemp != null)
                    {
                        if (oDtemp.Rows.Count > 0)
                        {
                            string code = oDtemp.Rows[0]["code"].ToString();
                            string name = oDtemp.Rows[0]["name"].ToString();
                            string idUnits = oDtemp.Rows[0]["idTaskManagementUnits"].ToString();
                            string type = oDtemp.Rows[0]["taskManagementIndexType"].ToString();
                            string value = oDtemp.Rows[0]["taskManagementIndexValue"].ToString();

                            /**********************************************************************************/
                            // FAZ O CALCULO PARA CADA DIA
                            /**********************************************************************************/
                            for (DateTime oDate = searchStart; oDate < searchStop; oDate = oDate.AddDays(1))
                            {
                                // oDate keeps the time of searchStart, and the loop stops before
                                // searchStop. Going from the 1st at midnight to the 3rd at
                                // midnight covers the 1st and 2nd, while a stop of the 3rd at
                                // 10:00 also covers the 3rd. total and both flags start fresh each
                                // day.
                                TimeSpan total = new TimeSpan(0);

                                // start and end take only the date of oDate, so each day is
                                // searched from midnight to 23:59:59 whatever time searchStart
                                // carries.
                                DateTime start = new DateTime(oDate.Year, oDate.Month, oDate.Day, 0, 0, 0);
                                DateTime end = new DateTime(oDate.Year, oDate.Month, oDate.Day, 23, 59, 59);

                                // hasMoviments is overwritten by every doSomething call, while
                                // useIt stays true once any call for the day reports movements.
                                bool hasMoviments = false;
                                bool useIt = false;
                                /*******************************************************************
                                Procura os employees que trabalharam com este code
                                ********************************************************************/
                                DataTable oResultEmployee = pLogic.DbMethods.GetEmployeeWithWorkCode(code, start, end);
                                {
                                    {
                                        for (int i = 0; oResultEmployee != null && i < oResultEmployee.Rows.Count; i++)
                                        {
                                            // Each call returns an already rounded span, so total
                                            // is a sum of per-employee rounded values.
                                            total += doSomething(pLogic, oResultEmployee.Rows[i]["idEmployee"].ToString(), code, start, end, ref hasMoviments);
                                            if (hasMoviments)
                                            {
                                                useIt = true;
                                            }

                                        }

                                        // Children are looked at whether or not any employee used
                                        // the parent code that day.
                                        DataTable dtChildrens = pLogic.DbMethods.getTaskManagementChildrens(idTaskManagement);
                                        if (dtChildrens != null) {
                                            if (dtChildrens.Rows.Count > 0) {
                                                for (int z = 0; z < dtChildrens.Rows.Count; z++) {
                                                    // The child's own code is used both for the employee
                                                    // search and for the movement lookup, and its time
                                                    // goes into the parent's total for the day.
                                                    string child = dtChildrens.Rows[z]["code"].ToString();
                                                    oResultEmployee = pLogic.DbMethods.GetEmployeeWithWorkCode(child, start, end);

                                                    // A null result for a child adds nothing.
                                                    for (int i = 0; oResultEmployee != null && i < oResultEmployee.Rows.Count; i++)
                                                    {
                                                        total += doSomething(pLogic, oResultEmployee.Rows[i]["idEmployee"].ToString(), child, start, end, ref hasMoviments);
                                                        if (hasMoviments)
                                                        {
                                                            useIt = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (useIt) {
                                            bool converted = false;
                                            // Looks for production of this task from midnight to
                                            // 23:59:59 of oDate.
                                            DataTable dtTMP = pLogic.DbMethods.getTaskManagementProductionByDateAndTaskManagementList(oDate.Date, oDate.Date.AddDays(1).AddSeconds(-1), idTaskManagement);
                                            if (dtTMP != null) {
                                                if (dtTMP.Rows.Count > 0) {
                                                    converted = true;
                                                }
                                            }

                                            // A day with movements but a zero total, e.g. when
                                            // every movement was filtered out, gets no row.
                                            // efectiveHours is the total minus its milliseconds
                                            // part in TimeSpan text, so 1:30:00.250 shows as
                                            // "01:30:00" and 26 hours as "1.02:00:00".
                                            // efectiveMinutes truncates, so 90.9 minutes gives
                                            // "90".
                                            if (total.TotalMinutes != 0) {
                                                //Apenas se tiver valor em Minutos
                                                result.Rows.Add(idTaskManagement,
                                                                idUnits,
                                                                code,
                                                                name,
                                                                Utils.DateTimeToStringToShowToUser(oDate),
                                                                (total.Subtract(new TimeSpan(0, 0, 0, 0, total.Milliseconds))).ToString(),
                                                                ((int)total.TotalMinutes).ToString(),
                                                                "",
                                                                type,
                                                                value,
                                                                converted);

                                                // Checked with Select on the id, so each task is
                                                // listed once however many days it has rows.
                                                if (dtSelectedTaks.Select("idTaskManagement = '" + idTaskManagement + "'").Length == 0)
                                                {
                                                    dtSelectedTaks.Rows.Add(idTaskManagement,
                                                                            code,
                                                                            name);
                                                }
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
        /// Pairs movements the same way as the employee report, but each work-summary row's window
        /// comes from its date and the employee's schedule. hasMoviments tells the caller whether
        /// any movement row was found. The flag is cleared on entry and, once set, stays set for
        /// later rows of the same call.
        /// </summary>
        private static TimeSpan doSomething(Logic pLogic, string idEmployee, string code,
                                             DateTime startDate, DateTime stopDate, ref bool hasMoviments)
        {
            
            TimeSpan span = new TimeSpan(0);
            hasMoviments = false;

            DataTable oResultS = pLogic.DbMethods.GetWorkResume(startDate, stopDate, idEmployee, "", false, false, false, false, false, false);
            if (oResultS != null)
            {

                for (int j = 0; j < oResultS.Rows.Count; j++)
                {
                    // Only the date part of the row's date is used to build the window.
                    DateTime efectiveDate = Convert.ToDateTime(oResultS.Rows[j]["date"]);
                    DateTime start = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 0, 0, 0);
                    DateTime end = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 23, 59, 59);

                    DateTime timeToStartWorking = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 0, 0, 0);
                    bool startPreviousDay = false;

                    // Without a schedule the window stays midnight to 23:59:59 of that date.
                    if (pLogic.Core.HasEmployeeSchedule(idEmployee, efectiveDate, out DataTable dtWorkSchedule , out _, out _))
                    {

                        try
                        {
                            // Only the hour and minute of hourToChangeDay are used. If it is
                            // missing or cannot be converted, or the schedule table has no row,
                            // the error is logged and midnight is kept.
                            timeToStartWorking = Convert.ToDateTime(dtWorkSchedule.Rows[0]["hourToChangeDay"]);
                        }
                        catch (Exception er)
                        {
                            Shared.Log.Error("Error: hourToChangeDay not defined. Use default (00:00)", er);
                        }

                        try
                        {
                            // A failed read leaves the window starting on the row's own day.
                            startPreviousDay = Convert.ToBoolean(dtWorkSchedule.Rows[0]["startPreviousDay"]);
                        }
                        catch (Exception er)
                        {
                            startPreviousDay = false;
                            Shared.Log.Error("Error: startPreviousDay not defined. Use default false", er);
                        }

                    }
                    /*******************************************************************
                    Define a hora á partir da qual começa-se a contar os movimentos deste dia
                    ********************************************************************/
                    start = start.AddHours(timeToStartWorking.Hour).AddMinutes(timeToStartWorking.Minute);
                    /*******************************************************************
                    Caso se comece o dia anterior antes da hora definida
                    ********************************************************************/
                    if (startPreviousDay)
                    {
                        // Example: an hourToChangeDay of 06:00 gives a window from 06:00 on the
                        // date to 05:59:59 the next day. With startPreviousDay, the window runs
                        // from 06:00 the day before to 05:59:59 on the date.
                        start = start.AddDays(-1);
                    }
                    /*******************************************************************
                    Define o stop, de acordo com o o start
                    ********************************************************************/
                    end = start.AddDays(1).AddSeconds(-1);

                    // Only movements with this code inside the schedule-based window are loaded.
                    DataTable dtMovementsTask = pLogic.DbMethods.GetLastEmployeeMovimentsFromintervalWithWorkCode(idEmployee, start, end, code);

                    Dictionary<string, List<DateTime>> memo = new Dictionary<string, List<DateTime>>();
                    if(dtMovementsTask != null)
                    {
                        
                        // A day with an empty movement table adds nothing, and the spans
                        // collected on the other rows are kept.
                        if (dtMovementsTask.Rows.Count == 0) {
                            //Apenas é válido se tem movimentos
                            continue;
                        }
                        
                        // Set as soon as the table has rows, before the filter below, so the
                        // caller can see movements even when none survive filtering and the span
                        // stays zero.
                        hasMoviments = true;

                        // Codes '0' to '10' are excluded, as in the employee report.
                        DataRow[] lines = dtMovementsTask.Select("workcode <> '0' AND workcode <> '1' AND workcode <> '2' AND workcode <> '3' AND workcode <> '4' AND workcode <> '5' AND workcode <> '6' AND workcode <> '7' AND workcode <> '8' AND workcode <> '9' AND workcode <> '10'");
                        for (int y = 0; y < lines.Length; y++)
                        {
                            DateTime dt = SharedUtils.GetDateTime(lines[y]["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            string iocode = lines[y]["workCode"].ToString();

                            if (!memo.ContainsKey(iocode))
                            {
                                memo.Add(iocode, new List<DateTime>());
                            }

                            memo[iocode].Add(dt);
                        }
                    }


                    // Consecutive entries of each code are paired, and an unmatched last entry
                    // adds nothing. Because the window can cross midnight, 22:00 followed by 02:00
                    // of the next day adds 4 hours.
                    foreach (var key in memo.Keys)
                    {
                        bool insideShit = false;

                        for (int y = 0; y < memo[key].Count; y++)
                        {
                            if (insideShit)
                                span += memo[key][y] - memo[key][y - 1];

                            insideShit = !insideShit;
                        }
                    }
                }
            }

            // Rounded once per call; the caller sums these rounded spans across employees and
            // child codes.
            span = Utils.RoundTaskTime(pLogic, span);

            return span;
        }
    }
}
