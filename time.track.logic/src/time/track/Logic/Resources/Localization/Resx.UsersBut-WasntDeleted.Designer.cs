namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        public static string UsersButAnErrorOccurredWhileSavingEmployeeFingerprintsNo {
            get {
                return ResourceManager.GetString("UsersButAnErrorOccurredWhileSavingEmployeeFingerprintsNo", resourceCulture);
            }
        }
        
        public static string UsersByLocation {
            get {
                return ResourceManager.GetString("UsersByLocation", resourceCulture);
            }
        }
        
        public static string UsersDevicesPageView {
            get {
                return ResourceManager.GetString("UsersDevicesPageView", resourceCulture);
            }
        }
        
        public static string UserSendYouAFriendshipRequest {
            get {
                return ResourceManager.GetString("UserSendYouAFriendshipRequest", resourceCulture);
            }
        }
        
        public static string UsersExclamation {
            get {
                return ResourceManager.GetString("UsersExclamation", resourceCulture);
            }
        }
        
        public static string UsersGroupInactive {
            get {
                return ResourceManager.GetString("UsersGroupInactive", resourceCulture);
            }
        }
        
        public static string UsersGroupMembers {
            get {
                return ResourceManager.GetString("UsersGroupMembers", resourceCulture);
            }
        }
        
        public static string UsersGroups {
            get {
                return ResourceManager.GetString("UsersGroups", resourceCulture);
            }
        }
        
        public static string UsersHeaderInfo {
            get {
                return ResourceManager.GetString("UsersHeaderInfo", resourceCulture);
            }
        }
        
        public static string UsersImportedSuccessfully {
            get {
                return ResourceManager.GetString("UsersImportedSuccessfully", resourceCulture);
            }
        }
        
        public static string UsersInTheApplication {
            get {
                return ResourceManager.GetString("UsersInTheApplication", resourceCulture);
            }
        }
        
        public static string UsersOfTheDepartment {
            get {
                return ResourceManager.GetString("UsersOfTheDepartment", resourceCulture);
            }
        }
        
        public static string UsersPageView {
            get {
                return ResourceManager.GetString("UsersPageView", resourceCulture);
            }
        }
        
        public static string UsersSchedules {
            get {
                return ResourceManager.GetString("UsersSchedules", resourceCulture);
            }
        }
        
        public static string UserSSelected {
            get {
                return ResourceManager.GetString("UserSSelected", resourceCulture);
            }
        }
        
        public static string UserSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("UserSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string UsersWithoutSchedule {
            get {
                return ResourceManager.GetString("UsersWithoutSchedule", resourceCulture);
            }
        }
        
        public static string UsersWithSuccess {
            get {
                return ResourceManager.GetString("UsersWithSuccess", resourceCulture);
            }
        }
        
        public static string UserUnblocked {
            get {
                return ResourceManager.GetString("UserUnblocked", resourceCulture);
            }
        }
        
        public static string UserUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("UserUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string UserWithAccessToAllOptions {
            get {
                return ResourceManager.GetString("UserWithAccessToAllOptions", resourceCulture);
            }
        }
        
        public static string UserWithAccessToEmployeesAndDepartments {
            get {
                return ResourceManager.GetString("UserWithAccessToEmployeesAndDepartments", resourceCulture);
            }
        }
        
        public static string UserWithAccessToTheDataOfTheAssociatedDepartments {
            get {
                return ResourceManager.GetString("UserWithAccessToTheDataOfTheAssociatedDepartments", resourceCulture);
            }
        }
        
        public static string UserWithAccessToTheDataOfTheAssociatedDepartmentsAndYouCanNotMecherMovements {
            get {
                return ResourceManager.GetString("UserWithAccessToTheDataOfTheAssociatedDepartmentsAndYouCanNotMecherMovements", resourceCulture);
            }
        }
        
        public static string UserWithAccessToTheDataOfTheAssociatedDepartmentsAndYouCanNotMecherMovements1 {
            get {
                return ResourceManager.GetString("UserWithAccessToTheDataOfTheAssociatedDepartmentsAndYouCanNotMecherMovements1", resourceCulture);
            }
        }
        
        public static string UserWithAccessToTheMarkingOfHolidaysAndAbsencesCanNotDisplayUserData {
            get {
                return ResourceManager.GetString("UserWithAccessToTheMarkingOfHolidaysAndAbsencesCanNotDisplayUserData", resourceCulture);
            }
        }
        
        public static string UserWithAccessToTheMarkingOfHolidaysAndAbsencesCanNotDisplayUserData1 {
            get {
                return ResourceManager.GetString("UserWithAccessToTheMarkingOfHolidaysAndAbsencesCanNotDisplayUserData1", resourceCulture);
            }
        }
        
        public static string UserWithoutPermissionToUseTheApp {
            get {
                return ResourceManager.GetString("UserWithoutPermissionToUseTheApp", resourceCulture);
            }
        }
        
        public static string UseScheduleTimeIfMovementsInTolerancePeriod {
            get {
                return ResourceManager.GetString("UseScheduleTimeIfMovementsInTolerancePeriod", resourceCulture);
            }
        }
        
        public static string UsesPackageHours {
            get {
                return ResourceManager.GetString("UsesPackageHours", resourceCulture);
            }
        }
        
        public static string UseSsl {
            get {
                return ResourceManager.GetString("UseSsl", resourceCulture);
            }
        }
        
        public static string UseSystemDefaults {
            get {
                return ResourceManager.GetString("UseSystemDefaults", resourceCulture);
            }
        }
        
        public static string UseTheFollowingLinkToSetPasswordIfYouDidNotRequestIgnoreThisEmail {
            get {
                return ResourceManager.GetString("UseTheFollowingLinkToSetPasswordIfYouDidNotRequestIgnoreThisEmail", resourceCulture);
            }
        }
        
        public static string UseThisOptionWithCautionBecauseItMayAccidentallyInsertIncoherentMovements {
            get {
                return ResourceManager.GetString("UseThisOptionWithCautionBecauseItMayAccidentallyInsertIncoherentMovements", resourceCulture);
            }
        }
        
        public static string VacationAccepted {
            get {
                return ResourceManager.GetString("VacationAccepted", resourceCulture);
            }
        }
        
        public static string VacationAproveHalfDay {
            get {
                return ResourceManager.GetString("VacationAproveHalfDay", resourceCulture);
            }
        }
        
        public static string VacationBackgroundColor {
            get {
                return ResourceManager.GetString("VacationBackgroundColor", resourceCulture);
            }
        }
        
        public static string VacationBackgroundColorInfo {
            get {
                return ResourceManager.GetString("VacationBackgroundColorInfo", resourceCulture);
            }
        }
        
        public static string VacationByGroup {
            get {
                return ResourceManager.GetString("VacationByGroup", resourceCulture);
            }
        }
        
        public static string VacationConsultation {
            get {
                return ResourceManager.GetString("VacationConsultation", resourceCulture);
            }
        }
        
        public static string VacationDays {
            get {
                return ResourceManager.GetString("VacationDays", resourceCulture);
            }
        }
        
        public static string VacationForegroundColor {
            get {
                return ResourceManager.GetString("VacationForegroundColor", resourceCulture);
            }
        }
        
        public static string VacationForegroundColorInfo {
            get {
                return ResourceManager.GetString("VacationForegroundColorInfo", resourceCulture);
            }
        }
        
        public static string VacationForTheOfficial0WithDate1 {
            get {
                return ResourceManager.GetString("VacationForTheOfficial0WithDate1", resourceCulture);
            }
        }
        
        public static string Vacationlist {
            get {
                return ResourceManager.GetString("Vacationlist", resourceCulture);
            }
        }
        
        public static string VacationListing {
            get {
                return ResourceManager.GetString("VacationListing", resourceCulture);
            }
        }
        
        public static string VacationOnAccountOfTheFollowingYear {
            get {
                return ResourceManager.GetString("VacationOnAccountOfTheFollowingYear", resourceCulture);
            }
        }
        
        public static string Vacations {
            get {
                return ResourceManager.GetString("Vacations", resourceCulture);
            }
        }
        
        public static string VacationsAlreadyApproved {
            get {
                return ResourceManager.GetString("VacationsAlreadyApproved", resourceCulture);
            }
        }
        
        public static string VacationsApprovedEmployee {
            get {
                return ResourceManager.GetString("VacationsApprovedEmployee", resourceCulture);
            }
        }
        
        public static string VacationsBooking {
            get {
                return ResourceManager.GetString("VacationsBooking", resourceCulture);
            }
        }
        
        public static string VacationsByUse {
            get {
                return ResourceManager.GetString("VacationsByUse", resourceCulture);
            }
        }
        
        public static string VacationsChangeCustom {
            get {
                return ResourceManager.GetString("VacationsChangeCustom", resourceCulture);
            }
        }
        
        public static string VacationsConfigurations {
            get {
                return ResourceManager.GetString("VacationsConfigurations", resourceCulture);
            }
        }
        
        public static string VacationsConfigurationsChanged {
            get {
                return ResourceManager.GetString("VacationsConfigurationsChanged", resourceCulture);
            }
        }
        
        public static string VacationsDeleteCustom {
            get {
                return ResourceManager.GetString("VacationsDeleteCustom", resourceCulture);
            }
        }
        
        public static string VacationsImport {
            get {
                return ResourceManager.GetString("VacationsImport", resourceCulture);
            }
        }
        
        public static string VacationsInApproval {
            get {
                return ResourceManager.GetString("VacationsInApproval", resourceCulture);
            }
        }
        
        public static string VacationsManagement {
            get {
                return ResourceManager.GetString("VacationsManagement", resourceCulture);
            }
        }
        
        public static string VacationsMarked {
            get {
                return ResourceManager.GetString("VacationsMarked", resourceCulture);
            }
        }
        
        public static string VacationsMarkLimitDepartmentVacations {
            get {
                return ResourceManager.GetString("VacationsMarkLimitDepartmentVacations", resourceCulture);
            }
        }
        
        public static string VacationsNewCustom {
            get {
                return ResourceManager.GetString("VacationsNewCustom", resourceCulture);
            }
        }
        
        public static string VacationsPanel {
            get {
                return ResourceManager.GetString("VacationsPanel", resourceCulture);
            }
        }
        
        public static string VacationsPerEmployee {
            get {
                return ResourceManager.GetString("VacationsPerEmployee", resourceCulture);
            }
        }
        
        public static string VacationsRequestedHalfDay {
            get {
                return ResourceManager.GetString("VacationsRequestedHalfDay", resourceCulture);
            }
        }
        
        public static string VacationsSuccess {
            get {
                return ResourceManager.GetString("VacationsSuccess", resourceCulture);
            }
        }
        
        public static string VacationsToApprove {
            get {
                return ResourceManager.GetString("VacationsToApprove", resourceCulture);
            }
        }
        
        public static string VacationsToDayEmployee {
            get {
                return ResourceManager.GetString("VacationsToDayEmployee", resourceCulture);
            }
        }
        
        public static string VacationsToEmployee {
            get {
                return ResourceManager.GetString("VacationsToEmployee", resourceCulture);
            }
        }
        
        public static string VacationsToPhc {
            get {
                return ResourceManager.GetString("VacationsToPhc", resourceCulture);
            }
        }
        
        public static string VacationsType {
            get {
                return ResourceManager.GetString("VacationsType", resourceCulture);
            }
        }
        
        public static string VactionsDaysNotAllowed {
            get {
                return ResourceManager.GetString("VactionsDaysNotAllowed", resourceCulture);
            }
        }
        
        public static string Validate {
            get {
                return ResourceManager.GetString("Validate", resourceCulture);
            }
        }
        
        public static string ValidateApprove {
            get {
                return ResourceManager.GetString("ValidateApprove", resourceCulture);
            }
        }
        
        public static string ValidateAttendanceSheet {
            get {
                return ResourceManager.GetString("ValidateAttendanceSheet", resourceCulture);
            }
        }
        
        public static string Validated {
            get {
                return ResourceManager.GetString("Validated", resourceCulture);
            }
        }
        
        public static string ValidatedBy {
            get {
                return ResourceManager.GetString("ValidatedBy", resourceCulture);
            }
        }
        
        public static string ValidatedByLevel2 {
            get {
                return ResourceManager.GetString("ValidatedByLevel2", resourceCulture);
            }
        }
        
        public static string ValidatedByLevel3 {
            get {
                return ResourceManager.GetString("ValidatedByLevel3", resourceCulture);
            }
        }
        
        public static string ValidatedDayItIsNotPossibleToMakeChanges {
            get {
                return ResourceManager.GetString("ValidatedDayItIsNotPossibleToMakeChanges", resourceCulture);
            }
        }
        
        public static string ValidatedEmployee0WorkSummaryOnDate1 {
            get {
                return ResourceManager.GetString("ValidatedEmployee0WorkSummaryOnDate1", resourceCulture);
            }
        }
        
        public static string ValidatedEmployees0MovementOnDate1 {
            get {
                return ResourceManager.GetString("ValidatedEmployees0MovementOnDate1", resourceCulture);
            }
        }
        
        public static string ValidatedStatusSavedSuccessfully {
            get {
                return ResourceManager.GetString("ValidatedStatusSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string ValidateExchanges {
            get {
                return ResourceManager.GetString("ValidateExchanges", resourceCulture);
            }
        }
        
        public static string ValidateVacation {
            get {
                return ResourceManager.GetString("ValidateVacation", resourceCulture);
            }
        }
        
        public static string ValidationEditMovements {
            get {
                return ResourceManager.GetString("ValidationEditMovements", resourceCulture);
            }
        }
        
        public static string Validity {
            get {
                return ResourceManager.GetString("Validity", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string ValueCalculatedIn {
            get {
                return ResourceManager.GetString("ValueCalculatedIn", resourceCulture);
            }
        }
        
        public static string ValueFix {
            get {
                return ResourceManager.GetString("ValueFix", resourceCulture);
            }
        }
        
        public static string ValueIndex {
            get {
                return ResourceManager.GetString("ValueIndex", resourceCulture);
            }
        }
        
        public static string ValueInPackage {
            get {
                return ResourceManager.GetString("ValueInPackage", resourceCulture);
            }
        }
        
        public static string ValueOfMaxLengthCannotBeLessMinimum {
            get {
                return ResourceManager.GetString("ValueOfMaxLengthCannotBeLessMinimum", resourceCulture);
            }
        }
        
        public static string ValuePackageHours {
            get {
                return ResourceManager.GetString("ValuePackageHours", resourceCulture);
            }
        }
        
        public static string ValueToAddInDaylightSavingTime {
            get {
                return ResourceManager.GetString("ValueToAddInDaylightSavingTime", resourceCulture);
            }
        }
        
        public static string ValueToRoundEffectiveHoursOfWorkMinutes {
            get {
                return ResourceManager.GetString("ValueToRoundEffectiveHoursOfWorkMinutes", resourceCulture);
            }
        }
        
        public static string ValueToRoundHoursOfTaskMinutes {
            get {
                return ResourceManager.GetString("ValueToRoundHoursOfTaskMinutes", resourceCulture);
            }
        }
        
        public static string VatNumber {
            get {
                return ResourceManager.GetString("VatNumber", resourceCulture);
            }
        }
        
        public static string Vehicle {
            get {
                return ResourceManager.GetString("Vehicle", resourceCulture);
            }
        }
        
        public static string VehicleDeleted {
            get {
                return ResourceManager.GetString("VehicleDeleted", resourceCulture);
            }
        }
        
        public static string Vehicles {
            get {
                return ResourceManager.GetString("Vehicles", resourceCulture);
            }
        }
        
        public static string VehicleServicePageDisplayed {
            get {
                return ResourceManager.GetString("VehicleServicePageDisplayed", resourceCulture);
            }
        }
        
        public static string VehiclesPageDisplayed {
            get {
                return ResourceManager.GetString("VehiclesPageDisplayed", resourceCulture);
            }
        }
        
        public static string VerificationCode {
            get {
                return ResourceManager.GetString("VerificationCode", resourceCulture);
            }
        }
        
        public static string VerificationType {
            get {
                return ResourceManager.GetString("VerificationType", resourceCulture);
            }
        }
        
        public static string Verify {
            get {
                return ResourceManager.GetString("Verify", resourceCulture);
            }
        }
        
        public static string VerifyData {
            get {
                return ResourceManager.GetString("VerifyData", resourceCulture);
            }
        }
        
        public static string VerifySecurityCode {
            get {
                return ResourceManager.GetString("VerifySecurityCode", resourceCulture);
            }
        }
        
        public static string VerifySecurityCode_Information {
            get {
                return ResourceManager.GetString("VerifySecurityCode_Information", resourceCulture);
            }
        }
        
        public static string VerifySecurityCodeNotLoggedInErrorMessage {
            get {
                return ResourceManager.GetString("VerifySecurityCodeNotLoggedInErrorMessage", resourceCulture);
            }
        }
        
        public static string VerifyYourCode {
            get {
                return ResourceManager.GetString("VerifyYourCode", resourceCulture);
            }
        }
        
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        public static string Version0OnlySupports1Devices {
            get {
                return ResourceManager.GetString("Version0OnlySupports1Devices", resourceCulture);
            }
        }
        
        public static string Version0OnlySupports1Employees {
            get {
                return ResourceManager.GetString("Version0OnlySupports1Employees", resourceCulture);
            }
        }
        
        public static string VersionOfTheFingerprint {
            get {
                return ResourceManager.GetString("VersionOfTheFingerprint", resourceCulture);
            }
        }
        
        public static string VersionSupportActiveDevices {
            get {
                return ResourceManager.GetString("VersionSupportActiveDevices", resourceCulture);
            }
        }
        
        public static string VersionSupportEmployeesVisitors {
            get {
                return ResourceManager.GetString("VersionSupportEmployeesVisitors", resourceCulture);
            }
        }
        
        public static string VeryLow {
            get {
                return ResourceManager.GetString("VeryLow", resourceCulture);
            }
        }
        
        public static string veryStrong {
            get {
                return ResourceManager.GetString("veryStrong", resourceCulture);
            }
        }
        
        public static string veryWeak {
            get {
                return ResourceManager.GetString("veryWeak", resourceCulture);
            }
        }
        
        public static string Vf {
            get {
                return ResourceManager.GetString("Vf", resourceCulture);
            }
        }
        
        public static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        public static string View1 {
            get {
                return ResourceManager.GetString("View1", resourceCulture);
            }
        }
        
        public static string ViewAbsence {
            get {
                return ResourceManager.GetString("ViewAbsence", resourceCulture);
            }
        }
        
        public static string ViewData {
            get {
                return ResourceManager.GetString("ViewData", resourceCulture);
            }
        }
        
        public static string ViewDataDependingOnTheOptionsSelected {
            get {
                return ResourceManager.GetString("ViewDataDependingOnTheOptionsSelected", resourceCulture);
            }
        }
        
        public static string ViewedAddReservationsPage {
            get {
                return ResourceManager.GetString("ViewedAddReservationsPage", resourceCulture);
            }
        }
        
        public static string ViewedAddRoomsPage {
            get {
                return ResourceManager.GetString("ViewedAddRoomsPage", resourceCulture);
            }
        }
        
        public static string ViewedAppManual {
            get {
                return ResourceManager.GetString("ViewedAppManual", resourceCulture);
            }
        }
        
        public static string ViewedAssociationPage {
            get {
                return ResourceManager.GetString("ViewedAssociationPage", resourceCulture);
            }
        }
        
        public static string ViewedCurrentAccountPage {
            get {
                return ResourceManager.GetString("ViewedCurrentAccountPage", resourceCulture);
            }
        }
        
        public static string ViewedEditReservationsPage {
            get {
                return ResourceManager.GetString("ViewedEditReservationsPage", resourceCulture);
            }
        }
        
        public static string ViewedEditRoomsPage {
            get {
                return ResourceManager.GetString("ViewedEditRoomsPage", resourceCulture);
            }
        }
        
        public static string ViewedNotifyPage {
            get {
                return ResourceManager.GetString("ViewedNotifyPage", resourceCulture);
            }
        }
        
        public static string ViewedPage {
            get {
                return ResourceManager.GetString("ViewedPage", resourceCulture);
            }
        }
        
        public static string ViewedPageAddServices {
            get {
                return ResourceManager.GetString("ViewedPageAddServices", resourceCulture);
            }
        }
        
        public static string ViewedPageAddSpaces {
            get {
                return ResourceManager.GetString("ViewedPageAddSpaces", resourceCulture);
            }
        }
        
        public static string ViewedPageCountByZone {
            get {
                return ResourceManager.GetString("ViewedPageCountByZone", resourceCulture);
            }
        }
        
        public static string ViewedPageDeleteRooms {
            get {
                return ResourceManager.GetString("ViewedPageDeleteRooms", resourceCulture);
            }
        }
        
        public static string ViewedPageEditSpaces {
            get {
                return ResourceManager.GetString("ViewedPageEditSpaces", resourceCulture);
            }
        }
        
        public static string ViewedPageToEliminateSpaces {
            get {
                return ResourceManager.GetString("ViewedPageToEliminateSpaces", resourceCulture);
            }
        }
        
        public static string ViewedReport {
            get {
                return ResourceManager.GetString("ViewedReport", resourceCulture);
            }
        }
        
        public static string ViewedRoomsPage {
            get {
                return ResourceManager.GetString("ViewedRoomsPage", resourceCulture);
            }
        }
        
        public static string ViewedSpacesPage {
            get {
                return ResourceManager.GetString("ViewedSpacesPage", resourceCulture);
            }
        }
        
        public static string ViewedTrailerPage {
            get {
                return ResourceManager.GetString("ViewedTrailerPage", resourceCulture);
            }
        }
        
        public static string ViewedUnreturnedCardsPage {
            get {
                return ResourceManager.GetString("ViewedUnreturnedCardsPage", resourceCulture);
            }
        }
        
        public static string ViewedVisitorHitsPage {
            get {
                return ResourceManager.GetString("ViewedVisitorHitsPage", resourceCulture);
            }
        }
        
        public static string ViewHoliday {
            get {
                return ResourceManager.GetString("ViewHoliday", resourceCulture);
            }
        }
        
        public static string ViewLegend {
            get {
                return ResourceManager.GetString("ViewLegend", resourceCulture);
            }
        }
        
        public static string ViewListing {
            get {
                return ResourceManager.GetString("ViewListing", resourceCulture);
            }
        }
        
        public static string ViewPage {
            get {
                return ResourceManager.GetString("ViewPage", resourceCulture);
            }
        }
        
        public static string ViewReportTotals {
            get {
                return ResourceManager.GetString("ViewReportTotals", resourceCulture);
            }
        }
        
        public static string ViewReservationsPage {
            get {
                return ResourceManager.GetString("ViewReservationsPage", resourceCulture);
            }
        }
        
        public static string ViewSchedulesPageView {
            get {
                return ResourceManager.GetString("ViewSchedulesPageView", resourceCulture);
            }
        }
        
        public static string ViewsHour {
            get {
                return ResourceManager.GetString("ViewsHour", resourceCulture);
            }
        }
        
        public static string ViewType {
            get {
                return ResourceManager.GetString("ViewType", resourceCulture);
            }
        }
        
        public static string ViewUsersDevices {
            get {
                return ResourceManager.GetString("ViewUsersDevices", resourceCulture);
            }
        }
        
        public static string ViewYearAbsence {
            get {
                return ResourceManager.GetString("ViewYearAbsence", resourceCulture);
            }
        }
        
        public static string Vigilant {
            get {
                return ResourceManager.GetString("Vigilant", resourceCulture);
            }
        }
        
        public static string VigilantNo {
            get {
                return ResourceManager.GetString("VigilantNo", resourceCulture);
            }
        }
        
        public static string VigilantNumber {
            get {
                return ResourceManager.GetString("VigilantNumber", resourceCulture);
            }
        }
        
        public static string vigilantNumber1 {
            get {
                return ResourceManager.GetString("vigilantNumber1", resourceCulture);
            }
        }
        
        public static string Visa {
            get {
                return ResourceManager.GetString("Visa", resourceCulture);
            }
        }
        
        public static string Visitor {
            get {
                return ResourceManager.GetString("Visitor", resourceCulture);
            }
        }
        
        public static string VisitorActivated {
            get {
                return ResourceManager.GetString("VisitorActivated", resourceCulture);
            }
        }
        
        public static string VisitorAlreadyHaveACardWithItCardNumber {
            get {
                return ResourceManager.GetString("VisitorAlreadyHaveACardWithItCardNumber", resourceCulture);
            }
        }
        
        public static string VisitorAssoc {
            get {
                return ResourceManager.GetString("VisitorAssoc", resourceCulture);
            }
        }
        
        public static string VisitorAssocToAnother {
            get {
                return ResourceManager.GetString("VisitorAssocToAnother", resourceCulture);
            }
        }
        
        public static string VisitorClient {
            get {
                return ResourceManager.GetString("VisitorClient", resourceCulture);
            }
        }
        
        public static string VisitorClientSyncDevice {
            get {
                return ResourceManager.GetString("VisitorClientSyncDevice", resourceCulture);
            }
        }
        
        public static string VisitorDeactivated {
            get {
                return ResourceManager.GetString("VisitorDeactivated", resourceCulture);
            }
        }
        
        public static string VisitorFind {
            get {
                return ResourceManager.GetString("VisitorFind", resourceCulture);
            }
        }
        
        public static string VisitorName {
            get {
                return ResourceManager.GetString("VisitorName", resourceCulture);
            }
        }
        
        public static string VisitorNo {
            get {
                return ResourceManager.GetString("VisitorNo", resourceCulture);
            }
        }
        
        public static string VisitorNumberAlreadyExists {
            get {
                return ResourceManager.GetString("VisitorNumberAlreadyExists", resourceCulture);
            }
        }
        
        public static string VisitorNumberRange {
            get {
                return ResourceManager.GetString("VisitorNumberRange", resourceCulture);
            }
        }
        
        public static string VisitorPreChargeReturnCard {
            get {
                return ResourceManager.GetString("VisitorPreChargeReturnCard", resourceCulture);
            }
        }
        
        public static string Visitors {
            get {
                return ResourceManager.GetString("Visitors", resourceCulture);
            }
        }
        
        public static string VisitorsAccesses {
            get {
                return ResourceManager.GetString("VisitorsAccesses", resourceCulture);
            }
        }
        
        public static string VisitorsAccessTrack {
            get {
                return ResourceManager.GetString("VisitorsAccessTrack", resourceCulture);
            }
        }
        
        public static string VisitorsActivatedSuccessfully {
            get {
                return ResourceManager.GetString("VisitorsActivatedSuccessfully", resourceCulture);
            }
        }
        
        public static string VisitorsCustomers {
            get {
                return ResourceManager.GetString("VisitorsCustomers", resourceCulture);
            }
        }
        
        public static string VisitorsDashboardPageView {
            get {
                return ResourceManager.GetString("VisitorsDashboardPageView", resourceCulture);
            }
        }
        
        public static string VisitorsEditPageView {
            get {
                return ResourceManager.GetString("VisitorsEditPageView", resourceCulture);
            }
        }
        
        public static string VisitorsExclamation {
            get {
                return ResourceManager.GetString("VisitorsExclamation", resourceCulture);
            }
        }
        
        public static string VisitorsTimesReportPageView {
            get {
                return ResourceManager.GetString("VisitorsTimesReportPageView", resourceCulture);
            }
        }
        
        public static string VisitorsWithoutSchedule {
            get {
                return ResourceManager.GetString("VisitorsWithoutSchedule", resourceCulture);
            }
        }
        
        public static string Visualize {
            get {
                return ResourceManager.GetString("Visualize", resourceCulture);
            }
        }
        
        public static string VisualSettings {
            get {
                return ResourceManager.GetString("VisualSettings", resourceCulture);
            }
        }
        
        public static string WaitAfterSubscriptionExpireDate {
            get {
                return ResourceManager.GetString("WaitAfterSubscriptionExpireDate", resourceCulture);
            }
        }
        
        public static string WaitingDayAfterExpire {
            get {
                return ResourceManager.GetString("WaitingDayAfterExpire", resourceCulture);
            }
        }
        
        public static string WantApproveSelectedRecords {
            get {
                return ResourceManager.GetString("WantApproveSelectedRecords", resourceCulture);
            }
        }
        
        public static string WantDeleteSelectedRecords {
            get {
                return ResourceManager.GetString("WantDeleteSelectedRecords", resourceCulture);
            }
        }
        
        public static string WantEvenEliminateAbsencesSelected {
            get {
                return ResourceManager.GetString("WantEvenEliminateAbsencesSelected", resourceCulture);
            }
        }
        
        public static string WantEvenEliminateTheHolidaySelected {
            get {
                return ResourceManager.GetString("WantEvenEliminateTheHolidaySelected", resourceCulture);
            }
        }
        
        public static string WantEvenImportSelectedMovesNifThereAreAlreadyMovesWithinTheRangeBetweenMinimalPenetrationsOrAlreadyExistNMovimentosWithTheSameDateTheyWillNotBeIgnoredNUseThisOptionWithCautionBecauseItMayAccidentallyInsertIncoherentMovements {
            get {
                return ResourceManager.GetString("WantEvenImportSelectedMovesNifThereAreAlreadyMovesWithinTheRangeBetweenMinimalPenetrationsO" +
                        "rAlreadyExistNMovimentosWithTheSameDateTheyWillNotBeIgnoredNUseThisOptionWithCaut" +
                        "ionBecauseItMayAccidentallyInsertIncoherentMovements", resourceCulture);
            }
        }
        
        public static string WantInsertSingleValuePerEmployee {
            get {
                return ResourceManager.GetString("WantInsertSingleValuePerEmployee", resourceCulture);
            }
        }
        
        public static string WantToAddADailyPlanWithoutBreaks {
            get {
                return ResourceManager.GetString("WantToAddADailyPlanWithoutBreaks", resourceCulture);
            }
        }
        
        public static string WantToAddScalesForTheCurrentMonth {
            get {
                return ResourceManager.GetString("WantToAddScalesForTheCurrentMonth", resourceCulture);
            }
        }
        
        public static string WantToDeleteGate {
            get {
                return ResourceManager.GetString("WantToDeleteGate", resourceCulture);
            }
        }
        
        public static string WantToEndTheLocationNumber {
            get {
                return ResourceManager.GetString("WantToEndTheLocationNumber", resourceCulture);
            }
        }
        
        public static string WantToPrintTheReceipt {
            get {
                return ResourceManager.GetString("WantToPrintTheReceipt", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string Warning1 {
            get {
                return ResourceManager.GetString("Warning1", resourceCulture);
            }
        }
        
        public static string WarningChanged {
            get {
                return ResourceManager.GetString("WarningChanged", resourceCulture);
            }
        }
        
        public static string WarningCreated {
            get {
                return ResourceManager.GetString("WarningCreated", resourceCulture);
            }
        }
        
        public static string WarningDelete {
            get {
                return ResourceManager.GetString("WarningDelete", resourceCulture);
            }
        }
        
        public static string WarningDeletedSuccessfully {
            get {
                return ResourceManager.GetString("WarningDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string Warnings {
            get {
                return ResourceManager.GetString("Warnings", resourceCulture);
            }
        }
        
        public static string WarningsFor {
            get {
                return ResourceManager.GetString("WarningsFor", resourceCulture);
            }
        }
        
        public static string WasInOtherUser {
            get {
                return ResourceManager.GetString("WasInOtherUser", resourceCulture);
            }
        }
        
        public static string WasNotEleminated {
            get {
                return ResourceManager.GetString("WasNotEleminated", resourceCulture);
            }
        }
        
        public static string WasNotEleminatedBecauseTheDepartmentHasEmployeesMembers {
            get {
                return ResourceManager.GetString("WasNotEleminatedBecauseTheDepartmentHasEmployeesMembers", resourceCulture);
            }
        }
        
        public static string WasNotify {
            get {
                return ResourceManager.GetString("WasNotify", resourceCulture);
            }
        }
        
        public static string WasntDeletedBecauseDepartmentHasEmployeesMembers {
            get {
                return ResourceManager.GetString("WasntDeletedBecauseDepartmentHasEmployeesMembers", resourceCulture);
            }
        }
    }
}
