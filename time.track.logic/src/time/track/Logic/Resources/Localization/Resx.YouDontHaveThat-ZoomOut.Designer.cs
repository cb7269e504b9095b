namespace time.track.logic.Resources.Localization {
    
    public partial class Resx {
        
        public static string YouDontHaveThatNumberOfVacationsLeft {
            get {
                return ResourceManager.GetString("YouDontHaveThatNumberOfVacationsLeft", resourceCulture);
            }
        }
        
        public static string YouGotAllTheRemainingDays {
            get {
                return ResourceManager.GetString("YouGotAllTheRemainingDays", resourceCulture);
            }
        }
        
        public static string YouHave {
            get {
                return ResourceManager.GetString("YouHave", resourceCulture);
            }
        }
        
        public static string YouHave0Days {
            get {
                return ResourceManager.GetString("YouHave0Days", resourceCulture);
            }
        }
        
        public static string YouHave0TimesChosen {
            get {
                return ResourceManager.GetString("YouHave0TimesChosen", resourceCulture);
            }
        }
        
        public static string YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals {
            get {
                return ResourceManager.GetString("YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals", resourceCulture);
            }
        }
        
        public static string YouHaveApprovedAbsencesForThisDate {
            get {
                return ResourceManager.GetString("YouHaveApprovedAbsencesForThisDate", resourceCulture);
            }
        }
        
        public static string YouHaveChosen0Competence {
            get {
                return ResourceManager.GetString("YouHaveChosen0Competence", resourceCulture);
            }
        }
        
        public static string YouHaveEnteredDoesNotExist {
            get {
                return ResourceManager.GetString("YouHaveEnteredDoesNotExist", resourceCulture);
            }
        }
        
        public static string YouHaveExceededTheNumberOfAttemptsAllowedTheApplicationWillClose {
            get {
                return ResourceManager.GetString("YouHaveExceededTheNumberOfAttemptsAllowedTheApplicationWillClose", resourceCulture);
            }
        }
        
        public static string YouHaveTheLatestVersion {
            get {
                return ResourceManager.GetString("YouHaveTheLatestVersion", resourceCulture);
            }
        }
        
        public static string YouHaveToAskTheExchange {
            get {
                return ResourceManager.GetString("YouHaveToAskTheExchange", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseACategory {
            get {
                return ResourceManager.GetString("YouHaveToChooseACategory", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAContingent {
            get {
                return ResourceManager.GetString("YouHaveToChooseAContingent", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAContract {
            get {
                return ResourceManager.GetString("YouHaveToChooseAContract", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseALineToDelete {
            get {
                return ResourceManager.GetString("YouHaveToChooseALineToDelete", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAPlaceRoom {
            get {
                return ResourceManager.GetString("YouHaveToChooseAPlaceRoom", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAPlaceSpaceOrARoom {
            get {
                return ResourceManager.GetString("YouHaveToChooseAPlaceSpaceOrARoom", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseASequentialScale {
            get {
                return ResourceManager.GetString("YouHaveToChooseASequentialScale", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseASpace {
            get {
                return ResourceManager.GetString("YouHaveToChooseASpace", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseATask {
            get {
                return ResourceManager.GetString("YouHaveToChooseATask", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAUnit {
            get {
                return ResourceManager.GetString("YouHaveToChooseAUnit", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseAVisitor {
            get {
                return ResourceManager.GetString("YouHaveToChooseAVisitor", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseMovesToApprove {
            get {
                return ResourceManager.GetString("YouHaveToChooseMovesToApprove", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseMovesToDelete {
            get {
                return ResourceManager.GetString("YouHaveToChooseMovesToDelete", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheDataToApprove {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheDataToApprove", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheHolidaysToApprove {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheHolidaysToApprove", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheHolidaysToEliminate {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheHolidaysToEliminate", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheReadingDevices {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheReadingDevices", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheStartDate {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheStartDate", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheTaskToFinishFromTheListingBelow {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheTaskToFinishFromTheListingBelow", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheTemplateToAdd {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheTemplateToAdd", resourceCulture);
            }
        }
        
        public static string YouHaveToChooseTheTerminalToAdd {
            get {
                return ResourceManager.GetString("YouHaveToChooseTheTerminalToAdd", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheDeviceBrand {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheDeviceBrand", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheDeviceModel {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheDeviceModel", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheFieldOfTheNewPasswordConfirmation {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheFieldOfTheNewPasswordConfirmation", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheIp {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheIp", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheNameField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNameField", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheNewPasswordField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNewPasswordField", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheNumber {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNumber", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheNumberField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheNumberField", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheOldPasswordField {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheOldPasswordField", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInThePort {
            get {
                return ResourceManager.GetString("YouHaveToFillInThePort", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheQuantityAndWasteFields {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheQuantityAndWasteFields", resourceCulture);
            }
        }
        
        public static string YouHaveToFillInTheSerialNumber {
            get {
                return ResourceManager.GetString("YouHaveToFillInTheSerialNumber", resourceCulture);
            }
        }
        
        public static string YouHaveToFillTheCodeField {
            get {
                return ResourceManager.GetString("YouHaveToFillTheCodeField", resourceCulture);
            }
        }
        
        public static string YouHaveToFillTheNumberOfDays {
            get {
                return ResourceManager.GetString("YouHaveToFillTheNumberOfDays", resourceCulture);
            }
        }
        
        public static string YouHaveToSelectAtLeastOneDay {
            get {
                return ResourceManager.GetString("YouHaveToSelectAtLeastOneDay", resourceCulture);
            }
        }
        
        public static string YouHaveXChosenServices {
            get {
                return ResourceManager.GetString("YouHaveXChosenServices", resourceCulture);
            }
        }
        
        public static string YouHaveXChosenServices1 {
            get {
                return ResourceManager.GetString("YouHaveXChosenServices1", resourceCulture);
            }
        }
        
        public static string YouMustChooseAbsencesToDelete {
            get {
                return ResourceManager.GetString("YouMustChooseAbsencesToDelete", resourceCulture);
            }
        }
        
        public static string YouMustChooseAFirstGroup {
            get {
                return ResourceManager.GetString("YouMustChooseAFirstGroup", resourceCulture);
            }
        }
        
        public static string YouMustChooseAnAlertType {
            get {
                return ResourceManager.GetString("YouMustChooseAnAlertType", resourceCulture);
            }
        }
        
        public static string YouMustChooseAtLeastOneEmployee {
            get {
                return ResourceManager.GetString("YouMustChooseAtLeastOneEmployee", resourceCulture);
            }
        }
        
        public static string YouMustChooseEmployeeEditAdd {
            get {
                return ResourceManager.GetString("YouMustChooseEmployeeEditAdd", resourceCulture);
            }
        }
        
        public static string YouMustChooseLineToEdit {
            get {
                return ResourceManager.GetString("YouMustChooseLineToEdit", resourceCulture);
            }
        }
        
        public static string YouMustChooseOneTurn {
            get {
                return ResourceManager.GetString("YouMustChooseOneTurn", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheAbsencesToApprove {
            get {
                return ResourceManager.GetString("YouMustChooseTheAbsencesToApprove", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheDataToDelete {
            get {
                return ResourceManager.GetString("YouMustChooseTheDataToDelete", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheDatesForTheSelectedTerminal {
            get {
                return ResourceManager.GetString("YouMustChooseTheDatesForTheSelectedTerminal", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheLineToDelete {
            get {
                return ResourceManager.GetString("YouMustChooseTheLineToDelete", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheLineToRestart {
            get {
                return ResourceManager.GetString("YouMustChooseTheLineToRestart", resourceCulture);
            }
        }
        
        public static string YouMustChooseTheOpenCloseDevicesAndTheirRelays {
            get {
                return ResourceManager.GetString("YouMustChooseTheOpenCloseDevicesAndTheirRelays", resourceCulture);
            }
        }
        
        public static string YouMustCompleteAllTheData {
            get {
                return ResourceManager.GetString("YouMustCompleteAllTheData", resourceCulture);
            }
        }
        
        public static string YouMustEnterANumericValueInTheQuantitiesField {
            get {
                return ResourceManager.GetString("YouMustEnterANumericValueInTheQuantitiesField", resourceCulture);
            }
        }
        
        public static string YouMustEnterANumericValueInTheWasteField {
            get {
                return ResourceManager.GetString("YouMustEnterANumericValueInTheWasteField", resourceCulture);
            }
        }
        
        public static string YouMustFillAllFieldsWithValidValues {
            get {
                return ResourceManager.GetString("YouMustFillAllFieldsWithValidValues", resourceCulture);
            }
        }
        
        public static string YouMustFillInThePinField {
            get {
                return ResourceManager.GetString("YouMustFillInThePinField", resourceCulture);
            }
        }
        
        public static string YouMustHaveADescriptionForTolerance {
            get {
                return ResourceManager.GetString("YouMustHaveADescriptionForTolerance", resourceCulture);
            }
        }
        
        public static string YouMustHaveAGeneratedScale {
            get {
                return ResourceManager.GetString("YouMustHaveAGeneratedScale", resourceCulture);
            }
        }
        
        public static string YouMustHaveAllTheFields {
            get {
                return ResourceManager.GetString("YouMustHaveAllTheFields", resourceCulture);
            }
        }
        
        public static string YouMustHaveASelectedDay {
            get {
                return ResourceManager.GetString("YouMustHaveASelectedDay", resourceCulture);
            }
        }
        
        public static string YouMustHaveASelectedEmployee {
            get {
                return ResourceManager.GetString("YouMustHaveASelectedEmployee", resourceCulture);
            }
        }
        
        public static string YouMustHaveASelectedMonth {
            get {
                return ResourceManager.GetString("YouMustHaveASelectedMonth", resourceCulture);
            }
        }
        
        public static string YouMustHaveAServiceYouCanAssignToSelectedTimes {
            get {
                return ResourceManager.GetString("YouMustHaveAServiceYouCanAssignToSelectedTimes", resourceCulture);
            }
        }
        
        public static string YouMustHaveMotionToApprove {
            get {
                return ResourceManager.GetString("YouMustHaveMotionToApprove", resourceCulture);
            }
        }
        
        public static string YouMustSelectACategory {
            get {
                return ResourceManager.GetString("YouMustSelectACategory", resourceCulture);
            }
        }
        
        public static string YouMustSelectACompetency {
            get {
                return ResourceManager.GetString("YouMustSelectACompetency", resourceCulture);
            }
        }
        
        public static string YouMustSelectADepartmentToWhereImportTheEmployees {
            get {
                return ResourceManager.GetString("YouMustSelectADepartmentToWhereImportTheEmployees", resourceCulture);
            }
        }
        
        public static string YouMustSelectADevice {
            get {
                return ResourceManager.GetString("YouMustSelectADevice", resourceCulture);
            }
        }
        
        public static string YouMustSelectALineToEdit {
            get {
                return ResourceManager.GetString("YouMustSelectALineToEdit", resourceCulture);
            }
        }
        
        public static string YouMustSelectAMonthlyScale {
            get {
                return ResourceManager.GetString("YouMustSelectAMonthlyScale", resourceCulture);
            }
        }
        
        public static string YouMustSelectAnEmployee {
            get {
                return ResourceManager.GetString("YouMustSelectAnEmployee", resourceCulture);
            }
        }
        
        public static string YouMustSelectAProfile {
            get {
                return ResourceManager.GetString("YouMustSelectAProfile", resourceCulture);
            }
        }
        
        public static string YouMustSelectARangeOfService {
            get {
                return ResourceManager.GetString("YouMustSelectARangeOfService", resourceCulture);
            }
        }
        
        public static string YouMustSelectAtLeastOneDayAWeekWhereThePlanWillBeApplied {
            get {
                return ResourceManager.GetString("YouMustSelectAtLeastOneDayAWeekWhereThePlanWillBeApplied", resourceCulture);
            }
        }
        
        public static string YouMustSelectAtLeastOneDayAWeekWhereTheScheduleWillBeApplied {
            get {
                return ResourceManager.GetString("YouMustSelectAtLeastOneDayAWeekWhereTheScheduleWillBeApplied", resourceCulture);
            }
        }
        
        public static string YouMustSelectAtLeastOneEmployee {
            get {
                return ResourceManager.GetString("YouMustSelectAtLeastOneEmployee", resourceCulture);
            }
        }
        
        public static string YouMustSelectAtLeastOneScale {
            get {
                return ResourceManager.GetString("YouMustSelectAtLeastOneScale", resourceCulture);
            }
        }
        
        public static string YouMustSelectDepartment {
            get {
                return ResourceManager.GetString("YouMustSelectDepartment", resourceCulture);
            }
        }
        
        public static string YouMustSelectMaterialRequestOption {
            get {
                return ResourceManager.GetString("YouMustSelectMaterialRequestOption", resourceCulture);
            }
        }
        
        public static string YouMustSelectOneOfThePeriodicities {
            get {
                return ResourceManager.GetString("YouMustSelectOneOfThePeriodicities", resourceCulture);
            }
        }
        
        public static string YouMustSelectQuantity {
            get {
                return ResourceManager.GetString("YouMustSelectQuantity", resourceCulture);
            }
        }
        
        public static string YouMustSelectTheDataThatYouWantToViewOrEmployees {
            get {
                return ResourceManager.GetString("YouMustSelectTheDataThatYouWantToViewOrEmployees", resourceCulture);
            }
        }
        
        public static string YouMustSelectTheEmployeeYouWantToLook {
            get {
                return ResourceManager.GetString("YouMustSelectTheEmployeeYouWantToLook", resourceCulture);
            }
        }
        
        public static string YouMustSelectTheGroup {
            get {
                return ResourceManager.GetString("YouMustSelectTheGroup", resourceCulture);
            }
        }
        
        public static string YouMustSelectTheUser {
            get {
                return ResourceManager.GetString("YouMustSelectTheUser", resourceCulture);
            }
        }
        
        public static string YouMustValidateAllTheDaysOfAttendanceSheet {
            get {
                return ResourceManager.GetString("YouMustValidateAllTheDaysOfAttendanceSheet", resourceCulture);
            }
        }
        
        public static string YouNeedConnectToAccessMonitorForObtainingInformation {
            get {
                return ResourceManager.GetString("YouNeedConnectToAccessMonitorForObtainingInformation", resourceCulture);
            }
        }
        
        public static string YouNoLongerHaveSoManyDaysRemainingVacation {
            get {
                return ResourceManager.GetString("YouNoLongerHaveSoManyDaysRemainingVacation", resourceCulture);
            }
        }
        
        public static string YouOnDay {
            get {
                return ResourceManager.GetString("YouOnDay", resourceCulture);
            }
        }
        
        public static string Your_email_address {
            get {
                return ResourceManager.GetString("Your email address", resourceCulture);
            }
        }
        
        public static string Your_phone_number {
            get {
                return ResourceManager.GetString("Your phone number", resourceCulture);
            }
        }
        
        public static string Your_postal_address {
            get {
                return ResourceManager.GetString("Your postal address", resourceCulture);
            }
        }
        
        public static string Your_user_identifier {
            get {
                return ResourceManager.GetString("Your user identifier", resourceCulture);
            }
        }
        
        public static string Your_user_profile_information__first_name__last_name__etc__ {
            get {
                return ResourceManager.GetString("Your user profile information (first name, last name, etc.)", resourceCulture);
            }
        }
        
        public static string YourAccountIsWaitingToBeActivatedByAdmin {
            get {
                return ResourceManager.GetString("YourAccountIsWaitingToBeActivatedByAdmin", resourceCulture);
            }
        }
        
        public static string YourCode {
            get {
                return ResourceManager.GetString("YourCode", resourceCulture);
            }
        }
        
        public static string YourEmailIsConfirmedMessage {
            get {
                return ResourceManager.GetString("YourEmailIsConfirmedMessage", resourceCulture);
            }
        }
        
        public static string YourEvaluationPeriodEndedContactDalbevia {
            get {
                return ResourceManager.GetString("YourEvaluationPeriodEndedContactDalbevia", resourceCulture);
            }
        }
        
        public static string YourHolidaysAreAcceptedPleaseConfirmTheSituation {
            get {
                return ResourceManager.GetString("YourHolidaysAreAcceptedPleaseConfirmTheSituation", resourceCulture);
            }
        }
        
        public static string YourHolidaysWereRevisedPleaseConfirmTheSituation {
            get {
                return ResourceManager.GetString("YourHolidaysWereRevisedPleaseConfirmTheSituation", resourceCulture);
            }
        }
        
        public static string YourLicenceHasBeenUpdated {
            get {
                return ResourceManager.GetString("YourLicenceHasBeenUpdated", resourceCulture);
            }
        }
        
        public static string YourLicenseIsUpdatedYouMustRestartTheApplicationInOrderToTheNewLicenceEnterIntoForce {
            get {
                return ResourceManager.GetString("YourLicenseIsUpdatedYouMustRestartTheApplicationInOrderToTheNewLicenceEnterIntoForce", resourceCulture);
            }
        }
        
        public static string YourPasswordHasChangedSuccessfully {
            get {
                return ResourceManager.GetString("YourPasswordHasChangedSuccessfully", resourceCulture);
            }
        }
        
        public static string YourPaymentHasBeenCompleted {
            get {
                return ResourceManager.GetString("YourPaymentHasBeenCompleted", resourceCulture);
            }
        }
        
        public static string YourPhoneNumberIsNotVerified {
            get {
                return ResourceManager.GetString("YourPhoneNumberIsNotVerified", resourceCulture);
            }
        }
        
        public static string YourPhoneNumberIsVerified {
            get {
                return ResourceManager.GetString("YourPhoneNumberIsVerified", resourceCulture);
            }
        }
        
        public static string YourSessionIsAboutToExpire {
            get {
                return ResourceManager.GetString("YourSessionIsAboutToExpire", resourceCulture);
            }
        }
        
        public static string YouSureWantToDeleteVehicle {
            get {
                return ResourceManager.GetString("YouSureWantToDeleteVehicle", resourceCulture);
            }
        }
        
        public static string YouWantToAddADailyScheduleWithoutABreak {
            get {
                return ResourceManager.GetString("YouWantToAddADailyScheduleWithoutABreak", resourceCulture);
            }
        }
        
        public static string YouWantToDeleteTheAlarm {
            get {
                return ResourceManager.GetString("YouWantToDeleteTheAlarm", resourceCulture);
            }
        }
        
        public static string YouWantToDeleteTheSelectedWarning {
            get {
                return ResourceManager.GetString("YouWantToDeleteTheSelectedWarning", resourceCulture);
            }
        }
        
        public static string YouWantToDeleteTheShiftInTheMorningMAfternoonTNightNCoordinationCoTraining7amFor7OrFormation4hFor4 {
            get {
                return ResourceManager.GetString("YouWantToDeleteTheShiftInTheMorningMAfternoonTNightNCoordinationCoTraining7amFor7Or" +
                        "Formation4hFor4", resourceCulture);
            }
        }
        
        public static string YouWantToDeleteTheShiftInTheMorningMAfternoonTNightNCoordinationCoTraining7amFor7OrFormation4hFor41 {
            get {
                return ResourceManager.GetString("YouWantToDeleteTheShiftInTheMorningMAfternoonTNightNCoordinationCoTraining7amFor7Or" +
                        "Formation4hFor41", resourceCulture);
            }
        }
        
        public static string YouWantToDeleteTheTicketNumber {
            get {
                return ResourceManager.GetString("YouWantToDeleteTheTicketNumber", resourceCulture);
            }
        }
        
        public static string YouWantToDisableEmployee {
            get {
                return ResourceManager.GetString("YouWantToDisableEmployee", resourceCulture);
            }
        }
        
        public static string YouWantToEnableTheEmployeeNumber {
            get {
                return ResourceManager.GetString("YouWantToEnableTheEmployeeNumber", resourceCulture);
            }
        }
        
        public static string YouWantToOpenTheFile {
            get {
                return ResourceManager.GetString("YouWantToOpenTheFile", resourceCulture);
            }
        }
        
        public static string YouWantToSendThisDataToTheWebservice {
            get {
                return ResourceManager.GetString("YouWantToSendThisDataToTheWebservice", resourceCulture);
            }
        }
        
        public static string YouWillAddANewMonthlyScaleDataEnteredInThisFormWillBeLostYouWantToContinue {
            get {
                return ResourceManager.GetString("YouWillAddANewMonthlyScaleDataEnteredInThisFormWillBeLostYouWantToContinue", resourceCulture);
            }
        }
        
        public static string YouWillAddANewMonthlyScaleDataEnteredInThisFormWillBeLostYouWantToContinue1 {
            get {
                return ResourceManager.GetString("YouWillAddANewMonthlyScaleDataEnteredInThisFormWillBeLostYouWantToContinue1", resourceCulture);
            }
        }
        
        public static string YouWillApproveTheApplicationForMissingIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillApproveTheApplicationForMissingIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillApproveTheMovimentIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillApproveTheMovimentIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillApproveThePackageHoursDoYouWantToContinue {
            get {
                return ResourceManager.GetString("YouWillApproveThePackageHoursDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string YouWillApproveTheRequestForVacationIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillApproveTheRequestForVacationIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillBeRedirectedToThePageOfCreationOfADailyPlanDataEnteredInThisFormWillBeLostWantToContinue {
            get {
                return ResourceManager.GetString("YouWillBeRedirectedToThePageOfCreationOfADailyPlanDataEnteredInThisFormWillBeLostWant" +
                        "ToContinue", resourceCulture);
            }
        }
        
        public static string YouWillCancelTheRequestForMissingIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillCancelTheRequestForMissingIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillCancelTheRequestForVacationIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillCancelTheRequestForVacationIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillChangeTheWorkPlanForEmployeeDaySpecifiedYouWantToContinue {
            get {
                return ResourceManager.GetString("YouWillChangeTheWorkPlanForEmployeeDaySpecifiedYouWantToContinue", resourceCulture);
            }
        }
        
        public static string YouWillDeleteTheRequestForMissingIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillDeleteTheRequestForMissingIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillDeleteTheRequestForVacationIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillDeleteTheRequestForVacationIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillFailTheMovimentIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillFailTheMovimentIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillFailTheRequestForMissingIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillFailTheRequestForMissingIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillFailTheRequestForVacationIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillFailTheRequestForVacationIntendsToContinue", resourceCulture);
            }
        }
        
        public static string YouWillRejectTheRequestOfPackageHoursIntendsToContinue {
            get {
                return ResourceManager.GetString("YouWillRejectTheRequestOfPackageHoursIntendsToContinue", resourceCulture);
            }
        }
        
        public static string Zone {
            get {
                return ResourceManager.GetString("Zone", resourceCulture);
            }
        }
        
        public static string Zones {
            get {
                return ResourceManager.GetString("Zones", resourceCulture);
            }
        }
        
        public static string ZonesAddingError {
            get {
                return ResourceManager.GetString("ZonesAddingError", resourceCulture);
            }
        }
        
        public static string ZonesAddingSuccess {
            get {
                return ResourceManager.GetString("ZonesAddingSuccess", resourceCulture);
            }
        }
        
        public static string ZonesDeleteError {
            get {
                return ResourceManager.GetString("ZonesDeleteError", resourceCulture);
            }
        }
        
        public static string ZonesDeleteSuccess {
            get {
                return ResourceManager.GetString("ZonesDeleteSuccess", resourceCulture);
            }
        }
        
        public static string ZonesPanel {
            get {
                return ResourceManager.GetString("ZonesPanel", resourceCulture);
            }
        }
        
        public static string ZonesSuccess {
            get {
                return ResourceManager.GetString("ZonesSuccess", resourceCulture);
            }
        }
        
        public static string ZonesSuccess2 {
            get {
                return ResourceManager.GetString("ZonesSuccess2", resourceCulture);
            }
        }
        
        public static string ZonesUpdatingError {
            get {
                return ResourceManager.GetString("ZonesUpdatingError", resourceCulture);
            }
        }
        
        public static string ZonesUpdatingSuccess {
            get {
                return ResourceManager.GetString("ZonesUpdatingSuccess", resourceCulture);
            }
        }
        
        public static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
        
        public static string ZoomFactor100 {
            get {
                return ResourceManager.GetString("ZoomFactor100", resourceCulture);
            }
        }
        
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }
    }
}
