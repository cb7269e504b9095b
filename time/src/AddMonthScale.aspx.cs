/*
 * Code-behind for a page that creates a new monthly scale profile or edits an existing one, chosen
 * by idScalesEdit ("-1" means create). Page_Load checks the session, binds the department tree
 * held inside the ddNodes dropdown, localizes the labels and checks the create or update
 * permission. On the first request it audits the visit and, when editing, fills the form through
 * BindDetails. The save handler adds or changes the profile, writes a four-language audit entry
 * from the form values, rewrites the profile's department links through saveProfileDepartments and
 * then reloads the cached Profiles table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System.Data;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;

public partial class Schedules_AddMonthScale : BasePage
{
    /// <summary>
    /// Department tree that sits inside the ddNodes dropdown, so it is reached with FindControl on
    /// ddNodes rather than as a page field; BindDetails, Page_Load and saveProfileDepartments all
    /// use it.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing TimeTrackLogic is treated as an expired session, and the current path is
            // passed along so the login page can lead back here.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The field starts null on each request, so the lookup runs once per request; the "as"
            // cast yields null if the control is not found.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The tree is bound on every request, postbacks included, before the permission check,
            // so its nodes exist when BindDetails or saveProfileDepartments read them later in the
            // same request.
            TreeDeps.DataSource = dtDepartmentsTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Create mode ("-1") needs the create function and any other value needs the update
            // function. For example, a user holding only the update function who opens the page
            // with "-1" gets the alert. A null idScalesEdit also counts as edit mode here.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesCreate) && idScalesEdit == "-1") ||
                (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalScalesUpdate) && idScalesEdit != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            else
            {
                // Audit, log and form filling happen only on the first plain request, not on
                // postbacks or callbacks, so reloading after a save does not overwrite what the
                // user typed.
                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.ExpandAll();
                    // Each language's text is its "ViewPage" format string with that language's
                    // "MonthlyPlan" resource put into it.
                    string DescAuditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MonthlyPlan", "PT"));
                    string DescAuditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MonthlyPlan", "EN"));
                    string DescAuditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MonthlyPlan", "FR"));
                    string DescAuditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MonthlyPlan", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    // Null is excluded as well as "-1", so the page opens with an empty form
                    // instead of looking up a null id.
                    if (idScalesEdit != "-1" && idScalesEdit != null)
                    {
                        BindDetails(idScalesEdit);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in a 20-character column ahead of the
            // message, so an id "42" is followed by 18 spaces.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? String.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            // Any failure during load, permission check or binding ends with the same redirect
            // used for an expired session.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Finds the profile row in the cached Profiles table with DataTable.Select, writes a read
    /// audit, and copies its fields into the form. If no row matches, the form stays empty and
    /// nothing is audited. The rows are kept in dtProfile, and the update path compares them
    /// against the form.
    /// </summary>
    private void BindDetails(string idProfile)
    {
        // The id is placed between single quotes, so the filter compares idProfile as a string.
        dtProfile = TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles.Select("idProfile = '" + idProfile + "'");
        if (dtProfile != null && dtProfile.Length > 0)
        {
            string DescAuditPT = string.Format(Shared.Rm_GetString("MonthlyScale0", "PT"), dtProfile[0]["name"].ToString());
            string DescAuditEN = string.Format(Shared.Rm_GetString("MonthlyScale0", "EN"), dtProfile[0]["name"].ToString());
            string DescAuditFR = string.Format(Shared.Rm_GetString("MonthlyScale0", "FR"), dtProfile[0]["name"].ToString());
            string DescAuditES = string.Format(Shared.Rm_GetString("MonthlyScale0", "ES"), dtProfile[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
            ASPxTextBox1.Text = dtProfile[0]["name"].ToString();
            ASPxTextBox2.Text = dtProfile[0]["description"].ToString();
            ASPxTextBox3.Text = dtProfile[0]["code"].ToString();
            // The flag columns are converted with Convert.ToBoolean, so the checkboxes show the
            // stored values.
            ASPxCheckBoxAvailable.Checked = Convert.ToBoolean(dtProfile[0]["availableToAllDepartments"]);
            ASPxCheckBoxAtive.Checked = Convert.ToBoolean(dtProfile[0]["enabled"]);
            // Department links are loaded only for profiles not open to all departments, because
            // those profiles have no specific departments to show.
            if (!ASPxCheckBoxAvailable.Checked)
            {
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetProfileDepartments(idProfile);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Marks the linked department as selected in the tree, so saving without
                    // changes writes the same set of links back.
                    SetSelectedNode(TreeDeps, dt.Rows[i]["idDepartment"].ToString());
                    // The dropdown text lists only linked departments that also appear in
                    // loggedEmployeeDepartments, using names from that table. For example, with
                    // links to A, B and C and an employee in A and C, the text becomes "A, C",
                    // while the tree marks all three.
                    DataRow[] dtLoggedDep = loggedEmployeeDepartments.Select("idDepartment = '" + dt.Rows[i]["idDepartment"].ToString() + "'");
                    if (dtLoggedDep.Length > 0)
                    {
                        // A comma goes in front of every name except the first, which is added to
                        // empty text as it is.
                        ddNodes.Text += (ddNodes.Text == "" ? dtLoggedDep[0]["name"].ToString() : ", " + dtLoggedDep[0]["name"].ToString());
                    }
                }
            }
        }
    }

    private void loadLanguageResources()
    {
        // The language is set first so every later Resx lookup returns text in the selected
        // language.
        setLanguageFromSelect();
        // The asterisk marks the name as required, which matches the empty-name check in
        // ButtonAdd_Click.
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabel2.Text = Resx.Description + ":";
        ASPxLabel3.Text = Resx.Code + ":";
        ASPxCheckBoxAtive.Text = Resx.ActiveM;
        ASPxCheckBoxAvailable.Text = Resx.availableToAllDepartments;
        ASPxLabelDepartamento.Text = Resx.Departments + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
    }

    /// <summary>
    /// Saves the form: after checking the name, it creates a profile when idScalesEdit is "-1" and
    /// otherwise updates that profile, then audits the save and writes the department links.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Only an exactly empty name is rejected; a name made only of spaces passes.
        if (ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {//Se o ASPxTextBox1 não estiver preenchido exibe mensagem
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning");
        }
        else
        {
            if (idScalesEdit == "-1")
            {
                // addProfile returns the new profile id, or "-1" when the insert fails; the third
                // argument is always passed as an empty string.
                string idProfile = TimeTrackLogic.Logic.DbMethods.addProfile(ASPxTextBox1.Text, ASPxTextBox2.Text, string.Empty, ASPxTextBox3.Text, ASPxCheckBoxAvailable.Checked, ASPxCheckBoxAtive.Checked);
                if (idProfile != "-1")
                {
                    // The four branches differ only in which flag labels go at the end of the
                    // audit text: both, only availableToAllDepartments, only ActiveM, or none. The
                    // text reads "<AddedMonthlyScale> name ; description ; code ; dropdown text",
                    // then "; flag" for each checked box. string.Format("{0}", x) just returns x.
                    if (ASPxCheckBoxAvailable.Checked && ASPxCheckBoxAtive.Checked)
                    {
                        string DescAuditPT = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "PT") + " ; " + Shared.Rm_GetString("ActiveM", "PT"));
                        string DescAuditEN = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "EN") + " ; " + Shared.Rm_GetString("ActiveM", "EN"));
                        string DescAuditFR = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "FR") + " ; " + Shared.Rm_GetString("ActiveM", "FR"));
                        string DescAuditES = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "ES") + " ; " + Shared.Rm_GetString("ActiveM", "ES"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    }
                    else if (ASPxCheckBoxAvailable.Checked && !ASPxCheckBoxAtive.Checked)
                    {
                        string DescAuditPT = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "PT"));
                        string DescAuditEN = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "EN"));
                        string DescAuditFR = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "FR"));
                        string DescAuditES = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("availableToAllDepartments", "ES"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    }
                    else if (!ASPxCheckBoxAvailable.Checked && ASPxCheckBoxAtive.Checked)
                    {
                        string DescAuditPT = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("ActiveM", "PT"));
                        string DescAuditEN = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("ActiveM", "EN"));
                        string DescAuditFR = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("ActiveM", "FR"));
                        string DescAuditES = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text + " ; " + Shared.Rm_GetString("ActiveM", "ES"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    }
                    else
                    {
                        string DescAuditPT = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "PT") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text);
                        string DescAuditEN = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "EN") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text);
                        string DescAuditFR = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "FR") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text);
                        string DescAuditES = string.Format("{0}", Shared.Rm_GetString("AddedMonthlyScale", "ES") + " " + ASPxTextBox1.Text + " ; " + ASPxTextBox2.Text + " ; " + ASPxTextBox3.Text + " ; " + ddNodes.Text);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    }
                    // Department links are saved only after the profile exists, since the inserts
                    // need its new id.
                    ShowAlertBox(Resx.MonthlyPlanSuccessfullyAdded, "Success");
                    saveProfileDepartments(idProfile);
                    // Reloading the cached Profiles table lets the new profile be found by later
                    // BindDetails lookups.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles = TimeTrackLogic.Logic.DbMethods.getAllProfiles(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
                    // Only the text boxes are cleared; the checkboxes, tree selection and dropdown
                    // text keep their values for the next entry.
                    ASPxTextBox1.Text = "";
                    ASPxTextBox2.Text = "";
                    ASPxTextBox3.Text = "";
                }
                else
                {
                    ShowAlertBox(Resx.ErrorAddingMonthlyPlan, "Error");
                }
            }
            else
            {
                // changeProfile returns 0 on success; any other value goes to the error alert and
                // skips the audit and the link rewrite.
                int result = TimeTrackLogic.Logic.DbMethods.changeProfile(idScalesEdit, ASPxTextBox1.Text, ASPxTextBox2.Text, string.Empty, ASPxTextBox3.Text, ASPxCheckBoxAvailable.Checked, ASPxCheckBoxAtive.Checked);
                if (result == 0)
                {
                    // Each language gets a list of changes built by comparing dtProfile, the row
                    // loaded by BindDetails, with the current form. Only fields that differ add a
                    // "ChangedField" entry with the field label, the old value and the new value.
                    // For example, renaming "Night" to "Night shift" with nothing else changed
                    // adds one entry. If nothing differs, the text is just the
                    // "MonthlyScaleChanged" label and a space.
                    string DescAuditPT2 = "";
                    string code = "PT";
                    if (dtProfile[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        DescAuditPT2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Name", code), dtProfile[0]["name"].ToString(), ASPxTextBox1.Text));
                    }
                    if (dtProfile[0]["description"].ToString() != ASPxTextBox2.Text)
                    {
                        DescAuditPT2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Description", code), dtProfile[0]["description"].ToString(), ASPxTextBox2.Text));
                    }
                    if (dtProfile[0]["code"].ToString() != ASPxTextBox3.Text)
                    {
                        DescAuditPT2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Code", code), dtProfile[0]["code"].ToString(), ASPxTextBox3.Text));
                    }
                    // Flags are compared as booleans, but the old value is written using the
                    // column's ToString and the new one using bool.ToString, which gives "True" or
                    // "False".
                    if (Convert.ToBoolean(dtProfile[0]["availableToAllDepartments"]) != ASPxCheckBoxAvailable.Checked)
                    {
                        DescAuditPT2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("availableToAllDepartments", code), dtProfile[0]["availableToAllDepartments"].ToString(), ASPxCheckBoxAvailable.Checked.ToString()));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["enabled"]) != ASPxCheckBoxAtive.Checked)
                    {
                        DescAuditPT2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("ActiveM", code), dtProfile[0]["enabled"].ToString(), ASPxCheckBoxAtive.Checked.ToString()));
                    }
                    string DescAuditPT = string.Format("{0}", Shared.Rm_GetString("MonthlyScaleChanged", code) + " " + DescAuditPT2);
                    // The same five comparisons repeat for English; code is reused so each lookup
                    // returns that language's resources.
                    string DescAuditEN2 = "";
                    code = "EN";
                    if (dtProfile[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        DescAuditEN2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Name", code), dtProfile[0]["name"].ToString(), ASPxTextBox1.Text));
                    }
                    if (dtProfile[0]["description"].ToString() != ASPxTextBox2.Text)
                    {
                        DescAuditEN2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Description", code), dtProfile[0]["description"].ToString(), ASPxTextBox2.Text));
                    }
                    if (dtProfile[0]["code"].ToString() != ASPxTextBox3.Text)
                    {
                        DescAuditEN2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Code", code), dtProfile[0]["code"].ToString(), ASPxTextBox3.Text));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["availableToAllDepartments"]) != ASPxCheckBoxAvailable.Checked)
                    {
                        DescAuditEN2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("availableToAllDepartments", code), dtProfile[0]["availableToAllDepartments"].ToString(), ASPxCheckBoxAvailable.Checked.ToString()));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["enabled"]) != ASPxCheckBoxAtive.Checked)
                    {
                        DescAuditEN2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("ActiveM", code), dtProfile[0]["enabled"].ToString(), ASPxCheckBoxAtive.Checked.ToString()));
                    }
                    string DescAuditEN = string.Format("{0}", Shared.Rm_GetString("MonthlyScaleChanged", code) + " " + DescAuditEN2);
                    // French version of the same comparisons.
                    string DescAuditFR2 = "";
                    code = "FR";
                    if (dtProfile[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        DescAuditFR2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Name", code), dtProfile[0]["name"].ToString(), ASPxTextBox1.Text));
                    }
                    if (dtProfile[0]["description"].ToString() != ASPxTextBox2.Text)
                    {
                        DescAuditFR2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Description", code), dtProfile[0]["description"].ToString(), ASPxTextBox2.Text));
                    }
                    if (dtProfile[0]["code"].ToString() != ASPxTextBox3.Text)
                    {
                        DescAuditFR2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Code", code), dtProfile[0]["code"].ToString(), ASPxTextBox3.Text));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["availableToAllDepartments"]) != ASPxCheckBoxAvailable.Checked)
                    {
                        DescAuditFR2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("availableToAllDepartments", code), dtProfile[0]["availableToAllDepartments"].ToString(), ASPxCheckBoxAvailable.Checked.ToString()));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["enabled"]) != ASPxCheckBoxAtive.Checked)
                    {
                        DescAuditFR2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("ActiveM", code), dtProfile[0]["enabled"].ToString(), ASPxCheckBoxAtive.Checked.ToString()));
                    }
                    string DescAuditFR = string.Format("{0}", Shared.Rm_GetString("MonthlyScaleChanged", code) + " " + DescAuditFR2);
                    // Spanish version of the same comparisons; changes to departments are never
                    // part of this audit text.
                    string DescAuditES2 = "";
                    code = "ES";
                    if (dtProfile[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        DescAuditES2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Name", code), dtProfile[0]["name"].ToString(), ASPxTextBox1.Text));
                    }
                    if (dtProfile[0]["description"].ToString() != ASPxTextBox2.Text)
                    {
                        DescAuditES2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Description", code), dtProfile[0]["description"].ToString(), ASPxTextBox2.Text));
                    }
                    if (dtProfile[0]["code"].ToString() != ASPxTextBox3.Text)
                    {
                        DescAuditES2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("Code", code), dtProfile[0]["code"].ToString(), ASPxTextBox3.Text));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["availableToAllDepartments"]) != ASPxCheckBoxAvailable.Checked)
                    {
                        DescAuditES2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("availableToAllDepartments", code), dtProfile[0]["availableToAllDepartments"].ToString(), ASPxCheckBoxAvailable.Checked.ToString()));
                    }
                    if (Convert.ToBoolean(dtProfile[0]["enabled"]) != ASPxCheckBoxAtive.Checked)
                    {
                        DescAuditES2 += (string.Format(Shared.Rm_GetString("ChangedField", code), Shared.Rm_GetString("ActiveM", code), dtProfile[0]["enabled"].ToString(), ASPxCheckBoxAtive.Checked.ToString()));
                    }
                    string DescAuditES = string.Format("{0}", Shared.Rm_GetString("MonthlyScaleChanged", code) + " " + DescAuditES2);
                    // All four language texts go into one update audit entry.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, DescAuditPT, DescAuditEN, DescAuditFR, DescAuditES, loggedIdUser, "Portal");
                    

                    // After a successful update the alert leads back to the list page, unlike the
                    // create path, which stays on the form.
                    ShowAlertBox(Resx.MonthlyPlanSuccessfullyChanged, "Success", "EditMonthPlane.aspx");
                    saveProfileDepartments(idScalesEdit);
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles = TimeTrackLogic.Logic.DbMethods.getAllProfiles(TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
                }
                else
                {
                    ShowAlertBox(Resx.ErrorChangingMonthlyPlan, "Error");
                }
            }
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Returns to the list without saving anything.
        Page.Response.Redirect("~/Schedules/EditMonthPlane.aspx");
    }

    protected void ASPxCheckBoxAvailable_CheckedChanged(object sender, EventArgs e)
    {
        // A profile open to all departments needs no department choice, so the dropdown is
        // disabled; saveProfileDepartments also ignores the tree selection in that case.
        ddNodes.Enabled = !ASPxCheckBoxAvailable.Checked;
    }

    /// <summary>
    /// Builds a single SQL batch that soft-deletes every active link of the profile and then
    /// inserts one link per selected tree node, and runs it with ExecuteQueries. Errors are logged
    /// and not rethrown, so the caller's success alert stays in place even if the links were not
    /// written.
    /// </summary>
    private void saveProfileDepartments(string idProfile)
    {
        try
        {
            // Sets the date order so the date literals in the batch are read as year, month, day.
            string query = "SET DATEFORMAT ymd ";

            // Only rows that are not yet deleted get a deletedAt stamp, so earlier deletions keep
            // their original stamps.
            query += string.Format("UPDATE [ProfileDepartments] SET deletedAt = '{0}' WHERE deletedAt IS NULL AND idProfile = '{1}'; ", Utils.DateTimeNowToString(), EscapeSql(idProfile));

            // When the profile is open to all departments, the batch contains only the soft
            // delete, so the profile is left with no active links.
            if (!ASPxCheckBoxAvailable.Checked)
            {
                // Each selected node's Key is inserted as idDepartment, so the tree's keys must be
                // department ids.
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    query += String.Format(@"
                    INSERT INTO [ProfileDepartments] (idProfile, idDepartment, createdAt) VALUES ('{0}', '{1}', '{2}');",
                        EscapeSql(idProfile), EscapeSql(node.Key), Utils.DateTimeNowToString());
                }
            }

            TimeTrackLogic.Logic.DbMethods.ExecuteQueries(query, false);
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }

    }

    private static string EscapeSql(string value)
    {
        // Doubles each single quote so the value can sit inside a quoted T-SQL literal; for
        // example, a'b becomes a''b. A null value is returned as null.
        return value == null ? null : value.Replace("'", "''");
    }

}
