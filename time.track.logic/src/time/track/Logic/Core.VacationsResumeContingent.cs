/*
 * Four jobs for one employee that share the data layer in _logic.DbMethods and the same error
 * handling. The first creates automatic clock movements for each finished day since a rule last
 * ran. The second computes a year's vacation summary: the day total, days carried over from the
 * previous year, and half or whole days taken off for earlier absences. The third creates or
 * refreshes contingent value periods and their balances. The last two lower or recompute the used
 * hours or days of those values when absences for a reason change. Every method catches any
 * exception and logs it, adding the account id in front when UseCloud is set, so callers never see
 * a failure.
 */
using System;
using System.Data;
using time.track.utils;
using time.track.utils.Shared;
using SharedUtils = time.track.utils.Shared.SharedUtils;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Walks each automatic movement rule of the employee one day at a time, starting the day
        /// after its stored lastRun. Only days that have fully ended and that are not after the
        /// rule's endDate are processed. Holidays and vacation days are skipped. On weekdays listed
        /// in daysToRepeat, entry, exit and break movements are added through
        /// CheckAddMovementAutomaticInsOuts. Afterwards the last day handled is stored back. The
        /// method returns true even when an exception was caught and logged.
        /// </summary>
        public bool verifyAutomaticInsOuts(string idEmployee)
        {
            // An exception stops every rule that is still waiting. Rules that finished earlier
            // have already saved their new lastRun. The rule that failed keeps its old lastRun, so
            // the next call starts it again from the same day.
            try
            {
                // A null table means there is nothing to do, and true is still returned.
                DataTable dtEmployeesAutomaticInsOuts = _logic.DbMethods.GetEmployeesAutomaticInsOutsToProcess(idEmployee);

                if (dtEmployeesAutomaticInsOuts != null)
                {
                    for (int i = 0; i < dtEmployeesAutomaticInsOuts.Rows.Count; i++)
                    {
                        string idEmployeesAutomaticInsOuts = dtEmployeesAutomaticInsOuts.Rows[i]["idEmployeesAutomaticInsOuts"].ToString();
                        // lastRun, beginDate and endDate must convert to DateTime. A DBNull in any
                        // of them throws and ends the whole run through the catch block.
                        DateTime lastRun = Convert.ToDateTime(dtEmployeesAutomaticInsOuts.Rows[i]["lastRun"]);
                        DateTime beginDate = Convert.ToDateTime(dtEmployeesAutomaticInsOuts.Rows[i]["beginDate"]);
                        DateTime endDate = Convert.ToDateTime(dtEmployeesAutomaticInsOuts.Rows[i]["endDate"]);
                        // Processing starts on the day after the stored lastRun. The time is set
                        // to 23:59:59 so that the check against DateTime.Now below is only true
                        // once that day is over.
                        lastRun = lastRun.AddDays(1);
                        lastRun = new DateTime(lastRun.Year, lastRun.Month, lastRun.Day, 23, 59, 59);
                        // Moves the rule's endDate to 23:59:59 of the same day, so the last day of
                        // the rule is still processed when endDate is stored at midnight.
                        DateTime endDateInteger = endDate.AddHours(23);
                        endDateInteger = endDateInteger.AddMinutes(59);
                        endDateInteger = endDateInteger.AddSeconds(59);

                        // Moves forward one whole day at a time while lastRun is earlier than
                        // beginDate. Days before the rule's start are never processed.
                        // The time stays at 23:59:59.
                        while (lastRun < beginDate)
                        {
                            lastRun = lastRun.AddDays(1);
                            lastRun = new DateTime(lastRun.Year, lastRun.Month, lastRun.Day, 23, 59, 59);
                        }

                        // Example: the stored lastRun is 8 March and now is 10 March at 14:00.
                        // Then 9 March 23:59:59 is processed, and 10 March 23:59:59 is not earlier
                        // than now, so the loop stops. At that point lastRun is 10 March, and the
                        // update below saves 9 March.
                        while (lastRun < DateTime.Now && lastRun <= endDateInteger)
                        {
                            // Holiday and vacation checks run before the weekday check. A skipped
                            // day still moves lastRun forward, so it is counted as handled and is
                            // never tried again.
                            bool IsHoliday = VerifyHolidays(lastRun, idEmployee);
                            bool isEmployeeOnVacations;
                            int NumberOfAbsencesDays;
                            isEmployeeOnVacations = IsEmployeeOnVacations(idEmployee, lastRun, out NumberOfAbsencesDays);
                            if (IsHoliday || isEmployeeOnVacations)
                            {
                                // AddDays keeps the 23:59:59 time, so no normalisation is needed
                                // before continue.
                                lastRun = lastRun.AddDays(1);
                                continue;
                            }

                            // The codes run from Sunday = 1 to Saturday = 7. daysToRepeat is
                            // matched by substring, so "2,4,6" runs on Monday, Wednesday and
                            // Friday. The switch below covers all seven DayOfWeek names, so day is
                            // never left empty.
                            string daysToRepeat = dtEmployeesAutomaticInsOuts.Rows[i]["daysToRepeat"].ToString();
                            string day = string.Empty;
                            bool runToday = false;
                            switch (lastRun.DayOfWeek.ToString())
                            {
                                case "Monday":
                                    day = "2";
                                    break;
                                case "Tuesday":
                                    day = "3";
                                    break;
                                case "Wednesday":
                                    day = "4";
                                    break;
                                case "Thursday":
                                    day = "5";
                                    break;
                                case "Friday":
                                    day = "6";
                                    break;
                                case "Saturday":
                                    day = "7";
                                    break;
                                case "Sunday":
                                    day = "1";
                                    break;
                            }

                            // Contains is a plain text check on the stored string. Any character
                            // that matches a digit code counts, whatever separator the rule uses.
                            if (daysToRepeat.Contains(day))
                            {
                                runToday = true;
                            }

                            Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "runToday: " + runToday.ToString());

                            if (runToday)
                            {
                                bool insOutsAddEntriesAndExits = true;

                                // The three flags and randomTime are converted from the row on
                                // each processed day. A DBNull here throws and ends the run.
                                bool onlyAddIfHaveMovements = Convert.ToBoolean(dtEmployeesAutomaticInsOuts.Rows[i]["onlyAddIfHaveMovements"]);
                                bool addEntryExitMovements = Convert.ToBoolean(dtEmployeesAutomaticInsOuts.Rows[i]["addEntryExitMovements"]);
                                bool addBreakMovements = Convert.ToBoolean(dtEmployeesAutomaticInsOuts.Rows[i]["addBreakMovements"]);

                                DateTime randomTime = Convert.ToDateTime(dtEmployeesAutomaticInsOuts.Rows[i]["randomTime"]);

                                //Adição de Ponto automatico de acordo com o horario de trabalho - Ponto Feito "Externamente"

                                if (onlyAddIfHaveMovements)
                                {
                                    // With this option, movements are added only if the date
                                    // already has a movement from a device other than
                                    // Oids.oidDevices. The flag starts false and only such a row
                                    // sets it back to true.
                                    insOutsAddEntriesAndExits = false;
                                    DataTable dtLastMovementFromDate = _logic.DbMethods.GetLastMovimentFromDate(idEmployee, lastRun);
                                    if (dtLastMovementFromDate != null && dtLastMovementFromDate.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtLastMovementFromDate.Rows)
                                        {
                                            // The first row whose device differs is enough; break
                                            // stops the scan.
                                            if (dr["device"].ToString() != Oids.oidDevices)
                                            {
                                                insOutsAddEntriesAndExits = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (insOutsAddEntriesAndExits)
                                {
                                    Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Run today");

                                    // Two modes exist. One places movements at the employee's
                                    // schedule times for that date. The other places a single
                                    // movement at the fixed "time" column with the rule's
                                    // movimentType.
                                    if (Convert.ToBoolean(dtEmployeesAutomaticInsOuts.Rows[i]["accordingToSchedule"]))
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "accordingToSchedule");
                                        // The schedule is built for the date being processed, not
                                        // for today. If the employee has no schedule that day,
                                        // nothing is added.
                                        var schedule = new Schedules(_logic, idEmployee, lastRun, true, true, true, false);
                                        if (schedule.EmployeeHasSchedule)
                                        {
                                            if (addEntryExitMovements)
                                            {
                                                // The fifth argument is true for the entry type and
                                                // false for the exit type, which matches what
                                                // SharedUtils.IsEntryMovement gives in the
                                                // fixed-time branch. The sixth argument is true only
                                                // for the work entry and exit pair.
                                                CheckAddMovementAutomaticInsOuts(idEmployee, schedule.SchedulesDto.EntryHourDate, randomTime, Oids.oidMovimentsTypeEntryWork, true, true);
                                                CheckAddMovementAutomaticInsOuts(idEmployee, schedule.SchedulesDto.ExitHourDate, randomTime, Oids.oidMovimentsTypeExitWork, false, true);
                                            }

                                            if (addBreakMovements)
                                            {
                                                // Breaks whose ProccessTimeAndMovs is set are
                                                // skipped. For the others, the break's EntryHour
                                                // becomes an exit-for-break movement and its
                                                // ExitHour becomes an entry-after-break movement.
                                                foreach (var breakDto in schedule.SchedulesDto.BreaksList)
                                                {
                                                    if (!breakDto.ProccessTimeAndMovs)
                                                    {
                                                        CheckAddMovementAutomaticInsOuts(idEmployee, breakDto.EntryHour, randomTime, Oids.oidMovimentsTypeExitForBreak, false, false);
                                                        CheckAddMovementAutomaticInsOuts(idEmployee, breakDto.ExitHour, randomTime, Oids.oidMovimentsTypeEntryAfterBreak, true, false);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "not accordingToSchedule");

                                        //Horario fixo
                                        string time = dtEmployeesAutomaticInsOuts.Rows[i]["time"].ToString();
                                        // The value needs exactly three parts, for example
                                        // "08:30:00", which gives 08:30:00 on the processed date.
                                        // "08:30" has two parts and adds nothing. Parts that are
                                        // not numbers throw in Convert.ToInt32.
                                        string[] timeSplit = time.Split(':');

                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "time: " + time);
                                        Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "timeSplit.Length: " + timeSplit.Length);

                                        if (timeSplit.Length == 3)
                                        {
                                            DateTime timeAddAutomaticInsOut = new DateTime(lastRun.Year, lastRun.Month, lastRun.Day, Convert.ToInt32(timeSplit[0]), Convert.ToInt32(timeSplit[1]), Convert.ToInt32(timeSplit[2]));
                                            string movimentType = dtEmployeesAutomaticInsOuts.Rows[i]["movimentType"].ToString();
                                            // Whether the movement counts as an entry is worked
                                            // out from movimentType itself, through
                                            // SharedUtils.IsEntryMovement.
                                            CheckAddMovementAutomaticInsOuts(idEmployee, timeAddAutomaticInsOut, randomTime, movimentType, SharedUtils.IsEntryMovement(movimentType, false), false);
                                        }
                                    }
                                }
                            }

                            // The day moves forward whether or not anything was added. The time
                            // stays at 23:59:59.
                            lastRun = lastRun.AddDays(1);
                        }

                        //Update Automatic Ins Outs last run date
                        _logic.DbMethods.UpdateEmployeesAutomaticInsOutsLastRun(idEmployeesAutomaticInsOuts, lastRun.AddDays(-1));
                    }

                }
            }
            catch (Exception e)
            {
                // Errors are only logged. The return below still reports true.
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "verifyAutomaticInsOuts error ", e);
            }
            return true;
        }

        /// <summary>
        /// Builds or refreshes the employee's vacation summary row for the year. The total starts
        /// from the global VacationsDays parameter, or from the row's own total when the row is
        /// manually classified. Otherwise it is adjusted by the vacation configuration rows that
        /// match the employee's years of service, and reduced by earlier absences that count
        /// against it. The carried-over amount is taken from the previous year's row.
        /// </summary>
        public void CalcVacationsResume(string idEmployee, int year)
        {
            try
            {
                DataTable dtVacationsResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);

                // A past year that has no row gets a row with all values at zero, and nothing else
                // is computed. A row for the current or a future year is always computed in full.
                if (year < DateTime.Now.Year && dtVacationsResume.Rows.Count == 0)
                {
                    _logic.DbMethods.AddVacationsResume(idEmployee, year, 0, 0, 0, "", "", true);
                    return;
                }

                double older = 0;
                // The carry-over is last year's total, plus last year's own carry-over if it was
                // approved, minus what was used. Example: total 22, carry-over 3 approved, used 20
                // gives 5. If the 3 was not approved, the result is 2. A negative value is not
                // clamped.
                DataTable dtVacationsResumeLastYear = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year - 1);
                if (dtVacationsResumeLastYear != null && dtVacationsResumeLastYear.Rows.Count > 0)
                {
                    double dvTotalLastYear = SharedUtils.GetDouble(dtVacationsResumeLastYear.Rows[0]["total"], 0);
                    double dvUsedLastYear = SharedUtils.GetDouble(dtVacationsResumeLastYear.Rows[0]["used"], 0);
                    double dvOlderLastYear = SharedUtils.GetDouble(dtVacationsResumeLastYear.Rows[0]["older"], 0);
                    // olderApproved must not be DBNull, or Convert.ToBoolean throws and the whole
                    // calculation is only logged.
                    bool olderApproved = Convert.ToBoolean(dtVacationsResumeLastYear.Rows[0]["olderApproved"]);
                    if (!olderApproved)
                    {
                        dvOlderLastYear = 0;
                    }
                    older = dvTotalLastYear + dvOlderLastYear - dvUsedLastYear;
                }


                // This default holds unless the existing row is manually classified. For a manual
                // row, its stored total is kept, and the configuration and absence deductions
                // below are skipped.
                double dvTotal = _logic.Parameters.ParametersDto.VacationsDays;
                bool isManual = false;
                if (dtVacationsResume != null && dtVacationsResume.Rows.Count > 0)
                {
                    isManual = Convert.ToBoolean(dtVacationsResume.Rows[0]["manualyClassified"]);
                    if (isManual)
                    {
                        dvTotal = SharedUtils.GetDouble(dtVacationsResume.Rows[0]["total"], 0);
                    }
                }

                if (!isManual)
                {
                    //verificar configuração de férias
                    DataTable dtVacationsConfig = _logic.DbMethods.GetAllVacationsConfiguration();
                    // An empty configuration table leaves the parameter default in place, but
                    // absences are still deducted below.
                    if (dtVacationsConfig != null && dtVacationsConfig.Rows.Count > 0)
                    {
                        // Both dates are stored encrypted and are decrypted before conversion.
                        // publicFunctionJoinDate is used for years of service. joinDate is used to
                        // prorate the first year and to replace publicFunctionJoinDate when its
                        // year is before 1940.
                        DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, false);
                        DateTime joinDate = Convert.ToDateTime(CryptorEngine.Decrypt(dtEmployee.Rows[0]["publicFunctionJoinDate"].ToString()));
                        DateTime startAccountDate = Convert.ToDateTime(CryptorEngine.Decrypt(dtEmployee.Rows[0]["joinDate"].ToString()));

                        if (joinDate.Year < 1940) //nao devia acontecer, so se a data principal passar a null
                            joinDate = startAccountDate;

                        // Years of service are measured up to today, not up to the year being
                        // calculated.
                        int years = Utils.CalculateYearsToDate(joinDate, DateTime.Now);
                        for (int j = 0; j < dtVacationsConfig.Rows.Count; j++)
                        {
                            int firstyear = Convert.ToInt32(dtVacationsConfig.Rows[j]["firstYear"]);
                            int lastYear = Convert.ToInt32(dtVacationsConfig.Rows[j]["lastYear"]);
                            int numberDaysToAdd = Convert.ToInt32(dtVacationsConfig.Rows[j]["numberDaysToAdd"]);
                            bool twoDayForEachMonthOfWork = Convert.ToBoolean(dtVacationsConfig.Rows[j]["twoDayForEachMonthOfWork"]);
                            bool oneDayForEachMonthOfWork = Convert.ToBoolean(dtVacationsConfig.Rows[j]["oneDayForEachMonthOfWork"]);

                            // The range includes firstYear and excludes lastYear. Each matching
                            // row adds its numberDaysToAdd, so overlapping ranges add up. Any row
                            // that prorates the first year replaces the running total before its
                            // own days are added.
                            if (years >= firstyear && years < lastYear)
                            {
                                if (twoDayForEachMonthOfWork)
                                {
                                    if (startAccountDate.Year == year)
                                    {
                                        dvTotal = 0;
                                        // For the first year, the employee gets two days for each
                                        // month after the start month, up to 20. Starting in March
                                        // gives (12 - 3) * 2 = 18. Starting in January gives 22,
                                        // which is capped at 20.
                                        int dvCalc = (12 - startAccountDate.Month) * 2;
                                        if (dvCalc > 20)
                                        {
                                            dvCalc = 20;
                                        }
                                        dvTotal = dvCalc;
                                    }
                                }
                                else if (oneDayForEachMonthOfWork)
                                {
                                    if (startAccountDate.Year == year)
                                    {
                                        // One day for each month after the start month: starting
                                        // in March gives 9. There is no cap here.
                                        dvTotal = (12 - startAccountDate.Month);
                                    }
                                }
                                dvTotal += numberDaysToAdd;
                            }
                        }
                    }

                    //contar o numero de dias de ferias
                    double yearOfOldAbsence = 0;
                    // Each absence row for the previous year that counts against vacation takes a
                    // whole day off if it lasts longer than 300 minutes, and half a day otherwise.
                    // Rows of 8h, 3h and exactly 5h give 1 + 0.5 + 0.5 = 2.
                    DataTable dtOldVacations = _logic.DbMethods.GetEmployeeAbsencesDiscountVacationsNextYear(idEmployee, year - 1, -1);
                    if (dtOldVacations != null)
                    {
                        foreach (DataRow dr in dtOldVacations.Rows)
                        {
                            TimeSpan ts = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                            if (ts.TotalMinutes > 5 * 60)
                            {
                                yearOfOldAbsence++;
                            }
                            else
                            {
                                yearOfOldAbsence = yearOfOldAbsence + 0.5;
                            }
                        }
                    }

                    dvTotal -= yearOfOldAbsence;
                }

                //se ja existir linha de resumo de ferias, altera o que é de alterar
                //se nao, gera nova linha
                if (dtVacationsResume != null && dtVacationsResume.Rows.Count > 0)
                {
                    // Updating keeps the row's used, code and notes. Only the total and the
                    // carry-over are replaced.
                    _logic.DbMethods.UpdateVacationsResume(dtVacationsResume.Rows[0]["idVacationsResume"].ToString(), idEmployee, year, dvTotal, SharedUtils.GetDouble(dtVacationsResume.Rows[0]["used"], 0), older, dtVacationsResume.Rows[0]["code"].ToString(), dtVacationsResume.Rows[0]["notes"].ToString());
                }
                else
                {
                    // A new row starts with nothing used, and empty code and notes. Its final flag
                    // is true only when ApprovalOlderVacationsRequired is false.
                    _logic.DbMethods.AddVacationsResume(idEmployee, year, dvTotal, 0, older, "", "", _logic.Parameters.ParametersDto.ApprovalOlderVacationsRequired == false);
                }

            }
            catch (Exception e)
            {
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "", e);
            }
        }

        /// <summary>
        /// For each contingent of the employee that is active at dateCalc, the method finds the
        /// value period that covers dateCalc, or works out a new one. It then computes that
        /// period's balance using one of six calculation modes and saves it. dtEmployeeContigent
        /// may be passed in already loaded, or as null so it is read here.
        /// </summary>
        public void CalcEmployeeContingent(string idEmployee, DataTable dtEmployeeContigent, DateTime dateCalc)
        {
            try
            {
                if (dtEmployeeContigent == null)
                {
                    dtEmployeeContigent = _logic.DbMethods.getEmployeeContingent(idEmployee);
                }

                //verifica se funcionario tem contigentes ativos
                foreach (DataRow dr in dtEmployeeContigent.Rows)
                {
                    // startDate, endDate and the numeric columns must not be DBNull. Any failed
                    // conversion stops the remaining contingents through the catch block.
                    DateTime startDate = Convert.ToDateTime(dr["startDate"]);
                    DateTime endDate = Convert.ToDateTime(dr["endDate"]);
                    int calcValues = Convert.ToInt32(dr["calcValues"]);
                    double fixedValue = Convert.ToInt32(dr["fixedValue"]);
                    int contigentPeriod = Convert.ToInt32(dr["period"]);
                    int hoursOrDays = Convert.ToInt32(dr["daysOrHours"]);
                    string idEmployeesContingent = dr["idEmployeesContingent"].ToString();
                    string idContingent = dr["idContingent"].ToString();

                    // Both comparisons are strict. A dateCalc exactly equal to the contingent's
                    // startDate or endDate is ignored.
                    if (dateCalc > startDate && dateCalc < endDate)
                    {
                        bool insert = true;
                        string idEmployeesContingentValues = "";
                        DateTime periodStartDate = new DateTime();
                        DateTime periodEndDate = new DateTime();

                        // insert stays true unless an existing value row matches. When one
                        // matches, its id is kept so that row is updated instead of a new one
                        // being added.
                        DataTable dtEmployeeContigentValues = _logic.DbMethods.getEmployeeContingentValuesByIdEmployeesContingent(idEmployeesContingent);
                        if (dtEmployeeContigentValues != null && dtEmployeeContigentValues.Rows.Count > 0)
                        {
                            //verifica se existem valores ativos
                            foreach (DataRow drEmployeeContigentValues in dtEmployeeContigentValues.Rows)
                            {
                                periodStartDate = Convert.ToDateTime(drEmployeeContigentValues["startDate"]);
                                periodEndDate = Convert.ToDateTime(drEmployeeContigentValues["endDate"]);

                                // In mode 6, a value only matches if it starts exactly at
                                // dateCalc. In the other modes, any value whose range contains
                                // dateCalc matches, with both ends included.
                                if (calcValues == 6)
                                {
                                    if (dateCalc != periodStartDate)
                                        continue;
                                    // nao gerar na hora de acabar porque pode acabar a meio do dia
                                    idEmployeesContingentValues = drEmployeeContigentValues["idEmployeesContingentValues"].ToString();
                                    insert = false;
                                    break;
                                }
                                else
                                {
                                    if (dateCalc >= periodStartDate && dateCalc <= periodEndDate)
                                    {
                                        idEmployeesContingentValues = drEmployeeContigentValues["idEmployeesContingentValues"].ToString();
                                        insert = false;
                                        break;
                                    }
                                }
                            }
                        }

                        DateTime startNewDate;
                        DateTime endNewDate;
                        double balance = 0;

                        if (insert)
                        {
                            startNewDate = startDate;
                            endNewDate = endDate;
                            // Period codes 1 to 5 become lengths of 1, 2, 3, 6 and 12 months. Code
                            // 6, and any code that is not mapped, leaves -1. Code 7 is handled
                            // below by keeping the contingent's whole range.
                            int addToPeriod = -1;
                            switch (contigentPeriod)
                            {
                                case 1:
                                    addToPeriod = 1;
                                    break;
                                case 2:
                                    addToPeriod = 2;
                                    break;
                                case 3:
                                    addToPeriod = 3;
                                    break;
                                case 4:
                                    addToPeriod = 6;
                                    break;
                                case 5:
                                    addToPeriod = 12;
                                    break;
                                case 6:

                                    break;
                            }

                            //criar por periodo
                            if (contigentPeriod != 7)
                            {
                                // Moves the start forward whole periods from the contingent start
                                // until the period contains dateCalc. Example: a start of 1
                                // January, a 3-month period and dateCalc on 20 May. The first
                                // period ends 31 March 23:59:59, which is before dateCalc, so the
                                // start moves to 1 April. The next period ends 30 June 23:59:59,
                                // which is not before, so the loop stops. With -1 the loop never
                                // runs.
                                while (startNewDate.AddMonths(addToPeriod).AddSeconds(-1) < dateCalc && addToPeriod != -1)
                                {
                                    startNewDate = startNewDate.AddMonths(addToPeriod);
                                }

                                // The end is the next period start, cut back to the contingent's
                                // endDate if that is earlier, minus one second. With a contingent
                                // endDate of 15 June, the example above ends on 14 June at
                                // 23:59:59.
                                endNewDate = startNewDate.AddMonths(addToPeriod);
                                if (endNewDate > endDate)
                                {
                                    endNewDate = endDate;
                                }
                                endNewDate = endNewDate.AddSeconds(-1);

                                // With no month length, the period starts at the contingent start
                                // and ends on 31 December of dateCalc's year at midnight.
                                if (addToPeriod == -1)
                                {
                                    endNewDate = new DateTime(dateCalc.Year, 1, 1);
                                    endNewDate = new DateTime(dateCalc.Year, 12, 31);
                                }
                            }

                            // With period code 7, the new period is exactly the contingent's start
                            // and end dates, with no second taken off.
                            periodStartDate = startNewDate;
                            periodEndDate = endNewDate;
                        }

                        if (calcValues == 1)
                        {
                            // Mode 1 uses the contingent's fixed value and reads no work data.
                            balance = fixedValue;
                        }
                        else if (calcValues == 2)
                        {
                            // Mode 2 adds up HoursExtra on Sundays only within the period, then
                            // divides by 60. For example, 90 and 30 give 2. A sum of zero or less
                            // is not divided.
                            DataTable dt = _logic.DbMethods.GetWorkResume(periodStartDate, periodEndDate, idEmployee, "", false, false, false, false, false, false);
                            if (dt != null)
                            {
                                foreach (DataRow workDay in dt.Rows)
                                {
                                    if ((int)Convert.ToDateTime(workDay["date"]).DayOfWeek == (int)DayOfWeek.Sunday)
                                    {
                                        balance += int.Parse(workDay["HoursExtra"].ToString());
                                    }
                                }
                            }

                            if (balance > 0)
                            {
                                balance /= 60;
                            }
                        }
                        else if (calcValues == 3)
                        {
                            // Mode 3 adds up HoursExtra on Monday to Friday, and on any other day
                            // that GetHolidayFromWorkResume reports as a holiday. The sum is
                            // divided by 60 in the same way.
                            DataTable dt = _logic.DbMethods.GetWorkResume(periodStartDate, periodEndDate, idEmployee, "", false, false, false, false, false, false);
                            if (dt != null)
                            {
                                foreach (DataRow workDay in dt.Rows)
                                {
                                    DateTime date = Convert.ToDateTime(workDay["date"]);
                                    if (date.DayOfWeek == DayOfWeek.Monday || date.DayOfWeek == DayOfWeek.Tuesday || date.DayOfWeek == DayOfWeek.Wednesday ||
                                        date.DayOfWeek == DayOfWeek.Thursday || date.DayOfWeek == DayOfWeek.Friday || GetHolidayFromWorkResume(workDay, date, idEmployee))
                                    {
                                        balance += int.Parse(workDay["HoursExtra"].ToString());
                                    }
                                }
                            }

                            if (balance > 0)
                            {
                                balance /= 60;
                            }
                        }
                        else if (calcValues == 4)
                        {
                            // Mode 4 adds up HoursExtra on every day of the period.
                            DataTable dt = _logic.DbMethods.GetWorkResume(periodStartDate, periodEndDate, idEmployee, "", false, false, false, false, false, false);
                            if (dt != null)
                            {
                                foreach (DataRow workDay in dt.Rows)
                                {
                                    balance += int.Parse(workDay["HoursExtra"].ToString());
                                }
                            }

                            if (balance > 0)
                            {
                                balance /= 60;
                            }
                        }
                        else if (calcValues == 5)
                        {
                            // Mode 5 looks at the whole calendar month before the period start. A
                            // period starting on 10 April reads from 1 March to 31 March 23:59:59.
                            DateTime lastMonthStartDayDate = periodStartDate.AddMonths(-1);
                            lastMonthStartDayDate = new DateTime(lastMonthStartDayDate.Year, lastMonthStartDayDate.Month, 1);
                            DataTable dt = _logic.DbMethods.GetWorkResume(lastMonthStartDayDate, lastMonthStartDayDate.AddMonths(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
                            int workHours = 0;
                            int efectiveWorkHours = 0;
                            if (dt != null)
                            {
                                foreach (DataRow workDay in dt.Rows)
                                {
                                    //calcular horas esperadas, efectivas, e extras
                                    workHours += int.Parse(workDay["HoursExpectedWork"].ToString());
                                    // Extra hours that were not approved count as effective work.
                                    // Approved extras are left out of this sum.
                                    efectiveWorkHours += int.Parse(workDay["HoursEfectiveWork"].ToString());
                                    if (!Convert.ToBoolean(workDay["extraHoursAproved"]))
                                    {
                                        efectiveWorkHours += int.Parse(workDay["HoursExtra"].ToString());
                                    }

                                }
                            }
                            // The surplus of effective over expected work is kept between 0 and
                            // 420, then divided by 60, so the result is at most 7. Example: 9600
                            // expected and 9900 effective give 300, which becomes 5.
                            balance = efectiveWorkHours - workHours;
                            if (balance < 0)
                            {
                                balance = 0;
                            }
                            if (balance > 7 * 60)
                            {
                                balance = 7 * 60;
                            }
                            if (balance > 0)
                            {
                                balance /= 60;
                            }
                        }
                        else if (calcValues == 6)
                        {
                            // Mode 6 grants fixedValue only when the employee has a
                            // humanResourcesArea, and no value has started within the last 90
                            // days. Those 90 days never reach back before the contingent start.
                            // Device movement locations in that window must also exist, none of
                            // them may equal that area, and the first returned row must be dated
                            // before the second day of the window.
                            DataTable employee = _logic.DbMethods.getEmployee(idEmployee, false);
                            if (employee != null && employee.Rows.Count > 0)
                            {
                                string humanResourcesArea = employee.Rows[0]["humanResourcesArea"].ToString();
                                if (!string.IsNullOrEmpty(humanResourcesArea))
                                {
                                    DateTime endDateCheck = dateCalc.Date; //zero hours
                                    DateTime tryStartDateCheck = endDateCheck.AddDays(-90);
                                    if (tryStartDateCheck < startDate)
                                        tryStartDateCheck = startDate;

                                    //verificar se foi gerado recentemente
                                    DataRow[] dRows = dtEmployeeContigentValues.Select(string.Format("startDate >= '{0}' AND startDate <= '{1}'", tryStartDateCheck, dateCalc));
                                    // If a value already starts inside the window, this
                                    // contingent is skipped. The remaining contingents in the
                                    // loop are still processed on this call.
                                    if (dRows.Length > 0)
                                        continue; //ja foi gerado recentemente entao nao repetir

                                    // The window runs from tryStartDateCheck to the last second of
                                    // dateCalc's day. Single quotes in the area name are doubled
                                    // so the DataTable filter expression stays valid.
                                    DataTable dtLocations = _logic.DbMethods.GetDeviceMovementsLocation(idEmployee, tryStartDateCheck, endDateCheck.AddDays(1).AddSeconds(-1));
                                    if (dtLocations != null && dtLocations.Rows.Count > 0 && dtLocations.Select("location = '" + humanResourcesArea.Replace("'", "''") + "'").Length == 0 && Convert.ToDateTime(dtLocations.Rows[0]["date"]) < tryStartDateCheck.AddDays(1)) //so dando 1 dia de correção
                                    {
                                        //nao se foi para area do RH
                                        balance = fixedValue;
                                        // A new mode 6 value starts at dateCalc rather than at the
                                        // computed period start, and it ends at the period end.
                                        if (insert == false)
                                        {
                                            _logic.DbMethods.updateEmployeeContingentValuesBalance(idEmployeesContingentValues, balance);
                                        }
                                        else
                                        {
                                            _logic.DbMethods.addEmployeeContingentValues(idEmployeesContingent, idEmployee, idContingent, dateCalc, periodEndDate, (int)balance, balance, 0, 0, 0);
                                        }
                                    }
                                }
                            }

                            // An existing mode 6 value whose balance stayed 0 is removed rather
                            // than kept with a zero balance.
                            if (balance == 0 && insert == false)
                            {
                                _logic.DbMethods.deleteEmployeeContingentValues(idEmployeesContingentValues);
                            }

                        }

                        //alterar
                        if (calcValues != 6)
                        {
                            // For modes 1 to 5, and for any other calcValues number, the computed
                            // balance is saved. A new value stores the balance twice: once
                            // truncated to an int and once as the exact double, so 2.5 becomes 2
                            // and 2.5.
                            if (insert == false)
                            {
                                _logic.DbMethods.updateEmployeeContingentValuesBalance(idEmployeesContingentValues, balance);
                            }
                            else
                            {
                                _logic.DbMethods.addEmployeeContingentValues(idEmployeesContingent, idEmployee, idContingent, periodStartDate, periodEndDate, (int)balance, balance, 0, 0, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "", e);
            }
        }

        /// <summary>
        /// Gives contingent usage back when an absence is removed. This only happens for a reason
        /// flagged needContingent. For each contingent linked to the reason, the employee's value
        /// rows on startDate are reduced. Day-based values lose one day. Hour-based values lose the
        /// absence hours, recomputed day by day from startDate to endDate.
        /// </summary>
        public void DeleteEmployeeContingent(string idReasons, string idEmployee, DateTime startDate, DateTime endDate, bool diasSeguidos)
        {
            try
            {
                // needContingent is converted to an int before the bool. If no reason matches the
                // id, the method returns without changes.
                DataRow[] drReason = _logic.Parameters.AllAuxTab.Reasons.Select($"idReasons = '{idReasons}' ");
                if (drReason.Length == 0 || !Convert.ToBoolean(Convert.ToInt32(drReason[0]["needContingent"])))
                    return;

                DataTable dt = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, startDate);
                DataTable dtReasonsContingent = _logic.DbMethods.getReasonsContingent(idReasons);
                foreach (DataRow dr in dtReasonsContingent.Rows)
                {
                    DataRow[] drs = dt.Select($"idContingent = '{dr["idContingent"]}' ");
                    if (drs.Length > 0)
                    {
                        foreach (DataRow dr2 in drs)
                        {
                            if (dr2["daysOrHours"].ToString() == "1") //dias
                            {
                                // Day-based values always drop by exactly one, however many days
                                // the absence covers.
                                _logic.DbMethods.updateEmployeeContingentValues(dr2["idEmployeesContingentValues"].ToString(), SharedUtils.GetDouble(dr2["usedDays"], 0) - 1);
                            }
                            else //horas
                            {
                                double hours = 0;
                                DateTime tempDate = startDate;
                                // When diasSeguidos is set, each day of the range counts a flat 7
                                // hours. Example: three days give 21 hours.
                                TimeSpan workDayDefaultToSkipToFillInTheEndDate = new TimeSpan(7, 0, 0);

                                while (tempDate <= endDate)
                                {
                                    var schedule = new Schedules(_logic, idEmployee, tempDate, true, false, false, false);
                                    // Both operands are evaluated, since this is the
                                    // non-short-circuit operator. A day without a schedule counts
                                    // only when diasSeguidos is set.
                                    if (schedule.EmployeeHasSchedule | diasSeguidos)
                                    {
                                        // Holidays are skipped unless diasSeguidos is set. In that
                                        // case they are counted with the flat 7 hours.
                                        if (VerifyHolidays(tempDate, idEmployee))
                                        {
                                            if (!diasSeguidos)
                                            {
                                                tempDate = tempDate.AddDays(1);
                                                continue;
                                            }
                                        }

                                        DateTime absenceStart = startDate; //esta deslocado de proposito. so serve para ser mais simples passar ao metodo abaixo a data de inicio e fim das faltas. a data do dia fica ignorada
                                        DateTime absenceEnd = endDate;

                                        TimeSpan ts = new TimeSpan(0, 0, 0, 0);

                                        if (!diasSeguidos) //se ele tiver colocado os dias seguidos na absença e aqui tentiver a fazer novamente o calculo do tempo ele dem metade de falta no dia de hoje. Assim usar valor default de 7 horas para descontar no dia final
                                        {
                                            ts = CalculateAbsenceTime(schedule, tempDate, absenceStart, absenceEnd, TimeSpan.FromSeconds(0));
                                        }
                                        else
                                        {
                                            ts = workDayDefaultToSkipToFillInTheEndDate;
                                        }

                                        // Whole days are removed and only the remainder is kept. A
                                        // time span of 1 day 3 hours counts as 3 hours.
                                        if (ts.Days >= 1)
                                        {
                                            ts = ts.Subtract(new TimeSpan(ts.Days, 0, 0, 0));
                                        }

                                        hours += ts.TotalHours;
                                    }

                                    tempDate = tempDate.AddDays(1);
                                }

                                // The summed hours are subtracted from usedHours of that value
                                // row. Nothing stops the result from going below zero.
                                _logic.DbMethods.updateEmployeeContingentValues(dr2["idEmployeesContingentValues"].ToString(), SharedUtils.GetDouble(dr2["usedHours"], 0) - hours);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "", e);
            }
        }

        /// <summary>
        /// Recomputes the used amount of the contingent values that cover date, for every
        /// contingent linked to the reason. It adds up all of the employee's absences for that
        /// reason within each value's range and overwrites what updateEmployeeContingentValues
        /// stores, the same call DeleteEmployeeContingent uses to lower it.
        /// </summary>
        public void RecalcEmployeeContingentValues(string idEmployee, DateTime date, string reason)
        {
            try
            {
                DataTable dtEmployeeContingentValues = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, date);
                DataTable dtReasonsContingent = _logic.DbMethods.getReasonsContingent(reason);
                foreach (DataRow dr in dtReasonsContingent.Rows)
                {
                    // Contingents of the reason that have no value row on date are passed over
                    // unchanged.
                    DataRow[] drs = dtEmployeeContingentValues.Select($"idContingent = '{dr["idContingent"]}' ");
                    if (drs.Length > 0)
                    {
                        foreach (DataRow drEmployeeContigentValues in drs)
                        {
                            //verificar para o reason em causa se é preciso recalcular
                            DateTime startDate = Convert.ToDateTime(drEmployeeContigentValues["startDate"]);
                            DateTime endDate = Convert.ToDateTime(drEmployeeContigentValues["endDate"]);

                            // Both ends are strict, so a date equal to a value's start or end does
                            // not trigger a recompute.
                            if (date > startDate && date < endDate)
                            {
                                double balance = 0;
                                bool calcDayNumbers = false;

                                if (drEmployeeContigentValues["daysOrHours"].ToString() == "1") //dias
                                {
                                    calcDayNumbers = true;
                                }

                                // The absences are read for the value's whole range, not only for
                                // date, so the result replaces the stored figure rather than
                                // adding to it.
                                DataTable dtEmployeeAbsences = _logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, startDate, endDate, reason);

                                //foreach absence
                                if (dtEmployeeAbsences != null && dtEmployeeAbsences.Rows.Count > 0)
                                {
                                    // Day-based values count one for each absence row. Hour-based
                                    // values add hours plus minutes divided by 60. For example,
                                    // 2h30 and 1h15 give 3.75.
                                    foreach (DataRow r in dtEmployeeAbsences.Rows)
                                    {
                                        if (calcDayNumbers)
                                        {
                                            balance++;
                                        }
                                        else
                                        {
                                            int hour = Convert.ToInt32(r["hours"]); //hours
                                            int min = Convert.ToInt32(r["minutes"]); //min

                                            balance += hour;
                                            balance += min / 60.0;
                                        }
                                    }
                                }

                                // Rounded to two decimals before saving. With no absences the
                                // value is reset to 0.
                                balance = Math.Round(balance, 2);

                                _logic.DbMethods.updateEmployeeContingentValues(drEmployeeContigentValues["idEmployeesContingentValues"].ToString(), balance);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged. Values already updated before the failure stay changed.
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "", e);
            }
        }

    }
}
