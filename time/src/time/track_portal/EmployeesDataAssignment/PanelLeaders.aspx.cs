/*
 * Adds a leader, with a level and a set of approval types, to every employee id in idsValues. Each
 * request checks the session and sets the localized labels and approval-type item texts. On the
 * first request only it also writes a view audit and fills the leader combo box from
 * Parameters.AllAuxTab.Employees. Save requires a leader and builds a semicolon list of the
 * selected type values. It adds a superior record to each employee that has no superior of that
 * name, then audits and reports the outcome.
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
    public partial class PanelLeaders : BasePage
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {

                var messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("LeadersPanel", "PT"));
                var messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("LeadersPanel", "EN"));
                var messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("LeadersPanel", "FR"));
                var messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("LeadersPanel", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");


                // Names are shown while idEmployees is the value, which becomes idSuperior on
                // save.
                ASPxComboBoxEditLeader.DataSource = Parameters.AllAuxTab.Employees;
                ASPxComboBoxEditLeader.TextField = "name";
                ASPxComboBoxEditLeader.ValueField = "idEmployees";
                ASPxComboBoxEditLeader.DataBind();

            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ButtonSave.Text = Resx.Confirm;
            ASPxLabelLeader.Text = Resx.Leadership + ":"; 
            ASPxLabelLevel.Text = Resx.LeaderLevel + ":";
            ASPxLabelTipoAprov.Text = Resx.typeOfApproval + ":";


            // Items with values "0", "1" and "2" get the Absences, Vacations and Movements texts
            // in the current language; any other value keeps its markup text.
            var listBoxContainerOfType = (ASPxListBox)ASPxDropDownEditTypeOfLevel.FindControl("ASPxListBoxTypeOfLevel");

            if (listBoxContainerOfType != null)
            {
                foreach (ListEditItem item in listBoxContainerOfType.Items)
                {
                    if (item.Value.ToString().Equals("0"))
                    {
                        item.Text = Resx.Absences;
                    }
                    else if (item.Value.ToString().Equals("1"))
                    {
                        item.Text = Resx.Vacations;
                    }
                    else  if (item.Value.ToString().Equals("2"))
                    {
                        item.Text = Resx.Movements;
                    }
                }
            }

            // The drop-down text is set to all three types on the first load only, so on a postback
            // the audit message below reads the text of the actual selection.
            if (!IsCallback && !IsPostBack)
            {
                // Values are separated and ended by ";", the same pattern the save handler uses
                // for the selected values.
                ASPxDropDownEditTypeOfLevel.Text = Resx.Absences + ";" + Resx.Vacations + ";" + Resx.Movements + ";";
            }
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Without a selected leader the user gets an error alert and nothing is saved.
            if (ASPxComboBoxEditLeader.SelectedItem == null)
            {
                ShowAlertBox(String.Format(Resx.RequiredFields + ": " + Resx.Leadership), "Error", "");
                return;
            }

            string idSuperior = ASPxComboBoxEditLeader.Value.ToString();
            // A null spin value converts to 0.
            int level = Convert.ToInt32(ASPxSpinEditLeaders.Value);
            string typeOfLevelJoin = string.Empty;

            var listBoxContainerOfType = (ASPxListBox)ASPxDropDownEditTypeOfLevel.FindControl("ASPxListBoxTypeOfLevel");

            if (listBoxContainerOfType != null) {
                foreach (ListEditItem item in listBoxContainerOfType.SelectedItems) {
                    // E.g. selected values "0" and "2" give "0;2;", and no selection gives an
                    // empty string.
                    typeOfLevelJoin = typeOfLevelJoin + item.Value.ToString() + ";";
                }
            }

            bool toImport = false;
            foreach (string id in idsValues) {
                // Existing superior rows are never removed; a new one is added only when none
                // matches, so an employee can end up with several superiors.
                var employeeSuperior = DbMethods.GetEmployeeSuperior(id);

                bool superiorExists = false;
                if (employeeSuperior != null && employeeSuperior.Rows.Count > 0)
                {
                    for (int i = 0; i < employeeSuperior.Rows.Count; i++)
                    {
                        // The match compares superiorName with the selected item's text, not its
                        // id, so two employees with the same name count as the same leader.
                        if (employeeSuperior.Rows[i]["superiorName"].ToString() == ASPxComboBoxEditLeader.SelectedItem.Text)
                        {
                            toImport = true;
                            superiorExists = true;
                            break;
                        }
                    }
                }
                if (!superiorExists) {
                    // Every employee not already linked gets the same idSuperior, level and type
                    // list.
                    DbMethods.addEmployeeSuperior(id, idSuperior, level, typeOfLevelJoin);
                }
            }


            string joined = "";
            foreach (string toAppend in numbersValues) {
                if (joined != "")
                {
                    joined += ", ";
                }
                joined += toAppend;
            }

            // {0} is the leader name, {1} the spin text, {2} the drop-down text and {3} the joined
            // employee numbers.
            var messagePT = string.Format(Shared.Rm_GetString("DataAttribsLeaders", "PT"), ASPxComboBoxEditLeader.SelectedItem.Text, 
                                                                                           ASPxSpinEditLeaders.Text, 
                                                                                           ASPxDropDownEditTypeOfLevel.Text, joined);
            var messageEN = string.Format(Shared.Rm_GetString("DataAttribsLeaders", "EN"), ASPxComboBoxEditLeader.SelectedItem.Text,
                                                                                           ASPxSpinEditLeaders.Text,
                                                                                           ASPxDropDownEditTypeOfLevel.Text, joined);
            var messageFR = string.Format(Shared.Rm_GetString("DataAttribsLeaders", "FR"), ASPxComboBoxEditLeader.SelectedItem.Text,
                                                                                           ASPxSpinEditLeaders.Text,
                                                                                           ASPxDropDownEditTypeOfLevel.Text, joined);
            var messageES = string.Format(Shared.Rm_GetString("DataAttribsLeaders", "ES"), ASPxComboBoxEditLeader.SelectedItem.Text,
                                                                                           ASPxSpinEditLeaders.Text,
                                                                                           ASPxDropDownEditTypeOfLevel.Text, joined);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");

            // Several ids with any already-linked one show both the info and the success alert; a
            // single already-linked id shows only the info alert; otherwise only success is shown.
            if (toImport && idsValues.Count > 1) {
                ShowAlertBox(Resx.SameLeader, "Info", "");
                ShowAlertBox(Resx.LeaderSuccess, "Success", "");
            } else if (toImport && idsValues.Count == 1) {
                ShowAlertBox(Resx.SameLeader, "Info", "");
            } else {
                ShowAlertBox(Resx.LeaderSuccess, "Success", "");
            }

        }
    }
}
