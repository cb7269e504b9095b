namespace time.track.logic.Resources.Localization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resx {

        /// <summary>
        ///   Looks up a localized string similar to Failed to change the reason for the absence!.
        /// </summary>
        public static string FailedToChangeTheReasonForTheAbsence {
            get {
                return ResourceManager.GetString("FailedToChangeTheReasonForTheAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to change the types of extra hours that will validated automatically!.
        /// </summary>
        public static string FailedToChangeTheTypesOfExtraHours {
            get {
                return ResourceManager.GetString("FailedToChangeTheTypesOfExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to close door!.
        /// </summary>
        public static string FailedToCloseDoor {
            get {
                return ResourceManager.GetString("FailedToCloseDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to save validated status!.
        /// </summary>
        public static string FailedToSaveValidatedStatus {
            get {
                return ResourceManager.GetString("FailedToSaveValidatedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update permissions!.
        /// </summary>
        public static string FailedToUpdatePermissions {
            get {
                return ResourceManager.GetString("FailedToUpdatePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update the function permission!.
        /// </summary>
        public static string FailedToUpdateTheFunctionPermission {
            get {
                return ResourceManager.GetString("FailedToUpdateTheFunctionPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Father&apos;s code.
        /// </summary>
        public static string FatherCode {
            get {
                return ResourceManager.GetString("FatherCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Father service.
        /// </summary>
        public static string FatherService {
            get {
                return ResourceManager.GetString("FatherService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faults.
        /// </summary>
        public static string Faults {
            get {
                return ResourceManager.GetString("Faults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faults and exceptions report.
        /// </summary>
        public static string FaultsAndExceptionsReport {
            get {
                return ResourceManager.GetString("FaultsAndExceptionsReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faults and delays.
        /// </summary>
        public static string FaultsDelays {
            get {
                return ResourceManager.GetString("FaultsDelays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault&apos;s reason.
        /// </summary>
        public static string FaultsReason {
            get {
                return ResourceManager.GetString("FaultsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fault time type.
        /// </summary>
        public static string FaultTimeType {
            get {
                return ResourceManager.GetString("FaultTimeType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fault type.
        /// </summary>
        public static string FaultType {
            get {
                return ResourceManager.GetString("FaultType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        public static string Fax {
            get {
                return ResourceManager.GetString("Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string FdsWeekend {
            get {
                return ResourceManager.GetString("FdsWeekend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This feature is not supported in the &apos;{0}&apos; trial version..
        /// </summary>
        public static string FeatureNotSupportedInTheDemoVersion {
            get {
                return ResourceManager.GetString("FeatureNotSupportedInTheDemoVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This feature is not supported in the &apos;{0}&apos; version..
        /// </summary>
        public static string FeatureNotSupportedInTheExpressVersion {
            get {
                return ResourceManager.GetString("FeatureNotSupportedInTheExpressVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This feature is not supported in the &apos;{0}&apos; version..
        /// </summary>
        public static string FeatureNotSupportedInTheLiteVersion {
            get {
                return ResourceManager.GetString("FeatureNotSupportedInTheLiteVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This feature is not supported in the &apos;{0}&apos; version..
        /// </summary>
        public static string FeatureNotSupportedInTheProfessionalVersion {
            get {
                return ResourceManager.GetString("FeatureNotSupportedInTheProfessionalVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        public static string Features {
            get {
                return ResourceManager.GetString("Features", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        public static string Features1 {
            get {
                return ResourceManager.GetString("Features1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features by profile.
        /// </summary>
        public static string FeaturesForProfiles {
            get {
                return ResourceManager.GetString("FeaturesForProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features per employee.
        /// </summary>
        public static string FeaturesPerEmployee {
            get {
                return ResourceManager.GetString("FeaturesPerEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to February.
        /// </summary>
        public static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to February.
        /// </summary>
        public static string February3 {
            get {
                return ResourceManager.GetString("February3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Female.
        /// </summary>
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ferplay.
        /// </summary>
        public static string Ferplay {
            get {
                return ResourceManager.GetString("Ferplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear fields.
        /// </summary>
        public static string FieldsClear {
            get {
                return ResourceManager.GetString("FieldsClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear page fields.
        /// </summary>
        public static string FieldsClearPage {
            get {
                return ResourceManager.GetString("FieldsClearPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The fields Code, Name and Number of days are mandatory and must have valid values..
        /// </summary>
        public static string FieldsCodeNameAndNumberOfDaysAreRequired {
            get {
                return ResourceManager.GetString("FieldsCodeNameAndNumberOfDaysAreRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file is empty!.
        /// </summary>
        public static string File_Empty_Error {
            get {
                return ResourceManager.GetString("File_Empty_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid file type!.
        /// </summary>
        public static string File_Invalid_Type_Error {
            get {
                return ResourceManager.GetString("File_Invalid_Type_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File exceeds the maximum allowed size of 2MB!.
        /// </summary>
        public static string File_SizeLimit_Error {
            get {
                return ResourceManager.GetString("File_SizeLimit_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string File1 {
            get {
                return ResourceManager.GetString("File1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File can be open or may not have permissions read/write to disk..
        /// </summary>
        public static string FileCanBeOpenOrMayNotHavePermissionsReadWriteToDisk {
            get {
                return ResourceManager.GetString("FileCanBeOpenOrMayNotHavePermissionsReadWriteToDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File can&apos;t be converted to list of users.
        /// </summary>
        public static string FileCantBeConvertedToUserList {
            get {
                return ResourceManager.GetString("FileCantBeConvertedToUserList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file was created on disk in the path.
        /// </summary>
        public static string FileCreatedIn {
            get {
                return ResourceManager.GetString("FileCreatedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file was successfully created.
        /// </summary>
        public static string FileCreatedSuccess {
            get {
                return ResourceManager.GetString("FileCreatedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File&apos;s name.
        /// </summary>
        public static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file name and path must be specified!.
        /// </summary>
        public static string FileNameAndPathShouldBeFilled {
            get {
                return ResourceManager.GetString("FileNameAndPathShouldBeFilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found in the specified path!.
        /// </summary>
        public static string FileNotFoundInvalidPath {
            get {
                return ResourceManager.GetString("FileNotFoundInvalidPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File restoration.
        /// </summary>
        public static string FileRestoration {
            get {
                return ResourceManager.GetString("FileRestoration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File rules.
        /// </summary>
        public static string FileRules {
            get {
                return ResourceManager.GetString("FileRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File upload.
        /// </summary>
        public static string FileUpload {
            get {
                return ResourceManager.GetString("FileUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill in the time value and the record type.
        /// </summary>
        public static string FillInTheTimeValue {
            get {
                return ResourceManager.GetString("FillInTheTimeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in or update the fields marked with an error.
        /// </summary>
        public static string FillOrUpdateTheFieldsMarkedWithAnError {
            get {
                return ResourceManager.GetString("FillOrUpdateTheFieldsMarkedWithAnError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill in fields.
        /// </summary>
        public static string FillUpdateFields {
            get {
                return ResourceManager.GetString("FillUpdateFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filosoft.
        /// </summary>
        public static string Filosoft {
            get {
                return ResourceManager.GetString("Filosoft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by permission.
        /// </summary>
        public static string FilterByPermission {
            get {
                return ResourceManager.GetString("FilterByPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by role.
        /// </summary>
        public static string FilterByRole {
            get {
                return ResourceManager.GetString("FilterByRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter date range.
        /// </summary>
        public static string FilterDateRangePicker {
            get {
                return ResourceManager.GetString("FilterDateRangePicker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter employees.
        /// </summary>
        public static string FilterEmployees {
            get {
                return ResourceManager.GetString("FilterEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter or add users.
        /// </summary>
        public static string FilterOrAddUser {
            get {
                return ResourceManager.GetString("FilterOrAddUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter period.
        /// </summary>
        public static string FilterPeriod {
            get {
                return ResourceManager.GetString("FilterPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Final.
        /// </summary>
        public static string final {
            get {
                return ResourceManager.GetString("final", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Final.
        /// </summary>
        public static string FinalWorkYear {
            get {
                return ResourceManager.GetString("FinalWorkYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicate the year of entry into the work year.
        /// </summary>
        public static string FinalWorkYearInfo {
            get {
                return ResourceManager.GetString("FinalWorkYearInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Financial data.
        /// </summary>
        public static string FinancialData {
            get {
                return ResourceManager.GetString("FinancialData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find.
        /// </summary>
        public static string Find {
            get {
                return ResourceManager.GetString("Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find data.
        /// </summary>
        public static string FindData {
            get {
                return ResourceManager.GetString("FindData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find employee&apos;s picture.
        /// </summary>
        public static string FindEmployeesPicture {
            get {
                return ResourceManager.GetString("FindEmployeesPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select company&apos;s image to send to terminal.
        /// </summary>
        public static string FindTheCompanysImage {
            get {
                return ResourceManager.GetString("FindTheCompanysImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find the file logs to synchronize.
        /// </summary>
        public static string FindTheFileLogsToSynchronize {
            get {
                return ResourceManager.GetString("FindTheFileLogsToSynchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint and Password.
        /// </summary>
        public static string FingerAndPass {
            get {
                return ResourceManager.GetString("FingerAndPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint and Password and Card.
        /// </summary>
        public static string FingerAndPassAndCard {
            get {
                return ResourceManager.GetString("FingerAndPassAndCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint or Password.
        /// </summary>
        public static string FingerOrPass {
            get {
                return ResourceManager.GetString("FingerOrPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint placement during normal hours.
        /// </summary>
        public static string FingerPlacementDuringNormalHours {
            get {
                return ResourceManager.GetString("FingerPlacementDuringNormalHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint.
        /// </summary>
        public static string Fingerprint {
            get {
                return ResourceManager.GetString("Fingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint.
        /// </summary>
        public static string Fingerprint1 {
            get {
                return ResourceManager.GetString("Fingerprint1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid fingerprint was found for the device! Please place your finger correctly and try again..
        /// </summary>
        public static string FingerprintExpired {
            get {
                return ResourceManager.GetString("FingerprintExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint, card or password.
        /// </summary>
        public static string FingerprintOrCardOrPassword {
            get {
                return ResourceManager.GetString("FingerprintOrCardOrPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint placement after hours.
        /// </summary>
        public static string FingerprintPlacementAfterHours {
            get {
                return ResourceManager.GetString("FingerprintPlacementAfterHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint duration is too short! Please keep your finger slightly longer and try again.
        /// </summary>
        public static string FingerprintPlacementTooShort {
            get {
                return ResourceManager.GetString("FingerprintPlacementTooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprints.
        /// </summary>
        public static string Fingerprints {
            get {
                return ResourceManager.GetString("Fingerprints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprints number.
        /// </summary>
        public static string FingerprintsNumber {
            get {
                return ResourceManager.GetString("FingerprintsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprints successfully deleted!.
        /// </summary>
        public static string FingerprintsSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("FingerprintsSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fingerprint successfully added!.
        /// </summary>
        public static string FingerprintSuccessfullyAdded {
            get {
                return ResourceManager.GetString("FingerprintSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished opening hours.
        /// </summary>
        public static string FinishedOpeningHours {
            get {
                return ResourceManager.GetString("FinishedOpeningHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished trades.
        /// </summary>
        public static string FinishedTradesBy {
            get {
                return ResourceManager.GetString("FinishedTradesBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish work on &apos;Live&apos; first.
        /// </summary>
        public static string FinishLiveFirst {
            get {
                return ResourceManager.GetString("FinishLiveFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conclude tasks with attendance movements.
        /// </summary>
        public static string FinishTasksWithAttendanceMovements {
            get {
                return ResourceManager.GetString("FinishTasksWithAttendanceMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When using mass concession of the task the time of employees worked associated will be counted.
        /// </summary>
        public static string FinishTasksWithAttendanceMovementsInfo {
            get {
                return ResourceManager.GetString("FinishTasksWithAttendanceMovementsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish works.
        /// </summary>
        public static string FinishWorks {
            get {
                return ResourceManager.GetString("FinishWorks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vacation in progress.
        /// </summary>
        public static string FInVacation {
            get {
                return ResourceManager.GetString("FInVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware version.
        /// </summary>
        public static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        public static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First name.
        /// </summary>
        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First opening with fingerprint.
        /// </summary>
        public static string FirstOpeningWithFingerprint {
            get {
                return ResourceManager.GetString("FirstOpeningWithFingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First opening with fingerprint + card.
        /// </summary>
        public static string FirstOpeningWithFingerprintPlusCard {
            get {
                return ResourceManager.GetString("FirstOpeningWithFingerprintPlusCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First page.
        /// </summary>
        public static string FirstPage {
            get {
                return ResourceManager.GetString("FirstPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string FirstPageCtrlHome {
            get {
                return ResourceManager.GetString("FirstPageCtrlHome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        public static string FirstPageDashboard {
            get {
                return ResourceManager.GetString("FirstPageDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal number.
        /// </summary>
        public static string FiscalNumber {
            get {
                return ResourceManager.GetString("FiscalNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fiscal number.
        /// </summary>
        public static string fiscalNumber1 {
            get {
                return ResourceManager.GetString("fiscalNumber1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Should proceed with the correction of monthly balances ?.
        /// </summary>
        public static string FixAllMonthlyBalances {
            get {
                return ResourceManager.GetString("FixAllMonthlyBalances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed.
        /// </summary>
        public static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed amount to use on sunday (minutes).
        /// </summary>
        public static string FixedAmountToUseOnSundayMinutes {
            get {
                return ResourceManager.GetString("FixedAmountToUseOnSundayMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicate the time in minutes to be recorded as worked on the days of worked in overtime compensation on sunday. If 0 will be to use the time worked during the day..
        /// </summary>
        public static string FixedAmountToUseOnSundayMinutesInfo {
            get {
                return ResourceManager.GetString("FixedAmountToUseOnSundayMinutesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed portion.
        /// </summary>
        public static string FixedPortion {
            get {
                return ResourceManager.GetString("FixedPortion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period.
        /// </summary>
        public static string FixPeriod {
            get {
                return ResourceManager.GetString("FixPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period.
        /// </summary>
        public static string FixPeriod2 {
            get {
                return ResourceManager.GetString("FixPeriod2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period (Begin).
        /// </summary>
        public static string FixPeriod2Begin {
            get {
                return ResourceManager.GetString("FixPeriod2Begin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period (End).
        /// </summary>
        public static string FixPeriod2End {
            get {
                return ResourceManager.GetString("FixPeriod2End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period (Begin).
        /// </summary>
        public static string FixPeriodBegin {
            get {
                return ResourceManager.GetString("FixPeriodBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix period (End).
        /// </summary>
        public static string FixPeriodEnd {
            get {
                return ResourceManager.GetString("FixPeriodEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visual.
        /// </summary>
        public static string Flag {
            get {
                return ResourceManager.GetString("Flag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flex balance.
        /// </summary>
        public static string FlexBalance {
            get {
                return ResourceManager.GetString("FlexBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font size.
        /// </summary>
        public static string FontSize {
            get {
                return ResourceManager.GetString("FontSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font type.
        /// </summary>
        public static string FontType {
            get {
                return ResourceManager.GetString("FontType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Food subsidy.
        /// </summary>
        public static string FoodSubsidy {
            get {
                return ResourceManager.GetString("FoodSubsidy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For.
        /// </summary>
        public static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For.
        /// </summary>
        public static string For1 {
            get {
                return ResourceManager.GetString("For1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forced accidental opening.
        /// </summary>
        public static string ForcedAccidentalOpening {
            get {
                return ResourceManager.GetString("ForcedAccidentalOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forced import of device moves.
        /// </summary>
        public static string ForcedImportOfDeviceMoves {
            get {
                return ResourceManager.GetString("ForcedImportOfDeviceMoves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force import.
        /// </summary>
        public static string ForceImport {
            get {
                return ResourceManager.GetString("ForceImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forgot password?.
        /// </summary>
        public static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forgotten punch.
        /// </summary>
        public static string ForgottenPunch {
            get {
                return ResourceManager.GetString("ForgottenPunch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forgot to punch entry.
        /// </summary>
        public static string ForgotToPunchEntry {
            get {
                return ResourceManager.GetString("ForgotToPunchEntry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Forgot to register exit.
        /// </summary>
        public static string ForgotToRegisterExit {
            get {
                return ResourceManager.GetString("ForgotToRegisterExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form based registration.
        /// </summary>
        public static string FormBasedRegistration {
            get {
                return ResourceManager.GetString("FormBasedRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The form is not valid! There are errors that need to be fixed before saving..
        /// </summary>
        public static string FormIsNotValidMessage {
            get {
                return ResourceManager.GetString("FormIsNotValidMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fouls justified.
        /// </summary>
        public static string FoulsJustified {
            get {
                return ResourceManager.GetString("FoulsJustified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four door.
        /// </summary>
        public static string FourDoor {
            get {
                return ResourceManager.GetString("FourDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four moves a day.
        /// </summary>
        public static string FourMovesADay {
            get {
                return ResourceManager.GetString("FourMovesADay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select &quot;My attendance&quot;, and generate the report to view the movements.
        /// </summary>
        public static string FourMovesADayInfo {
            get {
                return ResourceManager.GetString("FourMovesADayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Free).
        /// </summary>
        public static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free.
        /// </summary>
        public static string Free1 {
            get {
                return ResourceManager.GetString("Free1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editions &apos;{0}&apos; cannot have trial versions..
        /// </summary>
        public static string FreeEditionsCannotHaveTrialVersions {
            get {
                return ResourceManager.GetString("FreeEditionsCannotHaveTrialVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free Trial.
        /// </summary>
        public static string FreeTrial {
            get {
                return ResourceManager.GetString("FreeTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        public static string French {
            get {
                return ResourceManager.GetString("French", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency.
        /// </summary>
        public static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency of inspections.
        /// </summary>
        public static string FrequencyOfInspections {
            get {
                return ResourceManager.GetString("FrequencyOfInspections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency of reporting.
        /// </summary>
        public static string FrequencyOfReporting {
            get {
                return ResourceManager.GetString("FrequencyOfReporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string Friday2 {
            get {
                return ResourceManager.GetString("Friday2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string Friday3 {
            get {
                return ResourceManager.GetString("Friday3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friends.
        /// </summary>
        public static string Friends {
            get {
                return ResourceManager.GetString("Friends", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friendship request accepted.
        /// </summary>
        public static string FriendshipRequestAccepted {
            get {
                return ResourceManager.GetString("FriendshipRequestAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From device.
        /// </summary>
        public static string FromDevice {
            get {
                return ResourceManager.GetString("FromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When using this tool the host loses his identity and all his authority will be regulated by the tool&apos;s constraints! Make sure you use the same mechanisms as to other tenants when some operation on tenant is to be done..
        /// </summary>
        public static string FromTenantToHostImpersonationErrorMessage {
            get {
                return ResourceManager.GetString("FromTenantToHostImpersonationErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FullControl.
        /// </summary>
        public static string FullControl {
            get {
                return ResourceManager.GetString("FullControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full days.
        /// </summary>
        public static string FullDays {
            get {
                return ResourceManager.GetString("FullDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full screen.
        /// </summary>
        public static string FullScreen {
            get {
                return ResourceManager.GetString("FullScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No functional in version {0}!.
        /// </summary>
        public static string FunctionalityNotSupportedInVersion0 {
            get {
                return ResourceManager.GetString("FunctionalityNotSupportedInVersion0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Functions.
        /// </summary>
        public static string Functions {
            get {
                return ResourceManager.GetString("Functions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fundament.
        /// </summary>
        public static string Fundament {
            get {
                return ResourceManager.GetString("Fundament", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fundament &quot;{0}&quot; was changed from &quot;{1}&quot; to &quot;{2}&quot; by &quot;{3}&quot;.
        /// </summary>
        public static string FundamentOldValueNewValue {
            get {
                return ResourceManager.GetString("FundamentOldValueNewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gate/Barrier.
        /// </summary>
        public static string GateBarrier {
            get {
                return ResourceManager.GetString("GateBarrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gates/Barriers.
        /// </summary>
        public static string GatesBarriers {
            get {
                return ResourceManager.GetString("GatesBarriers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gates/Barriers.
        /// </summary>
        public static string GatesBarriersEditPageView {
            get {
                return ResourceManager.GetString("GatesBarriersEditPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gates/Barriers.
        /// </summary>
        public static string GatesBarriersSearchPageView {
            get {
                return ResourceManager.GetString("GatesBarriersSearchPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gateway.
        /// </summary>
        public static string Gateway {
            get {
                return ResourceManager.GetString("Gateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GDPR data &apos;{0}&apos; has been prepared! You can download it and send it to the user by email manually..
        /// </summary>
        public static string GdprDataPreparedNotificationMessage {
            get {
                return ResourceManager.GetString("GdprDataPreparedNotificationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The preparation of the GDPR data (user &apos;{0}&apos;) started. We will notify you when it will be ready..
        /// </summary>
        public static string GdprDataPrepareStartedNotification {
            get {
                return ResourceManager.GetString("GdprDataPrepareStartedNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender.
        /// </summary>
        public static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender.
        /// </summary>
        public static string gender1 {
            get {
                return ResourceManager.GetString("gender1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gender is associated with the visitor.
        /// </summary>
        public static string GenderAssocWith {
            get {
                return ResourceManager.GetString("GenderAssocWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gender panel.
        /// </summary>
        public static string GenderPanel {
            get {
                return ResourceManager.GetString("GenderPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The gender was successfully added!.
        /// </summary>
        public static string GenderSuccess {
            get {
                return ResourceManager.GetString("GenderSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General data.
        /// </summary>
        public static string GeneralData {
            get {
                return ResourceManager.GetString("GeneralData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General reports.
        /// </summary>
        public static string GeneralReports {
            get {
                return ResourceManager.GetString("GeneralReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate barcode.
        /// </summary>
        public static string GenerateBarcode {
            get {
                return ResourceManager.GetString("GenerateBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate complete order sheet.
        /// </summary>
        public static string GenerateCompleteOrderSheet {
            get {
                return ResourceManager.GetString("GenerateCompleteOrderSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate exception to come into extra time.
        /// </summary>
        public static string GenerateExceptionToComeIntoExtraTime {
            get {
                return ResourceManager.GetString("GenerateExceptionToComeIntoExtraTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When using this type of extra time for the validation of exceptions, in these days exceptions to come in for extra time will be generated to employees without register move on the device, also, proceeds with the consolidation of the days in question..
        /// </summary>
        public static string GenerateExceptionToComeIntoExtraTimeInfo {
            get {
                return ResourceManager.GetString("GenerateExceptionToComeIntoExtraTimeInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate order sheet.
        /// </summary>
        public static string GenerateOrderSheet {
            get {
                return ResourceManager.GetString("GenerateOrderSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate receipt.
        /// </summary>
        public static string GenerateReceipt {
            get {
                return ResourceManager.GetString("GenerateReceipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate report.
        /// </summary>
        public static string GenerateReport {
            get {
                return ResourceManager.GetString("GenerateReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate a report in accordance with the selected options..
        /// </summary>
        public static string GenerateReportConsoantreSelectedOptions {
            get {
                return ResourceManager.GetString("GenerateReportConsoantreSelectedOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate reports.
        /// </summary>
        public static string GenerateReports {
            get {
                return ResourceManager.GetString("GenerateReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate report to.
        /// </summary>
        public static string GenerateReportTo {
            get {
                return ResourceManager.GetString("GenerateReportTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate report with the data in the table.
        /// </summary>
        public static string GenerateReportWithTheDataInTheTable {
            get {
                return ResourceManager.GetString("GenerateReportWithTheDataInTheTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate report with table data.
        /// </summary>
        public static string GenerateReportWithTheTableData {
            get {
                return ResourceManager.GetString("GenerateReportWithTheTableData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate scales.
        /// </summary>
        public static string GenerateScales {
            get {
                return ResourceManager.GetString("GenerateScales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerhup.
        /// </summary>
        public static string Gerhup {
            get {
                return ResourceManager.GetString("Gerhup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerhup - Absences.
        /// </summary>
        public static string GerhupAbsences {
            get {
                return ResourceManager.GetString("GerhupAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerhup - Presences.
        /// </summary>
        public static string GerhupPresences {
            get {
                return ResourceManager.GetString("GerhupPresences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get ID.
        /// </summary>
        public static string GetId {
            get {
                return ResourceManager.GetString("GetId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obtain ID.
        /// </summary>
        public static string GetVisitorId {
            get {
                return ResourceManager.GetString("GetVisitorId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Give back.
        /// </summary>
        public static string GiveBack {
            get {
                return ResourceManager.GetString("GiveBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removal of visitors cards and terminals carried out successfully!.
        /// </summary>
        public static string GiveBackCardsAndDeleteVisitorsOfTerminalsCarriedWithSuccess {
            get {
                return ResourceManager.GetString("GiveBackCardsAndDeleteVisitorsOfTerminalsCarriedWithSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goal.
        /// </summary>
        public static string Goal {
            get {
                return ResourceManager.GetString("Goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goals.
        /// </summary>
        public static string Goals {
            get {
                return ResourceManager.GetString("Goals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The companies &apos;{0}&apos; don&apos;t have mandatory Goole Authenticator settings enabled!.
        /// </summary>
        public static string GoogleAuthenticatorIsNotEnabled {
            get {
                return ResourceManager.GetString("GoogleAuthenticatorIsNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to https://en.wikipedia.org/wiki/Google_Authenticator.
        /// </summary>
        public static string GoogleAuthenticatorReferrerLink {
            get {
                return ResourceManager.GetString("GoogleAuthenticatorReferrerLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to application.
        /// </summary>
        public static string GoToApplication {
            get {
                return ResourceManager.GetString("GoToApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to our Website..
        /// </summary>
        public static string GoToIe {
            get {
                return ResourceManager.GetString("GoToIe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to subscription management.
        /// </summary>
        public static string GoToSubscriptionManagement {
            get {
                return ResourceManager.GetString("GoToSubscriptionManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to the first page.
        /// </summary>
        public static string GoToTheFirstPage {
            get {
                return ResourceManager.GetString("GoToTheFirstPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to the last page.
        /// </summary>
        public static string GoToTheLastPage {
            get {
                return ResourceManager.GetString("GoToTheLastPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gozadas.
        /// </summary>
        public static string Gozadas {
            get {
                return ResourceManager.GetString("Gozadas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gprs.
        /// </summary>
        public static string Gprs {
            get {
                return ResourceManager.GetString("Gprs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS comunication.
        /// </summary>
        public static string GprsComunication {
            get {
                return ResourceManager.GetString("GprsComunication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS module.
        /// </summary>
        public static string GprsModule {
            get {
                return ResourceManager.GetString("GprsModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gprs port.
        /// </summary>
        public static string GprsPort {
            get {
                return ResourceManager.GetString("GprsPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gprs Server.
        /// </summary>
        public static string GprsServer {
            get {
                return ResourceManager.GetString("GprsServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS Server configuration settings.
        /// </summary>
        public static string GprsServerConfigurationSettings {
            get {
                return ResourceManager.GetString("GprsServerConfigurationSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gprs Server offline.
        /// </summary>
        public static string GprsServerOffline {
            get {
                return ResourceManager.GetString("GprsServerOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gprs Server online.
        /// </summary>
        public static string GprsServerOnline {
            get {
                return ResourceManager.GetString("GprsServerOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graduation.
        /// </summary>
        public static string Graduation {
            get {
                return ResourceManager.GetString("Graduation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Granted.
        /// </summary>
        public static string Granted {
            get {
                return ResourceManager.GetString("Granted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Green.
        /// </summary>
        public static string Green {
            get {
                return ResourceManager.GetString("Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid title.
        /// </summary>
        public static string GridTitle {
            get {
                return ResourceManager.GetString("GridTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross maturity.
        /// </summary>
        public static string GrossMaturity {
            get {
                return ResourceManager.GetString("GrossMaturity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group absence in exports.
        /// </summary>
        public static string GroupAbsenceInExport {
            get {
                return ResourceManager.GetString("GroupAbsenceInExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group absences.
        /// </summary>
        public static string GroupAbsences {
            get {
                return ResourceManager.GetString("GroupAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group columns.
        /// </summary>
        public static string GroupColumns {
            get {
                return ResourceManager.GetString("GroupColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group consecutive periods.
        /// </summary>
        public static string GroupConsecutivePeriods {
            get {
                return ResourceManager.GetString("GroupConsecutivePeriods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group was successfully deleted!.
        /// </summary>
        public static string GroupDeletedSuccessfully {
            get {
                return ResourceManager.GetString("GroupDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group missing.
        /// </summary>
        public static string GroupMissing {
            get {
                return ResourceManager.GetString("GroupMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GROUPS AND.
        /// </summary>
        public static string GroupsAnd {
            get {
                return ResourceManager.GetString("GroupsAnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups:.
        /// </summary>
        public static string GroupsExclamation {
            get {
                return ResourceManager.GetString("GroupsExclamation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string GroupsPageView {
            get {
                return ResourceManager.GetString("GroupsPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string GroupsSportPageView {
            get {
                return ResourceManager.GetString("GroupsSportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group successfully added!.
        /// </summary>
        public static string GroupSuccessfullyAdded {
            get {
                return ResourceManager.GetString("GroupSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string GroupsVisitorsPageView {
            get {
                return ResourceManager.GetString("GroupsVisitorsPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest access.
        /// </summary>
        public static string GuestAccess {
            get {
                return ResourceManager.GetString("GuestAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guest date.
        /// </summary>
        public static string GuestDate {
            get {
                return ResourceManager.GetString("GuestDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guide.
        /// </summary>
        public static string Guide {
            get {
                return ResourceManager.GetString("Guide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (H. Accounted).
        /// </summary>
        public static string HAccounted {
            get {
                return ResourceManager.GetString("HAccounted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Half day.
        /// </summary>
        public static string HalfDay {
            get {
                return ResourceManager.GetString("HalfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handle exception.
        /// </summary>
        public static string HandleException {
            get {
                return ResourceManager.GetString("HandleException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handle exceptions.
        /// </summary>
        public static string HandleExceptions {
            get {
                return ResourceManager.GetString("HandleExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handling exceptions.
        /// </summary>
        public static string HandlingExceptions {
            get {
                return ResourceManager.GetString("HandlingExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Handling task management exceptions.
        /// </summary>
        public static string HandlingTaskManagementExceptions {
            get {
                return ResourceManager.GetString("HandlingTaskManagementExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hand tool.
        /// </summary>
        public static string HandTool {
            get {
                return ResourceManager.GetString("HandTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hangfire Dashboard.
        /// </summary>
        public static string HangfireDashboard {
            get {
                return ResourceManager.GetString("HangfireDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware id.
        /// </summary>
        public static string HardwareId {
            get {
                return ResourceManager.GetString("HardwareId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has.
        /// </summary>
        public static string Has {
            get {
                return ResourceManager.GetString("Has", resourceCulture);
            }
        }
    }
}
