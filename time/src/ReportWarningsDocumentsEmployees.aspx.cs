/*
 * Builds a report of employees' download and read status for the documents of selected warnings,
 * within a date range, and exports it to Excel. OnInit attaches Page_Load by hand. On every
 * request Page_Load rebinds the department/employee tree from dtDepartmentsEmployeesTree; on the
 * first request it also fills the warning list box and restores the saved filters.
 * ButtonGenerateReport_Click turns the selected warnings and permitted employees into quoted id
 * lists, queries, and stores the result in dtWarningsDocumentsEmployees. That table is rebound on
 * later postbacks and is what ImageButtonXLS_Click exports.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;
using static time.track.logic.Shared;
using time.track.utils.Shared;

public partial class ReportWarningsDocumentsEmployees : BasePage
{
    /// <summary>
    /// Not a designer field: it is found inside the ddNodes drop-down on first use in each request
    /// and reused after that.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// InitializeComponent runs before base.OnInit so the Load handler is attached before the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

	private void InitializeComponent()
	{
        Load += new EventHandler(Page_Load);
	}

	private void Page_Load(object sender, EventArgs e)
    {
        if(TimeTrackLogic == null)
        {
            // An expired session sends the user to login with the current local path, and the rest
            // of the load is skipped.
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is bound on every request before control events run, so its nodes exist when
        // ButtonGenerateReport_Click reads the selection.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // First request only. The tree is expanded fully, the audit entry uses the
        // HoursOfEmployeesBySectors key in four languages, and CheckSelectedEmployeesTree runs
        // after InitData has prepared the controls.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string nomeRegistoPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("HoursOfEmployeesBySectors", "PT"));
            string nomeRegistoEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("HoursOfEmployeesBySectors", "EN"));
            string nomeRegistoFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("HoursOfEmployeesBySectors", "FR"));
            string nomeRegistoES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("HoursOfEmployeesBySectors", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, nomeRegistoPT, nomeRegistoEN, nomeRegistoFR, nomeRegistoES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;

            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
        // Postbacks and callbacks rebind the grid from the stored result, so it shows the last
        // generated report until a new one replaces it.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = dtWarningsDocumentsEmployees;
            ASPxGridView1.DataBind();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        // Every grid column is cast to GridViewDataTextColumn, so a column of another type would
        // throw here; only the one named "task" gets a new caption.
        ASPxLabelDep.Text = Resx.Warning + ":";
        ASPxButtonReport.Text = Resx.Consult;

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if(((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("task"))
            {
                ((WebColumnBase)ASPxGridView1.Columns[i]).Caption = Resx.Task;
            }
        }
    }

    /// <summary>
    /// In OnlyIsData mode the tree, its drop-down and ASPxLabel1 are hidden, leaving only the date
    /// and warning filters. The date edits are restored from the saved filters, and the grid starts
    /// with an empty table.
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

        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;

        dtWarningsDocumentsEmployees = new DataTable();
        ASPxGridView1.DataSource = dtWarningsDocumentsEmployees;
        ASPxGridView1.DataBind();

        ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

        // Uses the same visibility rule as the warning list page: non-admins see only their own
        // warnings when OnlyAppearWarningsCreatedAndSentToEmployee is on.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.OnlyAppearWarningsCreatedAndSentToEmployee && !UserRoles.Contains(Oids.oidRolesAdmin))
        {
            dtWarnings = TimeTrackLogic.Logic.DbMethods.GetWarningsByEmployee(loggedIdEmployees);
        }
        else
        {
            dtWarnings = TimeTrackLogic.Logic.DbMethods.GetAllWarnings(loggedIdEmployees);
        }

        // Existing items are cleared before binding so a rebinding does not append duplicates;
        // each item's value is idWarnings and its text is title.
        lb.Items.Clear();
        lb.DataSource = dtWarnings;
        lb.ValueField = "idWarnings";
        lb.TextField = "title";
        lb.DataBind();
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            string warningsIds = "";
            string selectedEmployeeIds = "";
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // At least one warning must be selected; employees may be left unselected, in which
            // case an empty id list is passed to the query.
            if (lb.SelectedItems.Count == 0)
            {
                ShowAlertBox("Escolha um aviso!", "Warning", "");
                return;
            }

            // The dates are saved so InitData can restore them the next time the page is opened.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // The list is replaced on each click, so the previous selection is dropped.
            ListEmployeesSelected = new List<string>();
            foreach (ListEditItem item in lb.SelectedItems)
            {
                string warningId = item.Value.ToString().Replace("'", "''");
                // Builds a comma-separated list of quoted ids with single quotes doubled. For
                // example, selected ids 3 and 5 give "'3', '5'".
                warningsIds += warningsIds == "" ? string.Format("'{0}'", warningId) : string.Format(", '{0}'", warningId);
            }

            List<TreeListNode> selNodes = TreeDeps.GetSelectedNodes();
            foreach (TreeListNode selectedNode in selNodes)
            {
                string employeeId = selectedNode.Key.Replace("'", "''");
                // A selected node is kept only if its key appears in loggedEmployeeEmployees. The
                // DataTable filter uses the escaped key, while ListEmployeesSelected stores the
                // raw key.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", employeeId)).Length > 0)
                {
                    ListEmployeesSelected.Add(selectedNode.Key);

                    selectedEmployeeIds += selectedEmployeeIds == "" ? string.Format("'{0}'", employeeId) : string.Format(", '{0}'", employeeId);
                }
            }

            // The end date is moved to the last second of its day, so an end of day D becomes D
            // plus 23:59:59 and that whole day is included.
            dtWarningsDocumentsEmployees = TimeTrackLogic.Logic.DbMethods.GetWarningsDocumentsEmployeesByWarnings(warningsIds, selectedEmployeeIds, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            ASPxGridView1.DataSource = dtWarningsDocumentsEmployees;
            ASPxGridView1.DataBind();
            
        }
        catch (Exception ex)
        {
            // A failure leaves dtWarningsDocumentsEmployees unchanged, although the date filters
            // may already have been saved.
            Shared.Log.Error("", ex);
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // An empty or missing result shows a warning instead of creating a file.
            if (dtWarningsDocumentsEmployees != null && dtWarningsDocumentsEmployees.Rows.Count > 0)
            {

                string directory = Server.MapPath("~");
                if (!directory.EndsWith("\\"))
                    directory = directory + "\\";
                string path = directory + "Downloads\\Excel";
                // Besides the second-precision timestamp, the name carries a 32-hex-digit Guid, so
                // two exports in the same second never share a file.
                string newFile = path + "\\" + Resx.Report + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                Shared.Log.Debug("FileName: " + newFile);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                DataTable dataTable = new DataTable();


                dataTable.Columns.Add(Resx.Warning, typeof(string));
                dataTable.Columns.Add(Resx.Document, typeof(string));

                // The sheet has nine columns. Number is an integer and Download and Readed are
                // booleans, so Excel receives typed cells rather than text for these.
                dataTable.Columns.Add(Resx.Number, typeof(int));

                dataTable.Columns.Add(Resx.Name, typeof(string));
                dataTable.Columns.Add(Resx.Department, typeof(string));

                dataTable.Columns.Add(Resx.Download, typeof(bool));
                dataTable.Columns.Add(Resx.Date, typeof(string));

                dataTable.Columns.Add(Resx.Readed, typeof(bool));
                dataTable.Columns.Add(Resx.DateOccurrence, typeof(string));

                // A database null in number, download or readed makes the Convert call throw. The
                // whole export then ends with the ErrorCreatingFile alert.
                for (int i = 0; i < dtWarningsDocumentsEmployees.Rows.Count; i++)
                {
                    dataTable.Rows.Add
                    (
                        dtWarningsDocumentsEmployees.Rows[i]["title"].ToString(),
                        dtWarningsDocumentsEmployees.Rows[i]["documentName"].ToString(),

                        Convert.ToInt32(dtWarningsDocumentsEmployees.Rows[i]["number"]),
                        
                        dtWarningsDocumentsEmployees.Rows[i]["name"].ToString(),
                        dtWarningsDocumentsEmployees.Rows[i]["department"].ToString(),
                        Convert.ToBoolean(dtWarningsDocumentsEmployees.Rows[i]["download"]),
                        dtWarningsDocumentsEmployees.Rows[i]["dateDownload"].ToString(),
                        Convert.ToBoolean(dtWarningsDocumentsEmployees.Rows[i]["readed"]),
                        dtWarningsDocumentsEmployees.Rows[i]["dateReaded"].ToString()
                    );
                }

                workbook.Worksheets.Add(dataTable, Resx.Report);
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(newFile);
                }

                // The workbook has been disposed by this point. The URL under PortalUrl is
                // registered only if the saved file is found.
                FileInfo f = new FileInfo(newFile);

                if (f.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            else
            {
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }
    /// <summary>
    /// Each data row shows exactly one image of each pair. All four are hidden first, then the one
    /// matching the download and readed values is shown, with false passed to GetBool as the
    /// fallback.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            if (e.RowType != GridViewRowType.Data)
                return;

            ASPxGridView grid = sender as ASPxGridView;
            Image ImageHasDownload = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasDownload");
            Image ImageNotHasDownload = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasDownload");

            Image ImageHasReaded = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasReaded");
            Image ImageNotHasReaded = (Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasReaded");

            ImageHasDownload.Visible = false;
            ImageNotHasDownload.Visible = false;
            ImageHasReaded.Visible = false;
            ImageNotHasReaded.Visible = false;

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "download" }), false))
            {
                ImageHasDownload.Visible = true;
            }
            else
            {
                ImageNotHasDownload.Visible = true;
            }

            if (SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, new string[] { "readed" }), false))
            {
                ImageHasReaded.Visible = true;
            }
            else
            {
                ImageNotHasReaded.Visible = true;
            }

        }

        catch (Exception ex)
        {
            // Errors are logged only at debug level, so a failing row keeps whatever image
            // visibility it had reached and the grid still renders.
            Shared.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }


}
