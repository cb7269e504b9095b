namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string RequiresTwoFactorAuth {
            get {
                return ResourceManager.GetString("RequiresTwoFactorAuth", resourceCulture);
            }
        }
        
        public static string RequisitionDate {
            get {
                return ResourceManager.GetString("RequisitionDate", resourceCulture);
            }
        }
        
        public static string Resend {
            get {
                return ResourceManager.GetString("Resend", resourceCulture);
            }
        }
        
        public static string ReservationCreatedSuccessfully {
            get {
                return ResourceManager.GetString("ReservationCreatedSuccessfully", resourceCulture);
            }
        }
        
        public static string Reservations {
            get {
                return ResourceManager.GetString("Reservations", resourceCulture);
            }
        }
        
        public static string ReservationSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("ReservationSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string ReservationUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("ReservationUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string Reserve {
            get {
                return ResourceManager.GetString("Reserve", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string ResetAllInitialSettings {
            get {
                return ResourceManager.GetString("ResetAllInitialSettings", resourceCulture);
            }
        }
        
        public static string ResetCode {
            get {
                return ResourceManager.GetString("ResetCode", resourceCulture);
            }
        }
        
        public static string ResetCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ResetCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string ResetFeaturesTooltip {
            get {
                return ResourceManager.GetString("ResetFeaturesTooltip", resourceCulture);
            }
        }
        
        public static string ResetMonitor {
            get {
                return ResourceManager.GetString("ResetMonitor", resourceCulture);
            }
        }
        
        public static string ResetPermissionsTooltip {
            get {
                return ResourceManager.GetString("ResetPermissionsTooltip", resourceCulture);
            }
        }
        
        public static string ResetSpecialFeatures {
            get {
                return ResourceManager.GetString("ResetSpecialFeatures", resourceCulture);
            }
        }
        
        public static string ResetSpecialPermissions {
            get {
                return ResourceManager.GetString("ResetSpecialPermissions", resourceCulture);
            }
        }
        
        public static string ResetSuccessfully {
            get {
                return ResourceManager.GetString("ResetSuccessfully", resourceCulture);
            }
        }
        
        public static string ResetTheMovements {
            get {
                return ResourceManager.GetString("ResetTheMovements", resourceCulture);
            }
        }
        
        public static string ResignationDate {
            get {
                return ResourceManager.GetString("ResignationDate", resourceCulture);
            }
        }
        
        public static string ResizedProfilePicture_Warn_SizeLimit {
            get {
                return ResourceManager.GetString("ResizedProfilePicture_Warn_SizeLimit", resourceCulture);
            }
        }
        
        public static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        public static string Responsibility {
            get {
                return ResourceManager.GetString("Responsibility", resourceCulture);
            }
        }
        
        public static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        public static string RestartService {
            get {
                return ResourceManager.GetString("RestartService", resourceCulture);
            }
        }
        
        public static string RestComp {
            get {
                return ResourceManager.GetString("RestComp", resourceCulture);
            }
        }
        
        public static string RestDiscount {
            get {
                return ResourceManager.GetString("RestDiscount", resourceCulture);
            }
        }
        
        public static string Restoration {
            get {
                return ResourceManager.GetString("Restoration", resourceCulture);
            }
        }
        
        public static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        public static string RestoreCompletedNWeRecommendThatYouRestartThe {
            get {
                return ResourceManager.GetString("RestoreCompletedNWeRecommendThatYouRestartThe", resourceCulture);
            }
        }
        
        public static string RestoreCompletedSuccessfully {
            get {
                return ResourceManager.GetString("RestoreCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string RestoreCompletedSuccessfullyUnfortunatelyAnErrorOccurredWhileUpdatingTheDatabase {
            get {
                return ResourceManager.GetString("RestoreCompletedSuccessfullyUnfortunatelyAnErrorOccurredWhileUpdatingTheDatabase" +
                        "", resourceCulture);
            }
        }
        
        public static string RestoreCompletedSuccessfullyUnfortunatelyItWasNotPossibleToFindTheFileToTheUpdates {
            get {
                return ResourceManager.GetString("RestoreCompletedSuccessfullyUnfortunatelyItWasNotPossibleToFindTheFileToTheUpdates" +
                        "", resourceCulture);
            }
        }
        
        public static string RestoreDefinitions {
            get {
                return ResourceManager.GetString("RestoreDefinitions", resourceCulture);
            }
        }
        
        public static string RestoreTheStartDefinitionsOfApplication {
            get {
                return ResourceManager.GetString("RestoreTheStartDefinitionsOfApplication", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string ResumeEmployees {
            get {
                return ResourceManager.GetString("ResumeEmployees", resourceCulture);
            }
        }
        
        public static string ResumeMovementsDevices {
            get {
                return ResourceManager.GetString("ResumeMovementsDevices", resourceCulture);
            }
        }
        
        public static string RetrievePassword {
            get {
                return ResourceManager.GetString("RetrievePassword", resourceCulture);
            }
        }
        
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        public static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        public static string ReturnCard {
            get {
                return ResourceManager.GetString("ReturnCard", resourceCulture);
            }
        }
        
        public static string ReturnCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ReturnCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string ReturnedCardPageView {
            get {
                return ResourceManager.GetString("ReturnedCardPageView", resourceCulture);
            }
        }
        
        public static string ReturnedCardVisitor {
            get {
                return ResourceManager.GetString("ReturnedCardVisitor", resourceCulture);
            }
        }
        
        public static string RfidCard {
            get {
                return ResourceManager.GetString("RfidCard", resourceCulture);
            }
        }
        
        public static string RfidCardAssignedToTheEmployee {
            get {
                return ResourceManager.GetString("RfidCardAssignedToTheEmployee", resourceCulture);
            }
        }
        
        public static string RfidCardAssignedToTheVisitor {
            get {
                return ResourceManager.GetString("RfidCardAssignedToTheVisitor", resourceCulture);
            }
        }
        
        public static string RfidCardNumber {
            get {
                return ResourceManager.GetString("RfidCardNumber", resourceCulture);
            }
        }
        
        public static string RfidsCardAssignedToTheUser {
            get {
                return ResourceManager.GetString("RfidsCardAssignedToTheUser", resourceCulture);
            }
        }
        
        public static string rhEmployeeNumber {
            get {
                return ResourceManager.GetString("rhEmployeeNumber", resourceCulture);
            }
        }
        
        public static string RichTextFormat {
            get {
                return ResourceManager.GetString("RichTextFormat", resourceCulture);
            }
        }
        
        public static string RightHand {
            get {
                return ResourceManager.GetString("RightHand", resourceCulture);
            }
        }
        
        public static string RingingTimeS {
            get {
                return ResourceManager.GetString("RingingTimeS", resourceCulture);
            }
        }
        
        public static string RockerAmount {
            get {
                return ResourceManager.GetString("RockerAmount", resourceCulture);
            }
        }
        
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        public static string RoleDeleteWarningMessage {
            get {
                return ResourceManager.GetString("RoleDeleteWarningMessage", resourceCulture);
            }
        }
        
        public static string RoleIsInheritedFromOrganizationUnit {
            get {
                return ResourceManager.GetString("RoleIsInheritedFromOrganizationUnit", resourceCulture);
            }
        }
        
        public static string RoleName {
            get {
                return ResourceManager.GetString("RoleName", resourceCulture);
            }
        }
        
        public static string RoleProperties {
            get {
                return ResourceManager.GetString("RoleProperties", resourceCulture);
            }
        }
        
        public static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }
        
        public static string RolesHeaderInfo {
            get {
                return ResourceManager.GetString("RolesHeaderInfo", resourceCulture);
            }
        }
        
        public static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        public static string Rooms {
            get {
                return ResourceManager.GetString("Rooms", resourceCulture);
            }
        }
        
        public static string Root {
            get {
                return ResourceManager.GetString("Root", resourceCulture);
            }
        }
        
        public static string Root1 {
            get {
                return ResourceManager.GetString("Root1", resourceCulture);
            }
        }
        
        public static string Rotate {
            get {
                return ResourceManager.GetString("Rotate", resourceCulture);
            }
        }
        
        public static string Round {
            get {
                return ResourceManager.GetString("Round", resourceCulture);
            }
        }
        
        public static string RoundDown {
            get {
                return ResourceManager.GetString("RoundDown", resourceCulture);
            }
        }
        
        public static string RoundDownInfo {
            get {
                return ResourceManager.GetString("RoundDownInfo", resourceCulture);
            }
        }
        
        public static string RoundExtraHoursUp {
            get {
                return ResourceManager.GetString("RoundExtraHoursUp", resourceCulture);
            }
        }
        
        public static string RoundExtraHoursUpInfo {
            get {
                return ResourceManager.GetString("RoundExtraHoursUpInfo", resourceCulture);
            }
        }
        
        public static string RoundHoursOfTasksUp {
            get {
                return ResourceManager.GetString("RoundHoursOfTasksUp", resourceCulture);
            }
        }
        
        public static string RoundingBlocksMinutes {
            get {
                return ResourceManager.GetString("RoundingBlocksMinutes", resourceCulture);
            }
        }
        
        public static string RoundingBlocksMinutesInfo {
            get {
                return ResourceManager.GetString("RoundingBlocksMinutesInfo", resourceCulture);
            }
        }
        
        public static string RoundingHoursOfTasks {
            get {
                return ResourceManager.GetString("RoundingHoursOfTasks", resourceCulture);
            }
        }
        
        public static string RoundingHoursOfWork {
            get {
                return ResourceManager.GetString("RoundingHoursOfWork", resourceCulture);
            }
        }
        
        public static string RoundingHoursOfWorkUp {
            get {
                return ResourceManager.GetString("RoundingHoursOfWorkUp", resourceCulture);
            }
        }
        
        public static string RoundParameterizedOvertime {
            get {
                return ResourceManager.GetString("RoundParameterizedOvertime", resourceCulture);
            }
        }
        
        public static string RoundParameterizedOvertimeInfo {
            get {
                return ResourceManager.GetString("RoundParameterizedOvertimeInfo", resourceCulture);
            }
        }
        
        public static string RoundUp {
            get {
                return ResourceManager.GetString("RoundUp", resourceCulture);
            }
        }
        
        public static string RoundUpInfo {
            get {
                return ResourceManager.GetString("RoundUpInfo", resourceCulture);
            }
        }
        
        public static string Routes {
            get {
                return ResourceManager.GetString("Routes", resourceCulture);
            }
        }
        
        public static string RoyalDateOfProofOfLife {
            get {
                return ResourceManager.GetString("RoyalDateOfProofOfLife", resourceCulture);
            }
        }
        
        public static string RtfFile {
            get {
                return ResourceManager.GetString("RtfFile", resourceCulture);
            }
        }
        
        public static string RuleDeleted {
            get {
                return ResourceManager.GetString("RuleDeleted", resourceCulture);
            }
        }
        
        public static string Rules {
            get {
                return ResourceManager.GetString("Rules", resourceCulture);
            }
        }
        
        public static string RuleServiceChanged {
            get {
                return ResourceManager.GetString("RuleServiceChanged", resourceCulture);
            }
        }
        
        public static string RuleServiceCreated {
            get {
                return ResourceManager.GetString("RuleServiceCreated", resourceCulture);
            }
        }
        
        public static string RulesOfService {
            get {
                return ResourceManager.GetString("RulesOfService", resourceCulture);
            }
        }
        
        public static string RuleViolated {
            get {
                return ResourceManager.GetString("RuleViolated", resourceCulture);
            }
        }
        
        public static string Sa {
            get {
                return ResourceManager.GetString("Sa", resourceCulture);
            }
        }
        
        public static string SAGE {
            get {
                return ResourceManager.GetString("SAGE", resourceCulture);
            }
        }
        
        public static string SAGEPastel {
            get {
                return ResourceManager.GetString("SAGEPastel", resourceCulture);
            }
        }
        
        public static string SAGERH {
            get {
                return ResourceManager.GetString("SAGERH", resourceCulture);
            }
        }
        
        public static string Salary {
            get {
                return ResourceManager.GetString("Salary", resourceCulture);
            }
        }
        
        public static string SalaryDiscounts {
            get {
                return ResourceManager.GetString("SalaryDiscounts", resourceCulture);
            }
        }
        
        public static string SalesVisitors {
            get {
                return ResourceManager.GetString("SalesVisitors", resourceCulture);
            }
        }
        
        public static string SameCategory {
            get {
                return ResourceManager.GetString("SameCategory", resourceCulture);
            }
        }
        
        public static string SameCivilState {
            get {
                return ResourceManager.GetString("SameCivilState", resourceCulture);
            }
        }
        
        public static string SameCompetence {
            get {
                return ResourceManager.GetString("SameCompetence", resourceCulture);
            }
        }
        
        public static string SameDepartment {
            get {
                return ResourceManager.GetString("SameDepartment", resourceCulture);
            }
        }
        
        public static string SameGender {
            get {
                return ResourceManager.GetString("SameGender", resourceCulture);
            }
        }
        
        public static string SameLeader {
            get {
                return ResourceManager.GetString("SameLeader", resourceCulture);
            }
        }
        
        public static string SameSchedule {
            get {
                return ResourceManager.GetString("SameSchedule", resourceCulture);
            }
        }
        
        public static string SameTask {
            get {
                return ResourceManager.GetString("SameTask", resourceCulture);
            }
        }
        
        public static string SameZone {
            get {
                return ResourceManager.GetString("SameZone", resourceCulture);
            }
        }
        
        public static string Sap {
            get {
                return ResourceManager.GetString("Sap", resourceCulture);
            }
        }
        
        public static string SAPExportAbsences {
            get {
                return ResourceManager.GetString("SAPExportAbsences", resourceCulture);
            }
        }
        
        public static string SAPExportChangeScale {
            get {
                return ResourceManager.GetString("SAPExportChangeScale", resourceCulture);
            }
        }
        
        public static string SAPExportChangeSchedule {
            get {
                return ResourceManager.GetString("SAPExportChangeSchedule", resourceCulture);
            }
        }
        
        public static string SAPExportContingentes {
            get {
                return ResourceManager.GetString("SAPExportContingentes", resourceCulture);
            }
        }
        
        public static string SAPExportExtraHours {
            get {
                return ResourceManager.GetString("SAPExportExtraHours", resourceCulture);
            }
        }
        
        public static string SAPExportIds {
            get {
                return ResourceManager.GetString("SAPExportIds", resourceCulture);
            }
        }
        
        public static string SAPExportMoviments {
            get {
                return ResourceManager.GetString("SAPExportMoviments", resourceCulture);
            }
        }
        
        public static string SAPExportNightWork {
            get {
                return ResourceManager.GetString("SAPExportNightWork", resourceCulture);
            }
        }
        
        public static string SAPExportPresences {
            get {
                return ResourceManager.GetString("SAPExportPresences", resourceCulture);
            }
        }
        
        public static string SAPImportDepartments {
            get {
                return ResourceManager.GetString("SAPImportDepartments", resourceCulture);
            }
        }
        
        public static string SAPImportEmployees {
            get {
                return ResourceManager.GetString("SAPImportEmployees", resourceCulture);
            }
        }
        
        public static string SAPImportEmployeesDepartments {
            get {
                return ResourceManager.GetString("SAPImportEmployeesDepartments", resourceCulture);
            }
        }
        
        public static string SAPImportEmployeesScales {
            get {
                return ResourceManager.GetString("SAPImportEmployeesScales", resourceCulture);
            }
        }
        
        public static string SAPImportScales {
            get {
                return ResourceManager.GetString("SAPImportScales", resourceCulture);
            }
        }
        
        public static string SAPImportSchedules {
            get {
                return ResourceManager.GetString("SAPImportSchedules", resourceCulture);
            }
        }
        
        public static string SAPImportVacations {
            get {
                return ResourceManager.GetString("SAPImportVacations", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Saturday2 {
            get {
                return ResourceManager.GetString("Saturday2", resourceCulture);
            }
        }
        
        public static string Saturday3 {
            get {
                return ResourceManager.GetString("Saturday3", resourceCulture);
            }
        }
        
        public static string Saturdays {
            get {
                return ResourceManager.GetString("Saturdays", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string Save1 {
            get {
                return ResourceManager.GetString("Save1", resourceCulture);
            }
        }
        
        public static string SaveAll {
            get {
                return ResourceManager.GetString("SaveAll", resourceCulture);
            }
        }
        
        public static string SaveAllChanges {
            get {
                return ResourceManager.GetString("SaveAllChanges", resourceCulture);
            }
        }
        
        public static string SaveAndClose {
            get {
                return ResourceManager.GetString("SaveAndClose", resourceCulture);
            }
        }
        
        public static string SaveAndClose1 {
            get {
                return ResourceManager.GetString("SaveAndClose1", resourceCulture);
            }
        }
        
        public static string SaveAndNext {
            get {
                return ResourceManager.GetString("SaveAndNext", resourceCulture);
            }
        }
        
        public static string SaveAndSync {
            get {
                return ResourceManager.GetString("SaveAndSync", resourceCulture);
            }
        }
        
        public static string SaveAsOfficialMap {
            get {
                return ResourceManager.GetString("SaveAsOfficialMap", resourceCulture);
            }
        }
        
        public static string SaveAsSystemDefault {
            get {
                return ResourceManager.GetString("SaveAsSystemDefault", resourceCulture);
            }
        }
        
        public static string SaveChangeData {
            get {
                return ResourceManager.GetString("SaveChangeData", resourceCulture);
            }
        }
        
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        public static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        public static string SaveDataEntry {
            get {
                return ResourceManager.GetString("SaveDataEntry", resourceCulture);
            }
        }
        
        public static string SavedObservations {
            get {
                return ResourceManager.GetString("SavedObservations", resourceCulture);
            }
        }
        
        public static string SavedSuccessfully {
            get {
                return ResourceManager.GetString("SavedSuccessfully", resourceCulture);
            }
        }
        
        public static string SaveEmployeeData {
            get {
                return ResourceManager.GetString("SaveEmployeeData", resourceCulture);
            }
        }
        
        public static string SaveGroup {
            get {
                return ResourceManager.GetString("SaveGroup", resourceCulture);
            }
        }
        
        public static string SaveMovement {
            get {
                return ResourceManager.GetString("SaveMovement", resourceCulture);
            }
        }
        
        public static string SaveNewMovements {
            get {
                return ResourceManager.GetString("SaveNewMovements", resourceCulture);
            }
        }
        
        public static string SaveObservations {
            get {
                return ResourceManager.GetString("SaveObservations", resourceCulture);
            }
        }
        
        public static string SaveSchedules {
            get {
                return ResourceManager.GetString("SaveSchedules", resourceCulture);
            }
        }
        
        public static string SaveSelectedPermission {
            get {
                return ResourceManager.GetString("SaveSelectedPermission", resourceCulture);
            }
        }
        
        public static string SaveTheChangesMade {
            get {
                return ResourceManager.GetString("SaveTheChangesMade", resourceCulture);
            }
        }
        
        public static string SaveTheNewDailyPlan {
            get {
                return ResourceManager.GetString("SaveTheNewDailyPlan", resourceCulture);
            }
        }
        
        public static string SaveTheSelectedData {
            get {
                return ResourceManager.GetString("SaveTheSelectedData", resourceCulture);
            }
        }
        
        public static string SaveTheSelectedUser {
            get {
                return ResourceManager.GetString("SaveTheSelectedUser", resourceCulture);
            }
        }
        
        public static string SaveViewDevices {
            get {
                return ResourceManager.GetString("SaveViewDevices", resourceCulture);
            }
        }
        
        public static string SavingMovements {
            get {
                return ResourceManager.GetString("SavingMovements", resourceCulture);
            }
        }
        
        public static string SavingWithThreeDot {
            get {
                return ResourceManager.GetString("SavingWithThreeDot", resourceCulture);
            }
        }
        
        public static string Scale {
            get {
                return ResourceManager.GetString("Scale", resourceCulture);
            }
        }
        
        public static string Scale_exchanges {
            get {
                return ResourceManager.GetString("Scale exchanges", resourceCulture);
            }
        }
        
        public static string ScaleDaysNumber {
            get {
                return ResourceManager.GetString("ScaleDaysNumber", resourceCulture);
            }
        }
        
        public static string ScaleDeleted {
            get {
                return ResourceManager.GetString("ScaleDeleted", resourceCulture);
            }
        }
        
        public static string ScaleFor {
            get {
                return ResourceManager.GetString("ScaleFor", resourceCulture);
            }
        }
        
        public static string ScaleGeneration {
            get {
                return ResourceManager.GetString("ScaleGeneration", resourceCulture);
            }
        }
        
        public static string ScaleIsNotYetAvailable {
            get {
                return ResourceManager.GetString("ScaleIsNotYetAvailable", resourceCulture);
            }
        }
        
        public static string ScaleMonthlyUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("ScaleMonthlyUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string ScaleOf {
            get {
                return ResourceManager.GetString("ScaleOf", resourceCulture);
            }
        }
        
        public static string ScaleOfServices {
            get {
                return ResourceManager.GetString("ScaleOfServices", resourceCulture);
            }
        }
        
        public static string Scales {
            get {
                return ResourceManager.GetString("Scales", resourceCulture);
            }
        }
        
        public static string ScalesAbove {
            get {
                return ResourceManager.GetString("ScalesAbove", resourceCulture);
            }
        }
        
        public static string ScalesAdministration {
            get {
                return ResourceManager.GetString("ScalesAdministration", resourceCulture);
            }
        }
        
        public static string Scalesemployee {
            get {
                return ResourceManager.GetString("Scalesemployee", resourceCulture);
            }
        }
        
        public static string ScaleSequentialAddedSuccessfully {
            get {
                return ResourceManager.GetString("ScaleSequentialAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string ScaleSequentialSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("ScaleSequentialSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string ScalesImport {
            get {
                return ResourceManager.GetString("ScalesImport", resourceCulture);
            }
        }
        
        public static string ScalesMicrosoftAccess {
            get {
                return ResourceManager.GetString("ScalesMicrosoftAccess", resourceCulture);
            }
        }
        
        public static string ScalesOfPreviousMonthsWillNotChange {
            get {
                return ResourceManager.GetString("ScalesOfPreviousMonthsWillNotChange", resourceCulture);
            }
        }
        
        public static string Scalesservice {
            get {
                return ResourceManager.GetString("Scalesservice", resourceCulture);
            }
        }
        
        public static string ScaleToEmployee {
            get {
                return ResourceManager.GetString("ScaleToEmployee", resourceCulture);
            }
        }
        
        public static string ScanQrCode {
            get {
                return ResourceManager.GetString("ScanQrCode", resourceCulture);
            }
        }
        
        public static string ScanQrCodeWithYourMobileApp {
            get {
                return ResourceManager.GetString("ScanQrCodeWithYourMobileApp", resourceCulture);
            }
        }
        
        public static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        public static string ScheduleAssignPageView {
            get {
                return ResourceManager.GetString("ScheduleAssignPageView", resourceCulture);
            }
        }
        
        public static string ScheduleAttribs {
            get {
                return ResourceManager.GetString("ScheduleAttribs", resourceCulture);
            }
        }
        
        public static string ScheduleBreakIsntRight {
            get {
                return ResourceManager.GetString("ScheduleBreakIsntRight", resourceCulture);
            }
        }
        
        public static string ScheduleChanged {
            get {
                return ResourceManager.GetString("ScheduleChanged", resourceCulture);
            }
        }
        
        public static string ScheduleChangedDateEmployee {
            get {
                return ResourceManager.GetString("ScheduleChangedDateEmployee", resourceCulture);
            }
        }
        
        public static string ScheduleChangedWithSuccess {
            get {
                return ResourceManager.GetString("ScheduleChangedWithSuccess", resourceCulture);
            }
        }
        
        public static string ScheduleCreated {
            get {
                return ResourceManager.GetString("ScheduleCreated", resourceCulture);
            }
        }
        
        public static string ScheduleDays {
            get {
                return ResourceManager.GetString("ScheduleDays", resourceCulture);
            }
        }
        
        public static string ScheduleDeleted {
            get {
                return ResourceManager.GetString("ScheduleDeleted", resourceCulture);
            }
        }
        
        public static string ScheduleDeviceSuccess {
            get {
                return ResourceManager.GetString("ScheduleDeviceSuccess", resourceCulture);
            }
        }
        
        public static string ScheduleGroup {
            get {
                return ResourceManager.GetString("ScheduleGroup", resourceCulture);
            }
        }
        
        public static string ScheduleInsertedWithSuccessfully {
            get {
                return ResourceManager.GetString("ScheduleInsertedWithSuccessfully", resourceCulture);
            }
        }
        
        public static string ScheduleIntegration {
            get {
                return ResourceManager.GetString("ScheduleIntegration", resourceCulture);
            }
        }
        
        public static string ScheduleOfService {
            get {
                return ResourceManager.GetString("ScheduleOfService", resourceCulture);
            }
        }
        
        public static string ScheduleOfThePlan {
            get {
                return ResourceManager.GetString("ScheduleOfThePlan", resourceCulture);
            }
        }
        
        public static string ScheduleRestrictionDevices {
            get {
                return ResourceManager.GetString("ScheduleRestrictionDevices", resourceCulture);
            }
        }
        
        public static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }
        
        public static string SchedulesAssociatedWithSuccess {
            get {
                return ResourceManager.GetString("SchedulesAssociatedWithSuccess", resourceCulture);
            }
        }
        
        public static string SchedulesDevices {
            get {
                return ResourceManager.GetString("SchedulesDevices", resourceCulture);
            }
        }
        
        public static string SchedulesDevicesPageView {
            get {
                return ResourceManager.GetString("SchedulesDevicesPageView", resourceCulture);
            }
        }
        
        public static string ScheduleServiceChanged {
            get {
                return ResourceManager.GetString("ScheduleServiceChanged", resourceCulture);
            }
        }
        
        public static string ScheduleServiceCreated {
            get {
                return ResourceManager.GetString("ScheduleServiceCreated", resourceCulture);
            }
        }
        
        public static string SchedulesImport {
            get {
                return ResourceManager.GetString("SchedulesImport", resourceCulture);
            }
        }
        
        public static string SchedulesInDevices {
            get {
                return ResourceManager.GetString("SchedulesInDevices", resourceCulture);
            }
        }
        
        public static string SchedulesManagement {
            get {
                return ResourceManager.GetString("SchedulesManagement", resourceCulture);
            }
        }
        
        public static string SchedulesPanel {
            get {
                return ResourceManager.GetString("SchedulesPanel", resourceCulture);
            }
        }
        
        public static string SchedulesSavedSuccessfully {
            get {
                return ResourceManager.GetString("SchedulesSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string SchedulesSentDevice {
            get {
                return ResourceManager.GetString("SchedulesSentDevice", resourceCulture);
            }
        }
        
        public static string SchedulesType {
            get {
                return ResourceManager.GetString("SchedulesType", resourceCulture);
            }
        }
        
        public static string SchedulesUsers {
            get {
                return ResourceManager.GetString("SchedulesUsers", resourceCulture);
            }
        }
        
        public static string SchedulesVisitors {
            get {
                return ResourceManager.GetString("SchedulesVisitors", resourceCulture);
            }
        }
        
        public static string ScheduleTasks {
            get {
                return ResourceManager.GetString("ScheduleTasks", resourceCulture);
            }
        }
        
        public static string ScheduleToAssign {
            get {
                return ResourceManager.GetString("ScheduleToAssign", resourceCulture);
            }
        }
        
        public static string ScheduleVisit {
            get {
                return ResourceManager.GetString("ScheduleVisit", resourceCulture);
            }
        }
        
        public static string Scheme {
            get {
                return ResourceManager.GetString("Scheme", resourceCulture);
            }
        }
        
        public static string SchoolSchedules {
            get {
                return ResourceManager.GetString("SchoolSchedules", resourceCulture);
            }
        }
        
        public static string SchoolSchedulesArg {
            get {
                return ResourceManager.GetString("SchoolSchedulesArg", resourceCulture);
            }
        }
        
        public static string SchoolSchedulesByEmployees {
            get {
                return ResourceManager.GetString("SchoolSchedulesByEmployees", resourceCulture);
            }
        }
        
        public static string SchoolTimetableScale {
            get {
                return ResourceManager.GetString("SchoolTimetableScale", resourceCulture);
            }
        }
        
        public static string ScreenOfTheEmployeesMovements {
            get {
                return ResourceManager.GetString("ScreenOfTheEmployeesMovements", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string Search_department {
            get {
                return ResourceManager.GetString("Search_department", resourceCulture);
            }
        }
        
        public static string Search_employees {
            get {
                return ResourceManager.GetString("Search_employees", resourceCulture);
            }
        }
        
        public static string Search1 {
            get {
                return ResourceManager.GetString("Search1", resourceCulture);
            }
        }
        
        public static string SearchAndEdit {
            get {
                return ResourceManager.GetString("SearchAndEdit", resourceCulture);
            }
        }
        
        public static string SearchAndEditTerminals {
            get {
                return ResourceManager.GetString("SearchAndEditTerminals", resourceCulture);
            }
        }
        
        public static string SearchAssociatedCards {
            get {
                return ResourceManager.GetString("SearchAssociatedCards", resourceCulture);
            }
        }
        
        public static string SearchByDateOccurrence {
            get {
                return ResourceManager.GetString("SearchByDateOccurrence", resourceCulture);
            }
        }
        
        public static string SearchCard {
            get {
                return ResourceManager.GetString("SearchCard", resourceCulture);
            }
        }
        
        public static string SearchCustomersPageView {
            get {
                return ResourceManager.GetString("SearchCustomersPageView", resourceCulture);
            }
        }
        
        public static string SearchDailyPlan {
            get {
                return ResourceManager.GetString("SearchDailyPlan", resourceCulture);
            }
        }
        
        public static string SearchEditDevicesPageView {
            get {
                return ResourceManager.GetString("SearchEditDevicesPageView", resourceCulture);
            }
        }
        
        public static string SearchFor {
            get {
                return ResourceManager.GetString("SearchFor", resourceCulture);
            }
        }
        
        public static string SearchMasterCards {
            get {
                return ResourceManager.GetString("SearchMasterCards", resourceCulture);
            }
        }
    }
}
