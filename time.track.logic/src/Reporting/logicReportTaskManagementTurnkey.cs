/*
 * Builds one row per selected task and calendar day holding the summed task time of every employee
 * who clocked the task's code or one of its child codes, together with that day's production
 * figures. ConsultData loops over tasks and then over days; for each employee found on a code it
 * calls doSomething, which reads that employee's work-summary rows, re-derives each counting day
 * from the schedule's change-over hour, and pairs the task movements into spans. The two ref
 * tables are the shared output: result gets a row for each day with nonzero minutes, and
 * dtSelectedTaks gets each task once. Production is read only after the day's time is summed,
 * because the average divides by that total.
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
    /// <summary>
    /// Same daily task totals as logicReportTaskManagement, plus the production quantity, quantity
    /// per minute and the number of employees involved.
    /// </summary>
    public class logicReportTaskManagementTurnkey
    {
        /// <summary>
        /// Both ref tables are always replaced. Exceptions are logged and the rows built so far are
        /// returned.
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
            // Columns are positional, and the Rows.Add call below passes its 17 values in exactly
            // this order, so adding or moving a column means changing that call too.
            result.Columns.Add("idTaskManagement", typeof(string));
            result.Columns.Add("idTaskManagementUnits", typeof(string));
            // This column is always filled with an empty string.
            result.Columns.Add("idTaskManagementProduction", typeof(string));
            result.Columns.Add("code", typeof(string));
            result.Columns.Add("name", typeof(string));
            // Holds the loop day as display text, while start and stop hold that day's 00:00:00
            // and 23:59:59 bounds, not the shifted schedule window used in doSomething.
            result.Columns.Add("date", typeof(string));
            // Filled with the day total minus its milliseconds, as TimeSpan text. For example, 1 h
            // 30 min 0.4 s gives "01:30:00", and 26 h gives "1.02:00:00". efectiveMinutes holds
            // truncated whole minutes, so 90.9 minutes gives "90".
            result.Columns.Add("efectiveHours", typeof(string));
            result.Columns.Add("efectiveMinutes", typeof(string));
            result.Columns.Add("extraInfo", typeof(string));
            result.Columns.Add("taskManagementIndexType", typeof(string));
            result.Columns.Add("taskManagementIndexValue", typeof(string));
            result.Columns.Add("converted", typeof(bool));
            // done and doneAverage are decimal columns; efectiveEmployees is a string column that
            // receives an int count.
            result.Columns.Add("done", typeof(decimal));
            result.Columns.Add("doneAverage", typeof(decimal));
            result.Columns.Add("efectiveEmployees", typeof(string));
            result.Columns.Add("start", typeof(string));
            result.Columns.Add("stop", typeof(string));


            /**********************************************************************************/
            /// RESUMO DOS TASMANAGEMENTS SELECIONADOS
            /**********************************************************************************/
            dtSelectedTaks = new DataTable();
            // Rows are added in the order each task first yields a day row, following the order of
            // selectedIdTasks.
            dtSelectedTaks.Columns.Add("idTaskManagement", typeof(string));
            dtSelectedTaks.Columns.Add("code", typeof(string));
            dtSelectedTaks.Columns.Add("name", typeof(string));

            // The try wraps every task and day, so a failure on one task also stops all the tasks
            // after it.
            try
            {
                // foreach casts each ArrayList element to string, so a non-string element throws
                // InvalidCastException, which is caught at the end.
                foreach (string idTaskManagement in selectedIdTasks)
                {
                    // Only the first row of the lookup is used. A null or empty result skips the
                    // task and adds no rows for it.
                    DataTable oDtemp = pLogic.DbMethods.getTaskManagementById(idTaskManagement);
                    if (oDtemp != null)
                    {
                        if (oDtemp.Rows.Count > 0)
                        {
                            // These five values are copied unchanged into every day row of this
                            // task.
                            string code = oDtemp.Rows[0]["code"].ToString();
                            string name = oDtemp.Rows[0]["name"].ToString();
                            string idUnits = oDtemp.Rows[0]["idTaskManagementUnits"].ToString();
                            string type = oDtemp.Rows[0]["taskManagementIndexType"].ToString();
                            string value = oDtemp.Rows[0]["taskManagementIndexValue"].ToString();

                            /**********************************************************************************/
                            // FAZ O CALCULO PARA CADA DIA
                            /**********************************************************************************/
                            for (DateTime start = searchStart; start < searchStop; start = start.AddDays(1))
                            {
                                // Days run from searchStart up to but not including searchStop,
                                // and each covers 00:00:00 to 23:59:59.
                                TimeSpan total = new TimeSpan(0);

                                // The time of searchStart is dropped for the day bounds, but the
                                // loop variable keeps it when compared with searchStop. For
                                // example, a start at 08:00 and a stop at 08:00 three days later
                                // gives three days.
                                DateTime startCalc = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
                                DateTime endCalc = new DateTime(start.Year, start.Month, start.Day, 23, 59, 59);

                                // Reset for each day, so the count never carries over between
                                // days.
                                int totalEmployees = 0;

                                // Employees are found by calendar day, but doSomething then counts
                                // each one over their own schedule day, which can begin on the
                                // previous day.
                                DataTable oResultEmployee = pLogic.DbMethods.GetEmployeeWithWorkCode(code, startCalc, endCalc);
                                {
                                    {
                                        // The null test in the loop condition makes a null lookup
                                        // add no time.
                                        for (int i = 0; oResultEmployee != null && i < oResultEmployee.Rows.Count; i++)
                                        {
                                            // Each call returns one employee's time for one code,
                                            // already rounded, so the day total is a sum of
                                            // separately rounded values.
                                            total += doSomething(pLogic, oResultEmployee.Rows[i]["idEmployee"].ToString(), code, startCalc, endCalc);
                                        }

                                        // This counts rows, not distinct people. An employee who
                                        // worked on both the parent and a child code is counted
                                        // twice.
                                        totalEmployees = oResultEmployee != null ? oResultEmployee.Rows.Count : 0;

                                        // Child codes are added whether or not the parent code
                                        // had an employee that day.
                                        DataTable dtChildrens = pLogic.DbMethods.getTaskManagementChildrens(idTaskManagement);
                                        // The child list is queried again for every day of every
                                        // task.
                                        if (dtChildrens != null) {
                                            if (dtChildrens.Rows.Count > 0) {
                                                for (int z = 0; z < dtChildrens.Rows.Count; z++) {
                                                    string child = dtChildrens.Rows[z]["code"].ToString();
                                                    // Overwriting oResultEmployee is harmless here
                                                    // because the parent's count was already stored in
                                                    // totalEmployees.
                                                    oResultEmployee = pLogic.DbMethods.GetEmployeeWithWorkCode(child, startCalc, endCalc);
                                                    if (oResultEmployee != null) {
                                                        if (oResultEmployee.Rows.Count > 0) {
                                                            for (int i = 0; i < oResultEmployee.Rows.Count; i++)
                                                            {
                                                                total += doSomething(pLogic, oResultEmployee.Rows[i]["idEmployee"].ToString(), child, startCalc, endCalc);
                                                            }

                                                            // Only children that have at least one employee add
                                                            // to the count.
                                                            totalEmployees += oResultEmployee.Rows.Count;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // These defaults are reported for a day with no production
                                        // rows: converted false, done and doneAverage 0.
                                        bool converted = false;
                                        decimal done = 0;
                                        decimal doneAverage = 0;
                                        // Only the first production row of the day gives
                                        // doneQuantity.
                                        DataTable dtTMP = pLogic.DbMethods.getTaskManagementProductionByDateAndTaskManagementList(start.Date, start.Date.AddDays(1).AddSeconds(-1), idTaskManagement);
                                        if (dtTMP != null) {
                                            if (dtTMP.Rows.Count > 0) {
                                                converted = true;
                                                // A DBNull doneQuantity makes Convert.ToDecimal
                                                // throw outside the inner try, which ends the whole
                                                // report at the outer catch.
                                                done = Convert.ToDecimal(dtTMP.Rows[0]["doneQuantity"]);

                                                // For example, 120 units done over a total of 1 h 30
                                                // min (90 minutes) gives about 1.3333 units per
                                                // minute.
                                                try {
                                                    // When the total is zero this division throws. The
                                                    // error is caught and the average stays 0, and such
                                                    // a day is not added to the table anyway.
                                                    doneAverage = done / Convert.ToDecimal(total.TotalMinutes);
                                                } catch (Exception ed) {
                                                    Shared.Log.Error("", ed);
                                                }                                        
                                            }
                                        }

                                        // Days with zero minutes are left out, even when
                                        // production was recorded.
                                        if (total.TotalMinutes != 0) {
                                            //Apenas se tiver valor em Minutos
                                            result.Rows.Add(idTaskManagement,
                                                            idUnits,
                                                            "",
                                                            code,
                                                            name,
                                                            Utils.DateTimeToStringToShowToUser(start),
                                                            (total.Subtract(new TimeSpan(0, 0, 0, 0, total.Milliseconds))).ToString(),
                                                            ((int)total.TotalMinutes).ToString(),
                                                            "",
                                                            type,
                                                            value,
                                                            converted,
                                                            done,
                                                            doneAverage,
                                                            totalEmployees,
                                                            Utils.DateTimeToStringToShowToUser(startCalc),
                                                            Utils.DateTimeToStringToShowToUser(endCalc));

                                            // Each task is listed once in the summary, and only
                                            // when it has at least one day row.
                                            if (dtSelectedTaks.Select("idTaskManagement = '" + idTaskManagement + "'").Length == 0)
                                            {
                                                // The Select check runs on every productive day, so
                                                // later days of the same task find the existing row
                                                // and add nothing.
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
            catch (Exception e)
            {
                // The tables filled so far stay in the ref parameters, so callers see the partial
                // output.
                Shared.Log.Error("", e);
            }

            // This is the same object the caller receives through the result parameter.
            return result;
        }

        /// <summary>
        /// minutesToRoundTask is never read. Rounding always comes from Utils.RoundTaskTime.
        /// </summary>
        private static TimeSpan doSomething(Logic pLogic, string idEmployee, string code,
                                             DateTime startDate, DateTime stopDate, int minutesToRoundTask = 0)
        {

            // Accumulates across every work-summary row for this employee and code, and is rounded
            // only at the end.
            TimeSpan span = new TimeSpan(0);

            // The caller's calendar window selects the work-summary rows, and each row's date then
            // decides the counting day.
            DataTable oResultS = pLogic.DbMethods.GetWorkResume(startDate, stopDate, idEmployee, "", false, false, false, false, false, false);
            if (oResultS != null)
            {

                for (int j = 0; j < oResultS.Rows.Count; j++)
                {
                    DateTime efectiveDate = Convert.ToDateTime(oResultS.Rows[j]["date"]);
                    DateTime start = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 0, 0, 0);
                    DateTime end = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 23, 59, 59);

                    // Only Hour and Minute are read from this value later, so its date part has no
                    // effect.
                    DateTime timeToStartWorking = new DateTime(efectiveDate.Year, efectiveDate.Month, efectiveDate.Day, 0, 0, 0);
                    bool startPreviousDay = false;

                    // Without a schedule the counting day starts at 00:00.
                    if (pLogic.Core.HasEmployeeSchedule(idEmployee, efectiveDate, out DataTable dtWorkSchedule, out _, out _))
                    {

                        // If the schedule table has no rows, Rows[0] throws and the catch keeps
                        // the midnight default.
                        try
                        {
                            // Only the hour and minute of hourToChangeDay are used. If it cannot
                            // be read, the day starts at midnight.
                            timeToStartWorking = Convert.ToDateTime(dtWorkSchedule.Rows[0]["hourToChangeDay"]);
                        }
                        catch (Exception er)
                        {
                            Shared.Log.Error("Error: hourToChangeDay not defined. Use default (00:00)", er);
                        }

                        try
                        {
                            // A DBNull or unreadable value falls into the catch and the flag is
                            // reset to false.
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
                        // For example, a change-over at 22:00 with startPreviousDay counts from
                        // 22:00 on the previous day to 21:59:59 of this day.
                        start = start.AddDays(-1);
                    }
                    /*******************************************************************
                    Define o stop, de acordo com o o start
                    ********************************************************************/
                    end = start.AddDays(1).AddSeconds(-1);

                    // The window passed here is the shifted counting day of this summary row, not
                    // the calendar day given by the caller.
                    DataTable dtMovementsTask = pLogic.DbMethods.GetLastEmployeeMovimentsFromintervalWithWorkCode(idEmployee, start, end, code);

                    // memo is rebuilt for each summary row, so a pair can never span two counting
                    // days.
                    Dictionary<string, List<DateTime>> memo = new Dictionary<string, List<DateTime>>();
                    // A null movement table leaves memo empty, so this row adds no time.
                    if (dtMovementsTask != null)
                    {

                        // A day with no movements adds nothing, and the time collected on the
                        // other days is kept.
                        if (dtMovementsTask.Rows.Count == 0)
                        {
                            //Apenas é válido se tem movimentos
                            continue;
                        }

                        // Workcodes 0 to 10 are excluded, so only task codes take part in pairing.
                        DataRow[] lines = dtMovementsTask.Select("workcode <> '0' AND workcode <> '1' AND workcode <> '2' AND workcode <> '3' AND workcode <> '4' AND workcode <> '5' AND workcode <> '6' AND workcode <> '7' AND workcode <> '8' AND workcode <> '9' AND workcode <> '10'");
                        // Rows are grouped in the order Select returns them, and pairing below
                        // takes them in that order.
                        for (int y = 0; y < lines.Length; y++)
                        {
                            // Seconds may be dropped here, depending on IgnoreSecondsOfMovements,
                            // before the movement times are subtracted.
                            DateTime dt = SharedUtils.GetDateTime(lines[y]["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            string iocode = lines[y]["workCode"].ToString();

                            if (!memo.ContainsKey(iocode))
                            {
                                memo.Add(iocode, new List<DateTime>());
                            }

                            memo[iocode].Add(dt);
                        }
                    }


                    // Each workCode is paired on its own, so movements of different codes never
                    // close each other's spans.
                    foreach (var key in memo.Keys)
                    {
                        // Reset for each code, so an unpaired movement of one code does not shift
                        // the pairing of the next.
                        bool insideShit = false;

                        for (int y = 0; y < memo[key].Count; y++)
                        {
                            // Movements are paired in order as start and stop. A trailing unpaired
                            // movement adds nothing.
                            if (insideShit)
                                span += memo[key][y] - memo[key][y - 1];

                            // Flips after every movement, so movements at even positions open a
                            // span and movements at odd positions close it.
                            insideShit = !insideShit;
                        }
                    }
                }
            }

            // Rounding is applied once to this employee's total across all counting days in the
            // window.
            span = Utils.RoundTaskTime(pLogic, span);

            return span;
        }
    }
}
