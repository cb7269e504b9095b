using time.track.logic.Resources.Localization;

namespace ServiceConfiguration
{
    partial class FormSettings
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.lookUpEditTypeDatabase = new DevExpress.XtraEditors.LookUpEdit();
            this.textEditServer = new DevExpress.XtraEditors.TextEdit();
            this.textEditDatabase = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEditLanguage = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditPathToExe = new DevExpress.XtraEditors.TextEdit();
            this.textEditPortalUrl = new DevExpress.XtraEditors.TextEdit();
            this.textEditPictures = new DevExpress.XtraEditors.TextEdit();
            this.textEditPathSaveBackupFiles = new DevExpress.XtraEditors.TextEdit();
            this.textEditSaveReportsFiles = new DevExpress.XtraEditors.TextEdit();
            this.checkEditCustomSMTPRelay = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSendAttachEmails = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSendEmailsInHtml = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditForceAbort = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditTimeToKillThread = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditCheckPing = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOnlyTimeDevices = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNeedToProcessPlayAlarm = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNeedToProcessEmployeesDeleted = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCloseDays = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNeedToProcessNotTratedMoviments = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNeedToProcessNotTratedTaskMoviments = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMovimentsWithouTreatment = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMovimentsByCreatedAt = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditToleranceToSendSMS = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditProccessReceivedSMS = new DevExpress.XtraEditors.CheckEdit();
            this.textEditClientSMS = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageExportation = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditNeedToProcessSAPWS = new DevExpress.XtraEditors.CheckEdit();
            this.textEditFolderSAPIn = new DevExpress.XtraEditors.TextEdit();
            this.textEditFolderSAPOut = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileAbsences = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileChangeScale = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileChangeSchedules = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileExtraHours = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileIDs = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileMoviments = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileNightWork = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFilePresences = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileVacations = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileAbsencesSapAO = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileExtraHoursSapAO = new DevExpress.XtraEditors.TextEdit();
            this.textEditPrimaveraFolderLocation = new DevExpress.XtraEditors.TextEdit();
            this.textEditPrimaveraFilename = new DevExpress.XtraEditors.TextEdit();
            this.textEditExcelLocation = new DevExpress.XtraEditors.TextEdit();
            this.textEditFolderDrarilinExport = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameFileDrarilin = new DevExpress.XtraEditors.TextEdit();
            this.checkEditConvertCardDrarilin = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditImportMovementsBeforeExport = new DevExpress.XtraEditors.CheckEdit();
            this.textEditInfosMultiFolderLocation = new DevExpress.XtraEditors.TextEdit();
            this.checkEditNeedNetworkCredentials = new DevExpress.XtraEditors.CheckEdit();
            this.textEditNetworkCredentialsLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditNetworkCredentialsPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditNetworkCredentialsDomain = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem78 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem79 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageEticadata = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditURLLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLOpenCompany = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLGetTasks = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLGetTasksByID = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLUpdateState = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLFinish = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLLogout = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataLanguage = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataServer = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataSystem = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataCompany = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataExercise = new DevExpress.XtraEditors.TextEdit();
            this.textEditEticadataSection = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLGop = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLGopEmployees = new DevExpress.XtraEditors.TextEdit();
            this.textEditURLEmployees = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEticadataGopGet = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem72 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageHydraSgm = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditURLSgmApi = new DevExpress.XtraEditors.TextEdit();
            this.textEditHydraSgmServer = new DevExpress.XtraEditors.TextEdit();
            this.textEditHydraSgmDataBase = new DevExpress.XtraEditors.TextEdit();
            this.textEditHydraSgmLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditHydraSgmPassword = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem74 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem75 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem76 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem77 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            this.xtraTabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            this.xtraTabPageExportation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            this.xtraTabPageEticadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            this.xtraTabPageHydraSgm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(684, 761);
            this.layoutControl1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(660, 680);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] {
            this.xtraTabPageDatabase,
            this.xtraTabPageParameters,
            this.xtraTabPageExportation,
            this.xtraTabPageEticadata,
            this.xtraTabPageHydraSgm});
            // 
            // xtraTabPageDatabase
            // 
            this.xtraTabPageDatabase.Controls.Add(this.layoutControl2);
            this.xtraTabPageDatabase.Name = "xtraTabPageDatabase";
            this.xtraTabPageDatabase.Text = Resx.Database;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.lookUpEditTypeDatabase);
            this.layoutControl2.Controls.Add(this.textEditServer);
            this.layoutControl2.Controls.Add(this.textEditDatabase);
            this.layoutControl2.Controls.Add(this.textEditLogin);
            this.layoutControl2.Controls.Add(this.textEditPassword);
            this.layoutControl2.Controls.Add(this.lookUpEditLanguage);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.TabIndex = 0;
            // 
            // lookUpEditTypeDatabase
            // 
            this.lookUpEditTypeDatabase.Name = "lookUpEditTypeDatabase";
            this.lookUpEditTypeDatabase.Properties.NullText = "";
            this.lookUpEditTypeDatabase.TabIndex = 0;
            // 
            // textEditServer
            // 
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.TabIndex = 1;
            // 
            // textEditDatabase
            // 
            this.textEditDatabase.Name = "textEditDatabase";
            this.textEditDatabase.TabIndex = 2;
            // 
            // textEditLogin
            // 
            this.textEditLogin.Name = "textEditLogin";
            this.textEditLogin.TabIndex = 3;
            // 
            // textEditPassword
            // 
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.TabIndex = 4;
            // 
            // lookUpEditLanguage
            // 
            this.lookUpEditLanguage.Name = "lookUpEditLanguage";
            this.lookUpEditLanguage.Properties.NullText = "";
            this.lookUpEditLanguage.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookUpEditTypeDatabase;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = Resx.Type;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditServer;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = Resx.Server;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditDatabase;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = Resx.Database;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditLogin;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = Resx.Login;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditPassword;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = Resx.Password;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lookUpEditLanguage;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = Resx.Language;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.TextVisible = false;
            // 
            // xtraTabPageParameters
            // 
            this.xtraTabPageParameters.Controls.Add(this.layoutControl3);
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabPageParameters.Text = Resx.Parameters;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.textEditPathToExe);
            this.layoutControl3.Controls.Add(this.textEditPortalUrl);
            this.layoutControl3.Controls.Add(this.textEditPictures);
            this.layoutControl3.Controls.Add(this.textEditPathSaveBackupFiles);
            this.layoutControl3.Controls.Add(this.textEditSaveReportsFiles);
            this.layoutControl3.Controls.Add(this.checkEditCustomSMTPRelay);
            this.layoutControl3.Controls.Add(this.checkEditSendAttachEmails);
            this.layoutControl3.Controls.Add(this.checkEditSendEmailsInHtml);
            this.layoutControl3.Controls.Add(this.checkEditForceAbort);
            this.layoutControl3.Controls.Add(this.spinEditTimeToKillThread);
            this.layoutControl3.Controls.Add(this.checkEditCheckPing);
            this.layoutControl3.Controls.Add(this.checkEditOnlyTimeDevices);
            this.layoutControl3.Controls.Add(this.checkEditNeedToProcessPlayAlarm);
            this.layoutControl3.Controls.Add(this.checkEditNeedToProcessEmployeesDeleted);
            this.layoutControl3.Controls.Add(this.checkEditCloseDays);
            this.layoutControl3.Controls.Add(this.checkEditNeedToProcessNotTratedMoviments);
            this.layoutControl3.Controls.Add(this.checkEditNeedToProcessNotTratedTaskMoviments);
            this.layoutControl3.Controls.Add(this.checkEditMovimentsWithouTreatment);
            this.layoutControl3.Controls.Add(this.checkEditMovimentsByCreatedAt);
            this.layoutControl3.Controls.Add(this.spinEditToleranceToSendSMS);
            this.layoutControl3.Controls.Add(this.checkEditProccessReceivedSMS);
            this.layoutControl3.Controls.Add(this.textEditClientSMS);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.TabIndex = 0;
            // 
            // textEditPathToExe
            // 
            this.textEditPathToExe.Name = "textEditPathToExe";
            this.textEditPathToExe.TabIndex = 0;
            // 
            // textEditPortalUrl
            // 
            this.textEditPortalUrl.Name = "textEditPortalUrl";
            this.textEditPortalUrl.TabIndex = 1;
            // 
            // textEditPictures
            // 
            this.textEditPictures.Name = "textEditPictures";
            this.textEditPictures.TabIndex = 2;
            // 
            // textEditPathSaveBackupFiles
            // 
            this.textEditPathSaveBackupFiles.Name = "textEditPathSaveBackupFiles";
            this.textEditPathSaveBackupFiles.TabIndex = 3;
            // 
            // textEditSaveReportsFiles
            // 
            this.textEditSaveReportsFiles.Name = "textEditSaveReportsFiles";
            this.textEditSaveReportsFiles.TabIndex = 4;
            // 
            // checkEditCustomSMTPRelay
            // 
            this.checkEditCustomSMTPRelay.Name = "checkEditCustomSMTPRelay";
            this.checkEditCustomSMTPRelay.Properties.Caption = "Custom SMTP relay";
            this.checkEditCustomSMTPRelay.TabIndex = 5;
            // 
            // checkEditSendAttachEmails
            // 
            this.checkEditSendAttachEmails.Name = "checkEditSendAttachEmails";
            this.checkEditSendAttachEmails.Properties.Caption = "Send attachments in e-mails";
            this.checkEditSendAttachEmails.TabIndex = 6;
            // 
            // checkEditSendEmailsInHtml
            // 
            this.checkEditSendEmailsInHtml.Name = "checkEditSendEmailsInHtml";
            this.checkEditSendEmailsInHtml.Properties.Caption = Resx.SendEmailsHtml;
            this.checkEditSendEmailsInHtml.TabIndex = 7;
            // 
            // checkEditForceAbort
            // 
            this.checkEditForceAbort.Name = "checkEditForceAbort";
            this.checkEditForceAbort.Properties.Caption = Resx.Abort;
            this.checkEditForceAbort.TabIndex = 8;
            // 
            // spinEditTimeToKillThread
            // 
            this.spinEditTimeToKillThread.Name = "spinEditTimeToKillThread";
            this.spinEditTimeToKillThread.Properties.IsFloatValue = false;
            this.spinEditTimeToKillThread.Properties.MaxValue = new decimal(new int[] {99999, 0, 0, 0});
            this.spinEditTimeToKillThread.EditValue = new decimal(new int[] {9999, 0, 0, 0});
            this.spinEditTimeToKillThread.TabIndex = 9;
            // 
            // checkEditCheckPing
            // 
            this.checkEditCheckPing.Name = "checkEditCheckPing";
            this.checkEditCheckPing.Properties.Caption = "Check ping";
            this.checkEditCheckPing.TabIndex = 10;
            // 
            // checkEditOnlyTimeDevices
            // 
            this.checkEditOnlyTimeDevices.Name = "checkEditOnlyTimeDevices";
            this.checkEditOnlyTimeDevices.Properties.Caption = "Only time devices";
            this.checkEditOnlyTimeDevices.TabIndex = 11;
            // 
            // checkEditNeedToProcessPlayAlarm
            // 
            this.checkEditNeedToProcessPlayAlarm.Name = "checkEditNeedToProcessPlayAlarm";
            this.checkEditNeedToProcessPlayAlarm.Properties.Caption = "Play alarms";
            this.checkEditNeedToProcessPlayAlarm.TabIndex = 12;
            // 
            // checkEditNeedToProcessEmployeesDeleted
            // 
            this.checkEditNeedToProcessEmployeesDeleted.Name = "checkEditNeedToProcessEmployeesDeleted";
            this.checkEditNeedToProcessEmployeesDeleted.Properties.Caption = "Process deleted employees";
            this.checkEditNeedToProcessEmployeesDeleted.TabIndex = 13;
            // 
            // checkEditCloseDays
            // 
            this.checkEditCloseDays.Name = "checkEditCloseDays";
            this.checkEditCloseDays.Properties.Caption = "Close days";
            this.checkEditCloseDays.TabIndex = 14;
            // 
            // checkEditNeedToProcessNotTratedMoviments
            // 
            this.checkEditNeedToProcessNotTratedMoviments.Name = "checkEditNeedToProcessNotTratedMoviments";
            this.checkEditNeedToProcessNotTratedMoviments.Properties.Caption = "Process untreated movements";
            this.checkEditNeedToProcessNotTratedMoviments.TabIndex = 15;
            // 
            // checkEditNeedToProcessNotTratedTaskMoviments
            // 
            this.checkEditNeedToProcessNotTratedTaskMoviments.Name = "checkEditNeedToProcessNotTratedTaskMoviments";
            this.checkEditNeedToProcessNotTratedTaskMoviments.Properties.Caption = "Process untreated task movements";
            this.checkEditNeedToProcessNotTratedTaskMoviments.TabIndex = 16;
            // 
            // checkEditMovimentsWithouTreatment
            // 
            this.checkEditMovimentsWithouTreatment.Name = "checkEditMovimentsWithouTreatment";
            this.checkEditMovimentsWithouTreatment.Properties.Caption = "Movements without treatment";
            this.checkEditMovimentsWithouTreatment.TabIndex = 17;
            // 
            // checkEditMovimentsByCreatedAt
            // 
            this.checkEditMovimentsByCreatedAt.Name = "checkEditMovimentsByCreatedAt";
            this.checkEditMovimentsByCreatedAt.Properties.Caption = "Movements by creation date";
            this.checkEditMovimentsByCreatedAt.TabIndex = 18;
            // 
            // spinEditToleranceToSendSMS
            // 
            this.spinEditToleranceToSendSMS.Name = "spinEditToleranceToSendSMS";
            this.spinEditToleranceToSendSMS.Properties.IsFloatValue = false;
            this.spinEditToleranceToSendSMS.Properties.MaxValue = new decimal(new int[] {9999, 0, 0, 0});
            this.spinEditToleranceToSendSMS.EditValue = new decimal(new int[] {30, 0, 0, 0});
            this.spinEditToleranceToSendSMS.TabIndex = 19;
            // 
            // checkEditProccessReceivedSMS
            // 
            this.checkEditProccessReceivedSMS.Name = "checkEditProccessReceivedSMS";
            this.checkEditProccessReceivedSMS.Properties.Caption = "Process received SMS";
            this.checkEditProccessReceivedSMS.TabIndex = 20;
            // 
            // textEditClientSMS
            // 
            this.textEditClientSMS.Name = "textEditClientSMS";
            this.textEditClientSMS.TabIndex = 21;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem9,
            this.layoutControlItem14,
            this.layoutControlItem25,
            this.layoutControlItem15,
            this.layoutControlItem20,
            this.layoutControlItem11,
            this.layoutControlItem30,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem16,
            this.layoutControlItem19,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem45,
            this.layoutControlItem69,
            this.layoutControlItem70,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.textEditPathToExe;
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Text = Resx.Service;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.textEditPortalUrl;
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Text = Resx.UrlPortal;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEditPictures;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Pictures";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEditPathSaveBackupFiles;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = Resx.DestinationFolderBackup;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textEditSaveReportsFiles;
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Text = "Reports folder";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEditCustomSMTPRelay;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEditSendAttachEmails;
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditSendEmailsInHtml;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.checkEditForceAbort;
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinEditTimeToKillThread;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "Time to kill thread (minutes)";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditCheckPing;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditOnlyTimeDevices;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEditNeedToProcessPlayAlarm;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditNeedToProcessEmployeesDeleted;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.checkEditCloseDays;
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.checkEditNeedToProcessNotTratedMoviments;
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.checkEditNeedToProcessNotTratedTaskMoviments;
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.checkEditMovimentsWithouTreatment;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkEditMovimentsByCreatedAt;
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.spinEditToleranceToSendSMS;
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Text = "Tolerance to send SMS (minutes)";
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.checkEditProccessReceivedSMS;
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.TextVisible = false;
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.textEditClientSMS;
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Text = "SMS client";
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.TextVisible = false;
            // 
            // xtraTabPageExportation
            // 
            this.xtraTabPageExportation.Controls.Add(this.layoutControl4);
            this.xtraTabPageExportation.Name = "xtraTabPageExportation";
            this.xtraTabPageExportation.Text = Resx.Exportation;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.checkEditNeedToProcessSAPWS);
            this.layoutControl4.Controls.Add(this.textEditFolderSAPIn);
            this.layoutControl4.Controls.Add(this.textEditFolderSAPOut);
            this.layoutControl4.Controls.Add(this.textEditNameFileAbsences);
            this.layoutControl4.Controls.Add(this.textEditNameFileChangeScale);
            this.layoutControl4.Controls.Add(this.textEditNameFileChangeSchedules);
            this.layoutControl4.Controls.Add(this.textEditNameFileExtraHours);
            this.layoutControl4.Controls.Add(this.textEditNameFileIDs);
            this.layoutControl4.Controls.Add(this.textEditNameFileMoviments);
            this.layoutControl4.Controls.Add(this.textEditNameFileNightWork);
            this.layoutControl4.Controls.Add(this.textEditNameFilePresences);
            this.layoutControl4.Controls.Add(this.textEditNameFileVacations);
            this.layoutControl4.Controls.Add(this.textEditNameFileAbsencesSapAO);
            this.layoutControl4.Controls.Add(this.textEditNameFileExtraHoursSapAO);
            this.layoutControl4.Controls.Add(this.textEditPrimaveraFolderLocation);
            this.layoutControl4.Controls.Add(this.textEditPrimaveraFilename);
            this.layoutControl4.Controls.Add(this.textEditExcelLocation);
            this.layoutControl4.Controls.Add(this.textEditFolderDrarilinExport);
            this.layoutControl4.Controls.Add(this.textEditNameFileDrarilin);
            this.layoutControl4.Controls.Add(this.checkEditConvertCardDrarilin);
            this.layoutControl4.Controls.Add(this.checkEditImportMovementsBeforeExport);
            this.layoutControl4.Controls.Add(this.textEditInfosMultiFolderLocation);
            this.layoutControl4.Controls.Add(this.checkEditNeedNetworkCredentials);
            this.layoutControl4.Controls.Add(this.textEditNetworkCredentialsLogin);
            this.layoutControl4.Controls.Add(this.textEditNetworkCredentialsPassword);
            this.layoutControl4.Controls.Add(this.textEditNetworkCredentialsDomain);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.TabIndex = 0;
            // 
            // checkEditNeedToProcessSAPWS
            // 
            this.checkEditNeedToProcessSAPWS.Name = "checkEditNeedToProcessSAPWS";
            this.checkEditNeedToProcessSAPWS.Properties.Caption = "Process SAP web service";
            this.checkEditNeedToProcessSAPWS.TabIndex = 0;
            // 
            // textEditFolderSAPIn
            // 
            this.textEditFolderSAPIn.Name = "textEditFolderSAPIn";
            this.textEditFolderSAPIn.TabIndex = 1;
            // 
            // textEditFolderSAPOut
            // 
            this.textEditFolderSAPOut.Name = "textEditFolderSAPOut";
            this.textEditFolderSAPOut.TabIndex = 2;
            // 
            // textEditNameFileAbsences
            // 
            this.textEditNameFileAbsences.Name = "textEditNameFileAbsences";
            this.textEditNameFileAbsences.TabIndex = 3;
            // 
            // textEditNameFileChangeScale
            // 
            this.textEditNameFileChangeScale.Name = "textEditNameFileChangeScale";
            this.textEditNameFileChangeScale.TabIndex = 4;
            // 
            // textEditNameFileChangeSchedules
            // 
            this.textEditNameFileChangeSchedules.Name = "textEditNameFileChangeSchedules";
            this.textEditNameFileChangeSchedules.TabIndex = 5;
            // 
            // textEditNameFileExtraHours
            // 
            this.textEditNameFileExtraHours.Name = "textEditNameFileExtraHours";
            this.textEditNameFileExtraHours.TabIndex = 6;
            // 
            // textEditNameFileIDs
            // 
            this.textEditNameFileIDs.Name = "textEditNameFileIDs";
            this.textEditNameFileIDs.TabIndex = 7;
            // 
            // textEditNameFileMoviments
            // 
            this.textEditNameFileMoviments.Name = "textEditNameFileMoviments";
            this.textEditNameFileMoviments.TabIndex = 8;
            // 
            // textEditNameFileNightWork
            // 
            this.textEditNameFileNightWork.Name = "textEditNameFileNightWork";
            this.textEditNameFileNightWork.TabIndex = 9;
            // 
            // textEditNameFilePresences
            // 
            this.textEditNameFilePresences.Name = "textEditNameFilePresences";
            this.textEditNameFilePresences.TabIndex = 10;
            // 
            // textEditNameFileVacations
            // 
            this.textEditNameFileVacations.Name = "textEditNameFileVacations";
            this.textEditNameFileVacations.TabIndex = 11;
            // 
            // textEditNameFileAbsencesSapAO
            // 
            this.textEditNameFileAbsencesSapAO.Name = "textEditNameFileAbsencesSapAO";
            this.textEditNameFileAbsencesSapAO.TabIndex = 12;
            // 
            // textEditNameFileExtraHoursSapAO
            // 
            this.textEditNameFileExtraHoursSapAO.Name = "textEditNameFileExtraHoursSapAO";
            this.textEditNameFileExtraHoursSapAO.TabIndex = 13;
            // 
            // textEditPrimaveraFolderLocation
            // 
            this.textEditPrimaveraFolderLocation.Name = "textEditPrimaveraFolderLocation";
            this.textEditPrimaveraFolderLocation.TabIndex = 14;
            // 
            // textEditPrimaveraFilename
            // 
            this.textEditPrimaveraFilename.Name = "textEditPrimaveraFilename";
            this.textEditPrimaveraFilename.TabIndex = 15;
            // 
            // textEditExcelLocation
            // 
            this.textEditExcelLocation.Name = "textEditExcelLocation";
            this.textEditExcelLocation.TabIndex = 16;
            // 
            // textEditFolderDrarilinExport
            // 
            this.textEditFolderDrarilinExport.Name = "textEditFolderDrarilinExport";
            this.textEditFolderDrarilinExport.TabIndex = 17;
            // 
            // textEditNameFileDrarilin
            // 
            this.textEditNameFileDrarilin.Name = "textEditNameFileDrarilin";
            this.textEditNameFileDrarilin.TabIndex = 18;
            // 
            // checkEditConvertCardDrarilin
            // 
            this.checkEditConvertCardDrarilin.Name = "checkEditConvertCardDrarilin";
            this.checkEditConvertCardDrarilin.Properties.Caption = "Convert Drarilin card";
            this.checkEditConvertCardDrarilin.TabIndex = 19;
            // 
            // checkEditImportMovementsBeforeExport
            // 
            this.checkEditImportMovementsBeforeExport.Name = "checkEditImportMovementsBeforeExport";
            this.checkEditImportMovementsBeforeExport.Properties.Caption = "Import movements before export";
            this.checkEditImportMovementsBeforeExport.TabIndex = 20;
            // 
            // textEditInfosMultiFolderLocation
            // 
            this.textEditInfosMultiFolderLocation.Name = "textEditInfosMultiFolderLocation";
            this.textEditInfosMultiFolderLocation.TabIndex = 21;
            // 
            // checkEditNeedNetworkCredentials
            // 
            this.checkEditNeedNetworkCredentials.Name = "checkEditNeedNetworkCredentials";
            this.checkEditNeedNetworkCredentials.Properties.Caption = "Network credentials";
            this.checkEditNeedNetworkCredentials.TabIndex = 22;
            // 
            // textEditNetworkCredentialsLogin
            // 
            this.textEditNetworkCredentialsLogin.Name = "textEditNetworkCredentialsLogin";
            this.textEditNetworkCredentialsLogin.TabIndex = 23;
            // 
            // textEditNetworkCredentialsPassword
            // 
            this.textEditNetworkCredentialsPassword.Name = "textEditNetworkCredentialsPassword";
            this.textEditNetworkCredentialsPassword.Properties.PasswordChar = '*';
            this.textEditNetworkCredentialsPassword.TabIndex = 24;
            // 
            // textEditNetworkCredentialsDomain
            // 
            this.textEditNetworkCredentialsDomain.Name = "textEditNetworkCredentialsDomain";
            this.textEditNetworkCredentialsDomain.TabIndex = 25;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem27,
            this.layoutControlItem26,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem28,
            this.layoutControlItem78,
            this.layoutControlItem79,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem42,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem53,
            this.layoutControlItem49,
            this.layoutControlItem48,
            this.layoutControlItem50,
            this.layoutControlItem51,
            this.layoutControlItem52});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.checkEditNeedToProcessSAPWS;
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.textEditFolderSAPIn;
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Text = "SAP IN folder";
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.textEditFolderSAPOut;
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Text = "SAP OUT folder";
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.textEditNameFileAbsences;
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Text = Resx.SAPExportAbsences;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.textEditNameFileChangeScale;
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Text = Resx.SAPExportChangeScale;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.textEditNameFileChangeSchedules;
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Text = Resx.SAPExportChangeSchedule;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.textEditNameFileExtraHours;
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Text = Resx.SAPExportExtraHours;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.textEditNameFileIDs;
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Text = Resx.SAPExportIds;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.textEditNameFileMoviments;
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Text = Resx.SAPExportMoviments;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.textEditNameFileNightWork;
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Text = Resx.SAPExportNightWork;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.textEditNameFilePresences;
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Text = Resx.SAPExportPresences;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textEditNameFileVacations;
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Text = Resx.SAPExportContingentes;
            // 
            // layoutControlItem78
            // 
            this.layoutControlItem78.Control = this.textEditNameFileAbsencesSapAO;
            this.layoutControlItem78.Name = "layoutControlItem78";
            this.layoutControlItem78.Text = "SAP AO absences file";
            // 
            // layoutControlItem79
            // 
            this.layoutControlItem79.Control = this.textEditNameFileExtraHoursSapAO;
            this.layoutControlItem79.Name = "layoutControlItem79";
            this.layoutControlItem79.Text = "SAP AO extra hours file";
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.textEditPrimaveraFolderLocation;
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Text = Resx.PrimaveraDestinationFolder;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.textEditPrimaveraFilename;
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Text = "Primavera file name";
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.textEditExcelLocation;
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Text = Resx.ExcelFile;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.textEditFolderDrarilinExport;
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Text = "Drarilin export folder";
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.textEditNameFileDrarilin;
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Text = "Drarilin file name";
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.checkEditConvertCardDrarilin;
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.checkEditImportMovementsBeforeExport;
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.TextVisible = false;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.textEditInfosMultiFolderLocation;
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Text = Resx.InfosMulti;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.checkEditNeedNetworkCredentials;
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.textEditNetworkCredentialsLogin;
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Text = Resx.Login;
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.textEditNetworkCredentialsPassword;
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Text = Resx.Password;
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.textEditNetworkCredentialsDomain;
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Text = Resx.Domain;
            // 
            // xtraTabPageEticadata
            // 
            this.xtraTabPageEticadata.Controls.Add(this.layoutControl5);
            this.xtraTabPageEticadata.Name = "xtraTabPageEticadata";
            this.xtraTabPageEticadata.Text = Resx.EticadataBD;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.textEditURLLogin);
            this.layoutControl5.Controls.Add(this.textEditURLOpenCompany);
            this.layoutControl5.Controls.Add(this.textEditURLGetTasks);
            this.layoutControl5.Controls.Add(this.textEditURLGetTasksByID);
            this.layoutControl5.Controls.Add(this.textEditURLUpdateState);
            this.layoutControl5.Controls.Add(this.textEditURLFinish);
            this.layoutControl5.Controls.Add(this.textEditURLLogout);
            this.layoutControl5.Controls.Add(this.textEditEticadataLogin);
            this.layoutControl5.Controls.Add(this.textEditEticadataPassword);
            this.layoutControl5.Controls.Add(this.textEditEticadataLanguage);
            this.layoutControl5.Controls.Add(this.textEditEticadataServer);
            this.layoutControl5.Controls.Add(this.textEditEticadataSystem);
            this.layoutControl5.Controls.Add(this.textEditEticadataCompany);
            this.layoutControl5.Controls.Add(this.textEditEticadataExercise);
            this.layoutControl5.Controls.Add(this.textEditEticadataSection);
            this.layoutControl5.Controls.Add(this.textEditURLGop);
            this.layoutControl5.Controls.Add(this.textEditURLGopEmployees);
            this.layoutControl5.Controls.Add(this.textEditURLEmployees);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup4;
            this.layoutControl5.TabIndex = 0;
            // 
            // textEditURLLogin
            // 
            this.textEditURLLogin.Name = "textEditURLLogin";
            this.textEditURLLogin.TabIndex = 0;
            // 
            // textEditURLOpenCompany
            // 
            this.textEditURLOpenCompany.Name = "textEditURLOpenCompany";
            this.textEditURLOpenCompany.TabIndex = 1;
            // 
            // textEditURLGetTasks
            // 
            this.textEditURLGetTasks.Name = "textEditURLGetTasks";
            this.textEditURLGetTasks.TabIndex = 2;
            // 
            // textEditURLGetTasksByID
            // 
            this.textEditURLGetTasksByID.Name = "textEditURLGetTasksByID";
            this.textEditURLGetTasksByID.TabIndex = 3;
            // 
            // textEditURLUpdateState
            // 
            this.textEditURLUpdateState.Name = "textEditURLUpdateState";
            this.textEditURLUpdateState.TabIndex = 4;
            // 
            // textEditURLFinish
            // 
            this.textEditURLFinish.Name = "textEditURLFinish";
            this.textEditURLFinish.TabIndex = 5;
            // 
            // textEditURLLogout
            // 
            this.textEditURLLogout.Name = "textEditURLLogout";
            this.textEditURLLogout.TabIndex = 6;
            // 
            // textEditEticadataLogin
            // 
            this.textEditEticadataLogin.Name = "textEditEticadataLogin";
            this.textEditEticadataLogin.TabIndex = 7;
            // 
            // textEditEticadataPassword
            // 
            this.textEditEticadataPassword.Name = "textEditEticadataPassword";
            this.textEditEticadataPassword.Properties.PasswordChar = '*';
            this.textEditEticadataPassword.TabIndex = 8;
            // 
            // textEditEticadataLanguage
            // 
            this.textEditEticadataLanguage.Name = "textEditEticadataLanguage";
            this.textEditEticadataLanguage.TabIndex = 9;
            // 
            // textEditEticadataServer
            // 
            this.textEditEticadataServer.Name = "textEditEticadataServer";
            this.textEditEticadataServer.TabIndex = 10;
            // 
            // textEditEticadataSystem
            // 
            this.textEditEticadataSystem.Name = "textEditEticadataSystem";
            this.textEditEticadataSystem.TabIndex = 11;
            // 
            // textEditEticadataCompany
            // 
            this.textEditEticadataCompany.Name = "textEditEticadataCompany";
            this.textEditEticadataCompany.TabIndex = 12;
            // 
            // textEditEticadataExercise
            // 
            this.textEditEticadataExercise.Name = "textEditEticadataExercise";
            this.textEditEticadataExercise.TabIndex = 13;
            // 
            // textEditEticadataSection
            // 
            this.textEditEticadataSection.Name = "textEditEticadataSection";
            this.textEditEticadataSection.TabIndex = 14;
            // 
            // textEditURLGop
            // 
            this.textEditURLGop.Name = "textEditURLGop";
            this.textEditURLGop.TabIndex = 15;
            // 
            // textEditURLGopEmployees
            // 
            this.textEditURLGopEmployees.Name = "textEditURLGopEmployees";
            this.textEditURLGopEmployees.TabIndex = 16;
            // 
            // textEditURLEmployees
            // 
            this.textEditURLEmployees.Name = "textEditURLEmployees";
            this.textEditURLEmployees.TabIndex = 17;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem54,
            this.layoutControlItem55,
            this.layoutControlItem56,
            this.layoutControlItem57,
            this.layoutControlItem58,
            this.layoutControlItem59,
            this.layoutControlItem68,
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.layoutControlItem62,
            this.layoutControlItem63,
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.layoutControlItem66,
            this.layoutControlItem67,
            this.layoutControlItemEticadataGopGet,
            this.layoutControlItem71,
            this.layoutControlItem72,
            this.emptySpaceItem1});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.textEditURLLogin;
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Text = "URL login";
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.textEditURLOpenCompany;
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Text = "URL open company";
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.textEditURLGetTasks;
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Text = "URL get tasks";
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.textEditURLGetTasksByID;
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Text = "URL get tasks by ID";
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.textEditURLUpdateState;
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Text = "URL update state";
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.textEditURLFinish;
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Text = "URL finish";
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Control = this.textEditURLLogout;
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Text = "URL logout";
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.textEditEticadataLogin;
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Text = Resx.Login;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.textEditEticadataPassword;
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Text = Resx.Password;
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.textEditEticadataLanguage;
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Text = Resx.Language;
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Control = this.textEditEticadataServer;
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Text = Resx.Server;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.textEditEticadataSystem;
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Text = Resx.System;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.textEditEticadataCompany;
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Text = Resx.Company;
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.textEditEticadataExercise;
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Text = Resx.Year;
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Control = this.textEditEticadataSection;
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Text = Resx.Section;
            // 
            // layoutControlItemEticadataGopGet
            // 
            this.layoutControlItemEticadataGopGet.Control = this.textEditURLGop;
            this.layoutControlItemEticadataGopGet.Name = "layoutControlItemEticadataGopGet";
            this.layoutControlItemEticadataGopGet.Text = "URL GOP";
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.textEditURLGopEmployees;
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Text = "URL GOP employees";
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Control = this.textEditURLEmployees;
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Text = "URL employees";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.TextVisible = false;
            // 
            // xtraTabPageHydraSgm
            // 
            this.xtraTabPageHydraSgm.Controls.Add(this.layoutControl6);
            this.xtraTabPageHydraSgm.Name = "xtraTabPageHydraSgm";
            this.xtraTabPageHydraSgm.Text = "Hydra SGM";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.textEditURLSgmApi);
            this.layoutControl6.Controls.Add(this.textEditHydraSgmServer);
            this.layoutControl6.Controls.Add(this.textEditHydraSgmDataBase);
            this.layoutControl6.Controls.Add(this.textEditHydraSgmLogin);
            this.layoutControl6.Controls.Add(this.textEditHydraSgmPassword);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup5;
            this.layoutControl6.TabIndex = 0;
            // 
            // textEditURLSgmApi
            // 
            this.textEditURLSgmApi.Name = "textEditURLSgmApi";
            this.textEditURLSgmApi.TabIndex = 0;
            // 
            // textEditHydraSgmServer
            // 
            this.textEditHydraSgmServer.Name = "textEditHydraSgmServer";
            this.textEditHydraSgmServer.TabIndex = 1;
            // 
            // textEditHydraSgmDataBase
            // 
            this.textEditHydraSgmDataBase.Name = "textEditHydraSgmDataBase";
            this.textEditHydraSgmDataBase.TabIndex = 2;
            // 
            // textEditHydraSgmLogin
            // 
            this.textEditHydraSgmLogin.Name = "textEditHydraSgmLogin";
            this.textEditHydraSgmLogin.TabIndex = 3;
            // 
            // textEditHydraSgmPassword
            // 
            this.textEditHydraSgmPassword.Name = "textEditHydraSgmPassword";
            this.textEditHydraSgmPassword.Properties.PasswordChar = '*';
            this.textEditHydraSgmPassword.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem73,
            this.layoutControlItem74,
            this.layoutControlItem75,
            this.layoutControlItem76,
            this.layoutControlItem77,
            this.emptySpaceItem5});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.textEditURLSgmApi;
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Text = "URL SGM API";
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Control = this.textEditHydraSgmServer;
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Text = Resx.Server;
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.textEditHydraSgmDataBase;
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Text = Resx.Database;
            // 
            // layoutControlItem76
            // 
            this.layoutControlItem76.Control = this.textEditHydraSgmLogin;
            this.layoutControlItem76.Name = "layoutControlItem76";
            this.layoutControlItem76.Text = Resx.Login;
            // 
            // layoutControlItem77
            // 
            this.layoutControlItem77.Control = this.textEditHydraSgmPassword;
            this.layoutControlItem77.Name = "layoutControlItem77";
            this.layoutControlItem77.Text = Resx.Password;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.TextVisible = false;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(120, 26);
            this.simpleButtonOk.TabIndex = 1;
            this.simpleButtonOk.Text = Resx.Ok;
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(120, 26);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = Resx.Close;
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // Root
            // 
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.emptySpaceItem2,
            this.layoutControlItem7,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.xtraTabControl1;
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonOk;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonClose;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.TextVisible = false;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 761);
            this.Controls.Add(this.layoutControl1);
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Resx.Settings;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            this.xtraTabPageHydraSgm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            this.xtraTabPageEticadata.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            this.xtraTabPageExportation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            this.xtraTabPageParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            this.xtraTabPageDatabase.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
