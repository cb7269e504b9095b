namespace time.track.logic.Resources.Localization {
    using System;
    
    
    public partial class Resx {
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias de férias.
        /// </summary>
        public static string NumberDaysOfTotalHoliday {
            get {
                return ResourceManager.GetString("NumberDaysOfTotalHoliday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias a processar.
        /// </summary>
        public static string NumberDaysProcess {
            get {
                return ResourceManager.GetString("NumberDaysProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias para subir de nível de aprovação.
        /// </summary>
        public static string NumberDaysToLevelUpApproval {
            get {
                return ResourceManager.GetString("NumberDaysToLevelUpApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias, após os quais e havendo motivo do pedido do colaborador ser aprovado pelo nivel N+1.
        ///(Se não quer nenhum dia de desconto por alteração de período, preencha com zero).
        /// </summary>
        public static string NumberDaysToLevelUpApprovalInfo {
            get {
                return ResourceManager.GetString("NumberDaysToLevelUpApprovalInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias de Férias.
        /// </summary>
        public static string NumberDayVacation {
            get {
                return ResourceManager.GetString("NumberDayVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Dependentes.
        /// </summary>
        public static string NumberDepend {
            get {
                return ResourceManager.GetString("NumberDepend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de empregado.
        /// </summary>
        public static string NumberEmployee {
            get {
                return ResourceManager.GetString("NumberEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de entradas.
        /// </summary>
        public static string NumberEntries {
            get {
                return ResourceManager.GetString("NumberEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de entradas e saídas.
        /// </summary>
        public static string NumberEntriesExits {
            get {
                return ResourceManager.GetString("NumberEntriesExits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Horas.
        /// </summary>
        public static string NumberHours {
            get {
                return ResourceManager.GetString("NumberHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de identificação.
        /// </summary>
        public static string NumberIdentification {
            get {
                return ResourceManager.GetString("NumberIdentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Já existe um cartão de número de identificação e um mecanográfico iguais !.
        /// </summary>
        public static string NumberIdentityCardAlreadyExistsEmployeeDuplicated {
            get {
                return ResourceManager.GetString("NumberIdentityCardAlreadyExistsEmployeeDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de horas mensais.
        /// </summary>
        public static string NumberMonthHours {
            get {
                return ResourceManager.GetString("NumberMonthHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de ausências.
        /// </summary>
        public static string NumberOfAbsences {
            get {
                return ResourceManager.GetString("NumberOfAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de tentativas de autenticação tem de ser um inteiro.
        /// </summary>
        public static string NumberOfAttemptsAuthenticationMustBeAnInteger {
            get {
                return ResourceManager.GetString("NumberOfAttemptsAuthenticationMustBeAnInteger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de tentativas de autenticação tem de ser superior ou igual a zero.
        /// </summary>
        public static string NumberOfAttemptsAuthenticationMustNotBeLessZero {
            get {
                return ResourceManager.GetString("NumberOfAttemptsAuthenticationMustNotBeLessZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.º de filhos cujo menor não completou 3 anos de idade.
        /// </summary>
        public static string NumberOfChildren {
            get {
                return ResourceManager.GetString("NumberOfChildren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias.
        /// </summary>
        public static string NumberOfDays {
            get {
                return ResourceManager.GetString("NumberOfDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N. Dias.
        /// </summary>
        public static string NumberOfDaysAbrev {
            get {
                return ResourceManager.GetString("NumberOfDaysAbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.º dias aprovados.
        /// </summary>
        public static string NumberOfDaysApproved {
            get {
                return ResourceManager.GetString("NumberOfDaysApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias de descanso entre turnos diferentes.
        /// </summary>
        public static string NumberOfDaysBetweenDifferentShifts {
            get {
                return ResourceManager.GetString("NumberOfDaysBetweenDifferentShifts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias de descanso obrigatório após X dias de trabalho.
        /// </summary>
        public static string NumberOfDaysOfMandatoryRestAfterXWorkingDays {
            get {
                return ResourceManager.GetString("NumberOfDaysOfMandatoryRestAfterXWorkingDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias selecionados.
        /// </summary>
        public static string NumberOfDaysSelected {
            get {
                return ResourceManager.GetString("NumberOfDaysSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to número de dias da escala.
        /// </summary>
        public static string NumberOfDaysTheScale {
            get {
                return ResourceManager.GetString("NumberOfDaysTheScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Dias para Alteração do Período.
        /// </summary>
        public static string NumberOfDaysToChangePeriod {
            get {
                return ResourceManager.GetString("NumberOfDaysToChangePeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias, após os quais e havendo motivo do pedido do colaborador, como “próximo horário”.
        ///(Se não quer nenhum dia de desconto por alteração de período, preencha com zero).
        /// </summary>
        public static string NumberOfDaysToChangePeriodInfo {
            get {
                return ResourceManager.GetString("NumberOfDaysToChangePeriodInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de dias de férias usados.
        /// </summary>
        public static string NumberOfDaysUsedVacation {
            get {
                return ResourceManager.GetString("NumberOfDaysUsedVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de atrasos.
        /// </summary>
        public static string NumberOfDelays {
            get {
                return ResourceManager.GetString("NumberOfDelays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número dependentes.
        /// </summary>
        public static string NumberOfDependents {
            get {
                return ResourceManager.GetString("NumberOfDependents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de portas.
        /// </summary>
        public static string NumberOfDoors {
            get {
                return ResourceManager.GetString("NumberOfDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de linhas dinâmicas.
        /// </summary>
        public static string NumberOfDynamicLines {
            get {
                return ResourceManager.GetString("NumberOfDynamicLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de extras de horas.
        /// </summary>
        public static string NumberOfExtraHours {
            get {
                return ResourceManager.GetString("NumberOfExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N. Horas.
        /// </summary>
        public static string NumberOfHours {
            get {
                return ResourceManager.GetString("NumberOfHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N. Horas.
        /// </summary>
        public static string NumberOfHoursAbrev {
            get {
                return ResourceManager.GetString("NumberOfHoursAbrev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de horas de descanso entre turnos.
        /// </summary>
        public static string NumberOfHoursOfRestBetweenShifts {
            get {
                return ResourceManager.GetString("NumberOfHoursOfRestBetweenShifts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de horas de compensação.
        /// </summary>
        public static string NumberOfHoursOfTimeCompensation {
            get {
                return ResourceManager.GetString("NumberOfHoursOfTimeCompensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de horas por dia de trabalho.
        /// </summary>
        public static string NumberOfHoursPerWorkingDay {
            get {
                return ResourceManager.GetString("NumberOfHoursPerWorkingDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de linhas.
        /// </summary>
        public static string NumberOfLines {
            get {
                return ResourceManager.GetString("NumberOfLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.º de minutos a acumular por cada Horas extraordinárias (HE Tipo).
        /// </summary>
        public static string NumberOfMinutesToAccumulateForEachOvertime {
            get {
                return ResourceManager.GetString("NumberOfMinutesToAccumulateForEachOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.º de minutos a acumular por cada Horas extraordinárias (HE Tipo).
        ///(O sistema totaliza os tempos em falta e em excesso e determina, em cada dia, em avos de hora, a soma do tempo em falta nesse dia e do total dos tempos em falta ou em excesso dos dias anteriores).
        /// </summary>
        public static string NumberOfMinutesToAccumulateForEachOvertimeInfo {
            get {
                return ResourceManager.GetString("NumberOfMinutesToAccumulateForEachOvertimeInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de meses para manter nas Tarefas de integração Eticadata.
        /// </summary>
        public static string NumberOfMonthsToKeepInEticadataTasksIntegration {
            get {
                return ResourceManager.GetString("NumberOfMonthsToKeepInEticadataTasksIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Extraordinárias.
        /// </summary>
        public static string NumberOfOvertime {
            get {
                return ResourceManager.GetString("NumberOfOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de palavras-passe.
        /// </summary>
        public static string NumberOfPasswords {
            get {
                return ResourceManager.GetString("NumberOfPasswords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.º de linhas.
        /// </summary>
        public static string NumberOfRows {
            get {
                return ResourceManager.GetString("NumberOfRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de lugares.
        /// </summary>
        public static string NumberOfSeats {
            get {
                return ResourceManager.GetString("NumberOfSeats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nº de segundos da frequência de actualização.
        /// </summary>
        public static string NumberOfSecondsToUpdate {
            get {
                return ResourceManager.GetString("NumberOfSecondsToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de tarefas.
        /// </summary>
        public static string NumberOfTasks {
            get {
                return ResourceManager.GetString("NumberOfTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número do utilizador.
        /// </summary>
        public static string NumberOfUser {
            get {
                return ResourceManager.GetString("NumberOfUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de utilizadores.
        /// </summary>
        public static string NumberOfUsers {
            get {
                return ResourceManager.GetString("NumberOfUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nº. Dias Férias.
        /// </summary>
        public static string NumberOfVacationDays {
            get {
                return ResourceManager.GetString("NumberOfVacationDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Dias de Férias.
        /// </summary>
        public static string NumberOfVacationDaysDefaultValue {
            get {
                return ResourceManager.GetString("NumberOfVacationDaysDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Dias de Férias.
        ///(Este número vai ser utilizado na criação de novos colaboradores).
        /// </summary>
        public static string NumberOfVacationDaysInfo {
            get {
                return ResourceManager.GetString("NumberOfVacationDaysInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Horas Semanais.
        /// </summary>
        public static string NumberOfWeeklyHours {
            get {
                return ResourceManager.GetString("NumberOfWeeklyHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número da situação profissional.
        /// </summary>
        public static string NumberProfessionalSituation {
            get {
                return ResourceManager.GetString("NumberProfessionalSituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de situações profissionais.
        /// </summary>
        public static string numberProfessionalSituation1 {
            get {
                return ResourceManager.GetString("numberProfessionalSituation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Dias.
        /// </summary>
        public static string NumberRemainingDays {
            get {
                return ResourceManager.GetString("NumberRemainingDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de turnos.
        /// </summary>
        public static string NumberShifts {
            get {
                return ResourceManager.GetString("NumberShifts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Cartão.
        /// </summary>
        public static string NumberVisitorCard {
            get {
                return ResourceManager.GetString("NumberVisitorCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número do Cartão de Pre-registo.
        /// </summary>
        public static string NumberVisitorPreCard {
            get {
                return ResourceManager.GetString("NumberVisitorPreCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número Horas Semanais.
        /// </summary>
        public static string NumberWeekHours {
            get {
                return ResourceManager.GetString("NumberWeekHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de aprovações exigidas.
        /// </summary>
        public static string NumerRequiredApprovals {
            get {
                return ResourceManager.GetString("NumerRequiredApprovals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de aprovações exigidas para pedidos de Alteração de período/turno (assume sempre o último aprovador selecionado).
        ///(Se só exigir 1 aprovação, preencha com zero).
        /// </summary>
        public static string NumerRequiredApprovalsInfo {
            get {
                return ResourceManager.GetString("NumerRequiredApprovalsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.ºVisitantes.
        /// </summary>
        public static string NVisitors {
            get {
                return ResourceManager.GetString("NVisitors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nº Empregado.
        /// </summary>
        public static string NºEmployee {
            get {
                return ResourceManager.GetString("NºEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objeto.
        /// </summary>
        public static string Object {
            get {
                return ResourceManager.GetString("Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observações.
        /// </summary>
        public static string Observations {
            get {
                return ResourceManager.GetString("Observations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Taxa de Ocupação.
        /// </summary>
        public static string OccupancyRate {
            get {
                return ResourceManager.GetString("OccupancyRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ocupação.
        /// </summary>
        public static string Occupation {
            get {
                return ResourceManager.GetString("Occupation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ocupação no exterior.
        /// </summary>
        public static string OccupationOut {
            get {
                return ResourceManager.GetString("OccupationOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ocupação por Zonas.
        /// </summary>
        public static string OccupationZones {
            get {
                return ResourceManager.GetString("OccupationZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outubro.
        /// </summary>
        public static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outubro.
        /// </summary>
        public static string October3 {
            get {
                return ResourceManager.GetString("October3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ocupação - Entrou.
        /// </summary>
        public static string OcuppationIn {
            get {
                return ResourceManager.GetString("OcuppationIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de.
        /// </summary>
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agente.
        /// </summary>
        public static string Officer {
            get {
                return ResourceManager.GetString("Officer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agente removido com sucesso.
        /// </summary>
        public static string OfficialsSuccessfully {
            get {
                return ResourceManager.GetString("OfficialsSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agente com o número.
        /// </summary>
        public static string OfficialsWithTheNumber {
            get {
                return ResourceManager.GetString("OfficialsWithTheNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        public static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline Access.
        /// </summary>
        public static string Offline_Access {
            get {
                return ResourceManager.GetString("Offline Access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to do Cartão.
        /// </summary>
        public static string OfTheCard {
            get {
                return ResourceManager.GetString("OfTheCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to da página Monitorização.
        /// </summary>
        public static string OfTheMonitorPage {
            get {
                return ResourceManager.GetString("OfTheMonitorPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to do Mês.
        /// </summary>
        public static string OfTheMonth {
            get {
                return ResourceManager.GetString("OfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Da página de Dashboard do Gestor de Tarefas.
        /// </summary>
        public static string OfTheTaskManagementDashboardPage {
            get {
                return ResourceManager.GetString("OfTheTaskManagementDashboardPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string Ok1 {
            get {
                return ResourceManager.GetString("Ok1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plano Antigo.
        /// </summary>
        public static string OldDailyPlan {
            get {
                return ResourceManager.GetString("OldDailyPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colaborador Antigo.
        /// </summary>
        public static string OldEmployee {
            get {
                return ResourceManager.GetString("OldEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empregado Antigo.
        /// </summary>
        public static string oldEmployee1 {
            get {
                return ResourceManager.GetString("oldEmployee1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra-passe antiga.
        /// </summary>
        public static string OldPassword {
            get {
                return ResourceManager.GetString("OldPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valor Anterior.
        /// </summary>
        public static string OldValue {
            get {
                return ResourceManager.GetString("OldValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em.
        /// </summary>
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em Ausência.
        /// </summary>
        public static string OnAbsence {
            get {
                return ResourceManager.GetString("OnAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em aprovação.
        /// </summary>
        public static string OnApproval {
            get {
                return ResourceManager.GetString("OnApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uma vez por mês.
        /// </summary>
        public static string OnceAMonth {
            get {
                return ResourceManager.GetString("OnceAMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas um login concorrente por utilizador.
        /// </summary>
        public static string OneConcurrentLoginPerUser {
            get {
                return ResourceManager.GetString("OneConcurrentLoginPerUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Permitir apenas um login concorrente por utilizador?.
        /// </summary>
        public static string OneConcurrentLoginPerUserActive {
            get {
                return ResourceManager.GetString("OneConcurrentLoginPerUserActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Um dia por mês.
        /// </summary>
        public static string OneDayPerMonth {
            get {
                return ResourceManager.GetString("OneDayPerMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 movimento por dia.
        /// </summary>
        public static string OneMoveADay {
            get {
                return ResourceManager.GetString("OneMoveADay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Movimento de Entrada e 1 de Saída por Dia.
        ///(Se esta opção estiver desactivada cada colaborador poderá ter duas entradas/saídas por dia ou mais).
        /// </summary>
        public static string OneMoveADayInfo {
            get {
                return ResourceManager.GetString("OneMoveADayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Um dos terminais selecionados já se encontra atribuído ao período pretendido.
        /// </summary>
        public static string OneOfTheTerminalsSelectedIsAlreadyAssignedToThePeriodChosen {
            get {
                return ResourceManager.GetString("OneOfTheTerminalsSelectedIsAlreadyAssignedToThePeriodChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No primeiro acesso é necessário alterar a senha predefinida, introduza os dados solicitados.
        /// </summary>
        public static string OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData {
            get {
                return ResourceManager.GetString("OnFirstUseYouHaveToChangeTheDefaultPasswordEnterTheRequestedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On-line.
        /// </summary>
        public static string Online1 {
            get {
                return ResourceManager.GetString("Online1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporta apenas As Faltas Para o ficheiro de texto.
        /// </summary>
        public static string OnlyAbsencesAreExportedToTextFile {
            get {
                return ResourceManager.GetString("OnlyAbsencesAreExportedToTextFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Adiciona os movimentos se existirem movimentos efetuados no equipamento.
        /// </summary>
        public static string OnlyAddsMovementsIfThereAreDeviceMovements {
            get {
                return ResourceManager.GetString("OnlyAddsMovementsIfThereAreDeviceMovements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas surgem os avisos criados e enviados ao colaborador.
        /// </summary>
        public static string OnlyAppearWarningsCreatedAndSentToEmployee {
            get {
                return ResourceManager.GetString("OnlyAppearWarningsCreatedAndSentToEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Só é possível associar um visitante a uma visita.
        /// </summary>
        public static string OnlyAssocVisitorPerson {
            get {
                return ResourceManager.GetString("OnlyAssocVisitorPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não pode associar os visitantes apenas à pessoa.
        /// </summary>
        public static string OnlyAssocVisitorVisitor {
            get {
                return ResourceManager.GetString("OnlyAssocVisitorVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Cartão.
        /// </summary>
        public static string OnlyCard {
            get {
                return ResourceManager.GetString("OnlyCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Entradas.
        /// </summary>
        public static string OnlyEntries {
            get {
                return ResourceManager.GetString("OnlyEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Saídas.
        /// </summary>
        public static string OnlyExits {
            get {
                return ResourceManager.GetString("OnlyExits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Impressão.
        /// </summary>
        public static string OnlyFingerprint {
            get {
                return ResourceManager.GetString("OnlyFingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Somente Identificação ativada.
        /// </summary>
        public static string OnlyIdentify {
            get {
                return ResourceManager.GetString("OnlyIdentify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Utilizadores Bloqueados.
        /// </summary>
        public static string OnlyLockedUsers {
            get {
                return ResourceManager.GetString("OnlyLockedUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Senha.
        /// </summary>
        public static string OnlyPassword {
            get {
                return ResourceManager.GetString("OnlyPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas Leitura.
        /// </summary>
        public static string OnlyReading {
            get {
                return ResourceManager.GetString("OnlyReading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Para perfis, sempre Apenas Marcações com Erros.
        /// </summary>
        public static string OnlyShowToRolesOnlyIsDataDaysWithErrors {
            get {
                return ResourceManager.GetString("OnlyShowToRolesOnlyIsDataDaysWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Para perfis, esteja o campo Apenas Marcações com Erros = Sim ou Não, sempre só as Marcações com Erros. .
        /// </summary>
        public static string OnlyShowToRolesOnlyIsDataDaysWithErrorsInfo {
            get {
                return ResourceManager.GetString("OnlyShowToRolesOnlyIsDataDaysWithErrorsInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas suporta.
        /// </summary>
        public static string OnlySupports {
            get {
                return ResourceManager.GetString("OnlySupports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas o tempo não arredondado de Extraordinárias conta para o Banco de Horas.
        /// </summary>
        public static string OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPool {
            get {
                return ResourceManager.GetString("OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Banco Horas Por Movimentos, com tempos e marcações do dia anterior ao indicado, apenas o tempo não arredondado da hora extra conta para o Banco de Horas. .
        /// </summary>
        public static string OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPoolInfo {
            get {
                return ResourceManager.GetString("OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPoolInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apenas são apresentadas as tarefas não concluídas.
        /// </summary>
        public static string OnlyUnfinishedTasksAreDisplayed {
            get {
                return ResourceManager.GetString("OnlyUnfinishedTasksAreDisplayed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O número de horas semanais tem de ser maior ou igual a zero.
        /// </summary>
        public static string ONúmeroDeHorasSemanaisTemDeSerMaiorOuIgualAZero {
            get {
                return ResourceManager.GetString("ONúmeroDeHorasSemanaisTemDeSerMaiorOuIgualAZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Em Férias.
        /// </summary>
        public static string OnVacation {
            get {
                return ResourceManager.GetString("OnVacation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Página não encontrada.
        /// </summary>
        public static string OopsYouAreLost {
            get {
                return ResourceManager.GetString("OopsYouAreLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Todas.
        /// </summary>
        public static string OpenAll {
            get {
                return ResourceManager.GetString("OpenAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Portas Antena.
        /// </summary>
        public static string OpenAntenaGate {
            get {
                return ResourceManager.GetString("OpenAntenaGate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura Saída Auxiliar.
        /// </summary>
        public static string OpenAuxiliaryOutput {
            get {
                return ResourceManager.GetString("OpenAuxiliaryOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Fechar Escalas.
        /// </summary>
        public static string OpenCloseScales {
            get {
                return ResourceManager.GetString("OpenCloseScales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Porta Equip. 0 para a Porta 1.
        /// </summary>
        public static string OpenDoor0Device1 {
            get {
                return ResourceManager.GetString("OpenDoor0Device1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Porta Equipamento.
        /// </summary>
        public static string OpenDoorDevice {
            get {
                return ResourceManager.GetString("OpenDoorDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto.
        /// </summary>
        public static string Opened {
            get {
                return ResourceManager.GetString("Opened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir ficheiro.
        /// </summary>
        public static string OpenFile {
            get {
                return ResourceManager.GetString("OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura.
        /// </summary>
        public static string Opening {
            get {
                return ResourceManager.GetString("Opening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura Portas.
        /// </summary>
        public static string OpeningDoors {
            get {
                return ResourceManager.GetString("OpeningDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura Portas ativado botões visíveis no menu inicial.
        /// </summary>
        public static string OpeningDoorsButtonsVisibleInTheStartMenu {
            get {
                return ResourceManager.GetString("OpeningDoorsButtonsVisibleInTheStartMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura nas horas normais.
        /// </summary>
        public static string OpeningDuringNormalHours {
            get {
                return ResourceManager.GetString("OpeningDuringNormalHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura no período normal de funcionamento.
        /// </summary>
        public static string OpeningDuringNormalOperatingPeriod {
            get {
                return ResourceManager.GetString("OpeningDuringNormalOperatingPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Manualmente.
        /// </summary>
        public static string OpeningManual {
            get {
                return ResourceManager.GetString("OpeningManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura em Feriados.
        /// </summary>
        public static string OpeningOnHolidays {
            get {
                return ResourceManager.GetString("OpeningOnHolidays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Relé.
        /// </summary>
        public static string OpeningRelay {
            get {
                return ResourceManager.GetString("OpeningRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Terminal.
        /// </summary>
        public static string OpeningTerminal {
            get {
                return ResourceManager.GetString("OpeningTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura Cartão+Impressão.
        /// </summary>
        public static string OpeningThroughCardPlusFingerprint {
            get {
                return ResourceManager.GetString("OpeningThroughCardPlusFingerprint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo de Abertura.
        /// </summary>
        public static string OpeningTime {
            get {
                return ResourceManager.GetString("OpeningTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tempo Abertura.
        /// </summary>
        public static string OpeningTimeS {
            get {
                return ResourceManager.GetString("OpeningTimeS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de abertura.
        /// </summary>
        public static string OpeningType {
            get {
                return ResourceManager.GetString("OpeningType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura por Senha (Emergência).
        /// </summary>
        public static string OpeningWithPasswordEmergency {
            get {
                return ResourceManager.GetString("OpeningWithPasswordEmergency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abertura Com Botão de Libertação.
        /// </summary>
        public static string OpeningWithReleaseButton {
            get {
                return ResourceManager.GetString("OpeningWithReleaseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto na Sexta-feira.
        /// </summary>
        public static string OpenOnFriday {
            get {
                return ResourceManager.GetString("OpenOnFriday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto na Segunda-feira.
        /// </summary>
        public static string OpenOnMonday {
            get {
                return ResourceManager.GetString("OpenOnMonday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto no Sábado.
        /// </summary>
        public static string OpenOnSaturday {
            get {
                return ResourceManager.GetString("OpenOnSaturday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto aos Domingos.
        /// </summary>
        public static string OpenOnSundays {
            get {
                return ResourceManager.GetString("OpenOnSundays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto na Quinta-feira.
        /// </summary>
        public static string OpenOnThursday {
            get {
                return ResourceManager.GetString("OpenOnThursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto na Terça-feira.
        /// </summary>
        public static string OpenOnTuesday {
            get {
                return ResourceManager.GetString("OpenOnTuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aberto na Quarta-feira.
        /// </summary>
        public static string OpenOnWednesday {
            get {
                return ResourceManager.GetString("OpenOnWednesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operação.
        /// </summary>
        public static string Operation {
            get {
                return ResourceManager.GetString("Operation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requisito operacional.
        /// </summary>
        public static string OperationalRequirement {
            get {
                return ResourceManager.GetString("OperationalRequirement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requisitos operacionais.
        /// </summary>
        public static string OperationalRequirements {
            get {
                return ResourceManager.GetString("OperationalRequirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Competência operacional.
        /// </summary>
        public static string OperationalSkill {
            get {
                return ResourceManager.GetString("OperationalSkill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Competências operacionais.
        /// </summary>
        public static string OperationalSkills {
            get {
                return ResourceManager.GetString("OperationalSkills", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operação cancelada.
        /// </summary>
        public static string OperationCancelled {
            get {
                return ResourceManager.GetString("OperationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operação terminada.
        /// </summary>
        public static string OperationCompleted {
            get {
                return ResourceManager.GetString("OperationCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registo de Operações.
        /// </summary>
        public static string OperationLogs {
            get {
                return ResourceManager.GetString("OperationLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operações.
        /// </summary>
        public static string Operations {
            get {
                return ResourceManager.GetString("Operations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operação.
        /// </summary>
        public static string OperationType {
            get {
                return ResourceManager.GetString("OperationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A operação foi cancelada porque existem colaboradores associados aos departamentos.
        /// </summary>
        public static string OperationWasCanceledBecauseThereAreEmployeesAssociatedToTheDepartments {
            get {
                return ResourceManager.GetString("OperationWasCanceledBecauseThereAreEmployeesAssociatedToTheDepartments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meio Dia.
        /// </summary>
        public static string OptionHalfDay {
            get {
                return ResourceManager.GetString("OptionHalfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opções.
        /// </summary>
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opções Impressão Cartões.
        /// </summary>
        public static string OptionsMargins {
            get {
                return ResourceManager.GetString("OptionsMargins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordem criada com sucesso.
        /// </summary>
        public static string OrderCreatedSuccessfully {
            get {
                return ResourceManager.GetString("OrderCreatedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordem de Serviço.
        /// </summary>
        public static string OrderSheet {
            get {
                return ResourceManager.GetString("OrderSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pedido de abertura de portas.
        /// </summary>
        public static string OrderToOpenDevices {
            get {
                return ResourceManager.GetString("OrderToOpenDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organização.
        /// </summary>
        public static string Organization {
            get {
                return ResourceManager.GetString("Organization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipos de Organizações.
        /// </summary>
        public static string OrganizationsType {
            get {
                return ResourceManager.GetString("OrganizationsType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organograma.
        /// </summary>
        public static string OrganizationTree {
            get {
                return ResourceManager.GetString("OrganizationTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não é possível eliminar a Entidade porque tem Entidades associadas a competências / feriados especiais / Utilizadores/Colaboradores.
        /// </summary>
        public static string OrganizationUnitDeleteWarningMessage {
            get {
                return ResourceManager.GetString("OrganizationUnitDeleteWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Atenção ao mover ramos, as competências da mesma são retiradas, com essa operação só terá competências na Entidade de origem .
        /// </summary>
        public static string OrganizationUnitMoveConfirmMessage {
            get {
                return ResourceManager.GetString("OrganizationUnitMoveConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não há árvore organizacional definida para o utilizador.
        /// </summary>
        public static string OrganizationUnitNotFoundForThisUser {
            get {
                return ResourceManager.GetString("OrganizationUnitNotFoundForThisUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entidades.
        /// </summary>
        public static string OrganizationUnits {
            get {
                return ResourceManager.GetString("OrganizationUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estas informações vão sobrepor as previamente definidas. Se o campo fique vazio, serão usadas as previamente definidas.
        /// </summary>
        public static string OrganizationUnitsHeaderInfo {
            get {
                return ResourceManager.GetString("OrganizationUnitsHeaderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientação.
        /// </summary>
        public static string Orientation {
            get {
                return ResourceManager.GetString("Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origem.
        /// </summary>
        public static string Origin {
            get {
                return ResourceManager.GetString("Origin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dados de Origem.
        /// </summary>
        public static string OriginalData {
            get {
                return ResourceManager.GetString("OriginalData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As definições originais dos parâmetros(e valores) foram restauradas com sucesso.
        /// </summary>
        public static string OriginalParameterSettingsRestored {
            get {
                return ResourceManager.GetString("OriginalParameterSettingsRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vaor Original.
        /// </summary>
        public static string OriginalValue {
            get {
                return ResourceManager.GetString("OriginalValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não existe OT, pretende inserir?.
        /// </summary>
        public static string OtFoundPleaseAddIt {
            get {
                return ResourceManager.GetString("OtFoundPleaseAddIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outros Dados.
        /// </summary>
        public static string OtherData {
            get {
                return ResourceManager.GetString("OtherData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outras Indicações.
        /// </summary>
        public static string OtherIndications {
            get {
                return ResourceManager.GetString("OtherIndications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outras Operações.
        /// </summary>
        public static string OtherOperations {
            get {
                return ResourceManager.GetString("OtherOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outros.
        /// </summary>
        public static string Others {
            get {
                return ResourceManager.GetString("Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outros Serviços.
        /// </summary>
        public static string OtherServices {
            get {
                return ResourceManager.GetString("OtherServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outros parâmetros.
        /// </summary>
        public static string OtherSettings {
            get {
                return ResourceManager.GetString("OtherSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outro Extra.
        /// </summary>
        public static string OthersExtra {
            get {
                return ResourceManager.GetString("OthersExtra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outro.
        /// </summary>
        public static string OthersF {
            get {
                return ResourceManager.GetString("OthersF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outro.
        /// </summary>
        public static string OthersM {
            get {
                return ResourceManager.GetString("OthersM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outros Especificações.
        /// </summary>
        public static string OtherSpecifications {
            get {
                return ResourceManager.GetString("OtherSpecifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída Horas Extra.
        /// </summary>
        public static string OutExtraHours {
            get {
                return ResourceManager.GetString("OutExtraHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída.
        /// </summary>
        public static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída em Trabalho no Estrangeiro.
        /// </summary>
        public static string OutputInWorkAbroad {
            get {
                return ResourceManager.GetString("OutputInWorkAbroad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saídas.
        /// </summary>
        public static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tolerância Saída.
        /// </summary>
        public static string OutputTolerance {
            get {
                return ResourceManager.GetString("OutputTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo de Saída.
        /// </summary>
        public static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saída.
        /// </summary>
        public static string OutUp {
            get {
                return ResourceManager.GetString("OutUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Extra Diurna Nocturna.
        /// </summary>
        public static string OvertimeDaytimeNight {
            get {
                return ResourceManager.GetString("OvertimeDaytimeNight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de Horas Extra.
        /// </summary>
        public static string OvertimeNumber {
            get {
                return ResourceManager.GetString("OvertimeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas Extraordinárias.
        /// </summary>
        public static string OvertimeOvertime {
            get {
                return ResourceManager.GetString("OvertimeOvertime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo Hora Extra.
        /// </summary>
        public static string OvertimesType {
            get {
                return ResourceManager.GetString("OvertimesType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resumo Horas Extras.
        /// </summary>
        public static string OvertimeSummary {
            get {
                return ResourceManager.GetString("OvertimeSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extraordinárias com Valor Fixado no abaixo.
        /// </summary>
        public static string OvertimeWithFixedValueSetValueBelow {
            get {
                return ResourceManager.GetString("OvertimeWithFixedValueSetValueBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As extraordinárias do período são apuradas por esse valor fixado no campo abaixo e não pelo valor definido no cálculo da hora extraordinária nos diferentes tipos.
        ///(Se desativado, considera o período de trabalho que finaliza mais tarde).
        /// </summary>
        public static string OvertimeWithFixedValueSetValueBelowInfo {
            get {
                return ResourceManager.GetString("OvertimeWithFixedValueSetValueBelowInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pacote.
        /// </summary>
        public static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas do Pacote.
        /// </summary>
        public static string PackageHours {
            get {
                return ResourceManager.GetString("PackageHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas do Pacote aprovadas.
        /// </summary>
        public static string PackageHoursApproved {
            get {
                return ResourceManager.GetString("PackageHoursApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas do Pacote aprovadas por colaborador.
        /// </summary>
        public static string PackageHoursApprovedEmployee {
            get {
                return ResourceManager.GetString("PackageHoursApprovedEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pacote disponíveis.
        /// </summary>
        public static string PackageHoursAvailable {
            get {
                return ResourceManager.GetString("PackageHoursAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saldo de Horas de Pacote.
        /// </summary>
        public static string PackageHoursBalance {
            get {
                return ResourceManager.GetString("PackageHoursBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data do Colaborador.
        /// </summary>
        public static string PackageHoursDateEmployee {
            get {
                return ResourceManager.GetString("PackageHoursDateEmployee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pacote (Desconto).
        /// </summary>
        public static string PackageHoursDiscount {
            get {
                return ResourceManager.GetString("PackageHoursDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pacote (Negativas).
        /// </summary>
        public static string PackageHoursNegative {
            get {
                return ResourceManager.GetString("PackageHoursNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas do Pacote não aprovadas.
        /// </summary>
        public static string PackageHoursNotApproved {
            get {
                return ResourceManager.GetString("PackageHoursNotApproved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opção «Horas do Pacote» para Pedidos de Horas Extraordinárias titulipado por «Permitir lançar pedidos de Horas Extraordinárias».
        /// </summary>
        public static string PackageHoursPanel {
            get {
                return ResourceManager.GetString("PackageHoursPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pacote (Positivas).
        /// </summary>
        public static string PackageHoursPositive {
            get {
                return ResourceManager.GetString("PackageHoursPositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horas de Pacote (Negativas).
        /// </summary>
        public static string PackageHoursSuccess {
            get {
                return ResourceManager.GetString("PackageHoursSuccess", resourceCulture);
            }
        }
    }
}
