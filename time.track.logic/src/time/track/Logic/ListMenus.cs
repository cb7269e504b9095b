/*
 * Declares ListMenus, a flat list of 212 named entries whose names run in groups: employees,
 * package hours, schedules, devices, alerts, constructions, task management, payroll and reports,
 * settings tables, patrols, sectors and proof of life. No member sets an explicit value, so each
 * takes its position counted from zero, from Home at 0 to ReportMonthlyTimeSheet at 211. Casting
 * an int outside 0 to 211 to this type gives an unnamed value rather than an error.
 */
namespace time.track.logic
{
    /// <summary>
    /// DataBase tTabAux idEnum entries number
    /// </summary>
    public enum ListMenus
    {
        /// <summary>
        /// xtraTabPageHome
        /// </summary>
        Home,

        /// <summary>
        /// xtraTabPageMonitor
        /// </summary>
        Monitor,

        /// <summary>
        /// xtraTabStatistics
        /// </summary>
        Statistics,

        /// <summary>
        /// xtraMovimentsDashBoard
        /// </summary>
        MovimentsDashboard,

        /// <summary>
        /// xtraTabPageEmployees
        /// </summary>
        Employees,

        /// <summary>
        /// xtraTabPageEmployeesCreate
        /// </summary>
        EmployeesCreate,
        /// <summary>
        /// xtraTabPageEmployeesUpdate
        /// </summary>
        EmployeesUpdate,

        /// <summary>
        /// EmployeesApprovals
        /// </summary>
        EmployeesApprovals,
        /// <summary>
        /// HistoricDataChanged has no summary and takes 8; the blank lines after it add nothing to
        /// the numbering, so EmployeesAbsences is 9.
        /// </summary>
        HistoricDataChanged,



        /// <summary>
        /// xtraTabPageEmployeesAbsences
        /// </summary>
        EmployeesAbsences,
        EmployeesAbsencesApprovals,

        /// <summary>
        /// xtraTabPageEmployeesVacations
        /// </summary>
        EmployeesVacations,
        /// <summary>
        /// From here a long run of entries has no summaries; numbering goes on unchanged, with
        /// EmployeesVacationsApprovals at 12 and EmployeesVacationsNotAllowed at 13.
        /// </summary>
        EmployeesVacationsApprovals,
        EmployeesVacationsNotAllowed,
        MarksEmployees,
        EmployeesSchedule,
        EmployeeMoviments,
        MovementsApprovals,
        EmployeesWorkResume,
        EmployeesWorkResumeExtraHours,
        EmployeeSuperior,
        ReportAllEmployee,
        ReportOneEmployee,
        /// <summary>
        /// ReportBirthdays is 23; the summaries between the next entries do not affect numbering,
        /// so ValidityOfContracts is 24.
        /// </summary>
        ReportBirthdays,
        /// <summary>
        /// xtraTabPageValidityOfContracts
        /// </summary>
        ValidityOfContracts,
        /// <summary>
        /// xtraTabPageReportCareerFunction
        /// </summary>
        ReportCareerFunction,
        /// <summary>
        /// xtraTabPageTrainingReport
        /// </summary>
        ReportTraining,
        /// <summary>
        /// ReportSalary is 27, one past ReportTraining at 26.
        /// </summary>
        ReportSalary,
        ReportEmpRegister,
        PackageHours,
        PackageHoursAvailable,
        PackageHoursApprovals,
        PackageHoursManuals,
        PackageHoursReportDayResume,
        PackageHoursReportTotalsPeriod,
        PackageHoursReportDetailsPeriod,
        Schedules,
        SchedulesCreate,
        SchedulesUpdate,
        SchedulesDelete,
        ConsultSchedule,
        Profiles,
        ProfilesConsult,
        SequencialWorkPlane,
        ApplySequentialWorkPlane,
        ServiceScales,
        ServiceScalesCreate,
        ServiceScalesUpdate,
        ConsultScales,
        Services,
        SchoolSchedules,
        SchoolSchedulesCreate,
        SchoolSchedulesUpdate,
        SchoolSchedulesScales,
        SchoolSchedulesReport,
        Exceptions,
        ExceptionsTreatment,
        ChangeSchedules,
        ChangeSchedulesPeriod,
        /// <summary>
        /// Holidays is 59, and ReportScales, after its summary, is 60.
        /// </summary>
        Holidays,
        /// <summary>
        /// xtraTabPageScales
        /// </summary>
        ReportScales,
        ReportChanges,
        ReportWeekSchedule,
        ReportMonthSchedule,
        ReportYearSchedule,
        Devices,
        AddDevices,
        SearchAndEditDevices,
        DevicesEmployees,
        DevicesMovements,
        Alerts,
        AlertsCreate,
        AlertsUpdate,
        AlertsDelete,
        Constructions,
        ConstructionsCreate,
        ConstructionsUpdate,
        ConstructionsDelete,
        ConstructionsDevices,
        ReportConstructionsCostCenter,
        ReportConstructionsEmployees,
        Buzzer,
        BuzzerCreate,
        BuzzerUpdate,
        BuzzerDelete,
        Service,
        ServiceCreate,
        ServiceUpdate,
        ServiceDelete,
        /// <summary>
        /// TaskManagementProduction (89) and TaskManagementDashboard (90) come before
        /// TaskManagement itself, so the base entry of this group does not hold its lowest number.
        /// </summary>
        TaskManagementProduction,
        TaskManagementDashboard,

