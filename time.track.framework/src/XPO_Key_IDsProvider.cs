using System;
using System.Security.Cryptography;
using System.Text;

namespace time.track.framework
{
    /// <summary>
    /// Identifies the machine and user a session comes from (recorded with the session's key).
    /// </summary>
    public class XPO_Key_IDsProvider
    {
        public string IPAddress
        {
            get { return IPAddressHelper.GetIPAddressOnly(); }
        }

        /// <summary>
        /// The machine's hardware ID (as the licence computes it).
        /// </summary>
        public string HardDiskID
        {
            get { return Licence.GetHardwareID(); }
        }

        public string UserMachineName
        {
            get { return Environment.UserName + "@" + Environment.MachineName; }
        }

        /// <summary>
        /// SHA-256 of the address, hardware ID and user, in Base64: the same machine and user always
        /// give the same value.
        /// </summary>
        public string EncryptedPersona
        {
            get
            {
                using (SHA256 sha = SHA256.Create())
                {
                    return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(IPAddress + "|" + HardDiskID + "|" + UserMachineName)));
                }
            }
        }
    }
}
