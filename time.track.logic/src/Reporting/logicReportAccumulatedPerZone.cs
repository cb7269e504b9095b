/*
 * Builds a per-zone attendance report from the movements recorded in a date range, and writes zone
 * ids back to the database for movements that had none. ConsultData loads the movements and
 * resolves missing zones from each movement's coordinates. It then keeps only movements in the
 * selected zones, sorts them by employee number and date, and groups consecutive movements of one
 * employee on one day in one zone. Each group goes to AddResult, which pairs the times and uses
 * AddTime to split the worked time into three windows of the day.
 */
using System;
using System.Collections;
using System.Data;

namespace Reporting
{
    public class logicReportAccumulatedPerZone
    {
        /// <summary>
        /// Builds the per-zone report for the period. It returns the result table and also fills
        /// the selected zones and employees tables through ref. Any exception is logged and passed
        /// on to the caller.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, ArrayList selectedIdZones, DataTable dtZones, DateTime searchStart, DateTime searchStop, ref DataTable result, ref DataTable selectedZones, ref DataTable selectedEmployees)
        {
            // The ref parameters are always replaced with new tables, so any tables the caller
            // passed in are discarded. The same result table is both returned and handed back
            // through ref.
            result = new DataTable();
            result.Columns.Add("idZones", typeof(string));
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("zone", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("weekDayName", typeof(string));
            result.Columns.Add("weekCalc", typeof(int));
            result.Columns.Add("mov1", typeof(string));
            result.Columns.Add("mov2", typeof(string));
            result.Columns.Add("mov3", typeof(string));
            result.Columns.Add("mov4", typeof(string));
            result.Columns.Add("mov5", typeof(string));
            result.Columns.Add("mov6", typeof(string));
            result.Columns.Add("mov7", typeof(string));
            result.Columns.Add("mov8", typeof(string));
            result.Columns.Add("mov9", typeof(string));
            result.Columns.Add("mov10", typeof(string));
            result.Columns.Add("numberHoursNormal", typeof(string));
            result.Columns.Add("numberHours1718", typeof(string));
            result.Columns.Add("numberHoursAfter18", typeof(string));
            // The minute columns are numeric, so callers can total them; the hours columns are
            // text formatted for display.
            result.Columns.Add("numberMinutesNormal", typeof(float));
            result.Columns.Add("numberMinutes1718", typeof(float));
            result.Columns.Add("numberMinutesAfter18", typeof(float));
            result.Columns.Add("rhEmployeeNumber", typeof(string));

            selectedZones = new DataTable();
            selectedZones.Columns.Add("idZones", typeof(string));
            selectedZones.Columns.Add("name", typeof(string));

            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployees", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(string));

            try
            {
                DataTable movs = pLogic.DbMethods.GetMovementsWithCoordinates(searchStart, searchStop);

                // Clone copies only the schema. The extra zone column carries each selected zone's
                // name alongside the movement columns.
                DataTable reportMovs = movs.Clone();
                reportMovs.Columns.Add("zone", typeof(string));

                // Only movements with no zone go through coordinate lookup. The in-memory row is
                // updated so the zone filter further down sees the resolved id in this same run.
                DataRow[] drs = movs.Select("idZones is null");
                if (drs != null && drs.Length > 0)
                {
                    string query = "";

                    foreach (DataRow dr in drs)
                    {
                        string idZone = pLogic.Core.CheckActualEmployeeZone(dr["idEmployees"].ToString(), dr["latitude"].ToString(), dr["longitude"].ToString(), false);
                        // The lookup result is used only if it parses as a Guid and names a zone
                        // in dtZones. A Guid that is not in dtZones leaves both the row and the
                        // database unchanged, so that movement is looked up again on the next
                        // call.
                        if (Guid.TryParse(idZone, out Guid idZ))
                        {
                            DataRow[] drsZ = dtZones.Select("idZones = '" + idZone + "'");
                            if (drsZ != null && drsZ.Length > 0)
                            {
                                dr["idZones"] = idZone;

                                // Single quotes in the movement id are doubled so the value stays
                                // inside the SQL string literal. All updates are collected into
                                // one batch.
                                query += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", idZone, dr["idMoviments"].ToString().Replace("'", "''"));
                            }
                        }
                        else
                        {
                            // When no zone is found, a fixed id is written to the database but not
                            // to the in-memory row. The row keeps a null zone and matches no
                            // selected zone in this run.
                            query += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; ", "00000000-0000-0000-0000-000000000000", dr["idMoviments"].ToString().Replace("'", "''"));
                        }
                    }

                    if (query != "")
                    {
                        // The batch runs once, after every unresolved movement has been checked,
                        // and only if at least one update was built.
                        pLogic.DbMethods.ExecuteQueries(query, false);
                    }
                }

                // Each selected id is looked up in dtZones first; ids not found there are skipped.
                // A duplicate id in selectedIdZones would add that zone and its movements twice.
                foreach (string idZone in selectedIdZones)
                {
                    DataRow[] dr = dtZones.Select(string.Format("idZones = '{0}'", idZone));
                    if (dr.Length > 0)
                    {
                        string zone = dr[0]["name"].ToString();
                        drs = movs.Select("idZones = '" + idZone + "'");
                        if (drs != null && drs.Length > 0)
                        {
                            selectedZones.Rows.Add(new object[] { idZone, zone });

                            foreach (DataRow row in drs)
                            {
                                // Employees are deduplicated by id across all zones, so someone
                                // with movements in several zones appears once in
                                // selectedEmployees.
                                if (selectedEmployees.Select(string.Format("idEmployees = '{0}'", row["idEmployee"].ToString())).Length == 0)
                                {
                                    // Convert.ToInt32 throws if number is empty or not numeric.
                                    // The catch below logs that error and rethrows it.
                                    selectedEmployees.Rows.Add(new object[] { row["idEmployee"].ToString(), Convert.ToInt32(row["number"]), row["name"].ToString(), row["depName"].ToString(), row["rhEmployeeNumber"].ToString() });
                                }

                                // The copied ItemArray fills the movement columns; the zone name
                                // then goes into the extra column of the row just added.
                                reportMovs.Rows.Add(row.ItemArray);
                                reportMovs.Rows[reportMovs.Rows.Count - 1]["zone"] = zone;
                            }
                        }
                    }
                }

                if (reportMovs != null && reportMovs.Rows.Count > 0)
                {
                    DataView dvReportMovs = reportMovs.DefaultView;
                    // Sorting by number and then date keeps each employee's movements in time
                    // order, which the grouping loop and the pairing in AddResult both rely on.
                    dvReportMovs.Sort = "number, date";
                    reportMovs = dvReportMovs.ToTable();

                    // These variables hold the group being built. Only dateMov1 and the count are
                    // reset when a new group starts. Stale times left in later slots do no harm,
                    // because AddResult reads slot N only when the count exceeds N-1.
                    string idEmployeeActual = "";
                    string idZoneActual = "";
                    DateTime dateMov1Actual = DateTime.Now;
                    DataRow drActual = null;

                    int countActual = 0;

                    DateTime dateMov1 = DateTime.Now;
                    DateTime dateMov2 = DateTime.Now;
                    DateTime dateMov3 = DateTime.Now;
                    DateTime dateMov4 = DateTime.Now;
                    DateTime dateMov5 = DateTime.Now;
                    DateTime dateMov6 = DateTime.Now;
                    DateTime dateMov7 = DateTime.Now;
                    DateTime dateMov8 = DateTime.Now;
                    DateTime dateMov9 = DateTime.Now;
                    DateTime dateMov10 = DateTime.Now;

                    foreach (DataRow dr in reportMovs.Rows)
                    {
                        string idEmployee = dr["idEmployees"].ToString();
                        DateTime date = Convert.ToDateTime(dr["date"]);

                        string idZone = dr["idZones"].ToString();
                        string zone = dr["zone"].ToString();

                        // An empty employee id means this is the first row, so the row opens the
                        // first group with a count of one.
                        if (idEmployeeActual == "")
                        {
                            dateMov1Actual = date;
                            idEmployeeActual = idEmployee;
                            idZoneActual = idZone;
                            drActual = dr;
                            dateMov1 = date;
                            countActual++;
                        }
                        else if (idEmployee == idEmployeeActual && dateMov1Actual.Date == date.Date)
                        {
                            if (idZoneActual == idZone)
                            {
                                // Case 0 is never reached here, because every open group already
                                // has a count of at least one. From the eleventh movement on, no
                                // case matches, so the count keeps rising but no time is stored.
                                switch (countActual)
                                {
                                    case 0:
                                        dateMov1 = date;
                                        break;
                                    case 1:
                                        dateMov2 = date;
                                        break;
                                    case 2:
                                        dateMov3 = date;
                                        break;
                                    case 3:
                                        dateMov4 = date;
                                        break;
                                    case 4:
                                        dateMov5 = date;
                                        break;
                                    case 5:
                                        dateMov6 = date;
                                        break;
                                    case 6:
                                        dateMov7 = date;
                                        break;
                                    case 7:
                                        dateMov8 = date;
                                        break;
                                    case 8:
                                        dateMov9 = date;
                                        break;
                                    case 9:
                                        dateMov10 = date;
                                        break;
                                }

                                countActual++;
                            }
                            else
                            {
                                AddResult(dateMov1, dateMov2, dateMov3, dateMov4, dateMov5, dateMov6, dateMov7, dateMov8, dateMov9, dateMov10, countActual, drActual, ref result);

                                dateMov1Actual = date;
                                idEmployeeActual = idEmployee;
                                idZoneActual = idZone;
                                drActual = dr;
                                dateMov1 = date;
                                countActual = 1;
                            }
                        }
                        else
                        {
                            // A new employee or a new day closes the current group and starts
                            // another with this row as its first movement.
                            AddResult(dateMov1, dateMov2, dateMov3, dateMov4, dateMov5, dateMov6, dateMov7, dateMov8, dateMov9, dateMov10, countActual, drActual, ref result);

                            dateMov1Actual = date;
                            idEmployeeActual = idEmployee;
                            idZoneActual = idZone;
                            drActual = dr;
                            dateMov1 = date;
                            countActual = 1;
                        }
                    }

                    // The last group is still open after the loop, so it is written out here. An
                    // empty employee id means no rows were processed.
                    if (idEmployeeActual != "")
                    {
                        AddResult(dateMov1, dateMov2, dateMov3, dateMov4, dateMov5, dateMov6, dateMov7, dateMov8, dateMov9, dateMov10, countActual, drActual, ref result);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on to the caller.
                time.track.utils.Shared.Log.Error("", ex);
                // throw with no operand keeps the original stack trace for the caller.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Turns one group into a result row. Movements are paired in order (1-2, 3-4, and so on)
        /// as start and end, and an odd final movement is shown but not counted. Each pair is
        /// measured against windows built from mov1's date.
        /// </summary>
        private static void AddResult(DateTime mov1, DateTime mov2, DateTime mov3, DateTime mov4, DateTime mov5, DateTime mov6, DateTime mov7, DateTime mov8, DateTime mov9, DateTime mov10, int count, DataRow dr, ref DataTable result)
        {
            TimeSpan numberHoursNormal = new TimeSpan(0, 0, 0);
            TimeSpan numberHours1718 = new TimeSpan(0, 0, 0);
            TimeSpan numberHoursAfter18 = new TimeSpan(0, 0, 0);

            // The windows are 08:00 to 17:00, 17:00 to 18:00 and 18:00 to midnight of mov1's day.
            // Time before 08:00 falls in none of them.
            DateTime dateMinNormal = mov1.Date.AddHours(8);
            DateTime dateMaxNormal = mov1.Date.AddHours(17);

            DateTime dateMin1718 = mov1.Date.AddHours(17);
            DateTime dateMax1718 = mov1.Date.AddHours(18);

            DateTime dateMinAfter18 = mov1.Date.AddHours(18);
            DateTime dateMaxAfter18 = mov1.Date.AddDays(1);

            // Each pair is added only if the count shows both of its movements exist. For example,
            // a count of 3 measures only 1-2. Worked example: 07:30 to 18:30 gives 9:00 normal
            // (clamped 08:00 to 17:00), 1:00 in 17-18, and 0:30 after 18, which is 540, 60 and 30
            // minutes.
            if (count > 1)
            {
                numberHoursNormal = numberHoursNormal.Add(AddTime(mov1, mov2, dateMinNormal, dateMaxNormal));
                numberHours1718 = numberHours1718.Add(AddTime(mov1, mov2, dateMin1718, dateMax1718));
                numberHoursAfter18 = numberHoursAfter18.Add(AddTime(mov1, mov2, dateMinAfter18, dateMaxAfter18));
            }

            if (count > 3)
            {
                numberHoursNormal = numberHoursNormal.Add(AddTime(mov3, mov4, dateMinNormal, dateMaxNormal));
                numberHours1718 = numberHours1718.Add(AddTime(mov3, mov4, dateMin1718, dateMax1718));
                numberHoursAfter18 = numberHoursAfter18.Add(AddTime(mov3, mov4, dateMinAfter18, dateMaxAfter18));
            }

            if (count > 5)
            {
                numberHoursNormal = numberHoursNormal.Add(AddTime(mov5, mov6, dateMinNormal, dateMaxNormal));
                numberHours1718 = numberHours1718.Add(AddTime(mov5, mov6, dateMin1718, dateMax1718));
                numberHoursAfter18 = numberHoursAfter18.Add(AddTime(mov5, mov6, dateMinAfter18, dateMaxAfter18));
            }

            if (count > 7)
            {
                numberHoursNormal = numberHoursNormal.Add(AddTime(mov7, mov8, dateMinNormal, dateMaxNormal));
                numberHours1718 = numberHours1718.Add(AddTime(mov7, mov8, dateMin1718, dateMax1718));
                numberHoursAfter18 = numberHoursAfter18.Add(AddTime(mov7, mov8, dateMinAfter18, dateMaxAfter18));
            }

            if (count > 9)
            {
                numberHoursNormal = numberHoursNormal.Add(AddTime(mov9, mov10, dateMinNormal, dateMaxNormal));
                numberHours1718 = numberHours1718.Add(AddTime(mov9, mov10, dateMin1718, dateMax1718));
                numberHoursAfter18 = numberHoursAfter18.Add(AddTime(mov9, mov10, dateMinAfter18, dateMaxAfter18));
            }

            // The values follow the column order set up in ConsultData. Employee, zone and name
            // come from the group's first movement row.
            result.Rows.Add(new object[]
            {
                dr["idZones"].ToString(),
                dr["idEmployees"].ToString(),
                dr["zone"].ToString(),
                dr["number"].ToString(),
                dr["name"].ToString(),
                dr["depName"].ToString(),
                mov1.ToString("yyyy-MM-dd"),
                time.track.logic.Utils.GetWeekDayName(mov1, 0),
                time.track.logic.Utils.GetWeekCalc(mov1),
                count > 0 ? mov1.ToString("HH:mm") : "",
                count > 1 ? mov2.ToString("HH:mm") : "",
                count > 2 ? mov3.ToString("HH:mm") : "",
                count > 3 ? mov4.ToString("HH:mm") : "",
                count > 4 ? mov5.ToString("HH:mm") : "",
                count > 5 ? mov6.ToString("HH:mm") : "",
                count > 6 ? mov7.ToString("HH:mm") : "",
                count > 7 ? mov8.ToString("HH:mm") : "",
                count > 8 ? mov9.ToString("HH:mm") : "",
                count > 9 ? mov10.ToString("HH:mm") : "",
                numberHoursNormal.ToString("hh\\:mm"),
                numberHours1718.ToString("hh\\:mm"),
                numberHoursAfter18.ToString("hh\\:mm"),
                numberHoursNormal.TotalMinutes,
                numberHours1718.TotalMinutes,
                numberHoursAfter18.TotalMinutes,
                dr["rhEmployeeNumber"].ToString(),
            });
        }

        /// <summary>
        /// Clamps both ends of a span into the window between dateMin and dateMax and returns the
        /// overlap. For example, 16:30 to 17:45 against 17:00 to 18:00 clamps the start to 17:00
        /// and returns 45 minutes. A span entirely outside the window collapses to zero.
        /// </summary>
        private static TimeSpan AddTime(DateTime dateToCheckStart, DateTime dateToCheckEnd, DateTime dateMin, DateTime dateMax)
        {
            if (dateToCheckStart < dateMin)
            {
                dateToCheckStart = dateMin;
            }

            if (dateToCheckEnd < dateMin)
            {
                dateToCheckEnd = dateMin;
            }

            if (dateToCheckStart > dateMax)
            {
                dateToCheckStart = dateMax;
            }

            if (dateToCheckEnd > dateMax)
            {
                dateToCheckEnd = dateMax;
            }

            // Because the movements are sorted by date, the end is never before the start, so the
            // result is zero or positive.
            return dateToCheckEnd - dateToCheckStart;
        }
    }
}
