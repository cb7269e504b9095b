/*
 * Builds one row per employee, day and workcode straight from the movements table for a date
 * range, without reading any work resume. For each selected employee it loads the range's
 * movements once and walks day windows from searchStart. Each day's movements are grouped by
 * workcode, and each group's movements are placed in up to five entry/exit slots by a small state
 * machine keyed on movement type. Every movement it walks is removed from the shared table, and an
 * entry left open may borrow the first exit of the next day. The summed pairs become the row's
 * total, and the workcode itself is the row's label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

namespace Reporting
{
    /// <summary>
    /// One movement kept with its id so it can later be removed from the source table once
    /// consumed.
    /// </summary>
    public class MovementObject
    {
        /// <summary>
        /// The idMoviments value of the source row, used to find and remove that row from the
        /// employee's movement table once the movement has been walked.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// The movement time, read with Convert.ToDateTime, so its seconds are kept and reach the
        /// pair totals.
        /// </summary>
        public DateTime date { get; set; }
        /// <summary>
        /// The movimentType id, compared against the task start/stop and exterior-work ids to
        /// decide whether the movement opens or closes a pair.
        /// </summary>
        public string movementType { get; set; }

    }
    /// <summary>
    /// Builds per-workcode daily rows straight from movements, pairing entries and exits by
    /// movement type rather than by position.
    /// </summary>
    public class logicReportHoursByEmployeesWhitoutSchedule
    {
        /// <summary>
        /// Fills both ref tables and also returns result. Any exception, including one from a null
        /// list or a non-string id, is logged and swallowed, so callers may get the rows built
        /// before the failure.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            // Same columns as the per-task report, but extraInfo holds the raw workcode rather
            // than a task name, and efectiveHours carries seconds.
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

            // Unlike result, this table has no rhEmployeeNumber column, and its idEmployee comes
            // from the movement data rather than from the passed list.
            selectedEmployees = new DataTable();

            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));

            try
            {

                // Each item is cast to string, so a non-string id throws; the outer catch then
                // ends the whole run and every later employee is skipped.
                foreach (string idEmployee in selectedIdEmployees)
                {
                    // Days run from searchStart in whole-day steps while strictly before
                    // searchStop.
                    DateTime startOfDay = searchStart;
                    // Day windows are 24-hour steps that begin at searchStart's own time of day.
                    // With searchStart at 00:00 on day 1 and searchStop at 00:00 on day 3, days 1
                    // and 2 are produced; a searchStop at 00:01 on day 3 would add day 3 as well.
                    DateTime stopOfday = searchStop;

                    // All of the employee's movements for the whole range are loaded once and
                    // filtered per day in memory.
                    DataTable employeeWorkCodeTable = pLogic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, searchStart, searchStop);


                    // An employee with no movements in the range is left out of both tables.
                    if (employeeWorkCodeTable != null && employeeWorkCodeTable.Rows.Count > 0)
                    {
                        // Details come from the first movement row, so they reflect whatever that
                        // row carries for number, name and department.
                        string idEmployeeDesc = employeeWorkCodeTable.Rows[0]["idEmployees"].ToString();
                        int number = Convert.ToInt32(employeeWorkCodeTable.Rows[0]["number"]);
                        string name = employeeWorkCodeTable.Rows[0]["name"].ToString();
                        string depName = employeeWorkCodeTable.Rows[0]["depName"].ToString();

                        // Employee details come from the first movement row; an employee with no
                        // movements gets no rows at all, even with AllDaysInReports.
                        selectedEmployees.Rows.Add(new object[] { idEmployeeDesc, number, name, depName });
                        // startOfDay is declared inside the employee loop, so each employee
                        // restarts from searchStart.
                        for (; startOfDay < stopOfday; startOfDay = startOfDay.AddDays(1))
                        {

                            // The start bound is inclusive, so a movement stamped exactly at
                            // midnight belongs to the day it starts.
                            DataRow[] day = employeeWorkCodeTable.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(startOfDay), Utils.DateTimeToString(startOfDay.AddDays(1))));
                            // The lookup runs against the table after earlier removals. A day
                            // whose only movement was borrowed as an exit by the previous day
                            // finds nothing here. It then gets the empty AllDaysInReports row or
                            // no row at all.
                            if (day.Length>0)
                            {
                                // Keyed by the workcode text; a null workcode becomes the "" key,
                                // which the next-day lookup matches through ISNULL.
                                Dictionary<string, List<MovementObject> > WorkcodeDic = new Dictionary<string, List<MovementObject>>();

                                // Pairing follows the order the rows have in the table, since
                                // Select is called without a sort.
                                for (int j = 0; j < day.Length; j++)
                                {

                                    string movementType = day[j]["movimentType"].ToString();
                                    // Convert.ToDateTime keeps seconds here, so this report does
                                    // not follow the IgnoreSecondsOfMovements setting.
                                    DateTime movement = Convert.ToDateTime(day[j]["date"]);
                                    string workCode = day[j]["workCode"].ToString();
                                    if (!WorkcodeDic.ContainsKey(workCode))
                                    {
                                        WorkcodeDic.Add(workCode, new List<MovementObject>());
                                    }
                                    // The needed values are copied out of the DataRow because the
                                    // rows are removed from the table further down. A removed row
                                    // is detached, and its values can no longer be read through
                                    // the day array.
                                    WorkcodeDic[workCode].Add(new MovementObject{ id=day[j]["idMoviments"].ToString(),
                                                                                  date=movement,
                                                                                  movementType = movementType});
                                }

                                // Each workcode key yields at most one row for the day, in
                                // dictionary order.
                                foreach (string key in WorkcodeDic.Keys)
                                {
                                    // Year 2000 marks an unset slot; the totals skip any pair
                                    // where either side still has that year.
                                    DateTime entrada1 = new DateTime(2000, 1, 1);
                                    DateTime saida1 = new DateTime(2000, 1, 1);
                                    DateTime entrada2 = new DateTime(2000, 1, 1);
                                    DateTime saida2 = new DateTime(2000, 1, 1);
                                    DateTime entrada3 = new DateTime(2000, 1, 1);
                                    DateTime saida3 = new DateTime(2000, 1, 1);
                                    DateTime entrada4 = new DateTime(2000, 1, 1);
                                    DateTime saida4 = new DateTime(2000, 1, 1);
                                    DateTime entrada5 = new DateTime(2000, 1, 1);
                                    DateTime saida5 = new DateTime(2000, 1, 1);

                                    string sEntrada1 = "";
                                    string sSaida1 = "";
                                    string sEntrada2 = "";
                                    string sSaida2 = "";
                                    string sEntrada3 = "";
                                    string sSaida3 = "";
                                    string sEntrada4 = "";
                                    string sSaida4 = "";
                                    string sEntrada5 = "";
                                    string sSaida5 = "";

                                    // parStatus tracks the pair state: odd values mean an entry is
                                    // open, even values mean the last pair was closed. An entry in
                                    // state 2 starts pair 2; a second entry in state 1 overwrites
                                    // slot 2 without any exit for pair 1.
                                    int parStatus = 0;

                                    // Movements of every type are walked, and each is removed
                                    // afterwards, so even a type that fills no slot is consumed.
                                    for (int i = 0; i < WorkcodeDic[key].Count; i++)
                                    {
                                        DateTime movement = Convert.ToDateTime(WorkcodeDic[key][i].date);
                                        string movementType = WorkcodeDic[key][i].movementType;
                                        // These two movement types count as entries; the exit
                                        // types are checked next, and other types are not placed
                                        // in any slot.
                                        if (movementType == Oids.oidMovimentsTypeTaskStart || movementType == Oids.oidMovimentsTypeExitToExteriorWork)
                                        {
                                            // Only states 0 to 8 have a case. An entry arriving in
                                            // state 9 or 10 matches none, so a sixth entry is
                                            // dropped and the state is unchanged. A repeated entry
                                            // in state 9 also leaves the fifth pair's open entry
                                            // in place.
                                            switch (parStatus)
                                            {
                                                case 0:
                                                    entrada1 = movement;
                                                    sEntrada1 = movement.ToString("HH:mm");
                                                    parStatus = 1;
                                                    break;
                                                case 1:
                                                case 2:
                                                    entrada2 = movement;
                                                    sEntrada2 = movement.ToString("HH:mm");
                                                    parStatus = 3;
                                                    break;
                                                case 3:
                                                case 4:
                                                    entrada3 = movement;
                                                    sEntrada3 = movement.ToString("HH:mm");
                                                    parStatus = 5;
                                                    break;
                                                case 5:
                                                case 6:
                                                    entrada4 = movement;
                                                    sEntrada4 = movement.ToString("HH:mm");
                                                    parStatus = 7;
                                                    break;
                                                case 7:
                                                case 8:
                                                    entrada5 = movement;
                                                    sEntrada5 = movement.ToString("HH:mm");
                                                    parStatus = 9;
                                                    break;
                                            }
                                        }
                                        // An exit with no open entry (state 0, 2, ...) still fills
                                        // the exit slot and moves to the next pair, leaving that
                                        // entry unset.
                                        if (movementType == Oids.oidMovimentsTypeTaskStop || movementType == Oids.oidMovimentsTypeEntryAfterExteriorWork)
                                        {
                                            // Trace for start 08:00, stop 12:00, start 13:00, stop
                                            // 17:00: the states go 0→1→2→3→4, which fills pairs 1
                                            // and 2. An exit in state 10 matches no case and is
                                            // dropped.
                                            switch (parStatus)
                                            {
                                                case 0:
                                                case 1:
                                                    saida1 = movement;
                                                    sSaida1 = movement.ToString("HH:mm");
                                                    parStatus = 2;
                                                    break;
                                                case 2:
                                                case 3:
                                                    saida2 = movement;
                                                    sSaida2 = movement.ToString("HH:mm");
                                                    parStatus = 4;
                                                    break;
                                                case 4:
                                                case 5:
                                                    saida3 = movement;
                                                    sSaida3 = movement.ToString("HH:mm");
                                                    parStatus = 6;
                                                    break;
                                                case 6:
                                                case 7:
                                                    saida4 = movement;
                                                    sSaida4 = movement.ToString("HH:mm");
                                                    parStatus = 8;
                                                    break;
                                                case 8:
                                                case 9:
                                                    saida5 = movement;
                                                    sSaida5 = movement.ToString("HH:mm");
                                                    parStatus = 10;
                                                    break;
                                            }
                                        }
                                        // Consumed movements are removed from the shared table so
                                        // the next-day lookup below cannot take one already used.
                                        DataRow[] aux = employeeWorkCodeTable.Select("idMoviments = '" + WorkcodeDic[key][i].id + "'");
                                        // Only the first matching row is removed; the id is unique
                                        // per movement, so at most one row is expected.
                                        if(aux.Length > 0)
                                            employeeWorkCodeTable.Rows.Remove(aux[0]);
                                    }

                                    // An odd state means the last entry has no exit, e.g. a shift
                                    // crossing midnight.
                                    if (parStatus == 1 || parStatus == 3 || parStatus == 5 || parStatus == 7 || parStatus == 9)
                                    {

                                        // quando n tem nenhuma saida, procura no dia seguinte a primeira saida e adiciona ao dia atual.
                                        DataRow[] day2 = employeeWorkCodeTable.Select(string.Format("date >= '{0}' AND date < '{1}' AND ISNULL(CONVERT(workCode, 'System.String'), '') = '{2}' ", Utils.DateTimeToString(startOfDay.AddDays(1)), Utils.DateTimeToString(startOfDay.AddDays(2)), key.Replace("'", "''")));
                                        // The lookup covers only the next day's window and the
                                        // same workcode. Rows already removed are excluded,
                                        // whether taken by this day or by earlier keys.
                                        if (day2.Length != 0)
                                        {
                                            // Only if the very first remaining movement of this
                                            // workcode on the next day is an exit is it borrowed; it is marked
                                            // with "*" and removed so that next day does not count
                                            // it again.
                                            if (day2[0]["movimentType"].ToString() == Oids.oidMovimentsTypeTaskStop || day2[0]["movimentType"].ToString() == Oids.oidMovimentsTypeEntryAfterExteriorWork)
                                            {
                                                // The borrowed time lies on the next day, so a 22:00
                                                // entry with a 06:00* exit gives an 8-hour pair,
                                                // because the subtraction uses full dates.
                                                DateTime movement = Convert.ToDateTime(day2[0]["date"]);
                                                switch (parStatus)
                                                {
                                                    case 0:
                                                    case 1:
                                                        saida1 = movement;
                                                        sSaida1 = movement.ToString("HH:mm") + "*";
                                                        parStatus = 2;
                                                        break;
                                                    case 2:
                                                    case 3:
                                                        saida2 = movement;
                                                        sSaida2 = movement.ToString("HH:mm") + "*";
                                                        parStatus = 4;
                                                        break;
                                                    case 4:
                                                    case 5:
                                                        saida3 = movement;
                                                        sSaida3 = movement.ToString("HH:mm") + "*";
                                                        parStatus = 6;
                                                        break;
                                                    case 6:
                                                    case 7:
                                                        saida4 = movement;
                                                        sSaida4 = movement.ToString("HH:mm") + "*";
                                                        parStatus = 8;
                                                        break;
                                                    case 8:
                                                    case 9:
                                                        saida5 = movement;
                                                        sSaida5 = movement.ToString("HH:mm") + "*";
                                                        parStatus = 10;
                                                        break;
                                                }
                                                // Removing the borrowed exit keeps the next day from
                                                // pairing it again, so that day may begin with an
                                                // entry instead.
                                                employeeWorkCodeTable.Rows.Remove(day2[0]);
                                            }
                                        }
                                    }

                                    // A day whose workcode had only unrecognised movement types
                                    // stays at state 0 and produces no row.
                                    if (parStatus > 0)
                                    {
                                        // Trace: start 08:00 sets state 1, start 09:00 overwrites
                                        // slot 2 and sets state 3, and stop 12:00 fills exit 2 and
                                        // sets state 4. Pair 1 has no exit and is skipped, so the
                                        // total is 3 hours.
                                        TimeSpan efectiveHoursTimtSpan;
                                        efectiveHoursTimtSpan = new TimeSpan(0, 0, 0);
                                        // A pair counts only when its state was reached and both
                                        // times are set, so an entry overwritten without an exit
                                        // contributes nothing.
                                        if (parStatus >= 2 && entrada1.Year != 2000 && saida1.Year != 2000)
                                            efectiveHoursTimtSpan = efectiveHoursTimtSpan + (saida1 - entrada1);
                                        // A pair is added only once the state has passed its exit.
                                        // An exit with no entry leaves the entry at year 2000, so
                                        // the pair is skipped.
                                        if (parStatus >= 4 && entrada2.Year != 2000 && saida2.Year != 2000)
                                            efectiveHoursTimtSpan = efectiveHoursTimtSpan + (saida2 - entrada2);
                                        if (parStatus >= 6 && entrada3.Year != 2000 && saida3.Year != 2000)
                                            efectiveHoursTimtSpan = efectiveHoursTimtSpan + (saida3 - entrada3);
                                        if (parStatus >= 8 && entrada4.Year != 2000 && saida4.Year != 2000)
                                            efectiveHoursTimtSpan = efectiveHoursTimtSpan + (saida4 - entrada4);
                                        if (parStatus >= 10 && entrada5.Year != 2000 && saida5.Year != 2000)
                                            efectiveHoursTimtSpan = efectiveHoursTimtSpan + (saida5 - entrada5);

                                        // Unlike the per-task report this total is shown with
                                        // seconds and without rounding.
                                        result.Rows.Add(new object[] { idEmployee, number, name, depName, Utils.DateTimeToStringToShowToUser(startOfDay), Utils.GetWeekDayName(startOfDay, 0)
                                            , sEntrada1, sSaida1, sEntrada2, sSaida2, sEntrada3, sSaida3, sEntrada4, sSaida4, sEntrada5, sSaida5, efectiveHoursTimtSpan.ToString("hh\\:mm\\:ss"), key });
                                    }
                                }
                            }
                            else if (pLogic.Parameters.ParametersDto.AllDaysInReports)
                            {
                                // Days with no movements appear as empty zero rows only when
                                // AllDaysInReports is on.
                                result.Rows.Add(new object[] { idEmployee, number, name, depName, Utils.DateTimeToStringToShowToUser(startOfDay), Utils.GetWeekDayName(startOfDay, 0)
                                           , "", "", "", "", "", "", "", "", "", "", "00:00", ""});
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the rows added before it stay in result.
                Shared.Log.Error("", e);
            }
            

            // This is the same table object the caller receives through the ref parameter.
            return result;
        }

        
    }

}
