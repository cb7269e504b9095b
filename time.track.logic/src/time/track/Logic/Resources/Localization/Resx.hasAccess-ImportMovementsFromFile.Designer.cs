namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string hasAccess {
            get {
                return ResourceManager.GetString("hasAccess", resourceCulture);
            }
        }
        
        public static string HasAssociatedEmployeesAndUsersDoYouWantToDeleteTheEmployeesAndTheUsersOfTheDepartment {
            get {
                return ResourceManager.GetString("HasAssociatedEmployeesAndUsersDoYouWantToDeleteTheEmployeesAndTheUsersOfTheDepartment" +
                        "", resourceCulture);
            }
        }
        
        public static string HasAssociatedEmployeesDoYouWantToDeleteTheEmployeesOfTheDepartment {
            get {
                return ResourceManager.GetString("HasAssociatedEmployeesDoYouWantToDeleteTheEmployeesOfTheDepartment", resourceCulture);
            }
        }
        
        public static string HasAssociatedUsersDoYouWantToDeleteTheUsersOfTheDepartment {
            get {
                return ResourceManager.GetString("HasAssociatedUsersDoYouWantToDeleteTheUsersOfTheDepartment", resourceCulture);
            }
        }
        
        public static string HasAssociatedUsersYouWantToRemoveTheUsersFromTheCostCenter {
            get {
                return ResourceManager.GetString("HasAssociatedUsersYouWantToRemoveTheUsersFromTheCostCenter", resourceCulture);
            }
        }
        
        public static string HasEmployeesMembersAndUsersDoYouWantRemoveEmployeesAndUsersOfDepartment {
            get {
                return ResourceManager.GetString("HasEmployeesMembersAndUsersDoYouWantRemoveEmployeesAndUsersOfDepartment", resourceCulture);
            }
        }
        
        public static string HasError {
            get {
                return ResourceManager.GetString("HasError", resourceCulture);
            }
        }
        
        public static string HasMovementSms {
            get {
                return ResourceManager.GetString("HasMovementSms", resourceCulture);
            }
        }
        
        public static string HasOwnDatabase {
            get {
                return ResourceManager.GetString("HasOwnDatabase", resourceCulture);
            }
        }
        
        public static string HasSwitchedScale {
            get {
                return ResourceManager.GetString("HasSwitchedScale", resourceCulture);
            }
        }
        
        public static string HaveBeenAddedTheDataFrom {
            get {
                return ResourceManager.GetString("HaveBeenAddedTheDataFrom", resourceCulture);
            }
        }
        
        public static string HaveBeenUpdatedSuccesfully {
            get {
                return ResourceManager.GetString("HaveBeenUpdatedSuccesfully", resourceCulture);
            }
        }
        
        public static string HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason {
            get {
                return ResourceManager.GetString("HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason", resourceCulture);
            }
        }
        
        public static string HaveSomeEmployeesNumbersDoesntExistInTimeTrack {
            get {
                return ResourceManager.GetString("HaveSomeEmployeesNumbersDoesntExistInTimeTrack", resourceCulture);
            }
        }
        
        public static string HComp {
            get {
                return ResourceManager.GetString("HComp", resourceCulture);
            }
        }
        
        public static string HCompHoursPriorMonthsCompensation {
            get {
                return ResourceManager.GetString("HCompHoursPriorMonthsCompensation", resourceCulture);
            }
        }
        
        public static string HCompHoursPriorMonthsCompensation1 {
            get {
                return ResourceManager.GetString("HCompHoursPriorMonthsCompensation1", resourceCulture);
            }
        }
        
        public static string HeaderAndFooter {
            get {
                return ResourceManager.GetString("HeaderAndFooter", resourceCulture);
            }
        }
        
        public static string Headlines {
            get {
                return ResourceManager.GetString("Headlines", resourceCulture);
            }
        }
        
        public static string HeadOfService {
            get {
                return ResourceManager.GetString("HeadOfService", resourceCulture);
            }
        }
        
        public static string HealthObservations {
            get {
                return ResourceManager.GetString("HealthObservations", resourceCulture);
            }
        }
        
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        public static string HelpWorkflow {
            get {
                return ResourceManager.GetString("HelpWorkflow", resourceCulture);
            }
        }
        
        public static string HExempt {
            get {
                return ResourceManager.GetString("HExempt", resourceCulture);
            }
        }
        
        public static string HExpected {
            get {
                return ResourceManager.GetString("HExpected", resourceCulture);
            }
        }
        
        public static string HExpectedNumberOfHoursOfWorkWeekly5NumberOfDays {
            get {
                return ResourceManager.GetString("HExpectedNumberOfHoursOfWorkWeekly5NumberOfDays", resourceCulture);
            }
        }
        
        public static string HExtra {
            get {
                return ResourceManager.GetString("HExtra", resourceCulture);
            }
        }
        
        public static string HExtraSaturday {
            get {
                return ResourceManager.GetString("HExtraSaturday", resourceCulture);
            }
        }
        
        public static string HExtraSunday {
            get {
                return ResourceManager.GetString("HExtraSunday", resourceCulture);
            }
        }
        
        public static string HFlexible {
            get {
                return ResourceManager.GetString("HFlexible", resourceCulture);
            }
        }
        
        public static string HHoliday {
            get {
                return ResourceManager.GetString("HHoliday", resourceCulture);
            }
        }
        
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        public static string HiddenAccessTrack {
            get {
                return ResourceManager.GetString("HiddenAccessTrack", resourceCulture);
            }
        }
        
        public static string HideAdvancedFilters {
            get {
                return ResourceManager.GetString("HideAdvancedFilters", resourceCulture);
            }
        }
        
        public static string HideExtraHoursOnDaysWithDefinedScale {
            get {
                return ResourceManager.GetString("HideExtraHoursOnDaysWithDefinedScale", resourceCulture);
            }
        }
        
        public static string HideExtraHoursOnDaysWithDefinedScaleInfo {
            get {
                return ResourceManager.GetString("HideExtraHoursOnDaysWithDefinedScaleInfo", resourceCulture);
            }
        }
        
        public static string HideLegend {
            get {
                return ResourceManager.GetString("HideLegend", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        public static string Higher {
            get {
                return ResourceManager.GetString("Higher", resourceCulture);
            }
        }
        
        public static string HIgnored {
            get {
                return ResourceManager.GetString("HIgnored", resourceCulture);
            }
        }
        
        public static string HIgnoredHoursIgnored {
            get {
                return ResourceManager.GetString("HIgnoredHoursIgnored", resourceCulture);
            }
        }
        
        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        public static string History1 {
            get {
                return ResourceManager.GetString("History1", resourceCulture);
            }
        }
        
        public static string HitsEmployees {
            get {
                return ResourceManager.GetString("HitsEmployees", resourceCulture);
            }
        }
        
        public static string HitsSet {
            get {
                return ResourceManager.GetString("HitsSet", resourceCulture);
            }
        }
        
        public static string Hol {
            get {
                return ResourceManager.GetString("Hol", resourceCulture);
            }
        }
        
        public static string Holder {
            get {
                return ResourceManager.GetString("Holder", resourceCulture);
            }
        }
        
        public static string Holiday {
            get {
                return ResourceManager.GetString("Holiday", resourceCulture);
            }
        }
        
        public static string HolidayAfter8 {
            get {
                return ResourceManager.GetString("HolidayAfter8", resourceCulture);
            }
        }
        
        public static string HolidayAllowance {
            get {
                return ResourceManager.GetString("HolidayAllowance", resourceCulture);
            }
        }
        
        public static string HolidayAsNormalDayIfEmployeeHasSchedule {
            get {
                return ResourceManager.GetString("HolidayAsNormalDayIfEmployeeHasSchedule", resourceCulture);
            }
        }
        
        public static string HolidayAsNormalDayIfEmployeeHasScheduleInfo {
            get {
                return ResourceManager.GetString("HolidayAsNormalDayIfEmployeeHasScheduleInfo", resourceCulture);
            }
        }
        
        public static string HolidayFdsI {
            get {
                return ResourceManager.GetString("HolidayFdsI", resourceCulture);
            }
        }
        
        public static string HolidayFdsT {
            get {
                return ResourceManager.GetString("HolidayFdsT", resourceCulture);
            }
        }
        
        public static string HolidayHours {
            get {
                return ResourceManager.GetString("HolidayHours", resourceCulture);
            }
        }
        
        public static string HolidayRequest {
            get {
                return ResourceManager.GetString("HolidayRequest", resourceCulture);
            }
        }
        
        public static string Holidays {
            get {
                return ResourceManager.GetString("Holidays", resourceCulture);
            }
        }
        
        public static string HolidaysBackColor {
            get {
                return ResourceManager.GetString("HolidaysBackColor", resourceCulture);
            }
        }
        
        public static string HolidaysBackColorInfo {
            get {
                return ResourceManager.GetString("HolidaysBackColorInfo", resourceCulture);
            }
        }
        
        public static string HolidaysNotAllowed {
            get {
                return ResourceManager.GetString("HolidaysNotAllowed", resourceCulture);
            }
        }
        
        public static string HolidaysOneDiscount {
            get {
                return ResourceManager.GetString("HolidaysOneDiscount", resourceCulture);
            }
        }
        
        public static string HolidaysOneYearNextDiscount {
            get {
                return ResourceManager.GetString("HolidaysOneYearNextDiscount", resourceCulture);
            }
        }
        
        public static string HolidaysPageView {
            get {
                return ResourceManager.GetString("HolidaysPageView", resourceCulture);
            }
        }
        
        public static string HolidaysPeriodNot {
            get {
                return ResourceManager.GetString("HolidaysPeriodNot", resourceCulture);
            }
        }
        
        public static string HolidaysTextColor {
            get {
                return ResourceManager.GetString("HolidaysTextColor", resourceCulture);
            }
        }
        
        public static string HolidaysTextColorInfo {
            get {
                return ResourceManager.GetString("HolidaysTextColorInfo", resourceCulture);
            }
        }
        
        public static string HolidaysTolerances {
            get {
                return ResourceManager.GetString("HolidaysTolerances", resourceCulture);
            }
        }
        
        public static string HolidaySuccessfullyAdded {
            get {
                return ResourceManager.GetString("HolidaySuccessfullyAdded", resourceCulture);
            }
        }
        
        public static string HolidaySuccessfullyDeleted {
            get {
                return ResourceManager.GetString("HolidaySuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string HolidaySuccessfullyUpdated {
            get {
                return ResourceManager.GetString("HolidaySuccessfullyUpdated", resourceCulture);
            }
        }
        
        public static string HolidayUntil8 {
            get {
                return ResourceManager.GetString("HolidayUntil8", resourceCulture);
            }
        }
        
        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        public static string HomePage {
            get {
                return ResourceManager.GetString("HomePage", resourceCulture);
            }
        }
        
        public static string HomePageView {
            get {
                return ResourceManager.GetString("HomePageView", resourceCulture);
            }
        }
        
        public static string HostDashboardHeaderInfo {
            get {
                return ResourceManager.GetString("HostDashboardHeaderInfo", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HourlyAccessCustomersReportPageView {
            get {
                return ResourceManager.GetString("HourlyAccessCustomersReportPageView", resourceCulture);
            }
        }
        
        public static string HourPackageFirstToExtraHours {
            get {
                return ResourceManager.GetString("HourPackageFirstToExtraHours", resourceCulture);
            }
        }
        
        public static string HourPackageFirstToExtraHoursInfo {
            get {
                return ResourceManager.GetString("HourPackageFirstToExtraHoursInfo", resourceCulture);
            }
        }
        
        public static string HourPackageFirstToPackageHours {
            get {
                return ResourceManager.GetString("HourPackageFirstToPackageHours", resourceCulture);
            }
        }
        
        public static string HourPackageFirstToPackageHoursInfo {
            get {
                return ResourceManager.GetString("HourPackageFirstToPackageHoursInfo", resourceCulture);
            }
        }
        
        public static string hourPackageHolidayFixedValue {
            get {
                return ResourceManager.GetString("hourPackageHolidayFixedValue", resourceCulture);
            }
        }
        
        public static string hourPackageHolidayFixedValueInfo {
            get {
                return ResourceManager.GetString("hourPackageHolidayFixedValueInfo", resourceCulture);
            }
        }
        
        public static string hourPackageHolidayMinTimeToUseFixedValue {
            get {
                return ResourceManager.GetString("hourPackageHolidayMinTimeToUseFixedValue", resourceCulture);
            }
        }
        
        public static string hourPackageHolidayMinTimeToUseFixedValueInfo {
            get {
                return ResourceManager.GetString("hourPackageHolidayMinTimeToUseFixedValueInfo", resourceCulture);
            }
        }
        
        public static string HourPackageMaxQuarterPass {
            get {
                return ResourceManager.GetString("HourPackageMaxQuarterPass", resourceCulture);
            }
        }
        
        public static string HourPackageMaxQuarterPassInfo {
            get {
                return ResourceManager.GetString("HourPackageMaxQuarterPassInfo", resourceCulture);
            }
        }
        
        public static string HourPackageNotCountNightWork {
            get {
                return ResourceManager.GetString("HourPackageNotCountNightWork", resourceCulture);
            }
        }
        
        public static string HourPackageNotCountNightWorkInfo {
            get {
                return ResourceManager.GetString("HourPackageNotCountNightWorkInfo", resourceCulture);
            }
        }
        
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        public static string HoursAccounted {
            get {
                return ResourceManager.GetString("HoursAccounted", resourceCulture);
            }
        }
        
        public static string HoursByEmployees {
            get {
                return ResourceManager.GetString("HoursByEmployees", resourceCulture);
            }
        }
        
        public static string HoursByTaskDetailed {
            get {
                return ResourceManager.GetString("HoursByTaskDetailed", resourceCulture);
            }
        }
        
        public static string HoursCompensation {
            get {
                return ResourceManager.GetString("HoursCompensation", resourceCulture);
            }
        }
        
        public static string HoursEffectiveSimplified {
            get {
                return ResourceManager.GetString("HoursEffectiveSimplified", resourceCulture);
            }
        }
        
        public static string HoursExternalService {
            get {
                return ResourceManager.GetString("HoursExternalService", resourceCulture);
            }
        }
        
        public static string HoursExtraTurn {
            get {
                return ResourceManager.GetString("HoursExtraTurn", resourceCulture);
            }
        }
        
        public static string HoursInPackage {
            get {
                return ResourceManager.GetString("HoursInPackage", resourceCulture);
            }
        }
        
        public static string HoursMin {
            get {
                return ResourceManager.GetString("HoursMin", resourceCulture);
            }
        }
        
        public static string HoursNeg {
            get {
                return ResourceManager.GetString("HoursNeg", resourceCulture);
            }
        }
        
        public static string HoursOfAccounting {
            get {
                return ResourceManager.GetString("HoursOfAccounting", resourceCulture);
            }
        }
        
        public static string HoursOfBadBreak {
            get {
                return ResourceManager.GetString("HoursOfBadBreak", resourceCulture);
            }
        }
        
        public static string HoursOfBalanceExceedsBetweenHWorkedAndHExpected {
            get {
                return ResourceManager.GetString("HoursOfBalanceExceedsBetweenHWorkedAndHExpected", resourceCulture);
            }
        }
        
        public static string HoursOfEmployeesBySectors {
            get {
                return ResourceManager.GetString("HoursOfEmployeesBySectors", resourceCulture);
            }
        }
        
        public static string HoursOfTasksBySectors {
            get {
                return ResourceManager.GetString("HoursOfTasksBySectors", resourceCulture);
            }
        }
        
        public static string HoursOfWorkCounting {
            get {
                return ResourceManager.GetString("HoursOfWorkCounting", resourceCulture);
            }
        }
        
        public static string HoursOfWorkOfAnEmployeeByLocationAndCostCenter {
            get {
                return ResourceManager.GetString("HoursOfWorkOfAnEmployeeByLocationAndCostCenter", resourceCulture);
            }
        }
        
        public static string hoursPackage {
            get {
                return ResourceManager.GetString("hoursPackage", resourceCulture);
            }
        }
        
        public static string HoursPackagePercent {
            get {
                return ResourceManager.GetString("HoursPackagePercent", resourceCulture);
            }
        }
        
        public static string HoursPackagePercentInfo {
            get {
                return ResourceManager.GetString("HoursPackagePercentInfo", resourceCulture);
            }
        }
        
        public static string HoursPausePredicted {
            get {
                return ResourceManager.GetString("HoursPausePredicted", resourceCulture);
            }
        }
        
        public static string HoursPerDay {
            get {
                return ResourceManager.GetString("HoursPerDay", resourceCulture);
            }
        }
        
        public static string HoursPerMonth {
            get {
                return ResourceManager.GetString("HoursPerMonth", resourceCulture);
            }
        }
        
        public static string HoursPerSector {
            get {
                return ResourceManager.GetString("HoursPerSector", resourceCulture);
            }
        }
        
        public static string HoursPerTask {
            get {
                return ResourceManager.GetString("HoursPerTask", resourceCulture);
            }
        }
        
        public static string HoursPerTaskDetailed {
            get {
                return ResourceManager.GetString("HoursPerTaskDetailed", resourceCulture);
            }
        }
        
        public static string HoursPos {
            get {
                return ResourceManager.GetString("HoursPos", resourceCulture);
            }
        }
        
        public static string HoursSentToTheTerminalWithSuccess {
            get {
                return ResourceManager.GetString("HoursSentToTheTerminalWithSuccess", resourceCulture);
            }
        }
        
        public static string HoursSettingManual {
            get {
                return ResourceManager.GetString("HoursSettingManual", resourceCulture);
            }
        }
        
        public static string HoursSuccessfullyEnteredManuals {
            get {
                return ResourceManager.GetString("HoursSuccessfullyEnteredManuals", resourceCulture);
            }
        }
        
        public static string HoursTasks {
            get {
                return ResourceManager.GetString("HoursTasks", resourceCulture);
            }
        }
        
        public static string HoursVacation {
            get {
                return ResourceManager.GetString("HoursVacation", resourceCulture);
            }
        }
        
        public static string HourValue {
            get {
                return ResourceManager.GetString("HourValue", resourceCulture);
            }
        }
        
        public static string HPerformedWorkHoursHoursOfAbsencesHoursVacationsHoursForHolidaysHoursInTolerances {
            get {
                return ResourceManager.GetString("HPerformedWorkHoursHoursOfAbsencesHoursVacationsHoursForHolidaysHoursInTolerances", resourceCulture);
            }
        }
        
        public static string HProvided {
            get {
                return ResourceManager.GetString("HProvided", resourceCulture);
            }
        }
        
        public static string HrsCounted {
            get {
                return ResourceManager.GetString("HrsCounted", resourceCulture);
            }
        }
        
        public static string HrsEffec {
            get {
                return ResourceManager.GetString("HrsEffec", resourceCulture);
            }
        }
        
        public static string HtmlFile {
            get {
                return ResourceManager.GetString("HtmlFile", resourceCulture);
            }
        }
        
        public static string IChangedMyVacationPleaseConfirmTheSituation {
            get {
                return ResourceManager.GetString("IChangedMyVacationPleaseConfirmTheSituation", resourceCulture);
            }
        }
        
        public static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        public static string IdEmployee {
            get {
                return ResourceManager.GetString("IdEmployee", resourceCulture);
            }
        }
        
        public static string Identification {
            get {
                return ResourceManager.GetString("Identification", resourceCulture);
            }
        }
        
        public static string Identification1 {
            get {
                return ResourceManager.GetString("Identification1", resourceCulture);
            }
        }
        
        public static string Identification1No {
            get {
                return ResourceManager.GetString("Identification1No", resourceCulture);
            }
        }
        
        public static string Identification2 {
            get {
                return ResourceManager.GetString("Identification2", resourceCulture);
            }
        }
        
        public static string Identification2No {
            get {
                return ResourceManager.GetString("Identification2No", resourceCulture);
            }
        }
        
        public static string IdentificationDocuments {
            get {
                return ResourceManager.GetString("IdentificationDocuments", resourceCulture);
            }
        }
        
        public static string IdentificationNo {
            get {
                return ResourceManager.GetString("IdentificationNo", resourceCulture);
            }
        }
        
        public static string IdentificationScale {
            get {
                return ResourceManager.GetString("IdentificationScale", resourceCulture);
            }
        }
        
        public static string IdentificationsType {
            get {
                return ResourceManager.GetString("IdentificationsType", resourceCulture);
            }
        }
        
        public static string IdentificationsType1 {
            get {
                return ResourceManager.GetString("IdentificationsType1", resourceCulture);
            }
        }
        
        public static string IdentificationsType2 {
            get {
                return ResourceManager.GetString("IdentificationsType2", resourceCulture);
            }
        }
        
        public static string IdentityCard {
            get {
                return ResourceManager.GetString("IdentityCard", resourceCulture);
            }
        }
        
        public static string IdentityNumberExistsDuplicateUser {
            get {
                return ResourceManager.GetString("IdentityNumberExistsDuplicateUser", resourceCulture);
            }
        }
        
        public static string IdentityTicket {
            get {
                return ResourceManager.GetString("IdentityTicket", resourceCulture);
            }
        }
        
        public static string identityTicket1 {
            get {
                return ResourceManager.GetString("identityTicket1", resourceCulture);
            }
        }
        
        public static string IdentityTicketDate {
            get {
                return ResourceManager.GetString("IdentityTicketDate", resourceCulture);
            }
        }
        
        public static string identityTicketDate1 {
            get {
                return ResourceManager.GetString("identityTicketDate1", resourceCulture);
            }
        }
        
        public static string Idgrupo {
            get {
                return ResourceManager.GetString("Idgrupo", resourceCulture);
            }
        }
        
        public static string IdNumberAlreadyExistDuplicatedUser {
            get {
                return ResourceManager.GetString("IdNumberAlreadyExistDuplicatedUser", resourceCulture);
            }
        }
        
        public static string IdsExport {
            get {
                return ResourceManager.GetString("IdsExport", resourceCulture);
            }
        }
        
        public static string Idtype {
            get {
                return ResourceManager.GetString("Idtype", resourceCulture);
            }
        }
        
        public static string IfIsTheFirstUseLoginAdminPasswordAdmin {
            get {
                return ResourceManager.GetString("IfIsTheFirstUseLoginAdminPasswordAdmin", resourceCulture);
            }
        }
        
        public static string IForgotPassword {
            get {
                return ResourceManager.GetString("IForgotPassword", resourceCulture);
            }
        }
        
        public static string IfTheApplicationOfTheSequenceOnTheWorkPlanComesToTheEndItWillBeRestarted {
            get {
                return ResourceManager.GetString("IfTheApplicationOfTheSequenceOnTheWorkPlanComesToTheEndItWillBeRestarted", resourceCulture);
            }
        }
        
        public static string IfTheOptionIsNotSelectedTheTerminalWillHaveAccessToSetUpOrNot {
            get {
                return ResourceManager.GetString("IfTheOptionIsNotSelectedTheTerminalWillHaveAccessToSetUpOrNot", resourceCulture);
            }
        }
        
        public static string IfThisOptionIsNotSelectedAbsencesWillBeExportedWithTheDatesRecordedInTimeTrack {
            get {
                return ResourceManager.GetString("IfThisOptionIsNotSelectedAbsencesWillBeExportedWithTheDatesRecordedInTimeTrack", resourceCulture);
            }
        }
        
        public static string Ignore {
            get {
                return ResourceManager.GetString("Ignore", resourceCulture);
            }
        }
        
        public static string IgnoreAllMovimentsBetweenSeconds {
            get {
                return ResourceManager.GetString("IgnoreAllMovimentsBetweenSeconds", resourceCulture);
            }
        }
        
        public static string IgnoreAllMovimentsBetweenSecondsInfo {
            get {
                return ResourceManager.GetString("IgnoreAllMovimentsBetweenSecondsInfo", resourceCulture);
            }
        }
        
        public static string IgnoreBreakHours {
            get {
                return ResourceManager.GetString("IgnoreBreakHours", resourceCulture);
            }
        }
        
        public static string Ignored {
            get {
                return ResourceManager.GetString("Ignored", resourceCulture);
            }
        }
        
        public static string IgnoredHours {
            get {
                return ResourceManager.GetString("IgnoredHours", resourceCulture);
            }
        }
        
        public static string IgnoreExceptions {
            get {
                return ResourceManager.GetString("IgnoreExceptions", resourceCulture);
            }
        }
        
        public static string IgnoreExtraHours {
            get {
                return ResourceManager.GetString("IgnoreExtraHours", resourceCulture);
            }
        }
        
        public static string ignoreExtraHours1 {
            get {
                return ResourceManager.GetString("ignoreExtraHours1", resourceCulture);
            }
        }
        
        public static string IgnoreExtraHoursInfo {
            get {
                return ResourceManager.GetString("IgnoreExtraHoursInfo", resourceCulture);
            }
        }
        
        public static string IgnoreHolidays {
            get {
                return ResourceManager.GetString("IgnoreHolidays", resourceCulture);
            }
        }
        
        public static string ignoreHolidays1 {
            get {
                return ResourceManager.GetString("ignoreHolidays1", resourceCulture);
            }
        }
        
        public static string IgnoreMovementCoordinates {
            get {
                return ResourceManager.GetString("IgnoreMovementCoordinates", resourceCulture);
            }
        }
        
        public static string IgnoreSecondsOfMovements {
            get {
                return ResourceManager.GetString("IgnoreSecondsOfMovements", resourceCulture);
            }
        }
        
        public static string IgnoreSecondsOfMovementsInfo {
            get {
                return ResourceManager.GetString("IgnoreSecondsOfMovementsInfo", resourceCulture);
            }
        }
        
        public static string IgnoreTerminalsMovementsWithDateHigherThanToday {
            get {
                return ResourceManager.GetString("IgnoreTerminalsMovementsWithDateHigherThanToday", resourceCulture);
            }
        }
        
        public static string IgnoreTerminalsMovementsWithDateHigherThanTodayInfo {
            get {
                return ResourceManager.GetString("IgnoreTerminalsMovementsWithDateHigherThanTodayInfo", resourceCulture);
            }
        }
        
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        public static string Image1 {
            get {
                return ResourceManager.GetString("Image1", resourceCulture);
            }
        }
        
        public static string ImageFile {
            get {
                return ResourceManager.GetString("ImageFile", resourceCulture);
            }
        }
        
        public static string ImageFiles {
            get {
                return ResourceManager.GetString("ImageFiles", resourceCulture);
            }
        }
        
        public static string ImpersonationTokenErrorMessage {
            get {
                return ResourceManager.GetString("ImpersonationTokenErrorMessage", resourceCulture);
            }
        }
        
        public static string ImplementWorkPlanSequential {
            get {
                return ResourceManager.GetString("ImplementWorkPlanSequential", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string ImportantIfExchangePutACircleAroundTheLetterAndRecordTheExchangeOnTheBackExample {
            get {
                return ResourceManager.GetString("ImportantIfExchangePutACircleAroundTheLetterAndRecordTheExchangeOnTheBackExample", resourceCulture);
            }
        }
        
        public static string ImportBD {
            get {
                return ResourceManager.GetString("ImportBD", resourceCulture);
            }
        }
        
        public static string ImportCards {
            get {
                return ResourceManager.GetString("ImportCards", resourceCulture);
            }
        }
        
        public static string ImportCardsFromExcelFile {
            get {
                return ResourceManager.GetString("ImportCardsFromExcelFile", resourceCulture);
            }
        }
        
        public static string ImportCycles {
            get {
                return ResourceManager.GetString("ImportCycles", resourceCulture);
            }
        }
        
        public static string ImportDailyPlans {
            get {
                return ResourceManager.GetString("ImportDailyPlans", resourceCulture);
            }
        }
        
        public static string ImportDailyWorks {
            get {
                return ResourceManager.GetString("ImportDailyWorks", resourceCulture);
            }
        }
        
        public static string ImportData {
            get {
                return ResourceManager.GetString("ImportData", resourceCulture);
            }
        }
        
        public static string ImportDataFromSelectedLocation {
            get {
                return ResourceManager.GetString("ImportDataFromSelectedLocation", resourceCulture);
            }
        }
        
        public static string ImportDataIntoAccessTrack {
            get {
                return ResourceManager.GetString("ImportDataIntoAccessTrack", resourceCulture);
            }
        }
        
        public static string ImportDataOfTerminals {
            get {
                return ResourceManager.GetString("ImportDataOfTerminals", resourceCulture);
            }
        }
        
        public static string ImportDepartments {
            get {
                return ResourceManager.GetString("ImportDepartments", resourceCulture);
            }
        }
        
        public static string ImportDepartmentsIntegration {
            get {
                return ResourceManager.GetString("ImportDepartmentsIntegration", resourceCulture);
            }
        }
        
        public static string ImportDeviceMoves {
            get {
                return ResourceManager.GetString("ImportDeviceMoves", resourceCulture);
            }
        }
        
        public static string imported {
            get {
                return ResourceManager.GetString("imported", resourceCulture);
            }
        }
        
        public static string ImportedContributor {
            get {
                return ResourceManager.GetString("ImportedContributor", resourceCulture);
            }
        }
        
        public static string ImportedUserDevice {
            get {
                return ResourceManager.GetString("ImportedUserDevice", resourceCulture);
            }
        }
        
        public static string ImportedVisitorDevice {
            get {
                return ResourceManager.GetString("ImportedVisitorDevice", resourceCulture);
            }
        }
        
        public static string ImportEmployeeCycles {
            get {
                return ResourceManager.GetString("ImportEmployeeCycles", resourceCulture);
            }
        }
        
        public static string ImportEmployeeDepartments {
            get {
                return ResourceManager.GetString("ImportEmployeeDepartments", resourceCulture);
            }
        }
        
        public static string ImportEmployees {
            get {
                return ResourceManager.GetString("ImportEmployees", resourceCulture);
            }
        }
        
        public static string ImportEmployeesEticadataBD {
            get {
                return ResourceManager.GetString("ImportEmployeesEticadataBD", resourceCulture);
            }
        }
        
        public static string ImportEmployeesIntegration {
            get {
                return ResourceManager.GetString("ImportEmployeesIntegration", resourceCulture);
            }
        }
        
        public static string ImportExport {
            get {
                return ResourceManager.GetString("ImportExport", resourceCulture);
            }
        }
        
        public static string ImportExportPageView {
            get {
                return ResourceManager.GetString("ImportExportPageView", resourceCulture);
            }
        }
        
        public static string ImportFaces {
            get {
                return ResourceManager.GetString("ImportFaces", resourceCulture);
            }
        }
        
        public static string ImportFileIntegration {
            get {
                return ResourceManager.GetString("ImportFileIntegration", resourceCulture);
            }
        }
        
        public static string ImportFingerprints {
            get {
                return ResourceManager.GetString("ImportFingerprints", resourceCulture);
            }
        }
        
        public static string ImportFromExcel {
            get {
                return ResourceManager.GetString("ImportFromExcel", resourceCulture);
            }
        }
        
        public static string Importing {
            get {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }
        
        public static string ImportingMovements {
            get {
                return ResourceManager.GetString("ImportingMovements", resourceCulture);
            }
        }
        
        public static string ImportingMovementsFromFile {
            get {
                return ResourceManager.GetString("ImportingMovementsFromFile", resourceCulture);
            }
        }
        
        public static string ImportMovements {
            get {
                return ResourceManager.GetString("ImportMovements", resourceCulture);
            }
        }
        
        public static string ImportMovementsFrom {
            get {
                return ResourceManager.GetString("ImportMovementsFrom", resourceCulture);
            }
        }
        
        public static string ImportMovementsFromFile {
            get {
                return ResourceManager.GetString("ImportMovementsFromFile", resourceCulture);
            }
        }
    }
}
