namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        public static string ChangeTenant {
            get {
                return ResourceManager.GetString("ChangeTenant", resourceCulture);
            }
        }
        
        public static string ChangeTexts {
            get {
                return ResourceManager.GetString("ChangeTexts", resourceCulture);
            }
        }
        
        public static string ChangeTheAppearanceOfTheApplication {
            get {
                return ResourceManager.GetString("ChangeTheAppearanceOfTheApplication", resourceCulture);
            }
        }
        
        public static string ChangeTheAuthenticatedUserInTheSystem {
            get {
                return ResourceManager.GetString("ChangeTheAuthenticatedUserInTheSystem", resourceCulture);
            }
        }
        
        public static string ChangeTheInformation {
            get {
                return ResourceManager.GetString("ChangeTheInformation", resourceCulture);
            }
        }
        
        public static string ChangeThePageModeVerticalAndHorizontal {
            get {
                return ResourceManager.GetString("ChangeThePageModeVerticalAndHorizontal", resourceCulture);
            }
        }
        
        public static string ChangeThePauseSelected {
            get {
                return ResourceManager.GetString("ChangeThePauseSelected", resourceCulture);
            }
        }
        
        public static string ChangeTheSelectedHoliday {
            get {
                return ResourceManager.GetString("ChangeTheSelectedHoliday", resourceCulture);
            }
        }
        
        public static string ChangeTheZoomLevel {
            get {
                return ResourceManager.GetString("ChangeTheZoomLevel", resourceCulture);
            }
        }
        
        public static string ChangeWasSuccessful {
            get {
                return ResourceManager.GetString("ChangeWasSuccessful", resourceCulture);
            }
        }
        
        public static string ChangeWorkPlan {
            get {
                return ResourceManager.GetString("ChangeWorkPlan", resourceCulture);
            }
        }
        
        public static string ChangeZone {
            get {
                return ResourceManager.GetString("ChangeZone", resourceCulture);
            }
        }
        
        public static string ChangingFeatures {
            get {
                return ResourceManager.GetString("ChangingFeatures", resourceCulture);
            }
        }
        
        public static string ChangingPermissions {
            get {
                return ResourceManager.GetString("ChangingPermissions", resourceCulture);
            }
        }
        
        public static string ChangingTexts {
            get {
                return ResourceManager.GetString("ChangingTexts", resourceCulture);
            }
        }
        
        public static string CharacterizationOfTheClient {
            get {
                return ResourceManager.GetString("CharacterizationOfTheClient", resourceCulture);
            }
        }
        
        public static string CharacterizationOfThePhysicalSpace {
            get {
                return ResourceManager.GetString("CharacterizationOfThePhysicalSpace", resourceCulture);
            }
        }
        
        public static string CharacterizationOfTheService {
            get {
                return ResourceManager.GetString("CharacterizationOfTheService", resourceCulture);
            }
        }
        
        public static string CharacterizeExtraHours {
            get {
                return ResourceManager.GetString("CharacterizeExtraHours", resourceCulture);
            }
        }
        
        public static string ChargeCard {
            get {
                return ResourceManager.GetString("ChargeCard", resourceCulture);
            }
        }
        
        public static string ChargeCardPageView {
            get {
                return ResourceManager.GetString("ChargeCardPageView", resourceCulture);
            }
        }
        
        public static string ChargedCardVisitor {
            get {
                return ResourceManager.GetString("ChargedCardVisitor", resourceCulture);
            }
        }
        
        public static string ChargementCard {
            get {
                return ResourceManager.GetString("ChargementCard", resourceCulture);
            }
        }
        
        public static string ChartDateFormat {
            get {
                return ResourceManager.GetString("ChartDateFormat", resourceCulture);
            }
        }
        
        public static string Chat {
            get {
                return ResourceManager.GetString("Chat", resourceCulture);
            }
        }
        
        public static string ChatFeature {
            get {
                return ResourceManager.GetString("ChatFeature", resourceCulture);
            }
        }
        
        public static string ChatFeatureIsNotEnabledForReceiver {
            get {
                return ResourceManager.GetString("ChatFeatureIsNotEnabledForReceiver", resourceCulture);
            }
        }
        
        public static string ChatFeatureIsNotEnabledForSender {
            get {
                return ResourceManager.GetString("ChatFeatureIsNotEnabledForSender", resourceCulture);
            }
        }
        
        public static string ChatIsConnecting {
            get {
                return ResourceManager.GetString("ChatIsConnecting", resourceCulture);
            }
        }
        
        public static string ChatIsNotConnectedWarning {
            get {
                return ResourceManager.GetString("ChatIsNotConnectedWarning", resourceCulture);
            }
        }
        
        public static string ChatMessage_From {
            get {
                return ResourceManager.GetString("ChatMessage_From", resourceCulture);
            }
        }
        
        public static string ChatMessage_To {
            get {
                return ResourceManager.GetString("ChatMessage_To", resourceCulture);
            }
        }
        
        public static string ChatUserSearch_Hint {
            get {
                return ResourceManager.GetString("ChatUserSearch_Hint", resourceCulture);
            }
        }
        
        public static string Check {
            get {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }
        
        public static string CheckAppUpdates {
            get {
                return ResourceManager.GetString("CheckAppUpdates", resourceCulture);
            }
        }
        
        public static string CheckAtStart {
            get {
                return ResourceManager.GetString("CheckAtStart", resourceCulture);
            }
        }
        
        public static string CheckAtStartDays {
            get {
                return ResourceManager.GetString("CheckAtStartDays", resourceCulture);
            }
        }
        
        public static string CheckAtStartDaysInfo {
            get {
                return ResourceManager.GetString("CheckAtStartDaysInfo", resourceCulture);
            }
        }
        
        public static string CheckBalance {
            get {
                return ResourceManager.GetString("CheckBalance", resourceCulture);
            }
        }
        
        public static string CheckBindingAccessMonitor {
            get {
                return ResourceManager.GetString("CheckBindingAccessMonitor", resourceCulture);
            }
        }
        
        public static string CheckCtCf {
            get {
                return ResourceManager.GetString("CheckCtCf", resourceCulture);
            }
        }
        
        public static string Checked {
            get {
                return ResourceManager.GetString("Checked", resourceCulture);
            }
        }
        
        public static string CheckEmployeeDetails {
            get {
                return ResourceManager.GetString("CheckEmployeeDetails", resourceCulture);
            }
        }
        
        public static string CheckFieldsMarkedWithAnError {
            get {
                return ResourceManager.GetString("CheckFieldsMarkedWithAnError", resourceCulture);
            }
        }
        
        public static string CheckForUpdates {
            get {
                return ResourceManager.GetString("CheckForUpdates", resourceCulture);
            }
        }
        
        public static string CheckForUpdatesToTheApplication {
            get {
                return ResourceManager.GetString("CheckForUpdatesToTheApplication", resourceCulture);
            }
        }
        
        public static string CheckHistory {
            get {
                return ResourceManager.GetString("CheckHistory", resourceCulture);
            }
        }
        
        public static string CheckInformation {
            get {
                return ResourceManager.GetString("CheckInformation", resourceCulture);
            }
        }
        
        public static string CheckingAutomaticMarkups {
            get {
                return ResourceManager.GetString("CheckingAutomaticMarkups", resourceCulture);
            }
        }
        
        public static string CheckingDatabase {
            get {
                return ResourceManager.GetString("CheckingDatabase", resourceCulture);
            }
        }
        
        public static string CheckingForNewMovements {
            get {
                return ResourceManager.GetString("CheckingForNewMovements", resourceCulture);
            }
        }
        
        public static string CheckingMovementsInStart {
            get {
                return ResourceManager.GetString("CheckingMovementsInStart", resourceCulture);
            }
        }
        
        public static string CheckingMovementsInStartInfo {
            get {
                return ResourceManager.GetString("CheckingMovementsInStartInfo", resourceCulture);
            }
        }
        
        public static string CheckingStatistics {
            get {
                return ResourceManager.GetString("CheckingStatistics", resourceCulture);
            }
        }
        
        public static string CheckingUsers {
            get {
                return ResourceManager.GetString("CheckingUsers", resourceCulture);
            }
        }
        
        public static string CheckinsCreated {
            get {
                return ResourceManager.GetString("CheckinsCreated", resourceCulture);
            }
        }
        
        public static string CheckKeyEnteredIsCorrect {
            get {
                return ResourceManager.GetString("CheckKeyEnteredIsCorrect", resourceCulture);
            }
        }
        
        public static string CheckOutAutomatically {
            get {
                return ResourceManager.GetString("CheckOutAutomatically", resourceCulture);
            }
        }
        
        public static string CheckOutAutomaticallyInfo {
            get {
                return ResourceManager.GetString("CheckOutAutomaticallyInfo", resourceCulture);
            }
        }
        
        public static string CheckoutCreated {
            get {
                return ResourceManager.GetString("CheckoutCreated", resourceCulture);
            }
        }
        
        public static string CheckoutWithPaypal {
            get {
                return ResourceManager.GetString("CheckoutWithPaypal", resourceCulture);
            }
        }
        
        public static string CheckoutWithStripe {
            get {
                return ResourceManager.GetString("CheckoutWithStripe", resourceCulture);
            }
        }
        
        public static string CheckSchedulesInDevices {
            get {
                return ResourceManager.GetString("CheckSchedulesInDevices", resourceCulture);
            }
        }
        
        public static string CheckTheDatabaseConnection {
            get {
                return ResourceManager.GetString("CheckTheDatabaseConnection", resourceCulture);
            }
        }
        
        public static string CheckTheErrors {
            get {
                return ResourceManager.GetString("CheckTheErrors", resourceCulture);
            }
        }
        
        public static string CheckTheFieldsMarkedAsError {
            get {
                return ResourceManager.GetString("CheckTheFieldsMarkedAsError", resourceCulture);
            }
        }
        
        public static string CheckTheFieldsMarkedWithAnError {
            get {
                return ResourceManager.GetString("CheckTheFieldsMarkedWithAnError", resourceCulture);
            }
        }
        
        public static string CheckTheMovementsOfTheEmployee {
            get {
                return ResourceManager.GetString("CheckTheMovementsOfTheEmployee", resourceCulture);
            }
        }
        
        public static string CheckUpdate {
            get {
                return ResourceManager.GetString("CheckUpdate", resourceCulture);
            }
        }
        
        public static string CheckWithTheManufacturerForMoreInformation {
            get {
                return ResourceManager.GetString("CheckWithTheManufacturerForMoreInformation", resourceCulture);
            }
        }
        
        public static string ChoiceOfEmployee {
            get {
                return ResourceManager.GetString("ChoiceOfEmployee", resourceCulture);
            }
        }
        
        public static string Choose_a_department {
            get {
                return ResourceManager.GetString("Choose_a_department", resourceCulture);
            }
        }
        
        public static string Choose_City {
            get {
                return ResourceManager.GetString("Choose_City", resourceCulture);
            }
        }
        
        public static string Choose_Gender {
            get {
                return ResourceManager.GetString("Choose_Gender", resourceCulture);
            }
        }
        
        public static string ChooseAnOption {
            get {
                return ResourceManager.GetString("ChooseAnOption", resourceCulture);
            }
        }
        
        public static string ChooseAuthsOrder {
            get {
                return ResourceManager.GetString("ChooseAuthsOrder", resourceCulture);
            }
        }
        
        public static string ChooseAxction {
            get {
                return ResourceManager.GetString("ChooseAxction", resourceCulture);
            }
        }
        
        public static string ChooseClass {
            get {
                return ResourceManager.GetString("ChooseClass", resourceCulture);
            }
        }
        
        public static string ChooseClassroom {
            get {
                return ResourceManager.GetString("ChooseClassroom", resourceCulture);
            }
        }
        
        public static string ChooseDates {
            get {
                return ResourceManager.GetString("ChooseDates", resourceCulture);
            }
        }
        
        public static string ChooseEmployee {
            get {
                return ResourceManager.GetString("ChooseEmployee", resourceCulture);
            }
        }
        
        public static string ChooseEntryControl {
            get {
                return ResourceManager.GetString("ChooseEntryControl", resourceCulture);
            }
        }
        
        public static string ChooseOneAuth {
            get {
                return ResourceManager.GetString("ChooseOneAuth", resourceCulture);
            }
        }
        
        public static string ChoosePortToConfig {
            get {
                return ResourceManager.GetString("ChoosePortToConfig", resourceCulture);
            }
        }
        
        public static string ChooseTheDataToApprove {
            get {
                return ResourceManager.GetString("ChooseTheDataToApprove", resourceCulture);
            }
        }
        
        public static string ChooseTheDataToDelete {
            get {
                return ResourceManager.GetString("ChooseTheDataToDelete", resourceCulture);
            }
        }
        
        public static string ChooseTheEmployeeThatWantsToSeeTheDetails {
            get {
                return ResourceManager.GetString("ChooseTheEmployeeThatWantsToSeeTheDetails", resourceCulture);
            }
        }
        
        public static string ChooseTheScheduleToAssignAndPressTheDaysOfTheEmployeeToAssignThisTime {
            get {
                return ResourceManager.GetString("ChooseTheScheduleToAssignAndPressTheDaysOfTheEmployeeToAssignThisTime", resourceCulture);
            }
        }
        
        public static string ChooseTime {
            get {
                return ResourceManager.GetString("ChooseTime", resourceCulture);
            }
        }
        
        public static string ChooseUsbPort {
            get {
                return ResourceManager.GetString("ChooseUsbPort", resourceCulture);
            }
        }
        
        public static string ChooseUser {
            get {
                return ResourceManager.GetString("ChooseUser", resourceCulture);
            }
        }
        
        public static string ChooseZone {
            get {
                return ResourceManager.GetString("ChooseZone", resourceCulture);
            }
        }
        
        public static string ChosenCompetences {
            get {
                return ResourceManager.GetString("ChosenCompetences", resourceCulture);
            }
        }
        
        public static string ChristmasAllowance {
            get {
                return ResourceManager.GetString("ChristmasAllowance", resourceCulture);
            }
        }
        
        public static string Cities {
            get {
                return ResourceManager.GetString("Cities", resourceCulture);
            }
        }
        
        public static string CitiesManagement {
            get {
                return ResourceManager.GetString("CitiesManagement", resourceCulture);
            }
        }
        
        public static string CitizenCard {
            get {
                return ResourceManager.GetString("CitizenCard", resourceCulture);
            }
        }
        
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        public static string City1 {
            get {
                return ResourceManager.GetString("City1", resourceCulture);
            }
        }
        
        public static string CityHeaderInfo {
            get {
                return ResourceManager.GetString("CityHeaderInfo", resourceCulture);
            }
        }
        
        public static string CityList {
            get {
                return ResourceManager.GetString("CityList", resourceCulture);
            }
        }
        
        public static string CityOfWork {
            get {
                return ResourceManager.GetString("CityOfWork", resourceCulture);
            }
        }
        
        public static string CivilYear {
            get {
                return ResourceManager.GetString("CivilYear", resourceCulture);
            }
        }
        
        public static string Class {
            get {
                return ResourceManager.GetString("Class", resourceCulture);
            }
        }
        
        public static string ClassChanged {
            get {
                return ResourceManager.GetString("ClassChanged", resourceCulture);
            }
        }
        
        public static string ClassCreated {
            get {
                return ResourceManager.GetString("ClassCreated", resourceCulture);
            }
        }
        
        public static string Classer {
            get {
                return ResourceManager.GetString("Classer", resourceCulture);
            }
        }
        
        public static string Classes {
            get {
                return ResourceManager.GetString("Classes", resourceCulture);
            }
        }
        
        public static string ClassesNumber {
            get {
                return ResourceManager.GetString("ClassesNumber", resourceCulture);
            }
        }
        
        public static string ClassesPageView {
            get {
                return ResourceManager.GetString("ClassesPageView", resourceCulture);
            }
        }
        
        public static string Classification {
            get {
                return ResourceManager.GetString("Classification", resourceCulture);
            }
        }
        
        public static string Classifiers {
            get {
                return ResourceManager.GetString("Classifiers", resourceCulture);
            }
        }
        
        public static string ClassInserted {
            get {
                return ResourceManager.GetString("ClassInserted", resourceCulture);
            }
        }
        
        public static string ClassLimitEnroll {
            get {
                return ResourceManager.GetString("ClassLimitEnroll", resourceCulture);
            }
        }
        
        public static string ClassReportPageView {
            get {
                return ResourceManager.GetString("ClassReportPageView", resourceCulture);
            }
        }
        
        public static string ClassTeam {
            get {
                return ResourceManager.GetString("ClassTeam", resourceCulture);
            }
        }
        
        public static string Clean {
            get {
                return ResourceManager.GetString("Clean", resourceCulture);
            }
        }
        
        public static string CleanAll {
            get {
                return ResourceManager.GetString("CleanAll", resourceCulture);
            }
        }
        
        public static string CleanAntiPassbackSuccessful {
            get {
                return ResourceManager.GetString("CleanAntiPassbackSuccessful", resourceCulture);
            }
        }
        
        public static string CleanForm {
            get {
                return ResourceManager.GetString("CleanForm", resourceCulture);
            }
        }
        
        public static string CleanTheEmployeesDataWhenIsSynchronize {
            get {
                return ResourceManager.GetString("CleanTheEmployeesDataWhenIsSynchronize", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string ClearAll {
            get {
                return ResourceManager.GetString("ClearAll", resourceCulture);
            }
        }
        
        public static string ClearAll1 {
            get {
                return ResourceManager.GetString("ClearAll1", resourceCulture);
            }
        }
        
        public static string ClearAllBreaks {
            get {
                return ResourceManager.GetString("ClearAllBreaks", resourceCulture);
            }
        }
        
        public static string ClearAllDataFromTheWorkPlan {
            get {
                return ResourceManager.GetString("ClearAllDataFromTheWorkPlan", resourceCulture);
            }
        }
        
        public static string ClearAllDeviceRoutes {
            get {
                return ResourceManager.GetString("ClearAllDeviceRoutes", resourceCulture);
            }
        }
        
        public static string ClearAllTasksFromDevice {
            get {
                return ResourceManager.GetString("ClearAllTasksFromDevice", resourceCulture);
            }
        }
        
        public static string Clearance {
            get {
                return ResourceManager.GetString("Clearance", resourceCulture);
            }
        }
        
        public static string ClearAntiPassbackNow {
            get {
                return ResourceManager.GetString("ClearAntiPassbackNow", resourceCulture);
            }
        }
        
        public static string ClearAssignedTime {
            get {
                return ResourceManager.GetString("ClearAssignedTime", resourceCulture);
            }
        }
        
        public static string ClearData {
            get {
                return ResourceManager.GetString("ClearData", resourceCulture);
            }
        }
        
        public static string ClearDeviceMemory {
            get {
                return ResourceManager.GetString("ClearDeviceMemory", resourceCulture);
            }
        }
        
        public static string ClearedSuccessfully {
            get {
                return ResourceManager.GetString("ClearedSuccessfully", resourceCulture);
            }
        }
        
        public static string ClearMonthlyScale {
            get {
                return ResourceManager.GetString("ClearMonthlyScale", resourceCulture);
            }
        }
        
        public static string ClearPackageHours {
            get {
                return ResourceManager.GetString("ClearPackageHours", resourceCulture);
            }
        }
        
        public static string ClearRolesSelected {
            get {
                return ResourceManager.GetString("ClearRolesSelected", resourceCulture);
            }
        }
        
        public static string ClearsAllDataFromTheApplySequentialPlan {
            get {
                return ResourceManager.GetString("ClearsAllDataFromTheApplySequentialPlan", resourceCulture);
            }
        }
        
        public static string ClearsAllSelectedDailyPlansForAllDaysOfTheSequence {
            get {
                return ResourceManager.GetString("ClearsAllSelectedDailyPlansForAllDaysOfTheSequence", resourceCulture);
            }
        }
        
        public static string ClearsAllTheDetailsOfTheSequence {
            get {
                return ResourceManager.GetString("ClearsAllTheDetailsOfTheSequence", resourceCulture);
            }
        }
        
        public static string ClearScale {
            get {
                return ResourceManager.GetString("ClearScale", resourceCulture);
            }
        }
        
        public static string ClearSequence {
            get {
                return ResourceManager.GetString("ClearSequence", resourceCulture);
            }
        }
        
        public static string ClearTheDataFromTheLastMovement {
            get {
                return ResourceManager.GetString("ClearTheDataFromTheLastMovement", resourceCulture);
            }
        }
        
        public static string ClickHere {
            get {
                return ResourceManager.GetString("ClickHere", resourceCulture);
            }
        }
        
        public static string ClickOnTheButtonsBelowToAddAbsencesOrVacations {
            get {
                return ResourceManager.GetString("ClickOnTheButtonsBelowToAddAbsencesOrVacations", resourceCulture);
            }
        }
        
        public static string ClickToSeeInvalidUsers {
            get {
                return ResourceManager.GetString("ClickToSeeInvalidUsers", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string Client1 {
            get {
                return ResourceManager.GetString("Client1", resourceCulture);
            }
        }
        
        public static string ClientID {
            get {
                return ResourceManager.GetString("ClientID", resourceCulture);
            }
        }
        
        public static string ClientIsRequestingYourPermission {
            get {
                return ResourceManager.GetString("ClientIsRequestingYourPermission", resourceCulture);
            }
        }
        
        public static string ClientMode {
            get {
                return ResourceManager.GetString("ClientMode", resourceCulture);
            }
        }
        
        public static string Clients {
            get {
                return ResourceManager.GetString("Clients", resourceCulture);
            }
        }
        
        public static string ClientsActivatedSuccessfully {
            get {
                return ResourceManager.GetString("ClientsActivatedSuccessfully", resourceCulture);
            }
        }
        
        public static string ClientSecret {
            get {
                return ResourceManager.GetString("ClientSecret", resourceCulture);
            }
        }
        
        public static string ClientsEditPageView {
            get {
                return ResourceManager.GetString("ClientsEditPageView", resourceCulture);
            }
        }
        
        public static string Clock {
            get {
                return ResourceManager.GetString("Clock", resourceCulture);
            }
        }
        
        public static string ClockSynchronize {
            get {
                return ResourceManager.GetString("ClockSynchronize", resourceCulture);
            }
        }
        
        public static string ClockSynchronizeTerminalSelectedWithTheClockApplication {
            get {
                return ResourceManager.GetString("ClockSynchronizeTerminalSelectedWithTheClockApplication", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string Close1 {
            get {
                return ResourceManager.GetString("Close1", resourceCulture);
            }
        }
        
        public static string CloseAllOpenWindows {
            get {
                return ResourceManager.GetString("CloseAllOpenWindows", resourceCulture);
            }
        }
        
        public static string CloseAllWindowsThatAreInMemory {
            get {
                return ResourceManager.GetString("CloseAllWindowsThatAreInMemory", resourceCulture);
            }
        }
        
        public static string CloseAndInvertLock {
            get {
                return ResourceManager.GetString("CloseAndInvertLock", resourceCulture);
            }
        }
        
        public static string CloseAuxiliaryOutput {
            get {
                return ResourceManager.GetString("CloseAuxiliaryOutput", resourceCulture);
            }
        }
        
        public static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        public static string ClosedScale {
            get {
                return ResourceManager.GetString("ClosedScale", resourceCulture);
            }
        }
        
        public static string ClosePrintPreview {
            get {
                return ResourceManager.GetString("ClosePrintPreview", resourceCulture);
            }
        }
        
        public static string ClosesAllWindowsThatAreInMemory {
            get {
                return ResourceManager.GetString("ClosesAllWindowsThatAreInMemory", resourceCulture);
            }
        }
        
        public static string CloseScale {
            get {
                return ResourceManager.GetString("CloseScale", resourceCulture);
            }
        }
        
        public static string CloseSynchronizationWindow {
            get {
                return ResourceManager.GetString("CloseSynchronizationWindow", resourceCulture);
            }
        }
        
        public static string CloseWindow {
            get {
                return ResourceManager.GetString("CloseWindow", resourceCulture);
            }
        }
        
        public static string CloseWindowManagementTerminals {
            get {
                return ResourceManager.GetString("CloseWindowManagementTerminals", resourceCulture);
            }
        }
        
        public static string ClosingTerminal {
            get {
                return ResourceManager.GetString("ClosingTerminal", resourceCulture);
            }
        }
        
        public static string ClosingTime {
            get {
                return ResourceManager.GetString("ClosingTime", resourceCulture);
            }
        }
        
        public static string Closure {
            get {
                return ResourceManager.GetString("Closure", resourceCulture);
            }
        }
        
        public static string ClosureManual {
            get {
                return ResourceManager.GetString("ClosureManual", resourceCulture);
            }
        }
        
        public static string ClosureViaRemoteConnection {
            get {
                return ResourceManager.GetString("ClosureViaRemoteConnection", resourceCulture);
            }
        }
        
        public static string CoachName {
            get {
                return ResourceManager.GetString("CoachName", resourceCulture);
            }
        }
        
        public static string CoachSchedule {
            get {
                return ResourceManager.GetString("CoachSchedule", resourceCulture);
            }
        }
        
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        public static string code1 {
            get {
                return ResourceManager.GetString("code1", resourceCulture);
            }
        }
        
        public static string Code2 {
            get {
                return ResourceManager.GetString("Code2", resourceCulture);
            }
        }
        
        public static string CodeAbonoFault {
            get {
                return ResourceManager.GetString("CodeAbonoFault", resourceCulture);
            }
        }
        
        public static string CodeAndNameFieldsMustBeFilled {
            get {
                return ResourceManager.GetString("CodeAndNameFieldsMustBeFilled", resourceCulture);
            }
        }
        
        public static string CodeColumnValuesMustAllBeDifferent {
            get {
                return ResourceManager.GetString("CodeColumnValuesMustAllBeDifferent", resourceCulture);
            }
        }
        
        public static string CodeColumnValuesMustBeIntegersGreaterThan0 {
            get {
                return ResourceManager.GetString("CodeColumnValuesMustBeIntegersGreaterThan0", resourceCulture);
            }
        }
        
        public static string CodeForExport {
            get {
                return ResourceManager.GetString("CodeForExport", resourceCulture);
            }
        }
        
        public static string CodeForExportInfo {
            get {
                return ResourceManager.GetString("CodeForExportInfo", resourceCulture);
            }
        }
        
        public static string CodeWork {
            get {
                return ResourceManager.GetString("CodeWork", resourceCulture);
            }
        }
        
        public static string Collaborator {
            get {
                return ResourceManager.GetString("Collaborator", resourceCulture);
            }
        }
        
        public static string CollaboratorsIdentification {
            get {
                return ResourceManager.GetString("CollaboratorsIdentification", resourceCulture);
            }
        }
        
        public static string Collapse {
            get {
                return ResourceManager.GetString("Collapse", resourceCulture);
            }
        }
        
        public static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        public static string CombinedCardOpeningPlusFingerprint {
            get {
                return ResourceManager.GetString("CombinedCardOpeningPlusFingerprint", resourceCulture);
            }
        }
        
        public static string ComConcluded {
            get {
                return ResourceManager.GetString("ComConcluded", resourceCulture);
            }
        }
        
        public static string CommaSeparatedValuesText {
            get {
                return ResourceManager.GetString("CommaSeparatedValuesText", resourceCulture);
            }
        }
        
        public static string CommDatabasePageView {
            get {
                return ResourceManager.GetString("CommDatabasePageView", resourceCulture);
            }
        }
        
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        public static string Comms {
            get {
                return ResourceManager.GetString("Comms", resourceCulture);
            }
        }
        
        public static string CommunicateWithDalbeviaForMoreInformation {
            get {
                return ResourceManager.GetString("CommunicateWithDalbeviaForMoreInformation", resourceCulture);
            }
        }
        
        public static string Communication {
            get {
                return ResourceManager.GetString("Communication", resourceCulture);
            }
        }
        
        public static string CommunicationPassword {
            get {
                return ResourceManager.GetString("CommunicationPassword", resourceCulture);
            }
        }
        
        public static string CommunicationType {
            get {
                return ResourceManager.GetString("CommunicationType", resourceCulture);
            }
        }
        
        public static string ComNotConcluded {
            get {
                return ResourceManager.GetString("ComNotConcluded", resourceCulture);
            }
        }
        
        public static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        public static string CompanyCode {
            get {
                return ResourceManager.GetString("CompanyCode", resourceCulture);
            }
        }
        
        public static string CompanyData {
            get {
                return ResourceManager.GetString("CompanyData", resourceCulture);
            }
        }
        
        public static string CompanyEmail {
            get {
                return ResourceManager.GetString("CompanyEmail", resourceCulture);
            }
        }
        
        public static string CompanyEmployeesList {
            get {
                return ResourceManager.GetString("CompanyEmployeesList", resourceCulture);
            }
        }
        
        public static string CompanyImage {
            get {
                return ResourceManager.GetString("CompanyImage", resourceCulture);
            }
        }
        
        public static string CompanyMobilePhone {
            get {
                return ResourceManager.GetString("CompanyMobilePhone", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        public static string CompanyPerc {
            get {
                return ResourceManager.GetString("CompanyPerc", resourceCulture);
            }
        }
        
        public static string CompanyPhone {
            get {
                return ResourceManager.GetString("CompanyPhone", resourceCulture);
            }
        }
        
        public static string CompanyProfileList {
            get {
                return ResourceManager.GetString("CompanyProfileList", resourceCulture);
            }
        }
        
        public static string CompanyServicesList {
            get {
                return ResourceManager.GetString("CompanyServicesList", resourceCulture);
            }
        }
        
        public static string CompanyYear {
            get {
                return ResourceManager.GetString("CompanyYear", resourceCulture);
            }
        }
        
        public static string CompensantionOldValueNewValue {
            get {
                return ResourceManager.GetString("CompensantionOldValueNewValue", resourceCulture);
            }
        }
        
        public static string Compensation {
            get {
                return ResourceManager.GetString("Compensation", resourceCulture);
            }
        }
        
        public static string CompensatoryBreakCalculatedThroughRestHoursBetweenShifts {
            get {
                return ResourceManager.GetString("CompensatoryBreakCalculatedThroughRestHoursBetweenShifts", resourceCulture);
            }
        }
        
        public static string Competence {
            get {
                return ResourceManager.GetString("Competence", resourceCulture);
            }
        }
        
        public static string CompetenceSuccess {
            get {
                return ResourceManager.GetString("CompetenceSuccess", resourceCulture);
            }
        }
        
        public static string Competencies {
            get {
                return ResourceManager.GetString("Competencies", resourceCulture);
            }
        }
        
        public static string Complaint {
            get {
                return ResourceManager.GetString("Complaint", resourceCulture);
            }
        }
        
        public static string CompleteDays {
            get {
                return ResourceManager.GetString("CompleteDays", resourceCulture);
            }
        }
        
        public static string CompleteOrUpdateTheFieldsDesignatedWithError {
            get {
                return ResourceManager.GetString("CompleteOrUpdateTheFieldsDesignatedWithError", resourceCulture);
            }
        }
        
        public static string CompleteTheSalaryGross {
            get {
                return ResourceManager.GetString("CompleteTheSalaryGross", resourceCulture);
            }
        }
        
        public static string ComunicateWithGprs {
            get {
                return ResourceManager.GetString("ComunicateWithGprs", resourceCulture);
            }
        }
        
        public static string Concluded {
            get {
                return ResourceManager.GetString("Concluded", resourceCulture);
            }
        }
        
        public static string ConcludedDate {
            get {
                return ResourceManager.GetString("ConcludedDate", resourceCulture);
            }
        }
        
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        public static string ConfigurationParametersOfTheApplication {
            get {
                return ResourceManager.GetString("ConfigurationParametersOfTheApplication", resourceCulture);
            }
        }
    }
}
