/*
 * Validates absence requests against a reason's duration limits, the employee's vacation balance
 * and contingent quotas, and books contingent usage when the request passes. It also computes an
 * employee production index for a task, and decides whether a request counts as approved under
 * self-approval, approval-by-level or approval-by-count settings. The approval, tracking-request
 * and mailbox records it writes are read back later by the same methods. All methods share the
 * `_logic` object for parameters and database access. They log exceptions with an account prefix
 * in cloud mode and return a fallback value instead of throwing. `CheckApprovedOrNot` reads the
 * approval record that `AddOrUpdateApprovals` writes, so the current approval state depends on the
 * calls already made for that `idGeneral`.
 */
namespace time.track.logic
{
    using Ionic.Zip;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net.Http;
    using System.Windows.Forms;
    using time.track.utils;
    using time.track.utils.Shared;

    public partial class Core
    {

        /// <summary>
        /// Método que vai verificar se não sao excedidos numero de dias, se o funcionario tem o contigente necessario e vai actualizar em conformidade
        /// </summary>
        /// <param name="idEmployee"></param>
        /// <param name="emplNumber"></param>
        /// <param name="reason"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="diasSeguidos"></param>
        /// <param name="insert">True -> Fazer insert de uma ausencia. / False -> Fazer update de uma ausência.</param>
        /// <param name="reasonChanged"></param>
        /// <returns></returns>
        public string CheckReasonsContingent(string idEmployee, string emplNumber, string reason, DateTime startDate, DateTime endDate, bool diasSeguidos, bool insert, bool reasonChanged)
        {
            // Any exception in the checks or the contingent update is logged, and the caller gets
            // the generic error message ending with the employee number.
            try
            {
                // Finds the reason's settings in the cached auxiliary reasons table through a
                // DataTable.Select filter. Only the first matching row is used.
                DataRow[] rows = _logic.Parameters.AllAuxTab.Reasons.Select(string.Format("idReasons = '{0}' ", reason));
                if (rows.Length > 0)
                {
                    // A `minDuration` or `maxDuration` of 0 disables that bound in the day-count
                    // checks further down.
                    int minDuration = Convert.ToInt32(rows[0]["minDuration"]);
                    int maxDuration = Convert.ToInt32(rows[0]["maxDuration"]);
                    bool adjustFixedPeriod = Convert.ToBoolean(rows[0]["adjustFixedPeriod"]);
                    bool separateFixedPeriod = Convert.ToBoolean(rows[0]["separateFixedPeriod"]);
                    // These two flags are stored as integers, so they go through `Convert.ToInt32`
                    // before becoming booleans. Any non-zero value counts as true.
                    bool discountFromVacations = Convert.ToBoolean(Convert.ToInt32(rows[0]["discountFromVacations"]));
                    bool needContingent = Convert.ToBoolean(Convert.ToInt32(rows[0]["needContingent"]));

                    // `numDays` counts the days that take part in the absence, and
                    // `hoursAbsenceAcumulated` sums their absent hours. The day count feeds the
                    // min/max and day-based contingent checks, and the hours feed the hour-based
                    // contingent check.
                    int numDays = 0;
                    double hoursAbsenceAcumulated = 0;
                    TimeSpan timeDiff = endDate - startDate;
                    int diferenceDaysBwDates = timeDiff.Days;
                    // A leftover of 7 hours or more counts as an extra day. For example, 09:00 to
                    // 18:00 on the same day is 0 days 9 hours, which gives 1. Monday 09:00 to
                    // Wednesday 18:00 is 2 days 9 hours, which gives 3.
                    if (timeDiff.Hours >= 7) { diferenceDaysBwDates++; }

                    // The vacation balance is checked only when a new absence is inserted, not
                    // when an existing one is updated.
                    if (discountFromVacations && insert)
                    {
                        DataTable yearVacationsSumary = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                        if (yearVacationsSumary.Rows.Count < 1)
                        {
                            // The summary is looked up only for the year of `startDate`, so a
                            // range that crosses into the next year is checked against the start
                            // year's balance.
                            _logic.Core.CalcVacationsResume(idEmployee, startDate.Year);
                            //Necessário refazer o select após o recalculo da view de férias para obter o sumário das mesmas
                            yearVacationsSumary = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDate.Year);
                        }

                        if (yearVacationsSumary != null && yearVacationsSumary.Rows.Count > 0)
                        {
                            double eligible = SharedUtils.GetDouble(yearVacationsSumary.Rows[0]["total"], 0);
                            double older = SharedUtils.GetDouble(yearVacationsSumary.Rows[0]["older"], 0);
                            // Days carried over from earlier years count only when they are
                            // approved. Otherwise they are treated as zero.
                            if (!Convert.ToBoolean(yearVacationsSumary.Rows[0]["olderApproved"]))
                                older = 0;
                            double used = SharedUtils.GetDouble(yearVacationsSumary.Rows[0]["used"], 0);
                            // Example: total 22, approved older 3 and used 10 give 15 available
                            // days. A 16-day span is then rejected.
                            double available = (eligible + older - used);

                            // This compares the calendar span in `diferenceDaysBwDates`, not
                            // `numDays`. Weekends and holidays inside the range count against the
                            // vacation balance.
                            if (diferenceDaysBwDates > available)
                            {
                                return Resources.Localization.Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + emplNumber + "!";
                            }
                        }
                    }

                    // Steps one day at a time while keeping the time of day of `startDate`. Monday
                    // 09:00 to Wednesday 18:00 visits three days. Monday 18:00 to Wednesday 09:00
                    // visits only two, because Wednesday 18:00 is past `endDate`.
                    for (DateTime dt = startDate; dt <= endDate; dt = dt.AddDays(1))
                    {
                        // Builds the employee's schedule for day `dt`. Its `EmployeeHasSchedule`
                        // and `SchedulesDto` fixed-period data drive the counting and clamping
                        // below.
                        Schedules schedulesAux = new Schedules(_logic, idEmployee, dt, true, true, false, false);

                        // A day counts when the employee has a schedule for it. In
                        // consecutive-days mode (`diasSeguidos`), every day in the range counts.
                        if (schedulesAux.EmployeeHasSchedule || diasSeguidos)
                        {
                            // Holidays are skipped only when the days are not consecutive. The
                            // non-short-circuit `&` means `VerifyHolidays` is called for every
                            // scheduled day, even in consecutive mode.
                            if (VerifyHolidays(dt, idEmployee) & !diasSeguidos)
                            {
                                continue;
                            }
                            numDays++;
                            // Start and end are reset to the full request range on every
                            // iteration, so a clamp made for one day never carries over to the
                            // next.
                            DateTime startAux = startDate;
                            DateTime endAux = endDate;

                            // When the reason adjusts to fixed periods, the range is clamped to
                            // the day's fixed hours. With both periods, it spans from the first
                            // period's start to the second period's stop. With one period, it uses
                            // that period's own start and stop. For example, a 08:00–20:00 request
                            // on a 09:00–18:00 fixed schedule becomes 09:00–18:00.
                            if (adjustFixedPeriod)
                            {
                                if (schedulesAux.SchedulesDto.Fixed1 && schedulesAux.SchedulesDto.Fixed2)
                                {
                                    if (startAux < schedulesAux.SchedulesDto.FixedStart1Date)
                                    {
                                        startAux = schedulesAux.SchedulesDto.FixedStart1Date;
                                    }
                                    if (endAux > schedulesAux.SchedulesDto.FixedStop2Date)
                                    {
                                        endAux = schedulesAux.SchedulesDto.FixedStop2Date;
                                    }
                                }
                                else if (schedulesAux.SchedulesDto.Fixed1)
                                {
                                    if (startAux < schedulesAux.SchedulesDto.FixedStart1Date)
                                    {
                                        startAux = schedulesAux.SchedulesDto.FixedStart1Date;
                                    }
                                    if (endAux > schedulesAux.SchedulesDto.FixedStop1Date)
                                    {
                                        endAux = schedulesAux.SchedulesDto.FixedStop1Date;
                                    }
                                }
                                else if (schedulesAux.SchedulesDto.Fixed2)
                                {
                                    if (startAux < schedulesAux.SchedulesDto.FixedStart2Date)
                                    {
                                        startAux = schedulesAux.SchedulesDto.FixedStart2Date;
                                    }
                                    if (endAux > schedulesAux.SchedulesDto.FixedStop2Date)
                                    {
                                        endAux = schedulesAux.SchedulesDto.FixedStop2Date;
                                    }
                                }
                            }

                            TimeSpan absencePeriodByDay = new TimeSpan(0, 0, 0, 0);
                            // Spans of more than one day, and any non-consecutive request, get
                            // their hours from the schedule. A consecutive request of at most one
                            // day is charged a flat 7 hours, the same threshold used for the day
                            // count above.
                            if (diferenceDaysBwDates > 1)
                            {
                                absencePeriodByDay = CalculateAbsenceTime(schedulesAux, dt, startAux, endAux, TimeSpan.FromSeconds(0));
                            }
                            else if (!diasSeguidos)
                            {
                                absencePeriodByDay = CalculateAbsenceTime(schedulesAux, dt, startAux, endAux, TimeSpan.FromSeconds(0));
                            }
                            else
                            {
                                absencePeriodByDay = new TimeSpan(7, 0, 0);
                            }

                            // Whole days are removed, and only the part under 24 hours is added.
                            // For example, 1 day 3 hours adds 3 hours, and exactly 24 hours adds
                            // 0.
                            if (absencePeriodByDay.Days >= 1)
                            {
                                absencePeriodByDay = absencePeriodByDay.Subtract(new TimeSpan(absencePeriodByDay.Days, 0, 0, 0));
                            }
                            hoursAbsenceAcumulated += absencePeriodByDay.TotalHours;
                        }
                    }

                    // Rounds to two decimals before comparing with hour balances, so 7.333…
                    // becomes 7.33.
                    hoursAbsenceAcumulated = Math.Round(hoursAbsenceAcumulated, 2);

                    // Example: with `minDuration` 2, a request that lands on a single scheduled
                    // day fails here.
                    if (minDuration != 0 && numDays < minDuration) // Comparar dias de ausencias e dias de prazo
                    {
                        return Resources.Localization.Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " " + emplNumber + "!";
                    }
                    // Example: with `maxDuration` 5, a seven-working-day request fails here, even
                    // if the employee has the contingent.
                    if (maxDuration != 0 && numDays > maxDuration) // Comparar dias de ausencias e dias de prazo
                    {
                        return Resources.Localization.Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + emplNumber + "!";
                    }

                    if (needContingent)
                    {
                        // On update, the contingent is charged again only when the reason changed.
                        // An update with the same reason skips the whole quota section.
                        if (insert || (!insert && reasonChanged))
                        {
                            #region Calculo contingente
                            // Recalculates the employee's contingent values as of `startDate`
                            // before reading them, so the balance and used figures below are
                            // current.
                            CalcEmployeeContingent(idEmployee, null, startDate);
                            bool hasContingent = false;
                            bool hasBalance = false;
                            DataTable contigenteValuesByEmployee = _logic.DbMethods.getEmployeeContingentValuesByDate(idEmployee, startDate);
                            // Walks every contingent linked to the reason and looks for the
                            // employee's value rows for that contingent. The first row with enough
                            // room is charged.
                            foreach (DataRow rContingent in _logic.DbMethods.getReasonsContingent(reason).Rows)
                            {
                                // The filter is built from the contingent id text. A contingent
                                // the employee has no rows for is passed over without affecting
                                // `hasContingent`.
                                DataRow[] vals = contigenteValuesByEmployee.Select(string.Format("idContingent = '{0}' ", rContingent["idContingent"]));
                                if (vals.Length > 0)
                                {
                                    hasContingent = true;
                                    foreach (DataRow r in vals)
                                    {
                                        // A `daysOrHours` of "1" means a day-based balance.
                                        // Example: balance 10 and used 8 with a 3-day request
                                        // gives 11, which exceeds 10. This row is skipped and the
                                        // next one is tried.
                                        if (r["daysOrHours"].ToString() == "1") // days
                                        {
                                            int balanceDays = Convert.ToInt32(r["balanceDays"]);
                                            int usedDays = Convert.ToInt32(r["usedDays"]);
                                            if (numDays + usedDays > balanceDays)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // Stores the new used total (`numDays + usedDays`)
                                                // for that row. Only this one row is charged, and
                                                // the search ends.
                                                _logic.DbMethods.updateEmployeeContingentValues(r["idEmployeesContingentValues"].ToString(), numDays + usedDays);
                                                hasBalance = true;
                                                break;
                                            }
                                        }
                                        else // hours
                                        {
                                            // Hour-based balance. Example: balance 40 and used
                                            // 33.5 with 7.33 requested hours gives 40.83, which
                                            // exceeds 40, so this row is skipped.
                                            double balanceHours = SharedUtils.GetDouble(r["balanceHours"], 0);
                                            double usedHours = SharedUtils.GetDouble(r["usedHours"], 0);
                                            if (hoursAbsenceAcumulated + usedHours > balanceHours)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                _logic.DbMethods.updateEmployeeContingentValues(
                                                    r["idEmployeesContingentValues"].ToString(),
                                                    hoursAbsenceAcumulated + usedHours
                                                );
                                                hasBalance = true;
                                                break;
                                            }
                                        }
                                    }

                                    // Leaves the outer loop once a row has been charged, so a
                                    // single request never books usage on more than one
                                    // contingent.
                                    if (hasBalance)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Checked before the balance test. With no matching employee rows at
                            // all, the quota message wins over the no-balance message.
                            if (!hasContingent)
                            {
                                return Resources.Localization.Resx.DoesNotHaveNecessaryQuotaToUseAbsence + " " + emplNumber + "!";
                            }
                            // Rows existed, but none had room for the request, so nothing was
                            // written.
                            if (!hasBalance)
                            {
                                return Resources.Localization.Resx.TheEmployeeHasNoBalanceToUseThisAbsence + " " + emplNumber + "!";
                            }
                            #endregion Calculo contingente
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // In cloud mode, the log entry is prefixed with the account id so errors can be
                // traced to a tenant.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
                return Resources.Localization.Resx.AnErrorOccurred + " " + emplNumber + "!";
            }

            // An empty string means the request passed. Any other return is a message ending
            // with the employee number. It also returns empty for an unknown reason.
            return "";
        }

        /// <summary>
        /// Metodo que recalcula as producões de um funcionario referentes a uma task num determinado dia
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="startDate"></param>
        /// <param name="idTaskManagement"></param>
        /// <param name="taskManagementIndexType"></param>
        /// <param name="taskManagementIndexValue"></param>
        public double RecalcTaskManagementProduction(string idEmployees, DateTime startDate, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            // Any exception returns -1, which callers can tell apart from a computed index of 0.
            try
            {
                // The sentinel type -1 means the index settings are loaded from the task itself.
                // If the task is not found, they fall back to type 0 with value 0.
                if (taskManagementIndexType == -1) //recalcular
                {
                    taskManagementIndexType = 0;
                    taskManagementIndexValue = 0;

                    DataTable dtTaskManagement = _logic.DbMethods.getTaskManagementById(idTaskManagement);
                    if (dtTaskManagement != null && dtTaskManagement.Rows.Count > 0)
                    {
                        taskManagementIndexType = Convert.ToInt32(dtTaskManagement.Rows[0]["taskManagementIndexType"]);
                        taskManagementIndexValue = SharedUtils.GetDouble(dtTaskManagement.Rows[0]["taskManagementIndexValue"], 0);
                    }
                }

                // An employee-specific index row for this task overrides both the passed-in
                // settings and the task defaults.
                DataTable dtEmployeesTaskManagementIndex = _logic.DbMethods.getEmployeesTaskManagementIndexByTaskManagement(idEmployees, idTaskManagement);
                if (dtEmployeesTaskManagementIndex != null && dtEmployeesTaskManagementIndex.Rows.Count > 0)
                {
                    // A conversion failure here is logged and does not abort the calculation. Any
                    // values already assigned before the failure stay in use.
                    try
                    {
                        taskManagementIndexType = Convert.ToInt32(dtEmployeesTaskManagementIndex.Rows[0]["taskManagementIndexType"]);
                        taskManagementIndexValue = SharedUtils.GetDouble(dtEmployeesTaskManagementIndex.Rows[0]["taskManagementIndexValue"], 0);
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
                    }
                }

                double employeeIndex = 0;
                switch (taskManagementIndexType)
                {
                    // Type 0 uses the configured value directly as the index.
                    case 0:
                        employeeIndex = taskManagementIndexValue;
                        break;
                    // Type 1 averages the stored daily production over the previous N days,
                    // excluding `startDate`. Example: `startDate` 10 March with value 7 covers 3
                    // March 00:00 to 9 March 23:59:59.
                    case 1:
                        int countProdDays = 0;
                        double sumProdDays = 0;
                        DateTime lastDays = startDate.Date.AddSeconds(-1);
                        DateTime firstDay = startDate.Date.AddDays(-taskManagementIndexValue);
                        DataTable dtProdDays = _logic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(firstDay.Date, lastDays, idEmployees);
                        if (dtProdDays != null && dtProdDays.Rows.Count > 0)
                        {
                            foreach (DataRow rProdDays in dtProdDays.Rows)
                            {
                                countProdDays++;
                                // Each returned row has equal weight in the average, whatever
                                // period it covers. If no rows are returned, the index stays 0.
                                sumProdDays += SharedUtils.GetDouble(rProdDays["average"], 0);
                            }
                        }
                        if (countProdDays > 0)
                        {
                            employeeIndex = Math.Round(sumProdDays / countProdDays, 2);
                        }
                        break;
                    // Type 2 averages over the N whole months before the month of `startDate`.
                    // Example: 15 March with value 3 gives a window from 1 December to the last
                    // second of February.
                    case 2:
                        int countProdMonths = 0;
                        double sumProdMonths = 0;
                        DateTime firstMonth = startDate.Date;
                        // The value is cast to int, so a fractional month count such as 2.9 is
                        // truncated to 2.
                        firstMonth = firstMonth.AddMonths(-(int)taskManagementIndexValue);
                        firstMonth = new DateTime(firstMonth.Year, firstMonth.Month, 1);
                        DataTable dtProdMonths = _logic.DbMethods.getTaskManagementProductionByDateAndIdEmployees(firstMonth, firstMonth.AddMonths((int)taskManagementIndexValue).AddSeconds(-1), idEmployees);
                        if (dtProdMonths != null && dtProdMonths.Rows.Count > 0)
                        {
                            foreach (DataRow rProdMonths in dtProdMonths.Rows)
                            {
                                countProdMonths++;
                                sumProdMonths += SharedUtils.GetDouble(rProdMonths["average"], 0);
                            }
                        }
                        if (countProdMonths > 0)
                        {
                            employeeIndex = Math.Round(sumProdMonths / countProdMonths, 2);
                        }
                        break;
                }

                // Index types other than 0, 1 and 2 return 0.
                return employeeIndex;
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
            return -1;
        }

        /// <summary>
        /// Método que vai verificar se o pedido deve ser aprovado ou nao
        /// </summary>
        /// <param name="type"> tipo (ausencia, extra, etc)</param>
        /// <param name="idGeneral">ID da tabela (movimento, ausencia, etc)</param>
        /// <param name="idEmployeeMakesRequest"></param>
        /// <param name="idEmployeeForWichIsRequest"></param>
        /// <param name="automaticApproval">Aprovação automática do pedido</param>
        /// <param name="insert">True - Adiciona o pedido / False - Modifica o pedido</param>
        /// <param name="isToApprove">True - Aprova/ modifica o pedido / False - Não pede aprovação</param>
        /// <returns>true - aprova pedido / false - não aprova pedido</returns>
        public bool CheckApprovedOrNot(bool onlyIsData, string type, string idGeneral, string idEmployeeMakesRequest, string idEmployeeForWichIsRequest, bool automaticApproval, bool insert, bool isToApprove)
        {
            // Starts false, so an exception raised before any decision yields "not approved".
            bool approved = false;

            try
            {
                // A request made by the employee for themself is decided only by the caller's
                // automatic-approval flag. No approval settings are consulted.
                if (idEmployeeForWichIsRequest == idEmployeeMakesRequest) //Se pedido para o proprio
                {
                    approved = automaticApproval;
                }
                else
                {

                    // When inserting, this stays an empty table, so the later row-count checks see
                    // no stored approval progress.
                    DataTable dtApprovals = new DataTable();
                    if (!insert && idGeneral != "-1") //Editar
                    {
                        dtApprovals = _logic.DbMethods.GetApprovalsById(idGeneral);
                    }

                    // Only these request types, each with its required-approval setting on, go
                    // through the level or count rules. Any other case falls to the unconditional
                    // approval at the end.
                    if ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalVacationsRequired)
                        || (type == "absences" && _logic.Parameters.ParametersDto.ApprovalAbsencesRequired)
                        || (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalMovimentsRequired)
                        || (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalExtraHoursRequired)
                        || (type == "newEmployee" && _logic.Parameters.ParametersDto.ApprovalNewEmployeesRequired)
                        || (type == "editEmployee" && _logic.Parameters.ParametersDto.ApprovalEditEmployeesRequired)
                        || (type == "deleteEmployee" && _logic.Parameters.ParametersDto.ApprovalDeleteEmployeesRequired)
                       )
                    {
                        // Level approval applies only to vacations, absences, moviments and
                        // extraHours. The employee request types fall through to the count rule
                        // below.
                        if (_logic.Parameters.ParametersDto.ApprovalByLevels) //Aprovação por níveis
                        {
                            if ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalByLevelsVacations)
                                || (type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences)
                                || (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalByLevelsMoviments)
                                || (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalByLevelsExtraHours)
                               )
                            {
                                int levelOfApproval = 0;
                                int maxLevel = -1;

                                // An existing absence with custom approval levels caps the
                                // required level at the last level in its list.
                                if (type == "absences" && idGeneral != "-1") //Editar
                                {
                                    DataTable dtAbsence = _logic.DbMethods.GetAbsence(idGeneral);
                                    if (dtAbsence != null && dtAbsence.Rows.Count > 0 && !Convert.ToBoolean(dtAbsence.Rows[0]["allSuperiorLevels"])) //Caso seja custom approval 
                                    {
                                        string[] levelsRequired = dtAbsence.Rows[0]["customApprovalLevels"].ToString().Split(',');

                                        // Example: "1,3" gives `maxLevel` 3. If the last entry is
                                        // not an integer, `maxLevel` stays -1 and only the
                                        // superiors' levels decide.
                                        if (levelsRequired.Length > 0 && !Int32.TryParse(levelsRequired[levelsRequired.Length - 1], out maxLevel))
                                            maxLevel = -1;
                                    }
                                }

                                // Resumes from the level already reached in the stored approval
                                // record.
                                if (dtApprovals.Rows.Count > 0)  //Editar
                                {
                                    levelOfApproval = Convert.ToInt32(dtApprovals.Rows[0]["levelOfApproval"]);
                                }

                                // Superiors of the employee the request is for. Each row has a
                                // superior id and that superior's level.
                                DataTable dtSuperiors = _logic.DbMethods.GetEmployeeSuperior(idEmployeeForWichIsRequest);

                                // When the caller is acting as approver, the level rises to the
                                // caller's own superior level if that is higher. The first
                                // matching row ends the search.
                                if (isToApprove) //Se vai aprovar/desaprovar
                                {
                                    foreach (DataRow row in dtSuperiors.Rows)
                                    {
                                        if (row["idEmployeesSuperior"].ToString() == idEmployeeMakesRequest && levelOfApproval < Convert.ToInt32(row["level"]))
                                        {
                                            levelOfApproval = Convert.ToInt32(row["level"]);
                                            break;
                                        }
                                    }
                                }

                                // Example: superiors at levels 1 and 2, stored level 1, and the
                                // caller is the level-2 superior. The level becomes 2, which
                                // reaches the last row's level, so the request is approved. With
                                // no superiors, it is approved at once.
                                if ((dtSuperiors.Rows.Count == 0) || (levelOfApproval >= Convert.ToInt32(dtSuperiors.Rows[dtSuperiors.Rows.Count - 1]["level"])) || (maxLevel > -1 && levelOfApproval >= maxLevel)) //Caso já seja aprovado por todos os superiores ou caso não tenha superiores
                                {
                                    approved = true;
                                }

                                // In level mode, the decision returns here, and the count rule is
                                // never evaluated for these types.
                                return approved;
                            }
                        }

                        // Count mode. The approval count so far, including this one, must reach
                        // the required number.
                        if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals) //Aprovação por número de pessoas
                        {
                            int numberOfApprovalsRequired = _logic.Parameters.ParametersDto.NumberOfApprovals;

                            if (type == "absences" && idGeneral != "-1") //Caso seja uma ausencia editaremos os aprovadores
                            {
                                DataTable dtAbsence = _logic.DbMethods.GetAbsence(idGeneral);
                                // An existing absence can override the global required count, but
                                // only with a positive integer.
                                if (dtAbsence != null && dtAbsence.Rows.Count > 0 && Int32.TryParse(dtAbsence.Rows[0]["numberOfApprovalsRequired"].ToString(), out int numberofApprovalsCustom) && numberofApprovalsCustom > 0)
                                {
                                    numberOfApprovalsRequired = numberofApprovalsCustom;
                                }
                            }

                            int numberOfApprovalsDone = 0;
                            // The approval being made now counts as one before it is stored.
                            if (isToApprove)
                            {
                                numberOfApprovalsDone = 1;
                            }

                            if (dtApprovals.Rows.Count > 0)
                            {
                                numberOfApprovalsDone += Convert.ToInt32(dtApprovals.Rows[0]["numberOfApprovals"]);
                            }

                            // Example: 2 required, 1 stored, and `isToApprove` true gives 2, so
                            // the request is approved. Without `isToApprove`, it stays unapproved.
                            if (numberOfApprovalsDone >= numberOfApprovalsRequired) //Caso já tenha aprovado o número necessário de aprovações
                            {
                                approved = true;
                            }
                        }
                        else
                        {
                            // Approval is required, but no level or count rule applies to this
                            // type, so the request is approved.
                            approved = true;
                        }

                        return approved;
                    }

                    approved = true;
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and `approved` keeps whatever value it held when the
                // exception occurred.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }

            return approved;
        }

