/*
 * Creates a task-management profile or renames an existing one; the name is its only editable
 * field. Page_Load checks the session and the licence and reads the profile id from the query
 * string. On the first request it also writes a view audit entry and, for an existing profile,
 * fills the name box from the database. ButtonAdd_Click rejects an empty name or a name already in
 * the cached profile table, then either renames (id given) or adds (id "-1"). It then reloads that
 * cache, writes an audit entry in four languages and returns the user to the list page.
 */
using System;
using System.Data;
using System.Linq;

using DevExpress.Web;

using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class TaskManagement_TaskManagementProfileDetails : BasePage
{
    /// <summary>
    /// Profile id from the query string. "-1" means a new profile, and ButtonAdd_Click then takes
    /// the add path instead of the rename path.
    /// </summary>
    public string idTaskManagementProfile = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session, so the user is sent to login
            // with the current path to return to.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                // The id is read on every request, postbacks included, because each request gets a
                // new page object. Without this the field would fall back to "-1" on the save
                // postback and an edit would become an add.
                if (Request.QueryString["idTaskManagementProfile"] != null)
                {
                    idTaskManagementProfile = Request.QueryString["idTaskManagementProfile"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idTaskManagementProfile to add data to form: ", ex);
                // Any failure here falls back to add mode rather than aborting the page.
                idTaskManagementProfile = "-1";
            }

            loadLanguageResources();

            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Audit, log and binding run only on the first request. Rebinding on the save postback
            // would overwrite the name the user just typed with the stored one.
            if (!IsCallback && !IsPostBack)
            {
                // Each language's "ViewPage" template is filled with that language's "Profile"
                // word, and all four strings go into one audit call.
                string Event_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Profile", "PT"));
                string Event_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Profile", "EN"));
                string Event_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Profile", "FR"));
                string Event_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Profile", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Event_PT, Event_EN, Event_FR, Event_ES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);


                // A new profile has nothing to load, so the name box starts empty.
                if (!(idTaskManagementProfile == "-1"))
                {
                    BindDetails(idTaskManagementProfile);
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned and padded to 20 characters ahead of
            // the message. For example, "ACME" becomes "ACME" followed by 16 spaces.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Fetches the profile row by id into dtTask and copies its "name" column into the text box. If
    /// no row comes back, the box is left as it was.
    /// </summary>
    private void BindDetails(string idTaskManagementProfileDetails)
    {
        dtTask = TimeTrackLogic.Logic.DbMethods.getTaskManagementProfileById(idTaskManagementProfileDetails);

        if (dtTask != null && dtTask.Rows.Count > 0)
        {
            ASPxTextBoxName.Text = dtTask.Rows[0]["name"].ToString();
        }
    }

    private void loadLanguageResources()
    {
        //definir linguagem
        setLanguageFromSelect();

        //definir título da página
        Label28.Text = Resx.Profile;

        //definir botoes
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;

        //definir os campos
        ASPxLabelName.Text = Resx.Name + ":";
    }



    /// <summary>
    /// Validates the name, then saves. Validation and all later steps stop at the first alert, so
    /// nothing is written when a check fails.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Only an exactly empty string is rejected; a name made only of spaces passes this
            // check.
            if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
            {
                ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
                return;
            }

            string name = ASPxTextBoxName.Text;

            // The duplicate check runs only when the cached profile table exists and has rows;
            // otherwise any name is accepted.
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile.Rows.Count > 0)
            {
                if (idTaskManagementProfile == "-1")
                {
                    // Single quotes are doubled to escape them inside the DataTable.Select
                    // expression. For example, O'Neil becomes name = 'O''Neil'.
                    DataRow[] dr = TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile.Select(string.Format("name = '{0}'", ASPxTextBoxName.Text.Replace("'", "''")));
                    if (dr != null && dr.Length > 0)
                    {
                        ShowAlertBox(Resx.TheNameForThisProfileAlreadyExists, "Warning", "");
                        return;
                    }
                }
                else
                {
                    // When editing, the profile's own row is excluded, so saving with an unchanged
                    // name is not reported as a duplicate.
                    DataRow[] dr = TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile.Select(string.Format("name = '{0}' AND idTaskManagementProfile <> '{1}'", ASPxTextBoxName.Text.Replace("'", "''"), idTaskManagementProfile.Replace("'", "''")));
                    if (dr != null && dr.Length > 0)
                    {
                        ShowAlertBox(Resx.TheNameForThisProfileAlreadyExists, "Warning", "");
                        return;
                    }
                }
            }


            if (idTaskManagementProfile != "-1")
            {
                // Only a negative result counts as an error; zero or any positive value is treated
                // as success.
                if (TimeTrackLogic.Logic.DbMethods.changeTaskManagementProfile(idTaskManagementProfile, name) < 0)
                {
                    ShowAlertBox(Resx.ErrorUpdatingTaskManagementProfile, "Error", "");
                }
                else
                {
                    // The shared cache is reloaded so later duplicate checks see the new name.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementProfile();


                    // Mensagem Audit Trail - BEGIN
                    string changedProfile_PT = "";
                    string PT = "PT";
                    // A "ChangedField" fragment (labelled with the "Code" resource, then the old
                    // and new names) is added only when the name actually changed. Otherwise the
                    // audit text is just the "ProfileChanged" prefix and a trailing space.
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        changedProfile_PT += string.Format(Shared.Rm_GetString("ChangedField", PT), Shared.Rm_GetString("Code", PT), dtTask.Rows[0]["name"].ToString(), name);
                    }

                    // The prefix and " {0}" form one format string, so the result is
                    // "<ProfileChanged> <fragment>".
                    string profileChanged_PT = string.Format(Shared.Rm_GetString("ProfileChanged", PT) + " {0}", changedProfile_PT);



                    // The same change text is built again in English, then in French and Spanish
                    // below, using each language's resource strings.
                    string changedProfile_EN = "";
                    string EN = "EN";
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        changedProfile_EN += string.Format(Shared.Rm_GetString("ChangedField", EN), Shared.Rm_GetString("Code", EN), dtTask.Rows[0]["name"].ToString(), name);
                    }

                    string profileChanged_EN = string.Format(Shared.Rm_GetString("ProfileChanged", EN) + " {0}", changedProfile_EN);



                    string changedProfile_FR = "";
                    string FR = "FR";
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        changedProfile_FR += string.Format(Shared.Rm_GetString("ChangedField", FR), Shared.Rm_GetString("Code", FR), dtTask.Rows[0]["name"].ToString(), name);
                    }

                    string profileChanged_FR = string.Format(Shared.Rm_GetString("ProfileChanged", FR) + " {0}", changedProfile_FR);



                    string changedProfile_ES = "";
                    string ES = "ES";
                    if (dtTask.Rows[0]["name"].ToString() != name)
                    {
                        changedProfile_ES += string.Format(Shared.Rm_GetString("ChangedField", ES), Shared.Rm_GetString("Code", ES), dtTask.Rows[0]["name"].ToString(), name);
                    }

                    string profileChanged_ES = string.Format(Shared.Rm_GetString("ProfileChanged", ES) + " {0}", changedProfile_ES);


                    // Mensagem Audit Trail - END


                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, profileChanged_PT, profileChanged_EN, profileChanged_FR, profileChanged_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    // The success alert sends the user back to the profile list.
                    ShowAlertBox(Resx.TaskManagementProfileSuccessfullyUpdated, "Success", "TaskManagementProfileList.aspx");
                }
            }
            else
            {
                // Add path; as with the rename, only a negative result is treated as a failure.
                if (TimeTrackLogic.Logic.DbMethods.addTaskManagementProfile(name) < 0)
                {
                    ShowAlertBox(Resx.ErrorAddingTaskManagementProfile, "Error", "");
                }
                else
                {
                    // Reload the cache so the new name counts in later duplicate checks.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementProfile();

                    // Mensagem Audit Trail
                    string NewProfile_PT = string.Format(Shared.Rm_GetString("ProfileCreated", "PT") + " {0}", name);
                    string NewProfile_EN = string.Format(Shared.Rm_GetString("ProfileCreated", "EN") + " {0}", name);
                    string NewProfile_FR = string.Format(Shared.Rm_GetString("ProfileCreated", "FR") + " {0}", name);
                    string NewProfile_ES = string.Format(Shared.Rm_GetString("ProfileCreated", "ES") + " {0}", name);

                    // The creator is taken from UserAutentication.IdUser, while Page_Load's view
                    // audit uses loggedIdUser.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, NewProfile_PT, NewProfile_EN, NewProfile_FR, NewProfile_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    ShowAlertBox(Resx.TaskManagementProfileSuccessfullyAdded, "Success", "TaskManagementProfileList.aspx");
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged with an empty message, and no alert is shown to the user.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Leaves the page without saving anything.
        Page.Response.Redirect("~/TaskManagement/TaskManagementProfileList.aspx");
    }
}
