using System;
using System.Security.Cryptography;
using System.Text;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Reads the personal-data columns kept encrypted in the database (join dates, birth date,
    /// identity and fiscal numbers, phones, e-mails): Base64 of TripleDES (ECB, PKCS7) over the
    /// ASCII text, keyed by the MD5 hash of the key, the form the portal's Encript writes.
    /// A value that is not in that form (a database not encrypted yet) is returned as it is.
    /// </summary>
    public static class CryptorEngine
    {
        /// <summary>
        /// The key the values are encrypted with: the one the portal's Encript (BasePage) uses.
        /// </summary>
        public static string Key { get; set; } = "<ENCRYPTION_KEY>";

        public static string Decrypt(string cipherString)
        {
            if (string.IsNullOrEmpty(cipherString))
            {
                return cipherString;
            }
            try
            {
                byte[] cipher = Convert.FromBase64String(cipherString);
                using (var md5 = new MD5CryptoServiceProvider())
                using (var tdes = new TripleDESCryptoServiceProvider())
                {
                    tdes.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(Key));
                    tdes.Mode = CipherMode.ECB;
                    tdes.Padding = PaddingMode.PKCS7;
                    byte[] clear = tdes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
                    return Encoding.ASCII.GetString(clear);
                }
            }
            catch (FormatException)
            {
                return cipherString;
            }
            catch (CryptographicException ex)
            {
                Log.Debug("CryptorEngine.Decrypt: " + ex.Message);
                return cipherString;
            }
        }
    }
}
