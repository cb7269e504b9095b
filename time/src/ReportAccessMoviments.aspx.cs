/*
 * Builds an access-movements report for a date range and a set of employees and shows it in a web
 * document viewer. Page_Load checks the session and permission and binds the employee tree on
 * every request. On the first request only, it audits the view, restores the saved date filters
 * and prepares an empty result table. The button handler audits the request, checks the dates and
 * puts the selected employees into employeesReport. GenerateData then fills result2 through
 * AddEmployeeMovements, and GenerateReport renders result2, so GenerateData must run first.
 */
using System;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using time.track;
using time.track.logic;
using time.track.utils;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;

public class ReportAccessMoviments : BasePage
{
    #region Controls

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// The tree sits inside the ddNodes dropdown, so it is not wired automatically and is located
    /// with FindControl in Page_Load.
    /// </summary>
    private ASPxTreeList TreeDeps;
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

    #region Events

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // Without the session logic object nothing below can run, so the user is sent to login
        // with the current path to return to.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree is rebound on postbacks as well, so GetSelectedNodes in the button handler has
        // nodes to read.
        if (TreeDeps == null) TreeDeps = (ddNodes.FindControl("TreeDeps") as ASPxTreeList);
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Everything after this runs only on the first GET: the audit entry, the date reset and
        // the tree preparation.
        if (IsCallback || IsPostBack) return;

        TreeDeps.ExpandAll();

        string ptAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "PT"));
        string enAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "EN"));
        string fnAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "FR"));
        string esAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "ES"));
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAudit, enAudit, fnAudit, esAudit, loggedIdUser, "Portal");
        SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

        // Reset
        Session["dt"] = null;
        // The dates come back from the filters that GenerateData saved, so a revisit shows the
        // last range used.
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;

        InitData();
        CheckSelectedEmployeesTree(TreeDeps, ddNodes);
    }

    #endregion

    #region Load language

    private void loadLanguageResources()
    {
        // Language
        setLanguageFromSelect();

        //Title
        Label28.Text = time.track.logic.Resources.Localization.Resx.AccessMovements;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }

    #endregion


    /// <summary>
    /// Hides the employee picker when OnlyIsData is set and prepares result2 as an empty table with
    /// the query's columns plus extraInfo. It also copies every employee the logged user can see
    /// into employeesReport.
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

        // The query is run only to obtain the column layout; the rows are cleared right after.
        result2 = TimeTrackLogic.Logic.DbMethods.GetAccessMovimentsFrominterval(Oids.oidEmployee, ASPxDateEdit1.Date, ASPxDateEdit2.Date);
        try
        {
            if (result2 != null)
            {
                result2.Rows.Clear();
                result2.Columns.Add("extraInfo", typeof(string));
            }
        }
        catch { }

        employeesReport = loggedEmployeeEmployees.Copy();

    }

    /// <summary>
    /// Saves the chosen dates as filters and rebuilds result2 from the empty template. It then
    /// appends movements for the logged employee alone when OnlyIsData is set, or for each row of
    /// employeesReport otherwise. Any exception is logged and leaves result2 with whatever rows
    /// were added before it.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            //Save filters
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            //sessions
            Page.Session["generatedReport"] = null;
            result2 = TimeTrackLogic.Logic.DbMethods.GetAccessMovimentsFrominterval(Oids.oidEmployee, ASPxDateEdit1.Date, ASPxDateEdit2.Date);
            try
            {
                if (result2 != null)
                {
                    result2.Rows.Clear();
                    result2.Columns.Add("extraInfo", typeof(string));
                }
            }
            catch { }



            if (result2 != null) result2.Rows.Clear();

            if (OnlyIsData)
            {
                AddEmployeeMovements(loggedIdEmployees);
            }
            else
            {
                // The loop relies on employeesReport being set by InitData or by the button
                // handler before this runs.
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    string idEmployee = employeesReport.Rows[i]["idEmployees"].ToString();
                    AddEmployeeMovements(idEmployee);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Queries one employee's movements and appends each row to result2.
    /// </summary>
    private void AddEmployeeMovements(string idEmployee)
    {
        try
        {
            DataTable stats_Emp;
            //Calculation
            stats_Emp = TimeTrackLogic.Logic.DbMethods.GetAccessMovimentsFrominterval(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

            if (stats_Emp != null)
            {
                for (int i = 0; i < stats_Emp.Rows.Count; i++)
                {
                    // ItemArray has no value for extraInfo, so Rows.Add leaves that column at its
                    // default. A failure for one employee is swallowed, and that employee simply
                    // contributes no rows.
                    result2.Rows.Add(stats_Emp.Rows[i].ItemArray);
                }
            }
        }
        catch
        {
        }
    }

    private void GenerateReport()
    {

        // With nothing to show, the viewer is hidden so an earlier report is not left on screen.
        if (result2 == null || result2.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        var report = new EmplNotTratedMovsXtraReport(TimeTrackLogic.Logic, time.track.logic.Resources.Localization.Resx.AccessMovements);
        // The same inclusive end bound used by AddEmployeeMovements is passed to the report.
        report.addData(result2, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), time.track.logic.Resources.Localization.Resx.AccessMovements, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // The built report is kept in session under the page's name.
        Session["ReportAccessMoviments"] = report;
    }

    #region Events

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments)) return;

        string idsEmployee = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // A node counts only when its key matches a row in loggedEmployeeEmployees, so keys
            // with no match add nothing. For two matching nodes with numbers 12 and 7, idsEmployee
            // becomes "12, 7".
            DataRow[] foundRows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (foundRows.Length > 0)
            {
                if (idsEmployee != "") idsEmployee += ", ";
                idsEmployee += Convert.ToInt32(foundRows[0]["number"]).ToString();
            }
        }

        string PTAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "PT"), idsEmployee, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ENAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "EN"), idsEmployee, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ESAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "FR"), idsEmployee, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string FRAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportMoviments", "ES"), idsEmployee, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // Positionally the arguments are PT, EN, FR and ES text, the same order as in Page_Load,
        // even though the variable names are swapped. The audit is written before the date check,
        // so rejected ranges are recorded too.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PTAudit, ENAudit, ESAudit, FRAudit, loggedIdUser, "Portal");

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        ListEmployeesSelected = new List<string>();
        idLastEmployee = "";
        // This table gets one row per selected employee the user may see and becomes the employee
        // list GenerateData iterates.
        DataTable emptyEmployeesToReport = new DataTable();

        emptyEmployeesToReport.Columns.Add("idEmployees", typeof(string));
        emptyEmployeesToReport.Columns.Add("number", typeof(int));
        emptyEmployeesToReport.Columns.Add("name", typeof(string));
        emptyEmployeesToReport.Columns.Add("department", typeof(string));

        try
        {
            // In the OnlyIsData case the tree is ignored and GenerateData uses loggedIdEmployees
            // directly.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] foundRows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (foundRows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        emptyEmployeesToReport.Rows.Add(new object[]
                            {
                                node.Key,
                                Convert.ToInt32(foundRows[0]["number"]),
                                foundRows[0]["name"].ToString(),
                                foundRows[0]["department"].ToString()
                            });
                    }
                }

                if (emptyEmployeesToReport.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                employeesReport = emptyEmployeesToReport;
                GenerateData();
                GenerateReport();
                emptyEmployeesToReport = null;
                // Both are cleared after the report is built, so each click must rebuild the
                // employee list.
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    /// <summary>
    /// Detaches the report from the viewer when it unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }



    #endregion

    #region Master

    /// <summary>
    /// Typed access to the page's master page.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;

    #endregion

}
