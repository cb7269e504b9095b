/*
 * Builds a detail report for chosen employees and shows it in a web document viewer, with access
 * gated by a function permission. Page_Load rebinds the employee tree inside ddNodes on every
 * request, sets the labels and checks the permission. On the first load only, it audits the visit
 * and prepares the employee table. The report button checks the permission again and audits the
 * request. It then fetches each selected employee's details into one table,
 * employeesReportEmployeesDetail, which GenerateReport turns into the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track;
using time.track.logic;
using time.track.utils;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraReports.Web;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public class EmployeesDetail : BasePage
{

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// Found inside ddNodes's template with FindControl the first time Page_Load sees it null.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Web Form Designer Generated Code
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }


    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {

        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {
        // Without TimeTrackLogic the session is over, so the page redirects to login and stops.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();


        // The permission check comes after binding and labels. A user lacking the function gets a
        // warning that points to HomeUrl, and the first-load setup below never runs.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployeesDetails))//id of the table, primary key is the table TableFunctions
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, EnumMessageType.Warning.ToString(), HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();


            // The audit text in each language is ViewPage filled with the ReportDetailsEmployee
            // resource in that language.
            string msgAuditPT = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.PT.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.PT.ToString()));
            string msgAuditEN = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.EN.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.EN.ToString()));
            string msgAuditFR = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.FR.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.FR.ToString()));
            string msgAuditES = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.ES.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.ES.ToString()));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            InitData();
            // Restores the tree selection after InitData has decided whether the picker is shown.
            CheckSelectedEmployeesTree(TreeDeps,ddNodes);

        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.ReportDetailsEmployee;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    /// <summary>
    /// OnlyIsData hides the employee picker, since only the logged employee is reported. The table
    /// copy keeps later edits away from loggedEmployeeEmployees.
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
	    

        employeesReportEmployeesDetail = loggedEmployeeEmployees.Copy();

    }

    private void GenerateReport()
    {
        // Only null is checked here. The click handler has already refused an empty table before
        // calling this.
        if (employeesReportEmployeesDetail == null)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, EnumMessageType.Info.ToString(), "");
            return;
        }

        Report_EmployeesDetail rep = new Report_EmployeesDetail(TimeTrackLogic.Logic);
        // Session["Login"].ToString() throws if the key is missing. The click handler's catch then
        // logs it, and no report opens.
        rep.addData(employeesReportEmployeesDetail, Session["Login"].ToString());
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(rep);
        Session["EmployeesDetail"] = rep;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Repeats the permission check, because a postback can reach this handler without a fresh
        // Page_Load rejection. It returns with no message.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsEmployeesDetails))//id of the table, primary key is the table TableFunctions
        {
            return;
        }
        //Para o log das tarefas concretizadas
        string selectedUsers = "";
        // Collects the employee numbers of the selected nodes for the audit text, skipping nodes
        // with no match in loggedEmployeeEmployees.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (rows.Length > 0)
            {
                if (selectedUsers != "") selectedUsers += ", ";
                selectedUsers += Convert.ToInt32(rows[0]["number"]).ToString();
            }

        }
        // ConsultReport2 takes only the report name and the employee numbers; no dates are part of
        // this report.
        string msgAuditPT = String.Format(Shared.Rm_GetString(EnumString.ConsultReport2.ToString(), EnumLanguages.PT.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.PT.ToString()), selectedUsers);
        string msgAuditEN = String.Format(Shared.Rm_GetString(EnumString.ConsultReport2.ToString(), EnumLanguages.EN.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.EN.ToString()), selectedUsers); ;
        string msgAuditFR = String.Format(Shared.Rm_GetString(EnumString.ConsultReport2.ToString(), EnumLanguages.FR.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.FR.ToString()), selectedUsers);
        string msgAuditES = String.Format(Shared.Rm_GetString(EnumString.ConsultReport2.ToString(), EnumLanguages.ES.ToString()), Shared.Rm_GetString(EnumString.ReportDetailsEmployee.ToString(), EnumLanguages.ES.ToString()), selectedUsers);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

        try
        {
            if (OnlyIsData)
            {
                // OnlyIsData reports just the logged employee, fetched directly and not through
                // the tree.
                employeesReportEmployeesDetail = TimeTrackLogic.Logic.DbMethods.getEmployee(loggedIdEmployees, true);
                GenerateReport();
            }
            else
            {

                //storing the employees selected in the 'ListEmployeesSelected' list
                ListEmployeesSelected = new List<string>();

                // Reset first, so rows from an earlier run don't carry into this one.
                employeesReportEmployeesDetail = null;
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        // Details are fetched one employee at a time. The first non-empty result
                        // is copied to give the table its columns. After that, only the first row
                        // of each result is appended by ItemArray, which relies on every call
                        // returning the same column layout. Selecting three matching employees
                        // yields three rows.
                        DataTable tmpEmployeesDetail = TimeTrackLogic.Logic.DbMethods.getEmployee(node.Key, true);

                        if (tmpEmployeesDetail != null && tmpEmployeesDetail.Rows.Count > 0)
                        {
                            if (employeesReportEmployeesDetail == null)
                            {
                                employeesReportEmployeesDetail = tmpEmployeesDetail.Copy();
                            }
                            else
                            {
                                employeesReportEmployeesDetail.Rows.Add(tmpEmployeesDetail.Rows[0].ItemArray);
                            }
                        }

                    }

                }

                // Nothing usable was found, either because no node was selected or because every
                // fetch came back empty. The warning replaces the report.
                if (employeesReportEmployeesDetail == null || employeesReportEmployeesDetail.Rows.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, EnumMessageType.Warning.ToString(), "");
                    return;
                }

                //Create Report
                GenerateReport();
            }
        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // When the viewer unloads, its Report reference is cleared, so the report object does not
        // stay attached to it.
        ReportViewer reportViewer = (ReportViewer)sender;
        reportViewer.Report = null;
    }

    /// <summary>
    /// Gives code on this page the base Master already cast to this application's MasterPage type.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
