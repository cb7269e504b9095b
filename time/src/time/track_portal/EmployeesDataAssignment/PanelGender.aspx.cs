/*
 * Sets one gender on every employee in the page's selection. Page_Load checks the session,
 * localizes the labels and the radio items, and records a view audit on the first GET. The save
 * handler writes the chosen index only for employees whose stored gender differs, then audits the
 * change with the employee numbers and picks the alerts.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelGender : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic means the session has ended, so the user is sent to login with
            // this page's path and the rest of the load is skipped.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Texts are set on every request, postbacks included, so they follow the language
            // chosen in the select.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {

                var messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("GenderPanel", "PT"));
                var messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("GenderPanel", "EN"));
                var messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("GenderPanel", "FR"));
                var messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("GenderPanel", "ES"));

                // The view is logged in four languages under the GenderPanel page name.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resx.Gender + ":";
            ButtonSave.Text = Resx.Confirm;

            // Item texts are chosen by value, not position: "0" becomes Male and "1" Female, and
            // items with any other value keep their markup text.
            for (int i = 0; i < ASPxRadioButtonListGender.Items.Count; i++)
            {
                if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("0"))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Male;
                }
                else if (ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("1"))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Female;
                }
            }
        }

        /// <summary>
        /// Writes the chosen gender to each selected employee, then writes one audit entry and the
        /// alerts.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // The selected index is used as the stored gender, so item order must follow the
            // values 0 and 1; with no selection it is -1.
            int gender = ASPxRadioButtonListGender.SelectedIndex;
            if (gender < 0)
            {
                ShowAlertBox(Resx.RequiredFields + ": " + Resx.Gender, "Error", "");
                return;
            }

            bool toImport = false;
            foreach (string id in idsValues)
            {
                var employee = DbMethods.getEmployee(id, true);

                bool exists = false;
                // A null or empty employee table leaves exists false, so the gender is still
                // written for that id.
                if (employee != null && employee.Rows.Count > 0)
                {
                    // Example: Female at index 1 gives "1"; a row holding "1" is skipped, while a
                    // row holding "0" leads to UpdateEmployeeGender(id, 1).
                    for (int i = 0; i < employee.Rows.Count; i++)
                    {
                        // Only employees whose gender differs are written; a match sets toImport,
                        // which only chooses the alerts.
                        if (employee.Rows[i]["gender"].ToString() == gender.ToString())
                        {
                            toImport = true;
                            exists = true;
                            break;
                        }
                    }
                }

                if (!exists)
                {
                    DbMethods.UpdateEmployeeGender(id, gender);
                }
            }

            // Employee numbers are joined for the audit, e.g. "3, 7".
            string joined = "";
            foreach (string toAppend in numbersValues)
            {
                if (joined != "")
                {
                    joined += ", ";
                }
                joined += toAppend;
            }

            // SelectedItem is read without a null check; saving with nothing selected returns
            // before the database writes.
            var messagePT = string.Format(Shared.Rm_GetString("DataAttribsGender", "PT"), ASPxRadioButtonListGender.SelectedItem.Text, joined);
            var messageEN = string.Format(Shared.Rm_GetString("DataAttribsGender", "EN"), ASPxRadioButtonListGender.SelectedItem.Text, joined);
            var messageFR = string.Format(Shared.Rm_GetString("DataAttribsGender", "FR"), ASPxRadioButtonListGender.SelectedItem.Text, joined);
            var messageES = string.Format(Shared.Rm_GetString("DataAttribsGender", "ES"), ASPxRadioButtonListGender.SelectedItem.Text, joined);

            // The audit is written even when every employee already had this gender and nothing
            // changed.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");

            // Several employees: both alerts, since some may have changed. One employee with the
            // same gender: only the info alert.
            if (toImport && idsValues.Count > 1)
            {
                ShowAlertBox(Resx.SameGender, "Info", "");
                ShowAlertBox(Resx.GenderSuccess, "Success", "");
            }
            else if (toImport && idsValues.Count == 1)
            {
                ShowAlertBox(Resx.SameGender, "Info", "");
            }
            else
            {
                // An empty employee selection also lands here, since toImport stays false, so
                // success is shown although nothing was written.
                ShowAlertBox(Resx.GenderSuccess, "Success", "");
            }
        }
    }
}
