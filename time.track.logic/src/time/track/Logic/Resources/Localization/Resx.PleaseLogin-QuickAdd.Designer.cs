namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please login here .
        /// </summary>
        public static string PleaseLoginHere {
            get {
                return ResourceManager.GetString("PleaseLoginHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please press the button refresh to can get the list of employees .
        /// </summary>
        public static string PleasePressRefreshToGetEmployeesList {
            get {
                return ResourceManager.GetString("PleasePressRefreshToGetEmployeesList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please put a body in the message .
        /// </summary>
        public static string PleasePutABodyInTheMessage {
            get {
                return ResourceManager.GetString("PleasePutABodyInTheMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please put only numbers on the field dependence number .
        /// </summary>
        public static string PleasePutOnlyNumbersOnTheFieldDependenceNumber {
            get {
                return ResourceManager.GetString("PleasePutOnlyNumbersOnTheFieldDependenceNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a date .
        /// </summary>
        public static string PleaseSelectADate {
            get {
                return ResourceManager.GetString("PleaseSelectADate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a device .
        /// </summary>
        public static string PleaseSelectADevice {
            get {
                return ResourceManager.GetString("PleaseSelectADevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a line .
        /// </summary>
        public static string PleaseSelectALine {
            get {
                return ResourceManager.GetString("PleaseSelectALine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a machine .
        /// </summary>
        public static string PleaseSelectAMachine {
            get {
                return ResourceManager.GetString("PleaseSelectAMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a monthly scale .
        /// </summary>
        public static string PleaseSelectAMonthlyScale {
            get {
                return ResourceManager.GetString("PleaseSelectAMonthlyScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a month to consult the balances! .
        /// </summary>
        public static string PleaseSelectAMonthToConsultTheScales {
            get {
                return ResourceManager.GetString("PleaseSelectAMonthToConsultTheScales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select an employee .
        /// </summary>
        public static string PleaseSelectAnEmployee {
            get {
                return ResourceManager.GetString("PleaseSelectAnEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select an employee and a date! .
        /// </summary>
        public static string PleaseSelectAnEmployeeAndADate {
            get {
                return ResourceManager.GetString("PleaseSelectAnEmployeeAndADate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a profile ..
        /// </summary>
        public static string PleaseSelectAProfile {
            get {
                return ResourceManager.GetString("PleaseSelectAProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select area .
        /// </summary>
        public static string PleaseSelectArea {
            get {
                return ResourceManager.GetString("PleaseSelectArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a schedule .
        /// </summary>
        public static string PleaseSelectASchedule {
            get {
                return ResourceManager.GetString("PleaseSelectASchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Select a sector! .
        /// </summary>
        public static string PleaseSelectASector {
            get {
                return ResourceManager.GetString("PleaseSelectASector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Select a terminal .
        /// </summary>
        public static string PleaseSelectATerminal {
            get {
                return ResourceManager.GetString("PleaseSelectATerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a terminal to synchronizing .
        /// </summary>
        public static string PleaseSelectATerminalToSynchronizing {
            get {
                return ResourceManager.GetString("PleaseSelectATerminalToSynchronizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select at least one line .
        /// </summary>
        public static string PleaseSelectAtLeastOneLine {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select at least one user .
        /// </summary>
        public static string PleaseSelectAtLeastOneUser {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a weekly schedule .
        /// </summary>
        public static string PleaseSelectAWeeklySchedule {
            get {
                return ResourceManager.GetString("PleaseSelectAWeeklySchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a year .
        /// </summary>
        public static string PleaseSelectAYear {
            get {
                return ResourceManager.GetString("PleaseSelectAYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select database .
        /// </summary>
        public static string PleaseSelectDatabase {
            get {
                return ResourceManager.GetString("PleaseSelectDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a department .
        /// </summary>
        public static string PleaseSelectDepartment {
            get {
                return ResourceManager.GetString("PleaseSelectDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select device to sync .
        /// </summary>
        public static string PleaseSelectDeviceToSync {
            get {
                return ResourceManager.GetString("PleaseSelectDeviceToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select from the list below the pause you want to demonstrations .
        /// </summary>
        public static string PleaseSelectFromTheListBelowThePauseYouWant {
            get {
                return ResourceManager.GetString("PleaseSelectFromTheListBelowThePauseYouWant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select movement type! .
        /// </summary>
        public static string PleaseSelectMovimentType {
            get {
                return ResourceManager.GetString("PleaseSelectMovimentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select one device. .
        /// </summary>
        public static string PleaseSelectOneDevice {
            get {
                return ResourceManager.GetString("PleaseSelectOneDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select a schedule! .
        /// </summary>
        public static string PleaseSelectSchedule {
            get {
                return ResourceManager.GetString("PleaseSelectSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the type de terminal .
        /// </summary>
        public static string PleaseSelectTerminalsType {
            get {
                return ResourceManager.GetString("PleaseSelectTerminalsType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the database to connect .
        /// </summary>
        public static string PleaseSelectTheDatabaseToConnect {
            get {
                return ResourceManager.GetString("PleaseSelectTheDatabaseToConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the desired break .
        /// </summary>
        public static string PleaseSelectTheDesiredBreak {
            get {
                return ResourceManager.GetString("PleaseSelectTheDesiredBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the desired movement! .
        /// </summary>
        public static string PleaseSelectTheDesiredMovement {
            get {
                return ResourceManager.GetString("PleaseSelectTheDesiredMovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the desired pause .
        /// </summary>
        public static string PleaseSelectTheDesiredPause {
            get {
                return ResourceManager.GetString("PleaseSelectTheDesiredPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the destination file .
        /// </summary>
        public static string PleaseSelectTheDestinationFile {
            get {
                return ResourceManager.GetString("PleaseSelectTheDestinationFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please select the source terminal .
        /// </summary>
        public static string PleaseSelectTheSourceTerminal {
            get {
                return ResourceManager.GetString("PleaseSelectTheSourceTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please wait .
        /// </summary>
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please wait for the process of recalculation of the data concluded! .
        /// </summary>
        public static string PleaseWaitForTheProccessOfRecalculationOfTheDataConcluded {
            get {
                return ResourceManager.GetString("PleaseWaitForTheProccessOfRecalculationOfTheDataConcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please wait to confirm your email .
        /// </summary>
        public static string PleaseWaitToConfirmYourEmailMessage {
            get {
                return ResourceManager.GetString("PleaseWaitToConfirmYourEmailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Please, you select an option! .
        /// </summary>
        public static string PleaseYouSelectAnOption {
            get {
                return ResourceManager.GetString("PleaseYouSelectAnOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Pointer .
        /// </summary>
        public static string Pointer {
            get {
                return ResourceManager.GetString("Pointer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Points .
        /// </summary>
        public static string Points {
            get {
                return ResourceManager.GetString("Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a PolicyNo .
        /// </summary>
        public static string PolicyNo {
            get {
                return ResourceManager.GetString("PolicyNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a PorchTax .
        /// </summary>
        public static string PorchTax {
            get {
                return ResourceManager.GetString("PorchTax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port .
        /// </summary>
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port 1 Entry .
        /// </summary>
        public static string Port1Entry {
            get {
                return ResourceManager.GetString("Port1Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port 2 Entry .
        /// </summary>
        public static string Port2Entry {
            get {
                return ResourceManager.GetString("Port2Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port 3 Output .
        /// </summary>
        public static string Port3Output {
            get {
                return ResourceManager.GetString("Port3Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port 4 Output .
        /// </summary>
        public static string Port4Output {
            get {
                return ResourceManager.GetString("Port4Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Portal Demo .
        /// </summary>
        public static string PortalDemo {
            get {
                return ResourceManager.GetString("PortalDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Portal in DEMO mode, the data presented may not comply with the filters applied! .
        /// </summary>
        public static string PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied {
            get {
                return ResourceManager.GetString("PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Audit .
        /// </summary>
        public static string PortalShowWidgetAudit {
            get {
                return ResourceManager.GetString("PortalShowWidgetAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Comms .
        /// </summary>
        public static string PortalShowWidgetComms {
            get {
                return ResourceManager.GetString("PortalShowWidgetComms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Devices .
        /// </summary>
        public static string PortalShowWidgetDevices {
            get {
                return ResourceManager.GetString("PortalShowWidgetDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Exceptions .
        /// </summary>
        public static string PortalShowWidgetExceptions {
            get {
                return ResourceManager.GetString("PortalShowWidgetExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Mail .
        /// </summary>
        public static string PortalShowWidgetMail {
            get {
                return ResourceManager.GetString("PortalShowWidgetMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port Com .
        /// </summary>
        public static string PortCom {
            get {
                return ResourceManager.GetString("PortCom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port Number .
        /// </summary>
        public static string PortNumber {
            get {
                return ResourceManager.GetString("PortNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port One .
        /// </summary>
        public static string PortOne {
            get {
                return ResourceManager.GetString("PortOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port Server .
        /// </summary>
        public static string PortServer {
            get {
                return ResourceManager.GetString("PortServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Port State .
        /// </summary>
        public static string PortState {
            get {
                return ResourceManager.GetString("PortState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Door Type .
        /// </summary>
        public static string PortType {
            get {
                return ResourceManager.GetString("PortType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Portuguese .
        /// </summary>
        public static string Portuguese {
            get {
                return ResourceManager.GetString("Portuguese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Postal Code .
        /// </summary>
        public static string PostalCode {
            get {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Posted Data .
        /// </summary>
        public static string PostedData {
            get {
                return ResourceManager.GetString("PostedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Posted Value .
        /// </summary>
        public static string PostedValue {
            get {
                return ResourceManager.GetString("PostedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Preference .
        /// </summary>
        public static string Preference {
            get {
                return ResourceManager.GetString("Preference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Preferences .
        /// </summary>
        public static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Preloaded .
        /// </summary>
        public static string Preloaded {
            get {
                return ResourceManager.GetString("Preloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Presences .
        /// </summary>
        public static string Presences {
            get {
                return ResourceManager.GetString("Presences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Presences Export .
        /// </summary>
        public static string PresencesExport {
            get {
                return ResourceManager.GetString("PresencesExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present .
        /// </summary>
        public static string Present {
            get {
                return ResourceManager.GetString("Present", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present birthday information: date of birth and age .
        /// </summary>
        public static string PresentBirthdayInformationDateOfBirthAndAge {
            get {
                return ResourceManager.GetString("PresentBirthdayInformationDateOfBirthAndAge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present every day in reports .
        /// </summary>
        public static string PresentEveryDayInReports {
            get {
                return ResourceManager.GetString("PresentEveryDayInReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Respect in the reports, the period defined by default for all employees .
        /// </summary>
        public static string PresentEveryDayInReportsInfo {
            get {
                return ResourceManager.GetString("PresentEveryDayInReportsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present extra-caraterized hours .
        /// </summary>
        public static string PresentExtraCaraterizedHours {
            get {
                return ResourceManager.GetString("PresentExtraCaraterizedHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present not imported .
        /// </summary>
        public static string PresentNotImported {
            get {
                return ResourceManager.GetString("PresentNotImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present reports with colors of absences .
        /// </summary>
        public static string PresentReportsWithColorsOfAbsences {
            get {
                return ResourceManager.GetString("PresentReportsWithColorsOfAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present the reports with the colors defined by the user for the absences marked .
        /// </summary>
        public static string PresentReportsWithColorsOfAbsencesInfo {
            get {
                return ResourceManager.GetString("PresentReportsWithColorsOfAbsencesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present the Department of employees in all reports .
        /// </summary>
        public static string PresentTheDepartmentOfEmployeesInAllReports {
            get {
                return ResourceManager.GetString("PresentTheDepartmentOfEmployeesInAllReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Present Total periods .
        /// </summary>
        public static string PresentTotalPeriods {
            get {
                return ResourceManager.GetString("PresentTotalPeriods", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Press with the right mouse button on the icon to have more information .
        /// </summary>
        public static string PressWithTheRightMouseButtonOnTheIconToHaveMoreInformation {
            get {
                return ResourceManager.GetString("PressWithTheRightMouseButtonOnTheIconToHaveMoreInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Preview .
        /// </summary>
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous .
        /// </summary>
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous .
        /// </summary>
        public static string Previous1 {
            get {
                return ResourceManager.GetString("Previous1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous Balance .
        /// </summary>
        public static string PreviousBalance {
            get {
                return ResourceManager.GetString("PreviousBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous page .
        /// </summary>
        public static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous Page(PageUP) .
        /// </summary>
        public static string PreviousPagePageup {
            get {
                return ResourceManager.GetString("PreviousPagePageup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Holidays approved of the past year for employee {0} .
        /// </summary>
        public static string PreviousVacationApprovForEmployee {
            get {
                return ResourceManager.GetString("PreviousVacationApprovForEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Previous year holidays .
        /// </summary>
        public static string PreviousYearVacations {
            get {
                return ResourceManager.GetString("PreviousYearVacations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Price .
        /// </summary>
        public static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Price .
        /// </summary>
        public static string price1 {
            get {
                return ResourceManager.GetString("price1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Price 2 .
        /// </summary>
        public static string Price2 {
            get {
                return ResourceManager.GetString("Price2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Price field has an invalid value .
        /// </summary>
        public static string PriceFieldHasAnInvalidValue {
            get {
                return ResourceManager.GetString("PriceFieldHasAnInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Price per hour .
        /// </summary>
        public static string PricePerHour {
            get {
                return ResourceManager.GetString("PricePerHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Pricing .
        /// </summary>
        public static string Pricing {
            get {
                return ResourceManager.GetString("Pricing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Primavera destination folder .
        /// </summary>
        public static string PrimaveraDestinationFolder {
            get {
                return ResourceManager.GetString("PrimaveraDestinationFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Primavera Management Software .
        /// </summary>
        public static string PrimaveraManagementSoftware {
            get {
                return ResourceManager.GetString("PrimaveraManagementSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print .
        /// </summary>
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print .
        /// </summary>
        public static string Print1 {
            get {
                return ResourceManager.GetString("Print1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print Codes .
        /// </summary>
        public static string PrintCodes {
            get {
                return ResourceManager.GetString("PrintCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print (Ctrl + P) .
        /// </summary>
        public static string PrintCtrlP {
            get {
                return ResourceManager.GetString("PrintCtrlP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print current page .
        /// </summary>
        public static string PrintCurrentPage {
            get {
                return ResourceManager.GetString("PrintCurrentPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print devices .
        /// </summary>
        public static string PrintDevicesPageView {
            get {
                return ResourceManager.GetString("PrintDevicesPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printed tickets at terminals .
        /// </summary>
        public static string PrintedTicketsAtTerminals {
            get {
                return ResourceManager.GetString("PrintedTicketsAtTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printer Driver Name .
        /// </summary>
        public static string PrinterDriverName {
            get {
                return ResourceManager.GetString("PrinterDriverName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printer Name .
        /// </summary>
        public static string PrinterNameButton {
            get {
                return ResourceManager.GetString("PrinterNameButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printer not initialized .
        /// </summary>
        public static string PrinterNotInitialized {
            get {
                return ResourceManager.GetString("PrinterNotInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printer Options .
        /// </summary>
        public static string PrinterOptions {
            get {
                return ResourceManager.GetString("PrinterOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printer to Print .
        /// </summary>
        public static string PrinterToPrint {
            get {
                return ResourceManager.GetString("PrinterToPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printing will be associated with the device .
        /// </summary>
        public static string PrintingDevicesAssocDevice {
            get {
                return ResourceManager.GetString("PrintingDevicesAssocDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printing Terminal .
        /// </summary>
        public static string PrintingTerminal {
            get {
                return ResourceManager.GetString("PrintingTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printing Tickets .
        /// </summary>
        public static string PrintingTickets {
            get {
                return ResourceManager.GetString("PrintingTickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Printr .
        /// </summary>
        public static string Printr {
            get {
                return ResourceManager.GetString("Printr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print receipt .
        /// </summary>
        public static string PrintReceipt {
            get {
                return ResourceManager.GetString("PrintReceipt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print report .
        /// </summary>
        public static string PrintReport {
            get {
                return ResourceManager.GetString("PrintReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Prints the document without the printing options management .
        /// </summary>
        public static string PrintsTheDocumentWithoutThePrintingOptionsManagement {
            get {
                return ResourceManager.GetString("PrintsTheDocumentWithoutThePrintingOptionsManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Print Terminals .
        /// </summary>
        public static string PrintTerminals {
            get {
                return ResourceManager.GetString("PrintTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Priority .
        /// </summary>
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Privilege .
        /// </summary>
        public static string Privilege {
            get {
                return ResourceManager.GetString("Privilege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Privileges .
        /// </summary>
        public static string Privileges {
            get {
                return ResourceManager.GetString("Privileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Error creating class .
        /// </summary>
        public static string ProblemCreateClass {
            get {
                return ResourceManager.GetString("ProblemCreateClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Error loading class .
        /// </summary>
        public static string ProblemLoadingClass {
            get {
                return ResourceManager.GetString("ProblemLoadingClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems connecting SQL .
        /// </summary>
        public static string ProblemsConnectingSQL {
            get {
                return ResourceManager.GetString("ProblemsConnectingSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems connecting to the database .
        /// </summary>
        public static string ProblemsConnectingToTheDatabase {
            get {
                return ResourceManager.GetString("ProblemsConnectingToTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems downloading the Card .
        /// </summary>
        public static string ProblemsDownloadingTheCard {
            get {
                return ResourceManager.GetString("ProblemsDownloadingTheCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading alarm data .
        /// </summary>
        public static string ProblemsLoadingAlarmData {
            get {
                return ResourceManager.GetString("ProblemsLoadingAlarmData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading alert data .
        /// </summary>
        public static string ProblemsLoadingAlertData {
            get {
                return ResourceManager.GetString("ProblemsLoadingAlertData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading class data .
        /// </summary>
        public static string ProblemsLoadingClassData {
            get {
                return ResourceManager.GetString("ProblemsLoadingClassData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading data of visitor .
        /// </summary>
        public static string ProblemsLoadingDataOfVisitor {
            get {
                return ResourceManager.GetString("ProblemsLoadingDataOfVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading gate data .
        /// </summary>
        public static string ProblemsLoadingGateData {
            get {
                return ResourceManager.GetString("ProblemsLoadingGateData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading service data .
        /// </summary>
        public static string ProblemsLoadingServiceData {
            get {
                return ResourceManager.GetString("ProblemsLoadingServiceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading task data .
        /// </summary>
        public static string ProblemsLoadingTaskData {
            get {
                return ResourceManager.GetString("ProblemsLoadingTaskData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems loading the card .
        /// </summary>
        public static string ProblemsLoadingTheCard {
            get {
                return ResourceManager.GetString("ProblemsLoadingTheCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems on loadind the daily plane data .
        /// </summary>
        public static string ProblemsOnLoadindTheDailyPlaneData {
            get {
                return ResourceManager.GetString("ProblemsOnLoadindTheDailyPlaneData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems on loading device .
        /// </summary>
        public static string ProblemsOnLoadingDevice {
            get {
                return ResourceManager.GetString("ProblemsOnLoadingDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems on loading employee data .
        /// </summary>
        public static string ProblemsOnLoadingEmployeeData {
            get {
                return ResourceManager.GetString("ProblemsOnLoadingEmployeeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems rfid card processing .
        /// </summary>
        public static string ProblemsRfidCardProcessing {
            get {
                return ResourceManager.GetString("ProblemsRfidCardProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems selected database connection .
        /// </summary>
        public static string ProblemsSelectedDatabaseConnection {
            get {
                return ResourceManager.GetString("ProblemsSelectedDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems while processing the RFID card .
        /// </summary>
        public static string ProblemsWhileProcessingTheRfidCard {
            get {
                return ResourceManager.GetString("ProblemsWhileProcessingTheRfidCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Problems with connection .
        /// </summary>
        public static string ProblemsWithConnection {
            get {
                return ResourceManager.GetString("ProblemsWithConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a The process was completed! But, you have defined to not import all the employees, therefore, the secondary employees were not imported! .
        /// </summary>
        public static string ProcessCompletedNotImportedAllEmployees {
            get {
                return ResourceManager.GetString("ProcessCompletedNotImportedAllEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process completed! But, you have set up not to import all the tasks, so the secondary tasks were not imported! .
        /// </summary>
        public static string ProcessCompletedNotImportedAllTasks {
            get {
                return ResourceManager.GetString("ProcessCompletedNotImportedAllTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a The process is concluded! Some records have been deleted due to unsuitability! .
        /// </summary>
        public static string ProcessConcludedHaveBeenDeleted {
            get {
                return ResourceManager.GetString("ProcessConcludedHaveBeenDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Processed hours .
        /// </summary>
        public static string ProcessedHours {
            get {
                return ResourceManager.GetString("ProcessedHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process finished .
        /// </summary>
        public static string ProcessFinished {
            get {
                return ResourceManager.GetString("ProcessFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process finished or don&apos;t exist eny record to update .
        /// </summary>
        public static string ProcessFinishedUpdate {
            get {
                return ResourceManager.GetString("ProcessFinishedUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process of import completed ! .
        /// </summary>
        public static string ProcessImportCompleted {
            get {
                return ResourceManager.GetString("ProcessImportCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Processing .
        /// </summary>
        public static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Processing data .
        /// </summary>
        public static string ProcessingData {
            get {
                return ResourceManager.GetString("ProcessingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Processing of salaries .
        /// </summary>
        public static string ProcessingOfSalaries {
            get {
                return ResourceManager.GetString("ProcessingOfSalaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Processing ... .
        /// </summary>
        public static string ProcessingWithThreeDot {
            get {
                return ResourceManager.GetString("ProcessingWithThreeDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process movements .
        /// </summary>
        public static string ProcessMovements {
            get {
                return ResourceManager.GetString("ProcessMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process State Types .
        /// </summary>
        public static string ProcessStateTypes {
            get {
                return ResourceManager.GetString("ProcessStateTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a The processing states are the actions that are meant to process information on the server, such as consolidation of data, treatment of movements, etc. The times of the movements are made according to the rules defined on the employee timetable .
        /// </summary>
        public static string ProcessStateTypesdescription {
            get {
                return ResourceManager.GetString("ProcessStateTypesdescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Here you find information about the operations associated with the processing states .
        /// </summary>
        public static string ProcessStateTypesHeaderInfo {
            get {
                return ResourceManager.GetString("ProcessStateTypesHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Process Time .
        /// </summary>
        public static string ProcessTime {
            get {
                return ResourceManager.GetString("ProcessTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Production .
        /// </summary>
        public static string Production {
            get {
                return ResourceManager.GetString("Production", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Production Package Hours .
        /// </summary>
        public static string ProductionPackageHours {
            get {
                return ResourceManager.GetString("ProductionPackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Production Task .
        /// </summary>
        public static string ProductionTask {
            get {
                return ResourceManager.GetString("ProductionTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Production Task Interval .
        /// </summary>
        public static string ProductionTaskPaused {
            get {
                return ResourceManager.GetString("ProductionTaskPaused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Production Task .
        /// </summary>
        public static string ProductionTaskStarted {
            get {
                return ResourceManager.GetString("ProductionTaskStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a employee .
        /// </summary>
        public static string Profession {
            get {
                return ResourceManager.GetString("Profession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Professional Card number in the pharmacist order .
        /// </summary>
        public static string ProfessionalCardNumberInThePharmacistOrder {
            get {
                return ResourceManager.GetString("ProfessionalCardNumberInThePharmacistOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Professional category .
        /// </summary>
        public static string ProfessionalCategory {
            get {
                return ResourceManager.GetString("ProfessionalCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Professional Category .
        /// </summary>
        public static string ProfessionalCategoryPanel {
            get {
                return ResourceManager.GetString("ProfessionalCategoryPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a professional category added successfully! .
        /// </summary>
        public static string ProfessionalCategorySuccess {
            get {
                return ResourceManager.GetString("ProfessionalCategorySuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Professional situation .
        /// </summary>
        public static string ProfessionalSituation {
            get {
                return ResourceManager.GetString("ProfessionalSituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Professional situation .
        /// </summary>
        public static string professionalSituation1 {
            get {
                return ResourceManager.GetString("professionalSituation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile .
        /// </summary>
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile .
        /// </summary>
        public static string Profile1 {
            get {
                return ResourceManager.GetString("Profile1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile added successfully! .
        /// </summary>
        public static string ProfileAddedSuccess {
            get {
                return ResourceManager.GetString("ProfileAddedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Card .
        /// </summary>
        public static string ProfileCard {
            get {
                return ResourceManager.GetString("ProfileCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Card 0 .
        /// </summary>
        public static string ProfileCard0 {
            get {
                return ResourceManager.GetString("ProfileCard0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Cards .
        /// </summary>
        public static string ProfileCards {
            get {
                return ResourceManager.GetString("ProfileCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Cards .
        /// </summary>
        public static string ProfileCardsPageView {
            get {
                return ResourceManager.GetString("ProfileCardsPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile of the employee successfully changed! .
        /// </summary>
        public static string ProfileChanged {
            get {
                return ResourceManager.GetString("ProfileChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile created .
        /// </summary>
        public static string ProfileCreated {
            get {
                return ResourceManager.GetString("ProfileCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a profile deleted successfully! .
        /// </summary>
        public static string ProfileDeletedSuccess {
            get {
                return ResourceManager.GetString("ProfileDeletedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile already assigned to an employee, it is not possible to Delete! .
        /// </summary>
        public static string ProfileDeleteIsUsed {
            get {
                return ResourceManager.GetString("ProfileDeleteIsUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Here you find information about the profiles created in the system .
        /// </summary>
        public static string ProfileHeaderInfo {
            get {
                return ResourceManager.GetString("ProfileHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profilename .
        /// </summary>
        public static string Profilename {
            get {
                return ResourceManager.GetString("Profilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Error changing profile picture! .
        /// </summary>
        public static string ProfilePicture_Change_Error {
            get {
                return ResourceManager.GetString("ProfilePicture_Change_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile picture change completed successfully! .
        /// </summary>
        public static string ProfilePicture_Change_Info {
            get {
                return ResourceManager.GetString("ProfilePicture_Change_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Error while changing profile picture! .
        /// </summary>
        public static string ProfilePicture_Extension_Error {
            get {
                return ResourceManager.GetString("ProfilePicture_Extension_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Warning: File type not allowed! Allowed files: \&quot;PNG\&quot;, \&quot;BMP\&quot;, \&quot;JPG\&quot;, \&quot;JPEG\&quot;, \&quot;GIF\&quot; .
        /// </summary>
        public static string ProfilePicture_Warn_FileType {
            get {
                return ResourceManager.GetString("ProfilePicture_Warn_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Warning: Maximum size allowed of {0} bytes! .
        /// </summary>
        public static string ProfilePicture_Warn_SizeLimit {
            get {
                return ResourceManager.GetString("ProfilePicture_Warn_SizeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profiles .
        /// </summary>
        public static string Profiles {
            get {
                return ResourceManager.GetString("Profiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profiles Cards .
        /// </summary>
        public static string ProfilesCards {
            get {
                return ResourceManager.GetString("ProfilesCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profiles .
        /// </summary>
        public static string ProfilesPageView {
            get {
                return ResourceManager.GetString("ProfilesPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Work profile successfully added! .
        /// </summary>
        public static string ProfileSuccessfullyAddedWork {
            get {
                return ResourceManager.GetString("ProfileSuccessfullyAddedWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Type .
        /// </summary>
        public static string ProfileType {
            get {
                return ResourceManager.GetString("ProfileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Profile Updated successfully! .
        /// </summary>
        public static string ProfileUpdatedSuccess {
            get {
                return ResourceManager.GetString("ProfileUpdatedSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Project code .
        /// </summary>
        public static string ProjectCode {
            get {
                return ResourceManager.GetString("ProjectCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Evidence of life .
        /// </summary>
        public static string ProofOfLife {
            get {
                return ResourceManager.GetString("ProofOfLife", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Property .
        /// </summary>
        public static string Property {
            get {
                return ResourceManager.GetString("Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Protocole .
        /// </summary>
        public static string Protocole {
            get {
                return ResourceManager.GetString("Protocole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Provider .
        /// </summary>
        public static string Provider {
            get {
                return ResourceManager.GetString("Provider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Comunication Type .
        /// </summary>
        public static string pType {
            get {
                return ResourceManager.GetString("pType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Publication Date .
        /// </summary>
        public static string PublicationDate {
            get {
                return ResourceManager.GetString("PublicationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Public function join date .
        /// </summary>
        public static string publicFunctionJoinDate {
            get {
                return ResourceManager.GetString("publicFunctionJoinDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Published .
        /// </summary>
        public static string Published {
            get {
                return ResourceManager.GetString("Published", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Published Scale .
        /// </summary>
        public static string PublishedScale {
            get {
                return ResourceManager.GetString("PublishedScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Pull to refresh .
        /// </summary>
        public static string PullToRefresh {
            get {
                return ResourceManager.GetString("PullToRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Forgotten punches employee movements! .
        /// </summary>
        public static string PunchForgottenEmployeesMovements {
            get {
                return ResourceManager.GetString("PunchForgottenEmployeesMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Punctual .
        /// </summary>
        public static string Punctual {
            get {
                return ResourceManager.GetString("Punctual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Purchase .
        /// </summary>
        public static string Purchase {
            get {
                return ResourceManager.GetString("Purchase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Place your finger on the device .
        /// </summary>
        public static string PutFingerDevice {
            get {
                return ResourceManager.GetString("PutFingerDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Place the finger on the device {0} time(s) .
        /// </summary>
        public static string PutFingerDevice3Times {
            get {
                return ResourceManager.GetString("PutFingerDevice3Times", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Qtd .
        /// </summary>
        public static string Qtd {
            get {
                return ResourceManager.GetString("Qtd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Qty/Weight .
        /// </summary>
        public static string QtyWeight {
            get {
                return ResourceManager.GetString("QtyWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Frame number .
        /// </summary>
        public static string quadro {
            get {
                return ResourceManager.GetString("quadro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Qualifications .
        /// </summary>
        public static string Qualifications {
            get {
                return ResourceManager.GetString("Qualifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Qualifications list .
        /// </summary>
        public static string QualificationsList {
            get {
                return ResourceManager.GetString("QualificationsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Qualifications management .
        /// </summary>
        public static string QualificationsManagement {
            get {
                return ResourceManager.GetString("QualificationsManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Quantity .
        /// </summary>
        public static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Quantity of extra hours .
        /// </summary>
        public static string QuantityOfExtraHours {
            get {
                return ResourceManager.GetString("QuantityOfExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Quantitys .
        /// </summary>
        public static string Quantitys {
            get {
                return ResourceManager.GetString("Quantitys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Quarterly .
        /// </summary>
        public static string Quarterly {
            get {
                return ResourceManager.GetString("Quarterly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Question .
        /// </summary>
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Confirm the payment! Do you pretend to print the tickets at terminal? .
        /// </summary>
        public static string QuestionConfirmPaymentPrintTickets {
            get {
                return ResourceManager.GetString("QuestionConfirmPaymentPrintTickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Are you want to disable the {0} guest ? .
        /// </summary>
        public static string QuestionDisableGuest {
            get {
                return ResourceManager.GetString("QuestionDisableGuest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Are you want to enable the {0} guest ? .
        /// </summary>
        public static string QuestionEnableVisitors {
            get {
                return ResourceManager.GetString("QuestionEnableVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Confirm the lock of the {0} access point! .
        /// </summary>
        public static string QuestionLockAccesses {
            get {
                return ResourceManager.GetString("QuestionLockAccesses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Confirm the unlock of the {0} access point! .
        /// </summary>
        public static string QuestionUnlockAccesses {
            get {
                return ResourceManager.GetString("QuestionUnlockAccesses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Quick Add .
        /// </summary>
        public static string QuickAdd {
            get {
                return ResourceManager.GetString("QuickAdd", resourceCulture);
            }
        }
    }
}
