namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string EmployeeDeleteCareeer {
            get {
                return ResourceManager.GetString("EmployeeDeleteCareeer", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteContingent {
            get {
                return ResourceManager.GetString("EmployeeDeleteContingent", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteContingentValues {
            get {
                return ResourceManager.GetString("EmployeeDeleteContingentValues", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteContract {
            get {
                return ResourceManager.GetString("EmployeeDeleteContract", resourceCulture);
            }
        }
        
        public static string EmployeeDeletedDevice {
            get {
                return ResourceManager.GetString("EmployeeDeletedDevice", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteDigital {
            get {
                return ResourceManager.GetString("EmployeeDeleteDigital", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteDoc {
            get {
                return ResourceManager.GetString("EmployeeDeleteDoc", resourceCulture);
            }
        }
        
        public static string EmployeeDeletedWithSuccessHoweverOccurredAnErrorToDeleteEmployeeOfTerminalTryRemoveAgain {
            get {
                return ResourceManager.GetString("EmployeeDeletedWithSuccessHoweverOccurredAnErrorToDeleteEmployeeOfTerminalTryRemoveAgain", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteFaces {
            get {
                return ResourceManager.GetString("EmployeeDeleteFaces", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteLeader {
            get {
                return ResourceManager.GetString("EmployeeDeleteLeader", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteOpSkills {
            get {
                return ResourceManager.GetString("EmployeeDeleteOpSkills", resourceCulture);
            }
        }
        
        public static string EmployeeDeletePackageManual {
            get {
                return ResourceManager.GetString("EmployeeDeletePackageManual", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteSchedule {
            get {
                return ResourceManager.GetString("EmployeeDeleteSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteSkills {
            get {
                return ResourceManager.GetString("EmployeeDeleteSkills", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteTask {
            get {
                return ResourceManager.GetString("EmployeeDeleteTask", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteTraining {
            get {
                return ResourceManager.GetString("EmployeeDeleteTraining", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteVacations {
            get {
                return ResourceManager.GetString("EmployeeDeleteVacations", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteVacationsNotPermited {
            get {
                return ResourceManager.GetString("EmployeeDeleteVacationsNotPermited", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteWithSuccess {
            get {
                return ResourceManager.GetString("EmployeeDeleteWithSuccess", resourceCulture);
            }
        }
        
        public static string EmployeeDeleteZone {
            get {
                return ResourceManager.GetString("EmployeeDeleteZone", resourceCulture);
            }
        }
        
        public static string EmployeeDetail {
            get {
                return ResourceManager.GetString("EmployeeDetail", resourceCulture);
            }
        }
        
        public static string EmployeeDisableSuccessfully {
            get {
                return ResourceManager.GetString("EmployeeDisableSuccessfully", resourceCulture);
            }
        }
        
        public static string EmployeeDoesntHaveAllSkillsNeededToRunThisService {
            get {
                return ResourceManager.GetString("EmployeeDoesntHaveAllSkillsNeededToRunThisService", resourceCulture);
            }
        }
        
        public static string EmployeeDownloadDoc {
            get {
                return ResourceManager.GetString("EmployeeDownloadDoc", resourceCulture);
            }
        }
        
        public static string EmployeeEntranceMarkOutOfWorkingHours {
            get {
                return ResourceManager.GetString("EmployeeEntranceMarkOutOfWorkingHours", resourceCulture);
            }
        }
        
        public static string EmployeeExamChange {
            get {
                return ResourceManager.GetString("EmployeeExamChange", resourceCulture);
            }
        }
        
        public static string EmployeeExamDelete {
            get {
                return ResourceManager.GetString("EmployeeExamDelete", resourceCulture);
            }
        }
        
        public static string EmployeeExamEmployee {
            get {
                return ResourceManager.GetString("EmployeeExamEmployee", resourceCulture);
            }
        }
        
        public static string EmployeeExchanges {
            get {
                return ResourceManager.GetString("EmployeeExchanges", resourceCulture);
            }
        }
        
        public static string EmployeeExitMarkOnYourWorkSchedule {
            get {
                return ResourceManager.GetString("EmployeeExitMarkOnYourWorkSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeFromDevice {
            get {
                return ResourceManager.GetString("EmployeeFromDevice", resourceCulture);
            }
        }
        
        public static string EmployeeGender {
            get {
                return ResourceManager.GetString("EmployeeGender", resourceCulture);
            }
        }
        
        public static string EmployeeHasNoSchedules {
            get {
                return ResourceManager.GetString("EmployeeHasNoSchedules", resourceCulture);
            }
        }
        
        public static string EmployeeId {
            get {
                return ResourceManager.GetString("EmployeeId", resourceCulture);
            }
        }
        
        public static string EmployeeInfo {
            get {
                return ResourceManager.GetString("EmployeeInfo", resourceCulture);
            }
        }
        
        public static string EmployeeInformation {
            get {
                return ResourceManager.GetString("EmployeeInformation", resourceCulture);
            }
        }
        
        public static string EmployeeIntegration {
            get {
                return ResourceManager.GetString("EmployeeIntegration", resourceCulture);
            }
        }
        
        public static string EmployeeList {
            get {
                return ResourceManager.GetString("EmployeeList", resourceCulture);
            }
        }
        
        public static string EmployeeListing {
            get {
                return ResourceManager.GetString("EmployeeListing", resourceCulture);
            }
        }
        
        public static string EmployeeManagementServiceScale {
            get {
                return ResourceManager.GetString("EmployeeManagementServiceScale", resourceCulture);
            }
        }
        
        public static string EmployeeMarkItsEntryInHisWorkSchedule {
            get {
                return ResourceManager.GetString("EmployeeMarkItsEntryInHisWorkSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeMarkOutputOutsideTheWorkingHours {
            get {
                return ResourceManager.GetString("EmployeeMarkOutputOutsideTheWorkingHours", resourceCulture);
            }
        }
        
        public static string EmployeeMarksTheDepartureTimeToBreak {
            get {
                return ResourceManager.GetString("EmployeeMarksTheDepartureTimeToBreak", resourceCulture);
            }
        }
        
        public static string EmployeeMarkTheTimeOfEntryAfterTheBreak {
            get {
                return ResourceManager.GetString("EmployeeMarkTheTimeOfEntryAfterTheBreak", resourceCulture);
            }
        }
        
        public static string EmployeeMovements {
            get {
                return ResourceManager.GetString("EmployeeMovements", resourceCulture);
            }
        }
        
        public static string EmployeeMovementsPlural {
            get {
                return ResourceManager.GetString("EmployeeMovementsPlural", resourceCulture);
            }
        }
        
        public static string EmployeeName {
            get {
                return ResourceManager.GetString("EmployeeName", resourceCulture);
            }
        }
        
        public static string EmployeeName1 {
            get {
                return ResourceManager.GetString("EmployeeName1", resourceCulture);
            }
        }
        
        public static string EmployeeNewAutomatic {
            get {
                return ResourceManager.GetString("EmployeeNewAutomatic", resourceCulture);
            }
        }
        
        public static string EmployeeNewCareer {
            get {
                return ResourceManager.GetString("EmployeeNewCareer", resourceCulture);
            }
        }
        
        public static string EmployeeNewContract {
            get {
                return ResourceManager.GetString("EmployeeNewContract", resourceCulture);
            }
        }
        
        public static string EmployeeNewDoc {
            get {
                return ResourceManager.GetString("EmployeeNewDoc", resourceCulture);
            }
        }
        
        public static string EmployeeNewLeader {
            get {
                return ResourceManager.GetString("EmployeeNewLeader", resourceCulture);
            }
        }
        
        public static string EmployeeNewOpSkills {
            get {
                return ResourceManager.GetString("EmployeeNewOpSkills", resourceCulture);
            }
        }
        
        public static string EmployeeNewPackageManual {
            get {
                return ResourceManager.GetString("EmployeeNewPackageManual", resourceCulture);
            }
        }
        
        public static string EmployeeNewSchedule {
            get {
                return ResourceManager.GetString("EmployeeNewSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeNewSkills {
            get {
                return ResourceManager.GetString("EmployeeNewSkills", resourceCulture);
            }
        }
        
        public static string EmployeeNewTask {
            get {
                return ResourceManager.GetString("EmployeeNewTask", resourceCulture);
            }
        }
        
        public static string EmployeeNewTraining {
            get {
                return ResourceManager.GetString("EmployeeNewTraining", resourceCulture);
            }
        }
        
        public static string EmployeeNewVacations {
            get {
                return ResourceManager.GetString("EmployeeNewVacations", resourceCulture);
            }
        }
        
        public static string EmployeeNewVacationsNotPermited {
            get {
                return ResourceManager.GetString("EmployeeNewVacationsNotPermited", resourceCulture);
            }
        }
        
        public static string EmployeeNewZone {
            get {
                return ResourceManager.GetString("EmployeeNewZone", resourceCulture);
            }
        }
        
        public static string EmployeeNo {
            get {
                return ResourceManager.GetString("EmployeeNo", resourceCulture);
            }
        }
        
        public static string EmployeeNotSummerSchedule {
            get {
                return ResourceManager.GetString("EmployeeNotSummerSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeNumber {
            get {
                return ResourceManager.GetString("EmployeeNumber", resourceCulture);
            }
        }
        
        public static string EmployeeNumber1 {
            get {
                return ResourceManager.GetString("EmployeeNumber1", resourceCulture);
            }
        }
        
        public static string EmployeeNumberAlreadyExists {
            get {
                return ResourceManager.GetString("EmployeeNumberAlreadyExists", resourceCulture);
            }
        }
        
        public static string EmployeeNumberFromDevice {
            get {
                return ResourceManager.GetString("EmployeeNumberFromDevice", resourceCulture);
            }
        }
        
        public static string EmployeeParameters {
            get {
                return ResourceManager.GetString("EmployeeParameters", resourceCulture);
            }
        }
        
        public static string EmployeePassedActiveState {
            get {
                return ResourceManager.GetString("EmployeePassedActiveState", resourceCulture);
            }
        }
        
        public static string EmployeePassedStateDisable {
            get {
                return ResourceManager.GetString("EmployeePassedStateDisable", resourceCulture);
            }
        }
        
        public static string EmployeePerc {
            get {
                return ResourceManager.GetString("EmployeePerc", resourceCulture);
            }
        }
        
        public static string EmployeePermanetlyDeleted {
            get {
                return ResourceManager.GetString("EmployeePermanetlyDeleted", resourceCulture);
            }
        }
        
        public static string EmployeePreferences {
            get {
                return ResourceManager.GetString("EmployeePreferences", resourceCulture);
            }
        }
        
        public static string EmployeePreferencesHeaderInfo {
            get {
                return ResourceManager.GetString("EmployeePreferencesHeaderInfo", resourceCulture);
            }
        }
        
        public static string EmployeePreferencesyear {
            get {
                return ResourceManager.GetString("EmployeePreferencesyear", resourceCulture);
            }
        }
        
        public static string EmployeeProfile {
            get {
                return ResourceManager.GetString("EmployeeProfile", resourceCulture);
            }
        }
        
        public static string EmployeeRegistration {
            get {
                return ResourceManager.GetString("EmployeeRegistration", resourceCulture);
            }
        }
        
        public static string EmployeeRestartAutomatic {
            get {
                return ResourceManager.GetString("EmployeeRestartAutomatic", resourceCulture);
            }
        }
        
        public static string Employees {
            get {
                return ResourceManager.GetString("Employees", resourceCulture);
            }
        }
        
        public static string EmployeesAbsenceAndVacationsManagement {
            get {
                return ResourceManager.GetString("EmployeesAbsenceAndVacationsManagement", resourceCulture);
            }
        }
        
        public static string EmployeesAbsencesManagement {
            get {
                return ResourceManager.GetString("EmployeesAbsencesManagement", resourceCulture);
            }
        }
        
        public static string EmployeesActualWorkReportThisReportIgnoresTheTypeOfTheMovement {
            get {
                return ResourceManager.GetString("EmployeesActualWorkReportThisReportIgnoresTheTypeOfTheMovement", resourceCulture);
            }
        }
        
        public static string EmployeesAndVisitors {
            get {
                return ResourceManager.GetString("EmployeesAndVisitors", resourceCulture);
            }
        }
        
        public static string EmployeesDataManagement {
            get {
                return ResourceManager.GetString("EmployeesDataManagement", resourceCulture);
            }
        }
        
        public static string EmployeesDepartamentSuccess {
            get {
                return ResourceManager.GetString("EmployeesDepartamentSuccess", resourceCulture);
            }
        }
        
        public static string EmployeesDepartmentsImport {
            get {
                return ResourceManager.GetString("EmployeesDepartmentsImport", resourceCulture);
            }
        }
        
        public static string EmployeesDetails {
            get {
                return ResourceManager.GetString("EmployeesDetails", resourceCulture);
            }
        }
        
        public static string EmployeeSearchPageView {
            get {
                return ResourceManager.GetString("EmployeeSearchPageView", resourceCulture);
            }
        }
        
        public static string EmployeesEditPageView {
            get {
                return ResourceManager.GetString("EmployeesEditPageView", resourceCulture);
            }
        }
        
        public static string EmployeesFaults {
            get {
                return ResourceManager.GetString("EmployeesFaults", resourceCulture);
            }
        }
        
        public static string EmployeesHeaderInfo {
            get {
                return ResourceManager.GetString("EmployeesHeaderInfo", resourceCulture);
            }
        }
        
        public static string EmployeesImport {
            get {
                return ResourceManager.GetString("EmployeesImport", resourceCulture);
            }
        }
        
        public static string EmployeesLimitTheCloudVersionHit {
            get {
                return ResourceManager.GetString("EmployeesLimitTheCloudVersionHit", resourceCulture);
            }
        }
        
        public static string EmployeesList {
            get {
                return ResourceManager.GetString("EmployeesList", resourceCulture);
            }
        }
        
        public static string EmployeesMovements {
            get {
                return ResourceManager.GetString("EmployeesMovements", resourceCulture);
            }
        }
        
        public static string Employeesname {
            get {
                return ResourceManager.GetString("Employeesname", resourceCulture);
            }
        }
        
        public static string EmployeesOnBreak {
            get {
                return ResourceManager.GetString("EmployeesOnBreak", resourceCulture);
            }
        }
        
        public static string EmployeesOnDevices {
            get {
                return ResourceManager.GetString("EmployeesOnDevices", resourceCulture);
            }
        }
        
        public static string EmployeesOnlyEditWarningsCreatedByThem {
            get {
                return ResourceManager.GetString("EmployeesOnlyEditWarningsCreatedByThem", resourceCulture);
            }
        }
        
        public static string EmployeesOnVacations {
            get {
                return ResourceManager.GetString("EmployeesOnVacations", resourceCulture);
            }
        }
        
        public static string EmployeesPerDailyPlan {
            get {
                return ResourceManager.GetString("EmployeesPerDailyPlan", resourceCulture);
            }
        }
        
        public static string EmployeesPerShift {
            get {
                return ResourceManager.GetString("EmployeesPerShift", resourceCulture);
            }
        }
        
        public static string EmployeesPunch {
            get {
                return ResourceManager.GetString("EmployeesPunch", resourceCulture);
            }
        }
        
        public static string EmployeesReports {
            get {
                return ResourceManager.GetString("EmployeesReports", resourceCulture);
            }
        }
        
        public static string EmployeesScalesImport {
            get {
                return ResourceManager.GetString("EmployeesScalesImport", resourceCulture);
            }
        }
        
        public static string EmployeesSchedules {
            get {
                return ResourceManager.GetString("EmployeesSchedules", resourceCulture);
            }
        }
        
        public static string EmployeesSchedulesPageView {
            get {
                return ResourceManager.GetString("EmployeesSchedulesPageView", resourceCulture);
            }
        }
        
        public static string EmployeeSuccessfullyActivated {
            get {
                return ResourceManager.GetString("EmployeeSuccessfullyActivated", resourceCulture);
            }
        }
        
        public static string EmployeesURL {
            get {
                return ResourceManager.GetString("EmployeesURL", resourceCulture);
            }
        }
        
        public static string EmployeesVacation {
            get {
                return ResourceManager.GetString("EmployeesVacation", resourceCulture);
            }
        }
        
        public static string EmployeesVacationsManagement {
            get {
                return ResourceManager.GetString("EmployeesVacationsManagement", resourceCulture);
            }
        }
        
        public static string EmployeesWhoAreLate {
            get {
                return ResourceManager.GetString("EmployeesWhoAreLate", resourceCulture);
            }
        }
        
        public static string EmployeesWhoAreWorking {
            get {
                return ResourceManager.GetString("EmployeesWhoAreWorking", resourceCulture);
            }
        }
        
        public static string EmployeesWhoEnterLate {
            get {
                return ResourceManager.GetString("EmployeesWhoEnterLate", resourceCulture);
            }
        }
        
        public static string EmployeesWhoMissWork {
            get {
                return ResourceManager.GetString("EmployeesWhoMissWork", resourceCulture);
            }
        }
        
        public static string EmployeesWithAbsences {
            get {
                return ResourceManager.GetString("EmployeesWithAbsences", resourceCulture);
            }
        }
        
        public static string EmployeesWithoutChef {
            get {
                return ResourceManager.GetString("EmployeesWithoutChef", resourceCulture);
            }
        }
        
        public static string EmployeesWorkingExtraHours {
            get {
                return ResourceManager.GetString("EmployeesWorkingExtraHours", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateAutomatic {
            get {
                return ResourceManager.GetString("EmployeeUpdateAutomatic", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateCareer {
            get {
                return ResourceManager.GetString("EmployeeUpdateCareer", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateContingent {
            get {
                return ResourceManager.GetString("EmployeeUpdateContingent", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateContract {
            get {
                return ResourceManager.GetString("EmployeeUpdateContract", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateLeader {
            get {
                return ResourceManager.GetString("EmployeeUpdateLeader", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateOpSkills {
            get {
                return ResourceManager.GetString("EmployeeUpdateOpSkills", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateSchedule {
            get {
                return ResourceManager.GetString("EmployeeUpdateSchedule", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateSkills {
            get {
                return ResourceManager.GetString("EmployeeUpdateSkills", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateTraining {
            get {
                return ResourceManager.GetString("EmployeeUpdateTraining", resourceCulture);
            }
        }
        
        public static string EmployeeUpdateVacations {
            get {
                return ResourceManager.GetString("EmployeeUpdateVacations", resourceCulture);
            }
        }
        
        public static string EmployeeUploadDoc {
            get {
                return ResourceManager.GetString("EmployeeUploadDoc", resourceCulture);
            }
        }
        
        public static string EmployeeWithNumber {
            get {
                return ResourceManager.GetString("EmployeeWithNumber", resourceCulture);
            }
        }
        
        public static string EmployeeWithScales {
            get {
                return ResourceManager.GetString("EmployeeWithScales", resourceCulture);
            }
        }
        
        public static string EmployeeWithThisPinNotFoundTryAgain {
            get {
                return ResourceManager.GetString("EmployeeWithThisPinNotFoundTryAgain", resourceCulture);
            }
        }
        
        public static string EmptyOnes {
            get {
                return ResourceManager.GetString("EmptyOnes", resourceCulture);
            }
        }
        
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public static string enable1 {
            get {
                return ResourceManager.GetString("enable1", resourceCulture);
            }
        }
        
        public static string Enable2 {
            get {
                return ResourceManager.GetString("Enable2", resourceCulture);
            }
        }
        
        public static string enabled {
            get {
                return ResourceManager.GetString("enabled", resourceCulture);
            }
        }
        
        public static string EnableDisable {
            get {
                return ResourceManager.GetString("EnableDisable", resourceCulture);
            }
        }
        
        public static string EnableIntradayNormalOpenTimeZone {
            get {
                return ResourceManager.GetString("EnableIntradayNormalOpenTimeZone", resourceCulture);
            }
        }
        
        public static string EnableLdapAuthentication {
            get {
                return ResourceManager.GetString("EnableLdapAuthentication", resourceCulture);
            }
        }
        
        public static string EnableRecurringPayments {
            get {
                return ResourceManager.GetString("EnableRecurringPayments", resourceCulture);
            }
        }
        
        public static string EnableTwoFactorLogin {
            get {
                return ResourceManager.GetString("EnableTwoFactorLogin", resourceCulture);
            }
        }
        
        public static string EnableUserAccountLockingOnFailedLoginAttemts {
            get {
                return ResourceManager.GetString("EnableUserAccountLockingOnFailedLoginAttemts", resourceCulture);
            }
        }
        
        public static string EnableVisitors {
            get {
                return ResourceManager.GetString("EnableVisitors", resourceCulture);
            }
        }
        
        public static string EncryptDatabase {
            get {
                return ResourceManager.GetString("EncryptDatabase", resourceCulture);
            }
        }
        
        public static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndDateCanotBePriorToInicialDate {
            get {
                return ResourceManager.GetString("EndDateCanotBePriorToInicialDate", resourceCulture);
            }
        }
        
        public static string EndDateOfThePeriodOfTimeMustBeSubsequentToStartingDate {
            get {
                return ResourceManager.GetString("EndDateOfThePeriodOfTimeMustBeSubsequentToStartingDate", resourceCulture);
            }
        }
        
        public static string EndLocation {
            get {
                return ResourceManager.GetString("EndLocation", resourceCulture);
            }
        }
        
        public static string EndNocHour {
            get {
                return ResourceManager.GetString("EndNocHour", resourceCulture);
            }
        }
        
        public static string EndOfInterval {
            get {
                return ResourceManager.GetString("EndOfInterval", resourceCulture);
            }
        }
        
        public static string EndOfNightOvertime {
            get {
                return ResourceManager.GetString("EndOfNightOvertime", resourceCulture);
            }
        }
        
        public static string EndTask {
            get {
                return ResourceManager.GetString("EndTask", resourceCulture);
            }
        }
        
        public static string EndTask1 {
            get {
                return ResourceManager.GetString("EndTask1", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        public static string Enter {
            get {
                return ResourceManager.GetString("Enter", resourceCulture);
            }
        }
        
        public static string Enter_password {
            get {
                return ResourceManager.GetString("Enter_password", resourceCulture);
            }
        }
        
        public static string EnterAccountId {
            get {
                return ResourceManager.GetString("EnterAccountId", resourceCulture);
            }
        }
        
        public static string EnterACorrectDateRange {
            get {
                return ResourceManager.GetString("EnterACorrectDateRange", resourceCulture);
            }
        }
        
        public static string EnterCorrectValuesForTheNumberOfRowsAndColumns {
            get {
                return ResourceManager.GetString("EnterCorrectValuesForTheNumberOfRowsAndColumns", resourceCulture);
            }
        }
        
        public static string EnterDatabasesName {
            get {
                return ResourceManager.GetString("EnterDatabasesName", resourceCulture);
            }
        }
        
        public static string EnteredCodeIsAlreadyBeingUsedPleaseChangeIt {
            get {
                return ResourceManager.GetString("EnteredCodeIsAlreadyBeingUsedPleaseChangeIt", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTaxpayerFieldMax9 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTaxpayerFieldMax9", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheEmployeeFieldMax9 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheEmployeeFieldMax9", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheFieldNumber {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheFieldNumber", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheFieldPortGrps {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheFieldPortGrps", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheIdentificationNumberMax8 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheIdentificationNumberMax8", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheMobileFieldMax9 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheMobileFieldMax9", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInThePhoneFieldMax9 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInThePhoneFieldMax9", resourceCulture);
            }
        }
        
        public static string EnterOnlyNumbersInTheSocialSecurityFieldMax11 {
            get {
                return ResourceManager.GetString("EnterOnlyNumbersInTheSocialSecurityFieldMax11", resourceCulture);
            }
        }
        
        public static string EnterPassword {
            get {
                return ResourceManager.GetString("EnterPassword", resourceCulture);
            }
        }
        
        public static string EnterPathToTheBackup {
            get {
                return ResourceManager.GetString("EnterPathToTheBackup", resourceCulture);
            }
        }
        
        public static string EnterpriseData {
            get {
                return ResourceManager.GetString("EnterpriseData", resourceCulture);
            }
        }
        
        public static string EnterTenancyName {
            get {
                return ResourceManager.GetString("EnterTenancyName", resourceCulture);
            }
        }
        
        public static string EnterTheAmountToDownload {
            get {
                return ResourceManager.GetString("EnterTheAmountToDownload", resourceCulture);
            }
        }
        
        public static string EnterTheAmountToLoad {
            get {
                return ResourceManager.GetString("EnterTheAmountToLoad", resourceCulture);
            }
        }
        
        public static string EnterTheDatabaseFileToBackup {
            get {
                return ResourceManager.GetString("EnterTheDatabaseFileToBackup", resourceCulture);
            }
        }
        
        public static string EnterTheHoursPerWeekInTheFollowingFormat {
            get {
                return ResourceManager.GetString("EnterTheHoursPerWeekInTheFollowingFormat", resourceCulture);
            }
        }
        
        public static string EnterTheNameOfEmployee {
            get {
                return ResourceManager.GetString("EnterTheNameOfEmployee", resourceCulture);
            }
        }
        
        public static string EnterTheNewValue {
            get {
                return ResourceManager.GetString("EnterTheNewValue", resourceCulture);
            }
        }
        
        public static string EnterUser {
            get {
                return ResourceManager.GetString("EnterUser", resourceCulture);
            }
        }
        
        public static string EntityName {
            get {
                return ResourceManager.GetString("EntityName", resourceCulture);
            }
        }
        
        public static string EntranceControlPageView {
            get {
                return ResourceManager.GetString("EntranceControlPageView", resourceCulture);
            }
        }
        
        public static string EntranceMovements {
            get {
                return ResourceManager.GetString("EntranceMovements", resourceCulture);
            }
        }
        
        public static string Entries {
            get {
                return ResourceManager.GetString("Entries", resourceCulture);
            }
        }
        
        public static string EntriesControlPageDisplayed {
            get {
                return ResourceManager.GetString("EntriesControlPageDisplayed", resourceCulture);
            }
        }
        
        public static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        public static string EntryAfter {
            get {
                return ResourceManager.GetString("EntryAfter", resourceCulture);
            }
        }
        
        public static string EntryAfterWorkingAbroad {
            get {
                return ResourceManager.GetString("EntryAfterWorkingAbroad", resourceCulture);
            }
        }
        
        public static string EntryBreak {
            get {
                return ResourceManager.GetString("EntryBreak", resourceCulture);
            }
        }
        
        public static string EntryDate {
            get {
                return ResourceManager.GetString("EntryDate", resourceCulture);
            }
        }
        
        public static string EntryDateTheEmployeeInTheCompany {
            get {
                return ResourceManager.GetString("EntryDateTheEmployeeInTheCompany", resourceCulture);
            }
        }
        
        public static string EntryExtraHours {
            get {
                return ResourceManager.GetString("EntryExtraHours", resourceCulture);
            }
        }
        
        public static string EntryHour {
            get {
                return ResourceManager.GetString("EntryHour", resourceCulture);
            }
        }
        
        public static string EntryHour1 {
            get {
                return ResourceManager.GetString("EntryHour1", resourceCulture);
            }
        }
        
        public static string EntryPrice {
            get {
                return ResourceManager.GetString("EntryPrice", resourceCulture);
            }
        }
        
        public static string EntryWork {
            get {
                return ResourceManager.GetString("EntryWork", resourceCulture);
            }
        }
        
        public static string EraseScale {
            get {
                return ResourceManager.GetString("EraseScale", resourceCulture);
            }
        }
        
        public static string ErpCode {
            get {
                return ResourceManager.GetString("ErpCode", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Error1 {
            get {
                return ResourceManager.GetString("Error1", resourceCulture);
            }
        }
        
        public static string ErrorAddBuzzer {
            get {
                return ResourceManager.GetString("ErrorAddBuzzer", resourceCulture);
            }
        }
        
        public static string ErrorAddingAlert {
            get {
                return ResourceManager.GetString("ErrorAddingAlert", resourceCulture);
            }
        }
        
        public static string ErrorAddingBreak {
            get {
                return ResourceManager.GetString("ErrorAddingBreak", resourceCulture);
            }
        }
        
        public static string ErrorAddingBreaks {
            get {
                return ResourceManager.GetString("ErrorAddingBreaks", resourceCulture);
            }
        }
        
        public static string ErrorAddingBreakType {
            get {
                return ResourceManager.GetString("ErrorAddingBreakType", resourceCulture);
            }
        }
        
        public static string ErrorAddingCostCenter {
            get {
                return ResourceManager.GetString("ErrorAddingCostCenter", resourceCulture);
            }
        }
        
        public static string ErrorAddingData {
            get {
                return ResourceManager.GetString("ErrorAddingData", resourceCulture);
            }
        }
        
        public static string ErrorAddingDepartment {
            get {
                return ResourceManager.GetString("ErrorAddingDepartment", resourceCulture);
            }
        }
        
        public static string ErrorAddingDevice {
            get {
                return ResourceManager.GetString("ErrorAddingDevice", resourceCulture);
            }
        }
        
        public static string ErrorAddingFunctionsOfPermission {
            get {
                return ResourceManager.GetString("ErrorAddingFunctionsOfPermission", resourceCulture);
            }
        }
        
        public static string ErrorAddingGroup {
            get {
                return ResourceManager.GetString("ErrorAddingGroup", resourceCulture);
            }
        }
    }
}
