/*
 * Builds a daily summary report per employee over a date range and shows it in a DevExpress web
 * document viewer. Page_Load binds the department and employee tree again on every request and
 * checks the report permission. On the first plain request it also writes an audit entry, fills
 * the date pickers and prepares the working tables through InitData and LoadListDepartments.
 * ButtonGenerateReport_Click gathers the selected tree nodes into employeesReport. GenerateData
 * then fills result and selectedEmployees through the reporting logic, and GenerateReport passes
 * both to the report. When OnlyIsData is set, the tree is hidden and only the logged employee is
 * reported.
 */
using DevExpress.Utils.Extensions;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Xml.Serialization;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

using dllTimeTrack = time.track.logic.Logic;
using Shared = time.track.utils.Shared;

/// <summary>
/// Code-behind page derived from BasePage, which supplies TimeTrackLogic, UserFunctions, the date
/// filters, the employee tables and the alert and log helpers used below.
/// </summary>
public class ReportEmployeeDayResumeWithoutSchedule : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and not wired by the designer, because the tree sits inside the ddNodes drop-down;
    /// Page_Load looks it up with FindControl.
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

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is attached before the Load event
    /// is raised.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);

    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {
        // With no logic object there is nothing to report on, so the user is sent to the login
        // page with the current path and no control is touched.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            // The tree is found inside the drop-down's content at most once per request, because
            // the field stays set after the first lookup.
            TreeDeps = (ddNodes.FindControl("TreeDeps") as ASPxTreeList);
        }

        // Binding runs on postbacks as well, so the tree has its nodes again when the click
        // handler reads GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // Labels are set before the permission check, so a user who is refused still sees
        // localized text behind the alert.
        loadLanguageResources();

        // Without the day-summary function, the alert sends the user to HomeUrl and the rest of
        // the setup is skipped.
        if (!(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume)))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // One-time setup runs only on the first GET. Postbacks and callbacks keep the dates and
        // tree checks the user has chosen.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // The same audit text is built in four languages: the ViewPage format gets the
            // localized ReportDailySummary name as its argument.
            string logStringPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"));
            string logStringEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string logStringFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string logStringES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(descriptionPT: logStringPT, 
                descriptionEN: logStringEN, 
                descriptionFR: logStringFR, 
                descriptionES: logStringES, 
                oid: Oids.oidSystemAuditTypeAction, 
                user: loggedIdUser, 
                app: "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            this.Session["dt"] = null;

            // The pickers start from the stored filter values. GenerateData writes the chosen
            // range back into them, so the range carries over to the next visit.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();

            LoadListDepartments();

            // Runs last, after the tree has been bound and expanded.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // Runs first, so the Resx lookups below read the language it selects.
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.DayResumeWithoutSchedule;

        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }

    /// <summary>
    /// Writes a comma-separated list of quoted department ids into AllAuxTab.ListDepartments; for
    /// example, two departments A and B give "'A', 'B'". When the first role row is the admin role,
    /// the list stays empty.
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {
                foreach (System.Data.DataRow objValue in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += @"'" + objValue["idDepartment"] + "'";
                }
                // A non-admin user with no department rows gets this fixed quoted id, so the list
                // is never empty in that case.
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "'" + "88ef540a-3a00-4187-9cd8-89bd5877e692" + "'";
                }
            }
        }
        catch (Exception ex)
        {

            // The error is logged and not rethrown, so page load continues with whatever part of
            // the list was built.
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// In OnlyIsData mode the employee picker and its label are hidden. The method then creates
    /// empty result and selectedEmployees tables and a fresh copy of the visible employees.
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

        // Each result row is one employee-day. It holds up to five entry and exit pairs as text,
        // and each total appears twice: once as display text and once as a numeric Single column.
        result = new System.Data.DataTable();
        result.Columns.Add("idEmployee", System.Type.GetType("System.String"));
        result.Columns.Add("number", System.Type.GetType("System.Int32"));
        result.Columns.Add("name", System.Type.GetType("System.String"));
        result.Columns.Add("depName", System.Type.GetType("System.String"));
        result.Columns.Add("date", System.Type.GetType("System.String"));
        result.Columns.Add("weekDayName", System.Type.GetType("System.String"));
        result.Columns.Add("weekCalc", System.Type.GetType("System.Int32"));
        result.Columns.Add("movEntry1", System.Type.GetType("System.String"));
        result.Columns.Add("movExit1", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry2", System.Type.GetType("System.String"));
        result.Columns.Add("movExit2", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry3", System.Type.GetType("System.String"));
        result.Columns.Add("movExit3", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry4", System.Type.GetType("System.String"));
        result.Columns.Add("movExit4", System.Type.GetType("System.String"));
        result.Columns.Add("movEntry5", System.Type.GetType("System.String"));
        result.Columns.Add("movExit5", System.Type.GetType("System.String"));
        result.Columns.Add("expectedHours", System.Type.GetType("System.String"));
        result.Columns.Add("efectiveHours", System.Type.GetType("System.String"));
        result.Columns.Add("extraHours", System.Type.GetType("System.String"));
        result.Columns.Add("late", System.Type.GetType("System.String"));
        result.Columns.Add("extraInfo", System.Type.GetType("System.String"));
        result.Columns.Add("absenceInfo", System.Type.GetType("System.String"));
        result.Columns.Add("hasErrors", System.Type.GetType("System.String"));
        result.Columns.Add("HoursExpectedWork", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursEfectiveWork", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursLateTime", System.Type.GetType("System.Single"));
        result.Columns.Add("HoursExtra", System.Type.GetType("System.Single"));

        selectedEmployees = new System.Data.DataTable();
        selectedEmployees.Columns.Add("idEmployee", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("number", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("name", System.Type.GetType("System.String"));
        selectedEmployees.Columns.Add("depName", System.Type.GetType("System.String"));

        // employeesReport starts as a copy of every employee visible to the logged user. The click
        // handler replaces it with just the selected ones.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    private void GenerateData()
    {
        try
        {
            // The chosen range is saved back into the filter properties before querying, and
            // Page_Load reads those properties on the next visit.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            this.Page.Session["generatedReport"] = null;


            
            ArrayList idEmployees = new ArrayList();

            // OnlyIsData reports only the logged employee. Otherwise each row of employeesReport
            // adds its idEmployees value.
            if (OnlyIsData)
            {
                idEmployees.Add(loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    idEmployees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
                }
            }

            DataTable auxResult = new DataTable();
            DataTable auxSelectedEmployees = new DataTable();

            // The end is stretched to the last second of its day, so end day D becomes D 23:59:59
            // and movements on the last day are included. Results come back through the two ref
            // tables.
            Reporting.logicReportEmployeeDayResumeWithoutSchedule.ConsultData(
                TimeTrackLogic.Logic,
                idEmployees,
                ASPxDateEdit1.Date.Date,
                ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1)
                ,ref auxResult
                ,ref auxSelectedEmployees
            );

            // The returned tables are copied into the page's result and selectedEmployees, which
            // GenerateReport reads next.
            result = auxResult.Copy();
            selectedEmployees = auxSelectedEmployees.Copy();

            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            // The exception is logged and rethrown, so the click handler's catch stops the request
            // before GenerateReport runs.
            throw;
        }
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an info alert instead of opening an
        // empty report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportEmployeeDayResumeWithoutSchedule report = new time.track.XtraReportEmployeeDayResumeWithoutSchedule(TimeTrackLogic.Logic);
        // The report receives the raw picker dates, not the end-of-day value that was used for the
        // query.
        report.addData(
            selectedEmployees,
            result,
            ASPxDateEdit1.Date,
            ASPxDateEdit2.Date,
            TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName,
            time.track.logic.Resources.Localization.Resx.DailySummaryByEmployee,TimeTrackLogic.BrandConfig
            );
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);
        // The built report instance is also kept in session under this page's key.
        Session["ReportEmployeeDayResumeWithoutSchedule"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // A caller without the function gets no alert; the click is simply ignored.
        if (!(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume)))
        {
            return;
        }

        // Joins the employee numbers of the selected nodes for the audit text; for example,
        // numbers 12 and 40 give "12, 40". A selected node whose key matches no employee row is
        // skipped.
        string check_names = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {

            DataRow[] result = loggedEmployeeEmployees.Select("idEmployees = '" + node.Key + "'");
            if (result.Length > 0)
            {
                if (check_names != "")
                {
                    check_names += ", ";
                }
                check_names += Convert.ToInt32(result[0]["number"]);
            }
        }

        // The ConsultReport format gets the report name, the joined numbers and the two dates as
        // the user typed them.
        string logStringPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"), check_names, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string logStringEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"), check_names, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string logStringFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"), check_names, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string logStringES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"), check_names, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(descriptionPT: logStringPT, 
            descriptionEN: logStringEN, 
            descriptionFR: logStringFR, 
            descriptionES: logStringES, 
            oid: Oids.oidSystemAuditTypeAction, 
            user: loggedIdUser,app: "Portal");

        // The audit entry is written before this check, so a rejected range is still recorded.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        ListEmployeesSelected = new List<string>();

        // This local table hides the field of the same name until it is assigned to
        // this.employeesReport below.
        DataTable employeesReport = new DataTable();
        employeesReport.Columns.Add("idEmployees", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("number", System.Type.GetType("System.Int32"));
        employeesReport.Columns.Add("name", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("department", System.Type.GetType("System.String"));

        try
        {
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {

                    DataRow[] result = loggedEmployeeEmployees.Select("idEmployees = '" + node.Key.ToString() + "'");
                    if (result.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employeesReport.Rows.Add(
                            node.Key,
                            Convert.ToInt32(result[0]["number"]),
                            result[0]["name"].ToString(),
                            result[0]["department"].ToString()
                            );
                    }
                }

                // When no selected node matched an employee, a warning is shown and no data is
                // queried.
                if (employeesReport.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                this.employeesReport = employeesReport;

                GenerateData();
                GenerateReport();

                // Both references are cleared after the report is built. The next selection click
                // fills the field again before GenerateData reads it.
                employeesReport = null;
                this.employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Any failure, including the one rethrown by GenerateData, is logged, and the page
            // returns without a report.
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Detaches the report from the viewer that raised the event when that viewer unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // Get the ReportViewer object, release its resources.
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;

    }

    /// <summary>
    /// Returns the page's master cast to MasterPage.
    /// </summary>
    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
}
