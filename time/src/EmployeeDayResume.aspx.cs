/*
 * Serves a daily-summary report page: the user picks employees from a department tree inside a
 * dropdown and a date range, and the page shows the report in a document viewer. Each request
 * first checks the session, rebinds the tree and reads three query-string flags (extraHours,
 * nightWork, weekreport). These flags choose the title, the function permission required and which
 * of four report classes is built. Only the first non-postback load audits the visit and
 * initialises the shared tables and dates. The button click then resolves the selected employees,
 * runs GenerateData and then GenerateReport, which share state through the fields result,
 * selectedEmployees and employeesReport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class EmployeeDayResume : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not declared protected, so it is resolved in Page_Load with FindControl on ddNodes, because
    /// the tree sits inside the dropdown's template.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    #region "Web Form Designer generated code"
     

    /// <summary>
    /// InitializeComponent runs before base.OnInit so that the Load handler is attached before the
    /// page raises Load.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    
        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
    {
            this.Load += Page_Load;

    }
        /// <summary>
        /// Controls of the page markup; their texts are set in loadLanguageResources and their
        /// values are read when the report is generated.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel GridPanel;
        protected Image ImageTitle;
        protected Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowMovementsDetailsInObservations;
        protected DevExpress.Web.ASPxLabel ASPxLabel3;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowMovementsLocation;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowJustification;
        protected DevExpress.Web.ASPxButton ASPxButtonReport;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #endregion
    /// <summary>
    ///  Load data to populate page / assign default values
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session: the user is sent to login with
        // the current path to return to, and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree is bound on every request, postbacks included, so it holds its nodes before the
        // click handler reads GetSelectedNodes.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;


        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        try
        {
            // Defaults to true when the parameter is absent. Convert.ToBoolean accepts only
            // "true"/"false" in any case, so a value like "yes" throws FormatException, which is
            // logged and falls back to true.
            showExtraHours = true;
            if (Request.QueryString["extraHours"] != null)
            {
                showExtraHours = Convert.ToBoolean(Request.QueryString["extraHours"]);
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error getting extraHours to add data to form: ", ex);
            showExtraHours = true;
        }

        try
        {
            // Same parsing as extraHours but defaulting to false, so night mode is on only for an
            // explicit "true".
            nightWork = false;
            if (Request.QueryString["nightWork"] != null)
            {
                nightWork = Convert.ToBoolean(Request.QueryString["nightWork"]);
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error getting nightWork to add data to form: ", ex);
            nightWork = false;
        }

        try
        {
            // Same parsing, default false; week mode is on only for an explicit "true".
            weekreport = false;
            if (Request.QueryString["weekreport"] != null)
            {
                weekreport = Convert.ToBoolean(Request.QueryString["weekreport"]);
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error getting weekreport to add data to form: ", ex);
            weekreport = false;
        }

        // Runs before the permission checks, so the title and captions are already localised even
        // when the request is rejected below.
        loadLanguageResources();

        /*Validações permisões*/
        if (nightWork)
        {
            // The flags are checked in the order nightWork, weekreport, extraHours, the same order
            // GenerateReport uses to pick a report. For example, nightWork=true&weekreport=true
            // needs only the night-work function and produces the night report.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportEmployeesNightWork))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
        }
        else if (weekreport)
        {
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResumeWeek))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
        }
        else if (showExtraHours && !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume))
        {
            // Reached only when neither nightWork nor weekreport is set; with extraHours=false and
            // both other flags false, no function is checked here.
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Work done only on the first GET: callbacks and postbacks skip the audit, the default
        // dates and table initialisation, so user choices survive a postback.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // The "ViewPage" format is filled with the report name in each of the four languages,
            // and the four texts go into a single audit entry.
            string PT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"));
            string EN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string FR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string ES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;
            // The editors start from the filter dates kept by the base page; GenerateData writes
            // them back, so a later first load shows the last range used.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            // InitData must come before CheckSelectedEmployeesTree and the click handler, because
            // it sets up employeesReport and hides the tree in OnlyIsData mode.
            InitData();
            LoadListDepartments();
            this.CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// Sets the title in a different order from the permission checks: showExtraHours defaults to
    /// true, so the weekreport branch is reached only with extraHours=false, and it shows the same
    /// title anyway.
    /// </summary>
    private void loadLanguageResources()
    {

        setLanguageFromSelect();

        if (nightWork)
        {
            Label28.Text = Resx.DayResumeWithNightHours;
        }
        else if (showExtraHours)
        {
            Label28.Text = Resx.ReportDailySummary;
        }
        else if (weekreport)
        {
            Label28.Text = Resx.ReportDailySummary;
        }
        else
        {
            Label28.Text = Resx.ReportSimpleDayResume;
        }

        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
        ASPxCheckBoxShowMovementsLocation.Text = Resx.ShowOriginOfMovementsManualMAutomaticATerminalT;
        ASPxCheckBoxShowJustification.Text = Resx.JustifyAbsences;
    }

    /// <summary>
    /// Get list of departments the user logged has permission
    /// </summary>
    public void LoadListDepartments()
    {
        // Builds a comma-separated list of quoted department ids for non-admin roles, judged by
        // the first row of Roles. For example, departments A and B give "'A', 'B'". Admins keep an
        // empty string.
        try
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {
                foreach (System.Data.DataRow row in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";

                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", row["idDepartment"]);
                }
                // With no department rows, one fixed quoted id is used, so a non-admin list is
                // never left empty.
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
            }
        }
        catch (Exception ex)
        {
            // Any failure, such as Roles having no rows so that Rows[0] throws, is logged and
            // swallowed, which leaves ListDepartments at whatever was built so far.
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Inits data tables, from employees and the columns
    /// </summary>
    private void InitData()
    {
        // In OnlyIsData mode the user cannot pick employees: the tree, dropdown and label are
        // hidden, and GenerateData reports only the logged employee.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // Initial schema for the report rows: five entry/exit pairs, formatted hour strings and
        // float hour totals. GenerateData replaces the table with a copy of what ConsultData
        // returns, so this schema holds only until the first generation.
        result = new System.Data.DataTable();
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

        selectedEmployees = new System.Data.DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // Starts the report list from a copy of the logged employee's visible employees; the click
        // handler replaces it with the selected subset before generating.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Generates the data needed to build the report
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Saves the chosen range back into the filter properties that Page_Load uses on the
            // next first load.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            Page.Session["generatedReport"] = null;
            ArrayList list = new ArrayList();
            // Builds the id list passed to ConsultData: the logged employee only in OnlyIsData
            // mode, otherwise the "idEmployees" column of every employeesReport row, which the
            // click handler fills from the tree selection.
            if (OnlyIsData)
            {
                list.Add(loggedIdEmployees);
            }
            else
            {
                for (int row = 0; row < employeesReport.Rows.Count; row++)
                {
                    list.Add(employeesReport.Rows[row]["idEmployees"].ToString());
                }
            }

            // Empty tables filled through ref parameters by ConsultData; only resultAux and
            // selectedEmployeesAux are kept, as copies, and the others are dropped.
            System.Data.DataTable resultAux = new System.Data.DataTable();
            System.Data.DataTable selectedEmployeesAux = new System.Data.DataTable();
            System.Data.DataTable ept = new System.Data.DataTable();
            System.Data.DataTable mr = new System.Data.DataTable();
            System.Data.DataTable mtc = new System.Data.DataTable();
            System.Data.DataTable mp = new System.Data.DataTable();
            System.Data.DataTable mj = new System.Data.DataTable();
            System.Data.DataTable maa = new System.Data.DataTable();
            System.Data.DataTable mpart = new System.Data.DataTable();
            System.Data.DataTable om = new System.Data.DataTable();


            // The checkbox states for justifications, movement details in observations and
            // movement location are passed through; the other flags are fixed in this call.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic,
                list, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor,
                       ASPxCheckBoxShowJustification.Checked, false, false, false, ASPxCheckBoxShowMovementsDetailsInObservations.Checked,
                       ref resultAux, ref ept, ref om, ref mtc, ref mpart, ref selectedEmployeesAux, ref mp, ref mr, ref maa, ref mj,
                       false, false, ASPxCheckBoxShowMovementsLocation.Checked, false, false, false);

            result = resultAux.Copy();
            selectedEmployees = selectedEmployeesAux.Copy();
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
        }
        catch (Exception ex)
        {
            // Logs and rethrows, so the click handler's catch receives the error and
            // GenerateReport is not reached.
            Shared.Log.Error("", ex);
            throw;
        }
    }

    /// <summary>
    /// Generates the proper report with the data that matches query string paramethers
    /// </summary>
    private void GenerateReport()
    {
        // With no rows the viewer is hidden, so an earlier report is not left on screen, and an
        // information alert is shown instead.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        else
        {
            // Picks one of four report classes in the same precedence as the permission checks.
            // Each report gets the employees and rows, the date range and the brand configuration,
            // is opened in the viewer and is kept in Session["EmployeeDayResume"].
            if (nightWork)
            {
                time.track.XtraReportExtraHoursNight x1 = new time.track.XtraReportExtraHoursNight(TimeTrackLogic.Logic);
                x1.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(x1);
                Session["EmployeeDayResume"] = x1;
            }
            else if (weekreport)
            {
                // The week report takes its title in the constructor and, unlike the night and
                // simple reports, is given no company name.
                time.track.EmplDayResumeMovs_WeekXtraReport x1 = new time.track.EmplDayResumeMovs_WeekXtraReport(TimeTrackLogic.Logic, Resx.DaillySummary);
                x1.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, "", TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(x1);
                Session["EmployeeDayResume"] = x1;
            }
            else if (showExtraHours)
            {
                time.track.EmplDayResumeMovsXtraReport x1 = new time.track.EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);
                x1.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, "", TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(x1);
                Session["EmployeeDayResume"] = x1;
            }
            else
            {
                time.track.EmplDayResumeMovsWithoutExtraHoursXtraReport x1 = new time.track.EmplDayResumeMovsWithoutExtraHoursXtraReport(TimeTrackLogic.Logic);
                // The simple report is used for extraHours=false with the other flags off, and
                // receives both the company name and an explicit title.
                x1.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, Resx.DailySummaryByEmployee, TimeTrackLogic.BrandConfig);
                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(x1);
                Session["EmployeeDayResume"] = x1;
            }
        }
    }

    /// <summary>
    /// Process the data and opens the report according to the current querystring
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Builds the employee numbers for the audit text. For example, selected nodes with numbers
        // 12 and 7 give "12, 7". Nodes whose key is not in loggedEmployeeEmployees, such as
        // department nodes, are skipped.
        string employeesN = "";
        foreach (var selectedNode in TreeDeps.GetSelectedNodes())
        {
            DataRow[] dr = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", selectedNode.Key));
            if (dr.Length > 0)
            {
                if (employeesN != "")
                    employeesN += ", ";

                employeesN += Convert.ToInt32(dr[0]["number"]).ToString();
            }
        }
        string PT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"),
            employeesN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string EN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"),
            employeesN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string FR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"),
            employeesN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"),
            employeesN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit is written before the date check, so a rejected request is still recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");
        // A start date after the end date stops the click with an error alert; equal dates are
        // allowed and cover one day.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return ;
        }
        ListEmployeesSelected = new List<string>();
        System.Data.DataTable dtEmployees = new System.Data.DataTable();
        dtEmployees.Columns.Add("idEmployees", typeof(string));
        dtEmployees.Columns.Add("number", typeof(int));
        dtEmployees.Columns.Add("name", typeof(string));
        dtEmployees.Columns.Add("department", typeof(string));
        try
        {
            // In OnlyIsData mode the tree selection is ignored and the report covers the logged
            // employee only.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                // Same lookup as the audit loop: only nodes that match a visible employee are
                // added, carrying their number, name and department.
                foreach (var selectedNode in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] dr = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", selectedNode.Key));
                    if (dr.Length > 0)
                    {
                        ListEmployeesSelected.Add(selectedNode.Key);
                        dtEmployees.Rows.Add( selectedNode.Key ,Convert.ToInt32(dr[0]["number"]), dr[0]["name"].ToString(),   dr[0]["department"].ToString()
                            );
                    }
                }
                // Stops with a warning when no selected node matched an employee, so ConsultData
                // is never called with an empty list.
                if (dtEmployees.Rows.Count <= 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
                employeesReport = dtEmployees;
                GenerateData();
                GenerateReport();
                // After the report is built, employeesReport is cleared; every later generation
                // repopulates it from the selection first.
                dtEmployees = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Errors, including those rethrown by GenerateData, are only logged here; the user
            // sees no alert and the viewer keeps its previous state.
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Handler for a report viewer's Unload event; it detaches the report from the viewer that
    /// raised it.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = sender as DevExpress.XtraReports.Web.ReportViewer;
        viewer.Report = null;
    }

    /// <summary>
    /// Hides Page.Master with a version that casts the master to MasterPage, so callers get that
    /// type without casting.
    /// </summary>
    new public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
