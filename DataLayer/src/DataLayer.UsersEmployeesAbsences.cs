/*
 * Passes user, role, reason, statistics, employee, construction and absence calls from this part
 * of the DataLayer class on to the dbAuxTables, dbEmployees and dbConstructions objects. Most
 * methods hand their arguments over in the same order and return the callee's int, string or
 * table; where the callee returns a set of tables, `?.Tables[0]` hands back only its first table,
 * or null when the callee returns null. Employee pictures are handled here rather than passed on.
 * They are written to and read from files under picturesLocation, and each of the four picture
 * methods builds its path through GetPictureFilePath so the name cannot resolve outside that
 * folder. Profile pictures are also saved to the database and are read from there first. Adding an
 * absence runs in a fixed order: the absence record is created, then each ';'-separated
 * justification file is read from disk into the database under the new id, and last
 * AddEmployeeAbsences is called with the employee and that id.
 */
using System;
using System.Data;
using time.track.utils.Shared;
using System.IO;
using Data;
using System.Drawing;

namespace DataLayer
{
    public partial class DataLayer
    {
        #region Aux_Tables

        /// <summary>
        /// Forwards every reason setting to dbAuxTables.changeReasons and returns its int
        /// unchanged. The flags are passed by position, and most of them are bool. If two adjacent
        /// flags are swapped, either here or in the callee's signature, the code still compiles but
        /// stores each value in the other setting. Any new parameter must go in at the same
        /// position in both lists.
        /// </summary>
        public int changeReasons(string idReasons, string name, string description, string code, string backColor, string textColor, int minDuration, int maxDuration, bool workDays, bool calendarDays, 
            bool needContingent, bool countAbsenteeism, bool discountFromExpectedHours, bool adjustFixedPeriod, bool separateFixedPeriod, bool discountFromPackageHours, bool addToEffectiveHours, 
            bool discountFromVacations, bool countAsPresence, bool countToMealAllowance, bool discountFromSalary, bool justifiedAbsences, bool discountMealAllowance, bool countBalanceReport, 
            bool discountBalanceReport, bool countToEffectiveHours, bool discountFromCompensatoryBreak, bool isExported, bool discountFromVacationsNextYear, bool showInVacations,
            bool backColorYellowExportGerhup, bool differentColorsWhenMovements, string backColorWhenMovements, string textColorWhenMovements, bool alertsWhenMovements, bool allowEditHours,
            bool standardReason, int numberOfApprovalsRequired, bool allSuperiorLevels, string customApprovalLevels, int minDurationMinutes, int maxDurationMinutes,  bool groupOnExport, bool exportedInDays, string abbreviation, 
            bool deleteVacationDay, bool mandatoryAddJustificationDocument, bool absenceTimeIsAddedToTheEffectiveHoursColumn, bool addAbsencesOnHolidaysIfHaveSchedule, bool countAsDayOff)
        {
            // The argument order matches the parameter list above one for one, including the
            // minute limits, which come after customApprovalLevels rather than next to minDuration
            // and maxDuration.
            return dbAuxTables.changeReasons(idReasons, name, description, code, backColor, textColor, minDuration, maxDuration, workDays, calendarDays,  needContingent, countAbsenteeism, discountFromExpectedHours,
                adjustFixedPeriod, separateFixedPeriod, discountFromPackageHours,
                addToEffectiveHours, discountFromVacations, countAsPresence, countToMealAllowance, discountFromSalary, justifiedAbsences, discountMealAllowance, countBalanceReport, discountBalanceReport, countToEffectiveHours,
                discountFromCompensatoryBreak, isExported, discountFromVacationsNextYear, showInVacations, backColorYellowExportGerhup, differentColorsWhenMovements, backColorWhenMovements, textColorWhenMovements, alertsWhenMovements, allowEditHours, standardReason, 
                numberOfApprovalsRequired, allSuperiorLevels, customApprovalLevels, minDurationMinutes, maxDurationMinutes, groupOnExport, exportedInDays, abbreviation,
                deleteVacationDay, mandatoryAddJustificationDocument, absenceTimeIsAddedToTheEffectiveHoursColumn, addAbsencesOnHolidaysIfHaveSchedule, countAsDayOff);
        }

        /// <summary>
        /// Changes only the id, name and code of a reason. The other settings are left to
        /// changeReasons.
        /// </summary>
        public int ChangeReasonNameCode(string idReasons, string name, string code)
        {
            return dbAuxTables.ChangeReasonNameCode(idReasons, name, code);
        }

        /// <summary>
        /// The reason id is a string and is passed on as received.
        /// </summary>
        public int DeleteReason(string idReasons)
        {
            return dbAuxTables.DeleteReason(idReasons);
        }

        /// <summary>
        /// dbAuxTables.GetAllRoles already returns a table, so unlike the `?.Tables[0]` wrappers,
        /// nothing is unwrapped here.
        /// </summary>
        public DataTable getAllRoles()
        {
            return dbAuxTables.GetAllRoles();
        }

        public DataTable getRolesByName(string name)
        {
            return dbAuxTables.GetRolesByName(name);
        }

        /// <summary>
        /// Returns the callee's string unchanged, while changeRoles and delRoles return an int.
        /// Callers must test each kind of result in its own way.
        /// </summary>
        public string addRoles(string name, string description, bool timeRole, bool accessRole, bool onlyIsData)
        {
            return dbAuxTables.addRoles(name, description, timeRole, accessRole, onlyIsData);
        }

        /// <summary>
        /// The three role flags follow the same order as in addRoles: timeRole, accessRole,
        /// onlyIsData.
        /// </summary>
        public int changeRoles(string idRoles, string name, string description, bool timeRole, bool accessRole, bool onlyIsData)
        {
            return dbAuxTables.changeRoles(idRoles, name, description, timeRole, accessRole, onlyIsData);
        }

