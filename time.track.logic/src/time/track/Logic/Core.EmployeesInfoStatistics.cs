using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using DataLayer;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        #region Fields and Properties


        #endregion

        #region EmployeeInfoMethods

        /// <summary>
        /// Fills the passed lists in place; no ref parameter is reassigned here, so the caller's
        /// list objects receive the additions. At most one schedule handles each employee: the
        /// first schedule that lists them takes them out of employeesWorkingOnTheDay, and whoever
        /// remains is sorted afterwards from today's movements alone. The lists that arrive already
        /// filled steer the result: employees on vacation are skipped entirely, and a fault is
        /// cleared when the last movement places the employee in IN or EXTRAHOURS, or in ONBREAK
        /// under a schedule.
        /// </summary>
        public void LoadEmployeesInfoBasedOnTheLastMovs(ArrayList schedulesUnfinished, ArrayList notStartedSchedulesCoreId, DateTime dateToday,
                                                        ref ArrayList employeesIN, ref ArrayList employeesLATE, ref ArrayList employeesLATEOUT, ref ArrayList employeesONBREAK,
                                                        ref ArrayList employeesFAULTS, ref ArrayList employeesVACANCIES, ref ArrayList employeesABCENSES, ref ArrayList employeesEXTRAHOURS, ref ArrayList employeesOthers)
        {

            // The employee table is loaded again on each run, so the employees added since the
            // program started (and their movements) are counted.
            _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(
                    _logic.Parameters.UserAutentication.IdUser, false, false);

            //----------verificar se já não está em vacancia, e ir acertar todos os outros funcionário com status indefenido...
            ArrayList employeesWorkingOnTheDay = new ArrayList();
            // Builds the pool of employees still to sort: each employee of the freshly loaded
            // table except those already in employeesVACANCIES. Ids are taken as strings, and
            // ArrayList.Contains compares with Equals, so the vacation list must hold string ids
            // for a match; a boxed number never equals its string form.
            for (var i = 0; i < _logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
            {
                var idEmployee = _logic.Parameters.AllAuxTab.Employees.Rows[i]["id"].ToString();
                if (!employeesVACANCIES.Contains(idEmployee))
                {
                    employeesWorkingOnTheDay.Add(idEmployee);
                }
            }

            // The removal runs over a copy because removing from an ArrayList while a foreach
            // walks it throws InvalidOperationException. Removals still hit the caller's list
            // object, since only the reference was passed in.
            ArrayList schedulesUnfinishedCopy = new ArrayList();
            schedulesUnfinishedCopy.AddRange(schedulesUnfinished);

            foreach (CoreSchedules schedule in schedulesUnfinishedCopy)
            {
                // The foreach casts each element of notStartedSchedulesCoreId to int, so an entry
                // that is not an int throws InvalidCastException. A match drops the schedule, so
                // none of its employees are sorted through it.
                foreach (int schedulesUnfinishedCoreId in notStartedSchedulesCoreId)
                {
                    if (schedule.Id == schedulesUnfinishedCoreId)
                    {
                        schedulesUnfinished.Remove(schedule);
                        break;
                    }
                }
            }

            DateTime dateMinHour;
            // Schedules with no schedule rows are skipped, which leaves their employees for the
            // final pass over today's movements.
            foreach (CoreSchedules coreSchedule in schedulesUnfinished)
            {
                if (coreSchedule.Schedule.Rows.Count > 0)
                {

                    //acertar a data até esse dia..
                    //defino o ponto de viragem..
                    dateMinHour = new DateTime(coreSchedule.Date.Year, coreSchedule.Date.Month, coreSchedule.Date.Day, 0, 0, 0);
                    // dateMinHour is the turn-of-day point, and movements are read from it onward.
                    // When hourToChangeDay can't be converted (for instance when it is DBNull),
                    // the error is logged and midnight of the schedule date stays in place.
                    try
                    {
                        dateMinHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["hourToChangeDay"]);
                    }
                    catch (Exception e)
                    {
                        Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "Error: hourToChangeDay not defined. Use default (00:00)", e);
                    }
                    // Only the time of hourToChangeDay is kept, and it is moved onto the
                    // schedule's date. Example: hourToChangeDay 04:00 on a schedule dated today
                    // gives today 04:00, so a punch at 02:00 today lies outside every interval
                    // queried for this schedule.
                    dateMinHour = new DateTime(coreSchedule.Date.Year, coreSchedule.Date.Month, coreSchedule.Date.Day, dateMinHour.Hour, dateMinHour.Minute, dateMinHour.Second);

                    //o Horario normal é isento??
                    if (Convert.ToBoolean(coreSchedule.Schedule.Rows[0]["isento"]))
                    {
                        // Exempt schedules have no entry window: an employee counts as in only
                        // when the last movement since dateMinHour is a work entry made on
                        // dateToday's date.
                        foreach (string employeeId in coreSchedule.Employees)
                        {
                            if (employeesWorkingOnTheDay.Contains(employeeId))
                            {

                                // Removing the employee here means no later schedule and not the
                                // final pass can sort them again.
                                employeesWorkingOnTheDay.Remove(employeeId);
                                bool addToListOthers = true;
                                //obter o ultimo movimento (no dia anterior ao definido como dia de viragem...pq caso kn fç 
                                //1-->3 -->2-->1 (q é valido caso n se coloque hora de reset do dia .. apanha este turno...)
                                //se a hora de start for às 0h00 ou não colocada(preenchida no frontoffice)
                                DataTable lastMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(employeeId, dateMinHour, DateTime.Now, false);
                                if (lastMoviments != null)
                                {
                                    if (lastMoviments.Rows.Count != 0)
                                    {
                                        // The last row is treated as the most recent movement, and
                                        // its type and date decide the list.
                                        var operationType = lastMoviments.Rows[lastMoviments.Rows.Count - 1]["movimentType"].ToString();
                                        var movDate = Convert.ToDateTime(lastMoviments.Rows[lastMoviments.Rows.Count - 1]["date"]);

                                        // A work entry dated before dateToday does not count; this
                                        // can happen when dateMinHour lies on an earlier date. The
                                        // employee then ends in employeesOthers.
                                        if (operationType == Oids.oidMovimentsTypeEntryWork && movDate.Date == dateToday.Date)
                                        {
                                            employeesIN.Add(employeeId);
                                            addToListOthers = false;
                                        }
                                        else
                                        {
                                            // For exempt schedules, an entry after a break or an
                                            // exit for a break is logged as an error and puts the
                                            // employee in employeesOthers. Any other type, or no
                                            // movement at all, reaches the addToListOthers check
                                            // and ends there too.
                                            if (operationType == Oids.oidMovimentsTypeEntryAfterBreak)
                                            {
                                                //n supoe-se q isto se verifique, mas n faz mal verificar..ou suposto nunca ter fero ou ausencia sem estar 
                                                //marcado o dia em q tem...a n ser que um dia n existe schedule....o q n suposto tb
                                                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore (LoadEmployeesInfoBasedOnTheLastMovs) - the employee can´t have this moviment(type " + 3 + ")...");
                                                // The employee is put in others here, since the
                                                // continue skips the addToListOthers check below.
                                                employeesOthers.Add(employeeId);
                                                continue;
                                            }
                                            else
                                            {
                                                if (operationType == Oids.oidMovimentsTypeExitForBreak)
                                                {
                                                    Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + "ApplicationCore (LoadEmployeesInfoBasedOnTheLastMovs) - the employee can´t have this moviment(type " + 4 + ")...");
                                                    employeesOthers.Add(employeeId);
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reached by exempt employees whose last movement is not a
                                // same-day work entry, including those with an empty or null
                                // movement result.
                                if (addToListOthers)
                                {
                                    employeesOthers.Add(employeeId);
                                }
                            }
                        }
                        // Exempt schedules stop here, so the entry-window logic below applies only
                        // to non-exempt schedules.
                        continue;
                    }

                    //converter schedules em datetimes
                    DateTime entryHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["entryHour"]);
                    // Each schedule hour is moved onto the schedule's date, and only the
                    // time-of-day part of the stored values is used.
                    DateTime entryHourDateTime = new DateTime(coreSchedule.Date.Year, coreSchedule.Date.Month, coreSchedule.Date.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                    DateTime startEntryHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["startEntryHour"]);
                    DateTime entryHourTemp = entryHourDateTime;
                    // entryHourTemp is when the entry window opens: the entry hour minus the
                    // startEntryHour offset. Example: entry 09:00 and startEntryHour 01:00 give
                    // 08:00.
                    entryHourTemp = entryHourTemp.AddHours(-startEntryHour.Hour);
                    entryHourTemp = entryHourTemp.AddMinutes(-startEntryHour.Minute);
                    entryHourTemp = entryHourTemp.AddSeconds(-startEntryHour.Second);

                    DateTime stopEntryHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["stopEntryHour"]);
                    DateTime endEntryHourTemp = entryHourDateTime;
                    // endEntryHourTemp is when the entry window closes: the entry hour plus
                    // stopEntryHour. Example: entry 09:00 and stopEntryHour 00:30 give 09:30.
                    endEntryHourTemp = endEntryHourTemp.AddHours(stopEntryHour.Hour);
                    endEntryHourTemp = endEntryHourTemp.AddMinutes(stopEntryHour.Minute);
                    endEntryHourTemp = endEntryHourTemp.AddSeconds(stopEntryHour.Second);

                    DateTime exitHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["exitHour"]);
                    DateTime exitHourDateTime = new DateTime(coreSchedule.Date.Year, coreSchedule.Date.Month, coreSchedule.Date.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);
                    DateTime startExitHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["startExitHour"]);
                    // The exit window is built the same way around exitHour: it opens
                    // startExitHour before the exit hour and closes stopExitHour after it.
                    DateTime exitHourTemp = exitHourDateTime;
                    exitHourTemp = exitHourTemp.AddHours(-startExitHour.Hour);
                    exitHourTemp = exitHourTemp.AddMinutes(-startExitHour.Minute);
                    exitHourTemp = exitHourTemp.AddSeconds(-startExitHour.Second);

                    DateTime stopExitHour = Convert.ToDateTime(coreSchedule.Schedule.Rows[0]["stopExitHour"]);
                    DateTime endExitHourTemp = exitHourDateTime;
                    endExitHourTemp = endExitHourTemp.AddHours(stopExitHour.Hour);
                    endExitHourTemp = endExitHourTemp.AddMinutes(stopExitHour.Minute);
                    endExitHourTemp = endExitHourTemp.AddSeconds(stopExitHour.Second);

                    // Employees are sorted under this schedule only once its entry window has
                    // opened. Before that they stay in employeesWorkingOnTheDay and the final pass
                    // handles them, unless another schedule claims them.
                    if (entryHourTemp < dateToday)
                    {
                        foreach (string employee in coreSchedule.Employees)
                        {
                            if (employeesWorkingOnTheDay.Contains(employee))
                            {

                                employeesWorkingOnTheDay.Remove(employee);
                                //verificar o ultimo reporte..
                                bool isEmployeeOnAbsences = false;
                                // isEmployeeOnAbsences is set when the last movement puts the
                                // employee in IN or ONBREAK. The two extra flags are set by an
                                // extra-hours entry or by a work or extra-hours exit. Together
                                // these flags decide LATE versus LATEOUT below.
                                bool isEmployeeOnWorkExtraComplementar = false;
                                bool isEmployeeOnWorkExtraTrabalho = false;
                                bool addToListOthers = true;

                                DataTable lastMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(employee, dateMinHour, DateTime.Now, false);

                                if (lastMoviments != null)
                                {
                                    if (lastMoviments.Rows.Count != 0)
                                    {
                                        var operationType = lastMoviments.Rows[lastMoviments.Rows.Count - 1]["movimentType"].ToString();
                                        var movDate = Convert.ToDateTime(lastMoviments.Rows[lastMoviments.Rows.Count - 1]["date"]);
                                        //verificar se o movimento é do dia baseado no dia anterior à meia noite!!
                                        if (movDate < DateTime.Now.Date.AddDays(-1))
                                        {
                                            // A last movement older than yesterday's midnight is
                                            // stale. Example: a run on a Wednesday at 10:00 has a
                                            // cutoff of Tuesday 00:00, so a Monday punch is stale.
                                            // An employee already in employeesABCENSES or
                                            // employeesFAULTS is skipped and stays only there;
                                            // otherwise no flag is set and the employee falls
                                            // through to the window checks.
                                            if (employeesABCENSES.Contains(employee))
                                            {
                                                continue;
                                            }
                                            if (employeesFAULTS.Contains(employee))
                                            {
                                                continue;
                                            }
                                        }
                                        else if (operationType == Oids.oidMovimentsTypeEntryWork || operationType == Oids.oidMovimentsTypeEntryAfterBreak)
                                        {
                                            // The employee is present: they go to employeesIN, and
                                            // any fault recorded for the day is cleared.
                                            employeesIN.Add(employee);
                                            isEmployeeOnAbsences = true;
                                            addToListOthers = false;
                                            if (employeesFAULTS.Contains(employee))
                                            {
                                                employeesFAULTS.Remove(employee);
                                            }

                                        }
                                        else if (operationType == Oids.oidMovimentsTypeExitForBreak)
                                        {
                                            // An exit for a break also counts as present, so it
                                            // sets the same flag and clears a recorded fault.
                                            employeesONBREAK.Add(employee);
                                            isEmployeeOnAbsences = true;
                                            addToListOthers = false;
                                            if (employeesFAULTS.Contains(employee))
                                            {
                                                employeesFAULTS.Remove(employee);
                                            }
                                        }
                                        else if (operationType == Oids.oidMovimentsTypeEntryExtraHours)
                                        {
                                            // An extra-hours entry sets its own flag, which keeps
                                            // the employee out of employeesLATEOUT below.
                                            isEmployeeOnWorkExtraComplementar = true;
                                            employeesEXTRAHOURS.Add(employee);
                                            addToListOthers = false;
                                            if (employeesFAULTS.Contains(employee))
                                            {
                                                employeesFAULTS.Remove(employee);
                                            }

                                        }
                                        else if (operationType == Oids.oidMovimentsTypeExitWork ||
                                                 operationType == Oids.oidMovimentsTypeExitExtraHours)
                                        {
                                            // A work or extra-hours exit adds the employee to no
                                            // list here. The flag only spares them from
                                            // employeesLATEOUT once the window closes, so they end
                                            // in employeesOthers.
                                            isEmployeeOnWorkExtraTrabalho = true;
                                        }
                                    }
                                }

                                // Lateness is judged only after the entry window has closed. While
                                // the window is still open, an employee with no present movement
                                // stays in employeesOthers.
                                if (endEntryHourTemp < dateToday)
                                {
                                    if (isEmployeeOnAbsences)
                                    {
                                        // This second query covers dateMinHour up to the window
                                        // close. If it finds nothing, the entry came after the
                                        // window: the employee is added to employeesLATE and also
                                        // stays in employeesIN or employeesONBREAK. Example: the
                                        // window closes at 09:30 and the first punch is at 09:45,
                                        // so the query is empty and the employee is late.
                                        DataTable lastMoviments1 = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(employee, dateMinHour, endEntryHourTemp, false);

                                        if (lastMoviments1 == null || lastMoviments1.Rows.Count == 0)
                                        {
                                            employeesLATE.Add(employee);
                                            addToListOthers = false;
                                        }
                                    }
                                    else if (!isEmployeeOnWorkExtraComplementar && !isEmployeeOnWorkExtraTrabalho)
                                    {
                                        // An employee with no present movement and no extra-hours
                                        // movement after the window closed goes to
                                        // employeesLATEOUT. This also covers employees with no
                                        // movement at all, or only a stale one that was not caught
                                        // by absences or faults.
                                        employeesLATEOUT.Add(employee);
                                        addToListOthers = false;
                                    }
                                }

                                // An employee whose flags led to no list above, such as one still
                                // inside the entry window, ends in employeesOthers.
                                if (addToListOthers)
                                {
                                    employeesOthers.Add(employee);
                                }
                            }
                        }
                    }
                }
            }

            //estado dos pessoas q kn foram a operações no schedule
            foreach (string employee in employeesWorkingOnTheDay)
            {
                // The final pass covers employees that no started schedule claimed. It reads
                // movements from today's midnight only, so dateMinHour plays no part here.
                DataTable lastMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(employee, DateTime.Now.Date, DateTime.Now, false);

                // When the query returns null, the employee is put in no list at all; an empty
                // result puts them in employeesOthers.
                if (lastMoviments != null)
                {
                    if (lastMoviments.Rows.Count != 0)
                    {
                        // Here the last row is read as the latest movement, as in the schedule
                        // loops above.
                        var operationType = lastMoviments.Rows[lastMoviments.Rows.Count - 1]["movimentType"].ToString();
                        var movDate = Convert.ToDateTime(lastMoviments.Rows[lastMoviments.Rows.Count - 1]["date"]);
                        //verificar se o movimento é do dia baseado no dia anterior à meia noite!!
                        if (movDate < DateTime.Now.Date.AddDays(-1))
                        {
                            employeesOthers.Add(employee);
                        }
                        else if (operationType == Oids.oidMovimentsTypeEntryWork || operationType == Oids.oidMovimentsTypeEntryAfterBreak)
                        {
                            employeesIN.Add(employee);
                            if (employeesFAULTS.Contains(employee))
                            {
                                employeesFAULTS.Remove(employee);
                            }
                        }
                        else if (operationType == Oids.oidMovimentsTypeExitForBreak)
                        {
                            // Unlike in the schedule loop, an exit for a break here leaves any
                            // fault entry in place.
                            employeesONBREAK.Add(employee);
                        }
                        else if (operationType == Oids.oidMovimentsTypeEntryExtraHours)
                        {
                            employeesEXTRAHOURS.Add(employee);

                            if (employeesFAULTS.Contains(employee))
                            {
                                employeesFAULTS.Remove(employee);
                            }
                        }
                        else
                        {
                            // Work exits, extra-hours exits and any other movement type leave the
                            // employee in employeesOthers.
                            employeesOthers.Add(employee);
                        }
                    }
                    else
                    {
                        employeesOthers.Add(employee);
                    }
                }
            }


        }

        /// <summary>
        /// Returns, as strings, the ids from the idEmployees column for employees with neither a
        /// counted absence nor vacations on date. The absence check spans the whole calendar day,
        /// 00:00:00 to 23:59:59, and both out values are discarded.
        /// </summary>
        private ArrayList RemoveEmployeesOnAbsencesOrOnVacations(DataTable employees, DateTime date, bool isento)
        {
            var newEmployeesWorking = new ArrayList();
            for (var i = 0; i < employees.Rows.Count; i++)
            {
                string employeeId = employees.Rows[i]["idEmployees"].ToString();
                TimeSpan timeOfAbsenceBlock;
                int timeOfVacationBlock;
                // && short-circuits, so the vacation lookup runs only for employees without an
                // absence.
                if (!isEmployeeOnAbcence(employeeId, date, out timeOfAbsenceBlock, new DateTime(date.Year, date.Month, date.Day, 0, 0, 0), new DateTime(date.Year, date.Month, date.Day, 23, 59, 59), isento)
                    && !IsEmployeeOnVacations(employeeId, date, out timeOfVacationBlock))
                {
                    newEmployeesWorking.Add(employeeId);
                }
            }
            return newEmployeesWorking;
        }

        /// <summary>
        /// Returns true when an absence row that is not a system fault spans date, and then sets
        /// timeOfAbsenceBlock to that absence's length; otherwise the block stays zero. start and
        /// stop only bound the database query. A null result is logged and treated as no absence.
        /// </summary>
        public bool isEmployeeOnAbcence(string idEmployee, DateTime date, out TimeSpan timeOfAbsenceBlock, DateTime start, DateTime stop, bool isento)
        {
            DateTime startAbsenceDate = start;
            DateTime endAbsenceDate = stop;
            timeOfAbsenceBlock = new TimeSpan(0, 0, 0);
            var employeeAbsences = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, startAbsenceDate, endAbsenceDate, date, isento,
                false, true);

            if (employeeAbsences != null)
            {
                if (employeeAbsences.Rows.Count == 0)
                {
                    return false;
                }

                bool isAbsence = false;
                for (var ii = 0; ii < employeeAbsences.Rows.Count; ii++)
                {
                    // Rows whose reason SharedUtils.IsSystemFault recognises are skipped, so those
                    // never count as an absence here.
                    if (!SharedUtils.IsSystemFault(employeeAbsences.Rows[ii]["idReason"].ToString(), false))
                    {
                        var scheduleRow = employeeAbsences.Rows[ii];

                        startAbsenceDate = Convert.ToDateTime(scheduleRow["startDate"]);
                        endAbsenceDate = Convert.ToDateTime(scheduleRow["endDate"]);
                        // Both bounds are inclusive, and when several rows match, the later row's
                        // length overwrites the earlier one. Example: an absence from 09:00 to
                        // 13:00 checked at 10:00 gives a block of 4 hours.
                        if ((date >= startAbsenceDate) && (date <= endAbsenceDate))
                        {
                            timeOfAbsenceBlock = endAbsenceDate.Subtract(startAbsenceDate);
                            isAbsence = true;
                        }
                    }
                }
                return isAbsence;
            }

            Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " Error quering database for the absences of the employee: " + idEmployee + " for " + date.ToString() + "!");
            return false;

        }

        /// <summary>
        /// Returns the planned work time of the employee's schedule on date through
        /// CalculateScheduleWorkDuration: exit minus entry, minus the breaks. No schedule, or any
        /// exception, yields zero. When the break lookup returns null, the result is
        /// TimeSpan.MinValue, which callers must tell apart from zero.
        /// </summary>
        public TimeSpan GetExpectedWorkHours(string idEmployee, DateTime date)
        {
            try
            {
                string idsEmployeeRelatedSchedule = "0";
                DataTable schedule;
                bool isSchedulesIsChanged;
                bool hasEmployeeSchedule;
                if (HasEmployeeSchedule(idEmployee, date, out schedule, out isSchedulesIsChanged,
                    out hasEmployeeSchedule))
                {
                    // Only the first schedule row is used, and its id selects the breaks to
                    // subtract.
                    idsEmployeeRelatedSchedule = schedule.Rows[0]["idSchedules"].ToString();

                    DateTime schEntryHour = Convert.ToDateTime(schedule.Rows[0]["entryHour"]);
                    DateTime schExitHour = Convert.ToDateTime(schedule.Rows[0]["exitHour"]);
                    return CalculateScheduleWorkDuration(schExitHour, schEntryHour, idsEmployeeRelatedSchedule);
                }
                return new TimeSpan(0, 0, 0);
            }
            catch (Exception e)
            {
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " Error GetExpectedWorkHours - Application Core!", e);
                return new TimeSpan(0, 0, 0);
            }
        }

        /// <summary>
        /// Works on hours and minutes only, moved onto a fixed date, so the result depends on time
        /// of day alone. Example: entry 22:00, exit 06:00 and one 00:30 break: the exit moves to
        /// the next day, the whole span is 8:00, and 7:30 is returned. Equal entry and exit give
        /// zero, and an empty break table returns the whole span.
        /// </summary>
        public TimeSpan CalculateScheduleWorkDuration(DateTime exitHour, DateTime entryHour, string idSchedule)
        {
            // TimeSpan.MinValue is returned only when the break table can't be read.
            var totalDuration = TimeSpan.MinValue;
            DateTime exit = new DateTime(1, 1, 1, exitHour.Hour, exitHour.Minute, 0);
            DateTime enter = new DateTime(1, 1, 1, entryHour.Hour, entryHour.Minute, 0);
            DataTable tempDataTable = _logic.DbMethods.getSchedulesBreaks(idSchedule);
            if (tempDataTable != null)
            {
                TimeSpan durationOfWholeDay = TimeSpan.MinValue;
                try
                {
                    // An exit earlier than the entry is taken as the next day, so overnight
                    // schedules give their real length.
                    if (exit < enter)
                    {
                        exit = exit.AddDays(1);
                    }
                    durationOfWholeDay = exit - enter;
                    for (var ii = 0; ii < tempDataTable.Rows.Count; ii++)
                    {
                        //parse Datetime to TimeSpan
                        TimeSpan timeDuration = TimeSpan.Parse(Convert.ToDateTime(tempDataTable.Rows[ii]["duration"]).ToString("HH:mm"));
                        durationOfWholeDay -= timeDuration;
                    }
                    return durationOfWholeDay;
                }
                catch (Exception e)
                {
                    Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " Error calculating efective work Hours adding Schedule...", e);
                }
                // After a logged failure in the break loop, the value returned is the span minus
                // the breaks subtracted before the failure.
                return durationOfWholeDay;
            }
            Log.Fatal("ERROR GETTING SCHEDULE BREAKS!!!");
            return totalDuration;
        }

        #endregion


        #region CalcStatistics

        /// <summary>
        /// Recomputes every presence list for the current moment and writes the lists to the
        /// database. Each run builds the lists as new ArrayList objects, and they are kept on Core
        /// unless an exception occurs before they are stored.
        /// </summary>
        public void calcStatistics()
        {
            // Keeps references to the lists of the last run. The run works on new ArrayList
            // objects, so these stay untouched and can be put back if the run fails.
            ArrayList[] previousLists =
            {
                _logic.Core.EmployeesIN, _logic.Core.EmployeesLATE, _logic.Core.EmployeesONBREAK,
                _logic.Core.EmployeesLATEOUT, _logic.Core.EmployeesFAULTS, _logic.Core.EmployeesEXTRAHOURS,
                _logic.Core.EmployeesVACANCIES, _logic.Core.EmployeesABCENSES, _logic.Core.EmployeesOthers
            };
            bool statisticsComplete = false;
            try
            {
                {
                    Log.Info((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + " Start Recalc statistics " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    // Operations persists on Core across runs. Past operations removed below are
                    // gone for good, while AddNewOperations appends the day's operations on each
                    // run.
                    if (Operations == null)
                    {
                        Operations = new ArrayList();
                    }

                    // Carregar a informação para hoje!
                    _logic.Core.DateToday = DateTime.Now;
                    // DateToday, set just above, is the single reference moment for this run's
                    // operation checks and schedule windows. The lists are replaced by empty ones
                    // before sorting starts.
                    _logic.Core.EmployeesIN = new ArrayList();
                    _logic.Core.EmployeesLATE = new ArrayList();
                    _logic.Core.EmployeesONBREAK = new ArrayList();
                    _logic.Core.EmployeesLATEOUT = new ArrayList();
                    _logic.Core.EmployeesFAULTS = new ArrayList();
                    _logic.Core.EmployeesEXTRAHOURS = new ArrayList();
                    _logic.Core.EmployeesVACANCIES = new ArrayList();
                    _logic.Core.EmployeesABCENSES = new ArrayList();
                    _logic.Core.EmployeesOthers = new ArrayList();

                    ArrayList schedulesNotStarted = new ArrayList();
                    ArrayList schedulesUnfinished = new ArrayList();

                    // LoadDayInformation supplies the day's core schedules and the employees on
                    // vacations, on absences and with faults.
                    DaysInformation newDay = _logic.Core.LoadDayInformation(_logic.Core.DateToday);
                    AddNewOperations(newDay);

                    // Ascending order is required, because the loop below removes from the front
                    // and stops at the first operation still in the future.
                    Operations.Sort(new OperationComparer(SortDirection.Asc));

                    if (Operations.Count != 0)
                    {
                        //verificar se as Operations anteriores ao dia de hoje já acabaram..( ou seja..se o schedule por default acabar dps da meia noite!!).
                        var operation1 = (CoreOperations)Operations[0];
                        // Example: with operations at 08:00 (another type) and 17:00 (type 2) and
                        // DateToday at 18:00, both are removed, and the type 2 schedule's id is
                        // collected so that schedule is left out below. At 12:00 only the 08:00
                        // operation goes, and the loop stops at 17:00.
                        while (_logic.Core.DateToday > operation1.OperationTime)
                        {
                            if (operation1.OperationType == 2) //fim horario normal
                            {
                                schedulesUnfinished.Add(operation1.IdCoreSchedule);
                            }

                            Operations.Remove(Operations[0]);
                            // Stops before index 0 of an empty list is read.
                            if (Operations.Count <= 0)
                            {
                                break;
                            }
                            operation1 = (CoreOperations)Operations[0];
                        }
                        // Pending type 3 operations mark their schedules as not started, and
                        // LoadEmployeesInfoBasedOnTheLastMovs then skips those schedules.
                        for (var ii = 0; ii < Operations.Count; ii++)
                        {
                            var operation = (CoreOperations)Operations[ii];
                            if (operation.OperationType == 3) //schedule ainda não começo
                            {
                                schedulesNotStarted.Add(operation.IdCoreSchedule);
                            }
                        }
                    }

                    // The day's vacations, absences and faults are filled in before sorting,
                    // because LoadEmployeesInfoBasedOnTheLastMovs reads these lists.
                    _logic.Core.EmployeesVACANCIES.AddRange(newDay.EmployeesOnVacations);
                    _logic.Core.EmployeesABCENSES.AddRange(newDay.EmployeesOnAbsences);
                    _logic.Core.EmployeesFAULTS.AddRange(newDay.EmployeesFault);

                    ArrayList listIdsAllCoreSchedule = new ArrayList();
                    listIdsAllCoreSchedule.AddRange(newDay.CoreSchedules);

                    // The copy is what gets passed on. Removals hit the copy while the loop walks
                    // the original, since removing from the walked list would throw.
                    ArrayList schedulesUnfinishedCopy = new ArrayList();
                    schedulesUnfinishedCopy.AddRange(listIdsAllCoreSchedule);

                    foreach (CoreSchedules coreSchedule in listIdsAllCoreSchedule)
                    {
                        if (coreSchedule.Schedule.Rows.Count > 0)
                        {
                            if (Convert.ToBoolean(coreSchedule.Schedule.Rows[0]["isento"]))
                            {
                                // An exempt schedule from an earlier date skips the rest of the
                                // loop body, so it is never taken out of the copy, even if its id
                                // was collected as past.
                                if (coreSchedule.Date.Date < _logic.Core.DateToday.Date)
                                {
                                    continue;
                                }
                                if (coreSchedule.Date.Date > _logic.Core.DateToday.Date)
                                {
                                    // An exempt schedule dated after today is marked not started.
                                    schedulesNotStarted.Add(coreSchedule.Id);
                                }
                            }
                        }
                        // Schedules whose type 2 operation has passed are dropped from the copy.
                        foreach (int coreScheduleId in schedulesUnfinished)
                        {
                            if (coreSchedule.Id == coreScheduleId)
                            {
                                schedulesUnfinishedCopy.Remove(coreSchedule);

                                break;
                            }
                        }
                    }

                    // These locals alias the objects just stored on Core, so additions made
                    // through the ref parameters show up in both.
                    ArrayList employeesIN = _logic.Core.EmployeesIN;
                    ArrayList employeesLATE = _logic.Core.EmployeesLATE;
                    ArrayList employeesLATEOUT = _logic.Core.EmployeesLATEOUT;
                    ArrayList employeesONBREAK = _logic.Core.EmployeesONBREAK;
                    ArrayList employeesFAULTS = _logic.Core.EmployeesFAULTS;
                    ArrayList employeesVACANCIES = _logic.Core.EmployeesVACANCIES;
                    ArrayList employeesABCENSES = _logic.Core.EmployeesABCENSES;
                    ArrayList employeesEXTRAHOURS = _logic.Core.EmployeesEXTRAHOURS;
                    ArrayList employeesOthers = _logic.Core.EmployeesOthers;
                    // Only schedulesUnfinishedCopy is handed over, not the full day list, and the
                    // called method also removes the not-started schedules from it.
                    _logic.Core.LoadEmployeesInfoBasedOnTheLastMovs(schedulesUnfinishedCopy, schedulesNotStarted, _logic.Core.DateToday,
                                                   ref employeesIN, ref employeesLATE, ref employeesLATEOUT,
                                                   ref employeesONBREAK, ref employeesFAULTS, ref employeesVACANCIES, ref employeesABCENSES, ref employeesEXTRAHOURS, ref employeesOthers);

                    //REMOVE OTHERS STATUS("not overwrite them")
                    foreach (var employeeId in employeesIN)
                    {
                        // From here on, each list takes precedence over the lists it strips, in
                        // the order IN, ONBREAK, EXTRAHOURS, VACANCIES, ABCENSES, FAULTS, LATE,
                        // LATEOUT, Others. Each loop changes only lists other than the one it
                        // walks, because changing the walked ArrayList would throw. employeesLATE
                        // is not stripped for IN or ONBREAK employees, so a late arrival appears
                        // in employeesIN and employeesLATE at once.
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }

                        if (employeesONBREAK.Contains(employeeId))
                        {
                            employeesONBREAK.Remove(employeeId);
                        }

                        if (employeesFAULTS.Contains(employeeId))
                        {
                            employeesFAULTS.Remove(employeeId);
                        }
                        if (employeesVACANCIES.Contains(employeeId))
                        {
                            employeesVACANCIES.Remove(employeeId);
                        }
                        if (employeesABCENSES.Contains(employeeId))
                        {
                            employeesABCENSES.Remove(employeeId);
                        }
                        if (employeesEXTRAHOURS.Contains(employeeId))
                        {
                            employeesEXTRAHOURS.Remove(employeeId);
                        }

                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }

                    // This loop does not remove from employeesIN; an employee in both lists was
                    // already taken out of employeesONBREAK by the loop above.
                    foreach (var employeeId in employeesONBREAK)
                    {
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesFAULTS.Contains(employeeId))
                        {
                            employeesFAULTS.Remove(employeeId);
                        }
                        if (employeesVACANCIES.Contains(employeeId))
                        {
                            employeesVACANCIES.Remove(employeeId);
                        }
                        if (employeesABCENSES.Contains(employeeId))
                        {
                            employeesABCENSES.Remove(employeeId);
                        }
                        if (employeesEXTRAHOURS.Contains(employeeId))
                        {
                            employeesEXTRAHOURS.Remove(employeeId);
                        }

                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }

                    // Extra hours outrank vacations, absences and faults, so an employee on an
                    // extra-hours entry is counted as working.
                    foreach (var employeeId in employeesEXTRAHOURS)
                    {
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesFAULTS.Contains(employeeId))
                        {
                            employeesFAULTS.Remove(employeeId);
                        }
                        if (employeesVACANCIES.Contains(employeeId))
                        {
                            employeesVACANCIES.Remove(employeeId);
                        }
                        if (employeesABCENSES.Contains(employeeId))
                        {
                            employeesABCENSES.Remove(employeeId);
                        }
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }

                    // Vacations outrank lateness, absences, faults and others. Example: an
                    // employee in both employeesVACANCIES and employeesLATE stays only in
                    // employeesVACANCIES.
                    foreach (var employeeId in employeesVACANCIES)
                    {
                        if (employeesLATE.Contains(employeeId))
                        {
                            employeesLATE.Remove(employeeId);
                        }
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesFAULTS.Contains(employeeId))
                        {
                            employeesFAULTS.Remove(employeeId);
                        }
                        if (employeesABCENSES.Contains(employeeId))
                        {
                            employeesABCENSES.Remove(employeeId);
                        }
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }

                    // Absences outrank lateness, faults and others.
                    foreach (var employeeId in employeesABCENSES)
                    {
                        if (employeesLATE.Contains(employeeId))
                        {
                            employeesLATE.Remove(employeeId);
                        }
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesFAULTS.Contains(employeeId))
                        {
                            employeesFAULTS.Remove(employeeId);
                        }
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }


                    // A fault removes the employee from employeesLATE, employeesLATEOUT and
                    // employeesOthers.
                    foreach (var employeeId in employeesFAULTS)
                    {
                        if (employeesLATE.Contains(employeeId))
                        {
                            employeesLATE.Remove(employeeId);
                        }
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }



                    // Late employees are taken out of employeesLATEOUT and employeesOthers.
                    foreach (var employeeId in employeesLATE)
                    {
                        if (employeesLATEOUT.Contains(employeeId))
                        {
                            employeesLATEOUT.Remove(employeeId);
                        }
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }

                    // employeesOthers keeps only employees who are in no other list that this
                    // cleanup checks.
                    foreach (var employeeId in employeesLATEOUT)
                    {
                        if (employeesOthers.Contains(employeeId))
                        {
                            employeesOthers.Remove(employeeId);
                        }
                    }



                    // These are the same objects already on Core unless the ref call replaced one,
                    // and assigning them back covers both cases.
                    _logic.Core.EmployeesIN = employeesIN;
                    _logic.Core.EmployeesLATE = employeesLATE;
                    _logic.Core.EmployeesLATEOUT = employeesLATEOUT;
                    _logic.Core.EmployeesONBREAK = employeesONBREAK;
                    _logic.Core.EmployeesFAULTS = employeesFAULTS;
                    _logic.Core.EmployeesVACANCIES = employeesVACANCIES;
                    _logic.Core.EmployeesABCENSES = employeesABCENSES;
                    _logic.Core.EmployeesEXTRAHOURS = employeesEXTRAHOURS;
                    _logic.Core.EmployeesOthers = employeesOthers;
                    // Set before the database write, so a failure in addStatisticsToDB keeps the
                    // new lists rather than putting the old ones back.
                    statisticsComplete = true;
                    string dateMinHour = string.Empty;


                    _logic.Core.addStatisticsToDB(_logic.Core.EmployeesIN, _logic.Core.EmployeesLATE, _logic.Core.EmployeesLATEOUT,
                                         _logic.Core.EmployeesFAULTS, _logic.Core.EmployeesONBREAK,
                                         _logic.Core.EmployeesVACANCIES, _logic.Core.EmployeesABCENSES,
                                         _logic.Core.EmployeesEXTRAHOURS, dateMinHour, _logic.Core.EmployeesOthers);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the database calls, is logged and not
                // rethrown, so the caller is not told that the run failed.
                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " Error calc statistics: " + e.Message, e);
                if (!statisticsComplete)
                {
                    // Puts back the previous run's lists. On the first run those are null, and ??
                    // then keeps the new, partly filled lists.
                    _logic.Core.EmployeesIN = previousLists[0] ?? _logic.Core.EmployeesIN;
                    _logic.Core.EmployeesLATE = previousLists[1] ?? _logic.Core.EmployeesLATE;
                    _logic.Core.EmployeesONBREAK = previousLists[2] ?? _logic.Core.EmployeesONBREAK;
                    _logic.Core.EmployeesLATEOUT = previousLists[3] ?? _logic.Core.EmployeesLATEOUT;
                    _logic.Core.EmployeesFAULTS = previousLists[4] ?? _logic.Core.EmployeesFAULTS;
                    _logic.Core.EmployeesEXTRAHOURS = previousLists[5] ?? _logic.Core.EmployeesEXTRAHOURS;
                    _logic.Core.EmployeesVACANCIES = previousLists[6] ?? _logic.Core.EmployeesVACANCIES;
                    _logic.Core.EmployeesABCENSES = previousLists[7] ?? _logic.Core.EmployeesABCENSES;
                    _logic.Core.EmployeesOthers = previousLists[8] ?? _logic.Core.EmployeesOthers;
                }
            }
            finally
            {
                // The finish message is logged whether the run succeeded or failed.
                Log.Info((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " Finish Recalc statistics " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

        }

        /// <summary>
        /// Appends each of the day's core schedule operations to the shared Operations list,
        /// skipping schedules whose operations are null. Operations must already exist;
        /// calcStatistics creates it before calling this. Each call appends, and nothing here
        /// checks for operations already in the list.
        /// </summary>
        public void AddNewOperations(DaysInformation newDay)
        {
            for (var a = 0; a < newDay.CoreSchedules.Count; a++)
            {
                CoreSchedules coreSchedule = (CoreSchedules)newDay.CoreSchedules[a];
                if (coreSchedule.Operations != null)
                {
                    Operations.AddRange(coreSchedule.Operations);
                }
            }
        }

        #endregion
    }
}
