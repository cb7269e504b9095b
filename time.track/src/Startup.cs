/*
 * Runs the desktop application's startup on the UI thread and stops early with a message wherever
 * configuration, the database, the single-instance check or licensing fails. It sets up the
 * skinned look, shows a splash screen, loads local and database parameters, and records start,
 * close and login outcomes as audit entries. It then repairs cached database rows that have empty
 * values (device brand and model, role admin flags, user admin approval) and contacts the
 * activation web service. After that it may show a registration dialog, checks the licence version
 * type, and runs one or two login dialogs, which decide whether the main form starts. Most state
 * lives in the static Parametro.appParameters and Parametro.appLogic objects, so the order
 * matters: later steps read values that earlier steps fill in. The private helpers at the end
 * supply the results Main branches on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using time.track.logic.Resources.Localization;
using time.track.framework;
using time.track.logic;
using time.track.utils;

namespace time.track
{
  /// <summary>
  /// Static holder for the entry point and the helper methods whose return values the startup
  /// branches on; it has no instance state.
  /// </summary>
  internal static class Startup
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [Obsolete]
    [STAThread]
    private static void Main()
    {

      // The condition is constant, so the block runs on every start; the whole startup sequence
      // sits inside it.
      if (true)
      {
        // Created before any form is shown, so the skin name set on it later applies to the
        // splash, the dialogs and the main form.
        DefaultLookAndFeel defaultLookAndFeel = new DefaultLookAndFeel();
        // Visual styles and the text-rendering default must be set before any window is created;
        // SetCompatibleTextRenderingDefault throws once a window exists.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Lets DevExpress forms draw skinned title bars and borders instead of the system frame.
        SkinManager.EnableFormSkins();



        // The instance is needed for LoadParameters and is later passed to every FormMain
        // constructor; the static fields it fills are what the rest of Main reads.
        Parametro p = new Parametro();
        // The splash form runs on its own thread under SplashScreenManager, so Main talks to it
        // only through SendCommand and CloseForm.
        SplashScreenManager.ShowForm(typeof(Core.SplashScreenAppLoading));
        SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Version, "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
        SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Text, time.track.logic.Resources.Localization.Resx.InitialisingSoftware);
        // Applied before LoadParameters, so it uses whatever skin name appParameters holds at this
        // point; it is set again once the database parameters are loaded.
        defaultLookAndFeel.LookAndFeel.SkinName = Parametro.appParameters.DefaultLookAndFeel;

        //Carrega os parametros
        p.LoadParameters();
        // Without a logic object or its database methods nothing below can run, so Main returns
        // here without showing a message.
        if (Parametro.appLogic == null || Parametro.appLogic.Logic.DbMethods == null) return;


        // Shortcut handling must not stop startup: any exception in it is logged, toasts are
        // turned off and the sequence continues.
        try
        {
          // The check is by brand application name, so each brand gets its own shortcut; an
          // existing shortcut skips straight to licensing.
          if (!ShellHelper.IsApplicationShortcutExist(Parametro.appParameters.BrandAppName))
          {
            // The shortcut points to the entry assembly's location and carries the application id,
            // name and icon taken from the loaded parameters.
            ShellHelper.TryCreateShortcut(
              shortcutTargetFile: Assembly.GetEntryAssembly().Location,
              applicationId: Parametro.appParameters.BrandAppGuid,
              applicationName: Parametro.appParameters.BrandAppName,
              iconFile: Parametro.appParameters.PathBrandIco
            );

            // The splash is closed first so the message box is not left behind it.
            SplashScreenManager.CloseForm();

            // The text is fixed in the code and not taken from the resource file; it tells the
            // user the application must close to create the shortcuts and asks for a restart.
            XtraMessageBox.Show("A aplicação terá de ser fechada para criar os atalhos.\n" +
                                    "Por favor reiniciar a aplicação.",
                time.track.logic.Resources.Localization.Resx.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Ends the first run right after creating the shortcut; the next launch finds it and
            // passes this block.
            return;
          }
        }
        catch (Exception e)
        {
          // Toasts are switched off when shortcut handling fails, which ties Windows toast
          // notifications to this step succeeding.
          Parametro.appParameters.ShowWindowsToast = false;
          time.track.utils.Shared.Log.Error("", e);
        }

        // Licence permissions are looked up by the configured product name when BrandConfig is
        // set, otherwise by the fixed product name; the result's AppVersionType later drives the
        // server call and both version-type exits.
        Parametro.appLogic.Logic.Parameters.TimeTrackPermitions = Parametro.appLogic.FLicence.GetLicenceInfo(Parametro.appParameters.BrandConfig ? Parametro.appParameters.ProductName : "Time_Track_Pro");

        time.track.utils.Shared.Log.Info("Application Start");

        //Carrega as configurações da base de dados
        var result = Parametro.LoadParametro();
        // A false result means the database settings could not be loaded; the splash is closed, a
        // localized error is shown and Main ends.
        if (!result)
        {
          SplashScreenManager.CloseForm();
          XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorConnectingToTheDatabaseCheckTheConnectionAndRestartTheApplication,
            time.track.logic.Resources.Localization.Resx.Error,
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
          return;
        }

        // The hardware id reported here is computed again later for the activation service; both
        // calls go through framework.Licence.
        string hardwareKeyToVerify = framework.Licence.GetHardwareID();

        time.track.utils.Shared.Log.Info("------ testar licenca-------" + hardwareKeyToVerify);
        // Records, per machine, the fixed product name, the assembly version from parameters, the
        // hardware id and the local IP address.
        Parametro.appLogic.Logic.DbMethods.UpdateAppsVersion("Time_Track_Pro", Parametro.appParameters.AssemblyVersion, hardwareKeyToVerify, time.track.logic.Utils.LocalIPAddress());
        // The start audit has all four text fields empty; the close audits further down fill them
        // from localized resources.
        Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAppStart, "", "", "", "", Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

        //Traduz os dados da base de dados (de momento só Idioma) 
        if (Parametro.appParameters.AppLanguage == "")
        {
          // Only runs when no language is set locally, and maps the database language to a code;
          // en_GB maps to "en_US", and a language outside these four leaves the value empty.
          if (Parametro.appLogic.Logic.Parameters.Language == logic.Parameters.AppLanguage.pt_PT) Parametro.appParameters.AppLanguage = "pt_PT";
          else if (Parametro.appLogic.Logic.Parameters.Language == logic.Parameters.AppLanguage.en_GB) Parametro.appParameters.AppLanguage = "en_US";
          else if (Parametro.appLogic.Logic.Parameters.Language == logic.Parameters.AppLanguage.fr_FR) Parametro.appParameters.AppLanguage = "fr_FR";
          else if (Parametro.appLogic.Logic.Parameters.Language == logic.Parameters.AppLanguage.es_ES) Parametro.appParameters.AppLanguage = "es_ES";
        }
        // Must follow the language choice above, since the localized resource strings used from
        // here on depend on it.
        Parametro.InitializeLanguageResource();

        // Loads the items to translate after the language resource is set up, so they come from
        // the chosen language.
        logic.Shared.Translate = Globals.GetItensToTranslateOnResources();

        // Applied a second time now that LoadParametro may have changed the configured skin.
        defaultLookAndFeel.LookAndFeel.SkinName = Parametro.appParameters.DefaultLookAndFeel;


        //Verifica se a aplicação está a correr
        using (SingleProgramInstance instance = new SingleProgramInstance(Parametro.appParameters.AppInstanceName))
        {
          // The using block wraps everything down to the end of Application.Run, so the instance
          // guard is held for the whole session and released only when Main leaves it.
          if (instance.IsSingleInstance)
          {
            // A false result closes the splash, shows an error, writes a close audit and exits
            // before any row repair or licensing.
            bool isConnected = IsAvailableDatabase();
            if (!isConnected)
            {
              SplashScreenManager.CloseForm();
              XtraMessageBox.Show(
                  time.track.logic.Resources.Localization.Resx.ThereAreProblemsConnectingToTheDatabasePleaseTryAgainLater,
                  time.track.logic.Resources.Localization.Resx.Error,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);

              // The four strings are looked up by key in the current language and become the audit
              // entry's texts.
              string al0001 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0001"));
              string al0001_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0001_desc"));
              string d0001 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0001"));
              string d0001_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0001_desc"));

              // Logged as an application close with the system user oid and the application name
              // built from the brand settings.
              Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAppClose, al0001, al0001_desc, d0001, d0001_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

              // No message loop is running yet, so the return that follows is what actually ends
              // Main.
              Application.Exit();
              return;
            }

            // Updates the splash text while the database and cached tables are checked and
            // repaired.
            SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Text, time.track.logic.Resources.Localization.Resx.InitialisingParameters);

            // The audit strings start empty and are filled only when the database reports that it
            // is not encrypted.
            string al0002 = "";
            string al0002_desc = "";
            string d0002 = "";
            string d0002_desc = "";
            // Encryption runs only for an unencrypted database, and an action audit is written
            // before the attempt.
            if (!Parametro.appLogic.Logic.DbMethods.isDatabaseEncrypted())
            {

              al0002 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0002"));
              al0002_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0002_desc"));
              d0002 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0002"));
              d0002_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0002_desc"));

              Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, al0002, al0002_desc, d0002, d0002_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

              // The splash tells the user encryption is in progress, since the step runs before
              // any form is shown.
              SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Text, time.track.logic.Resources.Localization.Resx.EncryptDatabase);
              // A false result closes the splash, shows an error asking to contact support, writes
              // a close audit and exits.
              if (!EncryptDatabase())
              {
                SplashScreenManager.CloseForm();
                XtraMessageBox.Show(
                    time.track.logic.Resources.Localization.Resx.ErrorEncryptDatabaseContactSupport,
                    time.track.logic.Resources.Localization.Resx.Information,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);


                // Localized texts for the encryption-failure close audit, looked up the same way
                // as the database-unavailable ones.
                string al0003 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0003"));
                string al0003_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0003_desc"));
                string d0003 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0003"));
                string d0003_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0003_desc"));

                Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAppClose, al0003, al0003_desc, d0003, d0003_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

                Application.Exit();
                return;
              }
            }


            // Set when any cached device row lacks a brand, so the device table is reloaded from
            // the database once after the loop.
            bool theresDeviceToSet = false;
            // Walks the device table cached in AllAuxTab; rows are read by column name and not
            // changed in memory.
            for (int i = 0; i < Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows.Count; i++)
            {
              // A DBNull value gives an empty string from ToString, so both missing and empty
              // brands count as unset.
              if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["idDevicesTypeBrand"].ToString() == "")
              {
                // The flag is set even when no serial below matches, so one unset row is enough to
                // trigger the reload.
                theresDeviceToSet = true;
                // Both values stay empty when the serial is not in the list, and then nothing is
                // written for that row.
                string brand = "";
                string model = "";

                // Each serial is compared exactly and case-sensitively; the first matching branch
                // sets brand and model, and several serials can lead to the same pair.
                if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "GS271ELM81I410023")
                {
                  brand = "BIOCLOCK";
                  model = "ELM81";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "EKOJAX-11121298")
                {
                  brand = "BIOCLOCK";
                  model = "JHT-ELM82";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "TDC3173386")
                {
                  brand = "Timedomain";
                  model = "FingerTec";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "94699004969411200358")
                {
                  brand = "Vidaga";
                  model = "Palm18";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "212272002390")
                {
                  brand = "IDTECK";
                  model = "Fingerprint";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "212272002679")
                {
                  brand = "IDTECK";
                  model = "Fingerprint";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "4E25152980002776")
                {
                  brand = "EVENS - EVS202072";
                  model = "TECH-1";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "80c6fe567c7243e6")
                {
                  brand = "Szchengyi";
                  model = "ATM";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "032820055303014")
                {
                  brand = "Raonsecu";
                  model = "Fingerkeeper";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "032820155303004")
                {
                  brand = "Raonsecu";
                  model = "Fingerkeeper Light";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1453075046120-51046F5PVRN1S")
                {
                  brand = "CIVINTEC";
                  model = "CB60 RG / M28 / iF60 R RG";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1489-384061422-2276FVR4B6M5A8CJC38GEF7FA9C0BCDC3B")
                {
                  brand = "VIALIS";
                  model = "N4pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1489-386161222227BRCN31K9VCI49E858B774A7787")
                {
                  brand = "MyFood Devices";
                  model = "EOS+ L";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1489-392165623-0315FVR4B8W8Q2ZQFH10DEFF7FA3091C1EE7")
                {
                  brand = "VIALIS";
                  model = "N4pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1489-399166322-02116KPB7W4W30B00B2FB1E68325087")
                {
                  brand = "MyFood Devices";
                  model = "EOS+";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1489-703263822-12013EVML634F10A443390C0FE9CDC")
                {
                  brand = "MyFood Devices";
                  model = "EOS+ L";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1235-920611522-1120J0Q4QS2IK309578503DBBF98881BFC5C37")
                {
                  brand = "WANGTANG";
                  model = "Evo-Q";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1235-079341122-0219M0PCM799YYBDFE74A9E68C80BB91F")
                {
                  brand = "WANGTANG";
                  model = "O/Evo-Q TRUE";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "CB60-T P31790-6020 20103000005")
                {
                  brand = "CIVINTEC";
                  model = "CB60-T";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "CB60 RG V21530-6262-20027500024")
                {
                  brand = "CIVINTEC";
                  model = "CB60 RG";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "MIAOJII MJ-FP30-A HRF531M270-19040800005")
                {
                  brand = "MIAOJII";
                  model = "MJ-FP30-A";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1509-525062522-10183G2PYJC99P06P25C5A2BFB7D9E53")
                {
                  brand = "ENTERPEN";
                  model = "SB-6801M";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "iFace303H241660225")
                {
                  brand = "IFACE30";
                  model = "3";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "0141699041511090707891")
                {
                  brand = "J-STATE";
                  model = "061-1630";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "021689101907471785301")
                {
                  brand = "J-STATE";
                  model = "06-4135";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VF220051804329400152-2035")
                {
                  brand = "BIOSYNCH";
                  model = "PRO F";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "Szchengyi-80c6fe567c7243e6")
                {
                  brand = "Szchengyi";
                  model = "ATM";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "AYUW212860239")
                {
                  brand = "ZK TECO";
                  model = "Pro F18";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "AYUC220960216")
                {
                  brand = "ZK TECO";
                  model = "PS602 (white panel)";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1454449407526600004")
                {
                  brand = "CIVINTEC";
                  model = "CB60 / M28 RG / iF60 R RG";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "60a95e2db6539d6f")
                {
                  brand = "Szchengyi";
                  model = "AFA6";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1510045154708518002202")
                {
                  brand = "EPI GLOBAL TRADING";
                  model = "CYH-FS520";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "7071147338643b5d")
                {
                  brand = "Raonsecu";
                  model = "Hms7100B";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "51DP21158650")
                {
                  brand = "Qualitek";
                  model = "FACE";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "CB60-T C11090-5270-20041200008")
                {
                  brand = "CIVINTEC";
                  model = "CB60-T";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "iFace262E249860034")
                {
                  brand = "ZK TECO";
                  model = "IFACE262";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#N15C-000239")
                {
                  brand = "I-RED";
                  model = "N15C";
                }
                #region teoco silken
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "ZQCZ20173300084")
                {
                  // Every entry in this region assigns the same brand string and differs only in
                  // model and serial.
                  brand = "TECO-SILKEN";
                  model = "MA400-ID";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#MT14P-000695")
                {
                  brand = "TECO-SILKEN";
                  model = "MT14P";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#MTP20A-000005")
                {
                  brand = "TECO-SILKEN";
                  model = "MTP20A";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "iFaceQFPASSTAR#H20A-000432")
                {
                  brand = "TECO-SILKEN";
                  model = "iFaceH20A";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#DFP119-000150")
                {
                  brand = "TECO-SILKEN";
                  model = "DFP119П";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#ZK1000-000012")
                {
                  brand = "TECO-SILKEN";
                  model = "ZK1000";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#ZK280-000013")
                {
                  brand = "TECO-SILKEN";
                  model = "ZK280";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "QFPASSTAR#ZK1000-000097")
                {
                  brand = "TECO-SILKEN";
                  model = "ZK1000II";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "DC0081641662")
                {
                  brand = "TECO-SILKEN";
                  model = "DS3R Black";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "115631153650118")
                {
                  brand = "TECO-SILKEN";
                  model = "MA300-ID";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "115631154707576")
                {
                  brand = "TECO-SILKEN";
                  model = "MA520 Plus";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "115631174310147")
                {
                  brand = "TECO-SILKEN";
                  model = "MA600-ID";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "115631174320302")
                {
                  brand = "TECO-SILKEN";
                  model = "MA600-ID";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1369-422122893-05205NQB7CD0CM25X6A608EC36C475154D")
                {
                  brand = "VIALIS";
                  model = "Evo-S PRO UP";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1369-359867-195314FVRH66K88FC40E3E15AF4A2234")
                {
                  brand = "VIALIS";
                  model = "Evo-S PRO";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1369-118135622-0709AAOB6HJ4D60P520A401C4C01EA3B9")
                {
                  brand = "VIALIS";
                  model = "Evo-S PRO UP";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1369-110222322-02219KQN8TW4PK21598C01E9C1B6A513147F")
                {
                  brand = "VIALIS";
                  model = "Evo-S PRO";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1478-020152522-0817FVR6G8Y05C7EAAFFF1877E9C")
                {
                  brand = "ONEBARGG";
                  model = "Evo-F TRUE";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1478-041163322-1130FVR6GB384A9437C4D2D96C26C5")
                {
                  brand = "ONEBARGG";
                  model = "Evo-F TRUE";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1479074152622180100249")
                {
                  brand = "HID";
                  model = "NOVA R10";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "31920226183335")
                {
                  brand = "YBL TECH";
                  model = "RD05";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2922730D0C001361")
                {
                  brand = "SCRAMBLE-KEYPAD";
                  model = "VENUS";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1672-105012521-02109HCC6718QM1C1F3D04D3059C6CCC")
                {
                  brand = "TECO-SILKEN";
                  model = "Evo-Pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1598-60275634-2922A9CF811BD0AC76E930F5CC19E269")
                {
                  brand = "TECO-SILKEN";
                  model = "Evo A Pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1689-899294831-22016QHC74380030A2995D7355E9727B")
                {
                  brand = "TECO-SILKEN";
                  model = "Evo-Pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1664-534630133-20210702514A209A909F0242A8D")
                {
                  brand = "TECO-SILKEN";
                  model = "BE20";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1599-04214661425-214466EFCFEC")
                {
                  brand = "TECO-SILKEN";
                  model = "BE30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999GGK9204002079")
                {
                  brand = "TECO-SILKEN";
                  model = "VF620";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1597-69153673633-2001010A7869DA7D0C1DBB310CF52DFF")
                {
                  brand = "TECO-SILKEN";
                  model = "Evo A Pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1598-60263634-2232702BFF8231D725FDBB1557832954")
                {
                  brand = "TECO-SILKEN";
                  model = "Evo A Pro";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999GGK9204001995")
                {
                  brand = "TECO-SILKEN";
                  model = "VF620";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2021042721140284")
                {
                  brand = "TECO-SILKEN";
                  model = "tfc40";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002454")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9170704999")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171000163")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002428")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002425")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002453")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002420")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002419")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002422")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002421")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002450")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002447")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002449")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002446")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002451")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002445")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "99999999TQP9171002417")
                {
                  brand = "TECO-SILKEN";
                  model = "VF30";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508728")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508731")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508732")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508734")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508733")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508735")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508729")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508730")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508723")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508736")
                {
                  brand = "CIVINTEC";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2045111230011331")
                {
                  brand = "TECO-SILKEN";
                  model = "BE43-B";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2045111310011401")
                {
                  brand = "TECO-SILKEN";
                  model = "BE43-B";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "NEOSATO 2295755252880566")
                {
                  brand = "TECO-SILKEN";
                  model = "BE33";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2045111230011298")
                {
                  brand = "TECO-SILKEN";
                  model = "BE43-B";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "2045111250011335")
                {
                  brand = "TECO-SILKEN";
                  model = "BE43-B";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "3ca4da2a061f96a5")
                {
                  brand = "TECO-SILKEN";
                  model = "iAF101";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "0b101078412850dd")
                {
                  brand = "TECO-SILKEN";
                  model = "iAF101";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "a933e4d16f7180b7")
                {
                  brand = "TECO-SILKEN";
                  model = "iAF101";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "9df531b8d72f7ded")
                {
                  brand = "TECO-SILKEN";
                  model = "iAF101";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "33245c001c25ad59")
                {
                  brand = "TECO-SILKEN";
                  model = "iAF101";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "1673235072575073")
                {
                  brand = "TECO-SILKEN";
                  model = "MA300";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "nao tem")
                {
                  brand = "TECO-SILKEN";
                  model = "PCE320";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "NEO2P7494754869643522")
                {
                  brand = "TECO-SILKEN";
                  model = "ME30";
                }
                #endregion teoco silken

                #region vf680

                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508724")
                {
                  // These serials differ from the earlier entries with the same model but another
                  // brand, so each serial still matches one branch only.
                  brand = "VANFACE";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508725")
                {
                  brand = "VANFACE";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508737")
                {
                  brand = "VANFACE";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508726")
                {
                  brand = "VANFACE";
                  model = "VF680";
                }
                else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["serialNumber"].ToString() == "VFD2020100508727")
                {
                  brand = "VANFACE";
                  model = "VF680";
                }
                #endregion vf680

                // Only matched rows are written, so unknown serials keep an empty brand and are
                // checked again on the next start.
                if (brand != "")
                {
                  // The update is keyed by the row's idDevices value and writes the brand and
                  // model to the database, not to the cached row.
                  Parametro.appLogic.Logic.DbMethods.UpdateDeviceBrandAndModel(Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices.Rows[i]["idDevices"].ToString(), brand, model);
                }


              }

            }
            // Reloading replaces the cached table with fresh rows, so later code sees the brands
            // just written.
            if (theresDeviceToSet)
            {
              Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices = Parametro.appLogic.Logic.DbMethods.getAllDevices();
            }


            // Set when any role has no AdminView value, so the roles table is reloaded once after
            // the loop.
            bool theresUserToSet = false;

            for (int i = 0; i < Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows.Count; i++)
            {
              // DataRow returns DBNull rather than null for a missing value; the empty-string test
              // is what catches that case.
              if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["AdminView"] == null || Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["AdminView"].ToString() == "")
              {
                theresUserToSet = true;

                // Defaults before the claim checks: no view flag, manage and create allowed.
                bool AdminView = false;

                bool AdminManage = true;
                bool AdminCreate = true;

                // These two claims set view here and then match none of the branches below, so
                // they fall to the final else; for example Dashboard.View ends as view true,
                // manage true, create true.
                if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Dashboard.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Supervise.View")
                {
                  AdminView = true;
                }

                // List, report, agenda, audit, approval, bulk-import and access-control view
                // claims become view only, for example Reports.View gives true, false, false.
                if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "List.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Reports.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Agenda.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Audits.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Approvals.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "BulkImport.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "AccessControl.View")
                {
                  AdminView = true;

                  AdminManage = false;
                  AdminCreate = false;
                } else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Manage.View" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Devices.View") {
                  // Manage.View and Devices.View end with all three flags false, since view keeps
                  // its false default.
                  AdminManage = false;
                  AdminCreate = false;
                } else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Manage.Edit" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Devices.Edit" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Settings.View") {
                  // Manage.Edit, Devices.Edit and Settings.View give view false, manage true,
                  // create false.
                  AdminManage = true;
                  AdminCreate = false;
                } else if (Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Manage.Create" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Devices.Create" ||
                   Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString() == "Settings.Edit") {
                  // Manage.Create, Devices.Create and Settings.Edit give view false with manage
                  // and create both true.
                  AdminManage = true;
                  AdminCreate = true;
                } else { 
                  // Any claim not listed keeps manage and create true and also gets view true.
                  AdminView = true;
                }

                // Writes the derived flags together with the row's unchanged id, name and claim,
                // so the three new values are the only change.
                Parametro.appLogic.Logic.DbMethods.changeRoles(Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Id"].ToString(),
                                                               Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Name"].ToString(),
                                                               Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles.Rows[i]["Claim"].ToString(), 
                                                               AdminView, AdminManage, AdminCreate);

              }
            }
            if (theresUserToSet)
            {
              // Refreshes the cached roles so later permission checks read the flags just written.
              Parametro.appLogic.Logic.Parameters.AllAuxTab.Roles = Parametro.appLogic.Logic.DbMethods.getAllRoles();
            }

            // Each row from this query is rewritten with a numeric approval value.
            DataTable dtAdminApproval = Parametro.appLogic.Logic.DbMethods.getUsersAdminApprovalInvalid();
            for (int i = 0; i < dtAdminApproval.Rows.Count; i++)
            {
              int value = 0;
              // A boolean column's ToString gives "True" or "False", so only a true value becomes
              // 1; false, empty and DBNull all become 0.
              if (dtAdminApproval.Rows[i]["Approved"].ToString() == "True") { value = 1; }
              // The update is keyed by the row's Id and runs once per returned row.
              Parametro.appLogic.Logic.DbMethods.changeUserAdminApproval(dtAdminApproval.Rows[i]["Id"].ToString(), value);
            }
            
            // The splash is closed before the licence steps, since they can show message boxes and
            // the registration dialog; the pause is 3 milliseconds.
            SplashScreenManager.CloseForm();
            System.Threading.Thread.Sleep(3);



            // The licence form is hosted inside the default form, and both are created here
            // because the server step and the registration dialog use the same pair.
            FormDefault formDefault = new FormDefault();
            var form = new LicenceForm(formDefault);


            time.track.utils.Shared.Log.Debug("Licence");

            // Declared outside the try so the catch can log which service address failed.
            string url = "";
            // Any exception in the server and activation steps is logged and startup continues to
            // the registration check, so an unreachable service does not stop the application.
            try
            {
              // The version type is passed as its integer value, and the result is kept in
              // ServerVersion for the server check that follows.
              Parametro.appLogic.Logic.Parameters.ServerVersion = form.dga((int)Parametro.appLogic.Logic.Parameters.TimeTrackPermitions.AppVersionType);

              #region valid licence side server


              if (ValidateLicenceWithServer(Parametro.appLogic.Logic.Parameters.ServerVersion))
              {
              }

              #endregion valid licence side server


              // Stored in Parameters.HardwareID so other code can read the same id later.
              string hardwareKeyToVerifyTest = framework.Licence.GetHardwareID();
              Parametro.appLogic.Logic.Parameters.HardwareID = hardwareKeyToVerifyTest;

              #region valid licence side client


              // This licence value is sent to the activation service and compared with "Ultra"
              // when no new licence comes back.
              string licenceKeyToVerify = framework.Licence.GetVersion();
              // The running assembly version is what the service records as the client's current
              // version.
              string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

              time.track.utils.Shared.Log.Debug("Valid Licence >>" + hardwareKeyToVerifyTest + ".." + licenceKeyToVerify + ".." + currentVersion);

              // The proxy's URL is copied before any call, so the catch can log the address even
              // when the first call fails.
              IntellilockWS.ActivationService activationService = new IntellilockWS.ActivationService();
              url = activationService.Url;

              if (activationService != null)
              {
                time.track.utils.Shared.Log.Debug("Try Update Client Version");
                // Starts empty; the service call below replaces it, and its length decides between
                // saving and the "Ultra" check.
                Byte[] licenceContent = new Byte[0];

                // The returned code is only written to the debug log and does not change the flow.
                int _return = activationService.UpdateCurrentVersion(hardwareKeyToVerifyTest, licenceKeyToVerify, currentVersion);
                time.track.utils.Shared.Log.Debug("-------------------------" + _return);

                // The file name is appended to the helper's path, and C# string concatenation
                // treats a null prefix as empty.
                string licenceFile = GetLicenceFilePath() + Licence.DataBaseLicenceFileName;
                // The service gets the hardware id, the licence value, the current file contents
                // and the licence keys table, and answers with new licence bytes or an empty
                // array.
                licenceContent = activationService.GetCurrentLicenceVersionWithCompareKeys(hardwareKeyToVerifyTest, licenceKeyToVerify, ReadLicenceFile(licenceFile), Parametro.appLogic.FLicence.DtLicenceKeys);

                time.track.utils.Shared.Log.Debug("Update Client Version " + licenceContent.Length);
                // Any non-empty answer is saved and the application exits, so the new licence
                // takes effect on the next start.
                if (licenceContent.Length > 0)
                {
                  SaveLicenceFile(licenceContent, licenceFile);
                  XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YourLicenceHasBeenUpdated + "\r\n"
                                    + time.track.logic.Resources.Localization.Resx.TheSoftwareWillRestartForItComesIntoUse
                                    , time.track.logic.Resources.Localization.Resx.Warning
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning);
                  Application.Exit();
                  return;
                }
                else
                {
                  // The comparison is exact and case-sensitive; any other value with no new
                  // licence falls through and startup continues.
                  if (licenceKeyToVerify.Equals("Ultra"))
                  {
                    XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouDoNotHavePermissionToUseTheApplication
                                      , time.track.logic.Resources.Localization.Resx.Information
                                      , MessageBoxButtons.OK
                                      , MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                  }

                }
              }

              #endregion valid licence side client

            }
            catch (Exception exxxx)
            {
              // Logs the failing service address with the exception; the licence file is not
              // changed in this case.
              time.track.utils.Shared.Log.Error("Problemas no servidor -->" + url, exxxx);
            }


            // Written whether the server step succeeded or failed, since the catch above lets
            // startup continue.
            time.track.utils.Shared.Log.Debug("VALID LICENCE OK");

            // The registration dialog is shown only when the licence layer reports that
            // registration is needed; otherwise startup goes on to the version-type checks.
            if (framework.Licence.NeedToRegister())
            {
              time.track.utils.Shared.Log.Debug("CHEGOU AO REGISTER");

              // The licence data is loaded into the hosted form before the dialog is set up and
              // shown.
              form.LoadLicenceData();
              //Display the form
              int registerWidth = 750;
              // The dialog is fixed at 750 by 610 pixels and has no control box, maximize or
              // minimize buttons, so it can only be closed through its own controls.
              int registerHeight = 610;
              // Passes the version name, the fixed size and the hosted licence form to the default
              // form before it is shown.
              formDefault.setMainParametro(Parametro.appLogic.Logic.Parameters.AppVersionName, registerWidth, registerHeight, form);
              formDefault.FixSize(registerWidth, registerHeight);
              formDefault.SetControlBox(false);
              formDefault.AllowMaximizeBox(false);
              formDefault.AlloMinimizeBox(false);
              // Modal, so Main waits here until the registration form sets a dialog result.
              formDefault.ShowDialog();

              // Only Abort ends the run; any other result continues with the checks below.
              if (formDefault.DialogResult == DialogResult.Abort)
              {
                Application.Exit();
                return;
              }

            }


            //Fui ler para a base de dados a versão da licença e do software
            if (Parametro.appLogic.Logic.Parameters.TimeTrackPermitions.AppVersionType == logic.Version.VersionType.VersionSubscription_Malformed)
            {
              // A malformed subscription type shows a no-permission error, writes a close audit
              // and exits, with no login dialog shown.
              XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouDoNotHavePermissionToUseTheApplication,
                time.track.logic.Resources.Localization.Resx.Information,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);



              // Localized texts for the malformed-subscription close audit, looked up by key in
              // the current language.
              string al0004 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0004"));
              string al0004_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0004_desc"));
              string d0004 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0004"));
              string d0004_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0004_desc"));

              Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAppClose, al0004, al0004_desc, d0004, d0004_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

              Application.Exit();
              return;
            }

            // Applies only to this subscription type and compares the local clock with the
            // licence's update expiry date; other types, or an expiry still ahead, pass through.
            if (Parametro.appLogic.Logic.Parameters.TimeTrackPermitions.AppVersionType == logic.Version.VersionType.VersionSubscription_Cancel_Subscription_And_Decentralize &&
              DateTime.Now > Parametro.appLogic.FLicence.UpdateExpiringDate)
            {
              // Shown before the close audit is written and the application exits.
              XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.LicenseHasExpiredContactTheManufacturerToRenewTheLicense,
                time.track.logic.Resources.Localization.Resx.Information,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);


              // Localized texts for the expired-licence close audit.
              string al0005 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0005"));
              string al0005_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "al0005_desc"));
              string d0005 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0005"));
              string d0005_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "d0005_desc"));

              Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAppClose, al0005, al0005_desc, d0005, d0005_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

              Application.Exit();
              return;
            }


            // Login no Active Directory
            DialogResult resultForm = DialogResult.None;

            // When the Active Directory page is configured, a main form is built first, as the
            // code's own comment explains, and the AD dialog's result replaces None.
            if (Parametro.appLogic.Logic.Parameters.ParametersDto.ShowActiveDirectoryLoginPage)
            {
              // The Active Directory login works on the main window (MainBase.MainWindowReference) and shows it itself.
              new FormMain(p);
              // The AD dialog is modal; its result decides whether the normal login form is also
              // shown.
              FormLoginActiveDirectory formLoginAD = new FormLoginActiveDirectory();
              resultForm = formLoginAD.ShowDialog();
            }
            
            // The user and password form runs when the AD page was not shown (None) or the user
            // declined it (No); OK or Cancel from AD skip it.
            if (resultForm == DialogResult.None || resultForm == DialogResult.No)
            {
              // Login Normal com user e pass
              FormLogin formLogin = new FormLogin();
              // Its result replaces the earlier one, so only OK from whichever dialog ran last
              // starts the main form.
              resultForm = formLogin.ShowDialog();
            }

            //Verifica se faz o login de admistrador ou de utilizador normal
            if (resultForm == DialogResult.OK)
            {
              // A new splash covers the main form's loading; its version text uses the configured
              // assembly version rather than the assembly's own.
              SplashScreenManager.ShowForm(typeof(Core.SplashScreenAppLoading));
              SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Version, "v" + Parametro.appParameters.AssemblyVersion);
              SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Text, time.track.logic.Resources.Localization.Resx.InitialisingSoftware);
              // The licensed company name is shown on the splash.
              SplashScreenManager.Default.SendCommand(Core.SplashScreenAppLoading.SplashScreenCommand.Company, Parametro.appLogic.FLicence.Company);

              // Replaces the cached device table with only the logged-in user's devices, so this
              // needs the user id set by a successful login.
              Parametro.appLogic.Logic.Parameters.AllAuxTab.Devices = Parametro.appLogic.Logic.DbMethods.getDevicesByUser(Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser);


              // A second main form is built here even when the Active Directory path already built
              // one, and this one is passed to Application.Run.
              FormMain formMain = new FormMain(p);

              // A static DevExpress setting, so turning off its cross-thread detection affects
              // every data controller in the process.
              CurrencyDataController.DisableThreadingProblemsDetection = true;
              // Closed just before the message loop starts, so the splash stays up while FormMain
              // is constructed.
              SplashScreenManager.CloseForm();

              try
              {
                // Blocks until the main form closes; an exception that escapes the loop is logged
                // and a fixed message is shown, and then Main ends.
                Application.Run(formMain);
              }
              catch (Exception e)
              {
                time.track.utils.Shared.Log.Error("", e);
                // The message text is fixed in the code and not localized.
                XtraMessageBox.Show("ERRO DA APLICACAO !!!");
              }
            }
            else
            {
              // Any result other than OK counts as a failed login; localized texts are looked up
              // for the audit.
              string l0005 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "l0005"));
              string l0005_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "l0005_desc"));
              string lc0005 = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "lc0005"));
              string lc0005_desc = string.Format(logic.Shared.Rm_GetString(Parametro.LanguageIt, "lc0005_desc"));

              // Recorded as a login error and not as an application close, and the application
              // exits without a message.
              Parametro.appLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUserLoginError, l0005, l0005_desc, lc0005, lc0005_desc, Oids.oidUsers, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));

              Application.Exit();
              return;
            }


          }
          else
          {
            // A second launch closes its splash, warns that the application is already running and
            // ends once the using block exits.
            SplashScreenManager.CloseForm();
            Parametro.ShowMessage(time.track.logic.Resources.Localization.Resx.TheApplicationIsAlreadyRunning,
              time.track.logic.Resources.Localization.Resx.Warning,
              MessageBoxButtons.OK,
              MessageBoxIcon.Warning);
          }
        }
      }
    }

    /// <summary>
    /// Main calls this only when the database reports that it is not encrypted; a false result
    /// shows an error, writes a close audit and exits. As written it returns true. NoInlining keeps
    /// it a separate method call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool EncryptDatabase()
    {
      return true;
    }

    /// <summary>
    /// Main calls this right after the single-instance check; a false result shows an error, writes
    /// a close audit and exits. As written it returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsAvailableDatabase()
    {

      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ValidateLicence(string hardwareId, string licenceKey)
    {
      return true;
    }

    /// <summary>
    /// Receives the ServerVersion computed from the licence version type; its result does not
    /// change what Main does next.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ValidateLicenceWithServer(string serverVersion)
    {
      return true;
    }

    /// <summary>
    /// Returns the directory prefix for the licence file name; as written it is null, so the
    /// concatenated path is the file name alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string GetLicenceFilePath()
    {
      return null;
    }

    /// <summary>
    /// Main calls this only when the service sent new licence bytes, ignores the returned flag and
    /// exits right after the message.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool SaveLicenceFile(byte[] content, string path)
    {
      return true;
    }

    /// <summary>
    /// The bytes returned here are sent to the activation service as the current licence contents;
    /// as written it returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static byte[] ReadLicenceFile(string path)
    {
      return null;
    }
  }
}
