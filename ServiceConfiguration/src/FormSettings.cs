/*
 * Declares the state of a DevExpress settings form: the buttons, tab pages, layout controls and
 * editors it shows, and a set of public auto-properties that carry setting values in and out of
 * it. The controls and the properties are independent of each other. Each auto-property only reads
 * and writes its own hidden backing field, so setting one does not by itself change what any
 * editor shows. Reading one returns whatever was last assigned, not the current contents of an
 * editor. The declarations here run no logic of their own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using log4net;
using System.Security;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace ServiceConfiguration
{
    public partial class FormSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Readonly, so it can be assigned only in a field initializer or a constructor of this
        /// class; after construction the string reference cannot change.
        /// </summary>
        private readonly string pathDirectory;
        /// <summary>
        /// IContainer derives from IDisposable, so disposing this container is the route by which
        /// components registered in it get released.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// In DevExpress layout, each control arranged by a LayoutControl sits in a
        /// LayoutControlItem, which carries that control's caption, size and position rather than
        /// the control itself.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        /// <summary>
        /// A LayoutControlGroup holds layout items and nested groups, and the root group of a
        /// layout control is the top of that tree.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// An EmptySpaceItem takes up room in a layout without hosting any control, for example to
        /// push buttons toward one edge.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Only the selected XtraTabPage of an XtraTabControl is visible, but controls on the
        /// hidden pages still exist and keep their values while another page is shown.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDatabase;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// A TextEdit exposes its value both as Text and as EditValue. EditValue is typed object,
        /// so copying it into a string property needs a cast or ToString, and a null EditValue has
        /// to be handled first.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditLogin;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditDatabase;
        private DevExpress.XtraEditors.TextEdit textEditServer;
        /// <summary>
        /// A LookUpEdit stores the value member of the chosen row in EditValue, which stays null
        /// until a row is picked or a value is assigned.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEditTypeDatabase;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditLanguage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExportation;
        /// <summary>
        /// A CheckEdit's Checked is a bool, so it maps onto the bool properties below without any
        /// conversion.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditForceAbort;
        /// <summary>
        /// A SpinEdit reports its value as decimal, while the matching setting below is an int. An
        /// explicit cast from decimal truncates the fraction, so 2.7 becomes 2, and it throws
        /// OverflowException outside the int range.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditTimeToKillThread;
        private DevExpress.XtraEditors.TextEdit textEditPictures;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.CheckEdit checkEditSendEmailsInHtml;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlyTimeDevices;
        private DevExpress.XtraEditors.CheckEdit checkEditCheckPing;
        private DevExpress.XtraEditors.TextEdit textEditPathSaveBackupFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit checkEditCustomSMTPRelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToProcessPlayAlarm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.CheckEdit checkEditMovimentsWithouTreatment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEditMovimentsByCreatedAt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToProcessEmployeesDeleted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditSendAttachEmails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit checkEditCloseDays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToProcessNotTratedMoviments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToProcessNotTratedTaskMoviments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToProcessSAPWS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TextEdit textEditSaveReportsFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.TextEdit textEditFolderSAPOut;
        private DevExpress.XtraEditors.TextEdit textEditFolderSAPIn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.TextEdit textEditNameFileAbsences;
        private DevExpress.XtraEditors.TextEdit textEditNameFileVacations;
        private DevExpress.XtraEditors.TextEdit textEditNameFilePresences;
        private DevExpress.XtraEditors.TextEdit textEditNameFileNightWork;
        private DevExpress.XtraEditors.TextEdit textEditNameFileMoviments;
        private DevExpress.XtraEditors.TextEdit textEditNameFileIDs;
        private DevExpress.XtraEditors.TextEdit textEditNameFileExtraHours;
        private DevExpress.XtraEditors.TextEdit textEditNameFileChangeSchedules;
        private DevExpress.XtraEditors.TextEdit textEditNameFileChangeScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit textEditPrimaveraFolderLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraEditors.TextEdit textEditPrimaveraFilename;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraEditors.TextEdit textEditExcelLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraEditors.TextEdit textEditFolderDrarilinExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraEditors.TextEdit textEditNameFileDrarilin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraEditors.CheckEdit checkEditConvertCardDrarilin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        /// <summary>
        /// Like the other spin editor, this holds a decimal; the same truncating conversion to int
        /// applies when its value is moved into ToleranceToSendSMS.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditToleranceToSendSMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraEditors.TextEdit textEditPathToExe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraEditors.TextEdit textEditPortalUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedNetworkCredentials;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraEditors.TextEdit textEditInfosMultiFolderLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraEditors.TextEdit textEditNetworkCredentialsPassword;
        private DevExpress.XtraEditors.TextEdit textEditNetworkCredentialsLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraEditors.TextEdit textEditNetworkCredentialsDomain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraEditors.CheckEdit checkEditImportMovementsBeforeExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEticadata;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.TextEdit textEditEticadataSection;
        private DevExpress.XtraEditors.TextEdit textEditEticadataExercise;
        private DevExpress.XtraEditors.TextEdit textEditEticadataCompany;
        private DevExpress.XtraEditors.TextEdit textEditEticadataSystem;
        private DevExpress.XtraEditors.TextEdit textEditEticadataServer;
        private DevExpress.XtraEditors.TextEdit textEditEticadataLanguage;
        private DevExpress.XtraEditors.TextEdit textEditEticadataPassword;
        private DevExpress.XtraEditors.TextEdit textEditEticadataLogin;
        private DevExpress.XtraEditors.TextEdit textEditURLFinish;
        private DevExpress.XtraEditors.TextEdit textEditURLUpdateState;
        private DevExpress.XtraEditors.TextEdit textEditURLGetTasksByID;
        private DevExpress.XtraEditors.TextEdit textEditURLGetTasks;
        private DevExpress.XtraEditors.TextEdit textEditURLOpenCompany;
        private DevExpress.XtraEditors.TextEdit textEditURLLogin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditURLLogout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraEditors.CheckEdit checkEditProccessReceivedSMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraEditors.TextEdit textEditClientSMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraEditors.TextEdit textEditURLGopEmployees;
        private DevExpress.XtraEditors.TextEdit textEditURLGop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEticadataGopGet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraEditors.TextEdit textEditURLEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHydraSgm;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.TextEdit textEditHydraSgmPassword;
        private DevExpress.XtraEditors.TextEdit textEditHydraSgmLogin;
        private DevExpress.XtraEditors.TextEdit textEditHydraSgmDataBase;
        private DevExpress.XtraEditors.TextEdit textEditHydraSgmServer;
        private DevExpress.XtraEditors.TextEdit textEditURLSgmApi;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem76;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
        private DevExpress.XtraEditors.TextEdit textEditNameFileAbsencesSapAO;
        private DevExpress.XtraEditors.TextEdit textEditNameFileExtraHoursSapAO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;

        /// <summary>
        /// Auto-properties start at their type defaults: strings are null, bools false and ints 0.
        /// A caller that reads one before it has been assigned gets those values, not an empty
        /// string.
        /// </summary>
        public string Language { get; set; }
        public bool UseSQLLite { get; set; }
        /// <summary>
        /// Stored as one opaque string; nothing here parses it or checks its format, so an empty or
        /// malformed value is kept exactly as assigned.
        /// </summary>
        public string SqlConnectionString { get; set; }
        public bool UseCloud { get; set; }
        public string PathToExe { get; set; }

        public string TimetrackPortalURL { get; set; }
        public string Pictures { get; set; }
        public string PathSaveBackupFiles { get; set; }
        public string SaveReportsFiles { get; set; }
        public bool CustomSMTPRelay { get; set; }
        public bool SendAttachEmails { get; set; }
        public bool SendEmailsInHtml { get; set; }
        public bool ForceAbort { get; set; }
        /// <summary>
        /// A plain int with no range check here, so zero or a negative number is stored as given.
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
        /// Also an int with no bounds enforced here; for example, assigning -5 keeps -5.
        /// </summary>
        public int ToleranceToSendSMS { get; set; }
        public bool MovimentsWithouTreatment { get; set; }
        public bool MovimentsByCreatedAt { get; set; }
        public bool NeedToProcessSAPWS { get; set; }
        /// <summary>
        /// The folder and file-name settings are independent strings. Combining an unassigned one,
        /// for example Path.Combine(FolderSAPIn, NameFileAbsences) while either is still null,
        /// throws ArgumentNullException.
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

        /// <summary>
        /// The folder and file name are kept apart, so a full path has to be built from both;
        /// neither is trimmed or validated when stored.
        /// </summary>
        public string PrimaveraFolderLocation { get; set; }
        public string PrimaveraFilename { get; set; }

        public string ExcelLocation { get; set; }

        public string FolderDrarilinExport { get; set; }
        public string NameFileDrarilin { get; set; }
        public bool ConvertCardDrarilin { get; set; }
        /// <summary>
        /// This bool is stored separately from the login, password and domain strings below.
        /// Setting it to false leaves those values in place, and setting it to true does not fill
        /// them.
        /// </summary>
        public bool NeedNetworkCredentials { get; set; }

        public string InfosMULTIFolderLocation { get; set; }
        public string NetworkCredentialsLogin { get; set; }
        public string NetworkCredentialsPassword { get; set; }
        public string NetworkCredentialsDomain { get; set; }
        public bool ImportMovementsBeforeExport { get; set; }
        /// <summary>
        /// Each endpoint is its own string, so changing the host in one does not update the others.
        /// Values are stored exactly as assigned, with no scheme check or trailing-slash handling.
        /// </summary>
        public string URLLogin { get; set; }
        public string URLOpenCompany { get; set; }
        public string URLGetTasks { get; set; }
        public string URLGetTasksByID { get; set; }
        public string URLUpdateState { get; set; }
        public string URLFinish { get; set; }
        /// <summary>
        /// The connection values for this group are held as separate strings; none of them is
        /// combined into a single connection value here.
        /// </summary>
        public string EticadataLogin { get; set; }
        public string EticadataPassword { get; set; }
        public string EticadataLanguage { get; set; }
        public string EticadataServer { get; set; }
        public string EticadataSystem { get; set; }
        public string EticadataCompany { get; set; }
        public string EticadataExercise { get; set; }
        public string EticadataSection { get; set; }
        public string URLLogout { get; set; }
        /// <summary>
        /// Like every bool setting here, this defaults to false until assigned.
        /// </summary>
        public bool ProccessReceivedSMS { get; set; }
        public string ClientSMS { get; set; }
        public string URLGop { get; set; }
        public string URLGopEmployees { get; set; }
        public string URLEmployees { get; set; }

        /// <summary>
        /// Server, database, login and password are separate strings, so a change to one leaves the
        /// others as they were, and no connection string is built from them here.
        /// </summary>
        public string URLSgmApi { get; set; }
        public string HydraSgmServer { get; set; }
        public string HydraSgmDatabase { get; set; }
        public string HydraSgmLogin { get; set; }
        public string HydraSgmPassword { get; set; }


        /// <summary>
        /// These are separate from NameFileAbsences and NameFileExtraHours, so each pair can hold
        /// different names, and assigning one never changes its counterpart.
        /// </summary>
        public string NameFileAbsencesSapAO { get; set; }
        public string NameFileExtraHoursSapAO { get; set; }
    }
}
