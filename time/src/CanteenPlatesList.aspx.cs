/*
 * Lists canteen plates in a grid, filtered by the plate types ticked in a dropdown tree. From the
 * list the user can open a plate for editing, create one, delete one after a confirmation, or
 * export the list to an Excel file. Page_Load fills the type tree on the first request and rebinds
 * it on every request. On first load it also records an audit entry and a log line, then runs
 * LoadInitData, which queries the plates for the selected types into dtCanteenPlates. Later
 * callbacks and postbacks rebind the grid from that table, and the delete, search and export
 * handlers either read it or refresh it through LoadInitData.
 */
using System;
using System.Data;
using System.IO;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

public class CanteenPlatesList : BasePage
{
    /// <summary>
    /// Confirmation dialog texts set by loadLanguageResources. The yes field holds Resx.Confirm,
    /// the same text that ImageDeleteCanteenPlatesList_Command expects as the last confirm_value
    /// entry before it deletes.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    /// <summary>
    /// Not declared as a page control: this tree sits inside the ddNodes dropdown and is located
    /// with FindControl in Page_Load.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without TimeTrackLogic none of the queries or audit calls below can run, so the user
            // is sent to the login page and the method stops.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            // The type tree data is loaded only on the first request; callbacks and postbacks bind
            // from dtCanteenPlatesTypeTree as it already stands.
            if (!IsCallback && !IsPostBack){
                LoadCanteenPlatesType();
			}

