using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The members the screens use through the main window: resources and culture, messages,
    /// report settings, the current employee and device group, and the data access.
    /// </summary>
    public partial class FormMain
    {
        #region Resources and culture

        /// <summary>
        /// The program's texts (the Resx resources), read in <see cref="culture"/>.
        /// </summary>
        public ResourceManager resourceManager
        {
            get { return Resx.ResourceManager; }
        }

        /// <summary>
        /// The same texts for the screens that read them through the class.
        /// </summary>
        public static ResourceManager resources
        {
            get { return Resx.ResourceManager; }
        }

        /// <summary>
        /// The culture of the program's language.
        /// </summary>
        public CultureInfo culture = CultureInfo.CurrentUICulture;

        /// <summary>
        /// The name of that culture (pt-PT, en-GB...).
        /// </summary>
        public string languageCodeName;

        #endregion

        #region Messages

        /// <summary>
        /// Shows an error that a screen caught, and logs it.
        /// </summary>
        public void HandleException(Exception ex, string source = "", string tag = "")
        {
            time.track.utils.Shared.Log.Error(source + " " + tag, ex);
            XtraMessageBox.Show(this, ex.Message, string.IsNullOrEmpty(source) ? Text : source, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a message to the user.
        /// </summary>
        public void XtraMessageBoxShow(string message)
        {
            XtraMessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Switches the cursor of the window (the wait cursor while a screen works).
        /// </summary>
        public void switchCursor(Cursor cursor)
        {
            Cursor = cursor;
            Cursor.Current = cursor;
        }

        #endregion

        #region Session

        /// <summary>
        /// The program's parameters the window was opened with.
        /// </summary>
        public Parametro parametro;

        /// <summary>
        /// The window that runs the session (the login through the Active Directory starts it).
        /// </summary>
        public FormMain main1
        {
            get { return this; }
        }

        /// <summary>
        /// The user logged in through the Active Directory ("name - ip").
        /// </summary>
        public string UserIPAndNameStr = "";

        /// <summary>
        /// Set once the session was started by the Active Directory login.
        /// </summary>
        public bool bool_0;

        #endregion

        #region Data access

        /// <summary>
        /// The program's logic: the data layer, the parameters and the user logged in.
        /// </summary>
        public Logic logicLayer;

        /// <summary>
        /// The data layer of the program's database.
        /// </summary>
        public DataLayer.DataLayer database
        {
            get { return logicLayer.DbMethods; }
        }

        /// <summary>
        /// The connection string of the program's database (set by the window that opens).
        /// </summary>
        public static string connectionString = "";

        /// <summary>
        /// Runs a query on the program's database, with the parameters given as (name, value)
        /// pairs, and returns its rows (a statement without rows returns an empty table).
        /// </summary>
        public static DataTable LongQuery(string query, string tableName, int timeout, object parameters, bool storedProcedure)
        {
            DataTable table = new DataTable(string.IsNullOrEmpty(tableName) ? "Table" : tableName);
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                command.CommandType = storedProcedure ? CommandType.StoredProcedure : CommandType.Text;
                if (timeout >= 0) command.CommandTimeout = timeout;
                AddParameters(command, parameters);
                connection.Open();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }

        private static void AddParameters(SqlCommand command, object parameters)
        {
            if (parameters == null) return;
            foreach (object parameter in (System.Collections.IEnumerable)parameters)
            {
                if (parameter is SqlParameter)
                {
                    command.Parameters.Add((SqlParameter)parameter);
                    continue;
                }
                Type type = parameter.GetType();
                object key = type.GetProperty("Key").GetValue(parameter, null);
                object value = type.GetProperty("Value").GetValue(parameter, null);
                string name = key.ToString();
                command.Parameters.AddWithValue(name.StartsWith("@") ? name : "@" + name, value ?? DBNull.Value);
            }
        }

        #endregion
    }
}
