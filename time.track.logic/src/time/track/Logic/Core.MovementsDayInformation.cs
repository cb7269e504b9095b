/*
 * Works out a day's movement window from an employee's schedule, inserts automatic
 * attendance-start or task-stop movements around a new registration, and builds a DaysInformation
 * for a date. The DaysInformation holds holidays, vacations, absences, faults and per-schedule
 * employee groups with timed operations. LoadDayInformation drives the day build: it calls
 * LoadDateSchedulesInfo to create the schedule groups and LoadAllEmployeesOnSchedules to flatten
 * their employees. LoadDateSchedulesInfo increments the shared idCoreSchedulesCount field for each
 * group it creates, so group ids keep rising across calls. The two movement methods catch and log
 * every exception, while the day-building and statistics methods let exceptions propagate;
 * addStatisticsToDB stores the status lists as one statistics row, inserting or updating it.
 */
using System;
using System.Collections;
using System.Data;
using time.track.utils.Shared;

namespace time.track.logic;

public partial class Core
{

    /// <summary>
    /// Get all movement registered from a specific date till next day
    /// </summary>
    /// <param name="date">datetime, day to start</param>
    /// <param name="idEmployees">string, for employees list to search, if = "" search on all</param>
    public DataTable GetMovimentsFromDate(DateTime date, string idEmployees, bool needCheckSchedule, DateTime hourToChangeDaySchedule, DateTime start, DateTime stop, bool startPreviousDay, ref DataTable dtSchedule)
    {
        // Stays null if anything throws, so callers get null on failure rather than an empty
        // table.
        DataTable movements = null;
        try
        {
            // When needCheckSchedule is false, the caller's hourToChangeDaySchedule and
            // startPreviousDay are used as given; the start and stop passed in are overwritten
            // below in every case.
            if (needCheckSchedule)
            {
                // Defaults before the lookup: the day changes at midnight and the window does not
                // begin on the previous day. These values hold if no schedule is found or its
                // columns cannot be read.
                hourToChangeDaySchedule = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                stop = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                startPreviousDay = false;
                // The same-day schedule is tried first. The dtSchedule handed back to the caller
                // comes only from this call, because the fallback lookups below fill a local
                // table. The start/stop out values are not used afterwards.
                var haveSchedule = HasEmployeeSchedule(idEmployees, date, out dtSchedule, out var startaux, out var stopaux);
                
                if (haveSchedule)
                {
                    if (dtSchedule is { Rows.Count: > 0 })
                    {
                        try
                        {
                            // A missing or unconvertible hourToChangeDay is silently ignored,
                            // which leaves the midnight default.
                            hourToChangeDaySchedule = Convert.ToDateTime(dtSchedule.Rows[0]["hourToChangeDay"]);
                        }
                        catch
                        {
                            // ignored
                        }

                        try
                        {
                            // If startPreviousDay cannot be read, the failure is logged and the
                            // false default is kept.
                            startPreviousDay = Convert.ToBoolean(dtSchedule.Rows[0]["startPreviousDay"]);
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error: startPreviousDay not defined. Use default (false)", e);
                        }
                    }
                }
                else
                {
                    // With no schedule for date, yesterday's schedule is used, since it governs a
                    // shift that can run past midnight into date.
                    var haveScheduleTask = HasEmployeeSchedule(idEmployees, date.AddDays(-1), out var dtScheduleTask,
                        out startaux, out stopaux);
                    if (haveScheduleTask)
                    {
                        if (dtScheduleTask is { Rows.Count: > 0 })
                        {
                            try
                            {
                                hourToChangeDaySchedule = Convert.ToDateTime(dtScheduleTask.Rows[0]["hourToChangeDay"]);
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                startPreviousDay = Convert.ToBoolean(dtScheduleTask.Rows[0]["startPreviousDay"]);
                            }
                            catch (Exception e)
                            {
                                Log.Error("Error: startPreviousDay not defined. Use default (false)", e);
                            }
                        }
                    }
                    else
                    {
                        /*
                         * Mas se for domingo tem de procurar pelo schedule de sabado que pode estar a trabalhar alem da meia noite.
                         * verificar se nao é o schedule de ontem. Procura o schedule de há 2 dias
                         */
                        if ((int)date.DayOfWeek == (int)DayOfWeek.Sunday && HasEmployeeSchedule(idEmployees, date.AddDays(-2), out dtScheduleTask, out stopaux, out startaux))
                        {
                            // Reached only when date is a Sunday, neither today nor yesterday has
                            // a schedule, but two days earlier does; the same two columns are read
                            // from that table.
                            if (dtScheduleTask != null && dtScheduleTask.Rows.Count > 0)
                            {
                                try
                                {
                                    hourToChangeDaySchedule = Convert.ToDateTime(dtScheduleTask.Rows[0]["hourToChangeDay"]);
                                }
                                catch
                                {
                                    // ignored
                                }

                                try
                                {
                                    startPreviousDay = Convert.ToBoolean(dtScheduleTask.Rows[0]["startPreviousDay"]);
                                }
                                catch (Exception e)
                                {
                                    Log.Error("Error: startPreviousDay not defined. Use default (false)", e);
                                }
                            }
                        }
                    }
                }
            }

            // The window start is date's midnight shifted by the change-of-day hour and minute;
            // the seconds of hourToChangeDay are dropped.
            start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            start = start.AddHours(hourToChangeDaySchedule.Hour).AddMinutes(hourToChangeDaySchedule.Minute);
            // Example: hourToChangeDay 06:30 with startPreviousDay true gives start = previous day
            // 06:30 and stop = date 06:29:59.
            if (startPreviousDay)
            {
                start = start.AddDays(-1);
            }
            // Stop is exactly one day after start minus one second, so the windows of consecutive
            // days do not overlap.
            stop = start.AddDays(1)
                .AddSeconds(-1);
            // Only movements without a work code inside [start, stop] are fetched.
            movements = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, start, stop,
                false);
        }
        catch (Exception e)
        {
            Log.Error("", e);
        }

