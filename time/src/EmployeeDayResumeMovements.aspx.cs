/*
 * Serves a page where the user picks employees and a date range and sees a daily summary report.
 * The report covers each day's entry and exit movements and hour totals. Page_Load rebinds the
 * department tree on every request. On the first GET it audits the visit, seeds the date pickers,
 * defines the movement table schema and rebuilds AllAuxTab.ListDepartments. The button click
 * audits the query, checks the range and builds employeesReport from the tree selection. It then
 * calls GenerateData, which stores dtEmployeeDayResumeMovements and selectedEmployees in fields,
 * and then GenerateReport, which reads them.
 */
#undef MySql
#undef Oracle

using System;
using System.Data;

using System.Web.UI;
using time.track.logic;
using time.track.utils;
using System.Linq;
using time.track.logic.Resources.Localization;
using System.Collections.Generic;
using Shared = time.track.logic.Shared;

using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

using System.Collections;

public partial class EmployeeDayResumeMovements : BasePage
{
    /// <summary>
    /// Web Forms control fields that ASP.NET binds to the markup controls sharing their IDs.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// Not bound from markup directly. Page_Load finds it inside the ddNodes drop-down, where the
    /// tree lives.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;

    #region ASPxControls
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #endregion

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
        // Without the session's logic object nothing on the page can work, so the user goes to
        // login with this path as the return target.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Rebinding on every request, postbacks included, keeps the tree's nodes loaded when the
        // click handler reads the selection.
        if (this.TreeDeps == null)
        {
            this.TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        this.TreeDeps.DataSource = this.dtDepartmentsEmployeesTree;
        this.TreeDeps.DataBind();

        // Runs on every request, so label texts are set on postbacks too.
        loadLanguageResources();

        // Audit, logging and filter seeding happen once per visit, not on DevExpress callbacks or
        // postbacks.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // One view-page audit text per language, each filling the ViewPage template with this
            // report's title in that language.
            string valueLogTablePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"));
            string valueLogTableEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"));
            string valueLogTableFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"));
            string valueLogTableES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valueLogTablePT, valueLogTableEN, valueLogTableFR, valueLogTableES, this.loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;

            // Seeds the pickers from the stored filter dates, which GenerateData overwrites with
            // the range last used.
            ASPxDateEdit1.Date = this.StartDateFilters;
            ASPxDateEdit2.Date = this.EndDateFilters;

            // Runs before LoadListDepartments and the tree selection helper, so the tables and the
            // employee picker's visibility are set first.
            InitData();

            // Load List of Departments
            LoadListDepartments();

            // Applies the selection helper to the tree and drop-down after they are bound and
            // expanded.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.ReportDailySummary;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Rebuilds AllAuxTab.ListDepartments from empty as comma-separated quoted idDepartment values;
    /// departments A and B give "'A', 'B'". When the first row of AllAuxTab.Roles holds the admin
    /// role id, the list stays empty. A non-admin with no departments gets one fixed quoted id
    /// instead, so their list is never empty. Errors, such as an empty Roles table making Rows[0]
    /// throw, are logged and swallowed, leaving the list empty.
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";

            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin) // ALL
            {
                foreach (System.Data.DataRow d in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", d["idDepartment"]);
                }
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// For data-only users the employee tree, drop-down and label are hidden, and GenerateData
    /// reports on the logged employee alone.
    /// </summary>
    private void InitData()
    {
        if (OnlyIsData)
        {
            this.TreeDeps.Enabled = false;
            this.TreeDeps.Visible = false;
            this.ddNodes.Visible = false;
            this.ASPxLabel1.Visible = false;
        }
        // The schema holds employee and department columns, the date and week-day name, a week
        // number, and five entry/exit pairs. It ends with text hour columns and float twins for
        // expected, effective, late and extra hours. GenerateData replaces this table with a copy
        // of ConsultData's output, so this schema stands only until data is generated.
        dtEmployeeDayResumeMovements = new System.Data.DataTable();
        dtEmployeeDayResumeMovements.Columns.Add("idEmployee", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("number", typeof(int));
        dtEmployeeDayResumeMovements.Columns.Add("name", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("depName", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("date", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("weekDayName", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("weekCalc", typeof(int));
        dtEmployeeDayResumeMovements.Columns.Add("movEntry1", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movExit1", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movEntry2", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movExit2", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movEntry3", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movExit3", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movEntry4", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movExit4", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movEntry5", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("movExit5", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("expectedHours", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("efectiveHours", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("extraHours", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("late", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("extraInfo", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("absenceInfo", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("hasErrors", typeof(string));
        dtEmployeeDayResumeMovements.Columns.Add("HoursExpectedWork", typeof(float));
        dtEmployeeDayResumeMovements.Columns.Add("HoursEfectiveWork", typeof(float));
        dtEmployeeDayResumeMovements.Columns.Add("HoursLateTime", typeof(float));
        dtEmployeeDayResumeMovements.Columns.Add("HoursExtra", typeof(float));
        // Here number is typed as string, unlike the int number column in employeesReport.
        selectedEmployees = new System.Data.DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // A copy, so the page can later swap employeesReport without touching
        // loggedEmployeeEmployees.
        employeesReport = this.loggedEmployeeEmployees.Copy();
    }

    #region Generate Data and report

    /// <summary>
    /// Builds the movement data for the chosen employees and range. On error it logs, nulls the
    /// table, hides the viewer and rethrows. The click handler's catch then ends the request, so
    /// GenerateReport never runs on a failed build.
    /// </summary>
    private void GenerateData()
    {
        
        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Drops any previously generated report kept in session.
            this.Page.Session["generatedReport"] = null;

            ArrayList aloEmployees = new ArrayList();

            // A data-only user contributes only their own id. Otherwise each employeesReport row
            // adds its idEmployees, so five selected employees give five ids.
            if (OnlyIsData)
            {
                aloEmployees.Add(this.loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                    aloEmployees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
            }

            // The local selectedEmployees shadows the field of the same name. The result is stored
            // through this.selectedEmployees further down.
            System.Data.DataTable dtAux, dtSelectedEmployees_Aux, dtEmployeeDiffExpectedEffective_Aux, dtEmployeeResumeDelaysEarlyLeave_Aux, dtResumeLateTime, dtResumeLate,
                dtEmployeeResumeMovements, selectedEmployees, dtEmployeeDayResume_Aux, dtEmployeeDayResumeComplete;

            dtAux = new System.Data.DataTable();
            dtSelectedEmployees_Aux = new System.Data.DataTable();
            dtEmployeeDiffExpectedEffective_Aux = new System.Data.DataTable();
            dtEmployeeResumeDelaysEarlyLeave_Aux = new System.Data.DataTable();
            dtResumeLateTime = new System.Data.DataTable();
            dtResumeLate = new System.Data.DataTable();
            dtEmployeeResumeMovements = new System.Data.DataTable();
            selectedEmployees = new System.Data.DataTable();
            dtEmployeeDayResume_Aux = new System.Data.DataTable();
            dtEmployeeDayResumeComplete = new System.Data.DataTable();


            // Justification and movement-detail flags are all false here. Only dtAux, the per-day
            // rows, and dtSelectedEmployees_Aux are kept from the ten tables ConsultData fills.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, aloEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date, this.TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor,
                false, false, false, false, false, ref dtAux, ref dtEmployeeDiffExpectedEffective_Aux,
                ref dtEmployeeResumeDelaysEarlyLeave_Aux, ref dtResumeLateTime, ref dtResumeLate, ref dtSelectedEmployees_Aux,
                ref dtEmployeeDayResume_Aux, ref dtEmployeeDayResumeComplete, ref dtEmployeeResumeMovements, ref selectedEmployees,
                false, false, false, false, false, false);


            dtEmployeeDayResumeMovements = dtAux.Copy();
            // this. is required, because without it the assignment would hit the local table and
            // GenerateReport would see the old field.
            this.selectedEmployees = dtSelectedEmployees_Aux.Copy();

            // The demo notice is informational; the generated data is still kept and reported.
            if (this.TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            dtEmployeeDayResumeMovements = null;
            ASPxWebDocumentViewer1.Visible = false;
            throw;
        }
    }

    /// <summary>
    /// No rows, or a null table after a failed build, hides the viewer and shows an info alert
    /// instead of an empty report.
    /// </summary>
    private void GenerateReport()
    {
        if (dtEmployeeDayResumeMovements == null || dtEmployeeDayResumeMovements.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;

            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        // The report gets the employee and movement tables, the date range, the company name
        // parameter, the localized title and the brand settings. It is then opened in the viewer
        // and stored in session under this page's name.
        time.track.EmplDayResumeMovsES_XtraReport xtraReport = new time.track.EmplDayResumeMovsES_XtraReport(TimeTrackLogic.Logic);
        xtraReport.addData(selectedEmployees, dtEmployeeDayResumeMovements, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
            "" + Resx.DailySummaryByEmployee, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(xtraReport);
        Session.Add("EmployeeDayResumeMovements", xtraReport);
    }

    #endregion

    protected void ButtonGenerateReport_Click(object sender, System.EventArgs e)
    {
        // Audit
        string employeesListMetaData = "";
        // Builds the audit's employee list from selected nodes that match a row in
        // loggedEmployeeEmployees. For example, numbers 7 and 30 give "7, 30"; other nodes add
        // nothing.
        foreach (TreeListNode n in TreeDeps.GetSelectedNodes())
        {
            DataRow[] dr = this.loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", n.Key));
            if (dr.Length > 0)
            {
                if (employeesListMetaData != "")
                    employeesListMetaData += ", ";
                employeesListMetaData += Convert.ToInt32(dr[0]["number"]);
            }
        }
        string valueLogTablePT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"), employeesListMetaData,
            ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string valueLogTableEN = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"), employeesListMetaData,
            ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string valueLogTableFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"), employeesListMetaData,
            ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string valueLogTableES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"), employeesListMetaData,
            ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // Recorded before the date check, so an invalid range still leaves an audit entry.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valueLogTablePT, valueLogTableEN, valueLogTableFR, valueLogTableES, this.loggedIdUser, "Portal");
        

        // A start equal to the end is accepted; only a later start is refused.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        ListEmployeesSelected = new List<string>();
        // Holds the chosen employees with the idEmployees column GenerateData iterates, plus
        // number, name and department.
        var employeesReportAux = new System.Data.DataTable();
        employeesReportAux.Columns.Add("idEmployees", typeof(string));
        employeesReportAux.Columns.Add("number", typeof(int));
        employeesReportAux.Columns.Add("name", typeof(string));
        employeesReportAux.Columns.Add("department", typeof(string));
        
        try
        {
            // Data-only users bypass the tree, since GenerateData ignores employeesReport for
            // them.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (TreeListNode n in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] dr = this.loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", n.Key));
                    if (dr.Length > 0)
                    {
                        ListEmployeesSelected.Add(n.Key);
                        employeesReportAux.Rows.Add(n.Key, Convert.ToInt32(dr[0]["number"]), dr[0]["name"].ToString(), dr[0]["department"].ToString());
                    }
                }
                // Returning here prevents a query with no employees.
                if (employeesReportAux.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                employeesReport = employeesReportAux;

                GenerateData();

                GenerateReport();

                employeesReportAux = null;
                // Cleared after the report is built, so the next click rebuilds the list from the
                // tree.
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Also receives the exception GenerateData rethrows. It is logged and the page returns
            // without an alert, with the viewer already hidden by GenerateData.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Releases the report reference held by the viewer when it unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }

    /// <summary>
    /// Shadows the base Master with a MasterPage-typed property, so no cast is needed at call
    /// sites.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
