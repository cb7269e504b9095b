namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        
        public static string AccumulatedByDay {
            get {
                return ResourceManager.GetString("AccumulatedByDay", resourceCulture);
            }
        }
        
        public static string AccumulatedByPeriod {
            get {
                return ResourceManager.GetString("AccumulatedByPeriod", resourceCulture);
            }
        }
        
        public static string AccumulatedPackageHours {
            get {
                return ResourceManager.GetString("AccumulatedPackageHours", resourceCulture);
            }
        }
        
        public static string AccumulatedPerWeek {
            get {
                return ResourceManager.GetString("AccumulatedPerWeek", resourceCulture);
            }
        }
        
        public static string AccumulatedSalaryPerMonth {
            get {
                return ResourceManager.GetString("AccumulatedSalaryPerMonth", resourceCulture);
            }
        }
        
        public static string AccumulatedTraining {
            get {
                return ResourceManager.GetString("AccumulatedTraining", resourceCulture);
            }
        }

        public static string ActHours {
            get {
                return ResourceManager.GetString("ActHours", resourceCulture);
            }
        }
        
        public static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        public static string Action1 {
            get {
                return ResourceManager.GetString("Action1", resourceCulture);
            }
        }
        
        public static string ActionInformations {
            get {
                return ResourceManager.GetString("ActionInformations", resourceCulture);
            }
        }
        
        public static string Actions {
            get {
                return ResourceManager.GetString("Actions", resourceCulture);
            }
        }
        
        public static string ActivationMailSentMessage {
            get {
                return ResourceManager.GetString("ActivationMailSentMessage", resourceCulture);
            }
        }
        
        public static string Activations {
            get {
                return ResourceManager.GetString("Activations", resourceCulture);
            }
        }
        
        public static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        public static string ActiveDir {
            get {
                return ResourceManager.GetString("ActiveDir", resourceCulture);
            }
        }
        
        public static string activeDirName {
            get {
                return ResourceManager.GetString("activeDirName", resourceCulture);
            }
        }
        
        public static string ActiveF {
            get {
                return ResourceManager.GetString("ActiveF", resourceCulture);
            }
        }
        
        public static string ActiveFingerprints {
            get {
                return ResourceManager.GetString("ActiveFingerprints", resourceCulture);
            }
        }
        
        public static string ActiveM {
            get {
                return ResourceManager.GetString("ActiveM", resourceCulture);
            }
        }
        
        public static string ActiveTerminals {
            get {
                return ResourceManager.GetString("ActiveTerminals", resourceCulture);
            }
        }
        
        public static string ActivityName {
            get {
                return ResourceManager.GetString("ActivityName", resourceCulture);
            }
        }
        
        public static string ActualPosition {
            get {
                return ResourceManager.GetString("ActualPosition", resourceCulture);
            }
        }
        
        public static string ActualTimeSimplified {
            get {
                return ResourceManager.GetString("ActualTimeSimplified", resourceCulture);
            }
        }
        
        public static string ActualWork {
            get {
                return ResourceManager.GetString("ActualWork", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string Add_blood {
            get {
                return ResourceManager.GetString("Add_blood", resourceCulture);
            }
        }
        
        public static string Add_code {
            get {
                return ResourceManager.GetString("Add_code", resourceCulture);
            }
        }
        
        public static string Add_delay {
            get {
                return ResourceManager.GetString("Add_delay", resourceCulture);
            }
        }
        
        public static string Add_description {
            get {
                return ResourceManager.GetString("Add_description", resourceCulture);
            }
        }
        
        public static string Add_devicename {
            get {
                return ResourceManager.GetString("Add_devicename", resourceCulture);
            }
        }
        
        public static string Add_devicepriv {
            get {
                return ResourceManager.GetString("Add_devicepriv", resourceCulture);
            }
        }
        
        public static string Add_email {
            get {
                return ResourceManager.GetString("Add_email", resourceCulture);
            }
        }
        
        public static string Add_emergency {
            get {
                return ResourceManager.GetString("Add_emergency", resourceCulture);
            }
        }
        
        public static string Add_fiscal {
            get {
                return ResourceManager.GetString("Add_fiscal", resourceCulture);
            }
        }
        
        public static string Add_ip {
            get {
                return ResourceManager.GetString("Add_ip", resourceCulture);
            }
        }
        
        public static string Add_localization {
            get {
                return ResourceManager.GetString("Add_localization", resourceCulture);
            }
        }
        
        public static string Add_lock {
            get {
                return ResourceManager.GetString("Add_lock", resourceCulture);
            }
        }
        
        public static string Add_name {
            get {
                return ResourceManager.GetString("Add_name", resourceCulture);
            }
        }
        
        public static string Add_notes {
            get {
                return ResourceManager.GetString("Add_notes", resourceCulture);
            }
        }
        
        public static string Add_number {
            get {
                return ResourceManager.GetString("Add_number", resourceCulture);
            }
        }
        
        public static string Add_number_company {
            get {
                return ResourceManager.GetString("Add_number_company", resourceCulture);
            }
        }
        
        public static string Add_number_emergency {
            get {
                return ResourceManager.GetString("Add_number_emergency", resourceCulture);
            }
        }
        
        public static string Add_number_house {
            get {
                return ResourceManager.GetString("Add_number_house", resourceCulture);
            }
        }
        
        public static string Add_number_mobile {
            get {
                return ResourceManager.GetString("Add_number_mobile", resourceCulture);
            }
        }
        
        public static string Add_passport {
            get {
                return ResourceManager.GetString("Add_passport", resourceCulture);
            }
        }
        
        public static string Add_postal {
            get {
                return ResourceManager.GetString("Add_postal", resourceCulture);
            }
        }
        
        public static string Add_punch {
            get {
                return ResourceManager.GetString("Add_punch", resourceCulture);
            }
        }
        
        public static string Add_social {
            get {
                return ResourceManager.GetString("Add_social", resourceCulture);
            }
        }
        
        public static string Add_ticket {
            get {
                return ResourceManager.GetString("Add_ticket", resourceCulture);
            }
        }
        
        public static string AddAbsence {
            get {
                return ResourceManager.GetString("AddAbsence", resourceCulture);
            }
        }
        
        public static string AddAbsenceCaseTheEmployeeDoesNotWorkFullTime {
            get {
                return ResourceManager.GetString("AddAbsenceCaseTheEmployeeDoesNotWorkFullTime", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfEmployeeDoesNotMeetFixedSchedule {
            get {
                return ResourceManager.GetString("AddAbsenceIfEmployeeDoesNotMeetFixedSchedule", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfEmployeeDoesNotMeetFixedScheduleInfo {
            get {
                return ResourceManager.GetString("AddAbsenceIfEmployeeDoesNotMeetFixedScheduleInfo", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfEmployeeDoesNotWorkFullTime {
            get {
                return ResourceManager.GetString("AddAbsenceIfEmployeeDoesNotWorkFullTime", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfEmployeeDoesNotWorkFullTimeInfo {
            get {
                return ResourceManager.GetString("AddAbsenceIfEmployeeDoesNotWorkFullTimeInfo", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfUnapprovedAbsences {
            get {
                return ResourceManager.GetString("AddAbsenceIfUnapprovedAbsences", resourceCulture);
            }
        }
        
        public static string AddAbsenceIfUnapprovedAbsencesInfo {
            get {
                return ResourceManager.GetString("AddAbsenceIfUnapprovedAbsencesInfo", resourceCulture);
            }
        }
        
        public static string AddAbsenceInCaseOfDelayOrEarlyDeparture {
            get {
                return ResourceManager.GetString("AddAbsenceInCaseOfDelayOrEarlyDeparture", resourceCulture);
            }
        }
        
        public static string AddAbsenceInCaseOfDelayOrEarlyDepartureInfo {
            get {
                return ResourceManager.GetString("AddAbsenceInCaseOfDelayOrEarlyDepartureInfo", resourceCulture);
            }
        }
        
        public static string AddAbsenceInCaseOfDelayOrEarlyExitInBreaks {
            get {
                return ResourceManager.GetString("AddAbsenceInCaseOfDelayOrEarlyExitInBreaks", resourceCulture);
            }
        }
        
        public static string AddAbsenceInCaseOfDelayOrEarlyExitInBreaksInfo {
            get {
                return ResourceManager.GetString("AddAbsenceInCaseOfDelayOrEarlyExitInBreaksInfo", resourceCulture);
            }
        }
        
        public static string AddAbsenceOnDaysWithoutTime {
            get {
                return ResourceManager.GetString("AddAbsenceOnDaysWithoutTime", resourceCulture);
            }
        }
        
        public static string AddAbsenceReasons {
            get {
                return ResourceManager.GetString("AddAbsenceReasons", resourceCulture);
            }
        }
        
        public static string AddAbsences {
            get {
                return ResourceManager.GetString("AddAbsences", resourceCulture);
            }
        }
        
        public static string AddAbsencesAndExtraHoursInExemptSchedules {
            get {
                return ResourceManager.GetString("AddAbsencesAndExtraHoursInExemptSchedules", resourceCulture);
            }
        }
        
        public static string AddAbsencesAndExtraHoursInExemptSchedulesInfo {
            get {
                return ResourceManager.GetString("AddAbsencesAndExtraHoursInExemptSchedulesInfo", resourceCulture);
            }
        }
        
        public static string AddAbsencesOnHolidaysIfHaveSchedule {
            get {
                return ResourceManager.GetString("AddAbsencesOnHolidaysIfHaveSchedule", resourceCulture);
            }
        }
        
        public static string AddAccessZone {
            get {
                return ResourceManager.GetString("AddAccessZone", resourceCulture);
            }
        }
        
        public static string AddAccessZones {
            get {
                return ResourceManager.GetString("AddAccessZones", resourceCulture);
            }
        }
        
        public static string AddAlertsPageView {
            get {
                return ResourceManager.GetString("AddAlertsPageView", resourceCulture);
            }
        }
        
        public static string AddAll {
            get {
                return ResourceManager.GetString("AddAll", resourceCulture);
            }
        }
        
        public static string AddArticlesPageView {
            get {
                return ResourceManager.GetString("AddArticlesPageView", resourceCulture);
            }
        }
        
        public static string AddBalance {
            get {
                return ResourceManager.GetString("AddBalance", resourceCulture);
            }
        }
        
        public static string AddCapacity {
            get {
                return ResourceManager.GetString("AddCapacity", resourceCulture);
            }
        }
        
        public static string AddCategories {
            get {
                return ResourceManager.GetString("AddCategories", resourceCulture);
            }
        }
        
        public static string AddChangeDeleteSequentialScales {
            get {
                return ResourceManager.GetString("AddChangeDeleteSequentialScales", resourceCulture);
            }
        }
        
        public static string AddClasses {
            get {
                return ResourceManager.GetString("AddClasses", resourceCulture);
            }
        }
        
        public static string AddClientsPageView {
            get {
                return ResourceManager.GetString("AddClientsPageView", resourceCulture);
            }
        }
        
        public static string AddCompletedRfid {
            get {
                return ResourceManager.GetString("AddCompletedRfid", resourceCulture);
            }
        }
        
        public static string AddDailyPlan {
            get {
                return ResourceManager.GetString("AddDailyPlan", resourceCulture);
            }
        }
        
        public static string AddDevice {
            get {
                return ResourceManager.GetString("AddDevice", resourceCulture);
            }
        }
        
        public static string AddDevicesPageView {
            get {
                return ResourceManager.GetString("AddDevicesPageView", resourceCulture);
            }
        }
        
        public static string AddDevicesSchedules {
            get {
                return ResourceManager.GetString("AddDevicesSchedules", resourceCulture);
            }
        }
        
        public static string AddDevicesToTheLocations {
            get {
                return ResourceManager.GetString("AddDevicesToTheLocations", resourceCulture);
            }
        }
        
        public static string AddEditBlockDaily {
            get {
                return ResourceManager.GetString("AddEditBlockDaily", resourceCulture);
            }
        }
        
        public static string AddEditClasser {
            get {
                return ResourceManager.GetString("AddEditClasser", resourceCulture);
            }
        }
        
        public static string AddEditClasses {
            get {
                return ResourceManager.GetString("AddEditClasses", resourceCulture);
            }
        }
        
        public static string AddEditDailyBlockPageView {
            get {
                return ResourceManager.GetString("AddEditDailyBlockPageView", resourceCulture);
            }
        }
        
        public static string AddEditServices {
            get {
                return ResourceManager.GetString("AddEditServices", resourceCulture);
            }
        }
        
        public static string AddEditWeeklySchedule {
            get {
                return ResourceManager.GetString("AddEditWeeklySchedule", resourceCulture);
            }
        }
        
        public static string AddedMonthlyScale {
            get {
                return ResourceManager.GetString("AddedMonthlyScale", resourceCulture);
            }
        }
        
        public static string AddedMoveFromDeviceOnDateToEmployee {
            get {
                return ResourceManager.GetString("AddedMoveFromDeviceOnDateToEmployee", resourceCulture);
            }
        }
        
        public static string AddedMovementOnDateForEmployee {
            get {
                return ResourceManager.GetString("AddedMovementOnDateForEmployee", resourceCulture);
            }
        }
        
        public static string AddedMovForVisitor {
            get {
                return ResourceManager.GetString("AddedMovForVisitor", resourceCulture);
            }
        }

        public static string AddedScaleSuccessfully {
            get {
                return ResourceManager.GetString("AddedScaleSuccessfully", resourceCulture);
            }
        }
        
        public static string AddedSuccessfullyF {
            get {
                return ResourceManager.GetString("AddedSuccessfullyF", resourceCulture);
            }
        }
        
        public static string AddedSuccessfullyM {
            get {
                return ResourceManager.GetString("AddedSuccessfullyM", resourceCulture);
            }
        }
        
        public static string AddedSuccessfulyPersonalized {
            get {
                return ResourceManager.GetString("AddedSuccessfulyPersonalized", resourceCulture);
            }
        }
        
        public static string AddedTime {
            get {
                return ResourceManager.GetString("AddedTime", resourceCulture);
            }
        }
        
        public static string AddedToThisMonthlyScaleTheseWillBeReplaced {
            get {
                return ResourceManager.GetString("AddedToThisMonthlyScaleTheseWillBeReplaced", resourceCulture);
            }
        }
        
        public static string AddedToThisScaleMonthlyYouWantToReplaceThem {
            get {
                return ResourceManager.GetString("AddedToThisScaleMonthlyYouWantToReplaceThem", resourceCulture);
            }
        }
        
        public static string AddEmployee {
            get {
                return ResourceManager.GetString("AddEmployee", resourceCulture);
            }
        }
        
        public static string AddEmployees {
            get {
                return ResourceManager.GetString("AddEmployees", resourceCulture);
            }
        }
        
        public static string AddFastPageView {
            get {
                return ResourceManager.GetString("AddFastPageView", resourceCulture);
            }
        }
        
        public static string AddFingerprint {
            get {
                return ResourceManager.GetString("AddFingerprint", resourceCulture);
            }
        }
        
        public static string AddFingerprints {
            get {
                return ResourceManager.GetString("AddFingerprints", resourceCulture);
            }
        }
        
        public static string AddFriend {
            get {
                return ResourceManager.GetString("AddFriend", resourceCulture);
            }
        }
        
        public static string AddGatesBarriersPageView {
            get {
                return ResourceManager.GetString("AddGatesBarriersPageView", resourceCulture);
            }
        }
        
        public static string AddGroup {
            get {
                return ResourceManager.GetString("AddGroup", resourceCulture);
            }
        }
        
        public static string AddHoliday {
            get {
                return ResourceManager.GetString("AddHoliday", resourceCulture);
            }
        }
        
        public static string AddHolidaysToSelectedEmployees {
            get {
                return ResourceManager.GetString("AddHolidaysToSelectedEmployees", resourceCulture);
            }
        }
        
        public static string AddHoursMov {
            get {
                return ResourceManager.GetString("AddHoursMov", resourceCulture);
            }
        }
        
        public static string AddingMovementFlow {
            get {
                return ResourceManager.GetString("AddingMovementFlow", resourceCulture);
            }
        }
        
        public static string AddInputMov {
            get {
                return ResourceManager.GetString("AddInputMov", resourceCulture);
            }
        }
        
        public static string Additional {
            get {
                return ResourceManager.GetString("Additional", resourceCulture);
            }
        }
        
        public static string AdditionalInformation {
            get {
                return ResourceManager.GetString("AdditionalInformation", resourceCulture);
            }
        }
        
        public static string AddLocation {
            get {
                return ResourceManager.GetString("AddLocation", resourceCulture);
            }
        }
        
        public static string AddMachines {
            get {
                return ResourceManager.GetString("AddMachines", resourceCulture);
            }
        }
        
        public static string AddMember {
            get {
                return ResourceManager.GetString("AddMember", resourceCulture);
            }
        }
        
        public static string AddMonthlyAbsence {
            get {
                return ResourceManager.GetString("AddMonthlyAbsence", resourceCulture);
            }
        }
        
        public static string AddMonthlyAbsenceInfo {
            get {
                return ResourceManager.GetString("AddMonthlyAbsenceInfo", resourceCulture);
            }
        }
        
        public static string AddMonthlyPlan {
            get {
                return ResourceManager.GetString("AddMonthlyPlan", resourceCulture);
            }
        }
        
        public static string AddMovement {
            get {
                return ResourceManager.GetString("AddMovement", resourceCulture);
            }
        }
        
        public static string AddMovementPanel {
            get {
                return ResourceManager.GetString("AddMovementPanel", resourceCulture);
            }
        }
        
        public static string AddNew {
            get {
                return ResourceManager.GetString("AddNew", resourceCulture);
            }
        }
        
        public static string AddNewAndSynchronize {
            get {
                return ResourceManager.GetString("AddNewAndSynchronize", resourceCulture);
            }
        }
        
        public static string AddNewBreak {
            get {
                return ResourceManager.GetString("AddNewBreak", resourceCulture);
            }
        }
        
        public static string AddNewDailyPlan {
            get {
                return ResourceManager.GetString("AddNewDailyPlan", resourceCulture);
            }
        }
        
        public static string AddNumUserFake {
            get {
                return ResourceManager.GetString("AddNumUserFake", resourceCulture);
            }
        }
        
        public static string AddOutputMov {
            get {
                return ResourceManager.GetString("AddOutputMov", resourceCulture);
            }
        }
        
        public static string AddPage {
            get {
                return ResourceManager.GetString("AddPage", resourceCulture);
            }
        }
        
        public static string AddPhoto {
            get {
                return ResourceManager.GetString("AddPhoto", resourceCulture);
            }
        }
        
        public static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        public static string Address_Area {
            get {
                return ResourceManager.GetString("Address_Area", resourceCulture);
            }
        }
        
        public static string address1 {
            get {
                return ResourceManager.GetString("address1", resourceCulture);
            }
        }
        
        public static string Address2 {
            get {
                return ResourceManager.GetString("Address2", resourceCulture);
            }
        }
        
        public static string AddRole {
            get {
                return ResourceManager.GetString("AddRole", resourceCulture);
            }
        }
        
        public static string AddRootUnit {
            get {
                return ResourceManager.GetString("AddRootUnit", resourceCulture);
            }
        }
        
        public static string AddScales {
            get {
                return ResourceManager.GetString("AddScales", resourceCulture);
            }
        }
        
        public static string AddSchedule {
            get {
                return ResourceManager.GetString("AddSchedule", resourceCulture);
            }
        }
        
        public static string AddScheduleAccess {
            get {
                return ResourceManager.GetString("AddScheduleAccess", resourceCulture);
            }
        }
        
        public static string AddSchedules {
            get {
                return ResourceManager.GetString("AddSchedules", resourceCulture);
            }
        }
        
        public static string AddSchoolSchedules {
            get {
                return ResourceManager.GetString("AddSchoolSchedules", resourceCulture);
            }
        }
        
        public static string AddSelectedEmployeesAbsences {
            get {
                return ResourceManager.GetString("AddSelectedEmployeesAbsences", resourceCulture);
            }
        }
        
        public static string AddService {
            get {
                return ResourceManager.GetString("AddService", resourceCulture);
            }
        }
        
        public static string AddServiceScales {
            get {
                return ResourceManager.GetString("AddServiceScales", resourceCulture);
            }
        }
        
        public static string AddSiren {
            get {
                return ResourceManager.GetString("AddSiren", resourceCulture);
            }
        }
        
        public static string AddSubUnit {
            get {
                return ResourceManager.GetString("AddSubUnit", resourceCulture);
            }
        }
        
        public static string AddTask {
            get {
                return ResourceManager.GetString("AddTask", resourceCulture);
            }
        }
        
        public static string AddTasks {
            get {
                return ResourceManager.GetString("AddTasks", resourceCulture);
            }
        }
        
        public static string AddTicket {
            get {
                return ResourceManager.GetString("AddTicket", resourceCulture);
            }
        }
        
        public static string AddUser {
            get {
                return ResourceManager.GetString("AddUser", resourceCulture);
            }
        }
        
        public static string AddUsers {
            get {
                return ResourceManager.GetString("AddUsers", resourceCulture);
            }
        }
        
        public static string AddVacation {
            get {
                return ResourceManager.GetString("AddVacation", resourceCulture);
            }
        }
        
        public static string AddVisitor {
            get {
                return ResourceManager.GetString("AddVisitor", resourceCulture);
            }
        }
        
        public static string AddVisitorMovsPageView {
            get {
                return ResourceManager.GetString("AddVisitorMovsPageView", resourceCulture);
            }
        }
        
        public static string AddVisitorsPageView {
            get {
                return ResourceManager.GetString("AddVisitorsPageView", resourceCulture);
            }
        }
        
        public static string AddWarning {
            get {
                return ResourceManager.GetString("AddWarning", resourceCulture);
            }
        }
        
        public static string AddWidget {
            get {
                return ResourceManager.GetString("AddWidget", resourceCulture);
            }
        }
        
        public static string AddWorkPlan {
            get {
                return ResourceManager.GetString("AddWorkPlan", resourceCulture);
            }
        }
        
        public static string AddWorks {
            get {
                return ResourceManager.GetString("AddWorks", resourceCulture);
            }
        }
        
        public static string AdminApprove {
            get {
                return ResourceManager.GetString("AdminApprove", resourceCulture);
            }
        }
        
        public static string AdminEmailAddress {
            get {
                return ResourceManager.GetString("AdminEmailAddress", resourceCulture);
            }
        }
        
        public static string Administration {
            get {
                return ResourceManager.GetString("Administration", resourceCulture);
            }
        }
        
        public static string Administrator {
            get {
                return ResourceManager.GetString("Administrator", resourceCulture);
            }
        }
        
        public static string AdministratorsDeleted {
            get {
                return ResourceManager.GetString("AdministratorsDeleted", resourceCulture);
            }
        }
        
        public static string AdministratorsDeletedSuccessfully {
            get {
                return ResourceManager.GetString("AdministratorsDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string AdminPassword {
            get {
                return ResourceManager.GetString("AdminPassword", resourceCulture);
            }
        }
        
        public static string AdminPasswordRepeat {
            get {
                return ResourceManager.GetString("AdminPasswordRepeat", resourceCulture);
            }
        }
        
        public static string AdminPermissionsForApproval {
            get {
                return ResourceManager.GetString("AdminPermissionsForApproval", resourceCulture);
            }
        }
        
        public static string AdminRoleCannotRemoveFromAdminUser {
            get {
                return ResourceManager.GetString("AdminRoleCannotRemoveFromAdminUser", resourceCulture);
            }
        }
        
        public static string AdmissionDate {
            get {
                return ResourceManager.GetString("AdmissionDate", resourceCulture);
            }
        }
        
        public static string AdmsDevicesNotCommunicateDirectly {
            get {
                return ResourceManager.GetString("AdmsDevicesNotCommunicateDirectly", resourceCulture);
            }
        }
        
        public static string Adress {
            get {
                return ResourceManager.GetString("Adress", resourceCulture);
            }
        }
        
        public static string AfterLastExport {
            get {
                return ResourceManager.GetString("AfterLastExport", resourceCulture);
            }
        }
        
        public static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        public static string AIRC {
            get {
                return ResourceManager.GetString("AIRC", resourceCulture);
            }
        }
        
        public static string AJust {
            get {
                return ResourceManager.GetString("AJust", resourceCulture);
            }
        }
        
        public static string AlarmSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("AlarmSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string Aleatory {
            get {
                return ResourceManager.GetString("Aleatory", resourceCulture);
            }
        }
        
        public static string Alert {
            get {
                return ResourceManager.GetString("Alert", resourceCulture);
            }
        }
        
        public static string AlertAddedSuccessfully {
            get {
                return ResourceManager.GetString("AlertAddedSuccessfully", resourceCulture);
            }
        }
        
        public static string AlertDeletedSuccessfully {
            get {
                return ResourceManager.GetString("AlertDeletedSuccessfully", resourceCulture);
            }
        }
        
        public static string AlertProperties {
            get {
                return ResourceManager.GetString("AlertProperties", resourceCulture);
            }
        }
        
        public static string Alerts {
            get {
                return ResourceManager.GetString("Alerts", resourceCulture);
            }
        }
        
        public static string AlertsSearchPageView {
            get {
                return ResourceManager.GetString("AlertsSearchPageView", resourceCulture);
            }
        }
        
        public static string AlertsSendDate {
            get {
                return ResourceManager.GetString("AlertsSendDate", resourceCulture);
            }
        }
        
        public static string AlertsSendDateInfo {
            get {
                return ResourceManager.GetString("AlertsSendDateInfo", resourceCulture);
            }
        }
        
        public static string AlertsUntreated {
            get {
                return ResourceManager.GetString("AlertsUntreated", resourceCulture);
            }
        }
        
        public static string AlertsWhenMovements {
            get {
                return ResourceManager.GetString("AlertsWhenMovements", resourceCulture);
            }
        }
        
        public static string AlertType {
            get {
                return ResourceManager.GetString("AlertType", resourceCulture);
            }
        }
        
        public static string AlertUpdatedSuccessfully {
            get {
                return ResourceManager.GetString("AlertUpdatedSuccessfully", resourceCulture);
            }
        }
        
        public static string Alive {
            get {
                return ResourceManager.GetString("Alive", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllCachesSuccessfullyCleared {
            get {
                return ResourceManager.GetString("AllCachesSuccessfullyCleared", resourceCulture);
            }
        }
        
        public static string AllDays {
            get {
                return ResourceManager.GetString("AllDays", resourceCulture);
            }
        }
        
        public static string AllEmployees {
            get {
                return ResourceManager.GetString("AllEmployees", resourceCulture);
            }
        }
        
        public static string AllEvenWeeks {
            get {
                return ResourceManager.GetString("AllEvenWeeks", resourceCulture);
            }
        }
        
        public static string AllF {
            get {
                return ResourceManager.GetString("AllF", resourceCulture);
            }
        }
        
        public static string AllFilter {
            get {
                return ResourceManager.GetString("AllFilter", resourceCulture);
            }
        }
        
        public static string AllFridays {
            get {
                return ResourceManager.GetString("AllFridays", resourceCulture);
            }
        }
        
        public static string AllFunctionalityYouHaveInTheApplication {
            get {
                return ResourceManager.GetString("AllFunctionalityYouHaveInTheApplication", resourceCulture);
            }
        }
        
        public static string AllM {
            get {
                return ResourceManager.GetString("AllM", resourceCulture);
            }
        }
        
        public static string AllMondays {
            get {
                return ResourceManager.GetString("AllMondays", resourceCulture);
            }
        }
        
        public static string AllMovements {
            get {
                return ResourceManager.GetString("AllMovements", resourceCulture);
            }
        }
        
        public static string AllMovementsOfEmployees {
            get {
                return ResourceManager.GetString("AllMovementsOfEmployees", resourceCulture);
            }
        }
        
        public static string AllOddWeeks {
            get {
                return ResourceManager.GetString("AllOddWeeks", resourceCulture);
            }
        }
        
        public static string AllOfThesePermissionsMustBeGranted {
            get {
                return ResourceManager.GetString("AllOfThesePermissionsMustBeGranted", resourceCulture);
            }
        }
        
        public static string Allow {
            get {
                return ResourceManager.GetString("Allow", resourceCulture);
            }
        }
        
        public static string AllowAccess {
            get {
                return ResourceManager.GetString("AllowAccess", resourceCulture);
            }
        }
        
        public static string AllowAccessDuringAbsences {
            get {
                return ResourceManager.GetString("AllowAccessDuringAbsences", resourceCulture);
            }
        }
        
        public static string AllowAccessDuringTheHolidays {
            get {
                return ResourceManager.GetString("AllowAccessDuringTheHolidays", resourceCulture);
            }
        }
        
        public static string AllowAccessFull {
            get {
                return ResourceManager.GetString("AllowAccessFull", resourceCulture);
            }
        }
        
        public static string AllowAccessWhileOnVacation {
            get {
                return ResourceManager.GetString("AllowAccessWhileOnVacation", resourceCulture);
            }
        }
        
        public static string Allowances {
            get {
                return ResourceManager.GetString("Allowances", resourceCulture);
            }
        }
        
        public static string AllowCancellations {
            get {
                return ResourceManager.GetString("AllowCancellations", resourceCulture);
            }
        }
        
        public static string AllowDiscountIfTheEmployeeLacksAFullDay {
            get {
                return ResourceManager.GetString("AllowDiscountIfTheEmployeeLacksAFullDay", resourceCulture);
            }
        }
        
        public static string AllowDiscountIfTheEmployeeLacksAFullDayInfo {
            get {
                return ResourceManager.GetString("AllowDiscountIfTheEmployeeLacksAFullDayInfo", resourceCulture);
            }
        }
        
        public static string AllowDrag {
            get {
                return ResourceManager.GetString("AllowDrag", resourceCulture);
            }
        }
        
        public static string Allowed_file_extensions {
            get {
                return ResourceManager.GetString("Allowed_file_extensions", resourceCulture);
            }
        }
        
        public static string AllowedCommunications {
            get {
                return ResourceManager.GetString("AllowedCommunications", resourceCulture);
            }
        }
        
        public static string AllowedHiddenMode {
            get {
                return ResourceManager.GetString("AllowedHiddenMode", resourceCulture);
            }
        }
        
        public static string AllowEditingOfHoursIntegrationWS {
            get {
                return ResourceManager.GetString("AllowEditingOfHoursIntegrationWS", resourceCulture);
            }
        }
        
        public static string AllowedMinimizedMode {
            get {
                return ResourceManager.GetString("AllowedMinimizedMode", resourceCulture);
            }
        }
        
        public static string AllowedNormalMode {
            get {
                return ResourceManager.GetString("AllowedNormalMode", resourceCulture);
            }
        }
        
        public static string AllowMobileMovement {
            get {
                return ResourceManager.GetString("AllowMobileMovement", resourceCulture);
            }
        }
        
        public static string AllowMovementsAllTasks {
            get {
                return ResourceManager.GetString("AllowMovementsAllTasks", resourceCulture);
            }
        }
        
        public static string AllowMovementsInAllZones {
            get {
                return ResourceManager.GetString("AllowMovementsInAllZones", resourceCulture);
            }
        }
        
        public static string AllowNegativeTotalValues {
            get {
                return ResourceManager.GetString("AllowNegativeTotalValues", resourceCulture);
            }
        }
        
        public static string AllowNegativeTotalValuesInfo {
            get {
                return ResourceManager.GetString("AllowNegativeTotalValuesInfo", resourceCulture);
            }
        }
        
        public static string AllowOfflineAppointmentsMobileApp {
            get {
                return ResourceManager.GetString("AllowOfflineAppointmentsMobileApp", resourceCulture);
            }
        }
        
        public static string AllowPortalMovement {
            get {
                return ResourceManager.GetString("AllowPortalMovement", resourceCulture);
            }
        }
    }
}
