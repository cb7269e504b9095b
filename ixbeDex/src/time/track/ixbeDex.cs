/*
 * Sets up one client's worker by reading a '|'-separated settings file into public properties,
 * building the logic, licence and integration objects, and loading the client's parameters from
 * the database. The constructor runs a fixed chain: LoadAppParameters, then Licence and Logic,
 * then the integration objects, then LoadParameters, then the version record and permissions, then
 * LoadStartParameters. If the settings file cannot be read, the chain stops after the first step.
 * The last* timestamps declared static are shared by every instance in the process, and each new
 * instance resets them. The ThreadStatic worker fields hold a separate value on each thread.
 */
using System.ServiceProcess;
using System.Threading;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using time.track;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using RestSharp;
using time.track.framework;
using System.Globalization;

namespace time.track
{
    internal partial class ixbeDex
    {
        private DataTable _dtEmployeesReport = null;
        private DataTable _dtAccessReport = null;
        private DataTable _dtEmployeesMissingSchedule = null;

        /// <summary>
        /// Set once in the constructor to the folder of the process's entry assembly. It is the
        /// base for the exe path, the settings file and the default folders.
        /// </summary>
        readonly string PathDirectory;

        readonly time.track.logic.SAP sap;
        readonly time.track.logic.Drarilin drarilin;
        readonly time.track.logic.Primavera primavera;

        //logic
        readonly time.track.logic.Logic Logic;

        //CORE Licence
        readonly Licence Licence;

        /// <summary>
        /// These four come from settings positions 0 to 3. LoadAppParameters skips positions 4, 9
        /// and 11.
        /// </summary>
        public bool UseSQLLite { get; set; }
        public string SqlConnectionString { get; set; }
        public bool UseCloud { get; set; }
        public string PathToExe { get; set; }

        public string Language { get; set; }
        public string TimetrackPortalURL { get; set; }
        public string Pictures { get; set; }
        public string PathSaveBackupFiles { get; set; }
        public string SaveReportsFiles { get; set; }

        public bool SendAttachEmails { get; set; }
        public bool ForceAbort { get; set; }

        /// <summary>
        /// Read from position 13. It is 9999 only when the decoded settings have 13 or fewer
        /// fields.
        /// </summary>
        public int TimeToKillThread { get; set; }

        public bool CheckPing { get; set; }

        public bool OnlyTimeDevices { get; set; }

        public bool NeedToProcessPlayAlarm { get; set; }

        public bool NeedToProcessEmployeesDeleted { get; set; }

        public bool CloseDays { get; set; }

        public bool NeedToProcessNotTratedMoviments { get; set; }
        public bool NeedToProcessNotTratedTaskMoviments { get; set; }

        /// <summary>
        /// Read from position 21, with a default of 30.
        /// </summary>
        public int ToleranceToSendSMS { get; set; }

        public bool MovimentsWithouTreatment { get; set; }

        public bool MovimentsByCreatedAt { get; set; }

        public bool NeedToProcessSAPWS { get; set; }

        /// <summary>
        /// Positions 25 to 35 hold folders and file names. The file-name defaults apply only when
        /// the settings array is too short, not when a field is empty.
        /// </summary>
        public string FolderSAPIn { get; set; }
        public string FolderSAPOut { get; set; }
        public string NameFileAbsences { get; set; }
        public string NameFileChangeScale { get; set; }
        public string NameFileChangeSchedules { get; set; }
        public string NameFileExtraHours { get; set; }
        public string NameFileIDs { get; set; }
        public string NameFileMoviments { get; set; }
        public string NameFileNightWork { get; set; }
        public string NameFilePresences { get; set; }
        public string NameFileVacations { get; set; }

        public string PrimaveraFolderLocation { get; set; }
        public string PrimaveraFilename { get; set; }

        public string ExcelLocation { get; set; }

        public string FolderDrarilinExport { get; set; }
        public string NameFileDrarilin { get; set; }
        public bool ConvertCardDrarilin { get; set; }


        public bool NeedNetworkCredentials { get; set; }

        public string ClientId { get; set; }

        public string InfosMULTIFolderLocation { get; set; }

        public string NetworkCredentialsLogin { get; set; }

        public string NetworkCredentialsPassword { get; set; }

        public string NetworkCredentialsDomain { get; set; }

        public bool ImportMovementsBeforeExport { get; set; }


