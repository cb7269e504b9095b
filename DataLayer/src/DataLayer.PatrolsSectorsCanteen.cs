/*
 * Forwards data-access requests for patrols, sectors and task movements, canteen menus and plates,
 * material requests, SMS alerts, work summaries and several lookup tables to the store objects
 * held in the fields dbAuxTables, dbTaskManagement, dbMoviments, dbSchedules, dbScalesServices,
 * dbCostCenter, dbEmployees and dbAlerts. Each method hands its arguments on unchanged, in the
 * same order, to one method of one store. It returns that result as is, or nothing for the void
 * methods. Five methods receive a DataSet and return only its first table through a
 * null-conditional access. This code keeps no state of its own beyond those fields, checks no
 * argument and imposes no order between calls, so any validation, ordering or grouping of related
 * calls is up to the caller.
 */
using Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Get employees moviments without work code on interval
        /// </summary>
        public DataTable GetEmployeesMovimentsWithoutWorkCodeFrominterval(string listIdEmployees, DateTime start, DateTime end, bool accessMoviments = false)
        {
            // The store returns a DataSet here, not a DataTable, and ?.Tables[0] unwraps it. A
            // null DataSet gives null instead of an exception. If the DataSet holds two tables,
            // only the first reaches the caller. A DataSet with no tables makes the indexer throw.
            // When accessMoviments is omitted, false is forwarded.
            return dbMoviments.GetEmployeesMovimentsWithoutWorkCodeFrominterval(listIdEmployees, start, end, accessMoviments)?.Tables[0];
        }

        /// <summary>
        /// Retorna os PatrolPoints
        /// </summary>
        /// <param name="idPatrolPoints">Se vazio, traz todos os registos. Caso contrário, traz apenas o registo do Id</param>
        /// <returns>1 linha por registo</returns>
        public DataTable GetPatrolPoints(string idPatrolPoints)
        {
            // The id string is passed through untouched, including an empty string, so the
            // all-records versus single-record choice described above is made entirely by
            // dbAuxTables.
            return dbAuxTables.GetPatrolPoints(idPatrolPoints);
        }
        /// <summary>
        /// Adiciona PatrolPoints
        /// </summary>
        /// <param name="name">Nome do PatrolPoints</param>
        /// <param name="card">Cartão do PatrolPoints</param>
        /// <returns>0 = Erro desconhecido; 1 = Sucesso; 2 = Nome já existe; 3 = Cartão já existe</returns>
        public int AddPatrolPoints(string name, string card)
        {
            // The int status code comes straight from dbAuxTables with no translation. Callers
            // must compare against the documented codes themselves, because nothing here turns a
            // failure into an exception.
            return dbAuxTables.AddPatrolPoints(name, card);
        }
        /// <summary>
        /// Altera PatrolPoints
        /// </summary>
        /// <param name="idPatrolPoints">Id PatrolPoints</param>
        /// <param name="name">Nome do PatrolPoints</param>
        /// <param name="card">Cartão do PatrolPoints</param>
        /// <returns>0 = Erro desconhecido; 1 = Sucesso; 2 = Nome já existe; 3 = Cartão já existe</returns>
        public int ChangePatrolPoints(string idPatrolPoints, string name, string card)
        {
            // Name and card are forwarded exactly as given, with no trimming or empty check, so
            // any duplicate detection behind codes 2 and 3 happens in dbAuxTables.
            return dbAuxTables.ChangePatrolPoints(idPatrolPoints, name, card);
        }
        /// <summary>
        /// Remove PatrolPoints
        /// </summary>
        /// <param name="idPatrolPoints">Id do PatrolPoints (Id;Name)</param>
        /// <returns>Number of rows affected</returns>
        public int DeletePatrolPoints(string idPatrolPoints)
        {
            // The result is the affected-row count from dbAuxTables. A value of 0 means nothing
            // matched the id, not an error code, unlike the Add and Change methods above.
            return dbAuxTables.DeletePatrolPoints(idPatrolPoints);
        }


        /// <summary>
        /// Retorna os PatrolEvents
        /// </summary>
        /// <param name="idPatrolEvents">Se vazio, traz todos os registos. Caso contrário, traz apenas o registo do Id</param>
        /// <returns>1 tabela: 1 linha por registo</returns>
        public DataTable GetPatrolEvents(string idPatrolEvents)
        {
            // Same pattern as GetPatrolPoints, but aimed at the events table. The id string is
            // forwarded unchanged.
            return dbAuxTables.GetPatrolEvents(idPatrolEvents);
        }
        /// <summary>
        /// Adiciona PatrolEvents
        /// </summary>
        /// <param name="name">Nome do PatrolEvents</param>
        /// <param name="card">Cartão do PatrolEvents</param>
        /// <returns>0 = Erro desconhecido; 1 = Sucesso; 2 = Nome já existe; 3 = Cartão já existe</returns>
        public int AddPatrolEvents(string name, string card)
        {
            // Mirrors AddPatrolPoints argument for argument. Both strings go to dbAuxTables as
            // given and its int code is returned without mapping.
            return dbAuxTables.AddPatrolEvents(name, card);
        }
        /// <summary>
        /// Altera PatrolEvents
        /// </summary>
        /// <param name="idPatrolEvents">Id PatrolEvents</param>
        /// <param name="name">Nome do PatrolEvents</param>
        /// <param name="card">Cartão do PatrolEvents</param>
        /// <returns>0 = Erro desconhecido; 1 = Sucesso; 2 = Nome já existe; 3 = Cartão já existe</returns>
        public int ChangePatrolEvents(string idPatrolEvents, string name, string card)
        {
            // Three strings are passed positionally: id, name, card. Swapping any two still
            // compiles, so argument order at call sites is the only guard.
            return dbAuxTables.ChangePatrolEvents(idPatrolEvents, name, card);
        }
        /// <summary>
        /// Remove PatrolEvents
        /// </summary>
        /// <param name="idPatrolEvents">Id do PatrolEvents (Id;Name)</param>
        /// <returns>Number of rows affected</returns>
        public int DeletePatrolEvents(string idPatrolEvents)
        {
            // Returns the row count from dbAuxTables, so a 0 here means no row was removed for
            // that id.
            return dbAuxTables.DeletePatrolEvents(idPatrolEvents);
        }


        /// <summary>
        /// Retorna os PatrolRoute
        /// </summary>
        /// <param name="idPatrolRoute">Se vazio, traz todos os registos. Caso contrário, traz apenas o registo do Id</param>
        /// <returns>1 tabela: 1 linha por registo</returns>
        public DataTable GetPatrolRoute(string idPatrolRoute)
        {
            // Returns the single DataTable from dbAuxTables directly, with no DataSet unwrapping,
            // unlike the movement queries in this class.
            return dbAuxTables.GetPatrolRoute(idPatrolRoute);
        }
        /// <summary>
        /// Adiciona PatrolRoute
        /// </summary>
        /// <param name="name">Nome do PatrolRoute</param>
        /// <returns>-1 = Erro desconhecido; >0 Sucess Id: Id do PatrolRoute criado; 0 = Nome já existe; </returns>
        public string AddPatrolRoute(string name)
        {
            // Unlike the other Add methods here, this returns a string. To use the documented
            // codes, callers must parse it. For example, "0" means the name exists, while "42"
            // would be the new route's id.
            return dbAuxTables.AddPatrolRoute(name);
        }
        /// <summary>
        /// Altera PatrolRoute
        /// </summary>
        /// <param name="idPatrolRoute">Id do PatrolRoute</param>
        /// <param name="name">Nome do PatrolRoute</param>
        /// <returns>-1 = Erro desconhecido; 1 = Sucesso; 2 = Nome já existe; </returns>
        public int ChangePatrolRoute(string idPatrolRoute, string name)
        {
            // The int code is returned as dbAuxTables gives it. Its documented error value is -1
            // rather than the 0 used by the PatrolPoints and PatrolEvents change methods.
            return dbAuxTables.ChangePatrolRoute(idPatrolRoute, name);
        }
        /// <summary>
        /// Remove PatrolRoute
        /// </summary>
        /// <param name="idPatrolRoute">Id do PatrolRoute (Id;Name)</param>
        /// <returns>Number of rows affected</returns>
        public int DeletePatrolRoute(string idPatrolRoute)
        {
            // Forwards only the route id. Nothing here removes that route's point or event links;
            // DeletePatrolRoutePointsByPatrolRoute and DeletePatrolRouteEventsByPatrolRoute are
            // separate calls.
            return dbAuxTables.DeletePatrolRoute(idPatrolRoute);
        }




        /// <summary>
        /// Retorna PatrolRoutePoints
        /// </summary>
        public DataTable GetPatrolRoutePoints(string idPatrolRoute)
        {
            // Keyed by the route id, so the returned table relates to one route. Compare
            // GetPatrolRoutePointsByIdPoint, which looks up from the point side.
            return dbAuxTables.GetPatrolRoutePoints(idPatrolRoute);
        }
        /// <summary>
        /// Adiciona PatrolRoutePoints
        /// </summary>
        /// <returns>1 = Sucesso, >1 = Sucesso;  0 = Erro</returns>
        public int AddPatrolRoutePoints(string idPatrolRoute, string idPatrolPoints)
        {
            // Takes the route id first and the point id second. Both are strings, so reversing
            // them compiles but sends the wrong keys to dbAuxTables.
            return dbAuxTables.AddPatrolRoutePoints(idPatrolRoute, idPatrolPoints);
        }
        /// <summary>
        /// Remove PatrolRoutePoints
        /// </summary>
        /// <returns>1 = Sucesso, >1 = Sucesso;  0 = Erro</returns>
        public int DeletePatrolRoutePoints(string idPatrolRoutePoints)
        {
            // Takes an idPatrolRoutePoints value, which is a different key from the route id taken
            // by the ...ByPatrolRoute variant below.
            return dbAuxTables.DeletePatrolRoutePoints(idPatrolRoutePoints);
        }
        /// <summary>
        /// Takes the route id rather than an idPatrolRoutePoints value. The int from dbAuxTables is
        /// returned unchanged.
        /// </summary>
        public int DeletePatrolRoutePointsByPatrolRoute(string idPatrolRoute)
        {
            // Forwards the route id unchanged to the route-keyed delete in dbAuxTables.
            return dbAuxTables.DeletePatrolRoutePointsByPatrolRoute(idPatrolRoute);
        }



        /// <summary>
        /// Retorna PatrolRouteEvents
        /// </summary>
        public DataTable GetPatrolRouteEvents(string idPatrolRoute)
        {
            // Events counterpart of GetPatrolRoutePoints, also keyed by the route id and returning
            // the DataTable from dbAuxTables as is.
            return dbAuxTables.GetPatrolRouteEvents(idPatrolRoute);
        }
        /// <summary>
        /// Adiciona PatrolRouteEvents
        /// </summary>
        /// <returns>1 = Sucesso, >1 = Sucesso;  0 = Erro</returns>
        public int AddPatrolRouteEvents(string idPatrolRoute, string idPatrolEvents)
        {
            // Route id comes first and event id second, matching the order in
            // AddPatrolRoutePoints.
            return dbAuxTables.AddPatrolRouteEvents(idPatrolRoute, idPatrolEvents);
        }
        /// <summary>
        /// Remove PatrolRouteEvents
        /// </summary>
        /// <returns>1 = Sucesso, >1 = Sucesso;  0 = Erro</returns>
        public int DeletePatrolRouteEvents(string idPatrolRouteEvents)
        {
            // Takes the id of the route-event row, not the route id. Use
            // DeletePatrolRouteEventsByPatrolRoute to address links by route.
            return dbAuxTables.DeletePatrolRouteEvents(idPatrolRouteEvents);
        }
        /// <summary>
        /// Route-keyed counterpart of DeletePatrolRouteEvents. It returns the int from dbAuxTables
        /// as is.
        /// </summary>
        public int DeletePatrolRouteEventsByPatrolRoute(string idPatrolRoute)
        {
            return dbAuxTables.DeletePatrolRouteEventsByPatrolRoute(idPatrolRoute);
        }



        /// <summary>
        /// Returns the DataTable from dbAuxTables and acts on nothing itself. AddPatrolLogs does
        /// not call this method, so any duplicate check before logging must be done by the caller.
        /// </summary>
        public DataTable CheckDuplicatePatrolLogs(string idEmployees, DateTime date)
        {
            return dbAuxTables.CheckDuplicatePatrolLogs(idEmployees, date);
        }

        /// <summary>
        /// Forwards, in order, the employee, point, event and route ids and then the date. All four
        /// ids are strings, so only argument order at call sites keeps them apart.
        /// </summary>
        public int AddPatrolLogs(string idEmployees, string idPatrolPoints, string idPatrolEvents, string idPatrolRoute, DateTime date)
        {
            return dbAuxTables.AddPatrolLogs(idEmployees, idPatrolPoints, idPatrolEvents, idPatrolRoute, date);
        }

        /// <summary>
        /// Looks up route-point rows from the point side. This allows checking which routes use a
        /// point, for example before DeletePatrolPoints, although nothing here performs that check.
        /// </summary>
        public DataTable GetPatrolRoutePointsByIdPoint(string idPatrolPoints)
        {
            return dbAuxTables.GetPatrolRoutePointsByIdPoint(idPatrolPoints);
        }

        /// <summary>
        /// Event-side counterpart of GetPatrolRoutePointsByIdPoint. The event id is forwarded to
        /// dbAuxTables unchanged.
        /// </summary>
        public DataTable GetPatrolRouteEventsByIdEvent(string idPatrolEvents)
        {
            return dbAuxTables.GetPatrolRouteEventsByIdEvent(idPatrolEvents);
        }

        /// <summary>
        /// The employee list arrives as one string and is forwarded untouched. Its separator and
        /// format are whatever dbAuxTables accepts.
        /// </summary>
        public DataTable GetPatrolLogs(string listIdEmployees)
        {
            return dbAuxTables.GetPatrolLogs(listIdEmployees);
        }






        /// <summary>
        /// Returns a string from dbAuxTables rather than an int, and passes it back unchanged to
        /// the caller.
        /// </summary>
        public string AddUsersPasswordRequestChange(string idUsers)
        {
            return dbAuxTables.AddUsersPasswordRequestChange(idUsers);
        }

        /// <summary>
        /// Keyed by idUsersPasswordRequestChange, not by the user id that
        /// AddUsersPasswordRequestChange takes. The passwordChanged flag is forwarded as given.
        /// </summary>
        public int UpdateUsersPasswordRequestChange(string idUsersPasswordRequestChange, bool passwordChanged)
        {
            return dbAuxTables.UpdateUsersPasswordRequestChange(idUsersPasswordRequestChange, passwordChanged);
        }

        /// <summary>
        /// Uses the same request-row key as UpdateUsersPasswordRequestChange and returns the
        /// DataTable from dbAuxTables directly.
        /// </summary>
        public DataTable GetUsersPasswordRequestChange(string idUsersPasswordRequestChange)
        {
            return dbAuxTables.GetUsersPasswordRequestChange(idUsersPasswordRequestChange);
        }

        /// <summary>
        /// Takes only the cloud-service id. Unlike AddCloudServiceEmployees, no employee id is
        /// passed, so the call is not limited to one employee pairing.
        /// </summary>
        public int DeleteCloudServiceEmployees(string idCloudService)
        {
            return dbAuxTables.DeleteCloudServiceEmployees(idCloudService);
        }

        /// <summary>
        /// The employee id comes first and the cloud-service id second. That is the reverse of the
        /// order used by the sector-machine and user-sector adders in this class.
        /// </summary>
        public int AddCloudServiceEmployees(string idEmployee, string idCloudService)
        {
            return dbAuxTables.AddCloudServiceEmployees(idEmployee, idCloudService);
        }

        /// <summary>
        /// Returns the DataTable from dbAuxTables for the given cloud-service id, forwarded
        /// unchanged.
        /// </summary>
        public DataTable GetCloudServiceEmployees(string idCloudService)
        {
            return dbAuxTables.GetCloudServiceEmployees(idCloudService);
        }

        /// <summary>
        /// Forwards the cloud-service id to dbAuxTables and returns its DataTable.
        /// </summary>
        public DataTable GetCloudServiceTask(string idCloudService)
        {
            return dbAuxTables.GetCloudServiceTask(idCloudService);
        }

        /// <summary>
        /// Name-based lookup. The name string is passed through without trimming or case changes.
        /// </summary>
        public DataTable GetCloudServiceTaskByName(string name)
        {
            return dbAuxTables.GetCloudServiceTaskByName(name);
        }

        /// <summary>
        /// Goes to dbTaskManagement rather than dbAuxTables. Both the id string and the int number
        /// are forwarded, and this code attaches no meaning to either.
        /// </summary>
        public DataTable GetSectors(string idSectors, int number)
        {
            return dbTaskManagement.GetSectors(idSectors, number);
        }

        /// <summary>
        /// Looks sectors up by code string via dbTaskManagement and returns the table as is.
        /// </summary>
        public DataTable GetSectorsByCode(string code)
        {
            return dbTaskManagement.GetSectorsByCode(code);
        }

        /// <summary>
        /// Returns the machines linked to a sector as the DataTable from dbTaskManagement. Compare
        /// GetMachinesNotInSectors for the complementary query.
        /// </summary>
        public DataTable GetSectorsMachines(string idSectors)
        {
            return dbTaskManagement.GetSectorsMachines(idSectors);
        }

        /// <summary>
        /// A single call covers both insert and update. This method branches on nothing, and the
        /// string result from dbTaskManagement is passed back unchanged.
        /// </summary>
        public string AddOrUpdateSectors(string idSectors, int number, string name, bool active, bool lastSector, string codeEticadata)
        {
            return dbTaskManagement.AddOrUpdateSectors(idSectors, number, name, active, lastSector, codeEticadata);
        }

        /// <summary>
        /// Changes only the active flag for the given sector id. The int from dbTaskManagement is
        /// returned without interpretation.
        /// </summary>
        public int UpdateSectorsActiveState(string idSectors, bool active)
        {
            return dbTaskManagement.UpdateSectorsActiveState(idSectors, active);
        }

        /// <summary>
        /// Sector id comes first and machine id second, so each call passes one pair.
        /// </summary>
        public int AddSectorsMachines(string idSectors, string idMachines)
        {
            return dbTaskManagement.AddSectorsMachines(idSectors, idMachines);
        }

        /// <summary>
        /// Takes only the sector id, with no machine id. Unlike AddSectorsMachines, it is not
        /// limited to a single sector-machine pair.
        /// </summary>
        public int DeleteSectorsMachines(string idSectors)
        {
            return dbTaskManagement.DeleteSectorsMachines(idSectors);
        }

        /// <summary>
        /// Forwards four strings in the order app, version, hardwareID, ip. Since all are strings,
        /// their order at call sites must match.
        /// </summary>
        public int UpdateAppsVersion(string app, string version, string hardwareID, string ip)
        {
            return dbAuxTables.UpdateAppsVersion(app, version, hardwareID, ip);
        }

        /// <summary>
        /// Returns the dbAuxTables DataTable for the given app string.
        /// </summary>
        public DataTable GetAppsVersion(string app)
        {
            return dbAuxTables.GetAppsVersion(app);
        }

        public DataTable GetMachinesNotInSectors(string idSectors)
        {
            // Second of the DataSet-unwrapping methods. A null DataSet becomes null, and only the
            // first table is returned.
            return dbTaskManagement.GetMachinesNotInSectors(idSectors)?.Tables[0];
        }

        public DataTable GetMovimentsFromIntervalByCreatedAt(List<string> idEmpl, DateTime start, DateTime end)
        {
            // This takes a List<string> of employee ids, whereas most queries here take a single
            // list string. The list reference is handed to dbMoviments as is.
            return dbMoviments.GetMovimentsFromIntervalByCreatedAt(idEmpl, start, end);
        }

        public DataTable GetSectorsDependent(string idSectors)
        {
            // Returns the dependent-sector DataTable from dbTaskManagement for one sector id.
            return dbTaskManagement.GetSectorsDependent(idSectors);
        }

        public int AddSectorsDependent(string idSectorsMain, string idSectorsSecondary)
        {
            // The main sector id comes first and the secondary one second. Reversing them still
            // compiles but records the dependency the other way round.
            return dbTaskManagement.AddSectorsDependent(idSectorsMain, idSectorsSecondary);
        }

        public int DeleteSectorsDependent(string idSectors)
        {
            // Takes a single sector id, with no main/secondary pair, and forwards it to
            // dbTaskManagement.
            return dbTaskManagement.DeleteSectorsDependent(idSectors);
        }

        public DataTable GetSectorsNotDependent(string idSectors)
        {
            // Complement of GetSectorsDependent for the same sector id, returning the DataTable
            // from dbTaskManagement directly.
            return dbTaskManagement.GetSectorsNotDependent(idSectors);
        }

        public int AddUsersReasons(string idUser, string idReasons)
        {
            // User id comes first and reason id second, and both go to dbAuxTables.
            return dbAuxTables.AddUsersReasons(idUser, idReasons);
        }

        public int DeleteUsersReasons(string idUsers)
        {
            // Takes only the user id, so it is not limited to one user-reason pair.
            return dbAuxTables.DeleteUsersReasons(idUsers);
        }

        public DataTable GetUsersReasons(string idUsers)
        {
            // Returns the DataTable from dbAuxTables directly. By contrast, GetUsersSectors
            // unwraps a DataSet.
            return dbAuxTables.GetUsersReasons(idUsers);
        }

        public int AddTaskManagementSectors(string idTaskManagement, string idSectors, int orderSectors, bool done, bool isAvailable)
        {
            // Forwards the task and sector ids, the int orderSectors position and the done and
            // isAvailable flags. No check is made on the order value, such as for duplicates or
            // negatives.
            return dbTaskManagement.AddTaskManagementSectors(idTaskManagement, idSectors, orderSectors, done, isAvailable);
        }

        public DataTable GetTaskManagementSectors(string idTaskManagement)
        {
            // Returns the sector rows of one task from dbTaskManagement. See
            // GetTaskManagementSectorsDetails for the variant that takes a list of tasks.
            return dbTaskManagement.GetTaskManagementSectors(idTaskManagement);
        }

        public DataTable GetLastTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, DateTime date)
        {
            // Forwards the task id and the date unchanged. Any date filtering happens in
            // dbTaskManagement.
            return dbTaskManagement.GetLastTaskManagementEmployeesOrMachinesMovements(idTaskManagement, date);
        }

        public int UpdateTaskManagementSendedEticadata(string idTaskManagement, bool sendedEticadata)
        {
            // Sets the sendedEticadata flag for one task id. The int from dbTaskManagement is
            // returned as is.
            return dbTaskManagement.UpdateTaskManagementSendedEticadata(idTaskManagement, sendedEticadata);
        }

        public DataTable GetTaskEmployeesCost(string idTaskManagement, string idEmployees)
        {
            // Both the task id and the employee id string are forwarded to dbTaskManagement.
            return dbTaskManagement.GetTaskEmployeesCost(idTaskManagement, idEmployees);
        }

        public DataTable GetTaskMachinesCost(string idTaskManagement)
        {
            // Machine-cost counterpart of GetTaskEmployeesCost. It takes only the task id and no
            // employee filter.
            return dbTaskManagement.GetTaskMachinesCost(idTaskManagement);
        }

        public DataTable GetTaskDetailsWithSectors(string listIdTaskManagement, DateTime startDate, DateTime endDate)
        {
            // The task ids arrive as one list string, with a start and end date. All three are
            // passed unchanged to dbTaskManagement.
            return dbTaskManagement.GetTaskDetailsWithSectors(listIdTaskManagement, startDate, endDate);
        }

        public DataTable GetEmployeeSector(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            // Same shape as GetMachinesSector: a list string plus a date range, forwarded to
            // dbTaskManagement.
            return dbTaskManagement.GetEmployeeSector(listIdEmployees, startDate, endDate);
        }

        public DataTable GetMachinesSector(string listIdMachines, DateTime startDate, DateTime endDate)
        {
            // Forwards the machine list string and the date range unchanged.
            return dbTaskManagement.GetMachinesSector(listIdMachines, startDate, endDate);
        }

        public DataTable GetSectorTime(string listIdSectors, DateTime startDate, DateTime endDate, bool justNotCompleted)
        {
            // The justNotCompleted flag is forwarded as given, together with the sector list
            // string and the date range.
            return dbTaskManagement.GetSectorTime(listIdSectors, startDate, endDate, justNotCompleted);
        }

        public int UpdateTaskManagementActive(string idTaskManagement, bool active)
        {
            // Toggles the active flag of one task and returns the int from dbTaskManagement.
            return dbTaskManagement.UpdateTaskManagementActive(idTaskManagement, active);
        }

        public DataTable GetTaskManagementUpdatedInLastSector(DateTime date)
        {
            // A single date is forwarded to dbTaskManagement, and its DataTable is returned
            // unchanged.
            return dbTaskManagement.GetTaskManagementUpdatedInLastSector(date);
        }

        public DataTable GetTimeZonesOfEmployeeForDate(string idEmployees, DateTime date)
        {
            // Goes to dbSchedules with one employee id and one date, and returns its DataTable.
            return dbSchedules.GetTimeZonesOfEmployeeForDate(idEmployees, date);
        }

        public int GetNumberOfHoursCompensation(string idScalesServices, string idEmployees, DateTime startDate, DateTime endDate)
        {
            // The int count from dbScalesServices is returned directly. The scale-service id comes
            // before the employee id.
            return dbScalesServices.GetNumberOfHoursCompensation(idScalesServices, idEmployees, startDate, endDate);
        }

        public int UpdateScalesServicesObservations(string id_ScalesServices, string observations)
        {
            // Writes the observations string for one scale-service id. The text is forwarded
            // without length or null checks.
            return dbScalesServices.UpdateScalesServicesObservations(id_ScalesServices, observations);
        }

        public DataTable GetCostCenterByName(string name)
        {
            // Cost-center lookup by name via dbCostCenter. See GetCostCenterByCode for the
            // code-based variant.
            return dbCostCenter.GetCostCenterByName(name);
        }

        public DataTable GetProfileByName(string name)
        {
            // Looks a profile up by name string through dbAuxTables.
            return dbAuxTables.GetProfileByName(name);
        }

        public DataTable GetLastMovimentsExclusiveOfTaskdevices(int numberOfMovs, DateTime startDate, DateTime endDate)
        {
            // DataSet-unwrapping method. numberOfMovs and the date range go to dbMoviments, and
            // only the first table of the result is returned, or null if the DataSet is null.
            return dbMoviments.GetLastMovimentsExclusiveOfTaskdevices(numberOfMovs, startDate, endDate)?.Tables[0];
        }

        public int GetMaxEmployeeSuperior()
        {
            // Takes no arguments and returns the int from dbEmployees unchanged.
            return dbEmployees.GetMaxEmployeeSuperior();
        }

        public void AddEmployeesQRCode(string text, byte[] picture, string idEmployee)
        {
            // Void method, so no status or id comes back; a failure can only reach the caller as
            // an exception. The text comes first, the picture bytes second and the employee id
            // last.
            dbEmployees.AddEmployeesQRCode(text, picture, idEmployee);
        }

        public void DeleteMaterialRequestFiles(string idEmployee)
        {
            // Void method, so the caller gets no count of removed files.
            dbAuxTables.DeleteMaterialRequestFiles(idEmployee);
        }

        public void AddMaterialRequestFiles(string fileName, byte[] fileBytes, string idMaterialRequest)
        {
            // Void method that forwards the file name, the raw bytes and the material-request id
            // in that order.
            dbAuxTables.AddMaterialRequestFiles(fileName, fileBytes, idMaterialRequest);
        }



        public string AddMaterialRequest(string idEmployees, string description, int status, string files, string idMaterialRequestOptions, string size, string quantity)
        {
            // Returns a string from dbAuxTables. The files argument here is a string, separate
            // from the byte uploads made through AddMaterialRequestFiles.
            return dbAuxTables.AddMaterialRequest(idEmployees, description, status, files, idMaterialRequestOptions, size, quantity);
        }

        /// <summary>
        /// Altera MaterialRequest
        /// </summary>
        /// <param name="idMaterialRequest">Id MaterialRequest</param>
        /// <param name="idEmployees">Colaborador que fez o pedido</param>
        /// <param name="description">Descrição do pedido de produção</param>
        /// <param name="status">Estado do pedido de produção: 0 = Aberto; 1 = Em Curso; 2 = Concluido; -1 = Cancelado; 3 = A aguardar aprovação</param>
        /// <param name="idMaterialRequestOptions">Id opção do pedito de produção</param>
        /// <param name="size">tamenho do produto</param>
        /// <param name="quantity">quantidade</param>
        /// <returns>1 = Sucesso; 0 = Erro desconhecido</returns>
        public int UpdateMaterialRequest(string idMaterialRequest, string idEmployees, string description, int status, string files, string idMaterialRequestOptions, string size, string quantity)
        {
            // Forwards all eight arguments, including the status int, without validating it
            // against the documented range.
            return dbAuxTables.UpdateMaterialRequest(idMaterialRequest, idEmployees, description, status, files, idMaterialRequestOptions, size, quantity);
        }

        /// <summary>
        /// Altera estado MaterialRequest
        /// </summary>
        /// <param name="idMaterialRequest">Id MaterialRequest</param>
        /// <param name="status">Estado do pedido de produção: 0 = Aberto; 1 = Em Curso; 2 = Concluido; -1 = Cancelado; 3 = A aguardar confirmação do responsável</param>
        /// <returns>1 = Sucesso; 0 = Erro desconhecido</returns>
        public int UpdateMaterialRequestStatus(string idMaterialRequest, int status)
        {
            // Changes only the status of one request. Other fields are left to
            // UpdateMaterialRequest.
            return dbAuxTables.UpdateMaterialRequestStatus(idMaterialRequest, status);
        }

        /// <summary>
        /// Retorna os MaterialRequest
        /// </summary>
        /// <param name="idMaterialRequest">Se vazio, traz todos os registos. Caso contrário, traz apenas o registo do Id</param>
        /// <returns>1 linha por registo</returns>
        public DataTable GetMaterialRequest(string idMaterialRequest)
        {
            // The id string, empty or not, is forwarded unchanged to dbAuxTables.
            return dbAuxTables.GetMaterialRequest(idMaterialRequest);
        }

        /// <summary>
        /// Retorna os MaterialRequest com All
        /// </summary>
        /// <returns>1 linha por registo</returns>
        public DataTable GetMaterialRequestAll()
        {
            // Takes no filter argument and returns the dbAuxTables DataTable directly.
            return dbAuxTables.GetMaterialRequestAll();
        }

    
        /// <summary>
        /// Retorna os MaterialRequest filtrado por Empregados
        /// </summary>
        /// <param name="listEmployees">Lista de utilizadores</param>
        /// <param name="startDate">Data inicio</param>
        /// <param name="endDate">Data fim</param>
        /// <param name="option">se option = 0 (ToConfirm) ou 1 (Confirmed)</param>
        /// <returns>1 linha por registo</returns>
        public DataTable GetMaterialRequestByEmployees(string listEmployees, DateTime startDate, DateTime endDate, int option)
        {
            // The option int is forwarded unchecked, so a value outside the documented pair still
            // reaches dbAuxTables.
            return dbAuxTables.GetMaterialRequestByEmployees(listEmployees, startDate, endDate, option);
        }

        /// <summary>
        /// Retorna os MaterialRequestFiles
        /// </summary>
        /// <returns>1 linha por registo</returns>
        public DataTable GetMaterialRequestFiles(string idMaterialRequest)
        {
            // Returns the file rows for one material request. This is the read side of
            // AddMaterialRequestFiles.
            return dbAuxTables.GetMaterialRequestFiles(idMaterialRequest);
        }

        /// <summary>
        /// Retorna os MaterialRequestMessages
        /// </summary>
        /// <returns>1 linha por registo</returns>
        public DataTable GetMaterialRequestMessages(string idMaterialRequest)
        {
            // Returns the message rows for one request. AddMaterialRequestMessages writes to the
            // same request id.
            return dbAuxTables.GetMaterialRequestMessages(idMaterialRequest);
        }
        /// <summary>
        /// Adiciona MaterialRequestMessages
        /// </summary>
        /// <returns>1 </returns>
        public int AddMaterialRequestMessages(string idMaterialRequest, string idEmployees, string message)
        {
            // The request id comes first, then the author's employee id, then the message text.
            // All three are forwarded unchanged.
            return dbAuxTables.AddMaterialRequestMessages(idMaterialRequest, idEmployees, message);
        }

        public DataTable GetManualSMSToSend()
        {
            // Goes to dbAlerts with no arguments, and returns its DataTable.
            return dbAlerts.GetManualSMSToSend();
        }

        public DataTable GetManualSMSPendingConfirmation()
        {
            // Uses the same no-argument pattern as GetManualSMSToSend, calling a different
            // dbAlerts query.
            return dbAlerts.GetManualSMSPendingConfirmation();
        }

        public DataTable GetAlertsSMSPendingConfirmation()
        {
            // Alerts-SMS counterpart of GetManualSMSPendingConfirmation, also with no arguments.
            return dbAlerts.GetAlertsSMSPendingConfirmation();
        }

        public int UpdateManualSMS(string idAlertsSMS, DateTime dateSend, int id)
        {
            // Takes two identifiers: the string idAlertsSMS and an int id. Both are forwarded with
            // the send date, and this code attaches no meaning to the int.
            return dbAlerts.UpdateManualSMS(idAlertsSMS, dateSend, id);
        }

        public int UpdateManualSMSConfirmation(string idAlertsSMS, DateTime date)
        {
            // Forwards the string id and a confirmation date to dbAlerts.
            return dbAlerts.UpdateManualSMSConfirmation(idAlertsSMS, date);
        }

        public int UpdateAlertsSMSConfirmation(string idAlertsSMS, DateTime date)
        {
            // Same shape as UpdateManualSMSConfirmation, but calls the alerts-SMS update.
            return dbAlerts.UpdateAlertsSMSConfirmation(idAlertsSMS, date);
        }

        public DataTable GetManualSMSByNumber(string number)
        {
            // Looks up manual SMS rows by phone number string. The number is forwarded without
            // normalisation.
            return dbAlerts.GetManualSMSByNumber(number);
        }

        public int AddManualSMSResponses(string idManualSMS, string number, string message, DateTime dateReceived)
        {
            // Forwards the manual SMS id, sender number, message text and received date in that
            // order.
            return dbAlerts.AddManualSMSResponses(idManualSMS, number, message, dateReceived);
        }

        public DataTable GetListEmployeeAbsencesShowInVacations(string listEmployees, int year, int month)
        {
            // Year and month are forwarded as two ints without range checks. For example, month 13
            // still reaches dbEmployees.
            return dbEmployees.GetListEmployeeAbsencesShowInVacations(listEmployees, year, month);
        }

        public DataTable GetTotalDistinctEntriesByDevices(DateTime startDate, DateTime endDate)
        {
            // Forwards the date range to dbAuxTables and returns its DataTable.
            return dbAuxTables.GetTotalDistinctEntriesByDevices(startDate, endDate);
        }

        public DataTable GetAllEmployeesToExport(string idUser, bool decrypt)
        {
            // The decrypt flag is forwarded as given, together with the user id.
            return dbEmployees.GetAllEmployeesToExport(idUser, decrypt);
        }

        public DataTable GetEmployeesFromSameDepartment(string idDepartment)
        {
            // Returns the dbEmployees DataTable for one department id.
            return dbEmployees.GetEmployeesFromSameDepartment(idDepartment);
        }

        public DataTable GetTypeExtraHoursByCountry(string idCountry)
        {
            // Returns the extra-hours types for one country id via dbAuxTables.
            return dbAuxTables.GetTypeExtraHoursByCountry(idCountry);
        }

        public int AddTypeExtraHoursByCountry(string idTypeExtraHours, string idCountry, string code, string description, string factor, int numberHours)
        {
            // The factor is a string and numberHours an int. Both are forwarded without parsing,
            // so a factor's format is whatever dbAuxTables accepts.
            return dbAuxTables.AddTypeExtraHoursByCountry(idTypeExtraHours, idCountry, code, description, factor, numberHours);
        }

        public int ChangeTypeExtraHoursByCountry(string idTypeExtraHoursByCountry, string code, string factor, int numberHours)
        {
            // Takes the row id of the by-country entry, not the country id, and changes code,
            // factor and numberHours.
            return dbAuxTables.ChangeTypeExtraHoursByCountry(idTypeExtraHoursByCountry, code, factor, numberHours);
        }

        public DataTable GetEmployeesMovimentsWithWorkCodeFromintervalAndFilterByCodes(string listIdEmployees, string listWorkcodes, DateTime start, DateTime end, bool accessMoviments = false)
        {
            // Adds a workcode list string to the employee list and the date range. When omitted,
            // accessMoviments is false. The DataTable from dbMoviments is returned directly, with
            // no unwrapping.
            return dbMoviments.GetEmployeesMovimentsWithWorkCodeFromintervalAndFilterByCodes(listIdEmployees, listWorkcodes, start, end, accessMoviments);
        }

        public int DeleteTypeExtraHoursByCountry(string idCountry)
        {
            // Takes the country id rather than a row id, so it is not limited to a single
            // by-country entry.
            return dbAuxTables.DeleteTypeExtraHoursByCountry(idCountry);
        }

        public DataTable GetAlertsToAssociateWithNewEmployees()
        {
            // No-argument dbAlerts query, returned unchanged.
            return dbAlerts.GetAlertsToAssociateWithNewEmployees();
        }

        public int AddEmployeesScalesServices(string idEmployee, string idScalesServices, DateTime startDate, DateTime endDate)
        {
            // Employee id comes first, then the scale-service id, then the start and end dates.
            return dbScalesServices.AddEmployeesScalesServices(idEmployee, idScalesServices, startDate, endDate);
        }

        public int UpdateEmployeesScalesServices(string idEmployeesScalesServices, string idScalesServices, DateTime startDate, DateTime endDate)
        {
            // Keyed by the employee-scale-service row id, and it can change the linked scale
            // service and the dates.
            return dbScalesServices.UpdateEmployeesScalesServices(idEmployeesScalesServices, idScalesServices, startDate, endDate);
        }

        public int DeleteEmployeesScalesServices(string idEmployeesScalesServices)
        {
            // Removes by the employee-scale-service row id and returns the int from
            // dbScalesServices.
            return dbScalesServices.DeleteEmployeesScalesServices(idEmployeesScalesServices);
        }

        public DataTable GetEmployeesScalesServicesByDate(string idScalesServices, DateTime startDate, DateTime endDate)
        {
            // DataSet-unwrapping method. A null result stays null, and only the first table is
            // returned.
            return dbScalesServices.GetEmployeesScalesServicesByDate(idScalesServices, startDate, endDate)?.Tables[0];
        }



        public int DeleteTaskManagementSectors(string idTaskManagement, string idSectors)
        {
            // Task id comes first and sector id second. CheckIfTaskHasOpenMovements takes them in
            // the opposite order.
            return dbTaskManagement.DeleteTaskManagementSectors(idTaskManagement, idSectors);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask(string listIdSectors, string listIdTasks, DateTime startDate, DateTime endDate, bool onlyOpen = false)
        {
            // Both lists arrive as strings. When omitted, onlyOpen is false.
            return dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask(listIdSectors, listIdTasks, startDate, endDate, onlyOpen);
        }

        public int DeleteManualSMS(string idManualSMS)
        {
            // Removes one manual SMS by id via dbAlerts.
            return dbAlerts.DeleteManualSMS(idManualSMS);
        }

        public int DeleteTaskManagementEmployeesOrMachinesMovements(string idTaskManagementEmployeesOrMachinesMovements, string move)
        {
            // Forwards the movement id and the move string. This code places no meaning on move.
            return dbTaskManagement.DeleteTaskManagementEmployeesOrMachinesMovements(idTaskManagementEmployeesOrMachinesMovements, move);
        }

        public DataTable GetTaskManagementEmployeesOrMachinesMovementsDetails(string idTaskManagementEmployeesOrMachinesMovements)
        {
            // Returns the details DataTable for one movement id.
            return dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovementsDetails(idTaskManagementEmployeesOrMachinesMovements);
        }

        public string AddTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved)
        {
            // Passes eleven arguments in order. Six of them are string ids in a row, and done is a
            // string rather than a bool, so argument order at call sites is the only safeguard.
            // The string result is passed back as is.
            return dbTaskManagement.AddTaskManagementEmployeesOrMachinesMovements(idTaskManagement, idEmployees, idMachines,
                idSectors, idEmployeesThatStarted, idEmployeesThatFinished, startDate, endDate, done, onBreak, approved);
        }

        public DataTable GetTaskManagementSectorsDetails(string listIdTaskManagement)
        {
            // Takes a list string of task ids. By contrast, GetTaskManagementSectors takes a
            // single id.
            return dbTaskManagement.GetTaskManagementSectorsDetails(listIdTaskManagement);
        }

        /// <returns>-1 = Invalid idTaskMagement; 0 = Error</returns>
        public int UpdateTaskManagementSectorsDone(string idTaskManagementSectors, bool done)
        {
            // Keyed by the task-sector row id, not the task id. The int from dbTaskManagement is
            // returned unchanged.
            return dbTaskManagement.UpdateTaskManagementSectorsDone(idTaskManagementSectors, done);
        }

        public DataTable GetTaskManagementSectorsGridInformation(string idSectors, string listDepartments, string idEmployees, bool showMovementsDone, bool showTasksDone)
        {
            // Three strings and two flags, showMovementsDone and showTasksDone, are forwarded in
            // order.
            return dbTaskManagement.GetTaskManagementSectorsGridInformation(idSectors, listDepartments, idEmployees, showMovementsDone, showTasksDone);
        }

        public DataTable GetMachinesBySectorAvailable(string idSectors)
        {
            // Returns the available machines for one sector id.
            return dbTaskManagement.GetMachinesBySectorAvailable(idSectors);
        }

        public DataTable GetEmployeesBySectorAvailable(string listDepartments, string idEmployees)
        {
            // Takes a department list string and an employee id, but no sector id, despite the
            // method's name.
            return dbTaskManagement.GetEmployeesBySectorAvailable(listDepartments, idEmployees);
        }

        public string NewOrUpdateTaskManagementMoviment(string idTaskManagementEmployeesOrMachinesMovements,
            string idTaskManagement, string idEmployees, string idMachines, string idSectors,
            string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate,
            string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
        {
            // Forwards sixteen arguments. Compared with
            // AddTaskManagementEmployeesOrMachinesMovements, it adds the movement id at the front
            // and extraHours, breakHours, driveHours and observations at the end. The three hour
            // values are DateTime, not durations.
            return dbTaskManagement.NewOrUpdateTaskManagementMoviment(idTaskManagementEmployeesOrMachinesMovements,
            idTaskManagement, idEmployees, idMachines, idSectors,
            idEmployeesThatStarted, idEmployeesThatFinished, startDate, endDate,
            done, onBreak, approved, extraHours, breakHours, driveHours, observations);
        }

        public string UpdateTaskManagementEmployeesOrMachinesMovementsDone(string idTaskManagementEmployeesOrMachinesMovements, string idEmployeesThatFinished, DateTime endDate, bool onBreak)
        {
            // Forwards the movement id, the finishing employee, the end date and the onBreak flag,
            // and returns the string from dbTaskManagement unchanged.
            return dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsDone(idTaskManagementEmployeesOrMachinesMovements, idEmployeesThatFinished, endDate, onBreak);
        }

        public bool CheckIfTaskHasOpenMovements(string idSectors, string idTaskManagement)
        {
            // Sector id comes first and task id second, which is the reverse of
            // FinishTaskManagementSectors. The bool comes straight from dbTaskManagement.
            // FinishTaskManagementSectors does not call this check.
            return dbTaskManagement.CheckIfTaskHasOpenMovements(idSectors, idTaskManagement);
        }

        public string FinishTaskManagementSectors(string idTaskManagement, string idSectors)
        {
            // Task id comes first and sector id second. It returns the string from
            // dbTaskManagement without interpretation.
            return dbTaskManagement.FinishTaskManagementSectors(idTaskManagement, idSectors);
        }

        public DataTable GetCostCenterByCode(string code)
        {
            // Code-based counterpart of GetCostCenterByName, also via dbCostCenter.
            return dbCostCenter.GetCostCenterByCode(code);
        }

        public DataTable GetEmployeesDatePeriodAbsencesByReasons(string listIdEmplyees, DateTime startDate, DateTime endDate, string listIdReasons, int filterOption)
        {
            // Forwards both list strings, the date range and the filterOption int without range
            // checks.
            return dbEmployees.GetEmployeesDatePeriodAbsencesByReasons(listIdEmplyees, startDate, endDate, listIdReasons, filterOption);
        }

        public int AddEmployeesTypeExtraHours(string idTypeExtraHours, string idEmployees, string code, string description, string factor, int numberHours)
        {
            // Employee-keyed mirror of AddTypeExtraHoursByCountry, with the same factor-string and
            // int-hours pair.
            return dbAuxTables.AddEmployeesTypeExtraHours(idTypeExtraHours, idEmployees, code, description, factor, numberHours);
        }

        public int ChangeEmployeesTypeExtraHours(string idEmployeesTypeExtraHours, string code, string factor, int numberHours)
        {
            // Keyed by the employee-type row id, mirroring ChangeTypeExtraHoursByCountry.
            return dbAuxTables.ChangeEmployeesTypeExtraHours(idEmployeesTypeExtraHours, code, factor, numberHours);
        }

        public DataTable GetEmployeesTypeExtraHours(string idEmployees)
        {
            // Returns the extra-hours types for one employee via dbAuxTables.
            return dbAuxTables.GetEmployeesTypeExtraHours(idEmployees);
        }

        public int DeleteEmployeesTypeExtraHours(string idEmployees)
        {
            // Takes the employee id, so it is not limited to a single employee-type row.
            return dbAuxTables.DeleteEmployeesTypeExtraHours(idEmployees);
        }

        public int UpdateEmployeeDifferentTypeExtraHours(string idEmployees, bool differentTypeExtraHours)
        {
            // Goes to dbEmployees rather than dbAuxTables, and sets only the
            // differentTypeExtraHours flag.
            return dbEmployees.UpdateEmployeeDifferentTypeExtraHours(idEmployees, differentTypeExtraHours);
        }

        public int AddUsersSectors(string idUser, string idSectors)
        {
            // User id comes first and sector id second, matching AddUsersReasons.
            return dbAuxTables.AddUsersSectors(idUser, idSectors);
        }

        public int DeleteUsersSectors(string idUsers)
        {
            // Takes only the user id and is not limited to one user-sector pair.
            return dbAuxTables.DeleteUsersSectors(idUsers);
        }

        public DataTable GetUsersSectors(string idUsers)
        {
            // DataSet-unwrapping method, unlike GetUsersReasons. A null DataSet gives null, and
            // only the first table is returned.
            return dbAuxTables.GetUsersSectors(idUsers)?.Tables[0];
        }

        public DataTable GetEmployeesWithNewExitTaskMovsOnPeriod(string code, DateTime start, DateTime end, bool byCreated = false, bool onlyNotSent = false,
            string listCodes = "")
        {
            // When omitted, byCreated and onlyNotSent are false and listCodes is an empty string.
            // All six values go to dbMoviments unchanged.
            return dbMoviments.GetEmployeesWithNewExitTaskMovsOnPeriod(code, start, end, byCreated, onlyNotSent, listCodes);
        }

        public int UpdateTaskManagementClosedOnSgm(string idTaskManagement, bool closedOnSgm)
        {
            // Sets the closedOnSgm flag for one task and returns the int from dbTaskManagement.
            return dbTaskManagement.UpdateTaskManagementClosedOnSgm(idTaskManagement, closedOnSgm);
        }

        public int UpdateEmployeeWorkCity(string idEmployees, string workCity)
        {
            // Writes the workCity string for one employee without checks.
            return dbEmployees.UpdateEmployeeWorkCity(idEmployees, workCity);
        }

        public int AddCanteenPlatesType(string idFather, string name)
        {
            // Parent id comes first and name second. Nothing here checks whether idFather refers
            // to an existing type.
            return dbAuxTables.AddCanteenPlatesType(idFather, name);
        }

        public int EditCanteenPlatesType(string id, string idFather, string name)
        {
            // Forwards the row id, the parent id and the name in that order.
            return dbAuxTables.EditCanteenPlatesType(id, idFather, name);
        }

        public int DeleteCanteenPlatesType(string id)
        {
            // Removes one plate type by id and returns the int from dbAuxTables.
            return dbAuxTables.DeleteCanteenPlatesType(id);
        }

        public DataTable GetCanteenPlatesType(string id = "")
        {
            // When called without an argument, an empty string is forwarded as id.
            return dbAuxTables.GetCanteenPlatesType(id);
        }

        public int AddCanteenPlates(string idCanteenPlatesType, string name)
        {
            // Plate-type id comes first and name second.
            return dbAuxTables.AddCanteenPlates(idCanteenPlatesType, name);
        }

        public int EditCanteenPlates(string id, string idCanteenPlatesType, string name)
        {
            // Forwards the row id, the plate-type id and the name.
            return dbAuxTables.EditCanteenPlates(id, idCanteenPlatesType, name);
        }

        public int DeleteCanteenPlates(string id)
        {
            // Removes one plate by id and returns the int from dbAuxTables.
            return dbAuxTables.DeleteCanteenPlates(id);
        }

        public DataTable GetCanteenPlates(string id = "", string listIdCanteenPlatesType = "")
        {
            // Both filters default to an empty string when omitted. The plate-type filter is a
            // list string.
            return dbAuxTables.GetCanteenPlates(id, listIdCanteenPlatesType);
        }

        public int UpdateWorkResumeIsHoliday(string idWorkResume, bool isHoliday)
        {
            // Goes to dbSchedules and sets only the isHoliday flag for one work-resume row.
            return dbSchedules.UpdateWorkResumeIsHoliday(idWorkResume, isHoliday);
        }

        public DataTable GetWorkResume(DateTime startDate, DateTime endDate, string idEmployee = "", string listIdEmployees = "", bool onlyWithErrors = false, bool orderDesc = false,
            bool onlyExtraHoursApproved = false, bool onlyExtraHoursGreaterThan0 = false, bool errorsAndNotApproved = false, bool onlyValidated = false)
        {
            // Forwards ten arguments: two dates, two optional strings that default to empty, and
            // six optional bools that default to false. Because the flags sit side by side,
            // passing them by name at call sites keeps them apart.
            return dbSchedules.GetWorkResume(startDate, endDate, idEmployee, listIdEmployees, onlyWithErrors, orderDesc, onlyExtraHoursApproved, onlyExtraHoursGreaterThan0, errorsAndNotApproved, onlyValidated);
        }

        public int UpdateWorkResumeClosedStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
        {
            // Employee id comes first, then the closedState flag, then the date range.
            return dbSchedules.UpdateWorkResumeClosedStateByDate(idEmployees, closedState, startDate, endDate);
        }

        public int UpdateMovimentsManualyClassifiedByEmployeeAndDate(string idEmployees, bool manualyClassified, DateTime startDate, DateTime endDate)
        {
            // Goes to dbMoviments with the same argument shape as
            // UpdateWorkResumeClosedStateByDate.
            return dbMoviments.UpdateMovimentsManualyClassifiedByEmployeeAndDate(idEmployees, manualyClassified, startDate, endDate);
        }

        public int AddCanteenMenu(string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime,
            bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            // Forwards nine arguments, with three adjacent ints at the end. Nothing here checks
            // that dayOfWeekUntilAllowReservation is a valid weekday or that startTime precedes
            // endTime.
            return dbAuxTables.AddCanteenMenu(name, onlyOnePlateType, allowSelectIndividualPlates, startTime, endTime,
                    reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, minNumberOfDaysToCancel);
        }

        public int EditCanteenMenu(string id, string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime,
            bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            // Same nine arguments as AddCanteenMenu, preceded by the menu id.
            return dbAuxTables.EditCanteenMenu(id, name, onlyOnePlateType, allowSelectIndividualPlates, startTime, endTime,
                reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, minNumberOfDaysToCancel);
        }

        public int DeleteCanteenMenu(string id)
        {
            // Removes one menu by id and returns the int from dbAuxTables.
            return dbAuxTables.DeleteCanteenMenu(id);
        }

        public DataTable GetCanteenMenu(string id = "")
        {
            // When called without an argument, an empty string is forwarded as id.
            return dbAuxTables.GetCanteenMenu(id);
        }

        public DataTable GetCanteenMenuPlates(string idCanteenMenu, DateTime startDate, DateTime endDate)
        {
            // Forwards the menu id and a date range, and returns the DataTable from dbAuxTables.
            return dbAuxTables.GetCanteenMenuPlates(idCanteenMenu, startDate, endDate);
        }

        public int AddCanteenMenuPlates(string idCanteenMenu, List<string> idCanteenPlates, DateTime date, int submenuNumber)
        {
            // Takes a List<string> of plate ids for one date and an int submenuNumber.
            // DeleteCanteenMenuPlates, by contrast, takes a single list string.
            return dbAuxTables.AddCanteenMenuPlates(idCanteenMenu, idCanteenPlates, date, submenuNumber);
        }

        public int DeleteCanteenMenuPlates(string listIds)
        {
            // The ids arrive as one string, forwarded untouched. Its format is whatever
            // dbAuxTables accepts.
            return dbAuxTables.DeleteCanteenMenuPlates(listIds);
        }

        public DataTable GetCanteenMenuReservations(string idCanteenMenu, string idEmployees, DateTime startDate, DateTime endDate)
        {
            // Forwards the menu id, employee id and date range, and returns the reservations
            // DataTable from dbAuxTables unchanged.
            return dbAuxTables.GetCanteenMenuReservations(idCanteenMenu, idEmployees, startDate, endDate);
        }
    }
}
