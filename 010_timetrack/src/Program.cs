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
        public static class ProgramSystemClass
        {
            public static readonly SystemMessages sysMessage = new SystemMessages();
        }
    }

    public class SystemMessages
    {
        private static string Text(string name, string english)
        {
            string text = Resx.ResourceManager.GetString(name, FormMain.Instance != null ? FormMain.Instance.culture : Resx.Culture);
            return string.IsNullOrEmpty(text) ? english : text;
        }

        public string buttonSearch => Text("Search", "Search");
        public string buttonClose => Text("Close", "Close");
        public string buttonDelete => Text("Delete", "Delete");
        public string buttonApprove => Text("Approve", "Approve");
        public string absencesEmpId => Text("Id", "Id");
        public string absencesEmpNumber => Text("Number", "Number");
        public string absencesEmpName => Text("Name", "Name");
        public string formAbsencesApproveToOpen => Text("ToApprove", "To approve");
        public string formAbsencesApproveDateStart => Text("StartDate", "Start date");
        public string formAbsencesApproveDateStop => Text("EndDate", "End date");
        public string formAbsencesApproveEmployees => Text("Employees", "Employees");
        public string showEmployeeWorkResumeHoursBalanceToApproveMainGroupControl => Text("PackageHoursApprovals", "Hour bank to approve");
        public string employeeWorkResumeHoursBalanceFormApproveToOpen => Text("PackageHoursApprovals", "Hour bank to approve");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnDate => Text("Date", "Date");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnPackageHours => Text("PackageHours", "Hour bank");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnVoucherHours => Text("ManualHours", "Manual hours");
        public string employeeWorkResumeHoursBalanceFormApproveGridColumnHoursBalanceNotes => Text("Notes", "Notes");
        public string confirmEmployeeAutomaticWrokTimeFormGridColumnTotalHours => Text("TotalHours", "Total (h:mm)");
        public string confirmEmployeeAutomaticWrokTimeFormGridColumnTotalManualHours => Text("TotalManualHours", "Manual total (h:mm)");
    }
}
