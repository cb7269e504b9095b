using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The main menu's part the report screens of the meal allowance family take by
    /// "using static" (their texts, checks, data, report and message dialog), and the session they
    /// report for.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>The user logged in (the report designer opens for him).</summary>
        public static string ActiveUserID
        {
            get
            {
                AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
                return user != null ? user.IdUser : "";
            }
        }

        /// <summary>The program's database.</summary>
        public static string MainConnection
        {
            get { return Parametro.appLogic.Logic.DbMethods.ConnectionString; }
        }

        /// <summary>Whether the program runs licensed (the licence's own answer).</summary>
        public static bool ActiveLicense
        {
            get { return !time.track.framework.Licence.NeedToRegister(); }
        }

        /// <summary>
        /// The last year the licence's invoicing covers (none, 0, without a licence: the screens
        /// then start their period in 2020).
        /// </summary>
        public static int ActiveInvoiceEnd
        {
            get { return time.track.framework.Licence.NeedToRegister() ? 0 : DateTime.Today.Year; }
        }

        /// <summary>A message dialog owned by the main window.</summary>
        public TaskDialog GetTaskDialog()
        {
            return new TaskDialog(this);
        }

        public enum TaskDialogCommonButtons { None = 0, Ok = 1, Close = 32 }

        public enum TaskDialogIcon { None, Information, Warning, Error }

        /// <summary>A message with a title and a caption, shown as the program's message box.</summary>
        public class TaskDialog
        {
            private readonly IWin32Window owner;

            public TaskDialog(IWin32Window owner)
            {
                this.owner = owner;
            }

            public string Caption { get; set; }
            public string Title { get; set; }
            public string Text { get; set; }
            public TaskDialogCommonButtons CommonButtons { get; set; }
            public TaskDialogIcon MainIcon { get; set; }

            public DialogResult Show()
            {
                MessageBoxIcon icon = MainIcon == TaskDialogIcon.Warning ? MessageBoxIcon.Warning : MainIcon == TaskDialogIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information;
                return XtraMessageBox.Show(owner, Title + Environment.NewLine + Text, Caption, MessageBoxButtons.OK, icon);
            }
        }

        /// <summary>The texts of the report screens, from the program's resources.</summary>
        public static class LanguageHelper
        {
            public static string RmOptions { get { return Resx.Options; } }
            public static string DateStart { get { return Resx.StartDate; } }
            public static string End { get { return Resx.EndDate; } }
            public static string Search { get { return Resx.Search; } }
            public static string Exit { get { return GeneralUtils.GetResourceByName("Exit"); } }
            public static string EditModel { get { return GeneralUtils.GetResourceByName("EditModel"); } }
            public static string Generate { get { return Resx.Report; } }
            public static string AllSelected { get { return Resx.All; } }
            public static string MsgChooseAtLeastOneItem { get { return Resx.YouMustSelectAtLeastOneEmployee; } }
            public static string MsgChooseDepartment { get { return Resx.YouMustSelectAtLeastOneEmployee; } }
            public static string MsgTimetrackTitle { get { return Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName); } }
            public static string MsgTimetrackInfoTitle { get { return GeneralUtils.GetResourceByName("Information"); } }
            public static string MsgStartDate { get { return Resx.TheStartDateMayNotExceedTheEndDate; } }
            public static string MsgEndDate { get { return Resx.TheStartDateMayNotExceedTheEndDate; } }
            public static string MustuseSearchTimeTrackReport { get { return Resx.ThereArentDataToGenerateTheReport; } }
            public static string RmMealAllowance { get { return GeneralUtils.GetResourceByName("MealAllowance"); } }
            public static string RmMonthlyTimesheetReport { get { return "Ficha de Ponto Mensal"; } }
            public static string MsgNoResultFound { get { return Resx.ThereArentDataToGenerateTheReport; } }
            public static string MsgInicialPeriod { get { return Resx.StartDate; } }
            public static string Late { get { return GeneralUtils.GetResourceByName("Late"); } }
        }

        /// <summary>Checks of the report screens' trees.</summary>
        public static class MyCommon
        {
            /// <summary>Whether a node of the tree is checked.</summary>
            public static bool CheckSelectedItemsListNet(TreeList tree)
            {
                foreach (TreeListNode node in tree.GetNodeList())
                    if (node.CheckState == CheckState.Checked)
                        return true;
                return false;
            }
        }

        /// <summary>The report screens' reads of the program's data (through the 003 builders).</summary>
        public static class SqlHelper
        {
            /// <summary>
            /// The days with their meal allowance of the employees listed (keys separated by ",")
            /// between the dates (yyyy-MM-dd), through logicReportMealAllowance.
            /// </summary>
            public static DataTable SearchAllMealAllowance(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                return MealAllowance(idEmployeeslist, Date(startDate), Date(endDate), out employees);
            }

            internal static DataTable MealAllowance(string idEmployeeslist, DateTime start, DateTime stop, out DataTable employees)
            {
                string ids = "";
                foreach (string id in (idEmployeeslist ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    ids += (ids == "" ? "'" : ", '") + id.Trim().Trim('\'') + "'";
                DataTable result = new DataTable();
                employees = new DataTable();
                Reporting.logicReportMealAllowance.ConsultData(Parametro.appLogic.Logic, ids, start.Date, stop.Date.AddDays(1).AddSeconds(-1), ref result, ref employees);
                return result;
            }

            /// <summary>Analyses the punches of the employees listed between the dates again.</summary>
            public static void RecalculateBonificationHoursTable(string idEmployeeslist, string startDate, string endDate)
            {
                ArrayList ids = new ArrayList();
                foreach (string id in (idEmployeeslist ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    ids.Add(id.Trim().Trim('\''));
                Parametro.appLogic.Logic.Core.RecalcData(null, "", Date(startDate), Date(endDate), false, true, ids);
            }

            /// <summary>The employees' days (the day resume with the extra hours' split), logicReportGeneral's result.</summary>
            public static DataTable SearchMonthlyTimeSheetReportBonifications(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                return General(idEmployeeslist, startDate, endDate, out employees)[0];
            }

            /// <summary>The days with an absence.</summary>
            public static DataTable SearchReportJustifications(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                DataTable days = General(idEmployeeslist, startDate, endDate, out employees)[0];
                DataTable absences = days.Clone();
                foreach (DataRow day in days.Select("absenceInfo <> ''"))
                    absences.ImportRow(day);
                return absences;
            }

            /// <summary>The days with a late (logicReportGeneral's table4).</summary>
            public static DataTable SearchReportDelays(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                return General(idEmployeeslist, startDate, endDate, out employees)[3];
            }

            /// <summary>The days with extra hours (logicReportGeneral's table3).</summary>
            public static DataTable SearchReportHoursToZero(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                return General(idEmployeeslist, startDate, endDate, out employees)[2];
            }

            /// <summary>The days with a fault (logicReportGeneral's table5).</summary>
            public static DataTable SearchReportFaults(string idEmployeeslist, string startDate, string endDate)
            {
                DataTable employees;
                return General(idEmployeeslist, startDate, endDate, out employees)[4];
            }

            /// <summary>logicReportGeneral's tables 1 to 5 of the employees listed between the dates, with its employees.</summary>
            internal static DataTable[] General(string idEmployeeslist, string startDate, string endDate, out DataTable employees)
            {
                ArrayList ids = new ArrayList();
                foreach (string id in (idEmployeeslist ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    ids.Add(id.Trim().Trim('\''));
                DataTable t1 = new DataTable(), t2 = new DataTable(), t3 = new DataTable(), t4 = new DataTable(), t5 = new DataTable(), tmp = new DataTable();
                employees = new DataTable();
                Logic logic = Parametro.appLogic.Logic;
                Reporting.logicReportGeneral.ConsultData(logic, ids, Date(startDate), Date(endDate), logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
                    ref t1, ref t2, ref t3, ref t4, ref t5, ref employees, ref tmp, ref tmp, ref tmp, ref tmp, false, true, false, false, false, true);
                return new[] { t1, t2, t3, t4, t5 };
            }

            private static DateTime Date(string date)
            {
                return DateTime.ParseExact(date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The report of a screen's search, by the procedure that names it, in the preview.</summary>
        public class ReportElements
        {
            /// <summary>
            /// sRV_Report_Time_Sheets: the monthly time sheet of the employees of the rows (each
            /// employee with his days) in XtraReportMonthlyTimeSheet.
            /// </summary>
            public void Show(string sp, string title, DataTable data, DataTable faults, DataTable absences, DataTable delays, DataTable extraHours, DateTime start, DateTime stop, object filter, ArrayList employeesNames, ArrayList departmentsNames, bool recalculated)
            {
                if (sp != "sRV_Report_Time_Sheets")
                    return;
                ArrayList ids = new ArrayList();
                foreach (DataRow row in data.Rows)
                    if (!ids.Contains(row["idEmployees"].ToString()))
                        ids.Add(row["idEmployees"].ToString());
                DataTable employees;
                DataTable days = SqlHelper.General(string.Join(",", (string[])ids.ToArray(typeof(string))), start.ToString("yyyy-MM-dd"), stop.ToString("yyyy-MM-dd"), out employees)[0];
                XtraReportMonthlyTimeSheet report = new XtraReportMonthlyTimeSheet(Parametro.appLogic.Logic);
                report.addData(employees, days, start, stop, title, Parametro.appParameters.BrandConfig);
                report.ShowPreview();
            }

            /// <summary>
            /// sRV_Report_MealAllowance: the meal allowance of the employees of the rows (each
            /// employee's totals with his days) in XtraReportMealAllowance.
            /// </summary>
            public void Show(string sp, string title, DataTable data, DateTime start, DateTime stop, object filter, ArrayList employeesNames, ArrayList departmentsNames)
            {
                if (sp != "sRV_Report_MealAllowance")
                    return;
                ArrayList ids = new ArrayList();
                foreach (DataRow row in data.Rows)
                    if (!ids.Contains(row["idEmployee"].ToString()))
                        ids.Add(row["idEmployee"].ToString());
                DataTable employees;
                DataTable days = SqlHelper.MealAllowance(string.Join(",", (string[])ids.ToArray(typeof(string))), start, stop, out employees);
                XtraReportMealAllowance report = new XtraReportMealAllowance(Parametro.appLogic.Logic);
                report.addData(employees, days, start, stop, Parametro.appLogic.Logic.Parameters.ParametersDto.CompanyName, title, Parametro.appParameters.BrandConfig);
                report.ShowPreview();
            }
        }
    }
}
