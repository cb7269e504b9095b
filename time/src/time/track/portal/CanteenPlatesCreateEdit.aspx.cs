/*
 * Runs the create/edit form for a canteen plate: a name plus a plate type picked from a tree
 * inside a drop-down. The query-string id sets the mode, "-1" or absent means create, and each
 * mode needs its own user function. On first load the type tree data is loaded, then bound,
 * expanded and audited, and in edit mode BindDetails fills the form and focuses the plate's type
 * node. ButtonAdd_Click saves with the focused node's key or a default type, adding or editing as
 * the id says.
 */
using DevExpress.Web.ASPxTreeList;
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track.portal
{
    public partial class CanteenPlatesCreateEdit : BasePage
    {
        /// <summary>
        /// Set again from the query string on every request, so postbacks stay in the same mode.
        /// </summary>
        public String id = "-1";
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (TimeTrackLogic == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }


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
                    // Any failure reading the id falls back to create mode.
                    id = "-1";
                }

                loadLanguageResources();

                // && binds tighter than ||: creating needs the first function code and editing
                // needs the second; without it the alert sends the user home.
                if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b525") && id == "-1" || !UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b526") && id != "-1")
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                if (!IsCallback && !IsPostBack)
                {

                    // Runs before the tree is bound below, on first load only.
                    LoadCanteenPlatesType();
                }


                if (TreeDeps == null)
                {

                    TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
                }
                // The tree is bound on every request so FocusedNode is there when the save handler
                // runs.
                TreeDeps.DataSource = dtCanteenPlatesTypeTree;
                TreeDeps.DataBind();

                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.ExpandAll();

                    String logPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Plate", "PT"));
                    String logUK = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Plate", "EN"));
                    String logFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Plate", "FR"));
                    String logES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Plate", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logUK, logFR, logES, loggedIdUser, "Portal");
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    if (id != "-1")
                    {
                        // Runs after the tree is bound and expanded, so BindDetails can focus the
                        // plate's type node.
                        BindDetails(id);
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
        }

        private void BindDetails(String id)
        {
            dtCanteenPlatesCreateEdit = TimeTrackLogic.Logic.DbMethods.GetCanteenPlates(id, "");

            // An id with no matching row leaves the form empty and writes no read audit.
            if (dtCanteenPlatesCreateEdit != null && dtCanteenPlatesCreateEdit.Rows.Count > 0)
            {
                string logPT = string.Format(time.track.logic.Shared.Rm_GetString("Plate", "PT") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
                string logUK = string.Format(time.track.logic.Shared.Rm_GetString("Plate", "EN") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
                string logFR = string.Format(time.track.logic.Shared.Rm_GetString("Plate", "FR") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
                string logES = string.Format(time.track.logic.Shared.Rm_GetString("Plate", "ES") + " {0}", dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString());
                // A read audit naming the plate is written in four languages.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, logPT, logUK, logFR, logES, loggedIdUser, "Portal");


                ASPxTextBoxName.Text = dtCanteenPlatesCreateEdit.Rows[0]["name"].ToString();

                // The dish's type node is focused, so saving without touching the drop-down keeps
                // its type.
                SetFocusedNode(TreeDeps, dtCanteenPlatesCreateEdit.Rows[0]["idCanteenPlatesType"].ToString());
                ddNodes.Text = dtCanteenPlatesCreateEdit.Rows[0]["plateTypeName"].ToString();
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = "Pratos";
            ASPxLabelName.Text = "*" + Resx.Name + ":";
            ButtonSave.Text = Resx.Save;
            ButtonBack.Text = Resx.Return;

        }


        protected void ButtonAdd_Click(object sender, EventArgs e)
        {

            // Only an exactly empty name is refused; a name of spaces passes.
            if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
            {
                ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
                return;
            }

            // With no node focused the plate gets the default type from Oids.
            string TypeId = Oids.oidCanteenPlatesType;
            if (TreeDeps.FocusedNode != null)
            {
                TypeId = TreeDeps.FocusedNode.Key;
            }

            if (id == "-1")
            {
                if (TimeTrackLogic.Logic.DbMethods.AddCanteenPlates(TypeId, ASPxTextBoxName.Text) >= 0)
                {
                    ShowAlertBox("Prato adicionado com sucesso!", "Success", "");

                    // The name is cleared so another plate can be added; the type focus stays.
                    ASPxTextBoxName.Text = "";
                }
                else
                {
                    ShowAlertBox("Erro ao adicionar prato!", "Error", "");
                }
            }
            else
            {

                if (TimeTrackLogic.Logic.DbMethods.EditCanteenPlates(id, TypeId, ASPxTextBoxName.Text) >= 0)
                {
                    // After a successful edit the alert leads back to the plate list.
                    ShowAlertBox("Prato editado com sucesso!", "Success", "CanteenPlatesList.aspx");
                }
                else
                {
                    ShowAlertBox("Erro ao editar prato!", "Error", "");
                }
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            Page.Response.Redirect("~/Canteen/CanteenPlatesList.aspx");
        }
    }

}
