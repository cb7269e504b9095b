namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string ErrorAddingHoliday {
            get {
                return ResourceManager.GetString("ErrorAddingHoliday", resourceCulture);
            }
        }
        
        public static string ErrorAddingJobProfile {
            get {
                return ResourceManager.GetString("ErrorAddingJobProfile", resourceCulture);
            }
        }
        
        public static string ErrorAddingMachine {
            get {
                return ResourceManager.GetString("ErrorAddingMachine", resourceCulture);
            }
        }
        
        public static string ErrorAddingMonthlyPlan {
            get {
                return ResourceManager.GetString("ErrorAddingMonthlyPlan", resourceCulture);
            }
        }
        
        public static string ErrorAddingMovement {
            get {
                return ResourceManager.GetString("ErrorAddingMovement", resourceCulture);
            }
        }
        
        public static string ErrorAddingNewBreakType {
            get {
                return ResourceManager.GetString("ErrorAddingNewBreakType", resourceCulture);
            }
        }
        
        public static string ErrorAddingNewPermissions {
            get {
                return ResourceManager.GetString("ErrorAddingNewPermissions", resourceCulture);
            }
        }
        
        public static string ErrorAddingNewReasonForAbsence {
            get {
                return ResourceManager.GetString("ErrorAddingNewReasonForAbsence", resourceCulture);
            }
        }
        
        public static string ErrorAddingNews {
            get {
                return ResourceManager.GetString("ErrorAddingNews", resourceCulture);
            }
        }
        
        public static string ErrorAddingPermission {
            get {
                return ResourceManager.GetString("ErrorAddingPermission", resourceCulture);
            }
        }
        
        public static string ErrorAddingPlanDiary {
            get {
                return ResourceManager.GetString("ErrorAddingPlanDiary", resourceCulture);
            }
        }
        
        public static string ErrorAddingProfileMonthlyScale {
            get {
                return ResourceManager.GetString("ErrorAddingProfileMonthlyScale", resourceCulture);
            }
        }
        
        public static string ErrorAddingRfidCardInformation {
            get {
                return ResourceManager.GetString("ErrorAddingRfidCardInformation", resourceCulture);
            }
        }
        
        public static string ErrorAddingScale {
            get {
                return ResourceManager.GetString("ErrorAddingScale", resourceCulture);
            }
        }
        
        public static string ErrorAddingScaleMensal {
            get {
                return ResourceManager.GetString("ErrorAddingScaleMensal", resourceCulture);
            }
        }
        
        public static string ErrorAddingScaleOfTheMonth {
            get {
                return ResourceManager.GetString("ErrorAddingScaleOfTheMonth", resourceCulture);
            }
        }
        
        public static string ErrorAddingSector {
            get {
                return ResourceManager.GetString("ErrorAddingSector", resourceCulture);
            }
        }
        
        public static string ErrorAddingService {
            get {
                return ResourceManager.GetString("ErrorAddingService", resourceCulture);
            }
        }
        
        public static string ErrorAddingTaskManagementProfile {
            get {
                return ResourceManager.GetString("ErrorAddingTaskManagementProfile", resourceCulture);
            }
        }
        
        public static string ErrorAddingTheSequenceContactTheAdministrator {
            get {
                return ResourceManager.GetString("ErrorAddingTheSequenceContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string ErrorAddingTolerance {
            get {
                return ResourceManager.GetString("ErrorAddingTolerance", resourceCulture);
            }
        }
        
        public static string ErrorAddingUnit {
            get {
                return ResourceManager.GetString("ErrorAddingUnit", resourceCulture);
            }
        }
        
        public static string ErrorAddingUser {
            get {
                return ResourceManager.GetString("ErrorAddingUser", resourceCulture);
            }
        }
        
        public static string ErrorAddingWarning {
            get {
                return ResourceManager.GetString("ErrorAddingWarning", resourceCulture);
            }
        }
        
        public static string ErrorAddProfile {
            get {
                return ResourceManager.GetString("ErrorAddProfile", resourceCulture);
            }
        }
        
        public static string ErrorAddReason {
            get {
                return ResourceManager.GetString("ErrorAddReason", resourceCulture);
            }
        }
        
        public static string ErrorAddRoute {
            get {
                return ResourceManager.GetString("ErrorAddRoute", resourceCulture);
            }
        }
        
        public static string ErrorAddTask {
            get {
                return ResourceManager.GetString("ErrorAddTask", resourceCulture);
            }
        }
        
        public static string ErrorAskExchange {
            get {
                return ResourceManager.GetString("ErrorAskExchange", resourceCulture);
            }
        }
        
        public static string ErrorAssocDepUsers {
            get {
                return ResourceManager.GetString("ErrorAssocDepUsers", resourceCulture);
            }
        }
        
        public static string ErrorAssociateEmployeeToJobProfile {
            get {
                return ResourceManager.GetString("ErrorAssociateEmployeeToJobProfile", resourceCulture);
            }
        }
        
        public static string ErrorAssociateSchedulesService {
            get {
                return ResourceManager.GetString("ErrorAssociateSchedulesService", resourceCulture);
            }
        }
        
        public static string ErrorAssociateTheNoticeToEmployeesSOfServiceS {
            get {
                return ResourceManager.GetString("ErrorAssociateTheNoticeToEmployeesSOfServiceS", resourceCulture);
            }
        }
        
        public static string ErrorAssociateUserService {
            get {
                return ResourceManager.GetString("ErrorAssociateUserService", resourceCulture);
            }
        }
        
        public static string ErrorBuildFile {
            get {
                return ResourceManager.GetString("ErrorBuildFile", resourceCulture);
            }
        }
        
        public static string ErrorChangeAccessZone {
            get {
                return ResourceManager.GetString("ErrorChangeAccessZone", resourceCulture);
            }
        }
        
        public static string ErrorChangeGroup {
            get {
                return ResourceManager.GetString("ErrorChangeGroup", resourceCulture);
            }
        }
        
        public static string ErrorChangeTheGroup {
            get {
                return ResourceManager.GetString("ErrorChangeTheGroup", resourceCulture);
            }
        }
        
        public static string ErrorChangingBreakType {
            get {
                return ResourceManager.GetString("ErrorChangingBreakType", resourceCulture);
            }
        }
        
        public static string ErrorChangingCity {
            get {
                return ResourceManager.GetString("ErrorChangingCity", resourceCulture);
            }
        }
        
        public static string ErrorChangingClass {
            get {
                return ResourceManager.GetString("ErrorChangingClass", resourceCulture);
            }
        }
        
        public static string ErrorChangingCostCenter {
            get {
                return ResourceManager.GetString("ErrorChangingCostCenter", resourceCulture);
            }
        }
        
        public static string ErrorChangingDepartment {
            get {
                return ResourceManager.GetString("ErrorChangingDepartment", resourceCulture);
            }
        }
        
        public static string ErrorChangingMonthlyPlan {
            get {
                return ResourceManager.GetString("ErrorChangingMonthlyPlan", resourceCulture);
            }
        }
        
        public static string ErrorChangingPlanDiary {
            get {
                return ResourceManager.GetString("ErrorChangingPlanDiary", resourceCulture);
            }
        }
        
        public static string ErrorChangingSequenceContactTheWebmaster {
            get {
                return ResourceManager.GetString("ErrorChangingSequenceContactTheWebmaster", resourceCulture);
            }
        }
        
        public static string ErrorChangingTheData {
            get {
                return ResourceManager.GetString("ErrorChangingTheData", resourceCulture);
            }
        }
        
        public static string ErrorChangingWorkProfile {
            get {
                return ResourceManager.GetString("ErrorChangingWorkProfile", resourceCulture);
            }
        }
        
        public static string ErrorCheckingIfTheInitialsAlreadyExist {
            get {
                return ResourceManager.GetString("ErrorCheckingIfTheInitialsAlreadyExist", resourceCulture);
            }
        }
        
        public static string ErrorCheckWithYourSupplier {
            get {
                return ResourceManager.GetString("ErrorCheckWithYourSupplier", resourceCulture);
            }
        }
        
        public static string ErrorCloseRangeEmployeeNumber {
            get {
                return ResourceManager.GetString("ErrorCloseRangeEmployeeNumber", resourceCulture);
            }
        }
        
        public static string ErrorConnectingToDatabase {
            get {
                return ResourceManager.GetString("ErrorConnectingToDatabase", resourceCulture);
            }
        }
        
        public static string ErrorConnectingToTheDatabaseCheckTheConnectionAndRestartTheApplication {
            get {
                return ResourceManager.GetString("ErrorConnectingToTheDatabaseCheckTheConnectionAndRestartTheApplication", resourceCulture);
            }
        }
        
        public static string ErrorCreatingFile {
            get {
                return ResourceManager.GetString("ErrorCreatingFile", resourceCulture);
            }
        }
        
        public static string ErrorCreatingReservationCheckEnteredFields {
            get {
                return ResourceManager.GetString("ErrorCreatingReservationCheckEnteredFields", resourceCulture);
            }
        }
        
        public static string ErrorCreatingThePermissions {
            get {
                return ResourceManager.GetString("ErrorCreatingThePermissions", resourceCulture);
            }
        }
        
        public static string ErrorCreatingUser {
            get {
                return ResourceManager.GetString("ErrorCreatingUser", resourceCulture);
            }
        }
        
        public static string ErrorDataChanging {
            get {
                return ResourceManager.GetString("ErrorDataChanging", resourceCulture);
            }
        }
        
        public static string ErrorDataLoading {
            get {
                return ResourceManager.GetString("ErrorDataLoading", resourceCulture);
            }
        }
        
        public static string ErrorDeleteService {
            get {
                return ResourceManager.GetString("ErrorDeleteService", resourceCulture);
            }
        }
        
        public static string ErrorDeleteVehicle {
            get {
                return ResourceManager.GetString("ErrorDeleteVehicle", resourceCulture);
            }
        }
        
        public static string ErrorDeleting {
            get {
                return ResourceManager.GetString("ErrorDeleting", resourceCulture);
            }
        }
        
        public static string ErrorDeletingAbsence {
            get {
                return ResourceManager.GetString("ErrorDeletingAbsence", resourceCulture);
            }
        }
        
        public static string ErrorDeletingAlarm {
            get {
                return ResourceManager.GetString("ErrorDeletingAlarm", resourceCulture);
            }
        }
        
        public static string ErrorDeletingAlert {
            get {
                return ResourceManager.GetString("ErrorDeletingAlert", resourceCulture);
            }
        }
        
        public static string ErrorDeletingArticle {
            get {
                return ResourceManager.GetString("ErrorDeletingArticle", resourceCulture);
            }
        }
        
        public static string ErrorDeletingBreakType {
            get {
                return ResourceManager.GetString("ErrorDeletingBreakType", resourceCulture);
            }
        }
        
        public static string ErrorDeletingDepartment {
            get {
                return ResourceManager.GetString("ErrorDeletingDepartment", resourceCulture);
            }
        }
        
        public static string ErrorDeletingFaces {
            get {
                return ResourceManager.GetString("ErrorDeletingFaces", resourceCulture);
            }
        }
        
        public static string ErrorDeletingFingerprints {
            get {
                return ResourceManager.GetString("ErrorDeletingFingerprints", resourceCulture);
            }
        }
        
        public static string ErrorDeletingGate {
            get {
                return ResourceManager.GetString("ErrorDeletingGate", resourceCulture);
            }
        }
        
        public static string ErrorDeletingHoliday {
            get {
                return ResourceManager.GetString("ErrorDeletingHoliday", resourceCulture);
            }
        }
        
        public static string ErrorDeletingReservation {
            get {
                return ResourceManager.GetString("ErrorDeletingReservation", resourceCulture);
            }
        }
        
        public static string ErrorDeletingRoom {
            get {
                return ResourceManager.GetString("ErrorDeletingRoom", resourceCulture);
            }
        }
        
        public static string ErrorDeletingScaleSequential {
            get {
                return ResourceManager.GetString("ErrorDeletingScaleSequential", resourceCulture);
            }
        }
        
        public static string ErrorDeletingSelectedTheHoliday {
            get {
                return ResourceManager.GetString("ErrorDeletingSelectedTheHoliday", resourceCulture);
            }
        }
        
        public static string ErrorDeletingSpace {
            get {
                return ResourceManager.GetString("ErrorDeletingSpace", resourceCulture);
            }
        }
        
        public static string ErrorDeletingTask {
            get {
                return ResourceManager.GetString("ErrorDeletingTask", resourceCulture);
            }
        }
        
        public static string ErrorDeletingTaskManagementProfile {
            get {
                return ResourceManager.GetString("ErrorDeletingTaskManagementProfile", resourceCulture);
            }
        }
        
        public static string ErrorDeletingTicket {
            get {
                return ResourceManager.GetString("ErrorDeletingTicket", resourceCulture);
            }
        }
        
        public static string ErrorDeletingUnit {
            get {
                return ResourceManager.GetString("ErrorDeletingUnit", resourceCulture);
            }
        }
        
        public static string ErrorDeletingUser {
            get {
                return ResourceManager.GetString("ErrorDeletingUser", resourceCulture);
            }
        }
        
        public static string ErrorDeletingVacation {
            get {
                return ResourceManager.GetString("ErrorDeletingVacation", resourceCulture);
            }
        }
        
        public static string ErrorDeletingWarning {
            get {
                return ResourceManager.GetString("ErrorDeletingWarning", resourceCulture);
            }
        }
        
        public static string ErrorDeviceConnection {
            get {
                return ResourceManager.GetString("ErrorDeviceConnection", resourceCulture);
            }
        }
        
        public static string ErrorDisableEmployee {
            get {
                return ResourceManager.GetString("ErrorDisableEmployee", resourceCulture);
            }
        }
        
        public static string ErrorDoingToUpdateTheVacation {
            get {
                return ResourceManager.GetString("ErrorDoingToUpdateTheVacation", resourceCulture);
            }
        }
        
        public static string ErrorEliminateTolerance {
            get {
                return ResourceManager.GetString("ErrorEliminateTolerance", resourceCulture);
            }
        }
        
        public static string ErrorEnableEmployee {
            get {
                return ResourceManager.GetString("ErrorEnableEmployee", resourceCulture);
            }
        }
        
        public static string ErrorEncryptDatabaseContactSupport {
            get {
                return ResourceManager.GetString("ErrorEncryptDatabaseContactSupport", resourceCulture);
            }
        }
        
        public static string ErrorEndingLocation {
            get {
                return ResourceManager.GetString("ErrorEndingLocation", resourceCulture);
            }
        }
        
        public static string ErrorFoundPleaseContactTheAdministrator {
            get {
                return ResourceManager.GetString("ErrorFoundPleaseContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string ErrorGetFinger {
            get {
                return ResourceManager.GetString("ErrorGetFinger", resourceCulture);
            }
        }
        
        public static string ErrorGettingFingerprintDevice {
            get {
                return ResourceManager.GetString("ErrorGettingFingerprintDevice", resourceCulture);
            }
        }
        
        public static string ErrorImportingFile {
            get {
                return ResourceManager.GetString("ErrorImportingFile", resourceCulture);
            }
        }
        
        public static string ErrorInIdentifyingDeSelectedDailyPlan {
            get {
                return ResourceManager.GetString("ErrorInIdentifyingDeSelectedDailyPlan", resourceCulture);
            }
        }
        
        public static string ErrorInsertCard {
            get {
                return ResourceManager.GetString("ErrorInsertCard", resourceCulture);
            }
        }
        
        public static string ErrorInsertingDataInTheDatabasePleaseContactTheAdministrator {
            get {
                return ResourceManager.GetString("ErrorInsertingDataInTheDatabasePleaseContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string ErrorInsertingTheEmployeesAbsence {
            get {
                return ResourceManager.GetString("ErrorInsertingTheEmployeesAbsence", resourceCulture);
            }
        }
        
        public static string ErrorInsertManualHours {
            get {
                return ResourceManager.GetString("ErrorInsertManualHours", resourceCulture);
            }
        }
        
        public static string ErrorInTheApplicationOfTicketing {
            get {
                return ResourceManager.GetString("ErrorInTheApplicationOfTicketing", resourceCulture);
            }
        }
        
        public static string ErrorLoadingBookingData {
            get {
                return ResourceManager.GetString("ErrorLoadingBookingData", resourceCulture);
            }
        }
        
        public static string ErrorLoadingDataFromSpace {
            get {
                return ResourceManager.GetString("ErrorLoadingDataFromSpace", resourceCulture);
            }
        }
        
        public static string ErrorLoadingDataFromTheRoom {
            get {
                return ResourceManager.GetString("ErrorLoadingDataFromTheRoom", resourceCulture);
            }
        }
        
        public static string ErrorLoadingDirectoryToBackupMakeSureThePathIsCorrect {
            get {
                return ResourceManager.GetString("ErrorLoadingDirectoryToBackupMakeSureThePathIsCorrect", resourceCulture);
            }
        }
        
        public static string ErrorLoadingEmployees {
            get {
                return ResourceManager.GetString("ErrorLoadingEmployees", resourceCulture);
            }
        }
        
        public static string ErrorLoadingEmployeesFileIncoherent {
            get {
                return ResourceManager.GetString("ErrorLoadingEmployeesFileIncoherent", resourceCulture);
            }
        }
        
        public static string ErrorLoadingExcelFile {
            get {
                return ResourceManager.GetString("ErrorLoadingExcelFile", resourceCulture);
            }
        }
        
        public static string ErrorLoadingExistingEmployees {
            get {
                return ResourceManager.GetString("ErrorLoadingExistingEmployees", resourceCulture);
            }
        }
        
        public static string ErrorLoadingExistingEmployeesInAccessTrack {
            get {
                return ResourceManager.GetString("ErrorLoadingExistingEmployeesInAccessTrack", resourceCulture);
            }
        }
        
        public static string ErrorLoadingPreferences {
            get {
                return ResourceManager.GetString("ErrorLoadingPreferences", resourceCulture);
            }
        }
        
        public static string ErrorLoadingSchedules {
            get {
                return ResourceManager.GetString("ErrorLoadingSchedules", resourceCulture);
            }
        }
        
        public static string ErrorLoadingSchedulesPleaseContactTheAdministrator {
            get {
                return ResourceManager.GetString("ErrorLoadingSchedulesPleaseContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string ErrorLoadingTheExistingDepartmentsInNorrerel {
            get {
                return ResourceManager.GetString("ErrorLoadingTheExistingDepartmentsInNorrerel", resourceCulture);
            }
        }
        
        public static string ErrorLoadingTheFileToRestoreMakeSureThePathIsCorrect {
            get {
                return ResourceManager.GetString("ErrorLoadingTheFileToRestoreMakeSureThePathIsCorrect", resourceCulture);
            }
        }
        
        public static string ErrorMakeTheChange {
            get {
                return ResourceManager.GetString("ErrorMakeTheChange", resourceCulture);
            }
        }
        
        public static string ErrorMakingTheChange {
            get {
                return ResourceManager.GetString("ErrorMakingTheChange", resourceCulture);
            }
        }
        
        public static string ErrorModifiedDevice {
            get {
                return ResourceManager.GetString("ErrorModifiedDevice", resourceCulture);
            }
        }
        
        public static string ErrorModifiedHoliday {
            get {
                return ResourceManager.GetString("ErrorModifiedHoliday", resourceCulture);
            }
        }
        
        public static string ErrorOnAddingAuthenticationData {
            get {
                return ResourceManager.GetString("ErrorOnAddingAuthenticationData", resourceCulture);
            }
        }
        
        public static string ErrorOnAddingMovements {
            get {
                return ResourceManager.GetString("ErrorOnAddingMovements", resourceCulture);
            }
        }
        
        public static string ErrorOnAddingRfidCardInformation {
            get {
                return ResourceManager.GetString("ErrorOnAddingRfidCardInformation", resourceCulture);
            }
        }
        
        public static string ErrorOnDeletingTheScale {
            get {
                return ResourceManager.GetString("ErrorOnDeletingTheScale", resourceCulture);
            }
        }
        
        public static string ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber {
            get {
                return ResourceManager.GetString("ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber", resourceCulture);
            }
        }
        
        public static string ErrorOnInsertingEmployeeVacationsWithTheNumber {
            get {
                return ResourceManager.GetString("ErrorOnInsertingEmployeeVacationsWithTheNumber", resourceCulture);
            }
        }
        
        public static string ErrorOnLocatingTheDeviceData {
            get {
                return ResourceManager.GetString("ErrorOnLocatingTheDeviceData", resourceCulture);
            }
        }
        
        public static string ErrorOnSelectingTheDevice {
            get {
                return ResourceManager.GetString("ErrorOnSelectingTheDevice", resourceCulture);
            }
        }
        
        public static string ErrorOnSelectingTheEmployeeOrTheMovementType {
            get {
                return ResourceManager.GetString("ErrorOnSelectingTheEmployeeOrTheMovementType", resourceCulture);
            }
        }
        
        public static string ErrorOnSelectingTheTypeOfMovement {
            get {
                return ResourceManager.GetString("ErrorOnSelectingTheTypeOfMovement", resourceCulture);
            }
        }
        
        public static string ErrorParsingTheDayOfFinalReturn {
            get {
                return ResourceManager.GetString("ErrorParsingTheDayOfFinalReturn", resourceCulture);
            }
        }
        
        public static string ErrorProcessingConfigFile {
            get {
                return ResourceManager.GetString("ErrorProcessingConfigFile", resourceCulture);
            }
        }
        
        public static string ErrorProcessingEnterInfo {
            get {
                return ResourceManager.GetString("ErrorProcessingEnterInfo", resourceCulture);
            }
        }
        
        public static string ErrorProcessingInformation {
            get {
                return ResourceManager.GetString("ErrorProcessingInformation", resourceCulture);
            }
        }
        
        public static string ErrorProcessingOrder {
            get {
                return ResourceManager.GetString("ErrorProcessingOrder", resourceCulture);
            }
        }
        
        public static string ErrorReadingEmployee {
            get {
                return ResourceManager.GetString("ErrorReadingEmployee", resourceCulture);
            }
        }
        
        public static string ErrorReadingFileCheckTheEnteredData {
            get {
                return ResourceManager.GetString("ErrorReadingFileCheckTheEnteredData", resourceCulture);
            }
        }
        
        public static string ErrorReadingGroups {
            get {
                return ResourceManager.GetString("ErrorReadingGroups", resourceCulture);
            }
        }
        
        public static string ErrorReadingServices {
            get {
                return ResourceManager.GetString("ErrorReadingServices", resourceCulture);
            }
        }
        
        public static string ErrorReadingUsers {
            get {
                return ResourceManager.GetString("ErrorReadingUsers", resourceCulture);
            }
        }
        
        public static string ErrorSavingClass {
            get {
                return ResourceManager.GetString("ErrorSavingClass", resourceCulture);
            }
        }
        
        public static string ErrorSavingData {
            get {
                return ResourceManager.GetString("ErrorSavingData", resourceCulture);
            }
        }
        
        public static string ErrorSavingExtraTimeHourTheValueMustBeMultipleAndMinorThan60 {
            get {
                return ResourceManager.GetString("ErrorSavingExtraTimeHourTheValueMustBeMultipleAndMinorThan60", resourceCulture);
            }
        }
        
        public static string ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60 {
            get {
                return ResourceManager.GetString("ErrorSavingExtraTimeTheValueMustBeMultipleAndLessThan60", resourceCulture);
            }
        }
        
        public static string ErrorSavingPreference {
            get {
                return ResourceManager.GetString("ErrorSavingPreference", resourceCulture);
            }
        }
        
        public static string ErrorSelectingAvailableParametersInDatabase {
            get {
                return ResourceManager.GetString("ErrorSelectingAvailableParametersInDatabase", resourceCulture);
            }
        }
        
        public static string ErrorSelectingTheDatabaseParametersAvailable {
            get {
                return ResourceManager.GetString("ErrorSelectingTheDatabaseParametersAvailable", resourceCulture);
            }
        }
        
        public static string ErrorSelectProfile {
            get {
                return ResourceManager.GetString("ErrorSelectProfile", resourceCulture);
            }
        }
        
        public static string ErrorSelectTheImage {
            get {
                return ResourceManager.GetString("ErrorSelectTheImage", resourceCulture);
            }
        }
        
        public static string ErrorSendingEmailCheckTheDataEntered {
            get {
                return ResourceManager.GetString("ErrorSendingEmailCheckTheDataEntered", resourceCulture);
            }
        }
        
        public static string ErrorSendingInformationToWebservice {
            get {
                return ResourceManager.GetString("ErrorSendingInformationToWebservice", resourceCulture);
            }
        }
        
        public static string ErrorSendingOfflineMoviment {
            get {
                return ResourceManager.GetString("ErrorSendingOfflineMoviment", resourceCulture);
            }
        }
        
        public static string ErrorsInConversionOfEmployeeNumberCheckTheEmployeeNumberColumn {
            get {
                return ResourceManager.GetString("ErrorsInConversionOfEmployeeNumberCheckTheEmployeeNumberColumn", resourceCulture);
            }
        }
        
        public static string ErrorState {
            get {
                return ResourceManager.GetString("ErrorState", resourceCulture);
            }
        }
        
        public static string ErrorTheInsertedDataAreNotCorrect {
            get {
                return ResourceManager.GetString("ErrorTheInsertedDataAreNotCorrect", resourceCulture);
            }
        }
        
        public static string ErrorToAddAccessZone {
            get {
                return ResourceManager.GetString("ErrorToAddAccessZone", resourceCulture);
            }
        }
        
        public static string ErrorToAddGroup {
            get {
                return ResourceManager.GetString("ErrorToAddGroup", resourceCulture);
            }
        }
        
        public static string ErrorToAddingNewNationality {
            get {
                return ResourceManager.GetString("ErrorToAddingNewNationality", resourceCulture);
            }
        }
        
        public static string ErrorToAddingTerminal {
            get {
                return ResourceManager.GetString("ErrorToAddingTerminal", resourceCulture);
            }
        }
        
        public static string ErrorToAssociateSkillsToServe {
            get {
                return ResourceManager.GetString("ErrorToAssociateSkillsToServe", resourceCulture);
            }
        }
        
        public static string ErrorToChangeNationality {
            get {
                return ResourceManager.GetString("ErrorToChangeNationality", resourceCulture);
            }
        }
        
        public static string ErrorToChangeProfile {
            get {
                return ResourceManager.GetString("ErrorToChangeProfile", resourceCulture);
            }
        }
        
        public static string ErrorToChangeTheAbsenceReason {
            get {
                return ResourceManager.GetString("ErrorToChangeTheAbsenceReason", resourceCulture);
            }
        }
        
        public static string ErrorToChangeTheGroup {
            get {
                return ResourceManager.GetString("ErrorToChangeTheGroup", resourceCulture);
            }
        }
        
        public static string ErrorToComunicationWithDevice {
            get {
                return ResourceManager.GetString("ErrorToComunicationWithDevice", resourceCulture);
            }
        }
        
        public static string ErrorToDeletData {
            get {
                return ResourceManager.GetString("ErrorToDeletData", resourceCulture);
            }
        }
        
        public static string ErrorToDeleteEmployee {
            get {
                return ResourceManager.GetString("ErrorToDeleteEmployee", resourceCulture);
            }
        }
        
        public static string ErrorToDeleteTheGroup {
            get {
                return ResourceManager.GetString("ErrorToDeleteTheGroup", resourceCulture);
            }
        }
        
        public static string ErrorToInsertUserNumber {
            get {
                return ResourceManager.GetString("ErrorToInsertUserNumber", resourceCulture);
            }
        }
        
        public static string ErrorToLoadingFile {
            get {
                return ResourceManager.GetString("ErrorToLoadingFile", resourceCulture);
            }
        }
        
        public static string ErrorUpdateBuzzer {
            get {
                return ResourceManager.GetString("ErrorUpdateBuzzer", resourceCulture);
            }
        }
        
        public static string ErrorUpdateProfile {
            get {
                return ResourceManager.GetString("ErrorUpdateProfile", resourceCulture);
            }
        }
        
        public static string ErrorUpdateRoute {
            get {
                return ResourceManager.GetString("ErrorUpdateRoute", resourceCulture);
            }
        }
        
        public static string ErrorUpdateService {
            get {
                return ResourceManager.GetString("ErrorUpdateService", resourceCulture);
            }
        }
        
        public static string ErrorUpdateServices {
            get {
                return ResourceManager.GetString("ErrorUpdateServices", resourceCulture);
            }
        }
        
        public static string ErrorUpdateTask {
            get {
                return ResourceManager.GetString("ErrorUpdateTask", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingAbsence {
            get {
                return ResourceManager.GetString("ErrorUpdatingAbsence", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingAlert {
            get {
                return ResourceManager.GetString("ErrorUpdatingAlert", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingData {
            get {
                return ResourceManager.GetString("ErrorUpdatingData", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingInitials {
            get {
                return ResourceManager.GetString("ErrorUpdatingInitials", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingMachine {
            get {
                return ResourceManager.GetString("ErrorUpdatingMachine", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingPublicHoliday {
            get {
                return ResourceManager.GetString("ErrorUpdatingPublicHoliday", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingReason {
            get {
                return ResourceManager.GetString("ErrorUpdatingReason", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingReservationCheckTheEnteredFields {
            get {
                return ResourceManager.GetString("ErrorUpdatingReservationCheckTheEnteredFields", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingRfidCardInformation {
            get {
                return ResourceManager.GetString("ErrorUpdatingRfidCardInformation", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingSector {
            get {
                return ResourceManager.GetString("ErrorUpdatingSector", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingService {
            get {
                return ResourceManager.GetString("ErrorUpdatingService", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingTaskManagementProfile {
            get {
                return ResourceManager.GetString("ErrorUpdatingTaskManagementProfile", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingTheAbsenceOfTheEmployee {
            get {
                return ResourceManager.GetString("ErrorUpdatingTheAbsenceOfTheEmployee", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingTheUsersScheduleInTerminal {
            get {
                return ResourceManager.GetString("ErrorUpdatingTheUsersScheduleInTerminal", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingUnit {
            get {
                return ResourceManager.GetString("ErrorUpdatingUnit", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingUser {
            get {
                return ResourceManager.GetString("ErrorUpdatingUser", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingUserPassword {
            get {
                return ResourceManager.GetString("ErrorUpdatingUserPassword", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingVacation {
            get {
                return ResourceManager.GetString("ErrorUpdatingVacation", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingVacationsOfTheEmployeeNumber {
            get {
                return ResourceManager.GetString("ErrorUpdatingVacationsOfTheEmployeeNumber", resourceCulture);
            }
        }
        
        public static string ErrorWhenAddingNewAcademicQualifications {
            get {
                return ResourceManager.GetString("ErrorWhenAddingNewAcademicQualifications", resourceCulture);
            }
        }
        
        public static string ErrorWhenAddingNewCity {
            get {
                return ResourceManager.GetString("ErrorWhenAddingNewCity", resourceCulture);
            }
        }
        
        public static string ErrorWhenAddingNewCountry {
            get {
                return ResourceManager.GetString("ErrorWhenAddingNewCountry", resourceCulture);
            }
        }
        
        public static string ErrorWhenAddingNewNationality {
            get {
                return ResourceManager.GetString("ErrorWhenAddingNewNationality", resourceCulture);
            }
        }
    }
}
