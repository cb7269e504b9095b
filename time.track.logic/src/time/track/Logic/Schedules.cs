/*
 * Resolves which work schedule applies to an employee on a given day and turns it into a
 * SchedulesDto with concrete dates and times. A constructor first resets every field to a "no
 * schedule" default, then finds a schedule row in one of three ways: by schedule id, through the
 * cached auxiliary tables, or through HasEmployeeSchedule. HasEmployeeSchedule tries a schedule
 * change first, then the employee's normal schedule, then builds a school schedule row.
 * BindClassVariables maps the chosen row into the DTO. BindDate then works out the day window
 * (StartOfDay to EndOfDay) and places the entry, exit and fixed times inside it, sometimes by
 * building Schedules for the day before or after. LoadScheduleBreaks fills the break list last,
 * because it needs the window that BindDate produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Each instance holds one employee/day (or one schedule id); the nested Schedules built for
    /// adjacent days are separate instances and do not change this one.
    /// </summary>
    public class Schedules
    {
        /// <summary>
        /// Sentinel id meaning "no schedule"; it is compared as text against Guid.ToString()
        /// results and row values, so it must stay in lowercase hyphenated form to match.
        /// </summary>
        private const string NoScheduleId = "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";

        /// <summary>
        /// Source of database access (DbMethods) and of the cached lookup tables in
        /// Parameters.AllAuxTab that the loaders read from.
        /// </summary>
        private readonly Logic _logic;

        public SchedulesDto SchedulesDto { get; set; }
        public Schedules SchedulesDayBefore { get; set; }
        public Schedules SchedulesDayAfter { get; set; }
        /// <summary>
        /// Holds breaks only when LoadScheduleBreaks reads them from the database; loading from the
        /// cached aux table leaves this as it was.
        /// </summary>
        public DataTable DtBreaks { get; set; }
        /// <summary>
        /// The row most recently passed to BindClassVariables, kept even when mapping it into the
        /// DTO throws.
        /// </summary>
        public DataRow DrSchedule { get; set; }

        public string IdEmployees { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// IsEmpty and EmployeeHasSchedule are opposites once a row is bound, both derived from
        /// whether the bound id equals NoScheduleId.
        /// </summary>
        public bool IsEmpty { get; set; }
        public bool EmployeeHasSchedule { get; set; }
        public bool HasErrorOnLoad { get; set; }
        public bool ChangedSchedule { get; set; }
        public bool SchoolSchedule { get; set; }

        /// <summary>
        /// Does not call InitialiseClassVariables, so the flags keep their C# defaults (false) and
        /// the DTO has no sentinel id or minimum dates.
        /// </summary>
        public Schedules(Logic logic)
        {
            _logic = logic;
            SchedulesDto = new SchedulesDto();
        }

		/// <summary>
		/// Loads a schedule purely by its id, with no employee or day window; StartOfDay/EndOfDay
		/// are not computed here.
		/// </summary>
		public Schedules(Logic logic, string idSchedules)
		{
			_logic = logic;

			InitialiseClassVariables();

			// The DTO from GetScheduleDto replaces the defaults; it is only used for the id check
			// below, because BindClassVariables later rebuilds SchedulesDto from the row.
			SchedulesDto = _logic.DbMethods.GetScheduleDto(idSchedules);

			// A null table means the load failed; the instance is left marked empty rather than
			// throwing.
			var dt = _logic.DbMethods.GetSchedule(idSchedules);
			if (dt == null)
			{
				Shared.Log.Error("Error on load Schedules(" + idSchedules + ")");
				EmployeeHasSchedule = false;
				IsEmpty = true;
				return;
			}

            // Compares as strings, so an id passed in another casing or format is treated as not
            // found.
            if (SchedulesDto.IdSchedules.ToString() != idSchedules)
			{
				EmployeeHasSchedule = false;
				IsEmpty = true;
				return;
			}

			EmployeeHasSchedule = true;
			// Assumes the table has at least one row; BindClassVariables recomputes
			// EmployeeHasSchedule from the row's id.
			BindClassVariables(dt.Rows[0]);
		}
        /// <summary>
        /// Shorthand that only resolves and binds the schedule row: it computes no day window,
        /// loads no breaks and skips adjacent days.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, DateTime date) : this(logic, idEmployee, date, false, false, true, false) { }
        /// <summary>
        /// Used when the schedule id is already known (for example when a caller walks through
        /// consecutive days and passes the previous day's instance in), so no employee lookup is
        /// done.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, string idSchedules, DateTime date, Schedules scheduleDayBefore, bool changedSchedule)
        {
            _logic = logic;
            InitialiseClassVariables();

            IdEmployees = idEmployee;
            Date = date;

            //get employee schedule
            if (idSchedules != NoScheduleId && idSchedules != Guid.Empty.ToString())
            {
                // Reads from the cached schedules table instead of the database; if no row
                // matches, the defaults from InitialiseClassVariables stay and the instance means
                // "no schedule".
                DataRow[] drs = _logic.Parameters.AllAuxTab.Schedules.Select("idSchedules = '" + idSchedules + "'");
                if (drs != null && drs.Length != 0)
                {
                    ChangedSchedule = changedSchedule;
                    SchoolSchedule = false;
                    EmployeeHasSchedule = true;
                    BindClassVariables(drs[0]);
                }
            }

            // ignoreDayBefore is true, so the supplied scheduleDayBefore is used as is (it may be
            // null); the day after is still checked when no schedule was found.
            BindDate(true, false, scheduleDayBefore);
            // Breaks come from the cached aux table (fromDatabase false), using the window
            // BindDate just set.
            LoadScheduleBreaks(SchedulesDto.StartOfDay, SchedulesDto.EndOfDay, false);
        }
        /// <summary>
        /// General loader; loadDetails controls whether the day window is computed, loadBreaks
        /// whether breaks are read, and ignoreDayBeforeAndAfter whether BindDate may look at
        /// neighbouring days.
        /// </summary>
        public Schedules(Logic logic, string idEmployee, DateTime date, bool loadDetails, bool loadBreaks, bool ignoreDayBeforeAndAfter, bool isMovement)
        {
            _logic = logic;
            InitialiseClassVariables();

            IdEmployees = idEmployee;
            // Date is truncated to midnight, but the untruncated date is what gets passed to the
            // lookups below.
            Date = date.Date;

            // For a movement (a clock event), the schedule is chosen by which schedule window
            // contains the timestamp, and that path binds the dates itself; loadDetails and
            // loadBreaks are ignored.
            if (isMovement)
            {
                GetScheduleFromMovementDate(date);
                return;
            }

            // When no schedule is found, the defaults stay and EmployeeHasSchedule remains false.
            if (HasEmployeeSchedule(idEmployee, date, out DataTable dt, out bool isChangedSchedule, out bool isSchoolSchedule))
            {
                ChangedSchedule = isChangedSchedule;
                SchoolSchedule = isSchoolSchedule;
                EmployeeHasSchedule = true;
                BindClassVariables(dt.Rows[0]);
            }

            // The same flag drives both neighbours: true skips day before and day after, false
            // loads both through nested instances.
            if (loadDetails)
            {
                BindDate(ignoreDayBeforeAndAfter, ignoreDayBeforeAndAfter, null);
            }

            // Breaks are read from the database and need StartOfDay/EndOfDay, so with loadDetails
            // false they are placed against the default minimum-date window.
            if (loadBreaks)
            {
                LoadScheduleBreaks(SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
            }
        }

        //-- Load Schedule depending on movement date
        private void GetScheduleFromMovementDate(DateTime movementDate)
        {
            // These start as the calendar day of the movement; CheckAndInitializeSchedule
            // overwrites them through ref with the window of any schedule it finds, even when it
            // returns false.
            DateTime startOfDay = movementDate.Date;
            DateTime endOfDay = SharedUtils.GetEndDay(startOfDay);
            if (CheckAndInitializeSchedule(movementDate, ref startOfDay, ref endOfDay))
            {
                return;
            }

            // if schedule was not found I must search for schedule of the next day or the day before
            // if the movement happened in the second half of the day, I will search for the next day
            // if the movement happened in the first half of the day, I will search the day before
            if (movementDate > endOfDay || movementDate < startOfDay)
            {
                DateTime newDateTime = movementDate > endOfDay ? movementDate.AddDays(1) : movementDate.AddDays(-1);
                CheckAndInitializeSchedule(newDateTime, ref startOfDay, ref endOfDay);
                return;
            }

            // in some cases the scheduleDayBefore has a shift with startOfDay after 23:59:59 of the day
            // in those cases this second half of the day is not in the day we are searching for, so we have to try with the next day too
            DateTime previousDate = movementDate.AddDays(-1);
            DateTime nextDate = movementDate.AddDays(1);
            // Tried only when no schedule window was found, or when the timestamp fell inside the
            // calendar-day bounds; the previous day wins if it matches, otherwise the next day is
            // tried.
            if (!CheckAndInitializeSchedule(previousDate, ref startOfDay, ref endOfDay))
            {
                CheckAndInitializeSchedule(nextDate, ref startOfDay, ref endOfDay);
            }
        }
        /// <summary>
        /// Binds the schedule and its dates only when the timestamp passed in falls inside the
        /// window of the schedule resolved for that same timestamp; otherwise the instance is left
        /// unchanged.
        /// </summary>
        private bool CheckAndInitializeSchedule(DateTime movementDate, ref DateTime startOfDay, ref DateTime endOfDay)
        {
            if (HasEmployeeSchedule(IdEmployees, movementDate, out DataTable dt, out bool isChangedSchedule, out bool isSchoolSchedule))
            {
                startOfDay = Convert.ToDateTime(dt.Rows[0]["startOfDay"]);
                endOfDay = Convert.ToDateTime(dt.Rows[0]["endOfDay"]);

                // Both bounds are inclusive, matching EndOfDay being one second before the next
                // window starts.
                if (movementDate >= startOfDay && movementDate <= endOfDay)
                {
                    ChangedSchedule = isChangedSchedule;
                    SchoolSchedule = isSchoolSchedule;
                    EmployeeHasSchedule = true;
                    BindClassVariables(dt.Rows[0]);
                    BindDate(true, true, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns at most one row, in priority order: a schedule change, then the normal schedule,
        /// then a school schedule built from its slots. The returned table always has
        /// startOfDay/endOfDay filled in for its first row.
        /// </summary>
        public bool HasEmployeeSchedule(string idEmployee, DateTime date, out DataTable dtSchedule, out bool changedSchedule, out bool schoolSchedule)
        {
            dtSchedule = new DataTable();
            changedSchedule = false;
            schoolSchedule = false;

            // Both lookups run up front, even though the normal schedule is only used when no
            // usable change exists.
            var dtEmployeeSchedule = _logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee, date);
            var dtEmployeeChangeSchedule = _logic.DbMethods.GetEmployeeScheduleChangeFromDate(idEmployee, date);

            bool hasNormalSchedule = GetHasNormalSchedule(dtEmployeeSchedule);

            // Only the first change row is used; if the schedule it points to cannot be loaded,
            // the code falls through to the normal schedule.
            if (GetHasSchedulesChanges(dtEmployeeChangeSchedule))
            {
                string changedScheduleId = dtEmployeeChangeSchedule.Rows[0]["idScheduleAfter"].ToString();

                DataTable dtSchedulesChange = _logic.DbMethods.GetSchedule(changedScheduleId);
                if (dtSchedulesChange != null && dtSchedulesChange.Rows.Count > 0)
                {
                    changedSchedule = true;
                    // Copy() is used so that the added columns and window values go into a
                    // separate table and not into the one returned by DbMethods.
                    dtSchedule = AddColumnsStartAndEndOfDay(dtSchedulesChange.Copy(), date);
                    return true;
                }
            }

            if (hasNormalSchedule)
            {
                dtSchedule = AddColumnsStartAndEndOfDay(dtEmployeeSchedule.Copy(), date);
                return true;
            }

            try // Try Catch here to avoid breaking the entire process of loading the schedule due to a failed verification of a fictitious schedule
            {
                var dtEmployeeSchoolSchedule = _logic.DbMethods.GetSchoolSchedulesScalesByEmployeeAndDate(idEmployee, date);

                if (dtEmployeeSchoolSchedule != null && dtEmployeeSchoolSchedule.Rows.Count > 0)
                {
                    // LoadSchoolSchedule replaces dtSchedule and sets schoolSchedule through ref;
                    // the window columns are added only when it reports success.
                    bool loaded = LoadSchoolSchedule(date, dtEmployeeSchoolSchedule, ref schoolSchedule, ref dtSchedule);
                    if (loaded)
                    {
                        dtSchedule = AddColumnsStartAndEndOfDay(dtSchedule, date);
                    }
                    return loaded;
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "") ?? "", e);
            }

            return false;
        }
        /// <summary>
        /// Adds (if missing) and fills startOfDay/endOfDay on the first row only. The window starts
        /// at the date's midnight plus the hour and minute of hourToChangeDay (seconds ignored),
        /// moved back one day when startPreviousDay is set. It always lasts one day minus one
        /// second.
        /// </summary>
        public DataTable AddColumnsStartAndEndOfDay(DataTable dtSchedule, DateTime date)
        {
            if (dtSchedule is null || dtSchedule.Rows.Count == 0)
            {
                return dtSchedule;
            }
            if (!dtSchedule.Columns.Contains("startOfDay"))
            {
                dtSchedule.Columns.Add("startOfDay", typeof(DateTime));
            }
            if (!dtSchedule.Columns.Contains("endOfDay"))
            {
                dtSchedule.Columns.Add("endOfDay", typeof(DateTime));
            }

            DataRow dr = dtSchedule.Rows[0];
            // For the NoScheduleId row the window stays at plain midnight, because hourToChangeDay
            // is not read.
            DateTime startOfDay = new DateTime(date.Year, date.Month, date.Day, 0,0,0);

            if (dr["idSchedules"].ToString() != NoScheduleId)
            {
                DateTime changeDayTime = Convert.ToDateTime(dr["hourToChangeDay"]);
                bool startPreviousDay = SharedUtils.GetBool(dr["startPreviousDay"], false);

                // Example: hourToChangeDay 06:00 on day D gives D 06:00; with startPreviousDay it
                // becomes D-1 06:00, and the end below is D 05:59:59.
                startOfDay = startOfDay.AddHours(changeDayTime.Hour).AddMinutes(changeDayTime.Minute);

                if (startPreviousDay)
                {
                    startOfDay = startOfDay.AddDays(-1);
                }
            }

            DateTime endOfDay = startOfDay.AddDays(1).AddSeconds(-1);

            dr["startOfDay"] = startOfDay;
            dr["endOfDay"] = endOfDay;

            return dtSchedule;
        }
        /// <summary>
        /// True only when a schedule-change row exists; null and empty tables both count as "no
        /// change".
        /// </summary>
        private bool GetHasSchedulesChanges(DataTable dtChangeAux)
        {
            if (dtChangeAux is null || dtChangeAux.Rows.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A row whose id is NoScheduleId counts as no normal schedule, so the school schedule
        /// fallback can still apply.
        /// </summary>
        private bool GetHasNormalSchedule(DataTable dtSchAux)
        {
            if (dtSchAux is null || dtSchAux.Rows.Count == 0 || dtSchAux.Rows[0]["idSchedules"].ToString() == NoScheduleId)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds SchedulesDto.BreaksList for the given window; every early return leaves the
        /// list empty, never stale.
        /// </summary>
        public void LoadScheduleBreaks(DateTime startOfDay, DateTime endOfDay, bool fromDatabase = true)
        {
            SchedulesDto.BreaksList = new List<BreakDto>();

            if (!EmployeeHasSchedule)
            {
                return;
            }

            DataRow[] drs;

            // The database path also stores the table in DtBreaks; the cached path filters the aux
            // table by the current schedule id.
            if (fromDatabase)
            {
                DtBreaks = _logic.DbMethods.getSchedulesBreaks(SchedulesDto.IdSchedules.ToString());
                if (DtBreaks == null || DtBreaks.Rows.Count == 0)
                {
                    return;
                }
                drs = DtBreaks.Select();
            }
            else
            {
                drs = _logic.Parameters.AllAuxTab.Breaks.Select($"idSchedules = '{SchedulesDto.IdSchedules}'");
            }

            if (drs != null && drs.Length != 0)
            {
                foreach (DataRow row in drs)
                {
                    var idBreak = row["idBreaks"].ToString();
                    var duration = Convert.ToDateTime(row["duration"]);

                    // Each break row has an exit time (leaving for the break) and an entry time
                    // (returning). Both are placed inside the day window by
                    // SharedUtils.CorrectDate, and the duration columns give tolerances before and
                    // after.
                    var exitHour = SharedUtils.CorrectDate(Convert.ToDateTime(row["exitHour"]), startOfDay, endOfDay);
                    // The row's startEntryHour/stopEntryHour act as tolerances around the exit
                    // time. Example: exit 12:00 with tolerances 00:15 and 00:10 gives 11:45 to
                    // 12:10.
                    var startExitHour = exitHour.Add(-Convert.ToDateTime(row["startEntryHour"]).TimeOfDay);
                    var stopExitHour = exitHour.Add(Convert.ToDateTime(row["stopEntryHour"]).TimeOfDay);

                    var entryHour = SharedUtils.CorrectDate(Convert.ToDateTime(row["entryHour"]), startOfDay, endOfDay);
                    var startEntryHour = entryHour.Add(-Convert.ToDateTime(row["startExitHour"]).TimeOfDay);
                    var stopEntryHour = entryHour.Add(Convert.ToDateTime(row["stopExitHour"]).TimeOfDay);

                    // The row's exit time is stored as the break's EntryHour and its entry time as
                    // ExitHour, with the tolerance bounds crossed the same way. TsInterval is the
                    // gap between them (12:00 to 13:00 gives 1 hour).
                    SchedulesDto.BreaksList.Add(new BreakDto()
                    {
                        IdBreaks = idBreak,
                        Duration = duration,
                        EntryHour = exitHour,
                        ExitHour = entryHour,
                        StartEntryHour = startExitHour,
                        StopEntryHour = stopExitHour,
                        StartExitHour = startEntryHour,
                        StopExitHour = stopEntryHour,
                        CountToRemoveLunchHour = SharedUtils.GetBool(row["countToRemoveLunchHour"], false),
                        ProccessTimeAndMovs = SharedUtils.GetBool(row["proccessTimeAndMovs"], false),
                        TsInterval = entryHour - exitHour,
                        TsDuration = duration.TimeOfDay
                    }) ;
                }
            }
        }

        /// <summary>
        /// Display text: the "without schedule" resource when none is bound; for Isento schedules
        /// the Free label plus expected hours; otherwise "entry - exit".
        /// </summary>
        public string GetStartStopSchedule()
        {
            if (!EmployeeHasSchedule || IsEmpty)
            {
                return Resx.WithoutSchedule;
            }
            if (SchedulesDto.Isento)
            {
                return Resx.Free + " " + Utils.DateTimeToStringOnlyHourAbbreviated(SchedulesDto.ExpectedWorkHours);
            }

            return Utils.DateTimeToStringOnlyHourAbbreviated(SchedulesDto.EntryHour) + " - " + Utils.DateTimeToStringOnlyHourAbbreviated(SchedulesDto.ExitHour);
        }
        #region private methods


        /// <summary>
        /// Resets every field and DTO member to a "no schedule" state: sentinel id, minimum dates,
        /// zero spans, default colours and an empty break list. Constructors call it first so that
        /// a failed lookup still leaves a usable object.
        /// </summary>
        private void InitialiseClassVariables()
        {
            IdEmployees = Oids.oidEmployee;
            Date = SharedUtils.GetMinimunDate();
            EmployeeHasSchedule = false;
            IsEmpty = true;
            ChangedSchedule = false;
            SchoolSchedule = false;

            SchedulesDto = new SchedulesDto();

            SchedulesDto.IdSchedules = Guid.Parse(NoScheduleId);
            SchedulesDto.Name = Resx.WithoutSchedule;

            SchedulesDto.ExpectedWorkHours = SharedUtils.GetMinimunDate();
            SchedulesDto.TsExpectedWorkHours = TimeSpan.Zero;

            SchedulesDto.EntryHour = SharedUtils.GetMinimunDate();
            SchedulesDto.ExitHour = SharedUtils.GetMinimunDate();
            SchedulesDto.StartEntryHour = SharedUtils.GetMinimunDate();
            SchedulesDto.StopEntryHour = SharedUtils.GetMinimunDate();
            SchedulesDto.StartExitHour = SharedUtils.GetMinimunDate();
            SchedulesDto.StopExitHour = SharedUtils.GetMinimunDate();
            SchedulesDto.Isento = false;
            SchedulesDto.WeekSchedule = false;
            SchedulesDto.Color = "White";
            SchedulesDto.TextColor = "Black";
            SchedulesDto.Abbreviation = string.Empty;
            SchedulesDto.IgnoreBreakHours = false;
            SchedulesDto.MinWeekWorkHours = SharedUtils.GetMinimunDate();
            SchedulesDto.HourToChangeDay = SharedUtils.GetMinimunDate();
            SchedulesDto.StartPreviousDay = false;
            SchedulesDto.Code = string.Empty;
            SchedulesDto.IsentoBreakTime = SharedUtils.GetMinimunDate();
            SchedulesDto.TsIsentoBreakTime = TimeSpan.Zero;
            SchedulesDto.Fixed1 = false;
            SchedulesDto.FixedStart1 = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStop1 = SharedUtils.GetMinimunDate();
            SchedulesDto.Fixed2 = false;
            SchedulesDto.FixedStart2 = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStop2 = SharedUtils.GetMinimunDate();
            SchedulesDto.NotDiscountBreakIfWorkLessThan = SharedUtils.GetMinimunDate();
            SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes = 0;
            SchedulesDto.AvailableToAllDepartments = true;
            SchedulesDto.Enabled = true;
            SchedulesDto.WeeklyComplementaryBreak = false;
            SchedulesDto.WeeklyRequiredBreak = false;
            SchedulesDto.ToleranceWeekIsento = SharedUtils.GetMinimunDate();
            SchedulesDto.MonthIsento = false;
            SchedulesDto.MinMonthWorkHours = SharedUtils.GetMinimunDate();
            SchedulesDto.ToleranceMonthIsento = SharedUtils.GetMinimunDate();
            SchedulesDto.CountAsNightHours = false;

            SchedulesDto.BreaksList = new List<BreakDto>();

            DtBreaks = new DataTable();


            SchedulesDto.StartOfDay = SharedUtils.GetMinimunDate();
            // The default window runs from the minimum date to 23:59:59 of that day.
            SchedulesDto.EndOfDay = SchedulesDto.StartOfDay.Add(new TimeSpan(23, 59, 59));

            SchedulesDto.EntryHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.StartEntryHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.StopEntryHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.ExitHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.StartExitHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.StopExitHourDate = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStart1Date = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStop1Date = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStart2Date = SharedUtils.GetMinimunDate();
            SchedulesDto.FixedStop2Date = SharedUtils.GetMinimunDate();

        }
        /// <summary>
        /// Maps a schedule row into a fresh SchedulesDto and derives the TimeSpan and minute fields
        /// from their DateTime sources. If mapping throws, the error is logged and the previous DTO
        /// and flags stay as they were.
        /// </summary>
        private void BindClassVariables(DataRow dr)
        {
            try
            {
                DrSchedule = dr;

                SchedulesDto = SharedUtils.MapDataRowToObject<SchedulesDto>(DrSchedule);
                SchedulesDto.TsExpectedWorkHours = SchedulesDto.ExpectedWorkHours.TimeOfDay;
                SchedulesDto.TsIsentoBreakTime = SchedulesDto.IsentoBreakTime.TimeOfDay;
                // Only hour and minute count: a value of 01:30 gives 90 minutes.
                SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes = (SchedulesDto.NotDiscountBreakIfWorkLessThan.Hour * 60) + (SchedulesDto.NotDiscountBreakIfWorkLessThan.Minute);
                IsEmpty = SchedulesDto.IdSchedules.ToString() == NoScheduleId;
                EmployeeHasSchedule = SchedulesDto.IdSchedules.ToString() != NoScheduleId;
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
            }
        }
        /// <summary>
        /// Computes the day window and the concrete entry, exit, tolerance and fixed-period dates
        /// for Date. It avoids overlap with the previous day's window and, when this day has no
        /// schedule, with the next day's. Nested instances are built with ignoreDayBeforeAndAfter
        /// true, so they never recurse further.
        /// </summary>
        private void BindDate(bool ignoreDayBefore, bool ignoreDayAfter, Schedules scheduleDayBefore)
        {
            // When the day before is not ignored, it is loaded here with its window computed, and
            // any scheduleDayBefore passed in is replaced.
            if (!ignoreDayBefore)
            {
                scheduleDayBefore = new Schedules(_logic, IdEmployees, Date.AddDays(-1), true, false, true, false);
            }

            // Example: Date D, HourToChangeDay 22:00 and StartPreviousDay true give D-1 22:00.
            SchedulesDto.StartOfDay = Date.Add(SchedulesDto.HourToChangeDay.TimeOfDay).AddDays(SchedulesDto.StartPreviousDay ? -1 : 0);

            // The start is pushed forward only when the previous window overlaps it and either the
            // previous day has a schedule or this day has none, so a real schedule here is not
            // shifted by an empty previous day. Example: previous end D 05:59:59 and start D 00:00
            // give D 06:00:00.
            if (scheduleDayBefore != null 
                && SchedulesDto.StartOfDay < scheduleDayBefore.SchedulesDto.EndOfDay 
                && (scheduleDayBefore.EmployeeHasSchedule || !EmployeeHasSchedule))
            {
                SchedulesDto.StartOfDay = scheduleDayBefore.SchedulesDto.EndOfDay.AddSeconds(+1);
            }

            // The window is always 23:59:59 long at this point; only the day-after adjustment
            // below can change it.
            SchedulesDto.EndOfDay = SchedulesDto.StartOfDay.Add(new TimeSpan(23, 59, 59));

            // Isento schedules have no fixed hours, so entry and exit are pinned to the window
            // bounds, with zero-width tolerances.
            if (SchedulesDto.Isento)
            {
                SchedulesDto.EntryHourDate = SchedulesDto.StartOfDay;
                SchedulesDto.StartEntryHourDate = SchedulesDto.StartOfDay;
                SchedulesDto.StopEntryHourDate = SchedulesDto.StartOfDay;
                SchedulesDto.ExitHourDate = SchedulesDto.EndOfDay;
                SchedulesDto.StartExitHourDate = SchedulesDto.EndOfDay;
                SchedulesDto.StopExitHourDate = SchedulesDto.EndOfDay;
            }
            else
            {
                // SharedUtils.CorrectDate places the stored time of day within the window. The
                // tolerance bounds then come from subtracting the StartEntryHour span and adding
                // the StopEntryHour span.
                SchedulesDto.EntryHourDate = SharedUtils.CorrectDate(SchedulesDto.EntryHour, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
                SchedulesDto.StartEntryHourDate = SchedulesDto.EntryHourDate.Add(-SchedulesDto.StartEntryHour.TimeOfDay);
                SchedulesDto.StopEntryHourDate = SchedulesDto.EntryHourDate.Add(SchedulesDto.StopEntryHour.TimeOfDay);

                SchedulesDto.ExitHourDate = SharedUtils.CorrectDate(SchedulesDto.ExitHour, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
                SchedulesDto.StartExitHourDate = SchedulesDto.ExitHourDate.Add(-SchedulesDto.StartExitHour.TimeOfDay);
                SchedulesDto.StopExitHourDate = SchedulesDto.ExitHourDate.Add(SchedulesDto.StopExitHour.TimeOfDay);

                SchedulesDto.FixedStart1Date = SharedUtils.CorrectDate(SchedulesDto.FixedStart1, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
                SchedulesDto.FixedStop1Date = SharedUtils.CorrectDate(SchedulesDto.FixedStop1, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);

                SchedulesDto.FixedStart2Date = SharedUtils.CorrectDate(SchedulesDto.FixedStart2, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
                SchedulesDto.FixedStop2Date = SharedUtils.CorrectDate(SchedulesDto.FixedStop2, SchedulesDto.StartOfDay, SchedulesDto.EndOfDay);
            }
            // For a day without a schedule, the window is cut so that it ends one second before
            // the next day's scheduled window begins.
            if (!EmployeeHasSchedule && !ignoreDayAfter)
            {
                Schedules scheduleDayAfter = new Schedules(_logic, IdEmployees, Date.AddDays(1), true, false, true, false);
                if (scheduleDayAfter != null && scheduleDayAfter.EmployeeHasSchedule)
                {
                    SchedulesDto.EndOfDay = scheduleDayAfter.SchedulesDto.StartOfDay.AddSeconds(-1);

                    if (scheduleDayBefore == null || !scheduleDayBefore.EmployeeHasSchedule)
                    {
                        // If no scheduled previous day bounds the start, the window is kept to
                        // 23:59:59 by anchoring it to the new end. Example: start D 00:00 and next
                        // start D+1 06:00 give end D+1 05:59:59 and a new start of D 06:00:00.
                        if ((SchedulesDto.EndOfDay - SchedulesDto.StartOfDay).TotalHours >= 24)
                        {
                            SchedulesDto.StartOfDay = SchedulesDto.EndOfDay.Add(-new TimeSpan(23, 59, 59));

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a single schedule row from the school slots listed for the date's weekday, in the
        /// first scale row of dtEmployeeSchoolSchedule. It returns true whenever the table of all
        /// school schedules has rows, even if no slot matched, in which case entry and exit stay at
        /// midnight with zero hours.
        /// </summary>
        private bool LoadSchoolSchedule(DateTime date, DataTable dtEmployeeSchoolSchedule, ref bool schoolSchedule, ref DataTable dtSchedule)
        {
            dtSchedule = new DataTable();
            ConfigureScheduleDataTable(dtSchedule);

            // The three values are anchored to midnight of the date, so a slot's start and end
            // become times on that same day.
            DateTime tempMinWorkHours = date.Date;
            DateTime tempMinEntryHour = date.Date;
            DateTime tempExitHour = date.Date;

            // The first valid slot overwrites the midnight starting values. Comparing against them
            // would keep midnight as the earliest entry.
            bool addFirstDay = true;

            DataTable dtAllSchoolSchedules = _logic.DbMethods.GetAllSchoolSchedules();

            if (dtAllSchoolSchedules != null && dtAllSchoolSchedules.Rows.Count > 0)
            {
                // Ids come from the weekday's comma-separated column and are trimmed before
                // lookup; an id that is unknown or has times not in exact HH:mm:ss form is
                // skipped.
                foreach (string schedule in GetSplitArray(date.DayOfWeek, dtEmployeeSchoolSchedule))
                {
                    var scheduleRows = dtAllSchoolSchedules.Select($"idSchoolSchedules = '{schedule.Trim()}'");
                    if (scheduleRows.Length == 0 || !DateTime.TryParseExact(scheduleRows[0]["startTime"].ToString(), "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var startTime) || !DateTime.TryParseExact(scheduleRows[0]["endTime"].ToString(), "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var endTime))
                    {
                        continue;
                    }

                    startTime = date.Date.Add(startTime.TimeOfDay);
                    endTime = date.Date.Add(endTime.TimeOfDay);

                    // Example: slots 08:00-12:00 and 14:00-18:00 give an entry of 08:00, an exit
                    // of 18:00, and 8 hours added to midnight as minWorkHours.
                    if (addFirstDay)
                    {
                        tempMinEntryHour = startTime;
                        tempExitHour = endTime;
                        tempMinWorkHours = tempMinWorkHours.Add(endTime - startTime);
                        addFirstDay = false;
                        continue;
                    }

                    tempMinWorkHours = tempMinWorkHours.Add(endTime - startTime);
                    if (startTime < tempMinEntryHour)
                    {
                        tempMinEntryHour = startTime;
                    }

                    if (endTime > tempExitHour)
                    {
                        tempExitHour = endTime;
                    }
                }

                // Values are positional and must follow the column order of
                // ConfigureScheduleDataTable. The scale id becomes idSchedules, and
                // hourToChangeDay is written as text from the full date passed in, whose hour and
                // minute AddColumnsStartAndEndOfDay later reads.
                dtSchedule.Rows.Add(dtEmployeeSchoolSchedule.Rows[0]["idSchoolSchedulesScales"].ToString(), //idSchedules
                                    dtEmployeeSchoolSchedule.Rows[0]["name"].ToString(), //name
                                    tempMinWorkHours, //minWorkHours
                                    tempMinEntryHour, //entryHour
                                    tempExitHour, //exitHour
                                    date.Date, //startEntryHour
                                    date.Date, //stopEntryHour
                                    date.Date, //startExitHour
                                    date.Date, //stopExitHour
                                    false, //isento
                                    "", //idProfile
                                    0, //ignoreBreakHours
                                    false, //weekSchedule
                                    date.Date, //minWeekWorkHours
                                    date.ToString("yyyy-MM-dd HH:mm:ss"), //hourToChangeDay
                                    false, //startPreviousDay
                                    0, //minEmpQuant
                                    0, //maxEmpQuant
                                    "", //abbreviation
                                    "White", //color
                                    "Black", //textColor
                                    date.Date, //isentoBreakTime
                                    false, //fixed1
                                    date.Date, //fixedStart1
                                    date.Date, //fixedStop1
                                    false, //fixed2
                                    date.Date, //fixedStart2
                                    date.Date, //fixedStop2
                                    "", //code
                                    date.Date,//notDiscountBreakIfWorkLessThan
                                    true,//availableToAllDepartments
                                    true,//enabled
                                    false,//weeklyComplementaryBreak
                                    false,//weeklyRequiredBreak
                                    date.Date,//toleranceWeekIsento
                                    false,//monthIsento
                                    date.Date,//minMonthWorkHours
                                    date.Date//toleranceMonthIsento
                                    );

                schoolSchedule = true;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Defines the column layout of the school schedule row, including the names
        /// BindClassVariables and AddColumnsStartAndEndOfDay read; LoadSchoolSchedule fills it by
        /// position.
        /// </summary>
        private void ConfigureScheduleDataTable(DataTable dtSchedule)
        {
            dtSchedule.Columns.Add("idSchedules", typeof(string));
            dtSchedule.Columns.Add("name", typeof(string));
            dtSchedule.Columns.Add("minWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("entryHour", typeof(DateTime));
            dtSchedule.Columns.Add("exitHour", typeof(DateTime));
            dtSchedule.Columns.Add("startEntryHour", typeof(DateTime));
            dtSchedule.Columns.Add("stopEntryHour", typeof(DateTime));
            dtSchedule.Columns.Add("startExitHour", typeof(DateTime));
            dtSchedule.Columns.Add("stopExitHour", typeof(DateTime));
            dtSchedule.Columns.Add("isento", typeof(bool));
            dtSchedule.Columns.Add("idProfile", typeof(string));
            dtSchedule.Columns.Add("ignoreBreakHours", typeof(int));
            dtSchedule.Columns.Add("weekSchedule", typeof(bool));
            dtSchedule.Columns.Add("minWeekWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("hourToChangeDay", typeof(string));
            dtSchedule.Columns.Add("startPreviousDay", typeof(bool));
            dtSchedule.Columns.Add("minEmpQuant", typeof(int));
            dtSchedule.Columns.Add("maxEmpQuant", typeof(int));
            dtSchedule.Columns.Add("abbreviation", typeof(string));
            dtSchedule.Columns.Add("color", typeof(string));
            dtSchedule.Columns.Add("textColor", typeof(string));
            dtSchedule.Columns.Add("isentoBreakTime", typeof(DateTime));
            dtSchedule.Columns.Add("fixed1", typeof(bool));
            dtSchedule.Columns.Add("fixedStart1", typeof(DateTime));
            dtSchedule.Columns.Add("fixedStop1", typeof(DateTime));
            dtSchedule.Columns.Add("fixed2", typeof(bool));
            dtSchedule.Columns.Add("fixedStart2", typeof(DateTime));
            dtSchedule.Columns.Add("fixedStop2", typeof(DateTime));
            dtSchedule.Columns.Add("code", typeof(string));
            dtSchedule.Columns.Add("notDiscountBreakIfWorkLessThan", typeof(DateTime));
            dtSchedule.Columns.Add("availableToAllDepartments", typeof(bool));
            dtSchedule.Columns.Add("enabled", typeof(bool));
            dtSchedule.Columns.Add("weeklyComplementaryBreak", typeof(bool));
            dtSchedule.Columns.Add("weeklyRequiredBreak", typeof(bool));
            dtSchedule.Columns.Add("toleranceWeekIsento", typeof(DateTime));
            dtSchedule.Columns.Add("monthIsento", typeof(bool));
            dtSchedule.Columns.Add("minMonthWorkHours", typeof(DateTime));
            dtSchedule.Columns.Add("toleranceMonthIsento", typeof(DateTime));
        }
        /// <summary>
        /// Returns the school schedule ids listed for the given weekday, taken from the first row
        /// of the scale table; an empty cell gives an empty array.
        /// </summary>
        private string[] GetSplitArray(DayOfWeek dayOfWeek, DataTable dtEmployeeSchoolSchedule)
        {
            string propName = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    propName = "mondaySchoolSchedules";
                    break;
                case DayOfWeek.Tuesday:
                    propName = "tuesdaySchoolSchedules";
                    break;
                case DayOfWeek.Wednesday:
                    propName = "wednesdaySchoolSchedules";
                    break;
                case DayOfWeek.Thursday:
                    propName = "thursdaySchoolSchedules";
                    break;
                case DayOfWeek.Friday:
                    propName = "fridaySchoolSchedules";
                    break;
                case DayOfWeek.Saturday:
                    propName = "saturdaySchoolSchedules";
                    break;
                case DayOfWeek.Sunday:
                    propName = "sundaySchoolSchedules";
                    break;
            }

            if (!string.IsNullOrEmpty(propName))
            {
                // A database null becomes an empty string through ToString(), so it also yields an
                // empty array.
                string scheduleString = dtEmployeeSchoolSchedule.Rows[0][propName].ToString();

                if (!string.IsNullOrEmpty(scheduleString))
                {
                    // Entries are not trimmed here; the caller trims each one before using it in a
                    // Select filter.
                    return scheduleString.Split(',');
                }
            }
            return new string[0];
        }


        #endregion
    }
}
