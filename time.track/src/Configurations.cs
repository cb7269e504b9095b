/*
 * Builds a settings screen as a DevExpress user control with ten tab pages of editors and a bottom
 * bar of Save, Reset and Close buttons. The constructor creates the controls, sets their captions
 * and then loads values from two sources: the ParametersDto exposed by Parametro.appLogic, and the
 * program settings object Parametro.appParameters. Save checks the company name first. It then
 * deep-copies the DTO, overwrites the copy from the editors and hands the old and new objects to
 * SaveParameters. After that it writes appParameters through SaveAppParameters, reloads Parametro
 * and refills the editors. Other buttons back up and restore a server database through DbMethods,
 * copy a local database file, test SMTP and database connections, and restart a Windows service.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the Visual Studio toolbox. It can still be
    /// created in code and placed on a form.
    /// </summary>
    [ToolboxItem(false)]
    public class Configurations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Reference to the hosting main form. Nothing in this class assigns it.
        /// </summary>
        FormMain main;
        /// <summary>
        /// The company photo state is held apart from pictureEditCompanyLogo, so the editor and
        /// these fields can differ.
        /// </summary>
        string photoFileName;
        /// <summary>
        /// Only simpleButtonChoseCompanyLogo_Click sets this field. loadSettings,
        /// simpleButtonCLean_Click and saveSettings (after the upload) clear it. saveSettings
        /// uploads an image only while the field is non-null. A logo that loadApplicationSettings
        /// fetched for display goes into pictureEditCompanyLogo, not here, so it is never written
        /// back unchanged.
        /// </summary>
        System.Drawing.Bitmap companyPhoto;
        /// <summary>
        /// Flag kept next to radioGroupLanguage. Nothing in this class reads or writes it.
        /// </summary>
        bool changeLanguage;

        /// <summary>
        /// Designer-style container for non-visual components. In the usual Windows Forms pattern
        /// it is released when the control is disposed.
        /// </summary>
        IContainer components;
        /// <summary>
        /// The fields below are editors and layout items. Each LayoutControlItem hosts one editor
        /// inside a LayoutControl. Renaming a field means updating every place that refers to it.
        /// </summary>
        GroupControl groupControl1;
        /// <summary>
        /// InitializeComponent adds the ten pages in one AddRange call, and that array order is the
        /// order of the tabs. simpleButtonSave_Click switches to xtraTabPageAplication when
        /// validation fails. getSelectedRoute and setSelectedRoute match pages by the Name strings
        /// set in InitializeComponent, so renaming a page changes what they match.
        /// </summary>
        XtraTabControl xtraTabControl1;
        /// <summary>
        /// Each XtraTabPage below is one option page. The page and its
        /// LayoutControl/LayoutControlGroup pair are declared together.
        /// </summary>
        XtraTabPage xtraTabPageAplication;
        /// <summary>
        /// Page for the day and movement parameters. It hosts layoutControl2, and
        /// loadParameterSettings fills its editors.
        /// </summary>
        XtraTabPage xtraTabPageParameters;
        /// <summary>
        /// LayoutControl of the application page, rooted at layoutControlGroup1. That group holds
        /// the skin, language, company, login, integration-independent program options and alert
        /// editors.
        /// </summary>
        LayoutControl layoutControl1;
        LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// LayoutControl docked to fill xtraTabPageParameters, with layoutControlGroup2 as its
        /// root.
        /// </summary>
        LayoutControl layoutControl2;
        LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// The database page has two docked children: layoutControl3 with the backup and restore
        /// groups, and groupControlDataBase at the bottom with the synchronised-database editors.
        /// </summary>
        XtraTabPage xtraTabPageDB;
        /// <summary>
        /// Captioned with Resx.ImportExport. It holds the integration check editors on
        /// layoutControl4. It is a different page from xtraTabPageOth, whose caption is
        /// Resx.Others.
        /// </summary>
        XtraTabPage xtraTabPageOthers;
        /// <summary>
        /// Its root, layoutControlGroup3, holds no editors directly. It nests
        /// layoutControlGroupBackupBD and layoutControlGroupBackupSqlite as child groups.
        /// </summary>
        LayoutControl layoutControl3;
        LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Holds the integration check editors. loadApplicationSettings reads them from
        /// Parametro.appParameters and saveSettings writes them back there, not to ParametersDto.
        /// </summary>
        LayoutControl layoutControl4;
        LayoutControlGroup layoutControlGroup4;
        LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// Numeric editor for the login-attempts option. The limits a SpinEdit allows come from its
        /// Properties.MinValue and MaxValue, not from this declaration.
        /// </summary>
        SpinEdit spinEditNumLoginTries;
        LayoutControlItem layoutControlItem6;
        /// <summary>
        /// loadApplicationSettings rebuilds its item list on each load. saveSettings converts
        /// EditValue with Convert.ToString and stores it as DefaultLookAndFeel.
        /// </summary>
        ComboBoxEdit comboBoxEditApplicationSkin;
        LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Each RadioGroupItem value is a culture name with a hyphen, such as "en-GB". saveSettings
        /// stores the selected value as AppLanguage in that hyphenated form, whatever separator was
        /// read.
        /// </summary>
        RadioGroup radioGroupLanguage;
        LayoutControlItem layoutControlItem8;
        /// <summary>
        /// The only editor simpleButtonSave_Click validates. An empty or whitespace-only value
        /// stops the save and puts a dxErrorProvider marker next to it.
        /// </summary>
        TextEdit textEditCompanyName;
        /// <summary>
        /// Shows either the logo fetched from storage or the Bitmap just picked. Clearing its Image
        /// does not remove the stored logo; photoFileName and companyPhoto alone decide what
        /// saveSettings writes.
        /// </summary>
        PictureEdit pictureEditCompanyLogo;
        /// <summary>
        /// Wired to simpleButtonCLean_Click, which switches the logo choice back to the built-in
        /// file name.
        /// </summary>
        SimpleButton simpleButtonCLean;
        /// <summary>
        /// Wired to simpleButtonChoseCompanyLogo_Click, which opens an image file dialog.
        /// </summary>
        SimpleButton simpleButtonChoseCompanyLogo;
        LayoutControlGroup layoutControlGroup6;
        LayoutControlGroup layoutControlGroup7;
        /// <summary>
        /// Bottom bar holding Save, Reset and Close. It is docked below the tab control with a
        /// fixed height set in InitializeComponent.
        /// </summary>
        LayoutControl layoutControl5;
        /// <summary>
        /// Wired to simpleButtonSave_Click, which is the only path into saveSettings.
        /// </summary>
        SimpleButton simpleButtonSave;
        /// <summary>
        /// Wired to simpleButtonResetAllOptions_Click. It only refills editors and persists nothing
        /// until Save.
        /// </summary>
        SimpleButton simpleButtonResetAllOptions;
        LayoutControlGroup layoutControlGroup8;
        LayoutControlItem layoutControlItem14;
        LayoutControlItem layoutControlItem13;
        LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Wired to simpleButtonClose_Click. It has no effect until setFormMainReference has
        /// supplied the host form.
        /// </summary>
        SimpleButton simpleButtonClose;
        LayoutControlItem layoutControlItem16;
        EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// Spin editors for intervals. The unit is whatever the settings code uses, and the field
        /// names do not fix it.
        /// </summary>
        SpinEdit spinEditTimeBetweenMovs;
        SpinEdit spinEditTimeToCheckOnStart;
        /// <summary>
        /// getBackupFolder reads this text on every call. The folder used by Backup, the .bak file
        /// dialog and the folder dialog is whatever is typed here at click time; it is not a saved
        /// setting.
        /// </summary>
        TextEdit textEditPathBackup;
        LayoutControlItem layoutControlItem27;
        /// <summary>
        /// Opens a folder dialog that starts at getBackupFolder and writes the chosen path into
        /// textEditPathBackup.
        /// </summary>
        SimpleButton simpleButtonLocateDirBackup;
        LayoutControlItem layoutControlItem28;
        /// <summary>
        /// Wired to simpleButtonBackup_Click.
        /// </summary>
        SimpleButton simpleButtonBackup;
        LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Backup/restore controls for a server database. The Sqlite set further down is a separate
        /// group with its own path and button fields.
        /// </summary>
        LayoutControlGroup layoutControlGroupBackupBD;
        /// <summary>
        /// Path of the .bak file that simpleButtonRestore_Click passes to RestoreDB once
        /// isValidFile accepts it.
        /// </summary>
        TextEdit textEditRestoreFile;
        LayoutControlItem layoutControlItem30;
        /// <summary>
        /// Opens a file dialog limited to *.bak, starting in the current backup folder.
        /// </summary>
        SimpleButton simpleButtonLocate;
        LayoutControlItem layoutControlItem31;
        /// <summary>
        /// Wired to simpleButtonRestore_Click.
        /// </summary>
        SimpleButton simpleButtonRestore;
        LayoutControlItem layoutControlItem32;
        LayoutControlGroup layoutControlGroup10;
        LayoutControlGroup layoutControlGroup11;
        LayoutControlGroup layoutControlGroup12;
        /// <summary>
        /// loadParameterSettings fills it with the fixed integer items 0, 1, 5, 10, 15, 30 and 60.
        /// The chosen item is saved as VerifyDataBaseConnection through Convert.ToInt32.
        /// </summary>
        ComboBoxEdit comboBoxEditPeriodTimeDBConn;
        EmptySpaceItem emptySpaceItem16;
        LayoutControlGroup layoutControlGroup13;
        /// <summary>
        /// Filled from the Initial Catalog of the logic's connection string. The backup file name
        /// and both the BackupDB and RestoreDB calls use this text, so editing it changes which
        /// database those calls name.
        /// </summary>
        TextEdit textEditBDname;
        LayoutControlItem layoutControlItem35;
        EmptySpaceItem emptySpaceItem4;
        CheckEdit checkEditplaySounds;
        LayoutControlItem layoutControlItem100;
        CheckEdit checkEditWebAccess;
        CheckEdit checkEditAutoLoadUSBfingers;
        CheckEdit checkEditGprsModule;
        CheckEdit checkEditSundayFaultsFD;
        CheckEdit checkEditAutomaticOutOnDayEnd;
        LayoutControlItem layoutControlItemSundayFaultsFD;
        LayoutControlItem layoutControlItemGprsModule;
        LayoutControlItem layoutControlItemAutoLoadUSBfingers;
        /// <summary>
        /// Wired to simpleButtonRestoreLite_Click, which copies textEditRestoreFileSqlite over the
        /// file named in textEditDBFileSqlite.
        /// </summary>
        SimpleButton simpleButtonRestoreLite;
        /// <summary>
        /// Fills textEditPathBackupSqlite from a folder dialog. Unlike the server backup, this path
        /// has no default folder.
        /// </summary>
        SimpleButton simpleButtonLocateBackupLite;
        /// <summary>
        /// Source file for the local restore. restoreSqlite accepts it only if it exists and is not
        /// empty.
        /// </summary>
        TextEdit textEditRestoreFileSqlite;
        /// <summary>
        /// Destination folder for simpleButtonDoBackupLite_Click, passed to Path.Combine exactly as
        /// typed.
        /// </summary>
        TextEdit textEditPathBackupSqlite;
        LayoutControlItem layoutControlItem17;
        LayoutControlItem layoutControlItem38;
        LayoutControlItem layoutControlItem39;
        LayoutControlItem layoutControlItem40;
        /// <summary>
        /// Fills textEditRestoreFileSqlite from a file dialog with no filter.
        /// </summary>
        SimpleButton simpleButtonLocateRestoreBackLite;
        /// <summary>
        /// Wired to simpleButtonDoBackupLite_Click.
        /// </summary>
        SimpleButton simpleButtonDoBackupLite;
        LayoutControlItem layoutControlItem41;
        LayoutControlItem layoutControlItem42;
        /// <summary>
        /// Group holding the Sqlite backup and restore controls, separate from
        /// layoutControlGroupBackupBD.
        /// </summary>
        LayoutControlGroup layoutControlGroupBackupSqlite;
        /// <summary>
        /// getSqliteFileName returns this text. It is both the source of the local backup and the
        /// destination of the local restore, so a wrong path here points the restore at a wrong
        /// file.
        /// </summary>
        TextEdit textEditDBFileSqlite;
        LayoutControlItem layoutControlItem43;
        /// <summary>
        /// Fills textEditDBFileSqlite from a file dialog with no filter.
        /// </summary>
        SimpleButton simpleButtonLocateFileToBack;
        LayoutControlItem layoutControlItem44;
        LayoutControlGroup layoutControlGroup9;
        LayoutControlGroup layoutControlGroup15;
        EmptySpaceItem emptySpaceItem23;
        EmptySpaceItem emptySpaceItem22;
        EmptySpaceItem emptySpaceItem20;
        EmptySpaceItem emptySpaceItem21;
        EmptySpaceItem emptySpaceItem24;
        LayoutControlItem layoutControlItemLanguage;
        /// <summary>
        /// Bound to the AutomaticAnalyseMovs property; the editor's spelling differs.
        /// </summary>
        CheckEdit checkEditAutoAnaliseMovs;
        /// <summary>
        /// The "1" in this name and in checkEdit1RemoveLunchHourIsent is only part of the field
        /// name. They map to RemoveLunchHour and RemoveLunchHourIsent.
        /// </summary>
        CheckEdit checkEdit1RemoveLunchHour;
        LayoutControlItem layoutControlItem47;
        EmptySpaceItem emptySpaceItem8;
        CheckEdit checkEdit1RemoveLunchHourIsent;
        LayoutControlItem layoutControlItem48;
        CheckEdit checkEditCheckMovsOnInit;
        /// <summary>
        /// TimeEdit values carry a time of day. Any date part is not meant as a setting.
        /// </summary>
        TimeEdit timeEditTimeCheckMovs;
        LayoutControlItem layoutControlItemtimeCheckMovs;
        /// <summary>
        /// Three spin editors for hour-package limits, covering month passes, month minutes and day
        /// minutes.
        /// </summary>
        SpinEdit spinEditHourPackageMaxMonthPass;
        SpinEdit spinEditHourPackageMaxMonthMinutes;
        SpinEdit spinEditHourPackageMaxDayMinutes;
        LayoutControlItem layoutControlItem50;
        LayoutControlItem layoutControlItem51;
        LayoutControlItem layoutControlItem52;
        /// <summary>
        /// loadParameterSettings sets its EditValue straight from the BalanceType string, and
        /// saveSettings reads it back with Convert.ToString.
        /// </summary>
        ComboBoxEdit comboBoxEditBalanceType;
        LayoutControlItem layoutControlItem53;
        CheckEdit checkEditAutomaticRecalc;
        /// <summary>
        /// Round-trips HourToChangeDay as a DateTime through EditValue and Convert.ToDateTime.
        /// </summary>
        TimeEdit timeEditHourToChangeDay;
        LayoutControlItem layoutControlItem56;
        EmptySpaceItem emptySpaceItem11;
        LayoutControlItem layoutControlItem66;
        TextEdit textEditCompanyAddress;
        TextEdit textEditCompanyNIF;
        TextEdit textEditCompanyFax;
        TextEdit textEditCompanyPhone;
        TextEdit textEditCompanyCity;
        TextEdit textEditCompanyZipCode;
        /// <summary>
        /// Items are the first column of the GetAllManageIRSDescription rows. The saved ManageIRS
        /// value is the selected text, not an id.
        /// </summary>
        ComboBoxEdit comboBoxEditIRS;
        LayoutControlItem layoutControlItem71;
        LayoutControlItem layoutControlItem9;
        LayoutControlItem layoutControlItem10;
        LayoutControlItem layoutControlItem11;
        LayoutControlItem layoutControlItem12;
        EmptySpaceItem emptySpaceItem2;
        EmptySpaceItem emptySpaceItem1;
        LayoutControlItem layoutControlItem64;
        LayoutControlItem layoutControlItem65;
        LayoutControlItem layoutControlItem67;
        LayoutControlItem layoutControlItem68;
        LayoutControlItem layoutControlItem69;
        LayoutControlItem layoutControlItem70;
        CheckEdit checkEditShowAddMovimentsPage;
        LayoutControlItem layoutControlItem72;
        LayoutControlItem layoutControlItem33;
        EmptySpaceItem emptySpaceItem15;
        LayoutControl layoutControl7;
        LayoutControlGroup layoutControlGroup16;
        LayoutControlItem layoutControlItem45;
        LayoutControlItem layoutControlItemAutomaticOutOnDayEnd;
        LayoutControlItem layoutControlItem54;
        LayoutControlItem layoutControlItem49;
        LayoutControlItem layoutControlItem22;
        LayoutControlItem layoutControlItem19;
        LayoutControlItem layoutControlItem82;
        /// <summary>
        /// Plain text editor for an integer setting. loadParameterSettings writes
        /// TaskManagementIndexValue.ToString(), and saveSettings parses the text back with
        /// SharedUtils.GetInt, passing 0 as the second argument.
        /// </summary>
        TextEdit textEditIndexValue;
        /// <summary>
        /// Bound to a three-row table with ids 0, 1 and 2 built in loadParameterSettings. EditValue
        /// is the id, saved through Convert.ToInt32.
        /// </summary>
        LookUpEdit lookUpEditIndexType;
        LayoutControlItem layoutControlItem94;
        LayoutControlItem layoutControlItem95;
        SpinEdit spinEditTimeBetweenAccessMovs;
        LayoutControlItem layoutControlItem109;
        CheckEdit checkEditAccessTimeMovimentWithWorkCode;
        LayoutControlItem layoutControlItem114;
        SpinEdit spinEditTimeIgnoreTaskMovs;
        LayoutControlItem layoutControlItem115;
        CheckEdit checkEditAutomaticCloseTask;
        LayoutControlItem layoutControlItem116;
        LayoutControlItem layoutControlItem118;
        CheckEdit checkEditIgnoreMovimentsDateGreaterThanToday;
        LayoutControlItem layoutControlItem119;
        TextEdit textEditCompanyEmail;
        TextEdit textEditCompanyCountry;
        LayoutControlItem layoutControlItem76;
        LayoutControlItem layoutControlItem79;
        CheckEdit checkEditIgnoreSecondsOfMovements;
        LayoutControlItem layoutControlItem84;
        EmptySpaceItem emptySpaceItem6;
        /// <summary>
        /// Captioned Save, but wired to simpleButtonConfigureDatabase_Click, which saves only the
        /// synchronised-database fields and the instance name.
        /// </summary>
        SimpleButton simpleButtonConfigureDatabase;
        LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Password text editor. Masking depends on Properties.PasswordChar or
        /// UseSystemPasswordChar, which this declaration does not set.
        /// </summary>
        TextEdit textEditPassword;
        /// <summary>
        /// Stored in Parametro.appParameters.Login, next to the password, not in ParametersDto.
        /// </summary>
        TextEdit textEditLogin;
        LayoutControlItem layoutControlItem2;
        LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Text editor holding a pattern for application passwords. The portal has its own pattern
        /// in textEditPortalPasswordRegex.
        /// </summary>
        TextEdit textEditPasswordRegex;
        LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Check editors for each export or import integration, one per target system.
        /// </summary>
        CheckEdit checkEditEticadata;
        CheckEdit checkEditDrarilin;
        CheckEdit checkEditSAP;
        CheckEdit checkEditDynamics;
        CheckEdit checkEditSageRH;
        CheckEdit checkEditSage;
        CheckEdit checkEditSendysExportEmployees;
        CheckEdit checkEditSendysImportEmployees;
        CheckEdit checkEditMicrosoftExcel;
        CheckEdit checkEditAIRC;
        CheckEdit checkEditMINIMAL;
        CheckEdit checkEditCASO;
        CheckEdit checkEditWinGSL;
        CheckEdit checkEditINFOSMulti;
        CheckEdit checkEditMicrosoftAccess;
        CheckEdit checkEditMEDIDATA;
        CheckEdit checkEditMETA4;
        CheckEdit checkEditSiRHus;
        CheckEdit checkEditNorreRel;
        CheckEdit checkEditTwoSoft;
        CheckEdit checkEditPrimaveraTask;
        CheckEdit checkEditPrimaveraWS;
        CheckEdit checkEditPrimavera;
        CheckEdit checkEditPHC;
        CheckEdit checkEditTSR;
        LayoutControlItem layoutControlItem5;
        LayoutControlItem layoutControlItem23;
        LayoutControlItem layoutControlItem24;
        LayoutControlItem layoutControlItem25;
        LayoutControlItem layoutControlItem26;
        LayoutControlItem layoutControlItem34;
        LayoutControlItem layoutControlItem139;
        LayoutControlItem layoutControlItem140;
        LayoutControlItem layoutControlItem143;
        LayoutControlItem layoutControlItem144;
        LayoutControlItem layoutControlItem145;
        LayoutControlItem layoutControlItem146;
        LayoutControlItem layoutControlItem147;
        LayoutControlItem layoutControlItem148;
        LayoutControlItem layoutControlItem149;
        LayoutControlItem layoutControlItem150;
        LayoutControlItem layoutControlItem151;
        LayoutControlItem layoutControlItem152;
        LayoutControlItem layoutControlItem153;
        LayoutControlItem layoutControlItem154;
        LayoutControlItem layoutControlItem155;
        LayoutControlItem layoutControlItem156;
        LayoutControlItem layoutControlItem157;
        LayoutControlItem layoutControlItem158;
        LayoutControlItem layoutControlItem159;
        CheckEdit checkEditTasks;
        CheckEdit checkEditRenvelin;
        CheckEdit checkEditCalvafen;
        CheckEdit checkEditScalesExcel;
        CheckEdit checkEditGeRHuPPresences;
        CheckEdit checkEditGeRHuPAbsences;
        CheckEdit checkEditCustomExcel;
        CheckEdit checkEditEticadataSQL;
        LayoutControlItem layoutControlItem160;
        LayoutControlItem layoutControlItem161;
        LayoutControlItem layoutControlItem162;
        LayoutControlItem layoutControlItem163;
        LayoutControlItem layoutControlItem164;
        LayoutControlItem layoutControlItem165;
        LayoutControlItem layoutControlItem166;
        LayoutControlItem layoutControlItem167;
        CheckEdit checkEditIgnoreStatistics;
        LayoutControlItem layoutControlItem168;
        /// <summary>
        /// Stored in appParameters.TimetrackPortalURL as raw text.
        /// </summary>
        TextEdit textEditPortalURL;
        LayoutControlItem layoutControlItem169;
        CheckEdit checkEditSagePastelPayroll;
        LayoutControlItem layoutControlItem170;
        /// <summary>
        /// Wired to simpleButtonTestSendEmail_Click, which sends with the saved SMTP parameters,
        /// not with the values in these editors.
        /// </summary>
        SimpleButton simpleButtonTestSendEmail;
        LayoutControlItem layoutControlItem177;
        /// <summary>
        /// Its caption is the literal "Portal", not a resource string.
        /// </summary>
        XtraTabPage xtraTabPagePortal;
        /// <summary>
        /// Rooted at layoutControlGroup14, which holds the portal editors that loadPortalSettings
        /// fills.
        /// </summary>
        LayoutControl layoutControl9;
        LayoutControlGroup layoutControlGroup14;
        /// <summary>
        /// Saved to ParametersDto.PortalPasswordRegex, separate from the
        /// appParameters.PasswordRegex behind textEditPasswordRegex.
        /// </summary>
        TextEdit textEditPortalPasswordRegex;
        LayoutControlItem layoutControlItem178;
        CheckEdit checkEditPortalShowWidgetContingents;
        CheckEdit checkEditPortalShowWidgetOccupation;
        CheckEdit checkEditPortalShowWidgetMoviments;
        CheckEdit checkEditPortalShowWidgetNews;
        CheckEdit checkEditPortalShowWidgetAlerts;
        CheckEdit checkEditPortalShowInfoHumanResources;
        /// <summary>
        /// Per-field auto-approve switches for employee data edited through the portal.
        /// </summary>
        CheckEdit checkEditPortalEmergencyPhone2AutomaticApprove;
        CheckEdit checkEditPortalEmergencyName2AutomaticApprove;
        CheckEdit checkEditPortalEmergencyPhone1AutomaticApprove;
        CheckEdit checkEditPortalEmergencyName1AutomaticApprove;
        CheckEdit checkEditPortalPersonalEmailAutomaticApprove;
        CheckEdit checkEditPortalPersonalMobilePhoneAutomaticApprove;
        CheckEdit checkEditPortalPersonalHousePhoneAutomaticApprove;
        CheckEdit checkEditPortalCityAutomaticApprove;
        CheckEdit checkEditPortalPostalCodeAutomaticApprove;
        CheckEdit checkEditPortalAddressAutomaticApprove;
        CheckEdit checkEditPortalNibAutomaticApprove;
        CheckEdit checkEditPortalAcademicDegreeAutomaticApprove;
        CheckEdit checkEditPortalNationalityAutomaticApprove;
        CheckEdit checkEditPortalNumberOfChildsAutomaticApprove;
        CheckEdit checkEditPortalDependenceNumberAutomaticApprove;
        CheckEdit checkEditPortalPassportNumberAutomaticApprove;
        CheckEdit checkEditPortalSocialSecurityAutomaticApprove;
        CheckEdit checkEditPortalFiscalNumberAutomaticApprove;
        CheckEdit checkEditPortalIdentityTicketCityAutomaticApprove;
        CheckEdit checkEditPortalIdentityTicketDateAutomaticApprove;
        CheckEdit checkEditPortalIdentityTicketAutomaticApprove;
        CheckEdit checkEditPortalMaritalStatusAutomaticApprove;
        CheckEdit checkEditPortalGenderAutomaticApprove;
        CheckEdit checkEditPortalDateBirthAutomaticApprove;
        CheckEdit checkEditPortalOnlyViewPersonalData;
        CheckEdit checkEditPortalShow3NamesBirthday;
        CheckEdit checkEditPortalShowBirthdays;
        CheckEdit checkEditPortalUnmarkVacations;
        CheckEdit checkEditPortalHalfDayVacations;
        CheckEdit checkEditPortalHideExtraHours;
        CheckEdit checkEditPortalUseDemo;
        LayoutControlItem layoutControlItem179;
        LayoutControlItem layoutControlItem180;
        LayoutControlItem layoutControlItem181;
        LayoutControlItem layoutControlItem182;
        LayoutControlItem layoutControlItem183;
        LayoutControlItem layoutControlItem184;
        LayoutControlItem layoutControlItem185;
        LayoutControlItem layoutControlItem186;
        LayoutControlItem layoutControlItem187;
        LayoutControlItem layoutControlItem188;
        LayoutControlItem layoutControlItem189;
        LayoutControlItem layoutControlItem190;
        LayoutControlItem layoutControlItem191;
        LayoutControlItem layoutControlItem192;
        LayoutControlItem layoutControlItem193;
        LayoutControlItem layoutControlItem194;
        LayoutControlItem layoutControlItem195;
        LayoutControlItem layoutControlItem196;
        LayoutControlItem layoutControlItem197;
        LayoutControlItem layoutControlItem198;
        LayoutControlItem layoutControlItem199;
        LayoutControlItem layoutControlItem200;
        LayoutControlItem layoutControlItem201;
        LayoutControlItem layoutControlItem202;
        LayoutControlItem layoutControlItem203;
        LayoutControlItem layoutControlItem204;
        LayoutControlItem layoutControlItem205;
        LayoutControlItem layoutControlItem206;
        LayoutControlItem layoutControlItem207;
        LayoutControlItem layoutControlItem208;
        LayoutControlItem layoutControlItem209;
        LayoutControlItem layoutControlItem210;
        LayoutControlItem layoutControlItem211;
        LayoutControlItem layoutControlItem212;
        LayoutControlItem layoutControlItem213;
        LayoutControlItem layoutControlItem214;
        LayoutControlItem layoutControlItem215;
        CheckEdit checkEditTimeMovementsClassifiedWithWorkCode;
        LayoutControlItem layoutControlItem216;
        /// <summary>
        /// Sits on the Others page inside layoutControlGroup18 and is wired to
        /// simpleButtonRestartService_Click.
        /// </summary>
        SimpleButton simpleButtonRestartService;
        LayoutControlItem layoutControlItemRestartService;
        /// <summary>
        /// Loaded from and saved to appParameters, not ParametersDto.
        /// </summary>
        CheckEdit checkEditConnectToAll;
        LayoutControlItem layoutControlItemConnectToAll;
        CheckEdit checkEditAutomaticStartAssiduity;
        LayoutControlItem layoutControlItem218;
        CheckEdit checkEditFreesoft;
        CheckEdit checkEditFilosoft;
        CheckEdit checkEditCezanneHR;
        LayoutControlItem layoutControlItem220;
        LayoutControlItem layoutControlItem222;
        LayoutControlItem layoutControlItem223;
        CheckEdit checkEditShowWindowsToast;
        LayoutControlItem layoutControlItemShowWindowsToast;
        CheckEdit checkEditPortalShowWidgetComms;
        CheckEdit checkEditPortalShowWidgetAudit;
        CheckEdit checkEditPortalShowWidgetMail;
        CheckEdit checkEditPortalShowWidgetDevices;
        LayoutControlItem layoutControlItem225;
        LayoutControlItem layoutControlItem226;
        LayoutControlItem layoutControlItem227;
        LayoutControlItem layoutControlItem228;
        CheckEdit checkEditAbsencesChooseOptionOneByOne;
        LayoutControlItem layoutControlItemAbsencesChooseOptionOneByOne;
        /// <summary>
        /// Its source is a four-row table with ids 0 to 3 built in loadApplicationSettings.
        /// saveSettings casts the id to AlertFormLocation.
        /// </summary>
        LookUpEdit lookUpEditAlertLocation;
        LayoutControlItem layoutControlItemAlertLocation;
        SpinEdit spinEditToleranceForAssigningTasksToEmployees;
        CheckEdit checkEditTasksAreExportedAsEmployees;
        LayoutControlItem layoutControlItemTasksAreExportedAsEmployees;
        LayoutControlItem layoutControlItemToleranceForAssigningTasksToEmployees;
        /// <summary>
        /// Captioned with Resx.Others and hosting layoutControl12. It is not xtraTabPageOthers,
        /// which is the import/export page.
        /// </summary>
        XtraTabPage xtraTabPageOth;
        /// <summary>
        /// Rooted at layoutControlGroup18, the largest group. It mixes general, two-factor, colour,
        /// mobile, task and report options.
        /// </summary>
        LayoutControl layoutControl12;
        /// <summary>
        /// Saved to ParametersDto.IpServer as raw text.
        /// </summary>
        TextEdit textEditIpServer;
        LayoutControlGroup layoutControlGroup18;
        LayoutControlItem layoutControlItemIpServer;
        CheckEdit checkEditFullEffectiveHours;
        CheckEdit checkEditIgnoreHolidays;
        CheckEdit checkEditShowAbsencesColor;
        TextEdit textEditDescriptionToAppearInDaysWithoutSchedule;
        CheckEdit checkEditAllDaysInReports;
        /// <summary>
        /// Saved to ServerPort through Convert.ToInt32.
        /// </summary>
        SpinEdit spinEditServerPort;
        LayoutControlItem layoutControlItemServerPort;
        LayoutControlItem layoutControlItem60;
        LayoutControlItem layoutControlItem123;
        LayoutControlItem layoutControlItem78;
        LayoutControlItem layoutControlItem36;
        LayoutControlItem layoutControlItem117;
        /// <summary>
        /// Color editors come in text/back pairs for holidays, weekends, exceptions and approvals.
        /// </summary>
        ColorEdit colorEditHolidaysBackColor;
        ColorEdit colorEditWeekendsTextColor;
        ColorEdit colorEditWeekendsBackColor;
        SpinEdit spinEditNumberOfDaysToChangePeriod;
        SpinEdit spinEditStartDayOfPeriod;
        SpinEdit spinEditMovimentsDashBoardNumberDays;
        CheckEdit checkEditMovimentsDashboardShowOnlyLastMov;
        CheckEdit checkEditUseMonitor;
        CheckEdit checkEditSendToCloud;
        /// <summary>
        /// Its CheckedChanged handler makes checkEditshowActiveDirectoryLoginPage enabled only
        /// while this box is checked.
        /// </summary>
        CheckEdit checkEditLoginAD;
        CheckEdit checkEditNeedToBeInZoneForMovimentsBeAccepted;
        /// <summary>
        /// Its source is the table from getAllSchedules, with idSchedules as the value.
        /// saveSettings stores the value as a string in DefaultSchedule.
        /// </summary>
        LookUpEdit lookUpEditDefaultSchedule;
        /// <summary>
        /// Lists the system time zones. The stored GmtTime is a TimeZoneInfo.Id string, and the
        /// display name is shown.
        /// </summary>
        LookUpEdit lookUpEditGmtTime;
        LayoutControlItem layoutControlItemGmtTime;
        LayoutControlItem layoutControlItemDefaultSchedule;
        LayoutControlItem layoutControlItem20;
        LayoutControlItem layoutControlItem120;
        LayoutControlItem layoutControlItem122;
        LayoutControlItem layoutControlItem121;
        LayoutControlItem layoutControlItem131;
        LayoutControlItem layoutControlItem132;
        LayoutControlItem layoutControlItem137;
        LayoutControlItem layoutControlItem138;
        LayoutControlItem layoutControlItem133;
        LayoutControlItem layoutControlItem134;
        LayoutControlItem layoutControlItem135;
        ColorEdit colorEditExceptionsTextColor;
        ColorEdit colorEditExceptionsBackColor;
        ColorEdit colorEditHolidaysTextColor;
        LayoutControlItem layoutControlItem136;
        LayoutControlItem layoutControlItemExceptionsBackColor;
        LayoutControlItem layoutControlItemExceptionsTextColor;
        /// <summary>
        /// Two-factor options. The delivery channel is chosen with the e-mail and SMS check
        /// editors, and spinEditNumberMinutes2FA sets the time value.
        /// </summary>
        CheckEdit checkEditSend2FAByEmail;
        SpinEdit spinEditNumberMinutes2FA;
        /// <summary>
        /// Its CheckedChanged handler calls updateTwoFactorOptions.
        /// </summary>
        CheckEdit checkEditNeed2FA;
        LayoutControlItem layoutControlItem171;
        LayoutControlItem layoutControlItem173;
        LayoutControlItem layoutControlItem172;
        SpinEdit spinEditLimitDepartmentVacations;
        /// <summary>
        /// SMS channel for two-factor codes, paired with checkEditSend2FAByEmail.
        /// </summary>
        CheckEdit checkEditSend2FABySMS;
        LayoutControlItem layoutControlItem174;
        LayoutControlItem layoutControlItemLimitDepartmentVacations;
        /// <summary>
        /// Extra-hours page, captioned with Resx.ExtraHours and hosting layoutControl13.
        /// </summary>
        XtraTabPage xtraTabPage1;
        /// <summary>
        /// Rooted at layoutControlGroup21, the extra-hours group.
        /// </summary>
        LayoutControl layoutControl13;
        CheckEdit checkEditExtraHoursDiscountTolerancePeriod;
        CheckEdit checkEditScheduleEntryAndExitHourFixed;
        CheckEdit checkEditWorkHoursOnlyInScheduleTime;
        LayoutControlGroup layoutControlGroup21;
        LayoutControlItem layoutControlItem111;
        LayoutControlItem layoutControlItem37;
        LayoutControlItem layoutControlItem55;
        CheckEdit checkEditDiscountOneHourDinnerAfter20h;
        /// <summary>
        /// Plain text editor for an integer. MinTimeForExtraHours is shown with ToString and read
        /// back with SharedUtils.GetInt, passing 0 as the second argument.
        /// </summary>
        TextEdit textEditMinTimeForExtraHours;
        CheckEdit checkEditRoundParamExtraHours;
        /// <summary>
        /// Bound to RoundExtraHours and captioned "Round Extra Hours"; the field name does not
        /// match either.
        /// </summary>
        CheckEdit checkEditExtraTime3030;
        CheckEdit checkEditHiddeExtraHours;
        CheckEdit checkEditIgnoreExtraHours;
        CheckEdit checkEditGenerateExceptionsOnExtraHours;
        LayoutControlItem layoutControlItemGenerateExceptionsOnExtraHours;
        LayoutControlItem layoutControlItem230;
        LayoutControlItem layoutControlItemHiddeExtraHours;
        LayoutControlItem layoutControlItem46;
        LayoutControlItem layoutControlItemRoundParamExtraHours;
        LayoutControlItem layoutControlItem21;
        LayoutControlItem layoutControlItem58;
        /// <summary>
        /// Bound to ExtraHourNightShiftEnd. The next editor, timeEditInitExtraHourNightShift, is
        /// bound to ExtraHourNightShift.
        /// </summary>
        TimeEdit timeEditInitExtraHourNightShiftEnd;
        TimeEdit timeEditInitExtraHourNightShift;
        LayoutControlItem layoutControlItem18;
        LayoutControlItem layoutControlItem61;
        /// <summary>
        /// Extra-hours limits per year, month, week, non-work day and work day, plus a work-day
        /// minimum.
        /// </summary>
        SpinEdit spinEditMaxExtraHoursYear;
        SpinEdit spinEditMaxExtraHoursMonth;
        SpinEdit spinEditMaxExtraHoursWeek;
        SpinEdit spinEditMaxExtraHoursNotWorkDays;
        SpinEdit spinEditMaxExtraHoursWorkDays;
        SpinEdit spinEditMinExtraHoursWorkDays;
        LayoutControlItem layoutControlItem124;
        LayoutControlItem layoutControlItem86;
        LayoutControlItem layoutControlItem89;
        LayoutControlItem layoutControlItem88;
        LayoutControlItem layoutControlItem90;
        LayoutControlItem layoutControlItem93;
        CheckEdit checkEditExtraHoursOnHolidayGoesNormal;
        CheckEdit checkEditExtraHoursOnSaturdayGoesNormal;
        CheckEdit checkEditExtraHoursOnSundayGoesNormal;
        CheckEdit checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule;
        CheckEdit checkEditExtraHoursSundayFullTime;
        TimeEdit timeEditDoNotCountExtraHoursBefore;
        LayoutControlItem layoutControlItem91;
        LayoutControlItem layoutControlItem92;
        LayoutControlItem layoutControlItem129;
        LayoutControlItem layoutControlItem219;
        LayoutControlItem layoutControlItem221;
        LayoutControlItem layoutControlItem224;
        /// <summary>
        /// Absences page, hosting layoutControl14.
        /// </summary>
        XtraTabPage xtraTabPageAbsences;
        LayoutControl layoutControl14;
        CheckEdit checkEditAddMonthlyAbsence;
        CheckEdit checkEditAbsenceInNotApprove;
        /// <summary>
        /// Bound to MaxLateMonth.
        /// </summary>
        SpinEdit spinEditMaxLate;
        CheckEdit checkEditBreakCountToLateTime;
        CheckEdit checkEditToleranceCountToLateEntry;
        CheckEdit checkEditAlwaysDiscountLateTime;
        CheckEdit checkEditFaultInCaseOfMissingFixedSchedule;
        CheckEdit checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks;
        CheckEdit checkEditFaultInCaseOfLateEntryOrEarlyExit;
        SpinEdit spinEditMaxAbsencesWorkDays;
        CheckEdit checkEditAbsenceInNotFullWork;
        CheckEdit checkEditDiscountAbsencesFromExpectedHours;
        LayoutControlGroup layoutControlGroup22;
        LayoutControlItem layoutControlItem62;
        EmptySpaceItem emptySpaceItem9;
        LayoutControlItem layoutControlItem57;
        LayoutControlItem layoutControlItem125;
        LayoutControlItem layoutControlItem59;
        LayoutControlItem layoutControlItem63;
        LayoutControlItem layoutControlItem74;
        LayoutControlItem layoutControlItemAlwaysDiscountLateTime;
        LayoutControlItem layoutControlItem73;
        LayoutControlItem layoutControlItem75;
        LayoutControlItem layoutControlItem77;
        LayoutControlItem layoutControlItem113;
        LayoutControlItem layoutControlItem130;
        /// <summary>
        /// Approvals page, hosting layoutControl15.
        /// </summary>
        XtraTabPage xtraTabPageApproves;
        LayoutControl layoutControl15;
        /// <summary>
        /// Master switch. Its handler enables or disables the four by-level check editors,
        /// including checkEditApprovalByLevelsExtraHours, which sits on the Others page.
        /// </summary>
        CheckEdit checkEditApprovalByLevels;
        LayoutControlGroup layoutControlGroup23;
        LayoutControlItem layoutControlItem105;
        CheckEdit checkEditApprovalByLevelsMoviments;
        CheckEdit checkEditApprovalMovimentsRequired;
        CheckEdit checkEditApprovalByLevelsAbsences;
        CheckEdit checkEditApprovalAbsencesRequired;
        CheckEdit checkEditApprovalByLevelsVacations;
        CheckEdit checkEditApprovalVacationsRequired;
        /// <summary>
        /// Spin editor paired with checkEditRequiredNumberOfApprovals.
        /// </summary>
        SpinEdit spinEditNumberOfApprovals;
        CheckEdit checkEditRequiredNumberOfApprovals;
        /// <summary>
        /// Spin editor paired with checkEditApprovalLevelUp.
        /// </summary>
        SpinEdit spinEditNumberDaysRaiseApprovalLevel;
        CheckEdit checkEditApprovalLevelUp;
        LayoutControlItem layoutControlItem112;
        LayoutControlItem layoutControlItem106;
        LayoutControlItem layoutControlItem107;
        LayoutControlItem layoutControlItem101;
        LayoutControlItem layoutControlItem96;
        LayoutControlItem layoutControlItem126;
        LayoutControlItem layoutControlItem97;
        LayoutControlItem layoutControlItem127;
        LayoutControlItem layoutControlItem98;
        LayoutControlItem layoutControlItem128;
        CheckEdit checkEditApprovalOlderVacationsRequired;
        CheckEdit checkEditAutomaticApproveSystemFaults;
        CheckEdit checkEditNeedApprovedBySuperior;
        CheckEdit checkEditApprovalDeleteEmployeesRequired;
        CheckEdit checkEditApprovalEditEmployeesRequired;
        CheckEdit checkEditApprovalNewEmployeesRequired;
        CheckEdit checkEditApprovalExtraHoursRequired;
        LayoutControlItem layoutControlItem108;
        LayoutControlItem layoutControlItem102;
        LayoutControlItem layoutControlItem103;
        LayoutControlItem layoutControlItem104;
        LayoutControlItem layoutControlItem80;
        LayoutControlItem layoutControlItem110;
        LayoutControlItem layoutControlItem217;
        /// <summary>
        /// E-mail page. Its LayoutControl is layoutControl6 with the group named Root.
        /// </summary>
        XtraTabPage xtraTabPageEmailConfig;
        LayoutControl layoutControl6;
        /// <summary>
        /// Bound to SmtpRelay.
        /// </summary>
        CheckEdit checkEditSMTPRelay;
        /// <summary>
        /// Bound to SmtpPort through Convert.ToInt32.
        /// </summary>
        SpinEdit spinEditSmtpPort;
        /// <summary>
        /// Bound to SmtpServer as raw text.
        /// </summary>
        TextEdit textEditSmtpServer;
        /// <summary>
        /// Root layout group of layoutControl6 on the e-mail page. The name differs from the
        /// numbered groups on the other pages.
        /// </summary>
        LayoutControlGroup Root;
        LayoutControlItem layoutControlItemSmtpServer;
        EmptySpaceItem emptySpaceItem12;
        LayoutControlItem layoutControlItemSmtpPort;
        LayoutControlItem layoutControlItem81;
        /// <summary>
        /// Bound to SmtpName.
        /// </summary>
        TextEdit textEditSmtpName;
        /// <summary>
        /// Bound to SmtpEmail. The saved value of that property is also the recipient of the test
        /// e-mail.
        /// </summary>
        TextEdit textEditSmtpEmail;
        /// <summary>
        /// Bound to SmtpTimeout through Convert.ToInt32.
        /// </summary>
        SpinEdit spinEditSmtpTimeout;
        /// <summary>
        /// SMTP password editor, used together with textEditSmtpLogin when
        /// checkEditSmtpUseCredentials is checked.
        /// </summary>
        TextEdit textEditSmtpPassword;
        TextEdit textEditSmtpLogin;
        /// <summary>
        /// Its handler calls updateSmtpOptions, which enables the login and password editors only
        /// while this box is checked.
        /// </summary>
        CheckEdit checkEditSmtpUseCredentials;
        CheckEdit checkEditSmtpSsl;
        CheckEdit checkEditSendEmailsInHtml;
        LayoutControlItem layoutControlItem176;
        LayoutControlItem layoutControlItem141;
        LayoutControlItem layoutControlItem142;
        LayoutControlItem layoutControlItemSmtpLogin;
        LayoutControlItem layoutControlItemSmtpPassword;
        LayoutControlItem layoutControlItemSmtpTimeout;
        LayoutControlItem layoutControlItemSmtpEmail;
        LayoutControlItem layoutControlItemSmtpName;
        /// <summary>
        /// The approval colours sit on the e-mail page; loadEmailSettings loads them and
        /// saveSettings writes them in its e-mail block.
        /// </summary>
        ColorEdit colorEditApprovalsTextColor;
        ColorEdit colorEditApprovalsBackColor;
        LayoutControlItem layoutControlItem83;
        LayoutControlItem layoutControlItem85;
        CheckEdit checkEditAllowTaskMode;
        CheckEdit checkEditUseLocalTime;
        LayoutControlItem layoutControlItemUseLocalTime;
        LayoutControlItem layoutControlItemAllowTaskMode;
        CheckEdit checkEditAllowMultiSelect;
        LayoutControlItem layoutControlItemAllowMultiSelect;
        CheckEdit checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts;
        LayoutControlItem layoutControlItem87;
        /// <summary>
        /// Group with its own server name, login, password and database editors. It is kept apart
        /// from the tab pages.
        /// </summary>
        GroupControl groupControlDataBase;
        /// <summary>
        /// Rooted at layoutControlGroup17 and docked to fill groupControlDataBase.
        /// </summary>
        LayoutControl layoutControl8;
        /// <summary>
        /// Wired to simpleButtonTestSyncDatabase_Click, which tests the unsaved text of these
        /// editors.
        /// </summary>
        SimpleButton simpleButtonTestSyncDatabase;
        /// <summary>
        /// Used as the InitialCatalog of the test connection and saved to
        /// SyncDatabaseServerDatabase.
        /// </summary>
        TextEdit textEditServerDatabase;
        /// <summary>
        /// Server password editor. The same masking note applies as for textEditPassword.
        /// </summary>
        TextEdit textEditServerPassword;
        /// <summary>
        /// Used as the DataSource of the test connection and saved to SyncDatabaseServerName.
        /// </summary>
        TextEdit textEditServerName;
        /// <summary>
        /// Used as the UserID of the test connection and saved to SyncDatabaseServerLogin.
        /// </summary>
        TextEdit textEditServerLogin;
        LayoutControlGroup layoutControlGroup17;
        LayoutControlItem layoutControlItemServerLogin;
        EmptySpaceItem emptySpaceItem13;
        LayoutControlItem layoutControlItemServerPassword;
        LayoutControlItem layoutControlItemServerDatabase;
        LayoutControlItem layoutControlItemServerName;
        LayoutControlItem layoutControlItem99;
        EmptySpaceItem emptySpaceItem17;
        LayoutControlItem layoutControlItem175;
        /// <summary>
        /// Written to appParameters.AppInstanceName both by saveSettings and by
        /// simpleButtonConfigureDatabase_Click.
        /// </summary>
        TextEdit textEditAppInstanceName;
        LayoutControlItem layoutControlItemAppInstanceName;
        SpinEdit spinEditValueToDiscountFromExtraHours;
        LayoutControlItem layoutControlItemValueToDiscountFromExtraHours;
        CheckEdit checkEditIgnoreCoordinates;
        LayoutControlItem layoutControlItem229;
        CheckEdit checkEditRequiredApprovalMovementsOutsideSchedule;
        LayoutControlItem layoutControlItem231;
        /// <summary>
        /// Placed on the Others page, yet checkEditApprovalByLevels on the Approvals page enables
        /// or disables it.
        /// </summary>
        CheckEdit checkEditApprovalByLevelsExtraHours;
        LayoutControlItem layoutControlItem232;
        CheckEdit checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule;
        LayoutControlItem layoutControlItem233;
        CheckEdit checkEditPortalShowWidgetOccupationDevice;
        LayoutControlItem layoutControlItem234;
        CheckEdit checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours;
        LayoutControlItem layoutControlItem235;
        CheckEdit checkEditArtsoft;
        CheckEdit checkEditSageForAccountants;
        LayoutControlItem layoutControlItem236;
        LayoutControlItem layoutControlItem237;
        CheckEdit checkEditTOConline;
        LayoutControlItem layoutControlItem238;
        SpinEdit spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime;
        SpinEdit spinEditTimeToRemoveOnDayWithoutSchedule;
        SpinEdit spinEditToleranceNightWork;
        LayoutControlItem layoutControlItemToleranceNightWork;
        LayoutControlItem layoutControlItemTimeToRemoveOnDayWithoutSchedule;
        LayoutControlItem layoutControlItemMinWorkTimeOnDayWithoutScheduleToRemoveTime;
        CheckEdit checkEditMachinesSelectedInSectorsMovements;
        CheckEdit checkEditSGM;
        LayoutControlItem layoutControlItem240;
        CheckEdit checkEditroundExtraHoursUp;
        LayoutControlItem layoutControlItem241;
        CheckEdit checkEditMovementsExcel;
        LayoutControlItem layoutControlItem242;
        CheckEdit checkEditholidayAsNormalDayIfEmployeeHasSchedule;
        LayoutControlItem layoutControlItem243;
        CheckEdit checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors;
        LayoutControlItem layoutControlItem244;
        CheckEdit checkEditPortalShowWidgetExceptions;
        LayoutControlItem layoutControlItem245;
        CheckEdit checkEditNeedTaskManagementSectorsMovementsApproval;
        LayoutControlItem layoutControlItem246;
        CheckEdit checkEditneedMobileTaskManagementMovementsApproval;
        LayoutControlItem layoutControlItem247;
        SpinEdit spinEditautomaticallyApproveTaskManagementMovementsAfterXDays;
        LayoutControlItem layoutControlItem248;
        CheckEdit checkEditTimeBeforeOrAfterScheduleAsDayOff;
        LayoutControlItem layoutControlItem249;
        CheckEdit checkEditrequiredObservationOnMobile;
        LayoutControlItem layoutControlItem250;
        CheckEdit checkEditallowCanteenMode;
        LayoutControlItem layoutControlItem251;
        CheckEdit checkEditaddAbsenceIfNoBreakMovements;
        LayoutControlItem layoutControlItem252;
        SpinEdit spinEditminimumTimeCheckAutomaticMovements;
        SpinEdit spinEditminimumDistanceCheckAutomaticMovements;
        CheckEdit checkEditautomaticMovementsInBackGround;
        CheckEdit checkEditautomaticMovements;
        LayoutControlItem layoutControlItem253;
        LayoutControlItem layoutControlItem254;
        LayoutControlItem layoutControlItem255;
        LayoutControlItem layoutControlItemminimumTimeCheckAutomaticMovements;
        SpinEdit spinEditminimumWokTimeToCountMeal;
        SpinEdit spinEditminimumWokTimeOnDayOffToCountMeal;
        LayoutControlItem layoutControlItemminimumWokTimeToCountMeal;
        LayoutControlItem layoutControlItemminimumWokTimeOnDayOffToCountMeal;
        LayoutControlItem layoutControlItem239;
        CheckEdit checkEditaddAbsenceIfBreakLongerThanDuration;
        LayoutControlItem layoutControlItem256;
        /// <summary>
        /// Multi-line editor for CustomReportHeaderText; saveSettings saves its Text.
        /// </summary>
        MemoEdit memoEditcustomReportHeaderText;
        LayoutControlItem layoutControlItemcustomReportHeaderText;
        CheckEdit checkEditautomaticTaskMovements;
        LayoutControlItem layoutControlItem257;
        CheckEdit checkEditmovementsInToleranceCountToWork;
        LayoutControlItem layoutControlItem258;
        CheckEdit checkEditshowExpectedHoursInAllReportDays;
        LayoutControlItem layoutControlItem259;
        CheckEdit checkEditmovementsInBreakToleranceCountToWork;
        LayoutControlItem layoutControlItem260;
        CheckEdit checkEditallowSelectAllEmployeesInMobileMultipleMovements;
        LayoutControlItem layoutControlItem261;
        CheckEdit checkEditaddAbsencesAndExtraHoursInExemptSchedules;
        LayoutControlItem layoutControlItem262;
        SpinEdit spinEditnumberOfMonthsToKeepInEticadataTasksIntegration;
        LayoutControlItem layoutControlItemnumberOfMonthsToKeepInEticadataTasksIntegration;
        SpinEdit spinEditignoreAllMovimentsBetweenSeconds;
        LayoutControlItem layoutControlItemignoreAllMovimentsBetweenSeconds;
        CheckEdit checkEditshowDetailedInformationInOutMobileMovements;
        LayoutControlItem layoutControlItem263;
        CheckEdit checkEdituseScheduleTimeIfMovementsInTolerancePeriod;
        LayoutControlItem layoutControlItem264;
        CheckEdit checkEditremoveToleranceTimeFromExtraHours;
        LayoutControlItem layoutControlItem265;
        CheckEdit checkEditGiaf;
        LayoutControlItem layoutControlItem266;
        CheckEdit checkEditroundTaskWorkUp;
        CheckEdit checkEditroundTaskWork;
        CheckEdit checkEditroundEffectiveWorkUp;
        CheckEdit checkEditroundEffectiveWork;
        SpinEdit spinEditroundTaskWorkTime;
        SpinEdit spinEditroundEffectiveWorkTime;
        LayoutControlItem layoutControlItemroundEffectiveWorkTime;
        LayoutControlItem layoutControlItemroundTaskWorkTime;
        LayoutControlItem layoutControlItem267;
        LayoutControlItem layoutControlItem268;
        LayoutControlItem layoutControlItem269;
        LayoutControlItem layoutControlItem270;
        /// <summary>
        /// Date editor. Its value is a DateTime, and the time part is not shown to the user.
        /// </summary>
        DateEdit dateEditdateOfNextProofOfLife;
        LayoutControlItem layoutControlItemdateOfNextProofOfLife;
        /// <summary>
        /// Enabled only while checkEditLoginAD is checked, once that editor's CheckedChanged
        /// handler has run.
        /// </summary>
        CheckEdit checkEditshowActiveDirectoryLoginPage;
        CheckEdit checkEditshowRhNumberInsteadNumberOnReports;
        LayoutControlItem layoutControlItem271;
        LayoutControlItem layoutControlItem272;
        CheckEdit checkEditallowToSendWarningsToAll;
        LayoutControlItem layoutControlItem273;
        CheckEdit checkEditWintouch;
        LayoutControlItem layoutControlItem274;
        CheckEdit checkEdittoleranceTimeDoesNotCountToEffectiveHours;
        LayoutControlItem layoutControlItem275;
        /// <summary>
        /// Saved to DefaultDomainName as raw text.
        /// </summary>
        TextEdit textEditDefaultDomainName;
        LayoutControlItem layoutControlItemDefaultDomainName;
        CheckEdit checkEditonlyAppearWarningsCreatedAndSentToEmployee;
        CheckEdit checkEditemployeesOnlyEditWarningsCreatedByThem;
        LayoutControlItem layoutControlItem276;
        LayoutControlItem layoutControlItem277;
        CheckEdit checkEditportalShowWidgetOccupationZones;
        LayoutControlItem layoutControlItem278;
        CheckEdit checkEditTalentia;
        LayoutControlItem layoutControlItem279;
        CheckEdit checkEditshowBirthdayInformation;
        LayoutControlItem layoutControlItem280;
        CheckEdit checkEditshowEmployeesDepartmentInAllReports;
        LayoutControlItem layoutControlItem281;
        CheckEdit checkEditallowMultipleTasksSimultaneously;
        LayoutControlItem layoutControlItem282;
        CheckEdit checkEditrequiredMaterialRequestOptions;
        LayoutControlItem layoutControlItem283;
        CheckEdit checkEditdefaultShowPopupsVacations;
        LayoutControlItem layoutControlItem284;
        CheckEdit checkEditCentralGest;
        CheckEdit checkEditPowerGest;
        LayoutControlItem layoutControlItem285;
        LayoutControlItem layoutControlItem286;
        SpinEdit spinEditnumberDaysToJustifyAbsences;
        LayoutControlItem layoutControlItemnumberDaysToJustifyAbsences;
        CheckEdit checkEditaddFullDayAbsenceOnMaxLate;
        LayoutControlItem layoutControlItem288;
        SpinEdit spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit;
        LayoutControlItem layoutControlItem289;

        /// <summary>
        /// The parameters the program works with (the settings the logic reads, ParametersDto),
        /// the program's own settings (AppParameters: language, look, integrations, the database it
        /// synchronises with), the company's data and logo, and backup and restore of the database.
        /// </summary>
        ParametersDto settings;

        /// <summary>
        /// Shows beside an editor why its value is refused.
        /// </summary>
        DXErrorProvider dxErrorProvider;

        /// <summary>
        /// Loading happens in the constructor. Creating this control therefore already reads both
        /// settings objects and queries the database for schedules, IRS descriptions and the logo.
        /// </summary>
        public Configurations()
        {
            // InitializeComponent must run before any editor field is used. Until then every
            // control field above is null.
            InitializeComponent();
            // Captions are set before any values. loadSettings never changes a caption, so a later
            // Refresh or reload keeps them.
            InitializeLanguageResource();
            // Fills the editors from the current parameters. Inside the load methods, only the
            // logo fetch catches its own exceptions.
            loadSettings();
        }

        /// <summary>
        /// Fills every page from the parameters in use and the program's settings.
        /// </summary>
        private void loadSettings()
        {
            // The load methods read from this field. saveSettings does not read it; it takes its
            // own deep copy of the same property. A reset that replaces this field therefore
            // changes only what the editors show.
            settings = Parametro.appLogic.Logic.Parameters.ParametersDto;
            // photoFileName starts as the stored logo name. saveSettings writes it back to
            // CompanyLogo whether or not a new image was chosen.
            photoFileName = settings.CompanyLogo;
            // Drops any logo picked but not yet saved, so a reload cannot upload a stale image at
            // the next Save.
            companyPhoto = null;
            // Must run before loadDatabaseSettings, because that method takes the SQLite group's
            // visibility from checkEditMicrosoftAccess, which this call sets.
            loadApplicationSettings();
            // Rebuilds the lookup sources (index types, schedules, time zones, IRS list) before
            // setting their values, so each value can match an existing row.
            loadParameterSettings();
            loadDatabaseSettings();
            loadPortalSettings();
            loadApprovalSettings();
            // Runs last. It ends by applying the SMTP and two-factor enable rules, and
            // checkEditNeed2FA already holds its loaded value from loadParameterSettings by then.
            loadEmailSettings();
        }

        /// <summary>
        /// Sets tab, button and check editor captions. The labels of the layout items are set in
        /// InitializeComponent instead. Captions taken from Resx follow the resource language,
        /// while literal captions stay in English. The method is public, so a caller can run it
        /// again.
        /// </summary>
        public void InitializeLanguageResource()
        {
            // The outer group title and the parameters tab share Resx.Parameters.
            groupControl1.Text = Resx.Parameters;
            xtraTabPageAplication.Text = Resx.ApplicationParameters;
            xtraTabPageParameters.Text = Resx.Parameters;
            xtraTabPage1.Text = Resx.ExtraHours;
            xtraTabPageAbsences.Text = Resx.Absences;
            xtraTabPageApproves.Text = Resx.Approvals;
            // Literal caption, the same in every language.
            xtraTabPagePortal.Text = "Portal";
            xtraTabPageEmailConfig.Text = Resx.Email;
            xtraTabPageOth.Text = Resx.Others;
            xtraTabPageOthers.Text = Resx.ImportExport;
            xtraTabPageDB.Text = Resx.Database;
            // The bottom group on the database page shares its title with the tab.
            groupControlDataBase.Text = Resx.Database;
            simpleButtonSave.Text = Resx.Save;
            simpleButtonClose.Text = Resx.Close;
            simpleButtonResetAllOptions.Text = Resx.Reset;
            simpleButtonChoseCompanyLogo.Text = Resx.Logo;
            simpleButtonCLean.Text = Resx.Clean;
            simpleButtonTestSendEmail.Text = Resx.Test;
            simpleButtonTestSyncDatabase.Text = Resx.Test;
            // Captioned Save, although its handler writes only the synchronised-database fields
            // and not the rest of the screen.
            simpleButtonConfigureDatabase.Text = Resx.Save;
            simpleButtonRestartService.Text = Resx.RestartService;
            // The five browse buttons share the "..." label. Each opens a folder or file dialog
            // and only fills a text editor.
            simpleButtonLocateDirBackup.Text = "...";
            simpleButtonLocate.Text = "...";
            simpleButtonLocateBackupLite.Text = "...";
            simpleButtonLocateRestoreBackLite.Text = "...";
            simpleButtonLocateFileToBack.Text = "...";
            // The server and local backup buttons share Resx.Backup, and the restore buttons share
            // Resx.Restore.
            simpleButtonBackup.Text = Resx.Backup;
            simpleButtonDoBackupLite.Text = Resx.Backup;
            simpleButtonRestore.Text = Resx.Restore;
            simpleButtonRestoreLite.Text = Resx.Restore;

            // For check editors, InitializeComponent hides the layout item text (TextVisible
            // false), so the caption set here is the only label the user sees.
            checkEditplaySounds.Properties.Caption = "Play Sounds";
            checkEditWebAccess.Properties.Caption = "Web Access";
            checkEditAutoLoadUSBfingers.Properties.Caption = "Auto Load USBfingers";
            checkEditGprsModule.Properties.Caption = Resx.GprsModule;
            checkEditSundayFaultsFD.Properties.Caption = "Sunday Faults FD";
            checkEditAutomaticOutOnDayEnd.Properties.Caption = "Automatic Out On Day End";
            checkEditAutoAnaliseMovs.Properties.Caption = "Automatic Analyse Movs";
            checkEdit1RemoveLunchHour.Properties.Caption = "Remove Lunch Hour";
            checkEdit1RemoveLunchHourIsent.Properties.Caption = "Remove Lunch Hour Isent";
            checkEditCheckMovsOnInit.Properties.Caption = "Check Movs On Init";
            checkEditAutomaticRecalc.Properties.Caption = "Automatic Recalc Data";
            checkEditShowAddMovimentsPage.Properties.Caption = "Show Add Moviments Page";
            checkEditAccessTimeMovimentWithWorkCode.Properties.Caption = "Access Time Moviment With Work Code";
            checkEditAutomaticCloseTask.Properties.Caption = "Automatic Close Task";
            checkEditIgnoreMovimentsDateGreaterThanToday.Properties.Caption = "Ignore Moviments Date Greater Than Today";
            checkEditIgnoreSecondsOfMovements.Properties.Caption = Resx.IgnoreSecondsOfMovements;
            checkEditEticadata.Properties.Caption = "Eticadata";
            checkEditDrarilin.Properties.Caption = Resx.Drarilin;
            checkEditSAP.Properties.Caption = "SAP";
            checkEditDynamics.Properties.Caption = "Dynamics";
            checkEditSageRH.Properties.Caption = "Sage RH";
            checkEditSage.Properties.Caption = "Sage";
            checkEditSendysExportEmployees.Properties.Caption = "Sendys Export Employees";
            checkEditSendysImportEmployees.Properties.Caption = "Sendys Import Employees";
            checkEditMicrosoftExcel.Properties.Caption = "Microsoft Excel";
            checkEditAIRC.Properties.Caption = Resx.AIRC;
            checkEditMINIMAL.Properties.Caption = Resx.Minimal;
            checkEditCASO.Properties.Caption = "CASO";
            checkEditWinGSL.Properties.Caption = "Win GSL";
            checkEditINFOSMulti.Properties.Caption = "INFOSMulti";
            checkEditMicrosoftAccess.Properties.Caption = "Microsoft Access";
            checkEditMEDIDATA.Properties.Caption = Resx.MEDIDATA;
            checkEditMETA4.Properties.Caption = Resx.META4;
            checkEditSiRHus.Properties.Caption = Resx.SiRHus;
            checkEditNorreRel.Properties.Caption = "Norre Rel";
            checkEditTwoSoft.Properties.Caption = "Two Soft";
            checkEditPrimaveraTask.Properties.Caption = "Primavera Task";
            checkEditPrimaveraWS.Properties.Caption = "Primavera WS";
            checkEditPrimavera.Properties.Caption = "Primavera";
            checkEditPHC.Properties.Caption = Resx.PHC;
            checkEditTSR.Properties.Caption = "TSR";
            checkEditTasks.Properties.Caption = Resx.Tasks;
            checkEditRenvelin.Properties.Caption = Resx.Renvelin;
            checkEditCalvafen.Properties.Caption = Resx.Calvafen;
            checkEditScalesExcel.Properties.Caption = "Scales Excel";
            checkEditGeRHuPPresences.Properties.Caption = "Ge RHu PPresences";
            checkEditGeRHuPAbsences.Properties.Caption = "Ge RHu PAbsences";
            checkEditCustomExcel.Properties.Caption = "Custom Excel";
            checkEditEticadataSQL.Properties.Caption = "Eticadata SQL";
            checkEditIgnoreStatistics.Properties.Caption = "Ignore Statistics";
            checkEditSagePastelPayroll.Properties.Caption = "Sage Pastel Payroll";
            checkEditPortalShowWidgetContingents.Properties.Caption = "Portal Show Widget Contingents";
            checkEditPortalShowWidgetOccupation.Properties.Caption = "Portal Show Widget Occupation";
            checkEditPortalShowWidgetMoviments.Properties.Caption = "Portal Show Widget Moviments";
            checkEditPortalShowWidgetNews.Properties.Caption = "Portal Show Widget News";
            checkEditPortalShowWidgetAlerts.Properties.Caption = "Portal Show Widget Alerts";
            checkEditPortalShowInfoHumanResources.Properties.Caption = "Portal Show Info Human Resources";
            checkEditPortalEmergencyPhone2AutomaticApprove.Properties.Caption = "Portal Emergency Phone2 Automatic Approve";
            checkEditPortalEmergencyName2AutomaticApprove.Properties.Caption = "Portal Emergency Name2 Automatic Approve";
            checkEditPortalEmergencyPhone1AutomaticApprove.Properties.Caption = "Portal Emergency Phone1 Automatic Approve";
            checkEditPortalEmergencyName1AutomaticApprove.Properties.Caption = "Portal Emergency Name1 Automatic Approve";
            checkEditPortalPersonalEmailAutomaticApprove.Properties.Caption = "Portal Personal Email Automatic Approve";
            checkEditPortalPersonalMobilePhoneAutomaticApprove.Properties.Caption = "Portal Personal Mobile Phone Automatic Approve";
            checkEditPortalPersonalHousePhoneAutomaticApprove.Properties.Caption = "Portal Personal House Phone Automatic Approve";
            checkEditPortalCityAutomaticApprove.Properties.Caption = "Portal City Automatic Approve";
            checkEditPortalPostalCodeAutomaticApprove.Properties.Caption = "Portal Postal Code Automatic Approve";
            checkEditPortalAddressAutomaticApprove.Properties.Caption = "Portal Address Automatic Approve";
            checkEditPortalNibAutomaticApprove.Properties.Caption = "Portal Nib Automatic Approve";
            checkEditPortalAcademicDegreeAutomaticApprove.Properties.Caption = "Portal Academic Degree Automatic Approve";
            checkEditPortalNationalityAutomaticApprove.Properties.Caption = "Portal Nationality Automatic Approve";
            checkEditPortalNumberOfChildsAutomaticApprove.Properties.Caption = "Portal Number Of Childs Automatic Approve";
            checkEditPortalDependenceNumberAutomaticApprove.Properties.Caption = "Portal Dependence Number Automatic Approve";
            checkEditPortalPassportNumberAutomaticApprove.Properties.Caption = "Portal Passport Number Automatic Approve";
            checkEditPortalSocialSecurityAutomaticApprove.Properties.Caption = "Portal Social Security Automatic Approve";
            checkEditPortalFiscalNumberAutomaticApprove.Properties.Caption = "Portal Fiscal Number Automatic Approve";
            checkEditPortalIdentityTicketCityAutomaticApprove.Properties.Caption = "Portal Identity Ticket City Automatic Approve";
            checkEditPortalIdentityTicketDateAutomaticApprove.Properties.Caption = "Portal Identity Ticket Date Automatic Approve";
            checkEditPortalIdentityTicketAutomaticApprove.Properties.Caption = "Portal Identity Ticket Automatic Approve";
            checkEditPortalMaritalStatusAutomaticApprove.Properties.Caption = "Portal Marital Status Automatic Approve";
            checkEditPortalGenderAutomaticApprove.Properties.Caption = "Portal Gender Automatic Approve";
            checkEditPortalDateBirthAutomaticApprove.Properties.Caption = "Portal Date Birth Automatic Approve";
            checkEditPortalOnlyViewPersonalData.Properties.Caption = "Portal Only View Personal Data";
            checkEditPortalShow3NamesBirthday.Properties.Caption = "Portal Show3 Names Birthday";
            checkEditPortalShowBirthdays.Properties.Caption = "Portal Show Birthdays";
            checkEditPortalUnmarkVacations.Properties.Caption = "Portal Unmark Vacations";
            checkEditPortalHalfDayVacations.Properties.Caption = "Portal Half Day Vacations";
            checkEditPortalHideExtraHours.Properties.Caption = "Portal Hide Extra Hours";
            checkEditPortalUseDemo.Properties.Caption = "Portal Use Demo";
            checkEditTimeMovementsClassifiedWithWorkCode.Properties.Caption = Resx.TimeMovementsClassifiedWithWorkCode;
            checkEditConnectToAll.Properties.Caption = "Connect To All";
            checkEditAutomaticStartAssiduity.Properties.Caption = Resx.AutomaticStartAssiduity;
            checkEditFreesoft.Properties.Caption = "Freesoft";
            checkEditFilosoft.Properties.Caption = Resx.Filosoft;
            checkEditCezanneHR.Properties.Caption = Resx.CezanneHR;
            checkEditShowWindowsToast.Properties.Caption = "Show Windows Toast";
            checkEditPortalShowWidgetComms.Properties.Caption = Resx.PortalShowWidgetComms;
            checkEditPortalShowWidgetAudit.Properties.Caption = Resx.PortalShowWidgetAudit;
            checkEditPortalShowWidgetMail.Properties.Caption = Resx.PortalShowWidgetMail;
            checkEditPortalShowWidgetDevices.Properties.Caption = Resx.PortalShowWidgetDevices;
            checkEditAbsencesChooseOptionOneByOne.Properties.Caption = "Absences Choose Option One By One";
            checkEditTasksAreExportedAsEmployees.Properties.Caption = Resx.TasksAreExportedAsEmployees;
            checkEditFullEffectiveHours.Properties.Caption = "Full Effective Hours";
            checkEditIgnoreHolidays.Properties.Caption = Resx.IgnoreHolidays;
            checkEditShowAbsencesColor.Properties.Caption = "Show Absences Color";
            checkEditAllDaysInReports.Properties.Caption = "All Days In Reports";
            checkEditMovimentsDashboardShowOnlyLastMov.Properties.Caption = Resx.MovimentsDashboardShowOnlyLastMov;
            checkEditUseMonitor.Properties.Caption = "Use Monitor";
            checkEditSendToCloud.Properties.Caption = "Send To Cloud";
            checkEditLoginAD.Properties.Caption = "Login AD";
            checkEditNeedToBeInZoneForMovimentsBeAccepted.Properties.Caption = Resx.NeedToBeInZoneForMovimentsBeAccepted;
            checkEditSend2FAByEmail.Properties.Caption = "Send2 FABy Email";
            checkEditNeed2FA.Properties.Caption = "Need2 FA";
            checkEditSend2FABySMS.Properties.Caption = "Send2 FABy SMS";
            checkEditExtraHoursDiscountTolerancePeriod.Properties.Caption = "Extra Hours Discount Tolerance Period";
            checkEditScheduleEntryAndExitHourFixed.Properties.Caption = "Schedule Entry And Exit Hour Fixed";
            checkEditWorkHoursOnlyInScheduleTime.Properties.Caption = "Work Hours Only In Schedule Time";
            checkEditDiscountOneHourDinnerAfter20h.Properties.Caption = "Discount One Hour Dinner After20h";
            checkEditRoundParamExtraHours.Properties.Caption = "Round Param Extra Hours";
            // The caption matches the RoundExtraHours property this editor is saved to, not the
            // field name.
            checkEditExtraTime3030.Properties.Caption = "Round Extra Hours";
            // The caption names the bound property, HiddeExtraHoursOnDayWithSchedule, which is
            // longer than the field name.
            checkEditHiddeExtraHours.Properties.Caption = "Hidde Extra Hours On Day With Schedule";
            checkEditIgnoreExtraHours.Properties.Caption = Resx.IgnoreExtraHours;
            checkEditGenerateExceptionsOnExtraHours.Properties.Caption = "Generate Exceptions On Extra Hours";
            checkEditExtraHoursOnHolidayGoesNormal.Properties.Caption = Resx.ExtraHoursOnHolidaysGoesNormal;
            checkEditExtraHoursOnSaturdayGoesNormal.Properties.Caption = Resx.ExtraHoursOnSaturdayGoesNormal;
            checkEditExtraHoursOnSundayGoesNormal.Properties.Caption = Resx.ExtraHoursOnSundayGoesNormal;
            checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule.Properties.Caption = Resx.TypologyExtraHoursOnlyOnDaysWithoutSchedule;
            checkEditExtraHoursSundayFullTime.Properties.Caption = "Extra Hours Sunday Full Time";
            checkEditAddMonthlyAbsence.Properties.Caption = Resx.AddMonthlyAbsence;
            checkEditAbsenceInNotApprove.Properties.Caption = "Absence In Not Approve";
            checkEditBreakCountToLateTime.Properties.Caption = "Break Count To Late Time";
            checkEditToleranceCountToLateEntry.Properties.Caption = "Tolerance Count To Late Entry";
            checkEditAlwaysDiscountLateTime.Properties.Caption = "Always Discount Late Time";
            checkEditFaultInCaseOfMissingFixedSchedule.Properties.Caption = "Fault In Case Of Missing Fixed Schedule";
            checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks.Properties.Caption = "Fault In Case Of Late Entry Or Early Exit Breaks";
            checkEditFaultInCaseOfLateEntryOrEarlyExit.Properties.Caption = "Fault In Case Of Late Entry Or Early Exit";
            checkEditAbsenceInNotFullWork.Properties.Caption = "Absence In Not Full Work";
            checkEditDiscountAbsencesFromExpectedHours.Properties.Caption = "Discount Absences From Expected Hours";
            checkEditApprovalByLevels.Properties.Caption = "Approval By Levels";
            checkEditApprovalByLevelsMoviments.Properties.Caption = "Approval By Levels Moviments";
            checkEditApprovalMovimentsRequired.Properties.Caption = "Approval Moviments Required";
            checkEditApprovalByLevelsAbsences.Properties.Caption = "Approval By Levels Absences";
            checkEditApprovalAbsencesRequired.Properties.Caption = "Approval Absences Required";
            checkEditApprovalByLevelsVacations.Properties.Caption = "Approval By Levels Vacations";
            checkEditApprovalVacationsRequired.Properties.Caption = "Approval Vacations Required";
            checkEditRequiredNumberOfApprovals.Properties.Caption = "Required Number Of Approvals";
            checkEditApprovalLevelUp.Properties.Caption = "Approval Level Up";
            checkEditApprovalOlderVacationsRequired.Properties.Caption = Resx.ApprovalOlderVacationsRequired;
            checkEditAutomaticApproveSystemFaults.Properties.Caption = "Automatic Approve System Faults";
            checkEditNeedApprovedBySuperior.Properties.Caption = "Need Approved By Superior";
            checkEditApprovalDeleteEmployeesRequired.Properties.Caption = "Approval Delete Employees Required";
            checkEditApprovalEditEmployeesRequired.Properties.Caption = "Approval Edit Employees Required";
            checkEditApprovalNewEmployeesRequired.Properties.Caption = "Approval New Employees Required";
            checkEditApprovalExtraHoursRequired.Properties.Caption = "Approval Extra Hours Required";
            // From here to the end of the method, e-mail and later-added options get their
            // captions.
            checkEditSMTPRelay.Properties.Caption = "Smtp Relay";
            checkEditSmtpUseCredentials.Properties.Caption = Resx.SmtpUseCredentials;
            checkEditSmtpSsl.Properties.Caption = Resx.SmtpSsl;
            checkEditSendEmailsInHtml.Properties.Caption = "Send Emails In Html";
            checkEditAllowTaskMode.Properties.Caption = Resx.AllowTaskMode;
            checkEditUseLocalTime.Properties.Caption = Resx.UseLocalTime;
            checkEditAllowMultiSelect.Properties.Caption = "Allow Multi Select";
            checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts.Properties.Caption = Resx.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts;
            checkEditIgnoreCoordinates.Properties.Caption = "Ignore Coordinates";
            checkEditRequiredApprovalMovementsOutsideSchedule.Properties.Caption = "Required Approval Movements Outside Schedule";
            checkEditApprovalByLevelsExtraHours.Properties.Caption = "Approval By Levels Extra Hours";
            checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Properties.Caption = "Rejected Movements Outside Schedule Create Movement On Schedule";
            checkEditPortalShowWidgetOccupationDevice.Properties.Caption = "Portal Show Widget Occupation Device";
            checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours.Properties.Caption = Resx.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours;
            checkEditArtsoft.Properties.Caption = "Artsoft";
            checkEditSageForAccountants.Properties.Caption = "Sage For Accountants";
            checkEditTOConline.Properties.Caption = "TOConline";
            checkEditMachinesSelectedInSectorsMovements.Properties.Caption = Resx.MachinesSelectedInSectorsMovements;
            checkEditSGM.Properties.Caption = "SGM";
            checkEditroundExtraHoursUp.Properties.Caption = Resx.RoundExtraHoursUp;
            checkEditMovementsExcel.Properties.Caption = "Movements Excel";
            checkEditholidayAsNormalDayIfEmployeeHasSchedule.Properties.Caption = Resx.HolidayAsNormalDayIfEmployeeHasSchedule;
            checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors.Properties.Caption = Resx.OnlyShowToRolesOnlyIsDataDaysWithErrors;
            checkEditPortalShowWidgetExceptions.Properties.Caption = Resx.PortalShowWidgetExceptions;
            checkEditNeedTaskManagementSectorsMovementsApproval.Properties.Caption = "Need Task Management Sectors Movements Approval";
            checkEditneedMobileTaskManagementMovementsApproval.Properties.Caption = "Need Mobile Task Management Movements Approval";
            checkEditTimeBeforeOrAfterScheduleAsDayOff.Properties.Caption = Resx.TimeBeforeOrAfterScheduleAsDayOff;
            checkEditrequiredObservationOnMobile.Properties.Caption = "Required Observation On Mobile";
            checkEditallowCanteenMode.Properties.Caption = "Allow Canteen Mode";
            checkEditaddAbsenceIfNoBreakMovements.Properties.Caption = "Add Absence If No Break Movements";
            checkEditautomaticMovementsInBackGround.Properties.Caption = "Automatic Movements In Back Ground";
            checkEditautomaticMovements.Properties.Caption = "Automatic Movements";
            checkEditaddAbsenceIfBreakLongerThanDuration.Properties.Caption = "Add Absence If Break Longer Than Duration";
            checkEditautomaticTaskMovements.Properties.Caption = "Automatic Task Movements";
            checkEditmovementsInToleranceCountToWork.Properties.Caption = Resx.MovementsInToleranceCountToWork;
            checkEditshowExpectedHoursInAllReportDays.Properties.Caption = Resx.ShowExpectedHoursInAllReportDays;
            checkEditmovementsInBreakToleranceCountToWork.Properties.Caption = Resx.MovementsInBreakToleranceCountToWork;
            checkEditallowSelectAllEmployeesInMobileMultipleMovements.Properties.Caption = Resx.AllowSelectAllEmployeesInMobileMultipleMovements;
            checkEditaddAbsencesAndExtraHoursInExemptSchedules.Properties.Caption = Resx.AddAbsencesAndExtraHoursInExemptSchedules;
            checkEditshowDetailedInformationInOutMobileMovements.Properties.Caption = Resx.ShowDetailedInformationInOutMobileMovements;
            checkEdituseScheduleTimeIfMovementsInTolerancePeriod.Properties.Caption = Resx.UseScheduleTimeIfMovementsInTolerancePeriod;
            checkEditremoveToleranceTimeFromExtraHours.Properties.Caption = Resx.RemoveToleranceTimeFromExtraHours;
            checkEditGiaf.Properties.Caption = "GIAF";
            checkEditroundTaskWorkUp.Properties.Caption = "Round Task Work Up";
            checkEditroundTaskWork.Properties.Caption = "Round Task Work";
            checkEditroundEffectiveWorkUp.Properties.Caption = "Round Effective Work Up";
            checkEditroundEffectiveWork.Properties.Caption = "Round Effective Work";
            checkEditshowActiveDirectoryLoginPage.Properties.Caption = Resx.ShowActiveDirectoryLoginPage;
            checkEditshowRhNumberInsteadNumberOnReports.Properties.Caption = Resx.ShowRhNumberInsteadNumberOnReports;
            checkEditallowToSendWarningsToAll.Properties.Caption = "Allow To Send Warnings To All";
            checkEditWintouch.Properties.Caption = "Wintouch";
            checkEdittoleranceTimeDoesNotCountToEffectiveHours.Properties.Caption = Resx.ToleranceTimeDoesNotCountToEffectiveHours;
            checkEditonlyAppearWarningsCreatedAndSentToEmployee.Properties.Caption = Resx.OnlyAppearWarningsCreatedAndSentToEmployee;
            checkEditemployeesOnlyEditWarningsCreatedByThem.Properties.Caption = Resx.EmployeesOnlyEditWarningsCreatedByThem;
            checkEditportalShowWidgetOccupationZones.Properties.Caption = "Portal Show Widget Occupation Zones";
            checkEditTalentia.Properties.Caption = "Talentia";
            checkEditshowBirthdayInformation.Properties.Caption = "Show Birthday Information";
            checkEditshowEmployeesDepartmentInAllReports.Properties.Caption = "Show Employees Department In All Reports";
            checkEditallowMultipleTasksSimultaneously.Properties.Caption = "Allow Multiple Tasks Simultaneously";
            checkEditrequiredMaterialRequestOptions.Properties.Caption = "Required Material Request Options";
            checkEditdefaultShowPopupsVacations.Properties.Caption = "Default Show Popups Vacations";
            checkEditCentralGest.Properties.Caption = "Central Gest";
            checkEditPowerGest.Properties.Caption = "Power Gest";
            checkEditaddFullDayAbsenceOnMaxLate.Properties.Caption = "Add Full Day Absence On Max Late";
        }

        /// <summary>
        /// The program's own settings (AppSettings.txt), its language and look, and the company.
        /// </summary>
        private void loadApplicationSettings()
        {
            // The list is cleared first because this method runs on every reload, and Add would
            // otherwise append duplicate items.
            comboBoxEditApplicationSkin.Properties.Items.Clear();
            comboBoxEditApplicationSkin.Properties.Items.Add("The Bezier");
            // Adds the stored skin as a second item only when it is non-empty and differs from the
            // fixed item. A stored name X gives two items; a stored "The Bezier" or an empty value
            // gives one.
            if (!string.IsNullOrEmpty(Parametro.appParameters.DefaultLookAndFeel) && Parametro.appParameters.DefaultLookAndFeel != "The Bezier")
            {
                comboBoxEditApplicationSkin.Properties.Items.Add(Parametro.appParameters.DefaultLookAndFeel);
            }
            // EditValue is set even when the stored skin is empty. In that case nothing is
            // selected, and saveSettings writes back an empty string, because Convert.ToString of
            // null is also empty.
            comboBoxEditApplicationSkin.EditValue = Parametro.appParameters.DefaultLookAndFeel;
            // Cleared on each load for the same reason as the skin list.
            radioGroupLanguage.Properties.Items.Clear();
            radioGroupLanguage.Properties.Items.Add(new RadioGroupItem("pt-PT", "Português"));
            radioGroupLanguage.Properties.Items.Add(new RadioGroupItem("en-GB", "English"));
            radioGroupLanguage.Properties.Items.Add(new RadioGroupItem("fr-FR", "Français"));
            radioGroupLanguage.Properties.Items.Add(new RadioGroupItem("es-ES", "Español"));
            // An empty AppLanguage falls back to "pt-PT". Otherwise underscores become hyphens, so
            // a stored "en_GB" matches the item value "en-GB".
            radioGroupLanguage.EditValue = string.IsNullOrEmpty(Parametro.appParameters.AppLanguage) ? "pt-PT" : Parametro.appParameters.AppLanguage.Replace('_', '-');
            // The id and name columns are the ValueMember and DisplayMember assigned below.
            DataTable locations = new DataTable();
            locations.Columns.Add("id", typeof(int));
            locations.Columns.Add("name", typeof(string));
            // Four rows with ids 0 to 3, labelled by getOptionText in the same order.
            for (int i = 0; i < 4; i++)
            {
                locations.Rows.Add(i, getOptionText(i));
            }
            lookUpEditAlertLocation.Properties.DataSource = locations;
            lookUpEditAlertLocation.Properties.ValueMember = "id";
            lookUpEditAlertLocation.Properties.DisplayMember = "name";
            // The enum is cast to int so it matches the int id column. For example, the value with
            // number 2 selects the row labelled with Resx.BottomLeftCorner.
            lookUpEditAlertLocation.EditValue = (int)Parametro.appParameters.AlertLocation;
            // Cleared first, so a missing or failing logo leaves the editor empty instead of
            // showing the previous image.
            pictureEditCompanyLogo.Image = null;
            try
            {
                // "logologic.png" is the name simpleButtonCLean_Click assigns for the built-in
                // logo, so that name is never fetched from storage.
                if (!string.IsNullOrEmpty(photoFileName) && photoFileName != "logologic.png")
                {
                    // The logo is fetched by file name through getEmployeePicture; saveSettings
                    // stores it through saveEmployeePicture under the same name. A null result
                    // leaves the editor empty.
                    byte[] logo = Parametro.appLogic.Logic.DbMethods.getEmployeePicture(photoFileName);
                    if (logo != null)
                    {
                        // The MemoryStream is not disposed because GDI+ needs the stream of an
                        // image loaded with Image.FromStream for as long as the image is used.
                        pictureEditCompanyLogo.Image = Image.FromStream(new MemoryStream(logo));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed fetch or decode is only logged; the company fields below still load.
                Shared.Log.Error("Company logo", ex);
            }
            // SpinEdit.Value is decimal, so int settings convert implicitly here. saveSettings
            // converts them back with Convert.ToInt32.
            spinEditNumLoginTries.Value = settings.AuthenticationTryPermited;
            textEditCompanyName.EditValue = settings.CompanyName;
            textEditCompanyAddress.EditValue = settings.CompanyAddress;
            textEditCompanyNIF.EditValue = settings.CompanyNIF;
            textEditCompanyFax.EditValue = settings.CompanyFax;
            textEditCompanyPhone.EditValue = settings.CompanyPhone;
            textEditCompanyCity.EditValue = settings.CompanyCity;
            textEditCompanyZipCode.EditValue = settings.CompanyZipCode;
            textEditCompanyEmail.EditValue = settings.CompanyEmail;
            textEditCompanyCountry.EditValue = settings.CompanyCountry;
            // Shown in an editor masked with the PasswordChar set in InitializeComponent. Like the
            // login, it lives in appParameters.
            textEditPassword.EditValue = Parametro.appParameters.Password;
            textEditLogin.EditValue = Parametro.appParameters.Login;
            textEditPasswordRegex.EditValue = Parametro.appParameters.PasswordRegex;
            // From here to the end of the method, values come from Parametro.appParameters. The
            // second half of saveSettings writes them back.
            checkEditIgnoreStatistics.Checked = Parametro.appParameters.IgnoreStatistics;
            textEditPortalURL.EditValue = Parametro.appParameters.TimetrackPortalURL;
            checkEditConnectToAll.Checked = Parametro.appParameters.ConnectToAll;
            checkEditShowWindowsToast.Checked = Parametro.appParameters.ShowWindowsToast;
            checkEditAbsencesChooseOptionOneByOne.Checked = Parametro.appParameters.AbsencesChooseOptionOneByOne;
            // Integration flags, one per check editor. The same list reappears in saveSettings, so
            // a new integration needs a line in both places and in InitializeComponent.
            checkEditEticadata.Checked = Parametro.appParameters.Eticadata;
            checkEditDrarilin.Checked = Parametro.appParameters.Drarilin;
            checkEditSAP.Checked = Parametro.appParameters.SAP;
            checkEditDynamics.Checked = Parametro.appParameters.Dynamics;
            checkEditSageRH.Checked = Parametro.appParameters.SageRH;
            checkEditSage.Checked = Parametro.appParameters.Sage;
            checkEditSendysExportEmployees.Checked = Parametro.appParameters.SendysExportEmployees;
            checkEditSendysImportEmployees.Checked = Parametro.appParameters.SendysImportEmployees;
            checkEditMicrosoftExcel.Checked = Parametro.appParameters.MicrosoftExcel;
            checkEditAIRC.Checked = Parametro.appParameters.AIRC;
            checkEditMINIMAL.Checked = Parametro.appParameters.MINIMAL;
            checkEditCASO.Checked = Parametro.appParameters.CASO;
            checkEditWinGSL.Checked = Parametro.appParameters.WinGSL;
            checkEditINFOSMulti.Checked = Parametro.appParameters.INFOSMulti;
            checkEditMicrosoftAccess.Checked = Parametro.appParameters.MicrosoftAccess;
            checkEditMEDIDATA.Checked = Parametro.appParameters.MEDIDATA;
            checkEditMETA4.Checked = Parametro.appParameters.META4;
            checkEditSiRHus.Checked = Parametro.appParameters.SiRHus;
            checkEditNorreRel.Checked = Parametro.appParameters.NorreRel;
            checkEditTwoSoft.Checked = Parametro.appParameters.TwoSoft;
            checkEditPrimaveraTask.Checked = Parametro.appParameters.PrimaveraTask;
            checkEditPrimaveraWS.Checked = Parametro.appParameters.PrimaveraWS;
            checkEditPrimavera.Checked = Parametro.appParameters.Primavera;
            checkEditPHC.Checked = Parametro.appParameters.PHC;
            checkEditTSR.Checked = Parametro.appParameters.TSR;
            checkEditTasks.Checked = Parametro.appParameters.Tasks;
            checkEditRenvelin.Checked = Parametro.appParameters.Renvelin;
            checkEditCalvafen.Checked = Parametro.appParameters.Calvafen;
            checkEditScalesExcel.Checked = Parametro.appParameters.ScalesExcel;
            checkEditGeRHuPPresences.Checked = Parametro.appParameters.GeRHuPPresences;
            checkEditGeRHuPAbsences.Checked = Parametro.appParameters.GeRHuPAbsences;
            checkEditCustomExcel.Checked = Parametro.appParameters.CustomExcel;
            checkEditEticadataSQL.Checked = Parametro.appParameters.EticadataSQL;
            checkEditSagePastelPayroll.Checked = Parametro.appParameters.SagePastelPayroll;
            checkEditFreesoft.Checked = Parametro.appParameters.Freesoft;
            checkEditFilosoft.Checked = Parametro.appParameters.Filosoft;
            checkEditCezanneHR.Checked = Parametro.appParameters.CezanneHR;
            checkEditArtsoft.Checked = Parametro.appParameters.Artsoft;
            checkEditSageForAccountants.Checked = Parametro.appParameters.SageForAccountants;
            checkEditTOConline.Checked = Parametro.appParameters.TOConline;
            checkEditSGM.Checked = Parametro.appParameters.SGM;
            checkEditMovementsExcel.Checked = Parametro.appParameters.MovementsExcel;
            checkEditGiaf.Checked = Parametro.appParameters.GIAF;
            checkEditWintouch.Checked = Parametro.appParameters.Wintouch;
            checkEditTalentia.Checked = Parametro.appParameters.Talentia;
            checkEditCentralGest.Checked = Parametro.appParameters.CentralGest;
            checkEditPowerGest.Checked = Parametro.appParameters.PowerGest;
        }

        /// <summary>
        /// The parameters of the work days and hours, extra hours, absences and the other options.
        /// </summary>
        private void loadParameterSettings()
        {
            // Rebuilt on each load. Its three rows (ids 0, 1, 2) carry fixed text rather than
            // resource strings.
            DataTable indexTypes = new DataTable();
            indexTypes.Columns.Add("id", typeof(int));
            indexTypes.Columns.Add("name", typeof(string));
            indexTypes.Rows.Add(0, "Manual");
            indexTypes.Rows.Add(1, "Dias");
            indexTypes.Rows.Add(2, "Meses anteriores");
            lookUpEditIndexType.Properties.DataSource = indexTypes;
            lookUpEditIndexType.Properties.ValueMember = "id";
            lookUpEditIndexType.Properties.DisplayMember = "name";
            // Queries the database on every load and replaces the lookup source, so schedules
            // added elsewhere appear after a Refresh.
            lookUpEditDefaultSchedule.Properties.DataSource = Parametro.appLogic.Logic.DbMethods.getAllSchedules("", true);
            lookUpEditDefaultSchedule.Properties.ValueMember = "idSchedules";
            lookUpEditDefaultSchedule.Properties.DisplayMember = "name";
            // Anonymous objects with id and name properties; ValueMember and DisplayMember resolve
            // those property names.
            lookUpEditGmtTime.Properties.DataSource = TimeZoneInfo.GetSystemTimeZones().Select(z => new { id = z.Id, name = z.DisplayName }).ToList();
            lookUpEditGmtTime.Properties.ValueMember = "id";
            lookUpEditGmtTime.Properties.DisplayMember = "name";
            comboBoxEditPeriodTimeDBConn.Properties.Items.Clear();
            // The items are boxed ints, so an int VerifyDataBaseConnection set as EditValue
            // matches an item and Convert.ToInt32 reads it back.
            comboBoxEditPeriodTimeDBConn.Properties.Items.AddRange(new object[] { 0, 1, 5, 10, 15, 30, 60 });
            comboBoxEditIRS.Properties.Items.Clear();
            // A null table leaves the combo without items. Otherwise each row adds its first
            // column as text.
            DataTable irs = Parametro.appLogic.Logic.DbMethods.GetAllManageIRSDescription();
            if (irs != null)
            {
                foreach (DataRow row in irs.Rows)
                {
                    comboBoxEditIRS.Properties.Items.Add(row[0].ToString());
                }
            }
            // Values from here on come from settings, the ParametersDto taken in loadSettings or
            // replaced by a reset.
            spinEditTimeBetweenMovs.Value = settings.TimeBetweenMovs;
            spinEditTimeToCheckOnStart.Value = settings.TimeToCheckOnStart;
            // Set after the items above exist, so the stored number can match one of them.
            comboBoxEditPeriodTimeDBConn.EditValue = settings.VerifyDataBaseConnection;
            checkEditplaySounds.Checked = settings.PlaySounds;
            checkEditWebAccess.Checked = settings.WebAccess;
            checkEditAutoLoadUSBfingers.Checked = settings.AutoLoadUSBfingers;
            checkEditGprsModule.Checked = settings.GprsModule;
            checkEditSundayFaultsFD.Checked = settings.SundayFaultsFD;
            checkEditAutomaticOutOnDayEnd.Checked = settings.AutomaticOutOnDayEnd;
            checkEditAutoAnaliseMovs.Checked = settings.AutomaticAnalyseMovs;
            checkEdit1RemoveLunchHour.Checked = settings.RemoveLunchHour;
            checkEdit1RemoveLunchHourIsent.Checked = settings.RemoveLunchHourIsent;
            checkEditCheckMovsOnInit.Checked = settings.CheckMovsOnInit;
            // TimeEdit takes the DateTime as is. saveSettings reads it with Convert.ToDateTime,
            // which turns a null EditValue into DateTime.MinValue.
            timeEditTimeCheckMovs.EditValue = settings.TimeCheckMovs;
            spinEditHourPackageMaxMonthPass.Value = settings.HourPackageMaxMonthPass;
            spinEditHourPackageMaxMonthMinutes.Value = settings.HourPackageMaxMonthMinutes;
            spinEditHourPackageMaxDayMinutes.Value = settings.HourPackageMaxDayMinutes;
            comboBoxEditBalanceType.EditValue = settings.BalanceType;
            checkEditAutomaticRecalc.Checked = settings.AutomaticRecalcData;
            timeEditHourToChangeDay.EditValue = settings.HourToChangeDay;
            comboBoxEditIRS.EditValue = settings.ManageIRS;
            checkEditShowAddMovimentsPage.Checked = settings.ShowAddMovimentsPage;
            // The integer is shown as text; saveSettings parses it back with SharedUtils.GetInt.
            textEditIndexValue.EditValue = settings.TaskManagementIndexValue.ToString();
            // The int setting selects the row with the same id in the index type table.
            lookUpEditIndexType.EditValue = settings.TaskManagementIndexType;
            spinEditTimeBetweenAccessMovs.Value = settings.TimeBetweenAccessMovs;
            checkEditAccessTimeMovimentWithWorkCode.Checked = settings.AccessTimeMovimentWithWorkCode;
            spinEditTimeIgnoreTaskMovs.Value = settings.TimeIgnoreTaskMovs;
            checkEditAutomaticCloseTask.Checked = settings.AutomaticCloseTask;
            checkEditIgnoreMovimentsDateGreaterThanToday.Checked = settings.IgnoreMovimentsDateGreaterThanToday;
            checkEditIgnoreSecondsOfMovements.Checked = settings.IgnoreSecondsOfMovements;
            textEditIpServer.EditValue = settings.IpServer;
            checkEditFullEffectiveHours.Checked = settings.FullEffectiveHours;
            checkEditIgnoreHolidays.Checked = settings.IgnoreHolidays;
            checkEditShowAbsencesColor.Checked = settings.ShowAbsencesColor;
            textEditDescriptionToAppearInDaysWithoutSchedule.EditValue = settings.DescriptionToAppearInDaysWithoutSchedule;
            checkEditAllDaysInReports.Checked = settings.AllDaysInReports;
            spinEditServerPort.Value = settings.ServerPort;
            // getColor turns an empty or unparseable string into Color.Empty, so a bad stored
            // colour shows as no colour and saves back as an empty string.
            colorEditHolidaysBackColor.Color = getColor(settings.HolidaysBackColor);
            colorEditWeekendsTextColor.Color = getColor(settings.WeekendsTextColor);
            colorEditWeekendsBackColor.Color = getColor(settings.WeekendsBackColor);
            spinEditNumberOfDaysToChangePeriod.Value = settings.NumberOfDaysToChangePeriod;
            spinEditStartDayOfPeriod.Value = settings.StartDayOfPeriod;
            spinEditMovimentsDashBoardNumberDays.Value = settings.MovimentsDashBoardNumberDays;
            checkEditMovimentsDashboardShowOnlyLastMov.Checked = settings.MovimentsDashboardShowOnlyLastMov;
            checkEditUseMonitor.Checked = settings.UseMonitor;
            checkEditSendToCloud.Checked = settings.SendToCloud;
            checkEditLoginAD.Checked = settings.LoginAD;
            checkEditNeedToBeInZoneForMovimentsBeAccepted.Checked = settings.NeedToBeInZoneForMovimentsBeAccepted;
            // Matched against the idSchedules column of the source assigned above, so that source
            // must be set first.
            lookUpEditDefaultSchedule.EditValue = settings.DefaultSchedule;
            // A TimeZoneInfo.Id string selects the matching zone.
            lookUpEditGmtTime.EditValue = settings.GmtTime;
            colorEditExceptionsTextColor.Color = getColor(settings.ExceptionsTextColor);
            colorEditExceptionsBackColor.Color = getColor(settings.ExceptionsBackColor);
            colorEditHolidaysTextColor.Color = getColor(settings.HolidaysTextColor);
            // The two-factor values are set here, but their enabled state is applied only by
            // updateTwoFactorOptions at the end of loadEmailSettings.
            checkEditSend2FAByEmail.Checked = settings.Send2FAByEmail;
            spinEditNumberMinutes2FA.Value = settings.NumberMinutes2FA;
            checkEditNeed2FA.Checked = settings.Need2FA;
            spinEditLimitDepartmentVacations.Value = settings.LimitDepartmentVacations;
            checkEditSend2FABySMS.Checked = settings.Send2FABySMS;
            spinEditValueToDiscountFromExtraHours.Value = settings.ValueToDiscountFromExtraHours;
            checkEditIgnoreCoordinates.Checked = settings.IgnoreCoordinates;
            checkEditRequiredApprovalMovementsOutsideSchedule.Checked = settings.RequiredApprovalMovementsOutsideSchedule;
            checkEditApprovalByLevelsExtraHours.Checked = settings.ApprovalByLevelsExtraHours;
            checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked = settings.RejectedMovementsOutsideScheduleCreateMovementOnSchedule;
            // This portal widget option is loaded here because its editor sits on the Others page,
            // not the portal page.
            checkEditPortalShowWidgetOccupationDevice.Checked = settings.PortalShowWidgetOccupationDevice;
            checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours.Checked = settings.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours;
            spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime.Value = settings.MinWorkTimeOnDayWithoutScheduleToRemoveTime;
            spinEditTimeToRemoveOnDayWithoutSchedule.Value = settings.TimeToRemoveOnDayWithoutSchedule;
            spinEditToleranceNightWork.Value = settings.ToleranceNightWork;
            checkEditMachinesSelectedInSectorsMovements.Checked = settings.MachinesSelectedInSectorsMovements;
            checkEditroundExtraHoursUp.Checked = settings.RoundExtraHoursUp;
            checkEditholidayAsNormalDayIfEmployeeHasSchedule.Checked = settings.HolidayAsNormalDayIfEmployeeHasSchedule;
            checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors.Checked = settings.OnlyShowToRolesOnlyIsDataDaysWithErrors;
            checkEditPortalShowWidgetExceptions.Checked = settings.PortalShowWidgetExceptions;
            checkEditNeedTaskManagementSectorsMovementsApproval.Checked = settings.NeedTaskManagementSectorsMovementsApproval;
            checkEditneedMobileTaskManagementMovementsApproval.Checked = settings.NeedMobileTaskManagementMovementsApproval;
            spinEditautomaticallyApproveTaskManagementMovementsAfterXDays.Value = settings.AutomaticallyApproveTaskManagementMovementsAfterXDays;
            checkEditTimeBeforeOrAfterScheduleAsDayOff.Checked = settings.TimeBeforeOrAfterScheduleAsDayOff;
            checkEditrequiredObservationOnMobile.Checked = settings.RequiredObservationOnMobile;
            checkEditallowCanteenMode.Checked = settings.AllowCanteenMode;
            checkEditaddAbsenceIfNoBreakMovements.Checked = settings.AddAbsenceIfNoBreakMovements;
            spinEditminimumTimeCheckAutomaticMovements.Value = settings.MinimumTimeCheckAutomaticMovements;
            spinEditminimumDistanceCheckAutomaticMovements.Value = settings.MinimumDistanceCheckAutomaticMovements;
            checkEditautomaticMovementsInBackGround.Checked = settings.AutomaticMovementsInBackGround;
            checkEditautomaticMovements.Checked = settings.AutomaticMovements;
            spinEditminimumWokTimeToCountMeal.Value = settings.MinimumWokTimeToCountMeal;
            spinEditminimumWokTimeOnDayOffToCountMeal.Value = settings.MinimumWokTimeOnDayOffToCountMeal;
            checkEditaddAbsenceIfBreakLongerThanDuration.Checked = settings.AddAbsenceIfBreakLongerThanDuration;
            memoEditcustomReportHeaderText.EditValue = settings.CustomReportHeaderText;
            checkEditautomaticTaskMovements.Checked = settings.AutomaticTaskMovements;
            checkEditmovementsInToleranceCountToWork.Checked = settings.MovementsInToleranceCountToWork;
            checkEditshowExpectedHoursInAllReportDays.Checked = settings.ShowExpectedHoursInAllReportDays;
            checkEditmovementsInBreakToleranceCountToWork.Checked = settings.MovementsInBreakToleranceCountToWork;
            checkEditallowSelectAllEmployeesInMobileMultipleMovements.Checked = settings.AllowSelectAllEmployeesInMobileMultipleMovements;
            checkEditaddAbsencesAndExtraHoursInExemptSchedules.Checked = settings.AddAbsencesAndExtraHoursInExemptSchedules;
            spinEditnumberOfMonthsToKeepInEticadataTasksIntegration.Value = settings.NumberOfMonthsToKeepInEticadataTasksIntegration;
            spinEditignoreAllMovimentsBetweenSeconds.Value = settings.IgnoreAllMovimentsBetweenSeconds;
            checkEditshowDetailedInformationInOutMobileMovements.Checked = settings.ShowDetailedInformationInOutMobileMovements;
            checkEdituseScheduleTimeIfMovementsInTolerancePeriod.Checked = settings.UseScheduleTimeIfMovementsInTolerancePeriod;
            checkEditremoveToleranceTimeFromExtraHours.Checked = settings.RemoveToleranceTimeFromExtraHours;
            checkEditroundTaskWorkUp.Checked = settings.RoundTaskWorkUp;
            checkEditroundTaskWork.Checked = settings.RoundTaskWork;
            checkEditroundEffectiveWorkUp.Checked = settings.RoundEffectiveWorkUp;
            checkEditroundEffectiveWork.Checked = settings.RoundEffectiveWork;
            spinEditroundTaskWorkTime.Value = settings.RoundTaskWorkTime;
            spinEditroundEffectiveWorkTime.Value = settings.RoundEffectiveWorkTime;
            // The DateTime goes into the editor whole. saveSettings reads it back with
            // Convert.ToDateTime.
            dateEditdateOfNextProofOfLife.EditValue = settings.DateOfNextProofOfLife;
            checkEditshowActiveDirectoryLoginPage.Checked = settings.ShowActiveDirectoryLoginPage;
            checkEditshowRhNumberInsteadNumberOnReports.Checked = settings.ShowRhNumberInsteadNumberOnReports;
            checkEditallowToSendWarningsToAll.Checked = settings.AllowToSendWarningsToAll;
            checkEdittoleranceTimeDoesNotCountToEffectiveHours.Checked = settings.ToleranceTimeDoesNotCountToEffectiveHours;
            textEditDefaultDomainName.EditValue = settings.DefaultDomainName;
            checkEditonlyAppearWarningsCreatedAndSentToEmployee.Checked = settings.OnlyAppearWarningsCreatedAndSentToEmployee;
            checkEditemployeesOnlyEditWarningsCreatedByThem.Checked = settings.EmployeesOnlyEditWarningsCreatedByThem;
            checkEditportalShowWidgetOccupationZones.Checked = settings.PortalShowWidgetOccupationZones;
            checkEditshowBirthdayInformation.Checked = settings.ShowBirthdayInformation;
            checkEditshowEmployeesDepartmentInAllReports.Checked = settings.ShowEmployeesDepartmentInAllReports;
            checkEditallowMultipleTasksSimultaneously.Checked = settings.AllowMultipleTasksSimultaneously;
            checkEditrequiredMaterialRequestOptions.Checked = settings.RequiredMaterialRequestOptions;
            checkEditdefaultShowPopupsVacations.Checked = settings.DefaultShowPopupsVacations;
            spinEditnumberDaysToJustifyAbsences.Value = settings.NumberDaysToJustifyAbsences;
            checkEditaddFullDayAbsenceOnMaxLate.Checked = settings.AddFullDayAbsenceOnMaxLate;
            spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit.Value = settings.FirstDayOfProcessingExtraHoursUntilAndAfterLimit;
            // From here, the editors of the extra-hours page.
            checkEditExtraHoursDiscountTolerancePeriod.Checked = settings.ExtraHoursDiscountTolerancePeriod;
            checkEditScheduleEntryAndExitHourFixed.Checked = settings.ScheduleEntryAndExitHourFixed;
            checkEditWorkHoursOnlyInScheduleTime.Checked = settings.WorkHoursOnlyInScheduleTime;
            checkEditDiscountOneHourDinnerAfter20h.Checked = settings.DiscountOneHourDinnerAfter20h;
            // Shown as text and parsed back with SharedUtils.GetInt in saveSettings.
            textEditMinTimeForExtraHours.EditValue = settings.MinTimeForExtraHours.ToString();
            checkEditRoundParamExtraHours.Checked = settings.RoundParamExtraHours;
            // RoundExtraHours goes to the editor named ExtraTime3030.
            checkEditExtraTime3030.Checked = settings.RoundExtraHours;
            checkEditHiddeExtraHours.Checked = settings.HiddeExtraHoursOnDayWithSchedule;
            checkEditIgnoreExtraHours.Checked = settings.IgnoreExtraHours;
            checkEditGenerateExceptionsOnExtraHours.Checked = settings.GenerateExceptionsOnExtraHours;
            // The end time goes to the editor named with "End"; the next line loads the start.
            timeEditInitExtraHourNightShiftEnd.EditValue = settings.ExtraHourNightShiftEnd;
            timeEditInitExtraHourNightShift.EditValue = settings.ExtraHourNightShift;
            spinEditMaxExtraHoursYear.Value = settings.MaxExtraHoursYear;
            spinEditMaxExtraHoursMonth.Value = settings.MaxExtraHoursMonth;
            spinEditMaxExtraHoursWeek.Value = settings.MaxExtraHoursWeek;
            spinEditMaxExtraHoursNotWorkDays.Value = settings.MaxExtraHoursNotWorkDays;
            spinEditMaxExtraHoursWorkDays.Value = settings.MaxExtraHoursWorkDays;
            spinEditMinExtraHoursWorkDays.Value = settings.MinExtraHoursWorkDays;
            checkEditExtraHoursOnHolidayGoesNormal.Checked = settings.ExtraHoursOnHolidaysGoesNormal;
            checkEditExtraHoursOnSaturdayGoesNormal.Checked = settings.ExtraHoursOnSaturdayGoesNormal;
            checkEditExtraHoursOnSundayGoesNormal.Checked = settings.ExtraHoursOnSundayGoesNormal;
            checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule.Checked = settings.TypologyExtraHoursOnlyOnDaysWithoutSchedule;
            checkEditExtraHoursSundayFullTime.Checked = settings.ExtraHoursSundayFullTime;
            timeEditDoNotCountExtraHoursBefore.EditValue = settings.DoNotCountExtraHoursBefore;
            // From here, the editors of the absences page.
            checkEditAddMonthlyAbsence.Checked = settings.AddMonthlyAbsence;
            checkEditAbsenceInNotApprove.Checked = settings.AbsenceInNotApprove;
            // MaxLateMonth is shown in spinEditMaxLate.
            spinEditMaxLate.Value = settings.MaxLateMonth;
            checkEditBreakCountToLateTime.Checked = settings.BreakCountToLateTime;
            checkEditToleranceCountToLateEntry.Checked = settings.ToleranceCountToLateEntry;
            checkEditAlwaysDiscountLateTime.Checked = settings.AlwaysDiscountLateTime;
            checkEditFaultInCaseOfMissingFixedSchedule.Checked = settings.FaultInCaseOfMissingFixedSchedule;
            checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks.Checked = settings.FaultInCaseOfLateEntryOrEarlyExitBreaks;
            checkEditFaultInCaseOfLateEntryOrEarlyExit.Checked = settings.FaultInCaseOfLateEntryOrEarlyExit;
            spinEditMaxAbsencesWorkDays.Value = settings.MaxAbsencesWorkDays;
            checkEditAbsenceInNotFullWork.Checked = settings.AbsenceInNotFullWork;
            checkEditDiscountAbsencesFromExpectedHours.Checked = settings.DiscountAbsencesFromExpectedHours;
        }

        /// <summary>
        /// The database the program synchronises with, and the one it backs up.
        /// </summary>
        private void loadDatabaseSettings()
        {
            // The synchronised-database fields come from appParameters. Both saveSettings and
            // simpleButtonConfigureDatabase_Click write them back.
            textEditServerDatabase.EditValue = Parametro.appParameters.SyncDatabaseServerDatabase;
            textEditServerPassword.EditValue = Parametro.appParameters.SyncDatabaseServerPassword;
            textEditServerName.EditValue = Parametro.appParameters.SyncDatabaseServerName;
            textEditServerLogin.EditValue = Parametro.appParameters.SyncDatabaseServerLogin;
            textEditAppInstanceName.EditValue = Parametro.appParameters.AppInstanceName;
            // getDatabaseName returns an empty string when the connection string cannot be parsed.
            textEditBDname.EditValue = getDatabaseName(Parametro.appLogic.Logic.DbMethods.ConnectionString);
            // On the first load textEditPathBackup is empty, so getBackupFolder returns the Backup
            // folder under the application base directory. On later loads it keeps the current
            // text, since getBackupFolder reads this same editor.
            textEditPathBackup.EditValue = getBackupFolder();
            // Same rule as checkEditMicrosoftAccess_CheckedChanged. It runs here as well because
            // setting Checked to the value it already has raises no CheckedChanged event.
            layoutControlGroupBackupSqlite.Visibility = checkEditMicrosoftAccess.Checked ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Fills the portal page from settings. The tolerance for assigning tasks and a few
        /// non-portal options sit on this page too. The portal-named options whose editors are on
        /// the Others page load in loadParameterSettings instead.
        /// </summary>
        private void loadPortalSettings()
        {
            // Text of the portal pattern, saved unchanged to PortalPasswordRegex.
            textEditPortalPasswordRegex.EditValue = settings.PortalPasswordRegex;
            checkEditPortalShowWidgetContingents.Checked = settings.PortalShowWidgetContingents;
            checkEditPortalShowWidgetOccupation.Checked = settings.PortalShowWidgetOccupation;
            checkEditPortalShowWidgetMoviments.Checked = settings.PortalShowWidgetMoviments;
            checkEditPortalShowWidgetNews.Checked = settings.PortalShowWidgetNews;
            checkEditPortalShowWidgetAlerts.Checked = settings.PortalShowWidgetAlerts;
            checkEditPortalShowInfoHumanResources.Checked = settings.PortalShowInfoHumanResources;
            // Per-field auto-approve flags. Each one maps to the setting with the same name minus
            // the checkEdit prefix.
            checkEditPortalEmergencyPhone2AutomaticApprove.Checked = settings.PortalEmergencyPhone2AutomaticApprove;
            checkEditPortalEmergencyName2AutomaticApprove.Checked = settings.PortalEmergencyName2AutomaticApprove;
            checkEditPortalEmergencyPhone1AutomaticApprove.Checked = settings.PortalEmergencyPhone1AutomaticApprove;
            checkEditPortalEmergencyName1AutomaticApprove.Checked = settings.PortalEmergencyName1AutomaticApprove;
            checkEditPortalPersonalEmailAutomaticApprove.Checked = settings.PortalPersonalEmailAutomaticApprove;
            checkEditPortalPersonalMobilePhoneAutomaticApprove.Checked = settings.PortalPersonalMobilePhoneAutomaticApprove;
            checkEditPortalPersonalHousePhoneAutomaticApprove.Checked = settings.PortalPersonalHousePhoneAutomaticApprove;
            checkEditPortalCityAutomaticApprove.Checked = settings.PortalCityAutomaticApprove;
            checkEditPortalPostalCodeAutomaticApprove.Checked = settings.PortalPostalCodeAutomaticApprove;
            checkEditPortalAddressAutomaticApprove.Checked = settings.PortalAddressAutomaticApprove;
            checkEditPortalNibAutomaticApprove.Checked = settings.PortalNibAutomaticApprove;
            checkEditPortalAcademicDegreeAutomaticApprove.Checked = settings.PortalAcademicDegreeAutomaticApprove;
            checkEditPortalNationalityAutomaticApprove.Checked = settings.PortalNationalityAutomaticApprove;
            checkEditPortalNumberOfChildsAutomaticApprove.Checked = settings.PortalNumberOfChildsAutomaticApprove;
            checkEditPortalDependenceNumberAutomaticApprove.Checked = settings.PortalDependenceNumberAutomaticApprove;
            checkEditPortalPassportNumberAutomaticApprove.Checked = settings.PortalPassportNumberAutomaticApprove;
            checkEditPortalSocialSecurityAutomaticApprove.Checked = settings.PortalSocialSecurityAutomaticApprove;
            checkEditPortalFiscalNumberAutomaticApprove.Checked = settings.PortalFiscalNumberAutomaticApprove;
            checkEditPortalIdentityTicketCityAutomaticApprove.Checked = settings.PortalIdentityTicketCityAutomaticApprove;
            checkEditPortalIdentityTicketDateAutomaticApprove.Checked = settings.PortalIdentityTicketDateAutomaticApprove;
            checkEditPortalIdentityTicketAutomaticApprove.Checked = settings.PortalIdentityTicketAutomaticApprove;
            checkEditPortalMaritalStatusAutomaticApprove.Checked = settings.PortalMaritalStatusAutomaticApprove;
            checkEditPortalGenderAutomaticApprove.Checked = settings.PortalGenderAutomaticApprove;
            checkEditPortalDateBirthAutomaticApprove.Checked = settings.PortalDateBirthAutomaticApprove;
            checkEditPortalOnlyViewPersonalData.Checked = settings.PortalOnlyViewPersonalData;
            checkEditPortalShow3NamesBirthday.Checked = settings.PortalShow3NamesBirthday;
            checkEditPortalShowBirthdays.Checked = settings.PortalShowBirthdays;
            checkEditPortalUnmarkVacations.Checked = settings.PortalUnmarkVacations;
            checkEditPortalHalfDayVacations.Checked = settings.PortalHalfDayVacations;
            checkEditPortalHideExtraHours.Checked = settings.PortalHideExtraHours;
            checkEditPortalUseDemo.Checked = settings.PortalUseDemo;
            // These two options sit on the portal page although they are not portal-named.
            checkEditTimeMovementsClassifiedWithWorkCode.Checked = settings.TimeMovementsClassifiedWithWorkCode;
            checkEditAutomaticStartAssiduity.Checked = settings.AutomaticStartAssiduity;
            checkEditPortalShowWidgetComms.Checked = settings.PortalShowWidgetComms;
            checkEditPortalShowWidgetAudit.Checked = settings.PortalShowWidgetAudit;
            checkEditPortalShowWidgetMail.Checked = settings.PortalShowWidgetMail;
            checkEditPortalShowWidgetDevices.Checked = settings.PortalShowWidgetDevices;
            // Saved back through Convert.ToInt32.
            spinEditToleranceForAssigningTasksToEmployees.Value = settings.ToleranceForAssigningTasksToEmployees;
            checkEditTasksAreExportedAsEmployees.Checked = settings.TasksAreExportedAsEmployees;
        }

        /// <summary>
        /// Fills the approvals page. Both loadSettings and simpleButtonResetAllOptions_Click call
        /// it.
        /// </summary>
        private void loadApprovalSettings()
        {
            checkEditApprovalByLevels.Checked = settings.ApprovalByLevels;
            checkEditApprovalByLevelsMoviments.Checked = settings.ApprovalByLevelsMoviments;
            checkEditApprovalMovimentsRequired.Checked = settings.ApprovalMovimentsRequired;
            checkEditApprovalByLevelsAbsences.Checked = settings.ApprovalByLevelsAbsences;
            checkEditApprovalAbsencesRequired.Checked = settings.ApprovalAbsencesRequired;
            checkEditApprovalByLevelsVacations.Checked = settings.ApprovalByLevelsVacations;
            checkEditApprovalVacationsRequired.Checked = settings.ApprovalVacationsRequired;
            // Each spin editor is loaded next to the check editor it pairs with.
            spinEditNumberOfApprovals.Value = settings.NumberOfApprovals;
            checkEditRequiredNumberOfApprovals.Checked = settings.RequiredNumberOfApprovals;
            spinEditNumberDaysRaiseApprovalLevel.Value = settings.NumberDaysRaiseApprovalLevel;
            checkEditApprovalLevelUp.Checked = settings.ApprovalLevelUp;
            checkEditApprovalOlderVacationsRequired.Checked = settings.ApprovalOlderVacationsRequired;
            checkEditAutomaticApproveSystemFaults.Checked = settings.AutomaticApproveSystemFaults;
            checkEditNeedApprovedBySuperior.Checked = settings.NeedApprovedBySuperior;
            checkEditApprovalDeleteEmployeesRequired.Checked = settings.ApprovalDeleteEmployeesRequired;
            checkEditApprovalEditEmployeesRequired.Checked = settings.ApprovalEditEmployeesRequired;
            checkEditApprovalNewEmployeesRequired.Checked = settings.ApprovalNewEmployeesRequired;
            checkEditApprovalExtraHoursRequired.Checked = settings.ApprovalExtraHoursRequired;
            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged. The handler uses neither argument, so null is fine.
            checkEditApprovalByLevels_CheckedChanged(null, null);
        }

        /// <summary>
        /// Fills the e-mail page, which also carries the approval colours and several general
        /// options, then applies the enable rules.
        /// </summary>
        private void loadEmailSettings()
        {
            checkEditSMTPRelay.Checked = settings.SmtpRelay;
            spinEditSmtpPort.Value = settings.SmtpPort;
            textEditSmtpServer.EditValue = settings.SmtpServer;
            textEditSmtpName.EditValue = settings.SmtpName;
            textEditSmtpEmail.EditValue = settings.SmtpEmail;
            spinEditSmtpTimeout.Value = settings.SmtpTimeout;
            // Shown in an editor masked with '*' and saved from its Text.
            textEditSmtpPassword.EditValue = settings.SmtpPassword;
            textEditSmtpLogin.EditValue = settings.SmtpLogin;
            checkEditSmtpUseCredentials.Checked = settings.SmtpUseCredentials;
            checkEditSmtpSsl.Checked = settings.SmtpSsl;
            checkEditSendEmailsInHtml.Checked = settings.SendEmailsInHtml;
            // The approval colours go through getColor, like the other colours.
            colorEditApprovalsTextColor.Color = getColor(settings.ApprovalsTextColor);
            colorEditApprovalsBackColor.Color = getColor(settings.ApprovalsBackColor);
            // General options placed on the e-mail page; saveSettings writes them in its e-mail
            // block.
            checkEditAllowTaskMode.Checked = settings.AllowTaskMode;
            checkEditUseLocalTime.Checked = settings.UseLocalTime;
            checkEditAllowMultiSelect.Checked = settings.AllowMultiSelect;
            checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts.Checked = settings.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts;
            // Enables the login and password editors only while credentials are used. It runs
            // explicitly for the same reason as the approvals call.
            updateSmtpOptions();
            // Enables the two-factor minutes and channels only while two-factor login is checked.
            updateTwoFactorOptions();
        }

        /// <summary>
        /// Stores the host form. simpleButtonClose_Click uses it to remove this control; without
        /// this call, Close does nothing.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Reads the settings again (what is shown but not saved is lost).
        /// </summary>
        public override void Refresh()
        {
            // loadSettings overwrites the shown values and drops a picked but unsaved logo.
            // base.Refresh then repaints the control.
            loadSettings();
            base.Refresh();
        }

        /// <summary>
        /// Saves the parameters that changed (Parameters.SaveParameters), the program's settings
        /// (AppSettings.txt) and the company logo; then the program loads the parameters again.
        /// The company name is required (the reports and the portal show it).
        /// </summary>
        private void saveSettings()
        {
            // Works on a deep copy, so the DTO in use is untouched until SaveParameters receives
            // the live DTO first and the edited copy second. Any property not set below keeps its
            // copied value.
            ParametersDto newParams = SharedUtils.DeepCopy<ParametersDto>(Parametro.appLogic.Logic.Parameters.ParametersDto);
            // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to the
            // even one: 2.5 becomes 2 and 3.5 becomes 4.
            newParams.AuthenticationTryPermited = Convert.ToInt32(spinEditNumLoginTries.Value);
            // Text is read rather than EditValue, so an editor holding null saves as an empty
            // string.
            newParams.CompanyName = textEditCompanyName.Text;
            newParams.CompanyAddress = textEditCompanyAddress.Text;
            newParams.CompanyNIF = textEditCompanyNIF.Text;
            newParams.CompanyFax = textEditCompanyFax.Text;
            newParams.CompanyPhone = textEditCompanyPhone.Text;
            newParams.CompanyCity = textEditCompanyCity.Text;
            newParams.CompanyZipCode = textEditCompanyZipCode.Text;
            newParams.CompanyEmail = textEditCompanyEmail.Text;
            newParams.CompanyCountry = textEditCompanyCountry.Text;
            newParams.TimeBetweenMovs = Convert.ToInt32(spinEditTimeBetweenMovs.Value);
            newParams.TimeToCheckOnStart = Convert.ToInt32(spinEditTimeToCheckOnStart.Value);
            // Convert.ToInt32(null) returns 0, so an empty combo saves 0.
            newParams.VerifyDataBaseConnection = Convert.ToInt32(comboBoxEditPeriodTimeDBConn.EditValue);
            newParams.PlaySounds = checkEditplaySounds.Checked;
            newParams.WebAccess = checkEditWebAccess.Checked;
            newParams.AutoLoadUSBfingers = checkEditAutoLoadUSBfingers.Checked;
            newParams.GprsModule = checkEditGprsModule.Checked;
            newParams.SundayFaultsFD = checkEditSundayFaultsFD.Checked;
            newParams.AutomaticOutOnDayEnd = checkEditAutomaticOutOnDayEnd.Checked;
            newParams.AutomaticAnalyseMovs = checkEditAutoAnaliseMovs.Checked;
            newParams.RemoveLunchHour = checkEdit1RemoveLunchHour.Checked;
            newParams.RemoveLunchHourIsent = checkEdit1RemoveLunchHourIsent.Checked;
            newParams.CheckMovsOnInit = checkEditCheckMovsOnInit.Checked;
            // Convert.ToDateTime(null) returns DateTime.MinValue, so a cleared time editor saves
            // that value.
            newParams.TimeCheckMovs = Convert.ToDateTime(timeEditTimeCheckMovs.EditValue);
            newParams.HourPackageMaxMonthPass = Convert.ToInt32(spinEditHourPackageMaxMonthPass.Value);
            newParams.HourPackageMaxMonthMinutes = Convert.ToInt32(spinEditHourPackageMaxMonthMinutes.Value);
            newParams.HourPackageMaxDayMinutes = Convert.ToInt32(spinEditHourPackageMaxDayMinutes.Value);
            // Convert.ToString(null) returns an empty string, so an empty combo saves "".
            newParams.BalanceType = Convert.ToString(comboBoxEditBalanceType.EditValue);
            newParams.AutomaticRecalcData = checkEditAutomaticRecalc.Checked;
            newParams.HourToChangeDay = Convert.ToDateTime(timeEditHourToChangeDay.EditValue);
            newParams.ManageIRS = Convert.ToString(comboBoxEditIRS.EditValue);
            newParams.ShowAddMovimentsPage = checkEditShowAddMovimentsPage.Checked;
            // The text editor is parsed with SharedUtils.GetInt, with 0 as the second argument.
            newParams.TaskManagementIndexValue = SharedUtils.GetInt(textEditIndexValue.Text, 0);
            newParams.TaskManagementIndexType = Convert.ToInt32(lookUpEditIndexType.EditValue);
            newParams.TimeBetweenAccessMovs = Convert.ToInt32(spinEditTimeBetweenAccessMovs.Value);
            newParams.AccessTimeMovimentWithWorkCode = checkEditAccessTimeMovimentWithWorkCode.Checked;
            newParams.TimeIgnoreTaskMovs = Convert.ToInt32(spinEditTimeIgnoreTaskMovs.Value);
            newParams.AutomaticCloseTask = checkEditAutomaticCloseTask.Checked;
            newParams.IgnoreMovimentsDateGreaterThanToday = checkEditIgnoreMovimentsDateGreaterThanToday.Checked;
            newParams.IgnoreSecondsOfMovements = checkEditIgnoreSecondsOfMovements.Checked;
            // From here, the values of the portal page.
            newParams.PortalPasswordRegex = textEditPortalPasswordRegex.Text;
            newParams.PortalShowWidgetContingents = checkEditPortalShowWidgetContingents.Checked;
            newParams.PortalShowWidgetOccupation = checkEditPortalShowWidgetOccupation.Checked;
            newParams.PortalShowWidgetMoviments = checkEditPortalShowWidgetMoviments.Checked;
            newParams.PortalShowWidgetNews = checkEditPortalShowWidgetNews.Checked;
            newParams.PortalShowWidgetAlerts = checkEditPortalShowWidgetAlerts.Checked;
            newParams.PortalShowInfoHumanResources = checkEditPortalShowInfoHumanResources.Checked;
            newParams.PortalEmergencyPhone2AutomaticApprove = checkEditPortalEmergencyPhone2AutomaticApprove.Checked;
            newParams.PortalEmergencyName2AutomaticApprove = checkEditPortalEmergencyName2AutomaticApprove.Checked;
            newParams.PortalEmergencyPhone1AutomaticApprove = checkEditPortalEmergencyPhone1AutomaticApprove.Checked;
            newParams.PortalEmergencyName1AutomaticApprove = checkEditPortalEmergencyName1AutomaticApprove.Checked;
            newParams.PortalPersonalEmailAutomaticApprove = checkEditPortalPersonalEmailAutomaticApprove.Checked;
            newParams.PortalPersonalMobilePhoneAutomaticApprove = checkEditPortalPersonalMobilePhoneAutomaticApprove.Checked;
            newParams.PortalPersonalHousePhoneAutomaticApprove = checkEditPortalPersonalHousePhoneAutomaticApprove.Checked;
            newParams.PortalCityAutomaticApprove = checkEditPortalCityAutomaticApprove.Checked;
            newParams.PortalPostalCodeAutomaticApprove = checkEditPortalPostalCodeAutomaticApprove.Checked;
            newParams.PortalAddressAutomaticApprove = checkEditPortalAddressAutomaticApprove.Checked;
            newParams.PortalNibAutomaticApprove = checkEditPortalNibAutomaticApprove.Checked;
            newParams.PortalAcademicDegreeAutomaticApprove = checkEditPortalAcademicDegreeAutomaticApprove.Checked;
            newParams.PortalNationalityAutomaticApprove = checkEditPortalNationalityAutomaticApprove.Checked;
            newParams.PortalNumberOfChildsAutomaticApprove = checkEditPortalNumberOfChildsAutomaticApprove.Checked;
            newParams.PortalDependenceNumberAutomaticApprove = checkEditPortalDependenceNumberAutomaticApprove.Checked;
            newParams.PortalPassportNumberAutomaticApprove = checkEditPortalPassportNumberAutomaticApprove.Checked;
            newParams.PortalSocialSecurityAutomaticApprove = checkEditPortalSocialSecurityAutomaticApprove.Checked;
            newParams.PortalFiscalNumberAutomaticApprove = checkEditPortalFiscalNumberAutomaticApprove.Checked;
            newParams.PortalIdentityTicketCityAutomaticApprove = checkEditPortalIdentityTicketCityAutomaticApprove.Checked;
            newParams.PortalIdentityTicketDateAutomaticApprove = checkEditPortalIdentityTicketDateAutomaticApprove.Checked;
            newParams.PortalIdentityTicketAutomaticApprove = checkEditPortalIdentityTicketAutomaticApprove.Checked;
            newParams.PortalMaritalStatusAutomaticApprove = checkEditPortalMaritalStatusAutomaticApprove.Checked;
            newParams.PortalGenderAutomaticApprove = checkEditPortalGenderAutomaticApprove.Checked;
            newParams.PortalDateBirthAutomaticApprove = checkEditPortalDateBirthAutomaticApprove.Checked;
            newParams.PortalOnlyViewPersonalData = checkEditPortalOnlyViewPersonalData.Checked;
            newParams.PortalShow3NamesBirthday = checkEditPortalShow3NamesBirthday.Checked;
            newParams.PortalShowBirthdays = checkEditPortalShowBirthdays.Checked;
            newParams.PortalUnmarkVacations = checkEditPortalUnmarkVacations.Checked;
            newParams.PortalHalfDayVacations = checkEditPortalHalfDayVacations.Checked;
            newParams.PortalHideExtraHours = checkEditPortalHideExtraHours.Checked;
            newParams.PortalUseDemo = checkEditPortalUseDemo.Checked;
            newParams.TimeMovementsClassifiedWithWorkCode = checkEditTimeMovementsClassifiedWithWorkCode.Checked;
            newParams.AutomaticStartAssiduity = checkEditAutomaticStartAssiduity.Checked;
            newParams.PortalShowWidgetComms = checkEditPortalShowWidgetComms.Checked;
            newParams.PortalShowWidgetAudit = checkEditPortalShowWidgetAudit.Checked;
            newParams.PortalShowWidgetMail = checkEditPortalShowWidgetMail.Checked;
            newParams.PortalShowWidgetDevices = checkEditPortalShowWidgetDevices.Checked;
            newParams.ToleranceForAssigningTasksToEmployees = Convert.ToInt32(spinEditToleranceForAssigningTasksToEmployees.Value);
            newParams.TasksAreExportedAsEmployees = checkEditTasksAreExportedAsEmployees.Checked;
            // From here, the values of the Others page.
            newParams.IpServer = textEditIpServer.Text;
            newParams.FullEffectiveHours = checkEditFullEffectiveHours.Checked;
            newParams.IgnoreHolidays = checkEditIgnoreHolidays.Checked;
            newParams.ShowAbsencesColor = checkEditShowAbsencesColor.Checked;
            newParams.DescriptionToAppearInDaysWithoutSchedule = textEditDescriptionToAppearInDaysWithoutSchedule.Text;
            newParams.AllDaysInReports = checkEditAllDaysInReports.Checked;
            newParams.ServerPort = Convert.ToInt32(spinEditServerPort.Value);
            // ToHtml gives a colour name for named colours, "#RRGGBB" for others and an empty
            // string for Color.Empty; getColor parses all three back. Alpha is not kept.
            newParams.HolidaysBackColor = ColorTranslator.ToHtml(colorEditHolidaysBackColor.Color);
            newParams.WeekendsTextColor = ColorTranslator.ToHtml(colorEditWeekendsTextColor.Color);
            newParams.WeekendsBackColor = ColorTranslator.ToHtml(colorEditWeekendsBackColor.Color);
            newParams.NumberOfDaysToChangePeriod = Convert.ToInt32(spinEditNumberOfDaysToChangePeriod.Value);
            newParams.StartDayOfPeriod = Convert.ToInt32(spinEditStartDayOfPeriod.Value);
            newParams.MovimentsDashBoardNumberDays = Convert.ToInt32(spinEditMovimentsDashBoardNumberDays.Value);
            newParams.MovimentsDashboardShowOnlyLastMov = checkEditMovimentsDashboardShowOnlyLastMov.Checked;
            newParams.UseMonitor = checkEditUseMonitor.Checked;
            newParams.SendToCloud = checkEditSendToCloud.Checked;
            newParams.LoginAD = checkEditLoginAD.Checked;
            newParams.NeedToBeInZoneForMovimentsBeAccepted = checkEditNeedToBeInZoneForMovimentsBeAccepted.Checked;
            // The lookup value (idSchedules) is stored as a string.
            newParams.DefaultSchedule = Convert.ToString(lookUpEditDefaultSchedule.EditValue);
            // The TimeZoneInfo.Id of the selected zone is stored.
            newParams.GmtTime = Convert.ToString(lookUpEditGmtTime.EditValue);
            newParams.ExceptionsTextColor = ColorTranslator.ToHtml(colorEditExceptionsTextColor.Color);
            newParams.ExceptionsBackColor = ColorTranslator.ToHtml(colorEditExceptionsBackColor.Color);
            newParams.HolidaysTextColor = ColorTranslator.ToHtml(colorEditHolidaysTextColor.Color);
            newParams.Send2FAByEmail = checkEditSend2FAByEmail.Checked;
            newParams.NumberMinutes2FA = Convert.ToInt32(spinEditNumberMinutes2FA.Value);
            newParams.Need2FA = checkEditNeed2FA.Checked;
            newParams.LimitDepartmentVacations = Convert.ToInt32(spinEditLimitDepartmentVacations.Value);
            newParams.Send2FABySMS = checkEditSend2FABySMS.Checked;
            newParams.ValueToDiscountFromExtraHours = Convert.ToInt32(spinEditValueToDiscountFromExtraHours.Value);
            newParams.IgnoreCoordinates = checkEditIgnoreCoordinates.Checked;
            newParams.RequiredApprovalMovementsOutsideSchedule = checkEditRequiredApprovalMovementsOutsideSchedule.Checked;
            newParams.ApprovalByLevelsExtraHours = checkEditApprovalByLevelsExtraHours.Checked;
            newParams.RejectedMovementsOutsideScheduleCreateMovementOnSchedule = checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked;
            newParams.PortalShowWidgetOccupationDevice = checkEditPortalShowWidgetOccupationDevice.Checked;
            newParams.AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours = checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours.Checked;
            newParams.MinWorkTimeOnDayWithoutScheduleToRemoveTime = Convert.ToInt32(spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime.Value);
            newParams.TimeToRemoveOnDayWithoutSchedule = Convert.ToInt32(spinEditTimeToRemoveOnDayWithoutSchedule.Value);
            newParams.ToleranceNightWork = Convert.ToInt32(spinEditToleranceNightWork.Value);
            newParams.MachinesSelectedInSectorsMovements = checkEditMachinesSelectedInSectorsMovements.Checked;
            newParams.RoundExtraHoursUp = checkEditroundExtraHoursUp.Checked;
            newParams.HolidayAsNormalDayIfEmployeeHasSchedule = checkEditholidayAsNormalDayIfEmployeeHasSchedule.Checked;
            newParams.OnlyShowToRolesOnlyIsDataDaysWithErrors = checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors.Checked;
            newParams.PortalShowWidgetExceptions = checkEditPortalShowWidgetExceptions.Checked;
            newParams.NeedTaskManagementSectorsMovementsApproval = checkEditNeedTaskManagementSectorsMovementsApproval.Checked;
            newParams.NeedMobileTaskManagementMovementsApproval = checkEditneedMobileTaskManagementMovementsApproval.Checked;
            newParams.AutomaticallyApproveTaskManagementMovementsAfterXDays = Convert.ToInt32(spinEditautomaticallyApproveTaskManagementMovementsAfterXDays.Value);
            newParams.TimeBeforeOrAfterScheduleAsDayOff = checkEditTimeBeforeOrAfterScheduleAsDayOff.Checked;
            newParams.RequiredObservationOnMobile = checkEditrequiredObservationOnMobile.Checked;
            newParams.AllowCanteenMode = checkEditallowCanteenMode.Checked;
            newParams.AddAbsenceIfNoBreakMovements = checkEditaddAbsenceIfNoBreakMovements.Checked;
            newParams.MinimumTimeCheckAutomaticMovements = Convert.ToInt32(spinEditminimumTimeCheckAutomaticMovements.Value);
            newParams.MinimumDistanceCheckAutomaticMovements = Convert.ToInt32(spinEditminimumDistanceCheckAutomaticMovements.Value);
            newParams.AutomaticMovementsInBackGround = checkEditautomaticMovementsInBackGround.Checked;
            newParams.AutomaticMovements = checkEditautomaticMovements.Checked;
            newParams.MinimumWokTimeToCountMeal = Convert.ToInt32(spinEditminimumWokTimeToCountMeal.Value);
            newParams.MinimumWokTimeOnDayOffToCountMeal = Convert.ToInt32(spinEditminimumWokTimeOnDayOffToCountMeal.Value);
            newParams.AddAbsenceIfBreakLongerThanDuration = checkEditaddAbsenceIfBreakLongerThanDuration.Checked;
            newParams.CustomReportHeaderText = memoEditcustomReportHeaderText.Text;
            newParams.AutomaticTaskMovements = checkEditautomaticTaskMovements.Checked;
            newParams.MovementsInToleranceCountToWork = checkEditmovementsInToleranceCountToWork.Checked;
            newParams.ShowExpectedHoursInAllReportDays = checkEditshowExpectedHoursInAllReportDays.Checked;
            newParams.MovementsInBreakToleranceCountToWork = checkEditmovementsInBreakToleranceCountToWork.Checked;
            newParams.AllowSelectAllEmployeesInMobileMultipleMovements = checkEditallowSelectAllEmployeesInMobileMultipleMovements.Checked;
            newParams.AddAbsencesAndExtraHoursInExemptSchedules = checkEditaddAbsencesAndExtraHoursInExemptSchedules.Checked;
            newParams.NumberOfMonthsToKeepInEticadataTasksIntegration = Convert.ToInt32(spinEditnumberOfMonthsToKeepInEticadataTasksIntegration.Value);
            newParams.IgnoreAllMovimentsBetweenSeconds = Convert.ToInt32(spinEditignoreAllMovimentsBetweenSeconds.Value);
            newParams.ShowDetailedInformationInOutMobileMovements = checkEditshowDetailedInformationInOutMobileMovements.Checked;
            newParams.UseScheduleTimeIfMovementsInTolerancePeriod = checkEdituseScheduleTimeIfMovementsInTolerancePeriod.Checked;
            newParams.RemoveToleranceTimeFromExtraHours = checkEditremoveToleranceTimeFromExtraHours.Checked;
            newParams.RoundTaskWorkUp = checkEditroundTaskWorkUp.Checked;
            newParams.RoundTaskWork = checkEditroundTaskWork.Checked;
            newParams.RoundEffectiveWorkUp = checkEditroundEffectiveWorkUp.Checked;
            newParams.RoundEffectiveWork = checkEditroundEffectiveWork.Checked;
            newParams.RoundTaskWorkTime = Convert.ToInt32(spinEditroundTaskWorkTime.Value);
            newParams.RoundEffectiveWorkTime = Convert.ToInt32(spinEditroundEffectiveWorkTime.Value);
            // Convert.ToDateTime turns an empty date editor into DateTime.MinValue.
            newParams.DateOfNextProofOfLife = Convert.ToDateTime(dateEditdateOfNextProofOfLife.EditValue);
            newParams.ShowActiveDirectoryLoginPage = checkEditshowActiveDirectoryLoginPage.Checked;
            newParams.ShowRhNumberInsteadNumberOnReports = checkEditshowRhNumberInsteadNumberOnReports.Checked;
            newParams.AllowToSendWarningsToAll = checkEditallowToSendWarningsToAll.Checked;
            newParams.ToleranceTimeDoesNotCountToEffectiveHours = checkEdittoleranceTimeDoesNotCountToEffectiveHours.Checked;
            newParams.DefaultDomainName = textEditDefaultDomainName.Text;
            newParams.OnlyAppearWarningsCreatedAndSentToEmployee = checkEditonlyAppearWarningsCreatedAndSentToEmployee.Checked;
            newParams.EmployeesOnlyEditWarningsCreatedByThem = checkEditemployeesOnlyEditWarningsCreatedByThem.Checked;
            newParams.PortalShowWidgetOccupationZones = checkEditportalShowWidgetOccupationZones.Checked;
            newParams.ShowBirthdayInformation = checkEditshowBirthdayInformation.Checked;
            newParams.ShowEmployeesDepartmentInAllReports = checkEditshowEmployeesDepartmentInAllReports.Checked;
            newParams.AllowMultipleTasksSimultaneously = checkEditallowMultipleTasksSimultaneously.Checked;
            newParams.RequiredMaterialRequestOptions = checkEditrequiredMaterialRequestOptions.Checked;
            newParams.DefaultShowPopupsVacations = checkEditdefaultShowPopupsVacations.Checked;
            newParams.NumberDaysToJustifyAbsences = Convert.ToInt32(spinEditnumberDaysToJustifyAbsences.Value);
            newParams.AddFullDayAbsenceOnMaxLate = checkEditaddFullDayAbsenceOnMaxLate.Checked;
            newParams.FirstDayOfProcessingExtraHoursUntilAndAfterLimit = Convert.ToInt32(spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit.Value);
            // From here, the values of the extra-hours page.
            newParams.ExtraHoursDiscountTolerancePeriod = checkEditExtraHoursDiscountTolerancePeriod.Checked;
            newParams.ScheduleEntryAndExitHourFixed = checkEditScheduleEntryAndExitHourFixed.Checked;
            newParams.WorkHoursOnlyInScheduleTime = checkEditWorkHoursOnlyInScheduleTime.Checked;
            newParams.DiscountOneHourDinnerAfter20h = checkEditDiscountOneHourDinnerAfter20h.Checked;
            // Parsed from text with SharedUtils.GetInt, with 0 as the second argument.
            newParams.MinTimeForExtraHours = SharedUtils.GetInt(textEditMinTimeForExtraHours.Text, 0);
            newParams.RoundParamExtraHours = checkEditRoundParamExtraHours.Checked;
            // The ExtraTime3030 editor feeds RoundExtraHours.
            newParams.RoundExtraHours = checkEditExtraTime3030.Checked;
            newParams.HiddeExtraHoursOnDayWithSchedule = checkEditHiddeExtraHours.Checked;
            newParams.IgnoreExtraHours = checkEditIgnoreExtraHours.Checked;
            newParams.GenerateExceptionsOnExtraHours = checkEditGenerateExceptionsOnExtraHours.Checked;
            newParams.ExtraHourNightShiftEnd = Convert.ToDateTime(timeEditInitExtraHourNightShiftEnd.EditValue);
            newParams.ExtraHourNightShift = Convert.ToDateTime(timeEditInitExtraHourNightShift.EditValue);
            newParams.MaxExtraHoursYear = Convert.ToInt32(spinEditMaxExtraHoursYear.Value);
            newParams.MaxExtraHoursMonth = Convert.ToInt32(spinEditMaxExtraHoursMonth.Value);
            newParams.MaxExtraHoursWeek = Convert.ToInt32(spinEditMaxExtraHoursWeek.Value);
            newParams.MaxExtraHoursNotWorkDays = Convert.ToInt32(spinEditMaxExtraHoursNotWorkDays.Value);
            newParams.MaxExtraHoursWorkDays = Convert.ToInt32(spinEditMaxExtraHoursWorkDays.Value);
            newParams.MinExtraHoursWorkDays = Convert.ToInt32(spinEditMinExtraHoursWorkDays.Value);
            newParams.ExtraHoursOnHolidaysGoesNormal = checkEditExtraHoursOnHolidayGoesNormal.Checked;
            newParams.ExtraHoursOnSaturdayGoesNormal = checkEditExtraHoursOnSaturdayGoesNormal.Checked;
            newParams.ExtraHoursOnSundayGoesNormal = checkEditExtraHoursOnSundayGoesNormal.Checked;
            newParams.TypologyExtraHoursOnlyOnDaysWithoutSchedule = checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule.Checked;
            newParams.ExtraHoursSundayFullTime = checkEditExtraHoursSundayFullTime.Checked;
            newParams.DoNotCountExtraHoursBefore = Convert.ToDateTime(timeEditDoNotCountExtraHoursBefore.EditValue);
            // From here, the values of the absences page.
            newParams.AddMonthlyAbsence = checkEditAddMonthlyAbsence.Checked;
            newParams.AbsenceInNotApprove = checkEditAbsenceInNotApprove.Checked;
            newParams.MaxLateMonth = Convert.ToInt32(spinEditMaxLate.Value);
            newParams.BreakCountToLateTime = checkEditBreakCountToLateTime.Checked;
            newParams.ToleranceCountToLateEntry = checkEditToleranceCountToLateEntry.Checked;
            newParams.AlwaysDiscountLateTime = checkEditAlwaysDiscountLateTime.Checked;
            newParams.FaultInCaseOfMissingFixedSchedule = checkEditFaultInCaseOfMissingFixedSchedule.Checked;
            newParams.FaultInCaseOfLateEntryOrEarlyExitBreaks = checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks.Checked;
            newParams.FaultInCaseOfLateEntryOrEarlyExit = checkEditFaultInCaseOfLateEntryOrEarlyExit.Checked;
            newParams.MaxAbsencesWorkDays = Convert.ToInt32(spinEditMaxAbsencesWorkDays.Value);
            newParams.AbsenceInNotFullWork = checkEditAbsenceInNotFullWork.Checked;
            newParams.DiscountAbsencesFromExpectedHours = checkEditDiscountAbsencesFromExpectedHours.Checked;
            // From here, the approval values. A disabled by-level box still saves its Checked
            // state.
            newParams.ApprovalByLevels = checkEditApprovalByLevels.Checked;
            newParams.ApprovalByLevelsMoviments = checkEditApprovalByLevelsMoviments.Checked;
            newParams.ApprovalMovimentsRequired = checkEditApprovalMovimentsRequired.Checked;
            newParams.ApprovalByLevelsAbsences = checkEditApprovalByLevelsAbsences.Checked;
            newParams.ApprovalAbsencesRequired = checkEditApprovalAbsencesRequired.Checked;
            newParams.ApprovalByLevelsVacations = checkEditApprovalByLevelsVacations.Checked;
            newParams.ApprovalVacationsRequired = checkEditApprovalVacationsRequired.Checked;
            newParams.NumberOfApprovals = Convert.ToInt32(spinEditNumberOfApprovals.Value);
            newParams.RequiredNumberOfApprovals = checkEditRequiredNumberOfApprovals.Checked;
            newParams.NumberDaysRaiseApprovalLevel = Convert.ToInt32(spinEditNumberDaysRaiseApprovalLevel.Value);
            newParams.ApprovalLevelUp = checkEditApprovalLevelUp.Checked;
            newParams.ApprovalOlderVacationsRequired = checkEditApprovalOlderVacationsRequired.Checked;
            newParams.AutomaticApproveSystemFaults = checkEditAutomaticApproveSystemFaults.Checked;
            newParams.NeedApprovedBySuperior = checkEditNeedApprovedBySuperior.Checked;
            newParams.ApprovalDeleteEmployeesRequired = checkEditApprovalDeleteEmployeesRequired.Checked;
            newParams.ApprovalEditEmployeesRequired = checkEditApprovalEditEmployeesRequired.Checked;
            newParams.ApprovalNewEmployeesRequired = checkEditApprovalNewEmployeesRequired.Checked;
            newParams.ApprovalExtraHoursRequired = checkEditApprovalExtraHoursRequired.Checked;
            // From here, the values of the e-mail page, including the general options placed
            // there.
            newParams.SmtpRelay = checkEditSMTPRelay.Checked;
            newParams.SmtpPort = Convert.ToInt32(spinEditSmtpPort.Value);
            newParams.SmtpServer = textEditSmtpServer.Text;
            newParams.SmtpName = textEditSmtpName.Text;
            newParams.SmtpEmail = textEditSmtpEmail.Text;
            newParams.SmtpTimeout = Convert.ToInt32(spinEditSmtpTimeout.Value);
            // SMTP login and password are saved even while disabled, so unchecking credentials
            // keeps the stored values.
            newParams.SmtpPassword = textEditSmtpPassword.Text;
            newParams.SmtpLogin = textEditSmtpLogin.Text;
            newParams.SmtpUseCredentials = checkEditSmtpUseCredentials.Checked;
            newParams.SmtpSsl = checkEditSmtpSsl.Checked;
            newParams.SendEmailsInHtml = checkEditSendEmailsInHtml.Checked;
            newParams.ApprovalsTextColor = ColorTranslator.ToHtml(colorEditApprovalsTextColor.Color);
            newParams.ApprovalsBackColor = ColorTranslator.ToHtml(colorEditApprovalsBackColor.Color);
            newParams.AllowTaskMode = checkEditAllowTaskMode.Checked;
            newParams.UseLocalTime = checkEditUseLocalTime.Checked;
            newParams.AllowMultiSelect = checkEditAllowMultiSelect.Checked;
            newParams.CompensatoryBreakCalculatedThroughRestHoursBetweenShifts = checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts.Checked;
            // Only a logo picked since the last load or save is written, as PNG bytes under
            // photoFileName. A JPEG source is re-encoded, which matches the .png name given at
            // pick time.
            if (companyPhoto != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    companyPhoto.Save(stream, ImageFormat.Png);
                    Parametro.appLogic.Logic.DbMethods.saveEmployeePicture(stream.ToArray(), photoFileName);
                }
                // Cleared so a second Save does not upload the same image again.
                companyPhoto = null;
            }
            // CompanyLogo always takes photoFileName. After Clean it becomes "logologic.png"
            // without any upload.
            newParams.CompanyLogo = photoFileName;
            // The DTO is saved before the program settings. If this call throws, nothing below
            // runs and simpleButtonSave_Click reports the error.
            Parametro.appLogic.Logic.Parameters.SaveParameters(Parametro.appLogic.Logic.Parameters.ParametersDto, newParams);

            // From here, the program's own settings. None of them go through ParametersDto.
            Parametro.appParameters.Password = textEditPassword.Text;
            Parametro.appParameters.Login = textEditLogin.Text;
            Parametro.appParameters.PasswordRegex = textEditPasswordRegex.Text;
            Parametro.appParameters.IgnoreStatistics = checkEditIgnoreStatistics.Checked;
            Parametro.appParameters.TimetrackPortalURL = textEditPortalURL.Text;
            Parametro.appParameters.ConnectToAll = checkEditConnectToAll.Checked;
            Parametro.appParameters.ShowWindowsToast = checkEditShowWindowsToast.Checked;
            Parametro.appParameters.AbsencesChooseOptionOneByOne = checkEditAbsencesChooseOptionOneByOne.Checked;
            Parametro.appParameters.Eticadata = checkEditEticadata.Checked;
            Parametro.appParameters.Drarilin = checkEditDrarilin.Checked;
            Parametro.appParameters.SAP = checkEditSAP.Checked;
            Parametro.appParameters.Dynamics = checkEditDynamics.Checked;
            Parametro.appParameters.SageRH = checkEditSageRH.Checked;
            Parametro.appParameters.Sage = checkEditSage.Checked;
            Parametro.appParameters.SendysExportEmployees = checkEditSendysExportEmployees.Checked;
            Parametro.appParameters.SendysImportEmployees = checkEditSendysImportEmployees.Checked;
            Parametro.appParameters.MicrosoftExcel = checkEditMicrosoftExcel.Checked;
            Parametro.appParameters.AIRC = checkEditAIRC.Checked;
            Parametro.appParameters.MINIMAL = checkEditMINIMAL.Checked;
            Parametro.appParameters.CASO = checkEditCASO.Checked;
            Parametro.appParameters.WinGSL = checkEditWinGSL.Checked;
            Parametro.appParameters.INFOSMulti = checkEditINFOSMulti.Checked;
            Parametro.appParameters.MicrosoftAccess = checkEditMicrosoftAccess.Checked;
            Parametro.appParameters.MEDIDATA = checkEditMEDIDATA.Checked;
            Parametro.appParameters.META4 = checkEditMETA4.Checked;
            Parametro.appParameters.SiRHus = checkEditSiRHus.Checked;
            Parametro.appParameters.NorreRel = checkEditNorreRel.Checked;
            Parametro.appParameters.TwoSoft = checkEditTwoSoft.Checked;
            Parametro.appParameters.PrimaveraTask = checkEditPrimaveraTask.Checked;
            Parametro.appParameters.PrimaveraWS = checkEditPrimaveraWS.Checked;
            Parametro.appParameters.Primavera = checkEditPrimavera.Checked;
            Parametro.appParameters.PHC = checkEditPHC.Checked;
            Parametro.appParameters.TSR = checkEditTSR.Checked;
            Parametro.appParameters.Tasks = checkEditTasks.Checked;
            Parametro.appParameters.Renvelin = checkEditRenvelin.Checked;
            Parametro.appParameters.Calvafen = checkEditCalvafen.Checked;
            Parametro.appParameters.ScalesExcel = checkEditScalesExcel.Checked;
            Parametro.appParameters.GeRHuPPresences = checkEditGeRHuPPresences.Checked;
            Parametro.appParameters.GeRHuPAbsences = checkEditGeRHuPAbsences.Checked;
            Parametro.appParameters.CustomExcel = checkEditCustomExcel.Checked;
            Parametro.appParameters.EticadataSQL = checkEditEticadataSQL.Checked;
            Parametro.appParameters.SagePastelPayroll = checkEditSagePastelPayroll.Checked;
            Parametro.appParameters.Freesoft = checkEditFreesoft.Checked;
            Parametro.appParameters.Filosoft = checkEditFilosoft.Checked;
            Parametro.appParameters.CezanneHR = checkEditCezanneHR.Checked;
            Parametro.appParameters.Artsoft = checkEditArtsoft.Checked;
            Parametro.appParameters.SageForAccountants = checkEditSageForAccountants.Checked;
            Parametro.appParameters.TOConline = checkEditTOConline.Checked;
            Parametro.appParameters.SGM = checkEditSGM.Checked;
            Parametro.appParameters.MovementsExcel = checkEditMovementsExcel.Checked;
            Parametro.appParameters.GIAF = checkEditGiaf.Checked;
            Parametro.appParameters.Wintouch = checkEditWintouch.Checked;
            Parametro.appParameters.Talentia = checkEditTalentia.Checked;
            Parametro.appParameters.CentralGest = checkEditCentralGest.Checked;
            Parametro.appParameters.PowerGest = checkEditPowerGest.Checked;
            // The synchronised-database fields are saved here too, so Save also persists them.
            Parametro.appParameters.SyncDatabaseServerDatabase = textEditServerDatabase.Text;
            Parametro.appParameters.SyncDatabaseServerPassword = textEditServerPassword.Text;
            Parametro.appParameters.SyncDatabaseServerName = textEditServerName.Text;
            Parametro.appParameters.SyncDatabaseServerLogin = textEditServerLogin.Text;
            Parametro.appParameters.AppInstanceName = textEditAppInstanceName.Text;
            // Skin, language and alert location are saved from their selected values.
            Parametro.appParameters.DefaultLookAndFeel = Convert.ToString(comboBoxEditApplicationSkin.EditValue);
            Parametro.appParameters.AppLanguage = Convert.ToString(radioGroupLanguage.EditValue);
            // A null lookup value becomes 0 through Convert.ToInt32, the value getOptionText
            // labels top-left.
            Parametro.appParameters.AlertLocation = (DevExpress.XtraBars.Alerter.AlertFormLocation)Convert.ToInt32(lookUpEditAlertLocation.EditValue);
            // Persists appParameters after all of its properties are set.
            Parametro.appParameters.SaveAppParameters();

            // Reloads the parameters from their stores, so the refill below shows what was
            // actually saved.
            Parametro.LoadParametro();
            // Also clears companyPhoto and resets photoFileName from the reloaded CompanyLogo.
            loadSettings();
        }

        /// <summary>
        /// Validates the company name, then saves and reports the outcome in a message box.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Removes earlier markers, including ones left by the restore buttons.
            dxErrorProvider.ClearErrors();
            // Trim makes a value of spaces only count as empty, for example "   ".
            if (textEditCompanyName.Text.Trim() == "")
            {
                // Switches to the application page so the marked editor is visible.
                xtraTabControl1.SelectedTabPage = xtraTabPageAplication;
                dxErrorProvider.SetError(textEditCompanyName, Resx.ThisFieldIsRequired);
                return;
            }
            try
            {
                // Anything saveSettings wrote before an exception stays written; there is no
                // rollback here.
                saveSettings();
                XtraMessageBox.Show(Resx.DataChangesWithSuccess, Resx.Parameters, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Configurations save", ex);
                // One message for every failure; the details only reach the log.
                XtraMessageBox.Show(Resx.ErrorSelectingAvailableParametersInDatabase, Resx.Parameters, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Without a host set by setFormMainReference, the click does nothing.
            if (main != null)
            {
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// The page shown (its name), to open the screen again on it.
        /// </summary>
        string getSelectedRoute()
        {
            // Returns the selected page's Name, for example "xtraTabPageDB", or null when no page
            // is selected.
            return xtraTabControl1.SelectedTabPage != null ? xtraTabControl1.SelectedTabPage.Name : null;
        }

        /// <summary>
        /// Shows the page of this name.
        /// </summary>
        void setSelectedRoute(string name)
        {
            // Page names are unique, so at most one page matches. An unknown or null name leaves
            // the selection unchanged.
            foreach (XtraTabPage page in xtraTabControl1.TabPages)
            {
                if (page.Name == name)
                {
                    xtraTabControl1.SelectedTabPage = page;
                }
            }
        }

        /// <summary>
        /// A picture file becomes the company logo (saved with the settings).
        /// </summary>
        private void simpleButtonChoseCompanyLogo_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to five image extensions; the dialog is disposed when
            // the block ends.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                // Cancel leaves the current logo choice as it was.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The image is decoded now, but stored only at the next Save.
                companyPhoto = new Bitmap(dialog.FileName);
                // The stored name comes from the source file: "photo.jpg" becomes
                // "logo_photo.png". Two sources with the same base name get the same stored name.
                photoFileName = "logo_" + Path.GetFileNameWithoutExtension(dialog.FileName) + ".png";
                // Shows the picked image at once, before any save.
                pictureEditCompanyLogo.Image = companyPhoto;
            }
        }

        /// <summary>
        /// The text of a place of the alert windows (AlertFormLocation in its order).
        /// </summary>
        private string getOptionText(int index)
        {
            // Indexes 0 to 2 get their own text. Any other index, such as 3, 7 or -1, falls to the
            // default, bottom-right.
            switch (index)
            {
                case 0: return Resx.TopLeftCorner;
                case 1: return Resx.TopRightCorner;
                case 2: return Resx.BottomLeftCorner;
                default: return Resx.BottomRightCorner;
            }
        }

        /// <summary>
        /// Back to the program's own logo.
        /// </summary>
        private void simpleButtonCLean_Click(object sender, EventArgs e)
        {
            // The built-in name that loadApplicationSettings never fetches. It is saved as
            // CompanyLogo at the next Save.
            photoFileName = "logologic.png";
            // Drops a picked image so saveSettings uploads nothing.
            companyPhoto = null;
            pictureEditCompanyLogo.Image = null;
        }

        /// <summary>
        /// Shows the default of every parameter (saved only with Save).
        /// </summary>
        private void simpleButtonResetAllOptions_Click(object sender, EventArgs e)
        {
            // Asks first, because the reset overwrites the shown values of four pages.
            if (XtraMessageBox.Show(Resx.DoYouWantToContinue, Resx.Parameters, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // A new ParametersDto holds whatever defaults its constructor gives. The load methods
            // below read from it through the settings field.
            settings = new ParametersDto();
            // The application and database pages are not reloaded, so company data, logo, login,
            // skin, language, alert location, integrations and database fields keep their shown
            // values.
            loadParameterSettings();
            loadPortalSettings();
            loadApprovalSettings();
            loadEmailSettings();
        }

        /// <summary>
        /// Opens the folder dialog at the current backup folder and writes the choice into
        /// textEditPathBackup.
        /// </summary>
        private void simpleButtonLocateDirBackup_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = getBackupFolder() })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textEditPathBackup.EditValue = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Backs the database up to a file of the backup folder (DataLayer.BackupDB).
        /// </summary>
        private void simpleButtonBackup_Click(object sender, EventArgs e)
        {
            // The target is built from the folder text and textEditBDname at click time.
            string file = getBackupFileName();
            // A negative return means failure; zero or above counts as success.
            if (Parametro.appLogic.Logic.DbMethods.BackupDB(file, textEditBDname.Text) < 0)
            {
                XtraMessageBox.Show(Resx.Error, Resx.Backup, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // On success, the full path of the backup file is shown.
            XtraMessageBox.Show(file, Resx.Backup, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lets the user pick a .bak file, starting in the current backup folder.
        /// </summary>
        private void simpleButtonLocate_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Backup (*.bak)|*.bak", InitialDirectory = getBackupFolder() })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textEditRestoreFile.EditValue = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The file a backup goes to: the database's name and the time, in the backup folder.
        /// </summary>
        private string getBackupFileName()
        {
            // The name is the database name, an underscore, a 14-digit yyyyMMddHHmmss timestamp
            // and ".bak". For example, "db1" gives "db1_" followed by fourteen digits.
            return Path.Combine(getBackupFolder(), textEditBDname.Text + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
        }

        /// <summary>
        /// The folder chosen for the backups, or Backup beside the program.
        /// </summary>
        private string getBackupFolder()
        {
            // Reads the text editor, so an unsaved typed path takes effect at once.
            string folder = textEditPathBackup.Text;
            // An empty path means the Backup folder under the application base directory. The
            // folder is not created here.
            return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup") : folder;
        }

        /// <summary>
        /// Restores the database from the backup file chosen (DataLayer.RestoreDB), once confirmed.
        /// </summary>
        private void simpleButtonRestore_Click(object sender, EventArgs e)
        {
            // isValidFile rejects an empty path, a missing file and a zero-length file.
            if (!isValidFile(textEditRestoreFile.Text))
            {
                // The marker stays until the next Save click clears the error provider.
                dxErrorProvider.SetError(textEditRestoreFile, Resx.ThisFieldIsRequired);
                return;
            }
            // Asks before restoring, since the restore replaces the database named in
            // textEditBDname.
            if (XtraMessageBox.Show(Resx.DoYouWantToContinue, Resx.Restore, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // A negative return means failure, as with BackupDB.
            if (Parametro.appLogic.Logic.DbMethods.RestoreDB(textEditRestoreFile.Text, textEditBDname.Text) < 0)
            {
                XtraMessageBox.Show(Resx.Error, Resx.Restore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The restored database may hold other parameters, so Parametro reloads and the
            // editors refill from it.
            Parametro.LoadParametro();
            loadSettings();
        }

        /// <summary>
        /// The database named by a connection string (its Initial Catalog).
        /// </summary>
        private string getDatabaseName(string path)
        {
            try
            {
                // Returns the Initial Catalog key: "Data Source=s;Initial Catalog=db1" gives
                // "db1". A string without that key gives an empty string.
                return new SqlConnectionStringBuilder(path).InitialCatalog;
            }
            catch (ArgumentException)
            {
                // A malformed connection string throws ArgumentException, which becomes an empty
                // name.
                return "";
            }
        }

        /// <summary>
        /// Fills the local backup folder editor from a folder dialog that starts at the dialog's
        /// default location.
        /// </summary>
        private void simpleButtonLocateBackupLite_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textEditPathBackupSqlite.EditValue = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Copies the database file to the backup folder.
        /// </summary>
        private void simpleButtonDoBackupLite_Click(object sender, EventArgs e)
        {
            // The file named in textEditDBFileSqlite is the source.
            string source = getSqliteFileName();
            // An empty, missing or zero-length source is marked as required and nothing is copied.
            if (!isValidFile(source))
            {
                dxErrorProvider.SetError(textEditDBFileSqlite, Resx.ThisFieldIsRequired);
                return;
            }
            // Keeps the source's name and extension and inserts a timestamp: "data.db" becomes
            // "data_" plus fourteen digits plus ".db". An empty folder text makes the path
            // relative to the current directory.
            string destination = Path.Combine(textEditPathBackupSqlite.Text, Path.GetFileNameWithoutExtension(source) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(source));
            // The third argument true overwrites an existing file of the same name.
            File.Copy(source, destination, true);
            XtraMessageBox.Show(destination, Resx.Backup, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the local restore source from a file dialog with no filter.
        /// </summary>
        private void simpleButtonLocateRestoreBackLite_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textEditRestoreFileSqlite.EditValue = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Puts a copy of the database file in place of the database file.
        /// </summary>
        private bool restoreSqlite(string source, string destination)
        {
            // Returns false before copying when the source is invalid or the destination is empty.
            if (!isValidFile(source) || string.IsNullOrEmpty(destination))
            {
                return false;
            }
            try
            {
                // Overwrites the destination with the source's contents.
                File.Copy(source, destination, true);
                return true;
            }
            catch (Exception ex)
            {
                // Copy errors are logged and reported as false, so the caller shows one generic
                // message.
                Shared.Log.Error("restoreSqlite", ex);
                return false;
            }
        }

        /// <summary>
        /// Restores the local database file from the chosen copy, after confirmation.
        /// </summary>
        private void simpleButtonRestoreLite_Click(object sender, EventArgs e)
        {
            // The confirmation comes before any check, so an invalid source is only reported after
            // the user agrees.
            if (XtraMessageBox.Show(Resx.DoYouWantToContinue, Resx.Restore, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // No reload follows, unlike the server restore.
            if (!restoreSqlite(textEditRestoreFileSqlite.Text, getSqliteFileName()))
            {
                XtraMessageBox.Show(Resx.Error, Resx.Restore, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True only for a non-empty path to an existing file with at least one byte. A 0-byte file
        /// is rejected.
        /// </summary>
        private bool isValidFile(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path) && new FileInfo(path).Length > 0;
        }

        /// <summary>
        /// The local database path as typed; no check happens here.
        /// </summary>
        private string getSqliteFileName()
        {
            return textEditDBFileSqlite.Text;
        }

        /// <summary>
        /// Fills textEditDBFileSqlite from a file dialog with no filter.
        /// </summary>
        private void simpleButtonLocateFileToBack_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textEditDBFileSqlite.EditValue = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Saves the database the program synchronises with.
        /// </summary>
        private void simpleButtonConfigureDatabase_Click(object sender, EventArgs e)
        {
            // Writes only these five fields and saves appParameters. Other edits on the screen are
            // neither saved nor reloaded.
            Parametro.appParameters.SyncDatabaseServerName = textEditServerName.Text;
            Parametro.appParameters.SyncDatabaseServerLogin = textEditServerLogin.Text;
            Parametro.appParameters.SyncDatabaseServerPassword = textEditServerPassword.Text;
            Parametro.appParameters.SyncDatabaseServerDatabase = textEditServerDatabase.Text;
            Parametro.appParameters.AppInstanceName = textEditAppInstanceName.Text;
            Parametro.appParameters.SaveAppParameters();
            // Reports success unconditionally once SaveAppParameters returns.
            XtraMessageBox.Show(Resx.DataChangesWithSuccess, Resx.Database, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sends a test e-mail, with the SMTP settings saved, to the sender's address.
        /// </summary>
        private void simpleButtonTestSendEmail_Click(object sender, EventArgs e)
        {
            // The saved parameters are used, so unsaved SMTP edits on the e-mail page are not
            // tested until Save.
            Logic logic = Parametro.appLogic.Logic;
            // Subject and body are both Resx.Test. The recipient is the saved sender address, and
            // the last argument is an empty string.
            bool sent = Utils.SendEmail(logic, Resx.Test, Resx.Test, logic.Parameters.ParametersDto.SmtpEmail, "");
            // The boolean result picks both the text and the icon of the message.
            XtraMessageBox.Show(sent ? Resx.Success : Resx.Error, Resx.Email, MessageBoxButtons.OK, sent ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Restarts the program's service, so it works with the parameters saved.
        /// </summary>
        private void simpleButtonRestartService_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a controller for the service by its fixed name and disposes it when done.
                using (ServiceController service = new ServiceController("timetrack_Service"))
                {
                    // A running or pending service is stopped first. An already stopped one only
                    // gets Start.
                    if (service.Status != ServiceControllerStatus.Stopped)
                    {
                        service.Stop();
                        // WaitForStatus throws a System.ServiceProcess.TimeoutException if the
                        // service is not stopped within 30 seconds; the catch below handles it.
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    }
                    // Start is requested without waiting for Running.
                    service.Start();
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("RestartService", ex);
                // The exception text is shown as it is.
                XtraMessageBox.Show(ex.Message, Resx.RestartService, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The copy of a database file is offered for the local (Access/SQLite) database.
        /// </summary>
        private void checkEditMicrosoftAccess_CheckedChanged(object sender, EventArgs e)
        {
            // The local file backup group is visible only while the Access integration is checked.
            layoutControlGroupBackupSqlite.Visibility = checkEditMicrosoftAccess.Checked ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void checkEditLoginAD_CheckedChanged(object sender, EventArgs e)
        {
            // The Active Directory login page option is enabled only while Active Directory login
            // is checked.
            checkEditshowActiveDirectoryLoginPage.Enabled = checkEditLoginAD.Checked;
        }

        /// <summary>
        /// Forwards to updateTwoFactorOptions, which loadEmailSettings also calls.
        /// </summary>
        private void checkEditNeed2FA_CheckedChanged(object sender, EventArgs e)
        {
            updateTwoFactorOptions();
        }

        /// <summary>
        /// The code's lifetime and its ways are asked only with the two-factor login.
        /// </summary>
        private void updateTwoFactorOptions()
        {
            // Disabled editors keep their values, and saveSettings still writes them.
            spinEditNumberMinutes2FA.Enabled = checkEditNeed2FA.Checked;
            checkEditSend2FAByEmail.Enabled = checkEditNeed2FA.Checked;
            checkEditSend2FABySMS.Enabled = checkEditNeed2FA.Checked;
        }

        /// <summary>
        /// Forwards to updateSmtpOptions, which loadEmailSettings also calls.
        /// </summary>
        private void checkEditSmtpUseCredentials_CheckedChanged(object sender, EventArgs e)
        {
            updateSmtpOptions();
        }

        /// <summary>
        /// The SMTP login and password are asked only when the server takes credentials.
        /// </summary>
        private void updateSmtpOptions()
        {
            // Disabling does not clear login or password, and saveSettings still saves both.
            textEditSmtpLogin.Enabled = checkEditSmtpUseCredentials.Checked;
            textEditSmtpPassword.Enabled = checkEditSmtpUseCredentials.Checked;
        }

        /// <summary>
        /// Opens a connection to the database the program synchronises with, as given.
        /// </summary>
        private void simpleButtonTestSyncDatabase_Click(object sender, EventArgs e)
        {
            // Built from the unsaved editor text, with SQL login credentials and a 10-second
            // connect timeout, so settings can be checked before saving.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = textEditServerName.Text,
                InitialCatalog = textEditServerDatabase.Text,
                UserID = textEditServerLogin.Text,
                Password = textEditServerPassword.Text,
                ConnectTimeout = 10
            };
            try
            {
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    // Opens the connection and disposes it at once; only success or failure
                    // matters.
                    connection.Open();
                }
                XtraMessageBox.Show(Resx.Success, Resx.Database, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Shows the driver's message, such as a login or server error.
                XtraMessageBox.Show(ex.Message, Resx.Database, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The approval by levels is chosen per kind of request.
        /// </summary>
        private void checkEditApprovalByLevels_CheckedChanged(object sender, EventArgs e)
        {
            // Uses neither argument, so loadApplicationSettings-style direct calls with null, as
            // in loadApprovalSettings, work.
            checkEditApprovalByLevelsMoviments.Enabled = checkEditApprovalByLevels.Checked;
            checkEditApprovalByLevelsAbsences.Enabled = checkEditApprovalByLevels.Checked;
            checkEditApprovalByLevelsVacations.Enabled = checkEditApprovalByLevels.Checked;
            checkEditApprovalByLevelsExtraHours.Enabled = checkEditApprovalByLevels.Checked;
        }

        /// <summary>
        /// A colour of the parameters (a name or #RRGGBB); empty is no colour.
        /// </summary>
        private static Color getColor(string html)
        {
            try
            {
                // "#00FF00" and "Red" both parse. An empty string gives Color.Empty without
                // calling FromHtml.
                return string.IsNullOrEmpty(html) ? Color.Empty : ColorTranslator.FromHtml(html);
            }
            catch (Exception)
            {
                // Any unparseable string also gives Color.Empty instead of an exception.
                return Color.Empty;
            }
        }

        /// <summary>
        /// The usual pattern: on disposing, the components container is released first, then the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent has not run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets each Name, which getSelectedRoute and setSelectedRoute
        /// rely on. It wires the handlers and masks the three password editors with '*'. Each
        /// editor is added both to a LayoutControlGroup through AddItem and to its LayoutControl's
        /// Controls; check editors hide the item text. Fill controls are added before Bottom ones
        /// because WinForms docks later-added controls first, so the bottom bar and database group
        /// take their height and the rest fills. SuspendLayout and ResumeLayout(false) bracket the
        /// work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider = new DXErrorProvider(this.components);
            this.groupControl1 = new GroupControl();
            this.xtraTabControl1 = new XtraTabControl();
            this.groupControlDataBase = new GroupControl();
            this.xtraTabPageAplication = new XtraTabPage();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.xtraTabPageParameters = new XtraTabPage();
            this.layoutControl2 = new LayoutControl();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.xtraTabPageDB = new XtraTabPage();
            this.layoutControl3 = new LayoutControl();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.xtraTabPageOthers = new XtraTabPage();
            this.layoutControl4 = new LayoutControl();
            this.layoutControlGroup4 = new LayoutControlGroup();
            this.xtraTabPagePortal = new XtraTabPage();
            this.layoutControl9 = new LayoutControl();
            this.layoutControlGroup14 = new LayoutControlGroup();
            this.xtraTabPageOth = new XtraTabPage();
            this.layoutControl12 = new LayoutControl();
            this.layoutControlGroup18 = new LayoutControlGroup();
            this.xtraTabPage1 = new XtraTabPage();
            this.layoutControl13 = new LayoutControl();
            this.layoutControlGroup21 = new LayoutControlGroup();
            this.xtraTabPageAbsences = new XtraTabPage();
            this.layoutControl14 = new LayoutControl();
            this.layoutControlGroup22 = new LayoutControlGroup();
            this.xtraTabPageApproves = new XtraTabPage();
            this.layoutControl15 = new LayoutControl();
            this.layoutControlGroup23 = new LayoutControlGroup();
            this.xtraTabPageEmailConfig = new XtraTabPage();
            this.layoutControl6 = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.layoutControl8 = new LayoutControl();
            this.layoutControlGroup17 = new LayoutControlGroup();
            this.layoutControl5 = new LayoutControl();
            this.layoutControlGroup8 = new LayoutControlGroup();
            this.layoutControlGroupBackupBD = new LayoutControlGroup();
            this.layoutControlGroupBackupSqlite = new LayoutControlGroup();
            this.spinEditNumLoginTries = new SpinEdit();
            this.comboBoxEditApplicationSkin = new ComboBoxEdit();
            this.radioGroupLanguage = new RadioGroup();
            this.textEditCompanyName = new TextEdit();
            this.pictureEditCompanyLogo = new PictureEdit();
            this.spinEditTimeBetweenMovs = new SpinEdit();
            this.spinEditTimeToCheckOnStart = new SpinEdit();
            this.textEditPathBackup = new TextEdit();
            this.textEditRestoreFile = new TextEdit();
            this.comboBoxEditPeriodTimeDBConn = new ComboBoxEdit();
            this.textEditBDname = new TextEdit();
            this.checkEditplaySounds = new CheckEdit();
            this.checkEditWebAccess = new CheckEdit();
            this.checkEditAutoLoadUSBfingers = new CheckEdit();
            this.checkEditGprsModule = new CheckEdit();
            this.checkEditSundayFaultsFD = new CheckEdit();
            this.checkEditAutomaticOutOnDayEnd = new CheckEdit();
            this.textEditRestoreFileSqlite = new TextEdit();
            this.textEditPathBackupSqlite = new TextEdit();
            this.textEditDBFileSqlite = new TextEdit();
            this.checkEditAutoAnaliseMovs = new CheckEdit();
            this.checkEdit1RemoveLunchHour = new CheckEdit();
            this.checkEdit1RemoveLunchHourIsent = new CheckEdit();
            this.checkEditCheckMovsOnInit = new CheckEdit();
            this.timeEditTimeCheckMovs = new TimeEdit();
            this.spinEditHourPackageMaxMonthPass = new SpinEdit();
            this.spinEditHourPackageMaxMonthMinutes = new SpinEdit();
            this.spinEditHourPackageMaxDayMinutes = new SpinEdit();
            this.comboBoxEditBalanceType = new ComboBoxEdit();
            this.checkEditAutomaticRecalc = new CheckEdit();
            this.timeEditHourToChangeDay = new TimeEdit();
            this.textEditCompanyAddress = new TextEdit();
            this.textEditCompanyNIF = new TextEdit();
            this.textEditCompanyFax = new TextEdit();
            this.textEditCompanyPhone = new TextEdit();
            this.textEditCompanyCity = new TextEdit();
            this.textEditCompanyZipCode = new TextEdit();
            this.comboBoxEditIRS = new ComboBoxEdit();
            this.checkEditShowAddMovimentsPage = new CheckEdit();
            this.textEditIndexValue = new TextEdit();
            this.lookUpEditIndexType = new LookUpEdit();
            this.spinEditTimeBetweenAccessMovs = new SpinEdit();
            this.checkEditAccessTimeMovimentWithWorkCode = new CheckEdit();
            this.spinEditTimeIgnoreTaskMovs = new SpinEdit();
            this.checkEditAutomaticCloseTask = new CheckEdit();
            this.checkEditIgnoreMovimentsDateGreaterThanToday = new CheckEdit();
            this.textEditCompanyEmail = new TextEdit();
            this.textEditCompanyCountry = new TextEdit();
            this.checkEditIgnoreSecondsOfMovements = new CheckEdit();
            this.textEditPassword = new TextEdit();
            this.textEditLogin = new TextEdit();
            this.textEditPasswordRegex = new TextEdit();
            this.checkEditEticadata = new CheckEdit();
            this.checkEditDrarilin = new CheckEdit();
            this.checkEditSAP = new CheckEdit();
            this.checkEditDynamics = new CheckEdit();
            this.checkEditSageRH = new CheckEdit();
            this.checkEditSage = new CheckEdit();
            this.checkEditSendysExportEmployees = new CheckEdit();
            this.checkEditSendysImportEmployees = new CheckEdit();
            this.checkEditMicrosoftExcel = new CheckEdit();
            this.checkEditAIRC = new CheckEdit();
            this.checkEditMINIMAL = new CheckEdit();
            this.checkEditCASO = new CheckEdit();
            this.checkEditWinGSL = new CheckEdit();
            this.checkEditINFOSMulti = new CheckEdit();
            this.checkEditMicrosoftAccess = new CheckEdit();
            this.checkEditMEDIDATA = new CheckEdit();
            this.checkEditMETA4 = new CheckEdit();
            this.checkEditSiRHus = new CheckEdit();
            this.checkEditNorreRel = new CheckEdit();
            this.checkEditTwoSoft = new CheckEdit();
            this.checkEditPrimaveraTask = new CheckEdit();
            this.checkEditPrimaveraWS = new CheckEdit();
            this.checkEditPrimavera = new CheckEdit();
            this.checkEditPHC = new CheckEdit();
            this.checkEditTSR = new CheckEdit();
            this.checkEditTasks = new CheckEdit();
            this.checkEditRenvelin = new CheckEdit();
            this.checkEditCalvafen = new CheckEdit();
            this.checkEditScalesExcel = new CheckEdit();
            this.checkEditGeRHuPPresences = new CheckEdit();
            this.checkEditGeRHuPAbsences = new CheckEdit();
            this.checkEditCustomExcel = new CheckEdit();
            this.checkEditEticadataSQL = new CheckEdit();
            this.checkEditIgnoreStatistics = new CheckEdit();
            this.textEditPortalURL = new TextEdit();
            this.checkEditSagePastelPayroll = new CheckEdit();
            this.textEditPortalPasswordRegex = new TextEdit();
            this.checkEditPortalShowWidgetContingents = new CheckEdit();
            this.checkEditPortalShowWidgetOccupation = new CheckEdit();
            this.checkEditPortalShowWidgetMoviments = new CheckEdit();
            this.checkEditPortalShowWidgetNews = new CheckEdit();
            this.checkEditPortalShowWidgetAlerts = new CheckEdit();
            this.checkEditPortalShowInfoHumanResources = new CheckEdit();
            this.checkEditPortalEmergencyPhone2AutomaticApprove = new CheckEdit();
            this.checkEditPortalEmergencyName2AutomaticApprove = new CheckEdit();
            this.checkEditPortalEmergencyPhone1AutomaticApprove = new CheckEdit();
            this.checkEditPortalEmergencyName1AutomaticApprove = new CheckEdit();
            this.checkEditPortalPersonalEmailAutomaticApprove = new CheckEdit();
            this.checkEditPortalPersonalMobilePhoneAutomaticApprove = new CheckEdit();
            this.checkEditPortalPersonalHousePhoneAutomaticApprove = new CheckEdit();
            this.checkEditPortalCityAutomaticApprove = new CheckEdit();
            this.checkEditPortalPostalCodeAutomaticApprove = new CheckEdit();
            this.checkEditPortalAddressAutomaticApprove = new CheckEdit();
            this.checkEditPortalNibAutomaticApprove = new CheckEdit();
            this.checkEditPortalAcademicDegreeAutomaticApprove = new CheckEdit();
            this.checkEditPortalNationalityAutomaticApprove = new CheckEdit();
            this.checkEditPortalNumberOfChildsAutomaticApprove = new CheckEdit();
            this.checkEditPortalDependenceNumberAutomaticApprove = new CheckEdit();
            this.checkEditPortalPassportNumberAutomaticApprove = new CheckEdit();
            this.checkEditPortalSocialSecurityAutomaticApprove = new CheckEdit();
            this.checkEditPortalFiscalNumberAutomaticApprove = new CheckEdit();
            this.checkEditPortalIdentityTicketCityAutomaticApprove = new CheckEdit();
            this.checkEditPortalIdentityTicketDateAutomaticApprove = new CheckEdit();
            this.checkEditPortalIdentityTicketAutomaticApprove = new CheckEdit();
            this.checkEditPortalMaritalStatusAutomaticApprove = new CheckEdit();
            this.checkEditPortalGenderAutomaticApprove = new CheckEdit();
            this.checkEditPortalDateBirthAutomaticApprove = new CheckEdit();
            this.checkEditPortalOnlyViewPersonalData = new CheckEdit();
            this.checkEditPortalShow3NamesBirthday = new CheckEdit();
            this.checkEditPortalShowBirthdays = new CheckEdit();
            this.checkEditPortalUnmarkVacations = new CheckEdit();
            this.checkEditPortalHalfDayVacations = new CheckEdit();
            this.checkEditPortalHideExtraHours = new CheckEdit();
            this.checkEditPortalUseDemo = new CheckEdit();
            this.checkEditTimeMovementsClassifiedWithWorkCode = new CheckEdit();
            this.checkEditConnectToAll = new CheckEdit();
            this.checkEditAutomaticStartAssiduity = new CheckEdit();
            this.checkEditFreesoft = new CheckEdit();
            this.checkEditFilosoft = new CheckEdit();
            this.checkEditCezanneHR = new CheckEdit();
            this.checkEditShowWindowsToast = new CheckEdit();
            this.checkEditPortalShowWidgetComms = new CheckEdit();
            this.checkEditPortalShowWidgetAudit = new CheckEdit();
            this.checkEditPortalShowWidgetMail = new CheckEdit();
            this.checkEditPortalShowWidgetDevices = new CheckEdit();
            this.checkEditAbsencesChooseOptionOneByOne = new CheckEdit();
            this.lookUpEditAlertLocation = new LookUpEdit();
            this.spinEditToleranceForAssigningTasksToEmployees = new SpinEdit();
            this.checkEditTasksAreExportedAsEmployees = new CheckEdit();
            this.textEditIpServer = new TextEdit();
            this.checkEditFullEffectiveHours = new CheckEdit();
            this.checkEditIgnoreHolidays = new CheckEdit();
            this.checkEditShowAbsencesColor = new CheckEdit();
            this.textEditDescriptionToAppearInDaysWithoutSchedule = new TextEdit();
            this.checkEditAllDaysInReports = new CheckEdit();
            this.spinEditServerPort = new SpinEdit();
            this.colorEditHolidaysBackColor = new ColorEdit();
            this.colorEditWeekendsTextColor = new ColorEdit();
            this.colorEditWeekendsBackColor = new ColorEdit();
            this.spinEditNumberOfDaysToChangePeriod = new SpinEdit();
            this.spinEditStartDayOfPeriod = new SpinEdit();
            this.spinEditMovimentsDashBoardNumberDays = new SpinEdit();
            this.checkEditMovimentsDashboardShowOnlyLastMov = new CheckEdit();
            this.checkEditUseMonitor = new CheckEdit();
            this.checkEditSendToCloud = new CheckEdit();
            this.checkEditLoginAD = new CheckEdit();
            this.checkEditNeedToBeInZoneForMovimentsBeAccepted = new CheckEdit();
            this.lookUpEditDefaultSchedule = new LookUpEdit();
            this.lookUpEditGmtTime = new LookUpEdit();
            this.colorEditExceptionsTextColor = new ColorEdit();
            this.colorEditExceptionsBackColor = new ColorEdit();
            this.colorEditHolidaysTextColor = new ColorEdit();
            this.checkEditSend2FAByEmail = new CheckEdit();
            this.spinEditNumberMinutes2FA = new SpinEdit();
            this.checkEditNeed2FA = new CheckEdit();
            this.spinEditLimitDepartmentVacations = new SpinEdit();
            this.checkEditSend2FABySMS = new CheckEdit();
            this.checkEditExtraHoursDiscountTolerancePeriod = new CheckEdit();
            this.checkEditScheduleEntryAndExitHourFixed = new CheckEdit();
            this.checkEditWorkHoursOnlyInScheduleTime = new CheckEdit();
            this.checkEditDiscountOneHourDinnerAfter20h = new CheckEdit();
            this.textEditMinTimeForExtraHours = new TextEdit();
            this.checkEditRoundParamExtraHours = new CheckEdit();
            this.checkEditExtraTime3030 = new CheckEdit();
            this.checkEditHiddeExtraHours = new CheckEdit();
            this.checkEditIgnoreExtraHours = new CheckEdit();
            this.checkEditGenerateExceptionsOnExtraHours = new CheckEdit();
            this.timeEditInitExtraHourNightShiftEnd = new TimeEdit();
            this.timeEditInitExtraHourNightShift = new TimeEdit();
            this.spinEditMaxExtraHoursYear = new SpinEdit();
            this.spinEditMaxExtraHoursMonth = new SpinEdit();
            this.spinEditMaxExtraHoursWeek = new SpinEdit();
            this.spinEditMaxExtraHoursNotWorkDays = new SpinEdit();
            this.spinEditMaxExtraHoursWorkDays = new SpinEdit();
            this.spinEditMinExtraHoursWorkDays = new SpinEdit();
            this.checkEditExtraHoursOnHolidayGoesNormal = new CheckEdit();
            this.checkEditExtraHoursOnSaturdayGoesNormal = new CheckEdit();
            this.checkEditExtraHoursOnSundayGoesNormal = new CheckEdit();
            this.checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule = new CheckEdit();
            this.checkEditExtraHoursSundayFullTime = new CheckEdit();
            this.timeEditDoNotCountExtraHoursBefore = new TimeEdit();
            this.checkEditAddMonthlyAbsence = new CheckEdit();
            this.checkEditAbsenceInNotApprove = new CheckEdit();
            this.spinEditMaxLate = new SpinEdit();
            this.checkEditBreakCountToLateTime = new CheckEdit();
            this.checkEditToleranceCountToLateEntry = new CheckEdit();
            this.checkEditAlwaysDiscountLateTime = new CheckEdit();
            this.checkEditFaultInCaseOfMissingFixedSchedule = new CheckEdit();
            this.checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks = new CheckEdit();
            this.checkEditFaultInCaseOfLateEntryOrEarlyExit = new CheckEdit();
            this.spinEditMaxAbsencesWorkDays = new SpinEdit();
            this.checkEditAbsenceInNotFullWork = new CheckEdit();
            this.checkEditDiscountAbsencesFromExpectedHours = new CheckEdit();
            this.checkEditApprovalByLevels = new CheckEdit();
            this.checkEditApprovalByLevelsMoviments = new CheckEdit();
            this.checkEditApprovalMovimentsRequired = new CheckEdit();
            this.checkEditApprovalByLevelsAbsences = new CheckEdit();
            this.checkEditApprovalAbsencesRequired = new CheckEdit();
            this.checkEditApprovalByLevelsVacations = new CheckEdit();
            this.checkEditApprovalVacationsRequired = new CheckEdit();
            this.spinEditNumberOfApprovals = new SpinEdit();
            this.checkEditRequiredNumberOfApprovals = new CheckEdit();
            this.spinEditNumberDaysRaiseApprovalLevel = new SpinEdit();
            this.checkEditApprovalLevelUp = new CheckEdit();
            this.checkEditApprovalOlderVacationsRequired = new CheckEdit();
            this.checkEditAutomaticApproveSystemFaults = new CheckEdit();
            this.checkEditNeedApprovedBySuperior = new CheckEdit();
            this.checkEditApprovalDeleteEmployeesRequired = new CheckEdit();
            this.checkEditApprovalEditEmployeesRequired = new CheckEdit();
            this.checkEditApprovalNewEmployeesRequired = new CheckEdit();
            this.checkEditApprovalExtraHoursRequired = new CheckEdit();
            this.checkEditSMTPRelay = new CheckEdit();
            this.spinEditSmtpPort = new SpinEdit();
            this.textEditSmtpServer = new TextEdit();
            this.textEditSmtpName = new TextEdit();
            this.textEditSmtpEmail = new TextEdit();
            this.spinEditSmtpTimeout = new SpinEdit();
            this.textEditSmtpPassword = new TextEdit();
            this.textEditSmtpLogin = new TextEdit();
            this.checkEditSmtpUseCredentials = new CheckEdit();
            this.checkEditSmtpSsl = new CheckEdit();
            this.checkEditSendEmailsInHtml = new CheckEdit();
            this.colorEditApprovalsTextColor = new ColorEdit();
            this.colorEditApprovalsBackColor = new ColorEdit();
            this.checkEditAllowTaskMode = new CheckEdit();
            this.checkEditUseLocalTime = new CheckEdit();
            this.checkEditAllowMultiSelect = new CheckEdit();
            this.checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts = new CheckEdit();
            this.textEditServerDatabase = new TextEdit();
            this.textEditServerPassword = new TextEdit();
            this.textEditServerName = new TextEdit();
            this.textEditServerLogin = new TextEdit();
            this.textEditAppInstanceName = new TextEdit();
            this.spinEditValueToDiscountFromExtraHours = new SpinEdit();
            this.checkEditIgnoreCoordinates = new CheckEdit();
            this.checkEditRequiredApprovalMovementsOutsideSchedule = new CheckEdit();
            this.checkEditApprovalByLevelsExtraHours = new CheckEdit();
            this.checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule = new CheckEdit();
            this.checkEditPortalShowWidgetOccupationDevice = new CheckEdit();
            this.checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours = new CheckEdit();
            this.checkEditArtsoft = new CheckEdit();
            this.checkEditSageForAccountants = new CheckEdit();
            this.checkEditTOConline = new CheckEdit();
            this.spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime = new SpinEdit();
            this.spinEditTimeToRemoveOnDayWithoutSchedule = new SpinEdit();
            this.spinEditToleranceNightWork = new SpinEdit();
            this.checkEditMachinesSelectedInSectorsMovements = new CheckEdit();
            this.checkEditSGM = new CheckEdit();
            this.checkEditroundExtraHoursUp = new CheckEdit();
            this.checkEditMovementsExcel = new CheckEdit();
            this.checkEditholidayAsNormalDayIfEmployeeHasSchedule = new CheckEdit();
            this.checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors = new CheckEdit();
            this.checkEditPortalShowWidgetExceptions = new CheckEdit();
            this.checkEditNeedTaskManagementSectorsMovementsApproval = new CheckEdit();
            this.checkEditneedMobileTaskManagementMovementsApproval = new CheckEdit();
            this.spinEditautomaticallyApproveTaskManagementMovementsAfterXDays = new SpinEdit();
            this.checkEditTimeBeforeOrAfterScheduleAsDayOff = new CheckEdit();
            this.checkEditrequiredObservationOnMobile = new CheckEdit();
            this.checkEditallowCanteenMode = new CheckEdit();
            this.checkEditaddAbsenceIfNoBreakMovements = new CheckEdit();
            this.spinEditminimumTimeCheckAutomaticMovements = new SpinEdit();
            this.spinEditminimumDistanceCheckAutomaticMovements = new SpinEdit();
            this.checkEditautomaticMovementsInBackGround = new CheckEdit();
            this.checkEditautomaticMovements = new CheckEdit();
            this.spinEditminimumWokTimeToCountMeal = new SpinEdit();
            this.spinEditminimumWokTimeOnDayOffToCountMeal = new SpinEdit();
            this.checkEditaddAbsenceIfBreakLongerThanDuration = new CheckEdit();
            this.memoEditcustomReportHeaderText = new MemoEdit();
            this.checkEditautomaticTaskMovements = new CheckEdit();
            this.checkEditmovementsInToleranceCountToWork = new CheckEdit();
            this.checkEditshowExpectedHoursInAllReportDays = new CheckEdit();
            this.checkEditmovementsInBreakToleranceCountToWork = new CheckEdit();
            this.checkEditallowSelectAllEmployeesInMobileMultipleMovements = new CheckEdit();
            this.checkEditaddAbsencesAndExtraHoursInExemptSchedules = new CheckEdit();
            this.spinEditnumberOfMonthsToKeepInEticadataTasksIntegration = new SpinEdit();
            this.spinEditignoreAllMovimentsBetweenSeconds = new SpinEdit();
            this.checkEditshowDetailedInformationInOutMobileMovements = new CheckEdit();
            this.checkEdituseScheduleTimeIfMovementsInTolerancePeriod = new CheckEdit();
            this.checkEditremoveToleranceTimeFromExtraHours = new CheckEdit();
            this.checkEditGiaf = new CheckEdit();
            this.checkEditroundTaskWorkUp = new CheckEdit();
            this.checkEditroundTaskWork = new CheckEdit();
            this.checkEditroundEffectiveWorkUp = new CheckEdit();
            this.checkEditroundEffectiveWork = new CheckEdit();
            this.spinEditroundTaskWorkTime = new SpinEdit();
            this.spinEditroundEffectiveWorkTime = new SpinEdit();
            this.dateEditdateOfNextProofOfLife = new DateEdit();
            this.checkEditshowActiveDirectoryLoginPage = new CheckEdit();
            this.checkEditshowRhNumberInsteadNumberOnReports = new CheckEdit();
            this.checkEditallowToSendWarningsToAll = new CheckEdit();
            this.checkEditWintouch = new CheckEdit();
            this.checkEdittoleranceTimeDoesNotCountToEffectiveHours = new CheckEdit();
            this.textEditDefaultDomainName = new TextEdit();
            this.checkEditonlyAppearWarningsCreatedAndSentToEmployee = new CheckEdit();
            this.checkEditemployeesOnlyEditWarningsCreatedByThem = new CheckEdit();
            this.checkEditportalShowWidgetOccupationZones = new CheckEdit();
            this.checkEditTalentia = new CheckEdit();
            this.checkEditshowBirthdayInformation = new CheckEdit();
            this.checkEditshowEmployeesDepartmentInAllReports = new CheckEdit();
            this.checkEditallowMultipleTasksSimultaneously = new CheckEdit();
            this.checkEditrequiredMaterialRequestOptions = new CheckEdit();
            this.checkEditdefaultShowPopupsVacations = new CheckEdit();
            this.checkEditCentralGest = new CheckEdit();
            this.checkEditPowerGest = new CheckEdit();
            this.spinEditnumberDaysToJustifyAbsences = new SpinEdit();
            this.checkEditaddFullDayAbsenceOnMaxLate = new CheckEdit();
            this.spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit = new SpinEdit();
            this.simpleButtonCLean = new SimpleButton();
            this.simpleButtonChoseCompanyLogo = new SimpleButton();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonResetAllOptions = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonLocateDirBackup = new SimpleButton();
            this.simpleButtonBackup = new SimpleButton();
            this.simpleButtonLocate = new SimpleButton();
            this.simpleButtonRestore = new SimpleButton();
            this.simpleButtonRestoreLite = new SimpleButton();
            this.simpleButtonLocateBackupLite = new SimpleButton();
            this.simpleButtonLocateRestoreBackLite = new SimpleButton();
            this.simpleButtonDoBackupLite = new SimpleButton();
            this.simpleButtonLocateFileToBack = new SimpleButton();
            this.simpleButtonConfigureDatabase = new SimpleButton();
            this.simpleButtonTestSendEmail = new SimpleButton();
            this.simpleButtonRestartService = new SimpleButton();
            this.simpleButtonTestSyncDatabase = new SimpleButton();
            this.SuspendLayout();

            this.spinEditNumLoginTries.Name = "spinEditNumLoginTries";
            this.comboBoxEditApplicationSkin.Name = "comboBoxEditApplicationSkin";
            this.radioGroupLanguage.Name = "radioGroupLanguage";
            this.textEditCompanyName.Name = "textEditCompanyName";
            this.pictureEditCompanyLogo.Name = "pictureEditCompanyLogo";
            this.spinEditTimeBetweenMovs.Name = "spinEditTimeBetweenMovs";
            this.spinEditTimeToCheckOnStart.Name = "spinEditTimeToCheckOnStart";
            this.textEditPathBackup.Name = "textEditPathBackup";
            this.textEditRestoreFile.Name = "textEditRestoreFile";
            this.comboBoxEditPeriodTimeDBConn.Name = "comboBoxEditPeriodTimeDBConn";
            this.textEditBDname.Name = "textEditBDname";
            this.checkEditplaySounds.Name = "checkEditplaySounds";
            this.checkEditWebAccess.Name = "checkEditWebAccess";
            this.checkEditAutoLoadUSBfingers.Name = "checkEditAutoLoadUSBfingers";
            this.checkEditGprsModule.Name = "checkEditGprsModule";
            this.checkEditSundayFaultsFD.Name = "checkEditSundayFaultsFD";
            this.checkEditAutomaticOutOnDayEnd.Name = "checkEditAutomaticOutOnDayEnd";
            this.textEditRestoreFileSqlite.Name = "textEditRestoreFileSqlite";
            this.textEditPathBackupSqlite.Name = "textEditPathBackupSqlite";
            this.textEditDBFileSqlite.Name = "textEditDBFileSqlite";
            this.checkEditAutoAnaliseMovs.Name = "checkEditAutoAnaliseMovs";
            this.checkEdit1RemoveLunchHour.Name = "checkEdit1RemoveLunchHour";
            this.checkEdit1RemoveLunchHourIsent.Name = "checkEdit1RemoveLunchHourIsent";
            this.checkEditCheckMovsOnInit.Name = "checkEditCheckMovsOnInit";
            this.timeEditTimeCheckMovs.Name = "timeEditTimeCheckMovs";
            this.spinEditHourPackageMaxMonthPass.Name = "spinEditHourPackageMaxMonthPass";
            this.spinEditHourPackageMaxMonthMinutes.Name = "spinEditHourPackageMaxMonthMinutes";
            this.spinEditHourPackageMaxDayMinutes.Name = "spinEditHourPackageMaxDayMinutes";
            this.comboBoxEditBalanceType.Name = "comboBoxEditBalanceType";
            this.checkEditAutomaticRecalc.Name = "checkEditAutomaticRecalc";
            this.timeEditHourToChangeDay.Name = "timeEditHourToChangeDay";
            this.textEditCompanyAddress.Name = "textEditCompanyAddress";
            this.textEditCompanyNIF.Name = "textEditCompanyNIF";
            this.textEditCompanyFax.Name = "textEditCompanyFax";
            this.textEditCompanyPhone.Name = "textEditCompanyPhone";
            this.textEditCompanyCity.Name = "textEditCompanyCity";
            this.textEditCompanyZipCode.Name = "textEditCompanyZipCode";
            this.comboBoxEditIRS.Name = "comboBoxEditIRS";
            this.checkEditShowAddMovimentsPage.Name = "checkEditShowAddMovimentsPage";
            this.textEditIndexValue.Name = "textEditIndexValue";
            this.lookUpEditIndexType.Name = "lookUpEditIndexType";
            this.spinEditTimeBetweenAccessMovs.Name = "spinEditTimeBetweenAccessMovs";
            this.checkEditAccessTimeMovimentWithWorkCode.Name = "checkEditAccessTimeMovimentWithWorkCode";
            this.spinEditTimeIgnoreTaskMovs.Name = "spinEditTimeIgnoreTaskMovs";
            this.checkEditAutomaticCloseTask.Name = "checkEditAutomaticCloseTask";
            this.checkEditIgnoreMovimentsDateGreaterThanToday.Name = "checkEditIgnoreMovimentsDateGreaterThanToday";
            this.textEditCompanyEmail.Name = "textEditCompanyEmail";
            this.textEditCompanyCountry.Name = "textEditCompanyCountry";
            this.checkEditIgnoreSecondsOfMovements.Name = "checkEditIgnoreSecondsOfMovements";
            this.textEditPassword.Name = "textEditPassword";
            this.textEditLogin.Name = "textEditLogin";
            this.textEditPasswordRegex.Name = "textEditPasswordRegex";
            this.checkEditEticadata.Name = "checkEditEticadata";
            this.checkEditDrarilin.Name = "checkEditDrarilin";
            this.checkEditSAP.Name = "checkEditSAP";
            this.checkEditDynamics.Name = "checkEditDynamics";
            this.checkEditSageRH.Name = "checkEditSageRH";
            this.checkEditSage.Name = "checkEditSage";
            this.checkEditSendysExportEmployees.Name = "checkEditSendysExportEmployees";
            this.checkEditSendysImportEmployees.Name = "checkEditSendysImportEmployees";
            this.checkEditMicrosoftExcel.Name = "checkEditMicrosoftExcel";
            this.checkEditAIRC.Name = "checkEditAIRC";
            this.checkEditMINIMAL.Name = "checkEditMINIMAL";
            this.checkEditCASO.Name = "checkEditCASO";
            this.checkEditWinGSL.Name = "checkEditWinGSL";
            this.checkEditINFOSMulti.Name = "checkEditINFOSMulti";
            this.checkEditMicrosoftAccess.Name = "checkEditMicrosoftAccess";
            this.checkEditMEDIDATA.Name = "checkEditMEDIDATA";
            this.checkEditMETA4.Name = "checkEditMETA4";
            this.checkEditSiRHus.Name = "checkEditSiRHus";
            this.checkEditNorreRel.Name = "checkEditNorreRel";
            this.checkEditTwoSoft.Name = "checkEditTwoSoft";
            this.checkEditPrimaveraTask.Name = "checkEditPrimaveraTask";
            this.checkEditPrimaveraWS.Name = "checkEditPrimaveraWS";
            this.checkEditPrimavera.Name = "checkEditPrimavera";
            this.checkEditPHC.Name = "checkEditPHC";
            this.checkEditTSR.Name = "checkEditTSR";
            this.checkEditTasks.Name = "checkEditTasks";
            this.checkEditRenvelin.Name = "checkEditRenvelin";
            this.checkEditCalvafen.Name = "checkEditCalvafen";
            this.checkEditScalesExcel.Name = "checkEditScalesExcel";
            this.checkEditGeRHuPPresences.Name = "checkEditGeRHuPPresences";
            this.checkEditGeRHuPAbsences.Name = "checkEditGeRHuPAbsences";
            this.checkEditCustomExcel.Name = "checkEditCustomExcel";
            this.checkEditEticadataSQL.Name = "checkEditEticadataSQL";
            this.checkEditIgnoreStatistics.Name = "checkEditIgnoreStatistics";
            this.textEditPortalURL.Name = "textEditPortalURL";
            this.checkEditSagePastelPayroll.Name = "checkEditSagePastelPayroll";
            this.textEditPortalPasswordRegex.Name = "textEditPortalPasswordRegex";
            this.checkEditPortalShowWidgetContingents.Name = "checkEditPortalShowWidgetContingents";
            this.checkEditPortalShowWidgetOccupation.Name = "checkEditPortalShowWidgetOccupation";
            this.checkEditPortalShowWidgetMoviments.Name = "checkEditPortalShowWidgetMoviments";
            this.checkEditPortalShowWidgetNews.Name = "checkEditPortalShowWidgetNews";
            this.checkEditPortalShowWidgetAlerts.Name = "checkEditPortalShowWidgetAlerts";
            this.checkEditPortalShowInfoHumanResources.Name = "checkEditPortalShowInfoHumanResources";
            this.checkEditPortalEmergencyPhone2AutomaticApprove.Name = "checkEditPortalEmergencyPhone2AutomaticApprove";
            this.checkEditPortalEmergencyName2AutomaticApprove.Name = "checkEditPortalEmergencyName2AutomaticApprove";
            this.checkEditPortalEmergencyPhone1AutomaticApprove.Name = "checkEditPortalEmergencyPhone1AutomaticApprove";
            this.checkEditPortalEmergencyName1AutomaticApprove.Name = "checkEditPortalEmergencyName1AutomaticApprove";
            this.checkEditPortalPersonalEmailAutomaticApprove.Name = "checkEditPortalPersonalEmailAutomaticApprove";
            this.checkEditPortalPersonalMobilePhoneAutomaticApprove.Name = "checkEditPortalPersonalMobilePhoneAutomaticApprove";
            this.checkEditPortalPersonalHousePhoneAutomaticApprove.Name = "checkEditPortalPersonalHousePhoneAutomaticApprove";
            this.checkEditPortalCityAutomaticApprove.Name = "checkEditPortalCityAutomaticApprove";
            this.checkEditPortalPostalCodeAutomaticApprove.Name = "checkEditPortalPostalCodeAutomaticApprove";
            this.checkEditPortalAddressAutomaticApprove.Name = "checkEditPortalAddressAutomaticApprove";
            this.checkEditPortalNibAutomaticApprove.Name = "checkEditPortalNibAutomaticApprove";
            this.checkEditPortalAcademicDegreeAutomaticApprove.Name = "checkEditPortalAcademicDegreeAutomaticApprove";
            this.checkEditPortalNationalityAutomaticApprove.Name = "checkEditPortalNationalityAutomaticApprove";
            this.checkEditPortalNumberOfChildsAutomaticApprove.Name = "checkEditPortalNumberOfChildsAutomaticApprove";
            this.checkEditPortalDependenceNumberAutomaticApprove.Name = "checkEditPortalDependenceNumberAutomaticApprove";
            this.checkEditPortalPassportNumberAutomaticApprove.Name = "checkEditPortalPassportNumberAutomaticApprove";
            this.checkEditPortalSocialSecurityAutomaticApprove.Name = "checkEditPortalSocialSecurityAutomaticApprove";
            this.checkEditPortalFiscalNumberAutomaticApprove.Name = "checkEditPortalFiscalNumberAutomaticApprove";
            this.checkEditPortalIdentityTicketCityAutomaticApprove.Name = "checkEditPortalIdentityTicketCityAutomaticApprove";
            this.checkEditPortalIdentityTicketDateAutomaticApprove.Name = "checkEditPortalIdentityTicketDateAutomaticApprove";
            this.checkEditPortalIdentityTicketAutomaticApprove.Name = "checkEditPortalIdentityTicketAutomaticApprove";
            this.checkEditPortalMaritalStatusAutomaticApprove.Name = "checkEditPortalMaritalStatusAutomaticApprove";
            this.checkEditPortalGenderAutomaticApprove.Name = "checkEditPortalGenderAutomaticApprove";
            this.checkEditPortalDateBirthAutomaticApprove.Name = "checkEditPortalDateBirthAutomaticApprove";
            this.checkEditPortalOnlyViewPersonalData.Name = "checkEditPortalOnlyViewPersonalData";
            this.checkEditPortalShow3NamesBirthday.Name = "checkEditPortalShow3NamesBirthday";
            this.checkEditPortalShowBirthdays.Name = "checkEditPortalShowBirthdays";
            this.checkEditPortalUnmarkVacations.Name = "checkEditPortalUnmarkVacations";
            this.checkEditPortalHalfDayVacations.Name = "checkEditPortalHalfDayVacations";
            this.checkEditPortalHideExtraHours.Name = "checkEditPortalHideExtraHours";
            this.checkEditPortalUseDemo.Name = "checkEditPortalUseDemo";
            this.checkEditTimeMovementsClassifiedWithWorkCode.Name = "checkEditTimeMovementsClassifiedWithWorkCode";
            this.checkEditConnectToAll.Name = "checkEditConnectToAll";
            this.checkEditAutomaticStartAssiduity.Name = "checkEditAutomaticStartAssiduity";
            this.checkEditFreesoft.Name = "checkEditFreesoft";
            this.checkEditFilosoft.Name = "checkEditFilosoft";
            this.checkEditCezanneHR.Name = "checkEditCezanneHR";
            this.checkEditShowWindowsToast.Name = "checkEditShowWindowsToast";
            this.checkEditPortalShowWidgetComms.Name = "checkEditPortalShowWidgetComms";
            this.checkEditPortalShowWidgetAudit.Name = "checkEditPortalShowWidgetAudit";
            this.checkEditPortalShowWidgetMail.Name = "checkEditPortalShowWidgetMail";
            this.checkEditPortalShowWidgetDevices.Name = "checkEditPortalShowWidgetDevices";
            this.checkEditAbsencesChooseOptionOneByOne.Name = "checkEditAbsencesChooseOptionOneByOne";
            this.lookUpEditAlertLocation.Name = "lookUpEditAlertLocation";
            this.spinEditToleranceForAssigningTasksToEmployees.Name = "spinEditToleranceForAssigningTasksToEmployees";
            this.checkEditTasksAreExportedAsEmployees.Name = "checkEditTasksAreExportedAsEmployees";
            this.textEditIpServer.Name = "textEditIpServer";
            this.checkEditFullEffectiveHours.Name = "checkEditFullEffectiveHours";
            this.checkEditIgnoreHolidays.Name = "checkEditIgnoreHolidays";
            this.checkEditShowAbsencesColor.Name = "checkEditShowAbsencesColor";
            this.textEditDescriptionToAppearInDaysWithoutSchedule.Name = "textEditDescriptionToAppearInDaysWithoutSchedule";
            this.checkEditAllDaysInReports.Name = "checkEditAllDaysInReports";
            this.spinEditServerPort.Name = "spinEditServerPort";
            this.colorEditHolidaysBackColor.Name = "colorEditHolidaysBackColor";
            this.colorEditWeekendsTextColor.Name = "colorEditWeekendsTextColor";
            this.colorEditWeekendsBackColor.Name = "colorEditWeekendsBackColor";
            this.spinEditNumberOfDaysToChangePeriod.Name = "spinEditNumberOfDaysToChangePeriod";
            this.spinEditStartDayOfPeriod.Name = "spinEditStartDayOfPeriod";
            this.spinEditMovimentsDashBoardNumberDays.Name = "spinEditMovimentsDashBoardNumberDays";
            this.checkEditMovimentsDashboardShowOnlyLastMov.Name = "checkEditMovimentsDashboardShowOnlyLastMov";
            this.checkEditUseMonitor.Name = "checkEditUseMonitor";
            this.checkEditSendToCloud.Name = "checkEditSendToCloud";
            this.checkEditLoginAD.Name = "checkEditLoginAD";
            this.checkEditNeedToBeInZoneForMovimentsBeAccepted.Name = "checkEditNeedToBeInZoneForMovimentsBeAccepted";
            this.lookUpEditDefaultSchedule.Name = "lookUpEditDefaultSchedule";
            this.lookUpEditGmtTime.Name = "lookUpEditGmtTime";
            this.colorEditExceptionsTextColor.Name = "colorEditExceptionsTextColor";
            this.colorEditExceptionsBackColor.Name = "colorEditExceptionsBackColor";
            this.colorEditHolidaysTextColor.Name = "colorEditHolidaysTextColor";
            this.checkEditSend2FAByEmail.Name = "checkEditSend2FAByEmail";
            this.spinEditNumberMinutes2FA.Name = "spinEditNumberMinutes2FA";
            this.checkEditNeed2FA.Name = "checkEditNeed2FA";
            this.spinEditLimitDepartmentVacations.Name = "spinEditLimitDepartmentVacations";
            this.checkEditSend2FABySMS.Name = "checkEditSend2FABySMS";
            this.checkEditExtraHoursDiscountTolerancePeriod.Name = "checkEditExtraHoursDiscountTolerancePeriod";
            this.checkEditScheduleEntryAndExitHourFixed.Name = "checkEditScheduleEntryAndExitHourFixed";
            this.checkEditWorkHoursOnlyInScheduleTime.Name = "checkEditWorkHoursOnlyInScheduleTime";
            this.checkEditDiscountOneHourDinnerAfter20h.Name = "checkEditDiscountOneHourDinnerAfter20h";
            this.textEditMinTimeForExtraHours.Name = "textEditMinTimeForExtraHours";
            this.checkEditRoundParamExtraHours.Name = "checkEditRoundParamExtraHours";
            this.checkEditExtraTime3030.Name = "checkEditExtraTime3030";
            this.checkEditHiddeExtraHours.Name = "checkEditHiddeExtraHours";
            this.checkEditIgnoreExtraHours.Name = "checkEditIgnoreExtraHours";
            this.checkEditGenerateExceptionsOnExtraHours.Name = "checkEditGenerateExceptionsOnExtraHours";
            this.timeEditInitExtraHourNightShiftEnd.Name = "timeEditInitExtraHourNightShiftEnd";
            this.timeEditInitExtraHourNightShift.Name = "timeEditInitExtraHourNightShift";
            this.spinEditMaxExtraHoursYear.Name = "spinEditMaxExtraHoursYear";
            this.spinEditMaxExtraHoursMonth.Name = "spinEditMaxExtraHoursMonth";
            this.spinEditMaxExtraHoursWeek.Name = "spinEditMaxExtraHoursWeek";
            this.spinEditMaxExtraHoursNotWorkDays.Name = "spinEditMaxExtraHoursNotWorkDays";
            this.spinEditMaxExtraHoursWorkDays.Name = "spinEditMaxExtraHoursWorkDays";
            this.spinEditMinExtraHoursWorkDays.Name = "spinEditMinExtraHoursWorkDays";
            this.checkEditExtraHoursOnHolidayGoesNormal.Name = "checkEditExtraHoursOnHolidayGoesNormal";
            this.checkEditExtraHoursOnSaturdayGoesNormal.Name = "checkEditExtraHoursOnSaturdayGoesNormal";
            this.checkEditExtraHoursOnSundayGoesNormal.Name = "checkEditExtraHoursOnSundayGoesNormal";
            this.checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule.Name = "checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule";
            this.checkEditExtraHoursSundayFullTime.Name = "checkEditExtraHoursSundayFullTime";
            this.timeEditDoNotCountExtraHoursBefore.Name = "timeEditDoNotCountExtraHoursBefore";
            this.checkEditAddMonthlyAbsence.Name = "checkEditAddMonthlyAbsence";
            this.checkEditAbsenceInNotApprove.Name = "checkEditAbsenceInNotApprove";
            this.spinEditMaxLate.Name = "spinEditMaxLate";
            this.checkEditBreakCountToLateTime.Name = "checkEditBreakCountToLateTime";
            this.checkEditToleranceCountToLateEntry.Name = "checkEditToleranceCountToLateEntry";
            this.checkEditAlwaysDiscountLateTime.Name = "checkEditAlwaysDiscountLateTime";
            this.checkEditFaultInCaseOfMissingFixedSchedule.Name = "checkEditFaultInCaseOfMissingFixedSchedule";
            this.checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks.Name = "checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks";
            this.checkEditFaultInCaseOfLateEntryOrEarlyExit.Name = "checkEditFaultInCaseOfLateEntryOrEarlyExit";
            this.spinEditMaxAbsencesWorkDays.Name = "spinEditMaxAbsencesWorkDays";
            this.checkEditAbsenceInNotFullWork.Name = "checkEditAbsenceInNotFullWork";
            this.checkEditDiscountAbsencesFromExpectedHours.Name = "checkEditDiscountAbsencesFromExpectedHours";
            this.checkEditApprovalByLevels.Name = "checkEditApprovalByLevels";
            this.checkEditApprovalByLevelsMoviments.Name = "checkEditApprovalByLevelsMoviments";
            this.checkEditApprovalMovimentsRequired.Name = "checkEditApprovalMovimentsRequired";
            this.checkEditApprovalByLevelsAbsences.Name = "checkEditApprovalByLevelsAbsences";
            this.checkEditApprovalAbsencesRequired.Name = "checkEditApprovalAbsencesRequired";
            this.checkEditApprovalByLevelsVacations.Name = "checkEditApprovalByLevelsVacations";
            this.checkEditApprovalVacationsRequired.Name = "checkEditApprovalVacationsRequired";
            this.spinEditNumberOfApprovals.Name = "spinEditNumberOfApprovals";
            this.checkEditRequiredNumberOfApprovals.Name = "checkEditRequiredNumberOfApprovals";
            this.spinEditNumberDaysRaiseApprovalLevel.Name = "spinEditNumberDaysRaiseApprovalLevel";
            this.checkEditApprovalLevelUp.Name = "checkEditApprovalLevelUp";
            this.checkEditApprovalOlderVacationsRequired.Name = "checkEditApprovalOlderVacationsRequired";
            this.checkEditAutomaticApproveSystemFaults.Name = "checkEditAutomaticApproveSystemFaults";
            this.checkEditNeedApprovedBySuperior.Name = "checkEditNeedApprovedBySuperior";
            this.checkEditApprovalDeleteEmployeesRequired.Name = "checkEditApprovalDeleteEmployeesRequired";
            this.checkEditApprovalEditEmployeesRequired.Name = "checkEditApprovalEditEmployeesRequired";
            this.checkEditApprovalNewEmployeesRequired.Name = "checkEditApprovalNewEmployeesRequired";
            this.checkEditApprovalExtraHoursRequired.Name = "checkEditApprovalExtraHoursRequired";
            this.checkEditSMTPRelay.Name = "checkEditSMTPRelay";
            this.spinEditSmtpPort.Name = "spinEditSmtpPort";
            this.textEditSmtpServer.Name = "textEditSmtpServer";
            this.textEditSmtpName.Name = "textEditSmtpName";
            this.textEditSmtpEmail.Name = "textEditSmtpEmail";
            this.spinEditSmtpTimeout.Name = "spinEditSmtpTimeout";
            this.textEditSmtpPassword.Name = "textEditSmtpPassword";
            this.textEditSmtpLogin.Name = "textEditSmtpLogin";
            this.checkEditSmtpUseCredentials.Name = "checkEditSmtpUseCredentials";
            this.checkEditSmtpSsl.Name = "checkEditSmtpSsl";
            this.checkEditSendEmailsInHtml.Name = "checkEditSendEmailsInHtml";
            this.colorEditApprovalsTextColor.Name = "colorEditApprovalsTextColor";
            this.colorEditApprovalsBackColor.Name = "colorEditApprovalsBackColor";
            this.checkEditAllowTaskMode.Name = "checkEditAllowTaskMode";
            this.checkEditUseLocalTime.Name = "checkEditUseLocalTime";
            this.checkEditAllowMultiSelect.Name = "checkEditAllowMultiSelect";
            this.checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts.Name = "checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts";
            this.textEditServerDatabase.Name = "textEditServerDatabase";
            this.textEditServerPassword.Name = "textEditServerPassword";
            this.textEditServerName.Name = "textEditServerName";
            this.textEditServerLogin.Name = "textEditServerLogin";
            this.textEditAppInstanceName.Name = "textEditAppInstanceName";
            this.spinEditValueToDiscountFromExtraHours.Name = "spinEditValueToDiscountFromExtraHours";
            this.checkEditIgnoreCoordinates.Name = "checkEditIgnoreCoordinates";
            this.checkEditRequiredApprovalMovementsOutsideSchedule.Name = "checkEditRequiredApprovalMovementsOutsideSchedule";
            this.checkEditApprovalByLevelsExtraHours.Name = "checkEditApprovalByLevelsExtraHours";
            this.checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Name = "checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule";
            this.checkEditPortalShowWidgetOccupationDevice.Name = "checkEditPortalShowWidgetOccupationDevice";
            this.checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours.Name = "checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours";
            this.checkEditArtsoft.Name = "checkEditArtsoft";
            this.checkEditSageForAccountants.Name = "checkEditSageForAccountants";
            this.checkEditTOConline.Name = "checkEditTOConline";
            this.spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime.Name = "spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime";
            this.spinEditTimeToRemoveOnDayWithoutSchedule.Name = "spinEditTimeToRemoveOnDayWithoutSchedule";
            this.spinEditToleranceNightWork.Name = "spinEditToleranceNightWork";
            this.checkEditMachinesSelectedInSectorsMovements.Name = "checkEditMachinesSelectedInSectorsMovements";
            this.checkEditSGM.Name = "checkEditSGM";
            this.checkEditroundExtraHoursUp.Name = "checkEditroundExtraHoursUp";
            this.checkEditMovementsExcel.Name = "checkEditMovementsExcel";
            this.checkEditholidayAsNormalDayIfEmployeeHasSchedule.Name = "checkEditholidayAsNormalDayIfEmployeeHasSchedule";
            this.checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors.Name = "checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors";
            this.checkEditPortalShowWidgetExceptions.Name = "checkEditPortalShowWidgetExceptions";
            this.checkEditNeedTaskManagementSectorsMovementsApproval.Name = "checkEditNeedTaskManagementSectorsMovementsApproval";
            this.checkEditneedMobileTaskManagementMovementsApproval.Name = "checkEditneedMobileTaskManagementMovementsApproval";
            this.spinEditautomaticallyApproveTaskManagementMovementsAfterXDays.Name = "spinEditautomaticallyApproveTaskManagementMovementsAfterXDays";
            this.checkEditTimeBeforeOrAfterScheduleAsDayOff.Name = "checkEditTimeBeforeOrAfterScheduleAsDayOff";
            this.checkEditrequiredObservationOnMobile.Name = "checkEditrequiredObservationOnMobile";
            this.checkEditallowCanteenMode.Name = "checkEditallowCanteenMode";
            this.checkEditaddAbsenceIfNoBreakMovements.Name = "checkEditaddAbsenceIfNoBreakMovements";
            this.spinEditminimumTimeCheckAutomaticMovements.Name = "spinEditminimumTimeCheckAutomaticMovements";
            this.spinEditminimumDistanceCheckAutomaticMovements.Name = "spinEditminimumDistanceCheckAutomaticMovements";
            this.checkEditautomaticMovementsInBackGround.Name = "checkEditautomaticMovementsInBackGround";
            this.checkEditautomaticMovements.Name = "checkEditautomaticMovements";
            this.spinEditminimumWokTimeToCountMeal.Name = "spinEditminimumWokTimeToCountMeal";
            this.spinEditminimumWokTimeOnDayOffToCountMeal.Name = "spinEditminimumWokTimeOnDayOffToCountMeal";
            this.checkEditaddAbsenceIfBreakLongerThanDuration.Name = "checkEditaddAbsenceIfBreakLongerThanDuration";
            this.memoEditcustomReportHeaderText.Name = "memoEditcustomReportHeaderText";
            this.checkEditautomaticTaskMovements.Name = "checkEditautomaticTaskMovements";
            this.checkEditmovementsInToleranceCountToWork.Name = "checkEditmovementsInToleranceCountToWork";
            this.checkEditshowExpectedHoursInAllReportDays.Name = "checkEditshowExpectedHoursInAllReportDays";
            this.checkEditmovementsInBreakToleranceCountToWork.Name = "checkEditmovementsInBreakToleranceCountToWork";
            this.checkEditallowSelectAllEmployeesInMobileMultipleMovements.Name = "checkEditallowSelectAllEmployeesInMobileMultipleMovements";
            this.checkEditaddAbsencesAndExtraHoursInExemptSchedules.Name = "checkEditaddAbsencesAndExtraHoursInExemptSchedules";
            this.spinEditnumberOfMonthsToKeepInEticadataTasksIntegration.Name = "spinEditnumberOfMonthsToKeepInEticadataTasksIntegration";
            this.spinEditignoreAllMovimentsBetweenSeconds.Name = "spinEditignoreAllMovimentsBetweenSeconds";
            this.checkEditshowDetailedInformationInOutMobileMovements.Name = "checkEditshowDetailedInformationInOutMobileMovements";
            this.checkEdituseScheduleTimeIfMovementsInTolerancePeriod.Name = "checkEdituseScheduleTimeIfMovementsInTolerancePeriod";
            this.checkEditremoveToleranceTimeFromExtraHours.Name = "checkEditremoveToleranceTimeFromExtraHours";
            this.checkEditGiaf.Name = "checkEditGiaf";
            this.checkEditroundTaskWorkUp.Name = "checkEditroundTaskWorkUp";
            this.checkEditroundTaskWork.Name = "checkEditroundTaskWork";
            this.checkEditroundEffectiveWorkUp.Name = "checkEditroundEffectiveWorkUp";
            this.checkEditroundEffectiveWork.Name = "checkEditroundEffectiveWork";
            this.spinEditroundTaskWorkTime.Name = "spinEditroundTaskWorkTime";
            this.spinEditroundEffectiveWorkTime.Name = "spinEditroundEffectiveWorkTime";
            this.dateEditdateOfNextProofOfLife.Name = "dateEditdateOfNextProofOfLife";
            this.checkEditshowActiveDirectoryLoginPage.Name = "checkEditshowActiveDirectoryLoginPage";
            this.checkEditshowRhNumberInsteadNumberOnReports.Name = "checkEditshowRhNumberInsteadNumberOnReports";
            this.checkEditallowToSendWarningsToAll.Name = "checkEditallowToSendWarningsToAll";
            this.checkEditWintouch.Name = "checkEditWintouch";
            this.checkEdittoleranceTimeDoesNotCountToEffectiveHours.Name = "checkEdittoleranceTimeDoesNotCountToEffectiveHours";
            this.textEditDefaultDomainName.Name = "textEditDefaultDomainName";
            this.checkEditonlyAppearWarningsCreatedAndSentToEmployee.Name = "checkEditonlyAppearWarningsCreatedAndSentToEmployee";
            this.checkEditemployeesOnlyEditWarningsCreatedByThem.Name = "checkEditemployeesOnlyEditWarningsCreatedByThem";
            this.checkEditportalShowWidgetOccupationZones.Name = "checkEditportalShowWidgetOccupationZones";
            this.checkEditTalentia.Name = "checkEditTalentia";
            this.checkEditshowBirthdayInformation.Name = "checkEditshowBirthdayInformation";
            this.checkEditshowEmployeesDepartmentInAllReports.Name = "checkEditshowEmployeesDepartmentInAllReports";
            this.checkEditallowMultipleTasksSimultaneously.Name = "checkEditallowMultipleTasksSimultaneously";
            this.checkEditrequiredMaterialRequestOptions.Name = "checkEditrequiredMaterialRequestOptions";
            this.checkEditdefaultShowPopupsVacations.Name = "checkEditdefaultShowPopupsVacations";
            this.checkEditCentralGest.Name = "checkEditCentralGest";
            this.checkEditPowerGest.Name = "checkEditPowerGest";
            this.spinEditnumberDaysToJustifyAbsences.Name = "spinEditnumberDaysToJustifyAbsences";
            this.checkEditaddFullDayAbsenceOnMaxLate.Name = "checkEditaddFullDayAbsenceOnMaxLate";
            this.spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit.Name = "spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit";
            this.simpleButtonCLean.Name = "simpleButtonCLean";
            this.simpleButtonCLean.Click += new EventHandler(this.simpleButtonCLean_Click);
            this.simpleButtonChoseCompanyLogo.Name = "simpleButtonChoseCompanyLogo";
            this.simpleButtonChoseCompanyLogo.Click += new EventHandler(this.simpleButtonChoseCompanyLogo_Click);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonResetAllOptions.Name = "simpleButtonResetAllOptions";
            this.simpleButtonResetAllOptions.Click += new EventHandler(this.simpleButtonResetAllOptions_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonLocateDirBackup.Name = "simpleButtonLocateDirBackup";
            this.simpleButtonLocateDirBackup.Click += new EventHandler(this.simpleButtonLocateDirBackup_Click);
            this.simpleButtonBackup.Name = "simpleButtonBackup";
            this.simpleButtonBackup.Click += new EventHandler(this.simpleButtonBackup_Click);
            this.simpleButtonLocate.Name = "simpleButtonLocate";
            this.simpleButtonLocate.Click += new EventHandler(this.simpleButtonLocate_Click);
            this.simpleButtonRestore.Name = "simpleButtonRestore";
            this.simpleButtonRestore.Click += new EventHandler(this.simpleButtonRestore_Click);
            this.simpleButtonRestoreLite.Name = "simpleButtonRestoreLite";
            this.simpleButtonRestoreLite.Click += new EventHandler(this.simpleButtonRestoreLite_Click);
            this.simpleButtonLocateBackupLite.Name = "simpleButtonLocateBackupLite";
            this.simpleButtonLocateBackupLite.Click += new EventHandler(this.simpleButtonLocateBackupLite_Click);
            this.simpleButtonLocateRestoreBackLite.Name = "simpleButtonLocateRestoreBackLite";
            this.simpleButtonLocateRestoreBackLite.Click += new EventHandler(this.simpleButtonLocateRestoreBackLite_Click);
            this.simpleButtonDoBackupLite.Name = "simpleButtonDoBackupLite";
            this.simpleButtonDoBackupLite.Click += new EventHandler(this.simpleButtonDoBackupLite_Click);
            this.simpleButtonLocateFileToBack.Name = "simpleButtonLocateFileToBack";
            this.simpleButtonLocateFileToBack.Click += new EventHandler(this.simpleButtonLocateFileToBack_Click);
            this.simpleButtonConfigureDatabase.Name = "simpleButtonConfigureDatabase";
            this.simpleButtonConfigureDatabase.Click += new EventHandler(this.simpleButtonConfigureDatabase_Click);
            this.simpleButtonTestSendEmail.Name = "simpleButtonTestSendEmail";
            this.simpleButtonTestSendEmail.Click += new EventHandler(this.simpleButtonTestSendEmail_Click);
            this.simpleButtonRestartService.Name = "simpleButtonRestartService";
            this.simpleButtonRestartService.Click += new EventHandler(this.simpleButtonRestartService_Click);
            this.simpleButtonTestSyncDatabase.Name = "simpleButtonTestSyncDatabase";
            this.simpleButtonTestSyncDatabase.Click += new EventHandler(this.simpleButtonTestSyncDatabase_Click);
            this.checkEditMicrosoftAccess.CheckedChanged += new EventHandler(this.checkEditMicrosoftAccess_CheckedChanged);
            this.checkEditLoginAD.CheckedChanged += new EventHandler(this.checkEditLoginAD_CheckedChanged);
            this.checkEditNeed2FA.CheckedChanged += new EventHandler(this.checkEditNeed2FA_CheckedChanged);
            this.checkEditSmtpUseCredentials.CheckedChanged += new EventHandler(this.checkEditSmtpUseCredentials_CheckedChanged);
            this.checkEditApprovalByLevels.CheckedChanged += new EventHandler(this.checkEditApprovalByLevels_CheckedChanged);
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditSmtpPassword.Properties.PasswordChar = '*';
            this.textEditServerPassword.Properties.PasswordChar = '*';

            // The application
            this.layoutControlGroup1.AddItem("Authentication Try Permited", this.spinEditNumLoginTries);
            this.layoutControl1.Controls.Add(this.spinEditNumLoginTries);
            this.layoutControlGroup1.AddItem("Default Look And Feel", this.comboBoxEditApplicationSkin);
            this.layoutControl1.Controls.Add(this.comboBoxEditApplicationSkin);
            this.layoutControlGroup1.AddItem("App Language", this.radioGroupLanguage);
            this.layoutControl1.Controls.Add(this.radioGroupLanguage);
            this.layoutControlGroup1.AddItem(Resx.CompanyName, this.textEditCompanyName);
            this.layoutControl1.Controls.Add(this.textEditCompanyName);
            this.layoutControlGroup1.AddItem("", this.pictureEditCompanyLogo).TextVisible = false;
            this.layoutControl1.Controls.Add(this.pictureEditCompanyLogo);
            this.layoutControlGroup1.AddItem("", this.simpleButtonCLean).TextVisible = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCLean);
            this.layoutControlGroup1.AddItem("", this.simpleButtonChoseCompanyLogo).TextVisible = false;
            this.layoutControl1.Controls.Add(this.simpleButtonChoseCompanyLogo);
            this.layoutControlGroup1.AddItem("Company Address", this.textEditCompanyAddress);
            this.layoutControl1.Controls.Add(this.textEditCompanyAddress);
            this.layoutControlGroup1.AddItem("Company NIF", this.textEditCompanyNIF);
            this.layoutControl1.Controls.Add(this.textEditCompanyNIF);
            this.layoutControlGroup1.AddItem("Company Fax", this.textEditCompanyFax);
            this.layoutControl1.Controls.Add(this.textEditCompanyFax);
            this.layoutControlGroup1.AddItem(Resx.CompanyPhone, this.textEditCompanyPhone);
            this.layoutControl1.Controls.Add(this.textEditCompanyPhone);
            this.layoutControlGroup1.AddItem("Company City", this.textEditCompanyCity);
            this.layoutControl1.Controls.Add(this.textEditCompanyCity);
            this.layoutControlGroup1.AddItem("Company Zip Code", this.textEditCompanyZipCode);
            this.layoutControl1.Controls.Add(this.textEditCompanyZipCode);
            this.layoutControlGroup1.AddItem(Resx.CompanyEmail, this.textEditCompanyEmail);
            this.layoutControl1.Controls.Add(this.textEditCompanyEmail);
            this.layoutControlGroup1.AddItem("Company Country", this.textEditCompanyCountry);
            this.layoutControl1.Controls.Add(this.textEditCompanyCountry);
            this.layoutControlGroup1.AddItem(Resx.Password, this.textEditPassword);
            this.layoutControl1.Controls.Add(this.textEditPassword);
            this.layoutControlGroup1.AddItem(Resx.Login, this.textEditLogin);
            this.layoutControl1.Controls.Add(this.textEditLogin);
            this.layoutControlGroup1.AddItem("Password Regex", this.textEditPasswordRegex);
            this.layoutControl1.Controls.Add(this.textEditPasswordRegex);
            this.layoutControlGroup1.AddItem("", this.checkEditIgnoreStatistics).TextVisible = false;
            this.layoutControl1.Controls.Add(this.checkEditIgnoreStatistics);
            this.layoutControlGroup1.AddItem("Timetrack Portal URL", this.textEditPortalURL);
            this.layoutControl1.Controls.Add(this.textEditPortalURL);
            this.layoutControlGroup1.AddItem("", this.checkEditConnectToAll).TextVisible = false;
            this.layoutControl1.Controls.Add(this.checkEditConnectToAll);
            this.layoutControlGroup1.AddItem("", this.checkEditShowWindowsToast).TextVisible = false;
            this.layoutControl1.Controls.Add(this.checkEditShowWindowsToast);
            this.layoutControlGroup1.AddItem("", this.checkEditAbsencesChooseOptionOneByOne).TextVisible = false;
            this.layoutControl1.Controls.Add(this.checkEditAbsencesChooseOptionOneByOne);
            this.layoutControlGroup1.AddItem("Alert Location", this.lookUpEditAlertLocation);
            this.layoutControl1.Controls.Add(this.lookUpEditAlertLocation);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.xtraTabPageAplication.Name = "xtraTabPageAplication";
            this.xtraTabPageAplication.Controls.Add(this.layoutControl1);

            // The parameters of the work days and hours
            this.layoutControlGroup2.AddItem("Time Between Movs", this.spinEditTimeBetweenMovs);
            this.layoutControl2.Controls.Add(this.spinEditTimeBetweenMovs);
            this.layoutControlGroup2.AddItem("Time To Check On Start", this.spinEditTimeToCheckOnStart);
            this.layoutControl2.Controls.Add(this.spinEditTimeToCheckOnStart);
            this.layoutControlGroup2.AddItem("Verify Data Base Connection", this.comboBoxEditPeriodTimeDBConn);
            this.layoutControl2.Controls.Add(this.comboBoxEditPeriodTimeDBConn);
            this.layoutControlGroup2.AddItem("", this.checkEditplaySounds).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditplaySounds);
            this.layoutControlGroup2.AddItem("", this.checkEditWebAccess).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditWebAccess);
            this.layoutControlGroup2.AddItem("", this.checkEditAutoLoadUSBfingers).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAutoLoadUSBfingers);
            this.layoutControlGroup2.AddItem("", this.checkEditGprsModule).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditGprsModule);
            this.layoutControlGroup2.AddItem("", this.checkEditSundayFaultsFD).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditSundayFaultsFD);
            this.layoutControlGroup2.AddItem("", this.checkEditAutomaticOutOnDayEnd).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAutomaticOutOnDayEnd);
            this.layoutControlGroup2.AddItem("", this.checkEditAutoAnaliseMovs).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAutoAnaliseMovs);
            this.layoutControlGroup2.AddItem("", this.checkEdit1RemoveLunchHour).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEdit1RemoveLunchHour);
            this.layoutControlGroup2.AddItem("", this.checkEdit1RemoveLunchHourIsent).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEdit1RemoveLunchHourIsent);
            this.layoutControlGroup2.AddItem("", this.checkEditCheckMovsOnInit).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditCheckMovsOnInit);
            this.layoutControlGroup2.AddItem("Time Check Movs", this.timeEditTimeCheckMovs);
            this.layoutControl2.Controls.Add(this.timeEditTimeCheckMovs);
            this.layoutControlGroup2.AddItem("Hour Package Max Month Pass", this.spinEditHourPackageMaxMonthPass);
            this.layoutControl2.Controls.Add(this.spinEditHourPackageMaxMonthPass);
            this.layoutControlGroup2.AddItem("Hour Package Max Month Minutes", this.spinEditHourPackageMaxMonthMinutes);
            this.layoutControl2.Controls.Add(this.spinEditHourPackageMaxMonthMinutes);
            this.layoutControlGroup2.AddItem("Hour Package Max Day Minutes", this.spinEditHourPackageMaxDayMinutes);
            this.layoutControl2.Controls.Add(this.spinEditHourPackageMaxDayMinutes);
            this.layoutControlGroup2.AddItem("Balance Type", this.comboBoxEditBalanceType);
            this.layoutControl2.Controls.Add(this.comboBoxEditBalanceType);
            this.layoutControlGroup2.AddItem("", this.checkEditAutomaticRecalc).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAutomaticRecalc);
            this.layoutControlGroup2.AddItem("Hour To Change Day", this.timeEditHourToChangeDay);
            this.layoutControl2.Controls.Add(this.timeEditHourToChangeDay);
            this.layoutControlGroup2.AddItem("Manage IRS", this.comboBoxEditIRS);
            this.layoutControl2.Controls.Add(this.comboBoxEditIRS);
            this.layoutControlGroup2.AddItem("", this.checkEditShowAddMovimentsPage).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditShowAddMovimentsPage);
            this.layoutControlGroup2.AddItem("Task Management Index Value", this.textEditIndexValue);
            this.layoutControl2.Controls.Add(this.textEditIndexValue);
            this.layoutControlGroup2.AddItem("Task Management Index Type", this.lookUpEditIndexType);
            this.layoutControl2.Controls.Add(this.lookUpEditIndexType);
            this.layoutControlGroup2.AddItem("Time Between Access Movs", this.spinEditTimeBetweenAccessMovs);
            this.layoutControl2.Controls.Add(this.spinEditTimeBetweenAccessMovs);
            this.layoutControlGroup2.AddItem("", this.checkEditAccessTimeMovimentWithWorkCode).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAccessTimeMovimentWithWorkCode);
            this.layoutControlGroup2.AddItem("Time Ignore Task Movs", this.spinEditTimeIgnoreTaskMovs);
            this.layoutControl2.Controls.Add(this.spinEditTimeIgnoreTaskMovs);
            this.layoutControlGroup2.AddItem("", this.checkEditAutomaticCloseTask).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAutomaticCloseTask);
            this.layoutControlGroup2.AddItem("", this.checkEditIgnoreMovimentsDateGreaterThanToday).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditIgnoreMovimentsDateGreaterThanToday);
            this.layoutControlGroup2.AddItem("", this.checkEditIgnoreSecondsOfMovements).TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditIgnoreSecondsOfMovements);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Dock = DockStyle.Fill;
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabPageParameters.Controls.Add(this.layoutControl2);

            // Backup and restore of the database
            this.layoutControlGroupBackupBD.AddItem("Path Backup", this.textEditPathBackup);
            this.layoutControl3.Controls.Add(this.textEditPathBackup);
            this.layoutControlGroupBackupBD.AddItem("", this.simpleButtonLocateDirBackup).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonLocateDirBackup);
            this.layoutControlGroupBackupBD.AddItem("", this.simpleButtonBackup).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonBackup);
            this.layoutControlGroupBackupBD.AddItem("Restore File", this.textEditRestoreFile);
            this.layoutControl3.Controls.Add(this.textEditRestoreFile);
            this.layoutControlGroupBackupBD.AddItem("", this.simpleButtonLocate).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonLocate);
            this.layoutControlGroupBackupBD.AddItem("", this.simpleButtonRestore).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonRestore);
            this.layoutControlGroupBackupBD.AddItem("BDname", this.textEditBDname);
            this.layoutControl3.Controls.Add(this.textEditBDname);
            this.layoutControlGroupBackupSqlite.AddItem("", this.simpleButtonRestoreLite).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonRestoreLite);
            this.layoutControlGroupBackupSqlite.AddItem("", this.simpleButtonLocateBackupLite).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonLocateBackupLite);
            this.layoutControlGroupBackupSqlite.AddItem("Restore File Sqlite", this.textEditRestoreFileSqlite);
            this.layoutControl3.Controls.Add(this.textEditRestoreFileSqlite);
            this.layoutControlGroupBackupSqlite.AddItem("Path Backup Sqlite", this.textEditPathBackupSqlite);
            this.layoutControl3.Controls.Add(this.textEditPathBackupSqlite);
            this.layoutControlGroupBackupSqlite.AddItem("", this.simpleButtonLocateRestoreBackLite).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonLocateRestoreBackLite);
            this.layoutControlGroupBackupSqlite.AddItem("", this.simpleButtonDoBackupLite).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonDoBackupLite);
            this.layoutControlGroupBackupSqlite.AddItem("DBFile Sqlite", this.textEditDBFileSqlite);
            this.layoutControl3.Controls.Add(this.textEditDBFileSqlite);
            this.layoutControlGroupBackupSqlite.AddItem("", this.simpleButtonLocateFileToBack).TextVisible = false;
            this.layoutControl3.Controls.Add(this.simpleButtonLocateFileToBack);
            this.layoutControlGroupBackupBD.Text = "SQL Server";
            this.layoutControlGroupBackupSqlite.Text = "SQLite";
            this.layoutControlGroup3.AddItem(this.layoutControlGroupBackupBD);
            this.layoutControlGroup3.AddItem(this.layoutControlGroupBackupSqlite);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Dock = DockStyle.Fill;
            this.xtraTabPageDB.Name = "xtraTabPageDB";
            this.xtraTabPageDB.Controls.Add(this.layoutControl3);
            this.groupControlDataBase.Name = "groupControlDataBase";
            this.groupControlDataBase.Dock = DockStyle.Bottom;
            this.groupControlDataBase.Height = 260;
            this.groupControlDataBase.Controls.Add(this.layoutControl8);
            this.xtraTabPageDB.Controls.Add(this.groupControlDataBase);

            // The integrations shown in import/export
            this.layoutControlGroup4.AddItem("", this.checkEditEticadata).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditEticadata);
            this.layoutControlGroup4.AddItem("", this.checkEditDrarilin).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditDrarilin);
            this.layoutControlGroup4.AddItem("", this.checkEditSAP).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSAP);
            this.layoutControlGroup4.AddItem("", this.checkEditDynamics).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditDynamics);
            this.layoutControlGroup4.AddItem("", this.checkEditSageRH).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSageRH);
            this.layoutControlGroup4.AddItem("", this.checkEditSage).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSage);
            this.layoutControlGroup4.AddItem("", this.checkEditSendysExportEmployees).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSendysExportEmployees);
            this.layoutControlGroup4.AddItem("", this.checkEditSendysImportEmployees).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSendysImportEmployees);
            this.layoutControlGroup4.AddItem("", this.checkEditMicrosoftExcel).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMicrosoftExcel);
            this.layoutControlGroup4.AddItem("", this.checkEditAIRC).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditAIRC);
            this.layoutControlGroup4.AddItem("", this.checkEditMINIMAL).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMINIMAL);
            this.layoutControlGroup4.AddItem("", this.checkEditCASO).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditCASO);
            this.layoutControlGroup4.AddItem("", this.checkEditWinGSL).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditWinGSL);
            this.layoutControlGroup4.AddItem("", this.checkEditINFOSMulti).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditINFOSMulti);
            this.layoutControlGroup4.AddItem("", this.checkEditMicrosoftAccess).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMicrosoftAccess);
            this.layoutControlGroup4.AddItem("", this.checkEditMEDIDATA).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMEDIDATA);
            this.layoutControlGroup4.AddItem("", this.checkEditMETA4).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMETA4);
            this.layoutControlGroup4.AddItem("", this.checkEditSiRHus).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSiRHus);
            this.layoutControlGroup4.AddItem("", this.checkEditNorreRel).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditNorreRel);
            this.layoutControlGroup4.AddItem("", this.checkEditTwoSoft).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditTwoSoft);
            this.layoutControlGroup4.AddItem("", this.checkEditPrimaveraTask).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditPrimaveraTask);
            this.layoutControlGroup4.AddItem("", this.checkEditPrimaveraWS).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditPrimaveraWS);
            this.layoutControlGroup4.AddItem("", this.checkEditPrimavera).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditPrimavera);
            this.layoutControlGroup4.AddItem("", this.checkEditPHC).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditPHC);
            this.layoutControlGroup4.AddItem("", this.checkEditTSR).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditTSR);
            this.layoutControlGroup4.AddItem("", this.checkEditTasks).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditTasks);
            this.layoutControlGroup4.AddItem("", this.checkEditRenvelin).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditRenvelin);
            this.layoutControlGroup4.AddItem("", this.checkEditCalvafen).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditCalvafen);
            this.layoutControlGroup4.AddItem("", this.checkEditScalesExcel).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditScalesExcel);
            this.layoutControlGroup4.AddItem("", this.checkEditGeRHuPPresences).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditGeRHuPPresences);
            this.layoutControlGroup4.AddItem("", this.checkEditGeRHuPAbsences).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditGeRHuPAbsences);
            this.layoutControlGroup4.AddItem("", this.checkEditCustomExcel).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditCustomExcel);
            this.layoutControlGroup4.AddItem("", this.checkEditEticadataSQL).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditEticadataSQL);
            this.layoutControlGroup4.AddItem("", this.checkEditSagePastelPayroll).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSagePastelPayroll);
            this.layoutControlGroup4.AddItem("", this.checkEditFreesoft).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditFreesoft);
            this.layoutControlGroup4.AddItem("", this.checkEditFilosoft).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditFilosoft);
            this.layoutControlGroup4.AddItem("", this.checkEditCezanneHR).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditCezanneHR);
            this.layoutControlGroup4.AddItem("", this.checkEditArtsoft).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditArtsoft);
            this.layoutControlGroup4.AddItem("", this.checkEditSageForAccountants).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSageForAccountants);
            this.layoutControlGroup4.AddItem("", this.checkEditTOConline).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditTOConline);
            this.layoutControlGroup4.AddItem("", this.checkEditSGM).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditSGM);
            this.layoutControlGroup4.AddItem("", this.checkEditMovementsExcel).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditMovementsExcel);
            this.layoutControlGroup4.AddItem("", this.checkEditGiaf).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditGiaf);
            this.layoutControlGroup4.AddItem("", this.checkEditWintouch).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditWintouch);
            this.layoutControlGroup4.AddItem("", this.checkEditTalentia).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditTalentia);
            this.layoutControlGroup4.AddItem("", this.checkEditCentralGest).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditCentralGest);
            this.layoutControlGroup4.AddItem("", this.checkEditPowerGest).TextVisible = false;
            this.layoutControl4.Controls.Add(this.checkEditPowerGest);
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Dock = DockStyle.Fill;
            this.xtraTabPageOthers.Name = "xtraTabPageOthers";
            this.xtraTabPageOthers.Controls.Add(this.layoutControl4);

            // The portal
            this.layoutControlGroup14.AddItem("Portal Password Regex", this.textEditPortalPasswordRegex);
            this.layoutControl9.Controls.Add(this.textEditPortalPasswordRegex);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetContingents).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetContingents);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetOccupation).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetOccupation);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetMoviments).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetMoviments);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetNews).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetNews);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetAlerts).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetAlerts);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowInfoHumanResources).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowInfoHumanResources);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalEmergencyPhone2AutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalEmergencyPhone2AutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalEmergencyName2AutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalEmergencyName2AutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalEmergencyPhone1AutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalEmergencyPhone1AutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalEmergencyName1AutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalEmergencyName1AutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalPersonalEmailAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalPersonalEmailAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalPersonalMobilePhoneAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalPersonalMobilePhoneAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalPersonalHousePhoneAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalPersonalHousePhoneAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalCityAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalCityAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalPostalCodeAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalPostalCodeAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalAddressAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalAddressAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalNibAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalNibAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalAcademicDegreeAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalAcademicDegreeAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalNationalityAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalNationalityAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalNumberOfChildsAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalNumberOfChildsAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalDependenceNumberAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalDependenceNumberAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalPassportNumberAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalPassportNumberAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalSocialSecurityAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalSocialSecurityAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalFiscalNumberAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalFiscalNumberAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalIdentityTicketCityAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalIdentityTicketCityAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalIdentityTicketDateAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalIdentityTicketDateAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalIdentityTicketAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalIdentityTicketAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalMaritalStatusAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalMaritalStatusAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalGenderAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalGenderAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalDateBirthAutomaticApprove).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalDateBirthAutomaticApprove);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalOnlyViewPersonalData).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalOnlyViewPersonalData);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShow3NamesBirthday).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShow3NamesBirthday);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowBirthdays).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowBirthdays);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalUnmarkVacations).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalUnmarkVacations);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalHalfDayVacations).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalHalfDayVacations);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalHideExtraHours).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalHideExtraHours);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalUseDemo).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalUseDemo);
            this.layoutControlGroup14.AddItem("", this.checkEditTimeMovementsClassifiedWithWorkCode).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditTimeMovementsClassifiedWithWorkCode);
            this.layoutControlGroup14.AddItem("", this.checkEditAutomaticStartAssiduity).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditAutomaticStartAssiduity);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetComms).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetComms);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetAudit).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetAudit);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetMail).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetMail);
            this.layoutControlGroup14.AddItem("", this.checkEditPortalShowWidgetDevices).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditPortalShowWidgetDevices);
            this.layoutControlGroup14.AddItem(Resx.ToleranceForAssigningTasksToEmployees, this.spinEditToleranceForAssigningTasksToEmployees);
            this.layoutControl9.Controls.Add(this.spinEditToleranceForAssigningTasksToEmployees);
            this.layoutControlGroup14.AddItem("", this.checkEditTasksAreExportedAsEmployees).TextVisible = false;
            this.layoutControl9.Controls.Add(this.checkEditTasksAreExportedAsEmployees);
            this.layoutControl9.Root = this.layoutControlGroup14;
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.Dock = DockStyle.Fill;
            this.xtraTabPagePortal.Name = "xtraTabPagePortal";
            this.xtraTabPagePortal.Controls.Add(this.layoutControl9);

            // Other options
            this.layoutControlGroup18.AddItem("", this.simpleButtonRestartService).TextVisible = false;
            this.layoutControl12.Controls.Add(this.simpleButtonRestartService);
            this.layoutControlGroup18.AddItem(Resx.IpServer, this.textEditIpServer);
            this.layoutControl12.Controls.Add(this.textEditIpServer);
            this.layoutControlGroup18.AddItem("", this.checkEditFullEffectiveHours).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditFullEffectiveHours);
            this.layoutControlGroup18.AddItem("", this.checkEditIgnoreHolidays).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditIgnoreHolidays);
            this.layoutControlGroup18.AddItem("", this.checkEditShowAbsencesColor).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditShowAbsencesColor);
            this.layoutControlGroup18.AddItem(Resx.DescriptionToAppearInDaysWithoutSchedule, this.textEditDescriptionToAppearInDaysWithoutSchedule);
            this.layoutControl12.Controls.Add(this.textEditDescriptionToAppearInDaysWithoutSchedule);
            this.layoutControlGroup18.AddItem("", this.checkEditAllDaysInReports).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditAllDaysInReports);
            this.layoutControlGroup18.AddItem("Server Port", this.spinEditServerPort);
            this.layoutControl12.Controls.Add(this.spinEditServerPort);
            this.layoutControlGroup18.AddItem(Resx.HolidaysBackColor, this.colorEditHolidaysBackColor);
            this.layoutControl12.Controls.Add(this.colorEditHolidaysBackColor);
            this.layoutControlGroup18.AddItem(Resx.WeekendsTextColor, this.colorEditWeekendsTextColor);
            this.layoutControl12.Controls.Add(this.colorEditWeekendsTextColor);
            this.layoutControlGroup18.AddItem(Resx.WeekendsBackColor, this.colorEditWeekendsBackColor);
            this.layoutControl12.Controls.Add(this.colorEditWeekendsBackColor);
            this.layoutControlGroup18.AddItem(Resx.NumberOfDaysToChangePeriod, this.spinEditNumberOfDaysToChangePeriod);
            this.layoutControl12.Controls.Add(this.spinEditNumberOfDaysToChangePeriod);
            this.layoutControlGroup18.AddItem(Resx.StartDayOfPeriod, this.spinEditStartDayOfPeriod);
            this.layoutControl12.Controls.Add(this.spinEditStartDayOfPeriod);
            this.layoutControlGroup18.AddItem(Resx.MovimentsDashBoardNumberDays, this.spinEditMovimentsDashBoardNumberDays);
            this.layoutControl12.Controls.Add(this.spinEditMovimentsDashBoardNumberDays);
            this.layoutControlGroup18.AddItem("", this.checkEditMovimentsDashboardShowOnlyLastMov).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditMovimentsDashboardShowOnlyLastMov);
            this.layoutControlGroup18.AddItem("", this.checkEditUseMonitor).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditUseMonitor);
            this.layoutControlGroup18.AddItem("", this.checkEditSendToCloud).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditSendToCloud);
            this.layoutControlGroup18.AddItem("", this.checkEditLoginAD).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditLoginAD);
            this.layoutControlGroup18.AddItem("", this.checkEditNeedToBeInZoneForMovimentsBeAccepted).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditNeedToBeInZoneForMovimentsBeAccepted);
            this.layoutControlGroup18.AddItem("Default Schedule", this.lookUpEditDefaultSchedule);
            this.layoutControl12.Controls.Add(this.lookUpEditDefaultSchedule);
            this.layoutControlGroup18.AddItem("Gmt Time", this.lookUpEditGmtTime);
            this.layoutControl12.Controls.Add(this.lookUpEditGmtTime);
            this.layoutControlGroup18.AddItem(Resx.ExceptionsTextColor, this.colorEditExceptionsTextColor);
            this.layoutControl12.Controls.Add(this.colorEditExceptionsTextColor);
            this.layoutControlGroup18.AddItem(Resx.ExceptionsBackColor, this.colorEditExceptionsBackColor);
            this.layoutControl12.Controls.Add(this.colorEditExceptionsBackColor);
            this.layoutControlGroup18.AddItem(Resx.HolidaysTextColor, this.colorEditHolidaysTextColor);
            this.layoutControl12.Controls.Add(this.colorEditHolidaysTextColor);
            this.layoutControlGroup18.AddItem("", this.checkEditSend2FAByEmail).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditSend2FAByEmail);
            this.layoutControlGroup18.AddItem("Number Minutes2 FA", this.spinEditNumberMinutes2FA);
            this.layoutControl12.Controls.Add(this.spinEditNumberMinutes2FA);
            this.layoutControlGroup18.AddItem("", this.checkEditNeed2FA).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditNeed2FA);
            this.layoutControlGroup18.AddItem(Resx.LimitDepartmentVacations, this.spinEditLimitDepartmentVacations);
            this.layoutControl12.Controls.Add(this.spinEditLimitDepartmentVacations);
            this.layoutControlGroup18.AddItem("", this.checkEditSend2FABySMS).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditSend2FABySMS);
            this.layoutControlGroup18.AddItem("Value To Discount From Extra Hours", this.spinEditValueToDiscountFromExtraHours);
            this.layoutControl12.Controls.Add(this.spinEditValueToDiscountFromExtraHours);
            this.layoutControlGroup18.AddItem("", this.checkEditIgnoreCoordinates).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditIgnoreCoordinates);
            this.layoutControlGroup18.AddItem("", this.checkEditRequiredApprovalMovementsOutsideSchedule).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditRequiredApprovalMovementsOutsideSchedule);
            this.layoutControlGroup18.AddItem("", this.checkEditApprovalByLevelsExtraHours).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditApprovalByLevelsExtraHours);
            this.layoutControlGroup18.AddItem("", this.checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule);
            this.layoutControlGroup18.AddItem("", this.checkEditPortalShowWidgetOccupationDevice).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditPortalShowWidgetOccupationDevice);
            this.layoutControlGroup18.AddItem("", this.checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditAllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours);
            this.layoutControlGroup18.AddItem("Min Work Time On Day Without Schedule To Remove Time", this.spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime);
            this.layoutControl12.Controls.Add(this.spinEditMinWorkTimeOnDayWithoutScheduleToRemoveTime);
            this.layoutControlGroup18.AddItem("Time To Remove On Day Without Schedule", this.spinEditTimeToRemoveOnDayWithoutSchedule);
            this.layoutControl12.Controls.Add(this.spinEditTimeToRemoveOnDayWithoutSchedule);
            this.layoutControlGroup18.AddItem("Tolerance Night Work", this.spinEditToleranceNightWork);
            this.layoutControl12.Controls.Add(this.spinEditToleranceNightWork);
            this.layoutControlGroup18.AddItem("", this.checkEditMachinesSelectedInSectorsMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditMachinesSelectedInSectorsMovements);
            this.layoutControlGroup18.AddItem("", this.checkEditroundExtraHoursUp).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditroundExtraHoursUp);
            this.layoutControlGroup18.AddItem("", this.checkEditholidayAsNormalDayIfEmployeeHasSchedule).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditholidayAsNormalDayIfEmployeeHasSchedule);
            this.layoutControlGroup18.AddItem("", this.checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditOnlyShowToRolesOnlyIsDataDaysWithErrors);
            this.layoutControlGroup18.AddItem("", this.checkEditPortalShowWidgetExceptions).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditPortalShowWidgetExceptions);
            this.layoutControlGroup18.AddItem("", this.checkEditNeedTaskManagementSectorsMovementsApproval).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditNeedTaskManagementSectorsMovementsApproval);
            this.layoutControlGroup18.AddItem("", this.checkEditneedMobileTaskManagementMovementsApproval).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditneedMobileTaskManagementMovementsApproval);
            this.layoutControlGroup18.AddItem("Automatically Approve Task Management Movements After XDays", this.spinEditautomaticallyApproveTaskManagementMovementsAfterXDays);
            this.layoutControl12.Controls.Add(this.spinEditautomaticallyApproveTaskManagementMovementsAfterXDays);
            this.layoutControlGroup18.AddItem("", this.checkEditTimeBeforeOrAfterScheduleAsDayOff).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditTimeBeforeOrAfterScheduleAsDayOff);
            this.layoutControlGroup18.AddItem("", this.checkEditrequiredObservationOnMobile).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditrequiredObservationOnMobile);
            this.layoutControlGroup18.AddItem("", this.checkEditallowCanteenMode).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditallowCanteenMode);
            this.layoutControlGroup18.AddItem("", this.checkEditaddAbsenceIfNoBreakMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditaddAbsenceIfNoBreakMovements);
            this.layoutControlGroup18.AddItem("Minimum Time Check Automatic Movements", this.spinEditminimumTimeCheckAutomaticMovements);
            this.layoutControl12.Controls.Add(this.spinEditminimumTimeCheckAutomaticMovements);
            this.layoutControlGroup18.AddItem("Minimum Distance Check Automatic Movements", this.spinEditminimumDistanceCheckAutomaticMovements);
            this.layoutControl12.Controls.Add(this.spinEditminimumDistanceCheckAutomaticMovements);
            this.layoutControlGroup18.AddItem("", this.checkEditautomaticMovementsInBackGround).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditautomaticMovementsInBackGround);
            this.layoutControlGroup18.AddItem("", this.checkEditautomaticMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditautomaticMovements);
            this.layoutControlGroup18.AddItem("Minimum Wok Time To Count Meal", this.spinEditminimumWokTimeToCountMeal);
            this.layoutControl12.Controls.Add(this.spinEditminimumWokTimeToCountMeal);
            this.layoutControlGroup18.AddItem("Minimum Wok Time On Day Off To Count Meal", this.spinEditminimumWokTimeOnDayOffToCountMeal);
            this.layoutControl12.Controls.Add(this.spinEditminimumWokTimeOnDayOffToCountMeal);
            this.layoutControlGroup18.AddItem("", this.checkEditaddAbsenceIfBreakLongerThanDuration).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditaddAbsenceIfBreakLongerThanDuration);
            this.layoutControlGroup18.AddItem("Custom Report Header Text", this.memoEditcustomReportHeaderText);
            this.layoutControl12.Controls.Add(this.memoEditcustomReportHeaderText);
            this.layoutControlGroup18.AddItem("", this.checkEditautomaticTaskMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditautomaticTaskMovements);
            this.layoutControlGroup18.AddItem("", this.checkEditmovementsInToleranceCountToWork).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditmovementsInToleranceCountToWork);
            this.layoutControlGroup18.AddItem("", this.checkEditshowExpectedHoursInAllReportDays).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowExpectedHoursInAllReportDays);
            this.layoutControlGroup18.AddItem("", this.checkEditmovementsInBreakToleranceCountToWork).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditmovementsInBreakToleranceCountToWork);
            this.layoutControlGroup18.AddItem("", this.checkEditallowSelectAllEmployeesInMobileMultipleMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditallowSelectAllEmployeesInMobileMultipleMovements);
            this.layoutControlGroup18.AddItem("", this.checkEditaddAbsencesAndExtraHoursInExemptSchedules).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditaddAbsencesAndExtraHoursInExemptSchedules);
            this.layoutControlGroup18.AddItem(Resx.NumberOfMonthsToKeepInEticadataTasksIntegration, this.spinEditnumberOfMonthsToKeepInEticadataTasksIntegration);
            this.layoutControl12.Controls.Add(this.spinEditnumberOfMonthsToKeepInEticadataTasksIntegration);
            this.layoutControlGroup18.AddItem(Resx.IgnoreAllMovimentsBetweenSeconds, this.spinEditignoreAllMovimentsBetweenSeconds);
            this.layoutControl12.Controls.Add(this.spinEditignoreAllMovimentsBetweenSeconds);
            this.layoutControlGroup18.AddItem("", this.checkEditshowDetailedInformationInOutMobileMovements).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowDetailedInformationInOutMobileMovements);
            this.layoutControlGroup18.AddItem("", this.checkEdituseScheduleTimeIfMovementsInTolerancePeriod).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEdituseScheduleTimeIfMovementsInTolerancePeriod);
            this.layoutControlGroup18.AddItem("", this.checkEditremoveToleranceTimeFromExtraHours).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditremoveToleranceTimeFromExtraHours);
            this.layoutControlGroup18.AddItem("", this.checkEditroundTaskWorkUp).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditroundTaskWorkUp);
            this.layoutControlGroup18.AddItem("", this.checkEditroundTaskWork).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditroundTaskWork);
            this.layoutControlGroup18.AddItem("", this.checkEditroundEffectiveWorkUp).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditroundEffectiveWorkUp);
            this.layoutControlGroup18.AddItem("", this.checkEditroundEffectiveWork).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditroundEffectiveWork);
            this.layoutControlGroup18.AddItem("Round Task Work Time", this.spinEditroundTaskWorkTime);
            this.layoutControl12.Controls.Add(this.spinEditroundTaskWorkTime);
            this.layoutControlGroup18.AddItem("Round Effective Work Time", this.spinEditroundEffectiveWorkTime);
            this.layoutControl12.Controls.Add(this.spinEditroundEffectiveWorkTime);
            this.layoutControlGroup18.AddItem("Date Of Next Proof Of Life", this.dateEditdateOfNextProofOfLife);
            this.layoutControl12.Controls.Add(this.dateEditdateOfNextProofOfLife);
            this.layoutControlGroup18.AddItem("", this.checkEditshowActiveDirectoryLoginPage).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowActiveDirectoryLoginPage);
            this.layoutControlGroup18.AddItem("", this.checkEditshowRhNumberInsteadNumberOnReports).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowRhNumberInsteadNumberOnReports);
            this.layoutControlGroup18.AddItem("", this.checkEditallowToSendWarningsToAll).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditallowToSendWarningsToAll);
            this.layoutControlGroup18.AddItem("", this.checkEdittoleranceTimeDoesNotCountToEffectiveHours).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEdittoleranceTimeDoesNotCountToEffectiveHours);
            this.layoutControlGroup18.AddItem(Resx.DefaultDomainName, this.textEditDefaultDomainName);
            this.layoutControl12.Controls.Add(this.textEditDefaultDomainName);
            this.layoutControlGroup18.AddItem("", this.checkEditonlyAppearWarningsCreatedAndSentToEmployee).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditonlyAppearWarningsCreatedAndSentToEmployee);
            this.layoutControlGroup18.AddItem("", this.checkEditemployeesOnlyEditWarningsCreatedByThem).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditemployeesOnlyEditWarningsCreatedByThem);
            this.layoutControlGroup18.AddItem("", this.checkEditportalShowWidgetOccupationZones).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditportalShowWidgetOccupationZones);
            this.layoutControlGroup18.AddItem("", this.checkEditshowBirthdayInformation).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowBirthdayInformation);
            this.layoutControlGroup18.AddItem("", this.checkEditshowEmployeesDepartmentInAllReports).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditshowEmployeesDepartmentInAllReports);
            this.layoutControlGroup18.AddItem("", this.checkEditallowMultipleTasksSimultaneously).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditallowMultipleTasksSimultaneously);
            this.layoutControlGroup18.AddItem("", this.checkEditrequiredMaterialRequestOptions).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditrequiredMaterialRequestOptions);
            this.layoutControlGroup18.AddItem("", this.checkEditdefaultShowPopupsVacations).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditdefaultShowPopupsVacations);
            this.layoutControlGroup18.AddItem("Number Days To Justify Absences", this.spinEditnumberDaysToJustifyAbsences);
            this.layoutControl12.Controls.Add(this.spinEditnumberDaysToJustifyAbsences);
            this.layoutControlGroup18.AddItem("", this.checkEditaddFullDayAbsenceOnMaxLate).TextVisible = false;
            this.layoutControl12.Controls.Add(this.checkEditaddFullDayAbsenceOnMaxLate);
            this.layoutControlGroup18.AddItem("First Day Of Processing Extra Hours Until And After Limit", this.spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit);
            this.layoutControl12.Controls.Add(this.spinEditfirstDayOfProcessingExtraHoursUntilAndAfterLimit);
            this.layoutControl12.Root = this.layoutControlGroup18;
            this.layoutControl12.Name = "layoutControl12";
            this.layoutControl12.Dock = DockStyle.Fill;
            this.xtraTabPageOth.Name = "xtraTabPageOth";
            this.xtraTabPageOth.Controls.Add(this.layoutControl12);

            // More options
            this.layoutControlGroup21.AddItem("", this.checkEditExtraHoursDiscountTolerancePeriod).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraHoursDiscountTolerancePeriod);
            this.layoutControlGroup21.AddItem("", this.checkEditScheduleEntryAndExitHourFixed).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditScheduleEntryAndExitHourFixed);
            this.layoutControlGroup21.AddItem("", this.checkEditWorkHoursOnlyInScheduleTime).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditWorkHoursOnlyInScheduleTime);
            this.layoutControlGroup21.AddItem("", this.checkEditDiscountOneHourDinnerAfter20h).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditDiscountOneHourDinnerAfter20h);
            this.layoutControlGroup21.AddItem("Min Time For Extra Hours", this.textEditMinTimeForExtraHours);
            this.layoutControl13.Controls.Add(this.textEditMinTimeForExtraHours);
            this.layoutControlGroup21.AddItem("", this.checkEditRoundParamExtraHours).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditRoundParamExtraHours);
            this.layoutControlGroup21.AddItem("", this.checkEditExtraTime3030).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraTime3030);
            this.layoutControlGroup21.AddItem("", this.checkEditHiddeExtraHours).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditHiddeExtraHours);
            this.layoutControlGroup21.AddItem("", this.checkEditIgnoreExtraHours).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditIgnoreExtraHours);
            this.layoutControlGroup21.AddItem("", this.checkEditGenerateExceptionsOnExtraHours).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditGenerateExceptionsOnExtraHours);
            this.layoutControlGroup21.AddItem("Extra Hour Night Shift End", this.timeEditInitExtraHourNightShiftEnd);
            this.layoutControl13.Controls.Add(this.timeEditInitExtraHourNightShiftEnd);
            this.layoutControlGroup21.AddItem("Extra Hour Night Shift", this.timeEditInitExtraHourNightShift);
            this.layoutControl13.Controls.Add(this.timeEditInitExtraHourNightShift);
            this.layoutControlGroup21.AddItem("Max Extra Hours Year", this.spinEditMaxExtraHoursYear);
            this.layoutControl13.Controls.Add(this.spinEditMaxExtraHoursYear);
            this.layoutControlGroup21.AddItem("Max Extra Hours Month", this.spinEditMaxExtraHoursMonth);
            this.layoutControl13.Controls.Add(this.spinEditMaxExtraHoursMonth);
            this.layoutControlGroup21.AddItem("Max Extra Hours Week", this.spinEditMaxExtraHoursWeek);
            this.layoutControl13.Controls.Add(this.spinEditMaxExtraHoursWeek);
            this.layoutControlGroup21.AddItem("Max Extra Hours Not Work Days", this.spinEditMaxExtraHoursNotWorkDays);
            this.layoutControl13.Controls.Add(this.spinEditMaxExtraHoursNotWorkDays);
            this.layoutControlGroup21.AddItem("Max Extra Hours Work Days", this.spinEditMaxExtraHoursWorkDays);
            this.layoutControl13.Controls.Add(this.spinEditMaxExtraHoursWorkDays);
            this.layoutControlGroup21.AddItem(Resx.MinExtraHoursWorkDays, this.spinEditMinExtraHoursWorkDays);
            this.layoutControl13.Controls.Add(this.spinEditMinExtraHoursWorkDays);
            this.layoutControlGroup21.AddItem("", this.checkEditExtraHoursOnHolidayGoesNormal).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraHoursOnHolidayGoesNormal);
            this.layoutControlGroup21.AddItem("", this.checkEditExtraHoursOnSaturdayGoesNormal).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraHoursOnSaturdayGoesNormal);
            this.layoutControlGroup21.AddItem("", this.checkEditExtraHoursOnSundayGoesNormal).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraHoursOnSundayGoesNormal);
            this.layoutControlGroup21.AddItem("", this.checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditTypologyExtraHoursOnlyOnDaysWithoutSchedule);
            this.layoutControlGroup21.AddItem("", this.checkEditExtraHoursSundayFullTime).TextVisible = false;
            this.layoutControl13.Controls.Add(this.checkEditExtraHoursSundayFullTime);
            this.layoutControlGroup21.AddItem("Do Not Count Extra Hours Before", this.timeEditDoNotCountExtraHoursBefore);
            this.layoutControl13.Controls.Add(this.timeEditDoNotCountExtraHoursBefore);
            this.layoutControl13.Root = this.layoutControlGroup21;
            this.layoutControl13.Name = "layoutControl13";
            this.layoutControl13.Dock = DockStyle.Fill;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Controls.Add(this.layoutControl13);

            // Absences
            this.layoutControlGroup22.AddItem("", this.checkEditAddMonthlyAbsence).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditAddMonthlyAbsence);
            this.layoutControlGroup22.AddItem("", this.checkEditAbsenceInNotApprove).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditAbsenceInNotApprove);
            this.layoutControlGroup22.AddItem("Max Late Month", this.spinEditMaxLate);
            this.layoutControl14.Controls.Add(this.spinEditMaxLate);
            this.layoutControlGroup22.AddItem("", this.checkEditBreakCountToLateTime).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditBreakCountToLateTime);
            this.layoutControlGroup22.AddItem("", this.checkEditToleranceCountToLateEntry).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditToleranceCountToLateEntry);
            this.layoutControlGroup22.AddItem("", this.checkEditAlwaysDiscountLateTime).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditAlwaysDiscountLateTime);
            this.layoutControlGroup22.AddItem("", this.checkEditFaultInCaseOfMissingFixedSchedule).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditFaultInCaseOfMissingFixedSchedule);
            this.layoutControlGroup22.AddItem("", this.checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditFaultInCaseOfLateEntryOrEarlyExitBreaks);
            this.layoutControlGroup22.AddItem("", this.checkEditFaultInCaseOfLateEntryOrEarlyExit).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditFaultInCaseOfLateEntryOrEarlyExit);
            this.layoutControlGroup22.AddItem(Resx.MaxAbsencesWorkDays, this.spinEditMaxAbsencesWorkDays);
            this.layoutControl14.Controls.Add(this.spinEditMaxAbsencesWorkDays);
            this.layoutControlGroup22.AddItem("", this.checkEditAbsenceInNotFullWork).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditAbsenceInNotFullWork);
            this.layoutControlGroup22.AddItem("", this.checkEditDiscountAbsencesFromExpectedHours).TextVisible = false;
            this.layoutControl14.Controls.Add(this.checkEditDiscountAbsencesFromExpectedHours);
            this.layoutControl14.Root = this.layoutControlGroup22;
            this.layoutControl14.Name = "layoutControl14";
            this.layoutControl14.Dock = DockStyle.Fill;
            this.xtraTabPageAbsences.Name = "xtraTabPageAbsences";
            this.xtraTabPageAbsences.Controls.Add(this.layoutControl14);

            // Approvals
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalByLevels).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalByLevels);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalByLevelsMoviments).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalByLevelsMoviments);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalMovimentsRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalMovimentsRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalByLevelsAbsences).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalByLevelsAbsences);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalAbsencesRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalAbsencesRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalByLevelsVacations).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalByLevelsVacations);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalVacationsRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalVacationsRequired);
            this.layoutControlGroup23.AddItem("Number Of Approvals", this.spinEditNumberOfApprovals);
            this.layoutControl15.Controls.Add(this.spinEditNumberOfApprovals);
            this.layoutControlGroup23.AddItem("", this.checkEditRequiredNumberOfApprovals).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditRequiredNumberOfApprovals);
            this.layoutControlGroup23.AddItem("Number Days Raise Approval Level", this.spinEditNumberDaysRaiseApprovalLevel);
            this.layoutControl15.Controls.Add(this.spinEditNumberDaysRaiseApprovalLevel);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalLevelUp).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalLevelUp);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalOlderVacationsRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalOlderVacationsRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditAutomaticApproveSystemFaults).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditAutomaticApproveSystemFaults);
            this.layoutControlGroup23.AddItem("", this.checkEditNeedApprovedBySuperior).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditNeedApprovedBySuperior);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalDeleteEmployeesRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalDeleteEmployeesRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalEditEmployeesRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalEditEmployeesRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalNewEmployeesRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalNewEmployeesRequired);
            this.layoutControlGroup23.AddItem("", this.checkEditApprovalExtraHoursRequired).TextVisible = false;
            this.layoutControl15.Controls.Add(this.checkEditApprovalExtraHoursRequired);
            this.layoutControl15.Root = this.layoutControlGroup23;
            this.layoutControl15.Name = "layoutControl15";
            this.layoutControl15.Dock = DockStyle.Fill;
            this.xtraTabPageApproves.Name = "xtraTabPageApproves";
            this.xtraTabPageApproves.Controls.Add(this.layoutControl15);

            // E-mail (SMTP)
            this.Root.AddItem("", this.simpleButtonTestSendEmail).TextVisible = false;
            this.layoutControl6.Controls.Add(this.simpleButtonTestSendEmail);
            this.Root.AddItem("", this.checkEditSMTPRelay).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditSMTPRelay);
            this.Root.AddItem(Resx.SmtpPort, this.spinEditSmtpPort);
            this.layoutControl6.Controls.Add(this.spinEditSmtpPort);
            this.Root.AddItem(Resx.SmtpServer, this.textEditSmtpServer);
            this.layoutControl6.Controls.Add(this.textEditSmtpServer);
            this.Root.AddItem(Resx.SmtpName, this.textEditSmtpName);
            this.layoutControl6.Controls.Add(this.textEditSmtpName);
            this.Root.AddItem(Resx.SmtpEmail, this.textEditSmtpEmail);
            this.layoutControl6.Controls.Add(this.textEditSmtpEmail);
            this.Root.AddItem(Resx.SmtpTimeout, this.spinEditSmtpTimeout);
            this.layoutControl6.Controls.Add(this.spinEditSmtpTimeout);
            this.Root.AddItem(Resx.SmtpPassword, this.textEditSmtpPassword);
            this.layoutControl6.Controls.Add(this.textEditSmtpPassword);
            this.Root.AddItem(Resx.SmtpLogin, this.textEditSmtpLogin);
            this.layoutControl6.Controls.Add(this.textEditSmtpLogin);
            this.Root.AddItem("", this.checkEditSmtpUseCredentials).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditSmtpUseCredentials);
            this.Root.AddItem("", this.checkEditSmtpSsl).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditSmtpSsl);
            this.Root.AddItem("", this.checkEditSendEmailsInHtml).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditSendEmailsInHtml);
            this.Root.AddItem(Resx.ApprovalsTextColor, this.colorEditApprovalsTextColor);
            this.layoutControl6.Controls.Add(this.colorEditApprovalsTextColor);
            this.Root.AddItem(Resx.ApprovalsBackColor, this.colorEditApprovalsBackColor);
            this.layoutControl6.Controls.Add(this.colorEditApprovalsBackColor);
            this.Root.AddItem("", this.checkEditAllowTaskMode).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditAllowTaskMode);
            this.Root.AddItem("", this.checkEditUseLocalTime).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditUseLocalTime);
            this.Root.AddItem("", this.checkEditAllowMultiSelect).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditAllowMultiSelect);
            this.Root.AddItem("", this.checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts).TextVisible = false;
            this.layoutControl6.Controls.Add(this.checkEditCompensatoryBreakCalculatedThroughRestHoursBetweenShifts);
            this.layoutControl6.Root = this.Root;
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Dock = DockStyle.Fill;
            this.xtraTabPageEmailConfig.Name = "xtraTabPageEmailConfig";
            this.xtraTabPageEmailConfig.Controls.Add(this.layoutControl6);

            // The database synchronised with
            this.layoutControlGroup17.AddItem("", this.simpleButtonConfigureDatabase).TextVisible = false;
            this.layoutControl8.Controls.Add(this.simpleButtonConfigureDatabase);
            this.layoutControlGroup17.AddItem("", this.simpleButtonTestSyncDatabase).TextVisible = false;
            this.layoutControl8.Controls.Add(this.simpleButtonTestSyncDatabase);
            this.layoutControlGroup17.AddItem("Sync Database Server Database", this.textEditServerDatabase);
            this.layoutControl8.Controls.Add(this.textEditServerDatabase);
            this.layoutControlGroup17.AddItem("Sync Database Server Password", this.textEditServerPassword);
            this.layoutControl8.Controls.Add(this.textEditServerPassword);
            this.layoutControlGroup17.AddItem("Sync Database Server Name", this.textEditServerName);
            this.layoutControl8.Controls.Add(this.textEditServerName);
            this.layoutControlGroup17.AddItem("Sync Database Server Login", this.textEditServerLogin);
            this.layoutControl8.Controls.Add(this.textEditServerLogin);
            this.layoutControlGroup17.AddItem("App Instance Name", this.textEditAppInstanceName);
            this.layoutControl8.Controls.Add(this.textEditAppInstanceName);
            this.layoutControl8.Root = this.layoutControlGroup17;
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.Dock = DockStyle.Fill;

            // The buttons
            this.layoutControlGroup8.AddItem("", this.simpleButtonSave).TextVisible = false;
            this.layoutControl5.Controls.Add(this.simpleButtonSave);
            this.layoutControlGroup8.AddItem("", this.simpleButtonResetAllOptions).TextVisible = false;
            this.layoutControl5.Controls.Add(this.simpleButtonResetAllOptions);
            this.layoutControlGroup8.AddItem("", this.simpleButtonClose).TextVisible = false;
            this.layoutControl5.Controls.Add(this.simpleButtonClose);
            this.layoutControl5.Root = this.layoutControlGroup8;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Dock = DockStyle.Bottom;
            this.layoutControl5.Height = 150;

            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageAplication, this.xtraTabPageParameters, this.xtraTabPage1, this.xtraTabPageAbsences, this.xtraTabPageApproves, this.xtraTabPagePortal, this.xtraTabPageEmailConfig, this.xtraTabPageOth, this.xtraTabPageOthers, this.xtraTabPageDB });
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Controls.Add(this.xtraTabControl1);
            this.groupControl1.Controls.Add(this.layoutControl5);
            this.Controls.Add(this.groupControl1);
            this.Name = "Configurations";
            this.Size = new System.Drawing.Size(1100, 700);
            this.ResumeLayout(false);
        }
    }
}
