/*
 * Lets an approver review and act on one employee's pending items for a single treated day:
 * movements, absences, vacations, overtime records and hour packages, each in its own grid.
 * Page_Load checks the session and the user's access. On the first GET it writes a view audit and
 * calls LoadInitData, which runs five queries and caches each result as a session DataTable. Every
 * later postback rebinds the grids from those tables before any button or grid handler runs,
 * because the handlers resolve selected ids through the cached rows. Each approve or reject
 * handler audits and updates the records, notifies the affected employees where that item kind has
 * alerts, can recalculate the page's employee and date, and then reloads. Overtime edits are kept
 * only in the session table by the row-updating handler until the Save button writes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.portal;
using DevExpress.Utils;
using DevExpress.Web;
using time.track.framework.Core;
using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

public partial class PanelEditApprovals : BasePage
{

    /// <summary>
    /// Protected, so the page class built from the markup, which derives from this one, can read
    /// it. Nothing in this code-behind changes its value.
    /// </summary>
    protected string textMoviments = "Aprovações";

    protected string questionApprove = "";
    protected string questionDelete = "";

    public string delete;
    public string yes;
    public string no;

    /// <summary>
    /// Runs on every request, grid callbacks included, and in ASP.NET's lifecycle it runs before
    /// the postback control events. The order of the steps matters: session check, then language,
    /// then permission, then the first load or the rebind. Each later step reads state that the
    /// earlier ones have already checked.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Any exception in the steps below is logged and then handled like an expired session.
        // This includes an exception from a query or from a session table.
        try
        {
            // A missing logic object means the session has expired, so the page stops here before
            // touching any session-backed field.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                // Returning here stops the rest of Page_Load from dereferencing the null
                // TimeTrackLogic.
                return;
            }

            // setLanguageFromSelect runs inside this call, ahead of the refusal alert below, which
            // reads Resx text.
            loadLanguageResources();

            // Only users holding this function id may use the page. Everyone else is sent to the
            // home URL.
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b160"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                // Without this return, a refused user would still cause the view audit, the access
                // log and the data load below.
                return;
            }


            // The view audit, the access log and the first load happen only on the first GET.
            // Postbacks reuse the cached tables instead.
            if (!IsCallback && !IsPostBack)
            {
                // The view audit text is built in each of the four cultures by putting the
                // Vacations resource into the ViewPage format. Each language therefore gets its
                // own full sentence rather than a translation made later.
                String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.ViewPage, LCultures.PT), time.track.logic.Shared.Rm_GetString(LResources.Vacations, LCultures.PT));
                String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.ViewPage, LCultures.EN), time.track.logic.Shared.Rm_GetString(LResources.Vacations, LCultures.EN));
                String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.ViewPage, LCultures.FR), time.track.logic.Shared.Rm_GetString(LResources.Vacations, LCultures.FR));
                String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.ViewPage, LCultures.ES), time.track.logic.Shared.Rm_GetString(LResources.Vacations, LCultures.ES));
                // The four language strings are passed in the order PT, EN, FR, ES, along with the
                // logged user id and the "Portal" source label. Every addSystemAudit call in this
                // class uses that order.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                // Records the user id, user name, account and absolute path. Postbacks skip this
                // block, so one entry is written per first visit.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Besides the reload at the end of each approve or reject handler, this is the
                // only place where the session tables are filled from the database.
                LoadInitData();
            }

            // Each grid is rebound from its session table before any event handler runs.
            // GetSelectedFieldValues and the row-updating handler depend on that bound data; a
            // grid whose table is null is left unbound.
            if (IsCallback || IsPostBack)
            {
                // The null test is on the cached table, not on the grid. If a table was never
                // stored, for example because its query returned null on the first load, that grid
                // gets no data source on any postback.
                if (sessionDataTableApprovals != null )
                {
                    ASPxGridView1.DataSource = sessionDataTableApprovals;
                    ASPxGridView1.DataBind();
                }

                if (sessionDataTableAbsences != null)
                {
                    ASPxGridViewAbsences.DataSource = sessionDataTableAbsences;
                    ASPxGridViewAbsences.DataBind();
                }


                if (sessionDataTableVacations != null)
                {
                    ASPxGridViewVacations.DataSource = sessionDataTableVacations;
                    ASPxGridViewVacations.DataBind();
                }

                if (sessionDataTableExtraHours != null)
                {
                    ASPxGridViewExtraHours.DataSource = sessionDataTableExtraHours;
                    ASPxGridViewExtraHours.DataBind();
                }

                if (sessionDataTablePackageHours != null)
                {
                    ASPxGridViewPackageHours.DataSource = sessionDataTablePackageHours;
                    ASPxGridViewPackageHours.DataBind();
                }
               
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned and padded to 20 characters in front of
            // the message. An account id "AB" becomes "AB" followed by 18 spaces, so messages from
            // different accounts start at the same column.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            // Every failure ends in the same expired-session redirect, so the log entry above is
            // the only place where a data error can be told apart from a real timeout.
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the five pending lists for one employee and day and caches each in session, so later
    /// postbacks can rebind and look rows up without querying again.
    /// </summary>
    void LoadInitData()
    {

        // Approvals

        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
        {
            // When the global AdminApproval parameter is off, the admin override checkbox is
            // cleared and disabled. Every approve handler then takes its non-admin branch, where
            // CheckApprovedOrNot and AddOrUpdateApprovals run.
            ASPxCheckBoxAdminApproval.Checked = false;
            ASPxCheckBoxAdminApproval.Enabled = false;
        }

        DateTime minDate = new DateTime();
        DateTime maxDate = new DateTime();
        // dateTreatment drives the vacations, overtime and package queries. minDate and maxDate
        // bound only the movements and absences queries.
        DateTime dateTreatment = new DateTime();

        // Unless a treatment row is chosen, minDate, maxDate and dateTreatment stay at
        // DateTime.MinValue, and every query below runs with that value.
        if ((idExceptionTrated ?? "-1") != "-1")
        {
            // The id is placed inside a quoted filter literal, so it must not contain a single
            // quote.
            DataRow[] drTreat = dtResultTreatment.Select(string.Format("idWorkResume = '{0}'", idExceptionTrated));

            // Only the first matching treatment row is used. If the id is not found in
            // dtResultTreatment, all three dates keep their default values.
            if (drTreat != null && drTreat.Length > 0)
            {
                // Convert.ToDateTime throws on a DBNull cell. That exception is handled by the
                // caller's catch: Page_Load's on the first load, or the handler's after an action.
                dateTreatment = Convert.ToDateTime(drTreat[0]["date"]);
                minDate = Convert.ToDateTime(drTreat[0]["startOfDay"]);
                maxDate = Convert.ToDateTime(drTreat[0]["endOfDay"]);
            }
        }

        // Movements are limited to the start and end of the treated workday, not to the calendar
        // date.
        DataTable dtApprovals = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFromintervalToApproveAdmin(idEmployeeEdit, minDate, maxDate, "");

        // A null result leaves the earlier session table and grid binding in place rather than
        // clearing them. After a handler's reload, a query that returns null therefore keeps the
        // previous rows on screen.
        if (dtApprovals != null)
        {
            // Caching the table lets the approve and reject handlers map each selected id to its
            // employee and date on later postbacks without querying again.
            sessionDataTableApprovals = dtApprovals;

            ASPxGridView1.DataSource = sessionDataTableApprovals;
            ASPxGridView1.DataBind();
        }


        // Absences

        DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetAbsencesToApproveAdminByDate(idEmployeeEdit, minDate, maxDate);

        // Like movements, absences are queried with the treated workday's start and end rather
        // than the calendar day.
        if (dtAbsences != null)
        {
            sessionDataTableAbsences = dtAbsences;

            ASPxGridViewAbsences.DataSource = sessionDataTableAbsences;
            ASPxGridViewAbsences.DataBind();
        }

        // Vacations

        DataTable dtVacations = TimeTrackLogic.Logic.DbMethods.GetVacationsToApproveAdminByDate(idEmployeeEdit,
            dateTreatment);

        // Vacations are queried with the single treatment date only, not with the workday bounds
        // used above.
        if (dtVacations != null)
        {
            sessionDataTableVacations = dtVacations;

            ASPxGridViewVacations.DataSource = sessionDataTableVacations;
            ASPxGridViewVacations.DataBind();
        }

        // Extra Hours

        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetWorkResume(dateTreatment.Date,
            dateTreatment.Date.AddDays(1).AddSeconds(-1), idEmployeeEdit,
            "", false, false, false, true, false, false);

        // The overtime window is the whole calendar day of dateTreatment. Date D gives D 00:00:00
        // through D 23:59:59, because one day is added and one second taken off. The four false
        // flags and the single true flag are passed unchanged on every load.
        if (dt != null)
        {
            sessionDataTableExtraHours = dt;

            ASPxGridViewExtraHours.DataSource = sessionDataTableExtraHours;
            ASPxGridViewExtraHours.DataBind();
        }



        // Uses the same calendar-day window as the overtime query, from midnight to 23:59:59 of
        // the treatment date.
        DataTable datas = TimeTrackLogic.Logic.DbMethods.GetHoursPackageToApprove(idEmployeeEdit, dateTreatment.Date,dateTreatment.Date.AddDays(1).AddSeconds(-1));

        // The display column is added to the table just returned and before it is cached, so the
        // cached copy already has it when a postback rebinds the grid.
        if (datas!=null)
        {
            // A display column is added; the numeric "total" column stays unchanged.
            datas.Columns.Add("totalHours", typeof(string));

            foreach (DataRow dr in datas.Rows)
            {
                // The total is read as whole minutes and shown as hours and minutes, so 135
                // becomes "02:15". The hh specifier gives only the hours component, so 1500
                // minutes (one day and one hour) shows as "01:00". A DBNull total makes
                // Convert.ToInt32 throw.
                dr["totalHours"] = TimeSpan.FromMinutes(Convert.ToInt32(dr["total"])).ToString(@"hh\:mm");
            }

            sessionDataTablePackageHours = datas;

            ASPxGridViewPackageHours.DataSource = sessionDataTablePackageHours;
            ASPxGridViewPackageHours.DataBind();
        }

    }



    /// <summary>
    /// Stores the row id chosen for treatment and asks the client to open the panel after the
    /// postback.
    /// </summary>
    protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
    {
        idApprovalsTreatment = e.CommandArgument.ToString();
        // The type and the "showPanel" key identify the script, so a second registration with the
        // same pair in one response adds nothing. The final true wraps the call in script tags.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "showPanel", "showPanel();", true);
    }

    /// <summary>
    /// Approves the selected movements. Rows on a locked day are skipped. The admin checkbox writes
    /// the admin approval directly. Otherwise, when the AdminApproval parameter is off, the
    /// multi-level approval chain decides whether the record is approved now or waits for another
    /// level.
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        // The outer catch handles failures outside the per-row try, such as reading the selection
        // or sending the alerts. Such a failure stops the rest of the handler, including the
        // reload, and the user sees no message.
        try
        {


            // Reads the selection of the movements grid only. Selections in the other grids are
            // left alone by this handler.
            List<object> fieldValues = ASPxGridView1.GetSelectedFieldValues("idMoviments");

            // An empty selection returns before any audit, update, recalculation or reload.
            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseTheDataToApprove, "Warning", "");
                return;
            }

            // rows counts records whose update call returned zero or more. exist records that at
            // least one selected record still waits on another approval level.
            int rows = 0;
            Boolean exist = false;

            // Holds the distinct employees whose record was updated, in the order they were first
            // seen. It is used only for the alerts sent after the loop.
            List<string> idEmployee = new List<string>();

            foreach (object value in fieldValues)
            {
                // The grid's selection is matched against the cached table. An id that is no
                // longer cached is silently ignored.
                DataRow[] drs = sessionDataTableApprovals.Select(string.Format("idMoviments = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string id = value.ToString();
                    // The movements table names this column idEmployees, while the absences and
                    // package tables use idEmployee. Each lookup must use its own table's column
                    // name.
                    string idEmpl = drs[0]["idEmployees"].ToString();

                    // The per-row try logs a failing row and moves on to the next selected id.
                    // Rows processed before it keep their changes.
                    try
                    {
                        DateTime requestDate = Convert.ToDateTime(drs[0]["date"]);

                        // A day locked for everyone blocks the change. A day locked only to
                        // employees blocks it just when the approver is editing their own records.
                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, requestDate) ||
                            (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, requestDate)))
                        {
                            // The warning is shown for each locked row, but the loop goes on with
                            // the rest of the selection.
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }


                        // The employee row is fetched only for the name in the audit text. If no
                        // row comes back, Rows[0] throws, the per-row catch logs it, and that
                        // movement is neither audited nor approved.
                        DataTable dtEmployee1 = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl,false);

                        // The DateTime is formatted by the resource's format item using the
                        // thread's culture. The reject handler instead writes yyyy-MM-dd text.
                        String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovementApprovedForEmployee, LCultures.PT), requestDate,dtEmployee1.Rows[0]["name"]);
                        String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovementApprovedForEmployee, LCultures.EN), requestDate, dtEmployee1.Rows[0]["name"]);
                        String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovementApprovedForEmployee, LCultures.FR), requestDate, dtEmployee1.Rows[0]["name"]);
                        String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovementApprovedForEmployee, LCultures.ES), requestDate, dtEmployee1.Rows[0]["name"]);
                        // The audit entry is written before the approval attempt. It remains even
                        // when the record ends up waiting on another level or the update returns a
                        // negative result.
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");


                        // With the checkbox checked, CheckApprovedOrNot and AddOrUpdateApprovals
                        // are skipped, and exist can never be set for this row.
                        if (ASPxCheckBoxAdminApproval.Checked)
                        {
                            // Any non-negative return counts as success. A negative return leaves
                            // the row out of rows, and its employee gets no alert unless another
                            // of their rows succeeds.
                            if (TimeTrackLogic.Logic.DbMethods.updateMovimentApprovedAdmin(id, true) >= 0)
                            {
                                rows++;

                                // Employees are kept distinct, so each employee gets one
                                // notification per batch however many of their rows were approved.
                                if (!idEmployee.Contains(idEmpl))
                                {
                                    idEmployee.Add(idEmpl);
                                }
                            }
                        }
                        else
                        {
                            // This stays true when the AdminApproval parameter is on, and in that
                            // case the record is marked approved directly.
                            Boolean wasApproved = true;

                            if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                            {
                                // The result goes into AddOrUpdateApprovals and then decides
                                // between marking the movement approved and only setting exist.
                                // The three trailing arguments are fixed values, the same for
                                // every row.
                                wasApproved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "moviments", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);

                                // The approval is recorded under UserAutentication.IdEmployee,
                                // while the locked-day test above compares against
                                // loggedIdEmployees.
                                Int32 res = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("moviments", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, wasApproved, true);

                                // A result of -2 leaves the record untouched. It also skips the
                                // tracking-request update and is reported as needing another
                                // approval.
                                if (res == -2)
                                {
                                    exist = true;
                                    continue;
                                }
                            }

                            // The approval step was recorded, but the record itself is not flagged
                            // as approved until the remaining levels agree.
                            if (wasApproved == false)
                            {
                                exist = true;
                            }
                            else if (TimeTrackLogic.Logic.DbMethods.updateMovimentApproved(id, true) >= 0)
                            {
                                rows++;

                                if (!idEmployee.Contains(idEmpl))
                                {
                                    idEmployee.Add(idEmpl);
                                }
                            }
                        }


                        // This runs for every processed row, including rows that are still waiting
                        // on another approval level.
                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(id, "moviments", idEmpl, true, false, "");
                        


                    }
                    catch (Exception eex)
                    {
                        // Logged with an empty message, so the entry holds only the exception.
                        Shared.Log.Error("", eex);
                    }
                }
            }



            // Notifications go out only after the loop, once per affected employee, through two
            // different alert ids.
            for (Int32 i = 0; i < idEmployee.Count; i++)
            {
                // The link opens the employee's movements for the current date in yyyy-MM-dd form,
                // not for the date of the approved movement.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee[i] + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");
                // Apart from the alert type id, the arguments match the call above, so both alert
                // types get the same text and link.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveMoviments, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee[i] + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");
            }

            // The Info text adds a notice when at least one record is waiting on another approval
            // level. rows counts only the records actually flagged as approved.
            if (exist)
            {
                // The approved prefix, the count and the plural text are separated by single
                // spaces. The notice follows the plural text with no space between them.
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedM} {rows} {Resx.NewSMovementS}{Resx.ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval}", "Info", "");
            }
            else
            {
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedM} {rows} {Resx.NewSMovementS}", "Success", "");
            }


            // Recalculation covers the page's employee and date, not each row's employee and date.
            // It runs before the reload so that the reloaded grids show recalculated values.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                // The same date is passed as both start and end, so only that single day of the
                // page's employee is recalculated.
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            // Reloading refreshes the session tables, so processed items leave the grids.
            LoadInitData();


        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);

        }
    }


    /// <summary>
    /// Rejecting a movement marks it as ignored rather than removing the row.
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        // Only the audit step has its own try. An exception from setMovimentIgnored or
        // CheckTrackingRequests ends the batch, and rows handled before it keep their changes.
        try
        {
            List<object> fieldValues = ASPxGridView1.GetSelectedFieldValues("idMoviments");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouMustChooseTheDataToDelete, "Warning", "");
                return;
            }

            int rows = 0;

            List<string> idEmployee = new List<string>();

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTableApprovals.Select(string.Format("idMoviments = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string idMoviment = value.ToString();
                    string idEmpl = drs[0]["idEmployees"].ToString();
                    // The cell goes through ToString before conversion, so the date is parsed back
                    // from the current culture's text form.
                    DateTime date = Convert.ToDateTime(drs[0]["date"].ToString());


                    // Here the lock check happens outside the inner try, so a failure in it is
                    // caught by the outer handler and ends the whole batch.
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, date) ||
                        (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, date)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }

                    // A failure while writing the audit entry is logged, and the movement is still
                    // marked as ignored.
                    try
                    {
                        DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);
                        // The audit text writes the date as yyyy-MM-dd, whatever the session
                        // culture.
                        String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovimentForEmployee, LCultures.PT), date.ToString("yyyy-MM-dd"), dtEmployee.Rows[0]["name"]);
                        String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovimentForEmployee, LCultures.EN), date.ToString("yyyy-MM-dd"), dtEmployee.Rows[0]["name"]);
                        String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovimentForEmployee, LCultures.FR), date.ToString("yyyy-MM-dd"), dtEmployee.Rows[0]["name"]);
                        String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.DateMovimentForEmployee, LCultures.ES), date.ToString("yyyy-MM-dd"), dtEmployee.Rows[0]["name"]);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("", ex);
                    }

                    // Passing true marks the movement as ignored. On a negative result it is not
                    // counted and its employee is not added, but the tracking step below still
                    // runs.
                    if (TimeTrackLogic.Logic.DbMethods.setMovimentIgnored(idMoviment, true) >= 0)
                    {
                        rows++;

                        if (!idEmployee.Contains(idEmpl))
                        {
                            idEmployee.Add(idEmpl);
                        }
                    }

                    

                    // The flag pair is false, true, the reverse of the approve path's true, false.
                    // It runs whether or not the ignore update succeeded.
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idMoviment, "moviments", idEmpl, false, true, "");

                    

                }
            }


            for (Int32 i = 0; i < idEmployee.Count; i++)
            {
                // Uses the same two alert ids as the approve path, with the Disapproved text in
                // place of Approved.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee[i] + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveMoviments, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "Employees/EmployeeMovements.aspx?idEmployee=" + idEmployee[i] + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Movement, "");
            }


            // The count covers only rows whose ignore call succeeded. Locked rows are left out and
            // have already shown their own warning.
            ShowAlertBox($"{Resx.ProcessConcludedHaveBeenDeleted} {rows} {Resx.Movements}", "Success", "");


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }


            LoadInitData();

        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Approves the selected absences with the same locked-day, audit, admin-override and
    /// multi-level flow as movements. Each update also stores the justification and the absence's
    /// reason id, and each alert carries a reason name.
    /// </summary>
    protected void ASPxButtonApproveSelectedAbsences_Click(object sender, EventArgs e)
    {
        // The justification typed on the client arrives through this hidden field.
        string just = SendA.Value.ToString();

        // An empty justification is replaced with a fixed Portuguese text before it is stored.
        if (String.IsNullOrEmpty(just))
        {
            just = "Ausência aprovada ";
        }

        try
        {
            List<object> fieldValues = ASPxGridViewAbsences.GetSelectedFieldValues("idAbsences");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouMustChooseTheAbsencesToApprove, "Warning", "");
                return;
            }

            int rows = 0;
            Boolean exist = false;

            List<string> idEmployee = new List<string>();
            List<string> reasonNames = new List<string>();

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTableAbsences.Select(string.Format("idAbsences = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string id = value.ToString();
                    string idEmpl = drs[0]["idEmployee"].ToString();

                    // The reason id goes to both approval updates together with the justification.
                    string idReasons = drs[0]["idReasons"].ToString();
                    // The reason name is used only in the alerts after the loop.
                    string nameReasons = drs[0]["nameReason"].ToString();

                    // Start and end stay as the cells' text for the audit message, so their format
                    // follows how the DataTable values turn into strings in the current culture.
                    String startDate = drs[0]["startDate"].ToString();
                    String endDate = drs[0]["endDate"].ToString();

                    // Only the absence's start date is checked against the lock, whatever its end
                    // date is.
                    DateTime requestDate = Convert.ToDateTime(startDate);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, requestDate) ||
                        (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, requestDate)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }


                    // This loop has no per-row try. A missing employee row, or any later failure,
                    // ends the whole batch through the outer catch, and earlier absences keep
                    // their changes.
                    DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);
                    String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceApprovedEmployee, LCultures.PT), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceApprovedEmployee, LCultures.EN), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceApprovedEmployee, LCultures.FR), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceApprovedEmployee, LCultures.ES), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                    if (ASPxCheckBoxAdminApproval.Checked)
                    {
                        // The admin override writes the justification and reason id along with the
                        // approval flag.
                        if (TimeTrackLogic.Logic.DbMethods.updateAbsencesApprovedAdmin(id, true, just, idReasons) >= 0)
                        {
                            rows++;

                            // reasonNames is filled only when an employee is first added, so
                            // reasonNames[i] stays paired with idEmployee[i] and holds the reason
                            // of that employee's first approved absence.
                            if (!idEmployee.Contains(idEmpl))
                            {
                                idEmployee.Add(idEmpl);
                                reasonNames.Add(nameReasons);
                            }
                        }
                    }
                    else
                    {
                        Boolean wasApproved = true;

                        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                        {
                            // The "absences" literal names the record kind here, in
                            // AddOrUpdateApprovals and in CheckTrackingRequests, so all three
                            // calls must use the same value.
                            wasApproved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "absences", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);

                            Int32 res = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("absences", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, wasApproved, true);

                            // As with movements, -2 skips both the approval update and the
                            // tracking call for this absence.
                            if (res == -2)
                            {
                                exist = true;
                                continue;
                            }
                        }

                        if (wasApproved == false)
                        {
                            exist = true;
                        }
                        else if (TimeTrackLogic.Logic.DbMethods.updateAbsencesApproved(id, true, just, idReasons) >= 0)
                        {
                            rows++;

                            if (!idEmployee.Contains(idEmpl))
                            {
                                idEmployee.Add(idEmpl);
                                reasonNames.Add(nameReasons);
                            }
                        }
                    }

                    // True is passed even when the absence still waits on another level, as in the
                    // movements path.
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(id, "absences", idEmpl, true, false, "");

                }
            }


            for (Int32 i = 0; i < idEmployee.Count; i++)
            {

                // The link uses the page's employee, not idEmployee[i].
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeEdit + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonNames[i]);
                // Both alerts carry the reason name of the first absence approved for that
                // employee, even when several of their absences with other reasons were approved.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveAbences, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeEdit + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonNames[i]);
            }

            if (exist)
            {
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedF} {rows} {Resx.NewAbsences}{Resx.ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval}", "Info", "");
            }
            else
            {
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedF} {rows} {Resx.NewAbsences}", "Success", "");
            }


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();

        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Deletes the selected absences together with the SendA justification, closes their tracking
    /// requests as rejected, and sends each affected employee the Disapproved alerts with the
    /// reason of their first deleted absence.
    /// </summary>
    protected void ASPxButtonDeleteSelectedAbsences_Click(object sender, EventArgs e)
    {
        // The same hidden field carries the rejection justification, and an empty value is passed
        // on unchanged.
        string just = SendA.Value.ToString();

        try
        {
            List<object> fieldValues = ASPxGridViewAbsences.GetSelectedFieldValues("idAbsences");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouMustChooseAbsencesToDelete, "Warning", "");
                return;
            }

            int rows = 0;

            List<string> idEmployee = new List<string>();
            List<string> reasonNames = new List<string>();

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTableAbsences.Select(string.Format("idAbsences = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string id = value.ToString();
                    string idEmpl = drs[0]["idEmployee"].ToString();
                    string nameReasons = drs[0]["nameReason"].ToString();

                    // The start date is converted once and used both for the lock check and in the
                    // audit text, where the resource's format item formats it.
                    DateTime startDate = Convert.ToDateTime(drs[0]["startDate"]);
                    String endDate = drs[0]["endDate"].ToString();


                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, startDate) ||
                        (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, startDate)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }



                    // As in absence approval there is no per-row try, so a failure here or in the
                    // deletion ends the batch. Absences deleted before it stay deleted.
                    DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);
                    String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceFromToForEmployee, LCultures.PT), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceFromToForEmployee, LCultures.EN), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceFromToForEmployee, LCultures.FR), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.AbsenceFromToForEmployee, LCultures.ES), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                    // The absence is deleted together with its justification, and then its
                    // tracking requests are closed as rejected.
                    if (TimeTrackLogic.Logic.DbMethods.deleteEmployeeAbsencesWithJustification(idEmpl, id, just) >= 0)
                    {
                        rows++;

                        if (!idEmployee.Contains(idEmpl))
                        {
                            idEmployee.Add(idEmpl);
                            reasonNames.Add(nameReasons);
                        }
                    }

                    // Runs even when the deletion returned a negative result and the absence was
                    // not counted.
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(id, "absences", idEmpl, false, true, "");

                }
            }

            for (Int32 i = 0; i < idEmployee.Count; i++)
            {
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeEdit + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonNames[i]);
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveAbences, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/FormConsultAbsences.aspx?idEmployee=" + idEmployeeEdit + "&date=" + DateTime.Now.ToString("yyyy-MM-dd"), "", TimeTrackLogic.PortalUrl, Resx.Absence, reasonNames[i]);
            }


            ShowAlertBox($"{Resx.ProcessConcludedHaveBeenDeleted} {rows} {Resx.Absences + "!"}", "Success", "");


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();

        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Approves the selected vacations with the movements-style flow, storing the SendB
    /// justification with each update. Each affected employee then gets two alerts linking to the
    /// vacations page.
    /// </summary>
    protected void ASPxButtonApproveSelectedVacations_Click(object sender, EventArgs e)
    {
        // Vacations take their justification from a separate hidden field.
        string just = SendB.Value.ToString();

        try
        {
            List<object> fieldValues = ASPxGridViewVacations.GetSelectedFieldValues("idVacations");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox($"{Resx.YouHaveToChooseTheHolidaysToApprove}", "Warning", "");
                return;
            }

            int rows = 0;
            Boolean exist = false;
            List<string> idEmployee = new List<string>();

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTableVacations.Select(string.Format("idVacations = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string id = value.ToString();
                    // The vacations table names its employee column idEmployees, like movements.
                    string idEmpl = drs[0]["idEmployees"].ToString();

                    DateTime startDate = Convert.ToDateTime(drs[0]["startDate"]);
                    string endDate = drs[0]["endDate"].ToString();



                    // Only the start date is checked against the lock, whatever the vacation's end
                    // date.
                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, startDate) ||
                        (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, startDate)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        continue;
                    }

                    // No per-row try here either, so a failing vacation ends the batch. Earlier
                    // ones keep their changes.
                    DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);
                    String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsApprovedEmployee, LCultures.PT), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsApprovedEmployee, LCultures.EN), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsApprovedEmployee, LCultures.FR), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsApprovedEmployee, LCultures.ES), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                    // Declared outside the branch because the tracking call after it needs the
                    // final approval outcome.
                    Boolean wasApproved = true;

                    if (ASPxCheckBoxAdminApproval.Checked)
                    {

                        // The argument order here is id, justification and then the flag, unlike
                        // the absence updates, which take the flag before the justification.
                        if (TimeTrackLogic.Logic.DbMethods.updateVacationsApprovedAdmin(id, just, true) >= 0)
                        {
                            rows++;

                            if (!idEmployee.Contains(idEmpl))
                            {
                                idEmployee.Add(idEmpl);
                            }
                        }
                    }
                    else
                    {
                        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                        {
                            wasApproved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "vacations", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, false, true);

                            Int32 res = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals("vacations", id, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmpl, wasApproved, true);

                            // Because continue jumps past it, the tracking call below is also
                            // skipped for this vacation.
                            if (res == -2)
                            {
                                exist = true;
                                continue;
                            }
                        }

                        if (wasApproved == false)
                        {
                            exist = true;
                        }
                        else if (TimeTrackLogic.Logic.DbMethods.updateVacationsApproved(id, just, true) >= 0)
                        {
                            rows++;

                            if (!idEmployee.Contains(idEmpl))
                            {
                                idEmployee.Add(idEmpl);
                            }
                        }
                    }

                    // Unlike the other approve paths, the tracking request receives the real
                    // outcome, so a vacation still waiting on another level is not reported as
                    // approved.
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(id, "vacations", idEmpl, wasApproved, false, "");
                }
            }


            for (Int32 i = 0; i < idEmployee.Count; i++)
            {
                // The link opens the vacations page for the current year, not the year of the
                // approved vacation.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee[i] + "&year=" + DateTime.Now.Year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", "", Resx.Approved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee[i] + "&year=" + DateTime.Now.Year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
            }

            if (exist)
            {
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedF} {rows} {Resx.NewVacationS}{Resx.ThereAreRecordsThatHaveNotBeenApprovedBecauseTheyRequireAnotherApproval}", "Info", "");
            }
            else
            {
                ShowAlertBox($"{Resx.ApprovalCompletedApprovedF} {rows} {Resx.NewVacationS}", "Success", "");
            }


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Deletes the selected vacations with the SendB justification, audits each one, closes their
    /// tracking requests as rejected, and sends three alerts to each affected employee.
    /// </summary>
    protected void ASPxButtonDeleteSelectedVacations_Click(object sender, EventArgs e)
    {
        // Vacation rejection has no locked-day check before the deletion.
        string just = SendB.Value.ToString();

        try
        {
            List<object> fieldValues = ASPxGridViewVacations.GetSelectedFieldValues("idVacations");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox($"{Resx.YouHaveToChooseTheHolidaysToEliminate}", "Warning", "");
                return;
            }

            int rows = 0;

            List<string> idEmployee = new List<string>();

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTableVacations.Select(string.Format("idVacations = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string idVac = value.ToString();
                    string idEmpl = drs[0]["idEmployees"].ToString();

                    // The dates stay as the cells' text, because they are used only in the audit
                    // message.
                    string startDate = drs[0]["startDate"].ToString();
                    string endDate = drs[0]["endDate"].ToString();

                    DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl,false);
                    String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsToEmployee, LCultures.PT), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsToEmployee, LCultures.EN), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsToEmployee, LCultures.FR), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.VacationsToEmployee, LCultures.ES), startDate, endDate, dtEmployee.Rows[0]["name"]);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                    
                    // Like the absence deletion, the arguments are the employee, the record id and
                    // the justification.
                    if (TimeTrackLogic.Logic.DbMethods.deleteEmployeeVacationsWithJustification(idEmpl, idVac, just) >= 0)
                    {
                        rows++;

                        if (!idEmployee.Contains(idEmpl))
                        {
                            idEmployee.Add(idEmpl);
                        }
                    }

                    // Runs even when the deletion returned a negative result.
                    TimeTrackLogic.Logic.Core.CheckTrackingRequests(idVac, "vacations", idEmpl, false, true, "");


                }
            }

            for (Int32 i = 0; i < idEmployee.Count; i++)
            {
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApprovedRejectedInfo, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee[i] + "&year=" + DateTime.Now.Year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeApproveVacations, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee[i] + "&year=" + DateTime.Now.Year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
                // Rejected vacations trigger a third alert id in addition to the two sent on
                // approval.
                TimeTrackLogic.Logic.Core.needToSendAlert(idEmployee[i], Oids.oidAlertsTypeUnmarkVacations, DateTime.Now, "", "", "", "", "", "", Resx.Disapproved, "WorkFlow/Vacations.aspx?idEmployee=" + idEmployee[i] + "&year=" + DateTime.Now.Year.ToString(), "", TimeTrackLogic.PortalUrl, Resx.Vacations, "");
            }


            ShowAlertBox($"{Resx.ProcessConcludedHaveBeenDeleted} {rows} {Resx.Vacations + "!"}", "Success", "");


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Writes every overtime row held in session to the database, whether or not it was edited.
    /// Grid edits stay in memory until this runs.
    /// </summary>
    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        // A failure at any row stops the loop. Earlier rows are already written, and the error
        // alert is shown.
        try
        {
            // Saving with nothing loaded is reported as an error instead of being a silent no-op.
            if (sessionDataTableExtraHours == null || sessionDataTableExtraHours.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ThereIsNoDataToSave, "Error", "");
                return;
            }

            // Rows are visited in table order, and each cell read here is the Current version,
            // which holds any edit copied in by the row-updating handler.
            for (int i = 0; i < sessionDataTableExtraHours.Rows.Count; i++)
            {
                string idWorkResume = sessionDataTableExtraHours.Rows[i]["idWorkResume"].ToString();


                Boolean approval = false;
                // A null or unparsable approval value is treated as not approved.
                try
                {
                    approval = Convert.ToBoolean(sessionDataTableExtraHours.Rows[i]["extraHoursAproved"]);
                }
                catch
                {
                    approval = false;
                }

                // ToString turns DBNull into an empty string. That matches the empty strings the
                // row-updating handler stores for null editor values, so an untouched DBNull and
                // an edited empty value compare as equal.
                string observations = sessionDataTableExtraHours.Rows[i]["validationObs"].ToString();
                string compensation = sessionDataTableExtraHours.Rows[i]["compensation"].ToString();
                string fundament = sessionDataTableExtraHours.Rows[i]["fundament"].ToString();

                // The "old" values are read from the original version of the rows in the session
                // table that holds the edits.
                DataRow[] drs = sessionDataTableExtraHours.Select(string.Format("idWorkResume = '{0}'", idWorkResume));

                // Only drs[0] is compared. If several rows share an idWorkResume, the change text
                // for each of them is built from the first match.
                if (drs.Length > 0)
                {
                    // Each language has its own change text. All four are built from the same
                    // comparisons, so they are empty or non-empty together.
                    string res_pt = "";
                    string res_en = "";
                    string res_fr = "";
                    string res_es = "";

                    // A row added after the last AcceptChanges has no Original version. Its
                    // current values are then compared with themselves, and no change is reported.
                    DataRowVersion oldVersion = drs[0].HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;

                    Boolean old_approval = false;
                    try
                    {
                        // The same null-as-false rule as the new value applies, so a DBNull
                        // original next to an unchecked box reports no change.
                        old_approval = Convert.ToBoolean(drs[0]["extraHoursAproved", oldVersion]);
                    }
                    catch
                    {
                        old_approval = false;
                    }

                    string old_observations = drs[0]["validationObs", oldVersion].ToString();
                    string old_compensation = drs[0]["compensation", oldVersion].ToString();
                    string old_fundament = drs[0]["fundament", oldVersion].ToString();

                    // Each differing field adds one formatted fragment per language. Changing only
                    // compensation from empty to "X" adds just the compensation fragment, with old
                    // value "" and new value "X".
                    if (old_approval != approval)
                    {
                        // Before formatting, the old and new flags are turned into the Approved or
                        // NotApproved resource text for each language.
                        string old_a_pt = old_approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.PT) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.PT);
                        string old_a_en = old_approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.EN) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.EN);
                        string old_a_fr = old_approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.FR) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.FR);
                        string old_a_es = old_approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.ES) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.ES);

                        string new_a_pt = approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.PT) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.PT);
                        string new_a_en = approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.EN) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.EN);
                        string new_a_fr = approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.FR) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.FR);
                        string new_a_es = approval ? time.track.logic.Shared.Rm_GetString(LResources.Approved, LCultures.ES) : time.track.logic.Shared.Rm_GetString(LResources.NotApproved, LCultures.ES);

                        res_pt += String.Format(time.track.logic.Shared.Rm_GetString(LResources.ApprovalOldValueNewValue, LCultures.PT), old_a_pt, new_a_pt);
                        res_en += String.Format(time.track.logic.Shared.Rm_GetString(LResources.ApprovalOldValueNewValue, LCultures.EN), old_a_en, new_a_en);
                        res_fr += String.Format(time.track.logic.Shared.Rm_GetString(LResources.ApprovalOldValueNewValue, LCultures.FR), old_a_fr, new_a_fr);
                        res_es += String.Format(time.track.logic.Shared.Rm_GetString(LResources.ApprovalOldValueNewValue, LCultures.ES), old_a_es, new_a_es);
                    }

                    // Compensation, fundament and notes are compared as plain strings, so a change
                    // in case or whitespace counts as a change.
                    if (old_compensation != compensation)
                    {
                        res_pt += String.Format(time.track.logic.Shared.Rm_GetString(LResources.CompensantionOldValueNewValue, LCultures.PT), old_compensation, compensation);
                        res_en += String.Format(time.track.logic.Shared.Rm_GetString(LResources.CompensantionOldValueNewValue, LCultures.EN), old_compensation, compensation);
                        res_fr += String.Format(time.track.logic.Shared.Rm_GetString(LResources.CompensantionOldValueNewValue, LCultures.FR), old_compensation, compensation);
                        res_es += String.Format(time.track.logic.Shared.Rm_GetString(LResources.CompensantionOldValueNewValue, LCultures.ES), old_compensation, compensation);

                    }

                    if (old_fundament != fundament)
                    {
                        res_pt += String.Format(time.track.logic.Shared.Rm_GetString(LResources.FundamentOldValueNewValue, LCultures.PT), old_fundament, fundament);
                        res_en += String.Format(time.track.logic.Shared.Rm_GetString(LResources.FundamentOldValueNewValue, LCultures.EN), old_fundament, fundament);
                        res_fr += String.Format(time.track.logic.Shared.Rm_GetString(LResources.FundamentOldValueNewValue, LCultures.FR), old_fundament, fundament);
                        res_es += String.Format(time.track.logic.Shared.Rm_GetString(LResources.FundamentOldValueNewValue, LCultures.ES), old_fundament, fundament);
                    }

                    if (old_observations != observations)
                    {
                        res_pt += String.Format(time.track.logic.Shared.Rm_GetString(LResources.NotesOldValueNewValue, LCultures.PT), old_observations, observations);
                        res_en += String.Format(time.track.logic.Shared.Rm_GetString(LResources.NotesOldValueNewValue, LCultures.EN), old_observations, observations);
                        res_fr += String.Format(time.track.logic.Shared.Rm_GetString(LResources.NotesOldValueNewValue, LCultures.FR), old_observations, observations);
                        res_es += String.Format(time.track.logic.Shared.Rm_GetString(LResources.NotesOldValueNewValue, LCultures.ES), old_observations, observations);
                    }


                    // An audit entry is written only when at least one field differs. The
                    // Portuguese text stands in for all four languages, since they are built
                    // together.
                    if (res_pt != "")
                    {
                        // The audit names the employee as number, " - ", name, for example "17 - "
                        // followed by the name. The row's date is written as yyyy-MM-dd.
                        String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.TheEmployeeOvertimeRecordHasBeenChanged, LCultures.PT), sessionDataTableExtraHours.Rows[i]["number"].ToString() + " - " + sessionDataTableExtraHours.Rows[i]["name"].ToString(), Convert.ToDateTime(sessionDataTableExtraHours.Rows[i]["date"]).ToString("yyyy-MM-dd"), res_pt);
                        String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.TheEmployeeOvertimeRecordHasBeenChanged, LCultures.EN), sessionDataTableExtraHours.Rows[i]["number"].ToString() + " - " + sessionDataTableExtraHours.Rows[i]["name"].ToString(), Convert.ToDateTime(sessionDataTableExtraHours.Rows[i]["date"]).ToString("yyyy-MM-dd"), res_en);
                        String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.TheEmployeeOvertimeRecordHasBeenChanged, LCultures.FR), sessionDataTableExtraHours.Rows[i]["number"].ToString() + " - " + sessionDataTableExtraHours.Rows[i]["name"].ToString(), Convert.ToDateTime(sessionDataTableExtraHours.Rows[i]["date"]).ToString("yyyy-MM-dd"), res_fr);
                        String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.TheEmployeeOvertimeRecordHasBeenChanged, LCultures.ES), sessionDataTableExtraHours.Rows[i]["number"].ToString() + " - " + sessionDataTableExtraHours.Rows[i]["name"].ToString(), Convert.ToDateTime(sessionDataTableExtraHours.Rows[i]["date"]).ToString("yyyy-MM-dd"), res_es);
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");
                    }
                }

                // The update runs for every row, even when no change was detected.
                TimeTrackLogic.Logic.DbMethods.changeWorkResumeExtraHoursApprovedAndComents(idWorkResume, approval, observations, compensation, fundament);
            }

            // AcceptChanges makes the saved values the new Original versions, so saving again
            // without edits writes no audit entries. A failure partway through skips this call,
            // and a retry audits the same changes again.
            sessionDataTableExtraHours.AcceptChanges();

            ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
        }
        catch (Exception ex)
        {
            // Unlike the approve handlers, a save failure is also shown to the user.
            Shared.Log.Error("Error: " + ex.Message, ex);

            ShowAlertBox(Resx.ErrorSavingData, "Error", "");
        }
    }

    /// <summary>
    /// Package hours have no multi-level approval and send no employee notification. Only an audit
    /// entry and the update are written.
    /// </summary>
    protected void ASPxButtonApproveSelectedPackageHours_Click(object sender, EventArgs e)
    {
        try
        {


            // The key column is idHoursPackageResume, and this table's employee column is
            // idEmployee.
            List<object> fieldValues = ASPxGridViewPackageHours.GetSelectedFieldValues("idHoursPackageResume");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouHaveToChooseTheDataToApprove, "Warning", "");
                return;
            }

            // rows is the only tally here. Without a multi-level step there is nothing to flag as
            // waiting.
            int rows = 0;


           

            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTablePackageHours.Select(string.Format("idHoursPackageResume = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string idHoursPackageResume = value.ToString();
                    string idEmpl = drs[0]["idEmployee"].ToString();

                    try
                    {
                        DateTime requestDate = Convert.ToDateTime(drs[0]["date"]);

                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, requestDate) ||
                            (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, requestDate)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }


                        DataTable dtEmployee1 = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);

                        // Dates in the package audit text are written as yyyy-MM-dd.
                        String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.PT), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.EN), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.FR), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.ES), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                     
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                        // The last argument selects the approve outcome. The reject handler calls
                        // the same method with a different id.
                        if (TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(idHoursPackageResume,idEmpl,requestDate, true, Oids.oidTypeHoursPackageRealPackageHours) >= 0)
                        {
                            rows++;
                        }
                    }
                    catch (Exception eex)
                    {
                        Shared.Log.Error("", eex);
                    }
                }
            }

            // Since no package can be left waiting on another level, there is only the Success
            // message and no Info variant.
            ShowAlertBox($"{Resx.ApprovalCompletedApprovedM} {rows} {Resx.NewRegistrationS}", "Success", "");


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();


        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);

        }
    }

    /// <summary>
    /// Rejecting a package reuses the approval update and is told apart only by its final id
    /// argument. Its audit text uses the approval resource with the delete audit id.
    /// </summary>
    protected void ASPxButtonDeleteSelectedPackageHours_Click(object sender, EventArgs e)
    {
        try
        {
            List<object> fieldValues = ASPxGridViewPackageHours.GetSelectedFieldValues("idHoursPackageResume");

            if (fieldValues.Count <= 0)
            {
                ShowAlertBox(Resx.YouMustChooseTheDataToDelete, "Warning", "");
                return;
            }

            int rows = 0;


            foreach (object value in fieldValues)
            {
                DataRow[] drs = sessionDataTablePackageHours.Select(string.Format("idHoursPackageResume = '{0}'", value.ToString()));

                if (drs.Length > 0)
                {
                    string idHoursPackageResume = value.ToString();
                    string idEmpl = drs[0]["idEmployee"].ToString();

                    try
                    {
                        DateTime requestDate = Convert.ToDateTime(drs[0]["date"]);

                        if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmpl, requestDate) ||
                            (idEmpl == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmpl, requestDate)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            continue;
                        }


                        DataTable dtEmployee1 = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmpl, false);

                        String wvpt = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.PT), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wven = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.EN), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wvfr = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.FR), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                        String wves = String.Format(time.track.logic.Shared.Rm_GetString(LResources.PackageHoursApprovedEmployee, LCultures.ES), requestDate.ToString("yyyy-MM-dd"), dtEmployee1.Rows[0]["name"]);
                      
                        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, wvpt, wven, wvfr, wves, loggedIdUser, "Portal");

                        // The boolean argument stays true, as in approval, and the Ignore type id
                        // is the only difference.
                        if (TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeApproved(idHoursPackageResume, idEmpl, requestDate, true, Oids.oidTypeHoursPackageRealIgnore) >= 0)
                        {
                            rows++;
                        }
                    }
                    catch (Exception eex)
                    {
                        Shared.Log.Error("", eex);
                    }
                }
            }

            // The count covers packages whose update returned zero or more. Locked or failing ones
            // are left out.
            ShowAlertBox($"{Resx.ProcessConcludedHaveBeenDeleted} {rows} {Resx.Data}", "Success", "");


            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, true, false, null);
            }

            LoadInitData();


        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);

        }
    }


    /// <summary>
    /// The grid's own update is cancelled, and the new values are copied into the session table
    /// instead. Nothing reaches the database until Save.
    /// </summary>
    protected void ASPxGridViewExtraHours_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // CancelEdit closes the grid's edit form. Setting e.Cancel stops the grid's own update, so
        // the copy into the session table below is the only change made.
        ASPxGridViewExtraHours.CancelEdit();
        e.Cancel = true;

        for (Int32 i = 0; i < sessionDataTableExtraHours.Rows.Count; i++)
        {
            // A row is matched by the date part of its culture string plus the equal extraHours
            // text, so every row sharing both is updated with the same values.
            if (sessionDataTableExtraHours.Rows[i]["date"].ToString().Split(' ')[0] == e.NewValues["date"].ToString().Split(' ')[0] && sessionDataTableExtraHours.Rows[i]["extraHours"].ToString() == e.NewValues["extraHours"].ToString())
            {
                // Convert.ToBoolean returns false for a null object, so an empty checkbox value is
                // stored as false.
                sessionDataTableExtraHours.Rows[i]["extraHoursAproved"] = Convert.ToBoolean(e.NewValues["extraHoursAproved"]);


                // Null editor values are stored as empty strings, so Save compares and writes text
                // rather than DBNull.
                if (e.NewValues["compensation"] == null)
                {
                    sessionDataTableExtraHours.Rows[i]["compensation"] = "";
                }
                else
                {
                    sessionDataTableExtraHours.Rows[i]["compensation"] = e.NewValues["compensation"].ToString();
                }
                

                if (e.NewValues["fundament"] == null)
                {
                    sessionDataTableExtraHours.Rows[i]["fundament"] = "";
                }
                else
                {
                    sessionDataTableExtraHours.Rows[i]["fundament"] = e.NewValues["fundament"].ToString();
                }
                

                if (e.NewValues["validationObs"] == null)
                {
                    sessionDataTableExtraHours.Rows[i]["validationObs"] = "";
                }
                else
                {
                    sessionDataTableExtraHours.Rows[i]["validationObs"] = e.NewValues["validationObs"].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Runs first, so the language is chosen before any Resx text is read on the lines that
        // follow.
        setLanguageFromSelect();
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
        ButtonSave.Text = Resx.Save;
    }
}
