namespace time.track.logic.Resources.Localization {
    public partial class Resx {
        
        public static string PackageHoursSummary {
            get {
                return ResourceManager.GetString("PackageHoursSummary", resourceCulture);
            }
        }
        
        public static string PackageHoursToApprove {
            get {
                return ResourceManager.GetString("PackageHoursToApprove", resourceCulture);
            }
        }
        
        public static string PackageHoursToJustify {
            get {
                return ResourceManager.GetString("PackageHoursToJustify", resourceCulture);
            }
        }
        
        public static string PackageHoursTotal {
            get {
                return ResourceManager.GetString("PackageHoursTotal", resourceCulture);
            }
        }
        
        public static string PackageHoursWithDifferentValuesOnSunday {
            get {
                return ResourceManager.GetString("PackageHoursWithDifferentValuesOnSunday", resourceCulture);
            }
        }
        
        public static string PackageHoursWithDifferentValuesOnSundayInfo {
            get {
                return ResourceManager.GetString("PackageHoursWithDifferentValuesOnSundayInfo", resourceCulture);
            }
        }
        
        public static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        public static string Page02Days {
            get {
                return ResourceManager.GetString("Page02Days", resourceCulture);
            }
        }
        
        public static string Page02Employees {
            get {
                return ResourceManager.GetString("Page02Employees", resourceCulture);
            }
        }
        
        public static string Page02Exceptions {
            get {
                return ResourceManager.GetString("Page02Exceptions", resourceCulture);
            }
        }
        
        public static string Page02Exchanges {
            get {
                return ResourceManager.GetString("Page02Exchanges", resourceCulture);
            }
        }
        
        public static string Page02Faults {
            get {
                return ResourceManager.GetString("Page02Faults", resourceCulture);
            }
        }
        
        public static string Page02FunctionsScales {
            get {
                return ResourceManager.GetString("Page02FunctionsScales", resourceCulture);
            }
        }
        
        public static string Page02Items {
            get {
                return ResourceManager.GetString("Page02Items", resourceCulture);
            }
        }
        
        public static string Page02Movements {
            get {
                return ResourceManager.GetString("Page02Movements", resourceCulture);
            }
        }
        
        public static string Page02Records {
            get {
                return ResourceManager.GetString("Page02Records", resourceCulture);
            }
        }
        
        public static string Page02Requests {
            get {
                return ResourceManager.GetString("Page02Requests", resourceCulture);
            }
        }
        
        public static string Page02Schedules {
            get {
                return ResourceManager.GetString("Page02Schedules", resourceCulture);
            }
        }
        
        public static string Page02Services {
            get {
                return ResourceManager.GetString("Page02Services", resourceCulture);
            }
        }
        
        public static string Page02Summaries {
            get {
                return ResourceManager.GetString("Page02Summaries", resourceCulture);
            }
        }
        
        public static string Page02Warnings {
            get {
                return ResourceManager.GetString("Page02Warnings", resourceCulture);
            }
        }
        
        public static string Page0Of1 {
            get {
                return ResourceManager.GetString("Page0Of1", resourceCulture);
            }
        }
        
        public static string PageBackground {
            get {
                return ResourceManager.GetString("PageBackground", resourceCulture);
            }
        }
        
        public static string PageDeleteWarningMessage {
            get {
                return ResourceManager.GetString("PageDeleteWarningMessage", resourceCulture);
            }
        }
        
        public static string PageMargins {
            get {
                return ResourceManager.GetString("PageMargins", resourceCulture);
            }
        }
        
        public static string PageName {
            get {
                return ResourceManager.GetString("PageName", resourceCulture);
            }
        }
        
        public static string PageNameCanNotBeEmpty {
            get {
                return ResourceManager.GetString("PageNameCanNotBeEmpty", resourceCulture);
            }
        }
        
        public static string PageNewName {
            get {
                return ResourceManager.GetString("PageNewName", resourceCulture);
            }
        }
        
