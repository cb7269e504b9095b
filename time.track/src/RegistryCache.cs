using System;
using System.Globalization;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The texts the integration screens take by a fixed key rather than by their own names.
    /// </summary>
    public enum LanguageTypeString
    {
        CODE, CONNECT, CREATE_FILE, DATABASE_INSTANCE, DATABASE_LOGIN, DATABASE_NAME, DATABASE_PASSWORD, DATE,
        DURATION, EMPLOYEE_SELECTION, FINAL_DATE_IN_SCHEDULE, HOURS, NAME, NUMBER, SAVE_DIRECTORY, SEARCH_SCHEDULE,
        START_DATE_IN_SCHEDULE, TEST_CONNECTION
    }

    /// <summary>
    /// The operations of the database integrations (PHC, NorreRel, Access) that need their own fields:
    /// TW701 is the one that reads an instance name.
    /// </summary>
    public enum IntegrationOperationsType
    {
        TW701 = 701
    }

    /// <summary>
    /// The texts kept for the main window's screens, read in the program's culture.
    /// </summary>
    public class RegistryCache
    {
        public RegistryCache(Func<CultureInfo> culture)
        {
            LanguagesTypeString = new LanguagesTypeStringCache(culture);
        }

        public LanguagesTypeStringCache LanguagesTypeString { get; private set; }

        public class LanguagesTypeStringCache
        {
            private readonly Func<CultureInfo> culture;

            public LanguagesTypeStringCache(Func<CultureInfo> culture)
            {
                this.culture = culture;
            }

            /// <summary>
            /// The resource of the key's name; without one, the key itself in plain words.
            /// </summary>
            public string GetString(LanguageTypeString key)
            {
                string text = Resx.ResourceManager.GetString(key.ToString(), culture());
                if (!string.IsNullOrEmpty(text)) return text;
                string words = key.ToString().Replace('_', ' ').ToLowerInvariant();
                return char.ToUpperInvariant(words[0]) + words.Substring(1);
            }
        }
    }
}
