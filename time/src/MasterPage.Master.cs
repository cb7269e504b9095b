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
        { "Início", "Common/DashTemperature.aspx", "TemperatureDashboard", "" },
        { "Início", "Common/MailBox.aspx", "MailBox", "" },
        { "Início", "Common/ProofOfLifeDashboard.aspx", "ProofOfLifeDashboard", "6ed1555a-481d-41e7-aee1-a5eea3c4b842" },
        { "Colaboradores", "Employees/EmployeeMovements.aspx", "Presenças", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Colaboradores", "Employees/Default.aspx", "Movimentos", "6ed1555a-481d-41e7-aee1-a5eea3c4b140" },
        { "Colaboradores", "Employees/EmployeeWorkResumeNew.aspx", "Resumo", "6ed1555a-481d-41e7-aee1-a5eea3c4b143" },
        { "Colaboradores", "Employees/EmployeeWorkResume.aspx", "Resumo (anterior)", "6ed1555a-481d-41e7-aee1-a5eea3c4b144" },
        { "Colaboradores", "Employees/EmployeeOvertimeSummaryConsult.aspx", "Horas extra", "6ed1555a-481d-41e7-aee1-a5eea3c4b653" },
        { "Colaboradores", "Employees/Regularizacao.aspx", "Treating", "6ed1555a-481d-41e7-aee1-a5eea3c4b697" },
        { "Colaboradores", "Employees/ApproveEmployees.aspx", "ApproveEmployees", "6ed1555a-481d-41e7-aee1-a5eea3c4b139" },
        { "Colaboradores", "Employees/ApproveEmployeesDataChanged.aspx", "ApproveEmployeesDataChanged", "6ed1555a-481d-41e7-aee1-a5eea3c4b503" },
        { "Colaboradores", "Employees/ApproveMovementsAdmin.aspx", "ApproveMovementsAdmin", "6ed1555a-481d-41e7-aee1-a5eea3c4b147" },
        { "Colaboradores", "Employees/ApproveMoviments.aspx", "ApproveMoviments", "6ed1555a-481d-41e7-aee1-a5eea3c4b145" },
        { "Colaboradores", "Employees/EmployeeContacts.aspx", "Contacts", "6ed1555a-481d-41e7-aee1-a5eea3c4b133" },
        { "Colaboradores", "Employees/Employees.aspx", "Employees", "6ed1555a-481d-41e7-aee1-a5eea3c4b134" },
        { "Colaboradores", "Employees/EmployeesAbsences.aspx", "Faults", "6ed1555a-481d-41e7-aee1-a5eea3c4b184" },
        { "Colaboradores", "Employees/EmployeesCustomExport.aspx", "EmployeesCustomExport", "" },
        { "Colaboradores", "Employees/EmployeesDataChangedHistoric.aspx", "EmployeesDataChangedHistoric", "" },
        { "Colaboradores", "Employees/EmployeesDaysClosed.aspx", "EmployeesDaysClosed", "" },
        { "Colaboradores", "Employees/EmployeesDeviceCommands.aspx", "EmployeesDeviceCommands", "6ed1555a-481d-41e7-aee1-a5eea3c4b138" },
        { "Colaboradores", "Employees/EmployeesDeviceSync.aspx", "EmployeesDeviceSync", "6ed1555a-481d-41e7-aee1-a5eea3c4b138" },
        { "Colaboradores", "Employees/EmployeesMovementsResume.aspx", "SeeSummaryOfHours", "" },
        { "Colaboradores", "Employees/EmployeesSubordinate.aspx", "Subordinate", "" },
        { "Colaboradores", "Employees/EmployeesSuperior.aspx", "Leadership", "" },
        { "Colaboradores", "Employees/EmployeesWorkHours.aspx", "ReportWorkingDays", "6ed1555a-481d-41e7-aee1-a5eea3c4b186" },
        { "Colaboradores", "Employees/EmployeesWorkHoursVh.aspx", "ReportWorkingHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b187" },
        { "Colaboradores", "EmployeesDataAssignment/EmployeesDataAssignment.aspx", "EmployeesDataAssignment", "6ed1555a-481d-41e7-aee1-a5eea3c4b556" },
        { "Pedidos", "WorkFlow/ConsultTrackingRequests.aspx", "Consulta de pedidos", "6ed1555a-481d-41e7-aee1-a5eea3c4b146" },
        { "Pedidos", "WorkFlow/FormNewAbsences.aspx", "Nova ausência", "6ed1555a-481d-41e7-aee1-a5eea3c4b166" },
        { "Pedidos", "WorkFlow/FormConsultAbsences.aspx", "Consulta de ausências", "6ed1555a-481d-41e7-aee1-a5eea3c4b165" },
        { "Pedidos", "WorkFlow/Vacations.aspx", "Férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b169" },
        { "Pedidos", "WorkFlow/AprovVac.aspx", "Aprovar férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b173" },
        { "Pedidos", "WorkFlow/VacationsOverall.aspx", "Mapa de férias", "6ed1555a-481d-41e7-aee1-a5eea3c4b172" },
        { "Pedidos", "WorkFlow/ApproveAbsencesAdmin.aspx", "ApproveAbsencesAdmin", "6ed1555a-481d-41e7-aee1-a5eea3c4b174" },
        { "Pedidos", "WorkFlow/ApproveDriveHour.aspx", "ApproveDriveHour", "6ed1555a-481d-41e7-aee1-a5eea3c4b837" },
        { "Pedidos", "WorkFlow/ApproveOlderVacations.aspx", "ApproveOlderVacations", "6ed1555a-481d-41e7-aee1-a5eea3c4b625" },
        { "Pedidos", "WorkFlow/ApproveVacationsAdmin.aspx", "ApproveVacationsAdmin", "6ed1555a-481d-41e7-aee1-a5eea3c4b332" },
        { "Horários", "Schedules/Default.aspx", "Horários", "6ed1555a-481d-41e7-aee1-a5eea3c4b163" },
        { "Horários", "Schedules/EditMonthPlane.aspx", "Plano mensal", "6ed1555a-481d-41e7-aee1-a5eea3c4b160" },
        { "Horários", "Schedules/ShowExceptions.aspx", "Exceções", "6ed1555a-481d-41e7-aee1-a5eea3c4b142" },
        { "Horários", "SequentialScales/ApplySequentialScales.aspx", "Escalas sequenciais", "6ed1555a-481d-41e7-aee1-a5eea3c4b157" },
        { "Horários", "Schedules/ChangeWorkPlane.aspx", "ChangesInTheWorkPlan", "6ed1555a-481d-41e7-aee1-a5eea3c4b164" },
        { "Horários", "Schedules/EmployeesSchedule.aspx", "ReportWeeklyScale", "6ed1555a-481d-41e7-aee1-a5eea3c4b183" },
        { "Horários", "Schedules/EmployeesScheduleMonth.aspx", "ReportMonthlyScale", "6ed1555a-481d-41e7-aee1-a5eea3c4b344" },
        { "Horários", "Schedules/EmployeesScheduleYear.aspx", "ReportYearScale", "6ed1555a-481d-41e7-aee1-a5eea3c4b345" },
        { "Horários", "Schedules/ShowSchedules.aspx", "ShowSchedules", "6ed1555a-481d-41e7-aee1-a5eea3c4b157" },
        { "Horários", "Schedules/ShowSchedulesDay.aspx", "SchedulesManagement", "6ed1555a-481d-41e7-aee1-a5eea3c4b204" },
        { "Horários", "Schedules/ShowSchedulesEmployes.aspx", "ConsultPlanDaily", "6ed1555a-481d-41e7-aee1-a5eea3c4b159" },
        { "Horários", "SequentialScales/ConsultSequentialScales.aspx", "SequentialScales", "6ed1555a-481d-41e7-aee1-a5eea3c4b156" },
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
        { "Relatórios", "Reports/ReportMovimentsDescriptionA.aspx", "ReportMovimentsDescription", "6ed1555a-481d-41e7-aee1-a5eea3c4b176" },
        { "Relatórios", "Reports/ReportSchedulesMonthWithTotals.aspx", "HoursPerMonth", "6ed1555a-481d-41e7-aee1-a5eea3c4b635" },
        { "Relatórios", "Reports/ReportServicesScales_Scales.aspx", "Report", "" },
        { "Relatórios", "Reports/ReportSystemAudit.aspx", "ReportSystemAudit", "6ed1555a-481d-41e7-aee1-a5eea3c4b391" },
        { "Relatórios", "Reports/ReportTaskManagementHoursOfEmployeesBySectors.aspx", "HoursOfEmployeesBySectors", "" },
        { "Relatórios", "Reports/ReportTaskManagementMachineHoursBySector.aspx", "MachineHoursBySector", "" },
        { "Relatórios", "Reports/ReportVacationsOverall.aspx", "VacationByGroup", "6ed1555a-481d-41e7-aee1-a5eea3c4b724" },
        { "Relatórios", "Reports/ReportVacationsResume.aspx", "ReportVacationsResume", "6ed1555a-481d-41e7-aee1-a5eea3c4b185" },
        { "Relatórios", "Reports/ReportWarningsDocumentsEmployees.aspx", "ReportWarningsDocumentsEmployees", "" },
        { "Relatórios", "Reports/Vacations.aspx", "Vacations", "6ed1555a-481d-41e7-aee1-a5eea3c4b336" },
        { "Relatórios", "Reports/report_hours_per_sector.aspx", "HoursPerSector", "" },
        { "Relatórios", "Reports/report_hours_per_task_sector.aspx", "HoursOfTasksBySectors", "" },
        { "Configurações", "Configurations/EditDepartment.aspx", "Departamentos", "6ed1555a-481d-41e7-aee1-a5eea3c4b192" },
        { "Configurações", "Configurations/EditHoliday.aspx", "Feriados", "6ed1555a-481d-41e7-aee1-a5eea3c4b196" },
        { "Configurações", "Configurations/EditDevice.aspx", "Terminais", "6ed1555a-481d-41e7-aee1-a5eea3c4b200" },
        { "Configurações", "Configurations/EditBreakType.aspx", "Tipos de pausa", "6ed1555a-481d-41e7-aee1-a5eea3c4b203" },
        { "Configurações", "Configurations/ListAlarm.aspx", "Buzzer", "6ed1555a-481d-41e7-aee1-a5eea3c4b823" },
        { "Configurações", "Configurations/ReasonsForAbsence.aspx", "ReasonsForAbsence", "6ed1555a-481d-41e7-aee1-a5eea3c4b488" },
        { "Configurações", "Configurations/Service.aspx", "Service", "" },
        { "Tabelas auxiliares", "AuxiliaryTables/CostCenterList.aspx", "Centros de custo", "6ed1555a-481d-41e7-aee1-a5eea3c4b468" },
        { "Tabelas auxiliares", "AuxiliaryTables/Nationalities.aspx", "Nacionalidades", "6ed1555a-481d-41e7-aee1-a5eea3c4b469" },
        { "Tabelas auxiliares", "AuxiliaryTables/Cities.aspx", "Cidades", "6ed1555a-481d-41e7-aee1-a5eea3c4b470" },
        { "Tabelas auxiliares", "AuxiliaryTables/Countries.aspx", "Países", "6ed1555a-481d-41e7-aee1-a5eea3c4b471" },
        { "Tabelas auxiliares", "AuxiliaryTables/Qualifications.aspx", "Habilitações", "6ed1555a-481d-41e7-aee1-a5eea3c4b472" },
        { "Tabelas auxiliares", "AuxiliaryTables/Contracts.aspx", "Contratos", "6ed1555a-481d-41e7-aee1-a5eea3c4b474" },
        { "Tabelas auxiliares", "AuxiliaryTables/ProfessionalCategory.aspx", "Categorias profissionais", "6ed1555a-481d-41e7-aee1-a5eea3c4b476" },
        { "Tabelas auxiliares", "AuxiliaryTables/AptitudeExams.aspx", "AptitudeExams", "6ed1555a-481d-41e7-aee1-a5eea3c4b473" },
        { "Tabelas auxiliares", "AuxiliaryTables/Contingents.aspx", "Contingents", "6ed1555a-481d-41e7-aee1-a5eea3c4b478" },
        { "Tabelas auxiliares", "AuxiliaryTables/DocumentsTypeList.aspx", "TypeOfDocuments", "6ed1555a-481d-41e7-aee1-a5eea3c4b838" },
        { "Tabelas auxiliares", "AuxiliaryTables/MaterialRequestOptionsList.aspx", "MaterialRequest", "6ed1555a-481d-41e7-aee1-a5eea3c4b852" },
        { "Tabelas auxiliares", "AuxiliaryTables/MovimentsReasons.aspx", "MovimentsReasons", "6ed1555a-481d-41e7-aee1-a5eea3c4b470" },
        { "Tabelas auxiliares", "AuxiliaryTables/OperationalRequirements.aspx", "OperationalSkills", "6ed1555a-481d-41e7-aee1-a5eea3c4b477" },
        { "Tabelas auxiliares", "AuxiliaryTables/Skills.aspx", "Competencies", "6ed1555a-481d-41e7-aee1-a5eea3c4b475" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovements.aspx", "Movimentos de tarefas", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementMovements.aspx", "ReportMoviments", "6ed1555a-481d-41e7-aee1-a5eea3c4b180" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDaySheet.aspx", "HoursOfTasksBySectors", "6ed1555a-481d-41e7-aee1-a5eea3c4b854" },
        { "Gestão de tarefas", "Reports/TaskManagement_ReportHoursPerTaskPerSectors.aspx", "HoursOfTasksBySectors", "6ed1555a-481d-41e7-aee1-a5eea3c4b855" },
        { "Gestão de tarefas", "Reports/ReportTaskManagement.aspx", "HoursPerTask", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDayResume.aspx", "ReportDailySummary", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementByDepartment.aspx", "ReportDailySummary", "" },
        { "Gestão de tarefas", "TaskManagement/MachinesList.aspx", "Machines", "" },
        { "Gestão de tarefas", "TaskManagement/Sectors.aspx", "Sectors", "" },
        { "Gestão de tarefas", "TaskManagement/SectorsAddMovements.aspx", "SectorsAddMovements", "6ed1555a-481d-41e7-aee1-a5eea3c4b853" },
        { "Gestão de tarefas", "TaskManagement/SectorsMovements.aspx", "SectorsMovements", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Gestão de tarefas", "TaskManagement/SyncTasksToDevices.aspx", "SyncTasksToDevices", "6ed1555a-481d-41e7-aee1-a5eea3c4b138" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementList.aspx", "Tasks", "" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovementsValidation.aspx", "TaskManagementMovementsValidation", "6ed1555a-481d-41e7-aee1-a5eea3c4b847" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovementsWeekView.aspx", "TaskManagementMovementsWeekView", "6ed1555a-481d-41e7-aee1-a5eea3c4b848" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementProfileList.aspx", "Profile", "" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectors.aspx", "Movements", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsMovements.aspx", "TaskManagementSectorsMovements", "6ed1555a-481d-41e7-aee1-a5eea3c4b141" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsMovementsSimple.aspx", "Movements", "6ed1555a-481d-41e7-aee1-a5eea3c4b805" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsValidation.aspx", "TaskManagementSectorsValidation", "6ed1555a-481d-41e7-aee1-a5eea3c4b856" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementUnitsList.aspx", "Units", "" },
        { "Banco de horas", "PackageHours/EmployeeAccumulatedPackageHours.aspx", "AccumulatedPackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b659" },
        { "Banco de horas", "PackageHours/ReportEmployeesDayResumeWithPackageHours.aspx", "DailySummaryOfPackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Banco de horas", "PackageHours/ReportPackageHoursDetailsPeriod.aspx", "AccumulatedByPeriod", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Banco de horas", "PackageHours/ReportPackageHoursTotalsPeriod.aspx", "TotalsByPeriod", "6ed1555a-481d-41e7-aee1-a5eea3c4b337" },
        { "Banco de horas", "PackageHours/PackageHoursApprove.aspx", "PackageHoursApprove", "6ed1555a-481d-41e7-aee1-a5eea3c4b338" },
        { "Banco de horas", "PackageHours/PackageHoursAvailable.aspx", "PackageHoursTotal", "6ed1555a-481d-41e7-aee1-a5eea3c4b334" },
        { "Banco de horas", "PackageHours/PackageHoursConfigurations.aspx", "PackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b336" },
        { "Banco de horas", "PackageHours/PackageHoursResume.aspx", "PackageHours", "6ed1555a-481d-41e7-aee1-a5eea3c4b335" },
        { "Banco de horas", "PackageHours/PackageHoursToJustificationByEmployee.aspx", "PackageHoursToJustificationByEmployee", "6ed1555a-481d-41e7-aee1-a5eea3c4b801" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationCheckIn.aspx", "Canteen", "" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationPlates.aspx", "Canteen", "" },
        { "Cantina", "Canteen/ReportCanteenMenuReservationPlatesCheckIn.aspx", "Canteen", "" },
        { "Cantina", "Canteen/CanteenMenuBuild.aspx", "CanteenMenuBuild", "" },
        { "Cantina", "Canteen/CanteenMenuList.aspx", "CanteenMenuList", "" },
        { "Cantina", "Canteen/CanteenMenuReservation.aspx", "CanteenMenuReservation", "" },
        { "Cantina", "Canteen/CanteenPlatesList.aspx", "CanteenPlatesList", "" },
        { "Cantina", "Canteen/CanteenPlatesTypeList.aspx", "CanteenPlatesTypeList", "" },
        { "Cantina", "Canteen/ListCanteenMenuReservation.aspx", "ListCanteenMenuReservation", "" },
        { "Cantina", "Canteen/ReportCanteenMenuReservation.aspx", "ReportCanteenMenuReservation", "" },
        { "Prova de vida", "Temperature/ProofOfLifeReport.aspx", "LifeProofReport", "6ed1555a-481d-41e7-aee1-a5eea3c4b844" },
        { "Prova de vida", "Temperature/ProofOfLifeReportStatistics.aspx", "LifeProofStatistics", "6ed1555a-481d-41e7-aee1-a5eea3c4b843" },
        { "Prova de vida", "Temperature/ProofOfLifeReportEmployees.aspx", "PensionersReport", "6ed1555a-481d-41e7-aee1-a5eea3c4b845" },
        { "Prova de vida", "Temperature/TemperatureReport.aspx", "TemperatureReport", "" },
        { "Importação/Exportação", "ImportExport/IntegrationExcel.aspx", "Importação Excel de colaboradores", "" },
        { "Importação/Exportação", "ImportExport/IntegrationExcelReasons.aspx", "Importação Excel de justificações", "" },
        { "Importação/Exportação", "ImportExport/IntegrationMovementsExcel.aspx", "Importação Excel de movimentos", "" },
        { "Importação/Exportação", "ImportExport/IntegrationScalesExcel.aspx", "Importação Excel de escalas", "" },
        { "Importação/Exportação", "ImportExport/IntegrationTOConlineImport.aspx", "Importação TOConline", "" },
        { "Importação/Exportação", "ImportExport/AIRC.aspx", "AIRC", "" },
        { "Importação/Exportação", "ImportExport/Artsoft.aspx", "Artsoft", "" },
        { "Importação/Exportação", "ImportExport/CASO.aspx", "CASO", "" },
        { "Importação/Exportação", "ImportExport/Calvafen.aspx", "Calvafen", "" },
        { "Importação/Exportação", "ImportExport/CentralGest.aspx", "CentralGest", "" },
        { "Importação/Exportação", "ImportExport/CezanneHR.aspx", "CezanneHR", "" },
        { "Importação/Exportação", "ImportExport/CezanneHRapi.aspx", "CezanneHRapi", "" },
        { "Importação/Exportação", "ImportExport/Drarilin.aspx", "Drarilin", "" },
        { "Importação/Exportação", "ImportExport/DynamicsNav.aspx", "DynamicsNav", "" },
        { "Importação/Exportação", "ImportExport/Eticadata.aspx", "Eticadata", "" },
        { "Importação/Exportação", "ImportExport/Filosoft.aspx", "Filosoft", "" },
        { "Importação/Exportação", "ImportExport/FreSoft.aspx", "FreSoft", "" },
        { "Importação/Exportação", "ImportExport/GerhupAbsences.aspx", "GerhupAbsences", "" },
        { "Importação/Exportação", "ImportExport/GerhupPresences.aspx", "GerhupPresences", "" },
        { "Importação/Exportação", "ImportExport/InfosMulti.aspx", "InfosMulti", "" },
        { "Importação/Exportação", "ImportExport/Integration2Soft.aspx", "ManagementSoftware2", "" },
        { "Importação/Exportação", "ImportExport/IntegrationTOConlineExport.aspx", "IntegrationTOConlineExport", "" },
        { "Importação/Exportação", "ImportExport/MEDIDATA.aspx", "MEDIDATA", "" },
        { "Importação/Exportação", "ImportExport/Meta4.aspx", "Meta4", "" },
        { "Importação/Exportação", "ImportExport/MicrosoftExcelAbsencesExtraHours.aspx", "MicrosoftExcelAbsencesExtraHours", "" },
        { "Importação/Exportação", "ImportExport/Minimal.aspx", "Minimal", "" },
        { "Importação/Exportação", "ImportExport/Phc.aspx", "PhcManagementSoftware", "" },
        { "Importação/Exportação", "ImportExport/PowerGest.aspx", "PowerGest", "" },
        { "Importação/Exportação", "ImportExport/Primavera.aspx", "PrimaveraManagementSoftware", "" },
        { "Importação/Exportação", "ImportExport/Renvelin.aspx", "Renvelin", "" },
        { "Importação/Exportação", "ImportExport/SAGE.aspx", "SAGE", "" },
        { "Importação/Exportação", "ImportExport/SAGEPastel.aspx", "SAGEPastel", "" },
        { "Importação/Exportação", "ImportExport/SAGERH.aspx", "SAGERH", "" },
        { "Importação/Exportação", "ImportExport/SageForAccountants.aspx", "SageForAccountants", "" },
        { "Importação/Exportação", "ImportExport/SendysExport.aspx", "SendysExportMoviments", "" },
        { "Importação/Exportação", "ImportExport/SendysImport.aspx", "SendysImportUsers", "" },
        { "Importação/Exportação", "ImportExport/Sirhus.aspx", "SiRHus", "" },
        { "Importação/Exportação", "ImportExport/TSR.aspx", "TSR", "" },
        { "Importação/Exportação", "ImportExport/TSRImport.aspx", "TsrSoftwareIpssMisericórdias", "" },
        { "Importação/Exportação", "ImportExport/WinGSL.aspx", "WinGSL", "" },
        { "Zonas", "Zones/ListZones.aspx", "Zonas", "6ed1555a-481d-41e7-aee1-a5eea3c4b340" },
        { "Zonas", "Zones/ConsultZones.aspx", "Zones", "6ed1555a-481d-41e7-aee1-a5eea3c4b341" },
        { "Alertas", "Alerts/ListAlerts.aspx", "Alertas", "6ed1555a-481d-41e7-aee1-a5eea3c4b385" },
        { "Alertas", "Alerts/ExportAlertsEmails.aspx", "Alerts", "6ed1555a-481d-41e7-aee1-a5eea3c4b385" },
        { "Avisos", "Warnings/AddWarning.aspx", "Avisos", "6ed1555a-481d-41e7-aee1-a5eea3c4b149" },
        { "Notícias", "News/ListNews.aspx", "Notícias", "6ed1555a-481d-41e7-aee1-a5eea3c4b152" },
        { "Pedidos de material", "MaterialRequest/MaterialRequestList.aspx", "Pedidos de material", "6ed1555a-481d-41e7-aee1-a5eea3c4b693" },
        { "Escalas de serviço", "ServiceScales/Scales.aspx", "Scales", "" },
        { "Escalas de serviço", "ServiceScales/Services.aspx", "Services", "" },
        { "Teletrabalho", "Telework/DashTelework.aspx", "DashTelework", "" },
        { "Teletrabalho", "Telework/ListMovementsTelework.aspx", "ListMovementsTelework", "" },
        { "Teletrabalho", "Telework/ListPicturesTelework.aspx", "ListPicturesTelework", "" },
        { "Utilizadores", "Users/ListProfile.aspx", "Profiles", "" },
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
