/*
 * Builds a per-week accumulated hours report for employees checked in a department/employee tree,
 * and shows it in a document viewer. Page_Load checks the session and the user's permission, and
 * binds the tree on every request. On the first request it also audits the visit, restores the
 * stored date filters and creates the empty result tables through InitData. The button handler
 * audits the query and validates the dates, then turns the checked tree nodes into
 * employeesReport. It then calls GenerateData, which fills result and selectedEmployees from
 * logicReportAccumulatedPerWeek, and GenerateReport, which renders them. When OnlyIsData is set,
 * the tree is hidden and only loggedIdEmployees is reported.
 */
using time.track.logic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Data;
using time.track.logic.Reporting;
using time.track.logic.Resources.Localization;
using Reporting;

#region Region logic.cs
public partial class ReportAccumulatedPerWeek : BasePage
{
    /// <summary>
    /// Tree control inside the ddNodes drop-down; it is not a designer field, so Page_Load finds it
    /// with FindControl before any use.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    #region INIT
    /// <summary>
    /// Attaches Page_Load before base initialisation, so the handler is in place when the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic means no session; the user is redirected to login with the current
        // path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            this.TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        // The tree is bound before the permission check and on postbacks too, so the click handler
        // reads the selected nodes from a populated tree.
        TreeDeps.DataSource = this.dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        // Without this portal function the user gets a warning that leads to HomeUrl, and the
        // first-load setup below is skipped.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        #region visual admin
        // First real request only, so postbacks and callbacks keep the user's dates and tree
        // state.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            #region audit
            // The audit text is built in each of the four languages from the "ViewPage" format,
            // with the report name as its argument.
            string str_PT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "PT"));
            string str_EN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "EN"));
            string str_FR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "FR"));
            string str_ES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "ES"));

            this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, str_PT, str_EN, str_FR, str_ES, loggedIdUser, "Portal");
            #endregion
            #region log
            this.SaveLog(loggedIdUser, loggedUsername, this.AccountID, Request.Url.AbsolutePath);
            #endregion

            Session["dt"] = null;

            // GenerateData stores the picked dates in StartDateFilters/EndDateFilters, so a later
            // visit offers the last queried range again.
            this.ASPxDateEdit1.Date = StartDateFilters;
            this.ASPxDateEdit2.Date = EndDateFilters;

            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
        #endregion
    }
    #endregion

    #region LANGUAGE
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        this.Label28.Text = Resx.ReportAccumulatedPerWeek;
        this.ASPxLabel1.Text = Resx.Employees + ":";
        this.ASPxLabel3.Text = Resx.StartDate + ":";
        this.ASPxLabel2.Text = Resx.EndDate + ":";
        this.ASPxButtonReport.Text = Resx.SeeReport;
    }
    #endregion

    #region REPORT
    /// <summary>
    /// Hides the employee picker in OnlyIsData mode and creates empty result and selectedEmployees
    /// tables with the report's column layout. It defaults employeesReport to a copy of
    /// loggedEmployeeEmployees, so edits to it leave the source table untouched.
    /// </summary>
    private void InitData()
    {
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(String));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(String));
        result.Columns.Add("depName", typeof(String));
        result.Columns.Add("date", typeof(String));
        result.Columns.Add("weekDayName", typeof(String));
        result.Columns.Add("weekCalc", typeof(int));

        // Five entry/exit pairs are kept as text. The totals below appear twice: as text, and as
        // the float Hours* columns.
        result.Columns.Add("movEntry1", typeof(String));
        result.Columns.Add("movExit1", typeof(String));
        result.Columns.Add("movEntry2", typeof(String));
        result.Columns.Add("movExit2", typeof(String));
        result.Columns.Add("movEntry3", typeof(String));
        result.Columns.Add("movExit3", typeof(String));
        result.Columns.Add("movEntry4", typeof(String));
        result.Columns.Add("movExit4", typeof(String));
        result.Columns.Add("movEntry5", typeof(String));
        result.Columns.Add("movExit5", typeof(String));
        result.Columns.Add("expectedHours", typeof(String));
        result.Columns.Add("efectiveHours", typeof(String));
        result.Columns.Add("extraHours", typeof(String));
        result.Columns.Add("late", typeof(String));
        result.Columns.Add("extraInfo", typeof(String));
        result.Columns.Add("absenceInfo", typeof(String));
        result.Columns.Add("hasErrors", typeof(String));

        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));

        selectedEmployees = new System.Data.DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(String));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        employeesReport = loggedEmployeeEmployees.Copy();
    }
    /// <summary>
    /// Saves the picked dates as the filters, resets result and selectedEmployees to empty tables,
    /// then gathers the employee ids. If there are any, both tables are replaced with what
    /// ConsultData returns.
    /// </summary>
    private void GenerateData()
    {
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // limpa o relatório do ficheiro de sessão
        this.Page.Session["generatedReport"] = null;

        // If listEmployees ends up empty these empty tables remain, and GenerateReport then shows
        // the no-data alert.
        this.result = new System.Data.DataTable();
        result.Columns.Add("idEmployee", typeof(String));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(String));
        result.Columns.Add("depName", typeof(String));
        result.Columns.Add("date", typeof(String));
        result.Columns.Add("weekDayName", typeof(String));
        result.Columns.Add("weekCalc", typeof(int));

        result.Columns.Add("movEntry1", typeof(String));
        result.Columns.Add("movExit1", typeof(String));
        result.Columns.Add("movEntry2", typeof(String));
        result.Columns.Add("movExit2", typeof(String));
        result.Columns.Add("movEntry3", typeof(String));
        result.Columns.Add("movExit3", typeof(String));
        result.Columns.Add("movEntry4", typeof(String));
        result.Columns.Add("movExit4", typeof(String));
        result.Columns.Add("movEntry5", typeof(String));
        result.Columns.Add("movExit5", typeof(String));
        result.Columns.Add("expectedHours", typeof(String));
        result.Columns.Add("efectiveHours", typeof(String));
        result.Columns.Add("extraHours", typeof(String));
        result.Columns.Add("late", typeof(String));
        result.Columns.Add("extraInfo", typeof(String));
        result.Columns.Add("absenceInfo", typeof(String));
        result.Columns.Add("hasErrors", typeof(String));

        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));

        selectedEmployees = new System.Data.DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(String));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        DateTime startDate = this.ASPxDateEdit1.Date;
        DateTime endDate = this.ASPxDateEdit2.Date;
        // Widens the range to whole days. Picking the 3rd to the 5th queries from the 3rd at
        // 00:00:00 to the 5th at 23:59:59, so movements on the end day count.
        startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
        endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

        ArrayList listEmployees = new ArrayList();

        // In OnlyIsData mode the logged employee is the only id. Otherwise each row of
        // employeesReport supplies its idEmployees value as text.
        if (OnlyIsData)
            listEmployees.Add(loggedIdEmployees);
        else
        {
            for (int i = 0; i < employeesReport.Rows.Count; i++)
            {
                listEmployees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
            }
        }

        if (listEmployees.Count > 0)
        {

            DataTable dt = new DataTable();
            DataTable dtSelected = new DataTable();

            // dt and dtSelected are passed by ref; the tables they hold after the call become
            // result and selectedEmployees.
            logicReportAccumulatedPerWeek.ConsultData(this.TimeTrackLogic.Logic, listEmployees, startDate, endDate, true, ref dt, ref dtSelected);

            result = dt;
            selectedEmployees = dtSelected;
            // In demo mode the report still runs, but the user is told the rows may not match the
            // filters.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
    }
    /// <summary>
    /// Needs rows in result. It builds the report from selectedEmployees and result with the picked
    /// dates and company name, opens it in the viewer and keeps it in Session under the report's
    /// name.
    /// </summary>
    private void GenerateReport()
    {
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportAccumulatedPerWeek rp = new time.track.XtraReportAccumulatedPerWeek(this.TimeTrackLogic.Logic, Resx.ReportAccumulatedPerWeek);

        rp.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, this.TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(rp);

        Session["ReportAccumulatedPerWeek"] = rp;
    }
    #endregion

    #region EVENTS

    #region GENERATE REPORT

    /// <summary>
    /// The audit runs before the date check, so a reversed range is still audited.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek)) return;

        string nodes = "";
        // Builds a comma-separated list of the numbers of the checked employees, such as "12, 40".
        // Nodes whose key matches no row of loggedEmployeeEmployees are skipped.
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] employees = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
            if (employees.Length > 0)
            {
                if (nodes != "")
                {
                    nodes += ", ";
                }
                nodes += Convert.ToInt32(employees[0]["number"]);
            }
        }
        string str_PT = String.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "PT"), nodes, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string str_EN = String.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "EN"), nodes, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string str_FR = String.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "FR"), nodes, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string str_ES = String.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportAccumulatedPerWeek", "ES"), nodes, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, str_PT, str_EN, str_FR, str_ES, loggedIdUser, "Portal");

        // Comparison uses the full DateTime values, before GenerateData widens them to whole days.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        ListEmployeesSelected = new List<string>();

        // Rows for the checked employees, with an idEmployees column because GenerateData reads
        // that name from employeesReport.
        var dt = new System.Data.DataTable();
        dt.Columns.Add("idEmployees", typeof(string));
        dt.Columns.Add("number", typeof(int));
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("department", typeof(string));
        try
        {
            // OnlyIsData ignores the tree and reports only the logged employee.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] employees = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
                    if (employees.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        dt.Rows.Add(node.Key, Convert.ToInt32(employees[0]["number"]), employees[0]["name"].ToString(), employees[0]["department"].ToString());
                    }
                }

                // No checked node matched an employee, so no query is made.
                if (dt.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // employeesReport is swapped in for this run and set to null once the report is
                // built, so GenerateData must run in between.
                employeesReport = dt;

                GenerateData();
                GenerateReport();
                dt = null;
                employeesReport = null;
            }
        }
        catch (Exception exc)
        {
            // Any failure while fetching data or building the report is logged, hides the viewer
            // and shows a generic error.
            time.track.utils.Shared.Log.Error("", exc);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    #endregion

    #region HTML TO PDF

    /// <summary>
    /// Detaches the report from the viewer as the viewer unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }

    #endregion

    #endregion
}
#endregion
