/*
 * Gives the rest of the program one object for all database work on a single account, backed by a
 * set of per-area helper objects. The constructor settles the account connection string first, in
 * cloud mode by querying an Accounts catalogue, and only then hands that string to every helper,
 * so that order must hold. CheckDatabaseVersion uses the aux-tables helper to create or upgrade
 * the account database by running numbered script options and then stamping a version. The
 * catalogue methods query Accounts either through CloudConnectionString or, when it is "", through
 * a connection read from app settings. Most other methods forward straight to one helper,
 * sometimes reducing a DataSet to its first table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Microsoft.ApplicationBlocks.Data;
using Data;
using time.track.utils;
using Shared = time.track.utils.Shared;

namespace DataLayer
{
    public partial class DataLayer
    {
        #region Attributes

        private readonly string picturesLocation;
        /// <summary>
        /// Get-only, so it is set only in the constructor. In cloud mode it ends up as the string
        /// found in the catalogue, or "" when the lookup finds nothing.
        /// </summary>
        public string ConnectionString { get; }
        /// <summary>
        /// Used as the prefix of log lines when UseCloud is true, and as the key for the catalogue
        /// lookup in the constructor.
        /// </summary>
        public string AccountID { get; }
        /// <summary>
        /// Setting this after construction changes which branch the catalogue methods take. It does
        /// not change the helpers, which already hold their own connection string.
        /// </summary>
        public string CloudConnectionString { get; set; }
        /// <summary>
        /// Read by the constructor to choose the connection mode, and by CheckDatabaseVersion to
        /// decide whether log lines carry the account prefix.
        /// </summary>
        public bool UseCloud { get; set; }

        /// <summary>
        /// Each helper is built once in the constructor from the same ConnectionString and is
        /// readonly. Reassigning ConnectionString later could not reach them anyway, because that
        /// property has no setter.
        /// </summary>
        private readonly Employees dbEmployees;
        private readonly Payroll dbPayroll;
        private readonly AuxTables dbAuxTables;
        private readonly Schedules dbSchedules;
        private readonly scalesServices dbScalesServices;
        private readonly Devices dbDevices;
        private readonly Moviments dbMoviments;
        private readonly HoursPackageRealTime dbHoursPackage;
        private readonly Constructions dbConstructions;
        private readonly CostCenter dbCostCenter;
        private readonly Alarm dbAlarm;
        private readonly Skills dbSkills;
        private readonly WorkFunctions dbWorkFunctions;
        private readonly Users dbUsers;
        private readonly Warnings dbWarnings;
        private readonly TaskManagement dbTaskManagement;
        private readonly Alerts dbAlerts;
        #endregion

        #region Constructor
        /// <summary>
        /// When useCloud is false, sqlConnectionString is the account database itself and
        /// CloudConnectionString stays null. Because null is not equal to "", the catalogue methods
        /// below then take their CloudConnectionString branch with a null string.
        /// </summary>
        public DataLayer(string accountID, string picturesLocations, string sqlConnectionString, bool useCloud)
        {
            // These assignments come first because the cloud branch below reads UseCloud and
            // overwrites ConnectionString.
            picturesLocation = picturesLocations;
            AccountID = accountID;
            ConnectionString = sqlConnectionString;
            UseCloud = useCloud;

            // When this is false, no catalogue query runs and the given string is used as is for
            // every helper.
            if (UseCloud)
            {
                // The account prefix appears only in cloud mode, which is always the case inside
                // this branch.
                Shared.Log.Debug((UseCloud ? AccountID : "") + " accountID: " + accountID);
                //Obtem a Connection String do Servidor para onde o objeto faz as queries
                CloudConnectionString = sqlConnectionString;
                // Cleared first so that an empty account ID, or an account that cannot be found,
                // leaves the account connection string empty rather than pointing at the
                // catalogue.
                ConnectionString = "";
                //Vai a cloud buscar a Connection String para o acesso a BD da Account
                if (accountID != "")
                {
                    // This must run before the helper objects below are built, because each of
                    // them takes ConnectionString when it is constructed and would not see a later
                    // change.
                    ConnectionString = GetConnectionStringFromAccountID(accountID);
                }
            }

            // Every helper shares the account connection string resolved above. In cloud mode that
            // string may be empty when the lookup found nothing.
            dbEmployees = new Employees(ConnectionString);
            dbPayroll = new Payroll(ConnectionString);
            dbConstructions = new Constructions(ConnectionString);
            dbAuxTables = new AuxTables(ConnectionString);
            dbSchedules = new Schedules(ConnectionString);
            dbScalesServices = new scalesServices(ConnectionString);
            dbDevices = new Devices(ConnectionString);
            dbMoviments = new Moviments(ConnectionString);
            dbHoursPackage = new HoursPackageRealTime(ConnectionString);
            dbCostCenter = new CostCenter(ConnectionString);
            dbAlarm = new Alarm(ConnectionString);
            dbSkills = new Skills(ConnectionString);
            dbWorkFunctions = new WorkFunctions(ConnectionString);
            dbUsers = new Users(ConnectionString);
            dbWarnings = new Warnings(ConnectionString);
            dbTaskManagement = new TaskManagement(ConnectionString);
            // This is the last of the seventeen helpers. SetSendToCloud lists the same seventeen.
            dbAlerts  = new Alerts(ConnectionString);
        }
        #endregion

        #region Check Database
        /// <summary>
        /// path and language are passed unchanged to every RunScripts call. appVersion is used both
        /// for the comparison and as the value stamped afterwards. Passing "-1" skips the numeric
        /// comparison, so only an unstamped database gets updated. All exceptions are logged and
        /// swallowed, so the caller is never told that something failed.
        /// </summary>
        public void CheckDatabaseVersion(string path, string language, string appVersion)
        {
            try
            {
                Shared.Log.Info((UseCloud ? AccountID : "") + " CheckDatabaseVersion ");
                // The result picks the path: create the database from scratch, or compare versions
                // and update the existing one.
                var databaseExists = dbAuxTables.CheckDatabaseExists();
                Shared.Log.Info((UseCloud ? AccountID : "") + " databaseExists: " + databaseExists);
                Shared.Log.Debug((UseCloud ? AccountID : "") + " currentVerion: " + appVersion);
                if (databaseExists)
                {
                    var databaseVersion = dbAuxTables.GetDatabaseVersion();
                    Shared.Log.Debug((UseCloud ? AccountID : "") + " databaseVersion: " + databaseVersion);
                    // Stays false unless the database is unstamped or the app version is
                    // numerically higher, so a matching or newer database is left untouched.
                    var needToUpdate = false;
                    // The literal "VERSION_NUMBER" and an empty value both count as a database
                    // that has never been stamped, so the update scripts always run for them,
                    // whatever appVersion holds.
                    if (databaseVersion == "VERSION_NUMBER" || databaseVersion == "")
                    {
                        needToUpdate = true;
                    }
                    else if (appVersion != "-1")
                    {
                        // This try covers only the parsing, so a bad version string skips the
                        // update without leaving the outer method.
                        try
                        {
                            //to calculate only with the first 3 numbers
                            var currentVersionValues = appVersion.Split('.');
                            // Packs major.minor.build into one comparable number, e.g. "2.3.15"
                            // gives 2*10000000 + 3*10000 + 15 = 20030015. Only the first three
                            // parts are used, so a fourth part never affects the result. Fewer
                            // than three parts or a non-numeric part throws, and the catch below
                            // leaves needToUpdate false.
                            long currentVersionNumber = (int.Parse(currentVersionValues[0])) * 10000000 + (int.Parse(currentVersionValues[1])) * 10000 + (int.Parse(currentVersionValues[2]));

                            //to calculate only with the first 3 numbers
                            var databaseVersionValues = databaseVersion.ToString().Split('.');
                            // Parsed the same way as the app version. For example, database
                            // "2.3.9" gives 20030009 and app "2.3.15" gives 20030015, so an update
                            // is needed. The packing keeps versions in order only while the minor
                            // part stays below 1000 and the build below 10000.
                            long databaseVersionNumber = (int.Parse(databaseVersionValues[0])) * 10000000 + (int.Parse(databaseVersionValues[1])) * 10000 + (int.Parse(databaseVersionValues[2]));

                            //if cloud app version is greater than the database version
                            if (currentVersionNumber > databaseVersionNumber)
                            {
                                needToUpdate = true;
                            }
                        }
                        catch (Exception e)
                        {
                            // Only the message and exception are logged here, without the account
                            // prefix that the other log lines carry.
                            Shared.Log.Error(e.Message, e);
                        }
                    }

                    if (needToUpdate)
                    {
                        // Both update script options receive the same path and language as the
                        // creation path.
                        Shared.Log.Info((UseCloud ? AccountID : "") + " needToUpdate");
                        // Script option 3 must return a value of zero or more before option 5 runs
                        // and the version is stamped. On a negative result the stored version is
                        // kept, so the next check tries the update again.
                        if (dbAuxTables.RunScripts(3, path, language) >= 0)
                        {
                            dbAuxTables.RunScripts(5, path, language);
                            Shared.Log.Debug((UseCloud ? AccountID : "") + " success run update script");
                            // The version is written only after the scripts run, so a failure part
                            // way through never marks the database as current.
                            dbAuxTables.UpdateDatabaseVersion(appVersion);
                        }
                    }
                }
                else
                {
                    // Each creation step is gated on the one before returning zero or more, in the
                    // order: create the database, then scripts 0, 1, 2 and 4. The version is
                    // stamped only when that whole chain gets through script 2, so a database left
                    // half built has no version recorded.
                    if (dbAuxTables.CreateDatabase() >= 0)
                    {
                        // Reached only when CreateDatabase returns zero or more. A negative result
                        // ends the method silently, with no error log.
                        Shared.Log.Debug((UseCloud ? AccountID : "") + " success CreateDatabase");
                        // The log messages name script 0 as table creation, script 1 as data
                        // insertion and script 4 as country data. Script 2 has no message of its
                        // own.
                        if (dbAuxTables.RunScripts(0, path, language) >= 0)
                        {
                            Shared.Log.Debug((UseCloud ? AccountID : "") + " success create tables");
                            if (dbAuxTables.RunScripts(1, path, language) >= 0)
                            {
                                Shared.Log.Debug((UseCloud ? AccountID : "") + " success insert data");
                                if (dbAuxTables.RunScripts(2, path, language) >= 0)
                                {
                                    // The result of script 4 is not checked, so the version is
                                    // stamped even if this step fails. Script 5 in the update path
                                    // is handled the same way.
                                    dbAuxTables.RunScripts(4, path, language);
                                    Shared.Log.Debug((UseCloud ? AccountID : "") + " success insert country data");
                                    dbAuxTables.UpdateDatabaseVersion(appVersion);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches anything thrown by the existence check, the version read or any script
                // run, and logs it with an empty message.
                Shared.Log.Error("", e);
            }
        }
        #endregion

        #region Parent Function
        /// <summary>
        /// Passes the flag to every helper object so that they all behave the same way. A helper
        /// added to the constructor also has to be added here.
        /// </summary>
        public void SetSendToCloud(bool sendToCloud)
        {
            // Each call only forwards the flag. This method keeps no copy of it, so the helpers
            // alone hold the current value.
            dbEmployees.SetSendToCloud(sendToCloud);
            dbPayroll.SetSendToCloud(sendToCloud);
            dbConstructions.SetSendToCloud(sendToCloud);
            dbAuxTables.SetSendToCloud(sendToCloud);
            dbSchedules.SetSendToCloud(sendToCloud);
            dbScalesServices.SetSendToCloud(sendToCloud);
            dbDevices.SetSendToCloud(sendToCloud);
            dbMoviments.SetSendToCloud(sendToCloud);
            dbHoursPackage.SetSendToCloud(sendToCloud);
            dbCostCenter.SetSendToCloud(sendToCloud);
            dbAlarm.SetSendToCloud(sendToCloud);
            dbSkills.SetSendToCloud(sendToCloud);
            dbWorkFunctions.SetSendToCloud(sendToCloud);
            dbUsers.SetSendToCloud(sendToCloud);
            dbWarnings.SetSendToCloud(sendToCloud);
            dbTaskManagement.SetSendToCloud(sendToCloud);
            dbAlerts.SetSendToCloud(sendToCloud);
        }
        #endregion


        #region Cloud

        /// <summary>
        /// Looks up the account's database connection string in the central Accounts catalogue. It
        /// returns "" when no catalogue string is set, when no active account matches (state &gt;
        /// 0), or when the query fails.
        /// </summary>
        private string GetConnectionStringFromAccountID(string pAccountID)
        {
            string connectionString = "";
            // The single parameter inside "in (...)" binds the whole account ID as one value, so
            // the query matches at most that exact Account_id and not a list.
            string commandCloudDB = "select * from Accounts where Account_id in (@AccountID) and state > 0 ";

            try
            {
                // An empty catalogue string skips the query, and the method returns "".
                if (CloudConnectionString != "")
                {
                    DataSet ds;
                    // ExecuteDataset fills a disconnected DataSet, so its rows stay readable after
                    // this using block disposes the connection.
                    using (SqlConnection sqlConnCloud = new SqlConnection(CloudConnectionString))
                    {
                        // A null account ID is sent as "" rather than as a database NULL.
                        ds = SqlHelper.ExecuteDataset(sqlConnCloud, CommandType.Text, commandCloudDB, new SqlParameter("@AccountID", pAccountID ?? ""));
                    }
                    // Both a null dataset and a dataset with no tables fall through to the ""
                    // default.
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // If several active rows match, the first row returned is used.
                            connectionString = ds.Tables[0].Rows[0]["ConnectionString"].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The catch covers both the connection and the read of the ConnectionString
                // column, and on any failure the method returns "".
                Shared.Log.Error("GetConnectionStringFromAccountID: " + e.Message, e);
            }

            return connectionString;
        }

        /// <summary>
        /// Returns the catalogue row or rows for an active account. The fallback branch reads the
        /// catalogue connection from the CloudDbConnSQLServer app setting. On failure the method
        /// returns an empty table, never null, unless the dataset returned is null.
        /// </summary>
        public DataTable GetAccountDetails(string pAccountID)
        {
            // Because the table starts empty, a failure in either branch returns no rows instead
            // of null, unless a null dataset is assigned at the ?. below.
            DataTable accChosed = new DataTable();
            string commandCloudDB = "select * from Accounts where Account_id in (@AccountID) and state > 0 ";

            if (CloudConnectionString != "")
            {
                try
                {
                    using (SqlConnection sqlConnCloud = new SqlConnection(CloudConnectionString))
                    {
                        // If the dataset has no tables, Tables[0] throws before the assignment.
                        // The catch then keeps the empty table set above.
                        accChosed = SqlHelper.ExecuteDataset(sqlConnCloud, CommandType.Text, commandCloudDB, new SqlParameter("@AccountID", pAccountID ?? ""))?.Tables[0];
                    }
                }
                catch (Exception e)
                {
                    Shared.Log.Error("", e);
                }
            }
            else
            {
                try
                {
                    // This connection is disposed when the block ends, even if the query throws.
                    using (var sqlConnCloud = new SqlConnection
                    {
                        ConnectionString = ConfigurationManager.AppSettings["CloudDbConnSQLServer"].ToString()
                    })
                    {
                        if (sqlConnCloud.State != ConnectionState.Open)
                        {
                            // The connection is new here, so this check always opens it before the
                            // query runs.
                            sqlConnCloud.Open();
                        }

                        var _Ds = SqlHelper.ExecuteDataset(sqlConnCloud, CommandType.Text, commandCloudDB, new SqlParameter("@AccountID", pAccountID ?? ""));

                        // Unlike the branch above, this one checks for at least one table before
                        // reading Tables[0].
                        if (_Ds.Tables.Count > 0)
                            accChosed = _Ds.Tables[0];

                        sqlConnCloud.Close();
                    }
                }
                catch (Exception e)
                {
                    // The CloudDbConnSQLServer setting being absent makes ToString throw here, and
                    // the empty table is returned.
                    Shared.Log.Error("GetAccountDetails: " + e.Message, e);
                }
            }

            return accChosed;
        }
        
        /// <summary>
        /// Defaults to 15 users when the account is missing or the lookup fails, so a failed lookup
        /// grants that allowance instead of zero.
        /// </summary>
        public int GetNumberOfUsersFromAccountID(string pAccountID)
        {
            // Any path that does not reach a matching row leaves this value of 15.
            int numberOfUsers = 15;

            string command = "select * from Accounts where Account_id in (@AccountID) and state > 0 ";

            if (CloudConnectionString != "")
            {
                try
                {
                    DataSet ds;
                    using (SqlConnection sqlConn = new SqlConnection(CloudConnectionString))
                    {
                        ds = SqlHelper.ExecuteDataset(sqlConn, CommandType.Text, command, new SqlParameter("@AccountID", pAccountID ?? ""));
                    }

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // A DBNull or non-numeric NumberOfUsers makes Convert.ToInt32 throw.
                            // The catch then returns the default of 15.
                            numberOfUsers = Convert.ToInt32(ds.Tables[0].Rows[0]["NumberOfUsers"]);
                        }
                    }
                }
                catch (Exception e)
                {
                    Shared.Log.Error("", e);
                }
            }
            else
            {
                try
                {
                    // This connection comes from the CloudDbConnSQLServer app setting, as in
                    // GetAccountDetails.
                    var sqlConn = new SqlConnection
                    {
                        ConnectionString = ConfigurationManager.AppSettings["CloudDbConnSQLServer"].ToString()
                    };
                    if (sqlConn.State != ConnectionState.Open)
                    {
                        sqlConn.Open();
                    }

                    // Tables[0] is read without a count check. A result with no tables throws, and
                    // the catch keeps the default.
                    DataSet _Ds = SqlHelper.ExecuteDataset(sqlConn, CommandType.Text, command, new SqlParameter("@AccountID", pAccountID ?? ""));


                    // In this branch the value is read only when exactly one active row matches.
                    // Duplicate rows keep the default, whereas the other branch takes the first
                    // row.
                    if (_Ds.Tables[0].Rows.Count == 1)
                        numberOfUsers = Convert.ToInt32(_Ds.Tables[0].Rows[0]["NumberOfUsers"]);
                    

                    sqlConn.Close();
                }
                catch (Exception e)
                {
                    // The error is logged, and the method still returns whatever numberOfUsers
                    // holds at that point, normally 15.
                    Shared.Log.Error("GetNumberOfUsersFromAccountID: " + e.Message, e);
                }
            }

            return numberOfUsers;
        }
        
        /// <summary>
        /// Defaults to 15 days from now when the account is missing or the lookup fails. A DBNull
        /// ExpirationDate throws inside Convert.ToDateTime and is logged, so the default is
        /// returned.
        /// </summary>
        public DateTime GetExpirationDateFromAccountID(string pAccountID)
        {
            // Worked out from the local clock at the time of the call, so two calls can return
            // different defaults.
            DateTime expirationDate = DateTime.Now.AddDays(15);

            string command = "select * from Accounts where Account_id in (@AccountID) and state > 0 ";

            if (CloudConnectionString != "")
            {
                try
                {
                    DataSet ds;
                    using (SqlConnection sqlConn = new SqlConnection(CloudConnectionString))
                    {
                        ds = SqlHelper.ExecuteDataset(sqlConn, CommandType.Text, command, new SqlParameter("@AccountID", pAccountID ?? ""));
                    }

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // Uses the first matching row, as the user count does in this branch.
                            expirationDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ExpirationDate"]);
                        }
                    }
                }
                catch (Exception e)
                {
                    Shared.Log.Error("", e);
                }
            }
            else
            {
                try
                {
                    var sqlConn = new SqlConnection
                    {
                        ConnectionString = ConfigurationManager.AppSettings["CloudDbConnSQLServer"].ToString()
                    };
                    if (sqlConn.State != ConnectionState.Open)
                    {
                        sqlConn.Open();
                    }

                    // This branch uses the app-setting connection, the same fallback the other
                    // catalogue methods use.
                    DataSet _Ds = SqlHelper.ExecuteDataset(sqlConn, CommandType.Text, command, new SqlParameter("@AccountID", pAccountID ?? ""));

                    // The value is read only when exactly one active row matches, the same rule
                    // used for the user count.
                    if (_Ds.Tables[0].Rows.Count == 1)
                        expirationDate = Convert.ToDateTime(_Ds.Tables[0].Rows[0]["ExpirationDate"]);
                        

                    sqlConn.Close();
                }
                catch (Exception e)
                {
                    // After logging, the default of 15 days from now is returned unless a date was
                    // already read.
                    Shared.Log.Error("GetNumberOfUsersFromAccountID: " + e.Message, e);
                }
            }

            return expirationDate;
        }
        
        /// <summary>
        /// Adds up employees with a non-zero number across every active, unexpired account of type
        /// TIMETRACK_CLOUD, opening one connection per account.
        /// </summary>
        public int GetNumberOfUsersCloud()
        {
            // Starts at zero, so an empty catalogue or a failure before any account is read
            // returns 0.
            int numberOfUsers = 0;

            // The current time is put into the SQL text as a yyyy-MM-dd HH:mm:ss literal, so
            // whether it is interpreted as local time or UTC depends on SharedUtils.
            string commandAccounts = "SELECT * FROM Accounts WHERE AccountType_id = 'TIMETRACK_CLOUD' AND state > 0 AND ExpirationDate >= '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", true) + "'";

            if (CloudConnectionString != "")
            {
                try
                {
                    DataSet dsAccounts;
                    using (SqlConnection sqlConnCloud = new SqlConnection(CloudConnectionString))
                    {
                        // Runs without parameters, because the only variable value is already in
                        // the SQL text.
                        dsAccounts = SqlHelper.ExecuteDataset(sqlConnCloud, CommandType.Text, commandAccounts);
                    }

                    if (dsAccounts != null && dsAccounts.Tables.Count > 0)
                    {
                        if (dsAccounts.Tables[0].Rows.Count > 0)
                        {
                            // A failure on any single account database stops the loop through the
                            // shared catch. The partial sum gathered so far is still returned.
                            for (int i = 0; i < dsAccounts.Tables[0].Rows.Count; i++)
                            {
                                // Each account row names its own database, and a separate
                                // connection is opened for each one.
                                string connString = dsAccounts.Tables[0].Rows[i]["ConnectionString"].ToString();

                                using (SqlConnection sqlConnAccount = new SqlConnection(connString))
                                {
                                    // Counts employees whose number is not 0. For example, three
                                    // accounts with 4, 0 and 7 such employees give 11.
                                    DataSet ds = SqlHelper.ExecuteDataset(sqlConnAccount, CommandType.Text, "SELECT COUNT(*) FROM Employees WHERE number <> 0 ");
                                    if (ds != null && ds.Tables.Count > 0)
                                    {
                                        var dt = ds.Tables[0];
                                        if (dt.Rows.Count > 0)
                                        {
                                            // The running total builds up across accounts in row
                                            // order.
                                            numberOfUsers = numberOfUsers + Convert.ToInt32(dt.Rows[0][0]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Shared.Log.Error("", e);
                }
            }
            else
            {
                try
                {
                    var sqlConn = new SqlConnection
                    {
                        ConnectionString = ConfigurationManager.AppSettings["CloudDbConnSQLServer"].ToString()
                    };
                    if (sqlConn.State != ConnectionState.Open)
                    {
                        sqlConn.Open();
                    }

                    DataSet _Ds = SqlHelper.ExecuteDataset(sqlConn, CommandType.Text, commandAccounts);

                    // Tables[0] is read without a count check. An exception here or in any account
                    // query stops the loop, and the partial total is kept.
                    for (int i = 0; i < _Ds.Tables[0].Rows.Count; i++)
                    {
                        string connString = _Ds.Tables[0].Rows[i]["ConnectionString"].ToString();

                        using (SqlConnection sqlConnAccount = new SqlConnection(connString))
                        {
                            DataSet ds = SqlHelper.ExecuteDataset(sqlConnAccount, CommandType.Text, "SELECT COUNT(*) FROM Employees WHERE number <> 0 ");
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                var dt = ds.Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    numberOfUsers = numberOfUsers + Convert.ToInt32(dt.Rows[0][0]);
                                }
                            }
                        }
                    }

                    // Reached only if every account query succeeded.
                    sqlConn.Close();

                }
                catch (Exception e)
                {
                    // Logs the failure, and the total gathered before the exception is returned.
                    Shared.Log.Error("GetNumberOfUsersCloud: " + e.Message, e);
                }
            }

            return numberOfUsers;
        }
        #endregion

        #region Aux Tables
        /// <summary>
        /// Counts the database as reachable when the exception-type lookup returns anything other
        /// than null.
        /// </summary>
        public bool Ping()
        {
            // Returns false only when the helper returns null. An exception thrown by the helper
            // is not caught here.
            return dbAuxTables.GetAllExceptionType() != null;
        }

        /// <summary>
        /// The result comes straight from the helper, with no logging or catch here.
        /// </summary>
        public int BackupDB(string pathBKLocation, string dbName)
        {
            return dbAuxTables.BackupDB(pathBKLocation, dbName);
        }

        /// <summary>
        /// Restores from pathFile into the database named dbName, and returns the helper's result
        /// unchanged.
        /// </summary>
        public int RestoreDB(string pathFile, string dbName)
        {
            return dbAuxTables.RestoreDB(pathFile, dbName);
        }

        /// <summary>
        /// Takes the same script options that CheckDatabaseVersion uses, where a negative result
        /// counts as failure.
        /// </summary>
        public int RunUpdateScript(int option, string pathToExe, string language)
        {
            return dbAuxTables.RunScripts(option, pathToExe, language);
        }

        /// <summary>
        /// Returns the helper's string unchanged. This layer does not read or turn it into anything
        /// else.
        /// </summary>
        public string hasuser(String idDepart)
        {
            return dbAuxTables.hasuser(idDepart);
        }

        public DataTable getDepartName(string id)
        {
            // The null-conditional guards only against a null DataSet. A DataSet with no tables
            // still throws when Tables[0] is read.
            return dbAuxTables.GetDepartmentName(id)?.Tables[0];
        }

        public DataTable getDepartmentsDetails(string idDepartment)
        {
            // Uses the same first-table reduction as getDepartName, so a DataSet with no tables
            // throws here too.
            return dbAuxTables.GetDepartmentsDetails(idDepartment)?.Tables[0];
        }

        public DataTable getDepartmentByCode(string code)
        {
            // Looks up by department code and returns only the first table of the helper's
            // DataSet.
            return dbAuxTables.getDepartmentByCode(code)?.Tables[0];
        }

        public string GetDepartmentByName(string name)
        {
            // Returns a string, whereas GetDepartmentDataTableByName below returns the full table
            // for the same name.
            return dbAuxTables.GetDepartmentByName(name);
        }

        public DataTable GetDepartmentDataTableByName(string name)
        {
            return dbAuxTables.GetDepartmentDataTableByName(name);
        }

        /// <summary>
        /// Narrows the name lookup to one parent department, so equal names under different parents
        /// can be told apart.
        /// </summary>
        public string getDepartmentByNameAnFather(string name, string father)
        {
            return dbAuxTables.GetDepartmentByNameAndFather(name, father);
        }

        /// <summary>
        /// Goes to the devices helper, not the aux-tables helper, even though it sits in this
        /// region.
        /// </summary>
        public string GetIpServer()
        {
            return dbDevices.GetIpServer();
        }

        /// <summary>
        /// Returns the helper's int result for the given department ID unchanged.
        /// </summary>
        public int unboundEmployeesDepart(string id)
        {
            return dbAuxTables.unboundEmployeesDepart(id);
        }

        /// <summary>
        /// Loads every lookup table in one call. Any failure returns null for the whole set, never
        /// a partial result.
        /// </summary>
        public AllAuxTables getAllAuxTables(bool portal, bool allReasons, string idUsers, bool isAdmin)
        {
            // Assigned only after every lookup succeeds. The catch returns null, so a partly
            // filled object is never returned.
            AllAuxTables tables;
            try
            {
                // The lookups run one after another as separate queries, so the cost grows with
                // the number of tables.
                DataTable breakTypes = dbAuxTables.GetAllBreakType();
                DataTable cities = dbAuxTables.GetAllCities();
                DataTable countries = dbAuxTables.GetAllCountries();
                DataTable devices = dbDevices.GetAllDevices();
                DataTable devicesType = dbAuxTables.GetAllDevicesType();
                DataTable funcs = dbAuxTables.GetAllFunctions();
                DataTable roles = dbAuxTables.GetAllRoles();
                DataTable holidays = dbAuxTables.GetAllHolidays();
                DataTable movTypes = dbAuxTables.GetAllMovimentsType();
                DataTable nationalities = dbAuxTables.GetAllNationalities();
                // An empty filter is passed, the same value a caller of getAllProfiles could pass.
                DataTable profiles = dbAuxTables.GetAllProfiles("");
                // With allReasons false, only the reasons available to idUsers are loaded.
                // Otherwise every reason is loaded.
                DataTable reasons = allReasons ? dbAuxTables.GetAllReasons() : dbAuxTables.GetUsersReasons(idUsers);
                DataTable parameters = dbAuxTables.GetAllParameters();
                DataTable academicDegree = dbAuxTables.GetAllAcademicDegree();
                DataTable typeExtraHours = dbAuxTables.GetAllTypeExtraHours();
                DataTable skills = dbAuxTables.GetAllSkills();
                DataTable contracts = dbAuxTables.GetAllContracts();
                DataTable aptitudeExams = dbAuxTables.GetAllAptitudeExams();
                DataTable operationalRequirements = dbAuxTables.GetAllOperationalRequirements();
                DataTable taskManagementProfiles = dbAuxTables.getAllTaskManagementProfile();
                DataTable taskManagementUnits = dbAuxTables.getAllTaskManagementUnits();
                DataTable systemAuditType = dbAuxTables.getAllSystemAuditType();
                DataTable allContingent = dbAuxTables.getAllContingent();
                DataTable movimentsReasons = dbAuxTables.GetAllMovimentsReasons();

                DataTable schedulesBreaks = dbSchedules.GetAllSchedulesBreaks();
                // Always called with false. This method has no way for a caller to change that
                // flag.
                DataTable allConstructions = dbConstructions.GetAllConstructions(false);
                DataTable allCostCenters = dbCostCenter.GetAllCostCenter(idUsers);
                DataTable allDepartments = dbAuxTables.getAllDepartments(idUsers);
                // Both flags are fixed at false, and only idUsers varies.
                DataTable allEmployeesDetails = dbEmployees.getAllEmployeesDetails(idUsers, false, false);
                DataTable allFunctions = dbEmployees.getAllCareerFunctions();
                // The cost centres, departments and employee details above are filtered by
                // idUsers, while the other tables are not.
                DataTable schedules = dbSchedules.GetAllSchedules("", false);

                // Arguments are positional, so their order must match the AllAuxTables constructor
                // exactly. isAdmin is passed last.
                tables = new AllAuxTables(breakTypes, cities, countries, devices, devicesType, funcs, roles,
                                    holidays, movTypes, nationalities, profiles, reasons, parameters, academicDegree, typeExtraHours,
                                    skills, contracts, aptitudeExams, operationalRequirements, taskManagementProfiles, taskManagementUnits, systemAuditType, allContingent, movimentsReasons,
                                    schedulesBreaks, allConstructions, allCostCenters, allDepartments, allEmployeesDetails, allFunctions, schedules, isAdmin);
            }
            catch (Exception e)
            {
                Shared.Log.Error("getAllAuxTables from!", e);
                // Returning null means callers must check for it before using any table.
                return null;
            }
            return tables;
        }

        #region AcademicDegree
        public DataTable getAllAcademicDegree()
        {
            // Returns the helper's table of all academic degrees unchanged.
            return dbAuxTables.GetAllAcademicDegree();
        }

        public DataTable getAcademicDegreeById(string idAcademicDegree)
        {
            // Returns a DataTable directly, whereas several other by-ID lookups here reduce a
            // DataSet to its first table.
            return dbAuxTables.GetAcademicDegreeById(idAcademicDegree);
        }

        public int addAcademicDegree(string name, string description)
        {
            // The int result comes straight from the helper.
            return dbAuxTables.addAcademicDegree(name, description);
        }

        public int changeAcademicDegree(string idAcademicDegree, string name, string description)
        {
            // Updates name and description together, so both must be supplied even when only one
            // changes.
            return dbAuxTables.changeAcademicDegree(idAcademicDegree, name, description);
        }

        public int delAcademicDegree(string idAcademicDegree)
        {
            // The result comes straight from the helper, with no checks here.
            return dbAuxTables.delAcademicDegree(idAcademicDegree);
        }

        #endregion

        #region BreakType Function

        public DataTable getAllBreakTypes()
        {
            // The same call that getAllAuxTables uses for its break types.
            return dbAuxTables.GetAllBreakType();
        }

        public DataTable getBreakTypeById(String idBreakType)
        {
            // Reduced to the first table, so a DataSet with no tables throws here.
            return dbAuxTables.GetBreakTypeById(idBreakType)?.Tables[0];
        }

        /// <summary>
        /// The default duration is carried as a DateTime, not a TimeSpan.
        /// </summary>
        public int addBreakType(String name, String description, DateTime defaultDuration)
        {
            return dbAuxTables.addBreakType(name, description, defaultDuration);
        }

        public int changeBreakType(String idBreakType, String name, String description, DateTime defaultDuration)
        {
            // Passes the same DateTime duration form that addBreakType uses.
            return dbAuxTables.changeBreakType(idBreakType, name, description, defaultDuration);
        }

        public int delBreakType(String idBreakType)
        {
            // The int result comes straight from the helper.
            return dbAuxTables.delBreakType(idBreakType);
        }
        #endregion

        #region Cities Functions

        public DataTable getAllCities()
        {
            // The same call that getAllAuxTables uses for its cities.
            return dbAuxTables.GetAllCities();
        }

        public DataTable getCitiesByName(String name)
        {
            // Name lookup that returns the helper's table unchanged.
            return dbAuxTables.GetCitiesByName(name);
        }

        public DataTable getCitiesById(String idCity)
        {
            // Reduced to the first table, as with the break-type lookup by ID.
            return dbAuxTables.GetCitiesById(idCity)?.Tables[0];
        }

        public int addCity(string name)
        {
            // Only the name is stored through this method.
            return dbAuxTables.addCity(name);
        }

        public int changeCity(string idCity, string name)
        {
            // The result comes straight from the helper.
            return dbAuxTables.changeCity(idCity, name);
        }

        public int delCity(string idCity)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delCity(idCity);
        }
        #endregion

        #region Countries Functions

        public DataTable getAllCountries()
        {
            // The same call that getAllAuxTables uses for its countries.
            return dbAuxTables.GetAllCountries();
        }

        public DataTable getCountryByName(String countryName)
        {
            // Returns a table, so more than one match can come back.
            return dbAuxTables.GetCountryByName(countryName);
        }

        public DataTable getCountryById(String idCountry)
        {
            // Unlike getCitiesById, the helper already returns a DataTable here.
            return dbAuxTables.GetCountryById(idCountry);
        }

        public int addCountry(String name)
        {
            // Only the name is passed, as with cities and nationalities.
            return dbAuxTables.addCountry(name);
        }

        public int changeCountry(String idCountry, String name)
        {
            // The result comes straight from the helper.
            return dbAuxTables.changeCountry(idCountry, name);
        }

        public int delCountry(String idCountry)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delCountry(idCountry);
        }

        #endregion

        #region Department Fuctions

        public DataTable getAllDepartments(string idUser)
        {
            // The same call that getAllAuxTables uses, filtered by idUser.
            return dbAuxTables.getAllDepartments(idUser);
        }

        public string addDepartment(String idFather, String name, String description, String code, string css)
        {
            // Returns a string from the helper, not the int that most add methods here return.
            return dbAuxTables.addDepartment(idFather, name, description, code, css);
        }

        public int changeDepartment(string idDepartment, string idFather, string name, string description, string code, string css)
        {
            // idFather is passed along with the other fields, so the parent can change in the same
            // call.
            return dbAuxTables.changeDepartment(idDepartment, idFather, name, description, code, css);
        }

        public int ChangeDepartmentName(string idDepartment, string name)
        {
            // Changes only the name. Use changeDepartment to update the other fields.
            return dbAuxTables.ChangeDepartmentName(idDepartment, name);
        }

        public int delDepartment(string idDepartment)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delDepartment(idDepartment);
        }

        #endregion

        #region Devices Functions

        public DataTable getAllDevicesType()
        {
            // The same call that getAllAuxTables uses for its device types.
            return dbAuxTables.GetAllDevicesType();
        }

        public DataTable GetAllDevicesTypeBrand()
        {
            // Returns the helper's table of device brands unchanged.
            return dbAuxTables.GetAllDevicesTypeBrand();
        }

        /// <summary>
        /// Empty strings are the defaults for both filters, and they are passed through unchanged.
        /// </summary>
        public DataTable GetDevicesTypeModel(String idDevicesTypeBrand = "", String type = "")
        {
            return dbAuxTables.GetDevicesTypeModel(idDevicesTypeBrand, type);
        }
        #endregion

        #region Functions
        public DataTable GetAllFunctions()
        {
            // The same call that getAllAuxTables uses for its functions.
            return dbAuxTables.GetAllFunctions();
        }

        #region Mobile
        public DataTable GetAllFunctionsMobile()
        {
            // Reduced to the first table of the helper's DataSet.
            return dbAuxTables.GetAllFunctionsMobile()?.Tables[0];
        }

        public DataTable GetRoleFunctionsMobile(string idRole)
        {
            // Reduced to the first table of the helper's DataSet.
            return dbAuxTables.getRoleFunctionsMobile(idRole)?.Tables[0];
        }

        public int AddFunctionsRoles(string idFunction, string idRole)
        {
            // Adds a link between one function and one role.
            return dbAuxTables.addFunctionsRoles(idFunction, idRole);
        }

        public int DelFunctionsRoles(string idFunctionsRoles)
        {
            // Removes a single link, identified by its own ID rather than by function and role.
            return dbAuxTables.delFunctionsRoles(idFunctionsRoles);
        }

        public int DeleteFunctionsRolesByRole(string idRoles)
        {
            // Removes every function link of the given role in one call.
            return dbAuxTables.DeleteFunctionsRolesByRole(idRoles);
        }
        #endregion

        public DataTable GetRoleFunctions(string idRole)
        {
            // Unlike the mobile variant, the helper already returns a DataTable.
            return dbAuxTables.getRoleFunctions(idRole);
        }
        #endregion

        #region Holidays

        public DataTable getAllHolidays()
        {
            // The same call that getAllAuxTables uses for its holidays.
            return dbAuxTables.GetAllHolidays();
        }

        public DataTable GetHolidaysByID(String idHoliday)
        {
            // Returns the helper's table for the given holiday ID.
            return dbAuxTables.GetHolidaysByID(idHoliday);
        }

        /// <summary>
        /// The date is given as separate day, month and year integers, and each is forwarded
        /// unchanged.
        /// </summary>
        public string addHolidays(int day, int month, int year, Boolean fixe, string name, string description, String holidayCity, Boolean halfDay)
        {


            // Returns the new holiday's identifier as a string, whereas most other add methods
            // return an int.
            return dbAuxTables.addHolidays(day, month, year, fixe, name, description,holidayCity, halfDay);
        }

        public int changeHolidays(string idHolidays, int day, int month, int year, bool fixe, string name, string description, String holidayCity, Boolean halfDay)
        {
            // Takes the same fields as addHolidays, plus the holiday's ID first.
            return dbAuxTables.changeHolidays(idHolidays, day, month, year, fixe, name, description, holidayCity, halfDay);
        }

        public DataTable GetHolidayFromDate(DateTime date)
        {
            // Takes a full DateTime, whereas adding and changing take separate day, month and
            // year.
            return dbAuxTables.GetHolidayFromDate(date);
        }

        public int delHolidays(String idHolidays)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delHolidays(idHolidays);
        }
        #endregion

        #region Moviments_Type

        public DataTable getAllMovimentsType()
        {
            // The same call that getAllAuxTables uses for its movement types.
            return dbAuxTables.GetAllMovimentsType();
        }
        #endregion

        #region Nationalities

        public DataTable getAllNationalities()
        {
            // The same call that getAllAuxTables uses for its nationalities.
            return dbAuxTables.GetAllNationalities();
        }

        public DataTable getNationalitiesByName(String name)
        {
            // Name lookup that returns the helper's table unchanged.
            return dbAuxTables.GetNationalitiesByName(name);
        }

        public DataTable getNationalitiesById(String idNationality)
        {
            // ID lookup that returns the helper's table unchanged.
            return dbAuxTables.GetNationalitiesById(idNationality);
        }

        public int addNationality(String name)
        {
            // Only the name is passed, as with cities and countries.
            return dbAuxTables.addNationality(name);
        }

        public int changeNationality(String idNationality, String name)
        {
            // The result comes straight from the helper.
            return dbAuxTables.changeNationality(idNationality, name);
        }

        public int delNationality(String idNationality)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delNationality(idNationality);
        }

        #endregion

        #region Parameters

        public DataTable getAllParameters()
        {
            // The same call that getAllAuxTables uses for its parameters.
            return dbAuxTables.GetAllParameters();
        }

        public int changeParametro(string idParametro, string value)
        {
            // Looks the parameter up by its ID, and the value is passed as a string.
            return dbAuxTables.changeParameters(idParametro, value);
        }

        public int changeParametroByName(String name, string value)
        {
            // Same change as changeParametro, but the parameter is found by name.
            return dbAuxTables.changeParametersByName(name, value);
        }

        public int setParametroDefault(string idParametro)
        {
            // Resets one parameter by ID, using whatever default the helper applies.
            return dbAuxTables.setParametersDefault(idParametro);
        }
        #endregion

        #region Profiles

        public DataTable getAllProfiles(String filter)
        {
            // getAllAuxTables passes "" as the filter when it loads all profiles.
            return dbAuxTables.GetAllProfiles(filter);
        }

        public String addProfile(String name, String desc, String workType, String code, Boolean availableToAllDepartments, Boolean enabled)
        {
            // Returns the new profile's identifier as a string.
            return dbAuxTables.addProfile(name, desc, workType, code, availableToAllDepartments, enabled);
        }

        public int changeProfile(String idProfile, String name, String description, String workType, String code, Boolean availableToAllDepartments, Boolean enabled)
        {
            // The flags are positional and must stay in this order when passed to the helper.
            return dbAuxTables.changeProfile(idProfile, name, description, workType, code, availableToAllDepartments, enabled);
        }

        public int delProfile(String idProfile)
        {
            // The result comes straight from the helper.
            return dbAuxTables.delProfile(idProfile);
        }

        public String getProfileWorktype(String idProfile)
        {
            // Returns the stored work type for one profile as a string.
            return dbAuxTables.getProfileWorktype(idProfile);
        }
        #endregion

        #region Reasons

        public DataTable getAllReasons()
        {
            // Loads every reason. getAllAuxTables uses this only when allReasons is true.
            return dbAuxTables.GetAllReasons();
        }

        public DataTable getReasonsById(String idReason)
        {
            // Returns the helper's table for the given reason ID.
            return dbAuxTables.GetReasonsById(idReason);
        }

        public DataTable getReasonsByCode(String code)
        {
            // Code lookup that returns a table, so more than one match can come back.
            return dbAuxTables.GetReasonsByCode(code);
        }

       
        /// <summary>
        /// Every argument is forwarded in the declared order. Many neighbouring arguments are
        /// Booleans, so swapping two compiles without error but silently changes what is stored.
        /// </summary>
        public String addReasons(string name, string description, string code, String backColor, String textColor,
            int minDuration, int maxDuration, Boolean workDays, Boolean calendarDays, Boolean needContingent, Boolean countAbsenteeism, Boolean discountFromExpectedHours,
            Boolean adjustFixedPeriod, Boolean separateFixedPeriod, Boolean discountFromPackageHours, Boolean addToEffectiveHours, Boolean discountFromVacations,
            Boolean countAsPresence, Boolean countToMealAllowance, Boolean discountFromSalary, Boolean justifiedAbsences, Boolean discountMealAllowance,
            Boolean countBalanceReport, Boolean discountBalanceReport, Boolean countToEffectiveHours, Boolean discountFromCompensatoryBreak, Boolean isExported
            , Boolean discountFromVacationsNextYear, Boolean showInVacations, Boolean backColorYellowExportGerhup, Boolean differentColorsWhenMovements,
            String backColorWhenMovements, String textColorWhenMovements, Boolean alertsWhenMovements, Boolean allowEditHours, Boolean standardReason,
            int numberOfApprovalsRequired, Boolean allSuperiorLevels, string customApprovalLevels, int minDurationMinutes, int maxDurationMinutes, Boolean groupOnExport, Boolean exportedInDays, String abbreviation,
            Boolean deleteVacationDay, Boolean mandatoryAddJustificationDocument, bool absenceTimeIsAddedToTheEffectiveHoursColumn, Boolean addAbsencesOnHolidaysIfHaveSchedule, Boolean countAsDayOff)
        {
            // The argument order here must match the helper's addReasons signature one to one, and
            // the helper's string result is returned unchanged.
            return dbAuxTables.addReasons(name, description, code, backColor, textColor, minDuration, maxDuration, workDays, calendarDays, needContingent, countAbsenteeism, discountFromExpectedHours, adjustFixedPeriod, separateFixedPeriod, discountFromPackageHours, addToEffectiveHours, discountFromVacations, countAsPresence, countToMealAllowance, discountFromSalary, justifiedAbsences, discountMealAllowance, countBalanceReport, discountBalanceReport
                                , countToEffectiveHours, discountFromCompensatoryBreak, isExported, discountFromVacationsNextYear, showInVacations,
                                     backColorYellowExportGerhup, differentColorsWhenMovements, backColorWhenMovements, textColorWhenMovements, alertsWhenMovements,
                                     allowEditHours, standardReason, numberOfApprovalsRequired, allSuperiorLevels, customApprovalLevels, minDurationMinutes, maxDurationMinutes, groupOnExport,
                                     exportedInDays, abbreviation, deleteVacationDay, mandatoryAddJustificationDocument, absenceTimeIsAddedToTheEffectiveHoursColumn, addAbsencesOnHolidaysIfHaveSchedule,
                                     countAsDayOff);
        }
        #endregion
        #endregion
    }
}