            if (TreeDeps == null){
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // The tree is rebound on every request, not only the first, so its nodes and selection
            // exist when a callback or the search button reads them.
            TreeDeps.DataSource = dtCanteenPlatesTypeTree;
            TreeDeps.DataBind();

            // First load only: expand the tree, record a view audit entry in four languages, log
            // the visit and run the first plate query with the current tree selection.
            if (!IsCallback && !IsPostBack){
                TreeDeps.ExpandAll();

                // Each title is the localized ViewPage format string filled with the Search text
                // plus the page name, built once per language for the audit record.
                string title_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("CanteenPlatesList", "PT"));
                string title_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("CanteenPlatesList", "EN"));
                string title_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("CanteenPlatesList", "FR"));
                string title_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("CanteenPlatesList", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, title_pt, title_en, title_fr, title_es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();                
            }

            // The grid keeps no data between requests, so paging, sorting and other grid callbacks
            // need it rebound from dtCanteenPlates; a null table leaves the grid unbound.
            if (IsCallback || IsPostBack){
                if (dtCanteenPlates != null){
                    ASPxGridView1.DataSource = dtCanteenPlates;
                    ASPxGridView1.DataBind();
                }
            }            
        }
        catch (Exception ex)
        {
            // When UseCloud is set, the message is prefixed with AccountID padded on the right to
            // 20 characters. For example, account "A1" becomes "A1" followed by 18 spaces, so the
            // messages line up.
            time.track.utils.Shared.Log.Error(((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message), ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Applies the selected language to the New button, the grid column captions, the pager, the
    /// empty-data and loading texts, and the delete confirmation texts; it runs on every request.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ButtonNew.Text = Resx.New;
        
        // Every grid column must be a GridViewDataTextColumn, because each one is cast before its
        // Name is checked; a column of any other type makes the cast throw.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++){
            if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("name")){
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }

            if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("edit")){
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
            }

            if (((DevExpress.Web.GridViewDataTextColumn)this.ASPxGridView1.Columns[i]).Name.Equals("delete")){
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
            }
        }

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Builds the filter from the keys of the selected tree nodes as a comma-separated list of
    /// quoted ids (keys A and B give 'A', 'B'). It then queries the plates into dtCanteenPlates and
    /// binds the grid.
    /// </summary>
    private void LoadInitData()
    {
        string strIdTreeDepsList = "";
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // Reaching the root type key ends the loop, so that node and any selected nodes after
            // it are left out. If the root comes first, the filter stays empty.
            if (node.Key == Oids.oidCanteenPlatesType)
            {
                break;
            }

            strIdTreeDepsList += (strIdTreeDepsList == "") ? "'" + node.Key + "'" : ", '" + node.Key + "'";
        }

        dtCanteenPlates = TimeTrackLogic.Logic.DbMethods.GetCanteenPlates("", strIdTreeDepsList);

        ASPxGridView1.DataSource = dtCanteenPlates;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenPlatesCreateEdit.aspx");
    }
    /// <summary>
    /// The command argument is the plate id, passed to the create/edit page as its id query value.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();

        Response.Redirect("~/Canteen/CanteenPlatesCreateEdit.aspx?id=" + arg);
    }

    /// <summary>
    /// Deletes a plate only when the client confirmation posted Resx.Confirm as the last
    /// comma-separated value of confirm_value; any other answer does nothing.
    /// </summary>
    protected void ImageDeleteCanteenPlatesList_Command(object sender, CommandEventArgs e)
    {
        string[] text = Request.Form["confirm_value"].Split(',');
        // The command argument carries "id;name": "p1;Soup" gives id p1 for the delete and name
        // Soup for the audit title. Without a ";", reading varr[1] throws inside the try and ends
        // in the error alert.
        string[] varr = e.CommandArgument.ToString().Split(';');

        try
        {
            if (text[text.Length - 1] == Resx.Confirm)
            {
                string title_pt = string.Format(Shared.Rm_GetString("CanteenPlatesList", "PT") + " {0}", varr[1]);
                string title_en = string.Format(Shared.Rm_GetString("CanteenPlatesList", "EN") + " {0}", varr[1]);
                string title_fr = string.Format(Shared.Rm_GetString("CanteenPlatesList", "FR") + " {0}", varr[1]);
                string title_es = string.Format(Shared.Rm_GetString("CanteenPlatesList", "ES") + " {0}", varr[1]);
                // The audit entry is written before the delete is attempted, so it is recorded
                // even when DeleteCanteenPlates then fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, title_pt, title_en, title_fr, title_es, loggedIdUser, "Portal");

                // A result of zero or more counts as success, after which the grid is reloaded
                // with the current tree filter.
                if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenPlates(varr[0]) >= 0){
                    ShowAlertBox("Prato eliminado com sucesso!", "Success", "");
                    LoadInitData();
                }else{
                    ShowAlertBox("Erro ao eliminar prato!", "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete cost center: " + varr[0], ex);
            ShowAlertBox("Erro ao eliminar prato!", "Error", "");
        }
    }

    /// <summary>
    /// Exports the plate names held in dtCanteenPlates to an .xlsx file on the server and opens it
    /// in a new browser window. With a null or empty table it does nothing and shows no message.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {

        try
        {
            if (dtCanteenPlates != null && dtCanteenPlates.Rows.Count > 0)
            {
                // A trailing backslash is added when missing, so the folder path appended next
                // joins the root path correctly.
                string outputDir = Server.MapPath("~");
                if (!outputDir.EndsWith("\\")){
                    outputDir += "\\";
                }

                // The timestamp plus a GUID in format N (32 hex digits, no hyphens) make each name
                // unique: Pratos_<yyyy-MM-dd_HHmmss>_<32 hex digits>.xlsx in Downloads\Excel under
                // the site root.
                string fileName = outputDir + "Downloads\\Excel" + "\\Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();

                // Only the name column is exported, with the localized Name text as its header.
                DataTable datatable = new DataTable();
                datatable.Columns.Add(Resx.Name, typeof(string));

                for (int j = 0; j < dtCanteenPlates.Rows.Count; j++){
                    datatable.Rows.Add(new Object[]{ 
                        dtCanteenPlates.Rows[j]["name"].ToString()
                    });
                }

                wb.Worksheets.Add(datatable, "Pratos");
                // Column widths are fitted to the content before saving, and the workbook is
                // disposed once written.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                wb.Dispose();

                FileInfo fi = new FileInfo(fileName);
                if (fi.Exists) //file exists
                {
                    // The link is PortalUrl plus Downloads/Excel/ plus the file name. This works
                    // only if PortalUrl ends with "/" and serves the same folder the file was
                    // written to.
                    string webAddress = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + webAddress + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error export canteen plates: " + ex.Message, ex);
            ShowAlertBox("Erro ao exportar pratos!", "Error", "");
        }
    }

    /// <summary>
    /// Reruns the plate query with the tree's current selection.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        LoadInitData();
    }
}
