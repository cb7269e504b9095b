/*
 * Builds a movements report for a date range and shows it in a DevExpress document viewer.
 * Page_Load checks the session and binds the employee tree inside the dropdown on every request.
 * On the first request it checks the user's permission, writes an audit entry and prepares the
 * filters and tables through InitData. The report button writes its own audit entry, validates the
 * dates and collects the chosen employees into employeesReport. It then calls GenerateData, which
 * fills result and selectedEmployees through AddEmployeeMovements, and GenerateReport, which hands
 * result to the report. When OnlyIsData is set, only loggedIdEmployees is used and the tree is
 * hidden.
 */
using System.Data;
using System.Collections.Generic;
using System;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;


public partial class ReportTaskManagementMovements : BasePage
{
    #region Web Content
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Found by Page_Load inside ddNodes, so it is null until that lookup runs on each request.
    /// </summary>
    ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #endregion
    public MasterPage Master { get { return (MasterPage)base.Master; } }

    #region Init and Load

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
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
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree sits inside the dropdown, so it is found by id. It is bound on every request,
        // before the button handler reads its selected nodes, so those nodes can be resolved.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // Drops any report kept from an earlier visit.
            Session["ReportTaskManagementMovements"] = null;
            // The permission check runs on this first request; without the function the user is
            // alerted and sent home before any audit or set-up.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            TreeDeps.ExpandAll();
            #region COMMUNICATION

