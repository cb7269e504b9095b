/*
 * Splits one day's extra hours for an employee into typed amounts and stores each amount through
 * _logic.DbMethods.AddExtraHours. AddExtraHours keeps one running remainder and passes it through
 * a fixed sequence of steps: hours next to a free previous or next day, day-off, holiday, Saturday
 * and Sunday, a monthly until-limit and after-limit pair, night tiers, second and third hour
 * tiers, a day cut-off, and finally the first-hour or default type. Many steps return once they
 * have used the remainder, so the order of the blocks decides which type gets the hours.
 * AddExtraHoursWeekSchedule rounds a week-schedule total, picks a type table for the employee or
 * country, and runs only the limit, tier and final steps. CalculateAbsenceTime measures an absence
 * against a schedule, removes break time and caps the result at the expected work time.
 */
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {
        
        
        /// <summary>
        /// Only types whose factor is above zero in allExtraHoursType can receive hours, and a
        /// block whose type is missing is skipped. Every stored amount is taken off
        /// extraHoursReference, so all blocks share one remainder. The day and night split is
        /// worked out once, before the adjacent-day blocks, and those blocks do not reduce it. Each
        /// DbMethods.AddExtraHours call gets the booking date first and date as its last argument.
        /// </summary>
        public void AddExtraHours(string idEmployee, System.DateTime date, System.TimeSpan extraHours, System.Data.DataTable todayMoviments, EmployeeParameters employeeParameters, Schedules schedule, bool removeBreakHour, bool byCountry, System.Data.DataTable allExtraHoursType, bool isHoliday)
        {
            // GetExtraHours turns the TimeSpan into hours. A result of zero or less stores nothing
            // and leaves the method at once.
            double extraHoursReference = GetExtraHours(extraHours);
            if (extraHoursReference <= 0)
                return;

            // Maps each usable type id to its idTypeExtraHoursByCountry value when byCountry is
            // set, or to the text NULL otherwise. That second value is passed with every stored
            // amount of the type. A repeated idTypeExtraHours in the table makes Add throw.
            System.Collections.Generic.Dictionary<string, string> typeExtraHoursResult = new System.Collections.Generic.Dictionary<string, string>();
            if ((allExtraHoursType != null) && (allExtraHoursType.Rows.Count != 0))
            {
                for (int i = 0; i < allExtraHoursType.Rows.Count; i++)
                {
                    string idTypeExtraHours = allExtraHoursType.Rows[i]["idTypeExtraHours"].ToString();
                    // Types with a factor of zero or below are left out of the map, so later
                    // blocks treat them as not configured.
                    if (System.Convert.ToDecimal(allExtraHoursType.Rows[i]["factor"]) > 0)
                        typeExtraHoursResult.Add(idTypeExtraHours, byCountry ? allExtraHoursType.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL");
                }
            }

            (double extraHoursDay, double extraHoursNight) = GetExtraHoursDayAndNight(extraHoursReference, todayMoviments, schedule, employeeParameters);

            //verificar se é após o dia anterior e antes do primeiro registo do dia
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursOnDayOff) && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayMoviments.Rows.Count > 0)
            {
                // Row 0 is taken as the earliest movement and the last row as the latest, so the
                // table is expected in time order.
                System.DateTime firstTime = System.Convert.ToDateTime(todayMoviments.Rows[0]["date"]);
                System.DateTime lastTime = System.Convert.ToDateTime(todayMoviments.Rows[todayMoviments.Rows.Count - 1]["date"]);
                // Counts as day-off work only when the first movement is on the previous calendar
                // day, before today's scheduled start, and the previous day has no schedule.
                if (firstTime < date.Date && firstTime < schedule.SchedulesDto.StartEntryHourDate && !schedule.SchedulesDayBefore.EmployeeHasSchedule)
                {
                    for (int i = 0; i < todayMoviments.Rows.Count; i++)
                    {
                        System.Data.DataRow row = todayMoviments.Rows[i];
                        System.DateTime movementTime = System.Convert.ToDateTime(row["date"]);
                        string movementType = row["movimentType"].ToString();
                        // Each entry before the scheduled start is paired with the row after it.
                        // The last row has no partner and is skipped.
                        if (movementTime < schedule.SchedulesDto.StartEntryHourDate && SharedUtils.IsEntryMovement(movementType) && (i + 1) < todayMoviments.Rows.Count)
                        {
                            System.DateTime nextTimeMovement = System.Convert.ToDateTime(todayMoviments.Rows[i + 1]["date"]);
                            // The interval is cut at date, so any time after it is left for the
                            // later blocks. Example: an entry at 22:00 the day before, the next
                            // movement at 02:00, and date at midnight give 2 hours.
                            if (nextTimeMovement > date)
                                nextTimeMovement = date;
                            System.TimeSpan dif = nextTimeMovement - movementTime;
                            double extra = dif.TotalHours;
                            if (extra > 0)
                            {
                                if (extra > extraHoursReference) //caso sejam mais horas do que as disponiveis no dia
                                    extra = extraHoursReference;
                                // Booked on SchedulesDayBefore.Date, the free previous day, as
                                // oidTypeExtraHoursOnDayOff.
                                _logic.DbMethods.AddExtraHours(schedule.SchedulesDayBefore.Date, extra.ToString(), Oids.oidTypeExtraHoursOnDayOff, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursOnDayOff], date);
                                // The method returns as soon as the remainder is used, so none of
                                // the later blocks run.
                                extraHoursReference -= extra;
                                if (extraHoursReference <= 0)
                                    return;
                            }
                        }
                    }
                }
                //verificar se é antes do dia seguinte e depois do ultimo registo do dia
                System.DateTime endOfDate = date.Date.AddDays(1);
                // lastTime must be later than 23:59:59 of date, which means the day ran past
                // midnight, and it must also be past the scheduled stop.
                if (lastTime > endOfDate.AddSeconds(-1) && lastTime > schedule.SchedulesDto.StopExitHourDate)
                {
                    // AddDays keeps any time part of date. With date at midnight, this is the next
                    // midnight.
                    System.DateTime firstTimeForDayAfter = date.AddDays(1);
                    if (!schedule.SchedulesDayAfter.EmployeeHasSchedule)
                    {
                        for (int i = todayMoviments.Rows.Count - 1; i >= 0; i--)
                        {
                            System.Data.DataRow row = todayMoviments.Rows[i];
                            System.DateTime movementTime = System.Convert.ToDateTime(row["date"]);
                            string movementType = row["movimentType"].ToString();
                            // Walks backwards and pairs each exit after the scheduled stop with
                            // the row before it. Row 0 has no earlier partner.
                            if (movementTime > schedule.SchedulesDto.StopExitHourDate && SharedUtils.IsExitMovement(movementType) && (i - 1) >= 0)
                            {
                                System.DateTime previousTimeMovement = System.Convert.ToDateTime(todayMoviments.Rows[i - 1]["date"]);
                                // The start is raised to the next midnight, so only the part that
                                // falls in the next day counts. Example: a previous row at 22:00
                                // and an exit at 01:30 the next day give 1.5 hours.
                                if (previousTimeMovement < firstTimeForDayAfter)
                                    previousTimeMovement = firstTimeForDayAfter;
                                System.TimeSpan dif = movementTime - previousTimeMovement;
                                double extra = dif.TotalHours;
                                if (extra > 0)
                                {
                                    if (extra > extraHoursReference) //caso sejam mais horas do que as disponiveis no dia
                                        extra = extraHoursReference;
                                    // Booked on the next day as oidTypeExtraHoursOnDayOff. The
                                    // remainder shrinks exactly as in the previous-day loop.
                                    _logic.DbMethods.AddExtraHours(firstTimeForDayAfter, extra.ToString(), Oids.oidTypeExtraHoursOnDayOff, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursOnDayOff], date);
                                    extraHoursReference -= extra;
                                    if (extraHoursReference <= 0)
                                        return;
                                }
                            }
                        }
                    }
                }
            }
            else if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursOnDayOff) || typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursOnDayOffNight))
            {
                //caso o funcionario nao tenha horario, colocar as horas na segunda opção
                if (!schedule.EmployeeHasSchedule)
                {
                    // Reached only when the first block's conditions failed and the employee has
                    // no schedule today. Night hours go to oidTypeExtraHoursOnDayOffNight when
                    // that type exists.
                    if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursOnDayOffNight) && extraHoursNight > 0)
                    {
                        _logic.DbMethods.AddExtraHours(date, extraHoursNight.ToString(), Oids.oidTypeExtraHoursOnDayOffNight, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursOnDayOffNight], date);
                        extraHoursNight = 0;
                    }

                    // Night hours that were not stored, because their type is missing, are merged
                    // into the day amount. Example: day 3 and night 2 with both types give 2 night
                    // and 3 day-off hours. Without the night type, all 5 go to day-off.
                    extraHoursReference = extraHoursDay + extraHoursNight;
                    if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursOnDayOff) && extraHoursReference > 0)
                    {
                        _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursOnDayOff, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursOnDayOff], date);
                    }
                    // Returns even when nothing was stored. An unscheduled employee with either
                    // day-off type therefore never reaches the holiday, weekend, limit or tier
                    // blocks.
                    return;
                }
            }

            //caso o funcionario tenha horario e a opção esteja ativa
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursHolidays) && schedule.EmployeeHasSchedule && _logic.Parameters.ParametersDto.TimeBeforeOrAfterScheduleAsDayOff && todayMoviments.Rows.Count > 0)
            {
                // Checks whether the neighbouring days are holidays through VerifyHolidays, before
                // any movement is tested.
                bool isHolidayBefore = VerifyHolidays(date.AddDays(-1), idEmployee);
                bool isHolidayAfter = VerifyHolidays(date.AddDays(1), idEmployee);

                System.DateTime firstTime = System.Convert.ToDateTime(todayMoviments.Rows[0]["date"]);
                System.DateTime lastTime = System.Convert.ToDateTime(todayMoviments.Rows[todayMoviments.Rows.Count - 1]["date"]);
                // Same rule as the day-off block above, except that the previous day must be a
                // holiday.
                if (isHolidayBefore && firstTime < date.Date && firstTime < schedule.SchedulesDto.StartEntryHourDate)
                {
                    // Hours here are booked on date minus one day, while the day-off block uses
                    // SchedulesDayBefore.Date.
                    System.DateTime endDate = date.AddDays(-1);
                    if (!schedule.SchedulesDayBefore.EmployeeHasSchedule)
                    {
                        for (int i = 0; i < todayMoviments.Rows.Count; i++)
                        {
                            System.Data.DataRow row = todayMoviments.Rows[i];
                            System.DateTime movementTime = System.Convert.ToDateTime(row["date"]);
                            string movementType = row["movimentType"].ToString();
                            if (movementTime < schedule.SchedulesDto.StartEntryHourDate && SharedUtils.IsEntryMovement(movementType) && (i + 1) < todayMoviments.Rows.Count)
                            {
                                System.DateTime nextTimeMovement = System.Convert.ToDateTime(todayMoviments.Rows[i + 1]["date"]);
                                if (nextTimeMovement > date)
                                    nextTimeMovement = date;
                                System.TimeSpan dif = nextTimeMovement - movementTime;
                                double extra = dif.TotalHours;
                                if (extra > 0)
                                {
                                    if (extra > extraHoursReference) //caso sejam mais horas do que as disponiveis no dia
                                        extra = extraHoursReference;
                                    // Stored as oidTypeExtraHoursHolidays on the previous day. The
                                    // remainder shrinks, and the method returns when it reaches
                                    // zero.
                                    _logic.DbMethods.AddExtraHours(endDate, extra.ToString(), Oids.oidTypeExtraHoursHolidays, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursHolidays], date);
                                    extraHoursReference -= extra;
                                    if (extraHoursReference <= 0)
                                        return;
                                }
                            }
                        }
                    }
                }

                // The after-midnight part is counted only when the next day is a holiday.
                if (isHolidayAfter)
                {
                    System.DateTime endOfDate = date.Date.AddDays(1);
                    if (lastTime > endOfDate.AddSeconds(-1) && lastTime > schedule.SchedulesDto.StopExitHourDate)
                    {
                        System.DateTime firstTimeForDayAfter = date.AddDays(1);
                        // The next day's schedule is looked up through HasEmployeeSchedule, with
                        // its out values discarded, rather than read from SchedulesDayAfter.
                        if (!HasEmployeeSchedule(idEmployee, firstTimeForDayAfter, out System.Data.DataTable _, out bool _, out bool _))
                        {
                            for (int i = todayMoviments.Rows.Count - 1; i >= 0; i--)
                            {
                                System.Data.DataRow row = todayMoviments.Rows[i];
                                System.DateTime movementTime = System.Convert.ToDateTime(row["date"]);
                                string movementType = row["movimentType"].ToString();
                                if (movementTime > schedule.SchedulesDto.StopExitHourDate && SharedUtils.IsExitMovement(movementType) && (i - 1) >= 0)
                                {
                                    System.DateTime previousTimeMovement = System.Convert.ToDateTime(todayMoviments.Rows[i - 1]["date"]);
                                    if (previousTimeMovement < firstTimeForDayAfter)
                                        previousTimeMovement = firstTimeForDayAfter;
                                    System.TimeSpan dif = movementTime - previousTimeMovement;
                                    double extra = dif.TotalHours;
                                    if (extra > 0)
                                    {
                                        if (extra > extraHoursReference) //caso sejam mais horas do que as disponiveis no dia
                                            extra = extraHoursReference;
                                        // Stored as oidTypeExtraHoursHolidays on the next day,
                                        // with the same clamp to the remaining hours.
                                        _logic.DbMethods.AddExtraHours(firstTimeForDayAfter, extra.ToString(), Oids.oidTypeExtraHoursHolidays, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursHolidays], date);
                                        extraHoursReference -= extra;
                                        if (extraHoursReference <= 0)
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // Holidays skip the weekday switch. The condition below reduces to this:
            // ExtraHoursOnHolidaysGoesNormal is off, or the employee has no schedule today.
            if (isHoliday) 
            {
                //feriados
                if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursHolidays) && (!_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal ||
                    (_logic.Parameters.ParametersDto.ExtraHoursOnHolidaysGoesNormal && !schedule.EmployeeHasSchedule)))
                {

                    if (extraHoursReference > 0)
                    {
                        _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursHolidays, idEmployee,
                            typeExtraHoursResult[Oids.oidTypeExtraHoursHolidays], date);
                    }
                    // Returns even when the remainder is zero. If the condition fails, holiday
                    // hours fall through to the limit and tier rules like a normal day.
                    return;
                }
            }
            else
            {
                //dias normais
                switch (date.DayOfWeek)
                {
                    case System.DayOfWeek.Saturday:
                        // Same rule as for holidays, using ExtraHoursOnSaturdayGoesNormal. A
                        // scheduled employee with that parameter on is treated as on a normal day.
                        if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSaturdays) && (!_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSaturdayGoesNormal && !schedule.EmployeeHasSchedule)))
                        {
                            if (extraHoursReference > 0)
                            {
                                _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursSaturdays, idEmployee,
                                    typeExtraHoursResult[Oids.oidTypeExtraHoursSaturdays], date);
                            }
                            return;
                        }
                        break;
                    case System.DayOfWeek.Sunday:
                        // Sunday works the same way with ExtraHoursOnSundayGoesNormal. Every other
                        // weekday leaves the switch without doing anything.
                        if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSundays))
                        {
                            if (!_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal || (_logic.Parameters.ParametersDto.ExtraHoursOnSundayGoesNormal && !schedule.EmployeeHasSchedule))
                            {
                                if (extraHoursReference > 0)
                                {
                                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursSundays, idEmployee,
                                        typeExtraHoursResult[Oids.oidTypeExtraHoursSundays], date);
                                }
                                return;
                            }
                        }
                        break;
                }
            }

            //normais (tentar descontar do banco de horas primeiro)
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursUntilLimit))
            {
                // Reads the hour limit of oidTypeExtraHoursUntilLimit from its row in the type
                // table. The filter text is built from the constant.
                System.Data.DataRow[] rows = allExtraHoursType.Select(string.Format("idTypeExtraHours = '{0}'", Oids.oidTypeExtraHoursUntilLimit));
                if (rows.Length > 0)
                {
                    // A limit of zero or less turns the cap off, and the whole remainder moves on.
                    int numberOfHours = System.Convert.ToInt32(rows[0]["numberHours"]);
                    if (numberOfHours > 0)
                    {
                        double quantity = 0;
                        // The counting period starts on
                        // FirstDayOfProcessingExtraHoursUntilAndAfterLimit of date's month, or of
                        // the previous month if that day is still ahead. Example: start day 21 and
                        // date 10 March give 21 February. A start day past the month's length,
                        // such as 31 in April, makes the DateTime constructor throw.
                        System.DateTime startExtraHoursDate = new System.DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                        if (startExtraHoursDate > date)
                            startExtraHoursDate = startExtraHoursDate.AddMonths(-1);
                        //obtenho todas as horas efetuadas nesse período
                        System.Data.DataTable extraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startExtraHoursDate, date.Date.AddSeconds(-1), Oids.oidTypeExtraHoursUntilLimit);
                        // Sums the until-limit quantities stored from the period start up to one
                        // second before date's midnight, so records for today are not counted.
                        for (int i = 0; i < extraHoursTable.Rows.Count; i++)
                        {
                            quantity += SharedUtils.GetDouble(extraHoursTable.Rows[i]["quantity"]);
                        }

                        // When the limit is already reached, nothing is stored here and all hours
                        // move on to the after-limit block.
                        if (quantity < numberOfHours)
                        {
                            // Only the room left under the limit is stored. Example: a limit of 10
                            // with 8 already used and 3 today stores 2 here and carries 1 on.
                            if (quantity + extraHoursReference > numberOfHours)
                            {
                                double extra = numberOfHours - quantity;
                                if (extra > 0)
                                {
                                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursUntilLimit, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursUntilLimit], date);
                                }
                                extraHoursReference -= extra;
                            }
                            else
                            {
                                if (extraHoursReference > 0)
                                {
                                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursUntilLimit, idEmployee,
                                        typeExtraHoursResult[Oids.oidTypeExtraHoursUntilLimit], date);
                                }
                                // Everything fitted under the limit, so no other type is recorded
                                // for this day.
                                return;
                            }
                        }
                    }
                }
            }

            //caso o limite de horas já tenha sido atingido, colocar as restantes no excesso
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursAfterLimit))
            {
                // The after-limit type has its own numberHours value, which is compared against a
                // sum of until-limit records.
                System.Data.DataRow[] rows = allExtraHoursType.Select(string.Format("idTypeExtraHours = '{0}'", Oids.oidTypeExtraHoursAfterLimit));
                if (rows.Length > 0)
                {
                    int numberOfHours = System.Convert.ToInt32(rows[0]["numberHours"]);
                    if (numberOfHours > 0)
                    {
                        double quantity = 0;
                        System.DateTime startExtraHoursDate = new System.DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                        if (startExtraHoursDate > date)
                            startExtraHoursDate = startExtraHoursDate.AddMonths(-1);
                        //obtenho todas as horas efetuadas nesse período
                        System.Data.DataTable extraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startExtraHoursDate, date, Oids.oidTypeExtraHoursUntilLimit);
                        // This sum still counts oidTypeExtraHoursUntilLimit records, but it ends
                        // at date instead of the second before it. Amounts stored for date by the
                        // block above may therefore be included.
                        for (int i = 0; i < extraHoursTable.Rows.Count; i++)
                        {
                            quantity += SharedUtils.GetDouble(extraHoursTable.Rows[i]["quantity"]);
                        }

                        // Once the limit is reached, the whole remainder goes to
                        // oidTypeExtraHoursAfterLimit and processing stops. Below the limit, hours
                        // go on to the night and tier rules.
                        if (quantity >= numberOfHours)
                        {
                            if (extraHoursReference > 0)
                            {
                                _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursAfterLimit, idEmployee,
                                    typeExtraHoursResult[Oids.oidTypeExtraHoursAfterLimit], date);
                            }
                            return;
                        }
                    }
                }
            }

            //horas noturnas
            double extraHoursNightBefore = extraHoursNight;
            // Night hours are spread over the night tiers. The total stored is worked out later by
            // comparing against extraHoursNightBefore.
            if (extraHoursNight > 0)
            {
                if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursNight) || typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursFirstExtraHourNight) || typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSecondExtraHourNight))
                {
                    // With no day hours, the first night hour goes to
                    // oidTypeExtraHoursFirstExtraHourNight and the rest goes to the second night
                    // type. Example: 2.5 night hours give 1.5 to the second tier and 1 to the
                    // first.
                    if (extraHoursDay == 0)
                    {
                        if (extraHoursNight > 1 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSecondExtraHourNight))
                        {
                            double extra = extraHoursNight - 1;
                            if (extra > 0)
                            {
                                _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursSecondExtraHourNight, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursSecondExtraHourNight], date);
                            }
                            extraHoursNight -= extra;
                        }
                        if (extraHoursNight > 0 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursFirstExtraHourNight))
                        {
                            _logic.DbMethods.AddExtraHours(date, extraHoursNight.ToString(), Oids.oidTypeExtraHoursFirstExtraHourNight, idEmployee,
                                typeExtraHoursResult[Oids.oidTypeExtraHoursFirstExtraHourNight], date);
                            extraHoursNight = 0;
                        }
                    }
                    else
                    {
                        // With day hours present, the day hours count as the start of the extra
                        // time. The second night tier gets everything above one hour in total.
                        // Example: day 0.5 and night 2 give 1.5 to the second night tier.
                        if (extraHoursNight + extraHoursDay > 1 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSecondExtraHourNight))
                        {
                            double extra = extraHoursNight + extraHoursDay - 1;
                            if (extra > 0)
                            {
                                _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursSecondExtraHourNight, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursSecondExtraHourNight], date);
                            }
                            extraHoursNight -= extra;
                        }
                        // The first night tier fills only what the day hours left of the first
                        // hour. Continuing the example, it gets 1 - 0.5 = 0.5, and night reaches
                        // 0.
                        if (extraHoursNight > 0 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursFirstExtraHourNight) && extraHoursDay < 1)
                        {
                            double extra = 1 - extraHoursDay;
                            _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursFirstExtraHourNight, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursFirstExtraHourNight], date);
                            extraHoursNight -= extra;
                        }
                    }
                    // Night hours that no tier took go to oidTypeExtraHoursNight.
                    if (extraHoursNight > 0 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursNight))
                    {
                        _logic.DbMethods.AddExtraHours(date, extraHoursNight.ToString(), Oids.oidTypeExtraHoursNight, idEmployee,
                            typeExtraHoursResult[Oids.oidTypeExtraHoursNight], date);
                        extraHoursNight = 0;
                    }
                }
            }

            // Night hours stored in the block above are taken off the running value. Amounts taken
            // off extraHoursReference in the earlier blocks are carried into the tiers below.
            extraHoursReference -= extraHoursNightBefore - extraHoursNight;
            //acima das 2 horas
            if (extraHoursReference > 2 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursThirdExtraHour))
            {
                // Everything above two hours goes to the third tier, leaving exactly 2. Example:
                // 3.5 stores 1.5 here, then 1 in the second tier, leaving 1 hour.
                double extra = extraHoursReference - 2; //é reduzido as 2 horas no código seguinte
                if (extra > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursThirdExtraHour, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursThirdExtraHour], date);
                }
                extraHoursReference -= extra;
            }
            //acima das 1 hora
            if (extraHoursReference > 1 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSecondExtraHour))
            {
                // Everything above one hour goes to the second tier. When that type exists, at
                // most 1 hour is left for the cut-off and final types.
                double extra = extraHoursReference - 1; //é reduzido a 1 hora no código seguinte
                if (extra > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursSecondExtraHour, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursSecondExtraHour], date);
                }
                extraHoursReference -= extra;
            }

            //adicionar o tratamento monetário da saída, trabalho no turno da noite
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursDay))
            {
                // Errors in this block are logged at debug level. Processing then goes on to the
                // final types with whatever remainder is left.
                try
                {
                    // Without movements, the method ends here and the remainder is not stored.
                    if (todayMoviments == null || todayMoviments.Rows.Count == 0)
                        return;
                    // Takes the last movement, with seconds dropped when IgnoreSecondsOfMovements
                    // is set. It is compared with date's calendar day plus the time of day of
                    // ExtraHourNightShift.
                    System.DateTime lastTime = SharedUtils.GetDateTime(todayMoviments.Rows[todayMoviments.Rows.Count - 1]["date"],
                        _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                    System.DateTime dateTime = new System.DateTime(date.Year, date.Month, date.Day);
                    dateTime = dateTime.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShift.TimeOfDay);
                    // If the day ended by that cut-off, all remaining hours are stored as
                    // oidTypeExtraHoursDay and the method ends.
                    if (lastTime <= dateTime)
                    {
                        if (extraHoursReference > 0)
                        {
                            _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursDay, idEmployee,
                                typeExtraHoursResult[Oids.oidTypeExtraHoursDay], date);
                        }
                        return;
                    }
                    else
                    {
                        // Time worked after the cut-off is not counted as day time. Example: a
                        // cut-off at 22:00, a last movement at 23:30 and a remainder of 2.5 store
                        // 1.0 as day hours and leave 1.5 for the final types.
                        System.TimeSpan ts = (lastTime - dateTime);
                        double extraHoursDayAfter = extraHoursReference - ts.TotalHours;
                        if (extraHoursDayAfter > 0)
                        {
                            _logic.DbMethods.AddExtraHours(date, extraHoursDayAfter.ToString(), Oids.oidTypeExtraHoursDay, idEmployee,
                                typeExtraHoursResult[Oids.oidTypeExtraHoursDay], date);
                            extraHoursReference -= extraHoursDayAfter;
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    time.track.utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") +
                        "Error process daily extra hours: " + exc.Message, exc);
                }

            }

            //por último as restantes que nao caem em nenhuma regra colocar na normal ou em default
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursFirstExtraHour))
            {
                // Whatever is left goes to oidTypeExtraHoursFirstExtraHour, or else to
                // oidTypeExtraHoursDefault. With neither type configured, the amount is only
                // logged.
                if (extraHoursReference > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursFirstExtraHour,
                        idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursFirstExtraHour], date);
                }
            }
            else if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursDefault))
            {
                if (extraHoursReference > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursDefault, idEmployee,
                        typeExtraHoursResult[Oids.oidTypeExtraHoursDefault], date);
                }
            }
            else
            {
                // Only a debug message records the unassigned hours. Nothing is written for them.
                time.track.utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") +
                    "There are " + extraHoursReference.ToString() + " extraHours that not be contabelized for employee " + idEmployee +
                    " on day " + Utils.DateTimeToString(date) + "!");
            }
        }

        /// <summary>
        /// Handles the hours of a week schedule. It rounds the amount, picks a type table for the
        /// employee or country, and runs the same limit, tier and final steps as AddExtraHours. It
        /// applies no day-off, holiday, weekend, night or cut-off rules.
        /// </summary>
        public void AddExtraHoursWeekSchedule(string idEmployee, System.DateTime date, System.TimeSpan extraHours, System.Data.DataTable dtEmployee, string idCountry)
        {
            // Removes only the Seconds component, so partial minutes never count. Example: 1:40:35
            // becomes 1:40:00.
            extraHours = extraHours.Subtract(System.TimeSpan.FromSeconds(extraHours.Seconds)); //sempre arredondar para baixo, caso tenha segundos nao conta

            bool differentTypeExtraHours = false;
            try
            {
                // The flag is read from the first employee row. A conversion error is logged and
                // the flag stays false.
                if (dtEmployee.Rows.Count > 0)
                {
                    differentTypeExtraHours = System.Convert.ToBoolean(dtEmployee.Rows[0]["differentTypeExtraHours"]);
                }
            }
            catch (System.Exception exc)
            {
                time.track.utils.Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", exc);
            }

            //arredondamento em funcao do parametro estabelecido na app
            double extraHoursReference;
            // When enabled, the minutes are rounded down to a multiple of MinTimeForExtraHours.
            // Otherwise the value is used as it is.
            if (_logic.Parameters.ParametersDto.RoundParamExtraHours)
            {
                int roundParam = System.Convert.ToInt32(_logic.Parameters.ParametersDto.MinTimeForExtraHours);
                // Uses integer division, so 15 minutes gives 4 steps. A MinTimeForExtraHours of
                // zero makes this division throw.
                int numberRoundsForHour = 60 / roundParam;

                for (int i = 0; i < numberRoundsForHour; i++)
                {
                    if (i == 0) //hora a hora
                    {
                        // Step 0 drops minutes below one step, back to the whole hour. Example
                        // with 15: 1:10 becomes 1:00.
                        if (extraHours.Minutes > 0 && extraHours.Minutes < roundParam)
                        {
                            extraHours = extraHours.Subtract(System.TimeSpan.FromMinutes(extraHours.Minutes));
                        }
                    }
                    else if (extraHours.Minutes > roundParam * i && extraHours.Minutes < roundParam * (i + 1))
                    {
                        int minutes = extraHours.Minutes;
                        // Later steps round minutes lying strictly between two multiples down to
                        // the lower one. Example with 15: 1:40 lies between 30 and 45 and becomes
                        // 1:30. Exact multiples are kept, and minutes at or above roundParam times
                        // the step count are not changed.
                        extraHours = extraHours.Add(System.TimeSpan.FromMinutes(roundParam * i - minutes));
                    }
                }

                extraHoursReference = extraHours.TotalHours;
            }
            else
            {
                extraHoursReference = extraHours.TotalHours;
            }

            // Rounded to two decimals, so 1:20 becomes 1.33.
            extraHoursReference = System.Math.Round(extraHoursReference, 2);

            if (extraHoursReference <= 0)
                return;

            System.Collections.Generic.Dictionary<string, string> typeExtraHoursResult = new System.Collections.Generic.Dictionary<string, string>();
            bool hasEmployeeFixedTypes = false;
            System.Data.DataTable typeExtraHours;
            // Chooses the type table: the employee's own types when the flag is set, all types for
            // Oids.oidCountry, and otherwise the country's types with a fallback to all types.
            if (differentTypeExtraHours)
            {
                typeExtraHours = _logic.DbMethods.GetEmployeesTypeExtraHours(idEmployee);
            }
            else if (idCountry == Oids.oidCountry) //portugal
            {
                typeExtraHours = _logic.DbMethods.GetAllTypeExtraHours();
            }
            else
            {
                typeExtraHours = _logic.DbMethods.GetTypeExtraHoursByCountry(idCountry);
                if (typeExtraHours == null || typeExtraHours.Rows.Count == 0)
                {
                    typeExtraHours = _logic.DbMethods.GetAllTypeExtraHours();
                }
                else
                {
                    // Only a non-empty country table sets this flag. In every other case,
                    // including the employee's own types, the text NULL is passed as the second
                    // type id.
                    hasEmployeeFixedTypes = true;
                }
            }

            if ((typeExtraHours != null) && (typeExtraHours.Rows.Count != 0))
            {
                for (int i = 0; i < typeExtraHours.Rows.Count; i++)
                {
                    string idTypeExtraHours = typeExtraHours.Rows[i]["idTypeExtraHours"].ToString();
                    // Same filter as in AddExtraHours: only types with a factor above zero can
                    // receive hours.
                    if (System.Convert.ToDecimal(typeExtraHours.Rows[i]["factor"]) > 0)
                        typeExtraHoursResult.Add(idTypeExtraHours, hasEmployeeFixedTypes ? typeExtraHours.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL");
                }
            }

            //normais
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursUntilLimit))
            {
                System.Data.DataRow[] rows = typeExtraHours.Select(string.Format("idTypeExtraHours = '{0}'", Oids.oidTypeExtraHoursUntilLimit));
                if (rows.Length > 0)
                {
                    int numberOfHours = System.Convert.ToInt32(rows[0]["numberHours"]);
                    if (numberOfHours > 0)
                    {
                        double quantity = 0;
                        System.DateTime startExtraHoursDate = new System.DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                        if (startExtraHoursDate > date)
                            startExtraHoursDate = startExtraHoursDate.AddMonths(-1);
                        //obtenho todas as horas efetuadas nesse período
                        System.Data.DataTable extraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startExtraHoursDate, date.Date.AddSeconds(-1), "");
                        // Here the period sum is called with an empty string as the type argument.
                        // As in AddExtraHours, it stops one second before date's midnight.
                        for (int i = 0; i < extraHoursTable.Rows.Count; i++)
                        {
                            quantity += SharedUtils.GetDouble(extraHoursTable.Rows[i]["quantity"]);
                        }

                        // Same split as in AddExtraHours: fill up to the limit and carry the rest
                        // on. When the limit is already reached, nothing is stored here.
                        if (quantity < numberOfHours)
                        {
                            if (quantity + extraHoursReference > numberOfHours)
                            {
                                double extra = numberOfHours - quantity;
                                if (extra > 0)
                                {
                                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursUntilLimit, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursUntilLimit], date);
                                }
                                extraHoursReference -= extra;
                            }
                            else
                            {
                                if (extraHoursReference > 0)
                                {
                                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursUntilLimit, idEmployee,
                                        typeExtraHoursResult[Oids.oidTypeExtraHoursUntilLimit], date);
                                }
                                return;
                            }
                        }
                    }
                }
            }

            //caso o limite de horas já tenha sido atingido, colocar as restantes no excesso
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursAfterLimit))
            {
                System.Data.DataRow[] rows = typeExtraHours.Select(string.Format("idTypeExtraHours = '{0}'", Oids.oidTypeExtraHoursAfterLimit));
                if (rows.Length > 0)
                {
                    int numberOfHours = System.Convert.ToInt32(rows[0]["numberHours"]);
                    if (numberOfHours > 0)
                    {
                        double quantity = 0;
                        System.DateTime startExtraHoursDate = new System.DateTime(date.Year, date.Month, _logic.Parameters.ParametersDto.FirstDayOfProcessingExtraHoursUntilAndAfterLimit);
                        if (startExtraHoursDate > date)
                            startExtraHoursDate = startExtraHoursDate.AddMonths(-1);
                        //obtenho todas as horas efetuadas nesse período
                        System.Data.DataTable extraHoursTable = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startExtraHoursDate, date, "");
                        // The after-limit sum uses the same empty type argument but ends at date
                        // itself.
                        for (int i = 0; i < extraHoursTable.Rows.Count; i++)
                        {
                            quantity += SharedUtils.GetDouble(extraHoursTable.Rows[i]["quantity"]);
                        }

                        // At or over the limit, the whole remainder is stored as after-limit hours
                        // and the method ends.
                        if (quantity >= numberOfHours)
                        {
                            if (extraHoursReference > 0)
                            {
                                _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursAfterLimit, idEmployee,
                                    typeExtraHoursResult[Oids.oidTypeExtraHoursAfterLimit], date);
                            }
                            return;
                        }
                    }
                }
            }

            //acima das 2 horas
            if (extraHoursReference > 2 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursThirdExtraHour))
            {
                // Same tiering as in AddExtraHours: hours above 2 go to the third tier, then hours
                // above 1 go to the second tier. Example: 2.75 stores 0.75 and then 1, leaving 1
                // hour.
                double extra = extraHoursReference - 2; //é reduzido as 2 horas no código seguinte
                if (extra > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursThirdExtraHour, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursThirdExtraHour], date);
                }
                extraHoursReference -= extra;
            }
            //acima das 1 hora
            if (extraHoursReference > 1 && typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursSecondExtraHour))
            {
                double extra = extraHoursReference - 1; //é reduzido a 1 hora no código seguinte
                if (extra > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extra.ToString(), Oids.oidTypeExtraHoursSecondExtraHour, idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursSecondExtraHour], date);
                }
                extraHoursReference -= extra;
            }

            //por último as restantes que nao caem em nenhuma regra colocar na normal ou em default
            if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursFirstExtraHour))
            {
                // No cut-off or night rules apply here. This remainder is capped at 1 hour only
                // when the second-tier type exists.
                if (extraHoursReference > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursFirstExtraHour,
                        idEmployee, typeExtraHoursResult[Oids.oidTypeExtraHoursFirstExtraHour], date);
                }
            }
            else if (typeExtraHoursResult.ContainsKey(Oids.oidTypeExtraHoursDefault))
            {
                if (extraHoursReference > 0)
                {
                    _logic.DbMethods.AddExtraHours(date, extraHoursReference.ToString(), Oids.oidTypeExtraHoursDefault, idEmployee,
                        typeExtraHoursResult[Oids.oidTypeExtraHoursDefault], date);
                }
            }
            else
            {
                time.track.utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") +
                    "There are " + extraHoursReference.ToString() + " extraHours that not be contabelized for employee " + idEmployee +
                    " on day " + Utils.DateTimeToString(date) + "!");
            }
        }

        /// <summary>
        /// Returns the part of an absence on day that counts as missed work, after break time is
        /// removed, capped at the schedule's expected hours. A null schedule gives zero.
        /// </summary>
        public System.TimeSpan CalculateAbsenceTime(Schedules schedule, System.DateTime day, System.DateTime absenceStart, System.DateTime absenceStop, System.TimeSpan durationOfBreak)
        {
            // A year before 2010 is taken as a time-only value and moved onto day's date with the
            // same clock time.
            if (absenceStart.Year < 2010)
            {
                absenceStart = new System.DateTime(day.Year, day.Month, day.Day, absenceStart.Hour, absenceStart.Minute, absenceStart.Second);
            }
            if (absenceStop.Year < 2010)
            {
                absenceStop = new System.DateTime(day.Year, day.Month, day.Day, absenceStop.Hour, absenceStop.Minute, absenceStop.Second);
            }
            //caso a inicio da ausencia seja depois do fim
            if (absenceStop < absenceStart)
            {
                // An end before the start means the absence ran past midnight. Example: 22:00 to
                // 06:00 becomes 22:00 to 06:00 on the next day.
                absenceStop = absenceStop.AddDays(1);
            }

            if (schedule == null)
            {
                // Checked only after the local date adjustments, which have no effect outside the
                // method. A null schedule always gives zero.
                return new System.TimeSpan(0);
            }

            // Only the hour and minute of ExpectedWorkHours are used, as the cap further down.
            System.DateTime maxTimeForAbsence = schedule.SchedulesDto.ExpectedWorkHours; //tempo expectavel, caso seja meio dia tem de ter o tempo de meio dia no horario ou seja contabilizar o tempo do horario de trabalho

            // For a week schedule with no daily expectation, each weekday gets a fifth of the time
            // of day of MinWeekWorkHours. Example: 20:00 gives 4 hours. Weekends keep midnight, so
            // their cap is zero.
            if (schedule.SchedulesDto.WeekSchedule && maxTimeForAbsence.Hour == 0 && maxTimeForAbsence.Minute == 0 && maxTimeForAbsence.Second == 0 && day.DayOfWeek != System.DayOfWeek.Saturday && day.DayOfWeek != System.DayOfWeek.Sunday)
            {
                System.TimeSpan hoursInWeek = schedule.SchedulesDto.MinWeekWorkHours.TimeOfDay;
                double hoursForDay = hoursInWeek.TotalHours / 5;
                maxTimeForAbsence = maxTimeForAbsence.AddHours(hoursForDay);
            }

            // GetAbsenceDurationWithSchedule measures the absence against the schedule's entry and
            // exit, and Isento is passed through to it.
            System.TimeSpan absenceDuration = GetAbsenceDurationWithSchedule(schedule.SchedulesDto.EntryHourDate, schedule.SchedulesDto.ExitHourDate, absenceStart, absenceStop, schedule.SchedulesDto.Isento);

            // Breaks are loaded on demand for the schedule's day when BreaksList is still null.
            if (schedule.SchedulesDto.BreaksList == null)
                schedule.LoadScheduleBreaks(schedule.SchedulesDto.StartOfDay, schedule.SchedulesDto.EndOfDay, true);

            // tirar tempo em que o utilizador nao passa o cartao, mas fica em casa de folga durante os intervalos
            System.TimeSpan durationBreaksAbsence = GetTotalBreaksTimeOnAbsence(absenceStart, absenceStop, schedule.SchedulesDto.BreaksList, durationOfBreak);
            // Break time is taken off only when the absence is longer than it. Otherwise the
            // duration stays whole, so subtracting breaks never makes it negative.
            if (absenceDuration > durationBreaksAbsence)
                absenceDuration = absenceDuration.Subtract(durationBreaksAbsence);

            // The seconds of the expected time are dropped. When maxTime is zero, any non-negative
            // duration returns zero.
            System.TimeSpan maxTime = new System.TimeSpan(maxTimeForAbsence.Hour, maxTimeForAbsence.Minute, 0);
            if (absenceDuration >= maxTime)
            {   //nunca contabilizar mais que as horas de trabalho
                return maxTime;
            }
            else
            {
                return absenceDuration;
            }
        }

        
    }
}
