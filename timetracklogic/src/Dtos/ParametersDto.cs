/*
 * Holds a flat set of configuration values as public auto-properties, with no methods, validation
 * or links between them, so callers read and assign each one directly. The properties come in two
 * runs. The earlier ones have no initializer and start at the language defaults: false, zero, or
 * null for strings. The final run gives explicit starting values, and these apply only when an
 * instance is built through the parameterless constructor. Any rule that ties two settings
 * together is not enforced by this class.
 */
using System;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// Makes instances eligible for the .NET runtime formatters. It has no bearing on JSON or XML
    /// serializers, which work from the public properties either way.
    /// </summary>
    [Serializable]
    public class ParametersDto
    {
        /// <summary>
        /// This is an int, not a DateTime, and it starts at zero. The class gives zero no special
        /// meaning.
        /// </summary>
        public int SyncDevicesDate { get; set; }
        public int VerifyDataBaseConnection { get; set; }
        public int AuthenticationTryPermited { get; set; }
        public bool WebAccess { get; set; }
        /// <summary>
        /// The strings from here through CompanyEmail, and ManageIRS, have no initializer and so
        /// start as null. The strings in the final run start empty instead, so code that reads
        /// these must allow for null.
        /// </summary>
        public string DefaultLookAndFeel { get; set; }
        public bool DiscountExtraHoursOnWorkHours { get; set; }
        public string CompanyLogo { get; set; }
        public string CompanyName { get; set; }
        public string CompanyNIF { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyZipCode { get; set; }
        public string CompanyCity { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyFax { get; set; }
        public string CompanyCountry { get; set; }
        public string CompanyEmail { get; set; }
        public string ManageIRS { get; set; }
        public bool IgnoreHolidays { get; set; }
        public bool AutomaticAnalyseMovs { get; set; }
        public bool AutomaticOutOnDayEnd { get; set; }
        public bool SundayFaultsFD { get; set; }
        public bool GprsModule { get; set; }
        public bool GenerateExceptionsOnExtraHours { get; set; }
        public bool ScheduleEntryAndExitHourFixed { get; set; }
        public bool HiddeExtraHoursOnDayWithSchedule { get; set; }
        /// <summary>
        /// Extra-hour rounding is spread over this flag, RoundParamExtraHours and
        /// RoundExtraHoursUp. All are independent booleans, so any combination can be set.
        /// </summary>
        public bool RoundExtraHours { get; set; }
        public bool RemoveLunchHour { get; set; }
        public bool RemoveLunchHourIsent { get; set; }
        public bool CheckMovsOnInit { get; set; }
        public bool AutomaticRecalcData { get; set; }
        public bool ShowOnlyOneMovDay { get; set; }
        public bool AllVacationsMarked { get; set; }
        public int PreferenceTimeLimit { get; set; }
        public int SwitchTimeLimit { get; set; }
        public bool DefaultHourPackage { get; set; }
        public bool UseHourPackage { get; set; }
        /// <summary>
        /// The hour-package limits are plain ints that start at zero. No range check is made, so
        /// negative values are stored as given.
        /// </summary>
        public int HourPackageMaxDayMinutes { get; set; }
        public int HourPackageMaxMonthMinutes { get; set; }
        public int HourPackageMaxMonthPass { get; set; }
        public int HourPackageMaxQuarterPass { get; set; }
        public bool HourPackageUseAutomaticallyAbsences { get; set; }
        public bool HourPackageUseAutomaticallyDelays { get; set; }
        /// <summary>
        /// The Sunday options are separate booleans, so the type allows several of them to be true
        /// together. HourPackageFixedValueSundayMinutes keeps its value whether or not
        /// HourPackageFixedValueSunday is set.
        /// </summary>
        public bool HourPackageDifferentValueSunday { get; set; }
        public bool HourPackageFullDaySunday { get; set; }
        public bool HourPackageHalfDaySunday { get; set; }
        public bool HourPackageFixedValueSunday { get; set; }
        public int HourPackageFixedValueSundayMinutes { get; set; }
        public int HourPackageMinDayMinutes { get; set; }
        /// <summary>
        /// HourPackageRoundValuesBlock starts at zero regardless of HourPackageRoundValues.
        /// HourPackageRoundLower and HourPackageRoundHigher are independent, so both, either or
        /// neither may be true.
        /// </summary>
        public bool HourPackageRoundValues { get; set; }
        public int HourPackageRoundValuesBlock { get; set; }
        public bool HourPackageRoundLower { get; set; }
        public bool HourPackageRoundHigher { get; set; }
        public bool HourPackagePermitDiscountFullDayOfAbsence { get; set; }
        public bool HourPackageShowExtraHours { get; set; }
        public bool HourPackageFullDayHoliday { get; set; }
        public bool ExtraHoursDiscountTolerancePeriod { get; set; }
        public bool AbsenceInNotFullWork { get; set; }
        public bool IgnoreExtraHours { get; set; }
        
        /// <summary>
        /// The next flag, with the Breaks suffix, is a separate stored value and is not derived
        /// from this one.
        /// </summary>
        public bool FaultInCaseOfLateEntryOrEarlyExit { get; set; }
        public bool FaultInCaseOfLateEntryOrEarlyExitBreaks { get; set; }

        public bool FaultInCaseOfMissingFixedSchedule { get; set; }

        public bool ToleranceCountToLateEntry { get; set; }
        public bool BreakCountToLateTime { get; set; }
        public bool AllDaysInReports { get; set; }
        public bool DiscountOneHourDinnerAfter20h { get; set; }
        public bool DiscountAbsencesFromExpectedHours { get; set; }
        public bool ShowAddMovimentsPage { get; set; }
        public bool DiscountVacationsIfWork { get; set; }
        public bool HoursPackageAutomaticallyApproved { get; set; }
        public bool HoursPackageNegativeValues { get; set; }
        public int MaxLateMonth { get; set; }
        public bool ShowAbsencesColor { get; set; }
        public bool VacationsWithoutSchedule { get; set; }
        public bool NeedApprovedBySuperior { get; set; }
        /// <summary>
        /// Extra-hour caps for work days, non-work days, week, month and year are stored
        /// separately. Nothing checks that a shorter period's cap fits inside a longer one's.
        /// </summary>
        public int MaxExtraHoursWorkDays { get; set; }
        public int MaxExtraHoursNotWorkDays { get; set; }
        public int MaxExtraHoursWeek { get; set; }
        public int MaxExtraHoursMonth { get; set; }
        public int MaxExtraHoursYear { get; set; }
        public bool ExtraHoursSundayFullTime { get; set; }
        public int TaskManagementIndexType { get; set; }
        public int TaskManagementIndexValue { get; set; }
        public bool PlaySounds { get; set; }
        public bool RoundParamExtraHours { get; set; }
        public bool AutoLoadUSBfingers { get; set; }
        public bool AlwaysDiscountLateTime { get; set; }
        public int MinTimeForExtraHours { get; set; }
        public int HourPackageFirstToExtraHours { get; set; }
        public int HourPackageFirstToPackageHours { get; set; }
        /// <summary>
        /// Percentages here and in the HourPackage...Percentage run below are ints, so fractional
        /// rates cannot be held. Any int is accepted, including negatives and values above 100.
        /// </summary>
        public int HoursPackagePercent { get; set; }
        public bool ExtraHoursOnSundayGoesNormal { get; set; }
        public bool ExtraHoursOnSaturdayGoesNormal { get; set; }
        public bool ExtraHoursOnHolidaysGoesNormal { get; set; }
        public bool TasksAreExportedAsEmployees { get; set; }
        public int ToleranceForAssigningTasksToEmployees { get; set; }
        public bool UseLocalTime { get; set; }
        public bool AllowTaskMode { get; set; }
        /// <summary>
        /// These negative-side limits are independent of HourPackageMaxDayMinutes and
        /// HourPackageMaxMonthMinutes, and nothing keeps the two sides in proportion.
        /// </summary>
        public int HourPackageMaxDayMinutesNegative { get; set; }
        public int HourPackageMaxMonthMinutesNegative { get; set; }
        public bool AllowMultiSelect { get; set; }
        public bool CompensatoryBreakCalculatedThroughRestHoursBetweenShifts { get; set; }
        public int ValueToDiscountFromExtraHours { get; set; }
        public bool IgnoreCoordinates { get; set; }
        public bool RequiredApprovalMovementsOutsideSchedule { get; set; }
        public bool RejectedMovementsOutsideScheduleCreateMovementOnSchedule { get; set; }
        /// <summary>
        /// This int shares most of its name with the string
        /// HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours in the final run. The
        /// two are stored and set apart.
        /// </summary>
        public int HourPackageNumberOfMinutesToAccumulateForEachExtraHours { get; set; }
        public bool HourPackageOnlyUnroundedTimeOfExtraHoursCounts { get; set; }
        public int HourPackageFirstHourPercentage { get; set; }
        public int HourPackageSecondHourPercentage { get; set; }
        public int HourPackageThirdHourPercentage { get; set; }
        public int HourPackageSaturdayPercentage { get; set; }
        public int HourPackageSundayPercentage { get; set; }
        public int HourPackageHolidayPercentage { get; set; }
        public bool AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours { get; set; }
        public bool HourPackageNeedEmployeeJustification { get; set; }
        public int ToleranceNightWork { get; set; }
        public int TimeToRemoveOnDayWithoutSchedule { get; set; }
        public int MinWorkTimeOnDayWithoutScheduleToRemoveTime { get; set; }
        public bool MachinesSelectedInSectorsMovements { get; set; }
        public int HourPackageHolidayFixedValue { get; set; }
        public int HourPackageHolidayMinTimeToUseFixedValue { get; set; }
        public bool RoundExtraHoursUp { get; set; }
        public bool HolidayAsNormalDayIfEmployeeHasSchedule { get; set; }
        public bool OnlyShowToRolesOnlyIsDataDaysWithErrors { get; set; }
        public bool NeedTaskManagementSectorsMovementsApproval { get; set; }
        public bool NeedMobileTaskManagementMovementsApproval { get; set; }
        public int AutomaticallyApproveTaskManagementMovementsAfterXDays { get; set; }
        public bool TimeBeforeOrAfterScheduleAsDayOff { get; set; }
        public bool RequiredObservationOnMobile { get; set; }
        public bool AllowCanteenMode { get; set; }
        public bool AddAbsenceIfNoBreakMovements { get; set; }
        public bool AutomaticMovements { get; set; }
        public bool AutomaticTaskMovements { get; set; }
        public bool AutomaticMovementsInBackGround { get; set; }
        public int MinimumDistanceCheckAutomaticMovements { get; set; }
        public int MinimumTimeCheckAutomaticMovements { get; set; }
        public int MinimumWokTimeToCountMeal { get; set; }
        public int MinimumWokTimeOnDayOffToCountMeal { get; set; }
        public bool AddAbsenceIfBreakLongerThanDuration { get; set; }
        /// <summary>
        /// ApprovalByLevels and its per-kind variants are independent booleans. The per-kind
        /// variants cover vacations, absences, movements, and ApprovalByLevelsExtraHours further
        /// down. The type does not make any per-kind flag depend on the general one.
        /// </summary>
        public bool ApprovalByLevels { get; set; }
        public bool ApprovalByLevelsVacations { get; set; }
        public bool ApprovalByLevelsAbsences { get; set; }
        public bool ApprovalByLevelsMoviments { get; set; }
        public int NumberDaysRaiseApprovalLevel { get; set; }
        /// <summary>
        /// RequiredNumberOfApprovals is only a bool, and the count itself is NumberOfApprovals. The
        /// count keeps whatever value it holds whether or not the flag is set.
        /// </summary>
        public bool RequiredNumberOfApprovals { get; set; }
        public int NumberOfApprovals { get; set; }
        public bool ApprovalVacationsRequired { get; set; }
        public bool ApprovalAbsencesRequired { get; set; }
        public bool ApprovalMovimentsRequired { get; set; }
        public bool ApprovalExtraHoursRequired { get; set; }
        public bool ApprovalNewEmployeesRequired { get; set; }
        public bool ApprovalEditEmployeesRequired { get; set; }
        public bool ApprovalDeleteEmployeesRequired { get; set; }
        public int TimeBetweenAccessMovs { get; set; }
        public bool AutomaticApproveSystemFaults { get; set; }
        public bool WorkHoursOnlyInScheduleTime { get; set; }
        public bool ApprovalLevelUp { get; set; }
        public bool AbsenceInNotApprove { get; set; }
        public bool AccessTimeMovimentWithWorkCode { get; set; }
        public int TimeIgnoreTaskMovs { get; set; }
        public bool AutomaticCloseTask { get; set; }
        public bool AutomaticStartAssiduity { get; set; }
        public bool HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork { get; set; }
        public bool FullEffectiveHours { get; set; }
        public bool IgnoreMovimentsDateGreaterThanToday { get; set; }
        public bool NeedToBeInZoneForMovimentsBeAccepted { get; set; }
        public bool IgnoreSecondsOfMovements { get; set; }
        /// <summary>
        /// LoginAD, ShowActiveDirectoryLoginPage and DefaultDomainName are set independently of one
        /// another.
        /// </summary>
        public bool LoginAD { get; set; }
        public bool SendToCloud { get; set; }
        public bool UseMonitor { get; set; }
        public bool HourPackageNotCountNightWork { get; set; }
        /// <summary>
        /// MinExtraHoursWorkDays is not checked against MaxExtraHoursWorkDays, so a minimum above
        /// the maximum is accepted.
        /// </summary>
        public int MinExtraHoursWorkDays { get; set; }
        public int MaxAbsencesWorkDays { get; set; }
        public bool TypologyExtraHoursOnlyOnDaysWithoutSchedule { get; set; }
        public bool AddMonthlyAbsence { get; set; }
        public bool MovimentsDashboardShowOnlyLastMov { get; set; }
        public int MovimentsDashBoardNumberDays { get; set; }
        /// <summary>
        /// Both start at zero and have no range check, so values outside the days of a month are
        /// stored as given.
        /// </summary>
        public int StartDayOfPeriod { get; set; }
        public int NumberOfDaysToChangePeriod { get; set; }
        public bool AllowEmployeesChangeBackVacations { get; set; }
        /// <summary>
        /// SMTP settings are split. The flags and SmtpTimeout sit here and start false or zero,
        /// while port, server, login, password, email and name are in the final run with explicit
        /// starting values.
        /// </summary>
        public bool SmtpSsl { get; set; }
        public bool SmtpUseCredentials { get; set; }
        public int SmtpTimeout { get; set; }
        /// <summary>
        /// Need2FA, NumberMinutes2FA and the two delivery flags are independent. The type therefore
        /// allows 2FA to be required with neither Send2FAByEmail nor Send2FABySMS set.
        /// </summary>
        public bool Need2FA { get; set; }
        public int NumberMinutes2FA { get; set; }
        public bool Send2FAByEmail { get; set; }
        public bool Send2FABySMS { get; set; }
        public bool SmtpRelay { get; set; }
        public bool SendEmailsInHtml { get; set; }
        public bool PortalUseDemo { get; set; }
        public bool PortalHideExtraHours { get; set; }
        public bool PortalHalfDayVacations { get; set; }
        public bool PortalUnmarkVacations { get; set; }
        public bool PortalShowBirthdays { get; set; }
        public bool PortalShow3NamesBirthday { get; set; }
        public bool PortalOnlyViewPersonalData { get; set; }
        /// <summary>
        /// Each ...AutomaticApprove flag in this run is a separate value that starts false, so none
        /// is on unless it is assigned.
        /// </summary>
        public bool PortalDateBirthAutomaticApprove { get; set; }
        public bool PortalGenderAutomaticApprove { get; set; }
        public bool PortalMaritalStatusAutomaticApprove { get; set; }
        public bool PortalIdentityTicketAutomaticApprove { get; set; }
        public bool PortalIdentityTicketDateAutomaticApprove { get; set; }
        public bool PortalIdentityTicketCityAutomaticApprove { get; set; }
        public bool PortalFiscalNumberAutomaticApprove { get; set; }
        public bool PortalSocialSecurityAutomaticApprove { get; set; }
        public bool PortalPassportNumberAutomaticApprove { get; set; }
        public bool PortalDependenceNumberAutomaticApprove { get; set; }
        public bool PortalNumberOfChildsAutomaticApprove { get; set; }
        public bool PortalNationalityAutomaticApprove { get; set; }
        public bool PortalAcademicDegreeAutomaticApprove { get; set; }
        public bool PortalNibAutomaticApprove { get; set; }
        public bool PortalAddressAutomaticApprove { get; set; }
        public bool PortalPostalCodeAutomaticApprove { get; set; }
        public bool PortalCityAutomaticApprove { get; set; }
        public bool PortalPersonalHousePhoneAutomaticApprove { get; set; }
        public bool PortalPersonalMobilePhoneAutomaticApprove { get; set; }
        public bool PortalPersonalEmailAutomaticApprove { get; set; }
        public bool PortalEmergencyName1AutomaticApprove { get; set; }
        public bool PortalEmergencyPhone1AutomaticApprove { get; set; }
        public bool PortalEmergencyName2AutomaticApprove { get; set; }
        public bool PortalEmergencyPhone2AutomaticApprove { get; set; }
        public bool PortalShowInfoHumanResources { get; set; }
        /// <summary>
        /// The widget flags start false like every bool without an initializer, so a new instance
        /// shows none of them until they are set.
        /// </summary>
        public bool PortalShowWidgetAlerts { get; set; }
        public bool PortalShowWidgetNews { get; set; }
        public bool PortalShowWidgetMoviments { get; set; }
        public bool PortalShowWidgetOccupation { get; set; }
        public bool PortalShowWidgetContingents { get; set; }
        public bool PortalShowWidgetDevices { get; set; }
        public bool PortalShowWidgetMail { get; set; }
        public bool PortalShowWidgetAudit { get; set; }
        public bool PortalShowWidgetComms { get; set; }
        public bool PortalShowWidgetOccupationDevice { get; set; }
        public bool PortalShowWidgetExceptions { get; set; }
        public bool PortalShowWidgetOccupationZones { get; set; }
        public int LimitDepartmentVacations { get; set; }
        public bool TimeMovementsClassifiedWithWorkCode { get; set; }
        public bool ApprovalOlderVacationsRequired { get; set; }
        public bool VacationsDifferentColorsWhenMovements { get; set; }
        public bool VacationsAlertsWhenMovements { get; set; }
        public bool DontAllowCancelApprovedVacations { get; set; }
        public bool ApprovalByLevelsExtraHours { get; set; }
        public bool MovementsInToleranceCountToWork { get; set; }
        public bool ShowExpectedHoursInAllReportDays { get; set; }
        public bool MovementsInBreakToleranceCountToWork { get; set; }
        public bool AllowSelectAllEmployeesInMobileMultipleMovements { get; set; }
        public bool AddAbsencesAndExtraHoursInExemptSchedules { get; set; }
        public int NumberOfMonthsToKeepInEticadataTasksIntegration { get; set; }
        public int IgnoreAllMovimentsBetweenSeconds { get; set; }
        public bool ShowDetailedInformationInOutMobileMovements { get; set; }
        public bool UseScheduleTimeIfMovementsInTolerancePeriod { get; set; }
        public bool RemoveToleranceTimeFromExtraHours { get; set; }
        /// <summary>
        /// Effective work and task work each have their own on flag, Up flag and time int. The time
        /// ints start at zero whether or not rounding is switched on.
        /// </summary>
        public bool RoundEffectiveWork { get; set; }
        public bool RoundEffectiveWorkUp { get; set; }
        public int RoundEffectiveWorkTime { get; set; }
        public bool RoundTaskWork { get; set; }
        public bool RoundTaskWorkUp { get; set; }
        public int RoundTaskWorkTime { get; set; }
        public bool ShowActiveDirectoryLoginPage { get; set; }
        public bool ShowRhNumberInsteadNumberOnReports { get; set; }
        public bool AllowToSendWarningsToAll { get; set; }
        public bool EmployeesOnlyEditWarningsCreatedByThem { get; set; }
        public bool OnlyAppearWarningsCreatedAndSentToEmployee { get; set; }
        public bool ToleranceTimeDoesNotCountToEffectiveHours { get; set; }
        public bool ShowEmployeesDepartmentInAllReports { get; set; }
        public bool AllowMultipleTasksSimultaneously { get; set; }
        public bool RequiredMaterialRequestOptions { get; set; }
        public int NumberDaysToJustifyAbsences { get; set; }
        public bool AddFullDayAbsenceOnMaxLate { get; set; }




        /// <summary>
        /// From here to the end, each property has an initializer that runs when an instance is
        /// constructed. A serializer that later assigns a property replaces the starting value; one
        /// that omits it leaves the starting value in place. TimeBetweenMovs starts at 5, while
        /// TimeBetweenAccessMovs starts at zero.
        /// </summary>
        public int TimeBetweenMovs { get; set; } = 5;
        public int VacationsDays { get; set; } = 22;
        public string VacationsCode { get; set; } = "";
        /// <summary>
        /// GprsPort and ServerPort start at fixed non-zero values rather than zero.
        /// </summary>
        public int GprsPort { get; set; } = 4368;
        /// <summary>
        /// TimeCheckMovs, HourToChangeDay, DoNotCountExtraHoursBefore, ExtraHourNightShift and
        /// ExtraHourNightShiftEnd all start at the same fixed date at midnight. Two of them left
        /// unset therefore compare as equal.
        /// </summary>
        public DateTime TimeCheckMovs { get; set; } = new DateTime(2000, 1, 1);
        public DateTime HourToChangeDay { get; set; } = new DateTime(2000, 1, 1);
        public int NrTryConnectionDevices { get; set; } = 3;
        public int ScalesPublishDay { get; set; } = 1;
        public int ServerPort { get; set; } = 8217;
        public string HourPackageDayToUse { get; set; } = "";
        public string HourPackageDayToUseNegative { get; set; } = "";
        public string BalanceType { get; set; } = "";
        public string NightWorkCode { get; set; } = "";
        public DateTime DoNotCountExtraHoursBefore { get; set; } = new DateTime(2000, 1, 1);
        public DateTime ExtraHourNightShift { get; set; } = new DateTime(2000, 1, 1);
        public DateTime ExtraHourNightShiftEnd { get; set; } = new DateTime(2000, 1, 1);
        /// <summary>
        /// The server address is held as a plain string, so no address format is checked on
        /// assignment.
        /// </summary>
        public string IpServer { get; set; } = "127.0.0.1";
        public int TimeToCheckOnStart { get; set; } = 10;
        public string PathBackupDB { get; set; } = "";
        public string DBName { get; set; } = "";
        /// <summary>
        /// This is stored as a string shaped like a Windows time zone identifier, not as a
        /// TimeZoneInfo. An unknown name is therefore not detected when it is assigned.
        /// </summary>
        public string GmtTime { get; set; } = "GMT Standard Time";
        public string DefaultSchedule { get; set; } = "";
        public string HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours { get; set; } = "";
        /// <summary>
        /// The colour settings here and below are plain strings that start empty. No colour format
        /// is enforced.
        /// </summary>
        public string VacationsTextColor { get; set; } = "";
        public string VacationsBackColor { get; set; } = "";
        public string DescriptionToAppearInDaysWithoutSchedule { get; set; } = "";

        public string WeekendsBackColor { get; set; } = "";
        public string WeekendsTextColor { get; set; } = "";
        public string HolidaysBackColor { get; set; } = "";
        public string HolidaysTextColor { get; set; } = "";
        public string ExceptionsBackColor { get; set; } = "";
        public string ExceptionsTextColor { get; set; } = "";
        public string ApprovalsBackColor { get; set; } = "";
        public string ApprovalsTextColor { get; set; } = "";
        /// <summary>
        /// Starts at 25, the standard SMTP port, and is set independently of SmtpSsl.
        /// </summary>
        public int SmtpPort { get; set; } = 25;
        public string SmtpServer { get; set; } = "";
        public string SmtpLogin { get; set; } = "";
        public string SmtpPassword { get; set; } = "";
        public string SmtpEmail { get; set; } = "";
        public string SmtpName { get; set; } = "";
        /// <summary>
        /// Stored as raw text. Nothing in this class compiles it or checks that it is a valid
        /// regular expression.
        /// </summary>
        public string PortalPasswordRegex { get; set; } = "";
        public string VacationsTextColorWhenMovements { get; set; } = "";
        public string VacationsBackColorWhenMovements { get; set; } = "";
        public string CustomReportHeaderText { get; set; } = "";
        /// <summary>
        /// Starts at a date far later than every other DateTime starting value in this class.
        /// </summary>
        public DateTime DateOfNextProofOfLife { get; set; } = new DateTime(2999, 1, 1);
        public string DefaultDomainName { get; set; } = "";
        /// <summary>
        /// ShowBirthdayInformation and DefaultShowPopupsVacations are the only booleans here that
        /// start true. PortalShowBirthdays, by contrast, starts false and is independent of
        /// ShowBirthdayInformation.
        /// </summary>
        public bool ShowBirthdayInformation { get; set; } = true;
        public bool DefaultShowPopupsVacations { get; set; } = true;
        /// <summary>
        /// Starts at 1 rather than zero, as ScalesPublishDay does.
        /// </summary>
        public int FirstDayOfProcessingExtraHoursUntilAndAfterLimit { get; set; } = 1;
    }
}
