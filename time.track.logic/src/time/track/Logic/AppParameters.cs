/*
 * Loads the application's settings when constructed and writes them back on request. The
 * constructor finds the folder of the entry assembly and reads a '|'-delimited AppSettings.txt,
 * decoded through Globals.Decode, assigning each property by its position and using a default
 * wherever the file is too short. If the file is missing or has fewer than 69 fields, the
 * constructor writes it back at once through SaveAppParameters. It then reads the connection
 * details from AppDatabase.txt and picks branding values from whichever marker file exists. Both
 * save methods must write fields in the exact positions the constructor reads them from.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using DevExpress.XtraBars.Alerter;
using System.Configuration;
using time.track.utils.Shared;
using time.track.logic;

namespace time.track.logic
{
    /// <summary>
    /// Holds every setting as a plain property, so the whole state lives in one instance. The field
    /// positions used by the constructor and by SaveAppParameters form one shared file layout;
    /// adding a setting means appending it at the next index in both places.
    /// </summary>
    public class AppParameters
    {
        public string PicturesLocattion { get; set; }
        public string Reports { get; set; }
        public string DefaultLookAndFeel { get; set; }
        public string AppLanguage { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public bool AutoHide { get; set; }
        public string ManualPath { get; set; }
        public bool ConnectToAll { get; set; }
        public string IdDevicesToSync { get; set; }
        public bool IgnoreStatistics { get; set; }
        public Int32 FirstDayOfWeek { get; set; }
        public string TimetrackPortalURL { get; set; }
        public string PasswordRegex { get; set; }
        public bool TSR { get; set; }
        public bool PHC { get; set; }
        public bool Primavera { get; set; }
        public bool PrimaveraWS { get; set; }
        public bool PrimaveraTask { get; set; }
        public bool TwoSoft { get; set; }
        public bool NorreRel { get; set; }
        public bool SiRHus { get; set; }
        public bool META4 { get; set; }
        public bool MEDIDATA { get; set; }
        public bool MicrosoftAccess { get; set; }
        public bool INFOSMulti { get; set; }
        public bool WinGSL { get; set; }
        public bool CASO { get; set; }
        public bool MINIMAL { get; set; }
        public bool AIRC { get; set; }
        public bool MicrosoftExcel { get; set; }
        public bool SendysImportEmployees { get; set; }
        public bool SendysExportEmployees { get; set; }
        public bool Sage { get; set; }
        public bool SageRH { get; set; }
        public bool Dynamics { get; set; }
        public bool SAP { get; set; }
        public bool Drarilin { get; set; }
        public bool Eticadata { get; set; }
        public bool EticadataSQL { get; set; }
        public bool CustomExcel { get; set; }
        public bool GeRHuPAbsences { get; set; }
        public bool GeRHuPPresences { get; set; }
        public bool ScalesExcel { get; set; }
        public bool Calvafen { get; set; }
        public bool Renvelin { get; set; }
        public bool Tasks { get; set; }

        public bool CezanneHR { get; set; }

        public bool Filosoft { get; set; }
        public bool Freesoft { get; set; }
        /// <summary>
        /// A public field, not a property, yet it is loaded and saved like the others at position
        /// 48 of AppSettings.txt.
        /// </summary>
        public bool SagePastelPayroll;

        public bool ShowWindowsToast { get; set; }
        /// <summary>
        /// DevExpress alert position; the constructor reads it from position 52 and
        /// SaveAppParameters writes it there as the enum's integer value.
        /// </summary>
        public AlertFormLocation AlertLocation { get; set; }
        public bool AbsencesChooseOptionOneByOne { get; set; }
        public string SyncDatabaseServerName { get; set; }
        public string SyncDatabaseServerLogin { get; set; }
        public string SyncDatabaseServerPassword { get; set; }
        public string SyncDatabaseServerDatabase { get; set; }
        public string AppInstanceName { get; set; }
        public string ReportPath { get; set; }
        public bool SageForAccountants { get; set; }
        public bool Artsoft { get; set; }
        public bool TOConline { get; set; }
        public bool SGM { get; set; }
        public bool MovementsExcel { get; set; }
        public bool GIAF { get; set; }
        public bool Wintouch { get; set; }
        public bool Talentia { get; set; }
        public bool PowerGest { get; set; }
        public bool CentralGest { get; set; }

        /// <summary>
        /// Filled only from AppDatabase.txt, or empty when that file is absent; it is never part of
        /// AppSettings.txt.
        /// </summary>
        public string SqlConnectionString { get; set; }
        public bool UseCloud { get; set; }
        public string PathToExe { get; set; }
        public string Language { get; set; }
        public string RootFolder { get; set; }
        /// <summary>
        /// True only when one of the three branding marker files is found; in the unbranded case
        /// most PathBrand* and brand text properties stay null.
        /// </summary>
        public bool BrandConfig { get; set; }
        public string PathBrandHelp { get; set; }
        public string PathBrandIniapp { get; set; }
        public string PathBrandLogin { get; set; }
        public string PathBrandLicense { get; set; }
        public string PathBrandLogo { get; set; }
        public string PathBrandSplash { get; set; }
        public string PathBrandAbout { get; set; }
        public string PathBrandIco { get; set; }
        public string PathBrandRibbonIco { get; set; }
        public string LogicPhoneBrand { get; set; }
        public string LogicFaxBrand { get; set; }
        public string LogicEmailBrand { get; set; }
        public string LogicWebSiteBrand { get; set; }
        public string HelpBrand { get; set; }
        public string LicenceBrand { get; set; }
        public string BrandAppName { get; set; }
        public string BrandName { get; set; }
        public string BrandNameLong { get; set; }
        public string ProductName { get; set; }
        public string BrandFormLicence { get; set; }
        public string BrandFormLicence2 { get; set; }

        public string BrandAppGuid { get; set; }
        /// <summary>
        /// Set from the entry assembly's version on every construction and never written to any
        /// settings file.
        /// </summary>
        public string AssemblyVersion { get; set; }

        /// <summary>
        /// Settings are loaded in three independent steps that always run in this order:
        /// AppSettings.txt, then AppDatabase.txt, then branding. A malformed boolean or integer
        /// field makes Convert throw, so the constructor fails instead of falling back to the
        /// default.
        /// </summary>
        public AppParameters()
        {
            // Both values come from the entry assembly, so all settings files are looked up next
            // to the running executable rather than in the working directory.
            AssemblyVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();
            PathToExe = Assembly.GetEntryAssembly().Location;
            // The trailing backslash lets every later path be built by plain concatenation, e.g.
            // "C:\App\" + "AppSettings.txt".
            RootFolder = Path.GetDirectoryName(PathToExe) + "\\";

            Log.Debug("AppDomain.CurrentDomain.BaseDirectory: " + AppDomain.CurrentDomain.BaseDirectory);
            Log.Debug("AssemblyVersion: " + AssemblyVersion);
            Log.Debug("PathToExe: " + PathToExe);
            Log.Debug("RootFolder: " + RootFolder);

            // Two paths follow: an existing file is parsed field by field, while a missing file
            // gets built-in defaults and is created immediately at the end of the else branch.
            if (File.Exists(RootFolder + "AppSettings.txt"))
            {
                // The whole decoded text is split on '|', so no value may itself contain '|'
                // without shifting every later position. Splitting an empty string still gives one
                // element, so data.Length is at least 1 and data[0] is always read.
                string[] data = Globals.Decode(File.ReadAllText(RootFolder + "AppSettings.txt"), RootFolder).Split('|');

                // The "\\Images" default is only reachable when data is empty, which cannot happen
                // after Split, so in practice field 0 is always used, even when it is empty.
                PicturesLocattion = (data.Length > 0 ? data[0] : RootFolder + "\\Images");
                // Field 1 is never read. Reports is always rebuilt from RootFolder, so the value
                // SaveAppParameters writes at position 1 has no effect on load.
                Reports = RootFolder + "Reporting\\EmbeddedReports";
                DefaultLookAndFeel = (data.Length > 2 ? data[2] : "The Bezier");
                Login = (data.Length > 3 ? data[3] : "");
                Password = (data.Length > 4 ? data[4] : "");
                // Every boolean field relies on Convert.ToBoolean parsing the "True"/"False" text
                // that bool.ToString writes during save. Any other text, including an empty field,
                // throws FormatException.
                AutoHide = (data.Length > 5 ? Convert.ToBoolean(data[5]) : false);
                ManualPath = (data.Length > 6 ? data[6] : RootFolder + "manual\\Manual_time.track_vs6_PT.pdf");
                ConnectToAll = (data.Length > 7 ? Convert.ToBoolean(data[7]) : true);
                IdDevicesToSync = (data.Length > 8 ? data[8] : "1b427d1e-48e0-43b4-b960-30020af78eaa;");
                IgnoreStatistics = (data.Length > 9 ? Convert.ToBoolean(data[9]) : true);
                // Stored as plain integer text. The default of 2 applies only when the file has 10
                // or fewer fields.
                FirstDayOfWeek = (data.Length > 10 ? Convert.ToInt32(data[10]) : 2);
                TimetrackPortalURL = (data.Length > 11 ? data[11] : "");
                PasswordRegex = (data.Length > 12 ? data[12] : "^(?=.*?[A-Z])(?=.*?[a-z])(?=.*?[0-9])(?=.*?[#?!@$%^*-]).{8,}$");
                TSR = (data.Length > 13 ? Convert.ToBoolean(data[13]) : false);
                PHC = (data.Length > 14 ? Convert.ToBoolean(data[14]) : false);
                Primavera = (data.Length > 15 ? Convert.ToBoolean(data[15]) : false);
                PrimaveraWS = (data.Length > 16 ? Convert.ToBoolean(data[16]) : false);
                PrimaveraTask = (data.Length > 17 ? Convert.ToBoolean(data[17]) : false);
                TwoSoft = (data.Length > 18 ? Convert.ToBoolean(data[18]) : false);
                NorreRel = (data.Length > 19 ? Convert.ToBoolean(data[19]) : false);
                SiRHus = (data.Length > 20 ? Convert.ToBoolean(data[20]) : false);
                META4 = (data.Length > 21 ? Convert.ToBoolean(data[21]) : false);
                MEDIDATA = (data.Length > 22 ? Convert.ToBoolean(data[22]) : false);
                MicrosoftAccess = (data.Length > 23 ? Convert.ToBoolean(data[23]) : false);
                INFOSMulti = (data.Length > 24 ? Convert.ToBoolean(data[24]) : false);
                WinGSL = (data.Length > 25 ? Convert.ToBoolean(data[25]) : false);
                CASO = (data.Length > 26 ? Convert.ToBoolean(data[26]) : false);
                MINIMAL = (data.Length > 27 ? Convert.ToBoolean(data[27]) : false);
                AIRC = (data.Length > 28 ? Convert.ToBoolean(data[28]) : false);
                // Unlike most integration flags, this one and ScalesExcel at position 42 default
                // to true when the file is too short to hold them.
                MicrosoftExcel = (data.Length > 29 ? Convert.ToBoolean(data[29]) : true);

                SendysImportEmployees = (data.Length > 30 ? Convert.ToBoolean(data[30]) : false);
                SendysExportEmployees = (data.Length > 31 ? Convert.ToBoolean(data[31]) : false);
                Sage = (data.Length > 32 ? Convert.ToBoolean(data[32]) : false);
                SageRH = (data.Length > 33 ? Convert.ToBoolean(data[33]) : false);
                Dynamics = (data.Length > 34 ? Convert.ToBoolean(data[34]) : false);
                SAP = (data.Length > 35 ? Convert.ToBoolean(data[35]) : false);

                Drarilin = (data.Length > 36 ? Convert.ToBoolean(data[36]) : false);
                Eticadata = (data.Length > 37 ? Convert.ToBoolean(data[37]) : false);
                EticadataSQL = (data.Length > 38 ? Convert.ToBoolean(data[38]) : false);
                CustomExcel = (data.Length > 39 ? Convert.ToBoolean(data[39]) : false);
                GeRHuPAbsences = (data.Length > 40 ? Convert.ToBoolean(data[40]) : false);
                GeRHuPPresences = (data.Length > 41 ? Convert.ToBoolean(data[41]) : false);

                ScalesExcel = (data.Length > 42 ? Convert.ToBoolean(data[42]) : true);
                Calvafen = (data.Length > 43 ? Convert.ToBoolean(data[43]) : false);
                Renvelin = (data.Length > 44 ? Convert.ToBoolean(data[44]) : false);
                Tasks = (data.Length > 45 ? Convert.ToBoolean(data[45]) : false);

                // The language code sits at position 46, between the integration flags, because
                // fields are appended in the order they were added to the layout. With a 47-field
                // file this value is read, while CezanneHR and everything after it take defaults.
                AppLanguage = (data.Length > 46 ? data[46] : "pt-PT");

                CezanneHR = (data.Length > 47 ? Convert.ToBoolean(data[47]) : false);

                SagePastelPayroll = (data.Length > 48 ? Convert.ToBoolean(data[48]) : false);
                Filosoft = (data.Length > 49 ? Convert.ToBoolean(data[49]) : false);
                Freesoft = (data.Length > 50 ? Convert.ToBoolean(data[50]) : false);

                // The stored value wins when present. Otherwise the default is derived from the
                // running Windows version below, with the same rules used when no settings file
                // exists.
                if (data.Length > 51)
                    ShowWindowsToast = Convert.ToBoolean(data[51]);
                else
                {
                    // Environment.OSVersion gives the platform family and a major.minor version,
                    // which the checks below map to the toast default.
                    OperatingSystem os = Environment.OSVersion;
                    System.Version version = os.Version;

                    // Only the Windows NT family can turn toasts on. A major version not listed in
                    // the switch, or any other platform, leaves ShowWindowsToast at its initial
                    // false.
                    if (os.Platform == PlatformID.Win32Windows)
                        ShowWindowsToast = false;
                    else if (os.Platform == PlatformID.Win32NT)
                    {
                        switch (version.Major)
                        {
                            case 3:
                            case 4:
                            case 5:
                                ShowWindowsToast = false;
                                break;
                            // Major 6 splits on the minor version: 6.0 and 6.1 give false, while
                            // 6.2 and anything higher give true. For example, version 6.3 falls to
                            // the last else and turns toasts on.
                            case 6:
                                if (version.Minor == 0)
                                    ShowWindowsToast = false;
                                else if (version.Minor == 1)
                                    ShowWindowsToast = false;
                                else if (version.Minor == 2)
                                    ShowWindowsToast = true;
                                else
                                    ShowWindowsToast = true;
                                break;
                            case 10:
                                ShowWindowsToast = true;
                                break;
                        }
                    }
                }

                // An app.config entry named ShowWindowsToast overrides both the stored and the
                // derived value. This happens only in this branch, so a first run without
                // AppSettings.txt ignores the config entry.
                if (ConfigurationManager.AppSettings["ShowWindowsToast"] != null)
                {
                    Log.Debug("ShowWindowsToast is defined on config: " + ConfigurationManager.AppSettings["ShowWindowsToast"].ToString());
                    ShowWindowsToast = Convert.ToBoolean(ConfigurationManager.AppSettings["ShowWindowsToast"]);
                }

                // The integer is cast straight to the enum, so a number outside the defined
                // members is kept as an unnamed enum value.
                AlertLocation = (data.Length > 52 ? (AlertFormLocation)Convert.ToInt32(data[52]) : AlertFormLocation.TopRight);
                AbsencesChooseOptionOneByOne = (data.Length > 53 ? Convert.ToBoolean(data[53]) : false);
                SyncDatabaseServerName = (data.Length > 54 ? data[54] : "");
                SyncDatabaseServerLogin = (data.Length > 55 ? data[55] : "");
                SyncDatabaseServerPassword = (data.Length > 56 ? data[56] : "");
                SyncDatabaseServerDatabase = (data.Length > 57 ? data[57] : "");

                AppInstanceName = (data.Length > 58 ? data[58] : "timeinstance");

                SageForAccountants = (data.Length > 59 ? Convert.ToBoolean(data[59]) : false);
                Artsoft = (data.Length > 60 ? Convert.ToBoolean(data[60]) : false);
                TOConline = (data.Length > 61 ? Convert.ToBoolean(data[61]) : false);
                SGM = (data.Length > 62 ? Convert.ToBoolean(data[62]) : false);
                MovementsExcel = (data.Length > 63 ? Convert.ToBoolean(data[63]) : false);
                GIAF = (data.Length > 64 ? Convert.ToBoolean(data[64]) : false);
                Wintouch = (data.Length > 65 ? Convert.ToBoolean(data[65]) : false);
                Talentia = (data.Length > 66 ? Convert.ToBoolean(data[66]) : false);
                PowerGest = (data.Length > 67 ? Convert.ToBoolean(data[67]) : false);
                CentralGest = (data.Length > 68 ? Convert.ToBoolean(data[68]) : false);

                // A file with fewer than 69 fields (indices 0 to 68) is rewritten right away, so
                // the defaults just filled in for the missing tail are stored. For example, a
                // 60-field file gains fields 60 to 68 on the next save.
                if (data.Length < 69)
                    this.SaveAppParameters();
            }
            else
            {
                // Defaults for a first run. These mostly match the fallbacks in the parsing
                // branch, though MovementsExcel defaults to true here and to false there.
                PicturesLocattion = RootFolder + "\\Images";
                Reports = RootFolder + "Reporting\\EmbeddedReports";
                DefaultLookAndFeel = "The Bezier";
                Login = "";
                Password = "";
                AutoHide = false;
                ManualPath = RootFolder + "manual\\Manual_time.track_vs6_PT.pdf";
                ConnectToAll = true;
                IdDevicesToSync = "1b427d1e-48e0-43b4-b960-30020af78eaa;";
                IgnoreStatistics = true;
                FirstDayOfWeek = 2;
                TimetrackPortalURL = "";
                PasswordRegex = "^(?=.*?[A-Z])(?=.*?[a-z])(?=.*?[0-9])(?=.*?[#?!@$%^*-]).{8,}$";
                TSR = false;
                PHC = false;
                Primavera = false;
                PrimaveraWS = false;
                PrimaveraTask = false;
                TwoSoft = false;
                NorreRel = false;
                SiRHus = false;
                META4 = false;
                MEDIDATA = false;
                MicrosoftAccess = false;
                INFOSMulti = false;
                WinGSL = false;
                CASO = false;
                MINIMAL = false;
                AIRC = false;
                MicrosoftExcel = true;

                SendysImportEmployees = false;
                SendysExportEmployees = false;
                Sage = false;
                SageRH = false;
                Dynamics = false;
                SAP = false;

                Drarilin = false;
                Eticadata = false;
                EticadataSQL = false;
                CustomExcel = false;
                GeRHuPAbsences = false;
                GeRHuPPresences = false;

                ScalesExcel = true;
                Calvafen = false;
                Renvelin = false;
                Tasks = false;

                // lang.config is read whole with code page 1252 and compared exactly, so any
                // surrounding whitespace or newline makes the match fail and selects pt-PT.
                string langShort = "";
                if (File.Exists(RootFolder + "lang.config"))
                    using (StreamReader sr = new StreamReader(new FileInfo(RootFolder + "lang.config").FullName, Encoding.GetEncoding(1252)))
                    {
                        langShort = sr.ReadToEnd();
                    }

                // Maps the two-letter code to a culture name. For example "ES" gives es-ES, while
                // an empty or unknown code gives pt-PT.
                if (langShort == "EN")
                    AppLanguage = "en-GB";
                else if (langShort == "ES")
                    AppLanguage = "es-ES";
                else if (langShort == "FR")
                    AppLanguage = "fr-FR";
                else
                    AppLanguage = "pt-PT";

                CezanneHR = false;

                SagePastelPayroll = false;
                Filosoft = false;
                Freesoft = false;

                // Same version mapping as in the parsing branch. No config override is applied on
                // this path.
                OperatingSystem os = Environment.OSVersion;
                System.Version version = os.Version;

                if (os.Platform == PlatformID.Win32Windows)
                    ShowWindowsToast = false;
                else if (os.Platform == PlatformID.Win32NT)
                {
                    switch (version.Major)
                    {
                        case 3:
                        case 4:
                        case 5:
                            ShowWindowsToast = false;
                            break;
                        case 6:
                            if (version.Minor == 0)
                                ShowWindowsToast = false;
                            else if (version.Minor == 1)
                                ShowWindowsToast = false;
                            else if (version.Minor == 2)
                                ShowWindowsToast = true;
                            else
                                ShowWindowsToast = true;
                            break;
                        case 10:
                            ShowWindowsToast = true;
                            break;
                    }
                }

                AlertLocation = AlertFormLocation.TopRight;
                AbsencesChooseOptionOneByOne = false;
                SyncDatabaseServerName = "";
                SyncDatabaseServerLogin = "";
                SyncDatabaseServerPassword = "";
                SyncDatabaseServerDatabase = "";

                AppInstanceName = "timeinstance";

                SageForAccountants = false;
                Artsoft = false;
                TOConline = false;
                SGM = false;
                MovementsExcel = true;
                GIAF = false;
                Wintouch = false;
                Talentia = false;
                PowerGest = false;
                CentralGest = false;

                // Creates AppSettings.txt with all 69 fields, so the next start takes the parsing
                // branch.
                this.SaveAppParameters();
            }

            // AppDatabase.txt is laid out by SaveDatabaseParameters as marker|connection|cloud|exe
            // path|language. Its first field and the exe path are never read back.
            if (File.Exists(RootFolder + "AppDatabase.txt"))
            {
                string[] data = Globals.Decode(File.ReadAllText(RootFolder + "AppDatabase.txt"), RootFolder).Split('|');

                // A connection string containing '|' splits into extra fields, so with more than 4
                // fields everything from index 1 up to the last three fields is rejoined. For
                // example, 6 fields a|b|c|d|e|f give "b|c" as the connection string and d as the
                // cloud flag. With 4 fields or fewer, index 1 is used as is.
                SqlConnectionString = (data.Length > 4 ? string.Join("|", data, 1, data.Length - 4) : (data.Length > 1 ? data[1] : ""));
                // The cloud flag is counted from the end: index Length-3, which is 2 for a normal
                // 5-field file.
                UseCloud = (data.Length > 4 ? Convert.ToBoolean(data[data.Length - 3]) : (data.Length > 2 ? Convert.ToBoolean(data[2]) : false));
                // The language is the last field only when there are more than 4 fields; shorter
                // files fall back to "PT".
                Language = (data.Length > 4 ? data[data.Length - 1] : "PT");
            }
            else
            {
                SqlConnectionString = "";
                UseCloud = false;

                // Without a database file, Language takes the raw text of lang.config, unlike
                // AppLanguage, which maps that text to a culture name.
                if (File.Exists(RootFolder + "lang.config"))
                {
                    FileInfo fi = new FileInfo(RootFolder + "lang.config");
                    string lang = "";

                    using (StreamReader sr = new StreamReader(fi.FullName, Encoding.GetEncoding(1252)))
                    {
                        lang = sr.ReadToEnd();
                    }

                    Language = lang;
                }
                else
                    Language = "PT";
            }

            // Branding is picked by marker file, checked in a fixed order, and only the first file
            // found applies. Each marked brand fills in all image paths, contact texts, names and
            // its own application GUID.
            if (File.Exists(RootFolder + "DordeBex.txt"))
            {
                BrandConfig = true;

                PathBrandHelp = RootFolder + "Images\\brand\\help.png";
                PathBrandIniapp = RootFolder + "Images\\brand\\iniapp.png";
                PathBrandLogin = RootFolder + "Images\\brand\\login.png";
                PathBrandLicense = RootFolder + "Images\\brand\\License.png";
                PathBrandLogo = RootFolder + "Images\\brand\\logo.png";
                PathBrandSplash = RootFolder + "Images\\brand\\Splash_2020.png";
                PathBrandAbout = RootFolder + "Images\\brand\\About.png";
                PathBrandIco = RootFolder + "Images\\brand\\dordebex.ico";
                PathBrandRibbonIco = RootFolder + "Images\\brand\\dordebex_sof.png";

                LogicPhoneBrand = "+351 200 000 001";
                LogicFaxBrand = "";
                LogicEmailBrand = "info@alpha-partners.example";
                LogicWebSiteBrand = "www.alpha-partners.example";

                HelpBrand = "Alpha Partners";
                LicenceBrand = "Licensing Mechanism";

                BrandAppName = "Alpha Hours";
                BrandName = "Alpha Partners";
                BrandNameLong = "Alpha Partners";
                ProductName = "Alpha Hours";
                BrandFormLicence = "Através deste formulário tem a possibilidade de registar Alpha Hours. Os dados introduzidos serão confidenciais e não transmissíveis a terceiros para";
                BrandFormLicence2 = "Esta janela deixará de aparecer, quando Alpha Hours for registado.";
                BrandAppGuid = "3d22f5ac-db30-410f-98d6-f5e98d9269e3";
            }
            else if (File.Exists(RootFolder + "lormelin.txt"))
            {
                BrandConfig = true;

                PathBrandHelp = RootFolder + "Images\\brand\\help.png";
                PathBrandIniapp = RootFolder + "Images\\brand\\iniapp.jpg";
                PathBrandLogin = RootFolder + "Images\\brand\\login.jpg";
                PathBrandLicense = RootFolder + "Images\\brand\\License.jpg";
                PathBrandLogo = RootFolder + "Images\\brand\\logo.png";
                PathBrandSplash = RootFolder + "Images\\brand\\Splash_2020.jpg";
                PathBrandAbout = RootFolder + "Images\\brand\\About.jpg";
                PathBrandIco = RootFolder + "Images\\brand\\timetrack.ico";
                PathBrandRibbonIco = RootFolder + "Images\\brand\\timetrack.png";

                LogicPhoneBrand = "+351 200 000 002";
                LogicFaxBrand = "";
                LogicEmailBrand = "info@beta-systems.example";
                LogicWebSiteBrand = "www.beta-systems.example";

                HelpBrand = "Beta Systems";
                LicenceBrand = "Licensing Mechanism";

                BrandAppName = "Beta Hours";
                BrandName = "Beta Systems";
                BrandNameLong = "Beta Systems";
                ProductName = "Beta Hours";
                BrandFormLicence = "Através deste formulário tem a possibilidade de registar Beta Hours. Os dados introduzidos serão confidenciais e não transmissíveis a terceiros para";
                BrandFormLicence2 = "Esta janela deixará de aparecer, quando Beta Hours for registado.";
                BrandAppGuid = "3d22f5ac-db30-410f-98d6-f5e98d9269e2";
            }
            else if (File.Exists(RootFolder + "Obvatec.txt"))
            {
                BrandConfig = true;

                PathBrandHelp = RootFolder + "Images\\brand\\acerca.png";
                PathBrandIniapp = RootFolder + "Images\\brand\\iniapp.jpg";
                PathBrandLogin = RootFolder + "Images\\brand\\login.jpg";
                PathBrandLicense = RootFolder + "Images\\brand\\License.jpg";
                PathBrandLogo = RootFolder + "Images\\brand\\logo.png";
                PathBrandSplash = RootFolder + "Images\\brand\\Splash_2020.jpg";
                PathBrandAbout = RootFolder + "Images\\brand\\About.jpg";
                PathBrandIco = RootFolder + "Images\\brand\\timetrack.ico";
                PathBrandRibbonIco = RootFolder + "Images\\brand\\time_track_sof.png";

                LogicPhoneBrand = "+351 200 000 003";
                LogicFaxBrand = "";
                LogicEmailBrand = "geral@gamma-solutions.example";
                LogicWebSiteBrand = "www.gamma-solutions.example";

                HelpBrand = "Gamma Solutions";
                LicenceBrand = "Licensing Mechanism";

                BrandAppName = "Gamma Hours";
                BrandName = "Gamma Solutions";
                BrandNameLong = "Gamma Solutions";
                ProductName = "Gamma Hours";
                BrandFormLicence = "Através deste formulário tem a possibilidade de registar Gamma Hours. Os dados introduzidos serão confidenciais e não transmissíveis a terceiros para";
                BrandFormLicence2 = "Esta janela deixará de aparecer, quando Gamma Hours for registado.";
                BrandAppGuid = "3d22f5ac-db30-410f-98d6-f5e98d9269e1";
            }
            else
            {
                // Only the name, icon and GUID are set here. The other PathBrand* and brand text
                // properties remain null, so callers must check BrandConfig before using them.
                BrandConfig = false;

                BrandAppName = "time.track";
                PathBrandIco = RootFolder + "Images\\v6\\timetrack.ico";
                BrandAppGuid = "3d22f5ac-db30-410f-98d6-f5e98d9269e0";
            }
        }

        /// <summary>
        /// Writes all 69 fields in the same positions the constructor reads: booleans as
        /// "True"/"False", AlertLocation as an integer, and Reports at position 1 even though
        /// loading ignores it. Callers change properties first and then call this to persist them,
        /// because nothing is saved automatically except during construction.
        /// </summary>
        public void SaveAppParameters()
        {
            // Values are joined without escaping, so a '|' inside any string setting would shift
            // every later field on the next load.
            string data = PicturesLocattion + "|" + Reports + "|" + DefaultLookAndFeel + "|" + Login + "|" + Password + "|" + AutoHide.ToString() + "|" + ManualPath + "|" + ConnectToAll.ToString() + "|" + IdDevicesToSync + "|" + IgnoreStatistics.ToString() + "|" +
                            FirstDayOfWeek.ToString() + "|" + TimetrackPortalURL + "|" + PasswordRegex + "|" + TSR.ToString() + "|" + PHC.ToString() + "|" + Primavera.ToString() + "|" + PrimaveraWS.ToString() + "|" + PrimaveraTask.ToString() + "|" +
                            TwoSoft.ToString() + "|" + NorreRel.ToString() + "|" + SiRHus.ToString() + "|" + META4.ToString() + "|" + MEDIDATA.ToString() + "|" + MicrosoftAccess.ToString() + "|" + INFOSMulti.ToString() + "|" + 
                            WinGSL.ToString() + "|" + CASO.ToString() + "|" + MINIMAL.ToString() + "|" + AIRC.ToString() + "|" + MicrosoftExcel.ToString() + "|" +
                            SendysImportEmployees.ToString() + "|" + SendysExportEmployees.ToString() + "|" + Sage.ToString() + "|" + SageRH.ToString() + "|" + Dynamics.ToString() + "|" + SAP.ToString() + "|" +
                            Drarilin.ToString() + "|" + Eticadata.ToString() + "|" + EticadataSQL.ToString() + "|" + CustomExcel.ToString() + "|" + GeRHuPAbsences.ToString() + "|" + GeRHuPPresences.ToString() + "|" +
                            ScalesExcel.ToString() + "|" + Calvafen.ToString() + "|" + Renvelin.ToString() + "|" + Tasks.ToString() + "|" + AppLanguage + "|" + CezanneHR.ToString() + "|" + SagePastelPayroll.ToString() + "|" + Filosoft.ToString() + "|" + Freesoft.ToString() + "|" +
                            ShowWindowsToast.ToString() + "|" + ((int)AlertLocation).ToString() + "|" + AbsencesChooseOptionOneByOne.ToString() + "|" + SyncDatabaseServerName + "|" + SyncDatabaseServerLogin + "|" +
                            SyncDatabaseServerPassword + "|" + SyncDatabaseServerDatabase + "|" + AppInstanceName +
                            "|" + SageForAccountants.ToString() + "|" + Artsoft.ToString() + "|" + TOConline.ToString() + "|" + SGM.ToString() + "|" + MovementsExcel.ToString() + "|" + GIAF.ToString() + "|" + Wintouch.ToString() + "|" + Talentia.ToString() + "|" + PowerGest.ToString() + "|" + CentralGest.ToString();

            // The file is fully replaced on each save, and the text is passed through
            // Globals.Encode with RootFolder before writing.
            File.WriteAllText(RootFolder + "AppSettings.txt", Globals.Encode(data, RootFolder));
        }

        /// <summary>
        /// Must be called explicitly after changing SqlConnectionString, UseCloud or Language; the
        /// constructor never writes AppDatabase.txt.
        /// </summary>
        public void SaveDatabaseParameters()
        {
            // Writes five fields: a fixed "False" marker, the connection string, the cloud flag,
            // the exe path and the language. The constructor finds the flag and language by
            // counting back from the end, so a '|' inside the connection string still loads
            // correctly.
            string data = false.ToString() + "|" + SqlConnectionString + "|" + UseCloud.ToString() + "|" + PathToExe + "|" + Language;

            // Replaces AppDatabase.txt entirely, and the text is passed through Globals.Encode
            // with RootFolder before writing.
            File.WriteAllText(RootFolder + "AppDatabase.txt", Globals.Encode(data, RootFolder));
        }

    }
}
