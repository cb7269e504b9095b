/*
 * Decides how a clock reading with a work code is stored. It can become an entry or exit, a task
 * start or stop, or a task reading moved onto the employee movement just before it.
 * ProcessTaskMovement reads the employee's last exterior-work movement and toggles the task
 * between start and stop. When a different task is still open, it first closes that task unless
 * simultaneous tasks are allowed. In each branch the update flag picks UpdateMovement over
 * AddMovement, while IgnoreMinInterval and IsDuplicatedMoviment check neighbouring or existing
 * movements.
 */
using System;
using System.Data;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Core class for time track operations
    /// </summary>
    public partial class Core
    {
        /// <summary>
        /// Main logic instance
        /// </summary>

        /// <summary>
        /// Check if enroll number is a task as employee
        /// </summary>
        /// <param name="enrollNumber"></param>
        /// <param name="movementDate"></param>
        /// <returns></returns>
        private bool CheckIfTaskAsEmployee(string enrollNumber, DateTime movementDate)
        {
            // Without this parameter nothing is looked up, and the method goes straight to the
            // warning and returns false.
            if (_logic.Parameters.ParametersDto.TasksAreExportedAsEmployees)
            {
                // The enroll number is looked up as a task code; any row means the reading came
                // from a task registered to act as an employee.
                var dt = _logic.DbMethods.getTaskManagementByCode(enrollNumber);
                
                // there is a task marked as employee
                if (dt != null && dt.Rows.Count > 0)
                {
                    // get the employee movement before the task movement
                    var dtempMovBeforeTask = _logic.DbMethods.GetLastMovimentsExclusiveOfTaskdevices(1, movementDate.AddSeconds(-_logic.Parameters.ParametersDto.ToleranceForAssigningTasksToEmployees), movementDate);
                    // The query above takes one movement from a non-task device, inside a window
                    // that ends at the task reading and starts
                    // ToleranceForAssigningTasksToEmployees seconds earlier; e.g. a tolerance of
                    // 30 with a reading at 10:00:30 searches 10:00:00 to 10:00:30. The work code
                    // update runs only when such a row exists, and a negative result from it stops
                    // the reassignment.
                    if (dtempMovBeforeTask != null && dtempMovBeforeTask.Rows.Count > 0 && _logic.DbMethods.updateMovimentWorkCode(dtempMovBeforeTask.Rows[0]["idMoviments"].ToString(), enrollNumber) >= 0)
                    {
                        // Replays the found employee movement through NewMoviment with the task
                        // code as its work code, reusing that movement's device, date, number,
                        // employee ID and name.
                        NewMoviment(dtempMovBeforeTask.Rows[0]["device"].ToString(), 0, Convert.ToDateTime(dtempMovBeforeTask.Rows[0]["date"]), Convert.ToInt32(dtempMovBeforeTask.Rows[0]["number"]), 0, false, enrollNumber, true, -1, dtempMovBeforeTask.Rows[0]["idEmployees"].ToString(), dtempMovBeforeTask.Rows[0]["name"].ToString(), null, null);
                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Moviment from employee " + dtempMovBeforeTask.Rows[0]["number"] + " updated to WorkCode " + enrollNumber + " on date " + dtempMovBeforeTask.Rows[0]["date"]);
                        return true;
                    }
                }
            }
            // Reached when the parameter is off, the task code is unknown, no employee movement
            // falls in the window, or the work code update returns a negative value; type 1 logs
            // it at warning level.
            AddLogInformation("Error selecting employee id from database in enrollNumber: " + enrollNumber.ToString(), 1);
            return false;
        }

        /// <summary>
        /// Process the movements that are classified as entry/exit
        /// </summary>
        /// <param name="enrollNumber"></param>
        /// <param name="workCode"></param>
        /// <param name="update"></param>
        /// <param name="movementDate"></param>
        /// <param name="idEmployees"></param>
        /// <param name="nameEmployee"></param>
        /// <param name="schedule"></param>
        /// <param name="idDevice"></param>
        /// <param name="tnaEvent"></param>
        /// <returns></returns>
        public bool ProcessTimeMovementsClassifiedWithWorkCode(string enrollNumber, string workCode, bool update, DateTime movementDate, string idEmployees, string nameEmployee, Schedules schedule, string idDevice, int tnaEvent)
        {
            Log.Debug("Movement (entry/exit) classified with work code " + enrollNumber);

            string idMoviments;
            // Only the odd codes 1 to 9 are entries; every other value, including an empty code or
            // an odd number such as 11, is handled as an exit.
            if (workCode == "1" || workCode == "3" || workCode == "5" || workCode == "7" || workCode == "9")
            {
                // In update mode UpdateMovement gets the schedule object and the movement type; in
                // add mode a new record is written with the schedule ID, device, a descriptive
                // text and the work code.
                if (update)
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "classified with task scheduleIN");
                    idMoviments = UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, null);
                }
                else
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "classified with task scheduleIN");
                    idMoviments = AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " task classified: " + movementDate.ToString(), workCode, tnaEvent, null, "");
                }
            }
            else
            {
                if (update)
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "classified with task scheduleOUT");
                    idMoviments = UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, null);
                }
                else
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "classified with task scheduleOUT");
                    idMoviments = AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " task classified: " + movementDate.ToString(), workCode, tnaEvent, null, "");
                }
            }
            // Both helpers return a movement ID as a string; "-1", "" and "0" are read as no
            // record, so only a real ID is marked manually classified and gives true.
            if (idMoviments != "-1" && idMoviments != "" && idMoviments != "0")
            { 
                _logic.DbMethods.updateManualyClassified(idMoviments); 
                return true; 
            }
            return false;
        }

        /// <summary>
        /// Execute the task movement
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="workCode"></param>
        /// <param name="movementDate"></param>
        /// <param name="idDevice"></param>
        /// <param name="nameEmployee"></param>
        /// <param name="schedule"></param>
        /// <param name="tnaEvent"></param>
        /// <param name="update"></param>
        /// <returns></returns>
        public bool ProcessTaskMovement(string idEmployees, string workCode, DateTime movementDate, string idDevice, string nameEmployee, Schedules schedule, int tnaEvent, bool update)
        {
            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "workCode: " + workCode);
            // Fetches the single latest exterior-work movement before movementDate; its type and
            // work code decide whether this reading opens or closes a task.
            var dt = _logic.DbMethods.GetLastMovimentFromDateTimeExteriorWork(1, idEmployees, movementDate);
            
            if (dt.Rows.Count > 0)
            {
                var dtMovDateTemp = Convert.ToDateTime(dt.Rows[0]["date"]);

                // A previous movement outside the current schedule day is dropped when the new
                // reading is past the day's start. A task left open on an earlier day then leads
                // to a fresh start. E.g. last movement yesterday at 17:00 and a reading today at
                // 08:00 after a 06:00 start of day gives a task start.
                if (dtMovDateTemp < schedule.SchedulesDto.StartOfDay || dtMovDateTemp > schedule.SchedulesDto.EndOfDay)
                {
                    if (movementDate > schedule.SchedulesDto.StartOfDay)
                    { dt.Rows.Clear(); } //force enter in the next if because its a new day
                }
            }

            // With no usable previous movement, the reading always becomes a task start and the
            // method returns true.
            if (dt.Rows.Count == 0) 
            {
                if (update)   
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "updateMove(schedule.SchedulesDto.IdSchedules.ToString(), date, idEmployee, logic.Oids.oidMovimentsTypeTaskStart);");
                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeTaskStart, schedule, null);
                }
                else
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "workExteriorIN");
                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeTaskStart, idDevice, string.Empty, "Employee -" + nameEmployee + " Work exterior IN on date: " + movementDate.ToString(), workCode, tnaEvent, null, "");
                        
                }  
                return true;
            }

            var movType = dt.Rows[0]["movimentType"].ToString();
            var workType = dt.Rows[0]["workCode"].ToString();

            // isTask means the reading repeats the last movement's work code; isOut means that
            // last movement left a task open, being either an exit to exterior work or a task
            // start.
            var isTask = workType == workCode;
            var isOut = movType == Oids.oidMovimentsTypeExitToExteriorWork || movType == Oids.oidMovimentsTypeTaskStart;

            if (isTask)
            {
                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + (isOut ? "task stop" : "task start"));
                if (update)
                {
                    // The same code toggles: an open task is stopped and a closed one is started
                    // again.
                    UpdateMovement(movementDate, idEmployees, isOut ? Oids.oidMovimentsTypeTaskStop : Oids.oidMovimentsTypeTaskStart, schedule, null);
                }
                else
                {
                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), isOut ? Oids.oidMovimentsTypeTaskStop : Oids.oidMovimentsTypeTaskStart, idDevice, string.Empty, "Employee - " + nameEmployee + " Work exterior " + ((isOut) ? "OUT" : "IN") + " on date: " + movementDate.ToString(), workCode, tnaEvent, null, "");
                }

                // When TimeIgnoreTaskMovs is above zero, the employee's work-code movements from
                // that many minutes before movementDate up to it are fetched. If two or more come
                // back, every returned row is flagged ignored; e.g. with 5 minutes, readings at
                // 09:57 and 10:00 both fall in the window.
                if (_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs > 0)
                {
                    var movimentsToIgnore = _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees, movementDate.AddMinutes(-_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs), movementDate);
                    if (movimentsToIgnore.Rows.Count > 1)
                    {
                        foreach (DataRow dr in movimentsToIgnore.Rows)
                        {
                            _logic.DbMethods.setMovimentIgnored(dr["idMoviments"].ToString(), true);
                        }
                    }
                }
                return true;
            }
            else                                        // Caso trocou de tarefa //
            {
                // A different code while a task is open: the old task is closed before the new one
                // starts.
                if (isOut)
                {
                    // The stop is placed one second earlier so it precedes the new start; e.g.
                    // open task A and a reading for B at 10:00:00 write stop A at 09:59:59, then
                    // start B at 10:00:00.
                    var closeWorkCodePreviousDateTime = movementDate.AddSeconds(-1);
                    
                    // checks if not allowMultipleTasksSimultaneously, in that case it will close the previous task
                    if (!_logic.Parameters.ParametersDto.AllowMultipleTasksSimultaneously)
                    {
                        // This stop is added even in update mode, and it carries the previous
                        // movement's work code, not the new one.
                        AddMovement(closeWorkCodePreviousDateTime, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeTaskStop, idDevice, string.Empty, "Employee - " + nameEmployee + " Work exterior OUT on date: " + movementDate, workType, tnaEvent, null, "");
                    }

                    // If the ignored interval
                    if (_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs > 0)
                    {
                        // Same ignore rule as for a repeated code, but the window ends at the stop
                        // time one second before the reading.
                        var movimentsToIgnore = _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployees, closeWorkCodePreviousDateTime.AddMinutes(-_logic.Parameters.ParametersDto.TimeIgnoreTaskMovs), closeWorkCodePreviousDateTime);
                        if (movimentsToIgnore.Rows.Count > 1)
                        {
                            foreach (DataRow dr in movimentsToIgnore.Rows)
                            {
                                _logic.DbMethods.setMovimentIgnored(dr["idMoviments"].ToString(), true);
                            }
                        }
                    }
                }
            }
            // Reached only when the work code changed, whether or not the old task was open; the
            // new code is always started.
            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Task Start");
            if (update)
            {
                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeTaskStart, schedule, null);
            }
            else
            {
                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeTaskStart, idDevice, string.Empty, "Employee - " + nameEmployee + " Work exterior IN on date: " + movementDate.ToString(), workCode, tnaEvent, null, "");
            }
            return true;
        }

        /// <summary>
        /// Add log information
        /// </summary>
        /// <param name="text"></param>
        /// <param name="type"></param>
        public void AddLogInformation(string text, int type)
        {
            // The type selects the level: 0 debug, 1 warning, 2 fatal, anything else info. The
            // message gets the account ID and a space in front when the account ID is not empty.
            switch (type)
            {
                case 0:
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + text);
                    break;
                case 1:
                    Log.Warn((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + text);
                    break;
                case 2:
                    Log.Fatal((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + text);
                    break;
                default:
                    Log.Info((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + text);
                    break;
            }
        }

        /// <summary>
        /// Check if the movement is between the minimum time interval
        /// </summary>
        /// <param name="idEmployee"></param>
        /// <param name="date"></param>
        /// <param name="lastMov"></param>
        /// <returns></returns>
        public bool IgnoreMinInterval(string idEmployee, DateTime date, DataTable lastMov)
        {
            // The next movement after date is fetched before the null checks; a null lastMov or
            // nextMov skips both interval tests and returns false.
            var nextMov = _logic.DbMethods.GetNextMovimentFromDateTime(1, idEmployee, date);
            if (lastMov == null || nextMov == null) return false;
            
            if (lastMov.Rows.Count != 0)
            {
                var lastMovIn = Convert.ToDateTime(lastMov.Rows[0]["date"]);
                // A reading at or within TimeBetweenMovs minutes after the last one is ignored;
                // e.g. with 2 minutes and the last movement at 08:00, a reading at 08:01:30
                // returns true.
                var limitLastMovIn = lastMovIn.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenMovs);
                if (date <= limitLastMovIn)
                {
                    Log.Debug("ApplicationCore (NewMoviment) - Ignored Moviment - time bettween movs(" + _logic.Parameters.ParametersDto.TimeBetweenMovs + ") DateMOV ->" + date + " || lastMovDate ->" + lastMovIn);

                    return true;
                }
            }

            // Otherwise the reading is also ignored when it falls within TimeBetweenMovs minutes
            // before the next one; e.g. next at 08:10 with 2 minutes, a reading at 08:08 or later
            // returns true and 08:07 returns false.
            if (nextMov.Rows.Count == 0) return false;
            var nextMovIn = Convert.ToDateTime(nextMov.Rows[0]["date"]);
            var limitNextMovIn = nextMovIn.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenMovs);
            if (date < limitNextMovIn) return false;
            Log.Debug("ApplicationCore (NewMoviment) - Ignored Moviment Next - time bettween movs(" + _logic.Parameters.ParametersDto.TimeBetweenMovs + ") DateMOV ->" + date + " || nextMovDate ->" + nextMovIn);

            return true;
        }

        /// <summary>
        /// Check if the movement already exists for the employee
        /// </summary>
        /// <param name="date">date to check</param>
        /// <param name="idEmployee">employee id</param>
        /// <param name="checkAll">check all movements (regardless of the time interval)</param>
        /// <returns></returns>
        public bool IsDuplicatedMoviment(DateTime date, string idEmployee, bool checkAll)
        {
            // An employee ID of "0" never counts as duplicated, and no query is made for it.
            if (idEmployee == "0") return false;

            DataTable dt;

            // checkAll picks GetMovimentInDB and otherwise GetMoviment; in both cases any returned
            // row means a duplicate, while null or an empty table means none.
            if (checkAll)
            {
                dt = _logic.DbMethods.GetMovimentInDB(idEmployee, date);
            }
            else
            {
                dt = _logic.DbMethods.GetMoviment(idEmployee, date);
            }
            if (dt is null || dt.Rows.Count <= 0) 
            {
                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "IsDuplicatedMoviment has return false");
                return false;
            }
            
            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "IsDuplicatedMoviment has return true");
            return true;
        }
    }
}
