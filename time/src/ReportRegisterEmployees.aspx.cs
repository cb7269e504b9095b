/*
 * Builds an employee registration report, either for the employees picked in a department tree or,
 * when OnlyIsData is set, for the logged-in employee alone. Page_Load binds the tree on every
 * request. On the first GET only, it also clears the cached report, checks the reports permission,
 * writes audit entries and hides the picker for OnlyIsData users. ButtonGenerateReport_Click
 * checks the permission again and audits the chosen employee numbers. It then fills the inherited
 * result table with one row per employee, using card, fingerprint and face lookups, and calls
 * GenerateReport. GenerateReport either opens the report in the viewer and keeps it in Session, or
 * shows an alert when result is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using time.track.logic;
using System.Collections;
using time.track.logic.Resources.Localization;
using time.track.logic.Resources;

/// <summary>
/// Relies on BasePage members such as result, OnlyIsData, loggedEmployeeEmployees and
/// ListEmployeesSelected, which this class reads and writes but does not declare.
/// </summary>
public class ReportRegisterEmployees : BasePage
{
    protected override void OnInit(EventArgs e)
    {
        // InitializeComponent runs before base.OnInit, so Page_Load is already attached when the
        // page's load stage fires.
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
    /// Unlike the designer fields, this one is private and is never wired by the markup; Page_Load
    /// looks it up inside ddNodes by the ID "TreeDeps".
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
        // Casts the inherited Master to this project's MasterPage type, so callers get the typed
        // master without casting it themselves.
        get { return (MasterPage)base.Master; }
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            // With no TimeTrackLogic, nothing below can reach the database or resources, so the
            // page sends the user to login with the current path and stops at the return.
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            //first load of the page
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Binding happens on postbacks too, so the click handler reads GetSelectedNodes from a
        // tree that has been bound in the same request.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Everything in this block runs only on the first GET; callbacks and postbacks go straight
        // to the event handlers.
        if (!IsCallback && !IsPostBack)
        {
            //reset session
            Session["ReportRegisterEmployees"] = null;

            // Without the reports function, the alert sends the user to HomeUrl and the return
            // skips the audit, the defaults and InitData.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                // You are not allowed to access this page
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // ********** GRAVAR ACESSO **************************************
            TreeDeps.ExpandAll();
            // The same view message is built in four languages, and addSystemAudit stores all four
            // together, so one audit row covers every UI language.
            string logPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("EmployeeRegistration", "PT"));
            string logEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("EmployeeRegistration", "EN"));
            string logFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("EmployeeRegistration", "FR"));
            string logES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("EmployeeRegistration", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");
            // SaveLog additionally records the page path for this user and account, separately
            // from the system audit.
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // ***************************************************************

            InitData();
            // CheckSelectedEmployeesTree receives both the tree and its drop-down, so it can act
            // on the selection and on the drop-down that holds the tree.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // The language is set before any Resx text is read, so the labels below come out in the
        // selected language on every request.
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.EmployeeRegistration;

        //Labels
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    private void InitData()
    {
        // An OnlyIsData user can only report on themself, so the employee picker and its label are
        // hidden; the click handler then ignores the tree.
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
        // An empty result, for example when no selected node matched loggedEmployeeEmployees,
        // hides the viewer and shows an info alert instead of opening an empty report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            // There aren't data to generate the report!
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
        }
        else
        {
            var report = new time.track.EmplRegisterXtraReport(TimeTrackLogic.Logic);
            // This report receives only the row table and the brand settings; no date range or
            // company name is passed.
            report.addData(result, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            // The report is kept under the same key that Page_Load clears on the first GET.
            Session["ReportRegisterEmployees"] = report;

            //create document
            ASPxWebDocumentViewer1.OpenReport(report);
        }
    }
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // The permission is checked again here because a postback never passes through the
        // first-GET check in Page_Load.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            // You are not allowed to access this page
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Collects the employee numbers of the selected nodes that exist in
        // loggedEmployeeEmployees, comma-joined for the audit text; for example, numbers 12 and 40
        // give "12, 40".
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
        string logPT = string.Format(Shared.Rm_GetString("ConsultReport2", "PT"), Shared.Rm_GetString("EmployeeRegistration", "PT"), employees);
        // ConsultReport2 takes only the report name and the employee list, because this report has
        // no date range.
        string logEN = string.Format(Shared.Rm_GetString("ConsultReport2", "EN"), Shared.Rm_GetString("EmployeeRegistration", "EN"), employees);
        string logFR = string.Format(Shared.Rm_GetString("ConsultReport2", "FR"), Shared.Rm_GetString("EmployeeRegistration", "FR"), employees);
        string logES = string.Format(Shared.Rm_GetString("ConsultReport2", "ES"), Shared.Rm_GetString("EmployeeRegistration", "ES"), employees);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

        // Each click rebuilds result with 18 columns. The object arrays added below must list
        // their values in exactly this column order.
        result = new DataTable();
        result.Columns.Add("id", typeof(int));
        result.Columns.Add("idDevice", typeof(string));
        result.Columns.Add("idEmployees", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("idDepartment", typeof(string));
        result.Columns.Add("nameDepartment", typeof(string));
        result.Columns.Add("privilege", typeof(int));
        result.Columns.Add("passwordData", typeof(string));
        result.Columns.Add("cardData", typeof(int));
        // fingerPrintsData and facesData hold whole DataTables per row, as returned by
        // GetEmployeeFingerPrint and GetEmployeeFaces.
        result.Columns.Add("fingerPrintsData", typeof(DataTable));
        result.Columns.Add("password", typeof(bool));
        result.Columns.Add("card", typeof(bool));
        result.Columns.Add("fingerPrint", typeof(bool));
        result.Columns.Add("enable", typeof(bool));
        result.Columns.Add("customID", typeof(int));
        result.Columns.Add("facesData", typeof(DataTable));
        result.Columns.Add("face", typeof(bool));

        // Any exception below, including a lookup failure or an empty loggedEmployeeDataTable, is
        // only logged; no alert is shown and GenerateReport is not called.
        try
        {
            // Starts a fresh selection list on each click; only the tree branch adds keys to it,
            // so in OnlyIsData mode it stays empty.
            ListEmployeesSelected = new List<string>();
            if (OnlyIsData)
            {
                // Reads the logged-in employee from the first row of loggedEmployeeDataTable, so
                // that table needs at least one row.
                string numberEmpl = Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["number"]).ToString();
                string name = loggedEmployeeDataTable.Rows[0]["name"].ToString();
                string department = loggedEmployeeDataTable.Rows[0]["department"].ToString();
                ArrayList auxList = new ArrayList();

                #region val

                string logedidEmployees = "0";
                int logednumber = 0;
                string logedidDepartment = "0";
                string logednameDepartment = string.Empty;
                int logedprivilege = 0;
                string logedpasswordData = string.Empty;
                // -1 stands for no card number; it stays -1 when GetAllEmployeeCardNumber returns
                // null or no rows.
                int logedcardData = -1;
                //Id custom
                int customID = 0;
                DataTable logedfingerPrintsData = new DataTable();
                bool logedpassword = false;
                bool logedcard = false;
                bool logedfingerPrint = false;
                bool logedenable = false;
                DataTable logedface = new DataTable();
                bool logedfaceEmpl = false;

                logedpassword = false;
                logedcard = false;
                logedfingerPrint = false;
                logedenable = false;


                logedidEmployees = loggedIdEmployees;
                logednumber = Convert.ToInt32(numberEmpl);
                logedidDepartment = loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString();
                logednameDepartment = loggedEmployeeDataTable.Rows[0]["department"].ToString();
                logedpasswordData = loggedEmployeeDataTable.Rows[0]["password"].ToString();
                // A password counts as set only when its trimmed text is neither empty nor "0";
                // for example, "  " and "0" give false, while "1234" gives true.
                if (logedpasswordData.Trim() != string.Empty && logedpasswordData.Trim() != "0") logedpassword = true;

                DataTable personCode = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeCardNumber(logedidEmployees);
                if (personCode != null && personCode.Rows.Count != 0)
                {
                    // Only the first card row is used, even when the employee has several.
                    logedcardData = Convert.ToInt32(personCode.Rows[0]["number"]);

                    // A null customID from the database is stored as 0 rather than being passed to
                    // Convert.ToInt32.
                    if (personCode.Rows[0]["customID"].Equals(DBNull.Value))
                    {
                        customID = 0;
                    }
                    else
                    {
                        customID = Convert.ToInt32(personCode.Rows[0]["customID"]);
                    }

                    // Both -1 (no row) and 0 count as having no card.
                    if (logedcardData != -1 && logedcardData != 0) logedcard = true;
                }

                logedfingerPrintsData = TimeTrackLogic.Logic.DbMethods.GetEmployeeFingerPrint(logedidEmployees);
                // The fingerprint flag is true when at least one fingerprint row comes back; a
                // null table leaves it false.
                if (logedfingerPrintsData != null && logedfingerPrintsData.Rows.Count > 0) logedfingerPrint = true;

                logedface = TimeTrackLogic.Logic.DbMethods.GetEmployeeFaces(logedidEmployees);
                if (logedface != null && logedface.Rows.Count > 0) logedfaceEmpl = true;

                // enable is always true for the rows built here.
                logedenable = true;

                // Uses 0 for both id and idDevice, since this branch adds a single row.
                result.Rows.Add(new object[] { 0, 0, logedidEmployees, logednumber, name, logedidDepartment, logednameDepartment, logedprivilege, logedpasswordData, logedcardData, logedfingerPrintsData,
                logedpassword, logedcard, logedfingerPrint, logedenable, customID, logedface, logedfaceEmpl });
                #endregion

            }
            else
            {
                // Gives the added rows the ids 1, 2, 3 and so on, in the order the selected nodes
                // come back.
                int auxCounter = 0;
                foreach (TreeListNode nodeEmployee in TreeDeps.GetSelectedNodes()) // get all selected employees
                {
                    // Selected nodes whose key is not in loggedEmployeeEmployees, for example
                    // department nodes, add no row and are not counted.
                    DataRow[] dtEmployees = loggedEmployeeEmployees.Select($"idEmployees = '{nodeEmployee.Key}'");
                    if (dtEmployees.Length > 0)
                    {
                        ListEmployeesSelected.Add(nodeEmployee.Key);

                        #region new object[]
                        // Starts each employee with no card (-1) and every flag false, so no
                        // values carry over from the previous employee.
                        int pin = -1;
                        int customID = 0;
                        bool logedpassword = false;
                        bool logedcard = false;
                        bool logedfingerPrint = false;
                        bool logedenable = false;
                        bool logedfaceEmpl = false;
                        int logedprivilege = 0;

                        string logedidEmployees = nodeEmployee.Key;
                        int logednumber = Convert.ToInt32(dtEmployees[0]["number"]);
                        string logedidDepartment = dtEmployees[0]["idDepartment"].ToString();
                        string logednameDepartment = dtEmployees[0]["department"].ToString();
                        string logedpasswordData = dtEmployees[0]["password"].ToString();
                        DataTable logedfingerPrintsData;
                        DataTable logedface;

                        // Uses the same password rule as the single-employee branch: trimmed text
                        // that is empty or "0" means no password.
                        if (logedpasswordData.Trim() != string.Empty && logedpasswordData.Trim() != "0") logedpassword = true;

                        // Each selected employee costs three database calls (card, fingerprints,
                        // faces), so the time grows with the size of the selection.
                        DataTable personCode = TimeTrackLogic.Logic.DbMethods.GetAllEmployeeCardNumber(logedidEmployees);
                        if (personCode != null && personCode.Rows.Count != 0)
                        {
                            pin = Convert.ToInt32(personCode.Rows[0]["number"]);

                            if (personCode.Rows[0]["customID"].Equals(DBNull.Value))
                            {
                                customID = 0;
                            }
                            else
                            {
                                customID = Convert.ToInt32(personCode.Rows[0]["customID"]);
                            }

                            // Like logedcardData above, a pin of -1 or 0 leaves the card flag
                            // false.
                            if (pin != -1 && pin != 0) logedcard = true;
                        }

                        logedfingerPrintsData = TimeTrackLogic.Logic.DbMethods.GetEmployeeFingerPrint(logedidEmployees);
                        if (logedfingerPrintsData != null && logedfingerPrintsData.Rows.Count > 0) logedfingerPrint = true;

                        logedface = TimeTrackLogic.Logic.DbMethods.GetEmployeeFaces(logedidEmployees);
                        if (logedface != null && logedface.Rows.Count > 0) logedfaceEmpl = true;

                        logedenable = true;

                        auxCounter++;
                        // The values follow the column order of result; pin fills cardData and the
                        // employee name comes straight from the matched row.
                        result.Rows.Add(new object[] { auxCounter, 0,logedidEmployees,logednumber, dtEmployees[0]["name"].ToString(),
                        logedidDepartment, logednameDepartment,logedprivilege,logedpasswordData,pin,logedfingerPrintsData,
                            logedpassword,logedcard,logedfingerPrint,logedenable,customID, logedface, logedfaceEmpl});
                        #endregion
                    }
                }
            }

            // Unlike the other report pages, this branch has no check for an empty selection; with
            // no rows added, GenerateReport shows the no-data alert instead.
            GenerateReport();
        }
        catch (Exception ex)
        {
            // Logs the exception with an empty message.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Clears the report held by the ReportViewer that raised the Unload event.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        (sender as DevExpress.XtraReports.Web.ReportViewer).Report = null;
    }
    #endregion
}