        public static string PageOfChanges {
            get {
                return ResourceManager.GetString("PageOfChanges", resourceCulture);
            }
        }
        
        public static string PageOptions {
            get {
                return ResourceManager.GetString("PageOptions", resourceCulture);
            }
        }
        
        public static string PageOrientation {
            get {
                return ResourceManager.GetString("PageOrientation", resourceCulture);
            }
        }
        
        public static string Pages {
            get {
                return ResourceManager.GetString("Pages", resourceCulture);
            }
        }
        
        public static string Pages02Days {
            get {
                return ResourceManager.GetString("Pages02Days", resourceCulture);
            }
        }
        
        public static string Pages02Employees {
            get {
                return ResourceManager.GetString("Pages02Employees", resourceCulture);
            }
        }
        
        public static string Pages02Exceptions {
            get {
                return ResourceManager.GetString("Pages02Exceptions", resourceCulture);
            }
        }
        
        public static string Pages02Exchanges {
            get {
                return ResourceManager.GetString("Pages02Exchanges", resourceCulture);
            }
        }
        
        public static string Pages02Faults {
            get {
                return ResourceManager.GetString("Pages02Faults", resourceCulture);
            }
        }
        
        public static string Pages02FunctionsScales {
            get {
                return ResourceManager.GetString("Pages02FunctionsScales", resourceCulture);
            }
        }
        
        public static string Pages02Items {
            get {
                return ResourceManager.GetString("Pages02Items", resourceCulture);
            }
        }
        
        public static string Pages02Movements {
            get {
                return ResourceManager.GetString("Pages02Movements", resourceCulture);
            }
        }
        
        public static string Pages02News {
            get {
                return ResourceManager.GetString("Pages02News", resourceCulture);
            }
        }
        
        public static string Pages02Reasons {
            get {
                return ResourceManager.GetString("Pages02Reasons", resourceCulture);
            }
        }
        
        public static string Pages02Requests {
            get {
                return ResourceManager.GetString("Pages02Requests", resourceCulture);
            }
        }
        
        public static string Pages02Schedules {
            get {
                return ResourceManager.GetString("Pages02Schedules", resourceCulture);
            }
        }
        
        public static string Pages02SequentialScales {
            get {
                return ResourceManager.GetString("Pages02SequentialScales", resourceCulture);
            }
        }
        
        public static string Pages02Summaries {
            get {
                return ResourceManager.GetString("Pages02Summaries", resourceCulture);
            }
        }
        
        public static string Pages02Warnings {
            get {
                return ResourceManager.GetString("Pages02Warnings", resourceCulture);
            }
        }
        
        public static string PageSetup {
            get {
                return ResourceManager.GetString("PageSetup", resourceCulture);
            }
        }
        
        public static string PagesFund {
            get {
                return ResourceManager.GetString("PagesFund", resourceCulture);
            }
        }
        
        public static string Paid {
            get {
                return ResourceManager.GetString("Paid", resourceCulture);
            }
        }
        
        public static string Palm {
            get {
                return ResourceManager.GetString("Palm", resourceCulture);
            }
        }
        
        public static string PanelCompetences {
            get {
                return ResourceManager.GetString("PanelCompetences", resourceCulture);
            }
        }
        
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        public static string Parameters1 {
            get {
                return ResourceManager.GetString("Parameters1", resourceCulture);
            }
        }
        
        public static string ParametersChanged {
            get {
                return ResourceManager.GetString("ParametersChanged", resourceCulture);
            }
        }
        
        public static string ParametersPackageHoursChanged {
            get {
                return ResourceManager.GetString("ParametersPackageHoursChanged", resourceCulture);
            }
        }
        
        public static string ParametersPageView {
            get {
                return ResourceManager.GetString("ParametersPageView", resourceCulture);
            }
        }
        
        public static string ParametersPanel {
            get {
                return ResourceManager.GetString("ParametersPanel", resourceCulture);
            }
        }
        
