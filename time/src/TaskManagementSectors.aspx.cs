/*
 * Lets a user pick nodes from a task tree inside a dropdown, load task-management sector rows for
 * those nodes into a grid, mark rows as done and export the result to Excel. Page_Load runs on
 * every request: it rejects a missing session, binds the tree, localizes the page, then checks the
 * licence and the user's function. A first visit is audited, logged and clears the cached result,
 * while postbacks rebind the grid from dtTaskManagementSectors. The Consult button goes through
 * refreshData, which fills that table, and both the row update and the Excel export read it
 * afterwards.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils;
using ClosedXML.Excel;
using System.IO;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;

public class TaskManagement_TaskManagementSectors : BasePage
{
    /// <summary>
    /// Holds a default label that loadLanguageResources replaces with the localized text. It is
    /// protected, so the page markup can read it.
    /// </summary>
    protected string textMoviments = "Movimentos";
    /// <summary>
    /// This tree sits inside the ddNodes dropdown template, so it is found with FindControl rather
    /// than declared directly.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelTasks;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {


        // A null TimeTrackLogic is treated as an expired session. The return stops the rest of the
        // page work after the redirect to login.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        else
        {
            if (TreeDeps == null)
            {
                // The field starts empty on each new page instance, so this lookup runs once per
                // request.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            ((ASPxDataWebControlBase)TreeDeps).DataSource = dtCostCenterTasksTree;
            ((Control)TreeDeps).DataBind();

            // Setting the language first means the alert texts below already use the user's
            // language.
            loadLanguageResources();

            // The licence check comes before the permission check. Either failure shows an alert
            // that leads to HomeUrl, and the return skips all further setup.
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdate))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            EditTask = true;
            // Only a plain first load reaches this branch; postbacks and callbacks take the rebind
            // branch below.
            if (!IsCallback && !IsPostBack)
            {
                this.TreeDeps.ExpandAll();
                // Each audit text fills the ViewPage template with the EditMovements name in one
                // of four languages, and all four are stored in one audit entry.
                String msgPT = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("EditMovements", "PT"));
                String msgEN = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("EditMovements", "EN"));
                String msgFR = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("EditMovements", "FR"));
                String msgES = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("EditMovements", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");

                //save the log
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                // Clearing the cached table keeps a result from an earlier visit from being shown
                // or exported before the user consults again.
                dtTaskManagementSectors = null;
            }
            else
            {
                // The grid needs its data source again on each postback so its own events work. If
                // no consult has run yet, the grid stays unbound.
                if (dtTaskManagementSectors != null)
                {
                    ((ASPxDataWebControlBase)this.ASPxGridView1).DataSource = this.dtTaskManagementSectors;
                    ((Control)this.ASPxGridView1).DataBind();
                }
            }
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Movements;
        ASPxButtonConsult.Text = Resx.Consult;
        #region Set Language ASPxGridView
        this.ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        this.ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        this.ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        this.ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Pages02Days;
        this.ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        this.ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;

        textMoviments = Resx.Movements;
        // Columns are matched by their Name to set localized captions. Columns of any other type
        // are skipped.
        for (int i = 0; i < this.ASPxGridView1.Columns.Count; i++)
        {
            // This compares the exact runtime type name, so a subclass of GridViewDataTextColumn
            // would not match.
            if (this.ASPxGridView1.Columns[i].GetType().Name.ToString() == "GridViewDataTextColumn")
            {
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("day"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.Day;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("sheduleName"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.ShiftSchedule;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("totHoursScales"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.ExpectedHours;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("nHorasEfe"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.EffectiveHours;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("justFunc"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.Info;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("terminal"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.Device;
                }
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Editar"))
                {
                    this.ASPxGridView1.Columns[i].Caption = Resx.Edit;
                    // The edit column is hidden when the user lacks the edit-movement function, so
                    // the edit command is not offered.
                    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalMovimentsUpdateEditMoviment))
                    {
                        this.ASPxGridView1.Columns[i].Visible = false;
                    }
                }
            }
        }
        #endregion
    }

    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        refreshData();
    }

    public void refreshData()
    {
        try
        {
            // Resets the movement chosen for the edit panel, so a new query does not keep a row id
            // from the previous result.
            idTaskManagementEmployeesOrMachinesMovements = "";

            string strNodes = "";
            // Builds a list of quoted keys. For example, nodes with keys A and B give 'A', 'B'.
            // With no selection the empty string is passed as it is.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (strNodes != "") { strNodes += ", "; }
                strNodes += string.Format("'{0}'", node.Key);
            }

            dtTaskManagementSectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementSectorsDetails(strNodes);
            ((ASPxDataWebControlBase)this.ASPxGridView1).DataSource = this.dtTaskManagementSectors;
            ((Control)this.ASPxGridView1).DataBind();
        }
        catch(Exception ex)
        {
            // A failure is only logged at debug level, and the grid keeps whatever data it was
            // bound to before.
            time.track.utils.Shared.Log.Debug("Error loadData TaskManagementSectors: " + ex.Message,ex);
        }
    }


    protected void ImageButtonEditPanel_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // The command argument, the row id bound in markup, is kept for the edit panel. The
            // startup script then calls the client-side showPanel function after the response
            // loads.
            idTaskManagementEmployeesOrMachinesMovements = e.CommandArgument.ToString();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Export happens only when a consult has produced rows; otherwise the click does
            // nothing.
            if (dtTaskManagementSectors != null && dtTaskManagementSectors.Rows.Count > 0)
            {
                // The file goes under the site root in Downloads\Excel. A trailing backslash is
                // added when MapPath lacks one, so the folder name joins correctly.
                string strCurFilePath = Server.MapPath("~");
                if (!strCurFilePath.EndsWith("\\")) { strCurFilePath += "\\"; }
                string strDownloadDirPath = strCurFilePath + "Downloads\\Excel";
                // The name combines the localized movements word with a timestamp down to seconds.
                string DownloadFilePath = strDownloadDirPath + "\\" + Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + DownloadFilePath);

                using (XLWorkbook wb = new XLWorkbook())
                {
                // The sheet gets only the day plus mov1 to mov10, relabelled R1 to R10, as text;
                // the grid's other columns are not exported.
                DataTable dt = new DataTable();

                dt.Columns.Add(Resx.Day, typeof(string));
                dt.Columns.Add("R1", typeof(string));
                dt.Columns.Add("R2", typeof(string));
                dt.Columns.Add("R3", typeof(string));
                dt.Columns.Add("R4", typeof(string));
                dt.Columns.Add("R5", typeof(string));
                dt.Columns.Add("R6", typeof(string));
                dt.Columns.Add("R7", typeof(string));
                dt.Columns.Add("R8", typeof(string));
                dt.Columns.Add("R9", typeof(string));
                dt.Columns.Add("R10", typeof(string));

                for (int r = 0; r < dtTaskManagementSectors.Rows.Count; r++)
                {
                    // ToString turns database nulls into empty cells.
                    dt.Rows.Add
                    (
                       dtTaskManagementSectors.Rows[r]["day"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov1"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov2"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov3"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov4"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov5"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov6"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov7"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov8"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov9"].ToString(),
                        dtTaskManagementSectors.Rows[r]["mov10"].ToString()
                    );
                }

                wb.Worksheets.Add(dt, Resx.Movements);
                // Worksheet 1 is the single sheet just added, so only it is resized to its
                // contents.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(DownloadFilePath);
                }

                // The download link is offered only if the saved file is found on disk.
                FileInfo objSourceFile = new FileInfo(DownloadFilePath);
                if (objSourceFile.Exists)
                {
                    // The URL joins PortalUrl with the same relative folder used on disk, so
                    // PortalUrl must address the site root and end with a slash.
                    string strDownloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + objSourceFile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + strDownloadUrl + "','_blank');", true);
                }
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Cancelling the edit and the event stops the grid from applying its own update. Only the
        // done flag is written, for the row's first key, and refreshData then runs the query again
        // with the current tree selection.
        ASPxGridView1.CancelEdit();
        e.Cancel = true;
        TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementSectorsDone(e.Keys[0].ToString(), Convert.ToBoolean(e.NewValues["done"]));
        refreshData();
    }
    protected void ASPxGridView1_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {

    }
    protected void ASPxGridView1_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
    {
    }
    /// <summary>
    /// Shadows Master with a typed cast of base.Master. An unrelated master type would raise
    /// InvalidCastException on access.
    /// </summary>
    public new MasterPage Master { get { return (MasterPage)base.Master; } }
}
