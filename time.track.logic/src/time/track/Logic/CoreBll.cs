/*
 * Works out attendance results for one employee's schedule: late arrival, missed days, expected
 * break time, and the fault absences written to the database.
 * CheckAbsencesAndExtraHoursOnWeekSchedule compares a Monday-to-Sunday week's worked minutes with
 * a weekly quota. It then books a shortfall as fault absences or a surplus as extra hours.
 * VerifyLate passes the first entry movement to GetAbsenceTime, which nets out break time or an
 * existing absence through GetCurrentAbsence and GetLateAfterAbsence. addFaultToAbsences splits a
 * missing duration into intervals around movements and breaks. It and the weekly shortfall insert
 * absences only through CheckIfCanAddAbsence, which skips intervals overlapping those in the
 * caller's shared DataTable and adds to a running total.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Rebalances one whole week for week schedules, and only when the
        /// AddAbsencesAndExtraHoursInExemptSchedules parameter is on. The quota starts at
        /// MinWeekWorkHours and loses one day's share for each weekday before a mid-week start,
        /// each day on another schedule, and each vacation or holiday weekday. Approved absence
        /// time is also taken off. The week's effective work plus extra hours is then compared with
        /// the quota. A shortfall beyond tolerance becomes fault absences once the week is over. A
        /// surplus beyond tolerance becomes extra hours on the last scheduled day.
        /// </summary>
        public void CheckAbsencesAndExtraHoursOnWeekSchedule(string idEmployees, DateTime date, Schedules schedule, DataTable dtEmployee)
        {
            if (schedule.SchedulesDto.WeekSchedule && _logic.Parameters.ParametersDto.AddAbsencesAndExtraHoursInExemptSchedules)
            {
                #region CALCULAR PERIODO
                // The range starts as the whole day of date, from 00:00:00 to 23:59:59; the switch
                // below widens it to that day's Monday and Sunday.
                var startDate = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                var endDate = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                // Each case moves the start back to Monday and the end forward to Sunday. For
                // example, a Wednesday the 10th gives Monday the 8th at 00:00:00 through Sunday
                // the 14th at 23:59:59.
                switch (date.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        startDate = startDate.AddDays(0);
                        endDate = endDate.AddDays(6);
                        break;
                    case DayOfWeek.Tuesday:
                        startDate = startDate.AddDays(-1);
                        endDate = endDate.AddDays(5);
                        break;
                    case DayOfWeek.Wednesday:
                        startDate = startDate.AddDays(-2);
                        endDate = endDate.AddDays(4);
                        break;
                    case DayOfWeek.Thursday:
                        startDate = startDate.AddDays(-3);
                        endDate = endDate.AddDays(3);
                        break;
                    case DayOfWeek.Friday:
                        startDate = startDate.AddDays(-4);
                        endDate = endDate.AddDays(2);
                        break;
                    case DayOfWeek.Saturday:
                        startDate = startDate.AddDays(-5);
                        endDate = endDate.AddDays(1);
                        break;
                    case DayOfWeek.Sunday:
                        startDate = startDate.AddDays(-6);
                        endDate = endDate.AddDays(0);
                        break;
                    default:
                        break;
                }
                #endregion CALCULAR PERIODO

                // Only the time-of-day part of MinWeekWorkHours is used as the weekly quota. The
                // tolerance below is read the same way.
                TimeSpan workTime = schedule.SchedulesDto.MinWeekWorkHours.TimeOfDay;
                TimeSpan toleranceTime = schedule.SchedulesDto.ToleranceWeekIsento.TimeOfDay;
                // The quota is spread over five working days. For example, a 20:00 quota gives 4
                // hours per day, which is the amount taken off for each skipped, foreign-schedule,
                // vacation or holiday day.
                double hoursWorkPerDay = workTime.TotalHours / 5;

                // INICIOS DE CONTRATOS
                if (startDate.Month != date.Month)
                {
                    // This runs only when the week's Monday falls in the previous month. It walks
                    // forward from Monday until the first day that has a schedule, taking one
                    // daily share off the quota for each weekday skipped. For example, with no
                    // schedule on Monday and Tuesday, a 20-hour quota drops to 12 hours. startDate
                    // stays at that first scheduled day, so the deletions and loops below begin
                    // there.
                    DataTable dtSchedule;
                    bool changedSchedule;
                    bool schoolSchedule;

                    // The walk also stops on reaching date itself, even if no schedule was found
                    // by then.
                    while (!HasEmployeeSchedule(idEmployees, startDate, out dtSchedule, out changedSchedule, out schoolSchedule) && startDate < date)
                    {
                        if (startDate.DayOfWeek == DayOfWeek.Monday || startDate.DayOfWeek == DayOfWeek.Tuesday ||
                            startDate.DayOfWeek == DayOfWeek.Wednesday || startDate.DayOfWeek == DayOfWeek.Thursday ||
                            startDate.DayOfWeek == DayOfWeek.Friday)
                        {
                            workTime = workTime.Subtract(TimeSpan.FromHours(hoursWorkPerDay));
                        }
                        startDate = startDate.AddDays(1);
                    }
                }

                // REMOVE FAULTS
                RemoveFaultToAbsences(idEmployees, startDate, endDate, startDate, false, null);
                // Clears extra hours already recorded for the week before they are worked out
                // again below. The employee id is passed wrapped in single quotes.
                _logic.DbMethods.DeleteExtraHoursFromEmployeeOnPeriod("'" + idEmployees + "'", startDate, endDate);

                // endDate is 23:59:59 on Sunday, so Sunday at 00:00 still passes the check and
                // every day from startDate through Sunday is visited.
                for (var day = startDate; day < endDate; day = day.AddDays(1))
                {
                    DataTable dtSchedule;
                    bool changedSchedule;
                    bool schoolSchedule;
                    // A day that has a schedule other than this one loses a whole daily share,
                    // even on a weekend, and its absences, vacation and holidays are not looked
                    // at. A day with no schedule at all is not skipped.
                    if (HasEmployeeSchedule(idEmployees, day, out dtSchedule, out schoolSchedule, out changedSchedule))
                    {
                        if (dtSchedule.Rows[0]["idSchedules"].ToString() != schedule.SchedulesDto.IdSchedules.ToString())
                        {
                            workTime = workTime.Subtract(TimeSpan.FromHours(hoursWorkPerDay));
                            continue;
                        }
                    }

                    // Loads the absences that fall between 00:00:00 and 23:59:59 of this day.
                    var ds = _logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployees, day, day.AddDays(1).AddSeconds(-1), day, true, false, true);
                    for (var abs = 0; abs < ds.Rows.Count; abs++)
                    {
                        // Rows that SharedUtils.IsSystemFault flags are left out, so they do not
                        // shrink the quota.
                        if (!SharedUtils.IsSystemFault(ds.Rows[abs]["idReason"].ToString(), true))
                        {
                            // The hours and minutes columns are both taken off. For example, an
                            // absence of 2 and 30 removes 2.5 hours from the quota.
                            var absHours = Convert.ToInt32(ds.Rows[abs]["hours"]);
                            var absMinutes = Convert.ToInt32(ds.Rows[abs]["minutes"]);
                            workTime = workTime.Subtract(TimeSpan.FromHours(absHours));
                            workTime = workTime.Subtract(TimeSpan.FromMinutes(absMinutes));
                        }
                    }

                    // A vacation day removes one daily share, but only on a weekday.
                    int daysOnVacations;
                    bool isOnVacations = IsEmployeeOnVacations(idEmployees, day, out daysOnVacations);
                    // Vacation and holidays take off a day's quota only on weekdays.
                    if (isOnVacations && day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday) { workTime = workTime.Subtract(TimeSpan.FromHours(hoursWorkPerDay)); }

                    // Holidays are checked only on weekdays and remove one daily share each.
                    if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && VerifyHolidays(day, idEmployees))
                    {
                        workTime = workTime.Subtract(TimeSpan.FromHours(hoursWorkPerDay));
                    }
                }

                // CALCULO DO TRABALHO EXECUTADO NO PERIODO
                int minEffectiveWorkMinutes = 0;
                // Fetches the work summary rows for the whole (possibly shortened) week; their
                // minutes are summed below.
                DataTable dtEffectiveWorkHours = _logic.DbMethods.GetWorkResume(startDate, endDate, idEmployees, "", false, false, false, false, false, false);
                for (int i = 0; i < dtEffectiveWorkHours.Rows.Count; i++)
                {
                    // Both columns are read as DateTime values. Only their Hour and Minute are
                    // used, so seconds are dropped.
                    var effectiveWork = Convert.ToDateTime(dtEffectiveWorkHours.Rows[i]["efectiveWorkHours"]);
                    var extraHours = Convert.ToDateTime(dtEffectiveWorkHours.Rows[i]["extraHours"]);
                    // With FullEffectiveHours on, extra hours are replaced by DateTime(1,1,1),
                    // whose hour and minute are 0, so only effective work counts.
                    if (_logic.Parameters.ParametersDto.FullEffectiveHours)
                    {
                        extraHours = new DateTime(1, 1, 1);
                    }
                    // For example, a row with 7:30 of effective work and 0:45 of extra hours adds
                    // 450 + 45 = 495 minutes.
                    minEffectiveWorkMinutes = minEffectiveWorkMinutes + ((effectiveWork.Hour * 60) + effectiveWork.Minute) + ((extraHours.Hour * 60) + extraHours.Minute);
                }

                // VERIFICAR SE O TRABALHO EXCEDE OU FALTA TRABALHO PARA O PERIODO
                int minutesLeftToExtraHours = (int)(minEffectiveWorkMinutes - workTime.TotalMinutes);

                // DESCONSIDERAR O PERIODO DE TOLERANCIA
                if (toleranceTime.TotalMinutes > 0)
                {
                    // Any difference, over or under, that is strictly smaller than the tolerance
                    // is treated as zero. For example, with a 0:30 tolerance, being 20 minutes
                    // short gives 0, while being exactly 30 minutes short is kept.
                    if (((minutesLeftToExtraHours < 0) ? minutesLeftToExtraHours * (-1) : minutesLeftToExtraHours) < toleranceTime.TotalMinutes)
                    {
                        minutesLeftToExtraHours = 0;
                    }
                }

                // VERIFICAR SE O TRABALHO EXCEDE OU FALTA TRABALHO PARA O PERIODO
                if (minutesLeftToExtraHours < 0)
                {
                    // A shortfall is only booked once the week's end is earlier than the
                    // current time.
                    if (endDate < DateTime.Now)
                    {
                        // POR EM POSITIVO
                        minutesLeftToExtraHours = minutesLeftToExtraHours * (-1);

                        // The shortfall is given back as absences in chunks of one daily share,
                        // starting from Sunday and moving backwards.
                        int minutesAddPerDay = (int)(hoursWorkPerDay * 60);
                        bool changedSchedule;
                        bool schoolSchedule;

                        // Starts at Sunday 00:00 and stops as soon as nothing is left to place or
                        // Monday has been passed.
                        for (var day = endDate.Date; day >= startDate && minutesLeftToExtraHours > 0; day = day.AddDays(-1))
                        {
                            DataTable dtShift;
                            // Days without a schedule are skipped and use up none of the
                            // shortfall. For example, 600 minutes short at 240 per day, with a
                            // schedule only Monday to Friday, gives Friday 240, Thursday 240 and
                            // Wednesday 120.
                            if (HasEmployeeSchedule(idEmployees, day, out dtShift, out changedSchedule, out schoolSchedule))
                            {
                                // Each chunk is placed so that it ends at the shift's endOfDay.
                                DateTime endOfDay = Convert.ToDateTime(dtShift.Rows[0]["endOfDay"]);


                                // Each day takes either a full daily share or whatever is left,
                                // whichever is smaller.
                                int minutesToAddInEndOfDay;
                                //ADD-ABSENCE
                                if (minutesLeftToExtraHours > minutesAddPerDay)
                                {
                                    minutesToAddInEndOfDay = minutesAddPerDay;
                                    minutesLeftToExtraHours = minutesLeftToExtraHours - minutesAddPerDay;
                                }
                                else
                                {
                                    minutesToAddInEndOfDay = minutesLeftToExtraHours;
                                    minutesLeftToExtraHours = 0;
                                }

                                //ORDENACAO DE AUSENCIAS
                                var ausencias = new DataTable();
                                // A new empty table is built for each day, so the overlap check in
                                // CheckIfCanAddAbsence finds nothing. Only its one-minute minimum
                                // can stop the insert.
                                ausencias.Columns.Add("start", typeof(DateTime));
                                ausencias.Columns.Add("stop", typeof(DateTime));

                                var totalAbsences = new TimeSpan();
                                // The schedule argument is null, which is allowed here because
                                // both break flags are false and CheckIfCanAddAbsence never
                                // touches it.
                                CheckIfCanAddAbsence(idEmployees, endOfDay.AddMinutes(-minutesToAddInEndOfDay), endOfDay,
                                                    Oids.oidReasonsFault, false, false, null, ref ausencias, ref totalAbsences);
                            }

                        }
                    }
                }
                else if (minutesLeftToExtraHours > 0)
                {
                    // MARCAR HORAS EXTRAS NO DIAS DA SEMANA
                    DataTable dtSchedule;
                    bool schoolSchedule;
                    bool changedSchedule;
                    // The whole surplus is booked on the last scheduled day of the week, counting
                    // back from Sunday, and then the loop stops.
                    for (var day = endDate.Date; day >= startDate && minutesLeftToExtraHours > 0; day = day.AddDays(-1))
                    {
                        if (HasEmployeeSchedule(idEmployees, day, out dtSchedule, out schoolSchedule, out changedSchedule))
                        {
                            // The country is read from the first row of dtEmployee, so that table
                            // must hold at least one row.
                            AddExtraHoursWeekSchedule(idEmployees, day, TimeSpan.FromMinutes(minutesLeftToExtraHours), dtEmployee, dtEmployee.Rows[0]["idCountry"].ToString());
                            break;
                        }
                    }
                }
            }
        }

        // VERIFICAR FALTAS - RETORNA TRUE SE O EMPREGADO NÃO MARCOU PONTO
        public bool VerifyFault(Schedules schedule, DataTable dtMovements, DateTime date)
        {
            // An employee without a schedule is never marked as missing.
            if (!schedule.EmployeeHasSchedule)
            {
                return false;
            }

            // For Isento schedules, any movement at all on the day is enough to avoid a fault,
            // whatever its time.
            if (schedule.SchedulesDto.Isento)
            {
                if (dtMovements != null && dtMovements.Rows.Count > 0)
                {
                    return false;
                }

                return true;
            }

            // For other schedules, a null or empty movement table is a fault.
            if (dtMovements == null || dtMovements.Rows.Count == 0)
            {
                return true;
            }

            // Otherwise it is a fault only when no movement's date falls between StartOfDay and
            // EndOfDay, both ends included.
            return !dtMovements.AsEnumerable().Where(row => row.Field<DateTime>("date") >= schedule.SchedulesDto.StartOfDay && row.Field<DateTime>("date") <= schedule.SchedulesDto.EndOfDay).Any();
        }

        // VERIFICAR ATRASOS
        public TimeSpan VerifyLate(DataTable dtMovements, Schedules schedule)
        {
            // Returns zero lateness when there is no schedule or the schedule is Isento.
            if (!schedule.EmployeeHasSchedule || schedule.SchedulesDto.Isento)
            {
                return new TimeSpan();
            }

            // Loads the employee's absences within the schedule day, so that GetAbsenceTime can
            // net them out of the lateness.
            var absences = new Absences(_logic);
            var absencesList = absences.GetAbsencesArrayList(schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, schedule.IdEmployees, false);
            // Only the first break of the schedule is taken into account.
            BreakDto brk = schedule.SchedulesDto.BreaksList?.FirstOrDefault();

            if (dtMovements == null || dtMovements.Rows.Count == 0)
            {
                return new TimeSpan();
            }

            // Only entry rows are looked at. The first entry on or before StopEntryHourDate ends
            // the check with zero. A late entry counts only when it is the table's first row. A
            // late entry further down is passed over, and the loop goes on.
            foreach (DataRow dr in dtMovements.Rows)
            {
                try
                {
                    // VERIFICAR ATRASOS
                    if (SharedUtils.IsEntryMovement(dr["movimentType"].ToString(), false))
                    {
                        DateTime date = Convert.ToDateTime(dr["date"]);
                        if (date <= schedule.SchedulesDto.StopEntryHourDate)
                        {
                            return new TimeSpan();
                        }
                        if (date > schedule.SchedulesDto.StopEntryHourDate && dtMovements.Rows.IndexOf(dr) == 0)
                        {
                            // With ToleranceCountToLateEntry on, lateness is measured from
                            // EntryHourDate instead of StopEntryHourDate. For example, with entry
                            // at 9:00, stop at 9:15 and arrival at 9:40, the result is 40 minutes
                            // rather than 25.
                            return GetAbsenceTime(date, (_logic.Parameters.ParametersDto.ToleranceCountToLateEntry ? schedule.SchedulesDto.EntryHourDate : schedule.SchedulesDto.StopEntryHourDate), absencesList, brk);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A row that fails to parse is logged and skipped, and the remaining rows are
                    // still checked.
                    Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "ApplicationCore (verifyFault) - Verifying mov type.", ex);
                }
            }
            return new TimeSpan();
        }

        /// <summary>
        /// Works out lateness as the time from the reference time stopEntryHour2 to movDate. With
        /// no usable absence, it optionally takes off the part of the break that came before the
        /// movement. With an absence found by GetCurrentAbsence, it counts only the time before the
        /// absence and the time after it ends. An absence whose reason is Oids.oidReasonsLate is
        /// treated as no absence.
        /// </summary>
        public TimeSpan GetAbsenceTime(DateTime movDate, DateTime stopEntryHour2, ArrayList absencesList, BreakDto brk)
        {
            bool absenceNull = false;

            if (absencesList == null || absencesList.Count == 0)
            {
                absenceNull = true;
            }

            Absences absence = null;

            if (!absenceNull)
            {
                // An absence with the late reason is ignored, so its own time is not taken off the
                // lateness.
                absence = GetCurrentAbsence(absencesList, movDate);

                if (absence != null && absence.IdReason == Oids.oidReasonsLate)
                {
                    absenceNull = true;
                }
            }

            if (absenceNull)
            {
                // The break is not taken off when BreakCountToLateTime is on or when the schedule
                // has no break.
                if (_logic.Parameters.ParametersDto.BreakCountToLateTime || brk == null)
                {
                    return movDate - stopEntryHour2;
                }
                else
                {
                    // The break's hour and minute are placed on the movement's date. A break that
                    // ends up before the reference time is moved to the next day, to handle
                    // overnight shifts.
                    DateTime initialLunchTime = new DateTime(movDate.Year, movDate.Month, movDate.Day, brk.EntryHour.Hour, brk.EntryHour.Minute, 0);
                    DateTime endLunchTime = new DateTime(movDate.Year, movDate.Month, movDate.Day, brk.ExitHour.Hour, brk.ExitHour.Minute, 0);

                    if (initialLunchTime < stopEntryHour2)
                    {
                        initialLunchTime = initialLunchTime.AddDays(1);
                    }
                    if (endLunchTime < stopEntryHour2)
                    {
                        endLunchTime = endLunchTime.AddDays(1);
                    }

                    // A movement inside the break counts only up to the break start. For example,
                    // with a 9:00 reference, a 12:00–13:00 break and arrival at 12:30, the result
                    // is 3:30 − 0:30 = 3:00.
                    if (movDate > initialLunchTime && movDate < endLunchTime)
                    {
                        return (movDate - stopEntryHour2) - (movDate - initialLunchTime);
                    }
                    else if (movDate > initialLunchTime && movDate > endLunchTime)
                    {
                        // A movement after the break loses the whole break. For example, arrival
                        // at 14:00 gives 5:00 − 1:00 = 4:00. A movement exactly at the break start
                        // or end falls through to the plain difference.
                        return (movDate - stopEntryHour2) - (endLunchTime - initialLunchTime);
                    }
                    else
                    {
                        return movDate - stopEntryHour2;
                    }
                }
            }
            else
            {
                TimeSpan totalLate = new TimeSpan();
                TimeSpan abseceTime = new TimeSpan();

                if (absence == null)
                {
                    absence = GetCurrentAbsence(absencesList, movDate);
                }

                // When no absence matched, lateness is the plain difference from the reference
                // time.
                if (absence == null)
                {
                    return movDate - stopEntryHour2;
                }
                // abseceTime is the gap between the reference time and the start of the absence.
                // It stays zero when the absence starts at or before the reference time.
                if (absence.StartDate > stopEntryHour2)
                {
                    abseceTime = absence.StartDate.Subtract(stopEntryHour2);
                }

                // A movement inside the absence counts only that gap. For example, with a 9:00
                // reference, an absence from 10:00 to 11:00 and arrival at 10:30, the result is
                // 1:00.
                if (movDate >= absence.StartDate && movDate <= absence.EndDate)
                {
                    totalLate = totalLate.Add(abseceTime);
                }

                // A movement after the absence counts the gap before it plus the time after it
                // ends. Without a break, arrival at 11:20 in the example above gives 1:00 + 0:20.
                // With a break, the time after the absence comes from GetLateAfterAbsence.
                if (movDate > absence.EndDate)
                {
                    if (brk == null)
                    {
                        TimeSpan movTime = movDate.Subtract(absence.EndDate);
                        if (abseceTime >= TimeSpan.Zero)
                        {
                            totalLate = totalLate.Add(abseceTime);
                        }

                        if (movTime >= TimeSpan.Zero)
                        {
                            totalLate = totalLate.Add(movTime);
                        }
                    }
                    else
                    {
                        TimeSpan timeAfterAbsence = GetLateAfterAbsence(brk, movDate, absence.EndDate);

                        if (abseceTime >= TimeSpan.Zero)
                        {
                            totalLate = totalLate.Add(abseceTime);
                        }

                        if (timeAfterAbsence >= TimeSpan.Zero)
                        {
                            totalLate = totalLate.Add(timeAfterAbsence);
                        }
                    }
                }
                return totalLate;
            }
        }

        /// <summary>
        /// Returns the first absence, in list order, whose StartDate is at or before mov; EndDate
        /// is not checked, so the list order decides which one wins. An empty list gives null. The
        /// list must not be null, and GetAbsenceTime calls this only after its own null check.
        /// </summary>
        public Absences GetCurrentAbsence(ArrayList absencesList, DateTime mov)
        {
            foreach (Absences absence in absencesList)
            {
                if (mov >= absence.StartDate)
                {
                    return absence;
                }
            }
            return null;
        }

        /// <summary>
        /// Measures the lateness after an absence ends, leaving out break time. The break hours are
        /// compared as full DateTime values, so they must be on the same date as the movement. For
        /// example, with an absence ending at 10:00 and a 12:00–13:00 break: arriving at 11:00
        /// gives 1:00, at 12:30 gives 2:00, and at 13:20 gives 0:20 + 2:00. A movement that fits
        /// none of the cases gives zero.
        /// </summary>
        public TimeSpan GetLateAfterAbsence(BreakDto brk, DateTime movDate, DateTime absenceStop)
        {
            if (movDate <= brk.EntryHour && movDate >= absenceStop)
            {
                return movDate.Subtract(absenceStop);
            }
            else if (movDate >= brk.EntryHour && movDate <= brk.ExitHour && brk.EntryHour >= absenceStop)
            {
                return brk.EntryHour.Subtract(absenceStop);
            }
            else if (movDate >= brk.ExitHour)
            {
                TimeSpan lateTime = new TimeSpan();
                lateTime = lateTime.Add(movDate.Subtract(brk.ExitHour));
                if (brk.EntryHour >= absenceStop)
                {
                    lateTime = lateTime.Add(brk.EntryHour.Subtract(absenceStop));
                }
                return lateTime;
            }
            return new TimeSpan();
        }

        // Retorna quanto tempo o empregado devera ter de intervalo
        public TimeSpan GetExpectedBreakTimeFromSchedule(Schedules schedule, out TimeSpan breakTimeToRemove)
        {
            breakTimeToRemove = TimeSpan.Zero;
            TimeSpan breakTime = TimeSpan.Zero;

            if (schedule.SchedulesDto.Isento)
            {
                breakTime = schedule.SchedulesDto.TsIsentoBreakTime;
                breakTimeToRemove = schedule.SchedulesDto.TsIsentoBreakTime;
            }
            else if (schedule.SchedulesDto.BreaksList != null && schedule.SchedulesDto.BreaksList.Count > 0)
            {
                foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                {
                    breakTime += brk.TsDuration;

                    if (brk.CountToRemoveLunchHour)
                        breakTimeToRemove += brk.TsDuration;
                }
            }
            return breakTime;
        }

        // Retorna o Hora de Mudança de Dia (se giro com esquema saber qual o horario ultilizado)
        public DateTime VerifyHourToChangeDayWithoutSchedule(string idEmployee, DateTime date, DateTime hourToChangeDay, out bool startPreviousDay)
        {
            startPreviousDay = false;
            DataTable dtSchedule;
            bool changedSchedule;
            bool schoolSchedule;
            if (HasEmployeeSchedule(idEmployee, date.AddDays(-1), out dtSchedule, out changedSchedule, out schoolSchedule))
            {
                if (dtSchedule != null && dtSchedule.Rows.Count > 0)
                {
                    hourToChangeDay = Convert.ToDateTime(dtSchedule.Rows[0]["hourToChangeDay"]);
                    startPreviousDay = Convert.ToBoolean(dtSchedule.Rows[0]["startPreviousDay"]);
                }
            }
            else if (HasEmployeeSchedule(idEmployee, date.AddDays(1), out dtSchedule, out schoolSchedule, out changedSchedule))
            {
                if (dtSchedule != null && dtSchedule.Rows.Count > 0)
                {
                    hourToChangeDay = Convert.ToDateTime(dtSchedule.Rows[0]["hourToChangeDay"]);
                    startPreviousDay = Convert.ToBoolean(dtSchedule.Rows[0]["startPreviousDay"]);
                }
            }
            return hourToChangeDay;
        }

        /// <summary>
        /// Deletes absences in one of two ways. Without dtAllAbsences, it deletes every absence
        /// that GetEmployeeAbsencesToRemove returns. With dtAllAbsences, it filters those rows in
        /// memory and deletes only the rows that SharedUtils.IsSystemFault flags. Deletion happens
        /// in the database only; dtAllAbsences keeps its rows.
        /// </summary>
        public void RemoveFaultToAbsences(string idEmployees, DateTime startDate, DateTime endDate, DateTime date, bool isento, DataTable dtAllAbsences)
        {
            if (dtAllAbsences == null)
            {
                var dtAbsencesToRemove = _logic.DbMethods.GetEmployeeAbsencesToRemove(idEmployees, startDate, endDate, date, isento);
                if (dtAbsencesToRemove != null && dtAbsencesToRemove.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtAbsencesToRemove.Rows)
                    {
                        _logic.DbMethods.delEmployeeAbsences(idEmployees, dr["idAbsences"].ToString());
                    }
                }
            }
            else
            {
                // Keeps this employee's rows that have no comments and overlap the range in any of
                // three ways: the row starts inside the range, the row covers the range start, or
                // the row covers the range end.
                DataRow[] drAbsences = dtAllAbsences.Select($"idEmployee = '{idEmployees}' " +
                $@"
                AND (comments IS NULL OR comments = '')
                AND ((startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND startDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}') 
                    OR ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' >= startDate AND '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' <= endDate)
                    OR ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' >= startDate AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' <= endDate)
                    )");

                if (drAbsences != null && drAbsences.Length > 0)
                {
                    foreach (DataRow dr in drAbsences)
                    {
                        if (SharedUtils.IsSystemFault(dr["idReason"].ToString(), true))
                        {
                            _logic.DbMethods.delEmployeeAbsences(idEmployees, dr["idAbsences"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one absence unless it overlaps an interval already in dtAbsencessAdded. It
        /// returns the duration it worked out, or zero when an overlap blocked it. The duration is
        /// ts when given, otherwise end minus start, with break time taken off as the flags ask.
        /// When either break flag is true, schedule must not be null.
        /// </summary>
        public TimeSpan CheckIfCanAddAbsence(string idEmployees, DateTime startAbsenceDate, DateTime endAbsenceDate, string idReason, bool checkBreakForLate, bool checkBreakForEarlyExit, Schedules schedule, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences, TimeSpan? ts = default(TimeSpan?))
        {
            TimeSpan tsAbsence = new TimeSpan();

            // An overlap is a row that starts inside the new interval, ends inside it, or covers
            // it completely. For example, an existing row from 10:00 to 11:00 blocks a new
            // 10:30–12:00 interval, but not a new 11:00–12:00 one.
            if (dtAbsencessAdded
                .Select(string
                .Format($"(start >= '{Utils.DateTimeToString(startAbsenceDate)}' AND start < '{Utils.DateTimeToString(endAbsenceDate)}') OR (stop > '{Utils.DateTimeToString(startAbsenceDate)}' AND stop <= '{Utils.DateTimeToString(endAbsenceDate)}') OR (start < '{Utils.DateTimeToString(startAbsenceDate)}' AND stop > '{Utils.DateTimeToString(endAbsenceDate)}')")).Length == 0)
            {

                if (ts != null)
                {
                    tsAbsence = ts.GetValueOrDefault();
                }
                else
                {
                    tsAbsence = endAbsenceDate - startAbsenceDate;
                }

                // A break that ends before the absence ends takes off its span, capped at
                // TsDuration. A break the absence ends inside takes off the part already passed.
                // For example, an absence from 9:00 to 13:30 with a one-hour 12:00–13:00 break
                // becomes 3:30. If it ended at 12:20, it would lose 20 minutes.
                if (checkBreakForLate && !_logic.Parameters.ParametersDto.BreakCountToLateTime)
                {
                    foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                    {
                        if (endAbsenceDate > brk.EntryHour && endAbsenceDate > brk.ExitHour)
                        {
                            TimeSpan breakTime = brk.ExitHour - brk.EntryHour;
                            if (breakTime > brk.TsDuration)
                            {
                                breakTime = brk.TsDuration;
                            }
                            tsAbsence -= breakTime;
                        }
                        else if (endAbsenceDate > brk.EntryHour && endAbsenceDate < brk.ExitHour)
                        {
                            TimeSpan breakTime = endAbsenceDate - brk.EntryHour;
                            if (breakTime > brk.TsDuration)
                            {
                                breakTime = brk.TsDuration;
                            }
                            tsAbsence -= breakTime;
                        }
                    }
                }

                if (checkBreakForEarlyExit)
                {
                    foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                    {
                        // Each break ending after the absence starts takes off its full
                        // TsDuration.
                        if (startAbsenceDate < brk.ExitHour)
                        {
                            tsAbsence = tsAbsence.Subtract(brk.TsDuration);
                        }
                        else if (startAbsenceDate < brk.EntryHour)
                        {
                            TimeSpan ts1 = brk.EntryHour - startAbsenceDate;
                            if (ts1 > brk.TsDuration)
                            {
                                tsAbsence = tsAbsence.Subtract(brk.TsDuration);
                            }
                            else
                            {
                                tsAbsence = tsAbsence.Subtract(ts1);
                            }

                        }
                    }
                }

                // Anything under one minute is not inserted but is still returned. Only the Hours
                // and Minutes parts of the duration are stored. Each insert is added to the
                // running total and to dtAbsencessAdded, so later calls that share the table skip
                // overlapping intervals.
                if (tsAbsence.TotalMinutes >= 1)
                {
                    _logic.DbMethods.addEmployeeAbsences(idEmployees, startAbsenceDate, endAbsenceDate, 1, idReason, string.Empty, _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults, tsAbsence.Hours, tsAbsence.Minutes, "", out string idAbsence, _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults);
                    tsTotalAbsences = tsTotalAbsences.Add(tsAbsence);
                    dtAbsencessAdded.Rows.Add(startAbsenceDate, endAbsenceDate);
                }
            }
            return tsAbsence;
        }

        /// <summary>
        /// Records ts as fault absence for one day. With full set, it books the whole scheduled
        /// span. Otherwise it places the missing time in the gaps the employee actually left:
        /// before a late first entry, in overlong break returns, after an early last exit, or
        /// before existing absences. Whatever is left is booked at the end of the day. Each piece
        /// goes through CheckIfCanAddAbsence, and its return value is taken off the remaining
        /// tsAbsence.
        /// </summary>
        public void addFaultToAbsences(string idEmployee, DateTime date, bool full, TimeSpan ts, DataTable todayMoviments, Schedules schedule, ref DataTable dtAbsencessAdded, ref TimeSpan tsTotalAbsences, DataRow[] drAbsences)
        {
            TimeSpan tsAbsence = new TimeSpan();
            DateTime startAbsenceDate = date;
            DateTime endAbsenceDate = date;


            if (schedule.EmployeeHasSchedule)
            {
                if (full)
                {
                    // Isento schedules use the whole StartOfDay–EndOfDay span; other schedules use
                    // EntryHourDate to ExitHourDate. The duration comes from CalculateAbsenceTime
                    // rather than the plain difference.
                    if (schedule.SchedulesDto.Isento)
                    {
                        startAbsenceDate = schedule.SchedulesDto.StartOfDay;
                        endAbsenceDate = schedule.SchedulesDto.EndOfDay;
                    }
                    else
                    {
                        startAbsenceDate = schedule.SchedulesDto.EntryHourDate;
                        endAbsenceDate = schedule.SchedulesDto.ExitHourDate;
                    }
                    tsAbsence = CalculateAbsenceTime(schedule, date.Date, startAbsenceDate, endAbsenceDate, TimeSpan.FromMinutes(0));
                    CheckIfCanAddAbsence(idEmployee, startAbsenceDate, endAbsenceDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences, tsAbsence);
                    return;
                }
                else
                {
                    tsAbsence = ts;
                    // todayMoviments must not be null here, because its row count is read
                    // directly.
                    if (todayMoviments.Rows.Count == 0)
                    {
                        if (schedule.SchedulesDto.Isento)
                        {
                            startAbsenceDate = schedule.SchedulesDto.StartOfDay;
                        }
                        else
                        {
                            // With no movements, time is booked from EntryHourDate up to each
                            // later absence. The piece ends two minutes before that absence
                            // starts: one minute is taken off here and one more in the call. For
                            // example, with entry at 9:00, an absence at 11:00 and 3:00 missing,
                            // 9:00–10:58 is booked and 1:02 remains.
                            if (drAbsences != null && drAbsences.Length > 0)
                            {
                                foreach (DataRow dr in drAbsences)
                                {
                                    DateTime absenceStart = Convert.ToDateTime(dr["startDate"]);
                                    if (absenceStart > schedule.SchedulesDto.EntryHourDate)
                                    {
                                        absenceStart = absenceStart.AddMinutes(-1);
                                        if ((absenceStart - schedule.SchedulesDto.EntryHourDate) > tsAbsence)
                                        {
                                            absenceStart = schedule.SchedulesDto.EntryHourDate.Add(tsAbsence);
                                        }
                                        tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, schedule.SchedulesDto.EntryHourDate, absenceStart.AddMinutes(-1), Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));

                                        if (tsAbsence.TotalMinutes <= 0)
                                        {
                                            break;
                                        }
                                    }

                                }

                                if (tsAbsence.TotalMinutes <= 0)
                                {
                                    return;
                                }
                                else
                                {
                                    // Whatever remains is booked so that it ends at ExitHourDate.
                                    endAbsenceDate = schedule.SchedulesDto.ExitHourDate;
                                    startAbsenceDate = endAbsenceDate.AddMinutes(-tsAbsence.TotalMinutes);
                                }
                            }
                            else
                            {
                                endAbsenceDate = schedule.SchedulesDto.ExitHourDate;
                                startAbsenceDate = endAbsenceDate.AddMinutes(-ts.TotalMinutes);
                            }
                        }
                    }
                    else
                    {
                        DateTime moveDate;
                        string movType;

                        if (schedule.SchedulesDto.Isento)
                        {
                            startAbsenceDate = schedule.SchedulesDto.StartOfDay;
                        }
                        else
                        {
                            for (int i = 0; i < todayMoviments.Rows.Count; i++)
                            {
                                moveDate = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                movType = todayMoviments.Rows[i]["movimentType"].ToString();

                                if (SharedUtils.IsEntryMovement(movType, false))
                                {
                                    // A late first entry is booked from EntryHourDate to the
                                    // arrival time, capped at the remaining time. For example,
                                    // with entry at 9:00, arrival at 9:20 and 1:00 missing,
                                    // 9:00–9:20 is booked and 0:40 remains.
                                    if (i == 0)
                                    {
                                        if (moveDate > schedule.SchedulesDto.EntryHourDate)
                                        {
                                            if ((moveDate - schedule.SchedulesDto.EntryHourDate) > tsAbsence)
                                            {
                                                moveDate = schedule.SchedulesDto.EntryHourDate.Add(tsAbsence);
                                            }
                                            tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, schedule.SchedulesDto.EntryHourDate, moveDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                            if (tsAbsence.TotalMinutes <= 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                                        {
                                            // The break end is placed on the movement's date and
                                            // moved by a day if it falls outside
                                            // StartOfDay–EndOfDay, to handle overnight shifts. An
                                            // entry after the break end books the overrun, for
                                            // example 13:00–13:15.
                                            DateTime breakDate = new DateTime(moveDate.Year, moveDate.Month, moveDate.Day, brk.ExitHour.Hour, brk.ExitHour.Minute, 0);
                                            if (breakDate < schedule.SchedulesDto.StartOfDay)
                                            {
                                                breakDate = breakDate.AddDays(1);
                                            }

                                            if (breakDate > schedule.SchedulesDto.EndOfDay)
                                            {
                                                breakDate = breakDate.AddDays(-1);
                                            }

                                            if (moveDate > breakDate)
                                            {
                                                if ((moveDate - breakDate) > tsAbsence)
                                                {
                                                    moveDate = breakDate.Add(tsAbsence);
                                                }

                                                tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, breakDate, moveDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                                if (tsAbsence.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }

                                            // When the previous row was an exit for a break, any
                                            // time beyond the break's Duration is booked as an
                                            // interval ending at this entry, capped at the
                                            // remaining time.
                                            if (i > 0 && todayMoviments.Rows[i - 1]["movimentType"].ToString() == Oids.oidMovimentsTypeExitForBreak)
                                            {
                                                DateTime prevMoveDate = SharedUtils.GetDateTime(todayMoviments.Rows[i - 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                                TimeSpan ts1 = moveDate - prevMoveDate;
                                                TimeSpan ts2 = new TimeSpan(brk.Duration.Hour, brk.Duration.Minute, brk.Duration.Second);
                                                if (ts1 > ts2)
                                                {
                                                    TimeSpan ts3 = ts1 - ts2;
                                                    if (ts3 > tsAbsence)
                                                    {
                                                        ts3 = tsAbsence;
                                                    }
                                                    DateTime fixMovDate = moveDate.AddMinutes(-ts3.TotalMinutes);

                                                    if ((moveDate - fixMovDate) > tsAbsence)
                                                    {
                                                        fixMovDate = moveDate.Add(-tsAbsence);
                                                    }

                                                    tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, fixMovDate, moveDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                                    if (tsAbsence.TotalMinutes <= 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (SharedUtils.IsExitMovement(movType, false))
                                {
                                    // For the last exit, the time from the exit up to each later
                                    // break start is booked, and then the break is skipped. Any
                                    // gap still left before ExitHourDate is booked after that. For
                                    // example, leaving at 17:30 with 0:20 missing and an 18:00
                                    // exit books 17:40–18:00.
                                    if (i == todayMoviments.Rows.Count - 1)
                                    {
                                        foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                                        {
                                            DateTime breakDate = new DateTime(moveDate.Year, moveDate.Month, moveDate.Day, brk.EntryHour.Hour, brk.EntryHour.Minute, 0);
                                            if (breakDate < schedule.SchedulesDto.StartOfDay)
                                            {
                                                breakDate = breakDate.AddDays(1);
                                            }

                                            if (breakDate > schedule.SchedulesDto.EndOfDay)
                                            {
                                                breakDate = breakDate.AddDays(-1);
                                            }

                                            if (moveDate < breakDate)
                                            {
                                                if ((breakDate - moveDate) > tsAbsence)
                                                {
                                                    breakDate = moveDate.Add(tsAbsence);
                                                }

                                                tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, moveDate, breakDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                                moveDate = breakDate.Add(brk.TsDuration);
                                                if (tsAbsence.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        if (moveDate < schedule.SchedulesDto.ExitHourDate)
                                        {
                                            if ((schedule.SchedulesDto.ExitHourDate - moveDate) > tsAbsence)
                                            {
                                                moveDate = schedule.SchedulesDto.ExitHourDate.Add(-tsAbsence);
                                            }

                                            tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, moveDate, schedule.SchedulesDto.ExitHourDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                            if (tsAbsence.TotalMinutes <= 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An exit that is not the last books only the gap up to
                                        // the next break start, capped at the remaining time.
                                        foreach (BreakDto brk in schedule.SchedulesDto.BreaksList)
                                        {
                                            DateTime breakDate = new DateTime(moveDate.Year, moveDate.Month, moveDate.Day, brk.EntryHour.Hour, brk.EntryHour.Minute, 0);
                                            if (breakDate < schedule.SchedulesDto.StartOfDay)
                                            {
                                                breakDate = breakDate.AddDays(1);
                                            }

                                            if (breakDate > schedule.SchedulesDto.EndOfDay)
                                            {
                                                breakDate = breakDate.AddDays(-1);
                                            }

                                            if (moveDate < breakDate)
                                            {
                                                if ((breakDate - moveDate) > tsAbsence)
                                                {
                                                    breakDate = moveDate.Add(tsAbsence);
                                                }

                                                tsAbsence = tsAbsence.Add(-(CheckIfCanAddAbsence(idEmployee, moveDate, breakDate, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences)));
                                                if (tsAbsence.TotalMinutes <= 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (tsAbsence.TotalMinutes <= 0)
                                {
                                    break;
                                }
                            }

                            if (tsAbsence.TotalMinutes > 0)
                            {
                                // Time still left after all movements starts one second after the
                                // last movement and is booked by the final call below.
                                startAbsenceDate = Convert.ToDateTime(todayMoviments.Rows[todayMoviments.Rows.Count - 1]["date"]).AddSeconds(1);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // The interval is rebuilt on the given date using the hour, minute and second of the
            // computed start and end. For Isento schedules, the end is instead the start plus the
            // remaining duration.
            DateTime startAbsenceDateOneDay = new DateTime(date.Year, date.Month, date.Day, startAbsenceDate.Hour, startAbsenceDate.Minute, startAbsenceDate.Second);
            DateTime endAbsenceDateOneDay = new DateTime(date.Year, date.Month, date.Day, endAbsenceDate.Hour, endAbsenceDate.Minute, endAbsenceDate.Second);

            if (schedule.SchedulesDto.Isento)
            {
                startAbsenceDateOneDay = startAbsenceDate;
                endAbsenceDateOneDay = startAbsenceDateOneDay.Add(tsAbsence);
            }


            // Moves the start to the next day if it falls before StartOfDay, and moves the end
            // forward a day if it would come before the start, to handle shifts that cross
            // midnight.
            if (startAbsenceDateOneDay < schedule.SchedulesDto.StartOfDay)
            {
                startAbsenceDateOneDay = startAbsenceDateOneDay.AddDays(1);
            }
            if (endAbsenceDateOneDay < startAbsenceDateOneDay)
            {
                endAbsenceDateOneDay = endAbsenceDateOneDay.AddDays(1);
            }
            // Nothing is booked when the remaining time has no whole minutes.
            if (tsAbsence.Hours == 0 && tsAbsence.Minutes == 0)
            {
                return;
            }
            // The remaining tsAbsence is passed as the stored duration, so it is recorded as
            // computed rather than as end minus start.
            CheckIfCanAddAbsence(idEmployee, startAbsenceDateOneDay, endAbsenceDateOneDay, Oids.oidReasonsFault, false, false, schedule, ref dtAbsencessAdded, ref tsTotalAbsences, tsAbsence);
        }

        /// <summary>
        /// Each call builds a new Schedules instance and looks up the schedule again for that day.
        /// </summary>
        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable dtSchedule, out bool changedSchedule, out bool schoolSchedule)
        {
            Schedules schedule = new Schedules(_logic);
            return schedule.HasEmployeeSchedule(idEmployee, date, out dtSchedule, out changedSchedule, out schoolSchedule);
        }

        /// <summary>
        /// Reads the isento column of the first schedule row.
        /// </summary>
        public bool IsEmployeeScheduleIsento(DataTable dtSchedule)
        {
            if (dtSchedule == null || dtSchedule.Rows.Count == 0)
            {
                return true; // se nao tem horario considerar sempre isento!
            }

            return Convert.ToBoolean(dtSchedule.Rows[0]["isento"]);
        }

    }
}
