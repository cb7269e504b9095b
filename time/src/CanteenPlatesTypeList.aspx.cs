/*
 * Shows the canteen plate type hierarchy in a tree list where types can be renamed, removed or
 * dragged under a new parent, and writes the hierarchy back with one save. LoadData reads the
 * types into dtCanteenPlatesType. The node updating and deleting handlers change that table in
 * memory and cancel the tree's own data operations. ButtonSave_Click then calls
 * EditCanteenPlatesType for each row of the table and reloads it. Deleting a type in the database
 * goes through the static DeleteDepartment web method, which works on a new page instance of its
 * own.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class CanteenPlatesTypeList : BasePage
{
    /// <summary>
    /// Public text fields; loadLanguageResources fills deleteQ, deleteSuccess and deleteError on
    /// each request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    public string edit;
    public string deleteQ;
    public string deleteSuccess;
    public string deleteError;
    public string deleteError2;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected DevExpress.Web.ASPxButton ButtonSave;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxTreeList.ASPxTreeList ASPxTreeList1;
    protected DevExpress.Web.ASPxTreeList.TreeListCommandColumnCustomButton btnDeleteDepartment;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                string title_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Departments", "PT"));
                string title_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Departments", "EN"));
                string title_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Departments", "FR"));
                string title_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Departments", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, title_pt, title_en, title_fr, title_es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadData();
            }

            // On callbacks and postbacks the tree is rebound from the table already loaded, so it
            // shows the in-memory renames and removals made since the last load.
            if (IsCallback || IsPostBack)
            {
                if (dtCanteenPlatesType != null)
                {
                    ASPxTreeList1.DataSource = dtCanteenPlatesType;
                    ASPxTreeList1.DataBind();
                    ASPxTreeList1.ExpandAll();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message), ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void LoadData()
    {
        dtCanteenPlatesType = TimeTrackLogic.Logic.DbMethods.GetCanteenPlatesType("");

        // A primary key on the first column lets Rows.Find look rows up by id in the updating and
        // deleting handlers; DataRowCollection.Find throws on a table without one.
        dtCanteenPlatesType.PrimaryKey = new DataColumn[] { dtCanteenPlatesType.Columns[0] };

        // The row with this literal id is removed before binding, so it never appears in the tree
        // and is not written back by ButtonSave_Click.
        DataRow[] drCanteenPlatesType = dtCanteenPlatesType.Select("id = 'f218c7c4-a0dc-44e6-9b59-e14d0fc546f0'");
        if (drCanteenPlatesType.Length > 0){
            dtCanteenPlatesType.Rows.Remove(drCanteenPlatesType[0]);
        }

        ASPxTreeList1.DataSource = dtCanteenPlatesType;
        ASPxTreeList1.DataBind();
        ASPxTreeList1.ExpandAll();
    }

    /// <summary>
    /// Records the drop target's id as the node's new idFather, or the root type key when the node
    /// is dropped at top level. Handled marks the drop as processed here, and nothing reaches the
    /// database until ButtonSave_Click.
    /// </summary>
    protected void ASPxTreeList1_ProcessDragNode(object sender, DevExpress.Web.ASPxTreeList.TreeListNodeDragEventArgs e)
    {
        if (e.NewParentNode["id"] != null){
            e.Node["idFather"] = e.NewParentNode["id"];
        }
        else{
            // No parent node.
            e.Node["idFather"] = Oids.oidCanteenPlatesType;
        }
        e.Handled = true;

    }

    protected void ASPxTreeList_NodeUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // Only the name is copied into the in-memory row. Cancelling the event and the edit keeps
        // the tree from running its own update, so the rename is stored only when ButtonSave_Click
        // runs.
        dtCanteenPlatesType.Rows.Find(e.Keys["id"])["name"] = e.NewValues["name"];

        e.Cancel = true;
        ASPxTreeList1.CancelEdit();
    }

    protected void ASPxTreeList_NodeDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        // The row is removed from the in-memory table only; cancelling skips the tree's own
        // delete, and ButtonSave_Click edits just the rows that remain.
        DataRow rowToDelete = dtCanteenPlatesType.Rows.Find(e.Keys["id"]);

        dtCanteenPlatesType.Rows.Remove(rowToDelete);

        e.Cancel = true;
    }

    /// <summary>
    /// Writes each data row's parent key into a nodeParent HTML attribute, empty for top-level
    /// nodes, so the rendered rows carry the hierarchy.
    /// </summary>
    protected void tlData_HtmlRowPrepared(object sender, TreeListHtmlRowEventArgs e)
    {
        ASPxTreeList tlRegions = sender as ASPxTreeList;
        if (e.RowKind == TreeListRowKind.Data)
        {
            TreeListNode parentNode = tlRegions.FindNodeByKeyValue(e.NodeKey).ParentNode;
            e.Row.Attributes.Add("nodeParent", parentNode == null ? string.Empty : parentNode.Key);
        }
    }

    /// <summary>
    /// Appends pNode and then all its descendants to dt depth first, each as id, name, idFather; dt
    /// must have those three columns in that order. For a root A with children B (which has child
    /// C) and D, the rows come out A, B, C, D.
    /// </summary>
    public static void reloadTree(TreeListNode pNode, DataTable dt)
    {
        if (pNode.HasChildren)
        {
            string id = pNode.GetValue("id").ToString();
            string name = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();

            dt.Rows.Add(id, name, idFather);

            foreach (TreeListNode node in pNode.ChildNodes){
                reloadTree(node, dt);
            }
        }
        else
        {
            string id = pNode.GetValue("id").ToString();
            string name = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();

            dt.Rows.Add(id, name, idFather);
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenPlatesTypeCreateEdit.aspx");
    }

    protected void ImageCanteenPlatesTypeList_Command(object sender, CommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();

        Response.Redirect("~/Canteen/CanteenPlatesTypeCreateEdit.aspx?id=" + arg);
    }

    /// <summary>
    /// Static page methods run without a page request behind them, so this one builds its own page
    /// instance and returns -1 when that instance has no TimeTrackLogic.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod()]
    public static int DeleteDepartment(string id)
    {
        CanteenPlatesTypeList cptl = new CanteenPlatesTypeList();

        if (cptl.TimeTrackLogic == null)
        {
            return -1;
        }

        int result = cptl.deleteCanteenPlatesType(id);

        return result;
    }

    /// <summary>
    /// Deletes the type in the database, then reloads the list and returns the delete result
    /// unchanged. ASPxTreeList1 is replaced with a new control first, because a page made with new
    /// has no markup control for LoadData to bind.
    /// </summary>
    public int deleteCanteenPlatesType(string id)
    {
        int result = TimeTrackLogic.Logic.DbMethods.DeleteCanteenPlatesType(id);

        ASPxTreeList1 = new ASPxTreeList();
        LoadData();

        return result;
    }

    /// <summary>
    /// Flattens the current tree into dt with reloadTree, then writes every row of
    /// dtCanteenPlatesType back through EditCanteenPlatesType, counting results above -1 as
    /// updated.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("id", typeof(string));
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("idFather", typeof(string));

        foreach (TreeListNode rootNode in ASPxTreeList1.Nodes){
            if (ASPxTreeList1.Nodes.Count > 0){
                reloadTree(rootNode, dt);
            }
            else{
                string id = rootNode.GetValue("id").ToString();
                string name = rootNode.GetValue("name").ToString();
                string idFather = rootNode.GetValue("idFather").ToString();

                dt.Rows.Add(id, name, idFather);
            }
        }

        int numUpdated = 0;
        if (dtCanteenPlatesType != null && dtCanteenPlatesType.Rows.Count > 0){
            for (int j = 0; j < dtCanteenPlatesType.Rows.Count; j++){
                if (TimeTrackLogic.Logic.DbMethods.EditCanteenPlatesType(dtCanteenPlatesType.Rows[j]["id"].ToString(), dtCanteenPlatesType.Rows[j]["idFather"].ToString(), dtCanteenPlatesType.Rows[j]["name"].ToString()) > -1){
                    numUpdated++;
                }
            }
        }

        // The error alert shows only when no row was updated, which includes an empty table; a
        // single successful row is enough for the success message.
        if (numUpdated == 0){
            ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + Resx.ErrorUpdateService + "</div>\");", true);
            return;
        }

        // Reloading from the database replaces the in-memory table, so the tree shows what was
        // stored.
        LoadData();

        ASPxTreeList1.DataSource = dtCanteenPlatesType;
        ASPxTreeList1.DataBind();
        ASPxTreeList1.ExpandAll();

        ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertSuccess", "AlertSuccess(\"<div>Departamentos atualizados com sucesso</div>\"); ", true);

    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonNew.Text = Resx.New;
        ButtonSave.Text = Resx.Save;
        deleteQ = Resx.DeleteQuestion;
        deleteSuccess = Resx.SuccessfullyDeleted;
        deleteError = Resx.ErrorDeleting;
    }
}
