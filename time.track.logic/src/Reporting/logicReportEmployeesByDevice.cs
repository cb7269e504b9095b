/*
 * Builds a weekly attendance grid per device. For every selected device, the search range is first
 * split into week rows in selectedDevicesWeeks. Each week is then split by selected department
 * into blocks of result rows: a header, one row per employee and a Total row. Punches for all
 * listed employees and devices are loaded once and filtered in memory per block. Each punch is
 * rounded to the half hour and appended to its employee's list for that weekday, and the day, week
 * and block minute totals are recomputed with CalcNumberMinutes. Weeks where no department had
 * punches are removed from selectedDevicesWeeks at the end, so that table is only complete once
 * ConsultData returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using logic = time.track.logic;

namespace Reporting
{
    /// <summary>
    /// Holds only static members with no shared state between calls; ConsultData is the public
    /// entry point, and the two private helpers each work on one weekday's list of rounded punch
    /// times.
    /// </summary>
    public class logicReportEmployeesByDevice
    {
        /// <summary>
        /// Builds one block per device, week and department: a header row with an all-zero id, one
        /// row per employee and a "Total" row with an all-ones id. Totals are in minutes;
        /// totalFinal adds up every block.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, Dictionary<string,string> selectedIdDevices, ArrayList selectedDepartments,
                                            string listIdEmployees, string listIdDevices, DateTime searchStart, DateTime searchStop, 
                                            ref DataTable result, ref DataTable selectedDevicesWeeks, ref int totalFinal)
        {
            // The table is created anew and assigned to the ref parameter, so any table the caller
            // passed in is replaced; the same object is also the return value.
            result = new DataTable();
            // Columns are positional: each of the three result.Rows.Add calls below passes its
            // values in exactly this order, so a column added or moved here must be matched in all
            // three calls.
            result.Columns.Add("idDevices", typeof(string));
            result.Columns.Add("deviceName", typeof(string));
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("rhEmployeeNumber", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            // Holds the GetWeekCalc number of the week row as an int; together with the device and
            // the Monday and Sunday date text, it is what identifies an employee's row within a
            // block.
            result.Columns.Add("week", typeof(int));
            result.Columns.Add("mondayDate", typeof(string));
            // Each weekday has five columns in the same order: the date text, the list of rounded
            // punch times, that list as display text, the minute total as int and that total as
            // hour text.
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

            // Week total in minutes for one employee; header rows keep 0 here, and the Total row
            // carries the sum of the whole block.
            result.Columns.Add("total", typeof(int));
            result.Columns.Add("totalStr", typeof(string));

            // Week index: each row is one device and one run of consecutive days sharing a week
            // number, with each date written as yyyy-MM-dd in its weekday's column and "" in the
            // others.
            selectedDevicesWeeks = new DataTable();
            // Same positional rule as result: the seven Rows.Add calls in the switch below pass
            // id, device id, device name, week number, then Monday through Sunday.
            selectedDevicesWeeks.Columns.Add("id", typeof(int));
            selectedDevicesWeeks.Columns.Add("idDevices", typeof(string));
            selectedDevicesWeeks.Columns.Add("name", typeof(string));
            selectedDevicesWeeks.Columns.Add("number", typeof(int));
            selectedDevicesWeeks.Columns.Add("monday", typeof(string));
            selectedDevicesWeeks.Columns.Add("tuesday", typeof(string));
            selectedDevicesWeeks.Columns.Add("wednesday", typeof(string));
            selectedDevicesWeeks.Columns.Add("thursday", typeof(string));
            selectedDevicesWeeks.Columns.Add("friday", typeof(string));
            selectedDevicesWeeks.Columns.Add("saturday", typeof(string));
            selectedDevicesWeeks.Columns.Add("sunday", typeof(string));

            // The dictionary key becomes idDevices and the value becomes name; each device gets
            // its own independent set of week rows, so the same calendar week appears once per
            // device.
            foreach (KeyValuePair<string,string> idDevice in selectedIdDevices)
            {                
                // Both ends are inclusive and the step is one day, keeping whatever time of day
                // searchStart carries, e.g. a start at 10:00 ends on the last day whose 10:00 is
                // not after searchStop.
                for (DateTime dateIndex = searchStart; dateIndex <= searchStop; dateIndex = dateIndex.AddDays(1))
                {
                    // One row per device and week (the same number in another year gets its own
                    // row); the first day met creates the row and later days of the same week
                    // fill in their own column, so a partial week keeps blanks for days outside
                    // the search range.
                    DataRow[] devWeeks = selectedDevicesWeeks.Select(string.Format("idDevices = '{0}' AND number = '{1}' AND (monday = '{2}' OR tuesday = '{2}' OR wednesday = '{2}' OR thursday = '{2}' OR friday = '{2}' OR saturday = '{2}' OR sunday = '{2}')", idDevice.Key, logic.Utils.GetWeekCalc(dateIndex), dateIndex.AddDays(-1).ToString("yyyy-MM-dd")));

                    // No row of this device and week number contains yesterday's date, so this day
                    // opens a new row; the first day of the range always lands here.
                    if (devWeeks.Length == 0)
                    {
                        // Each case puts the date in its own weekday's column and "" in the other
                        // six, so the row starts with exactly one filled day.
                        switch (dateIndex.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                // Rows.Count is read before the add, so the new row's id equals
                                // its position at creation; ids stay unique because rows are only
                                // added in this loop.
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", "", "", "", "", "",
                                    dateIndex.ToString("yyyy-MM-dd"));
                                break;
                            // A row opened on Monday can be extended by later days only while
                            // GetWeekCalc gives them the same number and each previous day is
                            // already in the row.
                            case DayOfWeek.Monday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    dateIndex.ToString("yyyy-MM-dd"), "", "", "", "", "", "");
                                break;
                            case DayOfWeek.Tuesday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", dateIndex.ToString("yyyy-MM-dd"), "", "", "", "", "");
                                break;
                            case DayOfWeek.Wednesday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", "", dateIndex.ToString("yyyy-MM-dd"), "", "", "", "");
                                break;
                            case DayOfWeek.Thursday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", "", "", dateIndex.ToString("yyyy-MM-dd"), "", "", "");
                                break;
                            case DayOfWeek.Friday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count,
                                    idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", "", "", "", dateIndex.ToString("yyyy-MM-dd"), "", "");
                                break;
                            case DayOfWeek.Saturday:
                                selectedDevicesWeeks.Rows.Add(
                                    selectedDevicesWeeks.Rows.Count, idDevice.Key,
                                    idDevice.Value,
                                    logic.Utils.GetWeekCalc(dateIndex),
                                    "", "", "", "", "", dateIndex.ToString("yyyy-MM-dd"),
                                    "");
                                break;
                        }                        
                    }
                    else
                    {
                        // Continuing row: only today's column is written and the rest keep what
                        // earlier days set; if more than one row matched, only the first is
                        // updated.
                        switch (dateIndex.DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                devWeeks[0]["sunday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Monday:
                                devWeeks[0]["monday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Tuesday:
                                devWeeks[0]["tuesday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Wednesday:
                                devWeeks[0]["wednesday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Thursday:
                                devWeeks[0]["thursday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Friday:
                                devWeeks[0]["friday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                            case DayOfWeek.Saturday:
                                devWeeks[0]["saturday"] = dateIndex.ToString("yyyy-MM-dd");
                                break;
                        }                        
                    }
                }              
            }

            // All the work after the week index runs inside the try, so a failure in the query or
            // in any block is logged before it reaches the caller.
            try
            {
                // Reset because it is a ref parameter; a value the caller passed in is discarded,
                // not added to.
                totalFinal = 0;

                // Collects the id values of week rows that produced no block, so they can be
                // removed after the enumeration ends.
                List<int> indexesWithoutData = new List<int>();

                // One query covers the whole range and all listed employees and devices; every
                // block below is cut from this table with Select. Its rows must carry
                // idDepartment, device, deviceName, depName, date, idEmployees, number,
                // rhEmployeeNumber and name, since all of these are read below.
                DataTable dtAllEmployeesMovements = pLogic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(listIdEmployees, listIdDevices, searchStart, searchStop, false);

                // Week rows are visited in creation order, device by device and within a device in
                // date order, which also sets the order of blocks in result.
                foreach (DataRow rWeeks in selectedDevicesWeeks.Rows)
                {
                    // Set when any department has punches in this week; it alone decides whether
                    // the week row survives.
                    bool findData = false;

                    // Departments are processed in the order of selectedDepartments, and each one
                    // with punches adds its own header, employee and Total rows, so one week can
                    // produce several blocks. Each element must be a string, since foreach casts
                    // it.
                    foreach (string dep in selectedDepartments)
                    {
                        // Year 2000 marks "not yet set"; the first non-empty day in
                        // Monday-to-Sunday order becomes the start and the last one becomes the
                        // stop.
                        DateTime dateStart = new DateTime(2000, 01, 01);
                        DateTime dateStop = new DateTime(2000, 01, 01);

                        #region define start and stop dates

                        // Monday sets both bounds at once, so a week row holding only Monday spans
                        // that single day.
                        if (rWeeks["monday"].ToString() != "")
                        {
                            dateStart = Convert.ToDateTime(rWeeks["monday"].ToString());
                            dateStop = Convert.ToDateTime(rWeeks["monday"].ToString());
                        }

                        // From Tuesday on, the start is taken only while it still holds the
                        // marker, e.g. a row with only Thursday and Friday filled gives start
                        // Thursday and stop Friday.
                        if (rWeeks["tuesday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["tuesday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["tuesday"].ToString());
                        }

                        if (rWeeks["wednesday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["wednesday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["wednesday"].ToString());
                        }

                        if (rWeeks["thursday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["thursday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["thursday"].ToString());
                        }

                        if (rWeeks["friday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["friday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["friday"].ToString());
                        }

                        if (rWeeks["saturday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["saturday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["saturday"].ToString());
                        }

                        // Every week row was created with at least one date, so the marker never
                        // reaches the query below.
                        if (rWeeks["sunday"].ToString() != "")
                        {
                            if (dateStart.Year == 2000)
                            {
                                dateStart = Convert.ToDateTime(rWeeks["sunday"].ToString());
                            }

                            dateStop = Convert.ToDateTime(rWeeks["sunday"].ToString());
                        }

                        // Stop is moved to 23:59:59 of the last day, e.g. 2024-03-10 becomes
                        // 2024-03-10 23:59:59.
                        dateStop = dateStop.AddDays(1);
                        dateStop = dateStop.AddSeconds(-1);

                        #endregion

                        // Both bounds are inclusive, so a punch at exactly midnight on the first day
                        // or at 23:59:59 on the last one is counted. The dates are written with
                        // the current culture's default format.
                        DataRow[] rows = dtAllEmployeesMovements.Select(string.Format("idDepartment = '{0}' AND device = '{1}' AND date >= '{2}' AND date <= '{3}' ", dep, rWeeks["idDevices"], dateStart, dateStop));

                        // An empty match adds nothing at all for this department and week: no
                        // header, employee or Total rows, and findData stays as it was.
                        if(rows != null && rows.Length > 0)
                        {
                            findData = true;

                            // Header row: it takes device, device name and department name from
                            // the first matching punch, uses the all-zero id with number 0, and
                            // puts the department name in the name column too. Every day total is
                            // 0 with empty text, and the week dates are copied from the week row.
                            result.Rows.Add(rows[0]["device"].ToString(), 
                                            rows[0]["deviceName"].ToString(), 
                                            "00000000-0000-0000-0000-000000000000", 0, "", rows[0]["depName"].ToString(), 
                                            rows[0]["depName"].ToString(), Convert.ToInt32(rWeeks["number"]),
                                            rWeeks["monday"].ToString(), new List<DateTime>(), "", 0, "",
                                            rWeeks["tuesday"].ToString(), new List<DateTime>(), "", 0, "",
                                            rWeeks["wednesday"].ToString(), new List<DateTime>(), "", 0, "",
                                            rWeeks["thursday"].ToString(), new List<DateTime>(), "", 0, "",
                                            rWeeks["friday"].ToString(), new List<DateTime>(), "", 0, "", 
                                            rWeeks["saturday"].ToString(), new List<DateTime>(), "", 0, "",
                                            rWeeks["sunday"].ToString(), new List<DateTime>(), "", 0, "",
                                            0, "");

                            // Minutes for this department block only; it feeds the Total row and
                            // is added to totalFinal once the block is done.
                            int totalGeral = 0;
                                                        
                            // Punches are sorted by employee and time so each day's list fills in
                            // order and CalcNumberMinutes pairs them in sequence.
                            foreach (DataRow row in logic.Utils.OrderDataTable(rows.CopyToDataTable(), "idEmployees, date").Rows)
                            {
                                // Finds this employee's row for the current week and device;
                                // Monday and Sunday date text narrow it to this week row, and ""
                                // matches "" when those days fall outside the range.
                                DataRow[] resultRows = result.Select(string.Format("idEmployees = '{0}' AND week = '{1}' AND idDevices = '{2}' AND mondayDate = '{3}' AND sundayDate = '{4}'",row["idEmployees"], rWeeks["number"], rWeeks["idDevices"], rWeeks["monday"], rWeeks["sunday"]));
                                
                                // First punch of this employee in the block: a row is created with
                                // every day total at 0 and text "00:00", unlike the header's empty
                                // strings, and its device name comes from the dictionary value
                                // rather than the punch.
                                if (resultRows != null && resultRows.Length == 0)
                                {                                    
                                    result.Rows.Add(
                                        rWeeks["idDevices"].ToString(), rWeeks["name"].ToString(),
                                        row["idEmployees"].ToString(), Convert.ToInt32(row["number"]), row["rhEmployeeNumber"].ToString(), row["name"].ToString(), row["depName"].ToString(), Convert.ToInt32(rWeeks["number"]),
                                        rWeeks["monday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["tuesday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["wednesday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["thursday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["friday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["saturday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        rWeeks["sunday"].ToString(), new List<DateTime>(), "", 0, "00:00",
                                        0, "00:00");

                                    // Read again after adding, so the code below always updates
                                    // the row that was just created.
                                    resultRows = result.Select(string.Format("idEmployees = '{0}' AND week = '{1}' AND idDevices = '{2}' AND mondayDate = '{3}' AND sundayDate = '{4}'", row["idEmployees"], rWeeks["number"], rWeeks["idDevices"], rWeeks["monday"], rWeeks["sunday"]));
                                }

                                // The seven lists and totals are copied into locals, one weekday
                                // is changed below, and then all seven days are written back to
                                // the same row.
                                if (resultRows != null && resultRows.Length > 0)
                                {
                                    // The cast depends on the column holding the List<DateTime>
                                    // placed there when the row was created; a DBNull here would
                                    // throw.
                                    List<DateTime> mondayMovs = (List<DateTime>)resultRows[0]["mondayMovs"];
                                    int mondayTotal = Convert.ToInt32(resultRows[0]["mondayTotal"]);

                                    List<DateTime> tuesdayMovs = (List<DateTime>)resultRows[0]["tuesdayMovs"];
                                    int tuesdayTotal = Convert.ToInt32(resultRows[0]["tuesdayTotal"]);

                                    List<DateTime> wednesdayMovs = (List<DateTime>)resultRows[0]["wednesdayMovs"];
                                    int wednesdayTotal = Convert.ToInt32(resultRows[0]["wednesdayTotal"]);

                                    List<DateTime> thursdayMovs = (List<DateTime>)resultRows[0]["thursdayMovs"];
                                    int thursdayTotal = Convert.ToInt32(resultRows[0]["thursdayTotal"]);

                                    List<DateTime> fridayMovs = (List<DateTime>)resultRows[0]["fridayMovs"];
                                    int fridayTotal = Convert.ToInt32(resultRows[0]["fridayTotal"]);

                                    List<DateTime> saturdayMovs = (List<DateTime>)resultRows[0]["saturdayMovs"];
                                    int saturdayTotal = Convert.ToInt32(resultRows[0]["saturdayTotal"]);

                                    List<DateTime> sundayMovs = (List<DateTime>)resultRows[0]["sundayMovs"];
                                    int sundayTotal = Convert.ToInt32(resultRows[0]["sundayTotal"]);

                                    // Starts from the stored week total so the difference applied
                                    // below keeps it equal to the sum of the seven day totals.
                                    int total = Convert.ToInt32(resultRows[0]["total"]);

                                    #region apply tolerance
                                    // The full punch time; only its hour and minute take part in
                                    // rounding, and seconds are dropped.
                                    DateTime dateMov = Convert.ToDateTime(row["date"]);

                                    int hour = dateMov.Hour;
                                    int minute = dateMov.Minute;

                                    // Rounds to the nearest half hour: 08:44 becomes 08:30, 08:45
                                    // becomes 09:00, 08:14 becomes 08:00.
                                    if (minute >= 45)
                                    {
                                        // Rounding 23:45 or later gives hour 24, which rolls over
                                        // to midnight of the next day; the punch still counts on
                                        // its own day.
                                        hour++;
                                        minute = 0;
                                    }
                                    else if (minute >= 15)
                                    {
                                        minute = 30;
                                    }
                                    else
                                    {
                                        minute = 0;
                                    }
                                    

                                    // Built from midnight plus hours because the constructor would
                                    // throw for hour 24; e.g. 08:44:30 gives 00:30 plus 8 h =
                                    // 08:30:00, and 23:50 gives 00:00 plus 24 h = next day 00:00.
                                    dateMov = new DateTime(dateMov.Year, dateMov.Month, dateMov.Day, 0, minute, 0).AddHours(hour);


                                    #endregion

                                    // Switches on the unrounded punch date; each case appends to
                                    // one list, recomputes that day's minutes from the whole list
                                    // and moves the week and block totals by the difference.
                                    switch (Convert.ToDateTime(row["date"]).DayOfWeek)
                                    {
                                        case DayOfWeek.Sunday:
                                            sundayMovs.Add(dateMov);

                                            // Example: with 08:00, 12:30, 13:30 already listed the
                                            // day holds 270; adding 17:30 gives 510, so total and
                                            // totalGeral each go up by 510 - 270 = 240.
                                            int sunday = CalcNumberMinutes(sundayMovs);

                                            // Each day total is recomputed from its full list, so
                                            // the old value is taken off before the new one is
                                            // added, keeping the week total and the block total in
                                            // step.
                                            total = total - sundayTotal + sunday;
                                            totalGeral = totalGeral - sundayTotal + sunday;

                                            // Kept in the local so the write-back below stores it,
                                            // and the next punch on this day subtracts this value.
                                            sundayTotal = sunday;
                                            break;
                                        case DayOfWeek.Monday:
                                            mondayMovs.Add(dateMov);

                                            int monday = CalcNumberMinutes(mondayMovs);

                                            total = total - mondayTotal + monday;
                                            totalGeral = totalGeral - mondayTotal + monday;

                                            mondayTotal = monday;
                                            break;
                                        case DayOfWeek.Tuesday:
                                            tuesdayMovs.Add(dateMov);

                                            int tuesday = CalcNumberMinutes(tuesdayMovs);

                                            total = total - tuesdayTotal + tuesday;
                                            totalGeral = totalGeral - tuesdayTotal + tuesday;

                                            tuesdayTotal = tuesday;
                                            break;
                                        case DayOfWeek.Wednesday:
                                            wednesdayMovs.Add(dateMov);

                                            int wednesday = CalcNumberMinutes(wednesdayMovs);

                                            total = total - wednesdayTotal + wednesday;
                                            totalGeral = totalGeral - wednesdayTotal + wednesday;

                                            wednesdayTotal = wednesday;
                                            break;
                                        case DayOfWeek.Thursday:
                                            thursdayMovs.Add(dateMov);

                                            int thursday = CalcNumberMinutes(thursdayMovs);

                                            total = total - thursdayTotal + thursday;
                                            totalGeral = totalGeral - thursdayTotal + thursday;

                                            thursdayTotal = thursday;
                                            break;
                                        case DayOfWeek.Friday:
                                            fridayMovs.Add(dateMov);

                                            int friday = CalcNumberMinutes(fridayMovs);

                                            total = total - fridayTotal + friday;
                                            totalGeral = totalGeral - fridayTotal + friday;

                                            fridayTotal = friday;
                                            break;
                                        case DayOfWeek.Saturday:
                                            saturdayMovs.Add(dateMov);

                                            int saturday = CalcNumberMinutes(saturdayMovs);

                                            total = total - saturdayTotal + saturday;
                                            totalGeral = totalGeral - saturdayTotal + saturday;

                                            saturdayTotal = saturday;
                                            break;
                                    }                                    

                                    // The lists are the same objects already held in the row;
                                    // writing them back mainly refreshes the text and total
                                    // columns.
                                    resultRows[0]["mondayMovs"] = mondayMovs;
                                    resultRows[0]["mondayMovsStr"] = ListDateTimeToString(mondayMovs);
                                    resultRows[0]["mondayTotal"] = mondayTotal;
                                    // The int minute total is turned into a TimeSpan before
                                    // formatting, e.g. 510 becomes 8 hours 30 minutes.
                                    resultRows[0]["mondayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(mondayTotal));

                                    resultRows[0]["tuesdayMovs"] = tuesdayMovs;
                                    resultRows[0]["tuesdayMovsStr"] = ListDateTimeToString(tuesdayMovs);
                                    resultRows[0]["tuesdayTotal"] = tuesdayTotal;
                                    resultRows[0]["tuesdayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(tuesdayTotal));

                                    resultRows[0]["wednesdayMovs"] = wednesdayMovs;
                                    resultRows[0]["wednesdayMovsStr"] = ListDateTimeToString(wednesdayMovs);
                                    resultRows[0]["wednesdayTotal"] = wednesdayTotal;
                                    resultRows[0]["wednesdayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(wednesdayTotal));

                                    resultRows[0]["thursdayMovs"] = thursdayMovs;
                                    resultRows[0]["thursdayMovsStr"] = ListDateTimeToString(thursdayMovs);
                                    resultRows[0]["thursdayTotal"] = thursdayTotal;
                                    resultRows[0]["thursdayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(thursdayTotal));

                                    resultRows[0]["fridayMovs"] = fridayMovs;
                                    resultRows[0]["fridayMovsStr"] = ListDateTimeToString(fridayMovs);
                                    resultRows[0]["fridayTotal"] = fridayTotal;
                                    resultRows[0]["fridayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(fridayTotal));

                                    resultRows[0]["saturdayMovs"] = saturdayMovs;
                                    resultRows[0]["saturdayMovsStr"] = ListDateTimeToString(saturdayMovs);
                                    resultRows[0]["saturdayTotal"] = saturdayTotal;
                                    resultRows[0]["saturdayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(saturdayTotal));

                                    resultRows[0]["sundayMovs"] = sundayMovs;
                                    resultRows[0]["sundayMovsStr"] = ListDateTimeToString(sundayMovs);
                                    resultRows[0]["sundayTotal"] = sundayTotal;
                                    resultRows[0]["sundayTotalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(sundayTotal));

                                    // The week total and its text are refreshed on every punch, so
                                    // the row is always consistent when the loop moves on.
                                    resultRows[0]["total"] = total;
                                    resultRows[0]["totalStr"] = logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(total));
                                }
                            }

                            // Only blocks that had punches add to totalFinal.
                            totalFinal = totalFinal + totalGeral;                            

                            // Total row closes the block after all its employee rows: all-ones id,
                            // number 0, "Total" in the name column, empty day cells, and
                            // totalGeral in both the int and text total columns.
                            result.Rows.Add(
                                rows[0]["device"].ToString(),
                                rows[0]["deviceName"].ToString(),
                                "11111111-1111-1111-1111-111111111111", 0, "", "Total", rows[0]["depName"].ToString(),
                                Convert.ToInt32(rWeeks["number"]), 
                                rWeeks["monday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["tuesday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["wednesday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["thursday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["friday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["saturday"].ToString(), new List<DateTime>(), "", 0, "",
                                rWeeks["sunday"].ToString(), new List<DateTime>(), "", 0, "",
                                totalGeral, logic.Utils.TimeSpanToHourFormat(TimeSpan.FromMinutes(totalGeral)));
                        }
                    }

                    // A week is dropped only when no selected department had punches on that
                    // device in it.
                    if (!findData)
                    {
                        // The id is kept rather than the DataRow, and looked up again after the
                        // loop.
                        indexesWithoutData.Add(Convert.ToInt32(rWeeks["id"]));
                    }
                }

                // Removal happens after the loop, because removing rows from the table while
                // enumerating it would throw.
                foreach(int i in indexesWithoutData)
                {
                    // A numeric literal matches the int id column, and at most one row carries
                    // each id.
                    DataRow[] rows = selectedDevicesWeeks.Select(string.Format("id = {0}", i));

                    if(rows != null && rows.Length > 0)
                    {
                        // Later week rows keep their ids, so after removal the ids in
                        // selectedDevicesWeeks can have gaps and no longer match row positions.
                        selectedDevicesWeeks.Rows.Remove(rows[0]);
                    }
                }
                
            }
            catch(Exception ex)
            {
                // Logged with an empty message; the details come from the exception object.
                time.track.utils.Shared.Log.Error("", ex);
                // Rethrows the same exception with its stack trace; the ref tables and totalFinal
                // may then hold whatever was built before the failure.
                throw;
            }

            // The same object already assigned to the result ref parameter.
            return result;
        }

        /// <summary>
        /// Joins the times as "HH:mm - HH:mm". An odd count ends with "*", marking a punch that has
        /// no pair.
        /// </summary>
        private static string ListDateTimeToString(List<DateTime> list)
        {
            // An empty list yields "" with no star, since a count of 0 is even.
            string result = "";

            foreach(DateTime d in list)
            {
                // The first time gets no separator and each later one is prefixed with " - ", e.g.
                // 08:00, 12:30, 13:30 gives "08:00 - 12:30 - 13:30", which then gets the star.
                result = result + (result == ""? d.ToString("HH:mm") : " - " + d.ToString("HH:mm"));
            }

            if(list.Count % 2 != 0)
            {
                result = result + "*";
            }

            return result;
        }

        /// <summary>
        /// Pairs the times in order (1st to 2nd, 3rd to 4th) and adds up the gaps, e.g. 08:00,
        /// 12:00, 13:00, 17:00 gives 480; a lone last punch adds nothing.
        /// </summary>
        private static int CalcNumberMinutes(List<DateTime> list)
        {
            // Accumulates the gaps of all closed pairs; stays zero for an empty or one-item list.
            TimeSpan ts = new TimeSpan(0,0,0);
            // Starts with no open punch, so the first time in the list opens the first pair.
            DateTime startDate = new DateTime(2000, 01, 01);

            foreach (DateTime d in list)
            {
                // Year 2000 again means "no open punch", so a real punch dated in the year 2000
                // would be read as unset.
                if(startDate.Year != 2000)
                {
                    // Closing punch: the full DateTimes are subtracted, so a pair whose end was
                    // rounded past midnight still adds the right gap; the marker is then reset so
                    // the next time opens a new pair.
                    ts += d - startDate;
                    startDate = new DateTime(2000, 01, 01);
                }
                else
                {
                    // Opening punch of a pair; if the list ends here, this time adds nothing.
                    startDate = d;
                }
            }

            // The cast drops fractions of a minute; times rounded by ConsultData have whole
            // minutes, so nothing is lost for lists built there.
            return (int)ts.TotalMinutes;
        }
    }
}
