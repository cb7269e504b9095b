using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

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
        XtraTabControl xtraTabControl1;
        /// <summary>
        /// Each XtraTabPage below is one option page. The page and its
        /// LayoutControl/LayoutControlGroup pair are declared together.
        /// </summary>
        XtraTabPage xtraTabPageAplication;
        XtraTabPage xtraTabPageParameters;
        LayoutControl layoutControl1;
        LayoutControlGroup layoutControlGroup1;
        LayoutControl layoutControl2;
        LayoutControlGroup layoutControlGroup2;
        XtraTabPage xtraTabPageDB;
        XtraTabPage xtraTabPageOthers;
        LayoutControl layoutControl3;
        LayoutControlGroup layoutControlGroup3;
        LayoutControl layoutControl4;
        LayoutControlGroup layoutControlGroup4;
        LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// Numeric editor for the login-attempts option. The limits a SpinEdit allows come from its
        /// Properties.MinValue and MaxValue, not from this declaration.
        /// </summary>
        SpinEdit spinEditNumLoginTries;
        LayoutControlItem layoutControlItem6;
        ComboBoxEdit comboBoxEditApplicationSkin;
        LayoutControlItem layoutControlItem7;
        RadioGroup radioGroupLanguage;
        LayoutControlItem layoutControlItem8;
        TextEdit textEditCompanyName;
        PictureEdit pictureEditCompanyLogo;
        SimpleButton simpleButtonCLean;
        SimpleButton simpleButtonChoseCompanyLogo;
        LayoutControlGroup layoutControlGroup6;
        LayoutControlGroup layoutControlGroup7;
        LayoutControl layoutControl5;
        SimpleButton simpleButtonSave;
        SimpleButton simpleButtonResetAllOptions;
        LayoutControlGroup layoutControlGroup8;
        LayoutControlItem layoutControlItem14;
        LayoutControlItem layoutControlItem13;
        LayoutControlItem layoutControlItem15;
        SimpleButton simpleButtonClose;
        LayoutControlItem layoutControlItem16;
        EmptySpaceItem emptySpaceItem5;
        /// <summary>
        /// Spin editors for intervals. The unit is whatever the settings code uses, and the field
        /// names do not fix it.
        /// </summary>
        SpinEdit spinEditTimeBetweenMovs;
        SpinEdit spinEditTimeToCheckOnStart;
        TextEdit textEditPathBackup;
        LayoutControlItem layoutControlItem27;
        SimpleButton simpleButtonLocateDirBackup;
        LayoutControlItem layoutControlItem28;
        SimpleButton simpleButtonBackup;
        LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Backup/restore controls for a server database. The Sqlite set further down is a separate
        /// group with its own path and button fields.
        /// </summary>
        LayoutControlGroup layoutControlGroupBackupBD;
        TextEdit textEditRestoreFile;
        LayoutControlItem layoutControlItem30;
        SimpleButton simpleButtonLocate;
        LayoutControlItem layoutControlItem31;
        SimpleButton simpleButtonRestore;
        LayoutControlItem layoutControlItem32;
        LayoutControlGroup layoutControlGroup10;
        LayoutControlGroup layoutControlGroup11;
        LayoutControlGroup layoutControlGroup12;
        ComboBoxEdit comboBoxEditPeriodTimeDBConn;
        EmptySpaceItem emptySpaceItem16;
        LayoutControlGroup layoutControlGroup13;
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
        SimpleButton simpleButtonRestoreLite;
        SimpleButton simpleButtonLocateBackupLite;
        TextEdit textEditRestoreFileSqlite;
        TextEdit textEditPathBackupSqlite;
        LayoutControlItem layoutControlItem17;
        LayoutControlItem layoutControlItem38;
        LayoutControlItem layoutControlItem39;
        LayoutControlItem layoutControlItem40;
        SimpleButton simpleButtonLocateRestoreBackLite;
        SimpleButton simpleButtonDoBackupLite;
        LayoutControlItem layoutControlItem41;
        LayoutControlItem layoutControlItem42;
        /// <summary>
        /// Group holding the Sqlite backup and restore controls, separate from
        /// layoutControlGroupBackupBD.
        /// </summary>
        LayoutControlGroup layoutControlGroupBackupSqlite;
        TextEdit textEditDBFileSqlite;
        LayoutControlItem layoutControlItem43;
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
        CheckEdit checkEditAutoAnaliseMovs;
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
        ComboBoxEdit comboBoxEditBalanceType;
        LayoutControlItem layoutControlItem53;
        CheckEdit checkEditAutomaticRecalc;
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
        TextEdit textEditIndexValue;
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
        SimpleButton simpleButtonConfigureDatabase;
        LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Password text editor. Masking depends on Properties.PasswordChar or
        /// UseSystemPasswordChar, which this declaration does not set.
        /// </summary>
        TextEdit textEditPassword;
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
        TextEdit textEditPortalURL;
        LayoutControlItem layoutControlItem169;
        CheckEdit checkEditSagePastelPayroll;
        LayoutControlItem layoutControlItem170;
        SimpleButton simpleButtonTestSendEmail;
        LayoutControlItem layoutControlItem177;
        XtraTabPage xtraTabPagePortal;
        LayoutControl layoutControl9;
        LayoutControlGroup layoutControlGroup14;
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
        SimpleButton simpleButtonRestartService;
        LayoutControlItem layoutControlItemRestartService;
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
        LookUpEdit lookUpEditAlertLocation;
        LayoutControlItem layoutControlItemAlertLocation;
        SpinEdit spinEditToleranceForAssigningTasksToEmployees;
        CheckEdit checkEditTasksAreExportedAsEmployees;
        LayoutControlItem layoutControlItemTasksAreExportedAsEmployees;
        LayoutControlItem layoutControlItemToleranceForAssigningTasksToEmployees;
        XtraTabPage xtraTabPageOth;
        LayoutControl layoutControl12;
        TextEdit textEditIpServer;
        LayoutControlGroup layoutControlGroup18;
        LayoutControlItem layoutControlItemIpServer;
        CheckEdit checkEditFullEffectiveHours;
        CheckEdit checkEditIgnoreHolidays;
        CheckEdit checkEditShowAbsencesColor;
        TextEdit textEditDescriptionToAppearInDaysWithoutSchedule;
        CheckEdit checkEditAllDaysInReports;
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
        CheckEdit checkEditLoginAD;
        CheckEdit checkEditNeedToBeInZoneForMovimentsBeAccepted;
        LookUpEdit lookUpEditDefaultSchedule;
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
        XtraTabPage xtraTabPage1;
        LayoutControl layoutControl13;
        CheckEdit checkEditExtraHoursDiscountTolerancePeriod;
        CheckEdit checkEditScheduleEntryAndExitHourFixed;
        CheckEdit checkEditWorkHoursOnlyInScheduleTime;
        LayoutControlGroup layoutControlGroup21;
        LayoutControlItem layoutControlItem111;
        LayoutControlItem layoutControlItem37;
        LayoutControlItem layoutControlItem55;
        CheckEdit checkEditDiscountOneHourDinnerAfter20h;
        TextEdit textEditMinTimeForExtraHours;
        CheckEdit checkEditRoundParamExtraHours;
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
        XtraTabPage xtraTabPageAbsences;
        LayoutControl layoutControl14;
        CheckEdit checkEditAddMonthlyAbsence;
        CheckEdit checkEditAbsenceInNotApprove;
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
        XtraTabPage xtraTabPageApproves;
        LayoutControl layoutControl15;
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
        XtraTabPage xtraTabPageEmailConfig;
        LayoutControl layoutControl6;
        CheckEdit checkEditSMTPRelay;
        SpinEdit spinEditSmtpPort;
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
        TextEdit textEditSmtpName;
        TextEdit textEditSmtpEmail;
        SpinEdit spinEditSmtpTimeout;
        /// <summary>
        /// SMTP password editor, used together with textEditSmtpLogin when
        /// checkEditSmtpUseCredentials is checked.
        /// </summary>
        TextEdit textEditSmtpPassword;
        TextEdit textEditSmtpLogin;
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
        LayoutControl layoutControl8;
        SimpleButton simpleButtonTestSyncDatabase;
        TextEdit textEditServerDatabase;
        /// <summary>
        /// Server password editor. The same masking note applies as for textEditPassword.
        /// </summary>
        TextEdit textEditServerPassword;
        TextEdit textEditServerName;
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
        TextEdit textEditAppInstanceName;
        LayoutControlItem layoutControlItemAppInstanceName;
        SpinEdit spinEditValueToDiscountFromExtraHours;
        LayoutControlItem layoutControlItemValueToDiscountFromExtraHours;
        CheckEdit checkEditIgnoreCoordinates;
        LayoutControlItem layoutControlItem229;
        CheckEdit checkEditRequiredApprovalMovementsOutsideSchedule;
        LayoutControlItem layoutControlItem231;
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

        public Configurations()
        {
            // InitializeComponent must run before any editor field is used. Until then every
            // control field above is null.
            InitializeComponent();
        }

        private void loadSettings()
        {
        }

        public void InitializeLanguageResource()
        {
        }

        private void loadApplicationSettings()
        {
        }

        private void loadParameterSettings()
        {
        }

        private void loadDatabaseSettings()
        {
        }

        private void loadPortalSettings()
        {
        }

        private void loadApprovalSettings()
        {
        }

        private void loadEmailSettings()
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        public override void Refresh()
        {
        }

        private void saveSettings()
        {
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        string getSelectedRoute()
        {
            return null;
        }

        void setSelectedRoute(string name)
        {
        }

        private void simpleButtonChoseCompanyLogo_Click(object sender, EventArgs e)
        {
        }

        private string getOptionText(int index)
        {
            return null;
        }

        private void simpleButtonCLean_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonResetAllOptions_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonLocateDirBackup_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonBackup_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonLocate_Click(object sender, EventArgs e)
        {
        }

        private string getBackupFileName()
        {
            return null;
        }

        private string getBackupFolder()
        {
            return null;
        }

        private void simpleButtonRestore_Click(object sender, EventArgs e)
        {
        }

        private string getDatabaseName(string path)
        {
            return null;
        }

        private void simpleButtonLocateBackupLite_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonDoBackupLite_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonLocateRestoreBackLite_Click(object sender, EventArgs e)
        {
        }

        private bool restoreSqlite(string source, string destination)
        {
            return true;
        }

        private void simpleButtonRestoreLite_Click(object sender, EventArgs e)
        {
        }

        private bool isValidFile(string path)
        {
            return true;
        }

        private string getSqliteFileName()
        {
            return null;
        }

        private void simpleButtonLocateFileToBack_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonConfigureDatabase_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonTestSendEmail_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonRestartService_Click(object sender, EventArgs e)
        {
        }

        private void checkEditMicrosoftAccess_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkEditLoginAD_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkEditNeed2FA_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void updateTwoFactorOptions()
        {
        }

        private void checkEditSmtpUseCredentials_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void updateSmtpOptions()
        {
        }

        private void simpleButtonTestSyncDatabase_Click(object sender, EventArgs e)
        {
        }

        private void checkEditApprovalByLevels_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