        public int delRoles(string idRoles)
        {
            return dbAuxTables.delRoles(idRoles);
        }

        /// <summary>
        /// `?.` makes this return null when GetStatisticsFromDate returns null, rather than
        /// throwing. Otherwise only the first table of the returned set is used.
        /// </summary>
        public DataTable GetStatisticsFromDate(DateTime date)
        {
            return dbAuxTables.GetStatisticsFromDate(date)?.Tables[0];
        }

        /// <summary>
        /// Every count is taken as a string and forwarded in this exact order. Putting in or
        /// removing a category means changing this list, the callee and changeStatistics together.
        /// </summary>
        public int addStatistic(DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak, string employeesFault, string employeesVacation,
            string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            return dbAuxTables.addStatistic(date, employeesIn, employeesLate, employeesLateOut, employeesOnBreak, employeesFault, employeesVacation, employeesAbsences, employeesExtraHours,
                connectedDevices, employeesOthers);
        }

        /// <summary>
        /// Takes the same arguments as addStatistic, in the same order, with the record id placed
        /// first.
        /// </summary>
        public int changeStatistics(string idStatistics, DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak, string employeesFault, string employeesVacation,
            string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            return dbAuxTables.changeStatistics(idStatistics, date, employeesIn, employeesLate, employeesLateOut, employeesOnBreak, employeesFault, employeesVacation, employeesAbsences, employeesExtraHours,
                    connectedDevices, employeesOthers);
        }

        public DataTable GetAllTypeExtraHours()
        {
            return dbAuxTables.GetAllTypeExtraHours();
        }

        /// <summary>
        /// factor arrives as a string and numberHours as an int. Both are forwarded without parsing
        /// or range checks.
        /// </summary>
        public int ChangeTypeExtraHours(string idTypeExtraHours, string code, string factor, int numberHours)
        {
            return dbAuxTables.ChangeTypeExtraHours(idTypeExtraHours, code, factor, numberHours);
        }

        /// <summary>
        /// Passes idUser on so the callee can shape the list for that user. Nothing is filtered
        /// here.
        /// </summary>
        public DataTable getAllUsers(string idUser)
        {
            return dbAuxTables.GetAllUsers(idUser);
        }
        /// <summary>
        /// Returns the callee's table as is, with no `?.Tables[0]` step.
        /// </summary>
        public DataTable getUsersAdminApprovalInvalid()
        {
            return dbAuxTables.getUsersAdminApprovalInvalid();
        }

        public DataTable GetUserData(string idUser)
        {
            return dbAuxTables.GetUserData(idUser);
        }

        /// <summary>
        /// The password is forwarded exactly as received. Nothing in this method transforms or
        /// checks it, and any such handling is left to dbAuxTables.addUsers.
        /// </summary>
        public string addUsers(string name, string email, string login, string password, bool active, string phone, string idEmployee, string usernameAD, bool automaticApproval, bool changePasswordNextLogin
            , bool adminApproval, bool need2FA, bool allReasonsAvailable,
            bool allSectorsAvailable, bool allowCloseTasks, bool allScalesAvailable, bool showAllTasks, bool showAllSectorOnSectorsAddMovements, bool notAppearOnSectorsAddMovements)
        {
            return dbAuxTables.addUsers(name, email, login, password, active, phone, idEmployee, usernameAD, automaticApproval, changePasswordNextLogin
                , adminApproval, need2FA, allReasonsAvailable, allSectorsAvailable,
                allowCloseTasks, allScalesAvailable, showAllTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements);
        }

        /// <summary>
        /// Has no password parameter; passwords change only through changeUsersPass. Note that
        /// idUser comes in seventh position, between idEmployee and usernameAD, and not first as in
        /// most update methods.
        /// </summary>
        public int changeUsers(string name, string email, string login, bool active, string phone, string idEmployee, string idUser, string usernameAD, bool automaticApproval,
            bool changePasswordNextLogin, bool adminApproval, bool need2FA, bool allReasonsAvailable,
            bool allSectorsAvailable, bool allowCloseTasks, bool allScalesAvailable, bool showAllTasks, bool showAllSectorOnSectorsAddMovements, bool notAppearOnSectorsAddMovements)
        {
            return dbAuxTables.changeUsers(name, email, login, active, phone, idEmployee, idUser, usernameAD, automaticApproval, changePasswordNextLogin, adminApproval, need2FA, allReasonsAvailable,
                allSectorsAvailable, allowCloseTasks, allScalesAvailable, showAllTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements);
        }

        /// <summary>
        /// adminApproval is an int here, while addUsers and changeUsers take it as a bool.
        /// </summary>
        public int changeUserAdminApproval(string idUsers, int adminApproval)
        {
            return dbAuxTables.changeUserAdminApproval(idUsers, adminApproval);
        }


        /// <summary>
        /// Forwards the new password unchanged, keyed by the user id.
        /// </summary>
        public int changeUsersPass(string idUsers, string password)
        {
            return dbAuxTables.changeUsersPass(idUsers, password);
        }

        public int delUsers(string idUsers)
        {
            return dbAuxTables.delUsers(idUsers);
        }

        /// <summary>
        /// Calls the three-argument GetUsers overload, passing false as the third argument. Returns
        /// the first table, or null when the call yields nothing.
        /// </summary>
        public DataTable getUsers(string login, string password)
        {
            return dbAuxTables.GetUsers(login, password, false)?.Tables[0];
        }

