/*
 * Checks whether an employee has absences in a period, rounds overtime to a configured minute
 * step, and splits an overtime total into day and night hours. GetExtraHoursDayAndNight drives the
 * split: it gets two night windows from CalculateNightWorkPeriods, turns each overtime stretch
 * into a one-pair table with BuildMovementsDataTable, and measures that table's night share with
 * CalculateNightHours. Movement tables are read through their "date" and "movimentType" columns
 * and are walked in row order as entry/exit pairs. Behaviour switches come from
 * _logic.Parameters.ParametersDto.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic.Dtos;
using time.track.logic.Enums;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic {
    public partial class Core {

        /// <summary>
        /// Returns true only when the absence query gives a non-null table with at least one row; a
        /// null table counts as no absences.
        /// </summary>
        public bool HasEmployeeAbsences(string idEmployee, DateTime start, DateTime stop, DateTime date, bool isento) {
            // The status sent to the query depends only on AbsenceInNotApprove: Delete when it is
            // set, Unjustified when it is not. Each value of AutomaticApproveSystemFaults leads to
            // the same status.
            var statusAbsence = (int)AbsenceEnumsStatus.Unjustified;
            if (_logic.Parameters.ParametersDto.AbsenceInNotApprove && _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults) {
                statusAbsence = (int)AbsenceEnumsStatus.Delete;
            } else if (_logic.Parameters.ParametersDto.AbsenceInNotApprove && !_logic.Parameters.ParametersDto.AutomaticApproveSystemFaults) {
                statusAbsence = (int)AbsenceEnumsStatus.Delete;
            } else if (!_logic.Parameters.ParametersDto.AbsenceInNotApprove && _logic.Parameters.ParametersDto.AutomaticApproveSystemFaults) {
                statusAbsence = (int)AbsenceEnumsStatus.Unjustified;
            } else if (!_logic.Parameters.ParametersDto.AbsenceInNotApprove && !_logic.Parameters.ParametersDto.AutomaticApproveSystemFaults) {
                statusAbsence = (int)AbsenceEnumsStatus.Unjustified;
            }

            DataTable dt = _logic.DbMethods.GetEmployeeAbsencesFromDateWithOptions(idEmployee, start, stop, date, isento, statusAbsence);
            if (dt != null) {
                if (dt.Rows.Count == 0) {
                    return false;
                } else {
                    return true;
                }
            } else {
                return false;
            }
        }

        /// <summary>
        /// Returns extra hours with rounding
        /// </summary>
        /// <param name="extraHours">Extra Hours</param>
        /// <returns>Extra Hours With Rounding</returns>
        public double GetExtraHours(TimeSpan extraHours) {
            // Drops the seconds component first, so 1h41m30s is handled as 1h41m. Only the minutes
            // part is rounded and hours pass through, then the result is turned into decimal hours
            // with two places.
            extraHours = extraHours.Subtract(TimeSpan.FromSeconds(extraHours.Seconds));
            double extraHoursValue;
            // Without rounding, the trimmed span is converted as is, for example 1h41m gives 1.68.
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours) {//se há arredondamento
                var minTimeExtraHours = Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);//tempo mínimo para arredondamento
                // Number of minute slots in an hour, by integer division, e.g. 15 gives 4 slots
                // (0–15, 15–30, 30–45, 45–60). When 60 is not a multiple, minutes at or above the
                // last slot's end are left as they are, e.g. with 25 only 0–50 is covered.
                var realMinTimeForExtraHours = (60 / minTimeExtraHours);//valor arredondado que é minutos a subtrair ou adicionar

                //realMinTimeForExtraHours vai ser sempre limite
                for (int i = 0; i < realMinTimeForExtraHours; i++) {
                    // The first slot rounds either to the step or down to zero minutes. Later
                    // slots round to their own lower or upper bound. Minutes that already sit on a
                    // multiple fail the strict comparisons and stay unchanged.
                    if (i == 0) {
                        if (extraHours.Minutes > 0 && extraHours.Minutes < minTimeExtraHours) {
                            //se não houver nenhuma parametrização baixa os minutos
                            if (_logic.Parameters.ParametersDto.RoundExtraHoursUp) {
                                //valor para arredondar                        
                                double minTimeAdd = (_logic.Parameters.ParametersDto.MinTimeForExtraHours / 2);
                                // Round up only from half the step onwards. With step 15, 1h11m
                                // becomes 1h15m and 1h04m becomes 1h00m.
                                if (extraHours.Minutes >= minTimeAdd) {
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes(minTimeExtraHours - extraHours.Minutes));
                                } else {
                                    extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                                }
                            } else {
                                extraHours = extraHours.Subtract(TimeSpan.FromMinutes(extraHours.Minutes));
                            }
                        }
                    } else {
                        // Worked case, step 15 with rounding up on: 1h41m falls in slot i=2
                        // (30–45), offset 11 is at least half the step, so 4 minutes are added
                        // giving 1h45m, which is 1.75 hours. With rounding up off, it drops to
                        // 1h30m, 1.5 hours.
                        if (extraHours.Minutes > (minTimeExtraHours * i) && extraHours.Minutes < (minTimeExtraHours * (i + 1))) {
                            if (_logic.Parameters.ParametersDto.RoundExtraHoursUp) {
                                double minTimeAdd = (_logic.Parameters.ParametersDto.MinTimeForExtraHours / 2);
                                double valTosub = extraHours.Minutes - (minTimeExtraHours * i);
                                if (valTosub >= minTimeAdd) {
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes(minTimeExtraHours - valTosub));
                                } else {
                                    int min = extraHours.Minutes;
                                    // Moves the minutes back to the slot's lower bound by adding a
                                    // negative amount.
                                    extraHours = extraHours.Add(TimeSpan.FromMinutes((minTimeExtraHours * i) - min));
                                }
                            } else {
                                int min = extraHours.Minutes;
                                extraHours = extraHours.Add(TimeSpan.FromMinutes((minTimeExtraHours * i) - min));
                            }
                        }
                    }
                }
                // Once a value has been moved onto a multiple, the later loop passes no longer
                // match it. Rounding up from the last slot reaches 60 minutes and carries into the
                // hour.
                extraHoursValue = extraHours.TotalHours;
            } else {
                extraHoursValue = extraHours.TotalHours;
            }
            // Two decimals, so 20 minutes gives 0.33.
            extraHoursValue = Math.Round(extraHoursValue, 2);
            return extraHoursValue;
        }



        /// <summary>
        /// Returns four instants: [0]..[1] is the night that ends on the given day and [2]..[3] the
        /// night that starts on it. Both come from the time-of-day parts of ExtraHourNightShift and
        /// ExtraHourNightShiftEnd and are clamped to the schedule's StartOfDay..EndOfDay.
        /// </summary>
        public DateTime[] CalculateNightWorkPeriods(DateTime date, EmployeeParameters employeeParameters, Schedules schedule) {
            // Clamps a time into [startOfDay, endOfDay]. It relies on startOfDay not being after
            // endOfDay.
            DateTime AdjustToDayBounds(DateTime time, DateTime startOfDay, DateTime endOfDay) {
                if (time < startOfDay) return startOfDay;
                if (time > endOfDay) return endOfDay;
                return time;
            }

            DateTime startNightOfPreviousDay, endNightOfPreviousDay, startNightOfCurrentDay, endNightOfCurrentDay;

            // Calcular o início da noite do dia anterior
            DateTime datenow = new DateTime(date.Year, date.Month, date.Day);
            // Only the time of day of the configured night start is used; its date part is
            // ignored.
            datenow = datenow.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShift.TimeOfDay);
            // Example with a 22:00–07:00 night and date the 10th: [0] starts on the 9th at 22:00
            // and [1] ends on the 10th at 07:00, before clamping.
            startNightOfPreviousDay = datenow.AddDays(-1);
            startNightOfPreviousDay = AdjustToDayBounds(startNightOfPreviousDay, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay);

            // Calcular o fim da noite do dia anterior
            datenow = new DateTime(date.Year, date.Month, date.Day);
            endNightOfPreviousDay = datenow.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShiftEnd.TimeOfDay);
            endNightOfPreviousDay = AdjustToDayBounds(endNightOfPreviousDay, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay);

            // Calcular o início da noite no dia atual
            datenow = new DateTime(date.Year, date.Month, date.Day);
            // Continuing the example, [2] is the 10th at 22:00 and [3] the 11th at 07:00. If the
            // workday bounds were the 10th 06:00 to the 11th 06:00, the result would be 06:00,
            // 07:00, 22:00 on the 10th and 06:00 on the 11th.
            startNightOfCurrentDay = datenow.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShift.TimeOfDay);
            // Handles a night that does not cross midnight, e.g. 01:00–05:00: the current night's
            // start 01:00 is before the already clamped [1] at 05:00, so it moves to 01:00 on the
            // next day.
            if (startNightOfCurrentDay < endNightOfPreviousDay) {
                startNightOfCurrentDay = startNightOfCurrentDay.AddDays(1);
            }
            startNightOfCurrentDay = AdjustToDayBounds(startNightOfCurrentDay, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay);

            // Calcular o fim da noite no dia atual
            datenow = new DateTime(date.Year, date.Month, date.Day);
            datenow = datenow.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShiftEnd.TimeOfDay);
            endNightOfCurrentDay = datenow.AddDays(1);
            endNightOfCurrentDay = AdjustToDayBounds(endNightOfCurrentDay, schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay);

            return new DateTime[] { startNightOfPreviousDay, endNightOfPreviousDay, startNightOfCurrentDay, endNightOfCurrentDay };
        }

        /// <summary>
        /// Both bounds are inclusive. The array needs at least four elements in the order returned
        /// by CalculateNightWorkPeriods.
        /// </summary>
        public bool IsWithinNightPeriods(DateTime dateTimeToCheck, DateTime[] nightPeriods) {
            // Verifica se a data está dentro do primeiro período de noite
            if (dateTimeToCheck >= nightPeriods[0] && dateTimeToCheck <= nightPeriods[1]) {
                return true;
            }

            // Verifica se a data está dentro do segundo período de noite
            if (dateTimeToCheck >= nightPeriods[2] && dateTimeToCheck <= nightPeriods[3]) {
                return true;
            }

            // Retorna falso se a data não estiver dentro de nenhum período
            return false;
        }

        /// <summary>
        /// Adds up, for each entry row directly followed by a non-entry row, the overlap of that
        /// interval with each night window. An entry with no next row, or followed by another
        /// entry, adds nothing.
        /// </summary>
        public TimeSpan CalculateNightHours(DataTable todayMoviments, DateTime[] nightPeriods) {
            TimeSpan totalNightHours = TimeSpan.Zero;

            for (int i = 0; i < todayMoviments.Rows.Count; i++) {
                // Seconds are kept here (false), whatever the IgnoreSecondsOfMovements parameter
                // says.
                var currentMovementTime = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], false);

                if (SharedUtils.IsEntryMovement(todayMoviments.Rows[i]["movimentType"].ToString(), false) &&
                    i + 1 < todayMoviments.Rows.Count) {
                    var nextMovementTime = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], false);
                    if (!SharedUtils.IsEntryMovement(todayMoviments.Rows[i + 1]["movimentType"].ToString(), false)) {
                        // Overlap of two ranges: start at the later of entry and window start, end
                        // at the earlier of exit and window end. Entry 05:00 and exit 09:00
                        // against a window ending at 07:00 gives two hours if the window starts
                        // before 05:00.
                        if (currentMovementTime <= nightPeriods[1] && nextMovementTime >= nightPeriods[0]) {
                            var start = currentMovementTime < nightPeriods[0] ? nightPeriods[0] : currentMovementTime;
                            var end = nextMovementTime > nightPeriods[1] ? nightPeriods[1] : nextMovementTime;
                            if (end > start) {
                                totalNightHours += end - start;
                            }
                        }

                        // The same interval is tested against the second window too, so a long
                        // pair can collect night time from both.
                        if (currentMovementTime <= nightPeriods[3] && nextMovementTime >= nightPeriods[2]) {
                            var start = currentMovementTime < nightPeriods[2] ? nightPeriods[2] : currentMovementTime;
                            var end = nextMovementTime > nightPeriods[3] ? nightPeriods[3] : nextMovementTime;
                            if (end > start) {
                                totalNightHours += end - start;
                            }
                        }
                    }
                }
            }

            return totalNightHours;
        }

        /// <summary>
        /// Wraps a single interval as an entry row followed by an exit row, in the columns
        /// CalculateNightHours reads, so one stretch can be measured on its own.
        /// </summary>
        public DataTable BuildMovementsDataTable(DateTime date1, DateTime date2) {
            DataTable movementsTable = new DataTable();
            movementsTable.Columns.Add("date", typeof(DateTime));
            movementsTable.Columns.Add("movimentType", typeof(string));

            movementsTable.Rows.Add(date1, Oids.oidMovimentsTypeEntryWork);
            movementsTable.Rows.Add(date2, Oids.oidMovimentsTypeExitWork);

            return movementsTable;
        }

        /// <summary>
        /// Splits extraHours into (day, night). On every path the two returned values add up to the
        /// extraHours passed in, and night never exceeds it. Null or empty movements give
        /// everything to day.
        /// </summary>
        public (double, double) GetExtraHoursDayAndNight(double extraHours, DataTable todayMoviments, Schedules schedule, EmployeeParameters employeeParameters) {
            if (todayMoviments == null || todayMoviments.Rows.Count == 0) {
                return (extraHours, 0);
            }

            double nightHoursTotal = 0;
            // Night windows are built around schedule.Date, not around the movement dates.
            var nightPeriods = CalculateNightWorkPeriods(schedule.Date, employeeParameters, schedule);

            // With a schedule, only the stretches that create overtime are measured: early
            // arrivals, late departures and shortened breaks. Each stretch's night hours are moved
            // from extraHours into the night total until the overtime is used up.
            if (schedule.EmployeeHasSchedule) {//se tem jornada de trabalho
                for (int i = 0; i < todayMoviments.Rows.Count; i++) {
                    var currentDateTime = SharedUtils.GetDateTime(todayMoviments.Rows[i]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                    string currentMovementType = todayMoviments.Rows[i]["movimentType"].ToString();

                    if (SharedUtils.IsEntryMovement(currentMovementType, false)) {
                        // An entry counts as early when it is before StartEntryHourDate. If
                        // ExtraHoursDiscountTolerancePeriod is off, any entry before EntryHourDate
                        // also counts. A following row is needed to bound the stretch.
                        if (i + 1 < todayMoviments.Rows.Count &&
                            (currentDateTime < schedule.SchedulesDto.StartEntryHourDate ||
                            (currentDateTime < schedule.SchedulesDto.EntryHourDate && !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod))) {
                            var nextDateTime = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            string nextMovementType = todayMoviments.Rows[i + 1]["movimentType"].ToString();
                            DataTable data = null;
                            // If the next movement is after the scheduled entry, only the part up
                            // to EntryHourDate is extra. Otherwise a whole entry/exit pair before
                            // the scheduled entry is extra, and the loop skips that exit.
                            if (nextDateTime > schedule.SchedulesDto.EntryHourDate) {
                                data = BuildMovementsDataTable(currentDateTime, schedule.SchedulesDto.EntryHourDate);
                            } else if (SharedUtils.IsExitMovement(nextMovementType, false)) {
                                data = BuildMovementsDataTable(currentDateTime, nextDateTime);
                                i++;
                            }
                            if (data != null) {
                                TimeSpan nightHours = CalculateNightHours(data, nightPeriods);
                                // When this stretch's night hours cover what is left, the rest is
                                // all night and the method stops. Example: entering at 05:30 with
                                // entry at 08:00, night ending at 07:00 and 3 extra hours measures
                                // 1.5 night hours, leaving (1.5, 1.5) if nothing else is
                                // nocturnal.
                                if (nightHours.TotalHours >= extraHours) {
                                    return (0.0, nightHoursTotal + extraHours);
                                }
                                nightHoursTotal += nightHours.TotalHours;
                                extraHours -= nightHours.TotalHours;
                            }
                        }
                    } else if (i > 0) {
                        // The mirror case for exits after StopExitHourDate, or after ExitHourDate
                        // when the tolerance option is off.
                        if (currentDateTime > schedule.SchedulesDto.StopExitHourDate ||
                            (currentDateTime > schedule.SchedulesDto.ExitHourDate && !_logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod)) {
                            var previousDateTime = SharedUtils.GetDateTime(todayMoviments.Rows[i - 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                            string previousMovementType = todayMoviments.Rows[i - 1]["movimentType"].ToString();
                            DataTable data = null;
                            // When the previous movement is before the scheduled exit, only the
                            // time from ExitHourDate to this exit is extra. A full pair after the
                            // scheduled exit counts completely.
                            if (previousDateTime < schedule.SchedulesDto.ExitHourDate) {
                                data = BuildMovementsDataTable(schedule.SchedulesDto.ExitHourDate, currentDateTime);
                            } else if (SharedUtils.IsEntryMovement(previousMovementType, false)) {
                                data = BuildMovementsDataTable(previousDateTime, currentDateTime);
                            }
                            if (data != null) {
                                TimeSpan nightHours = CalculateNightHours(data, nightPeriods);
                                if (nightHours.TotalHours >= extraHours) {
                                    return (0.0, nightHoursTotal + extraHours);
                                }
                                nightHoursTotal += nightHours.TotalHours;
                                extraHours -= nightHours.TotalHours;
                            }
                        }
                        /*nocturnidade desconsidera intervalos*/
                        else if (i + 1 < todayMoviments.Rows.Count) {
                            // Se o movimento atual é uma saída, mas não é a última do dia, e a próxima é uma entrada
                            var correctBreak = GetCorrectBreak(schedule, currentDateTime);
                            // An exit that is neither late nor the last row is treated as the
                            // start of a break matched by GetCorrectBreak. Nothing is counted when
                            // no break matches.
                            if (correctBreak != null) {
                                DateTime todayMovimentNextMovimentTime = SharedUtils.GetDateTime(todayMoviments.Rows[i + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                if (SharedUtils.IsEntryMovement(todayMoviments.Rows[i + 1]["movimentType"].ToString(), false)) {
                                    TimeSpan remainingTime = todayMovimentNextMovimentTime - currentDateTime;
                                    // A break shorter than its configured duration lengthens the
                                    // worked time. The missing minutes are measured from the next
                                    // entry, e.g. a 60-minute break taken as 45 measures 15
                                    // minutes after returning.
                                    if (remainingTime < correctBreak.TsDuration) {
                                        // Conta o tempo de intervalo em falta a partir do próximo movimento de entrada
                                        DataTable data = BuildMovementsDataTable(todayMovimentNextMovimentTime, todayMovimentNextMovimentTime.AddMinutes((correctBreak.TsDuration - remainingTime).TotalMinutes));
                                        TimeSpan nightHours = CalculateNightHours(data, nightPeriods);
                                        if (nightHours.TotalHours >= extraHours) {
                                            return (0.0, nightHoursTotal + extraHours);
                                        }
                                        nightHoursTotal += nightHours.TotalHours;
                                        extraHours -= nightHours.TotalHours;
                                    }
                                }
                            }
                        }
                    }
                }
            } else {
                // Without a schedule, the night share of every entry/exit pair of the day counts,
                // capped at extraHours.
                nightHoursTotal = CalculateNightHours(todayMoviments, nightPeriods).TotalHours;

                if (nightHoursTotal >= extraHours) {
                    nightHoursTotal = extraHours;
                    extraHours = 0;
                } else {
                    extraHours -= nightHoursTotal;
                }
            }

            // Reached when the night hours did not use up all the overtime; the remainder stays
            // day hours.
            return (extraHours, nightHoursTotal);
        }
    }
}
