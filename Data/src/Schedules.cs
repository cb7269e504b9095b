/*
 * Reads and writes the scheduling tables of a SQL Server database. Each method binds its values
 * with Param, or InList for an id list, into one statement built from a constant, and runs it
 * through GetFromDBWithParameters or ExecuteScalarWithParameters of MainObject. A day's planned
 * schedule comes from the employee's EmployeeProfile period, the ProfileMonthSchedules row tying
 * that profile, year and month to a MonthSchedules row, and the dayN column that DayColumn picks.
 * Scale entries and SchedulesChanges are read by their own methods. Deleting only stamps
 * deletedAt, which the reads filter out, and inserts make their Guid key in code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Data
{
    /// <summary>
    /// Schedules and everything that places them on days: breaks, month plans of the work
    /// profiles, employee profiles, scales, schedule changes, sequences, extra hours and the daily
    /// work resume. Queries return null on failure and commands -1, as in MainObject.
    /// </summary>
    public class Schedules : MainObject
    {
        /// <summary>
        /// The connection string is handed to the base class in the constructor, before any of the
        /// query or command methods can be called.
        /// </summary>
        public Schedules(String conn) : base()
        {
            SetConnection(conn);
        }

        #region Schedules
        /// <summary>
        /// Each statement starts with SET DATEFORMAT ymd, so date strings written inside the SQL
        /// text, such as the '1900-01-01 00:00:00' literals of the WorkResume queries, are read as
        /// year, month, day whatever the session language. This one ends inside its WHERE clause,
        /// so GetAllSchedules can append AND conditions and then the ORDER BY.
        /// </summary>
        private const string SQL_GET_AllSchedules = "SET DATEFORMAT ymd SELECT s.* FROM Schedules s WHERE s.deletedAt IS NULL";
        /// <summary>
        /// The id lookup returns the whole row with s.*, so callers see every column
        /// SQL_INSERT_Schedules writes plus the others the table holds, such as the scheduleOrder
        /// used for sorting.
        /// </summary>
        private const string SQL_GET_Schedule = "SET DATEFORMAT ymd SELECT s.* FROM Schedules s WHERE s.idSchedules = @idSchedules AND s.deletedAt IS NULL";
        private const string SQL_GET_ScheduleByName = "SET DATEFORMAT ymd SELECT * FROM Schedules WHERE name = @name AND deletedAt IS NULL";
        private const string SQL_GET_ScheduleByCode = "SET DATEFORMAT ymd SELECT * FROM Schedules WHERE code = @code AND deletedAt IS NULL";
        private const string SQL_GET_ScheduleByAbbreviation = "SET DATEFORMAT ymd SELECT * FROM Schedules WHERE abbreviation = @abbreviation AND deletedAt IS NULL";
        private const string SQL_INSERT_Schedules = "SET DATEFORMAT ymd INSERT INTO [Schedules] (idSchedules, name, minWorkHours, entryHour, exitHour, startEntryHour, stopEntryHour, startExitHour, stopExitHour, isento, color, minEmpQuant, maxEmpQuant, abbreviation, textColor, ignoreBreakHours, weekSchedule, minWeekWorkHours, hourToChangeDay, startPreviousDay, code, isentoBreakTime, fixed1, fixedStart1, fixedStop1, fixed2, fixedStart2, fixedStop2, notDiscountBreakIfWorkLessThan, availableToAllDepartments, enabled, weeklyComplementaryBreak, weeklyRequiredBreak, toleranceWeekIsento, monthIsento, minMonthWorkHours, toleranceMonthIsento, countAsNightHours, expectedWorkHours, createdAt) VALUES (@id, @name, @minWorkHours, @entryHour, @exitHour, @startEntryHour, @stopEntryHour, @startExitHour, @stopExitHour, @isento, @colorHtml, @minEmpQuant, @maxEmpQuant, @abbrev, @textColor, @ignoreBreakHours, @weekIsento, @minWeekWorkHours, @hourToChangeDay, @startPreviousDay, @code, @isentoBreakTime, @fixed1, @fixedStart1, @fixedStop1, @fixed2, @fixedStart2, @fixedStop2, @notDiscountBreakIfWorkLessThan, @availableToAllDepartments, @enabled, @weeklyComplementaryBreak, @weeklyRequiredBreak, @toleranceWeekIsento, @monthIsento, @minMonthWorkHours, @toleranceMonthIsento, @countAsNightHours, @minWorkHours, @now)";
        private const string SQL_UPDATE_Schedules = "SET DATEFORMAT ymd UPDATE [Schedules] SET name = @name, minWorkHours = @minWorkHours, entryHour = @entryHour, exitHour = @exitHour, startEntryHour = @startEntryHour, stopEntryHour = @stopEntryHour, startExitHour = @startExitHour, stopExitHour = @stopExitHour, isento = @isento, color = @colorHtml, minEmpQuant = @minEmpQuant, maxEmpQuant = @maxEmpQuant, abbreviation = @abbrev, textColor = @textColor, ignoreBreakHours = @ignoreBreakHours, weekSchedule = @weekIsento, minWeekWorkHours = @minWeekWorkHours, hourToChangeDay = @hourToChangeDay, startPreviousDay = @startPreviousDay, code = @code, isentoBreakTime = @isentoBreakTime, fixed1 = @fixed1, fixedStart1 = @fixedStart1, fixedStop1 = @fixedStop1, fixed2 = @fixed2, fixedStart2 = @fixedStart2, fixedStop2 = @fixedStop2, notDiscountBreakIfWorkLessThan = @notDiscountBreakIfWorkLessThan, availableToAllDepartments = @availableToAllDepartments, enabled = @enabled, weeklyComplementaryBreak = @weeklyComplementaryBreak, weeklyRequiredBreak = @weeklyRequiredBreak, toleranceWeekIsento = @toleranceWeekIsento, monthIsento = @monthIsento, minMonthWorkHours = @minMonthWorkHours, toleranceMonthIsento = @toleranceMonthIsento, countAsNightHours = @countAsNightHours, expectedWorkHours = @minWorkHours, updatedAt = @now WHERE idSchedules = @idSchedules AND deletedAt IS NULL";
        /// <summary>
        /// The deletedAt IS NULL guard keeps the first deletion time when the same schedule is
        /// deleted twice.
        /// </summary>
        private const string SQL_DEL_Schedule = "SET DATEFORMAT ymd UPDATE [Schedules] SET deletedAt = @now WHERE idSchedules = @idSchedule AND deletedAt IS NULL";
        /// <summary>
        /// The inner join keeps only links whose department has a Department row, adding that
        /// department's name to each link.
        /// </summary>
        private const string SQL_GET_SchedulesDepartments = "SET DATEFORMAT ymd SELECT sd.idSchedulesDepartments, sd.idSchedules, sd.idDepartment, d.name FROM SchedulesDepartments sd INNER JOIN Department d ON d.idDepartment = sd.idDepartment WHERE sd.deletedAt IS NULL AND sd.idSchedules = @idSchedules";
        /// <summary>
        /// A schedule linked to the service by two live ScalesServicesSchedules rows is listed
        /// twice; rows come in schedule name order.
        /// </summary>
        private const string SQL_GET_SchedulesOfService = "SET DATEFORMAT ymd SELECT s.* FROM Schedules s INNER JOIN ScalesServicesSchedules sss ON sss.idSchedules = s.idSchedules WHERE s.deletedAt IS NULL AND sss.deletedAt IS NULL AND sss.id_ScalesServices = @idServ ORDER BY s.name";
        // The employees whose plan gives the schedule on the day: the day's last work-plan change, else
        // the month plan of the profile they hold that day (where the sequences are applied).
        private const string SQL_GET_EmployeesOnScheduleOnDate = "SET DATEFORMAT ymd SELECT e.idEmployees AS idEmployee, e.number, e.name, d.name AS department FROM Employees e LEFT JOIN Department d ON d.idDepartment = e.idDepartment WHERE e.deletedAt IS NULL AND (" +
            "e.idEmployees IN (SELECT sc.idEmployee FROM SchedulesChanges sc WHERE sc.deletedAt IS NULL AND sc.date >= @day AND sc.date < @nextDay AND sc.idScheduleAfter = @idSchedule AND NOT EXISTS (SELECT 1 FROM SchedulesChanges later WHERE later.deletedAt IS NULL AND later.idEmployee = sc.idEmployee AND later.date >= @day AND later.date < @nextDay AND later.createdAt > sc.createdAt)) " +
            "OR (e.idEmployees NOT IN (SELECT sc.idEmployee FROM SchedulesChanges sc WHERE sc.deletedAt IS NULL AND sc.date >= @day AND sc.date < @nextDay AND sc.idEmployee IS NOT NULL) " +
            "AND e.idEmployees IN (SELECT ep.idEmployee FROM EmployeeProfile ep INNER JOIN ProfileMonthSchedules pms ON pms.idProfile = ep.idProfile INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE ep.deletedAt IS NULL AND pms.deletedAt IS NULL AND pms.year = @year AND pms.month = @month AND ep.dataInit < @nextDay AND (ep.dataEnd IS NULL OR ep.dataEnd >= @day) AND ms.{0} = CONVERT(nvarchar(36), @idSchedule)))) ORDER BY e.name";

        /// <summary>
        /// Conditions are appended after the base WHERE in a fixed order and the ORDER BY comes
        /// last, as SQL requires; scheduleOrder ranks first and name breaks ties. An empty filter
        /// adds no department restriction at all, and onlyEnable false keeps disabled schedules.
        /// </summary>
        public DataTable GetAllSchedules(string filter, bool onlyEnable)
        {
            // filter is the quoted department list of the logged user (AllAuxTables.ListDepartments);
            // schedules open to every department always pass it.
            var parameters = new List<SqlParameter>();
            String sql = SQL_GET_AllSchedules;
            if (!string.IsNullOrEmpty(filter))
            {
                // InList turns the filter into one parameter per id: "'d1', 'd2'" gives
                // "@idDepartment0, @idDepartment1". A filter holding no usable id gives IN (NULL),
                // which matches nothing, so then only schedules open to every department come
                // back.
                sql += string.Format(" AND (s.availableToAllDepartments = 1 OR s.idSchedules IN (SELECT sd.idSchedules FROM SchedulesDepartments sd WHERE sd.deletedAt IS NULL AND sd.idDepartment IN ({0})))", InList("@idDepartment", filter, parameters));
            }
            if (onlyEnable)
            {
                sql += " AND s.enabled = 1";
            }
            DataTable schedules = GetTable(sql + " ORDER BY s.scheduleOrder, s.name", parameters.ToArray());
            // The sequence pages and the schedules' hours read a row by position: 0 the id, 1 the
            // name, 2 minWorkHours, 3 entryHour, 4 exitHour; the other columns follow by name.
            string[] first = { "idSchedules", "name", "minWorkHours", "entryHour", "exitHour" };
            // The null test sits in the loop condition, so a failed query skips the reordering and
            // null is returned. Moving the listed columns in order to positions 0 to 4 leaves them
            // in that order, because each later move only shifts the columns not yet placed.
            for (int i = 0; schedules != null && i < first.Length; i++)
            {
                schedules.Columns[first[i]].SetOrdinal(i);
            }
            return schedules;
        }

        /// <summary>
        /// An id given as an empty string or "NULL" is bound as NULL by Param, and s.idSchedules =
        /// NULL is never true, so such a call returns no rows.
        /// </summary>
        public DataTable GetSchedule(string idSchedules)
        {
            return GetTable(SQL_GET_Schedule, Param("@idSchedules", idSchedules));
        }

        public DataTable GetScheduleByName(string name)
        {
            return GetTable(SQL_GET_ScheduleByName, Param("@name", name));
        }

        public DataTable GetScheduleByCode(string code)
        {
            return GetTable(SQL_GET_ScheduleByCode, Param("@code", code));
        }

        public DataTable GetScheduleByAbbreviation(string abbreviation)
        {
            return GetTable(SQL_GET_ScheduleByAbbreviation, Param("@abbreviation", abbreviation));
        }

        /// <summary>
        /// The key is made here, so on success the caller gets it back without reading the row: a
        /// result above zero returns the new id, anything else "-1". Each value goes into the
        /// parameter of the same name in SQL_INSERT_Schedules; a name spelled differently in the
        /// two places leaves a parameter undeclared and the insert fails.
        /// </summary>
        public string addSchedules(string name, DateTime minWorkHours, DateTime entryHour, DateTime exitHour, DateTime startEntryHour, DateTime stopEntryHour, DateTime startExitHour, DateTime stopExitHour, bool isento, string colorHtml, int minEmpQuant, int maxEmpQuant, string abbrev, string textColor, bool ignoreBreakHours, bool weekIsento, DateTime minWeekWorkHours, DateTime hourToChangeDay, bool startPreviousDay, string code, DateTime isentoBreakTime, bool fixed1, DateTime fixedStart1, DateTime fixedStop1, bool fixed2, DateTime fixedStart2, DateTime fixedStop2, DateTime notDiscountBreakIfWorkLessThan, bool availableToAllDepartments, bool enabled, bool weeklyComplementaryBreak, bool weeklyRequiredBreak, DateTime toleranceWeekIsento, bool monthIsento, DateTime minMonthWorkHours, DateTime toleranceMonthIsento, bool countAsNightHours)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Schedules, Param("@id", id), Param("@name", name), Param("@minWorkHours", minWorkHours), Param("@entryHour", entryHour), Param("@exitHour", exitHour), Param("@startEntryHour", startEntryHour), Param("@stopEntryHour", stopEntryHour), Param("@startExitHour", startExitHour), Param("@stopExitHour", stopExitHour), Param("@isento", isento), Param("@colorHtml", colorHtml), Param("@minEmpQuant", minEmpQuant), Param("@maxEmpQuant", maxEmpQuant), Param("@abbrev", abbrev), Param("@textColor", textColor), Param("@ignoreBreakHours", ignoreBreakHours), Param("@weekIsento", weekIsento), Param("@minWeekWorkHours", minWeekWorkHours), Param("@hourToChangeDay", hourToChangeDay), Param("@startPreviousDay", startPreviousDay), Param("@code", code), Param("@isentoBreakTime", isentoBreakTime), Param("@fixed1", fixed1), Param("@fixedStart1", fixedStart1), Param("@fixedStop1", fixedStop1), Param("@fixed2", fixed2), Param("@fixedStart2", fixedStart2), Param("@fixedStop2", fixedStop2), Param("@notDiscountBreakIfWorkLessThan", notDiscountBreakIfWorkLessThan), Param("@availableToAllDepartments", availableToAllDepartments), Param("@enabled", enabled), Param("@weeklyComplementaryBreak", weeklyComplementaryBreak), Param("@weeklyRequiredBreak", weeklyRequiredBreak), Param("@toleranceWeekIsento", toleranceWeekIsento), Param("@monthIsento", monthIsento), Param("@minMonthWorkHours", minMonthWorkHours), Param("@toleranceMonthIsento", toleranceMonthIsento), Param("@countAsNightHours", countAsNightHours), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// The command result is folded to -1 when negative and 0 otherwise, as in most update and
        /// delete methods below, so callers learn only whether the command failed, not how many
        /// rows it touched.
        /// </summary>
        public int UpdateSchedules(string idSchedules, string name, DateTime minWorkHours, DateTime entryHour, DateTime exitHour, DateTime startEntryHour, DateTime stopEntryHour, DateTime startExitHour, DateTime stopExitHour, bool isento, string colorHtml, int minEmpQuant, int maxEmpQuant, string abbrev, string textColor, bool ignoreBreakHours, bool weekIsento, DateTime minWeekWorkHours, DateTime hourToChangeDay, bool startPreviousDay, string code, DateTime isentoBreakTime, bool fixed1, DateTime fixedStart1, DateTime fixedStop1, bool fixed2, DateTime fixedStart2, DateTime fixedStop2, DateTime notDiscountBreakIfWorkLessThan, bool availableToAllDepartments, bool enabled, bool weeklyComplementaryBreak, bool weeklyRequiredBreak, DateTime toleranceWeekIsento, bool monthIsento, DateTime minMonthWorkHours, DateTime toleranceMonthIsento, bool countAsNightHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Schedules, Param("@idSchedules", idSchedules), Param("@name", name), Param("@minWorkHours", minWorkHours), Param("@entryHour", entryHour), Param("@exitHour", exitHour), Param("@startEntryHour", startEntryHour), Param("@stopEntryHour", stopEntryHour), Param("@startExitHour", startExitHour), Param("@stopExitHour", stopExitHour), Param("@isento", isento), Param("@colorHtml", colorHtml), Param("@minEmpQuant", minEmpQuant), Param("@maxEmpQuant", maxEmpQuant), Param("@abbrev", abbrev), Param("@textColor", textColor), Param("@ignoreBreakHours", ignoreBreakHours), Param("@weekIsento", weekIsento), Param("@minWeekWorkHours", minWeekWorkHours), Param("@hourToChangeDay", hourToChangeDay), Param("@startPreviousDay", startPreviousDay), Param("@code", code), Param("@isentoBreakTime", isentoBreakTime), Param("@fixed1", fixed1), Param("@fixedStart1", fixedStart1), Param("@fixedStop1", fixedStop1), Param("@fixed2", fixed2), Param("@fixedStart2", fixedStart2), Param("@fixedStop2", fixedStop2), Param("@notDiscountBreakIfWorkLessThan", notDiscountBreakIfWorkLessThan), Param("@availableToAllDepartments", availableToAllDepartments), Param("@enabled", enabled), Param("@weeklyComplementaryBreak", weeklyComplementaryBreak), Param("@weeklyRequiredBreak", weeklyRequiredBreak), Param("@toleranceWeekIsento", toleranceWeekIsento), Param("@monthIsento", monthIsento), Param("@minMonthWorkHours", minMonthWorkHours), Param("@toleranceMonthIsento", toleranceMonthIsento), Param("@countAsNightHours", countAsNightHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Only the Schedules row is stamped; its SchedulesBreaks and SchedulesDepartments links
        /// and any month plan slot holding its id stay as they are, and DelSchedulesBreaks removes
        /// the break links on its own.
        /// </summary>
        public int DelSchedule(string idSchedule)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Schedule, Param("@idSchedule", idSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetSchedulesDepartments(string idSchedules)
        {
            return GetTable(SQL_GET_SchedulesDepartments, Param("@idSchedules", idSchedules));
        }

        public DataTable GetSchedulesOfService(string idServ)
        {
            return GetTable(SQL_GET_SchedulesOfService, Param("@idServ", idServ));
        }

        public DataTable GetEmployeesOnScheduleOnDate(DateTime date, string idSchedule)
        {
            return GetTable(string.Format(SQL_GET_EmployeesOnScheduleOnDate, DayColumn(date.Day)), Param("@idSchedule", idSchedule), Param("@year", date.Year), Param("@month", date.Month), Param("@day", date.Date), Param("@nextDay", date.Date.AddDays(1)));
        }
        #endregion

        #region Breaks
        /// <summary>
        /// Rows of every schedule come together, told apart by idSchedules and ordered by the
        /// break's exit hour. The left join keeps a break whose breakType has no BreakType row,
        /// with a NULL type name, while the inner join on Breaks with b.deletedAt IS NULL drops
        /// links to stamped breaks.
        /// </summary>
        private const string SQL_GET_AllSchedulesBreaks = "SET DATEFORMAT ymd SELECT sb.idSchedulesBreaks, sb.idSchedules, b.*, bt.name FROM SchedulesBreaks sb INNER JOIN Breaks b ON b.idBreaks = sb.idBreaks LEFT JOIN BreakType bt ON bt.idBreakType = b.breakType WHERE sb.deletedAt IS NULL AND b.deletedAt IS NULL ORDER BY b.exitHour";
        /// <summary>
        /// Same rows limited to one schedule; the type name appears only when the breakType text
        /// written by addBreaks holds a BreakType key.
        /// </summary>
        private const string SQL_GET_SchedulesBreaks = "SET DATEFORMAT ymd SELECT sb.idSchedulesBreaks, sb.idSchedules, b.*, bt.name FROM SchedulesBreaks sb INNER JOIN Breaks b ON b.idBreaks = sb.idBreaks LEFT JOIN BreakType bt ON bt.idBreakType = b.breakType WHERE sb.deletedAt IS NULL AND b.deletedAt IS NULL AND sb.idSchedules = @idSchedules ORDER BY b.exitHour";
        private const string SQL_INSERT_Breaks = "SET DATEFORMAT ymd INSERT INTO [Breaks] (idBreaks, breakType, duration, exitHour, entryHour, startExitHour, stopExitHour, startEntryHour, stopEntryHour, countToRemoveLunchHour, proccessTimeAndMovs, createdAt) VALUES (@id, @breakType, @duration, @startHour, @stopHour, @startExitHour, @stopExitHour, @startEntryHour, @stopEntryHour, @countToRemoveLunchHour, @proccessTimeAndMovs, @now)";
        /// <summary>
        /// Rewrites every break field of a live break; a stamped break is left unchanged because of
        /// deletedAt IS NULL.
        /// </summary>
        private const string SQL_UPDATE_Breaks = "SET DATEFORMAT ymd UPDATE [Breaks] SET breakType = @breakType, duration = @duration, exitHour = @startHour, entryHour = @stopHour, startExitHour = @startExitHour, stopExitHour = @stopExitHour, startEntryHour = @startEntryHour, stopEntryHour = @stopEntryHour, countToRemoveLunchHour = @countToRemoveLunchHour, proccessTimeAndMovs = @proccessTimeAndMovs, updatedAt = @now WHERE idBreaks = @idBreak AND deletedAt IS NULL";
        /// <summary>
        /// Only the Breaks row is stamped; SchedulesBreaks rows pointing at it stay live, yet both
        /// break queries drop them through b.deletedAt IS NULL.
        /// </summary>
        private const string SQL_DEL_Break = "SET DATEFORMAT ymd UPDATE [Breaks] SET deletedAt = @now WHERE idBreaks = @idBreak AND deletedAt IS NULL";
        private const string SQL_INSERT_SchedulesBreaks = "SET DATEFORMAT ymd INSERT INTO [SchedulesBreaks] (idSchedulesBreaks, idSchedules, idBreaks, createdAt) VALUES (@id, @idSchedules, @idBreak, @now)";
        /// <summary>
        /// _1 stamps every live link of one schedule; _2 only the links between one schedule and
        /// one break.
        /// </summary>
        private const string SQL_EXEC_SchedulesBreaks_1 = "SET DATEFORMAT ymd UPDATE SchedulesBreaks SET deletedAt = @now WHERE idSchedules = @idSchedule AND deletedAt IS NULL";
        private const string SQL_EXEC_SchedulesBreaks_2 = "SET DATEFORMAT ymd UPDATE SchedulesBreaks SET deletedAt = @now WHERE idSchedules = @idSchedule AND idBreaks = @idBreak AND deletedAt IS NULL";

        public DataTable GetAllSchedulesBreaks()
        {
            return GetTable(SQL_GET_AllSchedulesBreaks);
        }

        public DataTable GetSchedulesBreaks(string idSchedules)
        {
            return GetTable(SQL_GET_SchedulesBreaks, Param("@idSchedules", idSchedules));
        }

        /// <summary>
        /// Returns the new Guid text when the insert's result is above zero and "-1" otherwise; the
        /// break belongs to no schedule until addSchedulesBreaks links it.
        /// </summary>
        public string addBreaks(string breakType, DateTime duration, DateTime startHour, DateTime stopHour, DateTime startExitHour, DateTime stopExitHour, DateTime startEntryHour, DateTime stopEntryHour, bool countToRemoveLunchHour, bool proccessTimeAndMovs)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Breaks, Param("@id", id), Param("@breakType", breakType), Param("@duration", duration), Param("@startHour", startHour), Param("@stopHour", stopHour), Param("@startExitHour", startExitHour), Param("@stopExitHour", stopExitHour), Param("@startEntryHour", startEntryHour), Param("@stopEntryHour", stopEntryHour), Param("@countToRemoveLunchHour", countToRemoveLunchHour), Param("@proccessTimeAndMovs", proccessTimeAndMovs), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        public int UpdateBreaks(string idBreak, string breakType, DateTime duration, DateTime startHour, DateTime stopHour, DateTime startExitHour, DateTime stopExitHour, DateTime startEntryHour, DateTime stopEntryHour, bool countToRemoveLunchHour, bool proccessTimeAndMovs)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Breaks, Param("@idBreak", idBreak), Param("@breakType", breakType), Param("@duration", duration), Param("@startHour", startHour), Param("@stopHour", stopHour), Param("@startExitHour", startExitHour), Param("@stopExitHour", stopExitHour), Param("@startEntryHour", startEntryHour), Param("@stopEntryHour", stopEntryHour), Param("@countToRemoveLunchHour", countToRemoveLunchHour), Param("@proccessTimeAndMovs", proccessTimeAndMovs), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelBreak(string idBreak)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Break, Param("@idBreak", idBreak), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Nothing checks for an existing live link, so adding the same pair twice makes two rows
        /// and the break is listed twice for that schedule.
        /// </summary>
        public string addSchedulesBreaks(string idSchedules, string idBreak)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SchedulesBreaks, Param("@id", id), Param("@idSchedules", idSchedules), Param("@idBreak", idBreak), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Clears every break of the schedule; followed by addSchedulesBreaks for each break it
        /// replaces the whole set, while the overload below removes a single pair.
        /// </summary>
        public int DelSchedulesBreaks(string idSchedule)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_SchedulesBreaks_1, Param("@idSchedule", idSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Stamps every live link between this schedule and this break, all of them when the pair
        /// was added more than once.
        /// </summary>
        public int DelSchedulesBreaks(string idSchedule, string idBreak)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_SchedulesBreaks_2, Param("@idSchedule", idSchedule), Param("@idBreak", idBreak), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region MonthSchedules
        /// <summary>
        /// One row holds a month of schedule ids as text in day1 to day31. The methods taking a
        /// DateTime read only the date's own day, so day29 to day31 of a shorter month are stored
        /// but never reached by them.
        /// </summary>
        private const string SQL_INSERT_MonthSchedules = "SET DATEFORMAT ymd INSERT INTO [MonthSchedules] (idMonthSchedules, day1, day2, day3, day4, day5, day6, day7, day8, day9, day10, day11, day12, day13, day14, day15, day16, day17, day18, day19, day20, day21, day22, day23, day24, day25, day26, day27, day28, day29, day30, day31, createdAt) VALUES (@id, @day1, @day2, @day3, @day4, @day5, @day6, @day7, @day8, @day9, @day10, @day11, @day12, @day13, @day14, @day15, @day16, @day17, @day18, @day19, @day20, @day21, @day22, @day23, @day24, @day25, @day26, @day27, @day28, @day29, @day30, @day31, @now)";
        private const string SQL_UPDATE_MonthSchedules = "SET DATEFORMAT ymd UPDATE [MonthSchedules] SET day1 = @day1, day2 = @day2, day3 = @day3, day4 = @day4, day5 = @day5, day6 = @day6, day7 = @day7, day8 = @day8, day9 = @day9, day10 = @day10, day11 = @day11, day12 = @day12, day13 = @day13, day14 = @day14, day15 = @day15, day16 = @day16, day17 = @day17, day18 = @day18, day19 = @day19, day20 = @day20, day21 = @day21, day22 = @day22, day23 = @day23, day24 = @day24, day25 = @day25, day26 = @day26, day27 = @day27, day28 = @day28, day29 = @day29, day30 = @day30, day31 = @day31, updatedAt = @now WHERE idMonthSchedules = @idMonthSchedules AND deletedAt IS NULL";
        /// <summary>
        /// {0} takes a DayColumn name; SetMonthScheduleIdScheduleInDay checks the day is 1 to 31
        /// first, so the text names an existing column.
        /// </summary>
        private const string SQL_UPDATE_MonthSchedulesDay = "SET DATEFORMAT ymd UPDATE MonthSchedules SET {0} = @idSchedule, updatedAt = @now WHERE idMonthSchedules = @idMonthSchedule AND deletedAt IS NULL";
        /// <summary>
        /// Stamps the plan only; its ProfileMonthSchedules links stay live until
        /// DeleteProfileMonthScheduleID or DelProfileMonthSchedule stamps them.
        /// </summary>
        private const string SQL_DEL_MonthSchedule = "SET DATEFORMAT ymd UPDATE [MonthSchedules] SET deletedAt = @now WHERE idMonthSchedules = @idMonthSchedule AND deletedAt IS NULL";
        /// <summary>
        /// Plans of every profile and month, with no join to ProfileMonthSchedules; a plan whose
        /// links are stamped is still listed while its own deletedAt is NULL.
        /// </summary>
        private const string SQL_GET_AllMonthSchedules = "SET DATEFORMAT ymd SELECT * FROM MonthSchedules WHERE deletedAt IS NULL";
        /// <summary>
        /// {0} is a DayColumn name, so the single value returned is the schedule id text of that
        /// day of the plan.
        /// </summary>
        private const string SQL_GET_TodayIdSchedule = "SET DATEFORMAT ymd SELECT {0} FROM MonthSchedules WHERE idMonthSchedules = @idMonthSchedules AND deletedAt IS NULL";
        /// <summary>
        /// Ties one month of a profile to a plan. Nothing stops two live rows for the same profile,
        /// year and month; GetIdMonthSchedule then returns whichever row the database gives first.
        /// </summary>
        private const string SQL_INSERT_ProfileMonthSchedules = "SET DATEFORMAT ymd INSERT INTO [ProfileMonthSchedules] (idProfileMonthSchedules, year, month, idProfile, idMonthSchedules, createdAt) VALUES (@id, @year, @month, @idProfile, @idMonthSchedule, @now)";
        private const string SQL_EXEC_ProfileMonthSchedule = "SET DATEFORMAT ymd UPDATE ProfileMonthSchedules SET deletedAt = @now WHERE idProfile = @idProfile AND idMonthSchedules = @idMonthSchedule AND deletedAt IS NULL";
        /// <summary>
        /// Stamps the links of one plan for every profile at once, without looking at year or
        /// month.
        /// </summary>
        private const string SQL_EXEC_ProfileMonthScheduleID = "SET DATEFORMAT ymd UPDATE ProfileMonthSchedules SET deletedAt = @now WHERE idMonthSchedules = @idMonthSchedules AND deletedAt IS NULL";
        private const string SQL_GET_AllProfileMonthSchedules = "SET DATEFORMAT ymd SELECT pms.*, ms.* FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE pms.deletedAt IS NULL AND pms.idProfile = @idProfile ORDER BY pms.year, pms.month";
        private const string SQL_GET_AllProfileYearMonthSchedules = "SET DATEFORMAT ymd SELECT pms.*, ms.* FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE pms.deletedAt IS NULL AND pms.idProfile = @idProfile AND pms.year = @year ORDER BY pms.month";
        /// <summary>
        /// month and year come out twice, also as month1 and year1, so readers of either name find
        /// them.
        /// </summary>
        private const string SQL_GET_ProfileMonthSchedules = "SET DATEFORMAT ymd SELECT ms.idMonthSchedules, ms.day1, ms.day2, ms.day3, ms.day4, ms.day5, ms.day6, ms.day7, ms.day8, ms.day9, ms.day10, ms.day11, ms.day12, ms.day13, ms.day14, ms.day15, ms.day16, ms.day17, ms.day18, ms.day19, ms.day20, ms.day21, ms.day22, ms.day23, ms.day24, ms.day25, ms.day26, ms.day27, ms.day28, ms.day29, ms.day30, ms.day31, pms.month AS month1, pms.year AS year1, pms.idProfileMonthSchedules, pms.idProfile, pms.month, pms.year FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE pms.deletedAt IS NULL AND pms.idProfile = @idProfile AND pms.month = @month AND pms.year = @year";
        /// <summary>
        /// Every live link that uses the plan, each with the plan's slots; a plan shared by several
        /// profiles gives one row per profile.
        /// </summary>
        private const string SQL_GET_ProfileMonthSchedulesID = "SET DATEFORMAT ymd SELECT pms.*, ms.* FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE pms.deletedAt IS NULL AND pms.idMonthSchedules = @idMonthSchedules";
        private const string SQL_GET_AllSchedulesOfOneMonthAndProfile = "SET DATEFORMAT ymd SELECT pms.*, ms.* FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules INNER JOIN Profile p ON p.idProfile = pms.idProfile WHERE pms.deletedAt IS NULL AND p.code = CONVERT(nvarchar(50), @profile) AND pms.month = @month AND pms.year = @year";
        private const string SQL_GET_IdMonthSchedule = "SET DATEFORMAT ymd SELECT idMonthSchedules FROM ProfileMonthSchedules WHERE deletedAt IS NULL AND idProfile = @idProfile AND year = DATEPART(year, @date) AND month = DATEPART(month, @date)";
        /// <summary>
        /// No profile filter: one row per live link of the date's month, so the plan of any profile
        /// for that month is in one result.
        /// </summary>
        private const string SQL_GET_TodayIdMonthSchedules = "SET DATEFORMAT ymd SELECT idProfile, idMonthSchedules FROM ProfileMonthSchedules WHERE deletedAt IS NULL AND year = DATEPART(year, @date) AND month = DATEPART(month, @date)";
        /// <summary>
        /// Reads one slot for one profile and month; the plan row comes back even when the slot is
        /// NULL or empty, with idSchedule then NULL or ''.
        /// </summary>
        private const string SQL_GET_ProfileIdScheduleAndIdMonthSchedule = "SET DATEFORMAT ymd SELECT pms.idProfile, pms.idMonthSchedules, ms.{0} AS idSchedule FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE pms.deletedAt IS NULL AND pms.idProfile = @idProfile AND pms.year = @year AND pms.month = @month";
        /// <summary>
        /// For each profile held by at least one employee on the day, the day's plan slot with its
        /// schedule. Empty and NULL slots are skipped, and name and isento are NULL when the slot
        /// text matches no Schedules key. A profile shared by several employees appears once per
        /// plan row, not once per employee, because the employees enter only through IN.
        /// </summary>
        private const string SQL_GET_DateIdSchedules = "SET DATEFORMAT ymd SELECT pms.idProfile, pms.idMonthSchedules, ms.{0} AS idSchedule, s.name, s.isento FROM ProfileMonthSchedules pms INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules LEFT JOIN Schedules s ON CONVERT(nvarchar(36), s.idSchedules) = ms.{0} WHERE pms.deletedAt IS NULL AND pms.year = @year AND pms.month = @month AND ms.{0} IS NOT NULL AND ms.{0} <> '' AND pms.idProfile IN (SELECT ep.idProfile FROM EmployeeProfile ep WHERE ep.deletedAt IS NULL AND ep.dataInit < @nextDay AND (ep.dataEnd IS NULL OR ep.dataEnd >= @day))";

        public string addMonthSchedules(string day1, string day2, string day3, string day4, string day5, string day6, string day7, string day8, string day9, string day10, string day11, string day12, string day13, string day14, string day15, string day16, string day17, string day18, string day19, string day20, string day21, string day22, string day23, string day24, string day25, string day26, string day27, string day28, string day29, string day30, string day31)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MonthSchedules, Param("@id", id), Param("@day1", day1), Param("@day2", day2), Param("@day3", day3), Param("@day4", day4), Param("@day5", day5), Param("@day6", day6), Param("@day7", day7), Param("@day8", day8), Param("@day9", day9), Param("@day10", day10), Param("@day11", day11), Param("@day12", day12), Param("@day13", day13), Param("@day14", day14), Param("@day15", day15), Param("@day16", day16), Param("@day17", day17), Param("@day18", day18), Param("@day19", day19), Param("@day20", day20), Param("@day21", day21), Param("@day22", day22), Param("@day23", day23), Param("@day24", day24), Param("@day25", day25), Param("@day26", day26), Param("@day27", day27), Param("@day28", day28), Param("@day29", day29), Param("@day30", day30), Param("@day31", day31), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Rewrites all 31 slots at once; a slot passed as null becomes NULL instead of keeping its
        /// old value.
        /// </summary>
        public int updateMonthSchedules(string idMonthSchedules, string day1, string day2, string day3, string day4, string day5, string day6, string day7, string day8, string day9, string day10, string day11, string day12, string day13, string day14, string day15, string day16, string day17, string day18, string day19, string day20, string day21, string day22, string day23, string day24, string day25, string day26, string day27, string day28, string day29, string day30, string day31)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_MonthSchedules, Param("@idMonthSchedules", idMonthSchedules), Param("@day1", day1), Param("@day2", day2), Param("@day3", day3), Param("@day4", day4), Param("@day5", day5), Param("@day6", day6), Param("@day7", day7), Param("@day8", day8), Param("@day9", day9), Param("@day10", day10), Param("@day11", day11), Param("@day12", day12), Param("@day13", day13), Param("@day14", day14), Param("@day15", day15), Param("@day16", day16), Param("@day17", day17), Param("@day18", day18), Param("@day19", day19), Param("@day20", day20), Param("@day21", day21), Param("@day22", day22), Param("@day23", day23), Param("@day24", day24), Param("@day25", day25), Param("@day26", day26), Param("@day27", day27), Param("@day28", day28), Param("@day29", day29), Param("@day30", day30), Param("@day31", day31), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// The day arrives as text: "7" and "07" both give 7, while text that is not an integer
        /// returns -1 before any statement runs. The range test happens in
        /// SetMonthScheduleIdScheduleInDay.
        /// </summary>
        public int UpdateMonthSchedulesDay(string idMonthSchedules, string day, string daySchedule)
        {
            int dayNumber;
            if (!int.TryParse(day, out dayNumber)) return -1;
            return SetMonthScheduleIdScheduleInDay(idMonthSchedules, dayNumber, daySchedule);
        }

        public int SetMonthScheduleIdScheduleInDay(string idMonthSchedule, int day, string idSchedule)
        {
            if (day < 1 || day > 31) return -1;
            String sql = string.Format(SQL_UPDATE_MonthSchedulesDay, DayColumn(day));
            return ExecuteScalarWithParameters(sql, Param("@idSchedule", idSchedule), Param("@now", DateTime.Now), Param("@idMonthSchedule", idMonthSchedule));
        }

        public int DelMonthSchedule(string idMonthSchedule)
        {
            return ExecuteScalarWithParameters(SQL_DEL_MonthSchedule, Param("@idMonthSchedule", idMonthSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataSet GetAllMonthSchedules()
        {
            return GetFromDBWithParameters(SQL_GET_AllMonthSchedules);
        }

        /// <summary>
        /// An out-of-range day returns "" without querying, the same answer as a missing plan, a
        /// NULL slot or a failed query.
        /// </summary>
        public string GetTodayIdSchedule(string idMonthSchedules, int day)
        {
            if (day < 1 || day > 31) return "";
            return GetValue(string.Format(SQL_GET_TodayIdSchedule, DayColumn(day)), Param("@idMonthSchedules", idMonthSchedules));
        }

        /// <summary>
        /// The new key is made but not returned; the caller gets only -1 or 0, and nothing here
        /// checks whether the profile already has a plan for that month.
        /// </summary>
        public int addProfileMonthSchedules(int year, int month, string idProfile, string idMonthSchedule)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ProfileMonthSchedules, Param("@id", id), Param("@year", year), Param("@month", month), Param("@idProfile", idProfile), Param("@idMonthSchedule", idMonthSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Stamps only the links between this profile and this plan; DeleteProfileMonthScheduleID
        /// below stamps every link of the plan whatever the profile.
        /// </summary>
        public int DelProfileMonthSchedule(string idProfile, string idMonthSchedule)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ProfileMonthSchedule, Param("@idProfile", idProfile), Param("@idMonthSchedule", idMonthSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Every profile that uses the plan loses its link, whatever the year and month, because
        /// the SQL matches on the plan alone.
        /// </summary>
        public int DeleteProfileMonthScheduleID(string idMonthSchedules)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ProfileMonthScheduleID, Param("@idMonthSchedules", idMonthSchedules), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// All live months of the profile in year then month order, each row carrying the plan's
        /// day slots next to the link columns.
        /// </summary>
        public DataSet GetAllProfileMonthSchedules(string idProfile)
        {
            return GetFromDBWithParameters(SQL_GET_AllProfileMonthSchedules, Param("@idProfile", idProfile));
        }

        /// <summary>
        /// The same rows as GetAllProfileMonthSchedules limited to one year, in month order.
        /// </summary>
        public DataSet GetAllProfileYearMonthSchedules(string idProfile, int year)
        {
            return GetFromDBWithParameters(SQL_GET_AllProfileYearMonthSchedules, Param("@idProfile", idProfile), Param("@year", year));
        }

        /// <summary>
        /// The arguments come as profile, month, year, while addProfileMonthSchedules takes year
        /// before month.
        /// </summary>
        public DataSet GetProfileMonthSchedules(string idProfile, int month, int year)
        {
            return GetFromDBWithParameters(SQL_GET_ProfileMonthSchedules, Param("@idProfile", idProfile), Param("@month", month), Param("@year", year));
        }

        public DataSet GetProfileMonthSchedulesID(string idMonthSchedules)
        {
            return GetFromDBWithParameters(SQL_GET_ProfileMonthSchedulesID, Param("@idMonthSchedules", idMonthSchedules));
        }

        /// <summary>
        /// The profile is chosen by its code, not its key; SQL_GET_AllSchedulesOfOneMonthAndProfile
        /// compares the int as text.
        /// </summary>
        public DataTable GetAllSchedulesOfOneMonthAndProfile(int profile, int month, int year)
        {
            return GetTable(SQL_GET_AllSchedulesOfOneMonthAndProfile, Param("@profile", profile), Param("@month", month), Param("@year", year));
        }

        public string GetIdMonthSchedule(string idProfile, DateTime date)
        {
            // "-1" when the profile has no month plan for that month.
            String idMonthSchedules = GetValue(SQL_GET_IdMonthSchedule, Param("@idProfile", idProfile), Param("@date", date));
            // GetValue gives "" both for a missing row and for a failed query, so both come back
            // as "-1".
            return idMonthSchedules == "" ? "-1" : idMonthSchedules;
        }

        /// <summary>
        /// Only the year and month of date are used; the rows cover every profile with a live plan
        /// link for that month.
        /// </summary>
        public DataSet GetTodayIdMonthSchedules(DateTime date)
        {
            return GetFromDBWithParameters(SQL_GET_TodayIdMonthSchedules, Param("@date", date));
        }

        /// <summary>
        /// The day picks the slot column, and the year and month pick the plan; the profile's
        /// EmployeeProfile periods are not consulted.
        /// </summary>
        public DataSet GetProfileIdScheduleAndIdMonthScheduleFromDate(string idProfile, DateTime date)
        {
            String sql = string.Format(SQL_GET_ProfileIdScheduleAndIdMonthSchedule, DayColumn(date.Day));
            return GetFromDBWithParameters(sql, Param("@idProfile", idProfile), Param("@year", date.Year), Param("@month", date.Month));
        }

        public DataTable GetDateIdSchedules(DateTime date)
        {
            // @day and @nextDay bound the date as a half-open range, so a profile period counts
            // when it starts before the next midnight and ends on or after this one, or has no
            // end.
            String sql = string.Format(SQL_GET_DateIdSchedules, DayColumn(date.Day));
            return GetTable(sql, Param("@year", date.Year), Param("@month", date.Month), Param("@day", date.Date), Param("@nextDay", date.Date.AddDays(1)));
        }
        #endregion

        #region Profiles
        private const string SQL_INSERT_EmployeeProfile = "SET DATEFORMAT ymd INSERT INTO [EmployeeProfile] (idEmployeeProfile, idEmployee, idProfile, dataInit, dataEnd, createdAt) VALUES (@id, @idEmployee, @idProfile, @startDate, @endDate, @now)";
        private const string SQL_UPDATE_EmployeeProfile = "SET DATEFORMAT ymd UPDATE [EmployeeProfile] SET idProfile = @idProfile, dataInit = @startDate, dataEnd = @endDate, updatedAt = @now WHERE idEmployeeProfile = @idEmployeeProfile AND deletedAt IS NULL";
        private const string SQL_DEL_EmployeeProfile = "SET DATEFORMAT ymd UPDATE [EmployeeProfile] SET deletedAt = @now WHERE idEmployeeProfile = @idEmployeeProfile AND deletedAt IS NULL";
        private const string SQL_GET_EmployeeProfileByDate = "SET DATEFORMAT ymd SELECT ep.*, p.name, p.workType, p.code FROM EmployeeProfile ep INNER JOIN Profile p ON p.idProfile = ep.idProfile WHERE ep.deletedAt IS NULL AND ep.idEmployee = @idEmployee AND ep.dataInit <= @day AND (ep.dataEnd IS NULL OR ep.dataEnd >= @day) ORDER BY ep.dataInit DESC";
        /// <summary>
        /// One row per live employee and period covering the day, so an employee with overlapping
        /// periods appears once for each.
        /// </summary>
        private const string SQL_GET_ProfilesByDate = "SET DATEFORMAT ymd SELECT ep.idEmployee, ep.idProfile, p.name FROM EmployeeProfile ep INNER JOIN Profile p ON p.idProfile = ep.idProfile INNER JOIN Employees e ON e.idEmployees = ep.idEmployee WHERE e.deletedAt IS NULL AND ep.deletedAt IS NULL AND ep.dataInit <= @day AND (ep.dataEnd IS NULL OR ep.dataEnd >= @day)";
        /// <summary>
        /// Departments linked to a profile with their names; links to a department without a
        /// Department row drop out of the inner join.
        /// </summary>
        private const string SQL_GET_ProfileDepartments = "SET DATEFORMAT ymd SELECT pd.idProfileDepartments, pd.idProfile, pd.idDepartment, d.name FROM ProfileDepartments pd INNER JOIN Department d ON d.idDepartment = pd.idDepartment WHERE pd.deletedAt IS NULL AND pd.idProfile = @idProfile";

        /// <summary>
        /// The key is made but not returned; only -1 or 0 comes back.
        /// </summary>
        public int addEmployeeProfile(string idEmployee, string idProfile, DateTime startDate, DateTime endDate)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_EmployeeProfile, Param("@id", id), Param("@idEmployee", idEmployee), Param("@idProfile", idProfile), Param("@startDate", startDate), Param("@endDate", endDate), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Moves a live period to another profile or other dates; a DateTime.MinValue end again
        /// makes the period open.
        /// </summary>
        public int updateEmployeeProfile(string idEmployeeProfile, string idProfile, DateTime startDate, DateTime endDate)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_EmployeeProfile, Param("@idEmployeeProfile", idEmployeeProfile), Param("@idProfile", idProfile), Param("@startDate", startDate), Param("@endDate", endDate), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int deleteEmployeeProfile(string idEmployeeProfile)
        {
            return ExecuteScalarWithParameters(SQL_DEL_EmployeeProfile, Param("@idEmployeeProfile", idEmployeeProfile), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetEmployeeProfileByDate(string idEmployee, DateTime day)
        {
            return GetTable(SQL_GET_EmployeeProfileByDate, Param("@idEmployee", idEmployee), Param("@day", day));
        }

        public DataSet GetProfilesByDate(DateTime day)
        {
            return GetFromDBWithParameters(SQL_GET_ProfilesByDate, Param("@day", day));
        }

        public DataTable GetProfileDepartments(string idProfile)
        {
            return GetTable(SQL_GET_ProfileDepartments, Param("@idProfile", idProfile));
        }
        #endregion

        #region Employee schedule on a date
        /// <summary>
        /// Joins the employee's live profile periods covering the day to the live plans of that
        /// month and to the schedule whose key, as text, equals the day slot. Rows appear only
        /// where the slot names a live schedule. Scale entries and schedule changes are not
        /// considered here, and two overlapping periods with plans give two rows.
        /// </summary>
        private const string SQL_GET_EmployeeScheduleFromDate = "SET DATEFORMAT ymd SELECT s.*, ep.idProfile, pms.idMonthSchedules FROM EmployeeProfile ep INNER JOIN ProfileMonthSchedules pms ON pms.idProfile = ep.idProfile INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules INNER JOIN Schedules s ON CONVERT(nvarchar(36), s.idSchedules) = ms.{0} WHERE ep.deletedAt IS NULL AND pms.deletedAt IS NULL AND s.deletedAt IS NULL AND ep.idEmployee = @idEmployee AND pms.year = @year AND pms.month = @month AND ep.dataInit < @nextDay AND (ep.dataEnd IS NULL OR ep.dataEnd >= @day)";
        private const string SQL_GET_EmployeeShiftScheduleFromDate = "SET DATEFORMAT ymd SELECT s.*, sc.date FROM Scale sc INNER JOIN Schedules s ON s.idSchedules = sc.idSchedules WHERE sc.deletedAt IS NULL AND sc.idEmployees = @idEmployee AND sc.date >= CONVERT(date, @date) AND sc.date < DATEADD(day, 1, CONVERT(date, @date)) ORDER BY sc.createdAt DESC";
        private const string SQL_GET_EmployeeScheduleFromInterval = "SET DATEFORMAT ymd SELECT ep.idEmployee, ep.dataInit, ep.dataEnd, pms.year, pms.month, ms.* FROM EmployeeProfile ep INNER JOIN ProfileMonthSchedules pms ON pms.idProfile = ep.idProfile INNER JOIN MonthSchedules ms ON ms.idMonthSchedules = pms.idMonthSchedules WHERE ep.deletedAt IS NULL AND pms.deletedAt IS NULL AND ep.idEmployee IN ({0}) AND ep.dataInit <= @endDate AND (ep.dataEnd IS NULL OR ep.dataEnd >= @startDate) AND pms.year * 100 + pms.month BETWEEN @startMonth AND @endMonth";
        private const string SQL_GET_EmployeeScheduleFromLastSevenDays = "SET DATEFORMAT ymd SELECT wr.date, wr.idSchedule AS idSchedules, s.* FROM WorkResume wr LEFT JOIN Schedules s ON s.idSchedules = wr.idSchedule WHERE wr.deletedAt IS NULL AND wr.idEmployee = @idEmployee AND wr.date >= DATEADD(day, -7, @date) AND wr.date < @date ORDER BY wr.date DESC";
        /// <summary>
        /// Matches the number column against the int enroll number; when several live employees
        /// share a number, GetValue takes the first row.
        /// </summary>
        private const string SQL_GET_EmployeeByEnrollNumber = "SET DATEFORMAT ymd SELECT idEmployees FROM Employees WHERE deletedAt IS NULL AND number = @enrollNumber";
        private const string SQL_GET_ScheduleJustificationName_3 = "SET DATEFORMAT ymd SELECT TOP 1 comments FROM SchedulesChanges WHERE deletedAt IS NULL AND idEmployee = @idEmployee AND idScheduleAfter = @idSchedule AND date >= CONVERT(date, @dateTime) AND date < DATEADD(day, 1, CONVERT(date, @dateTime))";
        /// <summary>
        /// ISNULL makes a change with no isBossJustification value count as 0.
        /// </summary>
        private const string SQL_GET_ScheduleJustificationName_4 = "SET DATEFORMAT ymd SELECT TOP 1 comments FROM SchedulesChanges WHERE deletedAt IS NULL AND idEmployee = @idEmployee AND idScheduleAfter = @idSchedule AND date >= CONVERT(date, @dateTime) AND date < DATEADD(day, 1, CONVERT(date, @dateTime)) AND ISNULL(isBossJustification, 0) = @isBossJustification";
        /// <summary>
        /// The employee number is turned into text to compare with pin, so number 42 matches pin
        /// '42' but not '042'; only device rows with a non-empty tz are listed.
        /// </summary>
        private const string SQL_GET_TimeZonesOfEmployee = "SET DATEFORMAT ymd SELECT du.idDevices, du.pin, du.tz, d.name AS device, d.ipAddress FROM DeviceUsers du INNER JOIN Devices d ON d.idDevices = du.idDevices INNER JOIN Employees e ON CONVERT(nvarchar(50), e.number) = du.pin WHERE du.deletedAt IS NULL AND d.deletedAt IS NULL AND e.idEmployees = @idEmployees AND du.tz IS NOT NULL AND du.tz <> ''";

        /// <summary>
        /// The day of the date picks the slot, its year and month the plan, and its midnights
        /// decide which profile periods are valid.
        /// </summary>
        public DataTable GetEmployeeScheduleFromDate(string idEmployee, DateTime date)
        {
            String sql = string.Format(SQL_GET_EmployeeScheduleFromDate, DayColumn(date.Day));
            return GetTable(sql, Param("@idEmployee", idEmployee), Param("@year", date.Year), Param("@month", date.Month), Param("@day", date.Date), Param("@nextDay", date.Date.AddDays(1)));
        }

        public DataTable GetEmployeeShiftScheduleFromDate(string idEmployee, DateTime date)
        {
            return GetTable(SQL_GET_EmployeeShiftScheduleFromDate, Param("@idEmployee", idEmployee), Param("@date", date));
        }

        /// <summary>
        /// One row per employee of the list (quoted ids joined by ", ", as Core.RecalcData builds
        /// it): idEmployees and a column per day (yyyy-MM-dd) holding the id of that day's schedule
        /// from the month plan of the employee's profile, the all-zero id where there is none.
        /// </summary>
        public DataTable GetEmployeeScheduleFromInterval(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // @startDate is cut to midnight and @endDate kept as given, so a profile period ending
            // on the first day still overlaps; the month keys limit the plan rows to the months
            // the interval touches.
            var parameters = new List<SqlParameter> { Param("@startDate", startDate.Date), Param("@endDate", endDate),
                Param("@startMonth", startDate.Year * 100 + startDate.Month), Param("@endMonth", endDate.Year * 100 + endDate.Month) };
            // The id list goes to SQL as @listIdEmployees0, @listIdEmployees1 and so on; a failed
            // query returns null before any column is built.
            DataTable plans = GetTable(string.Format(SQL_GET_EmployeeScheduleFromInterval, InList("@listIdEmployees", idEmployee, parameters)), parameters.ToArray());
            if (plans == null) return null;

            DataTable result = new DataTable();
            result.Columns.Add("idEmployees", typeof(string));
            // One Guid column per calendar day from the start date while the day's midnight is not
            // after endDate, so an end of 10:00 still includes its day. A start later than the end
            // gives only the idEmployees column.
            for (DateTime day = startDate.Date; day <= endDate; day = day.AddDays(1))
            {
                result.Columns.Add(day.ToString("yyyy-MM-dd"), typeof(Guid));
            }
            // Stripping the quotes and splitting on ", " gives the bare ids, one output row each
            // in list order; a repeated id gives a repeated row.
            foreach (string id in idEmployee.Replace("'", "").Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataRow row = result.NewRow();
                row["idEmployees"] = id;
                for (DateTime day = startDate.Date; day <= endDate; day = day.AddDays(1))
                {
                    Guid idSchedule = Guid.Empty;
                    // The day's schedule comes from the first plan row that passes every test: it
                    // belongs to this employee (ids compared without regard to case), has this
                    // day's year and month, its profile period covers the day, and its slot parses
                    // as a Guid. An empty or NULL slot fails TryParse, so the search moves on to
                    // the next row.
                    foreach (DataRow plan in plans.Rows)
                    {
                        if (string.Equals(plan["idEmployee"].ToString(), id, StringComparison.OrdinalIgnoreCase) && Convert.ToInt32(plan["year"]) == day.Year && Convert.ToInt32(plan["month"]) == day.Month &&
                            Convert.ToDateTime(plan["dataInit"]).Date <= day && (plan["dataEnd"] == DBNull.Value || Convert.ToDateTime(plan["dataEnd"]) >= day) &&
                            Guid.TryParse(plan[DayColumn(day.Day)].ToString(), out idSchedule))
                        {
                            break;
                        }
                        // Reset before the next row, so only a row that passed every test leaves a
                        // value behind.
                        idSchedule = Guid.Empty;
                    }
                    row[day.ToString("yyyy-MM-dd")] = idSchedule;
                }
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// The rows come from the stored daily results in WorkResume, not from the month plans.
        /// </summary>
        public DataTable GetEmployeeScheduleFromLastSevenDays(string idEmployee, DateTime date)
        {
            return GetTable(SQL_GET_EmployeeScheduleFromLastSevenDays, Param("@idEmployee", idEmployee), Param("@date", date));
        }

        public DataTable GetScheduleFromEnrollNumberAndDate(int enrollNumber, string idDevice, int year, int month, int day)
        {
            // The enroll number on the device is the employee number.
            String idEmployee = GetValue(SQL_GET_EmployeeByEnrollNumber, Param("@enrollNumber", enrollNumber));
            // No employee with that number gives null, as a failed lookup does. Otherwise new
            // DateTime throws ArgumentOutOfRangeException for a day the month lacks, such as 31 in
            // a 30-day month.
            if (string.IsNullOrEmpty(idEmployee)) return null;
            return GetEmployeeScheduleFromDate(idEmployee, new DateTime(year, month, day));
        }

        /// <summary>
        /// Returns "" when no change matches or the query fails; the four-argument overload also
        /// filters on the boss flag.
        /// </summary>
        public string GetScheduleJustificationName(string idEmployee, string idSchedule, DateTime dateTime)
        {
            return GetValue(SQL_GET_ScheduleJustificationName_3, Param("@idEmployee", idEmployee), Param("@idSchedule", idSchedule), Param("@dateTime", dateTime));
        }

        public string GetScheduleJustificationName(string idEmployee, string idSchedule, DateTime dateTime, int isBossJustification)
        {
            return GetValue(SQL_GET_ScheduleJustificationName_4, Param("@idEmployee", idEmployee), Param("@idSchedule", idSchedule), Param("@dateTime", dateTime), Param("@isBossJustification", isBossJustification));
        }

        public DataTable GetTimeZonesOfEmployeeForDate(string idEmployees, DateTime date)
        {
            // The time zones an employee holds on the devices (DeviceUsers.tz, by enroll number).
            // Those rows carry no validity period, so they hold on any date asked for.
            return GetTable(SQL_GET_TimeZonesOfEmployee, Param("@idEmployees", idEmployees));
        }
        #endregion

        #region Scales
        private const string SQL_INSERT_ScaleFromEmployeeDate = "SET DATEFORMAT ymd INSERT INTO [Scale] (idScale, idEmployees, idSchedules, id_scalesServices, date, createdAt) VALUES (@id, @idEmp, @idShift, @idScalesServices, @day, @now)";
        private const string SQL_EXEC_AllScalesFromEmployeeDate = "SET DATEFORMAT ymd UPDATE Scale SET deletedAt = @now WHERE idEmployees = @idEmp AND date >= CONVERT(date, @day) AND date < DATEADD(day, 1, CONVERT(date, @day)) AND deletedAt IS NULL";
        /// <summary>
        /// Both ends are compared as given, time included. The left joins keep entries whose
        /// schedule or employee key matches no row.
        /// </summary>
        private const string SQL_GET_ScalesFromEmployeeBetweenDate = "SET DATEFORMAT ymd SELECT sc.*, s.name AS ScheduleName, s.abbreviation, s.color, s.textColor, s.entryHour, s.exitHour, s.minWorkHours, e.number, e.name AS empName FROM Scale sc LEFT JOIN Schedules s ON s.idSchedules = sc.idSchedules LEFT JOIN Employees e ON e.idEmployees = sc.idEmployees WHERE sc.deletedAt IS NULL AND sc.idEmployees = @idEmp AND sc.date >= @init AND sc.date <= @end ORDER BY sc.date";
        /// <summary>
        /// Entries of several employees for the period in date order, with the schedule's name and
        /// colours and the service name where the keys match.
        /// </summary>
        private const string SQL_GET_EmployeesServiceScale = "SET DATEFORMAT ymd SELECT sc.*, s.name, s.abbreviation, s.color, s.textColor, ss.name AS serviceName FROM Scale sc LEFT JOIN Schedules s ON s.idSchedules = sc.idSchedules LEFT JOIN ScalesServices ss ON ss.id_ScalesServices = sc.id_scalesServices WHERE sc.deletedAt IS NULL AND sc.idEmployees IN ({0}) AND sc.date >= @startDate AND sc.date <= @endDate ORDER BY sc.date";

        public int SetScaleFromEmployeeDate(string idEmp, string idShift, string idScalesServices, DateTime day)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ScaleFromEmployeeDate, Param("@id", id), Param("@idEmp", idEmp), Param("@idShift", idShift), Param("@idScalesServices", idScalesServices), Param("@day", day), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelAllScalesFromEmployeeDate(string idEmp, DateTime day)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_AllScalesFromEmployeeDate, Param("@idEmp", idEmp), Param("@day", day), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetScalesFromEmployeeBetweenDate(string idEmp, DateTime init, DateTime end)
        {
            return GetTable(SQL_GET_ScalesFromEmployeeBetweenDate, Param("@idEmp", idEmp), Param("@init", init), Param("@end", end));
        }

        /// <summary>
        /// The list becomes one parameter per id through InList, as in the other list methods; here
        /// an empty list gives IN (NULL) and selects nothing.
        /// </summary>
        public DataTable GetEmployeesServiceScale(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = string.Format(SQL_GET_EmployeesServiceScale, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }
        #endregion

        #region SchedulesChanges
        private const string SQL_INSERT_SchedulesChanges = "SET DATEFORMAT ymd INSERT INTO [SchedulesChanges] (idSchedulesChange, date, idEmployee, idScheduleAfter, idScheduleBefore, comments, createdAt) VALUES (@id, @date, @idEmployee, @idScheduleAfer, @idSchedueBefore, @comments, @now)";
        private const string SQL_UPDATE_SchedulesChanges = "SET DATEFORMAT ymd UPDATE [SchedulesChanges] SET date = @date, idEmployee = @idEmployee, idScheduleAfter = @idScheduleAfter, idScheduleBefore = @idSchedueBefore, comments = @comments, updatedAt = @now WHERE idSchedulesChange = @idSchedulesChanges AND deletedAt IS NULL";
        private const string SQL_DEL_SchedulesChanges = "SET DATEFORMAT ymd UPDATE [SchedulesChanges] SET deletedAt = @now WHERE idSchedulesChange = @idSchedulesChanges AND deletedAt IS NULL";
        /// <summary>
        /// Newest change first, so row 0 is the change that decides the day, the same rule as the
        /// NOT EXISTS test of the employees-on-schedule query.
        /// </summary>
        private const string SQL_GET_EmployeeScheduleChangeFromDate = "SET DATEFORMAT ymd SELECT sc.*, s.name FROM SchedulesChanges sc LEFT JOIN Schedules s ON s.idSchedules = sc.idScheduleAfter WHERE sc.deletedAt IS NULL AND sc.idEmployee = @idEmployee AND sc.date >= CONVERT(date, @date) AND sc.date < DATEADD(day, 1, CONVERT(date, @date)) ORDER BY sc.createdAt DESC";
        /// <summary>
        /// Same rows limited to changes whose comments begin with the prefix of the LIKE pattern,
        /// with the schedule code and the employee's rhEmployeeNumber added.
        /// </summary>
        private const string SQL_GET_EmployeeScheduleChangeFromDateSAP = "SET DATEFORMAT ymd SELECT sc.*, s.name, s.code, e.rhEmployeeNumber FROM SchedulesChanges sc LEFT JOIN Schedules s ON s.idSchedules = sc.idScheduleAfter LEFT JOIN Employees e ON e.idEmployees = sc.idEmployee WHERE sc.deletedAt IS NULL AND sc.idEmployee = @idEmployee AND sc.date >= CONVERT(date, @date) AND sc.date < DATEADD(day, 1, CONVERT(date, @date)) AND sc.comments LIKE 'SAP%' ORDER BY sc.createdAt DESC";
        /// <summary>
        /// The inner join on Employees leaves out changes without an employee row; year, month and
        /// day are split out of the change date on the server.
        /// </summary>
        private const string SQL_GET_SchedulesChanges = "SET DATEFORMAT ymd SELECT sc.*, DATEPART(year, sc.date) AS year, DATEPART(month, sc.date) AS month, DATEPART(day, sc.date) AS day, e.name AS employeeName, e.number, sa.name AS scheduleAfter, sb.name AS scheduleBefore FROM SchedulesChanges sc INNER JOIN Employees e ON e.idEmployees = sc.idEmployee LEFT JOIN Schedules sa ON sa.idSchedules = sc.idScheduleAfter LEFT JOIN Schedules sb ON sb.idSchedules = sc.idScheduleBefore WHERE sc.deletedAt IS NULL AND sc.idEmployee IN ({0}) AND sc.date >= @startDate AND sc.date <= @endDate ORDER BY sc.date";

        /// <summary>
        /// Returns the new key when the result is above zero, else "-1".
        /// </summary>
        public string addSchedulesChanges(DateTime date, string idEmployee, string idScheduleAfer, string idSchedueBefore, string comments)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SchedulesChanges, Param("@id", id), Param("@date", date), Param("@idEmployee", idEmployee), Param("@idScheduleAfer", idScheduleAfer), Param("@idSchedueBefore", idSchedueBefore), Param("@comments", comments), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Every field of the change is rewritten, including its date and employee; a stamped
        /// change is left alone.
        /// </summary>
        public int UpdateSchedulesChanges(string idSchedulesChanges, DateTime date, string idEmployee, string idScheduleAfter, string idSchedueBefore, string comments)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_SchedulesChanges, Param("@idSchedulesChanges", idSchedulesChanges), Param("@date", date), Param("@idEmployee", idEmployee), Param("@idScheduleAfter", idScheduleAfter), Param("@idSchedueBefore", idSchedueBefore), Param("@comments", comments), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelSchedulesChanges(string idSchedulesChanges)
        {
            return ExecuteScalarWithParameters(SQL_DEL_SchedulesChanges, Param("@idSchedulesChanges", idSchedulesChanges), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataSet GetEmployeeScheduleChangeFromDate(string idEmployee, DateTime date)
        {
            return GetFromDBWithParameters(SQL_GET_EmployeeScheduleChangeFromDate, Param("@idEmployee", idEmployee), Param("@date", date));
        }

        public DataSet GetEmployeeScheduleChangeFromDateSAP(string idEmployee, DateTime date)
        {
            return GetFromDBWithParameters(SQL_GET_EmployeeScheduleChangeFromDateSAP, Param("@idEmployee", idEmployee), Param("@date", date));
        }

        /// <summary>
        /// Both ends are compared as given, time included, so an endDate at midnight leaves out
        /// changes made later on that day.
        /// </summary>
        public DataTable GetSchedulesChanges(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = string.Format(SQL_GET_SchedulesChanges, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }
        #endregion

        #region ScheduleSequence
        /// <summary>
        /// A sequence holds numberDays and an enable flag; its schedules are SSElement rows ordered
        /// by number.
        /// </summary>
        private const string SQL_INSERT_ScheduleSequence = "SET DATEFORMAT ymd INSERT INTO [ScheduleSequence] (idScheduleSequence, code, name, numberDays, enable, createdAt) VALUES (@id, @code, @name, @numberDays, @enable, @now)";
        /// <summary>
        /// code, name, numberDays and enable are all replaced; the elements are edited by their own
        /// methods.
        /// </summary>
        private const string SQL_UPDATE_ScheduleSequence = "SET DATEFORMAT ymd UPDATE [ScheduleSequence] SET code = @code, name = @name, numberDays = @numberDays, enable = @enable, updatedAt = @now WHERE idScheduleSequence = @idScheduleSequence AND deletedAt IS NULL";
        /// <summary>
        /// Stamps the sequence only; its SSElement rows stay live until
        /// DelAllSSElementFromScheduleSequence stamps them.
        /// </summary>
        private const string SQL_DEL_ScheduleSequence = "SET DATEFORMAT ymd UPDATE [ScheduleSequence] SET deletedAt = @now WHERE idScheduleSequence = @idScheduleSequence AND deletedAt IS NULL";
        /// <summary>
        /// Every live sequence in name order, enabled or not; enable comes back as a column for the
        /// caller to test.
        /// </summary>
        private const string SQL_GET_AllScheduleSequence = "SET DATEFORMAT ymd SELECT * FROM ScheduleSequence WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_ScheduleSequence = "SET DATEFORMAT ymd SELECT * FROM ScheduleSequence WHERE deletedAt IS NULL AND idScheduleSequence = @idScheduleSequence";
        /// <summary>
        /// number is the element's position in the sequence; nothing here checks that positions are
        /// unique or within numberDays.
        /// </summary>
        private const string SQL_INSERT_SSElement = "SET DATEFORMAT ymd INSERT INTO [SSElement] (idSSElement, idScheduleSequence, number, idSchedule, createdAt) VALUES (@id, @idScheduleSequence, @number, @idSchedule, @now)";
        private const string SQL_UPDATE_SSElement = "SET DATEFORMAT ymd UPDATE [SSElement] SET idScheduleSequence = @idScheduleSequence, number = @number, idSchedule = @idSchedule, updatedAt = @now WHERE idSSElement = @idSSElement AND deletedAt IS NULL";
        private const string SQL_DEL_SSElement = "SET DATEFORMAT ymd UPDATE [SSElement] SET deletedAt = @now WHERE idSSElement = @idSSElement AND deletedAt IS NULL";
        private const string SQL_EXEC_AllSSElementFromScheduleSequence = "SET DATEFORMAT ymd UPDATE SSElement SET deletedAt = @now WHERE idScheduleSequence = @idScheduleSequence AND deletedAt IS NULL";
        /// <summary>
        /// Elements in number order; the left join keeps an element whose schedule key matches no
        /// schedule, with name and abbreviation NULL.
        /// </summary>
        private const string SQL_GET_AllSSElementFromScheduleSequence = "SET DATEFORMAT ymd SELECT sse.*, s.name, s.abbreviation FROM SSElement sse LEFT JOIN Schedules s ON s.idSchedules = sse.idSchedule WHERE sse.deletedAt IS NULL AND sse.idScheduleSequence = @idScheduleSequence ORDER BY sse.number";

        /// <summary>
        /// Returns the new key when the result is above zero, else "-1", as AddSSElement below
        /// does.
        /// </summary>
        public string AddScheduleSequence(string code, string name, int numberDays, bool enable)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ScheduleSequence, Param("@id", id), Param("@code", code), Param("@name", name), Param("@numberDays", numberDays), Param("@enable", enable), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        public int UpdateScheduleSequence(string idScheduleSequence, string code, string name, int numberDays, bool enable)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ScheduleSequence, Param("@idScheduleSequence", idScheduleSequence), Param("@code", code), Param("@name", name), Param("@numberDays", numberDays), Param("@enable", enable), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelScheduleSequence(string idScheduleSequence)
        {
            return ExecuteScalarWithParameters(SQL_DEL_ScheduleSequence, Param("@idScheduleSequence", idScheduleSequence), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataSet GetAllScheduleSequence()
        {
            return GetFromDBWithParameters(SQL_GET_AllScheduleSequence);
        }

        public DataSet GetScheduleSequence(string idScheduleSequence)
        {
            return GetFromDBWithParameters(SQL_GET_ScheduleSequence, Param("@idScheduleSequence", idScheduleSequence));
        }

        public string AddSSElement(string idScheduleSequence, int number, string idSchedule)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SSElement, Param("@id", id), Param("@idScheduleSequence", idScheduleSequence), Param("@number", number), Param("@idSchedule", idSchedule), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// The element can move to another sequence, since idScheduleSequence is rewritten with the
        /// rest.
        /// </summary>
        public int UpdateSSElement(string idSSElement, string idScheduleSequence, int number, string idSchedule)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_SSElement, Param("@idSSElement", idSSElement), Param("@idScheduleSequence", idScheduleSequence), Param("@number", number), Param("@idSchedule", idSchedule), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelSSElement(string idSSElement)
        {
            return ExecuteScalarWithParameters(SQL_DEL_SSElement, Param("@idSSElement", idSSElement), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Together with AddSSElement for each position, this rewrites all the elements of a
        /// sequence.
        /// </summary>
        public int DelAllSSElementFromScheduleSequence(string idScheduleSequence)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_AllSSElementFromScheduleSequence, Param("@idScheduleSequence", idScheduleSequence), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataSet GetAllSSElementFromScheduleSequence(string idScheduleSequence)
        {
            return GetFromDBWithParameters(SQL_GET_AllSSElementFromScheduleSequence, Param("@idScheduleSequence", idScheduleSequence));
        }
        #endregion

        #region ExtraHours
        private const string SQL_INSERT_ExtraHours = "SET DATEFORMAT ymd INSERT INTO [ExtraHours] (idExtraHours, date, quantity, idTypeExtraHours, idEmployees, idTypeExtraHoursByCountry, dateOfProccess, createdAt) VALUES (@id, @date, @quantity, @idTypeExtrahours, @idEmployees, @idTypeExtraHoursByCountry, @dateOfProccess, @now)";
        private const string SQL_DEL_ExtraHours = "SET DATEFORMAT ymd UPDATE [ExtraHours] SET deletedAt = @now WHERE idExtraHours = @idExtraHours AND deletedAt IS NULL";
        private const string SQL_EXEC_ExtraHoursFromEmployeeOnDate = "SET DATEFORMAT ymd UPDATE ExtraHours SET deletedAt = @now WHERE idEmployees = @idEmployees AND date >= CONVERT(date, @date) AND date < DATEADD(day, 1, CONVERT(date, @date)) AND deletedAt IS NULL";
        /// <summary>
        /// Both ends are compared as given, time included, so an endDate at midnight leaves out
        /// records later on that day.
        /// </summary>
        private const string SQL_EXEC_ExtraHoursFromEmployeeOnPeriod = "SET DATEFORMAT ymd UPDATE ExtraHours SET deletedAt = @now WHERE idEmployees IN ({0}) AND date >= @startDate AND date <= @endDate AND deletedAt IS NULL";
        private const string SQL_GET_EmployeeExtraHours = "SET DATEFORMAT ymd SELECT * FROM ExtraHours WHERE deletedAt IS NULL AND idEmployees = @idEmployees AND date >= CONVERT(date, @date) AND date < DATEADD(day, 1, CONVERT(date, @date))";
        private const string SQL_GET_EmployeeDatePeriodExtraHours = "SET DATEFORMAT ymd SELECT eh.*, teh.code, teh.description, teh.factor, e.name, e.name AS emplName, e.number, e.rhEmployeeNumber, e.notes, e.companyNumber, d.code AS departmentCode FROM ExtraHours eh LEFT JOIN TypeExtraHours teh ON teh.idTypeExtraHours = eh.idTypeExtraHours LEFT JOIN Employees e ON e.idEmployees = eh.idEmployees LEFT JOIN Department d ON d.idDepartment = e.idDepartment WHERE eh.deletedAt IS NULL AND eh.idEmployees = @idEmployees AND eh.date >= @startDate AND eh.date <= @endDate AND (ISNULL(@idTypeExtraHours, '') = '' OR CONVERT(nvarchar(36), eh.idTypeExtraHours) = @idTypeExtraHours) ORDER BY eh.date";

        /// <summary>
        /// Returns -1 or 0, not the new key.
        /// </summary>
        public int AddExtraHours(DateTime date, string quantity, string idTypeExtrahours, string idEmployees, string idTypeExtraHoursByCountry, DateTime dateOfProccess)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ExtraHours, Param("@id", id), Param("@date", date), Param("@quantity", quantity), Param("@idTypeExtrahours", idTypeExtrahours), Param("@idEmployees", idEmployees), Param("@idTypeExtraHoursByCountry", idTypeExtraHoursByCountry), Param("@dateOfProccess", dateOfProccess), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelExtraHours(string idExtraHours)
        {
            return ExecuteScalarWithParameters(SQL_DEL_ExtraHours, Param("@idExtraHours", idExtraHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DelExtraHoursFromEmployeeOnDate(string idEmployees, DateTime date)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ExtraHoursFromEmployeeOnDate, Param("@idEmployees", idEmployees), Param("@date", date), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DeleteExtraHoursFromEmployeeOnPeriod(string idEmployees, DateTime startDate, DateTime endDate)
        {
            // idEmployees is the quoted id list the recalculations build ("'a', 'b'").
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate), Param("@now", DateTime.Now) };
            // An empty list gives IN (NULL), so nothing is stamped.
            return ExecuteScalarWithParameters(string.Format(SQL_EXEC_ExtraHoursFromEmployeeOnPeriod, InList("@idEmployees", idEmployees, parameters)), parameters.ToArray()) < 0 ? -1 : 0;
        }

        public DataSet GetEmployeeExtraHours(string idEmployees, DateTime date)
        {
            return GetFromDBWithParameters(SQL_GET_EmployeeExtraHours, Param("@idEmployees", idEmployees), Param("@date", date));
        }

        public DataTable GetEmployeeDatePeriodExtraHours(string idEmployees, DateTime startDate, DateTime endDate, string idTypeExtraHours)
        {
            return GetTable(SQL_GET_EmployeeDatePeriodExtraHours, Param("@idEmployees", idEmployees), Param("@startDate", startDate), Param("@endDate", endDate), Param("@idTypeExtraHours", idTypeExtraHours));
        }
        #endregion

        #region WorkResume
        private const string SQL_INSERT_WorkResume = "SET DATEFORMAT ymd INSERT INTO [WorkResume] (idWorkResume, idEmployee, date, idSchedule, onAbsences, onVacancies, changedSchedule, isento, expectedWorkHours, efectiveWorkHours, extraHours, comments, resumeInfo, late, fault, lateTime, existExceptions, expectedBreakHours, breakHours, absenceHours, absenceMinutes, removeBreakHour, extraHoursAproved, compensation, fundament, fullEfectiveWorkHours, hoursPackage, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, extraDiurnal, extraStart, extraEnd, extraNight, extraNightStart, extraNightEnd, weeklyComplementaryBreakUntil8h, weeklyComplementaryBreakAfter8h, holidayUntil8h, holidayAfter8h, compensatoryBreak, weeklyRequiredBreakUntil8h, weeklyRequiredBreakAfter8h, meal, compensatoryBreakSeconds, isPackageHoursDay, hasExceptions, extraHoursToDisplay, textColor, backColor, absenceDescription, absenceDescriptionDetails, absenceDescriptionCode, absenceDescriptionOnlyName, startOfDay, endOfDay, nightWork, extraHoursManual, extraHoursManualValue, hasMovementsToApprove, hasAbsencesToApprove, hasVacationsToApprove, hasHoursPackageToApprove, isHoliday, createdAt) VALUES (@id, @idEmployee, @date, @idSchedule, @onAbsences, @onVacancies, @changedSchedule, @isento, @expectedWorkHours, @efectiveWorkHours, @extraHours, @comments, @resumeInfo, @late, @fault, @lateTime, @existExceptions, @expectedBreakHours, @breakHours, @hours, @minutes, @removeBreakHour, @extraHoursAproved, @compensation, @fundament, @fullEfectiveWorkHours, @hoursPackage, @m1, @m2, @m3, @m4, @m5, @m6, @m7, @m8, @m9, @m10, @extraDiurnal, @extraStart, @extraEnd, @extraNight, @extraNightStart, @extraNightEnd, @weeklyComplementaryBreakUntil8h, @weeklyComplementaryBreakAfter8h, @holidayUntil8h, @holidayAfter8h, @compensatoryBreak, @weeklyRequiredBreakUntil8h, @weeklyRequiredBreakAfter8h, @meal, @compensatoryBreakSeconds, @isPackageHoursDay, @hasExceptions, @extraHoursToDisplay, @textColor, @backColor, @absenceDescription, @absenceDescriptionDetails, @absenceDescriptionCode, @absenceDescriptionOnlyName, @startOfDay, @endOfDay, @nightWork, @extraHoursManual, @extraHoursManualValue, @hasMovementsToApprove, @hasAbsencesToApprove, @hasVacationsToApprove, @hasHoursPackageToApprove, @isHoliday, @now)";
        /// <summary>
        /// Rewrites the day's figures but leaves out extraHoursAproved, compensation and fundament,
        /// which the insert and changeWorkResumeExtraHoursApprovedAndComents write. It also leaves
        /// closedState, closedToEmployeesState, driveHour, observations, validatedForExport and
        /// validationObs, each set by its own method.
        /// </summary>
        private const string SQL_UPDATE_WorkResume = "SET DATEFORMAT ymd UPDATE [WorkResume] SET idEmployee = @idEmployee, date = @date, idSchedule = @idSchedule, onAbsences = @onAbsences, onVacancies = @onVacancies, changedSchedule = @changedSchedule, isento = @isento, expectedWorkHours = @expectedWorkHours, efectiveWorkHours = @efectiveWorkHours, extraHours = @extraHours, comments = @comments, resumeInfo = @resumeInfo, late = @late, fault = @fault, lateTime = @lateTime, existExceptions = @existExceptions, expectedBreakHours = @expectedBreakHours, breakHours = @breakHours, absenceHours = @absenceHours, absenceMinutes = @absenceMinutes, removeBreakHour = @removeBreakHour, fullEfectiveWorkHours = @fullEfectiveWorkHours, hoursPackage = @hoursPackage, m1 = @m1, m2 = @m2, m3 = @m3, m4 = @m4, m5 = @m5, m6 = @m6, m7 = @m7, m8 = @m8, m9 = @m9, m10 = @m10, extraDiurnal = @extraDiurnal, extraStart = @extraStart, extraEnd = @extraEnd, extraNight = @extraNight, extraNightStart = @extraNightStart, extraNightEnd = @extraNightEnd, weeklyComplementaryBreakUntil8h = @weeklyComplementaryBreakUntil8h, weeklyComplementaryBreakAfter8h = @weeklyComplementaryBreakAfter8h, holidayUntil8h = @holidayUntil8h, holidayAfter8h = @holidayAfter8h, compensatoryBreak = @compensatoryBreak, weeklyRequiredBreakUntil8h = @weeklyRequiredBreakUntil8h, weeklyRequiredBreakAfter8h = @weeklyRequiredBreakAfter8h, meal = @meal, compensatoryBreakSeconds = @compensatoryBreakSeconds, isPackageHoursDay = @isPackageHoursDay, hasExceptions = @hasExceptions, extraHoursToDisplay = @extraHoursToDisplay, textColor = @textColor, backColor = @backColor, absenceDescription = @absenceDescription, absenceDescriptionDetails = @absenceDescriptionDetails, absenceDescriptionCode = @absenceDescriptionCode, absenceDescriptionOnlyName = @absenceDescriptionOnlyName, startOfDay = @startOfDay, endOfDay = @endOfDay, nightWork = @nightWork, extraHoursManual = @extraHoursManual, extraHoursManualValue = @extraHoursManualValue, hasMovementsToApprove = @hasMovementsToApprove, hasAbsencesToApprove = @hasAbsencesToApprove, hasVacationsToApprove = @hasVacationsToApprove, hasHoursPackageToApprove = @hasHoursPackageToApprove, isHoliday = @isHoliday, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeIsPackageHoursDay = "SET DATEFORMAT ymd UPDATE [WorkResume] SET isPackageHoursDay = @isPackageHoursDay, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        /// <summary>
        /// closedState 1 is what SQL_GET_CheckIfDayIsLocked looks for.
        /// </summary>
        private const string SQL_UPDATE_WorkResumeClosedState = "SET DATEFORMAT ymd UPDATE [WorkResume] SET closedState = @closedState, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeExtraHoursManual = "SET DATEFORMAT ymd UPDATE [WorkResume] SET extraHoursManual = @extraHoursManual, extraHoursManualValue = @extraHoursManualValue, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeExtraHoursToDisplay = "SET DATEFORMAT ymd UPDATE [WorkResume] SET extraHours = @extraHours, extraHoursToDisplay = @extraHoursToDisplay, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeAbsenceInfo = "SET DATEFORMAT ymd UPDATE [WorkResume] SET absenceDescription = @absenceDescription, absenceDescriptionDetails = @absenceDescriptionDetails, absenceDescriptionCode = @absenceDescriptionCode, absenceDescriptionOnlyName = @absenceDescriptionOnlyName, textColor = @textColor, backColor = @backColor, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        /// <summary>
        /// Sets the day's approval and its notes in one statement; the detail rows in
        /// WorkResumeExtraHours have their own update.
        /// </summary>
        private const string SQL_UPDATE_WorkResumeExtraHoursApprovedAndComents = "SET DATEFORMAT ymd UPDATE [WorkResume] SET extraHoursAproved = @extraHoursAproved, validationObs = @validationObs, compensation = @compensation, fundament = @fundament, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        /// <summary>
        /// The parameter is bound under the same spelling in
        /// ChangeWorkResumeClosedToEmployeesState, and both must be kept in step.
        /// </summary>
        private const string SQL_UPDATE_WorkResumeClosedToEmployeesState = "SET DATEFORMAT ymd UPDATE [WorkResume] SET closedToEmployeesState = @closeclosedToEmployeesStateState, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeDriveHour = "SET DATEFORMAT ymd UPDATE [WorkResume] SET driveHour = @driveHour, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeEfectiveWorkHoursManual = "SET DATEFORMAT ymd UPDATE [WorkResume] SET efectiveWorkHoursManual = @efectiveWorkHoursManual, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeEfectiveWorkHoursManualValue = "SET DATEFORMAT ymd UPDATE [WorkResume] SET efectiveWorkHoursManualValue = @efectiveWorkHoursManualValue, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeObservations = "SET DATEFORMAT ymd UPDATE [WorkResume] SET observations = @observations, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeValidatedForExport = "SET DATEFORMAT ymd UPDATE [WorkResume] SET validatedForExport = @validatedForExport, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_UPDATE_WorkResumeIsHoliday = "SET DATEFORMAT ymd UPDATE [WorkResume] SET isHoliday = @isHoliday, updatedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        /// <summary>
        /// idEmployee is compared with = to one id, so the argument is a single key, not a list;
        /// both ends are inclusive and compared with their time.
        /// </summary>
        private const string SQL_EXEC_WorkResumeClosedStateByDate = "SET DATEFORMAT ymd UPDATE WorkResume SET closedState = @closedState, updatedAt = @now WHERE idEmployee = @idEmployees AND date >= @startDate AND date <= @endDate AND deletedAt IS NULL";
        private const string SQL_EXEC_WorkResumeClosedToEmployeesStateByDate = "SET DATEFORMAT ymd UPDATE WorkResume SET closedToEmployeesState = @closedState, updatedAt = @now WHERE idEmployee = @idEmployees AND date >= @startDate AND date <= @endDate AND deletedAt IS NULL";
        private const string SQL_DEL_WorkResume = "SET DATEFORMAT ymd UPDATE [WorkResume] SET deletedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_GET_CheckIfDayIsLocked = "SET DATEFORMAT ymd SELECT idWorkResume FROM WorkResume WHERE deletedAt IS NULL AND idEmployee = @idEmployees AND date >= CONVERT(date, @date) AND date < DATEADD(day, 1, CONVERT(date, @date)) AND closedState = 1";
        /// <summary>
        /// Same test on closedToEmployeesState, the lock that CheckIfDayIsLockedToEmployees reads.
        /// </summary>
        private const string SQL_GET_CheckIfDayIsLockedToEmployees = "SET DATEFORMAT ymd SELECT idWorkResume FROM WorkResume WHERE deletedAt IS NULL AND idEmployee = @idEmployees AND date >= CONVERT(date, @date) AND date < DATEADD(day, 1, CONVERT(date, @date)) AND closedToEmployeesState = 1";
        /// <summary>
        /// Durations are held as times counted from 1900-01-01, so DATEDIFF in minutes from that
        /// base gives the length: an extraHours of 02:30 on that day reads 150. HoursExtraManual
        /// counts only while extraHoursManual is 1, and workInformationName names three resumeInfo
        /// keys and is NULL for any other. Some columns come twice, under two names. The text ends
        /// inside the WHERE so GetWorkResume can append its filters.
        /// </summary>
        private const string SQL_GET_WorkResume = "SET DATEFORMAT ymd SELECT wr.*, wr.idEmployee AS idEmployees, ISNULL(DATEDIFF(minute, '1900-01-01', wr.expectedWorkHours), 0) AS HoursExpectedWork, ISNULL(DATEDIFF(minute, '1900-01-01', wr.efectiveWorkHours), 0) AS HoursEfectiveWork, ISNULL(DATEDIFF(minute, '1900-01-01', wr.extraHours), 0) AS HoursExtra, ISNULL(DATEDIFF(minute, '1900-01-01', wr.extraHours), 0) AS HoursExtraOriginal, CASE WHEN wr.extraHoursManual = 1 THEN ISNULL(DATEDIFF(minute, '1900-01-01', wr.extraHoursManualValue), 0) ELSE 0 END AS HoursExtraManual, ISNULL(DATEDIFF(minute, '1900-01-01', wr.lateTime), 0) AS HoursLateTime, e.name, e.name AS emplName, e.number, e.rhEmployeeNumber, e.numberProfessionalSituation, e.photo, d.name AS depName, d.name AS department, ISNULL(wr.closedState, 0) AS closed, ISNULL(wr.existExceptions, 0) AS notTratedExceptions, s.name AS scheduleName, s.name AS schedule, s.minWorkHours AS scheduleMinWorkHours, wr.expectedWorkHours AS dayMinWorkHours, ISNULL(wr.onVacancies, 0) AS isOnVacancies, ISNULL(wr.onAbsences, 0) AS isOnAbsences, ISNULL(wr.closedToEmployeesState, 0) AS closedToEmployees, s.hourToChangeDay, s.startPreviousDay, s.weekSchedule, s.monthIsento, wr.resumeInfo AS idWorkInformation, CASE wr.resumeInfo WHEN '54a695ab-7a75-4aa3-864d-2058e8ac9d67' THEN 'Horas Extra' WHEN '01f7bd9e-0211-4f53-bfb3-66cd91691d40' THEN 'Normal' WHEN 'cf4d81d2-7c9f-46bb-86ac-6b89ff6b267a' THEN 'Incompleto' END AS workInformationName, e.removeLunchHour, e.removeLunchHourWithoutMoviments FROM WorkResume wr INNER JOIN Employees e ON e.idEmployees = wr.idEmployee LEFT JOIN Department d ON d.idDepartment = e.idDepartment LEFT JOIN Schedules s ON s.idSchedules = wr.idSchedule WHERE wr.deletedAt IS NULL AND wr.date >= @startDate AND wr.date <= @endDate";
        /// <summary>
        /// Sums meal per employee over the period; an employee with no live rows is absent, not
        /// listed with 0.
        /// </summary>
        private const string SQL_GET_WorkResumeMealAllowanceTotal = "SET DATEFORMAT ymd SELECT wr.idEmployee, e.name, e.number, SUM(ISNULL(wr.meal, 0)) AS total FROM WorkResume wr INNER JOIN Employees e ON e.idEmployees = wr.idEmployee WHERE wr.deletedAt IS NULL AND wr.idEmployee IN ({0}) AND wr.date >= @startDate AND wr.date <= @endDate GROUP BY wr.idEmployee, e.name, e.number";
        /// <summary>
        /// Counts live detail rows belonging to the employees' live days in the period.
        /// </summary>
        private const string SQL_GET_TotalWorkResumeExtraHours = "SET DATEFORMAT ymd SELECT COUNT(*) FROM WorkResumeExtraHours weh INNER JOIN WorkResume wr ON wr.idWorkResume = weh.idWorkResume WHERE weh.deletedAt IS NULL AND wr.deletedAt IS NULL AND wr.idEmployee IN ({0}) AND wr.date >= @startDate AND wr.date <= @endDate";
        /// <summary>
        /// A detail row of a day's extra hours with its own start, end, length and approval flag;
        /// the key is made in code and not returned.
        /// </summary>
        private const string SQL_INSERT_WorkResumeExtraHours = "SET DATEFORMAT ymd INSERT INTO [WorkResumeExtraHours] (idWorkResumeExtraHours, idWorkResume, extraStart, extraEnd, extraHours, extraHoursApproved, createdAt) VALUES (@id, @idWorkResume, @extraStart, @extraEnd, @extraHours, @extraHoursApproved, @now)";
        private const string SQL_UPDATE_WorkResumeExtraHoursDetailsApprovedAndComents = "SET DATEFORMAT ymd UPDATE [WorkResumeExtraHours] SET extraHoursApproved = @extraHoursAproved, validationObs = @validationObs, compensation = @compensation, fundament = @fundament, extraHours = @extraHours, updatedAt = @now WHERE idWorkResumeExtraHours = @idWorkResumeExtraHours AND deletedAt IS NULL";
        /// <summary>
        /// Stamps every live detail row of one day; DeleteWorkResumeExtraHoursById stamps a single
        /// one.
        /// </summary>
        private const string SQL_EXEC_WorkResumeExtraHours = "SET DATEFORMAT ymd UPDATE WorkResumeExtraHours SET deletedAt = @now WHERE idWorkResume = @idWorkResume AND deletedAt IS NULL";
        private const string SQL_DEL_WorkResumeExtraHoursById = "SET DATEFORMAT ymd UPDATE [WorkResumeExtraHours] SET deletedAt = @now WHERE idWorkResumeExtraHours = @idWorkResumeExtraHours AND deletedAt IS NULL";
        /// <summary>
        /// Adds a constant toDelete column set to 1 on every row; rows come in extraStart order.
        /// </summary>
        private const string SQL_GET_WorkResumeExtraHoursDetails = "SET DATEFORMAT ymd SELECT weh.*, wr.idEmployee, wr.date, wr.extraHoursAproved, e.number, e.name AS emplName, 1 AS toDelete FROM WorkResumeExtraHours weh INNER JOIN WorkResume wr ON wr.idWorkResume = weh.idWorkResume LEFT JOIN Employees e ON e.idEmployees = wr.idEmployee WHERE weh.deletedAt IS NULL AND weh.idWorkResume = @idWorkResume ORDER BY weh.extraStart";

        /// <summary>
        /// Returns the new key when the result is above zero, else "-1"; DateTime values below
        /// SqlDateTime.MinValue, such as DateTime.MinValue, are sent as NULL.
        /// </summary>
        public string addWorkResume(string idEmployee, DateTime date, string idSchedule, bool onAbsences, bool onVacancies, bool changedSchedule, bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, string comments, string resumeInfo, bool late, bool fault, DateTime lateTime, bool existExceptions, DateTime expectedBreakHours, DateTime breakHours, int hours, int minutes, bool removeBreakHour, bool extraHoursAproved, string compensation, string fundament, DateTime fullEfectiveWorkHours, DateTime hoursPackage, DateTime m1, DateTime m2, DateTime m3, DateTime m4, DateTime m5, DateTime m6, DateTime m7, DateTime m8, DateTime m9, DateTime m10, DateTime extraDiurnal, DateTime extraStart, DateTime extraEnd, DateTime extraNight, DateTime extraNightStart, DateTime extraNightEnd, DateTime weeklyComplementaryBreakUntil8h, DateTime weeklyComplementaryBreakAfter8h, DateTime holidayUntil8h, DateTime holidayAfter8h, DateTime compensatoryBreak, DateTime weeklyRequiredBreakUntil8h, DateTime weeklyRequiredBreakAfter8h, int meal, int compensatoryBreakSeconds, bool isPackageHoursDay, bool hasExceptions, string extraHoursToDisplay, string textColor, string backColor, string absenceDescription, string absenceDescriptionDetails, string absenceDescriptionCode, string absenceDescriptionOnlyName, DateTime startOfDay, DateTime endOfDay, DateTime nightWork, bool extraHoursManual, DateTime extraHoursManualValue, bool hasMovementsToApprove, bool hasAbsencesToApprove, bool hasVacationsToApprove, bool hasHoursPackageToApprove, bool isHoliday)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_WorkResume, Param("@id", id), Param("@idEmployee", idEmployee), Param("@date", date), Param("@idSchedule", idSchedule), Param("@onAbsences", onAbsences), Param("@onVacancies", onVacancies), Param("@changedSchedule", changedSchedule), Param("@isento", isento), Param("@expectedWorkHours", expectedWorkHours), Param("@efectiveWorkHours", efectiveWorkHours), Param("@extraHours", extraHours), Param("@comments", comments), Param("@resumeInfo", resumeInfo), Param("@late", late), Param("@fault", fault), Param("@lateTime", lateTime), Param("@existExceptions", existExceptions), Param("@expectedBreakHours", expectedBreakHours), Param("@breakHours", breakHours), Param("@hours", hours), Param("@minutes", minutes), Param("@removeBreakHour", removeBreakHour), Param("@extraHoursAproved", extraHoursAproved), Param("@compensation", compensation), Param("@fundament", fundament), Param("@fullEfectiveWorkHours", fullEfectiveWorkHours), Param("@hoursPackage", hoursPackage), Param("@m1", m1), Param("@m2", m2), Param("@m3", m3), Param("@m4", m4), Param("@m5", m5), Param("@m6", m6), Param("@m7", m7), Param("@m8", m8), Param("@m9", m9), Param("@m10", m10), Param("@extraDiurnal", extraDiurnal), Param("@extraStart", extraStart), Param("@extraEnd", extraEnd), Param("@extraNight", extraNight), Param("@extraNightStart", extraNightStart), Param("@extraNightEnd", extraNightEnd), Param("@weeklyComplementaryBreakUntil8h", weeklyComplementaryBreakUntil8h), Param("@weeklyComplementaryBreakAfter8h", weeklyComplementaryBreakAfter8h), Param("@holidayUntil8h", holidayUntil8h), Param("@holidayAfter8h", holidayAfter8h), Param("@compensatoryBreak", compensatoryBreak), Param("@weeklyRequiredBreakUntil8h", weeklyRequiredBreakUntil8h), Param("@weeklyRequiredBreakAfter8h", weeklyRequiredBreakAfter8h), Param("@meal", meal), Param("@compensatoryBreakSeconds", compensatoryBreakSeconds), Param("@isPackageHoursDay", isPackageHoursDay), Param("@hasExceptions", hasExceptions), Param("@extraHoursToDisplay", extraHoursToDisplay), Param("@textColor", textColor), Param("@backColor", backColor), Param("@absenceDescription", absenceDescription), Param("@absenceDescriptionDetails", absenceDescriptionDetails), Param("@absenceDescriptionCode", absenceDescriptionCode), Param("@absenceDescriptionOnlyName", absenceDescriptionOnlyName), Param("@startOfDay", startOfDay), Param("@endOfDay", endOfDay), Param("@nightWork", nightWork), Param("@extraHoursManual", extraHoursManual), Param("@extraHoursManualValue", extraHoursManualValue), Param("@hasMovementsToApprove", hasMovementsToApprove), Param("@hasAbsencesToApprove", hasAbsencesToApprove), Param("@hasVacationsToApprove", hasVacationsToApprove), Param("@hasHoursPackageToApprove", hasHoursPackageToApprove), Param("@isHoliday", isHoliday), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// The id chooses the row and every other argument replaces its column; absenceHours and
        /// absenceMinutes are bound under their own names, unlike the insert.
        /// </summary>
        public int changeWorkResume(string idWorkResume, string idEmployee, DateTime date, string idSchedule, bool onAbsences, bool onVacancies, bool changedSchedule, bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, string comments, string resumeInfo, bool late, bool fault, DateTime lateTime, bool existExceptions, DateTime expectedBreakHours, DateTime breakHours, int absenceHours, int absenceMinutes, bool removeBreakHour, DateTime fullEfectiveWorkHours, DateTime hoursPackage, DateTime m1, DateTime m2, DateTime m3, DateTime m4, DateTime m5, DateTime m6, DateTime m7, DateTime m8, DateTime m9, DateTime m10, DateTime extraDiurnal, DateTime extraStart, DateTime extraEnd, DateTime extraNight, DateTime extraNightStart, DateTime extraNightEnd, DateTime weeklyComplementaryBreakUntil8h, DateTime weeklyComplementaryBreakAfter8h, DateTime holidayUntil8h, DateTime holidayAfter8h, DateTime compensatoryBreak, DateTime weeklyRequiredBreakUntil8h, DateTime weeklyRequiredBreakAfter8h, int meal, int compensatoryBreakSeconds, bool isPackageHoursDay, bool hasExceptions, string extraHoursToDisplay, string textColor, string backColor, string absenceDescription, string absenceDescriptionDetails, string absenceDescriptionCode, string absenceDescriptionOnlyName, DateTime startOfDay, DateTime endOfDay, DateTime nightWork, bool extraHoursManual, DateTime extraHoursManualValue, bool hasMovementsToApprove, bool hasAbsencesToApprove, bool hasVacationsToApprove, bool hasHoursPackageToApprove, bool isHoliday)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResume, Param("@idWorkResume", idWorkResume), Param("@idEmployee", idEmployee), Param("@date", date), Param("@idSchedule", idSchedule), Param("@onAbsences", onAbsences), Param("@onVacancies", onVacancies), Param("@changedSchedule", changedSchedule), Param("@isento", isento), Param("@expectedWorkHours", expectedWorkHours), Param("@efectiveWorkHours", efectiveWorkHours), Param("@extraHours", extraHours), Param("@comments", comments), Param("@resumeInfo", resumeInfo), Param("@late", late), Param("@fault", fault), Param("@lateTime", lateTime), Param("@existExceptions", existExceptions), Param("@expectedBreakHours", expectedBreakHours), Param("@breakHours", breakHours), Param("@absenceHours", absenceHours), Param("@absenceMinutes", absenceMinutes), Param("@removeBreakHour", removeBreakHour), Param("@fullEfectiveWorkHours", fullEfectiveWorkHours), Param("@hoursPackage", hoursPackage), Param("@m1", m1), Param("@m2", m2), Param("@m3", m3), Param("@m4", m4), Param("@m5", m5), Param("@m6", m6), Param("@m7", m7), Param("@m8", m8), Param("@m9", m9), Param("@m10", m10), Param("@extraDiurnal", extraDiurnal), Param("@extraStart", extraStart), Param("@extraEnd", extraEnd), Param("@extraNight", extraNight), Param("@extraNightStart", extraNightStart), Param("@extraNightEnd", extraNightEnd), Param("@weeklyComplementaryBreakUntil8h", weeklyComplementaryBreakUntil8h), Param("@weeklyComplementaryBreakAfter8h", weeklyComplementaryBreakAfter8h), Param("@holidayUntil8h", holidayUntil8h), Param("@holidayAfter8h", holidayAfter8h), Param("@compensatoryBreak", compensatoryBreak), Param("@weeklyRequiredBreakUntil8h", weeklyRequiredBreakUntil8h), Param("@weeklyRequiredBreakAfter8h", weeklyRequiredBreakAfter8h), Param("@meal", meal), Param("@compensatoryBreakSeconds", compensatoryBreakSeconds), Param("@isPackageHoursDay", isPackageHoursDay), Param("@hasExceptions", hasExceptions), Param("@extraHoursToDisplay", extraHoursToDisplay), Param("@textColor", textColor), Param("@backColor", backColor), Param("@absenceDescription", absenceDescription), Param("@absenceDescriptionDetails", absenceDescriptionDetails), Param("@absenceDescriptionCode", absenceDescriptionCode), Param("@absenceDescriptionOnlyName", absenceDescriptionOnlyName), Param("@startOfDay", startOfDay), Param("@endOfDay", endOfDay), Param("@nightWork", nightWork), Param("@extraHoursManual", extraHoursManual), Param("@extraHoursManualValue", extraHoursManualValue), Param("@hasMovementsToApprove", hasMovementsToApprove), Param("@hasAbsencesToApprove", hasAbsencesToApprove), Param("@hasVacationsToApprove", hasVacationsToApprove), Param("@hasHoursPackageToApprove", hasHoursPackageToApprove), Param("@isHoliday", isHoliday), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int changeWorkResumeIsPackageHoursDay(string idWorkResume, bool isPackageHoursDay)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeIsPackageHoursDay, Param("@idWorkResume", idWorkResume), Param("@isPackageHoursDay", isPackageHoursDay), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int changeWorkResumeClosedState(string idWorkResume, bool closedState)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeClosedState, Param("@idWorkResume", idWorkResume), Param("@closedState", closedState), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// extraHoursManual turns the manual value on or off; GetWorkResume counts the value in
        /// HoursExtraManual only while the flag is 1.
        /// </summary>
        public int changeWorkResumeExtraHoursManual(string idWorkResume, bool extraHoursManual, DateTime extraHoursManualValue)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeExtraHoursManual, Param("@idWorkResume", idWorkResume), Param("@extraHoursManual", extraHoursManual), Param("@extraHoursManualValue", extraHoursManualValue), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// The stored duration and its display text change in one statement, so they stay in step.
        /// </summary>
        public int changeWorkResumeExtraHoursToDisplay(string idWorkResume, DateTime extraHours, string extraHoursToDisplay)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeExtraHoursToDisplay, Param("@idWorkResume", idWorkResume), Param("@extraHours", extraHours), Param("@extraHoursToDisplay", extraHoursToDisplay), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int changeWorkResumeAbsenceInfo(string idWorkResume, string absenceDescription, string absenceDescriptionDetails, string absenceDescriptionCode, string absenceDescriptionOnlyName, string textColor, string backColor)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeAbsenceInfo, Param("@idWorkResume", idWorkResume), Param("@absenceDescription", absenceDescription), Param("@absenceDescriptionDetails", absenceDescriptionDetails), Param("@absenceDescriptionCode", absenceDescriptionCode), Param("@absenceDescriptionOnlyName", absenceDescriptionOnlyName), Param("@textColor", textColor), Param("@backColor", backColor), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Also writes validationObs, which the full update of the day never touches.
        /// </summary>
        public int changeWorkResumeExtraHoursApprovedAndComents(string idWorkResume, bool extraHoursAproved, string validationObs, string compensation, string fundament)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeExtraHoursApprovedAndComents, Param("@idWorkResume", idWorkResume), Param("@extraHoursAproved", extraHoursAproved), Param("@validationObs", validationObs), Param("@compensation", compensation), Param("@fundament", fundament), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closeclosedToEmployeesStateState)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeClosedToEmployeesState, Param("@idWorkResume", idWorkResume), Param("@closeclosedToEmployeesStateState", closeclosedToEmployeesStateState), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeDriveHour(string idWorkResume, bool driveHour)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeDriveHour, Param("@idWorkResume", idWorkResume), Param("@driveHour", driveHour), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeEfectiveWorkHoursManual, Param("@idWorkResume", idWorkResume), Param("@efectiveWorkHoursManual", efectiveWorkHoursManual), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeEfectiveWorkHoursManualValue, Param("@idWorkResume", idWorkResume), Param("@efectiveWorkHoursManualValue", efectiveWorkHoursManualValue), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeObservations(string idWorkResume, string observations)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeObservations, Param("@idWorkResume", idWorkResume), Param("@observations", observations), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeValidatedForExport, Param("@idWorkResume", idWorkResume), Param("@validatedForExport", validatedForExport), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int UpdateWorkResumeIsHoliday(string idWorkResume, bool isHoliday)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeIsHoliday, Param("@idWorkResume", idWorkResume), Param("@isHoliday", isHoliday), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Locks or unlocks every live day of one employee in the range, through
        /// SQL_EXEC_WorkResumeClosedStateByDate.
        /// </summary>
        public int UpdateWorkResumeClosedStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_WorkResumeClosedStateByDate, Param("@idEmployees", idEmployees), Param("@closedState", closedState), Param("@startDate", startDate), Param("@endDate", endDate), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int UpdateWorkResumeClosedToEmployeesStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_WorkResumeClosedToEmployeesStateByDate, Param("@idEmployees", idEmployees), Param("@closedState", closedState), Param("@startDate", startDate), Param("@endDate", endDate), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Stamps the day only; its WorkResumeExtraHours rows stay live until
        /// DeleteWorkResumeExtraHours stamps them.
        /// </summary>
        public int delWorkResume(string idWorkResume)
        {
            return ExecuteScalarWithParameters(SQL_DEL_WorkResume, Param("@idWorkResume", idWorkResume), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// A failed query and a day without a locked row both read as false, that is, not locked.
        /// </summary>
        public bool CheckIfDayIsLocked(string idEmployees, DateTime date)
        {
            DataTable dt = GetTable(SQL_GET_CheckIfDayIsLocked, Param("@idEmployees", idEmployees), Param("@date", date));
            return dt != null && dt.Rows.Count > 0;
        }

        public bool CheckIfDayIsLockedToEmployees(string idEmployees, DateTime date)
        {
            DataTable dt = GetTable(SQL_GET_CheckIfDayIsLockedToEmployees, Param("@idEmployees", idEmployees), Param("@date", date));
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Filters are ANDed onto the base query in a fixed order, with the ORDER BY last.
        /// idEmployee and listIdEmployees can both apply, and then both must hold; an empty one is
        /// skipped. Extra hours above '1900-01-01 00:00:00' means a nonzero duration.
        /// </summary>
        public DataTable GetWorkResume(DateTime startDate, DateTime endDate, string idEmployee, string listIdEmployees, bool onlyWithErrors, bool orderDesc, bool onlyExtraHoursApproved, bool onlyExtraHoursGreaterThan0, bool errorsAndNotApproved, bool onlyValidated)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = SQL_GET_WorkResume;
            if (!string.IsNullOrEmpty(idEmployee))
            {
                sql += " AND wr.idEmployee = @idEmployee";
                // @idEmployee begins with @id, so "NULL" as an id is bound as NULL and matches no
                // row.
                parameters.Add(Param("@idEmployee", idEmployee));
            }
            if (!string.IsNullOrEmpty(listIdEmployees))
            {
                sql += string.Format(" AND wr.idEmployee IN ({0})", InList("@listIdEmployees", listIdEmployees, parameters));
            }
            if (onlyWithErrors) sql += " AND (wr.late = 1 OR wr.fault = 1 OR wr.existExceptions = 1)";
            // Can combine with onlyWithErrors; alone it also takes days with extra hours whose
            // approval is 0 or NULL.
            if (errorsAndNotApproved) sql += " AND (wr.late = 1 OR wr.fault = 1 OR wr.existExceptions = 1 OR (wr.extraHours > '1900-01-01 00:00:00' AND ISNULL(wr.extraHoursAproved, 0) = 0))";
            if (onlyExtraHoursApproved) sql += " AND wr.extraHoursAproved = 1";
            if (onlyExtraHoursGreaterThan0) sql += " AND wr.extraHours > '1900-01-01 00:00:00'";
            if (onlyValidated) sql += " AND wr.closedState = 1";
            sql += orderDesc ? " ORDER BY wr.date DESC, e.name" : " ORDER BY wr.date, e.name";
            // A day's minWorkHours is its own expected hours (00:00 on a vacation day, less a full-day
            // absence whose reason discounts them): WorkResume's own column of that name is never
            // written. Its schedule's minimum is scheduleMinWorkHours.
            DataTable days = GetTable(sql, parameters.ToArray());
            if (days != null)
            {
                // The old column goes first, because renaming dayMinWorkHours to a name the table
                // already has would throw DuplicateNameException.
                if (days.Columns.Contains("minWorkHours")) days.Columns.Remove("minWorkHours");
                days.Columns["dayMinWorkHours"].ColumnName = "minWorkHours";
            }
            return days;
        }

        public DataTable GetWorkResumeMealAllowanceTotal(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = string.Format(SQL_GET_WorkResumeMealAllowanceTotal, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }

        /// <summary>
        /// Zero both when there is nothing to count and when the query fails or returns no number.
        /// </summary>
        public int GetTotalWorkResumeExtraHours(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = string.Format(SQL_GET_TotalWorkResumeExtraHours, InList("@listIdEmployees", listIdEmployees, parameters));
            int value;
            return int.TryParse(GetValue(sql, parameters.ToArray()), out value) ? value : 0;
        }

        /// <summary>
        /// Returns -1 or 0, not the key of the detail row.
        /// </summary>
        public int AddWorkResumeExtraHours(string idWorkResume, DateTime extraStart, DateTime extraEnd, DateTime extraHours, bool extraHoursApproved)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_WorkResumeExtraHours, Param("@id", id), Param("@idWorkResume", idWorkResume), Param("@extraStart", extraStart), Param("@extraEnd", extraEnd), Param("@extraHours", extraHours), Param("@extraHoursApproved", extraHoursApproved), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates one detail row; the day's own approval is changed by
        /// changeWorkResumeExtraHoursApprovedAndComents.
        /// </summary>
        public int ChangeWorkResumeExtraHoursDetailsApprovedAndComents(string idWorkResumeExtraHours, bool extraHoursAproved, string validationObs, string compensation, string fundament, DateTime extraHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_WorkResumeExtraHoursDetailsApprovedAndComents, Param("@idWorkResumeExtraHours", idWorkResumeExtraHours), Param("@extraHoursAproved", extraHoursAproved), Param("@validationObs", validationObs), Param("@compensation", compensation), Param("@fundament", fundament), Param("@extraHours", extraHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DeleteWorkResumeExtraHours(string idWorkResume)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_WorkResumeExtraHours, Param("@idWorkResume", idWorkResume), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DeleteWorkResumeExtraHoursById(string idWorkResumeExtraHours)
        {
            return ExecuteScalarWithParameters(SQL_DEL_WorkResumeExtraHoursById, Param("@idWorkResumeExtraHours", idWorkResumeExtraHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetWorkResumeExtraHoursDetails(string idWorkResume)
        {
            return GetTable(SQL_GET_WorkResumeExtraHoursDetails, Param("@idWorkResume", idWorkResume));
        }
        #endregion


        #region Helpers
        /// <summary>
        /// An empty id, or one given as "NULL" (the callers' word for no key, as in their SQL
        /// text), is sent as NULL: the key columns are uniqueidentifier, which holds no such text.
        /// So is a date before SQL Server's first datetime (DateTime.MinValue stands for "no
        /// date" in the callers, as in MainObject.Param).
        /// </summary>
        private static SqlParameter Param(String name, object value)
        {
            // Param("@idSchedule", "NULL") and Param("@idSchedule", "") both become DBNull, but
            // Param("@name", "") and Param("@day5", "") stay empty strings, because the rule looks
            // at the parameter name; the name test ignores case.
            if (value is String && (((String)value).Length == 0 || (String)value == "NULL") && name.StartsWith("@id", StringComparison.OrdinalIgnoreCase))
            {
                value = null;
            }
            // DateTime.MinValue lies below SqlDateTime.MinValue, which SQL Server's datetime
            // cannot hold, so it is sent as NULL; later values pass unchanged.
            if (value is DateTime && (DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                value = null;
            }
            // A null value is sent as DBNull.Value; any other value lets SqlParameter infer the
            // SQL type from it.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Turns a list of ids as the callers build it ("'a', 'b'", or plain "a,b") into one
        /// parameter per id and returns the placeholders for an IN (...) clause. An empty list
        /// gives NULL, which matches nothing.
        /// </summary>
        private static String InList(String name, String list, List<SqlParameter> parameters)
        {
            // Example: "'a', 'b'" with name @x splits on commas into "'a'" and " 'b'", trims
            // spaces and quotes, and yields @x0 and @x1. Numbers count only the ids kept, so the
            // empty item in "a,,b" leaves no gap. Each value goes through Param, so under a name
            // beginning with @id an item "NULL" is bound as NULL.
            var names = new List<String>();
            foreach (var item in (list ?? "").Split(','))
            {
                var value = item.Trim().Trim('\'').Trim();
                if (value.Length == 0) continue;
                var parameterName = name + names.Count;
                names.Add(parameterName);
                parameters.Add(Param(parameterName, value));
            }
            // With no id kept the text is NULL, so IN (NULL) is never true and the statement still
            // parses.
            return names.Count == 0 ? "NULL" : string.Join(", ", names);
        }

        /// <summary>
        /// The first table of the result, or null when the base call gives no DataSet or one
        /// without tables.
        /// </summary>
        private DataTable GetTable(String sql, params SqlParameter[] parameters)
        {
            DataSet ds = GetFromDBWithParameters(sql, parameters);
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// First column of the first row as text; "" when there is no row or the query fails.
        /// </summary>
        private String GetValue(String sql, params SqlParameter[] parameters)
        {
            DataTable dt = GetTable(sql, parameters);
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }

        /// <summary>
        /// Column of MonthSchedules that holds the schedule of a day of the month (1 to 31).
        /// </summary>
        private static String DayColumn(int day)
        {
            // The invariant culture keeps the digits plain whatever the thread culture, and there
            // is no zero padding, so 7 gives day7.
            return "day" + day.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
