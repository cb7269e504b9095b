/*
 * Builds a grid report of machine time per task and sector for a date range and a chosen set of
 * machines, and can export it to an Excel file. Page_Load checks the session and the module
 * licence. On the first request it records an audit entry, restores the saved date filters and
 * fills the machine list through InitData and GetSectors. The report button validates the input,
 * queries the rows, appends a total row and binds the result to the grid. The export button reads
 * the same resultMachinesBySectors table, so it only has data after a successful query, and that
 * table is rebound to the grid on each postback or callback.
 */
using System.Data;
using System;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using System.IO;
using Shared = time.track.utils.Shared;
using time.track.utils.Shared;


public partial class ReportTaskManagementMachineHoursBySector : BasePage
{
    #region Web Content
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    #endregion

    /// <summary>
    /// Returns the base Master cast to MasterPage; the cast throws if the page uses another master
    /// type.
    /// </summary>
    public MasterPage Master { get { return (MasterPage)base.Master; } }

    #region Init and Load

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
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

    private void Page_Load(object sender, EventArgs e)
    {
        // With no logic object for the session, the user is sent to the login page and nothing
        // else on the page runs.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Runs on every request, postbacks included, so captions follow the selected language.
        loadLanguageResources();

        // Without the task management module the user gets an alert that sends them to the home
        // page, and no data is loaded.
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            this.ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // The audit entry, the log line and the filter set-up happen once per page visit, not on
        // each postback.
        if (!IsCallback && !IsPostBack)
        {
            #region COMMUNICATION

            // The same audit text is built in each of the four languages the audit call takes,
            // from the ViewPage format and the report name.
            string audit_action_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MachineHoursBySector", "PT"));

            string audit_action_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MachineHoursBySector", "EN"));

            string audit_action_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MachineHoursBySector", "FR"));

            string audit_action_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MachineHoursBySector", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_action_pt, audit_action_en, audit_action_fr, audit_action_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            #endregion
            Session["dt"] = null;
            // Restores the dates last used for a report, kept in StartDateFilters and
            // EndDateFilters, which the report button updates.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();

        }
        // ASPxGridView needs its data source on every round trip to serve paging, sorting and
        // other callbacks, so the last result table is rebound here; Load runs before any button
        // handler.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = resultMachinesBySectors;
            ASPxGridView1.DataBind();
        }
    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.MachineHoursBySector;
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabelDep.Text = Resx.Machines + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.Consult;

