/*
 * Lists material requests for a chosen date range and set of employees, lets the user change each
 * request's status, and exports the list to Excel. Page_Load checks the session and permissions
 * and rebinds the department/employee tree on every request. On the first request only, it writes
 * an audit record, clears the stored list and loads the date pickers from the stored filters.
 * GetTable runs the query, writes the filters back and rebinds the grid. The status handlers
 * change a row's status and then call GetTable, and the grid is rebound from dtMaterialRequestList
 * on every request.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using DataLayer;
using static DataLayer.DataLayer;
using ClosedXML.Excel;
using System.IO;
using time.track.framework;
using time.track.utils;
using System.DirectoryServices.AccountManagement;
using time.track.logic.Resources.Localization;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using time.track.logic;
using DevExpress.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using DevExpress.Web.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;

public partial class MaterialRequestList : BasePage
{
    /// <summary>
    /// The tree sits inside the ddNodes dropdown, so Page_Load finds it with FindControl on ddNodes
    /// instead of using a declared field.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected string textHours = "Horas";

    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///		Método necessário para suporte ao Designer - não modifique
    ///		o conteúdo deste método com o editor de código.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load               += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // Every later step uses TimeTrackLogic, so a null value sends the user to login, passing
        // the current path, and stops the load.
        if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

        // Runs before the permission checks, whose alerts read Resx texts.
        loadLanguageResources();

        // The page needs the material requisition function. Without it, an alert is shown with
        // HomeUrl as its third argument and nothing else is loaded.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMaterialRequisition))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Lacking the create function only hides the New button; listing and status changes stay
        // available.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMaterialRequisitionCreate))
        {
            ASPxButtonNew.Visible = false;
        }
        
        // The tree is bound again on every request, including postbacks and callbacks, so that
        // GetTable can read its selected nodes.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        // First GET only. Later postbacks keep the user's dates and the list already built.
        if (!(IsCallback || IsPostBack))
        {
            TreeDeps.ExpandAll();

            // The audit title uses the PT text and the three messages use EN, FR and ES, each
            // built from the ViewPage format and the MaterialRequest name.
            var titleLogRecord = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "PT"));
            var messageLogRecord = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "EN"));
            var messageLogRecordFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "FR"));
            var messageLogRecordES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MaterialRequest", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titleLogRecord, messageLogRecord, messageLogRecordFR, messageLogRecordES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // The list is cleared so the grid starts empty until Consult is pressed.
            dtMaterialRequestList = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // Rebinding on every request lets grid callbacks such as paging find their data. The key
        // field maps row keys to idMaterialRequest.
        ASPxGridView1.KeyFieldName = "idMaterialRequest";
        ASPxGridView1.DataSource = dtMaterialRequestList;
        ASPxGridView1.DataBind();
    }

    private void GetTable()
    {
        // Writing the dates back lets the next first load of the page start from the same
        // interval.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;
        ListEmployeesSelected = new List<string>();

        // This empty table stays in place if the no-selection check below returns early, so later
        // requests bind an empty grid.
        dtMaterialRequestList = new DataTable();

        if (OnlyIsData)
        {
            // Users with OnlyIsData query only loggedIdEmployees, wrapped in quotes. The end date
            // becomes the last second of that day: day D gives D plus one day minus one second, so
            // it is D at 23:59:59. The radio list value is passed as an integer filter.
            dtMaterialRequestList = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestByEmployees(string.Format("'{0}'", loggedIdEmployees), ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), Convert.ToInt32(ASPxRadioButtonList.Value));
        }
        else
        {
            string IDEmps = "";
            // Without at least one selected node no query runs and a warning is shown.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Only nodes whose key exists in loggedEmployeeEmployees are used; the others
                    // are skipped. For keys A and B the result is "'A', 'B'". If no node passes,
                    // IDEmps stays empty and the query still runs with it.
                    if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        IDEmps += IDEmps == "" ? $"'{node.Key}'" : $", '{node.Key}'";
                    }
                }
            }

            dtMaterialRequestList = TimeTrackLogic.Logic.DbMethods.GetMaterialRequestByEmployees(IDEmps, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), Convert.ToInt32(ASPxRadioButtonList.Value));
        }

        // An empty result only shows an info alert; the grid is still bound to the empty table.
        if (dtMaterialRequestList.Rows.Count == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");
        }

        ASPxGridView1.DataSource = dtMaterialRequestList;
        ASPxGridView1.KeyFieldName = "idMaterialRequest";
        ASPxGridView1.DataBind();
    }

    private void InitData()
    {
        // OnlyIsData users always query their own records in GetTable, so the tree, its dropdown
        // and its label are hidden.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ASPxLabel3.Visible = false;
            ddNodes.Visible = false;
        }
    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Applies Verdana at size 6 to every brick the grid exporter renders.
        e.BrickStyle.Font = new Font(new FontFamily("Verdana"), 6);
    }
    
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Header, footer and group rows have none of these template controls.
            if (e.RowType != GridViewRowType.Data)
                return;

            ASPxGridView grid = sender as ASPxGridView;

            System.Web.UI.WebControls.Image ImageNotApproved = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved") as System.Web.UI.WebControls.Image;
            System.Web.UI.WebControls.Image ImageApproved = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved") as System.Web.UI.WebControls.Image;
            System.Web.UI.WebControls.Image ImagePending = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImagePending") as System.Web.UI.WebControls.Image;
            // The buttons are looked up in the alterarEstado column of ASPxGridView1, while the
            // images are looked up in any column of the sending grid.
            System.Web.UI.WebControls.ImageButton ButtonAprovar = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar") as System.Web.UI.WebControls.ImageButton;
            System.Web.UI.WebControls.ImageButton ButtonRecusar = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar") as System.Web.UI.WebControls.ImageButton;
            System.Web.UI.WebControls.ImageButton ImageButtonDisapprove = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ImageButtonDisapprove") as System.Web.UI.WebControls.ImageButton;

            // Everything is hidden first, and then the status shows the right pair. Any status
            // other than 0, 1 or 2 leaves the row with no icon and no button.
            ImagePending.Visible = false;
            ImageNotApproved.Visible = false;
            ImageApproved.Visible = false;
            ButtonAprovar.Visible = false;
            ButtonRecusar.Visible = false;
            ImageButtonDisapprove.Visible = false;

            int status = Convert.ToInt32(e.GetValue("status"));

            // A pending request (0) can be approved or rejected. An approved (1) or rejected (2)
            // request only shows the button that sets it back to 0.
            if (status == 0)
            {
                ImagePending.Visible = true;
                ButtonAprovar.Visible = true;
                ButtonRecusar.Visible = true;
            }
            else if (status == 1)
            {
                ImageApproved.Visible = true;
                ImageButtonDisapprove.Visible = true;

            }
            else if (status == 2)
            {
                ImageNotApproved.Visible = true;
                ImageButtonDisapprove.Visible = true;
            }

        }
        catch(Exception ex) 
        {
            // A missing template control or a non-numeric status throws. The exception is logged
            // here and not rethrown, so the row still renders.
            time.track.utils.Shared.Log.Error("error in ASPxGridView1_HtmlRowCreated:  "+ ex.Message,ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // Equal dates are allowed; only a start date after the end date is refused.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error","");
            return;
        }
        GetTable();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing happens when no list was loaded or it has no rows.
            if (dtMaterialRequestList != null && dtMaterialRequestList.Rows.Count > 0)
            {
                // The timestamp has one-second resolution, so two exports within the same second
                // get the same file name.
                var dateString = DateTime.Now.ToString("yyyy-MM-dd_HHmmss");
                String rootPath = Server.MapPath("~");
                // Adds a trailing backslash so the folder can be appended directly.
                if (!rootPath.EndsWith("\\")) rootPath += "\\";

                string path =  rootPath + "Downloads\\Excel";
                // Built as rootPath\Downloads\Excel\<AllMovements text>_<timestamp>.xlsx.
                string fileName = path + "\\" + time.track.logic.Resources.Localization.Resx.AllMovements + "_" + dateString +".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (var wb = new XLWorkbook())
                {


                DataTable dt = new DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Status, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Description, typeof(string));
                // This header is a fixed literal, unlike the other headers, which come from Resx.
                dt.Columns.Add("Tamanho", typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Quantity, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Date, typeof(DateTime));

                for (int i = 0; i < dtMaterialRequestList.Rows.Count; i++)
                {
                    // The value is converted through its string form. A null status throws, and
                    // the exception is logged by the catch below.
                    var status = Convert.ToInt32(dtMaterialRequestList.Rows[i]["status"].ToString());
                    string statusString;
                    // Unlike the grid, any status other than 0 or 1 is exported as Rejected.
                    switch (status)
                    {
                        case 1:
                            statusString = time.track.logic.Resources.Localization.Resx.Approved;
                            break;
                        case 0:
                            statusString = time.track.logic.Resources.Localization.Resx.Pending;
                            break;
                        default:
                            statusString = time.track.logic.Resources.Localization.Resx.Rejected;
                            break;
                    }

                    dt.Rows.Add(
                        statusString,
                        dtMaterialRequestList.Rows[i]["number"].ToString(),
                        dtMaterialRequestList.Rows[i]["name"].ToString(),
                        dtMaterialRequestList.Rows[i]["description"].ToString(),
                        dtMaterialRequestList.Rows[i]["size"].ToString(),
                        dtMaterialRequestList.Rows[i]["quantity"].ToString(),
                        Convert.ToDateTime(dtMaterialRequestList.Rows[i]["createdAt"].ToString())
                        );

                }

                // The worksheet takes the AllMovements name, and its columns are sized to their
                // contents before saving.
                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.AllMovements);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }

                FileInfo newFile = new FileInfo(fileName);
                // The browser opens the file through the portal URL, with the same Downloads/Excel
                // path under PortalUrl.
                if (newFile.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + newFile.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }

        }
        catch (Exception ex)
        {
            // Errors are only logged; the user sees no message and no window opens.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        // No query string, so the details page opens without an idMaterialRequest.
        this.Page.Response.Redirect("MaterialRequestDetails.aspx");
    }

    protected void ImageButtonEdit_Command(object sender, CommandEventArgs e)
    {
        string idMaterialRequest = e.CommandArgument.ToString();
        // The row's CommandArgument is passed unchanged as the idMaterialRequest query value.
        Response.Redirect("MaterialRequestDetails.aspx?idMaterialRequest=" + idMaterialRequest);
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        // This check runs on the server, so OnlyIsData users are refused even if the button was
        // rendered.
        if (OnlyIsData) { ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", ""); return; }
        string idMaterialRequest = e.CommandArgument.ToString();
        int statusApproved = 1;

        TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestStatus(idMaterialRequest, statusApproved);
        // Re-queries with the current filters and tree selection, so the row shows its new icon.
        // GetTable's alerts can appear again.
        GetTable();
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        if (OnlyIsData) { ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", ""); return; }
        string idMaterialRequest = e.CommandArgument.ToString();
        // Status 2 is shown as rejected in the grid.
        int statusApproved = 2;

        TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestStatus(idMaterialRequest, statusApproved); 
        GetTable();
    }

    protected void ImageButtonDisapprove_Command(object sender, CommandEventArgs e)
    {
        if (OnlyIsData) { ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", ""); return; }
        string idMaterialRequest = e.CommandArgument.ToString();
        // Setting the status back to 0 makes the row pending again, so the approve and reject
        // buttons return.
        int statusApproved = 0;

        TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestStatus(idMaterialRequest, statusApproved);
        GetTable();
    }

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Set first so that the Resx lookups below use the selected language.
        setLanguageFromSelect();
        ASPxLabel000.Text = Resx.StartDate;
        ASPxLabelFilter.Text = Resx.Filter;
        ASPxButtonConsult.Text = Resx.Consult;
        ASPxButtonNew.Text = Resx.New;
    }
}
