/*
 * Turns clock punches into classified employee movements. NewMoviment checks a single punch
 * (future date, known device, the employee resolved from the enroll number, duplicates and minimum
 * interval) and then sends it to task, work-code, automatic-analysis or manual processing.
 * RecalcMovements reprocesses a day for one schedule. For employees limited to one, two or four
 * moves a day, it first rewrites which punches count as time or access movements and reloads them.
 * Each row not manually classified then goes back through NewMoviment in update mode. All database
 * access and parameters come from the shared _logic instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {


        /// <summary>
        /// Returns true only when the employee has a schedule for the date and the date is not a
        /// holiday, a vacation day or an absence. A null schedule is loaded here, and because it is
        /// passed by ref the caller gets it back for reuse. Without a schedule the method returns
        /// false before any holiday, vacation or absence lookup runs.
        /// </summary>
        public bool EmployeeHasScheduleAndIsNotHolidaysVacationOrAbsence(DateTime date, string idEmployees, ref Schedules schedule)
        {
            if (schedule == null) schedule = new Schedules(_logic, idEmployees, date, true, false, false, false);
            if (schedule == null || !schedule.EmployeeHasSchedule) { return false; }
            bool isHoliday = VerifyHolidays(date, idEmployees);
            bool isInVacations = IsEmployeeOnVacations(idEmployees, date, out _);
            // The absence is checked against the schedule's start and end of day and its Isento
            // flag, so a schedule must already be loaded at this point.
            bool isInAbsence = IsEmployeeOnAbsenceForDate(idEmployees, date, out DataTable dtFl, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, schedule.SchedulesDto.Isento);
            return !isHoliday && !isInVacations && !isInAbsence;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// drMovements is replaced with freshly loaded rows when a reclassification runs, so the
        /// loop below sees the updated time/access flags. Any exception is logged and swallowed.
        /// UPDATEs that already ran stay applied.
        /// </summary>
        public void RecalcMovements(DataRow[] drMovements, Schedules schedule, DateTime dateDay, EmployeeParameters employeeParameters)
        {
            try
            {
                // The three limits are tested in order one, two, four, so if several flags are set
                // the first one wins.
                if (employeeParameters != null && (employeeParameters.EmployeeParametersDto.OneMoveADay || employeeParameters.EmployeeParametersDto.TwoMovesADay || employeeParameters.EmployeeParametersDto.FourMovesADay))
                {
                    // Rows[0] is treated as the day's first punch and the last row as its last
                    // punch, so the row order of this result decides the classification.
                    DataTable dtMovements = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(schedule.IdEmployees, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, true);
                    if (dtMovements != null && dtMovements.Rows.Count > 0)
                    {
                        // All UPDATEs are collected into one script that runs once after the
                        // branches, with the date format set first.
                        StringBuilder sql = new StringBuilder();
                        sql.AppendLine("SET DATEFORMAT ymd;");
                        if (employeeParameters.EmployeeParametersDto.OneMoveADay)
                        {
                            // Only the first punch stays a time movement and every other one
                            // becomes access, e.g. three rows give time, access, access.
                            for (int i = 0; i < dtMovements.Rows.Count; i++)
                            {
                                sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '{(i == 0 ? 1 : 0)}', isAccessMoviment = '{(i == 0 ? 0 : 1)}' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[i]["idMoviments"])}'");
                            }
                        }
                        else if (employeeParameters.EmployeeParametersDto.TwoMovesADay)
                        {
                            for (int i = 0; i < dtMovements.Rows.Count; i++)
                            {
                                // The first and last rows become time movements and the middle
                                // ones access, e.g. four rows give 1,0,0,1. A single row is both
                                // first and last, so it stays time.
                                sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '{(i == 0 || i == (dtMovements.Rows.Count - 1) ? 1 : 0)}', isAccessMoviment = '{((i == 0 || i == (dtMovements.Rows.Count - 1)) ? 0 : 1)}' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[i]["idMoviments"])}'");
                            }
                        }
                        else if (employeeParameters.EmployeeParametersDto.FourMovesADay)
                        {
                            // The break-based split applies only with more than four punches and a
                            // schedule that has breaks. Otherwise every punch is marked as time.
                            if (dtMovements.Rows.Count > 4 && schedule.EmployeeHasSchedule && schedule.SchedulesDto.BreaksList.Count > 0)
                            {
                                // Collects the ids already marked as time so the final loop does
                                // not downgrade them to access. Overlapping breaks may add an id
                                // twice, which only repeats an identical UPDATE.
                                List<string> idMovementsList = new List<string>();
                                idMovementsList.Add(dtMovements.Rows[0]["idMoviments"].ToString());
                                idMovementsList.Add(dtMovements.Rows[dtMovements.Rows.Count - 1]["idMoviments"].ToString());
                                sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '1', isAccessMoviment = '0' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[0]["idMoviments"])}'");
                                sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '1', isAccessMoviment = '0' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[dtMovements.Rows.Count - 1]["idMoviments"])}'");
                                foreach (BreakDto breakDto in schedule.SchedulesDto.BreaksList)
                                {
                                    // Picks punches whose date falls inside the break window, with
                                    // both bounds inclusive, from StartEntryHour to StopExitHour.
                                    foreach (DataRow row in dtMovements.Select("date >= '" + utils.Shared.SharedUtils.DateTimeToString(breakDto.StartEntryHour, "yyyy-MM-dd HH:mm:ss") + "' AND date <= '" + utils.Shared.SharedUtils.DateTimeToString(breakDto.StopExitHour, "yyyy-MM-dd HH:mm:ss") + "'"))
                                    {
                                        idMovementsList.Add(row["idMoviments"].ToString());
                                        sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '1', isAccessMoviment = '0' WHERE idMoviments = '{EscapeSqlValue(row["idMoviments"])}'");
                                    }
                                }
                                // Every punch that is not first, last or inside a break becomes an
                                // access movement.
                                for (int i = 0; i < dtMovements.Rows.Count; i++)
                                {
                                    if (!idMovementsList.Contains(dtMovements.Rows[i]["idMoviments"].ToString()))
                                    {
                                        sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '0', isAccessMoviment = '1' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[i]["idMoviments"])}'");
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < dtMovements.Rows.Count; i++)
                                {
                                    sql.AppendLine($"UPDATE Moviments SET isTimeMoviment = '1', isAccessMoviment = '0' WHERE idMoviments = '{EscapeSqlValue(dtMovements.Rows[i]["idMoviments"])}'");
                                }
                            }
                        }
                        // Runs before the reload below so the reloaded rows carry the new flags.
                        _logic.DbMethods.ExecuteQueries(sql.ToString(), false);
                        // Reloads the rows for the schedule's employee and day interval. These
                        // replace the rows the caller passed in.
                        drMovements = _logic.DbMethods.GetAllEmployeesMovements(schedule.IdEmployees, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay).Select();
                    }
                }

                if (drMovements != null && drMovements.Length > 0)
                {
                    foreach (DataRow dr in drMovements)
                    {
                        string idDevice = dr["device"].ToString();
                        // Recalculation has no verification method from a device, so 0 is passed
                        // on.
                        int verifyMethod = 0;
                        DateTime date = Convert.ToDateTime(dr["date"]);
                        int enrollNumber = Convert.ToInt32(dr["number"]);
                        // The punch's direction as stored (an exit: 1, else 0), so that without
                        // automatic analysis an exit is not typed again as an entry.
                        int attState = SharedUtils.IsExitMovement(dr["movimentType"].ToString()) ? 1 : 0;
                        string workCode = dr["workCode"].ToString();
                        // Rows not manually classified are fully reprocessed. verifyOtherMovs is
                        // false, so no raw log, duplicate or minimum-interval check is done.
                        // update is true, tnaEvent is -1, and the row's employee id and name skip
                        // the enroll-number lookup. dateDay is used as the working day.
                        if (!Convert.ToBoolean(dr["manualyClassified"]))
                        {
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "main.Core.NewMoviment(idDevice, verifyMethod, date, enrollNumber, attState, false, workCode, true);");
                            Log.Debug(idDevice + " " + verifyMethod + " " + date + " " + enrollNumber + " " + attState + " " + false + " " + workCode + " " + true);
                            NewMoviment(idDevice, verifyMethod, date, enrollNumber, attState, false, workCode, true, -1, dr["idEmployees"].ToString(), dr["name"].ToString(), dateDay, schedule);
                        }
                        else
                        {
                            // Manually classified rows keep their classification and only have
                            // their parameters checked, using the stored latitude and longitude.
                            CheckMovementsParameters(dr["idEmployees"].ToString(), workCode, date, idDevice, dr["latitude"].ToString(), dr["longitude"].ToString(), schedule, true);
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Moviment manualyClassified");
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "idDevice: " + idDevice + " verifyMethod: " + verifyMethod + " date: " + date + " enrollNumber: " + enrollNumber + " attState: " + attState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }

        /// <summary>
        /// Returns false when the punch is ignored or an exception occurs. Otherwise it returns the
        /// result of the processor it routes to. pDate is the day used for the holiday and vacation
        /// checks, while a missing schedule is built from movementDate.
        /// </summary>
        public Boolean NewMoviment(string idDevice, int verifyMethod, DateTime movementDate, int enrollNumber, int attState, bool verifyOtherMovs, string workCode, bool update, int tnaEvent, string idEmployees = "", string nameEmployee = "", DateTime? pDate = null, Schedules schedule = null)
        {
            try
            {
                if (pDate == null) pDate = movementDate.Date;

                // Future punches are rejected only when this parameter is enabled.
                if (_logic.Parameters.ParametersDto.IgnoreMovimentsDateGreaterThanToday && movementDate > DateTime.Now)
                {
                    Log.Debug($"New moviment ignored. Date from device ({movementDate:yyyy-MM-dd HH:mm:ss}) is greater than today ({DateTime.Now:yyyy-MM-dd HH:mm:ss}), employee number: {enrollNumber}, idDevice: {idDevice}");
                    return false;
                }
                // The device must exist, and its row is read again below for the
                // exclusiveTaskDevice flag.
                DataTable dtDevice = _logic.DbMethods.getDevicesById(idDevice);
                if (dtDevice == null || dtDevice.Rows.Count == 0)
                {
                    Log.Debug("device not found: " + idDevice);
                    return false;
                }

                DataTable dtLastMovement = null;
                if (idEmployees == "")
                {
                    // se vier do device sem idEmployees entao tem de obter o idEmployees a partir do enrollNumber
                    DataTable dtEmployee = _logic.DbMethods.GetEmployeeFromDeviceNumber(enrollNumber, false);
                    // Falls back to the employee number only when the device-number lookup
                    // returned an empty table. A null result skips the fallback and leaves
                    // idEmployees empty.
                    if (dtEmployee != null && dtEmployee.Rows.Count == 0) dtEmployee = _logic.DbMethods.GetEmployeeFromNumber(enrollNumber, false, false);
                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        idEmployees = dtEmployee.Rows[0]["idEmployees"].ToString();
                        nameEmployee = dtEmployee.Rows[0]["name"].ToString();
                    }
                }
                if (idEmployees != "")
                {
                    // check if device is exclusive for tasks
                    if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) && !SharedUtils.IsWorkCodeMovement(workCode))
                    {
                        // A punch without a work code on such a device is given work code "11"
                        // before any later branch tests the work code.
                        workCode = "11";
                        Log.Debug("Device is exclusive for tasks");
                    }
                    // Last movement before this punch, used by the minimum-interval check. It is
                    // replaced further down on the time-movement path.
                    dtLastMovement = _logic.DbMethods.GetLastMovimentFromDateTime(1, idEmployees, movementDate);
                    // Only punches arriving as new readings are logged and screened. The raw log
                    // is written before the duplicate check, so rejected duplicates are still
                    // logged.
                    if (verifyOtherMovs)
                    {
                        _logic.DbMethods.AddMovimentsLogs(idEmployees, movementDate, movementDate.Day, movementDate.Month, movementDate.Year, verifyMethod, idDevice);
                        if (IsDuplicatedMoviment(movementDate, idEmployees, true))
                        {
                            Log.Debug($"Already exist movement in database, number: {enrollNumber}, date: {SharedUtils.DateTimeToString(movementDate, "yyyy-MM-dd HH:mm:ss")}, idDevice: {idDevice}");
                            return false;
                        }
                        if (IgnoreMinInterval(idEmployees, movementDate, dtLastMovement))
                        {
                            Log.Debug($"Already has moviment in tolerance, idEmployees: {idEmployees}, number: {enrollNumber}, date: {movementDate}");
                            return false;
                        }
                    }
                }
                else
                {
                    // With no employee resolved, the enroll number is handed to the task check
                    // instead of being processed as a movement.
                    return CheckIfTaskAsEmployee(enrollNumber.ToString(), movementDate);
                }
                // Holiday and vacation are evaluated for pDate, which during recalculation is the
                // day being recalculated rather than the punch's own date.
                bool isHoliday = VerifyHolidays(pDate.Value, idEmployees);
                bool isInVacations = IsEmployeeOnVacations(idEmployees, pDate.Value, out _);
                if (schedule == null) schedule = new Schedules(_logic, idEmployees, movementDate, true, false, false, true);
                // Parameter checks run for every resolved punch before routing, with empty
                // coordinates.
                CheckMovementsParameters(idEmployees, workCode, movementDate, idDevice, "", "", schedule, true);
                // With this parameter on, punches without a work code are handled by the work-code
                // classification path instead of the normal flow.
                if (_logic.Parameters.ParametersDto.TimeMovementsClassifiedWithWorkCode && !SharedUtils.IsWorkCodeMovement(workCode))
                {
                    return ProcessTimeMovementsClassifiedWithWorkCode(enrollNumber.ToString(), workCode, update, movementDate, idEmployees, nameEmployee, schedule, idDevice, tnaEvent);
                }
                else
                {
                    DataTable dtWorkCode = _logic.DbMethods.getReasonsByCode(workCode);
                    // A work-code punch with no matching reason row is a task movement. Codes that
                    // match a reason continue to the time path with that row.
                    if ((dtWorkCode == null || dtWorkCode.Rows.Count == 0) && SharedUtils.IsWorkCodeMovement(workCode))
                    {
                        return ProcessTaskMovement(idEmployees, workCode, movementDate, idDevice, nameEmployee, schedule, tnaEvent, update);
                    }
                    else
                    {
                        // Searches from the start of the scheduled day up to one second before the
                        // punch, so a punch already stored at movementDate, as during
                        // recalculation, is not found as its own predecessor.
                        dtLastMovement = _logic.DbMethods.GetLastTimeMovementFromInterval(1, idEmployees, schedule.SchedulesDto.StartOfDay, movementDate.AddSeconds(-1));
                        // Only the manual path receives attState. The automatic path works out the
                        // direction itself.
                        if (_logic.Parameters.ParametersDto.AutomaticAnalyseMovs)
                        {
                            return ProccessAutomaticAnalyseMovements(schedule, isInVacations, isHoliday, idEmployees, movementDate, dtLastMovement, update, nameEmployee, idDevice, workCode, tnaEvent, enrollNumber, dtWorkCode);
                        }
                        else
                        {
                            return ProccessManualMovements(schedule, isInVacations, isHoliday, idEmployees, movementDate, dtLastMovement, update, nameEmployee, idDevice, workCode, tnaEvent, attState, enrollNumber, dtWorkCode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Error processing new moviment: {ex.Message}", ex);
            }
            // Every path inside the try returns, so this line is reached only after an exception.
            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "New movement end: idDevice: " + idDevice + "; enrollNumber: " + enrollNumber + "; date: " + movementDate);
            return false;
        }
    }
}
