/*
 * Builds a report of recorded changes for chosen employees over a date range and shows it in a web
 * document viewer. Page_Load rebinds the department and employee tree inside the ddNodes dropdown
 * on every request and sets the localized labels. Only on the first load does it write an audit
 * entry and an access log, restore the stored date filters and prepare the employee table. The
 * report button audits the request, checks the dates and builds the employee set: the selected
 * tree nodes, or only the logged employee when OnlyIsData is set. GenerateData then fills
 * dtEmployeesChangesReport, and GenerateReport reads it, so GenerateData must run first.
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
using time.track.utils.Shared;

public class EmployeesChangesReport : BasePage
{

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    /// <summary>
    /// Not wired by the designer: it lives inside ddNodes's template and is looked up with
    /// FindControl on the first Page_Load that finds it null.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Web Form Designer Generated Code
    /// <summary>
    /// InitializeComponent attaches Page_Load before base.OnInit runs, so the Load handler is in
    /// place before the page reaches its Load stage.
    /// </summary>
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

    /// <summary>
    /// The tree is rebound on every request, callbacks and postbacks included, so that the click
    /// handler can read the selection from a populated tree. A missing TimeTrackLogic means the
    /// session is gone, so the page redirects and stops before touching any logic object.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // This setup runs once, on the first plain GET; callbacks and postbacks keep the values
        // the controls and inherited state already hold.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // Each language gets the same audit text: the ViewPage format string filled with the
            // Scales resource, both looked up in that language.
            string msgAuditPT = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.PT.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.PT.ToString()));
            string msgAuditEN = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.EN.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.EN.ToString()));
            string msgAuditFR = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.FR.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.FR.ToString()));
            string msgAuditES = String.Format(Shared.Rm_GetString(EnumString.ViewPage.ToString(), EnumLanguages.ES.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.ES.ToString()));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;

            //Change period simple selected filters 
            ASPxDateEdit1.Date = StartDateFilters;
            // GenerateData writes the chosen dates back to StartDateFilters and EndDateFilters, so
            // the range used in a run shows up again here on the next first load.
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            LoadListDepartments();//for all the reports
            // Runs after InitData, so the tree selection is restored once OnlyIsData has hidden or
            // kept the selection controls.
            CheckSelectedEmployeesTree(TreeDeps,ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // Sets the language first, so the Resx lookups below resolve in the chosen language.
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.Scales;
        ASPxLabel1.Text = Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
    }
    //Loads into 'Parameters.AllAuxTab.ListDepartments' 
    //List of IdDepartments readable by the logged user
    public void LoadListDepartments()
    {
        // Builds a comma-separated list of quoted department ids. For departments A and B it
        // yields "'A', 'B'". Only the first row of Roles is checked. For the admin role the list
        // stays "". If Roles has no rows, the indexer throws, the catch logs it, and the list
        // stays as the empty string set just before.
        try
        {
            //Added to cumpute ListDepartments
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            { //In case the ROLE isn't the Unity role
                foreach (DataRow row in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    // The separator goes in only when an entry already exists, so the list has no
                    // leading comma.
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", row["idDepartment"]);
                }//Adds quotes(') to the departments's IDs
                // A non-admin user with no departments gets a fixed quoted id instead of "", so
                // the list is never empty on this path.
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                { TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692"); }
            }
        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }
    }

    /// <summary>
    /// When OnlyIsData is set, the employee picker and its label are hidden, because the report is
    /// limited to the logged employee. employeesReport is a DataTable copy, so later replacing it
    /// leaves loggedEmployeeEmployees untouched.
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
	    

        dtEmployeesChangesReport = new DataTable();
        employeesReport = loggedEmployeeEmployees.Copy();

    }

    /// <summary>
    /// Turns the employee set into one quoted id list and fetches changes for it between the start
    /// of the first date and the day end of the second date. Any exception is logged and swallowed,
    /// leaving dtEmployeesChangesReport at its prior value.
    /// </summary>
    private void GenerateData()
    {

        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clears any previous report held in the session under "generatedReport" before new
            // data is built.
            this.Page.Session["generatedReport"] = null;
            //Gera a lista de ID's de empregados
            string idEmployeesListTemp = "";

            if (OnlyIsData)
            {
                idEmployeesListTemp = string.Format("'{0}'", loggedIdEmployees);
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    // Every id after the first gets a ", " prefix. Rows x, y, z give "'x', 'y',
                    // 'z'".
                    idEmployeesListTemp += idEmployeesListTemp == "" ? string.Format("'{0}'", employeesReport.Rows[i]["idEmployees"].ToString()) : string.Format(", '{0}'", employeesReport.Rows[i]["idEmployees"].ToString());
                }

            }

            // When there are no ids, no query is made and dtEmployeesChangesReport keeps its
            // previous contents.
            if (!string.IsNullOrEmpty(idEmployeesListTemp))
            {
                //Vai buscar os dados aos logs de auditoria
                dtEmployeesChangesReport = TimeTrackLogic.Logic.DbMethods.GetAllChanges(idEmployeesListTemp, ASPxDateEdit1.Date.Date, SharedUtils.GetEndDay(ASPxDateEdit2.Date));
            }
        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an info alert instead of opening an
        // empty report.
        if (dtEmployeesChangesReport == null || dtEmployeesChangesReport.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, EnumMessageType.Info.ToString(), "");
            return;
        }

        EmployeesChangesXtraReport rep = new EmployeesChangesXtraReport(TimeTrackLogic.Logic);
        // The period caption is both dates formatted for the user and joined with " - ".
        rep.addReportData(dtEmployeesChangesReport, Utils.DateTimeToStringToShowToUser(ASPxDateEdit1.Date) + " - " + Utils.DateTimeToStringToShowToUser(ASPxDateEdit2.Date), Resources.Localization.Resx.Scales, TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(rep);
        // Keeps the opened report in the session under "EmployeesChangesReport".
        Session["EmployeesChangesReport"] = rep;
    }

    /// <summary>
    /// The audit entry is written before the date check, so requests that are then rejected are
    /// still logged.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        //Para o log das tarefas concretizadas
        string selectedUsers = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // Only tree nodes whose key matches an employee in loggedEmployeeEmployees count.
            // Other nodes are skipped, both for this audit text and for the report set below.
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (rows.Length > 0)
            {
                if (selectedUsers != "") selectedUsers += ", ";
                selectedUsers += Convert.ToInt32(rows[0]["number"]).ToString();
            }

        }
        // The ConsultReport format gets four arguments: the Scales resource, the comma-joined
        // employee numbers, and the raw text of both date edits.
        string msgAuditPT = String.Format(Shared.Rm_GetString(EnumString.ConsultReport.ToString(), EnumLanguages.PT.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.PT.ToString()), selectedUsers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msgAuditEN = String.Format(Shared.Rm_GetString(EnumString.ConsultReport.ToString(), EnumLanguages.EN.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.EN.ToString()), selectedUsers, ASPxDateEdit1.Text, ASPxDateEdit2.Text); ;
        string msgAuditFR = String.Format(Shared.Rm_GetString(EnumString.ConsultReport.ToString(), EnumLanguages.FR.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.FR.ToString()), selectedUsers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string msgAuditES = String.Format(Shared.Rm_GetString(EnumString.ConsultReport.ToString(), EnumLanguages.ES.ToString()), Shared.Rm_GetString(EnumString.Scales.ToString(), EnumLanguages.ES.ToString()), selectedUsers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

        // Equal dates are allowed; only a start later than the end is refused.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, EnumMessageType.Error.ToString(), "");
            return;
        }

        //storing the employees selected in the 'ListEmployeesSelected' list
        ListEmployeesSelected = new List<string>();
        // Holds the selected employees with the columns that GenerateData reads through
        // employeesReport.
        DataTable dt = new DataTable();
        dt.Columns.Add("idEmployees", typeof(string));
        dt.Columns.Add("number", typeof(int));
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("department", typeof(string));

        try
        {
            // In OnlyIsData mode the tree is ignored, and GenerateData uses loggedIdEmployees
            // alone.
            if (OnlyIsData)
            {


                //Get Data
                GenerateData();
                //Create Report
                GenerateReport();

            }
            else
            {

                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (rows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        dt.Rows.Add(node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString());
                    }

                }

                // Warns and stops when none of the selected nodes maps to an employee, so no query
                // is made.
                if (dt.Rows.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, EnumMessageType.Warning.ToString(), "");
                    return;
                }

                // Swaps in the selection, so GenerateData builds its id list from the chosen
                // employees instead of the full copy made in InitData.
                employeesReport = dt;

                //Get Data
                GenerateData();
                //Create Report

                GenerateReport();

                dt = null;
                // Cleared after the report is built. A later run without a new selection therefore
                // does not reuse this set.
                employeesReport = null;
            }
        }
        catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // When the viewer unloads, its Report reference is dropped, so the report object is not
        // kept with the control.
        ReportViewer reportViewer = (ReportViewer)sender;
        reportViewer.Report = null;
    }

    /// <summary>
    /// Hides the base Master with a version typed as this application's MasterPage, so callers need
    /// no cast.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
