using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using time.track.utils.Shared;

namespace time.track.framework
{
    /// <summary>
    /// The installation's licence: the edition, the company it was issued to, the modules bought and
    /// the limits (users, devices, SMS, cloud logins). It is read from the licence files beside the
    /// program (timetrack.license and the file DataBaseLicenceFileName names, in the program folder or
    /// its bin folder).
    /// A licence file is issued and signed by the licence vendor. This installation holds no key that
    /// can verify that signature, so a file that is present is still not trusted: with no file, or
    /// with a file that can't be verified, the licence answers as an unregistered installation
    /// (NeedToRegister() true, no module, the demo edition, no SMS, no cloud permission).
    /// </summary>
    public class Licence
    {
        #region Constants

        /// <summary>
        /// The licence file the portal, the service and the back-office program look for.
        /// </summary>
        private const string LicenceFileName = "timetrack.license";

        /// <summary>
        /// Edition name given to Version when no licence names one: an unregistered installation runs
        /// as the demo edition.
        /// </summary>
        private const string UnregisteredEdition = "TIME_DEMO";

        #endregion

        #region Member Variables

        /// <summary>
        /// Keys of the verified licence (columns Key, Value). Empty while no licence is verified.
        /// </summary>
        private DataTable _dtLicenceKeys;

        /// <summary>
        /// The version built by the last GetLicenceInfo / GetLicenceInfoCloud.
        /// </summary>
        private time.track.logic.Version _appVersion;

        private int _usersLimitCloud;
        private DateTime? _cloudExpiringDate;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the licence from the program folders (see GetLicenceFolders).
        /// </summary>
        public Licence()
        {
            _dtLicenceKeys = ReadLicence(GetLicenceFolders()) ?? NewLicenceKeysTable();
        }

        #endregion

        #region Static

        /// <summary>
        /// The licence file kept with the database settings (the back-office program sends it to the
        /// activation service to be compared and renewed).
        /// </summary>
        public static string DataBaseLicenceFileName
        {
            get { return "timetrackdb.license"; }
        }

        /// <summary>
        /// True while no valid licence is found in the program folders.
        /// </summary>
        public static bool NeedToRegister()
        {
            return ReadLicence(GetLicenceFolders()) == null;
        }

        /// <summary>
        /// The licence edition key ("" with no valid licence).
        /// </summary>
        public static string GetVersion()
        {
            DataTable keys = ReadLicence(GetLicenceFolders());
            return keys == null ? "" : GetKey(keys, "Version");
        }

        /// <summary>
        /// Identifies this machine to the licence: a hash of the machine name, the processor count and
        /// the physical addresses of its network cards, written as five groups of four hex digits.
        /// </summary>
        public static string GetHardwareID()
        {
            StringBuilder machine = new StringBuilder();
            machine.Append(Environment.MachineName).Append('|').Append(Environment.ProcessorCount);
            try
            {
                foreach (string address in NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a != "" && a.Trim('0') != "")
                    .OrderBy(a => a))
                {
                    machine.Append('|').Append(address);
                }
            }
            catch (Exception e)
            {
                Log.Error("GetHardwareID: network cards", e);
            }

