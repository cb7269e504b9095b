/*
 * Static helpers for setting up and versioning a SQL Server database through SqlHelper. Each call
 * builds and disposes its own SqlConnection from the string it is given, so no state is kept
 * between calls and callers choose the order. TestSqlConnection, CheckDatabaseExists and
 * CreateDatabase work at server level with a database name. RunScripts loads .sql files from a
 * Database subfolder and runs them batch by batch. The version and Accounts queries read or write
 * single tables. Most methods log failures through Shared.Log and return a code rather than
 * throwing, but CheckDatabaseExists has no catch.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace time.track.logic
{
    public class UtilsDatabase
    {
        /// <summary>
        /// The scripts RunScripts runs (its option): the tables, the base rows, the country rows
        /// (by language), the update, the custom SQL and the custom update.
        /// </summary>
        public enum ScriptType
        {
            /// <summary>
            /// These values equal the integer options RunScripts branches on. For example, a caller
            /// passes (int)ScriptType.INSERT_DATA_COUNTRY, which is 2, to pick the per-language
            /// data file.
            /// </summary>
            ALL_CREATION = 0,
            INSERTIONS = 1,
            INSERT_DATA_COUNTRY = 2,
            UPDATE = 3,
            PROCEDURES = 4,
            UPDATE_DATA_COUNTRY = 5
        }

        /// <summary>
        /// Opens a connection to the specified SQL server and detects errors when opening the connection.
        /// </summary>
        /// <param name="masterConnection">Connection string to a SQL Server database.</param>
        /// <returns>True if connection is valid</returns>
        public static bool TestSqlConnection(string masterConnection)
        {
            // The constructor runs outside the try. A connection string that SqlConnection rejects
            // as malformed throws here instead of returning false; only SqlException from Open is
            // turned into false.
            using (SqlConnection masterConnectionObject = new SqlConnection(masterConnection))
            {
                try
                {
                    masterConnectionObject.Open();
                    // Returning from inside the using block still disposes the connection, so a
                    // successful test leaves nothing open.
                    return true;
                }
                catch (SqlException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// CheckDatabaseExists tests if the database is already attached to the database system.
        /// </summary>
        /// <param name="masterConnection">Connection string to a SQL Server database.</param>
        /// <returns>True if the database exists</returns>
        public static bool CheckDatabaseExists(string masterConnection, string database)
        {

            string sqlCreateDBQuery = "SELECT database_id FROM sys.databases WHERE Name = @name; ";
            DataSet dsSql = null;
            using (SqlConnection sqlConnection = new SqlConnection(masterConnection))
            {
                // A null name is sent as an empty string, which matches no row. Connection or
                // query errors are not caught here and reach the caller.
                dsSql = SqlHelper.ExecuteDataset(sqlConnection, CommandType.Text, sqlCreateDBQuery, new SqlParameter("@name", database ?? string.Empty));
            }
            if (dsSql != null)
            {
                // Any returned row means the name exists; the database_id value itself is never
                // read.
                if (dsSql.Tables.Count > 0 && dsSql.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;

        }


        /// <summary>
        /// CreateDatabase creates the database if it does not exist yet.
        /// </summary>
        /// <param name="masterConnection">Connection string to a SQL Server database.</param>
        /// <returns>Returns 1 on success and -1 if it failed</returns>
        public static int CreateDatabase(string masterConnection, string database)
        {

            // CREATE DATABASE cannot take a variable as its name, so the parameter is
            // bracket-quoted with QUOTENAME and run as dynamic SQL. This keeps the name as data
            // rather than spliced into the statement text.
            string sqlCreateDBQuery = "IF NOT EXISTS(SELECT * FROM sys.databases WHERE name = @name) BEGIN DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@name); EXEC(@sql); END; ";

            int result = 1;

            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(masterConnection))
                {
                    // Because of the IF NOT EXISTS guard, a database that already exists also ends
                    // with result 1.
                    SqlHelper.ExecuteScalar(sqlConnection, CommandType.Text, sqlCreateDBQuery, new SqlParameter("@name", database ?? string.Empty));
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Shared.Log.Debug("ExecuteScalar: " + sqlCreateDBQuery);
                Shared.Log.Error("ExecuteScalar: " + ex.Message, ex);
            }

            return result;
        }


        public static int RunScripts(string connectionString, int option, string path, string language, string database)
        {
            // Normalises the folder so every script path can be built by plain concatenation. For
            // example, "C:\App" becomes "C:\App\", and option 0 then reads
            // "C:\App\Database\sql.sql".
            if (!path.EndsWith("\\")) path += "\\";

            FileInfo scriptFile = null;
            string script = string.Empty;

            // An option outside 0 to 5 leaves scriptFile null. The FullName access below then
            // throws inside the try, and the method returns -2.
            if(option == 0)
                scriptFile = new FileInfo(path + "Database\\sql.sql");
            else if (option == 1)
                scriptFile = new FileInfo(path + "Database\\data.sql");
            else if (option == 2)
            {
                // Only "AO" and "MZ" select their own file. Any other value, including null, falls
                // through to PT_data.sql.
                if (language == "AO")
                    scriptFile = new FileInfo(path + "Database\\AO_data.sql");
                else if (language == "MZ")
                    scriptFile = new FileInfo(string.Format(path + "\\Database\\MZ_data.sql", language));
                else
                    scriptFile = new FileInfo(path + "Database\\PT_data.sql");
            }
            else if (option == 3)
                scriptFile = new FileInfo(path + "Database\\update.sql");
            else if (option == 4)
            {
                // The custom scripts are optional. A missing file returns 0 before anything is
                // read, so callers can tell "nothing to run" apart from success (1) and failure
                // (-1 or -2).
                if (!System.IO.File.Exists(path + "Database\\customsql.sql"))
                {
                    return 0;
                }
                scriptFile = new FileInfo(path + "Database\\customsql.sql");
            }
            else if (option == 5)
            {
                if (!System.IO.File.Exists(path + "Database\\customupdate.sql"))
                {
                    return 0;
                }
                scriptFile = new FileInfo(path + "Database\\customupdate.sql");
            }

            

            try
            {
                // Scripts are decoded as Windows code page 1252 rather than UTF-8, so accented
                // characters must be saved in that encoding.
                using (StreamReader sr = new StreamReader(scriptFile.FullName, System.Text.Encoding.GetEncoding(1252)))
                {
                    script = sr.ReadToEnd();
                }

                // A DB_NAME placeholder is replaced in every occurrence. Only when there is none
                // is a leading USE statement cut away up to the first "IF". For example, "USE
                // Foo\r\nIF EXISTS..." becomes "IF EXISTS...", so the batches run against the
                // database the connection string names.
                if (script.Contains("DB_NAME"))
                {
                    script = script.Replace("DB_NAME", database);
                }
                else if (script.StartsWith("USE ") && script.IndexOf("IF") >= 0)
                {
                    script = script.Remove(0, script.IndexOf("IF"));
                }
            }
            catch (System.Exception e)
            {
                Shared.Log.Error("Cannot load Update Script!! ", e);
                return -2;
            }

            // Return codes are 1 when all batches ran, -1 on a failed batch, -2 when the script
            // could not be loaded, and 0 when an optional custom file is absent.
            int result = 1;

            try
            {
                // Batches are separated only by "GO" with a single space on each side. A GO line
                // surrounded by line breaks is not a separator and stays inside the batch text.
                string[] commands = script.Split(new string[] { " GO " }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < commands.Length; i++)
                {
                    // Chunks that are empty, exactly a line break, or start with "--" are skipped.
                    // A chunk with leading whitespace before a comment is still executed.
                    if (commands[i] == System.String.Empty || commands[i] == "\r\n" || commands[i].StartsWith("--"))
                        continue;
                    Shared.Log.Debug(string.Format("{0}/{1}> [{2}]", i+1, (commands.Length - 1), commands[i]));
                    
                    try
                    {
                        // Each batch gets a fresh connection and no transaction. When a later
                        // batch fails, the earlier ones stay applied, and rerunning the script
                        // repeats them.
                        using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                        {
                            SqlHelper.ExecuteScalar(sqlConnection, CommandType.Text, commands[i]);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        string msg = string.Format("bool ProcessDump(Session pXpoSession, string pFilename, string pCommandSeparator, Dictionary<string, string> pReplaceables) :: Error executing Sql Command: [{0}]{1}Exception: [{2}]"
                                                                        , commands[i]
                                                                        , Environment.NewLine
                                                                        , ex.Message);
                        Shared.Log.Error(string.Format("{0} : {1}", msg,ex.Message), ex);

                        // A failure in the batch that checks for a radius column on Zones is
                        // logged and skipped. Any other failing batch stops the run at once with
                        // -1.
                        if (commands[i].Contains("select * from sys.columns where Name = N'radius' and Object_ID = Object_ID(N'Zones')"))
                        {
                            continue;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // This is reached only by errors outside the per-batch try, such as in the split
                // loop. The whole script text is logged at debug level.
                result = -1;
                Shared.Log.Debug("ExecuteScalar: " + script);
                Shared.Log.Error("ExecuteScalar: " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Updates the database version. Executes the sql command into a specific database
        /// </summary>
        /// <param name="connectionString">Full path to the database</param>
        /// <param name="version">Version of the database to be updated</param>
        /// <returns>Returns 1 if database was sucessfully updated and -1 if it failed</returns>
        public static int UpdateDatabaseVersion(string connectionString, string version)
        {
            // ExecuteScalar does not report affected rows, so the method returns 1 even when no
            // DBVersion row has app 'time' and nothing changes.
            string sqlCreateQuery = "UPDATE DBVersion SET version = @version WHERE app = 'time' ";

            int result = 1;

            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                {
                    SqlHelper.ExecuteScalar(sqlConnection, CommandType.Text, sqlCreateQuery, new SqlParameter("@version", version ?? string.Empty));
                }
            }
            catch (System.Exception ex)
            {
                result = -1;
                Shared.Log.Debug("ExecuteScalar: " + sqlCreateQuery);
                Shared.Log.Error("ExecuteScalar: " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Gets the current database version from a specific database on the server
        /// </summary>
        /// <param name="connectionString">Full path to the database</param>
        /// <returns>Returns the current database version</returns>
        public static string GetDatabaseVersion(string connectionString)
        {

            string getFromDBStatement = "SELECT * FROM DBVersion WHERE app = 'time' ";
            DataSet ds = null;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                {
                    ds = SqlHelper.ExecuteDataset(sqlConnection, CommandType.Text, getFromDBStatement);
                }
            }
            catch (System.Exception ex)
            {
                Shared.Log.Debug("GetFromDB: " + getFromDBStatement);
                Shared.Log.Error("GetFromDB: " + ex.Message, ex);
            }

            // Both a failed query (ds left null) and a missing row give "". Otherwise the first
            // column of the first row is returned, whichever column the table defines first, and a
            // database NULL also becomes "".
            if (ds != null)
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0][0].ToString();
                else
                    return "";
            }
            else
                return "";
        }


        /// <summary>
        /// Counts the rows of Accounts by loading the whole table into a DataSet.
        /// </summary>
        public static int GetCloudClients(string connectionString)
        {
            string sqlQuery = "SELECT * FROM Accounts";

            try
            {
                DataSet ds = null;
                using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                {
                    ds = SqlHelper.ExecuteDataset(sqlConnection, CommandType.Text, sqlQuery);
                }
                if (ds != null)
                {
                    // An empty table returns -1, the same as an error, so this method never
                    // returns 0.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        return ds.Tables[0].Rows.Count;
                    else
                        return -1;
                }
            }
            catch (System.Exception ex)
            {
                Shared.Log.Debug("GetFromDB: " + sqlQuery);
                Shared.Log.Error("GetFromDB: " + ex.Message, ex);
            }

            return -1;
        }
    }
}