        /// <summary>
        /// Método que vai adicionar um pedido de aprovação/ desaprovação
        /// </summary>
        /// <param name="approved">True - aprovar / False - Desaprovar</param>
        /// <param name="type">Tipo (ausencia, extra, etc)</param>
        /// <param name="idGeneral">ID da tabela (movimento, ausencia, etc)</param>
        /// <param name="idEmployeeMakesRequest">ID do funcionario que fez o pedido</param>
        /// <param name="idEmployeeForWichIsRequest">ID do funcionario que vai aprovar/desaprovar</param>
        /// <param name="isToApprove">True - Modifica o pedido / False - Não mudar o pedido (caso precise de outra aprovação)</param>
        /// <returns></returns>
        public int AddOrUpdateApprovals(string type, string idGeneral, string idEmployeeMakesRequest, string idEmployeeForWichIsRequest, bool approved, bool isToApprove)
        {
            // Returns -2 when the caller already appears in the approvers list. Otherwise it
            // returns 1, including after a logged exception.
            try
            {
                string idApprovals = "";
                int numberOfApprovals = 0;
                int levelOfApproval = 0;
                string listIdEmployees = "";

                // The approval record is looked up by `idGeneral`, and only its first row is used.
                DataTable dtApprovals = _logic.DbMethods.GetApprovalsById(idGeneral);
                if (dtApprovals != null && dtApprovals.Rows.Count > 0) // Caso ja exista um pedido de aprovação (update)
                {
                    DataRow rApprovals = dtApprovals.Rows[0];
                    idApprovals = rApprovals["idApprovals"].ToString();
                    listIdEmployees = rApprovals["idEmployeesWhoApproved"].ToString();
                    numberOfApprovals = Convert.ToInt32(rApprovals["numberOfApprovals"]);
                    levelOfApproval = Convert.ToInt32(rApprovals["levelOfApproval"]);

                    // The test is a string Contains on the semicolon-separated id list, done
                    // before any change is made or written.
                    if (listIdEmployees.Contains(idEmployeeMakesRequest)) //Caso o funcionario atual já tenha aprovado/desaprovado 
                        return -2;

                    // When the caller is not acting as approver, an existing record is left
                    // unchanged.
                    if (isToApprove) //Caso seja para aprovar ou desaprovar
                    {
                        UpdateApproval(ref listIdEmployees, idEmployeeMakesRequest, ref numberOfApprovals, ref levelOfApproval, type, idEmployeeForWichIsRequest, approved, idGeneral);

                        _logic.DbMethods.UpdateApprovals(idApprovals, listIdEmployees, numberOfApprovals, levelOfApproval, approved);
                    }
                }
                else //Caso ainda não exista nenhum pedido de aprovação | desaprovação
                {
                    // A new record created without an approving action keeps an empty list and
                    // zero counters, except for the level adjustment below.
                    if (isToApprove)
                    {
                        // The list starts empty, and UpdateApproval adds the first approver.
                        listIdEmployees = "";
                        UpdateApproval(ref listIdEmployees, idEmployeeMakesRequest, ref numberOfApprovals, ref levelOfApproval, type, idEmployeeForWichIsRequest, approved, idGeneral);
                    }
                    else if (_logic.Parameters.ParametersDto.ApprovalByLevels && type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences)
                    {
                        // Called without approver ids, so only the custom-level skip for absences
                        // can move the level, and only when `approved` is false.
                        AdjustLevelOfApproval(type, idGeneral, ref levelOfApproval, approved);
                    }

                    // A new record is always written, even when nothing was approved yet, so later
                    // calls take the update path.
                    _logic.DbMethods.AddApprovals(type, idGeneral, listIdEmployees, numberOfApprovals, levelOfApproval, approved);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }

            return 1;
        }

        /// <summary>
        /// Atualiza o níevel ou número de aprovação de acordo com as configurações
        /// </summary>
        /// <param name="listIdEmployees"></param>
        /// <param name="idEmployeeMakesRequest"></param>
        /// <param name="numberOfApprovals"></param>
        /// <param name="levelOfApproval"></param>
        /// <param name="type"></param>
        /// <param name="idEmployeeForWichIsRequest"></param>
        /// <param name="approved"></param>
        /// <param name="idGeneral"></param>
        private void UpdateApproval(ref string listIdEmployees, string idEmployeeMakesRequest, ref int numberOfApprovals, ref int levelOfApproval, string type, string idEmployeeForWichIsRequest, bool approved, string idGeneral)
        {
            // Ids are joined with ";" and no separator comes before the first id.
            if (!string.IsNullOrEmpty(listIdEmployees))
            {
                listIdEmployees += ";";
            }
            listIdEmployees += idEmployeeMakesRequest;

            // Passing false means count mode alone does not route into the level adjustment.
            if (IsApprovalByLevelsRequired(type, false))
            {
                AdjustLevelOfApproval(type, idGeneral, ref levelOfApproval, approved, idEmployeeMakesRequest, idEmployeeForWichIsRequest);
            }
            else if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals)
            {
                // In count mode, each recorded approver adds one. With neither mode active, only
                // the id list changes.
                numberOfApprovals++;
            }
        }

