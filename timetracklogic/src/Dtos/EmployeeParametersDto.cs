/*
 * Groups many independent bool, int, string and DateTime settings named for movements, extra hours
 * and the hour package. No member has an initializer. A new instance therefore has every bool
 * false, every int zero, both DateTime members at DateTime.MinValue and every string null. Callers
 * must fill it completely instead of relying on defaults, as EmployeeDto does. Nothing in the
 * class checks that related settings agree with each other.
 */
using System;

namespace time.track.logic.Dtos
{
    public class EmployeeParametersDto
    {
        /// <summary>
        /// These two are separate from TwoMovesADay and FourMovesADay below. Nothing here keeps the
        /// pairs in step or stops both counts from being true at once.
        /// </summary>
        public bool MandatoryToMake2Movements { get; set; }
        public bool MandatoryToMake4Movements { get; set; }
        /// <summary>
        /// Both night-shift bounds are DateTime values defaulting to DateTime.MinValue, and the
        /// class does not check that the end follows the start.
        /// </summary>
        public DateTime ExtraHourNightShift { get; set; }
        public DateTime ExtraHourNightShiftEnd { get; set; }
        public bool DifferentTypeExtraHours { get; set; }
        public bool DifferentParameters { get; set; }
        public bool DifferentPackageHoursConfigurations { get; set; }
        public int MinExtraHoursToExport { get; set; }
        public bool AllowMobileMovement { get; set; }
        public bool AllowPortalMovement { get; set; }
        public bool AllowTeleworkMovement { get; set; }
        public bool AllowDrag { get; set; }
        public bool NotAllowRemoveSendPosition { get; set; }
        public bool NeedToSendDetails { get; set; }
        /// <summary>
        /// Kept as a string and null by default, so any offset parsing happens in consuming code.
        /// </summary>
        public string GmtTime { get; set; }
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; }
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
        public bool AllowOfflineMovements { get; set; }
        public bool SendDriveStatus { get; set; }
        public bool MandatoryChooseTask { get; set; }
        public bool OneMoveADay { get; set; }
        public bool TwoMovesADay { get; set; }
        public bool FourMovesADay { get; set; }
        public bool HoursPackage { get; set; }
        public bool HoursPackageAutomaticallyApproved { get; set; }
        public bool HoursPackageNegativeValues { get; set; }
        /// <summary>
        /// Day selections are strings with no enforced format and start null.
        /// </summary>
        public string HourPackageDayToUse { get; set; }
        public string HourPackageDayToUseNegative { get; set; }
        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; }
        public bool HourPackageUseAutomaticallyAbsences { get; set; }
        public bool HourPackageUseAutomaticallyDelays { get; set; }
        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; }
        /// <summary>
        /// Minute limits are plain ints with no range checks. A zero from an unset instance cannot
        /// be told apart from a configured zero.
        /// </summary>
        public int HourPackageMaxDayMinutes { get; set; }
        public int HourPackageMaxMonthMinutes { get; set; }
        public int HourPackageMaxMonthPass { get; set; }
        public int HourPackageMinDayMinutes { get; set; }
        public bool HourPackageFullDayHoliday { get; set; }
        public bool HourPackageNotCountNightWork { get; set; }
        public int HourPackageFirstToExtraHours { get; set; }
        public int HourPackageFirstToPackageHours { get; set; }
        /// <summary>
        /// Percentages are ints, so fractional percentages cannot be stored.
        /// </summary>
        public int HoursPackagePercent { get; set; }
        public int HourPackageMaxQuarterPass { get; set; }
        public int HourPackageMaxDayMinutesNegative { get; set; }
        public int HourPackageMaxMonthMinutesNegative { get; set; }
        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; }
        public int HourPackageFirstHourPercentage { get; set; }
        public int HourPackageSecondHourPercentage { get; set; }
        public int HourPackageThirdHourPercentage { get; set; }
        public int HourPackageSaturdayPercentage { get; set; }
        public int HourPackageSundayPercentage { get; set; }
        public int HourPackageHolidayPercentage { get; set; }
        public bool HourPackageNeedEmployeeJustification { get; set; }
        public int HourPackageHolidayFixedValue { get; set; }
        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; }
        public bool PackageHourDay { get; set; }
    }
}
