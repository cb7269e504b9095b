/*
 * Shows the training totals for one year, either for the employees picked in a department tree or,
 * when OnlyIsData is set, for the logged-in employee alone. Page_Load binds the tree on every
 * request. On the first GET only, it also clears the cached report, checks the reports permission,
 * audits the view, sets the date to today and hides the picker for OnlyIsData users.
 * ButtonGenerateReport_Click checks the permission again, audits the request and loads result
 * through GetTrainingAccumulatedByYear for the year of ASPxDateEdit1. It then calls
 * GenerateReport, which opens the report in the viewer or shows a no-data alert.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.logic.Resources;
using System.Data;
using System.Collections.Generic;

/// <summary>
/// Shares the result, OnlyIsData and employee-list members of BasePage with the other report pages,
/// and keeps its last report under its own Session key.
/// </summary>
public class ReportTraining : BasePage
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
    /// <summary>
    /// Located inside the ddNodes drop-down by ID in Page_Load, rather than being wired by the
    /// markup.
    /// </summary>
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
    /// ASPxLabel3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    /// <summary>
    /// ASPxDateEdit1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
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

    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            // Stops at once when TimeTrackLogic is missing, since every later step goes through
            // it.
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            //first load of the page
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Bound on every request, so the click handler can read the selected nodes of a bound
        // tree.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            //reset session
            Session["ReportTraining"] = null;

            // Without the reports function, the alert sends the user to HomeUrl and the defaults
            // below are not set.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                // You are not allowed to access this page
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // ********** GRAVAR ACESSO **************************************
            TreeDeps.ExpandAll();
            // Builds the view message in four languages for one multilingual audit entry.
            string logPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AccumulatedTraining", "PT"));
            string logEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AccumulatedTraining", "EN"));
            string logFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AccumulatedTraining", "FR"));
            string logES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AccumulatedTraining", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // ***************************************************************

            ASPxDateEdit1.Date = DateTime.Now;

            // Runs after the default date is set, and only on the first GET, because control
            // visibility persists across postbacks.
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // The language is chosen before any Resx text is read, on every request.
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.AccumulatedTraining;

        //Labels
        ASPxLabel1.Text = Resx.Employees + ":";
        // The date control is labelled as a year because only its Year part is used for the query.
        ASPxLabel3.Text = Resx.Year + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    private void InitData()
    {
        // Hides the picker and its label; the click handler then queries only the logged-in
        // employee.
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
        // A null result or one with no rows hides the viewer and shows an info alert.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            // there aren't data to generate the report!
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            var report = new time.track.XtraReportTraining(TimeTrackLogic.Logic);
            // Passes the chosen day with its time part removed, together with the company name and
            // brand settings.
            report.addData(result, ASPxDateEdit1.Date.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            // Kept under the key that Page_Load clears on the first GET.
            Session["ReportTraining"] = report;

            //create document
            ASPxWebDocumentViewer1.OpenReport(report);
        }
    }
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Repeats the permission check, because the first-GET check in Page_Load does not run on
        // postbacks.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            // You are not allowed to access this page
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Joins the numbers of the selected employees for the audit text; nodes not found in
        // loggedEmployeeEmployees are skipped.
        string employees = "";
        foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes())
        {
            DataRow[] dtEmployees = loggedEmployeeEmployees.Select($"idEmployees = '{nodeEmployee.Key}'");
            if (dtEmployees.Length > 0)
            {
                if (employees != "") employees += ", ";
                employees += Convert.ToInt32(dtEmployees[0]["number"]).ToString();
            }
        }

        // **********  GRAVAR ACESSO  ************************
        string logPT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("AccumulatedTraining", "PT"), employees, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        // The same date text fills both the start and the end slots of ConsultReport, since this
        // report takes one date.
        string logEN = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("AccumulatedTraining", "EN"), employees, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("AccumulatedTraining", "FR"), employees, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("AccumulatedTraining", "ES"), employees, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
        // ***************************************

        try
        {
            ListEmployeesSelected = new List<string>();
            // OnlyIsData users query only their own id, quoted the same way as each entry of the
            // list below.
            if (OnlyIsData)
            {
                result = TimeTrackLogic.Logic.DbMethods.GetTrainingAccumulatedByYear(string.Format("'{0}'", loggedIdEmployees), ASPxDateEdit1.Date.Year);
            }
            else
            {
                // Builds a comma-separated list of quoted ids; for example, keys A and B give
                // "'A', 'B'".
                string idsEmployees = "";
                foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] dtEmployees = loggedEmployeeEmployees.Select($"idEmployees = '{nodeEmployee.Key}'");
                    if (dtEmployees.Length > 0)
                    {
                        ListEmployeesSelected.Add(nodeEmployee.Key);

                        idsEmployees += (idsEmployees == "" ? $"'{nodeEmployee.Key}'" : $", '{nodeEmployee.Key}'");
                    }
                }

                // No matching employee selected means no query is run; a warning is shown and the
                // report stays as it was.
                if (idsEmployees == "")
                {
                    //You must select at least one employee!
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                // Only the year of the chosen date is passed; for example, any day in 2023 yields
                // the 2023 totals.
                result = TimeTrackLogic.Logic.DbMethods.GetTrainingAccumulatedByYear(idsEmployees, ASPxDateEdit1.Date.Year);
            }

            GenerateReport();
        }
        catch (Exception ex)
        {
            // After logging, the viewer is hidden and an error alert is shown, so the user does
            // not see a previous report.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        (sender as DevExpress.XtraReports.Web.ReportViewer).Report = null;
    }
    #endregion
}
