/*
 * Builds a package-hours details report for a chosen date range and set of employees, shown in a
 * DevExpress web document viewer. Page_Load checks the session, binds the employee tree inside the
 * ddNodes dropdown, localizes the labels, and stops with an alert if the licence module or the
 * user's report function is missing. On the first GET only, it audits the view, restores the
 * shared date filters and resets the data tables. The button click audits the request, validates
 * the dates and collects the selected employees into employeesReport. GenerateData then fills
 * result and selectedEmployees through dm.ConsultData, and GenerateReport binds them to the
 * report, opens it and keeps it in session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using dm = Reporting.logicReportPackageHoursDetailsPeriod;
using Convert = System.Convert;


/// <summary>
/// result, selectedEmployees, employeesReport, OnlyIsData, loggedEmployeeEmployees and the date
/// filters are not declared here, so they are inherited from BasePage; the methods below read and
/// replace them in sequence.
/// </summary>
public class ReportPackageHoursDetailsPeriod : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private rather than designer-bound, so Page_Load resolves it by ID inside the ddNodes
    /// template on each request.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// Hooks Page_Load before base initialization runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///     Initializes the components.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    /// <summary>
    ///     LOAD DO FORM
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load(object sender, EventArgs e)
    {
        // No TimeTrackLogic means the session has expired: the user is sent to login with the
        // current path and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree sits inside ddNodes, so it is found by ID; if it is not found, the as-cast
        // yields null and the DataSource assignment below throws.
        if (TreeDeps == null) TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        // Bound on every request, including postbacks and callbacks, and before the licence and
        // permission checks.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();


        loadLanguageResources();

        // Only non-cloud installs need the package-hours licence module; a failure here or in the
        // function check below shows an alert pointing to HomeUrl and ends the load.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModulePackageHours)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursReport))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }


        // First GET only: expand the tree, write the view audit, log the access, clear
        // Session["dt"], put the shared start and end filters into the editors, reset the tables
        // and re-mark previously selected employees.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // Each language's audit text inserts that language's page title into its ViewPage
            // format, so all four versions are stored together.
            var viewing_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"),
                Shared.Rm_GetString("AccumulatedByPeriod", "PT"));
            var viewing = string.Format(Shared.Rm_GetString("ViewPage", "EN"),
                Shared.Rm_GetString("AccumulatedByPeriod", "EN"));
            var viewing_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"),
                Shared.Rm_GetString("AccumulatedByPeriod", "FR"));
            var viewing_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"),
                Shared.Rm_GetString("AccumulatedByPeriod", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewing_PT, viewing,
                viewing_FR, viewing_ES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// Sets the UI language before the Resx lookups so the labels come out in the selected
    /// language; runs on every request that passes the session check.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        //Titulo da página
        Label28.Text = Resx.AccumulatedByPeriod;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    /// <summary>
    /// In OnlyIsData mode the employee picker and its label are hidden and the tree disabled,
    /// because the report then covers only the logged-in employee.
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

        // Empty schemas; GenerateData later replaces result and selectedEmployees with the tables
        // ConsultData returns.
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

        // Copy gives a separate table, so when the click handler later replaces or nulls
        // employeesReport, loggedEmployeeEmployees is left unchanged.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Loads report rows for the chosen period. If ConsultData throws, the error is logged and
    /// passed on, so the click shows an error alert instead of the no-data message.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Writes the editors back to the shared filters that Page_Load reads on a later first
            // load.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Drops any report previously kept in session under this key.
            Page.Session["generatedReport"] = null;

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


            // Ids for ConsultData: just loggedIdEmployees in OnlyIsData mode, otherwise the
            // idEmployees column of employeesReport, which the click handler has just filled from
            // the tree selection.
            var idsEmployeesReport = new ArrayList();

            if (OnlyIsData)
                idsEmployeesReport.Add(loggedIdEmployees);
            else
                for (var i = 0; i < employeesReport.Rows.Count; i++)
                    idsEmployeesReport.Add(employeesReport.Rows[i]["idEmployees"].ToString());

            var resultRpt = new DataTable();
            var selectedEmployeesRpt = new DataTable();
            // The end is moved to the last second of the chosen day: an end day D becomes D at
            // 23:59:59, so that whole day falls inside the range. Both tables come back through
            // ref.
            dm.ConsultData(TimeTrackLogic.Logic, idsEmployeesReport, ASPxDateEdit1.Date,
                ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), ref resultRpt, ref selectedEmployeesRpt);
            result = resultRpt;
            selectedEmployees = selectedEmployeesRpt;
            // In demo mode, an info alert warns that the rows may not match the filters; the data
            // is still used.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            throw;
        }
    }

    private void GenerateReport()
    {
        // If there are no rows, or result is null, the viewer is hidden and a no-data alert is
        // shown instead of opening an empty report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
            return;
        }

        // The report receives the editors' dates as picked, not the end-of-day value used for the
        // query, along with the company name and brand config.
        var report = new time.track.XtraReportPackageHoursDetailsPeriod(TimeTrackLogic.Logic);
        report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
            TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);
        // The opened report is also kept in session under the page's own name.
        Session["ReportPackageHoursDetailsPeriod"] = report;
    }


    /// <summary>
    /// Order matters here: audit first, then check the dates, then build the data. number joins the
    /// numbers of the selected employees, so selections numbered 7 and 12 give "7, 12"; a node key
    /// with no matching row is skipped.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        var number = "";
        foreach (var node in TreeDeps.GetSelectedNodes())
        {
            // The node key is placed between quotes inside a DataTable filter expression to match
            // the idEmployees column.
            var sel = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (sel.Length == 0) continue;
            if (number != "")
                number += ", ";
            number += Convert.ToInt32(sel[0]["number"]);
        }

        var viewing_PT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"),
            Shared.Rm_GetString("AccumulatedByPeriod", "PT"), number, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var viewing = string.Format(Shared.Rm_GetString("ConsultReport", "EN"),
            Shared.Rm_GetString("AccumulatedByPeriod", "EN"), number, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var viewing_FR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"),
            Shared.Rm_GetString("AccumulatedByPeriod", "FR"), number, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var viewing_ES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"),
            Shared.Rm_GetString("AccumulatedByPeriod", "ES"), number, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit is written before the date check, so requests with rejected ranges are
        // recorded too.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewing_PT, viewing,
            viewing_FR, viewing_ES, loggedIdUser, "Portal");

        // Only a start later than the end is rejected; equal dates pass and cover one day.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
            return;
        }

        // ListEmployeesSelected is rebuilt from this click's selection only.
        ListEmployeesSelected = new List<string>();

        var employeesReportTemp = new DataTable();
        employeesReportTemp.Columns.Add("idEmployees", typeof(string));
        employeesReportTemp.Columns.Add("number", typeof(int));
        employeesReportTemp.Columns.Add("name", typeof(string));
        employeesReportTemp.Columns.Add("department", typeof(string));

        try
        {
            // OnlyIsData skips the tree entirely; GenerateData then queries only the logged-in
            // employee.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (var node in TreeDeps.GetSelectedNodes())
                {
                    var sel = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (sel.Length == 0) continue;
                    ListEmployeesSelected.Add(node.Key);
                    employeesReportTemp.Rows.Add(node.Key, Convert.ToInt32(sel[0]["number"]), sel[0]["name"].ToString(),
                        sel[0]["department"].ToString());
                }

                // If no selected node matches an employee, nothing is generated and the user is
                // asked to pick at least one.
                if (employeesReportTemp.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                employeesReport = employeesReportTemp;

                GenerateData();
                GenerateReport();

                // employeesReport is cleared after use, so every later click must rebuild it from
                // the tree before GenerateData reads it.
                employeesReportTemp = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Any exception from GenerateData or GenerateReport ends here: the viewer is hidden
            // and a generic error alert replaces the report.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error");
        }
    }

    /// <summary>
    /// Detaches the report from the viewer that raised the event; the sender must be a
    /// ReportViewer, otherwise the cast throws.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer) sender).Report = null;
    }

    #region Properties

    /// <summary>
    ///     Gets the master.
    /// </summary>
    /// <value>
    ///     The master.
    /// </value>
    public new MasterPage Master => (MasterPage) base.Master;


    #endregion
}
