/*
 * Assigns one service scale to every selected employee over a start-to-end date range, skipping
 * employees who already have a scale in that range. On the first GET, Page_Load writes a page-view
 * audit, fills the scale combo and sets both dates to today. ButtonSave_Click checks the choice
 * and the dates, tests each id in idsValues against that employee's existing scales, and inserts
 * only where nothing overlaps. It then writes one action audit naming the employees from
 * numbersValues and picks the alerts from a single batch-wide flag.
 */
using System;
using System.Linq;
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
    public partial class PanelScalesServices : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check must run before anything else reads TimeTrackLogic, or every later
            // call would fail on a null.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Labels are reapplied on every request, postbacks and callbacks included, so the
            // selected language always takes effect.
            loadLanguageResources();
            // The combo is bound only on the first GET. Rebinding on postback would drop the
            // user's pick before ButtonSave_Click reads SelectedItem.
            if (!IsCallback && !IsPostBack)
            {

                //Save on systemAudit what the user made
                string audit_textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SchedulesPanel", "PT"));
                string audit_textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SchedulesPanel", "EN"));
                string audit_textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SchedulesPanel", "FR"));
                string audit_textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SchedulesPanel", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPT, audit_textEN, audit_textFR, audit_textES, loggedIdUser, "Portal");

                DataTable dt;

                // This flag decides the combo's contents: every scale, or only the scales linked
                // to the logged user's IdUser.
                if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllScalesAvailable)
                {
                    dt = TimeTrackLogic.Logic.DbMethods.GetAllscalesServices();
                } 
                else
                {
                    dt = TimeTrackLogic.Logic.DbMethods.GetUsersScales(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
                }

                ASPxComboBoxEditScheduleMain.Items.Clear();
                ASPxComboBoxEditScheduleMain.DataSource = dt;
                ASPxComboBoxEditScheduleMain.TextField = "name";
                // The value stored here is what ButtonSave_Click passes to
                // AddEmployeesScalesServices as the scale id.
                ASPxComboBoxEditScheduleMain.ValueField = "id_ScalesServices";
                ASPxComboBoxEditScheduleMain.DataBind();
                // Clearing Value leaves no item selected, so the user has to choose one before
                // saving.
                ASPxComboBoxEditScheduleMain.Value = null;

                ASPxDateEdit1.Date = DateTime.Now;
                ASPxDateEdit2.Date = DateTime.Now;
            }

        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resources.Localization.Resx.ServiceScales + ":";
            ASPxLabel1.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.EndDate + ":";

            ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }



        /// <summary>
        /// The dates are read before validation. Equal start and end dates are accepted.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {

            DateTime startTime = ASPxDateEdit1.Date;
            DateTime endTime = ASPxDateEdit2.Date;


            // Both checks run before any employee is touched, so a rejected save writes neither
            // rows nor an audit.
            if (ASPxComboBoxEditScheduleMain.SelectedItem == null)
            {
                ShowAlertBox(Resources.Localization.Resx.PleaseSelectASchedule, "Error", "");
                return;
            }

            // A start of 10/08 with an end of 05/08 is rejected here. 05/08 to 05/08 passes.
            if (startTime > endTime)
            {
                ShowAlertBox(Resources.Localization.Resx.StartingDateMustBePriorToEndDate, "Error", "");
                return;
            }

            // One flag covers the whole batch, so the alerts cannot say which employees were
            // skipped.
            bool confirmSameSchedule = false;
            // An empty idsValues inserts nothing, yet the audit and the Success alert still
            // follow.
            foreach (string ids in idsValues)
            {
                TimeTrackLogic.Logic.DbMethods.getEmployee(ids, false);

                // Worked example: an existing scale from 01/08 to 10/08 and a new range from 05/08
                // to 15/08. The filter reads 01/08 <= 15/08 and 10/08 >= 05/08, so it matches and
                // the employee is skipped. A new start of 10/08 against an old end of 10/08 also
                // matches.
                DataTable dtscalesServices = TimeTrackLogic.Logic.DbMethods.GetScalesServicesOfEmployee(ids);

                // This finds existing scales that overlap the new range in any way, including one
                // lying wholly inside it.
                if (dtscalesServices.Select(string.Format("startDate <= '{0}' AND endDate >= '{1}'", endTime, startTime)).Length > 0)
                {
                    confirmSameSchedule = true;
                }
                else if (dtscalesServices.Select(string.Format("startDate <= '{0}' AND endDate >= '{1}'", endTime, endTime)).Length > 0)
                {
                    confirmSameSchedule = true;
                }
                else
                {
                    // Any match, whatever its scale, skips the employee and only sets the flag.
                    TimeTrackLogic.Logic.DbMethods.AddEmployeesScalesServices(ids, ASPxComboBoxEditScheduleMain.SelectedItem.Value.ToString(), startTime, endTime);
                }
            }

            // Builds "a, b, c" from the selected employee numbers. An empty selection gives an
            // empty string.
            string numbersvalues = "";
            foreach (string numberValues in numbersValues)
            {
                if (numbersvalues != "")
                    numbersvalues += ", ";
                numbersvalues += numberValues;
            }
            // DataAttribsSchedule expects the name, then the numbers, then the start and end. The
            // order must match the resource string.
            string audit_textPt = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "PT"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textEn = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "EN"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textFr = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "FR"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string audit_textEs = string.Format(Shared.Rm_GetString("DataAttribsSchedule", "ES"), new object[] { ASPxComboBoxEditScheduleMain.SelectedItem.Text, numbersvalues, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            // The audit is written even when every employee was skipped, and it records the
            // requested range rather than what was saved.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPt, audit_textEn, audit_textFr, audit_textEs, loggedIdUser, "Portal");

            // Same alert rule as the category panel: two alerts for a mixed batch, and Info only
            // when the single employee was skipped.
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

            // Reached when no employee was skipped, including an empty selection.
            ShowAlertBox(Resources.Localization.Resx.SchedulesSavedSuccessfully, "Success", "");
        }
    }
}
