/*
 * Produces a report of employees' personal details (birth date, identity ticket, fiscal number,
 * social security number and home phone) and shows it in a DevExpress web document viewer.
 * Page_Load binds the employee tree again on each request and checks the employees-report
 * permission. On first view it also audits the visit and calls InitData.
 * ButtonGenerateReport_Click audits the selection, then either reports only the logged employee
 * (OnlyIsData) or fills employeesReport with the selected employees, passing the stored personal
 * fields through CryptorEngine.Decrypt. GenerateData maps that table into emplToShow, and
 * GenerateReport sorts it by number and opens the report.
 */
using DevExpress.Utils.Extensions;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using System;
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
using time.track.logic.Resources.Localization;
using time.track.utils;

using dllTimeTrack = time.track.logic.Logic;
using time.track.logic;

/// <summary>
/// Code-behind page derived from BasePage, which supplies TimeTrackLogic, UserFunctions, the
/// employee tables, OnlyIsData and the helpers used below.
/// </summary>
public class ReportEmployees : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Lives inside the ddNodes drop-down, so it is not wired by the designer and is found with
    /// FindControl in Page_Load.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// Attaches Page_Load before base initialization raises any page events.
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
        if (TimeTrackLogic == null)
        {
            // The message passed here is the resource key SessionExpired, which RedirectToLoginN
            // receives together with the current path.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = (ddNodes.FindControl("TreeDeps") as ASPxTreeList);
        }

        // The tree is bound on postbacks too, so its selected nodes can be read in the click
        // handler.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // A user without the employees-report function is alerted and sent to HomeUrl, and the
        // first-view setup below is skipped.
        if (!(UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployees)))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // First view only; postbacks and callbacks keep the user's tree checks.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // The ViewPage format receives the localized ReportEmployees name, once for each of
            // the four audit languages.
            string logStringPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "PT"));
            string logStringEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "EN"));
            string logStringFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "FR"));
            string logStringES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(descriptionPT: logStringPT, 
                descriptionEN: logStringEN, 
                descriptionFR: logStringFR, 
                descriptionES: logStringES, 
                oid: Oids.oidSystemAuditTypeAction, 
                user: loggedIdUser, 
                app: "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            this.Session["dt"] = null;

            InitData();

            // Runs once the tree has been bound and expanded.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // Language is selected first, so the Resx text below follows it.
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.ReportEmployees;

        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;
    }

    /// <summary>
    /// Hides the employee picker in OnlyIsData mode and sets employeesReport to a copy of every
    /// employee visible to the logged user.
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
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    private void GenerateData()
    {
        // Rebuilds emplToShow from scratch each time. Its first column, idFunctions, holds the
        // employee id in both branches.
        try
        {
            this.Page.Session["generatedReport"] = null;

            emplToShow = new System.Data.DataTable();
            emplToShow.Columns.Add("idFunctions", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("number", System.Type.GetType("System.Int32"));
            emplToShow.Columns.Add("name", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("department", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("idDepartment", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("dateBirth", System.Type.GetType("System.DateTime"));
            emplToShow.Columns.Add("identityTicket", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("fiscalNumber", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("socialSecurity", System.Type.GetType("System.String"));
            emplToShow.Columns.Add("personalHousePhone", System.Type.GetType("System.String"));

            if (OnlyIsData)
            {
                // For the logged employee, only the first returned row is used. If nothing comes
                // back, emplToShow stays empty but not null.
                DataTable auxData = TimeTrackLogic.Logic.DbMethods.getEmployee(loggedIdEmployees,true);
                if (auxData != null && auxData.Rows.Count > 0)
                {
                    
                    int number = Convert.ToInt32(auxData.Rows[0]["number"]);
                    string name = auxData.Rows[0]["name"].ToString();
                    string department = auxData.Rows[0]["department"].ToString();
                    string idDepartment = auxData.Rows[0]["idDepartment"].ToString();
                    // The birth date is read as text and converted, and only its date part is
                    // stored further down.
                    DateTime dateBirth = Convert.ToDateTime(auxData.Rows[0]["dateBirth"].ToString());
                    string identityTicket = auxData.Rows[0]["identityTicket"].ToString();
                    string fiscalNumber = auxData.Rows[0]["fiscalNumber"].ToString();
                    string socialSecurity = auxData.Rows[0]["socialSecurity"].ToString();
                    string personalHousePhone = auxData.Rows[0]["personalHousePhone"].ToString();

                    emplToShow.Rows.Add(
                        loggedIdEmployees,
                        number,
                        name,
                        department,
                        idDepartment,
                        dateBirth.Date,
                        identityTicket,
                        fiscalNumber,
                        socialSecurity,
                        personalHousePhone
                        );
                }

            }
            else
            {
                // Each employeesReport row maps field by field onto emplToShow, with dateBirth
                // turned back from yyyy-MM-dd text into a DateTime.
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    string idEmployee = employeesReport.Rows[i]["idEmployees"].ToString();
                    int number = Convert.ToInt32(employeesReport.Rows[i]["number"]);
                    string name = employeesReport.Rows[i]["name"].ToString();
                    string department = employeesReport.Rows[i]["department"].ToString();
                    string idDepartment = employeesReport.Rows[i]["idDepartment"].ToString();
                    // In the selection branch, the sensitive columns were already decrypted by
                    // the click handler, and the birth date is parsed from the stored text.
                    DateTime dateBirth = Convert.ToDateTime(employeesReport.Rows[i]["dateBirth"].ToString());
                    string identityTicket = employeesReport.Rows[i]["identityTicket"].ToString();
                    string fiscalNumber = employeesReport.Rows[i]["fiscalNumber"].ToString();
                    string socialSecurity = employeesReport.Rows[i]["socialSecurity"].ToString();
                    string personalHousePhone = employeesReport.Rows[i]["personalHousePhone"].ToString();

                    emplToShow.Rows.Add(
                        idEmployee,
                        number,
                        name,
                        department,
                        idDepartment,
                        dateBirth.Date,
                        identityTicket,
                        fiscalNumber,
                        socialSecurity,
                        personalHousePhone
                        );
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are logged and not rethrown, so GenerateReport still runs with whatever rows
            // were added before the failure.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    private void GenerateReport()
    {
        // Only a null table stops here. An empty emplToShow still opens a report with no rows.
        if (emplToShow == null)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.Report_AllEmployeesMoreDetails report = new time.track.Report_AllEmployeesMoreDetails(TimeTrackLogic.Logic);

        // Sorts by employee number through the default view and copies the result back; for
        // example, numbers 40, 7 and 12 come out as 7, 12, 40.
        DataView dv = emplToShow.DefaultView;
        dv.Sort = "number asc";
        DataTable auxiliar = dv.ToTable();

        this.emplToShow = auxiliar.Copy();

        // The report receives the sorted rows together with the session's Login value as text.
        report.addReportData(emplToShow, Session["Login"].ToString());
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);
        Session["ReportEmployees"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployees)) return;

        ListEmployeesSelected = new List<string>();

        // Joins the numbers of selected employees for the audit text, for example "12, 40". A
        // selected node that is not an employee row adds nothing.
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

        // ConsultReport2 takes only the report name and the numbers; no date range applies to this
        // report.
        string logStringPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport2", "PT"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "PT"), check_names);
        string logStringEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport2", "EN"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "EN"), check_names);
        string logStringFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport2", "FR"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "FR"), check_names);
        string logStringES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport2", "ES"), time.track.logic.Shared.Rm_GetString("ReportEmployees", "ES"), check_names);
        TimeTrackLogic.Logic.Core.addSystemAudit(descriptionPT: logStringPT, 
            descriptionEN: logStringEN, 
            descriptionFR: logStringFR, 
            descriptionES: logStringES, 
            oid: Oids.oidSystemAuditTypeAction, 
            user: loggedIdUser, 
            app: "Portal");

        // Unlike emplToShow, dateBirth is a string column here. It holds the reformatted date text
        // that GenerateData parses back.
        DataTable employeesReport = new DataTable();
        employeesReport.Columns.Add("idEmployees", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("number", System.Type.GetType("System.Int32"));
        employeesReport.Columns.Add("name", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("department", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("idDepartment", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("dateBirth", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("identityTicket", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("fiscalNumber", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("socialSecurity", System.Type.GetType("System.String"));
        employeesReport.Columns.Add("personalHousePhone", System.Type.GetType("System.String"));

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
                        // Each matching node adds one row, with the stored personal fields
                        // decrypted before they are copied.
                        employeesReport.Rows.Add(
                            node.Key,
                            Convert.ToInt32(result[0]["number"]),
                            result[0]["name"].ToString(),
                            result[0]["department"].ToString(),
                            result[0]["idDepartment"].ToString(),
                            Convert.ToDateTime(CryptorEngine.Decrypt(result[0]["dateBirth"].ToString())).ToString("yyyy-MM-dd"),
                            CryptorEngine.Decrypt(result[0]["identityTicket"].ToString()),
                            CryptorEngine.Decrypt(result[0]["fiscalNumber"].ToString()),
                            CryptorEngine.Decrypt(result[0]["socialSecurity"].ToString()),
                            CryptorEngine.Decrypt(result[0]["personalHousePhone"].ToString())
                            );
                    }
                }

                // No selected employee means a warning and no report.
                if (employeesReport.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // The filled local table becomes the field that GenerateData reads.
                this.employeesReport = employeesReport;

                GenerateData();
                GenerateReport();

                // Both references are cleared once the report has been opened.
                employeesReport = null;
                this.employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            // Failures, including errors thrown while decrypting or converting, are logged, and no
            // report is opened.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets the report of the unloading viewer to null so the viewer no longer holds it.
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
