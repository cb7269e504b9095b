/*
 * Keeps four user-scoped strings between runs through ApplicationSettingsBase. Each is read and
 * written through the settings indexer and is empty until first set. One synchronized instance,
 * reached through Default, is shared by every caller, and a value set on it lasts past the run
 * only once Save is called on that instance.
 */
using System.Configuration;

namespace time.track
{
    /// <summary>
    /// The user's settings kept between runs: the last file each SAP import read.
    /// </summary>
    internal sealed class Repository : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its members may be used from several threads.
        /// The cast is needed because Synchronized returns SettingsBase.
        /// </summary>
        private static Repository defaultInstance = (Repository)Synchronized(new Repository());

        public static Repository Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ScalesImportLocation
        {
            // The indexer key must match the property name, because ApplicationSettingsBase finds
            // the setting by that name. The attribute's default makes the value empty rather than
            // null until it is set.
            get { return (string)this["ScalesImportLocation"]; }
            set { this["ScalesImportLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ScheduleProfilesImportLocation
        {
            get { return (string)this["ScheduleProfilesImportLocation"]; }
            set { this["ScheduleProfilesImportLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EmployeeTimetablesImportLocation
        {
            get { return (string)this["EmployeeTimetablesImportLocation"]; }
            set { this["EmployeeTimetablesImportLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string EmployeeVacationsImportLocation
        {
            get { return (string)this["EmployeeVacationsImportLocation"]; }
            set { this["EmployeeVacationsImportLocation"] = value; }
        }
    }
}
