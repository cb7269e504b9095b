/*
 * Carries one schedule's settings as plain properties with no methods, so callers set and read
 * every value directly. Most time values are DateTime properties that start from
 * SharedUtils.GetMinimunDate(). A later group of DateTime, TimeSpan, int and list properties has
 * no initializer and starts at the language defaults. Several settings appear twice, once above
 * and again as a ...Date, Ts... or ...Minutes property, and nothing in the class keeps such a pair
 * in step.
 */
using System;
using time.track.utils.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos
{
    public class SchedulesDto
    {
        /// <summary>
        /// Each new instance draws its own fresh Guid. When the object stands for an existing
        /// schedule, that schedule's id has to be assigned over this one.
        /// </summary>
        public Guid IdSchedules { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public DateTime ExpectedWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime EntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ExitHour { get; set; } = SharedUtils.GetMinimunDate();

        public bool Isento { get; set; }
        public bool ScaleSchedule { get; set; }
        public string Color { get; set; } = "White";
        public DateTime StartEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopEntryHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StartExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime StopExitHour { get; set; } = SharedUtils.GetMinimunDate();
        public bool IgnoreBreakHours { get; set; }
        /// <summary>
        /// MinEmpQuant and MaxEmpQuant both start at 1 and are not checked against each other, so a
        /// minimum above the maximum is accepted.
        /// </summary>
        public int MinEmpQuant { get; set; } = 1;
        public int MaxEmpQuant { get; set; } = 1;
        public string Abbreviation { get; set; } = string.Empty;
        public string TextColor { get; set; } = "Black";
        public bool WeekSchedule { get; set; }
        public DateTime MinWeekWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime HourToChangeDay { get; set; } = SharedUtils.GetMinimunDate();
        public string Code { get; set; } = string.Empty;
        public int ScheduleOrder { get; set; }
        public bool StartPreviousDay { get; set; }
        public bool Fixed1 { get; set; }
        public bool Fixed2 { get; set; }
        public bool WeeklyComplementaryBreak { get; set; }
        public bool WeeklyRequiredBreak { get; set; }
        public bool MonthIsento { get; set; }
        public DateTime IsentoBreakTime { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStart1 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStop1 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStart2 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime FixedStop2 { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime NotDiscountBreakIfWorkLessThan { get; set; } = SharedUtils.GetMinimunDate();
        public bool CountAsNightHours { get; set; }
        public bool AvailableToAllDepartments { get; set; } = true;

        public bool Enabled { get; set; } = true;

        public DateTime ToleranceWeekIsento { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime MinMonthWorkHours { get; set; } = SharedUtils.GetMinimunDate();
        public DateTime ToleranceMonthIsento { get; set; } = SharedUtils.GetMinimunDate();

        /// <summary>
        /// From here on no initializers run, so these DateTime properties start at
        /// DateTime.MinValue. That is not necessarily what SharedUtils.GetMinimunDate() returns, so
        /// test for an unset value against the right one.
        /// </summary>
        public DateTime StartOfDay { get; set; }
        public DateTime EndOfDay { get; set; }
        public DateTime EntryHourDate { get; set; }
        public DateTime ExitHourDate { get; set; }
        public DateTime StartEntryHourDate { get; set; }
        public DateTime StopEntryHourDate { get; set; }
        public DateTime StartExitHourDate { get; set; }
        public DateTime StopExitHourDate { get; set; }
        public DateTime FixedStart1Date { get; set; }
        public DateTime FixedStop1Date { get; set; }
        public DateTime FixedStart2Date { get; set; }
        public DateTime FixedStop2Date { get; set; }
        /// <summary>
        /// These start at zero, separate from ExpectedWorkHours, IsentoBreakTime and
        /// NotDiscountBreakIfWorkLessThan above.
        /// </summary>
        public TimeSpan TsExpectedWorkHours { get; set; }
        public TimeSpan TsIsentoBreakTime { get; set; }
        public int NotDiscountBreakIfWorkLessThanMinutes { get; set; }
        /// <summary>
        /// Starts null rather than empty, so callers must assign it or check for null before
        /// iterating.
        /// </summary>
        public List<BreakDto> BreaksList { get; set; }
    }
}
