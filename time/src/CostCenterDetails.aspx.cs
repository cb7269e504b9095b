/*
 * Shows a form for creating or editing one cost center; an idCostCenter query value of "-1", or no
 * value at all, means create. Page_Load resolves the id, binds the parent tree inside the ddNodes
 * dropdown, localizes the labels and checks permissions. On the first load only, it writes a view
 * audit and, when editing, fills the form through BindDetails. ButtonAdd_Click validates the name,
 * saves through DbMethods, writes a multilingual audit and then reloads the cached cost center
 * table held in Parameters.AllAuxTab.
 */
using System;
using System.Data;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class AuxiliaryTables_CostCenterDetails : BasePage
{
    //methods related with the page state

    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    /// <summary>
    /// "-1" means a new record; any other value is the id of the cost center being edited and
    /// selects the update path in ButtonAdd_Click.
    /// </summary>
    public String idCostCenter = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // With no logic object there is no usable session, so the user is sent to login before
            // any other member is touched.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }


            try
            {
                // The id is read again on every request, including postbacks, so ButtonAdd_Click
                // sees the same mode the form was opened in.
                if (Request.QueryString["idCostCenter"] != null)
                {
                    idCostCenter = Request.QueryString["idCostCenter"].ToString();
                }
            }
            catch (Exception err)
            {
                time.track.utils.Shared.Log.Error("Error getting idCostCenter to add data to form: ", err);
                idCostCenter = "-1";
            }

            // The tree lives inside the dropdown's template, so it is not a direct page field and
            // has to be looked up by id.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // Bound on every request, postbacks included, so FocusedNode is available to
            // ButtonAdd_Click and SetFocusedNode has nodes to search.
            TreeDeps.DataSource = dtCostCenterTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            //Check if user have funcionality for this page
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate) && idCostCenter == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterUpdate) && idCostCenter != "-1"))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Expanding the tree, auditing the view and loading details happen only on the first
            // GET, so user edits are not overwritten on postback.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                string actionDone_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("CostCenter", "PT"));
                string actionDone_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("CostCenter", "EN"));
                string actionDone_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("CostCenter", "FR"));
                string actionDone_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("CostCenter", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, actionDone_PT, actionDone_EN, actionDone_FR, actionDone_ES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                if (idCostCenter != "-1")
                {
                    BindDetails(idCostCenter);
                }
            }
        }
        catch (Exception err)
        {
            // In cloud mode the message is prefixed with AccountID left-aligned and padded to 20
            // characters; any failure in the load then ends at the login page.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + err.Message, err);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the record's first row into the text boxes, writes a read audit with its name and
    /// selects its parent in the tree; nothing is filled if the lookup returns no rows.
    /// </summary>
    private void BindDetails(string idCostCenter)
    {
        dtCostCenterDetails = TimeTrackLogic.Logic.DbMethods.GetAllCostCenterByID(idCostCenter);

        if (dtCostCenterDetails != null && dtCostCenterDetails.Rows.Count > 0)
        {
            string auditTitle_PT = string.Format(Shared.Rm_GetString("CostCenter", "PT") + " {0}", dtCostCenterDetails.Rows[0]["name"].ToString());
            string auditTitle_EN = string.Format(Shared.Rm_GetString("CostCenter", "EN") + " {0}", dtCostCenterDetails.Rows[0]["name"].ToString());
            string auditTitle_FR = string.Format(Shared.Rm_GetString("CostCenter", "FR") + " {0}", dtCostCenterDetails.Rows[0]["name"].ToString());
            string auditTitle_ES = string.Format(Shared.Rm_GetString("CostCenter", "ES") + " {0}", dtCostCenterDetails.Rows[0]["name"].ToString());

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, auditTitle_PT, auditTitle_EN, auditTitle_FR, auditTitle_ES, loggedIdUser, "Portal");

            // Default label, kept when the parent is the root id Oids.oidCostCenter or when the
            // parent lookup finds nothing.
            string parentCostCenter = Resources.Localization.Resx.AllM;
            ASPxTextBox1.Text = dtCostCenterDetails.Rows[0]["name"].ToString();
            ASPxTextBox2.Text = dtCostCenterDetails.Rows[0]["description"].ToString();
            ASPxTextBoxCode.Text = dtCostCenterDetails.Rows[0]["code"].ToString();
            string idParent = dtCostCenterDetails.Rows[0]["idParent"].ToString();
            if (idParent != Oids.oidCostCenter)
            {
                DataTable dtParent = TimeTrackLogic.Logic.DbMethods.GetAllCostCenterByID(idParent);
                if (dtParent != null && dtParent.Rows.Count > 0)
                {
                    parentCostCenter = dtParent.Rows[0]["name"].ToString();
                }
            }
            // Focuses the parent node so that saving without touching the tree keeps the same
            // parent.
            SetFocusedNode(TreeDeps, idParent);
            ddNodes.Text = parentCostCenter;
        }
    }

    //methods related with language and page's static files
    private void loadLanguageResources()
    {
        // Called first so every label below is read after the language is chosen.
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.CostCenter;
        // The asterisk marks name as the required field, matching the empty-name check on save.
        ASPxLabel1.Text = "*" + Resources.Localization.Resx.Name + ":";
        ASPxLabel2.Text = Resources.Localization.Resx.Description + ":";
        ASPxLabel5.Text = Resources.Localization.Resx.Code + ":";
        ButtonSave.Text = Resources.Localization.Resx.Save;
        ASPxLabel3.Text = Resources.Localization.Resx.CostCenter + ":";
        ButtonBack.Text = Resources.Localization.Resx.Return;
    }


    //methods related with userControl events
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only a completely empty name is rejected; whitespace passes this check.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        // Defaults to the root id when no tree node is focused, so the record is saved at the top
        // level.
        string idParent = Oids.oidCostCenter;
        if (TreeDeps.FocusedNode != null)
        {
            idParent = TreeDeps.FocusedNode.Key;
        }

        // The duplicate-name check runs against the cached table and is skipped entirely when that
        // table is null or empty.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count > 0)
        {
            if (idCostCenter == "-1")
            {
                // Single quotes are doubled to escape them in the DataTable.Select filter; for
                // example, O'Neil becomes 'O''Neil'.
                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));

                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.TheNameForThisCostCenterAlreadyExists, "Warning", "");
                    return;
                }
            }
            else
            {
                // When editing, the record's own row is excluded so keeping the current name is
                // not reported as a duplicate.
                DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Select(string.Format("name = '{0}' AND idCostCenter <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idCostCenter.Replace("'", "''")));

                if (rows != null && rows.Length > 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.TheNameForThisCostCenterAlreadyExists, "Warning", "");
                    return;
                }
            }
        }

        if (idCostCenter == "-1")
        {
            // The add method signals failure with "-1"; any other return value is taken as
            // success.
            if (TimeTrackLogic.Logic.DbMethods.AddCentrosCusto(idParent, ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBoxCode.Text) != "-1")
            {
                // The audit text joins name, description, code and the dropdown text with " ; ".
                string actionDonePT = string.Format("{0}", Shared.Rm_GetString("NewCostCenter", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ddNodes.Text);
                string actionDoneEN = string.Format("{0}", Shared.Rm_GetString("NewCostCenter", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ddNodes.Text);
                string actionDoneFR = string.Format("{0}", Shared.Rm_GetString("NewCostCenter", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ddNodes.Text);
                string actionDoneES = string.Format("{0}", Shared.Rm_GetString("NewCostCenter", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ddNodes.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, actionDonePT, actionDoneEN, actionDoneFR, actionDoneES, loggedIdUser, "Portal");

                // The cache is reloaded after the save so later duplicate checks on this or other
                // pages see the new row.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(loggedIdUser);
                LoadCostCenter();
                ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", ""); //Registado com sucesso
                // The form is cleared and the page stays open, ready for another new entry.
                ASPxTextBox1.Text = "";
                ASPxTextBox2.Text = "";
                ASPxTextBoxCode.Text = "";
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorAddingCostCenter, "Error", "");
            }
        }
        else
        {
            // Rejects a parent equal to the record itself before anything is written.
            if (idCostCenter == idParent)
            {
                ShowAlertBox("Não é possível um centro de custo ser pai de ele próprio!", "Warning", "");
                return;
            }
            // Zero from the change method means success; any other value shows the error alert.
            if (TimeTrackLogic.Logic.DbMethods.ChangeCentrosCusto(idCostCenter, idParent, ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBoxCode.Text) == 0)
            {
                // For each language, the audit detail lists only the fields whose values differ
                // from the row in dtCostCenterDetails, each formatted by "ChangedField" with
                // label, old value and new value.
                string detailPT = "";
                string detailLog = "PT";
                if (dtCostCenterDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    detailPT = detailPT + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Name", detailLog), dtCostCenterDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                if (dtCostCenterDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    detailPT = detailPT + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Description", detailLog), dtCostCenterDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }
                if (dtCostCenterDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    detailPT = detailPT + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Code", detailLog), dtCostCenterDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                // If no field changed, the detail is empty and the audit holds only the
                // "ChangeCostCenter" text followed by a space.
                string actionDonePT = string.Format("{0}", Shared.Rm_GetString("ChangeCostCenter", detailLog) + " " + detailPT);


                string detailEN = "";
                detailLog = "EN";
                if (dtCostCenterDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    detailEN = detailEN + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Name", detailLog), dtCostCenterDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                if (dtCostCenterDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    detailEN = detailEN + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Description", detailLog), dtCostCenterDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }
                if (dtCostCenterDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    detailEN = detailEN + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Code", detailLog), dtCostCenterDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                string actionDoneEN = string.Format("{0}", Shared.Rm_GetString("ChangeCostCenter", detailLog) + " " + detailEN);


                string detailFR = "";
                detailLog = "FR";
                if (dtCostCenterDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    detailFR = detailFR + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Name", detailLog), dtCostCenterDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                if (dtCostCenterDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    detailFR = detailFR + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Description", detailLog), dtCostCenterDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }
                if (dtCostCenterDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    detailFR = detailFR + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Code", detailLog), dtCostCenterDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                string actionDoneFR = string.Format("{0}", Shared.Rm_GetString("ChangeCostCenter", detailLog) + " " + detailFR);


                string detailES = "";
                detailLog = "ES";
                if (dtCostCenterDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    detailES = detailES + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Name", detailLog), dtCostCenterDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }
                if (dtCostCenterDetails.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    detailES = detailES + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Description", detailLog), dtCostCenterDetails.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }
                if (dtCostCenterDetails.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    detailES = detailES + string.Format(Shared.Rm_GetString("ChangedField", detailLog), Shared.Rm_GetString("Code", detailLog), dtCostCenterDetails.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }
                string actionDoneES = string.Format("{0}", Shared.Rm_GetString("ChangeCostCenter", detailLog) + " " + detailES);


                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, actionDonePT, actionDoneEN, actionDoneFR, actionDoneES, loggedIdUser, "Portal");

                // Same cache refresh as after a create, done before the alert that goes back to
                // the list page.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(loggedIdUser);
                LoadCostCenter();
                ShowAlertBox(Resources.Localization.Resx.CostCentersSuccessfullyChanged, "Success", "CostCenterList.aspx");
            }
            else
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorChangingCostCenter, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/CostCenterList.aspx");
    }

    /// <summary>
    /// Only copies the clicked node's text into the dropdown's display; the parent id used on save
    /// comes from the tree's FocusedNode, not from this text.
    /// </summary>
    protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
    {
        ddNodes.Text = e.Node.Text;
    }
}
