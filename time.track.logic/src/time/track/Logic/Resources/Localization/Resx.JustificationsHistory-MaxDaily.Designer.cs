namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string JustificationsHistory {
            get {
                return ResourceManager.GetString("JustificationsHistory", resourceCulture);
            }
        }
        
        public static string Justified {
            get {
                return ResourceManager.GetString("Justified", resourceCulture);
            }
        }
        
        public static string JustifiedAbsences {
            get {
                return ResourceManager.GetString("JustifiedAbsences", resourceCulture);
            }
        }
        
        public static string JustifiedAbsencesAbrev {
            get {
                return ResourceManager.GetString("JustifiedAbsencesAbrev", resourceCulture);
            }
        }
        
        public static string JustifiedFaults {
            get {
                return ResourceManager.GetString("JustifiedFaults", resourceCulture);
            }
        }
        
        public static string Justify {
            get {
                return ResourceManager.GetString("Justify", resourceCulture);
            }
        }
        
        public static string JustifyAbsences {
            get {
                return ResourceManager.GetString("JustifyAbsences", resourceCulture);
            }
        }
        
        public static string JustifyHolidays {
            get {
                return ResourceManager.GetString("JustifyHolidays", resourceCulture);
            }
        }
        
        public static string JustifySelected {
            get {
                return ResourceManager.GetString("JustifySelected", resourceCulture);
            }
        }
        
        public static string JustNotCompleted {
            get {
                return ResourceManager.GetString("JustNotCompleted", resourceCulture);
            }
        }
        
        public static string NorrerelSoftwareManagement {
            get {
                return ResourceManager.GetString("NorrerelSoftwareManagement", resourceCulture);
            }
        }
        
        public static string Key {
            get {
                return ResourceManager.GetString("Key", resourceCulture);
            }
        }
        
        public static string KeyActivation {
            get {
                return ResourceManager.GetString("KeyActivation", resourceCulture);
            }
        }
        
        public static string KeyActivReportPageView {
            get {
                return ResourceManager.GetString("KeyActivReportPageView", resourceCulture);
            }
        }
        
        public static string KspApp {
            get {
                return ResourceManager.GetString("KspApp", resourceCulture);
            }
        }
        
        public static string KspNode {
            get {
                return ResourceManager.GetString("KspNode", resourceCulture);
            }
        }
        
        public static string LangeuageChangedEN {
            get {
                return ResourceManager.GetString("LangeuageChangedEN", resourceCulture);
            }
        }
        
        public static string LangeuageChangedES {
            get {
                return ResourceManager.GetString("LangeuageChangedES", resourceCulture);
            }
        }
        
        public static string LangeuageChangedFR {
            get {
                return ResourceManager.GetString("LangeuageChangedFR", resourceCulture);
            }
        }
        
        public static string LangeuageChangedPT {
            get {
                return ResourceManager.GetString("LangeuageChangedPT", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string Language1 {
            get {
                return ResourceManager.GetString("Language1", resourceCulture);
            }
        }
        
        public static string LanguageDeleteWarningMessage {
            get {
                return ResourceManager.GetString("LanguageDeleteWarningMessage", resourceCulture);
            }
        }
        
        public static string Languages {
            get {
                return ResourceManager.GetString("Languages", resourceCulture);
            }
        }
        
        public static string LanguageSelectionCompletedSuccessfullyPleaseRestartTheApplicationForTheNewLanguageSettingsAreApplied {
            get {
                return ResourceManager.GetString("LanguageSelectionCompletedSuccessfullyPleaseRestartTheApplicationForTheNewLanguageSet" +
                        "tingsAreApplied", resourceCulture);
            }
        }
        
        public static string LanguagesHeaderInfo {
            get {
                return ResourceManager.GetString("LanguagesHeaderInfo", resourceCulture);
            }
        }
        
        public static string LanguageTexts {
            get {
                return ResourceManager.GetString("LanguageTexts", resourceCulture);
            }
        }
        
        public static string LanguageTextsHeaderInfo {
            get {
                return ResourceManager.GetString("LanguageTextsHeaderInfo", resourceCulture);
            }
        }
        
        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        public static string Last30Days {
            get {
                return ResourceManager.GetString("Last30Days", resourceCulture);
            }
        }
        
        public static string Last7Days {
            get {
                return ResourceManager.GetString("Last7Days", resourceCulture);
            }
        }
        
        public static string LastCommunication {
            get {
                return ResourceManager.GetString("LastCommunication", resourceCulture);
            }
        }
        
        public static string LastLoginTime {
            get {
                return ResourceManager.GetString("LastLoginTime", resourceCulture);
            }
        }
        
        public static string LastModificationTime {
            get {
                return ResourceManager.GetString("LastModificationTime", resourceCulture);
            }
        }
        
        public static string LastMonth {
            get {
                return ResourceManager.GetString("LastMonth", resourceCulture);
            }
        }
        
        public static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        public static string LastPage {
            get {
                return ResourceManager.GetString("LastPage", resourceCulture);
            }
        }
        
        public static string LastPageCtrlEnd {
            get {
                return ResourceManager.GetString("LastPageCtrlEnd", resourceCulture);
            }
        }
        
        public static string LastPayment {
            get {
                return ResourceManager.GetString("LastPayment", resourceCulture);
            }
        }
        
        public static string LastSector {
            get {
                return ResourceManager.GetString("LastSector", resourceCulture);
            }
        }
        
        public static string LastUpdate {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }
        
        public static string LatestPaymentAmount {
            get {
                return ResourceManager.GetString("LatestPaymentAmount", resourceCulture);
            }
        }
        
        public static string LateVacation {
            get {
                return ResourceManager.GetString("LateVacation", resourceCulture);
            }
        }
        
        public static string LdapSettings {
            get {
                return ResourceManager.GetString("LdapSettings", resourceCulture);
            }
        }
        
        public static string LeaderLevel {
            get {
                return ResourceManager.GetString("LeaderLevel", resourceCulture);
            }
        }
        
        public static string Leaders {
            get {
                return ResourceManager.GetString("Leaders", resourceCulture);
            }
        }
        
        public static string Leadership {
            get {
                return ResourceManager.GetString("Leadership", resourceCulture);
            }
        }
        
        public static string LeadersPanel {
            get {
                return ResourceManager.GetString("LeadersPanel", resourceCulture);
            }
        }
        
        public static string LeaderSuccess {
            get {
                return ResourceManager.GetString("LeaderSuccess", resourceCulture);
            }
        }
        
        public static string LeafNotValidated {
            get {
                return ResourceManager.GetString("LeafNotValidated", resourceCulture);
            }
        }
        
        public static string LeafValidated {
            get {
                return ResourceManager.GetString("LeafValidated", resourceCulture);
            }
        }
        
        public static string LeaveEmptyToSwitchToHost {
            get {
                return ResourceManager.GetString("LeaveEmptyToSwitchToHost", resourceCulture);
            }
        }
        
        public static string LeftHand {
            get {
                return ResourceManager.GetString("LeftHand", resourceCulture);
            }
        }
        
        public static string LeftMenu {
            get {
                return ResourceManager.GetString("LeftMenu", resourceCulture);
            }
        }
        
        public static string LegalName {
            get {
                return ResourceManager.GetString("LegalName", resourceCulture);
            }
        }
        
        public static string LengthNotInRange {
            get {
                return ResourceManager.GetString("LengthNotInRange", resourceCulture);
            }
        }
        
        public static string LessonsPageView {
            get {
                return ResourceManager.GetString("LessonsPageView", resourceCulture);
            }
        }
        
        public static string LessThanMinStringLength {
            get {
                return ResourceManager.GetString("LessThanMinStringLength", resourceCulture);
            }
        }
        
        public static string LetsYouDeleteTheSelectedRowInTheTable {
            get {
                return ResourceManager.GetString("LetsYouDeleteTheSelectedRowInTheTable", resourceCulture);
            }
        }
        
        public static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        public static string Level1 {
            get {
                return ResourceManager.GetString("Level1", resourceCulture);
            }
        }
        
        public static string Level2 {
            get {
                return ResourceManager.GetString("Level2", resourceCulture);
            }
        }
        
        public static string Level3 {
            get {
                return ResourceManager.GetString("Level3", resourceCulture);
            }
        }
        
        public static string Level4 {
            get {
                return ResourceManager.GetString("Level4", resourceCulture);
            }
        }
        
        public static string LevelLeadership2 {
            get {
                return ResourceManager.GetString("LevelLeadership2", resourceCulture);
            }
        }
        
        public static string LevelLeadership3 {
            get {
                return ResourceManager.GetString("LevelLeadership3", resourceCulture);
            }
        }
        
        public static string LevelLeadership4 {
            get {
                return ResourceManager.GetString("LevelLeadership4", resourceCulture);
            }
        }
        
        public static string LevelLeadership5 {
            get {
                return ResourceManager.GetString("LevelLeadership5", resourceCulture);
            }
        }
        
        public static string LicenceMechDalbevia {
            get {
                return ResourceManager.GetString("LicenceMechDalbevia", resourceCulture);
            }
        }
        
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        public static string LicenseHasExpiredContactTheManufacturerToRenewTheLicense {
            get {
                return ResourceManager.GetString("LicenseHasExpiredContactTheManufacturerToRenewTheLicense", resourceCulture);
            }
        }
        
        public static string LifeProofReport {
            get {
                return ResourceManager.GetString("LifeProofReport", resourceCulture);
            }
        }
        
        public static string LifeProofStatistics {
            get {
                return ResourceManager.GetString("LifeProofStatistics", resourceCulture);
            }
        }
        
        public static string LimitDelays {
            get {
                return ResourceManager.GetString("LimitDelays", resourceCulture);
            }
        }
        
        public static string LimitDepartmentVacations {
            get {
                return ResourceManager.GetString("LimitDepartmentVacations", resourceCulture);
            }
        }
        
        public static string LimitDepartmentVacationsInfo {
            get {
                return ResourceManager.GetString("LimitDepartmentVacationsInfo", resourceCulture);
            }
        }
        
        public static string limpar {
            get {
                return ResourceManager.GetString("limpar", resourceCulture);
            }
        }
        
        public static string Link {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        public static string LinkageEventTriggered {
            get {
                return ResourceManager.GetString("LinkageEventTriggered", resourceCulture);
            }
        }
        
        public static string LinkedAccounts {
            get {
                return ResourceManager.GetString("LinkedAccounts", resourceCulture);
            }
        }
        
        public static string LinkedUserDeleteWarningMessage {
            get {
                return ResourceManager.GetString("LinkedUserDeleteWarningMessage", resourceCulture);
            }
        }
        
        public static string LinkNewAccount {
            get {
                return ResourceManager.GetString("LinkNewAccount", resourceCulture);
            }
        }
        
        public static string LinkToCurrentPage {
            get {
                return ResourceManager.GetString("LinkToCurrentPage", resourceCulture);
            }
        }
        
        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        public static string ListingDailyPlans {
            get {
                return ResourceManager.GetString("ListingDailyPlans", resourceCulture);
            }
        }
        
        public static string Listingmovements {
            get {
                return ResourceManager.GetString("Listingmovements", resourceCulture);
            }
        }
        
        public static string Listings {
            get {
                return ResourceManager.GetString("Listings", resourceCulture);
            }
        }
        
        public static string ListingWorks {
            get {
                return ResourceManager.GetString("ListingWorks", resourceCulture);
            }
        }
        
        public static string ListOfAbsences {
            get {
                return ResourceManager.GetString("ListOfAbsences", resourceCulture);
            }
        }
        
        public static string ListOfFunctionsForScales {
            get {
                return ResourceManager.GetString("ListOfFunctionsForScales", resourceCulture);
            }
        }
        
        public static string ListOfWarnings {
            get {
                return ResourceManager.GetString("ListOfWarnings", resourceCulture);
            }
        }
        
        public static string LiteraryAbilities {
            get {
                return ResourceManager.GetString("LiteraryAbilities", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string LoadingCards {
            get {
                return ResourceManager.GetString("LoadingCards", resourceCulture);
            }
        }
        
        public static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        public static string LoadingMovements {
            get {
                return ResourceManager.GetString("LoadingMovements", resourceCulture);
            }
        }
        
        public static string LoadWithThreeDot {
            get {
                return ResourceManager.GetString("LoadWithThreeDot", resourceCulture);
            }
        }
        
        public static string LoanAmount {
            get {
                return ResourceManager.GetString("LoanAmount", resourceCulture);
            }
        }
        
        public static string LocalEmission {
            get {
                return ResourceManager.GetString("LocalEmission", resourceCulture);
            }
        }
        
        public static string Locality {
            get {
                return ResourceManager.GetString("Locality", resourceCulture);
            }
        }
        
        public static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        public static string Locate {
            get {
                return ResourceManager.GetString("Locate", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LocationByCostCenters {
            get {
                return ResourceManager.GetString("LocationByCostCenters", resourceCulture);
            }
        }
        
        public static string LocationCompletedSuccessfully {
            get {
                return ResourceManager.GetString("LocationCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string LocationOfAppNotifications {
            get {
                return ResourceManager.GetString("LocationOfAppNotifications", resourceCulture);
            }
        }
        
        public static string LocationOfTheExcelFileToImport {
            get {
                return ResourceManager.GetString("LocationOfTheExcelFileToImport", resourceCulture);
            }
        }
        
        public static string Locations {
            get {
                return ResourceManager.GetString("Locations", resourceCulture);
            }
        }
        
        public static string LockAccesses {
            get {
                return ResourceManager.GetString("LockAccesses", resourceCulture);
            }
        }
        
        public static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        public static string Dalbevia {
            get {
                return ResourceManager.GetString("Dalbevia", resourceCulture);
            }
        }
        
        public static string DalbeviaCheckInSystem {
            get {
                return ResourceManager.GetString("DalbeviaCheckInSystem", resourceCulture);
            }
        }
        
        public static string DalbeviaExportData {
            get {
                return ResourceManager.GetString("DalbeviaExportData", resourceCulture);
            }
        }
        
        public static string DalbeviaImportData {
            get {
                return ResourceManager.GetString("DalbeviaImportData", resourceCulture);
            }
        }
        
        public static string DalbeviaIsNotResponsibleForAnyLossOfData {
            get {
                return ResourceManager.GetString("DalbeviaIsNotResponsibleForAnyLossOfData", resourceCulture);
            }
        }
        
        public static string DalbeviaLicensingMechanism {
            get {
                return ResourceManager.GetString("DalbeviaLicensingMechanism", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LogIn1 {
            get {
                return ResourceManager.GetString("LogIn1", resourceCulture);
            }
        }
        
        public static string loginAD {
            get {
                return ResourceManager.GetString("loginAD", resourceCulture);
            }
        }
        
        public static string loginADInfo {
            get {
                return ResourceManager.GetString("loginADInfo", resourceCulture);
            }
        }
        
        public static string LoginAsThisTenant {
            get {
                return ResourceManager.GetString("LoginAsThisTenant", resourceCulture);
            }
        }
        
        public static string LoginAsThisUser {
            get {
                return ResourceManager.GetString("LoginAsThisUser", resourceCulture);
            }
        }
        
        public static string LoginAttempts {
            get {
                return ResourceManager.GetString("LoginAttempts", resourceCulture);
            }
        }
        
        public static string LoginFailed {
            get {
                return ResourceManager.GetString("LoginFailed", resourceCulture);
            }
        }
        
        public static string LoginFailed1 {
            get {
                return ResourceManager.GetString("LoginFailed1", resourceCulture);
            }
        }
        
        public static string LoginFirstTime {
            get {
                return ResourceManager.GetString("LoginFirstTime", resourceCulture);
            }
        }
        
        public static string LoginForTenants {
            get {
                return ResourceManager.GetString("LoginForTenants", resourceCulture);
            }
        }
        
        public static string LoginForUsers {
            get {
                return ResourceManager.GetString("LoginForUsers", resourceCulture);
            }
        }
        
        public static string LoginLastUpdate {
            get {
                return ResourceManager.GetString("LoginLastUpdate", resourceCulture);
            }
        }
        
        public static string LoginSuccessfully {
            get {
                return ResourceManager.GetString("LoginSuccessfully", resourceCulture);
            }
        }
        
        public static string LoginWith {
            get {
                return ResourceManager.GetString("LoginWith", resourceCulture);
            }
        }
        
        public static string Logo {
            get {
                return ResourceManager.GetString("Logo", resourceCulture);
            }
        }
        
        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        public static string Logs {
            get {
                return ResourceManager.GetString("Logs", resourceCulture);
            }
        }
        
        public static string LogsNumber {
            get {
                return ResourceManager.GetString("LogsNumber", resourceCulture);
            }
        }
        
        public static string LookingForMpaVersion {
            get {
                return ResourceManager.GetString("LookingForMpaVersion", resourceCulture);
            }
        }
        
        public static string LookingForSpaVersion {
            get {
                return ResourceManager.GetString("LookingForSpaVersion", resourceCulture);
            }
        }
        
        public static string LostExchanges {
            get {
                return ResourceManager.GetString("LostExchanges", resourceCulture);
            }
        }
        
        public static string LotationControl {
            get {
                return ResourceManager.GetString("LotationControl", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string LprPageView {
            get {
                return ResourceManager.GetString("LprPageView", resourceCulture);
            }
        }
        
        public static string LPUpdaterDone {
            get {
                return ResourceManager.GetString("LPUpdaterDone", resourceCulture);
            }
        }
        
        public static string Lunch {
            get {
                return ResourceManager.GetString("Lunch", resourceCulture);
            }
        }
        
        public static string lunchAllowed {
            get {
                return ResourceManager.GetString("lunchAllowed", resourceCulture);
            }
        }
        
        public static string lunchEntryAllowed {
            get {
                return ResourceManager.GetString("lunchEntryAllowed", resourceCulture);
            }
        }
        
        public static string MacAddress {
            get {
                return ResourceManager.GetString("MacAddress", resourceCulture);
            }
        }
        
        public static string Machine {
            get {
                return ResourceManager.GetString("Machine", resourceCulture);
            }
        }
        
        public static string MachineAddedSuccessfully {
            get {
                return ResourceManager.GetString("MachineAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string MachineChanged {
            get {
                return ResourceManager.GetString("MachineChanged", resourceCulture);
            }
        }
        
        public static string MachineCode {
            get {
                return ResourceManager.GetString("MachineCode", resourceCulture);
            }
        }
        
        public static string MachineCreated {
            get {
                return ResourceManager.GetString("MachineCreated", resourceCulture);
            }
        }
        
        public static string MachineDeletedSuccessfully {
            get {
                return ResourceManager.GetString("MachineDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string MachineHoursBySector {
            get {
                return ResourceManager.GetString("MachineHoursBySector", resourceCulture);
            }
        }
        
        public static string MachineManagement {
            get {
                return ResourceManager.GetString("MachineManagement", resourceCulture);
            }
        }
        
        public static string MachineName {
            get {
                return ResourceManager.GetString("MachineName", resourceCulture);
            }
        }
        
        public static string Machines {
            get {
                return ResourceManager.GetString("Machines", resourceCulture);
            }
        }
        
        public static string MachinesSelectedInSectorsMovements {
            get {
                return ResourceManager.GetString("MachinesSelectedInSectorsMovements", resourceCulture);
            }
        }
        
        public static string MachineUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("MachineUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string MadeManualBackup {
            get {
                return ResourceManager.GetString("MadeManualBackup", resourceCulture);
            }
        }
        
        public static string MadeManualRestore {
            get {
                return ResourceManager.GetString("MadeManualRestore", resourceCulture);
            }
        }
        
        public static string Magnifier {
            get {
                return ResourceManager.GetString("Magnifier", resourceCulture);
            }
        }
        
        public static string MailBox {
            get {
                return ResourceManager.GetString("MailBox", resourceCulture);
            }
        }
        
        public static string MailSent {
            get {
                return ResourceManager.GetString("MailSent", resourceCulture);
            }
        }
        
        public static string MainMenu {
            get {
                return ResourceManager.GetString("MainMenu", resourceCulture);
            }
        }
        
        public static string MainSettings {
            get {
                return ResourceManager.GetString("MainSettings", resourceCulture);
            }
        }
        
        public static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        public static string MakeBackup {
            get {
                return ResourceManager.GetString("MakeBackup", resourceCulture);
            }
        }
        
        public static string MakeExchanges {
            get {
                return ResourceManager.GetString("MakeExchanges", resourceCulture);
            }
        }
        
        public static string MakeRegistration {
            get {
                return ResourceManager.GetString("MakeRegistration", resourceCulture);
            }
        }
        
        public static string MakeSureTheSoftwareKeyEnteredIsCorrect {
            get {
                return ResourceManager.GetString("MakeSureTheSoftwareKeyEnteredIsCorrect", resourceCulture);
            }
        }
        
        public static string MakeYourLogin {
            get {
                return ResourceManager.GetString("MakeYourLogin", resourceCulture);
            }
        }
        
        public static string MakeYourRegistrationThroughTheFollowingContacts {
            get {
                return ResourceManager.GetString("MakeYourRegistrationThroughTheFollowingContacts", resourceCulture);
            }
        }
        
        public static string MakeYourRegistrationViaTheFollowingContacts {
            get {
                return ResourceManager.GetString("MakeYourRegistrationViaTheFollowingContacts", resourceCulture);
            }
        }
        
        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        public static string ManageHolidays {
            get {
                return ResourceManager.GetString("ManageHolidays", resourceCulture);
            }
        }
        
        public static string ManageLinkedAccounts {
            get {
                return ResourceManager.GetString("ManageLinkedAccounts", resourceCulture);
            }
        }
        
        public static string Management {
            get {
                return ResourceManager.GetString("Management", resourceCulture);
            }
        }
        
        public static string ManagementApplicationOfUsers {
            get {
                return ResourceManager.GetString("ManagementApplicationOfUsers", resourceCulture);
            }
        }
        
        public static string ManagementDepartmentOfTheApplication {
            get {
                return ResourceManager.GetString("ManagementDepartmentOfTheApplication", resourceCulture);
            }
        }
        
        public static string ManagementEmployeesOnDevices {
            get {
                return ResourceManager.GetString("ManagementEmployeesOnDevices", resourceCulture);
            }
        }
        
        public static string ManagementInformationalPanels {
            get {
                return ResourceManager.GetString("ManagementInformationalPanels", resourceCulture);
            }
        }
        
        public static string ManagementInputOutput {
            get {
                return ResourceManager.GetString("ManagementInputOutput", resourceCulture);
            }
        }
        
        public static string ManagementOfCostCentersOfTheApplication {
            get {
                return ResourceManager.GetString("ManagementOfCostCentersOfTheApplication", resourceCulture);
            }
        }
        
        public static string ManagementOfTheReasonsForTheAbsenceOfEnforcement {
            get {
                return ResourceManager.GetString("ManagementOfTheReasonsForTheAbsenceOfEnforcement", resourceCulture);
            }
        }
        
        public static string ManagementPermissions {
            get {
                return ResourceManager.GetString("ManagementPermissions", resourceCulture);
            }
        }
        
        public static string ManagementRounds {
            get {
                return ResourceManager.GetString("ManagementRounds", resourceCulture);
            }
        }
        
        public static string ManagementSkills {
            get {
                return ResourceManager.GetString("ManagementSkills", resourceCulture);
            }
        }
        
        public static string ManagementSoftware2 {
            get {
                return ResourceManager.GetString("ManagementSoftware2", resourceCulture);
            }
        }
        
        public static string ManageParks {
            get {
                return ResourceManager.GetString("ManageParks", resourceCulture);
            }
        }
        
        public static string Manager {
            get {
                return ResourceManager.GetString("Manager", resourceCulture);
            }
        }
        
        public static string ManagerAbsencesAndHolidays {
            get {
                return ResourceManager.GetString("ManagerAbsencesAndHolidays", resourceCulture);
            }
        }
        
        public static string ManagerEmployeesAndDepartments {
            get {
                return ResourceManager.GetString("ManagerEmployeesAndDepartments", resourceCulture);
            }
        }
        
        public static string ManagerRh {
            get {
                return ResourceManager.GetString("ManagerRh", resourceCulture);
            }
        }
        
        public static string ManagerUsers {
            get {
                return ResourceManager.GetString("ManagerUsers", resourceCulture);
            }
        }
        
        public static string ManageServiceGroups {
            get {
                return ResourceManager.GetString("ManageServiceGroups", resourceCulture);
            }
        }
        
        public static string ManagingMembers {
            get {
                return ResourceManager.GetString("ManagingMembers", resourceCulture);
            }
        }
        
        public static string ManagingOrganizationTree {
            get {
                return ResourceManager.GetString("ManagingOrganizationTree", resourceCulture);
            }
        }
        
        public static string ManagingRoles {
            get {
                return ResourceManager.GetString("ManagingRoles", resourceCulture);
            }
        }
        
        public static string MandatoryAddJustificationDocument {
            get {
                return ResourceManager.GetString("MandatoryAddJustificationDocument", resourceCulture);
            }
        }
        
        public static string ManualAdjustmentIn {
            get {
                return ResourceManager.GetString("ManualAdjustmentIn", resourceCulture);
            }
        }
        
        public static string ManualAdjustments {
            get {
                return ResourceManager.GetString("ManualAdjustments", resourceCulture);
            }
        }
        
        public static string ManualBalance {
            get {
                return ResourceManager.GetString("ManualBalance", resourceCulture);
            }
        }
        
        public static string ManualBalanceCf {
            get {
                return ResourceManager.GetString("ManualBalanceCf", resourceCulture);
            }
        }
        
        public static string ManualHours {
            get {
                return ResourceManager.GetString("ManualHours", resourceCulture);
            }
        }
        
        public static string ManualNotFound {
            get {
                return ResourceManager.GetString("ManualNotFound", resourceCulture);
            }
        }
        
        public static string ManualOpeningReportPageView {
            get {
                return ResourceManager.GetString("ManualOpeningReportPageView", resourceCulture);
            }
        }
        
        public static string ManualPackageHours {
            get {
                return ResourceManager.GetString("ManualPackageHours", resourceCulture);
            }
        }
        
        public static string ManualView {
            get {
                return ResourceManager.GetString("ManualView", resourceCulture);
            }
        }
        
        public static string March {
            get {
                return ResourceManager.GetString("March", resourceCulture);
            }
        }
        
        public static string March3 {
            get {
                return ResourceManager.GetString("March3", resourceCulture);
            }
        }
        
        public static string Margins {
            get {
                return ResourceManager.GetString("Margins", resourceCulture);
            }
        }
        
        public static string MaritalStatus {
            get {
                return ResourceManager.GetString("MaritalStatus", resourceCulture);
            }
        }
        
        public static string maritalStatus1 {
            get {
                return ResourceManager.GetString("maritalStatus1", resourceCulture);
            }
        }
        
        public static string MaritalStatusPanel {
            get {
                return ResourceManager.GetString("MaritalStatusPanel", resourceCulture);
            }
        }
        
        public static string MaritalStatusSuccess {
            get {
                return ResourceManager.GetString("MaritalStatusSuccess", resourceCulture);
            }
        }
        
        public static string Mark {
            get {
                return ResourceManager.GetString("Mark", resourceCulture);
            }
        }
        
        public static string MarkAbsence {
            get {
                return ResourceManager.GetString("MarkAbsence", resourceCulture);
            }
        }
        
        public static string MarkAHolidayForEveryDayTicked {
            get {
                return ResourceManager.GetString("MarkAHolidayForEveryDayTicked", resourceCulture);
            }
        }
        
        public static string MarkAHolidayForEveryDayTickedInfo {
            get {
                return ResourceManager.GetString("MarkAHolidayForEveryDayTickedInfo", resourceCulture);
            }
        }
        
        public static string Marked {
            get {
                return ResourceManager.GetString("Marked", resourceCulture);
            }
        }
        
        public static string MarkedDays {
            get {
                return ResourceManager.GetString("MarkedDays", resourceCulture);
            }
        }
        
        public static string MarkHalfDayHolidays {
            get {
                return ResourceManager.GetString("MarkHalfDayHolidays", resourceCulture);
            }
        }
        
        public static string MarkHolidays {
            get {
                return ResourceManager.GetString("MarkHolidays", resourceCulture);
            }
        }
        
        public static string MarkingCfCt {
            get {
                return ResourceManager.GetString("MarkingCfCt", resourceCulture);
            }
        }
        
        public static string MarkingInformation {
            get {
                return ResourceManager.GetString("MarkingInformation", resourceCulture);
            }
        }
        
        public static string MarkMovements {
            get {
                return ResourceManager.GetString("MarkMovements", resourceCulture);
            }
        }
        
        public static string MarkSetTimeWithinTheTolerance {
            get {
                return ResourceManager.GetString("MarkSetTimeWithinTheTolerance", resourceCulture);
            }
        }
        
        public static string MarkSetTimeWithinTheToleranceInfo {
            get {
                return ResourceManager.GetString("MarkSetTimeWithinTheToleranceInfo", resourceCulture);
            }
        }
        
        public static string MarkShift {
            get {
                return ResourceManager.GetString("MarkShift", resourceCulture);
            }
        }
        
        public static string Married {
            get {
                return ResourceManager.GetString("Married", resourceCulture);
            }
        }
        
        public static string Mastercard {
            get {
                return ResourceManager.GetString("Mastercard", resourceCulture);
            }
        }
        
        public static string MastersDegree {
            get {
                return ResourceManager.GetString("MastersDegree", resourceCulture);
            }
        }
        
        public static string MatchServer {
            get {
                return ResourceManager.GetString("MatchServer", resourceCulture);
            }
        }
        
        public static string Material {
            get {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }
        
        public static string MaterialRequest {
            get {
                return ResourceManager.GetString("MaterialRequest", resourceCulture);
            }
        }
        
        public static string Maturity {
            get {
                return ResourceManager.GetString("Maturity", resourceCulture);
            }
        }
        
        public static string MaxAbsencesWorkDays {
            get {
                return ResourceManager.GetString("MaxAbsencesWorkDays", resourceCulture);
            }
        }
        
        public static string MaxAbsencesWorkDaysInfo {
            get {
                return ResourceManager.GetString("MaxAbsencesWorkDaysInfo", resourceCulture);
            }
        }
        
        public static string MaxCapacity {
            get {
                return ResourceManager.GetString("MaxCapacity", resourceCulture);
            }
        }
        
        public static string MaxClientsNumber {
            get {
                return ResourceManager.GetString("MaxClientsNumber", resourceCulture);
            }
        }
        
        public static string MaxCustomers {
            get {
                return ResourceManager.GetString("MaxCustomers", resourceCulture);
            }
        }
        
        public static string MaxDailyBalanceMinutes {
            get {
                return ResourceManager.GetString("MaxDailyBalanceMinutes", resourceCulture);
            }
        }
    }
}
