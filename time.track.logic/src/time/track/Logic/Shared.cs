/*
 * Gives the logic layer a Log facade that forwards to the utils log, plus a shared
 * text-substitution table. ReplaceStrings applies every pair in Translate to a string.
 * Rm_GetString first looks up a resource string in the culture picked by a short code, falling
 * back to the id, then applies the same pairs. Errors during lookup or replacement are swallowed,
 * and the text as built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace time.track.logic
{
    public class Shared
    {
        /// <summary>The programs' log (time.track.utils.Shared.Log), for callers that name it through this class.</summary>
        public static class Log
        {
            public static void Debug(object message) => time.track.utils.Shared.Log.Debug(message);
            public static void Debug(object message, Exception ex) => time.track.utils.Shared.Log.Debug(message, ex);
            public static void Info(object message) => time.track.utils.Shared.Log.Info(message);
            public static void Info(object message, Exception ex) => time.track.utils.Shared.Log.Info(message, ex);
            public static void Warn(object message) => time.track.utils.Shared.Log.Warn(message);
            public static void Warn(object message, Exception ex) => time.track.utils.Shared.Log.Warn(message, ex);
            public static void Error(object message) => time.track.utils.Shared.Log.Error(message);
            public static void Error(object message, Exception ex) => time.track.utils.Shared.Log.Error(message, ex);
            public static void Fatal(object message) => time.track.utils.Shared.Log.Fatal(message);
            public static void Fatal(object message, Exception ex) => time.track.utils.Shared.Log.Fatal(message, ex);
        }

        /// <summary>
        /// Static and replaceable through its setter. Pairs are applied in dictionary enumeration
        /// order, each on the output of the previous one, so with "a"→"b" and "b"→"c" an "a" may
        /// end as "c", depending on that order.
        /// </summary>
        private static Dictionary<string, string> _Translate = new Dictionary<string, string>();
        public static Dictionary<string, string> Translate
        {
            get { return Shared._Translate; }
            set { Shared._Translate = value; }
        }

        public static string ReplaceStrings(string pText)
        {
            string wrString = pText;
            try
            {
                if (wrString == null)
                {
                    wrString = pText;
                }
                // A null input reaches this loop as null: with an empty table it is returned as
                // is; otherwise the first Replace throws and the catch returns null.
                foreach (KeyValuePair<string, string> translate in _Translate)
                {
                    wrString = wrString.Replace(translate.Key, translate.Value);
                }
            }
            catch (Exception) { }

            return wrString;
        }
    public static string Rm_GetString(string pId, string culture)
    {
            string wrString = pId;
            try
            {
                // Codes match exactly, so "pt" or "DE" hits no case and leaves wrString as pId,
                // which is then translated; "" uses the resource manager's lookup for the current
                // UI culture.
                switch (culture)
                {
                    case "":
                        wrString = logic.Resources.Localization.Resx.ResourceManager.GetString(pId);
                        break;
                    case "PT":
                        wrString = logic.Resources.Localization.Resx.ResourceManager.GetString(pId, System.Globalization.CultureInfo.GetCultureInfo("pt-PT"));
                        break;
                    case "EN":
                        wrString = logic.Resources.Localization.Resx.ResourceManager.GetString(pId, System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                        break;
                    case "FR":
                        wrString = logic.Resources.Localization.Resx.ResourceManager.GetString(pId, System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
                        break;
                    case "ES":
                        wrString = logic.Resources.Localization.Resx.ResourceManager.GetString(pId, System.Globalization.CultureInfo.GetCultureInfo("es-ES"));
                        break;
                }
                // A name missing from the resources comes back null, so the id itself is used
                // instead.
                if (wrString == null)
                {
                    wrString = pId;
                }
                foreach (KeyValuePair<string, string> translate in _Translate)
                {
                    wrString = wrString.Replace(translate.Key, translate.Value);
                }
            }
            catch (Exception) { }

            return wrString;
        }
    }
}
