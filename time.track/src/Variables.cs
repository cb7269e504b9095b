using System;
using System.Globalization;
using System.Resources;

namespace time.track
{
    /// <summary>
    /// What the holiday and work plane screens read as the program's variables: the texts and the
    /// culture of the main window, and the year of the holidays shown.
    /// </summary>
    public static class Variables
    {
        private static readonly ResourceManager texts = new Texts();

        /// <summary>
        /// The program's texts (FormMain's resource manager); as FormMain.GetLanguageMessage, a
        /// key the resources lack gives the key itself.
        /// </summary>
        public static ResourceManager getResourceMananger()
        {
            return texts;
        }

        private class Texts : ResourceManager
        {
            public override string GetString(string name)
            {
                return GetString(name, culture);
            }

            public override string GetString(string name, CultureInfo culture)
            {
                string text = FormMain.resources.GetString(name, culture);
                return string.IsNullOrEmpty(text) ? name : text;
            }
        }

        /// <summary>
        /// The culture of the program's language (FormMain's).
        /// </summary>
        public static CultureInfo culture
        {
            get { return FormMain.Instance != null ? FormMain.Instance.culture : CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// The year of the holidays shown (a new holiday that is not fixed takes it).
        /// </summary>
        public static int globalHolidayTime = DateTime.Today.Year;
    }
}