        // Null when an exception occurred; otherwise whatever the query returned.
        return movements;
    }

    /// <summary>
    /// Check if register need auto movements
    /// </summary>
    /// <param name="idEmployees"></param>
    /// <param name="workCode"></param>
    /// <param name="date"></param>
    /// <param name="idDevices"></param>
    public void CheckMovementsParameters(string idEmployees, string workCode, DateTime date, string idDevices,
        string latitude, string longitude, Schedules schedule, bool approved)
    {
        try
        {
            // Unapproved registrations trigger no automatic movements.
            if (!approved) return;
            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "CheckMovementsParameters");
            // The two blocks in this method exclude each other for one call. This one runs for
            // work-code (task) registrations, and the next runs for registrations that are not
            // work-code movements.
            if (_logic.Parameters.ParametersDto.AutomaticStartAssiduity && SharedUtils.IsWorkCodeMovement(workCode))
            {
                // Attendance movements from the schedule's start of day up to the registration
                // time decide whether an attendance start must be inserted.
                var dt = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.SchedulesDto.StartOfDay, date, false);
                // A null dt skips both branches. An empty table means there has been no attendance
                // movement since the start of day.
                if (dt != null && dt.Rows.Count == 0)
                {
                    //nao há movimentos de assiduidade no intervalo, verificar se também não tem de tarefa
                    var dt2 = _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees, schedule.SchedulesDto.StartOfDay, date.AddSeconds(-1));
                    // Task movements are searched only up to one second before date, which is also
                    // where the automatic entry will go.
                    if (dt2 != null && dt2.Rows.Count == 0)
                    {
                        //nao há movimentos de tarefa, então registar o movimento de assiduidade de inicio de dia, 1s antes da tarefa a marcar
                        var dateTest = date.AddSeconds(-1);
                        // Skipped if the employee already has a movement at that second, so
                        // repeated calls do not insert it twice.
                        if (!_logic.Core.IsDuplicatedMoviment(dateTest, idEmployees, false))
                        {
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "CheckMovementsParameters result addMov: " + 
                                      _logic.DbMethods.addMoviment(dateTest, idEmployees, Oids.oidMovimentsTypeEntryWork, Oids.oidDevices, "", Oids.oidUsers, "Inicio de assiduidade automático", "0", latitude, longitude, true, true, false, true, 0, true, ""));
                        }
                    }
                }
                else if (dt != null)
                {
                    // The last row is taken as the latest attendance movement. A new entry is
                    // needed only when that row is an exit, meaning the employee is outside
                    // attendance.
                    if (SharedUtils.IsExitMovement(dt.Rows[dt.Rows.Count - 1]["movimentType"].ToString(), false))
                    {
                        //existe um movimento de fim de assiduidade, inserir o inicio de assiduidade entre ambos e antes da tarefa
                        var dateAux = Convert.ToDateTime(dt.Rows[dt.Rows.Count - 1]["date"]);
                        // Looks for task movements between one second after that exit and one
                        // second before the registration. Any task found there means attendance
                        // was already handled, so nothing is inserted.
                        var dt2 = _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees, dateAux.AddSeconds(1), date.AddSeconds(-1));
                        if (dt2 != null && dt2.Rows.Count == 0)
                        {
                            //nao há movimentos de tarefa, então registar o movimento de assiduidade de inicio de dia, 1s antes da tarefa a marcar
                            var dateTest = date.AddSeconds(-1);
                            if (!_logic.Core.IsDuplicatedMoviment(dateTest, idEmployees, false))
                            {
                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "CheckMovementsParameters result addMov: " + 
                                          _logic.DbMethods.addMoviment(dateTest, idEmployees, Oids.oidMovimentsTypeEntryWork, Oids.oidDevices, "", Oids.oidUsers, "Inicio de assiduidade automático", "0", latitude, longitude, true, true, false, true, 0, true, ""));
                            }
                        }
                    }
                }
            }

            // For registrations that are not task movements, open tasks are closed automatically,
            // but only when the registering device is flagged isTimeDevice.
            if (_logic.Parameters.ParametersDto.AutomaticCloseTask && !SharedUtils.IsWorkCodeMovement(workCode))
            {
                // saber em que dispositivo foi feito o registo e se esse dispositivo é de marcação de assiduidade
                var dt = _logic.DbMethods.getDevicesById(idDevices);
                if (dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0]["isTimeDevice"]))
                {
                    //obter ultimo movimento e ver se o movimento era de inicio de tarefa
                    var dt2 = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployees, date);
                    // The last movement before date counts only if it falls after the schedule's
                    // start of day.
                    if (dt2 != null && dt2.Rows.Count > 0 && Convert.ToDateTime(dt2.Rows[0]["date"]) > schedule.SchedulesDto.StartOfDay)
                    {
                        var mType = dt2.Rows[0]["movimentType"].ToString();
                        // If that movement opened a task (either of the two task-start types), a
                        // task stop is inserted one second before the attendance movement.
                        if (mType == Oids.oidMovimentsTypeExitToExteriorWork || //inicio de tarefa
                            mType == Oids.oidMovimentsTypeTaskStart) //inicio de tarefa em deslocação
                        {
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");
                            // The stop reuses the open task's work code so it pairs with that
                            // start.
                            var workCodeAux = dt2.Rows[0]["workCode"].ToString();
                            var newDate = date.AddSeconds(-1);
                            if (!IsDuplicatedMoviment(newDate, idEmployees, false))
                            {
                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "CheckMovementsParameters result addMov: " + 
                                          _logic.DbMethods.addMoviment(newDate, idEmployees, Oids.oidMovimentsTypeTaskStop, Oids.oidDevices, "", Oids.oidUsers, "Fecho de tarefa automático com movimento de assiduidade", workCodeAux, latitude, longitude, true, true, false, true, 0, true, "")); //fim de tarefa
                            }
                        }
                    }

                    //obter tarefas em execução e fechar essas tarefas
                    var dtRunningToClose = _logic.DbMethods.GetEmployeesOrMachinesRunningByEmployeeToClose(idEmployees);
                    // Regardless of the last-movement check above, each running task entry
                    // returned for the employee is marked done at date minus one second.
                    if (dtRunningToClose != null && dtRunningToClose.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtRunningToClose.Rows)
                        {
                            _logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsDone(dr["idTaskManagementEmployeesOrMachinesMovements"].ToString(), idEmployees, date.AddSeconds(-1), false);
                        }
                    }
                }
            }

        }
        catch (Exception e)
        {
            // Exceptions are logged and swallowed; movements inserted before the failure remain.
            Log.Error("", e);
        }

    }

    /// <summary>
    /// These lists share names with addStatisticsToDB's parameters. Inside that method the
    /// parameters hide these properties, so it writes its arguments and not these lists.
    /// </summary>
    public ArrayList Operations { get; set; }
    public DateTime DateToday { get; set; }
    public ArrayList EmployeesIN { get; set; }
    public ArrayList EmployeesLATE { get; set; }
    public ArrayList EmployeesLATEOUT { get; set; }
    public ArrayList EmployeesFAULTS { get; set; }
    public ArrayList EmployeesONBREAK { get; set; }
    public ArrayList EmployeesEXTRAHOURS { get; set; }
    public ArrayList EmployeesOthers { get; set; }
    public ArrayList EmployeesVACANCIES { get; set; }
    public ArrayList EmployeesABCENSES { get; set; }

    /*
     * Funcao atraves da data entrada retorna toda a informacao de esse dia, unindo a informacao de esse dia (DaySchedules) e do dia geral (Schedule)
     */

    public DaysInformation LoadDayInformation(DateTime date)
    {
        // The result starts from the date; the holiday lookup below decides whether anything else
        // is loaded.
        var res = new DaysInformation(date);
        // The filter runs on a copy of the shared holidays table, so the returned rows belong to
        // the copy.
        var holidaysCopy = _logic.Parameters.AllAuxTab.Holidays.Copy();
        // Matches rows with this day and month that are either for this year or marked fixed, so
        // fixed holidays recur every year.
        res.Holidays = holidaysCopy.Select("day = " + date.Day + " AND month = " + date.Month + " AND (year = " +
                                 date.Year + " OR fixed = 1)");
        // On a holiday, unless IgnoreHolidays is set, the result carries only the holidays. No
        // vacations, absences, schedules or employees are loaded.
        if (res.Holidays.Length == 0 || _logic.Parameters.ParametersDto.IgnoreHolidays)
        {
            // Obter funcionarios em ferias neste dia
            var dtEmployeesOnVacations =
                _logic.DbMethods.GetEmployeesOnVacationsFromDate(date, _logic.Parameters.UserAutentication.IdUser);
            // The list is set only when the query returned a table.
            if (dtEmployeesOnVacations != null)
            {
                var employeesOnVacations = new ArrayList();
                for (var index = 0; index < dtEmployeesOnVacations.Rows.Count; index++)
                {
                    // Column 0 of each row is taken as the employee id.
                    employeesOnVacations.Add(dtEmployeesOnVacations.Rows[index][0].ToString());
                }

                res.EmployeesOnVacations = employeesOnVacations;
            }

            // Obter funcionarios com ausencias ou faltas neste dia
            var dtAbsences =
                _logic.DbMethods.GetEmployeesOnAbsencesFromDate(date, _logic.Parameters.UserAutentication.IdUser);
            if (dtAbsences != null)
            {
                var onAbscense = new ArrayList();
                var onFault = new ArrayList();
                for (var index = 0; index < dtAbsences.Rows.Count; index++)
                {
                    // Rows whose reason is a system fault go to EmployeesFault, and others go to
                    // EmployeesOnAbsences. Each list has no duplicates, but an employee with both
                    // kinds of row appears in both.
                    if (SharedUtils.IsSystemFault(dtAbsences.Rows[index]["reason"].ToString(), false))
                    {
                        if (!onFault.Contains(dtAbsences.Rows[index][0].ToString()))
                            onFault.Add(dtAbsences.Rows[index][0].ToString());
                    }
                    else
                    {
                        if (!onAbscense.Contains(dtAbsences.Rows[index][0].ToString()))
                            onAbscense.Add(dtAbsences.Rows[index][0].ToString());
                    }
                }

                res.EmployeesOnAbsences = onAbscense;
                res.EmployeesFault = onFault;
            }

            // Obter id de todos os perfil neste dia
            var dt = _logic.DbMethods.GetDateIdSchedules(date);
            if (dt != null)
            {
                // LoadDateSchedulesInfo adds groups to res and returns that same object.
                res = LoadDateSchedulesInfo(dt, res, date);
            }

            // Adiconar todos os funcionarios nos vários horarios nas variáveis do resultado
            res.Employees = LoadAllEmployeesOnSchedules(res.CoreSchedules);
        }

        return res;
    }

    /// <summary>
    /// Concatenates the employee lists of all groups in order without removing duplicates, so an id
    /// present in two groups appears twice. Every element must be a CoreSchedules, or the cast
    /// throws.
    /// </summary>
    private ArrayList LoadAllEmployeesOnSchedules(ArrayList coreSchedules)
    {
        var employees = new ArrayList();
        for (var index = 0; index < coreSchedules.Count; index++)
        {
            var coreschedulles = (CoreSchedules)coreSchedules[index];
            employees.AddRange(coreschedulles.Employees);
        }

        return employees;
    }

    /*
     * Funcao atraves do DataTable dateSchedulesProfiles e da data, retorna a informacao toda
     * do dia com os horarios e as excepcoes que ocorrem nesse dia para cada funcionario de cada horario (Mudança de horário seja de entrada ou saida) 
     */

    public DaysInformation LoadDateSchedulesInfo(DataTable dateSchedulesProfiles, DaysInformation res,
        DateTime data)
    {
        // Maps a schedule id (the idScheduleBefore of a change row) to the employees moved to it.
        // These are placed into groups only after all profiles have been processed.
        var employeesScheduleChanges = new Hashtable();
        for (var profileIndex = 0; profileIndex < dateSchedulesProfiles.Rows.Count; profileIndex++)
        {
            var idSchedule = dateSchedulesProfiles.Rows[profileIndex]["idSchedule"].ToString();
            // Rows whose idSchedule equals Oids.oidSchedules are skipped entirely.
            if (idSchedule != Oids.oidSchedules)
            {
                var isento = false;
                try
                {
                    // A null or unconvertible isento leaves false.
                    isento = Convert.ToBoolean(dateSchedulesProfiles.Rows[profileIndex]["isento"]);
                }
                catch
                {
                    // ignored
                }

                var idProfile = dateSchedulesProfiles.Rows[profileIndex]["idProfile"].ToString();
                var dtEmployeesOnProfiles = _logic.DbMethods.GetAllProfileEmployees(idProfile,
                    _logic.Parameters.UserAutentication.IdUser, data);
                if (dtEmployeesOnProfiles != null)
                {
                    // The profile's isento flag is passed to the filter that drops employees on
                    // vacation or absence for the date.
                    var allEmployeesOnProfile =
                        RemoveEmployeesOnAbsencesOrOnVacations(dtEmployeesOnProfiles, res.Date, isento);
                    //funcao remove ps funcionarios que estao de ferias ou em baixa ou formacao (excepto isentos) retornando a lista de funcionarios a trabalhar nesse dia
                    var workingEmployees = (ArrayList)allEmployeesOnProfile.Clone();

                    //funcao tem de verificar se existem alteraçoes ao horario. Caso o funcionario esteja com alterações vai retirar o funcionario do horario principal e coloca-lo em horarios auxiliares
                    for (var employeeIndex = 0; employeeIndex < workingEmployees.Count; employeeIndex++)
                    {
                        // Looping over the clone lets employees be removed from
                        // allEmployeesOnProfile without shifting this loop's indices. Only the
                        // first change row per employee is used.
                        var dtEmployeesScheduleChangesAux =
                            _logic.DbMethods.GetEmployeeScheduleChangeFromDate(workingEmployees[employeeIndex].ToString(), res.Date);
                        if (dtEmployeesScheduleChangesAux != null && dtEmployeesScheduleChangesAux.Rows.Count > 0)
                        {
                            // An employee with a change for the date leaves this profile's group
                            // and is collected under the change's idScheduleBefore instead. The
                            // list was filtered first, so an employee dropped as absent is never
                            // moved.
                            allEmployeesOnProfile.Remove(workingEmployees[employeeIndex]);
                            var idScheduleb = dtEmployeesScheduleChangesAux.Rows[0]["idScheduleBefore"].ToString();

                            // Hashtable returns null for a missing key, so this starts a new list
                            // the first time a schedule id is seen.
                            if (employeesScheduleChanges[idScheduleb] == null)
                            {
                                var a = new ArrayList() { workingEmployees[employeeIndex].ToString() };

                                employeesScheduleChanges.Add(idScheduleb, a);
                            }
                            else
                            {
                                var aux = (ArrayList)employeesScheduleChanges[idScheduleb];
                                aux.Add(workingEmployees[employeeIndex].ToString());
                                employeesScheduleChanges[idScheduleb] = aux;
                            }
                        }
                    }

                    // A profile whose employees were all dropped or moved produces no group.
                    if (allEmployeesOnProfile.Count > 0)
                    {
                        // idCoreSchedulesCount is a field, so ids keep increasing across days and
                        // calls; the group and all of its operations share the new id.
                        idCoreSchedulesCount++;
                        var coreScheduless = new CoreSchedules(idCoreSchedulesCount, res.Date, idSchedule,
                            allEmployeesOnProfile);
                        // If the schedule row is missing or empty, an error is logged but the
                        // group is still added, without Schedule, Breaks or Operations.
                        var scheduleDetails = _logic.DbMethods.GetSchedule(idSchedule);
                        if (scheduleDetails != null)
                        {
                            if (scheduleDetails.Rows.Count > 0)
                            {
                                coreScheduless.Schedule = scheduleDetails;
                                coreScheduless.Breaks = _logic.DbMethods.getSchedulesBreaks(idSchedule);
                                var opperations = new ArrayList();
                                // For an isento schedule, Operations is set to an empty list, so
                                // the group has no entry or exit checkpoints.
                                if (!Convert.ToBoolean(scheduleDetails.Rows[0]["isento"]))
                                {
                                    // The entry checkpoint is res.Date's day at entryHour's time
                                    // of day, flagged as an alarm.
                                    var entryH = Convert.ToDateTime(scheduleDetails.Rows[0]["entryHour"]);
                                    var dateEntree = new DateTime(res.Date.Year, res.Date.Month,
                                        res.Date.Day, entryH.Hour, entryH.Minute, entryH.Second);
                                    var entry = new CoreOperations(dateEntree, 0,
                                        idCoreSchedulesCount) { Alarm = true };
                                    opperations.Add(entry);

                                    var startEntryH =
                                        Convert.ToDateTime(scheduleDetails.Rows[0]["startEntryHour"]);
                                    var dateStartEntree = dateEntree;
                                    // startEntryHour is used as an offset before entry; e.g. entry
                                    // 09:00 with startEntryHour 00:30 gives 08:30.
                                    dateStartEntree = dateStartEntree.AddHours(-startEntryH.Hour);
                                    dateStartEntree = dateStartEntree.AddMinutes(-startEntryH.Minute);
                                    dateStartEntree = dateStartEntree.AddSeconds(-startEntryH.Second);

                                    var startEntry = new CoreOperations(dateStartEntree,
                                        3, idCoreSchedulesCount);
                                    opperations.Add(startEntry);

                                    var stopEntryH =
                                        Convert.ToDateTime(scheduleDetails.Rows[0]["stopEntryHour"]);
                                    var dateStopEntree = dateEntree;
                                    // stopEntryHour is an offset after entry; e.g. 00:15 gives
                                    // 09:15. This operation carries the group's employee list.
                                    dateStopEntree = dateStopEntree.AddHours(stopEntryH.Hour);
                                    dateStopEntree = dateStopEntree.AddMinutes(stopEntryH.Minute);
                                    dateStopEntree = dateStopEntree.AddSeconds(stopEntryH.Second);
                                    var stopEntry = new CoreOperations(dateStopEntree, 1,
                                        idCoreSchedulesCount) { Employees = allEmployeesOnProfile };

                                    opperations.Add(stopEntry);

                                    var exitH = Convert.ToDateTime(scheduleDetails.Rows[0]["exitHour"]);
                                    // Exit is built on the same calendar day as entry, with no
                                    // rollover to the next day even when exitHour is earlier than
                                    // entryHour.
                                    var dateExit = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day,
                                        exitH.Hour, exitH.Minute, exitH.Second);

                                    var exit = new CoreOperations(dateExit, 0,
                                        idCoreSchedulesCount) { Alarm = true };
                                    opperations.Add(exit);


                                    var startExitH = Convert.ToDateTime(scheduleDetails.Rows[0]["startExitHour"]);
                                    var dateStartExit = dateExit;
                                    // The exit window works like the entry window; e.g. exit 18:00
                                    // with startExitHour 00:10 and stopExitHour 01:00 gives 17:50
                                    // and 19:00.
                                    dateStartExit = dateStartExit.AddHours(-startExitH.Hour);
                                    dateStartExit = dateStartExit.AddMinutes(-startExitH.Minute);
                                    dateStartExit = dateStartExit.AddSeconds(-startExitH.Second);
                                    var startExit = new CoreOperations(dateStartExit, 0,
                                        idCoreSchedulesCount);
                                    opperations.Add(startExit);

                                    var stopExitH = Convert.ToDateTime(scheduleDetails.Rows[0]["stopExitHour"]);
                                    var dateStopExit = dateExit;
                                    dateStopExit = dateStopExit.AddHours(stopExitH.Hour);
                                    dateStopExit = dateStopExit.AddMinutes(stopExitH.Minute);
                                    dateStopExit = dateStopExit.AddSeconds(stopExitH.Second);
                                    var stopExit = new CoreOperations(dateStopExit, 2,
                                        idCoreSchedulesCount);
                                    opperations.Add(stopExit);
                                }

                                coreScheduless.Operations = opperations;
                            }
                            else
                            {
                                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore - schedule(" + idSchedule + ") details are removed.");
                            }
                        }
                        else
                        {
                            Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore - Error finding schedule(" + idSchedule + ") details.");
                        }

                        res.CoreSchedules.Add(coreScheduless);
                    }
                }
            }
        }

        // Second pass: employees with schedule changes join an existing group with the same
        // schedule id, or get a new group built the same way as above.
        if (employeesScheduleChanges.Keys.Count != 0)
        {
            foreach (var key in employeesScheduleChanges.Keys)
            {
                var exist = false;
                var idSchedule = key.ToString();
                var employeesAux = (ArrayList)employeesScheduleChanges[key];
                // Checks every group in res, including any it held before this call; the first
                // match takes the employees.
                foreach (CoreSchedules core in res.CoreSchedules)
                {
                    if (core.IdSchedule == idSchedule)
                    {
                        exist = true;
                        core.Employees.AddRange(employeesAux);
                        break;
                    }
                }

                if (!exist)
                {
                    // A new group is built for a changed-to schedule that no profile produced for
                    // this day.
                    idCoreSchedulesCount++;
                    var coreScheduless = new CoreSchedules(idCoreSchedulesCount, res.Date, idSchedule,
                        employeesAux);
                    var scheduleDetails = _logic.DbMethods.GetSchedule(idSchedule);
                    if (scheduleDetails != null)
                    {
                        if (scheduleDetails.Rows.Count > 0)
                        {
                            coreScheduless.Schedule = scheduleDetails;
                            coreScheduless.Breaks = _logic.DbMethods.getSchedulesBreaks(idSchedule);
                            var opperations = new ArrayList();
                            if (!Convert.ToBoolean(scheduleDetails.Rows[0]["isento"]))
                            {
                                var entryH = Convert.ToDateTime(scheduleDetails.Rows[0]["entryHour"]);
                                var dateEntree = new DateTime(res.Date.Year, res.Date.Month,
                                    res.Date.Day, entryH.Hour, entryH.Minute, entryH.Second);
                                var entry = new CoreOperations(dateEntree, 0,
                                    idCoreSchedulesCount) { Alarm = true };
                                opperations.Add(entry);

                                var startEntryH =
                                    Convert.ToDateTime(scheduleDetails.Rows[0]["startEntryHour"]);
                                var dateStartEntree = dateEntree;
                                dateStartEntree = dateStartEntree.AddHours(-startEntryH.Hour);
                                dateStartEntree = dateStartEntree.AddMinutes(-startEntryH.Minute);
                                dateStartEntree = dateStartEntree.AddSeconds(-startEntryH.Second);

                                // Unlike the profile block above, the start-of-entry operation
                                // here gets type 0 instead of 3.
                                var startEntry = new CoreOperations(dateStartEntree,
                                    0, idCoreSchedulesCount);
                                opperations.Add(startEntry);

                                var stopEntryH =
                                    Convert.ToDateTime(scheduleDetails.Rows[0]["stopEntryHour"]);
                                var dateStopEntree = dateEntree;
                                dateStopEntree = dateStopEntree.AddHours(stopEntryH.Hour);
                                dateStopEntree = dateStopEntree.AddMinutes(stopEntryH.Minute);
                                dateStopEntree = dateStopEntree.AddSeconds(stopEntryH.Second);
                                // Here the stop-entry operation carries only the moved employees.
                                var stopEntry = new CoreOperations(dateStopEntree, 1,
                                    idCoreSchedulesCount) { Employees = employeesAux };

                                opperations.Add(stopEntry);

                                var exitH = Convert.ToDateTime(scheduleDetails.Rows[0]["exitHour"]);
                                var dateExit = new DateTime(res.Date.Year, res.Date.Month, res.Date.Day,
                                    exitH.Hour, exitH.Minute, exitH.Second);

                                var exit = new CoreOperations(dateExit, 0,
                                    idCoreSchedulesCount) { Alarm = true };
                                opperations.Add(exit);


                                var startExitH = Convert.ToDateTime(scheduleDetails.Rows[0]["startExitHour"]);
                                var dateStartExit = dateExit;
                                dateStartExit = dateStartExit.AddHours(-startExitH.Hour);
                                dateStartExit = dateStartExit.AddMinutes(-startExitH.Minute);
                                dateStartExit = dateStartExit.AddSeconds(-startExitH.Second);
                                var startExit = new CoreOperations(dateStartExit, 0,
                                    idCoreSchedulesCount);
                                opperations.Add(startExit);

                                var stopExitH = Convert.ToDateTime(scheduleDetails.Rows[0]["stopExitHour"]);
                                var dateStopExit = dateExit;
                                dateStopExit = dateStopExit.AddHours(stopExitH.Hour);
                                dateStopExit = dateStopExit.AddMinutes(stopExitH.Minute);
                                dateStopExit = dateStopExit.AddSeconds(stopExitH.Second);
                                var stopExit = new CoreOperations(dateStopExit, 2,
                                    idCoreSchedulesCount);
                                opperations.Add(stopExit);
                            }

                            coreScheduless.Operations = opperations;
                        }
                        else
                        {
                            Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore - schedule(" + idSchedule + ") details are removed.");
                        }
                    }
                    else
                    {
                        Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore - Error finding schedule(" + idSchedule + ") details.");
                    }

                    res.CoreSchedules.Add(coreScheduless);
                }
            }
        }

        // Returns the same res object it received, now holding the extra groups.
        return res;
    }

    #region GENERAL

    /// <summary>
    /// Turns each status list into a string and stores them all as the statistics row for now. A
    /// new row is added if GetStatisticsFromDate finds none; otherwise the first row found is
    /// overwritten.
    /// </summary>
    public void addStatisticsToDB(ArrayList EmployeesIN, ArrayList EmployeesLATE, ArrayList EmployeesLATEOUT,
        ArrayList EmployeesFAULTS, ArrayList EmployeesONBREAK, ArrayList EmployeesVACANCIES,
        ArrayList EmployeesABCENSES, ArrayList EmployeesEXTRAHOURS, string strConnectedDevices,
        ArrayList EmployeesOthers)
    {
        var stringIn = Utils.putIdEmployessOnString(EmployeesIN);
        var stringLate = Utils.putIdEmployessOnString(EmployeesLATE);
        var stringLateout = Utils.putIdEmployessOnString(EmployeesLATEOUT);
        var stringFaults = Utils.putIdEmployessOnString(EmployeesFAULTS);
        var stringOnBreak = Utils.putIdEmployessOnString(EmployeesONBREAK);
        var stringVacancies = Utils.putIdEmployessOnString(EmployeesVACANCIES);
        var stringAbcenses = Utils.putIdEmployessOnString(EmployeesABCENSES);
        var stringExtra = Utils.putIdEmployessOnString(EmployeesEXTRAHOURS);
        var stringOthers = Utils.putIdEmployessOnString(EmployeesOthers);

        // DateTime.Now is read separately for the lookup and for the write, so the two can differ
        // slightly.
        var dt = _logic.DbMethods.GetStatisticsFromDate(DateTime.Now);
        // Both write calls pass stringOnBreak before stringFaults, an order that differs from this
        // method's parameters.
        if (dt == null || dt.Rows.Count == 0)
            _logic.DbMethods.addStatistic(DateTime.Now, stringIn, stringLate, stringLateout, stringOnBreak,
                stringFaults, stringVacancies, stringAbcenses, stringExtra, strConnectedDevices, stringOthers);
        else
            _logic.DbMethods.changeStatistics(dt.Rows[0]["idStatistics"].ToString(), DateTime.Now, stringIn, stringLate,
                stringLateout, stringOnBreak, stringFaults, stringVacancies,
                stringAbcenses, stringExtra, strConnectedDevices, stringOthers);
    }

    #endregion
}
