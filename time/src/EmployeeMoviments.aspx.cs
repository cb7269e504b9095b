/*
 * Builds the movements report: the recorded movements of the employees picked in a department
 * tree, or of the logged employee alone when OnlyIsData is set, over a date range widened to the
 * end of the last day. Page_Load turns away users lacking the movements report function and, on a
 * first visit, audits and logs it, seeds the dates and runs InitData and the tree preselection.
 * The report button audits the request, checks the range, resets idLastEmployee and fills
 * employeesReport. GenerateData then rebuilds result and selectedEmployees through
 * AddEmployeeMovements for each employee, and GenerateReport shows result in the web document
 * viewer. These tables are members inherited from BasePage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.UI;
using log4net;
using time.track.logic;
using System.Data.SqlClient;
using DevExpress.Web.ASPxTreeList;
using time.track.utils;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Web;



/// <summary>
/// The class is not partial, so fields such as result, selectedEmployees, employeesReport,
/// idLastEmployee and OnlyIsData come from BasePage.
/// </summary>
public class EmployeeMoviments : BasePage
{
    /// <summary>
    /// Control fields matched by ID to the page markup. ddNodes hosts the TreeDeps tree, the two
    /// date editors bound the range and ASPxWebDocumentViewer1 shows the report.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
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

    private ASPxTreeList TreeDeps
    {
        // Looked up inside the dropdown on every access; the as cast yields null if the control is
        // missing.
        get { return ddNodes.FindControl("TreeDeps") as ASPxTreeList; }
    }

    protected override void OnInit(EventArgs e)
    {
        // Wiring runs before base.OnInit, so Page_Load is attached before Load is raised.
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
       
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
                    
    private void Page_Load(object sender, System.EventArgs e)
    {

        // A null TimeTrackLogic is handled as an expired session. The page redirects to login with
        // the current path and stops before the logic is used.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        // Rebinding on every request lets the click handler read the tree's selected nodes after a
        // postback.
        ASPxTreeList treeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
        treeDeps.DataSource = dtDepartmentsEmployeesTree;
        treeDeps.DataBind();

        // Labels follow the language chosen by setLanguageFromSelect on each request.
        loadLanguageResources();

        if (!(IsCallback || IsPostBack))
        {
            // The stored report is cleared before the permission check, so an earlier report is
            // dropped even when access is refused.
            Session["EmployeeMoviments"] = null;
            // Users without the movements report function get the not-allowed alert with HomeUrl.
            // The return skips the audit, the log and all data setup.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning",
                             HomeUrl);
                return;
            }
 
            TreeDeps.ExpandAll();

            // registar acesso à página
            string psPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"),
                                        time.track.logic.Shared.Rm_GetString("ReportMoviments","PT"));
            string psEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"),
                                        time.track.logic.Shared.Rm_GetString("ReportMoviments", "EN"));
            string psFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"),
                                        time.track.logic.Shared.Rm_GetString("ReportMoviments", "FR"));
            string psES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"),
                                        time.track.logic.Shared.Rm_GetString("ReportMoviments", "ES"));

            // One audit entry holds the ViewPage message with the report name in PT, EN, FR and
            // ES.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                     psPT, psEN, psFR, psES, loggedIdUser, "Portal");
         

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

           
            // The editors start from the stored filter range; GenerateData writes the chosen range
            // back to it.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            

            // InitData must run after the dates are seeded, because it queries with the editor
            // dates.
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    

    #region LoadLanguages

    /// <summary>
    /// Sets the title, labels and button text from the localized resources after
    /// setLanguageFromSelect picks the language.
    /// </summary>
    void loadLanguageResources()
    {
        

        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.ReportMoviments;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;
    }
    #endregion
       
    /// <summary>
    /// Hides the picker when OnlyIsData is set and preloads result with
    /// GetLastEmployeeMovimentsFrominterval for Oids.oidEmployee, passing the editor dates
    /// unchanged. It then creates an empty selectedEmployees and copies loggedEmployeeEmployees
    /// into employeesReport. GenerateData clears and replaces result and selectedEmployees before
    /// any report is built here.
    /// </summary>
    private void InitData()
    { 
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false; TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

            result =
            TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(Oids.oidEmployee, 
                ASPxDateEdit1.Date, ASPxDateEdit2.Date, true);

        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        employeesReport = loggedEmployeeEmployees.Copy();


    }
    
    /// <summary>
    /// Saves the range to the filters, clears generatedReport, rebuilds result with nine columns
    /// and a fresh selectedEmployees, then appends movements for each employee. Errors are logged
    /// and not rethrown, so the caller goes on to GenerateReport with whatever result holds at that
    /// point.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

            Page.Session["generatedReport"] = null;

            if (result != null)
            {
                result.Rows.Clear();
            }
            result = new DataTable();
            result.Columns.Add("idEmployee", typeof (string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("time", typeof(string));
            result.Columns.Add("mtName", typeof(string));
            result.Columns.Add("deviceName", typeof(string));
            result.Columns.Add("justification", typeof (string));

            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));

            // With OnlyIsData set, only the logged employee's movements are added.
            if (OnlyIsData)
            {
                AddEmployeeMovements(loggedIdEmployees);
            }
            else
            {
                // Rows are appended in employeesReport order, which is the order of the selected
                // tree nodes.
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    string idEmployee = employeesReport.Rows[i]["idEmployees"].ToString();
                    AddEmployeeMovements(idEmployee);
                }
            }
        }
    catch (Exception er1)
    {
       time.track.utils.Shared.Log.Error("",er1);        
    }
    }

    /// <summary>
    /// Appends one result row for each movement of idEmployee between midnight of the start date
    /// and the last second of the end date. For example, an end date of day 5 at any hour becomes
    /// day 5 at 23:59:59, so the whole end day is included. A null table adds nothing. Errors are
    /// logged and swallowed, so the rows already added for other employees stay in result.
    /// </summary>
    private void AddEmployeeMovements(string idEmployee)
    {
        try
        {
            DataTable dtU =
                TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(
                    idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
            if (dtU != null)
            {
                for (int i = 0; i < dtU.Rows.Count; i++)
                {
                    // These values from each movement row feed the employee's header row in
                    // selectedEmployees.
                    string numero = dtU.Rows[i]["number"].ToString();
                    string name = dtU.Rows[i]["name"].ToString();
                    string depName = dtU.Rows[i]["depName"].ToString();

                    // Values follow the column order set in GenerateData. The query's date value
                    // fills both the date and the time column, and mtName is stored as text.
                    result.Rows.Add(new object[]
                    {
                dtU.Rows[i]["idEmployees"], 
                dtU.Rows[i]["number"],
                dtU.Rows[i]["name"], 
                dtU.Rows[i]["depName"],
                dtU.Rows[i]["date"],
                dtU.Rows[i]["date"],
                dtU.Rows[i]["mtName"].ToString(),
                dtU.Rows[i]["deviceName"],
                dtU.Rows[i]["justification"] 
                    }
                    );

                    // idLastEmployee is set once the header row is added, so each employee gets
                    // one header row. The button handler resets idLastEmployee before each
                    // run so that the first employee is never skipped.
                    if (idLastEmployee != idEmployee)
                    {
                        selectedEmployees.Rows.Add(new object[]
                        {
                    idEmployee, numero, name, depName
                        }
                        );
                        idLastEmployee = idEmployee;
                    }
                }
                // This is also set when the query returns no rows, so an employee with no
                // movements gets no header row.
                idLastEmployee = idEmployee;
            }
        }
        catch (Exception er1)
        {
            time.track.utils.Shared.Log.Error("", er1);
        }
    }

    /// <summary>
    /// A null or empty result hides the viewer and shows the no-data alert. Otherwise the report
    /// receives result, the start date at midnight, the end date widened to its last second and the
    /// brand config.
    /// </summary>
    private void GenerateReport()
    {
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }
        time.track.EmplTratedMovsXtraReport xtraReport =
            new time.track.EmplTratedMovsXtraReport(TimeTrackLogic.Logic);
        xtraReport.addData(result, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;

        // The report is stored in session before the viewer opens it.
        Session["EmployeeMoviments"] = xtraReport;

        ASPxWebDocumentViewer1.OpenReport(xtraReport);
    }

    /// <summary>
    /// Audits the request, rejects a start date after the end date, collects the picked employees
    /// and then runs GenerateData and GenerateReport.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        string tempSelectedEmployees = "";
        // Only selected nodes whose key matches an idEmployees row count. Their numbers are joined
        // for the audit, so employees 12 and 7 give "12, 7".
        foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes())
        {
            DataRow[] resultEmployee = loggedEmployeeEmployees.Select("idEmployees = '" + nodeEmployee.Key + "'");
            if (resultEmployee.Length > 0)
            {
                if (tempSelectedEmployees != "")
                {
                    tempSelectedEmployees += ", ";
                }
                tempSelectedEmployees += Convert.ToInt32(resultEmployee[0]["number"]).ToString();
            }
        }
        string psL1 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"),
                                     time.track.logic.Shared.Rm_GetString("ReportMoviments","PT"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL2 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"),
                                     time.track.logic.Shared.Rm_GetString("ReportMoviments","EN"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL3 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"),
                                     time.track.logic.Shared.Rm_GetString("ReportMoviments","FR"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL4 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"),
                                     time.track.logic.Shared.Rm_GetString("ReportMoviments","ES"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        // The audit is written before the date check, so a rejected range is still recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                         psL1, psL2, psL3, psL4, loggedIdUser, "Portal");
        
        

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        ListEmployeesSelected = new List<string>();
        // Reset so AddEmployeeMovements treats the first employee of this run as new.
        idLastEmployee = "";

        // GenerateData reads only idEmployees from this table. The other columns are copied from
        // the matching loggedEmployeeEmployees row.
        DataTable dtEmployeesReport = new DataTable();
        dtEmployeesReport.Columns.Add("idEmployees", typeof(System.String));
        dtEmployeesReport.Columns.Add("number", typeof(System.Int32));
        dtEmployeesReport.Columns.Add("name", typeof(System.String));
        dtEmployeesReport.Columns.Add("department", typeof(System.String));
        try
        {
            // With OnlyIsData set, the tree selection is ignored.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes()
                )
                {
                    DataRow[] aux = loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'");
                    if (aux.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);

                        dtEmployeesReport.Rows.Add(new object[]
                        {
                            node.Key, Convert.ToInt32(aux[0]["number"]), aux[0]["name"].ToString(),
                            aux[0]["department"].ToString()
                        });
                    }
                }

                // If no selected node matches an employee, a warning is shown and nothing is
                // generated.
                if (dtEmployeesReport.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee,
                        "Warning");
                    return;
                }

                // AddEmployeeMovements iterates employeesReport, so it must be set before GenerateData. It
                // is nulled after the report is built.
                employeesReport = dtEmployeesReport;

                GenerateData();
                GenerateReport();
                dtEmployeesReport = null;
                employeesReport = null;
            }
        }
        catch (Exception er1)
        {
            // Errors from building the selection or the report are only logged; no alert is shown
            // here.
            time.track.utils.Shared.Log.Error("", er1);
        }
    }


    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = sender as DevExpress.XtraReports.Web.ReportViewer;

        // Unhook the report object from the viewer, 
        // to make sure that it will be unloaded.
        viewer.Report = null;
    }
   
    //==========   Propriedades  ==================

    public MasterPage Master
    {
        // Hides Page.Master, returning the base master cast to MasterPage.
        get { return (MasterPage)base.Master; }
    }
}
