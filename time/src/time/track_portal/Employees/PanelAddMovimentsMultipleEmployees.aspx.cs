/*
 * Lets a signed-in user add one time-clock movement, with a single date, time, type, task code and
 * justification, to several employees checked in a department tree. Page_Load rebinds the tree on
 * every request and, only on the first full load, writes a view audit entry and fills the form
 * through loadInitialData. ButtonSave_Click runs licence, justification and selection checks, then
 * loops over the checked nodes, inserting a movement per eligible employee and running approvals,
 * tracking checks, alerts and optional recalculation after each insert. When dtMovimentsEdit has
 * rows, its first row supplies default type, work code and location.
 */
using System;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;

namespace time.track_portal.Employees
{
    public partial class PanelAddMovimentsMultipleEmployees : BasePage
    {
        /// <summary>
        /// Found inside ddNodes by its ID rather than declared at page level, and cached for the
        /// rest of this page instance.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session; the return keeps the rest of
            // the load from using it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // Bound on every request, postbacks and callbacks included, so the tree has its nodes
            // when ButtonSave_Click reads the selection.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();
            loadLanguageResources();
            // Only on the first full load: expanding, auditing and resetting the form on a
            // postback would wipe the user's input.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                // The same audit text is built in PT, EN, FR and ES and passed together to
                // addSystemAudit.
                string logStringPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddMovementPanel", "PT"));
                string logStringEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddMovementPanel", "EN"));
                string logStringFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddMovementPanel", "FR"));
                string logStringES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddMovementPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logStringPT, logStringEN, logStringFR, logStringES, this.loggedIdUser, "Portal");

