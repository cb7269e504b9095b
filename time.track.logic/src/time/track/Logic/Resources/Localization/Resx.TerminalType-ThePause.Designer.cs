namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string TerminalType {
            get {
                return ResourceManager.GetString("TerminalType", resourceCulture);
            }
        }
        
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        public static string TestCheckFeature {
            get {
                return ResourceManager.GetString("TestCheckFeature", resourceCulture);
            }
        }
        
        public static string TestCheckFeature2 {
            get {
                return ResourceManager.GetString("TestCheckFeature2", resourceCulture);
            }
        }
        
        public static string TestConnectionToTheTerminalUsingTheDataEntered {
            get {
                return ResourceManager.GetString("TestConnectionToTheTerminalUsingTheDataEntered", resourceCulture);
            }
        }
        
        public static string TestEmail_Body {
            get {
                return ResourceManager.GetString("TestEmail_Body", resourceCulture);
            }
        }
        
        public static string TestEmail_Subject {
            get {
                return ResourceManager.GetString("TestEmail_Subject", resourceCulture);
            }
        }
        
        public static string TestEmailSentSuccessfully {
            get {
                return ResourceManager.GetString("TestEmailSentSuccessfully", resourceCulture);
            }
        }
        
        public static string TestEmailSettingsHeader {
            get {
                return ResourceManager.GetString("TestEmailSettingsHeader", resourceCulture);
            }
        }
        
        public static string TestEticadataBD {
            get {
                return ResourceManager.GetString("TestEticadataBD", resourceCulture);
            }
        }
        
        public static string TestSendEmails {
            get {
                return ResourceManager.GetString("TestSendEmails", resourceCulture);
            }
        }
        
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        public static string TextColor {
            get {
                return ResourceManager.GetString("TextColor", resourceCulture);
            }
        }
        
        public static string TextColor1 {
            get {
                return ResourceManager.GetString("TextColor1", resourceCulture);
            }
        }
        
        public static string TextColorWhenMovements {
            get {
                return ResourceManager.GetString("TextColorWhenMovements", resourceCulture);
            }
        }
        
        public static string TextFile {
            get {
                return ResourceManager.GetString("TextFile", resourceCulture);
            }
        }
        
        public static string ThanksForYourInput {
            get {
                return ResourceManager.GetString("ThanksForYourInput", resourceCulture);
            }
        }
        
        public static string ThankYou {
            get {
                return ResourceManager.GetString("ThankYou", resourceCulture);
            }
        }
        
        public static string TheAbsenceHasBeenSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("TheAbsenceHasBeenSuccessfullyUpdated", resourceCulture);
            }
        }
        
        public static string TheAbsenceOfTheEmployeeWithTheNumber {
            get {
                return ResourceManager.GetString("TheAbsenceOfTheEmployeeWithTheNumber", resourceCulture);
            }
        }
        
        public static string TheActualHoursOfWorkAreDifferentFromIntroducedDoYouWantUpdateThemActualHours {
            get {
                return ResourceManager.GetString("TheActualHoursOfWorkAreDifferentFromIntroducedDoYouWantUpdateThemActualHours", resourceCulture);
            }
        }
        
        public static string TheAmountOfUpdatesIsOverContactTheManufacturerForFurtherUpdates {
            get {
                return ResourceManager.GetString("TheAmountOfUpdatesIsOverContactTheManufacturerForFurtherUpdates", resourceCulture);
            }
        }
        
        public static string TheApplicationIsAlreadyRunning {
            get {
                return ResourceManager.GetString("TheApplicationIsAlreadyRunning", resourceCulture);
            }
        }
        
        public static string TheApplicationIsConnectedToAccessMonitor {
            get {
                return ResourceManager.GetString("TheApplicationIsConnectedToAccessMonitor", resourceCulture);
            }
        }
        
        public static string TheApplicationIsConnectedToTheDatabase {
            get {
                return ResourceManager.GetString("TheApplicationIsConnectedToTheDatabase", resourceCulture);
            }
        }
        
        public static string TheApplicationIsNotConnectToAccessMonitor {
            get {
                return ResourceManager.GetString("TheApplicationIsNotConnectToAccessMonitor", resourceCulture);
            }
        }
        
        public static string TheApplicationIsOptimizedForInternetExplorerWeApologizeForAnyInconvenience {
            get {
                return ResourceManager.GetString("TheApplicationIsOptimizedForInternetExplorerWeApologizeForAnyInconvenience", resourceCulture);
            }
        }
        
        public static string TheApplicationWillContinueToRunUntilTerminated {
            get {
                return ResourceManager.GetString("TheApplicationWillContinueToRunUntilTerminated", resourceCulture);
            }
        }
        
        public static string TheAttendanceSheetContainsErrorsItIsNecessaryToMakeItsCorrectionBeforeValidatingTheSheet {
            get {
                return ResourceManager.GetString("TheAttendanceSheetContainsErrorsItIsNecessaryToMakeItsCorrectionBeforeValidatingTheSheet", resourceCulture);
            }
        }
        
        public static string TheBackupFileDoesNotExist {
            get {
                return ResourceManager.GetString("TheBackupFileDoesNotExist", resourceCulture);
            }
        }
        
        public static string TheBackupsSpecificPathDoesNotExistPleaseSelectAnotherPath {
            get {
                return ResourceManager.GetString("TheBackupsSpecificPathDoesNotExistPleaseSelectAnotherPath", resourceCulture);
            }
        }
        
        public static string TheBeginDateHasToBeHigherThanTheEndDate {
            get {
                return ResourceManager.GetString("TheBeginDateHasToBeHigherThanTheEndDate", resourceCulture);
            }
        }
        
        public static string TheBreakMustWithinWorkingHours {
            get {
                return ResourceManager.GetString("TheBreakMustWithinWorkingHours", resourceCulture);
            }
        }
        
        public static string TheBuildingNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheBuildingNumberAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheCardHasMoreThanOnePersonAssociatedPleaseReturnTheCardToRectifyTheSituation {
            get {
                return ResourceManager.GetString("TheCardHasMoreThanOnePersonAssociatedPleaseReturnTheCardToRectifyTheSituation", resourceCulture);
            }
        }
        
        public static string TheCardIsAlreadyAssignedToTheUser {
            get {
                return ResourceManager.GetString("TheCardIsAlreadyAssignedToTheUser", resourceCulture);
            }
        }
        
        public static string TheCardIsAlreadyAssociated {
            get {
                return ResourceManager.GetString("TheCardIsAlreadyAssociated", resourceCulture);
            }
        }
        
        public static string TheCardIsAlreadyAssociatedWithAVisitor {
            get {
                return ResourceManager.GetString("TheCardIsAlreadyAssociatedWithAVisitor", resourceCulture);
            }
        }
        
        public static string TheCardIsAlreadyAssociatedWithEmployee {
            get {
                return ResourceManager.GetString("TheCardIsAlreadyAssociatedWithEmployee", resourceCulture);
            }
        }
        
        public static string TheCardIsntTiedToAnyVisitor {
            get {
                return ResourceManager.GetString("TheCardIsntTiedToAnyVisitor", resourceCulture);
            }
        }
        
        public static string TheCardNumber {
            get {
                return ResourceManager.GetString("TheCardNumber", resourceCulture);
            }
        }
        
        public static string TheCardNumberIsNotValid {
            get {
                return ResourceManager.GetString("TheCardNumberIsNotValid", resourceCulture);
            }
        }
        
        public static string TheCardOf {
            get {
                return ResourceManager.GetString("TheCardOf", resourceCulture);
            }
        }
        
        public static string TheChosenEndTimeIsHigherThanTheSpaceCloseTime {
            get {
                return ResourceManager.GetString("TheChosenEndTimeIsHigherThanTheSpaceCloseTime", resourceCulture);
            }
        }
        
        public static string TheChosenEndTimeIsLessThanTheSpaceSOpeningTime {
            get {
                return ResourceManager.GetString("TheChosenEndTimeIsLessThanTheSpaceSOpeningTime", resourceCulture);
            }
        }
        
        public static string TheChosenHoursDoNotMeetTheMaximumDurationValue0Minutes {
            get {
                return ResourceManager.GetString("TheChosenHoursDoNotMeetTheMaximumDurationValue0Minutes", resourceCulture);
            }
        }
        
        public static string TheChosenHoursDoNotMeetTheMinimumDurationValue0Minutes {
            get {
                return ResourceManager.GetString("TheChosenHoursDoNotMeetTheMinimumDurationValue0Minutes", resourceCulture);
            }
        }
        
        public static string TheChosenInitialsAlreadyExist {
            get {
                return ResourceManager.GetString("TheChosenInitialsAlreadyExist", resourceCulture);
            }
        }
        
        public static string TheChosenNumberIsAlreadyAssociatedWithAnotherSectorChooseAnotherOne {
            get {
                return ResourceManager.GetString("TheChosenNumberIsAlreadyAssociatedWithAnotherSectorChooseAnotherOne", resourceCulture);
            }
        }
        
        public static string TheChosenStartingTimeIsGreaterThanTheClosingTimeOfTheSpace {
            get {
                return ResourceManager.GetString("TheChosenStartingTimeIsGreaterThanTheClosingTimeOfTheSpace", resourceCulture);
            }
        }
        
        public static string TheChosenStartTimeIsLessThanTheSpaceSOpeningTime {
            get {
                return ResourceManager.GetString("TheChosenStartTimeIsLessThanTheSpaceSOpeningTime", resourceCulture);
            }
        }
        
        public static string TheCityCannotBeDeletedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheCityCannotBeDeletedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        public static string TheCodeFieldCannotBeLongerThan9Characters {
            get {
                return ResourceManager.GetString("TheCodeFieldCannotBeLongerThan9Characters", resourceCulture);
            }
        }
        
        public static string TheCodeFieldCantContainTheCharacter {
            get {
                return ResourceManager.GetString("TheCodeFieldCantContainTheCharacter", resourceCulture);
            }
        }
        
        public static string TheCodeFieldMustBeNumeric {
            get {
                return ResourceManager.GetString("TheCodeFieldMustBeNumeric", resourceCulture);
            }
        }
        
        public static string TheCodeForThisMachineAlreadyExistsChooseAnother {
            get {
                return ResourceManager.GetString("TheCodeForThisMachineAlreadyExistsChooseAnother", resourceCulture);
            }
        }
        
        public static string TheCodeForThisTaskAlreadyExistsChooseAnother {
            get {
                return ResourceManager.GetString("TheCodeForThisTaskAlreadyExistsChooseAnother", resourceCulture);
            }
        }
        
        public static string TheColleagueIsOnVacationOnTheDayOfReturn {
            get {
                return ResourceManager.GetString("TheColleagueIsOnVacationOnTheDayOfReturn", resourceCulture);
            }
        }
        
        public static string TheColleagueIsWorkingOnTheExchange {
            get {
                return ResourceManager.GetString("TheColleagueIsWorkingOnTheExchange", resourceCulture);
            }
        }
        
        public static string TheCostCenter {
            get {
                return ResourceManager.GetString("TheCostCenter", resourceCulture);
            }
        }
        
        public static string TheCountryCantBeDeletedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheCountryCantBeDeletedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        public static string TheDailyPlanIsTheSame {
            get {
                return ResourceManager.GetString("TheDailyPlanIsTheSame", resourceCulture);
            }
        }
        
        public static string TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted {
            get {
                return ResourceManager.GetString("TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted", resourceCulture);
            }
        }
        
        public static string TheDailyPlanWithTheName {
            get {
                return ResourceManager.GetString("TheDailyPlanWithTheName", resourceCulture);
            }
        }
        
        public static string TheDataEnteredOnTheFormWillBeLostWantToContinue {
            get {
                return ResourceManager.GetString("TheDataEnteredOnTheFormWillBeLostWantToContinue", resourceCulture);
            }
        }
        
        public static string TheDateOfTheAlterationCannotBePriorTheTheDayFollowingTheCurrentDate {
            get {
                return ResourceManager.GetString("TheDateOfTheAlterationCannotBePriorTheTheDayFollowingTheCurrentDate", resourceCulture);
            }
        }
        
        public static string TheDateOfTheSearchRangeMustBeLessThanTheEndDate {
            get {
                return ResourceManager.GetString("TheDateOfTheSearchRangeMustBeLessThanTheEndDate", resourceCulture);
            }
        }
        
        public static string TheDay {
            get {
                return ResourceManager.GetString("TheDay", resourceCulture);
            }
        }
        
        public static string TheDayHasToBeANumber {
            get {
                return ResourceManager.GetString("TheDayHasToBeANumber", resourceCulture);
            }
        }
        
        public static string TheDayShiftTime {
            get {
                return ResourceManager.GetString("TheDayShiftTime", resourceCulture);
            }
        }
        
        public static string TheDemoVersionDoesNotSupportTheSynchronizationOfMoreThan2Employees {
            get {
                return ResourceManager.GetString("TheDemoVersionDoesNotSupportTheSynchronizationOfMoreThan2Employees", resourceCulture);
            }
        }
        
        public static string TheDepartment {
            get {
                return ResourceManager.GetString("TheDepartment", resourceCulture);
            }
        }
        
        public static string TheDepartmentHasEmployeesAndOrUsersAssociated {
            get {
                return ResourceManager.GetString("TheDepartmentHasEmployeesAndOrUsersAssociated", resourceCulture);
            }
        }
        
        public static string TheDepartmentsHaveExistedInTimeTrackWithTheSameNumberItselfFurtherDataInTimeTrackBeReplacedWantToContinue {
            get {
                return ResourceManager.GetString("TheDepartmentsHaveExistedInTimeTrackWithTheSameNumberItselfFurtherDataInTimeTrackBeReplacedW" +
                        "antToContinue", resourceCulture);
            }
        }
        
        public static string TheDestinationPathToTheBackupDoesNotExist {
            get {
                return ResourceManager.GetString("TheDestinationPathToTheBackupDoesNotExist", resourceCulture);
            }
        }
        
        public static string TheDeveloperDoesNotHaveAllTheSkillsRequiredToPerformThisService {
            get {
                return ResourceManager.GetString("TheDeveloperDoesNotHaveAllTheSkillsRequiredToPerformThisService", resourceCulture);
            }
        }
        
        public static string TheDevice {
            get {
                return ResourceManager.GetString("TheDevice", resourceCulture);
            }
        }
        
        public static string TheEmployeeAlreadyHasARequestedExchangeForThatDay {
            get {
                return ResourceManager.GetString("TheEmployeeAlreadyHasARequestedExchangeForThatDay", resourceCulture);
            }
        }
        
        public static string TheEmployeeDoesNotHaveAllTheSkillsNeededToPerformThisService {
            get {
                return ResourceManager.GetString("TheEmployeeDoesNotHaveAllTheSkillsNeededToPerformThisService", resourceCulture);
            }
        }
        
        public static string TheEmployeeEnteredIntoAMarkedAbsence {
            get {
                return ResourceManager.GetString("TheEmployeeEnteredIntoAMarkedAbsence", resourceCulture);
            }
        }
        
        public static string TheEmployeeForgotToPassTheCardAtTheEntrance {
            get {
                return ResourceManager.GetString("TheEmployeeForgotToPassTheCardAtTheEntrance", resourceCulture);
            }
        }
        
        public static string TheEmployeeForgotToPassTheCardToExit {
            get {
                return ResourceManager.GetString("TheEmployeeForgotToPassTheCardToExit", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoAssociatedSchedules {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoAssociatedSchedules", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoAssociatedService {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoAssociatedService", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoBalanceToUseThisAbsence {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoBalanceToUseThisAbsence", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoDefinedWorkSchedule {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoDefinedWorkSchedule", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoScheduledForTheSelectedDay {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoScheduledForTheSelectedDay", resourceCulture);
            }
        }
        
        public static string TheEmployeeHasNoSetHoursOfWork {
            get {
                return ResourceManager.GetString("TheEmployeeHasNoSetHoursOfWork", resourceCulture);
            }
        }
        
        public static string TheEmployeeIsFreeOfTimeOrDoNotHaveSetHoursOfWork {
            get {
                return ResourceManager.GetString("TheEmployeeIsFreeOfTimeOrDoNotHaveSetHoursOfWork", resourceCulture);
            }
        }
        
        public static string TheEmployeeIsInOvertime {
            get {
                return ResourceManager.GetString("TheEmployeeIsInOvertime", resourceCulture);
            }
        }
        
        public static string TheEmployeeIsOnVacationForTheSelectedDay {
            get {
                return ResourceManager.GetString("TheEmployeeIsOnVacationForTheSelectedDay", resourceCulture);
            }
        }
        
        public static string TheEmployeeIsOnVacationThatDay {
            get {
                return ResourceManager.GetString("TheEmployeeIsOnVacationThatDay", resourceCulture);
            }
        }
        
        public static string TheEmployeeNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheEmployeeNumberAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheEmployeeNumberCantBeGreaterThan999999 {
            get {
                return ResourceManager.GetString("TheEmployeeNumberCantBeGreaterThan999999", resourceCulture);
            }
        }
        
        public static string TheEmployeeNumberMustBeOutsideTheRangeOfViews {
            get {
                return ResourceManager.GetString("TheEmployeeNumberMustBeOutsideTheRangeOfViews", resourceCulture);
            }
        }
        
        public static string TheEmployeeOvertimeRecordHasBeenChanged {
            get {
                return ResourceManager.GetString("TheEmployeeOvertimeRecordHasBeenChanged", resourceCulture);
            }
        }
        
        public static string TheEmployeesAbsenceHasBeenAdded {
            get {
                return ResourceManager.GetString("TheEmployeesAbsenceHasBeenAdded", resourceCulture);
            }
        }
        
        public static string TheEmployeesAndUsersOfTheDepartment {
            get {
                return ResourceManager.GetString("TheEmployeesAndUsersOfTheDepartment", resourceCulture);
            }
        }
        
        public static string TheEmployeesNumber {
            get {
                return ResourceManager.GetString("TheEmployeesNumber", resourceCulture);
            }
        }
        
        public static string TheEmployeesOfTheDepartment {
            get {
                return ResourceManager.GetString("TheEmployeesOfTheDepartment", resourceCulture);
            }
        }
        
        public static string TheEndDateOfTheTimePeriodMustBeGreaterThanTheCurrentDate {
            get {
                return ResourceManager.GetString("TheEndDateOfTheTimePeriodMustBeGreaterThanTheCurrentDate", resourceCulture);
            }
        }
        
        public static string TheEndTimeCannotBeLessThanTheStartTime {
            get {
                return ResourceManager.GetString("TheEndTimeCannotBeLessThanTheStartTime", resourceCulture);
            }
        }
        
        public static string TheEndTimeOfThePauseIsLessThanTheStartTime {
            get {
                return ResourceManager.GetString("TheEndTimeOfThePauseIsLessThanTheStartTime", resourceCulture);
            }
        }
        
        public static string TheFieldCanContainOnlyNumbers {
            get {
                return ResourceManager.GetString("TheFieldCanContainOnlyNumbers", resourceCulture);
            }
        }
        
        public static string TheFieldCantBeEmpty {
            get {
                return ResourceManager.GetString("TheFieldCantBeEmpty", resourceCulture);
            }
        }
        
        public static string TheFieldCantBeLessThan0 {
            get {
                return ResourceManager.GetString("TheFieldCantBeLessThan0", resourceCulture);
            }
        }
        
        public static string TheFieldCantContainTheCharacter {
            get {
                return ResourceManager.GetString("TheFieldCantContainTheCharacter", resourceCulture);
            }
        }
        
        public static string TheFieldCodeCantBeEqualToAnExistingOne {
            get {
                return ResourceManager.GetString("TheFieldCodeCantBeEqualToAnExistingOne", resourceCulture);
            }
        }
        
        public static string TheFieldNameMustHaveAnAssociatedColumn {
            get {
                return ResourceManager.GetString("TheFieldNameMustHaveAnAssociatedColumn", resourceCulture);
            }
        }
        
        public static string TheFieldNumberMustHaveAnAssociatedColumn {
            get {
                return ResourceManager.GetString("TheFieldNumberMustHaveAnAssociatedColumn", resourceCulture);
            }
        }
        
        public static string TheFieldsCodeAndNameAreRequired {
            get {
                return ResourceManager.GetString("TheFieldsCodeAndNameAreRequired", resourceCulture);
            }
        }
        
        public static string TheFieldsEnterHourAndExitHourMustBeFilled {
            get {
                return ResourceManager.GetString("TheFieldsEnterHourAndExitHourMustBeFilled", resourceCulture);
            }
        }
        
        public static string TheFieldTerminalNumberCantBeLessThan1 {
            get {
                return ResourceManager.GetString("TheFieldTerminalNumberCantBeLessThan1", resourceCulture);
            }
        }
        
        public static string TheFollowingDevicesDoNotSupportWorkCode {
            get {
                return ResourceManager.GetString("TheFollowingDevicesDoNotSupportWorkCode", resourceCulture);
            }
        }
        
        public static string TheFollowingNumberNotFoundExcell {
            get {
                return ResourceManager.GetString("TheFollowingNumberNotFoundExcell", resourceCulture);
            }
        }
        
        public static string TheGroupMayNotHaveAssociatedServices {
            get {
                return ResourceManager.GetString("TheGroupMayNotHaveAssociatedServices", resourceCulture);
            }
        }
        
        public static string TheHolidaysAreIgnored {
            get {
                return ResourceManager.GetString("TheHolidaysAreIgnored", resourceCulture);
            }
        }
        
        public static string TheHolidaysAreIgnoredInfo {
            get {
                return ResourceManager.GetString("TheHolidaysAreIgnoredInfo", resourceCulture);
            }
        }
        
        public static string TheHourOfBeginningIsBiggerThanTheEndHour {
            get {
                return ResourceManager.GetString("TheHourOfBeginningIsBiggerThanTheEndHour", resourceCulture);
            }
        }
        
        public static string TheIdentificationNumberAlreadyExists {
            get {
                return ResourceManager.GetString("TheIdentificationNumberAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheLinkIsNotValid {
            get {
                return ResourceManager.GetString("TheLinkIsNotValid", resourceCulture);
            }
        }
        
        public static string TheDalbevia {
            get {
                return ResourceManager.GetString("TheDalbevia", resourceCulture);
            }
        }
        
        public static string Theme {
            get {
                return ResourceManager.GetString("Theme", resourceCulture);
            }
        }
        
        public static string Theme_Default {
            get {
                return ResourceManager.GetString("Theme_Default", resourceCulture);
            }
        }
        
        public static string Theme_Theme1 {
            get {
                return ResourceManager.GetString("Theme_Theme1", resourceCulture);
            }
        }
        
        public static string Theme_Theme10 {
            get {
                return ResourceManager.GetString("Theme_Theme10", resourceCulture);
            }
        }
        
        public static string Theme_Theme11 {
            get {
                return ResourceManager.GetString("Theme_Theme11", resourceCulture);
            }
        }
        
        public static string Theme_Theme12 {
            get {
                return ResourceManager.GetString("Theme_Theme12", resourceCulture);
            }
        }
        
        public static string Theme_Theme2 {
            get {
                return ResourceManager.GetString("Theme_Theme2", resourceCulture);
            }
        }
        
        public static string Theme_Theme3 {
            get {
                return ResourceManager.GetString("Theme_Theme3", resourceCulture);
            }
        }
        
        public static string Theme_Theme4 {
            get {
                return ResourceManager.GetString("Theme_Theme4", resourceCulture);
            }
        }
        
        public static string Theme_Theme5 {
            get {
                return ResourceManager.GetString("Theme_Theme5", resourceCulture);
            }
        }
        
        public static string Theme_Theme6 {
            get {
                return ResourceManager.GetString("Theme_Theme6", resourceCulture);
            }
        }
        
        public static string Theme_Theme7 {
            get {
                return ResourceManager.GetString("Theme_Theme7", resourceCulture);
            }
        }
        
        public static string Theme_Theme8 {
            get {
                return ResourceManager.GetString("Theme_Theme8", resourceCulture);
            }
        }
        
        public static string Theme_Theme9 {
            get {
                return ResourceManager.GetString("Theme_Theme9", resourceCulture);
            }
        }
        
        public static string Themes {
            get {
                return ResourceManager.GetString("Themes", resourceCulture);
            }
        }
        
        public static string TheMinimumTimeForOvertimeMustBeLessThanOrEqualToOneHour60Minutes {
            get {
                return ResourceManager.GetString("TheMinimumTimeForOvertimeMustBeLessThanOrEqualToOneHour60Minutes", resourceCulture);
            }
        }
        
        public static string TheMonthlyWorkScheduleCanBeEliminatedAlthoughItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheMonthlyWorkScheduleCanBeEliminatedAlthoughItIsBeingUsed", resourceCulture);
            }
        }
        
        public static string TheMonthlyWorkScheduleCannotBeEliminatedBecauseItIsBeingUsed {
            get {
                return ResourceManager.GetString("TheMonthlyWorkScheduleCannotBeEliminatedBecauseItIsBeingUsed", resourceCulture);
            }
        }
        
        public static string TheNameAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisCityAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisCityAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisContractAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisContractAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisCostCenterAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisCostCenterAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisCountryAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisCountryAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisExamAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisExamAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisNationAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisNationAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisOpReqAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisOpReqAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisProfCategoryAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisProfCategoryAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisProfileAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisProfileAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisQualificationAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisQualificationAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisServiceAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisServiceAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisSkillAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisSkillAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameForThisUnitAlreadyExists {
            get {
                return ResourceManager.GetString("TheNameForThisUnitAlreadyExists", resourceCulture);
            }
        }
        
        public static string TheNameIsNotFilled {
            get {
                return ResourceManager.GetString("TheNameIsNotFilled", resourceCulture);
            }
        }
        
        public static string TheNumberFieldMustBeANumber {
            get {
                return ResourceManager.GetString("TheNumberFieldMustBeANumber", resourceCulture);
            }
        }
        
        public static string TheNumberFieldOnlyAcceptsNumbers {
            get {
                return ResourceManager.GetString("TheNumberFieldOnlyAcceptsNumbers", resourceCulture);
            }
        }
        
        public static string TheNumberIsAlreadyAssignedPleaseEnterADifferentOne {
            get {
                return ResourceManager.GetString("TheNumberIsAlreadyAssignedPleaseEnterADifferentOne", resourceCulture);
            }
        }
        
        public static string TheNumberOfDaysToImplementTheSequenceIsLessThanTheNumberOfDaysAvailableInTheSequencePleaseSelectTheOptionCyclicSequence {
            get {
                return ResourceManager.GetString("TheNumberOfDaysToImplementTheSequenceIsLessThanTheNumberOfDaysAvailableInTheSequencePleaseSe" +
                        "lectTheOptionCyclicSequence", resourceCulture);
            }
        }
        
        public static string TheNumberOfElementsOfTheSequenceFoundInTheDatabaseDoesNotMatchTheExpectedContactTheAdministrator {
            get {
                return ResourceManager.GetString("TheNumberOfElementsOfTheSequenceFoundInTheDatabaseDoesNotMatchTheExpectedContactTheAdmin" +
                        "istrator", resourceCulture);
            }
        }
        
        public static string TheNumberOfMinutesOfExtraHourTimeHasToBeBiggerThan0 {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesOfExtraHourTimeHasToBeBiggerThan0", resourceCulture);
            }
        }
        
        public static string TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesOfExtraTimeMustBeGreaterThan0", resourceCulture);
            }
        }
        
        public static string TheNumberOfUserMustBeOutsideTheRangeOfVisitors {
            get {
                return ResourceManager.GetString("TheNumberOfUserMustBeOutsideTheRangeOfVisitors", resourceCulture);
            }
        }
        
        public static string TheOldPasswordEnteredIsWrong {
            get {
                return ResourceManager.GetString("TheOldPasswordEnteredIsWrong", resourceCulture);
            }
        }
        
        public static string TheOperationWasCanceledSinceThereAreUsersAssignedToCostCenters {
            get {
                return ResourceManager.GetString("TheOperationWasCanceledSinceThereAreUsersAssignedToCostCenters", resourceCulture);
            }
        }
        
        public static string TheoreticalHours {
            get {
                return ResourceManager.GetString("TheoreticalHours", resourceCulture);
            }
        }
        
        public static string ThePasswordChangeTimeHasPassed {
            get {
                return ResourceManager.GetString("ThePasswordChangeTimeHasPassed", resourceCulture);
            }
        }
        
        public static string ThePasswordDoesNotMeetTheMinimumSecurityRequirements {
            get {
                return ResourceManager.GetString("ThePasswordDoesNotMeetTheMinimumSecurityRequirements", resourceCulture);
            }
        }
        
        public static string ThePasswordHasAlreadyBeenChanged {
            get {
                return ResourceManager.GetString("ThePasswordHasAlreadyBeenChanged", resourceCulture);
            }
        }
        
        public static string ThePasswordsDoNotMatch {
            get {
                return ResourceManager.GetString("ThePasswordsDoNotMatch", resourceCulture);
            }
        }
        
        public static string ThePause {
            get {
                return ResourceManager.GetString("ThePause", resourceCulture);
            }
        }
    }
}
