/*
 * Lets a portal user set one marital status for a batch of employees and records the action in a
 * system audit. Page_Load checks for a live session, localizes the labels and radio items on every
 * request, and audits the page view on the first load only. ButtonSave_Click validates the
 * selection, updates each employee whose stored status differs, writes one audit entry listing the
 * employee numbers, and then reports the outcome with alert boxes.
 */
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using System.Data;
using Localization = time.track.logic.Resources.Localization;


namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelMaritalStatus : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session, and the current path is
            // passed along with the redirect to the login page.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            }
            else
            {
                // This runs on postbacks and callbacks too, so the texts always follow the
                // currently selected language.
                loadLanguageResources();               

                // Only a first GET writes the view audit, so saving or any callback does not log a
                // second view.
                if (!IsCallback && !IsPostBack)
                {
                    string auditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MaritalStatusPanel", "PT"));
                    string auditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MaritalStatusPanel", "EN"));
                    string auditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MaritalStatusPanel", "FR"));
                    string auditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MaritalStatusPanel", "ES"));

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");
                }

            }
        }

        private void loadLanguageResources()
        {
            // The language must be set before the Resx properties are read, or the texts resolve
            // in the previous culture.
            setLanguageFromSelect();           

            ASPxLabelNumberText.Text = Localization.Resx.MaritalStatus+":";
            ButtonSave.Text = Localization.Resx.Confirm;

            // Items whose Value falls outside "0" to "5" keep the text from the markup.
            for (int i = 0; i < ASPxRadioButtonListMaritalStatus.Items.Count; i++)
            {
                //Single—0, Married—1, Divorced—2, Widowed—3, UnmarriedPartners—4, Separate—5 (alteraçăo no enum MaritalStatus)
                if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("0"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.Single;
                }
                else if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("1"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.Married;
                }
                else if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("2"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.Divorced;
                }
                else if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("3"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.Widowed;
                }
                else if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("4"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.UnmarriedPartners;
                }
                else if (ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("5"))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Localization.Resx.Separate;
                }
            }
        }    
        
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // The selected index, not the item Value, is stored as the status code, so the radio
            // items must stay in the enum order listed in loadLanguageResources.
            int maritalStat = ASPxRadioButtonListMaritalStatus.SelectedIndex;
            // SelectedIndex is -1 when no item is chosen, and the handler stops before any update
            // or audit.
            if (maritalStat < 0)
            {
                ShowAlertBox(Localization.Resx.RequiredFields + ": " + Localization.Resx.MaritalStatus, "Error", "");
                return;
            }
            
            // Set when any processed employee already has the chosen status; it only drives the
            // final alerts.
            bool flagSame = false;

            foreach (string number in idsValues)
            {
                DataTable dataBuscaNumero21 = TimeTrackLogic.Logic.DbMethods.getEmployee(number, true);
                bool same = false;

                if (dataBuscaNumero21 != null && dataBuscaNumero21.Rows.Count > 0)
                {
                    for (int i = 0; i < dataBuscaNumero21.Rows.Count; i++)
                    {
                        // The comparison is on strings: choosing Married gives index 1, so a row
                        // whose maritalStatus prints as "1" counts as already set.
                        if (dataBuscaNumero21.Rows[i]["maritalStatus"].ToString() == maritalStat.ToString())
                        {
                            flagSame = true;
                            same = true;
                            break;
                        }
                    }
                }


                // The update runs only for employees with no matching row, including those for
                // which getEmployee returns null or no rows.
                if (!same)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeMaritalStatus(number, maritalStat);
                }
            }

            string numbersListToAudit = "";
            // The numbers are joined with ", ", so "12" and "34" become "12, 34" in the audit
            // text.
            foreach (string number in numbersValues)
            {
                if (numbersListToAudit != "")
                {
                    numbersListToAudit += ", ";
                }
                numbersListToAudit += number;
            }

            // Uses the displayed item text in the current UI language for all four audit
            // languages; the check at the top ensures SelectedItem is set here.
            string auditPT = string.Format(Shared.Rm_GetString("DataAttribsMarital", "PT"), ASPxRadioButtonListMaritalStatus.SelectedItem.Text, numbersListToAudit);
            string auditEN = string.Format(Shared.Rm_GetString("DataAttribsMarital", "EN"), ASPxRadioButtonListMaritalStatus.SelectedItem.Text, numbersListToAudit);
            string auditFR = string.Format(Shared.Rm_GetString("DataAttribsMarital", "FR"), ASPxRadioButtonListMaritalStatus.SelectedItem.Text, numbersListToAudit);
            string auditES = string.Format(Shared.Rm_GetString("DataAttribsMarital", "ES"), ASPxRadioButtonListMaritalStatus.SelectedItem.Text, numbersListToAudit);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

            // With a match among several employees, both the info and the success alerts are
            // shown. With a match for the only employee, just the info alert appears, because
            // nothing was updated.
            if (flagSame && idsValues.Count > 1)
            {
                ShowAlertBox(Localization.Resx.SameCivilState, "Info", "");
                ShowAlertBox(Localization.Resx.MaritalStatusSuccess, "Success", "");
               
            }
            else if (flagSame && idsValues.Count == 1)
            {
                ShowAlertBox(Localization.Resx.SameCivilState, "Info", "");
              
            }
            else
            {
                // An empty idsValues also reaches this branch, because flagSame stays false, so
                // success is reported and the audit is written without any update.
                ShowAlertBox(Localization.Resx.MaritalStatusSuccess, "Success", "");
                

            }
           
        }
    }
}
