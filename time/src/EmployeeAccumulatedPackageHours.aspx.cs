/*
 * Builds an accumulated-package-hours report for a range of months and shows it in a web document
 * viewer. Page_Load runs on every request: it rebinds the employee tree inside the ddNodes
 * dropdown, sets the localized labels and checks the user's permission. Only the first GET writes
 * the audit entry and access log and defaults both dates to today. ButtonGenerateReport_Click
 * audits the selection and widens the dates to whole months. It then fills the inherited result
 * table, either for the logged employee alone when OnlyIsData is set or for the selected tree
 * nodes. GenerateReport turns result into the report, keeps it in Session["EmployeeSalary"] and
 * opens it in the viewer.
 */
using System;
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

public class EmployeeAccumulatedPackageHours : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and not wired by the designer, so Page_Load looks it up inside the ddNodes dropdown
    /// template whenever it is null.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabelStartDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected DevExpress.Web.ASPxLabel ASPxLabelEndDate;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// InitializeComponent must run before base.OnInit so the Load handler is attached before the
    /// Load event fires.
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

        // A null TimeTrackLogic is treated as an expired session, so the page redirects to login
        // and returns before any control is touched.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound on postbacks and callbacks too, so it still has its nodes when
        // ButtonGenerateReport_Click reads them through GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // As in the daily report, the permission check runs on every request, before this block.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours))
        {
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            // Clears any report left in the session from an earlier visit under the same key that
            // GenerateReport writes.
            Session["EmployeeSalary"] = null;

            TreeDeps.ExpandAll();
            // Each language's ViewPage format string gets the localized page name as its argument,
            // and all four texts go into one audit entry.
            string msg_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "PT"));
            string msg_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "EN"));
            string msg_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "FR"));
            string msg_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg_pt,
                                             msg_en, msg_fr, msg_es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // Only the month and year of these defaults matter, because the click handler snaps
            // both ends to whole months.
            ASPxDateEditStartDate.Date = DateTime.Now;
            ASPxDateEditEndDate.Date = DateTime.Now;
            InitData();

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }



    /// <summary>
    /// setLanguageFromSelect is called before the Resx lookups so they follow the language it
    /// selects, and this runs on every request so labels stay localized after postbacks.
    /// </summary>
    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.AccumulatedPackageHours;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabelStartDate.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEndDate.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;

    }

    /// <summary>
    /// Inicializa DataTables
    /// </summary>
    private void InitData()
    {
        // When OnlyIsData is set, the employee picker is hidden and disabled, and the click
        // handler queries only the logged employee.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }
    }

    /// <summary>
    /// Gera Relatorio com os Dados preenchidos
    /// </summary>
    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an alert instead of opening an empty
        // report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportAccumulatedPackageHours report = new time.track.XtraReportAccumulatedPackageHours(TimeTrackLogic.Logic);


        // The period label uses months only: a start in March and an end in May of one year yields
        // "03-yyyy -> 05-yyyy" with the year filled in.
        report.addData(result, ASPxDateEditStartDate.Date.ToString("MM-yyyy")+" -> "+ ASPxDateEditEndDate.Date.ToString("MM-yyyy"), TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        // Stored under the key that Page_Load clears on the first GET.
        Session["EmployeeSalary"] = report;
        this.ASPxWebDocumentViewer1.OpenReport(report);

    }

    /// <summary>
    /// Returning from Page_Load does not stop postback event handlers from running, so the
    /// permission is checked again here.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours))
        {
            return;
        }
        // Builds the employee numbers for the audit text, skipping selected nodes whose key has no
        // row in loggedEmployeeEmployees; numbers 12 and 7 give "12, 7".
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
        // The audit uses the raw text of the date editors, not the month-snapped range used for
        // the query.
        string msg_pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "PT"), strNumbers, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string msg_en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "EN"), strNumbers, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string msg_fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "FR"), strNumbers, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string msg_es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("AccumulatedPackageHours", "ES"), strNumbers, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msg_pt, msg_en, msg_fr, msg_es, loggedIdUser, "Portal");

        try
        {
            ListEmployeesSelected = new List<string>();

            // Start snaps to the first day of its month at midnight, and end to the last second of
            // its month: an end in April gives first of May minus one second, April 30 23:59:59.
            DateTime StartDate = new DateTime(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month, 1);
            DateTime EndDate = new DateTime(ASPxDateEditEndDate.Date.Year, ASPxDateEditEndDate.Date.Month, 1).AddMonths(1).AddSeconds(-1);

            if (OnlyIsData)
            {
                // The tree is ignored here and only the logged employee's id, quoted, is passed.
                result = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth($"'{loggedIdEmployees}'", StartDate, EndDate);
            }
            else
            {
                string employees = "";
                // Builds a quoted, comma-separated id list from nodes that match an employee row:
                // keys a and b give "'a', 'b'", and the same keys go into ListEmployeesSelected.
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] selRows = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                    if (selRows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employees += employees == "" ? $"'{node.Key}'" : $", '{node.Key}'";
                    }
                }

                // If no selected node matched an employee, the query is skipped and the user is
                // warned.
                if (employees == "")
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                result = TimeTrackLogic.Logic.DbMethods.GetAllHoursPackageFiltrerByAllEmployeesMonth(employees, StartDate, EndDate);
            }
            // GenerateReport reads the result set just above.
            GenerateReport();
        }
        catch (Exception ex)
        {
            // Any failure in the query or report build is logged, the viewer is hidden and the
            // no-data alert is shown.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            this.ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning", "");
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
    /// Hides Page.Master with a typed accessor; the cast throws at runtime if the page's master is
    /// of another type.
    /// </summary>
    public new MasterPage Master { get { return (MasterPage)base.Master; } }
}
