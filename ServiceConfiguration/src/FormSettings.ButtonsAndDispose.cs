/*
 * Handles the settings form's buttons and its disposal. The OK handler first checks that the
 * server is reachable. For the "SQL" type it then compares the program version with the version
 * stamped in the database, running update scripts when the database is behind, or offers to create
 * and fill the database when it is missing. For the "Cloud" type it checks that cloud clients can
 * be read. It then copies every control value into the form's properties and saves them. Any
 * failure before saving shows a message and returns, leaving the stored settings unchanged.
 */
using System;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace ServiceConfiguration
{
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using time.track.logic;

    public partial class FormSettings : XtraForm
    {
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // Open a Initial Connection to SQL Server Instance to create the Database and after to be used in the Main Application
            var connectionStringToCreateDatabase = $@"Data Source={textEditServer.Text};User ID={textEditLogin.Text};Password={textEditPassword.Text}";

            // This string targets the chosen database and is used for the version read, the
            // scripts, the version stamp and the cloud check. It is also the one stored in
            // SqlConnectionString.
            var connectionString = $@"Data Source={textEditServer.Text};Initial Catalog={textEditDatabase.Text};User ID={textEditLogin.Text};Password={textEditPassword.Text}";

            // The test uses the string without a catalog, so a missing database does not fail it.
            // Only a bad server or bad credentials stop the save here.
            if (!UtilsDatabase.TestSqlConnection(connectionStringToCreateDatabase))
            {
                XtraMessageBox.Show("Não foi possível obter ligação ao servidor! Verique os dados introduzidos!", Resx.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any exception thrown between here and the end of the save is logged and reported
            // with a generic save error.
            try
            {
                if (lookUpEditTypeDatabase.EditValue.ToString() == "SQL")
                {
                    // UseCloud is assigned at once, before the database checks. The other
                    // properties are assigned only after the chosen branch completes.
                    UseCloud = false;

                    Log.Debug("CheckDatabaseVersion ");

                    // The existence check runs on the server connection, because opening the named
                    // catalog would fail if it does not exist.
                    bool databaseExists = UtilsDatabase.CheckDatabaseExists(connectionStringToCreateDatabase, textEditDatabase.Text);

                    Log.Debug("databaseExists: " + databaseExists);

                    // "-1" marks that no program version was read. Version comparison is skipped
                    // while it holds this value.
                    string currentVersion = "-1";
                    if (PathToExe != null && PathToExe != "" && File.Exists(PathToExe))
                    {
                        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(PathToExe);
                        currentVersion = versionInfo.ProductVersion;
                    }
                    else
                    {
                        currentVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();
                    }
                    
                    Log.Debug("currentVerion: " + currentVersion);

                    if (databaseExists)
                    {
                        // The version is read through the catalog connection, since the database
                        // is known to exist at this point.
                        string databaseVersion = UtilsDatabase.GetDatabaseVersion(connectionString);
                        Log.Debug("databaseVersion: " + databaseVersion);
                        bool needToUpdate = false;

                        // A stored version equal to "VERSION_NUMBER", or empty, forces an update
                        // without any numeric comparison.
                        if (databaseVersion == "VERSION_NUMBER" || databaseVersion == "")
                        {
                            needToUpdate = true;
                        }
                        else if (currentVersion != "-1")
                        {
                            try
                            {
                                // Only the first three dot-separated parts are weighed, so a
                                // fourth part is ignored. A version with fewer than three parts,
                                // or a non-numeric part, throws here. That exception is logged and
                                // needToUpdate stays false.
                                String[] serviceVersion = currentVersion.Split('.');
                                // The parts are weighted as major*10000000 + minor*10000 + build.
                                // For example, "2.3.15" gives 20000000 + 30000 + 15 = 20030015,
                                // while a database at "2.2.40" gives 20020040, so an update is
                                // needed.
                                long serviceVersionValue = (Int32.Parse(serviceVersion[0]) * 10000000) + (Int32.Parse(serviceVersion[1]) * 10000) + Int32.Parse(serviceVersion[2]);
                                String[] dataBaseVersion = databaseVersion.Split('.');
                                long databaseVersionValue = (Int32.Parse(dataBaseVersion[0]) * 10000000) + (Int32.Parse(dataBaseVersion[1]) * 10000) + Int32.Parse(dataBaseVersion[2]);
                                // Only a strictly newer program triggers an update. Equal
                                // versions, or a database newer than the program, leave it alone.
                                if (serviceVersionValue > databaseVersionValue)
                                {
                                    needToUpdate = true;
                                }
                            }
                            catch(Exception ex)
                            {
                                Log.Error(ex.Message, ex);
                            }
                        }

                        if (needToUpdate)
                        {
                            Log.Debug("needToUpdate");

                            // The country update and the version stamp run only when the update
                            // script does not fail (RunScripts returns 0 or more), so a failed update
                            // leaves the old version and is attempted again on the next save.
                            if (UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.UPDATE, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text) >= 0)
                            {
                                // The result of the country-data update is not checked. The
                                // version is stamped after it whatever it returns.
                                UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.UPDATE_DATA_COUNTRY, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text);
                                Log.Debug("success run update script");
                                // The program version is written into the database, so the next
                                // save compares equal and does not repeat the update.
                                UtilsDatabase.UpdateDatabaseVersion(connectionString, currentVersion);
                            }
                        }

                    }
                    //create database
                    else
                    {
                        // Declining creation returns without saving any setting.
                        if (XtraMessageBox.Show("Não foi encontrada uma base de dados com esse nome! Pretende que seja criada?", Resx.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                        {
                            return;
                        }
                        // Each creation step runs only if the previous one returned a non-negative
                        // value, in this order: database, tables, insertions, procedures, country
                        // data. The version is stamped only after the procedures succeed. If a
                        // step fails, an error is shown and the settings are not saved.
                        bool created = false;
                        // Creation uses the connection without a catalog, because the target
                        // database does not exist yet. The scripts that follow use the catalog
                        // connection.
                        if (UtilsDatabase.CreateDatabase(connectionStringToCreateDatabase, textEditDatabase.Text) >= 0)
                        {
                            Log.Debug("success CreateDatabase");

                            if (UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.ALL_CREATION, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text) >= 0)
                            {
                                Log.Debug("success create tables");

                                if (UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.INSERTIONS, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text) >= 0)
                                {
                                    Log.Debug("success insert data");

                                    if (UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.PROCEDURES, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text) >= 0)
                                    {
                                        // The country-data result is not checked, so a failure
                                        // here still counts as a successful creation.
                                        UtilsDatabase.RunScripts(connectionString, (int)UtilsDatabase.ScriptType.INSERT_DATA_COUNTRY, this.pathDirectory, lookUpEditLanguage.EditValue.ToString(), textEditDatabase.Text);
                                        Log.Debug("success insert country data");

                                        UtilsDatabase.UpdateDatabaseVersion(connectionString, currentVersion);
                                        created = true;
                                    }
                                }
                            }
                        }
                        // created is set only at the innermost step, so any failed earlier step
                        // reaches this error and return.
                        if (!created)
                        {
                            XtraMessageBox.Show(Resx.AnErrorOccurred, Resx.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                else if (lookUpEditTypeDatabase.EditValue.ToString() == "Cloud")
                {
                    UseCloud = true;

                    // A negative result from the cloud client query is treated as a failed
                    // connection, and nothing is saved.
                    if (UtilsDatabase.GetCloudClients(connectionString) < 0)
                    {
                        XtraMessageBox.Show("Não foi possível comunicar com a base de dados da cloud, verifique os dados introduzidos", Resx.Question, MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return;                    
                    }
                }

                // From here on, each setting property is copied from its control. The properties
                // are persisted only by the SaveAppParameters call below, so a new property must
                // be assigned before that call.
                SqlConnectionString = connectionString;
                Language = lookUpEditLanguage.EditValue.ToString();
                TimetrackPortalURL = textEditPortalUrl.Text;
                Pictures = textEditPictures.Text;
                PathSaveBackupFiles = textEditPathSaveBackupFiles.Text;
                SaveReportsFiles = textEditSaveReportsFiles.Text;
                CustomSMTPRelay = checkEditCustomSMTPRelay.Checked;
                SendAttachEmails = checkEditSendAttachEmails.Checked;
                SendEmailsInHtml = checkEditSendEmailsInHtml.Checked;
                ForceAbort = checkEditForceAbort.Checked;
                // The spin editor's decimal value is converted with Convert.ToInt32, which rounds
                // to the nearest integer with ties going to even, so 2.5 becomes 2 and 3.5 becomes
                // 4.
                TimeToKillThread = Convert.ToInt32(spinEditTimeToKillThread.Value);
                CheckPing = checkEditCheckPing.Checked;
                OnlyTimeDevices = checkEditOnlyTimeDevices.Checked;
                NeedToProcessPlayAlarm = checkEditNeedToProcessPlayAlarm.Checked;
                NeedToProcessEmployeesDeleted = checkEditNeedToProcessEmployeesDeleted.Checked;
                CloseDays = checkEditCloseDays.Checked;
                NeedToProcessNotTratedMoviments = checkEditNeedToProcessNotTratedMoviments.Checked;
                NeedToProcessNotTratedTaskMoviments = checkEditNeedToProcessNotTratedTaskMoviments.Checked;
                // This uses the same decimal-to-int rounding as the thread time above.
                ToleranceToSendSMS = Convert.ToInt32(spinEditToleranceToSendSMS.Value);
                MovimentsWithouTreatment = checkEditMovimentsWithouTreatment.Checked;
                MovimentsByCreatedAt = checkEditMovimentsByCreatedAt.Checked;
                NeedToProcessSAPWS = checkEditNeedToProcessSAPWS.Checked;
                FolderSAPIn = textEditFolderSAPIn.Text;
                FolderSAPOut = textEditFolderSAPOut.Text;
                NameFileAbsences = textEditNameFileAbsences.Text;
                NameFileChangeScale = textEditNameFileChangeScale.Text;
                NameFileChangeSchedules = textEditNameFileChangeSchedules.Text;
                NameFileExtraHours = textEditNameFileExtraHours.Text;
                NameFileIDs = textEditNameFileIDs.Text;
                NameFileMoviments = textEditNameFileMoviments.Text;
                NameFileNightWork = textEditNameFileNightWork.Text;
                NameFilePresences = textEditNameFilePresences.Text;
                NameFileVacations = textEditNameFileVacations.Text;
                PrimaveraFolderLocation = textEditPrimaveraFolderLocation.Text;
                PrimaveraFilename = textEditPrimaveraFilename.Text;
                ExcelLocation = textEditExcelLocation.Text;
                FolderDrarilinExport = textEditFolderDrarilinExport.Text;
                NameFileDrarilin = textEditNameFileDrarilin.Text;
                ConvertCardDrarilin = checkEditConvertCardDrarilin.Checked;
                NeedNetworkCredentials = checkEditNeedNetworkCredentials.Checked;
                InfosMULTIFolderLocation = textEditInfosMultiFolderLocation.Text;
                NetworkCredentialsLogin = textEditNetworkCredentialsLogin.Text;
                // The network and integration passwords are copied as typed, in the same way as
                // the other text fields.
                NetworkCredentialsPassword = textEditNetworkCredentialsPassword.Text;
                NetworkCredentialsDomain = textEditNetworkCredentialsDomain.Text;
                ImportMovementsBeforeExport = checkEditImportMovementsBeforeExport.Checked;
                URLLogin = textEditURLLogin.Text;
                URLOpenCompany = textEditURLOpenCompany.Text;
                URLGetTasks = textEditURLGetTasks.Text;
                URLGetTasksByID = textEditURLGetTasksByID.Text;
                URLUpdateState = textEditURLUpdateState.Text;
                URLFinish = textEditURLFinish.Text;
                EticadataLogin = textEditEticadataLogin.Text;
                EticadataPassword = textEditEticadataPassword.Text;
                EticadataLanguage = textEditEticadataLanguage.Text;
                EticadataServer = textEditEticadataServer.Text;
                EticadataSystem = textEditEticadataSystem.Text;
                EticadataCompany = textEditEticadataCompany.Text;
                EticadataExercise = textEditEticadataExercise.Text;
                EticadataSection = textEditEticadataSection.Text;
                URLLogout = textEditURLLogout.Text;
                ProccessReceivedSMS = checkEditProccessReceivedSMS.Checked;
                ClientSMS = textEditClientSMS.Text;
                URLGop = textEditURLGop.Text;
                URLGopEmployees = textEditURLGopEmployees.Text;
                URLEmployees = textEditURLEmployees.Text;
                URLSgmApi = textEditURLSgmApi.Text;
                HydraSgmServer = textEditHydraSgmServer.Text;
                HydraSgmDatabase = textEditHydraSgmDataBase.Text;
                HydraSgmLogin = textEditHydraSgmLogin.Text;
                HydraSgmPassword = textEditHydraSgmPassword.Text;
                NameFileAbsencesSapAO = textEditNameFileAbsencesSapAO.Text;
                // This is the last property assigned from the form before the backup folder step
                // and the save.
                NameFileExtraHoursSapAO = textEditNameFileExtraHoursSapAO.Text;

                // The backup folder is made as the install makes it beside the program: the
                // service's backup task skips a folder that does not exist.
                if (!string.IsNullOrEmpty(PathSaveBackupFiles)) Directory.CreateDirectory(PathSaveBackupFiles);

                // The save runs only after every property is assigned. An exception from it is
                // caught below, so the success message is not shown.
                SaveAppParameters();

                XtraMessageBox.Show("Dados guardados com sucesso!", Resx.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message, and the user sees only a generic
                // save error.
                Log.Error(String.Empty, ex);
                XtraMessageBox.Show("Erro ao guardar dados!", Resx.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // The form closes without saving. Values edited since the last OK are discarded.
            Close();
        }

        /// <summary>
        /// Standard form disposal: the designer's components container is released only on an
        /// explicit Dispose, not during finalization. The base form then always disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no components needing disposal, so it
            // is checked first.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the form's handle and controls are released
            // even when components is null.
            base.Dispose(disposing);
        }
    }
}
