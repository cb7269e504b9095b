/*
 * Splits a day's extra-hours total into dated intervals and keeps the stored interval rows of a
 * work resume in step with them. It also trims extra time against the schedule's tolerance windows
 * and records late-entry, early-exit and break absences. SaveWorkResumeExtraHoursDetails loads the
 * stored rows and walks today's movements, carving whole minutes out of the total. It adds
 * intervals that have no matching row, clears toDelete on rows that do match, and afterwards
 * deletes rows still flagged. The two tolerance methods take an extra-hours TimeSpan and return it
 * reduced and clamped at zero. HandleLateEntryOrEarlyExit, HandleBreakEntry and HandleMaxLateMonth
 * pass absences to CheckIfCanAddAbsence or addFaultToAbsences and update the late flag, late time
 * and absence totals through ref parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

		/// <summary>
		/// Guarda os tempo em horas extraordinárias
		/// </summary>
        public void SaveWorkResumeExtraHoursDetails(bool haveInfo, string idWorkResume, TimeSpan tsExtraHours,
		   DataRow[] drWorkResumes, Schedules schedule, bool isHoliday, DataTable todayMoviments, bool removeBreakHour)
        {
            // Nothing is read or written unless there is a work resume id; "-1" is treated as no
            // id. With haveInfo false the stored extra-hour rows are left exactly as they are.
            if (haveInfo && idWorkResume != "-1")
            {
                // These are the intervals already stored for this work resume. The pass below
                // matches each interval it computes against them by exact start and end, so the
                // table works as a reconciliation list.
                DataTable dtWorkResumeExtraHours = _logic.DbMethods.GetWorkResumeExtraHoursDetails(idWorkResume);

                // The cast truncates to whole minutes: 89.9 minutes gives 89. Anything under one
                // minute gives 0, which falls to the branch at the end that removes every stored
                // interval.
                int iMinutes = (int)tsExtraHours.TotalMinutes;
                if (iMinutes > 0)
                {
                    // The default approval is the inverse of the global requirement: if approval
                    // is not required, new intervals are saved as approved.
                    bool aproved = !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired;
                    if (drWorkResumes != null && drWorkResumes.Length > 0)
                    {
                        // An existing work resume row overrides the default with its own
                        // extraHoursAproved flag. Only the first row is read.
                        aproved = Convert.ToBoolean(drWorkResumes[0]["extraHoursAproved"]);
                    }

                    // Two strategies follow. With a schedule on a normal day, minutes are placed
                    // around the scheduled entry, exit and break times. Otherwise they are placed
                    // on plain entry-to-exit pairs in movement order.
                    if (schedule.EmployeeHasSchedule && !isHoliday)
                    {
                        if (todayMoviments != null)
                        {
                            // The date of the final movement of the day anchors any minutes still
                            // unplaced when the loop ends; see the block after the loop.
                            DateTime lastMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[todayMoviments.Rows.Count - 1]["date"],
                                _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            // Each pass may consume part of iMinutes. The body also increments i
                            // to skip a row already used as the partner of the current one, so a
                            // row can be visited once as a pair member and not again.
                            for (int i = 0; i < todayMoviments.Rows.Count; i++)
                            {
                                DateTime dateMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                string idMovimentType = todayMoviments.Rows[i]["movimentType"].ToString();
                                // Only the early-exit case below uses this, to decide whether the
                                // remaining minutes should end at this exit.
                                bool isLastMoviment = i == todayMoviments.Rows.Count - 1;
                                //Entrada
                                if (SharedUtils.IsEntryMovement(idMovimentType, false))
                                {
                                    //Verificar se existe Saida
                                    if (i + 1 < todayMoviments.Rows.Count && (dateMoviment < schedule.SchedulesDto.StartEntryHourDate ||
                                            (dateMoviment < schedule.SchedulesDto.EntryHourDate && !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod)))
                                    {
                                        // Reached only for an entry that has a following row and
                                        // falls before StartEntryHourDate, or before EntryHourDate
                                        // when ExtraHoursDiscountTolerancePeriod is off. With that
                                        // parameter on, an entry inside the tolerance window
                                        // counts as on time.
                                        DateTime dateNextMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"],
                                            _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                        string idNextMoviment = todayMoviments.Rows[i + 1]["movimentType"].ToString();
                                        //Atrasado
                                        if (dateNextMoviment > schedule.SchedulesDto.EntryHourDate)
                                        {
                                            // The next movement is after the scheduled entry, so
                                            // the extra stretch runs from the early entry to
                                            // EntryHourDate. Example: entry 08:00 with
                                            // EntryHourDate 09:00 gives 60 minutes. The next row
                                            // is not skipped here, so it is still examined on its
                                            // own.
                                            TimeSpan tsLate = schedule.SchedulesDto.EntryHourDate - dateMoviment;
                                            int iMinutesToRemove = (int)tsLate.TotalMinutes;
                                            //Se existir mais horas que o tempo em atraso
                                            if (iMinutes >= iMinutesToRemove)
                                            {
                                                // The interval length is stored as a time of day on
                                                // a fixed base date: 75 minutes becomes 01:15. The
                                                // same encoding is used for every interval saved in
                                                // this method.
                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesToRemove);

                                                // An existing row is matched only when both ends,
                                                // formatted by Utils.DateTimeToString, equal the
                                                // computed interval exactly. Any shift of a minute
                                                // produces a new row instead.
                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                    Utils.DateTimeToString(schedule.SchedulesDto.EntryHourDate)));

                                                // Adds a row for a new interval. A matching existing
                                                // row is kept instead of being written again.
                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, schedule.SchedulesDto.EntryHourDate,
                                                         dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    // Clearing toDelete protects this stored row from
                                                    // the clean-up pass after the loop.
                                                    wer[0]["toDelete"] = 0;
                                                }

                                                // The remaining minutes carry forward to later
                                                // movements. Example: 90 extra minutes minus this
                                                // 60-minute stretch leaves 30.
                                                iMinutes -= iMinutesToRemove;
                                            }
                                            else
                                            {
                                                // There are fewer minutes left than the stretch is
                                                // long, so the interval starts at the entry and is
                                                // cut short. Example: 20 minutes left from an 08:00
                                                // entry gives 08:00 to 08:20.
                                                DateTime dateFinalLate = dateMoviment.AddMinutes(iMinutes);

                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                    Utils.DateTimeToString(dateFinalLate)));

                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, dateFinalLate, dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    wer[0]["toDelete"] = 0;
                                                }
                                                // All minutes are now placed, so the loop stops and
                                                // the leftover block after it does nothing.
                                                iMinutes = 0;
                                                break;
                                            }
                                        }
                                        else if (SharedUtils.IsExitMovement(idNextMoviment, false))
                                        {
                                            // Here the next movement is an exit at or before
                                            // EntryHourDate, so the whole entry-to-exit pair lies
                                            // before the scheduled start and counts as extra.
                                            TimeSpan tsLate = dateNextMoviment - dateMoviment;
                                            int iMinutesExtra = (int)tsLate.TotalMinutes;
                                            //Se existir mais horas que o tempo em atraso
                                            if (iMinutes >= iMinutesExtra)
                                            {
                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesExtra);

                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                    Utils.DateTimeToString(dateNextMoviment)));

                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, dateNextMoviment, dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    wer[0]["toDelete"] = 0;
                                                }

                                                iMinutes -= iMinutesExtra;
                                            }
                                            else
                                            {
                                                DateTime dateFinalLate = dateMoviment.AddMinutes(iMinutes);

                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                    Utils.DateTimeToString(dateFinalLate)));

                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, dateFinalLate, dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    wer[0]["toDelete"] = 0;
                                                }

                                                iMinutes = 0;
                                                break;
                                            }
                                            // Skips the exit just paired with this entry so it is
                                            // not processed again as an exit.
                                            i++;
                                        }
                                    }
                                }
                                //Saída
                                else if (idMovimentType == Oids.oidMovimentsTypeExitWork || idMovimentType == Oids.oidMovimentsTypeExitExtraHours)
                                {
                                    // An exit qualifies only if it has a previous row and falls
                                    // after StopExitHourDate, or after ExitHourDate when
                                    // ExtraHoursDiscountTolerancePeriod is off.
                                    if (i > 0 && (dateMoviment > schedule.SchedulesDto.StopExitHourDate ||
                                            (dateMoviment > schedule.SchedulesDto.ExitHourDate && !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod)))
                                    {
                                        // The previous movement decides the case. If it is before
                                        // ExitHourDate, the work crossed the scheduled exit; if it
                                        // is an entry at or after ExitHourDate, the whole pair
                                        // lies after the schedule.
                                        DateTime datePrevMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i - 1]["date"],
                                            _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                        string idPrevMoviment = todayMoviments.Rows[i - 1]["movimentType"].ToString();
                                        //Antecipado
                                        if (datePrevMoviment < schedule.SchedulesDto.ExitHourDate)
                                        {
                                            // On the day's last movement, all remaining minutes
                                            // are placed so that they end at this exit.
                                            if (isLastMoviment)
                                            {
                                                // The interval is built to be exactly iMinutes long,
                                                // so the comparison below holds and it consumes
                                                // everything left. Example: 30 minutes left with an
                                                // exit at 18:30 gives 18:00 to 18:30.
                                                DateTime dateInitialExit = dateMoviment.AddMinutes(0 - iMinutes);
                                                TimeSpan tsLate = dateMoviment - dateInitialExit;
                                                int iMinutesToRemove = (int)tsLate.TotalMinutes;
                                                //Se existir mais horas que o tempo em antecipado
                                                if (iMinutes >= iMinutesToRemove)
                                                {


                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesToRemove);
                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateInitialExit),
                                                        Utils.DateTimeToString(dateMoviment)));
                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateInitialExit, dateMoviment,
                                                             dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes -= iMinutesToRemove;
                                                }
                                                else
                                                {
                                                    DateTime dateInitialExit2 = dateMoviment.AddMinutes(0 - iMinutes);
                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);

                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateInitialExit2),
                                                            Utils.DateTimeToString(dateMoviment)));

                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateInitialExit2, dateMoviment, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes = 0;
                                                    break;
                                                }
                                            }
                                            else //Extra
                                            {
                                                // For an exit that is not the last movement, extra
                                                // time runs from ExitHourDate to the exit. Example:
                                                // exit 18:40 with ExitHourDate 18:00 gives 40
                                                // minutes.
                                                TimeSpan tsLate = dateMoviment - schedule.SchedulesDto.ExitHourDate;
                                                int iMinutesToRemove = (int)tsLate.TotalMinutes;

                                                //Se existir mais horas que o tempo em antecipado
                                                if (iMinutes >= iMinutesToRemove)
                                                {
                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesToRemove);

                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(schedule.SchedulesDto.ExitHourDate),
                                                        Utils.DateTimeToString(dateMoviment)));
                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, schedule.SchedulesDto.ExitHourDate, dateMoviment,
                                                             dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }

                                                    iMinutes -= iMinutesToRemove;
                                                }
                                                else
                                                {
                                                    // Too few minutes remain, so the interval is
                                                    // anchored on the exit and extends back by the
                                                    // remaining minutes rather than starting at
                                                    // ExitHourDate.
                                                    DateTime dateInitialExtraHours = dateMoviment.AddMinutes(0 - iMinutes);

                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateInitialExtraHours),
                                                        Utils.DateTimeToString(dateMoviment)));

                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateInitialExtraHours, dateMoviment, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes = 0;
                                                    break;
                                                }
                                            }
                                        }
                                        else if (SharedUtils.IsEntryMovement(idPrevMoviment, false))
                                        {
                                            // The whole entry-to-exit pair lies after the
                                            // scheduled exit, so its full length is extra.
                                            // Example: back in at 19:00 and out at 20:00 gives 60
                                            // minutes.
                                            TimeSpan tsLate = dateMoviment - datePrevMoviment;
                                            int iMinutesExtra = (int)tsLate.TotalMinutes;

                                            //Se existir mais horas que o tempo em atraso
                                            if (iMinutes >= iMinutesExtra)
                                            {
                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesExtra);

                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(datePrevMoviment),
                                                    Utils.DateTimeToString(dateMoviment)));
                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, datePrevMoviment, dateMoviment,
                                                         dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    wer[0]["toDelete"] = 0;
                                                }
                                                iMinutes -= iMinutesExtra;
                                            }
                                            else
                                            {
                                                // A partial interval here also ends at the exit, not
                                                // at the entry.
                                                DateTime dateInitialExtraHours = dateMoviment.AddMinutes(0 - iMinutes);

                                                DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateInitialExtraHours),
                                                    Utils.DateTimeToString(dateMoviment)));

                                                if (wer.Length == 0)
                                                {
                                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateInitialExtraHours, dateMoviment, dtLateMinutes, aproved);
                                                }
                                                else
                                                {
                                                    wer[0]["toDelete"] = 0;
                                                }
                                                iMinutes = 0;
                                                break;
                                            }
                                            // Advances past the row after this exit as well, since
                                            // the loop's own increment follows.
                                            i++;
                                        }
                                    }
                                }
                                else if (idMovimentType == Oids.oidMovimentsTypeExitForBreak && !removeBreakHour && i + 1 < todayMoviments.Rows.Count)
                                {
                                    // A break exit is only considered when the break hour is not
                                    // being removed and a return movement follows. The break is
                                    // looked up from the time the employee left.
                                    BreakDto dtoBreak = GetCorrectBreak(schedule, dateMoviment);
                                    if (dtoBreak != null)
                                    {
                                        DateTime dateNextMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"],
                                            _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                        // The actual break length is the time from leaving to the
                                        // next movement. Only a break shorter than the scheduled
                                        // Duration yields extra time.
                                        TimeSpan tsLate = dateNextMoviment - dateMoviment;
                                        // Only a break shorter than its scheduled duration is
                                        // charged.
                                        if (tsLate < new TimeSpan
                                                (dtoBreak.Duration.Hour, dtoBreak.Duration.Minute, dtoBreak.Duration.Second))
                                        {
                                            //Validar se é maior que a hora de entrada do horário
                                            if (dateMoviment > dtoBreak.EntryHour)
                                            {
                                                //Calcular a diferença de tempo em que se debita (Saida => Entrada da Pausa)
                                                TimeSpan tsbreakLate = dateMoviment - dtoBreak.EntryHour;
                                                // Leaving after the break's EntryHour means work
                                                // continued into the break. Example: EntryHour 13:00
                                                // and leaving at 13:15 gives an interval 13:00 to
                                                // 13:15 of 15 minutes.
                                                int iMinutesToRemove = (int)tsbreakLate.TotalMinutes;
                                                //Se existir mais horas que o tempo em atraso
                                                if (iMinutes >= iMinutesToRemove)
                                                {
                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesToRemove);

                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dtoBreak.EntryHour),
                                                        Utils.DateTimeToString(dateMoviment)));

                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dtoBreak.EntryHour, dateMoviment, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }

                                                    iMinutes -= iMinutesToRemove;
                                                }
                                                else
                                                {
                                                    // A partial interval here ends at the moment of
                                                    // leaving and reaches back by the remaining minutes.
                                                    DateTime dateInitialLate = dateMoviment.AddMinutes(0 - iMinutes);

                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateInitialLate),
                                                        Utils.DateTimeToString(dateMoviment)));
                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateInitialLate, dateMoviment, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes = 0;
                                                    break;
                                                }
                                            }
                                            // This is checked after the leave-late part, so both
                                            // ends of one short break can produce intervals.
                                            // Example: ExitHour 14:00 and a return at 13:50 adds
                                            // 13:50 to 14:00 on top of the 15 minutes above.
                                            if (dateNextMoviment < dtoBreak.ExitHour)
                                            {
                                                TimeSpan tsbreakLate = dtoBreak.ExitHour - dateNextMoviment;
                                                int iMinutesToRemove = (int)tsbreakLate.TotalMinutes;
                                                //Se existir mais horas que o tempo em atraso
                                                if (iMinutes >= iMinutesToRemove)
                                                {
                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesToRemove);
                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateNextMoviment),
                                                        Utils.DateTimeToString(dtoBreak.ExitHour)));

                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateNextMoviment, dtoBreak.ExitHour, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes -= iMinutesToRemove;
                                                }
                                                else
                                                {
                                                    // A partial interval at the return starts at the
                                                    // return time and runs forward by the remaining
                                                    // minutes.
                                                    DateTime dateFinalLate = dateNextMoviment.AddMinutes(iMinutes);

                                                    DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                                    DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateNextMoviment),
                                                        Utils.DateTimeToString(dateFinalLate)));
                                                    if (wer.Length == 0)
                                                    {
                                                        _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateNextMoviment, dateFinalLate, dtLateMinutes, aproved);
                                                    }
                                                    else
                                                    {
                                                        wer[0]["toDelete"] = 0;
                                                    }
                                                    iMinutes = 0;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Always skips the return movement, whether or not a break was
                                    // found or any time was charged.
                                    i++;
                                }
                                // Stops scanning once all minutes are placed. This also catches a
                                // full subtraction in the branches that do not break themselves.
                                if (iMinutes <= 0)
                                {
                                    break;
                                }
                            }
                            // Minutes that no movement pattern absorbed are placed as one interval
                            // ending at the day's last movement. Example: 25 left with a last
                            // movement at 18:10 gives 17:45 to 18:10.
                            if (iMinutes > 0)
                            {
                                DateTime dateExtraMissing = lastMoviment.AddMinutes(0 - iMinutes);

                                DateTime dtExtraMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateExtraMissing),
                                    Utils.DateTimeToString(lastMoviment)));

                                if (wer.Length == 0)
                                {
                                    _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateExtraMissing, lastMoviment, dtExtraMinutes,
                                                     aproved);
                                }
                                else
                                {
                                    wer[0]["toDelete"] = 0;
                                }
                            }
                        }
                        // Rows still holding toDelete "1" are removed by their id. Any row matched
                        // during the pass had it set to 0 above, so only intervals not reproduced
                        // today are removed.
                        foreach (DataRow dr in dtWorkResumeExtraHours.Rows)
                        {
                            if (dr["toDelete"].ToString() == "1")
                            {
                                _logic.DbMethods.DeleteWorkResumeExtraHoursById(dr["idWorkResumeExtraHours"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // Without a schedule, or on a holiday, all time on entry-to-exit pairs
                        // counts, in movement order, until the minutes run out. Unplaced minutes
                        // are not saved as a trailing interval here.
                        if (todayMoviments != null)
                        {
                            for (int i = 0; i < todayMoviments.Rows.Count; i++)
                            {
                                //Entrada
                                DateTime dateMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                // An entry with no following row is ignored. An entry followed by
                                // anything other than an exit is also passed over.
                                if (SharedUtils.IsEntryMovement(todayMoviments.Rows[i]["movimentType"].ToString(), false) && i + 1 < todayMoviments.Rows.Count)
                                {
                                    DateTime dateNextMoviment = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                    //Verificar se existe Saida
                                    if (SharedUtils.IsExitMovement(todayMoviments.Rows[i + 1]["movimentType"].ToString(), false))
                                    {
                                        // Example: entry 10:00 and exit 12:00 with 150 minutes
                                        // left gives a 120-minute interval and leaves 30 for the
                                        // next pair.
                                        TimeSpan tsLate = dateNextMoviment - dateMoviment;
                                        int iMinutesLate = (int)tsLate.TotalMinutes;
                                        //Se existir mais horas que o tempo em atraso
                                        if (iMinutes >= iMinutesLate)
                                        {
                                            DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutesLate);

                                            DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                Utils.DateTimeToString(dateNextMoviment)));
                                            if (wer.Length == 0)
                                            {
                                                _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, dateNextMoviment, dtLateMinutes, aproved);
                                            }
                                            else
                                            {
                                                wer[0]["toDelete"] = 0;
                                            }
                                            iMinutes -= iMinutesLate;
                                        }
                                        else
                                        {
                                            // The last pair is cut to the remaining minutes from
                                            // its entry. With 30 left and entry 14:00, the
                                            // interval is 14:00 to 14:30.
                                            DateTime dateFinalLate = dateMoviment.AddMinutes(iMinutes);

                                            DateTime dtLateMinutes = new DateTime(2000, 1, 1).AddMinutes(iMinutes);
                                            DataRow[] wer = dtWorkResumeExtraHours.Select(string.Format("extraStart = '{0}' AND extraEnd = '{1}' ", Utils.DateTimeToString(dateMoviment),
                                                Utils.DateTimeToString(dateFinalLate)));

                                            if (wer.Length == 0)
                                            {
                                                _logic.DbMethods.AddWorkResumeExtraHours(idWorkResume, dateMoviment, dateFinalLate, dtLateMinutes, aproved);
                                            }
                                            else
                                            {
                                                wer[0]["toDelete"] = 0;
                                            }
                                            iMinutes = 0;
                                            break;
                                        }
                                        // Skips the exit already paired with this entry.
                                        i++;
                                    }
                                }
                                if (iMinutes <= 0)
                                {
                                    break;
                                }
                            }
                        }
                        // This is the same clean-up as in the scheduled branch: rows left with
                        // toDelete "1" are deleted.
                        foreach (DataRow dr in dtWorkResumeExtraHours.Rows)
                        {
                            if (dr["toDelete"].ToString() == "1")
                            {
                                _logic.DbMethods.DeleteWorkResumeExtraHoursById(dr["idWorkResumeExtraHours"].ToString());
                            }
                        }
                    }
                }
                else if (dtWorkResumeExtraHours.Rows.Count > 0)
                {
                    // No whole minute of extra time remains, so every stored interval for this
                    // work resume is removed in one call.
                    _logic.DbMethods.DeleteWorkResumeExtraHours(idWorkResume);
                }
            }
        }
        /// <summary>
        /// Aplica o período de tolerancia
        /// </summary>
        private TimeSpan ApplyExtraHoursDiscountTolerance(TimeSpan tsExtraHours, bool isHoliday, bool halfHoliday, Schedules schedule, DataTable todayMoviments)
        {
            // Runs only with the tolerance parameter on, for a schedule not marked Isento, and for
            // a non-zero amount. A full holiday is excluded unless holidays count as normal days
            // and the employee has a schedule. A half holiday is never excluded by that rule.
            if (_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod && !schedule.SchedulesDto.Isento
                       && tsExtraHours.TotalSeconds != 0 && !(isHoliday && !halfHoliday
                       && (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule || !schedule.EmployeeHasSchedule)))
            {                
                // Without a schedule there is no window to compare against, so the value is
                // returned unchanged.
                if (schedule.EmployeeHasSchedule)
                {
                    foreach (DataRow row in todayMoviments.Rows)
                    {
                        DateTime dateMoviment = SharedUtils.GetDateTime(row["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                        // An entry strictly inside the entry tolerance window (after
                        // StartEntryHourDate, before EntryHourDate) loses its early minutes.
                        // Example: StartEntryHourDate 08:45, EntryHourDate 09:00 and a movement at
                        // 08:50 subtract 10 minutes.
                        if (schedule.SchedulesDto.StartEntryHourDate < dateMoviment && dateMoviment < schedule.SchedulesDto.EntryHourDate)
                        {
                            tsExtraHours = tsExtraHours.Subtract(schedule.SchedulesDto.EntryHourDate -
                                                                         dateMoviment);
                        }

                        // A movement strictly inside the exit window (after ExitHourDate, before
                        // StopExitHourDate) loses its late minutes. Example: ExitHourDate 18:00
                        // with a movement at 18:10 subtracts another 10, so 30 minutes become 10.
                        // Each movement is checked against both windows regardless of its type.
                        if (schedule.SchedulesDto.ExitHourDate < dateMoviment && dateMoviment < schedule.SchedulesDto.StopExitHourDate)
                        {
                            tsExtraHours = tsExtraHours.Subtract(dateMoviment -
                                                                         schedule.SchedulesDto.ExitHourDate);
                        }
                    }

                    // The result never goes below zero. A negative amount passed in with a
                    // schedule also comes back as zero.
                    if (tsExtraHours.TotalSeconds < 0)
                    {
                        tsExtraHours = TimeSpan.Zero;
                    }
                }
            }

            return tsExtraHours;
        }
        /// <summary>
        /// Unlike ApplyExtraHoursDiscountTolerance, this removes the whole width of a window for
        /// each movement beyond it, not the minutes inside it. It only acts on a positive amount,
        /// and uses the same holiday and Isento conditions.
        /// </summary>
        private TimeSpan RemoveToleranceTimeFromExtraHours(TimeSpan tsExtraHours, bool isHoliday, bool halfHoliday, Schedules schedule, DataTable todayMoviments)
        {
            if (_logic.Parameters.ParametersDto.RemoveToleranceTimeFromExtraHours && !schedule.SchedulesDto.Isento
           && !(isHoliday && !halfHoliday && (!_logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule || !schedule.EmployeeHasSchedule)))
            {
                if (schedule.EmployeeHasSchedule && tsExtraHours.TotalSeconds > 0)
                {
                    foreach (DataRow row in todayMoviments.Rows)
                    {
                        DateTime dateMoviment = SharedUtils.GetDateTime(row["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                        // A movement at or before StartEntryHourDate removes the entire entry
                        // window. Example: a 15-minute window with entry at 08:00 takes 120
                        // minutes down to 105. Two such movements remove it twice.
                        if (dateMoviment <= schedule.SchedulesDto.StartEntryHourDate)
                        {
                            tsExtraHours = tsExtraHours.Subtract(schedule.SchedulesDto.EntryHourDate - schedule.SchedulesDto.StartEntryHourDate);
                        }

                        // A movement at or after StopExitHourDate removes the entire exit window.
                        // An 08:00 entry and a 19:00 exit with 15-minute windows take 120 down to
                        // 90.
                        if (dateMoviment >= schedule.SchedulesDto.StopExitHourDate)
                        {
                            tsExtraHours = tsExtraHours.Subtract(schedule.SchedulesDto.StopExitHourDate - schedule.SchedulesDto.ExitHourDate);
                        }
                    }

                    // The result is clamped so that the windows cannot turn extra time negative.
                    if (tsExtraHours.TotalSeconds < 0)
                    {
                        tsExtraHours = TimeSpan.Zero;
                    }
                }
            }

            return tsExtraHours;
        }
        /// <summary>
        /// Compares the month's accumulated late minutes with MaxLateMonth, which is read as
        /// minutes. When the limit is passed, it records either one full-day absence or a late
        /// absence for today's first entry.
        /// </summary>
        private void HandleMaxLateMonth(string idEmployees, DateTime date, bool late, TimeSpan lateTime,
                Schedules schedule, DataTable todayMoviments, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            // Does nothing unless a monthly limit is set and today is already marked late by the
            // caller.
            if (_logic.Parameters.ParametersDto.MaxLateMonth > 0 & late)
            {
                // The range runs from the first of the month to one second before today, so
                // today's own late time is not in the stored sum and is added separately below.
                DateTime dateStart = new DateTime(date.Year, date.Month, 1, 0, 0, 0);
                DateTime dateEnd = date.Date.AddSeconds(-1);

                // Each stored lateTime is a DateTime whose time of day holds the duration, so its
                // TimeOfDay minutes are summed. Example: 00:25 and 00:20 give 45.
                double totalLateTimeSoFar = _logic.DbMethods.GetWorkResume(dateStart, dateEnd, idEmployees, "", false, false, false, false, false, false).AsEnumerable().Sum(row => Convert.ToDateTime(row["lateTime"]).TimeOfDay.TotalMinutes);
                double totalLateTime = totalLateTimeSoFar + lateTime.TotalMinutes;

                if (totalLateTime > _logic.Parameters.ParametersDto.MaxLateMonth)
                {
                    if (_logic.Parameters.ParametersDto.AddFullDayAbsenceOnMaxLate)
                    {
                        // The full-day absence is added only on the day that crosses the limit.
                        // Example: limit 60, 50 minutes before today and 20 today gives 70 and 50
                        // <= 60, so it fires. The next day starts from 70, so it does not fire
                        // again.
                        if (totalLateTime - lateTime.TotalMinutes <= _logic.Parameters.ParametersDto.MaxLateMonth)
                        {
                            // The absence is sized with the schedule's expected work hours for the
                            // day.
                            addFaultToAbsences(idEmployees, date, true, schedule.SchedulesDto.TsExpectedWorkHours, todayMoviments, schedule, ref dtAbsencessAdded, ref tsTotalAbsences, null);
                        }
                    }
                    else
                    {
                        // Only the first entry movement is examined; both paths below leave the
                        // loop after it.
                        foreach (DataRow row in todayMoviments.Rows)
                        {
                            if (SharedUtils.IsEntryMovement(row["movimentType"].ToString(), false))
                            {
                                DateTime dateMoviment = SharedUtils.GetDateTime(row["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                // The late absence runs from the scheduled EntryHourDate to the
                                // actual entry. An entry at or before EntryHourDate adds nothing.
                                if (dateMoviment > schedule.SchedulesDto.EntryHourDate)
                                {
                                    CheckIfCanAddAbsence(idEmployees, schedule.SchedulesDto.EntryHourDate, dateMoviment,
                                                    Oids.oidReasonsLate, true, false,
                                                    schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                                    break;
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates absences for a late first entry, an early last exit and late or early break
        /// movements, depending on two parameters. Any exception is caught and logged, so a failure
        /// for one employee ends its processing without propagating.
        /// </summary>
        private void HandleLateEntryOrEarlyExit(string idEmployee, DateTime date, bool isHoliday, bool halfHoliday, bool onVacancies,
            ref bool late, ref TimeSpan lateTime, Schedules schedule, DataTable todayMoviments, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            if (_logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit || _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
            {
                if (schedule.EmployeeHasSchedule)
                {
                    // A holiday is processed only when holidays count as normal days for employees
                    // with a schedule.
                    if (!isHoliday || isHoliday && _logic.Parameters.ParametersDto.HolidayAsNormalDayIfEmployeeHasSchedule && schedule.EmployeeHasSchedule)
                    {
                        // Skips schedules marked Isento, employees on vacancies and days with no
                        // movements.
                        if (!schedule.SchedulesDto.Isento && !onVacancies && todayMoviments.Rows.Count > 0)
                        {
                            try
                            {
                                foreach (DataRow row in todayMoviments.Rows)
                                {
                                    string movimentType = row["movimentType"].ToString();
                                    DateTime dateMoviment = SharedUtils.GetDateTime(row["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                    // Only an entry that is the first row of the day is tested for
                                    // lateness. Later entries fall through to the break checks.
                                    if (SharedUtils.IsEntryMovement(movimentType, false) && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit &&
                                        todayMoviments.Rows.IndexOf(row) == 0)
                                    {
                                        // The entry time may be moved to a fixed block's start
                                        // before being compared, so the absence uses the adjusted
                                        // time.
                                        AdjustForFixedSchedule(schedule, date, ref dateMoviment, true);

                                        if (dateMoviment > schedule.SchedulesDto.StopEntryHourDate)
                                        {
                                            // ToleranceCountToLateEntry decides where lateness
                                            // starts. Example: EntryHourDate 09:00,
                                            // StopEntryHourDate 09:10 and arrival at 09:20 gives
                                            // an absence from 09:00 when on, or from 09:10 when
                                            // off.
                                            var lateResult =CheckIfCanAddAbsence(idEmployee, _logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? schedule.SchedulesDto.EntryHourDate : schedule.SchedulesDto.StopEntryHourDate, dateMoviment, Oids.oidReasonsLate, true, false,
                                                schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                                            // Only the first late result sets the flag and adds
                                            // time. If late was already true on entry, this
                                            // lateness is recorded as an absence but not added to
                                            // lateTime.
                                            if (!late && lateResult.TotalMinutes > 0)
                                            {
                                                late = true;
                                                lateTime = lateTime.Add(lateResult);
                                            }
                                        }
                                    }
                                    else if (SharedUtils.IsExitMovement(movimentType, false) && todayMoviments.Rows.IndexOf(row) == todayMoviments.Rows.Count - 1 &&
                                        _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExit)
                                    {
                                        // Only an exit that is the day's last row is checked. It
                                        // is adjusted toward a fixed block's end before the
                                        // comparison.
                                        AdjustForFixedSchedule(schedule, date, ref dateMoviment, false);
                                        // Leaving before StartExitHourDate produces an early-exit
                                        // absence from the exit up to ExitHourDate. Example:
                                        // ExitHourDate 18:00 and an exit at 17:30 gives 30
                                        // minutes.
                                        if (dateMoviment < schedule.SchedulesDto.StartExitHourDate)
                                        {
                                            CheckIfCanAddAbsence(idEmployee, dateMoviment, schedule.SchedulesDto.ExitHourDate,
                                                Oids.oidReasonsEarlyExit, false, true,
                                                schedule, ref dtAbsencessAdded, ref tsTotalAbsences);
                                        }
                                    }
                                    else if (movimentType == Oids.oidMovimentsTypeEntryAfterBreak && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
                                    {
                                        // A return from a break may add lateness, so late and
                                        // lateTime are passed on by ref.
                                        HandleBreakEntry(idEmployee, date, schedule, dateMoviment, row, todayMoviments,
                                            ref late, ref lateTime, ref dtAbsencessAdded, ref tsTotalAbsences);
                                    }
                                    else if (movimentType == Oids.oidMovimentsTypeExitForBreak && _logic.Parameters.ParametersDto.FaultInCaseOfLateEntryOrEarlyExitBreaks)
                                    {
                                        HandleBreakExit(idEmployee, date, schedule, dateMoviment, ref dtAbsencessAdded, ref tsTotalAbsences);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // In cloud mode the account id prefixes the message, so failures
                                // can be traced per account.
                                Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Error extraHoursDiscountTolerancePeriod, for employee(id):  " + idEmployee, ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies only when FaultInCaseOfMissingFixedSchedule is on. A movement strictly inside an
        /// enabled fixed block is moved to that block's start when isStart is true, or to its end
        /// otherwise.
        /// </summary>
        private void AdjustForFixedSchedule(Schedules schedule, DateTime date, ref DateTime dateMoviment, bool isStart)
        {
            if (_logic.Parameters.ParametersDto.FaultInCaseOfMissingFixedSchedule)
            {
                if (schedule.SchedulesDto.Fixed1 && dateMoviment > schedule.SchedulesDto.FixedStart1Date && dateMoviment < schedule.SchedulesDto.FixedStop1Date)
                    dateMoviment = isStart ? schedule.SchedulesDto.FixedStart1Date : schedule.SchedulesDto.FixedStop1Date;

                // The second block is tested against the value the first test may already have
                // changed. Example: Fixed1 10:00 to 12:00 with an entry at 10:30 and isStart true
                // becomes 10:00 before this check.
                if (schedule.SchedulesDto.Fixed2 && dateMoviment > schedule.SchedulesDto.FixedStart2Date && dateMoviment < schedule.SchedulesDto.FixedStop2Date)
                    dateMoviment = isStart ? schedule.SchedulesDto.FixedStart2Date : schedule.SchedulesDto.FixedStop2Date;
            }
        }

        /// <summary>
        /// Checks one return from break: first against the break's allowed window, then against the
        /// break's duration. The duration check runs only when the window check counted nothing, so
        /// the same lateness is never added twice.
        /// </summary>
        private void HandleBreakEntry(string idEmployee, DateTime date, Schedules schedule, DateTime dateMoviment,
            DataRow row, DataTable todayMoviments, ref bool late, ref TimeSpan lateTime, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences)
        {
            // The break is chosen from the return time. If none matches, no absence is recorded.
            BreakDto dtoBreak = GetCorrectBreak(schedule, dateMoviment);
            if (dtoBreak != null)
            {
                AdjustForFixedSchedule(schedule, date, ref dateMoviment, true);

                bool lateTimeCounted = false;
                // A return after StopExitHour is late. ToleranceCountToLateEntry chooses ExitHour
                // or StopExitHour as the start of the absence, as for the first entry.
                if (dateMoviment > dtoBreak.StopExitHour)
                {
                    var lateResult = CheckIfCanAddAbsence(idEmployee, _logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? dtoBreak.ExitHour : dtoBreak.StopExitHour, dateMoviment, Oids.oidReasonsLate, false, false,
                        schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                    // Unlike the first-entry check, this adds to lateTime even if late was already
                    // true.
                    if (lateResult.TotalMinutes > 0)
                    {
                        late = true;
                        lateTime = lateTime.Add(lateResult);
                        lateTimeCounted = true;
                    }
                }

                // The duration check needs the row just before this one to be a break exit, and
                // reads its time as the break start.
                if (!lateTimeCounted && todayMoviments.Rows.IndexOf(row) > 0 && todayMoviments.Rows[todayMoviments.Rows.IndexOf(row) - 1]["movimentType"].ToString() == Oids.oidMovimentsTypeExitForBreak)
                {
                    DateTime dateStartRestart = SharedUtils.GetDateTime(todayMoviments.Rows[todayMoviments.Rows.IndexOf(row) - 1]["date"],
                        _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                    // The break end is the possibly adjusted return time, so a fixed-block
                    // adjustment changes the measured length.
                    TimeSpan tsbreakTime = dateMoviment - dateStartRestart;

                    // Only the excess over TsDuration is charged, as an absence that ends at the
                    // return. Example: leaving at 13:00 and returning at 14:20 with a 60-minute
                    // duration gives 14:00 to 14:20.
                    if (tsbreakTime > dtoBreak.TsDuration)
                    {
                        var lateResult = CheckIfCanAddAbsence(idEmployee, dateMoviment.AddMinutes(-(tsbreakTime - dtoBreak.TsDuration).TotalMinutes), dateMoviment,
                            Oids.oidReasonsLate, false, false,
                            schedule, ref dtAbsencessAdded, ref tsTotalAbsences);

                        if (lateResult.TotalMinutes > 0)
                        {
                            late = true;
                            lateTime = lateTime.Add(lateResult);
                        }
                    }
                }
            }
        }
    }
}
