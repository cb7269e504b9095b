/*
 * Shows and edits the entry and exit dates of one task-management movement, which belongs either
 * to an employee or to a machine. Page_Load checks the session and localizes the controls, and on
 * the first request only it writes a view audit and calls refreshData. refreshData reads the
 * movement row, fills the number and name labels, and shows a date block only when that date
 * exists. The save handler, the consult handler and both delete handlers call the data layer and
 * then refreshData, so the screen is reloaded from the database after each action.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data;
using time.track.logic;

namespace time.track_portal.Employees
{
    public partial class PanelEditTaskManagementEmployeesOrMachinesMovements : BasePage
    {
        /// <summary>
        /// Default text, replaced on every request by the localized Movements string in
        /// loadLanguageResources.
        /// </summary>
        protected string textMoviments = "Movimentos";

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic means there is no session logic to use, so the page redirects
            // to login and returns before anything below can touch it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on postbacks as well, because the label and button texts are set in code on
            // every request.
            loadLanguageResources();

            // The audit entry and the first data load happen only on the initial request, not on
            // callbacks or postbacks.
            if (!IsCallback && !IsPostBack)
            {
                //PT, EN, FR, ES
                string logsPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MoveEditPanel", "PT"));
                string logsEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MoveEditPanel", "EN"));
                string logsFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MoveEditPanel", "FR"));
                string logsES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MoveEditPanel", "ES"));
                //Action
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logsPT, logsEN, logsFR, logsES, loggedIdUser, "Portal");

                refreshData();
            }
        }

        private void refreshData()
        {
            // A null or empty table leaves the labels and editors as they were.
            DataTable dtMovements = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovementsDetails(idTaskManagementEmployeesOrMachinesMovements);
            if(dtMovements != null && dtMovements.Rows.Count > 0)
            {
                // An empty idEmployees (a DBNull cell gives "" from ToString) marks a machine
                // movement, so machine code and name are shown instead of employee number and
                // name.
                if (string.IsNullOrEmpty(dtMovements.Rows[0]["idEmployees"].ToString()))
                {
                    ASPxLabelNumber.Text = dtMovements.Rows[0]["machineCode"].ToString();
                    ASPxLabelName.Text = dtMovements.Rows[0]["machineName"].ToString();
                }
                else
                {
                    ASPxLabelNumber.Text = dtMovements.Rows[0]["employeeNumber"].ToString();
                    ASPxLabelName.Text = dtMovements.Rows[0]["employeeName"].ToString();


                }
               
                // A missing start date hides its block, and that hidden state later makes
                // ButtonSave_Click send DateTime.MinValue for it.
                if (string.IsNullOrEmpty(dtMovements.Rows[0]["startDate"].ToString()))
                    divMov1.Visible = false;
                else
                {
                    divMov1.Visible = true;
                    ASPxDateEditEntry.Date = Convert.ToDateTime(dtMovements.Rows[0]["startDate"]);
                }

                if (string.IsNullOrEmpty(dtMovements.Rows[0]["endDate"].ToString()))
                    divMov2.Visible = false;
                else
                {
                    divMov2.Visible = true;
                    ASPxDateEditExit.Date = Convert.ToDateTime(dtMovements.Rows[0]["endDate"]);
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            textMoviments = time.track.logic.Resources.Localization.Resx.Movements;
            ASPxLabelNumberText.Text = time.track.logic.Resources.Localization.Resx.Number + ":";
            ASPxLabelNameText.Text = time.track.logic.Resources.Localization.Resx.Name + ":";
            ASPxButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;
            ASPxButtonConsult.Text = time.track.logic.Resources.Localization.Resx.Consult;
            ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        }

        /// <summary>
        /// Both dates are sent together; one whose block is hidden (the movement has none) is sent
        /// as DateTime.MinValue, which is stored as no date.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsDates(idTaskManagementEmployeesOrMachinesMovements, divMov1.Visible ? ASPxDateEditEntry.Date : DateTime.MinValue, divMov2.Visible ? ASPxDateEditExit.Date : DateTime.MinValue);

            // The data is reloaded after the alert so the editors show the stored dates.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.MovesSavedSuccessfully, "Success", "");

            refreshData();
        }

        protected void ASPxButtonNew_Click(object sender, EventArgs e)
        {
            // Only registers client script that calls showPanelNew when the response loads; no
            // data changes on the server.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanelNew", "showPanelNew();", true);
        }

        protected void ASPxButtonConsult_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        protected void ASPxButtonDelete1_Click(object sender, EventArgs e)
        {
            // The column name passed in chooses which of the two dates the delete call removes.
            deleteMoviment("startDate");
        }

        protected void ASPxButtonDelete2_Click(object sender, EventArgs e)
        {
            deleteMoviment("endDate");
        }

        private void deleteMoviment(string move)
        {
            TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementEmployeesOrMachinesMovements(idTaskManagementEmployeesOrMachinesMovements, move);

            ShowAlertBox(time.track.logic.Resources.Localization.Resx.MovesDeletedSuccessfully, "Success", "");

            refreshData();
        }
    }
}
