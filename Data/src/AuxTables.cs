/*
 * Gives the program one data-access class over a SQL Server database, built from named SQL texts,
 * each with a thin method around it. Most public methods bind their arguments through Param, which
 * sends an empty id text as NULL. They run the SQL through the inherited GetFromDBWithParameters
 * or ExecuteScalarWithParameters, then narrow the result to a DataTable, one text value, a new id
 * or a -1/0 code. Many tables are soft-deleted: reads filter on deletedAt IS NULL, deletes stamp
 * deletedAt, and updates touch only rows still live. Lists of ids arrive as comma-separated text,
 * and InList expands them into one parameter each before the SQL is formatted. Work on the
 * database itself goes to the server's master database through MasterConnection and
 * ExecuteOnMaster, and canteen bookings pass a deadline from CanteenDeadline before the day's
 * bookings are checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using time.track.logic;
using time.track.utils.Shared;

namespace Data
{
    /// <summary>
    /// Lookup tables and everything around them that DataLayer reaches: the database itself
    /// (existence, version, scripts, backup and restore), parameters, departments, users with
    /// their roles, functions and permissions, holidays, reasons, profiles, device commands,
    /// zones, patrol, canteen and the smaller registers. Queries return null on failure and
    /// commands -1, as in MainObject.
    /// </summary>
    public class AuxTables : MainObject
    {
        /// <summary>
        /// Hands the connection string to the base class through SetConnection. GetConnection
        /// returns it later, and MasterConnection derives the master-database string from it, so
        /// the instance is tied to the database named in conn.
        /// </summary>
        public AuxTables(String conn) : base()
        {
            SetConnection(conn);
        }

        #region Database
        /// <summary>
        /// BACKUP DATABASE accepts both the database name and the disk path as variables, so
        /// neither is pasted into the text. WITH INIT overwrites any backup sets already in the
        /// target file instead of appending to them, so the file holds only the newest backup.
        /// </summary>
        private const string SQL_BACKUP_Database = "BACKUP DATABASE @dbName TO DISK = @path WITH INIT";
        private const string SQL_RESTORE_Database = "DECLARE @sql nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@dbName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE'; EXEC(@sql); RESTORE DATABASE @dbName FROM DISK = @path WITH REPLACE; SET @sql = N'ALTER DATABASE ' + QUOTENAME(@dbName) + N' SET MULTI_USER'; EXEC(@sql);";
        /// <summary>
        /// Yields a row only when a DatabaseEncrypted parameter exists and its value is exactly
        /// 'True'. A missing row and any other value, 'true' in another case included where the
        /// collation is case-sensitive, both read as not encrypted.
        /// </summary>
        private const string SQL_GET_isDatabaseEncrypted = "SET DATEFORMAT ymd SELECT value FROM Parameters WHERE name = 'DatabaseEncrypted' AND value = 'True'";
        /// <summary>
        /// First half of the write made by insertDatabaseEncypted: it sets an existing
        /// DatabaseEncrypted row to 'True' and stamps updatedAt, and it creates nothing when the
        /// row is missing.
        /// </summary>
        private const string SQL_UPDATE_DatabaseEncrypted = "SET DATEFORMAT ymd UPDATE Parameters SET value = 'True', updatedAt = @now WHERE name = 'DatabaseEncrypted'";
        /// <summary>
        /// Second half, run when the update reported no row. It creates the parameter with value
        /// 'True' and default 'False', so a later setParametersDefault on that row turns the flag
        /// back off.
        /// </summary>
        private const string SQL_INSERT_DatabaseEncrypted = "SET DATEFORMAT ymd INSERT INTO Parameters (idParameters, name, value, defaultValue, createdAt) VALUES (@id, 'DatabaseEncrypted', 'True', 'False', @now)";
        /// <summary>
        /// Every machine's row for one application, newest update first, so row 0 is the version
        /// reported most recently by any machine.
        /// </summary>
        private const string SQL_GET_AppsVersion = "SET DATEFORMAT ymd SELECT * FROM AppsVersion WHERE app = @app ORDER BY updatedAt DESC";
        /// <summary>
        /// Keyed on the pair app and hardwareID, so each machine keeps one row per application
        /// whose version, ip and updatedAt are overwritten in place.
        /// </summary>
        private const string SQL_UPDATE_AppsVersion = "SET DATEFORMAT ymd UPDATE AppsVersion SET version = @version, ip = @ip, updatedAt = @now WHERE app = @app AND hardwareID = @hardwareID";
        private const string SQL_INSERT_AppsVersion = "SET DATEFORMAT ymd INSERT INTO AppsVersion (idAppsVersion, app, version, hardwareID, ip, createdAt, updatedAt) VALUES (@id, @app, @version, @hardwareID, @ip, @now, @now)";

        /// <summary>
        /// Asks the server's master database whether the configured database exists, because the
        /// database itself may not exist yet and cannot be reached through its own connection. Any
        /// exception is logged and returned as false, so an unreachable server and a missing
        /// database look the same to the caller.
        /// </summary>
        public bool CheckDatabaseExists()
        {
            try
            {
                return UtilsDatabase.CheckDatabaseExists(MasterConnection(), GetDatabaseName());
            }
            catch (Exception ex)
            {
                Log.Error("CheckDatabaseExists: " + ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Creates the database named in the configured connection by going through master. Unlike
        /// CheckDatabaseExists, no exception is caught here, so a failure reaches the caller as
        /// thrown by UtilsDatabase.
        /// </summary>
        public int CreateDatabase()
        {
            return UtilsDatabase.CreateDatabase(MasterConnection(), GetDatabaseName());
        }

        /// <summary>
        /// Reads the stored database version over the configured connection; the lookup and the
        /// text format belong to UtilsDatabase.
        /// </summary>
        public string GetDatabaseVersion()
        {
            return UtilsDatabase.GetDatabaseVersion(GetConnection());
        }

        /// <summary>
        /// Records appVersion as the database version over the configured connection and returns
        /// UtilsDatabase's result code unchanged.
        /// </summary>
        public int UpdateDatabaseVersion(string appVersion)
        {
            return UtilsDatabase.UpdateDatabaseVersion(GetConnection(), appVersion);
        }

        /// <summary>
        /// Passes option, the executable path and the language through unchanged, adding the
        /// configured connection and the database name; what each option runs is decided inside
        /// UtilsDatabase.
        /// </summary>
        public int RunScripts(int option, string pathToExe, string language)
        {
            return UtilsDatabase.RunScripts(GetConnection(), option, pathToExe, language, GetDatabaseName());
        }

        /// <summary>
        /// Runs on master through ExecuteOnMaster, with no command timeout, so a long backup is not
        /// cut short. The result is 1 when the statement completed and -1 when it threw, with the
        /// SQL and the error logged.
        /// </summary>
        public int BackupDB(string pathBKLocation, string dbName)
        {
            // pathBKLocation is the full name of the .bak file to write.
            return ExecuteOnMaster(SQL_BACKUP_Database, Param("@dbName", dbName), Param("@path", pathBKLocation));
        }

        /// <summary>
        /// pathFile names the .bak file to read and dbName the database it replaces. Like BackupDB,
        /// the method returns 1 or -1 from ExecuteOnMaster and runs with no command timeout.
        /// </summary>
        public int RestoreDB(string pathFile, string dbName)
        {
            // The database is put in single-user mode first so open connections do not block it.
            return ExecuteOnMaster(SQL_RESTORE_Database, Param("@dbName", dbName), Param("@path", pathFile));
        }

        /// <summary>
        /// A null table from a failed query counts the same as an empty one, so a query error reads
        /// as not encrypted.
        /// </summary>
        public bool isDatabaseEncrypted()
        {
            DataTable dt = GetTable(SQL_GET_isDatabaseEncrypted);
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// Tries the update first and returns 1 as soon as its result is above zero. Otherwise,
        /// including when the update returned -1, it inserts a new DatabaseEncrypted row under a
        /// fresh GUID and returns the insert's result as it comes, without mapping it.
        /// </summary>
        public int insertDatabaseEncypted()
        {
            if (ExecuteScalarWithParameters(SQL_UPDATE_DatabaseEncrypted, Param("@now", DateTime.Now)) > 0)
            {
                return 1;
            }
            return ExecuteScalarWithParameters(SQL_INSERT_DatabaseEncrypted, Param("@id", Guid.NewGuid().ToString()), Param("@now", DateTime.Now));
        }

        /// <summary>
        /// Null if the query fails, otherwise the machines' rows for app, newest first; the same
        /// app on two machines gives two rows.
        /// </summary>
        public DataTable GetAppsVersion(string app)
        {
            return GetTable(SQL_GET_AppsVersion, Param("@app", app));
        }

        /// <summary>
        /// Returns the update's result when it is above zero. Otherwise it runs the insert with a
        /// new GUID and returns that result unchanged, so -1 from here means the insert failed
        /// after the update found nothing.
        /// </summary>
        public int UpdateAppsVersion(string app, string version, string hardwareID, string ip)
        {
            // One row per application and machine: the row is updated when it exists, else added.
            var parameters = new[] { Param("@app", app), Param("@version", version), Param("@hardwareID", hardwareID), Param("@ip", ip), Param("@now", DateTime.Now) };
            int result = ExecuteScalarWithParameters(SQL_UPDATE_AppsVersion, parameters);
            // Only a result above zero is taken to mean an existing row for this app and machine
            // was rewritten; zero and -1 both fall through to the insert.
            if (result > 0)
            {
                return result;
            }
            // The insert builds its own SqlParameter objects rather than reusing the array above,
            // and adds @id, which the update does not need.
            return ExecuteScalarWithParameters(SQL_INSERT_AppsVersion, Param("@id", Guid.NewGuid().ToString()), Param("@app", app), Param("@version", version), Param("@hardwareID", hardwareID), Param("@ip", ip), Param("@now", DateTime.Now));
        }

        /// <summary>
        /// The text runs exactly as given through ExecuteScalar, with the fixed false argument and
        /// the caller's ignoreSendToCloud flag forwarded. Nothing is bound through Param, so any
        /// values must already be inside strSql, and the result comes back without the -1/0
        /// mapping.
        /// </summary>
        public int ExecuteQueries(string strSql, bool ignoreSendToCloud)
        {
            // The text comes whole from the caller (for example a batch of parameter updates).
            return ExecuteScalar(strSql, false, ignoreSendToCloud);
        }

        /// <summary>
        /// Runs cmdText unchanged through the inherited GetFromDBDataTable rather than GetTable, so
        /// what comes back on an empty result or an error follows that method.
        /// </summary>
        public DataTable SelectQuery(string cmdText)
        {
            return GetFromDBDataTable(cmdText);
        }

        /// <summary>
        /// InsertQuery, UpateQuery and DeleteQuery make the same ExecuteScalar call on raw text;
        /// only the method name records the caller's intent. The result is passed back as it is,
        /// not reduced to -1/0.
        /// </summary>
        public int InsertQuery(string cmdText)
        {
            return ExecuteScalar(cmdText);
        }

        /// <summary>
        /// Same call as InsertQuery; whether anything is updated depends only on the text passed
        /// in.
        /// </summary>
        public int UpateQuery(string cmdText)
        {
            return ExecuteScalar(cmdText);
        }

        /// <summary>
        /// Same call again. A DELETE statement sent here removes rows outright, while most of the
        /// class's own delete methods only stamp deletedAt.
        /// </summary>
        public int DeleteQuery(string cmdText)
        {
            return ExecuteScalar(cmdText);
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Parameters have no deletedAt filter, so every row is listed, sorted by name.
        /// </summary>
        private const string SQL_GET_AllParameters = "SET DATEFORMAT ymd SELECT * FROM Parameters ORDER BY name";
        /// <summary>
        /// Writes one parameter chosen by its id and stamps updatedAt; defaultValue and name are
        /// left as they are.
        /// </summary>
        private const string SQL_EXEC_Parameters = "SET DATEFORMAT ymd UPDATE Parameters SET value = @value, updatedAt = @now WHERE idParameters = @idParametro";
        /// <summary>
        /// Matches on name rather than id, so every row sharing that name receives the same value.
        /// </summary>
        private const string SQL_EXEC_ParametersByName = "SET DATEFORMAT ymd UPDATE Parameters SET value = @value, updatedAt = @now WHERE name = @name";
        /// <summary>
        /// Copies the row's own defaultValue into value; the caller supplies only the id, never the
        /// value.
        /// </summary>
        private const string SQL_EXEC_ParametersDefault = "SET DATEFORMAT ymd UPDATE Parameters SET value = defaultValue, updatedAt = @now WHERE idParameters = @idParametro";

        public DataTable GetAllParameters()
        {
            return GetTable(SQL_GET_AllParameters);
        }

        /// <summary>
        /// Only a negative command result becomes -1; any other result, whatever it says about rows
        /// touched, becomes 0.
        /// </summary>
        public int changeParameters(string idParametro, string value)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_Parameters, Param("@idParametro", idParametro), Param("@value", value), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Same -1/0 mapping as changeParameters, applied to every row whose name equals name.
        /// </summary>
        public int changeParametersByName(string name, string value)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ParametersByName, Param("@name", name), Param("@value", value), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Resets one parameter to its stored default, with the same mapping: -1 only for a
        /// negative result.
        /// </summary>
        public int setParametersDefault(string idParametro)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ParametersDefault, Param("@idParametro", idParametro), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region AcademicDegree
        /// <summary>
        /// Live rows only (deletedAt IS NULL), sorted by name. The same soft-delete filter guards
        /// most reads in the lookup regions below, so a deleted row disappears from lists but stays
        /// in the table.
        /// </summary>
        private const string SQL_GET_AllAcademicDegree = "SET DATEFORMAT ymd SELECT * FROM AcademicDegree WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// At most the row with that id, and none once it has been soft-deleted. An empty id
        /// becomes NULL through Param and matches nothing.
        /// </summary>
        private const string SQL_GET_AcademicDegreeById = "SET DATEFORMAT ymd SELECT * FROM AcademicDegree WHERE deletedAt IS NULL AND idAcademicDegree = @idAcademicDegree";
        /// <summary>
        /// A null description is sent as DBNull by Param, so the column receives NULL rather than
        /// an empty text.
        /// </summary>
        private const string SQL_INSERT_AcademicDegree = "SET DATEFORMAT ymd INSERT INTO [AcademicDegree] (idAcademicDegree, name, description, createdAt) VALUES (@id, @name, @description, @now)";
        /// <summary>
        /// The deletedAt IS NULL guard means a soft-deleted degree is never edited; the update then
        /// touches no row.
        /// </summary>
        private const string SQL_UPDATE_AcademicDegree = "SET DATEFORMAT ymd UPDATE [AcademicDegree] SET name = @name, description = @description, updatedAt = @now WHERE idAcademicDegree = @idAcademicDegree AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete: it sets deletedAt instead of removing the row. The guard means a second
        /// delete leaves the first timestamp in place.
        /// </summary>
        private const string SQL_DEL_AcademicDegree = "SET DATEFORMAT ymd UPDATE [AcademicDegree] SET deletedAt = @now WHERE idAcademicDegree = @idAcademicDegree AND deletedAt IS NULL";

        /// <summary>
        /// Null if the query fails (GetTable), otherwise a table that may be empty.
        /// </summary>
        public DataTable GetAllAcademicDegree()
        {
            return GetTable(SQL_GET_AllAcademicDegree);
        }

        /// <summary>
        /// An empty id becomes NULL through Param, so the result is an empty table rather than
        /// every row.
        /// </summary>
        public DataTable GetAcademicDegreeById(string idAcademicDegree)
        {
            return GetTable(SQL_GET_AcademicDegreeById, Param("@idAcademicDegree", idAcademicDegree));
        }

        /// <summary>
        /// The new GUID is generated here but not returned; the caller sees only 0 or -1 and must
        /// look the row up again to learn its id.
        /// </summary>
        public int addAcademicDegree(string name, string description)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_AcademicDegree, Param("@id", id), Param("@name", name), Param("@description", description), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites name and description of a live degree, with the usual mapping: -1 only for a
        /// negative result.
        /// </summary>
        public int changeAcademicDegree(string idAcademicDegree, string name, string description)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_AcademicDegree, Param("@idAcademicDegree", idAcademicDegree), Param("@name", name), Param("@description", description), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Stamps deletedAt once; -1 only for a negative result.
        /// </summary>
        public int delAcademicDegree(string idAcademicDegree)
        {
            return ExecuteScalarWithParameters(SQL_DEL_AcademicDegree, Param("@idAcademicDegree", idAcademicDegree), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region AptitudeExams
        /// <summary>
        /// Same live-only, name-ordered listing as the other lookup registers.
        /// </summary>
        private const string SQL_GET_AllAptitudeExams = "SET DATEFORMAT ymd SELECT * FROM AptitudeExams WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Besides the key and createdAt, only a name is stored.
        /// </summary>
        private const string SQL_INSERT_AptitudeExams = "SET DATEFORMAT ymd INSERT INTO [AptitudeExams] (idAptitudeExams, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_AptitudeExams = "SET DATEFORMAT ymd UPDATE [AptitudeExams] SET name = @name, updatedAt = @now WHERE idAptitudeExams = @idAptitudeExams AND deletedAt IS NULL";
        private const string SQL_DEL_AptitudeExams = "SET DATEFORMAT ymd UPDATE [AptitudeExams] SET deletedAt = @now WHERE idAptitudeExams = @idAptitudeExams AND deletedAt IS NULL";

        public DataTable GetAllAptitudeExams()
        {
            return GetTable(SQL_GET_AllAptitudeExams);
        }

        /// <summary>
        /// Returns 0 on success, not the new id, and -1 only when the insert's result is negative.
        /// </summary>
        public int addAptitudeExams(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_AptitudeExams, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live exam; a deleted one is left untouched.
        /// </summary>
        public int changeAptitudeExams(string idAptitudeExams, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_AptitudeExams, Param("@idAptitudeExams", idAptitudeExams), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id with the usual -1/0 mapping.
        /// </summary>
        public int delAptitudeExams(string idAptitudeExams)
        {
            return ExecuteScalarWithParameters(SQL_DEL_AptitudeExams, Param("@idAptitudeExams", idAptitudeExams), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region BreakType
        /// <summary>
        /// Live break types sorted by name; defaultDuration comes back in whatever type the column
        /// holds.
        /// </summary>
        private const string SQL_GET_AllBreakType = "SET DATEFORMAT ymd SELECT * FROM BreakType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Used by GetBreakTypeById, which hands back the whole DataSet rather than a table.
        /// </summary>
        private const string SQL_GET_BreakTypeById = "SET DATEFORMAT ymd SELECT * FROM BreakType WHERE deletedAt IS NULL AND idBreakType = @idBreakType";
        /// <summary>
        /// defaultDuration is bound as a DateTime, so a duration travels as a date-and-time value
        /// and its time of day carries the length.
        /// </summary>
        private const string SQL_INSERT_BreakType = "SET DATEFORMAT ymd INSERT INTO [BreakType] (idBreakType, name, description, defaultDuration, createdAt) VALUES (@id, @name, @description, @defaultDuration, @now)";
        private const string SQL_UPDATE_BreakType = "SET DATEFORMAT ymd UPDATE [BreakType] SET name = @name, description = @description, defaultDuration = @defaultDuration, updatedAt = @now WHERE idBreakType = @idBreakType AND deletedAt IS NULL";
        private const string SQL_DEL_BreakType = "SET DATEFORMAT ymd UPDATE [BreakType] SET deletedAt = @now WHERE idBreakType = @idBreakType AND deletedAt IS NULL";

        public DataTable GetAllBreakType()
        {
            return GetTable(SQL_GET_AllBreakType);
        }

        /// <summary>
        /// Unlike the DataTable getters, returns the DataSet itself; the row, if any, is in its
        /// first table.
        /// </summary>
        public DataSet GetBreakTypeById(string idBreakType)
        {
            return GetFromDBWithParameters(SQL_GET_BreakTypeById, Param("@idBreakType", idBreakType));
        }

        /// <summary>
        /// The new id is not returned; the result is 0 or -1.
        /// </summary>
        public int addBreakType(string name, string description, DateTime defaultDuration)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_BreakType, Param("@id", id), Param("@name", name), Param("@description", description), Param("@defaultDuration", defaultDuration), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites every field of a live break type, defaultDuration included.
        /// </summary>
        public int changeBreakType(string idBreakType, string name, string description, DateTime defaultDuration)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_BreakType, Param("@idBreakType", idBreakType), Param("@name", name), Param("@description", description), Param("@defaultDuration", defaultDuration), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete with the usual mapping.
        /// </summary>
        public int delBreakType(string idBreakType)
        {
            return ExecuteScalarWithParameters(SQL_DEL_BreakType, Param("@idBreakType", idBreakType), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Cities
        /// <summary>
        /// Live cities sorted by name.
        /// </summary>
        private const string SQL_GET_AllCities = "SET DATEFORMAT ymd SELECT * FROM Cities WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_CitiesById = "SET DATEFORMAT ymd SELECT * FROM Cities WHERE deletedAt IS NULL AND idCity = @idCity";
        /// <summary>
        /// Exact match on name with no de-duplication, so two live cities with the same name both
        /// come back.
        /// </summary>
        private const string SQL_GET_CitiesByName = "SET DATEFORMAT ymd SELECT * FROM Cities WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// Only name is stored; uniqueness of names is not enforced by this insert.
        /// </summary>
        private const string SQL_INSERT_City = "SET DATEFORMAT ymd INSERT INTO [Cities] (idCity, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_City = "SET DATEFORMAT ymd UPDATE [Cities] SET name = @name, updatedAt = @now WHERE idCity = @idCity AND deletedAt IS NULL";
        private const string SQL_DEL_City = "SET DATEFORMAT ymd UPDATE [Cities] SET deletedAt = @now WHERE idCity = @idCity AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error, otherwise possibly empty.
        /// </summary>
        public DataTable GetAllCities()
        {
            return GetTable(SQL_GET_AllCities);
        }

        /// <summary>
        /// Returns the DataSet from GetFromDBWithParameters rather than a table; callers read its
        /// first table.
        /// </summary>
        public DataSet GetCitiesById(string idCity)
        {
            return GetFromDBWithParameters(SQL_GET_CitiesById, Param("@idCity", idCity));
        }

        /// <summary>
        /// Compares the full name as stored, so any whitespace the caller sends is part of the
        /// match.
        /// </summary>
        public DataTable GetCitiesByName(string name)
        {
            return GetTable(SQL_GET_CitiesByName, Param("@name", name));
        }

        /// <summary>
        /// Nothing here stops a second live city with the same name; GetCitiesByName is the way to
        /// check first.
        /// </summary>
        public int addCity(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_City, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live city; a deleted one is not changed.
        /// </summary>
        public int changeCity(string idCity, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_City, Param("@idCity", idCity), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; cities already deleted keep their first deletedAt.
        /// </summary>
        public int delCity(string idCity)
        {
            return ExecuteScalarWithParameters(SQL_DEL_City, Param("@idCity", idCity), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Countries
        /// <summary>
        /// Live countries sorted by name.
        /// </summary>
        private const string SQL_GET_AllCountries = "SET DATEFORMAT ymd SELECT * FROM Countries WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_CountryById = "SET DATEFORMAT ymd SELECT * FROM Countries WHERE deletedAt IS NULL AND idCountry = @idCountry";
        private const string SQL_GET_CountryByName = "SET DATEFORMAT ymd SELECT * FROM Countries WHERE deletedAt IS NULL AND name = @countryName";
        /// <summary>
        /// Name-only insert, the same shape as cities and nationalities.
        /// </summary>
        private const string SQL_INSERT_Country = "SET DATEFORMAT ymd INSERT INTO [Countries] (idCountry, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_Country = "SET DATEFORMAT ymd UPDATE [Countries] SET name = @name, updatedAt = @now WHERE idCountry = @idCountry AND deletedAt IS NULL";
        private const string SQL_DEL_Country = "SET DATEFORMAT ymd UPDATE [Countries] SET deletedAt = @now WHERE idCountry = @idCountry AND deletedAt IS NULL";

        public DataTable GetAllCountries()
        {
            return GetTable(SQL_GET_AllCountries);
        }

        /// <summary>
        /// An empty id becomes NULL through Param and gives an empty table.
        /// </summary>
        public DataTable GetCountryById(string idCountry)
        {
            return GetTable(SQL_GET_CountryById, Param("@idCountry", idCountry));
        }

        /// <summary>
        /// Exact match on name; the result may hold several rows if names repeat.
        /// </summary>
        public DataTable GetCountryByName(string countryName)
        {
            return GetTable(SQL_GET_CountryByName, Param("@countryName", countryName));
        }

        /// <summary>
        /// Returns 0, not the new id, on success.
        /// </summary>
        public int addCountry(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Country, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live country.
        /// </summary>
        public int changeCountry(string idCountry, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Country, Param("@idCountry", idCountry), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete with the usual mapping.
        /// </summary>
        public int delCountry(string idCountry)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Country, Param("@idCountry", idCountry), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Nationalities
        /// <summary>
        /// Live nationalities sorted by name.
        /// </summary>
        private const string SQL_GET_AllNationalities = "SET DATEFORMAT ymd SELECT * FROM Nationalities WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_NationalitiesById = "SET DATEFORMAT ymd SELECT * FROM Nationalities WHERE deletedAt IS NULL AND idNationality = @idNationality";
        /// <summary>
        /// Exact match on name with no ordering, so duplicates come back in the server's order.
        /// </summary>
        private const string SQL_GET_NationalitiesByName = "SET DATEFORMAT ymd SELECT * FROM Nationalities WHERE deletedAt IS NULL AND name = @name";
        private const string SQL_INSERT_Nationality = "SET DATEFORMAT ymd INSERT INTO [Nationalities] (idNationality, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_Nationality = "SET DATEFORMAT ymd UPDATE [Nationalities] SET name = @name, updatedAt = @now WHERE idNationality = @idNationality AND deletedAt IS NULL";
        private const string SQL_DEL_Nationality = "SET DATEFORMAT ymd UPDATE [Nationalities] SET deletedAt = @now WHERE idNationality = @idNationality AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllNationalities()
        {
            return GetTable(SQL_GET_AllNationalities);
        }

        /// <summary>
        /// An empty id gives no rows, since Param turns it into NULL.
        /// </summary>
        public DataTable GetNationalitiesById(string idNationality)
        {
            return GetTable(SQL_GET_NationalitiesById, Param("@idNationality", idNationality));
        }

        public DataTable GetNationalitiesByName(string name)
        {
            return GetTable(SQL_GET_NationalitiesByName, Param("@name", name));
        }

        /// <summary>
        /// Name-only insert; the id is not returned.
        /// </summary>
        public int addNationality(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Nationality, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live nationality.
        /// </summary>
        public int changeNationality(string idNationality, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Nationality, Param("@idNationality", idNationality), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delNationality(string idNationality)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Nationality, Param("@idNationality", idNationality), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Contracts
        /// <summary>
        /// Live contracts sorted by name.
        /// </summary>
        private const string SQL_GET_AllContracts = "SET DATEFORMAT ymd SELECT * FROM Contracts WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// The key column is idContract, singular, while the table is Contracts.
        /// </summary>
        private const string SQL_INSERT_Contracts = "SET DATEFORMAT ymd INSERT INTO [Contracts] (idContract, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_Contracts = "SET DATEFORMAT ymd UPDATE [Contracts] SET name = @name, updatedAt = @now WHERE idContract = @idContract AND deletedAt IS NULL";
        private const string SQL_DEL_Contracts = "SET DATEFORMAT ymd UPDATE [Contracts] SET deletedAt = @now WHERE idContract = @idContract AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllContracts()
        {
            return GetTable(SQL_GET_AllContracts);
        }

        /// <summary>
        /// Returns 0 or -1, never the id.
        /// </summary>
        public int addContracts(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Contracts, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live contract.
        /// </summary>
        public int changeContracts(string idContract, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Contracts, Param("@idContract", idContract), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delContracts(string idContract)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Contracts, Param("@idContract", idContract), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region CareerFunctions
        /// <summary>
        /// Stores both name and description.
        /// </summary>
        private const string SQL_INSERT_CareerFunctions = "SET DATEFORMAT ymd INSERT INTO [CareerFunctions] (idCareerFunction, name, description, createdAt) VALUES (@id, @name, @description, @now)";
        /// <summary>
        /// The update writes name only, so description keeps whatever the insert stored.
        /// </summary>
        private const string SQL_UPDATE_CareerFunctions = "SET DATEFORMAT ymd UPDATE [CareerFunctions] SET name = @name, updatedAt = @now WHERE idCareerFunction = @idCareerFunctions AND deletedAt IS NULL";
        private const string SQL_DEL_CareerFunctions = "SET DATEFORMAT ymd UPDATE [CareerFunctions] SET deletedAt = @now WHERE idCareerFunction = @idCareerFunctions AND deletedAt IS NULL";

        /// <summary>
        /// Returns the new id when the insert result is above zero and the text "-1" otherwise, so
        /// a zero result also comes back as "-1".
        /// </summary>
        public string addCareerFunctions(string name, string description)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CareerFunctions, Param("@id", id), Param("@name", name), Param("@description", description), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Renames one career function; description is untouched.
        /// </summary>
        public int changeCareerFunctions(string idCareerFunctions, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_CareerFunctions, Param("@idCareerFunctions", idCareerFunctions), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delCareerFunctions(string idCareerFunctions)
        {
            return ExecuteScalarWithParameters(SQL_DEL_CareerFunctions, Param("@idCareerFunctions", idCareerFunctions), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Skills
        /// <summary>
        /// The table is named Skill while the methods say Skills.
        /// </summary>
        private const string SQL_GET_AllSkills = "SET DATEFORMAT ymd SELECT * FROM Skill WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_INSERT_Skills = "SET DATEFORMAT ymd INSERT INTO [Skill] (idSkill, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_Skills = "SET DATEFORMAT ymd UPDATE [Skill] SET name = @name, updatedAt = @now WHERE idSkill = @idSkills AND deletedAt IS NULL";
        private const string SQL_DEL_Skills = "SET DATEFORMAT ymd UPDATE [Skill] SET deletedAt = @now WHERE idSkill = @idSkills AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllSkills()
        {
            return GetTable(SQL_GET_AllSkills);
        }

        /// <summary>
        /// Name-only insert returning 0 or -1.
        /// </summary>
        public int addSkills(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Skills, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live skill.
        /// </summary>
        public int changeSkills(string idSkills, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Skills, Param("@idSkills", idSkills), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delSkills(string idSkills)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Skills, Param("@idSkills", idSkills), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region OperationalRequirements
        /// <summary>
        /// Live operational requirements sorted by name.
        /// </summary>
        private const string SQL_GET_AllOperationalRequirements = "SET DATEFORMAT ymd SELECT * FROM OperationalRequirements WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// One live row by id, or none.
        /// </summary>
        private const string SQL_GET_OperationalRequirementsById = "SET DATEFORMAT ymd SELECT * FROM OperationalRequirements WHERE deletedAt IS NULL AND idOperationalRequirements = @idOperationalRequirements";
        private const string SQL_INSERT_OperationalRequirements = "SET DATEFORMAT ymd INSERT INTO [OperationalRequirements] (idOperationalRequirements, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_OperationalRequirements = "SET DATEFORMAT ymd UPDATE [OperationalRequirements] SET name = @name, updatedAt = @now WHERE idOperationalRequirements = @idOperationalRequirements AND deletedAt IS NULL";
        private const string SQL_DEL_OperationalRequirements = "SET DATEFORMAT ymd UPDATE [OperationalRequirements] SET deletedAt = @now WHERE idOperationalRequirements = @idOperationalRequirements AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllOperationalRequirements()
        {
            return GetTable(SQL_GET_AllOperationalRequirements);
        }

        /// <summary>
        /// An empty id becomes NULL through Param and matches nothing.
        /// </summary>
        public DataTable GetOperationalRequirementsById(string idOperationalRequirements)
        {
            return GetTable(SQL_GET_OperationalRequirementsById, Param("@idOperationalRequirements", idOperationalRequirements));
        }

        /// <summary>
        /// Returns 0 on success, not the id.
        /// </summary>
        public int addOperationalRequirements(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_OperationalRequirements, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live requirement.
        /// </summary>
        public int changeOperationalRequirements(string idOperationalRequirements, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_OperationalRequirements, Param("@idOperationalRequirements", idOperationalRequirements), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delOperationalRequirements(string idOperationalRequirements)
        {
            return ExecuteScalarWithParameters(SQL_DEL_OperationalRequirements, Param("@idOperationalRequirements", idOperationalRequirements), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Devices types
        /// <summary>
        /// Live device types sorted by name.
        /// </summary>
        private const string SQL_GET_AllDevicesType = "SET DATEFORMAT ymd SELECT * FROM DevicesType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Brands come in key order, not by name.
        /// </summary>
        private const string SQL_GET_AllDevicesTypeBrand = "SET DATEFORMAT ymd SELECT * FROM DevicesTypeBrand WHERE deletedAt IS NULL ORDER BY idDevicesTypeBrand";
        private const string SQL_GET_DevicesTypeModel = "SET DATEFORMAT ymd SELECT * FROM DevicesTypeModel WHERE deletedAt IS NULL AND idDevicesTypeBrand = @idDevicesTypeBrand AND (@type = '' OR CONVERT(nvarchar(36), type) = @type) ORDER BY idDevicesTypeModel";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllDevicesType()
        {
            return GetTable(SQL_GET_AllDevicesType);
        }

        /// <summary>
        /// Null on a query error; otherwise every live brand in key order.
        /// </summary>
        public DataTable GetAllDevicesTypeBrand()
        {
            return GetTable(SQL_GET_AllDevicesTypeBrand);
        }

        /// <summary>
        /// An empty type lists every model of the brand. A null type compares NULL with '' and with
        /// the column, which is not true under the usual NULL rules, so it returns no rows; an
        /// empty brand id becomes NULL and also matches nothing.
        /// </summary>
        public DataTable GetDevicesTypeModel(string idDevicesTypeBrand, string type)
        {
            return GetTable(SQL_GET_DevicesTypeModel, Param("@idDevicesTypeBrand", idDevicesTypeBrand), Param("@type", type));
        }
        #endregion

        #region Movements types, exceptions and audit types
        /// <summary>
        /// Live movement types sorted by name.
        /// </summary>
        private const string SQL_GET_AllMovimentsType = "SET DATEFORMAT ymd SELECT * FROM MovimentsType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Live exception types sorted by name.
        /// </summary>
        private const string SQL_GET_AllExceptionType = "SET DATEFORMAT ymd SELECT * FROM ExceptionType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Live audit types sorted by name.
        /// </summary>
        private const string SQL_GET_AllSystemAuditType = "SET DATEFORMAT ymd SELECT * FROM SystemAuditType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// One audit row carries the description in four languages; date is when the event happened
        /// and createdAt when the row was written.
        /// </summary>
        private const string SQL_INSERT_insertSystemAudit = "SET DATEFORMAT ymd INSERT INTO [SystemAudit] (idSystemAudit, idUsers, idSystemAuditType, date, descriptionPT, descriptionEN, descriptionFR, descriptionES, app, createdAt) VALUES (@id, @idUsers, @idSystemAuditType, @date, @descriptionPT, @descriptionEN, @descriptionFR, @descriptionES, @app, @now)";
        /// <summary>
        /// The TOP variant: the method appends ORDER BY sa.date DESC after any filter, so TOP takes
        /// the newest rows in the window.
        /// </summary>
        private const string SQL_GET_SystemAuditTop = "SET DATEFORMAT ymd SELECT TOP (@numberOfRegisters) sa.*, e.name, u.name AS nameUser, u.username FROM SystemAudit sa LEFT JOIN SystemAuditType sat ON sat.idSystemAuditType = sa.idSystemAuditType LEFT JOIN Users u ON u.idUsers = sa.idUsers LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE sa.date >= @startDate AND sa.date <= @endDate";
        /// <summary>
        /// Same query without TOP, chosen when the caller asks for every row.
        /// </summary>
        private const string SQL_GET_SystemAudit = "SET DATEFORMAT ymd SELECT sa.*, e.name, u.name AS nameUser, u.username FROM SystemAudit sa LEFT JOIN SystemAuditType sat ON sat.idSystemAuditType = sa.idSystemAuditType LEFT JOIN Users u ON u.idUsers = sa.idUsers LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE sa.date >= @startDate AND sa.date <= @endDate";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllMovimentsType()
        {
            return GetTable(SQL_GET_AllMovimentsType);
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllExceptionType()
        {
            return GetTable(SQL_GET_AllExceptionType);
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllSystemAuditType()
        {
            return GetTable(SQL_GET_AllSystemAuditType);
        }

        /// <summary>
        /// An empty idUsers or idSystemAuditType becomes NULL through Param; the result is 0 or -1.
        /// </summary>
        public int insertSystemAudit(string idUsers, string idSystemAuditType, DateTime date, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string app)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_insertSystemAudit, Param("@id", id), Param("@idUsers", idUsers), Param("@idSystemAuditType", idSystemAuditType), Param("@date", date), Param("@descriptionPT", descriptionPT), Param("@descriptionEN", descriptionEN), Param("@descriptionFR", descriptionFR), Param("@descriptionES", descriptionES), Param("@app", app), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetSystemAuditByDate(DateTime startDate, DateTime endDate, string listEmployees, int numberOfRegisters)
        {
            // listEmployees limits the audit to the users of those employees; numberOfRegisters below
            // 1 returns every row.
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            // Example: numberOfRegisters 50 selects the TOP text and binds @numberOfRegisters =
            // 50, giving the 50 newest rows between the two dates; 0 or less selects the text
            // without TOP.
            String sql = numberOfRegisters > 0 ? SQL_GET_SystemAuditTop : SQL_GET_SystemAudit;
            if (numberOfRegisters > 0)
            {
                parameters.Add(Param("@numberOfRegisters", numberOfRegisters));
            }
            // An empty list adds no filter, so every user's rows come back. A list that holds only
            // blanks or commas gives IN (NULL) and no rows.
            if (!string.IsNullOrEmpty(listEmployees))
            {
                sql += string.Format(" AND u.idEmployees IN ({0})", InList("@idEmployees", listEmployees, parameters));
            }
            // ORDER BY is appended last so it follows any employee filter; both dates are
            // inclusive.
            return GetTable(sql + " ORDER BY sa.date DESC", parameters.ToArray());
        }
        #endregion

        #region Holidays
        /// <summary>
        /// Live holidays sorted by month and then day, regardless of year.
        /// </summary>
        private const string SQL_GET_AllHolidays = "SET DATEFORMAT ymd SELECT * FROM Holidays WHERE deletedAt IS NULL ORDER BY month, day";
        private const string SQL_GET_HolidaysByID = "SET DATEFORMAT ymd SELECT * FROM Holidays WHERE deletedAt IS NULL AND idHolidays = @idHoliday";
        /// <summary>
        /// A fixed holiday recurs in every year; any other holiday appears only in its own year.
        /// </summary>
        private const string SQL_GET_HolidaysByYear = "SET DATEFORMAT ymd SELECT * FROM Holidays WHERE deletedAt IS NULL AND (fixed = 1 OR year = @year) ORDER BY month, day";
        /// <summary>
        /// Adds the city test: holidays with no city, NULL or empty, apply everywhere, and the rest
        /// only to their own city.
        /// </summary>
        private const string SQL_GET_HolidaysByYearAndWorkCity = "SET DATEFORMAT ymd SELECT * FROM Holidays WHERE deletedAt IS NULL AND (fixed = 1 OR year = @year) AND (holidayCity IS NULL OR holidayCity = '' OR holidayCity = @idCity) ORDER BY month, day";
        private const string SQL_GET_HolidayFromDate = "SET DATEFORMAT ymd SELECT * FROM Holidays WHERE deletedAt IS NULL AND day = DATEPART(day, @date) AND month = DATEPART(month, @date) AND (fixed = 1 OR year = DATEPART(year, @date))";
        private const string SQL_INSERT_Holidays = "SET DATEFORMAT ymd INSERT INTO [Holidays] (idHolidays, day, month, year, fixed, name, description, holidayCity, halfDay, createdAt) VALUES (@id, @day, @month, @year, @fixe, @name, @description, @holidayCity, @halfDay, @now)";
        /// <summary>
        /// Rewrites every field of a live holiday, fixed and year included.
        /// </summary>
        private const string SQL_UPDATE_Holidays = "SET DATEFORMAT ymd UPDATE [Holidays] SET day = @day, month = @month, year = @year, fixed = @fixe, name = @name, description = @description, holidayCity = @holidayCity, halfDay = @halfDay, updatedAt = @now WHERE idHolidays = @idHolidays AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Holidays = "SET DATEFORMAT ymd UPDATE [Holidays] SET deletedAt = @now WHERE idHolidays = @idHolidays AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllHolidays()
        {
            return GetTable(SQL_GET_AllHolidays);
        }

        /// <summary>
        /// One live holiday by id, or an empty table.
        /// </summary>
        public DataTable GetHolidaysByID(string idHoliday)
        {
            return GetTable(SQL_GET_HolidaysByID, Param("@idHoliday", idHoliday));
        }

        /// <summary>
        /// year is an int; fixed holidays come back for any year passed.
        /// </summary>
        public DataTable GetHolidaysByYear(int year)
        {
            return GetTable(SQL_GET_HolidaysByYear, Param("@year", year));
        }

        /// <summary>
        /// An empty idCity becomes NULL through Param; holidayCity = NULL is never true, so only
        /// holidays with no city come back.
        /// </summary>
        public DataTable GetHolidaysByYearAndWorkCity(int year, string idCity)
        {
            return GetTable(SQL_GET_HolidaysByYearAndWorkCity, Param("@year", year), Param("@idCity", idCity));
        }

        /// <summary>
        /// A fixed holiday matches on its day and month in any year, a one-off holiday only in its
        /// own year.
        /// </summary>
        public DataTable GetHolidayFromDate(DateTime date)
        {
            return GetTable(SQL_GET_HolidayFromDate, Param("@date", date));
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addHolidays(int day, int month, int year, bool fixe, string name, string description, string holidayCity, bool halfDay)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Holidays, Param("@id", id), Param("@day", day), Param("@month", month), Param("@year", year), Param("@fixe", fixe), Param("@name", name), Param("@description", description), Param("@holidayCity", holidayCity), Param("@halfDay", halfDay), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Updates a live holiday; a deleted one is not changed.
        /// </summary>
        public int changeHolidays(string idHolidays, int day, int month, int year, bool fixe, string name, string description, string holidayCity, bool halfDay)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Holidays, Param("@idHolidays", idHolidays), Param("@day", day), Param("@month", month), Param("@year", year), Param("@fixe", fixe), Param("@name", name), Param("@description", description), Param("@holidayCity", holidayCity), Param("@halfDay", halfDay), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int delHolidays(string idHolidays)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Holidays, Param("@idHolidays", idHolidays), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Profiles
        /// <summary>
        /// No ORDER BY here: GetAllProfiles may append a department filter first and adds ORDER BY
        /// name last.
        /// </summary>
        private const string SQL_GET_AllProfiles = "SET DATEFORMAT ymd SELECT * FROM Profile WHERE deletedAt IS NULL";
        private const string SQL_GET_ProfilebyID = "SET DATEFORMAT ymd SELECT * FROM Profile WHERE deletedAt IS NULL AND idProfile = @IdProfile";
        /// <summary>
        /// Exact match on code; duplicate codes would return several rows.
        /// </summary>
        private const string SQL_GET_ProfilebyCode = "SET DATEFORMAT ymd SELECT * FROM Profile WHERE deletedAt IS NULL AND code = @code";
        private const string SQL_GET_ProfileByName = "SET DATEFORMAT ymd SELECT * FROM Profile WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// A single workType column, which GetValue turns into text.
        /// </summary>
        private const string SQL_GET_ProfileWorktype = "SET DATEFORMAT ymd SELECT workType FROM Profile WHERE deletedAt IS NULL AND idProfile = @idProfile";
        private const string SQL_INSERT_Profile = "SET DATEFORMAT ymd INSERT INTO [Profile] (idProfile, name, description, workType, code, availableToAllDepartments, enabled, createdAt) VALUES (@id, @name, @desc, @workType, @code, @availableToAllDepartments, @enabled, @now)";
        /// <summary>
        /// Rewrites every field of a live profile.
        /// </summary>
        private const string SQL_UPDATE_Profile = "SET DATEFORMAT ymd UPDATE [Profile] SET name = @name, description = @description, workType = @workType, code = @code, availableToAllDepartments = @availableToAllDepartments, enabled = @enabled, updatedAt = @now WHERE idProfile = @idProfile AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete only; ProfileDepartments links are not touched.
        /// </summary>
        private const string SQL_DEL_Profile = "SET DATEFORMAT ymd UPDATE [Profile] SET deletedAt = @now WHERE idProfile = @idProfile AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error, otherwise live profiles sorted by name.
        /// </summary>
        public DataTable GetAllProfiles(string filter)
        {
            // filter is the quoted department list of the logged user (AllAuxTables.ListDepartments);
            // profiles open to every department always pass it.
            var parameters = new List<SqlParameter>();
            String sql = SQL_GET_AllProfiles;
            // An empty filter adds no department test, so every live profile comes back. A filter
            // holding only blanks gives IN (NULL), leaving just the profiles open to all
            // departments.
            if (!string.IsNullOrEmpty(filter))
            {
                sql += string.Format(" AND (availableToAllDepartments = 1 OR idProfile IN (SELECT pd.idProfile FROM ProfileDepartments pd WHERE pd.deletedAt IS NULL AND pd.idDepartment IN ({0})))", InList("@idDepartment", filter, parameters));
            }
            return GetTable(sql + " ORDER BY name", parameters.ToArray());
        }

        /// <summary>
        /// An empty id becomes NULL and gives an empty table.
        /// </summary>
        public DataTable GetProfilebyID(string IdProfile)
        {
            return GetTable(SQL_GET_ProfilebyID, Param("@IdProfile", IdProfile));
        }

        /// <summary>
        /// Exact match on code.
        /// </summary>
        public DataTable GetProfilebyCode(string code)
        {
            return GetTable(SQL_GET_ProfilebyCode, Param("@code", code));
        }

        /// <summary>
        /// Exact match on name.
        /// </summary>
        public DataTable GetProfileByName(string name)
        {
            return GetTable(SQL_GET_ProfileByName, Param("@name", name));
        }

        /// <summary>
        /// Returns the workType as text, or "" when the profile does not exist, the value is NULL
        /// or the query fails.
        /// </summary>
        public string getProfileWorktype(string idProfile)
        {
            return GetValue(SQL_GET_ProfileWorktype, Param("@idProfile", idProfile));
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addProfile(string name, string desc, string workType, string code, bool availableToAllDepartments, bool enabled)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Profile, Param("@id", id), Param("@name", name), Param("@desc", desc), Param("@workType", workType), Param("@code", code), Param("@availableToAllDepartments", availableToAllDepartments), Param("@enabled", enabled), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Rewrites a live profile, flags included.
        /// </summary>
        public int changeProfile(string idProfile, string name, string description, string workType, string code, bool availableToAllDepartments, bool enabled)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Profile, Param("@idProfile", idProfile), Param("@name", name), Param("@description", description), Param("@workType", workType), Param("@code", code), Param("@availableToAllDepartments", availableToAllDepartments), Param("@enabled", enabled), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id with the usual mapping.
        /// </summary>
        public int delProfile(string idProfile)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Profile, Param("@idProfile", idProfile), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Reasons
        /// <summary>
        /// Live reasons sorted by name.
        /// </summary>
        private const string SQL_GET_AllReasons = "SET DATEFORMAT ymd SELECT * FROM Reasons WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_ReasonsById = "SET DATEFORMAT ymd SELECT * FROM Reasons WHERE deletedAt IS NULL AND idReasons = @idReason";
        /// <summary>
        /// Exact match on code.
        /// </summary>
        private const string SQL_GET_ReasonsByCode = "SET DATEFORMAT ymd SELECT * FROM Reasons WHERE deletedAt IS NULL AND code = @code";
        private const string SQL_INSERT_Reasons = "SET DATEFORMAT ymd INSERT INTO [Reasons] (idReasons, name, description, code, backColor, textColor, minDuration, maxDuration, workDays, calendarDays, needContingent, countAbsenteeism, discountFromExpectedHours, adjustFixedPeriod, separateFixedPeriod, discountFromPackageHours, addToEffectiveHours, discountFromVacations, countAsPresence, countToMealAllowance, discountFromSalary, justifiedAbsences, discountMealAllowance, countBalanceReport, discountBalanceReport, countToEffectiveHours, discountFromCompensatoryBreak, isExported, discountFromVacationsNextYear, showInVacations, backColorYellowExportGerhup, differentColorsWhenMovements, backColorWhenMovements, textColorWhenMovements, alertsWhenMovements, allowEditHours, standardReason, numberOfApprovalsRequired, allSuperiorLevels, customApprovalLevels, minDurationMinutes, maxDurationMinutes, groupOnExport, exportedInDays, abbreviation, deleteVacationDay, mandatoryAddJustificationDocument, absenceTimeIsAddedToTheEffectiveHoursColumn, addAbsencesOnHolidaysIfHaveSchedule, countAsDayOff, createdAt) VALUES (@id, @name, @description, @code, @backColor, @textColor, @minDuration, @maxDuration, @workDays, @calendarDays, @needContingent, @countAbsenteeism, @discountFromExpectedHours, @adjustFixedPeriod, @separateFixedPeriod, @discountFromPackageHours, @addToEffectiveHours, @discountFromVacations, @countAsPresence, @countToMealAllowance, @discountFromSalary, @justifiedAbsences, @discountMealAllowance, @countBalanceReport, @discountBalanceReport, @countToEffectiveHours, @discountFromCompensatoryBreak, @isExported, @discountFromVacationsNextYear, @showInVacations, @backColorYellowExportGerhup, @differentColorsWhenMovements, @backColorWhenMovements, @textColorWhenMovements, @alertsWhenMovements, @allowEditHours, @standardReason, @numberOfApprovalsRequired, @allSuperiorLevels, @customApprovalLevels, @minDurationMinutes, @maxDurationMinutes, @groupOnExport, @exportedInDays, @abbreviation, @deleteVacationDay, @mandatoryAddJustificationDocument, @absenceTimeIsAddedToTheEffectiveHoursColumn, @addAbsencesOnHolidaysIfHaveSchedule, @countAsDayOff, @now)";
        /// <summary>
        /// Every column of the insert except createdAt is rewritten, guarded by deletedAt IS NULL.
        /// </summary>
        private const string SQL_UPDATE_Reasons = "SET DATEFORMAT ymd UPDATE [Reasons] SET name = @name, description = @description, code = @code, backColor = @backColor, textColor = @textColor, minDuration = @minDuration, maxDuration = @maxDuration, workDays = @workDays, calendarDays = @calendarDays, needContingent = @needContingent, countAbsenteeism = @countAbsenteeism, discountFromExpectedHours = @discountFromExpectedHours, adjustFixedPeriod = @adjustFixedPeriod, separateFixedPeriod = @separateFixedPeriod, discountFromPackageHours = @discountFromPackageHours, addToEffectiveHours = @addToEffectiveHours, discountFromVacations = @discountFromVacations, countAsPresence = @countAsPresence, countToMealAllowance = @countToMealAllowance, discountFromSalary = @discountFromSalary, justifiedAbsences = @justifiedAbsences, discountMealAllowance = @discountMealAllowance, countBalanceReport = @countBalanceReport, discountBalanceReport = @discountBalanceReport, countToEffectiveHours = @countToEffectiveHours, discountFromCompensatoryBreak = @discountFromCompensatoryBreak, isExported = @isExported, discountFromVacationsNextYear = @discountFromVacationsNextYear, showInVacations = @showInVacations, backColorYellowExportGerhup = @backColorYellowExportGerhup, differentColorsWhenMovements = @differentColorsWhenMovements, backColorWhenMovements = @backColorWhenMovements, textColorWhenMovements = @textColorWhenMovements, alertsWhenMovements = @alertsWhenMovements, allowEditHours = @allowEditHours, standardReason = @standardReason, numberOfApprovalsRequired = @numberOfApprovalsRequired, allSuperiorLevels = @allSuperiorLevels, customApprovalLevels = @customApprovalLevels, minDurationMinutes = @minDurationMinutes, maxDurationMinutes = @maxDurationMinutes, groupOnExport = @groupOnExport, exportedInDays = @exportedInDays, abbreviation = @abbreviation, deleteVacationDay = @deleteVacationDay, mandatoryAddJustificationDocument = @mandatoryAddJustificationDocument, absenceTimeIsAddedToTheEffectiveHoursColumn = @absenceTimeIsAddedToTheEffectiveHoursColumn, addAbsencesOnHolidaysIfHaveSchedule = @addAbsencesOnHolidaysIfHaveSchedule, countAsDayOff = @countAsDayOff, updatedAt = @now WHERE idReasons = @idReasons AND deletedAt IS NULL";
        /// <summary>
        /// Touches only name and code.
        /// </summary>
        private const string SQL_UPDATE_ReasonNameCode = "SET DATEFORMAT ymd UPDATE [Reasons] SET name = @name, code = @code, updatedAt = @now WHERE idReasons = @idReasons AND deletedAt IS NULL";
        /// <summary>
        /// Touches name, description, code and abbreviation; every flag keeps its value.
        /// </summary>
        private const string SQL_UPDATE_ReasonsCode = "SET DATEFORMAT ymd UPDATE [Reasons] SET name = @name, description = @description, code = @code, abbreviation = @abbreviation, updatedAt = @now WHERE idReasons = @idReasons AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Reason = "SET DATEFORMAT ymd UPDATE [Reasons] SET deletedAt = @now WHERE idReasons = @idReasons AND deletedAt IS NULL";
        /// <summary>
        /// Reasons linked to one user, where both the reason and the link are live, sorted by name.
        /// </summary>
        private const string SQL_GET_UsersReasons = "SET DATEFORMAT ymd SELECT r.* FROM Reasons r INNER JOIN UsersReasons ur ON ur.idReasons = r.idReasons WHERE r.deletedAt IS NULL AND ur.deletedAt IS NULL AND ur.idUsers = @idUsers ORDER BY r.name";
        private const string SQL_INSERT_UsersReasons = "SET DATEFORMAT ymd INSERT INTO [UsersReasons] (idUsersReasons, idUsers, idReasons, createdAt) VALUES (@id, @idUser, @idReasons, @now)";
        /// <summary>
        /// Soft-deletes every live link of the user at once, so a whole set can be replaced by this
        /// call followed by one AddUsersReasons per reason.
        /// </summary>
        private const string SQL_EXEC_UsersReasons = "SET DATEFORMAT ymd UPDATE UsersReasons SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllReasons()
        {
            return GetTable(SQL_GET_AllReasons);
        }

        /// <summary>
        /// An empty id becomes NULL through Param and gives no rows.
        /// </summary>
        public DataTable GetReasonsById(string idReason)
        {
            return GetTable(SQL_GET_ReasonsById, Param("@idReason", idReason));
        }

        /// <summary>
        /// Code comparison follows the column's collation.
        /// </summary>
        public DataTable GetReasonsByCode(string code)
        {
            return GetTable(SQL_GET_ReasonsByCode, Param("@code", code));
        }

        /// <summary>
        /// Every value is bound by name, so the order of the Param calls need not match the SQL; a
        /// placeholder with no Param left would make the server reject the batch. Returns the new
        /// id, or "-1" when the result is not above zero.
        /// </summary>
        public string addReasons(string name, string description, string code, string backColor, string textColor, int minDuration, int maxDuration, bool workDays, bool calendarDays, bool needContingent, bool countAbsenteeism, bool discountFromExpectedHours, bool adjustFixedPeriod, bool separateFixedPeriod, bool discountFromPackageHours, bool addToEffectiveHours, bool discountFromVacations, bool countAsPresence, bool countToMealAllowance, bool discountFromSalary, bool justifiedAbsences, bool discountMealAllowance, bool countBalanceReport, bool discountBalanceReport, bool countToEffectiveHours, bool discountFromCompensatoryBreak, bool isExported, bool discountFromVacationsNextYear, bool showInVacations, bool backColorYellowExportGerhup, bool differentColorsWhenMovements, string backColorWhenMovements, string textColorWhenMovements, bool alertsWhenMovements, bool allowEditHours, bool standardReason, int numberOfApprovalsRequired, bool allSuperiorLevels, string customApprovalLevels, int minDurationMinutes, int maxDurationMinutes, bool groupOnExport, bool exportedInDays, string abbreviation, bool deleteVacationDay, bool mandatoryAddJustificationDocument, bool absenceTimeIsAddedToTheEffectiveHoursColumn, bool addAbsencesOnHolidaysIfHaveSchedule, bool countAsDayOff)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Reasons, Param("@id", id), Param("@name", name), Param("@description", description), Param("@code", code), Param("@backColor", backColor), Param("@textColor", textColor), Param("@minDuration", minDuration), Param("@maxDuration", maxDuration), Param("@workDays", workDays), Param("@calendarDays", calendarDays), Param("@needContingent", needContingent), Param("@countAbsenteeism", countAbsenteeism), Param("@discountFromExpectedHours", discountFromExpectedHours), Param("@adjustFixedPeriod", adjustFixedPeriod), Param("@separateFixedPeriod", separateFixedPeriod), Param("@discountFromPackageHours", discountFromPackageHours), Param("@addToEffectiveHours", addToEffectiveHours), Param("@discountFromVacations", discountFromVacations), Param("@countAsPresence", countAsPresence), Param("@countToMealAllowance", countToMealAllowance), Param("@discountFromSalary", discountFromSalary), Param("@justifiedAbsences", justifiedAbsences), Param("@discountMealAllowance", discountMealAllowance), Param("@countBalanceReport", countBalanceReport), Param("@discountBalanceReport", discountBalanceReport), Param("@countToEffectiveHours", countToEffectiveHours), Param("@discountFromCompensatoryBreak", discountFromCompensatoryBreak), Param("@isExported", isExported), Param("@discountFromVacationsNextYear", discountFromVacationsNextYear), Param("@showInVacations", showInVacations), Param("@backColorYellowExportGerhup", backColorYellowExportGerhup), Param("@differentColorsWhenMovements", differentColorsWhenMovements), Param("@backColorWhenMovements", backColorWhenMovements), Param("@textColorWhenMovements", textColorWhenMovements), Param("@alertsWhenMovements", alertsWhenMovements), Param("@allowEditHours", allowEditHours), Param("@standardReason", standardReason), Param("@numberOfApprovalsRequired", numberOfApprovalsRequired), Param("@allSuperiorLevels", allSuperiorLevels), Param("@customApprovalLevels", customApprovalLevels), Param("@minDurationMinutes", minDurationMinutes), Param("@maxDurationMinutes", maxDurationMinutes), Param("@groupOnExport", groupOnExport), Param("@exportedInDays", exportedInDays), Param("@abbreviation", abbreviation), Param("@deleteVacationDay", deleteVacationDay), Param("@mandatoryAddJustificationDocument", mandatoryAddJustificationDocument), Param("@absenceTimeIsAddedToTheEffectiveHoursColumn", absenceTimeIsAddedToTheEffectiveHoursColumn), Param("@addAbsencesOnHolidaysIfHaveSchedule", addAbsencesOnHolidaysIfHaveSchedule), Param("@countAsDayOff", countAsDayOff), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        public int changeReasons(string idReasons, string name, string description, string code, string backColor, string textColor, int minDuration, int maxDuration, bool workDays, bool calendarDays, bool needContingent, bool countAbsenteeism, bool discountFromExpectedHours, bool adjustFixedPeriod, bool separateFixedPeriod, bool discountFromPackageHours, bool addToEffectiveHours, bool discountFromVacations, bool countAsPresence, bool countToMealAllowance, bool discountFromSalary, bool justifiedAbsences, bool discountMealAllowance, bool countBalanceReport, bool discountBalanceReport, bool countToEffectiveHours, bool discountFromCompensatoryBreak, bool isExported, bool discountFromVacationsNextYear, bool showInVacations, bool backColorYellowExportGerhup, bool differentColorsWhenMovements, string backColorWhenMovements, string textColorWhenMovements, bool alertsWhenMovements, bool allowEditHours, bool standardReason, int numberOfApprovalsRequired, bool allSuperiorLevels, string customApprovalLevels, int minDurationMinutes, int maxDurationMinutes, bool groupOnExport, bool exportedInDays, string abbreviation, bool deleteVacationDay, bool mandatoryAddJustificationDocument, bool absenceTimeIsAddedToTheEffectiveHoursColumn, bool addAbsencesOnHolidaysIfHaveSchedule, bool countAsDayOff)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Reasons, Param("@idReasons", idReasons), Param("@name", name), Param("@description", description), Param("@code", code), Param("@backColor", backColor), Param("@textColor", textColor), Param("@minDuration", minDuration), Param("@maxDuration", maxDuration), Param("@workDays", workDays), Param("@calendarDays", calendarDays), Param("@needContingent", needContingent), Param("@countAbsenteeism", countAbsenteeism), Param("@discountFromExpectedHours", discountFromExpectedHours), Param("@adjustFixedPeriod", adjustFixedPeriod), Param("@separateFixedPeriod", separateFixedPeriod), Param("@discountFromPackageHours", discountFromPackageHours), Param("@addToEffectiveHours", addToEffectiveHours), Param("@discountFromVacations", discountFromVacations), Param("@countAsPresence", countAsPresence), Param("@countToMealAllowance", countToMealAllowance), Param("@discountFromSalary", discountFromSalary), Param("@justifiedAbsences", justifiedAbsences), Param("@discountMealAllowance", discountMealAllowance), Param("@countBalanceReport", countBalanceReport), Param("@discountBalanceReport", discountBalanceReport), Param("@countToEffectiveHours", countToEffectiveHours), Param("@discountFromCompensatoryBreak", discountFromCompensatoryBreak), Param("@isExported", isExported), Param("@discountFromVacationsNextYear", discountFromVacationsNextYear), Param("@showInVacations", showInVacations), Param("@backColorYellowExportGerhup", backColorYellowExportGerhup), Param("@differentColorsWhenMovements", differentColorsWhenMovements), Param("@backColorWhenMovements", backColorWhenMovements), Param("@textColorWhenMovements", textColorWhenMovements), Param("@alertsWhenMovements", alertsWhenMovements), Param("@allowEditHours", allowEditHours), Param("@standardReason", standardReason), Param("@numberOfApprovalsRequired", numberOfApprovalsRequired), Param("@allSuperiorLevels", allSuperiorLevels), Param("@customApprovalLevels", customApprovalLevels), Param("@minDurationMinutes", minDurationMinutes), Param("@maxDurationMinutes", maxDurationMinutes), Param("@groupOnExport", groupOnExport), Param("@exportedInDays", exportedInDays), Param("@abbreviation", abbreviation), Param("@deleteVacationDay", deleteVacationDay), Param("@mandatoryAddJustificationDocument", mandatoryAddJustificationDocument), Param("@absenceTimeIsAddedToTheEffectiveHoursColumn", absenceTimeIsAddedToTheEffectiveHoursColumn), Param("@addAbsencesOnHolidaysIfHaveSchedule", addAbsencesOnHolidaysIfHaveSchedule), Param("@countAsDayOff", countAsDayOff), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames and recodes a live reason and leaves every other field as it is.
        /// </summary>
        public int ChangeReasonNameCode(string idReasons, string name, string code)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ReasonNameCode, Param("@idReasons", idReasons), Param("@name", name), Param("@code", code), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates the four identifying texts only, leaving flags and colours untouched.
        /// </summary>
        public int UpdateReasonsCode(string idReasons, string name, string description, string code, string abbreviation)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ReasonsCode, Param("@idReasons", idReasons), Param("@name", name), Param("@description", description), Param("@code", code), Param("@abbreviation", abbreviation), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; UsersReasons and ReasonsContingent links are left as they are.
        /// </summary>
        public int DeleteReason(string idReasons)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Reason, Param("@idReasons", idReasons), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Empty table when the user has no live links; null on a query error.
        /// </summary>
        public DataTable GetUsersReasons(string idUsers)
        {
            return GetTable(SQL_GET_UsersReasons, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link, so calling twice links the reason twice.
        /// </summary>
        public int AddUsersReasons(string idUser, string idReasons)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersReasons, Param("@id", id), Param("@idUser", idUser), Param("@idReasons", idReasons), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Unlinks every reason of the user in one statement.
        /// </summary>
        public int DeleteUsersReasons(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersReasons, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Contingent
        /// <summary>
        /// Live contingents sorted by name.
        /// </summary>
        private const string SQL_GET_AllContingent = "SET DATEFORMAT ymd SELECT * FROM Contingent WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// One live contingent by id.
        /// </summary>
        private const string SQL_GET_ContingentById = "SET DATEFORMAT ymd SELECT * FROM Contingent WHERE deletedAt IS NULL AND idContingent = @idContingent";
        /// <summary>
        /// calcValues, period and daysOrHours are ints and fixedValue a double, all stored as
        /// given.
        /// </summary>
        private const string SQL_INSERT_Contingent = "SET DATEFORMAT ymd INSERT INTO [Contingent] (idContingent, name, code, description, calcValues, fixedValue, period, daysOrHours, createdAt) VALUES (@id, @name, @code, @description, @calcValues, @fixedValue, @period, @daysOrHours, @now)";
        /// <summary>
        /// Rewrites every field of a live contingent.
        /// </summary>
        private const string SQL_UPDATE_Contingent = "SET DATEFORMAT ymd UPDATE [Contingent] SET name = @name, code = @code, description = @description, calcValues = @calcValues, fixedValue = @fixedValue, period = @period, daysOrHours = @daysOrHours, updatedAt = @now WHERE idContingent = @idContingent AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete; the ReasonsContingent links are not touched by this statement.
        /// </summary>
        private const string SQL_DEL_Contingent = "SET DATEFORMAT ymd UPDATE [Contingent] SET deletedAt = @now WHERE idContingent = @idContingent AND deletedAt IS NULL";
        /// <summary>
        /// Links one reason to one contingent.
        /// </summary>
        private const string SQL_INSERT_ReasonsContingent = "SET DATEFORMAT ymd INSERT INTO [ReasonsContingent] (idReasonsContingent, idReasons, idContingent, createdAt) VALUES (@id, @idReasons, @idContingent, @now)";
        /// <summary>
        /// Soft-deletes every live link of the contingent, whichever reason it names.
        /// </summary>
        private const string SQL_EXEC_ReasonsContingent = "SET DATEFORMAT ymd UPDATE ReasonsContingent SET deletedAt = @now WHERE idContingent = @idContingent AND deletedAt IS NULL";
        /// <summary>
        /// Contingents of one reason, with the contingent's name and code.
        /// </summary>
        private const string SQL_GET_ReasonsContingent = "SET DATEFORMAT ymd SELECT rc.*, c.name, c.code FROM ReasonsContingent rc INNER JOIN Contingent c ON c.idContingent = rc.idContingent WHERE rc.deletedAt IS NULL AND c.deletedAt IS NULL AND rc.idReasons = @idReasons";
        /// <summary>
        /// Reasons of one contingent, with the reason's name and code.
        /// </summary>
        private const string SQL_GET_ReasonsContingentByContigent = "SET DATEFORMAT ymd SELECT rc.*, r.name, r.code FROM ReasonsContingent rc INNER JOIN Reasons r ON r.idReasons = rc.idReasons WHERE rc.deletedAt IS NULL AND r.deletedAt IS NULL AND rc.idContingent = @idContingent";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllContingent()
        {
            return GetTable(SQL_GET_AllContingent);
        }

        /// <summary>
        /// An empty id gives an empty table.
        /// </summary>
        public DataTable getContingentById(string idContingent)
        {
            return GetTable(SQL_GET_ContingentById, Param("@idContingent", idContingent));
        }

        /// <summary>
        /// Returns 0 or -1; the id is not returned.
        /// </summary>
        public int addContingent(string name, string code, string description, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Contingent, Param("@id", id), Param("@name", name), Param("@code", code), Param("@description", description), Param("@calcValues", calcValues), Param("@fixedValue", fixedValue), Param("@period", period), Param("@daysOrHours", daysOrHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns 1, not 0, when the result is not negative, so callers must test for -1 rather
        /// than for 0.
        /// </summary>
        public int changeContingent(string idContingent, string name, string code, string description, int calcValues, double fixedValue, int period, int daysOrHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Contingent, Param("@idContingent", idContingent), Param("@name", name), Param("@code", code), Param("@description", description), Param("@calcValues", calcValues), Param("@fixedValue", fixedValue), Param("@period", period), Param("@daysOrHours", daysOrHours), Param("@now", DateTime.Now)) < 0 ? -1 : 1;
        }

        /// <summary>
        /// Like changeContingent, returns 1 or -1.
        /// </summary>
        public int deleteContingent(string idContingent)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Contingent, Param("@idContingent", idContingent), Param("@now", DateTime.Now)) < 0 ? -1 : 1;
        }

        /// <summary>
        /// Nothing stops a duplicate link; the result is 0 or -1.
        /// </summary>
        public int addReasonsContingent(string idReasons, string idContingent)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ReasonsContingent, Param("@id", id), Param("@idReasons", idReasons), Param("@idContingent", idContingent), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears every reason from one contingent, so a new set can be written with
        /// addReasonsContingent.
        /// </summary>
        public int deleteReasonsContingent(string idContingent)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ReasonsContingent, Param("@idContingent", idContingent), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Only links whose contingent is also live.
        /// </summary>
        public DataTable getReasonsContingent(string idReasons)
        {
            return GetTable(SQL_GET_ReasonsContingent, Param("@idReasons", idReasons));
        }

        /// <summary>
        /// Only links whose reason is also live.
        /// </summary>
        public DataTable getReasonsContingentByContigent(string idContingent)
        {
            return GetTable(SQL_GET_ReasonsContingentByContigent, Param("@idContingent", idContingent));
        }
        #endregion

        #region MovimentsReasons
        /// <summary>
        /// Live movement reasons sorted by name.
        /// </summary>
        private const string SQL_GET_AllMovimentsReasons = "SET DATEFORMAT ymd SELECT * FROM MovimentsReasons WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// One live row by id.
        /// </summary>
        private const string SQL_GET_MovimentsReasonsById = "SET DATEFORMAT ymd SELECT * FROM MovimentsReasons WHERE deletedAt IS NULL AND idMovimentsReasons = @idMovimentsReasons";
        /// <summary>
        /// Name-only insert.
        /// </summary>
        private const string SQL_INSERT_MovimentsReasons = "SET DATEFORMAT ymd INSERT INTO [MovimentsReasons] (idMovimentsReasons, name, createdAt) VALUES (@id, @name, @now)";
        /// <summary>
        /// Renames a live row.
        /// </summary>
        private const string SQL_UPDATE_MovimentsReasons = "SET DATEFORMAT ymd UPDATE [MovimentsReasons] SET name = @name, updatedAt = @now WHERE idMovimentsReasons = @idMovimentsReasons AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete.
        /// </summary>
        private const string SQL_DEL_MovimentsReasons = "SET DATEFORMAT ymd UPDATE [MovimentsReasons] SET deletedAt = @now WHERE idMovimentsReasons = @idMovimentsReasons AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllMovimentsReasons()
        {
            return GetTable(SQL_GET_AllMovimentsReasons);
        }

        /// <summary>
        /// An empty id becomes NULL and gives no rows.
        /// </summary>
        public DataTable GetMovimentsReasonsById(string idMovimentsReasons)
        {
            return GetTable(SQL_GET_MovimentsReasonsById, Param("@idMovimentsReasons", idMovimentsReasons));
        }

        /// <summary>
        /// Returns 0 or -1, not the id.
        /// </summary>
        public int AddMovimentsReasons(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MovimentsReasons, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live movement reason.
        /// </summary>
        public int ChangeMovimentsReasons(string idMovimentsReasons, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_MovimentsReasons, Param("@idMovimentsReasons", idMovimentsReasons), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteMovimentsReasons(string idMovimentsReasons)
        {
            return ExecuteScalarWithParameters(SQL_DEL_MovimentsReasons, Param("@idMovimentsReasons", idMovimentsReasons), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region TypeExtraHours
        /// <summary>
        /// Sorted by code, not by name.
        /// </summary>
        private const string SQL_GET_AllTypeExtraHours = "SET DATEFORMAT ymd SELECT * FROM TypeExtraHours WHERE deletedAt IS NULL ORDER BY code";
        /// <summary>
        /// factor is bound as text and numberHours as an int.
        /// </summary>
        private const string SQL_UPDATE_TypeExtraHours = "SET DATEFORMAT ymd UPDATE [TypeExtraHours] SET code = @code, factor = @factor, numberHours = @numberHours, updatedAt = @now WHERE idTypeExtraHours = @idTypeExtraHours AND deletedAt IS NULL";
        /// <summary>
        /// One country's rows, sorted by code.
        /// </summary>
        private const string SQL_GET_TypeExtraHoursByCountry = "SET DATEFORMAT ymd SELECT * FROM TypeExtraHoursByCountry WHERE deletedAt IS NULL AND idCountry = @idCountry ORDER BY code";
        /// <summary>
        /// Keeps idTypeExtraHours next to the country's own code, description, factor and
        /// numberHours.
        /// </summary>
        private const string SQL_INSERT_TypeExtraHoursByCountry = "SET DATEFORMAT ymd INSERT INTO [TypeExtraHoursByCountry] (idTypeExtraHoursByCountry, idTypeExtraHours, idCountry, code, description, factor, numberHours, createdAt) VALUES (@id, @idTypeExtraHours, @idCountry, @code, @description, @factor, @numberHours, @now)";
        /// <summary>
        /// Rewrites code, factor and numberHours of one country row.
        /// </summary>
        private const string SQL_UPDATE_TypeExtraHoursByCountry = "SET DATEFORMAT ymd UPDATE [TypeExtraHoursByCountry] SET code = @code, factor = @factor, numberHours = @numberHours, updatedAt = @now WHERE idTypeExtraHoursByCountry = @idTypeExtraHoursByCountry AND deletedAt IS NULL";
        /// <summary>
        /// Soft-deletes every live row of one country.
        /// </summary>
        private const string SQL_EXEC_TypeExtraHoursByCountry = "SET DATEFORMAT ymd UPDATE TypeExtraHoursByCountry SET deletedAt = @now WHERE idCountry = @idCountry AND deletedAt IS NULL";
        /// <summary>
        /// One employee's rows, sorted by code.
        /// </summary>
        private const string SQL_GET_EmployeesTypeExtraHours = "SET DATEFORMAT ymd SELECT * FROM EmployeesTypeExtraHours WHERE deletedAt IS NULL AND idEmployees = @idEmployees ORDER BY code";
        /// <summary>
        /// Same shape as the country table, keyed by employee instead.
        /// </summary>
        private const string SQL_INSERT_EmployeesTypeExtraHours = "SET DATEFORMAT ymd INSERT INTO [EmployeesTypeExtraHours] (idEmployeesTypeExtraHours, idTypeExtraHours, idEmployees, code, description, factor, numberHours, createdAt) VALUES (@id, @idTypeExtraHours, @idEmployees, @code, @description, @factor, @numberHours, @now)";
        /// <summary>
        /// Rewrites code, factor and numberHours of one employee row.
        /// </summary>
        private const string SQL_UPDATE_EmployeesTypeExtraHours = "SET DATEFORMAT ymd UPDATE [EmployeesTypeExtraHours] SET code = @code, factor = @factor, numberHours = @numberHours, updatedAt = @now WHERE idEmployeesTypeExtraHours = @idEmployeesTypeExtraHours AND deletedAt IS NULL";
        /// <summary>
        /// Soft-deletes every live row of one employee.
        /// </summary>
        private const string SQL_EXEC_EmployeesTypeExtraHours = "SET DATEFORMAT ymd UPDATE EmployeesTypeExtraHours SET deletedAt = @now WHERE idEmployees = @idEmployees AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllTypeExtraHours()
        {
            return GetTable(SQL_GET_AllTypeExtraHours);
        }

        /// <summary>
        /// factor is a string and reaches the column as text; its format is left to the caller.
        /// </summary>
        public int ChangeTypeExtraHours(string idTypeExtraHours, string code, string factor, int numberHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TypeExtraHours, Param("@idTypeExtraHours", idTypeExtraHours), Param("@code", code), Param("@factor", factor), Param("@numberHours", numberHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id becomes NULL through Param and gives no rows.
        /// </summary>
        public DataTable GetTypeExtraHoursByCountry(string idCountry)
        {
            return GetTable(SQL_GET_TypeExtraHoursByCountry, Param("@idCountry", idCountry));
        }

        /// <summary>
        /// An empty idTypeExtraHours is stored as NULL; the result is 0 or -1.
        /// </summary>
        public int AddTypeExtraHoursByCountry(string idTypeExtraHours, string idCountry, string code, string description, string factor, int numberHours)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TypeExtraHoursByCountry, Param("@id", id), Param("@idTypeExtraHours", idTypeExtraHours), Param("@idCountry", idCountry), Param("@code", code), Param("@description", description), Param("@factor", factor), Param("@numberHours", numberHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates one country row by its own id, not by country.
        /// </summary>
        public int ChangeTypeExtraHoursByCountry(string idTypeExtraHoursByCountry, string code, string factor, int numberHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TypeExtraHoursByCountry, Param("@idTypeExtraHoursByCountry", idTypeExtraHoursByCountry), Param("@code", code), Param("@factor", factor), Param("@numberHours", numberHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all of a country's rows, so its whole set can be rebuilt with
        /// AddTypeExtraHoursByCountry.
        /// </summary>
        public int DeleteTypeExtraHoursByCountry(string idCountry)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_TypeExtraHoursByCountry, Param("@idCountry", idCountry), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id gives no rows.
        /// </summary>
        public DataTable GetEmployeesTypeExtraHours(string idEmployees)
        {
            return GetTable(SQL_GET_EmployeesTypeExtraHours, Param("@idEmployees", idEmployees));
        }

        /// <summary>
        /// Stores a per-employee copy; the result is 0 or -1.
        /// </summary>
        public int AddEmployeesTypeExtraHours(string idTypeExtraHours, string idEmployees, string code, string description, string factor, int numberHours)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_EmployeesTypeExtraHours, Param("@id", id), Param("@idTypeExtraHours", idTypeExtraHours), Param("@idEmployees", idEmployees), Param("@code", code), Param("@description", description), Param("@factor", factor), Param("@numberHours", numberHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates one employee row by its own id.
        /// </summary>
        public int ChangeEmployeesTypeExtraHours(string idEmployeesTypeExtraHours, string code, string factor, int numberHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_EmployeesTypeExtraHours, Param("@idEmployeesTypeExtraHours", idEmployeesTypeExtraHours), Param("@code", code), Param("@factor", factor), Param("@numberHours", numberHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all of an employee's rows at once.
        /// </summary>
        public int DeleteEmployeesTypeExtraHours(string idEmployees)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_EmployeesTypeExtraHours, Param("@idEmployees", idEmployees), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region TaskManagement profiles, units and production
        /// <summary>
        /// Live task-management profiles sorted by name.
        /// </summary>
        private const string SQL_GET_AllTaskManagementProfile = "SET DATEFORMAT ymd SELECT * FROM TaskManagementProfile WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_TaskManagementProfileById = "SET DATEFORMAT ymd SELECT * FROM TaskManagementProfile WHERE deletedAt IS NULL AND idTaskManagementProfile = @idTaskManagementProfile";
        private const string SQL_INSERT_TaskManagementProfile = "SET DATEFORMAT ymd INSERT INTO [TaskManagementProfile] (idTaskManagementProfile, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_TaskManagementProfile = "SET DATEFORMAT ymd UPDATE [TaskManagementProfile] SET name = @name, updatedAt = @now WHERE idTaskManagementProfile = @idTaskManagementProfile AND deletedAt IS NULL";
        private const string SQL_DEL_TaskManagementProfile = "SET DATEFORMAT ymd UPDATE [TaskManagementProfile] SET deletedAt = @now WHERE idTaskManagementProfile = @idTaskManagementProfile AND deletedAt IS NULL";
        /// <summary>
        /// Live units sorted by name.
        /// </summary>
        private const string SQL_GET_AllTaskManagementUnits = "SET DATEFORMAT ymd SELECT * FROM TaskManagementUnits WHERE deletedAt IS NULL ORDER BY name";
        private const string SQL_GET_TaskManagementUnitsById = "SET DATEFORMAT ymd SELECT * FROM TaskManagementUnits WHERE deletedAt IS NULL AND idTaskManagementUnits = @idTaskManagementUnits";
        private const string SQL_INSERT_TaskManagementUnits = "SET DATEFORMAT ymd INSERT INTO [TaskManagementUnits] (idTaskManagementUnits, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_TaskManagementUnits = "SET DATEFORMAT ymd UPDATE [TaskManagementUnits] SET name = @name, updatedAt = @now WHERE idTaskManagementUnits = @idTaskManagementUnits AND deletedAt IS NULL";
        private const string SQL_DEL_TaskManagementUnits = "SET DATEFORMAT ymd UPDATE [TaskManagementUnits] SET deletedAt = @now WHERE idTaskManagementUnits = @idTaskManagementUnits AND deletedAt IS NULL";
        /// <summary>
        /// LEFT JOINs keep production rows whose task, employee or unit is missing, with NULL
        /// names; sorted by start date.
        /// </summary>
        private const string SQL_GET_AllTaskManagementProduction = "SET DATEFORMAT ymd SELECT tmp.*, tm.name AS taskManagementName, e.name AS employeeName, tmu.name AS units FROM TaskManagementProduction tmp LEFT JOIN TaskManagement tm ON tm.idTaskManagement = tmp.idTaskManagement LEFT JOIN Employees e ON e.idEmployees = tmp.idEmployees LEFT JOIN TaskManagementUnits tmu ON tmu.idTaskManagementUnits = tmp.idTaskManagementUnits WHERE tmp.deletedAt IS NULL ORDER BY tmp.startDate";
        private const string SQL_GET_TaskManagementProductionById = "SET DATEFORMAT ymd SELECT * FROM TaskManagementProduction WHERE deletedAt IS NULL AND idTaskManagementProduction = @idTaskManagementProduction";
        private const string SQL_GET_TaskManagementProductionByDate = "SET DATEFORMAT ymd SELECT tmp.*, tm.name AS taskManagementName, e.name AS employeeName, tmu.name AS units FROM TaskManagementProduction tmp LEFT JOIN TaskManagement tm ON tm.idTaskManagement = tmp.idTaskManagement LEFT JOIN Employees e ON e.idEmployees = tmp.idEmployees LEFT JOIN TaskManagementUnits tmu ON tmu.idTaskManagementUnits = tmp.idTaskManagementUnits WHERE tmp.deletedAt IS NULL AND tmp.startDate >= @startDate AND tmp.startDate <= @endDate ORDER BY tmp.startDate";
        /// <summary>
        /// The employee-specific variant drops the employee name, since the caller already has it.
        /// </summary>
        private const string SQL_GET_TaskManagementProductionByDateAndIdEmployees = "SET DATEFORMAT ymd SELECT tmp.*, tm.name AS taskManagementName, tmu.name AS units FROM TaskManagementProduction tmp LEFT JOIN TaskManagement tm ON tm.idTaskManagement = tmp.idTaskManagement LEFT JOIN TaskManagementUnits tmu ON tmu.idTaskManagementUnits = tmp.idTaskManagementUnits WHERE tmp.deletedAt IS NULL AND tmp.idEmployees = @idEmployees AND tmp.startDate >= @startDate AND tmp.startDate <= @endDate ORDER BY tmp.startDate";
        /// <summary>
        /// {0} is filled with the placeholders from InList before the text is sent; the dates stay
        /// ordinary parameters.
        /// </summary>
        private const string SQL_GET_TaskManagementProductionByDateAndTaskManagementList = "SET DATEFORMAT ymd SELECT tmp.*, tm.name AS taskManagementName, e.name AS employeeName FROM TaskManagementProduction tmp LEFT JOIN TaskManagement tm ON tm.idTaskManagement = tmp.idTaskManagement LEFT JOIN Employees e ON e.idEmployees = tmp.idEmployees WHERE tmp.deletedAt IS NULL AND tmp.idTaskManagement IN ({0}) AND tmp.startDate >= @startDate AND tmp.startDate <= @endDate ORDER BY tmp.startDate";
        private const string SQL_GET_TaskManagementProductionAccumulatedByDateAndIdEmployees = "SET DATEFORMAT ymd SELECT ISNULL(SUM(packageHours), 0) FROM TaskManagementProduction WHERE deletedAt IS NULL AND countToPackageHours = 1 AND idEmployees = @idEmployees AND startDate < DATEADD(day, 1, @date)";
        /// <summary>
        /// Stores the production figures exactly as the caller computed them.
        /// </summary>
        private const string SQL_INSERT_TaskManagementProduction = "SET DATEFORMAT ymd INSERT INTO [TaskManagementProduction] (idTaskManagementProduction, idTaskManagement, idTaskManagementUnits, idEmployees, startDate, endDate, quantity, average, numberMinutes, indexProduction, packageHours, waste, countToPackageHours, observations, createdAt) VALUES (@id, @idTaskManagement, @idTaskManagementUnits, @idEmployees, @startDate, @endDate, @quantity, @average, @numberMinutes, @indexProduction, @packageHours, @waste, @countToPackageHours, @observations, @now)";
        /// <summary>
        /// Only indexProduction and packageHours can change after the insert.
        /// </summary>
        private const string SQL_UPDATE_TaskManagementProduction = "SET DATEFORMAT ymd UPDATE [TaskManagementProduction] SET indexProduction = @indexProduction, packageHours = @packageHours, updatedAt = @now WHERE idTaskManagementProduction = @idTaskManagementProduction AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_TaskManagementProduction = "SET DATEFORMAT ymd UPDATE [TaskManagementProduction] SET deletedAt = @now WHERE idTaskManagementProduction = @idTaskManagementProduction AND deletedAt IS NULL";
        /// <summary>
        /// Unfinished jobs, oldest start first.
        /// </summary>
        private const string SQL_GET_AllTaskManagementProductionUnfinished = "SET DATEFORMAT ymd SELECT * FROM TaskManagementProductionUnfinished WHERE deletedAt IS NULL ORDER BY startDate";
        /// <summary>
        /// Dates arrive as text here; the SET DATEFORMAT ymd prefix makes the server read text
        /// dates as year, month, day.
        /// </summary>
        private const string SQL_INSERT_TaskManagementProductionUnfinished = "SET DATEFORMAT ymd INSERT INTO [TaskManagementProductionUnfinished] (idTaskManagementProductionUnfinished, idTaskManagement, idTaskManagementUnits, idEmployees, quantity, startDate, endDate, units, taskManagementName, name, number, parent, pause, waste, createdAt) VALUES (@id, @idTaskManagement, @idTaskManagementUnits, @idEmployees, @quantity, @startDate, @endDate, @units, @taskManagementName, @name, @number, @parent, @pause, @waste, @now)";
        /// <summary>
        /// Updates the employee, quantity, end, pause and waste of one unfinished job.
        /// </summary>
        private const string SQL_UPDATE_TaskManagementProductionUnfinished = "SET DATEFORMAT ymd UPDATE [TaskManagementProductionUnfinished] SET idEmployees = @idEmployees, quantity = @quantity, endDate = @endDate, pause = @pause, waste = @waste, updatedAt = @now WHERE idTaskManagementProductionUnfinished = @idTaskManagementProductionUnfinished AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_TaskManagementProductionUnfinished = "SET DATEFORMAT ymd UPDATE [TaskManagementProductionUnfinished] SET deletedAt = @now WHERE idTaskManagementProductionUnfinished = @idTaskManagementProductionUnfinished AND deletedAt IS NULL";
        /// <summary>
        /// One timing interval of an unfinished job; endDate may be NULL or empty while the
        /// interval is open.
        /// </summary>
        private const string SQL_INSERT_TaskManagementProductionUnfinishedTime = "SET DATEFORMAT ymd INSERT INTO [TaskManagementProductionUnfinishedTime] (idTaskManagementProductionUnfinishedTime, idTaskManagementProductionUnfinished, startDate, endDate, finished, createdAt) VALUES (@id, @idTaskManagementProductionUnfinished, @startDate, @endDate, @finished, @now)";
        /// <summary>
        /// Closes every still-open interval of the job, that is those with a NULL or empty endDate.
        /// </summary>
        private const string SQL_EXEC_TaskManagementProductionUnfinishedTime = "SET DATEFORMAT ymd UPDATE TaskManagementProductionUnfinishedTime SET endDate = @endDate, finished = @finished, updatedAt = @now WHERE idTaskManagementProductionUnfinished = @idTaskManagementProductionUnfinished AND deletedAt IS NULL AND (endDate IS NULL OR endDate = '')";
        /// <summary>
        /// Intervals of one job, oldest first.
        /// </summary>
        private const string SQL_GET_TaskManagementProductionUnfinishedTime = "SET DATEFORMAT ymd SELECT * FROM TaskManagementProductionUnfinishedTime WHERE deletedAt IS NULL AND idTaskManagementProductionUnfinished = @idTaskManagementProductionUnfinished ORDER BY startDate";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllTaskManagementProfile()
        {
            return GetTable(SQL_GET_AllTaskManagementProfile);
        }

        /// <summary>
        /// An empty id gives no rows.
        /// </summary>
        public DataTable getTaskManagementProfileById(string idTaskManagementProfile)
        {
            return GetTable(SQL_GET_TaskManagementProfileById, Param("@idTaskManagementProfile", idTaskManagementProfile));
        }

        /// <summary>
        /// Name-only insert returning 0 or -1.
        /// </summary>
        public int addTaskManagementProfile(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TaskManagementProfile, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live profile.
        /// </summary>
        public int changeTaskManagementProfile(string idTaskManagementProfile, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TaskManagementProfile, Param("@idTaskManagementProfile", idTaskManagementProfile), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteTaskManagementProfile(string idTaskManagementProfile)
        {
            return ExecuteScalarWithParameters(SQL_DEL_TaskManagementProfile, Param("@idTaskManagementProfile", idTaskManagementProfile), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllTaskManagementUnits()
        {
            return GetTable(SQL_GET_AllTaskManagementUnits);
        }

        /// <summary>
        /// An empty id gives no rows.
        /// </summary>
        public DataTable getTaskManagementUnitsById(string idTaskManagementUnits)
        {
            return GetTable(SQL_GET_TaskManagementUnitsById, Param("@idTaskManagementUnits", idTaskManagementUnits));
        }

        /// <summary>
        /// Name-only insert returning 0 or -1.
        /// </summary>
        public int addTaskManagementUnits(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TaskManagementUnits, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live unit.
        /// </summary>
        public int changeTaskManagementUnits(string idTaskManagementUnits, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TaskManagementUnits, Param("@idTaskManagementUnits", idTaskManagementUnits), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteTaskManagementUnits(string idTaskManagementUnits)
        {
            return ExecuteScalarWithParameters(SQL_DEL_TaskManagementUnits, Param("@idTaskManagementUnits", idTaskManagementUnits), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// GetFromDBWithParameters is called with no parameters; the DataSet's first table holds
        /// the rows.
        /// </summary>
        public DataSet getAllTaskManagementProduction()
        {
            return GetFromDBWithParameters(SQL_GET_AllTaskManagementProduction);
        }

        /// <summary>
        /// Plain row without the joined names.
        /// </summary>
        public DataSet getTaskManagementProductionById(string idTaskManagementProduction)
        {
            return GetFromDBWithParameters(SQL_GET_TaskManagementProductionById, Param("@idTaskManagementProduction", idTaskManagementProduction));
        }

        /// <summary>
        /// Window on startDate, both ends inclusive.
        /// </summary>
        public DataSet getTaskManagementProductionByDate(DateTime startDate, DateTime endDate)
        {
            return GetFromDBWithParameters(SQL_GET_TaskManagementProductionByDate, Param("@startDate", startDate), Param("@endDate", endDate));
        }

        /// <summary>
        /// An empty employee id becomes NULL and gives no rows.
        /// </summary>
        public DataSet getTaskManagementProductionByDateAndIdEmployees(DateTime startDate, DateTime endDate, string idEmployees)
        {
            return GetFromDBWithParameters(SQL_GET_TaskManagementProductionByDateAndIdEmployees, Param("@startDate", startDate), Param("@endDate", endDate), Param("@idEmployees", idEmployees));
        }

        /// <summary>
        /// idTaskManagement is a comma-separated list of task ids despite its name.
        /// </summary>
        public DataSet getTaskManagementProductionByDateAndTaskManagementList(DateTime startDate, DateTime endDate, string idTaskManagement)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            // InList adds @idTaskManagement0, @idTaskManagement1 and so on to the parameters and
            // puts their names into the IN clause; an empty list gives IN (NULL) and no rows.
            String sql = string.Format(SQL_GET_TaskManagementProductionByDateAndTaskManagementList, InList("@idTaskManagement", idTaskManagement, parameters));
            return GetFromDBWithParameters(sql, parameters.ToArray());
        }

        /// <summary>
        /// Returns the employee's package hours accumulated up to and including the day of date.
        /// </summary>
        public double getTaskManagementProductionAccumulatedByDateAndIdEmployees(DateTime date, string idEmployees)
        {
            double value;
            // The sum comes back as text through GetValue and is parsed with the invariant
            // culture; text that does not parse, including the "" of a failed query, gives 0.
            return double.TryParse(GetValue(SQL_GET_TaskManagementProductionAccumulatedByDateAndIdEmployees, Param("@date", date), Param("@idEmployees", idEmployees)), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addTaskManagementProduction(string idTaskManagement, string idTaskManagementUnits, string idEmployees, DateTime startDate, DateTime endDate, double quantity, double average, double numberMinutes, double indexProduction, double packageHours, double waste, bool countToPackageHours, string observations)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TaskManagementProduction, Param("@id", id), Param("@idTaskManagement", idTaskManagement), Param("@idTaskManagementUnits", idTaskManagementUnits), Param("@idEmployees", idEmployees), Param("@startDate", startDate), Param("@endDate", endDate), Param("@quantity", quantity), Param("@average", average), Param("@numberMinutes", numberMinutes), Param("@indexProduction", indexProduction), Param("@packageHours", packageHours), Param("@waste", waste), Param("@countToPackageHours", countToPackageHours), Param("@observations", observations), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Changes only the index and the package hours of one live row.
        /// </summary>
        public int changeTaskManagementProduction(string idTaskManagementProduction, double indexProduction, double packageHours)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TaskManagementProduction, Param("@idTaskManagementProduction", idTaskManagementProduction), Param("@indexProduction", indexProduction), Param("@packageHours", packageHours), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteTaskManagementProduction(string idTaskManagementProduction)
        {
            return ExecuteScalarWithParameters(SQL_DEL_TaskManagementProduction, Param("@idTaskManagementProduction", idTaskManagementProduction), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Every live unfinished job, oldest start first.
        /// </summary>
        public DataSet getAllTaskManagementProductionUnfinished()
        {
            return GetFromDBWithParameters(SQL_GET_AllTaskManagementProductionUnfinished);
        }

        /// <summary>
        /// startDate and endDate are passed as text and read by the server under SET DATEFORMAT
        /// ymd. Returns the new id or "-1".
        /// </summary>
        public string addTaskManagementProductionUnfinished(string idTaskManagement, string idTaskManagementUnits, string idEmployees, double quantity, string startDate, string endDate, string units, string taskManagementName, string name, string number, string parent, int pause, double waste)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TaskManagementProductionUnfinished, Param("@id", id), Param("@idTaskManagement", idTaskManagement), Param("@idTaskManagementUnits", idTaskManagementUnits), Param("@idEmployees", idEmployees), Param("@quantity", quantity), Param("@startDate", startDate), Param("@endDate", endDate), Param("@units", units), Param("@taskManagementName", taskManagementName), Param("@name", name), Param("@number", number), Param("@parent", parent), Param("@pause", pause), Param("@waste", waste), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// endDate is text here as well; the job stays live until
        /// deleteTaskManagementProductionUnfinished.
        /// </summary>
        public int changeTaskManagementProductionUnfinished(string idTaskManagementProductionUnfinished, string idEmployees, double quantity, string endDate, int pause, double waste)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_TaskManagementProductionUnfinished, Param("@idTaskManagementProductionUnfinished", idTaskManagementProductionUnfinished), Param("@idEmployees", idEmployees), Param("@quantity", quantity), Param("@endDate", endDate), Param("@pause", pause), Param("@waste", waste), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id; its timing intervals are not touched.
        /// </summary>
        public int deleteTaskManagementProductionUnfinished(string idTaskManagementProductionUnfinished)
        {
            return ExecuteScalarWithParameters(SQL_DEL_TaskManagementProductionUnfinished, Param("@idTaskManagementProductionUnfinished", idTaskManagementProductionUnfinished), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// finished is bound as text.
        /// </summary>
        public int addTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished, string startDate, string endDate, string finished)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_TaskManagementProductionUnfinishedTime, Param("@id", id), Param("@idTaskManagementProductionUnfinished", idTaskManagementProductionUnfinished), Param("@startDate", startDate), Param("@endDate", endDate), Param("@finished", finished), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Ends every open interval of the job at endDate; when none is open, no row changes and
        /// the result still maps to 0.
        /// </summary>
        public int updateTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished, string endDate, string finished)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_TaskManagementProductionUnfinishedTime, Param("@idTaskManagementProductionUnfinished", idTaskManagementProductionUnfinished), Param("@endDate", endDate), Param("@finished", finished), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Intervals in start order, which makes the last row the newest interval.
        /// </summary>
        public DataSet getTaskManagementProductionUnfinishedTime(string idTaskManagementProductionUnfinished)
        {
            return GetFromDBWithParameters(SQL_GET_TaskManagementProductionUnfinishedTime, Param("@idTaskManagementProductionUnfinished", idTaskManagementProductionUnfinished));
        }
        #endregion

        #region Departments
        private const string SQL_GET_AllDepartments = "SET DATEFORMAT ymd SELECT * FROM Department WHERE deletedAt IS NULL AND (ISNULL(@idUsers, '') = '' OR EXISTS (SELECT 1 FROM UsersRoles ur WHERE ur.deletedAt IS NULL AND CONVERT(nvarchar(36), ur.idUsers) = @idUsers AND ur.idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d') OR idDepartment IN (SELECT ud.idDepartment FROM UsersDepartment ud WHERE CONVERT(nvarchar(36), ud.idUsers) = @idUsers)) ORDER BY name";
        /// <summary>
        /// A reduced column set for the mobile calls, sorted by name.
        /// </summary>
        private const string SQL_GET_AllDepartmentsToMobile = "SET DATEFORMAT ymd SELECT idDepartment, name, idFather, description, code, css FROM Department WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Only the name column of one live department.
        /// </summary>
        private const string SQL_GET_DepartmentName = "SET DATEFORMAT ymd SELECT name FROM Department WHERE deletedAt IS NULL AND idDepartment = @id";
        /// <summary>
        /// Every column of one live department.
        /// </summary>
        private const string SQL_GET_DepartmentsDetails = "SET DATEFORMAT ymd SELECT * FROM Department WHERE deletedAt IS NULL AND idDepartment = @idDepartment";
        /// <summary>
        /// Exact match on code.
        /// </summary>
        private const string SQL_GET_DepartmentByCode = "SET DATEFORMAT ymd SELECT * FROM Department WHERE deletedAt IS NULL AND code = @code";
        /// <summary>
        /// Only idDepartment, so GetValue can read it as text.
        /// </summary>
        private const string SQL_GET_DepartmentByName = "SET DATEFORMAT ymd SELECT idDepartment FROM Department WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// Same match as the previous query, returning whole rows.
        /// </summary>
        private const string SQL_GET_DepartmentDataTableByName = "SET DATEFORMAT ymd SELECT * FROM Department WHERE deletedAt IS NULL AND name = @name";
        private const string SQL_GET_DepartmentByNameAndFather = "SET DATEFORMAT ymd SELECT idDepartment FROM Department WHERE deletedAt IS NULL AND name = @name AND ISNULL(CONVERT(nvarchar(36), idFather), '') = ISNULL(@father, '')";
        /// <summary>
        /// An empty idFather becomes NULL through Param, which makes the department a top-level
        /// one.
        /// </summary>
        private const string SQL_INSERT_Department = "SET DATEFORMAT ymd INSERT INTO [Department] (idDepartment, idFather, name, description, code, css, createdAt) VALUES (@id, @idFather, @name, @description, @code, @css, @now)";
        /// <summary>
        /// Can move a department under a new father; no cycle check is made here.
        /// </summary>
        private const string SQL_UPDATE_Department = "SET DATEFORMAT ymd UPDATE [Department] SET idFather = @idFather, name = @name, description = @description, code = @code, css = @css, updatedAt = @now WHERE idDepartment = @idDepartment AND deletedAt IS NULL";
        /// <summary>
        /// Renames a live department only.
        /// </summary>
        private const string SQL_UPDATE_DepartmentName = "SET DATEFORMAT ymd UPDATE [Department] SET name = @name, updatedAt = @now WHERE idDepartment = @idDepartment AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete only: employees and user links keep pointing at the department until the
        /// unbound methods run.
        /// </summary>
        private const string SQL_DEL_Department = "SET DATEFORMAT ymd UPDATE [Department] SET deletedAt = @now WHERE idDepartment = @idDepartment AND deletedAt IS NULL";
        /// <summary>
        /// Counts live users linked to the department.
        /// </summary>
        private const string SQL_GET_hasuser = "SET DATEFORMAT ymd SELECT COUNT(*) FROM UsersDepartment ud INNER JOIN Users u ON u.idUsers = ud.idUsers WHERE u.deletedAt IS NULL AND ud.idDepartment = @idDepart";
        /// <summary>
        /// Counts live employees in the department.
        /// </summary>
        private const string SQL_GET_hasEmployees = "SET DATEFORMAT ymd SELECT COUNT(*) FROM Employees WHERE deletedAt IS NULL AND idDepartment = @idDepart";
        /// <summary>
        /// Clears the department of every employee that points at it, deleted employees included,
        /// and stamps updatedAt.
        /// </summary>
        private const string SQL_EXEC_unboundEmployeesDepart = "SET DATEFORMAT ymd UPDATE Employees SET idDepartment = NULL, updatedAt = @now WHERE idDepartment = @id";
        /// <summary>
        /// Removes the user links outright rather than stamping deletedAt.
        /// </summary>
        private const string SQL_EXEC_unboundUsersDepart = "SET DATEFORMAT ymd DELETE FROM UsersDepartment WHERE idDepartment = @id";

        /// <summary>
        /// An empty idUsers becomes NULL through Param, ISNULL turns it into '', and the query then
        /// lists every live department.
        /// </summary>
        public DataTable getAllDepartments(string idUsers)
        {
            return GetTable(SQL_GET_AllDepartments, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Every live department with the reduced column set, as a DataSet.
        /// </summary>
        public DataSet getAllDepartmentsToMobile()
        {
            return GetFromDBWithParameters(SQL_GET_AllDepartmentsToMobile);
        }

        /// <summary>
        /// The name, if any, is in the first table's first row.
        /// </summary>
        public DataSet GetDepartmentName(string id)
        {
            return GetFromDBWithParameters(SQL_GET_DepartmentName, Param("@id", id));
        }

        /// <summary>
        /// Full row of one live department, as a DataSet.
        /// </summary>
        public DataSet GetDepartmentsDetails(string idDepartment)
        {
            return GetFromDBWithParameters(SQL_GET_DepartmentsDetails, Param("@idDepartment", idDepartment));
        }

        /// <summary>
        /// Exact code match, as a DataSet.
        /// </summary>
        public DataSet getDepartmentByCode(string code)
        {
            return GetFromDBWithParameters(SQL_GET_DepartmentByCode, Param("@code", code));
        }

        /// <summary>
        /// GetValue reads the first column of the first row. With two live departments of the same
        /// name, whichever row the server returns first wins, since there is no ORDER BY.
        /// </summary>
        public string GetDepartmentByName(string name)
        {
            String value = GetValue(SQL_GET_DepartmentByName, Param("@name", name));
            // "" stands for no match or a failed query, and both turn into "-1".
            return value == "" ? "-1" : value;
        }

        /// <summary>
        /// Every live department with that exact name.
        /// </summary>
        public DataTable GetDepartmentDataTableByName(string name)
        {
            return GetTable(SQL_GET_DepartmentDataTableByName, Param("@name", name));
        }

        /// <summary>
        /// A null or empty father looks for a top-level department. Example: name "Sales" with
        /// father "" finds only a Sales row whose idFather is NULL, never one placed under another
        /// department.
        /// </summary>
        public string GetDepartmentByNameAndFather(string name, string father)
        {
            String value = GetValue(SQL_GET_DepartmentByNameAndFather, Param("@name", name), Param("@father", father));
            // No match and a failed query both come back as "-1".
            return value == "" ? "-1" : value;
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addDepartment(string idFather, string name, string description, string code, string css)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Department, Param("@id", id), Param("@idFather", idFather), Param("@name", name), Param("@description", description), Param("@code", code), Param("@css", css), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Rewrites father, name, description, code and css of a live department.
        /// </summary>
        public int changeDepartment(string idDepartment, string idFather, string name, string description, string code, string css)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Department, Param("@idDepartment", idDepartment), Param("@idFather", idFather), Param("@name", name), Param("@description", description), Param("@code", code), Param("@css", css), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Changes only the name.
        /// </summary>
        public int ChangeDepartmentName(string idDepartment, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_DepartmentName, Param("@idDepartment", idDepartment), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id; links are handled by unboundEmployeesDepart and unboundUsersDepart.
        /// </summary>
        public int delDepartment(string idDepartment)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Department, Param("@idDepartment", idDepartment), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// COUNT yields one row even with no match, so the text is a number such as "0" or "3", and
        /// "" only when the query fails.
        /// </summary>
        public string hasuser(string idDepart)
        {
            return GetValue(SQL_GET_hasuser, Param("@idDepart", idDepart));
        }

        /// <summary>
        /// Same shape as hasuser: a count as text, or "" on a query error.
        /// </summary>
        public string hasEmployees(string idDepart)
        {
            return GetValue(SQL_GET_hasEmployees, Param("@idDepart", idDepart));
        }

        /// <summary>
        /// Detaches every employee from the department; -1 only for a negative result.
        /// </summary>
        public int unboundEmployeesDepart(string id)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_unboundEmployeesDepart, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int unboundUsersDepart(string id)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_unboundUsersDepart, Param("@id", id)) < 0 ? -1 : 0;
        }
        #endregion

        #region Users
        /// <summary>
        /// Matches the login against either the directory name or the username, with no password
        /// test. enable defaults to 1 when the user has no employee row.
        /// </summary>
        private const string SQL_GET_Users_1 = "SET DATEFORMAT ymd SELECT u.*, ISNULL(e.enable, 1) AS enable FROM Users u LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE u.deletedAt IS NULL AND (u.usernameAD = @login OR u.username = @login)";
        /// <summary>
        /// Password test by equality with the stored hash; the same enable default applies.
        /// </summary>
        private const string SQL_GET_UsersLogin = "SET DATEFORMAT ymd SELECT u.*, ISNULL(e.enable, 1) AS enable FROM Users u LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE u.deletedAt IS NULL AND u.username = @login AND u.password = @password";
        /// <summary>
        /// Live user id by exact username.
        /// </summary>
        private const string SQL_GET_IdUser = "SET DATEFORMAT ymd SELECT idUsers FROM Users WHERE deletedAt IS NULL AND username = @username";
        /// <summary>
        /// The employee linked to one user.
        /// </summary>
        private const string SQL_GET_IdEmployee = "SET DATEFORMAT ymd SELECT idEmployees FROM Users WHERE deletedAt IS NULL AND idUsers = @idUsers";
        /// <summary>
        /// The live employee with that number.
        /// </summary>
        private const string SQL_GET_IdEmployeeByNumber = "SET DATEFORMAT ymd SELECT idEmployees FROM Employees WHERE deletedAt IS NULL AND number = @number";
        private const string SQL_GET_AllUsers = "SET DATEFORMAT ymd SELECT u.*, e.name AS employeeName, e.number FROM Users u LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE u.deletedAt IS NULL AND (ISNULL(@idUser, '') = '' OR CONVERT(nvarchar(36), u.idUsers) = @idUser) ORDER BY u.name";
        /// <summary>
        /// Active live users with their employee names, sorted by name.
        /// </summary>
        private const string SQL_GET_AllUsersEnable = "SET DATEFORMAT ymd SELECT u.*, e.name AS employeeName FROM Users u LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE u.deletedAt IS NULL AND u.active = 1 ORDER BY u.name";
        /// <summary>
        /// Adds the employee's department to the user row.
        /// </summary>
        private const string SQL_GET_UserData = "SET DATEFORMAT ymd SELECT u.*, e.name AS employeeName, e.number, e.idDepartment FROM Users u LEFT JOIN Employees e ON e.idEmployees = u.idEmployees WHERE u.deletedAt IS NULL AND u.idUsers = @idUser";
        /// <summary>
        /// The Id column repeats idUsers; Approved is 'True' only for users holding the role with
        /// the fixed id in the query.
        /// </summary>
        private const string SQL_GET_UsersAdminApprovalInvalid = "SET DATEFORMAT ymd SELECT u.*, u.idUsers AS Id, CASE WHEN EXISTS (SELECT 1 FROM UsersRoles ur WHERE ur.deletedAt IS NULL AND ur.idUsers = u.idUsers AND ur.idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d') THEN 'True' ELSE 'False' END AS Approved FROM Users u WHERE u.deletedAt IS NULL AND (u.adminApproval IS NULL OR u.adminApproval = -1)";
        /// <summary>
        /// The password placeholder receives the hash made in addUsers, never the plain text.
        /// </summary>
        private const string SQL_INSERT_Users = "SET DATEFORMAT ymd INSERT INTO [Users] (idUsers, name, email, username, password, active, phone, idEmployees, usernameAD, automaticApproval, changePasswordNextLogin, adminApproval, need2FA, allReasonsAvailable, allSectorsAvailable, allowCloseTasks, allScalesAvailable, showAllTasks, showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements, createdAt) VALUES (@id, @name, @email, @login, @password, @active, @phone, @idEmployee, @usernameAD, @automaticApproval, @changePasswordNextLogin, @adminApproval, @need2FA, @allReasonsAvailable, @allSectorsAvailable, @allowCloseTasks, @allScalesAvailable, @showAllTasks, @showAllSectorOnSectorsAddMovements, @notAppearOnSectorsAddMovements, @now)";
        /// <summary>
        /// The password is not among the updated columns.
        /// </summary>
        private const string SQL_UPDATE_Users = "SET DATEFORMAT ymd UPDATE [Users] SET name = @name, email = @email, username = @login, active = @active, phone = @phone, idEmployees = @idEmployee, usernameAD = @usernameAD, automaticApproval = @automaticApproval, changePasswordNextLogin = @changePasswordNextLogin, adminApproval = @adminApproval, need2FA = @need2FA, allReasonsAvailable = @allReasonsAvailable, allSectorsAvailable = @allSectorsAvailable, allowCloseTasks = @allowCloseTasks, allScalesAvailable = @allScalesAvailable, showAllTasks = @showAllTasks, showAllSectorOnSectorsAddMovements = @showAllSectorOnSectorsAddMovements, notAppearOnSectorsAddMovements = @notAppearOnSectorsAddMovements, updatedAt = @now WHERE idUsers = @idUser AND deletedAt IS NULL";
        /// <summary>
        /// Sets adminApproval alone.
        /// </summary>
        private const string SQL_UPDATE_UserAdminApproval = "SET DATEFORMAT ymd UPDATE [Users] SET adminApproval = @adminApproval, updatedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";
        /// <summary>
        /// Also clears changePasswordNextLogin; this statement has no deletedAt guard.
        /// </summary>
        private const string SQL_UPDATE_UsersPass = "SET DATEFORMAT ymd UPDATE [Users] SET password = @password, changePasswordNextLogin = 0, updatedAt = @now WHERE idUsers = @idUsers";
        /// <summary>
        /// Changes both the username and the directory name together.
        /// </summary>
        private const string SQL_UPDATE_UserLogin = "SET DATEFORMAT ymd UPDATE [Users] SET username = @username, usernameAD = @usernameAD, updatedAt = @now WHERE idUsers = @idUser AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Users = "SET DATEFORMAT ymd UPDATE [Users] SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";

        /// <summary>
        /// Looks a user up by either login name with no password check; the rows are in the
        /// DataSet's first table.
        /// </summary>
        public DataSet GetUsers(string login)
        {
            return GetFromDBWithParameters(SQL_GET_Users_1, Param("@login", login));
        }

        public DataSet GetUsers(string login, string password, bool passwordIsHash)
        {
            // Passwords are stored as MD5 hashes (Users.AddUsers); passwordIsHash says the caller
            // already sends the hash.
            String hash = passwordIsHash ? password : SharedUtils.GetMd5Hash(password);
            // Wrong credentials give an empty first table; the caller tells success by the row
            // count.
            return GetFromDBWithParameters(SQL_GET_UsersLogin, Param("@login", login), Param("@password", hash));
        }

        /// <summary>
        /// The id is in the first row of the DataSet's first table, if the username is live.
        /// </summary>
        public DataSet getIdUser(string username)
        {
            return GetFromDBWithParameters(SQL_GET_IdUser, Param("@username", username));
        }

        /// <summary>
        /// "" when the user has no employee, does not exist, or the query fails.
        /// </summary>
        public string getIdEmployee(string idUsers)
        {
            return GetValue(SQL_GET_IdEmployee, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// "" when no live employee has that number.
        /// </summary>
        public string getIdEmployeeByNumber(int number)
        {
            return GetValue(SQL_GET_IdEmployeeByNumber, Param("@number", number));
        }

        /// <summary>
        /// An empty idUser becomes NULL, which ISNULL in the query treats as every user.
        /// </summary>
        public DataTable GetAllUsers(string idUser)
        {
            return GetTable(SQL_GET_AllUsers, Param("@idUser", idUser));
        }

        /// <summary>
        /// Only users with active = 1.
        /// </summary>
        public DataTable GetAllUsersEnable()
        {
            return GetTable(SQL_GET_AllUsersEnable);
        }

        /// <summary>
        /// One live user with employee name, number and department.
        /// </summary>
        public DataTable GetUserData(string idUser)
        {
            return GetTable(SQL_GET_UserData, Param("@idUser", idUser));
        }

        public DataTable getUsersAdminApprovalInvalid()
        {
            // Users whose adminApproval is unset (-1 or NULL). The back office stores Approved for them (by
            // Id); as at the portal's login, an unset value means approval only for administrators.
            return GetTable(SQL_GET_UsersAdminApprovalInvalid);
        }

        /// <summary>
        /// The plain password is hashed here with SharedUtils.GetMd5Hash before binding, so the
        /// caller passes clear text. Returns the new id, or "-1" when the insert result is not
        /// above zero.
        /// </summary>
        public string addUsers(string name, string email, string login, string password, bool active, string phone, string idEmployee, string usernameAD, bool automaticApproval, bool changePasswordNextLogin, bool adminApproval, bool need2FA, bool allReasonsAvailable, bool allSectorsAvailable, bool allowCloseTasks, bool allScalesAvailable, bool showAllTasks, bool showAllSectorOnSectorsAddMovements, bool notAppearOnSectorsAddMovements)
        {
            String id = Guid.NewGuid().ToString();
            int result = ExecuteScalarWithParameters(SQL_INSERT_Users, Param("@id", id), Param("@name", name), Param("@email", email), Param("@login", login),
                Param("@password", SharedUtils.GetMd5Hash(password)), Param("@active", active), Param("@phone", phone), Param("@idEmployee", idEmployee),
                Param("@usernameAD", usernameAD), Param("@automaticApproval", automaticApproval), Param("@changePasswordNextLogin", changePasswordNextLogin),
                Param("@adminApproval", adminApproval), Param("@need2FA", need2FA), Param("@allReasonsAvailable", allReasonsAvailable),
                Param("@allSectorsAvailable", allSectorsAvailable), Param("@allowCloseTasks", allowCloseTasks), Param("@allScalesAvailable", allScalesAvailable),
                Param("@showAllTasks", showAllTasks), Param("@showAllSectorOnSectorsAddMovements", showAllSectorOnSectorsAddMovements),
                Param("@notAppearOnSectorsAddMovements", notAppearOnSectorsAddMovements), Param("@now", DateTime.Now));
            return result > 0 ? id : "-1";
        }

        /// <summary>
        /// Updates every field but the password, which only changeUsersPass writes.
        /// </summary>
        public int changeUsers(string name, string email, string login, bool active, string phone, string idEmployee, string idUser, string usernameAD, bool automaticApproval, bool changePasswordNextLogin, bool adminApproval, bool need2FA, bool allReasonsAvailable, bool allSectorsAvailable, bool allowCloseTasks, bool allScalesAvailable, bool showAllTasks, bool showAllSectorOnSectorsAddMovements, bool notAppearOnSectorsAddMovements)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Users, Param("@name", name), Param("@email", email), Param("@login", login), Param("@active", active), Param("@phone", phone), Param("@idEmployee", idEmployee), Param("@idUser", idUser), Param("@usernameAD", usernameAD), Param("@automaticApproval", automaticApproval), Param("@changePasswordNextLogin", changePasswordNextLogin), Param("@adminApproval", adminApproval), Param("@need2FA", need2FA), Param("@allReasonsAvailable", allReasonsAvailable), Param("@allSectorsAvailable", allSectorsAvailable), Param("@allowCloseTasks", allowCloseTasks), Param("@allScalesAvailable", allScalesAvailable), Param("@showAllTasks", showAllTasks), Param("@showAllSectorOnSectorsAddMovements", showAllSectorOnSectorsAddMovements), Param("@notAppearOnSectorsAddMovements", notAppearOnSectorsAddMovements), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// adminApproval is an int, so -1 can be written back, and getUsersAdminApprovalInvalid
        /// then lists the user again.
        /// </summary>
        public int changeUserAdminApproval(string idUsers, int adminApproval)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_UserAdminApproval, Param("@idUsers", idUsers), Param("@adminApproval", adminApproval), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Hashes the new password and returns the command result as it comes, without the -1/0
        /// mapping.
        /// </summary>
        public int changeUsersPass(string idUsers, string password)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_UsersPass, Param("@password", SharedUtils.GetMd5Hash(password)), Param("@now", DateTime.Now), Param("@idUsers", idUsers));
        }

        public int UpdateUserLogin(string idUser, string username, string usernameAD)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_UserLogin, Param("@idUser", idUser), Param("@username", username), Param("@usernameAD", usernameAD), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete only; roles, functions and other links of the user stay.
        /// </summary>
        public int delUsers(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Users, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Roles and functions
        /// <summary>
        /// Live roles sorted by name, with the extra columns Id, Claim and AdminView duplicating
        /// idRoles, description and timeRole.
        /// </summary>
        private const string SQL_GET_AllRoles = "SET DATEFORMAT ymd SELECT *, idRoles AS Id, description AS Claim, timeRole AS AdminView FROM Roles WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Exact match on name.
        /// </summary>
        private const string SQL_GET_RolesByName = "SET DATEFORMAT ymd SELECT * FROM Roles WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// Roles made here always get system = 0.
        /// </summary>
        private const string SQL_INSERT_Roles = "SET DATEFORMAT ymd INSERT INTO [Roles] (idRoles, name, description, timeRole, accessRole, onlyIsData, system, createdAt) VALUES (@id, @name, @description, @timeRole, @accessRole, @onlyIsData, 0, @now)";
        /// <summary>
        /// The system column is not changed by updates.
        /// </summary>
        private const string SQL_UPDATE_Roles = "SET DATEFORMAT ymd UPDATE [Roles] SET name = @name, description = @description, timeRole = @timeRole, accessRole = @accessRole, onlyIsData = @onlyIsData, updatedAt = @now WHERE idRoles = @idRoles AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Roles = "SET DATEFORMAT ymd UPDATE [Roles] SET deletedAt = @now WHERE idRoles = @idRoles AND deletedAt IS NULL";
        /// <summary>
        /// Live functions sorted by name.
        /// </summary>
        private const string SQL_GET_AllFunctions = "SET DATEFORMAT ymd SELECT * FROM Functions WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// A reduced column set for the mobile calls.
        /// </summary>
        private const string SQL_GET_AllFunctionsMobile = "SET DATEFORMAT ymd SELECT idFunctions, name, description FROM Functions WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Includes idFunctionsRoles so one link can be removed with delFunctionsRoles.
        /// </summary>
        private const string SQL_GET_RoleFunctions = "SET DATEFORMAT ymd SELECT fr.idFunctionsRoles, f.idFunctions, f.name, f.description FROM FunctionsRoles fr INNER JOIN Functions f ON f.idFunctions = fr.idFunctions WHERE fr.deletedAt IS NULL AND f.deletedAt IS NULL AND fr.idRoles = @idRole";
        /// <summary>
        /// The mobile variant leaves out the link id.
        /// </summary>
        private const string SQL_GET_RoleFunctionsMobile = "SET DATEFORMAT ymd SELECT f.idFunctions, f.name, f.description FROM FunctionsRoles fr INNER JOIN Functions f ON f.idFunctions = fr.idFunctions WHERE fr.deletedAt IS NULL AND f.deletedAt IS NULL AND fr.idRoles = @idRole";
        /// <summary>
        /// Links one function to one role.
        /// </summary>
        private const string SQL_INSERT_FunctionsRoles = "SET DATEFORMAT ymd INSERT INTO [FunctionsRoles] (idFunctionsRoles, idFunctions, idRoles, createdAt) VALUES (@id, @idFunction, @idRole, @now)";
        /// <summary>
        /// Removes a single link by its own id.
        /// </summary>
        private const string SQL_DEL_FunctionsRoles = "SET DATEFORMAT ymd UPDATE [FunctionsRoles] SET deletedAt = @now WHERE idFunctionsRoles = @idFunctionsRoles AND deletedAt IS NULL";
        /// <summary>
        /// Removes every link of one role at once.
        /// </summary>
        private const string SQL_EXEC_FunctionsRolesByRole = "SET DATEFORMAT ymd UPDATE FunctionsRoles SET deletedAt = @now WHERE idRoles = @idRoles AND deletedAt IS NULL";
        /// <summary>
        /// Live roles of a user, with the link id used by delUserRoles.
        /// </summary>
        private const string SQL_GET_UserRoles = "SET DATEFORMAT ymd SELECT r.idRoles, r.name, r.description, r.system, r.timeRole, r.accessRole, r.onlyIsData, ur.idUsersRoles FROM UsersRoles ur INNER JOIN Roles r ON r.idRoles = ur.idRoles WHERE ur.deletedAt IS NULL AND r.deletedAt IS NULL AND ur.idUsers = @idUser";
        /// <summary>
        /// Links one role to one user.
        /// </summary>
        private const string SQL_INSERT_UserRoles = "SET DATEFORMAT ymd INSERT INTO [UsersRoles] (idUsersRoles, idUsers, idRoles, createdAt) VALUES (@id, @idUser, @idRole, @now)";
        /// <summary>
        /// Removes a single user-role link.
        /// </summary>
        private const string SQL_DEL_UserRoles = "SET DATEFORMAT ymd UPDATE [UsersRoles] SET deletedAt = @now WHERE idUsersRoles = @idUserRoles AND deletedAt IS NULL";
        /// <summary>
        /// Removes every role of the user.
        /// </summary>
        private const string SQL_EXEC_AllUserRoles = "SET DATEFORMAT ymd UPDATE UsersRoles SET deletedAt = @now WHERE idUsers = @idUser AND deletedAt IS NULL";
        /// <summary>
        /// Live functions given directly to a user.
        /// </summary>
        private const string SQL_GET_UserFunctions = "SET DATEFORMAT ymd SELECT f.idFunctions, f.name, f.description FROM UsersFunctions uf INNER JOIN Functions f ON f.idFunctions = uf.idFunctions WHERE uf.deletedAt IS NULL AND f.deletedAt IS NULL AND uf.idUsers = @idUser";
        /// <summary>
        /// Links one function to one user.
        /// </summary>
        private const string SQL_INSERT_UserFunctions = "SET DATEFORMAT ymd INSERT INTO [UsersFunctions] (idUsersFunctions, idUsers, idFunctions, createdAt) VALUES (@id, @idUser, @idFunctions, @now)";
        /// <summary>
        /// Removes every direct function of the user.
        /// </summary>
        private const string SQL_EXEC_UserFunctions = "SET DATEFORMAT ymd UPDATE UsersFunctions SET deletedAt = @now WHERE idUsers = @idUser AND deletedAt IS NULL";

        public DataTable GetAllRoles()
        {
            // The back office reads the same rows as Id, Name, Claim and AdminView and writes them back
            // through changeRoles(Id, Name, Claim, AdminView, ...), that is idRoles, name, description and
            // timeRole.
            return GetTable(SQL_GET_AllRoles);
        }

        /// <summary>
        /// Exact match on name.
        /// </summary>
        public DataTable GetRolesByName(string name)
        {
            return GetTable(SQL_GET_RolesByName, Param("@name", name));
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addRoles(string name, string description, bool timeRole, bool accessRole, bool onlyIsData)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Roles, Param("@id", id), Param("@name", name), Param("@description", description), Param("@timeRole", timeRole), Param("@accessRole", accessRole), Param("@onlyIsData", onlyIsData), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// A deleted role is not updated.
        /// </summary>
        public int changeRoles(string idRoles, string name, string description, bool timeRole, bool accessRole, bool onlyIsData)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Roles, Param("@idRoles", idRoles), Param("@name", name), Param("@description", description), Param("@timeRole", timeRole), Param("@accessRole", accessRole), Param("@onlyIsData", onlyIsData), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; the role's function links and user links are left as they are.
        /// </summary>
        public int delRoles(string idRoles)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Roles, Param("@idRoles", idRoles), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllFunctions()
        {
            return GetTable(SQL_GET_AllFunctions);
        }

        /// <summary>
        /// Every live function with the reduced columns, as a DataSet.
        /// </summary>
        public DataSet GetAllFunctionsMobile()
        {
            return GetFromDBWithParameters(SQL_GET_AllFunctionsMobile);
        }

        /// <summary>
        /// An empty idRole becomes NULL and gives no rows.
        /// </summary>
        public DataTable getRoleFunctions(string idRole)
        {
            return GetTable(SQL_GET_RoleFunctions, Param("@idRole", idRole));
        }

        /// <summary>
        /// Same join as getRoleFunctions, without the link id.
        /// </summary>
        public DataSet getRoleFunctionsMobile(string idRole)
        {
            return GetFromDBWithParameters(SQL_GET_RoleFunctionsMobile, Param("@idRole", idRole));
        }

        /// <summary>
        /// Nothing checks for an existing link, so repeated calls add duplicates.
        /// </summary>
        public int addFunctionsRoles(string idFunction, string idRole)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_FunctionsRoles, Param("@id", id), Param("@idFunction", idFunction), Param("@idRole", idRole), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Takes the link id from getRoleFunctions, not a function id.
        /// </summary>
        public int delFunctionsRoles(string idFunctionsRoles)
        {
            return ExecuteScalarWithParameters(SQL_DEL_FunctionsRoles, Param("@idFunctionsRoles", idFunctionsRoles), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears a role's functions so a new set can be added.
        /// </summary>
        public int DeleteFunctionsRolesByRole(string idRoles)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_FunctionsRolesByRole, Param("@idRoles", idRoles), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Roles are in the DataSet's first table.
        /// </summary>
        public DataSet GetUserRoles(string idUser)
        {
            return GetFromDBWithParameters(SQL_GET_UserRoles, Param("@idUser", idUser));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int addUserRoles(string idUser, string idRole)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UserRoles, Param("@id", id), Param("@idUser", idUser), Param("@idRole", idRole), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Takes idUsersRoles, the link id, not a role id.
        /// </summary>
        public int delUserRoles(string idUserRoles)
        {
            return ExecuteScalarWithParameters(SQL_DEL_UserRoles, Param("@idUserRoles", idUserRoles), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Removes every role of the user.
        /// </summary>
        public int DelAllUserRoles(string idUser)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_AllUserRoles, Param("@idUser", idUser), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Direct functions of the user, as a DataSet.
        /// </summary>
        public DataSet GetUserFunctions(string idUser)
        {
            return GetFromDBWithParameters(SQL_GET_UserFunctions, Param("@idUser", idUser));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int AddUserFunctions(string idUser, string idFunctions)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UserFunctions, Param("@id", id), Param("@idUser", idUser), Param("@idFunctions", idFunctions), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Removes every direct function of the user.
        /// </summary>
        public int DelUserFunctions(string idUser)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UserFunctions, Param("@idUser", idUser), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Users departments, cost centers, devices, sectors and scales
        /// <summary>
        /// Links here are removed outright by delUsersDepartment, so only the department's
        /// deletedAt is tested.
        /// </summary>
        private const string SQL_GET_UserDepartments = "SET DATEFORMAT ymd SELECT d.idDepartment, d.name, d.idFather, d.description, ud.idUsersDepartment FROM UsersDepartment ud INNER JOIN Department d ON d.idDepartment = ud.idDepartment WHERE d.deletedAt IS NULL AND ud.idUsers = @idUsers";
        /// <summary>
        /// Links one user to one department.
        /// </summary>
        private const string SQL_INSERT_UsersDepartment = "SET DATEFORMAT ymd INSERT INTO [UsersDepartment] (idUsersDepartment, idUsers, idDepartment, createdAt) VALUES (@id, @idUser, @idDepartment, @now)";
        /// <summary>
        /// The single parameter is compared with both the link id and the user id, so one statement
        /// serves both cases.
        /// </summary>
        private const string SQL_EXEC_UsersDepartment = "SET DATEFORMAT ymd DELETE FROM UsersDepartment WHERE idUsersDepartment = @idUsersDepartment OR idUsers = @idUsersDepartment";
        /// <summary>
        /// Live cost centers of a user, with the link id.
        /// </summary>
        private const string SQL_GET_UsersCostCenter = "SET DATEFORMAT ymd SELECT cc.idCostCenter, cc.name, cc.code, ucc.idUsersCostCenter FROM UsersCostCenter ucc INNER JOIN CostCenter cc ON cc.idCostCenter = ucc.idCostCenter WHERE ucc.deletedAt IS NULL AND cc.deletedAt IS NULL AND ucc.idUsers = @idUsers";
        /// <summary>
        /// Links one cost center to one user.
        /// </summary>
        private const string SQL_INSERT_UsersCostCenter = "SET DATEFORMAT ymd INSERT INTO [UsersCostCenter] (idUsersCostCenter, idUsers, idCostCenter, createdAt) VALUES (@id, @idUser, @idCostCenter, @now)";
        /// <summary>
        /// Soft-deletes every cost center link of the user.
        /// </summary>
        private const string SQL_EXEC_UsersCostCenter = "SET DATEFORMAT ymd UPDATE UsersCostCenter SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";
        /// <summary>
        /// LEFT JOIN keeps a link to a missing device, with NULL name and ipAddress.
        /// </summary>
        private const string SQL_GET_UsersDevices = "SET DATEFORMAT ymd SELECT ud.idDevices, ud.idUsersDevices, d.name, d.ipAddress FROM UsersDevices ud LEFT JOIN Devices d ON d.idDevices = ud.idDevices WHERE ud.deletedAt IS NULL AND ud.idUsers = @idUsers";
        /// <summary>
        /// Links one device to one user.
        /// </summary>
        private const string SQL_INSERT_UsersDevices = "SET DATEFORMAT ymd INSERT INTO [UsersDevices] (idUsersDevices, idUsers, idDevices, createdAt) VALUES (@id, @idUser, @idDevices, @now)";
        /// <summary>
        /// Soft-deletes every device link of the user.
        /// </summary>
        private const string SQL_EXEC_UsersDevices = "SET DATEFORMAT ymd UPDATE UsersDevices SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";
        /// <summary>
        /// Live sectors of a user.
        /// </summary>
        private const string SQL_GET_UsersSectors = "SET DATEFORMAT ymd SELECT us.idSectors, us.idUsersSectors, s.name FROM UsersSectors us INNER JOIN Sectors s ON s.idSectors = us.idSectors WHERE us.deletedAt IS NULL AND s.deletedAt IS NULL AND us.idUsers = @idUsers";
        /// <summary>
        /// Links one sector to one user.
        /// </summary>
        private const string SQL_INSERT_UsersSectors = "SET DATEFORMAT ymd INSERT INTO [UsersSectors] (idUsersSectors, idUsers, idSectors, createdAt) VALUES (@id, @idUser, @idSectors, @now)";
        /// <summary>
        /// Soft-deletes every sector link of the user.
        /// </summary>
        private const string SQL_EXEC_UsersSectors = "SET DATEFORMAT ymd UPDATE UsersSectors SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";
        /// <summary>
        /// The scale key is id_ScalesServices, with the underscore.
        /// </summary>
        private const string SQL_GET_UsersScales = "SET DATEFORMAT ymd SELECT us.id_ScalesServices, us.idUsersScales, ss.name FROM UsersScales us INNER JOIN ScalesServices ss ON ss.id_ScalesServices = us.id_ScalesServices WHERE us.deletedAt IS NULL AND ss.deletedAt IS NULL AND us.idUsers = @idUsers";
        /// <summary>
        /// Links one scale to one user.
        /// </summary>
        private const string SQL_INSERT_UsersScales = "SET DATEFORMAT ymd INSERT INTO [UsersScales] (idUsersScales, idUsers, id_ScalesServices, createdAt) VALUES (@id, @idUser, @id_ScalesServices, @now)";
        /// <summary>
        /// Soft-deletes every scale link of the user.
        /// </summary>
        private const string SQL_EXEC_UsersScales = "SET DATEFORMAT ymd UPDATE UsersScales SET deletedAt = @now WHERE idUsers = @idUsers AND deletedAt IS NULL";

        /// <summary>
        /// The user's departments, in the DataSet's first table.
        /// </summary>
        public DataSet getUserDepartments(string idUsers)
        {
            return GetFromDBWithParameters(SQL_GET_UserDepartments, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int addUsersDepartment(string idUser, string idDepartment)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersDepartment, Param("@id", id), Param("@idUser", idUser), Param("@idDepartment", idDepartment), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// A link id removes that one link; a user id removes every department link of that user.
        /// The rows are deleted, not stamped.
        /// </summary>
        public int delUsersDepartment(string idUsersDepartment)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersDepartment, Param("@idUsersDepartment", idUsersDepartment)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Cost centers of a user, as a DataSet.
        /// </summary>
        public DataSet getUsersCostCenter(string idUsers)
        {
            return GetFromDBWithParameters(SQL_GET_UsersCostCenter, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int addUsersCostCenter(string idUser, string idCostCenter)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersCostCenter, Param("@id", id), Param("@idUser", idUser), Param("@idCostCenter", idCostCenter), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Takes a user id and clears all of that user's cost centers.
        /// </summary>
        public int deleteUsersCostCenter(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersCostCenter, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Devices of a user, as a DataSet.
        /// </summary>
        public DataSet getUsersDevices(string idUsers)
        {
            return GetFromDBWithParameters(SQL_GET_UsersDevices, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int addUsersDevices(string idUser, string idDevices)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersDevices, Param("@id", id), Param("@idUser", idUser), Param("@idDevices", idDevices), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all of the user's device links.
        /// </summary>
        public int deleteUsersDevices(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersDevices, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Sectors of a user, as a DataSet.
        /// </summary>
        public DataSet GetUsersSectors(string idUsers)
        {
            return GetFromDBWithParameters(SQL_GET_UsersSectors, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int AddUsersSectors(string idUser, string idSectors)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersSectors, Param("@id", id), Param("@idUser", idUser), Param("@idSectors", idSectors), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all of the user's sector links.
        /// </summary>
        public int DeleteUsersSectors(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersSectors, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Scales of a user, as a DataTable.
        /// </summary>
        public DataTable GetUsersScales(string idUsers)
        {
            return GetTable(SQL_GET_UsersScales, Param("@idUsers", idUsers));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int AddUsersScales(string idUser, string id_ScalesServices)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersScales, Param("@id", id), Param("@idUser", idUser), Param("@id_ScalesServices", id_ScalesServices), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all of the user's scale links.
        /// </summary>
        public int DeleteUsersScales(string idUsers)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_UsersScales, Param("@idUsers", idUsers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Users password and verification
        /// <summary>
        /// A new request starts with passwordChanged = 0.
        /// </summary>
        private const string SQL_INSERT_UsersPasswordRequestChange = "SET DATEFORMAT ymd INSERT INTO [UsersPasswordRequestChange] (idUsersPasswordRequestChange, idUsers, passwordChanged, createdAt) VALUES (@id, @idUsers, 0, @now)";
        /// <summary>
        /// Sets passwordChanged on one live request.
        /// </summary>
        private const string SQL_UPDATE_UsersPasswordRequestChange = "SET DATEFORMAT ymd UPDATE [UsersPasswordRequestChange] SET passwordChanged = @passwordChanged, updatedAt = @now WHERE idUsersPasswordRequestChange = @idUsersPasswordRequestChange AND deletedAt IS NULL";
        /// <summary>
        /// The request joined to the user's username and email.
        /// </summary>
        private const string SQL_GET_UsersPasswordRequestChange = "SET DATEFORMAT ymd SELECT pr.*, u.username, u.email FROM UsersPasswordRequestChange pr INNER JOIN Users u ON u.idUsers = pr.idUsers WHERE pr.deletedAt IS NULL AND pr.idUsersPasswordRequestChange = @idUsersPasswordRequestChange";
        /// <summary>
        /// Stores the code as given, with the time it was made in createdAt.
        /// </summary>
        private const string SQL_INSERT_CreateUsersVerificationCode = "SET DATEFORMAT ymd INSERT INTO [UsersVerificationCode] (idUsersVerificationCode, idUsers, code, createdAt) VALUES (@id, @idUsers, @code, @now)";

        /// <summary>
        /// Returns the new request id, which GetUsersPasswordRequestChange and
        /// UpdateUsersPasswordRequestChange take back, or "-1".
        /// </summary>
        public string AddUsersPasswordRequestChange(string idUsers)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_UsersPasswordRequestChange, Param("@id", id), Param("@idUsers", idUsers), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Marks the request by its own id, not by user.
        /// </summary>
        public int UpdateUsersPasswordRequestChange(string idUsersPasswordRequestChange, bool passwordChanged)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_UsersPasswordRequestChange, Param("@idUsersPasswordRequestChange", idUsersPasswordRequestChange), Param("@passwordChanged", passwordChanged), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Empty when the request is unknown or deleted.
        /// </summary>
        public DataTable GetUsersPasswordRequestChange(string idUsersPasswordRequestChange)
        {
            return GetTable(SQL_GET_UsersPasswordRequestChange, Param("@idUsersPasswordRequestChange", idUsersPasswordRequestChange));
        }

        /// <summary>
        /// Each call adds a row; earlier codes of the user are not removed here.
        /// </summary>
        public int CreateUsersVerificationCode(string idUsers, string code)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CreateUsersVerificationCode, Param("@id", id), Param("@idUsers", idUsers), Param("@code", code), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Statistics
        private const string SQL_GET_StatisticsFromDate = "SET DATEFORMAT ymd SELECT * FROM Statistics WHERE deletedAt IS NULL AND date >= CONVERT(date, @date) AND date < DATEADD(day, 1, CONVERT(date, @date)) ORDER BY date DESC";
        /// <summary>
        /// The counters are bound as text.
        /// </summary>
        private const string SQL_INSERT_Statistic = "SET DATEFORMAT ymd INSERT INTO [Statistics] (idStatistics, date, employeesIn, employeesLate, employeesLateOut, employeesOnBreak, employeesFault, employeesVacation, employeesAbsences, employeesExtraHours, connectedDevices, employeesOthers, createdAt) VALUES (@id, @date, @employeesIn, @employeesLate, @employeesLateOut, @employeesOnBreak, @employeesFault, @employeesVacation, @employeesAbsences, @employeesExtraHours, @connectedDevices, @employeesOthers, @now)";
        /// <summary>
        /// Rewrites the date and every counter of a live row.
        /// </summary>
        private const string SQL_UPDATE_Statistics = "SET DATEFORMAT ymd UPDATE [Statistics] SET date = @date, employeesIn = @employeesIn, employeesLate = @employeesLate, employeesLateOut = @employeesLateOut, employeesOnBreak = @employeesOnBreak, employeesFault = @employeesFault, employeesVacation = @employeesVacation, employeesAbsences = @employeesAbsences, employeesExtraHours = @employeesExtraHours, connectedDevices = @connectedDevices, employeesOthers = @employeesOthers, updatedAt = @now WHERE idStatistics = @idStatistics AND deletedAt IS NULL";

        /// <summary>
        /// Rows of one calendar day, in the DataSet's first table.
        /// </summary>
        public DataSet GetStatisticsFromDate(DateTime date)
        {
            return GetFromDBWithParameters(SQL_GET_StatisticsFromDate, Param("@date", date));
        }

        /// <summary>
        /// Counters arrive as strings; the result is 0 or -1.
        /// </summary>
        public int addStatistic(DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak, string employeesFault, string employeesVacation, string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Statistic, Param("@id", id), Param("@date", date), Param("@employeesIn", employeesIn), Param("@employeesLate", employeesLate), Param("@employeesLateOut", employeesLateOut), Param("@employeesOnBreak", employeesOnBreak), Param("@employeesFault", employeesFault), Param("@employeesVacation", employeesVacation), Param("@employeesAbsences", employeesAbsences), Param("@employeesExtraHours", employeesExtraHours), Param("@connectedDevices", connectedDevices), Param("@employeesOthers", employeesOthers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates one statistics row by id.
        /// </summary>
        public int changeStatistics(string idStatistics, DateTime date, string employeesIn, string employeesLate, string employeesLateOut, string employeesOnBreak, string employeesFault, string employeesVacation, string employeesAbsences, string employeesExtraHours, string connectedDevices, string employeesOthers)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Statistics, Param("@idStatistics", idStatistics), Param("@date", date), Param("@employeesIn", employeesIn), Param("@employeesLate", employeesLate), Param("@employeesLateOut", employeesLateOut), Param("@employeesOnBreak", employeesOnBreak), Param("@employeesFault", employeesFault), Param("@employeesVacation", employeesVacation), Param("@employeesAbsences", employeesAbsences), Param("@employeesExtraHours", employeesExtraHours), Param("@connectedDevices", connectedDevices), Param("@employeesOthers", employeesOthers), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region News
        /// <summary>
        /// Every live news item, newest start first, with the type name as newsTypeName.
        /// </summary>
        private const string SQL_GET_AllNews = "SET DATEFORMAT ymd SELECT n.*, nt.name AS newsTypeName FROM News n LEFT JOIN NewsType nt ON nt.idNewsType = n.idNewsType WHERE n.deletedAt IS NULL ORDER BY n.start DESC";
        private const string SQL_GET_NewsByDate = "SET DATEFORMAT ymd SELECT n.*, nt.name AS type FROM News n LEFT JOIN NewsType nt ON nt.idNewsType = n.idNewsType WHERE n.deletedAt IS NULL AND n.start <= @date AND n.stop >= @date ORDER BY n.start DESC";
        /// <summary>
        /// One live item by id.
        /// </summary>
        private const string SQL_GET_NewsDetails = "SET DATEFORMAT ymd SELECT * FROM News WHERE deletedAt IS NULL AND idNews = @idNews";
        /// <summary>
        /// Live news types sorted by name.
        /// </summary>
        private const string SQL_GET_NewsType = "SET DATEFORMAT ymd SELECT * FROM NewsType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// start and stop are bound as DateTime values.
        /// </summary>
        private const string SQL_INSERT_News = "SET DATEFORMAT ymd INSERT INTO [News] (idNews, name, description, idNewsType, start, stop, createdAt) VALUES (@id, @name, @description, @idNewsType, @start, @stop, @now)";
        /// <summary>
        /// Rewrites every field of a live item.
        /// </summary>
        private const string SQL_UPDATE_News = "SET DATEFORMAT ymd UPDATE [News] SET name = @name, description = @description, idNewsType = @idNewsType, start = @start, stop = @stop, updatedAt = @now WHERE idNews = @idNews AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_News = "SET DATEFORMAT ymd UPDATE [News] SET deletedAt = @now WHERE idNews = @idNews AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllNews()
        {
            return GetTable(SQL_GET_AllNews);
        }

        /// <summary>
        /// Both ends of the item's interval are inclusive.
        /// </summary>
        public DataTable getNewsByDate(DateTime date)
        {
            return GetTable(SQL_GET_NewsByDate, Param("@date", date));
        }

        /// <summary>
        /// An empty id gives no rows.
        /// </summary>
        public DataTable getNewsDetails(string idNews)
        {
            return GetTable(SQL_GET_NewsDetails, Param("@idNews", idNews));
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getNewsType()
        {
            return GetTable(SQL_GET_NewsType);
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addNews(string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_News, Param("@id", id), Param("@name", name), Param("@description", description), Param("@idNewsType", idNewsType), Param("@start", start), Param("@stop", stop), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// A deleted item is not changed.
        /// </summary>
        public int changeNews(string idNews, string name, string description, string idNewsType, DateTime start, DateTime stop)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_News, Param("@idNews", idNews), Param("@name", name), Param("@description", description), Param("@idNewsType", idNewsType), Param("@start", start), Param("@stop", stop), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteNews(string idNews)
        {
            return ExecuteScalarWithParameters(SQL_DEL_News, Param("@idNews", idNews), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Vacations configuration
        /// <summary>
        /// Sorted by firstYear.
        /// </summary>
        private const string SQL_GET_AllVacationsConfiguration = "SET DATEFORMAT ymd SELECT * FROM VacationsConfiguration WHERE deletedAt IS NULL ORDER BY firstYear";
        /// <summary>
        /// All values are ints.
        /// </summary>
        private const string SQL_INSERT_VacationsConfiguration = "SET DATEFORMAT ymd INSERT INTO [VacationsConfiguration] (idVacationsConfiguration, firstYear, lastYear, numberDaysToAdd, twoDayForEachMonthOfWork, oneDayForEachMonthOfWork, createdAt) VALUES (@id, @firstYear, @lastYear, @numberDaysToAdd, @twoDayForEachMonthOfWork, @oneDayForEachMonthOfWork, @now)";
        /// <summary>
        /// Rewrites every field of a live row.
        /// </summary>
        private const string SQL_UPDATE_VacationsConfiguration = "SET DATEFORMAT ymd UPDATE [VacationsConfiguration] SET firstYear = @firstYear, lastYear = @lastYear, numberDaysToAdd = @numberDaysToAdd, twoDayForEachMonthOfWork = @twoDayForEachMonthOfWork, oneDayForEachMonthOfWork = @oneDayForEachMonthOfWork, updatedAt = @now WHERE idVacationsConfiguration = @idVacationsConfiguration AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_VacationsConfiguration = "SET DATEFORMAT ymd UPDATE [VacationsConfiguration] SET deletedAt = @now WHERE idVacationsConfiguration = @idVacationsConfiguration AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllVacationsConfiguration()
        {
            return GetTable(SQL_GET_AllVacationsConfiguration);
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int addVacationsConfiguration(int firstYear, int lastYear, int numberDaysToAdd, int twoDayForEachMonthOfWork, int oneDayForEachMonthOfWork)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_VacationsConfiguration, Param("@id", id), Param("@firstYear", firstYear), Param("@lastYear", lastYear), Param("@numberDaysToAdd", numberDaysToAdd), Param("@twoDayForEachMonthOfWork", twoDayForEachMonthOfWork), Param("@oneDayForEachMonthOfWork", oneDayForEachMonthOfWork), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates one live row by id.
        /// </summary>
        public int changeVacationsConfiguration(string idVacationsConfiguration, int firstYear, int lastYear, int numberDaysToAdd, int twoDayForEachMonthOfWork, int oneDayForEachMonthOfWork)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_VacationsConfiguration, Param("@idVacationsConfiguration", idVacationsConfiguration), Param("@firstYear", firstYear), Param("@lastYear", lastYear), Param("@numberDaysToAdd", numberDaysToAdd), Param("@twoDayForEachMonthOfWork", twoDayForEachMonthOfWork), Param("@oneDayForEachMonthOfWork", oneDayForEachMonthOfWork), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteVacationsConfiguration(string idVacationsConfiguration)
        {
            return ExecuteScalarWithParameters(SQL_DEL_VacationsConfiguration, Param("@idVacationsConfiguration", idVacationsConfiguration), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Documents types, material requests and hour bank reasons
        /// <summary>
        /// No ORDER BY here: GetAllDocumentsType may append an id filter first.
        /// </summary>
        private const string SQL_GET_AllDocumentsType = "SET DATEFORMAT ymd SELECT * FROM DocumentsType WHERE deletedAt IS NULL";
        /// <summary>
        /// The key column is plain id.
        /// </summary>
        private const string SQL_GET_DocumentsType = "SET DATEFORMAT ymd SELECT * FROM DocumentsType WHERE deletedAt IS NULL AND id = @id";
        /// <summary>
        /// Name-only insert.
        /// </summary>
        private const string SQL_INSERT_DocumentsType = "SET DATEFORMAT ymd INSERT INTO [DocumentsType] (id, name, createdAt) VALUES (@id, @name, @now)";
        /// <summary>
        /// Renames a live type.
        /// </summary>
        private const string SQL_UPDATE_DocumentsType = "SET DATEFORMAT ymd UPDATE [DocumentsType] SET name = @name, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_DocumentsType = "SET DATEFORMAT ymd UPDATE [DocumentsType] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// No ORDER BY here: the method appends its filters first.
        /// </summary>
        private const string SQL_GET_AllMaterialRequestOptions = "SET DATEFORMAT ymd SELECT * FROM MaterialRequestOptions WHERE deletedAt IS NULL";
        /// <summary>
        /// One live option by id.
        /// </summary>
        private const string SQL_GET_MaterialRequestOptions = "SET DATEFORMAT ymd SELECT * FROM MaterialRequestOptions WHERE deletedAt IS NULL AND id = @id";
        /// <summary>
        /// enable is stored with the option.
        /// </summary>
        private const string SQL_INSERT_MaterialRequestOptions = "SET DATEFORMAT ymd INSERT INTO [MaterialRequestOptions] (id, name, enable, createdAt) VALUES (@id, @name, @enable, @now)";
        /// <summary>
        /// Rewrites name and enable.
        /// </summary>
        private const string SQL_UPDATE_MaterialRequestOptions = "SET DATEFORMAT ymd UPDATE [MaterialRequestOptions] SET name = @name, enable = @enable, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_MaterialRequestOptions = "SET DATEFORMAT ymd UPDATE [MaterialRequestOptions] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// status is an int and files is text.
        /// </summary>
        private const string SQL_INSERT_MaterialRequest = "SET DATEFORMAT ymd INSERT INTO [MaterialRequest] (idMaterialRequest, idEmployees, description, status, files, idMaterialRequestOptions, size, quantity, createdAt) VALUES (@id, @idEmployees, @description, @status, @files, @idMaterialRequestOptions, @size, @quantity, @now)";
        /// <summary>
        /// Rewrites every field of a live request.
        /// </summary>
        private const string SQL_UPDATE_MaterialRequest = "SET DATEFORMAT ymd UPDATE [MaterialRequest] SET idEmployees = @idEmployees, description = @description, status = @status, files = @files, idMaterialRequestOptions = @idMaterialRequestOptions, size = @size, quantity = @quantity, updatedAt = @now WHERE idMaterialRequest = @idMaterialRequest AND deletedAt IS NULL";
        /// <summary>
        /// Changes only the status.
        /// </summary>
        private const string SQL_UPDATE_MaterialRequestStatus = "SET DATEFORMAT ymd UPDATE [MaterialRequest] SET status = @status, updatedAt = @now WHERE idMaterialRequest = @idMaterialRequest AND deletedAt IS NULL";
        private const string SQL_GET_MaterialRequest = "SET DATEFORMAT ymd SELECT mr.*, e.name AS employeeName, e.number, mro.name AS optionName FROM MaterialRequest mr LEFT JOIN Employees e ON e.idEmployees = mr.idEmployees LEFT JOIN MaterialRequestOptions mro ON mro.id = mr.idMaterialRequestOptions WHERE mr.deletedAt IS NULL AND (ISNULL(@idMaterialRequest, '') = '' OR CONVERT(nvarchar(36), mr.idMaterialRequest) = @idMaterialRequest) ORDER BY mr.createdAt DESC";
        /// <summary>
        /// Same join with no id test at all.
        /// </summary>
        private const string SQL_GET_MaterialRequestAll = "SET DATEFORMAT ymd SELECT mr.*, e.name AS employeeName, e.number, mro.name AS optionName FROM MaterialRequest mr LEFT JOIN Employees e ON e.idEmployees = mr.idEmployees LEFT JOIN MaterialRequestOptions mro ON mro.id = mr.idMaterialRequestOptions WHERE mr.deletedAt IS NULL ORDER BY mr.createdAt DESC";
        /// <summary>
        /// {0} is filled with InList placeholders; both createdAt bounds are inclusive.
        /// </summary>
        private const string SQL_GET_MaterialRequestByEmployees = "SET DATEFORMAT ymd SELECT mr.*, e.name, e.number, mro.name AS optionName FROM MaterialRequest mr LEFT JOIN Employees e ON e.idEmployees = mr.idEmployees LEFT JOIN MaterialRequestOptions mro ON mro.id = mr.idMaterialRequestOptions WHERE mr.deletedAt IS NULL AND mr.idEmployees IN ({0}) AND mr.createdAt >= @startDate AND mr.createdAt <= @endDate";
        /// <summary>
        /// fileBytes holds the file's raw bytes.
        /// </summary>
        private const string SQL_INSERT_MaterialRequestFiles = "SET DATEFORMAT ymd INSERT INTO [MaterialRequestFiles] (idMaterialRequestFiles, fileName, fileBytes, idMaterialRequest, createdAt) VALUES (@id, @fileName, @fileBytes, @idMaterialRequest, @now)";
        /// <summary>
        /// Soft-deletes the files of every request belonging to one employee.
        /// </summary>
        private const string SQL_EXEC_MaterialRequestFiles = "SET DATEFORMAT ymd UPDATE MaterialRequestFiles SET deletedAt = @now WHERE deletedAt IS NULL AND idMaterialRequest IN (SELECT idMaterialRequest FROM MaterialRequest WHERE idEmployees = @idEmployee)";
        /// <summary>
        /// Live files of one request.
        /// </summary>
        private const string SQL_GET_MaterialRequestFiles = "SET DATEFORMAT ymd SELECT * FROM MaterialRequestFiles WHERE deletedAt IS NULL AND idMaterialRequest = @idMaterialRequest";
        /// <summary>
        /// One message of one request.
        /// </summary>
        private const string SQL_INSERT_MaterialRequestMessages = "SET DATEFORMAT ymd INSERT INTO [MaterialRequestMessages] (idMaterialRequestMessages, idMaterialRequest, idEmployees, message, createdAt) VALUES (@id, @idMaterialRequest, @idEmployees, @message, @now)";
        /// <summary>
        /// Messages oldest first, with the employee's name.
        /// </summary>
        private const string SQL_GET_MaterialRequestMessages = "SET DATEFORMAT ymd SELECT mrm.*, e.name AS employeeName FROM MaterialRequestMessages mrm LEFT JOIN Employees e ON e.idEmployees = mrm.idEmployees WHERE mrm.deletedAt IS NULL AND mrm.idMaterialRequest = @idMaterialRequest ORDER BY mrm.createdAt";
        /// <summary>
        /// Every live configuration row.
        /// </summary>
        private const string SQL_GET_AllHoursPackageReasonsConfigurations = "SET DATEFORMAT ymd SELECT * FROM HoursPackageReasonsConfigurations WHERE deletedAt IS NULL";
        private const string SQL_INSERT_HoursPackageReasonsConfigurations = "SET DATEFORMAT ymd INSERT INTO [HoursPackageReasonsConfigurations] (id, idReasons, numberMinutes, createdAt) VALUES (@id, @name, @numberMinutes, @now)";
        /// <summary>
        /// Changes only numberMinutes.
        /// </summary>
        private const string SQL_UPDATE_HoursPackageReasonsConfigurations = "SET DATEFORMAT ymd UPDATE [HoursPackageReasonsConfigurations] SET numberMinutes = @numberMinutes, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_HoursPackageReasonsConfigurations = "SET DATEFORMAT ymd UPDATE [HoursPackageReasonsConfigurations] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";

        public DataTable GetAllDocumentsType(string listIdDocumentsType)
        {
            var parameters = new List<SqlParameter>();
            String sql = SQL_GET_AllDocumentsType;
            if (!string.IsNullOrEmpty(listIdDocumentsType))
            {
                sql += string.Format(" AND id IN ({0})", InList("@id", listIdDocumentsType, parameters));
            }
            return GetTable(sql + " ORDER BY name", parameters.ToArray());
        }

        /// <summary>
        /// An empty id becomes NULL and gives no rows.
        /// </summary>
        public DataTable GetDocumentsType(string id)
        {
            return GetTable(SQL_GET_DocumentsType, Param("@id", id));
        }

        /// <summary>
        /// Name-only insert returning 0 or -1.
        /// </summary>
        public int AddDocumentsType(string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_DocumentsType, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Renames a live type.
        /// </summary>
        public int UpdateDocumentsType(string id, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_DocumentsType, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteDocumentsType(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_DocumentsType, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetAllMaterialRequestOptions(string listIdMaterialRequestOptions, bool all)
        {
            // all also lists the disabled options.
            var parameters = new List<SqlParameter>();
            String sql = SQL_GET_AllMaterialRequestOptions;
            // Example: "'a', 'b'" adds AND id IN (@id0, @id1); a list holding only blanks adds IN
            // (NULL), which matches nothing.
            if (!string.IsNullOrEmpty(listIdMaterialRequestOptions))
            {
                sql += string.Format(" AND id IN ({0})", InList("@id", listIdMaterialRequestOptions, parameters));
            }
            // Without all, only enabled options remain; the filter is added after the id filter
            // and before ORDER BY.
            if (!all)
            {
                sql += " AND enable = 1";
            }
            return GetTable(sql + " ORDER BY name", parameters.ToArray());
        }

        /// <summary>
        /// One live option by id.
        /// </summary>
        public DataTable GetMaterialRequestOptions(string id)
        {
            return GetTable(SQL_GET_MaterialRequestOptions, Param("@id", id));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddMaterialRequestOptions(string name, bool enable)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MaterialRequestOptions, Param("@id", id), Param("@name", name), Param("@enable", enable), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Updates name and enable of a live option.
        /// </summary>
        public int UpdateMaterialRequestOptions(string id, string name, bool enable)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_MaterialRequestOptions, Param("@id", id), Param("@name", name), Param("@enable", enable), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteMaterialRequestOptions(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_MaterialRequestOptions, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string AddMaterialRequest(string idEmployees, string description, int status, string files, string idMaterialRequestOptions, string size, string quantity)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MaterialRequest, Param("@id", id), Param("@idEmployees", idEmployees), Param("@description", description), Param("@status", status), Param("@files", files), Param("@idMaterialRequestOptions", idMaterialRequestOptions), Param("@size", size), Param("@quantity", quantity), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Rewrites every field of a live request.
        /// </summary>
        public int UpdateMaterialRequest(string idMaterialRequest, string idEmployees, string description, int status, string files, string idMaterialRequestOptions, string size, string quantity)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_MaterialRequest, Param("@idMaterialRequest", idMaterialRequest), Param("@idEmployees", idEmployees), Param("@description", description), Param("@status", status), Param("@files", files), Param("@idMaterialRequestOptions", idMaterialRequestOptions), Param("@size", size), Param("@quantity", quantity), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Changes only the status of a live request.
        /// </summary>
        public int UpdateMaterialRequestStatus(string idMaterialRequest, int status)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_MaterialRequestStatus, Param("@idMaterialRequest", idMaterialRequest), Param("@status", status), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id becomes NULL through Param, and ISNULL then lists every live request.
        /// </summary>
        public DataTable GetMaterialRequest(string idMaterialRequest)
        {
            return GetTable(SQL_GET_MaterialRequest, Param("@idMaterialRequest", idMaterialRequest));
        }

        /// <summary>
        /// Every live request, newest first.
        /// </summary>
        public DataTable GetMaterialRequestAll()
        {
            return GetTable(SQL_GET_MaterialRequestAll);
        }

        public DataTable GetMaterialRequestByEmployees(string listEmployees, DateTime startDate, DateTime endDate, int option)
        {
            // option is a status (0 open, 1 in progress, 2 done, -1 cancelled, 3 waiting for
            // approval); any other value lists every status.
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            // An empty employee list gives IN (NULL) and no rows.
            String sql = string.Format(SQL_GET_MaterialRequestByEmployees, InList("@idEmployees", listEmployees, parameters));
            // -1 to 3 inclusive adds a status test; any other option leaves every status in.
            if (option >= -1 && option <= 3)
            {
                sql += " AND mr.status = @status";
                parameters.Add(Param("@status", option));
            }
            // Newest first.
            return GetTable(sql + " ORDER BY mr.createdAt DESC", parameters.ToArray());
        }

        /// <summary>
        /// fileBytes is bound as a byte array; the result is 0 or -1.
        /// </summary>
        public int AddMaterialRequestFiles(string fileName, byte[] fileBytes, string idMaterialRequest)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MaterialRequestFiles, Param("@id", id), Param("@fileName", fileName), Param("@fileBytes", fileBytes), Param("@idMaterialRequest", idMaterialRequest), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Takes an employee id, not a request id.
        /// </summary>
        public int DeleteMaterialRequestFiles(string idEmployee)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_MaterialRequestFiles, Param("@idEmployee", idEmployee), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Live files of one request.
        /// </summary>
        public DataTable GetMaterialRequestFiles(string idMaterialRequest)
        {
            return GetTable(SQL_GET_MaterialRequestFiles, Param("@idMaterialRequest", idMaterialRequest));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddMaterialRequestMessages(string idMaterialRequest, string idEmployees, string message)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_MaterialRequestMessages, Param("@id", id), Param("@idMaterialRequest", idMaterialRequest), Param("@idEmployees", idEmployees), Param("@message", message), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Oldest first, as a conversation reads.
        /// </summary>
        public DataTable GetMaterialRequestMessages(string idMaterialRequest)
        {
            return GetTable(SQL_GET_MaterialRequestMessages, Param("@idMaterialRequest", idMaterialRequest));
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllHoursPackageReasonsConfigurations()
        {
            return GetTable(SQL_GET_AllHoursPackageReasonsConfigurations);
        }

        /// <summary>
        /// numberMinutes is an int; the result is 0 or -1.
        /// </summary>
        public int AddHoursPackageReasonsConfigurations(string name, int numberMinutes)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_HoursPackageReasonsConfigurations, Param("@id", id), Param("@name", name), Param("@numberMinutes", numberMinutes), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Changes numberMinutes of one live row.
        /// </summary>
        public int UpdateHoursPackageReasonsConfigurations(string id, int numberMinutes)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_HoursPackageReasonsConfigurations, Param("@id", id), Param("@numberMinutes", numberMinutes), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteHoursPackageReasonsConfigurations(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_HoursPackageReasonsConfigurations, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region School schedules and scheduling tasks
        /// <summary>
        /// Live school schedules sorted by name.
        /// </summary>
        private const string SQL_GET_AllSchoolSchedules = "SET DATEFORMAT ymd SELECT * FROM SchoolSchedules WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// One live schedule by id.
        /// </summary>
        private const string SQL_GET_SchoolSchedulesById = "SET DATEFORMAT ymd SELECT * FROM SchoolSchedules WHERE deletedAt IS NULL AND idSchoolSchedules = @idSchoolSchedules";
        /// <summary>
        /// startTime and endTime are bound as DateTime values.
        /// </summary>
        private const string SQL_INSERT_SchoolSchedules = "SET DATEFORMAT ymd INSERT INTO [SchoolSchedules] (idSchoolSchedules, idCostCenter, number, name, courseNumber, academicGroup, matter, startTime, endTime, classSection, model, course, createdAt) VALUES (@id, @idCostCenter, @number, @name, @courseNumber, @academicGroup, @matter, @startTime, @endTime, @classSection, @model, @course, @now)";
        /// <summary>
        /// Rewrites every field of a live schedule.
        /// </summary>
        private const string SQL_UPDATE_SchoolSchedules = "SET DATEFORMAT ymd UPDATE [SchoolSchedules] SET idCostCenter = @idCostCenter, number = @number, name = @name, courseNumber = @courseNumber, academicGroup = @academicGroup, matter = @matter, startTime = @startTime, endTime = @endTime, classSection = @classSection, model = @model, course = @course, updatedAt = @now WHERE idSchoolSchedules = @idSchoolSchedules AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_SchoolSchedules = "SET DATEFORMAT ymd UPDATE [SchoolSchedules] SET deletedAt = @now WHERE idSchoolSchedules = @idSchoolSchedules AND deletedAt IS NULL";
        /// <summary>
        /// Scales with employee name and number, oldest start first.
        /// </summary>
        private const string SQL_GET_AllSchoolSchedulesScales = "SET DATEFORMAT ymd SELECT sss.*, e.name AS employeeName, e.number FROM SchoolSchedulesScales sss LEFT JOIN Employees e ON e.idEmployees = sss.idEmployees WHERE sss.deletedAt IS NULL ORDER BY sss.startDate";
        private const string SQL_GET_SchoolSchedulesScalesByEmployeeAndDate = "SET DATEFORMAT ymd SELECT * FROM SchoolSchedulesScales WHERE deletedAt IS NULL AND idEmployees = @idEmployees AND startDate <= @date AND endDate >= CONVERT(date, @date) ORDER BY startDate DESC";
        /// <summary>
        /// The usual overlap test: a scale from day 1 to day 10 overlaps a request for days 8 to 20
        /// because 1 &lt;= 20 and 10 &gt;= 8.
        /// </summary>
        private const string SQL_GET_SchoolSchedulesScalesByListEmployeeAndPeriod = "SET DATEFORMAT ymd SELECT * FROM SchoolSchedulesScales WHERE deletedAt IS NULL AND idEmployees IN ({0}) AND startDate <= @endDate AND endDate >= @startDate";
        /// <summary>
        /// One schedule id per weekday, stored as text.
        /// </summary>
        private const string SQL_INSERT_SchoolSchedulesScales = "SET DATEFORMAT ymd INSERT INTO [SchoolSchedulesScales] (idSchoolSchedulesScales, idEmployees, startDate, endDate, mondaySchoolSchedules, tuesdaySchoolSchedules, wednesdaySchoolSchedules, thursdaySchoolSchedules, fridaySchoolSchedules, saturdaySchoolSchedules, sundaySchoolSchedules, createdAt) VALUES (@id, @idEmployees, @startDate, @endDate, @mondaySchoolSchedules, @tuesdaySchoolSchedules, @wednesdaySchoolSchedules, @thursdaySchoolSchedules, @fridaySchoolSchedules, @saturdaySchoolSchedules, @sundaySchoolSchedules, @now)";
        /// <summary>
        /// Writes only updatedAt.
        /// </summary>
        private const string SQL_UPDATE_SchoolSchedulesScales = "SET DATEFORMAT ymd UPDATE [SchoolSchedulesScales] SET updatedAt = @now WHERE idSchoolSchedulesScales = @idSchoolSchedulesScales AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_SchoolSchedulesScales = "SET DATEFORMAT ymd UPDATE [SchoolSchedulesScales] SET deletedAt = @now WHERE idSchoolSchedulesScales = @idSchoolSchedulesScales AND deletedAt IS NULL";
        /// <summary>
        /// Tasks with the device's name, oldest start first.
        /// </summary>
        private const string SQL_GET_AllSchedulingTasks = "SET DATEFORMAT ymd SELECT st.*, d.name AS deviceName FROM SchedulingTasks st LEFT JOIN Devices d ON d.idDevices = st.idDevices WHERE st.deletedAt IS NULL ORDER BY st.startDate";
        private const string SQL_GET_AllSchedulingTasksByDate = "SET DATEFORMAT ymd SELECT * FROM SchedulingTasks WHERE deletedAt IS NULL AND startDate <= @date AND endDate >= @date";
        /// <summary>
        /// One value per weekday, stored as text.
        /// </summary>
        private const string SQL_INSERT_SchedulingTasks = "SET DATEFORMAT ymd INSERT INTO [SchedulingTasks] (idSchedulingTasks, idDevices, startDate, endDate, mondayTasks, tuesdayTasks, wednesdayTasks, thursdayTasks, fridayTasks, saturdayTasks, sundayTasks, createdAt) VALUES (@id, @idDevices, @startDate, @endDate, @mondayTasks, @tuesdayTasks, @wednesdayTasks, @thursdayTasks, @fridayTasks, @saturdayTasks, @sundayTasks, @now)";
        /// <summary>
        /// Writes only updatedAt.
        /// </summary>
        private const string SQL_UPDATE_SchedulingTasks = "SET DATEFORMAT ymd UPDATE [SchedulingTasks] SET updatedAt = @now WHERE idSchedulingTasks = @idSchedulingTasks AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_SchedulingTasks = "SET DATEFORMAT ymd UPDATE [SchedulingTasks] SET deletedAt = @now WHERE idSchedulingTasks = @idSchedulingTasks AND deletedAt IS NULL";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllSchoolSchedules()
        {
            return GetTable(SQL_GET_AllSchoolSchedules);
        }

        /// <summary>
        /// An empty id gives no rows.
        /// </summary>
        public DataTable GetSchoolSchedulesById(string idSchoolSchedules)
        {
            return GetTable(SQL_GET_SchoolSchedulesById, Param("@idSchoolSchedules", idSchoolSchedules));
        }

        /// <summary>
        /// Returns the new id, or "-1" when the insert result is not above zero.
        /// </summary>
        public string addSchoolSchedules(string idCostCenter, string number, string name, string courseNumber, string academicGroup, string matter, DateTime startTime, DateTime endTime, string classSection, string model, string course)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SchoolSchedules, Param("@id", id), Param("@idCostCenter", idCostCenter), Param("@number", number), Param("@name", name), Param("@courseNumber", courseNumber), Param("@academicGroup", academicGroup), Param("@matter", matter), Param("@startTime", startTime), Param("@endTime", endTime), Param("@classSection", classSection), Param("@model", model), Param("@course", course), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Updates every field of a live schedule.
        /// </summary>
        public int changeSchoolSchedules(string idSchoolSchedules, string idCostCenter, string number, string name, string courseNumber, string academicGroup, string matter, DateTime startTime, DateTime endTime, string classSection, string model, string course)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_SchoolSchedules, Param("@idSchoolSchedules", idSchoolSchedules), Param("@idCostCenter", idCostCenter), Param("@number", number), Param("@name", name), Param("@courseNumber", courseNumber), Param("@academicGroup", academicGroup), Param("@matter", matter), Param("@startTime", startTime), Param("@endTime", endTime), Param("@classSection", classSection), Param("@model", model), Param("@course", course), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteSchoolSchedules(string idSchoolSchedules)
        {
            return ExecuteScalarWithParameters(SQL_DEL_SchoolSchedules, Param("@idSchoolSchedules", idSchoolSchedules), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllSchoolSchedulesScales()
        {
            return GetTable(SQL_GET_AllSchoolSchedulesScales);
        }

        /// <summary>
        /// Several scales can match one day; the newest start comes first.
        /// </summary>
        public DataTable GetSchoolSchedulesScalesByEmployeeAndDate(string idEmployees, DateTime date)
        {
            return GetTable(SQL_GET_SchoolSchedulesScalesByEmployeeAndDate, Param("@idEmployees", idEmployees), Param("@date", date));
        }

        public DataTable GetSchoolSchedulesScalesByListEmployeeAndPeriod(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            // An empty employee list gives IN (NULL) and no rows.
            String sql = string.Format(SQL_GET_SchoolSchedulesScalesByListEmployeeAndPeriod, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }

        /// <summary>
        /// Returns the new id, or "-1".
        /// </summary>
        public string addSchoolSchedulesScales(string idEmployees, DateTime startDate, DateTime endDate, string mondaySchoolSchedules, string tuesdaySchoolSchedules, string wednesdaySchoolSchedules, string thursdaySchoolSchedules, string fridaySchoolSchedules, string saturdaySchoolSchedules, string sundaySchoolSchedules)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SchoolSchedulesScales, Param("@id", id), Param("@idEmployees", idEmployees), Param("@startDate", startDate), Param("@endDate", endDate), Param("@mondaySchoolSchedules", mondaySchoolSchedules), Param("@tuesdaySchoolSchedules", tuesdaySchoolSchedules), Param("@wednesdaySchoolSchedules", wednesdaySchoolSchedules), Param("@thursdaySchoolSchedules", thursdaySchoolSchedules), Param("@fridaySchoolSchedules", fridaySchoolSchedules), Param("@saturdaySchoolSchedules", saturdaySchoolSchedules), Param("@sundaySchoolSchedules", sundaySchoolSchedules), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Only updatedAt changes; no other column is written.
        /// </summary>
        public int changeSchoolSchedulesScales(string idSchoolSchedulesScales)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_SchoolSchedulesScales, Param("@idSchoolSchedulesScales", idSchoolSchedulesScales), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteSchoolSchedulesScales(string idSchoolSchedulesScales)
        {
            return ExecuteScalarWithParameters(SQL_DEL_SchoolSchedulesScales, Param("@idSchoolSchedulesScales", idSchoolSchedulesScales), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllSchedulingTasks()
        {
            return GetTable(SQL_GET_AllSchedulingTasks);
        }

        /// <summary>
        /// Both ends of each task's period are inclusive.
        /// </summary>
        public DataTable GetAllSchedulingTasksByDate(DateTime date)
        {
            return GetTable(SQL_GET_AllSchedulingTasksByDate, Param("@date", date));
        }

        /// <summary>
        /// Returns 0 or -1, not the id.
        /// </summary>
        public int addSchedulingTasks(string idDevices, DateTime startDate, DateTime endDate, string mondayTasks, string tuesdayTasks, string wednesdayTasks, string thursdayTasks, string fridayTasks, string saturdayTasks, string sundayTasks)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_SchedulingTasks, Param("@id", id), Param("@idDevices", idDevices), Param("@startDate", startDate), Param("@endDate", endDate), Param("@mondayTasks", mondayTasks), Param("@tuesdayTasks", tuesdayTasks), Param("@wednesdayTasks", wednesdayTasks), Param("@thursdayTasks", thursdayTasks), Param("@fridayTasks", fridayTasks), Param("@saturdayTasks", saturdayTasks), Param("@sundayTasks", sundayTasks), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Only updatedAt changes.
        /// </summary>
        public int changeSchedulingTasks(string idSchedulingTasks)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_SchedulingTasks, Param("@idSchedulingTasks", idSchedulingTasks), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteSchedulingTasks(string idSchedulingTasks)
        {
            return ExecuteScalarWithParameters(SQL_DEL_SchedulingTasks, Param("@idSchedulingTasks", idSchedulingTasks), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion

        #region Cloud services
        /// <summary>
        /// Every live service with its type name, sorted by name.
        /// </summary>
        private const string SQL_GET_AllService = "SET DATEFORMAT ymd SELECT cs.*, cst.name AS serviceTypeName FROM CloudService cs LEFT JOIN CloudServiceType cst ON cst.idCloudServiceType = cs.idCloudServiceType WHERE cs.deletedAt IS NULL ORDER BY cs.name";
        /// <summary>
        /// Active live services only.
        /// </summary>
        private const string SQL_GET_AllServiceEnabled = "SET DATEFORMAT ymd SELECT * FROM CloudService WHERE deletedAt IS NULL AND active = 1 ORDER BY name";
        /// <summary>
        /// Active services never scheduled (NULL nextRun) or whose nextRun has come.
        /// </summary>
        private const string SQL_GET_ServicesToRun = "SET DATEFORMAT ymd SELECT * FROM CloudService WHERE deletedAt IS NULL AND active = 1 AND (nextRun IS NULL OR nextRun <= @now)";
        /// <summary>
        /// One live service by id.
        /// </summary>
        private const string SQL_GET_ServiceByID = "SET DATEFORMAT ymd SELECT * FROM CloudService WHERE deletedAt IS NULL AND idCloudService = @idCloudService";
        /// <summary>
        /// Exact match on name.
        /// </summary>
        private const string SQL_GET_ServiceByName = "SET DATEFORMAT ymd SELECT * FROM CloudService WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// Live service types sorted by name.
        /// </summary>
        private const string SQL_GET_ServiceType = "SET DATEFORMAT ymd SELECT * FROM CloudServiceType WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// The whole configuration, connection fields included, is stored in one row.
        /// </summary>
        private const string SQL_INSERT_CloudService = "SET DATEFORMAT ymd INSERT INTO CloudService (idCloudService, idCloudServiceType, name, time, date, active, repeat, daysToRepeat, numberDaysBack, repeatTime, timeToRepeat, repeatDuration, allEmployees, companyCode, onlyFromLastExport, fileName, sqlInstance, sqlDatabase, sqlLogin, sqlPass, apiUrl, createdAt) VALUES (@id, @idCloudServiceType, @name, @time, @date, @active, @repeat, @daysToRepeat, @numberDaysBack, @repeatTime, @timeToRepeat, @repeatDuration, @allEmployees, @companyCode, @onlyFromLastExport, @fileName, @sqlInstance, @sqlDatabase, @sqlLogin, @sqlPass, @apiUrl, @now)";
        /// <summary>
        /// Clears nextRun, so the changed service becomes due at once; this statement has no
        /// deletedAt guard.
        /// </summary>
        private const string SQL_UPDATE_CloudService = "SET DATEFORMAT ymd UPDATE CloudService SET idCloudServiceType = @idCloudServiceType, name = @name, time = @time, date = @date, active = @active, repeat = @repeat, daysToRepeat = @daysToRepeat, numberDaysBack = @numberDaysBack, repeatTime = @repeatTime, timeToRepeat = @timeToRepeat, repeatDuration = @repeatDuration, allEmployees = @allEmployees, companyCode = @companyCode, onlyFromLastExport = @onlyFromLastExport, fileName = @fileName, sqlInstance = @sqlInstance, sqlDatabase = @sqlDatabase, sqlLogin = @sqlLogin, sqlPass = @sqlPass, apiUrl = @apiUrl, nextRun = NULL, updatedAt = @now WHERE idCloudService = @id";
        /// <summary>
        /// Records the last run time.
        /// </summary>
        private const string SQL_UPDATE_ServiceLastRun = "SET DATEFORMAT ymd UPDATE [CloudService] SET lastRun = @lastRun, updatedAt = @now WHERE idCloudService = @idCloudService AND deletedAt IS NULL";
        /// <summary>
        /// Records when the service should run next.
        /// </summary>
        private const string SQL_UPDATE_ServiceNextRun = "SET DATEFORMAT ymd UPDATE [CloudService] SET nextRun = @nextRun, updatedAt = @now WHERE idCloudService = @idCloudService AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Service = "SET DATEFORMAT ymd UPDATE [CloudService] SET deletedAt = @now WHERE idCloudService = @idService AND deletedAt IS NULL";
        /// <summary>
        /// deleteData is stored with the task request.
        /// </summary>
        private const string SQL_INSERT_ServiceTask = "SET DATEFORMAT ymd INSERT INTO [CloudServiceTask] (idCloudServiceTask, idCloudService, deleteData, createdAt) VALUES (@id, @idCloudService, @delete, @now)";
        /// <summary>
        /// Every live task, oldest first, with the service's name and type.
        /// </summary>
        private const string SQL_GET_AllServiceTask = "SET DATEFORMAT ymd SELECT cst.*, cs.name, cs.idCloudServiceType FROM CloudServiceTask cst INNER JOIN CloudService cs ON cs.idCloudService = cst.idCloudService WHERE cst.deletedAt IS NULL ORDER BY cst.createdAt";
        /// <summary>
        /// Stamps the task only when both the id and deleteData match.
        /// </summary>
        private const string SQL_EXEC_ServiceTask = "SET DATEFORMAT ymd UPDATE CloudServiceTask SET deletedAt = @now WHERE idCloudServiceTask = @idCloudServiceTask AND deleteData = @delete";
        /// <summary>
        /// Tasks of one service, newest first.
        /// </summary>
        private const string SQL_GET_CloudServiceTask = "SET DATEFORMAT ymd SELECT * FROM CloudServiceTask WHERE deletedAt IS NULL AND idCloudService = @idCloudService ORDER BY createdAt DESC";
        /// <summary>
        /// Tasks of the live service with that name, newest first.
        /// </summary>
        private const string SQL_GET_CloudServiceTaskByName = "SET DATEFORMAT ymd SELECT cst.*, cs.name FROM CloudServiceTask cst INNER JOIN CloudService cs ON cs.idCloudService = cst.idCloudService WHERE cst.deletedAt IS NULL AND cs.deletedAt IS NULL AND cs.name = @name ORDER BY cst.createdAt DESC";
        /// <summary>
        /// Links one employee to one service.
        /// </summary>
        private const string SQL_INSERT_CloudServiceEmployees = "SET DATEFORMAT ymd INSERT INTO [CloudServiceEmployees] (idCloudServiceEmployees, idEmployees, idCloudService, createdAt) VALUES (@id, @idEmployee, @idCloudService, @now)";
        /// <summary>
        /// Removes every employee link of a service outright.
        /// </summary>
        private const string SQL_EXEC_CloudServiceEmployees = "SET DATEFORMAT ymd DELETE FROM CloudServiceEmployees WHERE idCloudService = @idCloudService";
        /// <summary>
        /// Employees linked to a service; links to missing employees drop out of the inner join.
        /// </summary>
        private const string SQL_GET_CloudServiceEmployees = "SET DATEFORMAT ymd SELECT cse.*, e.name, e.number FROM CloudServiceEmployees cse INNER JOIN Employees e ON e.idEmployees = cse.idEmployees WHERE cse.idCloudService = @idCloudService";

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getAllService()
        {
            return GetTable(SQL_GET_AllService);
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllServiceEnabled()
        {
            return GetTable(SQL_GET_AllServiceEnabled);
        }

        public DataTable GetServicesToRun()
        {
            return GetTable(SQL_GET_ServicesToRun, Param("@now", DateTime.Now));
        }

        /// <summary>
        /// The row is in the DataSet's first table.
        /// </summary>
        public DataSet getServiceByID(string idCloudService)
        {
            return GetFromDBWithParameters(SQL_GET_ServiceByID, Param("@idCloudService", idCloudService));
        }

        /// <summary>
        /// Exact name match, as a DataSet.
        /// </summary>
        public DataSet getServiceByName(string name)
        {
            return GetFromDBWithParameters(SQL_GET_ServiceByName, Param("@name", name));
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable getServiceType()
        {
            return GetTable(SQL_GET_ServiceType);
        }

        public string AddOrUpdateService(string idCloudService, string idCloudServiceType, string name, string time, DateTime date, bool active, bool repeat, string daysToRepeat, int numberDaysBack, bool repeatTime, string timeToRepeat, string repeatDuration, bool allEmployees, string companyCode, bool onlyFromLastExport, string fileName, string sqlInstance, string sqlDatabase, string sqlLogin, string sqlPass, string apiUrl)
        {
            // An empty id or the page's "-1" adds the service; the id of the row is returned either way.
            bool isNew = string.IsNullOrEmpty(idCloudService) || idCloudService == "-1";
            // An existing id is kept so the row is updated in place; the update also clears
            // nextRun, which puts an active service straight back into the result of
            // GetServicesToRun.
            String id = isNew ? Guid.NewGuid().ToString() : idCloudService;
            var parameters = new[] { Param("@id", id), Param("@idCloudServiceType", idCloudServiceType), Param("@name", name), Param("@time", time), Param("@date", date),
                Param("@active", active), Param("@repeat", repeat), Param("@daysToRepeat", daysToRepeat), Param("@numberDaysBack", numberDaysBack),
                Param("@repeatTime", repeatTime), Param("@timeToRepeat", timeToRepeat), Param("@repeatDuration", repeatDuration), Param("@allEmployees", allEmployees),
                Param("@companyCode", companyCode), Param("@onlyFromLastExport", onlyFromLastExport), Param("@fileName", fileName), Param("@sqlInstance", sqlInstance),
                Param("@sqlDatabase", sqlDatabase), Param("@sqlLogin", sqlLogin), Param("@sqlPass", sqlPass), Param("@apiUrl", apiUrl), Param("@now", DateTime.Now) };
            // One parameter array serves both texts; the insert uses @id as the key, and the
            // update uses it in its WHERE.
            int result = ExecuteScalarWithParameters(isNew ? SQL_INSERT_CloudService : SQL_UPDATE_CloudService, parameters);
            return result > 0 ? id : "-1";
        }

        /// <summary>
        /// Records lastRun on a live service.
        /// </summary>
        public int UpdateServiceLastRun(string idCloudService, DateTime lastRun)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ServiceLastRun, Param("@idCloudService", idCloudService), Param("@lastRun", lastRun), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Records nextRun on a live service.
        /// </summary>
        public int UpdateServiceNextRun(string idCloudService, DateTime nextRun)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ServiceNextRun, Param("@idCloudService", idCloudService), Param("@nextRun", nextRun), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int deleteService(string idService)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Service, Param("@idService", idService), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns the new task id, or "-1".
        /// </summary>
        public string AddServiceTask(string idCloudService, bool delete)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ServiceTask, Param("@id", id), Param("@idCloudService", idCloudService), Param("@delete", delete), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Every live task, oldest first, as a DataSet.
        /// </summary>
        public DataSet getAllServiceTask()
        {
            return GetFromDBWithParameters(SQL_GET_AllServiceTask);
        }

        /// <summary>
        /// The task is stamped only when its deleteData equals delete; a mismatched flag leaves it
        /// live.
        /// </summary>
        public int deleteServiceTask(string idCloudServiceTask, bool delete)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ServiceTask, Param("@idCloudServiceTask", idCloudServiceTask), Param("@delete", delete), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Newest first.
        /// </summary>
        public DataTable GetCloudServiceTask(string idCloudService)
        {
            return GetTable(SQL_GET_CloudServiceTask, Param("@idCloudService", idCloudService));
        }

        public DataTable GetCloudServiceTaskByName(string name)
        {
            // Newest first: the service takes rows 0 and 1 as the last two exports.
            return GetTable(SQL_GET_CloudServiceTaskByName, Param("@name", name));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddCloudServiceEmployees(string idEmployee, string idCloudService)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CloudServiceEmployees, Param("@id", id), Param("@idEmployee", idEmployee), Param("@idCloudService", idCloudService), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears every employee of the service, so a new set can be added.
        /// </summary>
        public int DeleteCloudServiceEmployees(string idCloudService)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_CloudServiceEmployees, Param("@idCloudService", idCloudService)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetCloudServiceEmployees(string idCloudService)
        {
            return GetTable(SQL_GET_CloudServiceEmployees, Param("@idCloudService", idCloudService));
        }
        #endregion

        #region Device commands
        /// <summary>
        /// A new command starts with done = 0.
        /// </summary>
        private const string SQL_INSERT_Command = "SET DATEFORMAT ymd INSERT INTO [CommandsDevices] (idCommandsDevices, command, serialNumber, idDevices, idUsers, done, createdAt) VALUES (@id, @command, @serialNumber, @idDevice, @idUser, 0, @now)";
        /// <summary>
        /// The command also records its type and a description.
        /// </summary>
        private const string SQL_INSERT_CreateCommand = "SET DATEFORMAT ymd INSERT INTO [CommandsDevices] (idCommandsDevices, idDevices, idCommandsDevicesType, command, idUsers, description, done, createdAt) VALUES (@id, @idDevices, @idCommandsDevicesType, @command, @idUsers, @description, 0, @now)";
        /// <summary>
        /// Pending commands for a device, found by the serial on the command itself or on its
        /// device row, oldest first so they go out in the order they were made.
        /// </summary>
        private const string SQL_GET_CommandsToGet = "SET DATEFORMAT ymd SELECT cd.* FROM CommandsDevices cd LEFT JOIN Devices d ON d.idDevices = cd.idDevices WHERE cd.deletedAt IS NULL AND cd.done = 0 AND (cd.serialNumber = @serialNumber OR d.serialNumber = @serialNumber) ORDER BY cd.createdAt";
        /// <summary>
        /// Records the outcome while keeping the command live.
        /// </summary>
        private const string SQL_UPDATE_Command = "SET DATEFORMAT ymd UPDATE [CommandsDevices] SET done = @done, lastMessage = @lastMessage, logMessage = @logMessage, updatedAt = @now WHERE idCommandsDevices = @idCommandsDevices AND deletedAt IS NULL";
        /// <summary>
        /// Records the outcome and soft-deletes the command in one step.
        /// </summary>
        private const string SQL_UPDATE_DeleteCommand = "SET DATEFORMAT ymd UPDATE [CommandsDevices] SET done = @done, lastMessage = @lastMessage, logMessage = @logMessage, deletedAt = @now, updatedAt = @now WHERE idCommandsDevices = @idCommandsDevices AND deletedAt IS NULL";
        /// <summary>
        /// Adds the device name, the user name and two date aliases; the method appends the filters
        /// and ORDER BY.
        /// </summary>
        private const string SQL_GET_Commands = "SET DATEFORMAT ymd SELECT cd.*, d.name AS device, u.name AS userName, cd.createdAt AS requestDate, cd.updatedAt AS conclusionDate FROM CommandsDevices cd LEFT JOIN Devices d ON d.idDevices = cd.idDevices LEFT JOIN Users u ON u.idUsers = cd.idUsers WHERE cd.deletedAt IS NULL";
        /// <summary>
        /// For each listed device, its rows with the newest date; two rows sharing that date both
        /// come back.
        /// </summary>
        private const string SQL_GET_LastCountPeopleRegisterByDevices = "SET DATEFORMAT ymd SELECT cpr.* FROM CountPeopleRegister cpr WHERE cpr.idDevices IN ({0}) AND cpr.date = (SELECT MAX(c2.date) FROM CountPeopleRegister c2 WHERE c2.idDevices = cpr.idDevices)";
        // Records of type 1 are elevated, of type 2 normal; @type 0 takes them all.
        private const string SQL_GET_TemperatureRecord = "SET DATEFORMAT ymd SELECT tr.*, CAST(CASE WHEN tr.type = 1 THEN 1 ELSE 0 END AS bit) AS elevated, d.name AS device, e.name, e.number FROM TemperatureRecord tr LEFT JOIN Devices d ON d.idDevices = tr.idDevices LEFT JOIN Employees e ON e.idEmployees = tr.idEmployees WHERE (@type = 0 OR tr.type = @type) AND tr.date >= @startDate AND tr.date <= @endDate ORDER BY tr.date";
        // One row per day and type, in the words of the report's options, with the records of each hour [0]..[23] and the day's total.
        private static readonly string SQL_GET_TemperatureRecordTotals = "SET DATEFORMAT ymd SELECT CAST(tr.date AS date) AS [date], CASE WHEN tr.type = 1 THEN N'Elevated temperature' ELSE N'Normal temperature' END AS [type]" +
            string.Concat(Enumerable.Range(0, 24).Select(h => ", SUM(CASE WHEN DATEPART(hour, tr.date) = " + h + " THEN 1 ELSE 0 END) AS [" + h + "]")) +
            ", COUNT(*) AS total FROM TemperatureRecord tr WHERE (@type = 0 OR tr.type = @type) AND tr.date >= @startDate AND tr.date <= @endDate GROUP BY CAST(tr.date AS date), tr.type ORDER BY [date], tr.type";
        /// <summary>
        /// Counts each employee once per device between the two dates.
        /// </summary>
        private const string SQL_GET_TotalDistinctEntriesByDevices = "SET DATEFORMAT ymd SELECT d.idDevices, d.name, COUNT(DISTINCT m.idEmployee) AS total FROM Moviments m INNER JOIN Devices d ON d.idDevices = m.device WHERE m.deletedAt IS NULL AND m.date >= @startDate AND m.date <= @endDate GROUP BY d.idDevices, d.name ORDER BY d.name";

        public int AddCommand(string command, string serialNumber, string idDevice, string idUser)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Command, Param("@id", id), Param("@command", command), Param("@serialNumber", serialNumber), Param("@idDevice", idDevice), Param("@idUser", idUser), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int CreateCommand(string idDevices, string idCommandsDevicesType, string command, string idUsers, string description)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CreateCommand, Param("@id", id), Param("@idDevices", idDevices), Param("@idCommandsDevicesType", idCommandsDevicesType), Param("@command", command), Param("@idUsers", idUsers), Param("@description", description), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty serial stays '' and matches only rows whose serial is ''.
        /// </summary>
        public DataTable getCommandsToGet(string serialNumber)
        {
            return GetTable(SQL_GET_CommandsToGet, Param("@serialNumber", serialNumber));
        }

        /// <summary>
        /// done is an int; the command stays live.
        /// </summary>
        public int UpdateCommand(string idCommandsDevices, int done, string lastMessage, string logMessage)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Command, Param("@idCommandsDevices", idCommandsDevices), Param("@done", done), Param("@lastMessage", lastMessage), Param("@logMessage", logMessage), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Marks the command and removes it from pending lists.
        /// </summary>
        public int DeleteCommand(string idCommandsDevices, int done, string lastMessage, string logMessage)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_DeleteCommand, Param("@idCommandsDevices", idCommandsDevices), Param("@done", done), Param("@lastMessage", lastMessage), Param("@logMessage", logMessage), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public DataTable GetCommands(int option, DateTime startDate, DateTime endDate, string idDevices, string idUsers, bool byUpdatedAt, string listIdDevices, string order)
        {
            // option: 7 not concluded, 4 concluded, any other value (5) every command. Dates filter on
            // createdAt (or updatedAt with byUpdatedAt) when both are set.
            var parameters = new List<SqlParameter>();
            String sql = SQL_GET_Commands;
            // Options 7 and 4 add a done test; any other option adds none.
            if (option == 7) sql += " AND cd.done = 0";
            if (option == 4) sql += " AND cd.done = 1";
            // Setting either date to DateTime.MinValue drops the date filter entirely.
            if (startDate != DateTime.MinValue && endDate != DateTime.MinValue)
            {
                sql += byUpdatedAt ? " AND cd.updatedAt >= @startDate AND cd.updatedAt <= @endDate" : " AND cd.createdAt >= @startDate AND cd.createdAt <= @endDate";
                parameters.Add(Param("@startDate", startDate));
                parameters.Add(Param("@endDate", endDate));
            }
            // An empty id adds no device filter.
            if (!string.IsNullOrEmpty(idDevices))
            {
                sql += " AND cd.idDevices = @idDevices";
                parameters.Add(Param("@idDevices", idDevices));
            }
            // An empty id adds no user filter.
            if (!string.IsNullOrEmpty(idUsers))
            {
                sql += " AND cd.idUsers = @idUsers";
                parameters.Add(Param("@idUsers", idUsers));
            }
            // A list filter stacks with the single-device filter when both are given.
            if (!string.IsNullOrEmpty(listIdDevices))
            {
                sql += string.Format(" AND cd.idDevices IN ({0})", InList("@listIdDevices", listIdDevices, parameters));
            }
            // Any text other than "desc", in any letter case, sorts oldest first.
            sql += string.Equals(order, "DESC", StringComparison.OrdinalIgnoreCase) ? " ORDER BY cd.createdAt DESC" : " ORDER BY cd.createdAt";
            return GetTable(sql, parameters.ToArray());
        }

        /// <summary>
        /// Builds one tab-separated line of key=value pairs; Passwd carries the Password argument
        /// as given.
        /// </summary>
        public int AddUserToDevice(string PIN, string Name, string Pri, string Password, string Card, string Grp, string Tz, string serialNumber, string idDevice, string idUser)
        {
            return AddCommand(string.Format("DATA UPDATE USERINFO PIN={0}\tName={1}\tPri={2}\tPasswd={3}\tCard={4}\tGrp={5}\tTZ={6}", PIN, Name, Pri, Password, Card, Grp, Tz), serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Removes the user from the device by PIN.
        /// </summary>
        public int DelUserFromDevice(string PIN, string serialNumber, string idDevice, string idUser)
        {
            return AddCommand(string.Format("DATA DELETE USERINFO PIN={0}", PIN), serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Size is the TMP text's length, 0 when TMP is null. Example: a 1,024-character template
        /// gives Size=1024.
        /// </summary>
        public int AddUserFPToDevice(string PIN, string FPID, string Valid, string TMP, string serialNumber)
        {
            return AddCommand(string.Format("DATA UPDATE FINGERTMP PIN={0}\tFID={1}\tSize={2}\tValid={3}\tTMP={4}", PIN, FPID, (TMP ?? "").Length, Valid, TMP), serialNumber, "", "");
        }

        /// <summary>
        /// Removes one finger template by PIN and FID.
        /// </summary>
        public int DelUserFPFromDevice(string PIN, string FPID, string serialNumber)
        {
            return AddCommand(string.Format("DATA DELETE FINGERTMP PIN={0}\tFID={1}", PIN, FPID), serialNumber, "", "");
        }

        /// <summary>
        /// Here Valid comes before Size, the other way round from the finger command.
        /// </summary>
        public int AddUserFaceToDevice(string PIN, string FID, string Valid, string TMP, string serialNumber, string idDevice, string idUser)
        {
            return AddCommand(string.Format("DATA UPDATE FACE PIN={0}\tFID={1}\tValid={2}\tSize={3}\tTMP={4}", PIN, FID, Valid, (TMP ?? "").Length, TMP), serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// code fills both PIN and CODE, since {0} appears twice.
        /// </summary>
        public int AddWorkCodeToDevice(string code, string name, string serialNumber, string idDevice, string idUser)
        {
            return AddCommand(string.Format("DATA UPDATE WORKCODE PIN={0}\tCODE={0}\tNAME={1}", code, name), serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// Removes the work code by the same value used as its PIN.
        /// </summary>
        public int DeleteWorkCodeFromDevice(string code, string serialNumber, string idDevice, string idUser)
        {
            return AddCommand(string.Format("DATA DELETE WORKCODE PIN={0}", code), serialNumber, idDevice, idUser);
        }

        public int getUsers(string serialNumber, string idDevice, string idUser)
        {
            // Asks the device for its user list; the answer arrives through the device's own upload.
            return AddCommand("DATA QUERY USERINFO", serialNumber, idDevice, idUser);
        }

        /// <summary>
        /// An empty list gives IN (NULL) and no rows.
        /// </summary>
        public DataTable GetLastCountPeopleRegisterByDevices(string listIdDevices)
        {
            var parameters = new List<SqlParameter> {  };
            String sql = string.Format(SQL_GET_LastCountPeopleRegisterByDevices, InList("@listIdDevices", listIdDevices, parameters));
            return GetTable(sql, parameters.ToArray());
        }

        public DataTable GetTemperatureRecord(int type, DateTime startDate, DateTime endDate)
        {
            // The callers' filter: 0 all, 1 elevated, 2 normal records; 3, 4 and 5 the same as daily totals.
            return GetTable(type > 2 ? SQL_GET_TemperatureRecordTotals : SQL_GET_TemperatureRecord, Param("@type", type % 3), Param("@startDate", startDate), Param("@endDate", endDate));
        }

        /// <summary>
        /// Distinct employees per device between the two dates.
        /// </summary>
        public DataTable GetTotalDistinctEntriesByDevices(DateTime startDate, DateTime endDate)
        {
            return GetTable(SQL_GET_TotalDistinctEntriesByDevices, Param("@startDate", startDate), Param("@endDate", endDate));
        }
        #endregion

        #region Zones
        // The zone reports read the id and the name as the first two columns.
        private const string SQL_GET_Zones = "SET DATEFORMAT ymd SELECT idZones, name, active, startHour, endHour, idEmployees, radius, createdAt, updatedAt, deletedAt FROM Zones WHERE deletedAt IS NULL AND (ISNULL(@idZones, '') = '' OR CONVERT(nvarchar(36), idZones) = @idZones)";
        /// <summary>
        /// idEmployees holds a text list, so the test is a substring match.
        /// </summary>
        private const string SQL_GET_ZonesByIdEmployees = "SET DATEFORMAT ymd SELECT * FROM Zones WHERE deletedAt IS NULL AND idEmployees LIKE '%' + @idEmployee + '%'";
        /// <summary>
        /// A new zone starts active.
        /// </summary>
        private const string SQL_INSERT_Zones = "SET DATEFORMAT ymd INSERT INTO [Zones] (idZones, name, startHour, endHour, idEmployees, active, createdAt) VALUES (@id, @name, @startHour, @endHour, @idEmployees, 1, @now)";
        /// <summary>
        /// Rewrites name, hours and the employee list.
        /// </summary>
        private const string SQL_UPDATE_Zones = "SET DATEFORMAT ymd UPDATE [Zones] SET name = @name, startHour = @startHour, endHour = @endHour, idEmployees = @idEmployees, updatedAt = @now WHERE idZones = @idZones AND deletedAt IS NULL";
        /// <summary>
        /// Changes only the active flag.
        /// </summary>
        private const string SQL_UPDATE_ZonesActive = "SET DATEFORMAT ymd UPDATE [Zones] SET active = @active, updatedAt = @now WHERE idZones = @idZones AND deletedAt IS NULL";
        /// <summary>
        /// Changes only the employee list.
        /// </summary>
        private const string SQL_UPDATE_ZonesEmployees = "SET DATEFORMAT ymd UPDATE [Zones] SET idEmployees = @idEmployees, updatedAt = @now WHERE idZones = @idZones AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_Zones = "SET DATEFORMAT ymd UPDATE [Zones] SET deletedAt = @now WHERE idZones = @idZones AND deletedAt IS NULL";
        /// <summary>
        /// Links one task to one zone.
        /// </summary>
        private const string SQL_INSERT_ZonesTaskManagement = "SET DATEFORMAT ymd INSERT INTO [ZonesTaskManagement] (idZonesTaskManagement, idZones, idTaskManagement, createdAt) VALUES (@id, @idZones, @idTaskManagement, @now)";
        /// <summary>
        /// Soft-deletes every task link of the zone.
        /// </summary>
        private const string SQL_EXEC_ZonesTaskManagementByZone = "SET DATEFORMAT ymd UPDATE ZonesTaskManagement SET deletedAt = @now WHERE idZones = @idZones AND deletedAt IS NULL";
        /// <summary>
        /// Tasks of one zone, with their names and codes.
        /// </summary>
        private const string SQL_GET_ZonesTaskManagementByZone = "SET DATEFORMAT ymd SELECT ztm.*, tm.name, tm.code FROM ZonesTaskManagement ztm INNER JOIN TaskManagement tm ON tm.idTaskManagement = ztm.idTaskManagement WHERE ztm.deletedAt IS NULL AND ztm.idZones = @idZones";
        /// <summary>
        /// Zones linked to one task.
        /// </summary>
        private const string SQL_GET_ZonesOfTaskManagement = "SET DATEFORMAT ymd SELECT z.* FROM Zones z INNER JOIN ZonesTaskManagement ztm ON ztm.idZones = z.idZones WHERE z.deletedAt IS NULL AND ztm.deletedAt IS NULL AND ztm.idTaskManagement = @idTaskManagement";
        /// <summary>
        /// Tasks assigned to one employee.
        /// </summary>
        private const string SQL_GET_TasksByIdEmployees = "SET DATEFORMAT ymd SELECT * FROM TaskManagement WHERE deletedAt IS NULL AND idEmployees = @idEmployee";
        /// <summary>
        /// Geofence fields are stored as text.
        /// </summary>
        private const string SQL_INSERT_Geofences = "SET DATEFORMAT ymd INSERT INTO [Geofences] (idGeofences, idPolygons, idZones, type, radius, coordinates, createdAt) VALUES (@id, @idPolygons, @idZones, @type, @radius, @coordinates, @now)";
        /// <summary>
        /// Removes a zone's geofences outright.
        /// </summary>
        private const string SQL_EXEC_Geofences = "SET DATEFORMAT ymd DELETE FROM Geofences WHERE idZones = @idZones";
        /// <summary>
        /// No deletedAt filter; oldest first.
        /// </summary>
        private const string SQL_GET_Geofences = "SET DATEFORMAT ymd SELECT g.*, z.name FROM Geofences g LEFT JOIN Zones z ON z.idZones = g.idZones WHERE g.idZones = @idZones ORDER BY g.createdAt";
        /// <summary>
        /// Live access zones sorted by name.
        /// </summary>
        private const string SQL_GET_AllAcessZones = "SET DATEFORMAT ymd SELECT * FROM AccessZones WHERE deletedAt IS NULL ORDER BY name";
        /// <summary>
        /// Devices of one access zone.
        /// </summary>
        private const string SQL_GET_AllAccessZonesDevices = "SET DATEFORMAT ymd SELECT azd.*, d.name FROM AccessZonesDevices azd INNER JOIN Devices d ON d.idDevices = azd.idDevices WHERE azd.deletedAt IS NULL AND azd.idAccessZones = @idAccessZones";
        /// <summary>
        /// Counts each employee once per zone between the two dates.
        /// </summary>
        private const string SQL_GET_TotalDistinctEntriesByZones = "SET DATEFORMAT ymd SELECT z.idZones, z.name, COUNT(DISTINCT m.idEmployee) AS total FROM Moviments m INNER JOIN Zones z ON z.idZones = m.IdZones WHERE m.deletedAt IS NULL AND m.date >= @startDate AND m.date <= @endDate GROUP BY z.idZones, z.name ORDER BY z.name";
        /// <summary>
        /// {0} is filled with InList placeholders; sorted by send date.
        /// </summary>
        private const string SQL_GET_EmailsSentByEmployeesAndDate = "SET DATEFORMAT ymd SELECT ae.*, ea.idEmployees, e.number, e.name FROM AlertsEmail ae INNER JOIN EmployeesAlerts ea ON ea.idEmployeesAlerts = ae.idEmployeesAlerts INNER JOIN Employees e ON e.idEmployees = ea.idEmployees WHERE ae.deletedAt IS NULL AND ea.idEmployees IN ({0}) AND ae.dateSend >= @startDate AND ae.dateSend <= @endDate ORDER BY ae.dateSend";

        public DataTable GetZones(string idZones, bool onlyEnable)
        {
            // An empty idZones lists every zone.
            String sql = SQL_GET_Zones;
            if (onlyEnable)
            {
                sql += " AND active = 1";
            }
            // idZones ?? "" and Param together send NULL, which ISNULL in the query turns back
            // into '', so null and "" both list every zone.
            return GetTable(sql + " ORDER BY name", Param("@idZones", idZones ?? ""));
        }

        /// <summary>
        /// An empty id becomes NULL, and LIKE with NULL matches nothing, so no zones come back
        /// rather than all.
        /// </summary>
        public DataTable GetZonesByIdEmployees(string idEmployee)
        {
            return GetTable(SQL_GET_ZonesByIdEmployees, Param("@idEmployee", idEmployee));
        }

        /// <summary>
        /// Returns the new id, or "-1".
        /// </summary>
        public string AddZones(string name, DateTime startHour, DateTime endHour, string idEmployees)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Zones, Param("@id", id), Param("@name", name), Param("@startHour", startHour), Param("@endHour", endHour), Param("@idEmployees", idEmployees), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Rewrites a live zone.
        /// </summary>
        public int UpdateZones(string idZones, string name, DateTime startHour, DateTime endHour, string idEmployees)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_Zones, Param("@idZones", idZones), Param("@name", name), Param("@startHour", startHour), Param("@endHour", endHour), Param("@idEmployees", idEmployees), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Toggles a zone on or off without touching its other fields.
        /// </summary>
        public int UpdateZonesActive(string idZones, bool active)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ZonesActive, Param("@idZones", idZones), Param("@active", active), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Replaces the employee list text.
        /// </summary>
        public int UpdateZonesEmployees(string idZones, string idEmployees)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_ZonesEmployees, Param("@idZones", idZones), Param("@idEmployees", idEmployees), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; task links and geofences are not touched.
        /// </summary>
        public int DeleteZones(string idZones)
        {
            return ExecuteScalarWithParameters(SQL_DEL_Zones, Param("@idZones", idZones), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddZonesTaskManagement(string idZones, string idTaskManagement)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_ZonesTaskManagement, Param("@id", id), Param("@idZones", idZones), Param("@idTaskManagement", idTaskManagement), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears a zone's tasks so a new set can be added.
        /// </summary>
        public int DeleteZonesTaskManagementByZone(string idZones)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_ZonesTaskManagementByZone, Param("@idZones", idZones), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Live links of one zone.
        /// </summary>
        public DataTable GetZonesTaskManagementByZone(string idZones)
        {
            return GetTable(SQL_GET_ZonesTaskManagementByZone, Param("@idZones", idZones));
        }

        /// <summary>
        /// Zones reachable from one task.
        /// </summary>
        public DataTable GetZonesOfTaskManagement(string idTaskManagement)
        {
            return GetTable(SQL_GET_ZonesOfTaskManagement, Param("@idTaskManagement", idTaskManagement));
        }

        /// <summary>
        /// An empty id becomes NULL and gives no rows.
        /// </summary>
        public DataTable GetTasksByIdEmployees(string idEmployee)
        {
            return GetTable(SQL_GET_TasksByIdEmployees, Param("@idEmployee", idEmployee));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddGeofences(string idPolygons, string idZones, string type, string radius, string coordinates)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_Geofences, Param("@id", id), Param("@idPolygons", idPolygons), Param("@idZones", idZones), Param("@type", type), Param("@radius", radius), Param("@coordinates", coordinates), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int DeleteGeofences(string idZones)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_Geofences, Param("@idZones", idZones)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Every geofence of the zone.
        /// </summary>
        public DataTable GetGeofences(string idZones)
        {
            return GetTable(SQL_GET_Geofences, Param("@idZones", idZones));
        }

        /// <summary>
        /// Null on a query error.
        /// </summary>
        public DataTable GetAllAcessZones()
        {
            return GetTable(SQL_GET_AllAcessZones);
        }

        /// <summary>
        /// Devices of one access zone.
        /// </summary>
        public DataTable GetAllAccessZonesDevices(string idAccessZones)
        {
            return GetTable(SQL_GET_AllAccessZonesDevices, Param("@idAccessZones", idAccessZones));
        }

        /// <summary>
        /// Both dates are inclusive.
        /// </summary>
        public DataTable GetTotalDistinctEntriesByZones(DateTime startDate, DateTime endDate)
        {
            return GetTable(SQL_GET_TotalDistinctEntriesByZones, Param("@startDate", startDate), Param("@endDate", endDate));
        }

        public DataTable GetEmailsSentByEmployeesAndDate(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            // An empty list gives IN (NULL) and no rows.
            String sql = string.Format(SQL_GET_EmailsSentByEmployeesAndDate, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }
        #endregion

        #region Patrol
        private const string SQL_GET_PatrolPoints = "SET DATEFORMAT ymd SELECT * FROM PatrolPoints WHERE deletedAt IS NULL AND (ISNULL(@idPatrolPoints, '') = '' OR CONVERT(nvarchar(36), idPatrolPoints) = @idPatrolPoints) ORDER BY name";
        /// <summary>
        /// A point has a name and a card.
        /// </summary>
        private const string SQL_INSERT_PatrolPoints = "SET DATEFORMAT ymd INSERT INTO [PatrolPoints] (idPatrolPoints, name, card, createdAt) VALUES (@id, @name, @card, @now)";
        private const string SQL_UPDATE_PatrolPoints = "SET DATEFORMAT ymd UPDATE [PatrolPoints] SET name = @name, card = @card, updatedAt = @now WHERE idPatrolPoints = @idPatrolPoints AND deletedAt IS NULL";
        private const string SQL_DEL_PatrolPoints = "SET DATEFORMAT ymd UPDATE [PatrolPoints] SET deletedAt = @now WHERE idPatrolPoints = @idPatrolPoints AND deletedAt IS NULL";
        /// <summary>
        /// An empty id lists every live event.
        /// </summary>
        private const string SQL_GET_PatrolEvents = "SET DATEFORMAT ymd SELECT * FROM PatrolEvents WHERE deletedAt IS NULL AND (ISNULL(@idPatrolEvents, '') = '' OR CONVERT(nvarchar(36), idPatrolEvents) = @idPatrolEvents) ORDER BY name";
        private const string SQL_INSERT_PatrolEvents = "SET DATEFORMAT ymd INSERT INTO [PatrolEvents] (idPatrolEvents, name, card, createdAt) VALUES (@id, @name, @card, @now)";
        private const string SQL_UPDATE_PatrolEvents = "SET DATEFORMAT ymd UPDATE [PatrolEvents] SET name = @name, card = @card, updatedAt = @now WHERE idPatrolEvents = @idPatrolEvents AND deletedAt IS NULL";
        private const string SQL_DEL_PatrolEvents = "SET DATEFORMAT ymd UPDATE [PatrolEvents] SET deletedAt = @now WHERE idPatrolEvents = @idPatrolEvents AND deletedAt IS NULL";
        /// <summary>
        /// An empty id lists every live route.
        /// </summary>
        private const string SQL_GET_PatrolRoute = "SET DATEFORMAT ymd SELECT * FROM PatrolRoute WHERE deletedAt IS NULL AND (ISNULL(@idPatrolRoute, '') = '' OR CONVERT(nvarchar(36), idPatrolRoute) = @idPatrolRoute) ORDER BY name";
        /// <summary>
        /// Used only to check that a name is free before adding a route.
        /// </summary>
        private const string SQL_GET_PatrolRouteByName = "SET DATEFORMAT ymd SELECT idPatrolRoute FROM PatrolRoute WHERE deletedAt IS NULL AND name = @name";
        private const string SQL_INSERT_PatrolRoute = "SET DATEFORMAT ymd INSERT INTO [PatrolRoute] (idPatrolRoute, name, createdAt) VALUES (@id, @name, @now)";
        private const string SQL_UPDATE_PatrolRoute = "SET DATEFORMAT ymd UPDATE [PatrolRoute] SET name = @name, updatedAt = @now WHERE idPatrolRoute = @idPatrolRoute AND deletedAt IS NULL";
        private const string SQL_DEL_PatrolRoute = "SET DATEFORMAT ymd UPDATE [PatrolRoute] SET deletedAt = @now WHERE idPatrolRoute = @idPatrolRoute AND deletedAt IS NULL";
        /// <summary>
        /// Points of one route with their names and cards.
        /// </summary>
        private const string SQL_GET_PatrolRoutePoints = "SET DATEFORMAT ymd SELECT prp.*, pp.name, pp.card FROM PatrolRoutePoints prp INNER JOIN PatrolPoints pp ON pp.idPatrolPoints = prp.idPatrolPoints WHERE prp.deletedAt IS NULL AND pp.deletedAt IS NULL AND prp.idPatrolRoute = @idPatrolRoute";
        /// <summary>
        /// Route links of one point.
        /// </summary>
        private const string SQL_GET_PatrolRoutePointsByIdPoint = "SET DATEFORMAT ymd SELECT * FROM PatrolRoutePoints WHERE deletedAt IS NULL AND idPatrolPoints = @idPatrolPoints";
        private const string SQL_INSERT_PatrolRoutePoints = "SET DATEFORMAT ymd INSERT INTO [PatrolRoutePoints] (idPatrolRoutePoints, idPatrolRoute, idPatrolPoints, createdAt) VALUES (@id, @idPatrolRoute, @idPatrolPoints, @now)";
        private const string SQL_DEL_PatrolRoutePoints = "SET DATEFORMAT ymd UPDATE [PatrolRoutePoints] SET deletedAt = @now WHERE idPatrolRoutePoints = @idPatrolRoutePoints AND deletedAt IS NULL";
        /// <summary>
        /// Clears every point of a route.
        /// </summary>
        private const string SQL_EXEC_PatrolRoutePointsByPatrolRoute = "SET DATEFORMAT ymd UPDATE PatrolRoutePoints SET deletedAt = @now WHERE idPatrolRoute = @idPatrolRoute AND deletedAt IS NULL";
        /// <summary>
        /// Events of one route with their names and cards.
        /// </summary>
        private const string SQL_GET_PatrolRouteEvents = "SET DATEFORMAT ymd SELECT pre.*, pe.name, pe.card FROM PatrolRouteEvents pre INNER JOIN PatrolEvents pe ON pe.idPatrolEvents = pre.idPatrolEvents WHERE pre.deletedAt IS NULL AND pe.deletedAt IS NULL AND pre.idPatrolRoute = @idPatrolRoute";
        /// <summary>
        /// Route links of one event.
        /// </summary>
        private const string SQL_GET_PatrolRouteEventsByIdEvent = "SET DATEFORMAT ymd SELECT * FROM PatrolRouteEvents WHERE deletedAt IS NULL AND idPatrolEvents = @idPatrolEvents";
        private const string SQL_INSERT_PatrolRouteEvents = "SET DATEFORMAT ymd INSERT INTO [PatrolRouteEvents] (idPatrolRouteEvents, idPatrolRoute, idPatrolEvents, createdAt) VALUES (@id, @idPatrolRoute, @idPatrolEvents, @now)";
        private const string SQL_DEL_PatrolRouteEvents = "SET DATEFORMAT ymd UPDATE [PatrolRouteEvents] SET deletedAt = @now WHERE idPatrolRouteEvents = @idPatrolRouteEvents AND deletedAt IS NULL";
        /// <summary>
        /// Clears every event of a route.
        /// </summary>
        private const string SQL_EXEC_PatrolRouteEventsByPatrolRoute = "SET DATEFORMAT ymd UPDATE PatrolRouteEvents SET deletedAt = @now WHERE idPatrolRoute = @idPatrolRoute AND deletedAt IS NULL";
        /// <summary>
        /// One reading: employee, point, event, route and time.
        /// </summary>
        private const string SQL_INSERT_PatrolLogs = "SET DATEFORMAT ymd INSERT INTO [PatrolLogs] (idPatrolLogs, idEmployees, idPatrolPoints, idPatrolEvents, idPatrolRoute, date, createdAt) VALUES (@id, @idEmployees, @idPatrolPoints, @idPatrolEvents, @idPatrolRoute, @date, @now)";
        /// <summary>
        /// Exact match on employee and timestamp, deleted rows included.
        /// </summary>
        private const string SQL_GET_CheckDuplicatePatrolLogs = "SET DATEFORMAT ymd SELECT * FROM PatrolLogs WHERE idEmployees = @idEmployees AND date = @date";
        /// <summary>
        /// {0} is filled with InList placeholders; newest first.
        /// </summary>
        private const string SQL_GET_PatrolLogs = "SET DATEFORMAT ymd SELECT pl.*, e.name AS employeeName, e.number, pp.name AS pointName, pe.name AS eventName, pr.name AS routeName FROM PatrolLogs pl LEFT JOIN Employees e ON e.idEmployees = pl.idEmployees LEFT JOIN PatrolPoints pp ON pp.idPatrolPoints = pl.idPatrolPoints LEFT JOIN PatrolEvents pe ON pe.idPatrolEvents = pl.idPatrolEvents LEFT JOIN PatrolRoute pr ON pr.idPatrolRoute = pl.idPatrolRoute WHERE pl.idEmployees IN ({0}) ORDER BY pl.date DESC";

        /// <summary>
        /// An empty id lists every live point.
        /// </summary>
        public DataTable GetPatrolPoints(string idPatrolPoints)
        {
            return GetTable(SQL_GET_PatrolPoints, Param("@idPatrolPoints", idPatrolPoints));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddPatrolPoints(string name, string card)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolPoints, Param("@id", id), Param("@name", name), Param("@card", card), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites name and card.
        /// </summary>
        public int ChangePatrolPoints(string idPatrolPoints, string name, string card)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_PatrolPoints, Param("@idPatrolPoints", idPatrolPoints), Param("@name", name), Param("@card", card), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; route links are not touched.
        /// </summary>
        public int DeletePatrolPoints(string idPatrolPoints)
        {
            return ExecuteScalarWithParameters(SQL_DEL_PatrolPoints, Param("@idPatrolPoints", idPatrolPoints), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id lists every live event.
        /// </summary>
        public DataTable GetPatrolEvents(string idPatrolEvents)
        {
            return GetTable(SQL_GET_PatrolEvents, Param("@idPatrolEvents", idPatrolEvents));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddPatrolEvents(string name, string card)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolEvents, Param("@id", id), Param("@name", name), Param("@card", card), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites name and card.
        /// </summary>
        public int ChangePatrolEvents(string idPatrolEvents, string name, string card)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_PatrolEvents, Param("@idPatrolEvents", idPatrolEvents), Param("@name", name), Param("@card", card), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeletePatrolEvents(string idPatrolEvents)
        {
            return ExecuteScalarWithParameters(SQL_DEL_PatrolEvents, Param("@idPatrolEvents", idPatrolEvents), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id lists every live route.
        /// </summary>
        public DataTable GetPatrolRoute(string idPatrolRoute)
        {
            return GetTable(SQL_GET_PatrolRoute, Param("@idPatrolRoute", idPatrolRoute));
        }

        public string AddPatrolRoute(string name)
        {
            // "0" when a route with that name already exists, "-1" on error, else the new id.
            if (GetTable(SQL_GET_PatrolRouteByName, Param("@name", name))?.Rows.Count > 0)
            {
                return "0";
            }
            // Also reached when the name lookup failed: GetTable's null makes ?.Rows.Count null,
            // the comparison false, and the insert goes ahead.
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolRoute, Param("@id", id), Param("@name", name), Param("@now", DateTime.Now)) > 0 ? id : "-1";
        }

        /// <summary>
        /// Renames a live route without checking for a name clash.
        /// </summary>
        public int ChangePatrolRoute(string idPatrolRoute, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_PatrolRoute, Param("@idPatrolRoute", idPatrolRoute), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; its point and event links are not touched.
        /// </summary>
        public int DeletePatrolRoute(string idPatrolRoute)
        {
            return ExecuteScalarWithParameters(SQL_DEL_PatrolRoute, Param("@idPatrolRoute", idPatrolRoute), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Live points of one route.
        /// </summary>
        public DataTable GetPatrolRoutePoints(string idPatrolRoute)
        {
            return GetTable(SQL_GET_PatrolRoutePoints, Param("@idPatrolRoute", idPatrolRoute));
        }

        /// <summary>
        /// Live route links of one point.
        /// </summary>
        public DataTable GetPatrolRoutePointsByIdPoint(string idPatrolPoints)
        {
            return GetTable(SQL_GET_PatrolRoutePointsByIdPoint, Param("@idPatrolPoints", idPatrolPoints));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int AddPatrolRoutePoints(string idPatrolRoute, string idPatrolPoints)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolRoutePoints, Param("@id", id), Param("@idPatrolRoute", idPatrolRoute), Param("@idPatrolPoints", idPatrolPoints), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Removes one link by its own id.
        /// </summary>
        public int DeletePatrolRoutePoints(string idPatrolRoutePoints)
        {
            return ExecuteScalarWithParameters(SQL_DEL_PatrolRoutePoints, Param("@idPatrolRoutePoints", idPatrolRoutePoints), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all points of a route.
        /// </summary>
        public int DeletePatrolRoutePointsByPatrolRoute(string idPatrolRoute)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_PatrolRoutePointsByPatrolRoute, Param("@idPatrolRoute", idPatrolRoute), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Live events of one route.
        /// </summary>
        public DataTable GetPatrolRouteEvents(string idPatrolRoute)
        {
            return GetTable(SQL_GET_PatrolRouteEvents, Param("@idPatrolRoute", idPatrolRoute));
        }

        /// <summary>
        /// Live route links of one event.
        /// </summary>
        public DataTable GetPatrolRouteEventsByIdEvent(string idPatrolEvents)
        {
            return GetTable(SQL_GET_PatrolRouteEventsByIdEvent, Param("@idPatrolEvents", idPatrolEvents));
        }

        /// <summary>
        /// Nothing checks for an existing link.
        /// </summary>
        public int AddPatrolRouteEvents(string idPatrolRoute, string idPatrolEvents)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolRouteEvents, Param("@id", id), Param("@idPatrolRoute", idPatrolRoute), Param("@idPatrolEvents", idPatrolEvents), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Removes one link by its own id.
        /// </summary>
        public int DeletePatrolRouteEvents(string idPatrolRouteEvents)
        {
            return ExecuteScalarWithParameters(SQL_DEL_PatrolRouteEvents, Param("@idPatrolRouteEvents", idPatrolRouteEvents), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Clears all events of a route.
        /// </summary>
        public int DeletePatrolRouteEventsByPatrolRoute(string idPatrolRoute)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_PatrolRouteEventsByPatrolRoute, Param("@idPatrolRoute", idPatrolRoute), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Returns 0 or -1; duplicates are not checked here.
        /// </summary>
        public int AddPatrolLogs(string idEmployees, string idPatrolPoints, string idPatrolEvents, string idPatrolRoute, DateTime date)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_PatrolLogs, Param("@id", id), Param("@idEmployees", idEmployees), Param("@idPatrolPoints", idPatrolPoints), Param("@idPatrolEvents", idPatrolEvents), Param("@idPatrolRoute", idPatrolRoute), Param("@date", date), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty result means no log yet for this employee and timestamp.
        /// </summary>
        public DataTable CheckDuplicatePatrolLogs(string idEmployees, DateTime date)
        {
            return GetTable(SQL_GET_CheckDuplicatePatrolLogs, Param("@idEmployees", idEmployees), Param("@date", date));
        }

        public DataTable GetPatrolLogs(string listIdEmployees)
        {
            var parameters = new List<SqlParameter> {  };
            // An empty list gives IN (NULL) and no rows.
            String sql = string.Format(SQL_GET_PatrolLogs, InList("@listIdEmployees", listIdEmployees, parameters));
            return GetTable(sql, parameters.ToArray());
        }
        #endregion

        #region Canteen
        private const string SQL_GET_CanteenMenu = "SET DATEFORMAT ymd SELECT *, N'' AS weekDay FROM CanteenMenu WHERE deletedAt IS NULL AND (ISNULL(@id, '') = '' OR CONVERT(nvarchar(36), id) = @id) ORDER BY name";
        /// <summary>
        /// Exact match on name.
        /// </summary>
        private const string SQL_GET_CanteenMenuByName = "SET DATEFORMAT ymd SELECT * FROM CanteenMenu WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// Stores the booking rules of the menu.
        /// </summary>
        private const string SQL_INSERT_CanteenMenu = "SET DATEFORMAT ymd INSERT INTO [CanteenMenu] (id, name, onlyOnePlateType, allowSelectIndividualPlates, startTime, endTime, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, minNumberOfDaysToCancel, createdAt) VALUES (@id, @name, @onlyOnePlateType, @allowSelectIndividualPlates, @startTime, @endTime, @reservationsNeedToBeInWeekBefore, @dayOfWeekUntilAllowReservation, @minNumberDaysToMakeReservation, @minNumberOfDaysToCancel, @now)";
        /// <summary>
        /// Rewrites every rule of a live menu.
        /// </summary>
        private const string SQL_UPDATE_CanteenMenu = "SET DATEFORMAT ymd UPDATE [CanteenMenu] SET name = @name, onlyOnePlateType = @onlyOnePlateType, allowSelectIndividualPlates = @allowSelectIndividualPlates, startTime = @startTime, endTime = @endTime, reservationsNeedToBeInWeekBefore = @reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation = @dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation = @minNumberDaysToMakeReservation, minNumberOfDaysToCancel = @minNumberOfDaysToCancel, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_CanteenMenu = "SET DATEFORMAT ymd UPDATE [CanteenMenu] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";
        private const string SQL_GET_CanteenPlatesType = "SET DATEFORMAT ymd SELECT * FROM CanteenPlatesType WHERE deletedAt IS NULL AND (ISNULL(@id, '') = '' OR CONVERT(nvarchar(36), id) = @id) ORDER BY name";
        /// <summary>
        /// idFather lets plate types nest.
        /// </summary>
        private const string SQL_INSERT_CanteenPlatesType = "SET DATEFORMAT ymd INSERT INTO [CanteenPlatesType] (id, idFather, name, createdAt) VALUES (@id, @idFather, @name, @now)";
        /// <summary>
        /// Can move a type under another father.
        /// </summary>
        private const string SQL_UPDATE_CanteenPlatesType = "SET DATEFORMAT ymd UPDATE [CanteenPlatesType] SET idFather = @idFather, name = @name, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// Soft delete by id.
        /// </summary>
        private const string SQL_DEL_CanteenPlatesType = "SET DATEFORMAT ymd UPDATE [CanteenPlatesType] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// The method appends the optional type filter and ORDER BY.
        /// </summary>
        private const string SQL_GET_CanteenPlates = "SET DATEFORMAT ymd SELECT cp.*, cpt.name AS plateTypeName FROM CanteenPlates cp LEFT JOIN CanteenPlatesType cpt ON cpt.id = cp.idCanteenPlatesType WHERE cp.deletedAt IS NULL AND (ISNULL(@id, '') = '' OR CONVERT(nvarchar(36), cp.id) = @id)";
        /// <summary>
        /// Exact match on name.
        /// </summary>
        private const string SQL_GET_CanteenPlatesByName = "SET DATEFORMAT ymd SELECT * FROM CanteenPlates WHERE deletedAt IS NULL AND name = @name";
        /// <summary>
        /// A plate belongs to one plate type.
        /// </summary>
        private const string SQL_INSERT_CanteenPlates = "SET DATEFORMAT ymd INSERT INTO [CanteenPlates] (id, idCanteenPlatesType, name, createdAt) VALUES (@id, @idCanteenPlatesType, @name, @now)";
        private const string SQL_UPDATE_CanteenPlates = "SET DATEFORMAT ymd UPDATE [CanteenPlates] SET idCanteenPlatesType = @idCanteenPlatesType, name = @name, updatedAt = @now WHERE id = @id AND deletedAt IS NULL";
        private const string SQL_DEL_CanteenPlates = "SET DATEFORMAT ymd UPDATE [CanteenPlates] SET deletedAt = @now WHERE id = @id AND deletedAt IS NULL";
        /// <summary>
        /// One row per plate, date and submenu.
        /// </summary>
        private const string SQL_INSERT_CanteenMenuPlates = "SET DATEFORMAT ymd INSERT INTO CanteenMenuPlates (id, idCanteenMenu, idCanteenPlates, date, submenuNumber, createdAt) VALUES (@id, @idCanteenMenu, @idCanteenPlates, @date, @submenuNumber, @now)";
        /// <summary>
        /// {0} is filled with InList placeholders.
        /// </summary>
        private const string SQL_EXEC_CanteenMenuPlates = "SET DATEFORMAT ymd UPDATE CanteenMenuPlates SET deletedAt = @now WHERE deletedAt IS NULL AND id IN ({0})";
        /// <summary>
        /// Plates of one menu between the dates, by date and submenu.
        /// </summary>
        private const string SQL_GET_CanteenMenuPlates = "SET DATEFORMAT ymd SELECT cmp.*, cp.name, cp.idCanteenPlatesType, cpt.name AS plateTypeName FROM CanteenMenuPlates cmp INNER JOIN CanteenPlates cp ON cp.id = cmp.idCanteenPlates LEFT JOIN CanteenPlatesType cpt ON cpt.id = cp.idCanteenPlatesType WHERE cmp.deletedAt IS NULL AND cmp.idCanteenMenu = @idCanteenMenu AND cmp.date >= @startDate AND cmp.date <= @endDate ORDER BY cmp.date, cmp.submenuNumber";
        /// <summary>
        /// For each plate, reservation is the id of one active booking by the employee and reserved
        /// is 1 when one exists; the menu's booking rules come along on every row.
        /// </summary>
        private const string SQL_GET_CanteenMenuReservations = "SET DATEFORMAT ymd SELECT cmp.id, cmp.date, cmp.submenuNumber, cp.name, cp.idCanteenPlatesType, cpt.name AS plateTypeName, cm.onlyOnePlateType, cm.allowSelectIndividualPlates, cm.startTime, cm.endTime, cm.reservationsNeedToBeInWeekBefore, cm.dayOfWeekUntilAllowReservation, cm.minNumberDaysToMakeReservation, cm.minNumberOfDaysToCancel, (SELECT TOP 1 r.id FROM CanteenMenuReservations r WHERE r.deletedAt IS NULL AND ISNULL(r.canceled, 0) = 0 AND r.idCanteenMenuPlates = cmp.id AND r.idEmployees = @idEmployees) AS reservation, CASE WHEN EXISTS (SELECT r.id FROM CanteenMenuReservations r WHERE r.deletedAt IS NULL AND ISNULL(r.canceled, 0) = 0 AND r.idCanteenMenuPlates = cmp.id AND r.idEmployees = @idEmployees) THEN 1 ELSE 0 END AS reserved FROM CanteenMenuPlates cmp INNER JOIN CanteenMenu cm ON cm.id = cmp.idCanteenMenu INNER JOIN CanteenPlates cp ON cp.id = cmp.idCanteenPlates LEFT JOIN CanteenPlatesType cpt ON cpt.id = cp.idCanteenPlatesType WHERE cmp.deletedAt IS NULL AND cmp.idCanteenMenu = @idCanteenMenu AND cmp.date >= @startDate AND cmp.date <= @endDate ORDER BY cmp.date, cmp.submenuNumber";
        /// <summary>
        /// Active bookings of the employee on the same menu and day as the given plate, each
        /// flagged sameType when its plate type equals the given plate's.
        /// </summary>
        private const string SQL_GET_CanteenReservationsOfDay = "SET DATEFORMAT ymd SELECT r.id, CASE WHEN cp.idCanteenPlatesType = (SELECT p2.idCanteenPlatesType FROM CanteenMenuPlates m2 INNER JOIN CanteenPlates p2 ON p2.id = m2.idCanteenPlates WHERE m2.id = @idCanteenMenuPlates) THEN 1 ELSE 0 END AS sameType FROM CanteenMenuReservations r INNER JOIN CanteenMenuPlates cmp ON cmp.id = r.idCanteenMenuPlates INNER JOIN CanteenPlates cp ON cp.id = cmp.idCanteenPlates WHERE r.deletedAt IS NULL AND ISNULL(r.canceled, 0) = 0 AND r.idEmployees = @idEmployees AND cmp.date = (SELECT m3.date FROM CanteenMenuPlates m3 WHERE m3.id = @idCanteenMenuPlates) AND cmp.idCanteenMenu = (SELECT m4.idCanteenMenu FROM CanteenMenuPlates m4 WHERE m4.id = @idCanteenMenuPlates)";
        /// <summary>
        /// A new booking starts with canceled, checkIn, confirmed and sendToPhc all 0.
        /// </summary>
        private const string SQL_INSERT_CanteenMenuReservations = "SET DATEFORMAT ymd INSERT INTO CanteenMenuReservations (id, idEmployees, idCanteenMenuPlates, dateReservation, canceled, checkIn, confirmed, sendToPhc, createdAt) VALUES (@id, @idEmployees, @idCanteenMenuPlates, @dateReservation, 0, 0, 0, 0, @now)";
        /// <summary>
        /// Marks the listed bookings cancelled and stamps dateCancel.
        /// </summary>
        private const string SQL_CANCEL_CanteenMenuReservations = "SET DATEFORMAT ymd UPDATE CanteenMenuReservations SET canceled = 1, dateCancel = @now, updatedAt = @now WHERE deletedAt IS NULL AND id IN ({0})";
        /// <summary>
        /// Marks the listed bookings confirmed.
        /// </summary>
        private const string SQL_EXEC_ConfirmCanteenMenuReservations = "SET DATEFORMAT ymd UPDATE CanteenMenuReservations SET confirmed = 1, updatedAt = @now WHERE deletedAt IS NULL AND id IN ({0})";
        /// <summary>
        /// DATEPART(weekday) numbers days by the server's DATEFIRST setting; the method appends the
        /// option filter and ORDER BY.
        /// </summary>
        private const string SQL_GET_ListCanteenMenuReservations = "SET DATEFORMAT ymd SELECT r.id, e.number, e.name, cmp.date AS dateReservation, DATEPART(weekday, cmp.date) AS weekDay, cp.name AS plates, r.createdAt, r.canceled, r.dateCancel, r.checkIn, r.dateCheckIn, r.confirmed FROM CanteenMenuReservations r INNER JOIN Employees e ON e.idEmployees = r.idEmployees INNER JOIN CanteenMenuPlates cmp ON cmp.id = r.idCanteenMenuPlates INNER JOIN CanteenPlates cp ON cp.id = cmp.idCanteenPlates WHERE r.deletedAt IS NULL AND cmp.idCanteenMenu = @idCanteenMenu AND cmp.date >= @startDate AND cmp.date <= @endDate";
        /// <summary>
        /// Active bookings with sendToPhc still 0, with employee and menu details.
        /// </summary>
        private const string SQL_GET_CanteenMenuReservationsToPhc = "SET DATEFORMAT ymd SELECT r.id, r.idEmployees, e.number, e.name, e.employeeGroup, e.employeeGroupDescription, e.position, cmp.date, cp.name AS plate, cm.name AS menuName FROM CanteenMenuReservations r INNER JOIN Employees e ON e.idEmployees = r.idEmployees INNER JOIN CanteenMenuPlates cmp ON cmp.id = r.idCanteenMenuPlates INNER JOIN CanteenPlates cp ON cp.id = cmp.idCanteenPlates INNER JOIN CanteenMenu cm ON cm.id = cmp.idCanteenMenu WHERE r.deletedAt IS NULL AND ISNULL(r.canceled, 0) = 0 AND ISNULL(r.sendToPhc, 0) = 0 AND cmp.date >= @startDate AND cmp.date <= @endDate";
        /// <summary>
        /// Marks one booking as sent by setting sendToPhc.
        /// </summary>
        private const string SQL_EXEC_CanteenMenuReservationsSendToPhc = "SET DATEFORMAT ymd UPDATE CanteenMenuReservations SET sendToPhc = 1, updatedAt = @now WHERE id = @id";

        /// <summary>
        /// An empty id becomes NULL, and ISNULL then lists every live menu.
        /// </summary>
        public DataTable GetCanteenMenu(string id)
        {
            return GetTable(SQL_GET_CanteenMenu, Param("@id", id));
        }

        /// <summary>
        /// Exact match on name.
        /// </summary>
        public DataTable GetCanteenMenuByName(string name)
        {
            return GetTable(SQL_GET_CanteenMenuByName, Param("@name", name));
        }

        /// <summary>
        /// Returns 0 or -1, not the id.
        /// </summary>
        public int AddCanteenMenu(string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CanteenMenu, Param("@id", id), Param("@name", name), Param("@onlyOnePlateType", onlyOnePlateType), Param("@allowSelectIndividualPlates", allowSelectIndividualPlates), Param("@startTime", startTime), Param("@endTime", endTime), Param("@reservationsNeedToBeInWeekBefore", reservationsNeedToBeInWeekBefore), Param("@dayOfWeekUntilAllowReservation", dayOfWeekUntilAllowReservation), Param("@minNumberDaysToMakeReservation", minNumberDaysToMakeReservation), Param("@minNumberOfDaysToCancel", minNumberOfDaysToCancel), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites every rule of a live menu.
        /// </summary>
        public int EditCanteenMenu(string id, string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_CanteenMenu, Param("@id", id), Param("@name", name), Param("@onlyOnePlateType", onlyOnePlateType), Param("@allowSelectIndividualPlates", allowSelectIndividualPlates), Param("@startTime", startTime), Param("@endTime", endTime), Param("@reservationsNeedToBeInWeekBefore", reservationsNeedToBeInWeekBefore), Param("@dayOfWeekUntilAllowReservation", dayOfWeekUntilAllowReservation), Param("@minNumberDaysToMakeReservation", minNumberDaysToMakeReservation), Param("@minNumberOfDaysToCancel", minNumberOfDaysToCancel), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete; its plate rows are not touched.
        /// </summary>
        public int DeleteCanteenMenu(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_CanteenMenu, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// An empty id lists every live type.
        /// </summary>
        public DataTable GetCanteenPlatesType(string id)
        {
            return GetTable(SQL_GET_CanteenPlatesType, Param("@id", id));
        }

        /// <summary>
        /// An empty idFather becomes NULL, which makes a top-level type.
        /// </summary>
        public int AddCanteenPlatesType(string idFather, string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CanteenPlatesType, Param("@id", id), Param("@idFather", idFather), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites father and name.
        /// </summary>
        public int EditCanteenPlatesType(string id, string idFather, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_CanteenPlatesType, Param("@id", id), Param("@idFather", idFather), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteCanteenPlatesType(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_CanteenPlatesType, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// id ?? "" and Param make a missing id NULL, so every plate is listed; the optional type
        /// list then narrows it, with the name order added last.
        /// </summary>
        public DataTable GetCanteenPlates(string id, string listIdCanteenPlatesType)
        {
            var parameters = new List<SqlParameter> { Param("@id", id ?? "") };
            String sql = SQL_GET_CanteenPlates;
            if (!string.IsNullOrEmpty(listIdCanteenPlatesType))
            {
                sql += string.Format(" AND cp.idCanteenPlatesType IN ({0})", InList("@idCanteenPlatesType", listIdCanteenPlatesType, parameters));
            }
            return GetTable(sql + " ORDER BY cp.name", parameters.ToArray());
        }

        /// <summary>
        /// Exact match on name.
        /// </summary>
        public DataTable GetCanteenPlatesByName(string name)
        {
            return GetTable(SQL_GET_CanteenPlatesByName, Param("@name", name));
        }

        /// <summary>
        /// Returns 0 or -1.
        /// </summary>
        public int AddCanteenPlates(string idCanteenPlatesType, string name)
        {
            String id = Guid.NewGuid().ToString();
            return ExecuteScalarWithParameters(SQL_INSERT_CanteenPlates, Param("@id", id), Param("@idCanteenPlatesType", idCanteenPlatesType), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Rewrites type and name.
        /// </summary>
        public int EditCanteenPlates(string id, string idCanteenPlatesType, string name)
        {
            return ExecuteScalarWithParameters(SQL_UPDATE_CanteenPlates, Param("@id", id), Param("@idCanteenPlatesType", idCanteenPlatesType), Param("@name", name), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Soft delete by id.
        /// </summary>
        public int DeleteCanteenPlates(string id)
        {
            return ExecuteScalarWithParameters(SQL_DEL_CanteenPlates, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }

        public int AddCanteenMenuPlates(string idCanteenMenu, List<string> idCanteenPlates, DateTime date, int submenuNumber)
        {
            // One row per plate; the result is the number of rows added, or -1 at the first failure.
            int added = 0;
            foreach (String idCanteenPlate in idCanteenPlates ?? new List<String>())
            {
                // date.Date stores the day at midnight, so plates added at different times of one
                // day share one date value.
                if (ExecuteScalarWithParameters(SQL_INSERT_CanteenMenuPlates, Param("@id", Guid.NewGuid().ToString()), Param("@idCanteenMenu", idCanteenMenu),
                    Param("@idCanteenPlates", idCanteenPlate), Param("@date", date.Date), Param("@submenuNumber", submenuNumber), Param("@now", DateTime.Now)) < 0)
                {
                    // Plates inserted before the failing one stay in place.
                    return -1;
                }
                added++;
            }
            // A null or empty list inserts nothing and returns 0.
            return added;
        }

        public int DeleteCanteenMenuPlates(string listIds)
        {
            var parameters = new List<SqlParameter> { Param("@now", DateTime.Now) };
            // An empty list gives IN (NULL) and changes nothing.
            String sql = string.Format(SQL_EXEC_CanteenMenuPlates, InList("@listIds", listIds, parameters));
            return ExecuteScalarWithParameters(sql, parameters.ToArray()) < 0 ? -1 : 0;
        }

        /// <summary>
        /// Plates of one menu between the dates.
        /// </summary>
        public DataTable GetCanteenMenuPlates(string idCanteenMenu, DateTime startDate, DateTime endDate)
        {
            return GetTable(SQL_GET_CanteenMenuPlates, Param("@idCanteenMenu", idCanteenMenu), Param("@startDate", startDate), Param("@endDate", endDate));
        }

        /// <summary>
        /// reservation and reserved are worked out per plate for this employee.
        /// </summary>
        public DataTable GetCanteenMenuReservations(string idCanteenMenu, string idEmployees, DateTime startDate, DateTime endDate)
        {
            return GetTable(SQL_GET_CanteenMenuReservations, Param("@idCanteenMenu", idCanteenMenu), Param("@idEmployees", idEmployees), Param("@startDate", startDate), Param("@endDate", endDate));
        }

        public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime dateReservation, bool onlyOnePlateType, bool allowSelectIndividualPlates, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, DateTime startTime)
        {
            // -2 past the booking deadline, -3 a plate of the same type is already booked that day,
            // -4 the menu allows one plate a day and one is booked, -1 error.
            if (DateTime.Now > CanteenDeadline(dateReservation, startTime, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation))
            {
                return -2;
            }
            // Loads the employee's active bookings for the menu and day of the chosen plate, each
            // flagged sameType when its plate type matches.
            DataTable booked = GetTable(SQL_GET_CanteenReservationsOfDay, Param("@idEmployees", idEmployees), Param("@idCanteenMenuPlates", idCanteenMenuPlates));
            if (booked == null)
            {
                return -1;
            }
            // Checked before the type rule, so with both rules on, any existing booking of the day
            // gives -4.
            if (onlyOnePlateType && booked.Rows.Count > 0)
            {
                return -4;
            }
            // DataTable.Select filters the rows already loaded, so no second query runs.
            if (!allowSelectIndividualPlates && booked.Select("sameType = 1").Length > 0)
            {
                return -3;
            }
            // The insert's result is returned as it comes, not mapped to 0.
            return ExecuteScalarWithParameters(SQL_INSERT_CanteenMenuReservations, Param("@id", Guid.NewGuid().ToString()), Param("@idEmployees", idEmployees),
                Param("@idCanteenMenuPlates", idCanteenMenuPlates), Param("@dateReservation", dateReservation), Param("@now", DateTime.Now));
        }

        public int DeleteCanteenMenuReservations(string listIds, DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDaysToCancel, DateTime startTime)
        {
            // -2 past the cancelling deadline; otherwise the reservations are marked cancelled.
            if (DateTime.Now > CanteenDeadline(dateReservation, startTime, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberOfDaysToCancel))
            {
                return -2;
            }
            // @now is both the cancel time and updatedAt.
            var parameters = new List<SqlParameter> { Param("@now", DateTime.Now) };
            String sql = string.Format(SQL_CANCEL_CanteenMenuReservations, InList("@id", listIds, parameters));
            // The listed bookings are all cancelled together, and the result is returned unmapped.
            return ExecuteScalarWithParameters(sql, parameters.ToArray());
        }

        public int ConfirmCanteenMenuReservations(string listIds)
        {
            var parameters = new List<SqlParameter> { Param("@now", DateTime.Now) };
            // An empty list gives IN (NULL) and changes nothing.
            String sql = string.Format(SQL_EXEC_ConfirmCanteenMenuReservations, InList("@listIds", listIds, parameters));
            return ExecuteScalarWithParameters(sql, parameters.ToArray()) < 0 ? -1 : 0;
        }

        public DataTable GetListCanteenMenuReservations(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
        {
            var parameters = new List<SqlParameter> { Param("@idCanteenMenu", idCanteenMenu), Param("@startDate", startDate), Param("@endDate", endDate) };
            // The option filter sits between the base text and ORDER BY.
            return GetTable(SQL_GET_ListCanteenMenuReservations + CanteenReservationFilter(option) + " ORDER BY cmp.date, e.name", parameters.ToArray());
        }

        public DataTable GetCanteenMenuReservationsPlates(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
        {
            // One row per reservation (number, name, date, plate, cancelled, checked in), as the plates pages' export reads them.
            return GetListCanteenMenuReservations(idCanteenMenu, startDate, endDate, option);
        }

        public DataTable GetCanteenMenuReservationsToPhc(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            // Reservations not yet sent to PHC; an empty list takes every employee.
            var parameters = new List<SqlParameter> { Param("@startDate", startDate), Param("@endDate", endDate) };
            String sql = SQL_GET_CanteenMenuReservationsToPhc;
            if (!string.IsNullOrEmpty(listIdEmployees))
            {
                sql += string.Format(" AND r.idEmployees IN ({0})", InList("@idEmployees", listIdEmployees, parameters));
            }
            return GetTable(sql + " ORDER BY cmp.date", parameters.ToArray());
        }

        /// <summary>
        /// Once marked, the booking is no longer returned by GetCanteenMenuReservationsToPhc.
        /// </summary>
        public int UpdateCanteenMenuReservationsSendToPhc(string id)
        {
            return ExecuteScalarWithParameters(SQL_EXEC_CanteenMenuReservationsSendToPhc, Param("@id", id), Param("@now", DateTime.Now)) < 0 ? -1 : 0;
        }
        #endregion


        #region Helpers
        /// <summary>
        /// An empty id is sent as NULL: the key columns are uniqueidentifier, which holds no
        /// empty text.
        /// </summary>
        private static SqlParameter Param(String name, object value)
        {
            // Example: Param("@idFather", "") binds NULL, while Param("@name", "") binds an empty
            // text. The name test ignores case, so "@IdProfile" counts as an id too.
            if (value is String && ((String)value).Length == 0 && name.StartsWith("@id", StringComparison.OrdinalIgnoreCase))
            {
                value = null;
            }
            // A null value becomes DBNull.Value, because a parameter whose value is a C# null is
            // treated as not supplied.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Turns a list of ids as the callers build it ("'a', 'b'", or plain "a,b") into one
        /// parameter per id and returns the placeholders for an IN (...) clause. An empty list
        /// gives NULL, which matches nothing.
        /// </summary>
        private static String InList(String name, String list, List<SqlParameter> parameters)
        {
            // Placeholder names collected for the IN clause.
            var names = new List<String>();
            // Example: "'a', 'b'" splits into "'a'" and " 'b'". Trimming spaces, quotes and spaces
            // again gives a and b, bound as name0 and name1, and the method returns "name0,
            // name1".
            foreach (var item in (list ?? "").Split(','))
            {
                var value = item.Trim().Trim('\'').Trim();
                // Blank pieces, as in "a,,b", are skipped and use up no suffix number.
                if (value.Length == 0) continue;
                // The suffix is the count of names kept so far, so names are unique within one
                // call.
                var parameterName = name + names.Count;
                names.Add(parameterName);
                parameters.Add(Param(parameterName, value));
            }
            // NULL makes IN (NULL), which no row satisfies.
            return names.Count == 0 ? "NULL" : string.Join(", ", names);
        }

        private DataTable GetTable(String sql, params SqlParameter[] parameters)
        {
            // The inherited call does the reading; this helper only chooses the first table.
            DataSet ds = GetFromDBWithParameters(sql, parameters);
            // A null DataSet, or one with no tables, gives null.
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// First column of the first row as text; "" when there is no row or the query fails.
        /// </summary>
        private String GetValue(String sql, params SqlParameter[] parameters)
        {
            DataTable dt = GetTable(sql, parameters);
            // A DBNull first cell also gives "".
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                // ToString formats numbers and dates with the current culture.
                return dt.Rows[0][0].ToString();
            }
            return "";
        }

        /// <summary>
        /// The same server reached through its master database, where databases are created,
        /// checked, backed up and restored.
        /// </summary>
        private String MasterConnection()
        {
            // Starts from the configured connection, so server and credentials stay the same.
            var builder = new SqlConnectionStringBuilder(GetConnection());
            // Only the database changes, to master.
            builder.InitialCatalog = "master";
            return builder.ConnectionString;
        }

        private int ExecuteOnMaster(String sql, params SqlParameter[] parameters)
        {
            try
            {
                // Opens a separate connection for each call, and the using block disposes it.
                using (SqlConnection cn = new SqlConnection(MasterConnection()))
                {
                    cn.Open();
                    // A CommandTimeout of 0 lets the command run with no time limit, where the
                    // default is 30 seconds.
                    using (SqlCommand command = new SqlCommand(sql, cn) { CommandTimeout = 0 })
                    {
                        // The parameters were made by Param and belong to no other command.
                        command.Parameters.AddRange(parameters);
                        command.ExecuteNonQuery();
                    }
                }
                // 1 means the statement ran without an exception; no row count is looked at.
                return 1;
            }
            catch (Exception ex)
            {
                // The SQL text is logged before the error; it holds placeholders, not the values.
                Log.Error("ExecuteOnMaster: " + sql);
                Log.Error("ExecuteOnMaster: " + ex.Message, ex);
                return -1;
            }
        }

        /// <summary>
        /// Last moment to book or cancel a canteen reservation: startTime on the day that lies
        /// minNumberDays before the reservation; with reservationsNeedToBeInWeekBefore, no later
        /// than that time on weekday dayOfWeekUntilAllowReservation (1 Sunday ... 7 Saturday) of
        /// the week before.
        /// </summary>
        private static DateTime CanteenDeadline(DateTime dateReservation, DateTime startTime, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDays)
        {
            // Example: a reservation on a Thursday with minNumberDays 2 and a startTime of 11:30
            // gives the Tuesday before at 11:30. Only startTime's time of day is used.
            DateTime deadline = dateReservation.Date.AddDays(-minNumberDays).Add(startTime.TimeOfDay);
            if (reservationsNeedToBeInWeekBefore)
            {
                // DayOfWeek counts Sunday as 0, so subtracting it gives the Sunday that opens the
                // reservation's week; for a Thursday (4) that is four days back.
                DateTime weekStart = dateReservation.Date.AddDays(-(int)dateReservation.DayOfWeek);
                // -7 moves to the Sunday of the week before, and dayOfWeekUntilAllowReservation -
                // 1 moves forward from there: 6 lands on that week's Friday and 1 on its Sunday.
                DateTime weekDeadline = weekStart.AddDays(-7 + dayOfWeekUntilAllowReservation - 1).Add(startTime.TimeOfDay);
                // The earlier deadline applies. In the Thursday example with 6, the previous
                // Friday at 11:30 comes before Tuesday at 11:30 and wins.
                if (weekDeadline < deadline)
                {
                    deadline = weekDeadline;
                }
            }
            return deadline;
        }

        /// <summary>
        /// option: 1 active reservations, 2 cancelled, 3 checked in; any other value lists all.
        /// </summary>
        private static String CanteenReservationFilter(int option)
        {
            // Each case returns a fixed fragment with no parameters, appended before ORDER BY.
            switch (option)
            {
                case 1: return " AND ISNULL(r.canceled, 0) = 0";
                case 2: return " AND r.canceled = 1";
                case 3: return " AND r.checkIn = 1";
                default: return "";
            }
        }
        #endregion
    }
}
