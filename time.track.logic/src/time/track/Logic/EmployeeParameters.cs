/*
 * Builds the effective settings for one employee in a single shared EmployeeParametersDto.
 * InitialiseClassVariables puts every field back to a fixed default or to the global value from
 * _logic.Parameters.ParametersDto. GetEmployeeParameters always calls it first, then overlays
 * values read from name/value rows returned by _logic.DbMethods. Some of those overrides are
 * honoured only when flags on the employee row allow them. LoadPackageHourDay reads the day list
 * already held in the DTO, so it depends on a prior load. GetUserRolesAndParameters is separate
 * and turns the user's role into a list of mobile function entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClosedXML.Excel;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Holds no state of its own beyond the DTO; callers read the results from
    /// EmployeeParametersDto after calling GetEmployeeParameters.
    /// </summary>
    public class EmployeeParameters
    {
        /// <summary>
        /// Shared logic object: it supplies the global parameters used as starting values and
        /// fallbacks, and the DbMethods used for every query in this class.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// Created once in the constructor and then reset and refilled in place by each load, so
        /// any code holding this reference sees the most recently loaded employee's values.
        /// </summary>
        public EmployeeParametersDto EmployeeParametersDto { get; set; }

        public EmployeeParameters(Logic logic)
        {
            _logic = logic;
            // The DTO exists from construction, so it can be read before any load, but its fields
            // hold only the DTO type's own defaults until InitialiseClassVariables runs.
            EmployeeParametersDto = new EmployeeParametersDto();
        }


        /// <summary>
        /// Puts the DTO into its baseline state so that no value from a previously loaded employee
        /// survives. Flags and limits that are only per-employee get literal defaults here. The
        /// night-shift window and all hour-package settings are copied from the global parameters,
        /// so those must already be loaded when this runs.
        /// </summary>
        public void InitialiseClassVariables()
        {
            EmployeeParametersDto.MandatoryToMake2Movements = false;
            EmployeeParametersDto.MandatoryToMake4Movements = false;

            EmployeeParametersDto.DifferentTypeExtraHours = false;
            EmployeeParametersDto.DifferentParameters = false;
            EmployeeParametersDto.DifferentPackageHoursConfigurations = false;
            // The night-shift start and end keep these global values unless the employee has
            // differentParameters and a matching row.
            EmployeeParametersDto.ExtraHourNightShift = _logic.Parameters.ParametersDto.ExtraHourNightShift;
            EmployeeParametersDto.ExtraHourNightShiftEnd = _logic.Parameters.ParametersDto.ExtraHourNightShiftEnd;

            // Zero means no minimum until a minExtraHoursToExport row sets one.
            EmployeeParametersDto.MinExtraHoursToExport = 0;

            // Movement channels start permitted; only an employee parameter row can switch them
            // off.
            EmployeeParametersDto.AllowMobileMovement = true;
            EmployeeParametersDto.AllowPortalMovement = true;
            EmployeeParametersDto.AllowTeleworkMovement = true;
            EmployeeParametersDto.AllowDrag = true;
            EmployeeParametersDto.NotAllowRemoveSendPosition = true;
            EmployeeParametersDto.NeedToSendDetails = false;
            // Windows time zone name used when the employee has no gmtTime row.
            EmployeeParametersDto.GmtTime = "GMT Standard Time";
            EmployeeParametersDto.RequiredApprovalMovementsOutsideSchedule = false;
            EmployeeParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule = false;
            EmployeeParametersDto.AllowOfflineMovements = true;
            EmployeeParametersDto.SendDriveStatus = false;

            EmployeeParametersDto.MandatoryChooseTask = false;

            EmployeeParametersDto.OneMoveADay = false;
            EmployeeParametersDto.TwoMovesADay = false;
            EmployeeParametersDto.FourMovesADay = false;

            //PacakgeHours
            EmployeeParametersDto.HoursPackage = false;
            // HoursPackage itself starts off and is switched on only from the employee row in
            // GetEmployeeParameters. The remaining package settings start from the global
            // configuration, so employees without their own package configuration use the
            // company-wide values.
            EmployeeParametersDto.HoursPackageAutomaticallyApproved = _logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved;
            EmployeeParametersDto.HoursPackageNegativeValues = _logic.Parameters.ParametersDto.HoursPackageNegativeValues;
            EmployeeParametersDto.HourPackageDayToUse = _logic.Parameters.ParametersDto.HourPackageDayToUse;
            EmployeeParametersDto.HourPackageDayToUseNegative = _logic.Parameters.ParametersDto.HourPackageDayToUseNegative;
            EmployeeParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork = _logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
            EmployeeParametersDto.HourPackageUseAutomaticallyAbsences = _logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences;
            EmployeeParametersDto.HourPackageUseAutomaticallyDelays = _logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays;
            EmployeeParametersDto.HourPackagePermitDiscountFullDayOfAbsence = _logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence;
            EmployeeParametersDto.HourPackageMaxDayMinutes = _logic.Parameters.ParametersDto.HourPackageMaxDayMinutes;
            EmployeeParametersDto.HourPackageMaxMonthMinutes = _logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes;
            EmployeeParametersDto.HourPackageMaxMonthPass = _logic.Parameters.ParametersDto.HourPackageMaxMonthPass;
            EmployeeParametersDto.HourPackageMinDayMinutes = _logic.Parameters.ParametersDto.HourPackageMinDayMinutes;
            EmployeeParametersDto.HourPackageFullDayHoliday = _logic.Parameters.ParametersDto.HourPackageFullDayHoliday;
            EmployeeParametersDto.HourPackageNotCountNightWork = _logic.Parameters.ParametersDto.HourPackageNotCountNightWork;
            EmployeeParametersDto.HourPackageFirstToExtraHours = _logic.Parameters.ParametersDto.HourPackageFirstToExtraHours;
            EmployeeParametersDto.HourPackageFirstToPackageHours = _logic.Parameters.ParametersDto.HourPackageFirstToPackageHours;
            EmployeeParametersDto.HoursPackagePercent = _logic.Parameters.ParametersDto.HoursPackagePercent;
            EmployeeParametersDto.HourPackageMaxQuarterPass = _logic.Parameters.ParametersDto.HourPackageMaxQuarterPass;
            EmployeeParametersDto.HourPackageMaxDayMinutesNegative = _logic.Parameters.ParametersDto.HourPackageMaxDayMinutesNegative;
            EmployeeParametersDto.HourPackageMaxMonthMinutesNegative = _logic.Parameters.ParametersDto.HourPackageMaxMonthMinutesNegative;
            EmployeeParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours = _logic.Parameters.ParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours;
            EmployeeParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = _logic.Parameters.ParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
            EmployeeParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts = _logic.Parameters.ParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts;
            EmployeeParametersDto.HourPackageFirstHourPercentage = _logic.Parameters.ParametersDto.HourPackageFirstHourPercentage;
            EmployeeParametersDto.HourPackageSecondHourPercentage = _logic.Parameters.ParametersDto.HourPackageSecondHourPercentage;
            EmployeeParametersDto.HourPackageThirdHourPercentage = _logic.Parameters.ParametersDto.HourPackageThirdHourPercentage;
            EmployeeParametersDto.HourPackageSaturdayPercentage = _logic.Parameters.ParametersDto.HourPackageSaturdayPercentage;
            EmployeeParametersDto.HourPackageSundayPercentage = _logic.Parameters.ParametersDto.HourPackageSundayPercentage;
            EmployeeParametersDto.HourPackageHolidayPercentage = _logic.Parameters.ParametersDto.HourPackageHolidayPercentage;
            EmployeeParametersDto.HourPackageNeedEmployeeJustification = _logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification;
            EmployeeParametersDto.HourPackageHolidayFixedValue = _logic.Parameters.ParametersDto.HourPackageHolidayFixedValue;
            EmployeeParametersDto.HourPackageHolidayMinTimeToUseFixedValue = _logic.Parameters.ParametersDto.HourPackageHolidayMinTimeToUseFixedValue;
            // Cleared here and recomputed only by LoadPackageHourDay.
            EmployeeParametersDto.PackageHourDay = false;
        }

        /// <summary>
        /// Decides whether the given date is a day on which the hour package applies. The holiday
        /// flag and the date are passed together to SharedUtils.GetDayOhWeek to produce the day
        /// code that is searched for.
        /// </summary>
        public void LoadPackageHourDay(bool isHoliday, DateTime date)
        {
            // HourPackageDayToUse is text, filled from a database string, so this is a containment
            // test on that text rather than a list lookup. An employee's own day list takes effect
            // here only if GetEmployeeParameters ran before this call.
            EmployeeParametersDto.PackageHourDay = EmployeeParametersDto.HourPackageDayToUse.Contains(SharedUtils.GetDayOhWeek(isHoliday,date));
        }

        /// <summary>
        /// Function to load the employee system parameters
        /// </summary>
        /// <param name="dtEmployee"></param>
        public void GetEmployeeParameters(DataTable dtEmployee, string idEmployees, bool loadParameters, bool loadPackageHours)
        {

            // Resetting first means a missing row or a disabled override leaves the default or
            // global value, not a value left over from the previous employee.
            InitialiseClassVariables();

            // A table passed in by the caller is reused; otherwise the employee is fetched by id.
            // The id is still used for the parameter and package queries below, so a supplied
            // table and idEmployees must refer to the same employee.
            if (dtEmployee == null)
                dtEmployee = _logic.DbMethods.getEmployee(idEmployees, false);
            // With no employee row the method ends here, leaving the DTO in its initialised state.
            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
            {
                // Only the first row is read; these three columns decide which of the overrides
                // below are applied.
                var drEmployee = dtEmployee.Rows[0];
                EmployeeParametersDto.DifferentTypeExtraHours = SharedUtils.GetBool(drEmployee["differentTypeExtraHours"], false);
                EmployeeParametersDto.DifferentParameters = SharedUtils.GetBool(drEmployee["differentParameters"], false);
                EmployeeParametersDto.DifferentPackageHoursConfigurations = SharedUtils.GetBool(drEmployee["differentPackageHoursConfigurations"], false);

                // When loadParameters is false, channel permissions, movement rules and the time
                // zone stay at their initial defaults even if the employee has stored rows.
                if (loadParameters)
                {
                    // Rows are name/value pairs, and each recognised name writes one DTO field.
                    // Names not listed in the switch are ignored. If a name appears more than
                    // once, the last row wins because each pass overwrites the field.
                    var dtParameter = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                    if (dtParameter != null && dtParameter.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtParameter.Rows)
                        {
                            // Names are compared exactly, including case.
                            switch (dr["name"].ToString())
                            {
                                case "initHourNightShift":
                                    // The night-shift window and the two outside-schedule rules
                                    // are overridden only when the employee has
                                    // differentParameters set; every other name in this switch
                                    // applies regardless of that flag. Example: with
                                    // differentParameters false, an initHourNightShift row is
                                    // skipped and the global night-shift start stays.
                                    if (!EmployeeParametersDto.DifferentParameters) break;
                                    // The global start, not the current DTO value, is passed as
                                    // GetDateTime's default argument.
                                    EmployeeParametersDto.ExtraHourNightShift = SharedUtils.GetDateTime(dr["value"], _logic.Parameters.ParametersDto.ExtraHourNightShift, false);
                                    break;
                                case "endHourNightShift":
                                    if (!EmployeeParametersDto.DifferentParameters) break;
                                    EmployeeParametersDto.ExtraHourNightShiftEnd = SharedUtils.GetDateTime(dr["value"], _logic.Parameters.ParametersDto.ExtraHourNightShiftEnd, false);
                                    break;
                                case "minExtraHoursToExport":
                                    // The default 0 passed here matches the initial value.
                                    EmployeeParametersDto.MinExtraHoursToExport = SharedUtils.GetInt(dr["value"], 0);
                                    break;
                                case "allowMobileMovement":
                                    EmployeeParametersDto.AllowMobileMovement = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "allowPortalMovement":
                                    EmployeeParametersDto.AllowPortalMovement = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "allowTeleworkMovement":
                                    EmployeeParametersDto.AllowTeleworkMovement = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "allowDrag":
                                    EmployeeParametersDto.AllowDrag = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "notAllowRemoveSendPosition":
                                    EmployeeParametersDto.NotAllowRemoveSendPosition = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "needToSendDetails":
                                    // For these boolean names the default argument given to
                                    // GetBool is true, even where InitialiseClassVariables starts
                                    // the field at false, as it does for needToSendDetails.
                                    EmployeeParametersDto.NeedToSendDetails = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "gmtTime":
                                    // The time zone text is stored exactly as read, with no
                                    // conversion.
                                    EmployeeParametersDto.GmtTime = dr["value"].ToString();
                                    break;
                                case "requiredApprovalMovementsOutsideSchedule":
                                    if (!EmployeeParametersDto.DifferentParameters) break;
                                    EmployeeParametersDto.RequiredApprovalMovementsOutsideSchedule = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "rejectedMovementsOutsideScheduleCreateMovementOnSchedule":
                                    if (!EmployeeParametersDto.DifferentParameters) break;
                                    EmployeeParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "allowOfflineMovements":
                                    EmployeeParametersDto.AllowOfflineMovements = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                // Each movement-count flag is set independently; nothing here
                                // prevents several of them from being true together.
                                case "mandatoryToMake2Movements":
                                    EmployeeParametersDto.MandatoryToMake2Movements = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "mandatoryToMake4Movements":
                                    EmployeeParametersDto.MandatoryToMake4Movements = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "sendDriveStatus":
                                    EmployeeParametersDto.SendDriveStatus = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "mandatoryChooseTask":
                                    EmployeeParametersDto.MandatoryChooseTask = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "oneMoveADay":
                                    EmployeeParametersDto.OneMoveADay = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "twoMovesADay":
                                    EmployeeParametersDto.TwoMovesADay = SharedUtils.GetBool(dr["value"], true);
                                    break;
                                case "fourMovesADay":
                                    EmployeeParametersDto.FourMovesADay = SharedUtils.GetBool(dr["value"], true);
                                    break;
                            }
                        }
                    }
                }
                // Package settings are loaded only when the caller asks for them, the global
                // UseHourPackage switch is on and the employee's own hoursPackage column is true;
                // in every other case HoursPackage stays false.
                if (loadPackageHours)
                {
                    if (_logic.Parameters.ParametersDto.UseHourPackage)
                    {
                        // The employee column is read only after the global switch passes, so with
                        // the global switch off every employee is treated as having no hour
                        // package.
                        EmployeeParametersDto.HoursPackage = SharedUtils.GetBool(drEmployee["hoursPackage"], false);
                        // Per-employee package rows are read only when the employee also has
                        // differentPackageHoursConfigurations; without it, the global values
                        // copied at initialisation remain.
                        if (EmployeeParametersDto.HoursPackage && EmployeeParametersDto.DifferentPackageHoursConfigurations)
                        {
                            // Queried with the same id as the parameter rows above.
                            var dtEmployeePackageHours = _logic.DbMethods.getEmployeesPackageHours(idEmployees);
                            if (dtEmployeePackageHours != null && dtEmployeePackageHours.Rows.Count > 0)
                            {
                                // Uses the same name/value scheme as the parameter rows: unknown
                                // names are skipped and later duplicates overwrite earlier ones.
                                foreach (DataRow dr in dtEmployeePackageHours.Rows)
                                {
                                    switch (dr["name"].ToString())
                                    {
                                        case "hoursPackageAutomaticallyApproved":
                                            // Every boolean and numeric case passes the matching
                                            // global value as the default argument to GetBool or
                                            // GetInt, rather than the current DTO value.
                                            EmployeeParametersDto.HoursPackageAutomaticallyApproved = SharedUtils.GetBool(dr["value"],_logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved);
                                            break;
                                        case "hoursPackageNegativeValues":
                                            EmployeeParametersDto.HoursPackageNegativeValues = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HoursPackageNegativeValues);
                                            break;
                                        case "hourPackageDayToUse":
                                            // Day lists are copied as raw text; LoadPackageHourDay
                                            // later searches this text.
                                            EmployeeParametersDto.HourPackageDayToUse = dr["value"].ToString();
                                            break;
                                        case "hourPackageDayToUseNegative":
                                            EmployeeParametersDto.HourPackageDayToUseNegative = dr["value"].ToString();
                                            break;
                                        case "hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork":
                                            EmployeeParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork = SharedUtils.GetBool(dr["value"],_logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork);
                                            break;
                                        case "hourPackageUseAutomaticallyAbsences":
                                            EmployeeParametersDto.HourPackageUseAutomaticallyAbsences = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences);
                                            break;
                                        case "hourPackageUseAutomaticallyDelays":
                                            EmployeeParametersDto.HourPackageUseAutomaticallyDelays = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays);
                                            break;
                                        case "hourPackagePermitDiscountFullDayOfAbsence":
                                            EmployeeParametersDto.HourPackagePermitDiscountFullDayOfAbsence = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence);
                                            break;
                                        // These three names begin with an upper-case letter,
                                        // unlike the others. Because the switch compares exactly,
                                        // the stored names must use that same case to match.
                                        case "HourPackageMaxDayMinutes":
                                            EmployeeParametersDto.HourPackageMaxDayMinutes = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxDayMinutes);
                                            break;
                                        case "HourPackageMaxMonthMinutes":
                                            EmployeeParametersDto.HourPackageMaxMonthMinutes = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes);
                                            break;
                                        case "HourPackageMaxMonthPass":
                                            EmployeeParametersDto.HourPackageMaxMonthPass = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxMonthPass);
                                            break;
                                        case "hourPackageMinDayMinutes":
                                            EmployeeParametersDto.HourPackageMinDayMinutes = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMinDayMinutes);
                                            break;
                                        case "hourPackageFullDayHoliday":
                                            EmployeeParametersDto.HourPackageFullDayHoliday = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageFullDayHoliday);
                                            break;
                                        case "hourPackageNotCountNightWork":
                                            EmployeeParametersDto.HourPackageNotCountNightWork = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageNotCountNightWork);
                                            break;
                                        case "hourPackageFirstToExtraHours":
                                            EmployeeParametersDto.HourPackageFirstToExtraHours = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageFirstToExtraHours);
                                            break;
                                        case "hourPackageFirstToPackageHours":
                                            EmployeeParametersDto.HourPackageFirstToPackageHours = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageFirstToPackageHours);
                                            break;
                                        case "hoursPackagePercent":
                                            EmployeeParametersDto.HoursPackagePercent = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HoursPackagePercent);
                                            break;
                                        case "hourPackageMaxQuarterPass":
                                            EmployeeParametersDto.HourPackageMaxQuarterPass = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxQuarterPass);
                                            break;
                                        case "hourPackageMaxDayMinutesNegative":
                                            EmployeeParametersDto.HourPackageMaxDayMinutesNegative = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxDayMinutesNegative);
                                            break;
                                        case "hourPackageMaxMonthMinutesNegative":
                                            EmployeeParametersDto.HourPackageMaxMonthMinutesNegative = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageMaxMonthMinutesNegative);
                                            break;
                                        case "hourPackageNumberOfMinutesToAccumulateForEachExtraHours":
                                            EmployeeParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours);
                                            break;
                                        case "hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours":
                                            // Also kept as raw text, like the day lists above.
                                            EmployeeParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = dr["value"].ToString();
                                            break;
                                        case "hourPackageOnlyUnroundedTimeOfExtraHoursCounts":
                                            EmployeeParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts);
                                            break;
                                        case "hourPackageFirstHourPercentage":
                                            EmployeeParametersDto.HourPackageFirstHourPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageFirstHourPercentage);
                                            break;
                                        case "hourPackageSecondHourPercentage":
                                            EmployeeParametersDto.HourPackageSecondHourPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageSecondHourPercentage);
                                            break;
                                        case "hourPackageThirdHourPercentage":
                                            EmployeeParametersDto.HourPackageThirdHourPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageThirdHourPercentage);
                                            break;
                                        case "hourPackageSaturdayPercentage":
                                            EmployeeParametersDto.HourPackageSaturdayPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageSaturdayPercentage);
                                            break;
                                        case "hourPackageSundayPercentage":
                                            EmployeeParametersDto.HourPackageSundayPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageSundayPercentage);
                                            break;
                                        case "hourPackageHolidayPercentage":
                                            EmployeeParametersDto.HourPackageHolidayPercentage = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageHolidayPercentage);
                                            break;
                                        case "hourPackageNeedEmployeeJustification":
                                            EmployeeParametersDto.HourPackageNeedEmployeeJustification = SharedUtils.GetBool(dr["value"], _logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification);
                                            break;
                                        case "hourPackageHolidayFixedValue":
                                            EmployeeParametersDto.HourPackageHolidayFixedValue = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageHolidayFixedValue);
                                            break;
                                        case "hourPackageHolidayMinTimeToUseFixedValue":
                                            EmployeeParametersDto.HourPackageHolidayMinTimeToUseFixedValue = SharedUtils.GetInt(dr["value"], _logic.Parameters.ParametersDto.HourPackageHolidayMinTimeToUseFixedValue);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the functions list for the user's role
        /// </summary>
        /// <returns></returns>
        public List<FunctionsDto> GetUserRolesAndParameters(string idUser)
        {
            // Any exception ends in a null return: an empty or null role table, a missing column,
            // or an idFunctions value that Guid.Parse cannot read. An empty list instead means the
            // role has no mobile functions.
            try
            {
                var lstReports = new List<FunctionsDto>();
                // This empty table is replaced in both branches below.
                DataTable tableFuntionsRole = new DataTable();
                

                //Get user role
                var tableRole = _logic.DbMethods.GetUserRoles(idUser);
                //Get permissions
                if (tableRole.Rows[0]["idRoles"].ToString()== Oids.oidRolesAdmin)
                {
                    // Only the first role row is considered. A user whose role id equals
                    // Oids.oidRolesAdmin gets every mobile function; any other role gets only the
                    // functions linked to it.
                    tableFuntionsRole = _logic.DbMethods.GetAllFunctionsMobile();
                }
                else
                {
                    tableFuntionsRole = _logic.DbMethods.GetRoleFunctionsMobile(tableRole.Rows[0]["idRoles"].ToString());
                }

                // A null or empty function table produces an empty list, not null.
                if (tableFuntionsRole != null && tableFuntionsRole.Rows.Count > 0)
                {
                    for (var i = 0; i < tableFuntionsRole.Rows.Count; i++)
                    {
                        // One entry is added per row, in the order the query returned them. A
                        // single idFunctions value that is not a valid Guid string makes the whole
                        // call return null.
                        lstReports.Add(new FunctionsDto()
                        {
                            idFunctions = Guid.Parse(tableFuntionsRole.Rows[i]["idFunctions"].ToString()),
                            name = tableFuntionsRole.Rows[i]["name"].ToString(),
                            description = tableFuntionsRole.Rows[i]["description"].ToString()
                        }
                        );
                    }
                }

                return lstReports;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and callers must handle the null result.
                Log.Error("Error getting parameter value: " + ex.Message);
                return null;
            }
        }

    }
}
