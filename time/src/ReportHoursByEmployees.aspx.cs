/*
 * Builds the hours-by-employee report: the user picks employees in a department tree inside a
 * dropdown, chooses a date range, and the page shows a DevExpress report in a web document viewer.
 * Page_Load rebinds the tree on every request. On the first request it also audits the visit,
 * restores the last date filters and prepares empty tables. ButtonGenerateReport_Click turns the
 * selected tree nodes into the employeesReport table. GenerateData then fills result and
 * selectedEmployees through logicReportHoursByEmployees.ConsultData, and GenerateReport passes
 * them to EmplOutServiceXtraReport. With OnlyIsData the tree is hidden and only the logged user's
 * own employee id is queried.
 */
using System;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System.Data;
using time.track.utils;
using System.Collections;
using System.Collections.Generic;
using time.track.logic;
using time.track.logic.Resources.Localization;

public class ReportHoursByEmployees : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;

    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Sits in ddNodes' template and is looked up with FindControl in Page_Load while still null.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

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
    /// Hides Page.Master with a version typed as MasterPage, so callers need no cast.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// InitializeComponent attaches Page_Load to Load before base.OnInit runs, so the handler is in
    /// place when the Load event fires later in the lifecycle.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = (DevExpress.Web.ASPxTreeList.ASPxTreeList)ddNodes.FindControl("TreeDeps");
        }

        // Bound on every request, postbacks included and before the licence check, so
        // GetSelectedNodes in the click handler works against a populated tree.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // First GET only. Session["dt"] is cleared, and the date edits take the last filters that
        // GenerateData saved, so a return visit reopens with the previous range.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string Name = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"));
            string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.HoursByEmployees;

        //Page
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    private void InitData()
    {

        // When OnlyIsData is set, the employee picker and its label are hidden, because
        // GenerateData then queries only loggedIdEmployees.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }


        // Empty schema for result. It holds employee identity, the day with its week-day name and
        // weekCalc, five entry/exit pairs, text columns for expected, effective, extra and late
        // hours, info and error flags, and float totals. GenerateData replaces it with a copy of
        // ConsultData's table, so this schema holds only until a report is run.
        result = new DataTable();
        DataColumn dc0 = new DataColumn("idEmployee", typeof(string));
        DataColumn dc1 = new DataColumn("number", typeof(int));

        DataColumn dc2 = new DataColumn("name", typeof(string));
        DataColumn dc3 = new DataColumn("depName", typeof(string));

        DataColumn dc4 = new DataColumn("date", typeof(string));
        DataColumn dc5 = new DataColumn("weekDayName", typeof(string));
        DataColumn dc51 = new DataColumn("weekCalc", typeof(int));

        DataColumn dc6 = new DataColumn("movEntry1", typeof(string));
        DataColumn dc7 = new DataColumn("movExit1", typeof(string));

        DataColumn dc8 = new DataColumn("movEntry2", typeof(string));
        DataColumn dc9 = new DataColumn("movExit2", typeof(string));

        DataColumn dc10 = new DataColumn("movEntry3", typeof(string));
        DataColumn dc11 = new DataColumn("movExit3", typeof(string));

        DataColumn dc12 = new DataColumn("movEntry4", typeof(string));
        DataColumn dc13 = new DataColumn("movExit4", typeof(string));

        DataColumn dc14 = new DataColumn("movEntry5", typeof(string));
        DataColumn dc15 = new DataColumn("movExit5", typeof(string));

        DataColumn dc16 = new DataColumn("expectedHours", typeof(string));
        DataColumn dc17 = new DataColumn("efectiveHours", typeof(string));


        DataColumn dc18 = new DataColumn("extraHours", typeof(string));

        DataColumn dc19 = new DataColumn("late", typeof(string));

        DataColumn dc20 = new DataColumn("extraInfo", typeof(string));
        DataColumn dc21 = new DataColumn("absenceInfo", typeof(string));

        DataColumn dc22 = new DataColumn("hasErrors", typeof(string));
        
        DataColumn dc23 = new DataColumn("HoursExpectedWork", typeof(float));
        DataColumn dc24 = new DataColumn("HoursEfectiveWork", typeof(float));
        DataColumn dc25 = new DataColumn("HoursLateTime", typeof(float));
        DataColumn dc26 = new DataColumn("HoursExtra", typeof(float));

        result.Columns.Add(dc0);
        result.Columns.Add(dc1);
        result.Columns.Add(dc2);
        result.Columns.Add(dc3);
        result.Columns.Add(dc4);
        result.Columns.Add(dc5);
        result.Columns.Add(dc51);
        result.Columns.Add(dc6);
        result.Columns.Add(dc7);
        result.Columns.Add(dc8);
        result.Columns.Add(dc9);
        result.Columns.Add(dc10);
        result.Columns.Add(dc11);
        result.Columns.Add(dc12);
        result.Columns.Add(dc13);
        result.Columns.Add(dc14);
        result.Columns.Add(dc15);
        result.Columns.Add(dc16);
        result.Columns.Add(dc17);
        result.Columns.Add(dc18);
        result.Columns.Add(dc19);
        result.Columns.Add(dc20);
        result.Columns.Add(dc21);
        result.Columns.Add(dc22);
        result.Columns.Add(dc23);
        result.Columns.Add(dc24);
        result.Columns.Add(dc25);
        result.Columns.Add(dc26);


        // In this table, number is a string, while in result it is an int.
        selectedEmployees = new DataTable();
        DataColumn dc30 = new DataColumn("idEmployee", typeof(string));
        DataColumn dc31 = new DataColumn("number", typeof(string));
        DataColumn dc32 = new DataColumn("name", typeof(string));
        DataColumn dc33 = new DataColumn("depName", typeof(string));

        selectedEmployees.Columns.Add(dc30);
        selectedEmployees.Columns.Add(dc31);
        selectedEmployees.Columns.Add(dc32);
        selectedEmployees.Columns.Add(dc33);

        // The copy gives the page its own table, so later changes to employeesReport do not touch
        // loggedEmployeeEmployees.
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    private void GenerateData()
    {
        try
        {
            // Saving the chosen dates back to the filters lets the next first load restore them.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            Session["generatedReport"] = null;

            ArrayList listEmployees = new ArrayList();
            if (OnlyIsData)
            {
                listEmployees.Add(loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    // employeesReport must have an idEmployees column. Both the table built in the
                    // click handler and the copy made in InitData are read this way.
                    listEmployees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
                }
            }

            DataTable dt = new DataTable();
            DataTable dtSelectEmployees = new DataTable();
            // ConsultData fills both tables by ref. Copies are kept so result and
            // selectedEmployees do not share rows with the locals.
            Reporting.logicReportHoursByEmployees.ConsultData(TimeTrackLogic.Logic, listEmployees, ASPxDateEdit1.Date, ASPxDateEdit2.Date, ref dt, ref dtSelectEmployees);
            result = dt.Copy();
            selectedEmployees = dtSelectEmployees.Copy();

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            // The error is logged and rethrown, so the click handler's catch receives it and no
            // report is opened.
            throw;
        }
    }

    private void GenerateReport()
    {
        // With no rows, the viewer is hidden and an info alert is shown instead of an empty
        // report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.EmplOutServiceXtraReport report = new time.track.EmplOutServiceXtraReport(TimeTrackLogic.Logic);
        // The report receives both tables, the date range, the company name from Parameters and
        // the brand config.
        report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // The built report is kept in session under the page's own name.
        Session["ReportHoursByEmployees"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Builds the comma-joined numbers of the selected employees for the audit text; for
        // example, nodes for numbers 7 and 12 give "7, 12". Nodes whose Key matches no idEmployees
        // row are skipped.
        string employeeNumbers = "";
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] reportEmployeeLines = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (reportEmployeeLines.Length > 0)
            {
                if (employeeNumbers != "")
                {
                    employeeNumbers += ", ";
                }
                employeeNumbers += Convert.ToInt32(reportEmployeeLines[0]["number"]).ToString();
            }
        }

        // The audit is written before the date check, so a rejected range is still audited.
        string Name = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string Name_en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string Name_fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string Name_es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"), employeeNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
            Name, Name_en, Name_fr, Name_es, loggedIdUser, "Portal");

        // Equal dates pass; only a start date after the end date is rejected.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        ListEmployeesSelected = new List<string>();
        // This local table shares its name with the field. Its schema matches what GenerateData
        // reads, with idEmployees as the id column.
        DataTable employeesReport = new DataTable();
        DataColumn dc1 = new DataColumn("idEmployees", typeof(string));
        DataColumn dc2 = new DataColumn("number", typeof(int));
        DataColumn dc3 = new DataColumn("name", typeof(string));
        DataColumn dc4 = new DataColumn("department", typeof(string));

        employeesReport.Columns.Add(dc1);
        employeesReport.Columns.Add(dc2);
        employeesReport.Columns.Add(dc3);
        employeesReport.Columns.Add(dc4);

        try
        {
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {

                foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] reportEmployeeLines = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (reportEmployeeLines.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employeesReport.Rows.Add(node.Key, Convert.ToInt32(reportEmployeeLines[0]["number"]), reportEmployeeLines[0]["name"].ToString(), reportEmployeeLines[0]["department"].ToString());
                    }
                }

                // When no node matches, there is nothing to query, so the user is warned and no
                // report is built.
                if (employeesReport.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // GenerateData reads the field, so the local table is assigned to it first. Both
                // are cleared once GenerateReport returns without throwing.
                this.employeesReport = employeesReport;
                GenerateData();
                GenerateReport();
                employeesReport = null;
                this.employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Errors from GenerateData or GenerateReport end here and are only logged; the user
            // sees no alert.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // The cast requires the sender to be a ReportViewer. Setting Report to null drops the
        // viewer's reference to the report when it unloads.
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }
}
