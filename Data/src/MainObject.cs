/*
 * A base class for SQL Server access. Each helper opens its own connection, runs a plain or
 * parameterized statement, and on any exception logs it with the password removed, then returns -1
 * or null instead of throwing. SetConnection must be called first; it stores the main connection
 * string and builds a second "master" string from it. Most helpers put "SET DATEFORMAT ymd" in
 * front of the text so that yyyy-MM-dd literals parse the same way on every server language. After
 * a write succeeds, sendToCloud (switched on by SetSendToCloud) stores the statement,
 * base64-encoded, in the SyncToServer table of the main database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using time.track.utils.Shared;
using System.Threading;

namespace Data
{
    public class MainObject
    {
        /// <summary>
        /// Main connection string used by most helpers and by sendToCloud; it stays empty until
        /// SetConnection runs.
        /// </summary>
        private string _connectionString = "";
        /// <summary>
        /// Built by SetConnection from parts 1, 3 and 4 of the main string; it stays empty when the
        /// main string has three or fewer ';' parts.
        /// </summary>
        private string _masterConnectionString = "";
        /// <summary>
        /// Off by default; sendToCloud and ExecuteScalarWithParameters do nothing for the cloud
        /// unless it is set.
        /// </summary>
        private bool _sendToCloud = false;
        public static int MaxTentativas = 3;

        protected bool SetConnection(string conn)
        {
            var result = true;
            try
            {
                // Stored before the split, so a string that fails to split is still used as the
                // main connection.
                _connectionString = conn;
                var connVector = _connectionString.Split(';');
                if (connVector.Length > 3)
                {
                    // With "Data Source=s;Initial Catalog=d;User ID=u;Password=p" this gives "Data
                    // Source=s;User ID=u;Password=p". The second part is dropped, so a master
                    // connection opens the login's default database; parts after the fourth are
                    // not copied.
                    _masterConnectionString = string.Format(@"{0};{1};{2}", connVector[0], connVector[2], connVector[3]);
                }
            }
            catch (Exception ex)
            {
                // If conn is null, Split throws and the error is logged here.
                Log.Error("conn: " + SafeConnectionString(conn));
                Log.Error("SetConnection: " + ex.Message, ex);
            }

            return result;
        }

        public string GetConnection()
        {
            return _connectionString;
        }

        public string GetDatabaseName()
        {
            // Reads the second ';' part and returns the text after its first '='; for the example
            // above this is "d". It throws when the string has fewer parts or no '='.
            return GetConnection().Split(';')[1].Split('=')[1];
        }

        public void SetSendToCloud(bool sendToCloud)
        {
            _sendToCloud = sendToCloud;
        }

        /// <summary>
        /// Used by every log line that names a connection, so the password never reaches the log.
        /// </summary>
        private static string SafeConnectionString(string conn)
        {
            try
            {
                // The builder parses the string, and Remove drops the password entry before the
                // string is rebuilt.
                var builder = new SqlConnectionStringBuilder(conn ?? "");
                builder.Remove("Password");
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                // An unparsable string is replaced whole rather than logged raw.
                return "(connection string hidden)";
            }
        }

        /// <summary>
        /// Runs the text as a non-query. It returns the rows affected as reported by SqlHelper, 1
        /// when ignoreResult is set, or -1 on any failure.
        /// </summary>
        protected int ExecuteScalar(string strSql, bool ignoreResult = false, bool ignoreSendToCloud = false)
        {
            var result = 1;
            try
            {
                // The check looks anywhere in the text, so a caller that sets its own date format
                // keeps it.
                if (!strSql.Contains("SET DATEFORMAT"))
                {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    cn.Open();
                    result = SqlHelper.ExecuteNonQuery(cn, CommandType.Text, strSql);
                }

                // Statements that touch no rows make ExecuteNonQuery report -1 or 0; ignoreResult
                // lets callers count those as success.
                if (ignoreResult)
                {
                    result = 1;
                }
                
                // Reached only after the statement ran, so a failed write is never queued;
                // sendToCloud still checks _sendToCloud itself.
                if (!ignoreSendToCloud)
                {
                    sendToCloud(strSql);
                }
            }
            catch (Exception ex)
            {
                // Returning 1 makes callers see this statement as a success.
                if (strSql.Contains("select * from sys.columns where Name = N'radius' and Object_ID = Object_ID(N'Zones')")) return 1; // incompatibilidad con el radius, pero no hay que mostrarlo en el log
                
                result = -1;
                Log.Error("ExecuteScalar: " + SafeConnectionString(_connectionString));
                Log.Error("ExecuteScalar: " + strSql);
                Log.Error("ExecuteScalar: " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Same contract as ExecuteScalar, but it builds its own SqlCommand so CommandTimeout (in
        /// seconds, 300 by default) can be set.
        /// </summary>
        protected int ExecuteScalarTimeOut(string strSql, bool ignoreResult = false, bool ignoreSendToCloud = false, int timeout = 300)
        {
            var result = 1;
            try
            {
                if (!strSql.Contains("SET DATEFORMAT")) {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (var cn = new SqlConnection(_connectionString))
                {
                    cn.Open();
                    var sqlCommand = new SqlCommand(strSql, cn) { CommandTimeout = timeout };
                    result = sqlCommand.ExecuteNonQuery();
                }

                if (ignoreResult)
                {
                    result = 1;
                }

                if (!ignoreSendToCloud)
                {
                    sendToCloud(strSql);
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Log.Error("ExecuteScalarTimeOut: " + SafeConnectionString(_connectionString));
                Log.Error("ExecuteScalarTimeOut: " + strSql);
                Log.Error("ExecuteScalarTimeOut: " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Runs on the caller's connection string with no date-format prefix and no ignoreResult.
        /// Any cloud copy is still written to the main database by sendToCloud.
        /// </summary>
        protected int ExecuteScalarCustomConnection(string strSql, string sqlConnection, bool ignoreSendToCloud = false)
        {
            var result = 1;
            try
            {
                using (SqlConnection cn = new SqlConnection(sqlConnection))
                {
                    result = SqlHelper.ExecuteNonQuery(cn, CommandType.Text, strSql);
                }

                if (!ignoreSendToCloud)
                {
                    sendToCloud(strSql);
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Log.Error("ExecuteScalarCustomConnection: " + SafeConnectionString(sqlConnection));
                // The failing statement is logged at Debug level here, while the other helpers log
                // it as an error.
                Log.Debug("ExecuteScalarCustomConnection: " + strSql);
                Log.Error("ExecuteScalarCustomConnection: " + ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Runs on the master connection through SqlHelper.ExecuteScalar and discards its value, so
        /// success always returns 1 whatever the statement affected.
        /// </summary>
        protected int ExecuteScalarMaster(string strSql, bool ignoreSendToCloud = false)
        {
            var result = 1;
            try
            {
                using (SqlConnection cn = new SqlConnection(_masterConnectionString))
                {
                    SqlHelper.ExecuteScalar(cn, CommandType.Text, strSql);
                }

                if (!ignoreSendToCloud)
                {
                    sendToCloud(strSql);
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Log.Error("ExecuteScalarMaster: " + SafeConnectionString(_masterConnectionString));
                Log.Error("ExecuteScalarMaster: " + strSql);
                Log.Error("ExecuteScalarMaster: " + ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// The caller builds the command and keeps it; only the connection is attached here. There
        /// is no date-format prefix and no cloud copy.
        /// </summary>
        protected int ExecuteNonQuery(SqlCommand command)
        {
            var result = 0;
            try
            {
                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    cn.Open();
                    command.Connection = cn;
                    result = command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Log.Error("ExecuteNonQuery: " + SafeConnectionString(_connectionString));
                Log.Error("ExecuteNonQuery: " + ex.Message, ex);
            }
            return result;
        }
        
        protected DataSet GetFromDB(string strSql)
        {
            DataSet result = null;
            try
            {
                // Text starting with WITH is left alone, because a common table expression cannot
                // follow another statement unless that statement ends in a semicolon. The test is
                // case-sensitive and does not trim leading spaces.
                if (!strSql.Contains("SET DATEFORMAT") && !strSql.StartsWith("WITH"))
                {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    // Returns null when the query fails, so callers must check before using
                    // Tables.
                    result = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql);
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetFromDB: " + SafeConnectionString(_connectionString));
                Log.Error("GetFromDB: " + strSql);
                Log.Error("GetFromDB: " + ex.Message, ex);
            }
            return result;
        }        

        /// <summary>
        /// With timeout 0 the query uses SqlHelper's default command timeout; any other value
        /// builds a command with that timeout in seconds. Only the first result table is returned,
        /// or null on failure or when no table comes back.
        /// </summary>
        protected DataTable GetFromDBDataTable(string strSql, int timeout = 0)        
        {
            DataTable result = null;
            try
            {
                if (!strSql.Contains("SET DATEFORMAT") && !strSql.StartsWith("WITH"))
                {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    if (timeout == 0)
                    {
                        var dataset = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql);
                        if (dataset != null && dataset.Tables.Count > 0)
                        {
                            result = dataset.Tables[0];
                        }
                    }
                    else
                    {
                        cn.Open();
                        using (SqlCommand com = new SqlCommand())
                        {
                            com.Connection = cn;
                            com.CommandTimeout = timeout;
                            com.CommandType = CommandType.Text;
                            com.CommandText = strSql;

                            //Pass the select command to the sqlData adapter
                            SqlDataAdapter da = new SqlDataAdapter();
                            da.SelectCommand = com;

                            DataSet ds = new DataSet();
                            // Fill opens and closes the connection only when it is closed, so the
                            // connection opened above stays in use until the using block ends.
                            da.Fill(ds);
                            if (ds != null && ds.Tables.Count > 0)
                                result = ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetFromDBDataTable: " + SafeConnectionString(_connectionString));
                Log.Error("GetFromDBDataTable: " + strSql);
                Log.Error("GetFromDBDataTable: " + ex.Message, ex);
            }
            return result;
        }


        /// <summary>
        /// Runs on the caller's connection string without the date-format prefix.
        /// </summary>
        protected DataSet GetFromDBCustomConnection(string strSql, string sqlConnection)
        {
            DataSet result = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(sqlConnection))
                {
                    result = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql);
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetFromDBCustomConnection: " + SafeConnectionString(sqlConnection));
                Log.Error("GetFromDBCustomConnection: " + strSql);
                Log.Error("GetFromDBCustomConnection: " + ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Runs on the master connection string without the date-format prefix; it returns null on
        /// failure.
        /// </summary>
        protected DataSet GetFromDBMaster(string strSql)
        {
            DataSet result = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(_masterConnectionString))
                {
                    result = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql);
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetFromDBMaster: " + SafeConnectionString(_masterConnectionString));
                Log.Error("GetFromDBMaster: " + strSql);
                Log.Error("GetFromDBMaster: " + ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Same contract as GetFromDB (null on failure, logged), with the values passed as
        /// parameters instead of written into the text.
        /// </summary>
        protected DataSet GetFromDBWithParameters(string strSql, params SqlParameter[] parameters)
        {
            DataSet result = null;
            try
            {
                if (!strSql.Contains("SET DATEFORMAT") && !strSql.StartsWith("WITH"))
                {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    // The values travel as parameters, so they never become part of the logged or
                    // executed text.
                    result = SqlHelper.ExecuteDataset(cn, CommandType.Text, strSql, parameters);
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetFromDBWithParameters: " + SafeConnectionString(_connectionString));
                Log.Error("GetFromDBWithParameters: " + strSql);
                Log.Error("GetFromDBWithParameters: " + ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Same contract as ExecuteScalar (rows affected, -1 on failure), with the values passed
        /// as parameters. The cloud queue gets the text with the values written in, as it gets
        /// every other statement.
        /// </summary>
        protected int ExecuteScalarWithParameters(string strSql, params SqlParameter[] parameters)
        {
            // There is no ignoreResult or ignoreSendToCloud flag here; the raw row count is
            // returned.
            var result = 1;
            try
            {
                if (!strSql.Contains("SET DATEFORMAT"))
                {
                    strSql = "SET DATEFORMAT ymd " + strSql;
                }

                using (SqlConnection cn = new SqlConnection(_connectionString))
                {
                    cn.Open();
                    result = SqlHelper.ExecuteNonQuery(cn, CommandType.Text, strSql, parameters);
                }

                // Checked before WriteParameterValues, so the literal text is built only when it
                // will be queued.
                if (_sendToCloud)
                {
                    sendToCloud(WriteParameterValues(strSql, parameters));
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Log.Error("ExecuteScalarWithParameters: " + SafeConnectionString(_connectionString));
                Log.Error("ExecuteScalarWithParameters: " + strSql);
                Log.Error("ExecuteScalarWithParameters: " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// A parameter for the helpers above. Null, a date before SQL Server's first datetime
        /// (DateTime.MinValue stands for "no date" in the callers) and an empty key ("@id...")
        /// are stored as NULL.
        /// </summary>
        protected static SqlParameter Param(string name, object value)
        {
            // For example, Param("@idManager", "") gives NULL while Param("@name", "") keeps the
            // empty string. DateTime.MinValue falls below SQL datetime's earliest value and also
            // becomes NULL.
            if (value == null || (value is DateTime && (DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) ||
                (value is string && (string)value == "" && name.StartsWith("@id")))
            {
                return new SqlParameter(name, DBNull.Value);
            }
            return new SqlParameter(name, value);
        }

        protected static SqlParameter Param(string name, byte[] value)
        {
            // Size -1 makes the parameter varbinary(max); a null array is sent as NULL.
            return new SqlParameter(name, SqlDbType.VarBinary, -1) { Value = (object)value ?? DBNull.Value };
        }

        /// <summary>
        /// Inserts one row with a new GUID key; each parameter names its column (@name gives
        /// [name]) and createdAt is set. Returns the new key, or "-1" on failure.
        /// </summary>
        protected string InsertWithParameters(string table, string keyColumn, params SqlParameter[] values)
        {
            // The key is made here, so callers learn it only from the return value.
            var id = Guid.NewGuid().ToString();
            // Substring(1) drops the '@', so each name must start with exactly one prefix
            // character. For table "Zones", key "idZone" and Param("@radius", 5), this gives
            // "INSERT INTO Zones (idZone, [radius], createdAt) VALUES (@idZone, @radius,
            // GETDATE())".
            var sql = "INSERT INTO " + table + " (" + keyColumn + ", " +
                string.Join(", ", values.Select(p => "[" + p.ParameterName.Substring(1) + "]")) + ", createdAt) VALUES (@" + keyColumn + ", " +
                string.Join(", ", values.Select(p => p.ParameterName)) + ", GETDATE())";
            // The key parameter is added after the values, and only a positive row count returns
            // the new key.
            return ExecuteScalarWithParameters(sql, values.Concat(new[] { Param("@" + keyColumn, id) }).ToArray()) > 0 ? id : "-1";
        }

        /// <summary>
        /// Sets the given columns and updatedAt on the row whose keyColumn is key. Returns the
        /// rows changed, or -1 on failure.
        /// </summary>
        protected int UpdateWithParameters(string table, string keyColumn, string key, params SqlParameter[] values)
        {
            // For Param("@radius", 5) on key column idZone, this gives "UPDATE Zones SET [radius]
            // = @radius, updatedAt = GETDATE() WHERE idZone = @key_". No value parameter may
            // itself be named @key_.
            var sql = "UPDATE " + table + " SET " +
                string.Join(", ", values.Select(p => "[" + p.ParameterName.Substring(1) + "] = " + p.ParameterName)) +
                ", updatedAt = GETDATE() WHERE " + keyColumn + " = @key_";
            // The key goes through Param, so an empty key with a name starting "@id" does not
            // apply; "@key_" keeps the empty string.
            return ExecuteScalarWithParameters(sql, values.Concat(new[] { Param("@key_", key) }).ToArray());
        }

        /// <summary>
        /// Writes each parameter's value into the text as a literal, longest names first so @id
        /// does not cut into @idEmployees.
        /// </summary>
        private static string WriteParameterValues(string strSql, SqlParameter[] parameters)
        {
            // Dates are written to the second, bools as 1 or 0, byte arrays as 0x hex, and int,
            // long, double and decimal with the invariant culture so the decimal point is '.'.
            // Other types, such as float or Guid, become quoted text with each ' doubled.
            foreach (var p in parameters.OrderByDescending(x => x.ParameterName.Length))
            {
                string literal;
                if (p.Value == null || p.Value == DBNull.Value) literal = "NULL";
                else if (p.Value is DateTime) literal = "'" + ((DateTime)p.Value).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                else if (p.Value is bool) literal = (bool)p.Value ? "1" : "0";
                else if (p.Value is byte[]) literal = "0x" + BitConverter.ToString((byte[])p.Value).Replace("-", "");
                else if (p.Value is int || p.Value is long || p.Value is double || p.Value is decimal) literal = Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture);
                else literal = "'" + p.Value.ToString().Replace("'", "''") + "'";
                // Replace changes every occurrence of the name in the text.
                strSql = strSql.Replace(p.ParameterName, literal);
            }
            return strSql;
        }

        protected void sendToCloud(String strSql)
        {
            try
            {

                // When the flag is off, every statement passed here is dropped without being
                // recorded.
                if (_sendToCloud)
                {
                    // Each queued statement adds a 100 ms pause to the calling thread.
                    Thread.Sleep(100);
                    // The keywords are searched anywhere in the uppercased text. A statement whose
                    // text merely contains one, for example the column updatedAt, is queued too,
                    // and all other statements are skipped.
                    if (strSql.ToUpper().Contains("INSERT") ||
                        strSql.ToUpper().Contains("UPDATE") ||
                        strSql.ToUpper().Contains("DELETE"))
                    {
                        // The row starts in state 0, with crt_at and upl_at both set to the
                        // current local time.
                        String sqlSyncTable = @"INSERT INTO [SyncToServer] ([oid],[query],[crt_at],[upl_at],[state]) " +
                            "VALUES " +
                            "('{0}', '{1}', '{2}', '{3}', 0) ";
                        // The base64 alphabet has no quote character, so the encoded statement
                        // cannot break the '{1}' literal.
                        var plainText = Base64Encode(strSql);
                        sqlSyncTable = String.Format(sqlSyncTable,
                            Guid.NewGuid(),
                            plainText,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        // This is a separate connection from the one that ran the statement, so
                        // the queued row and the change are not in one transaction.
                        using (SqlConnection cn = new SqlConnection(_connectionString))
                        {
                            SqlHelper.ExecuteScalar(cn, CommandType.Text, sqlSyncTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller's result reflects only its own
                // statement.
                Log.Error("sendToCloud: " + SafeConnectionString(_connectionString), ex);
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 and then as base64; for example "abc" becomes "YWJj".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
    }
}
