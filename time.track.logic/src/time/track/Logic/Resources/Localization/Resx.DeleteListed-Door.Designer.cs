namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string DeleteListedNotifications {
            get {
                return ResourceManager.GetString("DeleteListedNotifications", resourceCulture);
            }
        }
        
        public static string DeleteListedNotificationsWarningMessage {
            get {
                return ResourceManager.GetString("DeleteListedNotificationsWarningMessage", resourceCulture);
            }
        }
        
        public static string DeleteMoviments {
            get {
                return ResourceManager.GetString("DeleteMoviments", resourceCulture);
            }
        }
        
        public static string DeleteNationality {
            get {
                return ResourceManager.GetString("DeleteNationality", resourceCulture);
            }
        }
        
        public static string DeleteObsoleteData {
            get {
                return ResourceManager.GetString("DeleteObsoleteData", resourceCulture);
            }
        }
        
        public static string DeletePage {
            get {
                return ResourceManager.GetString("DeletePage", resourceCulture);
            }
        }
        
        public static string DeletePalms {
            get {
                return ResourceManager.GetString("DeletePalms", resourceCulture);
            }
        }
        
        public static string DeletePhoto {
            get {
                return ResourceManager.GetString("DeletePhoto", resourceCulture);
            }
        }
        
        public static string DeletePhotos {
            get {
                return ResourceManager.GetString("DeletePhotos", resourceCulture);
            }
        }
        
        public static string DeletePicturesCompany {
            get {
                return ResourceManager.GetString("DeletePicturesCompany", resourceCulture);
            }
        }
        
        public static string DeleteProcessStateTypes {
            get {
                return ResourceManager.GetString("DeleteProcessStateTypes", resourceCulture);
            }
        }
        
        public static string DeleteProfile {
            get {
                return ResourceManager.GetString("DeleteProfile", resourceCulture);
            }
        }
        
        public static string DeleteQuestion {
            get {
                return ResourceManager.GetString("DeleteQuestion", resourceCulture);
            }
        }
        
        public static string DeleteReasons {
            get {
                return ResourceManager.GetString("DeleteReasons", resourceCulture);
            }
        }
        
        public static string DeleteReservationPageDisplayed {
            get {
                return ResourceManager.GetString("DeleteReservationPageDisplayed", resourceCulture);
            }
        }
        
        public static string DeleteScales {
            get {
                return ResourceManager.GetString("DeleteScales", resourceCulture);
            }
        }
        
        public static string DeleteSchedule {
            get {
                return ResourceManager.GetString("DeleteSchedule", resourceCulture);
            }
        }
        
        public static string DeleteSelectDispenser {
            get {
                return ResourceManager.GetString("DeleteSelectDispenser", resourceCulture);
            }
        }
        
        public static string DeleteSelected {
            get {
                return ResourceManager.GetString("DeleteSelected", resourceCulture);
            }
        }
        
        public static string DeleteSelectedAbsencesInTable {
            get {
                return ResourceManager.GetString("DeleteSelectedAbsencesInTable", resourceCulture);
            }
        }
        
        public static string DeleteSelectedCard {
            get {
                return ResourceManager.GetString("DeleteSelectedCard", resourceCulture);
            }
        }
        
        public static string DeleteSelectedData {
            get {
                return ResourceManager.GetString("DeleteSelectedData", resourceCulture);
            }
        }
        
        public static string DeleteSelectedDependency {
            get {
                return ResourceManager.GetString("DeleteSelectedDependency", resourceCulture);
            }
        }
        
        public static string DeleteSelectedEmployeesInTheSourceTable {
            get {
                return ResourceManager.GetString("DeleteSelectedEmployeesInTheSourceTable", resourceCulture);
            }
        }
        
        public static string DeleteSelectedEvent {
            get {
                return ResourceManager.GetString("DeleteSelectedEvent", resourceCulture);
            }
        }
        
        public static string DeleteSelectedMovement {
            get {
                return ResourceManager.GetString("DeleteSelectedMovement", resourceCulture);
            }
        }
        
        public static string DeleteSelectedPermission {
            get {
                return ResourceManager.GetString("DeleteSelectedPermission", resourceCulture);
            }
        }
        
        public static string DeleteSelectedRegistration {
            get {
                return ResourceManager.GetString("DeleteSelectedRegistration", resourceCulture);
            }
        }
        
        public static string DeleteSelectedTerminal {
            get {
                return ResourceManager.GetString("DeleteSelectedTerminal", resourceCulture);
            }
        }
        
        public static string DeleteSelectMessage {
            get {
                return ResourceManager.GetString("DeleteSelectMessage", resourceCulture);
            }
        }
        
        public static string DeleteSelectReader {
            get {
                return ResourceManager.GetString("DeleteSelectReader", resourceCulture);
            }
        }
        
        public static string DeleteSelectRelay {
            get {
                return ResourceManager.GetString("DeleteSelectRelay", resourceCulture);
            }
        }
        
        public static string DeleteService {
            get {
                return ResourceManager.GetString("DeleteService", resourceCulture);
            }
        }
        
        public static string DeleteTheSelectedHoliday {
            get {
                return ResourceManager.GetString("DeleteTheSelectedHoliday", resourceCulture);
            }
        }
        
        public static string DeleteTheSelectedUser {
            get {
                return ResourceManager.GetString("DeleteTheSelectedUser", resourceCulture);
            }
        }
        
        public static string DeleteUsersScheduleFromSyncDatabase {
            get {
                return ResourceManager.GetString("DeleteUsersScheduleFromSyncDatabase", resourceCulture);
            }
        }
        
        public static string DeleteVacation {
            get {
                return ResourceManager.GetString("DeleteVacation", resourceCulture);
            }
        }
        
        public static string DeleteVacationDayIfEmployeeMakesAppointments {
            get {
                return ResourceManager.GetString("DeleteVacationDayIfEmployeeMakesAppointments", resourceCulture);
            }
        }
        
        public static string DeleteVacationDayIfEmployeeMakesAppointmentsInfo {
            get {
                return ResourceManager.GetString("DeleteVacationDayIfEmployeeMakesAppointmentsInfo", resourceCulture);
            }
        }
        
        public static string DeleteWorkPlanSequentialSelectedTable {
            get {
                return ResourceManager.GetString("DeleteWorkPlanSequentialSelectedTable", resourceCulture);
            }
        }
        
        public static string DeletingEdition {
            get {
                return ResourceManager.GetString("DeletingEdition", resourceCulture);
            }
        }
        
        public static string DeletingLanguages {
            get {
                return ResourceManager.GetString("DeletingLanguages", resourceCulture);
            }
        }
        
        public static string DeletingRole {
            get {
                return ResourceManager.GetString("DeletingRole", resourceCulture);
            }
        }
        
        public static string DeletingTenant {
            get {
                return ResourceManager.GetString("DeletingTenant", resourceCulture);
            }
        }
        
        public static string DeletingUser {
            get {
                return ResourceManager.GetString("DeletingUser", resourceCulture);
            }
        }
        
        public static string DeliveringReportTo {
            get {
                return ResourceManager.GetString("DeliveringReportTo", resourceCulture);
            }
        }
        
        public static string Demo_SampleChatMessage {
            get {
                return ResourceManager.GetString("Demo_SampleChatMessage", resourceCulture);
            }
        }
        
        public static string DemoPayPalAccount {
            get {
                return ResourceManager.GetString("DemoPayPalAccount", resourceCulture);
            }
        }
        
        public static string DemoUiComponents {
            get {
                return ResourceManager.GetString("DemoUiComponents", resourceCulture);
            }
        }
        
        public static string DemoUiComponents_Info {
            get {
                return ResourceManager.GetString("DemoUiComponents_Info", resourceCulture);
            }
        }
        
        public static string DemoUiComponents_Info_Metronic_Link_Text {
            get {
                return ResourceManager.GetString("DemoUiComponents_Info_Metronic_Link_Text", resourceCulture);
            }
        }
        
        public static string Denied {
            get {
                return ResourceManager.GetString("Denied", resourceCulture);
            }
        }
        
        public static string Denied1 {
            get {
                return ResourceManager.GetString("Denied1", resourceCulture);
            }
        }
        
        public static string DeniedAccess {
            get {
                return ResourceManager.GetString("DeniedAccess", resourceCulture);
            }
        }
        
        public static string Dep {
            get {
                return ResourceManager.GetString("Dep", resourceCulture);
            }
        }
        
        public static string DepartamentsManager {
            get {
                return ResourceManager.GetString("DepartamentsManager", resourceCulture);
            }
        }
        
        public static string Department {
            get {
                return ResourceManager.GetString("Department", resourceCulture);
            }
        }
        
        public static string Department1 {
            get {
                return ResourceManager.GetString("Department1", resourceCulture);
            }
        }
        
        public static string DepartmentAssignPageView {
            get {
                return ResourceManager.GetString("DepartmentAssignPageView", resourceCulture);
            }
        }
        
        public static string DepartmentDestinity {
            get {
                return ResourceManager.GetString("DepartmentDestinity", resourceCulture);
            }
        }
        
        public static string DepartmentHeaderInfo {
            get {
                return ResourceManager.GetString("DepartmentHeaderInfo", resourceCulture);
            }
        }
        
        public static string Departmentname {
            get {
                return ResourceManager.GetString("Departmentname", resourceCulture);
            }
        }
        
        public static string Departments {
            get {
                return ResourceManager.GetString("Departments", resourceCulture);
            }
        }
        
        public static string DepartmentsAccesses {
            get {
                return ResourceManager.GetString("DepartmentsAccesses", resourceCulture);
            }
        }
        
        public static string DepartmentsChangedSuccessfully {
            get {
                return ResourceManager.GetString("DepartmentsChangedSuccessfully", resourceCulture);
            }
        }
        
        public static string DepartmentsImport {
            get {
                return ResourceManager.GetString("DepartmentsImport", resourceCulture);
            }
        }
        
        public static string DepartmentsPageView {
            get {
                return ResourceManager.GetString("DepartmentsPageView", resourceCulture);
            }
        }
        
        public static string DepartmentsPanel {
            get {
                return ResourceManager.GetString("DepartmentsPanel", resourceCulture);
            }
        }
        
        public static string DepartmentSuccessfullyAdded {
            get {
                return ResourceManager.GetString("DepartmentSuccessfullyAdded", resourceCulture);
            }
        }
        
        public static string DepartmentSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("DepartmentSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string DepartmentVacation {
            get {
                return ResourceManager.GetString("DepartmentVacation", resourceCulture);
            }
        }
        
        public static string DepAssocWith {
            get {
                return ResourceManager.GetString("DepAssocWith", resourceCulture);
            }
        }
        
        public static string DependenceNo {
            get {
                return ResourceManager.GetString("DependenceNo", resourceCulture);
            }
        }
        
        public static string DependenceNumber {
            get {
                return ResourceManager.GetString("DependenceNumber", resourceCulture);
            }
        }
        
        public static string dependenceNumber1 {
            get {
                return ResourceManager.GetString("dependenceNumber1", resourceCulture);
            }
        }
        
        public static string Dependencies {
            get {
                return ResourceManager.GetString("Dependencies", resourceCulture);
            }
        }
        
        public static string DependenciesAccessReportPageView {
            get {
                return ResourceManager.GetString("DependenciesAccessReportPageView", resourceCulture);
            }
        }
        
        public static string Dependents {
            get {
                return ResourceManager.GetString("Dependents", resourceCulture);
            }
        }
        
        public static string DependentSectors {
            get {
                return ResourceManager.GetString("DependentSectors", resourceCulture);
            }
        }
        
        public static string Desassociate {
            get {
                return ResourceManager.GetString("Desassociate", resourceCulture);
            }
        }
        
        public static string desc_grupo_profissional {
            get {
                return ResourceManager.GetString("desc_grupo_profissional", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string description1 {
            get {
                return ResourceManager.GetString("description1", resourceCulture);
            }
        }
        
        public static string DescriptionOfHTML {
            get {
                return ResourceManager.GetString("DescriptionOfHTML", resourceCulture);
            }
        }
        
        public static string DescriptionService {
            get {
                return ResourceManager.GetString("DescriptionService", resourceCulture);
            }
        }
        
        public static string DescriptionToAppearInDaysWithoutSchedule {
            get {
                return ResourceManager.GetString("DescriptionToAppearInDaysWithoutSchedule", resourceCulture);
            }
        }
        
        public static string DeselctAll {
            get {
                return ResourceManager.GetString("DeselctAll", resourceCulture);
            }
        }
        
        public static string Deselect {
            get {
                return ResourceManager.GetString("Deselect", resourceCulture);
            }
        }
        
        public static string DeselectHoliday {
            get {
                return ResourceManager.GetString("DeselectHoliday", resourceCulture);
            }
        }
        
        public static string Designation {
            get {
                return ResourceManager.GetString("Designation", resourceCulture);
            }
        }
        
        public static string Destination {
            get {
                return ResourceManager.GetString("Destination", resourceCulture);
            }
        }
        
        public static string DestinationFolderBackup {
            get {
                return ResourceManager.GetString("DestinationFolderBackup", resourceCulture);
            }
        }
        
        public static string DestinationFolderSoft2 {
            get {
                return ResourceManager.GetString("DestinationFolderSoft2", resourceCulture);
            }
        }
        
        public static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        public static string Detail1 {
            get {
                return ResourceManager.GetString("Detail1", resourceCulture);
            }
        }
        
        public static string DetailedImport {
            get {
                return ResourceManager.GetString("DetailedImport", resourceCulture);
            }
        }
        
        public static string DetailedInformation {
            get {
                return ResourceManager.GetString("DetailedInformation", resourceCulture);
            }
        }
        
        public static string DetailedOvertime {
            get {
                return ResourceManager.GetString("DetailedOvertime", resourceCulture);
            }
        }
        
        public static string DetailOfHours {
            get {
                return ResourceManager.GetString("DetailOfHours", resourceCulture);
            }
        }
        
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        public static string Details1 {
            get {
                return ResourceManager.GetString("Details1", resourceCulture);
            }
        }
        
        public static string DetailsMovements {
            get {
                return ResourceManager.GetString("DetailsMovements", resourceCulture);
            }
        }
        
        public static string DetailsOfTheLocationsByCostCenter {
            get {
                return ResourceManager.GetString("DetailsOfTheLocationsByCostCenter", resourceCulture);
            }
        }
        
        public static string DetailsOfTheSocialSecurityScheme {
            get {
                return ResourceManager.GetString("DetailsOfTheSocialSecurityScheme", resourceCulture);
            }
        }
        
        public static string DetailsOvertimeSummary {
            get {
                return ResourceManager.GetString("DetailsOvertimeSummary", resourceCulture);
            }
        }
        
        public static string DetailsTicketAccess {
            get {
                return ResourceManager.GetString("DetailsTicketAccess", resourceCulture);
            }
        }
        
        public static string DetailsToShow {
            get {
                return ResourceManager.GetString("DetailsToShow", resourceCulture);
            }
        }
        
        public static string DetalheIndividual {
            get {
                return ResourceManager.GetString("DetalheIndividual", resourceCulture);
            }
        }
        
        public static string DetectedInternetExplorerWithoutCompatibilityModeActive {
            get {
                return ResourceManager.GetString("DetectedInternetExplorerWithoutCompatibilityModeActive", resourceCulture);
            }
        }
        
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        public static string DeviceAddedToWork {
            get {
                return ResourceManager.GetString("DeviceAddedToWork", resourceCulture);
            }
        }
        
        public static string DeviceAssociatedZone {
            get {
                return ResourceManager.GetString("DeviceAssociatedZone", resourceCulture);
            }
        }
        
        public static string DeviceBrand {
            get {
                return ResourceManager.GetString("DeviceBrand", resourceCulture);
            }
        }
        
        public static string DeviceComms {
            get {
                return ResourceManager.GetString("DeviceComms", resourceCulture);
            }
        }
        
        public static string DeviceDeletedSuccessfully {
            get {
                return ResourceManager.GetString("DeviceDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string DeviceModel {
            get {
                return ResourceManager.GetString("DeviceModel", resourceCulture);
            }
        }
        
        public static string DeviceMovements {
            get {
                return ResourceManager.GetString("DeviceMovements", resourceCulture);
            }
        }
        
        public static string DeviceMovsDeleted {
            get {
                return ResourceManager.GetString("DeviceMovsDeleted", resourceCulture);
            }
        }
        
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        public static string deviceName1 {
            get {
                return ResourceManager.GetString("deviceName1", resourceCulture);
            }
        }
        
        public static string DeviceNumber {
            get {
                return ResourceManager.GetString("DeviceNumber", resourceCulture);
            }
        }
        
        public static string deviceNumber1 {
            get {
                return ResourceManager.GetString("deviceNumber1", resourceCulture);
            }
        }
        
        public static string DeviceOccupancy {
            get {
                return ResourceManager.GetString("DeviceOccupancy", resourceCulture);
            }
        }
        
        public static string DeviceOptions {
            get {
                return ResourceManager.GetString("DeviceOptions", resourceCulture);
            }
        }
        
        public static string DevicePassChanged {
            get {
                return ResourceManager.GetString("DevicePassChanged", resourceCulture);
            }
        }
        
        public static string DevicePrivilege {
            get {
                return ResourceManager.GetString("DevicePrivilege", resourceCulture);
            }
        }
        
        public static string devicePrivilege1 {
            get {
                return ResourceManager.GetString("devicePrivilege1", resourceCulture);
            }
        }
        
        public static string Devices {
            get {
                return ResourceManager.GetString("Devices", resourceCulture);
            }
        }
        
        public static string DevicesAccesses {
            get {
                return ResourceManager.GetString("DevicesAccesses", resourceCulture);
            }
        }
        
        public static string DevicesByLocations {
            get {
                return ResourceManager.GetString("DevicesByLocations", resourceCulture);
            }
        }
        
        public static string DevicesClients {
            get {
                return ResourceManager.GetString("DevicesClients", resourceCulture);
            }
        }
        
        public static string DeviceSearchPageView {
            get {
                return ResourceManager.GetString("DeviceSearchPageView", resourceCulture);
            }
        }
        
        public static string DevicesEmployees {
            get {
                return ResourceManager.GetString("DevicesEmployees", resourceCulture);
            }
        }
        
        public static string DevicesEmployeesPageView {
            get {
                return ResourceManager.GetString("DevicesEmployeesPageView", resourceCulture);
            }
        }
        
        public static string DevicesImportedSuccessfully {
            get {
                return ResourceManager.GetString("DevicesImportedSuccessfully", resourceCulture);
            }
        }
        
        public static string DevicesInTheLocation {
            get {
                return ResourceManager.GetString("DevicesInTheLocation", resourceCulture);
            }
        }
        
        public static string DevicesMovements {
            get {
                return ResourceManager.GetString("DevicesMovements", resourceCulture);
            }
        }
        
        public static string DevicesMovsPageView {
            get {
                return ResourceManager.GetString("DevicesMovsPageView", resourceCulture);
            }
        }
        
        public static string DeviceStart {
            get {
                return ResourceManager.GetString("DeviceStart", resourceCulture);
            }
        }
        
        public static string DevicesTimeRestrictPageView {
            get {
                return ResourceManager.GetString("DevicesTimeRestrictPageView", resourceCulture);
            }
        }
        
        public static string DeviceSuccessfullyAdded {
            get {
                return ResourceManager.GetString("DeviceSuccessfullyAdded", resourceCulture);
            }
        }
        
        public static string DevicesUsers {
            get {
                return ResourceManager.GetString("DevicesUsers", resourceCulture);
            }
        }
        
        public static string DevicesVisitors {
            get {
                return ResourceManager.GetString("DevicesVisitors", resourceCulture);
            }
        }
        
        public static string DevicesVisitorsPageView {
            get {
                return ResourceManager.GetString("DevicesVisitorsPageView", resourceCulture);
            }
        }
        
        public static string DeviceSynchronization {
            get {
                return ResourceManager.GetString("DeviceSynchronization", resourceCulture);
            }
        }
        
        public static string DevicesZoneNotActive {
            get {
                return ResourceManager.GetString("DevicesZoneNotActive", resourceCulture);
            }
        }
        
        public static string DeviceUpdateStatus {
            get {
                return ResourceManager.GetString("DeviceUpdateStatus", resourceCulture);
            }
        }
        
        public static string DeviceUsersDeleted {
            get {
                return ResourceManager.GetString("DeviceUsersDeleted", resourceCulture);
            }
        }
        
        public static string Diference {
            get {
                return ResourceManager.GetString("Diference", resourceCulture);
            }
        }
        
        public static string Diferential {
            get {
                return ResourceManager.GetString("Diferential", resourceCulture);
            }
        }
        
        public static string DifferentColorsWhenMovements {
            get {
                return ResourceManager.GetString("DifferentColorsWhenMovements", resourceCulture);
            }
        }
        
        public static string differentPackageHoursConfigurations {
            get {
                return ResourceManager.GetString("differentPackageHoursConfigurations", resourceCulture);
            }
        }
        
        public static string differentParameters {
            get {
                return ResourceManager.GetString("differentParameters", resourceCulture);
            }
        }
        
        public static string DifferentTenantImpersonationErrorMessage {
            get {
                return ResourceManager.GetString("DifferentTenantImpersonationErrorMessage", resourceCulture);
            }
        }
        
        public static string DiffOfHours {
            get {
                return ResourceManager.GetString("DiffOfHours", resourceCulture);
            }
        }
        
        public static string difPackageHours {
            get {
                return ResourceManager.GetString("difPackageHours", resourceCulture);
            }
        }
        
        public static string difParameters {
            get {
                return ResourceManager.GetString("difParameters", resourceCulture);
            }
        }
        
        public static string DigitizingFirstEntry {
            get {
                return ResourceManager.GetString("DigitizingFirstEntry", resourceCulture);
            }
        }
        
        public static string Dinner {
            get {
                return ResourceManager.GetString("Dinner", resourceCulture);
            }
        }
        
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        public static string Disable1 {
            get {
                return ResourceManager.GetString("Disable1", resourceCulture);
            }
        }
        
        public static string DisableF {
            get {
                return ResourceManager.GetString("DisableF", resourceCulture);
            }
        }
        
        public static string DisableIntradayNormalOpenTimeZone {
            get {
                return ResourceManager.GetString("DisableIntradayNormalOpenTimeZone", resourceCulture);
            }
        }
        
        public static string DisableRecurringPayments {
            get {
                return ResourceManager.GetString("DisableRecurringPayments", resourceCulture);
            }
        }
        
        public static string DisableVisitors {
            get {
                return ResourceManager.GetString("DisableVisitors", resourceCulture);
            }
        }
        
        public static string Disapprove {
            get {
                return ResourceManager.GetString("Disapprove", resourceCulture);
            }
        }
        
        public static string Disapproved {
            get {
                return ResourceManager.GetString("Disapproved", resourceCulture);
            }
        }
        
        public static string DisapprovedVacationsOfTheYear1ForTheEmployee0 {
            get {
                return ResourceManager.GetString("DisapprovedVacationsOfTheYear1ForTheEmployee0", resourceCulture);
            }
        }
        
        public static string DisassociateVisitor {
            get {
                return ResourceManager.GetString("DisassociateVisitor", resourceCulture);
            }
        }
        
        public static string Disassociation {
            get {
                return ResourceManager.GetString("Disassociation", resourceCulture);
            }
        }
        
        public static string DisassociationMadeSuccessfully {
            get {
                return ResourceManager.GetString("DisassociationMadeSuccessfully", resourceCulture);
            }
        }
        
        public static string DisCard {
            get {
                return ResourceManager.GetString("DisCard", resourceCulture);
            }
        }
        
        public static string DischargeCard {
            get {
                return ResourceManager.GetString("DischargeCard", resourceCulture);
            }
        }
        
        public static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        public static string DisconnectDeviceConnection {
            get {
                return ResourceManager.GetString("DisconnectDeviceConnection", resourceCulture);
            }
        }
        
        public static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        public static string DisconnectManualDevice {
            get {
                return ResourceManager.GetString("DisconnectManualDevice", resourceCulture);
            }
        }
        
        public static string Discount {
            get {
                return ResourceManager.GetString("Discount", resourceCulture);
            }
        }
        
        public static string DiscountHoursPrev {
            get {
                return ResourceManager.GetString("DiscountHoursPrev", resourceCulture);
            }
        }
        
        public static string DiscountingAbsentFromExpectedHours {
            get {
                return ResourceManager.GetString("DiscountingAbsentFromExpectedHours", resourceCulture);
            }
        }
        
        public static string DiscountingAbsentFromExpectedHoursInfo {
            get {
                return ResourceManager.GetString("DiscountingAbsentFromExpectedHoursInfo", resourceCulture);
            }
        }
        
        public static string DiscountingOneHourDinner {
            get {
                return ResourceManager.GetString("DiscountingOneHourDinner", resourceCulture);
            }
        }
        
        public static string DiscountingOneHourDinnerInfo {
            get {
                return ResourceManager.GetString("DiscountingOneHourDinnerInfo", resourceCulture);
            }
        }
        
        public static string DiscountInSalary {
            get {
                return ResourceManager.GetString("DiscountInSalary", resourceCulture);
            }
        }
        
        public static string DiscountMealSubsidy {
            get {
                return ResourceManager.GetString("DiscountMealSubsidy", resourceCulture);
            }
        }
        
        public static string DiscountOneHourDinnerOfOvertimeAfter20h {
            get {
                return ResourceManager.GetString("DiscountOneHourDinnerOfOvertimeAfter20h", resourceCulture);
            }
        }
        
        public static string DiscountPackageHoursIfEffectiveWorkLessExpected {
            get {
                return ResourceManager.GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", resourceCulture);
            }
        }
        
        public static string DiscountPackageHoursIfEffectiveWorkLessExpectedInfo {
            get {
                return ResourceManager.GetString("DiscountPackageHoursIfEffectiveWorkLessExpectedInfo", resourceCulture);
            }
        }
        
        public static string DiscountsInMealAllowance {
            get {
                return ResourceManager.GetString("DiscountsInMealAllowance", resourceCulture);
            }
        }
        
        public static string DismarkVacations {
            get {
                return ResourceManager.GetString("DismarkVacations", resourceCulture);
            }
        }
        
        public static string DisplayDataInTheTableDependingOnOptionsSelected {
            get {
                return ResourceManager.GetString("DisplayDataInTheTableDependingOnOptionsSelected", resourceCulture);
            }
        }
        
        public static string DisplayLinesWithSchedules {
            get {
                return ResourceManager.GetString("DisplayLinesWithSchedules", resourceCulture);
            }
        }
        
        public static string DisplayOrder {
            get {
                return ResourceManager.GetString("DisplayOrder", resourceCulture);
            }
        }
        
        public static string DisplayPageForEmployeesRegisterAttendance {
            get {
                return ResourceManager.GetString("DisplayPageForEmployeesRegisterAttendance", resourceCulture);
            }
        }
        
        public static string DisplayUserDashboard {
            get {
                return ResourceManager.GetString("DisplayUserDashboard", resourceCulture);
            }
        }
        
        public static string DisplayWindowsNotifications {
            get {
                return ResourceManager.GetString("DisplayWindowsNotifications", resourceCulture);
            }
        }
        
        public static string DisplayWindowsNotify {
            get {
                return ResourceManager.GetString("DisplayWindowsNotify", resourceCulture);
            }
        }
        
        public static string Divorced {
            get {
                return ResourceManager.GetString("Divorced", resourceCulture);
            }
        }
        
        public static string Doc {
            get {
                return ResourceManager.GetString("Doc", resourceCulture);
            }
        }
        
        public static string DocName {
            get {
                return ResourceManager.GetString("DocName", resourceCulture);
            }
        }
        
        public static string DocNumber {
            get {
                return ResourceManager.GetString("DocNumber", resourceCulture);
            }
        }
        
        public static string DocQuantity {
            get {
                return ResourceManager.GetString("DocQuantity", resourceCulture);
            }
        }
        
        public static string Doctor {
            get {
                return ResourceManager.GetString("Doctor", resourceCulture);
            }
        }
        
        public static string Doctorate {
            get {
                return ResourceManager.GetString("Doctorate", resourceCulture);
            }
        }
        
        public static string Document {
            get {
                return ResourceManager.GetString("Document", resourceCulture);
            }
        }
        
        public static string DocumentDelivered {
            get {
                return ResourceManager.GetString("DocumentDelivered", resourceCulture);
            }
        }
        
        public static string DocumentIdentification1 {
            get {
                return ResourceManager.GetString("DocumentIdentification1", resourceCulture);
            }
        }
        
        public static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        public static string DocumentsAttached {
            get {
                return ResourceManager.GetString("DocumentsAttached", resourceCulture);
            }
        }
        
        public static string DocumentStructure {
            get {
                return ResourceManager.GetString("DocumentStructure", resourceCulture);
            }
        }
        
        public static string DoesNotExist {
            get {
                return ResourceManager.GetString("DoesNotExist", resourceCulture);
            }
        }
        
        public static string DoesNotExistBuzzers {
            get {
                return ResourceManager.GetString("DoesNotExistBuzzers", resourceCulture);
            }
        }
        
        public static string DoesNotHaveNecessaryQuotaToUseAbsence {
            get {
                return ResourceManager.GetString("DoesNotHaveNecessaryQuotaToUseAbsence", resourceCulture);
            }
        }
        
        public static string DoesntExistCardsToReturnInList {
            get {
                return ResourceManager.GetString("DoesntExistCardsToReturnInList", resourceCulture);
            }
        }
        
        public static string DoesntExistConnectionToTheDatabase {
            get {
                return ResourceManager.GetString("DoesntExistConnectionToTheDatabase", resourceCulture);
            }
        }
        
        public static string DoesntExistInNorrerelNyourDailySummariesWillNotBeExported {
            get {
                return ResourceManager.GetString("DoesntExistInNorrerelNyourDailySummariesWillNotBeExported", resourceCulture);
            }
        }
        
        public static string DoesTheAttendanceSheetContainErrorsDoYouWantToValidateAnyway {
            get {
                return ResourceManager.GetString("DoesTheAttendanceSheetContainErrorsDoYouWantToValidateAnyway", resourceCulture);
            }
        }
        
        public static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }
        
        public static string DomainName {
            get {
                return ResourceManager.GetString("DomainName", resourceCulture);
            }
        }
        
        public static string DoNotAllow {
            get {
                return ResourceManager.GetString("DoNotAllow", resourceCulture);
            }
        }
        
        public static string DoNotAllowEmployeesToCancelApprovedVacations {
            get {
                return ResourceManager.GetString("DoNotAllowEmployeesToCancelApprovedVacations", resourceCulture);
            }
        }
        
        public static string DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio {
            get {
                return ResourceManager.GetString("DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio", resourceCulture);
            }
        }
        
        public static string DontDetectedOpenDoors {
            get {
                return ResourceManager.GetString("DontDetectedOpenDoors", resourceCulture);
            }
        }
        
        public static string DontExistDataForSelectedEmployeesAndInterval {
            get {
                return ResourceManager.GetString("DontExistDataForSelectedEmployeesAndInterval", resourceCulture);
            }
        }
        
        public static string DontExistEmployee {
            get {
                return ResourceManager.GetString("DontExistEmployee", resourceCulture);
            }
        }
        
        public static string DontKnowYourPassword {
            get {
                return ResourceManager.GetString("DontKnowYourPassword", resourceCulture);
            }
        }
        
        public static string DontYouHaveAnAccount {
            get {
                return ResourceManager.GetString("DontYouHaveAnAccount", resourceCulture);
            }
        }
        
        public static string Door {
            get {
                return ResourceManager.GetString("Door", resourceCulture);
            }
        }
    }
}
