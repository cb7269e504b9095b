namespace time.track.logic.Resources.Localization {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    public partial class Resx {
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Destino Da Cópia.
        /// </summary>
        public static string BackupDestination {
            get {
                return ResourceManager.GetString("BackupDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Realizar Cópia de Segurança ou Restaurar Bases de Dados Eterno se for da seguinte forma:\r\n\t\t\r\nSe possui duas ou mais bases de dados de eterno apenas com uma unica licença (um tenant) correr o processo de backup e restauro.\r\n\t\t\ruma das bases tem de começar por &apos;PT&apos; o exemplo é : h.dbo.PT_Eterno\r\nComeça por &apos;PT&apos;, para conseguir fazer backups dos eternos.\r\n\r\n&gt;&gt;Nota: Verifique o seu estado.
        /// </summary>
        public static string BackupERestoreDatabases {
            get {
                return ResourceManager.GetString("BackupERestoreDatabases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Banco de Horas.
        /// </summary>
        public static string BagH {
            get {
                return ResourceManager.GetString("BagH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Banco de horas às horas no fecho dos dados.
        /// </summary>
        public static string BagHHoursStockExchange {
            get {
                return ResourceManager.GetString("BagHHoursStockExchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Saldo.
        /// </summary>
        public static string Balance {
            get {
                return ResourceManager.GetString("Balance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Saldo Anterior (C. F.).
        /// </summary>
        public static string BalanceCf {
            get {
                return ResourceManager.GetString("BalanceCf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Saldo Anterior (C. T.).
        /// </summary>
        public static string BalanceCfCt {
            get {
                return ResourceManager.GetString("BalanceCfCt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Balanço de Horas.
        /// </summary>
        public static string BalanceHours {
            get {
                return ResourceManager.GetString("BalanceHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Colocar Saldo.
        /// </summary>
        public static string BalanceInsert {
            get {
                return ResourceManager.GetString("BalanceInsert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Balanço de Minutos.
        /// </summary>
        public static string BalanceMinutes {
            get {
                return ResourceManager.GetString("BalanceMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Balanço das Horas.
        /// </summary>
        public static string BalanceOfHours {
            get {
                return ResourceManager.GetString("BalanceOfHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Acertos.
        /// </summary>
        public static string Balances {
            get {
                return ResourceManager.GetString("Balances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Balanço Usado.
        /// </summary>
        public static string BalanceUsed {
            get {
                return ResourceManager.GetString("BalanceUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Transferência Bancária.
        /// </summary>
        public static string BankTransfer {
            get {
                return ResourceManager.GetString("BankTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cód. de barras.
        /// </summary>
        public static string Barcode {
            get {
                return ResourceManager.GetString("Barcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Base.
        /// </summary>
        public static string Base {
            get {
                return ResourceManager.GetString("Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Idioma Base.
        /// </summary>
        public static string BaseLanguage {
            get {
                return ResourceManager.GetString("BaseLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Data De Referência.
        /// </summary>
        public static string BaseMaturity {
            get {
                return ResourceManager.GetString("BaseMaturity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Valor Base (%).
        /// </summary>
        public static string BaseValue {
            get {
                return ResourceManager.GetString("BaseValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Taxa Base.
        /// </summary>
        public static string BaudRate {
            get {
                return ResourceManager.GetString("BaudRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para A caixa de texto &apos;Nome&apos; foi modificado, deseja sair sem guardar?.
        /// </summary>
        public static string BeenModifiedWantToRemoveGroupOld {
            get {
                return ResourceManager.GetString("BeenModifiedWantToRemoveGroupOld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Foi lido.
        /// </summary>
        public static string BeenRead {
            get {
                return ResourceManager.GetString("BeenRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Foi lido o cartão.
        /// </summary>
        public static string BeenReadCard {
            get {
                return ResourceManager.GetString("BeenReadCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Foram lidos.
        /// </summary>
        public static string BeenReadCards {
            get {
                return ResourceManager.GetString("BeenReadCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Antes de Imprimir, por favor indique um impressor! A Cópia das Vias  e outras opções estão disponíveis!.
        /// </summary>
        public static string BeforePrinttingPleaseSelectAPrinterTheCopyNumberAndOtherOptions {
            get {
                return ResourceManager.GetString("BeforePrinttingPleaseSelectAPrinterTheCopyNumberAndOtherOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para B.
        /// </summary>
        public static string Bhol {
            get {
                return ResourceManager.GetString("Bhol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Facturação.
        /// </summary>
        public static string Billing {
            get {
                return ResourceManager.GetString("Billing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Bimestral.
        /// </summary>
        public static string Bimestral {
            get {
                return ResourceManager.GetString("Bimestral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Data de nascimento.
        /// </summary>
        public static string Birthdate {
            get {
                return ResourceManager.GetString("Birthdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Avisos de aniversário.
        /// </summary>
        public static string BirthdayDash {
            get {
                return ResourceManager.GetString("BirthdayDash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Aniversários.
        /// </summary>
        public static string Birthdays {
            get {
                return ResourceManager.GetString("Birthdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Avisos de Aniversários.
        /// </summary>
        public static string BirthdaysWarnings {
            get {
                return ResourceManager.GetString("BirthdaysWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Bloquear Acesso.
        /// </summary>
        public static string BlockAccess {
            get {
                return ResourceManager.GetString("BlockAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Diário De Atributos E Anomalias.
        /// </summary>
        public static string BlockDaily {
            get {
                return ResourceManager.GetString("BlockDaily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Utilizadores Bloqueados.
        /// </summary>
        public static string BlockedUsers {
            get {
                return ResourceManager.GetString("BlockedUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Bloqueia o Acesso aos Visitantes Selecionados na Lista.
        /// </summary>
        public static string BlocksAccessToSelectedVisitorsInTheList {
            get {
                return ResourceManager.GetString("BlocksAccessToSelectedVisitorsInTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Bloquear Utilizador.
        /// </summary>
        public static string BlockUser {
            get {
                return ResourceManager.GetString("BlockUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Grupo Sanguíneo.
        /// </summary>
        public static string BloodType {
            get {
                return ResourceManager.GetString("BloodType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Grupo sanguíneo.
        /// </summary>
        public static string bloodType1 {
            get {
                return ResourceManager.GetString("bloodType1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Azul.
        /// </summary>
        public static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Bmp, Gif, Jpeg, Png, Tiff, Emf, Wmf.
        /// </summary>
        public static string BmpGifJpegPngTiffEmfWmf {
            get {
                return ResourceManager.GetString("BmpGifJpegPngTiffEmfWmf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Corpo do email para Empregado.
        /// </summary>
        public static string BodyTemplateForEmployees {
            get {
                return ResourceManager.GetString("BodyTemplateForEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Corpo do email para Superior.
        /// </summary>
        public static string BodyTemplateForSuperiors {
            get {
                return ResourceManager.GetString("BodyTemplateForSuperiors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Exemplo de Corpo do Email para ser enviado para o colaborador.
        /// </summary>
        public static string BodyTemplateToSendEmployees {
            get {
                return ResourceManager.GetString("BodyTemplateToSendEmployees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Exemplo de Corpo do Email para ser enviado para o Superior.
        /// </summary>
        public static string BodyTemplateToSendSuperiors {
            get {
                return ResourceManager.GetString("BodyTemplateToSendSuperiors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cauciona.
        /// </summary>
        public static string Bond {
            get {
                return ResourceManager.GetString("Bond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Caucionistas.
        /// </summary>
        public static string Bonds {
            get {
                return ResourceManager.GetString("Bonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Canto Inferior Esquerdo.
        /// </summary>
        public static string BottomLeftCorner {
            get {
                return ResourceManager.GetString("BottomLeftCorner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Canto Inferior Direito.
        /// </summary>
        public static string BottomRightCorner {
            get {
                return ResourceManager.GetString("BottomRightCorner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Marca.
        /// </summary>
        public static string Brand {
            get {
                return ResourceManager.GetString("Brand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Marca a hora definida para Tolerância.
        /// </summary>
        public static string BrandToHourDefinedToTolerance {
            get {
                return ResourceManager.GetString("BrandToHourDefinedToTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Marca-d&apos;água.
        /// </summary>
        public static string BrandWater {
            get {
                return ResourceManager.GetString("BrandWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Horas Incompletas.
        /// </summary>
        public static string BreakHours {
            get {
                return ResourceManager.GetString("BreakHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Intervalos.
        /// </summary>
        public static string Breaks {
            get {
                return ResourceManager.GetString("Breaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Detetores de Intervalos.
        /// </summary>
        public static string BreakSensors {
            get {
                return ResourceManager.GetString("BreakSensors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O Hora de Saída em Intervalos não pode ser igual Hora de Entrada em Intervalos.
        /// </summary>
        public static string BreakStartTimeCannotBeTheSameThatEndTime {
            get {
                return ResourceManager.GetString("BreakStartTimeCannotBeTheSameThatEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para tempo de intervalo num dia de falta total.
        /// </summary>
        public static string BreakTime {
            get {
                return ResourceManager.GetString("BreakTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Nos dias em que não tem presença registada, devem ser descontados os minutos de intervalo.
        /// </summary>
        public static string BreakTimeToBeRemovedOnDaysWithoutTimeMinutes {
            get {
                return ResourceManager.GetString("BreakTimeToBeRemovedOnDaysWithoutTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Os minutos serão descontados automaticamente nos dias em que o empregado não apresenta registos para não originar uma falta. O desconto é feito até ao máximo o valor total de intervalos do período.
        /// </summary>
        public static string BreakTimeToBeRemovedOnDaysWithoutTimeMinutesInfo {
            get {
                return ResourceManager.GetString("BreakTimeToBeRemovedOnDaysWithoutTimeMinutesInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipo de intervalo.
        /// </summary>
        public static string BreakType {
            get {
                return ResourceManager.GetString("BreakType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O tipo de intervalo foi removido com sucesso.
        /// </summary>
        public static string BreakTypeDeletedSuccessfully {
            get {
                return ResourceManager.GetString("BreakTypeDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipos de intervalos.
        /// </summary>
        public static string BreakTypes {
            get {
                return ResourceManager.GetString("BreakTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Gestão De Tipos De Intervalos.
        /// </summary>
        public static string BreakTypesManagement {
            get {
                return ResourceManager.GetString("BreakTypesManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Intervalo adicionado com sucesso.
        /// </summary>
        public static string BreakTypeSuccessfullyAdded {
            get {
                return ResourceManager.GetString("BreakTypeSuccessfullyAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Procurar.
        /// </summary>
        public static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Navegador.
        /// </summary>
        public static string Browser {
            get {
                return ResourceManager.GetString("Browser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Buffer Mode.
        /// </summary>
        public static string BufferMode {
            get {
                return ResourceManager.GetString("BufferMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Construir Escala Mensal.
        /// </summary>
        public static string BuildMonthlyScale {
            get {
                return ResourceManager.GetString("BuildMonthlyScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Constroi o relatório dos dados apresentados na grelha.
        /// </summary>
        public static string BuildReportOfTheDataDisplayed {
            get {
                return ResourceManager.GetString("BuildReportOfTheDataDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Construir Escala.
        /// </summary>
        public static string BuildScale {
            get {
                return ResourceManager.GetString("BuildScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Botões de Abertura Visíveis Porta.
        /// </summary>
        public static string Button {
            get {
                return ResourceManager.GetString("Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Botões de Abertura Visíveis Porta.
        /// </summary>
        public static string ButtonsVisibleDoors {
            get {
                return ResourceManager.GetString("ButtonsVisibleDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Comprar Agora.
        /// </summary>
        public static string BuyNow {
            get {
                return ResourceManager.GetString("BuyNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Compre a edição do RaldeDor TimeTrack que quer usar. &lt;br/&gt;Lembre que fizemos alguns descontos promocionais especiais, &lt;b&gt;aproveite-os&lt;/b&gt;..
        /// </summary>
        public static string BuyNow_Edition_Description {
            get {
                return ResourceManager.GetString("BuyNow_Edition_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Campainha.
        /// </summary>
        public static string Buzzer {
            get {
                return ResourceManager.GetString("Buzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Campainha Adicionada Com Sucesso.
        /// </summary>
        public static string BuzzerAddedSuccessfully {
            get {
                return ResourceManager.GetString("BuzzerAddedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para A Campainha Foi Atualizado Com Sucesso.
        /// </summary>
        public static string BuzzerUpdateSuccessfully {
            get {
                return ResourceManager.GetString("BuzzerUpdateSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Por.
        /// </summary>
        public static string By {
            get {
                return ResourceManager.GetString("By", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Além da alteração dos dados do terminal, por motivos de conservação de história, terá que associar aos utilizadores às portas do terminal. Continuar?.
        /// </summary>
        public static string ByChangingTheDataTerminalForReasonsOfConservationHistoryYouWillHaveToAssociateUsersToTheTerminalDoorsDoYouWantContinue {
            get {
                return ResourceManager.GetString("ByChangingTheDataTerminalForReasonsOfConservationHistoryYouWillHaveToAssociateUsersToTheTerminalDoorsDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Além da alteração dos dados do terminal, por motivos de conservação de histórico, terá que associar aos utilizadores às portas do terminal e se existem portas com capacidade para o módulo, têm que ser reintroduzidas. Deseja continuar?.
        /// </summary>
        public static string ByChangingTheDataTerminalForReasonsOfConservationHistoryYouWillHaveToInvolveTheUsersAtTheDoorsOfTheTerminalIfThereArePortsForTheModuleCapacityTheyMustBeReintroducedDoYouWantContinue {
            get {
                return ResourceManager.GetString("ByChangingTheDataTerminalForReasonsOfConservationHistoryYouWillHaveToInvolveTheUsersAtTheDoorsOfTheTerminalIfThereArePortsForTheModuleCapacityTheyMustBeReintroducedDoYouWantContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Ao Mudar a Escala Mensal Poderá Perder Possivelmente o Histórico dos Movimentos Já Feitos, Deseja Continuar?.
        /// </summary>
        public static string ByChangingTheMonthlyScaleYouMayLoseTheHistoryOfMovementsAlreadyMadeDoYouWantToContinue {
            get {
                return ResourceManager.GetString("ByChangingTheMonthlyScaleYouMayLoseTheHistoryOfMovementsAlreadyMadeDoYouWantToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Visualiza por Padrão o Widget de Ocupação por Terminal.
        /// </summary>
        public static string ByDefaultDisplayTheOccupancyWidgetByTerminal {
            get {
                return ResourceManager.GetString("ByDefaultDisplayTheOccupancyWidgetByTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Ao ter esta opção marcada o conjunto de ocupação será recalculado na base de dados caso seja ignorado a ocupação do parque poderá ficar desatualizada (recomendado).
        /// </summary>
        public static string ByHavingThisOptionCheckedTheOccupationSetWillBeUpdatedInTheDatabaseOtherwiseItIsIgnoredRecommended {
            get {
                return ResourceManager.GetString("ByHavingThisOptionCheckedTheOccupationSetWillBeUpdatedInTheDatabaseOtherwiseItIsIgnoredRecommended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Ao ter esta opção selecionada quando for feita a devolução dos cartões os visitantes serão desativados automaticamente.
        /// </summary>
        public static string ByHavingThisOptionSelectedWhenMakingTheReturnOfTheCardsVisitorsWillBeDisabledAutomatically {
            get {
                return ResourceManager.GetString("ByHavingThisOptionSelectedWhenMakingTheReturnOfTheCardsVisitorsWillBeDisabledAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Caches.
        /// </summary>
        public static string Caches {
            get {
                return ResourceManager.GetString("Caches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Estatísticas de cache de acesso frequente com base na utilização.
        /// </summary>
        public static string CachesHeaderInfo {
            get {
                return ResourceManager.GetString("CachesHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cache Limpo Com Sucesso.
        /// </summary>
        public static string CacheSuccessfullyCleared {
            get {
                return ResourceManager.GetString("CacheSuccessfullyCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Apurar.
        /// </summary>
        public static string CalcContingents {
            get {
                return ResourceManager.GetString("CalcContingents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Modo Índice De Calc.
        /// </summary>
        public static string CalcIndexMode {
            get {
                return ResourceManager.GetString("CalcIndexMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipo de calc..
        /// </summary>
        public static string CalcType {
            get {
                return ResourceManager.GetString("CalcType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Calcular.
        /// </summary>
        public static string Calculate {
            get {
                return ResourceManager.GetString("Calculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O CALCULO DOS DADOS TERMINADO, NOTA: EXISTEM DIAS QUE NÃO FORAM RECALCULADOS VISTO QUE ESTES FORAM VALIDADOS.
        /// </summary>
        public static string CalculationOfFinishedDataNthereAreDaysThatHaveNotBeenRecalculatedBecauseTheyHaveBeenValidated {
            get {
                return ResourceManager.GetString("CalculationOfFinishedDataNthereAreDaysThatHaveNotBeenRecalculatedBecauseTheyHaveBeenValidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Calendário.
        /// </summary>
        public static string Calendar {
            get {
                return ResourceManager.GetString("Calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Sequencial Do Calemdario Alterado Com Sucesso.
        /// </summary>
        public static string CaleSequentialChangedSuccessfully {
            get {
                return ResourceManager.GetString("CaleSequentialChangedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Entrou Não Sai!.
        /// </summary>
        public static string CameInNotComeOut {
            get {
                return ResourceManager.GetString("CameInNotComeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Entrou Na Página Web.
        /// </summary>
        public static string CameInTheWebPage {
            get {
                return ResourceManager.GetString("CameInTheWebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Câmara.
        /// </summary>
        public static string Camera {
            get {
                return ResourceManager.GetString("Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelar.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelar.
        /// </summary>
        public static string Cancel1 {
            get {
                return ResourceManager.GetString("Cancel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelar Alarme.
        /// </summary>
        public static string CancelAlarm {
            get {
                return ResourceManager.GetString("CancelAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancela as Alterações e Fecha a Janela.
        /// </summary>
        public static string CancelChangesAndCloseTheWindow {
            get {
                return ResourceManager.GetString("CancelChangesAndCloseTheWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelado.
        /// </summary>
        public static string Canceled {
            get {
                return ResourceManager.GetString("Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Pedido Cancelado.
        /// </summary>
        public static string CanceledRequest {
            get {
                return ResourceManager.GetString("CanceledRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Hora do Cancelamento.
        /// </summary>
        public static string CancellationTime {
            get {
                return ResourceManager.GetString("CancellationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancela as os planos de gestão colocados na Lista e Fecha a Janela.
        /// </summary>
        public static string CancelManagementPlansSequentialAndCloseTheWindow {
            get {
                return ResourceManager.GetString("CancelManagementPlansSequentialAndCloseTheWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancela a Aplicação Do Sequencial e Fecha a Janela.
        /// </summary>
        public static string CancelsTheApplicationOfTheSequenceAndClosesTheWindow {
            get {
                return ResourceManager.GetString("CancelsTheApplicationOfTheSequenceAndClosesTheWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancela a Adição dos Novos Terminais.
        /// </summary>
        public static string CancelTheAdditionOfNewTerminals {
            get {
                return ResourceManager.GetString("CancelTheAdditionOfNewTerminals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelar a Alteracção do Plano de Trabalho.
        /// </summary>
        public static string CancelTheChangeOfTheWorkPlan {
            get {
                return ResourceManager.GetString("CancelTheChangeOfTheWorkPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para CANCELAR A OPERAÇÃO ATUAL.
        /// </summary>
        public static string CancelTheCurrentOperation {
            get {
                return ResourceManager.GetString("CancelTheCurrentOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cancelar a Introdução do Plano Diário.
        /// </summary>
        public static string CancelTheInsertionOfTheDailyPlan {
            get {
                return ResourceManager.GetString("CancelTheInsertionOfTheDailyPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não pode mudar o nome de utilizador do utilizador administrador.
        /// </summary>
        public static string CanNotChangeAdminUserName {
            get {
                return ResourceManager.GetString("CanNotChangeAdminUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é possível escolher a mesma coluna em campos diferentes.
        /// </summary>
        public static string CanNotChooseTheSameColumnForDifferentFields {
            get {
                return ResourceManager.GetString("CanNotChooseTheSameColumnForDifferentFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é permitido apagar configuração dos eventos do controlo de acessos.
        /// </summary>
        public static string CannotDeleteConfigAccessZone {
            get {
                return ResourceManager.GetString("CannotDeleteConfigAccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é permitido editar configuração dos eventos do controlo de acessos.
        /// </summary>
        public static string CannotEditConfigAccessZone {
            get {
                return ResourceManager.GetString("CannotEditConfigAccessZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não Pode Editar o Apagar os Idioma Padrão.
        /// </summary>
        public static string CanNotEditOrDeleteDefaultLanguages {
            get {
                return ResourceManager.GetString("CanNotEditOrDeleteDefaultLanguages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é possível fazer marcações Offline.
        /// </summary>
        public static string CanNotMakeOfflineMarking {
            get {
                return ResourceManager.GetString("CanNotMakeOfflineMarking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Pretende adicionar mais dias do que os disponíveis..
        /// </summary>
        public static string CannotSelectMoreDaysThanTheDaysYouHaveAvailable {
            get {
                return ResourceManager.GetString("CannotSelectMoreDaysThanTheDaysYouHaveAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é possível atualizar a subscrição uma vez que o tenant não tem a edição atribuida.
        /// </summary>
        public static string CanNotUpgradeSubscriptionSinceTenantHasNoEditionAssigned {
            get {
                return ResourceManager.GetString("CanNotUpgradeSubscriptionSinceTenantHasNoEditionAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Só é possível converter faltas de um dia completo em outras justificações.
        /// </summary>
        public static string CanOnlyConvertFulldayAbsences {
            get {
                return ResourceManager.GetString("CanOnlyConvertFulldayAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é permitido adicionar escalas em anos precedentes ao ano atual..
        /// </summary>
        public static string CantAddAnAnnualScaleInYearsPrecedingTheCurrentYear {
            get {
                return ResourceManager.GetString("CantAddAnAnnualScaleInYearsPrecedingTheCurrentYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é possivel adicionar um período em branco.
        /// </summary>
        public static string CantAddAnEmptyRange {
            get {
                return ResourceManager.GetString("CantAddAnEmptyRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é possivel Apagar os registos de erros pelo Ficheiro.
        /// </summary>
        public static string CantDeleteLogsThroughFile {
            get {
                return ResourceManager.GetString("CantDeleteLogsThroughFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cantina.
        /// </summary>
        public static string Canteen {
            get {
                return ResourceManager.GetString("Canteen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Pré-visualização de Página de Relatório Cantina.
        /// </summary>
        public static string CanteenReportPageView {
            get {
                return ResourceManager.GetString("CanteenReportPageView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Não é Possível Fazer Ligação ao Dispositivo Selecionado..
        /// </summary>
        public static string CantMakeTheConnectionToTheSelectedDevice {
            get {
                return ResourceManager.GetString("CantMakeTheConnectionToTheSelectedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Pode Trabalhar Sem Colaborador.
        /// </summary>
        public static string CanWorkWithoutEmployee {
            get {
                return ResourceManager.GetString("CanWorkWithoutEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Capacidade.
        /// </summary>
        public static string Capacity {
            get {
                return ResourceManager.GetString("Capacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Controlador da Capacidade.
        /// </summary>
        public static string CapacityController {
            get {
                return ResourceManager.GetString("CapacityController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Dados da Capacidade.
        /// </summary>
        public static string CapacityData {
            get {
                return ResourceManager.GetString("CapacityData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Capacidade(L).
        /// </summary>
        public static string CapacityL {
            get {
                return ResourceManager.GetString("CapacityL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Gestão da Capacidade.
        /// </summary>
        public static string CapacityManagement {
            get {
                return ResourceManager.GetString("CapacityManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Capacidade do Parque.
        /// </summary>
        public static string CapacityParkingLot {
            get {
                return ResourceManager.GetString("CapacityParkingLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para HID Superior deve ter +- 11 caracteres de comprimento    Preencha o campo agora!.
        /// </summary>
        public static string CaptchaCanNotBeEmpty {
            get {
                return ResourceManager.GetString("CaptchaCanNotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Se necessário, use a leitora USB enquanto introduz o código HID! .
        /// </summary>
        public static string Captha_Hint {
            get {
                return ResourceManager.GetString("Captha_Hint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Captura.
        /// </summary>
        public static string Capture {
            get {
                return ResourceManager.GetString("Capture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Câmara para Capturar Imagens.
        /// </summary>
        public static string CaptureImageCamera {
            get {
                return ResourceManager.GetString("CaptureImageCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão.
        /// </summary>
        public static string Card {
            get {
                return ResourceManager.GetString("Card", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O cartão já se encontra associado a um Cartão Mestre.
        /// </summary>
        public static string CardAlreadyAssociatedWithAMasterCard {
            get {
                return ResourceManager.GetString("CardAlreadyAssociatedWithAMasterCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão e Impressão Digital.
        /// </summary>
        public static string CardAndFingerprint {
            get {
                return ResourceManager.GetString("CardAndFingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão E Password.
        /// </summary>
        public static string CardAndPassword {
            get {
                return ResourceManager.GetString("CardAndPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O cartão associado a um Cartão Mestre não pode ser Cartão Mestre.
        /// </summary>
        public static string CardAssociatedWithAMasterCardCantBeAMasterCard {
            get {
                return ResourceManager.GetString("CardAssociatedWithAMasterCardCantBeAMasterCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Especificações Do Controlador de Cartões.
        /// </summary>
        public static string CardControllerSettings {
            get {
                return ResourceManager.GetString("CardControllerSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartões Carregados com Sucesso.
        /// </summary>
        public static string CardLoadedSuccessfully {
            get {
                return ResourceManager.GetString("CardLoadedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão N º.
        /// </summary>
        public static string CardNo {
            get {
                return ResourceManager.GetString("CardNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Número do Cartão.
        /// </summary>
        public static string CardNumber {
            get {
                return ResourceManager.GetString("CardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Número do Cartão.
        /// </summary>
        public static string CardNumber1 {
            get {
                return ResourceManager.GetString("CardNumber1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Número do cartão não pode ser vazio.
        /// </summary>
        public static string CardNumberCantBeEmpty {
            get {
                return ResourceManager.GetString("CardNumberCantBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O número do cartão não pode ser negativo.
        /// </summary>
        public static string CardNumberCantBeNegative {
            get {
                return ResourceManager.GetString("CardNumberCantBeNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O número do cartão não pode estar por preencher..
        /// </summary>
        public static string CardNumberMissing {
            get {
                return ResourceManager.GetString("CardNumberMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para O número do cartão deve ser numérico..
        /// </summary>
        public static string CardNumberMustBeNumeric {
            get {
                return ResourceManager.GetString("CardNumberMustBeNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão ou Impressão Digital.
        /// </summary>
        public static string CardOrFingerprint {
            get {
                return ResourceManager.GetString("CardOrFingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão ou Palavra-Passe.
        /// </summary>
        public static string CardOrPass {
            get {
                return ResourceManager.GetString("CardOrPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Leitura do cartão realizada com sucesso!.
        /// </summary>
        public static string CardReadedWithSucess {
            get {
                return ResourceManager.GetString("CardReadedWithSucess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartões.
        /// </summary>
        public static string Cards {
            get {
                return ResourceManager.GetString("Cards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartão(ões) Não Devolvido(s).
        /// </summary>
        public static string CardsNotReturned {
            get {
                return ResourceManager.GetString("CardsNotReturned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cartões devolvidos com sucesso, no entanto, houve um erro ao eliminar alguns visitantes dos terminais, tentar remover manualmente.
        /// </summary>
        public static string CardsReturnedSuccessfullyHoweverOccurredAnErrorWhileDeletingSomeVisitorsOfTerminalsTryRemoveManually {
            get {
                return ResourceManager.GetString("CardsReturnedSuccessfullyHoweverOccurredAnErrorWhileDeletingSomeVisitorsOfTerminalsTryRemoveManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Descarregado Cartão Com Sucesso.
        /// </summary>
        public static string CardSuccessfullyDownloaded {
            get {
                return ResourceManager.GetString("CardSuccessfullyDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipo De Cartão.
        /// </summary>
        public static string CardType {
            get {
                return ResourceManager.GetString("CardType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Carreira.
        /// </summary>
        public static string Career {
            get {
                return ResourceManager.GetString("Career", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Função da Carreira.
        /// </summary>
        public static string CareerFunct {
            get {
                return ResourceManager.GetString("CareerFunct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Funções da Carreira.
        /// </summary>
        public static string CareerFunctions {
            get {
                return ResourceManager.GetString("CareerFunctions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Grupo de Carros.
        /// </summary>
        public static string CarGroup {
            get {
                return ResourceManager.GetString("CarGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Movimentos da Viatura.
        /// </summary>
        public static string CarMoves {
            get {
                return ResourceManager.GetString("CarMoves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para CascadeImpersonation.IsAvailable() retornou false, o CascadeImpersonation é para.NET 4.0+, usa CascadeImpersonation35.IsAvailable() para a versão que usa o projeto.
        /// </summary>
        public static string CascadeImpersonationErrorMessage {
            get {
                return ResourceManager.GetString("CascadeImpersonationErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Caso.
        /// </summary>
        public static string Caso {
            get {
                return ResourceManager.GetString("Caso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Categoria.
        /// </summary>
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Categorias de Tempo.
        /// </summary>
        public static string CategoryTime {
            get {
                return ResourceManager.GetString("CategoryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Certificado.
        /// </summary>
        public static string Certificado {
            get {
                return ResourceManager.GetString("Certificado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cezanne HR.
        /// </summary>
        public static string CezanneHR {
            get {
                return ResourceManager.GetString("CezanneHR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Cezanne HR API.
        /// </summary>
        public static string CezanneHRapi {
            get {
                return ResourceManager.GetString("CezanneHRapi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar.
        /// </summary>
        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar.
        /// </summary>
        public static string Change1 {
            get {
                return ResourceManager.GetString("Change1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alertas.
        /// </summary>
        public static string ChangeAlerts {
            get {
                return ResourceManager.GetString("ChangeAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Aptidão Profissional.
        /// </summary>
        public static string ChangeAptitudeExam {
            get {
                return ResourceManager.GetString("ChangeAptitudeExam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipo de Intervalo.
        /// </summary>
        public static string ChangeBreakType {
            get {
                return ResourceManager.GetString("ChangeBreakType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Modificado pelo(a).
        /// </summary>
        public static string ChangeBy {
            get {
                return ResourceManager.GetString("ChangeBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Localidade.
        /// </summary>
        public static string ChangeCity {
            get {
                return ResourceManager.GetString("ChangeCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Competências.
        /// </summary>
        public static string ChangeCompetence {
            get {
                return ResourceManager.GetString("ChangeCompetence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Contingente.
        /// </summary>
        public static string ChangeContingent {
            get {
                return ResourceManager.GetString("ChangeContingent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Contrato.
        /// </summary>
        public static string ChangeContract {
            get {
                return ResourceManager.GetString("ChangeContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Centro de Custo.
        /// </summary>
        public static string ChangeCostCenter {
            get {
                return ResourceManager.GetString("ChangeCostCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para País.
        /// </summary>
        public static string ChangeCountry {
            get {
                return ResourceManager.GetString("ChangeCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Intervalo de Datas.
        /// </summary>
        public static string ChangeDateRange {
            get {
                return ResourceManager.GetString("ChangeDateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Modificado Por.
        /// </summary>
        public static string ChangedBy {
            get {
                return ResourceManager.GetString("ChangedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterado o plano de trabalho do colaborador {0} na data {1} para {2}.
        /// </summary>
        public static string ChangedEmployeeWorkPlan0OnDate1To2 {
            get {
                return ResourceManager.GetString("ChangedEmployeeWorkPlan0OnDate1To2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Departamento.
        /// </summary>
        public static string ChangeDepartment {
            get {
                return ResourceManager.GetString("ChangeDepartment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Dispositivo.
        /// </summary>
        public static string ChangeDevice {
            get {
                return ResourceManager.GetString("ChangeDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Campo Alterado.
        /// </summary>
        public static string ChangedField {
            get {
                return ResourceManager.GetString("ChangedField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterado.
        /// </summary>
        public static string ChangedFields {
            get {
                return ResourceManager.GetString("ChangedFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterado Escala.
        /// </summary>
        public static string ChangedSchedule {
            get {
                return ResourceManager.GetString("ChangedSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterado Com Sucesso.
        /// </summary>
        public static string ChangedWithASuccess {
            get {
                return ResourceManager.GetString("ChangedWithASuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar dados do Colaborador.
        /// </summary>
        public static string ChangeEmployeeData {
            get {
                return ResourceManager.GetString("ChangeEmployeeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alteração Históricos.
        /// </summary>
        public static string ChangeHistory {
            get {
                return ResourceManager.GetString("ChangeHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tipo de Feriado.
        /// </summary>
        public static string ChangeHoliday {
            get {
                return ResourceManager.GetString("ChangeHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Histórico de Alterações.
        /// </summary>
        public static string ChangeLogs {
            get {
                return ResourceManager.GetString("ChangeLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Nacionalidade.
        /// </summary>
        public static string ChangeNationality {
            get {
                return ResourceManager.GetString("ChangeNationality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Necessidade Operacional.
        /// </summary>
        public static string ChangeOperationalRequirement {
            get {
                return ResourceManager.GetString("ChangeOperationalRequirement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Palavra-Passe.
        /// </summary>
        public static string ChangePassword {
            get {
                return ResourceManager.GetString("ChangePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Palavra-Passe.
        /// </summary>
        public static string ChangePassword1 {
            get {
                return ResourceManager.GetString("ChangePassword1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Altere a sua palavra-passe antes de ligar a conta..
        /// </summary>
        public static string ChangePasswordBeforeLinkToAnAccount {
            get {
                return ResourceManager.GetString("ChangePasswordBeforeLinkToAnAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Você tem que alterar sua Palavra-Passe para a próxima utilização! Você confirma essa alteração?,.
        /// </summary>
        public static string ChangePasswordForNextUse {
            get {
                return ResourceManager.GetString("ChangePasswordForNextUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Deve mudar a sua palavra-passe para poder efetuar login na aplicação..
        /// </summary>
        public static string ChangePasswordToLogin {
            get {
                return ResourceManager.GetString("ChangePasswordToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Categoria Profissional.
        /// </summary>
        public static string ChangeProfessionalCategory {
            get {
                return ResourceManager.GetString("ChangeProfessionalCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Perfil.
        /// </summary>
        public static string ChangeProfile {
            get {
                return ResourceManager.GetString("ChangeProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Fotografia do Perfil.
        /// </summary>
        public static string ChangeProfilePicture {
            get {
                return ResourceManager.GetString("ChangeProfilePicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Perfis.
        /// </summary>
        public static string ChangeProfiles {
            get {
                return ResourceManager.GetString("ChangeProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Qualificação.
        /// </summary>
        public static string ChangeQualification {
            get {
                return ResourceManager.GetString("ChangeQualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Motivo das alterações.
        /// </summary>
        public static string ChangeReasons {
            get {
                return ResourceManager.GetString("ChangeReasons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Alterações.
        /// </summary>
        public static string Changes {
            get {
                return ResourceManager.GetString("Changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterações e Exceções.
        /// </summary>
        public static string ChangesAndExceptions {
            get {
                return ResourceManager.GetString("ChangesAndExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterações a Escala Exportação.
        /// </summary>
        public static string ChangeScaleExport {
            get {
                return ResourceManager.GetString("ChangeScaleExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Escalas.
        /// </summary>
        public static string ChangeScales {
            get {
                return ResourceManager.GetString("ChangeScales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterações a Escala Exportação.
        /// </summary>
        public static string ChangeScheduleExport {
            get {
                return ResourceManager.GetString("ChangeScheduleExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Altera os Valores nos Campos Selecionados na Tabela de Ausências.
        /// </summary>
        public static string ChangeSelectedAbsencesInTable {
            get {
                return ResourceManager.GetString("ChangeSelectedAbsencesInTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Tem Alterações Por Gravar no Plano de Trabalho.
        /// </summary>
        public static string ChangesInTheWorkPlan {
            get {
                return ResourceManager.GetString("ChangesInTheWorkPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Tamanho Da Folha De Impressão.
        /// </summary>
        public static string ChangeSizeOfThePrintSheets {
            get {
                return ResourceManager.GetString("ChangeSizeOfThePrintSheets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterações realizadas no mês selecionado.
        /// </summary>
        public static string ChangesMadeInTheSelectedMonth {
            get {
                return ResourceManager.GetString("ChangesMadeInTheSelectedMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A cadeia de caracteres de idioma localizada para Alterar Estado.
        /// </summary>
        public static string ChangeState {
            get {
                return ResourceManager.GetString("ChangeState", resourceCulture);
            }
        }
    }
}
