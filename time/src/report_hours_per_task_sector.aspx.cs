/*
 * Serves a report page that lists time and cost by sector, employee and machine for the tasks
 * picked in a tree between two dates, and can export them to Excel. Page_Load checks the session
 * and the task-management licence and localizes the captions. On each request that passes both
 * checks, it binds the task tree inside ddNodes to dtCostCenterTasksTree so the selection can be
 * read. The first request also logs the visit, restores the saved dates and empties the grid
 * through InitData. ButtonGenerateReport_Click loads resultHoursPerTaskPerSectors from the
 * selected tree keys; later postbacks rebind the grid to that table, and ImageButtonXLS_Click
 * writes it to a workbook that opens in a new window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.IO;
using System.DirectoryServices.AccountManagement;
using time.track.utils;
using DataLayer;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;
using Localization = time.track.logic.Resources.Localization;

using DevExpress.Web;

using DevExpress.Web.ASPxTreeList;
using ClosedXML.Excel;

public class ReportTaskManagementHoursPerTaskPerSectors : BasePage
{

    #region Controls
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// A new page object starts with this field null, so the tree is found again inside the ddNodes
    /// template on each request.
    /// </summary>
    private ASPxTreeList TreeDeps = null;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;


    #endregion

    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {

        //If Session has Expired then Redirect so that the session is cleared
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }



        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound before any click handler runs, so GetSelectedNodes in
        // ButtonGenerateReport_Click can see the nodes and their selection.
        TreeDeps.DataSource = dtCostCenterTasksTree;
        TreeDeps.DataBind();



        if (!IsCallback && !IsPostBack)
        {

            // Nodes are expanded only on the first load, so later expand and collapse changes are
            // not undone on postback.
            TreeDeps.ExpandAll();

            #region Register User Logs
            // The audit text uses the HoursOfTasksBySectors title in each of the four languages,
            // so the entry can be read in any of them.
            string descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("HoursOfTasksBySectors", "PT"));
            string descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("HoursOfTasksBySectors", "EN"));
            string descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("HoursOfTasksBySectors", "FR"));
            string descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("HoursOfTasksBySectors", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                     descriptionPT,
                                                     descriptionEN,
                                                     descriptionFR,
                                                     descriptionES,
                                                     loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            #endregion

            Session["dt"] = null;

            // The range last stored by ButtonGenerateReport_Click is offered again.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();

        }

        // Data is fetched only on a button click, so each later postback or callback rebinds the
        // grid to resultHoursPerTaskPerSectors so it can page and sort.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = resultHoursPerTaskPerSectors;
            ASPxGridView1.DataBind();
        }
    }


    #region LanguageResources

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.HoursOfTasksBySectors;
        ASPxLabelDep.Text = Localization.Resx.Tasks + ":";
        ASPxButtonReport.Text = Localization.Resx.Consult;




        // Captions are set by column Name. A column that is not a GridViewDataTextColumn makes the
        // cast throw, and names not listed here keep their markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("task"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Task;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sector"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Sector;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employeeNumber"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Number;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employee"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Employee;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("machine"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Machine;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalMinutes"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.TotalMinutes;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("cost"))
            {
                ASPxGridView1.Columns[i].Caption = Localization.Resx.Value;
            }

        }




    }
    #endregion

    #region Init Methods

    /// <summary>
    /// Binds an empty table so the grid shows no rows. It runs on the first load and again after a
    /// failed report.
    /// </summary>
    private void InitData()
    {

        resultHoursPerTaskPerSectors = new DataTable();
        ASPxGridView1.DataSource = resultHoursPerTaskPerSectors;
        ASPxGridView1.DataBind();

    }

    #endregion



    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {

        // The dates are stored before the try, so they are kept for the next visit even when the
        // report fails or no task is chosen.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        try
        {

            string taskNodes = "";

            // Each selected node key is quoted and joined with a comma, so keys A and B give 'A',
            // 'B'.
            foreach (TreeListNode t in TreeDeps.GetSelectedNodes())
            {


                if (taskNodes != "")
                {
                    taskNodes += ", ";
                }

                taskNodes += QuoteLiteral(t.Key);

            }


            // The dropdown's text is used as the sign that a task was chosen, and empty text stops
            // the report with an error alert.
            if (string.IsNullOrEmpty(ddNodes.Text))
            {
                ShowAlertBox(Localization.Resx.YouHaveToChooseATask, "Error", "");
                return;
            }

            // The end day runs to its last second: a picked day D becomes D plus one day minus one
            // second, D 23:59:59, so entries on that day are included. Unlike the sector report,
            // no total row is appended.
            resultHoursPerTaskPerSectors = TimeTrackLogic.Logic.DbMethods.GetTaskDetailsWithSectors(taskNodes,
                                                            ASPxDateEdit1.Date.Date,
                                                            ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));


            ASPxGridView1.DataSource = resultHoursPerTaskPerSectors;
            ASPxGridView1.DataBind();

        }
        catch (Exception ex)
        {
            // On failure the grid is reset to an empty table, so no earlier result stays on
            // screen, and an alert is shown.
            Log.Error("", ex);
            InitData();
            ShowAlertBox(Localization.Resx.AnErrorOccurred, "Error", "");
        }

    }

    /// <summary>
    /// Quotes one value for the list by doubling any single quote and wrapping the result, so it's
    /// becomes 'it''s'. A null value is handled as an empty value.
    /// </summary>
    private static string QuoteLiteral(string value)
    {
        return "'" + (value ?? "").Replace("'", "''") + "'";
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {

        try
        {

            // A null or empty result shows a warning instead of writing a file.
            if (resultHoursPerTaskPerSectors != null && resultHoursPerTaskPerSectors.Rows.Count > 0)
            {

                // The file goes under Downloads\Excel in the application root, named with the
                // localized title and a time stamp to the second.
                string folder = Server.MapPath("~");

                if (!folder.EndsWith("\\"))
                {
                    folder = folder + "\\";
                }

                string downloadFolder = folder + "Downloads\\Excel";

                string fileName = downloadFolder + "\\" + Localization.Resx.HoursOfTasksBySectors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileName);

                // The using block disposes of the workbook once it is saved, and the file check
                // follows outside it.
                using (IXLWorkbook wb = new XLWorkbook())
                {


                // All eight sheet columns are strings, so minutes and cost are written to the
                // workbook as text.
                DataTable dt = new DataTable();
                dt.Columns.Add(Localization.Resx.Code, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Task, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Sector, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Number, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Name, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Machine, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Total, typeof(System.String));
                dt.Columns.Add(Localization.Resx.Value, typeof(System.String));



                // Rows are copied in result order with eight fields each. If a column name is
                // missing from the result, the indexer throws and the catch below handles it.
                for (int i = 0; i < resultHoursPerTaskPerSectors.Rows.Count; i++)
                {

                    dt.Rows.Add(resultHoursPerTaskPerSectors.Rows[i]["taskCode"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["task"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["sector"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["employeeNumber"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["employee"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["machine"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["totalMinutes"].ToString(),
                                resultHoursPerTaskPerSectors.Rows[i]["cost"].ToString()
                                );
                }

                wb.Worksheets.Add(dt, Localization.Resx.Report);

                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }

                FileInfo newExcelFile = new FileInfo(fileName);


                // The file opens through PortalUrl plus the matching Downloads/Excel path. If the
                // file was not written, nothing opens.
                if (newExcelFile.Exists)
                {
                    string excelFile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + newExcelFile.Name;

                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + excelFile + "','_blank');", true);

                }

            }
            else
            {

                ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }

        }
        catch (Exception ex)
        {
            // Errors while building or saving the workbook are logged and reported with the
            // ErrorCreatingFile alert.
            Log.Error("", ex);
            ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
        }




    }

    /// <summary>
    /// Returns the page's master typed as MasterPage; the cast throws if the page uses another
    /// master type.
    /// </summary>
    public MasterPage Master
    {
        get { return ((MasterPage)base.Master); }
    }
}
