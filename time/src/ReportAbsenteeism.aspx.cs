/*
 * Code-behind for a web page that builds an absenteeism report for a chosen set of employees over
 * a date range and shows it in a DevExpress document viewer. Page_Load checks the session and the
 * user's permission, binds the employee tree, and on first load sets up the result table and date
 * defaults. When the report button is clicked, the handler logs an audit entry, validates the
 * dates, collects the selected employees, then calls GenerateData and GenerateReport in that
 * order. GenerateData fills the result table and the running total fields that GenerateReport
 * reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class ReportAbsenteeism : BasePage
{
    #region Controls
    protected global::System.Web.UI.WebControls.Label lblAccountType;

    protected global::System.Web.UI.WebControls.TextBox txtLName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected global::System.Web.UI.WebControls.TextBox txtAddress1;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// Private and not declared like the other controls, so Page_Load looks it up inside the
    /// ddNodes dropdown before first use.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Panel GridPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected Label Label28;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    /// <summary>
    /// Dropdown whose template holds the TreeDeps employee tree.
    /// </summary>
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    /// <summary>
    /// Start date of the report period; GenerateData widens it to midnight.
    /// </summary>
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    /// <summary>
    /// End date of the report period; GenerateData widens it to 23:59:59.
    /// </summary>
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
    protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #endregion

    /// <summary>
    /// Running totals summed across all employees in one GenerateData run, reset at its start and
    /// read by GenerateReport, so both must run in the same request and in that order.
    /// </summary>
    private double totalMinHoursDouble;
    private double totalFault;
    private double totalDelays;
    private double totalAbs;
    private double totalAbsences;
    private double totalAbsenteeism;
    /// <summary>
    /// Counts only employees with nonzero expected hours, so GenerateReport averages the percentage
    /// over those employees alone.
    /// </summary>
    private int totalAbsenteeismCount;

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();

        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        #region RedirectToLogin

        // A null logic object is treated as an expired session; the user is sent to login with the
        // current path so they can come back.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        #endregion

        // The tree lives inside the dropdown template, so FindControl is needed to reach it.
        if (TreeDeps == null)
        {
            TreeDeps = (ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList);
        }
        // Bound on every request, postbacks included, so the tree has its nodes when the click
        // handler calls GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        #region Check UserFunctions

        // Verificar se o utilizador tem a funcionalidade para Consultar RH.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsBalance))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        #endregion
        // Work done only on the first GET: audit entry, access log, date defaults, table setup and
        // restoring the tree selection.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string msgLogEN = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportAbsenteeism", "PT"));
            string msgLogPT = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportAbsenteeism", "EN"));
            string msgLogFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportAbsenteeism", "FR"));
            string msgLogES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportAbsenteeism", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgLogEN, msgLogPT, msgLogFR, msgLogES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // Cleared on first view so no table from an earlier visit is reused.
            Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// Typed view of the master page, cast from the base property.
    /// </summary>
    public new MasterPage Master { get { return (MasterPage)base.Master; } }

    private void loadLanguageResources()
    {
        // Sets the language before any Resx lookup below, so the labels use the chosen language.
        setLanguageFromSelect();
        Label28.Text = Resx.Absenteeism;

        ASPxLabel1.Text = $"{Resx.Employees}:";
        ASPxLabel3.Text = $"{Resx.StartDate}:";
        ASPxLabel2.Text = $"{Resx.EndDate}:";

        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Creates the empty result table and the default employee list used by GenerateData.
    /// </summary>
    private void InitData()
    {
        // For a user who may only see their own data, the employee picker is hidden, and
        // GenerateData reports only the logged-in employee.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        dtReportAbsenteeism = new DataTable();
        // The column order must match the argument order of the Rows.Add call in GenerateData,
        // because rows are added by position.
        dtReportAbsenteeism.Columns.Add("idEmployee", typeof(string));
        dtReportAbsenteeism.Columns.Add("number", typeof(int));
        dtReportAbsenteeism.Columns.Add("name", typeof(string));
        dtReportAbsenteeism.Columns.Add("daysWork", typeof(string));
        dtReportAbsenteeism.Columns.Add("minWorkHours", typeof(string));
        dtReportAbsenteeism.Columns.Add("absences", typeof(string));
        dtReportAbsenteeism.Columns.Add("faults", typeof(string));
        dtReportAbsenteeism.Columns.Add("delays", typeof(string));
        dtReportAbsenteeism.Columns.Add("totalFaults", typeof(string));
        dtReportAbsenteeism.Columns.Add("absenteeism", typeof(string));
        dtReportAbsenteeism.Columns.Add("rhEmployeeNumber", typeof(string));
        dtReportAbsenteeism.Columns.Add("department", typeof(string));

        // Copy, so later changes to employeesReport leave the logged-in user's employee table
        // untouched.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Computes one report row per employee and adds to the running totals; errors are logged and
    /// rethrown so the caller can show an alert.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Saves the chosen dates back to the filter properties so other reports start from the
            // same period.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;
            // Rows and totals from an earlier run are cleared so repeated clicks do not add up.
            dtReportAbsenteeism.Clear();
            totalMinHoursDouble = 0;
            totalFault = 0;
            totalDelays = 0;
            totalAbs = 0;
            totalAbsences = 0;
            totalAbsenteeism = 0;
            totalAbsenteeismCount = 0;
            
            DateTime startDate = ASPxDateEdit1.Date;
            DateTime endDate = ASPxDateEdit2.Date;
            // Dates are widened to whole days, e.g. a 5 March end becomes 5 March 23:59:59, so the
            // last day is fully included.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            List<string> list = new List<string>();
            if (OnlyIsData)
            {
                list.Add(loggedIdEmployees);
            }
            else
            {
                for (int emp = 0; emp < employeesReport.Rows.Count; emp++)
                {
                    list.Add(employeesReport.Rows[emp]["idEmployees"].ToString());
                }
            }
            // With no employees the loop is skipped and the table stays empty, which
            // GenerateReport reports as no data.
            if (list.Count > 0)
            {
                foreach (string idEmpTmp in list)
                {
                    TimeSpan wHoursSum = new TimeSpan();
                    TimeSpan minHoursSum = new TimeSpan();
                    TimeSpan unjustAbsencesSum = new TimeSpan();
                    Hashtable hInjustAbsences = new Hashtable();
                    Hashtable hJustAbsences = new Hashtable();
                    int workedDays = 0;

                    List<string> reasons = new List<string>();
                    List<int> ocurrences = new List<int>();

                    DateTime startTmp = startDate;
                    DateTime endTmp = endDate;



                    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetWorkResume(startTmp, endTmp, idEmpTmp, "", false, false, false, false, false, false);
                    // Employees with no work summary rows get no report row at all.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        var totalDays = "0";
                        var totalMinHours = "0";
                        // These locals hide the fields of the same name, so the fields are updated
                        // through this. below.
                        var totalAbs = "0";
                        var totalFaults = "0";
                        var totalDelays = "0";
                        var totalAbsences = "0";
                        var absenteeism = "0";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {


                            DateTime date = new DateTime();
                            date = Convert.ToDateTime(dt.Rows[i]["date"]);

                            DateTime minWorkHours = Convert.ToDateTime(dt.Rows[i]["minWorkHours"]);
                            bool fault = Convert.ToBoolean(dt.Rows[i]["fault"]);
                            TimeSpan faultTime = new TimeSpan();
                            if (fault)
                            {
                                DateTime dateTmp = Convert.ToDateTime(dt.Rows[i]["date"]);
                                bool isEntitlement = Convert.ToBoolean(dt.Rows[i]["isento"]);
                                // An empty start or end of day falls back to that date's 00:00:00
                                // or 23:59:59.
                                DateTime startTime = dt.Rows[i]["startOfDay"].ToString() != "" ? Convert.ToDateTime(dt.Rows[i]["startOfDay"]) : new DateTime(dateTmp.Year, dateTmp.Month, dateTmp.Day, 0, 0, 0);
                                DateTime endTime = dt.Rows[i]["endOfDay"].ToString() != "" ? Convert.ToDateTime(dt.Rows[i]["endOfDay"]) : new DateTime(dateTmp.Year, dateTmp.Month, dateTmp.Day, 23, 59, 59);

                                DataTable dtJustifAbs = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmpTmp, startTime, endTime, dateTmp, isEntitlement, false, true);
                                if (dtJustifAbs != null && dtJustifAbs.Rows.Count > 0)
                                {
                                    for (int k = 0; k < dtJustifAbs.Rows.Count; k++)
                                    {
                                        string reason = dtJustifAbs.Rows[k]["reasonName"].ToString();

                                        // reasons and ocurrences are parallel lists: the count at
                                        // a given index belongs to the reason name at that index.
                                        if (reasons.Contains(reason))
                                        {
                                            int index = reasons.IndexOf(reason);

                                            ocurrences[index] = ocurrences[index] + 1;
                                        }
                                        else
                                        {
                                            reasons.Add(reason);
                                            ocurrences.Add(1);
                                        }
                                    }
                                }
                            }

                            // Only the hour and minute of the minWorkHours value count, as a
                            // duration; the date part is ignored.
                            TimeSpan minHT = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);
                            TimeSpan workedHours = new TimeSpan(faultTime.Hours, faultTime.Minutes, 0);
                            // wHoursSum builds up the expected hours over the period.
                            wHoursSum = wHoursSum.Add(minHT);
                            minHoursSum = minHoursSum.Add(workedHours);



                            TimeSpan workedHoursSum = new TimeSpan(0, 0, 0, 0);
                            if (workedHours < minHT && workedHours != new TimeSpan(0, 0, 0, 0))
                            {
                                workedHoursSum = minHT - workedHours;
                                if (!hInjustAbsences.ContainsKey(date.Date))
                                {
                                    hInjustAbsences.Add(date.Date, new Absences(TimeTrackLogic.Logic, date.Date, date.Date, Oids.oidReasonsFault, workedHoursSum.Days, workedHoursSum.Hours, workedHoursSum.Minutes));
                                }
                            }

                            unjustAbsencesSum = unjustAbsencesSum.Add(workedHoursSum);

                            // A day counts as a working day when it has either expected or
                            // recorded minutes.
                            if (workedHours.TotalMinutes > 0 || minHT.TotalMinutes > 0)
                            {
                                workedDays++;
                            }

                        }

                        var faultUntilNow = new TimeSpan(0, 0, 0);
                        // Returns the absence total as text such as "29h 15min", and through
                        // faultUntilNow the absence time flagged to be discounted from expected
                        // hours.
                        string absenceJustified = GetAbsencesToDiscount(idEmpTmp, startTmp, endTmp, unjustAbsencesSum, hInjustAbsences, hJustAbsences, out faultUntilNow);

                        // Whole hours from days and hours of both spans, e.g. wHoursSum of 1 day
                        // 2h 30min plus a discount of 3h 15min gives 26 + 3 = 29.
                        int intHours = (wHoursSum.Hours + (wHoursSum.Days * 24)) + (faultUntilNow.Days * 24) + faultUntilNow.Hours;

                        totalDays = workedDays + " dia(s)";
                        // Minutes are added as fractions, so the example above gives 29 + 30/60 +
                        // 15/60 = 29.75 hours.
                        double totMinHours = intHours + (wHoursSum.Minutes / 60d) + (faultUntilNow.Minutes / 60d);
                        totalMinHoursDouble += totMinHours;
                        totalMinHours = totMinHours.ToString("0.##") + " h";
                        double totAbs = 0;
                        // Parses the text back to hours: "29h 15min" splits into "29" and "
                        // 15min", giving 29 + 15/60 = 29.25 when both parts parse; if parsing
                        // throws, the empty catch leaves totAbs at 0.
                        string[] aux = absenceJustified.Split('h');
                        try
                        {
                            totAbs = SharedUtils.GetDouble(aux[0]) + (SharedUtils.GetDouble(aux[1].Replace("min", "")) / 60);
                        }
                        catch { }
                        this.totalAbs += totAbs;
                        totalAbs = totAbs.ToString("0.##") + " h";
                        totalFaults = "00:00";
                        totalDelays = "00:00";
                        double totAbsences = totAbs;
                        this.totalAbsences += totAbsences;
                        totalAbsences = totAbsences.ToString("0.##") + " h";
                        // Zero expected hours would divide by zero, so the rate is 0% and the
                        // employee is left out of the average count.
                        if (totMinHours == 0)
                        {
                            absenteeism = "0%";
                        }
                        else
                        {
                            // Absence hours as a share of expected hours, e.g. 6 h of 160 h gives
                            // 3.75%.
                            double tempAbs = (totAbsences / totMinHours) * 100;
                            absenteeism = tempAbs.ToString("0.##") + "%";
                            totalAbsenteeism += tempAbs;
                            totalAbsenteeismCount++;
                        }


                        // Name, number, department and RH number come from the first work summary
                        // row for the employee.
                        dtReportAbsenteeism.Rows.Add(
                            idEmpTmp,
                                Convert.ToInt32(dt.Rows[0]["number"]),
                                dt.Rows[0]["emplName"].ToString(),
                                totalDays,
                                totalMinHours,
                                totalAbs,
                                totalFaults,
                                totalDelays,
                                totalAbsences,
                                absenteeism,
                                dt.Rows[0]["rhEmployeeNumber"].ToString(),
                                dt.Rows[0]["department"].ToString()
                                );
                    }
                }
            }
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
            throw;
        }

    }

    /// <summary>
    /// Sums the employee's absences in the period from the database, adds the unjustified time
    /// minus days already covered by justified ones, and returns it as "Xh Ymin".
    /// </summary>
    private string GetAbsencesToDiscount(string idEmpTmp, DateTime startDate, DateTime endDate, TimeSpan unJustAbsencesAux, Hashtable hInjustAbsences, Hashtable hJustAbsences, out TimeSpan discountHours)
    {
        discountHours = new TimeSpan(0, 0, 0, 0);
        TimeSpan totalTimeAbsence = new TimeSpan(0, 0, 0, 0);
        // Zero span, so the default return value is "0h 0min".
        string absencesText = BuildTotalAbsenceTime(totalTimeAbsence.Days, totalTimeAbsence.Hours, totalTimeAbsence.Minutes);
        // The end is widened again so the absence query covers the whole last day even if the
        // caller passed a narrower time.
        endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
        DataTable dtTmp = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAbsenteeism(idEmpTmp, startDate, endDate);

        if (dtTmp == null)
        {
            return absencesText; //var vazia retornar 0
        }

        DataRow[] selectedAbsences = dtTmp.Select("idReason <> '00000000-0000-0000-0000-000000000000'");

        if (selectedAbsences == null)
        {
            time.track.utils.Shared.Log.Error("DataRow[] unJustifiedAbs = dtUnJustAbsences.Select('idReason = 1'); has return null!!");
            totalTimeAbsence = totalTimeAbsence.Add(new TimeSpan(unJustAbsencesAux.Days, unJustAbsencesAux.Hours, unJustAbsencesAux.Minutes, 0));
            return BuildTotalAbsenceTime(totalTimeAbsence.Days, totalTimeAbsence.Hours, totalTimeAbsence.Minutes); ;
        }
        if (selectedAbsences.Length > 0)
        {
            for (int i = 0; i < selectedAbsences.Length; i++)
            {
                int days = Convert.ToInt32(selectedAbsences[i]["hours"]);
                int hours = Convert.ToInt32(selectedAbsences[i]["minutes"]);
                // The row's hours and minutes become the hours and minutes of the span; each
                // absence adds to the total.
                totalTimeAbsence = totalTimeAbsence.Add(new TimeSpan(0, days, hours, 0));
                // Absences flagged this way are also returned through discountHours, which
                // GenerateData adds to the expected hours.
                if (Convert.ToBoolean(selectedAbsences[i]["discountFromExpectedHours"]))
                {
                    discountHours = discountHours.Add(new TimeSpan(0, days, hours, 0));
                }
            }
        }

        // An unjustified shortfall on a date that also has a justified absence is subtracted so
        // that day is not counted twice.
        foreach (DateTime d in hInjustAbsences.Keys)
        {
            Absences abs = (Absences)hInjustAbsences[d];
            if (hJustAbsences.ContainsKey(abs.StartDate.Date))
            {
                unJustAbsencesAux = unJustAbsencesAux.Subtract(abs.TimeAbsence);
            }
        }

        totalTimeAbsence = totalTimeAbsence.Add(new TimeSpan(unJustAbsencesAux.Days, unJustAbsencesAux.Hours, unJustAbsencesAux.Minutes, 0));

        return BuildTotalAbsenceTime(totalTimeAbsence.Days, totalTimeAbsence.Hours, totalTimeAbsence.Minutes);
    }

    /// <summary>
    /// Formats a duration as hours and minutes with days folded into hours, e.g. 1 day 3 h 5 min
    /// gives "27h 5min"; minutes are not zero-padded.
    /// </summary>
    private string BuildTotalAbsenceTime(int days, int hours, int minutes)
    {
        var str = new System.Text.StringBuilder();
        if (days > 0)
        {
            hours += days * 24;
        }
        str.Append(hours);
        str.Append("h ");
        str.Append(minutes);
        str.Append("min");
        return str.ToString();
    }

    /// <summary>
    /// Builds and shows the report from the table and totals that GenerateData left; must be called
    /// after it in the same request.
    /// </summary>
    private void GenerateReport()
    {
        // An empty result hides the viewer so an older report is not left on screen.
        if (dtReportAbsenteeism == null || dtReportAbsenteeism.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        AbsenteeismXtraReport report = new AbsenteeismXtraReport(TimeTrackLogic.Logic);

        // Mean of the per-employee percentages, not total absence over total expected hours; 0
        // when no employee had expected hours.
        double averageAbsenteeism = totalAbsenteeismCount > 0 ? totalAbsenteeism / totalAbsenteeismCount : 0;
        report.addData(dtReportAbsenteeism, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
            totalMinHoursDouble.ToString("0.##") + " h", totalAbs.ToString("0.##") + " h", totalFault.ToString("0.##") + " h", totalDelays.ToString("0.##") + " h", totalAbsences.ToString("0.##") + " h",
            averageAbsenteeism.ToString("0.##") + "%", TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // The report object is kept in session under this key.
        Session["ReportAbsenteeism"] = report;
    }
    /// <summary>
    /// Handles the report button: audit, date check, employee selection, then data and report
    /// generation.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsBalance)) return;

        #region Logs

        // The audit entry is written before the date check, so a rejected request is still logged.
        String eventInfoEN = string.Empty;
        String eventInfoPT = string.Empty;
        String eventInfoFR = string.Empty;
        String eventInfoES = string.Empty;
        String emplUserList = "";
        // Builds a comma-separated list of the selected employees' numbers, e.g. "12, 34"; tree
        // nodes whose key matches no employee row are skipped.
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode elem in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", elem.Key));
            if (rows.Length > 0)
            {
                if (emplUserList != "")
                {
                    emplUserList += ", ";
                }
                emplUserList += Convert.ToInt32(rows[0]["number"]);

            }
        }
        eventInfoEN = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportAbsenteeism", "PT"), emplUserList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        eventInfoPT = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportAbsenteeism", "EN"), emplUserList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        eventInfoFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportAbsenteeism", "FR"), emplUserList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        eventInfoES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportAbsenteeism", "ES"), emplUserList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, eventInfoEN, eventInfoPT, eventInfoFR, eventInfoES, loggedIdUser, "Portal");
        #endregion Logs

        // Only the order of the dates is checked; equal dates give a one-day report.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // Reset on each click so only this request's selection is kept.
        ListEmployeesSelected = new List<string>();

        // Same shape as the employee table GenerateData reads, so it can stand in for
        // employeesReport.
        DataTable dtEmployeesTmp = new DataTable();
        dtEmployeesTmp.Columns.Add("idEmployees", typeof(string));
        dtEmployeesTmp.Columns.Add("number", typeof(int));
        dtEmployeesTmp.Columns.Add("name", typeof(string));

        dtEmployeesTmp.Columns.Add("department", typeof(string));
        try
        {
            // Users limited to their own data skip tree selection; GenerateData then uses their
            // own id.
            if (OnlyIsData)
            {

                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode elem in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", elem.Key));
                    if (rows.Length > 0)
                    {
                        ListEmployeesSelected.Add(elem.Key);
                        dtEmployeesTmp.Rows.Add(
                            elem.Key,
                            Convert.ToInt32(rows[0]["number"]),
                            rows[0]["name"].ToString(),
                            rows[0]["department"].ToString()
                            );
                    }

                }
                // No employee matched the selection, so nothing is generated and the user is
                // warned.
                if (dtEmployeesTmp.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                employeesReport = dtEmployeesTmp;
                this.GenerateData();
                this.GenerateReport();
                // The selection table is released after use; a new one is built on each click.
                dtEmployeesTmp = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Unload handler that clears the viewer's report when the control unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // Clear the report from the viewer to release the resources
        ((ReportViewer)sender).Report = null;
    }
}
