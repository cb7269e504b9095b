namespace time.track.logic.Resources.Localization {
    
    public partial class Resx {

        /// <summary>
        /// The key passed to GetString must match the resource name exactly, because the lookup is
        /// case-sensitive. Renaming this property is harmless, but changing the string literal
        /// breaks the lookup in every culture. If the key is absent from the current culture and
        /// from every fallback culture, GetString returns null rather than throwing, so callers get
        /// null instead of text.
        /// </summary>
        public static string ThisOptionDefinesTheProcessingSofwareMovementsOrToGiveOrDenyAccess {
            get {
                // When resourceCulture is null, ResourceManager uses the thread's
                // CurrentUICulture. The text therefore depends on the UI culture of the calling
                // thread at the moment of each read, not on when the class was first used.
                return ResourceManager.GetString("ThisOptionDefinesTheProcessingSofwareMovementsOrToGiveOrDenyAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esta opção apaga todos os dados dos trabalhadores do dispositivo, antes de fazer a sincronização dos novos dados. Se tem registado algum trabalhador através do dispositivo  poderá perder esses dados.
        /// </summary>
        public static string ThisOptionWillDeleteEmployeesDataFromTheDeviceBeforeDoingTheSynchronizationOfTheNewDataIfYouHaveRegisterAnUserThroughTheDeviceYouMayLooseTheData {
            get {
                // This getter holds no cache and performs a lookup on every read. A caller that
                // needs the same value repeatedly inside a loop can read it once and reuse it.
                return ResourceManager.GetString("ThisOptionWillDeleteEmployeesDataFromTheDeviceBeforeDoingTheSynchronizationOfTheNewDataIfYouHaveRegisterAnUserThroughTheDeviceYouMayLooseTheData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este relatório descreve os tempos de entradas e saídas, assim como as horas efetivas e os tempos extraordinários..
        /// </summary>
        public static string ThisReportShowsInputsAndOutputsHoursEffectiveHoursAndOvertime {
            get {
                return ResourceManager.GetString("ThisReportShowsInputsAndOutputsHoursEffectiveHoursAndOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A tarefa que executou exige o encerramento da aplicação, deseja continuar?.
        /// </summary>
        public static string ThisTaskRequiresTheApplicationToCloseDoYouWantToContinue {
            get {
                return ResourceManager.GetString("ThisTaskRequiresTheApplicationToCloseDoYouWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esta transação irá alterar todos os parametros da configuração, deseja continuar?.
        /// </summary>
        public static string ThisTransactionWillChangeAllConfigurationParametersDoYouWantContinue {
            get {
                return ResourceManager.GetString("ThisTransactionWillChangeAllConfigurationParametersDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O utilizador não tem permissões para aceder ao programa.
        /// </summary>
        public static string ThisUserDoesnTHavePermissionsToAccessThisSoftware {
            get {
                return ResourceManager.GetString("ThisUserDoesnTHavePermissionsToAccessThisSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este utilizador não tem permissões para aceder ao View Performance.
        /// </summary>
        public static string ThisUserHasNoApplicationAccessPermissions {
            get {
                return ResourceManager.GetString("ThisUserHasNoApplicationAccessPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este valor excede a dose diária.
        /// </summary>
        public static string ThisValueHisGreaterThanTheDailyLimit {
            get {
                return ResourceManager.GetString("ThisValueHisGreaterThanTheDailyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este valor excede a dose mensal.
        /// </summary>
        public static string ThisValueHisGreaterThanTheMonthlyLimit {
            get {
                return ResourceManager.GetString("ThisValueHisGreaterThanTheMonthlyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Endereço principal:.
        /// </summary>
        public static string ThisWebSiteRootAddress {
            get {
                return ResourceManager.GetString("ThisWebSiteRootAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Endereço para onde será redirecionado o acesso ao Time Track (e os outros programas de Gestão de Acessos), quando um utilizador entra com a exceção 037 e procura o endereço principal.
        /// </summary>
        public static string ThisWebSiteRootAddress_Hint {
            get {
                return ResourceManager.GetString("ThisWebSiteRootAddress_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Após a operação essa janela aparece quando o utilizador registar o acesso através do programa Controlo de Acessos. Esta janela aparece quando ocorre o registo de acesso através do programa Controlo de passagem e serve para informar o utilizador que registou o acesso e que ele pode prosseguir..
        /// </summary>
        public static string ThisWindowWillAppearWhenTheAccessTrackIsRegistered {
            get {
                return ResourceManager.GetString("ThisWindowWillAppearWhenTheAccessTrackIsRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Após a execução desta tarefa esta janela irá aparecer: Quando a operação for realizada através do Time Track.
        /// </summary>
        public static string ThisWindowWillAppearWhenTheTimeTrackIsRegistered {
            get {
                return ResourceManager.GetString("ThisWindowWillAppearWhenTheTimeTrackIsRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 3ºAniversário.
        /// </summary>
        public static string ThreeBirthday {
            get {
                return ResourceManager.GetString("ThreeBirthday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Terceira Porta de Acesso.
        /// </summary>
        public static string ThreePort {
            get {
                return ResourceManager.GetString("ThreePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nesta funcionalidade terá a possibilidade de registar um Visitante com acesso ao registo de Access Track: Os dados inseridos serão confidenciais e não serão disponibilizados a terceiros com fins publicitários.
        /// </summary>
        public static string ThroughThisFormHasThePossibilityToRegisterAccessTrackTheEnteredDataWillBeConfidentialAndNotReleasedToThirdPartiesForAdvertisingPurposes {
            get {
                return ResourceManager.GetString("ThroughThisFormHasThePossibilityToRegisterAccessTrackTheEnteredDataWillBeConfidentialAndNotReleasedToThirdPartiesForAdvertisingPurposes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Através desta funcionalidade tem a possibilidade de registar o acesso de um Visitante ao Time Track. Os dados inseridos são confidenciais e não são disponibilizados a terceiros com fins publicitários. .
        /// </summary>
        public static string ThroughThisFormYouHasPossibilityToRegisterTimeTrackInputDataWillBeConfidentialAndNotReleasedToThirdPartiesForAdvertisingPurposes {
            get {
                return ResourceManager.GetString("ThroughThisFormYouHasPossibilityToRegisterTimeTrackInputDataWillBeConfidentialAndNotReleasedToThirdPartiesForAdvertisingPurposes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Quinta.
        /// </summary>
        public static string Thursday {
            get {
                // Three Thursday keys exist, holding the short form, the long form and an
                // abbreviation. They are separate entries, and one is never derived from another.
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Quinta-Feira.
        /// </summary>
        public static string Thursday2 {
            get {
                // This is the long weekday form. Its length may differ per culture, so layouts
                // sized to one language can clip it in another.
                return ResourceManager.GetString("Thursday2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Thurs.
        /// </summary>
        public static string Thursday3 {
            get {
                // This is the abbreviated weekday form, kept as a separate key rather than being
                // cut from the full name.
                return ResourceManager.GetString("Thursday3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhete := Adicionado com Sucesso.
        /// </summary>
        public static string Ticket0AddedSuccessfully {
            get {
                // The key here also carries a zero like its sibling with the "{0}" placeholder,
                // but the value shown in the summary has no placeholder. Passing it to
                // string.Format with an argument leaves the text unchanged.
                return ResourceManager.GetString("Ticket0AddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O Bilhete "{0}" foi alterado com sucesso...
        /// </summary>
        public static string Ticket0UpdatedSuccessfully {
            get {
                // The value holds a "{0}" placeholder, so callers pass it through string.Format
                // with one argument. A translation that drops or renumbers the placeholder, for
                // example to "{1}", makes string.Format throw a FormatException.
                return ResourceManager.GetString("Ticket0UpdatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhetes de Acesso.
        /// </summary>
        public static string TicketAccess {
            get {
                return ResourceManager.GetString("TicketAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Controlo de Bilhetes.
        /// </summary>
        public static string TicketControl {
            get {
                return ResourceManager.GetString("TicketControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Imprimir Bilhetes.
        /// </summary>
        public static string TicketImpress {
            get {
                return ResourceManager.GetString("TicketImpress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilheteira.
        /// </summary>
        public static string Ticketing {
            get {
                return ResourceManager.GetString("Ticketing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Num. de Bilhetes.
        /// </summary>
        public static string TicketNumber {
            get {
                return ResourceManager.GetString("TicketNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Visualização...
        /// </summary>
        public static string TicketPrintReportPageView {
            get {
                return ResourceManager.GetString("TicketPrintReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhetes.
        /// </summary>
        public static string Tickets {
            get {
                return ResourceManager.GetString("Tickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Venda de Bilhetes....
        /// </summary>
        public static string TicketSalesAppPageView {
            get {
                return ResourceManager.GetString("TicketSalesAppPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhetes n/Utilizados.
        /// </summary>
        public static string TicketsNotUsed {
            get {
                return ResourceManager.GetString("TicketsNotUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhetes Emitidos nos Terminais.
        /// </summary>
        public static string TicketsPrintedTerminals {
            get {
                return ResourceManager.GetString("TicketsPrintedTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Bilhete apagado com sucesso.
        /// </summary>
        public static string TicketSuccessfullyDeleted {
            get {
                return ResourceManager.GetString("TicketSuccessfullyDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Horário.
        /// </summary>
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a TimeEntry1;TimeEntryOut1;TimeEntry2;TimeEntry2Out.
        /// </summary>
        public static string Time1 {
            // The value is a semicolon-separated list of identifiers rather than prose. Any code
            // that splits it on ';' depends on every culture keeping the same separator and the
            // same number of items, which is four here.
            get {
                return ResourceManager.GetString("Time1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os alertas serão enviados.
        /// </summary>
        public static string TimeAlertWillBeSent {
            get {
                return ResourceManager.GetString("TimeAlertWillBeSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os alertas definidos nos extremos do período (na inserção e remoção de registos de assiduidade) serão enviados através do e-mail.
        /// </summary>
        public static string TimeAlertWillBeSentInfo {
            get {
                return ResourceManager.GetString("TimeAlertWillBeSentInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Aprovado.
        /// </summary>
        public static string TimeApprovedBy {
            get {
                return ResourceManager.GetString("TimeApprovedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos Aprovados com Valor.
        /// </summary>
        public static string TimeApprovedIn {
            get {
                return ResourceManager.GetString("TimeApprovedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dados do plano do utilizador.
        /// </summary>
        public static string TimeAuth {
            get {
                return ResourceManager.GetString("TimeAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos feitos antes/depois do período final de horário dos dias de folga das suas respetivas semanas.
        /// </summary>
        public static string TimeBeforeOrAfterScheduleAsDayOff {
            get {
                return ResourceManager.GetString("TimeBeforeOrAfterScheduleAsDayOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos realizados antes/depois do horário no dia de descanso da sua semana respetiva...
        /// </summary>
        public static string TimeBeforeOrAfterScheduleAsDayOffInfo {
            get {
                return ResourceManager.GetString("TimeBeforeOrAfterScheduleAsDayOffInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Procura uma cadeia de caracteres localizada semelhante a Limite de Operações.
        /// </summary>
        public static string TimeBetweenPassages {
            // The summary line carries an extra leading space compared with its neighbours. That
            // space is only part of the documentation and does not affect the looked-up value.
            get {
                return ResourceManager.GetString("TimeBetweenPassages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este tempo que passou foi menor que o tempo configurado! Aguarde para registar último tempo.
        /// </summary>
        public static string TimeBetweenPassagesTooShort {
            get {
                // This is a wait prompt meant to be shown when a passage comes sooner than the
                // configured interval allows. The text carries no number, so the interval value is
                // not embedded in it.
                return ResourceManager.GetString("TimeBetweenPassagesTooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Cores Temporal.
        /// </summary>
        public static string TimeColor {
            get {
                return ResourceManager.GetString("TimeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dispositivo de Tempo.
        /// </summary>
        public static string TimeDevice {
            get {
                return ResourceManager.GetString("TimeDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos Entrada 1.
        /// </summary>
        public static string TimeEntry1 {
            get {
                return ResourceManager.GetString("TimeEntry1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos Entrada 2.
        /// </summary>
        public static string TimeEntry2 {
            get {
                return ResourceManager.GetString("TimeEntry2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos extraordinários.
        /// </summary>
        public static string TimeExtraTime {
            get {
                return ResourceManager.GetString("TimeExtraTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os tempos extraordinários que transitam para o(s) dia(s) seguinte(s). Exemplo: Em altura de feriado, ou folga, e que segue trabalho noturno..
        /// </summary>
        public static string TimeExtraTimeInfo {
            get {
                // The hint text refers to overtime carried into following days. It is display text
                // only, and nothing in this getter applies that rule.
                return ResourceManager.GetString("TimeExtraTimeInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Faltas que tem no mês..
        /// </summary>
        public static string TimeFaults {
            get {
                return ResourceManager.GetString("TimeFaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos para classificação dos movimentos de acesso nos tempos.
        /// </summary>
        public static string TimeForAccessMovimentsClassification {
            get {
                return ResourceManager.GetString("TimeForAccessMovimentsClassification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Devido à falta de comunicação de dados dos leitores de cartões, os movimentos de Access Track podem não ser visíveis no Time Track. Esta opção permite que os movimentos de Access Track possam ser exibidos nas justificações do Time Track, e que o utilizador possa classificá-los, em caso de justificações.
        /// </summary>
        public static string TimeForAccessMovimentsClassificationInfo {
            get {
                return ResourceManager.GetString("TimeForAccessMovimentsClassificationInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Intervalo de Tempo.
        /// </summary>
        public static string Timeframe {
            get {
                return ResourceManager.GetString("Timeframe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Intervalo Reserva.
        /// </summary>
        public static string TimeInterval {
            get {
                return ResourceManager.GetString("TimeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Quantidade de Minutos a Contabilizar por Dia(s).
        /// </summary>
        public static string TimeMinToCountPerDayMinutes {
            get {
                return ResourceManager.GetString("TimeMinToCountPerDayMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Determina a quantidade de minutos a contabilizar por dia(s)..
        /// </summary>
        public static string TimeMinToCountPerDayMinutesInfo {
            get {
                return ResourceManager.GetString("TimeMinToCountPerDayMinutesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos (movimentos) classificados com códigos de trabalho.
        /// </summary>
        public static string TimeMovementsClassifiedWithWorkCode {
            get {
                return ResourceManager.GetString("TimeMovementsClassifiedWithWorkCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os tempos nas quais são classificados códigos de trabalho não podem ser justificados.
        /// </summary>
        public static string TimeMovementsClassifiedWithWorkCodeInfo {
            get {
                return ResourceManager.GetString("TimeMovementsClassifiedWithWorkCodeInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos Saída 1.
        /// </summary>
        public static string TimeOut1 {
            get {
                return ResourceManager.GetString("TimeOut1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos Saída 2.
        /// </summary>
        public static string TimeOut2 {
            get {
                return ResourceManager.GetString("TimeOut2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempo para fecho do relógio.
        /// </summary>
        public static string TimeOutAtDoorOpening {
            get {
                return ResourceManager.GetString("TimeOutAtDoorOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempo de resposta do servidor ultrapassado, tente mais tarde.
        /// </summary>
        public static string TimeoutPleaseTryAgain {
            get {
                return ResourceManager.GetString("TimeoutPleaseTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Limite de Preferência em Minutos.
        /// </summary>
        public static string TimePreferenceLimit {
            get {
                return ResourceManager.GetString("TimePreferenceLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Limite Preferência.
        /// </summary>
        public static string TimePrefLimit {
            get {
                return ResourceManager.GetString("TimePrefLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Marca a tarefa principal durante a pausa.
        /// </summary>
        public static string TimePrevTask {
            get {
                return ResourceManager.GetString("TimePrevTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Time Track.
        /// </summary>
        public static string TimeReports {
            get {
                return ResourceManager.GetString("TimeReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Selecione os grupos onde pode realizar operações sobre o dispositvo.
        /// </summary>
        public static string TimeRestrictDevice {
            get {
                return ResourceManager.GetString("TimeRestrictDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos.
        /// </summary>
        public static string Times {
            get {
                return ResourceManager.GetString("Times", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Mapa de trocas horárias na escala de serviços.
        /// </summary>
        public static string TimeScaleServiceMapHoursExchanges {
            get {
                return ResourceManager.GetString("TimeScaleServiceMapHoursExchanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Horários escolhidos.
        /// </summary>
        public static string TimesChosen {
            get {
                return ResourceManager.GetString("TimesChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempos de execução das tarefas.
        /// </summary>
        public static string TimeSkipTasksMovements {
            get {
                return ResourceManager.GetString("TimeSkipTasksMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Guardar as marcações efetuadas no dispositivo no período das tarefas de forma a identificar e contabilizar os movimentos realizados no período de execução das mesmas.
        /// </summary>
        public static string TimeSkipTasksMovementsInfo {
            get {
                return ResourceManager.GetString("TimeSkipTasksMovementsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Horários dos utilizadores.
        /// </summary>
        public static string TimetablesUsersPageView {
            get {
                return ResourceManager.GetString("TimetablesUsersPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempo para reenvio do email em segundos.
        /// </summary>
        public static string TimeToResendEmail {
            get {
                return ResourceManager.GetString("TimeToResendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Time Track, Software de Controlo de Assiduidade.
        /// </summary>
        public static string TimeTrackAttendanceControlSoftware {
            get {
                return ResourceManager.GetString("TimeTrackAttendanceControlSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura a cadeia de caracteres localizada que indica o fabricante do Time Track.
        /// </summary>
        public static string TimeTrackItsADalbeviaProduct {
            get {
                return ResourceManager.GetString("TimeTrackItsADalbeviaProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A carregar os dados da escala, por favor aguarde....
        /// </summary>
        public static string TimeTrackLoading {
            get {
                return ResourceManager.GetString("TimeTrackLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Time Track Mobile.
        /// </summary>
        public static string TimeTrackMobileAbout1 {
            get {
                return ResourceManager.GetString("TimeTrackMobileAbout1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Software  de recolha e gestão de assiduidade.
        /// </summary>
        public static string TimeTrackMobileAbout2 {
            get {
                return ResourceManager.GetString("TimeTrackMobileAbout2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Time Track - Relatórios.
        /// </summary>
        public static string TimeTrackReports {
            get {
                return ResourceManager.GetString("TimeTrackReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Fuso Horário.
        /// </summary>
        public static string TimeZone {
            get {
                return ResourceManager.GetString("TimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Fuso Horário Atual.
        /// </summary>
        public static string Timezone1 {
            get {
                return ResourceManager.GetString("Timezone1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Seleccione o Fuso Horário para mostrar as movimentações.
        /// </summary>
        public static string TimeZoneInfo {
            get {
                return ResourceManager.GetString("TimeZoneInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Definição de Fuso Horário alterada, actualize a página para visualisar as alterações.
        /// </summary>
        public static string TimeZoneSettingChangedRefreshPageNotification {
            get {
                return ResourceManager.GetString("TimeZoneSettingChangedRefreshPageNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a N.º Contribuinte.
        /// </summary>
        public static string Tin {
            get {
                return ResourceManager.GetString("Tin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Título.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Até.
        /// </summary>
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para adicionar movimentações de tarefa deverá introduzir o respetivo código.
        /// </summary>
        public static string ToAddTaskMovesYouHaveToEnterTheirCodeOtherThan0Zero {
            get {
                return ResourceManager.GetString("ToAddTaskMovesYouHaveToEnterTheirCodeOtherThan0Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para aplicar margens especificas, clique sobre as margens específicas.
        /// </summary>
        public static string ToApplySpecificMarginsClickOnSpecificMargins {
            get {
                return ResourceManager.GetString("ToApplySpecificMarginsClickOnSpecificMargins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Por favor indique o número do INEM válido.
        /// </summary>
        public static string ToAValidInemNumber {
            get {
                return ResourceManager.GetString("ToAValidInemNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Indique um número de terminal válido.
        /// </summary>
        public static string ToAValidTerminalNumber {
            get {
                return ResourceManager.GetString("ToAValidTerminalNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Hoje.
        /// </summary>
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Comutar.
        /// </summary>
        public static string Toggle {
            get {
                return ResourceManager.GetString("Toggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Toler. Pausa.
        /// </summary>
        public static string Tolerance {
            get {
                return ResourceManager.GetString("Tolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância Após a Entrada.
        /// </summary>
        public static string ToleranceAfterIn {
            get {
                return ResourceManager.GetString("ToleranceAfterIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância Após a Saída.
        /// </summary>
        public static string ToleranceAfterOut {
            get {
                return ResourceManager.GetString("ToleranceAfterOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância Antes da Entrada.
        /// </summary>
        public static string ToleranceBeforeIn {
            get {
                return ResourceManager.GetString("ToleranceBeforeIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância Antes da Saída.
        /// </summary>
        public static string ToleranceBeforeOut {
            get {
                return ResourceManager.GetString("ToleranceBeforeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância para atribuição de tarefas para trabalhadores.
        /// </summary>
        public static string ToleranceForAssigningTasksToEmployees {
            get {
                return ResourceManager.GetString("ToleranceForAssigningTasksToEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Permite através de uma tolerância atribuir trabalhadores a tarefas que comecem a x minutos do horário do utilizador.
        /// </summary>
        public static string ToleranceForAssigningTasksToEmployeesInfo {
            get {
                return ResourceManager.GetString("ToleranceForAssigningTasksToEmployeesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância para trabalho noturno em minutos.
        /// </summary>
        public static string ToleranceForNightWorkMinutes {
            get {
                return ResourceManager.GetString("ToleranceForNightWorkMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempo de tolerância em minutos após o fim do horário de trabalho noturno, para que os tempos após o limite fim de turno, sejam contabilizados como noturnos..
        /// </summary>
        public static string ToleranceForNightWorkMinutesInfo {
            get {
                return ResourceManager.GetString("ToleranceForNightWorkMinutesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância em Horas Ponto.
        /// </summary>
        public static string TolerancePoint {
            get {
                return ResourceManager.GetString("TolerancePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tolerância Adicionada com Sucesso.
        /// </summary>
        public static string ToleranceSuccessfullyAdded {
            get {
                return ResourceManager.GetString("ToleranceSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tempo de tolerância não entra nas horas efetivas.
        /// </summary>
        public static string ToleranceTimeDoesNotCountToEffectiveHours {
            get {
                return ResourceManager.GetString("ToleranceTimeDoesNotCountToEffectiveHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Calcula as horas efectivas apenas sobre o horário, sem considerar a tolerância de entrada e saída.
        /// </summary>
        public static string ToleranceTimeDoesNotCountToEffectiveHoursInfo {
            get {
                return ResourceManager.GetString("ToleranceTimeDoesNotCountToEffectiveHoursInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Isento.
        /// </summary>
        public static string ToleranceWeekIsento {
            get {
                return ResourceManager.GetString("ToleranceWeekIsento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para efetuar esta troca deve falar com o seu coordenador..
        /// </summary>
        public static string ToMakeThisExchangeYouShouldContactYourCoordinator {
            get {
                return ResourceManager.GetString("ToMakeThisExchangeYouShouldContactYourCoordinator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O Leitor necessita estar ligado para abrir/fechar os equipamentos de acesso..
        /// </summary>
        public static string ToOpenDeviceNeedWasConnected {
            get {
                return ResourceManager.GetString("ToOpenDeviceNeedWasConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para abrir o terminal.
        /// </summary>
        public static string ToOpenTheTerminal {
            get {
                return ResourceManager.GetString("ToOpenTheTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Superior Esquerdo.
        /// </summary>
        public static string TopLeftCorner {
            get {
                return ResourceManager.GetString("TopLeftCorner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Topo.
        /// </summary>
        public static string TopMenu {
            get {
                return ResourceManager.GetString("TopMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Superior Direito.
        /// </summary>
        public static string TopRightCorner {
            get {
                return ResourceManager.GetString("TopRightCorner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para remover o tempo de pausa do horário, deve selecionar a opção.
        /// </summary>
        public static string ToRemoveTimePause {
            get {
                return ResourceManager.GetString("ToRemoveTimePause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para guardar estas alterações, pode alterar os valores dos dados já inseridos. Pretende continuar?.
        /// </summary>
        public static string ToSaveTheseChangesYouCanChangeValuesInTheDataAlreadyEnteredDoYouWantContinue {
            get {
                return ResourceManager.GetString("ToSaveTheseChangesYouCanChangeValuesInTheDataAlreadyEnteredDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para sincronizar a escala tente mais tarde.
        /// </summary>
        public static string ToSynchronizeScheduleTryAgainLater {
            get {
                return ResourceManager.GetString("ToSynchronizeScheduleTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Erro a sincronizar o grupo do visitante tente mais tarde..
        /// </summary>
        public static string ToSynchronizeTheGroupVisitorTryAgainLater {
            get {
                return ResourceManager.GetString("ToSynchronizeTheGroupVisitorTryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total.
        /// </summary>
        public static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total:.
        /// </summary>
        public static string Total1 {
            get {
                // Unlike the "Total" key, this value already ends in a colon, so callers should
                // not append another. The two keys exist so that a label and a column header can
                // differ.
                return ResourceManager.GetString("Total1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Acessos por grupo.
        /// </summary>
        public static string TotalAccessesOfDepartments {
            get {
                return ResourceManager.GetString("TotalAccessesOfDepartments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Equipamentos para Gestão de Acessos.
        /// </summary>
        public static string TotalAccessTerminals {
            get {
                return ResourceManager.GetString("TotalAccessTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Acúm:.
        /// </summary>
        public static string TotalAccum {
            get {
                return ResourceManager.GetString("TotalAccum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Registado (€).
        /// </summary>
        public static string TotalAmount {
            get {
                return ResourceManager.GetString("TotalAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total aprovado: .
        /// </summary>
        public static string TotalApproved {
            get {
                // The value ends with a trailing space, which lets a caller concatenate a number
                // directly after it. Code that calls Trim on the result removes that spacing.
                return ResourceManager.GetString("TotalApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de férias aprovadas do ano atual.
        /// </summary>
        public static string TotalApprovedVacationsAbsencesDueToCurrentYear {
            get {
                return ResourceManager.GetString("TotalApprovedVacationsAbsencesDueToCurrentYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Saldo (%).
        /// </summary>
        public static string TotalBalance {
            get {
                return ResourceManager.GetString("TotalBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Dia:.
        /// </summary>
        public static string TotalDay {
            get {
                return ResourceManager.GetString("TotalDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nº. Total de Dias.
        /// </summary>
        public static string TotalDays {
            get {
                return ResourceManager.GetString("TotalDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Descontos (€).
        /// </summary>
        public static string TotalDiscounts {
            get {
                return ResourceManager.GetString("TotalDiscounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total das entradas no dispositivo.
        /// </summary>
        public static string TotalEntries {
            get {
                return ResourceManager.GetString("TotalEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Horas Extraordinárias a Fazer: .
        /// </summary>
        public static string TotalExtraHoursInDo {
            get {
                return ResourceManager.GetString("TotalExtraHoursInDo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Aguarda Aprovação.
        /// </summary>
        public static string TotalForApproving {
            get {
                return ResourceManager.GetString("TotalForApproving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Bruto (€).
        /// </summary>
        public static string TotalGross {
            get {
                return ResourceManager.GetString("TotalGross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Horas: .
        /// </summary>
        public static string TotalHours {
            get {
                return ResourceManager.GetString("TotalHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Horas Realizadas nos Feriados.
        /// </summary>
        public static string TotalHoursHolidays {
            get {
                return ResourceManager.GetString("TotalHoursHolidays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Horas Tolerância:.
        /// </summary>
        public static string TotalHoursTolerance {
            get {
                return ResourceManager.GetString("TotalHoursTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Horas Para Entrada: .
        /// </summary>
        public static string TotalInHours {
            get {
                return ResourceManager.GetString("TotalInHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nº Total de Testes de Vida Efetuados.
        /// </summary>
        public static string TotalLifeTestsPerformed {
            get {
                return ResourceManager.GetString("TotalLifeTestsPerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Minutos.
        /// </summary>
        public static string TotalMinutes {
            get {
                return ResourceManager.GetString("TotalMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Mês:.
        /// </summary>
        public static string TotalMonth {
            get {
                return ResourceManager.GetString("TotalMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Faltas.
        /// </summary>
        public static string TotalOfFaults {
            get {
                return ResourceManager.GetString("TotalOfFaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Páginas:.
        /// </summary>
        public static string TotalPages {
            get {
                return ResourceManager.GetString("TotalPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total Meses Anteriores.
        /// </summary>
        public static string TotalPreviousMonths {
            get {
                return ResourceManager.GetString("TotalPreviousMonths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total De Registos: .
        /// </summary>
        public static string TotalRecordsCount {
            get {
                return ResourceManager.GetString("TotalRecordsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Totais.
        /// </summary>
        public static string Totals {
            get {
                return ResourceManager.GetString("Totals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Totais Ano/Mês.
        /// </summary>
        public static string TotalsByPeriod {
            get {
                return ResourceManager.GetString("TotalsByPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. Turnos.
        /// </summary>
        public static string TotalShifts {
            get {
                return ResourceManager.GetString("TotalShifts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Totais por ano.
        /// </summary>
        public static string TotalsPerYear {
            get {
                return ResourceManager.GetString("TotalsPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Total de Bilhetes Registados.
        /// </summary>
        public static string TotalTickets {
            get {
                return ResourceManager.GetString("TotalTickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tot. A Pagar:.
        /// </summary>
        public static string TotalToPay0 {
            get {
                return ResourceManager.GetString("TotalToPay0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a N.º Total de Anos de Férias.
        /// </summary>
        public static string TotalYearsHoliday {
            get {
                return ResourceManager.GetString("TotalYearsHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Deseja carregar os feriados?.
        /// </summary>
        public static string ToUpdateHolidaysListDoYouNeedCloseThisPageDoYouWantToMakeUpdateNow {
            get {
                return ResourceManager.GetString("ToUpdateHolidaysListDoYouNeedCloseThisPageDoYouWantToMakeUpdateNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O rastreio das pendências realizadas na aplicação trata desta funcionalidade como sendo: pedir, acompanhar e resolver todas as marcações dos equipamentos nas quais podem existir divergências: saídas em falta ou saídas com a mesma data/hora da entrada..
        /// </summary>
        public static string TrackingRequests {
            get {
                return ResourceManager.GetString("TrackingRequests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Traduzir Software para Inglês.
        /// </summary>
        public static string TraduzirSoftwareParaInglês {
            get {
                // The key contains a non-ASCII character. The literal must match the stored
                // resource name character for character, including its Unicode composition, or the
                // lookup returns null.
                return ResourceManager.GetString("TraduzirSoftwareParaInglês", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Traduzir Software para Português.
        /// </summary>
        public static string TraduzirSoftwareParaPortuguês {
            get {
                // This key is non-ASCII for the same reason as its English counterpart above, and
                // it must also match exactly.
                return ResourceManager.GetString("TraduzirSoftwareParaPortuguês", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Carreira.
        /// </summary>
        public static string Trailer {
            get {
                return ResourceManager.GetString("Trailer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Entidade Formativa.
        /// </summary>
        public static string TrainEntity {
            get {
                return ResourceManager.GetString("TrainEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Formações.
        /// </summary>
        public static string Training {
            get {
                return ResourceManager.GetString("Training", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Painel Formação.
        /// </summary>
        public static string TrainingPanel {
            get {
                return ResourceManager.GetString("TrainingPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Registos realizados com sucesso.
        /// </summary>
        public static string TrainingSuccess {
            get {
                return ResourceManager.GetString("TrainingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Sub. Alimentação por dia em euros (€).
        /// </summary>
        public static string TransportAllowance {
            get {
                return ResourceManager.GetString("TransportAllowance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Motivo da Deslocação.
        /// </summary>
        public static string TravelReason {
            get {
                return ResourceManager.GetString("TravelReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Com a execução desta tarefa fica a saber se os movimentos realizados fora do período do horário, abrangidos pela tolerância marcada, foram ou não descontados.
        /// </summary>
        public static string TreatAlerts {
            get {
                return ResourceManager.GetString("TreatAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Treating.
        /// </summary>
        public static string Treating {
            get {
                return ResourceManager.GetString("Treating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tratamento de Alertas por Tempo.
        /// </summary>
        public static string TreatmentAlerts {
            get {
                return ResourceManager.GetString("TreatmentAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tratamento do movimento incoerente.
        /// </summary>
        public static string TreatmentOfMovementIncoherent {
            get {
                return ResourceManager.GetString("TreatmentOfMovementIncoherent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Experimentar.
        /// </summary>
        public static string Trial {
            get {
                return ResourceManager.GetString("Trial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dias Restantes.
        /// </summary>
        public static string TrialDayCount {
            get {
                return ResourceManager.GetString("TrialDayCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Seu subscritor ainda está no periodo de experiência. Este expirará {0}..
        /// </summary>
        public static string TrialExpireNotification {
            get {
                // The value holds one "{0}" placeholder for the expiry text. Formatting it without
                // supplying an argument throws a FormatException.
                return ResourceManager.GetString("TrialExpireNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Subscrição no modo experiência.
        /// </summary>
        public static string TrialSubscriptionNotification {
            get {
                return ResourceManager.GetString("TrialSubscriptionNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Transporte.
        /// </summary>
        public static string Truck {
            get {
                return ResourceManager.GetString("Truck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tente mais tarde.
        /// </summary>
        public static string TryAgainLater {
            get {
                return ResourceManager.GetString("TryAgainLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tentando ligar a dispositivos.
        /// </summary>
        public static string TryingToConnectToDevices {
            get {
                return ResourceManager.GetString("TryingToConnectToDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tentando ligar a base de dados.
        /// </summary>
        public static string TryingToConnectToTheDatabase {
            get {
                return ResourceManager.GetString("TryingToConnectToTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Experimente!.
        /// </summary>
        public static string TryIt {
            get {
                return ResourceManager.GetString("TryIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Ficheiro ASCII para TSR.
        /// </summary>
        public static string TSRExport {
            get {
                return ResourceManager.GetString("TSRExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar Folha Excel com Escala de Turnos da TSR.
        /// </summary>
        public static string TSRImport {
            get {
                return ResourceManager.GetString("TSRImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Escalas de Serviço Sades.
        /// </summary>
        public static string TsrScalesOfServiceSades {
            get {
                return ResourceManager.GetString("TsrScalesOfServiceSades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Software IPSS Misericórdias.
        /// </summary>
        public static string TsrSoftwareIpssMisericórdias {
            get {
                // This key also contains a non-ASCII character and must match the stored name
                // exactly.
                return ResourceManager.GetString("TsrSoftwareIpssMisericórdias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Terça.
        /// </summary>
        public static string Tuesday {
            get {
                // Three Tuesday keys exist, holding the short form, the long form and an
                // abbreviation, mirroring the Thursday group.
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Terça-Feira.
        /// </summary>
        public static string Tuesday2 {
            get {
                return ResourceManager.GetString("Tuesday2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tues.
        /// </summary>
        public static string Tuesday3 {
            get {
                return ResourceManager.GetString("Tuesday3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a N.º de Tentativas Autenticação.
        /// </summary>
        public static string TuthenticationAttempts {
            get {
                return ResourceManager.GetString("TuthenticationAttempts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dois Dias por Mês.
        /// </summary>
        public static string TwoDaysPerMonth {
            get {
                return ResourceManager.GetString("TwoDaysPerMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Inicio de Sessão de Dois Factores.
        /// </summary>
        public static string TwoFactorLogin {
            get {
                return ResourceManager.GetString("TwoFactorLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante ao inicio de sessão de dois factores não é suportado..
        /// </summary>
        public static string TwoFactorLoginIsNotSupported {
            get {
                return ResourceManager.GetString("TwoFactorLoginIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dois Movimentos por Dia.
        /// </summary>
        public static string TwoMovesADay {
            get {
                return ResourceManager.GetString("TwoMovesADay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante aDos dois movimentos, no máximo, da mesma escala.
        /// </summary>
        public static string TwoMovesADayInfo {
            get {
                return ResourceManager.GetString("TwoMovesADayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Segunda Porta de Acesso.
        /// </summary>
        public static string TwoPort {
            get {
                return ResourceManager.GetString("TwoPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Escreva uma mensagem aqui....
        /// </summary>
        public static string TypeAMessageHere {
            get {
                return ResourceManager.GetString("TypeAMessageHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Autorização.
        /// </summary>
        public static string TypeAuth {
            get {
                return ResourceManager.GetString("TypeAuth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Alteração.
        /// </summary>
        public static string TypeChange {
            get {
                return ResourceManager.GetString("TypeChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Geração.
        /// </summary>
        public static string TypeGeneration {
            get {
                return ResourceManager.GetString("TypeGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de identificação da bilheteira.
        /// </summary>
        public static string typeID1 {
            get {
                return ResourceManager.GetString("typeID1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de identificação do Iva.
        /// </summary>
        public static string typeID2 {
            get {
                return ResourceManager.GetString("typeID2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Modo de Aprovação.
        /// </summary>
        public static string typeOfApproval {
            get {
                // This key starts with a lowercase letter, so any code that reads it by string
                // must keep that case.
                return ResourceManager.GetString("typeOfApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Documentos.
        /// </summary>
        public static string TypeOfDocuments {
            get {
                return ResourceManager.GetString("TypeOfDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Excepções.
        /// </summary>
        public static string TypeOfExceptions {
            get {
                return ResourceManager.GetString("TypeOfExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Seguro.
        /// </summary>
        public static string TypeOfInsurance {
            get {
                return ResourceManager.GetString("TypeOfInsurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de operação.
        /// </summary>
        public static string TypeOfOperation {
            get {
                return ResourceManager.GetString("TypeOfOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Segurança Social.
        /// </summary>
        public static string TypeOfSocialSecurity {
            get {
                return ResourceManager.GetString("TypeOfSocialSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipos Dispositivo.
        /// </summary>
        public static string TypesOfDevices {
            get {
                return ResourceManager.GetString("TypesOfDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Horas Extraordinárias para PHC.
        /// </summary>
        public static string TypesOfExtraHoursForThePhc {
            get {
                return ResourceManager.GetString("TypesOfExtraHoursForThePhc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipos de Horas Extraordinárias.
        /// </summary>
        public static string TypesOfOvertime {
            get {
                return ResourceManager.GetString("TypesOfOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de Pausas de Horários.
        /// </summary>
        public static string TypesOfPausesOfSchedules {
            get {
                return ResourceManager.GetString("TypesOfPausesOfSchedules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipologia de calculo de Horas Extraordinárias Dias sem Horário.
        /// </summary>
        public static string TypologyExtraHoursOnlyOnDaysWithoutSchedule {
            get {
                return ResourceManager.GetString("TypologyExtraHoursOnlyOnDaysWithoutSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dias sem horário onde são considerados Extras por Defeito todos os tempos que não sejam para Entrada ou Saída Pausa..
        /// </summary>
        public static string TypologyExtraHoursOnlyOnDaysWithoutScheduleInfo {
            get {
                return ResourceManager.GetString("TypologyExtraHoursOnlyOnDaysWithoutScheduleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Permitir aside colima automático.
        /// </summary>
        public static string UiCustomization_AllowAsideHiding {
            get {
                // The underscore in the key groups UI customization texts under one prefix. The
                // prefix is part of the key and must be kept exactly.
                return ResourceManager.GetString("UiCustomization_AllowAsideHiding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Permitir redução do aside.
        /// </summary>
        public static string UiCustomization_AllowAsideMinimizing {
            get {
                // This key belongs to the same "UiCustomization_" prefix group, so it follows the
                // same exact-match rule as its neighbour.
                return ResourceManager.GetString("UiCustomization_AllowAsideMinimizing", resourceCulture);
            }
        }
    }
}
