/*
 * Records clock movements and reclassifies movements already stored. AddMovement stops with "-1"
 * when IsDuplicatedMoviment reports the punch. Otherwise it may file a contingency absence for a
 * late first entry or an early last exit made with a work code. It then decides from the device
 * row and the employee's other movements whether the punch counts as time, access or both, checks
 * it against the schedule's allowed span, and inserts it. UpdateMovement starts from a stored
 * movement, rewrites its type and repeats the approval, contingency and time/access decisions,
 * which may also demote neighbouring movements. Both go through the shared _logic object for
 * database calls, global parameters and per-employee parameter overrides.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using time.track.logic.Dtos;
using System.Data;
using time.track.utils;
using System.Linq;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        #region Done

        /// <summary>
        /// Returns the string that addMoviment returns. It returns "-1" when the punch counts as a
        /// duplicate or when an exception reaches the outer catch. employeeName, infoString and
        /// justification are only written to the debug log. photo, idDevice and workCode go through
        /// to the insert. Only the first row of dtReason is used, and only for its idReasons value.
        /// </summary>
        public string AddMovement(DateTime date, string idEmployee, string employeeName, string idSchedule, string moveType, string idDevice, string photo, string infoString, string workCode, int tnaEvent, DataTable dtReason, string justification = "")
        {
            try
            {
                Shared.Log.Debug($"addMove, date: {date}, idEmployee: {idEmployee}, employeeName: {employeeName}, idSchedule: {idSchedule}, moveType: {moveType}, idDevice: {idDevice}, photo: {photo}, infoString: {infoString}, workCode: {workCode}, tnaEvent: {tnaEvent}, justification: {justification}");

                // The duplicate check runs first, so a repeated punch writes neither an absence
                // nor a movement. Control then falls through to the final return of "-1".
                if (!IsDuplicatedMoviment(date, idEmployee, true))
                {
                    #region Contingency reason
                    // The contingency absence applies only when all of these hold: the punch has a
                    // work code, it is tied to a real schedule (neither the default schedule oid
                    // nor "-1"), and the reason table has at least one row.
                    if (SharedUtils.IsWorkCodeMovement(workCode) && idSchedule != Oids.oidSchedules && idSchedule != "-1" && dtReason != null && dtReason.Rows.Count > 0)
                    {

                        Schedules s = new Schedules(_logic, idSchedule);
                        DateTime start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                        DateTime end = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                        // The schedule day starts at HourToChangeDay on the punch's calendar day
                        // and moves back one day when StartPreviousDay is set. It ends one second
                        // before the next start. Example: HourToChangeDay 04:00 gives 04:00 to
                        // 03:59:59 the next day. With StartPreviousDay the window runs from 04:00
                        // the day before to 03:59:59 on the punch's day.
                        start = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.HourToChangeDay.Hour, s.SchedulesDto.HourToChangeDay.Minute, 0);
                        if (s.SchedulesDto.StartPreviousDay)
                            start = start.AddDays(-1);
                        end = start.AddDays(1).AddSeconds(-1);

                        // Entry and exit are placed on the punch's calendar day without the shift
                        // into the schedule day that the approval block applies further down.
                        var entryDate = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.EntryHour.Hour, s.SchedulesDto.EntryHour.Minute, s.SchedulesDto.EntryHour.Second);
                        var exitDate = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.ExitHour.Hour, s.SchedulesDto.ExitHour.Minute, s.SchedulesDto.ExitHour.Second);

                        if (SharedUtils.IsEntryMovement(moveType, false)) //Verify if we need to add contingency reason because employee has algering in entry
                        {
                            // An entry counts as late only when no movement without a work code
                            // exists from the schedule-day start up to one second before the
                            // punch, so it must be the first punch of that day.
                            var prevMovs = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, date.AddSeconds(-1), false);
                            // Example: entry hour 09:00, punch at 09:25 and no earlier punch
                            // qualifies. A punch at 08:55, or any earlier punch in the schedule
                            // day, skips the absence.
                            if (prevMovs != null && prevMovs.Rows.Count == 0 && date > entryDate)
                            {
                                // Existing absences are searched with ten minutes added on each
                                // side of the gap, 08:50 to 09:35 in the example. An absence lying
                                // close to the gap, not only one inside it, therefore blocks a new
                                // one.
                                var marginPlus = entryDate.AddMinutes(-10);
                                var marginLess = date.AddMinutes(10);
                                
                                var ba = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, marginPlus, marginLess);
                                if (ba == null || ba.Rows.Count == 0) //No absences, apply contingency reason
                                {
                                    // CheckReasonsContingent returns an empty string when the
                                    // reason may be applied to the gap from entry hour to punch.
                                    // Any other text skips the absence quietly.
                                    if (CheckReasonsContingent(idEmployee, "", dtReason.Rows[0]["idReasons"].ToString(), entryDate, date, false, true, false) == "")
                                    {
                                        // The absence covers exactly entry hour to punch time,
                                        // 09:00 to 09:25 in the example. The new id returned in
                                        // absenceID is not used afterwards.
                                        ProcessAbsencesToDB(idEmployee, entryDate, date, dtReason.Rows[0]["idReasons"].ToString(), "", true, true, "-1", false, "", true, true, out var absenceID, "", "");
                                    }
                                }
                            }
                        }
                        else if (SharedUtils.IsExitMovement(moveType, false)) //Verify if we need to add contingency reason because employee has algering in exit
                        {
                            // This mirrors the entry case. An exit counts as early only when no
                            // movement without a work code follows it, from one second after the
                            // punch up to the schedule-day end.
                            var prevMovs = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, date.AddSeconds(1), end, false);
                            // Example: exit hour 18:00 and a last punch at 17:40 qualify. Existing
                            // absences are searched from 17:30 to 18:10, and the absence would
                            // cover 17:40 to 18:00.
                            if (prevMovs != null && prevMovs.Rows.Count == 0 && date < exitDate) 
                            {
                                var marginPlus = date.AddMinutes(-10);
                                var marginLess = exitDate.AddMinutes(10);
                                
                                var ba = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, marginPlus, marginLess);
                                if (ba == null || ba.Rows.Count == 0) //No absences, apply contingency reason
                                {
                                    if (CheckReasonsContingent(idEmployee, "", dtReason.Rows[0]["idReasons"].ToString(), date, exitDate, false, true, false) == "")
                                    {
                                        // The arguments match the entry case, with the range
                                        // reversed to run from punch time to exit hour.
                                        ProcessAbsencesToDB(idEmployee, date, exitDate, dtReason.Rows[0]["idReasons"].ToString(), "", true, true, "-1", false, "", true, true, out var absenceID, "", "");
                                    }
                                }
                            }
                        }
                    }
                    #endregion Contingency reason

                    // Both flags are stored with the movement. Every path below assigns both
                    // before the insert, and later steps may still change them.
                    bool isTimeMovement;
                    bool isAccessMovement;
                    // insertedByAccessDevice comes from the device column allMovsTimeAndAccess.
                    // When it is true and AccessTimeMovimentWithWorkCode is off, a punch that is
                    // both time and access keeps both flags.
                    bool insertedByAccessDevice = false;
                    // Both device flags default to true. An unknown device, or a flag column that
                    // Convert.ToBoolean cannot read (see the empty catches below), therefore
                    // leaves the punch as time and access.
                    bool isAccessDevice = true;
                    bool isTimeDevice = true;
                    // When the device id returns no row, typeDevice keeps this default. That value
                    // is not in the device-type list below, so the flags come from the two
                    // defaults.
                    var typeDevice = Oids.oidDevicesType; //time
                    var tableDevice = _logic.DbMethods.getDevicesById(idDevice);
                    if (tableDevice != null && tableDevice.Rows.Count > 0)
                    {
                        typeDevice = tableDevice.Rows[0]["type"].ToString();
                        try
                        {
                            isAccessDevice = Convert.ToBoolean(tableDevice.Rows[0]["isAccessDevice"]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            isTimeDevice = Convert.ToBoolean(tableDevice.Rows[0]["isTimeDevice"]);
                        }
                        catch
                        {
                        }

                        // This read is not wrapped in a try. A value Convert.ToBoolean rejects
                        // reaches the outer catch, and the method returns "-1" without inserting.
                        insertedByAccessDevice = Convert.ToBoolean(tableDevice.Rows[0]["allMovsTimeAndAccess"]);
                    }
                    // insertType stays 0 unless the schedule-day check below makes the punch the
                    // first or last time punch of the day, which sets it to 1.
                    var insertType = 0;

                    // For these device types, tnaEvent decides the flags instead of the device's
                    // own flags. The one exception is a time-only device, which forces time.
                    if (
                        typeDevice == Oids.oidDevicesTypeSuprema2 ||
                        typeDevice == Oids.oidDevicesTypeSupremaBioEntry ||
                        typeDevice == Oids.oidDevicesTypeSupremaBioEntryW ||
                        typeDevice == Oids.oidDevicesTypeSupremaBiolite ||
                        typeDevice == Oids.oidDevicesTypeSupremaBiostation ||
                        typeDevice == Oids.oidDevicesTypeSupremaBiostation2 ||
                        typeDevice == Oids.oidDevicesTypeSupremaDStation ||
                        typeDevice == Oids.oidDevicesTypeSupremaFacestation ||
                        typeDevice == Oids.oidDevicesTypeSupremaXPass ||
                        typeDevice == Oids.oidDevicesTypeSupremaXPassSlim ||
                        typeDevice == Oids.oidDevicesTypeSupremaXStation
                    )
                    {
                        // A negative tnaEvent makes the punch both time and access.
                        if (tnaEvent < 0)
                        {
                            isTimeMovement = true;
                            isAccessMovement = true;
                        }
                        else
                        {
                            // && binds tighter than ||, so the test is tnaEvent 0, or tnaEvent 1,
                            // or a time-only device. Example: tnaEvent 5 on a device flagged both
                            // time and access gives access only. The same event on a time-only
                            // device gives time only.
                            if (tnaEvent == 0 || tnaEvent == 1 || isTimeDevice && !isAccessDevice)
                            {
                                isTimeMovement = true;
                                isAccessMovement = false;
                            }
                            else
                            {
                                isTimeMovement = false;
                                isAccessMovement = true;
                            }
                        }
                    }
                    else
                    {
                        // Other devices copy their own flags. Only the case where both flags are
                        // set is refined below.
                        isTimeMovement = isTimeDevice;
                        isAccessMovement = isAccessDevice;

                        try
                        {
                            if (isTimeMovement && isAccessMovement)
                            {
                                // When AccessTimeMovimentWithWorkCode is set, the work code alone
                                // decides and no other movement is looked at.
                                if (_logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                                {
                                    // Work codes "0", "1", empty and "-1" count as none. Any other
                                    // code makes the punch access only and rewrites moveType to
                                    // access allowed, which is the type addMoviment then stores.
                                    if (workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                                    {
                                        isTimeMovement = false;
                                        moveType = Oids.oidMovimentsTypeAccessAllowed;
                                    }
                                    else
                                    {
                                        // isAccessMovement stays true here, so the punch is saved
                                        // as both time and access.
                                        isTimeMovement = true;
                                    }
                                }
                                else if (!insertedByAccessDevice) //If Movs must be  time or access, not both, update Movement to time movement
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "moviment classified with time and access");
                                    // From this point the punch is access only, unless one of the
                                    // checks below sets isTimeMovement back to true.
                                    isTimeMovement = false;

                                    // Without a usable schedule the window is the calendar day,
                                    // from midnight to 23:59:59. With a schedule it is the
                                    // schedule day, computed as in the contingency block.
                                    var start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                    var end = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                    if (idSchedule != Oids.oidSchedules && idSchedule != "-1")
                                    {
                                        var s = new Schedules(_logic, idSchedule);
                                        start = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.HourToChangeDay.Hour, s.SchedulesDto.HourToChangeDay.Minute, 0);
                                        if (s.SchedulesDto.StartPreviousDay)
                                            start = start.AddDays(-1);
                                    }
                                    end = start.AddDays(1).AddSeconds(-1);

                                    // A positive TimeBetweenAccessMovs switches from the
                                    // first/last rule to a proximity rule around the punch.
                                    if (_logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)//If Time > 0, search for movements to insert access in selected period of time
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs.ToString());
                                        // Example: TimeBetweenAccessMovs 5 and a punch at 12:00
                                        // give a search from 11:55 to 12:05.
                                        var ds = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(idEmployee, date.AddMinutes(-_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), date.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), true, date);
                                        if (ds != null && ds.Rows.Count > 0)
                                        {
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                                            // Every movement found is rewritten as access only
                                            // with insertType 0. The new punch also stays access
                                            // only, because isTimeMovement remains false.
                                            foreach (DataRow row in ds.Rows)
                                            {
                                                _logic.DbMethods.updateMovimentInsertType(row["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                            }
                                        }
                                        else
                                        {
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                                            // With no neighbour in the window, the punch keeps
                                            // both flags, but insertType stays 0.
                                            isTimeMovement = true;
                                        }
                                    }
                                    else
                                    {
                                        // Without a proximity window, only the first and last
                                        // punches of the schedule day count as time. Row 0 is
                                        // taken as the earliest and the last row as the latest, so
                                        // the query must return rows in ascending date order.
                                        var ds = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, end, false);
                                        if (ds.Rows.Count > 0)
                                        {
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Employee has moviments in the schedule");
                                            DateTime dateFirstMoviment = Convert.ToDateTime(ds.Rows[0]["date"]);
                                            DateTime dateLastMoviment = Convert.ToDateTime(ds.Rows[ds.Rows.Count - 1]["date"]);
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "dateFirstMoviment:" + dateFirstMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "dateLastMoviment:" + dateLastMoviment.ToString("yyyy-MM-dd HH:mm:ss"));
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "date:" + date.ToString("yyyy-MM-dd HH:mm:ss"));
                                            // Example: stored punches at 09:00 and 18:00, both
                                            // with insertType 1. A new punch at 08:50 becomes time
                                            // with insertType 1, and the 09:00 row is demoted to
                                            // access only.
                                            if (date < dateFirstMoviment)
                                            {
                                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Moviment before first moviment, this will be time moviment");
                                                isTimeMovement = true;
                                                insertType = 1;
                                                // When the first and last dates are equal, there is
                                                // a single stored time. Once the new punch is
                                                // earlier, that time becomes the latest, so it keeps
                                                // its time flag.
                                                if (ds.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)
                                                {
                                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Update first moviment, remove time moviment");
                                                    _logic.DbMethods.updateMovimentInsertType(ds.Rows[0]["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                                }
                                            }
                                            else if (date > dateLastMoviment)
                                            {
                                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Moviment after last moviment, this will be time moviment");
                                                isTimeMovement = true;
                                                insertType = 1;
                                                // The same rule as for the first row applies: only a
                                                // last row with insertType 1 whose date differs from
                                                // the first is demoted.
                                                if (ds.Rows[ds.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment)
                                                {
                                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Update last moviment, remove time moviment");
                                                    _logic.DbMethods.updateMovimentInsertType(ds.Rows[ds.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This is the first punch of the schedule day, so it
                                            // is stored as time with insertType 1.
                                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Does not exist moviments, this will be time moviment");
                                            isTimeMovement = true;
                                            insertType = 1;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions in the classification are logged here and the insert
                            // still runs. The flags keep whatever values they had when the
                            // exception was thrown, for example time false after the step that
                            // clears it.
                            Shared.Log.Error(ex.Message ?? "", ex);
                        }
                    }

                    // Approval defaults to true. It is cleared only for a schedule other than the
                    // default oid, when the approval rule applies.
                    var isApproved = true;
                    if (idSchedule != Oids.oidSchedules)
                    {
                        var requiredApprovalMovementsOutsideSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                        var dv = _logic.DbMethods.getEmployee(idEmployee, false);
                        // Per-employee parameters are read only when the employee row has
                        // differentParameters set. If several rows are named
                        // requiredApprovalMovementsOutsideSchedule, the last one read wins.
                        // GetBool gets true as its second argument here.
                        if (dv != null && dv.Rows.Count > 0 && Convert.ToBoolean(dv.Rows[0]["differentParameters"]))
                        {
                            var dt = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    if (dt.Rows[j]["name"].ToString() == "requiredApprovalMovementsOutsideSchedule")
                                    {
                                        requiredApprovalMovementsOutsideSchedule = SharedUtils.GetBool(dt.Rows[j]["value"], true);
                                    }
                                }
                            }
                        }
                        if (requiredApprovalMovementsOutsideSchedule)
                        {
                            Schedules s = new Schedules(_logic, idSchedule);
                            // Schedules marked Isento skip the span check, so their punches stay
                            // approved.
                            if (!s.SchedulesDto.Isento)
                            {
                                var start = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                var end = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                start = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.HourToChangeDay.Hour, s.SchedulesDto.HourToChangeDay.Minute, 0);
                                if (s.SchedulesDto.StartPreviousDay)
                                    start = start.AddDays(-1);
                                end = start.AddDays(1).AddSeconds(-1);
                                var entryDate = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.EntryHour.Hour, s.SchedulesDto.EntryHour.Minute, s.SchedulesDto.EntryHour.Second);
                                // Entry and exit hours are shifted by one day so they fall inside
                                // the schedule day. Example: HourToChangeDay 04:00, punch at 23:00
                                // and exit hour 02:00. exitDate starts at 02:00 on the punch's
                                // day, which is before the 04:00 start, so it moves to 02:00 the
                                // next day.
                                if (entryDate < start)
                                    entryDate = entryDate.AddDays(1);
                                if (entryDate > end)
                                    entryDate = entryDate.AddDays(-1);
                                // The time of day in StartEntryHour is used as a length subtracted
                                // from the entry. Example: entry 09:00 and StartEntryHour 01:30
                                // allow punches from 07:30.
                                var minEntryDate = entryDate.AddHours(-s.SchedulesDto.StartEntryHour.Hour).AddMinutes(-s.SchedulesDto.StartEntryHour.Minute).AddSeconds(-s.SchedulesDto.StartEntryHour.Second);
                                var exitDate = new DateTime(date.Year, date.Month, date.Day, s.SchedulesDto.ExitHour.Hour, s.SchedulesDto.ExitHour.Minute, s.SchedulesDto.ExitHour.Second);
                                if (exitDate < start)
                                    exitDate = exitDate.AddDays(1);
                                if (exitDate > end)
                                    exitDate = exitDate.AddDays(-1);
                                // The time of day in StopExitHour is added to the exit as a
                                // length. Example: exit 18:00 and StopExitHour 02:00 allow punches
                                // until 20:00, so a punch at 21:00 is not approved.
                                var maxExitDate = exitDate.AddHours(s.SchedulesDto.StopExitHour.Hour).AddMinutes(s.SchedulesDto.StopExitHour.Minute).AddSeconds(s.SchedulesDto.StopExitHour.Second);

                                // Outside the span every punch needs approval, whatever its type.
                                // Inside the span, only break punches get a further check.
                                if (date < minEntryDate || date > maxExitDate)
                                {
                                    isApproved = false;
                                }
                                else if (moveType == Oids.oidMovimentsTypeEntryAfterBreak || moveType == Oids.oidMovimentsTypeExitForBreak) //Verify if start/end break is betwen that entry and end exit
                                {
                                    var insideBreakTime = false;
                                    s.LoadScheduleBreaks(start, end);
                                    // A break punch is approved when it falls inside at least one
                                    // break, from StartEntryHour to StopExitHour. Each break it
                                    // misses clears isApproved, and insideBreakTime restores it
                                    // afterwards. Example: breaks 12:00–13:00 and 16:00–16:15 with
                                    // a punch at 12:30. The second break clears the flag, the
                                    // first sets insideBreakTime, so the punch ends approved. With
                                    // no breaks loaded, the flag stays true.
                                    foreach (BreakDto bl in s.SchedulesDto.BreaksList)
                                    {
                                        if (date < bl.StartEntryHour || date > bl.StopExitHour)
                                        {
                                            isApproved = false;
                                        }
                                        else
                                        {
                                            insideBreakTime = true;
                                        }
                                    }
                                    if (insideBreakTime && !isApproved)
                                    {
                                        isApproved = true;
                                    }
                                }
                            }

                        }
                    }


                    // The authenticated user's id is stored as the inserting user. addMoviment's
                    // result becomes this method's return value.
                    return _logic.DbMethods.addMoviment(date, idEmployee, moveType, idDevice, photo, _logic.Parameters.UserAutentication.IdUser, "", workCode, "", "", isApproved, isTimeMovement, isAccessMovement, true, insertType, false);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error add moviment: " + ex.Message, ex);
            }
            return "-1";
        }

        /// <summary>
        /// Reworks the stored movement of idEmployees at movementDate after its type changes.
        /// schedule must already describe that day, because StartOfDay, EndOfDay, the entry and
        /// exit dates and the span dates are read from it directly. The method returns "-1" only
        /// when no movement matches. Otherwise it returns the movement id. Exceptions in the final
        /// classification block are logged, while earlier steps have no catch of their own and pass
        /// exceptions to the caller.
        /// </summary>
        public string UpdateMovement(DateTime movementDate, string idEmployees, string movementType, Schedules schedule, DataTable dtReason)
        {

            DataTable dtMoviments = _logic.DbMethods.GetMoviment(idEmployees, movementDate);
            if (dtMoviments == null || dtMoviments.Rows.Count == 0)
            {
                return "-1";
            }
            // When several rows match, only the first one is used.
            var moviment = dtMoviments.Rows[0];
            var idMoviment = moviment["idMoviments"].ToString();
            var aprovmentLevel = moviment["aprovmentLevel"].ToString();
            var workCode = moviment["workCode"].ToString();
            var manualyClassified = SharedUtils.GetBool(moviment["manualyClassified"], true);
            var isTimeMoviment = SharedUtils.GetBool(moviment["isTimeMoviment"], true);
            var isAccessMoviment = SharedUtils.GetBool(moviment["isAccessMoviment"], false);
            var insertType = moviment["insertType"].ToString();
            var employeeDifParameters = SharedUtils.GetBool(moviment["differentParameters"], false);
            // The new type is written before any other step, so it stays stored even when a later
            // step throws.
            _logic.DbMethods.updateMovimentType(idMoviment, movementType);

            // Approval is recomputed only for movements at aprovmentLevel "0" whose employee has a
            // schedule. In all other cases the stored approval is left as it is.
            if (aprovmentLevel == "0" && schedule.EmployeeHasSchedule)//Verify if requires validation
            {
                var isApproved = true;
                var requiredApprovalMovementsOutsideSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                if (employeeDifParameters)
                {
                    var tableParams = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                    if (tableParams != null)
                    {
                        // Unlike AddMovement, the first matching parameter row wins here, and
                        // GetBool gets false as its second argument.
                        var tableParam = tableParams.AsEnumerable().FirstOrDefault(r => r.Field<string>("name") == "requiredApprovalMovementsOutsideSchedule");
                        if (tableParam != null)
                        {
                            requiredApprovalMovementsOutsideSchedule = SharedUtils.GetBool(tableParam["value"], false);
                        }
                    }
                }
                // Approval is written only when the rule applies and the schedule is not Isento.
                // The span comes from the schedule's precomputed StartEntryHourDate and
                // StopExitHourDate rather than being rebuilt from hours.
                if (requiredApprovalMovementsOutsideSchedule && !schedule.SchedulesDto.Isento)
                {
                    if (movementDate < schedule.SchedulesDto.StartEntryHourDate || movementDate > schedule.SchedulesDto.StopExitHourDate)
                    {
                        isApproved = false;
                    }
                    else if (movementType == Oids.oidMovimentsTypeEntryAfterBreak || movementType == Oids.oidMovimentsTypeExitForBreak) //Verify if start/end break is betwen that entry and end exit
                    {
                        var insideBreakTime = false;
                        // Breaks are loaded only when the schedule holds none yet, so a list
                        // loaded earlier on the same schedule object is reused.
                        if (schedule.SchedulesDto.BreaksList.Count == 0)
                        {
                            schedule.LoadScheduleBreaks(schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay);
                        }
                        // This is the same rule as in AddMovement: being inside any one break is
                        // enough for approval, and with no breaks the punch stays approved.
                        foreach (BreakDto bl in schedule.SchedulesDto.BreaksList)
                        {
                            if (movementDate < bl.StartEntryHour || movementDate > bl.StopExitHour)
                            {
                                isApproved = false;
                            }
                            else
                            {
                                insideBreakTime = true;
                            }
                        }
                        if (insideBreakTime && !isApproved)
                        {
                            isApproved = true;
                        }
                    }
                    _logic.DbMethods.updateMovimentApproved(idMoviment, isApproved);
                }


            }

            #region Contingency reason
            // This is the same contingency absence as in AddMovement. Here it is driven by the
            // stored work code and the schedule's precomputed dates, and the absence lookup has no
            // ten-minute margins.
            if (SharedUtils.IsWorkCodeMovement(workCode) && dtReason != null && dtReason.Rows.Count > 0 && schedule.EmployeeHasSchedule)
            {
                var reasonID = dtReason.Rows[0]["idReasons"].ToString();
                
                if (SharedUtils.IsEntryMovement(movementType, false)) //Verify if we need to add contingency reason because employee has algering in entry
                {
                    // The punch must be the first of the schedule day and later than
                    // EntryHourDate. The absence then covers EntryHourDate up to the punch.
                    var prevMovs = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.SchedulesDto.StartOfDay, movementDate.AddSeconds(-1), false);
                    if (prevMovs != null && prevMovs.Rows.Count == 0 && movementDate > schedule.SchedulesDto.EntryHourDate)
                    {
                        var ba = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, schedule.SchedulesDto.EntryHourDate, movementDate);
                        if (ba == null || ba.Rows.Count == 0) //No absences, apply contingency reason
                        {
                            if (CheckReasonsContingent(idEmployees, "", reasonID, schedule.SchedulesDto.EntryHourDate, movementDate, false, true, false) == "")
                            {
                                ProcessAbsencesToDB(idEmployees, schedule.SchedulesDto.EntryHourDate, movementDate, reasonID, "", true, true, "-1", false, "", true, true, out var absenceID, "", "");
                            }
                        }
                    }
                }
                else if (SharedUtils.IsExitMovement(movementType, false)) //Verify if we need to add contingency reason because employee has algering in exit
                {
                    // The punch must be the last of the schedule day and earlier than
                    // ExitHourDate. The absence then covers the punch up to ExitHourDate.
                    var prevMovs = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.SchedulesDto.EndOfDay, false);
                    if (prevMovs != null && prevMovs.Rows.Count == 0 && movementDate < schedule.SchedulesDto.ExitHourDate)
                    {
                        var ba = _logic.DbMethods.GetEmployeeDatePeriodAbsencesWithInclude(idEmployees, movementDate, schedule.SchedulesDto.ExitHourDate);
                        if (ba == null || ba.Rows.Count == 0) //No absences, apply contingency reason
                        {
                            if (CheckReasonsContingent(idEmployees, "", reasonID, movementDate, schedule.SchedulesDto.ExitHourDate, false, true, false) == "")
                            {
                                ProcessAbsencesToDB(idEmployees, movementDate, schedule.SchedulesDto.ExitHourDate, reasonID, "", true, true, "-1", false, "", true, true, out var absenceID, "", "");
                            }
                        }
                    }
                }
            }
            #endregion Contingency reason

            try
            {
                // This is the insertType the third branch writes: 1 when the movement ends as the
                // day's first or last time punch, otherwise 0.
                var isTimeMovementInserted = 0;
                // Only movements not classified by hand and stored as both time and access are
                // changed. The branches are exclusive: while AccessTimeMovimentWithWorkCode is
                // set, the other two never run, even when the work code is plain.
                if (!manualyClassified && isTimeMoviment && isAccessMoviment && _logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode)
                {
                    // A real work code demotes the movement to access only. A plain code, meaning
                    // "0", "1", empty or "-1", leaves it unchanged.
                    if ( workCode != "0" && workCode != "1" && workCode != "" && workCode != "-1")
                    {
                        _logic.DbMethods.updateMovimentInsertType(idMoviment, 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                    }
                }
                else if (!manualyClassified && isTimeMoviment && isAccessMoviment && _logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0)//If Time > 0, search for movements to insert access in selected period of time
                {
                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs.ToString());
                    // Only exits are checked here. The search looks forward from one second after
                    // the exit up to TimeBetweenAccessMovs minutes later.
                    if (SharedUtils.IsExitMovement(movementType, false))
                    {
                        // Example: an exit at 18:00 with a value of 5 looks at 18:00:01 through
                        // 18:05.
                        var ds = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalAll(idEmployees, movementDate.AddSeconds(1), movementDate.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), true, movementDate);
                        if (ds != null && ds.Rows.Count > 0)
                        {
                            var applyUpdate = false;
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");
                            // The first movement in that window not classified by hand is demoted
                            // to access only, then this movement is demoted too. Hand-classified
                            // rows are skipped, so if every row is hand-classified, nothing
                            // changes.
                            foreach (DataRow row in ds.Rows)
                            {
                                if (!Convert.ToBoolean(row["manualyClassified"]))
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Movs are not manualyClassified");
                                    applyUpdate = true;
                                    _logic.DbMethods.updateMovimentInsertType(row["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                    break;//only update one time
                                }
                            }
                            if (applyUpdate)
                            {
                                _logic.DbMethods.updateMovimentInsertType(idMoviment, 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "There are no movs not manualy classified in DataTable interval");
                            }
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                        }
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "Moviment is entry, don't check if is access mov");
                    }
                }
                else if ((insertType == "1" || aprovmentLevel == "0") && !manualyClassified && isTimeMoviment && isAccessMoviment)
                {
                    try
                    {
                        if (isTimeMoviment && isAccessMoviment)
                        {
                            // The movement starts as access only and regains time only as the
                            // day's first or last punch, matching the schedule-day rule in
                            // AddMovement.
                            isTimeMoviment = false;
                            var ds = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, false);
                            if (ds.Rows.Count > 0)
                            {
                                DateTime dateFirstMoviment = Convert.ToDateTime(ds.Rows[0]["date"]);
                                DateTime dateLastMoviment = Convert.ToDateTime(ds.Rows[ds.Rows.Count - 1]["date"]);
                                // The comparisons use <= and >= so the movement can match its own
                                // row if the interval returns it. The movementDate != tests keep
                                // that own row from being demoted.
                                if (movementDate <= dateFirstMoviment)
                                {
                                    isTimeMoviment = true;
                                    isTimeMovementInserted = 1;
                                    // Example: stored time punches at 09:00 and 18:00, and this
                                    // movement at 08:45. The movement becomes time with insertType
                                    // 1, and the 09:00 row becomes access only.
                                    if (ds.Rows[0]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateFirstMoviment)
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(ds.Rows[0]["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                    }
                                }
                                else if (movementDate >= dateLastMoviment)
                                {
                                    isTimeMoviment = true;
                                    isTimeMovementInserted = 1;
                                    if (ds.Rows[ds.Rows.Count - 1]["insertType"].ToString() == "1" && dateFirstMoviment != dateLastMoviment && movementDate != dateLastMoviment)
                                    {
                                        _logic.DbMethods.updateMovimentInsertType(ds.Rows[ds.Rows.Count - 1]["idMoviments"].ToString(), 0, false, true, Oids.oidMovimentsTypeAccessAllowed);
                                    }
                                }
                            }
                            else
                            {
                                // With no movements in the schedule day, the movement keeps time
                                // and gets insertType 1.
                                isTimeMoviment = true;
                                isTimeMovementInserted = 1;
                            }
                            // A movement that lost its time flag also has its type changed to
                            // access allowed. The insertType, flags and type are then written in
                            // one call.
                            if (!isTimeMoviment)
                            {
                                movementType = Oids.oidMovimentsTypeAccessAllowed;
                            }
                            _logic.DbMethods.updateMovimentInsertType(idMoviment, isTimeMovementInserted, isTimeMoviment, isAccessMoviment, movementType);
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }

            // The id is returned even when the classification block failed and only logged its
            // exception.
            return idMoviment;
        }


        #endregion
    }
}