        /// <summary>
        /// Determina se são necessárias aprovações por níveis
        /// </summary>
        /// <param name="type"></param>
        /// <param name="numberOfApprovals"></param>
        /// <returns></returns>
        private bool IsApprovalByLevelsRequired(string type, bool numberOfApprovals)
        {
            // With numberOfApprovals true, count approval also returns true.
            return (_logic.Parameters.ParametersDto.ApprovalByLevels &&
                   ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalByLevelsVacations) ||
                   (type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences) ||
                   (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalByLevelsMoviments) ||
                   (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalByLevelsExtraHours)))
                || (numberOfApprovals && _logic.Parameters.ParametersDto.RequiredNumberOfApprovals);
        }

        /// <summary>
        /// Atualiza o nível de aprovação de acordo com a aprovação/rejeição e a localização do super
        /// </summary>
        /// <param name="type"></param>
        /// <param name="idGeneral"></param>
        /// <param name="levelOfApproval"></param>
        /// <param name="approved"></param>
        /// <param name="idEmployeeMakesRequest"></param>
        /// <param name="idEmployeeForWichIsRequest"></param>
        private void AdjustLevelOfApproval(string type, string idGeneral, ref int levelOfApproval, bool approved, string idEmployeeMakesRequest = null, string idEmployeeForWichIsRequest = null)
        {
            // The superior-level lookup needs both ids. Calls from the new-record path omit them
            // and skip straight to the custom-level logic.
            if (!string.IsNullOrEmpty(idEmployeeMakesRequest) && !string.IsNullOrEmpty(idEmployeeForWichIsRequest))
            {
                DataTable dtSuperiors = _logic.DbMethods.GetEmployeeSuperior(idEmployeeForWichIsRequest);

                // The level only rises, to the caller's level among the request owner's superiors,
                // and the first matching row ends the search.
                foreach (DataRow row in dtSuperiors.Rows)
                {
                    if (row["idEmployeesSuperior"].ToString() == idEmployeeMakesRequest && levelOfApproval < Convert.ToInt32(row["level"]))
                    {
                        levelOfApproval = Convert.ToInt32(row["level"]);
                        break;
                    }
                }
            }

            // Lógica específica para ausências
            if (type == "absences" && idGeneral != "-1" && !approved)
            {
                // Runs only for an existing absence that is not approved and does not require all
                // superior levels. It moves the level just before the next level listed in the
                // absence's custom levels.
                DataTable dtAbsence = _logic.DbMethods.GetAbsence(idGeneral);
                if (dtAbsence != null && dtAbsence.Rows.Count > 0 && !Convert.ToBoolean(dtAbsence.Rows[0]["allSuperiorLevels"]))
                {
                    string customApprovalLevels = dtAbsence.Rows[0]["customApprovalLevels"].ToString();
                    // Advances the level until the next level's number appears in the custom level
                    // list, stopping at 20. With "3,5", the level moves from 0 to 2, so that 3 is
                    // the next required level.
                    while (!customApprovalLevels.Split(',').Select(l => l.Trim()).Contains((levelOfApproval + 1).ToString()) && levelOfApproval < 20)
                    {
                        levelOfApproval++;
                    }
                }
            }
        }

        /// <summary>
        /// Método que vai aprovar/rejeitar/eliminar um pedido caso nao necessite de mais aprovacoes, ou os alertar que precisa de mais titulares que o façam
        /// </summary>
        /// <param name="idGeneral"></param>
        /// <param name="type"></param>
        /// <param name="idEmployee"></param>
        /// <param name="approved"></param>
        /// <param name="delete"></param>
        /// <param name="idEmployeeApproveReject"></param>
        public void CheckTrackingRequests(string idGeneral, string type, string idEmployee, bool approved, bool delete, string idEmployeeApproveReject = "")
        {
            try
            {
                // If no approver id is given, the authenticated user's employee id is recorded as
                // the approver or deleter.
                idEmployeeApproveReject = string.IsNullOrEmpty(idEmployeeApproveReject) ? _logic.Parameters.UserAutentication.IdEmployee : idEmployeeApproveReject;

                // An existing tracking row for `idGeneral` means a state change. Without one, a
                // new tracking request is created.
                DataTable dtTrackingRequests = _logic.DbMethods.getTrackingRequestsByIdGeneral(idGeneral);

                if (dtTrackingRequests != null && dtTrackingRequests.Rows.Count > 0) //Editar | Apagar estado
                {
                    string idTrackingRequests = dtTrackingRequests.Rows[0]["idTrackingRequests"].ToString();
                    string listEmployeesApproved = dtTrackingRequests.Rows[0]["idEmployeesApprovedRejected"].ToString();
                    string listEmployeesDeleted = dtTrackingRequests.Rows[0]["idEmployeesDeleted"].ToString();

                    // With neither flag set, an existing tracking request is left untouched.
                    if (approved || delete)
                    {
                        UpdateApprovalAndDeletion(type, approved, delete, idEmployeeApproveReject, idTrackingRequests, ref listEmployeesApproved, ref listEmployeesDeleted);
                    }
                }
                else //Adiciona: Novo pedido que só necessita de preenchimento ou que necessita aprovação
                {
                    // The new tracking row stores the request owner, the current time and the
                    // acting employee, and the new id is then used to set its initial state.
                    string idTrackingRequestsNew = _logic.DbMethods.addTrackingRequests(type, idGeneral, idEmployee, DateTime.Now, idEmployeeApproveReject);
                    HandleNewTrackingRequest(idTrackingRequestsNew, approved, delete, idEmployeeApproveReject);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }

        /// <summary>
        /// Método que atualiza um tracking requests caso a aprovação/eliminação não tenha sido feita pelo mesmo funcionario ou apaga o estado do estado Approved ou Deleted
        /// </summary>
        /// <param name="type"></param>
        /// <param name="approved"></param>
        /// <param name="delete"></param>
        /// <param name="idEmployeeApproveReject"></param>
        /// <param name="idTrackingRequests"></param>
        /// <param name="listEmployeesApproved"></param>
        /// <param name="listEmployeesDeleted"></param>
        private void UpdateApprovalAndDeletion(string type, bool approved, bool delete, string idEmployeeApproveReject, string idTrackingRequests, ref string listEmployeesApproved, ref string listEmployeesDeleted)
        {
            // Passing true here counts both level mode and count mode as multi-approver. In those
            // modes, each employee not yet in the list is appended.
            if (IsApprovalByLevelsRequired(type, true))
            {
                if (approved && !listEmployeesApproved.Contains(idEmployeeApproveReject))
                {
                    UpdateListAndDb(ref listEmployeesApproved, idEmployeeApproveReject, idTrackingRequests, approved, true);
                }
                if (delete && !listEmployeesDeleted.Contains(idEmployeeApproveReject))
                {
                    UpdateListAndDb(ref listEmployeesDeleted, idEmployeeApproveReject, idTrackingRequests, delete, false);
                }
            }
            else
            {
                // In single-approver mode, only the first approval and the first deletion are
                // recorded. Later ones leave the row unchanged.
                if (approved && string.IsNullOrEmpty(listEmployeesApproved))
                {
                    UpdateListAndDb(ref listEmployeesApproved, idEmployeeApproveReject, idTrackingRequests, approved, true);
                }
                if (delete && string.IsNullOrEmpty(listEmployeesDeleted))
                {
                    UpdateListAndDb(ref listEmployeesDeleted, idEmployeeApproveReject, idTrackingRequests, delete, false);
                }
            }
        }

        /// <summary>
        /// Método que gerencia a aprovação/eliminação de novos requests 
        /// </summary>
        /// <param name="idTrackingRequests"></param>
        /// <param name="approved"></param>
        /// <param name="delete"></param>
        /// <param name="idEmployeeApproveReject"></param>
        private void HandleNewTrackingRequest(string idTrackingRequests, bool approved, bool delete, string idEmployeeApproveReject)
        {
            // Here the fourth argument is the acting employee's id alone, while updates on
            // existing rows pass the accumulated list.
            if (approved)
            {
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, "true", idEmployeeApproveReject, DateTime.Now);
            }
            if (delete)
            {
                // Deletion first marks the request as not approved and then as deleted. If both
                // flags are set, the approved value written last is "false".
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, "false", idEmployeeApproveReject, DateTime.Now);
                _logic.DbMethods.updateTrackingRequestsDeleted(idTrackingRequests, "true", idEmployeeApproveReject, DateTime.Now);
            }
        }

        /// <summary>
        /// Método que vai atualizar a lista que controla os que aprovam é os que eliminam o request, juntamente com a base de dados
        /// </summary>
        /// <param name="list"></param>
        /// <param name="idEmployeeApproveReject"></param>
        /// <param name="idTrackingRequests"></param>
        /// <param name="status"></param>
        /// <param name="isApproval"></param>
        private void UpdateListAndDb(ref string list, string idEmployeeApproveReject, string idTrackingRequests, bool status, bool isApproval)
        {
            // Same ";"-joined format as the approvals list. The whole updated list is written, not
            // just the new id.
            if (!string.IsNullOrEmpty(list))
            {
                list += ";";
            }
            list += idEmployeeApproveReject;

            if (isApproval)
            {
                // The approval or deletion state is written as the text of the bool, together with
                // the full list and the current time.
                _logic.DbMethods.updateTrackingRequestsApproved(idTrackingRequests, status.ToString(), list, DateTime.Now);
            }
            else
            {
                _logic.DbMethods.updateTrackingRequestsDeleted(idTrackingRequests, status.ToString(), list, DateTime.Now);
            }
        }

        /// <summary>
        /// Método que vai adicionar uma notificação para o funcionario que faz o pedido ou para os responsáveis do mesmo
        /// </summary>
        /// <param name="idEmployee"></param>
        /// <param name="idAlertsType"></param>
        /// <param name="occurrenceDate"></param>
        /// <param name="strApprovedDeleted"></param>
        public void MailBox(string idEmployee, string idAlertsType, DateTime occurrenceDate, string strApprovedDeleted)
        {
            try
            {
                // Approve alert types produce a message to the requester about the outcome named
                // in `strApprovedDeleted`. Other types build a message naming the employee and
                // their number.
                if (idAlertsType == Oids.oidAlertsTypeApproveAbences || idAlertsType == Oids.oidAlertsTypeApproveMoviments || idAlertsType == Oids.oidAlertsTypeApproveVacations)
                {
                    // The combined label is always replaced, because the enclosing condition
                    // guarantees that one of the three branches matches.
                    string type = "ausência/movimento/férias";
                    if (idAlertsType == Oids.oidAlertsTypeApproveAbences)
                    {
                        type = "ausência";
                    }
                    else if (idAlertsType == Oids.oidAlertsTypeApproveMoviments)
                    {
                        type = "movimento";
                    }
                    else if (idAlertsType == Oids.oidAlertsTypeApproveVacations)
                    {
                        type = "férias";
                    }

                    // Uses the occurrence date formatted by `Utils.DateTimeToString`. The final
                    // false flag is the only one passed in the outcome branch. The other branches
                    // pass true.
                    string description = $"O seu pedido de {type} foi {strApprovedDeleted} no dia {Utils.DateTimeToString(occurrenceDate)}";
                    _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, description, false);
                }
                else if (idAlertsType == Oids.oidAlertsTypeMarkAbsences || idAlertsType == Oids.oidAlertsTypeMarkMoviments || idAlertsType == Oids.oidAlertsTypeMarkVacations)
                {
                    // If the employee is not found, no mailbox entry is added for submission
                    // alerts.
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        string type = "ausência/movimento/férias";
                        if (idAlertsType == Oids.oidAlertsTypeMarkAbsences)
                        {
                            type = "ausência";
                        }
                        else if (idAlertsType == Oids.oidAlertsTypeMarkMoviments)
                        {
                            type = "movimento";
                        }
                        else if (idAlertsType == Oids.oidAlertsTypeMarkVacations)
                        {
                            type = "férias";
                        }

                        string description = $"O funcionário {dtEmployee.Rows[0]["name"]}, com o número {dtEmployee.Rows[0]["number"]} submeteu um pedido de {type} na data {Utils.DateTimeToString(occurrenceDate)}";
                        // Submission alerts are stored with the flag set to true, like the unmark
                        // and employee-data alerts below.
                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, description, true);
                    }
                }
                else if (idAlertsType == Oids.oidAlertsTypeUnmarkVacations) //Desmarcar férias
                {
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        string type = "férias";

                        string description = $"O funcionário {dtEmployee.Rows[0]["name"]}, com o número {dtEmployee.Rows[0]["number"]} desmarcou um dia de {type} na data {Utils.DateTimeToString(occurrenceDate)}";
                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, description, true);
                    }
                }
                else if (idAlertsType == "employees")
                {
                    // Employee data-change requests are matched by the literal type "employees".
                    // `strApprovedDeleted` names the kind of change in the text.
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, false);
                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        string description = $"O funcionário {dtEmployee.Rows[0]["name"]}, com o número {dtEmployee.Rows[0]["number"]} submeteu um pedido de alteração de dados ({strApprovedDeleted}) na data {Utils.DateTimeToString(occurrenceDate)}";
                        _logic.DbMethods.AddMailBox(idEmployee, idAlertsType, occurrenceDate, description, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or storing the notification is logged and otherwise
                // ignored, so callers are not interrupted.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }
    }
}
