/*
 * Handles the employee page for recording a clock movement (work entry or exit, break entry or
 * exit) from the web portal. On first load, Page_Load writes an audit entry, fills the task-code
 * combo box and applies the employee's drag and send-position settings. The four static web
 * methods each build a new page instance and pass a fixed movement type to addMoviment.
 * addMoviment runs its checks in order: the demo movement limit, the grace window, the portal
 * permission, the zone, the task and the schedule. It audits and returns a status key for the
 * first check that fails, or stores the movement.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using time.track.utils;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using time.track.logic;
using static time.track.logic.Shared;
using time.track.utils.Shared;

namespace time.track_portal.Employees {
    public partial class AddEmployeeMoviment : BasePage {

        /// <summary>
        /// These constants give the audit type, the portal user-type label, the service user id for
        /// task lookups and the six movement type ids that addMoviment uses and swaps.
        /// </summary>
        private const string AuditTypeAction = Oids.oidSystemAuditTypeAction;
        private const string UserTypePortal = "Portal";
        private const string ServiceUserId = Oids.oidUsers;
        private const string MovimentTypeBreakExit = Oids.oidMovimentsTypeExitForBreak;
        private const string MovimentTypeBreakEntry = Oids.oidMovimentsTypeEntryAfterBreak;
        private const string MovimentTypeWorkExit = Oids.oidMovimentsTypeExitWork;
        private const string MovimentTypeWorkEntry = Oids.oidMovimentsTypeEntryWork;
        private const string MovimentTypeTask = Oids.oidMovimentsTypeTaskStart;
        private const string MovimentTypeTaskExit = Oids.oidMovimentsTypeTaskStop;

        /// <summary>
        /// These placeholder values are replaced by localized text in loadLanguageResources, which
        /// Page_Load calls on every request.
        /// </summary>
        protected string stringSuccessAddMoviment = "PREFERÊNCIAS DO DASHBOARD";
        protected string stringErrorAddMoviment = "PREFERÊNCIAS DO DASHBOARD";
        protected string stringNotInZone = "PREFERÊNCIAS DO DASHBOARD";
        protected string stringAlreadyHaveMovimentInTolerance = "PREFERÊNCIAS DO DASHBOARD";
        protected string stringActualPosition = "PREFERÊNCIAS DO DASHBOARD";
        protected string stringNotAllowPortalMovement = "PREFERÊNCIAS DO DASHBOARD";
        /// <summary>
        /// These three stay empty until loadLanguageResources assigns them.
        /// </summary>
        protected string stringTaskNotInZone = "";
        protected string stringErrorLimitMovements = "";
        protected string stringErrorItIsNotAllowedToMakeMovementsInThisAreaAtThisTime = "";

        /// <summary>
        /// Kept as the string "true" unless the employee parameter allowDrag is "0" on first load.
        /// </summary>
        protected string allowDrag = "true";

        /// <summary>
        /// Runs on every request, but the audit, the task list and the parameter flags are handled
        /// only on the first non-callback, non-postback load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            // With no logic object the session is treated as expired: the user is sent to login
            // with the current path, and the method returns before any control is touched.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Called before the first-load check, so button and label text is localized on
            // postbacks too.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack) {
                string textPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("AddMovementPanel", "PT"));
                string textEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("AddMovementPanel", "EN"));
                string textFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("AddMovementPanel", "FR"));
                string textES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("AddMovementPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                dtTasks = null;
                try {
                    // An employee with allowAllTasks equal to 0 gets only their assigned tasks. If
                    // that lookup throws, the error is logged and dtTasks stays null, so the full
                    // list below is used.
                    if ((loggedEmployeeDataTable != null) && (loggedEmployeeDataTable.Rows.Count > 0) && (System.Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["allowAllTasks"]) == 0)) {
                        dtTasks = TimeTrackLogic.Logic.DbMethods.GetEmployeesTaskManagement(loggedIdEmployees);
                    }
                } catch (Exception fex) {
                    time.track.utils.Shared.Log.Error("", fex);
                }
                // This fallback covers both employees allowed all tasks and a failed restricted
                // lookup.
                if (dtTasks == null) {
                    dtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, ServiceUserId, true, false, false);
                }
                // Makes sure a code "0" row (time only, no task) exists and sits first. Selecting
                // index 0 then defaults to no task, and addMoviment treats "0" as no task.
                if (dtTasks.Select("code = '0'").Length == 0) {
                    DataRow newRow = dtTasks.NewRow();
                    newRow["codeName"] = "0 - " + time.track.logic.Resources.Localization.Resx.Time;
                    newRow["code"] = "0";
                    dtTasks.Rows.InsertAt(newRow, 0);
                }
                ASPxComboBoxWorkCode.TextField = "codeName";
                ASPxComboBoxWorkCode.ValueField = "code";
                // Binds a copy, so the combo box does not share rows with dtTasks.
                ASPxComboBoxWorkCode.DataSource = dtTasks.Copy();
                ASPxComboBoxWorkCode.DataBind();
                ASPxComboBoxWorkCode.SelectedIndex = 0;
                #region AllowDrag
                try {
                    // The parameter rows are name/value pairs. Only two names are read here, and
                    // other rows are ignored.
                    dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(loggedIdEmployees);
                    if (dtEmployeesParameters.Rows.Count > 0) {
                        for (int i = 0; i < dtEmployeesParameters.Rows.Count; i = i + 1) {
                            if (dtEmployeesParameters.Rows[i]["name"].ToString() == "allowDrag") {                                
                                // Only the exact value "0" turns dragging off. Any other value
                                // keeps the default "true".
                                if (dtEmployeesParameters.Rows[i]["value"].ToString() == "0") {
                                    allowDrag = "false";
                                }
                            } else if (dtEmployeesParameters.Rows[i]["name"].ToString() == "notAllowRemoveSendPosition") {
                                // A value of "1" forces the send-position box to be checked and
                                // locks it, so every movement sends the coordinates.
                                if (dtEmployeesParameters.Rows[i]["value"].ToString() == "1") {
                                    ASPxCheckBoxSendPosition.Checked = true;
                                    ASPxCheckBoxSendPosition.Enabled = false;
                                }
                            }
                        }
                    }  
                } catch (Exception fex) {
                    time.track.utils.Shared.Log.Error("", fex);
                }
                #endregion AllowDrag
            }
        }

        /// <summary>
        /// Sets the language first so that each Resx lookup below returns text in the selected
        /// language.
        /// </summary>
        private void loadLanguageResources() {
            setLanguageFromSelect();
            Button1.Text = time.track.logic.Resources.Localization.Resx.EntryWork; 
            Button2.Text = time.track.logic.Resources.Localization.Resx.ExitWork;
            Button3.Text = time.track.logic.Resources.Localization.Resx.EntryBreak;
            Button4.Text = time.track.logic.Resources.Localization.Resx.ExitToPause;
            ASPxCheckBoxSendPosition.Text = time.track.logic.Resources.Localization.Resx.SendPosition;
            ButtonRefresh.Text = time.track.logic.Resources.Localization.Resx.Refresh; 
            stringSuccessAddMoviment = time.track.logic.Resources.Localization.Resx.SuccessfullyAddedMovement;
            stringErrorAddMoviment = time.track.logic.Resources.Localization.Resx.ErrorAddingMovement;
            stringNotInZone = time.track.logic.Resources.Localization.Resx.NeedToBeInZoneForMovimentsBeAccepted; 
            stringAlreadyHaveMovimentInTolerance = time.track.logic.Resources.Localization.Resx.AlreadyHaveAMovementWithinTheGracePeriod;
            stringActualPosition = time.track.logic.Resources.Localization.Resx.ActualPosition;
            stringNotAllowPortalMovement = time.track.logic.Resources.Localization.Resx.NotAllowPortalMovement;
            stringTaskNotInZone = time.track.logic.Resources.Localization.Resx.TaskNotInZone;
            stringErrorLimitMovements = time.track.logic.Resources.Localization.Resx.ThisLicenseHasReachedTheLimitOfAllowedMovesCanNotAddMore;
            stringErrorItIsNotAllowedToMakeMovementsInThisAreaAtThisTime = time.track.logic.Resources.Localization.Resx.ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime;
            ASPxLabelWorkCode.Text = time.track.logic.Resources.Localization.Resx.TaskCode + ":";
        }

        /// <summary>
        /// Static page methods cannot reach instance state. Each call therefore creates a fresh
        /// page that never runs Page_Load and hands it a fixed movement type. The result is
        /// addMoviment's status key, such as "SuccessAddMoviment" or "NotInZone".
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string BreakExit(string latitude, string longitude, string checkedValue, string workCodeIndex) {
            AddEmployeeMoviment add = new AddEmployeeMoviment();
            return add.addMoviment(MovimentTypeBreakExit, latitude, longitude, checkedValue, workCodeIndex);
        }

        [System.Web.Services.WebMethod]
        public static string BreakEntry(string latitude, string longitude, string checkedValue, string workCodeIndex) {
            AddEmployeeMoviment add = new AddEmployeeMoviment();
            return add.addMoviment(MovimentTypeBreakEntry, latitude, longitude, checkedValue, workCodeIndex);
        }

        [System.Web.Services.WebMethod]
        public static string ExitWork(string latitude, string longitude, string checkedValue, string workCodeIndex) {
            AddEmployeeMoviment add = new AddEmployeeMoviment();
            return add.addMoviment(MovimentTypeWorkExit, latitude, longitude, checkedValue, workCodeIndex);
        }

        [System.Web.Services.WebMethod]
        public static string EntryWork(string latitude, string longitude, string checkedValue, string workCodeIndex) {
            // EntryWork is the only one of the four that writes a debug line before delegating.
            time.track.utils.Shared.Log.Debug("Entry Work");
            AddEmployeeMoviment add = new AddEmployeeMoviment();
            return add.addMoviment(MovimentTypeWorkEntry, latitude, longitude, checkedValue, workCodeIndex);
        }


        /// <summary>
        /// Returns a status key, not localized text. On every failed check except the demo limit,
        /// it also writes a four-language audit entry first. Any exception, or a store that returns
        /// "-1", ends at the shared error audit at the bottom and returns "ErrorAddMoviment".
        /// </summary>
        public string addMoviment(string idMovimentType, string latitudeFrom, string longitudeFrom,
               string checkedValue, string workCodeIndex) {
            time.track.utils.Shared.Log.Debug("add moviment");

            // This check applies only to a cloud demo licence and sits outside the try. A count of
            // -1 skips it. The test is strictly greater: with a limit of 100, a count of 100 still
            // passes and 101 is rejected.
            if (TimeTrackLogic.UseCloud && TimeTrackLogic.fLicence.CloudDemo) {
                int nMovements = TimeTrackLogic.Logic.DbMethods.getMovimentsCount();
                if ((nMovements != -1) && (nMovements > TimeTrackLogic.fLicence.CloudDemoMovsLimit)) {
                    return "ErrorLimitMovements";
                }
            }

            try {
                time.track.utils.Shared.Log.Debug("after check licence");
                bool validGpsPosition = true;
                // The current UTC time is converted into the configured time zone id. This single
                // value is used for the grace window, the schedule checks and the stored movement
                // time.
                DateTime dt = System.TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, TimeTrackLogic.Logic.Parameters.ParametersDto.GmtTime);

                //checkPair
                DataTable dtMoviments = TimeTrackLogic.Logic.DbMethods.GetLastEmployeeMovimentsFrominterval(loggedIdEmployees,
                    dt.AddMinutes(-TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs), dt.AddMinutes(TimeTrackLogic.Logic.Parameters.ParametersDto.TimeBetweenMovs), true);


                // The lookup above covers TimeBetweenMovs minutes on each side of dt. With 5 and
                // dt at 09:00, any movement from 08:55 to 09:05 sends control to the else branch,
                // which returns "AlreadyHaveMovimentInTolerance".
                if ((dtMoviments == null) || (dtMoviments.Rows.Count == 0)) {

                    // This member is filled in Page_Load on the first request. The web methods
                    // create a fresh page instance, so it is loaded here when it is still null.
                    if (dtEmployeesParameters == null) {
                        dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(loggedIdEmployees);
                    }
                    try {
                        if (dtEmployeesParameters != null && dtEmployeesParameters.Rows.Count > 0) {
                            for (int i = 0; i < dtEmployeesParameters.Rows.Count; i = i + 1) {
                                // Only an allowPortalMovement row with value "0" blocks the
                                // movement. If the parameter is absent, portal movements are
                                // allowed. An exception in this scan is logged and processing
                                // continues.
                                if (dtEmployeesParameters.Rows[i]["name"].ToString() == "allowPortalMovement") {
                                    if (dtEmployeesParameters.Rows[i]["value"].ToString() == "0") {
                                        String textPT = string.Format(Rm_GetString("NotAllowPortalMovement", "PT"));
                                        String textEN = string.Format(Rm_GetString("NotAllowPortalMovement", "EN"));
                                        String textFR = string.Format(Rm_GetString("NotAllowPortalMovement", "FR"));
                                        String textES = string.Format(Rm_GetString("NotAllowPortalMovement", "ES"));
                                        TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                                        return "NotAllowPortalMovement";
                                    }
                                }
                            }
                        }
                    } catch (Exception fex) {
                        time.track.utils.Shared.Log.Error("", fex);
                    }

                    string idZone = "";

                    bool validIdZone = true;
                    // When zones are required, the lookup uses the employee id. "-1" means the
                    // zone forbids movements at this time, and an empty id means the employee is
                    // outside every zone, so "NotInZone" is returned.
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.NeedToBeInZoneForMovimentsBeAccepted) {
                        idZone = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone(loggedIdEmployees, latitudeFrom, longitudeFrom, true);
                        if (!String.IsNullOrEmpty(idZone) && idZone.Equals("-1")) {
                            // do movement not allowed in zone at this time
                            return "ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime";
                        }
                        if (String.IsNullOrEmpty(idZone)) {
                            validIdZone = false;
                        }
                    } else {
                        // When zones are not required, the lookup runs without an employee id. The
                        // result only tags the stored movement and drives the task-zone check, and
                        // an empty result is accepted.
                        idZone = TimeTrackLogic.Logic.Core.CheckActualEmployeeZone("", latitudeFrom, longitudeFrom, true);
                    }
                    if (validIdZone) {

                        // The device id is fixed and the origin is a fixed label, so portal
                        // movements are stored with the same device and origin.
                        string idDevice = Oids.oidDevices;
                        string idPeripherals = "";
                        string movimentOrigin = "Portal, Página de marcação";
                        string workCode = "0";
                        // The coordinates stay "0.0" unless the send-position box was checked. A
                        // checkedValue that is not a boolean string makes Convert.ToBoolean throw,
                        // and the catch turns that into the error result.
                        string latitude = "0.0", longitude = "0.0";

                        if (Convert.ToBoolean(checkedValue)) {
                            latitude = latitudeFrom;
                            longitude = longitudeFrom;
                        }

                        // workCodeIndex carries the selected task code itself, not a list
                        // position. For any code other than "0", entry types become task start and
                        // exit types become task stop, so a task code also replaces both break
                        // types.
                        if(workCodeIndex != "0") {
                            workCode = workCodeIndex;

                            if (idMovimentType == MovimentTypeBreakEntry || idMovimentType == MovimentTypeWorkEntry) {
                                idMovimentType = MovimentTypeTask;
                            } else if (idMovimentType == MovimentTypeBreakExit || idMovimentType == MovimentTypeWorkExit) {
                                idMovimentType = MovimentTypeTaskExit;
                            }
                        }

                        // Code "0" is always accepted. Any other code must be in the employee's
                        // allowed task list.
                        bool validTask = workCode == "0" || isAllowedTaskCode(workCode);
                        // When a zone was found, a chosen task must also be linked to that zone.
                        // For example, code "12" in a zone whose task rows hold only "7" and "9"
                        // fails and returns "TaskNotInZone".
                        if (validTask && idZone != "" && workCode != "0") {
                            validTask = false;
                            DataTable dtZonesTaskManagement = TimeTrackLogic.Logic.DbMethods.GetZonesTaskManagementByZone(idZone);
                            if (dtZonesTaskManagement != null && dtZonesTaskManagement.Rows.Count > 0) {
                                foreach (DataRow dr in dtZonesTaskManagement.Rows) {
                                    if (workCode == dr["code"].ToString()) {
                                        validTask = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (validTask) {

                            // The global setting is overridden by the employee's own parameter
                            // only when the employee has differentParameters set. If several
                            // matching rows exist, the last one wins.
                            bool requiredApprovalMovementsOutsideSchedule = TimeTrackLogic.Logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                            DataTable emp = TimeTrackLogic.Logic.DbMethods.getEmployee(loggedIdEmployees, false);
                            if(emp != null && emp.Rows.Count >0 && Convert.ToBoolean(emp.Rows[0]["differentParameters"])) {
                                DataTable dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(loggedIdEmployees);
                                if (dtEmployeesParameters != null && dtEmployeesParameters.Rows.Count > 0) {
                                    for (int i = 0; i < dtEmployeesParameters.Rows.Count; i = i + 1) {
                                        if (dtEmployeesParameters.Rows[i]["name"].ToString() == "requiredApprovalMovementsOutsideSchedule") {
                                            requiredApprovalMovementsOutsideSchedule = SharedUtils.GetBool(dtEmployeesParameters.Rows[i]["value"], true);
                                        }
                                    }
                                }
                            }

                            // The schedule window is checked only when approval is required and
                            // HasEmployeeSchedule finds a schedule for dt. Only the first schedule
                            // row is used.
                            if (requiredApprovalMovementsOutsideSchedule && TimeTrackLogic.Logic.Core.HasEmployeeSchedule(loggedIdEmployees, dt, out DataTable dtSchedules, out bool scheduleIsLocked, out bool isOnShiftWork)) {
                                DataRow dr = dtSchedules.Rows[0];
                                time.track.logic.Schedules schedules = new time.track.logic.Schedules(TimeTrackLogic.Logic, dr["idSchedules"].ToString());
                                DateTime startOfDay = Convert.ToDateTime(dr["startOfDay"]);
                                DateTime endOfDay = Convert.ToDateTime(dr["endOfDay"]);

                                // The schedule entry time is placed on dt's day and then moved by
                                // one day to fall between startOfDay and endOfDay. For a 22:00 to
                                // 06:00 day with entry at 23:00, the entry stays on the same day.
                                DateTime dtEntryDate = new DateTime(dt.Year, dt.Month, dt.Day, schedules.SchedulesDto.EntryHour.Hour, schedules.SchedulesDto.EntryHour.Minute, schedules.SchedulesDto.EntryHour.Second);
                                if (dtEntryDate < startOfDay) {
                                    dtEntryDate = dtEntryDate.AddDays(1);
                                }
                                if (dtEntryDate > endOfDay) {
                                    dtEntryDate = dtEntryDate.AddDays(-1);
                                }
                                // The window opens StartEntryHour before the entry time. For
                                // example, entry 08:00 with 00:30 gives 07:30.
                                DateTime startEntryHour = dtEntryDate.AddHours(-schedules.SchedulesDto.StartEntryHour.Hour).AddMinutes(-schedules.SchedulesDto.StartEntryHour.Minute).AddSeconds(-schedules.SchedulesDto.StartEntryHour.Second);

                                // The exit time is anchored the same way. In the 22:00 to 06:00
                                // example, an exit at 06:00 built on dt's day falls before
                                // startOfDay and moves to the next day.
                                DateTime dtExitDate = new DateTime(dt.Year, dt.Month, dt.Day, schedules.SchedulesDto.ExitHour.Hour, schedules.SchedulesDto.ExitHour.Minute, schedules.SchedulesDto.ExitHour.Second);
                                if (dtExitDate < startOfDay) {
                                    dtExitDate = dtExitDate.AddDays(1);
                                }
                                if (dtExitDate > endOfDay) {
                                    dtExitDate = dtExitDate.AddDays(-1);
                                }
                                // The window closes StopExitHour after the exit time. For example,
                                // exit 17:00 with 01:00 gives 18:00.
                                DateTime stopExitHour = dtExitDate.AddHours(schedules.SchedulesDto.StopExitHour.Hour).AddMinutes(schedules.SchedulesDto.StopExitHour.Minute).AddSeconds(schedules.SchedulesDto.StopExitHour.Second);

                                // Outside the window, the movement is still stored, but with
                                // validGpsPosition false. The same flag is passed to
                                // CheckMovementsParameters.
                                if (dt < startEntryHour || dt > stopExitHour) {
                                    validGpsPosition = false;
                                } else {
                                    // Only break types reach this block, and only when no task
                                    // code was chosen. Breaks are loaded for the same startOfDay
                                    // to endOfDay span.
                                    if (idMovimentType == MovimentTypeBreakEntry | idMovimentType == MovimentTypeBreakExit) {
                                        bool isOnBreak = false;
                                        schedules.LoadScheduleBreaks(startOfDay, endOfDay, true);
                                        // Each break that does not cover dt clears the flag, and
                                        // any break that covers it sets isOnBreak.
                                        foreach (time.track.logic.Dtos.BreakDto breakDto in schedules.SchedulesDto.BreaksList) {
                                            if (dt < breakDto.StartEntryHour || dt > breakDto.StopExitHour) {
                                                validGpsPosition = false;
                                            } else {
                                                isOnBreak = true;
                                            }
                                        }
                                        // The net result is valid when at least one break window
                                        // holds dt. With no breaks loaded, the flag keeps its
                                        // earlier value.
                                        if (isOnBreak && !validGpsPosition) {
                                            validGpsPosition = true;
                                        }
                                    }
                                }

                            }
                            // The store reports failure as "-1". In that case this branch is
                            // skipped and control falls through to the shared error audit and
                            // "ErrorAddMoviment".
                            if (TimeTrackLogic.Logic.DbMethods.addMoviment(dt, loggedIdEmployees, idMovimentType, idDevice, idPeripherals,
                                loggedIdUser, movimentOrigin, workCode, latitude, longitude, validGpsPosition, true, false, true, 0, true, idZone) != "-1") {

                                string textPT = string.Format(Rm_GetString("SuccessfullyAddedMovement", "PT"));
                                string textEN = string.Format(Rm_GetString("SuccessfullyAddedMovement", "EN"));
                                string textFR = string.Format(Rm_GetString("SuccessfullyAddedMovement", "FR"));
                                string textES = string.Format(Rm_GetString("SuccessfullyAddedMovement", "ES"));
                                TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                                
                                // Runs only after a successful store, with the same time, work
                                // code, coordinates and flag that were saved.
                                TimeTrackLogic.Logic.Core.CheckMovementsParameters(loggedIdEmployees, workCode, dt, idDevice, latitude, longitude, null, validGpsPosition); 
                                return "SuccessAddMoviment";
                            }
                        } else {
                            string textPT = string.Format(Rm_GetString("TaskNotInZone", "PT"));
                            string textEN = string.Format(Rm_GetString("TaskNotInZone", "EN"));
                            string textFR = string.Format(Rm_GetString("TaskNotInZone", "FR"));
                            string textES = string.Format(Rm_GetString("TaskNotInZone", "ES"));
                            TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                            return "TaskNotInZone";
                        }
                    } else {
                        string textPT = string.Format(Rm_GetString("NeedToBeInZoneForMovimentsBeAccepted", "PT"));
                        string textEN = string.Format(Rm_GetString("NeedToBeInZoneForMovimentsBeAccepted", "EN"));
                        string textFR = string.Format(Rm_GetString("NeedToBeInZoneForMovimentsBeAccepted", "FR"));
                        string textES = string.Format(Rm_GetString("NeedToBeInZoneForMovimentsBeAccepted", "ES"));
                        TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                        return "NotInZone";
                    }
                } else {
                    string textPT = string.Format(Rm_GetString("AlreadyHaveAMovementWithinTheGracePeriod", "PT"));
                    string textEN = string.Format(Rm_GetString("AlreadyHaveAMovementWithinTheGracePeriod", "EN"));
                    string textFR = string.Format(Rm_GetString("AlreadyHaveAMovementWithinTheGracePeriod", "FR"));
                    string textES = string.Format(Rm_GetString("AlreadyHaveAMovementWithinTheGracePeriod", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, UserTypePortal);
                    return "AlreadyHaveMovimentInTolerance";
                }
            } catch (Exception ex) {
                time.track.utils.Shared.Log.Error("", ex);
            }
            // Reached after a caught exception or a failed store, and never after any of the
            // earlier returns.
            string textPTE = string.Format(Rm_GetString("ErrorAddingMovement", "PT"));
            string textENE = string.Format(Rm_GetString("ErrorAddingMovement", "EN"));
            string textFRE = string.Format(Rm_GetString("ErrorAddingMovement", "FR"));
            string textESE = string.Format(Rm_GetString("ErrorAddingMovement", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(AuditTypeAction, textPTE, textENE, textFRE, textESE, loggedIdUser, UserTypePortal);
            return "ErrorAddMoviment";
        }

        /// <summary>
        /// Uses the same source as the Page_Load combo box: the assigned tasks when allowAllTasks
        /// is 0, otherwise every task. The lookup is repeated on each call. The "0" row is not
        /// added here, so callers check "0" before calling. A null list or an unmatched code
        /// returns false.
        /// </summary>
        private bool isAllowedTaskCode(string code) {
            DataTable allowedTasks = null;
            try {
                if ((loggedEmployeeDataTable != null) && (loggedEmployeeDataTable.Rows.Count > 0) && (System.Convert.ToInt32(loggedEmployeeDataTable.Rows[0]["allowAllTasks"]) == 0)) {
                    allowedTasks = TimeTrackLogic.Logic.DbMethods.GetEmployeesTaskManagement(loggedIdEmployees);
                }
            } catch (Exception fex) {
                time.track.utils.Shared.Log.Error("", fex);
            }
            if (allowedTasks == null) {
                allowedTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, ServiceUserId, true, false, false);
            }
            if (allowedTasks == null) {
                return false;
            }
            foreach (DataRow dr in allowedTasks.Rows) {
                if (code == dr["code"].ToString()) {
                    return true;
                }
            }
            return false;
        }


    }
}
