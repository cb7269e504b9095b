namespace time.track.logic.Resources.Localization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resx {
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string SubscriptionPaymentStatus_Cancelled {
            get {
                return ResourceManager.GetString("SubscriptionPaymentStatus_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string SubscriptionPaymentStatus_Completed {
            get {
                return ResourceManager.GetString("SubscriptionPaymentStatus_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string SubscriptionPaymentStatus_Failed {
            get {
                return ResourceManager.GetString("SubscriptionPaymentStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Paid.
        /// </summary>
        public static string SubscriptionPaymentStatus_NotPaid {
            get {
                return ResourceManager.GetString("SubscriptionPaymentStatus_NotPaid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paid.
        /// </summary>
        public static string SubscriptionPaymentStatus_Paid {
            get {
                return ResourceManager.GetString("SubscriptionPaymentStatus_Paid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price.
        /// </summary>
        public static string SubscriptionPrice {
            get {
                return ResourceManager.GetString("SubscriptionPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subscriptions.
        /// </summary>
        public static string Subscriptions {
            get {
                return ResourceManager.GetString("Subscriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        public static string SubscriptionStartDate {
            get {
                return ResourceManager.GetString("SubscriptionStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subtitle.
        /// </summary>
        public static string Subtitle {
            get {
                return ResourceManager.GetString("Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Route created with successfully.
        /// </summary>
        public static string SuccessAddRoute {
            get {
                return ResourceManager.GetString("SuccessAddRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful connection to SQL database. Ready to Server!.
        /// </summary>
        public static string SuccessConnectionSQL {
            get {
                return ResourceManager.GetString("SuccessConnectionSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful connection to the database.
        /// </summary>
        public static string SuccessfulConnectionToTheDatabase {
            get {
                return ResourceManager.GetString("SuccessfulConnectionToTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully connection to the database.
        /// </summary>
        public static string SuccessfullConnectionToDatabase {
            get {
                return ResourceManager.GetString("SuccessfullConnectionToDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully added.
        /// </summary>
        public static string SuccessfullyAdded {
            get {
                return ResourceManager.GetString("SuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully added employee.
        /// </summary>
        public static string SuccessfullyAddedEmployee {
            get {
                return ResourceManager.GetString("SuccessfullyAddedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully added movement.
        /// </summary>
        public static string SuccessfullyAddedMovement {
            get {
                return ResourceManager.GetString("SuccessfullyAddedMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully added.
        /// </summary>
        public static string SuccessfullyAddedOne {
            get {
                return ResourceManager.GetString("SuccessfullyAddedOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service added successfully.
        /// </summary>
        public static string SuccessfullyAddedService {
            get {
                return ResourceManager.GetString("SuccessfullyAddedService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully approved.
        /// </summary>
        public static string SuccessfullyApproved {
            get {
                return ResourceManager.GetString("SuccessfullyApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully canceled.
        /// </summary>
        public static string SuccessfullyCanceled {
            get {
                return ResourceManager.GetString("SuccessfullyCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully changed group.
        /// </summary>
        public static string SuccessfullyChangedGroup {
            get {
                return ResourceManager.GetString("SuccessfullyChangedGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully closed scale.
        /// </summary>
        public static string SuccessfullyClosedScale {
            get {
                return ResourceManager.GetString("SuccessfullyClosedScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Deleted.
        /// </summary>
        public static string SuccessfullyDeleted {
            get {
                return ResourceManager.GetString("SuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully eliminated.
        /// </summary>
        public static string SuccessfullyDeleted1 {
            get {
                return ResourceManager.GetString("SuccessfullyDeleted1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully removed room.
        /// </summary>
        public static string SuccessfullyDeletedRoom {
            get {
                return ResourceManager.GetString("SuccessfullyDeletedRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service removed successfully.
        /// </summary>
        public static string SuccessfullyDeleteService {
            get {
                return ResourceManager.GetString("SuccessfullyDeleteService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully disabled visitors.
        /// </summary>
        public static string SuccessfullyDisabledVisitors {
            get {
                return ResourceManager.GetString("SuccessfullyDisabledVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful Eliminated Tolerance.
        /// </summary>
        public static string SuccessfullyEliminatedTolerance {
            get {
                return ResourceManager.GetString("SuccessfullyEliminatedTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Failed.
        /// </summary>
        public static string SuccessfullyFail {
            get {
                return ResourceManager.GetString("SuccessfullyFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully modified break type.
        /// </summary>
        public static string SuccessfullyModifiedBreakType {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedBreakType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Changed Department.
        /// </summary>
        public static string SuccessfullyModifiedDepartment {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully modified device.
        /// </summary>
        public static string SuccessfullyModifiedDevice {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully modified.
        /// </summary>
        public static string SuccessfullyModifiedHoliday {
            get {
                return ResourceManager.GetString("SuccessfullyModifiedHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Moved.
        /// </summary>
        public static string SuccessfullyMoved {
            get {
                return ResourceManager.GetString("SuccessfullyMoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Opened Scale.
        /// </summary>
        public static string SuccessfullyOpenScale {
            get {
                return ResourceManager.GetString("SuccessfullyOpenScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Registered!.
        /// </summary>
        public static string SuccessfullyRegistered {
            get {
                return ResourceManager.GetString("SuccessfullyRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully removed.
        /// </summary>
        public static string SuccessfullyRemoved {
            get {
                return ResourceManager.GetString("SuccessfullyRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved successfully.
        /// </summary>
        public static string SuccessfullySaved {
            get {
                return ResourceManager.GetString("SuccessfullySaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved successfully! Want open saved file?.
        /// </summary>
        public static string SuccessfullySavedFileWantOpen {
            get {
                return ResourceManager.GetString("SuccessfullySavedFileWantOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved map.
        /// </summary>
        public static string SuccessfullySavedMap {
            get {
                return ResourceManager.GetString("SuccessfullySavedMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved preference.
        /// </summary>
        public static string SuccessfullySavedPreference {
            get {
                return ResourceManager.GetString("SuccessfullySavedPreference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved vacations.
        /// </summary>
        public static string SuccessfullySavedVacations {
            get {
                return ResourceManager.GetString("SuccessfullySavedVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully unlinked!.
        /// </summary>
        public static string SuccessfullyUnlinked {
            get {
                return ResourceManager.GetString("SuccessfullyUnlinked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully updated employee.
        /// </summary>
        public static string SuccessfullyUpdatedEmployee {
            get {
                return ResourceManager.GetString("SuccessfullyUpdatedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated services successfully.
        /// </summary>
        public static string SuccessfullyUpdatedServices {
            get {
                return ResourceManager.GetString("SuccessfullyUpdatedServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful reading.
        /// </summary>
        public static string SuccessfulReading {
            get {
                return ResourceManager.GetString("SuccessfulReading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully updated route.
        /// </summary>
        public static string SuccessUpdateRoute {
            get {
                return ResourceManager.GetString("SuccessUpdateRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful connection.
        /// </summary>
        public static string SuccessWithConnection {
            get {
                return ResourceManager.GetString("SuccessWithConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suggest disable device.
        /// </summary>
        public static string SuggestDisableDevice {
            get {
                return ResourceManager.GetString("SuggestDisableDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suggested movements.
        /// </summary>
        public static string SuggestedMovements {
            get {
                return ResourceManager.GetString("SuggestedMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summaries Of Consultation.
        /// </summary>
        public static string SummariesOfConsultation {
            get {
                return ResourceManager.GetString("SummariesOfConsultation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary of an employee.
        /// </summary>
        public static string SummaryEmployee {
            get {
                return ResourceManager.GetString("SummaryEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary of employees.
        /// </summary>
        public static string SummaryEmployees {
            get {
                return ResourceManager.GetString("SummaryEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary of extra hours/Employee.
        /// </summary>
        public static string SummaryExtraHoursEmployee {
            get {
                return ResourceManager.GetString("SummaryExtraHoursEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary Of Faults.
        /// </summary>
        public static string SummaryOfFaults {
            get {
                return ResourceManager.GetString("SummaryOfFaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday2 {
            get {
                return ResourceManager.GetString("Sunday2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday3 {
            get {
                return ResourceManager.GetString("Sunday3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sundays.
        /// </summary>
        public static string Sundays {
            get {
                return ResourceManager.GetString("Sundays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday work account Fixed amount for package hours.
        /// </summary>
        public static string SundayWorkAccountFixedAmountForPackageHours {
            get {
                return ResourceManager.GetString("SundayWorkAccountFixedAmountForPackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines that the work on Sunday will be computed with the value defined in the Schedule or in the Extra Hours Packages. If there are no extra hours left in the extra hours package, and the worker still continues to work on Sunday, the system will compute the Sunday work activity based on the Sunday time defined in Schedule. Additionally, any extra work done above the defined Sunday value in the Schedule, will also be paid as extra hours.
        ///
        ///If you choose this option you will need to inform us what is the exact amount of hours of the extra hours package (which can be 3, 6 or 9 hours).
        ///
        ///Important note: Only one option (above mentioned) can be marked at the same time..
        /// </summary>
        public static string SundayWorkAccountFixedAmountForPackageHoursInfo {
            get {
                return ResourceManager.GetString("SundayWorkAccountFixedAmountForPackageHoursInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday  work account for full workday for package hours.
        /// </summary>
        public static string SundayWorkAccountFullWorkdayForPackageHours {
            get {
                return ResourceManager.GetString("SundayWorkAccountFullWorkdayForPackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines that the work done on Sunday will be computed entirely with the values defined on the extra hours package. If there are no Extra hours left in the extra hours package, and if the worker continues to work on Sunday, the system will compute the Sunday work activity entirely as extra hours. Thus, no Sunday work activity will be computed in the payslip account. Additionally, any extra work done above the defined in the extra hours package, will also be paid as extra hours.
        ///
        ///Important note: Only one option (above mentioned) can be marked at the same time..
        /// </summary>
        public static string SundayWorkAccountFullWorkdayForPackageHoursInfo {
            get {
                return ResourceManager.GetString("SundayWorkAccountFullWorkdayForPackageHoursInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday Work Goes All For Extra Hours Even With Schedule (Standard Work Plan).
        /// </summary>
        public static string SundayWorkGoesAllForExtraHoursEvenWithSchedule {
            get {
                return ResourceManager.GetString("SundayWorkGoesAllForExtraHoursEvenWithSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines that the work done on Sunday will be counted entirely as extra hours even if the use of work plans is active. I.e., if for Sundays are defined 4 hours in the schedule, but the worker works 8 hours or more on that day, 4 hours will be counted as Sunday work account, and the rest will be counted in extra hours.Thus, any extra work done above the defined Sunday value in the Schedule, will also be paid as extra hours..
        /// </summary>
        public static string SundayWorkGoesAllForExtraHoursEvenWithScheduleInfo {
            get {
                return ResourceManager.GetString("SundayWorkGoesAllForExtraHoursEvenWithScheduleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Superior Service.
        /// </summary>
        public static string SuperiorService {
            get {
                return ResourceManager.GetString("SuperiorService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support only are allowed 10 employees.
        /// </summary>
        public static string SupportNonlyAreAllowed10Employees {
            get {
                return ResourceManager.GetString("SupportNonlyAreAllowed10Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support only 10 employees.
        /// </summary>
        public static string SupportsOnly10Employees {
            get {
                return ResourceManager.GetString("SupportsOnly10Employees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sure you want to delete all faces.
        /// </summary>
        public static string SureDeleteAllFaces {
            get {
                return ResourceManager.GetString("SureDeleteAllFaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sure you want to delete all fingerprint.
        /// </summary>
        public static string SureDeleteAllFingerPrints {
            get {
                return ResourceManager.GetString("SureDeleteAllFingerPrints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sure delete all employee data.
        /// </summary>
        public static string SureDeleteEmployeeAllData {
            get {
                return ResourceManager.GetString("SureDeleteEmployeeAllData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sure you want to delete this event?.
        /// </summary>
        public static string SureDeleteEvent {
            get {
                return ResourceManager.GetString("SureDeleteEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you wish to delete the point(s) selected?. 
        ///%s.
        /// </summary>
        public static string SureDeletePoint {
            get {
                return ResourceManager.GetString("SureDeletePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sure you want to restart fingers and faces?.
        /// </summary>
        public static string SureYouWantToRestartMovs {
            get {
                return ResourceManager.GetString("SureYouWantToRestartMovs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surname.
        /// </summary>
        public static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspended.
        /// </summary>
        public static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspended/Regular per Period.
        /// </summary>
        public static string Suspended_RegularPerPeriod {
            get {
                return ResourceManager.GetString("Suspended/RegularPerPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch Daily Plans.
        /// </summary>
        public static string SwitchDailyPlans {
            get {
                return ResourceManager.GetString("SwitchDailyPlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no token to switch to the linked account..
        /// </summary>
        public static string SwitchToLinkedAccountTokenErrorMessage {
            get {
                return ResourceManager.GetString("SwitchToLinkedAccountTokenErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to tenant.
        /// </summary>
        public static string SwitchToTenant {
            get {
                return ResourceManager.GetString("SwitchToTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to the host.
        /// </summary>
        public static string SwitchToTheHost {
            get {
                return ResourceManager.GetString("SwitchToTheHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to the {0}.
        /// </summary>
        public static string SwitchToTheTenant {
            get {
                return ResourceManager.GetString("SwitchToTheTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch User.
        /// </summary>
        public static string SwitchUser {
            get {
                return ResourceManager.GetString("SwitchUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync completed.
        /// </summary>
        public static string SyncCompleted {
            get {
                return ResourceManager.GetString("SyncCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync database.
        /// </summary>
        public static string SyncDatabase {
            get {
                return ResourceManager.GetString("SyncDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync Device Clock.
        /// </summary>
        public static string SyncDeviceClock {
            get {
                return ResourceManager.GetString("SyncDeviceClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync Device Moves.
        /// </summary>
        public static string SyncDeviceMoves {
            get {
                return ResourceManager.GetString("SyncDeviceMoves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully synced.
        /// </summary>
        public static string SyncedDeviceClock {
            get {
                return ResourceManager.GetString("SyncedDeviceClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync employees to devices.
        /// </summary>
        public static string SyncEmployeesDevices {
            get {
                return ResourceManager.GetString("SyncEmployeesDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization.
        /// </summary>
        public static string Synchronization {
            get {
                return ResourceManager.GetString("Synchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization canceled..
        /// </summary>
        public static string SynchronizationCanceled {
            get {
                return ResourceManager.GetString("SynchronizationCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization completed, {0} movements were found.
        /// </summary>
        public static string SynchronizationCompletedFoundS {
            get {
                return ResourceManager.GetString("SynchronizationCompletedFoundS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization completed, {0} movements were imported.
        /// </summary>
        public static string SynchronizationCompletedImportedS {
            get {
                return ResourceManager.GetString("SynchronizationCompletedImportedS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization completed successfully.
        /// </summary>
        public static string SynchronizationCompletedSuccessfully {
            get {
                return ResourceManager.GetString("SynchronizationCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization of movements.
        /// </summary>
        public static string SynchronizationOfMovements {
            get {
                return ResourceManager.GetString("SynchronizationOfMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization performed without success.
        /// </summary>
        public static string SynchronizationPerformedWithoutSuccess {
            get {
                return ResourceManager.GetString("SynchronizationPerformedWithoutSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync.
        /// </summary>
        public static string Synchronize {
            get {
                return ResourceManager.GetString("Synchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronized.
        /// </summary>
        public static string Synchronized {
            get {
                return ResourceManager.GetString("Synchronized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Syncronized successfully.
        /// </summary>
        public static string SynchronizedClockSuccessfully {
            get {
                return ResourceManager.GetString("SynchronizedClockSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronized users.
        /// </summary>
        public static string SynchronizedUsers {
            get {
                return ResourceManager.GetString("SynchronizedUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize hours on the devices.
        /// </summary>
        public static string SynchronizeHoursOnTheDevices {
            get {
                return ResourceManager.GetString("SynchronizeHoursOnTheDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize imported data with the existent data in the application. If these are already movements within the range between the minimum picages, or duplicate, these movements it will be ignored..
        /// </summary>
        public static string SynchronizeImportedDataWithExistentDataInApplicationIfThereAreAlreadyMovesWithinTheRangeBetweenMinimumPicagensOrDuplicateTheseMovementsAreIgnored {
            get {
                return ResourceManager.GetString("SynchronizeImportedDataWithExistentDataInApplicationIfThereAreAlreadyMovesWithinThe" +
                        "RangeBetweenMinimumPicagensOrDuplicateTheseMovementsAreIgnored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize time movements.
        /// </summary>
        public static string SynchronizeMovementsTime {
            get {
                return ResourceManager.GetString("SynchronizeMovementsTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize schedule.
        /// </summary>
        public static string SynchronizeSchedule {
            get {
                return ResourceManager.GetString("SynchronizeSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize the movements of employees between fingerprint devices and the application..
        /// </summary>
        public static string SynchronizeTheMovementsOfEmployees {
            get {
                return ResourceManager.GetString("SynchronizeTheMovementsOfEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize time.
        /// </summary>
        public static string SynchronizeTime {
            get {
                return ResourceManager.GetString("SynchronizeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing movements.
        /// </summary>
        public static string SynchronizingMovements {
            get {
                return ResourceManager.GetString("SynchronizingMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync new data devices.
        /// </summary>
        public static string SyncNewDataDevices {
            get {
                return ResourceManager.GetString("SyncNewDataDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks to synchronize with devices.
        /// </summary>
        public static string SyncTasksDevices {
            get {
                return ResourceManager.GetString("SyncTasksDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks to synchronize with devices.
        /// </summary>
        public static string SyncTasksDevicesChecked {
            get {
                return ResourceManager.GetString("SyncTasksDevicesChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Action.
        /// </summary>
        public static string SystemAuditAction {
            get {
                return ResourceManager.GetString("SystemAuditAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application closed.
        /// </summary>
        public static string SystemAuditAppClose {
            get {
                return ResourceManager.GetString("SystemAuditAppClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application start.
        /// </summary>
        public static string SystemAuditAppStart {
            get {
                return ResourceManager.GetString("SystemAuditAppStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        public static string SystemAuditCreate {
            get {
                return ResourceManager.GetString("SystemAuditCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string SystemAuditDelete {
            get {
                return ResourceManager.GetString("SystemAuditDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access.
        /// </summary>
        public static string SystemAuditRead {
            get {
                return ResourceManager.GetString("SystemAuditRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string SystemAuditUpdate {
            get {
                return ResourceManager.GetString("SystemAuditUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User login.
        /// </summary>
        public static string SystemAuditUserLogin {
            get {
                return ResourceManager.GetString("SystemAuditUserLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed login.
        /// </summary>
        public static string SystemAuditUserLoginError {
            get {
                return ResourceManager.GetString("SystemAuditUserLoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logout.
        /// </summary>
        public static string SystemAuditUserLogout {
            get {
                return ResourceManager.GetString("SystemAuditUserLogout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Information.
        /// </summary>
        public static string SystemInformation {
            get {
                return ResourceManager.GetString("SystemInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Startup.
        /// </summary>
        public static string SystemStartup {
            get {
                return ResourceManager.GetString("SystemStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab Buttons.
        /// </summary>
        public static string TabButtons {
            get {
                return ResourceManager.GetString("TabButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table.
        /// </summary>
        public static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Take photo.
        /// </summary>
        public static string TakePhoto {
            get {
                return ResourceManager.GetString("TakePhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target language.
        /// </summary>
        public static string TargetLanguage {
            get {
                return ResourceManager.GetString("TargetLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target user not found, probably deleted.
        /// </summary>
        public static string TargetUserNotFoundProbablyDeleted {
            get {
                return ResourceManager.GetString("TargetUserNotFoundProbablyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Value.
        /// </summary>
        public static string TargetValue {
            get {
                return ResourceManager.GetString("TargetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task.
        /// </summary>
        public static string Task {
            get {
                return ResourceManager.GetString("Task", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task added successfully.
        /// </summary>
        public static string TaskAddedSuccessfully {
            get {
                return ResourceManager.GetString("TaskAddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task changed.
        /// </summary>
        public static string TaskChanged {
            get {
                return ResourceManager.GetString("TaskChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Code.
        /// </summary>
        public static string TaskCode {
            get {
                return ResourceManager.GetString("TaskCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The task has been added to these devices to be carried out by these employees.
        /// </summary>
        public static string TaskCompletedSuccessfully {
            get {
                return ResourceManager.GetString("TaskCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task created.
        /// </summary>
        public static string TaskCreated {
            get {
                return ResourceManager.GetString("TaskCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task from device.
        /// </summary>
        public static string TaskFromDevice {
            get {
                return ResourceManager.GetString("TaskFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task Index.
        /// </summary>
        public static string TaskIndex {
            get {
                return ResourceManager.GetString("TaskIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks management.
        /// </summary>
        public static string TaskManagement {
            get {
                return ResourceManager.GetString("TaskManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks management codes.
        /// </summary>
        public static string TaskManagementCodes {
            get {
                return ResourceManager.GetString("TaskManagementCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task management dashboard.
        /// </summary>
        public static string TaskManagementDashboard {
            get {
                return ResourceManager.GetString("TaskManagementDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks management devices.
        /// </summary>
        public static string TaskManagementDevices {
            get {
                return ResourceManager.GetString("TaskManagementDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to change the Name value because the Value that was typed matches another Task profile..
        /// </summary>
        public static string taskManagementDifferentValue {
            get {
                return ResourceManager.GetString("taskManagementDifferentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task type:.
        /// </summary>
        public static string taskManagementIndexType {
            get {
                return ResourceManager.GetString("taskManagementIndexType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task value:.
        /// </summary>
        public static string taskManagementIndexValue {
            get {
                return ResourceManager.GetString("taskManagementIndexValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks management listing.
        /// </summary>
        public static string TaskManagementListing {
            get {
                return ResourceManager.GetString("TaskManagementListing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task management profile.
        /// </summary>
        public static string TaskManagementProfile {
            get {
                return ResourceManager.GetString("TaskManagementProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks management profile.
        /// </summary>
        public static string TaskManagementProfiles {
            get {
                return ResourceManager.GetString("TaskManagementProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task profile successfully added.
        /// </summary>
        public static string TaskManagementProfileSuccessfullyAdded {
            get {
                return ResourceManager.GetString("TaskManagementProfileSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task profile successfully deleted.
        /// </summary>
        public static string TaskManagementProfileSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("TaskManagementProfileSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task profile successfully updated.
        /// </summary>
        public static string TaskManagementProfileSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("TaskManagementProfileSuccessfullyUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks movements.
        /// </summary>
        public static string TaskMovements {
            get {
                return ResourceManager.GetString("TaskMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task name.
        /// </summary>
        public static string TaskName {
            get {
                return ResourceManager.GetString("TaskName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task not in the zone.
        /// </summary>
        public static string TaskNotInZone {
            get {
                return ResourceManager.GetString("TaskNotInZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks.
        /// </summary>
        public static string Tasks {
            get {
                return ResourceManager.GetString("Tasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks are exported as employees.
        /// </summary>
        public static string TasksAreExportedAsEmployees {
            get {
                return ResourceManager.GetString("TasksAreExportedAsEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If this option is checked, tasks will be exported as employees (user type) and their movements will appear in the Monthly Control calendar and counted as effective HOURS, but they will not appear in the payroll data..
        /// </summary>
        public static string TasksAreExportedAsEmployeesInfo {
            get {
                return ResourceManager.GetString("TasksAreExportedAsEmployeesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task has been sent to the device.
        /// </summary>
        public static string TaskSendToDevice {
            get {
                return ResourceManager.GetString("TaskSendToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to "Tasks in progress".
        /// </summary>
        public static string TasksInProgress {
            get {
                return ResourceManager.GetString("TasksInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks panel.
        /// </summary>
        public static string TasksPanel {
            get {
                return ResourceManager.GetString("TasksPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks successfully changed.
        /// </summary>
        public static string TasksSuccess {
            get {
                return ResourceManager.GetString("TasksSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tasks successfully added.
        /// </summary>
        public static string TasksSuccess2 {
            get {
                return ResourceManager.GetString("TasksSuccess2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task start.
        /// </summary>
        public static string TaskStart {
            get {
                return ResourceManager.GetString("TaskStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task updated successfully.
        /// </summary>
        public static string TaskUpdateSuccessfully {
            get {
                return ResourceManager.GetString("TaskUpdateSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax/VatNo.
        /// </summary>
        public static string Tax_VatNo {
            get {
                return ResourceManager.GetString("Tax/VatNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax 0 Dependents.
        /// </summary>
        public static string Tax0Dependents {
            get {
                return ResourceManager.GetString("Tax0Dependents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax number.
        /// </summary>
        public static string TaxNumber {
            get {
                return ResourceManager.GetString("TaxNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tax number already exists employee duplicated.
        /// </summary>
        public static string TaxNumberAlreadyExistsEmployeeDuplicated {
            get {
                return ResourceManager.GetString("TaxNumberAlreadyExistsEmployeeDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax number already exists duplicate user.
        /// </summary>
        public static string TaxNumberExistsDuplicateUser {
            get {
                return ResourceManager.GetString("TaxNumberExistsDuplicateUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Taxpayer number.
        /// </summary>
        public static string Taxpayer {
            get {
                return ResourceManager.GetString("Taxpayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Taxpayer number.
        /// </summary>
        public static string TaxpayersNumber {
            get {
                return ResourceManager.GetString("TaxpayersNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax Table.
        /// </summary>
        public static string TaxTable {
            get {
                return ResourceManager.GetString("TaxTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP configurations.
        /// </summary>
        public static string TcpConfigurations {
            get {
                return ResourceManager.GetString("TcpConfigurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Team classes.
        /// </summary>
        public static string TeamClasses {
            get {
                return ResourceManager.GetString("TeamClasses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telework.
        /// </summary>
        public static string Telework {
            get {
                return ResourceManager.GetString("Telework", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telework: online users (empl...).
        /// </summary>
        public static string TeleworkUsersOnline {
            get {
                return ResourceManager.GetString("TeleworkUsersOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature.
        /// </summary>
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature dashboard.
        /// </summary>
        public static string TemperatureDashboard {
            get {
                return ResourceManager.GetString("TemperatureDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature dashboard page view.
        /// </summary>
        public static string TemperatureDashboardPageView {
            get {
                return ResourceManager.GetString("TemperatureDashboardPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature report.
        /// </summary>
        public static string TemperatureReport {
            get {
                return ResourceManager.GetString("TemperatureReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperature report page view.
        /// </summary>
        public static string TemperatureReportPageView {
            get {
                return ResourceManager.GetString("TemperatureReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template location.
        /// </summary>
        public static string TemplateLocation {
            get {
                return ResourceManager.GetString("TemplateLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template printing.
        /// </summary>
        public static string TemplatePrinting {
            get {
                return ResourceManager.GetString("TemplatePrinting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Templates.
        /// </summary>
        public static string Templates {
            get {
                return ResourceManager.GetString("Templates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporal.
        /// </summary>
        public static string Temporal {
            get {
                return ResourceManager.GetString("Temporal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenancy Code Name.
        /// </summary>
        public static string TenancyCodeName {
            get {
                return ResourceManager.GetString("TenancyCodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenancy Name.
        /// </summary>
        public static string TenancyName {
            get {
                return ResourceManager.GetString("TenancyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenancy name is required.
        /// </summary>
        public static string TenancyNameRequired {
            get {
                return ResourceManager.GetString("TenancyNameRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting a Tenant will permanently delete all the data that belongs to this tenant.&lt;br /&gt;&lt;br /&gt;This operation cannot be undone. Are you sure?.
        /// </summary>
        public static string TenantDatabaseConnectionStringChangeWarningMessage {
            get {
                return ResourceManager.GetString("TenantDatabaseConnectionStringChangeWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting a Tenant will permanently delete all the data that belongs to this tenant.&lt;br /&gt;&lt;br /&gt;This operation cannot be undone. Are you sure?.
        /// </summary>
        public static string TenantDeleteWarningMessage {
            get {
                return ResourceManager.GetString("TenantDeleteWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edition of this tenant is not assigned. Please assign an edition from the host side..
        /// </summary>
        public static string TenantEditionIsNotAssigned {
            get {
                return ResourceManager.GetString("TenantEditionIsNotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant for identity {0} is not active..
        /// </summary>
        public static string TenantIdIsNotActive_0_ {
            get {
                return ResourceManager.GetString("TenantIdIsNotActive{0}", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant informations.
        /// </summary>
        public static string TenantInformations {
            get {
                return ResourceManager.GetString("TenantInformations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant is not active..
        /// </summary>
        public static string TenantIsNotActive {
            get {
                return ResourceManager.GetString("TenantIsNotActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant management.
        /// </summary>
        public static string TenantManagement {
            get {
                return ResourceManager.GetString("TenantManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Name.
        /// </summary>
        public static string TenantName {
            get {
                return ResourceManager.GetString("TenantName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must only contains letters, digits and _. It can contain - if you don&apos;t use it at the beginning..
        /// </summary>
        public static string TenantName_Regex_Description {
            get {
                return ResourceManager.GetString("TenantName_Regex_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select a Tenant.
        /// </summary>
        public static string TenantNameCanNotBeEmpty {
            get {
                return ResourceManager.GetString("TenantNameCanNotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Name or Tenancy Code.
        /// </summary>
        public static string TenantNameOrTenancyCode {
            get {
                return ResourceManager.GetString("TenantNameOrTenancyCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you attended our event or have already purchased, you can get your TenantName using your email address, log on with this data.
        /// </summary>
        public static string TenantRegistrationLoginInfo {
            get {
                return ResourceManager.GetString("TenantRegistrationLoginInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenants.
        /// </summary>
        public static string Tenants {
            get {
                return ResourceManager.GetString("Tenants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant&apos;s language cannot be created since tenant does not have Text Localization feature..
        /// </summary>
        public static string TenantsCannotCreateLanguage {
            get {
                return ResourceManager.GetString("TenantsCannotCreateLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Selection.
        /// </summary>
        public static string TenantSelection {
            get {
                return ResourceManager.GetString("TenantSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name of the tenant by which you are being served..
        /// </summary>
        public static string TenantSelection_Detail {
            get {
                return ResourceManager.GetString("TenantSelection_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In this page you can see tenant informations..
        /// </summary>
        public static string TenantsHeaderInfo {
            get {
                return ResourceManager.GetString("TenantsHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant sign up.
        /// </summary>
        public static string TenantSignUp {
            get {
                return ResourceManager.GetString("TenantSignUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tenants with modified edition are not assigned to the edition yet, they will be assigned next time they are logged in..
        /// </summary>
        public static string TenantsMovedToEditionNotificationMessage {
            get {
                return ResourceManager.GetString("TenantsMovedToEditionNotificationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to host chat feature.
        /// </summary>
        public static string TenantToHostChatFeature {
            get {
                return ResourceManager.GetString("TenantToHostChatFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to host chat feature is not enabled for the receiver.
        /// </summary>
        public static string TenantToHostChatFeatureIsNotEnabledForReceiver {
            get {
                return ResourceManager.GetString("TenantToHostChatFeatureIsNotEnabledForReceiver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to host chat feature is not enabled for the sender.
        /// </summary>
        public static string TenantToHostChatFeatureIsNotEnabledForSender {
            get {
                return ResourceManager.GetString("TenantToHostChatFeatureIsNotEnabledForSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to tenant chat feature.
        /// </summary>
        public static string TenantToTenantChatFeature {
            get {
                return ResourceManager.GetString("TenantToTenantChatFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to tenant chat feature is not enabled for the receiver.
        /// </summary>
        public static string TenantToTenantChatFeatureIsNotEnabledForReceiver {
            get {
                return ResourceManager.GetString("TenantToTenantChatFeatureIsNotEnabledForReceiver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant to tenant chat feature is not enabled for the sender.
        /// </summary>
        public static string TenantToTenantChatFeatureIsNotEnabledForSender {
            get {
                return ResourceManager.GetString("TenantToTenantChatFeatureIsNotEnabledForSender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal.
        /// </summary>
        public static string Terminal {
            get {
                return ResourceManager.GetString("Terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal.
        /// </summary>
        public static string Terminal3 {
            get {
                return ResourceManager.GetString("Terminal3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terminal created with sucessfuly! Do You want to add another Terminal?.
        /// </summary>
        public static string TerminalAddedSuccessfullyDoYouWantAddMoreTerminals {
            get {
                return ResourceManager.GetString("TerminalAddedSuccessfullyDoYouWantAddMoreTerminals", resourceCulture);
            }
        }
    }
}
