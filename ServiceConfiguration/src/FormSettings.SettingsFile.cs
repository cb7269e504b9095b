/*
 * Loads the service's settings into the form's properties, shows them in the form's editors, and
 * writes them back to disk. The constructor first fills two lookup lists. It then reads
 * AppSettings.txt, whose text passes through Globals.Decode and splits on '|' into up to 75
 * fields, each identified only by its position. If that file is absent, it takes database and
 * language settings from AppDatabase.txt and fixed defaults for everything else, then copies all
 * properties into the editors. SaveAppParameters joins the properties in the same order, passes
 * the text through Globals.Encode and overwrites AppSettings.txt, so the field order in the load
 * and the save must stay identical.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace ServiceConfiguration
{
    public partial class FormSettings : DevExpress.XtraEditors.XtraForm
    {
        #region Construtor
        /// <summary>
        /// Contrutor
        /// </summary>
        public FormSettings()
        {
            // InitializeComponent must run first, because it creates the lookup, text, check and
            // spin editors that every later line configures or fills.
            InitializeComponent();

            // Language choices. The id column holds the code that Language stores and the settings
            // file carries. EditValue is later set to the loaded Language, so the codes in this
            // table are the values the form can display by name.
            DataTable dataTableLanguage = new DataTable();
            dataTableLanguage.Columns.Add("id", typeof(string));
            dataTableLanguage.Columns.Add("name", typeof(string));
            dataTableLanguage.Rows.Add("AO", "Angola");
            dataTableLanguage.Rows.Add("MZ", "Moçambique");
            dataTableLanguage.Rows.Add("EN", "Others (English)");
            dataTableLanguage.Rows.Add("PT", "Portugal");

            // Columns are cleared before AddRange so the set replaces any designer columns instead
            // of adding to them. The sixth LookUpColumnInfo argument is visibility, so id is
            // hidden and only name, captioned from Resx.Name, is shown.
            this.lookUpEditLanguage.Properties.Columns.Clear();
            this.lookUpEditLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
            {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("id", "id", 20, DevExpress.Utils.FormatType.None, " ", false, DevExpress.Utils.HorzAlignment.Default),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", Resx.Name, 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default)
            });
            // With ValueMember on id and DisplayMember on name, EditValue is a code such as "PT"
            // while the editor shows "Portugal". The "PT" set here is only a starting value and is
            // replaced once the settings are loaded.
            lookUpEditLanguage.Properties.DataSource = dataTableLanguage;
            lookUpEditLanguage.Properties.DisplayMember = "name";
            lookUpEditLanguage.Properties.ValueMember = "id";
            lookUpEditLanguage.EditValue = "PT";

            // Database type choices. The ids "SQL" and "Cloud" are exactly the strings the end of
            // the constructor assigns to EditValue from UseCloud, so renaming one means changing
            // both places.
            DataTable dataTableDataBaseType = new DataTable();
            dataTableDataBaseType.Columns.Add("id", typeof(string));
            dataTableDataBaseType.Columns.Add("name", typeof(string));
            dataTableDataBaseType.Rows.Add("SQL", "SQL Server");
            dataTableDataBaseType.Rows.Add("Cloud", "Cloud");

            this.lookUpEditTypeDatabase.Properties.Columns.Clear();
            this.lookUpEditTypeDatabase.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
            {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("id", "id", 20, DevExpress.Utils.FormatType.None, " ", false, DevExpress.Utils.HorzAlignment.Default),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", Resx.Name, 20, DevExpress.Utils.FormatType.None, " ", true, DevExpress.Utils.HorzAlignment.Default)
            });
            lookUpEditTypeDatabase.Properties.DataSource = dataTableDataBaseType;
            lookUpEditTypeDatabase.Properties.DisplayMember = "name";
            lookUpEditTypeDatabase.Properties.ValueMember = "id";

            // pathDirectory is the folder of the executable that started the process. It is the
            // base of the default folders and the second argument given to both Globals.Decode and
            // Globals.Encode.
            pathDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // The folder one level above pathDirectory; it is used only to locate AppDatabase.txt.
            string pathDirGeral = Directory.GetParent(pathDirectory).ToString();
            string runExeProcess = "ixbeDex.exe";
            // PathToExe always points at ixbeDex.exe beside this program, whatever the
            // settings file holds.
            this.PathToExe = pathDirectory + @"\" + runExeProcess;

            // AppSettings.txt is a relative path, so it resolves against the process's current
            // working directory, which need not be pathDirectory. SaveAppParameters writes to the
            // same relative path.
            if (File.Exists("AppSettings.txt"))
            {
                // Each field is found only by its index after splitting on '|', so a value that
                // itself contains '|' moves every later field one slot. Every read checks Length
                // first, so a file with, for example, 40 fields fills indexes 0 to 39 and takes
                // the fallback values for the rest.
                string[] listLoadSettings = Globals.Decode(File.ReadAllText("AppSettings.txt"), pathDirectory).Split('|');
                this.Language = listLoadSettings.Length > 0 ? listLoadSettings[0] : "PT";
                // Flags are parsed with Convert.ToBoolean, which accepts "True" or "False" in any
                // letter case, the form Convert.ToString writes in SaveAppParameters. Any other
                // text, an empty field included, throws FormatException out of the constructor.
                this.UseSQLLite = listLoadSettings.Length > 1 ? System.Convert.ToBoolean(listLoadSettings[1]) : false;
                if (listLoadSettings.Length > 2)
                    this.SqlConnectionString = listLoadSettings[2];
                else
                    this.SqlConnectionString = "";
                this.UseCloud = listLoadSettings.Length > 3 ? System.Convert.ToBoolean(listLoadSettings[3]) : false;

                // Index 4 holds the PathToExe that SaveAppParameters writes, but it is never read
                // back: the reads jump from index 3 to index 5.
                this.TimetrackPortalURL = listLoadSettings.Length > 5 ? listLoadSettings[5] : "";
                // Missing folder fields fall back to subfolders of pathDirectory. With the program
                // in folder P, Pictures becomes P\Images, backups P\BD and reports
                // P\ServiceReports. These are only strings; nothing here creates the folders.
                this.Pictures = listLoadSettings.Length > 6 ? listLoadSettings[6] : pathDirectory + @"\" + "Images";
                this.PathSaveBackupFiles = listLoadSettings.Length > 7 ? listLoadSettings[7] : pathDirectory + @"\" + "BD";
                this.SaveReportsFiles = listLoadSettings.Length > 8 ? listLoadSettings[8] : pathDirectory + @"\" + "ServiceReports";
                this.CustomSMTPRelay = listLoadSettings.Length > 9 ? System.Convert.ToBoolean(listLoadSettings[9]) : false;
                this.SendAttachEmails = listLoadSettings.Length > 10 ? System.Convert.ToBoolean(listLoadSettings[10]) : true;
                this.SendEmailsInHtml = listLoadSettings.Length > 11 ? System.Convert.ToBoolean(listLoadSettings[11]) : false;
                this.ForceAbort = listLoadSettings.Length > 12 ? System.Convert.ToBoolean(listLoadSettings[12]) : false;
                // Convert.ToInt32 needs a whole number here, as Convert.ToString(int) writes it;
                // any other text throws. The fallbacks 9999 here and 30 for ToleranceToSendSMS
                // equal the values the else branch assigns.
                this.TimeToKillThread = listLoadSettings.Length > 13 ? Convert.ToInt32(listLoadSettings[13]) : 9999;
                this.CheckPing = listLoadSettings.Length > 14 ? System.Convert.ToBoolean(listLoadSettings[14]) : true;
                this.OnlyTimeDevices = listLoadSettings.Length > 15 ? System.Convert.ToBoolean(listLoadSettings[15]) : false;
                this.NeedToProcessPlayAlarm = listLoadSettings.Length > 16 ? System.Convert.ToBoolean(listLoadSettings[16]) : false;
                this.NeedToProcessEmployeesDeleted = listLoadSettings.Length > 17 ? System.Convert.ToBoolean(listLoadSettings[17]) : false;
                this.CloseDays = listLoadSettings.Length > 18 ? System.Convert.ToBoolean(listLoadSettings[18]) : false;
                this.NeedToProcessNotTratedMoviments = listLoadSettings.Length > 19 ? System.Convert.ToBoolean(listLoadSettings[19]) : true;
                this.NeedToProcessNotTratedTaskMoviments = listLoadSettings.Length > 20 ? System.Convert.ToBoolean(listLoadSettings[20]) : true;
                this.ToleranceToSendSMS = listLoadSettings.Length > 21 ? Convert.ToInt32(listLoadSettings[21]) : 30;
                this.MovimentsWithouTreatment = listLoadSettings.Length > 22 ? System.Convert.ToBoolean(listLoadSettings[22]) : true;
                this.MovimentsByCreatedAt = listLoadSettings.Length > 23 ? System.Convert.ToBoolean(listLoadSettings[23]) : false;

                // Indexes 24 to 38 are folder and file-name settings. A missing field gets an
                // empty string or the fixed file name shown, the same value the else branch
                // assigns.
                this.NeedToProcessSAPWS = listLoadSettings.Length > 24 ? System.Convert.ToBoolean(listLoadSettings[24]) : false;
                this.FolderSAPIn = listLoadSettings.Length > 25 ? listLoadSettings[25] : "";
                this.FolderSAPOut = listLoadSettings.Length > 26 ? listLoadSettings[26] : "";
                this.NameFileAbsences = listLoadSettings.Length > 27 ? listLoadSettings[27] : "3_ausencias.txt";
                this.NameFileChangeScale = listLoadSettings.Length > 28 ? listLoadSettings[28] : "2_AltHorario.txt";
                this.NameFileChangeSchedules = listLoadSettings.Length > 29 ? listLoadSettings[29] : "2_Subst.txt";
                this.NameFileExtraHours = listLoadSettings.Length > 30 ? listLoadSettings[30] : "6_TrabalhoSuplementar.txt";
                this.NameFileIDs = listLoadSettings.Length > 31 ? listLoadSettings[31] : "9_IDs.txt";
                this.NameFileMoviments = listLoadSettings.Length > 32 ? listLoadSettings[32] : "8_marcacoes.txt";
                this.NameFileNightWork = listLoadSettings.Length > 33 ? listLoadSettings[33] : "7_TrabalhoNocturno.txt";
                this.NameFilePresences = listLoadSettings.Length > 34 ? listLoadSettings[34] : "4_presencas.txt";
                this.NameFileVacations = listLoadSettings.Length > 35 ? listLoadSettings[35] : "5_contingentes.txt";
                this.PrimaveraFolderLocation = listLoadSettings.Length > 36 ? listLoadSettings[36] : "";
                this.PrimaveraFilename = listLoadSettings.Length > 37 ? listLoadSettings[37] : "";
                this.ExcelLocation = listLoadSettings.Length > 38 ? listLoadSettings[38] : "";


                this.FolderDrarilinExport = listLoadSettings.Length > 39 ? listLoadSettings[39] : "";
                this.NameFileDrarilin = listLoadSettings.Length > 40 ? listLoadSettings[40] : "Drarilin.txt";
                this.ConvertCardDrarilin = listLoadSettings.Length > 41 ? System.Convert.ToBoolean(listLoadSettings[41]) : false;

                this.NeedNetworkCredentials = listLoadSettings.Length > 42 ? System.Convert.ToBoolean(listLoadSettings[42]) : false;
                this.InfosMULTIFolderLocation = listLoadSettings.Length > 43 ? listLoadSettings[43] : "";
                this.NetworkCredentialsLogin = listLoadSettings.Length > 44 ? listLoadSettings[44] : "";
                this.NetworkCredentialsPassword = listLoadSettings.Length > 45 ? listLoadSettings[45] : "";
                this.NetworkCredentialsDomain = listLoadSettings.Length > 46 ? listLoadSettings[46] : "";

                this.ImportMovementsBeforeExport = listLoadSettings.Length > 47 ? System.Convert.ToBoolean(listLoadSettings[47]) : false;

                // Indexes 48 to 62 are URL and login text fields, and each one falls back to an
                // empty string.
                this.URLLogin = listLoadSettings.Length > 48 ? listLoadSettings[48] : "";
                this.URLOpenCompany = listLoadSettings.Length > 49 ? listLoadSettings[49] : "";
                this.URLGetTasks = listLoadSettings.Length > 50 ? listLoadSettings[50] : "";
                this.URLGetTasksByID = listLoadSettings.Length > 51 ? listLoadSettings[51] : "";
                this.URLUpdateState = listLoadSettings.Length > 52 ? listLoadSettings[52] : "";
                this.URLFinish = listLoadSettings.Length > 53 ? listLoadSettings[53] : "";
                this.EticadataLogin = listLoadSettings.Length > 54 ? listLoadSettings[54] : "";
                this.EticadataPassword = listLoadSettings.Length > 55 ? listLoadSettings[55] : "";
                this.EticadataLanguage = listLoadSettings.Length > 56 ? listLoadSettings[56] : "";
                this.EticadataServer = listLoadSettings.Length > 57 ? listLoadSettings[57] : "";
                this.EticadataSystem = listLoadSettings.Length > 58 ? listLoadSettings[58] : "";
                this.EticadataCompany = listLoadSettings.Length > 59 ? listLoadSettings[59] : "";
                this.EticadataExercise = listLoadSettings.Length > 60 ? listLoadSettings[60] : "";
                this.EticadataSection = listLoadSettings.Length > 61 ? listLoadSettings[61] : "";
                this.URLLogout = listLoadSettings.Length > 62 ? listLoadSettings[62] : "";

                this.ProccessReceivedSMS = listLoadSettings.Length > 63 ? Convert.ToBoolean(listLoadSettings[63]) : false;
                this.ClientSMS = listLoadSettings.Length > 64 ? listLoadSettings[64] : "";
                this.URLGop = listLoadSettings.Length > 65 ? listLoadSettings[65] : "";
                this.URLGopEmployees = listLoadSettings.Length > 66 ? listLoadSettings[66] : "";
                this.URLEmployees = listLoadSettings.Length > 67 ? listLoadSettings[67] : "";
                this.URLSgmApi = listLoadSettings.Length > 68 ? listLoadSettings[68] : "";
                this.HydraSgmServer = listLoadSettings.Length > 69 ? listLoadSettings[69] : "";
                this.HydraSgmDatabase = listLoadSettings.Length > 70 ? listLoadSettings[70] : "";
                this.HydraSgmLogin = listLoadSettings.Length > 71 ? listLoadSettings[71] : "";
                this.HydraSgmPassword = listLoadSettings.Length > 72 ? listLoadSettings[72] : "";

                // Indexes 73 and 74 are the last fields, and SaveAppParameters ends with the same
                // two. A new setting therefore has to be appended after them in both methods so
                // every index stays aligned.
                this.NameFileAbsencesSapAO = listLoadSettings.Length > 73 ? listLoadSettings[73] : "";
                this.NameFileExtraHoursSapAO = listLoadSettings.Length > 74 ? listLoadSettings[74] : "";
            }
            else
            {
                // Without AppSettings.txt, database and language settings come from
                // AppDatabase.txt in the parent of this program's folder. Its layout differs: 0 is
                // UseSQLLite, 1 up to the last three the connection string (which may hold '|'),
                // then UseCloud, a path that is not read, and Language. There is no Length check,
                // so the file needs at least five fields or the constructor throws.
                string appConfigFilePath = pathDirGeral + "\\AppDatabase.txt";
                // Only UseSQLLite, SqlConnectionString, UseCloud and Language come from
                // AppDatabase.txt. Every other property gets the fixed defaults below whether or
                // not this file exists.
                if (File.Exists(appConfigFilePath))
                {
                    string[] listDataBaseSettings = Globals.Decode(File.ReadAllText(appConfigFilePath), pathDirectory).Split('|');
                    this.UseSQLLite = System.Convert.ToBoolean(listDataBaseSettings[0]);                    
                    // Worked example: the five fields True | Server=s;Database=d;User
                    // Id=u;Password=p | False | a path | EN give Length 5. Join then takes 5 - 4 =
                    // 1 field starting at index 1, UseCloud reads index 2 and Language reads index
                    // 4. With six fields, because the connection string held one '|', Join takes
                    // two fields and puts the '|' back between them.
                    this.SqlConnectionString = string.Join("|", listDataBaseSettings, 1, listDataBaseSettings.Length - 4);
                    this.UseCloud = System.Convert.ToBoolean(listDataBaseSettings[listDataBaseSettings.Length - 3]);
                    this.Language = listDataBaseSettings[listDataBaseSettings.Length - 1];
                }
                else
                {
                    // With neither file present, the form starts with "PT", no SQLite, no cloud
                    // and an empty connection string, which leaves the four server editors blank
                    // further down.
                    this.Language = "PT";
                    this.UseSQLLite = false;
                    this.SqlConnectionString = "";
                    this.UseCloud = false;
                }

                // These defaults must stay equal to the fallbacks used for missing fields in the
                // AppSettings.txt branch. That way the form shows the same value whether a field
                // is absent from the file or the file itself is absent.
                this.TimetrackPortalURL = "";
                this.Pictures = pathDirectory + @"\" + "Images";
                this.PathSaveBackupFiles = pathDirectory + @"\" + "BD";
                this.SaveReportsFiles = pathDirectory + @"\" + "ServiceReports";
                this.CustomSMTPRelay = false;
                this.SendAttachEmails = true;
                this.SendEmailsInHtml = false;
                this.ForceAbort = false;
                this.TimeToKillThread = 9999;
                this.CheckPing = true;
                this.OnlyTimeDevices = false;
                this.NeedToProcessPlayAlarm = false;
                this.NeedToProcessEmployeesDeleted = false;
                this.CloseDays = false;
                this.NeedToProcessNotTratedMoviments = true;
                this.NeedToProcessNotTratedTaskMoviments = true;
                this.ToleranceToSendSMS = 30;
                this.MovimentsWithouTreatment = true;
                this.MovimentsByCreatedAt = false;

                this.NeedToProcessSAPWS = false;
                this.FolderSAPIn = "";
                this.FolderSAPOut = "";
                this.NameFileAbsences = "3_ausencias.txt";
                this.NameFileChangeScale = "2_AltHorario.txt";
                this.NameFileChangeSchedules = "2_Subst.txt";
                this.NameFileExtraHours = "6_TrabalhoSuplementar.txt";
                this.NameFileIDs = "9_IDs.txt";
                this.NameFileMoviments = "8_marcacoes.txt";
                this.NameFileNightWork = "7_TrabalhoNocturno.txt";
                this.NameFilePresences = "4_presencas.txt";
                this.NameFileVacations = "5_contingentes.txt";
                this.PrimaveraFolderLocation = "";
                this.PrimaveraFilename = "";
                this.ExcelLocation = "";

                this.FolderDrarilinExport = "";
                this.NameFileDrarilin = "Drarilin.txt";
                this.ConvertCardDrarilin = false;

                this.NeedNetworkCredentials = false;
                this.InfosMULTIFolderLocation = "";
                this.NetworkCredentialsLogin = "";
                this.NetworkCredentialsPassword = "";
                this.NetworkCredentialsDomain = "";

                this.ImportMovementsBeforeExport = false;

                this.URLLogin = "";
                this.URLOpenCompany = "";
                this.URLGetTasks = "";
                this.URLGetTasksByID = "";
                this.URLUpdateState = "";
                this.URLFinish = "";
                this.EticadataLogin = "";
                this.EticadataPassword = "";
                this.EticadataLanguage = "";
                this.EticadataServer = "";
                this.EticadataSystem = "";
                this.EticadataCompany = "";
                this.EticadataExercise = "";
                this.EticadataSection = "";
                this.URLLogout = "";
                this.ProccessReceivedSMS = false;
                this.ClientSMS = "";
                this.URLGop = "";
                this.URLGopEmployees = "";
                this.URLEmployees = "";
                this.URLEmployees = "";
                this.URLSgmApi = "";
                this.HydraSgmServer = "";
                this.HydraSgmDatabase = "";
                this.HydraSgmLogin = "";
                this.HydraSgmPassword = "";
                this.NameFileAbsencesSapAO = "";
                this.NameFileExtraHoursSapAO = "";
            }

            // The connection string is taken apart by position: it is split on ';', then each part
            // on '=', keeping the text between the first and second '='. It must begin with four
            // key=value parts in the order server, database, login, password; fewer parts, or a
            // part with no '=', throws IndexOutOfRangeException. Example:
            // "Server=srv;Database=tt;User Id=sa;Password=pw" fills srv, tt, sa and pw, while a
            // password written "a=b" would show as "a".
            if (this.SqlConnectionString != "")
            {
                string[] listOptions = this.SqlConnectionString.Split(';');
                this.textEditServer.Text = listOptions[0].Split('=')[1];
                this.textEditDatabase.Text = listOptions[1].Split('=')[1];
                this.textEditLogin.Text = listOptions[2].Split('=')[1];
                this.textEditPassword.Text = listOptions[3].Split('=')[1];
            }
            else
            {
                this.textEditServer.Text = "";
                this.textEditDatabase.Text = "";
                this.textEditLogin.Text = "";
                this.textEditPassword.Text = "";
            }

            // Replaces the starting "PT" with the loaded code. That code comes from index 0 of
            // AppSettings.txt, from the last field of AppDatabase.txt, or is "PT" when neither
            // file exists.
            this.lookUpEditLanguage.EditValue = this.Language;

            this.textEditPathToExe.Text = this.PathToExe;
            this.textEditPortalUrl.Text = this.TimetrackPortalURL;
            this.textEditPictures.Text = this.Pictures;
            this.textEditPathSaveBackupFiles.Text = this.PathSaveBackupFiles;
            this.textEditSaveReportsFiles.Text = this.SaveReportsFiles;

            this.checkEditCustomSMTPRelay.Checked = this.CustomSMTPRelay;
            this.checkEditSendAttachEmails.Checked = this.SendAttachEmails;
            this.checkEditSendEmailsInHtml.Checked = this.SendEmailsInHtml;
            this.checkEditForceAbort.Checked = this.ForceAbort;
            // A spin editor's Value is a decimal, so the int settings widen to decimal here
            // without loss.
            this.spinEditTimeToKillThread.Value = this.TimeToKillThread;
            this.checkEditCheckPing.Checked = this.CheckPing;
            this.checkEditOnlyTimeDevices.Checked = this.OnlyTimeDevices;
            this.checkEditNeedToProcessPlayAlarm.Checked = this.NeedToProcessPlayAlarm;
            this.checkEditNeedToProcessEmployeesDeleted.Checked = this.NeedToProcessEmployeesDeleted;
            this.checkEditCloseDays.Checked = this.CloseDays;
            this.checkEditNeedToProcessNotTratedMoviments.Checked = this.NeedToProcessNotTratedMoviments;
            this.checkEditNeedToProcessNotTratedTaskMoviments.Checked = this.NeedToProcessNotTratedTaskMoviments;
            this.spinEditToleranceToSendSMS.Value = this.ToleranceToSendSMS;
            this.checkEditMovimentsWithouTreatment.Checked = this.MovimentsWithouTreatment;
            this.checkEditMovimentsByCreatedAt.Checked = this.MovimentsByCreatedAt;

            this.checkEditNeedToProcessSAPWS.Checked = this.NeedToProcessSAPWS;
            this.textEditFolderSAPIn.Text = this.FolderSAPIn;
            this.textEditFolderSAPOut.Text = this.FolderSAPOut;
            this.textEditNameFileAbsences.Text = this.NameFileAbsences;
            this.textEditNameFileChangeScale.Text = this.NameFileChangeScale;
            this.textEditNameFileChangeSchedules.Text = this.NameFileChangeSchedules;
            this.textEditNameFileExtraHours.Text = this.NameFileExtraHours;
            this.textEditNameFileIDs.Text = this.NameFileIDs;
            this.textEditNameFileMoviments.Text = this.NameFileMoviments;
            this.textEditNameFileNightWork.Text = this.NameFileNightWork;
            this.textEditNameFilePresences.Text = this.NameFilePresences;
            this.textEditNameFileVacations.Text = this.NameFileVacations;
            this.textEditPrimaveraFolderLocation.Text = this.PrimaveraFolderLocation;
            this.textEditPrimaveraFilename.Text = this.PrimaveraFilename;
            this.textEditExcelLocation.Text = this.ExcelLocation;

            this.textEditFolderDrarilinExport.Text = this.FolderDrarilinExport;
            this.textEditNameFileDrarilin.Text = this.NameFileDrarilin;
            this.checkEditConvertCardDrarilin.Checked = this.ConvertCardDrarilin;

            this.checkEditNeedNetworkCredentials.Checked = this.NeedNetworkCredentials;
            this.textEditInfosMultiFolderLocation.Text = this.InfosMULTIFolderLocation;
            this.textEditNetworkCredentialsLogin.Text = this.NetworkCredentialsLogin;
            this.textEditNetworkCredentialsPassword.Text = this.NetworkCredentialsPassword;
            this.textEditNetworkCredentialsDomain.Text = this.NetworkCredentialsDomain;

            this.checkEditImportMovementsBeforeExport.Checked = this.ImportMovementsBeforeExport;

            this.textEditURLLogin.Text = this.URLLogin;
            this.textEditURLOpenCompany.Text = this.URLOpenCompany;
            this.textEditURLGetTasks.Text = this.URLGetTasks;
            this.textEditURLGetTasksByID.Text = this.URLGetTasksByID;
            this.textEditURLUpdateState.Text = this.URLUpdateState;
            this.textEditURLFinish.Text = this.URLFinish;
            this.textEditEticadataLogin.Text = this.EticadataLogin;
            this.textEditEticadataPassword.Text = this.EticadataPassword;
            this.textEditEticadataLanguage.Text = this.EticadataLanguage;
            this.textEditEticadataServer.Text = this.EticadataServer;
            this.textEditEticadataSystem.Text = this.EticadataSystem;
            this.textEditEticadataCompany.Text = this.EticadataCompany;
            this.textEditEticadataExercise.Text = this.EticadataExercise;
            this.textEditEticadataSection.Text = this.EticadataSection;
            this.textEditURLLogout.Text = this.URLLogout;

            this.checkEditProccessReceivedSMS.Checked = this.ProccessReceivedSMS;
            this.textEditClientSMS.Text = this.ClientSMS;
            this.textEditURLGop.Text = this.URLGop;
            this.textEditURLGopEmployees.Text = this.URLGopEmployees;
            this.textEditURLEmployees.Text = this.URLEmployees;
            this.textEditURLSgmApi.Text = this.URLSgmApi;
            this.textEditHydraSgmServer.Text = this.HydraSgmServer;
            this.textEditHydraSgmDataBase.Text = this.HydraSgmDatabase;
            this.textEditHydraSgmLogin.Text = this.HydraSgmLogin;
            this.textEditHydraSgmPassword.Text = this.HydraSgmPassword;
            this.textEditNameFileAbsencesSapAO.Text = this.NameFileAbsencesSapAO;
            this.textEditNameFileExtraHoursSapAO.Text = this.NameFileExtraHoursSapAO;

            // UseCloud chooses between the two ids of the database type list. When UseCloud is
            // false, including the case with no settings file at all, "SQL" is selected.
            if (this.UseCloud)
            {
                lookUpEditTypeDatabase.EditValue = "Cloud";
            }
            else
            {
                lookUpEditTypeDatabase.EditValue = "SQL";
            }
        }
        #endregion

        /// <summary>
        /// Writes the current property values, not the editor contents, so a value changed in the
        /// form reaches the file only after it has been copied into its property. Fields are joined
        /// with '|' in exactly the index order the constructor reads: 75 fields, from Language at 0
        /// to NameFileExtraHoursSapAO at 74, with PathToExe at 4. Adding, removing or moving a
        /// field here must be matched in the constructor.
        /// </summary>
        public void SaveAppParameters()
        {
            // Convert.ToString turns booleans into "True" or "False" and integers into their
            // digits, the forms that Convert.ToBoolean and Convert.ToInt32 accept on load. The
            // whole joined text goes through Globals.Encode with the same pathDirectory that the
            // constructor passes to Globals.Decode.
            string saveLogic = Globals.Encode(this.Language + "|" +
                                    System.Convert.ToString(this.UseSQLLite) + "|" +
                                    this.SqlConnectionString + "|" +
                                    System.Convert.ToString(this.UseCloud) + "|" +
                                    this.PathToExe + "|" +
                                    this.TimetrackPortalURL + "|" +
                                    this.Pictures + "|" +
                                    this.PathSaveBackupFiles + "|" +
                                    this.SaveReportsFiles + "|" +
                                    System.Convert.ToString(this.CustomSMTPRelay) + "|" +
                                    System.Convert.ToString(this.SendAttachEmails) + "|" +
                                    System.Convert.ToString(this.SendEmailsInHtml) + "|" +
                                    System.Convert.ToString(this.ForceAbort) + "|" +
                                    System.Convert.ToString(this.TimeToKillThread) + "|" +
                                    System.Convert.ToString(this.CheckPing) + "|" +
                                    System.Convert.ToString(this.OnlyTimeDevices) + "|" +
                                    System.Convert.ToString(this.NeedToProcessPlayAlarm) + "|" +
                                    System.Convert.ToString(this.NeedToProcessEmployeesDeleted) + "|" +
                                    System.Convert.ToString(this.CloseDays) + "|" +
                                    System.Convert.ToString(this.NeedToProcessNotTratedMoviments) + "|" +
                                    System.Convert.ToString(this.NeedToProcessNotTratedTaskMoviments) + "|" +
                                    System.Convert.ToString(this.ToleranceToSendSMS) + "|" +
                                    System.Convert.ToString(this.MovimentsWithouTreatment) + "|" +
                                    System.Convert.ToString(this.MovimentsByCreatedAt) + "|" +
                                    System.Convert.ToString(this.NeedToProcessSAPWS) + "|" +
                                    this.FolderSAPIn + "|" +
                                    this.FolderSAPOut + "|" +
                                    this.NameFileAbsences + "|" +
                                    this.NameFileChangeScale + "|" +
                                    this.NameFileChangeSchedules + "|" +
                                    this.NameFileExtraHours + "|" +
                                    this.NameFileIDs + "|" +
                                    this.NameFileMoviments + "|" +
                                    this.NameFileNightWork + "|" +
                                    this.NameFilePresences + "|" +
                                    this.NameFileVacations + "|" +
                                    this.PrimaveraFolderLocation + "|" +
                                    this.PrimaveraFilename + "|" +
                                    this.ExcelLocation + "|" +
                                    this.FolderDrarilinExport + "|" +
                                    this.NameFileDrarilin + "|" +
                                    System.Convert.ToString(this.ConvertCardDrarilin) + "|" +
                                    System.Convert.ToString(this.NeedNetworkCredentials) + "|" +
                                    this.InfosMULTIFolderLocation + "|" +
                                    this.NetworkCredentialsLogin + "|" +
                                    this.NetworkCredentialsPassword + "|" +
                                    this.NetworkCredentialsDomain + "|" +
                                    System.Convert.ToString(this.ImportMovementsBeforeExport) + "|" +
                                    this.URLLogin + "|" +
                                    this.URLOpenCompany + "|" +
                                    this.URLGetTasks + "|" +
                                    this.URLGetTasksByID + "|" + 
                                    this.URLUpdateState + "|" +
                                    this.URLFinish + "|" +
                                    this.EticadataLogin + "|" +
                                    this.EticadataPassword + "|" +
                                    this.EticadataLanguage + "|" +
                                    this.EticadataServer + "|" +
                                    this.EticadataSystem + "|" +
                                    this.EticadataCompany + "|" +
                                    this.EticadataExercise + "|" +
                                    this.EticadataSection + "|" +
                                    this.URLLogout + "|" +
                                    System.Convert.ToString(this.ProccessReceivedSMS) + "|" +
                                    this.ClientSMS + "|" +
                                    this.URLGop + "|" +
                                    this.URLGopEmployees + "|" +
                                    this.URLEmployees + "|" +
                                    this.URLSgmApi + "|" +
                                    this.HydraSgmServer + "|" +
                                    this.HydraSgmDatabase + "|" +
                                    this.HydraSgmLogin + "|" +
                                    this.HydraSgmPassword + "|" +
                                    this.NameFileAbsencesSapAO + "|" +
                                    this.NameFileExtraHoursSapAO
                                    , pathDirectory);
            // File.WriteAllText creates AppSettings.txt or replaces its whole content, relative to
            // the current working directory. Once this file exists there, the constructor reads it
            // and no longer consults AppDatabase.txt.
            File.WriteAllText("AppSettings.txt", saveLogic);
        }
    }
}
