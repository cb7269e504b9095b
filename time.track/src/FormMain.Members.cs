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

        /// <summary>
        /// A text of the program's resources in the window's culture; the key itself when there is
        /// none.
        /// </summary>
        public string GetLanguageMessage(string key)
        {
            string text = resourceManager.GetString(key, culture);
            return string.IsNullOrEmpty(text) ? key : text;
        }

        /// <summary>
        /// Tells the user of an operation's outcome (its text, under the caption given); the place
        /// and the image name of the alert are not used.
        /// </summary>
        public void SetAlertMsg(string text, string caption, int left, int top, string image)
        {
            Parametro.ShowMessage(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Puts the texts of the program's resources on a screen: each control whose name is a key
        /// of the resources gets that text.
        /// </summary>
        public void Localize(Control control)
        {
            foreach (Control child in control.Controls)
            {
                string text = resourceManager.GetString(child.Name, culture);
                if (!string.IsNullOrEmpty(text)) child.Text = text;
                Localize(child);
            }
        }

        #endregion

        #region Reports

        /// <summary>
        /// The font of the reports and exports the screens make.
        /// </summary>
        public string clReportFontName = "Tahoma";

        public float clReportFontSize = 8F;

        /// <summary>
        /// The folder where the screens write the reports they export.
        /// </summary>
        public string clReportFolder
        {
            get
            {
                string folder = Path.Combine(AppLocalDataPath, "Reports");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The colours of the report headers.
        /// </summary>
        public static System.Drawing.Color reportBackground = System.Drawing.Color.MediumPurple;

        public static System.Drawing.Color reportForeground = System.Drawing.Color.DarkSlateBlue;

        /// <summary>
        /// The tables the export screens fill for their reports.
        /// </summary>
        public static DataSet DataRelatorios = new DataSet();

        /// <summary>
        /// The grid or tree the report screen shown last prints and exports.
        /// </summary>
        public object currentControl;

        #endregion

        #region Folders

        /// <summary>
        /// The program's folder (ends with the separator).
        /// </summary>
        public static string appPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The user's desktop, where the screens propose to save files.
        /// </summary>
        public static string Desktop
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); }
        }

        /// <summary>
        /// The logged user, whose functions give the report screens their access (CReports).
        /// </summary>
        public AutUser userConfigs
        {
            get { return Parametro.appLogic.Logic.Parameters.UserAutentication; }
        }

        /// <summary>
        /// The folder of the program's files for this user.
        /// </summary>
        public string AppLocalDataPath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "time.track");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The folder of the logs the integrations write.
        /// </summary>
        public static string defaultLogsPath
        {
            get { return Path.Combine(appPath, "Logs"); }
        }

        /// <summary>
        /// The CSV file the export screens wrote last.
        /// </summary>
        public string CsvFilePath = "";

        /// <summary>
        /// The organisation as the MEDIDATA, WinGSL and month schedule exports read it.
        /// </summary>
        public DalbeVia.SecurityDatabaseEntities DbContext
        {
            get { return new DalbeVia.SecurityDatabaseEntities(database); }
        }

        /// <summary>
        /// The device group the program works in (one: the company) and its name.
        /// </summary>
        public int CurrentDeviceGroup = 0;

        public string CurrentDeviceGroupDescription
        {
            get { return logicLayer.Parameters.ParametersDto.CompanyName; }
        }

        /// <summary>
        /// The window itself, as the export screens name it, and the address of the integration
        /// API (the APIIntegration setting) they pass to their requests.
        /// </summary>
        public FormMain MainForm
        {
            get { return this; }
        }

        public string _persistence
        {
            get { return App_Aux.APIIntegration; }
        }

        #endregion

        #region Dates

        /// <summary>
        /// The time now, for the screens' default dates.
        /// </summary>
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Puts a screen's period back to the default: the day given, at both ends.
        /// </summary>
        public static void resetControlsDate(DateTime today, DateEdit start, DateEdit stop)
        {
            start.DateTime = today.Date;
            stop.DateTime = today.Date;
        }

        /// <summary>
        /// The first day of the week of the program's culture as SQL Server's DATEFIRST counts it
        /// (1 Monday ... 7 Sunday).
        /// </summary>
        public static int FirstDayOfWeek
        {
            get
            {
                DayOfWeek first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                return first == DayOfWeek.Sunday ? 7 : (int)first;
            }
        }

        /// <summary>
        /// The period the employee screens checked last.
        /// </summary>
        public DateTime startDateTimeLastCheck = DateTime.Today;

        public DateTime stopDateTimeLastCheck = DateTime.Today;

        /// <summary>
        /// The first year the screens offer: that of the earliest movement in the database (this
        /// year when there is none).
        /// </summary>
        public static int fromAno
        {
            get
            {
                using (SqlConnection connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT MIN(date) FROM Moviments WHERE deletedAt IS NULL", connection))
                {
                    connection.Open();
                    object first = command.ExecuteScalar();
                    return first == null || first == DBNull.Value ? DateTime.Now.Year : Convert.ToDateTime(first).Year;
                }
            }
        }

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
        /// Shows a message to the user with the icon of its kind (an error is logged too).
        /// </summary>
        public void DisplayMessage(string message, time.track.utils.eMessageType type)
        {
            if (type == time.track.utils.eMessageType.Error)
                time.track.utils.Shared.Log.Error(message);
            MessageBoxIcon icon = type == time.track.utils.eMessageType.Error ? MessageBoxIcon.Error : type == time.track.utils.eMessageType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            XtraMessageBox.Show(this, message, Text, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Whether a screen's work is running (its wait form is shown): then the screen is not closed.
        /// </summary>
        public bool CheckIfPluginIsRunning(Control screen)
        {
            return DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible;
        }

        /// <summary>
        /// Writes a warning to the program's log.
        /// </summary>
        public void writeMsgLogDataWarn(string message)
        {
            time.track.utils.Shared.Log.Warn(message);
        }

        /// <summary>
        /// Gives the window back to the user once a screen's pop-up closes.
        /// </summary>
        public void releaseModal()
        {
            Enabled = true;
            Activate();
        }

        /// <summary>
        /// The pop-up of a screen's tree shown over the window; the screen clears it when it closes.
        /// </summary>
        public DevExpress.XtraEditors.PopupContainerControl mPopupContainerControl;

        /// <summary>
        /// Shows (true) or hides the menu beside the screens, so a report can take the whole window.
        /// </summary>
        public void ShowAndCollapseBars(bool show)
        {
            treeViewMenu.Visible = show;
            splitterMenu.Visible = show;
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
        public bool activeDirectoryLogin;

        /// <summary>
        /// True when the user logged in has the administrator's role.
        /// </summary>
        public bool AdminMode
        {
            get
            {
                AutUser user = logicLayer.Parameters.UserAutentication;
                return user != null && user.UserRoles != null && user.UserRoles.ContainsKey(Oids.oidRolesAdmin);
            }
        }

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
        /// The server, database and login of the program's database, as the integrations that
        /// connect on their own take them.
        /// </summary>
        public static string Server
        {
            get { return new SqlConnectionStringBuilder(connectionString).DataSource; }
        }

        public static string Database
        {
            get { return new SqlConnectionStringBuilder(connectionString).InitialCatalog; }
        }

        public static string DBUser
        {
            get { return new SqlConnectionStringBuilder(connectionString).UserID; }
        }

        public static string DBPassword
        {
            get { return new SqlConnectionStringBuilder(connectionString).Password; }
        }

        /// <summary>
        /// The employees the user logged in may see (id, name...), read once.
        /// </summary>
        public DataTable EmployeesData;

        /// <summary>
        /// Reads the employees the user logged in may see into EmployeesData.
        /// </summary>
        public void LoadEmployees()
        {
            AutUser user = logicLayer.Parameters.UserAutentication;
            EmployeesData = logicLayer.DbMethods.getAllEmployeesDetails(user != null ? user.IdUser : "");
        }

        /// <summary>
        /// The employees the user logged in may see.
        /// </summary>
        public DataTable getEmployees()
        {
            if (EmployeesData == null) LoadEmployees();
            return EmployeesData;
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
