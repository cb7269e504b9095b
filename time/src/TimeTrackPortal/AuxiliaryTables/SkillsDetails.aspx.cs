/*
 * Creates a new skill or renames an existing one, depending on whether an idSkill value came in
 * the query string. Page_Load reads that id, localizes the form and checks the create or update
 * right for the chosen mode. On the first request of edit mode, BindDetails loads the record into
 * dtSkillsDetails and the text box. ButtonAdd_Click checks the name for duplicates against the
 * cached Parameters.AllAuxTab.Skills and saves it. After a successful save it refreshes that cache
 * and writes an audit entry, which in edit mode compares the new name with the name stored in
 * dtSkillsDetails.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using static time.track.logic.Shared;

namespace TimeTrackPortal.AuxiliaryTables
{
    public partial class AuxiliaryTables_SkillsDetails : BasePage
    {
        /// <summary>
        /// "-1" marks create mode; any other value is the id of the skill being edited.
        /// </summary>
        public string idSkills = "-1";

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (TimeTrackLogic == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                //carregar parametros
                try
                {
                    // The id is read again on every request, postbacks included, so the mode holds
                    // while the form is submitted.
                    if (Request.QueryString["idSkill"] != null)
                    {
                        idSkills = Request.QueryString["idSkill"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Error getting idSkill to add data to form: ", ex);
                    idSkills = "-1";
                }

                loadLanguageResources();

                // && binds tighter than ||: creating needs the create right, editing needs the
                // update right, and lacking the matching one sends the user home.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsCreate) && idSkills == "-1"
                    ||
                    !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsUpdate) && idSkills != "-1"
                    )
                {
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                if (!IsCallback && !IsPostBack)
                {
                    string descPT = string.Format(Rm_GetString("ViewPage", "PT"), (Rm_GetString("Competencies", "PT")));
                    string descEN = string.Format(Rm_GetString("ViewPage", "EN"), (Rm_GetString("Competencies", "EN")));
                    string descFR = string.Format(Rm_GetString("ViewPage", "FR"), (Rm_GetString("Competencies", "FR")));
                    string descES = string.Format(Rm_GetString("ViewPage", "ES"), (Rm_GetString("Competencies", "ES")));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    // Only edit mode loads a record; in create mode the text box stays empty.
                    if (idSkills != "-1")
                    {
                        BindDetails(idSkills);
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
        }

        /// <summary>
        /// An empty or null result leaves the text box as it was and writes no read audit.
        /// </summary>
        private void BindDetails(string idSkills)
        {
            // Kept in dtSkillsDetails because the update branch of ButtonAdd_Click reads the
            // original name from it for the change audit.
            dtSkillsDetails = DbMethods.getSkillById(idSkills);
            if (dtSkillsDetails != null && dtSkillsDetails.Rows.Count > 0)
            {
                string descPT = string.Format(Rm_GetString("Competence", "PT") + " {0}", dtSkillsDetails.Rows[0]["name"].ToString());
                string descEN = string.Format(Rm_GetString("Competence", "EN") + " {0}", dtSkillsDetails.Rows[0]["name"].ToString());
                string descFR = string.Format(Rm_GetString("Competence", "FR") + " {0}", dtSkillsDetails.Rows[0]["name"].ToString());
                string descES = string.Format(Rm_GetString("Competence", "ES") + " {0}", dtSkillsDetails.Rows[0]["name"].ToString());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                ASPxTextBox1.Text = dtSkillsDetails.Rows[0]["name"].ToString();
            }
        }

        private void loadLanguageResources()
        {
            //get application language and set resources
            setLanguageFromSelect();

            Label28.Text = Resx.Competencies;
            ASPxLabel1.Text = "*" + Resx.Name + ":";
            ButtonSave.Text = Resx.Save;
            ButtonBack.Text = Resx.Return;
        }

        /// <summary>
        /// Validates the name, rejects duplicates, then adds or updates the skill according to
        /// idSkills.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            // A name that is empty or made only of spaces is rejected.
            if (string.IsNullOrWhiteSpace(ASPxTextBox1.Text))
            {
                ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
                return;
            }
            // When the cache is null or empty, the duplicate check is skipped and the database
            // call decides.
            if (Parameters.AllAuxTab.Skills != null && Parameters.AllAuxTab.Skills.Rows.Count > 0)
            {
                if (idSkills == "-1")
                {
                    // Single quotes are doubled for the Select filter, so "Team's lead" becomes
                    // name = 'Team''s lead'; unless the table's CaseSensitive is set, the match
                    // ignores case.
                    DataRow[] teste = Parameters.AllAuxTab.Skills.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));

                    if (teste != null && teste.Length > 0)
                    {
                        ShowAlertBox(Resx.TheNameForThisSkillAlreadyExists, "Warning", "");
                        return;
                    }
                }
                else
                {
                    // Leaving out the skill's own row lets a save with an unchanged name pass the
                    // check.
                    DataRow[] teste = Parameters.AllAuxTab.Skills.Select(string.Format("name = '{0}' AND idSkill <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idSkills.Replace("'", "''")));

                    if (teste != null && teste.Length > 0)
                    {
                        ShowAlertBox(Resx.TheNameForThisSkillAlreadyExists, "Warning", "");
                        return;
                    }
                }
            }

            if (idSkills == "-1")
            {
                // addSkills returns -1 on failure; any other value counts as success.
                if (DbMethods.addSkills(ASPxTextBox1.Text) != -1)
                {
                    Parameters.AllAuxTab.Skills = DbMethods.getAllSkills();

                    string descPT = string.Format(Rm_GetString("NewCompetence", "PT") + " {0}", ASPxTextBox1.Text);
                    string descEN = string.Format(Rm_GetString("NewCompetence", "EN") + " {0}", ASPxTextBox1.Text);
                    string descFR = string.Format(Rm_GetString("NewCompetence", "FR") + " {0}", ASPxTextBox1.Text);
                    string descES = string.Format(Rm_GetString("NewCompetence", "ES") + " {0}", ASPxTextBox1.Text);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
                    // The box is cleared and the page stays open, ready for the next new skill.
                    ASPxTextBox1.Text = "";
                    return;
                }
                ShowAlertBox(Resx.ErrorAddingData, "Error", "");
                return;
            }
            else
            {
                // changeSkills returns 0 on success; any other value shows the change error.
                if (DbMethods.changeSkills(idSkills, ASPxTextBox1.Text) == 0)
                {
                    Parameters.AllAuxTab.Skills = DbMethods.getAllSkills();
                    string descPT = "";
                    string sLang = "PT";
                    // A change from "Weld" to "Welding" fills the ChangedField format with the
                    // Name label, "Weld" and "Welding"; an unchanged name leaves the detail empty.
                    if (dtSkillsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        descPT += string.Format(Rm_GetString("ChangedField", sLang), Rm_GetString("Name", sLang), dtSkillsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    // The detail is appended after the ChangeCompetence text and a space, so it
                    // becomes that text plus a trailing space when nothing changed.
                    descPT = string.Format(Rm_GetString("ChangeCompetence", sLang) + " {0}", descPT);
                    string descEN = "";
                    sLang = "EN";
                    if (dtSkillsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        descEN += string.Format(Rm_GetString("ChangedField", sLang), Rm_GetString("Name", sLang), dtSkillsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    descEN = string.Format(Rm_GetString("ChangeCompetence", sLang) + " {0}", descEN);
                    string descFR = "";
                    sLang = "FR";
                    if (dtSkillsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        descFR += string.Format(Rm_GetString("ChangedField", sLang), Rm_GetString("Name", sLang), dtSkillsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    descFR = string.Format(Rm_GetString("ChangeCompetence", sLang) + " {0}", descFR);
                    string descES = "";
                    sLang = "ES";
                    if (dtSkillsDetails.Rows[0]["name"].ToString() != ASPxTextBox1.Text)
                    {
                        descES += string.Format(Rm_GetString("ChangedField", sLang), Rm_GetString("Name", sLang), dtSkillsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
                    }
                    descES = string.Format(Rm_GetString("ChangeCompetence", sLang) + " {0}", descES);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, descPT, descEN, descFR, descES, loggedIdUser, "Portal");
                    // The success alert takes the user back to the list page.
                    ShowAlertBox(Resx.ChangedWithASuccess, "Success", "Skills.aspx");
                    return;
                }
                ShowAlertBox(Resx.ErrorChangingTheData, "Error", "");
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            this.Page.Response.Redirect("~/AuxiliaryTables/Skills.aspx");
        }
    }
}
