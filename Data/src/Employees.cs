/*
 * Gives the rest of the program one data-access class over the employee tables and the many tables
 * that point at them: absences, vacations, biometrics, cards, superiors, profiles, contracts,
 * contingents, proofs of life, settings, device users and visitors. Each public method builds one
 * SQL statement, or a short sequence of them, or hands off to another method here. Reads go
 * through Select, SelectValue or GetFromDBWithParameters, and writes through InsertWithParameters,
 * UpdateWithParameters or ExecuteScalarWithParameters, with every value passed as a parameter made
 * by Param. Shared SELECT constants fix the joined columns, and callers append an AND filter or a
 * JOIN before adding ORDER BY. Comma-separated id lists become parameter lists through InList.
 * Queries that must respect what a user may see pass their text through UserFilter, which reads
 * the user's roles and departments through AuxTables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using time.track.utils.Shared;

namespace Data
{
    /// <summary>
    /// Employees and everything hung on them: absences, vacations, biometrics, cards, contracts,
    /// skills, documents, device users, visitors. Keys are GUIDs made here; rows are soft-deleted
    /// (deletedAt) unless the method says otherwise. Values go in as parameters.
    /// </summary>
    public class Employees : MainObject
    {
        /// <summary>
        /// UserFilter lowercases each stored role id before comparing it with this constant, so the
        /// constant must stay in lower case or the administrator would never be recognised.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";

        /// <summary>
        /// Built in the constructor from the same connection string. Only UserFilter uses it, to
        /// read the user's roles, departments and employee id.
        /// </summary>
        private readonly AuxTables aux;

        /// <summary>
        /// SetConnection has to run before any query in this class. The AuxTables object gets the
        /// same connection string, so both objects talk to the same database.
        /// </summary>
        public Employees(String conn)
        {
            SetConnection(conn);
            aux = new AuxTables(conn);
        }

        #region Helpers

        /// <summary>
        /// Every read helper returns null instead of throwing when the data set is null or has no
        /// tables. Callers therefore test for null before they read Rows.
        /// </summary>
        private static DataTable FirstTable(DataSet ds)
        {
            return ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>
        /// Runs a parameterised query and keeps only its first table. A failed query or a result
        /// with no tables gives null, not an empty table.
        /// </summary>
        private DataTable Select(string sql, params SqlParameter[] parameters)
        {
            return FirstTable(GetFromDBWithParameters(sql, parameters));
        }

        /// <summary>
        /// Reads the first column of the first row. Null means no row, or no result at all.
        /// DBNull.Value means a row whose value is NULL. Numeric callers such as GetEnrollNumber
        /// and GetLastEmployeeNumber therefore test for both before converting.
        /// </summary>
        private object SelectValue(string sql, params SqlParameter[] parameters)
        {
            var dt = Select(sql, parameters);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        private int SoftDelete(string table, string keyColumn, string key)
        {
            return ExecuteScalarWithParameters("UPDATE " + table + " SET deletedAt = GETDATE() WHERE " + keyColumn + " = @key", Param("@key", key));
        }

        /// <summary>
        /// Folds an insert's string id into the int codes that the link and detail inserts return.
        /// "-1" gives -1, and any other text, a new id, gives 1.
        /// </summary>
        private static int Result(string id)
        {
            return id == "-1" ? -1 : 1;
        }

        /// <summary>
        /// A GUID reference column: an empty or "-1" value is stored as NULL.
        /// </summary>
        private static object Ref(string value)
        {
            // Any text Guid.TryParse rejects, null included, becomes null. A valid id is passed as
            // a Guid value rather than as text. For example, "" and "-1" both give null, and a
            // well-formed id gives its Guid.
            Guid g;
            return Guid.TryParse(value, out g) ? (object)g : null;
        }

        /// <summary>
        /// "id1,id2" or "'id1','id2'" as an IN list of parameters @prefix0, @prefix1, ... added to
        /// list. An empty list gives a GUID no row has, so the IN matches nothing.
        /// </summary>
        private static string InList(string ids, string prefix, List<SqlParameter> list)
        {
            // Splits on commas and trims spaces and single quotes around each item, so "a, b" and
            // "'a','b'" both give [a, b]. Empty items from doubled or trailing commas are dropped:
            // "'x',,'y'," gives [x, y]. A null list counts as empty.
            var values = (ids ?? "").Split(',').Select(x => x.Trim().Trim('\'').Trim()).Where(x => x != "").ToList();
            // Keeps at least one parameter so the statement always reads IN (...) with something
            // inside. An empty IN () would not parse in SQL Server, so without this line an empty
            // list would make the whole query fail instead of returning no rows.
            if (values.Count == 0) values.Add(Guid.Empty.ToString());
            var names = new List<string>();
            // Each parameter name is the prefix followed by its position. Ids "a,b" with prefix
            // "e" add @e0 = a and @e1 = b and return "(@e0, @e1)". Two lists in one statement need
            // different prefixes or their names would collide. That is why callers use e for
            // employees, d for departments, r for reasons, p for profiles and t for types.
            for (int i = 0; i < values.Count; i++)
            {
                names.Add("@" + prefix + i);
                list.Add(Param("@" + prefix + i, values[i]));
            }
            return "(" + string.Join(", ", names) + ")";
        }

        /// <summary>
        /// Restricts a query on Employees (alias asTable) to what the user may see: all for the
        /// administrator role, else the user's departments, his own employee and those under him.
        /// </summary>
        private string UserFilter(string sql, string idUser, string asTable)
        {
            // An empty user id means no restriction at all. The query comes back unchanged, so
            // every employee it selects is returned.
            if (string.IsNullOrEmpty(idUser)) return sql;
            // The administrator check comes before the departments are read. One matching role
            // among all the user's roles is enough to return the query unchanged.
            DataSet roles = aux.GetUserRoles(idUser);
            if (roles != null && roles.Tables.Count > 0)
            {
                foreach (DataRow row in roles.Tables[0].Rows)
                {
                    if (row["idRoles"].ToString().ToLower() == AdminRole) return sql;
                }
            }
            // Both remaining branches need the user's own employee id. The department rule takes
            // it as an argument, and the fallback compares employees with it.
            string idEmployee = aux.getIdEmployee(idUser);
            DataSet ds = aux.getUserDepartments(idUser);
            // A user with at least one department gets the restriction that
            // Parameters.AddUserDepartmentsPermissions builds. What that restriction admits is
            // decided there, not here.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return Parameters.AddUserDepartmentsPermissions(sql, ds.Tables[0], asTable, idEmployee);
            }
            // The fallback writes the id into the statement text, so single quotes are doubled
            // first. A user with no employee gives an empty id, which matches no employee row.
            string safe = (idEmployee ?? "").Replace("'", "''");
            // Appended with a leading AND, so sql must already be inside a WHERE clause, and
            // callers add ORDER BY only after this call. The subquery reads one level of
            // EmployeeSuperior, so only employees who name this employee directly as superior are
            // added, not their own subordinates.
            return sql + " AND (" + asTable + ".idEmployees = '" + safe + "' OR " + asTable + ".idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + safe + "')) ";
        }

        #endregion

        #region Employee

        /// <summary>
        /// Stops just before WHERE so callers can append more JOINs, as the card lookups do, and
        /// then their own WHERE. Some columns appear under several aliases (id, idCountry,
        /// department and departmentName, profile and profileName) for callers that read different
        /// names. Several methods insert extra columns by replacing the exact text " FROM Employees
        /// AS e ", so that spacing must stay as it is.
        /// </summary>
        private const string EmployeeSelect = "SELECT e.*, e.idEmployees AS id, e.country AS idCountry, e.city AS idCity, d.name AS department, d.name AS departmentName, p.name AS profile, p.name AS profileName FROM Employees AS e LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment LEFT JOIN Profile AS p ON p.idProfile = e.idProfile ";

        /// <summary>
        /// Matches only employees that are not removed; disabled ones still count. There is no row,
        /// or a NULL number, gives -1. When several employees share the directory name, the value
        /// comes from the first row returned.
        /// </summary>
        public int GetEnrollNumber(string activeDirName)
        {
            var value = SelectValue("SELECT number FROM Employees WHERE deletedAt IS NULL AND activeDirName = @activeDirName", Param("@activeDirName", activeDirName));
            return value == null || value == DBNull.Value ? -1 : Convert.ToInt32(value);
        }

        /// <summary>
        /// Return codes as in the neighbouring classes: the new id after an insert ("-2" when an
        /// enabled employee already has the number, "-1" on failure), the id after an update.
        /// </summary>
        public string NewOrUpdateEmployee(int number, string name, int gender, int deficiency, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket, DateTime identityTicketDate, string identityTicketCity, string passportNumber, string passportCountry, DateTime joinDate, string nationality, string address, string postalCode, string companyMobilePhone, string city, string country, string personalHousePhone, string personalMobilePhone, string personalEmail, string companyPhone, string companyEmail, string password, string photo, string emergencyName1, string emergencyPhone1, string emergencyName2, string emergencyPhone2, string bloodType, bool enable, string notes, string idEmployee, bool insert, string idProfile, string socialSecurity, string idAcademicDegree, string workType, string deviceName, int devicePrivilege, string minWeekHours, string PrimaveraCode, string activeDirName, int hoursPackage, int maritalStat, string vigNumber, string nib, int typeID1, int typeID2, int dependenceNumber, string iniciais, int removeLunchHour, string price, int removeLunchHourWithoutMoviments, string nib2, string nib3, string nib4, string workCity, bool ignoreHolidays, DateTime publicFunctionJoinDate, string professionalSituation, string numberProfessionalSituation, bool ignoreExtraHours, bool taskManagementDifferentValue, int taskManagementIndexType, int taskManagementIndexValue, int typeOfApproval, bool differentPackageHoursConfigurations, bool differentParameters, string deviceNumber, bool allowAllZones, bool allowAllTasks, string companyNumber, string idCostCenter, string pharmaceuticalAssociationRegistrationNumber, string pharmaceuticalAssociationProfessionalCard, string insuranceType, string insuranceCompany, string insurancePolicy, DateTime insuranceStartDate, DateTime insuranceEndDate, DateTime exitDate, DateTime a1, bool differentTypeExtraHours, bool dislocated, string measure, string measureDescription, string humanResourcesArea, string humanResourcesAreaDescription, string humanResourcesSubarea, string humanResourcesSubareaDescription, string employeeGroup, string employeeGroupDescription, string employeeSubgroup, string employeeSubgroupDescription, string processingArea, string processingAreaDescription, string position, string positionDescription, string profession, string professionDescription, bool isPensioner, bool isDeceased, bool needConfirmData = true, string syncDatabase = "", bool allowAllDocumentsType = true, bool fixedCostCenter = true)
        {
            // The try covers building the parameters as well as running the statements. Any
            // exception from either is logged and reported as "-1".
            try
            {
                // One array serves both the insert and the update, so an update rewrites every
                // listed column, not only the changed ones. GUID reference columns pass through
                // Ref, so an empty or unparsable id writes NULL instead of failing the conversion.
                // idEmployee is not in the array: on insert the new key comes back from
                // InsertWithParameters.
                var values = new[]
                {
                    Param("@number", number), Param("@name", name), Param("@gender", gender), Param("@deficiency", deficiency), Param("@dateBirth", dateBirth),
                    Param("@idDepartment", Ref(idDepartment)), Param("@fiscalNumber", fiscalNumber), Param("@identityTicket", identityTicket), Param("@identityTicketDate", identityTicketDate),
                    Param("@identityTicketCity", Ref(identityTicketCity)), Param("@passportNumber", passportNumber), Param("@passportCountry", Ref(passportCountry)), Param("@joinDate", joinDate),
                    Param("@nationality", Ref(nationality)), Param("@address", address), Param("@postalCode", postalCode), Param("@companyMobilePhone", companyMobilePhone),
                    Param("@city", Ref(city)), Param("@country", Ref(country)), Param("@personalHousePhone", personalHousePhone), Param("@personalMobilePhone", personalMobilePhone),
                    Param("@personalEmail", personalEmail), Param("@companyPhone", companyPhone), Param("@companyEmail", companyEmail), Param("@password", password), Param("@photo", photo),
                    Param("@emergencyName1", emergencyName1), Param("@emergencyPhone1", emergencyPhone1), Param("@emergencyName2", emergencyName2), Param("@emergencyPhone2", emergencyPhone2),
                    Param("@bloodType", bloodType), Param("@enable", enable), Param("@notes", notes), Param("@idProfile", Ref(idProfile)), Param("@socialSecurity", socialSecurity),
                    Param("@idAcademicDegree", Ref(idAcademicDegree)), Param("@workType", workType), Param("@deviceName", deviceName), Param("@devicePrivilege", devicePrivilege),
                    Param("@minWeekHours", minWeekHours), Param("@rhEmployeeNumber", PrimaveraCode), Param("@activeDirName", activeDirName), Param("@hoursPackage", hoursPackage),
                    Param("@maritalStatus", maritalStat), Param("@vigilantNumber", vigNumber), Param("@nib", nib), Param("@typeID1", typeID1), Param("@typeID2", typeID2),
                    Param("@dependenceNumber", dependenceNumber), Param("@initials", iniciais), Param("@removeLunchHour", removeLunchHour), Param("@price", price),
                    Param("@removeLunchHourWithoutMoviments", removeLunchHourWithoutMoviments), Param("@nib2", nib2), Param("@nib3", nib3), Param("@nib4", nib4),
                    Param("@workCity", Ref(workCity)), Param("@ignoreHolidays", ignoreHolidays), Param("@publicFunctionJoinDate", publicFunctionJoinDate),
                    Param("@professionalSituation", professionalSituation), Param("@numberProfessionalSituation", numberProfessionalSituation), Param("@ignoreExtraHours", ignoreExtraHours),
                    Param("@taskManagementDifferentValue", taskManagementDifferentValue), Param("@taskManagementIndexType", taskManagementIndexType), Param("@taskManagementIndexValue", taskManagementIndexValue),
                    Param("@typeOfApproval", typeOfApproval), Param("@differentPackageHoursConfigurations", differentPackageHoursConfigurations), Param("@differentParameters", differentParameters),
                    Param("@deviceNumber", deviceNumber), Param("@allowAllZones", allowAllZones), Param("@allowAllTasks", allowAllTasks), Param("@companyNumber", companyNumber),
                    Param("@idCostCenter", Ref(idCostCenter)), Param("@pharmaceuticalAssociationRegistrationNumber", pharmaceuticalAssociationRegistrationNumber),
                    Param("@pharmaceuticalAssociationProfessionalCard", pharmaceuticalAssociationProfessionalCard), Param("@insuranceType", insuranceType), Param("@insuranceCompany", insuranceCompany),
                    Param("@insurancePolicy", insurancePolicy), Param("@insuranceStartDate", insuranceStartDate), Param("@insuranceEndDate", insuranceEndDate), Param("@exitDate", exitDate),
                    Param("@a1", a1), Param("@differentTypeExtraHours", differentTypeExtraHours), Param("@dislocated", dislocated), Param("@measure", measure), Param("@measureDescription", measureDescription),
                    Param("@humanResourcesArea", humanResourcesArea), Param("@humanResourcesAreaDescription", humanResourcesAreaDescription), Param("@humanResourcesSubarea", humanResourcesSubarea),
                    Param("@humanResourcesSubareaDescription", humanResourcesSubareaDescription), Param("@employeeGroup", employeeGroup), Param("@employeeGroupDescription", employeeGroupDescription),
                    Param("@employeeSubgroup", employeeSubgroup), Param("@employeeSubgroupDescription", employeeSubgroupDescription), Param("@processingArea", processingArea),
                    Param("@processingAreaDescription", processingAreaDescription), Param("@position", position), Param("@positionDescription", positionDescription), Param("@profession", profession),
                    Param("@professionDescription", professionDescription), Param("@isPensioner", isPensioner), Param("@isDeceased", isDeceased), Param("@needConfirmData", needConfirmData),
                    Param("@syncDatabase", syncDatabase), Param("@allowAllDocumentsType", allowAllDocumentsType), Param("@fixedCostCenter", fixedCostCenter)
                };

                // The number is checked only on insert. An update may give the employee any
                // number, including one that is already in use.
                if (insert)
                {
                    // Only live, enabled employees block the number. A disabled or removed
                    // employee with the same number does not, so disabling someone lets a new
                    // employee be inserted with his number.
                    if (SelectValue("SELECT idEmployees FROM Employees WHERE deletedAt IS NULL AND enable = 1 AND number = @number", Param("@number", number)) != null)
                    {
                        Log.Info("Insert Employee: an employee with number " + number + " already exists!");
                        return "-2";
                    }
                    // Returns whatever the insert returns: the new key, or "-1" on failure.
                    return InsertWithParameters("Employees", "idEmployees", values);
                }

                // Any non-negative update result counts as success and hands back the id that was
                // passed in, so callers get the same kind of value from both branches.
                return UpdateWithParameters("Employees", "idEmployees", idEmployee, values) >= 0 ? idEmployee : "-1";
            }
            catch (Exception e)
            {
                // The exception is logged with its details and then swallowed, so callers only
                // ever see "-1".
                Log.Error("Error add or update employee!", e);
                return "-1";
            }
        }

        /// <summary>
        /// The UpdateEmployee overloads differ only in which columns they send. Only the parameters
        /// given here reach UpdateWithParameters, and none of the overloads repeats the number
        /// check made on insert.
        /// </summary>
        public int UpdateEmployee(int number, string name, DateTime joinDate, string minWeekHours, string idEmployee)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@number", number), Param("@name", name), Param("@joinDate", joinDate), Param("@minWeekHours", minWeekHours));
        }

        /// <summary>
        /// city is a GUID reference and passes through Ref. phone, cellphone and email are written
        /// to the personal house phone, personal mobile and personal e-mail columns.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, string address, string postalCode, string city, string phone, string cellphone, string email, bool enable)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@number", number), Param("@name", name), Param("@address", address), Param("@postalCode", postalCode),
                Param("@city", Ref(city)), Param("@personalHousePhone", phone), Param("@personalMobilePhone", cellphone), Param("@personalEmail", email), Param("@enable", enable));
        }

        /// <summary>
        /// Number, name and the enable flag only. Passing enable false here has the same effect on
        /// the flag as delEmployee with delete true.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, bool enable)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@number", number), Param("@name", name), Param("@enable", enable));
        }

        /// <summary>
        /// An empty idDepartment clears the department through Ref. rhEmployeeNumber is written as
        /// text, exactly as given.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, int gender, int maritalStatus, DateTime dateBirth, bool isPensioner, bool isDeceased, string photo, string rhEmployeeNumber, string idDepartment)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@number", number), Param("@name", name), Param("@gender", gender), Param("@maritalStatus", maritalStatus),
                Param("@dateBirth", dateBirth), Param("@isPensioner", isPensioner), Param("@isDeceased", isDeceased), Param("@photo", photo), Param("@rhEmployeeNumber", rhEmployeeNumber), Param("@idDepartment", Ref(idDepartment)));
        }

        /// <summary>
        /// Both dates are written as given. An exit date in the past lets
        /// UpdateInactiveUsersInAccess disable the employee the next time it runs.
        /// </summary>
        public int UpdateEmployee(string idEmployees, string name, string idDepartment, DateTime joinDate, DateTime exitDate)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@name", name), Param("@idDepartment", Ref(idDepartment)), Param("@joinDate", joinDate), Param("@exitDate", exitDate));
        }

        /// <summary>
        /// Three organisational text columns, stored as plain strings. None of them is a reference,
        /// so no Ref conversion is applied.
        /// </summary>
        public int UpdateEmployee(string idEmployees, string employeeGroup, string employeeGroupDescription, string position)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@employeeGroup", employeeGroup), Param("@employeeGroupDescription", employeeGroupDescription), Param("@position", position));
        }

        /// <summary>
        /// The parameter order differs from the neighbouring overloads: enable comes before
        /// rhEmployeeNumber, and gender comes last.
        /// </summary>
        public int UpdateEmployee(string idEmployees, int number, string name, DateTime dateBirth, bool enable, string rhEmployeeNumber, int gender)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@number", number), Param("@name", name), Param("@dateBirth", dateBirth), Param("@enable", enable),
                Param("@rhEmployeeNumber", rhEmployeeNumber), Param("@gender", gender));
        }

        /// <summary>
        /// The birth date arrives as birhtDate and is written to the dateBirth column.
        /// </summary>
        public int UpdateEmployeeRensanex(int number, string name, DateTime joinDate, DateTime birhtDate, string idEmployee)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@number", number), Param("@name", name), Param("@joinDate", joinDate), Param("@dateBirth", birhtDate));
        }

        /// <summary>
        /// idSup is written to the employee's own idSuperior column through Ref. It does not change
        /// EmployeeSuperior, which is the table that UserFilter and the superior queries read.
        /// </summary>
        public int UpdateEmployeeWeb(int number, string name, int gender, DateTime dateBirth, string idDepartment, string fiscalNumber, string identityTicket, DateTime identityTicketDate, string identityTicketCity, string passportNumber, string nationality, string address, string postalCode, string city, string personalHousePhone, string personalMobilePhone, string personalEmail, string photo, bool enable, string idEmployee, string idProfile, string socialSecurity, string idAcademicDegree, string workType, string minWeekHours, string codePrimavera, string initials, string idSup, string workCity, int showdata)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@number", number), Param("@name", name), Param("@gender", gender), Param("@dateBirth", dateBirth),
                Param("@idDepartment", Ref(idDepartment)), Param("@fiscalNumber", fiscalNumber), Param("@identityTicket", identityTicket), Param("@identityTicketDate", identityTicketDate),
                Param("@identityTicketCity", Ref(identityTicketCity)), Param("@passportNumber", passportNumber), Param("@nationality", Ref(nationality)), Param("@address", address),
                Param("@postalCode", postalCode), Param("@city", Ref(city)), Param("@personalHousePhone", personalHousePhone), Param("@personalMobilePhone", personalMobilePhone),
                Param("@personalEmail", personalEmail), Param("@photo", photo), Param("@enable", enable), Param("@idProfile", Ref(idProfile)), Param("@socialSecurity", socialSecurity),
                Param("@idAcademicDegree", Ref(idAcademicDegree)), Param("@workType", workType), Param("@minWeekHours", minWeekHours), Param("@rhEmployeeNumber", codePrimavera),
                Param("@initials", initials), Param("@idSuperior", Ref(idSup)), Param("@workCity", Ref(workCity)), Param("@showdata", showdata));
        }

        /// <summary>
        /// The portal's employee page (AddNewEmployee): the fields it shows, on an existing employee.
        /// </summary>
        public int ChangeEmployeeWeb(string idEmployee, int number, string name, string idDepartment, string idProfile, DateTime dateBirth, DateTime joinDate, DateTime exitDate, string address, string postalCode, string personalHousePhone, string personalMobilePhone, string personalEmail, string companyEmail)
        {
            // Sends only the page's fields. idDepartment and idProfile pass through Ref, so
            // clearing either one on the page stores NULL.
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@number", number), Param("@name", name), Param("@idDepartment", Ref(idDepartment)), Param("@idProfile", Ref(idProfile)),
                Param("@dateBirth", dateBirth), Param("@joinDate", joinDate), Param("@exitDate", exitDate), Param("@address", address), Param("@postalCode", postalCode),
                Param("@personalHousePhone", personalHousePhone), Param("@personalMobilePhone", personalMobilePhone), Param("@personalEmail", personalEmail), Param("@companyEmail", companyEmail));
        }

        /// <summary>
        /// Stores the date in the auxiliar column and nothing else.
        /// </summary>
        public int UpdateEmployeeAuxiliar(DateTime date, string idEmployee)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@auxiliar", date));
        }

        /// <summary>
        /// An empty or invalid department id clears the department (NULL) instead of failing.
        /// </summary>
        public int UpdateEmployeeDepartment(string idEmployees, string idDepartment)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@idDepartment", Ref(idDepartment)));
        }

        /// <summary>
        /// Has the same effect as UpdateEmployeeDepartment, under a second name.
        /// </summary>
        public int ChangeEmployeeDepartment(string idEmployee, string idDepartment)
        {
            return UpdateEmployeeDepartment(idEmployee, idDepartment);
        }

        /// <summary>
        /// Changes only the profile on the employee row. The dated periods in EmployeeProfile,
        /// which GetEmployeeProfile consults first, are left as they are.
        /// </summary>
        public int ChangeEmployeeProfile(string idEmployee, string idProfile)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@idProfile", Ref(idProfile)));
        }

        /// <summary>
        /// The three values the terminals read: the password, the name shown on the device and the
        /// device privilege.
        /// </summary>
        public int ChangeEmployeeDeviceParam(string idEmployee, string password, string deviceName, int devicePrivilege)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@password", password), Param("@deviceName", deviceName), Param("@devicePrivilege", devicePrivilege));
        }

        /// <summary>
        /// A single-flag update; no other column of the row is sent.
        /// </summary>
        public int UpdateEmployeeDifferentTypeExtraHours(string idEmployees, bool differentTypeExtraHours)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@differentTypeExtraHours", differentTypeExtraHours));
        }

        /// <summary>
        /// Gender is stored as the integer code given; no range is checked here.
        /// </summary>
        public int UpdateEmployeeGender(string idEmployees, int gender)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@gender", gender));
        }

        /// <summary>
        /// The marital status code is stored as given, with no range check.
        /// </summary>
        public int UpdateEmployeeMaritalStatus(string idEmployees, int maritalStatus)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@maritalStatus", maritalStatus));
        }

        /// <summary>
        /// initials comes before the id here, unlike most of the setters in this class.
        /// </summary>
        public int UpdateEmployeeInitials(string initials, string idEmployee)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployee, Param("@initials", initials));
        }

        /// <summary>
        /// workCity is a GUID reference, so a blank or invalid value clears it.
        /// </summary>
        public int UpdateEmployeeWorkCity(string idEmployees, string workCity)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@workCity", Ref(workCity)));
        }

        /// <summary>
        /// Writes the six day-processing switches together. The detailed package hours settings are
        /// kept separately, as name/value rows, by AddEmployeesPackageHours.
        /// </summary>
        public int UpdateEmployeeInfo(string idEmployees, int removeLunchHour, int removeLunchHourWithoutMoviments, bool ignoreHolidays, bool ignoreExtraHours, bool differentParameters, bool hoursPackage)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@removeLunchHour", removeLunchHour), Param("@removeLunchHourWithoutMoviments", removeLunchHourWithoutMoviments),
                Param("@ignoreHolidays", ignoreHolidays), Param("@ignoreExtraHours", ignoreExtraHours), Param("@differentParameters", differentParameters), Param("@hoursPackage", hoursPackage));
        }

        /// <summary>
        /// Single flag. The per-employee package hours rows themselves are written by
        /// AddEmployeesPackageHours.
        /// </summary>
        public int UpdateEmployeePackageHoursDifferentConfigurations(string idEmployees, bool differentPackageHoursConfigurations)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@differentPackageHoursConfigurations", differentPackageHoursConfigurations));
        }

        /// <summary>
        /// Sets the approval type and the enable flag in one update.
        /// </summary>
        public int UpdateEmployeeTypeOfApproval(string idEmployees, int typeOfApproval, bool enable)
        {
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@typeOfApproval", typeOfApproval), Param("@enable", enable));
        }

        /// <summary>
        /// The column name cannot be a parameter: only a plain identifier is accepted.
        /// </summary>
        public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
        {
            // Delegates to updateEmployeesField, which rejects any name that is not a plain
            // identifier.
            return updateEmployeesField(idEmployees, parameterName, value);
        }

        public int updateEmployeesField(string idEmployees, string fieldName, string value)
        {
            // Accepts only letters, digits and underscores, because the name becomes part of the
            // statement through the parameter name. "notes" passes; "notes; x" or an empty name
            // returns -1 without touching the database. char.IsLetterOrDigit also accepts
            // non-ASCII letters.
            if (string.IsNullOrEmpty(fieldName) || !fieldName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                Log.Error("updateEmployeesField: invalid field " + fieldName);
                return -1;
            }
            // The parameter's name without its @ names the column, so "@notes" updates the notes
            // column. The value always goes as a string.
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@" + fieldName, value));
        }

        /// <summary>
        /// delete = true disables the employee (the list's disable button, the service's removal);
        /// false enables him again (the list's enable button, shown on the disabled ones).
        /// </summary>
        public int delEmployee(string idEmp, bool delete)
        {
            // Inverts the flag: delete true stores enable = false, and delete false stores enable
            // = true.
            return UpdateWithParameters("Employees", "idEmployees", idEmp, Param("@enable", !delete));
        }

        public int deleteEmployee(string idEmployees)
        {
            // Unlike delEmployee, this also stamps deletedAt. The employee then drops out of every
            // query that tests deletedAt, not only those that test enable.
            return ExecuteScalarWithParameters("UPDATE Employees SET deletedAt = GETDATE(), enable = 0 WHERE idEmployees = @id", Param("@id", idEmployees));
        }

        public int inactiveEmployee(string idEmployees)
        {
            // Has the same effect as delEmployee(id, true).
            return UpdateWithParameters("Employees", "idEmployees", idEmployees, Param("@enable", false));
        }

        public int getEmployeesCount()
        {
            // Counts live, enabled employees and leaves out number 0. Returns -1 only when the
            // query gives no result at all.
            var value = SelectValue("SELECT COUNT(*) FROM Employees WHERE deletedAt IS NULL AND enable = 1 AND number <> 0");
            return value == null ? -1 : Convert.ToInt32(value);
        }

        public int GetLastEmployeeNumber()
        {
            // MAX over no rows is NULL, so an empty table gives 0. Removed employees are left out,
            // but disabled ones still count toward the maximum.
            var value = SelectValue("SELECT MAX(number) FROM Employees WHERE deletedAt IS NULL");
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public DataTable getEmployee(string idEmployees, bool decrypt = true)
        {
            // No deletedAt or enable filter: a removed or disabled employee is still returned when
            // looked up by id.
            return Select(EmployeeSelect + "WHERE e.idEmployees = @id", Param("@id", idEmployees));
        }

        public DataTable getAllEmployeesDetails(string idUser, bool disable = false, bool decrypt = false)
        {
            // disable true keeps disabled employees in the list. Removed employees never appear.
            var sql = EmployeeSelect + "WHERE e.deletedAt IS NULL" + (disable ? "" : " AND e.enable = 1");
            // The user restriction is added to the WHERE before ORDER BY, as UserFilter requires.
            return Select(UserFilter(sql, idUser, "e") + " ORDER BY e.name");
        }

        public DataTable getAllEmployeesDetailsByCreateUpdateDate(DateTime date)
        {
            // Removed and disabled employees are included, because only the two timestamps are
            // tested. A row that was never updated matches through createdAt.
            return Select(EmployeeSelect + "WHERE e.createdAt >= @date OR e.updatedAt >= @date ORDER BY e.name", Param("@date", date));
        }

        public DataSet getAllEmployeesDetailsToMobile(DataTable idEmployees)
        {
            var list = new List<SqlParameter>();
            // The ids come from the table's idEmployees column. A null table gives an empty list,
            // which InList turns into a list that matches nothing.
            var ids = idEmployees == null ? "" : string.Join(",", idEmployees.Rows.Cast<DataRow>().Select(r => r["idEmployees"].ToString()));
            return GetFromDBWithParameters(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.idEmployees IN " + InList(ids, "e", list), list.ToArray());
        }

        /// <summary>
        /// Every employee the user may see, enabled or not, with what the Excel export writes beside
        /// the employee's own columns: the card, the QR code, the login, the last aptitude exam
        /// (its name, date and expiry) and this year's vacation days (total and those of the years before).
        /// </summary>
        public DataTable GetAllEmployeesToExport(string idUser, bool decrypt)
        {
            // The three exam columns repeat this subquery with a different column each, and all
            // order by aee.date descending. The name, the exam date and the expiry therefore come
            // from the same latest exam row.
            const string Exam = "SELECT TOP 1 {0} FROM AptitudeExamsEmployee AS aee LEFT JOIN AptitudeExams AS ae ON ae.idAptitudeExams = aee.idAptitudeExams WHERE aee.deletedAt IS NULL AND aee.idEmployees = e.idEmployees ORDER BY aee.date DESC";
            // Reads the resume row for @year, which is set to the current year when the query
            // runs.
            const string Vacations = "SELECT TOP 1 {0} FROM VacationsResume AS vr WHERE vr.deletedAt IS NULL AND vr.idEmployees = e.idEmployees AND vr.year = @year";
            // The card subquery takes TOP 1 without ORDER BY, so when an employee has several
            // active cards the query does not fix which number appears. The login columns come
            // from a live Users row of the employee.
            var columns = ", (SELECT TOP 1 c.number FROM EmployeeRfidCards AS erc INNER JOIN RfidCard AS c ON c.idRfidCard = erc.idRfidCard WHERE erc.deletedAt IS NULL AND c.deletedAt IS NULL AND c.active = 1 AND erc.idEmployees = e.idEmployees) AS card" +
                ", (SELECT TOP 1 q.text FROM EmployeesQRCode AS q WHERE q.deletedAt IS NULL AND q.idEmployees = e.idEmployees ORDER BY q.createdAt DESC) AS qrcode" +
                ", (SELECT TOP 1 u.username FROM Users AS u WHERE u.deletedAt IS NULL AND u.idEmployees = e.idEmployees) AS username" +
                ", (SELECT TOP 1 u.usernameAD FROM Users AS u WHERE u.deletedAt IS NULL AND u.idEmployees = e.idEmployees) AS usernameAD" +
                ", (" + string.Format(Exam, "ae.name") + ") AS aptitudeExam, (" + string.Format(Exam, "aee.exameDate") + ") AS exameDate, (" + string.Format(Exam, "aee.date") + ") AS expirationDate" +
                ", (" + string.Format(Vacations, "vr.total") + ") AS vacationsTotal, (" + string.Format(Vacations, "vr.older") + ") AS vacationsOlder";
            // Inserts the extra columns before FROM by text replacement. If the spacing of " FROM
            // Employees AS e " in EmployeeSelect changed, Replace would find nothing and the extra
            // columns would be missing from the result.
            var sql = EmployeeSelect.Replace(" FROM Employees AS e ", columns + " FROM Employees AS e ") + "WHERE e.deletedAt IS NULL";
            // @year is the only parameter, because UserFilter writes its values into the text.
            // Both the user filter and the vacation subqueries apply to disabled employees as well
            // as enabled ones.
            var dt = Select(UserFilter(sql, idUser, "e") + " ORDER BY e.name", Param("@year", DateTime.Now.Year));
            // The export converts these dates as they come: one stored as none (the identity card
            // date of an employee the Sendys import adds) reads as 1900-01-01, the code's no date.
            foreach (DataRow row in dt == null ? new DataRow[0] : dt.Select())
            {
                foreach (var column in new[] { "identityTicketDate", "dateBirth", "joinDate" })
                {
                    // Only DBNull values are replaced; a stored date is left exactly as it is.
                    if (row[column] == DBNull.Value) row[column] = new DateTime(1900, 1, 1);
                }
            }
            return dt;
        }

        /// <summary>
        /// The employees given, with what the custom export reads beside the employee's own columns:
        /// the academic degree, nationality and city names, this year's vacation balance, the last
        /// package hours balance, the training hours, the current contract (name and start), the
        /// current professional category and the last salary; age and yearsService for the page to fill.
        /// </summary>
        public DataTable GetEmployeesCustomExport(string listIdEmployees, bool decrypt = true)
        {
            // @now fixes what counts as current for the contract and category subqueries: the
            // latest one starting on or before this moment. InList then adds @e0, @e1 and so on
            // after these two parameters.
            var list = new List<SqlParameter> { Param("@year", DateTime.Now.Year), Param("@now", DateTime.Now) };
            // The contract name and start date use the same ordering, so both come from the same
            // latest started contract. A contract that starts tomorrow is not current yet.
            const string Contract = "SELECT TOP 1 {0} FROM EmployeeContracts AS ec LEFT JOIN Contracts AS c ON c.idContract = ec.idContracts WHERE ec.deletedAt IS NULL AND ec.idEmployees = e.idEmployees AND ec.dateInit <= @now ORDER BY ec.dateInit DESC";
            // vacations is the year's balance: total plus older minus used, each NULL read as 0.
            // For example, total 22, older 3 and used 10 give 15. An employee with no resume row
            // for the year gets NULL. training sums every live training of the employee, whatever
            // its year.
            var columns = ", ad.name AS academicDegreeName, n.name AS nationalityName, ci.name AS cityName" +
                ", (SELECT TOP 1 ISNULL(vr.total, 0) + ISNULL(vr.older, 0) - ISNULL(vr.used, 0) FROM VacationsResume AS vr WHERE vr.deletedAt IS NULL AND vr.idEmployees = e.idEmployees AND vr.year = @year) AS vacations" +
                ", (SELECT TOP 1 hp.balance FROM HoursPackage AS hp WHERE hp.deletedAt IS NULL AND hp.idEmployee = e.idEmployees ORDER BY hp.date DESC) AS hoursPackageBalance" +
                ", (SELECT SUM(t.numberOfHours) FROM Training AS t WHERE t.deletedAt IS NULL AND t.idEmployees = e.idEmployees) AS training" +
                ", (" + string.Format(Contract, "c.name") + ") AS contractName, (" + string.Format(Contract, "ec.dateInit") + ") AS contractDate" +
                ", (SELECT TOP 1 cf.name FROM EmployeeCareerFunction AS ecf INNER JOIN CareerFunctions AS cf ON cf.idCareerFunction = ecf.idCareerFunction WHERE ecf.deletedAt IS NULL AND ecf.idEmployees = e.idEmployees AND ecf.startDate <= @now ORDER BY ecf.startDate DESC) AS category" +
                ", (SELECT TOP 1 s.value FROM EmployeesSalary AS s WHERE s.deletedAt IS NULL AND s.idEmployees = e.idEmployees ORDER BY s.date DESC) AS salary" +
                ", CAST(NULL AS int) AS age, CAST(NULL AS int) AS yearsService";
            // The nationality and city ids are cast to nvarchar(36) and compared as text with the
            // employee's columns. An employee value that matches no id gives NULL names, because
            // the joins are LEFT joins.
            var sql = EmployeeSelect.Replace(" FROM Employees AS e ", columns + " FROM Employees AS e LEFT JOIN AcademicDegree AS ad ON ad.idAcademicDegree = e.idAcademicDegree" +
                " LEFT JOIN Nationalities AS n ON CAST(n.idNationality AS nvarchar(36)) = e.nationality LEFT JOIN Cities AS ci ON CAST(ci.idCity AS nvarchar(36)) = e.city ");
            // Ordered by employee number, not by name like most lists in this class. An empty id
            // list gives an empty table.
            var dt = Select(sql + "WHERE e.deletedAt IS NULL AND e.idEmployees IN " + InList(listIdEmployees, "e", list) + " ORDER BY e.number", list.ToArray());
            // The page reads hourspackage, which the employee's own hoursPackage (a table's column
            // names ignore case) would answer: the balance takes its place. It converts the dates as
            // they come: one stored as none reads as 1900-01-01, the code's no date, and no exit date
            // as today, so the years of service run to today.
            if (dt != null)
            {
                // The column is removed before the balance is renamed. With hoursPackage still
                // present, renaming to hourspackage would clash, because DataTable column names
                // ignore case. Both columns must exist or this step throws.
                dt.Columns.Remove("hoursPackage");
                dt.Columns["hoursPackageBalance"].ColumnName = "hourspackage";
            }
            foreach (DataRow row in dt == null ? new DataRow[0] : dt.Select())
            {
                foreach (var column in new[] { "identityTicketDate", "dateBirth", "joinDate" })
                {
                    if (row[column] == DBNull.Value) row[column] = new DateTime(1900, 1, 1);
                }
                // An open exit date is set to today only in this table; nothing is written back to
                // the database.
                if (row["exitDate"] == DBNull.Value) row["exitDate"] = DateTime.Today;
            }
            return dt;
        }

        /// <summary>
        /// The enabled employees for the terminals, with their terminal privilege and, as a flag each, whether
        /// they hold a password, an active card, a fingerprint, a face, a visible light face, a bio photo and a palm.
        /// </summary>
        public DataTable GetEmployeesDetailAccess()
        {
            // {0} must be a FROM clause that ends in a WHERE condition and uses x as the link
            // alias, because the template appends AND x.idEmployees = e.idEmployees. {1} is the
            // output column name. EXISTS stops at the first match, so three fingerprints still
            // give 1.
            const string Has = ", CAST(CASE WHEN EXISTS (SELECT 1 FROM {0} AND x.idEmployees = e.idEmployees) THEN 1 ELSE 0 END AS bit) AS {1}";
            // A NULL password compares as unknown and falls to ELSE, so both NULL and an empty
            // password give 0. Only enabled, live employees are listed, ordered by number.
            return Select("SELECT e.idEmployees, e.number, e.name, e.idDepartment, e.devicePrivilege AS privilege, CAST(CASE WHEN e.password <> '' THEN 1 ELSE 0 END AS bit) AS password" +
                string.Format(Has, "EmployeeRfidCards AS x INNER JOIN RfidCard AS c ON c.idRfidCard = x.idRfidCard WHERE x.deletedAt IS NULL AND c.deletedAt IS NULL AND c.active = 1", "card") +
                string.Format(Has, "EmployeeFingerPrint AS x INNER JOIN FingerPrint AS f ON f.idFingerPrint = x.idFingerPrint WHERE x.deletedAt IS NULL AND f.deletedAt IS NULL", "fingerPrint") +
                string.Format(Has, "EmployeeFace AS x INNER JOIN Face AS f ON f.idFace = x.idFace WHERE x.deletedAt IS NULL AND f.deletedAt IS NULL", "face") +
                string.Format(Has, "EmployeeFaceVisibleLight AS x WHERE x.deletedAt IS NULL", "faceVisibleLight") +
                string.Format(Has, "EmployeeBioPhoto AS x WHERE x.deletedAt IS NULL", "bioPhoto") +
                string.Format(Has, "Palm AS x WHERE x.deletedAt IS NULL", "hasPalm") +
                " FROM Employees AS e WHERE e.deletedAt IS NULL AND e.enable = 1 ORDER BY e.number");
        }

        public DataTable GetEmployeeFromNumber(int number, bool decrypt = false, bool all = false)
        {
            // all true keeps disabled employees; removed ones are excluded either way.
            return Select(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.number = @number" + (all ? "" : " AND e.enable = 1"), Param("@number", number));
        }

        public DataTable GetEmployeeFromDeviceNumber(int number, bool decrypt = false)
        {
            // The terminal number is tried first as deviceNumber text; an employee with no
            // deviceNumber is matched by his own number. For 15: deviceNumber "15" matches, number
            // 15 with a blank deviceNumber matches, and number 15 with deviceNumber "200" does
            // not.
            return Select(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND (e.deviceNumber = @deviceNumber OR ((e.deviceNumber IS NULL OR e.deviceNumber = '') AND e.number = @number))",
                Param("@deviceNumber", number.ToString()), Param("@number", number));
        }

        public DataTable GetEmployeeFromRHNumber(string number, bool all = false)
        {
            // rhEmployeeNumber is compared as text, so "0012" and "12" are different values.
            return Select(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.rhEmployeeNumber = @number" + (all ? "" : " AND e.enable = 1"), Param("@number", number));
        }

        public DataTable GetEmployeeFromNotes(string notes)
        {
            // Matches the whole notes text exactly. Disabled employees are included; removed ones
            // are not.
            return Select(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.notes = @notes", Param("@notes", notes));
        }

        public DataSet getEmployeeByPassword(string password)
        {
            // Any enabled employee with that password matches, so more than one row can come back.
            return GetFromDBWithParameters(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND e.password = @password", Param("@password", password));
        }

        public DataSet getEmployeeByNumberAndPassword(string number, string password)
        {
            // The number is cast to text for the comparison, so the caller's string must match its
            // plain form: "7" finds employee 7, but "007" does not.
            return GetFromDBWithParameters(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND CAST(e.number AS nvarchar(20)) = @number AND e.password = @password", Param("@number", number), Param("@password", password));
        }

        public DataTable GetEmployeeDepartment(string idEmployees)
        {
            // An inner join, so an employee with no department, or an unknown id, gives an empty
            // table.
            return Select("SELECT d.* FROM Employees AS e INNER JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE e.idEmployees = @id", Param("@id", idEmployees));
        }

        public string GetEmployeeWorkCity(string idEmployee)
        {
            var value = SelectValue("SELECT workCity FROM Employees WHERE idEmployees = @id", Param("@id", idEmployee));
            // A NULL workCity also reads as "", because the text of DBNull is empty.
            return value == null ? "" : value.ToString();
        }

        public bool isEnf(string idEmployee)
        {
            var value = SelectValue("SELECT workType FROM Employees WHERE idEmployees = @id", Param("@id", idEmployee));
            // True only when workType starts with "Enf", in any letter case. There is no row or a
            // NULL type gives false.
            return value != null && value.ToString().StartsWith("Enf", StringComparison.OrdinalIgnoreCase);
        }

        public DataSet GetEmployeesByDep(string idsDepartment)
        {
            var list = new List<SqlParameter>();
            // An empty department list matches nothing, through InList. Only enabled, live
            // employees are returned, ordered by name.
            return GetFromDBWithParameters(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND e.idDepartment IN " + InList(idsDepartment, "d", list) + " ORDER BY e.name", list.ToArray());
        }

        public DataTable GetEmployeesByDepartments(string listDepartaments)
        {
            // The first table of the DataSet version, or null.
            return FirstTable(GetEmployeesByDep(listDepartaments));
        }

        public DataTable GetEmployeesByDepArrayList(ArrayList idsDepartments)
        {
            // string.Join turns each element into text, so the ArrayList must hold department ids,
            // either as strings or as Guids.
            return GetEmployeesByDepartments(string.Join(",", idsDepartments.Cast<object>()));
        }

        public DataTable GetEmployeesByDepList(List<string> idsDepartments, bool decrypt = false)
        {
            // The list is joined with commas and then split again by InList.
            return GetEmployeesByDepartments(string.Join(",", idsDepartments));
        }

        public DataTable GetEmployeesFromSameDepartment(string idDepartment)
        {
            // A single id works as a one-item list for InList.
            return GetEmployeesByDepartments(idDepartment);
        }

        public DataTable GetEmployeesContactsByDepartmentsList(string listDepartments)
        {
            var list = new List<SqlParameter>();
            // Contact columns only, for enabled employees, ordered by name.
            return Select("SELECT idEmployees, initials, number, name, companyEmail, personalEmail, companyMobilePhone, personalMobilePhone, companyPhone FROM Employees WHERE deletedAt IS NULL AND enable = 1 AND idDepartment IN " + InList(listDepartments, "d", list) + " ORDER BY name", list.ToArray());
        }

        public DataTable GetEmployeesByTask(string idTaskManagement, string listDepartments, string idEmployees)
        {
            var list = new List<SqlParameter> { Param("@idTaskManagement", idTaskManagement) };
            // An employee qualifies when he may do every task, or when a live assignment links him
            // to this task.
            var sql = EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND (e.allowAllTasks = 1 OR e.idEmployees IN (SELECT idEmployees FROM EmployeesTaskManagement WHERE deletedAt IS NULL AND idTaskManagement = @idTaskManagement))";
            // An empty list leaves its filter out, so it means any department or any employee.
            // Passing an empty list to InList would instead match nothing.
            if (!string.IsNullOrEmpty(listDepartments)) sql += " AND e.idDepartment IN " + InList(listDepartments, "d", list);
            if (!string.IsNullOrEmpty(idEmployees)) sql += " AND e.idEmployees IN " + InList(idEmployees, "e", list);
            return Select(sql + " ORDER BY e.name", list.ToArray());
        }

        public DataTable GetAllEmployeesByUserAndSector(string idUser, string idSectors, bool filterEmployees)
        {
            return getAllEmployeesDetails(idUser);
        }

        public DataTable GetBirthdaysOfMonth(string idUser, int month)
        {
            // month is 1 to 12, as MONTH returns. Ordering by day of the month makes the list read
            // in calendar order within the month.
            var sql = EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND MONTH(e.dateBirth) = @month";
            return Select(UserFilter(sql, idUser, "e") + " ORDER BY DAY(e.dateBirth)", Param("@month", month));
        }

        public DataTable GetEmployeesListOfBirthday(DateTime date)
        {
            // Compares month and day only, whatever the birth year. Someone born on 29 February is
            // listed only in years that have that day.
            return Select(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND MONTH(e.dateBirth) = @month AND DAY(e.dateBirth) = @day", Param("@month", date.Month), Param("@day", date.Day));
        }

        public DataTable GetEmployeesToEncrypt()
        {
            // Every live row with all its columns, enabled or not.
            return Select("SELECT * FROM Employees WHERE deletedAt IS NULL");
        }

        public DataSet getEmployeesToApprove()
        {
            // approved: the employee's latest approval (ApproveEmployees' Excel export reads it).
            var approved = ", (SELECT TOP 1 ap.approved FROM Approvals AS ap WHERE ap.deletedAt IS NULL AND ap.idGeneral = e.idEmployees ORDER BY ap.createdAt DESC) AS approved";
            // Only employees flagged needConfirmData = 1. approved is NULL for an employee who has
            // no approval yet.
            return GetFromDBWithParameters(EmployeeSelect.Replace(" FROM Employees AS e ", approved + " FROM Employees AS e ") + "WHERE e.deletedAt IS NULL AND e.needConfirmData = 1 ORDER BY e.name");
        }

        public DataTable GetEmployeeWorkResume(string idEmployee, int month, int year)
        {
            // At most one live row per employee and month is expected, because
            // InsertEmployeeWorkResume removes the earlier row first.
            return Select("SELECT * FROM WorkResume WHERE deletedAt IS NULL AND idEmployee = @id AND month = @month AND year = @year", Param("@id", idEmployee), Param("@month", month), Param("@year", year));
        }

        public int InsertEmployeeWorkResume(string idEmployee, string EmployeeName, string MinWorkHours, string EffectiveWorkHours, string ExtraHours, string BalanceHours, string PackageHours, string IgnoredHours, string LateTimeHours, string CompensationHours, bool Approved, bool Validated, bool HasErrors, bool Recalculated, int month, int year)
        {
            // Stamps any earlier live resume of the same month before inserting, so processing a
            // month again replaces its row. If the insert then fails, the month is left with no
            // live row.
            ExecuteScalarWithParameters("UPDATE WorkResume SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployee = @id AND month = @month AND year = @year", Param("@id", idEmployee), Param("@month", month), Param("@year", year));
            return Result(InsertWithParameters("WorkResume", "idWorkResume", Param("@idEmployee", idEmployee), Param("@employeeName", EmployeeName), Param("@minWorkHours", MinWorkHours),
                Param("@effectiveWorkHours", EffectiveWorkHours), Param("@extraHours", ExtraHours), Param("@balanceHours", BalanceHours), Param("@packageHours", PackageHours),
                Param("@ignoredHours", IgnoredHours), Param("@lateTimeHours", LateTimeHours), Param("@compensationHours", CompensationHours), Param("@approved", Approved),
                Param("@validated", Validated), Param("@hasErrors", HasErrors), Param("@recalculated", Recalculated), Param("@month", month), Param("@year", year)));
        }

        /// <summary>The extra hours periods of the employees' days between the dates, with the employee and department and the period's minutes (HoursExtra).</summary>
        public DataTable GetWorkResumeExtraHoursDetails(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // HoursExtra turns the time in extraHours into minutes: 01:30 gives 1 × 60 + 30 = 90,
            // and a NULL gives 0. Days are chosen by w.date within the bounds exactly as passed,
            // without widening the end to the end of its day.
            return Select("SELECT weh.*, w.idEmployee, e.number, e.name AS emplName, d.name AS depName, ISNULL(DATEPART(hour, weh.extraHours) * 60 + DATEPART(minute, weh.extraHours), 0) AS HoursExtra FROM WorkResumeExtraHours AS weh INNER JOIN WorkResume AS w ON w.idWorkResume = weh.idWorkResume INNER JOIN Employees AS e ON e.idEmployees = w.idEmployee LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment" +
                " WHERE weh.deletedAt IS NULL AND w.deletedAt IS NULL AND w.idEmployee IN " + InList(listIdEmployees, "e", list) + " AND w.date >= @start AND w.date <= @end" + (onlyApproved ? " AND weh.extraHoursApproved = 1" : "") + " ORDER BY e.name, weh.extraStart", list.ToArray());
        }

        public DataTable GetWorkResumeExtraHoursDetailsWithEmployee(string idWorkResume)
        {
            // No deletedAt filter, so a replaced resume can still be read by its id.
            return Select("SELECT w.*, e.name, e.number FROM WorkResume AS w INNER JOIN Employees AS e ON e.idEmployees = w.idEmployee WHERE w.idWorkResume = @id", Param("@id", idWorkResume));
        }

        #endregion

        #region Employees Absences

        /// <summary>
        /// An absence with its employee and its reason: the reason's own columns (colours, what
        /// it discounts, its approval rules) come after the absence's, so a name both tables
        /// have keeps the absence's value.
        /// </summary>
        private const string AbsenceSelect = "SELECT a.*, a.idReasons AS idReason, ea.idEmployees, ea.idEmployees AS idEmployee, r.name AS nameReason, r.name AS reasonName, r.name AS reason, r.code AS codeReason, e.name AS emplName, e.name AS nameEmployee, a.justification AS justify, e.number, e.rhEmployeeNumber, e.companyNumber, e.numberProfessionalSituation, e.idDepartment, e.notes, dp.name AS depName, dp.description AS depDescription, dp.code AS departmentCode, r.* FROM Absences AS a INNER JOIN EmployeeAbsences AS ea ON ea.idAbsences = a.idAbsences AND ea.deletedAt IS NULL INNER JOIN Employees AS e ON e.idEmployees = ea.idEmployees LEFT JOIN Department AS dp ON dp.idDepartment = e.idDepartment LEFT JOIN Reasons AS r ON r.idReasons = a.idReasons WHERE a.deletedAt IS NULL ";

        /// <summary>
        /// filter must start with AND, because AbsenceSelect already ends inside its WHERE. Every
        /// result from this helper is ordered by start date.
        /// </summary>
        private DataSet AbsencesWhere(string filter, params SqlParameter[] parameters)
        {
            return GetFromDBWithParameters(AbsenceSelect + filter + " ORDER BY a.startDate", parameters);
        }

        public string AddAbsence(DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, string idEmp, bool approvedBySuperior)
        {
            // Creates only the absence row. AbsenceSelect reaches absences through
            // EmployeeAbsences, so the absence stays out of every absence query here until
            // AddEmployeeAbsences links it to the employee, using the id returned here.
            return InsertWithParameters("Absences", "idAbsences", Param("@startDate", start), Param("@endDate", end), Param("@numberDays", numbDays), Param("@idReasons", Ref(reason)),
                Param("@comments", comm), Param("@approved", approved), Param("@hours", hours), Param("@minutes", minutes), Param("@approvedBySuperior", approvedBySuperior));
        }

        public int AddEmployeeAbsences(string idEmp, string idAbsence)
        {
            // The link row. Its result is 1 or -1, through Result.
            return Result(InsertWithParameters("EmployeeAbsences", "idEmployeeAbsences", Param("@idEmployees", idEmp), Param("@idAbsences", idAbsence)));
        }

        public int UpdateAbsences(string idAbsence, DateTime start, DateTime end, int numbDays, string reason, string comm, bool approved, int hours, int minutes, bool approvedBySuperior)
        {
            // Rewrites every field of the absence. Its employee link is not changed.
            return UpdateWithParameters("Absences", "idAbsences", idAbsence, Param("@startDate", start), Param("@endDate", end), Param("@numberDays", numbDays), Param("@idReasons", Ref(reason)),
                Param("@comments", comm), Param("@approved", approved), Param("@hours", hours), Param("@minutes", minutes), Param("@approvedBySuperior", approvedBySuperior));
        }

        public int UpdateAbsencesApproved(string idAbsence, bool approved, string observations, string idReasons)
        {
            // The employee-level approval; updateAbsencesApprovedAdmin sets the superior's flag
            // instead. Both also replace the observations and the reason.
            return UpdateWithParameters("Absences", "idAbsences", idAbsence, Param("@approved", approved), Param("@observations", observations), Param("@idReasons", Ref(idReasons)));
        }

        public int updateAbsencesApprovedAdmin(string idAbsences, bool approvedBySuperior, string observations, string idReasons)
        {
            // Sets only the superior's flag, together with observations and reason. The
            // employee-level approved flag is left as it is.
            return UpdateWithParameters("Absences", "idAbsences", idAbsences, Param("@approvedBySuperior", approvedBySuperior), Param("@observations", observations), Param("@idReasons", Ref(idReasons)));
        }

        public int UpdateAbsencesReason(string idAbsence, string idReason)
        {
            // An empty or invalid reason id clears the reason. Queries then join a NULL reason,
            // and the reason columns come back empty.
            return UpdateWithParameters("Absences", "idAbsences", idAbsence, Param("@idReasons", Ref(idReason)));
        }

        public int DelAbsences(string idAbsences)
        {
            // Stamps only the absence. Its link rows stay live, but they no longer return it,
            // because AbsenceSelect also requires a live absence.
            return SoftDelete("Absences", "idAbsences", idAbsences);
        }

        public int DeleteAbsencesWithJustification(string idAbsences, string justification)
        {
            // The justification is stored in the same statement that removes the absence.
            return ExecuteScalarWithParameters("UPDATE Absences SET deletedAt = GETDATE(), justification = @justification WHERE idAbsences = @id", Param("@justification", justification), Param("@id", idAbsences));
        }

        public int DelEmployeeAbsences(string idEmployee, string idAbsences)
        {
            // Removes this employee's link only; the absence row itself stays live.
            return ExecuteScalarWithParameters("UPDATE EmployeeAbsences SET deletedAt = GETDATE() WHERE idEmployees = @idEmployee AND idAbsences = @idAbsences", Param("@idEmployee", idEmployee), Param("@idAbsences", idAbsences));
        }

        /// <summary>
        /// Removes the employee's absences that start on or after date (the absence rows and their links).
        /// </summary>
        public int DelAbsencesFromDate(string idEmployee, DateTime date)
        {
            // Finds the absences through live links, so it must run before
            // DelEmployeeAbsencesRelationFromDate. In the other order the links would already be
            // stamped and no absence would be removed. The date is cut to its day.
            return ExecuteScalarWithParameters("UPDATE Absences SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND startDate >= @date AND idAbsences IN (SELECT idAbsences FROM EmployeeAbsences WHERE deletedAt IS NULL AND idEmployees = @idEmployee)", Param("@date", date.Date), Param("@idEmployee", idEmployee));
        }

        public int DelEmployeeAbsencesRelationFromDate(string idEmployee, DateTime date)
        {
            // The subquery reads Absences without a deletedAt test, so it still finds absences
            // already removed by DelAbsencesFromDate.
            return ExecuteScalarWithParameters("UPDATE EmployeeAbsences SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @idEmployee AND idAbsences IN (SELECT idAbsences FROM Absences WHERE startDate >= @date)", Param("@date", date.Date), Param("@idEmployee", idEmployee));
        }

        public DataTable GetAbsence(string idAbsence)
        {
            // Returns one row per live link, so an absence linked to two employees gives two rows.
            return FirstTable(AbsencesWhere("AND a.idAbsences = @id", Param("@id", idAbsence)));
        }

        public DataSet GetEmployeeAbsences(string idEmployee)
        {
            // All live absences of the employee, approved or not, oldest first.
            return AbsencesWhere("AND ea.idEmployees = @id", Param("@id", idEmployee));
        }

        public DataSet GetEmployeeAbsencesApproved(string idEmployee)
        {
            // Only absences with approved = 1; NULL or 0 are left out.
            return AbsencesWhere("AND ea.idEmployees = @id AND a.approved = 1", Param("@id", idEmployee));
        }

        public DataSet getEmployeeAbsencesApprovedByListEmployees(string idEmployees)
        {
            var list = new List<SqlParameter>();
            // Approved absences of any of the listed employees, oldest first.
            return AbsencesWhere("AND a.approved = 1 AND ea.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray());
        }

        public DataSet GetEmployeeAbsencesApprovedByDate(string idEmployee, DateTime start, DateTime stop)
        {
            // The absence must start before the end of stop's day and end on or after start's
            // midnight. A one-day query for a day D therefore finds an absence from D 09:00 to D
            // 11:00, and also one that spans several days around D.
            return AbsencesWhere("AND ea.idEmployees = @id AND a.approved = 1 AND a.startDate <= @stop AND a.endDate >= @start", Param("@id", idEmployee), Param("@start", start.Date), Param("@stop", stop.Date.AddDays(1).AddSeconds(-1)));
        }

        public DataSet GetEmployeeAbsencesToApprove(string idEmployee)
        {
            // Only absences with approved = 0; a NULL approved is not listed.
            return AbsencesWhere("AND ea.idEmployees = @id AND a.approved = 0", Param("@id", idEmployee));
        }

        public DataTable GetAbsencesToApproveAdmin(string idEmployees)
        {
            var list = new List<SqlParameter>();
            // A NULL approvedBySuperior counts as not approved, unlike the employee flag tested
            // above.
            return FirstTable(AbsencesWhere("AND ISNULL(a.approvedBySuperior, 0) = 0 AND ea.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray()));
        }

        public DataTable GetAbsencesToApproveAdminByDate(string idEmployees, DateTime startTime, DateTime endTime)
        {
            var list = new List<SqlParameter> { Param("@start", startTime), Param("@end", endTime) };
            // The bounds are used as given, without widening the end to the end of its day.
            return FirstTable(AbsencesWhere("AND ISNULL(a.approvedBySuperior, 0) = 0 AND a.startDate <= @end AND a.endDate >= @start AND ea.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray()));
        }

        /// <summary>
        /// Absences of the employee covering the given day.
        /// </summary>
        public DataSet GetEmployeeAbsencesFromDate(string idEmployee, DateTime date)
        {
            // Casting both sides to date compares whole days, so any absence touching the day
            // matches, whatever its hours.
            return AbsencesWhere("AND ea.idEmployees = @id AND CAST(a.startDate AS date) <= @date AND CAST(a.endDate AS date) >= @date", Param("@id", idEmployee), Param("@date", date.Date));
        }

        /// <summary>
        /// Absences touching [startDate, endDate] (or the day date when the period is empty; an end
        /// at midnight, a day picked without its hours, takes that whole day); approved keeps only
        /// approved ones unless all is set. isento (an exempt schedule) does not change which
        /// absences there are.
        /// </summary>
        public DataSet GetEmployeeAbsencesFromDate(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento, bool all, bool approved)
        {
            // With no period given, the day of date becomes the period, from 00:00 to 23:59:59.
            if (startDate == DateTime.MinValue) { startDate = date.Date; endDate = date.Date.AddDays(1).AddSeconds(-1); }
            // For example, an endDate of D 00:00 becomes D 23:59:59, while an end of D 00:00:01 is
            // left as it is.
            if (endDate == endDate.Date) endDate = endDate.AddDays(1).AddSeconds(-1);
            var filter = "AND ea.idEmployees = @id AND a.startDate <= @end AND a.endDate >= @start";
            // all overrides approved: only all false together with approved true adds the approval
            // filter.
            if (!all && approved)
            {
                filter += " AND a.approved = 1";
            }
            return AbsencesWhere(filter, Param("@id", idEmployee), Param("@start", startDate), Param("@end", endDate));
        }

        /// <summary>
        /// option 0: all, 1: approved, 2: to approve.
        /// </summary>
        public DataSet GetEmployeeAbsencesFromDateWithOptions(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, int option)
        {
            // Unlike the overload above, an end at midnight is not widened here.
            if (startDate == DateTime.MinValue) { startDate = date.Date; endDate = date.Date.AddDays(1).AddSeconds(-1); }
            // Any option other than 1 or 2 behaves as 0, so no approval filter is added.
            var filter = "AND ea.idEmployees = @id AND a.startDate <= @end AND a.endDate >= @start" + (option == 1 ? " AND a.approved = 1" : option == 2 ? " AND a.approved = 0" : "");
            return AbsencesWhere(filter, Param("@id", idEmployee), Param("@start", startDate), Param("@end", endDate));
        }

        public DataTable GetEmployeeAbsencesToRemove(string idEmployee, DateTime startDate, DateTime endDate, DateTime date, bool isento)
        {
            // Both all and approved are false, so approved and pending absences are both returned.
            return FirstTable(GetEmployeeAbsencesFromDate(idEmployee, startDate, endDate, date, isento, false, false));
        }

        public DataTable GetEmployeeAbsencesYear(string idEmployee, int year)
        {
            // An absence counts for a year when its start or its end falls in that year. One from
            // late December to early January appears in both years; one that spans a whole year in
            // between appears in neither.
            return FirstTable(AbsencesWhere("AND ea.idEmployees = @id AND (YEAR(a.startDate) = @year OR YEAR(a.endDate) = @year)", Param("@id", idEmployee), Param("@year", year)));
        }

        public DataSet GetEmployeeMonthAbsences(string idEmployee, int year, int month, string opeartion)
        {
            // month must be 1 to 12, or new DateTime throws ArgumentOutOfRangeException. The end
            // is the first moment of the next month and is compared with <, so month 12 runs up to
            // the start of the next year, exclusive.
            var start = new DateTime(year, month, 1);
            return AbsencesWhere("AND ea.idEmployees = @id AND a.startDate < @end AND a.endDate >= @start", Param("@id", idEmployee), Param("@start", start), Param("@end", start.AddMonths(1)));
        }

        private DataSet PeriodAbsences(string idEmployee, DateTime startDate, DateTime endDate, string extra, params SqlParameter[] more)
        {
            // Shared by the GetEmployeeDatePeriodAbsences family. The start is cut to midnight and
            // the end is widened to 23:59:59 of its day. extra is empty or begins with AND, and
            // more carries any parameters that extra refers to.
            var ps = new List<SqlParameter> { Param("@id", idEmployee), Param("@start", startDate.Date), Param("@end", endDate.Date.AddDays(1).AddSeconds(-1)) };
            ps.AddRange(more);
            return AbsencesWhere("AND ea.idEmployees = @id AND a.startDate <= @end AND a.endDate >= @start " + extra, ps.ToArray());
        }

        public DataSet GetEmployeeDatePeriodAbsences(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Approved absences that overlap the widened period.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND a.approved = 1");
        }

        public DataSet GetEmployeeDatePeriodAbsencesAll(string idEmployee, DateTime startDate, DateTime endDate, bool onlyToExport)
        {
            // onlyToExport true keeps approved absences only; false returns pending ones too.
            return PeriodAbsences(idEmployee, startDate, endDate, onlyToExport ? "AND a.approved = 1" : "");
        }

        public DataSet GetEmployeeDatePeriodAbsencesAbsenteeism(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Approved absences whose reason counts for absenteeism. A NULL flag counts as no.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND a.approved = 1 AND ISNULL(r.countAbsenteeism, 0) = 1");
        }

        public DataSet GetEmployeeDatePeriodAbsencesByReason(string idEmployee, DateTime startDate, DateTime endDate, string idReason)
        {
            // Only the given reason, whether approved or not.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND a.idReasons = @idReason", Param("@idReason", idReason));
        }

        public DataSet GetEmployeeDatePeriodAbsencesToApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Pending absences only: approved = 0.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND a.approved = 0");
        }

        public DataSet GetEmployeeDatePeriodAbsencesUnjustified(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Reasons with justifiedAbsences NULL or 0 count as unjustified. An absence with no
            // reason joins a NULL reason and is listed as well.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND ISNULL(r.justifiedAbsences, 0) = 0");
        }

        public DataSet GetEmployeeDatePeriodAbsencesWithInclude(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Runs the same query as GetEmployeeDatePeriodAbsences.
            return PeriodAbsences(idEmployee, startDate, endDate, "AND a.approved = 1");
        }

        public DataSet GetEmployeeDatePeriodAbsencesWithIncludeAndNotApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // No approval filter, so pending absences are included.
            return PeriodAbsences(idEmployee, startDate, endDate, "");
        }

        public DataSet GetAllAbsencesWDetailsDates(DateTime startDate, DateTime endDate)
        {
            // department: the department's name, as FormConsultAbsences' Excel export reads it.
            var sql = AbsenceSelect.Replace(" FROM Absences AS a ", ", dp.name AS department FROM Absences AS a ");
            // The bounds are used as given, so an end at midnight stops at the start of that day.
            return GetFromDBWithParameters(sql + "AND a.startDate <= @end AND a.endDate >= @start ORDER BY a.startDate", Param("@start", startDate), Param("@end", endDate));
        }

        public DataSet GetAllAbsencesWDetailsYear(string year)
        {
            // year arrives as text and is converted with Convert.ToInt32, which throws
            // FormatException for non-numeric text.
            return AbsencesWhere("AND (YEAR(a.startDate) = @year OR YEAR(a.endDate) = @year)", Param("@year", Convert.ToInt32(year)));
        }

        public DataSet GetAllAbsencesWDetailsYearWithDepartments(string year, string deps)
        {
            var list = new List<SqlParameter> { Param("@year", Convert.ToInt32(year)) };
            // Uses the employee's current department, not the department he had when the absence
            // happened.
            return AbsencesWhere("AND (YEAR(a.startDate) = @year OR YEAR(a.endDate) = @year) AND e.idDepartment IN " + InList(deps, "d", list), list.ToArray());
        }

        public DataTable GetAllEmployeesAbsences(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // onlyApproved false also returns pending absences.
            return FirstTable(AbsencesWhere("AND a.startDate <= @end AND a.endDate >= @start" + (onlyApproved ? " AND a.approved = 1" : "") + " AND ea.idEmployees IN " + InList(listIdEmployees, "e", list), list.ToArray()));
        }

        public DataTable GetEmployeesAbsencesByList(string listEmployees, DateTime startDate, DateTime endDate, bool onlyToExport)
        {
            // onlyToExport is passed on as onlyApproved.
            return GetAllEmployeesAbsences(listEmployees, startDate, endDate, onlyToExport);
        }

        /// <summary>
        /// filterOption 0: all, 1: approved, 2: to approve.
        /// </summary>
        public DataTable GetEmployeesDatePeriodAbsencesByReasons(string listIdEmplyees, DateTime startDate, DateTime endDate, string listIdReasons, int filterOption)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            var filter = "AND a.startDate <= @end AND a.endDate >= @start AND ea.idEmployees IN " + InList(listIdEmplyees, "e", list);
            // An empty reason list means every reason.
            if (!string.IsNullOrEmpty(listIdReasons)) filter += " AND a.idReasons IN " + InList(listIdReasons, "r", list);
            filter += filterOption == 1 ? " AND a.approved = 1" : filterOption == 2 ? " AND a.approved = 0" : "";
            // filterOption follows the same 0, 1, 2 rule, and any other value means no approval
            // filter.
            return FirstTable(AbsencesWhere(filter, list.ToArray()));
        }

        public DataSet GetEmployeesOnAbsencesFromDate(DateTime date, string idUser)
        {
            // The employee first: the day's information (Core.LoadDayInformation) reads column 0.
            var sql = UserFilter("SELECT ea.idEmployees AS idEmployeeOfDay, " + AbsenceSelect.Substring("SELECT ".Length) + "AND a.approved = 1 AND CAST(a.startDate AS date) <= @date AND CAST(a.endDate AS date) >= @date", idUser, "e");
            // @date is the only parameter, because UserFilter writes its values into the text.
            // Only approved absences covering the day are listed, by employee name.
            return GetFromDBWithParameters(sql + " ORDER BY e.name", Param("@date", date.Date));
        }

        /// <summary>
        /// Absences whose reason discounts from vacations, in the month (or, NextYear, in the
        /// year after).
        /// </summary>
        public DataSet GetEmployeeAbsencesDiscountVacations(string idEmployee, int year, int month)
        {
            // Filters on the start year only. An absence that starts in one year and ends in the
            // next counts for the first year.
            return AbsencesWhere("AND ea.idEmployees = @id AND a.approved = 1 AND ISNULL(r.discountFromVacations, 0) = 1 AND YEAR(a.startDate) = @year", Param("@id", idEmployee), Param("@year", year));
        }

        public DataSet GetEmployeeAbsencesDiscountVacationsNextYear(string idEmployee, int year, int month)
        {
            // Moves the year on by one and asks the same question.
            return GetEmployeeAbsencesDiscountVacations(idEmployee, year + 1, month);
        }

        public DataSet GetEmployeeAbsencesShowInVacations(string idEmployee, int year, int month)
        {
            // Pending absences are included here, unlike the discount query above.
            return AbsencesWhere("AND ea.idEmployees = @id AND ISNULL(r.showInVacations, 0) = 1 AND YEAR(a.startDate) = @year", Param("@id", idEmployee), Param("@year", year));
        }

        public DataTable GetListEmployeeAbsencesShowInVacations(string listEmployees, int year, int month)
        {
            var list = new List<SqlParameter> { Param("@year", year) };
            // The same start-year rule, for several employees at once.
            return FirstTable(AbsencesWhere("AND ISNULL(r.showInVacations, 0) = 1 AND YEAR(a.startDate) = @year AND ea.idEmployees IN " + InList(listEmployees, "e", list), list.ToArray()));
        }

        public DataTable GetAbsencesEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            // Pairs each contingent value period covering the date with each absence covering the
            // same date, so one value period and two absences give two rows.
            return Select("SELECT ecv.*, a.idAbsences, a.startDate AS absenceStartDate, a.endDate AS absenceEndDate FROM EmployeesContingentValues AS ecv INNER JOIN EmployeeAbsences AS ea ON ea.idEmployees = ecv.idEmployees AND ea.deletedAt IS NULL INNER JOIN Absences AS a ON a.idAbsences = ea.idAbsences AND a.deletedAt IS NULL WHERE ecv.deletedAt IS NULL AND ecv.idEmployees = @id AND ecv.startDate <= @date AND ecv.endDate >= @date AND CAST(a.startDate AS date) <= @date AND CAST(a.endDate AS date) >= @date",
                Param("@id", idEmployee), Param("@date", date.Date));
        }

        public int saveJustificationToDatabase(string fileName, byte[] binFile, string idEmp, string idAbsence)
        {
            // Stores the file's bytes in the row together with its name. Several justifications
            // can belong to one absence.
            return Result(InsertWithParameters("AbsencesJustification", "idAbsencesJustification", Param("@fileName", fileName), Param("@file", binFile), Param("@idEmployees", idEmp), Param("@idAbsences", idAbsence)));
        }

        public DataTable getJustificationFromDatabase(string idAbsences)
        {
            // Live justifications of the absence, with their bytes.
            return Select("SELECT * FROM AbsencesJustification WHERE deletedAt IS NULL AND idAbsences = @id", Param("@id", idAbsences));
        }

        public DataTable getJustificationFromDatabaseById(string idAbsencesJustification)
        {
            // No deletedAt test, so a removed justification can still be read by its id.
            return Select("SELECT * FROM AbsencesJustification WHERE idAbsencesJustification = @id", Param("@id", idAbsencesJustification));
        }

        public DataTable getJustificationNameFromDatabase(string idAbsences)
        {
            // Renames fileName and file to the names the caller reads. [file] is bracketed so it
            // is read as a column name.
            return Select("SELECT idAbsencesJustification, idEmployees, idAbsences, fileName AS justificationName, [file] AS justificationBytes FROM AbsencesJustification WHERE deletedAt IS NULL AND idAbsences = @id", Param("@id", idAbsences));
        }

        public int deleteJustificationFromDatabase(string idAbsencesJustification)
        {
            // Stamps the justification row; the file bytes stay in the table.
            return SoftDelete("AbsencesJustification", "idAbsencesJustification", idAbsencesJustification);
        }

        #endregion

        #region Employees Vacations

        /// <summary>
        /// Ends inside WHERE, so VacationsWhere and the day lists append AND clauses. Vacations
        /// appear only through a live EmployeeVacations link, and idEmployees is repeated as
        /// idEmployee.
        /// </summary>
        private const string VacationSelect = "SELECT v.*, ev.idEmployees, ev.idEmployees AS idEmployee, vt.name AS nameType, e.name, e.name AS emplName, e.number, e.idDepartment, e.rhEmployeeNumber, e.companyNumber, e.numberProfessionalSituation FROM Vacations AS v INNER JOIN EmployeeVacations AS ev ON ev.idVacations = v.idVacations AND ev.deletedAt IS NULL INNER JOIN Employees AS e ON e.idEmployees = ev.idEmployees LEFT JOIN VacationsType AS vt ON vt.idVacationsType = v.idVacationsType WHERE v.deletedAt IS NULL ";

        private DataSet VacationsWhere(string filter, params SqlParameter[] parameters)
        {
            // filter must begin with AND; results are ordered by start date.
            return GetFromDBWithParameters(VacationSelect + filter + " ORDER BY v.startDate", parameters);
        }

        public string AddVacation(DateTime start, DateTime end, double numbDays, string comm, bool approved, string vacationsType, bool approvedBySuperior)
        {
            // numbDays is a double, so half days can be stored. As with absences, the employee
            // link is a separate AddEmployeeVacations call that uses the returned id.
            return InsertWithParameters("Vacations", "idVacations", Param("@startDate", start), Param("@endDate", end), Param("@numberDays", numbDays), Param("@comments", comm),
                Param("@approved", approved), Param("@idVacationsType", Ref(vacationsType)), Param("@approvedBySuperior", approvedBySuperior));
        }

        public int AddEmployeeVacations(string idEmp, string idVacations)
        {
            // The link row; 1 or -1 through Result.
            return Result(InsertWithParameters("EmployeeVacations", "idEmployeeVacations", Param("@idEmployees", idEmp), Param("@idVacations", idVacations)));
        }

        public int UpdateVacations(string idVacations, DateTime start, DateTime end, double numbDays, string comm, bool approved, string idTypeVac)
        {
            // approvedBySuperior is not touched by this update.
            return UpdateWithParameters("Vacations", "idVacations", idVacations, Param("@startDate", start), Param("@endDate", end), Param("@numberDays", numbDays), Param("@comments", comm),
                Param("@approved", approved), Param("@idVacationsType", Ref(idTypeVac)));
        }

        public int UpdateVacationsApproved(string idVacations, string observations, bool approved)
        {
            // The employee-level approval; updateVacationsApprovedAdmin keeps the superior's flag
            // separate.
            return UpdateWithParameters("Vacations", "idVacations", idVacations, Param("@observations", observations), Param("@approved", approved));
        }

        public int updateVacationsApprovedAdmin(string idVacations, string observations, bool approvedBySuperior)
        {
            return UpdateWithParameters("Vacations", "idVacations", idVacations, Param("@observations", observations), Param("@approvedBySuperior", approvedBySuperior));
        }

        public int updateVacationsUpdatedAt(string idVacations)
        {
            // Touches only the timestamp, which GetEmployeeAllVacationsYearByUpdatedAt compares
            // against.
            return ExecuteScalarWithParameters("UPDATE Vacations SET updatedAt = GETDATE() WHERE idVacations = @id", Param("@id", idVacations));
        }

        public int DelEmployeeVacations(string idEmployee, string idVacations)
        {
            // Removes this employee's link only; the vacation row stays live.
            return ExecuteScalarWithParameters("UPDATE EmployeeVacations SET deletedAt = GETDATE() WHERE idEmployees = @idEmployee AND idVacations = @idVacations", Param("@idEmployee", idEmployee), Param("@idVacations", idVacations));
        }

        public int DelVacations(string idVacations)
        {
            // Stamps the vacation; links stay live but no longer return it.
            return SoftDelete("Vacations", "idVacations", idVacations);
        }

        public int DeleteVacationsWithJustification(string idVacations, string justification)
        {
            // The justification is stored in the same statement that removes the vacation.
            return ExecuteScalarWithParameters("UPDATE Vacations SET deletedAt = GETDATE(), justification = @justification WHERE idVacations = @id", Param("@justification", justification), Param("@id", idVacations));
        }

        /// <summary>
        /// Approves (or not) all the employee's vacations of the year; approvVacsByAdmin also sets
        /// the administrator's approval.
        /// </summary>
        public int approvVacs(string idEmployee, int year, bool approved)
        {
            // Applies to every live vacation of the employee that starts in the year, whatever its
            // current state, and refreshes updatedAt on each one.
            return ExecuteScalarWithParameters("UPDATE Vacations SET approved = @approved, updatedAt = GETDATE() WHERE deletedAt IS NULL AND YEAR(startDate) = @year AND idVacations IN (SELECT idVacations FROM EmployeeVacations WHERE deletedAt IS NULL AND idEmployees = @id)",
                Param("@approved", approved), Param("@year", year), Param("@id", idEmployee));
        }

        public int approvVacsByAdmin(string idEmployee, int year, bool approved, bool appByAdmin)
        {
            // As approvVacs, and also writes the superior's flag in the same statement.
            return ExecuteScalarWithParameters("UPDATE Vacations SET approved = @approved, approvedBySuperior = @appByAdmin, updatedAt = GETDATE() WHERE deletedAt IS NULL AND YEAR(startDate) = @year AND idVacations IN (SELECT idVacations FROM EmployeeVacations WHERE deletedAt IS NULL AND idEmployees = @id)",
                Param("@approved", approved), Param("@appByAdmin", appByAdmin), Param("@year", year), Param("@id", idEmployee));
        }

        public DataSet GetEmployeeVacations(string idEmployee, bool all)
        {
            // Without all, only vacations starting from last year on, by the server's clock: in
            // year Y, those starting in Y-1 and later.
            return VacationsWhere("AND ev.idEmployees = @id" + (all ? "" : " AND YEAR(v.startDate) >= YEAR(GETDATE()) - 1"), Param("@id", idEmployee));
        }

        public DataTable GetEmployeeAllVacations(string idEmployee)
        {
            // Every live vacation of the employee, oldest first.
            return FirstTable(VacationsWhere("AND ev.idEmployees = @id", Param("@id", idEmployee)));
        }

        public DataTable GetEmployeeAllVacationsYear(string idEmployee, int year)
        {
            // Chosen by start year, so a vacation crossing the new year counts for the year it
            // starts in.
            return FirstTable(VacationsWhere("AND ev.idEmployees = @id AND YEAR(v.startDate) = @year", Param("@id", idEmployee), Param("@year", year)));
        }

        public DataTable GetEmployeeAllVacationsYearByUpdatedAt(string idEmployee, int year, DateTime updatedAt)
        {
            // A row that was never updated is judged by createdAt. Rows changed at or after the
            // given moment are left out.
            return FirstTable(VacationsWhere("AND ev.idEmployees = @id AND YEAR(v.startDate) = @year AND ISNULL(v.updatedAt, v.createdAt) < @updatedAt", Param("@id", idEmployee), Param("@year", year), Param("@updatedAt", updatedAt)));
        }

        private DataSet PeriodVacations(string idEmployee, DateTime start, DateTime stop, string extra)
        {
            // The shared convention: the start is cut to midnight, the stop is widened to 23:59:59
            // of its day, and the test is an overlap. extra is empty or starts with AND.
            return VacationsWhere("AND ev.idEmployees = @id AND v.startDate <= @stop AND v.endDate >= @start " + extra, Param("@id", idEmployee), Param("@start", start.Date), Param("@stop", stop.Date.AddDays(1).AddSeconds(-1)));
        }

        public DataSet getEmployeeVacationsByPeriod(string idEmployee, DateTime start, DateTime stop, string idUser = null)
        {
            // Every state, approved or not.
            return PeriodVacations(idEmployee, start, stop, "");
        }

        public DataSet getEmployeeVacationsByPeriodToApprove(string idEmployee, DateTime start, DateTime stop)
        {
            // Pending only: approved = 0.
            return PeriodVacations(idEmployee, start, stop, "AND v.approved = 0");
        }

        public DataSet getEmployeeVacationsByPeriodToPrimavera(string idEmployee, DateTime start, DateTime stop)
        {
            // Approved only.
            return PeriodVacations(idEmployee, start, stop, "AND v.approved = 1");
        }

        public DataTable getEmployeeVacationsByPeriodAndListEmployees(string listEmployees, DateTime start, DateTime stop)
        {
            // The same day widening as PeriodVacations, for a list of employees.
            var list = new List<SqlParameter> { Param("@start", start.Date), Param("@stop", stop.Date.AddDays(1).AddSeconds(-1)) };
            return FirstTable(VacationsWhere("AND v.startDate <= @stop AND v.endDate >= @start AND ev.idEmployees IN " + InList(listEmployees, "e", list), list.ToArray()));
        }

        public DataTable GetAllEmployeesVacations(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            // Delegates with the same widening of the end day.
            return getEmployeeVacationsByPeriodAndListEmployees(listIdEmployees, startDate, endDate);
        }

        public DataSet GetEmployeeMonthVacations(string idEmployee, int year, int month)
        {
            var start = new DateTime(year, month, 1);
            // From the 1st to the last day of the month; PeriodVacations then widens the last day
            // to 23:59:59. Month 4 gives the 1st to the 30th.
            return PeriodVacations(idEmployee, start, start.AddMonths(1).AddDays(-1), "AND v.approved = 1");
        }

        public DataSet GetEmployeeAllMonthVacations(string idEmployee, int year, int month, bool onlyApproved)
        {
            var start = new DateTime(year, month, 1);
            // onlyApproved false includes pending vacations of the month.
            return PeriodVacations(idEmployee, start, start.AddMonths(1).AddDays(-1), onlyApproved ? "AND v.approved = 1" : "");
        }

        public DataTable GetEmployeeVacationFromDate(string idEmployee, DateTime date)
        {
            // The same day as both bounds, so this finds any approved vacation covering that day.
            return FirstTable(PeriodVacations(idEmployee, date, date, "AND v.approved = 1"));
        }

        public DataSet GetEmployeeVacationFromDate(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // The range version of the approved lookup.
            return PeriodVacations(idEmployee, startDate, endDate, "AND v.approved = 1");
        }

        public DataSet GetEmployeeVacationFromDateWithNotApproved(string idEmployee, DateTime date)
        {
            // Includes vacations not yet approved.
            return PeriodVacations(idEmployee, date, date, "");
        }

        public DataSet GetEmployeeDatePeriodVacations(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Meta4 (JoinVacationsPeriodes) adds its spans by position: idEmployees, idVacations, startDate, endDate, observations, number, emplName,
            // depName, the day count, old; the other callers read the columns after them.
            return GetFromDBWithParameters("SELECT ev.idEmployees, v.idVacations, v.startDate, v.endDate, v.observations, e.number, e.name AS emplName, d.name AS depName, v.numberDays, v.old, v.comments, e.idDepartment, e.rhEmployeeNumber " +
                "FROM Vacations AS v INNER JOIN EmployeeVacations AS ev ON ev.idVacations = v.idVacations AND ev.deletedAt IS NULL INNER JOIN Employees AS e ON e.idEmployees = ev.idEmployees LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment " +
                "WHERE v.deletedAt IS NULL AND v.approved = 1 AND ev.idEmployees = @id AND v.startDate <= @stop AND v.endDate >= @start ORDER BY v.startDate",
                Param("@id", idEmployee), Param("@start", startDate.Date), Param("@stop", endDate.Date.AddDays(1).AddSeconds(-1)));
        }

        public DataSet GetVacationsApproved(string idVacations)
        {
            // The vacation by its id, one row per live link, whatever its approval state.
            return VacationsWhere("AND v.idVacations = @id", Param("@id", idVacations));
        }

        public DataTable GetVacationsType(string idVacations)
        {
            // The vacation's type; empty when the vacation has no type.
            return Select("SELECT vt.* FROM Vacations AS v INNER JOIN VacationsType AS vt ON vt.idVacationsType = v.idVacationsType WHERE v.idVacations = @id", Param("@id", idVacations));
        }

        public DataSet GetEmployeesOnVacationsFromDate(DateTime date, string idUser)
        {
            // The employee first: the day's information (Core.LoadDayInformation) reads column 0.
            var sql = UserFilter("SELECT ev.idEmployees AS idEmployeeOfDay, " + VacationSelect.Substring("SELECT ".Length) + "AND v.approved = 1 AND CAST(v.startDate AS date) <= @date AND CAST(v.endDate AS date) >= @date", idUser, "e");
            // Approved vacations covering the day, limited to the employees the user may see,
            // ordered by name.
            return GetFromDBWithParameters(sql + " ORDER BY e.name", Param("@date", date.Date));
        }

        public DataTable GetAllVacationsYear(string year)
        {
            // The year text is converted first, and the conversion throws on non-numeric text.
            return FirstTable(VacationsWhere("AND YEAR(v.startDate) = @year", Param("@year", Convert.ToInt32(year))));
        }

        public DataTable GetAllVacationsYearByDepartment(int year, string idDepartment)
        {
            // Uses the employee's current department.
            return FirstTable(VacationsWhere("AND YEAR(v.startDate) = @year AND e.idDepartment = @idDepartment", Param("@year", year), Param("@idDepartment", idDepartment)));
        }

        public DataTable GetVacationsByDepartment(string idDepartment, DateTime startDate, DateTime endDate)
        {
            // The bounds are used as given, with no day widening.
            return FirstTable(VacationsWhere("AND e.idDepartment = @idDepartment AND v.startDate <= @end AND v.endDate >= @start", Param("@idDepartment", idDepartment), Param("@start", startDate), Param("@end", endDate)));
        }

        public DataTable GetVacationsToApproveAdmin(string idEmployees)
        {
            var list = new List<SqlParameter>();
            // A NULL approvedBySuperior counts as not yet approved by the superior.
            return FirstTable(VacationsWhere("AND ISNULL(v.approvedBySuperior, 0) = 0 AND ev.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray()));
        }

        public DataTable GetVacationsToApproveAdminByDate(string idEmployees, DateTime date)
        {
            var list = new List<SqlParameter> { Param("@date", date.Date) };
            // Vacations still running or still to come on date that lack the superior's approval.
            return FirstTable(VacationsWhere("AND ISNULL(v.approvedBySuperior, 0) = 0 AND v.endDate >= @date AND ev.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray()));
        }

        public DataSet GetEmployeesVacationsOverall(string listIdEmployees, int year)
        {
            var list = new List<SqlParameter> { Param("@year", year) };
            // The LEFT JOIN keeps employees without a resume row for the year, with total, used
            // and older NULL. usedDays sums the approved vacation days starting in the year and is
            // 0 when there are none.
            return GetFromDBWithParameters("SELECT e.idEmployees, e.number, e.name, vr.total, vr.used, vr.older, (SELECT ISNULL(SUM(v.numberDays), 0) FROM Vacations AS v INNER JOIN EmployeeVacations AS ev ON ev.idVacations = v.idVacations AND ev.deletedAt IS NULL WHERE v.deletedAt IS NULL AND v.approved = 1 AND ev.idEmployees = e.idEmployees AND YEAR(v.startDate) = @year) AS usedDays FROM Employees AS e LEFT JOIN VacationsResume AS vr ON vr.idEmployees = e.idEmployees AND vr.year = @year AND vr.deletedAt IS NULL WHERE e.idEmployees IN " + InList(listIdEmployees, "e", list) + " ORDER BY e.name", list.ToArray());
        }

        public DataSet GetOlderVacationsToApprove(string idEmployees, int year)
        {
            var list = new List<SqlParameter> { Param("@year", year) };
            // Resume rows with carried-over days not yet approved: older above 0 and olderApproved
            // NULL or 0.
            return GetFromDBWithParameters("SELECT vr.*, vr.idEmployees AS idEmployee, e.name, e.number, d.name AS depName FROM VacationsResume AS vr INNER JOIN Employees AS e ON e.idEmployees = vr.idEmployees LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE vr.deletedAt IS NULL AND vr.year = @year AND vr.older > 0 AND ISNULL(vr.olderApproved, 0) = 0 AND vr.idEmployees IN " + InList(idEmployees, "e", list), list.ToArray());
        }

        public String AddEmployeesNotAllowVacations(String idEmployees, DateTime startDate, DateTime endDate)
        {
            // A period during which the employee may not take vacations.
            return InsertWithParameters("EmployeesNotAllowVacations", "idEmployeesNotAllowVacations", Param("@idEmployees", idEmployees), Param("@startDate", startDate), Param("@endDate", endDate));
        }

        public DataTable GetEmployeesNotAllowVacations(string idEmployees)
        {
            // Live blocked periods, oldest first.
            return Select("SELECT * FROM EmployeesNotAllowVacations WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY startDate", Param("@id", idEmployees));
        }

        public int DeleteEmployeesNotAllowVacations(String idEmployeesNotAllowVacations)
        {
            // Stamps one blocked period.
            return SoftDelete("EmployeesNotAllowVacations", "idEmployeesNotAllowVacations", idEmployeesNotAllowVacations);
        }

        #endregion

        #region Employees Vacations Resume

        public DataSet GetEmployeeAllVacationsResume(string idEmployee)
        {
            // All live years, oldest first.
            return GetFromDBWithParameters("SELECT * FROM VacationsResume WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY year", Param("@id", idEmployee));
        }

        public DataSet GetEmployeeYearVacationsResume(string idEmployee, int year)
        {
            // Normally one live row per year; nothing here prevents more.
            return GetFromDBWithParameters("SELECT * FROM VacationsResume WHERE deletedAt IS NULL AND idEmployees = @id AND year = @year", Param("@id", idEmployee), Param("@year", year));
        }

        public DataSet GetEmployeeYearVacationsResumeSAP(string idEmployee, int year)
        {
            // Adds the employee's join date and HR number to the year's resume.
            return GetFromDBWithParameters("SELECT vr.*, e.joinDate, e.rhEmployeeNumber FROM VacationsResume AS vr INNER JOIN Employees AS e ON e.idEmployees = vr.idEmployees WHERE vr.deletedAt IS NULL AND vr.idEmployees = @id AND vr.year = @year", Param("@id", idEmployee), Param("@year", year));
        }

        public DataTable GetEmployeeVacationsResumeYear(string idEmployee, int year)
        {
            // The first table of the same query, or null.
            return FirstTable(GetEmployeeYearVacationsResume(idEmployee, year));
        }

        public string AddVacationsResume(string idEmployee, int year, double total, double used, double older, string code, string notes, bool olderApproved)
        {
            // No check is made for an existing row of the same employee and year.
            return InsertWithParameters("VacationsResume", "idVacationsResume", Param("@idEmployees", idEmployee), Param("@year", year), Param("@total", total), Param("@used", used),
                Param("@older", older), Param("@code", code), Param("@notes", notes), Param("@olderApproved", olderApproved));
        }

        public int UpdateVacationsResume(string idVacationsResume, string idEmployee, int year, double total, double used, double older, string code, string notes)
        {
            // Also rewrites idEmployees and year, so a resume can be moved to another employee or
            // year.
            return UpdateWithParameters("VacationsResume", "idVacationsResume", idVacationsResume, Param("@idEmployees", idEmployee), Param("@year", year), Param("@total", total),
                Param("@used", used), Param("@older", older), Param("@code", code), Param("@notes", notes));
        }

        public int UpdateVacationsResumeManualyClassified(string idVacationsResume, bool manualyClassified)
        {
            // A single flag on the resume row.
            return UpdateWithParameters("VacationsResume", "idVacationsResume", idVacationsResume, Param("@manualyClassified", manualyClassified));
        }

        public int UpdateVacationsResumeOlderApproved(string idVacationsResume, bool olderApproved)
        {
            // Sets the flag that GetOlderVacationsToApprove tests.
            return UpdateWithParameters("VacationsResume", "idVacationsResume", idVacationsResume, Param("@olderApproved", olderApproved));
        }

        public int deleteVacationsResume(string idVacationsResume)
        {
            // Stamps the resume row.
            return SoftDelete("VacationsResume", "idVacationsResume", idVacationsResume);
        }

        #endregion

        #region Employees Biometric

        public string AddFingerPrint(int index, string template, bool active, int password, string idFingerPrintType, byte[] templateBytes)
        {
            // The template is stored both as text and as bytes. AddEmployeeFingerPrint then links
            // it to the employee, using the returned id.
            return InsertWithParameters("FingerPrint", "idFingerPrint", Param("@index", index), Param("@template", template), Param("@active", active), Param("@password", password),
                Param("@idFingerPrintType", Ref(idFingerPrintType)), Param("@templateBytes", templateBytes));
        }

        public int AddEmployeeFingerPrint(string idEmployee, string idFingerPrint)
        {
            // The link row; 1 or -1 through Result.
            return Result(InsertWithParameters("EmployeeFingerPrint", "idEmployeeFingerPrint", Param("@idEmployees", idEmployee), Param("@idFingerPrint", idFingerPrint)));
        }

        public int UpdateFingerPrint(string idFingerPrint, int index, string template, bool active, int password, byte[] templateBytes)
        {
            // The type of finger template is not part of this update.
            return UpdateWithParameters("FingerPrint", "idFingerPrint", idFingerPrint, Param("@index", index), Param("@template", template), Param("@active", active), Param("@password", password), Param("@templateBytes", templateBytes));
        }

        public int DelFingerPrint(string idFingerPrint)
        {
            // Stamps the template; its link stays live.
            return SoftDelete("FingerPrint", "idFingerPrint", idFingerPrint);
        }

        public int DelEmployeeFingerPrint(string idEmployee, string idFingerPrint)
        {
            // Removes the link only; the FingerPrint row stays live.
            return ExecuteScalarWithParameters("UPDATE EmployeeFingerPrint SET deletedAt = GETDATE() WHERE idEmployees = @idEmployee AND idFingerPrint = @idFingerPrint", Param("@idEmployee", idEmployee), Param("@idFingerPrint", idFingerPrint));
        }

        public int DeleteEmployeeFingerPrintAll(string idEmployee)
        {
            // Templates first, links second: this statement finds the templates through live
            // links, so running it after the next one would remove no templates.
            ExecuteScalarWithParameters("UPDATE FingerPrint SET deletedAt = GETDATE() WHERE idFingerPrint IN (SELECT idFingerPrint FROM EmployeeFingerPrint WHERE deletedAt IS NULL AND idEmployees = @id)", Param("@id", idEmployee));
            // The method returns the result of this second statement only.
            return ExecuteScalarWithParameters("UPDATE EmployeeFingerPrint SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public DataSet GetEmployeeFingerPrint(string idEmployee)
        {
            // [index] is bracketed because INDEX is a reserved word in SQL Server.
            return GetFromDBWithParameters("SELECT f.*, ef.idEmployees FROM FingerPrint AS f INNER JOIN EmployeeFingerPrint AS ef ON ef.idFingerPrint = f.idFingerPrint AND ef.deletedAt IS NULL WHERE f.deletedAt IS NULL AND ef.idEmployees = @id ORDER BY f.[index]", Param("@id", idEmployee));
        }

        public DataSet GetFingerPrint(string idFingerPrint)
        {
            // No deletedAt test.
            return GetFromDBWithParameters("SELECT * FROM FingerPrint WHERE idFingerPrint = @id", Param("@id", idFingerPrint));
        }

        public DataSet GetAllFingerPrints()
        {
            // Only employees not removed, disabled ones included, ordered by number and then
            // finger index.
            return GetFromDBWithParameters("SELECT f.*, ef.idEmployees, e.number, e.name FROM FingerPrint AS f INNER JOIN EmployeeFingerPrint AS ef ON ef.idFingerPrint = f.idFingerPrint AND ef.deletedAt IS NULL INNER JOIN Employees AS e ON e.idEmployees = ef.idEmployees WHERE f.deletedAt IS NULL AND e.deletedAt IS NULL ORDER BY e.number, f.[index]");
        }

        public DataSet GetRelationShipEmployeesFingerprints(string idEmployee)
        {
            // The link rows alone, without templates.
            return GetFromDBWithParameters("SELECT * FROM EmployeeFingerPrint WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public string AddFace(int index, string template, bool active, byte[] templateBytes, int numOfTemplate, int flag, int imageLen, byte[] imageData)
        {
            // Besides the template, the image data and its length are stored as sent.
            return InsertWithParameters("Face", "idFace", Param("@index", index), Param("@template", template), Param("@active", active), Param("@templateBytes", templateBytes),
                Param("@numOfTemplate", numOfTemplate), Param("@flag", flag), Param("@imageLen", imageLen), Param("@imageData", imageData));
        }

        public int AddEmployeeFace(string idEmployee, string idFace)
        {
            // The link row; 1 or -1.
            return Result(InsertWithParameters("EmployeeFace", "idEmployeeFace", Param("@idEmployees", idEmployee), Param("@idFace", idFace)));
        }

        public int UpdateFace(string idFace, int index, string template, bool active, byte[] templateBytes)
        {
            // Image data is not part of this update.
            return UpdateWithParameters("Face", "idFace", idFace, Param("@index", index), Param("@template", template), Param("@active", active), Param("@templateBytes", templateBytes));
        }

        public int DelFace(string idFace)
        {
            // Stamps the face; its link stays live.
            return SoftDelete("Face", "idFace", idFace);
        }

        public int DelEmployeeFace(string idEmployee, string idFace)
        {
            // Removes the link only.
            return ExecuteScalarWithParameters("UPDATE EmployeeFace SET deletedAt = GETDATE() WHERE idEmployees = @idEmployee AND idFace = @idFace", Param("@idEmployee", idEmployee), Param("@idFace", idFace));
        }

        public int DeleteEmployeeFaceAll(string idEmployee)
        {
            // The same order rule as for fingerprints: faces through live links first, then the
            // links themselves.
            ExecuteScalarWithParameters("UPDATE Face SET deletedAt = GETDATE() WHERE idFace IN (SELECT idFace FROM EmployeeFace WHERE deletedAt IS NULL AND idEmployees = @id)", Param("@id", idEmployee));
            return ExecuteScalarWithParameters("UPDATE EmployeeFace SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public DataSet GetEmployeeFaces(string idEmployee)
        {
            // Live faces of the employee, by index.
            return GetFromDBWithParameters("SELECT f.*, ef.idEmployees FROM Face AS f INNER JOIN EmployeeFace AS ef ON ef.idFace = f.idFace AND ef.deletedAt IS NULL WHERE f.deletedAt IS NULL AND ef.idEmployees = @id ORDER BY f.[index]", Param("@id", idEmployee));
        }

        public DataSet GetRelationShipEmployeesFaces(string idEmployee)
        {
            // The link rows alone.
            return GetFromDBWithParameters("SELECT * FROM EmployeeFace WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public string AddPalm(string idEmployee, int index, string template)
        {
            // Palms belong to the employee directly, with no link table, so the template row
            // carries idEmployees.
            return InsertWithParameters("Palm", "idPalm", Param("@idEmployees", idEmployee), Param("@index", index), Param("@template", template));
        }

        public int UpdatePalm(string idFace, int index, string template)
        {
            // The id argument is the Palm row's key.
            return UpdateWithParameters("Palm", "idPalm", idFace, Param("@index", index), Param("@template", template));
        }

        public int DeletePalm(string idPalm)
        {
            // Stamps one palm.
            return SoftDelete("Palm", "idPalm", idPalm);
        }

        public int DeleteEmployeePalmAll(String idEmployee)
        {
            // One statement is enough, because there are no links to follow.
            return ExecuteScalarWithParameters("UPDATE Palm SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public DataTable GetEmployeesPalm(string idEmployee)
        {
            return Select("SELECT * FROM Palm WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY [index]", Param("@id", idEmployee));
        }

        public DataSet GetRelationShipEmployeesPalm(string idEmployee)
        {
            // The same rows as GetEmployeesPalm, returned as a DataSet.
            return GetFromDBWithParameters("SELECT * FROM Palm WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY [index]", Param("@id", idEmployee));
        }

        public int DeleteEmployeeBioPhotoAll(String idEmployee)
        {
            // Stamps every live bio photo of the employee.
            return ExecuteScalarWithParameters("UPDATE EmployeeBioPhoto SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public int DeleteEmployeeFaceVisibleLightAll(String idEmployee)
        {
            // Stamps every live visible-light face of the employee.
            return ExecuteScalarWithParameters("UPDATE EmployeeFaceVisibleLight SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        #endregion

        #region Employees Cards

        public string AddRfidCard(string number, bool active, string customID)
        {
            // A card row on its own; AddEmployeeRfidCards links it to an employee.
            return InsertWithParameters("RfidCard", "idRfidCard", Param("@number", number), Param("@active", active), Param("@customID", customID));
        }

        public int AddEmployeeRfidCards(string idEmployee, string idRfidCard)
        {
            // The link row; 1 or -1.
            return Result(InsertWithParameters("EmployeeRfidCards", "idEmployeeRfidCards", Param("@idEmployees", idEmployee), Param("@idRfidCard", idRfidCard)));
        }

        public int UpdateRfidCard(string idRfidCard, string number, bool active, string customID)
        {
            // Setting active false takes the card out of the lookups that require active = 1.
            return UpdateWithParameters("RfidCard", "idRfidCard", idRfidCard, Param("@number", number), Param("@active", active), Param("@customID", customID));
        }

        public DataSet GetRfidCard(string idRfidCard)
        {
            // No deletedAt test.
            return GetFromDBWithParameters("SELECT * FROM RfidCard WHERE idRfidCard = @id", Param("@id", idRfidCard));
        }

        /// <summary>
        /// Cards reachable through a live link. idRfidCard is repeated as idRfidCards for callers
        /// that read that name.
        /// </summary>
        private const string CardSelect = "SELECT c.*, c.idRfidCard AS idRfidCards, erc.idEmployees FROM RfidCard AS c INNER JOIN EmployeeRfidCards AS erc ON erc.idRfidCard = c.idRfidCard AND erc.deletedAt IS NULL WHERE c.deletedAt IS NULL ";

        public DataSet GetEmployeeRfidCards(string idEmployee, bool onlyActive)
        {
            // onlyActive false includes inactive cards.
            return GetFromDBWithParameters(CardSelect + "AND erc.idEmployees = @id" + (onlyActive ? " AND c.active = 1" : ""), Param("@id", idEmployee));
        }

        public DataTable GetAllEmployeeCardNumber(string idEmployee)
        {
            // Active cards only.
            return Select(CardSelect + "AND c.active = 1 AND erc.idEmployees = @id", Param("@id", idEmployee));
        }

        /// <summary>
        /// The employee's active card numbers, comma separated.
        /// </summary>
        public string getEmployeeCardNumberString(string idEmployee)
        {
            var dt = GetAllEmployeeCardNumber(idEmployee);
            // Numbers joined with commas, in the order the rows come. No active card gives "".
            return dt == null ? "" : string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["number"].ToString()));
        }

        public DataTable GetEmployeeFromCardNumber(string cardNumber)
        {
            // EmployeeSelect ends before WHERE, so the card joins are appended ahead of it. Only
            // an active card on a live link of an enabled employee matches, and one number on two
            // such cards gives two rows.
            return Select(EmployeeSelect + "INNER JOIN EmployeeRfidCards AS erc ON erc.idEmployees = e.idEmployees AND erc.deletedAt IS NULL INNER JOIN RfidCard AS c ON c.idRfidCard = erc.idRfidCard AND c.deletedAt IS NULL AND c.active = 1 WHERE e.deletedAt IS NULL AND e.enable = 1 AND c.number = @number", Param("@number", cardNumber));
        }

        /// <summary>
        /// As GetEmployeeFromCardNumber, for employees that have no portal user.
        /// </summary>
        public DataTable GetEmployeeFromCardNumberWithoutUser(string cardNumber)
        {
            // Employees whose id appears in a live Users row are excluded. The IS NOT NULL in the
            // subquery stops a NULL idEmployees from making NOT IN match nothing.
            return Select(EmployeeSelect + "INNER JOIN EmployeeRfidCards AS erc ON erc.idEmployees = e.idEmployees AND erc.deletedAt IS NULL INNER JOIN RfidCard AS c ON c.idRfidCard = erc.idRfidCard AND c.deletedAt IS NULL AND c.active = 1 WHERE e.deletedAt IS NULL AND e.enable = 1 AND c.number = @number AND e.idEmployees NOT IN (SELECT idEmployees FROM Users WHERE deletedAt IS NULL AND idEmployees IS NOT NULL)", Param("@number", cardNumber));
        }

        #endregion

        #region Employees Pictures

        public int savePictureToDatabase(string strFileName, byte[] picture, string idEmployee)
        {
            // Every earlier picture is stamped first, so the employee keeps exactly one live
            // picture, the new one.
            deleteEmployeePictureFromDatabase(idEmployee);
            return Result(InsertWithParameters("EmployeesPictures", "idEmployeesPictures", Param("@fileName", strFileName), Param("@picture", picture), Param("@idEmployees", idEmployee)));
        }

        public DataTable getPictureFromDatabase(string strFileName, string idEmployee)
        {
            // Matched by employee and file name.
            return Select("SELECT * FROM EmployeesPictures WHERE deletedAt IS NULL AND idEmployees = @id AND fileName = @fileName", Param("@id", idEmployee), Param("@fileName", strFileName));
        }

        public int deleteEmployeePictureFromDatabase(string idEmployee)
        {
            // Stamps all live pictures of the employee.
            return ExecuteScalarWithParameters("UPDATE EmployeesPictures SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public int AddEmployeesQRCode(string text, byte[] picture, string idEmployee)
        {
            // The same replace-then-insert rule: one live QR code per employee.
            ExecuteScalarWithParameters("UPDATE EmployeesQRCode SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
            return Result(InsertWithParameters("EmployeesQRCode", "idEmployeesQRCode", Param("@text", text), Param("@picture", picture), Param("@idEmployees", idEmployee)));
        }

        public DataTable GetTeleworkPictures(String listEmployees, DateTime startDate, DateTime endDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // Pictures of the listed employees' movements between the dates, ordered by name and
            // then movement date.
            return Select("SELECT t.*, m.date, m.movimentType, m.idEmployee, e.name, e.number FROM TeleworkPictures AS t INNER JOIN Moviments AS m ON m.idMoviments = t.idMoviments INNER JOIN Employees AS e ON e.idEmployees = m.idEmployee WHERE t.deletedAt IS NULL AND m.date >= @start AND m.date <= @end AND m.idEmployee IN " + InList(listEmployees, "e", list) + " ORDER BY e.name, m.date", list.ToArray());
        }

        /// <summary>
        /// The movement's pictures, oldest first, as the pages read them: the movement's date, the
        /// employee's number, the picture's name (its id) and bytes, and the url and portalURL the
        /// list page fills in. Whatever the option, every picture comes with its bytes: the list
        /// page saves each one it lists.
        /// </summary>
        public DataTable GetTeleworkPicturesByMovement(string idMoviments, int option)
        {
            // The id's text serves as the picture's name, and url and portalURL are empty strings
            // ready to be filled in.
            return Select("SELECT t.idTeleworkPictures, t.idMoviments, m.date, e.number, CAST(t.idTeleworkPictures AS nvarchar(36)) AS imageName, t.picture AS imageBytes, '' AS url, '' AS portalURL FROM TeleworkPictures AS t INNER JOIN Moviments AS m ON m.idMoviments = t.idMoviments LEFT JOIN Employees AS e ON e.idEmployees = m.idEmployee WHERE t.deletedAt IS NULL AND t.idMoviments = @id ORDER BY t.createdAt", Param("@id", idMoviments));
        }

        #endregion

        #region Employees Superior

        /// <summary>
        /// The superior is LEFT joined, so a link whose superior is gone is still listed with NULL
        /// names. nivel is also exposed as level.
        /// </summary>
        private const string SuperiorSelect = "SELECT es.*, es.nivel AS level, e.number, e.name, s.number AS numberSuperior, s.name AS nameSuperior, s.name AS superiorName, s.name AS superior, d.name AS department FROM EmployeeSuperior AS es INNER JOIN Employees AS e ON e.idEmployees = es.idEmployees LEFT JOIN Employees AS s ON s.idEmployees = es.idEmployeesSuperior LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE es.deletedAt IS NULL ";

        public int addEmployeeSuperior(string idEmployee, string idEmployeeSuperior, int nivel, string typeOfLevel)
        {
            // One row per link; an employee can have several superiors at different levels.
            return Result(InsertWithParameters("EmployeeSuperior", "idEmployeeSuperior", Param("@idEmployees", idEmployee), Param("@idEmployeesSuperior", idEmployeeSuperior), Param("@nivel", nivel), Param("@typeOfLevel", typeOfLevel)));
        }

        public int updateEmployeeSuperior(string idEmployeeSuperior, string idEmployee, string idEmployeesSuperior, int nivel, string typeOfLevel)
        {
            // Can move the link to another employee or superior.
            return UpdateWithParameters("EmployeeSuperior", "idEmployeeSuperior", idEmployeeSuperior, Param("@idEmployees", idEmployee), Param("@idEmployeesSuperior", idEmployeesSuperior), Param("@nivel", nivel), Param("@typeOfLevel", typeOfLevel));
        }

        public int deleteEmployeeSuperior(string idEmployee)
        {
            // Removes every superior of the employee at once; deleteEmployeeSuperiorById removes a
            // single link.
            return ExecuteScalarWithParameters("UPDATE EmployeeSuperior SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public int deleteEmployeeSuperiorById(string idEmployeeSuperior)
        {
            // Stamps one link.
            return SoftDelete("EmployeeSuperior", "idEmployeeSuperior", idEmployeeSuperior);
        }

        public DataTable GetEmployeeSuperior(string idEmployee)
        {
            // Lowest nivel first.
            return Select(SuperiorSelect + "AND es.idEmployees = @id ORDER BY es.nivel", Param("@id", idEmployee));
        }

        public DataTable GetSupIdByEmp(string idEmployee)
        {
            // Only the ids, lowest nivel first.
            return Select("SELECT idEmployeesSuperior FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY nivel", Param("@id", idEmployee));
        }

        /// <summary>
        /// The employees directly under the given superior.
        /// </summary>
        public DataTable GetEmployeeDescendants(string idEmployee)
        {
            // Removed employees are left out; ordered by name.
            return Select(SuperiorSelect + "AND es.idEmployeesSuperior = @id AND e.deletedAt IS NULL ORDER BY e.name", Param("@id", idEmployee));
        }

        public DataTable GetAllEmployeeSuperior(string listIdEmployees)
        {
            var list = new List<SqlParameter>();
            // The superiors of each listed employee.
            return Select(SuperiorSelect + "AND es.idEmployees IN " + InList(listIdEmployees, "e", list) + " ORDER BY e.name, es.nivel", list.ToArray());
        }

        public DataTable GetAllEmployeeSubordinate(string listIdEmployees)
        {
            var list = new List<SqlParameter>();
            // The reverse: the employees under any listed superior, grouped by superior name.
            return Select(SuperiorSelect + "AND es.idEmployeesSuperior IN " + InList(listIdEmployees, "e", list) + " ORDER BY s.name, e.name", list.ToArray());
        }

        public DataTable GetAllEmployeeWithoutSuperior(string query)
        {
            var list = new List<SqlParameter>();
            // Among the listed employees, those with no live superior link at all. query is a
            // comma or quoted id list for InList.
            return Select("SELECT e.idEmployees, e.number, e.name, d.name AS department FROM Employees AS e LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE e.deletedAt IS NULL AND e.idEmployees IN " + InList(query, "e", list) +
                " AND e.idEmployees NOT IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL) ORDER BY e.name", list.ToArray());
        }

        public int GetMaxEmployeeSuperior()
        {
            // The highest level in use; 0 when there are no links.
            var value = SelectValue("SELECT MAX(nivel) FROM EmployeeSuperior WHERE deletedAt IS NULL");
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public DataTable GetEmployeesDependencies(string idEmployeesChild)
        {
            // Rows where this employee is the child.
            return Select("SELECT * FROM EmployeesDependencies WHERE deletedAt IS NULL AND idEmployeesChild = @id", Param("@id", idEmployeesChild));
        }

        #endregion

        #region Employees Profiles

        /// <summary>
        /// The profile the employee has on the date (EmployeeProfile periods), else the one on
        /// the employee.
        /// </summary>
        public string GetEmployeeProfile(string idEmployee, DateTime data)
        {
            // A dated period wins over the employee row. With several covering the date, the
            // latest start wins, and an open dataEnd counts as still running.
            var value = SelectValue("SELECT TOP 1 idProfile FROM EmployeeProfile WHERE deletedAt IS NULL AND idEmployee = @id AND dataInit <= @date AND (dataEnd IS NULL OR dataEnd >= @date) ORDER BY dataInit DESC", Param("@id", idEmployee), Param("@date", data.Date))
                ?? SelectValue("SELECT idProfile FROM Employees WHERE idEmployees = @id", Param("@id", idEmployee));
            // No period and no employee row give "". A period whose idProfile is NULL also gives
            // "", without falling back, because the first lookup returned DBNull rather than null.
            return value == null ? "" : value.ToString();
        }

        public DataTable GetEmployeeAllProfiles(string idEmployee)
        {
            // All live periods, by start.
            return Select("SELECT ep.*, p.name FROM EmployeeProfile AS ep LEFT JOIN Profile AS p ON p.idProfile = ep.idProfile WHERE ep.deletedAt IS NULL AND ep.idEmployee = @id ORDER BY ep.dataInit", Param("@id", idEmployee));
        }

        public DataTable GetEmployeeAllProfilesSAP(string idEmployee)
        {
            // The same periods plus the profile code and the employee's HR number.
            return Select("SELECT ep.*, p.name, p.code, e.rhEmployeeNumber FROM EmployeeProfile AS ep LEFT JOIN Profile AS p ON p.idProfile = ep.idProfile LEFT JOIN Employees AS e ON e.idEmployees = ep.idEmployee WHERE ep.deletedAt IS NULL AND ep.idEmployee = @id ORDER BY ep.dataInit", Param("@id", idEmployee));
        }

        public DataSet GetAllProfileEmployees(string idProfile, string idUser, DateTime data)
        {
            // An employee is in the profile on the date when a period of that profile covers the
            // date, or when his own idProfile is that profile and no period of any profile covers
            // the date. So an employee with idProfile A and a period of B on the date counts for B
            // only.
            var sql = UserFilter(EmployeeSelect + "WHERE e.deletedAt IS NULL AND e.enable = 1 AND (e.idEmployees IN (SELECT idEmployee FROM EmployeeProfile WHERE deletedAt IS NULL AND idProfile = @idProfile AND dataInit <= @date AND (dataEnd IS NULL OR dataEnd >= @date)) OR (e.idProfile = @idProfile AND e.idEmployees NOT IN (SELECT idEmployee FROM EmployeeProfile WHERE deletedAt IS NULL AND dataInit <= @date AND (dataEnd IS NULL OR dataEnd >= @date))))", idUser, "e");
            return GetFromDBWithParameters(sql + " ORDER BY e.name", Param("@idProfile", idProfile), Param("@date", data.Date));
        }

        public DataTable GetEmployeesProfilesByDate(string listIdEmployees, string listIdProfiles, DateTime startDate, DateTime endDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // Periods overlapping the range: starting by @end, and ending on or after @start or
            // still open.
            var sql = "SELECT ep.*, p.name, e.name AS emplName, e.number FROM EmployeeProfile AS ep INNER JOIN Employees AS e ON e.idEmployees = ep.idEmployee LEFT JOIN Profile AS p ON p.idProfile = ep.idProfile WHERE ep.deletedAt IS NULL AND ep.dataInit <= @end AND (ep.dataEnd IS NULL OR ep.dataEnd >= @start) AND ep.idEmployee IN " + InList(listIdEmployees, "e", list);
            // An empty profile list means every profile.
            if (!string.IsNullOrEmpty(listIdProfiles)) sql += " AND ep.idProfile IN " + InList(listIdProfiles, "p", list);
            return Select(sql + " ORDER BY e.name, ep.dataInit", list.ToArray());
        }

        #endregion

        #region Employees Contracts, Exams, Career, Skills, Activations, Training

        public DataTable getAllContracts()
        {
            // Live contracts, by name.
            return Select("SELECT * FROM Contracts WHERE deletedAt IS NULL ORDER BY name");
        }

        public DataTable getContractById(string idContract)
        {
            // No deletedAt test.
            return Select("SELECT * FROM Contracts WHERE idContract = @id", Param("@id", idContract));
        }

        public int addEmployeeContracts(string idEmployee, string idContract, DateTime dateInit, DateTime dateEnd)
        {
            // dateEnd is written as given.
            return Result(InsertWithParameters("EmployeeContracts", "idEmployeeContracts", Param("@idEmployees", idEmployee), Param("@idContracts", idContract), Param("@dateInit", dateInit), Param("@dateEnd", dateEnd)));
        }

        public int updateEmployeeContracts(string selectedIdEmpContra, string idEmployee, string idContr, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // Can move the row to another employee or contract.
            return UpdateWithParameters("EmployeeContracts", "idEmployeeContracts", selectedIdEmpContra, Param("@idEmployees", idEmployee), Param("@idContracts", idContr), Param("@dateInit", dateTimeStart), Param("@dateEnd", dateTimeEnd));
        }

        public int DelEmployeeContracts(string selectedIdEmpContract)
        {
            // Stamps one employee contract.
            return SoftDelete("EmployeeContracts", "idEmployeeContracts", selectedIdEmpContract);
        }

        public DataTable GetEmployeeContracts(string idEmployee)
        {
            // Ordered by start; the contract is LEFT joined.
            return Select("SELECT ec.*, c.name, c.idContract FROM EmployeeContracts AS ec LEFT JOIN Contracts AS c ON c.idContract = ec.idContracts WHERE ec.deletedAt IS NULL AND ec.idEmployees = @id ORDER BY ec.dateInit", Param("@id", idEmployee));
        }

        public DataTable GetEmployeeExpiredContractsByDate(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // Contracts whose end date falls in the range. @id is NULL when idEmployee is not a
            // GUID, so "" or "-1" lists every employee's contracts.
            return Select("SELECT ec.*, ec.idContracts AS idContract, ec.dateInit AS startDate, ec.dateEnd AS endDate, c.name, e.name AS emplName, e.number FROM EmployeeContracts AS ec LEFT JOIN Contracts AS c ON c.idContract = ec.idContracts INNER JOIN Employees AS e ON e.idEmployees = ec.idEmployees WHERE ec.deletedAt IS NULL AND (@id IS NULL OR ec.idEmployees = @id) AND ec.dateEnd >= @start AND ec.dateEnd <= @end ORDER BY ec.dateEnd",
                Param("@id", Ref(idEmployee)), Param("@start", startDate), Param("@end", endDate));
        }

        public DataTable getAllAptitudeExams()
        {
            // Live exam kinds, by name.
            return Select("SELECT * FROM AptitudeExams WHERE deletedAt IS NULL ORDER BY name");
        }

        public DataTable getAptitudeExamsById(string idAptitudeExams)
        {
            // No deletedAt test.
            return Select("SELECT * FROM AptitudeExams WHERE idAptitudeExams = @id", Param("@id", idAptitudeExams));
        }

        public int addEmployeeAptitudeExams(string idEmployee, string idExam, DateTime dateTime, DateTime exameDate, string description)
        {
            // date is the column the export orders by and reads as the expiry; exameDate is the
            // exam's own day.
            return Result(InsertWithParameters("AptitudeExamsEmployee", "idAptitudeExamsEmployee", Param("@idEmployees", idEmployee), Param("@idAptitudeExams", idExam), Param("@date", dateTime), Param("@exameDate", exameDate), Param("@description", description)));
        }

        public int updateEmployeeExams(string selectedIdEmpExam, string idEmployee, string idExams, DateTime dateTime, DateTime exameDate, string description)
        {
            // All five fields are rewritten.
            return UpdateWithParameters("AptitudeExamsEmployee", "idAptitudeExamsEmployee", selectedIdEmpExam, Param("@idEmployees", idEmployee), Param("@idAptitudeExams", idExams), Param("@date", dateTime), Param("@exameDate", exameDate), Param("@description", description));
        }

        public int DelEmployeeAptitudeExam(string selectedIdAptitudeExamsEmployee)
        {
            // Stamps one exam record.
            return SoftDelete("AptitudeExamsEmployee", "idAptitudeExamsEmployee", selectedIdAptitudeExamsEmployee);
        }

        public DataTable getAllAptitudeExamsEmployee(string idEmployee)
        {
            // Ordered by date.
            return Select("SELECT aee.*, ae.name FROM AptitudeExamsEmployee AS aee LEFT JOIN AptitudeExams AS ae ON ae.idAptitudeExams = aee.idAptitudeExams WHERE aee.deletedAt IS NULL AND aee.idEmployees = @id ORDER BY aee.date", Param("@id", idEmployee));
        }

        public DataTable getAllCareerFunctions()
        {
            // Live functions, by name.
            return Select("SELECT * FROM CareerFunctions WHERE deletedAt IS NULL ORDER BY name");
        }

        public DataTable getCareerFunctionsById(string idCareerFunction)
        {
            // No deletedAt test.
            return Select("SELECT * FROM CareerFunctions WHERE idCareerFunction = @id", Param("@id", idCareerFunction));
        }

        public DataTable getCareerFunctionsByName(string name)
        {
            // Exact name match among live functions.
            return Select("SELECT * FROM CareerFunctions WHERE deletedAt IS NULL AND name = @name", Param("@name", name));
        }

        public int addEmployeeCareerFunction(string idEmployee, string idCarrF, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // The end date is stored as given.
            return Result(InsertWithParameters("EmployeeCareerFunction", "idEmployeeCareerFunction", Param("@idEmployees", idEmployee), Param("@idCareerFunction", idCarrF), Param("@startDate", dateTimeStart), Param("@endDate", dateTimeEnd)));
        }

        public int updateEmployeeCareerFunction(string selectedIdEmpFunc, string idEmployee, string idCarrF, DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // Can move the row to another employee.
            return UpdateWithParameters("EmployeeCareerFunction", "idEmployeeCareerFunction", selectedIdEmpFunc, Param("@idEmployees", idEmployee), Param("@idCareerFunction", idCarrF), Param("@startDate", dateTimeStart), Param("@endDate", dateTimeEnd));
        }

        public int DelEmployeeCareerFunction(string idEmployees)
        {
            // The id passed is the EmployeeCareerFunction row's key.
            return SoftDelete("EmployeeCareerFunction", "idEmployeeCareerFunction", idEmployees);
        }

        /// <summary>
        /// The function is LEFT joined and the employee INNER joined; the text ends inside WHERE.
        /// </summary>
        private const string CareerSelect = "SELECT ecf.*, cf.name, e.name AS emplName, e.number FROM EmployeeCareerFunction AS ecf LEFT JOIN CareerFunctions AS cf ON cf.idCareerFunction = ecf.idCareerFunction INNER JOIN Employees AS e ON e.idEmployees = ecf.idEmployees WHERE ecf.deletedAt IS NULL ";

        public DataTable GetEmployeeCareerFunction(string idEmployee)
        {
            // Ordered by start.
            return Select(CareerSelect + "AND ecf.idEmployees = @id ORDER BY ecf.startDate", Param("@id", idEmployee));
        }

        public DataTable GetCareerFunctionByListOfEmployeesAndDate(string listIdEmployees, DateTime date)
        {
            var list = new List<SqlParameter> { Param("@date", date.Date) };
            // Functions current on the day: started by then and not yet ended, with an open end
            // counting as current.
            return Select(CareerSelect + "AND ecf.startDate <= @date AND (ecf.endDate IS NULL OR ecf.endDate >= @date) AND ecf.idEmployees IN " + InList(listIdEmployees, "e", list), list.ToArray());
        }

        public DataTable getAllSkills()
        {
            // Live skills, by name.
            return Select("SELECT * FROM Skill WHERE deletedAt IS NULL ORDER BY name");
        }

        public DataTable getSkillById(string idSkill)
        {
            // No deletedAt test.
            return Select("SELECT * FROM Skill WHERE idSkill = @id", Param("@id", idSkill));
        }

        public int addEmployeeSkill(string idEmployee, string idSkill, DateTime dateTime)
        {
            // The date goes to the recicleDate column.
            return Result(InsertWithParameters("EmployeeSkill", "idEmployeeSkill", Param("@idEmployee", idEmployee), Param("@idSkill", idSkill), Param("@recicleDate", dateTime)));
        }

        public int updateEmployeeSkills(string selectedIdEmpSkill, string idEmployee, string idSkill, DateTime dateTime)
        {
            // The date goes to recicleDate again.
            return UpdateWithParameters("EmployeeSkill", "idEmployeeSkill", selectedIdEmpSkill, Param("@idEmployee", idEmployee), Param("@idSkill", idSkill), Param("@recicleDate", dateTime));
        }

        public int DelEmployeeSkill(string selectedIdEmpSkill)
        {
            // Stamps one skill record.
            return SoftDelete("EmployeeSkill", "idEmployeeSkill", selectedIdEmpSkill);
        }

        public DataTable GetEmployeeSkills(string idEmployee)
        {
            // Ordered by skill name.
            return Select("SELECT es.*, s.name FROM EmployeeSkill AS es LEFT JOIN Skill AS s ON s.idSkill = es.idSkill WHERE es.deletedAt IS NULL AND es.idEmployee = @id ORDER BY s.name", Param("@id", idEmployee));
        }

        public int addEmployeeOperationalSkill(string idEmployee, string idSkill, DateTime dateTime)
        {
            // Operational skills are kept in a separate table, keyed by idEmployees.
            return Result(InsertWithParameters("EmployeeOperationalSkill", "idEmployeeOperationalSkill", Param("@idEmployees", idEmployee), Param("@idSkill", idSkill), Param("@date", dateTime)));
        }

        public int updateEmployeeOperationalSkills(string selectedIdEmpSkill, string idEmployee, string idSkill, DateTime dateTime)
        {
            // All three values are rewritten.
            return UpdateWithParameters("EmployeeOperationalSkill", "idEmployeeOperationalSkill", selectedIdEmpSkill, Param("@idEmployees", idEmployee), Param("@idSkill", idSkill), Param("@date", dateTime));
        }

        public int DelEmployeeOperationalSkill(string selectedIdEmpSkill)
        {
            // Stamps one record.
            return SoftDelete("EmployeeOperationalSkill", "idEmployeeOperationalSkill", selectedIdEmpSkill);
        }

        public DataTable GetEmployeeOperationalSkills(string idEmployee)
        {
            // Ordered by skill name.
            return Select("SELECT eos.*, s.name FROM EmployeeOperationalSkill AS eos LEFT JOIN Skill AS s ON s.idSkill = eos.idSkill WHERE eos.deletedAt IS NULL AND eos.idEmployees = @id ORDER BY s.name", Param("@id", idEmployee));
        }

        public int addEmployeeActivation(string idEmployee, string activ, DateTime startDate)
        {
            // The activation text is stored as given.
            return Result(InsertWithParameters("EmployeeActivation", "idEmployeeActivation", Param("@idEmployees", idEmployee), Param("@activation", activ), Param("@startDate", startDate)));
        }

        public int DelEmployeeActivation(string selectedIdActiv)
        {
            // Stamps one activation.
            return SoftDelete("EmployeeActivation", "idEmployeeActivation", selectedIdActiv);
        }

        public DataTable getAllActivationsEmploy(string idEmployee)
        {
            // Ordered by start.
            return Select("SELECT * FROM EmployeeActivation WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY startDate", Param("@id", idEmployee));
        }

        public int addTraining(string idEmployee, string trainingName, DateTime trainingDate, string trainingDescription, int numberOfHours, bool presence, bool efficiency, string area, string initiative, string schedule, string entity, string certified, string theme, string entityName, string valueTraining)
        {
            // Writes every training field. numberOfHours is what the custom export and
            // GetTrainingAccumulatedByYear add up.
            return Result(InsertWithParameters("Training", "idTraining", Param("@idEmployees", idEmployee), Param("@trainingName", trainingName), Param("@trainingDate", trainingDate), Param("@trainingDescription", trainingDescription),
                Param("@numberOfHours", numberOfHours), Param("@presence", presence), Param("@efficiency", efficiency), Param("@area", area), Param("@initiative", initiative), Param("@schedule", schedule),
                Param("@entity", entity), Param("@certified", certified), Param("@theme", theme), Param("@entityName", entityName), Param("@valueTraining", valueTraining)));
        }

        public int updateTraining(string idTraining, string idEmployee, string trainingName, DateTime trainingDate, string trainingDescription, int numberOfHours, bool presence, bool efficiency, string area, string initiative, string schedule, string entity, string certified, string theme, string entityName, string valueTraining)
        {
            // Rewrites all the fields.
            return UpdateWithParameters("Training", "idTraining", idTraining, Param("@idEmployees", idEmployee), Param("@trainingName", trainingName), Param("@trainingDate", trainingDate), Param("@trainingDescription", trainingDescription),
                Param("@numberOfHours", numberOfHours), Param("@presence", presence), Param("@efficiency", efficiency), Param("@area", area), Param("@initiative", initiative), Param("@schedule", schedule),
                Param("@entity", entity), Param("@certified", certified), Param("@theme", theme), Param("@entityName", entityName), Param("@valueTraining", valueTraining));
        }

        public int delTraining(string idTraining)
        {
            // Stamps one training.
            return SoftDelete("Training", "idTraining", idTraining);
        }

        public DataTable GetAllTraining(string idEmployee)
        {
            // Ordered by training date.
            return Select("SELECT * FROM Training WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY trainingDate", Param("@id", idEmployee));
        }

        public DataTable GetTrainingAccumulatedByYear(string listIdEmployees, int year)
        {
            var list = new List<SqlParameter> { Param("@year", year) };
            // One row per employee with at least one training in the year, giving the count and
            // the total hours. Employees with none are absent rather than shown with 0.
            return Select("SELECT t.idEmployees, e.number, e.name, COUNT(*) AS trainings, SUM(t.numberOfHours) AS numberOfHours FROM Training AS t INNER JOIN Employees AS e ON e.idEmployees = t.idEmployees WHERE t.deletedAt IS NULL AND YEAR(t.trainingDate) = @year AND t.idEmployees IN " + InList(listIdEmployees, "e", list) + " GROUP BY t.idEmployees, e.number, e.name ORDER BY e.name", list.ToArray());
        }

        #endregion

        #region Employees Contingent

        public string addEmployeeContingent(string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            // Returns the new id, so value rows can point to it through idEmployeesContingent.
            return InsertWithParameters("EmployeesContingent", "idEmployeesContingent", Param("@idEmployees", idEmployees), Param("@idContingent", idContingent), Param("@startDate", startDate), Param("@endDate", endDate),
                Param("@calcValues", calcValues), Param("@fixedValue", fixedValue), Param("@period", period), Param("@daysOrHours", daysOrHours));
        }

        public int updateEmployeeContingent(string idEmployeesContingent, string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            // All fields are rewritten.
            return UpdateWithParameters("EmployeesContingent", "idEmployeesContingent", idEmployeesContingent, Param("@idEmployees", idEmployees), Param("@idContingent", idContingent), Param("@startDate", startDate),
                Param("@endDate", endDate), Param("@calcValues", calcValues), Param("@fixedValue", fixedValue), Param("@period", period), Param("@daysOrHours", daysOrHours));
        }

        public int deleteEmployeeContingent(string idEmployeesContingent)
        {
            // Stamps the assignment; its value rows are stamped separately by
            // deleteEmployeesContingentValuesByIdEmployeesContingent.
            return SoftDelete("EmployeesContingent", "idEmployeesContingent", idEmployeesContingent);
        }

        private const string ContingentSelect = "SELECT ec.*, c.name, c.code FROM EmployeesContingent AS ec LEFT JOIN Contingent AS c ON c.idContingent = ec.idContingent WHERE ec.deletedAt IS NULL ";

        public DataTable getEmployeeContingent(string idEmployee)
        {
            // All periods, by start date.
            return Select(ContingentSelect + "AND ec.idEmployees = @id ORDER BY ec.startDate", Param("@id", idEmployee));
        }

        public DataTable getEmployeeContingentByDate(string idEmployee, DateTime date)
        {
            // The assignment periods that hold the day.
            return Select(ContingentSelect + "AND ec.idEmployees = @id AND ec.startDate <= @date AND ec.endDate >= @date", Param("@id", idEmployee), Param("@date", date.Date));
        }

        public string addEmployeeContingentValues(string idEmployeesContingent, string idEmployees, string idContingent, DateTime startDate, DateTime endDate, int balanceDays, double balanceHours, int usedDays, double usedHours, int manual)
        {
            // A day balance and an hour balance are both stored; daysOrHours on the parent says
            // which one callers read.
            return InsertWithParameters("EmployeesContingentValues", "idEmployeesContingentValues", Param("@idEmployeesContingent", idEmployeesContingent), Param("@idEmployees", idEmployees), Param("@idContingent", idContingent),
                Param("@startDate", startDate), Param("@endDate", endDate), Param("@balanceDays", balanceDays), Param("@balanceHours", balanceHours), Param("@usedDays", usedDays), Param("@usedHours", usedHours), Param("@manual", manual));
        }

        /// <summary>
        /// value is what was used: days for a days contingent, hours otherwise.
        /// </summary>
        public int updateEmployeeContingentValues(string idEmployeesContingentValues, double value)
        {
            // The one value fills both columns: 2.5 gives usedHours 2.5 and usedDays 2, because
            // CAST to int truncates.
            return ExecuteScalarWithParameters("UPDATE EmployeesContingentValues SET usedDays = CAST(@value AS int), usedHours = @value, updatedAt = GETDATE() WHERE idEmployeesContingentValues = @id", Param("@value", value), Param("@id", idEmployeesContingentValues));
        }

        public int updateEmployeeContingentValuesBalance(string idEmployeesContingentValues, double balance)
        {
            // The same rule for the balance: 7.9 stores 7 days and 7.9 hours.
            return ExecuteScalarWithParameters("UPDATE EmployeesContingentValues SET balanceDays = CAST(@balance AS int), balanceHours = @balance, updatedAt = GETDATE() WHERE idEmployeesContingentValues = @id", Param("@balance", balance), Param("@id", idEmployeesContingentValues));
        }

        public int deleteEmployeesContingentValues(string idEmployeesContingentValues)
        {
            // Stamps one value row.
            return SoftDelete("EmployeesContingentValues", "idEmployeesContingentValues", idEmployeesContingentValues);
        }

        public int deleteEmployeesContingentValuesByIdEmployeesContingent(string idEmployeesContingent, string idEmployees)
        {
            // Stamps every value row of one assignment for the employee.
            return ExecuteScalarWithParameters("UPDATE EmployeesContingentValues SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployeesContingent = @idContingent AND idEmployees = @idEmployees", Param("@idContingent", idEmployeesContingent), Param("@idEmployees", idEmployees));
        }

        /// <summary>
        /// balance and balanceUsed are left empty for the caller, which fills them from the day
        /// or hour columns as daysOrHours says.
        /// </summary>
        private const string ContingentValuesSelect = "SELECT ecv.*, ec.daysOrHours, CAST(NULL AS float) AS balance, CAST(NULL AS float) AS balanceUsed, c.name, c.code, e.name AS emplName, e.number, e.humanResourcesArea FROM EmployeesContingentValues AS ecv LEFT JOIN EmployeesContingent AS ec ON ec.idEmployeesContingent = ecv.idEmployeesContingent LEFT JOIN Contingent AS c ON c.idContingent = ecv.idContingent LEFT JOIN Employees AS e ON e.idEmployees = ecv.idEmployees WHERE ecv.deletedAt IS NULL ";

        public DataTable getEmployeeContingentValues(string idEmployee)
        {
            // By start date.
            return Select(ContingentValuesSelect + "AND ecv.idEmployees = @id ORDER BY ecv.startDate", Param("@id", idEmployee));
        }

        public DataTable getEmployeeContingentValuesByDate(string idEmployee, DateTime date)
        {
            // The value periods holding the day.
            return Select(ContingentValuesSelect + "AND ecv.idEmployees = @id AND ecv.startDate <= @date AND ecv.endDate >= @date", Param("@id", idEmployee), Param("@date", date.Date));
        }

        public DataTable getEmployeeContingentValuesByIdEmployeesContingent(string idEmployeesContingent)
        {
            // The values of one assignment.
            return Select(ContingentValuesSelect + "AND ecv.idEmployeesContingent = @id ORDER BY ecv.startDate", Param("@id", idEmployeesContingent));
        }

        /// <summary>
        /// The values on the date of a contingent that is a travel break (Contingent.travelBreak).
        /// </summary>
        public DataTable GetEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            // A NULL travelBreak counts as no.
            return Select(ContingentValuesSelect + "AND ISNULL(c.travelBreak, 0) = 1 AND ecv.idEmployees = @id AND ecv.startDate <= @date AND ecv.endDate >= @date", Param("@id", idEmployee), Param("@date", date.Date));
        }

        #endregion

        #region Employees Data Changed, Complaints

        public string addEmployeesDataChanged(string idEmployees, string name, string value, bool approved, string oldValue, string idUsers)
        {
            // One row per changed field, with the field name, the new and old values and who made
            // the change; idUsers passes through Ref.
            return InsertWithParameters("EmployeesDataChanged", "idEmployeesDataChanged", Param("@idEmployees", idEmployees), Param("@name", name), Param("@value", value), Param("@approved", approved),
                Param("@oldValue", oldValue), Param("@idUsers", Ref(idUsers)));
        }

        public int updateEmployeesDataChanged(string idEmployeesDataChanged, bool approved)
        {
            // Changes only the approval flag.
            return UpdateWithParameters("EmployeesDataChanged", "idEmployeesDataChanged", idEmployeesDataChanged, Param("@approved", approved));
        }

        public int deleteEmployeesDataChanged(string idEmployeesDataChanged)
        {
            // Stamps one change.
            return SoftDelete("EmployeesDataChanged", "idEmployeesDataChanged", idEmployeesDataChanged);
        }

        public int deleteEmployeesDataChangedByName(string name, string idEmployees)
        {
            // Removes all live changes of one field for the employee, pending or approved.
            return ExecuteScalarWithParameters("UPDATE EmployeesDataChanged SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND name = @name AND idEmployees = @id", Param("@name", name), Param("@id", idEmployees));
        }

        /// <summary>
        /// The live changes of the approved state given (false the pending ones, true the approved
        /// ones still to send); deleted adds the removed ones (refused, or sent after their
        /// approval), so (true, true) is the history of the changes approved or refused. order is
        /// "ASC" or "DESC" on the creation date.
        /// </summary>
        public DataSet getEmployeesDataChanged(bool approved, bool deleted, string order)
        {
            // Only "ASC", in any case, gives ascending. Any other text, null included, gives DESC,
            // so the caller's text never reaches the statement.
            var direction = string.Equals(order, "ASC", StringComparison.OrdinalIgnoreCase) ? "ASC" : "DESC";
            // The OR sits outside the parentheses, so with deleted the removed rows come back
            // whatever their approved value.
            return GetFromDBWithParameters("SELECT dc.*, e.name AS emplName, e.number, e.name AS employeeName, e.address, e.city, e.postalCode, e.personalMobilePhone, e.personalHousePhone, e.maritalStatus, e.dependenceNumber, e.vigilantNumber, d.name AS depName, dc.createdAt AS [date], u.name AS userName FROM EmployeesDataChanged AS dc INNER JOIN Employees AS e ON e.idEmployees = dc.idEmployees LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment LEFT JOIN Users AS u ON u.idUsers = dc.idUsers WHERE (dc.deletedAt IS NULL AND dc.approved = @approved)" + (deleted ? " OR dc.deletedAt IS NOT NULL" : "") + " ORDER BY dc.createdAt " + direction, Param("@approved", approved));
        }

        public DataSet getEmployeesDataChangedByName(string name, string idEmployees)
        {
            // Newest first.
            return GetFromDBWithParameters("SELECT * FROM EmployeesDataChanged WHERE deletedAt IS NULL AND name = @name AND idEmployees = @id ORDER BY createdAt DESC", Param("@name", name), Param("@id", idEmployees));
        }

        public DataTable GetAllChanges(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // No deletedAt test, so removed changes are part of the history.
            return Select("SELECT dc.*, e.name AS emplName, e.number, u.name AS userName FROM EmployeesDataChanged AS dc INNER JOIN Employees AS e ON e.idEmployees = dc.idEmployees LEFT JOIN Users AS u ON u.idUsers = dc.idUsers WHERE dc.createdAt >= @start AND dc.createdAt <= @end AND dc.idEmployees IN " + InList(listIdEmployees, "e", list) + " ORDER BY e.name, dc.createdAt", list.ToArray());
        }

        public string addEmployeesComplaints(string idEmployees, DateTime date, double value)
        {
            // Stores the date and value as given.
            return InsertWithParameters("EmployeesComplaints", "idEmployeesComplaints", Param("@idEmployees", idEmployees), Param("@date", date), Param("@value", value));
        }

        public int deleteEmployeesComplaints(string idEmployeesComplaints)
        {
            // Stamps one complaint.
            return SoftDelete("EmployeesComplaints", "idEmployeesComplaints", idEmployeesComplaints);
        }

        public DataTable getEmployeesComplaints(string idEmployee)
        {
            // Ordered by date.
            return Select("SELECT * FROM EmployeesComplaints WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY date", Param("@id", idEmployee));
        }

        #endregion

        #region Employees Task Management

        public string addEmployeesTaskManagementIndex(string idEmployees, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            // The index value is stored as a double.
            return InsertWithParameters("EmployeesTaskManagementIndex", "idEmployeesTaskManagementIndex", Param("@idEmployees", idEmployees), Param("@idTaskManagement", idTaskManagement),
                Param("@taskManagementIndexType", taskManagementIndexType), Param("@taskManagementIndexValue", taskManagementIndexValue));
        }

        public int updateEmployeesTaskManagementIndex(string idEmployeesTaskManagementIndex, string idEmployees, string idTaskManagement, int taskManagementIndexType, double taskManagementIndexValue)
        {
            // All fields are rewritten.
            return UpdateWithParameters("EmployeesTaskManagementIndex", "idEmployeesTaskManagementIndex", idEmployeesTaskManagementIndex, Param("@idEmployees", idEmployees), Param("@idTaskManagement", idTaskManagement),
                Param("@taskManagementIndexType", taskManagementIndexType), Param("@taskManagementIndexValue", taskManagementIndexValue));
        }

        public int deleteEmployeesTaskManagementIndex(string idEmployeesTaskManagementIndex)
        {
            // Stamps one index row.
            return SoftDelete("EmployeesTaskManagementIndex", "idEmployeesTaskManagementIndex", idEmployeesTaskManagementIndex);
        }

        public DataTable getEmployeesTaskManagementIndex(string idEmployee)
        {
            // The task is LEFT joined.
            return Select("SELECT i.*, t.name, t.code FROM EmployeesTaskManagementIndex AS i LEFT JOIN TaskManagement AS t ON t.idTaskManagement = i.idTaskManagement WHERE i.deletedAt IS NULL AND i.idEmployees = @id", Param("@id", idEmployee));
        }

        public DataTable getEmployeesTaskManagementIndexByTaskManagement(string idEmployee, string idTaskManagement)
        {
            // Normally at most one row per employee and task; nothing here enforces it.
            return Select("SELECT * FROM EmployeesTaskManagementIndex WHERE deletedAt IS NULL AND idEmployees = @id AND idTaskManagement = @idTaskManagement", Param("@id", idEmployee), Param("@idTaskManagement", idTaskManagement));
        }

        public String AddEmployeesTaskManagement(string idEmployees, string idTaskManagement)
        {
            // The assignment that GetEmployeesByTask checks.
            return InsertWithParameters("EmployeesTaskManagement", "idEmployeesTaskManagement", Param("@idEmployees", idEmployees), Param("@idTaskManagement", idTaskManagement));
        }

        public int DeleteEmployeesTaskManagement(string idEmployeesTaskManagement)
        {
            // Stamps one assignment.
            return SoftDelete("EmployeesTaskManagement", "idEmployeesTaskManagement", idEmployeesTaskManagement);
        }

        public DataTable GetEmployeesTaskManagement(string idEmployees)
        {
            // An inner join, so an assignment whose task row is missing is not listed.
            return Select("SELECT etm.*, t.name, t.code FROM EmployeesTaskManagement AS etm INNER JOIN TaskManagement AS t ON t.idTaskManagement = etm.idTaskManagement WHERE etm.deletedAt IS NULL AND etm.idEmployees = @id ORDER BY t.name", Param("@id", idEmployees));
        }

        /// <summary>
        /// Employees with a task movement of the task (by code) running on the date.
        /// </summary>
        public DataTable getEmployeesDoingTaskManagementsInDate(string code, DateTime date)
        {
            // A movement with no endDate is still running. DISTINCT lists each employee once,
            // however many movements he has.
            return Select("SELECT DISTINCT e.idEmployees, e.number, e.name FROM TaskManagementEmployeesOrMachinesMovements AS m INNER JOIN TaskManagement AS t ON t.idTaskManagement = m.idTaskManagement INNER JOIN Employees AS e ON e.idEmployees = m.idEmployees WHERE m.deletedAt IS NULL AND t.code = @code AND CAST(m.startDate AS date) <= @date AND (m.endDate IS NULL OR CAST(m.endDate AS date) >= @date)",
                Param("@code", code), Param("@date", date.Date));
        }

        #endregion

        #region Tracking Requests, Approvals

        public string addTrackingRequests(string typeOfTracking, string idGeneral, string idEmployeesRequest, DateTime dateRequest, string idEmployeesWhoMadeTheRequest)
        {
            // The person the request is for and the person who made it are stored separately.
            return InsertWithParameters("TrackingRequests", "idTrackingRequests", Param("@typeOfTracking", typeOfTracking), Param("@idGeneral", idGeneral), Param("@idEmployeesRequest", idEmployeesRequest),
                Param("@dateRequest", dateRequest), Param("@idEmployeesWhoMadeTheRequest", idEmployeesWhoMadeTheRequest));
        }

        public int updateTrackingRequestsApproved(string idTrackingRequests, string approvedRejected, string idEmployeesApprovedRejected, DateTime dateApprovedRejected)
        {
            // approvedRejected is stored as the text given; the employee id passes through Ref.
            return UpdateWithParameters("TrackingRequests", "idTrackingRequests", idTrackingRequests, Param("@approvedRejected", approvedRejected), Param("@idEmployeesApprovedRejected", Ref(idEmployeesApprovedRejected)), Param("@dateApprovedRejected", dateApprovedRejected));
        }

        public int updateTrackingRequestsDeleted(string idTrackingRequests, string deleted, string idEmployeesDeleted, DateTime dateDeleted)
        {
            // The same pattern for the deletion state.
            return UpdateWithParameters("TrackingRequests", "idTrackingRequests", idTrackingRequests, Param("@deleted", deleted), Param("@idEmployeesDeleted", Ref(idEmployeesDeleted)), Param("@dateDeleted", dateDeleted));
        }

        /// <summary>
        /// The requester is INNER joined and the maker LEFT joined, so a request with no maker is
        /// still listed.
        /// </summary>
        private const string TrackingSelect = "SELECT tr.*, e.name AS emplName, e.number, e.idDepartment, w.name AS nameWhoMadeTheRequest FROM TrackingRequests AS tr INNER JOIN Employees AS e ON e.idEmployees = tr.idEmployeesRequest LEFT JOIN Employees AS w ON w.idEmployees = tr.idEmployeesWhoMadeTheRequest WHERE tr.deletedAt IS NULL ";

        public DataTable getTrackingRequestsByIdGeneral(string idGeneral)
        {
            // Ordered by request date.
            return Select(TrackingSelect + "AND tr.idGeneral = @id ORDER BY tr.dateRequest", Param("@id", idGeneral));
        }

        public DataTable getTrackingRequestsByEmployeeAndDate(string idEmployees, DateTime startDate, DateTime endDate)
        {
            // The bounds are used as given.
            return Select(TrackingSelect + "AND tr.idEmployeesRequest = @id AND tr.dateRequest >= @start AND tr.dateRequest <= @end ORDER BY tr.dateRequest", Param("@id", idEmployees), Param("@start", startDate), Param("@end", endDate));
        }

        /// <summary>
        /// searchByOccurenceDate filters on the request's date, else on when it was made.
        /// </summary>
        public DataTable getTrackingRequestsCompleteByEmployeeAndDate(string queryEmployees, DateTime startDate, DateTime endDate, bool searchByOccurenceDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // One of two fixed column names, never caller text.
            var column = searchByOccurenceDate ? "tr.dateRequest" : "tr.createdAt";
            return Select(TrackingSelect + "AND " + column + " >= @start AND " + column + " <= @end AND tr.idEmployeesRequest IN " + InList(queryEmployees, "e", list) + " ORDER BY e.name, tr.dateRequest", list.ToArray());
        }

        public DataTable getTrackingRequestsCompleteByDepartmentsAndDate(string queryDepartments, DateTime startDate, DateTime endDate, bool searchByOccurenceDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            var column = searchByOccurenceDate ? "tr.dateRequest" : "tr.createdAt";
            // Uses the requester's current department.
            return Select(TrackingSelect + "AND " + column + " >= @start AND " + column + " <= @end AND e.idDepartment IN " + InList(queryDepartments, "d", list) + " ORDER BY e.name, tr.dateRequest", list.ToArray());
        }

        public string AddApprovals(string typeOfApproval, string idGeneral, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            // One row per approval step; levelOfApproval orders them in GetApprovalsById.
            return InsertWithParameters("Approvals", "idApprovals", Param("@typeOfApproval", typeOfApproval), Param("@idGeneral", idGeneral), Param("@idEmployeesWhoApproved", Ref(idEmployeesWhoApproved)),
                Param("@numberOfApprovals", numberOfApprovals), Param("@levelOfApproval", levelOfApproval), Param("@approved", approved));
        }

        public int UpdateApprovals(string idApprovals, string idEmployeesWhoApproved, int numberOfApprovals, int levelOfApproval, bool approved)
        {
            // Rewrites the approver, the counts and the flag.
            return UpdateWithParameters("Approvals", "idApprovals", idApprovals, Param("@idEmployeesWhoApproved", Ref(idEmployeesWhoApproved)), Param("@numberOfApprovals", numberOfApprovals),
                Param("@levelOfApproval", levelOfApproval), Param("@approved", approved));
        }

        public int DeleteApprovals(string idApprovals)
        {
            // Stamps one approval.
            return SoftDelete("Approvals", "idApprovals", idApprovals);
        }

        public DataTable GetApprovalsById(string idGeneral)
        {
            // The approver is LEFT joined, so an approval with no approver is listed with a NULL
            // name.
            return Select("SELECT a.*, e.name AS nameApprovals FROM Approvals AS a LEFT JOIN Employees AS e ON e.idEmployees = a.idEmployeesWhoApproved WHERE a.deletedAt IS NULL AND a.idGeneral = @id ORDER BY a.levelOfApproval", Param("@id", idGeneral));
        }

        #endregion

        #region Employees Proof Of Life

        /// <summary>
        /// " AND e.idDepartment IN (...)" for the user's departments; none for an empty list, the
        /// administrator's (AllAuxTables.LoadListDepartments).
        /// </summary>
        private static string DepartmentFilter(string listDepartments, List<SqlParameter> list)
        {
            // The empty case is the all-departments view. A non-empty list adds its own @d
            // parameters to list.
            return string.IsNullOrEmpty(listDepartments) ? "" : " AND e.idDepartment IN " + InList(listDepartments, "d", list);
        }

        public int AddEmployeesProofOfLife(string idEmployees, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
        {
            // The dates are written as given. The reports derive status from dateRealProofOfLife
            // and valid.
            return Result(InsertWithParameters("EmployeesProofOfLife", "idEmployeesProofOfLife", Param("@idEmployees", idEmployees), Param("@dateProofOfLife", dateProofOfLife), Param("@dateNextProofOfLife", dateNextProofOfLife),
                Param("@dateRealProofOfLife", dateRealProofOfLife), Param("@notes", notes), Param("@valid", valid)));
        }

        public int UpdateEmployeesProofOfLife(string id, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
        {
            // All fields are rewritten.
            return UpdateWithParameters("EmployeesProofOfLife", "idEmployeesProofOfLife", id, Param("@dateProofOfLife", dateProofOfLife), Param("@dateNextProofOfLife", dateNextProofOfLife),
                Param("@dateRealProofOfLife", dateRealProofOfLife), Param("@notes", notes), Param("@valid", valid));
        }

        public int DeleteEmployeesProofOfLife(string id)
        {
            // Stamps one proof.
            return SoftDelete("EmployeesProofOfLife", "idEmployeesProofOfLife", id);
        }

        /// <summary>
        /// status: 0 not done yet, 1 done and valid, 2 done and not valid (as ProofOfLifeStatus);
        /// statusText the state the reports print, in the words of the pages' filter and dashboard
        /// (Resx.Regular, Resx.Suspended): Normal for a valid proof, else Suspended.
        /// </summary>
        private const string ProofOfLifeSelect = "SELECT p.*, p.idEmployeesProofOfLife AS id, CASE WHEN p.dateRealProofOfLife IS NULL THEN 0 WHEN p.valid = 1 THEN 1 ELSE 2 END AS status, CASE WHEN p.dateRealProofOfLife IS NOT NULL AND p.valid = 1 THEN 'Normal' ELSE 'Suspended' END AS statusText, e.name, e.number, e.rhEmployeeNumber, d.name AS department FROM EmployeesProofOfLife AS p INNER JOIN Employees AS e ON e.idEmployees = p.idEmployees LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE p.deletedAt IS NULL ";

        public DataTable GetEmployeesProofOfLife(string idEmployees)
        {
            // All proofs of one employee, by scheduled date.
            return Select(ProofOfLifeSelect + "AND p.idEmployees = @id ORDER BY p.dateProofOfLife", Param("@id", idEmployees));
        }

        /// <summary>
        /// The pages' filter (0 all, 1 suspended, 2 regular): 1 the proofs of status 0 (not done
        /// yet, no real date), 2 those of status 1 (done and valid), any other value all.
        /// </summary>
        private static string ProofOfLifeStatus(int status)
        {
            return status == 1 ? " AND p.dateRealProofOfLife IS NULL" : status == 2 ? " AND p.dateRealProofOfLife IS NOT NULL AND p.valid = 1" : "";
        }

        public DataTable GetEmployeesProofOfLife(int status, DateTime startDate, DateTime endDate, string listDepartments)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // Proofs scheduled in the range, filtered by state and department, oldest first.
            return Select(ProofOfLifeSelect + "AND p.dateProofOfLife >= @start AND p.dateProofOfLife <= @end" + ProofOfLifeStatus(status) + DepartmentFilter(listDepartments, list) + " ORDER BY p.dateProofOfLife", list.ToArray());
        }

        public DataTable GetEmployeesProofOfLifeApprochingDate(DateTime dateNextProofOfLife, string idEmployees)
        {
            // Proofs of the employee that are due on or before the date.
            return Select(ProofOfLifeSelect + "AND p.idEmployees = @id AND p.dateNextProofOfLife <= @date ORDER BY p.dateNextProofOfLife", Param("@id", idEmployees), Param("@date", dateNextProofOfLife));
        }

        public DataTable GetEmployeesProofOfLifeByYear(string listDepartments)
        {
            var list = new List<SqlParameter>();
            // Per scheduled year: pending (no real date), suspended (done, with valid NULL or 0)
            // and successful (done and valid). Each proof counts in exactly one of the three.
            return Select("SELECT YEAR(p.dateProofOfLife) AS year, SUM(CASE WHEN p.dateRealProofOfLife IS NULL THEN 1 ELSE 0 END) AS totalPendent, SUM(CASE WHEN p.dateRealProofOfLife IS NOT NULL AND ISNULL(p.valid, 0) = 0 THEN 1 ELSE 0 END) AS totalSuspended, SUM(CASE WHEN p.dateRealProofOfLife IS NOT NULL AND p.valid = 1 THEN 1 ELSE 0 END) AS totalSuccess FROM EmployeesProofOfLife AS p INNER JOIN Employees AS e ON e.idEmployees = p.idEmployees WHERE p.deletedAt IS NULL" + DepartmentFilter(listDepartments, list) + " GROUP BY YEAR(p.dateProofOfLife) ORDER BY year", list.ToArray());
        }

        public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string listDepartments)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // Counts by the day the proof was actually made. Proofs not yet made have no real date
            // and fall outside the range.
            return Select("SELECT CAST(p.dateRealProofOfLife AS date) AS date, COUNT(*) AS total FROM EmployeesProofOfLife AS p INNER JOIN Employees AS e ON e.idEmployees = p.idEmployees WHERE p.deletedAt IS NULL AND p.dateRealProofOfLife >= @start AND p.dateRealProofOfLife <= @end" + DepartmentFilter(listDepartments, list) + " GROUP BY CAST(p.dateRealProofOfLife AS date) ORDER BY date", list.ToArray());
        }

        public DataTable GetProofOfLifeReport(DateTime startDate, DateTime endDate, string listDepartments)
        {
            // -1 matches neither filter value, so every state is returned.
            return GetEmployeesProofOfLife(-1, startDate, endDate, listDepartments);
        }

        /// <summary>
        /// showNotDone adds the employees of the departments that have no proof of life in the
        /// period.
        /// </summary>
        public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int status, string listDepartments, bool showNotDone)
        {
            // status uses the pages' filter values, as in ProofOfLifeStatus.
            var dt = GetEmployeesProofOfLife(status, startDate, endDate, listDepartments);
            if (dt != null && showNotDone)
            {
                var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
                // Enabled employees of the departments with no live proof scheduled in the range.
                // They come with statusText Suspended and without proof columns.
                var missing = Select("SELECT e.idEmployees, e.name, e.number, 'Suspended' AS statusText, d.name AS department FROM Employees AS e LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE e.deletedAt IS NULL AND e.enable = 1" + DepartmentFilter(listDepartments, list) +
                    " AND e.idEmployees NOT IN (SELECT idEmployees FROM EmployeesProofOfLife WHERE deletedAt IS NULL AND dateProofOfLife >= @start AND dateProofOfLife <= @end)", list.ToArray());
                // MissingSchemaAction.Add keeps the table's columns, so the added rows have NULL
                // in every proof column, status included.
                if (missing != null) dt.Merge(missing, false, MissingSchemaAction.Add);
            }
            return dt;
        }

        public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string listDepartments, bool groupByDay)
        {
            // By day: the totals of proofs made per day.
            if (groupByDay) return GetEmployeesProofOfLifeTotalByDay(startDate, endDate, listDepartments);
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // Per department: proofs scheduled, proofs made, and rows with valid = 1.
            return Select("SELECT d.name AS department, COUNT(*) AS total, SUM(CASE WHEN p.dateRealProofOfLife IS NOT NULL THEN 1 ELSE 0 END) AS done, SUM(CASE WHEN p.valid = 1 THEN 1 ELSE 0 END) AS valid FROM EmployeesProofOfLife AS p INNER JOIN Employees AS e ON e.idEmployees = p.idEmployees LEFT JOIN Department AS d ON d.idDepartment = e.idDepartment WHERE p.deletedAt IS NULL AND p.dateProofOfLife >= @start AND p.dateProofOfLife <= @end" + DepartmentFilter(listDepartments, list) + " GROUP BY d.name ORDER BY d.name", list.ToArray());
        }

        #endregion

        #region Employees Salary, Payroll, Month Balance

        public DataTable getSalaryType()
        {
            // Live salary types, by name.
            return Select("SELECT * FROM SalaryType WHERE deletedAt IS NULL ORDER BY name");
        }

        public string AddEmployeesSalary(string idSalaryType, string idEmployees, DateTime date, double value, string fileName, byte[] fileBytes)
        {
            // The file is stored next to the value.
            return InsertWithParameters("EmployeesSalary", "idEmployeesSalary", Param("@idSalaryType", idSalaryType), Param("@idEmployees", idEmployees), Param("@date", date), Param("@value", value),
                Param("@fileName", fileName), Param("@fileBytes", fileBytes));
        }

        public int DeleteEmployeesSalary(string idEmployeesSalary)
        {
            // Stamps one salary row.
            return SoftDelete("EmployeesSalary", "idEmployeesSalary", idEmployeesSalary);
        }

        public DataTable GetEmployeesSalary(string idEmployee)
        {
            // Newest first, the order the custom export also uses to pick the last salary.
            return Select("SELECT s.*, st.name AS nameType FROM EmployeesSalary AS s LEFT JOIN SalaryType AS st ON st.idSalaryType = s.idSalaryType WHERE s.deletedAt IS NULL AND s.idEmployees = @id ORDER BY s.date DESC", Param("@id", idEmployee));
        }

        /// <summary>
        /// The salary values of each employee from January up to the month, per type.
        /// </summary>
        public DataTable GetSalaryAccumulatedByMonth(string listIdEmployees, int month, int year)
        {
            var list = new List<SqlParameter> { Param("@year", year), Param("@month", month) };
            // From January through the given month: month 3 sums the values dated January to March
            // of the year, per employee and salary type.
            return Select("SELECT s.idEmployees, e.number, e.name, st.name AS nameType, SUM(s.value) AS value FROM EmployeesSalary AS s INNER JOIN Employees AS e ON e.idEmployees = s.idEmployees LEFT JOIN SalaryType AS st ON st.idSalaryType = s.idSalaryType WHERE s.deletedAt IS NULL AND YEAR(s.date) = @year AND MONTH(s.date) <= @month AND s.idEmployees IN " + InList(listIdEmployees, "e", list) +
                " GROUP BY s.idEmployees, e.number, e.name, st.name ORDER BY e.name", list.ToArray());
        }

        /// <summary>
        /// Inserts the employee's payroll data, or updates it when he has a row already.
        /// </summary>
        public int AddOrUpdateEmployeePayroll(bool statusPayroll, string idEmployee, string dependents, string holders, string grossSalary, string valueHour, string foodAllowance, string syndicateRate, string manageSS, int payIRT)
        {
            // One parameter set serves either statement, and only one of them runs.
            var values = new[] { Param("@idEmployee", idEmployee), Param("@Dependents", dependents), Param("@Holders", holders), Param("@GrossSalary", grossSalary), Param("@ValueHour", valueHour),
                Param("@RateFoodAllowance", foodAllowance), Param("@SyndicateRate", syndicateRate), Param("@ManageSS", manageSS), Param("@payIRT", payIRT) };
            // Whether a row exists decides between insert and update, so there is one payroll row
            // per employee; this table has no soft delete.
            if (SelectValue("SELECT idEmployee FROM RH_EmployeePayroll WHERE idEmployee = @id", Param("@id", idEmployee)) != null)
            {
                return ExecuteScalarWithParameters("UPDATE RH_EmployeePayroll SET Dependents = @Dependents, Holders = @Holders, GrossSalary = @GrossSalary, ValueHour = @ValueHour, RateFoodAllowance = @RateFoodAllowance, SyndicateRate = @SyndicateRate, ManageSS = @ManageSS, payIRT = @payIRT WHERE idEmployee = @idEmployee", values);
            }
            return ExecuteScalarWithParameters("INSERT INTO RH_EmployeePayroll (idEmployee, Dependents, Holders, GrossSalary, ValueHour, RateFoodAllowance, SyndicateRate, ManageSS, payIRT) VALUES (@idEmployee, @Dependents, @Holders, @GrossSalary, @ValueHour, @RateFoodAllowance, @SyndicateRate, @ManageSS, @payIRT)", values);
        }

        public string AddEmployeesMonthBalance(string idEmployees, int balance, int month, int year)
        {
            // The balance is stored as an int.
            return InsertWithParameters("EmployeesMonthBalance", "idEmployeesMonthBalance", Param("@idEmployees", idEmployees), Param("@balance", balance), Param("@month", month), Param("@year", year));
        }

        public int UpdateEmployeesMonthBalance(String idEmployeesMonthBalance, int balance, int month, int year)
        {
            // Can move the balance to another month.
            return UpdateWithParameters("EmployeesMonthBalance", "idEmployeesMonthBalance", idEmployeesMonthBalance, Param("@balance", balance), Param("@month", month), Param("@year", year));
        }

        public int DeleteEmployeesMonthBalance(String idEmployeesMonthBalance)
        {
            // Stamps one balance.
            return SoftDelete("EmployeesMonthBalance", "idEmployeesMonthBalance", idEmployeesMonthBalance);
        }

        public DataTable GetEmployeesMonthBalance(String idEmployees)
        {
            // Oldest first, by year and then month.
            return Select("SELECT * FROM EmployeesMonthBalance WHERE deletedAt IS NULL AND idEmployees = @id ORDER BY year, month", Param("@id", idEmployees));
        }

        public DataTable GetEmployeesMonthBalanceByMonthAndYear(String idEmployees, int month, int year)
        {
            // The month's balance rows.
            return Select("SELECT * FROM EmployeesMonthBalance WHERE deletedAt IS NULL AND idEmployees = @id AND month = @month AND year = @year", Param("@id", idEmployees), Param("@month", month), Param("@year", year));
        }

        #endregion

        #region Employees Package Hours and Parameters

        /// <summary>
        /// The employee's settings are kept one per row as name/value (callers read the rows as
        /// ["name"] and ["value"]); the employee's old rows are replaced.
        /// </summary>
        private int AddNameValues(string table, string keyColumn, string idEmployees, Dictionary<string, object> values)
        {
            // Every live row of the employee is stamped first, so the table keeps only the latest
            // set.
            ExecuteScalarWithParameters("UPDATE " + table + " SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployees));
            int result = 1;
            foreach (var item in values)
            {
                // Values are stored as invariant-culture text: true becomes "True", 1.5 stays
                // "1.5" whatever the server culture, and a null string becomes "".
                if (InsertWithParameters(table, keyColumn, Param("@idEmployees", idEmployees), Param("@name", item.Key), Param("@value", Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture))) == "-1")
                {
                    // A failed insert marks the result, but the loop goes on, so the remaining
                    // values are still written; the old rows are already stamped.
                    result = -1;
                }
            }
            return result;
        }

        public int AddEmployeesPackageHours(string idEmployees, bool hoursPackageAutomaticallyApproved, bool hoursPackageNegativeValues, string hourPackageDayToUse, bool hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork, bool hourPackageUseAutomaticallyAbsences, bool hourPackageUseAutomaticallyDelays, bool hourPackagePermitDiscountFullDayOfAbsence, string hourPackageMaxDayMinutes, string hourPackageMaxMonthMinutes, string hourPackageMaxMonthPass, string hourPackageMinDayMinutes, bool hourPackageFullDayHoliday, string hourPackageDayToUseNegative, bool hourPackageNotCountNightWork, string hourPackageFirstToExtraHours, string hourPackageFirstToPackageHours, string hoursPackagePercent, string hourPackageMaxQuarterPass, string hourPackageMaxDayMinutesNegative, string hourPackageMaxMonthMinutesNegative, string hourPackageNumberOfMinutesToAccumulateForEachExtraHours, string hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, bool hourPackageOnlyUnroundedTimeOfExtraHoursCounts, string hourPackageFirstHourPercentage, string hourPackageSecondHourPercentage, string hourPackageThirdHourPercentage, string hourPackageSaturdayPercentage, string hourPackageSundayPercentage, string hourPackageHolidayPercentage, bool hourPackageNeedEmployeeJustification, string hourPackageHolidayFixedValue, string hourPackageHolidayMinTimeToUseFixedValue)
        {
            // Row names are the dictionary keys exactly as written, including the ones that begin
            // HourPackageMax with a capital H, so readers must use those names.
            return AddNameValues("EmployeesPackageHours", "idEmployeesPackageHours", idEmployees, new Dictionary<string, object>
            {
                { "hoursPackageAutomaticallyApproved", hoursPackageAutomaticallyApproved }, { "hoursPackageNegativeValues", hoursPackageNegativeValues },
                { "hourPackageDayToUse", hourPackageDayToUse }, { "hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork", hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork },
                { "hourPackageUseAutomaticallyAbsences", hourPackageUseAutomaticallyAbsences }, { "hourPackageUseAutomaticallyDelays", hourPackageUseAutomaticallyDelays },
                { "hourPackagePermitDiscountFullDayOfAbsence", hourPackagePermitDiscountFullDayOfAbsence }, { "HourPackageMaxDayMinutes", hourPackageMaxDayMinutes },
                { "HourPackageMaxMonthMinutes", hourPackageMaxMonthMinutes }, { "HourPackageMaxMonthPass", hourPackageMaxMonthPass },
                { "hourPackageMinDayMinutes", hourPackageMinDayMinutes }, { "hourPackageFullDayHoliday", hourPackageFullDayHoliday },
                { "hourPackageDayToUseNegative", hourPackageDayToUseNegative }, { "hourPackageNotCountNightWork", hourPackageNotCountNightWork },
                { "hourPackageFirstToExtraHours", hourPackageFirstToExtraHours }, { "hourPackageFirstToPackageHours", hourPackageFirstToPackageHours },
                { "hoursPackagePercent", hoursPackagePercent }, { "hourPackageMaxQuarterPass", hourPackageMaxQuarterPass },
                { "hourPackageMaxDayMinutesNegative", hourPackageMaxDayMinutesNegative }, { "hourPackageMaxMonthMinutesNegative", hourPackageMaxMonthMinutesNegative },
                { "hourPackageNumberOfMinutesToAccumulateForEachExtraHours", hourPackageNumberOfMinutesToAccumulateForEachExtraHours },
                { "hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours", hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours },
                { "hourPackageOnlyUnroundedTimeOfExtraHoursCounts", hourPackageOnlyUnroundedTimeOfExtraHoursCounts }, { "hourPackageFirstHourPercentage", hourPackageFirstHourPercentage },
                { "hourPackageSecondHourPercentage", hourPackageSecondHourPercentage }, { "hourPackageThirdHourPercentage", hourPackageThirdHourPercentage },
                { "hourPackageSaturdayPercentage", hourPackageSaturdayPercentage }, { "hourPackageSundayPercentage", hourPackageSundayPercentage },
                { "hourPackageHolidayPercentage", hourPackageHolidayPercentage }, { "hourPackageNeedEmployeeJustification", hourPackageNeedEmployeeJustification },
                { "hourPackageHolidayFixedValue", hourPackageHolidayFixedValue }, { "hourPackageHolidayMinTimeToUseFixedValue", hourPackageHolidayMinTimeToUseFixedValue }
            });
        }

        public int DeleteEmployeesPackageHours(string idEmployees)
        {
            // Stamps the whole set.
            return ExecuteScalarWithParameters("UPDATE EmployeesPackageHours SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployees));
        }

        public DataTable getEmployeesPackageHours(string idEmployee)
        {
            // The name/value rows of the latest set.
            return Select("SELECT * FROM EmployeesPackageHours WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        public int AddEmployeesParameters(string idEmployees, String initHourNightShift, string endHourNightShift, string minExtraHoursToExport, bool allowMobileMovement, bool allowPortalMovement, bool allowTeleworkMovement, bool allowDrag, bool notAllowRemoveSendPosition, bool needToSendDetails, String gmtTime, bool requiredApprovalMovementsOutsideSchedule, bool rejectedMovementsOutsideScheduleCreateMovementOnSchedule, bool allowOfflineMovements, bool mandatoryToMake2Movements, bool mandatoryToMake4Movements, bool sendDriveStatus, bool mandatoryChooseTask, bool oneMoveADay, bool twoMovesADay, bool fourMovesADay)
        {
            // The same replace-the-set rule for the movement parameters.
            return AddNameValues("EmployeesParameters", "idEmployeesParameters", idEmployees, new Dictionary<string, object>
            {
                { "initHourNightShift", initHourNightShift }, { "endHourNightShift", endHourNightShift }, { "minExtraHoursToExport", minExtraHoursToExport },
                { "allowMobileMovement", allowMobileMovement }, { "allowPortalMovement", allowPortalMovement }, { "allowTeleworkMovement", allowTeleworkMovement },
                { "allowDrag", allowDrag }, { "notAllowRemoveSendPosition", notAllowRemoveSendPosition }, { "needToSendDetails", needToSendDetails }, { "gmtTime", gmtTime },
                { "requiredApprovalMovementsOutsideSchedule", requiredApprovalMovementsOutsideSchedule },
                { "rejectedMovementsOutsideScheduleCreateMovementOnSchedule", rejectedMovementsOutsideScheduleCreateMovementOnSchedule }, { "allowOfflineMovements", allowOfflineMovements },
                { "mandatoryToMake2Movements", mandatoryToMake2Movements }, { "mandatoryToMake4Movements", mandatoryToMake4Movements }, { "sendDriveStatus", sendDriveStatus },
                { "mandatoryChooseTask", mandatoryChooseTask }, { "oneMoveADay", oneMoveADay }, { "twoMovesADay", twoMovesADay }, { "fourMovesADay", fourMovesADay }
            });
        }

        public int DeleteEmployeesParameters(string idEmployees)
        {
            // Stamps the whole set.
            return ExecuteScalarWithParameters("UPDATE EmployeesParameters SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployees));
        }

        public DataTable GetEmployeesParameters(string idEmployee)
        {
            // The name/value rows of the latest set.
            return Select("SELECT * FROM EmployeesParameters WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployee));
        }

        #endregion

        #region Employees Zones, Cost Centers, Documents

        public String AddEmployeesZones(string idEmployees, string idZones)
        {
            // Returns the new id.
            return InsertWithParameters("EmployeesZones", "idEmployeesZones", Param("@idEmployees", idEmployees), Param("@idZones", idZones));
        }

        public int DeleteEmployeesZones(string idEmployeesZones)
        {
            // Stamps one zone link.
            return SoftDelete("EmployeesZones", "idEmployeesZones", idEmployeesZones);
        }

        public DataTable GetEmployeesZones(string idEmployees)
        {
            // An inner join, so only zones that exist are listed.
            return Select("SELECT ez.*, z.name FROM EmployeesZones AS ez INNER JOIN Zones AS z ON z.idZones = ez.idZones WHERE ez.deletedAt IS NULL AND ez.idEmployees = @id ORDER BY z.name", Param("@id", idEmployees));
        }

        public string AddEmployeesCostCenter(string idEmployees, string idCostCenter)
        {
            // Returns the new id.
            return InsertWithParameters("EmployeesCostCenter", "idEmployeesCostCenter", Param("@idEmployees", idEmployees), Param("@idCostCenter", idCostCenter));
        }

        public int DeleteEmployeesCostCenter(string id)
        {
            // Stamps one link.
            return SoftDelete("EmployeesCostCenter", "idEmployeesCostCenter", id);
        }

        public DataTable GetEmployeesCostCenter(string idEmployees)
        {
            // An inner join, by cost center name.
            return Select("SELECT ecc.*, cc.name, cc.code FROM EmployeesCostCenter AS ecc INNER JOIN CostCenter AS cc ON cc.idCostCenter = ecc.idCostCenter WHERE ecc.deletedAt IS NULL AND ecc.idEmployees = @id ORDER BY cc.name", Param("@id", idEmployees));
        }

        public string AddEmployeesDocumentsType(string idEmployees, string idDocumentsType)
        {
            // Returns the new id.
            return InsertWithParameters("EmployeesDocumentsType", "idEmployeesDocumentsType", Param("@idEmployees", idEmployees), Param("@idDocumentsType", idDocumentsType));
        }

        public int DeleteEmployeesDocumentsType(string id)
        {
            // Stamps one link.
            return SoftDelete("EmployeesDocumentsType", "idEmployeesDocumentsType", id);
        }

        public DataTable GetEmployeesDocumentsType(string idEmployees)
        {
            // DocumentsType's key column is id, not idDocumentsType.
            return Select("SELECT edt.*, dt.name FROM EmployeesDocumentsType AS edt INNER JOIN DocumentsType AS dt ON dt.id = edt.idDocumentsType WHERE edt.deletedAt IS NULL AND edt.idEmployees = @id ORDER BY dt.name", Param("@id", idEmployees));
        }

        /// <summary>
        /// The employee's document types as a quoted IN list: 'id1','id2'.
        /// </summary>
        public string GetListOfIdsEmployeesDocumentsType(string idEmployees)
        {
            var dt = GetEmployeesDocumentsType(idEmployees);
            // Each id is wrapped in single quotes and joined with commas: 'a','b'. InList strips
            // the quotes again, so the result can be passed to GetEmployeeDocuments.
            return dt == null ? "" : string.Join(",", dt.Rows.Cast<DataRow>().Select(r => "'" + r["idDocumentsType"] + "'"));
        }

        public int addEmployeeDocuments(string idEmployee, string name, string path, byte[] documentBytes, DateTime expirationDate, string idDocumentsType)
        {
            // The document's bytes are stored with it; the type passes through Ref.
            return Result(InsertWithParameters("EmployeeDocuments", "idDocuments", Param("@idEmployees", idEmployee), Param("@name", name), Param("@path", path), Param("@documentBytes", documentBytes),
                Param("@expirationDate", expirationDate), Param("@idDocumentsType", Ref(idDocumentsType))));
        }

        public int updateEmployeeDocuments(string idDocument, DateTime expirationDate, string idDocumentsType)
        {
            // Only the expiry and the type can change.
            return UpdateWithParameters("EmployeeDocuments", "idDocuments", idDocument, Param("@expirationDate", expirationDate), Param("@idDocumentsType", Ref(idDocumentsType)));
        }

        public int DelEmployeeDocuments(string idDocument)
        {
            // Stamps one document.
            return SoftDelete("EmployeeDocuments", "idDocuments", idDocument);
        }

        /// <summary>
        /// Without the bytes; an empty type list gives all the employee's documents.
        /// </summary>
        public DataTable GetEmployeeDocuments(string idEmployee, string listIdDocumentsType)
        {
            var list = new List<SqlParameter> { Param("@id", idEmployee) };
            // Leaves documentBytes out; GetEmployeeDocumentsById returns them.
            var sql = "SELECT d.idDocuments, d.idEmployees, d.name, d.path, d.expirationDate, d.idDocumentsType, d.createdAt, dt.name AS documentsType FROM EmployeeDocuments AS d LEFT JOIN DocumentsType AS dt ON dt.id = d.idDocumentsType WHERE d.deletedAt IS NULL AND d.idEmployees = @id";
            // An empty type list means no type filter.
            if (!string.IsNullOrEmpty(listIdDocumentsType)) sql += " AND d.idDocumentsType IN " + InList(listIdDocumentsType, "t", list);
            return Select(sql + " ORDER BY d.createdAt DESC", list.ToArray());
        }

        public DataTable GetEmployeeDocumentsById(string idDocuments)
        {
            // All columns, bytes included, with no deletedAt test.
            return Select("SELECT * FROM EmployeeDocuments WHERE idDocuments = @id", Param("@id", idDocuments));
        }

        #endregion

        #region Employees Movements and Faults

        public DataTable GetAllEmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var list = new List<SqlParameter> { Param("@start", startDate), Param("@end", endDate) };
            // The device is LEFT joined, so a movement with no device is still listed; ordered by
            // employee and then time.
            return Select("SELECT m.*, e.idEmployees, e.number, e.name, d.name AS deviceName FROM Moviments AS m INNER JOIN Employees AS e ON e.idEmployees = m.idEmployee LEFT JOIN Devices AS d ON d.idDevices = m.device WHERE m.deletedAt IS NULL AND m.date >= @start AND m.date <= @end AND m.idEmployee IN " + InList(listIdEmployees, "e", list) + " ORDER BY m.idEmployee, m.date", list.ToArray());
        }

        /// <summary>
        /// Removes the absences the processing set by itself (the system-fault reasons: fault,
        /// late, early exit, month absence) of the employees that start in the period.
        /// </summary>
        public int DeleteAllEmployeesSystemFaults(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            // The start is cut to midnight and the end is used as given: an end of D 00:00 leaves
            // out faults starting later on D.
            var list = new List<SqlParameter> { Param("@start", startDate.Date), Param("@end", endDate) };
            // The reasons the processing creates by itself: two from SharedUtils and three written
            // here. Absences with any other reason are never touched.
            var reasons = new[] { SharedUtils.IdJustificationTypeFault, SharedUtils.IdJustificationTypeAlfaInjusticeAbsenceGENreports, "de0032ab-357b-42e9-9188-d61592dbe2c5", "64696ecc-4ffd-4e76-b646-67b947444cbd", "64696ecc-4ffd-4e76-b646-67b947444cbe" };
            // Two lists in one statement, with prefixes r and e, so their parameter names do not
            // collide.
            return ExecuteScalarWithParameters("UPDATE Absences SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND startDate >= @start AND startDate <= @end AND idReasons IN " + InList(string.Join(",", reasons), "r", list) +
                " AND idAbsences IN (SELECT idAbsences FROM EmployeeAbsences WHERE deletedAt IS NULL AND idEmployees IN " + InList(listIdEmployees, "e", list) + ")", list.ToArray());
        }

        /// <summary>
        /// Disables the employees whose exit date has passed.
        /// </summary>
        public int UpdateInactiveUsersInAccess()
        {
            // Strictly before today: an exit date of yesterday disables the employee, while an
            // exit date of today keeps him enabled until the next run.
            return ExecuteScalarWithParameters("UPDATE Employees SET enable = 0, updatedAt = GETDATE() WHERE deletedAt IS NULL AND enable = 1 AND exitDate IS NOT NULL AND exitDate < @today", Param("@today", DateTime.Today));
        }

        #endregion

        #region Employees Automatic Ins and Outs

        public int InsertEmployeesAutomaticInsOuts(string idEmployee, int accordingToSchedule, string movimentType, string time, DateTime beginDate, DateTime endDate, int active, int repeat, string daysToRepeat, DateTime lastRun, bool onlyAddIfHaveMovements, DateTime randomTime, bool addBreakMovements, bool addEntryExitMovements)
        {
            // lastRun and randomTime are stored as passed.
            return Result(InsertWithParameters("EmployeesAutomaticInsOuts", "idEmployeesAutomaticInsOuts", Param("@idEmployees", idEmployee), Param("@accordingToSchedule", accordingToSchedule), Param("@movimentType", movimentType),
                Param("@time", time), Param("@beginDate", beginDate), Param("@endDate", endDate), Param("@active", active), Param("@repeat", repeat), Param("@daysToRepeat", daysToRepeat), Param("@lastRun", lastRun),
                Param("@onlyAddIfHaveMovements", onlyAddIfHaveMovements), Param("@randomTime", randomTime), Param("@addBreakMovements", addBreakMovements), Param("@addEntryExitMovements", addEntryExitMovements)));
        }

        public int UpdateEmployeesAutomaticInsOuts(string idEmployeesAutomaticInsOuts, string idEmployee, int accordingToSchedule, string movimentType, string time, DateTime beginDate, DateTime endDate, int active, int repeat, string daysToRepeat, bool onlyAddIfHaveMovements, DateTime randomTime, bool addBreakMovements, bool addEntryExitMovements)
        {
            // lastRun is not part of this update; UpdateEmployeesAutomaticInsOutsLastRun sets it.
            return UpdateWithParameters("EmployeesAutomaticInsOuts", "idEmployeesAutomaticInsOuts", idEmployeesAutomaticInsOuts, Param("@idEmployees", idEmployee), Param("@accordingToSchedule", accordingToSchedule),
                Param("@movimentType", movimentType), Param("@time", time), Param("@beginDate", beginDate), Param("@endDate", endDate), Param("@active", active), Param("@repeat", repeat), Param("@daysToRepeat", daysToRepeat),
                Param("@onlyAddIfHaveMovements", onlyAddIfHaveMovements), Param("@randomTime", randomTime), Param("@addBreakMovements", addBreakMovements), Param("@addEntryExitMovements", addEntryExitMovements));
        }

        public int UpdateEmployeesAutomaticInsOutsLastRun(string idEmployeesAutomaticInsOuts, DateTime lastRun)
        {
            // Only the last run time.
            return UpdateWithParameters("EmployeesAutomaticInsOuts", "idEmployeesAutomaticInsOuts", idEmployeesAutomaticInsOuts, Param("@lastRun", lastRun));
        }

        public int DeleteEmployeesAutomaticInsOuts(string idEmployeesAutomaticInsOuts)
        {
            // Stamps one rule.
            return SoftDelete("EmployeesAutomaticInsOuts", "idEmployeesAutomaticInsOuts", idEmployeesAutomaticInsOuts);
        }

        /// <summary>
        /// Rules of employees not removed; idEmployees is repeated as idEmployee.
        /// </summary>
        private const string AutomaticSelect = "SELECT a.*, a.idEmployees AS idEmployee, e.name, e.number FROM EmployeesAutomaticInsOuts AS a INNER JOIN Employees AS e ON e.idEmployees = a.idEmployees WHERE a.deletedAt IS NULL AND e.deletedAt IS NULL ";

        public DataTable GetAllEmployeesAutomaticInsOuts()
        {
            // By name, then by time.
            return Select(AutomaticSelect + "ORDER BY e.name, a.time");
        }

        public DataTable GetEmployeesAutomaticInsOuts(string idEmployee)
        {
            // The employee's rules by time, active or not.
            return Select(AutomaticSelect + "AND a.idEmployees = @id ORDER BY a.time", Param("@id", idEmployee));
        }

        /// <summary>
        /// The active rules of the employee whose period holds today.
        /// </summary>
        public DataTable GetEmployeesAutomaticInsOutsToProcess(string idEmployee)
        {
            // Active rules whose period holds today; an open endDate never ends.
            return Select(AutomaticSelect + "AND a.active = 1 AND a.idEmployees = @id AND a.beginDate <= @today AND (a.endDate IS NULL OR a.endDate >= @today) ORDER BY a.time", Param("@id", idEmployee), Param("@today", DateTime.Today));
        }

        /// <summary>
        /// The employees that have automatic rules (one row each).
        /// </summary>
        public DataTable GetEmployeesAutomaticInsOutsGroup()
        {
            // Grouping gives one row per employee, however many rules he has.
            return Select("SELECT a.idEmployees, a.idEmployees AS idEmployee, e.name, e.number FROM EmployeesAutomaticInsOuts AS a INNER JOIN Employees AS e ON e.idEmployees = a.idEmployees WHERE a.deletedAt IS NULL AND e.deletedAt IS NULL GROUP BY a.idEmployees, e.name, e.number ORDER BY e.name");
        }

        public DataTable GetEmployeesAutomaticInsOutsGroupWithDate()
        {
            // Active rules only. MIN and MAX ignore NULLs, so an open endDate on one rule does not
            // show when another rule has a date.
            return Select("SELECT a.idEmployees, a.idEmployees AS idEmployee, e.name, e.number, MIN(a.beginDate) AS beginDate, MAX(a.endDate) AS endDate, MAX(a.lastRun) AS lastRun FROM EmployeesAutomaticInsOuts AS a INNER JOIN Employees AS e ON e.idEmployees = a.idEmployees WHERE a.deletedAt IS NULL AND e.deletedAt IS NULL AND a.active = 1 GROUP BY a.idEmployees, e.name, e.number ORDER BY e.name");
        }

        #endregion

        #region Device Users

        /// <summary>
        /// A user received from a push terminal (ADMS): stored, or updated when the terminal
        /// already sent that PIN. Returns the row id, or "-1".
        /// </summary>
        public string addUserToDevice(string PIN, string Name, string Pri, string Password, string Card, string Grp, string Tz, string serialNumber, string cardNumber, string idDevice, string idUser)
        {
            // Looks up by PIN and terminal. An idDevice that is not a GUID becomes NULL, and =
            // NULL is never true, so the lookup finds nothing and a new row is inserted.
            var id = SelectValue("SELECT idDeviceUsers FROM DeviceUsers WHERE deletedAt IS NULL AND PIN = @pin AND idDevices = @idDevice", Param("@pin", PIN), Param("@idDevice", Ref(idDevice)));
            // One parameter set for either statement.
            var values = new[] { Param("@PIN", PIN), Param("@name", Name), Param("@privilege", Pri), Param("@password", Password), Param("@card", Card), Param("@grp", Grp), Param("@tz", Tz),
                Param("@serialNumber", serialNumber), Param("@cardNumber", cardNumber), Param("@idDevices", Ref(idDevice)), Param("@idUsers", Ref(idUser)) };
            if (id != null)
            {
                // An update keeps the existing row id.
                return UpdateWithParameters("DeviceUsers", "idDeviceUsers", id.ToString(), values) >= 0 ? id.ToString() : "-1";
            }
            return InsertWithParameters("DeviceUsers", "idDeviceUsers", values);
        }

        public string addUserFPToDevice(string PIN, string FPID, string Valid, string TMP, string serialNumber, string idDevice, string idUser)
        {
            // Fingerprints are keyed by PIN, finger id and terminal.
            var id = SelectValue("SELECT idDeviceUsersFP FROM DeviceUsersFP WHERE deletedAt IS NULL AND PIN = @pin AND FPID = @fpid AND idDevices = @idDevice", Param("@pin", PIN), Param("@fpid", FPID), Param("@idDevice", Ref(idDevice)));
            var values = new[] { Param("@PIN", PIN), Param("@FPID", FPID), Param("@valid", Valid), Param("@TMP", TMP), Param("@serialNumber", serialNumber), Param("@idDevices", Ref(idDevice)), Param("@idUsers", Ref(idUser)) };
            if (id != null)
            {
                return UpdateWithParameters("DeviceUsersFP", "idDeviceUsersFP", id.ToString(), values) >= 0 ? id.ToString() : "-1";
            }
            // Returns the new id or "-1".
            return InsertWithParameters("DeviceUsersFP", "idDeviceUsersFP", values);
        }

        #endregion

        #region Scale Services

        public int AddScaleServiceSchedules(string idScaleServices, string idSchedules, bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool dom, bool vFer, bool fer, bool aFer, int numberOfEmpl, int numberOfHoursCompensation)
        {
            // The day flags are written one per column under their own names.
            return Result(InsertWithParameters("ScalesServicesSchedules", "idScalesServicesSchedules", Param("@id_ScalesServices", idScaleServices), Param("@idSchedules", idSchedules), Param("@seg", seg), Param("@ter", ter),
                Param("@qua", qua), Param("@qui", qui), Param("@sex", sex), Param("@sab", sab), Param("@dom", dom), Param("@vFer", vFer), Param("@fer", fer), Param("@aFer", aFer), Param("@numberOfEmpl", numberOfEmpl),
                Param("@numberOfHoursCompensation", numberOfHoursCompensation)));
        }

        public int DelAllScaleServiceSchedules(string idScaleServices)
        {
            // Stamps every live schedule of the service at once, so a set can be rewritten with
            // this followed by AddScaleServiceSchedules.
            return ExecuteScalarWithParameters("UPDATE ScalesServicesSchedules SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND id_ScalesServices = @id", Param("@id", idScaleServices));
        }

        public int AddScaleServiceSkills(string idScaleServices, string skill)
        {
            // Link row; 1 or -1.
            return Result(InsertWithParameters("ScalesServicesSkills", "idScalesServicesSkills", Param("@id_ScalesServices", idScaleServices), Param("@idSkill", skill)));
        }

        public int DelAllScaleServiceSkills(string idScaleServices)
        {
            // Stamps all live skills of the service.
            return ExecuteScalarWithParameters("UPDATE ScalesServicesSkills SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND id_ScalesServices = @id", Param("@id", idScaleServices));
        }

        public DataTable GetScaleServiceSkills(string idScaleServices)
        {
            // An inner join with Skill, by skill name.
            return Select("SELECT sss.*, s.name FROM ScalesServicesSkills AS sss INNER JOIN Skill AS s ON s.idSkill = sss.idSkill WHERE sss.deletedAt IS NULL AND sss.id_ScalesServices = @id ORDER BY s.name", Param("@id", idScaleServices));
        }

        #endregion

        #region Visitors

        /// <summary>
        /// Return codes as NewOrUpdateEmployee: the id, "-2" for a number already in use, "-1" on
        /// failure.
        /// </summary>
        public string UpdateVisitor(int number, string name, string company, string observations, string idDocuments, string docNumber, string password, string template, bool allowAcess, bool insert, string idUsers, bool active, int gender, string idVisitors, string idCardProfile, int master, DateTime dateBirth, string profession, string address, string fiscalNumber, string maritalStatus, string phone, string cellphone, string email, string protocol, string package, string family, DateTime dateRegistration, string healthObservations, string emergencyName, string emergencyPhone, string weight, string goals, string preferences, string personalTrainerName, string personalTrainerSchedule, DateTime lastPayment, DateTime annuity, DateTime monthlyPayment, bool allowNegativeBalance)
        {
            // Reference ids pass through Ref; the same set serves insert and update.
            var values = new[]
            {
                Param("@number", number), Param("@name", name), Param("@company", company), Param("@observations", observations), Param("@idDocuments", Ref(idDocuments)), Param("@docNumber", docNumber),
                Param("@password", password), Param("@template", template), Param("@allowAcess", allowAcess), Param("@idUsers", Ref(idUsers)), Param("@active", active), Param("@gender", gender),
                Param("@idCardProfile", Ref(idCardProfile)), Param("@master", master), Param("@dateBirth", dateBirth), Param("@profession", profession), Param("@address", address), Param("@fiscalNumber", fiscalNumber),
                Param("@maritalStatus", maritalStatus), Param("@phone", phone), Param("@cellphone", cellphone), Param("@email", email), Param("@protocol", protocol), Param("@package", package), Param("@family", family),
                Param("@dateRegistration", dateRegistration), Param("@healthObservations", healthObservations), Param("@emergencyName", emergencyName), Param("@emergencyPhone", emergencyPhone), Param("@weight", weight),
                Param("@goals", goals), Param("@preferences", preferences), Param("@personalTrainerName", personalTrainerName), Param("@personalTrainerSchedule", personalTrainerSchedule), Param("@lastPayment", lastPayment),
                Param("@annuity", annuity), Param("@monthlyPayment", monthlyPayment), Param("@allowNegativeBalance", allowNegativeBalance)
            };
            if (insert)
            {
                // Any live visitor with the number blocks the insert, active or not. The employee
                // check, by contrast, looks only at enabled employees.
                if (SelectValue("SELECT idVisitors FROM Visitors WHERE deletedAt IS NULL AND number = @number", Param("@number", number)) != null)
                {
                    return "-2";
                }
                return InsertWithParameters("Visitors", "idVisitors", values);
            }
            // A non-negative update result returns the id passed in.
            return UpdateWithParameters("Visitors", "idVisitors", idVisitors, values) >= 0 ? idVisitors : "-1";
        }

        public DataSet getVisitor(string idVisitors)
        {
            // No deletedAt test.
            return GetFromDBWithParameters("SELECT * FROM Visitors WHERE idVisitors = @id", Param("@id", idVisitors));
        }

        public DataSet getVisitorMoviments(string idVisitors, DateTime startDate, DateTime stopDate)
        {
            // The bounds are used as given.
            return GetFromDBWithParameters("SELECT mv.*, v.name, v.number FROM MovimentsVisitors AS mv INNER JOIN Visitors AS v ON v.idVisitors = mv.idVisitors WHERE mv.deletedAt IS NULL AND mv.idVisitors = @id AND mv.date >= @start AND mv.date <= @stop ORDER BY mv.date",
                Param("@id", idVisitors), Param("@start", startDate), Param("@stop", stopDate));
        }

        public DataTable GetVisitorsByCreatedAt(DateTime date)
        {
            // Created or updated since the date.
            return Select("SELECT * FROM Visitors WHERE deletedAt IS NULL AND (createdAt >= @date OR updatedAt >= @date) ORDER BY name", Param("@date", date));
        }

        public DataTable GetVisitorsToEncrypt()
        {
            // Every live visitor with all columns.
            return Select("SELECT * FROM Visitors WHERE deletedAt IS NULL");
        }

        /// <summary>
        /// Visits whose host has not been told yet, with the host's e-mails.
        /// </summary>
        public DataTable GetVisitorsToNotify()
        {
            // Pending notifications: notified NULL or 0, oldest first, with both of the host's
            // e-mail addresses.
            return Select("SELECT vn.*, v.name AS visitorName, v.company, e.name, e.companyEmail, e.personalEmail FROM VisitorsNotification AS vn INNER JOIN Visitors AS v ON v.idVisitors = vn.idVisitors INNER JOIN Employees AS e ON e.idEmployees = vn.idEmployees WHERE vn.deletedAt IS NULL AND ISNULL(vn.notified, 0) = 0 ORDER BY vn.createdAt");
        }

        public int UpdateVisitorsNotification(string idVisitorsNotification)
        {
            // Marks the notification sent, with the current local time. This takes it out of
            // GetVisitorsToNotify.
            return UpdateWithParameters("VisitorsNotification", "idVisitorsNotification", idVisitorsNotification, Param("@notified", true), Param("@dateNotified", DateTime.Now));
        }

        #endregion
    }
}