            // Audit text for the page view, built in each of the four languages the audit call
            // takes.
            string audit_action_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "PT"));

            string audit_action_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "EN"));

            string audit_action_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "FR"));

            string audit_action_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_action_pt, audit_action_en, audit_action_fr, audit_action_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            #endregion

            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.ReportMoviments;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }
    /// <summary>
    /// Prepares empty tables for the first view; GenerateData rebuilds both with the same columns
    /// at each run.
    /// </summary>
    private void InitData()
    {
        // Hides the employee picker, since with OnlyIsData the report covers only
        // loggedIdEmployees.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;

        }

        // The result schema must stay in the same column order as the arrays added in AddEmployeeMovements,
        // which fill it by position.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("time", typeof(string));
        result.Columns.Add("mtName", typeof(string));
        result.Columns.Add("taskname", typeof(string));
        result.Columns.Add("deviceName", typeof(string));
        result.Columns.Add("justification", typeof(string));

        // Gets one row per employee that has at least one movement, filled by
        // AddEmployeeMovements.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));
        // Starts from a copy of loggedEmployeeEmployees; the report button replaces it with the
        // tree selection.
        employeesReport = loggedEmployeeEmployees.Copy();

    }

    #endregion

    #region Generate Document

    /// <summary>
    /// Rebuilds result and selectedEmployees from scratch so rows from an earlier run never carry
    /// over. It then adds movements for loggedIdEmployees alone or for each row of employeesReport,
    /// read by its idEmployees column. Errors are logged and swallowed, leaving whatever rows were
    /// added before the failure for GenerateReport.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Keeps the chosen dates for the next visit.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;
            result = new DataTable();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("time", typeof(string));
            result.Columns.Add("mtName", typeof(string));
            result.Columns.Add("taskname", typeof(string));
            result.Columns.Add("deviceName", typeof(string));
            result.Columns.Add("justification", typeof(string));
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));

            if (OnlyIsData)
            {
                AddEmployeeMovements(loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    string idEmployee = employeesReport.Rows[i]["idEmployees"].ToString();
                    AddEmployeeMovements(idEmployee);
                }
            }


        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Appends each movement of one employee in the inclusive day range to result and records the
    /// employee once in selectedEmployees. Its own catch means a failing employee is logged and
    /// skipped while the loop in GenerateData goes on.
    /// </summary>
    private void AddEmployeeMovements(string idEmployee)
    {
        try
        {

            // A null table adds nothing.
            DataTable moviments = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            if (moviments != null)
            {
                for (int i = 0; i < moviments.Rows.Count; i++)
                {
                    string number = moviments.Rows[i]["number"].ToString();
                    string name = moviments.Rows[i]["name"].ToString();
                    string depName = moviments.Rows[i]["depName"].ToString();
                    // Values are added by position in the result column order. The same date value
                    // fills both the date and the time columns, and number must convert to int for
                    // the typed column.
                    result.Rows.Add(new object[]
                            {
                            moviments.Rows[i]["idEmployees"],
                            moviments.Rows[i]["number"],
                            moviments.Rows[i]["name"],
                            moviments.Rows[i]["depName"],
                            moviments.Rows[i]["date"],
                            moviments.Rows[i]["date"],
                            moviments.Rows[i]["mtName"].ToString(),
                            moviments.Rows[i]["taskName"].ToString(),
                            moviments.Rows[i]["deviceName"],
                            moviments.Rows[i]["justification"]
                            });
                    // Adds the employee only on its first movement, checked with a filter on
                    // idEmployee. An employee with ten movements gets one row here, and one with
                    // none gets no row.
                    if (selectedEmployees.Select("idEmployee = '" + idEmployee + "'").Length == 0)
                    {
                        selectedEmployees.Rows.Add(new object[] { idEmployee, number, name, depName });
                    }

                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// With no rows the viewer is hidden and an info alert is shown instead of an empty report.
    /// </summary>
    private void GenerateReport()
    {
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        // The report receives result, the day range with the same 23:59:59 end bound as the query,
        // and the brand settings.
        time.track.XtraReportTaskManagementMovements reportMov = new time.track.XtraReportTaskManagementMovements(TimeTrackLogic.Logic);
        reportMov.addData(result, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        // Stored in session before opening; Page_Load clears this key at the next fresh visit.
        Session["ReportTaskManagementMovements"] = reportMov;
        ASPxWebDocumentViewer1.OpenReport(reportMov);
    }

    /// <summary>
    /// The audit entry is written before the date check, so a request with invalid dates is still
    /// audited.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        string ids = "";
        // Collects the selected employees' numbers for the audit text, for example "12, 57"; nodes
        // whose key matches no row of loggedEmployeeEmployees are skipped.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (rows.Length <= 0) continue;
            if (ids != "") ids += ", ";
            ids += Convert.ToInt32(rows[0]["number"]).ToString(); 
        }

        var audit_action_pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"),
            time.track.logic.Shared.Rm_GetString("ReportMoviments", "PT"), ids, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        var audit_action_en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"),
            time.track.logic.Shared.Rm_GetString("ReportMoviments", "EN"), ids, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        var audit_action_fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"),
            time.track.logic.Shared.Rm_GetString("ReportMoviments", "FR"), ids, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        var audit_action_es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"),
            time.track.logic.Shared.Rm_GetString("ReportMoviments", "ES"), ids, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_action_pt, audit_action_en, audit_action_fr, audit_action_es, loggedIdUser, "Portal");

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            this.ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // dtEmployees uses an idEmployees column because GenerateData reads that name from
        // employeesReport.
        ListEmployeesSelected = new List<string>();
        DataTable dtEmployees = new DataTable();
        dtEmployees.Columns.Add("idEmployees", typeof(string));
        dtEmployees.Columns.Add("number", typeof(int));
        dtEmployees.Columns.Add("name", typeof(string));
        dtEmployees.Columns.Add("department", typeof(string));
        try
        {
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                // Node keys are matched against loggedEmployeeEmployees again; only matches are
                // kept, with number, name and department taken from that table.
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (rows.Length <= 0) continue;
                    ListEmployeesSelected.Add(node.Key);
                    dtEmployees.Rows.Add(node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString());
                }

                // A selection with no matching employee stops here with a warning, before any data
                // is built.
                if (dtEmployees.Rows.Count == 0)
                {
                    this.ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                employeesReport = dtEmployees;
                GenerateData();
                GenerateReport();
                // employeesReport is cleared after the run, so it holds the selection only while
                // this report is built.
                dtEmployees = null;
                employeesReport = null;
            }

        }
        catch (Exception ex)
        {

            // The error is logged only; the user sees no alert from this path.
            Shared.Log.Error("", ex);
        }
    }
    #endregion

    /// <summary>
    /// Detaches the report from the viewer that raises this event when it unloads; sender must be a
    /// DevExpress ReportViewer or the cast throws.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)(sender)).Report = null;
    }
}
