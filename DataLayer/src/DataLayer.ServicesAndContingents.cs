/*
 * Gives callers one flat surface over several data-access helpers held in fields of this partial
 * class: dbEmployees, dbMoviments, dbHoursPackage, dbAuxTables, dbSchedules and dbDevices. Each
 * method makes exactly one call on one of those helpers and returns that result without
 * transforming it, so behaviour on bad, empty or duplicate input is decided entirely by the
 * helper. Some helpers return a set of tables; their wrappers hand back only the first table
 * through a null-conditional access. No state is kept and no call order is enforced at this level,
 * so multi-step workflows such as approve-then-timestamp or run-then-reschedule are sequenced by
 * the caller.
 */
using System;
using System.Data;
using time.track.utils;
using Data;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Routes through dbEmployees and returns the helper's string, and it takes an extra
        /// cardNumber argument; AddUserToDevice further down takes no cardNumber, goes through
        /// dbAuxTables instead and returns an int, so pick the variant by the helper and result
        /// type the caller needs.
        /// </summary>
        public string addUserToDevice(string PIN, string Name, string Pri, string Password, string Card, string Grp, string Tz, string serialNumber, string cardNumber, string idDevice, string idUser)
        {

            return dbEmployees.addUserToDevice(PIN, Name, Pri, Password, Card, Grp, Tz, serialNumber, cardNumber, idDevice, idUser);
        }

        /// <summary>
        /// Fingerprint counterpart of addUserToDevice: it goes through dbEmployees and returns a
        /// string, while AddUserFPToDevice further down goes through dbAuxTables and returns an
        /// int.
        /// </summary>
        public string addUserFPToDevice(string PIN, string FPID, string Valid, string TMP, string serialNumber, string idDevice, string idUser)
        {
            return dbEmployees.addUserFPToDevice(PIN, FPID, Valid, TMP, serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Reads through dbMoviments with no filter arguments; updateMovimentsNotTrated below takes
        /// a single id as a string, so a caller looping over these rows converts each row's id to
        /// text before passing it on.
        /// </summary>
        public DataTable GetMovimentsNotTrated()
        {
            return dbMoviments.GetMovimentsNotTrated();
        }

        /// <summary>
        /// Handles one movement per call; marking a batch means one round trip per id, since no
        /// list form exists in this file.
        /// </summary>
        public int updateMovimentsNotTrated(string idMoviment)
        {
            return dbMoviments.updateMovimentsNotTrated(idMoviment);
        }

        /// <summary>
        /// Forwards to the helper's UpdateAbsencesReason; the wrapper's lower-case name differs
        /// from the helper's, so searching by one name will not find the other.
        /// </summary>
        public int updateAbsencesReason(string idAbsence, string idReason)
        {
            return dbEmployees.UpdateAbsencesReason(idAbsence, idReason);
        }

        /// <summary>
        /// Takes only the employee id; how much of that employee's hours-package data is cleared is
        /// decided by dbHoursPackage, not here.
        /// </summary>
        public int ClearHoursPackage(string idEmployee)
        {
            return dbHoursPackage.ClearHoursPackage(idEmployee);
        }

        public DataTable GetHoursPackageResume(string idEmployee)
        {
            return dbHoursPackage.GetHoursPackageResume(idEmployee);
        }

        public int DeleteHoursPackageManualAdjustments(string idHoursPackageManualAdjustments)
        {
            return dbHoursPackage.DeleteHoursPackageManualAdjustments(idHoursPackageManualAdjustments);
        }

        /// <summary>
        /// Month, year and balance are plain ints passed as received, with no range check at this
        /// layer, so a month of 0 or 13 or a negative balance reaches the helper as given.
        /// </summary>
        public int InsertHoursPackageManualAdjustments(string idEmployees, int month, int year, int balance)
        {
            return dbHoursPackage.InsertHoursPackageManualAdjustments(idEmployees, month, year, balance);
        }

        /// <summary>
        /// Uses the same month and year integers as the insert above, so a caller can read back the
        /// adjustments for the exact pair it just wrote.
        /// </summary>
        public DataTable GetHoursPackageManualAdjustmentsByDate(string idEmployee, int month, int year)
        {
            return dbHoursPackage.GetHoursPackageManualAdjustmentsByDate(idEmployee, month, year);
        }

        /// <summary>
        /// Same lookup as the dated variant above but with no month or year, so every adjustment
        /// the helper holds for the employee comes back.
        /// </summary>
        public DataTable GetHoursPackageManualAdjustments(string idEmployee)
        {
            return dbHoursPackage.GetHoursPackageManualAdjustments(idEmployee);
        }

        /// <summary>
        /// Both true and false are forwarded, so this one call sets the lock on a resume row and
        /// also clears it.
        /// </summary>
        public int UpdateHoursPackageResumeLocked(string idHoursPackageResume, bool locked)
        {
            return dbHoursPackage.UpdateHoursPackageResumeLocked(idHoursPackageResume, locked);
        }

        public DataTable GetEmployeesListOfBirthday(DateTime date)
        {
            return dbEmployees.GetEmployeesListOfBirthday(date);
        }
        
        public DataTable GetEmployeeDepartment(string idEmployees)
        {
            return dbEmployees.GetEmployeeDepartment(idEmployees);
        }

        /// <summary>
        /// The helper returns a set of tables; only the first table is passed on and any further
        /// tables are dropped. If the helper returns null the result is null, and if the set holds
        /// no table, indexing the first one throws.
        /// </summary>
        public DataTable getAllDepartments()
        {
            return dbAuxTables.getAllDepartmentsToMobile()?.Tables[0];
        }

        /// <summary>
        /// Creation returns the helper's string, while changeNews below returns an int, so callers
        /// handle two result shapes for the same kind of record.
        /// </summary>
        public string addNews(string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            return dbAuxTables.addNews(name, description, idNewsType, start, stop);
        }

        /// <summary>
        /// Start and stop travel as DateTime values with their Kind intact; no time-zone conversion
        /// happens here.
        /// </summary>
        public int changeNews(string idNews, string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            return dbAuxTables.changeNews(idNews, name, description, idNewsType, start, stop);
        }

        public DataTable getNewsDetails(string idNews)
        {
            return dbAuxTables.getNewsDetails(idNews);
        }

        public DataTable getAllNews()
        {
            return dbAuxTables.getAllNews();
        }

        /// <summary>
        /// Takes a single date rather than a range; which news rows count as matching that date is
        /// decided by dbAuxTables.
        /// </summary>
        public DataTable getNewsByDate(DateTime date)
        {
            return dbAuxTables.getNewsByDate(date);
        }

        public int deleteNews(string idNews)
        {
            return dbAuxTables.deleteNews(idNews);
        }

        public DataTable getNewsType()
        {
            return dbAuxTables.getNewsType();
        }

        /// <summary>
        /// listIdEmployees defaults to an empty string, so a caller passing only the employee and
        /// range sends "" rather than null to the helper.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsFromintervalToApproveAdmin(string idEmployee, DateTime start, DateTime end, string listIdEmployees = "")
        {
            return dbMoviments.GetLastEmployeeMovimentsFromintervalToApproveAdmin(idEmployee, start, end, listIdEmployees);
        }

        /// <summary>
        /// The flag is forwarded as is, so the same call records approval with true and withdraws
        /// it with false.
        /// </summary>
        public int updateMovimentApprovedAdmin(string idMoviment, bool approvedBySuperior)
        {
            return dbMoviments.updateMovimentApprovedAdmin(idMoviment, approvedBySuperior);
        }

        public DataTable GetAbsencesToApproveAdmin(string idEmployees)
        {
            return dbEmployees.GetAbsencesToApproveAdmin(idEmployees);
        }

        /// <summary>
        /// Takes a start and end range, whereas the vacation variant at
        /// GetVacationsToApproveAdminByDate takes a single date.
        /// </summary>
        public DataTable GetAbsencesToApproveAdminByDate(string idEmployees, DateTime startTime, DateTime endTime)
        {
            return dbEmployees.GetAbsencesToApproveAdminByDate(idEmployees, startTime, endTime);
        }

        public DataTable GetVacationsToApproveAdmin(string idEmployees)
        {
            return dbEmployees.GetVacationsToApproveAdmin(idEmployees);
        }

        public DataTable GetVacationsToApproveAdminByDate(string idEmployees, DateTime date)
        {
            return dbEmployees.GetVacationsToApproveAdminByDate(idEmployees, date);
        }

        /// <summary>
        /// Observations travel in the same call as the approval flag; the updated-at timestamp is a
        /// separate call below, and nothing here groups the two into one unit of work.
        /// </summary>
        public int updateVacationsApprovedAdmin(string idVacations, string observations, bool approvedBySuperior)
        {
            return dbEmployees.updateVacationsApprovedAdmin(idVacations, observations, approvedBySuperior);
        }

        /// <summary>
        /// Only the vacation id is passed, so the helper picks the timestamp value; call it after
        /// updateVacationsApprovedAdmin when both changes are needed.
        /// </summary>
        public int updateVacationsUpdatedAt(string idVacations)
        {
            return dbEmployees.updateVacationsUpdatedAt(idVacations);
        }

        public DataTable GetHolidaysByYear(int year)
        {
            return dbAuxTables.GetHolidaysByYear(year);
        }

        /// <summary>
        /// Adds a work-city filter to the year lookup above; the city is passed as a string id.
        /// </summary>
        public DataTable GetHolidaysByYearAndWorkCity(int year, string idCity)
        {
            return dbAuxTables.GetHolidaysByYearAndWorkCity(year, idCity);
        }

        /// <summary>
        /// Forwards 21 positional arguments in the same order the wrapper receives them. Several
        /// neighbours share a type, such as the run-time strings and the bools active, repeat,
        /// repeatTime, allEmployees and onlyFromLastExport, so swapping two of them still compiles;
        /// keep this order matched to the helper's signature when editing.
        /// </summary>
        public string AddOrUpdateService(string idCloudService, string idCloudServiceType, string name, string time, DateTime date, bool active, bool repeat, string daysToRepeat, int numberDaysBack, bool repeatTime, string timeToRepeat, string repeatDuration, bool allEmployees, string companyCode, bool onlyFromLastExport, string fileName, string sqlInstance, string sqlDatabase, string sqlLogin, string sqlPass, string apiUrl)
        {
            return dbAuxTables.AddOrUpdateService(idCloudService, idCloudServiceType, name, time, date, active, repeat, daysToRepeat, numberDaysBack, repeatTime, timeToRepeat, repeatDuration, allEmployees, companyCode, onlyFromLastExport, fileName, sqlInstance, sqlDatabase, sqlLogin, sqlPass, apiUrl);
        }

        public DataTable getAllService()
        {
            return dbAuxTables.getAllService();
        }

        public DataTable GetAllServiceEnabled()
        {
            return dbAuxTables.GetAllServiceEnabled();
        }

        /// <summary>
        /// Meant to be read together with the two update calls below; after handling a row, a
        /// caller records the last run and sets the next run in two separate calls, each returning
        /// its own int.
        /// </summary>
        public DataTable GetServicesToRun()
        {
            return dbAuxTables.GetServicesToRun();
        }

        public int UpdateServiceLastRun(string idCloudService, DateTime lastRun)
        {
            return dbAuxTables.UpdateServiceLastRun(idCloudService, lastRun);
        }

        /// <summary>
        /// Takes the next run time from the caller; no schedule arithmetic happens at this layer.
        /// </summary>
        public int UpdateServiceNextRun(string idCloudService, DateTime nextRun)
        {
            return dbAuxTables.UpdateServiceNextRun(idCloudService, nextRun);
        }

        public DataTable getServiceType()
        {
            return dbAuxTables.getServiceType();
        }

        /// <summary>
        /// Returns only the first table of the helper's set; a null set yields null, and an empty
        /// set throws when its first table is indexed.
        /// </summary>
        public DataTable getServiceByID(string idCloudService)
        {
            return dbAuxTables.getServiceByID(idCloudService)?.Tables[0];
        }

        /// <summary>
        /// Same first-table unwrap as the lookup by id, keyed on the service name instead.
        /// </summary>
        public DataTable getServiceByName(string name)
        {
            return dbAuxTables.getServiceByName(name)?.Tables[0];
        }

        public int deleteService(string idService)
        {
            return dbAuxTables.deleteService(idService);
        }

        public DataTable getAllServiceTask()
        {
            return dbAuxTables.getAllServiceTask()?.Tables[0];
        }

        /// <summary>
        /// The delete flag is stored through the helper alongside the service id; the string result
        /// is whatever id or value dbAuxTables returns.
        /// </summary>
        public string AddServiceTask(string idCloudService, bool delete)
        {
            return dbAuxTables.AddServiceTask(idCloudService, delete);
        }

        /// <summary>
        /// Takes the task id plus the delete flag, so the same call can both mark and clear that
        /// flag.
        /// </summary>
        public int deleteServiceTask(string idCloudServiceTask, bool delete)
        {
            return dbAuxTables.deleteServiceTask(idCloudServiceTask, delete);
        }

        /// <summary>
        /// Filters by a field name and an employee id, and passes on only the first table of the
        /// helper's set.
        /// </summary>
        public DataTable getEmployeesDataChangedByName(string name, string idEmployees)
        {
            return dbEmployees.getEmployeesDataChangedByName(name, idEmployees)?.Tables[0];
        }
        /// <summary>
        /// The order argument is a string passed straight to the helper, so the accepted values are
        /// defined there.
        /// </summary>
        public DataTable getEmployeesDataChanged(bool approved, bool deleted, string order)
        {
            return dbEmployees.getEmployeesDataChanged(approved, deleted, order)?.Tables[0];
        }

        /// <summary>
        /// Both the new value and the previous value are sent as strings, whatever the field's real
        /// type, along with the user id recorded for the change.
        /// </summary>
        public string addEmployeesDataChanged(string idEmployees, string name, string value, bool approved, string oldValue, string idUsers)
        {
            return dbEmployees.addEmployeesDataChanged(idEmployees, name, value, approved, oldValue, idUsers);
        }

        /// <summary>
        /// Sets the approved flag on one change record; true and false are both forwarded.
        /// </summary>
        public int updateEmployeesDataChanged(string idEmployeesDataChanged, bool approved)
        {
            return dbEmployees.updateEmployeesDataChanged(idEmployeesDataChanged, approved);
        }

        public int deleteEmployeesDataChanged(string idEmployeesDataChanged)
        {
            return dbEmployees.deleteEmployeesDataChanged(idEmployeesDataChanged);
        }

        /// <summary>
        /// Deletes by field name and employee id rather than by record id, so it can match several
        /// change records for the same field.
        /// </summary>
        public int deleteEmployeesDataChangedByName(string name, string idEmployees)
        {
            return dbEmployees.deleteEmployeesDataChangedByName(name, idEmployees);
        }

        /// <summary>
        /// Task-production reads in this group each return the first table of the helper's set, or
        /// null when the helper returns null.
        /// </summary>
        public DataTable getAllTaskManagementProduction()
        {
            return dbAuxTables.getAllTaskManagementProduction()?.Tables[0];
        }

        public DataTable getTaskManagementProductionById(string idTaskManagementProduction)
        {
            return dbAuxTables.getTaskManagementProductionById(idTaskManagementProduction)?.Tables[0];
        }

        public DataTable getTaskManagementProductionByDate(DateTime startDate, DateTime endDate)
        {
            return dbAuxTables.getTaskManagementProductionByDate(startDate, endDate)?.Tables[0];
        }

        public DataTable getTaskManagementProductionByDateAndIdEmployees(DateTime startDate, DateTime endDate,string idEmployees)
        {
            return dbAuxTables.getTaskManagementProductionByDateAndIdEmployees(startDate, endDate,idEmployees)?.Tables[0];
        }

        /// <summary>
        /// Returns a double straight from the helper instead of a table, for one date and one
        /// employee.
        /// </summary>
        public double getTaskManagementProductionAccumulatedByDateAndIdEmployees(DateTime date, string idEmployees)
        {
            return dbAuxTables.getTaskManagementProductionAccumulatedByDateAndIdEmployees(date, idEmployees);
        }

        /// <summary>
        /// The task filter is a single string id; any list format it accepts is defined by
        /// dbAuxTables.
        /// </summary>
        public DataTable getTaskManagementProductionByDateAndTaskManagementList(DateTime startDate, DateTime endDate, string idTaskManagement)
        {
            return dbAuxTables.getTaskManagementProductionByDateAndTaskManagementList(startDate, endDate, idTaskManagement)?.Tables[0];
        }

        public DataTable getAllTaskManagementProductionUnfinished()
        {
            return dbAuxTables.getAllTaskManagementProductionUnfinished()?.Tables[0];
        }

        /// <summary>
        /// Six adjacent double arguments, quantity, average, numberMinutes, indexProduction,
        /// packageHours and waste, are positional, so transposing any two compiles without error;
        /// keep the order aligned with the helper.
        /// </summary>
        public string addTaskManagementProduction(string idTaskManagement, string idTaskManagementUnits, string idEmployees, DateTime startDate, DateTime endDate, double quantity, double average, double numberMinutes, double indexProduction, double packageHours, double waste, bool countToPackageHours, string observations)
        {
            return dbAuxTables.addTaskManagementProduction(idTaskManagement, idTaskManagementUnits, idEmployees, startDate, endDate, quantity, average, numberMinutes, indexProduction, packageHours, waste, countToPackageHours, observations);
        }

        /// <summary>
        /// Unlike the finished-production insert above, start and end dates arrive here as strings,
        /// so any date formatting is done by the caller; pause is an int and waste a double.
        /// </summary>
        public string addTaskManagementProductionUnfinished(string idTaskManagement, string idTaskManagementUnits, string idEmployees, double quantity, string startDate, string endDate, string units, string taskManagementName, string name, string number, string parent, int pause,double waste)
        {
            return dbAuxTables.addTaskManagementProductionUnfinished(idTaskManagement, idTaskManagementUnits, idEmployees, quantity, startDate, endDate, units, taskManagementName, name, number, parent, pause,waste);
        }

        /// <summary>
        /// Changes only the production index and package hours on an existing finished record.
        /// </summary>
        public int changeTaskManagementProduction(string idTaskManagementProduction, double indexProduction, double packageHours)
        {
            return dbAuxTables.changeTaskManagementProduction(idTaskManagementProduction, indexProduction, packageHours);
        }

        /// <summary>
        /// Updates quantity, end date, pause and waste on an in-progress record; the end date is a
        /// string here too.
        /// </summary>
        public int changeTaskManagementProductionUnfinished(string idTaskManagementProductionUnfinished, string idEmployees, double quantity, string endDate, int pause, double waste)
        {
            return dbAuxTables.changeTaskManagementProductionUnfinished(idTaskManagementProductionUnfinished, idEmployees, quantity, endDate, pause, waste);
        }

        public int deleteTaskManagementProduction(string idTaskManagementProduction)
        {
            return dbAuxTables.deleteTaskManagementProduction(idTaskManagementProduction);
        }

        public int deleteTaskManagementProductionUnfinished(string idTaskManagementProductionUnfinished)
        {
            return dbAuxTables.deleteTaskManagementProductionUnfinished(idTaskManagementProductionUnfinished);
        }

        /// <summary>
        /// The target field is chosen by the fieldName string and the value is always text; this
        /// layer does no mapping or conversion of either.
        /// </summary>
        public int updateEmployeesField(string idEmployees, string fieldName, string value)
        {
            return dbEmployees.updateEmployeesField(idEmployees, fieldName, value);
        }

        /// <summary>
        /// Returns the helper's bool as is; insertDatabaseEncypted further down is the call that
        /// records the encrypted state.
        /// </summary>
        public bool isDatabaseEncrypted()
        {
            return dbAuxTables.isDatabaseEncrypted();
        }

        /// <summary>
        /// The employee and visitor lists to encrypt are read through separate helper calls, each
        /// returning its own table.
        /// </summary>
        public DataTable GetEmployeesToEncrypt()
        {
            return dbEmployees.GetEmployeesToEncrypt();
        }

        public DataTable GetVisitorsToEncrypt()
        {
            return dbEmployees.GetVisitorsToEncrypt();
        }

        public DataTable GetVisitorsByCreatedAt(DateTime date)
        {
            return dbEmployees.GetVisitorsByCreatedAt(date);
        }

        /// <summary>
        /// Takes no arguments and returns the helper's int.
        /// </summary>
        public int insertDatabaseEncypted()
        {
            return dbAuxTables.insertDatabaseEncypted();
        }

        /// <summary>
        /// The insert flag is forwarded with the visitor id, so one method serves both inserting
        /// and updating. Every DateTime parameter is non-nullable, so callers must supply a value
        /// even when a date is unknown.
        /// </summary>
        public string UpdateVisitor(int number, string name,string company,string observations,string idDocuments,string docNumber,string password,string template,bool allowAcess,bool insert, string idUsers,bool active, int gender, string idVisitors,string idCardProfile,int master, DateTime dateBirth,string profession,string address,string fiscalNumber,string maritalStatus,string phone,string cellphone,string email, string protocol,string package,string family, DateTime dateRegistration,string healthObservations,string emergencyName, string emergencyPhone,string weight, string goals,string preferences, string personalTrainerName,string personalTrainerSchedule,DateTime lastPayment,DateTime annuity,DateTime monthlyPayment,bool allowNegativeBalance)
        {
            return dbEmployees.UpdateVisitor(number,name,company,observations,idDocuments,docNumber,password,template,allowAcess,insert,idUsers,active,gender,idVisitors,idCardProfile,master,dateBirth,profession,address,fiscalNumber,maritalStatus,phone,cellphone,email,protocol,package,family,dateRegistration,healthObservations,emergencyName,emergencyPhone, weight, goals,preferences, personalTrainerName,personalTrainerSchedule,lastPayment,annuity,monthlyPayment,allowNegativeBalance);
        }

        /// <summary>
        /// The four descriptions are forwarded in the order PT, EN, FR, ES; passing them out of
        /// order stores text under the wrong language.
        /// </summary>
        public int insertSystemAudit(string idUsers, string idSystemAuditType, DateTime date, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string app)
        {
            return dbAuxTables.insertSystemAudit(idUsers, idSystemAuditType, date, descriptionPT, descriptionEN, descriptionFR, descriptionES, app);
        }

        public DataTable GetMovimentDetailsByID(string idMoviment)
        {
            return dbMoviments.GetMovimentDetailsByID(idMoviment);
        }

        public DataTable getAllSystemAuditType()
        {
            return dbAuxTables.getAllSystemAuditType();
        }

        /// <summary>
        /// numberOfRegisters is an int passed as received; the list of employees is a single
        /// string.
        /// </summary>
        public DataTable GetSystemAuditByDate(DateTime startDate, DateTime endDate, string listEmployees, int numberOfRegisters)
        {
            return dbAuxTables.GetSystemAuditByDate(startDate, endDate, listEmployees, numberOfRegisters);
        }

        /// <summary>
        /// Inactivation and deletion below go through separate helper calls on the same employee
        /// id.
        /// </summary>
        public int inactiveEmployee(string idEmployees)
        {
            return dbEmployees.inactiveEmployee(idEmployees);
        }

        public int deleteEmployee(string idEmployees)
        {
            return dbEmployees.deleteEmployee(idEmployees);
        }

        public DataTable getAllContingent()
        {
            return dbAuxTables.getAllContingent();
        }

        public DataTable getContingentById(string idContingent)
        {
            return dbAuxTables.getContingentById(idContingent);
        }

        /// <summary>
        /// Creating a contingent returns an int, whereas adding an employee contingent below
        /// returns a string.
        /// </summary>
        public int addContingent(string name, string code, string description, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            return dbAuxTables.addContingent(name, code, description, calcValues, fixedValue, period, daysOrHours);
        }

        /// <summary>
        /// Takes the same seven values as addContingent, preceded by the id of the record to
        /// change.
        /// </summary>
        public int changeContingent(string idContingent, string name, string code, string description, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            return dbAuxTables.changeContingent(idContingent, name, code, description, calcValues, fixedValue, period, daysOrHours);
        }

        public int deleteContingent(string idContingent)
        {
            return dbAuxTables.deleteContingent(idContingent);
        }

        /// <summary>
        /// Looks up by reason id; the next method does the reverse lookup by contingent id.
        /// </summary>
        public DataTable getReasonsContingent(string idReasons)
        {
            return dbAuxTables.getReasonsContingent(idReasons);
        }

        public DataTable getReasonsContingentByContigent(string idContingent)
        {
            return dbAuxTables.getReasonsContingentByContigent(idContingent);
        }

        public int addReasonsContingent(string idReasons, string idContingent)
        {
            return dbAuxTables.addReasonsContingent(idReasons, idContingent);
        }

        /// <summary>
        /// Despite the name pairing with addReasonsContingent, it takes only a contingent id, so
        /// what it removes is keyed on the contingent rather than on one reason-contingent pair.
        /// </summary>
        public int deleteReasonsContingent(string idContingent)
        {
            return dbAuxTables.deleteReasonsContingent(idContingent);
        }

        public DataTable getEmployeeContingent(string idEmployee)
        {
            return dbEmployees.getEmployeeContingent(idEmployee);
        }

        /// <summary>
        /// Copies the contingent's calculation fields, calcValues, fixedValue, period and
        /// daysOrHours, per employee alongside a start and end date.
        /// </summary>
        public string addEmployeeContingent(string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            return dbEmployees.addEmployeeContingent(idEmployees, idContingent, startDate, endDate, calcValues, fixedValue, period, daysOrHours);
        }

        public int updateEmployeeContingent(string idEmployeesContingent, string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            return dbEmployees.updateEmployeeContingent(idEmployeesContingent, idEmployees, idContingent, startDate, endDate, calcValues, fixedValue, period, daysOrHours);
        }

        public int deleteEmployeeContingent(string idEmployeesContingent)
        {
            return dbEmployees.deleteEmployeeContingent(idEmployeesContingent);
        }

        /// <summary>
        /// Days are ints and hours are doubles for both balance and used amounts; manual is an int
        /// flag passed as received.
        /// </summary>
        public string addEmployeeContingentValues(string idEmployeesContingent, string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int balanceDays, double balanceHours, int usedDays, double usedHours, int manual)
        {
            return dbEmployees.addEmployeeContingentValues(idEmployeesContingent, idEmployees, idContingent, startDate, endDate, balanceDays, balanceHours, usedDays, usedHours, manual);
        }

        /// <summary>
        /// Sets a single value on one values row; the balance has its own update method below.
        /// </summary>
        public int updateEmployeeContingentValues(string idEmployeesContingentValues, double value)
        {
            return dbEmployees.updateEmployeeContingentValues(idEmployeesContingentValues, value);
        }

        public int updateEmployeeContingentValuesBalance(string idEmployeesContingentValues, double balance)
        {
            return dbEmployees.updateEmployeeContingentValuesBalance(idEmployeesContingentValues, balance);
        }

        /// <summary>
        /// Wrapper name is singular while the helper it calls is deleteEmployeesContingentValues;
        /// searches by one name will miss the other.
        /// </summary>
        public int deleteEmployeeContingentValues(string idEmployeesContingentValues)
        {
            return dbEmployees.deleteEmployeesContingentValues(idEmployeesContingentValues);
        }

        /// <summary>
        /// Deletes by the employee-contingent id together with the employee id rather than by a
        /// single values-row id.
        /// </summary>
        public int deleteEmployeesContingentValuesByIdEmployeesContingent(string idEmployeesContingent, string idEmployees)
        {
            return dbEmployees.deleteEmployeesContingentValuesByIdEmployeesContingent(idEmployeesContingent, idEmployees);
        }
        
        public DataTable getEmployeeContingentValues(string idEmployee)
        {
            return dbEmployees.getEmployeeContingentValues(idEmployee);
        }

        /// <summary>
        /// Both date lookups take one DateTime; the matching rule against a row's start and end
        /// dates lives in dbEmployees.
        /// </summary>
        public DataTable getEmployeeContingentByDate(string idEmployee,DateTime date)
        {
            return dbEmployees.getEmployeeContingentByDate(idEmployee, date);
        }

        public DataTable getEmployeeContingentValuesByDate(string idEmployee, DateTime date)
        {
            return dbEmployees.getEmployeeContingentValuesByDate(idEmployee, date);
        }

        public DataTable GetAllVacationsConfiguration()
        {
            return dbAuxTables.GetAllVacationsConfiguration();
        }

        /// <summary>
        /// Five int arguments, including the two per-month day fields, pass in order with no range
        /// check here.
        /// </summary>
        public int addVacationsConfiguration(int firstYear, int lastYear, int numberDaysToAdd, int twoDayForEachMonthOfWork, int oneDayForEachMonthOfWork)
        {
            return dbAuxTables.addVacationsConfiguration(firstYear, lastYear, numberDaysToAdd, twoDayForEachMonthOfWork, oneDayForEachMonthOfWork);
        }

        public int changeVacationsConfiguration(string idVacationsConfiguration, int firstYear, int lastYear, int numberDaysToAdd, int twoDayForEachMonthOfWork, int oneDayForEachMonthOfWork)
        {
            return dbAuxTables.changeVacationsConfiguration(idVacationsConfiguration, firstYear, lastYear, numberDaysToAdd, twoDayForEachMonthOfWork, oneDayForEachMonthOfWork);
        }

        public int deleteVacationsConfiguration(string idVacationsConfiguration)
        {
            return dbAuxTables.deleteVacationsConfiguration(idVacationsConfiguration);
        }

        public DataTable getEmployeeContingentValuesByIdEmployeesContingent(string idEmployeesContingent)
        {
            return dbEmployees.getEmployeeContingentValuesByIdEmployeesContingent(idEmployeesContingent);
        }

        /// <summary>
        /// Dates and the finished flag are all strings here, so their format is the caller's
        /// responsibility.
        /// </summary>
        public int addTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished, string startDate, string endDate, string finished)
        {
            return dbAuxTables.addTaskManagementProductionUnfinishedTime(idTaskManagementProductionUnfinished, startDate, endDate, finished);
        }

        /// <summary>
        /// Changes only the end date and finished flag for the given in-progress record; the start
        /// date set at insertion is left as passed then.
        /// </summary>
        public int updateTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished,string endDate, string finished)
        {
            return dbAuxTables.updateTaskManagementProductionUnfinishedTime(idTaskManagementProductionUnfinished, endDate,finished);
        }

        /// <summary>
        /// Returns the first table of the helper's set, or null when the helper returns null.
        /// </summary>
        public DataTable getTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished)
        {
            return dbAuxTables.getTaskManagementProductionUnfinishedTime(idTaskManagementProductionUnfinished)?.Tables[0];
        }

        public DataTable getEmployeesTaskManagementIndex(string idEmployee)
        {
            return dbEmployees.getEmployeesTaskManagementIndex(idEmployee);
        }

        public DataTable getEmployeesTaskManagementIndexByTaskManagement(string idEmployee, string idTaskManagement)
        {
            return dbEmployees.getEmployeesTaskManagementIndexByTaskManagement(idEmployee,idTaskManagement);
        }

        /// <summary>
        /// The index type is an int and the value a double; both go to the helper unchanged.
        /// </summary>
        public string addEmployeesTaskManagementIndex(string idEmployees, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            return dbEmployees.addEmployeesTaskManagementIndex(idEmployees, idTaskManagement, taskManagementIndexType, taskManagementIndexValue);
        }

        public int updateEmployeesTaskManagementIndex(string idEmployeesTaskManagementIndex, string idEmployees, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            return dbEmployees.updateEmployeesTaskManagementIndex(idEmployeesTaskManagementIndex, idEmployees, idTaskManagement, taskManagementIndexType, taskManagementIndexValue);
        }

        public int deleteEmployeesTaskManagementIndex(string idEmployeesTaskManagementIndex)
        {
            return dbEmployees.deleteEmployeesTaskManagementIndex(idEmployeesTaskManagementIndex);
        }

        public DataTable GetAllChanges(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetAllChanges(listIdEmployees, startDate, endDate);
        }

        public DataTable GetApprovalsById(string idGeneral)
        {
            return dbEmployees.GetApprovalsById(idGeneral);
        }

        /// <summary>
        /// typeOfApproval is a string here, while UpdateEmployeeTypeOfApproval below takes an int
        /// for the same concept; creation returns a string and update an int.
        /// </summary>
        public string AddApprovals(string typeOfApproval, string idGeneral, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            return dbEmployees.AddApprovals(typeOfApproval,idGeneral,idEmployeesWhoApproved,numberOfApprovals,levelOfApproval,approved);
        }

        /// <summary>
        /// Rewrites approver, count, level and approved flag together on one approvals row.
        /// </summary>
        public int UpdateApprovals(string idApprovals, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            return dbEmployees.UpdateApprovals(idApprovals, idEmployeesWhoApproved, numberOfApprovals, levelOfApproval, approved);
        }

        public int DeleteApprovals(string idApprovals)
        {
            return dbEmployees.DeleteApprovals(idApprovals);
        }

        /// <summary>
        /// Only the first table of the helper's set is returned.
        /// </summary>
        public DataTable getEmployeesToApprove()
        {
            return dbEmployees.getEmployeesToApprove()?.Tables[0];
        }

        /// <summary>
        /// The enable flag sets or clears the given approval type on one employee.
        /// </summary>
        public int UpdateEmployeeTypeOfApproval(string idEmployees, int typeOfApproval, bool enable)
        {
            return dbEmployees.UpdateEmployeeTypeOfApproval(idEmployees, typeOfApproval, enable);
        }

        /// <summary>
        /// Keyed on the device serial number only; the device and user ids used by the command
        /// methods below are not involved.
        /// </summary>
        public DataTable getCommandsToGet(string serialNumber)
        {
            return dbAuxTables.getCommandsToGet(serialNumber);
        }

        /// <summary>
        /// Goes through dbAuxTables and returns an int, unlike addUserToDevice at the top of this
        /// file.
        /// </summary>
        public int AddUserToDevice(string PIN, string Name, string Pri, string Password, string Card, 
            string Grp, string Tz, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.AddUserToDevice(PIN,  Name,  Pri,  Password,  Card, 
             Grp,  Tz,  serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Forwards all four arguments, including the device and user ids.
        /// </summary>
        public int DelUserFromDevice(string PIN, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.DelUserFromDevice(PIN, serialNumber, idDevice, idUser);
        }

        public int DelUserFPFromDevice(string PIN, string FPID, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.DelUserFPFromDevice(PIN, FPID,serialNumber);
        }
        public int AddUserFPToDevice(string PIN, string FPID, string Valid, string TMP, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.AddUserFPToDevice(PIN, FPID, Valid, TMP, serialNumber);
        }

        /// <summary>
        /// Returns the helper's int; arguments are forwarded in the order received.
        /// </summary>
        public int AddUserFaceToDevice(string PIN, string FID, string Valid, 
            string TMP, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.AddUserFaceToDevice(PIN, FID, Valid, TMP, 
            serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// The command text is a raw string passed through without parsing.
        /// </summary>
        public int AddCommand(string command, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.AddCommand(command, serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Despite the name, the result is an int from the helper rather than a table of users.
        /// </summary>
        public int getUsers(string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.getUsers(serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// One of only two methods here that use dbSchedules; it returns a single int total for the
        /// employee list and date range.
        /// </summary>
        public int GetTotalWorkResumeExtraHours(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetTotalWorkResumeExtraHours(listIdEmployees, startDate, endDate);
        }

        /// <summary>
        /// Uses String, the same type as string; the approval flag and three text fields travel
        /// together in one call.
        /// </summary>
        public int changeWorkResumeExtraHoursApprovedAndComents(String idWorkResume, bool extraHoursAproved,
            String validationObs, String compensation, String fundament)
        {
            return dbSchedules.changeWorkResumeExtraHoursApprovedAndComents(idWorkResume,extraHoursAproved,
            validationObs,compensation,fundament);
        }
        
        /// <summary>
        /// onlyToExport narrows the result inside the helper; the employee list is a single string.
        /// </summary>
        public DataTable GetEmployeesAbsencesByList(string listEmployees, DateTime startDate, DateTime endDate,
        bool onlyToExport)
        {
            return dbEmployees.GetEmployeesAbsencesByList(listEmployees, startDate, endDate,onlyToExport);
        }

        /// <summary>
        /// The department list is a single string whose format is defined by the helper.
        /// </summary>
        public DataTable GetEmployeesContactsByDepartmentsList(string listDepartments)
        {
            return dbEmployees.GetEmployeesContactsByDepartmentsList(listDepartments);
        }

        /// <summary>
        /// Passes on only the first table of the helper's set. excludeOwnDate and date are
        /// forwarded with the range, so the helper decides how that date is left out.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsFromintervalAll(string idEmployee, DateTime start, DateTime end,
            bool excludeOwnDate, DateTime date)
        {
            return dbMoviments.GetLastEmployeeMovimentsFromintervalAll(idEmployee, start, end, excludeOwnDate, date)?.Tables[0];
        }

        /// <summary>
        /// The only call in this file on dbDevices; it takes a string of device ids.
        /// </summary>
        public DataTable GetDevicesInbioConfigurations(string idDevices)
        {
            return dbDevices.GetDevicesInbioConfigurations(idDevices);
        }

        /// <summary>
        /// The value is a double stored against one date for the employee; the string result comes
        /// from the helper.
        /// </summary>
        public string addEmployeesComplaints(string idEmployees,  DateTime date, double value)
        {
            return dbEmployees.addEmployeesComplaints( idEmployees, date,  value);
        }

        public DataTable getEmployeesComplaints(string idEmployee)
        {
            return dbEmployees.getEmployeesComplaints(idEmployee);
        }

        public int deleteEmployeesComplaints(string idEmployeesComplaints)
        {
            return dbEmployees.deleteEmployeesComplaints(idEmployeesComplaints);
        }

        /// <summary>
        /// The code argument is a string matched by the helper against the task data for the given
        /// date.
        /// </summary>
        public DataTable getEmployeesDoingTaskManagementsInDate(string code,DateTime date)
        {
            return dbEmployees.getEmployeesDoingTaskManagementsInDate(code, date);
        }

        public DataTable GetAllSchedulingTasks()
        {
            return dbAuxTables.GetAllSchedulingTasks();
        }

        public DataTable GetAllSchedulingTasksByDate(DateTime date)
        {
            return dbAuxTables.GetAllSchedulingTasksByDate(date);
        }

        /// <summary>
        /// The seven weekday task strings run Monday through Sunday; they share one type, so a
        /// misplaced argument compiles silently.
        /// </summary>
        public int addSchedulingTasks(string idDevices, DateTime startDate, DateTime endDate, string mondayTasks, string tuesdayTasks, string wednesdayTasks, string thursdayTasks, string fridayTasks, string saturdayTasks, string sundayTasks)
        {
            return dbAuxTables.addSchedulingTasks(idDevices, startDate, endDate, mondayTasks, tuesdayTasks, wednesdayTasks, thursdayTasks, fridayTasks, saturdayTasks, sundayTasks);
        }

        /// <summary>
        /// Takes only the record id, so any other change to the record is decided inside
        /// dbAuxTables.
        /// </summary>
        public int changeSchedulingTasks(string idSchedulingTasks)
        {
            return dbAuxTables.changeSchedulingTasks(idSchedulingTasks);
        }

        public int deleteSchedulingTasks(string idSchedulingTasks)
        {
            return dbAuxTables.deleteSchedulingTasks(idSchedulingTasks);
        }

        public DataTable GetAllSchoolSchedules()
        {
            return dbAuxTables.GetAllSchoolSchedules();
        }

        public DataTable GetSchoolSchedulesById(string idSchoolSchedules)
        {
            return dbAuxTables.GetSchoolSchedulesById(idSchoolSchedules);
        }

        /// <summary>
        /// Start and end are full DateTime values; the remaining nine descriptive fields are
        /// strings in a fixed positional order.
        /// </summary>
        public string addSchoolSchedules(string idCostCenter, string number, string name, string courseNumber, string academicGroup, string matter, DateTime startTime, DateTime endTime, string classSection, string model, string course)
        {
            return dbAuxTables.addSchoolSchedules(idCostCenter, number, name, courseNumber, academicGroup, matter, startTime, endTime, classSection, model, course);
        }

        /// <summary>
        /// Same fields as addSchoolSchedules, preceded by the id of the schedule to change.
        /// </summary>
        public int changeSchoolSchedules(string idSchoolSchedules, string idCostCenter, string number, string name, string courseNumber, string academicGroup, string matter, DateTime startTime, DateTime endTime, string classSection, string model, string course)
        {
            return dbAuxTables.changeSchoolSchedules(idSchoolSchedules, idCostCenter, number, name, courseNumber, academicGroup, matter, startTime, endTime, classSection, model, course);
        }

        public int deleteSchoolSchedules(string idSchoolSchedules)
        {
            return dbAuxTables.deleteSchoolSchedules(idSchoolSchedules);
        }

        public DataTable GetAllSchoolSchedulesScales()
        {
            return dbAuxTables.GetAllSchoolSchedulesScales();
        }

        /// <summary>
        /// One employee and one date, while the next method takes an employee list and a start and
        /// end period.
        /// </summary>
        public DataTable GetSchoolSchedulesScalesByEmployeeAndDate(string idEmployees, DateTime date)
        {
            return dbAuxTables.GetSchoolSchedulesScalesByEmployeeAndDate(idEmployees, date);
        }
        public DataTable GetSchoolSchedulesScalesByListEmployeeAndPeriod(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbAuxTables.GetSchoolSchedulesScalesByListEmployeeAndPeriod(listIdEmployees,startDate,endDate);
        }

        /// <summary>
        /// Weekday schedule strings run Monday through Sunday, matching the order used by
        /// addSchedulingTasks above.
        /// </summary>
        public string addSchoolSchedulesScales(string idEmployees, DateTime startDate, DateTime endDate, string mondaySchoolSchedules, string tuesdaySchoolSchedules, string wednesdaySchoolSchedules, string thursdaySchoolSchedules, string fridaySchoolSchedules, string saturdaySchoolSchedules, string sundaySchoolSchedules)
        {
            return dbAuxTables.addSchoolSchedulesScales(idEmployees, startDate, endDate, mondaySchoolSchedules, tuesdaySchoolSchedules, wednesdaySchoolSchedules, thursdaySchoolSchedules, fridaySchoolSchedules, saturdaySchoolSchedules, sundaySchoolSchedules);
        }
    }
}
