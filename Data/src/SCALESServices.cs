/*
 * Reads and writes the SQL Server rows behind scale services, their employee assignments,
 * schedules, operational requirements and rules, through the query helpers inherited from
 * MainObject. Each method builds T-SQL text with string.Format or concatenation, passes string
 * arguments through EscapeSql, and hands the text to ExecuteScalar, GetFromDB or
 * GetFromDBDataTable. Most statements start with SET DATEFORMAT ymd so that the date strings from
 * SharedUtils are read as year-month-day. Removal is soft: deletedAt is stamped with the current
 * time, and the read queries keep only rows whose deletedAt IS NULL. Link sets are replaced by
 * stamping every current row for an owner as deleted and then inserting the new rows, so the
 * delete step must run before the inserts.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using System.Collections;
using System.Collections.Generic;
using time.track.utils.Shared;

namespace Data
{
    /// <summary>
    /// Holds no state of its own; every query goes through the connection that the constructor
    /// hands to MainObject.
    /// </summary>
    public class scalesServices : MainObject
    {
        /// <summary>
        /// The connection string is stored through SetConnection before any query method can run,
        /// so each instance is bound to one database.
        /// </summary>
        public scalesServices(string conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubles each single quote so that a value stays inside the '...' literal it is formatted
        /// into; for example O'Neil becomes O''Neil. A null input comes back as null, and
        /// string.Format then writes nothing for it, so the SQL gets two adjacent quotes rather
        /// than NULL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces all current service assignments of one employee: first every live
        /// EmployeesScalesServices row of that employee is soft-deleted, then one new row is
        /// inserted per id in the list. Returns 0 in every case that does not throw.
        /// </summary>
        public int SetEmployeeScalesServices(string idEmployee, ArrayList scalesServicesIds)
        {
            // Placeholder {0} is the employee id and {1} the deletion time, so the argument order
            // here is the reverse of how they appear in the text.
            string select = string.Format("SET DATEFORMAT ymd " +
                "UPDATE EmployeesScalesServices SET " +
                "deletedAt = '{1}' " +
                "WHERE deletedAt IS NULL AND idEmployees= '{0}'", EscapeSql(idEmployee), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);

            string insert = "";
            // The foreach casts each ArrayList element to string, so an element of any other type
            // throws InvalidCastException before any insert is sent.
            foreach (string scaleserviceId in scalesServicesIds)
            {
                string id = Guid.NewGuid().ToString();
                // Statements are appended into one batch, each with its own fresh GUID and its own
                // SET DATEFORMAT, and each ends with a semicolon so they can be sent together. The
                // percentage column is always written as 100.
                insert += string.Format(@"
                SET DATEFORMAT ymd INSERT INTO [EmployeesScalesServices] (idEmployeesScalesServices, [idEmployees],[id_ScalesServices],[percentage], createdAt) VALUES ('{0}' , '{1}', '{2}', 100, '{3}'); ",
                    id, EscapeSql(idEmployee), EscapeSql(scaleserviceId), SharedUtils.DateTimeNowToString());
            }
            // The whole batch of inserts goes to the database in this single call, after the
            // soft-delete above has already been sent on its own.
            ExecuteScalar(insert);
            return 0;
        }

        /// <summary>
        /// Joins each live service to the employee's live assignment rows, so a service assigned
        /// twice appears twice. The assignment's startDate, endDate and row id come along so a
        /// caller can edit one specific assignment.
        /// </summary>
        public DataTable GetScalesServicesOfEmployee(string idEmployee)
        {
            string select = string.Format(@"
            SET DATEFORMAT ymd 
            SELECT ss.id_ScalesServices, ss.id_Father, ss.name, ss.unitary, ss.description, 
                    ss.minEmpQuant, ss.maxEmpQuant, ss.switchTimeLimit, ss.preferenceTimeLimit, ss.code, 
                    ss.abbreviation, ss.xmlRules, ss.idDepartment, ss.numberOfHoursPerWorkingDay, ess.startDate, ess.endDate, ess.idEmployeesScalesServices
            FROM ScalesServices ss, EmployeesScalesServices ess 
            WHERE ss.deletedAt IS NULL AND ess.deletedAt IS NULL
            AND ss.id_ScalesServices = ess.id_ScalesServices
            AND (ess.idEmployees = '{0}')
            ORDER BY ss.name  ", EscapeSql(idEmployee));
            return GetFromDBDataTable(select);
        }
        /// <summary>
        /// Returns every live service ordered by name, except the one row whose id is written as a
        /// literal in the WHERE clause.
        /// </summary>
        public DataTable GetAllscalesServices()
        {
            string select = @"
            SET DATEFORMAT ymd SELECT id_ScalesServices, id_Father, name, unitary, description, minEmpQuant, maxEmpQuant, switchTimeLimit, preferenceTimeLimit, 
            code, abbreviation, xmlRules, idDepartment, otherText, startDate, endDate, clientName, clientPhone, clientMail, servicePeriod, servType, 
            financeData, contactPerson, inspPeriod, serviceLocal, serviceResp, characterizationPhysicalSpace, deliverReport, reportFrequency, numberOfHoursPerWorkingDay
            FROM [ScalesServices] 
            WHERE deletedAt IS NULL AND id_ScalesServices <> '34ecb278-a5de-463c-b623-f35231f15a07'
            ORDER BY name ";
            
            return GetFromDBDataTable(select);
        }
        /// <summary>
        /// The verbatim template holds only the {0} placeholder and is formatted afterwards; only
        /// enabled, live employees whose typeOfApproval is 0, 3 or 4 and who have a live assignment
        /// to the service are listed, ordered by employee number.
        /// </summary>
        public DataTable GetScalesServicesEmployee(string idScalesServices)
        {
            string select = @"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, e.gender, e.dateBirth, e.idDepartment, e.idProfile, 
                    e.fiscalNumber, e.identityTicket, e.identityTicketDate, e.identityTicketCity, e.passportNumber, 
                    e.passportCountry, e.joinDate, e.nationality, e.address, e.postalCode, e.companyMobilePhone, 
                    e.city, e.country, e.personalHousePhone, e.personalMobilePhone, e.personalEmail, e.companyPhone, 
                    e.companyEmail, e.password, e.photo, e.emergencyName1, e.emergencyPhone1, e.emergencyName2, 
                    e.emergencyPhone2, e.bloodType, e.enable, e.oldEmployee, e.notes, e.socialSecurity, 
                    e.idAcademicDegree, e.workType, e.deviceName, e.devicePrivilege, e.minWeekHours, 
                    e.rhEmployeeNumber, e.initials, e.id_ScalesServices, e.idEmployeePreferences, e.idSuperior, 
                    e.activeDirName, e.imported, e.showdata, e.recicleDate, e.quadro, e.workCity, 
                    e.hoursPackage, e.exitDate, ess.startDate, ess.endDate
            FROM Employees e, EmployeesScalesServices ess
            WHERE e.deletedAt IS NULL AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) AND ess.deletedAt IS NULL AND e.idEmployees = ess.idEmployees AND ess.id_ScalesServices = '{0}' ORDER BY e.number";
            select = String.Format(select, EscapeSql(idScalesServices));
            return GetFromDBDataTable(select);
        }
        /// <summary>
        /// Soft-deletes the service row only; its employee links are left alone, and
        /// delEmployeeScalesServices is the method that stamps those by service id.
        /// </summary>
        public int DelScalesServices(string id_ScalesServices)
        {
            string select = "SET DATEFORMAT ymd " +
                "UPDATE ScalesServices SET " +
                "deletedAt = '{1}' " +
                "WHERE deletedAt IS NULL AND id_ScalesServices= '{0}'";

            select = string.Format(select, EscapeSql(id_ScalesServices), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Inserts a new service with a fresh GUID and returns that GUID, so callers can attach
        /// schedules, rules or employees to it afterwards. Placeholders {0} to {30} follow the
        /// column list in order; integer arguments are also written inside quotes and left for SQL
        /// Server to convert.
        /// </summary>
        public string AddScalesServices(string id_Father, string name, int unitary, string description, int minEmp, int maxEmp, int switchTimeLim, int prefTimeLim, string code, string abbre, string xmlRules, string idDep, string otherText, DateTime init, DateTime end, string clientName, string clientPhone, string clientMail, int servicePeriod, string servType, string financeData, string contactPerson, string inspPeriod, string serviceLocal, string serviceResp, string characterizationPhysicalSpace, string deliverReport, string reportFrequency, int numberOfHoursPerWorkingDay)
        {

            string idScalesServices = Guid.NewGuid().ToString();
            // The abbreviation is cut to its first five characters, for example ABCDEFG is stored
            // as ABCDE; a null abbre throws NullReferenceException here, before anything is sent.
            if (abbre.Length > 5)
            {
                abbre = abbre.Substring(0, 5);
            }
            string select = string.Format(@"
            SET DATEFORMAT ymd 
            INSERT INTO [ScalesServices] (id_ScalesServices, [id_Father],[name],[unitary],[description],[minEmpQuant],[maxEmpQuant],[switchTimeLimit],[preferenceTimeLimit],[code], 
            [abbreviation],[xmlRules],[idDepartment],[otherText],[startDate],[endDate],[clientName],[clientPhone],[clientMail],[servicePeriod],[servType],  
            [financeData], [contactPerson], [inspPeriod], [serviceLocal], [serviceResp], [characterizationPhysicalSpace], [deliverReport], [reportFrequency], createdAt, numberOfHoursPerWorkingDay) 
            VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', 
            '{23}', '{24}', '{25}', '{26}', '{27}', '{28}', '{29}', '{30}') ",

            idScalesServices, EscapeSql(id_Father), EscapeSql(name), unitary, EscapeSql(description), minEmp, maxEmp, switchTimeLim, prefTimeLim, EscapeSql(code), EscapeSql(abbre), EscapeSql(xmlRules), EscapeSql(idDep), EscapeSql(otherText), SharedUtils.DateTimeToString(init),
            SharedUtils.DateTimeToString(end), EscapeSql(clientName), EscapeSql(clientPhone), EscapeSql(clientMail), servicePeriod, EscapeSql(servType), EscapeSql(financeData), EscapeSql(contactPerson), EscapeSql(inspPeriod), EscapeSql(serviceLocal), EscapeSql(serviceResp),
            EscapeSql(characterizationPhysicalSpace), EscapeSql(deliverReport), EscapeSql(reportFrequency), SharedUtils.DateTimeNowToString(), numberOfHoursPerWorkingDay);

            // The insert is sent here, and the GUID built above is returned whatever ExecuteScalar
            // reports.
            ExecuteScalar(select);
            return idScalesServices;
        }

        public int delEmployeeScalesServices(string ScalesServices)
        {

            string select = "SET DATEFORMAT ymd UPDATE EmployeesScalesServices " +
                "SET deletedAt = '{1}' " +
                "WHERE deletedAt IS NULL AND id_ScalesServices= '{0}'";

            select = string.Format(select, EscapeSql(ScalesServices), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Overwrites every editable column of one service and stamps updatedAt; the WHERE matches
        /// by id alone, so a soft-deleted service is updated as well.
        /// </summary>
        public int UpdateScalesServices(string id_ScalesServices, string id_Father, string name, int unitary, string description, int minEmp, int maxEmp, int switchTimeLim, int prefTimeLim, string code, string abbre, string xmlRules, string idDep, string otherText, DateTime init, DateTime end, string clientName, string clientPhone, string clientMail, int servicePeriod, string servType, string financeData, string contactPerson, string inspPeriod, string serviceLocal, string serviceResp, string characterizationPhysicalSpace, string deliverReport, string reportFrequency, int numberOfHoursPerWorkingDay)
        {
            // Placeholder numbers are not in argument order: the service id is argument {12} and
            // goes into the WHERE clause, while otherText is {13}. Any new argument must keep
            // these positions aligned with the list below.
            string select = String.Format(@"
            SET DATEFORMAT ymd 
            UPDATE [ScalesServices] SET [id_Father] = '{0}', [name] = '{1}', [unitary] = '{2}', [description] = '{3}',
            [minEmpQuant] = '{4}', [maxEmpQuant] = '{5}', [switchTimeLimit] = '{6}', [preferenceTimeLimit] = '{7}', [code] = '{8}',
            [abbreviation] = '{9}', [xmlRules] = '{10}', [idDepartment] = '{11}', [otherText] = '{13}', [startDate] = '{14}', [endDate] = '{15}',
            [clientName] = '{16}', [clientPhone] = '{17}', [clientMail] = '{18}', [servicePeriod] = '{19}', [servType] = '{20}', [financeData] = '{21}',
            [contactPerson] ='{22}', [inspPeriod] = '{23}', [serviceLocal] = '{24}', [serviceResp] = '{25}', [characterizationPhysicalSpace] = '{26}',
            [deliverReport] = '{27}', [reportFrequency] = '{28}', updatedAt = '{29}', numberOfHoursPerWorkingDay = '{30}'
            WHERE id_ScalesServices= '{12}'",
            EscapeSql(id_Father), EscapeSql(name), unitary, EscapeSql(description), minEmp, maxEmp, switchTimeLim, prefTimeLim, EscapeSql(code), EscapeSql(abbre), EscapeSql(xmlRules), EscapeSql(idDep), EscapeSql(id_ScalesServices), EscapeSql(otherText), SharedUtils.DateTimeToString(init),
            SharedUtils.DateTimeToString(end), EscapeSql(clientName), EscapeSql(clientPhone), EscapeSql(clientMail), servicePeriod, EscapeSql(servType), EscapeSql(financeData), EscapeSql(contactPerson), EscapeSql(inspPeriod), EscapeSql(serviceLocal), EscapeSql(serviceResp),
            EscapeSql(characterizationPhysicalSpace), EscapeSql(deliverReport), EscapeSql(reportFrequency), SharedUtils.DateTimeNowToString(), numberOfHoursPerWorkingDay);

            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Same column set as GetAllscalesServices, but restricted to one live service id, so the
        /// table holds zero or one row.
        /// </summary>
        public DataTable GetScalesServices(string idScalesServices)
        {
            string select = String.Format(@"
            SET DATEFORMAT ymd 
            SELECT id_ScalesServices, id_Father, name, unitary, description, minEmpQuant, maxEmpQuant, switchTimeLimit, preferenceTimeLimit, code, abbreviation,  
            xmlRules, idDepartment, otherText, startDate, endDate, clientName, clientPhone, clientMail, servicePeriod, servType, financeData, contactPerson, 
            inspPeriod, serviceLocal, serviceResp, characterizationPhysicalSpace, deliverReport, reportFrequency, numberOfHoursPerWorkingDay
            FROM [ScalesServices] 
            WHERE deletedAt IS NULL AND id_ScalesServices = '{0}' 
            ORDER BY name", EscapeSql(idScalesServices));
            return GetFromDBDataTable(select);
        }

        /// <summary>
        /// Returns every column of the live schedule links of one service, plus the linked
        /// schedule's name under the alias schedule, ordered by that name.
        /// </summary>
        public DataTable GetScalesServicesSchedulesInfo(string idScalesServices)
        {
            string select = string.Format("SET DATEFORMAT ymd SELECT sss.*, s.name as schedule FROM ScalesServicesSchedules sss, Schedules s " +
                "WHERE sss.deletedAt IS NULL AND s.deletedAt IS NULL AND sss.idSchedules = s.idSchedules AND id_ScalesServices= '{0}' ORDER BY s.name", EscapeSql(idScalesServices));
            return GetFromDBDataTable(select);
        }

        /// <summary>
        /// One row per live schedule linked to the service, with the service columns repeated on
        /// each row. Schedule columns whose names clash with service columns are aliased
        /// (ScheduleName, minEmpSchedule, maxEmpSchedule, abbreviationSchedule) so both sets
        /// survive in the result.
        /// </summary>
        public DataTable GetScalesServicesSchedules(string idScalesServices)
        {
            string select = String.Format(@"SET DATEFORMAT ymd
            SELECT ss.id_ScalesServices, ss.id_Father, ss.name, ss.unitary, ss.description, ss.minEmpQuant, ss.maxEmpQuant, ss.switchTimeLimit, 
            ss.preferenceTimeLimit, ss.code,  ss.abbreviation, ss.xmlRules, ss.idDepartment, ss.otherText, ss.startDate, ss.endDate, ss.clientName, ss.clientPhone, 
            ss.clientMail, ss.servicePeriod, ss.servType,  sss.idSchedules, sss.idScalesServicesSchedules, sss.seg, sss.ter, sss.qua, sss.qui, sss.sex, sss.sab, 
            sss.dom, sss.fer, sss.vFer, sss.numberOfEmpl, sss.aFer,  s.isento, s.stopExitHour, s.startExitHour, s.stopEntryHour, s.startEntryHour, s.exitHour, 
            s.entryHour, s.minWorkHours, s.name AS ScheduleName, s.scaleSchedule,   s.color, s.minEmpQuant AS minEmpSchedule, s.maxEmpQuant AS maxEmpSchedule, 
            s.abbreviation AS abbreviationSchedule, s.textColor, sss.numberOfHoursCompensation, ss.numberOfHoursPerWorkingDay, ss.observations

            FROM ScalesServices AS ss, ScalesServicesSchedules AS sss, Schedules AS s

            WHERE ss.deletedAt IS NULL AND sss.deletedAt IS NULL AND s.deletedAt IS NULL 
            AND ss.id_ScalesServices = sss.id_ScalesServices 
            AND sss.idSchedules = s.idSchedules 
            AND ss.id_ScalesServices= '{0}'

            ORDER BY s.name
            ",
            EscapeSql(idScalesServices));
            return GetFromDBDataTable(select);
        }

        /// <summary>
        /// Lists the Scale entries of one service between two instants, with schedule and employee
        /// display fields. Both bounds are inclusive and keep their time of day, so passing
        /// midnight as endDate leaves out later entries on that day.
        /// </summary>
        public DataTable GetEmployeeScales(string idScalesService, DateTime startDate, DateTime endDate)
        {
            string select = @"SET DATEFORMAT ymd 
            SELECT [idScale], s.[idEmployees], s.[id_scalesServices], s.[idSchedules], [date], h.[name] as scheduleName,  
            h.[abbreviation] as ScheduleAbbrev, h.[color] as ScheduleColor, e.[number] as employeeIni, e.[name] as employeeName, h.[textColor] as textColor 
            FROM [Schedules] h, [Scale] s, [Employees] e
            WHERE h.deletedAt IS NULL AND s.deletedAt IS NULL AND e.deletedAt IS NULL AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
            AND h.[idSchedules] = s.[idSchedules] AND s.[idEmployees] = e.[idEmployees] 
            AND s.[id_scalesServices] = '{0}' 
            AND (date >= '{1}') AND (date <= '{2}')
            ORDER BY e.number ";

            select = String.Format(select, EscapeSql(idScalesService), SharedUtils.DateTimeToString(startDate), SharedUtils.DateTimeToString(endDate));
            return GetFromDBDataTable(select);
        }

        /// <summary>
        /// Lists the live operational requirements linked to one service with each requirement's
        /// name; when GetFromDB yields no table, the SQL text is logged and null is returned, so
        /// callers must check for null.
        /// </summary>
        public DataTable getAllOperatRequirementsService(string idService)
        {
            string select = string.Format("SET DATEFORMAT ymd SELECT ors.[idOperatRequirementsService], ors.[idOperationalRequirements], ors.[idService], op.[name] FROM [OperatRequirementsService] as ors INNER JOIN [OperationalRequirements] op ON ors.[idOperationalRequirements] = op.[idOperationalRequirements] WHERE ors.deletedAt IS NULL AND [idService] = '{0}'", EscapeSql(idService));
            // The null check and the table count check are nested because either failure leads to
            // the same logging path below.
            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select);
            Log.Error("Error get GetScaleServiceSkills");
            return null;
        }

        /// <summary>
        /// Soft-deletes every live requirement link of the given service at once, not one link, and
        /// returns 0.
        /// </summary>
        public int DelOperatRequirementsService(string selectedIdService)
        {
            string select = "SET DATEFORMAT ymd UPDATE OperatRequirementsService SET " +
                    "deletedAt = '{1}' " +
                    "WHERE deletedAt IS NULL AND [idService]= '{0}'";

            select = string.Format(select, EscapeSql(selectedIdService), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);

            return 0;
        }

        /// <summary>
        /// Inserts one requirement link with a fresh GUID and the current time as createdAt; the
        /// new id is not returned, only 0.
        /// </summary>
        public int addOperatRequirementsService(string idOperationalRequirements, string idService)
        {
            string idOperatRequirementsService = Guid.NewGuid().ToString(); 
            string select = string.Format(@"
            SET DATEFORMAT ymd INSERT INTO [OperatRequirementsService](idOperatRequirementsService, [idOperationalRequirements], [idService], createdAt) VALUES('{0}', '{1}', '{2}', '{3}')",
            idOperatRequirementsService, EscapeSql(idOperationalRequirements), EscapeSql(idService), SharedUtils.DateTimeNowToString());

            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Rewrites both foreign keys of an existing link, found by its own id, and stamps
        /// updatedAt.
        /// </summary>
        public int updateOperatRequirementsService(string idOperatRequirementsService, string idOperationalRequirements, string idService)
        {
            string select = string.Format(@"
            SET DATEFORMAT ymd UPDATE [OperatRequirementsService]  
            SET [idOperationalRequirements] = '{1}', [idService] = '{2}', updatedAt = '{3}' 
            WHERE idOperatRequirementsService= '{0}'",
            EscapeSql(idOperatRequirementsService), EscapeSql(idOperationalRequirements), EscapeSql(idService), SharedUtils.DateTimeNowToString());

            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Lists an employee's live assignments with employee and service names; percentage is left
        /// unqualified and resolves to whichever joined table has that column. Returns null after
        /// logging when no table comes back.
        /// </summary>
        public DataTable GetEmployeeScalesServicesByEmployee(string idEmployee)
        {
            string select = string.Format("SET DATEFORMAT ymd " +
                "SELECT EmployeesScalesServices.idEmployeesScalesServices, EmployeesScalesServices.idEmployees, EmployeesScalesServices.id_ScalesServices, " +
                "Employees.name as EmployeeName, ScalesServices.name as ServiceName, ScalesServices.id_Father, ScalesServices.abbreviation,ScalesServices.unitary,ScalesServices.minEmpQuant,ScalesServices.maxEmpQuant, percentage, " +
                "ScalesServices.numberOfHoursPerWorkingDay, EmployeesScalesServices.startDate, EmployeesScalesServices.endDate " +
                "FROM EmployeesScalesServices, Employees,ScalesServices WHERE " +
                "EmployeesScalesServices.deletedAt IS NULL AND ScalesServices.deletedAt IS NULL AND  EmployeesScalesServices.idEmployees=Employees.idEmployees " +
                "AND EmployeesScalesServices.id_ScalesServices=ScalesServices.id_ScalesServices " +
                "AND EmployeesScalesServices.idEmployees = '{0}'", EscapeSql(idEmployee));

            DataSet ds = GetFromDB(select);
            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Soft-deletes every live assignment of one employee; this is the same statement as the
        /// first step of SetEmployeeScalesServices.
        /// </summary>
        public int DeleleEmployeesScalesServices(string idEmployee)
        {
            string select = string.Format("SET DATEFORMAT ymd UPDATE EmployeesScalesServices SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idEmployees = '{0}'",
                                        EscapeSql(idEmployee), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);
            return 0;
        }
        
        /// <summary>
        /// Replaces an employee's assignments in two steps. Returns 0 when both report success, -1
        /// when the delete step returns non-zero (no inserts are tried then), and -2 when the
        /// insert step returns a negative value.
        /// </summary>
        public int InsertEmployeesScalesServices(string idEmployee, ArrayList ScalesServices)
        {
            int ret = DeleleEmployeesScalesServices(idEmployee);
            if (ret == 0)
            {
                int insert = InsertEmployeesONScalesServices(idEmployee, ScalesServices);
                if (insert < 0)
                {
                    return -2;
                }
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// A null list returns 0 without sending anything. Each element goes through
        /// Convert.ToString, so non-string ids are accepted. Only employee id, service id and
        /// createdAt are written, with no row GUID, dates or percentage.
        /// </summary>
        private int InsertEmployeesONScalesServices(string idEmployee, ArrayList ScaleServies)
        {
            if (ScaleServies == null)
            {
                return 0;
            }
            string select = string.Empty;
            foreach (var ScaleServices in ScaleServies)
            {
                select += string.Format("SET DATEFORMAT ymd INSERT INTO EmployeesScalesServices (idEmployees, id_ScalesServices, createdAt) VALUES ('{0}', '{1}', '{2}'); ",
                                            EscapeSql(idEmployee), EscapeSql(Convert.ToString(ScaleServices)), SharedUtils.DateTimeNowToString());
            }
            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Collects the live services of one department plus those of each direct child department,
        /// one level deep only. The parent's rows come first, then each child's rows in the order
        /// the children are returned, each group sorted by name on its own.
        /// </summary>
        public DataTable GetScalesServicesByDepTree(string idDepartment)
        {
            DataTable services = new DataTable();

            DataTable subDepartmentServices = new DataTable();
            DataTable subDepartment = new DataTable();


            string sel2 = "SET DATEFORMAT ymd SELECT id_ScalesServices, id_Father, name, unitary, description, minEmpQuant, maxEmpQuant, switchTimeLimit, preferenceTimeLimit, code, abbreviation, numberOfHoursPerWorkingDay FROM ScalesServices WHERE deletedAt IS NULL AND idDepartment= '{0}' ORDER BY name ";
            string select = string.Format(sel2, EscapeSql(idDepartment));
            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    services = ds.Tables[0];

            // This is the same query as sel2. It is run once per child department, and its rows
            // are copied into services by value through ItemArray, so both queries must keep the same
            // column list and order.
            string sel3 = "SET DATEFORMAT ymd SELECT id_ScalesServices, id_Father, name, unitary, description, minEmpQuant, maxEmpQuant, switchTimeLimit, preferenceTimeLimit, code, abbreviation, numberOfHoursPerWorkingDay FROM ScalesServices WHERE deletedAt IS NULL AND idDepartment= '{0}' ORDER BY name ";

            string sel = "SET DATEFORMAT ymd SELECT idDepartment, idFather, name, description FROM Department WHERE deletedAt IS NULL AND idFather= '{0}'";
            select = string.Format(sel, EscapeSql(idDepartment));
            ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    subDepartment = ds.Tables[0];

            // For each child department the same service query is run and its rows are appended to
            // services.
            if (subDepartment != null)
                for (int i = 0; i < subDepartment.Rows.Count; i++)
                {
                    string idSubDepartment = subDepartment.Rows[i]["idDepartment"].ToString();

                    // Clears the previous child's result table before the reference is replaced;
                    // its rows were already copied into services by value, so this does not remove
                    // anything from services.
                    subDepartmentServices.Clear();

                    select = string.Format(sel3, EscapeSql(idSubDepartment));
                    ds = GetFromDB(select);

                    if (ds != null)
                        if (ds.Tables.Count > 0)
                            subDepartmentServices = ds.Tables[0];

                    // A child whose query returns no table keeps the cleared table from the step
                    // above, so nothing is appended for it.
                    if (subDepartmentServices != null)
                        for (int l2 = 0; l2 < subDepartmentServices.Rows.Count; l2++)
                            services.Rows.Add(subDepartmentServices.Rows[l2].ItemArray);
                }

            return services;
        }

        /// <summary>
        /// Like GetScalesServices but with fewer columns and no ordering; returns null after
        /// logging when no table comes back.
        /// </summary>
        public DataTable GetScalesServicesByID(string idScalesServices)
        {
            string select = string.Format("SET DATEFORMAT ymd SELECT id_ScalesServices, id_Father, name, unitary, description, minEmpQuant, maxEmpQuant, switchTimeLimit, preferenceTimeLimit, code, abbreviation, idDepartment, numberOfHoursPerWorkingDay FROM ScalesServices WHERE deletedAt IS NULL AND id_ScalesServices = '{0}' ", EscapeSql(idScalesServices));
            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Replaces the schedule links of a service: all live links are soft-deleted, then one row
        /// is inserted per schedule id. The returned value is the last insert's result, or the
        /// delete's result when the list is empty. A null list throws at Count after the delete has
        /// already been sent.
        /// </summary>
        public int UpdateScalesServicesSchedules(string idServ, List<string> idSchedules)
        {
            int ret = DbDelShedulesOfService(idServ);

            for (int i = 0; i < idSchedules.Count; i++)
                ret = InsertScheduleScaleService(idSchedules[i], idServ);

            return ret;
        }

        /// <summary>
        /// Inserts a single link with createdAt; note the argument order is schedule id then
        /// service id, which is the reverse of the placeholder order in the SQL.
        /// </summary>
        private int InsertScheduleScaleService(string idSchedules, string idServ)
        {
            string select = string.Format(@"SET DATEFORMAT ymd INSERT INTO ScalesServicesSchedules(id_ScalesServices,idSchedules, createdAt) VALUES ('{0}', '{1}', '{2}')",
                                            EscapeSql(idServ), EscapeSql(idSchedules), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Stamps deletedAt on every live schedule link of the service and returns 0.
        /// </summary>
        private int DbDelShedulesOfService(string idServ)
        {
            string select = string.Format("SET DATEFORMAT ymd UPDATE ScalesServicesSchedules SET deletedAt = '{1}' WHERE deletedAt IS NULL AND id_ScalesServices = '{0}'",
                                            EscapeSql(idServ), SharedUtils.DateTimeNowToString());

            ExecuteScalar(select); 
            return 0;
        }



        /// <summary>
        /// Finds the distinct enabled employees with a live assignment to any of the given
        /// services. An empty list returns null without a query; a null list throws
        /// NullReferenceException at Count.
        /// </summary>
        public DataTable GetEmployeesIdByScalesServices(ArrayList arrayListScalesServices)
        {
            if (arrayListScalesServices.Count == 0)
            {
                return null;
            }

            string idScalesServices = string.Empty;
            foreach (object idScalesSerivce in arrayListScalesServices)
            {
                // Each id is trimmed of spaces and then of surrounding single quotes before
                // escaping, so ids given already quoted are not quoted twice; for example a,  'b'
                // builds 'a','b', and the trailing comma is cut just below.
                string idValue = Convert.ToString(idScalesSerivce) ?? string.Empty;
                idValue = idValue.Trim().Trim('\'');
                idScalesServices = idScalesServices + "'" + EscapeSql(idValue) + "',";
            }

            // Drops the last character, which is always the comma added after the final id,
            // leaving the list for the IN clause.
            string idScalesService = idScalesServices.Substring(0, idScalesServices.Length - 1);

            string select = "SET DATEFORMAT ymd SELECT DISTINCT(EmployeesScalesServices.idEmployees), Employees.name, Employees.number, Employees.initials, Employees.personalHousePhone, Employees.personalMobilePhone, Employees.personalEmail, Employees.dateBirth, EmployeesScalesServices.startDate, EmployeesScalesServices.endDate " +
                            "FROM EmployeesScalesServices, Employees " +
                            "WHERE EmployeesScalesServices.deletedAt IS NULL AND Employees.enable = 'True' AND (Employees.typeOfApproval = 0 OR Employees.typeOfApproval = 3 OR Employees.typeOfApproval = 4) AND " +
                            " Employees.idEmployees=EmployeesScalesServices.idEmployees "+
                            "AND EmployeesScalesServices.id_ScalesServices in({0}) "+
                            "ORDER BY  Employees.initials ";
            // Here the list is formatted into the text without a second EscapeSql, because each id
            // was escaped when the list was built.
            select = string.Format(select, idScalesService);
            DataSet ds = GetFromDB(select);
            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select);
            Log.Error("Error select !");
            return null;

        }

        /// <summary>
        /// Returns only live services that have at least one live schedule link, found through the
        /// IN subquery; null after logging when no table comes back.
        /// </summary>
        public DataTable GetAllScalesServicesWithSchedule()
        {
            string select = @"SET DATEFORMAT ymd SELECT ss.id_ScalesServices, ss.id_Father, ss.name, ss.unitary, ss.description, ss.minEmpQuant, ss.maxEmpQuant, ss.switchTimeLimit, ss.preferenceTimeLimit, ss.code, ss.abbreviation, ss.xmlRules, ss.idDepartment, ss.numberOfHoursPerWorkingDay FROM ScalesServices ss WHERE ss.deletedAt IS NULL AND ss.id_ScalesServices IN (SELECT id_ScalesServices FROM ScalesServicesSchedules WHERE deletedAt IS NULL)";
            DataSet ds = GetFromDB(select);
            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select);
            Log.Error("Error select !");
            return null;
        }

        //Get Employee Schedule by date (The employee Schedule)
        public System.Data.DataTable GetEmployeeScale(string idEmployees, DateTime date)
        {
            // Returns all columns of one employee's live Scale rows for a single calendar day. The
            // time part of date is dropped and the range runs from that day's midnight to one
            // second before the next midnight, with BETWEEN inclusive at both ends, so the next
            // midnight is not included.
            string select = @"
            SET DATEFORMAT ymd 
            SELECT *
            FROM [Scale] 
            WHERE deletedAt IS NULL AND idEmployees = '{0}' AND date BETWEEN '{1}' AND '{2}'";

            // The formatted text is kept in its own variable so the exact SQL sent is the one
            // logged on failure.
            string select2 = String.Format(select, EscapeSql(idEmployees), SharedUtils.DateTimeToString(date.Date), SharedUtils.DateTimeToString(date.Date.AddDays(1).AddSeconds(-1)));
            System.Data.DataSet ds = GetFromDB(select2);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds.Tables[0];

            Log.Info(select2);
            Log.Error("Error getting schedules from enroll number and date.");
            return null;
        }

        /// <summary>
        /// Returns the whole DataSet, not a table, holding every live rule; null after logging when
        /// no table comes back.
        /// </summary>
        public DataSet GetScalesRules()
        {
            string select = @"
            SET DATEFORMAT ymd 
            SELECT * 
            FROM [ScalesRules] 
            WHERE deletedAt IS NULL ";

            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds;

            Log.Info(select);
            Log.Error("Error getting schedules from enroll number and date.");
            return null;
        }

        /// <summary>
        /// Joins a service's live rule links to their live rules and orders them by rule name.
        /// SELECT * returns the columns of both tables, and a constant description column is added
        /// to them.
        /// </summary>
        public DataSet GetScalesServicesRules(string idScalesServices)
        {
            string select = string.Format(@"SET DATEFORMAT ymd 
            SELECT *, '' as description
            FROM ScalesServicesRules ssr, ScalesRules sr 
            WHERE ssr.deletedAt IS NULL AND sr.deletedAt IS NULL 
            AND ssr.idScalesRules = sr.idScalesRules 
            AND idScalesServices= '{0}' 
            ORDER BY sr.name", EscapeSql(idScalesServices));

            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds;

            Log.Info(select);
            Log.Error("Error getting schedules from enroll number and date.");
            return null;
        }

        /// <summary>
        /// Soft-deletes every live rule link of the service in one statement and returns 0.
        /// </summary>
        public int DeleteScalesServicesRules(string idScaleServices)
        {
            string select = string.Format("UPDATE ScalesServicesRules SET " +
                "deletedAt = '{1}' " +
                "WHERE deletedAt IS NULL AND idScalesServices= '{0}'", EscapeSql(idScaleServices), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);

            return 0;
        }

        /// <summary>
        /// Inserts one rule link with a fresh GUID, the escaped restrictions and colours, and
        /// createdAt; only 0 is returned, not the new id.
        /// </summary>
        public int AddScalesServicesRules(string idScaleServices, string idScalesRules, string restrictions, string textColor, string backColor)
        {
            string idScalesServiesRule = Guid.NewGuid().ToString();
            string select = String.Format("INSERT INTO [ScalesServicesRules] (idScalesServicesRules, [idScalesServices], [idScalesRules], [restrictions], [textColor], [backColor], createdAt)\r\n" +
                                           "                                            VALUES('{0}', '{1}','{2}','{3}','{4}','{5}','{6}')",
                                            idScalesServiesRule, EscapeSql(idScaleServices), EscapeSql(idScalesRules), EscapeSql(restrictions), EscapeSql(textColor), EscapeSql(backColor), SharedUtils.DateTimeNowToString());
            ExecuteScalar(select);

            return 0;
        }

        /// <summary>
        /// Sums numberOfHoursCompensation over the employee's live Scale rows in one service
        /// between two inclusive instants, counting each row through the schedule link it matches
        /// on both service and schedule.
        /// </summary>
        public int GetNumberOfHoursCompensation(string idScalesServices, string idEmployees, DateTime startDate, DateTime endDate)
        {

            string select = string.Format(@"SET DATEFORMAT ymd 
            SELECT SUM(numberOfHoursCompensation)
            FROM ScalesServicesSchedules sss, Scale s
            WHERE sss.deletedAt IS NULL AND s.deletedAt IS NULL
            AND sss.id_ScalesServices = s.id_scalesServices  AND sss.idSchedules = s.idSchedules
            AND s.id_scalesServices = '{0}'
            AND idEmployees = '{1}' 
            AND s.date BETWEEN '{2}' AND '{3}' ", EscapeSql(idScalesServices), EscapeSql(idEmployees), SharedUtils.DateTimeToString(startDate), SharedUtils.DateTimeToString(endDate));

            DataSet ds = GetFromDB(select);

            // An aggregate without GROUP BY returns one row even when nothing matches, with a NULL
            // sum; that value is passed to SharedUtils.GetInt. The fallback of 0 and the logging
            // are reached only when no DataSet or table comes back.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return SharedUtils.GetInt(ds.Tables[0].Rows[0][0]);

            Log.Info(select);
            Log.Error("GetTaskManagementUpdatedInLastSector!");
            return 0;
        }
        
        /// <summary>
        /// Writes only the observations column and updatedAt of one service, leaving every other
        /// column untouched; {1} is the id and {2} the time.
        /// </summary>
        public int UpdateScalesServicesObservations(string id_ScalesServices, string observations)
        {
            string select = string.Format(@"
            SET DATEFORMAT ymd 
            UPDATE [ScalesServices] SET [observations] = '{0}', updatedAt = '{2}'
            WHERE id_ScalesServices= '{1}'",
            EscapeSql(observations), EscapeSql(id_ScalesServices), SharedUtils.DateTimeNowToString());

            ExecuteScalar(select);
            return 0;
        }

        /// <summary>
        /// Inserts one dated assignment with a fresh GUID and passes on whatever ExecuteScalar
        /// returns; unlike SetEmployeeScalesServices it does not remove the employee's existing
        /// assignments.
        /// </summary>
        public int AddEmployeesScalesServices(string idEmployee, string idScalesServices, DateTime startDate, DateTime endDate)
        {
            string idEmployeesScalesServices = Guid.NewGuid().ToString();
            string queryInsert = "SET DATEFORMAT ymd INSERT INTO [EmployeesScalesServices](idEmployeesScalesServices, [idEmployees], [id_ScalesServices], [startDate], [endDate], createdAt) VALUES ('" + idEmployeesScalesServices + "', '" + EscapeSql(idEmployee) + "','" + EscapeSql(idScalesServices) + "','" + SharedUtils.DateTimeToString(startDate) + "','" + SharedUtils.DateTimeToString(endDate) + "', '" + SharedUtils.DateTimeNowToString() + "')";
            return ExecuteScalar(queryInsert);
        }

        /// <summary>
        /// Moves one assignment, found by its own id, to a service and date range and stamps
        /// updatedAt; the WHERE does not check deletedAt, so a soft-deleted row is changed too.
        /// </summary>
        public int UpdateEmployeesScalesServices(string idEmployeesScalesServices, string idScalesServices,  DateTime startDate, DateTime endDate)
        {
            string queryUpdate = "SET DATEFORMAT ymd UPDATE [EmployeesScalesServices] SET [id_ScalesServices] = '" + EscapeSql(idScalesServices) + "', [startDate] = '" + SharedUtils.DateTimeToString(startDate) + "', [endDate] = '" + SharedUtils.DateTimeToString(endDate) + "', updatedAt = '" + SharedUtils.DateTimeNowToString() + "' WHERE idEmployeesScalesServices= '" + EscapeSql(idEmployeesScalesServices) + "'";
            return ExecuteScalar(queryUpdate);
        }

        /// <summary>
        /// Soft-deletes a single assignment by its own id; unlike DeleleEmployeesScalesServices it
        /// does not filter on deletedAt IS NULL, so repeating the call stamps a new deletion time.
        /// </summary>
        public int DeleteEmployeesScalesServices(string idEmployeesScalesServices)
        {
            string queryDelete = string.Format("SET DATEFORMAT ymd UPDATE [EmployeesScalesServices] SET [deletedAt] = '{1}' WHERE idEmployeesScalesServices= '{0}'"
                , EscapeSql(idEmployeesScalesServices), SharedUtils.DateTimeNowToString());
            return ExecuteScalar(queryDelete);
        }

        /// <summary>
        /// Lists enabled, live employees whose live assignment to the service overlaps the window
        /// from startDate to endDate, ordered by employee number; null after logging when no table
        /// comes back.
        /// </summary>
        public DataSet GetEmployeesScalesServicesByDate(string idScalesServices, DateTime startDate, DateTime endDate)
        {
            // The four BETWEEN tests cover every overlap: an assignment from day 5 to day 20
            // matches a window from day 1 to day 10 through its startDate, and a window from day 8
            // to day 12 through the window's start lying inside it. A BETWEEN with a NULL bound is
            // not true, so an assignment with no endDate matches only when its startDate falls
            // inside the window.
            string select = String.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, e.gender, e.dateBirth, e.idDepartment, e.idProfile, 
                    e.fiscalNumber, e.identityTicket, e.identityTicketDate, e.identityTicketCity, e.passportNumber, 
                    e.passportCountry, e.joinDate, e.nationality, e.address, e.postalCode, e.companyMobilePhone, 
                    e.city, e.country, e.personalHousePhone, e.personalMobilePhone, e.personalEmail, e.companyPhone, 
                    e.companyEmail, e.password, e.photo, e.emergencyName1, e.emergencyPhone1, e.emergencyName2, 
                    e.emergencyPhone2, e.bloodType, e.enable, e.oldEmployee, e.notes, e.socialSecurity, 
                    e.idAcademicDegree, e.workType, e.deviceName, e.devicePrivilege, e.minWeekHours, 
                    e.rhEmployeeNumber, e.initials, e.id_ScalesServices, e.idEmployeePreferences, e.idSuperior, 
                    e.activeDirName, e.imported, e.showdata, e.recicleDate, e.quadro, e.workCity, 
                    e.hoursPackage, e.exitDate, ess.startDate, ess.endDate, e.ignoreHolidays, e.workCity
            FROM Employees e, EmployeesScalesServices ess
            WHERE e.deletedAt IS NULL AND ess.deletedAt IS NULL AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
            AND e.idEmployees = ess.idEmployees AND ess.id_ScalesServices = '{0}' 
            AND ((ess.startDate BETWEEN '{1}' AND '{2}')
                OR (ess.endDate BETWEEN '{1}' AND '{2}')
                OR ('{1}' BETWEEN ess.startDate AND ess.endDate)
                OR ('{2}' BETWEEN ess.startDate AND ess.endDate))
            ORDER BY e.number ", EscapeSql(idScalesServices), SharedUtils.DateTimeToString(startDate), SharedUtils.DateTimeToString(endDate));

            DataSet ds = GetFromDB(select);

            if (ds != null)
                if (ds.Tables.Count > 0)
                    return ds;

            Log.Info(select);
            Log.Error("Error getting schedules from enroll number and date.");
            return null;
        }
    }
}
