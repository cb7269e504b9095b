using System;
using System.Collections;
using System.Text;
using System.Web;

/// <summary>
/// Master page Common/MasterPage.Master of the portal's pages: the header with the logged user, the
/// menu of the pages the user's functions allow, and the client alert functions (AlertError,
/// AlertWarning, AlertInfo, AlertSuccess) that ShowAlertBox and the pages' scripts call.
/// </summary>
public partial class MasterPage : System.Web.UI.MasterPage
{
    #region Menu

    /// <summary>
    /// The menu: group, page URL (from the site root), title (the page's own title resource, else
    /// the text) and the function (GUID) a user needs to see it, the same one the page checks; an
    /// empty function (a page that checks none) is shown to every logged user.
    /// </summary>
    private static readonly string[,] MenuItems =
    {
        { "Início", "Common/Dashboard.aspx", "Dashboard", "6ed1555a-481d-41e7-aee1-a5eea3c4b131" },
        { "Colaboradores", "Employees/EmployeeMovements.aspx", "Presenças", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Colaboradores", "Employees/Default.aspx", "Movimentos", "6ed1555a-481d-41e7-aee1-a5eea3c4b140" },
        { "Colaboradores", "Employees/EmployeeWorkResumeNew.aspx", "Resumo", "6ed1555a-481d-41e7-aee1-a5eea3c4b143" },
        { "Colaboradores", "Employees/EmployeeWorkResume.aspx", "Resumo (anterior)", "6ed1555a-481d-41e7-aee1-a5eea3c4b144" },
        { "Colaboradores", "Employees/EmployeeOvertimeSummaryConsult.aspx", "Horas extra", "6ed1555a-481d-41e7-aee1-a5eea3c4b653" },
        { "Colaboradores", "Employees/Regularizacao.aspx", "Treating", "6ed1555a-481d-41e7-aee1-a5eea3c4b697" },
        { "Pedidos", "WorkFlow/ConsultTrackingRequests.aspx", "Consulta de pedidos", "6ed1555a-481d-41e7-aee1-a5eea3c4b146" },
        { "Pedidos", "WorkFlow/FormNewAbsences.aspx", "Nova ausência", "6ed1555a-481d-41e7-aee1-a5eea3c4b166" },
        { "Pedidos", "WorkFlow/FormConsultAbsences.aspx", "Consulta de ausências", "6ed1555a-481d-41e7-aee1-a5eea3c4b165" },
        { "Pedidos", "WorkFlow/Vacations.aspx", "Férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b169" },
        { "Pedidos", "WorkFlow/AprovVac.aspx", "Aprovar férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b173" },
        { "Pedidos", "WorkFlow/VacationsOverall.aspx", "Mapa de férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b172" },
        { "Horários", "Schedules/Default.aspx", "Horários", "6ed1555a-481d-41e7-aee1-a5eea3c4b163" },
        { "Horários", "Schedules/EditMonthPlane.aspx", "Plano mensal", "6ed1555a-481d-41e7-aee1-a5eea3c4b160" },
        { "Horários", "Schedules/ShowExceptions.aspx", "Exceções", "6ed1555a-481d-41e7-aee1-a5eea3c4b142" },
        { "Horários", "SequentialScales/ApplySequentialScales.aspx", "Escalas sequenciais", "6ed1555a-481d-41e7-aee1-a5eea3c4b157" },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?extraHours=true", "ReportDailySummary", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?extraHours=false", "ReportSimpleDayResume", "" },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?nightWork=true", "DayResumeWithNightHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b557" },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?weekreport=true", "ReportDailySummary", "6ed1555a-481d-41e7-aee1-a5eea3c4b804" },
        { "Relatórios", "Reports/EmployeeDayResumeExtraHours.aspx", "SummaryExtraHoursEmployee", "6ed1555a-481d-41e7-aee1-a5eea3c4b178" },
        { "Relatórios", "Reports/EmployeeDayResumeLate.aspx", "ReportSummaryDelay", "6ed1555a-481d-41e7-aee1-a5eea3c4b177" },
        { "Relatórios", "Reports/EmployeeDayResumeFaults.aspx", "ReportFaultsAndExceptions", "6ed1555a-481d-41e7-aee1-a5eea3c4b190" },
        { "Relatórios", "Reports/EmployeeDayResumeMovements.aspx", "ReportDailySummary", "" },
        { "Relatórios", "Reports/EmployeeDayResumeWithZones.aspx", "DailySummaryWithZones", "" },
        { "Relatórios", "Reports/ReportEmployeeDayResumeWithoutSchedule.aspx", "DayResumeWithoutSchedule", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/Reports.aspx", "ActualWork", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/ReportMovimentsDescriptionB.aspx", "ReportMovimentsDescription", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/ReportMovimentsDescriptionC.aspx", "ReportMovimentsDescription", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/ReportHoursByEmployees.aspx", "HoursByEmployees", "" },
        { "Relatórios", "Reports/ReportHoursByEmployeesWhitoutSchedule.aspx", "HoursByEmployees", "" },
        { "Relatórios", "Reports/AllEmployeesDetails.aspx", "ReportSummaryEmployees", "6ed1555a-481d-41e7-aee1-a5eea3c4b179" },
        { "Relatórios", "Reports/EmployeeMoviments.aspx", "ReportMoviments", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/EmployeeSalary.aspx", "AccumulatedSalaryPerMonth", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportAccessMoviments.aspx", "AccessMovements", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportBirthdays.aspx", "Birthdays", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportCareerFunction.aspx", "ProfessionalCategory", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportEmployeesContracts.aspx", "Contracts", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportMealAllowance.aspx", "MealAllowance", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportRegisterEmployees.aspx", "EmployeeRegistration", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportTraining.aspx", "AccumulatedTraining", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Relatórios", "Reports/ReportEmployees.aspx", "ReportEmployees", "6ed1555a-481d-41e7-aee1-a5eea3c4b181" },
        { "Relatórios", "Reports/EmployeesDetail.aspx", "ReportDetailsEmployee", "6ed1555a-481d-41e7-aee1-a5eea3c4b182" },
        { "Relatórios", "Reports/EmployeesAbsencesTypesWithDays.aspx", "AbsencesType", "6ed1555a-481d-41e7-aee1-a5eea3c4b184" },
        { "Relatórios", "Reports/Vacacions.aspx", "ReportVacation", "6ed1555a-481d-41e7-aee1-a5eea3c4b185" },
        { "Relatórios", "Reports/EmployeesMonthWorkResume.aspx", "ReportMonthlySummary", "6ed1555a-481d-41e7-aee1-a5eea3c4b189" },
        { "Relatórios", "Reports/ReportAbsenteeism.aspx", "Absenteeism", "6ed1555a-481d-41e7-aee1-a5eea3c4b339" },
        { "Relatórios", "Reports/ReportBalance.aspx", "ReportBalance", "6ed1555a-481d-41e7-aee1-a5eea3c4b339" },
        { "Relatórios", "Reports/ReportAccumulatedPerDevice.aspx", "ReportAccumulatedPerDevice", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportAccumulatedPerWeek.aspx", "ReportAccumulatedPerWeek", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportAccumulatedPerZone.aspx", "MovementsByZone", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportMovementsByZone.aspx", "MovementsByZone", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportEmployeesByDevice.aspx", "MovementsPerDeviceWeekly", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportDeviceMoviments.aspx", "DevicesMovements", "6ed1555a-481d-41e7-aee1-a5eea3c4b389" },
        { "Relatórios", "Reports/ReportMonthlyTimeSheet.aspx", "ReportDailySummary", "6ed1555a-481d-41e7-aee1-a5eea3c4b864" },
        { "Relatórios", "Reports/EmployeesChangesReport.aspx", "Scales", "" },
        { "Relatórios", "Reports/EmployeesScalesReport.aspx", "Scales", "" },
        { "Configurações", "Configurations/EditDepartment.aspx", "Departamentos", "6ed1555a-481d-41e7-aee1-a5eea3c4b192" },
        { "Configurações", "Configurations/EditHoliday.aspx", "Feriados", "6ed1555a-481d-41e7-aee1-a5eea3c4b196" },
        { "Configurações", "Configurations/EditDevice.aspx", "Terminais", "6ed1555a-481d-41e7-aee1-a5eea3c4b200" },
        { "Configurações", "Configurations/EditBreakType.aspx", "Tipos de pausa", "6ed1555a-481d-41e7-aee1-a5eea3c4b203" },
        { "Tabelas auxiliares", "AuxiliaryTables/CostCenterList.aspx", "Centros de custo", "6ed1555a-481d-41e7-aee1-a5eea3c4b468" },
        { "Tabelas auxiliares", "AuxiliaryTables/Nationalities.aspx", "Nacionalidades", "6ed1555a-481d-41e7-aee1-a5eea3c4b469" },
        { "Tabelas auxiliares", "AuxiliaryTables/Cities.aspx", "Cidades", "6ed1555a-481d-41e7-aee1-a5eea3c4b470" },
        { "Tabelas auxiliares", "AuxiliaryTables/Countries.aspx", "Países", "6ed1555a-481d-41e7-aee1-a5eea3c4b471" },
        { "Tabelas auxiliares", "AuxiliaryTables/Qualifications.aspx", "Habilitações", "6ed1555a-481d-41e7-aee1-a5eea3c4b472" },
        { "Tabelas auxiliares", "AuxiliaryTables/Contracts.aspx", "Contratos", "6ed1555a-481d-41e7-aee1-a5eea3c4b474" },
        { "Tabelas auxiliares", "AuxiliaryTables/ProfessionalCategory.aspx", "Categorias profissionais", "6ed1555a-481d-41e7-aee1-a5eea3c4b476" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovements.aspx", "Movimentos de tarefas", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementMovements.aspx", "ReportMoviments", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDaySheet.aspx", "HoursOfTasksBySectors", "6ed1555a-481d-41e7-aee1-a5eea3c4b854" },
        { "Gestão de tarefas", "Reports/TaskManagement_ReportHoursPerTaskPerSectors.aspx", "HoursOfTasksBySectors", "6ed1555a-481d-41e7-aee1-a5eea3c4b855" },
        { "Gestão de tarefas", "Reports/ReportTaskManagement.aspx", "HoursPerTask", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDayResume.aspx", "ReportDailySummary", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementByDepartment.aspx", "ReportDailySummary", "" },
        { "Banco de horas", "PackageHours/EmployeeAccumulatedPackageHours.aspx", "AccumulatedPackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b659" },
        { "Banco de horas", "PackageHours/ReportEmployeesDayResumeWithPackageHours.aspx", "DailySummaryOfPackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Banco de horas", "PackageHours/ReportPackageHoursDetailsPeriod.aspx", "AccumulatedByPeriod", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Banco de horas", "PackageHours/ReportPackageHoursTotalsPeriod.aspx", "TotalsByPeriod", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationCheckIn.aspx", "Canteen", "" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationPlates.aspx", "Canteen", "" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationPlatesCheckIn.aspx", "Canteen", "" },
        { "Prova de vida", "Temperature/ProofOfLifeReport.aspx", "LifeProofReport", "6ed1555a-481d-41e7-aee1-a5eea3c4b844" },
        { "Prova de vida", "Temperature/ProofOfLifeReportStatistics.aspx", "LifeProofStatistics", "6ed1555a-481d-41e7-aee1-a5eea3c4b843" },
        { "Importação/Exportação", "ImportExport/IntegrationExcel.aspx", "Importação Excel de colaboradores", "" },
        { "Importação/Exportação", "ImportExport/IntegrationExcelReasons.aspx", "Importação Excel de justificações", "" },
        { "Importação/Exportação", "ImportExport/IntegrationMovementsExcel.aspx", "Importação Excel de movimentos", "" },
        { "Importação/Exportação", "ImportExport/IntegrationScalesExcel.aspx", "Importação Excel de escalas", "" },
        { "Importação/Exportação", "ImportExport/IntegrationTOConlineImport.aspx", "Importação TOConline", "" },
        { "Zonas", "Zones/ListZones.aspx", "Zonas", "6ed1555a-481d-41e7-aee1-a5eea3c4b340" },
        { "Alertas", "Alerts/ListAlerts.aspx", "Alertas", "6ed1555a-481d-41e7-aee1-a5eea3c4b385" },
        { "Avisos", "Warnings/AddWarning.aspx", "Avisos", "6ed1555a-481d-41e7-aee1-a5eea3c4b149" },
        { "Notícias", "News/ListNews.aspx", "Notícias", "6ed1555a-481d-41e7-aee1-a5eea3c4b152" },
        { "Pedidos de material", "MaterialRequest/MaterialRequestList.aspx", "Pedidos de material", "6ed1555a-481d-41e7-aee1-a5eea3c4b693" },
        { "Conta", "Common/EditAcount.aspx", "Alterar palavra-passe", "6ed1555a-481d-41e7-aee1-a5eea3c4b207" },
        { "Conta", "Common/About.aspx", "Acerca", "" },
        { "Conta", "Common/LogOut.aspx", "Sair", "" },
    };

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>The application's title of the session's engine (the brand), else "Portal".</summary>
    protected string TitleApplication
    {
        get
        {
            TimeLogic.TimeTrack timeTrack = Session["timeTrackLogic"] as TimeLogic.TimeTrack;
            return HttpUtility.HtmlEncode(string.IsNullOrEmpty(timeTrack?.TitleApplication) ? "Portal" : timeTrack.TitleApplication);
        }
    }

    /// <summary>The logged user's name, as the login left it in the session.</summary>
    protected string UserDetail
    {
        get { return HttpUtility.HtmlEncode(Convert.ToString(Session["userDetail"])); }
    }

    /// <summary>
    /// The menu as nested lists, one per group, with the items the session's functions allow.
    /// </summary>
    protected string MenuHtml()
    {
        ArrayList functions = (ArrayList)Session["Functions"] ?? new ArrayList();
        StringBuilder html = new StringBuilder("<ul class=\"menu\">");
        string group = null;
        for (int i = 0; i < MenuItems.GetLength(0); i++)
        {
            if (MenuItems[i, 3] != "" && !functions.Contains(MenuItems[i, 3]))
            {
                continue;
            }
            if (MenuItems[i, 0] != group)
            {
                if (group != null)
                {
                    html.Append("</ul></li>");
                }
                group = MenuItems[i, 0];
                html.Append("<li class=\"menuGroup\"><span>").Append(HttpUtility.HtmlEncode(group)).Append("</span><ul>");
            }
            html.AppendFormat("<li class=\"menuItem\"><a href=\"{0}\">{1}</a></li>", ResolveUrl("~/" + MenuItems[i, 1]), HttpUtility.HtmlEncode(
                time.track.logic.Resources.Localization.Resx.ResourceManager.GetString(MenuItems[i, 2], time.track.logic.Resources.Localization.Resx.Culture) ?? MenuItems[i, 2]));
        }
        if (group != null)
        {
            html.Append("</ul></li>");
        }
        return html.Append("</ul>").ToString();
    }
}
