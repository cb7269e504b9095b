/*
 * Lets a portal user record a clock movement for an employee, either as a new entry or as a
 * replacement for an existing movement identified by idMovimentsEdit. Page_Load checks the session
 * and localizes labels on every request. On the first request it audits the view, reads the edited
 * movement into dtMovimentsEdit, idEmployeeEdit and dateEmployeeEdit, then calls loadInitialData
 * to bind the lists and prefill the form. ButtonSave_Click checks the cloud limit, required
 * justification, locked days and the grace period. It then flags the old movement ignored, adds
 * the new one with its approval flags, and runs audit, tracking, parameter, alert and optional
 * recalculation steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track_portal.Employees
{
    public partial class PanelAddMoviments : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session. The redirect passes the
            // current path, and the return stops every later use of TimeTrackLogic.
            if (this.TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // This runs before the first-request block, so labels are set on postbacks and
            // callbacks as well.
            loadLanguageResources();
    
            // Auditing, the edit lookup and data binding run only on the initial request.
            // Otherwise a save postback would rerun loadInitialData and reset the user's type and
            // work code before the click handler reads them.
            if (!IsCallback && !IsPostBack)
            {
                // The same audit entry is written in four languages, each filling the "ViewPage"
                // template with the page name in that language.
                String auditTextPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddMovementPanel", "PT"));
                String auditTextEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddMovementPanel", "EN"));
                String auditTextFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddMovementPanel", "FR"));
                String auditTextES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddMovementPanel", "ES"));

                this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditTextPT, auditTextEN, auditTextFR, auditTextES, loggedIdUser, "Portal");

                // An empty idMovimentsEdit means a new movement. Otherwise the stored row supplies
                // employee, date and justification. The approval checkbox is shown because
                // ButtonSave_Click uses its value for edits instead of CheckApprovedOrNot.
                if (!String.IsNullOrEmpty(idMovimentsEdit))
                {
                    dtMovimentsEdit = this.TimeTrackLogic.Logic.DbMethods.GetMovimentByID(idMovimentsEdit);
                    if (dtMovimentsEdit != null && dtMovimentsEdit.Rows.Count > 0)
                    {
                        ASPxCheckBoxApproved.Visible = true;

                        idEmployeeEdit = dtMovimentsEdit.Rows[0]["idEmployee"].ToString();
                        // The full date and time of the original movement is kept here;
                        // loadInitialData splits it between the date and time editors.
                        dateEmployeeEdit = Convert.ToDateTime(dtMovimentsEdit.Rows[0]["date"]);

                        ASPxTextBoxJustification1.Text = dtMovimentsEdit.Rows[0]["justification"].ToString();
                    }
                }

                loadInitialData();
            }
        }

        /// <summary>
        /// Binds the type, work-code and reason lists and fills the form from idEmployeeEdit,
        /// dateEmployeeEdit and dtMovimentsEdit. It runs on first load and again after a successful
        /// save, each time resetting type and work code to the first entries or to the edited
        /// movement's values.
        /// </summary>
        private void loadInitialData()
        {
            #region combobox types

            // The type list is built in memory with six fixed types, ids from Oids and localized
            // names.
            DataTable dtType = new DataTable();
            dtType.Columns.Add("idMovimentsType");
            dtType.Columns.Add("name"); 

            dtType.Rows.Add(Oids.oidMovimentsTypeEntryWork, Resx.EntryWork);
            dtType.Rows.Add(Oids.oidMovimentsTypeExitForBreak, Resx.ExitToPause);
            dtType.Rows.Add(Oids.oidMovimentsTypeEntryAfterBreak, Resx.EntryBreak);
            dtType.Rows.Add(Oids.oidMovimentsTypeExitWork, Resx.ExitWork);
            dtType.Rows.Add(Oids.oidMovimentsTypeTaskStart, Resx.TaskStart);
            dtType.Rows.Add(Oids.oidMovimentsTypeTaskStop, Resx.EndTask);

            ASPxComboBoxType1.TextField = "name";
            ASPxComboBoxType1.ValueField = "idMovimentsType";
            ASPxComboBoxType1.DataSource = dtType.Copy();
            ASPxComboBoxType1.DataBind();
            ASPxComboBoxType1.SelectedIndex = 0;

            #endregion

            #region employee

            // The check is against null only, so an empty id still queries; a missing or empty
            // result leaves the name and number labels unchanged.
            if (idEmployeeEdit != null)
            {
                DataTable dataTableEmployee = this.TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployeeEdit);
                if (dataTableEmployee != null && dataTableEmployee.Rows.Count > 0)
                {
                    ASPxLabelName.Text = dataTableEmployee.Rows[0]["name"].ToString();
                    ASPxLabelNumber.Text = dataTableEmployee.Rows[0]["number"].ToString();
                }
            }

            #endregion

            #region date and time

            ASPxDateEdit.Date = dateEmployeeEdit;
            // The time editor takes hour, minute and second from the same value. On save the day
            // comes from the date editor and the clock from the time editor; for example, a chosen
            // day with 14:30:00 becomes that day at 14:30:00.
            ASPxTimeEdit1.DateTime = new DateTime(ASPxDateEdit.Date.Year, ASPxDateEdit.Date.Month, ASPxDateEdit.Date.Day, ASPxDateEdit.Date.Hour, ASPxDateEdit.Date.Minute, ASPxDateEdit.Date.Second);

            #endregion

            #region combobox work code

            // Work codes come from task management. If no row has code "0", a row labeled "0 - "
            // plus the localized Time text is inserted at index 0, so the preselected first entry
            // is that default.
            DataTable dtWorkCode = this.TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, Oids.oidUsers, true, false);

            if (dtWorkCode.Select("code = '0'").Length == 0)
            {
                DataRow row = dtWorkCode.NewRow();
                row["codeName"] = "0 - " + Resx.Time;
                row["code"] = "0";
                dtWorkCode.Rows.InsertAt(row, 0);
            }

            ASPxComboBoxWorkCode.TextField = "codeName";
            ASPxComboBoxWorkCode.ValueField = "code";
            ASPxComboBoxWorkCode.DataSource = dtWorkCode.Copy();
            ASPxComboBoxWorkCode.DataBind();
            ASPxComboBoxWorkCode.SelectedIndex = 0;

            #endregion

            #region moviments reasons

            // Name serves as both text and value, so ASPxComboBoxMovimentsReasons_ValueChanged can
            // copy the chosen name into the justification box.
            ASPxComboBoxMovimentsReasons.TextField = "name";
            ASPxComboBoxMovimentsReasons.ValueField = "name";
            ASPxComboBoxMovimentsReasons.DataSource = this.TimeTrackLogic.Logic.DbMethods.GetAllMovimentsReasons();
            ASPxComboBoxMovimentsReasons.DataBind();

            #endregion

            // For an edit, the stored work code and type replace the first-entry defaults selected
            // above. They are set after binding.
            if (dtMovimentsEdit != null && dtMovimentsEdit.Rows.Count > 0)
            {
                ASPxComboBoxWorkCode.Value = dtMovimentsEdit.Rows[0]["workCode"].ToString();
                ASPxComboBoxType1.Value = dtMovimentsEdit.Rows[0]["movimentType"].ToString();
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelNumberText.Text = Resx.Number + ":";
            ASPxLabelNameText.Text = Resx.Name + ":";
            ASPxLabelDateText.Text = Resx.Date + ":";
            ASPxLabelType1.Text = Resx.Type + ":";
            ASPxLabelTime1.Text = Resx.Hour + ":";
            // Both the reasons list and the free-text box are labeled with the Justification text.
            ASPxLabelMovimentsReasons.Text = Resx.Justification + ":";
            ASPxLabelJustification1.Text = Resx.Justification + ":";
            ASPxLabelWorkCode.Text = Resx.TaskCode + ":";

            ButtonSave.Text = Resx.Save;
        }

        /// <summary>
        /// Saves the form as a new movement for idEmployeeEdit. In edit mode the old movement is
        /// not changed; it is flagged ignored and the new one is added in its place.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            #region check number of movs in cloud

            // The movement cap applies only to cloud demo licences. A count of -1 skips the check,
            // and the comparison is strict: with a limit of 500, a count of 500 still saves and
            // 501 is refused.
            if (this.TimeTrackLogic.UseCloud && this.TimeTrackLogic.fLicence.CloudDemo)
            {
                int numMovs = this.TimeTrackLogic.Logic.DbMethods.getMovimentsCount();

                if (numMovs != -1 && numMovs > this.TimeTrackLogic.fLicence.CloudDemoMovsLimit)
                {
                    ShowAlertBox(Resx.ThisLicenseHasReachedTheLimitOfAllowedMovesCanNotAddMore, "Warning");
                    return;
                }
            }

            #endregion

            // When RequiredObservationOnMobile is set, an empty justification stops the save
            // before anything is written.
            if (this.TimeTrackLogic.Logic.Parameters.ParametersDto.RequiredObservationOnMobile && String.IsNullOrEmpty(ASPxTextBoxJustification1.Text))
            {
                ShowAlertBox(string.Format(Resx._0_IsRequired, Resx.Justification), "Warning");
                return;
            }

            try
            {
                DateTime date = new DateTime(ASPxDateEdit.Date.Year, ASPxDateEdit.Date.Month, ASPxDateEdit.Date.Day, ASPxTimeEdit1.DateTime.Hour, ASPxTimeEdit1.DateTime.Minute, ASPxTimeEdit1.DateTime.Second);

                // Because && binds tighter than ||, this reads as "locked for all" or "target is
                // the logged-in employee and the day is locked to employees". A day locked only to
                // employees therefore still lets another user save for that employee.
                if (this.TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployeeEdit, date) || idEmployeeEdit == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployeeEdit, date))
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                    return;
                }

                // The attempt is audited before any data changes, so it is logged even if the
                // grace-period check then refuses the save.
                String auditTextPT = String.Format(Shared.Rm_GetString("SaveMovement", "PT"), ASPxDateEdit.Text, ASPxTimeEdit1.Text, ASPxComboBoxType1.Text, ASPxComboBoxWorkCode.SelectedItem.Text, ASPxTextBoxJustification1.Text, ASPxLabelNumber.Text);
                String auditTextEN = String.Format(Shared.Rm_GetString("SaveMovement", "EN"), ASPxDateEdit.Text, ASPxTimeEdit1.Text, ASPxComboBoxType1.Text, ASPxComboBoxWorkCode.SelectedItem.Text, ASPxTextBoxJustification1.Text, ASPxLabelNumber.Text);
                String auditTextFR = String.Format(Shared.Rm_GetString("SaveMovement", "FR"), ASPxDateEdit.Text, ASPxTimeEdit1.Text, ASPxComboBoxType1.Text, ASPxComboBoxWorkCode.SelectedItem.Text, ASPxTextBoxJustification1.Text, ASPxLabelNumber.Text);
                String auditTextES = String.Format(Shared.Rm_GetString("SaveMovement", "ES"), ASPxDateEdit.Text, ASPxTimeEdit1.Text, ASPxComboBoxType1.Text, ASPxComboBoxWorkCode.SelectedItem.Text, ASPxTextBoxJustification1.Text, ASPxLabelNumber.Text);

                this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditTextPT, auditTextEN, auditTextFR, auditTextES, loggedIdUser, "Portal");

                if (!String.IsNullOrEmpty(idMovimentsEdit))
                {
                    // The ignored flag is set before the interval lookup. The failed-insert and
                    // grace-period branches set it back to false.
                    TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMovimentsEdit, true);
                }

                // Searches TimeBetweenMovs minutes either side of date. With 2 and 09:00:00, the
                // window is 08:58:00 to 09:02:00, and any row found refuses the save.
                DataTable dtExistsMovs = this.TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(idEmployeeEdit, date.AddMinutes(-(Int32)TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs), date.AddMinutes((Int32)TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs), true);

                if (dtExistsMovs == null || dtExistsMovs.Rows.Count == 0)
                {
                    // New movements get approval from CheckApprovedOrNot; edits take the checkbox
                    // shown on load.
                    bool approved = String.IsNullOrEmpty(idMovimentsEdit) ? TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, "moviments", "-1", loggedIdEmployees, idEmployeeEdit, AutomaticApproval, true, true) : ASPxCheckBoxApproved.Checked;
                    bool approvedBySuperior = true;
                    // Superior approval stays true unless NeedApprovedBySuperior is set, in which
                    // case it follows AdminApproval.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior)
                    {
                        approvedBySuperior = AdminApproval;
                    }

                    String idDevice = Oids.oidDevices;
                    string fUrl = "";
                    string idWorkSchedule = "";
                    string justifications = ASPxTextBoxJustification1.Text;
                    string movimentType = ASPxComboBoxType1.Value.ToString();
                    // A null work code falls back to "0", matching the default row added in
                    // loadInitialData.
                    string workCode = ASPxComboBoxWorkCode.Value != null ? ASPxComboBoxWorkCode.Value.ToString() : "0";

                    string latitude = "";
                    string longitude = "";
                    string idZones = "";

                    // Edits carry over the original coordinates and zone, with commas turned into
                    // dots. New movements send empty strings.
                    if (dtMovimentsEdit != null && dtMovimentsEdit.Rows.Count > 0)
                    {
                        latitude = dtMovimentsEdit.Rows[0]["latitude"].ToString().Replace(",", ".");
                        longitude = dtMovimentsEdit.Rows[0]["longitude"].ToString().Replace(",", ".");
                        idZones = dtMovimentsEdit.Rows[0]["idZones"].ToString();
                    }

                    string idMoviments = TimeTrackLogic.Logic.DbMethods.addMoviment(date, idEmployeeEdit, movimentType, idDevice, fUrl, loggedIdUser, justifications, workCode, latitude, longitude, approved, true, false, approvedBySuperior, 0, true, idZones);

                    // addMoviment returns "-1" on failure. Any other value is used as the new id
                    // for approvals, tracking and alerts.
                    if (idMoviments != "-1")
                    {
                        TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", idMoviments, loggedIdEmployees, idEmployeeEdit, approved, true);

                        // This second audit names the logged-in employee from
                        // loggedEmployeeDataTable, not the target employee, together with the
                        // movement's timestamp.
                        auditTextPT = String.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "PT"), loggedEmployeeDataTable.Rows[0]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                        auditTextEN = String.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "EN"), loggedEmployeeDataTable.Rows[0]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                        auditTextFR = String.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "FR"), loggedEmployeeDataTable.Rows[0]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));
                        auditTextES = String.Format(Shared.Rm_GetString("MovementForEmployee0WithDate1", "ES"), loggedEmployeeDataTable.Rows[0]["name"].ToString(), date.ToString("yyyy-MM-dd HH:mm:ss"));

                        this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, auditTextPT, auditTextEN, auditTextFR, auditTextES, loggedIdUser, "Portal");

                        #region check new track request

                        this.TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviments, "moviments", idEmployeeEdit, approved, false, loggedIdEmployees);

                        #endregion

                        #region check movs

                        this.TimeTrackLogic.Logic.Core.CheckMovementsParameters(idEmployeeEdit, workCode, date, idDevice, "", "", null, approved);

                        #endregion
                    }
                    else
                    {
                        // When the insert fails, the edited movement is un-ignored so it stays in
                        // effect.
                        if (!String.IsNullOrEmpty(idMovimentsEdit))
                        {
                            TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMovimentsEdit, false);
                        }

                        ShowAlertBox(Resx.ErrorAddingMovement, "Error");
                        return;
                    }

                    #region check if needs to send the alert to admin/supervisors

                    // Unapproved movements raise two alerts that differ only in alert type. Both
                    // link to ApproveMoviments for that employee and day.
                    if (!approved)
                    {
                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeEdit, "a09ef9a1-0b2a-45eb-a11d-9d55572efee1", date, "", "", "", "", "", idMoviments, "", "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployeeEdit + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement);

                        TimeTrackLogic.Logic.Core.needToSendAlert(idEmployeeEdit, Oids.oidAlertsTypeMarkMoviments, date, "", "", "", "", "", idMoviments, "", "Employees/ApproveMoviments.aspx?idEmployee=" + idEmployeeEdit + "&date=" + date.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement);
                    }

                    #endregion

                    ShowAlertBox(Resx.SuccessfullyAddedMovement, "Success");

                    #region check if needs to recalc data

                    // Recalculation covers only the movement's day, with date passed as both start
                    // and end.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                    {
                        TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, date, date, false, false, null);
                    }

                    #endregion

                    // Rebinding the lists puts date, time, type and work code back to their
                    // initial values, ready for another entry.
                    loadInitialData();
                }
                else
                {
                    #region unset is_ignored in previus movimen

                    if (!String.IsNullOrEmpty(idMovimentsEdit))
                    {
                        TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMovimentsEdit, false);
                    }

                    #endregion

                    ShowAlertBox(Resx.AlreadyHaveAMovementWithinTheGracePeriod, "Warning");
                }
            }
            catch (Exception exc)
            {
                // Any exception in the save steps is logged at debug level and reported with the
                // same error text as a failed insert.
                time.track.utils.Shared.Log.Debug("Error add new moviment", exc);
                ShowAlertBox(Resx.ErrorAddingMovement, "Error");
            }
        }

        protected void ASPxComboBoxMovimentsReasons_ValueChanged(object sender, EventArgs e)
        {
            // Choosing a reason overwrites whatever justification was typed with the reason's
            // name.
            ASPxTextBoxJustification1.Text = ASPxComboBoxMovimentsReasons.Value.ToString();
        }
    }
}
