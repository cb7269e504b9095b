/*
 * Page behind a report that shows, for chosen employees and an inclusive date range, how many days
 * each one spent on each work schedule. Page_Load binds the employee tree on every request, and on
 * the first load it checks access, writes the audit entries and seeds the date editors. The
 * generate button resolves the selected tree nodes to employee rows and stores them in
 * employeesReport. GenerateData then rebuilds the shared emplToShow2 table through
 * AddEmployeeRows, and GenerateReport hands that table to a report opened in the web document
 * viewer. The order GenerateData, then GenerateReport matters, because the report reads
 * emplToShow2 exactly as the last GenerateData left it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.AccessControl;
using System.Web;
using System.Web.WebSockets;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Resources = time.track.logic.Resources;
using Shared = time.track.utils.Shared;

namespace time.track
{
    public class AllEmployeesDetails : BasePage
    {
        protected Label lblAccountType;
        protected TextBox txtLName;
        protected RequiredFieldValidator rqLName;
        protected TextBox txtAddress1;
        protected RequiredFieldValidator rqAddress;

        /// <summary>
        /// Not wired by the markup: Page_Load looks it up inside the ddNodes template on each
        /// request, so it stays null until that first lookup.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        protected UpdatePanel UpdatePanel1;
        protected Panel MainPanel;
        protected Panel GridPanel;
        protected Image ImageTitle;
        protected Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected DevExpress.Web.ASPxLabel ASPxLabel3;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxButton ASPxButtonReport;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        protected override void OnInit(EventArgs e)
        {
            // The Load handler has to be attached before base.OnInit runs, so that Page_Load fires
            // for this request.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            // With no logic object in the session, nothing else on the page can work, so the user
            // is sent to login with this path to return to.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = (ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList);
            }

            // The tree is bound on every request, postbacks included, so that GetSelectedNodes in
            // the button handler finds nodes whose keys match the employees.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            //first time the page loads
            if (!IsCallback && !IsPostBack)
            {
                // Expanding, the access check, the audit entries and the default values happen
                // only on the first plain GET, not on callbacks or postbacks.
                TreeDeps.ExpandAll();


                // The button handler repeats this check, because a postback skips this branch.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployeesResume))
                {
                    ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }


                //log event            
                string AuditRecordTypePT = string.Format(logic.Shared.Rm_GetString("ViewPage", "PT"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "PT"));
                string AuditRecordTypeEN = string.Format(logic.Shared.Rm_GetString("ViewPage", "EN"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "EN"));
                string AuditRecordTypeFR = string.Format(logic.Shared.Rm_GetString("ViewPage", "FR"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "FR"));
                string AuditRecordTypeES = string.Format(logic.Shared.Rm_GetString("ViewPage", "ES"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "ES"));

                // The audit text is built in all four languages at once, so the record stays
                // readable whatever language a later viewer uses.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, AuditRecordTypePT, AuditRecordTypeEN, AuditRecordTypeFR, AuditRecordTypeES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Clears any report stored under this key by an earlier visit; GenerateReport
                // stores the new one here.
                Session["AllEmployeesDetails"] = null;
                // The editors start from the shared filter values that GenerateData writes back,
                // so the last range used comes back on the next visit.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;


                //init data
                InitData();
                // Runs after InitData, so the tree's checked state reflects employeesReport as it
                // is at that point.
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        /// <summary>
        /// Sets the UI language before the label texts are read, so every text below comes out in
        /// the chosen language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = Resources.Localization.Resx.ReportSummaryEmployees;
            ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
        }

        private void InitData()
        {
            // In the mode limited to the logged user's own data, the employee picker and its label
            // are hidden, because GenerateData then uses only that user.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // A copy, so later changes to employeesReport leave loggedEmployeeEmployees untouched.
            employeesReport = loggedEmployeeEmployees.Copy();


        }

        /// <summary>
        /// Rebuilds emplToShow2 from scratch, with one employee (the logged one) when OnlyIsData is
        /// set and otherwise every row of employeesReport. Any exception is logged and passed on
        /// to the caller.
        /// </summary>
        private void GenerateData()
        {
            try
            {
                // Writes the chosen range back to the shared filters that Page_Load reads on the
                // next first load.
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;
                this.Page.Session["generatedReport"] = null;

                //table to fill the headers' columns and vales
                emplToShow2 = new DataTable();
                emplToShow2.Columns.Add("idEmployee", typeof(string));
                emplToShow2.Columns.Add("number", typeof(int));
                emplToShow2.Columns.Add("name", typeof(string));
                emplToShow2.Columns.Add("department", typeof(string));
                emplToShow2.Columns.Add("scheduleId", typeof(string));
                emplToShow2.Columns.Add("scheduleName", typeof(string));
                emplToShow2.Columns.Add("scheduleHours", typeof(string));
                emplToShow2.Columns.Add("scheduleBreakHours", typeof(TimeSpan));
                emplToShow2.Columns.Add("scheduleWorkHours", typeof(TimeSpan));
                emplToShow2.Columns.Add("scheduleEfectiveDays", typeof(string));
                emplToShow2.Columns.Add("rhEmployeeNumber", typeof(string));

                if (OnlyIsData)
                {
                    string id = loggedIdEmployees;
                    // If the logged employee has no data row, the table stays empty and
                    // GenerateReport shows the no-data alert.
                    if( loggedEmployeeDataTable != null && loggedEmployeeDataTable.Rows.Count > 0)
                    {
                        AddEmployeeRows(id, Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["number"]),
                                loggedEmployeeDataTable.Rows[0]["name"].ToString(),
                                loggedEmployeeDataTable.Rows[0]["department"].ToString(),
                                loggedEmployeeDataTable.Rows[0]["rhEmployeeNumber"].ToString());
                    }
                }
                else
                {
                    for (int i = 0; i < employeesReport.Rows.Count; i++)
                    {
                        // employeesReport uses the key column idEmployees, while emplToShow2 names
                        // the same value idEmployee.
                        string id = employeesReport.Rows[i]["idEmployees"].ToString();
                        AddEmployeeRows(id,
                                Convert.ToInt32(employeesReport.Rows[i]["number"]),
                                employeesReport.Rows[i]["name"].ToString(),
                                employeesReport.Rows[i]["department"].ToString(),
                                employeesReport.Rows[i]["rhEmployeeNumber"].ToString());
                    }
                }
            }
            catch (Exception e) { Shared.Log.Error("", e); throw; }
        }

        /// <summary>
        /// Builds the report rows for one employee over the inclusive date range from the two date
        /// editors, with two schedule lookups per day. Errors are logged and passed on to the
        /// caller.
        /// </summary>
        private void AddEmployeeRows(string idEmployee, int emplNumber, string emplName, string department, string rhEmployeeNumber)
        {
            try
            {
                DateTime sDate = ASPxDateEdit1.Date;
                DateTime eDate = ASPxDateEdit2.Date;

                DateTime dd = sDate;

                // Holds one schedule id per day of the range, in date order. The loop is inclusive
                // of eDate, but dd keeps the time of day of sDate: a start at 10:00 and an end two
                // days later at 09:00 cover only two days.
                ArrayList allSchedules = new ArrayList();

                //put all schedules on array
                while (dd <= eDate)
                {
                    // "0" marks a day on which neither lookup returns a row.
                    string idSchedule = "0";
                    DataTable empScheds = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleFromDate(idEmployee, dd);
                    if (empScheds != null && empScheds.Rows.Count > 0) { idSchedule = empScheds.Rows[0]["idSchedules"].ToString(); }
                    // A historic change found for that date overrides the current assignment, and
                    // its idScheduleBefore wins. So a day before a schedule change counts under
                    // the old schedule.
                    DataTable empSchedsHistoric = TimeTrackLogic.Logic.DbMethods.GetEmployeeScheduleChangeFromDate(idEmployee, dd);
                    if (empSchedsHistoric != null && empSchedsHistoric.Rows.Count > 0) { idSchedule = empSchedsHistoric.Rows[0]["idScheduleBefore"].ToString(); }

                    allSchedules.Add(idSchedule);

                    dd = dd.AddDays(1);
                }


                int countWithoutSchedule = 0;
                int countDeletedSchedule = 0;

                // Each pass takes the first remaining id, counts all of its occurrences and
                // removes them, so the loop ends once every id has been handled. Example: days A,
                // A, 0, B, A give A=3 first, then "0"=1, then B=1.
                while (allSchedules.Count > 0)
                {
                    string schedule = allSchedules[0].ToString();
                    //count the number of times the schedule is repeated
                    int numberOfRepetitions = 0;

                    // The count runs over a snapshot, because Remove changes allSchedules while it
                    // is being scanned. Each match removes one occurrence, so the count equals the
                    // number removed.
                    ArrayList cloneList = new ArrayList();
                    cloneList.AddRange(allSchedules);

                    for (int i = 0; i < cloneList.Count; i++)
                    {
                        string other = cloneList[i].ToString();

                        if (schedule == other)
                        {
                            //save count
                            numberOfRepetitions++;
                            //delete from original list
                            allSchedules.Remove(schedule);
                        }
                    }

                    // Days with no schedule and days on the schedule id equal to Oids.oidSchedules
                    // are not given their own rows here. They are only counted and merged into the
                    // final row.
                    if (schedule == "0")
                    {
                        countWithoutSchedule = numberOfRepetitions;
                    }
                    else if (schedule == Oids.oidSchedules)
                    {
                        countDeletedSchedule = numberOfRepetitions;
                    }
                    else
                    {
                        // If the schedule lookup finds no row, the days counted for that id appear
                        // in no row at all.
                        DataTable schedulesData = TimeTrackLogic.Logic.DbMethods.GetSchedule(schedule);

                        if (schedulesData != null && schedulesData.Rows.Count > 0)
                        {
                            //get breaks by schedule
                            DataTable schedulesBreaks = TimeTrackLogic.Logic.DbMethods.getSchedulesBreaks(schedule);

                            // Total break time for one day of the schedule. Example: breaks of
                            // 00:30 and 00:15 give 00:45.
                            TimeSpan bkHour = new TimeSpan();

                            //check if schedule has breaks
                            if (schedulesBreaks != null && schedulesBreaks.Rows.Count > 0)
                            {
                                for (int j = 0; j < schedulesBreaks.Rows.Count; j++)
                                {
                                    //get break duration
                                    DateTime durDT = Convert.ToDateTime(schedulesBreaks.Rows[j]["duration"]);
                                    // Duration is stored as a date-time value, and only its
                                    // time-of-day parts are used, so each break counts as under 24
                                    // hours.
                                    TimeSpan duration = new TimeSpan(durDT.Hour, durDT.Minute, durDT.Second);

                                    bkHour = bkHour.Add(duration);
                                }
                            }


                            DateTime workHours = Convert.ToDateTime(schedulesData.Rows[0]["minWorkHours"]);
                            DateTime entHours = Convert.ToDateTime(schedulesData.Rows[0]["entryHour"]);
                            DateTime leaHours = Convert.ToDateTime(schedulesData.Rows[0]["exitHour"]);

                            // Minimum work hours also come as a date-time value and are reduced to
                            // their time of day, as the breaks are.
                            TimeSpan wkHours = new TimeSpan(workHours.Hour, workHours.Minute, workHours.Second);
                            // Shown as entry and exit time, such as "08:00 - 17:00".
                            string hours = entHours.ToString("HH:mm") + " - " + leaHours.ToString("HH:mm");


                            // Each distinct schedule found for an employee gets a row: rows for
                            // the same employee are appended one after another, so checking the
                            // last row is enough to avoid repeating the same schedule.
                            if (emplToShow2.Rows.Count == 0 || (emplToShow2.Rows[emplToShow2.Rows.Count - 1]["idEmployee"].ToString() != idEmployee)
                                || (emplToShow2.Rows[emplToShow2.Rows.Count - 1]["scheduleId"].ToString() != schedule))
                            {
                                // The values follow the column order set in GenerateData.
                                // numberOfRepetitions is the number of days in the range on this
                                // schedule.
                                emplToShow2.Rows.Add(idEmployee, emplNumber,
                                emplName,
                                department,
                                schedule,
                                schedulesData.Rows[0]["name"],
                                hours,
                                bkHour,
                                wkHours,
                                numberOfRepetitions,
                                rhEmployeeNumber);
                            }
                        }
                    }
                }

                // Every employee always ends with this row, even when both counts are zero. Its
                // day count is the sum of days without a schedule and days on the
                // Oids.oidSchedules id.
                emplToShow2.Rows.Add(idEmployee, emplNumber,
                               emplName,
                               department,
                               Oids.oidSchedules,
                               "Sem horário",
                               null,
                               null,
                               null,
                               countDeletedSchedule + countWithoutSchedule,
                               rhEmployeeNumber);
            }
            catch (Exception e) { Shared.Log.Error("", e); throw; }

        }

        private void GenerateReport()
        {
            // An empty or never-built table hides the viewer and shows the no-data alert instead
            // of an empty report.
            if (emplToShow2 == null || emplToShow2.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            AllEmployeesDetailsXtraReport xtraReport = new AllEmployeesDetailsXtraReport(TimeTrackLogic.Logic);

            // The period text puts both editor values in yyyy-MM-dd HH:mm:ss, joined by the
            // localized word for "to".
            string period = ASPxDateEdit1.Date.ToString("yyyy-MM-dd HH:mm:ss") + " " + Resources.Localization.Resx.To + " " + ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
            xtraReport.addReportData(emplToShow2, period, Resources.Localization.Resx.Details, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            // Opening the report only after it is filled means the viewer never renders the empty
            // report object.
            ASPxWebDocumentViewer1.OpenReport(xtraReport);

            // Kept in session under the same key that Page_Load clears on the first load.
            Session["AllEmployeesDetails"] = xtraReport;
        }

        /// <summary>
        /// Order: access check, audit, date check, building the selection, then generation. Any
        /// exception from generation is logged and shown as a generic error instead of ending the
        /// request.
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployeesResume))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            //add to audit table
            string employeeNumbers = "";
            // Selected nodes whose key matches no row in loggedEmployeeEmployees add nothing to
            // the audit list.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if (row.Length > 0)
                {
                    if (employeeNumbers != "") { employeeNumbers += ", "; }
                    // Numbers are joined with ", ". Example: employees 12 and 40 give "12, 40".
                    employeeNumbers += Convert.ToInt32(row[0]["number"]).ToString();
                }
            }

            string AuditRecordTypePT = string.Format(logic.Shared.Rm_GetString("ConsultReport", "PT"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "PT"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string AuditRecordTypeEN = string.Format(logic.Shared.Rm_GetString("ConsultReport", "EN"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "EN"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string AuditRecordTypeFR = string.Format(logic.Shared.Rm_GetString("ConsultReport", "FR"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "FR"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string AuditRecordTypeES = string.Format(logic.Shared.Rm_GetString("ConsultReport", "ES"), logic.Shared.Rm_GetString("ReportSummaryEmployees", "ES"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

            // The audit is written before the date check below, so a rejected range is still
            // recorded with the text the user entered.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, AuditRecordTypePT, AuditRecordTypeEN, AuditRecordTypeFR, AuditRecordTypeES, loggedIdUser, "Portal");

            // Rejecting this case matters because an inverted range would give each employee no
            // days, only a zero "Sem horário" row.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // Rebuilt on each click, so it holds only the keys of this click's valid selection.
            ListEmployeesSelected = new List<string>();
            DataTable emplToShow = new DataTable();
            emplToShow.Columns.Add("idEmployees", typeof(string));
            emplToShow.Columns.Add("number", typeof(int));
            emplToShow.Columns.Add("name", typeof(string));
            emplToShow.Columns.Add("department", typeof(string));
            emplToShow.Columns.Add("rhEmployeeNumber", typeof(string));

            try
            {
                // In own-data mode the tree selection is ignored, and GenerateData takes the
                // logged employee directly.
                if (OnlyIsData)
                {
                    GenerateData();
                    GenerateReport();
                }
                else
                {
                    // Same lookup as for the audit, but here each matched node also becomes a row
                    // with the columns GenerateData reads.
                    foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                    {
                        DataRow[] eDR = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                        if (eDR.Length > 0)
                        {
                            ListEmployeesSelected.Add(node.Key);
                            emplToShow.Rows.Add(node.Key,
                                        Convert.ToInt32(eDR[0]["number"]),
                                        eDR[0]["name"].ToString(),
                                        eDR[0]["department"].ToString(),
                                        eDR[0]["rhEmployeeNumber"].ToString());
                        }
                    }

                    if (emplToShow.Rows.Count == 0)
                    {
                        ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        return;
                    }

                    // GenerateData reads employeesReport, so the selection has to be put there
                    // before the call.
                    employeesReport = emplToShow;

                    GenerateData();
                    GenerateReport();
                    // Cleared after use, so the next InitData or generation starts from a fresh
                    // table instead of this selection.
                    emplToShow = null;
                    employeesReport = null;

                }
            }
            catch (Exception ex)
            {
                // Hiding the viewer keeps a report from an earlier click from showing next to the
                // error alert.
                Shared.Log.Error("", ex);
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
            }
        }

        /// <summary>
        /// Detaching the report lets the viewer drop its reference when the control unloads. The
        /// cast throws if the sender is not a ReportViewer.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            DevExpress.XtraReports.Web.ReportViewer r = (DevExpress.XtraReports.Web.ReportViewer)sender;
            r.Report = null;
        }

        /// <summary>
        /// Hides the base property with a typed version, so callers get MasterPage without casting.
        /// </summary>
        public MasterPage Master { get { return (MasterPage)base.Master; } }
    }
}
