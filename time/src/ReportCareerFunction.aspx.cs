/*
 * Builds a professional-category report for employees the user picks in a department/employee tree
 * inside a drop-down, as of a chosen date. Page_Load rebinds the tree on every request. On first
 * load only, it checks the user's rights, audits the view, sets the date to today, hides the
 * picker for users with OnlyIsData, and applies the saved tree selection. The report button turns
 * the selected nodes into a quoted id list, or uses only the logged-in employee when OnlyIsData is
 * set. It then queries career functions as of the date, and GenerateReport shows the result in the
 * viewer and keeps it in session under "ReportCareerFunction".
 */
using time.track;
using time.track.logic;
using System;
using System.Data;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.Services;
using DevExpress.Web.ASPxTreeList;
using System.Collections.Generic;
using DevExpress.Web;
using static time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class ReportCareerFunction : BasePage
{
    /// <summary>
    /// The tree sits inside the ddNodes drop-down, so it is found by id at run time and not
    /// declared as a page field.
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

    /// <summary>
    /// A null TimeTrackLogic counts as an expired session and sends the user to login before the
    /// tree is touched.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The lookup only runs while the field is still null, and a new page instance is built for
        // each request.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Binding runs before the postback check, so the tree has its nodes on postbacks too,
        // where the click handler reads GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            Session["ReportCareerFunction"] = null;

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Expanding all nodes and restoring selections happen on first load only, so on later
            // postbacks the user's own expand state and choices are kept.
            TreeDeps.ExpandAll();
            string logTextPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("ProfessionalCategory", "PT"));
            string logTextEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("ProfessionalCategory", "EN"));
            string logTextFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("ProfessionalCategory", "FR"));
            string logTextES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("ProfessionalCategory", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            ASPxDateEdit1.Date = DateTime.Now;

            InitData();

            // CheckSelectedEmployeesTree gets both the tree and its drop-down, and runs after
            // InitData.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);

        }
    }

    #region Methods

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        this.Label28.Text = Resources.Localization.Resx.ProfessionalCategory;
        this.ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        this.ASPxLabel3.Text = Resources.Localization.Resx.Date + ":";
        this.ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    /// <summary>
    /// When OnlyIsData is set, the tree, its drop-down and its label are hidden and disabled, and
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
        // An empty or null result hides the viewer and shows an info alert instead of a blank
        // report.
        if (result == null || result.Rows.Count == 0)
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        XtraReportCareerFunction xrProfessionalCategory = new XtraReportCareerFunction(TimeTrackLogic.Logic);
        xrProfessionalCategory.addData(result, ASPxDateEdit1.Date.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

        this.ASPxWebDocumentViewer1.Visible = true;
        // The report is stored under the session key that Page_Load clears on first load.
        Session["ReportCareerFunction"] = xrProfessionalCategory;
        ASPxWebDocumentViewer1.OpenReport(xrProfessionalCategory);
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        string strEmployeesNumbers = "";

        // This pass only builds the employee numbers for the audit text. Nodes whose key has no
        // row in loggedEmployeeEmployees are skipped, such as department nodes or employees
        // outside the user's set. Two matches numbered 12 and 40 give "12, 40".
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // The node key is placed inside quotes in a DataTable.Select filter on idEmployees.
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

        string logTextPT = string.Format(Rm_GetString("ConsultReport", "PT"), Rm_GetString("ProfessionalCategory", "PT"), strEmployeesNumbers, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextEN = string.Format(Rm_GetString("ConsultReport", "EN"), Rm_GetString("ProfessionalCategory", "EN"), strEmployeesNumbers, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextFR = string.Format(Rm_GetString("ConsultReport", "FR"), Rm_GetString("ProfessionalCategory", "FR"), strEmployeesNumbers, ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextES = string.Format(Rm_GetString("ConsultReport", "ES"), Rm_GetString("ProfessionalCategory", "ES"), strEmployeesNumbers, ASPxDateEdit1.Text, ASPxDateEdit1.Text); 
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");

        try
        {
            // The list is reset on each click, so it holds only the employees used for this
            // report.
            ListEmployeesSelected = new List<string>();

            if (OnlyIsData)
            {
                // With OnlyIsData, the logged-in employee id is wrapped in single quotes, the same
                // form as one entry of the list built below.
                result = TimeTrackLogic.Logic.DbMethods.GetCareerFunctionByListOfEmployeesAndDate(string.Format("'{0}'", loggedIdEmployees), ASPxDateEdit1.Date);
            }
            else
            {
                string pluginEmployees = "";
                // Applies the same membership filter as the audit pass above, this time building a
                // comma-separated list of quoted keys: keys A and B give "'A', 'B'".
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] empDep = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (empDep.Length == 0)
                    {
                        continue;
                    }

                    ListEmployeesSelected.Add(node.Key);
                    pluginEmployees += (pluginEmployees == "" ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key));
                }

                // If no selected node matches an employee, the user is warned and no query runs.
                if (pluginEmployees == "")
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                result = TimeTrackLogic.Logic.DbMethods.GetCareerFunctionByListOfEmployeesAndDate(pluginEmployees, ASPxDateEdit1.Date);
            }

            GenerateReport();
        }
        catch (Exception ex)
        {
            // Exceptions are only logged here, and the viewer keeps whatever state it had.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    #endregion

    #region Master Events
    /// <summary>
    /// Casts the sender to a ReportViewer and clears its Report on unload.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }

    #endregion

    #region MasterProperties

    /// <summary>
    /// Exposes the base Master cast to MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #endregion
}