        // Captions are matched by column Name, not by position; every column must be a
        // GridViewDataTextColumn or the cast throws, and columns with other names keep their
        // markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("task"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Task;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sector"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Sector;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("machine"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Machine;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalMinutes"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.TotalMinutes;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("cost"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Value;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employeeFinished"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.WhoFinished;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employeestarted"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.WhoStarted;
            }
        }
    }
    /// <summary>
    /// Binds an empty table first so the grid starts with no rows, then loads the machine list into
    /// the list box found inside the dropdown under the id "listBox".
    /// </summary>
    private void InitData()
    {
        resultMachinesBySectors = new DataTable();
        ASPxGridView1.DataSource = resultMachinesBySectors;
        ASPxGridView1.DataBind();
        ASPxListBox list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetSectors();
        list.Items.Clear();
        list.DataSource = _dtMachines;
        // idMachines becomes each item's value, which the report button parses as a Guid; name is
        // the text shown.
        list.ValueField = "idMachines";
        list.TextField = "name";
        list.DataBind();
    }

    /// <summary>
    /// Builds _dtMachines from the enabled machines with an extra entry first. Clone copies only
    /// the schema, so the rows are added separately.
    /// </summary>
    private void GetSectors()
    {
        DataTable dtMachines = TimeTrackLogic.Logic.DbMethods.getAllMachinesEnabled();
        _dtMachines = dtMachines.Clone();
       
        // The extra row is filled by column position, index 0 and index 2, so the query result
        // must keep that column order for the entry to line up with the idMachines and name fields
        // the list binds to.
        DataRow newRow = _dtMachines.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[2] = Resx.AllM;
        _dtMachines.Rows.InsertAt(newRow, 0);
        // Each machine row is copied through its ItemArray after the inserted row, keeping the
        // query's order.
        for (int i = 0; i < dtMachines.Rows.Count; i++)
        {
            _dtMachines.Rows.Add(dtMachines.Rows[i].ItemArray);
        }
    }
    #endregion

    #region Generate Document
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // A start date after the end date is rejected before any filter is saved or query run.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                this.ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Saved even if the later query fails, so the next visit shows these dates.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            string ids = "";
            ASPxListBox list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            // An empty selection stops here; the previous result stays in the grid.
            if (list.SelectedItems.Count == 0)
            {
                this.ShowAlertBox(Resx.PleaseSelectAMachine, "Warning", "");
                return;
            }
            // Turns the selection into a comma-separated list of quoted Guids, such as "'id1',
            // 'id2'" for two items. Items whose value is null or not a Guid are skipped, so only
            // parsed Guid text enters the list, and the list stays empty if nothing parses.
            foreach (ListEditItem item in list.SelectedItems)
            {
                Guid idMachine;
                if (item.Value == null || !Guid.TryParse(item.Value.ToString(), out idMachine)) continue;
                ids += ids == "" ? string.Format("'{0}'", idMachine.ToString()) : string.Format(", '{0}'", idMachine.ToString());
            }
            // The end bound is the end date at midnight plus one day minus one second, 23:59:59 on
            // the end day, so the whole last day is included.
            resultMachinesBySectors = TimeTrackLogic.Logic.DbMethods.GetMachinesSector(ids, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            int totalMinutes = 0;
            double cost = 0;
            // Sums the rows for the total line: rows of 30 and 45 minutes give 75. A null
            // totalMinutes makes Convert.ToInt32 throw and lands in the catch; a cost that
            // GetDouble cannot read counts as 0.
            foreach (DataRow row in resultMachinesBySectors.Rows)
            {
                totalMinutes += Convert.ToInt32(row["totalMinutes"]);
                cost += SharedUtils.GetDouble(row["cost"],0);
            }
            // The total row fills only task, totalMinutes and cost, leaving its other columns
            // empty. It is part of the table, so the Excel export includes it too.
            DataRow r = resultMachinesBySectors.NewRow();
            r["task"] = Resx.Total;
            r["totalMinutes"] = totalMinutes;
            r["cost"] = cost;
            resultMachinesBySectors.Rows.Add(r);
            ASPxGridView1.DataSource = resultMachinesBySectors;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            // On any failure the grid is cleared and the stored result emptied, so a later export
            // reports that there is no data.
            Shared.Log.Error("", ex);
            resultMachinesBySectors = new DataTable();
            ASPxGridView1.DataSource = resultMachinesBySectors;
            ASPxGridView1.DataBind();
            this.ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }
    #endregion
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            // A null or empty result, as after a failed query, gives the no-data warning instead
            // of a file.
            if (resultMachinesBySectors != null && resultMachinesBySectors.Rows.Count > 0)
            {
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith("\\")) serverPath += "\\";
                // Files go under the site root's Downloads\Excel folder, named from the localized
                // report title plus a timestamp to the second.
                string path = serverPath + "Downloads\\Excel";
                path = path + "\\" + Resx.MachineHoursBySector + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + path);
                using (var wb = new XLWorkbook())
                {
                // Export copy with localized headers and every value as text. Columns are read by
                // name, including taskCode, which the grid does not show, so a result missing any
                // of them throws and gives the file-error alert. Empty cells, as in the total row,
                // become empty strings.
                DataTable dtExport = new DataTable();
                dtExport.Columns.Add(Resx.Code, typeof(string));
                dtExport.Columns.Add(Resx.Task, typeof(string));
                dtExport.Columns.Add(Resx.Sector, typeof(string));
                dtExport.Columns.Add(Resx.Machine, typeof(string));
                dtExport.Columns.Add(Resx.Total, typeof(string));
                dtExport.Columns.Add(Resx.Value, typeof(string));
                dtExport.Columns.Add(Resx.WhoStarted, typeof(string));
                dtExport.Columns.Add(Resx.WhoFinished, typeof(string));

                for (int i = 0; i < resultMachinesBySectors.Rows.Count; i++)
                {
                    dtExport.Rows.Add(new object[] {resultMachinesBySectors.Rows[i]["taskCode"].ToString(),resultMachinesBySectors.Rows[i]["task"].ToString(), resultMachinesBySectors.Rows[i]["sector"].ToString(),
                    resultMachinesBySectors.Rows[i]["machine"].ToString(), resultMachinesBySectors.Rows[i]["totalMinutes"].ToString(), resultMachinesBySectors.Rows[i]["cost"].ToString(),
                    resultMachinesBySectors.Rows[i]["employeestarted"].ToString(),resultMachinesBySectors.Rows[i]["employeeFinished"].ToString()});
                }
                wb.Worksheets.Add(dtExport, Resx.Report);
                // Sizes the columns of the single sheet just added to fit their contents.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(path);
                }
                FileInfo TheFile = new FileInfo(path);
                // The file is offered only if it exists after saving: a startup script opens its
                // portal URL in a new window, with the relative path matching the folder the file
                // was saved to.
                if (TheFile.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + TheFile.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            else
            {
                this.ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
            this.ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }

}
