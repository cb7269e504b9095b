#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using DevExpress.Web.ASPxTreeList;
using time.track;
using time.track.logic;
using DataLayer;
using System.Data.SqlClient;
using Resources = time.track.logic.Resources;

#endregion

/// <summary>
/// Relatório de salário
/// </summary>
public partial class EmployeeSalary : BasePage
{
    #region Atributos

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    // Departments and employees tree
    private ASPxTreeList TreeDeps;

    #endregion

    #region Getters/Setters
    /// <summary>
    /// MAster page container
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
    #endregion

    #region Events
    /// <summary>
    /// On init method
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Component initialization method
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    /// <summary>
    /// On page load event
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // Verify if logic object is null
        if (TimeTrackLogic == null)
        {
            // If the session logic is gone the page cannot work, so the user is sent to login with
            // a return path.
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Verify if tree object is null
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Databind data to tree
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // LOAD LANGUAGE AND RELATED RESOURCES
        loadLanguageResources();

        // Verify if page is initial loaded
        if (!IsCallback && !IsPostBack)
        {
            // Clean cache date
            Session["EmployeeSalary"] = null;

            // Verify if user has permission to access this page
            if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                // Expand tree
                TreeDeps.ExpandAll();
                // Do audit
                string p = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AccumulatedSalaryPerMonth", "PT"));
                string en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AccumulatedSalaryPerMonth", "EN"));
                string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AccumulatedSalaryPerMonth", "FR"));
                string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AccumulatedSalaryPerMonth", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, en, fr, es, loggedIdUser, "Portal");

                // Save session log
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Set now as initial date filter
                this.ASPxDateEdit1.Date = DateTime.Now;

                // Init page
                InitData();

                // Check tree view nodes
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            }
        }
    }

    /// <summary>
    /// Method that loads language and monetary resources
    /// </summary>
    private void loadLanguageResources()
    {
        // Set language
        setLanguageFromSelect();

        // SET PAGE LANGUAGE
        this.Label28.Text = Resources.Localization.Resx.AccumulatedSalaryPerMonth;        
        this.ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        this.ASPxLabel3.Text = Resources.Localization.Resx.Month + ":";
        this.ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    /// <summary>
    /// Method that set initial data
    /// </summary>
    private void InitData()
    {
        // Verify fi user can only see his data
        if (OnlyIsData)
        {
            this.TreeDeps.Enabled = false;
            this.TreeDeps.Visible = false;
            this.ddNodes.Visible = false;

            this.ASPxLabel1.Visible = false;
        }
    }

    /// <summary>
    /// Method that generates employee salary report
    /// </summary>
    private void GenerateReport()
    {
        // Verify if datatable is null or records count is zero
        if (result == null || result.Rows.Count == 0)
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {

            XtraReportSalary myReport = new XtraReportSalary(TimeTrackLogic.Logic);
            // Add report data
            myReport.addData(result, this.ASPxDateEdit1.Date.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

            // Show asp report viewer
            this.ASPxWebDocumentViewer1.Visible = true;

            // Set cache
            Session["EmployeeSalary"] = myReport;

            this.ASPxWebDocumentViewer1.OpenReport(myReport);


        }
    }
    #endregion

    #region Control Events

    /// <summary>
    /// This method is executed when generate report button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">EventArgs</param>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Verify if user has permission to access this page
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        #region AUDIT

        string Name = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

            if (rows.Length > 0)
            {
                if (Name != "")
                    Name += ", ";
                Name += Convert.ToInt32(rows[0]["number"]).ToString();
            }
        }
        string p = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), 
            new string[] { Shared.Rm_GetString("AccumulatedSalaryPerMonth", "PT"), Name, ASPxDateEdit1.Text, ASPxDateEdit1.Text });
        string en = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), 
            new string[] { Shared.Rm_GetString("AccumulatedSalaryPerMonth", "EN"), Name, ASPxDateEdit1.Text, ASPxDateEdit1.Text });
        string fr = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), 
            new string[] { Shared.Rm_GetString("AccumulatedSalaryPerMonth", "FR"), Name, ASPxDateEdit1.Text, ASPxDateEdit1.Text });
        string es = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), 
            new string[] { Shared.Rm_GetString("AccumulatedSalaryPerMonth", "ES"), Name, ASPxDateEdit1.Text, ASPxDateEdit1.Text });

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, en, fr, es, loggedIdUser, "Portal");

        #endregion

        // Call logic load data
        try
        {
            // Clean cache date
            ListEmployeesSelected = new List<string>();

            // Verify if user have selected an employee on tree
            if (OnlyIsData)
            {
                // Single quotes in the id are doubled before wrapping it in quotes, because the
                // value goes into a text list used by the query.
                result = TimeTrackLogic.Logic.DbMethods.GetSalaryAccumulatedByMonth(string.Format("'{0}'", loggedIdEmployees?.Replace("'", "''")), this.ASPxDateEdit1.Date.Date.Month, this.ASPxDateEdit1.Date.Date.Year);
            }
            else
            {
                string employeesSel = "";
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Verify if node is employee
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                    if (rows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);

                        // Keys are quoted and comma-joined into a list like 'a', 'b' with quotes
                        // escaped the same way as above.
                        string safeKey = node.Key?.Replace("'", "''");
                        employeesSel += employeesSel == "" ? string.Format("'{0}'", safeKey) : string.Format(", '{0}'", safeKey);
                    }
                }

                // An empty list means no selected node matched an employee, so no query is run.
                if (employeesSel == "")
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }


                result = TimeTrackLogic.Logic.DbMethods.GetSalaryAccumulatedByMonth(employeesSel, this.ASPxDateEdit1.Date.Date.Month, this.ASPxDateEdit1.Date.Date.Year);
            }

            // Generate report
            GenerateReport();

        }
        catch (Exception ex)
        {
            // Errors from the query or report are logged, the viewer is hidden and the user is told
            // that no report could be generated.
            time.track.utils.Shared.Log.Error(string.Empty, ex);
            Session["EmployeeSalary"] = null;
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Error", "");
        }
    }

    /// <summary>
    /// Called when unload report
    /// </summary>
    /// <param name="sender">ReportViewer object</param>
    /// <param name="e">EventArgs</param>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ReportViewer reportViewer = (sender as ReportViewer);
        reportViewer.Report = null;
    }
    #endregion
}
