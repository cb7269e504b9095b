/*
 * Builds a weekly report of time logged against cost centers, grouped by department and employee.
 * ConsultData first splits the search interval into week rows per cost center in
 * selectedCostCenterWeeks. It then loads the filtered movements once and, for each week row and
 * department, keeps the movements that match the department, the cost center's work codes and the
 * row's date span. Matches become one row per employee and week in result, with a department
 * header row before them and a Total row after them; CalcNumberMinutes and ListDateTimeToString
 * turn each day's punches into minutes and display text. Week rows that matched nothing are
 * removed, and totalFinal sums every Total row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using DataLayer;
using time.track.utils;
using time.track.utils.Shared;

namespace Reporting
{
    /// <summary>
    /// BUsca os cartoes de tarefas por Departamento
    /// </summary>
    public class logicReportTaskManagementByDepartment
    {
        /// <summary>
        /// Rebuilds both ref tables from scratch and returns the same table it assigns to result.
        /// Each selectedIdCostCenter entry maps a cost center id to a pair: the first item becomes
        /// the row name and the second is a comma-separated work code list. Only the movement phase
        /// runs inside try, so an error there is logged and the partly filled result is returned,
        /// while an error while building weeks reaches the caller.
        /// </summary>
        public static DataTable ConsultData(Logic pLogic, Dictionary<string, Tuple<string, string>> selectedIdCostCenter, ArrayList selectedDepartments, string listIdEmployees, string listWorkCodes, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedCostCenterWeeks, ref int totalFinal)
        {
            // Every result row is a department header, an employee week or a Total row. Each
            // weekday has a date string, the raw punch list, its text, the paired minutes and
            // their Utils.TimeSpanToHourFormat text; total and totalStr hold the week's minutes.
            result = new DataTable();
            result.Columns.Add("idCostCenter", typeof(string));
            result.Columns.Add("costCenterName", typeof(string));
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("rhEmployeeNumber", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("week", typeof(int));
            result.Columns.Add("mondayDate", typeof(string));
            result.Columns.Add("mondayMovs", typeof(List<DateTime>));
            result.Columns.Add("mondayMovsStr", typeof(string));
            result.Columns.Add("mondayTotal", typeof(int));
            result.Columns.Add("mondayTotalStr", typeof(string));
            result.Columns.Add("tuesdayDate", typeof(string));
            result.Columns.Add("tuesdayMovs", typeof(List<DateTime>));
            result.Columns.Add("tuesdayMovsStr", typeof(string));
            result.Columns.Add("tuesdayTotal", typeof(int));
            result.Columns.Add("tuesdayTotalStr", typeof(string));
            result.Columns.Add("wednesdayDate", typeof(string));
            result.Columns.Add("wednesdayMovs", typeof(List<DateTime>));
            result.Columns.Add("wednesdayMovsStr", typeof(string));
            result.Columns.Add("wednesdayTotal", typeof(int));
            result.Columns.Add("wednesdayTotalStr", typeof(string));
            result.Columns.Add("thursdayDate", typeof(string));
            result.Columns.Add("thursdayMovs", typeof(List<DateTime>));
            result.Columns.Add("thursdayMovsStr", typeof(string));
            result.Columns.Add("thursdayTotal", typeof(int));
            result.Columns.Add("thursdayTotalStr", typeof(string));
            result.Columns.Add("fridayDate", typeof(string));
            result.Columns.Add("fridayMovs", typeof(List<DateTime>));
            result.Columns.Add("fridayMovsStr", typeof(string));
            result.Columns.Add("fridayTotal", typeof(int));
            result.Columns.Add("fridayTotalStr", typeof(string));
            result.Columns.Add("saturdayDate", typeof(string));
            result.Columns.Add("saturdayMovs", typeof(List<DateTime>));
            result.Columns.Add("saturdayMovsStr", typeof(string));
            result.Columns.Add("saturdayTotal", typeof(int));
            result.Columns.Add("saturdayTotalStr", typeof(string));
            result.Columns.Add("sundayDate", typeof(string));
            result.Columns.Add("sundayMovs", typeof(List<DateTime>));
            result.Columns.Add("sundayMovsStr", typeof(string));
            result.Columns.Add("sundayTotal", typeof(int));
            result.Columns.Add("sundayTotalStr", typeof(string));
            result.Columns.Add("total", typeof(int));
            result.Columns.Add("totalStr", typeof(string));

            // Holds one row per cost center and run of consecutive days with the same week number.
            // id is the row count at insertion, so ids are unique, and only weekday columns inside
            // the search interval hold a yyyy-MM-dd date while the rest stay empty.
            selectedCostCenterWeeks = new DataTable();
            selectedCostCenterWeeks.Columns.Add("id", typeof(int));
            selectedCostCenterWeeks.Columns.Add("idCostCenter", typeof(string));
            selectedCostCenterWeeks.Columns.Add("name", typeof(string));
            selectedCostCenterWeeks.Columns.Add("workcode", typeof(string));
            selectedCostCenterWeeks.Columns.Add("number", typeof(int));
            selectedCostCenterWeeks.Columns.Add("monday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("tuesday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("wednesday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("thursday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("friday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("saturday", typeof(string));
            selectedCostCenterWeeks.Columns.Add("sunday", typeof(string));

            // Carrega os cc's com as semanas corretamente
            foreach (KeyValuePair<string, Tuple<string, string>> entry in selectedIdCostCenter)
            {
                // Both ends of the interval are inclusive. If searchStart is after searchStop, no
                // week rows are built and the report comes back empty with totalFinal at zero; day
                // keeps searchStart's time of day, but only its date is written.
                for (DateTime day = searchStart; day <= searchStop; day = day.AddDays(1))
                {
                    // Utils.GetWeekCalc groups days into weeks. A day updates the row of its
                    // week number that holds the day before, so a week of another year with the
                    // same number gets its own row.
                    DataRow[] dataRow = selectedCostCenterWeeks.Select(string.Format("idCostCenter = '{0}' AND number = '{1}' AND (monday = '{2}' OR tuesday = '{2}' OR wednesday = '{2}' OR thursday = '{2}' OR friday = '{2}' OR saturday = '{2}' OR sunday = '{2}')", entry.Key, Utils.GetWeekCalc(day), day.AddDays(-1).ToString("yyyy-MM-dd")));
                    // No row of this week number holds yesterday's date, so this day opens a new
                    // row: either the first day of the interval or the first day after the week
                    // number changes. Example: an interval starting on a Wednesday gives a first
                    // row with only wednesday filled, and the later days of that week number go
                    // through the else branch.
                    if (dataRow.Length == 0)
                    {
                        switch (day.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                // Values follow column order: id, idCostCenter, name, workcode,
                                // number, then monday through sunday, with only the day's own
                                // column holding a date.
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", "", "", "", "", "", day.ToString("yyyy-MM-dd"));
                                break;
                            case DayOfWeek.Monday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), day.ToString("yyyy-MM-dd"), "", "", "", "", "", "");
                                break;
                            case DayOfWeek.Tuesday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", day.ToString("yyyy-MM-dd"), "", "", "", "", "");
                                break;
                            case DayOfWeek.Wednesday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", "", day.ToString("yyyy-MM-dd"), "", "", "", "");
                                break;
                            case DayOfWeek.Thursday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", "", "", day.ToString("yyyy-MM-dd"), "", "", "");
                                break;
                            case DayOfWeek.Friday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", "", "", "", day.ToString("yyyy-MM-dd"), "", "");
                                break;
                            case DayOfWeek.Saturday:
                                selectedCostCenterWeeks.Rows.Add(selectedCostCenterWeeks.Rows.Count, entry.Key, entry.Value.Item1, entry.Value.Item2, Utils.GetWeekCalc(day), "", "", "", "", "", day.ToString("yyyy-MM-dd"), "");
                                break;
                        }
                    }
                    else
                    {
                        // Only the first match is updated; that row's column for this weekday is
                        // still empty, since each date is visited once per cost center.
                        switch (day.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                dataRow[0]["sunday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Monday:
                                dataRow[0]["monday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Tuesday:
                                dataRow[0]["tuesday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Wednesday:
                                dataRow[0]["wednesday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Thursday:
                                dataRow[0]["thursday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Friday:
                                dataRow[0]["friday"] = day.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Saturday:
                                dataRow[0]["saturday"] = day.ToString("yyyy-MM-dd");
                                break;
                        }
                    }
                }
            }

            try
            {
                // totalFinal is reset here, so after a failure it covers only the Total rows added
                // before the exception.
                totalFinal = 0;
                List<int> rowsWithoutData = new List<int>();
                // All movements for the interval are fetched once, and every week row and
                // department below filters this table in memory with DataTable.Select.
                DataTable allData = pLogic.DbMethods.GetEmployeesMovimentsWithWorkCodeFromintervalAndFilterByCodes(listIdEmployees, listWorkCodes, searchStart, searchStop, false);

                //Code Optimaze
                IEnumerable<string> idDepartments = selectedDepartments.ToArray().Cast<string>();
                // Each week row is tested against every department. alreadyOnData records whether
                // any department produced output, and rows left false are removed after this loop.
                foreach (DataRow row in selectedCostCenterWeeks.Rows)
                {
                    bool alreadyOnData = false;
                    foreach (string idDepartment in idDepartments)
                    {
                        // mondayDate and sundayDate become the first and last filled weekday
                        // columns, scanned Monday to Sunday, with year 2000 marking that
                        // mondayDate is not yet set; both depend only on the row. Example: a row
                        // with only wednesday to sunday filled gives the Wednesday and the Sunday.
                        DateTime mondayDate = new DateTime(2000, 1, 1);
                        DateTime sundayDate = new DateTime(2000, 1, 1);

                        if (row["monday"].ToString() != "")
                        {
                            mondayDate = Convert.ToDateTime(row["monday"].ToString());
                            sundayDate = Convert.ToDateTime(row["monday"].ToString());
                        }
                        if (row["tuesday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["tuesday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["tuesday"].ToString());
                        }
                        if (row["wednesday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["wednesday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["wednesday"].ToString());
                        }
                        if (row["thursday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["thursday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["thursday"].ToString());
                        }
                        if (row["friday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["friday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["friday"].ToString());
                        }
                        if (row["saturday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["saturday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["saturday"].ToString());
                        }
                        if (row["sunday"].ToString() != "")
                        {
                            if (mondayDate.Year == 2000)
                            {
                                mondayDate = Convert.ToDateTime(row["sunday"].ToString());
                            }
                            sundayDate = Convert.ToDateTime(row["sunday"].ToString());
                        }

                        // Moves the end to 23:59:59 of the last day, so movements at any time of
                        // that day pass the date <= filter.
                        sundayDate = sundayDate.AddDays(1).AddSeconds(-1);

                        // Builds a DataTable filter from the cost center's work codes. Example:
                        // "3, 7" becomes workcode = 3 OR workcode = 7, and empty pieces from stray
                        // commas are skipped. A cost center with no codes produces no output for
                        // any department, so its week rows are removed.
                        string filterWorkCode = "";
                        string[] arrayWorkCode = row["workcode"].ToString().Split(',');
                        foreach (string workCode in arrayWorkCode)
                        {
                            if (workCode != "")
                            {
                                filterWorkCode += filterWorkCode == "" ? "workcode = " + workCode.Trim() : " OR workcode = " + workCode.Trim();
                            }
                        }
                        if (filterWorkCode != "")
                        {
                            // Adicinar à tabela final apenas os registos no departamento em causa
                            DataRow[] dataRow = allData.Select(string.Format("idDepartment = '{0}' AND ({1}) AND date >= '{2}' AND date <= '{3}' ", idDepartment, filterWorkCode, mondayDate, sundayDate));
                            // A department header row is written only when the department has
                            // matching movements. Its name and depName both carry the first
                            // match's department name, its day texts are empty and its totals are
                            // zero.
                            if (dataRow != null && dataRow.Length > 0)
                            {
                                alreadyOnData = true;
                                result.Rows.Add(row["idCostCenter"].ToString(), row["name"].ToString(), "00000000-0000-0000-0000-000000000000", 0, "", dataRow[0]["depName"].ToString(), dataRow[0]["depName"].ToString(), Convert.ToInt32(row["number"]),
                                 row["monday"].ToString(), new List<DateTime>(), "", 0, "", row["tuesday"].ToString(), new List<DateTime>(), "", 0, "", row["wednesday"].ToString(), new List<DateTime>(), "", 0, "", row["thursday"].ToString(), new List<DateTime>(), "", 0, "", row["friday"].ToString(), new List<DateTime>(), "", 0, "", row["saturday"].ToString(), new List<DateTime>(), "", 0, "", row["sunday"].ToString(), new List<DateTime>(), "", 0, "", 0, "");

                                // Sums the minutes of every employee of this department in this
                                // week row and ends up in the Total row.
                                int totalDay = 0;

                                // CalcNumberMinutes pairs a day's movements in the order they are
                                // added, so the row order produced here decides which punches form
                                // start and end pairs. CopyToDataTable needs at least one row,
                                // which the length check above ensures.
                                foreach (DataRow mov in Utils.OrderDataTable(dataRow.CopyToDataTable(), "idEmployees, date").Rows)
                                {
                                    // Finds this employee's row for the current week row by
                                    // employee, week number, cost center and the monday and sunday
                                    // strings, so another week row or cost center gets its own
                                    // row. The key has no department, so an employee already
                                    // listed under an earlier department in this week row is
                                    // updated there.
                                    DataRow[] dataRowWeeks = result.Select(string.Format("idEmployees = '{0}' AND week = '{1}' AND idCostCenter = '{2}' AND mondayDate = '{3}' AND sundayDate = '{4}'", mov["idEmployees"], row["number"], row["idCostCenter"], row["monday"], row["sunday"]));
                                    if (dataRowWeeks != null && dataRowWeeks.Length == 0)
                                    {
                                        // A new employee row starts with zero totals and 00:00
                                        // texts. The select is then repeated so dataRowWeeks
                                        // points at the row just added, and the update below also
                                        // runs for the employee's first movement.
                                        result.Rows.Add(row["idCostCenter"].ToString(), row["name"].ToString(), mov["idEmployees"].ToString(), Convert.ToInt32(mov["number"]), mov["rhEmployeeNumber"].ToString(), mov["name"].ToString(), mov["depName"].ToString(), Convert.ToInt32(row["number"]),
                                         row["monday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["tuesday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["wednesday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["thursday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["friday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["saturday"].ToString(), new List<DateTime>(), "", 0, "00:00", row["sunday"].ToString(), new List<DateTime>(), "", 0, "00:00", 0, "00:00");
                                        dataRowWeeks = result.Select(string.Format("idEmployees = '{0}' AND week = '{1}' AND idCostCenter = '{2}' AND mondayDate = '{3}' AND sundayDate = '{4}'", mov["idEmployees"], row["number"], row["idCostCenter"], row["monday"], row["sunday"]));
                                    }
                                    if (dataRowWeeks != null && dataRowWeeks.Length > 0)
                                    {
                                        // The row's current lists and totals are read, changed for
                                        // this one movement, and then every day column is written
                                        // back.
                                        List<DateTime> mondayList = (List<DateTime>)dataRowWeeks[0]["mondayMovs"];
                                        int mondayTotal = Convert.ToInt32(dataRowWeeks[0]["mondayTotal"]);
                                        List<DateTime> tuesdayList = (List<DateTime>)dataRowWeeks[0]["tuesdayMovs"];
                                        int tuesdayTotal = Convert.ToInt32(dataRowWeeks[0]["tuesdayTotal"]);
                                        List<DateTime> wednesdayList = (List<DateTime>)dataRowWeeks[0]["wednesdayMovs"];
                                        int wednesdayTotal = Convert.ToInt32(dataRowWeeks[0]["wednesdayTotal"]);
                                        List<DateTime> thursdayList = (List<DateTime>)dataRowWeeks[0]["thursdayMovs"];
                                        int thursdayTotal = Convert.ToInt32(dataRowWeeks[0]["thursdayTotal"]);
                                        List<DateTime> fridayList = (List<DateTime>)dataRowWeeks[0]["fridayMovs"];
                                        int fridayTotal = Convert.ToInt32(dataRowWeeks[0]["fridayTotal"]);
                                        List<DateTime> saturdayList = (List<DateTime>)dataRowWeeks[0]["saturdayMovs"];
                                        int saturdayTotal = Convert.ToInt32(dataRowWeeks[0]["saturdayTotal"]);
                                        List<DateTime> sundayList = (List<DateTime>)dataRowWeeks[0]["sundayMovs"];
                                        int sundayTotal = Convert.ToInt32(dataRowWeeks[0]["sundayTotal"]);
                                        int total = Convert.ToInt32(dataRowWeeks[0]["total"]);

                                        // IgnoreSecondsOfMovements is passed to the conversion, so
                                        // the stored times and the minute sums below depend on
                                        // that parameter.
                                        DateTime movDate = SharedUtils.GetDateTime(mov["date"], pLogic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                        // The movement's weekday picks the column. That day's
                                        // total is recomputed from its whole list, and total and
                                        // totalDay are corrected by the difference. Example:
                                        // Monday punches 08:00 and 12:00 give 240 minutes; adding
                                        // 13:00 keeps 240 because it has no partner; adding 17:30
                                        // gives 510, so total and totalDay each go from 240 to
                                        // 510.
                                        switch (movDate.DayOfWeek)
                                        {
                                            case DayOfWeek.Sunday:
                                                sundayList.Add(movDate);
                                                int timeMinutes = CalcNumberMinutes(sundayList);
                                                total = total - sundayTotal + timeMinutes;
                                                totalDay = totalDay - sundayTotal + timeMinutes;
                                                sundayTotal = timeMinutes;
                                                break;
                                            case DayOfWeek.Monday:
                                                mondayList.Add(movDate);
                                                int timeMinutes1 = CalcNumberMinutes(mondayList);
                                                total = total - mondayTotal + timeMinutes1;
                                                totalDay = totalDay - mondayTotal + timeMinutes1;
                                                mondayTotal = timeMinutes1;
                                                break;
                                            case DayOfWeek.Tuesday:
                                                tuesdayList.Add(movDate);
                                                int timeMinutes2 = CalcNumberMinutes(tuesdayList);
                                                total = total - tuesdayTotal + timeMinutes2;
                                                totalDay = totalDay - tuesdayTotal + timeMinutes2;
                                                tuesdayTotal = timeMinutes2;
                                                break;
                                            case DayOfWeek.Wednesday:
                                                wednesdayList.Add(movDate);
                                                int timeMinutes3 = CalcNumberMinutes(wednesdayList);
                                                total = total - wednesdayTotal + timeMinutes3;
                                                totalDay = totalDay - wednesdayTotal + timeMinutes3;
                                                wednesdayTotal = timeMinutes3;
                                                break;
                                            case DayOfWeek.Thursday:
                                                thursdayList.Add(movDate);
                                                int timeMinutes4 = CalcNumberMinutes(thursdayList);
                                                total = total - thursdayTotal + timeMinutes4;
                                                totalDay = totalDay - thursdayTotal + timeMinutes4;
                                                thursdayTotal = timeMinutes4;
                                                break;
                                            case DayOfWeek.Friday:
                                                fridayList.Add(movDate);
                                                int timeMinutes5 = CalcNumberMinutes(fridayList);
                                                total = total - fridayTotal + timeMinutes5;
                                                totalDay = totalDay - fridayTotal + timeMinutes5;
                                                fridayTotal = timeMinutes5;
                                                break;
                                            case DayOfWeek.Saturday:
                                                saturdayList.Add(movDate);
                                                int timeMinutes6 = CalcNumberMinutes(saturdayList);
                                                total = total - saturdayTotal + timeMinutes6;
                                                totalDay = totalDay - saturdayTotal + timeMinutes6;
                                                saturdayTotal = timeMinutes6;
                                                break;
                                        }
                                        // Writing back every day keeps each text and total in step
                                        // with its list, and ListDateTimeToString marks an odd
                                        // punch count with an asterisk.
                                        dataRowWeeks[0]["mondayMovs"] = mondayList;
                                        dataRowWeeks[0]["mondayMovsStr"] = ListDateTimeToString(mondayList);
                                        dataRowWeeks[0]["mondayTotal"] = mondayTotal;
                                        dataRowWeeks[0]["mondayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(mondayTotal));
                                        dataRowWeeks[0]["tuesdayMovs"] = tuesdayList;
                                        dataRowWeeks[0]["tuesdayMovsStr"] = ListDateTimeToString(tuesdayList);
                                        dataRowWeeks[0]["tuesdayTotal"] = tuesdayTotal;
                                        dataRowWeeks[0]["tuesdayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(tuesdayTotal));
                                        dataRowWeeks[0]["wednesdayMovs"] = wednesdayList;
                                        dataRowWeeks[0]["wednesdayMovsStr"] = ListDateTimeToString(wednesdayList);
                                        dataRowWeeks[0]["wednesdayTotal"] = wednesdayTotal;
                                        dataRowWeeks[0]["wednesdayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(wednesdayTotal));
                                        dataRowWeeks[0]["thursdayMovs"] = thursdayList;
                                        dataRowWeeks[0]["thursdayMovsStr"] = ListDateTimeToString(thursdayList);
                                        dataRowWeeks[0]["thursdayTotal"] = thursdayTotal;
                                        dataRowWeeks[0]["thursdayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(thursdayTotal));
                                        dataRowWeeks[0]["fridayMovs"] = fridayList;
                                        dataRowWeeks[0]["fridayMovsStr"] = ListDateTimeToString(fridayList);
                                        dataRowWeeks[0]["fridayTotal"] = fridayTotal;
                                        dataRowWeeks[0]["fridayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(fridayTotal));
                                        dataRowWeeks[0]["saturdayMovs"] = saturdayList;
                                        dataRowWeeks[0]["saturdayMovsStr"] = ListDateTimeToString(saturdayList);
                                        dataRowWeeks[0]["saturdayTotal"] = saturdayTotal;
                                        dataRowWeeks[0]["saturdayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(saturdayTotal));
                                        dataRowWeeks[0]["sundayMovs"] = sundayList;
                                        dataRowWeeks[0]["sundayMovsStr"] = ListDateTimeToString(sundayList);
                                        dataRowWeeks[0]["sundayTotal"] = sundayTotal;
                                        dataRowWeeks[0]["sundayTotalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(sundayTotal));
                                        dataRowWeeks[0]["total"] = total;
                                        dataRowWeeks[0]["totalStr"] = Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(total));
                                    }
                                }

                                // The Total row follows the department's employee rows and carries
                                // only the week sum in total and totalStr, with its per-day totals
                                // left at zero. totalFinal adds the sum of each department and
                                // week row.
                                totalFinal += totalDay;
                                result.Rows.Add(row["idCostCenter"].ToString(), row["name"].ToString(), "11111111-1111-1111-1111-111111111111", 0, "", "Total", dataRow[0]["depName"].ToString(), Convert.ToInt32(row["number"]), row["monday"].ToString(), new List<DateTime>(), "", 0, "", row["tuesday"].ToString(), new List<DateTime>(), "", 0, "", row["wednesday"].ToString(), new List<DateTime>(), "", 0, "", row["thursday"].ToString(), new List<DateTime>(), "", 0, "", row["friday"].ToString(), new List<DateTime>(), "", 0, "", row["saturday"].ToString(), new List<DateTime>(), "", 0, "", row["sunday"].ToString(), new List<DateTime>(), "", 0, "", totalDay, Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(totalDay)));
                            }
                        }
                    }
                    // A row is marked for removal only after every department has been tried and
                    // none matched.
                    if (!alreadyOnData)
                    {
                        rowsWithoutData.Add(Convert.ToInt32(row["id"]));
                    }
                }

                // Eliminar da tabela os rows que não deviam aparecer
                foreach (int idRow in rowsWithoutData)
                {
                    // Rows are found by their stored id and removed after the main loop, because
                    // removing from Rows during its foreach would throw. Once rows are removed,
                    // ids no longer equal row positions, which is why they are looked up by id.
                    DataRow[] dataRow = selectedCostCenterWeeks.Select(string.Format("id = {0}", idRow));
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        selectedCostCenterWeeks.Rows.Remove(dataRow[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. result keeps the rows added so far and is still
                // returned, and selectedCostCenterWeeks and totalFinal may be only partly
                // processed.
                Shared.Log.Error("", ex);
            }

            return result;
        }

        /// <summary>
        /// Joins a day's times as HH:mm separated by " - " and appends * when the count is odd,
        /// marking the unpaired punch that CalcNumberMinutes leaves out. Example: 08:00, 12:00,
        /// 13:00 gives "08:00 - 12:00 - 13:00*", and an empty list gives an empty string.
        /// </summary>
        private static string ListDateTimeToString(List<DateTime> list)
        {
            string movs = "";
            foreach (DateTime date in list)
            {
                movs += movs == "" ? date.ToString("HH:mm") : " - " + date.ToString("HH:mm");
            }
            if ((list.Count % 2) != 0)
            {
                movs += "*";
            }
            return movs;
        }

        /// <summary>
        /// Sums the spans of consecutive pairs in list order (first to second, third to fourth and
        /// so on), skips a trailing unpaired time and truncates to whole minutes. A tempDate in
        /// year 2000 means no pair is open. Example: 08:00, 12:00, 13:00, 17:30 gives 240 + 270 =
        /// 510.
        /// </summary>
        private static int CalcNumberMinutes(List<DateTime> list)
        {
            TimeSpan time = new TimeSpan(0, 0, 0);
            DateTime tempDate = new DateTime(2000, 1, 1);
            foreach (DateTime date in list)
            {
                if (tempDate.Year != 2000)
                {
                    time += date - tempDate;
                    tempDate = new DateTime(2000, 1, 1);
                }
                else
                {
                    tempDate = date;
                }
            }

            return (int)time.TotalMinutes;
        }
    }
}
