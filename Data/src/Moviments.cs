/*
 * Reads and writes time-attendance movements, exceptions, suggested movements, movement logs,
 * device and GPRS punch staging rows and related lookups, all on SQL Server. Each statement is
 * built as a string and run through the inherited ExecuteScalar, GetFromDB or GetFromDBDataTable
 * helpers. One connection string serves both the base class and an AuxTables helper, which answers
 * the role, department, zone, task, cost-center and device questions behind the
 * permission-filtered reads. Writers return a new GUID string, 0, or the helper's result, and most
 * report failure with "-1"; readers return the helper's table or set, or null after logging.
 * Several reader/updater pairs work as work queues over a flag column: aprovmentLevel, exported,
 * the sent flag, TRATED and imported.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using time.track.utils;

namespace Data
{
    /// <summary>
    /// Every method here builds its own SQL text and hands it to the base-class helpers; the class
    /// keeps no state between calls apart from the connection and the aux helper.
    /// </summary>
    public class Moviments : MainObject
    {
        /// <summary>
        /// Shared helper for role, department, employee-id, zone, task, cost-center and device
        /// lookups; it is built on the same connection string as this instance, so the permission
        /// checks read the same database as the queries they filter.
        /// </summary>
        private readonly AuxTables aux;

        /// <summary>
        /// Binds the base data helpers and the aux lookups to one connection string; nothing here
        /// checks that the string is valid.
        /// </summary>
        public Moviments(string conn)
        {
            // The base-class connection is set first, so every inherited query helper is usable
            // once the constructor returns.
            SetConnection(conn);
            // The aux helper gets its own instance on the same connection; the role and department
            // checks in the permission-filtered reads go through it.
            aux = new AuxTables(conn);
        }

        /// <summary>
        /// Every template starts with SET DATEFORMAT ymd so that SQL Server reads the 'yyyy-MM-dd
        /// HH:mm:ss' literals as year-month-day whatever the session language is. Day, month and
        /// year are stored beside the full date so that later reads can match on them.
        /// </summary>
        private static readonly string SQL_INSERT_MovimentSuggested = @"SET DATEFORMAT ymd INSERT INTO [MovimentSuggested] (idMovimentSuggested, date, day, month, year, idEmployee, movimentType, idException, createdAt) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}')";
        /// <summary>
        /// Placeholder order does not follow the SET list: {11} is the WHERE id and {12} is
        /// updatedAt, which is the order changeException passes its arguments in.
        /// </summary>
        private static readonly string SQL_UPDATE_Exception = @"SET DATEFORMAT ymd UPDATE [Exceptions] SET day = '{0}', month = '{1}', year = '{2}', date = '{3}', idEmployee = '{4}', idMoviment = '{5}', exceptionType = '{6}', priority = '{7}', comments = '{8}', trated = '{9}', ignored = '{10}', updatedAt = '{12}' WHERE idException = '{11}'";
        /// <summary>
        /// Only movimentType, date and updatedAt change; the separate day, month and year columns
        /// keep their old values. {1} is the WHERE id, {2} the new date and {3} updatedAt.
        /// </summary>
        private static readonly string SQL_UPDATE_Moviment_TypeAndDate = @"SET DATEFORMAT ymd UPDATE [Moviments] SET movimentType = '{0}', date = '{2}', updatedAt = '{3}' WHERE idMoviments = '{1}'";
        /// <summary>
        /// Placeholders: {0} is the justification, {1} the movement id, {2} the user recorded in
        /// idUserJust and {3} updatedAt; updateMovimentJust doubles the quotes in {0} before
        /// formatting.
        /// </summary>
        private readonly string SQL_UPDATE_Moviment_JUST = @"SET DATEFORMAT ymd UPDATE [Moviments] SET justification = '{0}', idUserJust = '{2}', updatedAt = '{3}' WHERE idMoviments = '{1}'";

        /// <summary>
        /// Used by setExceptionTrated; {1} is the exception id and {2} the timestamp, in the same
        /// argument order as the sibling "ignored" templates.
        /// </summary>
        private static readonly string SQL_SET_Exception_Trated = @"SET DATEFORMAT ymd UPDATE [Exceptions] SET trated = '{0}', updatedAt = '{2}' WHERE idException = '{1}'";
        /// <summary>
        /// Used by setMovimentIgnored; setting ignored keeps the row but removes it from the many
        /// reads below that filter on ignored = 0.
        /// </summary>
        private static readonly string SQL_SET_Moviment_Ignored = @"SET DATEFORMAT ymd UPDATE [Moviments] SET ignored = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'";
        /// <summary>
        /// A NULL isTimeMoviment counts as a time movement here and throughout the class, so rows
        /// written before the flag existed still appear in time reads.
        /// </summary>
        private static readonly string SQL_GET_Moviment_FROM_DEVICE = @"SET DATEFORMAT ymd SELECT [idMoviments], [idEmployee], [day], [month], [year], [date], [movimentType], [device], [photo], [ignored], [workCode], doorID FROM Moviments WHERE (isTimeMoviment = 'True' OR isTimeMoviment IS NULL) AND deletedAt IS NULL AND idEmployee = '{0}' AND date = '{1}' AND device = '{2}'";
        /// <summary>
        /// BETWEEN includes both ends, and only open exceptions (trated = 0, ignored = 0) are
        /// returned, oldest first.
        /// </summary>
        private static readonly string SQL_GET_Employee_Exception_From_Date_Interval = @"SET DATEFORMAT ymd SELECT [idException], [day], [month], [year], [date], [idEmployee], [idMoviment], [exceptionType], [priority], [comments], [trated], [ignored] FROM Exceptions WHERE deletedAt IS NULL AND date BETWEEN '{0}' AND '{1}' AND idEmployee = '{2}' AND trated = 0 AND ignored = 0 ORDER BY date ";
        /// <summary>
        /// The comma join with movimentsType adds the type name; a suggestion whose type id has no
        /// row in that table is dropped from the result.
        /// </summary>
        private static readonly string SQL_GET_Exceptions_SuggestedMoviment = @"SET DATEFORMAT ymd SELECT [idMovimentSuggested], [idEmployee], [day], [month], [year], [date], [movimentType], [idException], mt.name as nameMovimentsType FROM MovimentSuggested as ms, movimentsType as mt WHERE ms.deletedAt IS NULL AND idException = '{0}' AND ms.movimentType = mt.idMovimentsType";
        /// <summary>
        /// Reads the GPRS staging queue: rows with TRATED = 0 are waiting, and
        /// setGPRSMovimentIgnored takes a row off the queue by setting TRATED to 1.
        /// </summary>
        private static readonly string SQL_GET_NOT_TRATED_GPRS_Moviments = @"SET DATEFORMAT ymd SELECT [id], [USERID], [CHECKTIME], [CHECKTYPE], [VERIFYCODE], [SENSORID], [Memoinfo], [WorkCode], [MACHINE], [TRATED] FROM [CHECKINOUT] WHERE deletedAt IS NULL AND [TRATED] = 0";
        /// <summary>
        /// {0} is the CHECKINOUT row id and {1} the update timestamp.
        /// </summary>
        private static readonly string SQL_SET_GPRS_MOVIMENT_TRATED = @"SET DATEFORMAT ymd UPDATE [CHECKINOUT] SET TRATED = 1, updatedAt = '{1}' WHERE id = '{0}'";
        /// <summary>
        /// Lists every non-deleted movement type by name and needs no arguments, so
        /// GetMovimentsTypeToMobile uses it as it stands.
        /// </summary>
        private static readonly string SQL_GET_MovimentType = @"SET DATEFORMAT ymd SELECT idMovimentsType, name, description FROM MovimentsType WHERE deletedAt IS NULL ORDER BY name ASC";
        /// <summary>
        /// Takes no filter other than soft delete, so every non-deleted row from the mobile staging
        /// table is returned.
        /// </summary>
        private static readonly string SQL_GET_MovimentFromMobile = @"SET DATEFORMAT ymd SELECT idEmployee, day, month, year, date, movimentType, device, activeDirName FROM MovimentsFromMobile WHERE deletedAt IS NULL ";

        /// <summary>
        /// Records a new exception for an employee's movement and returns the new id, or "-1" when
        /// the insert reports failure. Any earlier exception with the same exact date, employee and
        /// movement is first marked ignored, so at most one of them stays open.
        /// </summary>
        public string addException(DateTime date, string idEmployee, string idMoviment, string exceptionType, int priority, string description)
        {
            // The format gets twelve arguments but the text uses only {3} (date), {4} (employee),
            // {5} (movement), {10} (ignored flag) and {11} (timestamp); string.Format ignores the
            // rest. The date match is exact to the second.
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Exceptions] " +
                " SET ignored = '{10}', updatedAt = '{11}' WHERE date = '{3}' AND idEmployee = '{4}' AND idMoviment = '{5}' ", date.Day, date.Month, date.Year, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), idEmployee, idMoviment, exceptionType, priority, description, 0, SharedUtils.BoolToInt(true), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            // The result of the ignore step is not checked; the insert below runs either way.
            ExecuteScalar(strQuery, false, false);

            // The id is made client-side so it can be returned without reading it back from the
            // database.
            string strID = Guid.NewGuid().ToString();

            // A new exception always starts open: trated and ignored are both written as 0,
            // whatever the caller passes.
            string strQuery2 = string.Format("SET DATEFORMAT ymd INSERT INTO [Exceptions] (idException, day, month, year, date, idEmployee, idMoviment, exceptionType, priority, comments, trated, ignored, createdAt) VALUES ( '{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}')", strID, date.Day, date.Month, date.Year, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), idEmployee, idMoviment, exceptionType, priority, description, 0, 0, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            // The helper's result is taken as success when it is zero or more; anything negative
            // returns "-1".
            if (ExecuteScalar(strQuery2, false, false) >= 0)
            {
                return strID;
            }

            return "-1";
        }

        /// <summary>
        /// Overwrites every column of one exception, including trated and ignored, and stamps
        /// updatedAt. It always returns 0; failure is not reported.
        /// </summary>
        public int changeException(string idException, DateTime date, string idEmployee, string idMoviment, int exceptionType, int priority, string description, bool trated, bool ignored)
        {
            // The argument order must match SQL_UPDATE_Exception, where {11} is the WHERE id and
            // {12} the timestamp. Swapping them would update the wrong row or none at all.
            string strQuery = string.Format(SQL_UPDATE_Exception, date.Day, date.Month, date.Year, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), idEmployee, idMoviment, exceptionType, priority, description, SharedUtils.BoolToInt(trated), SharedUtils.BoolToInt(ignored), idException, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);

            return 0;
        }

        /// <summary>
        /// Sets or clears the trated flag of one exception; always returns 0.
        /// </summary>
        public int setExceptionTrated(string idException, bool trated)
        {
            // Trated exceptions drop out of every "not trated" read, because those reads filter on
            // trated = 0.
            string strQuery = string.Format(SQL_SET_Exception_Trated, SharedUtils.BoolToInt(trated), idException, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Sets or clears the ignored flag of one exception; always returns 0.
        /// </summary>
        public int setExceptionIgnored(string idException, bool ignored)
        {
            // The inline text is the same shape as SQL_SET_Exception_Trated but for ignored: {0}
            // is the flag, {1} the id and {2} the timestamp.
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Exceptions] SET ignored = '{0}', updatedAt = '{2}' WHERE idException = '{1}'", SharedUtils.BoolToInt(ignored), idException, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Lists open exceptions (not ignored, not trated) of enabled employees with their name,
        /// number and department, oldest first. The rows are limited to what idUser may see, and
        /// the method returns null when the departments of a non-admin user cannot be read or the
        /// query yields no table.
        /// </summary>
        public System.Data.DataSet GetNotTratedExceptions(string idUser)
        {
            // Only one role id grants the admin view, and only the first role row is checked; any
            // other role goes through the department filter.
            bool isAdmin = false;
            // The roles DataSet is read without a null check.
            System.Data.DataSet ds = aux.GetUserRoles(idUser);
            if (ds.Tables.Count != 0)
            {
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // The role id is lower-cased before comparing, so a value stored in upper case
                    // still matches the lower-case constant.
                    if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdmin = true;
                    }
                }
            }

            // The comma joins with Employees and Department drop exceptions whose employee or
            // department row is missing.
            var strQuery = @"SET DATEFORMAT ymd SELECT e.idException, e.day, e.month, e.year, e.date, e.idEmployee, e.idMoviment, e.exceptionType, e.priority, e.comments, e.trated, e.ignored, emp.name, emp.number, dp.name as dep, emp.rhEmployeeNumber FROM Exceptions as e, Employees as emp ,Department as dp WHERE e.deletedAt IS NULL AND e.idEmployee = emp.idEmployees AND dp.idDepartment=emp.idDepartment AND ignored = 0 AND trated = 0 AND emp.enable = 1 ";
            System.Data.DataSet ds3;

            // Admins skip this block and get every open exception.
            if (!isAdmin)
            {
                // A DataSet with no tables is treated as a lookup failure and returns null. A
                // table with no rows means the user has no assigned departments.
                System.Data.DataSet ds2 = aux.getUserDepartments(idUser);
                if (ds2.Tables.Count != 0)
                {
                    // The user's own employee id is used both by the department helper and by the
                    // fallback self-or-subordinate filter.
                    string idEmployee = aux.getIdEmployee(idUser);
                    if (ds2.Tables[0].Rows.Count != 0)
                    {
                        // With at least one assigned department, the filter clause is left to
                        // Parameters.AddUserDepartmentsPermissions over the "emp" alias.
                        strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds2.Tables[0], "emp", idEmployee);
                    }
                    else
                    {
                        // Without departments, the user sees their own exceptions plus those of
                        // employees who list them as superior in EmployeeSuperior.
                        strQuery = strQuery + @" AND (emp.idEmployees = '" + idEmployee + @"' OR emp.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')) ";
                    }
                }
                else
                {
                    // A missing departments table is logged with the user id and ends the call
                    // with null instead of running the query without a filter.
                    Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                    return null;
                }
            }

            // The ORDER BY must be appended after every permission clause; any clause added after
            // it would make the SQL invalid.
            strQuery = strQuery + @" ORDER BY date asc ";

            // A null result or a DataSet with no tables both end in null, so callers cannot tell
            // "no access" from "query failed".
            ds3 = GetFromDB(strQuery);
            if (ds3 != null)
            {
                if (ds3.Tables.Count > 0)
                {
                    return ds3;
                }
            }

            return null;
        }

        /// <summary>
        /// Like GetNotTratedExceptions, but also matches the exact employee name and department
        /// name and limits e.date to the start..stop window. Any exception is logged and gives
        /// null.
        /// </summary>
        public System.Data.DataSet GetNotTratedShowExceptions(string idUser, string emplName, string department, DateTime start, DateTime stop)
        {
            try
            {
                bool isAdmin = false;
                System.Data.DataSet ds = aux.GetUserRoles(idUser);
                if (ds.Tables.Count != 0)
                {
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                        {
                            isAdmin = true;
                        }
                    }
                }

                // Quotes in the name and department are doubled so that an apostrophe does not end
                // the SQL literal. Both bounds are formatted as date-only strings, which SQL
                // Server reads as midnight; a stop of day D therefore compares against D 00:00:00.
                string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT e.idException, e.day, e.month, e.year, e.date, e.idEmployee, e.idMoviment, e.exceptionType, e.priority, e.comments, e.trated, e.ignored, emp.name, emp.number, dp.name as dep FROM Exceptions as e, Employees as emp ,Department as dp WHERE e.deletedAt IS NULL AND e.idEmployee = emp.idEmployees AND dp.idDepartment=emp.idDepartment AND ignored = 0 AND trated = 0 AND emp.enable = 1 AND emp.name = '{0}' AND dp.name = '{1}' AND e.date >= '{2}' and  e.date <= '{3}' ", emplName?.Replace("'", "''"), department?.Replace("'", "''"), String.Format("{0:yyyy-MM-dd}", start.Date), String.Format("{0:yyyy-MM-dd}", stop.Date));
                System.Data.DataSet ds3;

                // The same admin / department / self-or-subordinate branching as
                // GetNotTratedExceptions, over the "emp" alias.
                if (!isAdmin)
                {
                    System.Data.DataSet ds2 = aux.getUserDepartments(idUser);
                    if (ds2.Tables.Count != 0)
                    {
                        string idEmployee = aux.getIdEmployee(idUser);
                        if (ds2.Tables[0].Rows.Count != 0)
                        {
                            strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds2.Tables[0], "emp", idEmployee);
                        }
                        else
                        {
                            strQuery = strQuery + @" AND (emp.idEmployees = '" + idEmployee + @"' OR emp.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')) ";
                        }
                    }
                    else
                    {
                        Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                        return null;
                    }
                }

                strQuery = strQuery + @" ORDER BY date asc ";

                // The lookup and the query are inside the try, so a database or indexing error
                // reaches the catch below instead of the caller.
                ds3 = GetFromDB(strQuery);
                if (ds3 != null)
                {
                    if (ds3.Tables.Count > 0)
                    {
                        return ds3;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log message is empty; the exception object carries the detail, and the
                // method falls through to null.
                Shared.Log.Error("", ex);
            }

            return null;
        }

        /// <summary>
        /// Open exceptions of one employee on one calendar day, matched on the stored day, month
        /// and year columns rather than on the date column, so the time of day plays no part.
        /// </summary>
        public System.Data.DataSet GetEmployeeExceptionFromDate(string idEmployee, DateTime date)
        {
            // Day and month are formatted without padding, for example day 5 becomes '5', which
            // matches an integer column through implicit conversion.
            string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT [idException], [day], [month], [year], [date], [idEmployee], [idMoviment], [exceptionType], [priority], [comments], [trated], [ignored] FROM Exceptions WHERE deletedAt IS NULL AND day = '{0}' AND month = '{1}' AND year = '{2}' AND idEmployee = '{3}' AND trated = 0 AND ignored = 0 ORDER BY date ", date.Day, date.Month, date.Year, idEmployee);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Open exceptions of one employee between two instants, both ends included; returns null
        /// when there is no result table.
        /// </summary>
        public System.Data.DataSet GetEmployeeExceptionFromDateInterval(string idEmployee, DateTime start, DateTime stop)
        {
            // The arguments are start, stop and employee, matching {0}, {1} and {2} of the
            // template.
            string strQuery = string.Format(SQL_GET_Employee_Exception_From_Date_Interval, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(stop, "yyyy-MM-dd HH:mm:ss"), idEmployee);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Entry point for the mobile app: forwards everything to the full addMoviment with
        /// insertType 0, manualyClassified true and doorId 0, and passes on the five description
        /// fields and the driver flag.
        /// </summary>
        public string addMovimentFromTimeTrackMobile(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, string idZone = "", string descriptionA = "", string descriptionB = "", string descriptionC = "", string descriptionD = "", string descriptionE = "", bool driverStatus = false)
        {
            // The fixed insertType 0 here differs from the telework reads below, which filter on
            // insertType = 2; movements added through this path are not returned by them.
            return addMoviment(date, idEmp, movimentType, device, photo, idUser, just, workCode, latitude, longitude, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, 0, true, 0, idZone, descriptionA, descriptionB, descriptionC, descriptionD, descriptionE, driverStatus);
        }

        /// <summary>
        /// Forwards to the full addMoviment with doorId -1 and empty descriptions. This is the only
        /// overload that sets a door id of -1; the others use 0.
        /// </summary>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType, bool manualyClassified, string idZone = "", bool driverStatus = false)
        {
            // A call with sixteen arguments whose last two are an int and a bool resolves to this
            // overload, so sendysAddMoviment ends up here and stores doorId -1.
            return addMoviment(date, idEmp, movimentType, device, photo, idUser, just, workCode, latitude, longitude, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, manualyClassified, -1, idZone, "", "", "", "", "", driverStatus);
        }

        /// <summary>
        /// Insert moviments with LATITUDE e LONGITUDE at string.EMPTY
        /// </summary>
        /// <param name="date"></param>
        /// <param name="idEmp"></param>
        /// <param name="movimentType"></param>
        /// <param name="device"></param>
        /// <param name="photo"></param>
        /// <param name="idUser"></param>
        /// <param name="just"></param>
        /// <param name="workCode"></param>
        /// <param name="approved"></param>
        /// <param name="isTimeMoviment"></param>
        /// <param name="isAccessMoviment"></param>
        /// <param name="approvedBySuperior"></param>
        /// <param name="insertType"></param>
        /// <returns></returns>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType, string idZone = "", bool driverStatus = false)
        {
            // Latitude and longitude are passed as empty strings, manualyClassified as true and
            // doorId as 0.
            return addMoviment(date, idEmp, movimentType, device, photo, idUser, just, workCode, string.Empty, string.Empty, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, true, 0, idZone, "", "", "", "", "", driverStatus);
        }

        /// <summary>
        /// Insert moviments with LATITUDE e LONGITUDE at string.EMPTY, doorID == 0
        /// </summary>
        /// <param name="date"></param>
        /// <param name="idEmp"></param>
        /// <param name="movimentType"></param>
        /// <param name="device"></param>
        /// <param name="photo"></param>
        /// <param name="idUser"></param>
        /// <param name="just"></param>
        /// <param name="workCode"></param>
        /// <param name="approved"></param>
        /// <param name="isTimeMoviment"></param>
        /// <param name="isAccessMoviment"></param>
        /// <param name="approvedBySuperior"></param>
        /// <param name="insertType"></param>
        /// <param name="manualyClassified"></param>
        /// <returns></returns>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType, bool manualyClassified, string idZone = "", bool driverStatus = false)
        {
            // Like the overload above but with the caller's manualyClassified; coordinates stay
            // empty and doorId is 0.
            return addMoviment(date, idEmp, movimentType, device, photo, idUser, just, workCode, string.Empty, string.Empty, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, manualyClassified, 0, idZone, "", "", "", "", "", driverStatus);
        }

        /// <summary>
        /// Inserts an access movement with direction and door, without any duplicate check, and
        /// returns the new id or "-1". Photo, workCode and the description fields are not written;
        /// latitude and longitude are stored as "0".
        /// </summary>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string idUser, bool approved,
            bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int doorId, string idMovimentsDirection, string idDoor, string just = "", string idZone = "")
        {
            // The text "NULL" is turned into a real SQL NULL by the Replace at the end of the
            // format call.
            if (string.IsNullOrEmpty(idZone)) idZone = "NULL";
            //if e imProject funcionado E Siemens retorna id do master
            if (idDoor == "1")
            {
                // The incoming door value "1" is replaced by a fixed door id before the insert.
                idDoor = "f1bf845e-6b3b-4dfc-a383-1c2ed984b8fb";
            }
            //perimetral
            if (idMovimentsDirection == "5b50af2f-4ffb-4e5a-bc8c-e1c053c232ef")
            {
                // A few specific incoming direction ids are remapped to other fixed ids; each pair
                // is hard-coded, and any other direction is stored unchanged.
                idMovimentsDirection = "6140760b-0c4b-46d3-9cf9-4b00e8ffb793";
            }
            //ctrlINIF7
            if (idMovimentsDirection == "f7d54d48-65c3-4f13-8bb9-90cc9e27f57b")
            {
                idMovimentsDirection = "9e2bd17b-a423-48be-b412-8d1b898cd3df";
            }

            //ctrlINIF420MA
            if (idMovimentsDirection == "0f123128-449c-4c6a-b401-43aa66ba91ae")
            {
                idMovimentsDirection = "d4a7affe-5bb3-421f-a164-9165291a737f";
            }

            // The id is generated here so that the caller gets it back without a second query.
            string strID1 = Guid.NewGuid().ToString();

            // The three boolean flags isTimeMoviment, isAccessMoviment and approvedBySuperior are
            // formatted straight from bool, which writes 'True' or 'False'; SQL Server converts
            // those strings to bit. Only approved goes through BoolToInt. The trailing Replace
            // also turns any other argument that is literally NULL into a SQL NULL.
            string strQuery1 = string.Format(@"SET DATEFORMAT ymd 
            INSERT INTO [Moviments] (idMoviments, date, day, month, year, idEmployee, movimentType, device, ignored, idUser, latitude, longitude, 
            createdAt, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, doorId,idMovimentsDirection, idDoor, justification, idZones) 
            VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}','{21}')", strID1, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                date.Day, date.Month, date.Year, idEmp, movimentType, device, 0, idUser, "0", "0", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(approved),
                isTimeMoviment, isAccessMoviment, approvedBySuperior, doorId, idMovimentsDirection, idDoor, just, idZone).Replace("'NULL'", "NULL");

            // Success is a helper result of zero or more; otherwise "-1" is returned without
            // logging, unlike the main overload below.
            if (ExecuteScalar(strQuery1, false, false) >= 0)
            {
                return strID1;
            }

            return "-1";
        }

        /// <summary>
        /// The main movement insert that most overloads forward to. A guard inside the same batch
        /// skips the INSERT when the employee already has a movement at the exact same date and
        /// time, so repeated punches from a retrying device do not add rows. Returns the new id, or
        /// "-1" after logging the SQL.
        /// </summary>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType, bool manualyClassified, int doorId, string idZone = "", string descriptionA = "", string descriptionB = "", string descriptionC = "", string descriptionD = "", string descriptionE = "", bool driverStatus = false)
        {
            // An empty idZone becomes the marker "NULL", which the Replace after formatting writes
            // as SQL NULL instead of the text 'NULL'.
            if (string.IsNullOrEmpty(idZone)) idZone = "NULL";
            string strID1 = Guid.NewGuid().ToString();
            // The default guard matches any existing row for that employee and second, including
            // ignored and soft-deleted ones.
            string conditionNotExist = string.Format("if not exists (select * from [Moviments] Where date = '{0}' AND day = '{1}' AND month = '{2}' AND year = '{3}' AND idEmployee = '{4}')", SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                date.Day, date.Month, date.Year, idEmp);
            // For this one device id the guard only counts rows that are not ignored and not
            // deleted, so a new punch can replace one that was ignored or deleted.
            if (device == "1b427d1e-48e0-43b4-b960-30020af78eaa")
            {
                //PDA
                conditionNotExist = string.Format("if not exists (select * from [Moviments] Where date = '{0}' AND day = '{1}' AND month = '{2}' AND year = '{3}' AND idEmployee = '{4}' AND ignored = 'false' AND deletedAt IS NULL)", SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                    date.Day, date.Month, date.Year, idEmp);
            }
            // The guard goes in as {0}, so the INSERT placeholders start at {1}. Free text
            // (justification and descriptionA–E) has its quotes doubled; the other strings go in
            // as given. The ignored column is always the literal '0'.
            string strQuery1 = string.Format(@"SET DATEFORMAT ymd {0}
            INSERT INTO [Moviments] (idMoviments, date, day, month, year, idEmployee, movimentType, device, photo, ignored, idUser, justification, workCode, latitude, longitude, 
            createdAt, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, manualyClassified, doorId, descriptionA, descriptionB, descriptionC, descriptionD, descriptionE, idZones, driveMovement) 
            VALUES ('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '0', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}','{23}', '{24}', '{25}', '{26}', '{27}', '{28}', '{29}')", 
                conditionNotExist,
                strID1, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                date.Day, date.Month, date.Year, idEmp, movimentType, device, photo, idUser, just?.Replace("'", "''"), workCode, latitude, longitude, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(approved),
                isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, SharedUtils.BoolToInt(manualyClassified), doorId, descriptionA?.Replace("'", "''"), descriptionB?.Replace("'", "''"), descriptionC?.Replace("'", "''"), descriptionD?.Replace("'", "''"), descriptionE?.Replace("'", "''"), idZone, driverStatus);

            // Only the exact quoted text 'NULL' is turned into SQL NULL; in practice that is
            // idZone, but any other argument whose whole value is NULL would change the same way.
            strQuery1 = strQuery1.Replace("'NULL'", "NULL");

            // This is the only insert in the class that passes true as the helper's second
            // argument; the other calls pass false.
            if (ExecuteScalar(strQuery1, true, false) >= 0)
            {
                return strID1;
            }
            else
            {
                // The full SQL is logged on failure so that the rejected values can be seen.
                Shared.Log.Error("Add moviment query: " + strQuery1);
                return "-1";
            }
        }

        /// <summary>
        /// Inserts an RFID movement with every column given by the caller. It has no duplicate
        /// guard and no zones or description fields, and the justification is written without
        /// doubling quotes.
        /// </summary>
        public string addMovimentFromRfid(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser, string just, string workCode, string latitude, string longitude, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType, bool manualyClassified, int doorId)
        {
            string strID1 = Guid.NewGuid().ToString();
            // The ignored column is formatted from the literal 0 as {9}; the three movement flags
            // are written as 'True' or 'False'.
            string strQuery1 = string.Format(@"SET DATEFORMAT ymd 
            INSERT INTO [Moviments] (idMoviments, date, day, month, year, idEmployee, movimentType, device, photo, ignored, idUser, justification, workCode, latitude, longitude, 
            createdAt, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, manualyClassified, doorId) 
            VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}')", strID1, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                date.Day, date.Month, date.Year, idEmp, movimentType, device, photo, 0, idUser, just, workCode, latitude, longitude, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(approved),
                isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, SharedUtils.BoolToInt(manualyClassified), doorId);

            // Failure logs the full SQL and returns "-1", the same as the main overload.
            if (ExecuteScalar(strQuery1, false, false) >= 0)
            {
                return strID1;
            }
            else
            {
                Shared.Log.Error("Add moviment query: " + strQuery1);
                return "-1";
            }
        }

        /// <summary>
        /// Counts non-deleted movements. It returns -1 both when the result is empty and when the
        /// query throws, so -1 cannot be read as "no rows".
        /// </summary>
        public int getMovimentsCount()
        {
            // Soft-deleted rows are left out, but ignored and unapproved ones are counted.
            string strQuery = "SELECT COUNT(*) FROM Moviments WHERE deletedAt IS NULL ";
            try
            {
                System.Data.DataSet ds = GetFromDB(strQuery);
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // COUNT(*) always gives exactly one row; Convert.ToInt32 turns the SQL
                            // int, boxed in the DataRow, into the return value.
                            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                        }
                    }
                }

                // Only reached when GetFromDB returns null or no table.
                return -1;
            }
            catch (Exception SQLex)
            {
                // The SQL is logged at info level and the error with the exception.
                Shared.Log.Info(strQuery);
                Shared.Log.Error("Select add mov Moviments", SQLex);
                return -1;
            }
        }

        /// <summary>
        /// Insert moviment from mobile phone
        /// </summary>
        /// <param name="date"></param>
        /// <param name="number"></param>
        /// <param name="movimentType"></param>
        /// <param name="photo"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="approved"></param>
        /// <param name="approvedBySuperior"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public string addMovimentFromMobilePhone(DateTime date, int number, string movimentType, byte[] photo, double latitude, double longitude, bool approved, bool approvedBySuperior, string path)
        {
            // Adds a movement sent by a phone, identified by employee number. Returns "-1" when
            // the number matches no employee and "-2" when the lookup throws; otherwise it saves
            // the photo, inserts the movement and a log entry, and returns the employee id.
            string idEmployee = "-1";
            // The number is an int, so the formatted SQL can only hold digits and a sign at this
            // point.
            string strQuery = string.Format(@"SELECT [idEmployees] FROM [Employees] WHERE deletedAt IS NULL AND number = '{0}'", number);
            // The query itself runs before the try, so only the reading of the result below is
            // guarded.
            System.Data.DataSet ds = GetFromDB(strQuery);
            try
            {
                // When no row matches, idEmployee keeps its "-1" start value, and that value is
                // returned as the "not found" code.
                if (ds != null)
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        idEmployee = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception SQLex)
            {
                Shared.Log.Info(strQuery);
                Shared.Log.Error("addMovimentFromMobilePhone, error getting idemployee:  ", SQLex);
                return "-2";
            }

            // An unknown employee stops here, before any photo decoding or insert.
            if (idEmployee == "-1")
            {
                return idEmployee;
            }

            // Image.FromStream decodes the bytes; bytes that are not an image throw from this
            // method, because this part is not inside a try.
            MemoryStream ms = new MemoryStream(photo);
            System.Drawing.Image img = System.Drawing.Image.FromStream(ms);

            // The file name is the number followed by unpadded date parts. For example, number 42
            // at month 3, day 5, 08:07 gives "42_" + year + "35_8_7.jpg".
            string strPhoto = string.Format("{0}_{1}{2}{3}_{4}_{5}.jpg", number, date.Year, date.Month, date.Day, date.Hour, date.Minute);

            // The image is written only if the folder already exists; the name is stored on the
            // movement either way.
            if (Directory.Exists(path))
            {
                // The path is joined with a backslash, which assumes a Windows-style folder path.
                string strPath = path + @"\" + strPhoto;
                img.Save(strPath);
            }
            // The image and the stream are disposed explicitly; if Save throws, these lines are
            // skipped.
            img.Dispose();
            ms.Dispose();

            // Coordinates are turned into text and any comma is replaced by a dot, so a culture
            // that writes 1,5 still stores 1.5. The seventeen arguments select the doorId
            // overload, with insertType 0, manualyClassified false, doorId 0 and the fixed device
            // and user ids.
            addMoviment(date, idEmployee, movimentType, "1b427d1e-48e0-43b4-b960-30020af78eaa", strPhoto, "4a4ba34f-3395-4544-843c-db227dd9c1fb", "", "0", latitude.ToString().Replace(',', '.'), longitude.ToString().Replace(',', '.'), approved, true, false, approvedBySuperior, 0, false, 0);
            // A log row with accessMethod 1 is added for the same device and instant;
            // AddMovimentsLogs skips it when that employee, date and device already has one.
            AddMovimentsLogs(idEmployee, date, date.Day, date.Month, date.Year, 1, "1b427d1e-48e0-43b4-b960-30020af78eaa");
            return idEmployee;
        }

        /// <summary>
        /// Sets or clears the ignored flag of one movement; always returns 0.
        /// </summary>
        public int setMovimentIgnored(string idMoviment, bool ignored)
        {
            string strQuery = string.Format(SQL_SET_Moviment_Ignored, SharedUtils.BoolToInt(ignored), idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Changes only the type and updatedAt; manualyClassified is left as it is, unlike the
        /// overloads further down.
        /// </summary>
        public int updateMovimentType(string idMoviment, string idMovimentType)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET movimentType = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", idMovimentType, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Changes the type and sets manualyClassified to the caller's value in the same statement.
        /// </summary>
        public int updateMovimentTypeAndManualyClassified(string idMoviment, string idMovimentType, bool manualyClassified)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET movimentType = '{0}', updatedAt = '{2}', manualyClassified = '{3}' WHERE idMoviments = '{1}'", idMovimentType, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(manualyClassified));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Changes the type and the work code in one statement; the work code is written as given.
        /// </summary>
        public int updateMovimentTypeAndWorkCode(string idMoviment, string idMovimentType, string workCode)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET movimentType = '{0}', updatedAt = '{2}', workCode = '{3}' WHERE idMoviments = '{1}'", idMovimentType, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), workCode);
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Reclassifies a movement and always marks it manually classified ('1'). It also sets the
        /// time/access/break flags and replaces the zone.
        /// </summary>
        public int updateMovimentType(string idMoviment, string idMovimentType, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            // An empty zone clears idZones to NULL; otherwise the quoted id is written. A null and
            // an empty string both clear it.
            string zonesClause = string.IsNullOrEmpty(idZones) ? ", idZones = NULL" : @", idZones = '" + idZones + "'";
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET manualyClassified = '1', movimentType = '{0}', updatedAt = '{1}', isTimeMoviment = '{2}', isAccessMoviment = '{3}', ignoreToBreakTime = '{4}'{5} WHERE idMoviments = '{6}'", idMovimentType, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(isTimeMoviment), SharedUtils.BoolToInt(isAccessMoviment), SharedUtils.BoolToInt(ignoreToBreakTime), zonesClause, idMoviment);
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Like the overload above without touching type or manualyClassified: updates only the
        /// time/access/break flags and the zone.
        /// </summary>
        public int updateTimeAccessMoviment(string idMoviment, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            string zonesClause = string.IsNullOrEmpty(idZones) ? ", idZones = NULL" : @", idZones = '" + idZones + "'";
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET updatedAt = '{0}', isTimeMoviment = '{1}', isAccessMoviment = '{2}', ignoreToBreakTime = '{3}'{4} WHERE idMoviments = '{5}'", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(isTimeMoviment), SharedUtils.BoolToInt(isAccessMoviment), SharedUtils.BoolToInt(ignoreToBreakTime), zonesClause, idMoviment);
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Sets the approved flag only; approvedBySuperior is left as it is, unlike
        /// updateMovimentApprovedAdmin.
        /// </summary>
        public int updateMovimentApproved(string idMoviment, bool approved)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET approved = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", SharedUtils.BoolToInt(approved), idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Moves a movement to a new date and type through SQL_UPDATE_Moviment_TypeAndDate; the
        /// day, month and year columns are not updated.
        /// </summary>
        public int updateMovimentTypeAndDate(string idMoviment, string idMovimentType, System.DateTime date)
        {
            string strQuery = string.Format(SQL_UPDATE_Moviment_TypeAndDate, idMovimentType, idMoviment, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Always sets manualyClassified to the true value; updateManualyClassifiedValue takes the
        /// value as a parameter.
        /// </summary>
        public int updateManualyClassified(string idMoviment)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET manualyClassified = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", SharedUtils.BoolToInt(true), idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        public int updateManualyClassifiedValue(string idMoviment, bool value)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET manualyClassified = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", SharedUtils.BoolToInt(value), idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Replaces the work code. Codes '0' to '10' are read elsewhere as plain time codes, and
        /// any other code that exists in TaskManagement marks the movement as a task movement.
        /// </summary>
        public int updateMovimentWorkCode(string idMoviment, string workCode)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET workCode = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", workCode, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// The movements of one employee at an exact instant that are not deleted, not ignored,
        /// approved or approval-NULL, and approved by the superior, together with the employee's
        /// differentParameters flag.
        /// </summary>
        public System.Data.DataTable GetMoviment(string idEmployee, DateTime date)
        {
            // 'false' as ignoreMove is a constant column, always false, and aprovmentLevel appears
            // twice in the list. Latitude and longitude default to 0 when NULL.
            string strQuery = @"
                SET DATEFORMAT ymd;
                SELECT 
                    m.[idMoviments], 
                    m.[idEmployee], 
                    m.[day], 
                    m.[month], 
                    m.[year], 
                    m.[date], 
                    m.[movimentType], 
                    m.[device], 
                    m.[photo], 
                    m.[ignored], 
                    m.[workCode], 
                    m.[manualyClassified], 
                    m.[insertType], 
                    m.[aprovmentLevel], 
                    m.[isTimeMoviment], 
                    m.[isAccessMoviment], 
                    m.[doorID], 
                    m.[aprovmentLevel], 
                    m.[ignoreToBreakTime], 
                    'false' as ignoreMove, 
                    m.[idZones], 
                    ISNULL(m.latitude, 0) as latitude, 
                    ISNULL(m.longitude, 0) as longitude, e.differentParameters
                FROM 
                    Moviments m
                    JOIN Employees e ON m.idEmployee = e.idEmployees
                WHERE 
                    m.deletedAt IS NULL 
                    AND m.idEmployee = '" + idEmployee + @"' 
                    AND m.date = '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + @"' 
                    AND m.ignored = 0 
                    AND (m.approved IS NULL OR m.approved = 'True') 
                    AND m.approvedBySuperior = 1;
            ";

            // Reads straight into a DataTable; null handling is left to GetFromDBDataTable.
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Every non-deleted movement of the employee at that exact instant, including ignored and
        /// unapproved ones, so it can detect a row that already exists before an insert.
        /// </summary>
        public System.Data.DataTable GetMovimentInDB(string idEmployee, DateTime date)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT [idMoviments], [idEmployee], [day], [month], [year], [date], [movimentType], [device], [photo], [ignored], [workCode], doorID, aprovmentLevel FROM Moviments WHERE deletedAt IS NULL AND idEmployee = '{0}' AND date = '{1}' ", idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Time movements (flag True or NULL) of the employee at that instant from one device,
        /// including ignored ones.
        /// </summary>
        public System.Data.DataTable GetMovimentFromDevice(string idEmployee, DateTime date, string device)
        {
            string strQuery = string.Format(SQL_GET_Moviment_FROM_DEVICE, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), device);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numbMovs approved time movements strictly before the given instant, newest
        /// first. Only work codes '0' to '10' count, so task movements are skipped.
        /// </summary>
        public System.Data.DataTable GetLastTimeMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            // {1} is used for both the employee filter and the movement filter; the string
            // literals compare the work code as text, so '01' does not match '1'.
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT TOP {0} e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, " +
            "m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.workCode, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = '{1}' AND m.device = d.idDevices " +
            "AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = '{1}' AND date < '{2}'" +
            "AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 " +
            "AND (m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' " +
            "OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10')" +
            "ORDER BY date DESC", numbMovs, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Like GetLastTimeMovimentFromDateTime but with no work-code filter, written with explicit
        /// JOINs; task movements are included.
        /// </summary>
        public System.Data.DataTable GetLastMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {

            // The same employee id fills {1} and {2}; the date bound is strict, so a movement at
            // exactly the given instant is excluded.
            string strQuery = string.Format(@"
                SET DATEFORMAT ymd 
                SELECT TOP {0} 
                    e.idEmployees, 
                    e.number, 
                    e.name, 
                    dep.name as depName, 
                    m.idMoviments, 
                    m.idEmployee, 
                    m.day, 
                    m.month, 
                    m.year, 
                    m.date, 
                    m.movimentType, 
                    mt.name as mtName, 
                    m.device, 
                    d.name as deviceName, 
                    m.photo, 
                    m.workCode, 
                    m.doorID 
                FROM 
                    Moviments as m
                    JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType
                    JOIN devices as d ON m.device = d.idDevices
                    JOIN Employees as e ON m.idEmployee = e.idEmployees
                    JOIN department as dep ON e.idDepartment = dep.idDepartment
                WHERE 
                    (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)
                    AND m.deletedAt IS NULL
                    AND e.idEmployees = '{1}'
                    AND m.idEmployee = '{2}'
                    AND date < '{3}'
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                    AND ignored = 0
                ORDER BY 
                    date DESC", numbMovs, idEmployee, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numbMovs approved time movements between two instants, excluding four fixed
        /// movement types. GetLastMovimentFromDateTimeExteriorWork selects those four types
        /// instead.
        /// </summary>
        public System.Data.DataTable GetLastTimeMovementFromInterval(int numbMovs, string idEmployee, DateTime startDate, DateTime endDate)
        {
            // BETWEEN includes both ends; the four excluded type ids go in as {5} to {8}.
            string strQuery = string.Format(@"
                SET DATEFORMAT ymd 
                SELECT TOP {0} 
                    e.idEmployees, 
                    e.number, 
                    e.name, 
                    dep.name as depName, 
                    m.idMoviments, 
                    m.idEmployee, 
                    m.day, 
                    m.month, 
                    m.year, 
                    m.date, 
                    m.movimentType, 
                    mt.name as mtName, 
                    m.device, 
                    d.name as deviceName, 
                    m.photo, 
                    m.workCode, 
                    m.doorID 
                FROM 
                    Moviments as m
                    JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType
                    JOIN devices as d ON m.device = d.idDevices
                    JOIN Employees as e ON m.idEmployee = e.idEmployees
                    JOIN department as dep ON e.idDepartment = dep.idDepartment
                WHERE 
                    (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)
                    AND m.deletedAt IS NULL
                    AND e.idEmployees = '{1}'
                    AND m.idEmployee = '{2}'
                    AND date BETWEEN '{3}' AND '{4}' 
                    AND (m.movimentType NOT IN ('{5}', '{6}', '{7}', '{8}'))
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                    AND ignored = 0
                ORDER BY 
                    date DESC",
                numbMovs,
                idEmployee,
                idEmployee,
                SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"),
                /*Trabalho Exterior Movements*/
                "85c61383-cda8-4aed-a743-0a4c2c2eb03b", "9143b070-d77b-4109-9998-0f3fa0d3e3f6", "84d060d0-e5a8-45f9-b867-5f3553d9418c", "414bd01e-d4f4-4873-a2f2-30b748b36440");

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numbMovs approved time movements before an instant whose type is one of the
        /// four fixed ids that GetLastTimeMovementFromInterval excludes.
        /// </summary>
        public System.Data.DataTable GetLastMovimentFromDateTimeExteriorWork(int numbMovs, string idEmployee, DateTime date)
        {
            string strQuery = string.Format(@"
            SET DATEFORMAT ymd
            SELECT TOP {0}
                e.idEmployees, e.number, e.name, dep.name as depName,
                m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date,
                m.movimentType, mt.name as mtName, m.device, d.name as deviceName,
                m.photo, m.workCode, m.doorID
            FROM 
                Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep
            WHERE 
                (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL)
                AND m.deletedAt IS NULL
                AND e.idEmployees = '{1}'
                AND m.device = d.idDevices
                AND e.idDepartment = dep.idDepartment
                AND m.movimentType = mt.idMovimentsType
                AND ignored = 0
                AND m.idEmployee = '{2}'
                AND date < '{3}'
                AND (m.movimentType IN ('{4}', '{5}', '{6}', '{7}'))
                AND (m.approved IS NULL OR m.approved = 'True')
                AND m.approvedBySuperior = 1
            ORDER BY 
                date DESC",
                numbMovs,
                idEmployee,
                idEmployee,
                SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"),
                /*Trabalho Exterior Movements*/
                "85c61383-cda8-4aed-a743-0a4c2c2eb03b", "9143b070-d77b-4109-9998-0f3fa0d3e3f6", "84d060d0-e5a8-45f9-b867-5f3553d9418c", "414bd01e-d4f4-4873-a2f2-30b748b36440");

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numbMovs non-ignored log rows of the employee up to and including the instant
        /// (&lt;=), newest first.
        /// </summary>
        public System.Data.DataTable GetLastMovimentLogFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {

            // The employee filter appears twice; both copies take {1}.
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT TOP {0} [idMovimentsLogs],[idEmployee],[date],[day],[month],[year],[accessMethod],[idDevice] FROM [MovimentsLogs] WHERE deletedAt IS NULL AND idEmployee = '{1}' AND ignored = 0 AND idEmployee = '{1}' AND date <= '{2}' ORDER BY date DESC ", numbMovs, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The next numbMovs approved time movements from the instant on (&gt;=), oldest first, so
        /// a movement at exactly that instant comes first.
        /// </summary>
        public System.Data.DataTable GetNextMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT TOP {0} e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, " +
            "m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = '{1}' AND m.device = d.idDevices " +
            "AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = '{1}' AND date >= '{2}' " +
            "AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 " +
            "ORDER BY date ASC", numbMovs, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Every non-ignored time movement of one employee in the window, oldest first, whatever
        /// its approval state, with user, justification and device number.
        /// </summary>
        public System.Data.DataTable GetAllLastEmployeeMovimentsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = "SET DATEFORMAT ymd " +
            "SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, " +
            "m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.approved, m.approvedBySuperior, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = '" + idEmployee + "' AND e.idEmployees = '" + idEmployee + "' AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + "' " +
            "ORDER BY m.date ASC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// One employee's time movements in a window, oldest first, with task name and coordinates.
        /// When start is default(DateTime), the window becomes today's midnight to tomorrow's
        /// midnight.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsFrominterval(string idEmployee, DateTime start, DateTime end, bool onlyApproved = true)
        {
            // get by date
            if (start.Year == 1)
            {
                // Year 1 only happens for DateTime.MinValue or default, so that value means "no
                // date given"; end is replaced as well even if the caller set it.
                start = DateTime.Now.Date;
                end = start.AddDays(1);
            }

            // With onlyApproved false, unapproved and superior-unapproved movements are also
            // returned.
            string strIsApproved = onlyApproved ? "AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 " : "";

            // The WHERE clause repeats the join conditions, so a movement whose type, device,
            // employee or department row is missing or soft-deleted is dropped even though the
            // joins are LEFT joins. extraInfo is always an empty string, and rhEmployeeNumber is
            // selected twice.
            string strQuery = "SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, tm.name as task,
            CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID, e.companyNumber, m.streetName, m.idZones, '' as extraInfo, e.rhEmployeeNumber

            FROM Moviments as m
            LEFT JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType AND mt.deletedAt IS NULL
            LEFT JOIN devices as d ON m.device = d.idDevices AND d.deletedAt IS NULL
            LEFT JOIN Employees as e ON  e.idEmployees = m.idEmployee AND e.deletedAt IS NULL
            LEFT JOIN department as dep ON e.idDepartment = dep.idDepartment AND dep.deletedAt IS NULL
            LEFT JOIN TaskManagement tm ON m.workCode = tm.code AND tm.deletedAt IS NULL

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = '" + idEmployee + @"' AND e.idEmployees = m.idEmployee 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + @"' 
            " + strIsApproved + @"

            ORDER BY m.date ASC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved time movements of one employee created after the given instant (createdAt, not
        /// date), so a poller can fetch what arrived since its last run.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsFromCreatedAt(string idEmployee, DateTime date)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.createdAt > '{1}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 " +
            "ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Distinct log instants of one employee in the window with the device number; GROUP BY
        /// removes rows that repeat the same instant and device number.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsLogsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT m.idEmployee, m.date, e.name, e.number, e.rhEmployeeNumber, d.number as deviceNumber FROM MovimentsLogs m, Employees as e, devices as d WHERE m.idEmployee = '{0}' AND m.idEmployee = e.idEmployees AND m.idDevice = d.idDevices AND m.date BETWEEN '{1}' AND '{2}' group by m.idEmployee, m.date, e.name, e.number, e.rhEmployeeNumber, d.number ORDER BY date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Time movements in the window still waiting for approval (approved = 'False'), for one
        /// employee or, when listIdEmployees is given, for that list.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsFromintervalToApprove(string idEmployee, DateTime start, DateTime end, string listIdEmployees = "")
        {
            // The list replaces the single-employee filter completely; it is placed inside IN
            // (...) as given, so it must already be a comma-separated list of quoted ids.
            string andIdEmployee = "AND m.idEmployee = '" + idEmployee + "'";
            if (!String.IsNullOrEmpty(listIdEmployees))
            {
                andIdEmployee = "AND m.idEmployee in (" + listIdEmployees + ")";
            }

            string strQuery = string.Format("SET DATEFORMAT ymd " +
            "SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.approved, m.approvedBySuperior, e.rhEmployeeNumber, d.number as deviceNumber, m.doorID, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.IdZones " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' AND approved = 'False' {0} " +
            "ORDER BY m.date ASC", andIdEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved movements of one employee in the window that are not task movements: the work
        /// code is not a TaskManagement code or is one of '0' to '10'. With accessMoviments true
        /// the time-movement filter is dropped, so access movements are included.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool accessMoviments = false)
        {
            // The clause ends with AND so that it can be placed before the rest of the WHERE; the
            // empty replacement leaves valid SQL.
            string timeMovimentsIfTrue = "(m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND";
            if (accessMoviments)
            {
                timeMovimentsIfTrue = "";
            }
            // {3} takes the optional clause. A NULL work code fails both NOT IN and the equality
            // tests, so those movements are not returned.
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, d.code, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE {3} m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), timeMovimentsIfTrue);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The task side of the split above: approved time movements whose work code is outside
        /// '0'..'10' and joins a TaskManagement code, with the task name, code and parent.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            "SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, " +
            "d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, tm.name as taskName, tm.code, tm.idParent, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep, TaskManagement tm " +
            "WHERE m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND tm.deletedAt IS NULL " +
            "AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' " +
            "AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' " +
            "AND m.workcode <> '0' AND m.workcode <> '1' AND m.workcode <> '2' AND m.workcode <> '3' AND m.workcode <> '4' AND m.workcode <> '5' AND m.workcode <> '6' AND m.workcode <> '7' " +
            "AND m.workcode <> '8' AND m.workcode <> '9' AND m.workcode <> '10' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND tm.code = m.workCode " +
            "ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numberOfMovs approved time movements of one employee, newest first, with the
        /// profile that was active at each movement. Task codes are excluded, except codes '0', '1'
        /// and an empty code.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMoviments(string idEmployee, int numberOfMovs)
        {
            // The profile subquery takes the earliest-starting EmployeeProfile whose
            // dataInit..dataEnd range contains the movement date and falls back to ''. The
            // employee id fills {1} and {2}.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
                            @"SELECT TOP {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, m.idUser, m.idZones 
            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt 
            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = '{1}' AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND idEmployee = '{2}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workCode = '0' OR m.workCode = '1' OR m.workCode = '') 
            ORDER BY date DESC", numberOfMovs, idEmployee, idEmployee);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// For each employee with movements after the given instant, their latest movement's date
        /// and type plus number and name; profile is always ''.
        /// </summary>
        public System.Data.DataTable GetLastMovimentFromEachEmployee(DateTime date)
        {
            // The derived table finds MAX(date) per employee and joins back on date, so two
            // movements that share an employee's latest instant both come back.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
                @"SELECT e.idEmployees, e.number, e.name, l.date, '' as profile, m.movimentType
                FROM
                (
                SELECT idEmployee, MAX(date) as date FROM Moviments WHERE date > '{0}' GROUP BY idEmployee
                ) as l
                INNER JOIN Employees e ON e.idEmployees = l.idEmployee
                INNER JOIN Moviments m ON m.date = l.date AND m.idEmployee = l.idEmployee
                ORDER BY l.date DESC ", SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Lists recent movements visible to idUser between two dates, newest first, optionally
        /// limited to numberOfMovs rows and one device. Time movements are the default;
        /// isAccessMoviment switches to access movements. Role and department rules decide which
        /// employees' movements are included.
        /// </summary>
        public System.Data.DataTable GetLastMoviments(int numberOfMovs, string idUser, DateTime startDate, DateTime endDate, bool isAccessMoviment = false, int status = 0, string idDevices = "", string idEmployee = "")
        {
            // The viewer's own employee id is looked up when not given; it drives the self-only
            // filter and the zone and task exceptions.
            if (string.IsNullOrEmpty(idEmployee)) { idEmployee = aux.getIdEmployee(idUser); }
            bool isAdmin = false;
            bool isHuman = false;

            string str = string.Empty;
            // Zero or a negative count means no TOP clause, so every matching row is returned.
            if (numberOfMovs > 0)
            {
                str = string.Format("TOP {0}", numberOfMovs);
            }

            string deviceFilter = string.Empty;
            // Only an empty string disables the device filter; a null idDevices passes the check
            // and produces d.idDevices = ''.
            if (idDevices != "")
            {
                deviceFilter = string.Format("AND d.idDevices = '{0}'", idDevices);
            }

            string approvedState = "";
            // status 1 lists movements still waiting for approval (approved 'False'); any other
            // value lists approved ones. Rows with approved NULL appear in both cases.
            if (status == 1)
            {
                approvedState = "False";
            }
            else
            {
                approvedState = "True";
            }

            // The time-movement query also requires an enabled employee and a non-deleted device,
            // and joins Users, so a movement whose idUser has no Users row is dropped.
            string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, u.name as addByUser, m.workCode, m.justification, m.idUser, m.idZones 

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt, Users as u

            WHERE m.deletedAt IS NULL AND d.deletedAt IS NULL AND e.deletedAt IS NULL 
            AND e.enable = 1 AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) 
            AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND (m.approved IS NULL OR m.approved = '{3}') AND m.idUser = u.idUsers AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' {4}",
                str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), approvedState, deviceFilter);

            // The access query replaces the time query completely. It ignores status, always shows
            // approved rows, drops the enable and device-deleted checks, and adds direction and
            // device type.
            if (isAccessMoviment)
            {
                strQuery = string.Format(@"SET DATEFORMAT ymd SELECT {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, u.name as addByUser, m.workCode, m.justification,
            m.idMovimentsDirection as movimentsDirection, (select deviceType from AuthenticationPathDevices WHERE idDevices = m.device and deletedAt is null) as deviceType, m.idZones 

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt, Users as u 

            WHERE (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.idUser = u.idUsers AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' {3}", str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), deviceFilter);
            }

            // Role checks come after the query is built, because they only append clauses.
            System.Data.DataSet ds = aux.GetUserRoles(idUser);
            if (ds.Tables.Count != 0)
            {
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // A role with onlyIsData = 1 sees only the viewer's own movements, and the
                    // department logic below is skipped.
                    if (Convert.ToInt32(ds.Tables[0].Rows[0]["onlyIsData"]) == 1)
                    {
                        isHuman = true;
                        strQuery = strQuery + @" AND e.idEmployees = '" + idEmployee + "' ";
                    }

                    // The admin role id skips every restriction; when both flags apply, the
                    // self-only clause has already been added and stays.
                    if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdmin = true;
                    }
                }
            }

            // Everyone else gets the department filter, widened by the zones and task codes linked
            // to their employee.
            if (!isAdmin && !isHuman)
            {
                string andExceptionsList = "";
                // Each zone linked to the employee lets the user see movements recorded in that
                // zone, whoever the employee is.
                System.Data.DataTable dtZones = aux.GetZonesByIdEmployees(idEmployee);
                if (dtZones != null && dtZones.Rows.Count > 0)
                {
                    string zonesList = "";
                    foreach (System.Data.DataRow row in dtZones.Rows)
                    {
                        // Builds a quoted, comma-separated list; for rows z1 and z2 the result is
                        // 'z1', 'z2'.
                        zonesList += zonesList == "" ? $"'{row["idZones"]}'" : $", '{row["idZones"]}'";
                    }

                    andExceptionsList = andExceptionsList + @" OR m.idZones in (" + zonesList + ") ";
                }
                // Task codes linked to the employee work the same way, allowing movements with
                // those work codes.
                System.Data.DataTable dtTasks = aux.GetTasksByIdEmployees(idEmployee);
                if (dtTasks != null && dtTasks.Rows.Count > 0)
                {
                    string taskCodeess = "";
                    foreach (System.Data.DataRow row in dtTasks.Rows)
                    {
                        taskCodeess += taskCodeess == "" ? $"'{row["code"]}'" : $", '{row["code"]}'";
                    }

                    // Each piece starts with OR, so it can extend an existing parenthesised
                    // condition; for one zone and one task it reads " OR m.idZones in ('z1')  OR
                    // m.workCode in ('t1') ".
                    andExceptionsList = andExceptionsList + @" OR m.workCode in (" + taskCodeess + ") ";
                }

                System.Data.DataSet ds2 = aux.getUserDepartments(idUser);
                if (ds2.Tables.Count != 0)
                {
                    if (ds2.Tables[0].Rows.Count != 0)
                    {
                        // With departments, the helper gets the exception clauses as its last
                        // argument, together with the true flag.
                        strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds2.Tables[0], "e", idEmployee, true, andExceptionsList);
                    }
                    else
                    {
                        // Without departments the condition becomes (self OR subordinate OR zone
                        // list OR task list), so the extra ORs stay inside the parentheses and do
                        // not bypass the other filters.
                        strQuery = strQuery + @" AND (e.idEmployees = '" + idEmployee + @"' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')" + andExceptionsList + @") ";
                    }
                }
                else
                {
                    // Without a departments table the call is logged and returns null instead of
                    // running the query without a filter.
                    Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                    return null;
                }
            }

            // ORDER BY must come last, after every appended filter.
            strQuery = strQuery + @" ORDER BY m.date DESC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Recent access events of employees and visitors in one list, newest first, optionally
        /// capped at numberOfMovs and limited to one device. There is no per-user permission
        /// filtering.
        /// </summary>
        public System.Data.DataTable GetLastAccessMoviments(int numberOfMovs, DateTime startDate, DateTime endDate, string idDevices = "")
        {
            string str = string.Empty;
            if (numberOfMovs > 0)
            {
                str = string.Format(" TOP {0} ", numberOfMovs);
            }

            string deviceFilter = string.Empty;
            if (idDevices != "")
            {
                deviceFilter = string.Format("AND d.idDevices = '{0}'", idDevices);
            }

            // The visitor half fills employee-only columns with empty strings so that both halves
            // have the same column count and order. UNION also removes identical rows, and TOP and
            // ORDER BY apply to the combined set. deviceFilter {3} is added to both halves and
            // relies on both using the alias d.
            string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT {0} a.* FROM( SELECT  e.idEmployees, e.number, e.name, dep.name as depName, 

            (SELECT p.name FROM Profile p where p.deletedAt IS NULL AND p.idProfile= e.idProfile) as profile, 
	        e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date as date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, u.name as addByUser, m.workCode, m.justification,
            m.idMovimentsDirection as movimentsDirection, (select deviceType from AuthenticationPathDevices WHERE idDevices = m.device and deletedAt is null) as deviceType

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt, Users as u 

            WHERE (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.idUser = u.idUsers AND m.approvedBySuperior = 1
			AND m.date BETWEEN '{1}' AND '{2}' {3}

		    UNION
			SELECT  mv.idVisitors as idEmployee, v.number, v.name, ''  AS depName, '' AS profile, '' as photo, mv.idMovimentsVisitos as idMoviments, mv.idVisitors as idEmployee, mv.day, mv.month, mv.year, mv.date as date, mv.movimentType, 
			 mt.name as mtName, mv.device, d.name as deviceName, '' as manualyClassified, ISNULL('', 0) as latitude, ISNULL('', 0) as longitude, mv.doorID,'' as addByUser, '' as workCode, mv.infoString as justification,
			   mv.idMovimentsDirection as movimentsDirection, (select deviceType from AuthenticationPathDevices WHERE idDevices = mv.device and deletedAt is null) as deviceType
			FROM MovimentsVisitors mv, Visitors v, MovimentsType as mt, devices d

			WHERE mv.deletedAt IS NULL AND v.idVisitors = mv.idVisitors AND mv.device = d.idDevices AND mv.movimentType = mt.idMovimentsType AND ignored = 0 
			AND mv.date BETWEEN '{1}' AND '{2}' {3} ) AS a ORDER BY date DESC", str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), deviceFilter);

            // Adds a trailing space to the finished statement; the query text is otherwise
            // unchanged.
            strQuery += " ";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved movements of one employee (idEmployees) in a window, with the
        /// authentication-path device type and order of each device, filtered by what idUser may
        /// see.
        /// </summary>
        public System.Data.DataTable GetLastMovimentsWithAuthPathDevice(int numberOfMovs, string idEmployees, string idUser, DateTime startDate, DateTime endDate, string deviceType = "")
        {
            bool isAdmin = false;

            string str = string.Empty;
            if (numberOfMovs > 0)
            {
                str = string.Format("TOP {0}", numberOfMovs);
            }

            string _deviceType = string.Empty;
            // Any non-empty deviceType narrows the deviceType subquery to '1'; the text of the
            // argument is not used.
            if (deviceType != "")
            {
                _deviceType = " AND deviceType = '1' ";
            }

            // The deviceType and orderPath subqueries must return at most one row per device, or
            // SQL Server raises an error for the whole query. Rows that do not match the
            // deviceType filter still come back, with a NULL deviceType.
            string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, u.name as addByUser, m.workCode,
            
            (SELECT [deviceType] FROM [AuthenticationPathDevices] WHERE [idDevices] = m.device {4}) as deviceType,
			
			(SELECT [orderPath] FROM [AuthenticationPathDevices] WHERE [idDevices] = m.device) as orderPath,

            m.idMovimentsDirection as movimentsDirection

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt, Users as u 

            WHERE m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.idUser = u.idUsers AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' AND e.idEmployees = '{3}'", str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), idEmployees, _deviceType);

            System.Data.DataSet ds = aux.GetUserRoles(idUser);
            if (ds.Tables.Count != 0)
            {
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // A second fixed role id limits the result to the viewer's own employee; this
                    // is the only read here that checks it.
                    if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "b6c925d1-3dba-4679-9679-a6ab90d85930")
                    {
                        strQuery = strQuery + @" AND e.idEmployees = '" + aux.getIdEmployee(idUser) + "' ";
                    }

                    if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdmin = true;
                    }
                }
            }

            // Non-admins then pass through the department or self-or-subordinate filter; this read
            // has no onlyIsData bypass.
            if (!isAdmin)
            {
                System.Data.DataSet ds2 = aux.getUserDepartments(idUser);
                if (ds2.Tables.Count != 0)
                {
                    if (ds2.Tables[0].Rows.Count != 0)
                    {
                        // The viewer's employee id is looked up again for each use here rather
                        // than stored once.
                        strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds2.Tables[0], "e", aux.getIdEmployee(idUser));
                    }
                    else
                    {
                        string idEmployee = aux.getIdEmployee(idUser);
                        strQuery = strQuery + @" AND (e.idEmployees = '" + idEmployee + @"' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')) ";
                    }
                }
                else
                {
                    Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                    return null;
                }
            }

            strQuery = strQuery + @" ORDER BY m.date DESC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The newest unmatched licence-plate read (no employee, no visitor) from one device within
        /// the last OCRtimeDelay minutes. The row carries fixed placeholder number, name, movement
        /// type and direction, so the caller can handle it like a movement.
        /// </summary>
        public System.Data.DataTable GetLastMovimentsPlate(string idDevice, string OCRtimeDelay)
        {
            // A missing delay means a one-minute window.
            if (String.IsNullOrEmpty(OCRtimeDelay)) OCRtimeDelay = "1";

            // The window is (now − delay, now), both ends open, using the database server's clock.
            // A delay of "5" accepts reads from the last five minutes. The delay text is placed in
            // the SQL as given, so it must be a number.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            "SELECT TOP 1 dv.number, lir.idLprInfoReceived, '-1' as number, 'Anónimo' as name, lir.idMoviments, lir.idEmployees, lir.idVisitors, lir.idDevices, CONVERT(VARCHAR, lir.date, 120) as date, lir.plate, lir.imageName, lir.imageBytes, lir.idLprInfoReceived, '1915450a-6903-4e24-9bfc-ef107adb1c11' as movimentType, '6140760b-0c4b-46d3-9cf9-4b00e8ffb793' as idMovimentsDirection " +
            "FROM LprInfoReceived lir, devices dv " +
            "WHERE lir.idDevices = dv.IdDevices AND lir.idEmployees IS NULL AND lir.idVisitors IS NULL " +
            "AND lir.idDevices = '{0}' " +
            "AND lir.date < GetDate() AND lir.date > dateadd(minute, -{1}, GetDate())" +
            "ORDER BY date DESC", idDevice, OCRtimeDelay);
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The last numberOfMovs approved task movements (work code outside '0'..'10' and present
        /// in TaskManagement) of enabled employees, newest first, filtered by what idUser may see.
        /// </summary>
        public System.Data.DataTable GetLastMovimentsTasks(int numberOfMovs, string idUser)
        {
            bool isAdmin = false;
            bool isHuman = false;

            // tm.code = m.workCode together with the work-code exclusions makes this the task-only
            // counterpart of the time reads.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT TOP {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, 
            m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, 
            ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.workcode, tm.name as task, m.aprovmentLevel, m.doorID
            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt, TaskManagement tm
            WHERE m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND tm.deletedAt IS NULL AND
            (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.enable = 1 AND 
            e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND 
            m.approvedBySuperior = 1 AND m.workcode <> '0' AND m.workcode <> '1' AND m.workcode <> '2' AND m.workcode <> '3' AND m.workcode <> '4' AND m.workcode <> '5' AND m.workcode <> '6' AND 
            m.workcode <> '7' AND m.workcode <> '8' AND m.workcode <> '9' AND m.workcode <> '10' AND tm.code = m.workCode ", numberOfMovs);

            System.Data.DataSet ds = aux.GetUserRoles(idUser);
            if (ds.Tables.Count != 0)
            {
                if (ds.Tables[0].Rows.Count != 0)
                {
                    // onlyIsData users see only their own task movements and skip the department
                    // filter.
                    if (Convert.ToInt32(ds.Tables[0].Rows[0]["onlyIsData"]) == 1)
                    {
                        isHuman = true;
                        strQuery = strQuery + @" AND e.idEmployees = '" + aux.getIdEmployee(idUser) + "' ";
                    }

                    if (ds.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdmin = true;
                    }
                }
            }

            // Same permission branching as GetLastMoviments, without the zone and task exceptions.
            if (!isAdmin && !isHuman)
            {
                System.Data.DataSet ds2 = aux.getUserDepartments(idUser);
                if (ds2.Tables.Count != 0)
                {
                    string idEmployee = aux.getIdEmployee(idUser);
                    if (ds2.Tables[0].Rows.Count != 0)
                    {
                        strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds2.Tables[0], "e", idEmployee);
                    }
                    else
                    {
                        strQuery = strQuery + @" AND (e.idEmployees = '" + idEmployee + @"' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')) ";
                    }
                }
                else
                {
                    Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                    return null;
                }
            }

            strQuery = strQuery + @" ORDER BY m.date DESC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Access movements of a list of employees in a window, oldest first, with direction;
        /// includes ignored rows.
        /// </summary>
        public System.Data.DataTable GetAccessMovimentsFrominterval(string listIdEmployees, DateTime start, DateTime end)
        {
            // The list goes through SharedUtils.CheckGuidStartAndEndChars before it is placed
            // inside IN (...).
            string strQuery = "SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.ignored, m.manualyClassified, m.doorID, e.rhEmployeeNumber, m.idMovimentsDirection

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE (m.isAccessMoviment = 'True' OR m.isAccessMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.date BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + "' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.idEmployee in (" + SharedUtils.CheckGuidStartAndEndChars(listIdEmployees) + @")

            ORDER BY m.date ASC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved, non-ignored time movements of one employee in a window, with the ignored flag
        /// selected even though it is always 0 here.
        /// </summary>
        public System.Data.DataTable GetEmployeeAllMovimentsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.ignored, m.manualyClassified, m.doorID, e.rhEmployeeNumber FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.date BETWEEN '{1}' AND '{2}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.ignored = 0  ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved, non-ignored time movements of several employees in a window; logs the SQL and
        /// returns null when there is no result table.
        /// </summary>
        public System.Data.DataTable GetEmployeeAllMovimentsByListIdEmployeesAndInterval(string listIdEmployees, DateTime start, DateTime end)
        {
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, 
            d.name as deviceName, m.photo, m.ignored, m.manualyClassified, m.workCode, m.doorID
            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 
            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee in ({0}) AND e.idEmployees = m.idEmployee AND e.idDepartment = dep.idDepartment 
            AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.date BETWEEN '{1}' AND '{2}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.ignored = 0
            ORDER BY m.date ASC", SharedUtils.CheckGuidStartAndEndChars(listIdEmployees), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            // Reads a DataSet and returns its first table, so only the first result set counts.
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting employee all moviments from interval.");
            return null;
        }

        /// <summary>
        /// The distinct employees with approved time movements on one device in a window; GROUP BY
        /// turns repeated rows into one row per employee.
        /// </summary>
        public System.Data.DataTable GetMovimentsByIdDeviceAndDate(string device, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT idEmployee FROM Moviments WHERE (isTimeMoviment = 'True' OR isTimeMoviment IS NULL) AND deletedAt IS NULL AND device = '{0}' AND date BETWEEN '{1}' AND '{2}' AND (approved IS NULL OR approved = 'True') AND approvedBySuperior = 1 GROUP BY idEmployee ", device, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Movement types for the mobile app, sorted by name.
        /// </summary>
        public System.Data.DataTable GetMovimentsTypeToMobile()
        {
            string strQuery = SQL_GET_MovimentType;
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Raw rows from the mobile staging table, with no filter other than soft delete.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromMobile()
        {
            string strQuery = SQL_GET_MovimentFromMobile;
            return GetFromDBDataTable(strQuery, 0);
        }
        /// <summary>
        /// Approved, non-ignored time movements of every employee in one department in a window,
        /// oldest first, with coordinates as text.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromIntervalByDep(string idDep, DateTime start, DateTime end)
        {
            string strQuery = "SET DATEFORMAT ymd ";
            // The coordinates column joins the two CAST values with ', '; if either is NULL the
            // whole string is NULL.
            strQuery = strQuery + "SELECT e.idEmployees, e.number, e.name, dep.idDepartment, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.justification, CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID ";
            strQuery = strQuery + "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep ";
            strQuery = strQuery + "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idDepartment = dep.idDepartment AND dep.idDepartment = '" + idDep + "' AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date ";
            strQuery = strQuery + "BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + "' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 ORDER BY m.date ASC ";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Like GetMovimentsFromIntervalByDep for several departments.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromIntervalByDepList(List<string> idDep, DateTime start, DateTime end)
        {
            StringBuilder strIdDep = new StringBuilder();
            foreach (string strId in idDep)
            {
                // Each id becomes " 'x'," so that the last comma can be cut afterwards; ids a and
                // b give " 'a', 'b',".
                strIdDep.Append(" '" + strId.ToString() + "',");

            }
            // The trailing comma is removed; an empty list becomes NULL, so the query becomes IN
            // (NULL) and returns no rows.
            if (strIdDep.Length > 0) strIdDep.Remove(strIdDep.Length - 1, 1);
            else strIdDep.Append("NULL");
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.idDepartment, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.justification, CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, 
            CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idDepartment = dep.idDepartment AND dep.idDepartment in ({0}) 
            AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 
            AND m.date BETWEEN '{1}' AND '{2}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC ", strIdDep.ToString(), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved time movements of a list of employees in a window, with task name, coordinates
        /// and zone, oldest first. A three-argument call resolves to this overload, because C#
        /// prefers the candidate that needs no default parameters.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromIntervalByEmpl(List<string> idEmpl, DateTime start, DateTime end)
        {
            StringBuilder strIdEmpls = new StringBuilder();
            strIdEmpls.Append("(");
            foreach (string strId in idEmpl)
            {
                // The opening "(" is already in the builder, so ids a and b give "( 'a', 'b',"
                // before the trim.
                strIdEmpls.Append(" '" + strId.ToString() + "',");
            }
            // A non-empty list loses its trailing comma; an empty one becomes "(NULL)", which
            // matches no employee.
            if (idEmpl.Count > 0) strIdEmpls.Remove(strIdEmpls.Length - 1, 1);
            else strIdEmpls.Append("NULL");
            strIdEmpls.Append(")");
            string strQuery = @"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, tm.name as task,
            CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID, e.companyNumber, m.streetName, m.idZones

            FROM Moviments as m
            LEFT JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType AND mt.deletedAt IS NULL
            LEFT JOIN devices as d ON m.device = d.idDevices AND d.deletedAt IS NULL
            LEFT JOIN Employees as e ON  e.idEmployees = m.idEmployee AND e.deletedAt IS NULL
            LEFT JOIN department as dep ON e.idDepartment = dep.idDepartment AND dep.deletedAt IS NULL
            LEFT JOIN TaskManagement tm ON m.workCode = tm.code AND tm.deletedAt IS NULL

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idEmployees in {0}
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC";

            strQuery = string.Format(strQuery, strIdEmpls.ToString(), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved movements of all types (not only time ones) for an optional list of employees
        /// in a window, optionally limited to one device and one movement type.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromIntervalByEmpl(List<string> idEmpl, DateTime start, DateTime end, string idDevice = "", string movementType = "")
        {
            string andIdDevice = "";
            string andIdEmpl = "";

            if (!String.IsNullOrEmpty(idDevice))
            {
                // Device and type filters share one string; both are unqualified column names,
                // which are assumed to resolve to Moviments.
                andIdDevice += String.Format(" AND device = '{0}'", idDevice);
            }

            if (!String.IsNullOrEmpty(movementType))
            {
                andIdDevice += String.Format(" AND movimentType = '{0}'", movementType);
            }

            // A null or empty list adds no employee filter, so every employee's movements are
            // returned.
            if (idEmpl != null && idEmpl.Count > 0)
            {
                andIdEmpl = "AND m.idEmployee in (";

                foreach (string strId in idEmpl)
                {
                    // Only the first id is written without a leading comma; ids a and b give "AND
                    // m.idEmployee in ('a', 'b'".
                    andIdEmpl += andIdEmpl == "AND m.idEmployee in (" ? $"'{strId}'" : $", '{strId}'";
                }
                andIdEmpl += ")";
            }

            // {3} is the employee list and {2} the device/type filter, so the placeholder order
            // differs from the argument names.
            string strQuery = "SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, tm.name as task,
            CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID, e.companyNumber

            FROM Moviments as m
            LEFT JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType AND mt.deletedAt IS NULL
            LEFT JOIN devices as d ON m.device = d.idDevices AND d.deletedAt IS NULL
            LEFT JOIN Employees as e ON  e.idEmployees = m.idEmployee AND e.deletedAt IS NULL
            LEFT JOIN department as dep ON e.idDepartment = dep.idDepartment AND dep.deletedAt IS NULL
            LEFT JOIN TaskManagement tm ON m.workCode = tm.code AND tm.deletedAt IS NULL

            WHERE m.deletedAt IS NULL AND m.idEmployee = e.idEmployees {3}
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{0}' AND '{1}' 
            AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 
			{2}
            ORDER BY m.date ASC";

            strQuery = string.Format(strQuery, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), andIdDevice, andIdEmpl);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Non-ignored movements of any type and approval state in a window, with employee number
        /// and device data, optionally limited to one device and one type. Soft-deleted movements
        /// are not filtered out.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromInterval(DateTime start, DateTime end, string idDevice = "", string movementType = "")
        {
            string andIdDevice = "";

            if (!String.IsNullOrEmpty(idDevice))
            {
                andIdDevice += String.Format(" AND device = '{0}'", idDevice);
            }

            if (!String.IsNullOrEmpty(movementType))
            {
                andIdDevice += String.Format(" AND movimentType = '{0}'", movementType);
            }

            // The inner joins drop movements whose employee, type or device row is missing;
            // ignored is compared with 'False', which SQL Server converts to bit 0.
            string strQuery = "SET DATEFORMAT ymd " +
            @"SELECT     Moviments.idMoviments, Moviments.date, Moviments.movimentType, Moviments.device, Employees.number AS numberEmp, MovimentsType.name AS movName, 
                                                            Devices.name AS deviceName, Moviments.manualyClassified, Moviments.workCode, Devices.number as deviceNumber, Moviments.doorID
                                                FROM Moviments INNER JOIN
                                                                        Employees ON Moviments.idEmployee = Employees.idEmployees INNER JOIN
                                                                        MovimentsType ON Moviments.movimentType = MovimentsType.idMovimentsType INNER JOIN
                                                                        Devices ON Moviments.device = Devices.idDevices
                                                WHERE  (Moviments.ignored = 'False') AND (Moviments.date >= '{0}') AND (Moviments.date <= '{1}') {2} ORDER BY Moviments.date asc";

            strQuery = string.Format(strQuery, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), andIdDevice);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Records that an employee was seen on a device at an instant, once per employee, instant
        /// and device; always returns 0.
        /// </summary>
        public int AddMovimentsLogs(string idEmployee, DateTime date, int day, int month, int year, int accessMethod, string idDevice)
        {
            string strID = System.Guid.NewGuid().ToString();

            // The existence check and the insert run in one batch, so a repeated call is a no-op.
            // Day, month and year come from the caller and are not checked against date.
            string strQuery = string.Format(@"
                SET DATEFORMAT ymd;
                IF NOT EXISTS (SELECT 1 FROM MovimentsLogs WHERE idEmployee = '{0}' AND date = '{1}' AND idDevice = '{2}')
                BEGIN
                    INSERT INTO MovimentsLogs (idMovimentsLogs, idEmployee, date, day, month, year, accessMethod, idDevice, createdAt) 
                    VALUES ('{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}');
                END;
            ", idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), idDevice,
            strID, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), day, month, year, accessMethod, idDevice, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(strQuery, false, false);

            // The return value does not say whether a row was inserted or skipped.
            return 0;
        }

        /// <summary>
        /// Non-ignored time movements of one employee on one calendar day, oldest first, whatever
        /// their approval state; the last row is the latest movement of the day.
        /// </summary>
        public System.Data.DataTable GetLastMovimentFromDate(string idEmployee, DateTime date)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.doorID, m.latitude, m.longitude, m.idZones " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.movimentType = mt.idMovimentsType  AND m.idEmployee = '{0}' AND e.idEmployees = '{1}' AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.day = '{2}' AND m.month = '{3}' AND m.year = '{4}' AND m.ignored = 0 " +
            "ORDER BY m.date ASC", idEmployee, idEmployee, date.Day, date.Month, date.Year);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Like GetLastMovimentFromDate but only for one movement type, and only approved
        /// movements.
        /// </summary>
        public System.Data.DataTable GetLastMovimentFromDateFiltredByMovimentType(string idEmployee, DateTime date, string idMovimentType)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.doorID FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.movimentType = mt.idMovimentsType  AND m.idEmployee = '{0}' AND e.idEmployees = '{1}' AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.day = '{2}' AND m.month = '{3}' AND m.year = '{4}' AND m.ignored = 0 AND m.movimentType = '{5}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 ORDER BY m.date ASC ", idEmployee, idEmployee, date.Day, date.Month, date.Year, idMovimentType);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Log rows matching the instant to the second, using DATEPART, so fractional seconds
        /// stored in the column are ignored.
        /// </summary>
        public System.Data.DataTable GetMovimentLog(string idEmployee, DateTime date)
        {
            string strQuery = string.Format(@"SET DATEFORMAT ymd SELECT [idMovimentsLogs], [idEmployee], [date], [day], [month], [year], [accessMethod], [idDevice] FROM MovimentsLogs WHERE deletedAt IS NULL AND idEmployee = '{0}' AND DATEPART(year, date) = '{1}' AND DATEPART(month, date) = '{2}' AND DATEPART(day, date) = '{3}' AND DATEPART(hour, date) = '{4}' AND DATEPART(minute, date) = '{5}' AND DATEPART(second, date) = '{6}'", idEmployee, date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The newest non-ignored movement of a device, with every column; returns an empty table
        /// if the device has none.
        /// </summary>
        public System.Data.DataTable GetDeviceLastMoviment(string idDevice)
        {
            string strQuery = "SET DATEFORMAT ymd SELECT TOP(1) * FROM Moviments WHERE deletedAt IS NULL AND ignored = 0 AND device = '" + idDevice + "' ORDER BY date DESC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The newest log row of a device, with no ignored filter.
        /// </summary>
        public System.Data.DataTable GetDeviceLastMovimentLog(string idDevice)
        {
            string strQuery = "SET DATEFORMAT ymd SELECT TOP(1) [idMovimentsLogs], [idEmployee], [date], [day], [month], [year], [accessMethod], [idDevice] FROM MovimentsLogs WHERE deletedAt IS NULL AND idDevice = '" + idDevice + "' ORDER BY date DESC";

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Every non-deleted log row of one employee in a window, with device and department names;
        /// no ORDER BY, so row order is not defined.
        /// </summary>
        public System.Data.DataTable GetEmployeeALLMovimentsLogsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = "SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMovimentsLogs, m.idEmployee, m.day, m.month, m.year, m.date, m.idDevice, d.name as deviceName FROM MovimentsLogs as m, devices as d, Employees as e, department as dep WHERE m.deletedAt IS NULL AND m.idEmployee = '" + idEmployee + "' AND e.idEmployees = '" + idEmployee + "' AND e.idDepartment = dep.idDepartment AND m.idDevice = d.idDevices AND m.date BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + "'";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Stores a suggested movement linked to an exception; returns the new id, or "-1" when the
        /// helper result is negative.
        /// </summary>
        public string addMovimentSuggested(DateTime date, string idEmp, string movimentType, string idExc)
        {
            string strID1 = Guid.NewGuid().ToString();
            string strQuery1 = string.Format(SQL_INSERT_MovimentSuggested, strID1, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), date.Day, date.Month, date.Year, idEmp, movimentType, idExc, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            if (ExecuteScalar(strQuery1, false, false) < 0)
            {
                return "-1";
            }
            else
            {
                return strID1;
            }
        }

        /// <summary>
        /// The suggested movements of one exception with their type names; null when there is no
        /// result table.
        /// </summary>
        public System.Data.DataSet GetExceptionSuggestedMovs(string idExc)
        {
            string strQuery = string.Format(SQL_GET_Exceptions_SuggestedMoviment, idExc);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Stages a raw GPRS punch in CHECKINOUT with the given fields; always returns 0.
        /// </summary>
        public int AddGprsMoviment(int userID, DateTime checktime, int checktype, int verifycode, string sensorID, string memoInfo, int workCode, int machine, bool trated)
        {
            string strID1 = Guid.NewGuid().ToString();
            // This statement has no SET DATEFORMAT, so CHECKTIME is read according to the
            // session's date settings. The int fields are written as quoted strings.
            string strQuery = " INSERT INTO CHECKINOUT (id, USERID,CHECKTIME,CHECKTYPE,VERIFYCODE,SENSORID,Memoinfo,WorkCode,MACHINE,TRATED, createdAt) "
             + " VALUES ('" + strID1 + "', '" + userID + "','" + SharedUtils.DateTimeToString(checktime, "yyyy-MM-dd HH:mm:ss") + "','" + checktype + "','" + verifycode + "','" + sensorID + "','" + memoInfo + "','" + workCode + "','" + machine + "','" + SharedUtils.BoolToInt(trated) + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "') ";
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Stages a punch from text fields: pin becomes USERID, time CHECKTIME, status CHECKTYPE,
        /// verify VERIFYCODE and id MACHINE. SENSORID and Memoinfo get a single space and WorkCode
        /// '0'; the row starts with TRATED false.
        /// </summary>
        public int AddGprsMovimentNew(string pin, string time, string status, string verify, string id)
        {
            string strID1 = Guid.NewGuid().ToString();
            // Quotes in every text argument are doubled; the time text goes in as given, with no
            // parsing in C#.
            string strQuery = " INSERT INTO CHECKINOUT (id, USERID,CHECKTIME,CHECKTYPE,VERIFYCODE,SENSORID,Memoinfo,WorkCode,MACHINE,TRATED, createdAt) "
             + " VALUES ('" + strID1 + "', '" + pin?.Replace("'", "''") + "','" + time?.Replace("'", "''") + "','" + status?.Replace("'", "''") + "','" + verify?.Replace("'", "''") + "',' ',' ','0','" + id?.Replace("'", "''") + "','" + SharedUtils.BoolToInt(false) + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "') ";
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Takes a GPRS row off the waiting queue by setting TRATED to 1 through
        /// SQL_SET_GPRS_MOVIMENT_TRATED.
        /// </summary>
        public int setGPRSMovimentIgnored(string idGPRSMov)
        {
            string strQuery = string.Format(SQL_SET_GPRS_MOVIMENT_TRATED, idGPRSMov, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Every GPRS staging row still waiting (TRATED = 0); null after logging when there is no
        /// result table.
        /// </summary>
        public System.Data.DataSet GetGprsMovimentNotTrated()
        {
            // string.Format with no arguments returns the text unchanged, because it contains no
            // braces.
            string strQuery = string.Format(SQL_GET_NOT_TRATED_GPRS_Moviments);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error GetGprsMovimentNotTrated.");
            return null;
        }

        /// <summary>
        /// Every non-deleted warning, newest publishDate first.
        /// </summary>
        public System.Data.DataSet getAllWarnings()
        {
            string strQuery = "SELECT * FROM Warnings WHERE deletedAt IS NULL ORDER BY publishDate DESC";
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last moviments.");
            return null;
        }

        /// <summary>
        /// One time movement by id, with its date cut to minutes; null after logging when there is
        /// no result table. Access-only movements (isTimeMoviment false) are not found.
        /// </summary>
        public System.Data.DataTable GetMovimentByID(string idMov)
        {
            // CONVERT style 120 gives 'yyyy-mm-dd hh:mi:ss'; LEFT 16 keeps up to the minutes, so
            // the seconds are dropped from the returned text.
            var strQuery = @"SET DATEFORMAT ymd SELECT [idMoviments], [idEmployee], [day], [month], [year], LEFT(CONVERT(varchar, [date], 120), 16) AS date, [movimentType], [device], [photo], [ignored], [manualyClassified], idUserJust, justification, doorID, workCode, idZones, latitude, longitude FROM Moviments WHERE (isTimeMoviment = 'True' OR isTimeMoviment IS NULL) AND deletedAt IS NULL AND idMoviments = '{0}'";
            string strQuery1 = string.Format(strQuery, idMov);
            System.Data.DataSet ds = GetFromDB(strQuery1);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery1);
            Shared.Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Appends an audit row for a movement change with who changed it, when, and the type of
        /// change; always returns 0.
        /// </summary>
        public int AddMovmentChangeLog(DateTime dateChange, string idUserChange, string idEmpMov, DateTime dateMov, string movimentType, string changeType)
        {
            string strQuery = "SET DATEFORMAT ymd INSERT INTO MovmentsChangeLogs([datechange],[idUserChange],[idEmployeeMov],[dateMov],[movType],[changeType], createdAt) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";
            string strQuery1 = string.Format(strQuery, SharedUtils.DateTimeToString(dateChange, "yyyy-MM-dd HH:mm:ss"), idUserChange, idEmpMov, SharedUtils.DateTimeToString(dateMov, "yyyy-MM-dd HH:mm:ss"), movimentType, changeType, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery1, false, false);
            return 0;
        }

        /// <summary>
        /// Sets the justification and the user who gave it; quotes in the text are doubled, and it
        /// always returns 0.
        /// </summary>
        public int updateMovimentJust(string idMoviment, string just, string iduser)
        {
            string strQuery = string.Format(SQL_UPDATE_Moviment_JUST, just?.Replace("'", "''"), idMoviment, iduser, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Justification history of one employee at an exact instant, newest change first.
        /// </summary>
        public System.Data.DataTable GetMovimentJustifyLog(string idEmployee, DateTime date)
        {
            var strQuery = @"SET DATEFORMAT ymd SELECT [idJustLog],[date],[justification],[idEmployees],[idUser],[type],[changeDate] FROM [JustificationLog] where deletedAt IS NULL AND idEmployees='{0}' AND date='{1}' ORDER BY changeDate desc";
            string strQuery1 = string.Format(strQuery, idEmployee, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));
            System.Data.DataSet ds = GetFromDB(strQuery1);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery1);
            Shared.Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// The justification of one type for one employee at an exact instant.
        /// </summary>
        public System.Data.DataTable GetMovementJusticiationByEmployeeAndType(string idEmployee, DateTime dayDate, string type)
        {
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
                    SELECT [idMovementJustification]
                          ,[type]
                          ,[date]
                          ,[justification]
                          ,[idEmployees]
                      FROM MovementJustification
                      WHERE deletedAt IS NULL AND idEmployees = '{0}' AND [date] = '{1}' AND [type] = '{2}'", idEmployee, SharedUtils.DateTimeToString(dayDate, "yyyy-MM-dd HH:mm:ss"), type);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Distinct employees with approved time movements carrying one work code in a window.
        /// </summary>
        public System.Data.DataTable GetEmployeeWithWorkCode(string code, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT DISTINCT(m.idEmployee) FROM Moviments as m WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.workcode = '{0}' AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 ", code, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved time movements of one employee in a window that carry exactly one work code.
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsFromintervalWithWorkCode(string idEmployee, DateTime start, DateTime end, string code)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.doorID " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' AND workCode = '{3}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 ORDER BY m.date ASC",
                idEmployee,
                SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"),
                code);

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Time movements still at aprovmentLevel 0, oldest first; updateMovimentsNotTrated moves a
        /// row to level 1. Soft-deleted and ignored rows are not filtered out.
        /// </summary>
        public System.Data.DataTable GetMovimentsNotTrated()
        {
            string strQuery = "SET DATEFORMAT ymd SELECT m.*, e.number, e.name FROM Moviments m, Employees e WHERE m.idEmployee = e.idEmployees AND m.aprovmentLevel = 0 AND m.isTimeMoviment = 1 ORDER BY date ASC";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Always writes level 1; there is no parameter for other levels.
        /// </summary>
        public int updateMovimentsNotTrated(string idMoviment)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET aprovmentLevel = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", 1, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(strQuery, false, false);

            return 0;
        }

        /// <summary>
        /// Like GetLastEmployeeMovimentsFromintervalToApprove, but also lists movements still
        /// waiting for the superior (approved or approvedBySuperior false).
        /// </summary>
        public System.Data.DataTable GetLastEmployeeMovimentsFromintervalToApproveAdmin(string idEmployee, DateTime start, DateTime end, string listIdEmployees = "")
        {
            string andIdEmployee = "AND m.idEmployee = '" + idEmployee + "'";
            if (!String.IsNullOrEmpty(listIdEmployees))
            {
                andIdEmployee = "AND m.idEmployee in (" + listIdEmployees + ")";
            }

            // The OR is in parentheses so that it does not break the AND chain; approvedBySuperior
            // appears twice in the column list.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            "SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.approved, m.approvedBySuperior, e.rhEmployeeNumber, d.number as deviceNumber, m.approvedBySuperior, m.doorID, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.IdZones " +
            "FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep " +
            "WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' AND (approved = 'False' OR approvedBySuperior = 'False') {0} " +
            "ORDER BY m.date ASC", andIdEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Sets approved and approvedBySuperior to the same value in one statement; always returns
        /// 0.
        /// </summary>
        public int updateMovimentApprovedAdmin(string idMoviment, bool approvedBySuperior)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET approved = '{0}', approvedBySuperior = '{0}', updatedAt = '{2}' WHERE idMoviments = '{1}'", SharedUtils.BoolToInt(approvedBySuperior), idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Every column of a movement and its employee for one movement id, with no type filter;
        /// null after logging when there is no result table.
        /// </summary>
        public System.Data.DataTable GetMovimentDetailsByID(string idMoviment)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd SELECT * FROM Moviments m, Employees e WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND idMoviments = '{0}' AND m.idEmployee = e.idEmployees ", idMoviment);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Rewrites insert type, time and access flags and movement type of one movement together;
        /// always returns 0.
        /// </summary>
        public int updateMovimentInsertType(string idMoviment, int insertType, bool isTimeMoviment, bool isAccessMoviment, string movimentType)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET insertType = '{0}', updatedAt = '{2}', isTimeMoviment = '{3}', isAccessMoviment = '{4}', movimentType = '{5}' WHERE idMoviments = '{1}'", insertType, idMoviment, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.BoolToInt(isTimeMoviment), SharedUtils.BoolToInt(isAccessMoviment), movimentType);
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Approved movements of one employee in a window, of any kind, including access and task
        /// movements; optionally leaves out the movement at one exact instant. Returns the DataSet,
        /// or null after logging.
        /// </summary>
        public System.Data.DataSet GetLastEmployeeMovimentsFromintervalAll(string idEmployee, DateTime start, DateTime end, bool excludeOwnDate, DateTime date)
        {
            // get by date
            if (start.Year == 1)
            {
                // The same "no date given" rule as GetLastEmployeeMovimentsFrominterval: default
                // start means today to tomorrow.
                start = DateTime.Now.Date;
                end = start.AddDays(1);
            }

            string andExcludeDate = "";
            // Leaves out a movement at exactly that instant, for example the one a caller is
            // editing, so it is not compared with itself.
            if (excludeOwnDate)
            {
                andExcludeDate = $" AND m.date <> '{SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss")}' ";
            }

            //send task movements
            string strQuery = string.Format("SET DATEFORMAT ymd " +
                            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE m.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            {3}
            AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), andExcludeDate);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Adds a movement for an employee given by id or, when the id is "" or "-1", by number.
        /// Returns 1 on success, -2 when no employee is found or the lookup throws, and -3 when the
        /// insert fails.
        /// </summary>
        public int sendysAddMoviment(DateTime date, string idEmployees, int number, string idMovimentsType, string observations, bool approved, bool approvedBySuperior)
        {
            // The number lookup only runs when no usable id was passed.
            if (idEmployees == "" || idEmployees == "-1")
            {
                string strQuery = string.Format(@"SELECT [idEmployees] FROM [Employees] WHERE deletedAt IS NULL AND number = '{0}'", number);
                System.Data.DataSet ds = GetFromDB(strQuery);
                try
                {
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            // An empty result table makes Rows[0] throw; the catch turns that into
                            // -2, the same as a database error.
                            idEmployees = ds.Tables[0].Rows[0][0].ToString();
                        }
                    }
                }
                catch (Exception SQLex)
                {
                    Shared.Log.Info(strQuery);
                    Shared.Log.Error("sendysAddMoviment, error getting idemployee:  ", SQLex);
                    return -2;
                }
            }

            // Covers both an id that was never resolved and a lookup that returned no table.
            if (idEmployees == "-1" || idEmployees == "")
            {
                return -2;
            }
            else
            {
                // The call has sixteen arguments and resolves to the overload that stores doorId
                // -1. The user id comes from the "idUser" app setting, so a missing setting passes
                // null.
                if (addMoviment(date, idEmployees, idMovimentsType, "1b427d1e-48e0-43b4-b960-30020af78eaa", "", System.Configuration.ConfigurationManager.AppSettings["idUser"], observations, "0", "", "", approved, true, false, approvedBySuperior, 0, true) == "-1")
                {
                    return -3;
                }
                else
                {
                    // The log row is written only after a successful insert, with accessMethod 1
                    // on the same fixed device id.
                    AddMovimentsLogs(idEmployees, date, date.Day, date.Month, date.Year, 1, "1b427d1e-48e0-43b4-b960-30020af78eaa");
                    return 1;
                }
            }
        }

        /// <summary>
        /// Overwrites type, ignored flag, justification and both approval flags of one movement at
        /// once; always returns 0.
        /// </summary>
        public int updateMoviment(string idMoviments, string movimentType, bool ignored, string justification, bool approved, bool approvedBySuperior)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET movimentType = '{1}', ignored = '{2}', justification = '{3}', approved = '{4}', approvedBySuperior = '{5}', updatedAt = '{6}' WHERE idMoviments = '{0}'", idMoviments, movimentType, SharedUtils.BoolToInt(ignored), justification?.Replace("'", "''"), SharedUtils.BoolToInt(approved), SharedUtils.BoolToInt(approvedBySuperior), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Marks every exception of one employee on the calendar day of date as ignored.
        /// </summary>
        public int setExceptionsIgnored(string idEmployee, DateTime date)
        {
            // The window runs from midnight to one second before the next midnight, for example D
            // 00:00:00 to D 23:59:59. An exception at 23:59:59.5 falls outside it.
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Exceptions] SET ignored = '{0}', updatedAt = '{1}' WHERE idEmployee = '{2}' AND date BETWEEN '{3}' AND '{4}' ", SharedUtils.BoolToInt(true), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idEmployee, SharedUtils.DateTimeToString(date.Date, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(date.Date.AddDays(1).AddSeconds(-1), "yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(strQuery, false, false);
            return 0;
        }

        /// <summary>
        /// Stages a raw punch from a device, with its enroll number, modes, work code, door and
        /// event fields; returns the new id, or "-1" when the helper result is negative.
        /// </summary>
        public string AddMovimentsFromDevice(string idDevices, string enrollNumber, string verifyMode, string inOutMode, string workCode, DateTime date, string doorID, string tnaEvent, string eventType, int imported)
        {
            string strID1 = Guid.NewGuid().ToString();
            string strQuery1 = string.Format("SET DATEFORMAT ymd " +
            @"INSERT INTO [MovimentsFromDevice] (idMovimentsFromDevice, idDevices, dwEnrollNumber, dwVerifyMode, dwInOUTMode, dwWorkCode, dwDate, doorID, tnaEvent, eventType, imported, createdAt) 
            VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}')", strID1, idDevices, enrollNumber, verifyMode, inOutMode, workCode, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), doorID, tnaEvent, eventType, imported, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            if (ExecuteScalar(strQuery1, false, false) >= 0)
            {
                return strID1;
            }

            return "-1";
        }

        /// <summary>
        /// Marks a device's punch (device, enroll number, date) as made a movement, with its description.
        /// </summary>
        public int SetMovimentsFromDeviceImported(string idDevices, string enrollNumber, DateTime date, string description)
        {
            // The only statement in the class that uses parameters; rows are matched on device,
            // enroll number and exact date, so every duplicate punch with that key is marked.
            return ExecuteScalarWithParameters("UPDATE [MovimentsFromDevice] SET imported = 1, description = @description, updatedAt = @updatedAt WHERE idDevices = @idDevices AND dwEnrollNumber = @enrollNumber AND dwDate = @date",
                Param("@description", description), Param("@updatedAt", DateTime.Now), Param("@idDevices", idDevices), Param("@enrollNumber", enrollNumber), Param("@date", date));
        }

        /// <summary>
        /// Staged device punches of one device, oldest first; optionally only those not yet
        /// imported and only within a date window. Null after logging when there is no result
        /// table.
        /// </summary>
        public System.Data.DataSet GetMovimentsFromDevice(string idDevices, bool onlyNotImported, bool filterByDate, DateTime startDate, DateTime endDate)
        {
            string strDoNotImported = "";
            if (onlyNotImported)
            {
                strDoNotImported = " AND imported = '0' ";
            }

            string strFilterByDate = "";
            if (filterByDate)
            {
                strFilterByDate = string.Format(" AND dwDate BETWEEN '{0}' AND '{1}' ", SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            }

            // Each optional clause is either empty or starts with AND, so the query stays valid
            // whichever options are set.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT * 

            FROM MovimentsFromDevice 

            WHERE deletedAt IS NULL AND idDevices = '{0}'
            {1}
            {2}

            ORDER BY dwDate ASC"
            , idDevices, strDoNotImported, strFilterByDate);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Staged punches of several devices in a window with the device name, sorted by device
        /// name and then time; by default only the ones not yet imported.
        /// </summary>
        public System.Data.DataSet GetMovimentsFromDeviceReport(string listIdDevices, bool all, DateTime startDate, DateTime endDate)
        {
            // all=true removes the imported filter; listIdDevices goes inside IN (...) as given,
            // so it must already be quoted and separated by commas.
            string strDoNotImported = " AND imported = '0' ";
            if (all)
            {
                strDoNotImported = "";
            }

            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT mfd.*, d.name as deviceName

            FROM MovimentsFromDevice mfd, Devices d

            WHERE mfd.deletedAt IS NULL 
            AND mfd.idDevices = d.idDevices
            AND mfd.idDevices in ({0}) AND mfd.dwDate BETWEEN '{1}' AND '{2}' 
            {3}

            ORDER BY d.name, mfd.dwDate"
            , listIdDevices, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), strDoNotImported);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Task-management movements selected by option: 0 all, 1 not imported, 2 imported, 3 not
        /// imported or with an import code above 1. For a non-admin idUser the rows are also
        /// limited to their cost centers and devices. An empty idUser applies no filter.
        /// </summary>
        public System.Data.DataSet GetTaskMoviments(int option, string idUser)
        {
            string strCostCenters = "";

            // An empty idUser skips the whole permission block.
            if (idUser != "")
            {
                bool isAdmin = false;

                System.Data.DataSet dsUser = aux.GetUserRoles(idUser);
                if (dsUser.Tables.Count != 0)
                {
                    if (dsUser.Tables[0].Rows.Count != 0)
                    {
                        // Admins keep strCostCenters empty and see every task movement.
                        if (dsUser.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                        {
                            isAdmin = true;
                        }
                    }
                }

                if (!isAdmin)
                {
                    System.Data.DataSet dsUserCostCenter = aux.getUsersCostCenter(idUser);
                    // One fixed cost-center id is always allowed; the user's own centers are added
                    // after it. With centers c1 and c2 the list is '<fixed>', 'c1', 'c2'.
                    string idCostCenters = "'623e6c22-5f51-469d-851e-818b95d5bf32'";
                    if (dsUserCostCenter.Tables.Count > 0 && dsUserCostCenter.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsUserCostCenter.Tables[0].Rows.Count; i++)
                        {
                            idCostCenters += string.Format(", '{0}'", dsUserCostCenter.Tables[0].Rows[i]["idCostCenter"]);
                        }
                    }

                    // A row is kept when taskNumber is a code or barcode of an allowed center's
                    // task, or is not any task's barcode at all.
                    strCostCenters = string.Format(@"
                    AND (
                        taskNumber IN (SELECT code FROM TaskManagement WHERE deletedAt IS NULL AND idCostCenter IN ({0})) 
                        OR taskNumber IN (SELECT barcodeNumber FROM TaskManagement WHERE deletedAt IS NULL AND idCostCenter IN ({0}))
                        OR taskNumber NOT IN (SELECT barcodeNumber FROM TaskManagement WHERE deletedAt IS NULL)
                    )", idCostCenters);

                    string strIps = "";
                    // The user's devices restrict rows by ip; each address is quoted, with commas
                    // between them.
                    System.Data.DataSet dsUserDevice = aux.getUsersDevices(idUser);
                    if (dsUserDevice.Tables.Count != 0)
                    {
                        for (int i = 0; i < dsUserDevice.Tables[0].Rows.Count; i++)
                        {
                            if (i != 0)
                            {
                                strIps += ", ";
                            }
                            strIps += string.Format("'{0}'", dsUserDevice.Tables[0].Rows[i]["ipAddress"]);
                        }
                    }
                    // The ip filter is always appended for non-admins, so the device lookup
                    // decides which source addresses are kept.
                    strCostCenters += string.Format(" AND ip IN ({0})", strIps);
                }
            }

            string strQuery = "";
            // Any option other than 0 to 3 leaves strQuery empty when it reaches GetFromDB.
            if (option == 0)
            {
                strQuery = string.Format(@"SET DATEFORMAT ymd SELECT *, '' as description FROM TaskManagementMoviments WHERE deletedAt IS NULL {0} ORDER BY date ASC", strCostCenters);
            }
            else if (option == 1)
            {
                strQuery = string.Format(@"SET DATEFORMAT ymd SELECT *, '' as description FROM TaskManagementMoviments WHERE deletedAt IS NULL AND imported = 0 {0} ORDER BY date ASC", strCostCenters);
            }
            else if (option == 2)
            {
                strQuery = string.Format(@"SET DATEFORMAT ymd SELECT *, '' as description FROM TaskManagementMoviments WHERE deletedAt IS NULL AND imported = 1 {0} ORDER BY date ASC", strCostCenters);
            }
            else if (option == 3)
            {
                // Option 3 covers rows never imported (0) and rows whose import code is above 1;
                // rows at 1 are left out.
                strQuery = string.Format(@"SET DATEFORMAT ymd SELECT *, '' as description FROM TaskManagementMoviments WHERE deletedAt IS NULL AND (imported > 1 OR imported = 0) {0} ORDER BY date ASC", strCostCenters);
            }

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting task moviments not trated from BD");
            return null;
        }

        /// <summary>
        /// Writes an import code for one task-management movement; the value chooses which
        /// GetTaskMoviments option will list it. Always returns 0.
        /// </summary>
        public int UpdateTaskManagementMoviments(string idTaskManagementMoviments, int imported)
        {
            string strQuery = string.Format(@"SET DATEFORMAT ymd UPDATE [TaskManagementMoviments] SET imported = '{1}',updatedAt = '{2}' WHERE idTaskManagementMoviments = '{0}'", idTaskManagementMoviments, imported, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(strQuery, false, false);

            return 0;
        }

        /// <summary>
        /// Approved, non-task movements of one fixed movement type in a window, for every employee,
        /// with zone and coordinates.
        /// </summary>
        public System.Data.DataTable GetMovimentsDenied(DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = e.idEmployees 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{0}' AND '{1}' 
            AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 AND m.movimentType = '1915450a-6903-4e24-9bfc-ef107adb1c11'

            ORDER BY m.date ASC", SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// The configured door name for a door number on one device; null after logging when there
        /// is no result table.
        /// </summary>
        public System.Data.DataTable GetInbioDoorName(string idDevice, int doorID)
        {
            string strQuery = string.Format("SELECT doorName FROM DevicesInbioConfigurations WHERE idDevices = '{0}' AND doorNumber = '{1}' ", idDevice, doorID);
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error GetInbioDoorName.");
            return null;
        }

        /// <summary>
        /// Visitor movements of the same fixed movement type used by GetMovimentsDenied in a
        /// window, every column, oldest first.
        /// </summary>
        public System.Data.DataTable GetMovimentsVisitorsDenied(DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT *

            FROM MovimentsVisitors

            WHERE deletedAt IS NULL AND ignored = 0 AND date BETWEEN '{0}' AND '{1}' AND movimentType = '1915450a-6903-4e24-9bfc-ef107adb1c11'

            ORDER BY date ASC", SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Approved non-task time movements from one device in a window, sorted by employee number
        /// and then time, so the rows come grouped per employee.
        /// </summary>
        public System.Data.DataSet GetLastDeviceMovimentsWithoutWorkCodeFrominterval(string idDevices, DateTime start, DateTime end)
        {
            string forLate = "";

            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.device = '{0}' AND e.idEmployees = m.idEmployee AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 

            ORDER BY e.number, m.date ASC", idDevices, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), forLate);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last device moviments from interval.");
            return null;
        }

        /// <summary>
        /// The last numberOfMovs approved telework movements (insertType 2) of one employee, each
        /// with its profile and the number of telework pictures.
        /// </summary>
        public System.Data.DataSet GetLastEmployeeMovimentsTelework(string idEmployee, int numberOfMovs)
        {
            // totalImages counts the non-deleted TeleworkPictures rows linked to each movement; a
            // movement with no pictures gives 0.
            string strQuery = string.Format("SET DATEFORMAT ymd " +
                            @"SELECT TOP {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, (SELECT COUNT(*) FROM TeleworkPictures tp WHERE tp.deletedAt IS NULL AND tp.idMoviments = m.idMoviments) as totalImages

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = '{1}' AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND idEmployee = '{1}' AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workCode = '0' OR m.workCode = '1' OR m.workCode = '') AND m.insertType  = 2 

            ORDER BY date DESC", numberOfMovs, idEmployee);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments.");
            return null;
        }

        /// <summary>
        /// Recent telework movements (insertType 2) visible to idUser in a window, newest first,
        /// with the same onlyIsData / admin / department rules as GetLastMovimentsTasks.
        /// </summary>
        public System.Data.DataSet GetLastMovimentsTelework(int numberOfMovs, string idUser, DateTime startDate, DateTime endDate)
        {
            bool isAdmin = false;
            bool isHuman = false;

            string str = string.Empty;
            if (numberOfMovs > 0)
            {
                // A count of zero or less means no TOP, so every matching row is returned.
                str = string.Format("TOP {0}", numberOfMovs);
            }

            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, (SELECT COUNT(*) FROM TeleworkPictures tp WHERE tp.deletedAt IS NULL AND tp.idMoviments = m.idMoviments) as totalImages 

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' AND m.insertType  = 2 "
           , str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds1 = aux.GetUserRoles(idUser);
            if (ds1.Tables.Count != 0)
            {
                if (ds1.Tables[0].Rows.Count != 0)
                {
                    // onlyIsData users see only their own movements.
                    if (Convert.ToInt32(ds1.Tables[0].Rows[0]["onlyIsData"]) == 1)
                    {
                        isHuman = true;
                        strQuery = strQuery + @" AND e.idEmployees = '" + aux.getIdEmployee(idUser) + "' ";
                    }

                    if (ds1.Tables[0].Rows[0]["idRoles"].ToString().ToLower() == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        isAdmin = true;
                    }
                }
            }

            // Non-admin, non-self users pass through the department or self-or-subordinate filter.
            if (!isAdmin && !isHuman)
            {
                System.Data.DataSet ds4 = aux.getUserDepartments(idUser);
                if (ds4.Tables.Count != 0)
                {
                    string idEmployee = aux.getIdEmployee(idUser);
                    if (ds4.Tables[0].Rows.Count != 0)
                    {
                        strQuery = Parameters.AddUserDepartmentsPermissions(strQuery, ds4.Tables[0], "e", idEmployee);
                    }
                    else
                    {
                        strQuery = strQuery + @" AND (e.idEmployees = '" + idEmployee + @"' OR e.idEmployees IN (SELECT idEmployees FROM EmployeeSuperior WHERE deletedAt IS NULL AND idEmployeesSuperior = '" + idEmployee + @"')) ";
                    }
                }
                else
                {
                    Shared.Log.Error("Error finding allowed departments for user: " + idUser + "!");
                    return null;
                }
            }

            // Returns the DataSet, or null after logging when there is no result table.
            strQuery = strQuery + @" ORDER BY m.date DESC";
            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last moviments.");
            return null;
        }

        /// <summary>
        /// Telework movements of a list of employees in a window, newest first; the list goes into
        /// IN (...) as given.
        /// </summary>
        public System.Data.DataSet GetMovimentsTeleworkIdEmployees(string idsEmployees, DateTime startDate, DateTime endDate)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, (SELECT COUNT(*) FROM TeleworkPictures tp WHERE tp.deletedAt IS NULL AND tp.idMoviments = m.idMoviments) as totalImages

            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' AND m.insertType  = 2 AND m.idEmployee in ({0}) 

            ORDER BY m.date DESC", idsEmployees, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last moviments.");
            return null;
        }

        /// <summary>
        /// Counts enabled employees whose latest non-ignored movement is a telework movement
        /// (insertType 2) of one of three fixed types recorded today. Returns 0 when the query
        /// gives nothing.
        /// </summary>
        public int GetTelewrokUsersOnline()
        {
            // ROW_NUMBER per employee by date DESC marks each employee's latest movement as rn =
            // 1. Only those rows are counted, and only when they are after today's local midnight.
            // A later movement of any other type therefore takes an employee out of the count.
            string strQuery = string.Format(@"WITH lastEmployeesMoviments AS (
              SELECT m.*, ROW_NUMBER() OVER (PARTITION BY idEmployee ORDER BY date DESC) AS rn
              FROM Moviments m, Employees e
              WHERE m.idEmployee = e.idEmployees AND m.ignored = 0 AND e.enable = 1
            )
            SELECT COUNT(*) FROM lastEmployeesMoviments WHERE rn = 1 AND date > '{0}' AND insertType = 2
			AND (movimentType = 'E1129B5A-E175-4E50-8A4C-01A4F89D5A53' OR movimentType = 'EFBEE471-0088-4938-B963-2D3EF7B63A55' OR movimentType = '47DBBF47-5A16-4C7B-85EB-F85F88E83CCE');", SharedUtils.DateTimeToString(DateTime.Now.Date, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last moviments.");
            // Failure returns 0, which looks the same as "nobody online".
            return 0;
        }

        /// <summary>
        /// Approved non-task time movements of enabled employees in a window that carry real
        /// coordinates (both non-NULL and non-zero) or a zone, for employees whose typeOfApproval
        /// is 0, 3 or 4.
        /// </summary>
        public System.Data.DataSet GetMovementsWithCoordinates(DateTime start, DateTime end)
        {
            string forLate = "";

            // The coordinate test needs both values set and non-zero; a movement with only a zone
            // still qualifies through the OR.
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.latitude, m.longitude, m.idZones

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{0}' AND '{1}' AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND ((latitude IS NOT NULL AND longitude IS NOT NULL AND latitude <> 0 AND longitude <> 0) OR idZones IS NOT NULL) AND e.enable = 1 AND (typeOfApproval = 0 OR typeOfApproval = 3 OR typeOfApproval = 4) 

            ORDER BY m.date "
            , SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), forLate);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last device moviments from interval.");
            return null;
        }

        /// <summary>
        /// Non-task movements of one employee in a window whatever their approval state, with the
        /// approval columns selected so the caller can tell approved from pending.
        /// </summary>
        public System.Data.DataSet GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool accessMoviments = false)
        {
            // With accessMoviments true the time-movement filter is dropped, so access movements
            // are included.
            string timeMovimentsIfTrue = "(m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND";
            if (accessMoviments)
            {
                timeMovimentsIfTrue = "";
            }
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.approved, m.approvedBySuperior, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE {3} m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') 

            ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), timeMovimentsIfTrue);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Task movements of one employee in a window whatever their approval state, with task
        /// name, code, parent and approval columns.
        /// </summary>
        public System.Data.DataSet GetAllEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, 
            d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, tm.name as taskName, tm.code, tm.idParent, m.doorID, m.isTimeMoviment, m.isAccessMoviment, m.approved, m.approvedBySuperior, m.ignoreToBreakTime, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude
            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep, TaskManagement tm
            WHERE m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND tm.deletedAt IS NULL 
            AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.idEmployee = '{0}' AND e.idEmployees = '{0}' 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            AND m.workcode <> '0' AND m.workcode <> '1' AND m.workcode <> '2' AND m.workcode <> '3' AND m.workcode <> '4' AND m.workcode <> '5' AND m.workcode <> '6' AND m.workcode <> '7' 
            AND m.workcode <> '8' AND m.workcode <> '9' AND m.workcode <> '10' AND tm.code = m.workCode
            ORDER BY m.date ASC", idEmployee, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Movements in a window whose descriptionA equals the given text, with employee,
        /// department and coordinates.
        /// </summary>
        public System.Data.DataSet GetMovimentsWithDescriptionByDescriptionA(string descriptionA, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, d.name as department, m.date, CAST(m.latitude as VARCHAR) + ', ' + CAST(m.longitude as VARCHAR) as coordinates, m.descriptionA, m.descriptionB, m.descriptionC, m.descriptionD, m.descriptionE
            FROM Moviments m, Employees e, Department d
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.idDepartment = d.idDepartment 
            AND m.ignored = 0 AND m.descriptionA = '{0}' 
            AND m.date BETWEEN '{1}' AND '{2}'
            ORDER BY m.date ", descriptionA, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting employee all moviments from interval.");
            return null;
        }

        /// <summary>
        /// Movements in a window that have any descriptionA; the &lt;&gt; '' test also excludes
        /// NULL, because the comparison with NULL is not true.
        /// </summary>
        public System.Data.DataSet GetMovimentsWithDescriptionByDate(DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, d.name as department, m.date, CAST(m.latitude as VARCHAR) + ', ' + CAST(m.longitude as VARCHAR) as coordinates, m.descriptionA, m.descriptionB, m.descriptionC, m.descriptionD, m.descriptionE
            FROM Moviments m, Employees e, Department d
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.idDepartment = d.idDepartment 
            AND m.ignored = 0 AND m.descriptionA <> '' 
            AND m.date BETWEEN '{0}' AND '{1}'
            ORDER BY m.date ", SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting employee all moviments from interval.");
            return null;
        }

        /// <summary>
        /// The same description listing limited to a list of employees, which goes into IN (...) as
        /// given.
        /// </summary>
        public System.Data.DataSet GetMovimentsWithDescriptionByEmployees(string listIdEmployees, DateTime start, DateTime end)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, d.name as department, m.date, CAST(m.latitude as VARCHAR) + ', ' + CAST(m.longitude as VARCHAR) as coordinates, m.descriptionA, m.descriptionB, m.descriptionC, m.descriptionD, m.descriptionE
            FROM Moviments m, Employees e, Department d
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.idDepartment = d.idDepartment 
            AND m.ignored = 0 AND m.descriptionA <> '' 
            AND m.idEmployee IN ({0}) AND m.date BETWEEN '{1}' AND '{2}'
            ORDER BY m.date ", listIdEmployees, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting employee all moviments from interval.");
            return null;
        }

        /// <summary>
        /// Approved non-task movements of a list of employees in a window that were recorded on a
        /// list of devices. Both lists go into IN (...) as given.
        /// </summary>
        public System.Data.DataSet GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(string listIdEmployees, string listIdDevices, DateTime start, DateTime end, bool accessMoviments = false)
        {
            string timeMovimentsIfTrue = "(m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND";
            if (accessMoviments)
            {
                timeMovimentsIfTrue = "";
            }
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, e.idDepartment, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE {3} m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = e.idEmployees 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 
            AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 
            AND e.idEmployees IN ({0}) AND m.date BETWEEN '{1}' AND '{2}' AND m.device IN ({4})

            ORDER BY m.date ASC", listIdEmployees, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), timeMovimentsIfTrue, listIdDevices);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Approved non-task movements of a list of employees in a window; the list passes through
        /// CheckGuidStartAndEndChars first.
        /// </summary>
        public System.Data.DataSet GetEmployeesMovimentsWithoutWorkCodeFrominterval(string listIdEmployees, DateTime start, DateTime end, bool accessMoviments = false)
        {
            string timeMovimentsIfTrue = "(m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND";
            if (accessMoviments)
            {
                timeMovimentsIfTrue = "";
            }
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE {3} m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = e.idEmployees 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 
            AND (m.workcode NOT IN (SELECT code FROM TaskManagement) OR m.workcode = '0' OR m.workcode = '1' OR m.workcode = '2' OR m.workcode = '3' OR m.workcode = '4' OR m.workcode = '5' OR m.workcode = '6' OR m.workcode = '7' OR m.workcode = '8' OR m.workcode = '9' OR m.workcode = '10') AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 
            AND e.idEmployees IN ({0}) AND m.date BETWEEN '{1}' AND '{2}'

            ORDER BY m.date ASC", SharedUtils.CheckGuidStartAndEndChars(listIdEmployees), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), timeMovimentsIfTrue);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Approved time movements of a list of employees created (createdAt) in a window, with
        /// task and coordinates, so a sync can fetch what arrived in the window.
        /// </summary>
        public System.Data.DataTable GetMovimentsFromIntervalByCreatedAt(List<string> idEmpl, DateTime start, DateTime end)
        {
            StringBuilder strIdEmpls = new StringBuilder();
            strIdEmpls.Append("(");
            foreach (string strId in idEmpl)
            {
                // Each id becomes " 'x',"; the Remove below then cuts the last character.
                strIdEmpls.Append(" '" + strId.ToString() + "',");
            }
            strIdEmpls.Remove(strIdEmpls.Length - 1, 1);
            strIdEmpls.Append(")");
            string strQuery = @"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, tm.name as task,
            CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID, e.companyNumber

            FROM Moviments as m
            LEFT JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType AND mt.deletedAt IS NULL
            LEFT JOIN devices as d ON m.device = d.idDevices AND d.deletedAt IS NULL
            LEFT JOIN Employees as e ON  e.idEmployees = m.idEmployee AND e.deletedAt IS NULL
            LEFT JOIN department as dep ON e.idDepartment = dep.idDepartment AND dep.deletedAt IS NULL
            LEFT JOIN TaskManagement tm ON m.workCode = tm.code AND tm.deletedAt IS NULL

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idEmployees in {0}
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.createdAt BETWEEN '{1}' AND '{2}' 
            AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC";

            strQuery = string.Format(strQuery, strIdEmpls.ToString(), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            // This read passes 300 to GetFromDBDataTable where the others pass 0.
            System.Data.DataTable dt = GetFromDBDataTable(strQuery, 300);
            if (dt != null)
            {
                return dt;
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting moviments from interval by Empl.");
            return null;
        }

        /// <summary>
        /// Recent approved time movements in a window recorded on devices flagged as exclusive task
        /// devices, optionally capped at numberOfMovs.
        /// </summary>
        public System.Data.DataSet GetLastMovimentsExclusiveOfTaskdevices(int numberOfMovs, DateTime startDate, DateTime endDate)
        {
            string str = string.Empty;
            if (numberOfMovs > 0)
            {
                str = string.Format("TOP {0}", numberOfMovs);
            }

            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT {0} e.idEmployees, e.number, e.name, dep.name as depName, ISNULL((SELECT TOP(1)p.name FROM Profile p, EmployeeProfile ep where p.deletedAt IS NULL AND ep.deletedAt IS NULL AND p.idProfile= ep.idProfile AND ep.idEmployee = e.idEmployees AND m.date BETWEEN ep.dataInit AND ep.dataEnd ORDER BY ep.dataInit), '') as profile, e.photo, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, m.device, d.name as deviceName, m.photo, m.manualyClassified, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude, m.doorID, m.idUser 
            FROM Moviments as m, devices as d, Employees as e, department as dep, MovimentsType as mt 
            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.idEmployees = m.idEmployee AND m.device = d.idDevices AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND ignored = 0 AND m.idEmployee = e.idEmployees AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND m.date BETWEEN '{1}' AND '{2}' AND d.exclusiveTaskDevice = 1 ORDER BY m.date DESC", str, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last moviments.");
            return null;
        }

        /// <summary>
        /// Approved movements of a list of employees in a window whose work code is in a given
        /// list; both lists go into IN (...) as given.
        /// </summary>
        public System.Data.DataTable GetEmployeesMovimentsWithWorkCodeFromintervalAndFilterByCodes(string listIdEmployees, string listWorkcodes, DateTime start, DateTime end, bool accessMoviments = false)
        {
            string timeMovimentsIfTrue = "(m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND";
            if (accessMoviments)
            {
                timeMovimentsIfTrue = "";
            }
            string strQuery = string.Format(@"SET DATEFORMAT ymd 
            SELECT e.idEmployees, e.number, e.name, e.idDepartment, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, m.isTimeMoviment, m.isAccessMoviment, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, m.doorID, m.ignoreToBreakTime, 'false' as ignoreMove, m.idZones, ISNULL(m.latitude, 0) as latitude, ISNULL(m.longitude, 0) as longitude

            FROM Moviments as m, MovimentsType as mt, devices as d, Employees as e, department as dep 

            WHERE {3} m.deletedAt IS NULL AND mt.deletedAt IS NULL AND e.deletedAt IS NULL AND dep.deletedAt IS NULL AND m.idEmployee = e.idEmployees 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 
            AND (m.approved IS NULL OR m.approved = 'True') 
            AND m.approvedBySuperior = 1 
            AND e.idEmployees IN ({0}) AND m.date BETWEEN '{1}' AND '{2}' AND m.workCode IN ({4})

            ORDER BY m.date ASC", listIdEmployees, SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"), timeMovimentsIfTrue, listWorkcodes);

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Movements of one fixed movement type — one of the four ids that
        /// GetLastTimeMovementFromInterval excludes — for enabled employees with typeOfApproval 0,
        /// 3 or 4, for one work code or a list of codes.
        /// </summary>
        public System.Data.DataTable GetEmployeesWithNewExitTaskMovsOnPeriod(string code, DateTime start, DateTime end, bool byCreated = false, bool onlyNotSent = false, string listCodes = "")
        {
            // byCreated switches the window from the movement date to createdAt.
            string movsDate = "AND m." + (byCreated ? "createdAt" : "date") + " BETWEEN '" + SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss") + "'";
            // onlyNotSent keeps only movements whose sent flag is still '0', the same flag
            // UpdateMovimentsSentToEticadata sets.
            string onlyNotSentMovs = onlyNotSent ? " AND m.sentToEticadata = '0'" : "";
            // A non-empty listCodes replaces the single code completely and goes into IN (...) as
            // given.
            string strWorkcode = string.IsNullOrEmpty(listCodes) ? " AND m.workcode = '" + code + "' " : " AND m.workcode in (" + listCodes + ") ";

            string strQuery = @"SET DATEFORMAT ymd 
            SELECT * 
            FROM Moviments as m, Employees e
            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND e.deletedAt IS NULL AND m.ignored = 0  AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 AND e.idEmployees = m.idEmployee AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)  
            " + movsDate + " " + strWorkcode + " AND m.movimentType = '414bd01e-d4f4-4873-a2f2-30b748b36440' " + onlyNotSentMovs + @"
            ORDER BY m.date";

            System.Data.DataSet ds = GetFromDB(strQuery);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Shared.Log.Info(strQuery);
            Shared.Log.Error("Error geting last employee moviments from interval.");
            return null;
        }

        /// <summary>
        /// Sets manualyClassified on every movement of one employee in a window and returns the
        /// helper's result.
        /// </summary>
        public int UpdateMovimentsManualyClassifiedByEmployeeAndDate(string idEmployees, bool manualyClassified, DateTime startDate, DateTime endDate)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET manualyClassified = '{0}', updatedAt = '{1}' WHERE idEmployee = '{2}' AND date BETWEEN '{3}' AND '{4}'", SharedUtils.BoolToInt(manualyClassified),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), idEmployees, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            return ExecuteScalar(strQuery, false, false);
        }

        /// <summary>
        /// Approved time movements of a list of employees in a window with task, coordinates, zone
        /// and device cost center; a default start means today to tomorrow.
        /// </summary>
        public System.Data.DataTable GetEmployeesMovimentsFromInterval(string listIdEmployees, DateTime start, DateTime end)
        {
            // get by date
            if (start.Year == 1)
            {
                start = DateTime.Now.Date;
                end = start.AddDays(1);
            }

            string strQuery = string.Format("SET DATEFORMAT ymd " +
            @"SELECT e.idEmployees, e.number, e.name, dep.name as depName, m.idMoviments, m.idEmployee, m.day, m.month, m.year, m.date, m.movimentType, mt.name as mtName, 
            m.device, d.name as deviceName, m.photo, m.idUser, m.justification, m.workCode, m.manualyClassified, e.rhEmployeeNumber, d.number as deviceNumber, m.insertType, tm.name as task,
            CAST(m.latitude as varchar) as latitude, CAST(m.longitude as varchar) as longitude, CAST(m.latitude as varchar) + ', ' + CAST(m.longitude as varchar) as coordinates, m.doorID, e.companyNumber, m.streetName, m.idZones, d.idCostCenter

            FROM Moviments as m
            LEFT JOIN MovimentsType as mt ON m.movimentType = mt.idMovimentsType AND mt.deletedAt IS NULL
            LEFT JOIN devices as d ON m.device = d.idDevices AND d.deletedAt IS NULL
            LEFT JOIN Employees as e ON  e.idEmployees = m.idEmployee AND e.deletedAt IS NULL
            LEFT JOIN department as dep ON e.idDepartment = dep.idDepartment AND dep.deletedAt IS NULL
            LEFT JOIN TaskManagement tm ON m.workCode = tm.code AND tm.deletedAt IS NULL

            WHERE (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) AND m.deletedAt IS NULL AND m.idEmployee = e.idEmployees AND e.idEmployees in ({0}) 
            AND e.idDepartment = dep.idDepartment AND m.movimentType = mt.idMovimentsType AND m.device = d.idDevices AND m.ignored = 0 AND m.date BETWEEN '{1}' AND '{2}' 
            AND (m.approved IS NULL OR m.approved = 'True') AND m.approvedBySuperior = 1 

            ORDER BY m.date ASC"
            , SharedUtils.CheckGuidStartAndEndChars(listIdEmployees), SharedUtils.DateTimeToString(start, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(end, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The work queue for the sent flag: approved, non-ignored task movements (work code
        /// present in TaskManagement) of enabled employees whose typeOfApproval is 0, 3 or 4, with
        /// the flag still '0'.
        /// </summary>
        public System.Data.DataTable GetTaskMovementsNotSentToEticadata()
        {
            string strQuery = "SELECT e.number, e.name, m.date, m.workCode, m.idMoviments, m.movimentType, e.idEmployees " +
            @"FROM Moviments m, Employees e
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
            AND m.ignored = 0 AND m.sentToEticadata = '0' AND m.approved = '1' AND m.approvedBySuperior = '1'
            AND m.workCode IN (SELECT code FROM TaskManagement WHERE deletedAt IS NULL)
            ORDER BY e.number, m.date ";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Marks a batch of movements as sent; listIdMoviments goes into IN (...) as given, so it
        /// must already be a quoted list.
        /// </summary>
        public int UpdateMovimentsSentToEticadata(string listIdMoviments)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET sentToEticadata = '{0}', updatedAt = '{1}' WHERE idMoviments in ({2})", SharedUtils.BoolToInt(true),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), listIdMoviments);
            return ExecuteScalar(strQuery, false, false);
        }

        /// <summary>
        /// Sets the zone of one movement; an empty idZones is written as '' and not as NULL, unlike
        /// updateMovimentType.
        /// </summary>
        public int UpdateMovementsZones(string idMoviments, string idZones)
        {
            string strQuery = "SET DATEFORMAT ymd UPDATE [Moviments] SET idZones = '" + idZones + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + "' WHERE idMoviments = '" + idMoviments + "' ";
            return ExecuteScalar(strQuery, false, false);
        }

        /// <summary>
        /// Approved drive movements (driveMovement = 1, set by addMoviment's driverStatus) of a
        /// list of employees in a window, sorted by employee number.
        /// </summary>
        public System.Data.DataTable GetDriveMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            string strQuery = "SELECT e.number, e.name, m.date, m.workCode, m.idMoviments, e.idEmployees " +
            @"FROM Moviments m, Employees e
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
            AND m.ignored = 0 AND m.approved = '1' AND m.approvedBySuperior = '1' AND m.driveMovement = 1
            AND m.idEmployee in (" + listIdEmployees + @") AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
            ORDER BY e.number, m.date ";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Approved movements of one employee in a window from every device except the fixed device
        /// id used by the phone and sendys inserts, with the device name and location.
        /// </summary>
        public System.Data.DataTable GetDeviceMovementsLocation(string idEmployees, DateTime startDate, DateTime endDate)
        {
            string strQuery = "SELECT e.number, e.name, m.date, m.workCode, m.idMoviments, e.idEmployees, d.name as device, d.location " +
            @"FROM Moviments m, Employees e, Devices d
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
            AND m.device = d.idDevices
            AND m.ignored = 0 AND m.approved = '1' AND m.approvedBySuperior = '1' AND m.device <> '1b427d1e-48e0-43b4-b960-30020af78eaa'
            AND m.idEmployee = '" + idEmployees + @"' AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
            ORDER BY e.number, m.date ";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// The export queue: approved time movements not yet exported, for enabled employees with
        /// typeOfApproval 0, 3 or 4, optionally limited to a list of employees.
        /// </summary>
        public System.Data.DataTable GetMovementsNotExported(string listIdEmployees)
        {
            string andIdEmployee = "";
            if (!String.IsNullOrEmpty(listIdEmployees))
            {
                andIdEmployee = "AND m.idEmployee in (" + listIdEmployees + ")";
            }

            string strQuery = "SELECT e.number, e.name, m.date, m.workCode, m.idMoviments, m.movimentType, e.idEmployees " +
            @"FROM Moviments m, Employees e
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND (m.isTimeMoviment = 'True' OR m.isTimeMoviment IS NULL) 
            AND m.idEmployee = e.idEmployees AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
            AND m.ignored = 0 AND m.exported = '0' AND m.approved = '1' AND m.approvedBySuperior = '1' " + andIdEmployee + @"
            ORDER BY m.date ";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Marks a batch of movements as exported, which removes them from GetMovementsNotExported;
        /// returns the helper's result.
        /// </summary>
        public int UpdateMovimentsExported(string listIdMoviments)
        {
            string strQuery = string.Format("SET DATEFORMAT ymd UPDATE [Moviments] SET exported = '{0}', updatedAt = '{1}' WHERE idMoviments in ({2})", SharedUtils.BoolToInt(true),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), listIdMoviments);
            return ExecuteScalar(strQuery, false, false);
        }

        /// <summary>
        /// Non-ignored task movements of a list of employees in a window whatever their approval
        /// state, with task name, approval, device and user.
        /// </summary>
        public System.Data.DataTable GetTaskManagementMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            string strQuery = "SELECT e.number, e.name, m.date, m.workCode, m.idMoviments, e.idEmployees, tm.name as task, m.approved, m.device, m.idUser " +
            @"FROM Moviments m, Employees e, TaskManagement tm
            WHERE m.deletedAt IS NULL AND e.deletedAt IS NULL AND tm.deletedAt IS NULL
            AND m.idEmployee = e.idEmployees AND m.ignored = 0 AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
            AND m.workCode = tm.code
            AND m.idEmployee in (" + listIdEmployees + @") AND m.date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"'
            ORDER BY e.number, m.date ";
            return GetFromDBDataTable(strQuery, 0);
        }

        /// <summary>
        /// Marks every exception of a list of employees in a window as ignored; the rows stay in
        /// the table, and it returns the helper's result.
        /// </summary>
        public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            string strQuery = "SET DATEFORMAT ymd " +
            @"UPDATE [Exceptions] SET ignored = '1', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false) + @"' 
                WHERE idEmployee IN (" + listIdEmployees + @") AND date BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"' ";
            return ExecuteScalar(strQuery, false, false);
        }
    }
}
