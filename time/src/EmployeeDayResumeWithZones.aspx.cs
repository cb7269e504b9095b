/*
 * Builds the daily summary with zones report for the employees a user picks in a department tree
 * over a date range, or for the logged employee alone when OnlyIsData is set. On the first request
 * Page_Load audits and logs the visit, seeds the date editors and runs InitData,
 * LoadListDepartments and the tree preselection; postbacks and callbacks only rebind the tree and
 * relabel the controls. The report button audits the request, checks the range and fills
 * employeesReport from the tree. It then calls GenerateData, which fills result and
 * selectedEmployees through Reporting.logicReportGeneral.ConsultData, and GenerateReport, which
 * hands both to an XtraReport shown in the web document viewer. Those tables, like the other data
 * fields used here, are members inherited from BasePage.
 */
using System;
using System.Collections;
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
/// The class is not partial, so every data field it uses without declaring, such as result,
/// selectedEmployees, employeesReport, OnlyIsData and loggedEmployeeEmployees, comes from BasePage.
/// </summary>
public class EmployeeDayResumeWithZones : BasePage
{
    /// <summary>
    /// Control fields matched by ID to the page markup. ddNodes hosts the TreeDeps tree,
    /// ASPxDateEdit1 and ASPxDateEdit2 hold the start and end dates, and ASPxWebDocumentViewer1
    /// shows the generated report.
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
        // The tree is looked up inside the dropdown on every access. The as cast yields null if
        // the control is missing or of another type, and callers dereference the result without
        // checking.
        get { return ddNodes.FindControl("TreeDeps") as ASPxTreeList; }
    }

    protected override void OnInit(EventArgs e)
    {
        // Wiring runs before base.OnInit, so Page_Load is attached before the page raises Load.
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
        // the current path and returns before any later line dereferences the logic.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        // The tree is rebound on every request, postbacks and callbacks included, so its nodes
        // exist again before the click handler reads the selection.
        ASPxTreeList treeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
        treeDeps.DataSource = dtDepartmentsEmployeesTree;
        treeDeps.DataBind();

        // Labels are reset on every request after setLanguageFromSelect picks the language, so a
        // language change on postback is reflected.
        loadLanguageResources();

        // Setup runs only on the first request of a visit, not on postbacks or callbacks. Any
        // other order would overwrite the dates and selection the user has changed.
        if (!(IsCallback || IsPostBack))
        {
            TreeDeps.ExpandAll();

            // registar acesso à página
            string psPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"),
                                        time.track.logic.Shared.Rm_GetString("ReportDailySummary","PT"));
            string psEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"),
                                        time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string psFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"),
                                        time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string psES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"),
                                        time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));

            // One audit entry carries the ViewPage message formatted with the report name in each
            // of PT, EN, FR and ES, plus the user id and the Portal source.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                     psPT, psEN, psFR, psES, loggedIdUser, "Portal");
         

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

           

            Session["dt"]= null;
            // The editors start from the range held in StartDateFilters and EndDateFilters.
            // GenerateData writes the chosen range back to them, so the next visit reopens on the
            // range last reported.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();

            LoadListDepartments();

            // Preselection runs after ExpandAll and InitData on the same tree and dropdown. When
            // OnlyIsData is set, InitData has already hidden both.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    

    #region LoadLanguages

    /// <summary>
    /// Sets the page title, field labels and button text from the localized resources for the
    /// language that setLanguageFromSelect chooses.
    /// </summary>
    void loadLanguageResources()
    {
        

        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.DailySummaryWithZones;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }
    #endregion
    
    /// <summary>
    /// Rebuilds ListDepartments as a comma-separated list of quoted department ids; for example,
    /// ids a and b give 'a', 'b'. It is reset first and stays empty when the first Roles row is the
    /// admin role. For any other role, an empty Departments table falls back to one fixed quoted
    /// id, so the list is never empty. Errors, such as a Roles table with no rows, are logged and
    /// swallowed.
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {
                foreach (DataRow row in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    // The separator is added before each item except the first, so no leading or
                    // trailing comma appears.
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments + ", ";
                    }

                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments +
                                                string.Format("'{0}'", row["idDepartment"]);
                }

                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                }
            }
        }
        catch (Exception er1)
        {
           time.track.utils.Shared.Log.Error("",er1);        
        }
    }

    /// <summary>
    /// Prepares first-visit state. It hides the employee picker when OnlyIsData limits the report
    /// to the logged employee, creates result and selectedEmployees with their column layouts, and
    /// copies loggedEmployeeEmployees into employeesReport. The button handler replaces
    /// employeesReport with the picked employees before generating.
    /// </summary>
    private void InitData()
    { 
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false; TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }


      


        // This layout holds only until GenerateData replaces result with a copy of the first table
        // ConsultData fills. The last four columns are float, and the rest are text except number
        // and weekCalc.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("weekDayName", typeof(string));
        result.Columns.Add("weekCalc", typeof(int));
        result.Columns.Add("movEntry1", typeof(string));
        result.Columns.Add("movExit1", typeof(string));
        result.Columns.Add("movEntry2", typeof(string));
        result.Columns.Add("movExit2", typeof(string));
        result.Columns.Add("movEntry3", typeof(string));
        result.Columns.Add("movExit3", typeof(string));
        result.Columns.Add("movEntry4", typeof(string));
        result.Columns.Add("movExit4", typeof(string));
        result.Columns.Add("movEntry5", typeof(string));
        result.Columns.Add("movExit5", typeof(string));
        result.Columns.Add("expectedHours", typeof(string));
        result.Columns.Add("efectiveHours", typeof(string));
        result.Columns.Add("extraHours", typeof(string));
        result.Columns.Add("late", typeof(string));
        result.Columns.Add("extraInfo", typeof(string));
        result.Columns.Add("absenceInfo", typeof(string));
        result.Columns.Add("hasErrors", typeof(string));

        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));

        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        employeesReport = loggedEmployeeEmployees.Copy();


    }
    
    /// <summary>
    /// Saves the chosen range back to the filters, clears the session's generatedReport entry and
    /// runs ConsultData for the id list and the editor dates. On failure it logs, sets result to
    /// null and rethrows, so the click handler's catch shows the error alert and GenerateReport is
    /// never reached.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

        Page.Session["generatedReport"] = null;

        // The id list holds just loggedIdEmployees when OnlyIsData is set. Otherwise it holds the
        // idEmployees value of each employeesReport row, in row order, so employeesReport must be
        // filled first.
        ArrayList listEmployees = new ArrayList();
        if (OnlyIsData)
        {
            listEmployees.Add(loggedIdEmployees);
        }
        else
        {
            for (int i = 0; i < employeesReport.Rows.Count; i++)
            {
                listEmployees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
            }
        }

        // ConsultData fills all ten tables through ref, but this page reads only dt1 and dt6.
        DataTable dt1, dt2, dt3, dt4, dt5, dt6, dt7, dt8, dt9, dt10;
        dt1 = new DataTable();
        dt2 = new DataTable();
        dt3 = new DataTable();
        dt4 = new DataTable();
        dt5 = new DataTable();
        dt6 = new DataTable();
        dt7 = new DataTable();
        dt8 = new DataTable();
        dt9 = new DataTable();
        dt10 = new DataTable();


        Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, listEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
            TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
            ref dt1, ref dt2, ref dt3, ref dt4, ref dt5, ref dt6, ref dt7, ref dt8,
            ref dt9, ref dt10, false, false, false, true, false , false);

        // result receives the rows that GenerateReport passes to addData as report data, and
        // selectedEmployees receives the employee table passed first.
        result = dt1.Copy();
        selectedEmployees = dt6.Copy();

        // In demo mode the data is still built and the report still shown; the alert only warns
        // that the rows may ignore the filters.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
        {
            ShowAlertBox(
                time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied,
                "Info");
        }
        }
        catch (Exception er1)
        {
           time.track.utils.Shared.Log.Error("",er1);        
           result = null;
           throw;
        }
    }

    /// <summary>
    /// Depends on GenerateData having filled result and selectedEmployees in the same request. A
    /// null or empty result hides the viewer and shows the no-data alert instead.
    /// </summary>
    private void GenerateReport()
    {
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }
        
        time.track.EmplDayResumeMovsWithZonesXtraReport xtraReport =
            new time.track.EmplDayResumeMovsWithZonesXtraReport(TimeTrackLogic.Logic);
     

        // addData receives the employees, the rows, both editor dates, the company name, the
        // localized title and the brand config, before the viewer opens the report.
        xtraReport.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
            TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, 
            time.track.logic.Resources.Localization.Resx.DailySummaryWithZones, TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(xtraReport);

        // The built report is also kept in session under the page name.
        Session["EmployeeDayResumeWithZones"] = xtraReport;
       
    }

    /// <summary>
    /// Audits the request, rejects a start date after the end date, collects the picked employees
    /// and then generates data and report in that order.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        string tempSelectedEmployees = "";
        // Only selected nodes whose key matches an idEmployees row in loggedEmployeeEmployees
        // count. Their numbers are joined for the audit text, so employees numbered 12 and 7 give
        // "12, 7".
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
        // The ConsultReport template takes the report name, the employee numbers and both dates as
        // typed in the editors.
        string psL1 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"),
                                     time.track.logic.Shared.Rm_GetString("ReportDailySummary","PT"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL2 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"),
                                     time.track.logic.Shared.Rm_GetString("ReportDailySummary","EN"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL3 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"),
                                     time.track.logic.Shared.Rm_GetString("ReportDailySummary","FR"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string psL4 = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"),
                                     time.track.logic.Shared.Rm_GetString("ReportDailySummary","ES"),
                                     tempSelectedEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        // The audit is written before the date check, so a rejected range is still recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                         psL1, psL2, psL3, psL4, loggedIdUser, "Portal");
        
        

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        // ListEmployeesSelected restarts empty on each click and ends up holding the keys of the
        // matched nodes.
        ListEmployeesSelected = new List<string>();

        // GenerateData reads only idEmployees from this table. Number, name and department are
        // copied from the matching loggedEmployeeEmployees row.
        DataTable dtEmployeesReport = new DataTable();
        dtEmployeesReport.Columns.Add("idEmployees", typeof(System.String));
        dtEmployeesReport.Columns.Add("number", typeof(System.Int32));
        dtEmployeesReport.Columns.Add("name", typeof(System.String));
        dtEmployeesReport.Columns.Add("department", typeof(System.String));
        try
        {
            // With OnlyIsData set, the tree selection is ignored and GenerateData uses
            // loggedIdEmployees.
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

                // A selection with no matching employees shows a warning and builds nothing.
                if (dtEmployeesReport.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee,
                        "Warning");
                    return;
                }

                // GenerateData reads employeesReport, so it must be assigned first; both tables
                // are dropped once the report is built.
                employeesReport = dtEmployeesReport;

                GenerateData();
                GenerateReport();
                dtEmployeesReport = null;
                employeesReport = null;
            }
        }
        catch (Exception er1)
        {
            // This catch also receives the exception that GenerateData rethrows, so any data
            // failure ends in the generic error alert.
            time.track.utils.Shared.Log.Error("", er1);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error");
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
