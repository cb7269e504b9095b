#pragma warning disable 1591

namespace time.track.logic.Resources.Localization
{
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System;

    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str solicitando uma classe Netestado.
    // Exemplo: ResGen MyApp.Strings.MyRes.resx /str:CSharp
    public partial class Resx
    {
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Quick Announcements  (Todas as datas de corte).
        /// </summary>
        public static string QuickAnnouncements => ResourceManager.GetString("QuickAnnouncements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com <{0}> navigates to the corresponding page  <Display selected page>\nExample: <Settings> takes the user to the Settings page.
        /// </summary>
        public static string QuickNav => ResourceManager.GetString("QuickNav", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Print.
        /// </summary>
        public static string QuickPrint => ResourceManager.GetString("QuickPrint", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com <Theme: {0}> displays the name of the current theme.\nExample: <Theme: Black> shows that the current theme is Black.
        /// </summary>
        public static string QuickThemeSelection => ResourceManager.GetString("QuickThemeSelection", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Radius.
        /// </summary>
        public static string Radius => ResourceManager.GetString("Radius", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Entrance in a radius equal to or less than the value indicated in meters.
        /// </summary>
        public static string RadiusInfo => ResourceManager.GetString("RadiusInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Range.
        /// </summary>
        public static string Range => ResourceManager.GetString("Range", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read.
        /// </summary>
        public static string Read => ResourceManager.GetString("Read", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read Balances.
        /// </summary>
        public static string ReadBalances => ResourceManager.GetString("ReadBalances", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read Card.
        /// </summary>
        public static string ReadCard => ResourceManager.GetString("ReadCard", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read card,&lt;br /&gt;
        /// </summary>
        public static string ReadCardNo => ResourceManager.GetString("ReadCardNo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read.
        /// </summary>
        public static string Readed => ResourceManager.GetString("Readed", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reader.
        /// </summary>
        public static string Reader => ResourceManager.GetString("Reader", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reader COM port.
        /// </summary>
        public static string ReaderComPortPromag => ResourceManager.GetString("ReaderComPortPromag", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read fingerprints.
        /// </summary>
        public static string ReadFingerprints => ResourceManager.GetString("ReadFingerprints", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read Information.
        /// </summary>
        public static string ReadInformation => ResourceManager.GetString("ReadInformation", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read information contained on the terminal.
        /// </summary>
        public static string ReadInformationContainedInTheTerminal => ResourceManager.GetString("ReadInformationContainedInTheTerminal", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reading the information present in the terminal.
        /// </summary>
        public static string ReadingTerminal => ResourceManager.GetString("ReadingTerminal", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read and print.
        /// </summary>
        public static string ReadPrint => ResourceManager.GetString("ReadPrint", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reading State.
        /// </summary>
        public static string ReadState => ResourceManager.GetString("ReadState", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Data read successfully!.
        /// </summary>
        public static string ReadSuccessfully => ResourceManager.GetString("ReadSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Read information from the terminal.
        /// </summary>
        public static string ReadTerminalInformation => ResourceManager.GetString("ReadTerminalInformation", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Do you really want to justify the selected holiday &lt;br/&gt;&lt;b&gt;Do you really want to justify the selected absences?&lt;/b&gt;.
        /// </summary>
        public static string ReallyWantToJustifyAbsencesVacations => ResourceManager.GetString("ReallyWantToJustifyAbsencesVacations", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Real Time Monitoring.
        /// </summary>
        public static string RealTimeMonitoring => ResourceManager.GetString("RealTimeMonitoring", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reason.
        /// </summary>
        public static string Reason => ResourceManager.GetString("Reason", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com The reason was created successfully.
        /// </summary>
        public static string ReasonCreatedSuccessfully => ResourceManager.GetString("ReasonCreatedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reasons for absences.
        /// </summary>
        public static string ReasonsAbsences => ResourceManager.GetString("ReasonsAbsences", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reasons for Absence.
        /// </summary>
        public static string ReasonsForAbsence => ResourceManager.GetString("ReasonsForAbsence", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reasons of movements.
        /// </summary>
        public static string ReasonsOfMovements => ResourceManager.GetString("ReasonsOfMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com The reason was updated successfully.
        /// </summary>
        public static string ReasonUpdatedSuccessfully => ResourceManager.GetString("ReasonUpdatedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate Contingent Values.
        /// </summary>
        public static string RecalcContingentValues => ResourceManager.GetString("RecalcContingentValues", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate edited movements.
        /// </summary>
        public static string RecalcEditMovements => ResourceManager.GetString("RecalcEditMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate package hours.
        /// </summary>
        public static string RecalcPackageHours => ResourceManager.GetString("RecalcPackageHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate.
        /// </summary>
        public static string Recalculate => ResourceManager.GetString("Recalculate", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate movement classifications.
        /// </summary>
        public static string RecalculateClassificationsOfMovements => ResourceManager.GetString("RecalculateClassificationsOfMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate Data.
        /// </summary>
        public static string RecalculateData => ResourceManager.GetString("RecalculateData", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com . 
        ///Recalculated employees work resume for the {0} day(s) starting at {1}.
        /// </summary>
        public static string RecalculatedEmployeesWorkResume0ForDate1 => ResourceManager.GetString("RecalculatedEmployeesWorkResume0ForDate1", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate movement types.
        /// </summary>
        public static string RecalculateMovType => ResourceManager.GetString("RecalculateMovType", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculate the data depending on the options selected &lt;ul&gt;&lt;li&gt;Recalculate classifications of movements&lt;/li&gt;&lt;li&gt;Recalculate movement types&lt;/li&gt;&lt;li&gt;Recalculate Contingent Values&lt;/li&gt;&lt;li&gt;Recalculate edited movements&lt;/li&gt;&lt;li&gt;Recalculate package hours&lt;/li&gt;&lt;li&gt;Recalculate results&lt;/li&gt;&lt;/ul&gt;.
        /// </summary>
        public static string RecalculateTheDataDependingOnTheOptionsSelected => ResourceManager.GetString("RecalculateTheDataDependingOnTheOptionsSelected", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recalculating data.
        /// </summary>
        public static string RecalculatingData => ResourceManager.GetString("RecalculatingData", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com . 
        ///Recalculation completed successfully.
        /// </summary>
        public static string RecalculationCompletedSuccessfully => ResourceManager.GetString("RecalculationCompletedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Receipts.
        /// </summary>
        public static string Receipts => ResourceManager.GetString("Receipts", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Receipts Data.
        /// </summary>
        public static string ReceiptsData => ResourceManager.GetString("ReceiptsData", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Receive Notifications.
        /// </summary>
        public static string ReceiveNotifications => ResourceManager.GetString("ReceiveNotifications", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Check this option if you want to receive special notifications.
        /// </summary>
        public static string ReceiveNotifications_Definition => ResourceManager.GetString("ReceiveNotifications_Definition", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Disable e-mail notifications is only available when Twilio is disable.
        /// </summary>
        public static string ReceiveNotifications_DisableInfo => ResourceManager.GetString("ReceiveNotifications_DisableInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com &lt;br /&gt;Receiving payment result ...
        /// </summary>
        public static string ReceivingPaymentResult => ResourceManager.GetString("ReceivingPaymentResult", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recent logins.
        /// </summary>
        public static string RecentTenants => ResourceManager.GetString("RecentTenants", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Allows you to access different platform logins with the same login and password.
        /// </summary>
        public static string RecentTenantsHelpText => ResourceManager.GetString("RecentTenantsHelpText", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com qDateField.comboBox.value = Date();.
        /// </summary>
        public static string recicleDate => ResourceManager.GetString("recicleDate", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com /&gt;var todayDate = new Date(); qDateField.comboBox.value = todayDate.setDate(todayDate.getDate()-7); getAppointments(); .
        /// </summary>
        public static string recicleDateRange => ResourceManager.GetString("recicleDateRange", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com (Recommended size is 225px by 75px).
        /// </summary>
        public static string RecommendedSize225pixelsX75pixels => ResourceManager.GetString("RecommendedSize225pixelsX75pixels", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Recording Movs ....
        /// </summary>
        public static string RecordingMovs => ResourceManager.GetString("RecordingMovs", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Records.
        /// </summary>
        public static string Records => ResourceManager.GetString("Records", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Record Scales.
        /// </summary>
        public static string RecordScales => ResourceManager.GetString("RecordScales", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Records of days of absence.
        /// </summary>
        public static string RecordsOfDaysOfAbsence => ResourceManager.GetString("RecordsOfDaysOfAbsence", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Records of overtime.
        /// </summary>
        public static string RecordsOfOvertime => ResourceManager.GetString("RecordsOfOvertime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com ٭ Your project is subject to a monthly subscription. You will then gain access to all the functionalities of the application, including the possibility of adding or deleting the contracts linked to your account..
        /// </summary>
        public static string RecurringSubscriptionUpgradeNote => ResourceManager.GetString("RecurringSubscriptionUpgradeNote", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reference.
        /// </summary>
        public static string Reference => ResourceManager.GetString("Reference", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Refresh.
        /// </summary>
        public static string Refresh => ResourceManager.GetString("Refresh", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Refresh Monitor Movements Page .
        /// </summary>
        public static string RefreshMonitorMovementsPage => ResourceManager.GetString("RefreshMonitorMovementsPage", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Refresh Statistic Data.
        /// </summary>
        public static string RefreshStatisticData => ResourceManager.GetString("RefreshStatisticData", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reg entries.
        /// </summary>
        public static string RegEntries => ResourceManager.GetString("RegEntries", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Regime.
        /// </summary>
        public static string Regime => ResourceManager.GetString("Regime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Regime changed successfully.
        /// </summary>
        public static string RegimeChangedSuccessfully => ResourceManager.GetString("RegimeChangedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register a Backup Finger.
        /// </summary>
        public static string RegistarFingerBackup => ResourceManager.GetString("RegistarFingerBackup", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register.
        /// </summary>
        public static string Register => ResourceManager.GetString("Register", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered by.
        /// </summary>
        public static string RegisteredBy => ResourceManager.GetString("RegisteredBy", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered clients.
        /// </summary>
        public static string RegisteredClients => ResourceManager.GetString("RegisteredClients", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered Date.
        /// </summary>
        public static string RegisteredDate => ResourceManager.GetString("RegisteredDate", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered movement in the days following the date of the summary.
        /// </summary>
        public static string RegisteredMovementInTheDaysFollowingTheDateOfTheSummary => ResourceManager.GetString("RegisteredMovementInTheDaysFollowingTheDateOfTheSummary", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered movements.
        /// </summary>
        public static string RegisteredMovements => ResourceManager.GetString("RegisteredMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registered successfully.&lt;br/&gt;&lt;b&gt;Add another user in the same group?&lt;/b&gt;.
        /// </summary>
        public static string RegisteredSuccessfullyAddAnotherUserInTheSameGroup => ResourceManager.GetString("RegisteredSuccessfullyAddAnotherUserInTheSameGroup", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register Finger.
        /// </summary>
        public static string RegisterFinger => ResourceManager.GetString("RegisterFinger", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com The email is already in use..
        /// </summary>
        public static string RegisterFormUserNameInvalidMessage => ResourceManager.GetString("RegisterFormUserNameInvalidMessage", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register Page View.
        /// </summary>
        public static string RegisterPageView => ResourceManager.GetString("RegisterPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registries for Norrerel.
        /// </summary>
        public static string RegistersForNorrerel => ResourceManager.GetString("RegistersForNorrerel", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register the application.
        /// </summary>
        public static string RegisterTheApplication => ResourceManager.GetString("RegisterTheApplication", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Register Type.
        /// </summary>
        public static string RegisterType => ResourceManager.GetString("RegisterType", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration.
        /// </summary>
        public static string Registration => ResourceManager.GetString("Registration", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration Attendance.
        /// </summary>
        public static string RegistrationAttendance => ResourceManager.GetString("RegistrationAttendance", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration completed successfully!.
        /// </summary>
        public static string RegistrationCompletedSuccessfully => ResourceManager.GetString("RegistrationCompletedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration completed successfully!\nThank you for your input\nPlease wait while you are redirected.
        /// </summary>
        public static string RegistrationCompletedSuccessfullyNthanksForYourInput => ResourceManager.GetString("RegistrationCompletedSuccessfullyNthanksForYourInput", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Your registration was successful. Thank you for your contribution..
        /// </summary>
        public static string RegistrationCompletedSuccessfullyThanksForHisContribution => ResourceManager.GetString("RegistrationCompletedSuccessfullyThanksForHisContribution", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration Form.
        /// </summary>
        public static string RegistrationForm => ResourceManager.GetString("RegistrationForm", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration form via the Internet.
        /// </summary>
        public static string RegistrationFormViaTheInternet => ResourceManager.GetString("RegistrationFormViaTheInternet", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration has been approved successfully. However it still needs other approvals to stay definitive.
        /// </summary>
        public static string RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive => ResourceManager.GetString("RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Registration number in the pharmaceutical order.
        /// </summary>
        public static string RegistrationNumberInThePharmaceuticalOrder => ResourceManager.GetString("RegistrationNumberInThePharmaceuticalOrder", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Normal.
        /// </summary>
        public static string Regular => ResourceManager.GetString("Regular", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Login that does not comply with the defined rule. Example: Food and Beverage.
        /// </summary>
        public static string RegularExpPass => ResourceManager.GetString("RegularExpPass", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Regular Password.
        /// </summary>
        public static string RegularPass => ResourceManager.GetString("RegularPass", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reject.
        /// </summary>
        public static string Reject => ResourceManager.GetString("Reject", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Rejected.
        /// </summary>
        public static string Rejected => ResourceManager.GetString("Rejected", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Rejected movements outside working hours keep the time of day.
        /// </summary>
        public static string RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDay => ResourceManager.GetString("RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDay", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Rejected movements outside working hours can be corrected, &lt;br /&gt;maintaining the time, performing a new movement on the terminal up to 10 minutes.
        /// </summary>
        public static string RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDayInfo => ResourceManager.GetString("RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDayInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Relatives.
        /// </summary>
        public static string Relatives => ResourceManager.GetString("Relatives", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Relay.
        /// </summary>
        public static string Relay => ResourceManager.GetString("Relay", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Release to refresh.
        /// </summary>
        public static string ReleaseToRefresh => ResourceManager.GetString("ReleaseToRefresh", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reload Scale.
        /// </summary>
        public static string ReloadScale => ResourceManager.GetString("ReloadScale", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remaining day.
        /// </summary>
        public static string RemainingDay => ResourceManager.GetString("RemainingDay", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remaining days.
        /// </summary>
        public static string RemainingDays => ResourceManager.GetString("RemainingDays", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remaining Time.
        /// </summary>
        public static string RemainingTime => ResourceManager.GetString("RemainingTime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Do not forget to include in the reverse/specifications/observations side the head of the department concerned..
        /// </summary>
        public static string RemarksRegistrationValidationOfTradeOnTheBackTheHeadOfServiceConcerned => ResourceManager.GetString("RemarksRegistrationValidationOfTradeOnTheBackTheHeadOfServiceConcerned", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remember me.
        /// </summary>
        public static string RememberMe => ResourceManager.GetString("RememberMe", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remember my decision.
        /// </summary>
        public static string RememberMyDecision => ResourceManager.GetString("RememberMyDecision", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remember this browser.
        /// </summary>
        public static string RememberThisBrowser => ResourceManager.GetString("RememberThisBrowser", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remote connection opening ....
        /// </summary>
        public static string RemoteConnectionOpening => ResourceManager.GetString("RemoteConnectionOpening", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remote opening.
        /// </summary>
        public static string RemoteOpening => ResourceManager.GetString("RemoteOpening", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove.
        /// </summary>
        public static string Remove => ResourceManager.GetString("Remove", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove Automatically Hour Break From Time Exempt.
        /// </summary>
        public static string RemoveAutomaticallyHourBreakFromTimeExempt => ResourceManager.GetString("RemoveAutomaticallyHourBreakFromTimeExempt", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Automatically remove pause time.
        /// </summary>
        public static string RemoveAutomaticallyPauseTime => ResourceManager.GetString("RemoveAutomaticallyPauseTime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove break times if there are no movements.
        /// </summary>
        public static string RemoveBreakTimesIfThereAreNoMovements => ResourceManager.GetString("RemoveBreakTimesIfThereAreNoMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove Competence.
        /// </summary>
        public static string RemoveCompetence => ResourceManager.GetString("RemoveCompetence", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove Devices.
        /// </summary>
        public static string RemoveDevices => ResourceManager.GetString("RemoveDevices", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove lunch hour.
        /// </summary>
        public static string removeLunchHour => ResourceManager.GetString("removeLunchHour", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove lunch hour without movements.
        /// </summary>
        public static string removeLunchHourWithoutMoviments => ResourceManager.GetString("removeLunchHourWithoutMoviments", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove Pause Hours.
        /// </summary>
        public static string RemovePauseHours => ResourceManager.GetString("RemovePauseHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove role from OU.
        /// </summary>
        public static string RemoveRoleFromOuWarningMessage => ResourceManager.GetString("RemoveRoleFromOuWarningMessage", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove scale service.
        /// </summary>
        public static string RemoveScaleService => ResourceManager.GetString("RemoveScaleService", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove Tolerance Time From Extra Hours.
        /// </summary>
        public static string RemoveToleranceTimeFromExtraHours => ResourceManager.GetString("RemoveToleranceTimeFromExtraHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com A movement is included in the extraordinary time in addition to the time scaled based on the rules defined.
        /// </summary>
        public static string RemoveToleranceTimeFromExtraHoursInfo => ResourceManager.GetString("RemoveToleranceTimeFromExtraHoursInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remove user from OU.
        /// </summary>
        public static string RemoveUserFromOuWarningMessage => ResourceManager.GetString("RemoveUserFromOuWarningMessage", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remuneration.
        /// </summary>
        public static string Remuneration => ResourceManager.GetString("Remuneration", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remuneration Career.
        /// </summary>
        public static string RemunerationCareer => ResourceManager.GetString("RemunerationCareer", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Remuneration Receipts.
        /// </summary>
        public static string RemunerationReceipts => ResourceManager.GetString("RemunerationReceipts", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Rename Page.
        /// </summary>
        public static string RenamePage => ResourceManager.GetString("RenamePage", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Drarilin.
        /// </summary>
        public static string Drarilin => ResourceManager.GetString("Drarilin", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat.
        /// </summary>
        public static string Repeat => ResourceManager.GetString("Repeat", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat alert on more than one day of the week.
        /// </summary>
        public static string RepeatAlertOnMoreThanOneDayOfTheWeek => ResourceManager.GetString("RepeatAlertOnMoreThanOneDayOfTheWeek", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat Duration.
        /// </summary>
        public static string RepeatDuration => ResourceManager.GetString("RepeatDuration", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat password.
        /// </summary>
        public static string RepeatPassword => ResourceManager.GetString("RepeatPassword", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat time.
        /// </summary>
        public static string RepeatTime => ResourceManager.GetString("RepeatTime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Repeat X.
        /// </summary>
        public static string RepeatX => ResourceManager.GetString("RepeatX", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reply.
        /// </summary>
        public static string Reply => ResourceManager.GetString("Reply", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report.
        /// </summary>
        public static string Report => ResourceManager.GetString("Report", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Absence Report.
        /// </summary>
        public static string ReportAbsences => ResourceManager.GetString("ReportAbsences", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Access Report Clients Page View.
        /// </summary>
        public static string ReportAccessClientsPageView => ResourceManager.GetString("ReportAccessClientsPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Access Daily Page View.
        /// </summary>
        public static string ReportAccessDailyPageView => ResourceManager.GetString("ReportAccessDailyPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Access Departaments Page View.
        /// </summary>
        public static string ReportAccessDepartmentsPageView => ResourceManager.GetString("ReportAccessDepartmentsPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Access Visitors Page View.
        /// </summary>
        public static string ReportAccessVisitorsPageView => ResourceManager.GetString("ReportAccessVisitorsPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Accumulated Per Device.
        /// </summary>
        public static string ReportAccumulatedPerDevice => ResourceManager.GetString("ReportAccumulatedPerDevice", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Accumulated Per Week.
        /// </summary>
        public static string ReportAccumulatedPerWeek => ResourceManager.GetString("ReportAccumulatedPerWeek", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Accumulated Per Zone.
        /// </summary>
        public static string ReportAccumulatedPerZone => ResourceManager.GetString("ReportAccumulatedPerZone", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Move Mobile Page View.
        /// </summary>
        public static string ReportAllMovsView => ResourceManager.GetString("ReportAllMovsView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Balance.
        /// </summary>
        public static string ReportBalance => ResourceManager.GetString("ReportBalance", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Daily Summary.
        /// </summary>
        public static string ReportDailySummary => ResourceManager.GetString("ReportDailySummary", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Daily Summary Page View.
        /// </summary>
        public static string ReportDailySummaryPageView => ResourceManager.GetString("ReportDailySummaryPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Details Employee.
        /// </summary>
        public static string ReportDetailsEmployee => ResourceManager.GetString("ReportDetailsEmployee", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Details Page View.
        /// </summary>
        public static string ReportDetailsView => ResourceManager.GetString("ReportDetailsView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Equipment Movements.
        /// </summary>
        public static string ReportDeviceMoviments => ResourceManager.GetString("ReportDeviceMoviments", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Devices Access.
        /// </summary>
        public static string ReportDevicesAccessView => ResourceManager.GetString("ReportDevicesAccessView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Employees.
        /// </summary>
        public static string ReportEmployees => ResourceManager.GetString("ReportEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Exchanges.
        /// </summary>
        public static string ReportExchanges => ResourceManager.GetString("ReportExchanges", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Extra Shifts.
        /// </summary>
        public static string ReportExtraShifts => ResourceManager.GetString("ReportExtraShifts", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Faults and Exceptions.
        /// </summary>
        public static string ReportFaultsAndExceptions => ResourceManager.GetString("ReportFaultsAndExceptions", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report from time/hours.
        /// </summary>
        public static string ReportFromTime => ResourceManager.GetString("ReportFromTime", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Hours balance.
        /// </summary>
        public static string ReportHoursAccount => ResourceManager.GetString("ReportHoursAccount", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Individual Report.
        /// </summary>
        public static string ReportIndivDetailsView => ResourceManager.GetString("ReportIndivDetailsView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Monthly Scale.
        /// </summary>
        public static string ReportMonthlyScale => ResourceManager.GetString("ReportMonthlyScale", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Monthly Summary.
        /// </summary>
        public static string ReportMonthlySummary => ResourceManager.GetString("ReportMonthlySummary", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Movements per zone.
        /// </summary>
        public static string ReportMovementsByZone => ResourceManager.GetString("ReportMovementsByZone", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Movements.
        /// </summary>
        public static string ReportMoviments => ResourceManager.GetString("ReportMoviments", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Movements Description.
        /// </summary>
        public static string ReportMovimentsDescription => ResourceManager.GetString("ReportMovimentsDescription", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Movements Description (A).
        /// </summary>
        public static string ReportMovimentsDescriptionA => ResourceManager.GetString("ReportMovimentsDescriptionA", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Movements Description (B).
        /// </summary>
        public static string ReportMovimentsDescriptionB => ResourceManager.GetString("ReportMovimentsDescriptionB", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Movements Description (C).
        /// </summary>
        public static string ReportMovimentsDescriptionC => ResourceManager.GetString("ReportMovimentsDescriptionC", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Employees Paid Outside Service Report.
        /// </summary>
        public static string ReportOfExternalServicePerformedByEmployees => ResourceManager.GetString("ReportOfExternalServicePerformedByEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Package Hour.
        /// </summary>
        public static string ReportPackageHour => ResourceManager.GetString("ReportPackageHour", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Reports.
        /// </summary>
        public static string Reports => ResourceManager.GetString("Reports", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Salaries Processing.
        /// </summary>
        public static string ReportSalariesProcessing => ResourceManager.GetString("ReportSalariesProcessing", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Sales Page View.
        /// </summary>
        public static string ReportSalesPageView => ResourceManager.GetString("ReportSalesPageView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Simple Day Summary.
        /// </summary>
        public static string ReportSimpleDayResume => ResourceManager.GetString("ReportSimpleDayResume", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Summary of delays - {0}.
        /// </summary>
        public static string ReportSummaryDelay => ResourceManager.GetString("ReportSummaryDelay", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Employees Report Summary.
        /// </summary>
        public static string ReportSummaryEmployees => ResourceManager.GetString("ReportSummaryEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com  Report of system audit.
        /// </summary>
        public static string ReportSystemAudit => ResourceManager.GetString("ReportSystemAudit", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Users Temporary Access.
        /// </summary>
        public static string ReportUsersAccessView => ResourceManager.GetString("ReportUsersAccessView", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Vacation.
        /// </summary>
        public static string ReportVacation => ResourceManager.GetString("ReportVacation", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Vacations Summary.
        /// </summary>
        public static string ReportVacationsResume => ResourceManager.GetString("ReportVacationsResume", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Weekly Scale.
        /// </summary>
        public static string ReportWeeklyScale => ResourceManager.GetString("ReportWeeklyScale", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Weekly Summary.
        /// </summary>
        public static string ReportWeeklyWorking => ResourceManager.GetString("ReportWeeklyWorking", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Days in Attendance.
        /// </summary>
        public static string ReportWorkingDays => ResourceManager.GetString("ReportWorkingDays", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Report Annual Summary.
        /// </summary>
        public static string ReportWorkingHours => ResourceManager.GetString("ReportWorkingHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Annual Scale.
        /// </summary>
        public static string ReportYearScale => ResourceManager.GetString("ReportYearScale", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Disapprove employees.
        /// </summary>
        public static string ReproveEmployees => ResourceManager.GetString("ReproveEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Disapprove employees changed.
        /// </summary>
        public static string ReproveEmployeesChanged => ResourceManager.GetString("ReproveEmployeesChanged", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Request.
        /// </summary>
        public static string Request => ResourceManager.GetString("Request", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approved.
        /// </summary>
        public static string RequestApproved => ResourceManager.GetString("RequestApproved", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com .
        /// </summary>
        public static string RequestApprovedByAffected => ResourceManager.GetString("RequestApprovedByAffected", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com .
        /// </summary>
        public static string RequestApprovedBySuperior => ResourceManager.GetString("RequestApprovedBySuperior", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Request by.
        /// </summary>
        public static string RequestBy => ResourceManager.GetString("RequestBy", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Requested exchange.
        /// </summary>
        public static string RequestedExchange => ResourceManager.GetString("RequestedExchange", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Requested file does not exist.
        /// </summary>
        public static string RequestedFileDoesNotExists => ResourceManager.GetString("RequestedFileDoesNotExists", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Requested vacation.
        /// </summary>
        public static string RequestedVacation => ResourceManager.GetString("RequestedVacation", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Failed.
        /// </summary>
        public static string RequestFailed => ResourceManager.GetString("RequestFailed", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com .
        /// </summary>
        public static string RequestFailedByAffected => ResourceManager.GetString("RequestFailedByAffected", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com .
        /// </summary>
        public static string RequestFailedBySuperior => ResourceManager.GetString("RequestFailedBySuperior", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Submitted request.
        /// </summary>
        public static string RequestSubmitted => ResourceManager.GetString("RequestSubmitted", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Request timed out.
        /// </summary>
        public static string RequestTimedOut => ResourceManager.GetString("RequestTimedOut", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Request to.
        /// </summary>
        public static string RequestTo => ResourceManager.GetString("RequestTo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Request updated successfully.
        /// </summary>
        public static string RequestUpdatedSuccessfully => ResourceManager.GetString("RequestUpdatedSuccessfully", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required.
        /// </summary>
        public static string Required => ResourceManager.GetString("Required", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of extra hours.
        /// </summary>
        public static string RequiredApprovalExtraHours => ResourceManager.GetString("RequiredApprovalExtraHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required approval of all lists of extra time sent by the application..
        /// </summary>
        public static string RequiredApprovalExtraHoursInfo => ResourceManager.GetString("RequiredApprovalExtraHoursInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of hiring employees.
        /// </summary>
        public static string RequiredApprovalForCreationOfNewEmployees => ResourceManager.GetString("RequiredApprovalForCreationOfNewEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required approval for creation of new employees..
        /// </summary>
        public static string RequiredApprovalForCreationOfNewEmployeesInfo => ResourceManager.GetString("RequiredApprovalForCreationOfNewEmployeesInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval for employee disposal.
        /// </summary>
        public static string RequiredApprovalForDisposalOfEmployees => ResourceManager.GetString("RequiredApprovalForDisposalOfEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval for employee disposal..
        /// </summary>
        public static string RequiredApprovalForDisposalOfEmployeesInfo => ResourceManager.GetString("RequiredApprovalForDisposalOfEmployeesInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of the editing of employees.
        /// </summary>
        public static string RequiredApprovalForEditionOfEmployees => ResourceManager.GetString("RequiredApprovalForEditionOfEmployees", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of the editing of employees.
        /// </summary>
        public static string RequiredApprovalForEditionOfEmployeesInfo => ResourceManager.GetString("RequiredApprovalForEditionOfEmployeesInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of work movements.
        /// </summary>
        public static string RequiredApprovalMovements => ResourceManager.GetString("RequiredApprovalMovements", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of work movements..
        /// </summary>
        public static string RequiredApprovalMovementsInfo => ResourceManager.GetString("RequiredApprovalMovementsInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of absences.
        /// </summary>
        public static string RequiredApprovalOfAbsences => ResourceManager.GetString("RequiredApprovalOfAbsences", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required approval of all lists of absences sent by the application..
        /// </summary>
        public static string RequiredApprovalOfAbsencesInfo => ResourceManager.GetString("RequiredApprovalOfAbsencesInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of movements and time outside the employee’s labour schedule.
        /// </summary>
        public static string RequiredApprovalOfMovementsOutsideWorkingHours => ResourceManager.GetString("RequiredApprovalOfMovementsOutsideWorkingHours", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Approval of vacation.
        /// </summary>
        public static string RequiredApprovalVacation => ResourceManager.GetString("RequiredApprovalVacation", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required approval of all lists of vacations sent by the application..
        /// </summary>
        public static string RequiredApprovalVacationInfo => ResourceManager.GetString("RequiredApprovalVacationInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required field.
        /// </summary>
        public static string RequiredField => ResourceManager.GetString("RequiredField", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Mandatory fields.
        /// </summary>
        public static string RequiredFields => ResourceManager.GetString("RequiredFields", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Number of upper approvals.
        /// </summary>
        public static string RequiredNumberOfUpperApprovals => ResourceManager.GetString("RequiredNumberOfUpperApprovals", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Required number of upper approvals on propagated requests..
        /// </summary>
        public static string RequiredNumberOfUpperApprovalsInfo => ResourceManager.GetString("RequiredNumberOfUpperApprovalsInfo", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Employees are required to enter generic characteristics when registering via the mobile application. This information is used to initialise the profile in Time Track administration..
        /// </summary>
        public static string RequiredSendDetailsMobile => ResourceManager.GetString("RequiredSendDetailsMobile", resourceCulture);
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada parecida com Requires password change.
        /// </summary>
        public static string RequiresPasswordChange => ResourceManager.GetString("RequiresPasswordChange", resourceCulture);
    }
}
#pragma warning restore 1591
