using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.logic.Resources;

/// <summary>
/// Report page for meal allowance over a start and end date. Staff pick employees in a tree; users
/// flagged OnlyIsData always get their own record only.
/// </summary>
public class ReportMealAllowance : BasePage
{
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    /// <summary>
    /// lblAccountType.
    /// </summary>
    protected System.Web.UI.WebControls.Label lblAccountType;
    /// <summary>
    /// txtLName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txtLName;
    /// <summary>
    /// rqLName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    /// <summary>
    /// txtAddress1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    /// <summary>
    /// rqAddress control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    /// <summary>
    /// UpdatePanel1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    /// <summary>
    /// MainPanel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.Panel MainPanel;
    /// <summary>
    /// GridPanel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.Panel GridPanel;
    /// <summary>
    /// ImageTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.Image ImageTitle;
    /// <summary>
    /// Label28 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected System.Web.UI.WebControls.Label Label28;
    /// <summary>
    /// ASPxLabel1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    /// <summary>
    /// ddNodes control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    /// <summary>
    /// ASPxLabelStartDate control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxLabel ASPxLabelStartDate;
    /// <summary>
    /// ASPxDateEditStartDate control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    /// <summary>
    /// ASPxLabelEndDate control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxLabel ASPxLabelEndDate;
    /// <summary>
    /// ASPxDateEditEndDate control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    /// <summary>
    /// ASPxButtonReport control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    /// <summary>
    /// ASPxWebDocumentViewer1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #endregion

    #region Events
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Runs on every request, postbacks and callbacks included. The tree is re-bound each time so
    /// that selected nodes can be read in the click handler.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // With no logic object the session is gone, so the user is sent to login before any
        // control or session value is touched.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree sits inside the drop-down's template, so it is found through ddNodes and not by
        // a generated field.
        if (TreeDeps == null)
        {
            //first load of the page
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Only the first GET resets the cached report, checks access, writes the audit entry and
        // sets default dates. Postbacks skip all of this, so the button handler repeats the
        // access check.
        if (!IsCallback && !IsPostBack)
        {
            //reset session
            Session["ReportMealAllowance"] = null;

            // The user must hold this function id to open the page. The same id guards the other
            // two report pages.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                // You are not allowed to access this page
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // ********** GRAVAR ACESSO **************************************
            TreeDeps.ExpandAll();
            string logPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MealAllowance", "PT"));
            string logEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MealAllowance", "EN"));
            string logFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MealAllowance", "FR"));
            string logES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MealAllowance", "ES"));
            // One audit row holds the same message in Portuguese, English, French and Spanish.
            // Each text comes from the "ViewPage" template filled with the report name.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // ***************************************************************

            ASPxDateEditStartDate.Date = DateTime.Now;
            ASPxDateEditEndDate.Date = DateTime.Now;

            // InitData must run before CheckSelectedEmployeesTree, so that OnlyIsData users get
            // the tree hidden first.
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.MealAllowance;

        //Labels
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabelStartDate.Text = Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    private void InitData()
    {
        // OnlyIsData users cannot choose employees. The picker and its label are hidden, and the
        // click handler queries the logged employee instead.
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
        // A null table and an empty table are treated the same way: the viewer is hidden and an
        // info box is shown in its place.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            // There aren't data to generate the report!
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            var report = new time.track.XtraReportMealAllowance(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            // The report is kept in session under the page's own key. Page_Load clears that key on
            // a fresh visit.
            Session["ReportMealAllowance"] = report;

            //create document
            ASPxWebDocumentViewer1.OpenReport(report);
        }
    }
    /// <summary>
    /// Builds the audit text first and then the query. An audit entry is written even when nothing
    /// is selected or the query later fails.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            // You are not allowed to access this page
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        string employees = "";
        foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes())
        {
            // Only nodes that match a row of loggedEmployeeEmployees count, so department nodes
            // and employees outside the user's scope are dropped. Example: a selection of keys A,
            // B and Dept1, where only A and B match with numbers 12 and 7, gives "12, 7".
            DataRow[] dtEmployees = loggedEmployeeEmployees.Select($"idEmployees = '{nodeEmployee.Key}'");
            if (dtEmployees.Length > 0)
            {
                if (employees != "") employees += ", ";
                employees += Convert.ToInt32(dtEmployees[0]["number"]).ToString();
            }
        }

        // **********  GRAVAR ACESSO  ************************
        string logPT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("MealAllowance", "PT"), employees, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string logEN = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("MealAllowance", "EN"), employees, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string logFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("MealAllowance", "FR"), employees, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        string logES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("MealAllowance", "ES"), employees, ASPxDateEditStartDate.Text, ASPxDateEditEndDate.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
        // ***************************************

        try
        {
            ListEmployeesSelected = new List<string>();
            if (OnlyIsData)
            {

                DataTable data1 = new DataTable();
                DataTable data2 = new DataTable();
                // The single id is wrapped in quotes, the same format as the multi-select list, so
                // ConsultData takes one shape either way. The first table fills result and the
                // second fills selectedEmployees.
                Reporting.logicReportMealAllowance.ConsultData(TimeTrackLogic.Logic, $"'{loggedIdEmployees}'", ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, ref data1, ref data2);
                result = data1; selectedEmployees = data2;
            }
            else
            {
                string idsEmployees = "";
                foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] dtEmployees = loggedEmployeeEmployees.Select($"idEmployees = '{nodeEmployee.Key}'");
                    if (dtEmployees.Length > 0)
                    {
                        ListEmployeesSelected.Add(nodeEmployee.Key);

                        // Builds a quoted, comma-separated id list, for example "'A', 'B'", for
                        // use in the query.
                        idsEmployees += (idsEmployees == "" ? $"'{nodeEmployee.Key}'" : $", '{nodeEmployee.Key}'");
                    }
                }

                // An empty list means no selected node matched a permitted employee, so the user
                // is warned and no query runs.
                if (idsEmployees == "")
                {
                    //You must select at least one employee!
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                DataTable data1 = new DataTable();
                DataTable data2 = new DataTable();
                Reporting.logicReportMealAllowance.ConsultData(TimeTrackLogic.Logic, idsEmployees, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, ref data1, ref data2);
                result = data1; selectedEmployees = data2;
            }

            GenerateReport();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        (sender as DevExpress.XtraReports.Web.ReportViewer).Report = null;
    }
    #endregion
}
