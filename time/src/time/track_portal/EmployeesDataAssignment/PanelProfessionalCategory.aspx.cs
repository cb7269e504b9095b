/*
 * Lets a user give one professional category, over a start and end date, to every employee in
 * idsValues. Page_Load checks the session and localizes the labels. On the first request it also
 * writes a page-view audit entry and fills the category combo box. ButtonSave_Click validates the
 * choice and the dates, then reads each employee's existing categories. It adds the new one only
 * when no row has the same name and no other category overlaps the range. It then writes one audit
 * entry and shows alerts that depend on whether any employee was skipped.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using DevExpress.Web;
using time.track.logic;
using System.Data;
using DevExpress.XtraReports.UI;
using Resources = time.track.logic.Resources;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelProfessionalCategory : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session. The user is sent to the
            // login page with this page's path, and the return stops the handler before it uses
            // the null object.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on every request, postbacks included, so the labels and button text follow the
            // selected language each time.
            loadLanguageResources();
            // The audit entry and the combo binding run only on the first request, so they are not
            // repeated when the save button posts back.
            if (!IsCallback && !IsPostBack)
            {

                //Save on systemAudit what the user made
                string audit_textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ProfessionalCategoryPanel", "PT"));
                string audit_textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ProfessionalCategoryPanel", "EN"));
                string audit_textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ProfessionalCategoryPanel", "FR"));
                string audit_textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ProfessionalCategoryPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPT, audit_textEN, audit_textFR, audit_textES, loggedIdUser, "Portal");


                // The combo shows each career function's name and carries its idCareerFunction as
                // the value, which ButtonSave_Click stores. The overlap checks instead compare by
                // the displayed name.
                ASPxComboBoxEditScheduleMain.Items.Clear();
                ASPxComboBoxEditScheduleMain.DataSource = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();
                ASPxComboBoxEditScheduleMain.TextField = "name";
                ASPxComboBoxEditScheduleMain.ValueField = "idCareerFunction";
                ASPxComboBoxEditScheduleMain.DataBind();

                // Both dates start at today, so an untouched form gives a one-day range that
                // passes the start-not-after-end check.
                ASPxDateEdit1.Date = DateTime.Now;
                ASPxDateEdit2.Date = DateTime.Now;
            }

        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resources.Localization.Resx.ProfessionalCategory + ":";
            ASPxLabel1.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

            ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }



        /// <summary>
        /// Stops on a missing category or on a start later than the end; equal dates are allowed.
        /// confirmSameCategory records whether any employee was skipped. flagSameCategory is reset
        /// for each employee and decides whether that employee gets the new row.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {

            if (ASPxComboBoxEditScheduleMain.SelectedItem == null)
            {
                ShowAlertBox(Resources.Localization.Resx.SelectProfessionalCategory, "Error", "");
                return;
            }

            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resources.Localization.Resx.StartingDateMustBePriorToEndDate, "Error", "");
                return;
            }

            string careerFunction = ASPxComboBoxEditScheduleMain.SelectedItem.Value.ToString();
            DateTime startTime = ASPxDateEdit1.Date;
            DateTime endTime = ASPxDateEdit2.Date;
            bool confirmSameCategory = false;
            foreach (string ids in idsValues)
            {

                bool flagSameCategory = false;
                // An employee with no category rows (a null or empty table) skips both loops and
                // always gets the new category.
                DataTable employeesCareerFunction = TimeTrackLogic.Logic.DbMethods.GetEmployeeCareerFunction(ids);
                if (employeesCareerFunction != null && employeesCareerFunction.Rows.Count > 0)
                {
                    // A row with the same name blocks the add whatever its dates, so an employee
                    // cannot be given the same category twice, even for separate periods.
                    for(int i = 0; i < employeesCareerFunction.Rows.Count; i++)
                    {
                        if(employeesCareerFunction.Rows[i]["name"].ToString() == ASPxComboBoxEditScheduleMain.SelectedItem.Text)
                        {
                            confirmSameCategory = true;
                            flagSameCategory = true;
                            break;
                        }
                    }

                    // Only rows with another name are tested for date overlap. Together the four
                    // clauses match any range that shares at least one day with the row, bounds
                    // included. For a row 01/08–10/08, a new range 10/08–20/08 matches the fourth
                    // clause on the shared day. A range 11/08–20/08 matches none and leaves the
                    // flag false.
                    for (int i = 0; i < employeesCareerFunction.Rows.Count; i++)
                    {
                        if (employeesCareerFunction.Rows[i]["name"].ToString() != ASPxComboBoxEditScheduleMain.SelectedItem.Text)
                        {
                            if ((ASPxDateEdit1.Date >= Convert.ToDateTime(employeesCareerFunction.Rows[i]["startDate"]) && ASPxDateEdit2.Date <= Convert.ToDateTime(employeesCareerFunction.Rows[i]["endDate"])) //first assert
                                || (ASPxDateEdit1.Date <= Convert.ToDateTime(employeesCareerFunction.Rows[i]["startDate"]) && ASPxDateEdit2.Date <= Convert.ToDateTime(employeesCareerFunction.Rows[i]["endDate"]) && ASPxDateEdit2.Date >= Convert.ToDateTime(employeesCareerFunction.Rows[i]["startDate"])) //secondz
                                || (ASPxDateEdit1.Date <= Convert.ToDateTime(employeesCareerFunction.Rows[i]["startDate"]) && ASPxDateEdit2.Date >= Convert.ToDateTime(employeesCareerFunction.Rows[i]["endDate"])) //third
                                || (ASPxDateEdit1.Date >= Convert.ToDateTime(employeesCareerFunction.Rows[i]["startDate"]) && ASPxDateEdit1.Date <= Convert.ToDateTime(employeesCareerFunction.Rows[i]["endDate"]) && ASPxDateEdit2.Date >= Convert.ToDateTime(employeesCareerFunction.Rows[i]["endDate"])))//fourth
                            { //In these four ways the professionalCategory isn't correctly filled, e.g: previousDateStart(01/08/2019)|previousDateEnd(10/08/2019)||currentDateStart(05/08/2019)|currentDateEnd(15/08/2019)

                                confirmSameCategory = true;
                                flagSameCategory = true;
                                break;
                            }
                        }
                    }
                }

                // The add runs only when neither loop set the flag; careerFunction is the combo's
                // value converted to a string.
                if(!flagSameCategory)
                    TimeTrackLogic.Logic.DbMethods.addEmployeeCareerFunction(ids, careerFunction, startTime, endTime);
            }

            // Joins numbersValues with ", " for the audit text, e.g. 12 and 15 give "12, 15"; an
            // empty list gives an empty string.
            string numbersvalues = "";
            foreach (string numberValues in numbersValues)
            {
                if (numbersvalues != "")
                    numbersvalues += ", ";
                numbersvalues += numberValues;
            }
            // The audit is written once for the whole batch, after the loop, even when every
            // employee was skipped. It names the category, the two dates as typed and the joined
            // numbers.
            string audit_textPt = string.Format(Shared.Rm_GetString("DataAttribsCategoryProfessional", "PT"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, numbersvalues });
            string audit_textEn = string.Format(Shared.Rm_GetString("DataAttribsCategoryProfessional", "EN"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, numbersvalues });
            string audit_textFr = string.Format(Shared.Rm_GetString("DataAttribsCategoryProfessional", "FR"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, numbersvalues });
            string audit_textEs = string.Format(Shared.Rm_GetString("DataAttribsCategoryProfessional", "ES"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, numbersvalues });
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPt, audit_textEn, audit_textFr, audit_textEs, loggedIdUser, "Portal");

            // With several employees and at least one skipped, both the same-category notice and
            // the success message appear, since others may have been saved. A single skipped
            // employee gets only the notice. With no employees, or none skipped, only the success
            // message is shown.
            if (confirmSameCategory && idsValues.Count > 1)
            {
                ShowAlertBox(Resources.Localization.Resx.SameCategory, "Info", "");
                ShowAlertBox(Resources.Localization.Resx.ProfessionalCategorySuccess, "Success", "");
                return;
            }
            else if (confirmSameCategory && idsValues.Count == 1)
            {
                ShowAlertBox(Resources.Localization.Resx.SameCategory, "Info", "");
                return;
            }

            ShowAlertBox(Resources.Localization.Resx.ProfessionalCategorySuccess, "Success", "");
            
        }
    }
}
