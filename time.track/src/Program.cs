/*
 * Every text is looked up again each time its property is read, and nothing is cached. A culture
 * change on FormMain therefore shows in the next caption a screen reads, with no new
 * SystemMessages needed. Program also holds one shared data context, created when the class is
 * first touched and kept for the program's life. SystemMessageItem wraps a text for members that
 * need a Caption rather than a plain string.
 */
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The program's system texts as the hour bank screens read them
    /// (Program.ProgramSystemClass.sysMessage): each is the program's resource of the same
    /// meaning in FormMain's culture, or the English text when the resources have none.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The framework's data context of the Brisalor screens.
        /// </summary>
        public static readonly ProgramEntities entity = new ProgramEntities();

        /// <summary>
        /// This nested class only groups the shared instance, so that callers reach it through the
        /// two-level path the screens use.
        /// </summary>
        public static class ProgramSystemClass
        {
            /// <summary>
            /// This one instance can serve every screen because SystemMessages keeps no fields.
            /// Every property computes its text on read, so there is nothing to reset when the
            /// language changes.
            /// </summary>
            public static readonly SystemMessages sysMessage = new SystemMessages();
        }
    }

    /// <summary>
    /// A text of a menu entry or button (its caption).
    /// </summary>
    public class SystemMessageItem
    {
        /// <summary>
        /// This is a plain public field. A new item is made on each read of the property that
        /// returns it, so changing Caption on one item does not affect later reads.
        /// </summary>
        public string Caption;
    }

    /// <summary>
    /// Each member hands a resource key and an English fallback to Text. Several members share a
    /// key, and those members always return the same text in any culture.
    /// </summary>
    public class SystemMessages
    {
        /// <summary>
        /// The key is looked up in the program's resources. For example, Text("RoundPrecision",
        /// "Round to (minutes)") returns the resource for RoundPrecision in the current culture,
        /// and returns "Round to (minutes)" when that lookup yields nothing.
        /// </summary>
        private static string Text(string name, string english)
        {
            // Before FormMain.Instance exists, the resource class's own Culture is used instead.
            // If that is null as well, ResourceManager falls back to the thread's current UI
            // culture. A key that no resource set defines makes GetString return null.
            string text = Resx.ResourceManager.GetString(name, FormMain.Instance != null ? FormMain.Instance.culture : Resx.Culture);
            // An empty resource counts as missing too, so a blank resource entry shows the English
            // text rather than an empty caption.
            return string.IsNullOrEmpty(text) ? english : text;
        }

        public string buttonSearch => Text("Search", "Search");
        /// <summary>
        /// The key is "Ok" while the fallback reads "OK". The lookup matches the key as written, so
        /// the key's case must match the resource name.
        /// </summary>
        public string buttonOk => Text("Ok", "OK");
        public string buttonClose => Text("Close", "Close");
        public string loginFormClient => Text("Client", "Client");
        public string buttonDelete => Text("Delete", "Delete");
        public string buttonApprove => Text("Approve", "Approve");
        public string absencesEmpId => Text("Id", "Id");
        public string absencesEmpNumber => Text("Number", "Number");
        public string absencesEmpName => Text("Name", "Name");
        /// <summary>
        /// The property names follow the screens, while the keys are shorter and shared, as with
        /// "ToApprove" here.
        /// </summary>
        public string formAbsencesApproveToOpen => Text("ToApprove", "To approve");
        public string formAbsencesApproveDateStart => Text("StartDate", "Start date");
        public string formAbsencesApproveDateStop => Text("EndDate", "End date");
        public string formAbsencesApproveEmployees => Text("Employees", "Employees");
        /// <summary>
        /// This property and the next one share the key "PackageHoursApprovals", so the group title
        /// and the form title always match.
        /// </summary>
        public string showEmployeeWorkResumeHoursBalanceToApproveMainGroupControl => Text("PackageHoursApprovals", "Hour bank to approve");
        public string employeeWorkResumeHoursBalanceFormApproveToOpen => Text("PackageHoursApprovals", "Hour bank to approve");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnDate => Text("Date", "Date");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnPackageHours => Text("PackageHours", "Hour bank");
        /// <summary>
        /// The key differs from the property name: "VoucherHours" reads the "ManualHours" resource.
        /// </summary>
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnVoucherHours => Text("ManualHours", "Manual hours");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnHoursBalanceNotes => Text("Notes", "Notes");
        /// <summary>
        /// The English fallback carries the h:mm unit inside the caption. A translated resource has
        /// to add that unit itself, or the column loses it.
        /// </summary>
        public string confirmEmployeeAutomaticWrokTimeFormGridColumnTotalHours => Text("TotalHours", "Total (h:mm)");
        public string confirmEmployeeAutomaticWrokTimeFormGridColumnTotalManualHours => Text("TotalManualHours", "Manual total (h:mm)");

        // The hour bank settings.
        public string HourPackageDaysToUsePackageHoursNegative => Text("DaysToUsePackageHoursNegative", "Days to use package hours negative");
        public string HourPackageMaxQuarterPass => Text("MaxQuarterPass", "Max quarter pass");
        public string configsByEmpsButtonResetAllOptions => Text("ResetAllOptions", "Reset all options");
        public string configsByEmpsButtonSave => Text("Save", "Save");
        /// <summary>
        /// In this group each key is the property's suffix, and the English fallback is mostly that
        /// key split into words, as "SundayFixedValue" gives "Sunday fixed value".
        /// </summary>
        public string dialogLaunchWorkScheduleOptionsAlwaysDiscountLateTime => Text("AlwaysDiscountLateTime", "Always discount late time");
        public string dialogLaunchWorkScheduleOptionsGenerateExceptionsOnExtraHours => Text("GenerateExceptionsOnExtraHours", "Generate exceptions on extra hours");
        public string dialogLaunchWorkScheduleOptionsGprsModule => Text("GprsModule", "Gprs module");
        public string dialogLaunchWorkScheduleOptionsHiddeExtraHours => Text("HiddeExtraHours", "Hidde extra hours");
        public string dialogLaunchWorkScheduleOptionsPermitHolidayFullDay => Text("PermitHolidayFullDay", "Permit holiday full day");
        public string dialogLaunchWorkScheduleOptionsRoundHigher => Text("RoundHigher", "Round higher");
        public string dialogLaunchWorkScheduleOptionsRoundLower => Text("RoundLower", "Round lower");
        public string dialogLaunchWorkScheduleOptionsRoundParamExtraHours => Text("RoundParamExtraHours", "Round param extra hours");
        /// <summary>
        /// This fallback differs from the split-key pattern and reads "Round to (minutes)" instead.
        /// </summary>
        public string dialogLaunchWorkScheduleOptionsRoundPrecision => Text("RoundPrecision", "Round to (minutes)");
        public string dialogLaunchWorkScheduleOptionsSundayDiferent => Text("SundayDiferent", "Sunday diferent");
        public string dialogLaunchWorkScheduleOptionsSundayFaultsFD => Text("SundayFaultsFD", "Sunday faults f d");
        public string dialogLaunchWorkScheduleOptionsSundayFixedValue => Text("SundayFixedValue", "Sunday fixed value");
        public string dialogLaunchWorkScheduleOptionsSundayFullDay => Text("SundayFullDay", "Sunday full day");
        public string dialogLaunchWorkScheduleOptionsSundayHalfDay => Text("SundayHalfDay", "Sunday half day");
        public string dialogLaunchWorkScheduleOptionsSundayMinTimeFixedValue => Text("SundayMinTimeFixedValue", "Sunday min time fixed value");
        public string dialogLaunchWorkScheduleOptionsUseRoundValues => Text("UseRoundValues", "Use round values");
        /// <summary>
        /// This is the longest key; the same words without the "DaysToUse" prefix form the key at
        /// the property below.
        /// </summary>
        public string hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours => Text("DaysToUseNumberOfMinutesToAccumulateForEachExtraHours", "Days to use number of minutes to accumulate for each extra hours");
        public string hourPackageDaysToUsePackageHours => Text("DaysToUsePackageHours", "Days to use package hours");
        /// <summary>
        /// The hour bank percentages come in first, second and third hour, holiday, Saturday and
        /// Sunday forms, each under its own key.
        /// </summary>
        public string hourPackageFirstHourPercentage => Text("FirstHourPercentage", "First hour percentage");
        public string hourPackageFirstToExtraHours => Text("FirstToExtraHours", "First to extra hours");
        public string hourPackageFirstToPackageHours => Text("FirstToPackageHours", "First to package hours");
        public string hourPackageHolidayFixedValue => Text("HolidayFixedValue", "Holiday fixed value");
        public string hourPackageHolidayMinTimeToUseFixedValue => Text("HolidayMinTimeToUseFixedValue", "Holiday min time to use fixed value");
        public string hourPackageHolidayPercentage => Text("HolidayPercentage", "Holiday percentage");
        public string hourPackageHoursPackagePercent => Text("HoursPackagePercent", "Hours package percent");
        public string hourPackageNeedEmployeeJustification => Text("NeedEmployeeJustification", "Need employee justification");
        public string hourPackageNotCountNightWork => Text("NotCountNightWork", "Not count night work");
        public string hourPackageNumberOfMinutesToAccumulateForEachExtraHours => Text("NumberOfMinutesToAccumulateForEachExtraHours", "Number of minutes to accumulate for each extra hours");
        public string hourPackageOnlyUnroundedTimeOfExtraHoursCounts => Text("OnlyUnroundedTimeOfExtraHoursCounts", "Only unrounded time of extra hours counts");
        public string hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork => Text("PermitDiscountEffectiveWorkLessThanExpectedWork", "Permit discount effective work less than expected work");
        public string hourPackageSaturdayPercentage => Text("SaturdayPercentage", "Saturday percentage");
        public string hourPackageSecondHourPercentage => Text("SecondHourPercentage", "Second hour percentage");
        public string hourPackageSundayPercentage => Text("SundayPercentage", "Sunday percentage");
        public string hourPackageThirdHourPercentage => Text("ThirdHourPercentage", "Third hour percentage");
        /// <summary>
        /// The per-employee settings screen's texts start here and run through the "Parameters"
        /// group caption.
        /// </summary>
        public string showConfigsByEmpsAutomaticallyApproved => Text("AutomaticallyApproved", "Automatically approved");
        public string showConfigsByEmpsAutomaticallyUsePackageHoursAbsences => Text("AutomaticallyUsePackageHoursAbsences", "Automatically use package hours absences");
        public string showConfigsByEmpsAutomaticallyUsePackageHoursDelays => Text("AutomaticallyUsePackageHoursDelays", "Automatically use package hours delays");
        public string showConfigsByEmpsHourPackageMaxDayMinutes => Text("HourPackageMaxDayMinutes", "Hour package max day minutes");
        public string showConfigsByEmpsHourPackageMaxDayMinutesNegative => Text("HourPackageMaxDayMinutesNegative", "Hour package max day minutes negative");
        public string showConfigsByEmpsHourPackageMaxMonthMinutes => Text("HourPackageMaxMonthMinutes", "Hour package max month minutes");
        public string showConfigsByEmpsHourPackageMaxMonthMinutesNegative => Text("HourPackageMaxMonthMinutesNegative", "Hour package max month minutes negative");
        public string showConfigsByEmpsHourPackageMinDayMinutes => Text("HourPackageMinDayMinutes", "Hour package min day minutes");
        public string showConfigsByEmpsNegativeValues => Text("NegativeValues", "Negative values");
        public string showConfigsByEmpsPermitDiscountFullDayOfAbsence => Text("PermitDiscountFullDayOfAbsence", "Permit discount full day of absence");
        public string showConfigsByEmpsShowExtraHours => Text("ShowExtraHours", "Show extra hours");
        public string showConfigsByEmpsUsePackageHours => Text("UsePackageHours", "Use package hours");
        public string showConfigsByEmpsconfigGbResumeParameters => Text("Parameters", "Parameters");
        /// <summary>
        /// This shares the key "PackageHoursConfigurations" with the menu entry below, so the
        /// settings group and its menu caption always read the same.
        /// </summary>
        public string showEmployeeWorkResumeHoursBalanceConfigurationsGroupControlMain => Text("PackageHoursConfigurations", "Hour bank settings");
        /// <summary>
        /// This reuses the key of hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork, so
        /// both settings screens show one identical label.
        /// </summary>
        public string undertimePermitDiscountEffectiveWorkLessThanExpectedWork => Text("PermitDiscountEffectiveWorkLessThanExpectedWork", "Permit discount effective work less than expected work");

        /// <summary>
        /// The menu entry of the hour bank settings (its caption).
        /// </summary>
        public SystemMessageItem bdiBarChangeConfigHoursBalance => new SystemMessageItem { Caption = Text("PackageHoursConfigurations", "Hour bank settings") };
    }
}