            byte[] hash;
            using (SHA1 sha = SHA1.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(machine.ToString()));
            }
            string hex = BitConverter.ToString(hash).Replace("-", "");
            return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
        }

        /// <summary>
        /// Records an SMS sent under the licence's SMS allowance.
        /// </summary>
        public static void AddMessage(string application, string number, string message, string client)
        {
            Log.Info("Licence SMS [" + application + "] client: " + client + " to: " + number + " (" + (message ?? "").Length + " chars)");
        }

        #endregion

        #region Licence information

        /// <summary>
        /// The edition the licence grants to the product: its name and its device, user and movement
        /// limits. With no valid licence it is the demo edition.
        /// </summary>
        public time.track.logic.Version GetLicenceInfo(string product)
        {
            _appVersion = NewVersion(product);
            return _appVersion;
        }

        /// <summary>
        /// As GetLicenceInfo, with the cloud account's own user allowance and expiry date read from the
        /// accounts catalogue.
        /// </summary>
        public time.track.logic.Version GetLicenceInfoCloud(string clientID, time.track.logic.Logic logic, string product)
        {
            _usersLimitCloud = logic.DbMethods.GetNumberOfUsersFromAccountID(clientID);
            _cloudExpiringDate = logic.DbMethods.GetExpirationDateFromAccountID(clientID);
            return GetLicenceInfo(product);
        }

        /// <summary>
        /// Reloads the licence from the given folder. True when a valid licence was read there.
        /// </summary>
        public bool UpdateLicence(string path)
        {
            DataTable keys = ReadLicence(new[] { path });
            if (keys == null)
            {
                return false;
            }
            _dtLicenceKeys = keys;
            return true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The keys of the licence in use (Key, Value); empty with no valid licence.
        /// </summary>
        public DataTable DtLicenceKeys
        {
            get { return _dtLicenceKeys; }
        }

        public string Company
        {
            get { return GetKey(_dtLicenceKeys, "Company"); }
        }

        /// <summary>
        /// The edition name of the last GetLicenceInfo.
        /// </summary>
        public string Version
        {
            get { return _appVersion == null ? "" : _appVersion.AppVersionName; }
        }

        /// <summary>
        /// Date until which updates are covered (for a cloud account: the account's expiry date).
        /// DateTime.MinValue with no valid licence.
        /// </summary>
        public DateTime UpdateExpiringDate
        {
            get
            {
                if (_cloudExpiringDate.HasValue)
                {
                    return _cloudExpiringDate.Value;
                }
                DateTime date;
                return DateTime.TryParse(GetKey(_dtLicenceKeys, "UpdateExpiringDate"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
        }

        public bool ModulePortal { get { return GetKeyBool("ModulePortal"); } }
        public bool ModuleExportation { get { return GetKeyBool("ModuleExportation"); } }
        public bool ModuleTaskManagement { get { return GetKeyBool("ModuleTaskManagement"); } }
        public bool ModulePackageHours { get { return GetKeyBool("ModulePackageHours"); } }
        public bool ModuleScales { get { return GetKeyBool("ModuleScales"); } }
        public bool ModuleScalesServices { get { return GetKeyBool("ModuleScalesServices"); } }
        public bool ModuleProofOfLife { get { return GetKeyBool("ModuleProofOfLife"); } }
        public bool ModuleTelework { get { return GetKeyBool("ModuleTelework"); } }
        public bool ModuleTemperature { get { return GetKeyBool("ModuleTemperature"); } }
        public bool ModuleService { get { return GetKeyBool("ModuleService"); } }
        public bool EticadataProcess { get { return GetKeyBool("EticadataProcess"); } }

        /// <summary>
        /// Users the edition allows (0 before GetLicenceInfo).
        /// </summary>
        public int UsersLimit
        {
            get { return _appVersion == null ? 0 : _appVersion.QuantUsersLimit; }
        }

        /// <summary>
        /// Users the cloud account allows (0 before GetLicenceInfoCloud).
        /// </summary>
        public int UsersLimitCloud
        {
            get { return _usersLimitCloud; }
        }

        public int NumberLoginsCloud { get { return GetKeyInt("NumberLoginsCloud", 0); } }
        public int NumberSms { get { return GetKeyInt("NumberSms", 0); } }
        public int NumberSMSCloud { get { return GetKeyInt("NumberSMSCloud", 0); } }

        /// <summary>
        /// The cloud portal may be used only with a licence that grants it.
        /// </summary>
        public bool TimeCloud { get { return GetKeyBool("TimeCloud"); } }

        /// <summary>
        /// A cloud account runs as a demo (movements limited to CloudDemoMovsLimit) unless the licence
        /// says otherwise.
        /// </summary>
        public bool CloudDemo
        {
            get
            {
                bool demo;
                return !bool.TryParse(GetKey(_dtLicenceKeys, "CloudDemo"), out demo) || demo;
            }
        }

        /// <summary>
        /// Movements a demo cloud account may record: the edition's movement limit.
        /// </summary>
        public int CloudDemoMovsLimit
        {
            get { return (_appVersion ?? NewVersion("")).QuantMovsLimit; }
        }

        #endregion

        #region Licence file

        /// <summary>
        /// The edition and its permissions (AppPermitions) as the licence keys give them.
        /// </summary>
        private time.track.logic.Version NewVersion(string product)
        {
            string edition = GetKey(_dtLicenceKeys, "Version");
            return new time.track.logic.AppPermitions(edition == "" ? UnregisteredEdition : edition,
                GetKeyBool("Elroro").ToString(), GetKeyBool("ReportGO").ToString(), GetKeyBool("AllRolesAccess").ToString(),
                GetKeyInt("DevicesLimit", -1), GetKeyInt("UsersLimit", -1), product);
        }

        /// <summary>
        /// The program folder and its bin folder (the portal keeps its licence in bin).
        /// </summary>
        private static IEnumerable<string> GetLicenceFolders()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return new[] { baseDirectory, Path.Combine(baseDirectory, "bin") };
        }

        /// <summary>
        /// Reads the first licence file found in the folders. Null when none is there or the one found
        /// is not valid.
        /// </summary>
        private static DataTable ReadLicence(IEnumerable<string> folders)
        {
            foreach (string folder in folders.Where(f => !string.IsNullOrEmpty(f)))
            {
                foreach (string fileName in new[] { LicenceFileName, DataBaseLicenceFileName })
                {
                    string file = Path.Combine(folder, fileName);
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    try
                    {
                        return VerifyLicence(File.ReadAllBytes(file), file);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Licence file " + file, e);
                        return null;
                    }
                }
            }
            Log.Debug("No licence file found");
            return null;
        }

        /// <summary>
        /// Checks the vendor's signature on a licence file and returns its keys. The key that verifies
        /// the signature is the vendor's and is not part of this installation, so no content can be
        /// verified here: every file is invalid.
        /// </summary>
        private static DataTable VerifyLicence(byte[] content, string file)
        {
            Log.Warn("Licence file " + file + " (" + content.Length + " bytes) can't be verified: invalid licence");
            return null;
        }

        private static DataTable NewLicenceKeysTable()
        {
            DataTable table = new DataTable("LicenceKeys");
            table.Columns.Add("Key", typeof(string));
            table.Columns.Add("Value", typeof(string));
            return table;
        }

        private static string GetKey(DataTable keys, string key)
        {
            foreach (DataRow row in keys.Rows)
            {
                if (string.Equals(row["Key"].ToString(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return row["Value"].ToString();
                }
            }
            return "";
        }

        private bool GetKeyBool(string key)
        {
            bool value;
            return bool.TryParse(GetKey(_dtLicenceKeys, key), out value) && value;
        }

        private int GetKeyInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetKey(_dtLicenceKeys, key), out value) ? value : defaultValue;
        }

        #endregion
    }
}
