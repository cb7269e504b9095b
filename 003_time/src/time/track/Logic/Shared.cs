using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace time.track.logic
{
    public class Shared
    {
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