        /// <summary>
        /// Uses the GetUsers overload that takes only the login and no password.
        /// </summary>
        public DataTable getUsersAD(string login)
        {
            return dbAuxTables.GetUsers(login)?.Tables[0];
        }

        /// <summary>
        /// Maps onto dbAuxTables.getIdUser, a method with a different name, and unwraps the first
        /// table.
        /// </summary>
        public DataTable getUserId(string username)
        {
            return dbAuxTables.getIdUser(username)?.Tables[0];
        }

        /// <summary>
        /// Returns the callee's string as is. Callers get no table here.
        /// </summary>
        public string getIdEmployee(string idUsers)
        {
            return dbAuxTables.getIdEmployee(idUsers);
        }

        /// <summary>
        /// Looks up by the numeric employee number instead of a user id.
        /// </summary>
        public string getIdEmployeeByNumber(int number)
        {
            return dbAuxTables.getIdEmployeeByNumber(number);
        }

        /// <summary>
        /// Adds one department entry for the user. Ids are forwarded as strings with no checks.
        /// </summary>
        public int addUsersDepartment(string idUser, string idDepartment)
        {
            return dbAuxTables.addUsersDepartment(idUser, idDepartment);
        }

        /// <summary>
        /// Its argument is named for the user-department entry, whereas deleteUsersCostCenter and
        /// deleteUsersDevices take an argument named for the user.
        /// </summary>
        public int delUsersDepartment(string idUsersDepartment)
        {
            return dbAuxTables.delUsersDepartment(idUsersDepartment);
        }

        /// <summary>
        /// `?.Tables[0]` gives null when the callee returns null.
        /// </summary>
        public DataTable getUserDepartments(string idUsers)
        {
            return dbAuxTables.getUserDepartments(idUsers)?.Tables[0];
        }

        /// <summary>
        /// Adds one cost-center entry for the user. Removal goes through deleteUsersCostCenter,
        /// which is keyed by an argument named for the user.
        /// </summary>
        public int addUsersCostCenter(string idUser, string idCostCenter)
        {
            return dbAuxTables.addUsersCostCenter(idUser, idCostCenter);
        }

        public int deleteUsersCostCenter(string idUsers)
        {
            return dbAuxTables.deleteUsersCostCenter(idUsers);
        }

        /// <summary>
        /// Reads the user's cost centers and unwraps only the first table.
        /// </summary>
        public DataTable getUsersCostCenter(string idUsers)
        {
            return dbAuxTables.getUsersCostCenter(idUsers)?.Tables[0];
        }

        /// <summary>
        /// Adds one device entry for the user, passing both ids on unchanged.
        /// </summary>
        public int addUsersDevices(string idUser, string idDevices)
        {
            return dbAuxTables.addUsersDevices(idUser, idDevices);
        }

        public int deleteUsersDevices(string idUsers)
        {
            return dbAuxTables.deleteUsersDevices(idUsers);
        }

        /// <summary>
        /// Reads the user's devices and unwraps only the first table.
        /// </summary>
        public DataTable getUsersDevices(string idUsers)
        {
            return dbAuxTables.getUsersDevices(idUsers)?.Tables[0];
        }

        /// <summary>
        /// Functions and roles are read by separate calls, and each returns its own first table.
        /// </summary>
        public DataTable GetUserFunctions(string idUser)
        {
            return dbAuxTables.GetUserFunctions(idUser)?.Tables[0];
        }

        public DataTable GetUserRoles(string idUser)
        {
            return dbAuxTables.GetUserRoles(idUser)?.Tables[0];
        }

        /// <summary>
        /// Adds a single role for the user. delUserRoles removes one by its entry id, and
        /// DelAllUserRoles clears them all for the user.
        /// </summary>
        public int addUserRoles(string idUser, string idRole)
        {
            return dbAuxTables.addUserRoles(idUser, idRole);
        }

        /// <summary>
        /// Adds a single function for the user. DelUserFunctions takes only the user id.
        /// </summary>
        public int AddUserFunctions(string idUser, string idFunctions)
        {
            return dbAuxTables.AddUserFunctions(idUser, idFunctions);
        }

        public int delUserRoles(string idUserRoles)
        {
            return dbAuxTables.delUserRoles(idUserRoles);
        }

        public int DelAllUserRoles(string idUser)
        {
            return dbAuxTables.DelAllUserRoles(idUser);
        }

        public int DelUserFunctions(string idUser)
        {
            return dbAuxTables.DelUserFunctions(idUser);
        }

        /// <summary>
        /// Returns the callee's string result, not a bool.
        /// </summary>
        public string hasEmployees(string idDepart)
        {
            return dbAuxTables.hasEmployees(idDepart);
        }

        /// <summary>
        /// Forwards to dbAuxTables.unboundUsersDepart, a method with a slightly different name.
        /// </summary>
        public int unboundUserDepart(string id)
        {
            return dbAuxTables.unboundUsersDepart(id);
        }


        #endregion

        #region Employee

        /// <summary>
        /// Looks up by the active-directory name and returns the callee's int.
        /// </summary>
        public int GetEnrollNumber(string activeDirName)
        {
            return dbEmployees.GetEnrollNumber(activeDirName);
        }

