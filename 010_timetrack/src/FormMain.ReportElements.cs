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

            private static DateTime Date(string date)
            {
                return DateTime.ParseExact(date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The report of a screen's search, by the procedure that names it, in the preview.</summary>
        public class ReportElements
        {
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
