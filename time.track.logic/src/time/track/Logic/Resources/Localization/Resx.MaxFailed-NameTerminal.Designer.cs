namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string MaxFailedAccessAttemptsBeforeLockout {
            get {
                return ResourceManager.GetString("MaxFailedAccessAttemptsBeforeLockout", resourceCulture);
            }
        }
        
        public static string MaxFunc {
            get {
                return ResourceManager.GetString("MaxFunc", resourceCulture);
            }
        }
        
        public static string Maximum_file_size {
            get {
                return ResourceManager.GetString("Maximum_file_size", resourceCulture);
            }
        }
        
        public static string MaximumAmountPerMonthMinutes {
            get {
                return ResourceManager.GetString("MaximumAmountPerMonthMinutes", resourceCulture);
            }
        }
        
        public static string MaximumAmountPerMonthMinutesInfo {
            get {
                return ResourceManager.GetString("MaximumAmountPerMonthMinutesInfo", resourceCulture);
            }
        }
        
        public static string MaximumAmountPerMonthMinutesNegative {
            get {
                return ResourceManager.GetString("MaximumAmountPerMonthMinutesNegative", resourceCulture);
            }
        }
        
        public static string MaximumCapacity {
            get {
                return ResourceManager.GetString("MaximumCapacity", resourceCulture);
            }
        }
        
        public static string MaximumDuration {
            get {
                return ResourceManager.GetString("MaximumDuration", resourceCulture);
            }
        }
        
        public static string MaximumDurationMinutes {
            get {
                return ResourceManager.GetString("MaximumDurationMinutes", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursNotWorkingDays {
            get {
                return ResourceManager.GetString("MaximumExtraHoursNotWorkingDays", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursNotWorkingDaysInfo {
            get {
                return ResourceManager.GetString("MaximumExtraHoursNotWorkingDaysInfo", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerMonth {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerMonth", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerMonthInfo {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerMonthInfo", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerWeek {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerWeek", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerWeekInfo {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerWeekInfo", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerYear {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerYear", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursPerYearInfo {
            get {
                return ResourceManager.GetString("MaximumExtraHoursPerYearInfo", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursWorkingDays {
            get {
                return ResourceManager.GetString("MaximumExtraHoursWorkingDays", resourceCulture);
            }
        }
        
        public static string MaximumExtraHoursWorkingDaysInfo {
            get {
                return ResourceManager.GetString("MaximumExtraHoursWorkingDaysInfo", resourceCulture);
            }
        }
        
        public static string MaximumNumberOfEmployees {
            get {
                return ResourceManager.GetString("MaximumNumberOfEmployees", resourceCulture);
            }
        }
        
        public static string MaximumOfEmployees {
            get {
                return ResourceManager.GetString("MaximumOfEmployees", resourceCulture);
            }
        }
        
        public static string MaximumTimeToCountPerDayMinutes {
            get {
                return ResourceManager.GetString("MaximumTimeToCountPerDayMinutes", resourceCulture);
            }
        }
        
        public static string MaximumTimeToCountPerDayMinutesInfo {
            get {
                return ResourceManager.GetString("MaximumTimeToCountPerDayMinutesInfo", resourceCulture);
            }
        }
        
        public static string MaximumTimeToCountPerDayMinutesNegative {
            get {
                return ResourceManager.GetString("MaximumTimeToCountPerDayMinutesNegative", resourceCulture);
            }
        }
        
        public static string MaximumUserCount {
            get {
                return ResourceManager.GetString("MaximumUserCount", resourceCulture);
            }
        }
        
        public static string MaximumUserCount_Description {
            get {
                return ResourceManager.GetString("MaximumUserCount_Description", resourceCulture);
            }
        }
        
        public static string MaximumUserCount_Error_Detail {
            get {
                return ResourceManager.GetString("MaximumUserCount_Error_Detail", resourceCulture);
            }
        }
        
        public static string MaximumUserCount_Error_Message {
            get {
                return ResourceManager.GetString("MaximumUserCount_Error_Message", resourceCulture);
            }
        }
        
        public static string MaxMinutesAuth {
            get {
                return ResourceManager.GetString("MaxMinutesAuth", resourceCulture);
            }
        }
        
        public static string MaxMinutesAuthInfo {
            get {
                return ResourceManager.GetString("MaxMinutesAuthInfo", resourceCulture);
            }
        }
        
        public static string MaxMonthlyBalanceMinutes {
            get {
                return ResourceManager.GetString("MaxMonthlyBalanceMinutes", resourceCulture);
            }
        }
        
        public static string MaxNoCollaborators {
            get {
                return ResourceManager.GetString("MaxNoCollaborators", resourceCulture);
            }
        }
        
        public static string MaxNoOfEmployees {
            get {
                return ResourceManager.GetString("MaxNoOfEmployees", resourceCulture);
            }
        }
        
        public static string MaxNumberVisitors {
            get {
                return ResourceManager.GetString("MaxNumberVisitors", resourceCulture);
            }
        }
        
        public static string MaxOfEmployees {
            get {
                return ResourceManager.GetString("MaxOfEmployees", resourceCulture);
            }
        }
        
        public static string MaxValue {
            get {
                return ResourceManager.GetString("MaxValue", resourceCulture);
            }
        }
        
        public static string May {
            get {
                return ResourceManager.GetString("May", resourceCulture);
            }
        }
        
        public static string May3 {
            get {
                return ResourceManager.GetString("May3", resourceCulture);
            }
        }
        
        public static string MealAllowance {
            get {
                return ResourceManager.GetString("MealAllowance", resourceCulture);
            }
        }
        
        public static string MealCount {
            get {
                return ResourceManager.GetString("MealCount", resourceCulture);
            }
        }
        
        public static string MEDIDATA {
            get {
                return ResourceManager.GetString("MEDIDATA", resourceCulture);
            }
        }
        
        public static string medium {
            get {
                return ResourceManager.GetString("medium", resourceCulture);
            }
        }
        
        public static string MediumHigh {
            get {
                return ResourceManager.GetString("MediumHigh", resourceCulture);
            }
        }
        
        public static string Members {
            get {
                return ResourceManager.GetString("Members", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string Message1 {
            get {
                return ResourceManager.GetString("Message1", resourceCulture);
            }
        }
        
        public static string MessageBody {
            get {
                return ResourceManager.GetString("MessageBody", resourceCulture);
            }
        }
        
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        public static string Messages1 {
            get {
                return ResourceManager.GetString("Messages1", resourceCulture);
            }
        }
        
        public static string META4 {
            get {
                return ResourceManager.GetString("META4", resourceCulture);
            }
        }
        
        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        public static string MhtFile {
            get {
                return ResourceManager.GetString("MhtFile", resourceCulture);
            }
        }
        
        public static string MicrosoftExcelWorkbook {
            get {
                return ResourceManager.GetString("MicrosoftExcelWorkbook", resourceCulture);
            }
        }
        
        public static string Middle {
            get {
                return ResourceManager.GetString("Middle", resourceCulture);
            }
        }
        
        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        public static string MinEntryHour {
            get {
                return ResourceManager.GetString("MinEntryHour", resourceCulture);
            }
        }
        
        public static string MinExitHour {
            get {
                return ResourceManager.GetString("MinExitHour", resourceCulture);
            }
        }
        
        public static string MinExtraHoursWorkDays {
            get {
                return ResourceManager.GetString("MinExtraHoursWorkDays", resourceCulture);
            }
        }
        
        public static string MinExtraHoursWorkDaysInfo {
            get {
                return ResourceManager.GetString("MinExtraHoursWorkDaysInfo", resourceCulture);
            }
        }
        
        public static string MinFunc {
            get {
                return ResourceManager.GetString("MinFunc", resourceCulture);
            }
        }
        
        public static string Minimal {
            get {
                return ResourceManager.GetString("Minimal", resourceCulture);
            }
        }
        
        public static string MinimalImportUsers {
            get {
                return ResourceManager.GetString("MinimalImportUsers", resourceCulture);
            }
        }
        
        public static string Minimized {
            get {
                return ResourceManager.GetString("Minimized", resourceCulture);
            }
        }
        
        public static string MinimumDuration {
            get {
                return ResourceManager.GetString("MinimumDuration", resourceCulture);
            }
        }
        
        public static string MinimumDurationMinutes {
            get {
                return ResourceManager.GetString("MinimumDurationMinutes", resourceCulture);
            }
        }
        
        public static string MinimumImportUsers {
            get {
                return ResourceManager.GetString("MinimumImportUsers", resourceCulture);
            }
        }
        
        public static string MinimumNumberOfEmployees {
            get {
                return ResourceManager.GetString("MinimumNumberOfEmployees", resourceCulture);
            }
        }
        
        public static string MinimumOfEmployees {
            get {
                return ResourceManager.GetString("MinimumOfEmployees", resourceCulture);
            }
        }
        
        public static string MinimumSpaceReservationTimeToAllowRoomReservation {
            get {
                return ResourceManager.GetString("MinimumSpaceReservationTimeToAllowRoomReservation", resourceCulture);
            }
        }
        
        public static string MinimumWorkTimeToRemoveBreaksOnDaysWithoutTimeMinutes {
            get {
                return ResourceManager.GetString("MinimumWorkTimeToRemoveBreaksOnDaysWithoutTimeMinutes", resourceCulture);
            }
        }
        
        public static string MinimumWorkTimeToRemoveBreaksOnDaysWithoutTimeMinutesInfo {
            get {
                return ResourceManager.GetString("MinimumWorkTimeToRemoveBreaksOnDaysWithoutTimeMinutesInfo", resourceCulture);
            }
        }
        
        public static string MinNoOfEmployees {
            get {
                return ResourceManager.GetString("MinNoOfEmployees", resourceCulture);
            }
        }
        
        public static string MinNumberVisitors {
            get {
                return ResourceManager.GetString("MinNumberVisitors", resourceCulture);
            }
        }
        
        public static string MinOfEmployees {
            get {
                return ResourceManager.GetString("MinOfEmployees", resourceCulture);
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string MinutesThatGoToNextMonth {
            get {
                return ResourceManager.GetString("MinutesThatGoToNextMonth", resourceCulture);
            }
        }
        
        public static string MinutesThatGoToNextMonthInfo {
            get {
                return ResourceManager.GetString("MinutesThatGoToNextMonthInfo", resourceCulture);
            }
        }
        
        public static string Minuts {
            get {
                return ResourceManager.GetString("Minuts", resourceCulture);
            }
        }
        
        public static string MinValue {
            get {
                return ResourceManager.GetString("MinValue", resourceCulture);
            }
        }
        
        public static string minWeekHours {
            get {
                return ResourceManager.GetString("minWeekHours", resourceCulture);
            }
        }
        
        public static string Missed {
            get {
                return ResourceManager.GetString("Missed", resourceCulture);
            }
        }
        
        public static string MissedWork {
            get {
                return ResourceManager.GetString("MissedWork", resourceCulture);
            }
        }
        
        public static string Missing {
            get {
                return ResourceManager.GetString("Missing", resourceCulture);
            }
        }
        
        public static string MissingDays {
            get {
                return ResourceManager.GetString("MissingDays", resourceCulture);
            }
        }
        
        public static string MissingMovements {
            get {
                return ResourceManager.GetString("MissingMovements", resourceCulture);
            }
        }
        
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        public static string MobileNo {
            get {
                return ResourceManager.GetString("MobileNo", resourceCulture);
            }
        }
        
        public static string MobilePhone {
            get {
                return ResourceManager.GetString("MobilePhone", resourceCulture);
            }
        }
        
        public static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        public static string ModelNumber {
            get {
                return ResourceManager.GetString("ModelNumber", resourceCulture);
            }
        }
        
        public static string ModePackageHours {
            get {
                return ResourceManager.GetString("ModePackageHours", resourceCulture);
            }
        }
        
        public static string ModuleNotPurchased {
            get {
                return ResourceManager.GetString("ModuleNotPurchased", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string Monday2 {
            get {
                return ResourceManager.GetString("Monday2", resourceCulture);
            }
        }
        
        public static string Monday3 {
            get {
                return ResourceManager.GetString("Monday3", resourceCulture);
            }
        }
        
        public static string Monitor {
            get {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }
        
        public static string MonitorPageView {
            get {
                return ResourceManager.GetString("MonitorPageView", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string month1 {
            get {
                return ResourceManager.GetString("month1", resourceCulture);
            }
        }
        
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        public static string Monthly1 {
            get {
                return ResourceManager.GetString("Monthly1", resourceCulture);
            }
        }
        
        public static string MonthlyBalancesHours {
            get {
                return ResourceManager.GetString("MonthlyBalancesHours", resourceCulture);
            }
        }
        
        public static string MonthlyDaysScaleSet {
            get {
                return ResourceManager.GetString("MonthlyDaysScaleSet", resourceCulture);
            }
        }
        
        public static string MonthlyDelayTolerance {
            get {
                return ResourceManager.GetString("MonthlyDelayTolerance", resourceCulture);
            }
        }
        
        public static string MonthlyEmployeeScale {
            get {
                return ResourceManager.GetString("MonthlyEmployeeScale", resourceCulture);
            }
        }
        
        public static string MonthlyEntrys {
            get {
                return ResourceManager.GetString("MonthlyEntrys", resourceCulture);
            }
        }
        
        public static string MonthlyExemptTolerance {
            get {
                return ResourceManager.GetString("MonthlyExemptTolerance", resourceCulture);
            }
        }
        
        public static string MonthlyPayment {
            get {
                return ResourceManager.GetString("MonthlyPayment", resourceCulture);
            }
        }
        
        public static string MonthlyPlan {
            get {
                return ResourceManager.GetString("MonthlyPlan", resourceCulture);
            }
        }
        
        public static string MonthlyPlanSuccessfullyAdded {
            get {
                return ResourceManager.GetString("MonthlyPlanSuccessfullyAdded", resourceCulture);
            }
        }
        
        public static string MonthlyPlanSuccessfullyChanged {
            get {
                return ResourceManager.GetString("MonthlyPlanSuccessfullyChanged", resourceCulture);
            }
        }
        
        public static string MonthlyPrice {
            get {
                return ResourceManager.GetString("MonthlyPrice", resourceCulture);
            }
        }
        
        public static string MonthlyScale {
            get {
                return ResourceManager.GetString("MonthlyScale", resourceCulture);
            }
        }
        
        public static string MonthlyScale0 {
            get {
                return ResourceManager.GetString("MonthlyScale0", resourceCulture);
            }
        }
        
        public static string MonthlyScaleAdded {
            get {
                return ResourceManager.GetString("MonthlyScaleAdded", resourceCulture);
            }
        }
        
        public static string MonthlyScaleChanged {
            get {
                return ResourceManager.GetString("MonthlyScaleChanged", resourceCulture);
            }
        }
        
        public static string MonthlyScales {
            get {
                return ResourceManager.GetString("MonthlyScales", resourceCulture);
            }
        }
        
        public static string MonthlyScalesManagement {
            get {
                return ResourceManager.GetString("MonthlyScalesManagement", resourceCulture);
            }
        }
        
        public static string MonthlyScaleSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("MonthlyScaleSuccessfullyUpdated", resourceCulture);
            }
        }
        
        public static string MonthlySummary {
            get {
                return ResourceManager.GetString("MonthlySummary", resourceCulture);
            }
        }
        
        public static string MonthlyTimeFree {
            get {
                return ResourceManager.GetString("MonthlyTimeFree", resourceCulture);
            }
        }
        
        public static string MonthlyView {
            get {
                return ResourceManager.GetString("MonthlyView", resourceCulture);
            }
        }
        
        public static string MonthlyWorkingHours {
            get {
                return ResourceManager.GetString("MonthlyWorkingHours", resourceCulture);
            }
        }
        
        public static string MonthlyWorkResume {
            get {
                return ResourceManager.GetString("MonthlyWorkResume", resourceCulture);
            }
        }
        
        public static string MonthlyWorkScale {
            get {
                return ResourceManager.GetString("MonthlyWorkScale", resourceCulture);
            }
        }
        
        public static string MonthOfTheSchedule {
            get {
                return ResourceManager.GetString("MonthOfTheSchedule", resourceCulture);
            }
        }
        
        public static string MonthReport {
            get {
                return ResourceManager.GetString("MonthReport", resourceCulture);
            }
        }
        
        public static string MonthResume {
            get {
                return ResourceManager.GetString("MonthResume", resourceCulture);
            }
        }
        
        public static string MonthSummary {
            get {
                return ResourceManager.GetString("MonthSummary", resourceCulture);
            }
        }
        
        public static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        public static string MotionDashboard {
            get {
                return ResourceManager.GetString("MotionDashboard", resourceCulture);
            }
        }
        
        public static string MotionEntryReportPageView {
            get {
                return ResourceManager.GetString("MotionEntryReportPageView", resourceCulture);
            }
        }
        
        public static string Motive {
            get {
                return ResourceManager.GetString("Motive", resourceCulture);
            }
        }
        
        public static string MousePointer {
            get {
                return ResourceManager.GetString("MousePointer", resourceCulture);
            }
        }
        
        public static string MoveEditPanel {
            get {
                return ResourceManager.GetString("MoveEditPanel", resourceCulture);
            }
        }
        
        public static string Movement {
            get {
                return ResourceManager.GetString("Movement", resourceCulture);
            }
        }
        
        public static string MovementAddedSuccessfully {
            get {
                return ResourceManager.GetString("MovementAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovementAddedWithSucessDoYouWishToAddMoreMovements {
            get {
                return ResourceManager.GetString("MovementAddedWithSucessDoYouWishToAddMoreMovements", resourceCulture);
            }
        }
        
        public static string MovementAssiduity {
            get {
                return ResourceManager.GetString("MovementAssiduity", resourceCulture);
            }
        }
        
        public static string MovementClassificationDefinedInTheDevice {
            get {
                return ResourceManager.GetString("MovementClassificationDefinedInTheDevice", resourceCulture);
            }
        }
        
        public static string MovementDate {
            get {
                return ResourceManager.GetString("MovementDate", resourceCulture);
            }
        }
        
        public static string MovementDateEmployeeAddedPageMovimentsPin {
            get {
                return ResourceManager.GetString("MovementDateEmployeeAddedPageMovimentsPin", resourceCulture);
            }
        }
        
        public static string MovementDirection {
            get {
                return ResourceManager.GetString("MovementDirection", resourceCulture);
            }
        }
        
        public static string MovementEditedSuccessfully {
            get {
                return ResourceManager.GetString("MovementEditedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovementEmployeeDate {
            get {
                return ResourceManager.GetString("MovementEmployeeDate", resourceCulture);
            }
        }
        
        public static string MovementForEmployee0WithDate1 {
            get {
                return ResourceManager.GetString("MovementForEmployee0WithDate1", resourceCulture);
            }
        }
        
        public static string MovementImportedSuccessfully {
            get {
                return ResourceManager.GetString("MovementImportedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovementInAbsence {
            get {
                return ResourceManager.GetString("MovementInAbsence", resourceCulture);
            }
        }
        
        public static string MovementNotImportedNoEmployee {
            get {
                return ResourceManager.GetString("MovementNotImportedNoEmployee", resourceCulture);
            }
        }
        
        public static string MovementNotImportedNoTask {
            get {
                return ResourceManager.GetString("MovementNotImportedNoTask", resourceCulture);
            }
        }
        
        public static string MovementNotYetImported {
            get {
                return ResourceManager.GetString("MovementNotYetImported", resourceCulture);
            }
        }
        
        public static string MovementNumber {
            get {
                return ResourceManager.GetString("MovementNumber", resourceCulture);
            }
        }
        
        public static string MovementOf {
            get {
                return ResourceManager.GetString("MovementOf", resourceCulture);
            }
        }
        
        public static string MovementRecordedTheDayAfterTheDateOfTheAbstract {
            get {
                return ResourceManager.GetString("MovementRecordedTheDayAfterTheDateOfTheAbstract", resourceCulture);
            }
        }
        
        public static string MovementRecordedTheDayAfterTheDateOfTheAbstract1 {
            get {
                return ResourceManager.GetString("MovementRecordedTheDayAfterTheDateOfTheAbstract1", resourceCulture);
            }
        }
        
        public static string MovementRegistrationPageDisplayed {
            get {
                return ResourceManager.GetString("MovementRegistrationPageDisplayed", resourceCulture);
            }
        }
        
        public static string Movements {
            get {
                return ResourceManager.GetString("Movements", resourceCulture);
            }
        }
        
        public static string MovementsAddedSuccessfully {
            get {
                return ResourceManager.GetString("MovementsAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovementsByZone {
            get {
                return ResourceManager.GetString("MovementsByZone", resourceCulture);
            }
        }
        
        public static string MovementsConsultation {
            get {
                return ResourceManager.GetString("MovementsConsultation", resourceCulture);
            }
        }
        
        public static string MovementsHistory {
            get {
                return ResourceManager.GetString("MovementsHistory", resourceCulture);
            }
        }
        
        public static string MovementsInBreakToleranceCountToWork {
            get {
                return ResourceManager.GetString("MovementsInBreakToleranceCountToWork", resourceCulture);
            }
        }
        
        public static string MovementsInBreakToleranceCountToWorkInfo {
            get {
                return ResourceManager.GetString("MovementsInBreakToleranceCountToWorkInfo", resourceCulture);
            }
        }
        
        public static string MovementsInToleranceCountToWork {
            get {
                return ResourceManager.GetString("MovementsInToleranceCountToWork", resourceCulture);
            }
        }
        
        public static string MovementsInToleranceCountToWorkInfo {
            get {
                return ResourceManager.GetString("MovementsInToleranceCountToWorkInfo", resourceCulture);
            }
        }
        
        public static string MovementsMinimalTime {
            get {
                return ResourceManager.GetString("MovementsMinimalTime", resourceCulture);
            }
        }
        
        public static string MovementsMinimalTimeMinutes {
            get {
                return ResourceManager.GetString("MovementsMinimalTimeMinutes", resourceCulture);
            }
        }
        
        public static string MovementsMinimalTimeMinutesInfo {
            get {
                return ResourceManager.GetString("MovementsMinimalTimeMinutesInfo", resourceCulture);
            }
        }
        
        public static string MovementsOfTheDay {
            get {
                return ResourceManager.GetString("MovementsOfTheDay", resourceCulture);
            }
        }
        
        public static string MovementsPerDeviceWeekly {
            get {
                return ResourceManager.GetString("MovementsPerDeviceWeekly", resourceCulture);
            }
        }
        
        public static string MovementsReclassified {
            get {
                return ResourceManager.GetString("MovementsReclassified", resourceCulture);
            }
        }
        
        public static string MovementsToAdd {
            get {
                return ResourceManager.GetString("MovementsToAdd", resourceCulture);
            }
        }
        
        public static string MovementsToApprove {
            get {
                return ResourceManager.GetString("MovementsToApprove", resourceCulture);
            }
        }
        
        public static string MovementToDateEmployee {
            get {
                return ResourceManager.GetString("MovementToDateEmployee", resourceCulture);
            }
        }
        
        public static string MovementToDateEmployeePageForgottenMarkings {
            get {
                return ResourceManager.GetString("MovementToDateEmployeePageForgottenMarkings", resourceCulture);
            }
        }
        
        public static string MovementType {
            get {
                return ResourceManager.GetString("MovementType", resourceCulture);
            }
        }
        
        public static string MovesDeletedSuccessfully {
            get {
                return ResourceManager.GetString("MovesDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovesPageView {
            get {
                return ResourceManager.GetString("MovesPageView", resourceCulture);
            }
        }
        
        public static string MovesSavedSuccessfully {
            get {
                return ResourceManager.GetString("MovesSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string MovesToAdd {
            get {
                return ResourceManager.GetString("MovesToAdd", resourceCulture);
            }
        }
        
        public static string MoveTenantsOfEdition {
            get {
                return ResourceManager.GetString("MoveTenantsOfEdition", resourceCulture);
            }
        }
        
        public static string MoveTenantsOfEditionDescription {
            get {
                return ResourceManager.GetString("MoveTenantsOfEditionDescription", resourceCulture);
            }
        }
        
        public static string MoveTenantsToAnotherEdition {
            get {
                return ResourceManager.GetString("MoveTenantsToAnotherEdition", resourceCulture);
            }
        }
        
        public static string MoveTenantsToAnotherEditionStartedNotification {
            get {
                return ResourceManager.GetString("MoveTenantsToAnotherEditionStartedNotification", resourceCulture);
            }
        }
        
        public static string MovimentAccess {
            get {
                return ResourceManager.GetString("MovimentAccess", resourceCulture);
            }
        }
        
        public static string MovimentsDashBoardNumberDays {
            get {
                return ResourceManager.GetString("MovimentsDashBoardNumberDays", resourceCulture);
            }
        }
        
        public static string MovimentsDashBoardNumberDaysInfo {
            get {
                return ResourceManager.GetString("MovimentsDashBoardNumberDaysInfo", resourceCulture);
            }
        }
        
        public static string MovimentsDashboardShowOnlyLastMov {
            get {
                return ResourceManager.GetString("MovimentsDashboardShowOnlyLastMov", resourceCulture);
            }
        }
        
        public static string MovimentsDashboardShowOnlyLastMovInfo {
            get {
                return ResourceManager.GetString("MovimentsDashboardShowOnlyLastMovInfo", resourceCulture);
            }
        }
        
        public static string MovimentsExport {
            get {
                return ResourceManager.GetString("MovimentsExport", resourceCulture);
            }
        }
        
        public static string MuctChooseVisitorToAssoc {
            get {
                return ResourceManager.GetString("MuctChooseVisitorToAssoc", resourceCulture);
            }
        }
        
        public static string MultiAperturePrintPlacement {
            get {
                return ResourceManager.GetString("MultiAperturePrintPlacement", resourceCulture);
            }
        }
        
        public static string MultiCardSlot {
            get {
                return ResourceManager.GetString("MultiCardSlot", resourceCulture);
            }
        }
        
        public static string MultiCombinationAperture {
            get {
                return ResourceManager.GetString("MultiCombinationAperture", resourceCulture);
            }
        }
        
        public static string Multiple_moviments {
            get {
                return ResourceManager.GetString("Multiple_moviments", resourceCulture);
            }
        }
        
        public static string MultiplePages {
            get {
                return ResourceManager.GetString("MultiplePages", resourceCulture);
            }
        }
        
        public static string MultiplyHours {
            get {
                return ResourceManager.GetString("MultiplyHours", resourceCulture);
            }
        }
        
        public static string MustAddEmployee {
            get {
                return ResourceManager.GetString("MustAddEmployee", resourceCulture);
            }
        }
        
        public static string MustAreConnected {
            get {
                return ResourceManager.GetString("MustAreConnected", resourceCulture);
            }
        }
        
        public static string MustBeConnected {
            get {
                return ResourceManager.GetString("MustBeConnected", resourceCulture);
            }
        }
        
        public static string MustChooseDevice {
            get {
                return ResourceManager.GetString("MustChooseDevice", resourceCulture);
            }
        }
        
        public static string MustChooseEvent {
            get {
                return ResourceManager.GetString("MustChooseEvent", resourceCulture);
            }
        }
        
        public static string MustChooseOneUser {
            get {
                return ResourceManager.GetString("MustChooseOneUser", resourceCulture);
            }
        }
        
        public static string MustChooseOneVisitorUser {
            get {
                return ResourceManager.GetString("MustChooseOneVisitorUser", resourceCulture);
            }
        }
        
        public static string MustChoosePoint {
            get {
                return ResourceManager.GetString("MustChoosePoint", resourceCulture);
            }
        }
        
        public static string MustChooseTaskToConvert {
            get {
                return ResourceManager.GetString("MustChooseTaskToConvert", resourceCulture);
            }
        }
        
        public static string MustChooseType {
            get {
                return ResourceManager.GetString("MustChooseType", resourceCulture);
            }
        }
        
        public static string MustChooseTypeToAssign {
            get {
                return ResourceManager.GetString("MustChooseTypeToAssign", resourceCulture);
            }
        }
        
        public static string MustReopenPageToTakeEffect {
            get {
                return ResourceManager.GetString("MustReopenPageToTakeEffect", resourceCulture);
            }
        }
        
        public static string MustSelectAtLeastOneUserToBelongToTheGroup {
            get {
                return ResourceManager.GetString("MustSelectAtLeastOneUserToBelongToTheGroup", resourceCulture);
            }
        }
        
        public static string MustSelectTypeService {
            get {
                return ResourceManager.GetString("MustSelectTypeService", resourceCulture);
            }
        }
        
        public static string MySettings {
            get {
                return ResourceManager.GetString("MySettings", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string name1 {
            get {
                return ResourceManager.GetString("name1", resourceCulture);
            }
        }
        
        public static string Name2 {
            get {
                return ResourceManager.GetString("Name2", resourceCulture);
            }
        }
        
        public static string NameAccessZone {
            get {
                return ResourceManager.GetString("NameAccessZone", resourceCulture);
            }
        }
        
        public static string NameApprover {
            get {
                return ResourceManager.GetString("NameApprover", resourceCulture);
            }
        }
        
        public static string NameDepend {
            get {
                return ResourceManager.GetString("NameDepend", resourceCulture);
            }
        }
        
        public static string NameEliminator {
            get {
                return ResourceManager.GetString("NameEliminator", resourceCulture);
            }
        }
        
        public static string NameFunc {
            get {
                return ResourceManager.GetString("NameFunc", resourceCulture);
            }
        }
        
        public static string NameOfTheCostCenter {
            get {
                return ResourceManager.GetString("NameOfTheCostCenter", resourceCulture);
            }
        }
        
        public static string NameOfTheLocation {
            get {
                return ResourceManager.GetString("NameOfTheLocation", resourceCulture);
            }
        }
        
        public static string NameOfThoseWhoPlacedTheRequest {
            get {
                return ResourceManager.GetString("NameOfThoseWhoPlacedTheRequest", resourceCulture);
            }
        }
        
        public static string NameSurname {
            get {
                return ResourceManager.GetString("NameSurname", resourceCulture);
            }
        }
        
        public static string NameTerminal {
            get {
                return ResourceManager.GetString("NameTerminal", resourceCulture);
            }
        }
    }
}