        //Eticadata
        public string URLLogin { get; set; }
        /// <summary>
        /// URLLogout is read from position 62, after the other URLs and credentials at positions 48
        /// to 61.
        /// </summary>
        public string URLLogout { get; set; }
        public string URLOpenCompany { get; set; }

        public string URLGetTasks { get; set; }
        public string URLGetTasksByID { get; set; }

        public string URLUpdateState { get; set; }
        public string URLFinish { get; set; }

        public string EticadataLogin { get; set; }
        public string EticadataPassword { get; set; }
        public string EticadataLanguage { get; set; }
        public string EticadataServer { get; set; }
        public string EticadataSystem { get; set; }
        public string EticadataCompany { get; set; }
        public string EticadataExercise { get; set; }
        public string EticadataSection { get; set; }

        /// <summary>
        /// Static, so every instance in the process shares these values. LoadStartParameters
        /// overwrites them each time an instance is built.
        /// </summary>
        static DateTime lastImportMovements;
        static DateTime lastEticadataUpdate;
        static DateTime lastEticadataLogin;
        static DateTime lastEticadataImport;
        static DateTime lastEticadataImportEmployees;
        static DateTime lastUpdateTaskDisable;

        //Use GOP
        public bool ProccessReceivedSMS { get; set; }
        public string ClientSMS { get; set; }

        public string URLGop { get; set; }

        public string URLGopEmployees { get; set; }
        public string URLEmployees { get; set; }

        /// <summary>
        /// lastSgmSend starts a week before today but is clamped to a fixed floor date.
        /// lastSgmImportEmployees starts at today's midnight.
        /// </summary>
        static DateTime lastSgmSend;
        static DateTime lastSgmImportEmployees;

        static IList<RestResponseCookie> cookies;

        public string URLSgmApi { get; set; }
        public string HydraSgmServer { get; set; }
        public string HydraSgmDatabase { get; set; }
        public string HydraSgmLogin { get; set; }
        public string HydraSgmPassword { get; set; }
        public string NameFileAbsencesSapAO { get; set; }
        public string NameFileExtraHoursSapAO { get; set; }

        /// <summary>
        /// An instance field, unlike the static timestamps above. It starts at today's date.
        /// </summary>
        DateTime lastApproveTaskManagementMovementsAfterXDays;

        /// <summary>
        /// Created empty in LoadStartParameters. It stays null if the constructor returned early.
        /// </summary>
        List<string> RunningServices;


        /// <summary>
        /// Builds the worker for one client. Each step depends on state left by the one before it.
        /// </summary>
        public ixbeDex(string clientId)
        {
            // Assigned first so the settings error messages can include the client id. Until
            // position 3 is read, UseCloud is false, so a missing file logs without the id.
            ClientId = clientId;

            // Uses the entry assembly, so this is the host executable's folder rather than this
            // class library's folder.
            PathDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            Log.Info("ixbeDex work: " + clientId);

            // If loading fails the constructor returns early, so Logic, Licence, sap, drarilin and
            // primavera stay null; any later use of this instance must expect that.
            if (!LoadAppParameters())
            {
                Log.Error("Error loading app parameters. Check configuration " + clientId);
                return;
            }

            // Created before Logic. Its hardware ID and licence checks are used only after
            // LoadParameters has run.
            Licence = new Licence();

            // Logic must be built before sap and drarilin, which take it, and before LoadParameters,
            // which uses its database methods.
            Logic = new time.track.logic.Logic(clientId, string.Empty, SqlConnectionString, UseCloud, PathDirectory, Language, Assembly.GetExecutingAssembly().GetName().Version.ToString());


            sap = new SAP(Logic);
            drarilin = new Drarilin(Logic);

            primavera = new Primavera();

            LoadParameters();



            // Records in the database this assembly's version under "Service", together with the
            // hardware ID and the local IP address.
            Logic.DbMethods.UpdateAppsVersion("Service", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Licence.GetHardwareID(), Utils.LocalIPAddress());
            // The local licence is read first. In cloud mode the next step replaces it with the
            // client's cloud licence, so the cloud result wins.
            Logic.Parameters.TimeTrackPermitions = Licence.GetLicenceInfo("Service");
            
            if(UseCloud)
            {
                Logic.Parameters.TimeTrackPermitions = Licence.GetLicenceInfoCloud(ClientId, Logic, "Service");

            }

            // Runs last because it reads Licence.EticadataProcess and sets the timers that the
            // work loop compares against.
            LoadStartParameters();

            Log.Info("ixbeDex working: " + clientId);

        }

