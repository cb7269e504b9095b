/*
 * Builds the two tables behind a daily work report for a set of employees over a date range. The
 * result table gets one row per employee per day, and selectedEmployees gets one row per employee
 * with period totals and balances. ConsultData fetches the daily work summary through
 * pLogic.DbMethods.GetWorkResume, sorts it so each employee's days sit together, and walks it
 * once. Days with no fetched record get blank rows, both between records and up to searchStop.
 * Running totals are kept in local counters and written into the employee's summary row when the
 * next employee starts, and once more after the loop.
 */
using System;
using System.Data;

namespace Reporting
{
    /// <summary>
    /// Static holder for the report query; it keeps no state between calls, since every counter
    /// lives inside ConsultData.
    /// </summary>
    public class logicReportExtraHoursNight
    {
        /// <summary>
        /// Fills result with one row per employee per day and selectedEmployees with one row per
        /// employee, both through ref parameters. The tables passed in are replaced, not appended
        /// to, so the caller always gets fresh tables. Rows only come out for employees that
        /// GetWorkResume returns for idEmployeeslist; an employee with no fetched rows gets neither
        /// day rows nor a summary row.
        /// </summary>
        public static void ConsultData(time.track.logic.Logic pLogic, string idEmployeeslist, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedEmployees)
        {
            // Every failure below is caught at the end of the method, so the caller never sees an
            // exception and may get partly filled tables.
            try
            {
                // The column order here is the positional order that every result.Rows.Add call in
                // this method relies on: 24 columns here plus 7 in the region below, 31 values per
                // row. Adding, removing or moving a column means changing all four Rows.Add calls
                // the same way.
                result = new DataTable();
                // The time values are stored as display text such as "01:30" rather than numbers;
                // the numeric totals go to selectedEmployees instead.
                result.Columns.Add("idEmployee", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("depName", typeof(string));
                result.Columns.Add("date", typeof(DateTime));
                result.Columns.Add("weekDay", typeof(string));
                result.Columns.Add("day", typeof(string));
                result.Columns.Add("m1", typeof(string));
                result.Columns.Add("m2", typeof(string));
                result.Columns.Add("m3", typeof(string));
                result.Columns.Add("m4", typeof(string));
                result.Columns.Add("m5", typeof(string));
                result.Columns.Add("m6", typeof(string));
                result.Columns.Add("break", typeof(string));
                result.Columns.Add("effective", typeof(string));
                result.Columns.Add("meal", typeof(string));
                result.Columns.Add("packageHoursPositive", typeof(string));
                result.Columns.Add("packageHoursNegative", typeof(string));
                result.Columns.Add("extra", typeof(string));
                result.Columns.Add("extraStart", typeof(string));
                result.Columns.Add("extraEnd", typeof(string));
                result.Columns.Add("extraNight", typeof(string));
                result.Columns.Add("extraNightStart", typeof(string));
                result.Columns.Add("extraNightEnd", typeof(string));

                #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                // These seven rest and holiday columns are filled only on days whose hour-bank
                // value is zero; otherwise they stay blank.
                result.Columns.Add("weeklyComplementaryBreakUntil8h", typeof(string));
                result.Columns.Add("weeklyComplementaryBreakAfter8h", typeof(string));
                result.Columns.Add("holidayUntil8h", typeof(string));
                result.Columns.Add("holidayAfter8h", typeof(string));
                result.Columns.Add("compensatoryBreak", typeof(string));
                result.Columns.Add("weeklyRequiredBreakUntil8h", typeof(string));
                result.Columns.Add("weeklyRequiredBreakAfter8h", typeof(string));
                #endregion

                // One row per employee. The total columns are created with zeros when the employee
                // is first met and overwritten with the real sums once the employee's last row has
                // been read. Some values arriving here are int or double and are converted by the
                // DataTable into these string columns.
                selectedEmployees = new DataTable();
                selectedEmployees.Columns.Add("idEmployee", typeof(string));
                selectedEmployees.Columns.Add("number", typeof(int));
                selectedEmployees.Columns.Add("name", typeof(string));
                selectedEmployees.Columns.Add("depName", typeof(string));
                selectedEmployees.Columns.Add("totalBreak", typeof(string));
                selectedEmployees.Columns.Add("totalEffective", typeof(string));
                selectedEmployees.Columns.Add("totalMeal", typeof(string));
                selectedEmployees.Columns.Add("totalPackageHoursPositive", typeof(string));
                selectedEmployees.Columns.Add("totalPackageHoursNegative", typeof(string));
                selectedEmployees.Columns.Add("totalExtra", typeof(string));
                selectedEmployees.Columns.Add("totalExtraNight", typeof(string));
                #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                // Totals matching the seven rest and holiday day columns of result, held as a
                // count of minutes.
                selectedEmployees.Columns.Add("totalWeeklyComplementaryBreakUntil8h", typeof(string));
                selectedEmployees.Columns.Add("totalWeeklyComplementaryBreakAfter8h", typeof(string));
                selectedEmployees.Columns.Add("totalHolidayUntil8h", typeof(string));
                selectedEmployees.Columns.Add("totalHolidayAfter8h", typeof(string));
                selectedEmployees.Columns.Add("totalCompensatoryBreak", typeof(string));
                selectedEmployees.Columns.Add("totalWeeklyRequiredBreakUntil8h", typeof(string));
                selectedEmployees.Columns.Add("totalWeeklyRequiredBreakAfter8h", typeof(string));
                #endregion
                // Balances from separate DbMethods queries, computed once per employee rather than
                // summed from the day rows.
                selectedEmployees.Columns.Add("totalPackageHoursBefore", typeof(string));
                selectedEmployees.Columns.Add("totalPackageHours", typeof(string));
                selectedEmployees.Columns.Add("totalCompensatoryBreakBefore", typeof(string));
                selectedEmployees.Columns.Add("totalCompensatoryBreakAvailable", typeof(string));
                selectedEmployees.Columns.Add("totalcompensatoryBreakManual", typeof(string));
                selectedEmployees.Columns.Add("totalCompensatoryBreakFinal", typeof(string));
                selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

                // Running totals for the employee being read, all in minutes except
                // pTotalCompensatoryBreak, which is in seconds. They are reset whenever the
                // employee changes, so they never mix two employees.
                int pTotalBreak = 0;
                int pTotalEffective = 0;
                int pTotalMeal = 0;
                int pTotalPackageHoursPositive = 0;
                int pTotalPackageHoursNegative = 0;
                int pTotalExtra = 0;
                int pTotalExtraNight = 0;
                int pTotalWeeklyComplementaryBreakUntil8h = 0;
                int pTotalWeeklyComplementaryBreakAfter8h = 0;
                int pTotalHolidayUntil8h = 0;
                int pTotalHolidayAfter8h = 0;
                int pTotalCompensatoryBreak = 0;
                int pTotalWeeklyRequiredBreakUntil8h = 0;
                int pTotalWeeklyRequiredBreakAfter8h = 0;

                // Per-employee balances, reassigned each time a new employee is met and copied
                // straight into that employee's summary row.
                int totalPackageHoursBefore = 0;
                int totalPackageHours = 0;
                double totalCompensatoryBreakBefore = 0;
                double totalCompensatoryBreakAvailable = 0;
                double totalcompensatoryBreakManual = 0;
                double totalCompensatoryBreakFinal = 0;

                // The work summary for the range and employee list; the boolean arguments are
                // passed as all false.
                DataTable PresencesAbsences = new DataTable();
                PresencesAbsences = pLogic.DbMethods.GetWorkResume(
                    searchStart, searchStop, "", idEmployeeslist, false, false, false, false, false, false);
                // The query orders by day; the loop reads each employee's days together.
                PresencesAbsences.DefaultView.Sort = "emplName, idEmployee, date";
                // ToTable copies the rows in the view's sort order into a new table, so the
                // foreach below sees them sorted; setting Sort alone would not change Rows order.
                // Sorting by name first and then id keeps two employees with the same name apart.
                PresencesAbsences = PresencesAbsences.DefaultView.ToTable();

                // State carried across loop passes: currentEmployeeId is the employee of the
                // previous row ("" before the first), and pLastFullDate is the first day not yet
                // given a row for that employee.
                string currentEmployeeId = "";
                DateTime pLastFullDate = searchStart;
                int CurrentEmployeeNumber = 0;
                string CurrentEmployeeName = "";
                string CurrentEmployeeRHNumber = "";
                string CurrentEmployeeDepartmentName = "";
                string employeeId;
                // Single pass over the sorted rows; the method depends on each employee's rows
                // being consecutive and in date order.
                foreach (DataRow ClockingsRow in PresencesAbsences.Rows)
                {
                    employeeId = ClockingsRow["idEmployee"].ToString();

                    // A change of employee, skipped on the first row because currentEmployeeId is
                    // still "". At this point the counters still hold the previous employee's
                    // sums.
                    if (currentEmployeeId != "" && currentEmployeeId != employeeId)
                    {
                        //Preencher o restante do range dos últimos dias apresentados no relatório
                        if (searchStop > pLastFullDate)
                        {
                            // Blank rows for the previous employee from the day after their last
                            // record up to, but not including, searchStop. For example, last
                            // record on day 10 and searchStop at the start of day 15 gives blank
                            // rows for days 11 to 14.
                            for (DateTime Day = pLastFullDate; Day < searchStop; Day = Day.AddDays(1))
                            {
                                // Blank day layout: only break, effective, extra and night extra
                                // show "00:00", and compensatory break shows "00:00:00"; every
                                // other time column is empty. The same literal list appears in the
                                // two other blank-row loops.
                                result.Rows.Add(currentEmployeeId
                                , CurrentEmployeeNumber
                                , CurrentEmployeeName
                                , CurrentEmployeeDepartmentName
                                , Day
                                , time.track.logic.Utils.GetWeekDayName(Day, 1)
                                , Day.Day
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , "00:00"
                                , "00:00"
                                , ""
                                , ""
                                , ""
                                , "00:00"
                                , ""
                                , ""
                                , "00:00"
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , "00:00:00"
                                , ""
                                , ""
                                );
                            }
                        }

                        // Finds the previous employee's summary row, added when that employee was
                        // first met, and writes the final sums into it.
                        DataRow[] SelectedEmployeeRow = selectedEmployees.Select("idEmployee = '" + currentEmployeeId + "'");
                        if (SelectedEmployeeRow.Length > 0)
                        {
                            SelectedEmployeeRow[0]["totalBreak"] = pTotalBreak;
                            SelectedEmployeeRow[0]["totalEffective"] = pTotalEffective;
                            SelectedEmployeeRow[0]["totalMeal"] = pTotalMeal;
                            SelectedEmployeeRow[0]["totalPackageHoursPositive"] = pTotalPackageHoursPositive;
                            SelectedEmployeeRow[0]["totalPackageHoursNegative"] = pTotalPackageHoursNegative;
                            SelectedEmployeeRow[0]["totalExtra"] = pTotalExtra;
                            SelectedEmployeeRow[0]["totalExtraNight"] = pTotalExtraNight;
                            #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                            SelectedEmployeeRow[0]["totalWeeklyComplementaryBreakUntil8h"] = pTotalWeeklyComplementaryBreakUntil8h;
                            SelectedEmployeeRow[0]["totalWeeklyComplementaryBreakAfter8h"] = pTotalWeeklyComplementaryBreakAfter8h;
                            SelectedEmployeeRow[0]["totalHolidayUntil8h"] = pTotalHolidayUntil8h;
                            SelectedEmployeeRow[0]["totalHolidayAfter8h"] = pTotalHolidayAfter8h;
                            SelectedEmployeeRow[0]["totalCompensatoryBreak"] = pTotalCompensatoryBreak;
                            SelectedEmployeeRow[0]["totalWeeklyRequiredBreakUntil8h"] = pTotalWeeklyRequiredBreakUntil8h;
                            SelectedEmployeeRow[0]["totalWeeklyRequiredBreakAfter8h"] = pTotalWeeklyRequiredBreakAfter8h;
                            #endregion
                        }

                        // Reset for the new employee; pLastFullDate goes back to searchStart so
                        // the gap loop below can fill that employee's days from the start of the
                        // range.
                        pLastFullDate = searchStart;
                        pTotalBreak = 0;
                        pTotalEffective = 0;
                        pTotalMeal = 0;
                        pTotalPackageHoursPositive = 0;
                        pTotalPackageHoursNegative = 0;
                        pTotalExtra = 0;
                        pTotalExtraNight = 0;
                        #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                        pTotalWeeklyComplementaryBreakUntil8h = 0;
                        pTotalWeeklyComplementaryBreakAfter8h = 0;
                        pTotalHolidayUntil8h = 0;
                        pTotalHolidayAfter8h = 0;
                        pTotalCompensatoryBreak = 0;
                        pTotalWeeklyRequiredBreakUntil8h = 0;
                        pTotalWeeklyRequiredBreakAfter8h = 0;
                        #endregion
                    }

                    // Identity fields are taken from every row, so after the loop they describe
                    // the last employee read and are used by the final blank-row loop.
                    DateTime pFullDate = Convert.ToDateTime(ClockingsRow["date"]);
                    CurrentEmployeeNumber = Convert.ToInt32(ClockingsRow["number"]);
                    CurrentEmployeeName = ClockingsRow["emplName"].ToString();
                    CurrentEmployeeRHNumber = ClockingsRow["rhEmployeeNumber"].ToString();
                    CurrentEmployeeDepartmentName = ClockingsRow["depName"].ToString();
                    // Runs once per employee, on their first row.
                    if (selectedEmployees.Select("idEmployee = '" + employeeId + "'").Length == 0)
                    {
                        // Hour-bank totals from the fixed year-2000 start: one up to one second
                        // before searchStart, and one up to searchStop.
                        totalPackageHoursBefore = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(
                            employeeId, new DateTime(2000, 1, 1), searchStart.AddSeconds(-1), 0, true);
                        totalPackageHours = pLogic.DbMethods.GetTotalHoursPackageFromEmployeeAndDate(
                            employeeId, new DateTime(2000, 1, 1), searchStop, 0, true);
                        // Compensatory break balances. Available is the balance before the range
                        // plus what the range adds; the manual and final values come from the same
                        // query with other flags and another range.
                        totalCompensatoryBreakBefore = pLogic.DbMethods.GetTotalCompensatoryBreakFromEmployeeAndDate(
                            employeeId, new DateTime(2000, 1, 1), searchStart.AddSeconds(-1), 0, true, false);
                        totalCompensatoryBreakAvailable = totalCompensatoryBreakBefore +
                            pLogic.DbMethods.GetTotalCompensatoryBreakFromEmployeeAndDate(
                            employeeId, searchStart, searchStop, 0, false, false);
                        totalcompensatoryBreakManual = pLogic.DbMethods.GetTotalCompensatoryBreakFromEmployeeAndDate(
                            employeeId, searchStart, searchStop, 0, false, true);
                        totalCompensatoryBreakFinal = pLogic.DbMethods.GetTotalCompensatoryBreakFromEmployeeAndDate(
                            employeeId, new DateTime(2000, 1, 1), searchStop, 0, true, false);

                        // The total columns are filled from counters that are always zero here,
                        // because they were just reset or never incremented; they are overwritten
                        // later. The period balances computed above are the values that stay.
                        selectedEmployees.Rows.Add(employeeId
                            , CurrentEmployeeNumber
                            , CurrentEmployeeName
                            , CurrentEmployeeDepartmentName
                            , 0
                            , 0
                            , 0
                            , pTotalPackageHoursPositive
                            , pTotalPackageHoursNegative
                            , pTotalExtra
                            , pTotalExtraNight
                            #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                            , pTotalWeeklyComplementaryBreakUntil8h
                            , pTotalWeeklyComplementaryBreakAfter8h
                            , pTotalHolidayUntil8h
                            , pTotalHolidayAfter8h
                            , pTotalCompensatoryBreak
                            , pTotalWeeklyRequiredBreakUntil8h
                            , pTotalWeeklyRequiredBreakAfter8h
                            #endregion
                            , totalPackageHoursBefore
                            , totalPackageHours
                            , totalCompensatoryBreakBefore
                            , totalCompensatoryBreakAvailable
                            , totalcompensatoryBreakManual
                            , totalCompensatoryBreakFinal
                            ,CurrentEmployeeRHNumber
                            );
                    }

                    // Called for every fetched row, including rows dated before searchStart, and
                    // before any time column of the row is read below.
                    pLogic.Core.GetHolidayFromWorkResume(ClockingsRow, pFullDate, employeeId);

                    //Se tem dados anteriores, mostra também as faltas entre os dias comparados, na ordem correcta
                    if (pFullDate > pLastFullDate)
                    {
                        // Blank rows for the days between the last record and this one. For
                        // example, pLastFullDate at day 1 (searchStart) and a first record on day
                        // 4 gives blank rows for days 1, 2 and 3; after the record pLastFullDate
                        // becomes day 5.
                        for (DateTime Day = pLastFullDate; Day < pFullDate; Day = Day.AddDays(1))
                        {
                            result.Rows.Add(employeeId
                                , CurrentEmployeeNumber
                                , CurrentEmployeeName
                                , CurrentEmployeeDepartmentName
                                , Day
                                , time.track.logic.Utils.GetWeekDayName(Day, 1)
                                , Day.Day
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , "00:00"
                                , "00:00"
                                , ""
                                , ""
                                , ""
                                , "00:00"
                                , ""
                                , ""
                                , "00:00"
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , ""
                                , "00:00:00"
                                , ""
                                , ""
                                );
                        }
                    }

                    int pExpectedWorkMinutes = Convert.ToInt32(ClockingsRow["HoursExpectedWork"]);
                    DateTime pFullEffectiveWorkHours = Convert.ToDateTime(ClockingsRow["fullEfectiveWorkHours"]);
                    // Only the time-of-day part of fullEfectiveWorkHours is used, as hours times
                    // 60 plus minutes; seconds are dropped. It is added to pTotalEffective before
                    // the searchStart check, so a fetched row dated before searchStart still
                    // counts toward totalEffective even though it gets no day row.
                    int pTotalWorkMinutes = pFullEffectiveWorkHours.Hour * 60 + pFullEffectiveWorkHours.Minute;
                    pTotalEffective = pTotalEffective + pTotalWorkMinutes;
                    DateTime pBreakTime = Convert.ToDateTime(ClockingsRow["breakHours"]);
                    // The break keeps hours and minutes only, and is counted into pTotalBreak only
                    // for days on or after searchStart.
                    TimeSpan pBreakTimeSpan = new TimeSpan(pBreakTime.Hour, pBreakTime.Minute, 0);
                    // Only rows on or after searchStart get a day row and feed the remaining
                    // totals; earlier rows only move pLastFullDate forward.
                    if (pFullDate >= searchStart)
                    {
                        // Each stamp column must hold a date value; Convert.ToDateTime throws on
                        // DBNull, which would end the whole report through the catch below.
                        DateTime pM1 = Convert.ToDateTime(ClockingsRow["m1"]);
                        DateTime pM2 = Convert.ToDateTime(ClockingsRow["m2"]);
                        DateTime pM3 = Convert.ToDateTime(ClockingsRow["m3"]);
                        DateTime pM4 = Convert.ToDateTime(ClockingsRow["m4"]);
                        DateTime pM5 = Convert.ToDateTime(ClockingsRow["m5"]);
                        DateTime pM6 = Convert.ToDateTime(ClockingsRow["m6"]);

                        string pM1Txt = "";
                        string pM2Txt = "";
                        string pM3Txt = "";
                        string pM4Txt = "";
                        string pM5Txt = "";
                        string pM6Txt = "";

                        // A stamp not later than one year before the record's date prints as
                        // blank. Only more recent stamps are shown as HH:mm.
                        if (pM1 > pFullDate.AddYears(-1))
                            pM1Txt = pM1.ToString("HH:mm");
                        if (pM2 > pFullDate.AddYears(-1))
                            pM2Txt = pM2.ToString("HH:mm");
                        if (pM3 > pFullDate.AddYears(-1))
                            pM3Txt = pM3.ToString("HH:mm");
                        if (pM4 > pFullDate.AddYears(-1))
                            pM4Txt = pM4.ToString("HH:mm");
                        if (pM5 > pFullDate.AddYears(-1))
                            pM5Txt = pM5.ToString("HH:mm");
                        if (pM6 > pFullDate.AddYears(-1))
                            pM6Txt = pM6.ToString("HH:mm");

                        // The custom "hh\:mm" format writes the hours component with two digits,
                        // so 75 break minutes print as "01:15".
                        string pBreakTxt = pBreakTimeSpan.ToString("hh\\:mm");
                        string pEffectiveTxt = "00:00";
                        // Meal is shown as "1" only when the column reads exactly "1"; pTotalMeal
                        // below counts those days, not minutes.
                        string pMealTxt = ClockingsRow["meal"].ToString() == "1" ? "1" : "";
                        string pPackageHoursPositiveTxt = "";
                        string pPackageHoursNegativeTxt = "";
                        string pExtraTxt = "00:00";
                        string pExtraStartTxt = "";
                        string pExtraEndTxt = "";
                        string pExtraNightTxt = "00:00";
                        string pExtraNightStartTxt = "";
                        string pExtraNightEndTxt = "";

                        #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                        string pWeeklyComplementaryBreakUntil8hTxt = "";
                        string pWeeklyComplementaryBreakAfter8hTxt = "";
                        string pHolidayUntil8hTxt = "";
                        string pHolidayAfter8hTxt = "";
                        string pCompensatoryBreakTxt = "00:00:00";
                        string pWeeklyRequiredBreakUntil8hTxt = "";
                        string pWeeklyRequiredBreakAfter8hTxt = "";
                        #endregion

                        pTotalBreak += (int)pBreakTimeSpan.TotalMinutes;
                        TimeSpan pTotalEffectiveSpan = TimeSpan.FromMinutes(pTotalWorkMinutes);
                        // Same hh:mm text for effective time; for example 465 minutes print as
                        // "07:45".
                        pEffectiveTxt = pTotalEffectiveSpan.ToString("hh\\:mm");

                        if (pMealTxt != "")
                            pTotalMeal++;

                        DateTime pHoursTime;
                        // The day's hour bank (hoursPackage, a time from 1900-01-01) in minutes. A nonzero
                        // value goes to either the positive or the negative hour-bank column, and in that
                        // case the daytime extra and the rest and holiday columns are left blank for the day.
                        int packageHoursTime = ClockingsRow["hoursPackage"] == DBNull.Value ? 0 : (int)(Convert.ToDateTime(ClockingsRow["hoursPackage"]) - new DateTime(1900, 1, 1)).TotalMinutes;
                        // A positive bank value fills only the positive column and adds to its
                        // total; for example 90 minutes print as "01:30" and add 90.
                        if (packageHoursTime > 0) {
                            TimeSpan packageHoursTimeSpan = TimeSpan.FromMinutes(packageHoursTime);
                            pPackageHoursPositiveTxt = packageHoursTimeSpan.ToString("hh\\:mm");
                            pTotalPackageHoursPositive += packageHoursTime;
                        } else if (packageHoursTime < 0) {
                            // A negative bank value fills the negative column. The custom TimeSpan
                            // format drops the sign, so -90 minutes print as "01:30" while
                            // pTotalPackageHoursNegative goes down by 90; the column itself
                            // carries the direction.
                            TimeSpan packageHoursTimeSpan = TimeSpan.FromMinutes(packageHoursTime);
                            pPackageHoursNegativeTxt = packageHoursTimeSpan.ToString("hh\\:mm");
                            pTotalPackageHoursNegative += packageHoursTime;
                        } else {
                            // Daytime extra with an optional minimum. When MinExtraHoursWorkDays
                            // is above zero, the value is compared as a full DateTime against the
                            // year-2000 base plus that many minutes. If it is smaller, it is cut
                            // to midnight of its own date and so prints as "00:00". For example, a
                            // minimum of 30 turns a base-date value of 00:20 into 00:00, while
                            // 00:45 stays.
                            pHoursTime = Convert.ToDateTime(ClockingsRow["extraDiurnal"]);
                            if (pLogic.Parameters.ParametersDto.MinExtraHoursWorkDays > 0)
                            {
                                DateTime pComparisonHoursTime = new DateTime(2000, 1, 1).AddMinutes(pLogic.Parameters.ParametersDto.MinExtraHoursWorkDays);
                                if (pHoursTime < pComparisonHoursTime)
                                    pHoursTime = new DateTime(pHoursTime.Year, pHoursTime.Month, pHoursTime.Day, 0, 0, 0);
                            }

                            // "00:00" means no extra for the day: the text stays "00:00", nothing
                            // is added, and the start and end columns stay blank.
                            pExtraTxt = pHoursTime.ToString("HH:mm");
                            if (pExtraTxt != "00:00")
                            {
                                // Extra minutes come from the hour and minute of the value; for
                                // example 01:45 adds 105. Start and end times are read only when
                                // there is extra to show.
                                pTotalExtra += pHoursTime.Hour * 60 + pHoursTime.Minute;

                                pHoursTime = Convert.ToDateTime(ClockingsRow["extraStart"]);
                                pExtraStartTxt = pHoursTime.ToString("HH:mm");
                                pHoursTime = Convert.ToDateTime(ClockingsRow["extraEnd"]);
                                pExtraEndTxt = pHoursTime.ToString("HH:mm");
                            }

                            #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                            // Each of the six rest and holiday columns follows one pattern: a zero
                            // time prints as blank, any other time prints as HH:mm and adds hours
                            // times 60 plus minutes to its own total. For example 02:10 adds 130.
                            pHoursTime = Convert.ToDateTime(ClockingsRow["weeklyComplementaryBreakUntil8h"]);
                            pWeeklyComplementaryBreakUntil8hTxt = pHoursTime.ToString("HH:mm");
                            if (pWeeklyComplementaryBreakUntil8hTxt != "00:00")
                            {
                                pTotalWeeklyComplementaryBreakUntil8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pWeeklyComplementaryBreakUntil8hTxt = "";
                            }

                            pHoursTime = Convert.ToDateTime(ClockingsRow["weeklyComplementaryBreakAfter8h"]);
                            pWeeklyComplementaryBreakAfter8hTxt = pHoursTime.ToString("HH:mm");
                            if (pWeeklyComplementaryBreakAfter8hTxt != "00:00")
                            {
                                pTotalWeeklyComplementaryBreakAfter8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pWeeklyComplementaryBreakAfter8hTxt = "";
                            }

                            pHoursTime = Convert.ToDateTime(ClockingsRow["holidayUntil8h"]);
                            pHolidayUntil8hTxt = pHoursTime.ToString("HH:mm");
                            if (pHolidayUntil8hTxt != "00:00")
                            {
                                pTotalHolidayUntil8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pHolidayUntil8hTxt = "";
                            }

                            pHoursTime = Convert.ToDateTime(ClockingsRow["holidayAfter8h"]);
                            pHolidayAfter8hTxt = pHoursTime.ToString("HH:mm");
                            if (pHolidayAfter8hTxt != "00:00")
                            {
                                pTotalHolidayAfter8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pHolidayAfter8hTxt = "";
                            }

                            pHoursTime = Convert.ToDateTime(ClockingsRow["weeklyRequiredBreakUntil8h"]);
                            pWeeklyRequiredBreakUntil8hTxt = pHoursTime.ToString("HH:mm");
                            if (pWeeklyRequiredBreakUntil8hTxt != "00:00")
                            {
                                pTotalWeeklyRequiredBreakUntil8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pWeeklyRequiredBreakUntil8hTxt = "";
                            }

                            pHoursTime = Convert.ToDateTime(ClockingsRow["weeklyRequiredBreakAfter8h"]);
                            pWeeklyRequiredBreakAfter8hTxt = pHoursTime.ToString("HH:mm");
                            if (pWeeklyRequiredBreakAfter8hTxt != "00:00")
                            {
                                pTotalWeeklyRequiredBreakAfter8h += pHoursTime.Hour * 60 + pHoursTime.Minute;
                            }
                            else
                            {
                                pWeeklyRequiredBreakAfter8hTxt = "";
                            }
                            #endregion
                        }

                        // Night extra is read for every in-range day, also when the hour bank is
                        // nonzero, unlike the daytime extra above; its start and end are shown
                        // only when it is nonzero.
                        pHoursTime = Convert.ToDateTime(ClockingsRow["extraNight"]);
                        pExtraNightTxt = pHoursTime.ToString("HH:mm");
                        if (pExtraNightTxt != "00:00")
                        {
                            pTotalExtraNight += pHoursTime.Hour * 60 + pHoursTime.Minute;

                            pHoursTime = Convert.ToDateTime(ClockingsRow["extraNightStart"]);
                            pExtraNightStartTxt = pHoursTime.ToString("HH:mm");
                            pHoursTime = Convert.ToDateTime(ClockingsRow["extraNightEnd"]);
                            pExtraNightEndTxt = pHoursTime.ToString("HH:mm");
                        }

                        // Compensatory break arrives as a signed count of seconds. The custom
                        // format writes no sign, so a minus is added by hand; for example -3725
                        // seconds print as "-01:02:05".
                        TimeSpan pCompensatoryBreakSpan = TimeSpan.FromSeconds(Convert.ToInt32(ClockingsRow["compensatoryBreakSeconds"]));
                        pCompensatoryBreakTxt = pCompensatoryBreakSpan.ToString("hh\\:mm\\:ss");
                        if (pCompensatoryBreakSpan.TotalSeconds < 0)
                        {
                            pCompensatoryBreakTxt = "-" + pCompensatoryBreakTxt;
                        }

                        // Hours, minutes and seconds are summed back into seconds; for a negative
                        // span each component is negative, so -3725 seconds subtract 3725 from the
                        // total.
                        pTotalCompensatoryBreak += (pCompensatoryBreakSpan.Hours * 60 * 60) + (pCompensatoryBreakSpan.Minutes * 60) + pCompensatoryBreakSpan.Seconds;

                        // Values go in the column order set up at the top of the method.
                        result.Rows.Add(employeeId
                            , CurrentEmployeeNumber
                            , CurrentEmployeeName
                            , CurrentEmployeeDepartmentName
                            , pFullDate
                            , time.track.logic.Utils.GetWeekDayName(pFullDate, 1)
                            , pFullDate.Day
                            , pM1Txt
                            , pM2Txt
                            , pM3Txt
                            , pM4Txt
                            , pM5Txt
                            , pM6Txt
                            , pBreakTxt
                            , pEffectiveTxt
                            , pMealTxt
                            , pPackageHoursPositiveTxt
                            , pPackageHoursNegativeTxt
                            , pExtraTxt
                            , pExtraStartTxt
                            , pExtraEndTxt
                            , pExtraNightTxt
                            , pExtraNightStartTxt
                            , pExtraNightEndTxt
                            #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                            , pWeeklyComplementaryBreakUntil8hTxt
                            , pWeeklyComplementaryBreakAfter8hTxt
                            , pHolidayUntil8hTxt
                            , pHolidayAfter8hTxt
                            , pCompensatoryBreakTxt
                            , pWeeklyRequiredBreakUntil8hTxt
                            , pWeeklyRequiredBreakAfter8hTxt
                            #endregion
                            );
                    }

                    // Moves the gap start to the day after this record, whatever its date. A
                    // duplicate or earlier date leaves it alone, so no gap day is repeated; a
                    // duplicate date still gets a second day row above.
                    if (pLastFullDate <= pFullDate)
                        pLastFullDate = pFullDate.AddDays(1);
                    // Remembered so the next row can tell whether the employee changed.
                    currentEmployeeId = employeeId;
                }

                // The loop only writes totals when the employee changes, so the last employee's
                // sums are written here. When no row was read, currentEmployeeId is "" and no
                // summary row matches.
                DataRow[] currentSelectedEmployeeRow = selectedEmployees.Select("idEmployee = '" + currentEmployeeId + "'");
                if (currentSelectedEmployeeRow.Length > 0)
                {
                    currentSelectedEmployeeRow[0]["totalBreak"] = pTotalBreak;
                    currentSelectedEmployeeRow[0]["totalEffective"] = pTotalEffective;
                    currentSelectedEmployeeRow[0]["totalMeal"] = pTotalMeal;
                    currentSelectedEmployeeRow[0]["totalPackageHoursPositive"] = pTotalPackageHoursPositive;
                    currentSelectedEmployeeRow[0]["totalPackageHoursNegative"] = pTotalPackageHoursNegative;
                    currentSelectedEmployeeRow[0]["totalExtra"] = pTotalExtra;
                    currentSelectedEmployeeRow[0]["totalExtraNight"] = pTotalExtraNight;
                    #region Adicionar colunas para impressão de tempos no resumo de trabalho diário
                    currentSelectedEmployeeRow[0]["totalWeeklyComplementaryBreakUntil8h"] = pTotalWeeklyComplementaryBreakUntil8h;
                    currentSelectedEmployeeRow[0]["totalWeeklyComplementaryBreakAfter8h"] = pTotalWeeklyComplementaryBreakAfter8h;
                    currentSelectedEmployeeRow[0]["totalHolidayUntil8h"] = pTotalHolidayUntil8h;
                    currentSelectedEmployeeRow[0]["totalHolidayAfter8h"] = pTotalHolidayAfter8h;
                    currentSelectedEmployeeRow[0]["totalCompensatoryBreak"] = pTotalCompensatoryBreak;
                    currentSelectedEmployeeRow[0]["totalWeeklyRequiredBreakUntil8h"] = pTotalWeeklyRequiredBreakUntil8h;
                    currentSelectedEmployeeRow[0]["totalWeeklyRequiredBreakAfter8h"] = pTotalWeeklyRequiredBreakAfter8h;
                    #endregion
                }

                //Preencher o restante do range dos últimos dias apresentados no relatório
                if (searchStop > pLastFullDate && CurrentEmployeeNumber != 0)
                {
                    // CurrentEmployeeNumber is still 0 when the query returned no rows, so the
                    // guard above adds no blank rows for an empty result; otherwise the last
                    // employee's days are filled up to, but not including, searchStop.
                    for (DateTime Day = pLastFullDate; Day < searchStop; Day = Day.AddDays(1))
                    {
                        result.Rows.Add(currentEmployeeId
                        , CurrentEmployeeNumber
                        , CurrentEmployeeName
                        , CurrentEmployeeDepartmentName
                        , Day
                        , time.track.logic.Utils.GetWeekDayName(Day, 1)
                        , Day.Day
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , "00:00"
                        , "00:00"
                        , ""
                        , ""
                        , ""
                        , "00:00"
                        , ""
                        , ""
                        , "00:00"
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , ""
                        , "00:00:00"
                        , ""
                        , ""
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, with an empty message; the ref tables keep
                // whatever was added before the failure.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