        /// <summary>
        /// Forwards every field by position to dbEmployees.NewOrUpdateEmployee and returns its
        /// string. The last four parameters are optional. When callers leave them out,
        /// needConfirmData is true, syncDatabase is an empty string, allowAllDocumentsType is true
        /// and fixedCostCenter is true.
        /// </summary>
        public string AddOrUpdateEmployee(int number, string name, int gender, int deficiency, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket, DateTime identityTicketDate, string identityTicketCity, string passportNumber, string passportCountry,
            DateTime joinDate, string nationality, string address, string postalCode, string companyMobilePhone, string city, string country,
            string personalHousePhone, string personalMobilePhone, string personalEmail, string companyPhone, string companyEmail, string password, string photo, string emergencyName1, string emergencyPhone1,
            string emergencyName2, string emergencyPhone2, string bloodType, bool enable, string notes, string idEmployee, bool insert, string idProfile, string socialSecurity, string idAcademicDegree,
            string workType, string deviceName, int devicePrivilege, string minWeekHours, string PrimaveraCode, string activeDirName, int hoursPackage, int maritalStat, string vigNumber,
            string nib, int typeID1, int typeID2, int dependenceNumber, string iniciais, int removeLunchHour, string price, int removeLunchHourWithoutMoviments,
            string nib2, string nib3, string nib4, string workCity, bool ignoreHolidays, DateTime publicFunctionJoinDate, string professionalSituation, string numberProfessionalSituation, bool ignoreExtraHours, bool taskManagementDifferentValue,
           int taskManagementIndexType, int taskManagementIndexValue, int typeOfApproval, bool differentPackageHoursConfigurations, bool differentParameters, string deviceNumber, bool allowAllZones, bool allowAllTasks,
           string companyNumber, string idCostCenter, string pharmaceuticalAssociationRegistrationNumber, string pharmaceuticalAssociationProfessionalCard, string insuranceType, string insuranceCompany, string insurancePolicy,
           DateTime insuranceStartDate, DateTime insuranceEndDate, DateTime exitDate, DateTime a1, bool differentTypeExtraHours, bool dislocated, 
           string measure, string measureDescription,
           string humanResourcesArea, string humanResourcesAreaDescription, string humanResourcesSubarea, string humanResourcesSubareaDescription, string employeeGroup,
string employeeGroupDescription, string employeeSubgroup, string employeeSubgroupDescription, string processingArea, string processingAreaDescription, string position,
string positionDescription, string profession, string professionDescription, bool isPensioner, bool isDeceased, bool needConfirmData = true, string syncDatabase = "", bool allowAllDocumentsType = true, 
            bool fixedCostCenter = true)
        {
            // The argument order must match the parameter list one for one. Many neighbouring
            // parameters share a type (for example nib, nib2, nib3, nib4, or the runs of
            // description strings), so a swap would compile and still store the wrong fields.
            return dbEmployees.NewOrUpdateEmployee(number, name, gender, deficiency, dateBirth, idDepartment, fiscalNumber, identityTicket, identityTicketDate, identityTicketCity, passportNumber, passportCountry,
                    joinDate, nationality, address, postalCode, companyMobilePhone, city, country,
                    personalHousePhone, personalMobilePhone, personalEmail, companyPhone, companyEmail, password, photo, emergencyName1, emergencyPhone1,
                    emergencyName2, emergencyPhone2, bloodType, enable, notes, idEmployee, insert, idProfile, socialSecurity, idAcademicDegree,
                    workType, deviceName, devicePrivilege, minWeekHours, PrimaveraCode, activeDirName, hoursPackage, maritalStat, vigNumber,
                    nib, typeID1, typeID2, dependenceNumber, iniciais, removeLunchHour, price, removeLunchHourWithoutMoviments, nib2, nib3, nib4, workCity, ignoreHolidays,
                    publicFunctionJoinDate, professionalSituation, numberProfessionalSituation, ignoreExtraHours, taskManagementDifferentValue,
                    taskManagementIndexType, taskManagementIndexValue, typeOfApproval, differentPackageHoursConfigurations, differentParameters, deviceNumber, allowAllZones, allowAllTasks,
                    companyNumber, idCostCenter, pharmaceuticalAssociationRegistrationNumber, pharmaceuticalAssociationProfessionalCard, insuranceType, insuranceCompany, insurancePolicy,
                    insuranceStartDate, insuranceEndDate, exitDate, a1, differentTypeExtraHours, dislocated,
                    measure, measureDescription, humanResourcesArea, humanResourcesAreaDescription, humanResourcesSubarea, humanResourcesSubareaDescription, employeeGroup, employeeGroupDescription,
                    employeeSubgroup, employeeSubgroupDescription, processingArea, processingAreaDescription, position, positionDescription, profession, professionDescription, isPensioner, 
                    isDeceased, needConfirmData, syncDatabase, allowAllDocumentsType, fixedCostCenter);
        }

        /// <summary>
        /// The six UpdateEmployee overloads are chosen by argument types. This one is the only one
        /// that starts with an int, and it passes idEmployee last.
        /// </summary>
        public int UpdateEmployee(int number, string name, DateTime joinDate, string minWeekHours, string idEmployee)
        {
            return dbEmployees.UpdateEmployee(number, name, joinDate, minWeekHours, idEmployee);
        }

        /// <summary>
        /// The string-id overloads are told apart by the types that follow. Ten arguments starting
        /// (string, int, string, string) pick this one.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, string address, string postalCode, string city, string phone, string cellphone, string email, bool enable)
        {
            return dbEmployees.UpdateEmployee(idEmployees, number, name, address, postalCode, city, phone, cellphone, email, enable);
        }

        /// <summary>
        /// Four arguments typed (string, int, string, bool) resolve to this overload.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, bool enable)
        {
            return dbEmployees.UpdateEmployee(idEmployees, number, name, enable);
        }

        /// <summary>
        /// Eleven arguments, with photo, rhEmployeeNumber and idDepartment at the end, all
        /// forwarded in this order.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, int gender, int maritalStatus, DateTime dateBirth, bool isPensioner, bool isDeceased,
            string photo, string rhEmployeeNumber, string idDepartment)
        {
            return dbEmployees.UpdateEmployee(idEmployees, number, name, gender, maritalStatus, dateBirth, isPensioner, isDeceased, photo, rhEmployeeNumber, idDepartment);
        }

