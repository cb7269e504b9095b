using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track.framework
{
    /// <summary>
    /// Plain SQL on the program's database, the one AppDatabase.txt (beside the program) names.
    /// </summary>
    public static class DataHelperClient
    {
        #region Member Variables

        private static string _connectionString;

        #endregion

        #region Connection

        /// <summary>
        /// The connection string of AppDatabase.txt (written by Globals.Encode: field 1), read once;
        /// "" without the file.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    string folder = AppDomain.CurrentDomain.BaseDirectory;
                    string file = Path.Combine(folder, "AppDatabase.txt");
                    string connectionString = "";
                    if (File.Exists(file))
                    {
                        string[] data = Globals.Decode(File.ReadAllText(file), folder).Split('|');
                        connectionString = data.Length > 4 ? string.Join("|", data, 1, data.Length - 4) : (data.Length > 1 ? data[1] : "");
                    }
                    _connectionString = connectionString;
                }
                return _connectionString;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs a query and returns its rows in a table of the given name; null when the query fails.
        /// </summary>
        public static DataTable GetInformationFromDatabase(string sql, string tableName)
        {
            try
            {
                DataTable table = new DataTable(tableName);
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
                {
                    adapter.Fill(table);
                }
                return table;
            }
            catch (Exception e)
            {
                Log.Error("GetInformationFromDatabase: " + sql, e);
                return null;
            }
        }

        /// <summary>
        /// Runs a statement; the rows it changed, or -1 when it fails.
        /// </summary>
        public static int ExecuteSql(string sql)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.Error("ExecuteSql: " + sql, e);
                return -1;
            }
        }

        /// <summary>
        /// The date as ddMMyyyyHHmmss (digits only).
        /// </summary>
        public static string Datetime_ddMMyyyyHHmmss(DateTime date)
        {
            return date.ToString("ddMMyyyyHHmmss");
        }

        #endregion
    }
}
