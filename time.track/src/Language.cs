/*
 * Report screens get their labels here: each named property looks up a fixed resource key and
 * falls back to an English text, while Translate looks up any text as its own key. The culture is
 * FormMain's while a main window instance exists and Resx's otherwise. It is read again on every
 * call, so a language change shows on the next read without any cache.
 */
using System.Globalization;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The texts the task reports read by name: the program's resource of the name (its first
    /// letter capital) in FormMain's culture, or the report's own text when the resources have none.
    /// The exceptions panel reads its texts through the resource manager (rm) in that culture (ci).
    /// </summary>
    public sealed class Language
    {
        /// <summary>
        /// Created once, on first use of the class; the private constructor keeps it the only
        /// instance, and it carries no instance state.
        /// </summary>
        private static readonly Language instance = new Language();

        public static Language Instance
        {
            get { return instance; }
        }

        private Language()
        {
        }

        /// <summary>
        /// Exposes FormMain's resource manager when there is one, but the texts below do not use
        /// it: they always read Resx.ResourceManager and take only the culture from FormMain.
        /// </summary>
        public static System.Resources.ResourceManager rm
        {
            get { return FormMain.Instance != null ? FormMain.Instance.resourceManager : Resx.ResourceManager; }
        }

        public static CultureInfo ci
        {
            get { return FormMain.Instance != null ? FormMain.Instance.culture : Resx.Culture; }
        }

        /// <summary>
        /// A null resource and an empty one both count as missing. If the culture lacks
        /// "StartDate", startDate returns "Start date"; if FormMain.Instance is null, the Resx
        /// culture is asked instead.
        /// </summary>
        private static string Text(string key, string own)
        {
            CultureInfo culture = FormMain.Instance != null ? FormMain.Instance.culture : Resx.Culture;
            string text = Resx.ResourceManager.GetString(key, culture);
            return string.IsNullOrEmpty(text) ? own : text;
        }

        /// <summary>
        /// The program's resource of the text given as its name, or the text itself (the screens
        /// write their texts in Portuguese, the program's first language).
        /// </summary>
        public static string Translate(string text)
        {
            // The text is both the key and the fallback, so an unknown text comes back unchanged:
            // "Total" with no such resource gives "Total".
            return Text(text, text);
        }

        public static string startDate { get { return Text("StartDate", "Start date"); } }
        public static string endDate { get { return Text("EndDate", "End date"); } }
        public static string employee { get { return Text("Employee", "Employee"); } }
        public static string search { get { return Text("Search", "Search"); } }
        public static string ready { get { return Text("Ready", "Ready"); } }
        public static string filterOptions { get { return Text("FilterOptions", "Filter options"); } }
        public static string Exit { get { return Text("Exit", "Exit"); } }
        public static string printerFriendly { get { return Text("PrinterFriendly", "Printer friendly"); } }
        public static string export { get { return Text("Export", "Export"); } }
        /// <summary>
        /// Here the property names and their keys differ: ShiftsTreeView reads "Tasks" and DC reads
        /// "Device".
        /// </summary>
        public static string ShiftsTreeView { get { return Text("Tasks", "Tasks"); } }
        public static string DC { get { return Text("Device", "Device"); } }
        public static string number { get { return Text("Number", "Number"); } }
        public static string code { get { return Text("Code", "Code"); } }
        /// <summary>
        /// The key is "TaskManagement", but the fallback is the shorter "Task".
        /// </summary>
        public static string taskManagement { get { return Text("TaskManagement", "Task"); } }
        public static string hours { get { return Text("Hours", "Hours"); } }
        public static string CostCenter { get { return Text("CostCenter", "Cost center"); } }
        public static string Date { get { return Text("Date", "Date"); } }
        /// <summary>
        /// IDTarefaUnits reads the "Units" key.
        /// </summary>
        public static string IDTarefaUnits { get { return Text("Units", "Units"); } }
        public static string convertToIndex { get { return Text("ConvertToIndex", "Convert to index"); } }
        public static string converted { get { return Text("Converted", "Converted"); } }
        public static string design { get { return Text("Design", "Design"); } }
        public static string efectiveMinutes { get { return Text("EfectiveMinutes", "Effective minutes"); } }
        public static string effective_work_hours { get { return Text("EffectiveWorkHours", "Effective work hours"); } }
        public static string extraInfo { get { return Text("ExtraInfo", "Extra information"); } }
        public static string generateReport { get { return Text("GenerateReport", "Generate report"); } }
        public static string indexType { get { return Text("IndexType", "Index type"); } }
        public static string indexValue { get { return Text("IndexValue", "Index value"); } }
        public static string recalculate { get { return Text("Recalculate", "Recalculate"); } }
    }
}
