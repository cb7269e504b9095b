/*
 * Applies a day's schedule and movements to one employee's time records. It marks break exit/entry
 * pairs and records fault absences for overlong or misplaced breaks. It finds which geographic
 * zone a coordinate falls in and whether that zone's hours cover the current time. It also decides
 * the meal count, splits excess work into day, night, weekly-break and holiday portions, and
 * derives compensatory break time from those portions. Other methods pad the movement list, gather
 * pending approvals, pick display colors and extra-hours text, and record night, holiday and
 * weekend extra hours. All methods read parameters and data through `_logic`, and several return
 * results through `ref` arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using time.track.logic.Dtos;
using DataLayer;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Process the Time and the movements from the breaks that are marked to be processed
        /// </summary>
        public void ProccessTimeAndMovsFromBreaks(string idEmployees, Schedules schedule, ref DataTable dtMoviments, ref TimeSpan tsTotalAbsences, ref DataTable dtAbsencessAdded)
        {
            // Any exception is logged and swallowed. Rows already flagged and absences already
            // added through the `ref` tables stay as they are, so a failure part-way leaves a
            // partial result.
            try
            {
                // More than two movements are needed because the first and last rows are treated
                // as the day's entry and exit. Only rows in between can form a break, so with two
                // rows or no configured breaks nothing is changed.
                if (dtMoviments.Rows.Count > 2 && schedule.SchedulesDto.BreaksList.Count > 0)
                {
                    // Breaks are handled in list order. The index `i` is kept so the next break
                    // (`i + 1`) can be consulted when deciding whether an exit belongs to a later
                    // break.
                    for (int i = 0; i < schedule.SchedulesDto.BreaksList.Count; i++)
                    {
                        var breakItem = schedule.SchedulesDto.BreaksList[i];
                        if (breakItem.ProccessTimeAndMovs)
                        {
                            // Row `j` runs from the second row to the second-to-last row, so the
                            // day's first and last movements are never consumed as break
                            // movements.
                            for (int j = 1; j < dtMoviments.Rows.Count - 1; j++)
                            {
                                // Dates are read through the shared helper so the ignore-seconds
                                // parameter is applied the same way as in the break window
                                // comparisons.
                                DateTime breakMovDate = SharedUtils.GetDateTime(dtMoviments.Rows[j]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                // Only an exit row can open a break. The matching return is always
                                // looked for in the row right after it.
                                if (SharedUtils.IsExitMovement(dtMoviments.Rows[j]["movimentType"].ToString()))
                                {
                                    // First case: the exit falls inside the break window, from
                                    // StartEntryHour to StopExitHour with both ends included.
                                    if (breakMovDate >= breakItem.StartEntryHour && breakMovDate <= breakItem.StopExitHour)
                                    {
                                        // Given the loop bound, row `j + 1` always exists here. It
                                        // is taken as the return from the break without checking
                                        // its movement type.
                                        if ((j + 1) < dtMoviments.Rows.Count)
                                        {
                                            DateTime entryMovDate = SharedUtils.GetDateTime(dtMoviments.Rows[j + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);
                                            TimeSpan diff = entryMovDate - breakMovDate;

                                            // A gap longer than twice the break length that ends
                                            // after the next break's window has opened is left for
                                            // that next break. Example: with a 30 min duration, an
                                            // exit at 12:00 and a return at 13:10 give a 70 min
                                            // gap, which is over 60. If the next break starts at
                                            // 13:00, the row is skipped and the search continues
                                            // with the next row.
                                            if (diff > (breakItem.TsDuration + breakItem.TsDuration) && (i + 1) < schedule.SchedulesDto.BreaksList.Count && entryMovDate > schedule.SchedulesDto.BreaksList[i + 1].StartEntryHour)
                                                continue;

                                            // The return row is flagged in both columns, the same
                                            // way as the exit row further down, so both ends of
                                            // the pair carry the same marks.
                                            dtMoviments.Rows[j + 1]["ignoreToBreakTime"] = true;
                                            dtMoviments.Rows[j + 1]["ignoreMove"] = true;

                                            // When the allowed window is longer than the break
                                            // length, the break can be taken at any time inside
                                            // it, so only the time beyond the duration is a fault.
                                            // Example: window 12:00–14:00 (120 min), duration 60
                                            // min, exit 12:30, return 13:50. The gap is 80 min, so
                                            // 20 min is excess.
                                            if (breakItem.TsInterval > breakItem.TsDuration)
                                            {
                                                if (diff > breakItem.TsDuration)
                                                {
                                                    TimeSpan extraTime = diff - breakItem.TsDuration;
                                                    // The fault absence covers the final stretch of the
                                                    // break, ending at the return. In the example above
                                                    // that is 13:30–13:50. CheckIfCanAddAbsence receives
                                                    // both `ref` accumulators, so totals and added rows
                                                    // build up across breaks.
                                                    CheckIfCanAddAbsence(idEmployees, entryMovDate.Add(-extraTime), entryMovDate, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                }
                                            }
                                            else if (entryMovDate > breakItem.StopExitHour)
                                            {
                                                // A fixed break (window not longer than the
                                                // duration) is only penalised when the return falls
                                                // after StopExitHour. The absence then runs from the
                                                // scheduled ExitHour to the actual return.
                                                CheckIfCanAddAbsence(idEmployees, breakItem.ExitHour, entryMovDate, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                            }
                                        }

                                        // The exit row is flagged and the row scan stops, so each
                                        // break consumes at most one exit/entry pair before the
                                        // next break is processed.
                                        dtMoviments.Rows[j]["ignoreToBreakTime"] = true;
                                        dtMoviments.Rows[j]["ignoreMove"] = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Second case: the exit is outside the window. The
                                        // following row is examined only if it is not the day's
                                        // last movement, since the last row is the day's final
                                        // exit.
                                        if (j + 1 < dtMoviments.Rows.Count - 1)
                                        {
                                            DateTime nextBreakMovDate = SharedUtils.GetDateTime(dtMoviments.Rows[j + 1]["date"], _logic.Parameters.ParametersDto.IgnoreSecondsOfMovements);

                                            // Unlike the first case, here the next row must really
                                            // be an entry movement before the two rows are paired.
                                            if (SharedUtils.IsEntryMovement(dtMoviments.Rows[j + 1]["movimentType"].ToString()))
                                            {
                                                // The exit is outside the window but the return is
                                                // inside it, so the break is treated as taken and
                                                // the pair is still matched to this break.
                                                if (nextBreakMovDate >= breakItem.StartEntryHour && nextBreakMovDate <= breakItem.StopExitHour)
                                                {
                                                    if (breakItem.TsInterval > breakItem.TsDuration)
                                                    {
                                                        // A flexible break is penalised by the same rule as
                                                        // the first case: only the gap beyond the duration,
                                                        // placed just before the return.
                                                        TimeSpan diffInit = nextBreakMovDate - breakMovDate;
                                                        if (diffInit > breakItem.TsDuration)
                                                        {
                                                            TimeSpan extraTime = diffInit - breakItem.TsDuration;
                                                            CheckIfCanAddAbsence(idEmployees, nextBreakMovDate.Add(-extraTime), nextBreakMovDate, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                        }
                                                    }
                                                    else if (breakMovDate < breakItem.StartEntryHour)
                                                    {
                                                        // A fixed break left before its window opens is
                                                        // penalised from the actual exit up to the scheduled
                                                        // EntryHour.
                                                        CheckIfCanAddAbsence(idEmployees, breakMovDate, breakItem.EntryHour, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                    }

                                                    // Both rows of the pair are flagged before the scan
                                                    // stops for this break, so neither can be matched
                                                    // again by a later break through this branch.
                                                    dtMoviments.Rows[j]["ignoreToBreakTime"] = true;
                                                    dtMoviments.Rows[j + 1]["ignoreToBreakTime"] = true;
                                                    dtMoviments.Rows[j]["ignoreMove"] = true;
                                                    dtMoviments.Rows[j + 1]["ignoreMove"] = true;

                                                    break;
                                                }
                                                else if (breakMovDate < breakItem.StartEntryHour && nextBreakMovDate > breakItem.StopExitHour)
                                                {
                                                    // For a flexible break the penalty stays the excess
                                                    // over the duration, even though the pair spans the
                                                    // window.
                                                    if (breakItem.TsInterval > breakItem.TsDuration)
                                                    {
                                                        TimeSpan diffInit = nextBreakMovDate - breakMovDate;
                                                        if (diffInit > breakItem.TsDuration)
                                                        {
                                                            TimeSpan extraTime = diffInit - breakItem.TsDuration;
                                                            CheckIfCanAddAbsence(idEmployees, nextBreakMovDate.Add(-extraTime), nextBreakMovDate, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A fixed break gets two absences, one for leaving
                                                        // early and one for returning late. Example:
                                                        // EntryHour 12:00, ExitHour 13:00, exit 11:40,
                                                        // return 13:25. The absences are 11:40–12:00 and
                                                        // 13:00–13:25.
                                                        CheckIfCanAddAbsence(idEmployees, breakMovDate, breakItem.EntryHour, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                        CheckIfCanAddAbsence(idEmployees, breakItem.ExitHour, nextBreakMovDate, Oids.oidReasonsFault, false, false, null, ref dtAbsencessAdded, ref tsTotalAbsences);
                                                    }

                                                    // The pair is flagged and the scan stops exactly as
                                                    // in the in-window case.
                                                    dtMoviments.Rows[j]["ignoreToBreakTime"] = true;
                                                    dtMoviments.Rows[j + 1]["ignoreToBreakTime"] = true;
                                                    dtMoviments.Rows[j]["ignoreMove"] = true;
                                                    dtMoviments.Rows[j + 1]["ignoreMove"] = true;

                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // In cloud mode the account id is put before the logged exception so entries can
                // be told apart per account.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }

        /// <summary>
        /// Checks the current employee zone.
        /// </summary>
        /// <param name="idEmployee">The ID employee.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <returns></returns>
        public string CheckActualEmployeeZone(string idEmployee, string latitude, string longitude, bool checkHour = true)
        {
            // The raw coordinate strings are logged before any parsing, prefixed with the account
            // id in cloud mode.
            utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "Check actual employee zone: " + latitude + " " + longitude);
            
            // `zoneIdResult` stays empty unless a circle or polygon match is found below.
            List<Polygons> polygons = new List<Polygons>();
            string zoneIdResult = "";

            DataTable dtZones = null;
            DataTable dtEmployee = null;

            // With an employee id, the zones come from the employee's own assignment unless
            // allowAllZones is non-zero. Without an id, every zone is used. The first row of the
            // employee query is read directly.
            if (!string.IsNullOrEmpty(idEmployee))
            {
                dtEmployee = _logic.DbMethods.getEmployee(idEmployee, true);
                if (Convert.ToInt32(dtEmployee.Rows[0]["allowAllZones"]) == 0)
                    dtZones = _logic.DbMethods.GetEmployeesZones(idEmployee);
                else
                    dtZones = _logic.DbMethods.GetZones("", true);
            }
            else
                dtZones = _logic.DbMethods.GetZones("", true);

            // Empty coordinates, or a latitude or longitude of exactly "0", return an empty
            // result. This check comes after the employee and zone queries have already run.
            if (string.IsNullOrEmpty(latitude) || string.IsNullOrEmpty(longitude) || latitude == "0" || longitude == "0")
                return "";

            // Each polygon row holds one point. Rows that share an idPolygons are merged into one
            // Polygons entry, and their points are kept in the order the query returns them.
            foreach (DataRow row in dtZones.Rows)
            {
                DataTable dtPoly = _logic.DbMethods.GetPolygons(row["idZones"].ToString());
                dtPoly.Columns.Add("Position", typeof(double));

                foreach (DataRow dr in dtPoly.Rows)
                {
                    // The first row seen for a polygon creates the entry together with its first
                    // point. The type and radius are taken from that first row only.
                    if (!polygons.Where(x => x.idPolygons == Guid.Parse(dr["idPolygons"].ToString())).Any())
                    {
                        polygons.Add(new Polygons
                        {
                            idPolygons = Guid.Parse(dr["idPolygons"].ToString()),
                            idZones = dr["idZones"].ToString(),
                            type = dr["type"].ToString(),
                            coordinates = new List<Coordinates>(),
                            radius = dr["radius"].ToString()
                        });
                        polygons.Last().coordinates.Add(new Coordinates
                        {
                            coordinates = dr["coordinates"].ToString()
                        });
                    }
                    else if (polygons.Where(x => x.idPolygons == Guid.Parse(dr["idPolygons"].ToString())).Any())
                    {
                        // Later rows for an already-known polygon only append their point.
                        polygons.Where(x => x.idPolygons == Guid.Parse(dr["idPolygons"].ToString())).FirstOrDefault().coordinates.Add(new Coordinates
                        {
                            coordinates = dr["coordinates"].ToString()
                        });
                    }
                }
            }

            // Polygons are tested in the order they were built. The first one containing the point
            // decides the zone, and the loop stops there.
            if (polygons.Count > 0)
            {
                foreach (Polygons polyg in polygons)
                {
                    // Unparseable coordinate text becomes 0 through the helper's default value.
                    double lat = SharedUtils.GetDouble(latitude, 0);
                    double lng = SharedUtils.GetDouble(longitude, 0);

                    // For a circle only the first stored point is used. It is read as "lat,lng"
                    // and treated as the centre.
                    if (polyg.type.Equals("circle"))
                    {
                        string[] coords = polyg.coordinates[0].coordinates.Split(',');
                        double posLat = SharedUtils.GetDouble(coords[0].Trim(), 0);
                        double posLon = SharedUtils.GetDouble(coords[1].Trim(), 0);
                        double radius = SharedUtils.GetDouble(polyg.radius.Trim(), 0);

                        // The distance from Utils.GetDistance is multiplied by 1000 before it is
                        // compared with the stored radius. A point exactly on the radius does not
                        // match.
                        if (Utils.GetDistance(lat, lng, posLat, posLon) * 1000 < radius)
                        {
                            zoneIdResult = polyg.idZones;
                            utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "idZones: " + zoneIdResult);
                            break;
                        }
                    }
                    else
                    {
                        // For any type other than "circle", the points form a polygon. Latitude is
                        // stored as X and longitude as Y, both reduced to float precision.
                        PointF[] aux = new PointF[polyg.coordinates.Count];
                        aux.Initialize();

                        foreach (Coordinates coord in polyg.coordinates)
                        {
                            string[] coords = coord.coordinates.Split(',');
                            double posLat = SharedUtils.GetDouble(coords[0].Trim(), 0);
                            double posLon = SharedUtils.GetDouble(coords[1].Trim(), 0);
                            // Each point is placed at the index of its coordinate in the list,
                            // which keeps the vertex order of the query rows.
                            aux[polyg.coordinates.IndexOf(coord)] = new PointF((float)posLat, (float)posLon);
                        }

                        // The current location is built with the same latitude-as-X layout as the
                        // vertices, so the test compares like with like.
                        if (Utils.IsCurrentLocationInPolygon(aux, new PointF((float)lat, (float)lng)))
                        {
                            zoneIdResult = polyg.idZones;
                            utils.Shared.Log.Debug((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") + "idZones: " + zoneIdResult);
                            break;
                        }
                    }
                }
            }

            // The time check applies only when a zone was found for a known employee and
            // `checkHour` is set. In every other case the zone id (or "") is returned unchanged.
            if (!string.IsNullOrEmpty(zoneIdResult) && dtEmployee != null && dtEmployee.Rows.Count > 0 && dtZones != null && dtZones.Rows.Count > 0 && checkHour)
            {
                // The zone row is looked up again in the table that produced the candidate zones
                // so its hour window can be read.
                DataRow[] zoneRow = dtZones.Select("idZones = '" + zoneIdResult + "'");
                if (zoneRow.Length > 0)
                {
                    // Only the time of day from the stored hours is kept, and it is moved onto
                    // today's date.
                    DateTime startHour = Convert.ToDateTime(zoneRow[0]["startHour"].ToString());
                    DateTime endHour = Convert.ToDateTime(zoneRow[0]["endHour"].ToString());

                    startHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startHour.Hour, startHour.Minute, startHour.Second);
                    endHour = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, endHour.Hour, endHour.Minute, endHour.Second);

                    // A window that crosses midnight has its end moved to the next day, or its
                    // start moved to the previous day when checked before the end. For example,
                    // 22:00 to 06:00 becomes today 22:00 to tomorrow 06:00.
                    if (endHour < startHour)
                    {
                        // Example: for a 22:00–06:00 window checked at 03:00, the start moves to
                        // yesterday 22:00 and the end stays today 06:00, so 03:00 falls inside.
                        if (DateTime.Now <= endHour)
                            startHour = startHour.AddDays(-1);
                        else
                            endHour = endHour.AddDays(1);
                    }

                    // Both bounds are inclusive. "-1" means the point is in a zone but outside its
                    // hours, which differs from "" meaning no zone at all.
                    if (DateTime.Now >= startHour && DateTime.Now <= endHour)
                        return zoneIdResult;
                    else
                        return "-1";
                }
            }

            // Reached when no zone matched, when the hour check was skipped, or when the zone id
            // was not found in the zone table.
            return zoneIdResult;
        }

        /// <summary>
        /// Calculates the meal for an employee
        /// </summary>
        /// <param name="tsFullEffectiveWorkHours">The full effective work hours.</param>
        /// <param name="tsExpectedWorkHours">The total expected work hours.</param>
        /// <param name="schedule">The schedule.</param>
        /// <returns></returns>
        public int CalculateMeal(TimeSpan tsFullEffectiveWorkHours, TimeSpan tsExpectedWorkHours, Schedules schedule)
        {
            // The three branches exclude one another. A scheduled day with a positive minimum uses
            // that minimum. An unscheduled day with a positive day-off minimum uses that one.
            // Otherwise the rule is more than half of the expected hours.
            if (_logic.Parameters.ParametersDto.MinimumWokTimeToCountMeal > 0 && schedule.EmployeeHasSchedule)
            {
                // The comparison is strict and in minutes. Example: with a minimum of 240, exactly
                // 4h returns 0 and 4h01 returns 1. Failing here returns 0 without trying the
                // fallback.
                if (tsFullEffectiveWorkHours.TotalMinutes > _logic.Parameters.ParametersDto.MinimumWokTimeToCountMeal)
                {
                    return 1; 
                }
            }
            else if (_logic.Parameters.ParametersDto.MinimumWokTimeOnDayOffToCountMeal > 0 && !schedule.EmployeeHasSchedule)
            {
                if (tsFullEffectiveWorkHours.TotalMinutes > _logic.Parameters.ParametersDto.MinimumWokTimeOnDayOffToCountMeal)
                {
                    return 1; 
                }
            }
            else if ((tsExpectedWorkHours.TotalMinutes / 2) < tsFullEffectiveWorkHours.TotalMinutes)
            {
                // Fallback example: expected 8h, so half is 240 min. Working 241 min or more gives
                // one meal. With zero expected hours, any positive work time qualifies.
                return 1; 
            }

            return 0; 
        }

        /// <summary>
        /// Calculates the compensatory break.
        /// </summary>
        /// <param name="employeeParameters">The employee parameters.</param>
        /// <param name="schedule">The schedule.</param>
        /// <param name="compensatoryBreakMinutes">The compensatory break minutes.</param>
        /// <param name="extraNight">The extra night.</param>
        /// <param name="discountFromCompensatoryBreakTime">The discount from compensatory break time.</param>
        /// <returns></returns>
        public (int compensatoryBreakSeconds, DateTime compensatoryBreak) CalculateCompensatoryBreak(
            EmployeeParameters employeeParameters,
            Schedules schedule,
            double compensatoryBreakMinutes,
            DateTime extraNight,
            TimeSpan discountFromCompensatoryBreakTime)
        {
            // The DateTime result holds the break length as a time of day on 2000-01-01. With no
            // branch taken, it stays at midnight and the seconds stay 0.
            DateTime compensatoryBreak = new DateTime(2000, 1, 1, 0, 0, 0);
            int compensatoryBreakSeconds = 0;

            // The minutes passed in are used as they are unless the employee has a package-hour
            // day. They are also used as they are when the schedule is a weekly complementary
            // break, or when breaks come from the rest-hours rule.
            if (!employeeParameters.EmployeeParametersDto.PackageHourDay || schedule.SchedulesDto.WeeklyComplementaryBreak ||
                _logic.Parameters.ParametersDto.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts)
            {
                compensatoryBreak = compensatoryBreak.AddMinutes(compensatoryBreakMinutes);
                compensatoryBreakSeconds = (int)(compensatoryBreakMinutes * 60);
            }
            else if (employeeParameters.EmployeeParametersDto.HourPackageNotCountNightWork)
            {
                // For a package-hour day that excludes night work, the break becomes 25% of the
                // night extra time. Example: extraNight 02:00 gives 120 × 0.25 = 30 minutes. Only
                // the hour and minute parts are counted.
                compensatoryBreakMinutes = ((extraNight.Hour * 60) + extraNight.Minute) * 0.25;
                compensatoryBreak = compensatoryBreak.AddMinutes(compensatoryBreakMinutes);
                compensatoryBreakSeconds = (int)(compensatoryBreakMinutes * 60);
            }

            // The discount reduces only the seconds value, not the returned DateTime. The seconds
            // can become negative when the discount is larger.
            compensatoryBreakSeconds -= (int)discountFromCompensatoryBreakTime.TotalSeconds;
            return (compensatoryBreakSeconds, compensatoryBreak);
        }

        /// <summary>
        /// Calculates the compensatory break minutes.
        /// </summary>
        /// <param name="extraDiurnal">The extra diurnal.</param>
        /// <param name="extraNight">The extra night.</param>
        /// <param name="weeklyComplementaryBreakUntil8h">The weekly complementary break until8h.</param>
        /// <param name="weeklyComplementaryBreakAfter8h">The weekly complementary break after8h.</param>
        /// <param name="holidayUntil8h">The holiday until8h.</param>
        /// <param name="holidayAfter8h">The holiday after8h.</param>
        /// <param name="schedule">The schedule.</param>
        /// <param name="date">The date.</param>
        /// <param name="idEmployees">The id employees.</param>
        public double CalculateCompensatoryBreakMinutes(
            DateTime extraDiurnal,
            DateTime extraNight,
            DateTime weeklyComplementaryBreakUntil8h,
            DateTime weeklyComplementaryBreakAfter8h,
            DateTime holidayUntil8h,
            DateTime holidayAfter8h,
            Schedules schedule,
            DateTime date,
            string idEmployees)
        {
            // Returns minutes, which CalculateCompensatoryBreak then turns into seconds and a time
            // of day.
            double compensatoryBreakMinutes = 0;

            // The rest-hours rule needs both the parameter and a schedule today. Without a
            // schedule, the 25% rule below is used even when the parameter is set.
            if (_logic.Parameters.ParametersDto.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts && schedule.EmployeeHasSchedule)
            {
                // The next day's schedule is loaded so its entry time can be compared with today's
                // exit.
                Schedules schedule2 = new Schedules(_logic, idEmployees, date.AddDays(1), true, false, true, false);
                if (schedule2.EmployeeHasSchedule)
                {
                    // An 11-hour rest is required after today's scheduled exit. Example: exit
                    // 22:00 and next entry 07:00 give a rest end of 09:00, which is 120 minutes of
                    // shortfall. If the next day has no schedule or the rest is met, the result is
                    // 0.
                    DateTime scheduleNextDayExit = schedule.SchedulesDto.ExitHourDate.AddHours(11);
                    if (scheduleNextDayExit > schedule2.SchedulesDto.EntryHourDate)
                    {
                        compensatoryBreakMinutes = (scheduleNextDayExit - schedule2.SchedulesDto.EntryHourDate).TotalMinutes;
                    }
                }
            }
            else
            {
                // Otherwise the result is 25% of the six durations added together, each read from
                // its hour and minute parts with seconds ignored. Example: extraDiurnal 01:00 plus
                // extraNight 00:40 is 100 minutes, which gives 25.
                compensatoryBreakMinutes = ((extraDiurnal.Hour * 60) + extraDiurnal.Minute +
                                            (extraNight.Hour * 60) + extraNight.Minute +
                                            (weeklyComplementaryBreakUntil8h.Hour * 60) + weeklyComplementaryBreakUntil8h.Minute +
                                            (weeklyComplementaryBreakAfter8h.Hour * 60) + weeklyComplementaryBreakAfter8h.Minute +
                                            (holidayUntil8h.Hour * 60) + holidayUntil8h.Minute +
                                            (holidayAfter8h.Hour * 60) + holidayAfter8h.Minute) * 0.25;
            }

            return compensatoryBreakMinutes;
        }

        /// <summary>
        /// Calculates various DateTime values based on provided parameters.
        /// </summary>
        /// <param name="tsFullEffectiveWorkHours">Full effective work hours.</param>
        /// <param name="tsExpectedWorkHours">Total expected work hours.</param>
        /// <param name="isHoliday">Indicates whether the day is a holiday.</param>
        /// <param name="schedule">The schedule details.</param>
        /// <param name="date">The date for calculations.</param>
        /// <param name="employeeParameters">Employee-specific parameters.</param>
        /// <param name="lastMove">The last move timestamp.</param>
        /// <returns>A tuple containing the calculated DateTime values.</returns>
        public (DateTime extraDiurnal, DateTime extraDiurnalFrom, DateTime extraDiurnalTo, DateTime extraNight,
                DateTime extraNightFrom, DateTime extraNightTo, DateTime weeklyComplementaryBreakUntil8h,
                (DateTime weeklyComplementaryBreakAfter8h, DateTime holidayUntil8h, DateTime holidayAfter8h,
                DateTime weeklyRequiredBreakUntil8h, DateTime weeklyRequiredBreakAfter8h)) CalculateDateTimes(
                TimeSpan tsFullEffectiveWorkHours, TimeSpan tsExpectedWorkHours, bool isHoliday,
                Schedules schedule, DateTime date, EmployeeParameters employeeParameters, DateTime lastMove)
        {
            // Every result starts at SharedUtils.GetMinimunDate(). The weekly and holiday
            // durations are stored as offsets from that base, so an untouched value means zero.
            DateTime extraDiurnal = SharedUtils.GetMinimunDate();
            DateTime extraDiurnalFrom = SharedUtils.GetMinimunDate();
            DateTime extraDiurnalTo = SharedUtils.GetMinimunDate();
            DateTime extraNight = SharedUtils.GetMinimunDate();
            DateTime extraNightFrom = SharedUtils.GetMinimunDate();
            DateTime extraNightTo = SharedUtils.GetMinimunDate();
            DateTime weeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate();
            DateTime weeklyComplementaryBreakAfter8h = SharedUtils.GetMinimunDate();
            DateTime holidayUntil8h = SharedUtils.GetMinimunDate();
            DateTime holidayAfter8h = SharedUtils.GetMinimunDate();
            DateTime weeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate();
            DateTime weeklyRequiredBreakAfter8h = SharedUtils.GetMinimunDate();

            // Only one category is filled, in this order: weekly required break, weekly
            // complementary break, holiday, then extra time over the expected hours.
            if (schedule.SchedulesDto.WeeklyRequiredBreak)
            {
                // The three day categories split at 480 minutes (8h). Example: 9h30 of work gives
                // until8h = base + 8h and after8h = base + 1h30. Exactly 8h goes entirely into
                // until8h.
                if (tsFullEffectiveWorkHours.TotalMinutes > 480)
                {
                    weeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    weeklyRequiredBreakAfter8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    weeklyRequiredBreakUntil8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours);
                }
            }
            else if (schedule.SchedulesDto.WeeklyComplementaryBreak)
            {
                if (tsFullEffectiveWorkHours.TotalMinutes > 480)
                {
                    weeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    weeklyComplementaryBreakAfter8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    weeklyComplementaryBreakUntil8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours);
                }
            }
            else if (isHoliday)
            {
                if (tsFullEffectiveWorkHours.TotalMinutes > 480)
                {
                    holidayUntil8h = SharedUtils.GetMinimunDate().AddHours(8);
                    holidayAfter8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours.Subtract(TimeSpan.FromHours(8)));
                }
                else
                {
                    holidayUntil8h = SharedUtils.GetMinimunDate().Add(tsFullEffectiveWorkHours);
                }
            }
            else if (tsFullEffectiveWorkHours.TotalMinutes > tsExpectedWorkHours.TotalMinutes)
            {
                // `diff` is the excess over the expected hours. The excess is assumed to end at
                // the last movement, so it is placed backwards from `lastMove`.
                TimeSpan diff = tsFullEffectiveWorkHours - tsExpectedWorkHours;
                // Night work starts on the day's date at the employee's night-shift time. If that
                // is not after the schedule's StartOfDay, it is moved to the next day.
                DateTime startNightWork = date.Date.Add(employeeParameters.EmployeeParametersDto.ExtraHourNightShift.TimeOfDay);

                if (startNightWork <= schedule.SchedulesDto.StartOfDay)
                    startNightWork = startNightWork.AddDays(1);

                // Example: diff 2h, night start 22:00. If lastMove is 01:00, the span since night
                // start is 3h, more than 2h, so all 2h is night, from 23:00 to 01:00. If lastMove
                // is 23:00, 1h is night (22:00–23:00) and 1h is diurnal (21:00–22:00).
                if (lastMove > startNightWork)
                {
                    TimeSpan diffAux = lastMove - startNightWork;
                    if (diffAux.TotalMinutes > diff.TotalMinutes)
                    {
                        // Durations built here use 2000-01-01 and only the Hours, Minutes and
                        // Seconds parts of the span, so any whole days in it are dropped.
                        extraNight = new DateTime(2000, 1, 1, diff.Hours, diff.Minutes, diff.Seconds);
                        extraNightTo = lastMove;
                        extraNightFrom = lastMove.Add(-diff);
                    }
                    else
                    {
                        extraNight = new DateTime(2000, 1, 1, diffAux.Hours, diffAux.Minutes, diffAux.Seconds);
                        extraNightFrom = startNightWork;
                        extraNightTo = lastMove;
                        // Whatever remains after the night part is diurnal and ends exactly at the
                        // night start.
                        diff = diff.Subtract(diffAux);
                        extraDiurnal = new DateTime(2000, 1, 1, diff.Hours, diff.Minutes, diff.Seconds);
                        extraDiurnalTo = startNightWork;
                        extraDiurnalFrom = startNightWork.Add(-diff);
                    }
                }
                else
                {
                    // When the last movement is at or before the night start, the whole excess is
                    // diurnal and ends at `lastMove`.
                    extraDiurnal = new DateTime(2000, 1, 1, diff.Hours, diff.Minutes, diff.Seconds);
                    extraDiurnalTo = lastMove;
                    extraDiurnalFrom = extraDiurnalTo.Add(-diff);
                }
            }

            // Twelve values are returned. The last five are grouped in a nested tuple, so callers
            // unpack them one level deeper.
            return (extraDiurnal, extraDiurnalFrom, extraDiurnalTo, extraNight, extraNightFrom, extraNightTo, weeklyComplementaryBreakUntil8h, (weeklyComplementaryBreakAfter8h, holidayUntil8h, holidayAfter8h, weeklyRequiredBreakUntil8h, weeklyRequiredBreakAfter8h));
        }

        /// <summary>
        /// Gets the list movements.
        /// </summary>
        /// <param name="todayMoviments">The today moviments.</param>
        /// <returns></returns>
        public (List<DateTime> movements, DateTime lastMove) GetListMovements(DataTable todayMoviments)
        {
            // Movement times are read with Convert.ToDateTime, so seconds are kept here, unlike
            // the break processing.
            List<DateTime> movements = new List<DateTime>();
            DateTime lastMove = SharedUtils.GetMinimunDate();

            if (todayMoviments != null)
            {
                // `lastMove` is the date of the last row in table order, not the latest date. A
                // null table gives an empty list and the minimum date.
                foreach (DataRow row in todayMoviments.Rows)
                {
                    DateTime moveTime = Convert.ToDateTime(row["date"]);
                    movements.Add(moveTime);
                    lastMove = moveTime;
                }
            }

            // The list is padded with the minimum date to at least ten entries. A day with more
            // than ten movements keeps all of them.
            while (movements.Count < 10)
            {
                movements.Add(SharedUtils.GetMinimunDate());
            }

            return (movements, lastMove);
        }

        /// <summary>
        /// Runs four independent queries. A null or empty table counts as nothing pending.
        /// Movements, absences and hours packages are looked up over the day window, and vacations
        /// by the single date.
        /// </summary>
        public (bool hasMovimentsToApprove, bool hasAbsencesToApprove, bool hasVacationsToApprove, bool hasHoursPackageToApprove) GetApprovalStatus(
    string idEmployees, DateTime startOfDay, DateTime endOfDay, DateTime date)
        {
            // Fetch movement statuses
            DataTable getMovementStatus = _logic.DbMethods.GetLastEmployeeMovimentsFromintervalToApproveAdmin(idEmployees, startOfDay, endOfDay, "");

            // Fetch absence statuses by date
            DataTable getAbsencesStatus = _logic.DbMethods.GetAbsencesToApproveAdminByDate(idEmployees, startOfDay, endOfDay);

            // Fetch vacation statuses by date
            DataTable getVacationsStatus = _logic.DbMethods.GetVacationsToApproveAdminByDate(idEmployees, date);

            // Fetch hours package statuses by date
            DataTable getHoursPackageStatus = _logic.DbMethods.GetHoursPackageToApprove(idEmployees, startOfDay, endOfDay);

            // Check if any rows are returned for movements
            bool hasMovimentsToApprove = getMovementStatus != null && getMovementStatus.Rows.Count > 0;

            // Check if any rows are returned for absences
            bool hasAbsencesToApprove = getAbsencesStatus != null && getAbsencesStatus.Rows.Count > 0;

            // Check if any rows are returned for vacations
            bool hasVacationsToApprove = getVacationsStatus != null && getVacationsStatus.Rows.Count > 0;

            // Check if any rows are returned for hours package
            bool hasHoursPackageToApprove = getHoursPackageStatus != null && getHoursPackageStatus.Rows.Count > 0;

            return (hasMovimentsToApprove, hasAbsencesToApprove, hasVacationsToApprove, hasHoursPackageToApprove);
        }



        /// <summary>
        /// Determines the colors.
        /// </summary>
        /// <param name="absenceInfo">The absence information.</param>
        /// <param name="onVacancies">if set to <c>true</c> [on vacancies].</param>
        /// <param name="existExceptions">if set to <c>true</c> [exist exceptions].</param>
        /// <param name="hasMovementsToApprove">if set to <c>true</c> [has movements to approve].</param>
        /// <param name="hasAbsencesToApprove">if set to <c>true</c> [has absences to approve].</param>
        /// <param name="hasVacationsToApprove">if set to <c>true</c> [has vacations to approve].</param>
        /// <param name="hasHoursPackageToApprove">if set to <c>true</c> [has hours package to approve].</param>
        /// <param name="isHoliday">if set to <c>true</c> [is holiday].</param>
        /// <param name="date">The date.</param>
        /// <param name="todayMoviments">The today moviments.</param>
        /// <param name="absenceDescription">The absence description.</param>
        /// <returns></returns>
        public (string textColor, string backColor) DetermineColors(
            DataTable absenceInfo,
            bool onVacancies,
            bool existExceptions,
            bool hasMovementsToApprove,
            bool hasAbsencesToApprove,
            bool hasVacationsToApprove,
            bool hasHoursPackageToApprove,
            bool isHoliday,
            DateTime date,
            DataTable todayMoviments,
            ref string absenceDescription)
        {
            // Colors are chosen by priority: absence, vacation, exception, pending approval,
            // holiday, weekend. With none of these, both strings stay empty.
            string textColor = "";
            string backColor = "";

            // Any exception resets both colors to empty, but a change already made to
            // `absenceDescription` stays.
            try
            {
                if (absenceInfo != null && absenceInfo.Rows.Count > 0)
                {
                    bool differentColorsWhenMovements = false;
                    // When the day has movements, the first absence row that asks for different
                    // colors supplies the movement colors, and the scan stops there.
                    if (todayMoviments.Rows.Count > 0)
                    {
                        foreach (DataRow row in absenceInfo.Rows)
                        {
                            differentColorsWhenMovements = SharedUtils.GetBool(row["differentColorsWhenMovements"], false);
                            if (differentColorsWhenMovements)
                            {
                                backColor = row["backColorWhenMovements"].ToString();
                                textColor = row["textColorWhenMovements"].ToString();
                                break;
                            }
                        }
                    }

                    // If no row asked for movement colors, or the day has no movements, the first
                    // absence row's normal colors are used.
                    if (!differentColorsWhenMovements)
                    {
                        backColor = absenceInfo.Rows[0]["backColor"].ToString();
                        textColor = absenceInfo.Rows[0]["textColor"].ToString();
                    }
                }
                else if (onVacancies)
                {
                    // Vacation colors switch to the movement variant only when the day has
                    // movements and the parameter allows it.
                    if (todayMoviments.Rows.Count > 0 && _logic.Parameters.ParametersDto.VacationsDifferentColorsWhenMovements)
                    {
                        backColor = _logic.Parameters.ParametersDto.VacationsBackColorWhenMovements;
                        textColor = _logic.Parameters.ParametersDto.VacationsTextColorWhenMovements;
                    }
                    else
                    {
                        backColor = _logic.Parameters.ParametersDto.VacationsBackColor;
                        textColor = _logic.Parameters.ParametersDto.VacationsTextColor;
                    }
                    
                    // "Vacations" is appended after " | " when a description already exists, or
                    // used alone when the description is blank.
                    absenceDescription = absenceDescription.Trim() == "" ? Resx.Vacations : absenceDescription + " | " + Resx.Vacations;
                }
                else if (existExceptions)
                {
                    backColor = _logic.Parameters.ParametersDto.ExceptionsBackColor;
                    textColor = _logic.Parameters.ParametersDto.ExceptionsTextColor;
                }
                else if (hasMovementsToApprove | hasAbsencesToApprove | hasVacationsToApprove | hasHoursPackageToApprove)
                {
                    // All four approval flags are combined. Any pending item, of any kind, selects
                    // the approval colors.
                    backColor = _logic.Parameters.ParametersDto.ApprovalsBackColor;
                    textColor = _logic.Parameters.ParametersDto.ApprovalsTextColor;
                }
                else if (isHoliday)
                {
                    backColor = _logic.Parameters.ParametersDto.HolidaysBackColor;
                    textColor = _logic.Parameters.ParametersDto.HolidaysTextColor;
                }
                else if (Utils.IsWeekend(date))
                {
                    backColor = _logic.Parameters.ParametersDto.WeekendsBackColor;
                    textColor = _logic.Parameters.ParametersDto.WeekendsTextColor;
                }
            }
            catch
            {
                backColor = "";
                textColor = "";
            }

            // The tuple order is text color then back color, the reverse of the order the locals
            // are declared in.
            return (textColor, backColor);
        }

        /// <summary>
        /// Determines the extra hours to display.
        /// </summary>
        /// <param name="extraHoursManual">if set to <c>true</c> [extra hours manual].</param>
        /// <param name="extraHoursManualValue">The extra hours manual value.</param>
        /// <param name="ignoreExtraHours">if set to <c>true</c> [ignore extra hours].</param>
        /// <param name="employeeParameters">The employee parameters.</param>
        /// <param name="tsExtraHours">The ts extra hours.</param>
        /// <param name="resumeInfo">The resume information.</param>
        /// <returns></returns>
        public string DetermineExtraHoursToDisplay(
            bool extraHoursManual,
            DateTime extraHoursManualValue,
            bool ignoreExtraHours,
            EmployeeParameters employeeParameters,
            TimeSpan tsExtraHours,
            ref string resumeInfo)
        {
            string extraHoursResume;

            // A manual value replaces the calculation, and `resumeInfo` is left untouched in that
            // case.
            if (extraHoursManual)
            {
                extraHoursResume = Utils.DateTimeToStringOnlyHourAbbreviated(extraHoursManualValue);
            }
            else
            {
                // Computed hours are shown unless they are ignored. When the employee has a
                // package-hour day, they are shown only if the parameter allows showing extra
                // hours for packages.
                if (!ignoreExtraHours && (_logic.Parameters.ParametersDto.HourPackageShowExtraHours || !employeeParameters.EmployeeParametersDto.PackageHourDay))
                {
                    // When rounding is on, the time is rounded with MinTimeForExtraHours as the
                    // step, and the up flag chooses whether to round up.
                    extraHoursResume = SharedUtils.TimeSpanToHourFormat(_logic.Parameters.ParametersDto.RoundExtraHours
                        ? SharedUtils.RoundTimeSpan(tsExtraHours, _logic.Parameters.ParametersDto.MinTimeForExtraHours, _logic.Parameters.ParametersDto.RoundExtraHoursUp)
                        : tsExtraHours);
                }
                else
                {
                    extraHoursResume = "00:00";
                }

                // A zero result downgrades the extra-hours resume marker to the default one, so
                // the day is not labelled as having extra hours.
                if (extraHoursResume == "00:00" && resumeInfo == Oids.oidWorkInformationExtraHours)
                {
                    resumeInfo = Oids.oidWorkInformationDefault;
                }
            }

            return extraHoursResume;
        }

        /// <summary>
        /// Handles the night work for an employee.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="employeeParameters">The employee parameters.</param>
        /// <param name="schedule">The schedule.</param>
        /// <param name="idEmployees">The ID employees.</param>
        /// <param name="byCountry">if set to <c>true</c> [by country].</param>
        /// <param name="allExtraHoursType">Type of all extra hours.</param>
        /// <param name="todayMoviments">The today moviments.</param>
        /// <param name="tsFullEffectiveWorkHours">The full effective work hours.</param>
        /// <param name="isHoliday">if set to <c>true</c> [is holiday].</param>
        /// <returns></returns>
        public DateTime HandleNightWork(
            DateTime date,
            EmployeeParameters employeeParameters,
            Schedules schedule,
            string idEmployees,
            bool byCountry,
            DataTable allExtraHoursType,
            DataTable todayMoviments,
            TimeSpan tsFullEffectiveWorkHours,
            bool isHoliday)
        {
            // One-move-a-day employees and days without movements return the zero base date and
            // record nothing.
            if (employeeParameters.EmployeeParametersDto.OneMoveADay || todayMoviments == null || todayMoviments.Rows.Count == 0)
            {
                return SharedUtils.GetMinimunDate();
            }

            // Calculate the period in which we want to calculate the night work hours
            DateTime[] nightWorkPeriods = CalculateNightWorkPeriods(date, employeeParameters, schedule);

            double nightWorkHours;
            // A schedule that counts all work as night uses the larger of the expected and
            // effective hours. Example: expected 8h and worked 7h30 give 8 night hours.
            if (schedule.SchedulesDto.CountAsNightHours)
            {
                nightWorkHours = schedule.SchedulesDto.TsExpectedWorkHours > tsFullEffectiveWorkHours ? schedule.SchedulesDto.TsExpectedWorkHours.TotalHours : tsFullEffectiveWorkHours.TotalHours;
            }
            else
            {
                // Otherwise the night hours come from CalculateNightHours over the day's movements
                // and the periods computed above.
                nightWorkHours = CalculateNightHours(todayMoviments, nightWorkPeriods).TotalHours;
            }

            // Night time shorter than the tolerance, which is in minutes, is discarded. Example:
            // tolerance 30 and 0.4h (24 min) give 0. The zeroed value is also what is returned.
            if (_logic.Parameters.ParametersDto.ToleranceNightWork > 0 && nightWorkHours > 0)
            {
                if (TimeSpan.FromHours(nightWorkHours).TotalMinutes < _logic.Parameters.ParametersDto.ToleranceNightWork)
                {
                    nightWorkHours = 0;
                }
            }

            if (allExtraHoursType != null && allExtraHoursType.Rows.Count > 0)
            {
                // Each configured type with a positive factor is checked on its own, so one day
                // can record several types, such as night hours plus a holiday that falls on a
                // Sunday.
                for (int i = 0; i < allExtraHoursType.Rows.Count; i++)
                {
                    string typeExtraHours = allExtraHoursType.Rows[i]["idTypeExtraHours"].ToString();
                    decimal factor = Convert.ToDecimal(allExtraHoursType.Rows[i]["factor"]);

                    if (typeExtraHours == Oids.oidTypeExtraHoursNocturnal && factor > 0 && nightWorkHours > 0)
                    {
                        // When types come from the country table, the country-specific type id is
                        // stored. Otherwise the literal text "NULL" is passed.
                        _logic.DbMethods.AddExtraHours(date, nightWorkHours.ToString(), Oids.oidTypeExtraHoursNocturnal, idEmployees,
                                                    byCountry ? allExtraHoursType.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL", date);
                    }
                    // Holiday, Sunday and Saturday records store the full effective hours of the
                    // day, not just the night hours. They are recorded even when no night work was
                    // found.
                    if (typeExtraHours == Oids.oidTypeExtraHoursWorkOnHolidays && factor > 0 && isHoliday)
                    {
                        _logic.DbMethods.AddExtraHours(date, tsFullEffectiveWorkHours.TotalHours.ToString(), Oids.oidTypeExtraHoursWorkOnHolidays, idEmployees,
                                                    byCountry ? allExtraHoursType.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL", date);
                    }
                    if (typeExtraHours == Oids.oidTypeExtraHoursWorkOnSundays && factor > 0 && date.DayOfWeek == DayOfWeek.Sunday)
                    {
                        _logic.DbMethods.AddExtraHours(date, tsFullEffectiveWorkHours.TotalHours.ToString(), Oids.oidTypeExtraHoursWorkOnSundays, idEmployees,
                                                    byCountry ? allExtraHoursType.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL", date);
                    }
                    if (typeExtraHours == Oids.oidTypeExtraHoursWorkOnSaturdays && factor > 0 && date.DayOfWeek == DayOfWeek.Saturday)
                    {
                        _logic.DbMethods.AddExtraHours(date, tsFullEffectiveWorkHours.TotalHours.ToString(), Oids.oidTypeExtraHoursWorkOnSaturdays, idEmployees,
                                                    byCountry ? allExtraHoursType.Rows[i]["idTypeExtraHoursByCountry"].ToString() : "NULL", date);
                    }
                }
            }

            // The night hours are returned as an offset from the minimum date, after the tolerance
            // has been applied.
            return SharedUtils.GetMinimunDate().AddHours(nightWorkHours);
        }

        /// <summary>
        /// Gets the type of the extra hours.
        /// </summary>
        /// <param name="idEmployees">The id employees.</param>
        /// <param name="employeeParameters">The employee parameters.</param>
        /// <param name="idCountry">The id country.</param>
        /// <returns></returns>
        public (bool byCountry, DataTable allExtraHoursType) GetExtraHoursType(string idEmployees, EmployeeParameters employeeParameters, string idCountry)
        {
            // `byCountry` tells HandleNightWork to read the idTypeExtraHoursByCountry column from
            // the returned rows.
            bool byCountry = false;
            DataTable allExtraHoursType;

            // Employee-specific types take precedence over any country setting. Their table is
            // returned as-is, even when it is empty.
            if (employeeParameters.EmployeeParametersDto.DifferentTypeExtraHours)
            {
                allExtraHoursType = _logic.DbMethods.GetEmployeesTypeExtraHours(idEmployees);
            }
            else if (idCountry == Oids.oidCountry)
            {
                // For the default country, the general type list is used and `byCountry` stays
                // false.
                allExtraHoursType = _logic.DbMethods.GetAllTypeExtraHours();
            }
            else
            {
                allExtraHoursType = _logic.DbMethods.GetTypeExtraHoursByCountry(idCountry);
                // A country with no types of its own falls back to the general list, so
                // `byCountry` is true only when the country table has rows.
                if (allExtraHoursType == null || allExtraHoursType.Rows.Count == 0)
                {
                    allExtraHoursType = _logic.DbMethods.GetAllTypeExtraHours();
                }
                else
                {
                    byCountry = true;
                }
            }

            return (byCountry, allExtraHoursType);
        }

    }
}
