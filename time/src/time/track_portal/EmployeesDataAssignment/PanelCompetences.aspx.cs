/*
 * Assigns one skill with a validity date to each selected employee id. On the first request
 * Page_Load writes a view audit, binds all skills to the combo box and sets the date to today.
 * ButtonSave_Click needs a selected skill. It then loads each employee's current skills and adds
 * the chosen one only when no current skill has the same name. One audit entry covers every id,
 * and the alert shown depends on whether any duplicate was found and on how many ids were
 * processed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using time.track.logic;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelCompetences : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on every request, before the first-load block, so label texts stay localized
            // after postbacks.
            loadLanguageResources();

            if (!IsCallback && !IsPostBack)
            {
                //PT, EN, FR, ES
                string logsPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("PanelCompetences", "PT"));
                string logsEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("PanelCompetences", "EN"));
                string logsFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("PanelCompetences", "FR"));
                string logsES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("PanelCompetences", "ES"));
                //Action
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logsPT, logsEN, logsFR, logsES, loggedIdUser, "Portal");

                // Clearing first leaves only the bound skills in the combo.
                ASPxComboBoxEditScheduleMain.Items.Clear();
                ASPxComboBoxEditScheduleMain.DataSource = TimeTrackLogic.Logic.DbMethods.getAllSkills();
                ASPxComboBoxEditScheduleMain.TextField = "name";
                ASPxComboBoxEditScheduleMain.ValueField = "idSkill";
                ASPxComboBoxEditScheduleMain.DataBind();

                ASPxDateEdit1.Date = DateTime.Now;
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = time.track.logic.Resources.Localization.Resx.Competence + ":";
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Validity + ":";
            ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Without a selection there is no skill id or name to use, so the handler stops before
            // any insert or audit.
            if (ASPxComboBoxEditScheduleMain.SelectedItem == null)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.SelectCompetence, "Error", "");
                return;
            }

            string idSkill = ASPxComboBoxEditScheduleMain.SelectedItem.Value.ToString();
            DateTime validate = ASPxDateEdit1.Date;

            // Set if any employee already has the skill, and it stays true for the rest of the
            // loop; isInsert is reset for each employee.
            bool sameSkill = false;

            foreach (string id in idsValues)
            {
                bool isInsert = false;

                DataTable dtSkills = TimeTrackLogic.Logic.DbMethods.GetEmployeeSkills(id);
                if (dtSkills != null && dtSkills.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSkills.Rows.Count; i++)
                    {
                        // Duplicates are matched by display name against the combo text, not by
                        // idSkill.
                        if (dtSkills.Rows[i]["name"].ToString() == ASPxComboBoxEditScheduleMain.SelectedItem.Text)
                        {
                            sameSkill = true;
                            isInsert = true;
                            break;
                        }
                    }
                }

                if (!isInsert)
                {
                    // Only employees without a same-named skill get the new row, with the chosen
                    // validity date.
                    TimeTrackLogic.Logic.DbMethods.addEmployeeSkill(id, idSkill, validate);
                }
            }

            // Builds a comma-separated list, so the values 7 and 9 become "7, 9".
            string names = "";
            foreach (string name in numbersValues)
            {
                if (names != "")
                    names += ", ";
                names += name;
            }

            //PT, EN, FR, ES
            string logPT = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsCompetences", "PT"), ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, names);
            string logEN = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsCompetences", "EN"), ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, names);
            string logFR = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsCompetences", "FR"), ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, names);
            string logES = string.Format(time.track.logic.Shared.Rm_GetString("DataAttribsCompetences", "ES"), ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, names);
            //Action
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES, loggedIdUser, "Portal");

            // The audit above is written even when some employees were skipped. With three ids and
            // one duplicate, both the info and the success alerts appear. With one id that already
            // has the skill, only the info alert appears. With no duplicate, only the success
            // alert appears.
            if (sameSkill && idsValues.Count > 1)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.SameCompetence, "Info", "");
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.CompetenceSuccess, "Success", "");
            }
            else if (sameSkill && idsValues.Count == 1)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.SameCompetence, "Info", "");
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.CompetenceSuccess, "Success", "");
            }
        }
    }
}
