/*
 * Renders the portal's shared header and menu from session data: the application title, the logged
 * user's name, and a nested HTML menu. The menu comes from walking the static MenuItems table and
 * keeping only the rows whose function is in the session's function list. Nothing is cached on the
 * page, so each member reads the session whenever it is called and reflects what is stored under
 * timeTrackLogic, userDetail and Functions at that request. Every text from the session, the table
 * or the resources is HTML-encoded before it is written. The menu's grouping relies on each
 * group's rows being adjacent in the table.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using time.track.logic;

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
        { "Início", "Common/Dashboard.aspx", "Dashboard", Oids.oidFunctionstimetrackPortalDashboard },
        { "Início", "Common/DashTemperature.aspx", "TemperatureDashboard", "" },
        { "Início", "Common/MailBox.aspx", "MailBox", "" },
        { "Início", "Common/ProofOfLifeDashboard.aspx", "ProofOfLifeDashboard", Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeDashboard },
        { "Colaboradores", "Employees/EmployeeMovements.aspx", "Presenças", Oids.oidFunctionstimetrackPortalMovimentsUpdate },
        { "Colaboradores", "Employees/Default.aspx", "Movimentos", Oids.oidFunctionstimetrackPortalMovimentsRead },
        { "Colaboradores", "Employees/EmployeeWorkResumeNew.aspx", "Resumo", Oids.oidFunctionstimetrackPortalDayResume },
        { "Colaboradores", "Employees/EmployeeWorkResume.aspx", "Resumo (anterior)", Oids.oidFunctionstimetrackPortalMonthResume },
        { "Colaboradores", "Employees/EmployeeOvertimeSummaryConsult.aspx", "Horas extra", Oids.oidFunctionstimetrackPortalOvertimeSummaryConsult },
        { "Colaboradores", "Employees/Regularizacao.aspx", "Treating", Oids.oidFunctionstimetrackPortalEmployeesTreatment },
        { "Colaboradores", "Employees/ApproveEmployees.aspx", "ApproveEmployees", Oids.oidFunctionstimetrackPortalApprovePersonalInfo },
        { "Colaboradores", "Employees/ApproveEmployeesDataChanged.aspx", "ApproveEmployeesDataChanged", Oids.oidFunctionstimetrackPortalApprovePersonalInfoAdministrator },
        { "Colaboradores", "Employees/ApproveMovementsAdmin.aspx", "ApproveMovementsAdmin", Oids.oidFunctionstimetrackPortalApproveMovimentsAdmin },
        { "Colaboradores", "Employees/ApproveMoviments.aspx", "ApproveMoviments", Oids.oidFunctionstimetrackPortalApproveMoviments },
        { "Colaboradores", "Employees/EmployeeContacts.aspx", "Contacts", Oids.oidFunctionstimetrackPortalContactList },
        { "Colaboradores", "Employees/Employees.aspx", "Employees", Oids.oidFunctionstimetrackPortalEmployeesRead },
        { "Colaboradores", "Employees/EmployeesAbsences.aspx", "Faults", Oids.oidFunctionstimetrackPortalReportsAbsences },
        { "Colaboradores", "Employees/EmployeesCustomExport.aspx", "EmployeesCustomExport", "" },
        { "Colaboradores", "Employees/EmployeesDataChangedHistoric.aspx", "EmployeesDataChangedHistoric", "" },
        { "Colaboradores", "Employees/EmployeesDaysClosed.aspx", "EmployeesDaysClosed", "" },
        { "Colaboradores", "Employees/EmployeesDeviceCommands.aspx", "EmployeesDeviceCommands", Oids.oidFunctionstimetrackPortalDevicesSync },
        { "Colaboradores", "Employees/EmployeesDeviceSync.aspx", "EmployeesDeviceSync", Oids.oidFunctionstimetrackPortalDevicesSync },
        { "Colaboradores", "Employees/EmployeesMovementsResume.aspx", "SeeSummaryOfHours", "" },
        { "Colaboradores", "Employees/EmployeesSubordinate.aspx", "Subordinate", "" },
        { "Colaboradores", "Employees/EmployeesSuperior.aspx", "Leadership", "" },
        { "Colaboradores", "Employees/EmployeesWorkHours.aspx", "ReportWorkingDays", Oids.oidFunctionstimetrackPortalReportsWorkDays },
        { "Colaboradores", "Employees/EmployeesWorkHoursVh.aspx", "ReportWorkingHours", Oids.oidFunctionstimetrackPortalReportsWorkHours },
        { "Colaboradores", "EmployeesDataAssignment/EmployeesDataAssignment.aspx", "EmployeesDataAssignment", Oids.oidFunctionstimetrackPortalEmployeesDataAssignment },
        { "Pedidos", "WorkFlow/ConsultTrackingRequests.aspx", "Consulta de pedidos", Oids.oidFunctionstimetrackPortalTrackingRequests },
        { "Pedidos", "WorkFlow/FormNewAbsences.aspx", "Nova ausência", Oids.oidFunctionstimetrackPortalAbsencesCreate },
        { "Pedidos", "WorkFlow/FormConsultAbsences.aspx", "Consulta de ausências", Oids.oidFunctionstimetrackPortalAbsencesRead },
        { "Pedidos", "WorkFlow/Vacations.aspx", "Férias", Oids.oidFunctionstimetrackPortalVacationsRead },
        { "Pedidos", "WorkFlow/AprovVac.aspx", "Aprovar férias", Oids.oidFunctionstimetrackPortalVacationsApproveGroup },
        { "Pedidos", "WorkFlow/VacationsOverall.aspx", "Mapa de férias", Oids.oidFunctionstimetrackPortalVacationsGroup },
        { "Pedidos", "WorkFlow/ApproveAbsencesAdmin.aspx", "ApproveAbsencesAdmin", Oids.oidFunctionstimetrackPortalApproveAbsences },
        { "Pedidos", "WorkFlow/ApproveDriveHour.aspx", "ApproveDriveHour", Oids.oidFunctionstimetrackPortalApproveDriveHour },
        { "Pedidos", "WorkFlow/ApproveOlderVacations.aspx", "ApproveOlderVacations", Oids.oidFunctionstimetrackPortalApproveOlderVacations },
        { "Pedidos", "WorkFlow/ApproveVacationsAdmin.aspx", "ApproveVacationsAdmin", Oids.oidFunctionstimetrackPortalApproveVacationsAdmin },
        { "Horários", "Schedules/Default.aspx", "Horários", Oids.oidFunctionstimetrackPortalBuildScales },
        { "Horários", "Schedules/EditMonthPlane.aspx", "Plano mensal", Oids.oidFunctionstimetrackPortalScalesRead },
        { "Horários", "Schedules/ShowExceptions.aspx", "Exceções", Oids.oidFunctionstimetrackPortalExceptions },
        { "Horários", "SequentialScales/ApplySequentialScales.aspx", "Escalas sequenciais", Oids.oidFunctionstimetrackPortalSchedulesCreate },
        { "Horários", "Schedules/ChangeWorkPlane.aspx", "ChangesInTheWorkPlan", Oids.oidFunctionstimetrackPortalChangeWorkPlan },
        { "Horários", "Schedules/EmployeesSchedule.aspx", "ReportWeeklyScale", Oids.oidFunctionstimetrackPortalReportsWeekScale },
        { "Horários", "Schedules/EmployeesScheduleMonth.aspx", "ReportMonthlyScale", Oids.oidFunctionstimetrackPortalReportsMonthScale },
        { "Horários", "Schedules/EmployeesScheduleYear.aspx", "ReportYearScale", Oids.oidFunctionstimetrackPortalReportsYearScale },
        { "Horários", "Schedules/ShowSchedules.aspx", "ShowSchedules", Oids.oidFunctionstimetrackPortalSchedulesCreate },
        { "Horários", "Schedules/ShowSchedulesDay.aspx", "SchedulesManagement", "6ed1555a-481d-41e7-aee1-a5eea3c4b204" },
        { "Horários", "Schedules/ShowSchedulesEmployes.aspx", "ConsultPlanDaily", Oids.oidFunctionstimetrackPortalSchedulesEmployees },
        { "Horários", "SequentialScales/ConsultSequentialScales.aspx", "SequentialScales", Oids.oidFunctionstimetrackPortalSchedulesRead },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?extraHours=true", "ReportDailySummary", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?extraHours=false", "ReportSimpleDayResume", "" },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?nightWork=true", "DayResumeWithNightHours", Oids.oidFunctionstimetrackPortalReportEmployeesNightWork },
        { "Relatórios", "Reports/EmployeeDayResume.aspx?weekreport=true", "ReportDailySummary", Oids.oidFunctionstimetrackPortalReportsDayResumeWeek },
        { "Relatórios", "Reports/EmployeeDayResumeExtraHours.aspx", "SummaryExtraHoursEmployee", Oids.oidFunctionstimetrackPortalReportsExtraHours },
        { "Relatórios", "Reports/EmployeeDayResumeLate.aspx", "ReportSummaryDelay", Oids.oidFunctionstimetrackPortalReportsLateResume },
        { "Relatórios", "Reports/EmployeeDayResumeFaults.aspx", "ReportFaultsAndExceptions", Oids.oidFunctionstimetrackPortalReportsAbsencesExceptions },
        { "Relatórios", "Reports/EmployeeDayResumeMovements.aspx", "ReportDailySummary", "" },
        { "Relatórios", "Reports/EmployeeDayResumeWithZones.aspx", "DailySummaryWithZones", "" },
        { "Relatórios", "Reports/ReportEmployeeDayResumeWithoutSchedule.aspx", "DayResumeWithoutSchedule", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/Reports.aspx", "ActualWork", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/ReportMovimentsDescriptionB.aspx", "ReportMovimentsDescription", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/ReportMovimentsDescriptionC.aspx", "ReportMovimentsDescription", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/ReportHoursByEmployees.aspx", "HoursByEmployees", "" },
        { "Relatórios", "Reports/ReportHoursByEmployeesWhitoutSchedule.aspx", "HoursByEmployees", "" },
        { "Relatórios", "Reports/AllEmployeesDetails.aspx", "ReportSummaryEmployees", Oids.oidFunctionstimetrackPortalReportsEmployeesResume },
        { "Relatórios", "Reports/EmployeeMoviments.aspx", "ReportMoviments", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/EmployeeSalary.aspx", "AccumulatedSalaryPerMonth", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportAccessMoviments.aspx", "AccessMovements", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportBirthdays.aspx", "Birthdays", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportCareerFunction.aspx", "ProfessionalCategory", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportEmployeesContracts.aspx", "Contracts", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportMealAllowance.aspx", "MealAllowance", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportRegisterEmployees.aspx", "EmployeeRegistration", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportTraining.aspx", "AccumulatedTraining", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Relatórios", "Reports/ReportEmployees.aspx", "ReportEmployees", Oids.oidFunctionstimetrackPortalReportsEmployees },
        { "Relatórios", "Reports/EmployeesDetail.aspx", "ReportDetailsEmployee", Oids.oidFunctionstimetrackPortalReportsEmployeesDetails },
        { "Relatórios", "Reports/EmployeesAbsencesTypesWithDays.aspx", "AbsencesType", Oids.oidFunctionstimetrackPortalReportsAbsences },
        { "Relatórios", "Reports/Vacacions.aspx", "ReportVacation", Oids.oidFunctionstimetrackPortalReportsVacations },
        { "Relatórios", "Reports/EmployeesMonthWorkResume.aspx", "ReportMonthlySummary", Oids.oidFunctionstimetrackPortalReportsMonthResume },
        { "Relatórios", "Reports/ReportAbsenteeism.aspx", "Absenteeism", Oids.oidFunctionstimetrackPortalReportsBalance },
        { "Relatórios", "Reports/ReportBalance.aspx", "ReportBalance", Oids.oidFunctionstimetrackPortalReportsBalance },
        { "Relatórios", "Reports/ReportAccumulatedPerDevice.aspx", "ReportAccumulatedPerDevice", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportAccumulatedPerWeek.aspx", "ReportAccumulatedPerWeek", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportAccumulatedPerZone.aspx", "MovementsByZone", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportMovementsByZone.aspx", "MovementsByZone", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportEmployeesByDevice.aspx", "MovementsPerDeviceWeekly", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportDeviceMoviments.aspx", "DevicesMovements", Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek },
        { "Relatórios", "Reports/ReportMonthlyTimeSheet.aspx", "ReportDailySummary", Oids.oidFunctionstimetrackPortalReportMonthlyTimeSheet },
        { "Relatórios", "Reports/EmployeesChangesReport.aspx", "Scales", "" },
        { "Relatórios", "Reports/EmployeesScalesReport.aspx", "Scales", "" },
        { "Relatórios", "Reports/ReportMovimentsDescriptionA.aspx", "ReportMovimentsDescription", Oids.oidFunctionstimetrackPortalReportsDayResume },
        { "Relatórios", "Reports/ReportSchedulesMonthWithTotals.aspx", "HoursPerMonth", Oids.oidFunctionstimetrackPortalReportSchedulesMonthWithTotals },
        { "Relatórios", "Reports/ReportServicesScales_Scales.aspx", "Report", "" },
        { "Relatórios", "Reports/ReportSystemAudit.aspx", "ReportSystemAudit", Oids.oidFunctionstimetrackPortalReportsAudit },
        { "Relatórios", "Reports/ReportTaskManagementHoursOfEmployeesBySectors.aspx", "HoursOfEmployeesBySectors", "" },
        { "Relatórios", "Reports/ReportTaskManagementMachineHoursBySector.aspx", "MachineHoursBySector", "" },
        { "Relatórios", "Reports/ReportVacationsOverall.aspx", "VacationByGroup", Oids.oidFunctionstimetrackPortalReportsVacationsOverall },
        { "Relatórios", "Reports/ReportVacationsResume.aspx", "ReportVacationsResume", Oids.oidFunctionstimetrackPortalReportsVacations },
        { "Relatórios", "Reports/ReportWarningsDocumentsEmployees.aspx", "ReportWarningsDocumentsEmployees", "" },
        { "Relatórios", "Reports/Vacations.aspx", "Vacations", "6ed1555a-481d-41e7-aee1-a5eea3c4b336" },
        { "Relatórios", "Reports/report_hours_per_sector.aspx", "HoursPerSector", "" },
        { "Relatórios", "Reports/report_hours_per_task_sector.aspx", "HoursOfTasksBySectors", "" },
        { "Configurações", "Configurations/EditDepartment.aspx", "Departamentos", Oids.oidFunctionstimetrackPortalConfigurationsDepartmentsRead },
        { "Configurações", "Configurations/EditHoliday.aspx", "Feriados", Oids.oidFunctionstimetrackPortalConfigurationsHolidaysRead },
        { "Configurações", "Configurations/EditDevice.aspx", "Terminais", Oids.oidFunctionstimetrackPortalConfigurationsDevicesRead },
        { "Configurações", "Configurations/EditBreakType.aspx", "Tipos de pausa", Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeRead },
        { "Configurações", "Configurations/ListAlarm.aspx", "Buzzer", Oids.oidFunctionstimetrackPortalConfigurationsBuzzerRead },
        { "Configurações", "Configurations/ReasonsForAbsence.aspx", "ReasonsForAbsence", Oids.oidFunctionstimetrackPortalConfigurationsReasonsForAbsence },
        { "Configurações", "Configurations/Service.aspx", "Service", "" },
        { "Tabelas auxiliares", "AuxiliaryTables/CostCenterList.aspx", "Centros de custo", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenter },
        { "Tabelas auxiliares", "AuxiliaryTables/Nationalities.aspx", "Nacionalidades", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalities },
        { "Tabelas auxiliares", "AuxiliaryTables/Cities.aspx", "Cidades", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCities },
        { "Tabelas auxiliares", "AuxiliaryTables/Countries.aspx", "Países", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountries },
        { "Tabelas auxiliares", "AuxiliaryTables/Qualifications.aspx", "Habilitações", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualifications },
        { "Tabelas auxiliares", "AuxiliaryTables/Contracts.aspx", "Contratos", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContracts },
        { "Tabelas auxiliares", "AuxiliaryTables/ProfessionalCategory.aspx", "Categorias profissionais", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategory },
        { "Tabelas auxiliares", "AuxiliaryTables/AptitudeExams.aspx", "AptitudeExams", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExams },
        { "Tabelas auxiliares", "AuxiliaryTables/Contingents.aspx", "Contingents", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingents },
        { "Tabelas auxiliares", "AuxiliaryTables/DocumentsTypeList.aspx", "TypeOfDocuments", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList },
        { "Tabelas auxiliares", "AuxiliaryTables/MaterialRequestOptionsList.aspx", "MaterialRequest", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesMaterialRequestOptionsList },
        { "Tabelas auxiliares", "AuxiliaryTables/MovimentsReasons.aspx", "MovimentsReasons", "6ed1555a-481d-41e7-aee1-a5eea3c4b470" },
        { "Tabelas auxiliares", "AuxiliaryTables/OperationalRequirements.aspx", "OperationalSkills", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirements },
        { "Tabelas auxiliares", "AuxiliaryTables/Skills.aspx", "Competencies", Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkills },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovements.aspx", "Movimentos de tarefas", Oids.oidFunctionstimetrackPortalMovimentsUpdate },
        { "Gestão de tarefas", "Reports/ReportTaskManagementMovements.aspx", "ReportMoviments", Oids.oidFunctionstimetrackPortalReportsMoviments },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDaySheet.aspx", "HoursOfTasksBySectors", Oids.oidFunctionstimetrackPortalTaskManagementReportTaskManagementDaySheet },
        { "Gestão de tarefas", "Reports/TaskManagement_ReportHoursPerTaskPerSectors.aspx", "HoursOfTasksBySectors", Oids.oidFunctionstimetrackPortalTaskManagementReportTaskManagementTaskSheet },
        { "Gestão de tarefas", "Reports/ReportTaskManagement.aspx", "HoursPerTask", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementDayResume.aspx", "ReportDailySummary", "" },
        { "Gestão de tarefas", "Reports/ReportTaskManagementByDepartment.aspx", "ReportDailySummary", "" },
        { "Gestão de tarefas", "TaskManagement/MachinesList.aspx", "Machines", "" },
        { "Gestão de tarefas", "TaskManagement/Sectors.aspx", "Sectors", "" },
        { "Gestão de tarefas", "TaskManagement/SectorsAddMovements.aspx", "SectorsAddMovements", Oids.oidFunctionstimetrackPortalTaskManagementSectorsAddMovements },
        { "Gestão de tarefas", "TaskManagement/SectorsMovements.aspx", "SectorsMovements", Oids.oidFunctionstimetrackPortalMovimentsUpdate },
        { "Gestão de tarefas", "TaskManagement/SyncTasksToDevices.aspx", "SyncTasksToDevices", Oids.oidFunctionstimetrackPortalDevicesSync },
        { "Gestão de tarefas", "TaskManagement/TaskManagementList.aspx", "Tasks", "" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovementsValidation.aspx", "TaskManagementMovementsValidation", Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport },
        { "Gestão de tarefas", "TaskManagement/TaskManagementMovementsWeekView.aspx", "TaskManagementMovementsWeekView", Oids.oidFunctionstimetrackPortalTaskManagementReportMovementsWeekView },
        { "Gestão de tarefas", "TaskManagement/TaskManagementProfileList.aspx", "Profile", "" },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectors.aspx", "Movements", Oids.oidFunctionstimetrackPortalMovimentsUpdate },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsMovements.aspx", "TaskManagementSectorsMovements", Oids.oidFunctionstimetrackPortalMovimentsUpdate },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsMovementsSimple.aspx", "Movements", Oids.oidFunctionstimetrackPortalTaskManagementSectorsMovementsSimple },
        { "Gestão de tarefas", "TaskManagement/TaskManagementSectorsValidation.aspx", "TaskManagementSectorsValidation", Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidation },
        { "Gestão de tarefas", "TaskManagement/TaskManagementUnitsList.aspx", "Units", "" },
        { "Banco de horas", "PackageHours/EmployeeAccumulatedPackageHours.aspx", "AccumulatedPackageHours", Oids.oidFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours },
        { "Banco de horas", "PackageHours/ReportEmployeesDayResumeWithPackageHours.aspx", "DailySummaryOfPackageHours", Oids.oidFunctionstimetrackPortalPackageHoursReport },
        { "Banco de horas", "PackageHours/ReportPackageHoursDetailsPeriod.aspx", "AccumulatedByPeriod", Oids.oidFunctionstimetrackPortalPackageHoursReport },
        { "Banco de horas", "PackageHours/ReportPackageHoursTotalsPeriod.aspx", "TotalsByPeriod", Oids.oidFunctionstimetrackPortalPackageHoursReport },
        { "Banco de horas", "PackageHours/PackageHoursApprove.aspx", "PackageHoursApprove", Oids.oidFunctionstimetrackPortalPackageHoursApprove },
        { "Banco de horas", "PackageHours/PackageHoursAvailable.aspx", "PackageHoursTotal", Oids.oidFunctionstimetrackPortalPackageHoursAvailable },
        { "Banco de horas", "PackageHours/PackageHoursConfigurations.aspx", "PackageHours", Oids.oidFunctionstimetrackPortalPackageHoursConfigurations },
        { "Banco de horas", "PackageHours/PackageHoursResume.aspx", "PackageHours", Oids.oidFunctionstimetrackPortalPackageHoursResume },
        { "Banco de horas", "PackageHours/PackageHoursToJustificationByEmployee.aspx", "PackageHoursToJustificationByEmployee", Oids.oidFunctionstimetrackPortalPackageHoursToJustificationByEmployee },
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
        { "Prova de vida", "Temperature/ProofOfLifeReport.aspx", "LifeProofReport", Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeReport },
        { "Prova de vida", "Temperature/ProofOfLifeReportStatistics.aspx", "LifeProofStatistics", Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeReportStatistics },
        { "Prova de vida", "Temperature/ProofOfLifeReportEmployees.aspx", "PensionersReport", Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeReportEmployees },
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
        { "Zonas", "Zones/ListZones.aspx", "Zonas", Oids.oidFunctionstimetrackPortalZonesRead },
        { "Zonas", "Zones/ConsultZones.aspx", "Zones", Oids.oidFunctionstimetrackPortalZonesCreate },
        { "Alertas", "Alerts/ListAlerts.aspx", "Alertas", Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead },
        { "Alertas", "Alerts/ExportAlertsEmails.aspx", "Alerts", Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead },
        { "Avisos", "Warnings/AddWarning.aspx", "Avisos", Oids.oidFunctionstimetrackPortalWarningsCreate },
        { "Notícias", "News/ListNews.aspx", "Notícias", Oids.oidFunctionstimetrackPortalNewsRead },
        { "Pedidos de material", "MaterialRequest/MaterialRequestList.aspx", "Pedidos de material", Oids.oidFunctionstimetrackPortalMaterialRequisition },
        { "Escalas de serviço", "ServiceScales/Scales.aspx", "Scales", "" },
        { "Escalas de serviço", "ServiceScales/Services.aspx", "Services", "" },
        { "Teletrabalho", "Telework/DashTelework.aspx", "DashTelework", "" },
        { "Teletrabalho", "Telework/ListMovementsTelework.aspx", "ListMovementsTelework", "" },
        { "Teletrabalho", "Telework/ListPicturesTelework.aspx", "ListPicturesTelework", "" },
        { "Utilizadores", "Users/ListProfile.aspx", "Profiles", "" },
        { "Conta", "Common/EditAcount.aspx", "Alterar palavra-passe", Oids.oidFunctionstimetrackPortalConfigurationsChangePassword },
        { "Conta", "Common/About.aspx", "Acerca", "" },
        { "Conta", "Common/LogOut.aspx", "Sair", "" },
    };

    #endregion

    /// <summary>
    /// No setup happens at load. The header values and the menu are computed on demand by
    /// TitleApplication, UserDetail and MenuHtml, so they hold no state between calls and can be
    /// read at any point of the page's rendering without an order of calls to respect.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>The application's title of the session's engine (the brand), else "Portal".</summary>
    protected string TitleApplication
    {
        // Computed on each read, with no caching, so a change of the session's engine shows up at
        // the next render of any page using this master.
        get
        {
            // The as cast gives null both when the session has no engine yet, for example before
            // login, and when the key holds an object of another type. So no exception is raised
            // here, and the null is handled by the check on the next line.
            TimeLogic.TimeTrack timeTrack = Session["timeTrackLogic"] as TimeLogic.TimeTrack;
            // The null-conditional read makes a missing engine behave like an empty title: a null
            // engine, a null title and an empty title all give "Portal". Only a non-empty title is
            // used, and it is encoded so that characters such as < or & appear as text rather than
            // markup; a title "A&B", for example, is written as "A&amp;B". The title property is
            // read a second time after the check.
            return HttpUtility.HtmlEncode(string.IsNullOrEmpty(timeTrack?.TitleApplication) ? "Portal" : timeTrack.TitleApplication);
        }
    }

    /// <summary>The logged user's name, as the login left it in the session.</summary>
    protected string UserDetail
    {
        // Convert.ToString turns a missing session value (null) into an empty string, so a page
        // rendered without a logged user shows an empty name instead of throwing. A value that is
        // not a string is written in its ToString form, then encoded for HTML like the title.
        get { return HttpUtility.HtmlEncode(Convert.ToString(Session["userDetail"])); }
    }

    /// <summary>
    /// The menu as nested lists, one per group, with the items the session's functions allow.
    /// </summary>
    protected string MenuHtml()
    {
        // The session's function list drives the filter. When the key is absent, the empty
        // fallback list leaves only rows with an empty function visible, such as MailBox, About or
        // LogOut. A value of another type than ArrayList under this key makes the cast throw and
        // stops the menu from rendering.
        ArrayList functions = (ArrayList)Session["Functions"] ?? new ArrayList();
        // The result nests as ul.menu, then li.menuGroup with a span heading, then an inner ul,
        // then li.menuItem with the link. The tag pairs below open and close in that order so the
        // nesting stays balanced.
        StringBuilder html = new StringBuilder("<ul class=\"menu\">");
        // Name of the group whose inner list is currently open. Null means no group has been
        // opened yet, and both the loop and the final close check it to decide whether closing
        // tags are owed.
        string group = null;
        // Rows are read in table order, so the menu keeps that order. GetLength(0) is the number
        // of rows, and columns 0 to 3 of each row are group, URL, title and function.
        for (int i = 0; i < MenuItems.GetLength(0); i++)
        {
            // A row with a function is kept only if the list contains that value.
            // ArrayList.Contains compares entries with Equals, so a string entry must match the
            // table's text exactly, letter case included, for the item to show. Rows with an empty
            // function skip the lookup and are shown to every session, even one with no function
            // list.
            if (MenuItems[i, 3] != "" && !functions.Contains(MenuItems[i, 3]))
            {
                // A skipped row neither opens nor closes a group. So a group whose rows are all
                // filtered out gets no heading at all, rather than a heading over an empty list.
                continue;
            }
            // A change of group name between two kept rows starts a new group. Only the current
            // row is compared with the open group, so a group name reappearing after a different
            // one would open a second heading with the same name. Each group's rows must therefore
            // stay together in the table.
            if (MenuItems[i, 0] != group)
            {
                // Before the first group nothing is open. From the second group on, the previous
                // group's inner list and entry must be closed first, or the new group would nest
                // inside the old one.
                if (group != null)
                {
                    // Closes the previous group's inner ul and then its li, the reverse of the
                    // order in which they were opened below.
                    html.Append("</ul></li>");
                }
                // The group is taken from its first kept row, not its first table row. For
                // example, with a list holding only the dashboard function, and assuming that
                // value matches no other row, "Início" opens at Common/Dashboard.aspx and
                // ProofOfLifeDashboard.aspx is skipped inside it. "Colaboradores" then opens at
                // EmployeesCustomExport.aspx, its first row with an empty function, because every
                // row above it there needs a function.
                group = MenuItems[i, 0];
                // Opens the group entry with its encoded name as the heading, and the inner list
                // that the following kept rows fill until the group name changes.
                html.Append("<li class=\"menuGroup\"><span>").Append(HttpUtility.HtmlEncode(group)).Append("</span><ul>");
            }
            // The href is ResolveUrl of the app-relative path, which puts the application's
            // virtual root in front and keeps any query string. Under a root of /time,
            // "~/Reports/EmployeeDayResume.aspx?extraHours=true" becomes
            // /time/Reports/EmployeeDayResume.aspx?extraHours=true. The label is the resource
            // named in the title column, looked up in the resources' culture; when that culture is
            // null, ResourceManager uses the current UI culture. GetString returns null for an
            // unknown name, so the ?? shows the table text as written. Rows sharing a title key,
            // such as ReportDailySummary, get identical labels.
            html.AppendFormat("<li class=\"menuItem\"><a href=\"{0}\">{1}</a></li>", ResolveUrl("~/" + MenuItems[i, 1]), HttpUtility.HtmlEncode(
                time.track.logic.Resources.Localization.Resx.ResourceManager.GetString(MenuItems[i, 2], time.track.logic.Resources.Localization.Resx.Culture) ?? MenuItems[i, 2]));
        }
        // After the loop a group is still open whenever at least one row was kept. The last group
        // never meets a change of name that would close it inside the loop.
        if (group != null)
        {
            // Closes that last group with the same pair of closing tags used between groups, so
            // every opened group is closed exactly once.
            html.Append("</ul></li>");
        }
        // Closes the outer list and returns a fresh string, so the menu is rebuilt from the
        // session on every call. With no kept rows the result is the outer list alone, with no
        // groups in it.
        return html.Append("</ul>").ToString();
    }
}
