namespace time.track.logic.Resources.Localization
{
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resx {
        
        /// <summary>
        /// Looks up a localized string similar to Approved vacations of the year {1} for employee {0}.
        /// </summary>
        public static string ApprovedVacationsOfTheYear1ForEmployee0 {
            get {
                return ResourceManager.GetString("ApprovedVacationsOfTheYear1ForEmployee0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve employee.
        /// </summary>
        public static string  ApproveEmployee {
            get {
                return ResourceManager.GetString("ApproveEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve employee changes.
        /// </summary>
        public static string  ApproveEmployeeChanges {
            get {
                return ResourceManager.GetString("ApproveEmployeeChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve employees.
        /// </summary>
        public static string  ApproveEmployees {
            get {
                return ResourceManager.GetString("ApproveEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve employees changed.
        /// </summary>
        public static string  ApproveEmployeesChanged {
            get {
                return ResourceManager.GetString("ApproveEmployeesChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve half day vacation.
        /// </summary>
        public static string  ApproveHalfDayVacation {
            get {
                return ResourceManager.GetString("ApproveHalfDayVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve manual movements and justifications.
        /// </summary>
        public static string  ApproveManualMovements {
            get {
                return ResourceManager.GetString("ApproveManualMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve movements.
        /// </summary>
        public static string  ApproveMovements {
            get {
                return ResourceManager.GetString("ApproveMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve Movements / Administrator.
        /// </summary>
        public static string  ApproveMovementsAdministrator {
            get {
                return ResourceManager.GetString("ApproveMovementsAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve older vacations.
        /// </summary>
        public static string  ApproveOlderVacations {
            get {
                return ResourceManager.GetString("ApproveOlderVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve package hours.
        /// </summary>
        public static string  ApprovePackageHours {
            get {
                return ResourceManager.GetString("ApprovePackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve package hours automatically.
        /// </summary>
        public static string  ApprovePackageHoursAutomatically {
            get {
                return ResourceManager.GetString("ApprovePackageHoursAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve package hours automatically (if an authorized package exists)..
        /// </summary>
        public static string  ApprovePackageHoursAutomaticallyInfo {
            get {
                return ResourceManager.GetString("ApprovePackageHoursAutomaticallyInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve selected.
        /// </summary>
        public static string  ApproveSelected {
            get {
                return ResourceManager.GetString("ApproveSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve time.
        /// </summary>
        public static string  ApproveTime {
            get {
                return ResourceManager.GetString("ApproveTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Approve vacation.
        /// </summary>
        public static string ApproveVacation {
            get {
                return ResourceManager.GetString("ApproveVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approve vacations / Administrator.
        /// </summary>
        public static string  ApproveVacationsAdministrator {
            get {
                return ResourceManager.GetString("ApproveVacationsAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for devices….
        /// </summary>
        public static string AppSearchEditDevicesStarted {
            get {
                return ResourceManager.GetString("AppSearchEditDevicesStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to April.
        /// </summary>
        public static string  April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4th.
        /// </summary>
        public static string  April3 {
            get {
                return ResourceManager.GetString("April3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A problem occurred when performing the reset on the device with serial number {0}.
        /// </summary>
        public static string  AProblemOccurredWhenPerformingTheReset {
            get {
                return ResourceManager.GetString("AProblemOccurredWhenPerformingTheReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A problem occurred while generating the license file..
        /// </summary>
        public static string  AProblemOccurredWhileGeneratingTheLicenseFile {
            get {
                return ResourceManager.GetString("AProblemOccurredWhileGeneratingTheLicenseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A problem occurred while loading log window of fingerprints..
        /// </summary>
        public static string  AProblemOccurredWhileLoadingTheLogWindowOfFingerprints {
            get {
                return ResourceManager.GetString("AProblemOccurredWhileLoadingTheLogWindowOfFingerprints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approved / Rejected.
        /// </summary>
        public static string  AprovedRejected {
            get {
                return ResourceManager.GetString("AprovedRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aptitude.
        /// </summary>
        public static string  Aptitude {
            get {
                return ResourceManager.GetString("Aptitude", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Aptitude Exam.
        /// </summary>
        public static string AptitudeExam {
            get {
                return ResourceManager.GetString("AptitudeExam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aptitude Exams.
        /// </summary>
        public static string  AptitudeExams {
            get {
                return ResourceManager.GetString("AptitudeExams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area.
        /// </summary>
        public static string  Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are from previous year.
        /// </summary>
        public static string  AreFromPreviousYear {
            get {
                return ResourceManager.GetString("AreFromPreviousYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure?.
        /// </summary>
        public static string  AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to copy the schedule from the previous month?.
        /// </summary>
        public static string  AreYouSureCopyScaleOfPreviousMonth {
            get {
                return ResourceManager.GetString("AreYouSureCopyScaleOfPreviousMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete all tasks from the device?.
        /// </summary>
        public static string  AreYouSureDeleteAllTaskFromDevice {
            get {
                return ResourceManager.GetString("AreYouSureDeleteAllTaskFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete reasons?.
        /// </summary>
        public static string AreYouSureDeleteReasons {
            get {
                return ResourceManager.GetString("AreYouSureDeleteReasons", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete selected productions?.
        /// </summary>
        public static string AreYouSureDeleteSelectedProductions {
            get {
                return ResourceManager.GetString("AreYouSureDeleteSelectedProductions", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete service?.
        /// </summary>
        public static string AreYouSureDeleteService {
            get {
                return ResourceManager.GetString("AreYouSureDeleteService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure that you want to change the selected schedule?.
        /// </summary>
        public static string  AreYouSureThatYouWantToChangeTheSelectedSchedule {
            get {
                return ResourceManager.GetString("AreYouSureThatYouWantToChangeTheSelectedSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure that you want to delete the.
        /// </summary>
        public static string  AreYouSureThatYouWantToDeleteThe {
            get {
                return ResourceManager.GetString("AreYouSureThatYouWantToDeleteThe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0}?.
        /// </summary>
        public static string  AreYouSureToDelete0 {
            get {
                return ResourceManager.GetString("AreYouSureToDelete0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete {0}? It has sub nodes..
        /// </summary>
        public static string  AreYouSureToDelete0ItHasSubNodes {
            get {
                return ResourceManager.GetString("AreYouSureToDelete0ItHasSubNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to block access to selected clients?.
        /// </summary>
        public static string  AreYouSureYouWantToBlockAccessToSelectedClients {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToBlockAccessToSelectedClients", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to block selected visitors?.
        /// </summary>
        public static string AreYouSureYouWantToBlockAccessToSelectedVisitors {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToBlockAccessToSelectedVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel?.
        /// </summary>
        public static string  AreYouSureYouWantToCancel {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel the change employee?.
        /// </summary>
        public static string  AreYouSureYouWantToCancelTheChangeEmployee {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelTheChangeEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to cancel the change visitor?.
        /// </summary>
        public static string AreYouSureYouWantToCancelTheChangeVisitor {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelTheChangeVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel the insertion of a daily plan ?.
        /// </summary>
        public static string  AreYouSureYouWantToCancelTheInsertionOfADailyPlan {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelTheInsertionOfADailyPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel the user&apos;s changes?.
        /// </summary>
        public static string  AreYouSureYouWantToCancelUsersChanges {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelUsersChanges", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to change the scale?.
        /// </summary>
        public static string AreYouSureYouWantToChangeTheScaleSequential {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToChangeTheScaleSequential", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to change the schedule?.
        /// </summary>
        public static string AreYouSureYouWantToChangeTheScheme {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToChangeTheScheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to clean all employees every day?.
        /// </summary>
        public static string  AreYouSureYouWantToCleanAllEmployeesEveryDay {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCleanAllEmployeesEveryDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to clear all package hours registrations?.
        /// </summary>
        public static string  AreYouSureYouWantToClearAllPackageHoursRegistrations {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToClearAllPackageHoursRegistrations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to close all open windows?.
        /// </summary>
        public static string  AreYouSureYouWantToCloseAllOpenWindows {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCloseAllOpenWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to close the window?.
        /// </summary>
        public static string  AreYouSureYouWantToCloseTheWindow {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCloseTheWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to deactivate the selected sector?.
        /// </summary>
        public static string  AreYouSureYouWantToDeactivateTheSelectedSector {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeactivateTheSelectedSector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete selected document ?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteSelectedDocument {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure that you want to delete selected holiday?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteSelectedHoliday {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure that you want to delete the .
        /// </summary>
        public static string  AreYouSureYouWantToDeleteThe {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteThe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete The Employee S QR Code?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheEmployeeSQrCode {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheEmployeeSQrCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the existing movements in the terminal?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheExistingMovementsInTheTerminal {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheExistingMovementsInTheTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete the justification file?.
        /// </summary>
        public static string AreYouSureYouWantToDeleteTheJustificationFile {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheJustificationFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete the reservation?.
        /// </summary>
        public static string AreYouSureYouWantToDeleteTheReservation {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheReservation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete the room?.
        /// </summary>
        public static string AreYouSureYouWantToDeleteTheRoom {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected activation?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedActivation {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected automatic movement?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedAutoMovement {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedAutoMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected career?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedCareer {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedCareer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected contract?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedContract {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected exam?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedExam {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedExam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected lineup?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedLineup {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedLineup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected package hours adjustment?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedPackageHoursAdjustment {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedPackageHoursAdjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected record?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedRecord {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected rows?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedRows {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected skill?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheSelectedSkill {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSelectedSkill", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to delete the space?.
        /// </summary>
        public static string AreYouSureYouWantToDeleteTheSpace {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the user?.
        /// </summary>
        public static string  AreYouSureYouWantToDeleteTheUser {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteTheUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to disable selected clients?.
        /// </summary>
        public static string  AreYouSureYouWantToDisableSelectedClients {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDisableSelectedClients", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to disable selected visitors?.
        /// </summary>
        public static string AreYouSureYouWantToDisableSelectedVisitors {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDisableSelectedVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to enable selected clients?.
        /// </summary>
        public static string AreYouSureYouWantToEnableSelectedClients {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToEnableSelectedClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to enable visitors selected?.
        /// </summary>
        public static string  AreYouSureYouWantToEnableVisitorsSelected {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToEnableVisitorsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to exit?.
        /// </summary>
        public static string AreYouSureYouWantToExit {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to finish a production with quantity 0?.
        /// </summary>
        public static string  AreYouSureYouWantToFinishAProductionWithQuantityZero {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToFinishAProductionWithQuantityZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to finish production?.
        /// </summary>
        public static string  AreYouSureYouWantToFinishProduction {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToFinishProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to ignore the exceptions selected?.
        /// </summary>
        public static string  AreYouSureYouWantToIgnoreTheExceptionsSelected {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToIgnoreTheExceptionsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to justify the selected records?.
        /// </summary>
        public static string  AreYouSureYouWantToJustifyTheSelectedRecords {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToJustifyTheSelectedRecords", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to make the switch?.
        /// </summary>
        public static string AreYouSureYouWantToMakeTheSwitch {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToMakeTheSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to open all doors?.
        /// </summary>
        public static string  AreYouSureYouWantToOpenAllDoors {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToOpenAllDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to pause production?.
        /// </summary>
        public static string  AreYouSureYouWantToPauseProduction {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPauseProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to perform a reset of the visitors&apos; movements?.
        /// </summary>
        public static string  AreYouSureYouWantToPerformAResetOfTheVisitorsMovements {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPerformAResetOfTheVisitorsMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to quit?.
        /// </summary>
        public static string  AreYouSureYouWantToQuit {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to reset clients movements?.
        /// </summary>
        public static string  AreYouSureYouWantToResetClientsMovements {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToResetClientsMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to reset visitor movements?.
        /// </summary>
        public static string  AreYouSureYouWantToResetVisitorMovements {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToResetVisitorMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to unblock access to selected clients?.
        /// </summary>
        public static string  AreYouSureYouWantToUnblockAccessToSelectedClients {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUnblockAccessToSelectedClients", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Are you sure you want to unlock selected visitors?.
        /// </summary>
        public static string AreYouSureYouWantToUnlockAccessToSelectedVisitors {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToUnlockAccessToSelectedVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrived Late.
        /// </summary>
        public static string  ArrivedLate {
            get {
                return ResourceManager.GetString("ArrivedLate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Article.
        /// </summary>
        public static string  Article {
            get {
                return ResourceManager.GetString("Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Articles.
        /// </summary>
        public static string  Articles {
            get {
                return ResourceManager.GetString("Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Articles / Edit article.
        /// </summary>
        public static string  ArticlesEditPageView {
            get {
                return ResourceManager.GetString("ArticlesEditPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Articles / Article management.
        /// </summary>
        public static string  ArticlesSearchPageView {
            get {
                return ResourceManager.GetString("ArticlesSearchPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Article deleted successfully.
        /// </summary>
        public static string  ArticleSuccessDeleted {
            get {
                return ResourceManager.GetString("ArticleSuccessDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ask Exchange.
        /// </summary>
        public static string  AskExchange {
            get {
                return ResourceManager.GetString("AskExchange", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Assiduity device.
        /// </summary>
        public static string AssiduityDevice {
            get {
                return ResourceManager.GetString("AssiduityDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned Times.
        /// </summary>
        public static string  AssignedTimes {
            get {
                return ResourceManager.GetString("AssignedTimes", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Assign employees not allowed vacation time.
        /// </summary>
        public static string AssignEmployeesNotAllowedVacationTime {
            get {
                return ResourceManager.GetString("AssignEmployeesNotAllowedVacationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign to another Edition.
        /// </summary>
        public static string  AssignToAnotherEdition {
            get {
                return ResourceManager.GetString("AssignToAnotherEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate.
        /// </summary>
        public static string  Associate {
            get {
                return ResourceManager.GetString("Associate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated card.
        /// </summary>
        public static string  AssociatedCard {
            get {
                return ResourceManager.GetString("AssociatedCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated City To Holidays Calculation?.
        /// </summary>
        public static string  AssociatedCityToHolidaysCalculation {
            get {
                return ResourceManager.GetString("AssociatedCityToHolidaysCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated devices to Access Zone.
        /// </summary>
        public static string  AssociatedDevicesToAccessZone {
            get {
                return ResourceManager.GetString("AssociatedDevicesToAccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated Groups.
        /// </summary>
        public static string  AssociatedGroups {
            get {
                return ResourceManager.GetString("AssociatedGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Associated Movement&quot;.
        /// </summary>
        public static string  AssociatedMovement {
            get {
                return ResourceManager.GetString("AssociatedMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated schedule.
        /// </summary>
        public static string  AssociatedSchedule {
            get {
                return ResourceManager.GetString("AssociatedSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate functions to Scale.
        /// </summary>
        public static string  AssociateFunctionsToScale {
            get {
                return ResourceManager.GetString("AssociateFunctionsToScale", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Associate Schedules.
        /// </summary>
        public static string AssociateSchedules {
            get {
                return ResourceManager.GetString("AssociateSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate To Device(s).
        /// </summary>
        public static string  AssociateToDevices {
            get {
                return ResourceManager.GetString("AssociateToDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate Users Devices.
        /// </summary>
        public static string  AssociateUsersDevices {
            get {
                return ResourceManager.GetString("AssociateUsersDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate Visitors to Devices.
        /// </summary>
        public static string  AssociateVisitorsToDevices {
            get {
                return ResourceManager.GetString("AssociateVisitorsToDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate with New Employee.
        /// </summary>
        public static string  AssociateWithNewEmployees {
            get {
                return ResourceManager.GetString("AssociateWithNewEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Association.
        /// </summary>
        public static string  Association {
            get {
                return ResourceManager.GetString("Association", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Association made successfully!.
        /// </summary>
        public static string  AssociationMadeSuccessfully {
            get {
                return ResourceManager.GetString("AssociationMadeSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to At.
        /// </summary>
        public static string At {
            get {
                return ResourceManager.GetString("At", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one of these permissions must be granted.
        /// </summary>
        public static string  AtLeastOneOfThesePermissionsMustBeGranted {
            get {
                return ResourceManager.GetString("AtLeastOneOfThesePermissionsMustBeGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATM.
        /// </summary>
        public static string  ATM {
            get {
                return ResourceManager.GetString("ATM", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Attach.
        /// </summary>
        public static string Attach {
            get {
                return ResourceManager.GetString("Attach", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Attach document.
        /// </summary>
        public static string AttachDocument {
            get {
                return ResourceManager.GetString("AttachDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempting to communicate with the device {0}.
        /// </summary>
        public static string  AttemptingCommunicateDevice {
            get {
                return ResourceManager.GetString("AttemptingCommunicateDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempting to enter After-hours Zone.
        /// </summary>
        public static string  AttemptingToEnterAfterHours {
            get {
                return ResourceManager.GetString("AttemptingToEnterAfterHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt manual registration.
        /// </summary>
        public static string  AttemptManualRegistration {
            get {
                return ResourceManager.GetString("AttemptManualRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempts to connect with the device.
        /// </summary>
        public static string  AttemptsConnectTerm {
            get {
                return ResourceManager.GetString("AttemptsConnectTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempts No.
        /// </summary>
        public static string  AttemptsNo {
            get {
                return ResourceManager.GetString("AttemptsNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt to enter After-hours Zone with Card Only mode is activated.
        /// </summary>
        public static string  AttemptToEnterAfterHoursWithCardCardOnlyMode {
            get {
                return ResourceManager.GetString("AttemptToEnterAfterHoursWithCardCardOnlyMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attendance saved.
        /// </summary>
        public static string  AttendanceSaved {
            get {
                return ResourceManager.GetString("AttendanceSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention.
        /// </summary>
        public static string  Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention! The employee number must be equal to the Time Track.
        /// </summary>
        public static string  AttentionTheEmployeeNumberMustBeEqualToTheTimeTrack {
            get {
                return ResourceManager.GetString("AttentionTheEmployeeNumberMustBeEqualToTheTimeTrack", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Attenuator.
        /// </summary>
        public static string Attenuator {
            get {
                return ResourceManager.GetString("Attenuator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At the break you want to add is superimposed on an existing break, please handle the break.
        /// </summary>
        public static string  AtTheBreakYouWantToAddIsSuperimposedOnAnExistingBreak {
            get {
                return ResourceManager.GetString("AtTheBreakYouWantToAddIsSuperimposedOnAnExistingBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Atual Value.
        /// </summary>
        public static string  AtualValue {
            get {
                return ResourceManager.GetString("AtualValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At work.
        /// </summary>
        public static string  AtWork {
            get {
                return ResourceManager.GetString("AtWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audit log detail.
        /// </summary>
        public static string  AuditLogDetail {
            get {
                return ResourceManager.GetString("AuditLogDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to * The &quot;Is Impersonated&quot; field indicates whether the current operation was due to an impersonation application.
        /// </summary>
        public static string  AuditLogImpersonatedOperationInfo {
            get {
                return ResourceManager.GetString("AuditLogImpersonatedOperationInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Audit logs.
        /// </summary>
        public static string AuditLogs {
            get {
                return ResourceManager.GetString("AuditLogs", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Audit logs.
        /// </summary>
        public static string AuditReportPageView {
            get {
                return ResourceManager.GetString("AuditReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to August.
        /// </summary>
        public static string  August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8th.
        /// </summary>
        public static string  August3 {
            get {
                return ResourceManager.GetString("August3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to AUnj.
        /// </summary>
        public static string AUnj {
            get {
                return ResourceManager.GetString("AUnj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Code By Email.
        /// </summary>
        public static string  AuthCodeEmail {
            get {
                return ResourceManager.GetString("AuthCodeEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request authentication code through email.
        /// </summary>
        public static string  AuthCodeEmailInfo {
            get {
                return ResourceManager.GetString("AuthCodeEmailInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Code By Sms.
        /// </summary>
        public static string  AuthCodeSms {
            get {
                return ResourceManager.GetString("AuthCodeSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request authentication code through SMS.
        /// </summary>
        public static string  AuthCodeSmsInfo {
            get {
                return ResourceManager.GetString("AuthCodeSmsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authenticated On.
        /// </summary>
        public static string  AuthenticatedOn {
            get {
                return ResourceManager.GetString("AuthenticatedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication.
        /// </summary>
        public static string  Authentication {
            get {
                return ResourceManager.GetString("Authentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Attempts Number.
        /// </summary>
        public static string  AuthenticationAttemptsNumber {
            get {
                return ResourceManager.GetString("AuthenticationAttemptsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Type.
        /// </summary>
        public static string  AuthenticationType {
            get {
                return ResourceManager.GetString("AuthenticationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authorized.
        /// </summary>
        public static string  Authorized {
            get {
                return ResourceManager.GetString("Authorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto loads Fingerprint reader (for USB devices only).
        /// </summary>
        public static string  AutoloadFingerprintReaderForUsb {
            get {
                return ResourceManager.GetString("AutoloadFingerprintReaderForUsb", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to AutoLogin.
        /// </summary>
        public static string AutoLogin {
            get {
                return ResourceManager.GetString("AutoLogin", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Automatic.
        /// </summary>
        public static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically bill my account.
        /// </summary>
        public static string  AutomaticallyBillMyAccount {
            get {
                return ResourceManager.GetString("AutomaticallyBillMyAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically deduct package hours in delays.
        /// </summary>
        public static string  AutomaticallyDeductPackageHoursInDelays {
            get {
                return ResourceManager.GetString("AutomaticallyDeductPackageHoursInDelays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically deduct package hours in delays (if the employee shift has a configured package).
        /// </summary>
        public static string  AutomaticallyDeductPackageHoursInDelaysInfo {
            get {
                return ResourceManager.GetString("AutomaticallyDeductPackageHoursInDelaysInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically deduct package hours in faults.
        /// </summary>
        public static string  AutomaticallyDeductPackageHoursInFaults {
            get {
                return ResourceManager.GetString("AutomaticallyDeductPackageHoursInFaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically deduct package hours in faults (if you have a time package available).
        /// </summary>
        public static string  AutomaticallyDeductPackageHoursInFaultsInfo {
            get {
                return ResourceManager.GetString("AutomaticallyDeductPackageHoursInFaultsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically remove break time.
        /// </summary>
        public static string  AutomaticallyRemoveBreakTime {
            get {
                return ResourceManager.GetString("AutomaticallyRemoveBreakTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically remove break time without movements.
        /// </summary>
        public static string  AutomaticallyRemoveBreakTimeWithoutMoviments {
            get {
                return ResourceManager.GetString("AutomaticallyRemoveBreakTimeWithoutMoviments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically remove lunchtime.
        /// </summary>
        public static string  AutomaticallyRemoveLunchtime {
            get {
                return ResourceManager.GetString("AutomaticallyRemoveLunchtime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic analysis of movements.
        /// </summary>
        public static string  AutomaticAnalysisOfMovements {
            get {
                return ResourceManager.GetString("AutomaticAnalysisOfMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic analysis of movements (e.g. arrivals.. delays..).
        /// </summary>
        public static string  AutomaticAnalysisOfMovementsInfo {
            get {
                return ResourceManager.GetString("AutomaticAnalysisOfMovementsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Approval.
        /// </summary>
        public static string  AutomaticApproval {
            get {
                return ResourceManager.GetString("AutomaticApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Billing.
        /// </summary>
        public static string  AutomaticBilling {
            get {
                return ResourceManager.GetString("AutomaticBilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Movs.
        /// </summary>
        public static string  AutomaticInOutPanel {
            get {
                return ResourceManager.GetString("AutomaticInOutPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Automatic in-out recording was successfully carried out.
        /// </summary>
        public static string AutomaticInOutSuccess {
            get {
                return ResourceManager.GetString("AutomaticInOutSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic In/Outs.
        /// </summary>
        public static string  AutomaticInsAndOuts {
            get {
                return ResourceManager.GetString("AutomaticInsAndOuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic recalculation of the data.
        /// </summary>
        public static string  AutomaticRecalculationOfTheData {
            get {
                return ResourceManager.GetString("AutomaticRecalculationOfTheData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic recalculation of the data (only modified records).
        /// </summary>
        public static string  AutomaticRecalculationOfTheDataInfo {
            get {
                return ResourceManager.GetString("AutomaticRecalculationOfTheDataInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Automatic start assiduity.
        /// </summary>
        public static string AutomaticStartAssiduity {
            get {
                return ResourceManager.GetString("AutomaticStartAssiduity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic start assiduity (when the device starts).
        /// </summary>
        public static string  AutomaticStartAssiduityInfo {
            get {
                return ResourceManager.GetString("AutomaticStartAssiduityInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Pass.
        /// </summary>
        public static string  AutoPass {
            get {
                return ResourceManager.GetString("AutoPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auxiliar.
        /// </summary>
        public static string  auxiliar {
            get {
                return ResourceManager.GetString("auxiliar", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auxiliary input off.
        /// </summary>
        public static string AuxiliaryInputOff {
            get {
                return ResourceManager.GetString("AuxiliaryInputOff", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auxiliary output.
        /// </summary>
        public static string AuxiliaryOutput {
            get {
                return ResourceManager.GetString("AuxiliaryOutput", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Auxiliary tables.
        /// </summary>
        public static string AuxiliaryTables {
            get {
                return ResourceManager.GetString("AuxiliaryTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Availability.
        /// </summary>
        public static string  Availability {
            get {
                return ResourceManager.GetString("Availability", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Available.
        /// </summary>
        public static string Available {
            get {
                return ResourceManager.GetString("Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Package Hours.
        /// </summary>
        public static string  AvailablePackageHours {
            get {
                return ResourceManager.GetString("AvailablePackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Available to all departments.
        /// </summary>
        public static string availableToAllDepartments {
            get {
                return ResourceManager.GetString("availableToAllDepartments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string  Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average Duration.
        /// </summary>
        public static string  AverageDuration {
            get {
                return ResourceManager.GetString("AverageDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Avg Min.
        /// </summary>
        public static string  AverageMin {
            get {
                return ResourceManager.GetString("AverageMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bachelor.
        /// </summary>
        public static string  Bachelor {
            get {
                return ResourceManager.GetString("Bachelor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string  Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        public static string  Back1 {
            get {
                return ResourceManager.GetString("Back1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color.
        /// </summary>
        public static string  BackColor {
            get {
                return ResourceManager.GetString("BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color (when movements).
        /// </summary>
        public static string  BackColorWhenMovements {
            get {
                return ResourceManager.GetString("BackColorWhenMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color Yellow (Export Gerhup).
        /// </summary>
        public static string  BackColorYellowExportGerhup {
            get {
                return ResourceManager.GetString("BackColorYellowExportGerhup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Background color.
        /// </summary>
        public static string BackgroundColor {
            get {
                return ResourceManager.GetString("BackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background Pages.
        /// </summary>
        public static string  BackgroundPages {
            get {
                return ResourceManager.GetString("BackgroundPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to default page.
        /// </summary>
        public static string  BackToDefaultPage {
            get {
                return ResourceManager.GetString("BackToDefaultPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: If you want to come back, you must insert again the R values..
        /// </summary>
        public static string  BackToDefaultPageWarningMessage {
            get {
                return ResourceManager.GetString("BackToDefaultPageWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to monthly view.
        /// </summary>
        public static string  BackToMonthlyView {
            get {
                return ResourceManager.GetString("BackToMonthlyView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to My Account.
        /// </summary>
        public static string  BackToMyAccount {
            get {
                return ResourceManager.GetString("BackToMyAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to the reports main demo.
        /// </summary>
        public static string  BackToTheReportsMainDemo {
            get {
                return ResourceManager.GetString("BackToTheReportsMainDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup.
        /// </summary>
        public static string  Backup {
            get {
                return ResourceManager.GetString("Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup completed successfully.
        /// </summary>
        public static string  BackupCompletedSuccessfully {
            get {
                return ResourceManager.GetString("BackupCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup DB.
        /// </summary>
        public static string  BackupDB {
            get {
                return ResourceManager.GetString("BackupDB", resourceCulture);
            }
        }
    }
}