        /// <summary>
        /// Five arguments ending in two DateTime values pick this overload.
        /// </summary>
        public int UpdateEmployee(string idEmployees, string name, string idDepartment, DateTime joinDate, DateTime exitDate)
        {
            return dbEmployees.UpdateEmployee(idEmployees, name, idDepartment, joinDate, exitDate);
        }

        /// <summary>
        /// Four string arguments resolve here rather than to the (string, int, string, bool)
        /// overload.
        /// </summary>
        public int UpdateEmployee(string idEmployees, string employeeGroup, string employeeGroupDescription, string position)
        {
            return dbEmployees.UpdateEmployee( idEmployees,  employeeGroup,  employeeGroupDescription,  position);
        }

        /// <summary>
        /// Forwards the birth date parameter exactly as it is named, birhtDate, to the callee.
        /// </summary>
        public int UpdateEmployeeRensanex(int number, string name, DateTime joinDate, DateTime birhtDate, string idEmployee)
        {
            return dbEmployees.UpdateEmployeeRensanex(number, name, joinDate, birhtDate, idEmployee);
        }

        /// <summary>
        /// The delete flag is passed through. What it changes is left to dbEmployees.delEmployee.
        /// </summary>
        public int delEmployee(string idEmp, bool delete)
        {
            return dbEmployees.delEmployee(idEmp, delete);
        }

        public int getEmployeesCount()
        {
            return dbEmployees.getEmployeesCount();
        }

        public DataTable GetAllFingerPrints()
        {
            return dbEmployees.GetAllFingerPrints()?.Tables[0];
        }

        /// <summary>
        /// disable and decrypt both default to false, so callers that leave them out get the
        /// callee's behaviour for false.
        /// </summary>
        public DataTable getAllEmployeesDetails(string idUser, bool disable = false, bool decrypt = false)
        {
            return dbEmployees.getAllEmployeesDetails(idUser, disable, decrypt);
        }

        public DataTable getAllEmployeesDetailsByCreateUpdateDate(DateTime date)
        {
            return dbEmployees.getAllEmployeesDetailsByCreateUpdateDate(date);
        }

        /// <summary>
        /// decrypt defaults to true here and in GetEmployeesCustomExport, but to false in
        /// getAllEmployeesDetails and the number lookups. Omitting it therefore gives different
        /// behaviour depending on the method.
        /// </summary>
        public DataTable getEmployee(string idEmployee, bool decrypt = true)
        {
            return dbEmployees.getEmployee(idEmployee, decrypt);
        }

        /// <summary>
        /// The employee ids arrive as one string list and are forwarded without being split here.
        /// </summary>
        public DataTable GetEmployeesCustomExport(string listIdEmployees, bool decrypt = true)
        {
            return dbEmployees.GetEmployeesCustomExport(listIdEmployees, decrypt);
        }

        public DataTable getVisitor(string idVisitors)
        {
            return dbEmployees.getVisitor(idVisitors)?.Tables[0];
        }

        /// <summary>
        /// Forwards the visitor id with the date range as given and unwraps the first table.
        /// </summary>
        public DataTable getVisitorMoviments(string idVisitors, DateTime startDate, DateTime stopDate)
        {
            return dbEmployees.getVisitorMoviments(idVisitors, startDate, stopDate)?.Tables[0];
        }

        /// <summary>
        /// The one-argument overload looks up by password only. The two-argument overload below
        /// routes to getEmployeeByNumberAndPassword.
        /// </summary>
        public DataTable getEmployeeByPassword(string password)
        {
            return dbEmployees.getEmployeeByPassword(password)?.Tables[0];
        }
        /// <summary>
        /// Here number is a string, unlike GetEmployeeFromNumber, which takes an int.
        /// </summary>
        public DataTable getEmployeeByPassword(string number, string password)
        {
            return dbEmployees.getEmployeeByNumberAndPassword(number, password)?.Tables[0];
        }

        /// <summary>
        /// decrypt and all both default to false.
        /// </summary>
        public DataTable GetEmployeeFromNumber(int number, bool decrypt = false, bool all = false)
        {
            return dbEmployees.GetEmployeeFromNumber(number, decrypt, all);
        }

        public DataTable GetEmployeeFromDeviceNumber(int number, bool decrypt = false)
        {
            return dbEmployees.GetEmployeeFromDeviceNumber(number, decrypt);
        }

        /// <summary>
        /// The RH number is a string. all defaults to false.
        /// </summary>
        public DataTable GetEmployeeFromRHNumber(string number, bool all = false)
        {
            return dbEmployees.GetEmployeeFromRHNumber(number, all);
        }

        public DataTable GetEmployeeFromNotes(string notes)
        {
            return dbEmployees.GetEmployeeFromNotes(notes);
        }

        /// <summary>
        /// Forwards both ids and returns the callee's int.
        /// </summary>
        public int ChangeEmployeeProfile(string idEmployee, string idProfile)
        {
            return dbEmployees.ChangeEmployeeProfile(idEmployee, idProfile);
        }

        public int ChangeEmployeeDepartment(string idEmployee, string idDepartment)
        {
            return dbEmployees.ChangeEmployeeDepartment(idEmployee, idDepartment);
        }

        /// <summary>
        /// Changes the device password, name and privilege in a single call.
        /// </summary>
        public int ChangeEmployeeDeviceParam(string idEmployee, string password, string deviceName, int devicePrivilege)
        {
            return dbEmployees.ChangeEmployeeDeviceParam(idEmployee, password, deviceName, devicePrivilege);
        }

