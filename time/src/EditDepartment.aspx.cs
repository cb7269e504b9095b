/*
 * Edits the department tree in a DevExpress tree list. Dragging a node to a new parent, and
 * editing or deleting a node, change only a table kept in sessionDataTableDepartmentEdit; Save
 * then sends each remaining row to changeDepartment. LoadInitData copies
 * loggedEmployeeDepartments, drops one fixed department, keys the copy by its first column and
 * binds it, and postbacks and callbacks rebind from that table. Save and the DeleteDepartment page
 * method both reload the shared department lists in AllAuxTab and loggedEmployeeDepartments and
 * then call LoadInitData, so the tree again shows the stored state.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.logic.Resources.Localization;

public partial class Configurations_EditDepartment : BasePage
{
    public string delete;
    public string yes;
    public string no;

    public string edit;
    /// <summary>
    /// Localized texts for the delete question, success and the two error messages, filled by
    /// loadLanguageResources on every request.
    /// </summary>
    public string deleteQ;
    public string deleteSuccess;
    public string deleteError;
    public string deleteError2;

    protected void Page_Load(object sender, EventArgs e)
    {

        try
        {
            // A missing logic object is treated as an expired session; the user goes to login with
            // the current path passed along.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();


            // Without the departments read function the page shows a warning with HomeUrl as its
            // target and stops before binding.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDepartmentsRead))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }


            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDepartmentsCreate)) { ButtonNew.Visible = false; }

            // Only the first GET writes the audit entry and the access log and loads the tree;
            // postbacks reuse the session table.
            if (!IsCallback && !(IsPostBack))
            {
                string pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Departments", "PT"));
                string gb = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Departments", "EN"));
                string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Departments", "FR"));
                string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Departments", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, gb, fr, es, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                // Rebinding and expanding on every postback keeps the tree's nodes, and any
                // unsaved edits in the session table, in place.
                if (sessionDataTableDepartmentEdit != null)
                {
                    ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
                    ASPxTreeList1.DataBind();
                    ASPxTreeList1.ExpandAll();
                }
            }

        }
        catch (Exception er)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + er.Message, er);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void LoadInitData()
    {
        // Copy() makes a separate table, so removing the fixed department and setting the primary
        // key leave loggedEmployeeDepartments unchanged.
        DataTable dtDepartments = loggedEmployeeDepartments.Copy();

        DataRow[] department = dtDepartments.Select("idDepartment = '623e6c22-5f51-469d-851e-818b95d5bf33'");
        if (department.Length > 0)
        {
            dtDepartments.Rows.Remove(department[0]);
        }

        if (dtDepartments != null)
        {
            sessionDataTableDepartmentEdit = dtDepartments;
            // Rows.Find in NodeUpdating and NodeDeleting looks rows up by the idDepartment key
            // value and depends on this primary key.
            sessionDataTableDepartmentEdit.PrimaryKey = new DataColumn[] { sessionDataTableDepartmentEdit.Columns[0] };
            ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
            ASPxTreeList1.DataBind();
            ASPxTreeList1.ExpandAll();
        }
    }

    /// <summary>
    /// Re-parents the dragged node by writing the new parent's idDepartment into its idFather, or
    /// Oids.oidDepartment when the target has no id; Handled = true stops the tree's own move
    /// processing.
    /// </summary>
    protected void ASPxTreeList1_ProcessDragNode(object sender, DevExpress.Web.ASPxTreeList.TreeListNodeDragEventArgs e)
    {
        if (e.NewParentNode["idDepartment"] != null)
            e.Node["idFather"] = e.NewParentNode["idDepartment"];
        else
            e.Node["idFather"] = Oids.oidDepartment;
        e.Handled = true;
    }

    /// <summary>
    /// Copies the edited values into the session row by position (columns 2 to 5: name,
    /// description, code, css), then cancels the tree's update and closes the editor, so nothing
    /// reaches the database until Save.
    /// </summary>
    protected void ASPxTreeList_NodeUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        DataRow rowEdit = sessionDataTableDepartmentEdit.Rows.Find(e.Keys["idDepartment"]);
        rowEdit[2] = e.NewValues["name"];
        rowEdit[3] = e.NewValues["description"];
        rowEdit[4] = e.NewValues["code"];
        rowEdit[5] = e.NewValues["css"];
        e.Cancel = true;
        ASPxTreeList1.CancelEdit();
    }

    /// <summary>
    /// Removes the row only from the session table; cancelling stops the tree from trying to delete
    /// it through its data source.
    /// </summary>
    protected void ASPxTreeList_NodeDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
    {
        DataRow row = sessionDataTableDepartmentEdit.Rows.Find(e.Keys["idDepartment"]);
        sessionDataTableDepartmentEdit.Rows.Remove(row);

        e.Cancel = true;
    }

    /// <summary>
    /// Each data row gets a nodeParent HTML attribute holding its parent node's key, or an empty
    /// string for a root node.
    /// </summary>
    protected void tlData_HtmlRowPrepared(object sender, DevExpress.Web.ASPxTreeList.TreeListHtmlRowEventArgs e)
    {
        ASPxTreeList treeList = sender as ASPxTreeList;
        if (e.RowKind == TreeListRowKind.Data)
        {
            TreeListNode parent = treeList.FindNodeByKeyValue(e.NodeKey).ParentNode;
            e.Row.Attributes.Add("nodeParent", parent == null ? string.Empty : parent.Key);
        }
    }

    /// <summary>
    /// Depth-first walk that adds the node's row and then recurses into its children, so parents
    /// come before children; e.g. root A with children B and C adds A, B, C in that order.
    /// </summary>
    public static void reloadTree(TreeListNode pNode, DataTable dtDepartmentsNew)
    {
        if (pNode.HasChildren)
        {
            string idDepartment = pNode.GetValue("idDepartment").ToString();
            string name = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();
            string description = pNode.GetValue("description").ToString();
            string code = pNode.GetValue("code").ToString();
            string css = pNode.GetValue("css").ToString();
            dtDepartmentsNew.Rows.Add(idDepartment, name, idFather, description, code, css);
            foreach (TreeListNode t in pNode.ChildNodes)
                reloadTree(t, dtDepartmentsNew);
        }
        else
        {
            string idDepartment = pNode.GetValue("idDepartment").ToString();
            string name = pNode.GetValue("name").ToString();
            string idFather = pNode.GetValue("idFather").ToString();
            string description = pNode.GetValue("description").ToString();
            string code = pNode.GetValue("code").ToString();
            string css = pNode.GetValue("css").ToString();
            dtDepartmentsNew.Rows.Add(idDepartment, name, idFather, description, code, css);
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/AddDepartment.aspx");
    }

    protected void ImageEditDepartment_Command(object sender, CommandEventArgs e)
    {
        string id = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddDepartment.aspx?idDepartment=" + id.ToString());
    }

    /// <summary>
    /// Page method for client script: it builds a new page instance and returns deleteDepartment's
    /// result code to the caller.
    /// </summary>
    [WebMethod, System.Web.Script.Services.ScriptMethod]
    public static int DeleteDepartment(string idDepartment, string departmentName)
    {
        Configurations_EditDepartment edit = new Configurations_EditDepartment();
        return edit.deleteDepartment(idDepartment, departmentName);
    }

    /// <summary>
    /// Binds a fresh tree to the session table and compares the id only against root nodes, since
    /// Nodes is not descended. Returns -2 when the department has users and employees, -1 when no
    /// root node matches, otherwise delDepartment's result.
    /// </summary>
    public int deleteDepartment(string idDepartment, string departmentName)
    {
        ASPxTreeList1 = new ASPxTreeList();
        ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
        ASPxTreeList1.DataBind();
        ASPxTreeList1.ExpandAll();

        foreach (TreeListNode t in ASPxTreeList1.Nodes)
        {
            string idDepartmentApply = t.GetValue("idDepartment").ToString();
            if (idDepartment == idDepartmentApply)
            {
                string containsUser = TimeTrackLogic.Logic.DbMethods.hasuser(idDepartmentApply);
                string containsEmployees = TimeTrackLogic.Logic.DbMethods.hasEmployees(idDepartmentApply);
                // A result of "0" from either check lets the delete go ahead; -2 is returned only
                // when both differ from "0".
                if (containsUser != "0" && containsEmployees != "0")
                {
                    return -2;
                }
                else
                {
                    // Users and employees are unbound before the delete, and the audit entry is
                    // written before delDepartment runs, so it is recorded whatever the delete
                    // returns.
                    TimeTrackLogic.Logic.DbMethods.unboundUserDepart(idDepartmentApply);
                    TimeTrackLogic.Logic.DbMethods.unboundEmployeesDepart(idDepartmentApply);

                    string pt = string.Format(Shared.Rm_GetString("Department", "PT") + " {0}", departmentName);
                    string gb = string.Format(Shared.Rm_GetString("Department", "EN") + " {0}", departmentName);
                    string fr = string.Format(Shared.Rm_GetString("Department", "FR") + " {0}", departmentName);
                    string es = string.Format(Shared.Rm_GetString("Department", "ES") + " {0}", departmentName);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, pt, gb, fr, es, loggedIdUser, "Portal");

                    int deleteDepart = TimeTrackLogic.Logic.DbMethods.delDepartment(idDepartmentApply);
                    // Refreshes the shared and per-user department lists from the database and
                    // rebuilds the list for admin or non-admin use, so LoadInitData resets the
                    // session table to the stored tree.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
                    loggedEmployeeDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments;
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.LoadListDepartments(TimeTrackLogic.Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin));
                    LoadInitData();
                    return deleteDepart;
                }
            }
        }


        return -1;
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // Flattens the tree's current nodes into dtDepartmentsNew through reloadTree, with parents
        // before children.
        DataTable dtDepartmentsNew = new DataTable();
        dtDepartmentsNew.Columns.Add("idDepartment", typeof(string));
        dtDepartmentsNew.Columns.Add("name", typeof(string));
        dtDepartmentsNew.Columns.Add("idFather", typeof(string));
        dtDepartmentsNew.Columns.Add("description", typeof(string));
        dtDepartmentsNew.Columns.Add("code", typeof(string));
        dtDepartmentsNew.Columns.Add("css", typeof(string));

        foreach (TreeListNode t in ASPxTreeList1.Nodes)
        {
            if (ASPxTreeList1.Nodes.Count > 0)
                reloadTree(t, dtDepartmentsNew);
            else
            {
                string idDepartment = t.GetValue("idDepartment").ToString();
                string name = t.GetValue("name").ToString();
                string idFather = t.GetValue("idFather").ToString();
                string description = t.GetValue("description").ToString();
                string code = t.GetValue("code").ToString();
                string css = t.GetValue("css").ToString();
                dtDepartmentsNew.Rows.Add(idDepartment, name, idFather, description, code, css);
            }
        }

        // Every row of the session table is sent to changeDepartment with its id, parent, name,
        // description, code and css; each call not returning -1 counts as a success.
        int totalUpdateSuccess = 0;
        if (sessionDataTableDepartmentEdit != null && sessionDataTableDepartmentEdit.Rows.Count > 0)
        {
            for (int row = 0; row < sessionDataTableDepartmentEdit.Rows.Count; row++)
            {
                if (TimeTrackLogic.Logic.DbMethods.changeDepartment(sessionDataTableDepartmentEdit.Rows[row]["idDepartment"].ToString(), sessionDataTableDepartmentEdit.Rows[row]["idFather"].ToString(), sessionDataTableDepartmentEdit.Rows[row]["name"].ToString(),
                    sessionDataTableDepartmentEdit.Rows[row]["description"].ToString(),
                    sessionDataTableDepartmentEdit.Rows[row]["code"].ToString(),
                    sessionDataTableDepartmentEdit.Rows[row]["css"].ToString()) != -1)
                {
                    totalUpdateSuccess++;
                }
            }
        }

        // The error alert appears only when no row succeeded; a single success takes the success
        // path, even if other rows failed.
        if (totalUpdateSuccess == 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + time.track.logic.Resources.Localization.Resx.ErrorUpdateService + "</div>\");", true);

        }
        else
        {
            
            // Reloads departments from the database into the shared and per-user lists before
            // LoadInitData rebuilds the session table from them.
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments( loggedIdUser);
            loggedEmployeeDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments ;
            TimeTrackLogic.Logic.Parameters.AllAuxTab.LoadListDepartments(TimeTrackLogic.Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin));
            LoadInitData();

            ASPxTreeList1.DataSource = sessionDataTableDepartmentEdit;
            ASPxTreeList1.DataBind();
            ASPxTreeList1.ExpandAll();

            // Shows a fixed success message through the client AlertSuccess function.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertSuccess", "AlertSuccess(\"<div>Departamentos atualizados com sucesso</div>\"); ", true);
        }

    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.EditDepartment;
        ButtonNew.Text = Resx.New;
        ButtonSave.Text = Resx.Save;
        ASPxLabelDepartments.Text = Resx.Departments;
        // Also fills the public message fields with the delete question, the success text and the
        // two delete error texts.
        deleteQ = Resx.DeleteQuestion;
        deleteSuccess = Resx.SuccessfullyDeleted;
        deleteError = Resx.ErrorDeletingDepartment;
        deleteError2 = Resx.HasEmployeesMembersAndUsersDoYouWantRemoveEmployeesAndUsersOfDepartment;
    }
}