        public static string ParametersUpdated {
            get {
                return ResourceManager.GetString("ParametersUpdated", resourceCulture);
            }
        }
        
        public static string ParkingAbrev {
            get {
                return ResourceManager.GetString("ParkingAbrev", resourceCulture);
            }
        }
        
        public static string ParkingLot {
            get {
                return ResourceManager.GetString("ParkingLot", resourceCulture);
            }
        }
        
        public static string Parks {
            get {
                return ResourceManager.GetString("Parks", resourceCulture);
            }
        }
        
        public static string PassInUse {
            get {
                return ResourceManager.GetString("PassInUse", resourceCulture);
            }
        }
        
        public static string PassMustHave3Number {
            get {
                return ResourceManager.GetString("PassMustHave3Number", resourceCulture);
            }
        }
        
        public static string Passport {
            get {
                return ResourceManager.GetString("Passport", resourceCulture);
            }
        }
        
        public static string PassportCountry {
            get {
                return ResourceManager.GetString("PassportCountry", resourceCulture);
            }
        }
        
        public static string PassportNumber {
            get {
                return ResourceManager.GetString("PassportNumber", resourceCulture);
            }
        }
        
        public static string passportNumber1 {
            get {
                return ResourceManager.GetString("passportNumber1", resourceCulture);
            }
        }
        
        public static string PassportNumberAlreadyExistDuplicatedUser {
            get {
                return ResourceManager.GetString("PassportNumberAlreadyExistDuplicatedUser", resourceCulture);
            }
        }
        
        public static string PassportNumberAlreadyExistsEmployeeDuplicated {
            get {
                return ResourceManager.GetString("PassportNumberAlreadyExistsEmployeeDuplicated", resourceCulture);
            }
        }
        
        public static string PassportNumberExistsDuplicateUser {
            get {
                return ResourceManager.GetString("PassportNumberExistsDuplicateUser", resourceCulture);
            }
        }
        
