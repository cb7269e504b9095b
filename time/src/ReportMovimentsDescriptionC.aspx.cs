/*
 * Reports described movements for chosen employees over a date range. A department and employee
 * tree inside a drop-down is bound on every request. On a click, the ticked nodes that match the
 * logged user's employees become employeesReport. GenerateData turns those rows into a quoted id
 * list, queries the movements and derives one row per employee into selectedEmployees, and
 * GenerateReport passes both tables to the report. When OnlyIsData is set, the tree is hidden and
 * only the logged user's own employee id is used.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public class ReportMovimentsDescriptionC : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and not set by the page, so Page_Load fetches it from inside ddNodes.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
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
   
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    /// <summary>
    /// The tree is bound before the session, language and permission steps finish, and first-GET
    /// setup ends by calling CheckSelectedEmployeesTree.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        // The tree is a child of the drop-down, so it is found there by its id "TreeDeps" once per
        // page instance.
        if (TreeDeps == null)
        {
            TreeDeps = this.ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Binding on every request, postbacks included, gives the tree its nodes before the click
        // handler reads GetSelectedNodes.
        this.TreeDeps.DataSource = this.dtDepartmentsEmployeesTree;
        this.TreeDeps.DataBind();

        loadLanguageResources();

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            // Expanded only on the first GET, so later postbacks keep the expansion state the user
            // left.
            TreeDeps.ExpandAll();
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            this.Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            // Runs after InitData, with the tree and the drop-down that holds it.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            
        }
    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.ReportMovimentsDescription;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// With OnlyIsData the tree, the drop-down and their label are hidden and the tree is disabled;
    /// the click handler then skips the tree altogether.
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
        result = new System.Data.DataTable();
        employeesReport = loggedEmployeeEmployees.Copy();
    }
    /// <summary>
    /// Quoted, comma-separated employee id list built by GenerateData; it starts empty on each new
    /// page instance.
    /// </summary>
    string idEmployeeslist = "";
    private void GenerateData()
    {
        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;

            result = new System.Data.DataTable();

            DateTime dateStart = ASPxDateEdit1.Date;
            DateTime dateEnd = ASPxDateEdit2.Date;
            dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0);
            dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59);
            if (OnlyIsData)
            {
                // With OnlyIsData the list holds only the logged user's employee id in single
                // quotes.
                idEmployeeslist = "'" + loggedIdEmployees + "'";
            }
            else
            {
                // Otherwise each employeesReport row adds its idEmployees in quotes, separated by
                // ", ": ids x, y and z give "'x', 'y', 'z'".
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    if (idEmployeeslist != "")
                    {
                        idEmployeeslist += ", ";
                    }
                    idEmployeeslist += "'" + employeesReport.Rows[i]["idEmployees"].ToString() + "'";
                }
            }
            

            // An empty list skips the query and leaves result empty, so GenerateReport shows the
            // no-data alert.
            if (idEmployeeslist != "")
            {
                result = TimeTrackLogic.Logic.DbMethods.GetMovimentsWithDescriptionByEmployees(idEmployeeslist, dateStart, dateEnd);

                //gerar tabela com os funcionários selecionados
                selectedEmployees = new System.Data.DataTable();
                // selectedEmployees gets one row per employee found in result, with id, number,
                // name and department name.
                selectedEmployees.Columns.Add("idEmployee", typeof(string));
                selectedEmployees.Columns.Add("number", typeof(int));
                selectedEmployees.Columns.Add("name", typeof(string));
                selectedEmployees.Columns.Add("depName", typeof(string));

                // The Select on idEmployee checks whether the employee is already listed, so an
                // employee with five movements adds one row, in order of first appearance in
                // result.
                foreach (System.Data.DataRow dr in result.Rows)
                {
                    //gravar na tabela apenas uma vez por funcionário
                    if (selectedEmployees.Select(string.Format("idEmployee = '{0}' ", dr["idEmployees"])).Length == 0)
                    {
                        selectedEmployees.Rows.Add(dr["idEmployees"].ToString(), dr["number"].ToString(), dr["name"].ToString(), dr["department"].ToString());
                    }
                }
            }
        }
        catch (Exception ex)
        {           
            Shared.Log.Error("", ex);
            throw;
        }
    }

    /// <summary>
    /// A null or empty result hides the viewer with an info alert; otherwise the report gets
    /// selectedEmployees, the movements and the raw date editor values, and is opened and kept in
    /// session under the page name.
    /// </summary>
    private void GenerateReport()
    {
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportMovimentsDescriptionC reportMovimentsDescriptionC = new time.track.XtraReportMovimentsDescriptionC(TimeTrackLogic.Logic);
        // selectedEmployees is filled only when the id list was not empty, which holds whenever
        // result has rows.
        reportMovimentsDescriptionC.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, "", TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(reportMovimentsDescriptionC);
        Session["ReportMovimentsDescriptionC"] = reportMovimentsDescriptionC;

    }

    /// <summary>
    /// Checks the dates, then either reports on the user's own data or builds the table of ticked
    /// employees before GenerateData and GenerateReport. Any exception in the try ends in the error
    /// alert.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        string employees = "";
        foreach (TreeListNode n in TreeDeps.GetSelectedNodes())
        {
            System.Data.DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", n.Key));
            if (row.Length > 0)
            {
                if (employees != "")
                {
                    employees += ", ";
                }
                employees += Convert.ToInt32(row[0]["number"]).ToString();
            }
        }
        // A start later than the end stops the request before any data work; equal dates pass.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        // ListEmployeesSelected is reset and then refilled with the keys of the ticked nodes that
        // match an employee.
        ListEmployeesSelected = new List<string>();

        System.Data.DataTable dtEmployeesSelected = new System.Data.DataTable();
        dtEmployeesSelected.Columns.Add("idEmployees", typeof(string));
        dtEmployeesSelected.Columns.Add("number", typeof(int));
        dtEmployeesSelected.Columns.Add("name", typeof(string));
        dtEmployeesSelected.Columns.Add("department", typeof(string));
        try
        {
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                // Only ticked nodes whose key matches a row in loggedEmployeeEmployees are taken;
                // the number is converted to int and the name and department are copied from that
                // row.
                foreach (TreeListNode n in TreeDeps.GetSelectedNodes())
                {
                    System.Data.DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", n.Key));
                    if (row.Length > 0)
                    {
                        ListEmployeesSelected.Add(n.Key);
                        dtEmployeesSelected.Rows.Add(n.Key, Convert.ToInt32(row[0]["number"]), row[0]["name"].ToString(), row[0]["department"].ToString());
                    }
                }
                // If no ticked node matches an employee, a warning is shown and no query runs.
                if (dtEmployeesSelected.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                // The ticked rows replace employeesReport for GenerateData, and both references
                // are cleared once the report has been built.
                employeesReport = dtEmployeesSelected;
                GenerateData();
                GenerateReport();

                dtEmployeesSelected = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {           
            // Failures are logged, the viewer is hidden and the user gets an alert.
            Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }


    /// <summary>
    /// Unload handler for a ReportViewer; the sender is cast to that type so its report can be
    /// cleared.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = sender as DevExpress.XtraReports.Web.ReportViewer;
        // Unassign the report from the viewer.
        viewer.Report = null;
    }

    /// <summary>
    /// Typed replacement for the base Master; the cast throws InvalidCastException if the master is
    /// not a MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }


}
