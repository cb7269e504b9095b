namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string WasReadCardNo {
            get {
                return ResourceManager.GetString("WasReadCardNo", resourceCulture);
            }
        }
        
        public static string WasSuccessfullyEliminated {
            get {
                return ResourceManager.GetString("WasSuccessfullyEliminated", resourceCulture);
            }
        }
        
        public static string Waste {
            get {
                return ResourceManager.GetString("Waste", resourceCulture);
            }
        }
        
        public static string weak {
            get {
                return ResourceManager.GetString("weak", resourceCulture);
            }
        }
        
        public static string WebAuthentication {
            get {
                return ResourceManager.GetString("WebAuthentication", resourceCulture);
            }
        }
        
        public static string WebModule {
            get {
                return ResourceManager.GetString("WebModule", resourceCulture);
            }
        }
        
        public static string WebPage {
            get {
                return ResourceManager.GetString("WebPage", resourceCulture);
            }
        }
        
        public static string WebSite {
            get {
                return ResourceManager.GetString("WebSite", resourceCulture);
            }
        }
        
        public static string WebSiteLogs {
            get {
                return ResourceManager.GetString("WebSiteLogs", resourceCulture);
            }
        }
        
        public static string WebSiteLogsHeaderInfo {
            get {
                return ResourceManager.GetString("WebSiteLogsHeaderInfo", resourceCulture);
            }
        }
        
        public static string WeCanNotFindThePage {
            get {
                return ResourceManager.GetString("WeCanNotFindThePage", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string Wednesday2 {
            get {
                return ResourceManager.GetString("Wednesday2", resourceCulture);
            }
        }
        
        public static string Wednesday3 {
            get {
                return ResourceManager.GetString("Wednesday3", resourceCulture);
            }
        }
        
        public static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        public static string Weekday {
            get {
                return ResourceManager.GetString("Weekday", resourceCulture);
            }
        }
        
        public static string WeekdaysToApply {
            get {
                return ResourceManager.GetString("WeekdaysToApply", resourceCulture);
            }
        }
        
        public static string Weekend {
            get {
                return ResourceManager.GetString("Weekend", resourceCulture);
            }
        }
        
        public static string WeekendsBackColor {
            get {
                return ResourceManager.GetString("WeekendsBackColor", resourceCulture);
            }
        }
        
        public static string WeekendsBackColorInfo {
            get {
                return ResourceManager.GetString("WeekendsBackColorInfo", resourceCulture);
            }
        }
        
        public static string WeekendsTextColor {
            get {
                return ResourceManager.GetString("WeekendsTextColor", resourceCulture);
            }
        }
        
        public static string WeekendsTextColorInfo {
            get {
                return ResourceManager.GetString("WeekendsTextColorInfo", resourceCulture);
            }
        }
        
        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
        
        public static string Weekly1 {
            get {
                return ResourceManager.GetString("Weekly1", resourceCulture);
            }
        }
        
        public static string WeeklyComplBreakAfter8 {
            get {
                return ResourceManager.GetString("WeeklyComplBreakAfter8", resourceCulture);
            }
        }
        
        public static string WeeklyComplBreakUntil8 {
            get {
                return ResourceManager.GetString("WeeklyComplBreakUntil8", resourceCulture);
            }
        }
        
        public static string WeeklyEntries {
            get {
                return ResourceManager.GetString("WeeklyEntries", resourceCulture);
            }
        }
        
        public static string WeeklyHours {
            get {
                return ResourceManager.GetString("WeeklyHours", resourceCulture);
            }
        }
        
        public static string WeeklyPrice {
            get {
                return ResourceManager.GetString("WeeklyPrice", resourceCulture);
            }
        }
        
        public static string WeeklyReqBreakAfter8 {
            get {
                return ResourceManager.GetString("WeeklyReqBreakAfter8", resourceCulture);
            }
        }
        
        public static string WeeklyReqBreakUntil8 {
            get {
                return ResourceManager.GetString("WeeklyReqBreakUntil8", resourceCulture);
            }
        }
        
        public static string WeeklyScales {
            get {
                return ResourceManager.GetString("WeeklyScales", resourceCulture);
            }
        }
        
        public static string WeeklySchedule {
            get {
                return ResourceManager.GetString("WeeklySchedule", resourceCulture);
            }
        }
        
        public static string WeeklyScheduleCreatedSuccessfully {
            get {
                return ResourceManager.GetString("WeeklyScheduleCreatedSuccessfully", resourceCulture);
            }
        }
        
        public static string WeeklyWork {
            get {
                return ResourceManager.GetString("WeeklyWork", resourceCulture);
            }
        }
        
        public static string WeeklyWorkHours {
            get {
                return ResourceManager.GetString("WeeklyWorkHours", resourceCulture);
            }
        }
        
        public static string WeeklyWorkingHours {
            get {
                return ResourceManager.GetString("WeeklyWorkingHours", resourceCulture);
            }
        }
        
        public static string WeekNumber {
            get {
                return ResourceManager.GetString("WeekNumber", resourceCulture);
            }
        }
        
        public static string WeekOfTheReport {
            get {
                return ResourceManager.GetString("WeekOfTheReport", resourceCulture);
            }
        }
        
        public static string WeekReport {
            get {
                return ResourceManager.GetString("WeekReport", resourceCulture);
            }
        }
        
        public static string WeekRest {
            get {
                return ResourceManager.GetString("WeekRest", resourceCulture);
            }
        }
        
        public static string WeekRest2 {
            get {
                return ResourceManager.GetString("WeekRest2", resourceCulture);
            }
        }
        
        public static string WeekScheduleAttribAudit {
            get {
                return ResourceManager.GetString("WeekScheduleAttribAudit", resourceCulture);
            }
        }
        
        public static string WeekScheduleGroupAttribAudit {
            get {
                return ResourceManager.GetString("WeekScheduleGroupAttribAudit", resourceCulture);
            }
        }
        
        public static string WeekScheduleSentDevice {
            get {
                return ResourceManager.GetString("WeekScheduleSentDevice", resourceCulture);
            }
        }
        
        public static string WeekScheduleVisitorAttribAudit {
            get {
                return ResourceManager.GetString("WeekScheduleVisitorAttribAudit", resourceCulture);
            }
        }
        
        public static string WeekSportSchedulePageView {
            get {
                return ResourceManager.GetString("WeekSportSchedulePageView", resourceCulture);
            }
        }
        
        public static string WeekTimetablePageView {
            get {
                return ResourceManager.GetString("WeekTimetablePageView", resourceCulture);
            }
        }
        
        public static string WeekVisitorsSchedulePageView {
            get {
                return ResourceManager.GetString("WeekVisitorsSchedulePageView", resourceCulture);
            }
        }
        
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        public static string WelcomePage_Info {
            get {
                return ResourceManager.GetString("WelcomePage_Info", resourceCulture);
            }
        }
        
        public static string WelcomePage_Title {
            get {
                return ResourceManager.GetString("WelcomePage_Title", resourceCulture);
            }
        }
        
        public static string WelcomeToScreenLicenseDalbevia {
            get {
                return ResourceManager.GetString("WelcomeToScreenLicenseDalbevia", resourceCulture);
            }
        }
        
        public static string WelcomeToTheApplicationNotificationMessage {
            get {
                return ResourceManager.GetString("WelcomeToTheApplicationNotificationMessage", resourceCulture);
            }
        }
        
        public static string WeRecommendUsingThisOption {
            get {
                return ResourceManager.GetString("WeRecommendUsingThisOption", resourceCulture);
            }
        }
        
        public static string WereDetectedTheFollowingPortsOpen {
            get {
                return ResourceManager.GetString("WereDetectedTheFollowingPortsOpen", resourceCulture);
            }
        }
        
        public static string WereErased {
            get {
                return ResourceManager.GetString("WereErased", resourceCulture);
            }
        }
        
        public static string WereExported {
            get {
                return ResourceManager.GetString("WereExported", resourceCulture);
            }
        }
        
        public static string WereExportedM {
            get {
                return ResourceManager.GetString("WereExportedM", resourceCulture);
            }
        }
        
        public static string WereImported {
            get {
                return ResourceManager.GetString("WereImported", resourceCulture);
            }
        }
        
        public static string WereRemoved {
            get {
                return ResourceManager.GetString("WereRemoved", resourceCulture);
            }
        }
        
        public static string WereUpdated {
            get {
                return ResourceManager.GetString("WereUpdated", resourceCulture);
            }
        }
        
        public static string WhatWillDoneAfterSubscriptionExpiry {
            get {
                return ResourceManager.GetString("WhatWillDoneAfterSubscriptionExpiry", resourceCulture);
            }
        }
        
        public static string WhoApproved {
            get {
                return ResourceManager.GetString("WhoApproved", resourceCulture);
            }
        }
        
        public static string WhoFinished {
            get {
                return ResourceManager.GetString("WhoFinished", resourceCulture);
            }
        }
        
        public static string WhoStarted {
            get {
                return ResourceManager.GetString("WhoStarted", resourceCulture);
            }
        }
        
        public static string WidgetDailySales {
            get {
                return ResourceManager.GetString("WidgetDailySales", resourceCulture);
            }
        }
        
        public static string WidgetDeleteWarningMessage {
            get {
                return ResourceManager.GetString("WidgetDeleteWarningMessage", resourceCulture);
            }
        }
        
        public static string WidgetEditionStatistics {
            get {
                return ResourceManager.GetString("WidgetEditionStatistics", resourceCulture);
            }
        }
        
        public static string WidgetGeneralStats {
            get {
                return ResourceManager.GetString("WidgetGeneralStats", resourceCulture);
            }
        }
        
        public static string WidgetIncomeStatistics {
            get {
                return ResourceManager.GetString("WidgetIncomeStatistics", resourceCulture);
            }
        }
        
        public static string WidgetMemberActivity {
            get {
                return ResourceManager.GetString("WidgetMemberActivity", resourceCulture);
            }
        }
        
        public static string WidgetProfitShare {
            get {
                return ResourceManager.GetString("WidgetProfitShare", resourceCulture);
            }
        }
        
        public static string WidgetRecentTenants {
            get {
                return ResourceManager.GetString("WidgetRecentTenants", resourceCulture);
            }
        }
        
        public static string WidgetRegionalStats {
            get {
                return ResourceManager.GetString("WidgetRegionalStats", resourceCulture);
            }
        }
        
        public static string WidgetSalesSummary {
            get {
                return ResourceManager.GetString("WidgetSalesSummary", resourceCulture);
            }
        }
        
        public static string WidgetSubscriptionExpiringTenants {
            get {
                return ResourceManager.GetString("WidgetSubscriptionExpiringTenants", resourceCulture);
            }
        }
        
        public static string WidgetTopStats {
            get {
                return ResourceManager.GetString("WidgetTopStats", resourceCulture);
            }
        }
        
        public static string Widowed {
            get {
                return ResourceManager.GetString("Widowed", resourceCulture);
            }
        }
        
        public static string WillBeWithoutTheFollowingSkills {
            get {
                return ResourceManager.GetString("WillBeWithoutTheFollowingSkills", resourceCulture);
            }
        }
        
        public static string WillChangeDailyPlanContinue {
            get {
                return ResourceManager.GetString("WillChangeDailyPlanContinue", resourceCulture);
            }
        }
        
        public static string WillChangeTheWorkPlanEmployeeDaySpecifiedYouWantToContinue {
            get {
                return ResourceManager.GetString("WillChangeTheWorkPlanEmployeeDaySpecifiedYouWantToContinue", resourceCulture);
            }
        }
        
        public static string WillDeleteProfileContinue {
            get {
                return ResourceManager.GetString("WillDeleteProfileContinue", resourceCulture);
            }
        }
        
        public static string WillNoLongerViewAndCouldHarmTheCalculationsMadeByTheApplication {
            get {
                return ResourceManager.GetString("WillNoLongerViewAndCouldHarmTheCalculationsMadeByTheApplication", resourceCulture);
            }
        }
        
        public static string WithouEndDate {
            get {
                return ResourceManager.GetString("WithouEndDate", resourceCulture);
            }
        }
        
        public static string WithoutDepartment {
            get {
                return ResourceManager.GetString("WithoutDepartment", resourceCulture);
            }
        }
        
        public static string WithoutSchedule {
            get {
                return ResourceManager.GetString("WithoutSchedule", resourceCulture);
            }
        }
        
        public static string WithShift {
            get {
                return ResourceManager.GetString("WithShift", resourceCulture);
            }
        }
        
        public static string WithTheSameNumberIfYouContinueYouWillLoseTheDataFromTheDevice {
            get {
                return ResourceManager.GetString("WithTheSameNumberIfYouContinueYouWillLoseTheDataFromTheDevice", resourceCulture);
            }
        }
        
        public static string WithThisActiveOptionAllAbsencesThatHasTheActiveGroupingVisaWillAllBeGroupedOnTheLastDayOfExportsIfTheTotalTimeIsMoreThan4H {
            get {
                return ResourceManager.GetString("WithThisActiveOptionAllAbsencesThatHasTheActiveGroupingVisaWillAllBeGroupedOnTheLastDayOfExportsIfTheTotalTimeIsMoreThan4H", resourceCulture);
            }
        }
        
        public static string WithThisActiveOptionConsecutivePeriodsInWhichTheyHaveClearancesInTheMiddleAreGroupedInASinglePeriod {
            get {
                return ResourceManager.GetString("WithThisActiveOptionConsecutivePeriodsInWhichTheyHaveClearancesInTheMiddleAreGroupedInASinglePeriod", resourceCulture);
            }
        }
        
        public static string WithThisActiveOptionTheDaysArePresentedAsFollowsRatherThan {
            get {
                return ResourceManager.GetString("WithThisActiveOptionTheDaysArePresentedAsFollowsRatherThan", resourceCulture);
            }
        }
        
        public static string WithThisOptionActiveAllMovementCoordinatesWillBeIgnored {
            get {
                return ResourceManager.GetString("WithThisOptionActiveAllMovementCoordinatesWillBeIgnored", resourceCulture);
            }
        }
        
        public static string WithThisOptionActiveAllMovementsMadeOutsideTheWorkingPeriodWillHaveToBeApproved {
            get {
                return ResourceManager.GetString("WithThisOptionActiveAllMovementsMadeOutsideTheWorkingPeriodWillHaveToBeApproved", resourceCulture);
            }
        }
        
        public static string WithThisOptionActiveTheCompensatoryRestIsCalculatedThroughTheRestHoursBetweenShiftsIfItIsLessThan11HTheDifferenceWillBeAddedToTheCompensatoryBreak {
            get {
                return ResourceManager.GetString("WithThisOptionActiveTheCompensatoryRestIsCalculatedThroughTheRestHoursBetweenShiftsI" +
                        "fItIsLessThan11HTheDifferenceWillBeAddedToTheCompensatoryBreak", resourceCulture);
            }
        }
        
        public static string Work {
            get {
                return ResourceManager.GetString("Work", resourceCulture);
            }
        }
        
        public static string WorkCodesChosenFromTheSelectedDevices {
            get {
                return ResourceManager.GetString("WorkCodesChosenFromTheSelectedDevices", resourceCulture);
            }
        }
        
        public static string WorkDays {
            get {
                return ResourceManager.GetString("WorkDays", resourceCulture);
            }
        }
        
        public static string WorkExit {
            get {
                return ResourceManager.GetString("WorkExit", resourceCulture);
            }
        }
        
        public static string WorkHours {
            get {
                return ResourceManager.GetString("WorkHours", resourceCulture);
            }
        }
        
        public static string WorkHoursOvertimeRecordedInPeriodTime {
            get {
                return ResourceManager.GetString("WorkHoursOvertimeRecordedInPeriodTime", resourceCulture);
            }
        }
        
        public static string WorkHoursOvertimeRecordedInPeriodTimeInfo {
            get {
                return ResourceManager.GetString("WorkHoursOvertimeRecordedInPeriodTimeInfo", resourceCulture);
            }
        }
        
        public static string WorkingDays {
            get {
                return ResourceManager.GetString("WorkingDays", resourceCulture);
            }
        }
        
        public static string WorkingHours {
            get {
                return ResourceManager.GetString("WorkingHours", resourceCulture);
            }
        }
        
        public static string WorkingHoursAnd {
            get {
                return ResourceManager.GetString("WorkingHoursAnd", resourceCulture);
            }
        }
        
        public static string WorkingHoursFerplay {
            get {
                return ResourceManager.GetString("WorkingHoursFerplay", resourceCulture);
            }
        }
        
        public static string WorkingHoursNumber {
            get {
                return ResourceManager.GetString("WorkingHoursNumber", resourceCulture);
            }
        }
        
        public static string WorkingProfileSuccessfullyChanged {
            get {
                return ResourceManager.GetString("WorkingProfileSuccessfullyChanged", resourceCulture);
            }
        }
        
        public static string WorkingProfileSuccessfullyChanged1 {
            get {
                return ResourceManager.GetString("WorkingProfileSuccessfullyChanged1", resourceCulture);
            }
        }
        
        public static string WorkMinutes {
            get {
                return ResourceManager.GetString("WorkMinutes", resourceCulture);
            }
        }
        
        public static string WorkOnHolidaysFullDayWorkAccountForPackageHours {
            get {
                return ResourceManager.GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", resourceCulture);
            }
        }
        
        public static string WorkOnHolidaysFullDayWorkAccountForPackageHoursInfo {
            get {
                return ResourceManager.GetString("WorkOnHolidaysFullDayWorkAccountForPackageHoursInfo", resourceCulture);
            }
        }
        
        public static string WorkOnSundaysHasHalfAWorkdayForPackageHours {
            get {
                return ResourceManager.GetString("WorkOnSundaysHasHalfAWorkdayForPackageHours", resourceCulture);
            }
        }
        
        public static string WorkOnSundaysHasHalfAWorkdayForPackageHoursInfo {
            get {
                return ResourceManager.GetString("WorkOnSundaysHasHalfAWorkdayForPackageHoursInfo", resourceCulture);
            }
        }
        
        public static string Workplace {
            get {
                return ResourceManager.GetString("Workplace", resourceCulture);
            }
        }
        
        public static string WorkPlan {
            get {
                return ResourceManager.GetString("WorkPlan", resourceCulture);
            }
        }
        
        public static string WorkplansAdded {
            get {
                return ResourceManager.GetString("WorkplansAdded", resourceCulture);
            }
        }
        
        public static string Workprofiles {
            get {
                return ResourceManager.GetString("Workprofiles", resourceCulture);
            }
        }
        
        public static string WorkSchedule {
            get {
                return ResourceManager.GetString("WorkSchedule", resourceCulture);
            }
        }
        
        public static string WorkSummary {
            get {
                return ResourceManager.GetString("WorkSummary", resourceCulture);
            }
        }
        
        public static string worktype {
            get {
                return ResourceManager.GetString("worktype", resourceCulture);
            }
        }
        
        public static string workType1 {
            get {
                return ResourceManager.GetString("workType1", resourceCulture);
            }
        }
        
        public static string Write {
            get {
                return ResourceManager.GetString("Write", resourceCulture);
            }
        }
        
        public static string WriteDone {
            get {
                return ResourceManager.GetString("WriteDone", resourceCulture);
            }
        }
        
        public static string WrongOpeningParametersPort0 {
            get {
                return ResourceManager.GetString("WrongOpeningParametersPort0", resourceCulture);
            }
        }
        
        public static string WrongSmsVerificationCode {
            get {
                return ResourceManager.GetString("WrongSmsVerificationCode", resourceCulture);
            }
        }
        
        public static string XCountPermissionFiltered {
            get {
                return ResourceManager.GetString("XCountPermissionFiltered", resourceCulture);
            }
        }
        
        public static string XmlFileDoesntContainInformationAboutDailyPlans {
            get {
                return ResourceManager.GetString("XmlFileDoesntContainInformationAboutDailyPlans", resourceCulture);
            }
        }
        
        public static string Xms {
            get {
                return ResourceManager.GetString("Xms", resourceCulture);
            }
        }
        
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        public static string year1 {
            get {
                return ResourceManager.GetString("year1", resourceCulture);
            }
        }
        
        public static string YearBegin {
            get {
                return ResourceManager.GetString("YearBegin", resourceCulture);
            }
        }
        
        public static string YearEnd {
            get {
                return ResourceManager.GetString("YearEnd", resourceCulture);
            }
        }
        
        public static string YearOfVerificationOfTheHolidays {
            get {
                return ResourceManager.GetString("YearOfVerificationOfTheHolidays", resourceCulture);
            }
        }
        
        public static string Years {
            get {
                return ResourceManager.GetString("Years", resourceCulture);
            }
        }
        
        public static string yearVacationDays {
            get {
                return ResourceManager.GetString("yearVacationDays", resourceCulture);
            }
        }
        
        public static string YearView {
            get {
                return ResourceManager.GetString("YearView", resourceCulture);
            }
        }
        
        public static string Yellow {
            get {
                return ResourceManager.GetString("Yellow", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string Yes1 {
            get {
                return ResourceManager.GetString("Yes1", resourceCulture);
            }
        }
        
        public static string YesDelete {
            get {
                return ResourceManager.GetString("YesDelete", resourceCulture);
            }
        }
        
        public static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
        
        public static string You {
            get {
                return ResourceManager.GetString("You", resourceCulture);
            }
        }
        
        public static string YouAlreadyApprovedVacationToDate {
            get {
                return ResourceManager.GetString("YouAlreadyApprovedVacationToDate", resourceCulture);
            }
        }
        
        public static string YouAlreadyHaveACareerForTheChosenDates {
            get {
                return ResourceManager.GetString("YouAlreadyHaveACareerForTheChosenDates", resourceCulture);
            }
        }
        
        public static string YouAlreadyHaveAScheduleBetweenThoseDates {
            get {
                return ResourceManager.GetString("YouAlreadyHaveAScheduleBetweenThoseDates", resourceCulture);
            }
        }
        
        public static string YouAlreadyHaveThisSkillInserted {
            get {
                return ResourceManager.GetString("YouAlreadyHaveThisSkillInserted", resourceCulture);
            }
        }
        
        public static string YouAlreadySentAFriendshipRequestToThisUser {
            get {
                return ResourceManager.GetString("YouAlreadySentAFriendshipRequestToThisUser", resourceCulture);
            }
        }
        
        public static string YouAreAlreadyLoggedInWithUser {
            get {
                return ResourceManager.GetString("YouAreAlreadyLoggedInWithUser", resourceCulture);
            }
        }
        
        public static string YouAreNotAllowedToAccessThisPage {
            get {
                return ResourceManager.GetString("YouAreNotAllowedToAccessThisPage", resourceCulture);
            }
        }
        
        public static string YouAreNotAuthorizedToPerformThisOperation {
            get {
                return ResourceManager.GetString("YouAreNotAuthorizedToPerformThisOperation", resourceCulture);
            }
        }
        
        public static string YouAreNotLinkedToAnyAccount {
            get {
                return ResourceManager.GetString("YouAreNotLinkedToAnyAccount", resourceCulture);
            }
        }
        
        public static string YouAreOnVacationTheDayYouWantToMakeTheSwitch {
            get {
                return ResourceManager.GetString("YouAreOnVacationTheDayYouWantToMakeTheSwitch", resourceCulture);
            }
        }
        
        public static string YouAreTryingImportMoreEmployeesThanTheVersion {
            get {
                return ResourceManager.GetString("YouAreTryingImportMoreEmployeesThanTheVersion", resourceCulture);
            }
        }
        
        public static string YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesOrContactTheSupplier {
            get {
                return ResourceManager.GetString("YouAreTryingToImportNewEmployeesThatExceedTheLicenseLimitEliminateTheseFileEmployeesO" +
                        "rContactTheSupplier", resourceCulture);
            }
        }
        
        public static string YouAreWorkingOnTheDayHeWantedToMakeTheSwitch {
            get {
                return ResourceManager.GetString("YouAreWorkingOnTheDayHeWantedToMakeTheSwitch", resourceCulture);
            }
        }
        
        public static string YouCanBackToYourAccount {
            get {
                return ResourceManager.GetString("YouCanBackToYourAccount", resourceCulture);
            }
        }
        
        public static string YouCanManageUsersOrganizationUnitsFromOrganizationUnitsPage {
            get {
                return ResourceManager.GetString("YouCanManageUsersOrganizationUnitsFromOrganizationUnitsPage", resourceCulture);
            }
        }
        
        public static string YouCannotBeFriendWithYourself {
            get {
                return ResourceManager.GetString("YouCannotBeFriendWithYourself", resourceCulture);
            }
        }
        
        public static string YouCanNotChangeTheFirstTurnAfterTheHolidays {
            get {
                return ResourceManager.GetString("YouCanNotChangeTheFirstTurnAfterTheHolidays", resourceCulture);
            }
        }
        
        public static string YouCanNotChooseAPublicationDateLessThanTheCurrentDate {
            get {
                return ResourceManager.GetString("YouCanNotChooseAPublicationDateLessThanTheCurrentDate", resourceCulture);
            }
        }
        
        public static string YouCanNotChooseTaskCodeBelow10TheyAreReservedForAttendance {
            get {
                return ResourceManager.GetString("YouCanNotChooseTaskCodeBelow10TheyAreReservedForAttendance", resourceCulture);
            }
        }
        
        public static string YouCanNotDeleteOwnAccount {
            get {
                return ResourceManager.GetString("YouCanNotDeleteOwnAccount", resourceCulture);
            }
        }
        
        public static string YouCanNotDeleteVacationsBeforeTodayThatHaveAlreadyBeenApproved {
            get {
                return ResourceManager.GetString("YouCanNotDeleteVacationsBeforeTodayThatHaveAlreadyBeenApproved", resourceCulture);
            }
        }
        
        public static string YouCanNotJoinMoreThanOneGroupOnlyTheFirstSelectedWillBeSynchronizedToTheTerminals {
            get {
                return ResourceManager.GetString("YouCanNotJoinMoreThanOneGroupOnlyTheFirstSelectedWillBeSynchronizedToTheTerminals", resourceCulture);
            }
        }
        
        public static string YouCannotLinkToSameAccount {
            get {
                return ResourceManager.GetString("YouCannotLinkToSameAccount", resourceCulture);
            }
        }
        
        public static string YouCanNotMakeChangesToThePresentDay {
            get {
                return ResourceManager.GetString("YouCanNotMakeChangesToThePresentDay", resourceCulture);
            }
        }
        
        public static string YouCanNotMakeChangesWithoutBeingInvolved {
            get {
                return ResourceManager.GetString("YouCanNotMakeChangesWithoutBeingInvolved", resourceCulture);
            }
        }
        
        public static string YouCanNotMakeTradeOffsBetweenTheSamePerson {
            get {
                return ResourceManager.GetString("YouCanNotMakeTradeOffsBetweenTheSamePerson", resourceCulture);
            }
        }
        
        public static string YouCannotRemoveUserRolePermissionsFromAdminRole {
            get {
                return ResourceManager.GetString("YouCannotRemoveUserRolePermissionsFromAdminRole", resourceCulture);
            }
        }
        
        public static string YouCannotRemoveUserRolePermissionsFromAdminUser {
            get {
                return ResourceManager.GetString("YouCannotRemoveUserRolePermissionsFromAdminUser", resourceCulture);
            }
        }
        
        public static string YouCanNotSelectSuperiorServiceEqualToItself {
            get {
                return ResourceManager.GetString("YouCanNotSelectSuperiorServiceEqualToItself", resourceCulture);
            }
        }
        
        public static string YouCanOnlyAddPunchesToDatesBeforeToday {
            get {
                return ResourceManager.GetString("YouCanOnlyAddPunchesToDatesBeforeToday", resourceCulture);
            }
        }
        
        public static string YouCanOnlyApproveThePreviousMonth {
            get {
                return ResourceManager.GetString("YouCanOnlyApproveThePreviousMonth", resourceCulture);
            }
        }
        
        public static string YouCanOnlyChangeExtraShiftsByOtherExtraShifts {
            get {
                return ResourceManager.GetString("YouCanOnlyChangeExtraShiftsByOtherExtraShifts", resourceCulture);
            }
        }
        
        public static string YouCanOnlyChangeShiftsThatHaveTheSameNumberOfHoursOfWork {
            get {
                return ResourceManager.GetString("YouCanOnlyChangeShiftsThatHaveTheSameNumberOfHoursOfWork", resourceCulture);
            }
        }
        
        public static string YouCanOnlyDeactivateInADateAfterTheLastActivation {
            get {
                return ResourceManager.GetString("YouCanOnlyDeactivateInADateAfterTheLastActivation", resourceCulture);
            }
        }
        
        public static string YouCanOnlyDeleteTheLastActivation {
            get {
                return ResourceManager.GetString("YouCanOnlyDeleteTheLastActivation", resourceCulture);
            }
        }
        
        public static string YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay {
            get {
                return ResourceManager.GetString("YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay", resourceCulture);
            }
        }
        
        public static string YouCanOnlySelectOneMonth {
            get {
                return ResourceManager.GetString("YouCanOnlySelectOneMonth", resourceCulture);
            }
        }
        
        public static string YouCanOnlySelectOneRecordToUpdate {
            get {
                return ResourceManager.GetString("YouCanOnlySelectOneRecordToUpdate", resourceCulture);
            }
        }
        
        public static string YouCanOnlyViewDataForMonthsAlreadyPassed {
            get {
                return ResourceManager.GetString("YouCanOnlyViewDataForMonthsAlreadyPassed", resourceCulture);
            }
        }
        
        public static string YouCantEntruduceOverlappingRanges {
            get {
                return ResourceManager.GetString("YouCantEntruduceOverlappingRanges", resourceCulture);
            }
        }
        
        public static string YouCantIntroduceEqualValues {
            get {
                return ResourceManager.GetString("YouCantIntroduceEqualValues", resourceCulture);
            }
        }
        
        public static string YouCantIntroduceScheduleForABeforeDay {
            get {
                return ResourceManager.GetString("YouCantIntroduceScheduleForABeforeDay", resourceCulture);
            }
        }
        
        public static string YouCantMakeChangesToTheCurrentDay {
            get {
                return ResourceManager.GetString("YouCantMakeChangesToTheCurrentDay", resourceCulture);
            }
        }
        
        public static string YouCantSelectTheSamePortTypes {
            get {
                return ResourceManager.GetString("YouCantSelectTheSamePortTypes", resourceCulture);
            }
        }
        
        public static string YouCantSelectTheSameRelays {
            get {
                return ResourceManager.GetString("YouCantSelectTheSameRelays", resourceCulture);
            }
        }
        
        public static string YouCantSheduleTheVacationsBecauseTheEmployeeDoesntHaveAShedule {
            get {
                return ResourceManager.GetString("YouCantSheduleTheVacationsBecauseTheEmployeeDoesntHaveAShedule", resourceCulture);
            }
        }
        
        public static string YouDoNotHaveManyDaysOfVacationAvailable {
            get {
                return ResourceManager.GetString("YouDoNotHaveManyDaysOfVacationAvailable", resourceCulture);
            }
        }
        
        public static string YouDoNotHaveManyDaysOfVacationAvailable1 {
            get {
                return ResourceManager.GetString("YouDoNotHaveManyDaysOfVacationAvailable1", resourceCulture);
            }
        }
        
        public static string YouDoNotHavePermissionToUseTheApplication {
            get {
                return ResourceManager.GetString("YouDoNotHavePermissionToUseTheApplication", resourceCulture);
            }
        }
        
        public static string YouDontHaveAnyBlockedFriend {
            get {
                return ResourceManager.GetString("YouDontHaveAnyBlockedFriend", resourceCulture);
            }
        }
        
        public static string YouDontHaveAnyFriend {
            get {
                return ResourceManager.GetString("YouDontHaveAnyFriend", resourceCulture);
            }
        }
    }
}
