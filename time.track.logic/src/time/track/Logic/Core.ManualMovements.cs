/*
 * Works out what kind of movement one manual clock punch is: ScheduleIN/OUT, BreakIN/OUT or
 * ExtraHourIN/OUT. It then either inserts the punch through AddMovement or passes the chosen type
 * to UpdateMovement, depending on the update flag. When the employee has a schedule and is neither
 * on vacation nor on a holiday, several things decide the type: attState (0 or 2 is handled as an
 * entry, 1 or 3 as an exit), which schedule window the punch falls into, the type and date of the
 * previous movement in row 0 of lastMovement, and three settings read from _logic.Parameters. If
 * that schedule block does not return, a simpler section that ignores the windows and settings
 * decides from attState and the previous type alone. The bool result tells the caller whether a
 * type was chosen and written (true) or the punch was ignored or could not be classified (false).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using time.track.utils;

namespace time.track.logic;

public partial class Core
{
    /// <summary>
    /// Returns true right after AddMovement or UpdateMovement has been called, so true means a type
    /// was chosen; it says nothing about how those calls ended. Returns false when the punch is
    /// deliberately ignored or no rule matches. Only row 0 of lastMovement is read, through its
    /// "movimentType" and "date" columns, and an empty table means there is no previous movement.
    /// With update true, UpdateMovement receives just the punch date, employee id, type, schedule
    /// and dtReason. With update false, AddMovement also receives the name, schedule id, device,
    /// work code, tnaEvent and a description text.
    /// </summary>
    private bool ProccessManualMovements(Schedules schedule, bool isEmployeeOnVacations, bool isHoliday, string idEmployees, DateTime movementDate, DataTable lastMovement, bool update, string nameEmployee, string idDevice, string workCode,
        int tnaEvent, int attState, int enrollNumber, DataTable dtReason)
    {

        // now we have first the schedule
        if (schedule.EmployeeHasSchedule && !isEmployeeOnVacations && !isHoliday)
        {
            // Each debug line in this method starts with the account id and a space when AccountID
            // is non-empty, and with nothing otherwise. For example, account "A1" gives lines
            // beginning "A1 ". The text after the prefix names the type about to be written, which
            // makes it easy to follow which branch a punch took.
            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + " Employee has Schedule");
            // Counts the employee's movements without a work code from one second after this punch
            // up to the schedule's EndOfDay, so the punch's own timestamp is not part of the
            // interval. The null-conditional makes this an int? that is null when the query
            // returns no table. It is consulted only when a first exit punch lands between the
            // entry and exit windows, to choose between ScheduleOUT and BreakOUT.
            var lastMovBegin = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.SchedulesDto.EndOfDay, false)?.Rows.Count;

            // An empty lastMovement means no earlier movement is known, so only attState and the
            // punch time relative to the schedule windows decide the type. Otherwise the else
            // branch reads row 0 for the previous type and date and combines them with the window.
            if (lastMovement.Rows.Count == 0)
            {
                // The window tests below run in this order: before StartEntryHourDate; inside
                // [StartEntryHourDate, StopEntryHourDate]; strictly between StopEntryHourDate and
                // StartExitHourDate; inside [StartExitHourDate, StopExitHourDate]; after
                // StopExitHourDate. With ordered boundaries these five ranges cover every instant
                // exactly once. For example, with windows 08:00–09:30 and 17:00–18:30, a 09:30
                // punch is in the entry window and a 09:31 punch is in the gap.
                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "if (lastMov.Rows.Count == 0)");
                //First Entry in Schedule
                if (attState == 0 || attState == 2)
                {
                    // When the schedule's Isento flag is true, no window is checked and a first
                    // entry punch becomes ScheduleIN at its real time, whether it is 05:00 or
                    // 22:00. Because the flag is compared with == true, any other value goes on to
                    // the window tests.
                    if (schedule.SchedulesDto.Isento == true)
                    {
                        // The update and insert arms differ only in the call made. UpdateMovement
                        // receives the chosen type with movementDate. AddMovement also records the
                        // schedule id, the device and a description built from the employee name
                        // and the punch date.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                            UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                            // The description string joins nameEmployee with movementDate's
                            // default ToString, so the date format inside the text follows the
                            // current culture of the running process.
                            AddMovement(movementDate, idEmployees, nameEmployee,
                                schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                idDevice, string.Empty,
                                "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);

                        }
                        // Returning here matters: without it, control would leave the schedule
                        // block and reach the section for unscheduled days, which would classify
                        // the same punch a second time with its own rules.
                        return true;
                    }
                    else if (movementDate < schedule.SchedulesDto.StartEntryHourDate)
                    {
                        // A first entry before StartEntryHourDate counts as early work. Example
                        // with windows 08:00–09:30 / 17:00–18:30: a 07:40 punch with attState 0
                        // and no earlier movement becomes ExtraHourIN, or ScheduleIN when
                        // TypologyExtraHoursOnlyOnDaysWithoutSchedule is on.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            // TypologyExtraHoursOnlyOnDaysWithoutSchedule turns each extra-hour
                            // type this schedule block would write into its schedule counterpart:
                            // ExtraHourIN becomes ScheduleIN and ExtraHourOUT becomes ScheduleOUT.
                            // With the setting on, this block writes no extra-hour types at all;
                            // only the unscheduled-day section below still produces them.
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            // The insert arm applies the same setting as the update arm above. The
                            // two AddMovement calls differ only in the type argument, so the
                            // description text reads "ExtraHours IN" whichever type is stored.
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason)
                                    ;
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (schedule.SchedulesDto.StartEntryHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopEntryHourDate)
                    {
                        //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                        if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                        {
                            // Inside the entry window, a first entry is ScheduleIN under either
                            // setting. With ScheduleEntryAndExitHourFixed on, the insert stores
                            // the schedule's EntryHourDate instead of the punch time. For example,
                            // an 08:47 punch with an EntryHourDate of 09:00 is inserted at 09:00,
                            // while the update arm passes movementDate unchanged.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                // The description uses EntryHourDate as well, so the recorded text
                                // matches the stored date rather than the time the employee
                                // actually punched.
                                AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                        else
                        {
                            // Without the fixed-hour setting the real punch time is kept in both
                            // arms. An 08:47 punch is stored as ScheduleIN at 08:47.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        return true;
                    }

                    else if (movementDate > schedule.SchedulesDto.StopEntryHourDate &&
                             movementDate < schedule.SchedulesDto.StartExitHourDate)
                    {
                        // An entry after the entry window closes but before the exit window opens
                        // is still taken as the day's ScheduleIN at its real time. For example, a
                        // 10:15 punch on an 08:00–09:30 / 17:00–18:30 schedule is stored as a
                        // 10:15 ScheduleIN. Lateness is not encoded in the type, and the
                        // fixed-hour setting is not applied in this gap.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                            UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                            AddMovement(movementDate, idEmployees, nameEmployee,
                                schedule.SchedulesDto.IdSchedules.ToString(),
                                ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                "Employee -" + nameEmployee + " schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (schedule.SchedulesDto.StartExitHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopExitHourDate)
                    {
                        // A first entry inside the exit window, e.g. 17:20, is treated as extra
                        // time rather than as the start of the scheduled day: ExtraHourIN, or
                        // ScheduleIN under the typology setting.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopExitHourDate)
                    {
                        // A first entry after StopExitHourDate, e.g. 19:05, gets the same result
                        // as one inside the exit window. A punch at exactly StopExitHourDate
                        // belongs to the previous range, with an identical outcome.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        // This is the last range for entry punches without history. If the
                        // schedule's boundaries are out of order and none of the five tests match,
                        // control leaves this group without returning and the unscheduled-day
                        // section classifies the punch instead.
                        return true;
                    }
                }
                else if (attState == 1 || attState == 3)
                {
                    // A first exit punch with no earlier movement on an Isento schedule becomes
                    // ScheduleOUT at the punch time, with no window check and no extra-hour
                    // alternative.
                    if (schedule.SchedulesDto.Isento == true)
                    {
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                            UpdateMovement(movementDate, idEmployees,
                                ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                            AddMovement(movementDate, idEmployees, nameEmployee,
                                schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                idDevice, string.Empty,
                                "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (movementDate < schedule.SchedulesDto.StartEntryHourDate)
                    {
                        // An exit punch before the entry window opens, with nothing before it,
                        // e.g. 06:50, is early extra time: ExtraHourOUT, or ScheduleOUT when the
                        // typology setting is on.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (schedule.SchedulesDto.StartEntryHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopEntryHourDate)
                    {
                        // An exit punch inside the entry window with no earlier movement is also
                        // treated as extra time, not as a break. Break types here need either a
                        // previous IN or the lastMovBegin check used in the gap below.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopEntryHourDate &&
                             movementDate < schedule.SchedulesDto.StartExitHourDate)
                    {
                        // In the gap between windows, a first exit punch becomes ScheduleOUT when
                        // no later movement is stored for the day (lastMovBegin == 0) and BreakOUT
                        // otherwise. Example: a 12:30 exit with nothing after it is ScheduleOUT;
                        // if a 13:30 punch already exists, lastMovBegin is 1 and the exit becomes
                        // BreakOUT. A null lastMovBegin is not equal to 0, so it also gives
                        // BreakOUT.
                        if (update)
                        { //if the schedule has an entry or is the first entry, and the moviment is between schedule break hour, the moviment will be an break hour
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                            if (lastMovBegin == 0)
                            {
                                UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                    schedule, dtReason);
                            }
                            else
                            {
                                UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                    schedule, dtReason);

                            }

                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                            // The insert arm uses the same lastMovBegin test as the update arm, so
                            // both modes give the same type for the same stored data.
                            if (lastMovBegin == 0)
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        return true;
                    }
                    else if (schedule.SchedulesDto.StartExitHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopExitHourDate)
                    {
                        //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                        if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                        {
                            // Inside the exit window, a first exit punch is ScheduleOUT. With
                            // ScheduleEntryAndExitHourFixed on, the insert stores ExitHourDate: a
                            // 17:12 punch with an ExitHourDate of 17:00 is inserted at 17:00. The
                            // update arm keeps movementDate.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                // The description uses ExitHourDate, so the text and the stored
                                // date agree when the fixed-hour setting moves the exit.
                                AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                        else
                        {
                            if (update)
                            {
                                // Without fixed hours the real exit time is kept. A 17:12 punch
                                // stays a 17:12 ScheduleOUT in both modes.
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        return true;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopExitHourDate)
                    {
                        // A first exit after StopExitHourDate, e.g. 19:40, is overtime:
                        // ExtraHourOUT, unless the typology setting maps it to ScheduleOUT.
                        if (update)
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            else
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            else
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Extra Hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        // As with entries, an exit that matches none of the ranges leaves this
                        // group without returning and is classified by the unscheduled-day section
                        // below.
                        return true;
                    }
                }
            }
            else
            {
                // From here the previous movement matters as much as the window. Row 0 of
                // lastMovement is the only row read, and it is treated as the most recent
                // movement.
                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "employee has moviments");
                // The type is stored as text and compared with the enum member names through
                // ToString. String equality in C# is ordinal and case-sensitive, so "scheduleIN"
                // would not match ScheduleIN and would end in the unclassified-type log.
                var lastMovType = lastMovement.Rows[0]["movimentType"].ToString();
                // Convert.ToDateTime throws InvalidCastException when the column holds DBNull and
                // FormatException for an unparsable string. Nothing in this method catches either
                // exception on this read.
                var lastMovDate = Convert.ToDateTime(lastMovement.Rows[0]["date"]);
                //Has clock-In or clock-Out
                if (attState == 0 || attState == 2)
                {
                    // On an Isento schedule an entry punch becomes ScheduleIN whenever the
                    // previous type is one of the six known types. The four branches below differ
                    // only in which previous types they accept; none checks a window or a date.
                    if (schedule.SchedulesDto.Isento == true)
                    {
                        // Two ScheduleIN punches in a row are accepted here. An entry after a
                        // ScheduleIN is written as another ScheduleIN rather than being rejected
                        // or turned into a break.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString())
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            // A previous BreakIN also leads to ScheduleIN, not to another BreakIN,
                            // because Isento schedules never produce break types in this section.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // After an ExtraHourIN the entry is still ScheduleIN. On an Isento
                            // schedule this block writes no extra-hour types.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())//if last movement type is schedule OUT/Break OUT/ ExtraHourOUT --> we get a scheduleIN
                        {
                            // After any of the three OUT types, the next entry opens a new
                            // ScheduleIN. This is the ordinary in/out alternation.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleIN.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }

                        // Reached only when lastMovType is none of the six known names, for
                        // example an empty string from a DBNull column. The punch is logged with
                        // the employee id and rejected with false instead of falling through to
                        // the unscheduled-day section.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2109 . " + idEmployees, 1);
                        return false;
                    }
                    else if (movementDate < schedule.SchedulesDto.StartEntryHourDate)
                    {
                        // An entry before the entry window after a ScheduleIN or BreakIN means the
                        // employee is already marked in. The new punch is still typed as extra
                        // time: ExtraHourIN, or ScheduleIN under the typology setting. For
                        // example, ScheduleIN at 06:10 followed by an entry at 07:30 gives
                        // ExtraHourIN.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // After an ExtraHourIN, an early entry gets exactly the same treatment
                            // as in the previous branch, so a second early entry is also
                            // ExtraHourIN.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // After an OUT type, an early entry opens extra time. For example,
                            // BreakOUT at 07:10 followed by an entry at 07:45 gives ExtraHourIN,
                            // or ScheduleIN under the typology setting.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Unknown previous types for early entries are logged and rejected with
                        // false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2379 . " + idEmployees, 1);
                        return false;
                    }
                    else if (schedule.SchedulesDto.StartEntryHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopEntryHourDate)
                    {
                        // An entry inside the entry window after a ScheduleIN or BreakIN: the
                        // result depends on whether that previous IN was itself inside the same
                        // entry window.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            // Both the previous IN and this punch lie in the entry window, e.g.
                            // ScheduleIN at 08:05 and a new entry at 08:40, so the employee
                            // punched in twice in the same window. Without fixed hours the second
                            // punch becomes BreakIN; with fixed hours it is ignored and false is
                            // returned.
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate && lastMovDate <= schedule.SchedulesDto.StopEntryHourDate)
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    //if last moviment was scheduleIN we will get a breakIN in the same situation
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.BreakIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.BreakIN.ToString(),
                                            idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Break IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // Under fixed hours the entry already snapped to EntryHourDate
                                    // stays the only IN for the window. The false return tells the
                                    // caller nothing was written for this punch.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                            else
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // The previous IN lies outside the entry window, e.g. a 07:30
                                    // ScheduleIN written under the typology setting, and the new
                                    // punch at 08:20 becomes ScheduleIN. With fixed hours the
                                    // insert moves it to EntryHourDate; the update arm keeps
                                    // movementDate.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                                else
                                {
                                    if (update)
                                    {
                                        // Without fixed hours the entry keeps its real time. An
                                        // 08:20 punch is stored as an 08:20 ScheduleIN.
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }

                            }
                            // Every path of the ScheduleIN/BreakIN branch ends in a return: the
                            // in-window case returns inside its own branch, and the out-of-window
                            // case returns here.
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // After an ExtraHourIN, e.g. early work from 06:30, an entry at
                                // 08:15 starts the scheduled part of the day as ScheduleIN. Fixed
                                // hours move the inserted date to EntryHourDate.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                            else
                            {
                                if (update)
                                {
                                    // Without fixed hours the ScheduleIN keeps the real time. An
                                    // 08:15 punch is stored at 08:15.
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // After ScheduleOUT or ExtraHourOUT, an entry in the window is
                                // ScheduleIN. BreakOUT is handled separately below, because an
                                // entry after it may be a return from a break.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                            else
                            {
                                if (update)
                                {
                                    // Without fixed hours the real time is stored, in both modes.
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString())
                        {
                            // A BreakOUT inside the entry window followed by an entry inside it,
                            // e.g. out at 08:30 and back at 08:50, is a return from break:
                            // BreakIN, or ignored when fixed hours are on.
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate && lastMovDate <= schedule.SchedulesDto.StopEntryHourDate)
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.BreakIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.BreakIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // Under fixed hours the return from a short break inside the
                                    // entry window is dropped and false is returned, so no BreakIN
                                    // is stored.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                            else
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // A BreakOUT outside the entry window, e.g. at 07:50 before it
                                    // opened, followed by an entry at 08:20 starts the day with
                                    // ScheduleIN. Fixed hours move the inserted date to
                                    // EntryHourDate.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                                else
                                {
                                    if (update)
                                    {
                                        // Without fixed hours the real entry time is kept for this
                                        // ScheduleIN.
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                return true;
                            }
                        }
                        // Only previous types other than the six known ones reach this line,
                        // because each known branch above returns on every path.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2247 . " + idEmployees, 1);
                        return false;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopEntryHourDate &&
                             movementDate < schedule.SchedulesDto.StartExitHourDate)
                    {
                        //if the schedule has an entry or is the first entry, and the moviment is between schedule break hour, the moviment will be an break hour
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            // In the gap between windows, a previous IN at or after
                            // StartEntryHourDate means the employee is already in for this
                            // schedule day, so the entry is treated as a return from break. For
                            // example, ScheduleIN at 08:10 followed by an entry at 12:50 gives
                            // BreakIN. Only the lower bound is tested, so a previous IN at 11:00
                            // also counts.
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                if (update)
                                {
                                    // A BreakIN is written at the real time. The fixed-hour
                                    // setting does not apply to break types.
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.BreakIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.BreakIN.ToString(),
                                        idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Break IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // A previous IN before StartEntryHourDate, e.g. a ScheduleIN
                                    // at 07:20 written under the typology setting, lets this gap
                                    // entry be taken as the day's ScheduleIN. With fixed hours the
                                    // insert moves it to EntryHourDate, even though the punch
                                    // itself came after the entry window.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                                else
                                {
                                    if (update)
                                    {
                                        // Without fixed hours the gap entry is stored as
                                        // ScheduleIN at its real time, e.g. 11:40.
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // After ScheduleOUT or ExtraHourOUT, an entry in the gap is ScheduleIN
                            // at the real time, and the fixed-hour setting is not consulted in
                            // this branch.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // After an ExtraHourIN, an entry in the gap becomes ScheduleIN.
                                // With fixed hours the insert moves the date to EntryHourDate, for
                                // example from 11:05 back to 09:00.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            //Else we dont have a real fixed hour of entry when the movement is between entry hours and we will use the movementDate always
                            else
                            {
                                if (update)
                                {
                                    // Without fixed hours the ScheduleIN keeps the gap time, e.g.
                                    // 11:05.
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString())
                        {
                            // After a BreakOUT, the same lower-bound test on the previous date
                            // decides the type. If the BreakOUT came at or after
                            // StartEntryHourDate, the entry is BreakIN; if it came earlier, the
                            // entry is ScheduleIN. No fixed-hour handling applies here.
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.BreakIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.BreakIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Break IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                // For example, a BreakOUT at 07:30 followed by an entry at 12:00
                                // gives a ScheduleIN at 12:00.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }

                        // Unknown previous types in the gap are logged and rejected with false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2308 . " + idEmployees, 1);
                        return false;
                    }
                    else if (schedule.SchedulesDto.StartExitHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopExitHourDate)
                    {
                        // An entry inside the exit window after a ScheduleIN or BreakIN means the
                        // employee never clocked out, so the new punch is extra time: ExtraHourIN,
                        // or ScheduleIN under the typology setting.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            // Both arms of this date test choose the same type. The first arm also
                            // logs that the employee forgot to clock out, and it does so only on
                            // insert, not when update is true.
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    AddLogInformation("Employee forgot clock OUT SCHEDULE EMPLOYEE-" + idEmployees, 1);
                                }
                            }
                            else
                            {
                                // For example, a ScheduleIN at 07:45 (before StartEntryHourDate)
                                // followed by an entry at 17:30 gives ExtraHourIN, without the
                                // forgot-clock-out notice.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                                            idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // After an OUT type, what matters is whether that OUT was itself
                            // inside the exit window. For example, ScheduleOUT at 17:05 and a new
                            // entry at 17:40 means coming back after leaving: extra time when
                            // fixed hours are off, and ignored with false when they are on.
                            if (schedule.SchedulesDto.StartExitHourDate <= lastMovDate &&
                                lastMovDate <= schedule.SchedulesDto.StopExitHourDate)
                            {
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                            UpdateMovement(movementDate, idEmployees,
                                                ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                        else
                                            UpdateMovement(movementDate, idEmployees,
                                                ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                            AddMovement(movementDate, idEmployees, nameEmployee,
                                                schedule.SchedulesDto.IdSchedules.ToString(),
                                                ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                        else
                                            AddMovement(movementDate, idEmployees, nameEmployee,
                                                schedule.SchedulesDto.IdSchedules.ToString(),
                                                ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                                "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // With fixed hours, a re-entry after an exit inside the exit
                                    // window is dropped, so the exit snapped to ExitHourDate stays
                                    // the last movement.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                            else
                            {
                                // An OUT outside the exit window, e.g. a BreakOUT at 13:00
                                // followed by an entry at 17:15, also gives extra time, and here
                                // fixed hours do not lead to rejection.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // After an ExtraHourIN, both arms of the exit-window date test choose
                            // the same type: ExtraHourIN, or ScheduleIN under the typology
                            // setting.
                            if (schedule.SchedulesDto.StartExitHourDate <= lastMovDate &&
                                lastMovDate <= schedule.SchedulesDto.StopExitHourDate)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                // For example, an ExtraHourIN at 06:30 followed by an entry at
                                // 17:10 gives another ExtraHourIN at 17:10.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        // Unknown previous types in the exit window are logged and rejected with
                        // false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2369 . " + idEmployees, 1);
                        return false;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopExitHourDate)
                    {
                        // Entries after StopExitHourDate are extra time whatever came before. The
                        // branches differ only in which previous types they accept, and the inner
                        // date test gives the same result in both arms.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                // For example, a ScheduleIN at 07:30 followed by an entry at 19:00
                                // gives ExtraHourIN, or ScheduleIN under the typology setting.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // After any OUT type, a late entry, e.g. 20:15 after a ScheduleOUT at
                            // 17:30, opens extra time.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // Consecutive late entries after an ExtraHourIN are both written as
                            // extra-hour entries; nothing rejects the repeat.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                    }
                    // Reached when the previous type is unknown in the last window, and also when
                    // none of the window tests matched. Either way the entry punch is logged and
                    // false is returned, so with a previous movement an entry punch never reaches
                    // the unscheduled-day section.
                    AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2402 . " + idEmployees, 1);
                    return false;
                }
                else if (attState == 1 || attState == 3)
                {
                    // An exit punch on an Isento schedule becomes ScheduleOUT at the real time
                    // after any of the six known previous types, with no window check.
                    if (schedule.SchedulesDto.Isento == true)
                    {
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString())
                        {
                            // The same-day test compares short date strings in the current
                            // culture. Both outcomes write ScheduleOUT, so whether the previous
                            // ScheduleIN was on another calendar day does not change the type.
                            if (lastMovDate.ToShortDateString() == movementDate.ToShortDateString())
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            // A previous ExtraHourIN or BreakIN is also closed with ScheduleOUT.
                            // On Isento schedules no break or extra-hour exit types are produced
                            // in this section.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // A second exit in a row is written as another ScheduleOUT, so
                            // repeated exit punches are not rejected on Isento schedules.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Unknown previous types on Isento schedules are logged and rejected with
                        // false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2458 . " + idEmployees, 1);
                        return false;
                    }
                    else if (movementDate < schedule.SchedulesDto.StartEntryHourDate)
                    {
                        // An exit before the entry window after a ScheduleIN or BreakIN, e.g.
                        // ScheduleIN at 06:30 and exit at 07:20, is ScheduleOUT at the real time.
                        // The typology setting plays no part here.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // An exit before the entry window after an OUT means two exits in a
                            // row, and the second is treated as extra time: ExtraHourOUT, or
                            // ScheduleOUT under the typology setting.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // Closing an ExtraHourIN before the window gives the matching extra
                            // exit. For example, 06:00 in and 07:30 out gives ExtraHourOUT.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Unknown previous types for early exits are logged and rejected with
                        // false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2948 . " + idEmployees, 1);
                        return false;
                    }
                    else if (schedule.SchedulesDto.StartEntryHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopEntryHourDate)
                    {
                        // An exit inside the entry window after an IN starts a break when fixed
                        // hours are off and is ignored when they are on. Both arms of the
                        // previous-date test behave the same way.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate && lastMovDate <= schedule.SchedulesDto.StopEntryHourDate)
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // For example, a ScheduleIN at 08:05 followed by an exit at
                                    // 08:40 gives BreakOUT at 08:40.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.BreakOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                            idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // Under fixed hours, an exit during the entry window is
                                    // discarded, so the IN snapped to EntryHourDate stays open.
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                            else
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    // A previous IN outside the entry window, e.g. a 07:20
                                    // ScheduleIN, still gives BreakOUT for an exit at 09:10 when
                                    // fixed hours are off.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.BreakOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.BreakOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    return true;
                                }
                                else
                                {
                                    AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                    return false;
                                }
                            }
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // After an OUT, an exit in the entry window is ScheduleOUT rather than
                            // BreakOUT, since there is no open IN to pause.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // After an ExtraHourIN, e.g. at 06:00, an exit at 08:30 closes the
                            // extra period: ExtraHourOUT, or ScheduleOUT under the typology
                            // setting.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Unknown previous types for exits in the entry window return false here
                        // without writing a log entry.
                        return false;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopEntryHourDate &&
                             movementDate < schedule.SchedulesDto.StartExitHourDate)
                    {
                        // An exit in the gap between windows after an IN is BreakOUT, and both
                        // arms of the previous-date test reach it. For example, ScheduleIN at
                        // 08:05 and an exit at 12:30 give BreakOUT at 12:30.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.BreakOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.BreakOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                // Even when the previous IN came before StartEntryHourDate, e.g.
                                // at 07:15, the gap exit is still BreakOUT.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                    UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                        schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.BreakOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // After any OUT type or after an ExtraHourIN, a gap exit is also
                            // BreakOUT. Unlike the no-history case, lastMovBegin is not consulted,
                            // so an exit at 15:00 with nothing after it is still BreakOUT.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                UpdateMovement(movementDate, idEmployees, ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                    schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.BreakOUT.ToString(),
                                    idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }

                        // Unknown previous types for gap exits are logged and rejected with false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2579 . " + idEmployees, 1);
                        return false;
                    }
                    else if (schedule.SchedulesDto.StartExitHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopExitHourDate)
                    {
                        // An exit inside the exit window after an IN is the normal end of the day:
                        // ScheduleOUT. Under fixed hours the insert stores ExitHourDate, e.g.
                        // 17:18 stored as 17:00; otherwise the real time is kept. Both arms of the
                        // previous-date test do the same.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (schedule.SchedulesDto.StartEntryHourDate <= lastMovDate)
                            {
                                //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                else
                                {
                                    // Without fixed hours a 17:18 exit is stored as a 17:18
                                    // ScheduleOUT in both modes.
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                            }
                            else
                            {
                                // A previous IN before StartEntryHourDate leads to the same
                                // ScheduleOUT handling, including snapping to ExitHourDate on
                                // insert under fixed hours.
                                if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                                else
                                {
                                    if (update)
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                    }
                                    else
                                    {
                                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString())
                        {
                            // A second exit in the exit window after a ScheduleOUT is accepted as
                            // another ScheduleOUT only without fixed hours. With them it is logged
                            // and dropped, which keeps the snapped ExitHourDate as the single
                            // exit.
                            if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                                return true;
                            }
                            else
                            {
                                AddLogInformation("Application Core (NewMoviment) - moviment ignored because parameter scheduleEntryAndExitHourFixed!!", 1);
                                return false;
                            }
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // After an ExtraHourOUT, fixed hours force ScheduleOUT at
                                // ExitHourDate on insert. Otherwise, an ExtraHourOUT already
                                // inside the exit window makes this exit extra time too, and an
                                // earlier ExtraHourOUT, e.g. at 07:30, makes it the day's
                                // ScheduleOUT.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent,
                                        dtReason);
                                }
                            }
                            else if (schedule.SchedulesDto.StartExitHourDate <= lastMovDate && lastMovDate <= schedule.SchedulesDto.StopExitHourDate)
                            {
                                // For example, an ExtraHourOUT at 17:10 followed by an exit at
                                // 17:50, without fixed hours, gives ExtraHourOUT, or ScheduleOUT
                                // under the typology setting.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                    else
                                        UpdateMovement(movementDate, idEmployees,
                                            ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate, workCode, tnaEvent,
                                            dtReason);
                                    else
                                        AddMovement(movementDate, idEmployees, nameEmployee,
                                            schedule.SchedulesDto.IdSchedules.ToString(),
                                            ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                            "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate, workCode, tnaEvent,
                                            dtReason);
                                }
                            }
                            else
                            {
                                // An ExtraHourOUT outside the exit window followed by an exit at
                                // 17:20 gives a ScheduleOUT at 17:20.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " schedule OUT on date: " + movementDate, workCode, tnaEvent,
                                        dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString())
                        {
                            //If scheduleEntryAndExitHourFixed is active, we always have a real fixed hour of IN when movement IN is between this hours
                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                            {
                                // After a BreakOUT, an exit in the exit window is ScheduleOUT,
                                // moved to ExitHourDate on insert when fixed hours are on.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent,
                                        dtReason);
                                }
                            }
                            else
                            {
                                // Without fixed hours the ScheduleOUT after a break keeps the real
                                // exit time.
                                if (update)
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                }
                                else
                                {
                                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // Closing an ExtraHourIN inside the exit window gives ExtraHourOUT, or
                            // ScheduleOUT under the typology setting. Fixed hours are not applied
                            // in this branch.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " extraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Unknown previous types for exits in the exit window are logged and
                        // rejected with false.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2678 . " + idEmployees, 1);
                        return false;
                    }
                    else if (movementDate > schedule.SchedulesDto.StopExitHourDate)
                    {
                        // An exit after StopExitHourDate following an IN closes the day with
                        // ScheduleOUT at the real time. For example, ScheduleIN at 08:00 and an
                        // exit at 19:10 give a 19:10 ScheduleOUT; the overtime is not split into a
                        // separate type.
                        if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                            lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                        {
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                UpdateMovement(movementDate, idEmployees,
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                AddMovement(movementDate, idEmployees, nameEmployee,
                                    schedule.SchedulesDto.IdSchedules.ToString(),
                                    ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                    "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                                 lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                        {
                            // Two exits in a row after the exit window: the later one is extra
                            // time, e.g. ScheduleOUT at 17:30 and another exit at 20:00 give
                            // ExtraHourOUT.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                        {
                            // An ExtraHourIN closed after the exit window gives ExtraHourOUT, or
                            // ScheduleOUT under the typology setting.
                            if (update)
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                                else
                                    UpdateMovement(movementDate, idEmployees,
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                            }
                            else
                            {
                                Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ScheduleOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                else
                                    AddMovement(movementDate, idEmployees, nameEmployee,
                                        schedule.SchedulesDto.IdSchedules.ToString(),
                                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), idDevice, string.Empty,
                                        "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        // Only unknown previous types in this last window reach this line; each
                        // known type returned above.
                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMovType + ") line 2707 . " + idEmployees, 1);
                        return false;
                    }
                }
            }
        }

        // Reached for employees without a schedule, on vacation or on a holiday, and whenever the
        // schedule block did not return, for example with attState outside 0 to 3 or an exit punch
        // matching no window. This section ignores the time windows and all three settings. It
        // writes extra-hour types, plus ScheduleOUT when it closes an open ScheduleIN or BreakIN.
        if (lastMovement.Rows.Count == 0)
        {
            // With no previous movement only attState 0 and 1 are handled: 0 becomes ExtraHourIN
            // and 1 becomes ExtraHourOUT. A first punch with attState 2, 3 or any other value
            // skips both branches, reaches the closing debug line and returns false.
            if (attState == 0)
            {
                if (update)
                {
                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                    UpdateMovement(movementDate, idEmployees,
                        ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                }
                else
                {
                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                    AddMovement(movementDate, idEmployees, nameEmployee,
                        schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                        idDevice, string.Empty,
                        "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                }
                return true;
            }
            else if (attState == 1)
            {
                // For example, an exit with attState 1 on a holiday with nothing before it is
                // stored as ExtraHourOUT at the punch time.
                if (update)
                {
                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                    UpdateMovement(movementDate, idEmployees,
                        ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                }
                else
                {
                    Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                    AddMovement(movementDate, idEmployees, nameEmployee,
                        schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                        idDevice, string.Empty,
                        "Employee -" + nameEmployee + " EXTRA HOURS OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                }
                return true;
            }
        }
        else
        {
            // The value starts as the sentinel "-1". Enum member names cannot begin with '-', so
            // the sentinel never equals a MovimentType name compared below, and such a punch ends
            // at the error log.
            var lastMovType = "-1";
            // This read is guarded: a failure while reading the column keeps the sentinel instead
            // of escaping. A DBNull value does not throw at all; its ToString is an empty string,
            // which also matches no type.
            try
            {
                lastMovType = lastMovement.Rows[0]["movimentType"].ToString();
            }
            catch (Exception ex)
            {
                lastMovType = "-1";
            }
            // Entry punches in this section are extra time after any of the six known previous
            // types: they are always written as ExtraHourIN.
            if (attState == 0 || attState == 2)
            {
                // A previous ScheduleIN or BreakIN does not turn this entry into a break here. The
                // entry is ExtraHourIN, so on these days break types never appear.
                if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                    lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                {
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
                else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                {
                    // Consecutive ExtraHourIN punches are accepted; nothing pairs or rejects
                    // repeated entries in this section.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
                else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                         lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                         lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                {
                    // After any OUT type, the entry opens a new extra period, e.g. ExtraHourOUT at
                    // 12:00 followed by an entry at 13:00 gives ExtraHourIN.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ExtraHourIN.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourIN.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
            }
            else if (attState == 1 || attState == 3)
            {
                // An exit after a ScheduleIN or BreakIN closes it with ScheduleOUT, so an IN
                // written under a schedule is closed with the matching schedule type here too.
                if (lastMovType == ApplicationConstants.MovimentType.ScheduleIN.ToString() ||
                    lastMovType == ApplicationConstants.MovimentType.BreakIN.ToString())
                {
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ScheduleOUT.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ScheduleOUT.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " SCHEDULE OUT  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
                else if (lastMovType == ApplicationConstants.MovimentType.ScheduleOUT.ToString() ||
                         lastMovType == ApplicationConstants.MovimentType.BreakOUT.ToString() ||
                         lastMovType == ApplicationConstants.MovimentType.ExtraHourOUT.ToString())
                {
                    // An exit following another exit is written as ExtraHourOUT at the punch time.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
                else if (lastMovType == ApplicationConstants.MovimentType.ExtraHourIN.ToString())
                {
                    // An ExtraHourIN is closed with ExtraHourOUT, e.g. 10:00 in and 13:00 out on a
                    // day without a schedule.
                    if (update)
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                        UpdateMovement(movementDate, idEmployees,
                            ApplicationConstants.MovimentType.ExtraHourOUT.ToString(), schedule, dtReason);
                    }
                    else
                    {
                        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                        AddMovement(movementDate, idEmployees, nameEmployee,
                            schedule.SchedulesDto.IdSchedules.ToString(), ApplicationConstants.MovimentType.ExtraHourOUT.ToString(),
                            idDevice, string.Empty,
                            "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
            }
            // Reached when the previous type is unknown or is the "-1" sentinel, or when attState
            // is outside 0 to 3. The message carries both values for diagnosis, and false is
            // returned.
            AddLogInformation("ERROR FINDING MOVIMENT TYPE... " + attState + " OR LAST moviment type " + lastMovType, 1);
            return false;
        }
        // Only reached when there is no previous movement and attState is neither 0 nor 1, after
        // any schedule block that did not return. Every other path has already returned.
        Shared.Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "New ProccessManualMovements end: idDevice: " + idDevice + "; enrollNumber: " +
                         enrollNumber + "; date: " + movementDate);

        // False tells the caller that nothing was written for this punch.
        return false;
    }
}