                loadInitialData();
            }
        }

        /// <summary>
        /// Resets the form to defaults: six fixed movement types, the current date and time, task
        /// codes, and justification reasons. Also called after a successful save, so the next entry
        /// starts from these defaults.
        /// </summary>
        private void loadInitialData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("idMovimentsType", typeof(string));
            dt.Columns.Add("name", typeof(string));

            // Row order sets the default, since SelectedIndex 0 below picks the first row, the
            // entry-to-work type.
            dt.Rows.Add(Oids.oidMovimentsTypeEntryWork, Resx.EntryWork);
            dt.Rows.Add(Oids.oidMovimentsTypeExitForBreak, Resx.ExitToPause);
            dt.Rows.Add(Oids.oidMovimentsTypeEntryAfterBreak, Resx.EntryBreak);
            dt.Rows.Add(Oids.oidMovimentsTypeExitWork, Resx.ExitWork);
            dt.Rows.Add(Oids.oidMovimentsTypeTaskStart, Resx.TaskStart);
            dt.Rows.Add(Oids.oidMovimentsTypeTaskStop, Resx.EndTask);

            ASPxComboBoxType1.TextField = "name";
            ASPxComboBoxType1.ValueField = "idMovimentsType";
            ASPxComboBoxType1.DataSource = dt.Copy();
            ASPxComboBoxType1.DataBind();
            ASPxComboBoxType1.SelectedIndex = 0;

            ASPxDateEdit.Date = DateTime.Now;
            // The time editor starts at the same current hour, minute and second; at save time
            // only its time part is read.
            ASPxTimeEdit1.DateTime = new DateTime(ASPxDateEdit.Date.Year, ASPxDateEdit.Date.Month, ASPxDateEdit.Date.Day, ASPxDateEdit.Date.Hour, ASPxDateEdit.Date.Minute, ASPxDateEdit.Date.Second);

            DataTable tm = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, Oids.oidUsers, true, false, false);
            // If no task has code "0", a row "0 - " plus the localized Time text is put first, so
            // index 0 and the save's fallback work code "0" both match a listed item; only
            // codeName and code are filled on that row.
            if (tm.Select("code = '0'").Length == 0)
            {
                DataRow drTMtoTime = tm.NewRow();
                drTMtoTime["codeName"] = "0 - " + Resx.Time;
                drTMtoTime["code"] = "0";
                tm.Rows.InsertAt(drTMtoTime, 0);
            }


            ASPxComboBoxWorkCode.TextField = "codeName";
            ASPxComboBoxWorkCode.ValueField = "code";
            ASPxComboBoxWorkCode.DataSource = tm.Copy();
            ASPxComboBoxWorkCode.DataBind();
            ASPxComboBoxWorkCode.SelectedIndex = 0;

            ASPxComboBoxMovimentsReasons.TextField = "name";
            // Name serves as both text and value, so the ValueChanged handler copies the reason
            // text itself into the justification box.
            ASPxComboBoxMovimentsReasons.ValueField = "name";
            ASPxComboBoxMovimentsReasons.DataSource = TimeTrackLogic.Logic.DbMethods.GetAllMovimentsReasons();
            ASPxComboBoxMovimentsReasons.DataBind();
            // The first row of dtMovimentsEdit overrides the work code and type defaults chosen
            // above.
            if (dtMovimentsEdit != null && dtMovimentsEdit.Rows.Count > 0)
            {
                ASPxComboBoxWorkCode.Value = dtMovimentsEdit.Rows[0]["workCode"].ToString();
                ASPxComboBoxType1.Value = dtMovimentsEdit.Rows[0]["movimentType"].ToString();
            }
        }

        /// <summary>
        /// Runs on every request, so labels and the button text are set again each time.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ASPxLabelDateText.Text = Resx.Date + ":";
            ASPxLabelType1.Text = Resx.Type + ":";
            ASPxLabelTime1.Text = Resx.Hour + ":";
            ASPxLabelMovimentsReasons.Text = Resx.Justification + ":";
            ASPxLabelJustification1.Text = Resx.Justification + ":";
            ASPxLabelWorkCode.Text = Resx.TaskCode + ":";
            ButtonSave.Text = Resx.Save;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // For a cloud demo licence, a count of -1 skips the limit; otherwise the save stops
            // once the count exceeds CloudDemoMovsLimit. Example: with a limit of 100, a count of
            // 100 passes and 101 blocks.
            if (TimeTrackLogic.UseCloud && TimeTrackLogic.fLicence.CloudDemo)
            {
                int movcount = TimeTrackLogic.Logic.DbMethods.getMovimentsCount();
                if (movcount != -1)
                {
                    if (movcount > TimeTrackLogic.fLicence.CloudDemoMovsLimit)
                    {
                        ShowAlertBox(Resx.ThisLicenseHasReachedTheLimitOfAllowedMovesCanNotAddMore, "Warning");
                        return;
                    }
                }
            }
            // Checked once for the whole batch, and only when RequiredObservationOnMobile is set.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.RequiredObservationOnMobile && string.IsNullOrEmpty(ASPxTextBoxJustification1.Text))
            {
                ShowAlertBox(string.Format(Resx._0_IsRequired, Resx.Justification), "Warning");
                return;
            }

            try
            {
                if (TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }

                // Combines the day from the date editor with the hour, minute and second from the
                // time editor; a chosen day with 08:30:15 gives that day at 08:30:15.
                DateTime dia = new DateTime(ASPxDateEdit.Date.Year, ASPxDateEdit.Date.Month, ASPxDateEdit.Date.Day, ASPxTimeEdit1.DateTime.Hour, ASPxTimeEdit1.DateTime.Minute, ASPxTimeEdit1.DateTime.Second);

                // Every selected employee with no movement inside the duplicate window gets a
                // movement. If every selected employee is skipped or has a nearby movement,
                // control falls through to the error alert.
                bool added = false;
                foreach (var node in TreeDeps.GetSelectedNodes())
                {
                    // Selected nodes whose key is not among loggedEmployeeEmployees are skipped
                    // with no message.
                    if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length == 0)
                        continue;

                    // A day locked for everyone blocks any target; the employee-level lock is
                    // checked only when the target is the signed-in employee. Either case stops
                    // the save there: movements already added for earlier employees stay, and no
                    // later employee gets one.
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(node.Key, dia) || (node.Key == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(node.Key, dia)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                        return;
                    }
                    // Looks for movements within TimeBetweenMovs minutes either side of dia; with
                    // 2 and dia at 08:30, the window is 08:28 to 08:32, and any row found skips
                    // this employee silently.
                    DataTable dtMovsLastMins =
                        TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(node.Key,
                            dia.AddMinutes(-TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs),
                            dia.AddMinutes(TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs), true);
                    if (dtMovsLastMins == null || dtMovsLastMins.Rows.Count == 0)
                    {
                        bool approved = ASPxCheckBoxApproved.Checked;

                        // Starts true; when NeedApprovedBySuperior is set, AdminApproval decides
                        // instead.
                        bool needsApproval = true;
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedApprovedBySuperior)
                        {
                            needsApproval = AdminApproval;
                        }

                        string typedev = ASPxComboBoxType1.Value.ToString();

                        // A null work code falls back to "0", the same code loadInitialData keeps
                        // in the list.
                        string workCode = ASPxComboBoxWorkCode.Value == null ? "0" : ASPxComboBoxWorkCode.Value.ToString();
                        string latitude = "";
                        string longitude = "";
                        string idZones = "";

                        if (dtMovimentsEdit != null && dtMovimentsEdit.Rows.Count > 0)
                        {
                            // Commas become dots, so a coordinate stored as 38,72 is passed as
                            // 38.72.
                            latitude = dtMovimentsEdit.Rows[0]["latitude"].ToString().Replace(",", ".");
                            longitude = dtMovimentsEdit.Rows[0]["longitude"].ToString().Replace(",", ".");
                            idZones = dtMovimentsEdit.Rows[0]["idZones"].ToString();
                        }

                        string idmov = TimeTrackLogic.Logic.DbMethods.addMoviment(dia, node.Key, typedev,
                            Oids.oidDevices, "", loggedIdUser,
                            ASPxTextBoxJustification1.Text,
                            workCode, latitude, longitude, approved, true, false, needsApproval,
                            0, true, idZones);

                        // "-1" means the insert failed; approvals, tracking requests,
                        // movement-parameter checks and the alerts below are then skipped.
                        if (idmov != "-1")
                        {
                            TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", idmov, loggedIdEmployees,
                                node.Key, approved, false);
                            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idmov, "moviments", node.Key, approved,
                                false, loggedIdEmployees);
                            TimeTrackLogic.Logic.Core.CheckMovementsParameters(node.Key, workCode, dia,
                                Oids.oidDevices, "", "", null, approved);
                        }
                        else
                        {
                            // A failed insert leaves added unchanged and moves on to the next
                            // employee.
                            continue;
                        }


                        // Unapproved movements go through two alert checks, one with a fixed
                        // alert-type id and one with oidAlertsTypeMarkMoviments, both linking to
                        // ApproveMoviments for this employee and day formatted yyyy-MM-dd.
                        if (!approved)
                        {
                            TimeTrackLogic.Logic.Core.needToSendAlert(node.Key,
                                "a09ef9a1-0b2a-45eb-a11d-9d55572efee1", dia, "", "", "", "", "",
                                idmov, "",
                                "Employees/ApproveMoviments.aspx?idEmployee=" + node.Key + "&date=" +
                                dia.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement);

                            TimeTrackLogic.Logic.Core.needToSendAlert(node.Key,
                                Oids.oidAlertsTypeMarkMoviments, dia, "", "", "", "", "", idmov,
                                "",
                                "Employees/ApproveMoviments.aspx?idEmployee=" + node.Key + "&date=" +
                                dia.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement);
                        }

                        // Set only after a successful insert; one success is enough for the
                        // success alert even if other employees were skipped.
                        added = true;

                        // Recalculation covers only this employee and only the movement's own day,
                        // since start and end are both dia.
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
                        {
                            TimeTrackLogic.Logic.Core.RecalcData(null, node.Key, dia, dia, false, false, null);
                        }

                    }
                }

                if (added)
                {
                    ShowAlertBox(Resx.SuccessfullyAddedMovement, "Success");

                    // Resets the form to its defaults; the return keeps the error alert below from
                    // also showing.
                    loadInitialData();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; this method does no rollback, so movements inserted
                // before the failure remain, and the generic error alert follows.
                time.track.utils.Shared.Log.Debug("Error add new moviment", ex);
            }

            // Reached when no movement was added or an exception was caught.
            ShowAlertBox(Resx.ErrorAddingMovement, "Error");
        }

        /// <summary>
        /// Copies the chosen reason's name into the justification box, where the user can still
        /// edit it before saving.
        /// </summary>
        protected void ASPxComboBoxMovimentsReasons_ValueChanged(object sender, EventArgs e)
        {
            ASPxTextBoxJustification1.Text = ASPxComboBoxMovimentsReasons.Value.ToString();
        }
    }

}
