/*
 * Exposes movement, warning, skill, absence, task, machine, payroll, superior, alert and
 * tracking-request operations as one facade over separate store objects held in fields such as
 * dbMoviments, dbWarnings, dbSkills, dbEmployees, dbTaskManagement, dbPayroll and dbAlerts. Every
 * method hands its arguments, in the same order, to one store method and returns that result as
 * is, or returns nothing when it is void. No method here validates input, changes fields or ties
 * calls together, so any required order, such as consulting CanDeleteManageSS before DelManageSS,
 * is left to the caller. Where a store call yields a set of tables, only its first table is
 * returned through a null-conditional access, so a null from the store becomes a null result
 * instead of an exception.
 */
using Data;
using System;
using System.Data;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Two DateTime values, dateChange and dateMov, travel as separate arguments next to four
        /// strings, so swapping any of them at a call site still compiles but writes wrong data;
        /// the int result is the store's own.
        /// </summary>
        public int AddMovmentChangeLog(DateTime dateChange, string idUserChange, string idEmpMov, DateTime dateMov, string movimentType, string changeType)
        {
            return dbMoviments.AddMovmentChangeLog(dateChange, idUserChange, idEmpMov, dateMov, movimentType, changeType);
        }

        /// <summary>
        /// All three arguments are strings in the order movement id, justification text, user id;
        /// the compiler cannot catch a swapped order, so callers must match it exactly.
        /// </summary>
        public int updateMovimentJust(string idMovim, string just, string iduser)
        {
            return dbMoviments.updateMovimentJust(idMovim, just, iduser);
        }

        /// <summary>
        /// Reads through dbMoviments by employee and one date; the table comes back unchanged, and
        /// a null or empty id is passed on rather than rejected.
        /// </summary>
        public DataTable GetMovimentJustifyLog(string idEmployee, DateTime selectedDate)
        {
            return dbMoviments.GetMovimentJustifyLog(idEmployee, selectedDate);
        }

        /// <summary>
        /// Same lookup as GetMovimentJustifyLog with an extra type filter string; the method name
        /// is kept exactly as the store method it calls.
        /// </summary>
        public DataTable GetMovementJusticiationByEmployeeAndType(string idEmployee, DateTime selectedDate, string type)
        {
            return dbMoviments.GetMovementJusticiationByEmployeeAndType(idEmployee, selectedDate, type);
        }

        /// <summary>
        /// The warning id is a string and is forwarded without any format check; the store's table
        /// is returned as is.
        /// </summary>
        public DataTable GetWarningById(string id)
        {
            return dbWarnings.GetWarningById(id);
        }

        /// <summary>
        /// Takes a warning id, not a department id, and returns whatever departments table the
        /// store builds for it.
        /// </summary>
        public DataTable GetDepsByWarnings(string id)
        {
            return dbWarnings.GetDepsByWarnings(id);
        }

        /// <summary>
        /// Routed to dbSkills rather than dbEmployees, even though it returns employees; the skill
        /// id is the only filter.
        /// </summary>
        public DataTable GetEmployeeBySkill(string idSkill)
        {
            return dbSkills.GetEmployeeBySkill(idSkill);
        }

        /// <summary>
        /// The employee ids arrive as a whole DataTable handed straight to the store together with
        /// the new title, description and publish date; the int result is not interpreted here.
        /// </summary>
        public int UpdateWarningDeps(string idWarning, string title, string description, DateTime publishDate, DataTable employeesIds)
        {
            return dbWarnings.UpdateWarningDeps(idWarning, title, description, publishDate, employeesIds);
        }

        /// <summary>
        /// Both a DataTable of ids and a separate idEmployees string are forwarded; the string
        /// result is whatever the store returns from the insert, passed back unchanged.
        /// </summary>
        public string InsertWarningAndEmployeeDeps(string title, string description, DateTime publishDate, DateTime entryDate, DataTable employeesIds, string idEmployees)
        {
            return dbWarnings.InsertWarningAndEmployeeDeps(title, description, publishDate, entryDate, employeesIds, idEmployees);
        }

        /// <summary>
        /// Name and description are the only inputs; no id is taken, so the store is responsible
        /// for creating the key.
        /// </summary>
        public int AddWorkFunctions(string name, string description)
        {
            return dbWorkFunctions.AddWorkFunctions(name, description);
        }

        /// <summary>
        /// Returns a single string rather than a table, coming directly from dbEmployees.
        /// </summary>
        public string GetEmployeeWorkCity(string idEmployee)
        {
            return dbEmployees.GetEmployeeWorkCity(idEmployee);
        }

        /// <summary>
        /// The idEmployees string filters the list at the store; an empty value is forwarded as is.
        /// </summary>
        public DataTable GetAllWarnings(string idEmployees)
        {
            return dbWarnings.GetAllWarnings(idEmployees);
        }

        /// <summary>
        /// numberOfRegisters goes through untouched, so zero or a negative count reaches the store
        /// without a check here.
        /// </summary>
        public DataTable GetWarningsByDate(DateTime date, int numberOfRegisters)
        {
            return dbWarnings.GetWarningsByDate(date, numberOfRegisters);
        }

        /// <summary>
        /// Adds an employee filter to GetWarningsByDate; the argument order is date, employee ids,
        /// count, which differs from the shorter overload's date, count order.
        /// </summary>
        public DataTable GetWarningsByDateAndEmployee(DateTime date, string idEmployees, int numberOfRegisters)
        {
            return dbWarnings.GetWarningsByDateAndEmployee(date, idEmployees, numberOfRegisters);
        }
        /// <summary>
        /// Month and year are plain ints and are not range-checked, so a month such as 13 reaches
        /// the store unchanged.
        /// </summary>
        public DataTable GetEmployeeWorkResume(string idEmployee, int month, int year)
        {
            return dbEmployees.GetEmployeeWorkResume(idEmployee, month, year);
        }

        /// <summary>
        /// The nine hour totals travel as strings, followed by four status flags and then month and
        /// year, all in this fixed order; no parsing or range check happens before the store call.
        /// </summary>
        public int InsertEmployeeWorkResume(string idEmployee, string EmployeeName, string MinWorkHours, string EffectiveWorkHours, string ExtraHours, string BalanceHours, string PackageHours, string IgnoredHours, string LateTimeHours, string CompensationHours, bool Approved, bool Validated, bool HasErrors, bool Recalculated, int month, int year)
        {
            return dbEmployees.InsertEmployeeWorkResume(idEmployee, EmployeeName, MinWorkHours, EffectiveWorkHours, ExtraHours, BalanceHours, PackageHours, IgnoredHours, LateTimeHours, CompensationHours, Approved, Validated, HasErrors, Recalculated, month, year);
        }

        /// <summary>
        /// Three-argument form; it calls the matching three-argument store overload rather than
        /// supplying a default for the boss flag.
        /// </summary>
        public string GetScheduleJustificationName(string idEmployee, string idSchedule, DateTime dateTime)
        {
            return dbSchedules.GetScheduleJustificationName(idEmployee, idSchedule, dateTime);
        }
        /// <summary>
        /// Four-argument form that adds isBossJustification as an int and forwards it to the
        /// matching store overload.
        /// </summary>
        public string GetScheduleJustificationName(string idEmployee, string idSchedule, DateTime dateTime, int isBossJustification)
        {
            return dbSchedules.GetScheduleJustificationName(idEmployee, idSchedule, dateTime, isBossJustification);
        }
        /// <summary>
        /// Looks up a profile by its id through dbAuxTables; GetProfilebyCode performs the same
        /// lookup by code.
        /// </summary>
        public DataTable GetProfilebyID(string IdProfile)
        {
            return dbAuxTables.GetProfilebyID(IdProfile);
        }

        /// <summary>
        /// Same store as GetProfilebyID but keyed by code; the two methods do not fall back on each
        /// other.
        /// </summary>
        public DataTable GetProfilebyCode(string code)
        {
            return dbAuxTables.GetProfilebyCode(code);
        }

        /// <summary>
        /// The service id is the only filter, handed to dbSkills unchanged.
        /// </summary>
        public DataTable GetAllSkillsByService(string idServ)
        {
            return dbSkills.GetAllSkillsByService((idServ));
        }
        /// <summary>
        /// Reads schedules from dbSchedules for one service id; the result table is returned
        /// directly.
        /// </summary>
        public DataTable GetSchedulesOfService(string idServ)
        {
            return dbSchedules.GetSchedulesOfService(idServ);
        }

        /// <summary>
        /// The int result from dbWarnings is returned as is, so callers interpret it themselves.
        /// </summary>
        public int DeleteWarnings(string id)
        {
            return dbWarnings.DeleteWarnings(id);
        }

        /// <summary>
        /// The id comes first, then the new name and description, matching the store call order.
        /// </summary>
        public int UpdateWorkFunctions(string idWorkFunctions, string name, string description)
        {
            return dbWorkFunctions.UpdateWorkFunctions(idWorkFunctions, name, description);
        }

        /// <summary>
        /// Goes to dbUsers, the only use of that store in this file.
        /// </summary>
        public DataTable GetUserByDepartment(string idDepartment)
        {
            return dbUsers.GetUserByDepartment(idDepartment);
        }

        /// <summary>
        /// recicleDate is the only date for the skill link and is forwarded as given; duplicates
        /// are not checked here.
        /// </summary>
        public int InsertSkill(string idSkill, string idEmp, DateTime recicleDate)
        {
            return dbSkills.InsertSkill(idSkill, idEmp, recicleDate);
        }

        /// <summary>
        /// Removes by employee id alone, so it affects that employee's skill links as a whole, as
        /// decided by the store.
        /// </summary>
        public int DelSkillsOfEmployee(string idEmp)
        {
            return dbSkills.DelSkillsOfEmployee(idEmp);
        }

        /// <summary>
        /// The initials come before the employee id, the reverse of most methods here; both are
        /// strings, so swapping them compiles silently.
        /// </summary>
        public int UpdateEmployeeInitials(string initials, string idEmployee)
        {
            return dbEmployees.UpdateEmployeeInitials(initials, idEmployee);
        }
        /// <summary>
        /// The store yields a set of tables; only the first table is returned and any others are
        /// dropped, while a null set gives a null result.
        /// </summary>
        public DataTable GetAllAbsencesWDetailsDates(DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetAllAbsencesWDetailsDates(startDate, endDate)?.Tables[0];
        }
        /// <summary>
        /// Year arrives as a string here, unlike GetAllVacationsYearByDepartment which takes an
        /// int; only the first table of the store's result is kept.
        /// </summary>
        public DataTable GetAllAbsencesWDetailsYear(string year)
        {
            return dbEmployees.GetAllAbsencesWDetailsYear(year)?.Tables[0];
        }

        /// <summary>
        /// deps is a single string handed on as is; the first result table is returned, or null
        /// when the store returns null.
        /// </summary>
        public DataTable GetAllAbsencesWDetailsYearWithDepartments(string year, string deps)
        {
            return dbEmployees.GetAllAbsencesWDetailsYearWithDepartments(year, deps)?.Tables[0];
        }
        /// <summary>
        /// Unlike the absence lookups above, the store already returns a table, so no first-table
        /// extraction is needed.
        /// </summary>
        public DataTable GetAllVacationsYear(string year)
        {
            return dbEmployees.GetAllVacationsYear(year);
        }

        /// <summary>
        /// Takes year as an int, not a string like GetAllVacationsYear, so callers must convert
        /// accordingly.
        /// </summary>
        public DataTable GetAllVacationsYearByDepartment(int year, string idDepartment)
        {
            return dbEmployees.GetAllVacationsYearByDepartment(year, idDepartment);
        }

        /// <summary>
        /// Fetches one absence by its string id from dbEmployees.
        /// </summary>
        public DataTable GetAbsence(string idAbsence)
        {
            return dbEmployees.GetAbsence(idAbsence);
        }

        /// <summary>
        /// Has no parameters; the result is the store's full table.
        /// </summary>
        public DataTable GetAllScalesServicesWithSchedule()
        {
            return dbScalesServices.GetAllScalesServicesWithSchedule();
        }

        /// <summary>
        /// The date precedes the schedule id; both are forwarded to dbSchedules unchanged.
        /// </summary>
        public DataTable GetEmployeesOnScheduleOnDate(DateTime date, string idSchedule)
        {
            return dbSchedules.GetEmployeesOnScheduleOnDate(date, idSchedule);
        }

        /// <summary>
        /// Returns every vacation the store finds for the employee, with no date bounds applied
        /// here.
        /// </summary>
        public DataTable GetEmployeeAllVacations(string idEmployee)
        {
            return dbEmployees.GetEmployeeAllVacations(idEmployee);
        }

        /// <summary>
        /// Year is an int and is not validated before reaching the store.
        /// </summary>
        public DataTable GetEmployeeAbsencesYear(string idEmployee, int year)
        {
            return dbEmployees.GetEmployeeAbsencesYear(idEmployee, year);
        }

        /// <summary>
        /// Same employee and year inputs as GetEmployeeAbsencesYear but sent to a different store
        /// method.
        /// </summary>
        public DataTable GetEmployeeVacationsResumeYear(string idEmployee, int year)
        {
            return dbEmployees.GetEmployeeVacationsResumeYear(idEmployee, year);
        }

        /// <summary>
        /// The device name and connection time are stored alongside the device id; the int result
        /// is the store's.
        /// </summary>
        public int InsertDeviceLog(string idDevices, string DeviceName, DateTime dateConected)
        {
            return dbDevices.InsertDeviceLog(idDevices, DeviceName, dateConected);
        }

        /// <summary>
        /// Only the first table of the store's result is returned, or null if the store returns
        /// null.
        /// </summary>
        public DataTable GetDeviceLogLastDateConected(string idDevice)
        {
            return dbDevices.GetDeviceLogLastDateConected(idDevice)?.Tables[0];
        }

        /// <summary>
        /// The start and end dates are forwarded as given; nothing here ensures the start is not
        /// after the end.
        /// </summary>
        public DataTable GetEmployeeExpiredContractsByDate(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeExpiredContractsByDate(idEmployee, startDate, endDate);
        }

        /// <summary>
        /// Returns the store's table for an absence id; getJustificationFromDatabase takes the same
        /// id but calls a separate store method.
        /// </summary>
        public DataTable getJustificationNameFromDatabase(string idAbsences)
        {
            return dbEmployees.getJustificationNameFromDatabase(idAbsences);
        }

        /// <summary>
        /// Keyed by absence id, whereas getJustificationFromDatabaseById is keyed by the
        /// justification's own id.
        /// </summary>
        public DataTable getJustificationFromDatabase(string idAbsences)
        {
            return dbEmployees.getJustificationFromDatabase(idAbsences);
        }

        /// <summary>
        /// The file arrives as a name plus raw bytes; no result is returned, so a failure reaches
        /// the caller only as an exception thrown by the store.
        /// </summary>
        public void saveJustificationToDatabase(string filename, byte[] file, string idEmployees, string idAbsences)
        {
            dbEmployees.saveJustificationToDatabase(filename, file, idEmployees, idAbsences);
        }

        /// <summary>
        /// Looks up one justification by its own id, not by absence id.
        /// </summary>
        public DataTable getJustificationFromDatabaseById(string idAbsencesJustification)
        {
            return dbEmployees.getJustificationFromDatabaseById(idAbsencesJustification);
        }

        /// <summary>
        /// Void like saveJustificationToDatabase, so the caller gets no count of removed rows.
        /// </summary>
        public void deleteJustificationFromDatabase(string idAbsencesJustification)
        {
            dbEmployees.deleteJustificationFromDatabase(idAbsencesJustification);
        }

        /*TASK MANAGEMENT PROFILE*/

        public DataTable getAllTaskManagementProfile()
        {
            // Profile reads and writes all go through dbAuxTables, the same store used for
            // profiles and task units.
            return dbAuxTables.getAllTaskManagementProfile();
        }

        public DataTable getTaskManagementProfileById(string idTaskManagementProfile)
        {
            // Single-profile lookup by id, returned as a table.
            return dbAuxTables.getTaskManagementProfileById(idTaskManagementProfile);
        }

        public int addTaskManagementProfile(string name)
        {
            // Only a name is supplied; the int result comes straight from the store.
            return dbAuxTables.addTaskManagementProfile(name);
        }

        public int changeTaskManagementProfile(string idTaskManagementProfile, string name)
        {
            // The id comes before the new name, both strings.
            return dbAuxTables.changeTaskManagementProfile(idTaskManagementProfile, name);
        }

        public int deleteTaskManagementProfile(string idTaskManagementProfile)
        {
            // Deletes by id and returns the store's int result.
            return dbAuxTables.deleteTaskManagementProfile(idTaskManagementProfile);
        }

        /*TASK MANAGEMNET UNIT*/

        public DataTable getAllTaskManagementUnits()
        {
            // Unit reads and writes also use dbAuxTables, mirroring the profile methods above.
            return dbAuxTables.getAllTaskManagementUnits();
        }

        public DataTable getTaskManagementUnitsById(string idTaskManagementUnits)
        {
            // Single-unit lookup by id, returned as a table.
            return dbAuxTables.getTaskManagementUnitsById(idTaskManagementUnits);
        }

        public int addTaskManagementUnits(string name)
        {
            // Only a name is supplied when adding a unit.
            return dbAuxTables.addTaskManagementUnits(name);
        }

        public int changeTaskManagementUnits(string idTaskManagementUnits, string name)
        {
            // The id comes before the new name.
            return dbAuxTables.changeTaskManagementUnits(idTaskManagementUnits, name);
        }

        public int deleteTaskManagementUnits(string idTaskManagementUnits)
        {
            // Deletes a unit by id; nothing here checks whether tasks still refer to it.
            return dbAuxTables.deleteTaskManagementUnits(idTaskManagementUnits);
        }
        /*TASK MANAGEMNET*/

        public string AddOrUpdateTaskManagement(string idTaskManagement, string code, string name, string idTaskManagementProfile, int active, string barcodeNumber, string idParent, string idMachine, string idTaskManagementUnits, int minNumberEmployees, int maxNumberEmployees, int taskManagementIndexType, double taskManagementIndexValue, string idCostCenter, string nameDevice, string observations, DateTime expectedHours, string card, string iconName, byte[] iconBytes, string codeAuxiliar, string idEmployees, string codSeccao = "", string codExercicio = "", string numDoc = "", string tipoDoc = "", string codSeccao_encomenda = "", string codExercicio_encomenda = "", string numDoc_encomenda = "", string tipoDoc_encomenda = "", bool sendedEticadata = false)
        {
            // Calls newOrUpdateTaskManagement; the eight document fields default to empty strings
            // and the trailing flag defaults to false, so callers that omit them send those values
            // rather than leaving stored ones untouched.
            return dbTaskManagement.newOrUpdateTaskManagement(idTaskManagement, code, name, idTaskManagementProfile, active, barcodeNumber, idParent, idMachine, idTaskManagementUnits, minNumberEmployees, maxNumberEmployees, taskManagementIndexType, taskManagementIndexValue, idCostCenter, nameDevice, observations, expectedHours, card, iconName, iconBytes, codeAuxiliar, idEmployees, codSeccao, codExercicio, numDoc, tipoDoc, codSeccao_encomenda, codExercicio_encomenda, numDoc_encomenda, tipoDoc_encomenda, sendedEticadata);
        }

        public DataTable getAllTaskManagement(string listCostCenter, bool showDisable, string idUser, bool sendedEticadata = true, bool onlyNotClosedOnSgm = false, bool onlyNotIgnoreToSgm = false)
        {
            // The trailing flag defaults to true here but to false in AddOrUpdateTaskManagement,
            // and the two other filters default to false, so an omitted argument changes which
            // rows the store returns.
            return dbTaskManagement.getAllTaskManagement(listCostCenter, showDisable, idUser, sendedEticadata, onlyNotClosedOnSgm, onlyNotIgnoreToSgm);
        }
        public DataTable getTaskManagementById(string idTaskManagement)
        {
            // Only the first table of the store's result is returned; a null result from the store
            // yields null.
            return dbTaskManagement.getTaskManagementById(idTaskManagement)?.Tables[0];
        }
        public DataTable getTaskManagementChildrens(string idTaskManagement)
        {
            // Same first-table extraction as getTaskManagementById, keyed by the parent task id.
            return dbTaskManagement.getTaskManagementChildrens(idTaskManagement)?.Tables[0];
        }

        public DataTable getTaskManagementByBarcodeNumber(string barcodeNumber)
        {
            // Looks up by barcode number; only the first result table is returned.
            return dbTaskManagement.getTaskManagementByBarcodeNumber(barcodeNumber)?.Tables[0];
        }

        public DataTable getTaskManagementByName(string name)
        {
            // Looks up by name; only the first result table is returned.
            return dbTaskManagement.getTaskManagementByName(name)?.Tables[0];
        }

        public DataTable getTaskManagementByCode(string code)
        {
            // Looks up by code; only the first result table is returned.
            return dbTaskManagement.getTaskManagementByCode(code)?.Tables[0];
        }

        public int deleteTaskManagement(string idTaskManagement, int active)
        {
            // Forwards the id together with the active value, so this call carries a state value
            // alongside the id.
            return dbTaskManagement.deleteTaskManagement(idTaskManagement, active);
        }

        public int deleteTaskManagementChildrens(string idTaskManagement)
        {
            // Acts on the children of the given task id and returns the store's int result.
            return dbTaskManagement.deleteTaskManagementChildrens(idTaskManagement);
        }


        /*TASK MACHINES*/
        public string AddOrUpdateMachines(string idMachines, string code, string name, string price, int active, string nameDevice, string card, string serialNumber, string iconName, byte[] iconBytes, bool canWorkWithoutEmployee)
        {
            // Calls newOrUpdateMachine; price is a string and is not parsed here, and the icon is
            // sent both as a name and as raw bytes.
            return dbTaskManagement.newOrUpdateMachine(idMachines, code, name, price, active, nameDevice, card, serialNumber, iconName, iconBytes, canWorkWithoutEmployee);
        }

        public DataTable getAllMachines()
        {
            // Only the first table of the store's result is returned, or null.
            return dbTaskManagement.getAllMachines()?.Tables[0];
        }

        public DataTable getAllMachinesEnabled()
        {
            // Same extraction as getAllMachines, using the enabled-only store query.
            return dbTaskManagement.getAllMachinesEnabled()?.Tables[0];
        }

        public DataTable getMachineById(string idMachine)
        {
            // Looks up by machine id and returns the first result table.
            return dbTaskManagement.getMachineById(idMachine)?.Tables[0];
        }

        public DataTable getMachineByCode(string code)
        {
            // Looks up by code and returns the first result table.
            return dbTaskManagement.getMachineByCode(code)?.Tables[0];
        }

        public DataTable getMachineByName(string name)
        {
            // Looks up by name and returns the first result table.
            return dbTaskManagement.getMachineByName(name)?.Tables[0];
        }

        public int deleteMachine(string idMachine, int active)
        {
            // Calls DeleteMachine with the id and active value, mirroring deleteTaskManagement.
            return dbTaskManagement.DeleteMachine(idMachine, active);
        }

        /* EMPLOYEE PAYROLL */
        public DataTable GetEmployeeDatePeriodPayroll(string idEmp, DateTime startDateMonth, DateTime endDateMonth)
        {
            // Calls GetEmployeePayroll despite this method's different name; the start and end
            // dates form the period, and only the first result table is returned.
            return dbPayroll.GetEmployeePayroll(idEmp, startDateMonth, endDateMonth)?.Tables[0];
        }

        public DataTable GetEmployeePayrollRate(string idEmp)
        {
            // Only the first table of the store's result is returned, or null.
            return dbPayroll.GetEmployeePayrollRate(idEmp)?.Tables[0];
        }

        public void addEmployeePayroll(DataTable dataResult, string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Calls addEmplPayroll with a whole DataTable of results plus the employee and period;
            // it returns nothing.
            dbPayroll.addEmplPayroll(dataResult, idEmployee, startDate, endDate);
        }

        public DataTable GetDataEmployeePayroll(string idEmployee)
        {
            // Calls GetEmpPayroll, which already yields a table.
            return dbPayroll.GetEmpPayroll(idEmployee);
        }

        /// <summary>
        /// The period bounds are passed as given, with no ordering check.
        /// </summary>
        public DataTable GetEmpSalary (string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbPayroll.GetEmpSalary(idEmployee, startDate, endDate);
        }

        public DataTable GetTaxGuide()
        {
            // Takes no arguments; the table is returned directly.
            return dbPayroll.GetTaxGuide();
        }

        /* MANAGE SS */
        public string AddManageSS(string code, string description, string companyTax, string employeeTax, bool enable)
        {
            // The two tax rates are strings and are stored without parsing here; the string result
            // is the store's.
            return dbPayroll.AddManageSS(code, description, companyTax, employeeTax, enable);
        }

        public int UpdateManageSS(string idManageSS, string code, string description, string companyTax, string employeeTax, bool enable)
        {
            // The id comes first, followed by the same fields as AddManageSS.
            return dbPayroll.UpdateManageSS(idManageSS, code, description, companyTax, employeeTax, enable);
        }

        public int DelManageSS(string idManageSS)
        {
            // Does not consult CanDeleteManageSS itself; the caller decides whether to check
            // first.
            return dbPayroll.DelManageSS(idManageSS);
        }

        /// <summary>
        /// Returns the store's bool directly.
        /// </summary>
        public bool CanDeleteManageSS(string idManageSS)
        {
            return dbPayroll.CanDeleteManageSS(idManageSS);
        }

        public DataTable GetAllManageSS()
        {
            // Only the first table of the store's result is returned, or null.
            return dbPayroll.GetAllManageSS()?.Tables[0];
        }

        public DataTable GetManageSS(string idManageSS)
        {
            // Single record by id, returned as the first result table.
            return dbPayroll.GetManageSS(idManageSS)?.Tables[0];
        }

        /* MANAGE IRS */
        public string AddManageIRS(string description, int zone, int maritalStatus, int holders, bool disabledPerson, string incomeValue, string taxDependent0, string taxDependent1, string taxDependent2, string taxDependent3, string taxDependent4, string taxDependent5, string taxAbove, string _fixed)
        {
            // disabledPerson is a bool here, while CalculateIRS takes it as an int; the income and
            // the six dependent rates plus taxAbove and _fixed are strings.
            return dbPayroll.AddManageIRS(description, zone, maritalStatus, holders, disabledPerson, incomeValue, taxDependent0, taxDependent1, taxDependent2, taxDependent3, taxDependent4, taxDependent5, taxAbove, _fixed);
        }

        public int UpdateManageIRS(string idManageIRS, string description, int zone, int maritalStatus, int holders, bool disabledPerson, string incomeValue, string taxDependent0, string taxDependent1, string taxDependent2, string taxDependent3, string taxDependent4, string taxDependent5, string taxAbove, string _fixed)
        {
            // Same field list as AddManageIRS with the record id first.
            return dbPayroll.UpdateManageIRS(idManageIRS, description, zone, maritalStatus, holders, disabledPerson, incomeValue, taxDependent0, taxDependent1, taxDependent2, taxDependent3, taxDependent4, taxDependent5, taxAbove, _fixed);
        }

        public int DelManageIRS(string idManageIRS)
        {
            // Deletes one IRS record by id.
            return dbPayroll.DelManageIRS(idManageIRS);
        }

        public DataTable GetAllManageIRSDescription()
        {
            // Only the first table of the store's result is returned, or null.
            return dbPayroll.GetAllManageIRSDescription()?.Tables[0];
        }

        public DataTable GetAllManageIRS(string description)
        {
            // Filters by description and returns the first result table.
            return dbPayroll.GetAllManageIRS(description)?.Tables[0];
        }

        public DataTable CalculateIRS(string description, double income, int numDep, int maritalStatus, int holders, int disabledPerson)
        {
            // Unlike the other IRS lookups, the store returns a table directly; income is a double
            // and disabledPerson an int, forwarded unchanged.
            return dbPayroll.CalculateIRS(description, income, numDep, maritalStatus, holders, disabledPerson);
        }

        public DataTable GetManageIRS(string idManageIRS)
        {
            // Single record by id, returned as the first result table.
            return dbPayroll.GetManageIRS(idManageIRS)?.Tables[0];
        }

        public void AddOrUpdateEmployeePayroll(bool statusPayroll, string idEmployee, string dependents, string holders, string grossSalary, string valueHour, string foodAllowance, string syndicateRate, string manageSS, int payIRT)
        {
            // Routed to dbEmployees even though it sits among payroll methods; most amounts are
            // strings while payIRT is an int, and no result is returned.
            dbEmployees.AddOrUpdateEmployeePayroll(statusPayroll, idEmployee, dependents, holders, grossSalary, valueHour, foodAllowance, syndicateRate, manageSS, payIRT);
        }


        /* Manage SS per Employee */

        public DataTable GetManageSSEmployee(string idEmployee)
        {
            // Only the first table of the store's result is returned, or null.
            return dbPayroll.GetManageSSEmployee(idEmployee)?.Tables[0];
        }

        /* Payroll Template */

        public DataTable GetTemplatePayroll()
        {
            // The store already returns a table, so it is passed back directly.
            return dbPayroll.GetTemplatePayroll();
        }

        public DataTable GetOptionalTemplatePayroll()
        {
            // Same pattern as GetTemplatePayroll for the optional template lines.
            return dbPayroll.GetOptionalTemplatePayroll();
        }

        public DataTable GetEmployeeMonthSalary(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // The store's table for the employee and period is returned directly.
            return dbPayroll.GetEmployeeMonthSalary(idEmployee, startDate, endDate);
        }

        public DataTable GetEmployeeTemplate(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Same inputs as GetEmployeeTemplateWithData but a separate store query.
            return dbPayroll.GetEmployeeTemplate(idEmployee, startDate, endDate);
        }

        public DataTable GetEmployeeTemplateWithData(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // The period bounds go through without any check that the start precedes the end.
            return dbPayroll.GetEmployeeTemplateWithData(idEmployee, startDate, endDate);
        }

        public string AddEmployeeTemplate(string idTemplatePayroll, string idEmployee, DateTime startDate, DateTime endDate, string qtd, string unitValue, string allowanceValue, string discountValue,string incidence, string percentage ,bool lockValue, bool visible)
        {
            // All amounts are strings in the fixed order quantity, unit, allowance, discount,
            // incidence, percentage; the two flags come last.
            return dbPayroll.AddEmployeeTemplate(idTemplatePayroll, idEmployee, startDate, endDate, qtd, unitValue, allowanceValue, discountValue,incidence,percentage, lockValue, visible);
        }

        public string UpdateEmployeeTemplate(string idEmployeeTemplate, string qtd, string unitValue, string allowanceValue, string discountValue, string incidence, string percentage, bool lockValue, bool visible)
        {
            // Keyed by the template row id instead of employee and period, so the dates cannot
            // change here.
            return dbPayroll.UpdateEmployeeTemplate(idEmployeeTemplate, qtd, unitValue, allowanceValue, discountValue, incidence, percentage, lockValue, visible);
        }

        public string AddEmployeeMonthSalary(string idEmployee, DateTime startDate, DateTime endDate, string loan, string transporteAllowance, string vacationsAllowance, string christmasAllowance, string faultsReal, string faults, string vacationsReal, string vacations, string extraHoursReal, string extraHours, string workingDaysReal, string workingDays, string paymentMethod, string nib, string baseSalary, string totalGross, string totalDiscount, string totalNet, bool lockValue)
        {
            // Each real/adjusted pair such as faultsReal and faults is sent side by side; all
            // amounts are strings and only lockValue is a bool.
            return dbPayroll.AddEmployeeMonthSalary(idEmployee, startDate, endDate, loan, transporteAllowance, vacationsAllowance, christmasAllowance, faultsReal, faults, vacationsReal, vacations, extraHoursReal, extraHours, workingDaysReal, workingDays, paymentMethod, nib, baseSalary, totalGross, totalDiscount, totalNet, lockValue);
        }

        public string UpdateEmployeeMonthSalary(string idEmployeeMonthSalary, string loan, string transporteAllowance, string vacationsAllowance, string christmasAllowance, string faultsReal, string faults, string vacationsReal, string vacations, string extraHoursReal, string extraHours, string workingDaysReal, string workingDays, string paymentMethod, string nib, string baseSalary, string totalGross, string totalDiscount, string totalNet, bool lockValue)
        {
            // Same fields as AddEmployeeMonthSalary but keyed by the month-salary id, so employee
            // and period are not resent.
            return dbPayroll.UpdateEmployeeMonthSalary(idEmployeeMonthSalary, loan, transporteAllowance, vacationsAllowance, christmasAllowance, faultsReal, faults, vacationsReal, vacations, extraHoursReal, extraHours, workingDaysReal, workingDays, paymentMethod, nib, baseSalary, totalGross, totalDiscount, totalNet, lockValue);
        }

        /// <summary>
        /// The store's string result is returned without inspection.
        /// </summary>
        public string changeEmployeeMonthSalaryLockState(string idEmployeeMonthSalary, bool lockValue)
        {
            // The store call is forwarded with the month-salary id and the lock value.
            return dbPayroll.changeEmployeeMonthSalaryLockState(idEmployeeMonthSalary, lockValue);
        }

        /// <summary>
        /// Despite the general name, only the lock flag is sent, keyed by the template row id.
        /// </summary>
        public string changeEmployeeTemplate(string idEmployeeTemplate, bool lockValue)
        {
            return dbPayroll.changeEmployeeTemplate(idEmployeeTemplate, lockValue);
        }

        //SUPERIOR

        public int addEmployeeSuperior(string idEmployee, string idEmployeeSuperior, int nivel, string typeOfLevel)
        {
            // nivel is an int and typeOfLevel a string; neither is range-checked before the store
            // call.
            return dbEmployees.addEmployeeSuperior(idEmployee, idEmployeeSuperior, nivel, typeOfLevel);
        }
        public int updateEmployeeSuperior(string idEmployeeSuperior, string idEmployee, string idEmployeesSuperior, int nivel, string typeOfLevel)
        {
            // Three ids come first in the order row id, employee id, superior's employee id; all
            // are strings, so their order must match exactly.
            return dbEmployees.updateEmployeeSuperior(idEmployeeSuperior, idEmployee, idEmployeesSuperior, nivel, typeOfLevel);
        }

        public DataTable GetEmployeeSuperior(string idEmployee)
        {
            // Reads the superior entries for one employee.
            return dbEmployees.GetEmployeeSuperior(idEmployee);
        }

        public DataTable GetEmployeeDescendants(string idEmployee)
        {
            // Reads the descendant entries for one employee from the same store.
            return dbEmployees.GetEmployeeDescendants(idEmployee);
        }

        public DataTable GetAllEmployeeSuperior(string listIdEmployees)
        {
            // Takes a list of employee ids packed into one string.
            return dbEmployees.GetAllEmployeeSuperior(listIdEmployees);
        }

        public DataTable GetAllEmployeeSubordinate(string listIdEmployees)
        {
            // Counterpart of GetAllEmployeeSuperior for subordinates, with the same packed id
            // string.
            return dbEmployees.GetAllEmployeeSubordinate(listIdEmployees);
        }

        public DataTable GetAllEmployeeWithoutSuperior(string query)
        {
            // The query string is handed to the store unchanged.
            return dbEmployees.GetAllEmployeeWithoutSuperior(query);
        }

        public int DeleteEmployeeSuperior(string idEmployee)
        {
            // Calls deleteEmployeeSuperior keyed by employee id, unlike DeleteEmployeeSuperiorById
            // which targets one row.
            return dbEmployees.deleteEmployeeSuperior(idEmployee);
        }

        public int DeleteEmployeeSuperiorById(string idEmployeeSuperior)
        {
            // Deletes a single superior row by its own id.
            return dbEmployees.deleteEmployeeSuperiorById(idEmployeeSuperior);
        }

        /* ALERTS CONFIG */

        public int AddAlertsEmail(string idEmployeesAlerts, string emailsToSend, string subjecToSend, string bodyToSend, string attachPath, bool checkOnlyEmail, bool checkEmailSendOnDate, bool mergeEmailsIntoOne)
        {
            // The three booleans control only-email, send-on-date and merge behaviour at the store
            // and are forwarded in this order.
            return dbAlerts.AddAlertsEmail(idEmployeesAlerts, emailsToSend, subjecToSend, bodyToSend, attachPath, checkOnlyEmail, checkEmailSendOnDate, mergeEmailsIntoOne);
        }

        public int AddEmployeesAlerts(string idEmployee, string idAlerts, DateTime nextProcess)
        {
            // nextProcess is forwarded as given; nothing here checks that it lies in the future.
            return dbAlerts.AddEmployeesAlerts(idEmployee, idAlerts, nextProcess);
        }

        public int deleteAlerts(string idAlerts)
        {
            // Deletes an alert by id; linked email and employee rows are handled, if at all, by
            // the store.
            return dbAlerts.deleteAlerts(idAlerts);
        }

        public int deleteAlertsEmails(string idAlertsEmails)
        {
            // Deletes a single alert email row by id.
            return dbAlerts.deleteAlertsEmails(idAlertsEmails);
        }

        public int deleteEmployeesAlerts(string idEmployeesAlerts)
        {
            // Deletes a single employee-alert link by id.
            return dbAlerts.deleteEmployeesAlerts(idEmployeesAlerts);
        }

        public DataTable getAlertsById(string idAlerts)
        {
            // Single alert lookup by id.
            return dbAlerts.getAlertsById(idAlerts);
        }

        public DataTable getAlertsByLastProcess(DateTime lastProcess, bool processSpecific)
        {
            // The processSpecific flag is forwarded with the date to select which alerts the store
            // returns.
            return dbAlerts.getAlertsByLastProcess(lastProcess, processSpecific);
        }

        public DataTable getAlertsByName(string name)
        {
            // Looks up alerts by name.
            return dbAlerts.getAlertsByName(name);
        }

        public DataTable getAllAlerts()
        {
            // Returns every alert the store lists, with no filter applied here.
            return dbAlerts.getAllAlerts();
        }

        public DataTable getAllAlertsType()
        {
            // Returns the alert type list from dbAlerts.
            return dbAlerts.getAllAlertsType();
        }

        public DataTable getAllAlertsEmailOfEmployeeByDate(DateTime date, string idAlerts, string idEmployees)
        {
            // Date, alert id and employee ids are forwarded in this order to filter the email
            // rows.
            return dbAlerts.getAllAlertsEmailOfEmployeeByDate(date, idAlerts, idEmployees);
        }


        /// <summary>
        /// Takes no arguments and returns the template table directly.
        /// </summary>
        public DataTable getAllAlertsEmailTemplates()
        {
            return dbAlerts.getAllAlertsEmailTemplates();
        }


        /// <summary>
        /// Takes no arguments; the selection of pending emails is entirely the store's.
        /// </summary>
        public DataTable getEmailsToSend()
        {
            return dbAlerts.getEmailsToSend();
        }

        /// <summary>
        /// Returns all employee-alert links without filtering.
        /// </summary>
        public DataTable getEmployeesAlerts()
        {
            return dbAlerts.getEmployeesAlerts();
        }

        /// <summary>
        /// Filters the links by alert id.
        /// </summary>
        public DataTable getEmployeesAlertsByAlerts(string idAlerts)
        {
            return dbAlerts.getEmployeesAlertsByAlerts(idAlerts);
        }

        /// <summary>
        /// Filters the links by employee id.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployee(string idEmployee)
        {
            return dbAlerts.getEmployeesAlertsByEmployee(idEmployee);
        }

        /// <summary>
        /// Combines an employee filter with a last-process date.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployeeAndLastProcess(string idEmployee, DateTime lastProcess)
        {
            return dbAlerts.getEmployeesAlertsByEmployeeAndLastProcess(idEmployee, lastProcess);
        }

        /// <summary>
        /// Combines an employee filter with an alert type id.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployeeAndType(string idEmployee, string idAlertType)
        {
            return dbAlerts.getEmployeesAlertsByEmployeeAndType(idEmployee, idAlertType);
        }

        /// <summary>
        /// Filters the employee-alert links by last-process date only.
        /// </summary>
        public DataTable getEmployeesAlertsByLastProcess(DateTime lastProcess)
        {
            return dbAlerts.getEmployeesAlertsByLastProcess(lastProcess);
        }

        /// <summary>
        /// Filters visitor alerts by last-process date; its update counterpart is
        /// UpdateVisitorsAlertsLastProcess.
        /// </summary>
        public DataTable getVisitorsAlertsByLastProcess(DateTime lastProcess)
        {
            return dbAlerts.getVisitorsAlertsByLastProcess(lastProcess);
        }
        public string newOrUpdateAlerts(string idAlerts, string idAlertType, string name, string time, DateTime date, int active, int repeat, string daysToRepeat, bool sendToEmployees, string employeesSubjectTemplate, string employeesBodyTemplate, bool sendToSuperior, string superiorSubjectTemplate, string superiorBodyTemplate, bool oneTimePerMonth, int dayOfMonth, string properties, DateTime lastProcess, string sendToSpecificEmail, string sendToSpecificSMS, bool sendToEmployeesSMS, bool sendToSuperiorSMS, bool associateWithNewEmployees, bool onlySendIfEmployeeHasFingerPrint, bool onlySendOnScheduledTime, bool mergeEmailsIntoOne)
        {
            // All 26 settings are forwarded in declaration order; many are adjacent bools and
            // strings, so a misplaced argument compiles but stores the wrong setting.
            return dbAlerts.newOrUpdateAlerts(idAlerts, idAlertType, name, time, date, active, repeat, daysToRepeat, sendToEmployees, employeesSubjectTemplate, employeesBodyTemplate, sendToSuperior, superiorSubjectTemplate, superiorBodyTemplate, oneTimePerMonth, dayOfMonth, properties, lastProcess, sendToSpecificEmail, sendToSpecificSMS, sendToEmployeesSMS, sendToSuperiorSMS, associateWithNewEmployees, onlySendIfEmployeeHasFingerPrint, onlySendOnScheduledTime, mergeEmailsIntoOne);
        }

        public int UpdateAlertsEmail(string idAlertsEmail, DateTime dateSend)
        {
            // Records the send date for one alert email row.
            return dbAlerts.UpdateAlertsEmail(idAlertsEmail, dateSend);
        }

        public int UpdateAlertsLastProcess(string idAlerts, DateTime lastProcess)
        {
            // Updates the last-process date of one alert.
            return dbAlerts.UpdateAlertsLastProcess(idAlerts, lastProcess);
        }

        public int UpdateEmployeesAlertsLastProcess(string idEmployeesAlerts, DateTime lastProcess)
        {
            // Updates the last-process date of one employee-alert link.
            return dbAlerts.UpdateEmployeesAlertsLastProcess(idEmployeesAlerts, lastProcess);
        }

        public int UpdateVisitorsAlertsLastProcess(string idVisitorsAlerts, DateTime lastProcess)
        {
            // Updates the last-process date of one visitor alert.
            return dbAlerts.UpdateVisitorsAlertsLastProcess(idVisitorsAlerts, lastProcess);
        }

        public int UpdateInactiveUsersInAccess()
        {
            // Takes no arguments; which users are updated is decided entirely by dbEmployees.
            return dbEmployees.UpdateInactiveUsersInAccess();
        }

        /* Tracking Requests */

        public DataTable getTrackingRequestsByIdGeneral(string idGeneral)
        {
            // Tracking requests are served by dbEmployees; this lookup is keyed by the general id.
            return dbEmployees.getTrackingRequestsByIdGeneral(idGeneral);
        }

        public DataTable getTrackingRequestsByEmployeeAndDate(string idEmployees, DateTime startDate, DateTime endDate)
        {
            // Filters by employee ids and a date range passed unchanged.
            return dbEmployees.getTrackingRequestsByEmployeeAndDate(idEmployees, startDate, endDate);
        }

        public string addTrackingRequests(string typeOfTracking, string idGeneral, string idEmployeesRequest, DateTime dateRequest, string idEmployeesWhoMadeTheRequest)
        {
            // Two employee ids are sent, the requester and the one who made the request, both
            // strings in that order.
            return dbEmployees.addTrackingRequests(typeOfTracking, idGeneral, idEmployeesRequest, dateRequest, idEmployeesWhoMadeTheRequest);
        }

        public int updateTrackingRequestsApproved(string idTrackingRequests, string approvedRejected, string idEmployeesApprovedRejected, DateTime dateApprovedRejected)
        {
            // approvedRejected is a string, not a bool, and is forwarded as given with who and
            // when.
            return dbEmployees.updateTrackingRequestsApproved(idTrackingRequests, approvedRejected, idEmployeesApprovedRejected, dateApprovedRejected);
        }

        public int updateTrackingRequestsDeleted(string idTrackingRequests, string deleted, string idEmployeesDeleted, DateTime dateDeleted)
        {
            // deleted is a string like approvedRejected, forwarded with who and when.
            return dbEmployees.updateTrackingRequestsDeleted(idTrackingRequests, deleted, idEmployeesDeleted, dateDeleted);
        }

        public DataTable getTrackingRequestsCompleteByEmployeeAndDate(string queryEmployees, DateTime startDate, DateTime endDate, bool searchByOccurenceDate)
        {
            // The bool chooses which date the range applies to at the store; the employee query
            // string is passed unchanged.
            return dbEmployees.getTrackingRequestsCompleteByEmployeeAndDate(queryEmployees, startDate, endDate, searchByOccurenceDate);
        }

        public DataTable getTrackingRequestsCompleteByDepartmentsAndDate(string queryDepartments, DateTime startDate, DateTime endDate, bool searchByOccurenceDate)
        {
            // Same as the employee version but filtered by a departments query string.
            return dbEmployees.getTrackingRequestsCompleteByDepartmentsAndDate(queryDepartments, startDate, endDate, searchByOccurenceDate);
        }
    }
}