        /// <summary>
        /// Returns false when the file is missing or when any decode or conversion throws.
        /// Properties assigned before the failure keep their values. Example: if position 10 holds
        /// "1", Convert.ToBoolean throws, positions 0 to 9 stay set, and the method returns false.
        /// </summary>
        private bool LoadAppParameters()
        {
            try
            {
                // Built with a backslash separator, so the path has the Windows form.
                PathToExe = PathDirectory + "\\ixbeDex.exe";

                Log.Debug("CurrentDirectory: " + Environment.CurrentDirectory);
                Log.Debug("BaseDirectory: " + AppDomain.CurrentDomain.BaseDirectory);

                // Changes the process-wide working directory, for all threads, so relative paths
                // resolve against the application folder.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                string settingsFile = PathDirectory + "\\AppSettings.txt";

                if (!File.Exists(settingsFile))
                {
                    Log.Error((UseCloud ? ClientId : "") + " App Settings does not exist, run service configuration first!");
                    return false;
                }

                string encodedSettings = File.ReadAllText(settingsFile);
                // Each setting is a plain position in the split. A value that itself contains '|'
                // shifts every later position by one.
                string[] settings = Globals.Decode(encodedSettings, PathDirectory).Split('|');

                Language = SettingText(settings, 0, "PT");
                UseSQLLite = SettingFlag(settings, 1, false);
                SqlConnectionString = SettingText(settings, 2, "");
                UseCloud = SettingFlag(settings, 3, false);
                // Position 4 is not read. TimetrackPortalURL comes from position 5.
                TimetrackPortalURL = SettingText(settings, 5, "");
                Pictures = SettingText(settings, 6, PathDirectory + "\\Images");
                PathSaveBackupFiles = SettingText(settings, 7, PathDirectory + "\\BD");
                SaveReportsFiles = SettingText(settings, 8, PathDirectory + "\\ServiceReports");
                // Positions 9 and 11 are skipped around SendAttachEmails and ForceAbort.
                SendAttachEmails = SettingFlag(settings, 10, true);
                ForceAbort = SettingFlag(settings, 12, false);
                TimeToKillThread = SettingNumber(settings, 13, 9999);
                CheckPing = SettingFlag(settings, 14, true);
                OnlyTimeDevices = SettingFlag(settings, 15, false);
                NeedToProcessPlayAlarm = SettingFlag(settings, 16, false);
                NeedToProcessEmployeesDeleted = SettingFlag(settings, 17, false);
                CloseDays = SettingFlag(settings, 18, false);
                NeedToProcessNotTratedMoviments = SettingFlag(settings, 19, true);
                NeedToProcessNotTratedTaskMoviments = SettingFlag(settings, 20, true);
                ToleranceToSendSMS = SettingNumber(settings, 21, 30);
                MovimentsWithouTreatment = SettingFlag(settings, 22, true);
                MovimentsByCreatedAt = SettingFlag(settings, 23, false);
                NeedToProcessSAPWS = SettingFlag(settings, 24, false);
                FolderSAPIn = SettingText(settings, 25, "");
                FolderSAPOut = SettingText(settings, 26, "");
                NameFileAbsences = SettingText(settings, 27, "3_ausencias.txt");
                NameFileChangeScale = SettingText(settings, 28, "2_AltHorario.txt");
                NameFileChangeSchedules = SettingText(settings, 29, "2_Subst.txt");
                NameFileExtraHours = SettingText(settings, 30, "6_TrabalhoSuplementar.txt");
                NameFileIDs = SettingText(settings, 31, "9_IDs.txt");
                NameFileMoviments = SettingText(settings, 32, "8_marcacoes.txt");
                NameFileNightWork = SettingText(settings, 33, "7_TrabalhoNocturno.txt");
                NameFilePresences = SettingText(settings, 34, "4_presencas.txt");
                NameFileVacations = SettingText(settings, 35, "5_contingentes.txt");
                PrimaveraFolderLocation = SettingText(settings, 36, "");
                PrimaveraFilename = SettingText(settings, 37, "");
                ExcelLocation = SettingText(settings, 38, "");
                FolderDrarilinExport = SettingText(settings, 39, "");
                NameFileDrarilin = SettingText(settings, 40, "Drarilin.txt");
                ConvertCardDrarilin = SettingFlag(settings, 41, false);
                NeedNetworkCredentials = SettingFlag(settings, 42, false);
                InfosMULTIFolderLocation = SettingText(settings, 43, "");
                NetworkCredentialsLogin = SettingText(settings, 44, "");
                NetworkCredentialsPassword = SettingText(settings, 45, "");
                NetworkCredentialsDomain = SettingText(settings, 46, "");
                ImportMovementsBeforeExport = SettingFlag(settings, 47, false);
                URLLogin = SettingText(settings, 48, "");
                URLOpenCompany = SettingText(settings, 49, "");
                URLGetTasks = SettingText(settings, 50, "");
                URLGetTasksByID = SettingText(settings, 51, "");
                URLUpdateState = SettingText(settings, 52, "");
                URLFinish = SettingText(settings, 53, "");
                EticadataLogin = SettingText(settings, 54, "");
                EticadataPassword = SettingText(settings, 55, "");
                EticadataLanguage = SettingText(settings, 56, "");
                EticadataServer = SettingText(settings, 57, "");
                EticadataSystem = SettingText(settings, 58, "");
                EticadataCompany = SettingText(settings, 59, "");
                EticadataExercise = SettingText(settings, 60, "");
                EticadataSection = SettingText(settings, 61, "");
                URLLogout = SettingText(settings, 62, "");
                ProccessReceivedSMS = SettingFlag(settings, 63, false);
                ClientSMS = SettingText(settings, 64, "");
                URLGop = SettingText(settings, 65, "");
                URLGopEmployees = SettingText(settings, 66, "");
                URLEmployees = SettingText(settings, 67, "");
                URLSgmApi = SettingText(settings, 68, "");
                HydraSgmServer = SettingText(settings, 69, "");
                HydraSgmDatabase = SettingText(settings, 70, "");
                HydraSgmLogin = SettingText(settings, 71, "");
                HydraSgmPassword = SettingText(settings, 72, "");
                // Positions 73 and 74 are the last ones read. Any extra fields are ignored.
                NameFileAbsencesSapAO = SettingText(settings, 73, "");
                NameFileExtraHoursSapAO = SettingText(settings, 74, "");
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? ClientId : "") + " Error processing App Settings, run service configuration first!" + ex.Message, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the default only when the array has no element at index. An empty field between
        /// separators comes back as an empty string. Example: with 40 fields, index 40 is out of
        /// range, so NameFileDrarilin takes its default.
        /// </summary>
        private static string SettingText(string[] settings, int index, string defaultValue)
        {
            return settings.Length > index ? settings[index] : defaultValue;
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false", ignoring case and surrounding
        /// whitespace. An empty field or "1" throws FormatException, which LoadAppParameters
        /// catches.
        /// </summary>
        private static bool SettingFlag(string[] settings, int index, bool defaultValue)
        {
            return settings.Length > index ? Convert.ToBoolean(settings[index]) : defaultValue;
        }

        /// <summary>
        /// An empty or non-numeric field throws FormatException. A value beyond the Int32 range
        /// throws OverflowException. Both end in LoadAppParameters' catch.
        /// </summary>
        private static int SettingNumber(string[] settings, int index, int defaultValue)
        {
            return settings.Length > index ? Convert.ToInt32(settings[index]) : defaultValue;
        }

        /// <summary>
        /// Resets the per-instance counters and the shared timestamps. Some are set to the current
        /// time and others to today's midnight, so checks against them begin at different points.
        /// </summary>
        private void LoadStartParameters()
        {
            runningDate = DateTime.Now.Date;
            // A new empty list on each call, which drops any names recorded before.
            RunningServices = new List<string>();
            lastTemperatureNotificationCheck = DateTime.Now;
            lastImmediateWhenMovementsOutsideSchedule = DateTime.Now;
            lastEntryExitDependencies = DateTime.Now;
            lastImportMovements = DateTime.Now.Date;
            lastEticadataUpdate = DateTime.Now.Date;
            lastEticadataLogin = DateTime.Now.Date;
            lastEticadataImport = DateTime.Now.Date;
            lastEticadataImportEmployees = DateTime.Now.Date;
            lastApproveTaskManagementMovementsAfterXDays = DateTime.Now.Date;
            lastUpdateTaskDisable = DateTime.Now;
            lastSgmSend = DateTime.Now.Date.AddDays(-7);
            lastSgmImportEmployees = DateTime.Now.Date;

            // Keeps the first send window from reaching back before the fixed floor date.
            if (lastSgmSend < new DateTime(2023, 06, 01))
            {
                lastSgmSend = new DateTime(2023, 06, 01);  //para corrigir dados anteriores ao lançamento do sistema de logistica
            }

            //Limpa variaveis de acesso por app's quando não temos a respetiva licença
            if(!Licence.EticadataProcess)
            {
                URLLogin = "";
                URLOpenCompany = "";
                URLGetTasks = "";
                URLGetTasksByID = "";
                URLUpdateState = "";
                URLFinish = "";
                EticadataLogin = "";
                EticadataPassword = "";
                EticadataLanguage = "";
                EticadataServer = "";
                EticadataSystem = "";
                EticadataCompany = "";
                EticadataExercise = "";
                EticadataSection = "";
                URLLogout = "";
                URLGop = "";
                URLGopEmployees = "";
                URLEmployees = "";
                URLSgmApi  = "";
                HydraSgmServer = "";
                HydraSgmDatabase = "";
                HydraSgmLogin = "";
                HydraSgmPassword = "";
                NameFileAbsencesSapAO = "";
                NameFileExtraHoursSapAO = "";
            }
        }

        /// <summary>
        /// Starts null and is not assigned here.
        /// </summary>
        protected ManualResetEvent m_shutdownEvent = null;

     /// <summary>
     /// ThreadStatic gives each thread its own copy, starting at null and DateTime.MinValue. A
     /// static initializer runs only on the first thread, but these values are the defaults anyway.
     /// </summary>
     [ThreadStatic] private static Thread workerThread = null;
    [ThreadStatic] private static DateTime threadStarted;
    /// <summary>
    /// Set to today's date by LoadStartParameters.
    /// </summary>
    private DateTime runningDate;
    private DateTime lastTemperatureNotificationCheck;

    private DateTime lastImmediateWhenMovementsOutsideSchedule;

        private DateTime lastEntryExitDependencies;

        /// <summary>
        /// Public, and safe to call again. The service user and the auxiliary tables are built only
        /// while they are null, while Logic.LoadParameters, the culture and the auxiliary
        /// parameters run on every call.
        /// </summary>
        public void LoadParameters()
        {

            //Se n temos os dados do User inicializa
            if (Logic.Parameters.UserAutentication == null)
            {
                //Utilizador de serviço serviço
                DataTable userRoles = Logic.DbMethods.GetUserRoles(Oids.oidUsers);
                DataTable dtUserFunctions = Logic.DbMethods.GetUserFunctions(Oids.oidUsers);
                Logic.Parameters.UserAutentication = new AutUser(Oids.oidUsers, "admin", userRoles, dtUserFunctions, new DataTable(), false, true, true, Oids.oidEmployee, false, true, true, true, false, true, false, false);
            }

            //Carrega todas as tabelas axiliares
            if (Logic.Parameters.AllAuxTab == null)
            {
                // Loaded once and cached in Logic.Parameters, so later calls reuse the same tables
                // until something clears them.
                Logic.Parameters.AllAuxTab = Logic.DbMethods.getAllAuxTables(false, true, Oids.oidUsers, true);
            }

            Logic.LoadParameters("");
            // The culture name comes from the language held in Logic.Parameters after
            // Logic.LoadParameters, not from the Language property read from the settings file.
            CultureInfo cultureinfo = new CultureInfo(Logic.Parameters.GetStringLanguage(Logic.Parameters.Language));
            // Sets the culture only on the calling thread. Other threads keep their own culture
            // unless they set it too.
            Thread.CurrentThread.CurrentCulture = cultureinfo;
            Thread.CurrentThread.CurrentUICulture = cultureinfo;

            //Carregar os parametros depois das linhas de cima
            Logic.Parameters.LoadAuxiliarParameters();



            // Devices are loaded only while AllDevices is null. Later calls keep the device list
            // already held.
            if (Logic.Parameters.AllDevices == null)
                LoadDevices();
        }

    }
}
