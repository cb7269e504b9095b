/*
 * Masks strings and byte arrays by XOR-ing each element with a repeating key held in one static
 * array, shared by every instance and by the static methods. Encoding a string XORs its characters
 * and then wraps the result in base64 of its UTF-16 bytes; decoding removes the base64 first and
 * then XORs. Before either step, the key is read from a BrandingItens.dll file in the given folder
 * if none is set yet. Byte arrays go through ConvertObj with no base64 step, and because XOR with
 * the same key twice restores the input, one routine serves both directions.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace time.track.logic
{
    public class EncryptDecryptFiles
    {
        /// <summary>
        /// Static, so constructing any instance replaces the key used by all later Encode and
        /// Decode calls in the process.
        /// </summary>
        private static byte[] _Keys;

        /// <summary>
        /// public Propertie Keys
        /// </summary>
        public static byte[] Keys
        {
            get { return EncryptDecryptFiles._Keys; }
            set { EncryptDecryptFiles._Keys = value; }
        }

        public EncryptDecryptFiles()
        {
            // A new random 1024-byte key; text encoded with it can be decoded only while this same
            // array is still the current key.
            _Keys = new byte[1024];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(_Keys);
            }
        }

        public EncryptDecryptFiles(byte[] pKeys)
        {
            _Keys = pKeys;
        }

        /// <summary>
        /// Code a string
        /// </summary>
        /// <param name="pText">string</param>
        /// <returns></returns>
        public static string Encode(string pText, string path)
        {
            // A trailing backslash is added so the key file name lands inside the folder, e.g.
            // "C:\app" becomes "C:\app\BrandingItens.dll".
            if (!path.EndsWith("\\"))
            {
                path += "\\";

            }
            // The file is read only while no key is set; once a key exists, a different path has
            // no effect.
            if (_Keys == null && System.IO.File.Exists(path + "BrandingItens.dll"))
            {
                _Keys = System.IO.File.ReadAllBytes(path + "BrandingItens.dll");
            }
            return Convert(pText, Sentido.OriginalFinal);
        }

        /// <summary>
        /// Decode a string
        /// </summary>
        /// <param name="pText">string</param>
        /// <returns></returns>
        public static string Decode(string pText, string path)
        {
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            if (_Keys == null && System.IO.File.Exists(path + "BrandingItens.dll"))
            {
                _Keys = System.IO.File.ReadAllBytes(path + "BrandingItens.dll");
            }
            return Convert(pText, Sentido.FinalOriginal);
        }

        /// <summary>
        /// Code a byte[]
        /// </summary>
        /// <param name="pObj">byte[]</param>
        /// <returns>byte[]</returns>
        public byte[] EncodeObj(byte[] pObj)
        {
            return ConvertObj(pObj);
        }

        /// <summary>
        /// Decode a byte[]
        /// </summary>
        /// <param name="pObj">byte[]</param>
        /// <returns>byte[]</returns>
        public byte[] DecodeObj(byte[] pObj)
        {
            return ConvertObj(pObj);
        }

        /// <summary>
        /// Encode or Decode a string
        /// </summary>
        /// <param name="pText"></param>
        /// <param name="pSentido"></param>
        /// <returns></returns>
        private static string Convert(string pText, Sentido pSentido)
        {
            try
            {
                string wrResult;

                if (pSentido == Sentido.FinalOriginal)
                    pText = DecodeFrom64(pText);


                int wiKey = 0, wiChar = 0;

                char[] wrChar = pText.ToCharArray();
                char[] wrCharFinal = new char[wrChar.Length];

                for (wiChar = 0; wiChar < wrChar.Length; wiChar++)
                {
                    // Key bytes run from 0 to 255, so only the low eight bits of each UTF-16
                    // character change. The key index wraps to 0 after the last byte, e.g. with a
                    // 1024-byte key the 1025th character uses key byte 0.
                    wrCharFinal[wiChar] = (char)(_Keys[wiKey] ^ wrChar[wiChar]);

                    if (wiKey < _Keys.Length - 1)
                        wiKey++;
                    else
                        wiKey = 0;
                }

                wrResult = new string(wrCharFinal);

                if (pSentido == Sentido.OriginalFinal)
                    wrResult = EncodeTo64(wrResult);

                return wrResult;
            }
            catch (Exception)
            {
                // Any failure, such as no key set for non-empty text, an empty key, or decode
                // input that is not valid base64, yields an empty string.
                return "";
            }
        }

        /// <summary>
        /// Encode or Decode a byte[]
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public byte[] ConvertObj(byte[] pObject)
        {
            try
            {
                int wiKey = 0, wiChar = 0;

                byte[] wrCharFinal = new byte[pObject.Length];
                for (wiChar = 0; wiChar < pObject.Length; wiChar++)
                {
                    wrCharFinal[wiChar] = (byte)(_Keys[wiKey] ^ pObject[wiChar]);

                    if (wiKey < _Keys.Length - 1)
                        wiKey++;
                    else
                        wiKey = 0;
                }

                return wrCharFinal;
            }
            catch (Exception)
            {
                // Returns null on failure, e.g. for a null input, or a non-empty input with no key
                // set.
                return null;
            }
        }

        /// <summary>
        /// Encode to base64
        /// </summary>
        /// <param name="toEncode"></param>
        /// <returns></returns>
        public static string EncodeTo64(string toEncode)
        {

            // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so "AB" becomes
            // four bytes before base64.
            return System.Convert.ToBase64String(Encoding.Unicode.GetBytes(toEncode));

        }

        /// <summary>
        /// decode from base64
        /// </summary>
        /// <param name="encodedData"></param>
        /// <returns></returns>
        public static string DecodeFrom64(string encodedData)
        {
            byte[] data = System.Convert.FromBase64String(encodedData);
            return Encoding.Unicode.GetString(data);
        }
    }
}
