/*
 * Builds the Scales report page, where a user picks employees from a department tree and a date
 * range and then views the result in a web document viewer. Page_Load rebinds the tree and
 * relabels the controls on every request. On the first load only, it also writes an audit entry,
 * seeds the dates, prepares the report data and builds the department list. The button handler
 * audits the request, checks the dates and copies the selected employees into employeesReport. It
 * then runs GenerateData, which fills dtEmployeesScalesReport, and then GenerateReport, which
 * opens that table in the viewer. When OnlyIsData is set, the picker is hidden and only the logged
 * employee is queried.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track;
using time.track.logic;
using time.track.logic.Resources;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;

public class EmployeesScalesReport : BasePage
{
    #region Master Page

    /// <summary>
    /// Hides the base Master with a typed cast; it throws InvalidCastException if the page's master
    /// is of another type.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    #endregion

    #region Local Variables

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// Not a designer field: it starts null on each request and Page_Load looks it up inside the
    /// ddNodes template.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps = null;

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

    #region Init Page

    /// <summary>
    /// Load is subscribed before base.OnInit so Page_Load runs in the normal load phase.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #endregion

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

    private void Page_Load(object sender, EventArgs e)
    {
        // Without TimeTrackLogic nothing else can work, so the user is sent to login with the
        // current local path and the rest of the load is skipped.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        // Rebinding on every request, postbacks and callbacks included, happens before the button
        // handler reads the tree's selected nodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Only a fresh GET expands the tree, audits the visit and resets the filters; postbacks
        // keep the user's choices.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string trackPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Scales", "PT")),
                trackEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Scales", "EN")),
                trackFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Scales", "FR")),
                trackES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Scales", "ES"));
            // Each language gets the ViewPage text formatted with the Scales name, and all four
            // are stored in one audit row.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, trackPT, trackEN, trackFR, trackES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            // GenerateData writes the chosen dates back into these same properties, so this shows
            // the last range stored there.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();
            LoadListDepartments();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// The language must be set before Resx is read, or the labels come out in the previous
    /// culture.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.Scales;
        ASPxLabel1.Text = Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = Localization.Resx.SeeReport;
    }

    /// <summary>
    /// Builds a quoted, comma-separated id list for non-admin roles, so two departments A and B
    /// give "'A', 'B'". For admins the list stays empty. Only the first row of Roles is checked,
    /// and any error, such as Roles having no rows, is logged and leaves the list as it stood.
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";

            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {
                foreach (DataRow rw in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }

                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", rw["idDepartment"]);
                }

                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    // With no departments, a non-admin still gets one fixed id, so the list is
                    // never empty for that case.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets up an empty report table and a working copy of the logged employee's employees; Copy
    /// duplicates the rows, so later changes to employeesReport leave loggedEmployeeEmployees
    /// untouched.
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

        // This schema holds only until GenerateData replaces the table with the query result.
        dtEmployeesScalesReport = new DataTable();
        dtEmployeesScalesReport.Columns.Add("idEmployee", typeof(string));
        dtEmployeesScalesReport.Columns.Add("number", typeof(int));
        dtEmployeesScalesReport.Columns.Add("name", typeof(string));
        dtEmployeesScalesReport.Columns.Add("depName", typeof(string));
        dtEmployeesScalesReport.Columns.Add("date", typeof(string));
        dtEmployeesScalesReport.Columns.Add("weekDayName", typeof(string));
        dtEmployeesScalesReport.Columns.Add("weekCalc", typeof(int));
        dtEmployeesScalesReport.Columns.Add("movEntry1", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movExit1", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movEntry2", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movExit2", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movEntry3", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movExit3", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movEntry4", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movExit4", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movEntry5", typeof(string));
        dtEmployeesScalesReport.Columns.Add("movExit5", typeof(string));
        dtEmployeesScalesReport.Columns.Add("expectedHours", typeof(string));
        dtEmployeesScalesReport.Columns.Add("efectiveHours", typeof(string));
        dtEmployeesScalesReport.Columns.Add("extraHours", typeof(string));
        dtEmployeesScalesReport.Columns.Add("late", typeof(string));
        dtEmployeesScalesReport.Columns.Add("extraInfo", typeof(string));
        dtEmployeesScalesReport.Columns.Add("absenceInfo", typeof(string));
        dtEmployeesScalesReport.Columns.Add("hasErrors", typeof(string));

        dtEmployeesScalesReport.Columns.Add("HoursExpectedWork", typeof(float));
        dtEmployeesScalesReport.Columns.Add("HoursEfectiveWork", typeof(float));
        dtEmployeesScalesReport.Columns.Add("HoursLateTime", typeof(float));
        dtEmployeesScalesReport.Columns.Add("HoursExtra", typeof(float));

        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Stores the chosen dates and builds the quoted id list, for example "'a', 'b'" for two rows.
    /// It then queries profiles for those ids. Errors are logged, and dtEmployeesScalesReport keeps
    /// its earlier value.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            Page.Session["generatedReport"] = null;

            string employees = "";

            if (OnlyIsData)
            {
                employees = string.Format("'{0}'", loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    // Only the first id has no leading comma; an empty employeesReport yields an
                    // empty string.
                    employees += (employees == "") ? string.Format("'{0}'", employeesReport.Rows[i]["idEmployees"].ToString()) : string.Format(", '{0}'", employeesReport.Rows[i]["idEmployees"].ToString());
                }
            }

            // The end bound is the end date's midnight plus one day minus one second, so that
            // whole day is included.
            dtEmployeesScalesReport = TimeTrackLogic.Logic.DbMethods.GetEmployeesProfilesByDate(employees, "", ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Hides the viewer and shows an info alert when there are no rows; otherwise it builds the
    /// report with a "start - end" period label.
    /// </summary>
    private void GenerateReport()
    {
        if (dtEmployeesScalesReport == null || dtEmployeesScalesReport.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        EmployeesScalesXtraReport report = new EmployeesScalesXtraReport(TimeTrackLogic.Logic);

        report.addReportData(dtEmployeesScalesReport, time.track.logic.Utils.DateTimeToStringToShowToUser(ASPxDateEdit1.Date) + " - " + time.track.logic.Utils.DateTimeToStringToShowToUser(ASPxDateEdit2.Date), Resx.Scales, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        // The opened report is also kept in session under this key.
        Session["EmployeesScalesReport"] = report;
    }

    #region EVENTS
    /// <summary>
    /// Handles the report button in a fixed order: audit, date check, employee selection, then data
    /// and report.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        string employees = "";

        // Collects the selected employees' numbers for the audit text, for example "12, 7"; nodes
        // without a matching row are skipped.
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

            if (rows.Length > 0)
            {
                if (employees != "") { employees += ", "; }
                employees += Convert.ToInt32(rows[0]["number"]).ToString();
            }
        }

        string trackPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("Scales", "PT"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                trackEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("Scales", "EN"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                trackFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("Scales", "FR"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text),
                trackES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("Scales", "ES"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        // The audit is written before the date check, so a rejected range is still recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, trackPT, trackEN, trackFR, trackES, loggedIdUser, "Portal");

        // Compares full DateTime values, so a start later than the end on the same day also fails.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        ListEmployeesSelected = new List<string>();
        DataTable employeesReportSelected = new DataTable();
        employeesReportSelected.Columns.Add("idEmployees", typeof(string));
        employeesReportSelected.Columns.Add("number", typeof(int));
        employeesReportSelected.Columns.Add("name", typeof(string));
        employeesReportSelected.Columns.Add("department", typeof(string));

        try
        {
            // Here the tree is ignored; GenerateData queries the logged employee alone.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                    if (rows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employeesReportSelected.Rows.Add(new object[] { node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString() });
                    }
                }

                // Stops with a warning when no selected node matched an employee.
                if (employeesReportSelected.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // GenerateData reads employeesReport, so it must be set first; it is cleared
                // afterwards, so each click has to rebuild it.
                employeesReport = employeesReportSelected;
                GenerateData();
                GenerateReport();

                employeesReportSelected = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Detaches the report from the viewer when it unloads; the cast throws if the sender is not a
    /// ReportViewer.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }
    #endregion
}