        /// <summary>
        /// TaskManagement is 91; the blank line above leaves no gap in the numbering.
        /// </summary>
        TaskManagement,
        TaskManagementCreate,
        TaskManagementUpdate,
        TaskManagementDelete,
        TaskManagementMachines,
        TaskManagementMachinesCreate,
        TaskManagementMachinesUpdate,
        TaskManagementMachinesDelete,
        TaskManagementProfile,
        TaskManagementDevices,
        TaskManagementExceptions,
        TaskManagementUnit,
        TaskManagementScheduling,
        TaskManagementMovements,
        TaskManagementReportEmployees,
        TaskManagementReportTask,
        TaskManagementReportCode,
        TaskManagementReportTaskDetails,
        TaskManagementReportProduction,
        TaskManagementReportPackageHours,
        TaskManagementReportResume,
        OrdainedSheet,
        Payroll,
        SocialSecurity,
        IRS,
        ReportWorkDays,
        ReportWorkHours,
        ReportMonthResume,
        ReportMealAllowance,
        ReportExtraHours,
        ReportExtraHoursTyped,
        ReportNightShift,
        ReportExtraHoursSpecial,
        ReportExtraHoursDetails,
        ReportBalances,
        ReportTotalDetails,
        ReportVacations,
        ReportEmployeeFaults,
        ReportAbsencesTypes,
        ReportAllAbsences,
        ReportAbsenteeism,
        ReportAllMovs,
        ReportAccessMoviment,
        ReportWorkResume,
        ReportEfectiveWork,
        ReportSimple,
        ReportWeekWork,
        ReportAbsencesExceptions,
        ReportMovimentsFromDevice,
        ReportAccumulatedPerWeek,
        ReportSystemAudit,
        Parameters,
        PackageHoursConfigurations,
        VacationsConfigurations,
        ImportExport,
        Users,
        Roles,
        Nationalities,
        Cities,
        Countries,
        Departments,
        CostCenter,
        AcademicDegree,
        AptitudeExams,
        Contracts,
        Skills,
        CareerFunctions,
        OperationalRequirements,
        /// <summary>
        /// Contingents is 159, and BreaksTypes after the blank line is 160.
        /// </summary>
        Contingents,

        BreaksTypes,
        TypesAbsences,
        TypesAbsencesCreate,
        TypesAbsencesUpdate,
        TypesAbsencesSend,
        TypeExtraHours,
        Reports,
        AccumulatedPerDevice,
        ReportDeviceCommunications,
        TemperatureDashboard,
        TemperatureReport,
        EmployeesTreatment,
        EmployeesDataAssignment,
        ReportAccumulatedPerZone,
        ReportEmployeeDayResumeWithoutSchedule,
        /// <summary>
        /// EmployeesOlderVacationsApprovals is 175, far from the other vacation entries at 11 to
        /// 13, so related names do not share a block of numbers.
        /// </summary>
        EmployeesOlderVacationsApprovals,
        ReportVacationsOverall,
        ReportMovimentsDescription,
        MovimentsReasons,
        ShowEmployeeWorkResumeExtraHoursDetails,
        ReportSchedulesMonthWithTotals,
        ReportEmployeeDayResumeFilterByDevices,
        PatrolPoints,
        PatrolEvents,
        PatrolRoute,
        PatrolRouteCreate,
        PatrolRouteUpdate,
        PatrolRouteDelete,
        PatrolSendToDevices,
        PatrolMovements,
        PatrolReportMovements,
        ReportAccumulatedPackageHours,
        Sectors,
        SectorsCreate,
        SectorsUpdate,
        SectorsDelete,
        ReportTaskSector,
        ReportEmployeesSector,
        ReportMachinesSector,
        ReportSectorTime,
        ReportEmployeesByDevice,
        PackageHoursToJustificationByEmployee,
        AddMovementUsb,
        ProofOfLifeDashboard,
        ProofOfLifeReportStatistics,
        ProofOfLifeReport,
        ProofOfLifeReportEmployees,
        ReportEmpRegisterProofOfLife,
        Timesheet,
        ReportTaskEmployee,
        TotalsPerEmployee,
        /// <summary>
        /// ReportMonthlyTimeSheet is last, at 211. An entry added after it keeps every existing
        /// number, while one inserted or removed earlier shifts each later number by one, so any
        /// number kept outside the program would then name a different entry.
        /// </summary>
        ReportMonthlyTimeSheet
    }
}
