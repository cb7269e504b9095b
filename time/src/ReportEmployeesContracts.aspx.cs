/*
 * Lists employee contracts that end between the current moment and a chosen end date. It covers
 * the employees selected in a department/employee tree, or only the logged-in employee when
 * OnlyIsData is set. Page_Load rebinds the tree on every request, and on first load checks rights,
 * audits the view, sets the date to today and restores the tree selection. The report button
 * checks rights and that the end date is not in the past, audits the request and fills the page's
 * result table with one row per contract found. GenerateReport turns that table into a report with
 * a period caption, keeps it in session under "ReportEmployeesContracts" and shows it in the
 * viewer.
 */
using time.track;
using time.track.logic;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Services;
using DevExpress.Web.ASPxTreeList;
using System.Collections.Generic;
using DevExpress.Web;
using static time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class ReportEmployeesContracts : BasePage
{
    /// <summary>
    /// The tree lives inside the ddNodes drop-down and is found by id on the first Page_Load of
    /// each request.
    /// </summary>
    private ASPxTreeList TreeDeps;

    #region Control Methods

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();

        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic counts as an expired session and sends the user to login.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is bound on every request, before the postback check, so its nodes exist on
        // postbacks when the click handler reads the selection.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            Session["ReportEmployeesContracts"] = null;

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Expanding the tree, auditing, defaulting the date and restoring the selection happen
            // only on first load.
            TreeDeps.ExpandAll();
            string logTextPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("Contracts", "PT"));
            string logTextEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("Contracts", "EN"));
            string logTextFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("Contracts", "FR"));
            string logTextES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("Contracts", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // The picker starts on today, which is also the earliest end date the click handler
            // accepts.
            ASPxDateEdit1.Date = DateTime.Now;

            InitData();

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

        }
    }

    #region Methods

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        this.Label28.Text = Resources.Localization.Resx.Contracts;
        this.ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        // The date label reads "EndDate" because the period always starts at the current moment
        // and only its end is chosen.
        this.ASPxLabel3.Text = Resources.Localization.Resx.EndDate + ":";
        this.ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    /// <summary>
    /// With OnlyIsData, the tree, its drop-down and its label are hidden and the tree disabled, so
    /// the report covers only the logged-in employee.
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
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an info alert.
        if (result == null || result.Rows.Count == 0)
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        EmployeeContractsXtraReport xrDollHolidays = new EmployeeContractsXtraReport(TimeTrackLogic.Logic);
        // The caption reads "<now> to <end date>", with the localized "To" in lower case, both
        // dates formatted by Utils.DateTimeToStringToShowToUser.
        string strPeriod = Utils.DateTimeToStringToShowToUser(DateTime.Now) + " " + Resources.Localization.Resx.To.ToLower() + " " + Utils.DateTimeToStringToShowToUser(ASPxDateEdit1.Date);
        xrDollHolidays.addReportData(result, strPeriod, Resources.Localization.Resx.Contracts, TimeTrackLogic.BrandConfig);

        this.ASPxWebDocumentViewer1.Visible = true;
        // The report is kept in session under the key that Page_Load clears on first load.
        Session["ReportEmployeesContracts"] = xrDollHolidays;
        ASPxWebDocumentViewer1.OpenReport(xrDollHolidays);
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // The end date is compared with the full current date and time, and an earlier value stops
        // the click with a warning before any audit or query.
        if (ASPxDateEdit1.Date < DateTime.Now)
        {
            ShowAlertBox(Resources.Localization.Resx.TheEndDateOfTheTimePeriodMustBeGreaterThanTheCurrentDate, "Warning", "");
            return;
        }

        string strEmployeesNumbers = "";

        // Builds the employee-number list for the audit only. Nodes whose key has no row in
        // loggedEmployeeEmployees are skipped, and matches are joined as "12, 40".
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] empDep = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (empDep.Length == 0)
            {
                continue;
            }

            if (strEmployeesNumbers != "")
            {
                strEmployeesNumbers += ", ";
            }
            strEmployeesNumbers += Convert.ToInt32(empDep[0]["number"]).ToString();
        }

        // The start is taken once and used for the audit text and every contract query, so all of
        // them share the same window.
        DateTime dtStart = DateTime.Now;
        DateTime dtEnd = ASPxDateEdit1.Date;

        // Unlike the other audit texts, the period is passed as DateTime values, so the
        // "ConsultReport" template decides how they are formatted.
        string logTextPT = string.Format(Rm_GetString("ConsultReport", "PT"), Rm_GetString("Contracts", "PT"), strEmployeesNumbers, dtStart, dtEnd);
        string logTextEN = string.Format(Rm_GetString("ConsultReport", "EN"), Rm_GetString("Contracts", "EN"), strEmployeesNumbers, dtStart, dtEnd);
        string logTextFR = string.Format(Rm_GetString("ConsultReport", "FR"), Rm_GetString("Contracts", "FR"), strEmployeesNumbers, dtStart, dtEnd);
        string logTextES = string.Format(Rm_GetString("ConsultReport", "ES"), Rm_GetString("Contracts", "ES"), strEmployeesNumbers, dtStart, dtEnd);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");

        // The table is rebuilt with a fixed eight-column layout on each click. Every row added
        // below must give values in this column order.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("department", typeof(string));
        result.Columns.Add("idContract", typeof(string));
        result.Columns.Add("contractName", typeof(string));
        result.Columns.Add("endDate", typeof(string));
        result.Columns.Add("rhEmployeeNumber", typeof(string));

        try
        {
            // The list is reset on each click, so it names only the employees used in this report.
            ListEmployeesSelected = new List<string>();

            if (OnlyIsData)
            {
                // With OnlyIsData, contracts are queried for the logged-in employee alone. Number,
                // name, department and HR number come from the first row of
                // loggedEmployeeDataTable and are repeated on each contract row.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeExpiredContractsByDate(loggedIdEmployees, dtStart, dtEnd);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Each contract becomes one row, with its end date formatted as yyyy-MM-dd
                        // text to match the string column.
                        result.Rows.Add(new object[] {
                                    loggedIdEmployees,
                                    Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["number"]),
                                    loggedEmployeeDataTable.Rows[0]["name"].ToString(),
                                    loggedEmployeeDataTable.Rows[0]["department"].ToString(),
                                    dt.Rows[j]["idContract"].ToString(),
                                    dt.Rows[j]["name"].ToString(),
                                    Convert.ToDateTime(dt.Rows[j]["endDate"]).ToString("yyyy-MM-dd"),
                                    loggedEmployeeDataTable.Rows[0]["rhEmployeeNumber"].ToString()});
                    }
                }
            }
            else
            {
                // Selected nodes with no matching employee row are skipped, and contracts are
                // queried once per remaining employee. An employee with two contracts in the
                // window adds two rows that share the employee fields.
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] empDep = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (empDep.Length == 0)
                    {
                        continue;
                    }

                    ListEmployeesSelected.Add(node.Key);

                    // The employee fields are read once per employee, before the loop over that
                    // employee's contracts.
                    int empNumber = Convert.ToInt32(empDep[0]["number"]);
                    string empName = empDep[0]["name"].ToString();
                    string department = empDep[0]["department"].ToString();

                    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeExpiredContractsByDate(node.Key, dtStart, dtEnd);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            result.Rows.Add(new object[] {
                                    node.Key,
                                    empNumber,
                                    empName,
                                    department,
                                    dt.Rows[j]["idContract"].ToString(),
                                    dt.Rows[j]["name"].ToString(),
                                    Convert.ToDateTime(dt.Rows[j]["endDate"]).ToString("yyyy-MM-dd"),
                                    empDep[0]["rhEmployeeNumber"].ToString()});
                        }
                    }

                }
            }
            // If no contracts were found, the table has columns but no rows, and GenerateReport
            // shows the "no data" alert.
            GenerateReport();
        }
        catch (Exception ex)
        {
            // Any failure while querying or building rows is logged, the viewer is hidden and
            // the user is told that an error occurred.
            time.track.utils.Shared.Log.Error("", ex);
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    #endregion

    #region Master Events
    /// <summary>
    /// Casts the sender to a ReportViewer and sets its Report to null on unload.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }
    #endregion

    #region MasterProperties

    /// <summary>
    /// Exposes the base Master cast to MasterPage, so callers can reach its members directly.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #endregion
}
