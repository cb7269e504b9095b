/*
 * Holds the application's base name and a branded replacement for it, and wraps the string
 * encoder. When branding is on, GetApplicationName stores the branded name in static state that
 * ReplaceStrings and GetItensToTranslateOnResources read afterwards, so it must run first for the
 * brand to apply. Encode and Decode pass through to EncryptDecryptFiles and return the input
 * unchanged if that call throws.
 */
using System;
using System.Collections.Generic;

namespace time.track.logic
{
    public class Globals
    {
        private static readonly string _AppName = "time.track";
        private static string _AppNameBranding = "time.track";
        public static string GetApplicationName(bool brandConfig, string brandAppName)
        {
            string appName = _AppName;
            try
            {
                if (brandConfig)
                {
                    _AppNameBranding = brandAppName;
                    appName = _AppNameBranding;
                }
            }
            catch (Exception) { }

            return appName;
        }
        public static string ReplaceStrings(string pString)
        {
            string wrString = pString;
            try
            {
                if (_AppNameBranding.Length > 0)
                {
                    // The base name is already lower case, so both lines perform the same
                    // replacement on pString, e.g. "time.track report" with brand "Other" becomes
                    // "Other report". A null brand makes Length throw, and the original text is
                    // returned.
                    wrString = pString.Replace(_AppName, _AppNameBranding);
                    wrString = pString.Replace(_AppName.ToLower(), _AppNameBranding);
                }
            }
            catch (Exception) { }

            return wrString;
        }

        public static Dictionary<string, string> GetItensToTranslateOnResources()
        {
            Dictionary<string, string> itens = new Dictionary<string, string>();
            try
            {
                // The base name is already lower case, so the second key equals the first: that
                // Add throws, the catch swallows the exception, and the dictionary is returned
                // with one entry.
                itens.Add(_AppName, _AppNameBranding);
                itens.Add(_AppName.ToLower(), _AppNameBranding);
            }
            catch (Exception) { }
            return itens;
        }

        public static string Decode(string pString, string path)
        {
            string wrString = pString;
            try
            {
                // A null path throws in EncryptDecryptFiles.Decode and is caught here, returning
                // pString; failures handled inside the encoder's own routine come back as ""
                // instead.
                wrString = EncryptDecryptFiles.Decode(pString, path);
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("error decode string", ex);
            }

            return wrString;
        }

        public static string Encode(string pString, string path)
        {
            string wrString = pString;
            try
            {
                wrString = EncryptDecryptFiles.Encode(pString, path);
            }
            catch (Exception) { }

            return wrString;
        }
    }
}