        /// <summary>
        /// Forwards to dbEmployees.GetLastEmployeeNumber.
        /// </summary>
        public int getEmployeeLastNumber()
        {
            return dbEmployees.GetLastEmployeeNumber();
        }

        /// <summary>
        /// Returns the profile id as a string for the given date, so the answer depends on the date
        /// passed.
        /// </summary>
        public string GetEmployeeProfile(string idEmployee, DateTime data)
        {
            return dbEmployees.GetEmployeeProfile(idEmployee, data);
        }

        public DataTable GetEmployeeAllProfiles(string idEmployee)
        {
            return dbEmployees.GetEmployeeAllProfiles(idEmployee);
        }

        /// <summary>
        /// Both id lists are strings and are forwarded unsplit with the date range.
        /// </summary>
        public DataTable GetEmployeesProfilesByDate(string listIdEmployees, string listIdProfiles, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeesProfilesByDate(listIdEmployees, listIdProfiles, startDate, endDate);
        }

        public DataTable GetEmployeeAllProfilesSAP(string idEmployee)
        {
            return dbEmployees.GetEmployeeAllProfilesSAP(idEmployee);
        }

        /// <summary>
        /// Only this profile query unwraps a first table. The other profile reads return the
        /// callee's table directly.
        /// </summary>
        public DataTable GetAllProfileEmployees(string idProfile, string idUser, DateTime data)
        {
            return dbEmployees.GetAllProfileEmployees(idProfile, idUser, data)?.Tables[0];
        }

