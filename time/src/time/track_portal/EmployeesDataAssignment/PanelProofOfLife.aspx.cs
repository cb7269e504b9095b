/*
 * Sets one proof-of-life date for each employee in idsValues. Page_Load checks the session and
 * localizes the button. On the first request it also audits the page view and sets the date to
 * today. ButtonSave_Click then updates or creates one proof-of-life row per employee and shows a
 * single success alert.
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
    public partial class PanelProofOfLife : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Same session guard as the other panels: a null TimeTrackLogic sends the user to
            // login and stops the load.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {

                //Save on systemAudit what the user made
                string audit_textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("PanelProofOfLife", "PT"));
                string audit_textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("PanelProofOfLife", "EN"));
                string audit_textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("PanelProofOfLife", "FR"));
                string audit_textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("PanelProofOfLife", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, audit_textPT, audit_textEN, audit_textFR, audit_textES, loggedIdUser, "Portal");

                // Set only on the first request, so a date picked before saving is not reset to
                // today on the postback.
                ASPxDateEdit1.Date = DateTime.Now;
            }

        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ButtonSave.Text = Resources.Localization.Resx.Confirm;
        }

        /// <summary>
        /// For an employee with rows, only the third argument of the last row returned changes; its
        /// id, other dates, notes and valid flag are passed back as read. An employee with no rows
        /// gets a new one, with the current time for the other two dates, empty notes and valid set
        /// to true. No audit entry is written here.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            //itarate every employee selected
            foreach (string idEmployee in idsValues)
            {
                //load employee proof only
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesProofOfLife(idEmployee);
                //check if the employee has a proof
                if (dt != null && dt.Rows.Count > 0)
                {
                    //update the proof of life with the last row created
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeesProofOfLife(dt.Rows[dt.Rows.Count - 1]["id"].ToString(),
                        Convert.ToDateTime(dt.Rows[dt.Rows.Count - 1]["dateProofOfLife"]),
                        ASPxDateEdit1.Date,
                        Convert.ToDateTime(dt.Rows[dt.Rows.Count - 1]["dateRealProofOfLife"]),
                        dt.Rows[dt.Rows.Count - 1]["notes"].ToString(),
                        Convert.ToBoolean(dt.Rows[dt.Rows.Count - 1]["valid"]));
                }
                else
                {
                    //add a proof of life to the employee
                    TimeTrackLogic.Logic.DbMethods.AddEmployeesProofOfLife(idEmployee, DateTime.Now, ASPxDateEdit1.Date, DateTime.Now, "", true);
                }                
            }

            // The success message is shown once, even when idsValues is empty and nothing was
            // saved.
            ShowAlertBox(Resources.Localization.Resx.SuccessfullySaved, "Success", "");            
        }
    }
}
