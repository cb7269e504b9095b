/*
 * Serves a page that builds a daily summary report of employee hours with package hours, for a
 * chosen date range and set of employees, and shows it in a DevExpress document viewer. Each
 * request checks the session, binds the department and employee tree, sets the label texts, and
 * stops with an alert if the module is not licensed on a non-cloud install or the user lacks the
 * page's function. The first non-postback load also writes audit and access logs and fills the
 * date pickers. On a generate click, GenerateData fills the result and selectedEmployees tables,
 * and only then does GenerateReport read them to build, open and store the report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using time.track;
using time.track.logic;
using time.track.utils;

public class ReportEmployeesDayResumeWithPackageHours : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not assigned anywhere else in this class; Page_Load finds it inside the ddNodes drop-down by
    /// its control ID the first time it is null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxCheckBox ASPxCheckBoxShowMovementsDetails;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Initialization

    protected override void OnInit(EventArgs e)
    {
        // The Load handler must be attached before base.OnInit, or Page_Load would not be hooked
        // up for this request.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += Page_Load;
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is handled as an expired session: the user is redirected with the
        // current local path and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!",
                Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        // Bound on every request, postbacks included, before the licence and permission checks, so
        // the tree has its data when the click handler reads the selected nodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        //Carrega idiomas da tabela de recursos
        loadLanguageResources();

        //Verifica se está dentro da licença
        if (!TimeTrackLogic.IsCloud())
            if (!TimeTrackLogic.fLicence.ModulePackageHours)
            {
                // Reached only on non-cloud installs whose licence lacks the package hours module;
                // cloud installs skip this check entirely.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

        // Without the package hours report function in UserFunctions, the user gets an alert that
        // points back to HomeUrl, and loading stops.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursReport))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning",
                HomeUrl);
            return;
        }

        // Work done only on the first plain GET: callbacks and postbacks keep the user's tree
        // expansion, dates and tables instead of resetting them.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            //registar aceder a página
            string msgPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "PT"));
            string msgEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "EN"));
            string msgFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "FR"));
            string msgES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "ES"));
            // One audit record holds the page-view text in Portuguese, English, French and
            // Spanish, each built from the "ViewPage" pattern and the report name.
            TimeTrackLogic.Logic.Core.addSystemAudit(
                Oids.oidSystemAuditTypeAction, msgPT, msgEN,
                msgFR, msgES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            // GenerateData writes the chosen range back into these same properties, so a later
            // first load starts from the last generated range, as long as those properties keep
            // their values.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.DailySummaryOfPackageHours;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxCheckBoxShowMovementsDetails.Text = time.track.logic.Resources.Localization.Resx.ShowMovementDetails;

        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;
    }

    private void InitData()
    {
        // In this mode the employee picker is hidden, and GenerateData reports only on
        // loggedIdEmployees instead of a tree selection.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // Gives result a defined schema before any report exists; GenerateData builds the same
        // columns again and then replaces the table with the one ConsultData returns.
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

        // Copy() duplicates both rows and structure, so a later change to employeesReport leaves
        // loggedEmployeeEmployees untouched; the click handler replaces this copy with the user's
        // selection.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    #endregion

    #region ObjectsGenericFunctions

    /// <summary>
    /// Stores the chosen dates back into the shared filters, then loads the rows and selected
    /// employees used by GenerateReport. Exceptions are logged and passed on to the caller, so a
    /// failure is not shown as the no-data alert.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // The filters are saved before the query runs, so the range is kept even if the query
            // throws.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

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

            var employeesList = new ArrayList();
            if (OnlyIsData)
            {
                employeesList.Add(loggedIdEmployees);
            }
            else
            {
                // Reads the "idEmployees" column, which both the loggedEmployeeEmployees copy and
                // the table built in the click handler provide.
                for (var i = 0; i < employeesReport.Rows.Count; i++) employeesList.Add(employeesReport.Rows[i]["idEmployees"].ToString());
            }

            var tab = new DataTable();
            var tabSelEmpls = new DataTable();
            var tabHols = new DataTable();
            var tabAbsentclimeShift = new DataTable();
            var tabJust = new DataTable();
            var tabAbsShf = new DataTable();
            var tabCampains = new DataTable();
            var tabCampainEmployees = new DataTable();
            var tabben = new DataTable();
            var tabExtra = new DataTable();
            
            // The end date is moved to the last second of its day: an end of day D at any time
            // becomes D at 23:59:59, so the whole last day is included, while the start date is
            // passed as it is. Only the absence-colour parameter and the movement-details checkbox
            // vary here; every other flag is fixed to false, and of the ref tables only tab and
            // tabSelEmpls are used afterwards.
            Reporting.logicReportGeneral.ConsultData(
                TimeTrackLogic.Logic,
                employeesList,
                ASPxDateEdit1.Date,
                ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),
                TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor,
                false,
                false,
                false,
                ASPxCheckBoxShowMovementsDetails.Checked,
                false,
                ref tab,
                ref tabHols,
                ref tabJust,
                ref tabAbsentclimeShift,
                ref tabAbsShf,
                ref tabSelEmpls,
                ref tabCampains,
                ref tabCampainEmployees,
                ref tabben,
                ref tabExtra,
                false,
                false,
                false,
                false,
                false,
                false
            );

            // These replace the empty tables built above, so the columns GenerateReport sees are
            // whatever ConsultData produced.
            result = tab;
            selectedEmployees = tabSelEmpls;

            // In demo mode the data is still generated; the user only gets an info alert saying it
            // may not match the filters.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                ShowAlertBox(
                    time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied,
                    "Info", "");
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            throw;
        }
    }

    private void GenerateReport()
    {
        // Covers both no query run yet and a query that returned no rows: the viewer is hidden so
        // an earlier report is not left on screen.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        // The checkbox picks the report class and must match the movement-details flag passed to
        // ConsultData, since that flag shaped the rows in result. Both branches pass the same
        // arguments to addData.
        if (ASPxCheckBoxShowMovementsDetails.Checked)
        {
            var Report = new EmplDayResumeMovsWithPackageHoursAndMovsDetailsXtraReport(TimeTrackLogic.Logic);
            Report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;

            ASPxWebDocumentViewer1.OpenReport(Report);
            // Kept in session under the page's name; both branches overwrite the same key, so only
            // the latest report stays stored.
            Session["ReportEmployeesDayResumeWithPackageHours"] = Report;
        }
        else
        {
            var Report = new EmplDayResumeMovsWithPackageHoursXtraReport(TimeTrackLogic.Logic);
            Report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(Report);
            Session["ReportEmployeesDayResumeWithPackageHours"] = Report;
        }
    }

    #endregion

    #region Event_Handlers

    public MasterPage Master => (MasterPage)base.Master;

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        var strEmployees = "";
        // Selected nodes whose key matches no row in loggedEmployeeEmployees are skipped; the
        // numbers of matching rows are joined with ", ", so two matches numbered 12 and 7 give
        // "12, 7".
        foreach (var node in TreeDeps.GetSelectedNodes())
        {
            var currentRows = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");

            if (currentRows.Length <= 0)
                continue;
            if (strEmployees != "") strEmployees += ", ";
            strEmployees += Convert.ToInt32(currentRows[0]["number"]);
        }

        var msgPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "PT"), strEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var msgEN =string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "EN"), strEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var msgFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "FR"), strEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var msgES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportPackageHour", "ES"), strEmployees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit is written before the date check below, so requests with an invalid range are
        // audited as well.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
            msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

        // Compares the full Date values; an equal start and end passes and yields a single-day
        // report.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // Reset on every click, so the list holds only the employees from this request's
        // selection.
        ListEmployeesSelected = new List<string>();
        var empSelTable = new DataTable();
        empSelTable.Columns.Add("idEmployees", typeof(string));
        empSelTable.Columns.Add("number", typeof(int));
        empSelTable.Columns.Add("name", typeof(string));
        empSelTable.Columns.Add("department", typeof(string));
        try
        {
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                // Same filtering as the audit loop above, but this time the id, number, name and
                // department of each match are collected into the table GenerateData will read.
                foreach (var node in TreeDeps.GetSelectedNodes())
                {
                    var currentRows = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                    if (currentRows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        empSelTable.Rows.Add(node.Key, Convert.ToInt32(currentRows[0]["number"]),
                            currentRows[0]["name"].ToString(), currentRows[0]["department"].ToString());
                    }
                }

                // Selected nodes that match no employee count as an empty selection and produce
                // the same warning.
                if (empSelTable.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx
                        .YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                employeesReport = empSelTable;
                GenerateData();
                GenerateReport();
                empSelTable = null;
                // Cleared only after a successful run; if GenerateData throws, employeesReport
                // still holds this selection.
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Catches failures from both methods; an exception from GenerateData is logged there
            // and again here, and the viewer is hidden before the generic error alert.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Detaches the report from the viewer raising Unload; the cast requires the sender to be a
    /// ReportViewer.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }

    #endregion
}
