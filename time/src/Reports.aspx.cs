/*
 * Builds an effective-work report that lists daily entry and exit movements and expected,
 * effective, extra and late hours per employee over a date range. Page_Load runs on every request
 * to rebind the employee tree, set labels and check permission. The first GET also audits the
 * visit and restores the last dates from StartDateFilters and EndDateFilters. InitData then
 * creates the empty result and selectedEmployees tables and copies the user's employees into
 * employeesReport, and LoadListDepartments fills the department filter string.
 * ButtonGenerateReport_Click audits, validates the dates and replaces employeesReport with the
 * tree selection. It then calls GenerateData, which fills result and selectedEmployees through
 * Reporting.logicReportGeneral.ConsultData. Last it calls GenerateReport, which picks one of two
 * report classes by the extra-hours checkbox and keeps the report in Session["EfectiveWork"].
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using log4net;
using Newtonsoft.Json.Linq;
using DataLayer;
using time.track.logic;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using time.track.utils;
using log4net.Config;
using DevExpress.Export;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Web;
using Time_Track;
using System.Net.Mail;
using DevExpress.XtraPrintingLinks;
using time.track.framework;
using DevExpress.Utils;
using System.Security.Principal;
using System.Management;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Data;
using System.Security.Permissions;
using DevExpress.XtraReports.Parameters;
using OfficeOpenXml;
using ClosedXML.Excel;
using ExcelDataReader;
using System.Web.Services;

public class EfectiveWork : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and not wired by the designer, so Page_Load finds it inside the ddNodes dropdown
    /// template when it is null.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxParamExtraHours;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// InitializeComponent runs before base.OnInit so Page_Load is attached before Load fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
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


    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic means the session expired, so the page redirects to login before
        // touching any control.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Rebinding on every request keeps the tree's nodes available to GetSelectedNodes in the
        // click handler.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Access is keyed to the day-resume report function, and both audit texts name the daily
        // summary report.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume))
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string msg_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"));
            string msg_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string msg_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string msg_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg_pt, msg_en, msg_fr, msg_es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // Clears the session entry under "dt" only on the first GET.
            Session["dt"] = null;
            // These filter values are written by GenerateData, so the range used last is shown
            // again on a fresh load.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            LoadListDepartments();

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

    }


    private void loadLanguageResources()
    {
        // The language is applied first so the Resx lookups below follow it, and this runs on
        // every request so labels survive postbacks.
        this.setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.ActualWork;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        ASPxCheckBoxParamExtraHours.Text = time.track.logic.Resources.Localization.Resx.PresentExtraCaraterizedHours;

    }

    /// <summary>
    /// Carrega lista dos departamentos
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            // Reset first so repeated calls rebuild the list instead of appending to the previous
            // one.
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";

            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {

                foreach (DataRow dep in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += $"'{dep["idDepartment"]}'";
                }

                // A non-admin with no departments gets a fixed single id, so the list is never
                // empty on that path.
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "'88ef540a-3a00-4187-9cd8-89bd5877e692'";
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Inicializa DataTables
    /// </summary>
    private void InitData()
    {
        // When OnlyIsData is set, the employee picker is hidden and GenerateData uses only the
        // logged employee.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // Empty schema for the report rows: identity and department, date and weekday, up to five
        // entry and exit pairs, text hour columns for display and float hour columns. GenerateData
        // replaces this table with a copy of the processed data.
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

        // Empty schema for the report's employee list; GenerateData replaces it with a copy of the
        // processed employee ids.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // Copy() duplicates schema and rows, so the click handler can replace employeesReport
        // without touching loggedEmployeeEmployees.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Gera Dados para Relatorio
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Saving the picked dates here is what lets Page_Load restore them on the next fresh
            // load.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;
            ArrayList emp = new ArrayList();

            // The employee id list holds just the logged employee when OnlyIsData is set,
            // otherwise every row of employeesReport in row order.
            if (OnlyIsData)
            {
                emp.Add(loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    emp.Add(employeesReport.Rows[i]["idEmployees"].ToString());
                }
            }

            // ConsultData fills these tables by reference, but only dtProcessamento and
            // dtEmpsProcIds are read afterwards.
            DataTable dtProcessamento = new DataTable();
            DataTable dtEmpsProc = new DataTable();
            DataTable dtEmpsProcIds = new DataTable();
            DataTable dtConsolidatedMarcations = new DataTable();
            DataTable dttableconsolidatedabsencevacations = new DataTable();
            DataTable dttableconsolidatedmealvouchers = new DataTable();
            DataTable dttablePackageinfo = new DataTable();
            DataTable _dtEmpsFiltered = new DataTable();
            DataTable _dttableMarcationsEFetivas = new DataTable();
            DataTable _dttableMarcations = new DataTable();

            // The dates go in exactly as picked, not snapped to whole months, and the extra-hours
            // checkbox is passed as one of the flags.
            Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, emp, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, false, false, false, false, false,
                                                                        ref dtProcessamento, ref dtEmpsProc, ref dtConsolidatedMarcations, ref dttableconsolidatedabsencevacations, ref dttableconsolidatedmealvouchers, ref dtEmpsProcIds, ref _dtEmpsFiltered, ref _dttableMarcations, ref _dttableMarcationsEFetivas,
                                                                        ref dttablePackageinfo, false, ASPxCheckBoxParamExtraHours.Checked, false, false, false, false);
            // Copies are taken so the report tables do not share the tables ConsultData filled.
            result = dtProcessamento.Copy();
            selectedEmployees = dtEmpsProcIds.Copy();

            // In demo mode the report still runs, but the user is told the data may not match the
            // filters.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
        catch (Exception ex)
        {
            // The failure is only logged, so GenerateReport then works on whatever result holds,
            // and an empty table leads to its no-data alert.
            time.track.utils.Shared.Log.Error("", ex);
        }

    }

    /// <summary>
    /// Gera Relatorio com os Dados preenchidos
    /// </summary>
    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an alert instead of an empty report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        // The checkbox picks the report class; only the extra-hours variant also receives the
        // company name.
        if (ASPxCheckBoxParamExtraHours.Checked)
        {
            time.track.XtraReportEfectiveWorkWithParamExtraHours report = new time.track.XtraReportEfectiveWorkWithParamExtraHours(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, time.track.logic.Resources.Localization.Resx.ActualWork, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            this.ASPxWebDocumentViewer1.OpenReport(report);
            // The report is stored in the session after it is opened in the viewer.
            this.Session["EfectiveWork"] = report;
        }
        else
        {
            time.track.EmplEfectiveWorkXtraReport report = new time.track.EmplEfectiveWorkXtraReport(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, time.track.logic.Resources.Localization.Resx.ActualWork, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            this.ASPxWebDocumentViewer1.OpenReport(report);
            this.Session["EfectiveWork"] = report;
        }
    }


    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Collects the selected employees' numbers for the audit text, skipping nodes with no
        // matching employee row; numbers 12 and 7 give "12, 7".
        string strNumbers = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] selRows = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
            if (selRows.Length > 0)
            {
                if (strNumbers != "") strNumbers += ", ";
                strNumbers += Convert.ToInt32(selRows[0]["number"]).ToString();
            }
        }
        // Adiciona ao log
        string msg_pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msg_en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msg_fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msg_es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg_pt, msg_en, msg_fr, msg_es, loggedIdUser, "Portal");

        // Checked after the audit entry is written, so rejected ranges are still audited; equal
        // start and end dates pass.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // Column names follow loggedEmployeeEmployees, so GenerateData can read idEmployees from
        // this table once it becomes employeesReport.
        ListEmployeesSelected = new List<string>();
        DataTable employees = new DataTable();
        employees.Columns.Add("idEmployees", typeof(string));
        employees.Columns.Add("number", typeof(int));
        employees.Columns.Add("name", typeof(string));
        employees.Columns.Add("department", typeof(string));

        try
        {
            // The tree is skipped here, because GenerateData uses the logged employee's id when
            // OnlyIsData is set.
            if (OnlyIsData)
            {
                this.GenerateData();
                this.GenerateReport();
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] selRows = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                    if (selRows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        // Each matched node adds one row with its key, employee number, name and
                        // department, and its key goes into ListEmployeesSelected.
                        employees.Rows.Add(node.Key, Convert.ToInt32(selRows[0]["number"]), selRows[0]["name"].ToString(), selRows[0]["department"].ToString());
                    }
                }

                // If no selected node matched an employee, nothing is generated and the user is
                // warned.
                if (employees.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // GenerateData reads employeesReport, so it must be set before that call; it is
                // cleared afterwards and rebuilt from the tree on each click.
                this.employeesReport = employees;
                this.GenerateData();
                this.GenerateReport();
                employees = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Errors here are only logged, with no alert and no change to the viewer.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Unload Report Viewer
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }


    /// <summary>
    /// Hides Page.Master with a typed accessor; the cast throws if the page uses a master of
    /// another type.
    /// </summary>
    public new MasterPage Master { get { return (MasterPage)base.Master; } }
}
