/*
 * Assigns one enabled schedule profile, over a start and end date, to each employee in idsValues.
 * Page_Load guards the session, localizes labels, and on the first request audits the page view
 * and fills the combo with enabled profiles. ButtonSave_Click validates the input and skips any
 * employee who already has a profile on the start date, the end date or anywhere between. It adds
 * the profile to the rest, writes one audit entry and picks the alert from what happened.
 * loadSchedules returns the schedules for loggedListDepartments, with entry and exit times added
 * as TimeSpan columns.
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
    public partial class PanelSchedules : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic means the session has expired, so the user is redirected to
            // login and the load stops.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {

                //Save on systemAudit what the user made
                string audit_textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SchedulesPanel", "PT"));
                string audit_textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SchedulesPanel", "EN"));
                string audit_textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SchedulesPanel", "FR"));
                string audit_textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SchedulesPanel", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPT, audit_textEN, audit_textFR, audit_textES, loggedIdUser, "Portal");

                ASPxComboBoxEditScheduleMain.Items.Clear();
                // Only profiles whose enabled column is 1 are offered. The name is shown, and
                // idProfile is the value passed to addEmployeeProfile.
                ASPxComboBoxEditScheduleMain.DataSource = Utils.FilterTable(TimeTrackLogic.Logic.Parameters.AllAuxTab.Profiles, "enabled = 1 ");
                ASPxComboBoxEditScheduleMain.TextField = "name";
                ASPxComboBoxEditScheduleMain.ValueField = "idProfile";
                ASPxComboBoxEditScheduleMain.DataBind();
                // Clearing the value after binding leaves nothing preselected, so the user must
                // pick a profile or the save handler reports PleaseSelectASchedule.
                ASPxComboBoxEditScheduleMain.Value = null;

                ASPxDateEdit1.Date = DateTime.Now;
                ASPxDateEdit2.Date = DateTime.Now;
            }

        }

        /// <summary>
        /// Adds entryHour2 and exitHour2 TimeSpan columns, filled from the columns at indexes 3 and
        /// 4 of each schedule row. A value that cannot be converted is caught by the empty catch
        /// and leaves DateTime's default, which becomes 00:00:00.
        /// </summary>
        public DataTable loadSchedules()
        {
            DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, true);
            dt.Columns.Add("entryHour2", typeof(TimeSpan));
            dt.Columns.Add("exitHour2", typeof(TimeSpan));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime dtEntryHour = new DateTime();
                DateTime dtExitHour = new DateTime();
                try { dtEntryHour = Convert.ToDateTime(dt.Rows[i][3]); } catch (Exception) { }
                try { dtExitHour = Convert.ToDateTime(dt.Rows[i][4]); } catch (Exception) { }

                dt.Rows[i]["entryHour2"] = convertDateTimeToTimeSpan(dtEntryHour);
                dt.Rows[i]["exitHour2"] = convertDateTimeToTimeSpan(dtExitHour);
            }

            return dt;
        }

        /// <summary>
        /// Keeps only the time of day and drops the date, e.g. 01/01/1900 08:30:15 becomes
        /// 08:30:15; milliseconds are lost.
        /// </summary>
        private TimeSpan convertDateTimeToTimeSpan(DateTime value)
        {
            return new TimeSpan(value.Hour, value.Minute, value.Second);
        }


        /// <summary>
        /// Runs on every request so the labels follow the selected language.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resources.Localization.Resx.Schedule + ":";
            ASPxLabel1.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

            ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }



        /// <summary>
        /// The profile id is read before the null check; Convert.ToString turns a null value into
        /// an empty string, and the check then stops the save. Equal start and end dates pass the
        /// date check.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {

            string idProfile = Convert.ToString(ASPxComboBoxEditScheduleMain.Value);
            DateTime startTime = ASPxDateEdit1.Date;
            DateTime endTime = ASPxDateEdit2.Date;


            if (ASPxComboBoxEditScheduleMain.SelectedItem == null)
            {
                ShowAlertBox(Resources.Localization.Resx.PleaseSelectASchedule, "Error", "");
                return;
            }

            if (startTime > endTime)
            {
                ShowAlertBox(Resources.Localization.Resx.StartingDateMustBePriorToEndDate, "Error", "");
                return;
            }

            // confirmSameSchedule records that at least one employee was skipped because of an
            // existing profile. confirmNoSchedule records that the selected item had empty text,
            // so nothing was added.
            bool confirmSameSchedule = false;
            bool confirmNoSchedule = false;
            foreach (string ids in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.getEmployee(ids, false);

                // The employee is skipped if a profile already exists on the start date, or
                // failing that on the end date, or failing that anywhere in the range, so a
                // profile lying wholly inside it is also found.
                DataTable employeesProfile = TimeTrackLogic.Logic.DbMethods.getEmployeeProfileByDate(ids, startTime);
                if (employeesProfile != null && employeesProfile.Rows.Count > 0)
                {
                    confirmSameSchedule = true;
                    continue;
                }

                employeesProfile = TimeTrackLogic.Logic.DbMethods.getEmployeeProfileByDate(ids, endTime);
                if (employeesProfile != null && employeesProfile.Rows.Count > 0)
                {
                    confirmSameSchedule = true;
                    continue;
                }

                employeesProfile = TimeTrackLogic.Logic.DbMethods.GetEmployeesProfilesByDate(ids, "", startTime, endTime);
                if (employeesProfile != null && employeesProfile.Rows.Count > 0)
                {
                    confirmSameSchedule = true;
                    continue;
                }

                // A selected item with empty text is not saved; the employee is counted under
                // confirmNoSchedule instead.
                if (ASPxComboBoxEditScheduleMain.SelectedItem.Text != "")
                    TimeTrackLogic.Logic.DbMethods.addEmployeeProfile(ids, idProfile, startTime, endTime);
                else
                    confirmNoSchedule = true;
            }

            //Save on systemAudit what the user made

            string numbersvalues = "";
            // Joins numbersValues with ", " for the audit text; an empty list gives an empty
            // string.
            foreach (string numberValues in numbersValues)
            {
                if (numbersvalues != "")
                    numbersvalues += ", ";
                numbersvalues += numberValues;
            }
            // The audit entry is written once after the loop, even if no employee was updated. The
            // DataAttribsSchedule format gets the profile name, the numbers and then the two
            // dates, an order unlike the category panel's.
            string audit_textPt = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "PT"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textEn = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "EN"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textFr = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "FR"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textEs = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "ES"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPt, audit_textEn, audit_textFr, audit_textEs, loggedIdUser, "Portal");


            // A skipped employee outranks an empty-named profile, so confirmNoSchedule is reported
            // only when nobody was skipped. With several employees and a skip, the notice and the
            // success message both appear; with one employee, only the notice.
            if (confirmSameSchedule && idsValues.Count > 1)
            {
                ShowAlertBox(Resources.Localization.Resx.SameSchedule, "Info", "");
                ShowAlertBox(Resources.Localization.Resx.SchedulesSavedSuccessfully, "Success", "");
                return;
            }
            else if (confirmSameSchedule && idsValues.Count == 1)
            {
                ShowAlertBox(Resources.Localization.Resx.SameSchedule, "Info", "");
                return;
            }

            if (confirmNoSchedule)
            {
                ShowAlertBox(Resources.Localization.Resx.EmployeeAttribNoSchedule, "Warning", "");
                return;
            }

            // Reached when nothing was skipped and the profile was added for every selected
            // employee, or when idsValues was empty.
            ShowAlertBox(Resources.Localization.Resx.SchedulesSavedSuccessfully, "Success", "");
        }
    }
}