        /// <summary>
        /// Decodes the picture bytes into a bitmap and saves it to a file under picturesLocation.
        /// Returns 0 on success and -1 after logging any exception. That includes a name rejected
        /// by GetPictureFilePath and bytes that cannot be decoded.
        /// </summary>
        public int saveEmployeePicture(byte[] picture, string strFileName)
        {
            try
            {
                // Creates the pictures folder on first use, so bmp.Save does not fail on a missing
                // directory.
                if (!Directory.Exists(picturesLocation))
                {
                    Directory.CreateDirectory(picturesLocation);
                }
                // The path is resolved before decoding, so a rejected name fails without an image
                // ever being built.
                String path = GetPictureFilePath(strFileName);
                // The using block releases the bitmap once it has been saved, even if Save throws.
                using (Bitmap bmp = Bytes2Bitmap(picture))
                {
                    bmp.Save(path);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error("saveEmployeePicture from!", ex);
                return -1;
            }
        }

        /// <summary>
        /// Same file step as saveEmployeePicture, then the original bytes are also stored in the
        /// database for the employee.
        /// </summary>
        public int saveEmployeeProfilePicture(byte[] picture, string strFileName, string idEmployee)
        {
            try
            {
                if (!Directory.Exists(picturesLocation))
                {
                    Directory.CreateDirectory(picturesLocation);
                }
                String path = GetPictureFilePath(strFileName);
                using (Bitmap bmp = Bytes2Bitmap(picture))
                {
                    bmp.Save(path);
                }
                // Runs only after the file is saved. If this call throws, the file stays on disk
                // while the method logs and returns -1.
                dbEmployees.savePictureToDatabase(strFileName, picture, idEmployee);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error("saveEmployeePicture from!", ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 whatever the callee does. There is no catch, so exceptions from the callee
        /// reach the caller.
        /// </summary>
        public int deleteEmployeePictureFromDatabase(string idEmployee)
        {
            dbEmployees.deleteEmployeePictureFromDatabase(idEmployee);
            return 0;
        }

        /// <summary>
        /// Reads a picture file and re-encodes it through Bitmap2Bytes. Returns null when the file
        /// is missing, when it loads as an image that is not a Bitmap, or when an error is logged.
        /// </summary>
        public byte[] getEmployeePicture(string strFileName)
        {
            try
            {
                String path = GetPictureFilePath(strFileName);
                bool exists = File.Exists(path);
                if (exists)
                {
                    // The bytes are taken inside the using block because bmp is the same object as
                    // img, and it is disposed when the block ends.
                    using (Image img = Image.FromFile(path))
                    {
                        // `as` yields null for image types that are not Bitmap, such as a
                        // Metafile, and those fall through to return null.
                        Bitmap bmp = img as Bitmap;
                        if (bmp != null)
                        {
                            return Bitmap2Bytes(bmp);
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Log.Error("getEmployeePicture from!", ex);
                return null;
            }
        }

        /// <summary>
        /// Prefers the database copy for any name other than the two default files. When no row is
        /// found, the name changes to defaultMen.gif. sendNull then decides between null and the
        /// file bytes. Example: "e12.jpg" with no row and sendNull false gives the bytes of
        /// defaultMen.gif.
        /// </summary>
        public byte[] getEmployeeProfilePicture(string strFileName, string idEmployee, bool sendNull)
        {
            try
            {
                // The two default names skip the database and go straight to the sendNull check. A
                // null strFileName throws here and ends in the catch, returning null.
                if (!strFileName.Equals("defaultMen.gif") && !strFileName.Equals("defaultWomen.gif"))
                {
                    DataTable dt = dbEmployees.getPictureFromDatabase(strFileName, idEmployee);
                    if (dt != null && dt.Rows.Count > 0 && dt.Rows[0] != null)
                    {
                        // Returns the stored column as it is. A DBNull value fails this cast, is
                        // caught, and gives null.
                        return (byte[])dt.Rows[0]["imageBytes"];
                    }
                    else
                    {
                        // Falls back to a default file whenever the database has no row, whichever
                        // default was meant.
                        strFileName = "defaultMen.gif";
                    }
                }
                // Checked before any disk access. This lets callers learn that no stored picture
                // exists without receiving a default image.
                if (sendNull)
                {
                    return null;
                }
                // Unlike getEmployeePicture, there is no File.Exists check. A missing file throws,
                // and the catch below turns that into null.
                String path = GetPictureFilePath(strFileName);
                using (Image img = Image.FromFile(path))
                {
                    Bitmap bmp = img as Bitmap;
                    if (bmp != null)
                    {
                        return Bitmap2Bytes(bmp);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Log.Error("getEmployeePicture from!", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the full path for a picture name and throws ArgumentException when the name
        /// resolves outside picturesLocation. Example: with picturesLocation "C:\pics", "a.jpg"
        /// gives "C:\pics\a.jpg", while "..\a.jpg" resolves to "C:\a.jpg" and is rejected.
        /// </summary>
        private string GetPictureFilePath(string strFileName)
        {
            // The trailing separator on the base matters. Without it, a name like "..\pics2\a.jpg"
            // would resolve to "C:\pics2\a.jpg", which still begins with "C:\pics" and would pass
            // the check.
            string basePath = Path.GetFullPath(picturesLocation + "\\");
            string path = Path.GetFullPath(picturesLocation + "\\" + strFileName);
            // The comparison ignores case, since Windows paths differ only in letter case.
            if (!path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid picture file name.", nameof(strFileName));
            }
            return path;
        }

        #endregion

        #region Construction
        /// <summary>
        /// insert comes first here, unlike AddOrUpdateEmployee, where it sits in the middle of the
        /// list. The callee's string result is returned.
        /// </summary>
        public string AddOrUpdateConstruction(bool insert, int number, string name, string place, DateTime beginDate, DateTime endDate, bool active, string idCostCenter, string idDepartment)
        {
            return dbConstructions.NewOrUpdateConstruction(insert, number, name, place, beginDate, endDate, active, idCostCenter, idDepartment);
        }

        #endregion

        #region Absences
        /// <summary>
        /// All the absence reads below unwrap the first table, or give null when the callee returns
        /// null.
        /// </summary>
        public DataTable getEmployeeAbsences(string idEmployee)
        {
            return dbEmployees.GetEmployeeAbsences(idEmployee)?.Tables[0];
        }

        public DataTable getEmployeeAbsencesToApprove(string idEmployee)
        {
            return dbEmployees.GetEmployeeAbsencesToApprove(idEmployee)?.Tables[0];
        }

        public DataTable getEmployeeAbsencesApproved(string idEmployee)
        {
            return dbEmployees.GetEmployeeAbsencesApproved(idEmployee)?.Tables[0];
        }
        /// <summary>
        /// Takes a list of employee ids as one string and forwards it unsplit.
        /// </summary>
        public DataTable getEmployeeAbsencesApprovedByListEmployees(string idEmployees)
        {
            return dbEmployees.getEmployeeAbsencesApprovedByListEmployees(idEmployees)?.Tables[0];
        }

        public DataTable GetEmployeeAbsencesApprovedByDate(string idEmployee, DateTime start, DateTime stop)
        {
            return dbEmployees.GetEmployeeAbsencesApprovedByDate(idEmployee, start, stop)?.Tables[0];
        }

        /// <summary>
        /// Creates the absence, saves each existing justification file under the new id, then calls
        /// AddEmployeeAbsences and returns that call's result. idAbsence is set first, so the
        /// caller receives it even when saving attachments fails.
        /// </summary>
        public int addEmployeeAbsences(string idEmp, DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, string absenceJustificationPath, out string idAbsence, bool approvedBySuperior)
        {
            idAbsence = dbEmployees.AddAbsence(start, end, numbDays, reason, comm, approved, hours, minutes, idEmp, approvedBySuperior);
            // "-1" is the callee's failure value. Attachments are saved only for an id that was
            // actually created.
            if (idAbsence != "-1")
            {
                if (absenceJustificationPath != "")
                {
                    try
                    {
                        // Several files are separated by ';'. Example: "C:\a.pdf;C:\b.pdf" gives
                        // two paths, each handled on its own.
                        string[] absenceJustificationPaths = absenceJustificationPath.Split(';');
                        foreach (string path in absenceJustificationPaths)
                        {
                            // Paths that do not exist are skipped without logging.
                            if (File.Exists(path))
                            {
                                // FileShare.ReadWrite allows the file to be read while another
                                // process still has it open for writing.
                                FileStream inFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                byte[] binFile = new byte[inFile.Length];
                                inFile.Read(binFile, 0, (int)inFile.Length);
                                inFile.Close();
                                // Only the file name is stored, not the directory it came from.
                                string fileName = Path.GetFileName(path);
                                dbEmployees.saveJustificationToDatabase(fileName, binFile, idEmp, idAbsence);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure stops the remaining files but not the method. Execution
                        // continues to AddEmployeeAbsences.
                        Log.Error("", ex);
                    }
                }
            }
            // Runs in every case, including when idAbsence is "-1" and when attachments failed.
            return dbEmployees.AddEmployeeAbsences(idEmp, idAbsence);
        }

        /// <summary>
        /// Updates the absence record, then saves any listed justification files under the same
        /// absence id. Only the update's result is returned.
        /// </summary>
        public int updateAbsences(string idAbsence, DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, string idEmployee, string absenceJustificationPath, bool approvedBySuperior)
        {
            // Captured before the attachments are handled, so a failure there never changes the
            // returned value.
            int result = dbEmployees.UpdateAbsences(idAbsence, start, end, numbDays, reason, comm, approved, hours, minutes, approvedBySuperior);
            try
            {
                // An empty string splits into one empty entry. File.Exists("") is false, so
                // nothing is saved.
                string[] absenceJustificationPaths = absenceJustificationPath.Split(';');
                foreach (string path in absenceJustificationPaths)
                {
                    if (File.Exists(path))
                    {
                        FileStream inFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        byte[] binFile = new byte[inFile.Length];
                        inFile.Read(binFile, 0, (int)inFile.Length);
                        inFile.Close();
                        string fileName = Path.GetFileName(path);
                        dbEmployees.saveJustificationToDatabase(fileName, binFile, idEmployee, idAbsence);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("updateAbsences", ex);
            }
            return result;
        }

        /// <summary>
        /// Sets the approval flag, observations and reason together. updateAbsencesApprovedAdmin
        /// below handles the superior's approval.
        /// </summary>
        public int updateAbsencesApproved(string idAbsence, bool approved, string observations, string idReasons)
        {
            return dbEmployees.UpdateAbsencesApproved(idAbsence, approved, observations, idReasons);
        }

        /// <summary>
        /// Writes the approval given by a superior, keyed by the absence id.
        /// </summary>
        public int updateAbsencesApprovedAdmin(string idAbsences, bool approvedBySuperior, string observations, string idReasons)
        {
            return dbEmployees.updateAbsencesApprovedAdmin(idAbsences, approvedBySuperior, observations, idReasons);
        }

        /// <summary>
        /// Removes the employee entry first, then the absence itself. Returns the sum of both
        /// results, for example 1 and 1 give 2.
        /// </summary>
        public int delEmployeeAbsences(string idEmployee, string idAbsences)
        {
            int ret1 = dbEmployees.DelEmployeeAbsences(idEmployee, idAbsences);
            int ret2 = dbEmployees.DelAbsences(idAbsences);

            return ret1 + ret2;
        }

        /// <summary>
        /// Same order as delEmployeeAbsences, but the second step also passes the justification
        /// text.
        /// </summary>
        public int deleteEmployeeAbsencesWithJustification(string idEmployee, string idAbsences, string justification)
        {
            int ret1 = dbEmployees.DelEmployeeAbsences(idEmployee, idAbsences);
            int ret2 = dbEmployees.DeleteAbsencesWithJustification(idAbsences, justification);

            return ret1 + ret2;
        }

        /// <summary>
        /// Passes idUser on with the date so the callee can limit the employees returned.
        /// </summary>
        public DataTable GetEmployeesOnAbsencesFromDate(DateTime date, string idUser)
        {
            return dbEmployees.GetEmployeesOnAbsencesFromDate(date, idUser)?.Tables[0];
        }

        /// <summary>
        /// Only the absences awaiting approval within the range are read here. The next methods are
        /// variants of the same period query.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesToApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesToApprove(idEmployee, startDate, endDate)?.Tables[0];
        }

        public DataTable GetEmployeeDatePeriodAbsences(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsences(idEmployee, startDate, endDate)?.Tables[0];
        }

        public DataTable GetEmployeeDatePeriodAbsencesAbsenteeism(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesAbsenteeism(idEmployee, startDate, endDate)?.Tables[0];
        }

        public DataTable GetEmployeeDatePeriodAbsencesWithInclude(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesWithInclude(idEmployee, startDate, endDate)?.Tables[0];
        }

        public DataTable GetEmployeeDatePeriodAbsencesWithIncludeAndNotApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesWithIncludeAndNotApprove(idEmployee, startDate, endDate)?.Tables[0];
        }

        /// <summary>
        /// onlyToExport is forwarded unchanged as the last argument.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesAll(string idEmployee, DateTime startDate, DateTime endDate, bool onlyToExport)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, onlyToExport)?.Tables[0];
        }

        /// <summary>
        /// Narrows the period query to one reason id.
        /// </summary>
        public DataTable GetEmployeeDatePeriodAbsencesByReason(string idEmployee, DateTime startDate, DateTime endDate, string idReason)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesByReason(idEmployee, startDate, endDate, idReason)?.Tables[0];
        }

        public DataTable GetEmployeeDatePeriodAbsencesUnjustified(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbEmployees.GetEmployeeDatePeriodAbsencesUnjustified(idEmployee, startDate, endDate)?.Tables[0];
        }

        /// <summary>
        /// The operation string is forwarded under its parameter name opeartion.
        /// </summary>
        public DataTable GetEmployeeMonthAbsences(string idEmployee, int year, int month, string opeartion)
        {
            return dbEmployees.GetEmployeeMonthAbsences(idEmployee, year, month, opeartion)?.Tables[0];
        }

        public DataTable GetEmployeeAbsencesFromDate(string idEmployee, DateTime date)
        {
            return dbEmployees.GetEmployeeAbsencesFromDate(idEmployee, date)?.Tables[0];
        }

        /// <summary>
        /// The seven-argument overload adds a range plus the isento, all and approved flags. The
        /// two-argument overload takes only a single date.
        /// </summary>
        public DataTable GetEmployeeAbsencesFromDate(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento, bool all, bool approved)
        {
            return dbEmployees.GetEmployeeAbsencesFromDate(idEmployee, startDate, endDate, date, isento, all, approved)?.Tables[0];
        }

        /// <summary>
        /// The callee already returns a table, so nothing is unwrapped here.
        /// </summary>
        public DataTable GetEmployeeAbsencesToRemove(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento)
        {
            return dbEmployees.GetEmployeeAbsencesToRemove(idEmployee, startDate, endDate, date, isento);
        }

        /// <summary>
        /// option is forwarded as the last argument to the callee.
        /// </summary>
        public DataTable GetEmployeeAbsencesFromDateWithOptions(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento, int option)
        {
            return dbEmployees.GetEmployeeAbsencesFromDateWithOptions(idEmployee, startDate, endDate, date, option)?.Tables[0];
        }
        #endregion
    }
}