        public static string PassTheCardByTheDevice {
            get {
                return ResourceManager.GetString("PassTheCardByTheDevice", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PasswordAndRepeatPasswordFieldsMustBeTheSame {
            get {
                return ResourceManager.GetString("PasswordAndRepeatPasswordFieldsMustBeTheSame", resourceCulture);
            }
        }
        
        public static string PasswordChange {
            get {
                return ResourceManager.GetString("PasswordChange", resourceCulture);
            }
        }
        
        public static string PasswordChangeDontRememberMessage {
            get {
                return ResourceManager.GetString("PasswordChangeDontRememberMessage", resourceCulture);
            }
        }
        
        public static string PasswordChangedSuccessfully {
            get {
                return ResourceManager.GetString("PasswordChangedSuccessfully", resourceCulture);
            }
        }
        
        public static string PasswordCommunication {
            get {
                return ResourceManager.GetString("PasswordCommunication", resourceCulture);
            }
        }
        
        public static string PasswordComplexity {
            get {
                return ResourceManager.GetString("PasswordComplexity", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireDigit {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireDigit", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireDigit_Hint {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireDigit_Hint", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequiredLength {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequiredLength", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequiredLength_Hint {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequiredLength_Hint", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireLowercase {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireLowercase", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireLowercase_Hint {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireLowercase_Hint", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireNonAlphanumeric {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireNonAlphanumeric", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireNonAlphanumeric_Hint {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireNonAlphanumeric_Hint", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireUppercase {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireUppercase", resourceCulture);
            }
        }
        
        public static string PasswordComplexity_RequireUppercase_Hint {
            get {
                return ResourceManager.GetString("PasswordComplexity_RequireUppercase_Hint", resourceCulture);
            }
        }
        
        public static string PasswordComplexityNotSatisfied {
            get {
                return ResourceManager.GetString("PasswordComplexityNotSatisfied", resourceCulture);
            }
        }
        
        public static string PasswordError {
            get {
                return ResourceManager.GetString("PasswordError", resourceCulture);
            }
        }
        
        public static string PasswordFieldsMustBeTheSame {
            get {
                return ResourceManager.GetString("PasswordFieldsMustBeTheSame", resourceCulture);
            }
        }
        
        public static string PasswordForcedOpening {
            get {
                return ResourceManager.GetString("PasswordForcedOpening", resourceCulture);
            }
        }
        
        public static string PasswordRecovery {
            get {
                return ResourceManager.GetString("PasswordRecovery", resourceCulture);
            }
        }
        
        public static string PasswordRecoveryNNYourNewPasswordIs {
            get {
                return ResourceManager.GetString("PasswordRecoveryNNYourNewPasswordIs", resourceCulture);
            }
        }
        
        public static string PasswordRepeat {
            get {
                return ResourceManager.GetString("PasswordRepeat", resourceCulture);
            }
        }
        
        public static string PasswordReset {
            get {
                return ResourceManager.GetString("PasswordReset", resourceCulture);
            }
        }
        
        public static string PasswordResetEmail_ClickTheLinkBelowToResetYourPassword {
            get {
                return ResourceManager.GetString("PasswordResetEmail_ClickTheLinkBelowToResetYourPassword", resourceCulture);
            }
        }
        
        public static string PasswordResetEmail_Subject {
            get {
                return ResourceManager.GetString("PasswordResetEmail_Subject", resourceCulture);
            }
        }
        
        public static string PasswordResetEmail_SubTitle {
            get {
                return ResourceManager.GetString("PasswordResetEmail_SubTitle", resourceCulture);
            }
        }
        
        public static string PasswordResetEmail_Title {
            get {
                return ResourceManager.GetString("PasswordResetEmail_Title", resourceCulture);
            }
        }
        
        public static string PasswordResetMailSentMessage {
            get {
                return ResourceManager.GetString("PasswordResetMailSentMessage", resourceCulture);
            }
        }
        
        public static string PasswordsDontMatch {
            get {
                return ResourceManager.GetString("PasswordsDontMatch", resourceCulture);
            }
        }
        
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        public static string PauseBreak {
            get {
                return ResourceManager.GetString("PauseBreak", resourceCulture);
            }
        }
        
        public static string PauseChanged {
            get {
                return ResourceManager.GetString("PauseChanged", resourceCulture);
            }
        }
        
        public static string PauseChangedSuccessfully {
            get {
                return ResourceManager.GetString("PauseChangedSuccessfully", resourceCulture);
            }
        }
        
        public static string PauseCreated {
            get {
                return ResourceManager.GetString("PauseCreated", resourceCulture);
            }
        }
        
        public static string PauseDeleted {
            get {
                return ResourceManager.GetString("PauseDeleted", resourceCulture);
            }
        }
        
        public static string PauseEntrance {
            get {
                return ResourceManager.GetString("PauseEntrance", resourceCulture);
            }
        }
        
        public static string PauseIsentTime {
            get {
                return ResourceManager.GetString("PauseIsentTime", resourceCulture);
            }
        }
        
        public static string PauseSuccessfullyChanged {
            get {
                return ResourceManager.GetString("PauseSuccessfullyChanged", resourceCulture);
            }
        }
        
        public static string PauseTime {
            get {
                return ResourceManager.GetString("PauseTime", resourceCulture);
            }
        }
        
        public static string Payment {
            get {
                return ResourceManager.GetString("Payment", resourceCulture);
            }
        }
        
        public static string PaymentCouldNotCompleted {
            get {
                return ResourceManager.GetString("PaymentCouldNotCompleted", resourceCulture);
            }
        }
        
        public static string paymentDate {
            get {
                return ResourceManager.GetString("paymentDate", resourceCulture);
            }
        }
        
        public static string PaymentHistory {
            get {
                return ResourceManager.GetString("PaymentHistory", resourceCulture);
            }
        }
        
        public static string PaymentId {
            get {
                return ResourceManager.GetString("PaymentId", resourceCulture);
            }
        }
        
        public static string PaymentInfo {
            get {
                return ResourceManager.GetString("PaymentInfo", resourceCulture);
            }
        }
        
        public static string PaymentMethod {
            get {
                return ResourceManager.GetString("PaymentMethod", resourceCulture);
            }
        }
        
        public static string PaymentMightBeExpiredWarning {
            get {
                return ResourceManager.GetString("PaymentMightBeExpiredWarning", resourceCulture);
            }
        }
        
        public static string PaymentPeriodType {
            get {
                return ResourceManager.GetString("PaymentPeriodType", resourceCulture);
            }
        }
        
        public static string PaymentPeriodType_Annual {
            get {
                return ResourceManager.GetString("PaymentPeriodType_Annual", resourceCulture);
            }
        }
        
        public static string PaymentPeriodType_Monthly {
            get {
                return ResourceManager.GetString("PaymentPeriodType_Monthly", resourceCulture);
            }
        }
        
        public static string Payments {
            get {
                return ResourceManager.GetString("Payments", resourceCulture);
            }
        }
        
        public static string PcurrentPageNone {
            get {
                return ResourceManager.GetString("PcurrentPageNone", resourceCulture);
            }
        }
        
        public static string PdfFile {
            get {
                return ResourceManager.GetString("PdfFile", resourceCulture);
            }
        }
        
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        public static string Pensioner {
            get {
                return ResourceManager.GetString("Pensioner", resourceCulture);
            }
        }
        
        public static string PensionersReport {
            get {
                return ResourceManager.GetString("PensionersReport", resourceCulture);
            }
        }
        
        public static string PeopleSpace {
            get {
                return ResourceManager.GetString("PeopleSpace", resourceCulture);
            }
        }
        
        public static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        public static string PercentageCoverage {
            get {
                return ResourceManager.GetString("PercentageCoverage", resourceCulture);
            }
        }
        
        public static string PercentageOfFirstHour {
            get {
                return ResourceManager.GetString("PercentageOfFirstHour", resourceCulture);
            }
        }
        
        public static string PercentageOfHoursWorkedOnHolidays {
            get {
                return ResourceManager.GetString("PercentageOfHoursWorkedOnHolidays", resourceCulture);
            }
        }
        
        public static string PercentageOfHoursWorkedOnSaturdays {
            get {
                return ResourceManager.GetString("PercentageOfHoursWorkedOnSaturdays", resourceCulture);
            }
        }
        
        public static string PercentageOfHoursWorkedOnSundays {
            get {
                return ResourceManager.GetString("PercentageOfHoursWorkedOnSundays", resourceCulture);
            }
        }
        
        public static string PercentageOfSecondHour {
            get {
                return ResourceManager.GetString("PercentageOfSecondHour", resourceCulture);
            }
        }
        
        public static string PercentageOfThirdHour {
            get {
                return ResourceManager.GetString("PercentageOfThirdHour", resourceCulture);
            }
        }
        
        public static string PerDay {
            get {
                return ResourceManager.GetString("PerDay", resourceCulture);
            }
        }
        
        public static string PerformedH {
            get {
                return ResourceManager.GetString("PerformedH", resourceCulture);
            }
        }
        
        public static string Period {
            get {
                return ResourceManager.GetString("Period", resourceCulture);
            }
        }
        
        public static string Period1 {
            get {
                return ResourceManager.GetString("Period1", resourceCulture);
            }
        }
        
        public static string PeriodicityOfInspections {
            get {
                return ResourceManager.GetString("PeriodicityOfInspections", resourceCulture);
            }
        }
        
        public static string PeriodicVerifications {
            get {
                return ResourceManager.GetString("PeriodicVerifications", resourceCulture);
            }
        }
        
        public static string PeriodOf {
            get {
                return ResourceManager.GetString("PeriodOf", resourceCulture);
            }
        }
        
        public static string PeriodOfReport {
            get {
                return ResourceManager.GetString("PeriodOfReport", resourceCulture);
            }
        }
        
        public static string PeriodsWhereItIsNotPossibleMarkVacations {
            get {
                return ResourceManager.GetString("PeriodsWhereItIsNotPossibleMarkVacations", resourceCulture);
            }
        }
        
        public static string Permanent {
            get {
                return ResourceManager.GetString("Permanent", resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        public static string Permissions1 {
            get {
                return ResourceManager.GetString("Permissions1", resourceCulture);
            }
        }
        
        public static string PermissionsAddedWithSuccess {
            get {
                return ResourceManager.GetString("PermissionsAddedWithSuccess", resourceCulture);
            }
        }
        
        public static string PermissionSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("PermissionSuccessfullyDeleted", resourceCulture);
            }
        }
        
        public static string PermissionSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("PermissionSuccessfullyUpdated", resourceCulture);
            }
        }
        
        public static string PermissionVacEmployees {
            get {
                return ResourceManager.GetString("PermissionVacEmployees", resourceCulture);
            }
        }
        
        public static string PermissionVacEmployeesInfo {
            get {
                return ResourceManager.GetString("PermissionVacEmployeesInfo", resourceCulture);
            }
        }
        
        public static string PermitEntryCant {
            get {
                return ResourceManager.GetString("PermitEntryCant", resourceCulture);
            }
        }
        
        public static string PermitLunch {
            get {
                return ResourceManager.GetString("PermitLunch", resourceCulture);
            }
        }
        
        public static string PerMonth {
            get {
                return ResourceManager.GetString("PerMonth", resourceCulture);
            }
        }
        
        public static string PersonalContacts {
            get {
                return ResourceManager.GetString("PersonalContacts", resourceCulture);
            }
        }
        
        public static string PersonalEmail {
            get {
                return ResourceManager.GetString("PersonalEmail", resourceCulture);
            }
        }
        
        public static string personalEmail1 {
            get {
                return ResourceManager.GetString("personalEmail1", resourceCulture);
            }
        }
        
        public static string PersonalFile {
            get {
                return ResourceManager.GetString("PersonalFile", resourceCulture);
            }
        }
        
        public static string PersonalHousePhone {
            get {
                return ResourceManager.GetString("PersonalHousePhone", resourceCulture);
            }
        }
        
        public static string personalHousePhone1 {
            get {
                return ResourceManager.GetString("personalHousePhone1", resourceCulture);
            }
        }
        
        public static string PersonalInformation {
            get {
                return ResourceManager.GetString("PersonalInformation", resourceCulture);
            }
        }
        
        public static string PersonalInformations {
            get {
                return ResourceManager.GetString("PersonalInformations", resourceCulture);
            }
        }
        
        public static string PersonalMobilePhone {
            get {
                return ResourceManager.GetString("PersonalMobilePhone", resourceCulture);
            }
        }
        
        public static string personalMobilePhone1 {
            get {
                return ResourceManager.GetString("personalMobilePhone1", resourceCulture);
            }
        }
        
        public static string PersonalPhone {
            get {
                return ResourceManager.GetString("PersonalPhone", resourceCulture);
            }
        }
        
        public static string Personals {
            get {
                return ResourceManager.GetString("Personals", resourceCulture);
            }
        }
        
        public static string PersonaPhonel {
            get {
                return ResourceManager.GetString("PersonaPhonel", resourceCulture);
            }
        }
        
        public static string PerWeek {
            get {
                return ResourceManager.GetString("PerWeek", resourceCulture);
            }
        }
        
        public static string PerYear {
            get {
                return ResourceManager.GetString("PerYear", resourceCulture);
            }
        }
        
        public static string PHAccumulatedMonth {
            get {
                return ResourceManager.GetString("PHAccumulatedMonth", resourceCulture);
            }
        }
        
        public static string PHC {
            get {
                return ResourceManager.GetString("PHC", resourceCulture);
            }
        }
        
        public static string PhcDiscount {
            get {
                return ResourceManager.GetString("PhcDiscount", resourceCulture);
            }
        }
        
        public static string PHCfile {
            get {
                return ResourceManager.GetString("PHCfile", resourceCulture);
            }
        }
        
        public static string PhcJustify {
            get {
                return ResourceManager.GetString("PhcJustify", resourceCulture);
            }
        }
        
        public static string PhcManagementSoftware {
            get {
                return ResourceManager.GetString("PhcManagementSoftware", resourceCulture);
            }
        }
        
        public static string PhcMealDiscount {
            get {
                return ResourceManager.GetString("PhcMealDiscount", resourceCulture);
            }
        }
        
        public static string PHDayBalance {
            get {
                return ResourceManager.GetString("PHDayBalance", resourceCulture);
            }
        }
        
        public static string PHMonthBalance {
            get {
                return ResourceManager.GetString("PHMonthBalance", resourceCulture);
            }
        }
        
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        public static string Photo {
            get {
                return ResourceManager.GetString("Photo", resourceCulture);
            }
        }
        
        public static string photo1 {
            get {
                return ResourceManager.GetString("photo1", resourceCulture);
            }
        }
        
        public static string PHPreviousMonth {
            get {
                return ResourceManager.GetString("PHPreviousMonth", resourceCulture);
            }
        }
        
        public static string Pick {
            get {
                return ResourceManager.GetString("Pick", resourceCulture);
            }
        }
        
        public static string PickCity {
            get {
                return ResourceManager.GetString("PickCity", resourceCulture);
            }
        }
        
        public static string PickCountry {
            get {
                return ResourceManager.GetString("PickCountry", resourceCulture);
            }
        }
        
        public static string PickDepartment {
            get {
                return ResourceManager.GetString("PickDepartment", resourceCulture);
            }
        }
        
        public static string PickEmployeePreferences {
            get {
                return ResourceManager.GetString("PickEmployeePreferences", resourceCulture);
            }
        }
        
        public static string PickEmployees {
            get {
                return ResourceManager.GetString("PickEmployees", resourceCulture);
            }
        }
        
        public static string PickFromGallery {
            get {
                return ResourceManager.GetString("PickFromGallery", resourceCulture);
            }
        }
        
        public static string PickNationality {
            get {
                return ResourceManager.GetString("PickNationality", resourceCulture);
            }
        }
        
        public static string PickProcessStateTypes {
            get {
                return ResourceManager.GetString("PickProcessStateTypes", resourceCulture);
            }
        }
        
        public static string PickProfile {
            get {
                return ResourceManager.GetString("PickProfile", resourceCulture);
            }
        }
        
        public static string Pin {
            get {
                return ResourceManager.GetString("Pin", resourceCulture);
            }
        }
        
        public static string Pin1 {
            get {
                return ResourceManager.GetString("Pin1", resourceCulture);
            }
        }
        
        public static string Pink {
            get {
                return ResourceManager.GetString("Pink", resourceCulture);
            }
        }
        
        public static string Place {
            get {
                return ResourceManager.GetString("Place", resourceCulture);
            }
        }
        
        public static string PlaceOfEmission {
            get {
                return ResourceManager.GetString("PlaceOfEmission", resourceCulture);
            }
        }
        
        public static string PlaceOfIssue {
            get {
                return ResourceManager.GetString("PlaceOfIssue", resourceCulture);
            }
        }
        
        public static string PlaceOfIssueOfIdentityCard {
            get {
                return ResourceManager.GetString("PlaceOfIssueOfIdentityCard", resourceCulture);
            }
        }
        
        public static string PlaceRoom {
            get {
                return ResourceManager.GetString("PlaceRoom", resourceCulture);
            }
        }
        
        public static string PlaceSpace {
            get {
                return ResourceManager.GetString("PlaceSpace", resourceCulture);
            }
        }
        
        public static string PlaceTheFingerOnTheSensorAndSelectFingerToCapture {
            get {
                return ResourceManager.GetString("PlaceTheFingerOnTheSensorAndSelectFingerToCapture", resourceCulture);
            }
        }
        
        public static string PlaceYourFingerOnTheDevice {
            get {
                return ResourceManager.GetString("PlaceYourFingerOnTheDevice", resourceCulture);
            }
        }
        
        public static string PlaceYourFingerOnTheDeviceMissing {
            get {
                return ResourceManager.GetString("PlaceYourFingerOnTheDeviceMissing", resourceCulture);
            }
        }
        
        public static string PlainText {
            get {
                return ResourceManager.GetString("PlainText", resourceCulture);
            }
        }
        
        public static string Plan {
            get {
                return ResourceManager.GetString("Plan", resourceCulture);
            }
        }
        
        public static string Planned {
            get {
                return ResourceManager.GetString("Planned", resourceCulture);
            }
        }
        
        public static string PlannedAbsence {
            get {
                return ResourceManager.GetString("PlannedAbsence", resourceCulture);
            }
        }
        
        public static string Plansdaily {
            get {
                return ResourceManager.GetString("Plansdaily", resourceCulture);
            }
        }
        
        public static string PlanTimeTable {
            get {
                return ResourceManager.GetString("PlanTimeTable", resourceCulture);
            }
        }
        
        public static string PlaySoundsWhenYouReceiveMovements {
            get {
                return ResourceManager.GetString("PlaySoundsWhenYouReceiveMovements", resourceCulture);
            }
        }
        
        public static string PleaseCheckTheFieldsMarkedAsAnError {
            get {
                return ResourceManager.GetString("PleaseCheckTheFieldsMarkedAsAnError", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheWebserviceUrl {
            get {
                return ResourceManager.GetString("PleaseChooseTheWebserviceUrl", resourceCulture);
            }
        }
        
        public static string PleaseConfirmTheDatabaseRestoreTheExistingDataWillBeReplace {
            get {
                return ResourceManager.GetString("PleaseConfirmTheDatabaseRestoreTheExistingDataWillBeReplace", resourceCulture);
            }
        }
        
        public static string PleaseEnterATitleInTheNotice {
            get {
                return ResourceManager.GetString("PleaseEnterATitleInTheNotice", resourceCulture);
            }
        }
        
        public static string PleaseEnterAtLeastNCharacter {
            get {
                return ResourceManager.GetString("PleaseEnterAtLeastNCharacter", resourceCulture);
            }
        }
        
        public static string PleaseEnterLoginInformation {
            get {
                return ResourceManager.GetString("PleaseEnterLoginInformation", resourceCulture);
            }
        }
        
        public static string PleaseEnterNameForTheNewNode {
            get {
                return ResourceManager.GetString("PleaseEnterNameForTheNewNode", resourceCulture);
            }
        }
        
        public static string PleaseEnterNoMoreThanNCharacter {
            get {
                return ResourceManager.GetString("PleaseEnterNoMoreThanNCharacter", resourceCulture);
            }
        }
        
        public static string PleaseEnterTheNameOfThePlanTime {
            get {
                return ResourceManager.GetString("PleaseEnterTheNameOfThePlanTime", resourceCulture);
            }
        }
        
        public static string PleaseEnterYourNewPassword {
            get {
                return ResourceManager.GetString("PleaseEnterYourNewPassword", resourceCulture);
            }
        }
        
        public static string PleaseFillOutTheFieldOfAssignmentName {
            get {
                return ResourceManager.GetString("PleaseFillOutTheFieldOfAssignmentName", resourceCulture);
            }
        }
        
        public static string PleaseFillOutTheFieldOfAssignmentType {
            get {
                return ResourceManager.GetString("PleaseFillOutTheFieldOfAssignmentType", resourceCulture);
            }
        }
        
        public static string PleaseIntroduceTheAbsencesReasean {
            get {
                return ResourceManager.GetString("PleaseIntroduceTheAbsencesReasean", resourceCulture);
            }
        }
    }
}
