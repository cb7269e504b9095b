namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        
        public static string ImportMovementsFromTaskManagementDashboard {
            get {
                return ResourceManager.GetString("ImportMovementsFromTaskManagementDashboard", resourceCulture);
            }
        }
        
        public static string ImportOfSchedules {
            get {
                return ResourceManager.GetString("ImportOfSchedules", resourceCulture);
            }
        }
        
        public static string ImportOfStaff {
            get {
                return ResourceManager.GetString("ImportOfStaff", resourceCulture);
            }
        }
        
        public static string ImportPalms {
            get {
                return ResourceManager.GetString("ImportPalms", resourceCulture);
            }
        }
        
        public static string ImportPlansDaily {
            get {
                return ResourceManager.GetString("ImportPlansDaily", resourceCulture);
            }
        }
        
        public static string ImportReasons {
            get {
                return ResourceManager.GetString("ImportReasons", resourceCulture);
            }
        }
        
        public static string ImportReasonsIntegration {
            get {
                return ResourceManager.GetString("ImportReasonsIntegration", resourceCulture);
            }
        }
        
        public static string ImportScalesFromAccess {
            get {
                return ResourceManager.GetString("ImportScalesFromAccess", resourceCulture);
            }
        }
        
        public static string ImportScalesIntegration {
            get {
                return ResourceManager.GetString("ImportScalesIntegration", resourceCulture);
            }
        }
        
        public static string ImportSchedules {
            get {
                return ResourceManager.GetString("ImportSchedules", resourceCulture);
            }
        }
        
        public static string ImportSchedulesIntegration {
            get {
                return ResourceManager.GetString("ImportSchedulesIntegration", resourceCulture);
            }
        }
        
        public static string ImportSel {
            get {
                return ResourceManager.GetString("ImportSel", resourceCulture);
            }
        }
        
        public static string ImportSelected {
            get {
                return ResourceManager.GetString("ImportSelected", resourceCulture);
            }
        }
        
        public static string ImportSelectedMovementsToTheApplicationIfThereAreAlreadyMovesWithinTheRangeBetweenMinimumPicagensOrAlreadyExistingMovementsWithTheSameDateTheyWillNotBeIgnored {
            get {
                return ResourceManager.GetString("ImportSelectedMovementsToTheApplicationIfThereAreAlreadyMovesWithinTheRangeBetwe" +
                        "enMinimumPicagensOrAlreadyExistingMovementsWithTheSameDateTheyWillNotBeIgnored", resourceCulture);
            }
        }
        
        public static string ImportsExports {
            get {
                return ResourceManager.GetString("ImportsExports", resourceCulture);
            }
        }
        
        public static string ImportToExcelSampleFileDownloadInfo {
            get {
                return ResourceManager.GetString("ImportToExcelSampleFileDownloadInfo", resourceCulture);
            }
        }
        
        public static string ImportUsersDevice {
            get {
                return ResourceManager.GetString("ImportUsersDevice", resourceCulture);
            }
        }
        
        public static string ImportUsersProcessStart {
            get {
                return ResourceManager.GetString("ImportUsersProcessStart", resourceCulture);
            }
        }
        
        public static string ImportUsersUploadFailed {
            get {
                return ResourceManager.GetString("ImportUsersUploadFailed", resourceCulture);
            }
        }
        
        public static string ImportVacation {
            get {
                return ResourceManager.GetString("ImportVacation", resourceCulture);
            }
        }
        
        public static string ImportVacations {
            get {
                return ResourceManager.GetString("ImportVacations", resourceCulture);
            }
        }
        
        public static string ImportWorkPlans {
            get {
                return ResourceManager.GetString("ImportWorkPlans", resourceCulture);
            }
        }
        
        public static string ImpossibleToAddAbsencesOrVacations {
            get {
                return ResourceManager.GetString("ImpossibleToAddAbsencesOrVacations", resourceCulture);
            }
        }
        
        public static string ImpossibleToApplySequenceTheNumberOfAccordingDayOptionsIs0 {
            get {
                return ResourceManager.GetString("ImpossibleToApplySequenceTheNumberOfAccordingDayOptionsIs0", resourceCulture);
            }
        }
        
        public static string ImpossibleToIdentify {
            get {
                return ResourceManager.GetString("ImpossibleToIdentify", resourceCulture);
            }
        }
        
        public static string Impress {
            get {
                return ResourceManager.GetString("Impress", resourceCulture);
            }
        }
        
        public static string In {
            get {
                return ResourceManager.GetString("In", resourceCulture);
            }
        }
        
        public static string InAbsence {
            get {
                return ResourceManager.GetString("InAbsence", resourceCulture);
            }
        }
        
        public static string InAbsencesAlwaysChooseOptionOneByOne {
            get {
                return ResourceManager.GetString("InAbsencesAlwaysChooseOptionOneByOne", resourceCulture);
            }
        }
        
        public static string Inactivate {
            get {
                return ResourceManager.GetString("Inactivate", resourceCulture);
            }
        }
        
        public static string InactivateEmployee {
            get {
                return ResourceManager.GetString("InactivateEmployee", resourceCulture);
            }
        }
        
        public static string InativeM {
            get {
                return ResourceManager.GetString("InativeM", resourceCulture);
            }
        }
        
        public static string InativeTasks {
            get {
                return ResourceManager.GetString("InativeTasks", resourceCulture);
            }
        }
        
        public static string InbioSettings {
            get {
                return ResourceManager.GetString("InbioSettings", resourceCulture);
            }
        }
        
        public static string InCarryingOutThisOperationWillChangeTheScalesAlreadySetToContinue {
            get {
                return ResourceManager.GetString("InCarryingOutThisOperationWillChangeTheScalesAlreadySetToContinue", resourceCulture);
            }
        }
        
        public static string Incidence {
            get {
                return ResourceManager.GetString("Incidence", resourceCulture);
            }
        }
        
        public static string IncludeInGenerationScales {
            get {
                return ResourceManager.GetString("IncludeInGenerationScales", resourceCulture);
            }
        }
        
        public static string IncludesOvertime {
            get {
                return ResourceManager.GetString("IncludesOvertime", resourceCulture);
            }
        }
        
        public static string IncludeVisitors {
            get {
                return ResourceManager.GetString("IncludeVisitors", resourceCulture);
            }
        }
        
        public static string IncoherentFingerprints {
            get {
                return ResourceManager.GetString("IncoherentFingerprints", resourceCulture);
            }
        }
        
        public static string Income {
            get {
                return ResourceManager.GetString("Income", resourceCulture);
            }
        }
        
        public static string IncomeStatistics {
            get {
                return ResourceManager.GetString("IncomeStatistics", resourceCulture);
            }
        }
        
        public static string IncomeTax {
            get {
                return ResourceManager.GetString("IncomeTax", resourceCulture);
            }
        }
        
        public static string IncomeWithAmount {
            get {
                return ResourceManager.GetString("IncomeWithAmount", resourceCulture);
            }
        }
        
        public static string Incomplete {
            get {
                return ResourceManager.GetString("Incomplete", resourceCulture);
            }
        }
        
        public static string Inconsistencies {
            get {
                return ResourceManager.GetString("Inconsistencies", resourceCulture);
            }
        }
        
        public static string InconsistentDataContactTheAdministrator {
            get {
                return ResourceManager.GetString("InconsistentDataContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string IncorrectCaptchaAnswer {
            get {
                return ResourceManager.GetString("IncorrectCaptchaAnswer", resourceCulture);
            }
        }
        
        public static string IncorrectImageFormat {
            get {
                return ResourceManager.GetString("IncorrectImageFormat", resourceCulture);
            }
        }
        
        public static string IncorrectPassword {
            get {
                return ResourceManager.GetString("IncorrectPassword", resourceCulture);
            }
        }
        
        public static string IncreaseOrDecreaseThePrintOnThePercentageOfYourCurrentSize {
            get {
                return ResourceManager.GetString("IncreaseOrDecreaseThePrintOnThePercentageOfYourCurrentSize", resourceCulture);
            }
        }
        
        public static string Indefinite {
            get {
                return ResourceManager.GetString("Indefinite", resourceCulture);
            }
        }
        
        public static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }
        
        public static string IndexValue {
            get {
                return ResourceManager.GetString("IndexValue", resourceCulture);
            }
        }
        
        public static string IndicatesTheDatabaseConnectionStatus {
            get {
                return ResourceManager.GetString("IndicatesTheDatabaseConnectionStatus", resourceCulture);
            }
        }
        
        public static string IndicatesTheGprsServerStatusThatSListeningTheMovementsFromTheDevices {
            get {
                return ResourceManager.GetString("IndicatesTheGprsServerStatusThatSListeningTheMovementsFromTheDevices", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherThisCombinationOfSensorsWillMonitorTheCapacityOfTheLocation {
            get {
                return ResourceManager.GetString("IndicatesWhetherThisCombinationOfSensorsWillMonitorTheCapacityOfTheLocation", resourceCulture);
            }
        }
        
        public static string Indifferent {
            get {
                return ResourceManager.GetString("Indifferent", resourceCulture);
            }
        }
        
        public static string Individual {
            get {
                return ResourceManager.GetString("Individual", resourceCulture);
            }
        }
        
        public static string IndividualDetails {
            get {
                return ResourceManager.GetString("IndividualDetails", resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        public static string InfoAbsence {
            get {
                return ResourceManager.GetString("InfoAbsence", resourceCulture);
            }
        }
        
        public static string InfoMovements {
            get {
                return ResourceManager.GetString("InfoMovements", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InformationDay {
            get {
                return ResourceManager.GetString("InformationDay", resourceCulture);
            }
        }
        
        public static string InformationRhv {
            get {
                return ResourceManager.GetString("InformationRhv", resourceCulture);
            }
        }
        
        public static string Informations {
            get {
                return ResourceManager.GetString("Informations", resourceCulture);
            }
        }
        
        public static string InformationSavedDatabase {
            get {
                return ResourceManager.GetString("InformationSavedDatabase", resourceCulture);
            }
        }
        
        public static string InformationSavedDbServiceRestart {
            get {
                return ResourceManager.GetString("InformationSavedDbServiceRestart", resourceCulture);
            }
        }
        
        public static string InformationSentToWebservice {
            get {
                return ResourceManager.GetString("InformationSentToWebservice", resourceCulture);
            }
        }
        
        public static string InfoSavedBD {
            get {
                return ResourceManager.GetString("InfoSavedBD", resourceCulture);
            }
        }
        
        public static string InfosMulti {
            get {
                return ResourceManager.GetString("InfosMulti", resourceCulture);
            }
        }
        
        public static string IngecomSettings {
            get {
                return ResourceManager.GetString("IngecomSettings", resourceCulture);
            }
        }
        
        public static string Iniciative {
            get {
                return ResourceManager.GetString("Iniciative", resourceCulture);
            }
        }
        
        public static string InitialisingParameters {
            get {
                return ResourceManager.GetString("InitialisingParameters", resourceCulture);
            }
        }
        
        public static string InitialisingSoftware {
            get {
                return ResourceManager.GetString("InitialisingSoftware", resourceCulture);
            }
        }
        
        public static string Initials {
            get {
                return ResourceManager.GetString("Initials", resourceCulture);
            }
        }
        
        public static string initials1 {
            get {
                return ResourceManager.GetString("initials1", resourceCulture);
            }
        }
        
        public static string InitialStage {
            get {
                return ResourceManager.GetString("InitialStage", resourceCulture);
            }
        }
        
        public static string InitialWorkYear {
            get {
                return ResourceManager.GetString("InitialWorkYear", resourceCulture);
            }
        }
        
        public static string InitialWorkYearInfo {
            get {
                return ResourceManager.GetString("InitialWorkYearInfo", resourceCulture);
            }
        }
        
        public static string InitiateProcessRecalData {
            get {
                return ResourceManager.GetString("InitiateProcessRecalData", resourceCulture);
            }
        }
        
        public static string InMakingThisChangeCanChangeTheHistoryOfTheApplicationWantToContinue {
            get {
                return ResourceManager.GetString("InMakingThisChangeCanChangeTheHistoryOfTheApplicationWantToContinue", resourceCulture);
            }
        }
        
        public static string InMomentIsntPossibleToAddDocumentTryAgain {
            get {
                return ResourceManager.GetString("InMomentIsntPossibleToAddDocumentTryAgain", resourceCulture);
            }
        }
        
        public static string InMomentIsntPossibleToDeleteDocumentTryAgain {
            get {
                return ResourceManager.GetString("InMomentIsntPossibleToDeleteDocumentTryAgain", resourceCulture);
            }
        }
        
        public static string InOut {
            get {
                return ResourceManager.GetString("InOut", resourceCulture);
            }
        }
        
        public static string InputAndOutputTolerances {
            get {
                return ResourceManager.GetString("InputAndOutputTolerances", resourceCulture);
            }
        }
        
        public static string InputOutputExisting {
            get {
                return ResourceManager.GetString("InputOutputExisting", resourceCulture);
            }
        }
        
        public static string InputPoint {
            get {
                return ResourceManager.GetString("InputPoint", resourceCulture);
            }
        }
        
        public static string InputTolerance {
            get {
                return ResourceManager.GetString("InputTolerance", resourceCulture);
            }
        }
        
        public static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        public static string InsertBalance {
            get {
                return ResourceManager.GetString("InsertBalance", resourceCulture);
            }
        }
        
        public static string InsertedTolerances {
            get {
                return ResourceManager.GetString("InsertedTolerances", resourceCulture);
            }
        }
        
        public static string InsertService {
            get {
                return ResourceManager.GetString("InsertService", resourceCulture);
            }
        }
        
        public static string Instance {
            get {
                return ResourceManager.GetString("Instance", resourceCulture);
            }
        }
        
        public static string InsuranceCompany {
            get {
                return ResourceManager.GetString("InsuranceCompany", resourceCulture);
            }
        }
        
        public static string InsuranceEndDate {
            get {
                return ResourceManager.GetString("InsuranceEndDate", resourceCulture);
            }
        }
        
        public static string InsuranceStartDate {
            get {
                return ResourceManager.GetString("InsuranceStartDate", resourceCulture);
            }
        }
        
        public static string Integration {
            get {
                return ResourceManager.GetString("Integration", resourceCulture);
            }
        }
        
        public static string IntegrationDevice {
            get {
                return ResourceManager.GetString("IntegrationDevice", resourceCulture);
            }
        }
        
        public static string Interlock {
            get {
                return ResourceManager.GetString("Interlock", resourceCulture);
            }
        }
        
        public static string InternalCardNumberNotNegative {
            get {
                return ResourceManager.GetString("InternalCardNumberNotNegative", resourceCulture);
            }
        }
        
        public static string InternalCardNumberNumeric {
            get {
                return ResourceManager.GetString("InternalCardNumberNumeric", resourceCulture);
            }
        }
        
        public static string InternalNo {
            get {
                return ResourceManager.GetString("InternalNo", resourceCulture);
            }
        }
        
        public static string InternalNumber {
            get {
                return ResourceManager.GetString("InternalNumber", resourceCulture);
            }
        }
        
        public static string InternalRef {
            get {
                return ResourceManager.GetString("InternalRef", resourceCulture);
            }
        }
        
        public static string IntervalCode {
            get {
                return ResourceManager.GetString("IntervalCode", resourceCulture);
            }
        }
        
        public static string InTotalThereIs {
            get {
                return ResourceManager.GetString("InTotalThereIs", resourceCulture);
            }
        }
        
        public static string IntroduceAValidEMail {
            get {
                return ResourceManager.GetString("IntroduceAValidEMail", resourceCulture);
            }
        }
        
        public static string IntroduceName {
            get {
                return ResourceManager.GetString("IntroduceName", resourceCulture);
            }
        }
        
        public static string IntroduceNumber {
            get {
                return ResourceManager.GetString("IntroduceNumber", resourceCulture);
            }
        }
        
        public static string IntroduceVisitingHours {
            get {
                return ResourceManager.GetString("IntroduceVisitingHours", resourceCulture);
            }
        }
        
        public static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", resourceCulture);
            }
        }
        
        public static string InvalidateAttendanceSheet {
            get {
                return ResourceManager.GetString("InvalidateAttendanceSheet", resourceCulture);
            }
        }
        
        public static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }
        
        public static string InvalidEmailAddress {
            get {
                return ResourceManager.GetString("InvalidEmailAddress", resourceCulture);
            }
        }
        
        public static string InvalidEmailConfirmationCode {
            get {
                return ResourceManager.GetString("InvalidEmailConfirmationCode", resourceCulture);
            }
        }
        
        public static string InvalidEmailConfirmationCode_Detail {
            get {
                return ResourceManager.GetString("InvalidEmailConfirmationCode_Detail", resourceCulture);
            }
        }
        
        public static string InvalidFeaturesWarning {
            get {
                return ResourceManager.GetString("InvalidFeaturesWarning", resourceCulture);
            }
        }
        
        public static string InvalidFormMessage {
            get {
                return ResourceManager.GetString("InvalidFormMessage", resourceCulture);
            }
        }
        
        public static string InvalidPasswordResetCode {
            get {
                return ResourceManager.GetString("InvalidPasswordResetCode", resourceCulture);
            }
        }
        
        public static string InvalidPasswordResetCode_Detail {
            get {
                return ResourceManager.GetString("InvalidPasswordResetCode_Detail", resourceCulture);
            }
        }
        
        public static string InvalidPattern {
            get {
                return ResourceManager.GetString("InvalidPattern", resourceCulture);
            }
        }
        
        public static string InvalidPhoneNumber {
            get {
                return ResourceManager.GetString("InvalidPhoneNumber", resourceCulture);
            }
        }
        
        public static string InvalidRegularExpression {
            get {
                return ResourceManager.GetString("InvalidRegularExpression", resourceCulture);
            }
        }
        
        public static string InvalidSecurityCode {
            get {
                return ResourceManager.GetString("InvalidSecurityCode", resourceCulture);
            }
        }
        
        public static string InvalidUserImports {
            get {
                return ResourceManager.GetString("InvalidUserImports", resourceCulture);
            }
        }
        
        public static string InvalidUserNameOrEmailAddress {
            get {
                return ResourceManager.GetString("InvalidUserNameOrEmailAddress", resourceCulture);
            }
        }
        
        public static string InvalidUserNameOrPassword {
            get {
                return ResourceManager.GetString("InvalidUserNameOrPassword", resourceCulture);
            }
        }
        
        public static string InvertBytes {
            get {
                return ResourceManager.GetString("InvertBytes", resourceCulture);
            }
        }
        
        public static string InvlalidLanguageCode {
            get {
                return ResourceManager.GetString("InvlalidLanguageCode", resourceCulture);
            }
        }
        
        public static string Invoice {
            get {
                return ResourceManager.GetString("Invoice", resourceCulture);
            }
        }
        
        public static string InvoiceInfoIsMissingOrNotCompleted {
            get {
                return ResourceManager.GetString("InvoiceInfoIsMissingOrNotCompleted", resourceCulture);
            }
        }
        
        public static string InvoiceInformation {
            get {
                return ResourceManager.GetString("InvoiceInformation", resourceCulture);
            }
        }
        
        public static string InvoiceNo {
            get {
                return ResourceManager.GetString("InvoiceNo", resourceCulture);
            }
        }
        
        public static string InvoiceTo {
            get {
                return ResourceManager.GetString("InvoiceTo", resourceCulture);
            }
        }
        
        public static string IpAddress {
            get {
                return ResourceManager.GetString("IpAddress", resourceCulture);
            }
        }
        
        public static string IpAdress {
            get {
                return ResourceManager.GetString("IpAdress", resourceCulture);
            }
        }
        
        public static string IpModify {
            get {
                return ResourceManager.GetString("IpModify", resourceCulture);
            }
        }
        
        public static string IpServer {
            get {
                return ResourceManager.GetString("IpServer", resourceCulture);
            }
        }
        
        public static string IpServerInfo {
            get {
                return ResourceManager.GetString("IpServerInfo", resourceCulture);
            }
        }
        
        public static string IpToConnect {
            get {
                return ResourceManager.GetString("IpToConnect", resourceCulture);
            }
        }
        
        public static string IsBetweenGapValueNdoYouWantImportThisMovement {
            get {
                return ResourceManager.GetString("IsBetweenGapValueNdoYouWantImportThisMovement", resourceCulture);
            }
        }
        
        public static string IScheduledMyVacationPleaseConfirmTheSituation {
            get {
                return ResourceManager.GetString("IScheduledMyVacationPleaseConfirmTheSituation", resourceCulture);
            }
        }
        
        public static string IsCookieConsentEnabled {
            get {
                return ResourceManager.GetString("IsCookieConsentEnabled", resourceCulture);
            }
        }
        
        public static string IsDisabled {
            get {
                return ResourceManager.GetString("IsDisabled", resourceCulture);
            }
        }
        
        public static string IsEmailVerificationEnabled {
            get {
                return ResourceManager.GetString("IsEmailVerificationEnabled", resourceCulture);
            }
        }
        
        public static string IsEnabled {
            get {
                return ResourceManager.GetString("IsEnabled", resourceCulture);
            }
        }
        
        public static string IsGoogleAuthenticatorEnabled {
            get {
                return ResourceManager.GetString("IsGoogleAuthenticatorEnabled", resourceCulture);
            }
        }
        
        public static string IsHolidayOnTheSelectedDay {
            get {
                return ResourceManager.GetString("IsHolidayOnTheSelectedDay", resourceCulture);
            }
        }
        
        public static string IsInTrialPeriod {
            get {
                return ResourceManager.GetString("IsInTrialPeriod", resourceCulture);
            }
        }
        
        public static string IsLockoutEnabled {
            get {
                return ResourceManager.GetString("IsLockoutEnabled", resourceCulture);
            }
        }
        
        public static string IsLockoutEnabled_Hint {
            get {
                return ResourceManager.GetString("IsLockoutEnabled_Hint", resourceCulture);
            }
        }
        
        public static string IsNotPossibleToDeleteADeviceThatAlreadyContainsAssociatedMovementsNWeRecomendThatYouDeactivateTheDeviceInsteadOfDeletingIt {
            get {
                return ResourceManager.GetString("IsNotPossibleToDeleteADeviceThatAlreadyContainsAssociatedMovementsNWeRecomendTha" +
                        "tYouDeactivateTheDeviceInsteadOfDeletingIt", resourceCulture);
            }
        }
        
        public static string IsNotPossibleToDeleteADeviceThatAlreadyContainsAssociatedMovementsWeRecomendThatYouDeactivateTheDeviceInsteadOfDeletingIt {
            get {
                return ResourceManager.GetString("IsNotPossibleToDeleteADeviceThatAlreadyContainsAssociatedMovementsWeRecomendTha" +
                        "tYouDeactivateTheDeviceInsteadOfDeletingIt", resourceCulture);
            }
        }
        
        public static string IsPaused {
            get {
                return ResourceManager.GetString("IsPaused", resourceCulture);
            }
        }
        
        public static string IsQuickThemeSelectEnabled {
            get {
                return ResourceManager.GetString("IsQuickThemeSelectEnabled", resourceCulture);
            }
        }
        
        public static string IsSessionTimeOutEnabled {
            get {
                return ResourceManager.GetString("IsSessionTimeOutEnabled", resourceCulture);
            }
        }
        
        public static string IsSmsVerificationEnabled {
            get {
                return ResourceManager.GetString("IsSmsVerificationEnabled", resourceCulture);
            }
        }
        
        public static string IsTrialActive {
            get {
                return ResourceManager.GetString("IsTrialActive", resourceCulture);
            }
        }
        
        public static string IsTwoFactorEnabled {
            get {
                return ResourceManager.GetString("IsTwoFactorEnabled", resourceCulture);
            }
        }
        
        public static string ItAlreadyHasAMovementInThePeriodOfTolerance {
            get {
                return ResourceManager.GetString("ItAlreadyHasAMovementInThePeriodOfTolerance", resourceCulture);
            }
        }
        
        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        public static string ItHasNoApplicationAccessPermissions {
            get {
                return ResourceManager.GetString("ItHasNoApplicationAccessPermissions", resourceCulture);
            }
        }
        
        public static string ItHasRemainingXDays {
            get {
                return ResourceManager.GetString("ItHasRemainingXDays", resourceCulture);
            }
        }
        
        public static string ItHasXSelectedDays {
            get {
                return ResourceManager.GetString("ItHasXSelectedDays", resourceCulture);
            }
        }
        
        public static string ItIsMandatoryForTheEmployeeToChooseTheTypeAndQuantityInTheRequisitionOfMaterial {
            get {
                return ResourceManager.GetString("ItIsMandatoryForTheEmployeeToChooseTheTypeAndQuantityInTheRequisitionOfMaterial", resourceCulture);
            }
        }
        
        public static string ItIsNoLongerPossibleToMakeReservationsForThisSpace {
            get {
                return ResourceManager.GetString("ItIsNoLongerPossibleToMakeReservationsForThisSpace", resourceCulture);
            }
        }
        
        public static string ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime {
            get {
                return ResourceManager.GetString("ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToAddMoreHoursPerWeekTheLimitWasHit50TimesWeRecommendThatYouActivateAndEditOldTimesWeekly {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToAddMoreHoursPerWeekTheLimitWasHit50TimesWeRecommendThatYouActiv" +
                        "ateAndEditOldTimesWeekly", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarning {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToAddTheWarningBecauseNoServiceIsNotAssociatedWithTheCreatedWarni" +
                        "ng", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToApplyTheNewAccessSettingsInTheTerminal {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToApplyTheNewAccessSettingsInTheTerminal", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToAssociateMoreThanOneGroupToVisitorsOnlyTerminalsAreSynchronizedToTheFirstSelected {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToAssociateMoreThanOneGroupToVisitorsOnlyTerminalsAreSynchronized" +
                        "ToTheFirstSelected", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToConnectTryAgainLater {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToConnectTryAgainLater", resourceCulture);
            }
        }
        
        public static string ItIsNotPossibleToDeleteAssignedTimesThroughAWeeklyScheduleEditOrCreateANewWeeklyPlanAndAssociateItWithTheGroupOrUsers {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToDeleteAssignedTimesThroughAWeeklyScheduleEditOrCreateANewWeekl" +
                        "yPlanAndAssociateItWithTheGroupOrUsers", resourceCulture);
            }
        }
        
        public static string ItIsntPossibleDeleteATerminalToWhichAreAlreadyAssociatedMovementsWeRecommendThatYouDisableTerminal {
            get {
                return ResourceManager.GetString("ItIsntPossibleDeleteATerminalToWhichAreAlreadyAssociatedMovementsWeRecommendThat" +
                        "YouDisableTerminal", resourceCulture);
            }
        }
        
        public static string ItIsntPossibleToEraseTimesForTheCurrentDayOrPreviousDay {
            get {
                return ResourceManager.GetString("ItIsntPossibleToEraseTimesForTheCurrentDayOrPreviousDay", resourceCulture);
            }
        }
        
        public static string ItIsntPossibleToRegisterPrintingProbablyTheUserNo {
            get {
                return ResourceManager.GetString("ItIsntPossibleToRegisterPrintingProbablyTheUserNo", resourceCulture);
            }
        }
        
        public static string ItsNotPossbileToApplyTheNewSettingToTheTerminal {
            get {
                return ResourceManager.GetString("ItsNotPossbileToApplyTheNewSettingToTheTerminal", resourceCulture);
            }
        }
        
        public static string ItSNotPossibleToConnectWithTheDevice {
            get {
                return ResourceManager.GetString("ItSNotPossibleToConnectWithTheDevice", resourceCulture);
            }
        }
        
        public static string ItsNotPossibleToPrintTheInformationThatIsOnScreen {
            get {
                return ResourceManager.GetString("ItsNotPossibleToPrintTheInformationThatIsOnScreen", resourceCulture);
            }
        }
        
        public static string ItWasNotPossibleToCommunicateWithTheEnteredDatabaseCheckDataOrConfiguration {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToCommunicateWithTheEnteredDatabaseCheckDataOrConfiguration", resourceCulture);
            }
        }
        
        public static string ItWasNotPossibleToOpenTheDoor0 {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToOpenTheDoor0", resourceCulture);
            }
        }
        
        public static string ItWasntConnectPossibleToTheFollowingTerminals {
            get {
                return ResourceManager.GetString("ItWasntConnectPossibleToTheFollowingTerminals", resourceCulture);
            }
        }
        
        public static string ItWasntPossibleToAssociateTheAccessScheduleToUserPleaseContactTheAdministrator {
            get {
                return ResourceManager.GetString("ItWasntPossibleToAssociateTheAccessScheduleToUserPleaseContactTheAdministrator", resourceCulture);
            }
        }
        
        public static string ItWillBeNecessaryToPresentTheRespectiveProofInTheHumanResourcesToValidateTheRequestedChanges {
            get {
                return ResourceManager.GetString("ItWillBeNecessaryToPresentTheRespectiveProofInTheHumanResourcesToValidateTheRequ" +
                        "estedChanges", resourceCulture);
            }
        }
        
        public static string IWillChangeTheColorOfTheLine {
            get {
                return ResourceManager.GetString("IWillChangeTheColorOfTheLine", resourceCulture);
            }
        }
        
        public static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        public static string January3 {
            get {
                return ResourceManager.GetString("January3", resourceCulture);
            }
        }
        
        public static string Job {
            get {
                return ResourceManager.GetString("Job", resourceCulture);
            }
        }
        
        public static string JobProfile {
            get {
                return ResourceManager.GetString("JobProfile", resourceCulture);
            }
        }
        
        public static string JoinDate {
            get {
                return ResourceManager.GetString("JoinDate", resourceCulture);
            }
        }
        
        public static string joinDate1 {
            get {
                return ResourceManager.GetString("joinDate1", resourceCulture);
            }
        }
        
        public static string Joindate1CompanyworkyearsYearsOfService {
            get {
                return ResourceManager.GetString("Joindate1CompanyworkyearsYearsOfService", resourceCulture);
            }
        }
        
        public static string JoinDate2 {
            get {
                return ResourceManager.GetString("JoinDate2", resourceCulture);
            }
        }
        
        public static string JoinEmployeesWithDevices {
            get {
                return ResourceManager.GetString("JoinEmployeesWithDevices", resourceCulture);
            }
        }
        
        public static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        public static string July3 {
            get {
                return ResourceManager.GetString("July3", resourceCulture);
            }
        }
        
        public static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        public static string June3 {
            get {
                return ResourceManager.GetString("June3", resourceCulture);
            }
        }
        
        public static string Justification {
            get {
                return ResourceManager.GetString("Justification", resourceCulture);
            }
        }
        
        public static string JustificationAbrev {
            get {
                return ResourceManager.GetString("JustificationAbrev", resourceCulture);
            }
        }
        
        public static string JustificationByTheEmployeeBeforeGoingToApproval {
            get {
                return ResourceManager.GetString("JustificationByTheEmployeeBeforeGoingToApproval", resourceCulture);
            }
        }
    }
}
