/*
 * Creates or edits a canteen plate type, which has a name and a parent type chosen in a dropdown
 * tree. The id query value selects the mode, and the default -1 means a new type. Page_Load reads
 * the id on every request, so ButtonAdd_Click, which runs after Page_Load, sees the same mode on
 * postback. On the first request of an edit, BindDetails fills the name box, focuses the parent in
 * the tree and shows the parent's name in the dropdown. Saving adds the type under the focused
 * node (or the root type when none is focused), or updates the existing type.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Resources;
using System.Web.Services;
using time.track.logic;
using time.track.logic.Resources.Localization;

public class CanteenPlatesTypeCreateEdit : BasePage
{
    /// <summary>
    /// Record id taken from the query string; -1 means a new plate type is being created.
    /// </summary>
    public string id = "-1";

    /// <summary>
    /// Found inside the ddNodes dropdown with FindControl rather than declared as a page control.
    /// </summary>
    DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabelName;
    protected DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected DevExpress.Web.ASPxLabel ASPxLabelFather;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;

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
                LoadCanteenPlatesType();
            }


            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // Rebound on every request so the tree's FocusedNode, which ButtonAdd_Click reads, is
            // available on postbacks.
            TreeDeps.DataSource = dtCanteenPlatesTypeTree;
            TreeDeps.DataBind();

            // A failure while reading the id is logged and falls back to -1, which puts the page
            // in create mode.
            try
            {
                if (Request.QueryString["id"] != null)
                {
                    id = Request.QueryString["id"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting id to add data to form: ", ex);
                id = "-1";
            }


            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                string title_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Departments", "PT"));
                string title_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Departments", "EN"));
                string title_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Departments", "FR"));
                string title_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Departments", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, title_pt, title_en, title_fr, title_es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Details are loaded only on first display, so the user's changes in the name box
                // are not overwritten on postback.
                if (id != "-1")
                {
                    BindDetails(id);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message), ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the type by id and, if found, audits the read, fills the name box and shows the
    /// parent; an id with no row leaves the form empty.
    /// </summary>
    void BindDetails(string id)
    {
        dtCanteenPlatesTypeDetails = TimeTrackLogic.Logic.DbMethods.GetCanteenPlatesType(id);

        if (dtCanteenPlatesTypeDetails != null && dtCanteenPlatesTypeDetails.Rows.Count > 0)
        {
            string title_pt = string.Format(Shared.Rm_GetString("Department", "PT") + " {0}", dtCanteenPlatesTypeDetails.Rows[0]["name"].ToString());
            string title_en = string.Format(Shared.Rm_GetString("Department", "EN") + " {0}", dtCanteenPlatesTypeDetails.Rows[0]["name"].ToString());
            string title_fr = string.Format(Shared.Rm_GetString("Department", "FR") + " {0}", dtCanteenPlatesTypeDetails.Rows[0]["name"].ToString());
            string title_es = string.Format(Shared.Rm_GetString("Department", "ES") + " {0}", dtCanteenPlatesTypeDetails.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, title_pt, title_en, title_fr, title_es, loggedIdUser, "Portal");

            // Default parent text: a type whose idFather is the root type key shows Resx.AllM
            // instead of a looked-up name.
            string FatherName = Resx.AllM;

            ASPxTextBoxName.Text = dtCanteenPlatesTypeDetails.Rows[0]["name"].ToString();

            string idFather = dtCanteenPlatesTypeDetails.Rows[0]["idFather"].ToString();
            if (idFather != Oids.oidCanteenPlatesType) {
                DataTable dtFather = TimeTrackLogic.Logic.DbMethods.GetCanteenPlatesType(idFather);

                if (dtFather != null && dtFather.Rows.Count > 0){
                    FatherName = dtFather.Rows[0]["name"].ToString();
                }
            }

            // ButtonAdd_Click later reads the focused node as the parent, so saving without
            // touching the tree keeps the current parent.
            SetFocusedNode(TreeDeps, idFather);

            ddNodes.Text = FatherName;

            return;
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // The page title is fixed Portuguese text, not taken from Resx.
        Label28.Text = "Tipos de pratos";

        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    /// <summary>
    /// Rejects an empty name. Otherwise it takes the parent from the focused tree node and falls
    /// back to the root type key when no node is focused.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0){
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        string idPai = Oids.oidCanteenPlatesType;
        if (TreeDeps.FocusedNode != null){
            idPai = TreeDeps.FocusedNode.Key;
        }

        // An id of -1 adds a new type; any other id updates that type with the chosen parent and
        // name.
        if (id == "-1")
        {
            if (TimeTrackLogic.Logic.DbMethods.AddCanteenPlatesType(idPai, ASPxTextBoxName.Text) >= 0){
                ShowAlertBox("Tipo de prato adicionado com sucesso!", "Success", "");
                // After an add, the name box is cleared and the tree reloaded, so the new type can
                // be picked as a parent for the next one.
                ASPxTextBoxName.Text = "";

                LoadCanteenPlatesType();
                TreeDeps.DataSource = dtCanteenPlatesTypeTree;
                TreeDeps.DataBind();
            }else{
                ShowAlertBox("Erro ao adicionar tipo de prato!", "Error", "");
            }
        }
        else
        {
            if (TimeTrackLogic.Logic.DbMethods.EditCanteenPlatesType(id, idPai, ASPxTextBoxName.Text) >= 0){
                // On edit, CanteenPlatesTypeList.aspx is passed as ShowAlertBox's third argument,
                // which the add branch leaves empty.
                ShowAlertBox("Tipo de prato editado com sucesso!", "Success", "CanteenPlatesTypeList.aspx");
            }else{
                ShowAlertBox("Erro ao editar tipo de prato", "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Canteen/CanteenPlatesTypeList.aspx");
    }

    /// <summary>
    /// Shows the clicked node's text in the dropdown box; the parent itself is taken from
    /// FocusedNode when saving.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }
}
