/*
 * Turns one raw punch into a typed time-tracking movement for an employee, inside the partial Core
 * class. The single method reads the previous movement from the DataTable the caller supplies and
 * decides whether the day is scheduled. It then walks a decision tree over the schedule's entry
 * and exit windows and two parameters, and picks an entry, exit, break or overtime type. The
 * chosen type is written through AddMovement for a new punch, or through UpdateMovement when
 * update is set. Each choice is traced with Log.Debug, cases that cannot be classified go to
 * AddLogInformation, and the boolean result reports whether anything was written.
 */
using System;
using System.Data;
using System.Drawing;
using DataLayer;
using time.track.utils.Shared;
using System.Windows.Forms;
using System.Data.SqlClient;
using time.track.logic.Dtos;
using System.Transactions;
using System.Net.Http;
using Newtonsoft.Json;

using Ionic.Zip;
using Image = System.Drawing.Image;
namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Classifies one punch as a movement type and then either inserts it (AddMovement) or
        /// retypes the existing record (UpdateMovement, when update is true). The choice depends on
        /// whether a schedule applies, on the type and date of the previous movement, and on where
        /// movementDate falls among the schedule windows. It returns true once a movement has been
        /// written. It returns false when the previous type matches no branch, or when the
        /// ScheduleEntryAndExitHourFixed parameter makes the punch ignored. lastMovement is read
        /// from Rows[0] only, so the caller must put the most recent movement in that row.
        /// </summary>
        bool ProccessAutomaticAnalyseMovements(Schedules schedule, bool isEmployeeOnVacations, bool isHoliday, string idEmployees, DateTime movementDate, DataTable lastMovement, bool update, string nameEmployee, string idDevice, string workCode, int tnaEvent, int enrollNumber, DataTable dtReason)
        {
            // The scheduled path is taken only when all three conditions hold. A day on vacation
            // or a holiday goes to the unscheduled block at the bottom even if a schedule exists,
            // so every punch that day is typed as overtime or schedule out.
            if (schedule.EmployeeHasSchedule && !isEmployeeOnVacations && !isHoliday) //Is employee has schedule
            {
                // Every debug line is prefixed with the AccountID plus a space when one is set, so
                // log lines from several accounts can be told apart.
                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + " Employee has Schedule");
                // With no previous movement, a scheduled day always starts with the type logged as
                // scheduleIN, whatever the time of the punch.
                if (lastMovement.Rows.Count == 0) //no earlier mov
                {
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "if (lastMov.Rows.Count == 0)");
                    // Every update/insert pair below picks the same type and writes the same debug
                    // line. The two sides differ in what reaches the writer. UpdateMovement gets
                    // only the date, employee, type, schedule and reasons. AddMovement also gets
                    // the name, the schedule id as a string, the device, a descriptive text, the
                    // work code and the event.
                    if (update)
                    {
                        // The debug text is a short type name rather than the Oids constant, so
                        // the debug log shows which branch ran but not the raw value written. In
                        // this file scheduleIN always goes with the EntryWork type.
                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                        // The update path only passes the new type. The movement being updated is
                        // identified inside UpdateMovement from the date and employee, not from
                        // lastMovement.
                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                    }
                    else
                    {
                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                        // The descriptive text joins movementDate into a string, so the date is
                        // formatted with the default DateTime formatting of the current culture.
                        // The text is the only place nameEmployee appears in the insert call
                        // besides its own argument.
                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    // The unscheduled block at the end of the method is a plain block that follows
                    // this if, not an else. Every path inside the scheduled branch therefore has
                    // to return, or a scheduled punch would be classified a second time as
                    // unscheduled. The window tests further down cover every possible
                    // movementDate, so each path reaches a return.
                    return true;
                }
                else //has earlier mov
                {
                    // From here on, Rows[0] must carry columns named movimentType and date. The
                    // date must be convertible by Convert.ToDateTime, because it is read before
                    // any branch is chosen.
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "employee has moviments");
                    // The type is compared with == against the Oids constants. A stored value that
                    // equals none of the constants listed in a branch falls through to that
                    // branch's unidentified-type log and a false result.
                    var lastMov = lastMovement.Rows[0]["movimentType"].ToString(); //lastmovtype
                    // dateLastMovement is used only in the entry-window, gap and exit-window
                    // branches. There it is compared with StartEntryHourDate, and in the entry
                    // window also with StopEntryHourDate, to decide whether the previous movement
                    // belongs to the current schedule period.
                    var dateLastMovement = Convert.ToDateTime(lastMovement.Rows[0]["date"]);

                    // This is true only when no movement without a work code exists from one
                    // second after this punch up to EndOfDay. The one-second offset keeps the
                    // punch at exactly movementDate out of the query. If the query returns null,
                    // the ?. makes the comparison false, so the punch is treated as not the first
                    // one.
                    var IsFirstMovementOfDay = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, movementDate.AddSeconds(1), schedule.SchedulesDto.EndOfDay)?.Rows.Count == 0;

                    // A free schedule ignores the time windows and simply alternates. After any
                    // entry-like type the punch becomes an exit, and after any exit-like type it
                    // becomes an entry.
                    if (schedule.SchedulesDto.Isento) //check if schedule is free type
                    {
                        // The three accepted previous types here are the ones logged as scheduleIN
                        // and breakIN, and the overtime entry.
                        if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak || lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                        {
                            // The free schedule simply alternates. With no earlier movement,
                            // punches at 09:00, 12:30, 13:15 and 18:00 become schedule entry,
                            // schedule exit, schedule entry and schedule exit, provided each
                            // written movement is Rows[0] on the next call. A previous overtime
                            // entry is also closed here with a schedule exit.
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                            if (update)
                            {
                                // On a free schedule neither path moves the punch to a schedule
                                // hour. Both the update and the insert use movementDate as it came
                                // in, whatever ScheduleEntryAndExitHourFixed says.
                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                        }
                        else
                            if (lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitForBreak || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                            {
                                // A break exit is accepted here alongside the other two exit
                                // types. The following entry is therefore written with the
                                // EntryWork type, and a free schedule never produces a break
                                // return type.
                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                if (update)
                                {
                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                }
                                else
                                {
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else
                            {
                                // The text "line 1773" is a fixed tag inside the message, used to
                                // tell these log entries apart. It does not follow this file.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 1773 . " + idEmployees, 1);
                                // No movement is written for this punch. The AddLogInformation
                                // entry, which carries the raw previous type and the employee id,
                                // is the only record of it.
                                return false;
                            }
                        // Both written cases of the free schedule end at this single return, so
                        // the window logic below never runs for a free schedule.
                        return true;
                    }
                    else
                    {
                        // The window bounds are compared with movementDate as complete DateTime
                        // values, so they must carry the same calendar date as the punch.
                        // Otherwise a punch on another day compares as before or after every
                        // window and lands in the first or last branch.
                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "have schedule");
                        // From here on the branches test movementDate against the schedule windows
                        // in order: before entry, entry window, gap, exit window, after exit.
                        // Example with entry 08:00–09:00 and exit 17:00–18:00: 07:30 is before
                        // entry, 08:40 is in the entry window, 12:30 is in the gap, 17:20 is in
                        // the exit window and 18:30 is after exit.
                        if (movementDate < schedule.SchedulesDto.StartEntryHourDate)//check if before schedule start entry hour
                        {
                            // A punch before the entry window that follows an entry closes the
                            // open period. It gets the type logged as scheduleOUT, even though its
                            // log text reads "work IN".
                            if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak)
                            {
                                // Example with the entry window starting at 08:00: an entry left
                                // open from 22:00 the evening before, followed by a punch at
                                // 06:30, writes an exit of the schedule type at 06:30. Fixed hours
                                // are not consulted before the entry window, so the time is never
                                // snapped here.
                                if (update)
                                {
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                }
                                else
                                {
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " work IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else if (SharedUtils.IsExitMovement(lastMov, false))
                            {
                                // This test is delegated to SharedUtils.IsExitMovement, while the
                                // others compare against Oids constants directly. Whatever
                                // previous types it accepts, the punch opens an overtime period.
                                // For example, an exit at 23:00 followed by a punch at 07:00,
                                // before an 08:00 window start, writes an overtime entry at 07:00.
                                if (update)
                                {
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    // When TypologyExtraHoursOnlyOnDaysWithoutSchedule is set,
                                    // overtime on scheduled days is stored with the ordinary
                                    // schedule entry type instead of the overtime entry type. The
                                    // same substitution is made for exits further down.
                                    UpdateMovement(movementDate, idEmployees, _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ? Oids.oidMovimentsTypeEntryWork : Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                                }
                                else
                                {
                                    // The descriptive text reads ExtraHours IN whichever of the
                                    // two types the parameter selects, so the text alone does not
                                    // tell which type was stored.
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), _logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule ? Oids.oidMovimentsTypeEntryWork : Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                }
                            }
                            else if (lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                            {
                                // Within this method, a previous EntryExtraHours type is written
                                // by the unscheduled block at the end or by scheduled branches
                                // while TypologyExtraHoursOnlyOnDaysWithoutSchedule is off. With
                                // the parameter on, scheduled overtime entries are stored as
                                // EntryWork and are caught by the first test of this group
                                // instead.
                                if (update)
                                {
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                    // The parameter test is repeated on both the update and the
                                    // insert side. Both pick ExitWork when it is set and
                                    // ExitExtraHours otherwise, mirroring the entry substitution
                                    // above.
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                    }
                                    else
                                    {
                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitExtraHours, schedule, dtReason);
                                    }
                                }
                                else
                                {
                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                    {
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                    else
                                    {
                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                    }
                                }
                            }
                            else
                            {
                                // Reaching this else means the previous type was not EntryWork or
                                // EntryAfterBreak, not accepted by IsExitMovement, and not
                                // EntryExtraHours. A break exit is one example if IsExitMovement
                                // rejects it with false.
                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 1802 . " + idEmployees, 1);
                                return false;
                            }
                            // All written cases before the entry window end at this return, which
                            // also keeps control away from the window tests in the else below.
                            return true;
                        }
                        else //is inside schedule time
                        {
                            // Both ends of the entry window are inclusive. A punch exactly at
                            // StopEntryHourDate still counts as an entry-window punch.
                            if (schedule.SchedulesDto.StartEntryHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopEntryHourDate) //check if is entry time
                            {
                                // This branch handles a second punch inside the entry window,
                                // after an entry or break entry.
                                if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak)//last mov is a entry mov
                                {
                                    //check if last movement was inside schedule entry hours
                                    if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement && dateLastMovement <= schedule.SchedulesDto.StopEntryHourDate)
                                    {
                                        // With fixed entry and exit hours, a second punch inside
                                        // the entry window after an entry is dropped (see the else
                                        // branch below).
                                        if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed) //check if parameter schedule entry and exit hour is not activate
                                        {
                                            // Example with an 08:00–09:00 entry window: an entry
                                            // at 08:10 and another punch at 08:50 write an exit at
                                            // 08:50. It is a schedule exit when no later movement
                                            // without a work code is stored for the day, and a
                                            // break exit otherwise.
                                            if (update)
                                            {
                                                // The debug text reads breakOUT on both paths, even
                                                // when IsFirstMovementOfDay turns the written type
                                                // into a schedule exit.
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                                // When no later movement exists today, the exit is
                                                // recorded as schedule out rather than break out.
                                                if (IsFirstMovementOfDay)
                                                {
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitForBreak, schedule, dtReason);
                                                }
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                                if (IsFirstMovementOfDay)
                                                {
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                                else
                                                {
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitForBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }

                                                // This information log is written only on the insert
                                                // path. The update path does not write it.
                                                AddLogInformation("Break, out of break time." + idEmployees, 1);
                                            }
                                            // This return ends the non-fixed case early. The
                                            // entry-window cases that do not return inside their
                                            // own branches fall through to the shared return at
                                            // the end of the entry-window block.
                                            return true;
                                        }
                                        else
                                        {
                                            // The -1 passed here differs from the 1 used with the
                                            // unidentified-type messages. Returning false leaves
                                            // the punch unwritten, so under fixed hours a second
                                            // punch inside the entry window after an entry in that
                                            // window leaves no movement.
                                            AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                            return false;
                                        }
                                    }
                                    else //last schedule is not on the entry hours
                                    {
                                        // Here the previous entry lies outside the entry window,
                                        // so this punch starts the period again as a schedule
                                        // entry.
                                        if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                        {
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                // With fixed hours, the inserted movement is dated
                                                // at EntryHourDate, not at the punch time. The
                                                // update path keeps movementDate.
                                                AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                        else //its free
                                        {
                                            // Without fixed hours the new entry keeps the punch
                                            // time on both paths. For example, a previous entry at
                                            // 07:30 the day before and a punch at 08:35 write a
                                            // schedule entry at 08:35.
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                    }
                                }
                                else
                                    if (lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                                    {
                                        // Example with fixed hours and EntryHourDate 08:00: an
                                        // exit the evening before and a punch at 08:20 insert a
                                        // schedule entry dated 08:00. On the update path the
                                        // record is retyped with movementDate, so 08:20 is kept.
                                        if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                        {
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                // The descriptive text is built from EntryHourDate
                                                // as well, so it shows the snapped time and not the
                                                // punch time.
                                                AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                        else
                                        {
                                            // Without fixed hours both paths keep movementDate.
                                            // After a schedule or overtime exit, the entry window
                                            // produces only a schedule entry here, never an
                                            // overtime entry.
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                    }
                                    else if (lastMov == Oids.oidMovimentsTypeExitForBreak)
                                    {
                                        //check if last movement was inside schedule entry hours
                                        if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement && dateLastMovement <= schedule.SchedulesDto.StopEntryHourDate)
                                        {
                                            // Example with an 08:00–09:00 window and no fixed
                                            // hours: a break exit at 08:30 and a punch at 08:45
                                            // write a break return at 08:45, and true is returned
                                            // at once.
                                            if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryAfterBreak, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryAfterBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                                return true;
                                            }
                                            else
                                            {
                                                // Two log entries are written for this one ignored
                                                // punch.
                                                AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already entry and can exit on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 1871 . " + idEmployees, 1);
                                                // Both messages are written before returning false,
                                                // so this case appears under the ignored-punch text
                                                // and also under the unidentified-type text, though
                                                // the previous type was identified.
                                                return false;
                                            }
                                        }
                                        else //last schedule is not on the entry hours
                                        {
                                            // Here the break exit lies outside the entry window,
                                            // for example on the previous day. The punch is
                                            // treated like one after a schedule exit: a schedule
                                            // entry, snapped to EntryHourDate on insert when hours
                                            // are fixed.
                                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                    AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            else //its free
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                        }
                                    }
                                    else if (lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                                    {
                                        // An open overtime entry followed by a punch in the entry
                                        // window is closed with the ExitWork type on every path.
                                        // TypologyExtraHoursOnlyOnDaysWithoutSchedule is not
                                        // consulted, and no overtime exit type is written from
                                        // this branch.
                                        if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                        {
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                // Like the other fixed-hours inserts in the entry
                                                // window, this exit is dated at EntryHourDate. An
                                                // overtime entry at 06:00 and a punch at 08:40, with
                                                // EntryHourDate 08:00, insert an exit at 08:00,
                                                // while the update path keeps 08:40.
                                                AddMovement(schedule.SchedulesDto.EntryHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + schedule.SchedulesDto.EntryHourDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                        else
                                        {
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other previous type ends the entry-window handling
                                        // with false and nothing written, before the shared return
                                        // below.
                                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 1871 . " + idEmployees, 1);
                                        return false;
                                    }
                                // The entry-window branch returns before the gap test below, which
                                // is why that test is a separate if and not an else.
                                return true;
                            }
                            // This is the gap between the windows. Both bounds are exclusive, so
                            // the exact ends of the entry and exit windows are handled by their
                            // own branches.
                            if (movementDate > schedule.SchedulesDto.StopEntryHourDate && movementDate < schedule.SchedulesDto.StartExitHourDate)
                            {
                                // A gap punch after any kind of entry is read as leaving for a
                                // break. If it is the last movement of the day, it is typed as
                                // schedule out.
                                if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak || lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                                {
                                    // Example with windows 08:00–09:00 and 17:00–18:00: an entry
                                    // at 08:05 and a punch at 12:30 write a break exit when some
                                    // movement without a work code is stored between 12:30:01 and
                                    // EndOfDay, and a schedule exit otherwise.
                                    if (update)
                                    {
                                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        // IsFirstMovementOfDay was computed once before the
                                        // free-schedule test and is reused in both branches that
                                        // test it. It looks only at movements after this punch, so
                                        // when nothing later has been stored yet it is true, and
                                        // the gap punch is written as a schedule exit.
                                        if (IsFirstMovementOfDay)
                                        {
                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                        }
                                        else
                                        {
                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitForBreak, schedule, dtReason);
                                        }
                                    }
                                    else
                                    {
                                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakOUT");
                                        if (IsFirstMovementOfDay)
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                        }
                                        else
                                        {
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitForBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Break OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                        }
                                    }
                                    return true;
                                }
                                else
                                    if (lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                                    {
                                        // A gap punch after a schedule or overtime exit reopens
                                        // the period with the EntryWork type. Unlike the entry
                                        // window, this branch does not consult
                                        // ScheduleEntryAndExitHourFixed, so the insert keeps the
                                        // punch time.
                                        if (update)
                                        {
                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                        }
                                        else
                                        {
                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                        }
                                        // Each gap case returns on its own. The exit-window and
                                        // after-exit tests are reached only through the else of
                                        // the gap test.
                                        return true;
                                    }
                                    else if (lastMov == Oids.oidMovimentsTypeExitForBreak)
                                    {
                                        // Only the lower bound is checked. A break exit at or
                                        // after the start of the entry window makes this a break
                                        // return. An earlier one makes this a fresh schedule
                                        // entry.
                                        if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement)
                                        {
                                            // Example with the entry window starting at 08:00: a
                                            // break exit at 12:00 and a punch at 13:00 write a
                                            // break return at 13:00. A break exit dated exactly at
                                            // 08:00 still counts, because the comparison is
                                            // inclusive.
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryAfterBreak, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "breakIN");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryAfterBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Break IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                            return true;
                                        }
                                        else
                                        {
                                            // A break exit dated before the entry window start,
                                            // for example at 23:00 the previous day, is not paired
                                            // with this punch as a break. The punch instead opens
                                            // a new schedule entry at the punch time.
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleIN");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        // Here the previous type was none of the entry or exit
                                        // types tested above, so nothing is written for the gap
                                        // punch.
                                        AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 1925 . " + idEmployees, 1);
                                        return false;
                                    }
                            }
                            else
                                if (schedule.SchedulesDto.StartExitHourDate <= movementDate && movementDate <= schedule.SchedulesDto.StopExitHourDate)
                                {
                                    // Example with an exit window of 17:00–18:00, ExitHourDate
                                    // 17:00 and fixed hours: an entry at 08:02 and a punch at
                                    // 17:40 insert a schedule exit dated 17:00. The update path
                                    // keeps 17:40.
                                    if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak)
                                    {
                                        // The two inner branches differ only in the previous
                                        // movement's date. Both produce a schedule exit, snapped
                                        // to ExitHourDate when hours are fixed.
                                        if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement)
                                        {
                                            // Fixed hours only change the date of the inserted
                                            // exit to ExitHourDate. The type is ExitWork in all
                                            // four combinations of this branch.
                                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            else
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            return true;
                                        }
                                        else
                                        {
                                            // This branch, for an entry dated before the entry
                                            // window start, writes exactly what the branch above
                                            // writes. A change to one of them alone would make the
                                            // result depend on the previous entry's date.
                                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            else
                                            {
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            return true;
                                        }
                                    }
                                    else
                                        if (lastMov == Oids.oidMovimentsTypeExitForBreak)
                                        {
                                            // A break exit followed by a punch in the exit window
                                            // is written as a break return, not as an exit. With
                                            // fixed hours the insert is dated at ExitHourDate.
                                            // Neither path here writes a Log.Debug line, and the
                                            // descriptive text reads Schedule OUT.
                                            if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                            {
                                                if (update)
                                                {
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryAfterBreak, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryAfterBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                                }
                                            }
                                            else
                                            {
                                                if (update)
                                                {
                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryAfterBreak, schedule, dtReason);
                                                }
                                                else
                                                {
                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryAfterBreak, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                }
                                            }

                                            // The break-return case has no date test on the
                                            // previous break exit, so a break exit from any
                                            // earlier time leads to the same result.
                                            return true;
                                        }
                                        else
                                            if (lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                                            {
                                                // If the exit happened on or after the start of the
                                                // entry window, the employee already left during
                                                // this schedule, so a new punch here starts
                                                // overtime.
                                                if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement)
                                                {
                                                    // Only a previous schedule exit is subject to the
                                                    // fixed-hours check. A previous overtime exit goes
                                                    // to the else below and opens overtime whatever that
                                                    // parameter says.
                                                    if (lastMov == Oids.oidMovimentsTypeExitWork)
                                                    {
                                                        // With fixed hours, a re-entry after a schedule exit
                                                        // in this window is dropped, and false is returned.
                                                        if (!_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                                        {
                                                            // Example with a 17:00–18:00 exit window and no
                                                            // fixed hours: a schedule exit at 17:05 and a new
                                                            // punch at 17:45 write an overtime entry at 17:45,
                                                            // or an EntryWork entry when
                                                            // TypologyExtraHoursOnlyOnDaysWithoutSchedule is
                                                            // set.
                                                            if (update)
                                                            {
                                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                                {
                                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                                                }
                                                                else
                                                                {
                                                                    UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                                if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                                {
                                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                                }
                                                                else
                                                                {
                                                                    AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                                }
                                                            }
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            // The punch is dropped with the -1 log level and
                                                            // false, so under fixed hours a second punch inside
                                                            // the exit window after a schedule exit leaves only
                                                            // the earlier exit.
                                                            AddLogInformation("Application Core (NewMoviment) - Moviment ignored because parameter ScheduleEntryHourFixed is active and the employee already exit and can entry on the schedule entry hour. Employee(" + idEmployees + ")", -1);
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                        if (update)
                                                        {
                                                            // This is the overtime-exit case. The else binds
                                                            // this if directly with no braces, so no fixed-hours
                                                            // test happens, and neither path moves the date to
                                                            // ExitHourDate.
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                            {
                                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                                            }
                                                            else
                                                            {
                                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                            if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                            {
                                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                            }
                                                            else
                                                            {
                                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                            }
                                                        }
                                                    // Both the schedule-exit and overtime-exit cases
                                                    // that write a movement share this return.
                                                    return true;
                                                }
                                                else
                                                {
                                                    // If the previous exit came before the entry window,
                                                    // it belonged to an earlier period, so this punch is
                                                    // taken as the schedule exit.
                                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                                    {
                                                        // Example: an exit at 23:00 on the previous day,
                                                        // before an 08:00 window start, and a punch at 17:30
                                                        // in the exit window write a schedule exit. On
                                                        // insert it is dated at ExitHourDate when hours are
                                                        // fixed, and at 17:30 otherwise.
                                                        if (update)
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                        }
                                                        else
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (update)
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                        }
                                                        else
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                        }
                                                    }
                                                    return true;
                                                }
                                            }
                                            else if (lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                                            {
                                                // An overtime period opened on or after the start of
                                                // the entry window is closed as overtime. One opened
                                                // earlier is closed as a schedule exit.
                                                if (schedule.SchedulesDto.StartEntryHourDate <= dateLastMovement)
                                                {
                                                    // Example: an overtime entry at 13:00 and a punch at
                                                    // 17:20 in the exit window write an overtime exit at
                                                    // 17:20, or ExitWork when
                                                    // TypologyExtraHoursOnlyOnDaysWithoutSchedule is
                                                    // set. Fixed hours do not move this exit.
                                                    if (update)
                                                    {
                                                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                        {
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                        }
                                                        else
                                                        {
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitExtraHours, schedule, dtReason);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                                        if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                        {
                                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " extra hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                        }
                                                        else
                                                        {
                                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " extra hours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                        }
                                                    }
                                                    return true;
                                                }
                                                else
                                                {
                                                    // Example: an overtime entry at 06:00, before an
                                                    // 08:00 window start, and a punch at 17:30 write a
                                                    // schedule exit. With fixed hours the insert is
                                                    // dated at ExitHourDate instead of 17:30.
                                                    if (_logic.Parameters.ParametersDto.ScheduleEntryAndExitHourFixed)
                                                    {
                                                        if (update)
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                        }
                                                        else
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            AddMovement(schedule.SchedulesDto.ExitHourDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + schedule.SchedulesDto.ExitHourDate, workCode, tnaEvent, dtReason);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (update)
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                        }
                                                        else
                                                        {
                                                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                        }
                                                    }
                                                    return true;
                                                }
                                            }
                                            else
                                            {
                                                // The numeric "line" tags in these messages do not
                                                // match each other's order. Treat them as
                                                // identifiers, not locations.
                                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 2215 . " + idEmployees, 1);
                                                // This false covers every previous type not matched
                                                // in the exit window, and nothing is written for the
                                                // punch.
                                                return false;
                                            }
                                }
                                else
                                    if (movementDate > schedule.SchedulesDto.StopExitHourDate) //after schedule time
                                    {
                                        // Example with the exit window ending at 18:00: an entry
                                        // at 08:00 and a punch at 19:30 write a schedule exit at
                                        // 19:30. Fixed hours are not consulted after the exit
                                        // window, so the time is never snapped here.
                                        if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak)
                                        {
                                            if (update)
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                            }
                                            else
                                            {
                                                Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " Schedule OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                            }
                                            return true;
                                        }
                                        else
                                            if (lastMov == Oids.oidMovimentsTypeExitForBreak || lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                                            {
                                                // After the exit window, a break exit is listed with
                                                // the other exit types, so any exit followed by a
                                                // late punch opens overtime. For example, a schedule
                                                // exit at 17:30 and a punch at 20:00 write an
                                                // overtime entry at 20:00.
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                    {
                                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryWork, schedule, dtReason);
                                                    }
                                                    else
                                                    {
                                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                                                    }
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                    {
                                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryWork, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                    }
                                                    else
                                                    {
                                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours IN on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                    }
                                                }
                                                return true;
                                            }
                                            else if (lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                                            {
                                                // Example: an overtime entry at 19:00 and a punch at
                                                // 21:00 write an overtime exit at 21:00, or ExitWork
                                                // when TypologyExtraHoursOnlyOnDaysWithoutSchedule
                                                // is set.
                                                if (update)
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                    {
                                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                                                    }
                                                    else
                                                    {
                                                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitExtraHours, schedule, dtReason);
                                                    }
                                                }
                                                else
                                                {
                                                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                                                    if (_logic.Parameters.ParametersDto.TypologyExtraHoursOnlyOnDaysWithoutSchedule)
                                                    {
                                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                    }
                                                    else
                                                    {
                                                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " ExtraHours OUT on date: " + movementDate, workCode, tnaEvent, dtReason);
                                                    }
                                                }
                                                return true;
                                            }
                                            else
                                            {
                                                // This is the last false in the scheduled branch.
                                                // After it, every scheduled path has returned, so
                                                // control never reaches the unscheduled block below.
                                                AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 2047 . " + idEmployees, 1);
                                                return false;
                                            }
                                    }
                        }
                    }
                }
            }
            //not have schedule or is holiday
            {
                // On an unscheduled day the first punch is always an overtime entry.
                // TypologyExtraHoursOnlyOnDaysWithoutSchedule is not consulted here.
                if (lastMovement.Rows.Count == 0)
                {
                    // This block runs when there is no schedule, or when the employee is on
                    // vacation or it is a holiday, so schedule can be passed along even though its
                    // windows are not used.
                    Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                    if (update)
                    {
                        UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                    }
                    else
                    {
                        // schedule.SchedulesDto is still dereferenced for its IdSchedules, so it
                        // must be non-null even when EmployeeHasSchedule is false.
                        AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                    }
                    return true;
                }
                else
                {
                    // Only the type of the previous movement is read on this path. Its date plays
                    // no part, so an entry left open from any earlier day is closed by the next
                    // punch.
                    var lastMov = lastMovement.Rows[0]["movimentType"].ToString();

                    // An open schedule or break entry left from earlier is closed with a schedule
                    // exit, not an overtime exit.
                    if (lastMov == Oids.oidMovimentsTypeEntryWork || lastMov == Oids.oidMovimentsTypeEntryAfterBreak)
                    {
                        // Example: an EntryWork movement left open from the previous scheduled day
                        // is closed by the first punch on a holiday, using the schedule exit type.
                        Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "scheduleOUT");
                        if (update)
                        {
                            UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitWork, schedule, dtReason);
                        }
                        else
                        {
                            AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitWork, idDevice, string.Empty, "Employee -" + nameEmployee + " SCHEDULE OUT  on date: " + movementDate, workCode, tnaEvent, dtReason);
                        }
                        return true;
                    }
                    else
                        if (lastMov == Oids.oidMovimentsTypeEntryExtraHours)
                        {
                            // The overtime exit type is written here without checking
                            // TypologyExtraHoursOnlyOnDaysWithoutSchedule, so unscheduled days
                            // always keep the overtime types.
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursOUT");
                            if (update)
                            {
                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeExitExtraHours, schedule, dtReason);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeExitExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS OUT  on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }
                            return true;
                        }
                        else if (lastMov == Oids.oidMovimentsTypeExitWork || lastMov == Oids.oidMovimentsTypeExitForBreak || lastMov == Oids.oidMovimentsTypeExitExtraHours)
                        {
                            // Any exit-like type, including a break exit, opens overtime. On a
                            // holiday, punches at 09:00, 12:00, 13:00 and 18:00 become overtime
                            // entry, overtime exit, overtime entry and overtime exit, provided
                            // each written movement is Rows[0] on the next call.
                            Log.Debug((_logic.DbMethods.AccountID != "" ? _logic.DbMethods.AccountID + " " : "") + "extraHoursIN");
                            if (update)
                            {
                                UpdateMovement(movementDate, idEmployees, Oids.oidMovimentsTypeEntryExtraHours, schedule, dtReason);
                            }
                            else
                            {
                                AddMovement(movementDate, idEmployees, nameEmployee, schedule.SchedulesDto.IdSchedules.ToString(), Oids.oidMovimentsTypeEntryExtraHours, idDevice, string.Empty, "Employee -" + nameEmployee + " EXTRA HOURS IN  on date: " + movementDate, workCode, tnaEvent, dtReason);
                            }

                            return true;
                        }
                        else
                        {
                            // A previous type outside the six listed ones ends here with false,
                            // and the unidentified-type log is the only trace of the punch.
                            AddLogInformation("UNABLE TO IDENTIFY MOVIMENT TYPE (" + lastMov + ") line 2779 . " + idEmployees, 1);
                            return false;
                        }
                }
            }
        }
    }
}
