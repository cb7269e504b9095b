namespace time.track.logic.Resources.Localization {
    /// <summary>
    ///   A class for looking up localized strings, etc.
    /// </summary>
    // Uma classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente com a
    // opção /str, ou recrie o projeto do VS.
    public partial class Resx {
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding new absence reason.
        /// </summary>
        public static string ErrorWhenAddingNewReasonOfAbsence {
            get {
                return ResourceManager.GetString("ErrorWhenAddingNewReasonOfAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error adding new break..
        /// </summary>
        public static string ErrorWhenEditingBreaks {
            get {
                return ResourceManager.GetString("ErrorWhenEditingBreaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when making backup! Check the backup path and the name of the databases..
        /// </summary>
        public static string ErrorWhenMakingBackupCheckTheBackupPathAndNameOfTheDatabase {
            get {
                return ResourceManager.GetString("ErrorWhenMakingBackupCheckTheBackupPathAndNameOfTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error loading employee or type of movement.
        /// </summary>
        public static string ErrorWhenSelectingTheEmployeeOrTheTypeOfMovement {
            get {
                return ResourceManager.GetString("ErrorWhenSelectingTheEmployeeOrTheTypeOfMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when loading the profile!.
        /// </summary>
        public static string ErrorWhenSelectingTheProfile {
            get {
                return ResourceManager.GetString("ErrorWhenSelectingTheProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while restoring! Check the file path and the name of the database..
        /// </summary>
        public static string ErrorWhenYouRestoreCheckTheFilePathAndDatabasesName {
            get {
                return ResourceManager.GetString("ErrorWhenYouRestoreCheckTheFilePathAndDatabasesName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when making backup! Check the backup path and the name of the databases..
        /// </summary>
        public static string ErrorWhileBackingUpCheckTheBackupPathAndDatabasesName {
            get {
                return ResourceManager.GetString("ErrorWhileBackingUpCheckTheBackupPathAndDatabasesName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing news.
        /// </summary>
        public static string ErrorWhileChangingNews {
            get {
                return ResourceManager.GetString("ErrorWhileChangingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error changing the break type..
        /// </summary>
        public static string ErrorWhileChangingTheBreakType {
            get {
                return ResourceManager.GetString("ErrorWhileChangingTheBreakType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error deleting news.
        /// </summary>
        public static string ErrorWhileDeletingNews {
            get {
                return ResourceManager.GetString("ErrorWhileDeletingNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error, you didn&apos;t select the users!.
        /// </summary>
        public static string ErrorYouDidntSelectUsers {
            get {
                return ResourceManager.GetString("ErrorYouDidntSelectUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escolher foto.
        /// </summary>
        public static string Escolher_foto {
            get {
                return ResourceManager.GetString("Escolher_foto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you start Time &amp; Space Desktop application will try to
        ///connect to the terminals and send the configurations.
        ///Do you wish to continue?.
        /// </summary>
        public static string EstablishConnectionToTheDevicesAtApplicationStartup {
            get {
                return ResourceManager.GetString("EstablishConnectionToTheDevicesAtApplicationStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ethernet 10/100 Mbps.
        /// </summary>
        public static string EthernetSpeed {
            get {
                return ResourceManager.GetString("EthernetSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eticadata.
        /// </summary>
        public static string EticadataBD {
            get {
                return ResourceManager.GetString("EticadataBD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evacuation.
        /// </summary>
        public static string Evacuation {
            get {
                return ResourceManager.GetString("Evacuation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evacuation report page view.
        /// </summary>
        public static string EvacuationReportPageView {
            get {
                return ResourceManager.GetString("EvacuationReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evaluating movements.
        /// </summary>
        public static string EvaluatingMovements {
            get {
                return ResourceManager.GetString("EvaluatingMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evaluation days.
        /// </summary>
        public static string EvaluationDays {
            get {
                return ResourceManager.GetString("EvaluationDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to days still have.
        /// </summary>
        public static string EvaluationDaysStillHave {
            get {
                return ResourceManager.GetString("EvaluationDaysStillHave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event.
        /// </summary>
        public static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events.
        /// </summary>
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event to open all doors in same zone.
        /// </summary>
        public static string EventToOpenAllDoorsInSameZone {
            get {
                return ResourceManager.GetString("EventToOpenAllDoorsInSameZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event type.
        /// </summary>
        public static string EventType {
            get {
                return ResourceManager.GetString("EventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every day.
        /// </summary>
        public static string EveryDay {
            get {
                return ResourceManager.GetString("EveryDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Friday.
        /// </summary>
        public static string EveryFriday {
            get {
                return ResourceManager.GetString("EveryFriday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Monday.
        /// </summary>
        public static string EveryMonday {
            get {
                return ResourceManager.GetString("EveryMonday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Saturday.
        /// </summary>
        public static string EverySaturday {
            get {
                return ResourceManager.GetString("EverySaturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Sunday.
        /// </summary>
        public static string EverySunday {
            get {
                return ResourceManager.GetString("EverySunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Thursday.
        /// </summary>
        public static string EveryThursday {
            get {
                return ResourceManager.GetString("EveryThursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Tuesday.
        /// </summary>
        public static string EveryTuesday {
            get {
                return ResourceManager.GetString("EveryTuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Wednesday.
        /// </summary>
        public static string EveryWednesday {
            get {
                return ResourceManager.GetString("EveryWednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Weekend.
        /// </summary>
        public static string EveryWeekend {
            get {
                return ResourceManager.GetString("EveryWeekend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Every Working Day.
        /// </summary>
        public static string EveryWorkingDay {
            get {
                return ResourceManager.GetString("EveryWorkingDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exam.
        /// </summary>
        public static string Exam {
            get {
                return ResourceManager.GetString("Exam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exam date.
        /// </summary>
        public static string ExamDate {
            get {
                return ResourceManager.GetString("ExamDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exams.
        /// </summary>
        public static string Exams {
            get {
                return ResourceManager.GetString("Exams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel File.
        /// </summary>
        public static string ExcelFile {
            get {
                return ResourceManager.GetString("ExcelFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel V6.3(*.xlsx).
        /// </summary>
        public static string ExcelFileCards {
            get {
                return ResourceManager.GetString("ExcelFileCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Operations.
        /// </summary>
        public static string ExcelOperations {
            get {
                return ResourceManager.GetString("ExcelOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception.
        /// </summary>
        public static string Exception {
            get {
                return ResourceManager.GetString("Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception.
        /// </summary>
        public static string Exception1 {
            get {
                return ResourceManager.GetString("Exception1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception Employee Date.
        /// </summary>
        public static string ExceptionEmployeeDate {
            get {
                return ResourceManager.GetString("ExceptionEmployeeDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception Handling.
        /// </summary>
        public static string ExceptionHandling {
            get {
                return ResourceManager.GetString("ExceptionHandling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions.
        /// </summary>
        public static string Exceptions {
            get {
                return ResourceManager.GetString("Exceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions and suggested moviments.
        /// </summary>
        public static string ExceptionsAndSuggestedMoviments {
            get {
                return ResourceManager.GetString("ExceptionsAndSuggestedMoviments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions back color scheduled day off.
        /// </summary>
        public static string ExceptionsBackColor {
            get {
                return ResourceManager.GetString("ExceptionsBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions list.
        /// </summary>
        public static string ExceptionsList {
            get {
                return ResourceManager.GetString("ExceptionsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions text color scheduled day off.
        /// </summary>
        public static string ExceptionsTextColor {
            get {
                return ResourceManager.GetString("ExceptionsTextColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception type.
        /// </summary>
        public static string ExceptionType {
            get {
                return ResourceManager.GetString("ExceptionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        public static string Exchange {
            get {
                return ResourceManager.GetString("Exchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange day.
        /// </summary>
        public static string ExchangeDay {
            get {
                return ResourceManager.GetString("ExchangeDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange for approving.
        /// </summary>
        public static string ExchangeForApproving {
            get {
                return ResourceManager.GetString("ExchangeForApproving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proceed button not available since the exchange response period has ended..
        /// </summary>
        public static string ExchangePeriodEnded {
            get {
                return ResourceManager.GetString("ExchangePeriodEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchanges.
        /// </summary>
        public static string Exchanges {
            get {
                return ResourceManager.GetString("Exchanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange Service.
        /// </summary>
        public static string ExchangeService {
            get {
                return ResourceManager.GetString("ExchangeService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchanges I was asked.
        /// </summary>
        public static string ExchangesIWasAsked {
            get {
                return ResourceManager.GetString("ExchangesIWasAsked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange time limit.
        /// </summary>
        public static string ExchangeTimeLimit {
            get {
                return ResourceManager.GetString("ExchangeTimeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exclusive Task Device.
        /// </summary>
        public static string ExclusiveTaskDevice {
            get {
                return ResourceManager.GetString("ExclusiveTaskDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute magnifier.
        /// </summary>
        public static string ExecuteMagnifier {
            get {
                return ResourceManager.GetString("ExecuteMagnifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exempt of schedule.
        /// </summary>
        public static string ExemptOfSchedule {
            get {
                return ResourceManager.GetString("ExemptOfSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exempt of weekly schedule.
        /// </summary>
        public static string ExemptOfWeeklySchedule {
            get {
                return ResourceManager.GetString("ExemptOfWeeklySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existed.
        /// </summary>
        public static string Existed {
            get {
                return ResourceManager.GetString("Existed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing access zones.
        /// </summary>
        public static string ExistingAccessZones {
            get {
                return ResourceManager.GetString("ExistingAccessZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing blocks daily.
        /// </summary>
        public static string ExistingBlocksDaily {
            get {
                return ResourceManager.GetString("ExistingBlocksDaily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing classes.
        /// </summary>
        public static string ExistingClasses {
            get {
                return ResourceManager.GetString("ExistingClasses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing daily schedules.
        /// </summary>
        public static string ExistingDailySchedules {
            get {
                return ResourceManager.GetString("ExistingDailySchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing groups.
        /// </summary>
        public static string ExistingGroups {
            get {
                return ResourceManager.GetString("ExistingGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing informational panels.
        /// </summary>
        public static string ExistingInformationalPanels {
            get {
                return ResourceManager.GetString("ExistingInformationalPanels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are users with same number in AccessTrack, if you keep the data in AccessTrack Mt will be replaced. Do you want continue?.
        /// </summary>
        public static string ExistUsersWithSameNumberInAccessTrackIfYouKeepTheDataInAccessTrackMtWillBeReplacedDoYouWantContinue {
            get {
                return ResourceManager.GetString("ExistUsersWithSameNumberInAccessTrackIfYouKeepTheDataInAccessTrackMtWillBeReplacedDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string Exit1 {
            get {
                return ResourceManager.GetString("Exit1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit break.
        /// </summary>
        public static string ExitBreak {
            get {
                return ResourceManager.GetString("ExitBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit button pressed out of hours.
        /// </summary>
        public static string ExitButtonPressedOutOfHours {
            get {
                return ResourceManager.GetString("ExitButtonPressedOutOfHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit Date.
        /// </summary>
        public static string ExitDate {
            get {
                return ResourceManager.GetString("ExitDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit exterior work.
        /// </summary>
        public static string ExitExteriorWork {
            get {
                return ResourceManager.GetString("ExitExteriorWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit extra hours.
        /// </summary>
        public static string ExitExtraHours {
            get {
                return ResourceManager.GetString("ExitExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (A-FI) Exit Hour.
        /// </summary>
        public static string ExitHour {
            get {
                return ResourceManager.GetString("ExitHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit hour.
        /// </summary>
        public static string ExitHour1 {
            get {
                return ResourceManager.GetString("ExitHour1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit Movements.
        /// </summary>
        public static string ExitMovements {
            get {
                return ResourceManager.GetString("ExitMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit Point.
        /// </summary>
        public static string ExitPoint {
            get {
                return ResourceManager.GetString("ExitPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit to apllication.
        /// </summary>
        public static string ExitToApllication {
            get {
                return ResourceManager.GetString("ExitToApllication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit to pause.
        /// </summary>
        public static string ExitToPause {
            get {
                return ResourceManager.GetString("ExitToPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit work.
        /// </summary>
        public static string ExitWork {
            get {
                return ResourceManager.GetString("ExitWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand.
        /// </summary>
        public static string Expand {
            get {
                return ResourceManager.GetString("Expand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected.
        /// </summary>
        public static string Expected {
            get {
                return ResourceManager.GetString("Expected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected absence.
        /// </summary>
        public static string ExpectedAbsence {
            get {
                return ResourceManager.GetString("ExpectedAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected break time.
        /// </summary>
        public static string ExpectedBreakTime {
            get {
                return ResourceManager.GetString("ExpectedBreakTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected hours.
        /// </summary>
        public static string ExpectedHours {
            get {
                return ResourceManager.GetString("ExpectedHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected hours:.
        /// </summary>
        public static string ExpectedHours1 {
            get {
                return ResourceManager.GetString("ExpectedHours1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected time of pause.
        /// </summary>
        public static string ExpectedTimeOfPause {
            get {
                return ResourceManager.GetString("ExpectedTimeOfPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected vacation.
        /// </summary>
        public static string ExpectedVacation {
            get {
                return ResourceManager.GetString("ExpectedVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exp Hours.
        /// </summary>
        public static string ExpHours {
            get {
                return ResourceManager.GetString("ExpHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration date.
        /// </summary>
        public static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration dates of contracts.
        /// </summary>
        public static string ExpirationDatesOfContracts {
            get {
                return ResourceManager.GetString("ExpirationDatesOfContracts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired Card.
        /// </summary>
        public static string ExpiredCard {
            get {
                return ResourceManager.GetString("ExpiredCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiring edition.
        /// </summary>
        public static string ExpiringEdition {
            get {
                return ResourceManager.GetString("ExpiringEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiring Edition must be a free edition..
        /// </summary>
        public static string ExpiringEditionMustBeAFreeEdition {
            get {
                return ResourceManager.GetString("ExpiringEditionMustBeAFreeEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Expiring Tenants.
        /// </summary>
        public static string ExpiringTenantsHelpText {
            get {
                return ResourceManager.GetString("ExpiringTenantsHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calvafen.
        /// </summary>
        public static string Calvafen {
            get {
                return ResourceManager.GetString("Calvafen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export absences.
        /// </summary>
        public static string ExportAbsences {
            get {
                return ResourceManager.GetString("ExportAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export absences for integration.
        /// </summary>
        public static string ExportAbsencesIntegration {
            get {
                return ResourceManager.GetString("ExportAbsencesIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export absences types.
        /// </summary>
        public static string ExportAbsencesTypes {
            get {
                return ResourceManager.GetString("ExportAbsencesTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportation.
        /// </summary>
        public static string Exportation {
            get {
                return ResourceManager.GetString("Exportation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export BD.
        /// </summary>
        public static string ExportBD {
            get {
                return ResourceManager.GetString("ExportBD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export contingents.
        /// </summary>
        public static string ExportContingents {
            get {
                return ResourceManager.GetString("ExportContingents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export daily resume.
        /// </summary>
        public static string ExportDailyResume {
            get {
                return ResourceManager.GetString("ExportDailyResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export data.
        /// </summary>
        public static string ExportData {
            get {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export data for phc.
        /// </summary>
        public static string ExportDataForPhc {
            get {
                return ResourceManager.GetString("ExportDataForPhc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export data for integration.
        /// </summary>
        public static string ExportDataIntegration {
            get {
                return ResourceManager.GetString("ExportDataIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export date cannot be equal to empty..
        /// </summary>
        public static string ExportDateEqualEnd {
            get {
                return ResourceManager.GetString("ExportDateEqualEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Excel.
        /// </summary>
        public static string ExportExcel {
            get {
                return ResourceManager.GetString("ExportExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export extra fields.
        /// </summary>
        public static string ExportExtraFields {
            get {
                return ResourceManager.GetString("ExportExtraFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export extra hours for integration.
        /// </summary>
        public static string ExportExtraHoursIntegration {
            get {
                return ResourceManager.GetString("ExportExtraHoursIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export extra hours for integration.
        /// </summary>
        public static string ExportExtraHoursIntegration1 {
            get {
                return ResourceManager.GetString("ExportExtraHoursIntegration1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export files for integration.
        /// </summary>
        public static string ExportFilesIntegration {
            get {
                return ResourceManager.GetString("ExportFilesIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export grouped absences.
        /// </summary>
        public static string ExportGroupedAbsences {
            get {
                return ResourceManager.GetString("ExportGroupedAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Ids.
        /// </summary>
        public static string ExportIds {
            get {
                return ResourceManager.GetString("ExportIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export night work.
        /// </summary>
        public static string ExportNightWork {
            get {
                return ResourceManager.GetString("ExportNightWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export number of hours.
        /// </summary>
        public static string ExportNumberOfHours {
            get {
                return ResourceManager.GetString("ExportNumberOfHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export of overtime.
        /// </summary>
        public static string ExportOfOvertime {
            get {
                return ResourceManager.GetString("ExportOfOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export options.
        /// </summary>
        public static string ExportOptions {
            get {
                return ResourceManager.GetString("ExportOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export overtime types.
        /// </summary>
        public static string ExportOvertimeTypes {
            get {
                return ResourceManager.GetString("ExportOvertimeTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export PDF.
        /// </summary>
        public static string ExportPdf {
            get {
                return ResourceManager.GetString("ExportPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export presence.
        /// </summary>
        public static string ExportPresence {
            get {
                return ResourceManager.GetString("ExportPresence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export reasons for integration.
        /// </summary>
        public static string ExportReasonsIntegration {
            get {
                return ResourceManager.GetString("ExportReasonsIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export replacement.
        /// </summary>
        public static string ExportReplacement {
            get {
                return ResourceManager.GetString("ExportReplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exports the report and present it in a new window.
        /// </summary>
        public static string ExportReportAndPresentItInANewWindow {
            get {
                return ResourceManager.GetString("ExportReportAndPresentItInANewWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export report and write to disk.
        /// </summary>
        public static string ExportReportAndWriteToDisk {
            get {
                return ResourceManager.GetString("ExportReportAndWriteToDisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exports.
        /// </summary>
        public static string Exports {
            get {
                return ResourceManager.GetString("Exports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export schedules.
        /// </summary>
        public static string ExportSchedules {
            get {
                return ResourceManager.GetString("ExportSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The schedules were exported successfully..
        /// </summary>
        public static string ExportSchedulesCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ExportSchedulesCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export schedules for the selected terminals.
        /// </summary>
        public static string ExportSchedulesForTheSelectedTerminals {
            get {
                return ResourceManager.GetString("ExportSchedulesForTheSelectedTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export supplementary work.
        /// </summary>
        public static string ExportSupplementaryWork {
            get {
                return ResourceManager.GetString("ExportSupplementaryWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export tags.
        /// </summary>
        public static string ExportTags {
            get {
                return ResourceManager.GetString("ExportTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to an available format..
        /// </summary>
        public static string ExportTheDocumentToAnAvailableFormat {
            get {
                return ResourceManager.GetString("ExportTheDocumentToAnAvailableFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to an available format and send it to a email_.
        /// </summary>
        public static string ExportTheDocumentToAnAvailableFormatAndSentItToAEmail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToAnAvailableFormatAndSentItToAEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to csv and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToCsvAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToCsvAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to csv and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToCsvAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToCsvAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to html and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToHtmlAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToHtmlAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to image and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToImageAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToImageAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to image and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToImageAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToImageAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to mht and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToMhtAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToMhtAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to mht and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToMhtAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToMhtAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to pdf and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToPdfAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToPdfAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to pdf and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToPdfAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToPdfAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to rtf and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToRtfAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToRtfAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to rtf and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToRtfAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToRtfAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to text and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToTextAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToTextAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to text and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToTextAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToTextAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to xls and attach it to the email..
        /// </summary>
        public static string ExportTheDocumentToXlsAndAttachItToTheEMail {
            get {
                return ResourceManager.GetString("ExportTheDocumentToXlsAndAttachItToTheEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export the document to xls and save it to the file on a disk..
        /// </summary>
        public static string ExportTheDocumentToXlsAndSaveItToTheFileOnADisk {
            get {
                return ResourceManager.GetString("ExportTheDocumentToXlsAndSaveItToTheFileOnADisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export time change.
        /// </summary>
        public static string ExportTimeChange {
            get {
                return ResourceManager.GetString("ExportTimeChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to.
        /// </summary>
        public static string ExportTo {
            get {
                return ResourceManager.GetString("ExportTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel.
        /// </summary>
        public static string ExportToExcel {
            get {
                return ResourceManager.GetString("ExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export type.
        /// </summary>
        public static string ExportType {
            get {
                return ResourceManager.GetString("ExportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export vacations.
        /// </summary>
        public static string ExportVacations {
            get {
                return ResourceManager.GetString("ExportVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export vacations, absences and extra hours.
        /// </summary>
        public static string ExportVacationsAbsencesExtraHours {
            get {
                return ResourceManager.GetString("ExportVacationsAbsencesExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export vacations for integration.
        /// </summary>
        public static string ExportVacationsIntegration {
            get {
                return ResourceManager.GetString("ExportVacationsIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extend.
        /// </summary>
        public static string Extend {
            get {
                return ResourceManager.GetString("Extend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended Edition.
        /// </summary>
        public static string Extend_Edition_Description {
            get {
                return ResourceManager.GetString("Extend_Edition_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended edition.
        /// </summary>
        public static string ExtendedEdition {
            get {
                return ResourceManager.GetString("ExtendedEdition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ext.
        /// </summary>
        public static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External car.
        /// </summary>
        public static string ExternalCar {
            get {
                return ResourceManager.GetString("ExternalCar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External locations.
        /// </summary>
        public static string ExternalLocations {
            get {
                return ResourceManager.GetString("ExternalLocations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External locations for terminals.
        /// </summary>
        public static string ExternalLocationsTerminals {
            get {
                return ResourceManager.GetString("ExternalLocationsTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External payment id.
        /// </summary>
        public static string ExternalPaymentId {
            get {
                return ResourceManager.GetString("ExternalPaymentId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External work.
        /// </summary>
        public static string ExternalWork {
            get {
                return ResourceManager.GetString("ExternalWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra.
        /// </summary>
        public static string Extra {
            get {
                return ResourceManager.GetString("Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra (end).
        /// </summary>
        public static string ExtraEnd {
            get {
                return ResourceManager.GetString("ExtraEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour 1.
        /// </summary>
        public static string ExtraHour1 {
            get {
                return ResourceManager.GetString("ExtraHour1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour 2.
        /// </summary>
        public static string ExtraHour2 {
            get {
                return ResourceManager.GetString("ExtraHour2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour 3.
        /// </summary>
        public static string ExtraHour3 {
            get {
                return ResourceManager.GetString("ExtraHour3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour (detail).
        /// </summary>
        public static string ExtraHourDetail {
            get {
                return ResourceManager.GetString("ExtraHourDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour min (time).
        /// </summary>
        public static string ExtraHourMinTime {
            get {
                return ResourceManager.GetString("ExtraHourMinTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hour min (time - minutes).
        /// </summary>
        public static string ExtraHourMinTimeMinutes {
            get {
                return ResourceManager.GetString("ExtraHourMinTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours.
        /// </summary>
        public static string ExtraHours {
            get {
                return ResourceManager.GetString("ExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours assiduity.
        /// </summary>
        public static string ExtraHoursAssiduity {
            get {
                return ResourceManager.GetString("ExtraHoursAssiduity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours details.
        /// </summary>
        public static string ExtraHoursDetails {
            get {
                return ResourceManager.GetString("ExtraHoursDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours export..
        /// </summary>
        public static string ExtraHoursExport {
            get {
                return ResourceManager.GetString("ExtraHoursExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours mandatory rest.
        /// </summary>
        public static string ExtraHoursMandatoryRest {
            get {
                return ResourceManager.GetString("ExtraHoursMandatoryRest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours on holidays goes normal.
        /// </summary>
        public static string ExtraHoursOnHolidaysGoesNormal {
            get {
                return ResourceManager.GetString("ExtraHoursOnHolidaysGoesNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (This column is at estimative, please check the accuracy in the total at details.).
        /// </summary>
        public static string ExtraHoursOnHolidaysGoesNormalInfo {
            get {
                return ResourceManager.GetString("ExtraHoursOnHolidaysGoesNormalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours on Saturday goes normal.
        /// </summary>
        public static string ExtraHoursOnSaturdayGoesNormal {
            get {
                return ResourceManager.GetString("ExtraHoursOnSaturdayGoesNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (This colum is at estimative, please check the accuracy in the total at details.).
        /// </summary>
        public static string ExtraHoursOnSaturdayGoesNormalInfo {
            get {
                return ResourceManager.GetString("ExtraHoursOnSaturdayGoesNormalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours on Sunday goes normal.
        /// </summary>
        public static string ExtraHoursOnSundayGoesNormal {
            get {
                return ResourceManager.GetString("ExtraHoursOnSundayGoesNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (This colum is at estimative, please check the accuracy in the total at details.).
        /// </summary>
        public static string ExtraHoursOnSundayGoesNormalInfo {
            get {
                return ResourceManager.GetString("ExtraHoursOnSundayGoesNormalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours?.
        /// </summary>
        public static string ExtraHoursPlural {
            get {
                return ResourceManager.GetString("ExtraHoursPlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours on Sunday goes normal.
        /// </summary>
        public static string ExtraHoursSunday {
            get {
                return ResourceManager.GetString("ExtraHoursSunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours total.
        /// </summary>
        public static string ExtraHoursTotal {
            get {
                return ResourceManager.GetString("ExtraHoursTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hours on Saturday goes normal.
        /// </summary>
        public static string ExtraHoursUtilDays {
            get {
                return ResourceManager.GetString("ExtraHoursUtilDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Hrs.
        /// </summary>
        public static string ExtraHrs {
            get {
                return ResourceManager.GetString("ExtraHrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra night.
        /// </summary>
        public static string ExtraNight {
            get {
                return ResourceManager.GetString("ExtraNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra night (end).
        /// </summary>
        public static string ExtraNightEnd {
            get {
                return ResourceManager.GetString("ExtraNightEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra night (start).
        /// </summary>
        public static string ExtraNightStart {
            get {
                return ResourceManager.GetString("ExtraNightStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extras daytime hours.
        /// </summary>
        public static string ExtrasDaytimeHours {
            get {
                return ResourceManager.GetString("ExtrasDaytimeHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra shifts.
        /// </summary>
        public static string ExtraShifts {
            get {
                return ResourceManager.GetString("ExtraShifts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra night hours.
        /// </summary>
        public static string ExtrasNightHours {
            get {
                return ResourceManager.GetString("ExtrasNightHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra shift.
        /// </summary>
        public static string ExtraStart {
            get {
                return ResourceManager.GetString("ExtraStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extring hours.
        /// </summary>
        public static string ExtrHr1 {
            get {
                return ResourceManager.GetString("ExtrHr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extring hours.
        /// </summary>
        public static string ExtrHr2 {
            get {
                return ResourceManager.GetString("ExtrHr2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra hours.
        /// </summary>
        public static string ExtrHr3 {
            get {
                return ResourceManager.GetString("ExtrHr3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face.
        /// </summary>
        public static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Faces successfully deleted.
        /// </summary>
        public static string FacesSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("FacesSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factor.
        /// </summary>
        public static string Factor {
            get {
                return ResourceManager.GetString("Factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O processo noturno de cancelamento de subscrições de tenants terminou com o(s) erro(s):
        ///
        ///{0}.
        /// </summary>
        public static string FailedSubscriptionTerminations_Email_Body {
            get {
                return ResourceManager.GetString("FailedSubscriptionTerminations_Email_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Falha nas subscrições de tenants.
        /// </summary>
        public static string FailedSubscriptionTerminations_Email_Subject {
            get {
                return ResourceManager.GetString("FailedSubscriptionTerminations_Email_Subject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não foi possível cancelar subscrição do tenant &apos;{0}&apos; nos sistemas de gestão de subscrições.
        /// </summary>
        public static string FailedSubscriptionTerminations_SubTitle {
            get {
                return ResourceManager.GetString("FailedSubscriptionTerminations_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subscrições de tenants falharam no cancelamento.
        /// </summary>
        public static string FailedSubscriptionTerminations_Title {
            get {
                return ResourceManager.GetString("FailedSubscriptionTerminations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add contract.
        /// </summary>
        public static string FailedToAddContract {
            get {
                return ResourceManager.GetString("FailedToAddContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add the new monthly scale..
        /// </summary>
        public static string FailedToAddTheNewMonthlyScale {
            get {
                return ResourceManager.GetString("FailedToAddTheNewMonthlyScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to change contract.
        /// </summary>
        public static string FailedToChangeContract {
            get {
                return ResourceManager.GetString("FailedToChangeContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to change the academic qualifications..
        /// </summary>
        public static string FailedToChangeTheAcademicQualifications {
            get {
                return ResourceManager.GetString("FailedToChangeTheAcademicQualifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to change the country.
        /// </summary>
        public static string FailedToChangeTheCountry {
            get {
                return ResourceManager.GetString("FailedToChangeTheCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to edit the monthly scale..
        /// </summary>
        public static string FailedToChangeTheMonthlyScale {
            get {
                return ResourceManager.GetString("FailedToChangeTheMonthlyScale", resourceCulture);
            }
        }
    }
}
