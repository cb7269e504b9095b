/*
 * Gives the partial DataLayer class a facade of instance methods. Each one passes its arguments,
 * in order, to a data-access field (dbAuxTables, dbTaskManagement, dbMoviments, dbEmployees,
 * dbSchedules, dbWarnings or dbAlerts) and returns that call's result unchanged. The calls cover
 * canteen reservations, task-management movements, warnings, proof-of-life records, work resumes,
 * document types and related lookups. No validation, transaction or exception handling happens at
 * this level, so whatever the underlying call does with null, empty or bad input reaches the
 * caller as it is. Only the last three methods add logic: they load a DataTable and map its rows
 * into DTOs through SharedUtils, returning null when no rows come back.
 */
using log4net;
using DataLayer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Every argument goes to dbAuxTables in the same order, and its int comes back unchanged.
        /// No booking rule is checked here, so the three bool flags, the day-of-week and
        /// minimum-day ints and startTime only take effect in that call. Three bools sit side by
        /// side and then two ints, so swapping neighbours at a call site still compiles but
        /// silently applies a different rule.
        /// </summary>
        public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime dateReservation, bool onlyOnePlateType, bool allowSelectIndividualPlates, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, DateTime startTime)
        {
            return dbAuxTables.MakeCanteenMenuReservations(idEmployees, idCanteenMenuPlates, dateReservation, onlyOnePlateType, allowSelectIndividualPlates, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, startTime);
        }
        /// <summary>
        /// Mirrors MakeCanteenMenuReservations, with minNumberOfDaysToCancel in place of the
        /// reservation minimum. listIds is one string passed on without splitting or checking, so
        /// its format is whatever dbAuxTables accepts.
        /// </summary>
        public int DeleteCanteenMenuReservations(string listIds, DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDaysToCancel, DateTime startTime)
        {
            return dbAuxTables.DeleteCanteenMenuReservations(listIds, dateReservation, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberOfDaysToCancel, startTime);
        }
        /// <summary>
        /// option is an int passed through with no range check; which values are meaningful is
        /// settled inside dbAuxTables, as in GetCanteenMenuReservationsPlates below.
        /// </summary>
        public DataTable GetListCanteenMenuReservations(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
        {
            return dbAuxTables.GetListCanteenMenuReservations(idCanteenMenu, startDate, endDate, option);
        }
        /// <summary>
        /// Uses the same single-string id list as DeleteCanteenMenuReservations but applies no date
        /// or window rules on this side.
        /// </summary>
        public int ConfirmCanteenMenuReservations(string listIds)
        {
            return dbAuxTables.ConfirmCanteenMenuReservations(listIds);
        }
        /// <summary>
        /// Same parameter shape as GetListCanteenMenuReservations, including the unchecked option
        /// int, but a separate query on dbAuxTables.
        /// </summary>
        public DataTable GetCanteenMenuReservationsPlates(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
        {
            return dbAuxTables.GetCanteenMenuReservationsPlates(idCanteenMenu, startDate, endDate, option);
        }

        /// <summary>
        /// ignoreToSgm is forwarded as given; the int returned is dbTaskManagement's result for
        /// that single task id.
        /// </summary>
        public int UpdateTaskManagementIgnoreToSgm(string idTaskManagement, bool ignoreToSgm)
        {
            return dbTaskManagement.UpdateTaskManagementIgnoreToSgm(idTaskManagement, ignoreToSgm);
        }

        /// <summary>
        /// listIdSectors is one string holding the sector ids. showAllTasks and idEmployees are
        /// forwarded unchanged, so any filtering they imply happens in dbTaskManagement.
        /// </summary>
        public DataTable GetSectorsTasksAndMovements(string listIdSectors, DateTime startDate, DateTime endDate, bool showAllTasks, string idEmployees)
        {
            return dbTaskManagement.GetSectorsTasksAndMovements(listIdSectors, startDate, endDate, showAllTasks, idEmployees);
        }

        /// <summary>
        /// One of three overloads with this name, chosen by argument types: four strings land here,
        /// (string, DateTime, DateTime) reaches the overload further down, and (string, bool, bool,
        /// DateTime, DateTime) reaches the last one.
        /// </summary>
        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idEmployees, string idMachines, string idTaskManagement, string idSectors)
        {
            return dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idEmployees, idMachines, idTaskManagement, idSectors);
        }
        /// <summary>
        /// Reading and marking are separate calls with nothing wrapping them together here, so rows
        /// can change between this read and the later update of the same ids.
        /// </summary>
        public DataTable GetTaskMovementsNotSentToEticadata()
        {
            return dbMoviments.GetTaskMovementsNotSentToEticadata();
        }
        /// <summary>
        /// Takes the movement ids as one string; the rows returned by the previous method must be
        /// reduced to that form by the caller.
        /// </summary>
        public int UpdateMovimentsSentToEticadata(string listIdMoviments)
        {
            return dbMoviments.UpdateMovimentsSentToEticadata(listIdMoviments);
        }
        /// <summary>
        /// Flips the onBreak flag of one movement row identified by its id string; no check that
        /// the row exists is made here.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak)
        {
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(idTaskManagementEmployeesOrMachinesMovements, onBreak);
        }
        /// <summary>
        /// Takes the same three filter strings as GetMachinesStartedByEmployees, differing only in
        /// the dbTaskManagement query it reaches.
        /// </summary>
        public DataTable GetMachinesOnBreakByEmployees(string idEmployees, string idTaskManagement, string idSectors)
        {
            return dbTaskManagement.GetMachinesOnBreakByEmployees(idEmployees, idTaskManagement, idSectors);
        }
        public DataTable GetMachinesStartedByEmployees(string idEmployees, string idTaskManagement, string idSectors)
        {
            return dbTaskManagement.GetMachinesStartedByEmployees(idEmployees, idTaskManagement, idSectors);
        }
        /// <summary>
        /// Deletes by a single movement id; the returned int is passed through untouched.
        /// </summary>
        public int DeleteTaskManagementEmployeesOrMachinesMovementsById(string idTaskManagementEmployeesOrMachinesMovements)
        {
            return dbTaskManagement.DeleteTaskManagementEmployeesOrMachinesMovementsById(idTaskManagementEmployeesOrMachinesMovements);
        }
        public DataTable GetTasksInProgressByEmployee(string idEmployee)
        {
            return dbTaskManagement.GetTasksInProgressByEmployee(idEmployee);
        }
        public DataTable GetSectorsByUserAndTask(string idUsers, string idTaskManagement)
        {
            return dbTaskManagement.GetSectorsByUserAndTask(idUsers, idTaskManagement);
        }
        /// <summary>
        /// filterEmployees is forwarded to dbEmployees as is; this method does not narrow the
        /// result itself.
        /// </summary>
        public DataTable GetAllEmployeesByUserAndSector(string idUser, string idSectors, bool filterEmployees)
        {
            return dbEmployees.GetAllEmployeesByUserAndSector(idUser, idSectors, filterEmployees);
        }
        /// <summary>
        /// Sets the approved flag on one movement row; GetTaskManagementMovementsToApprove below
        /// reads rows for a given employee and day.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsApproved(string idTaskManagementEmployeesOrMachinesMovements, bool approved)
        {
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(idTaskManagementEmployeesOrMachinesMovements, approved);
        }
        /// <summary>
        /// Takes a single date, not a range, unlike most movement queries in this class.
        /// </summary>
        public DataTable GetTaskManagementMovementsToApprove(string idEmployees, DateTime date)
        {
            return dbTaskManagement.GetTaskManagementMovementsToApprove(idEmployees, date);
        }
        public DataTable GetAllUsersEnable()
        {
            return dbAuxTables.GetAllUsersEnable();
        }
        /// <summary>
        /// Although it concerns employees, this query lives on dbSchedules; listIdEmployees is one
        /// string, not a collection.
        /// </summary>
        public DataTable GetWorkResumeMealAllowanceTotal(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetWorkResumeMealAllowanceTotal(listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// Renames a task and also passes idEmployees through to dbTaskManagement.
        /// </summary>
        public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
        {
            return dbTaskManagement.UpdateTaskManagementName(idTaskManagement, name, idEmployees);
        }
        /// <summary>
        /// parameterName and value are both plain strings handed on without checks, so any name or
        /// value validation lives in dbEmployees.
        /// </summary>
        public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
        {
            return dbEmployees.UpdateEmployeeParameter(idEmployees, parameterName, value);
        }
        public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
        {
            return dbTaskManagement.GetEmployeesOrMachinesRunningByEmployeeToClose(idEmployees);
        }
        /// <summary>
        /// Takes no id, only a flag and a date, so which tasks change depends entirely on
        /// dbTaskManagement's matching of that date.
        /// </summary>
        public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
        {
            return dbTaskManagement.UpdateTaskManagementActiveByCreatedAt(active, date);
        }
        public DataTable GetTaskEmployeesHours(string idTaskManagement)
        {
            return dbTaskManagement.GetTaskEmployeesHours(idTaskManagement);
        }
        /// <summary>
        /// One of three single-id warning updates; this one and the next go to the
        /// document-employee link, the third to the warning-employee link.
        /// </summary>
        public int UpdateWarningsDocumentsEmployeesDownload(string id)
        {
            return dbWarnings.UpdateWarningsDocumentsEmployeesDownload(id);
        }
        public int UpdateWarningsDocumentsEmployeesReaded(string id)
        {
            return dbWarnings.UpdateWarningsDocumentsEmployeesReaded(id);
        }
        /// <summary>
        /// Unlike the two methods above, the id here refers to a warning-employee row rather than a
        /// document-employee row.
        /// </summary>
        public int UpdateWarningsEmployeesReaded(string id)
        {
            return dbWarnings.UpdateWarningsEmployeesReaded(id);
        }
        public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
        {
            return dbWarnings.GetWarningsDocumentsEmployees(idWarningsDocuments, idEmployees);
        }
        /// <summary>
        /// Both id lists are single strings and the dates bound the query; all four values go
        /// straight to dbWarnings.
        /// </summary>
        public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbWarnings.GetWarningsDocumentsEmployeesByWarnings(listIdWarnings, listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// dateProofOfLife, dateNextProofOfLife and dateRealProofOfLife are three DateTime
        /// parameters in a row, so a swapped order compiles but stores the wrong dates.
        /// </summary>
        public int AddEmployeesProofOfLife(string idEmployees, DateTime dateProofOfLife, DateTime dateNextProofOfLife,
                                                                DateTime dateRealProofOfLife, string notes, bool valid)
        {
            return dbEmployees.AddEmployeesProofOfLife(idEmployees, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid);
        }
        /// <summary>
        /// Identifies the record by its own id rather than by idEmployees as
        /// AddEmployeesProofOfLife does; the date order rule is the same.
        /// </summary>
        public int UpdateEmployeesProofOfLife(string id, DateTime dateProofOfLife, DateTime dateNextProofOfLife,
                                                                DateTime dateRealProofOfLife, string notes, bool valid)
        {
            return dbEmployees.UpdateEmployeesProofOfLife(id, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid);
        }
        public int DeleteEmployeesProofOfLife(string id)
        {
            return dbEmployees.DeleteEmployeesProofOfLife(id);
        }
        /// <summary>
        /// Overload taking only an employee id; the other overload selects by status, date range
        /// and department list instead.
        /// </summary>
        public DataTable GetEmployeesProofOfLife(string idEmployees)
        {
            return dbEmployees.GetEmployeesProofOfLife(idEmployees);
        }
        /// <summary>
        /// status is an int passed through with no range check; its meaning is defined in
        /// dbEmployees.
        /// </summary>
        public DataTable GetEmployeesProofOfLife(int status, DateTime startDate, DateTime endDate, string listDepartments)
        {
            return dbEmployees.GetEmployeesProofOfLife(status, startDate, endDate, listDepartments);
        }
        /// <summary>
        /// dateNextProofOfLife is the reference date handed to dbEmployees; no window around it is
        /// computed here.
        /// </summary>
        public DataTable GetEmployeesProofOfLifeApprochingDate(DateTime dateNextProofOfLife, string idEmployees)
        {
            return dbEmployees.GetEmployeesProofOfLifeApprochingDate(dateNextProofOfLife, idEmployees);
        }
        public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string listDepartments)
        {
            return dbEmployees.GetEmployeesProofOfLifeTotalByDay(startDate, endDate, listDepartments);
        }
        public DataTable GetEmployeesProofOfLifeByYear(string listDepartments)
        {
            return dbEmployees.GetEmployeesProofOfLifeByYear(listDepartments);
        }
        /// <summary>
        /// groupByDay only switches the grouping inside dbEmployees; the same range and departments
        /// are passed either way.
        /// </summary>
        public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string listDepartments, bool groupByDay)
        {
            return dbEmployees.GetProofOfLifeReportStatistics(startDate, endDate, listDepartments, groupByDay);
        }
        public DataTable GetProofOfLifeReport(DateTime startDate, DateTime endDate, string listDepartments)
        {
            return dbEmployees.GetProofOfLifeReport(startDate, endDate, listDepartments);
        }
        /// <summary>
        /// showNotDone and status are both forwarded, so how they combine is decided in
        /// dbEmployees.
        /// </summary>
        public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int status, string listDepartments, bool showNotDone)
        {
            return dbEmployees.GetProofOfLifeReportEmployees(startDate, endDate, status, listDepartments, showNotDone);
        }
        /// <summary>
        /// Both ids are single strings; dbMoviments receives them unchanged.
        /// </summary>
        public int UpdateMovementsZones(string idMoviments, string idZones)
        {
            return dbMoviments.UpdateMovementsZones(idMoviments, idZones);
        }
        /// <summary>
        /// First of several single-field work-resume updates; each takes the work-resume id and one
        /// new value for dbSchedules.
        /// </summary>
        public int ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
        {
            return dbSchedules.ChangeWorkResumeEfectiveWorkHoursManual(idWorkResume, efectiveWorkHoursManual);
        }
        public int ChangeWorkResumeObservations(string idWorkResume, string observations)
        {
            return dbSchedules.ChangeWorkResumeObservations(idWorkResume, observations);
        }
        /// <summary>
        /// The manual effective-hours value is carried as a DateTime rather than a TimeSpan, so
        /// only what dbSchedules reads from it counts.
        /// </summary>
        public int ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
        {
            return dbSchedules.ChangeWorkResumeEfectiveWorkHoursManualValue(idWorkResume, efectiveWorkHoursManualValue);
        }
        public DataTable GetDriveMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbMoviments.GetDriveMovements(listIdEmployees, startDate, endDate);
        }
        public int ChangeWorkResumeDriveHour(string idWorkResume, bool driveHour)
        {
            return dbSchedules.ChangeWorkResumeDriveHour(idWorkResume, driveHour);
        }
        public int ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
        {
            return dbSchedules.ChangeWorkResumeValidatedForExport(idWorkResume, validatedForExport);
        }
        /// <summary>
        /// The default argument is forwarded as is, so omitting it and passing the same value
        /// explicitly behave identically.
        /// </summary>
        public DataTable GetAllDocumentsType(string listIdDocumentsType = "")
        {
            return dbAuxTables.GetAllDocumentsType(listIdDocumentsType);
        }
        public DataTable GetDocumentsType(string id)
        {
            return dbAuxTables.GetDocumentsType(id);
        }
        public int AddDocumentsType(string name)
        {
            return dbAuxTables.AddDocumentsType(name);
        }
        public int UpdateDocumentsType(string id, string name)
        {
            return dbAuxTables.UpdateDocumentsType(id, name);
        }
        public int DeleteDocumentsType(string id)
        {
            return dbAuxTables.DeleteDocumentsType(id);
        }
        /// <summary>
        /// Returns a string rather than an int like most Add methods here; the value is whatever
        /// dbEmployees.AddEmployeesDocumentsType yields.
        /// </summary>
        public string AddEmployeesDocumentsType(string idEmployees, string idDocumentsType)
        {
            return dbEmployees.AddEmployeesDocumentsType(idEmployees, idDocumentsType);
        }
        public int DeleteEmployeesDocumentsType(string id)
        {
            return dbEmployees.DeleteEmployeesDocumentsType(id);
        }
        public DataTable GetEmployeesDocumentsType(string idEmployees)
        {
            return dbEmployees.GetEmployeesDocumentsType(idEmployees);
        }
        /// <summary>
        /// Returns a string built by dbEmployees, not a DataTable like GetEmployeesDocumentsType
        /// above.
        /// </summary>
        public string GetListOfIdsEmployeesDocumentsType(string idEmployees)
        {
            return dbEmployees.GetListOfIdsEmployeesDocumentsType(idEmployees);
        }
        /// <summary>
        /// Both username and usernameAD are passed together, so updating one alone means resending
        /// the current value of the other.
        /// </summary>
        public int UpdateUserLogin(string idUser, string username, string usernameAD)
        {
            return dbAuxTables.UpdateUserLogin(idUser, username, usernameAD);
        }


        /// <summary>
        /// Like AddEmployeesDocumentsType, returns a string from dbEmployees rather than an int
        /// count.
        /// </summary>
        public string AddEmployeesCostCenter(string idEmployees, string idCostCenter)
        {
            return dbEmployees.AddEmployeesCostCenter(idEmployees, idCostCenter);
        }
        public int DeleteEmployeesCostCenter(string id)
        {
            return dbEmployees.DeleteEmployeesCostCenter(id);
        }
        public DataTable GetEmployeesCostCenter(string idEmployees)
        {
            return dbEmployees.GetEmployeesCostCenter(idEmployees);
        }
        public DataTable GetDeviceMovementsLocation(string idEmployees, DateTime startDate, DateTime endDate)
        {
            return dbMoviments.GetDeviceMovementsLocation(idEmployees, startDate, endDate);
        }
        /// <summary>
        /// id_ScalesServices keeps its underscore name; it is forwarded with the user id to
        /// dbAuxTables.
        /// </summary>
        public int AddUsersScales(string idUser, string id_ScalesServices)
        {
            return dbAuxTables.AddUsersScales(idUser, id_ScalesServices);
        }
        /// <summary>
        /// Takes only a user id, not a single scale id, so the delete is scoped by user in
        /// dbAuxTables.
        /// </summary>
        public int DeleteUsersScales(string idUsers)
        {
            return dbAuxTables.DeleteUsersScales(idUsers);
        }
        public DataTable GetUsersScales(string idUsers)
        {
            return dbAuxTables.GetUsersScales(idUsers);
        }
        public DataTable GetCanteenPlatesByName(string name)
        {
            return dbAuxTables.GetCanteenPlatesByName(name);
        }
        public DataTable GetCanteenMenuByName(string name)
        {
            return dbAuxTables.GetCanteenMenuByName(name);
        }
        /// <summary>
        /// Employee ids come as one string and dates bound the range; the flagging counterpart
        /// takes one id at a time.
        /// </summary>
        public DataTable GetCanteenMenuReservationsToPhc(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbAuxTables.GetCanteenMenuReservationsToPhc(listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// Accepts a single id, so marking several reservations takes one call per id.
        /// </summary>
        public int UpdateCanteenMenuReservationsSendToPhc(string id)
        {
            return dbAuxTables.UpdateCanteenMenuReservationsSendToPhc(id);
        }
        public DataTable GetEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            return dbEmployees.GetEmployeeContingentValuesTravelBreakByDate(idEmployee, date);
        }
        /// <summary>
        /// Same arguments as the previous method but a separate dbEmployees query for the absences
        /// side.
        /// </summary>
        public DataTable GetAbsencesEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            return dbEmployees.GetAbsencesEmployeeContingentValuesTravelBreakByDate(idEmployee, date);
        }
        /// <summary>
        /// Rewrites both dates of one movement row in one call; no start-before-end check is made
        /// here.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsDates(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate)
        {
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsDates(idTaskManagementEmployeesOrMachinesMovements, startDate, endDate);
        }
        public int UpdateTaskManagementNameAndDevice(string idTaskManagement, string name, string nameDevice)
        {
            return dbTaskManagement.UpdateTaskManagementNameAndDevice(idTaskManagement, name, nameDevice);
        }
        /// <summary>
        /// day and daySchedule are both strings, so no numeric range check on day happens at this
        /// level.
        /// </summary>
        public int UpdateMonthSchedulesDay(string idMonthSchedules, string day, string daySchedule)
        {
            return dbSchedules.UpdateMonthSchedulesDay(idMonthSchedules, day, daySchedule);
        }
        public DataTable GetEmployeesMovimentsFromInterval(string listIdEmployees, DateTime start, DateTime end)
        {
            return dbMoviments.GetEmployeesMovimentsFromInterval(listIdEmployees, start, end);
        }
        /// <summary>
        /// Pairs with UpdateMovimentsExported below, which marks by a string of movement ids; the
        /// two are not combined into one step.
        /// </summary>
        public DataTable GetMovementsNotExported(string listIdEmployees)
        {
            return dbMoviments.GetMovementsNotExported(listIdEmployees);
        }
        public int UpdateMovimentsExported(string listIdMoviments)
        {
            return dbMoviments.UpdateMovimentsExported(listIdMoviments);
        }
        public DataTable GetTaskManagementMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbMoviments.GetTaskManagementMovements(listIdEmployees, startDate, endDate);
        }
        public DataTable GetWarningsByEmployee(string idEmployees)
        {
            return dbWarnings.GetWarningsByEmployee(idEmployees);
        }
        /// <summary>
        /// Takes only a date range with no zone filter; any zone grouping comes from dbAuxTables.
        /// </summary>
        public DataTable GetTotalDistinctEntriesByZones(DateTime startDate, DateTime endDate)
        {
            return dbAuxTables.GetTotalDistinctEntriesByZones(startDate, endDate);
        }
        public DataTable GetAllAcessZones()
        {
            return dbAuxTables.GetAllAcessZones();
        }
        public DataTable GetAllAccessZonesDevices(string idAccessZones)
        {
            return dbAuxTables.GetAllAccessZonesDevices(idAccessZones);
        }
        public DataTable GetLastCountPeopleRegisterByDevices(string listIdDevices)
        {
            return dbAuxTables.GetLastCountPeopleRegisterByDevices(listIdDevices);
        }
        public DataTable GetEmailsSentByEmployeesAndDate(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbAuxTables.GetEmailsSentByEmployeesAndDate(listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// Returns dbSchedules' bool directly; CheckIfDayIsLockedToEmployees further down is a
        /// separate check reached through its own method.
        /// </summary>
        public bool CheckIfDayIsLocked(string idEmployees, DateTime date)
        {
            return dbSchedules.CheckIfDayIsLocked(idEmployees, date);
        }
        public DataTable GetAlertsEmailByAlert(string idAlerts)
        {
            return dbAlerts.GetAlertsEmailByAlert(idAlerts);
        }
        /// <summary>
        /// Both defaults are forwarded unchanged, so a call with no arguments sends the same values
        /// as an explicit call with them.
        /// </summary>
        public DataTable GetAllMaterialRequestOptions(string listIdMaterialRequestOptions = "", bool all = true)
        {
            return dbAuxTables.GetAllMaterialRequestOptions(listIdMaterialRequestOptions, all);
        }
        public DataTable GetMaterialRequestOptions(string id)
        {
            return dbAuxTables.GetMaterialRequestOptions(id);
        }
        public int AddMaterialRequestOptions(string name, bool enable)
        {
            return dbAuxTables.AddMaterialRequestOptions(name, enable);
        }
        public int UpdateMaterialRequestOptions(string id, string name, bool enable)
        {
            return dbAuxTables.UpdateMaterialRequestOptions(id, name, enable);
        }
        public int DeleteMaterialRequestOptions(string id)
        {
            return dbAuxTables.DeleteMaterialRequestOptions(id);
        }
        public DataTable GetAllHoursPackageReasonsConfigurations()
        {
            return dbAuxTables.GetAllHoursPackageReasonsConfigurations();
        }
        /// <summary>
        /// numberMinutes is an int taken as given; no sign or upper bound is enforced here.
        /// </summary>
        public int AddHoursPackageReasonsConfigurations(string name, int numberMinutes)
        {
            return dbAuxTables.AddHoursPackageReasonsConfigurations(name, numberMinutes);
        }
        /// <summary>
        /// Changes only the minutes of an existing reason; the name set at creation cannot be
        /// changed through this method.
        /// </summary>
        public int UpdateHoursPackageReasonsConfigurations(string id, int numberMinutes)
        {
            return dbAuxTables.UpdateHoursPackageReasonsConfigurations(id, numberMinutes);
        }
        public int DeleteHoursPackageReasonsConfigurations(string id)
        {
            return dbAuxTables.DeleteHoursPackageReasonsConfigurations(id);
        }
        public DataTable GetEmployeesDependencies(string idEmployeesChild)
        {
            return dbEmployees.GetEmployeesDependencies(idEmployeesChild);
        }
        public DataTable GetTasksInSector(string idSectors)
        {
            return dbTaskManagement.GetTasksInSector(idSectors);
        }
        public DataTable GetEmployeesByTask(string idTaskManagement, string listDepartments, string idEmployees)
        {
            return dbEmployees.GetEmployeesByTask(idTaskManagement, listDepartments, idEmployees);
        }
        /// <summary>
        /// The boolean parameter keeps the name closeclosedToEmployeesStateState; it is the new
        /// state passed to dbSchedules.
        /// </summary>
        public int ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closeclosedToEmployeesStateState)
        {
            return dbSchedules.ChangeWorkResumeClosedToEmployeesState(idWorkResume, closeclosedToEmployeesStateState);
        }
        public bool CheckIfDayIsLockedToEmployees(string idEmployees, DateTime date)
        {
            return dbSchedules.CheckIfDayIsLockedToEmployees(idEmployees, date);
        }
        /// <summary>
        /// Updates every work resume that dbSchedules matches for the employee and date range in
        /// one call, unlike the single-id ChangeWorkResume methods.
        /// </summary>
        public int UpdateWorkResumeClosedToEmployeesStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.UpdateWorkResumeClosedToEmployeesStateByDate(idEmployees, closedState, startDate, endDate);
        }
        /// <summary>
        /// Overload taking a task id list and a date range.
        /// </summary>
        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagementList, DateTime startDate, DateTime endDate)
        {
            return dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idTaskManagementList, startDate, endDate);
        }
        /// <summary>
        /// showApproved and showAll are adjacent bools, so swapping them at a call site compiles
        /// but changes the filter.
        /// </summary>
        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, bool showApproved, bool showAll, DateTime startDate, DateTime endDate)
        {
            return dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idTaskManagement, showApproved, showAll, startDate, endDate);
        }
        /// <summary>
        /// Fifteen parameters with long runs of the same type: six strings, then two dates, a
        /// string, two bools and three DateTime hour values. Argument order must match exactly,
        /// because a misplaced value of the same type is not caught by the compiler.
        /// </summary>
        public int InsertTaskManagementEmployeesOrMachinesMovements(string idTaskManagement,
                                                                    string idEmployees,
                                                                    string idMachines,
                                                                    string idSectors,
                                                                    string idEmployeesThatStarted,
                                                                    string idEmployeesThatFinished,
                                                                    DateTime startDate,
                                                                    DateTime endDate,
                                                                    string done,
                                                                    bool onBreak,
                                                                    bool approved,
                                                                    DateTime extraHours,
                                                                    DateTime breakHours,
                                                                    DateTime driveHours,
                                                                    string observations)
        {

            // Forwards the arguments in declaration order and returns dbTaskManagement's int.
            return dbTaskManagement.InsertTaskManagementEmployeesOrMachinesMovements(idTaskManagement,
                idEmployees, idMachines, idSectors, idEmployeesThatStarted, idEmployeesThatFinished,
                startDate, endDate, done, onBreak, approved, extraHours, breakHours, driveHours, observations);
        }
        public DataTable GetAllExceptionType()
        {
            return dbAuxTables.GetAllExceptionType();
        }
        public DataTable GetTaskManagementSectorsValidation(bool showApproved, bool showAll)
        {
            return dbTaskManagement.GetTaskManagementSectorsValidation(showApproved, showAll);
        }
        /// <summary>
        /// normalHours is a DateTime, matching how extraHours, breakHours and driveHours are
        /// carried in the insert and validation methods.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(string idTaskManagementEmployeesOrMachinesMovements, DateTime normalHours)
        {
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(idTaskManagementEmployeesOrMachinesMovements, normalHours);
        }
        /// <summary>
        /// Updates dates, all four hour values, observations and approval of one movement in a
        /// single call, whereas the methods above each change one field.
        /// </summary>
        public int UpdateTaskManagementEmployeesOrMachinesMovementsValidation(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate
                                                                                 , DateTime endDate, DateTime normalHours
                                                                                 , DateTime extraHours, DateTime breakHours
                                                                                 , DateTime driveHours, string observations, bool approved)
        {
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsValidation(idTaskManagementEmployeesOrMachinesMovements, startDate, endDate, normalHours, extraHours, breakHours, driveHours, observations, approved);
        }
        public DataTable GetEmployeeScheduleFromInterval(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetEmployeeScheduleFromInterval(idEmployee, startDate, endDate);
        }
        public DataTable GetSchedulesChanges(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetSchedulesChanges(listIdEmployees, startDate, endDate);
        }
        public DataTable GetEmployeesServiceScale(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetEmployeesServiceScale(listIdEmployees, startDate, endDate);
        }
        public DataTable GetAllEmployeesAbsences(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
        {
            return dbEmployees.GetAllEmployeesAbsences(listIdEmployees, startDate, endDate, onlyApproved);
        }
        public DataTable GetAllEmployeesVacations(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetAllEmployeesVacations(listIdEmployees, startDate, endDate);
        }
        public DataTable GetAllEmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetAllEmployeesMovements(listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// Clears exceptions through dbMoviments, while DeleteAllEmployeesSystemFaults below takes
        /// the same arguments but goes to dbEmployees.
        /// </summary>
        public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbMoviments.DeleteExceptions(listIdEmployees, startDate, endDate);
        }
        public int DeleteAllEmployeesSystemFaults(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.DeleteAllEmployeesSystemFaults(listIdEmployees, startDate, endDate);
        }
        /// <summary>
        /// name, description, code and abbreviation are four strings in a row, so argument order at
        /// the call site matters.
        /// </summary>
        public int UpdateReasonsCode(string idReasons, string name, string description, string code, string abbreviation)
        {
            return dbAuxTables.UpdateReasonsCode(idReasons, name, description, code, abbreviation);
        }
        /// <summary>
        /// Wraps dbEmployees.getEmployee in a typed result, returning a mapped EmployeeDto or null.
        /// </summary>
        public EmployeeDto GetEmployeeDto(string idEmployees)
        {
            // The second argument is always false from this method; other values are not reachable
            // through GetEmployeeDto.
            DataTable dt = dbEmployees.getEmployee(idEmployees, false);
            // The null test comes first so that a null table short-circuits before Rows is read,
            // avoiding a NullReferenceException.
            if(dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is mapped; if the query returned three rows, rows 1 and 2 are
                // ignored.
                return SharedUtils.MapDataRowToObject<EmployeeDto>(dt.Rows[0]);
            }
            // Null stands for both a null table and an empty one, so callers cannot tell these
            // cases apart.
            return null;
        }

        /// <summary>
        /// Same pattern as GetEmployeeDto: first row of dbSchedules.GetSchedule mapped to
        /// SchedulesDto, otherwise null.
        /// </summary>
        public SchedulesDto GetScheduleDto(string idSchedules)
        {
            DataTable dt = dbSchedules.GetSchedule(idSchedules);
            if(dt != null && dt.Rows.Count > 0)
            {
                return SharedUtils.MapDataRowToObject<SchedulesDto>(dt.Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Runs the same dbEmployees query as GetAllEmployeesMovements and maps every row, not just
        /// the first, into MovementDto.
        /// </summary>
        public List<MovementDto> GetAllEmployeesMovementsDto(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            DataTable dt = dbEmployees.GetAllEmployeesMovements(listIdEmployees, startDate, endDate);
            if (dt != null && dt.Rows.Count > 0)
            {
                return SharedUtils.MapDataTableToList<MovementDto>(dt);
            }
            // Returns null rather than an empty list when there are no rows, so callers must
            // null-check before iterating.
            return null;
        }
    }
}
