/*
 * Serves a form that either creates a department or edits an existing one. The mode comes from the
 * idDepartment query-string value, and "-1" or an absent value means create. Page_Load runs on
 * every request: it checks the session, binds the department tree inside the ddNodes dropdown,
 * reads the mode, sets the labels and enforces the permission that matches the mode. Only the
 * first non-postback request writes the view audit and, in edit mode, fills the form through
 * BindDetails. The user picks the parent in the tree, and ButtonAdd_Click reads the tree's focused
 * key, saves, writes a create or field-by-field update audit in four languages, and reloads the
 * cached department lists.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

public partial class Configurations_AddDepartment : BasePage
{
    /// <summary>
    /// Tree used to pick the parent department. It sits inside the ddNodes dropdown template, so it
    /// is found with FindControl instead of being declared in the designer file.
    /// </summary>
    ASPxTreeList TreeDeps;
    /// <summary>
    /// Id of the department being edited, read again from the query string on every request, with
    /// "-1" meaning create mode. Page_Load runs before postback event handlers, so ButtonAdd_Click
    /// sees the value set there.
    /// </summary>
    public string idDepartment = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // With no logic object the session counts as expired, and the user is sent to login
            // with the current path passed along.
            if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The tree is bound on every request, postbacks included, so its nodes are present
            // when ButtonAdd_Click reads FocusedNode.
            TreeDeps.DataSource = dtDepartmentsTree;
            TreeDeps.DataBind();

            try
            {
                // A missing parameter leaves idDepartment at "-1" and the page opens in create
                // mode; any failure while reading it also falls back to create mode.
                if (Request.QueryString["idDepartment"] != null)
                {
                    idDepartment = Request.QueryString["idDepartment"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error getting idDepartment to add data to form: ", ex);
                idDepartment = "-1";
            }

            loadLanguageResources();

            // Create mode needs the create function and edit mode needs the update function. For
            // example, idDepartment "42" with only the create function is refused. The check also
            // runs on postbacks, so the save button does nothing useful without the matching
            // right.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDepartmentsCreate) && idDepartment == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDepartmentsUpdate) && idDepartment != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Auditing and form filling happen only on the first GET; on postbacks the text boxes
            // keep the user's edits instead of being reloaded from the database.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The view audit text is built for each of PT, EN, FR and ES from the same
                // resource keys and stored in a single audit record.
                string LogPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Departments", "PT"));
                string LogEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Departments", "EN"));
                string LogFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Departments", "FR"));
                string LogES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Departments", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, LogPT, LogEN, LogFR, LogES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Only edit mode loads an existing row; create mode starts with empty fields.
                if (idDepartment != "-1")
                {
                    BindDetails(idDepartment);
                }
            }

        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in a 20-character column in front of
            // the message. Any failure during the load ends in the login redirect.
            Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Preenche o formulário com dados do departamento a ser editado
    /// </summary>
    /// <param name="idDepartment"></param>
    void BindDetails(string idDepartment)
    {
        // The row is kept in dtDepartment, and ButtonAdd_Click compares the edited fields against
        // it when it builds the change audit. A null or empty result leaves the form blank and
        // writes no read audit.
        dtDepartment = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(idDepartment);
        
        if (dtDepartment != null && dtDepartment.Rows.Count > 0)
        {
            // Adiciona log de acesso a detalhe do item
            string LogPT = string.Format(Shared.Rm_GetString("Department", "PT") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string LogEN = string.Format(Shared.Rm_GetString("Department", "EN") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string LogFR = string.Format(Shared.Rm_GetString("Department", "FR") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            string LogES = string.Format(Shared.Rm_GetString("Department", "ES") + " {0}", dtDepartment.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, LogPT, LogEN, LogFR, LogES, loggedIdUser, "Portal");

            // Default parent label, kept when the department sits directly under the root
            // department oid.
            string nameParent = Resx.AllM;

            ASPxTextBox1.Text = dtDepartment.Rows[0]["name"].ToString();
            ASPxTextBox2.Text = dtDepartment.Rows[0]["description"].ToString();
            ASPxTextBoxCode.Text = dtDepartment.Rows[0]["code"].ToString();
            ASPxTextBoxCss.Text = dtDepartment.Rows[0]["css"].ToString();
            // The stored parent id serves both to look up the parent's label and to select that
            // node in the tree.
            string idParent = dtDepartment.Rows[0]["idFather"].ToString();

            // Only a parent other than the root is looked up by id; if the lookup returns no row,
            // the default label stays.
            if (idParent != Oids.oidDepartment)// Tudo
            {
                DataTable dt = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(idParent);
                if(dt != null && dt.Rows.Count > 0)
                {
                    nameParent = dt.Rows[0]["name"].ToString();
                }
            }

            // Focusing the stored parent makes it the parent key that is saved when the user does
            // not click another node.
            SetFocusedNode(TreeDeps, idParent);
            ddNodes.Text = nameParent;
        }
    }

    /// <summary>
    /// Coloca os 'texto' nos respetivos capmpos
    /// </summary>
    void loadLanguageResources()
    {
        this.setLanguageFromSelect();
        Label28.Text = Resx.Departments;
        // The asterisk marks the name as the only field the save requires, matching the empty-name
        // check in ButtonAdd_Click.
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = Resx.Description + ":";
        ASPxLabel5.Text = Resx.Code + ":";
        ButtonSave.Text = Resx.Save;
        ASPxLabel3.Text = Resx.Department + ":";
        ButtonBack.Text = Resx.Return;
    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only a truly empty name stops the save; a name made only of spaces passes this check.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }

        // With no focused node the department goes under the root oid.
        string idDepAdd = Oids.oidDepartment;

        if (TreeDeps.FocusedNode != null)
        {
            // The node key is the department id the tree was bound with.
            idDepAdd = TreeDeps.FocusedNode.Key;
        }

        if (idDepartment == "-1")// Adicionar
        {
            // addDepartment reports failure with "-1"; any other return counts as success.
            if (TimeTrackLogic.Logic.DbMethods.addDepartment(idDepAdd, ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBoxCode.Text, ASPxTextBoxCss.Text) != "-1")
            {
                // Adiciona ao log de auditoria
                string LogPT = string.Format("{0}", Shared.Rm_GetString("NewDepartment", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text);
                string LogEN = string.Format("{0}", Shared.Rm_GetString("NewDepartment", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text);
                string LogFR = string.Format("{0}", Shared.Rm_GetString("NewDepartment", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text);
                string LogES = string.Format("{0}", Shared.Rm_GetString("NewDepartment", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBoxCode.Text + " ; " + ASPxTextBoxCss.Text + " ; " + ddNodes.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, LogPT, LogEN, LogFR, LogES, loggedIdUser, "Portal");

                ShowAlertBox(Resx.DepartmentSuccessfullyAdded, "Success", "");
                // The text fields are cleared for another entry, but ddNodes and the focused tree
                // node stay as they are, so a following add uses the same parent.
                ASPxTextBox1.Text = "";
                ASPxTextBox2.Text = "";
                ASPxTextBoxCode.Text = "";
                ASPxTextBoxCss.Text="";
                
                // The cached department table is reloaded from the database and also assigned to
                // loggedEmployeeDepartments. The department list is then rebuilt with a flag
                // telling whether the user has the admin role.
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
                loggedEmployeeDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments;

                TimeTrackLogic.Logic.Parameters.AllAuxTab.LoadListDepartments(TimeTrackLogic.Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin));
                LoadDepartments();
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingDepartment, "Error", "");
            }
        }
        else // Modificar
        {
            // changeDepartment reports success with 0; any other value shows the error alert and
            // writes no audit.
            if (TimeTrackLogic.Logic.DbMethods.changeDepartment(idDepartment, idDepAdd, ASPxTextBox1.Text, ASPxTextBox2.Text, ASPxTextBoxCode.Text, ASPxTextBoxCss.Text) == 0)
            {
                // Each language string collects one ChangedField entry for every field whose
                // stored value differs from the typed value, passing the field label, the old
                // value and the new value. For example, renaming Sales to Sales EU with nothing
                // else changed gives one entry per language. A DBNull column converts to an empty
                // string, so it counts as unchanged against an empty text box.
                string sValuesOld_PT="";
                string sValuesOld_EN = "";
                string sValuesOld_FR = "";
                string sValuesOld_ES = "";
                string lang = "PT";

                // PT
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    sValuesOld_PT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    sValuesOld_PT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    sValuesOld_PT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }

                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    sValuesOld_PT += String.Format(Shared.Rm_GetString("ChangedField", lang), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }

                // A parent change is detected by id, but the audit shows names. The old name comes
                // from a lookup and stays empty when the old parent is the root. The new name is
                // ddNodes.Text, whatever BindDetails or TreeDeps_NodeClick last put there.
                if (dtDepartment.Rows[0]["idFather"].ToString() != idDepAdd)
                {
                    string nameParent = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != Oids.oidDepartment)// Tudo
                    {
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            nameParent = dt.Rows[0]["name"].ToString();
                        }
                    }

                    sValuesOld_PT += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Department", lang), nameParent, ddNodes.Text);
                }

                // The label comes first, then the joined entries; with no changed fields the text
                // is just the label and a trailing space.
                string LogPT = string.Format("{0}", Shared.Rm_GetString("ChangeDepartment", lang) + " " + sValuesOld_PT);

                // EN
                lang = "EN";

                // The same comparisons repeat with lang switched, so only the resource texts
                // differ between languages while the values stay the same. The old-parent lookup
                // also runs again in each block.
                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    sValuesOld_EN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    sValuesOld_EN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    sValuesOld_EN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }

                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    sValuesOld_EN += String.Format(Shared.Rm_GetString("ChangedField", lang), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }

                if (dtDepartment.Rows[0]["idFather"].ToString() != idDepAdd)
                {
                    string nameParent = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != Oids.oidDepartment)// Tudo
                    {
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            nameParent = dt.Rows[0]["name"].ToString();
                        }
                    }

                    sValuesOld_EN += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Department", lang), nameParent, ddNodes.Text);
                }

                string LogEN = string.Format("{0}", Shared.Rm_GetString("ChangeDepartment", lang) + " " + sValuesOld_EN);

                // FR
                lang = "FR";

                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    sValuesOld_FR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    sValuesOld_FR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    sValuesOld_FR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }

                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    sValuesOld_FR += String.Format(Shared.Rm_GetString("ChangedField", lang), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }

                if (dtDepartment.Rows[0]["idFather"].ToString() != idDepAdd)
                {
                    string nameParent = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != Oids.oidDepartment)// Tudo
                    {
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            nameParent = dt.Rows[0]["name"].ToString();
                        }
                    }

                    sValuesOld_FR += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Department", lang), nameParent, ddNodes.Text);
                }

                string LogFR = string.Format("{0}", Shared.Rm_GetString("ChangeDepartment", lang) + " " + sValuesOld_FR);

                // ES
                lang = "ES";

                if (dtDepartment.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                {
                    sValuesOld_ES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Name", lang), dtDepartment.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                }

                if (dtDepartment.Rows[0]["description"].ToString() != ASPxTextBox2.Text)
                {
                    sValuesOld_ES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Description", lang), dtDepartment.Rows[0]["description"].ToString(), ASPxTextBox2.Text);
                }

                if (dtDepartment.Rows[0]["code"].ToString() != ASPxTextBoxCode.Text)
                {
                    sValuesOld_ES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Code", lang), dtDepartment.Rows[0]["code"].ToString(), ASPxTextBoxCode.Text);
                }

                if (dtDepartment.Rows[0]["css"].ToString() != ASPxTextBoxCss.Text)
                {
                    sValuesOld_ES += String.Format(Shared.Rm_GetString("ChangedField", lang), "CSS", dtDepartment.Rows[0]["css"].ToString(), ASPxTextBoxCss.Text);
                }

                if (dtDepartment.Rows[0]["idFather"].ToString() != idDepAdd)
                {
                    string nameParent = "";
                    if (dtDepartment.Rows[0]["idFather"].ToString() != Oids.oidDepartment)// Tudo
                    {
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.getDepartmentsDetails(dtDepartment.Rows[0]["idFather"].ToString());
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            nameParent = dt.Rows[0]["name"].ToString();
                        }
                    }

                    sValuesOld_ES += String.Format(Shared.Rm_GetString("ChangedField", lang), Shared.Rm_GetString("Department", lang), nameParent, ddNodes.Text);
                }

                string LogES = string.Format("{0}", Shared.Rm_GetString("ChangeDepartment", lang) + " " + sValuesOld_ES);

                // A single update audit record holds all four language versions.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, LogPT, LogEN, LogFR, LogES, loggedIdUser, "Portal");

                // On a successful edit the alert is given the department list page as its third
                // argument, while adding passes an empty one.
                ShowAlertBox(Resx.SuccessfullyModifiedDepartment, "Success", "EditDepartment.aspx");

                TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
                loggedEmployeeDepartments = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments;

                TimeTrackLogic.Logic.Parameters.AllAuxTab.LoadListDepartments(TimeTrackLogic.Logic.Parameters.UserAutentication.UserRoles.ContainsKey(Oids.oidRolesAdmin));
                LoadDepartments();
            }
            else
            {
                ShowAlertBox(Resx.ErrorChangingDepartment, "Error", "");
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Leaves for the department list page without saving anything.
        Page.Response.Redirect("~/Configurations/EditDepartment.aspx");
    }

    protected void TreeDeps_NodeClick(object source, TreeViewNodeEventArgs e)
    {
        // Only the dropdown's displayed text changes here; the parent saved by ButtonAdd_Click
        // comes from the tree's FocusedNode key, not from this text.
        ddNodes.Text = e.Node.Text;
    }
}
