namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        
        public static string DailyPlans {
            get {
                return ResourceManager.GetString("DailyPlans", resourceCulture);
            }
        }
        
        public static string DailyPlanSequentialClear {
            get {
                return ResourceManager.GetString("DailyPlanSequentialClear", resourceCulture);
            }
        }
        
        public static string DailyPlanSuccessfullyAdded {
            get {
                return ResourceManager.GetString("DailyPlanSuccessfullyAdded", resourceCulture);
            }
        }
        
        public static string DailyPrice {
            get {
                return ResourceManager.GetString("DailyPrice", resourceCulture);
            }
        }
        
        public static string DailySchedule {
            get {
                return ResourceManager.GetString("DailySchedule", resourceCulture);
            }
        }
        
        public static string DailySchedules {
            get {
                return ResourceManager.GetString("DailySchedules", resourceCulture);
            }
        }
        
        public static string DailyScheduleVisitorsPageView {
            get {
                return ResourceManager.GetString("DailyScheduleVisitorsPageView", resourceCulture);
            }
        }
        
        public static string DailySportsSchedulePageView {
            get {
                return ResourceManager.GetString("DailySportsSchedulePageView", resourceCulture);
            }
        }
        
        public static string DailyStatistics {
            get {
                return ResourceManager.GetString("DailyStatistics", resourceCulture);
            }
        }
        
        public static string DailySummary {
            get {
                return ResourceManager.GetString("DailySummary", resourceCulture);
            }
        }
        
        public static string DailySummaryByEmployee {
            get {
                return ResourceManager.GetString("DailySummaryByEmployee", resourceCulture);
            }
        }
        
        public static string DailySummaryByEmployeeMovements {
            get {
                return ResourceManager.GetString("DailySummaryByEmployeeMovements", resourceCulture);
            }
        }
        
        public static string DailySummaryByEmployeeWeekly {
            get {
                return ResourceManager.GetString("DailySummaryByEmployeeWeekly", resourceCulture);
            }
        }
        
        public static string DailySummaryOfPackageHours {
            get {
                return ResourceManager.GetString("DailySummaryOfPackageHours", resourceCulture);
            }
        }
        
        public static string DailySummaryWithZones {
            get {
                return ResourceManager.GetString("DailySummaryWithZones", resourceCulture);
            }
        }
        
        public static string DailyWorkHours {
            get {
                return ResourceManager.GetString("DailyWorkHours", resourceCulture);
            }
        }
        
        public static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        public static string Dashboard1 {
            get {
                return ResourceManager.GetString("Dashboard1", resourceCulture);
            }
        }
        
        public static string DashboardDemo_Note_Info {
            get {
                return ResourceManager.GetString("DashboardDemo_Note_Info", resourceCulture);
            }
        }
        
        public static string DashboardDemo_Note_Title {
            get {
                return ResourceManager.GetString("DashboardDemo_Note_Title", resourceCulture);
            }
        }
        
        public static string DashboardFilters {
            get {
                return ResourceManager.GetString("DashboardFilters", resourceCulture);
            }
        }
        
        public static string DashboardHeaderInfo {
            get {
                return ResourceManager.GetString("DashboardHeaderInfo", resourceCulture);
            }
        }
        
        public static string DashboardNoteForMpaVersion {
            get {
                return ResourceManager.GetString("DashboardNoteForMpaVersion", resourceCulture);
            }
        }
        
        public static string DashboardNoteForSpaVersion {
            get {
                return ResourceManager.GetString("DashboardNoteForSpaVersion", resourceCulture);
            }
        }
        
        public static string DashboardPageView {
            get {
                return ResourceManager.GetString("DashboardPageView", resourceCulture);
            }
        }
        
        public static string DashboardPreferences {
            get {
                return ResourceManager.GetString("DashboardPreferences", resourceCulture);
            }
        }
        
        public static string DashboardSampleStatistics {
            get {
                return ResourceManager.GetString("DashboardSampleStatistics", resourceCulture);
            }
        }
        
        public static string DashboardSampleStatisticsHelpText {
            get {
                return ResourceManager.GetString("DashboardSampleStatisticsHelpText", resourceCulture);
            }
        }
        
        public static string DashboardSportPageView {
            get {
                return ResourceManager.GetString("DashboardSportPageView", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string DataAccessDataBaseAccessTrack {
            get {
                return ResourceManager.GetString("DataAccessDataBaseAccessTrack", resourceCulture);
            }
        }
        
        public static string DataAccessToPhcDatabase {
            get {
                return ResourceManager.GetString("DataAccessToPhcDatabase", resourceCulture);
            }
        }
        
        public static string DataAddedSuccessfully {
            get {
                return ResourceManager.GetString("DataAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string DataAnalysis {
            get {
                return ResourceManager.GetString("DataAnalysis", resourceCulture);
            }
        }
        
        public static string DataAssignPageView {
            get {
                return ResourceManager.GetString("DataAssignPageView", resourceCulture);
            }
        }
        
        public static string DataAtribs {
            get {
                return ResourceManager.GetString("DataAtribs", resourceCulture);
            }
        }
        
        public static string DataAttribsAutomaticInOut {
            get {
                return ResourceManager.GetString("DataAttribsAutomaticInOut", resourceCulture);
            }
        }
        
        public static string DataAttribsAutomaticInOutNotChecked {
            get {
                return ResourceManager.GetString("DataAttribsAutomaticInOutNotChecked", resourceCulture);
            }
        }
        
        public static string DataAttribsCategoryProfessional {
            get {
                return ResourceManager.GetString("DataAttribsCategoryProfessional", resourceCulture);
            }
        }
        
        public static string DataAttribsCompetences {
            get {
                return ResourceManager.GetString("DataAttribsCompetences", resourceCulture);
            }
        }
        
        public static string DataAttribsDepartment {
            get {
                return ResourceManager.GetString("DataAttribsDepartment", resourceCulture);
            }
        }
        
        public static string DataAttribsGender {
            get {
                return ResourceManager.GetString("DataAttribsGender", resourceCulture);
            }
        }
        
        public static string DataAttribsLeaders {
            get {
                return ResourceManager.GetString("DataAttribsLeaders", resourceCulture);
            }
        }
        
        public static string DataAttribsMarital {
            get {
                return ResourceManager.GetString("DataAttribsMarital", resourceCulture);
            }
        }
        
        public static string DataAttribsPackageHours {
            get {
                return ResourceManager.GetString("DataAttribsPackageHours", resourceCulture);
            }
        }
        
        public static string DataAttribsPackageHoursChecked {
            get {
                return ResourceManager.GetString("DataAttribsPackageHoursChecked", resourceCulture);
            }
        }
        
        public static string DataAttribsParameters {
            get {
                return ResourceManager.GetString("DataAttribsParameters", resourceCulture);
            }
        }
        
        public static string DataAttribsParametersNotChecked {
            get {
                return ResourceManager.GetString("DataAttribsParametersNotChecked", resourceCulture);
            }
        }
        
        public static string DataAttribsSchedule {
            get {
                return ResourceManager.GetString("DataAttribsSchedule", resourceCulture);
            }
        }
        
        public static string DataAttribsTasks {
            get {
                return ResourceManager.GetString("DataAttribsTasks", resourceCulture);
            }
        }
        
        public static string DataAttribsTasksPermit {
            get {
                return ResourceManager.GetString("DataAttribsTasksPermit", resourceCulture);
            }
        }
        
        public static string DataAttribsTraining {
            get {
                return ResourceManager.GetString("DataAttribsTraining", resourceCulture);
            }
        }
        
        public static string DataAttribsVacations {
            get {
                return ResourceManager.GetString("DataAttribsVacations", resourceCulture);
            }
        }
        
        public static string DataAttribsZones {
            get {
                return ResourceManager.GetString("DataAttribsZones", resourceCulture);
            }
        }
        
        public static string DataAttribsZonesPermit {
            get {
                return ResourceManager.GetString("DataAttribsZonesPermit", resourceCulture);
            }
        }
        
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        public static string DatabaseAccessData {
            get {
                return ResourceManager.GetString("DatabaseAccessData", resourceCulture);
            }
        }
        
        public static string DatabaseBackup {
            get {
                return ResourceManager.GetString("DatabaseBackup", resourceCulture);
            }
        }
        
        public static string DatabaseConnection {
            get {
                return ResourceManager.GetString("DatabaseConnection", resourceCulture);
            }
        }
        
        public static string DatabaseConnectionEstablishedSuccessfully {
            get {
                return ResourceManager.GetString("DatabaseConnectionEstablishedSuccessfully", resourceCulture);
            }
        }
        
        public static string DatabaseConnectionStatus {
            get {
                return ResourceManager.GetString("DatabaseConnectionStatus", resourceCulture);
            }
        }
        
        public static string DatabaseConnectionString {
            get {
                return ResourceManager.GetString("DatabaseConnectionString", resourceCulture);
            }
        }
        
        public static string DatabaseEncryption {
            get {
                return ResourceManager.GetString("DatabaseEncryption", resourceCulture);
            }
        }
        
        public static string DatabaseFileNotValidNpleaseSelectAnother {
            get {
                return ResourceManager.GetString("DatabaseFileNotValidNpleaseSelectAnother", resourceCulture);
            }
        }
        
        public static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        public static string DataCalculationIsOver {
            get {
                return ResourceManager.GetString("DataCalculationIsOver", resourceCulture);
            }
        }
        
        public static string DataChangesWithSuccess {
            get {
                return ResourceManager.GetString("DataChangesWithSuccess", resourceCulture);
            }
        }
        
        public static string DataEnteredInThisFormWillBeLostDoYouWantToContinue {
            get {
                return ResourceManager.GetString("DataEnteredInThisFormWillBeLostDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string DataForTheCurrentYear {
            get {
                return ResourceManager.GetString("DataForTheCurrentYear", resourceCulture);
            }
        }
        
        public static string DataFrom {
            get {
                return ResourceManager.GetString("DataFrom", resourceCulture);
            }
        }
        
        public static string DataNotSavedSuccessfully {
            get {
                return ResourceManager.GetString("DataNotSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string DataRequest {
            get {
                return ResourceManager.GetString("DataRequest", resourceCulture);
            }
        }
        
        public static string DataSavedSuccessfully {
            get {
                return ResourceManager.GetString("DataSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string DataSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("DataSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string DataToConsult {
            get {
                return ResourceManager.GetString("DataToConsult", resourceCulture);
            }
        }
        
        public static string DataUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("DataUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string Date1 {
            get {
                return ResourceManager.GetString("Date1", resourceCulture);
            }
        }
        
        public static string DateAdded {
            get {
                return ResourceManager.GetString("DateAdded", resourceCulture);
            }
        }
        
        public static string DateAndTimePickers {
            get {
                return ResourceManager.GetString("DateAndTimePickers", resourceCulture);
            }
        }
        
        public static string DateApproval {
            get {
                return ResourceManager.GetString("DateApproval", resourceCulture);
            }
        }
        
        public static string DateBirth {
            get {
                return ResourceManager.GetString("DateBirth", resourceCulture);
            }
        }
        
        public static string dateBirth1 {
            get {
                return ResourceManager.GetString("dateBirth1", resourceCulture);
            }
        }
        
        public static string DateCannotBeSubsequentToCurrentDate {
            get {
                return ResourceManager.GetString("DateCannotBeSubsequentToCurrentDate", resourceCulture);
            }
        }
        
        public static string DateDeletion {
            get {
                return ResourceManager.GetString("DateDeletion", resourceCulture);
            }
        }
        
        public static string DateEndMovement {
            get {
                return ResourceManager.GetString("DateEndMovement", resourceCulture);
            }
        }
        
        public static string DateFormatShort {
            get {
                return ResourceManager.GetString("DateFormatShort", resourceCulture);
            }
        }
        
        public static string DateHour {
            get {
                return ResourceManager.GetString("DateHour", resourceCulture);
            }
        }
        
        public static string DateMovementApprovedForEmployee {
            get {
                return ResourceManager.GetString("DateMovementApprovedForEmployee", resourceCulture);
            }
        }
        
        public static string DateMovimentForEmployee {
            get {
                return ResourceManager.GetString("DateMovimentForEmployee", resourceCulture);
            }
        }
        
        public static string DateOccurrence {
            get {
                return ResourceManager.GetString("DateOccurrence", resourceCulture);
            }
        }
        
        public static string DateOfBirthCannotBeSubsequentToCurrentDate {
            get {
                return ResourceManager.GetString("DateOfBirthCannotBeSubsequentToCurrentDate", resourceCulture);
            }
        }
        
        public static string DateOfBirthMustBePriorToEntryDate {
            get {
                return ResourceManager.GetString("DateOfBirthMustBePriorToEntryDate", resourceCulture);
            }
        }
        
        public static string DateOfChange {
            get {
                return ResourceManager.GetString("DateOfChange", resourceCulture);
            }
        }
        
        public static string DateOfIssue {
            get {
                return ResourceManager.GetString("DateOfIssue", resourceCulture);
            }
        }
        
        public static string DateOfIssueOfIdentityCard {
            get {
                return ResourceManager.GetString("DateOfIssueOfIdentityCard", resourceCulture);
            }
        }
        
        public static string DateOfLastProofOfLife {
            get {
                return ResourceManager.GetString("DateOfLastProofOfLife", resourceCulture);
            }
        }
        
        public static string DateOfNextLifeTest {
            get {
                return ResourceManager.GetString("DateOfNextLifeTest", resourceCulture);
            }
        }
        
        public static string DateOfProofOfLife {
            get {
                return ResourceManager.GetString("DateOfProofOfLife", resourceCulture);
            }
        }
        
        public static string DateOfRegistration {
            get {
                return ResourceManager.GetString("DateOfRegistration", resourceCulture);
            }
        }
        
        public static string DatePublicServiceEntry {
            get {
                return ResourceManager.GetString("DatePublicServiceEntry", resourceCulture);
            }
        }
        
        public static string DateRange {
            get {
                return ResourceManager.GetString("DateRange", resourceCulture);
            }
        }
        
        public static string DateRange1 {
            get {
                return ResourceManager.GetString("DateRange1", resourceCulture);
            }
        }
        
        public static string DateRecycling {
            get {
                return ResourceManager.GetString("DateRecycling", resourceCulture);
            }
        }
        
        public static string DateRequest {
            get {
                return ResourceManager.GetString("DateRequest", resourceCulture);
            }
        }
        
        public static string DateStartMovement {
            get {
                return ResourceManager.GetString("DateStartMovement", resourceCulture);
            }
        }
        
        public static string DateTracking {
            get {
                return ResourceManager.GetString("DateTracking", resourceCulture);
            }
        }
        
        public static string Datos {
            get {
                return ResourceManager.GetString("Datos", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DayAccumulatedExtraHours {
            get {
                return ResourceManager.GetString("DayAccumulatedExtraHours", resourceCulture);
            }
        }
        
        public static string Daybefore {
            get {
                return ResourceManager.GetString("Daybefore", resourceCulture);
            }
        }
        
        public static string DayCount {
            get {
                return ResourceManager.GetString("DayCount", resourceCulture);
            }
        }
        
        public static string DayHours {
            get {
                return ResourceManager.GetString("DayHours", resourceCulture);
            }
        }
        
        public static string DayNightShiftExtraHours {
            get {
                return ResourceManager.GetString("DayNightShiftExtraHours", resourceCulture);
            }
        }
        
        public static string DayOfMonth {
            get {
                return ResourceManager.GetString("DayOfMonth", resourceCulture);
            }
        }
        
        public static string DayOfMonthAlertWillBeSent {
            get {
                return ResourceManager.GetString("DayOfMonthAlertWillBeSent", resourceCulture);
            }
        }
        
        public static string DayOfWeek {
            get {
                return ResourceManager.GetString("DayOfWeek", resourceCulture);
            }
        }
        
        public static string DayOutOfTheMonth {
            get {
                return ResourceManager.GetString("DayOutOfTheMonth", resourceCulture);
            }
        }
        
        public static string DayResumeWithNightHours {
            get {
                return ResourceManager.GetString("DayResumeWithNightHours", resourceCulture);
            }
        }
        
        public static string DayResumeWithoutSchedule {
            get {
                return ResourceManager.GetString("DayResumeWithoutSchedule", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string Days1 {
            get {
                return ResourceManager.GetString("Days1", resourceCulture);
            }
        }
        
        public static string DaysApproved {
            get {
                return ResourceManager.GetString("DaysApproved", resourceCulture);
            }
        }
        
        public static string DaysEffec {
            get {
                return ResourceManager.GetString("DaysEffec", resourceCulture);
            }
        }
        
        public static string DaysEnd {
            get {
                return ResourceManager.GetString("DaysEnd", resourceCulture);
            }
        }
        
        public static string DaysExtra {
            get {
                return ResourceManager.GetString("DaysExtra", resourceCulture);
            }
        }
        
        public static string DaysHours {
            get {
                return ResourceManager.GetString("DaysHours", resourceCulture);
            }
        }
        
        public static string DaysLowD {
            get {
                return ResourceManager.GetString("DaysLowD", resourceCulture);
            }
        }
        
        public static string DaysMarked {
            get {
                return ResourceManager.GetString("DaysMarked", resourceCulture);
            }
        }
        
        public static string DaysOfPreviousYears {
            get {
                return ResourceManager.GetString("DaysOfPreviousYears", resourceCulture);
            }
        }
        
        public static string DaysOfTheMonth {
            get {
                return ResourceManager.GetString("DaysOfTheMonth", resourceCulture);
            }
        }
        
        public static string DaysOfTheWeek {
            get {
                return ResourceManager.GetString("DaysOfTheWeek", resourceCulture);
            }
        }
        
        public static string DaysOfTheWeekTheAlertIsRepeated {
            get {
                return ResourceManager.GetString("DaysOfTheWeekTheAlertIsRepeated", resourceCulture);
            }
        }
        
        public static string DaysOfTheWeekWhereThePlanIsApplied {
            get {
                return ResourceManager.GetString("DaysOfTheWeekWhereThePlanIsApplied", resourceCulture);
            }
        }
        
        public static string DaysOrHours {
            get {
                return ResourceManager.GetString("DaysOrHours", resourceCulture);
            }
        }
        
        public static string DaysPlanned {
            get {
                return ResourceManager.GetString("DaysPlanned", resourceCulture);
            }
        }
        
        public static string DaysProcessing {
            get {
                return ResourceManager.GetString("DaysProcessing", resourceCulture);
            }
        }
        
        public static string DaysToAddRemove {
            get {
                return ResourceManager.GetString("DaysToAddRemove", resourceCulture);
            }
        }
        
        public static string DaysToExpire {
            get {
                return ResourceManager.GetString("DaysToExpire", resourceCulture);
            }
        }
        
        public static string DaysToRepeat {
            get {
                return ResourceManager.GetString("DaysToRepeat", resourceCulture);
            }
        }
        
        public static string DaysUsingPackageHoursNegative {
            get {
                return ResourceManager.GetString("DaysUsingPackageHoursNegative", resourceCulture);
            }
        }
        
        public static string DaysUsingPackageHoursNegativeInfo {
            get {
                return ResourceManager.GetString("DaysUsingPackageHoursNegativeInfo", resourceCulture);
            }
        }
        
        public static string DaysUsingPackageHoursPositive {
            get {
                return ResourceManager.GetString("DaysUsingPackageHoursPositive", resourceCulture);
            }
        }
        
        public static string DaysUsingPackageHoursPositiveInfo {
            get {
                return ResourceManager.GetString("DaysUsingPackageHoursPositiveInfo", resourceCulture);
            }
        }
        
        public static string DaysWhere {
            get {
                return ResourceManager.GetString("DaysWhere", resourceCulture);
            }
        }
        
        public static string DaysWhereTheParameterNumberOfMinutesToAccumulateForEachOvertimeIsUsed {
            get {
                return ResourceManager.GetString("DaysWhereTheParameterNumberOfMinutesToAccumulateForEachOvertimeIsUsed", resourceCulture);
            }
        }
        
        public static string Daytimes {
            get {
                return ResourceManager.GetString("Daytimes", resourceCulture);
            }
        }
        
        public static string DayUsingPackageHours {
            get {
                return ResourceManager.GetString("DayUsingPackageHours", resourceCulture);
            }
        }
        
        public static string DayUtil {
            get {
                return ResourceManager.GetString("DayUtil", resourceCulture);
            }
        }
        
        public static string DayUtil1 {
            get {
                return ResourceManager.GetString("DayUtil1", resourceCulture);
            }
        }
        
        public static string DbName {
            get {
                return ResourceManager.GetString("DbName", resourceCulture);
            }
        }
        
        public static string DeactiveTenant {
            get {
                return ResourceManager.GetString("DeactiveTenant", resourceCulture);
            }
        }
        
        public static string Debt {
            get {
                return ResourceManager.GetString("Debt", resourceCulture);
            }
        }
        
        public static string Deceased {
            get {
                return ResourceManager.GetString("Deceased", resourceCulture);
            }
        }
        
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        public static string December3 {
            get {
                return ResourceManager.GetString("December3", resourceCulture);
            }
        }
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string Default__all__API {
            get {
                return ResourceManager.GetString("Default (all) API", resourceCulture);
            }
        }
        
        public static string DefaultAccountLockoutDurationAsSeconds {
            get {
                return ResourceManager.GetString("DefaultAccountLockoutDurationAsSeconds", resourceCulture);
            }
        }
        
        public static string DefaultDomainName {
            get {
                return ResourceManager.GetString("DefaultDomainName", resourceCulture);
            }
        }
        
        public static string DefaultFromAddress {
            get {
                return ResourceManager.GetString("DefaultFromAddress", resourceCulture);
            }
        }
        
        public static string DefaultFromDisplayName {
            get {
                return ResourceManager.GetString("DefaultFromDisplayName", resourceCulture);
            }
        }
        
        public static string DefaultFromSenderDisplayName {
            get {
                return ResourceManager.GetString("DefaultFromSenderDisplayName", resourceCulture);
            }
        }
        
        public static string DefaultFromSenderEmailAddress {
            get {
                return ResourceManager.GetString("DefaultFromSenderEmailAddress", resourceCulture);
            }
        }
        
        public static string DefaultGroupForVisitors {
            get {
                return ResourceManager.GetString("DefaultGroupForVisitors", resourceCulture);
            }
        }
        
        public static string DefaultLanguage {
            get {
                return ResourceManager.GetString("DefaultLanguage", resourceCulture);
            }
        }
        
        public static string DefaultRole_Description {
            get {
                return ResourceManager.GetString("DefaultRole_Description", resourceCulture);
            }
        }
        
        public static string DefaultScale {
            get {
                return ResourceManager.GetString("DefaultScale", resourceCulture);
            }
        }
        
        public static string DefaultScaleInfo {
            get {
                return ResourceManager.GetString("DefaultScaleInfo", resourceCulture);
            }
        }
        
        public static string DefetUnit {
            get {
                return ResourceManager.GetString("DefetUnit", resourceCulture);
            }
        }
        
        public static string deficiency {
            get {
                return ResourceManager.GetString("deficiency", resourceCulture);
            }
        }
        
        public static string Deficient {
            get {
                return ResourceManager.GetString("Deficient", resourceCulture);
            }
        }
        
        public static string DefinedPeriodInTimeOfToleranceDoesNotAccountForOvertime {
            get {
                return ResourceManager.GetString("DefinedPeriodInTimeOfToleranceDoesNotAccountForOvertime", resourceCulture);
            }
        }
        
        public static string DefinedPeriodInTimeOfToleranceDoesNotAccountForOvertimeInfo {
            get {
                return ResourceManager.GetString("DefinedPeriodInTimeOfToleranceDoesNotAccountForOvertimeInfo", resourceCulture);
            }
        }
        
        public static string DefineSchedules {
            get {
                return ResourceManager.GetString("DefineSchedules", resourceCulture);
            }
        }
        
        public static string DefineTerminalWithAdministrator {
            get {
                return ResourceManager.GetString("DefineTerminalWithAdministrator", resourceCulture);
            }
        }
        
        public static string DefineTheExportMonthOfAbsences {
            get {
                return ResourceManager.GetString("DefineTheExportMonthOfAbsences", resourceCulture);
            }
        }
        
        public static string Delay {
            get {
                return ResourceManager.GetString("Delay", resourceCulture);
            }
        }
        
        public static string Delayed {
            get {
                return ResourceManager.GetString("Delayed", resourceCulture);
            }
        }
        
        public static string Delayed1 {
            get {
                return ResourceManager.GetString("Delayed1", resourceCulture);
            }
        }
        
        public static string DelayLimitPerMonthMin {
            get {
                return ResourceManager.GetString("DelayLimitPerMonthMin", resourceCulture);
            }
        }
        
        public static string DelayLimitPerMonthMinInfo {
            get {
                return ResourceManager.GetString("DelayLimitPerMonthMinInfo", resourceCulture);
            }
        }
        
        public static string Delays {
            get {
                return ResourceManager.GetString("Delays", resourceCulture);
            }
        }
        
        public static string DelaySummary {
            get {
                return ResourceManager.GetString("DelaySummary", resourceCulture);
            }
        }
        
        public static string DelayTime {
            get {
                return ResourceManager.GetString("DelayTime", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string Delete1 {
            get {
                return ResourceManager.GetString("Delete1", resourceCulture);
            }
        }
        
        public static string DeleteAccessSchedules {
            get {
                return ResourceManager.GetString("DeleteAccessSchedules", resourceCulture);
            }
        }
        
        public static string DeleteAdministrators {
            get {
                return ResourceManager.GetString("DeleteAdministrators", resourceCulture);
            }
        }
        
        public static string DeleteAlertsPageView {
            get {
                return ResourceManager.GetString("DeleteAlertsPageView", resourceCulture);
            }
        }
        
        public static string DeleteAll {
            get {
                return ResourceManager.GetString("DeleteAll", resourceCulture);
            }
        }
        
        public static string DeleteAllAdministratorsOfTheTerminal {
            get {
                return ResourceManager.GetString("DeleteAllAdministratorsOfTheTerminal", resourceCulture);
            }
        }
        
        public static string DeleteAllFacesV2 {
            get {
                return ResourceManager.GetString("DeleteAllFacesV2", resourceCulture);
            }
        }
        
        public static string DeleteAllInfoDevice {
            get {
                return ResourceManager.GetString("DeleteAllInfoDevice", resourceCulture);
            }
        }
        
        public static string DeleteAllPalms {
            get {
                return ResourceManager.GetString("DeleteAllPalms", resourceCulture);
            }
        }
        
        public static string DeleteAllPhotos {
            get {
                return ResourceManager.GetString("DeleteAllPhotos", resourceCulture);
            }
        }
        
        public static string DeleteAssocVisitor {
            get {
                return ResourceManager.GetString("DeleteAssocVisitor", resourceCulture);
            }
        }
        
        public static string DeleteBytes {
            get {
                return ResourceManager.GetString("DeleteBytes", resourceCulture);
            }
        }
        
        public static string DeleteCardAssocOtherEmployee {
            get {
                return ResourceManager.GetString("DeleteCardAssocOtherEmployee", resourceCulture);
            }
        }
        
        public static string DeleteCity {
            get {
                return ResourceManager.GetString("DeleteCity", resourceCulture);
            }
        }
        
        public static string DeleteCountry {
            get {
                return ResourceManager.GetString("DeleteCountry", resourceCulture);
            }
        }
        
        public static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        public static string deleted1 {
            get {
                return ResourceManager.GetString("deleted1", resourceCulture);
            }
        }
        
        public static string DeletedAbsenceForEmployee0WithDate1OfType2 {
            get {
                return ResourceManager.GetString("DeletedAbsenceForEmployee0WithDate1OfType2", resourceCulture);
            }
        }
        
        public static string DeleteDailyPlan {
            get {
                return ResourceManager.GetString("DeleteDailyPlan", resourceCulture);
            }
        }
        
        public static string DeleteData {
            get {
                return ResourceManager.GetString("DeleteData", resourceCulture);
            }
        }
        
        public static string DeleteDepartment {
            get {
                return ResourceManager.GetString("DeleteDepartment", resourceCulture);
            }
        }
        
        public static string DeleteDeviceAdmins {
            get {
                return ResourceManager.GetString("DeleteDeviceAdmins", resourceCulture);
            }
        }
        
        public static string DeleteDeviceMovesAfterEachImport {
            get {
                return ResourceManager.GetString("DeleteDeviceMovesAfterEachImport", resourceCulture);
            }
        }
        
        public static string DeleteDeviceTimes {
            get {
                return ResourceManager.GetString("DeleteDeviceTimes", resourceCulture);
            }
        }
        
        public static string DeletedForEmployee0HisHer1 {
            get {
                return ResourceManager.GetString("DeletedForEmployee0HisHer1", resourceCulture);
            }
        }
        
        public static string DeletedMonthlyScale {
            get {
                return ResourceManager.GetString("DeletedMonthlyScale", resourceCulture);
            }
        }
        
        public static string DeletedMoveForEmployee0WithDate1 {
            get {
                return ResourceManager.GetString("DeletedMoveForEmployee0WithDate1", resourceCulture);
            }
        }
        
        public static string DeletedSuccessfullyPersonalized {
            get {
                return ResourceManager.GetString("DeletedSuccessfullyPersonalized", resourceCulture);
            }
        }
        
        public static string DeleteDuplicateRecords {
            get {
                return ResourceManager.GetString("DeleteDuplicateRecords", resourceCulture);
            }
        }
        
        public static string DeletedUserDevice {
            get {
                return ResourceManager.GetString("DeletedUserDevice", resourceCulture);
            }
        }
        
        public static string DeleteEmployee {
            get {
                return ResourceManager.GetString("DeleteEmployee", resourceCulture);
            }
        }
        
        public static string DeleteEmployeeAndAllTheirData {
            get {
                return ResourceManager.GetString("DeleteEmployeeAndAllTheirData", resourceCulture);
            }
        }
        
        public static string DeleteEmployeeAndAllTheirDataInfo {
            get {
                return ResourceManager.GetString("DeleteEmployeeAndAllTheirDataInfo", resourceCulture);
            }
        }
        
        public static string DeleteEmployeePreferences {
            get {
                return ResourceManager.GetString("DeleteEmployeePreferences", resourceCulture);
            }
        }
        
        public static string DeleteEmployees {
            get {
                return ResourceManager.GetString("DeleteEmployees", resourceCulture);
            }
        }
        
        public static string DeleteFaces {
            get {
                return ResourceManager.GetString("DeleteFaces", resourceCulture);
            }
        }
        
        public static string DeleteFingerprints {
            get {
                return ResourceManager.GetString("DeleteFingerprints", resourceCulture);
            }
        }
        
        public static string DeleteGroup {
            get {
                return ResourceManager.GetString("DeleteGroup", resourceCulture);
            }
        }
        
        public static string DeleteImportedData {
            get {
                return ResourceManager.GetString("DeleteImportedData", resourceCulture);
            }
        }
        
        public static string DeleteImportEmployees {
            get {
                return ResourceManager.GetString("DeleteImportEmployees", resourceCulture);
            }
        }
        
        public static string DeleteLastByte {
            get {
                return ResourceManager.GetString("DeleteLastByte", resourceCulture);
            }
        }
    }
}
