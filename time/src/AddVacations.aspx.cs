/*
 * Lets an authorised user book vacations for one or more employees picked in a tree, or edit one
 * existing vacation record. Page_Load checks the session and the user's function rights. It
 * rebinds the tree and, on the first request only, fills the form either from the record being
 * edited (idVacationsTreatment is neither null nor "-1") or with defaults for a new booking.
 * ButtonAdd_Click runs the same checks for each selected employee: overlapping vacations,
 * absences, the department limit, the counted days and the remaining balance. In new mode it then
 * saves one record per day; in edit mode it updates the single record. CalculateNumbDaysVacations,
 * GetHalfDayStarEndDate, alreadyExists and alreadyExistsAbsences are the helpers behind those
 * checks and time ranges.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using DevExpress.Web.ASPxTreeList;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public partial class AddVacations : BasePage
{
    /// <summary>
    /// Tree list that sits inside the ddNodes drop-down template. It cannot be reached as a
    /// designer field, so Page_Load finds it by ID on the first request that needs it and caches it
    /// here.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Runs on every request, postbacks and callbacks included. The tree is rebound each time
    /// before any return, so the employees selected in it can be read by ButtonAdd_Click. Form
    /// fields are only set on the first GET, so values posted back by the user are not overwritten.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // With no TimeTrackLogic, the session is treated as expired. The user is sent to the
            // login page with the current path, so they can come back to this page afterwards.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // FindControl is needed because the tree is nested in the drop-down's template. After
            // the first lookup the cached field is reused.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            // Loaded before the rights check, so the alert text below already comes from Resx in
            // the selected language.
            loadLanguageResources();

            // && binds tighter than ||. New mode ("-1") needs the first function id and edit mode
            // needs the second. A null idVacationsTreatment is not equal to "-1", so it is checked
            // against the edit-mode function.
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b161") && idVacationsTreatment == "-1"
                || !UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b162") && idVacationsTreatment != "-1")
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            // First GET only. This block audits the visit, loads the type list and fills the form
            // once.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                // Each audit message takes the "ViewPage" resource of its language and fills it
                // with that language's "Vacations" text. The result is stored in all four
                // languages at once.
                var ptMessage = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Vacations", "PT"));
                var enMessage = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Vacations", "EN"));
                var frMessage = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Vacations", "FR"));
                var esMessage = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Vacations", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptMessage, enMessage, frMessage, esMessage, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadVacTypes();

                // Edit mode loads the stored record. Any other value, null or "-1", prepares an
                // empty booking for idEmployeeAux.
                if (idVacationsTreatment != "-1" && idVacationsTreatment != null)
                {
                    BindDetails(idVacationsTreatment);
                }
                else
                {
                    SetSelectedNode(TreeDeps, idEmployeeAux);

                    // The filter string is built from idEmployeeAux. The first matching row gives
                    // the drop-down text "number - name", for example "12 - " followed by the
                    // name. With no match the text is cleared.
                    DataRow[] drEmp = loggedEmployeeEmployees.Select($"idEmployees = '{idEmployeeAux}'");
                    if (drEmp.Length > 0)
                    {
                        ddNodes.Text = drEmp[0]["number"]?.ToString() + " - " + drEmp[0]["name"]?.ToString();
                    }
                    else
                    {
                        ddNodes.Text = "";
                    }
                    // Start and end both take dateEmployeeEdit, so a new booking begins as a
                    // single day.
                    ASPxDateEdit1.Date = dateEmployeeEdit;
                    ASPxDateEdit2.Date = dateEmployeeEdit;
              
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the message is prefixed by AccountID, left-aligned and padded to 20
            // characters. Any exception during load ends with the same redirect as an expired
            // session.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Builds an in-memory table with three rows: whole day, morning and afternoon. The combo shows
    /// the "type" text and posts the matching Oid as its value, which ButtonAdd_Click compares with
    /// the Oids constants.
    /// </summary>
    private void LoadVacTypes()
    {
        var types = new DataTable();
        types.Columns.Add("id", typeof(string));
        types.Columns.Add("type", typeof(string));

        types.Rows.Add(Oids.oidVacationsDay, "Dia");
        types.Rows.Add(Oids.oidVacationsMorning, "Manhã");
        types.Rows.Add(Oids.oidVacationsAfternoon, "Tarde");

        ASPxComboBoxType.DataSource = types;
        ASPxComboBoxType.ValueField = "id";
        ASPxComboBoxType.TextField = "type";
        ASPxComboBoxType.DataBind();
    }

    #region Bind  -------------------------------------------------------------------
    /// <summary>
    /// Fills the form from the record being edited; the parameter is the vacation record id. The
    /// employee and dates come from page-level values. The type starts as whole day and is only
    /// looked up in the database when the stored day count is exactly 0.5.
    /// </summary>
    private void BindDetails(string idProfile)
    {
        SetSelectedNode(TreeDeps, idEmployeeAux);
        DataRow[] drEmp = loggedEmployeeEmployees.Select($"idEmployees = '{idEmployeeAux}'");
        if (drEmp.Length > 0)
        {
            ddNodes.Text = drEmp[0]["number"]?.ToString() + " - " + drEmp[0]["name"]?.ToString();
        }
        else
        {
            ddNodes.Text = "";
        }

        // Convert.ToDateTime parses the stored strings with the current culture.
        ASPxDateEdit1.Date = Convert.ToDateTime(startDateVacations);
        ASPxDateEdit2.Date = Convert.ToDateTime(endDateVacations);
        ASPxTextBoxDescription.Text = comments;


        double nD = SharedUtils.GetDouble(numberDays);

        ASPxComboBoxType.Value = Oids.oidVacationsDay;
        // Only a half-day record can have a morning or afternoon type, so other counts keep the
        // whole-day value set just above.
        if (nD == 0.5)
        {
            var tbVacType = DbMethods.GetVacationsType(idProfile);
            if (tbVacType != null)
            {
                string idVacType;
                // An empty result table makes Rows[0] throw. The catch then selects morning
                // instead of leaving the combo on whole day.
                try { idVacType = tbVacType.Rows[0][0].ToString(); } catch { idVacType = Oids.oidVacationsMorning; }
                ASPxComboBoxType.Value = idVacType;
            }
        }
    }
    #endregion

    #region LanguageResources -------------------------------------------
    /// <summary>
    /// setLanguageFromSelect must run first, so that every Resx property read below returns the
    /// chosen language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        // The employees label is the only one prefixed with an asterisk.
        ASPxLabelEmployees.Text = "*" + Resx.Employees + ":";
        ASPxLabelDescription.Text = Resx.Description + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        ASPxLabelDateStart.Text = Resx.StartDate + ":";
        ASPxLabelDateEnd.Text = Resx.EndDate + ":";
        ASPxLabelType.Text = Resx.VacationsType + ":";
    }
    #endregion

    #region ButtonClick -------------------------------------------------------
    /// <summary>
    /// Saves the form. The rights check from Page_Load is repeated, because returning early from
    /// Page_Load does not stop this click handler from running. The first branch creates new
    /// records per employee and per day; the second updates the single record in
    /// idVacationsTreatment.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b161") && idVacationsTreatment == "-1"
            || !UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b162") && idVacationsTreatment != "-1")
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // New-booking branch.
        if (idVacationsTreatment == "-1")
        {
            // With no value in the combo, the booking is treated as a whole day.
            string idVacType = Oids.oidVacationsDay;
            if (ASPxComboBoxType.Value != null)
            {
                idVacType = ASPxComboBoxType.Value.ToString();
            }

            // Collects the selected tree nodes whose key matches a row in loggedEmployeeEmployees,
            // together with that employee's number for messages. Selected keys with no employee
            // row are skipped.
            DataTable tb = new DataTable();
            tb.Columns.Add("idEmp", typeof(string));
            tb.Columns.Add("numberEmp", typeof(int));

            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                var drEmp = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                if (drEmp.Length > 0)
                {
                    tb.Rows.Add(node.Key, Convert.ToInt32(drEmp[0]["number"]));
                }
            }

            DateTime startDat = ASPxDateEdit1.Date;
            DateTime endDat = ASPxDateEdit2.Date;
            // Set to true, so the balance and save block below runs in this branch.
            bool isApproved = true;
            string description = ASPxTextBoxDescription.Text;

            try
            {
                if (tb != null)
                {
                    // Every failed check returns from the whole handler. Employees handled earlier
                    // in the loop keep the records already saved, and later ones are not
                    // processed.
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        string idEmployee = tb.Rows[i]["idEmp"].ToString();
                        string nomorecEmp = tb.Rows[i]["numberEmp"].ToString();
                        // Any vacation that overlaps the period stops the whole save, not just
                        // this employee.
                        if (alreadyExists(startDat, endDat, idEmployee))
                        {
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + nomorecEmp + "!", "Warning", "");
                            return;
                        }

                        // Here an absence in the period only stops the booking when idVacType is
                        // the string "0". Half-day bookings are checked again at 363, after their
                        // hours are narrowed.
                        if (alreadyExistsAbsences(idEmployee, startDat, endDat) && idVacType == "0")
                        {
                            ShowAlertBox(Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + nomorecEmp + " !", "Warning", "");
                            return;
                        }

                        // Applies only when LimitDepartmentVacations is positive. The department's
                        // vacations in the period are counted, and the booking is refused when
                        // that count exceeds the limit and at least one row belongs to another
                        // employee. Example with a limit of 2: three rows with one from a
                        // colleague are refused; two rows pass whoever owns them.
                        if (Parameters.ParametersDto.LimitDepartmentVacations > 0)
                        {
                            DataTable emp = DbMethods.GetEmployeeDepartment(idEmployee);
                            if (emp != null && emp.Rows.Count > 0)
                            {
                                DataTable emVac = DbMethods.GetVacationsByDepartment(emp.Rows[0]["idDepartment"].ToString(), startDat, endDat);
                                if (emVac != null && emVac.Rows.Count > Parameters.ParametersDto.LimitDepartmentVacations)
                                {
                                    foreach (var row in emVac.Rows)
                                    {
                                        if (((DataRow)row)["idEmployees"].ToString() != idEmployee)
                                        {
                                            ShowAlertBox($"Já existem férias marcadas para outro funcionário do mesmo departamento, nº do funcionário {nomorecEmp} !", "Warning", "");
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // Counts the working days in the range. A single day of morning or
                        // afternoon type is already returned as 0.5.
                        double numberVacations = CalculateNumbDaysVacations(idEmployee, startDat, endDat, idVacType);

                        // Because a single non-whole-day is already 0.5, this branch is reached by
                        // one whole day. GetHalfDayStarEndDate then leaves startDat unchanged and
                        // sets endDat to 23:59 later. The original startDat is passed by value as
                        // the day argument, so it is read before the out parameters are assigned.
                        if (numberVacations == 1)
                        {
                            GetHalfDayStarEndDate(out startDat, out endDat, idVacType, idEmployee, startDat);
                            if (idVacType != Oids.oidVacationsDay)
                                numberVacations = 0.5;
                        }
                        // Zero means no day in the range had a schedule or every one was a holiday
                        // (unless VacationsWithoutSchedule is set). This stops the save.
                        if (numberVacations <= 0)
                        {
                            ShowAlertBox(Resx.YouHaveToSelectAtLeastOneDay, "Warning", "");
                            return;
                        }

                        // The yearly summary is keyed on the start date's year. If no row exists
                        // yet, it is calculated and read again, because Rows[0] is used below.
                        DataTable dtResume = DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDat.Year);
                        if (dtResume.Rows.Count < 1)
                        {
                            Core.CalcVacationsResume(idEmployee, startDat.Year);
                            dtResume = DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDat.Year);
                        }
                        DataTable dtVacNotAllowed = TimeTrackLogic.Logic.DbMethods.GetEmployeesNotAllowVacations(idEmployee);
                        DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee);
                        if (isApproved)
                        {
                            double totalVac = SharedUtils.GetDouble(dtResume.Rows[0]["total"]);
                            double olderVac = SharedUtils.GetDouble(dtResume.Rows[0]["older"]);
                            double totalUsed = SharedUtils.GetDouble(dtResume.Rows[0]["used"]);
                            // Example: total 22, older 3 and used 20 give 5 available days. A
                            // 6-day booking is refused and a 5-day booking passes.
                            double daysAva = totalVac + olderVac - totalUsed;

                            if (numberVacations > daysAva)
                            {
                                ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable, "Warning", "");
                                return;
                            }
                            // Holds the result of the last addEmployeeVacations call. It stays 0
                            // when no day is saved, and 0 still counts as success at 424.
                            int returned = 0;

                            // Half-day only: the day is narrowed to the hours of the matching half
                            // of the employee's schedule. There are three cases: a schedule with
                            // the isento flag, a schedule with breaks, and a schedule without
                            // breaks. With no schedule for the day, startDat and endDat stay as
                            // the dates entered.
                            if (numberVacations < 1)
                            {
                                //obter horario do dia de férias de meio dia e ajustar hora inicio e fim conforme horario
                                if (Core.HasEmployeeSchedule(idEmployee, startDat, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday))
                                {
                                    string idScheduleDay = "0";
                                    var scheduleEntry = new DateTime();
                                    var scheduleExit = new DateTime();

                                    idScheduleDay = dtEmployeeSchedule.Rows[0]["idSchedules"].ToString();
                                    scheduleEntry = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["entryHour"]);
                                    scheduleExit = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["exitHour"]);

                                    var isento = Convert.ToBoolean(dtEmployeeSchedule.Rows[0]["isento"]);
                                    DateTime minWorkHours = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["minWorkHours"]);
                                    // Integer division of the hour part only; minutes are ignored.
                                    // A minWorkHours of 08:00 gives 4, and 07:30 gives 3.
                                    var totHoras = Convert.ToInt32(minWorkHours.Hour) / 2;

                                    // With isento set, fixed start times are used instead of the
                                    // schedule's hours: 09:00 for morning and 14:00 for afternoon,
                                    // each followed by totHoras. Example: afternoon with totHoras
                                    // 4 runs 14:00–18:00.
                                    if (isento)
                                    {
                                        if (idVacType == Oids.oidVacationsAfternoon)
                                        {
                                            startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, 14, 0, 0);
                                            endDat = startDat.AddHours(totHoras);
                                        }
                                        else if (idVacType == Oids.oidVacationsMorning)
                                        {
                                            startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, 9, 0, 0);
                                            endDat = startDat.AddHours(totHoras);
                                        }
                                    }
                                    else
                                    {
                                        // Without isento, the schedule's breaks decide where the
                                        // day is split.
                                        var dtBreakExcept = DbMethods.getSchedulesBreaks(idScheduleDay);
                                        if (dtBreakExcept != null)
                                        {
                                            if (dtBreakExcept.Rows.Count > 0)
                                            {
                                                var exceptionEntry = new DateTime();
                                                var exceptionExit = new DateTime();

                                                // With several breaks, only the first row whose
                                                // breakType is lunch is used, and the loop stops
                                                // there. If no lunch break exists, the dates stay as
                                                // entered.
                                                if (dtBreakExcept.Rows.Count > 1)
                                                {
                                                    for (int k = 0; k < dtBreakExcept.Rows.Count; k++)
                                                    {
                                                        if (dtBreakExcept.Rows[k]["breakType"].ToString() == Oids.oidBreakTypeLunch)
                                                        {
                                                            exceptionEntry = Convert.ToDateTime(dtBreakExcept.Rows[k]["entryHour"]);
                                                            exceptionExit = Convert.ToDateTime(dtBreakExcept.Rows[k]["exitHour"]);

                                                            if (idVacType == Oids.oidVacationsAfternoon)
                                                            {
                                                                // Afternoon runs from the break's entryHour to the
                                                                // schedule's exitHour. The date part comes from
                                                                // startDat and endDat, which hold the same day here.
                                                                startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, exceptionEntry.Hour, exceptionEntry.Minute, exceptionEntry.Second);
                                                                endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleExit.Hour, scheduleExit.Minute, scheduleExit.Second);
                                                                break;
                                                            }
                                                            else if (idVacType == Oids.oidVacationsMorning)
                                                            {
                                                                // Morning runs from the schedule's entryHour to the
                                                                // break's exitHour. Example with schedule
                                                                // 09:00–18:00 and break 13:00–14:00: morning is
                                                                // 09:00–14:00 and afternoon 13:00–18:00.
                                                                startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleEntry.Hour, scheduleEntry.Minute, scheduleEntry.Second);
                                                                endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, exceptionExit.Hour, exceptionExit.Minute, exceptionExit.Second);
                                                                break;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With exactly one break, it is used whatever its
                                                    // breakType.
                                                    exceptionEntry = Convert.ToDateTime(dtBreakExcept.Rows[0]["entryHour"]);
                                                    exceptionExit = Convert.ToDateTime(dtBreakExcept.Rows[0]["exitHour"]);

                                                    if (idVacType == Oids.oidVacationsAfternoon)
                                                    {
                                                        startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, exceptionEntry.Hour, exceptionEntry.Minute, exceptionEntry.Second);
                                                        endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleExit.Hour, scheduleExit.Minute, scheduleExit.Second);
                                                    }
                                                    else if (idVacType == Oids.oidVacationsMorning)
                                                    {
                                                        startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleEntry.Hour, scheduleEntry.Minute, scheduleEntry.Second);
                                                        endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, exceptionExit.Hour, exceptionExit.Minute, exceptionExit.Second);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no breaks, the split is totHoras from either
                                                // end. Example: schedule 09:00–17:00 with
                                                // minWorkHours 08:00 gives totHoras 4, so morning is
                                                // 09:00–13:00 and afternoon 13:00–17:00. The hour
                                                // arithmetic assumes the result stays within 0–23.
                                                if (idVacType == Oids.oidVacationsAfternoon)
                                                {
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleExit.Hour - totHoras, scheduleExit.Minute, scheduleExit.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleExit.Hour, scheduleExit.Minute, scheduleExit.Second);

                                                }
                                                else if (idVacType == Oids.oidVacationsMorning)
                                                {
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleEntry.Hour, scheduleEntry.Minute, scheduleEntry.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleEntry.Hour + totHoras, scheduleEntry.Minute, scheduleEntry.Second);

                                                }
                                            }
                                        }
                                    }
                                }

                                // The absence check is repeated on the narrowed half-day, this
                                // time for any type.
                                if (alreadyExistsAbsences(idEmployee, startDat, endDat))
                                {
                                    ShowAlertBox(Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + nomorecEmp + " !", "Warning", "");
                                    return;
                                }
                            }


                            // Set when a day falls inside a period in dtVacNotAllowed. The final
                            // message then reports those days instead of success.
                            bool notAllowed = false;

                            // Each calendar day in the range is saved as its own record. A
                            // half-day or a single whole day spans one day, so the loop runs once.
                            for (DateTime date = startDat; date <= endDat; date = date.AddDays(1))
                            {
                                // A day locked for all employees is skipped. The employee-only
                                // lock is checked only when the booking is for the logged-in
                                // employee. Each locked day raises its own alert, and the loop
                                // then continues.
                                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployee, date) || (idEmployee == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, date)))
                                {
                                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");

                                    continue;
                                }

                                // A day inside any startDate–endDate period of dtVacNotAllowed is
                                // skipped, and notAllowed is set.
                                if (dtVacNotAllowed.Select($"startDate <= '{Utils.DateTimeToString(date)}' AND endDate >= '{Utils.DateTimeToString(date)}' ").Length != 0)
                                {
                                    notAllowed = true;
                                    continue;
                                }


                                // A day is saved when vacations without a schedule are allowed, or
                                // when the employee has a schedule that day and it is not a
                                // holiday. Other days are skipped without a message, which matches
                                // how CalculateNumbDaysVacations counted them.
                                if (Parameters.ParametersDto.VacationsWithoutSchedule || (Core.HasEmployeeSchedule(idEmployee, date, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday) && !Core.VerifyHolidays(date, idEmployee)))
                                {
                                    // The audit text takes the day as yyyy-MM-dd and the
                                    // employee's name, in each of the four languages.
                                    var Mensagem = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "PT"), date.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                                    var Message = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "EN"), date.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                                    var sMensagem = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "FR"), date.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                                    var mensaje = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "ES"), date.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, Mensagem, Message, sMensagem, mensaje, Parameters.UserAutentication.IdUser, "Portal");

                                    var approved = true;
                                    // When AdminApproval is set, the record is approved straight
                                    // away. Otherwise CheckApprovedOrNot decides from the user's
                                    // approval settings.
                                    if (!Parameters.UserAutentication.AdminApproval)
                                    {
                                        approved = Core.CheckApprovedOrNot(Parameters.UserAutentication.OnlyIsData, "vacations", this.idVacationsTreatment, Parameters.UserAutentication.IdEmployee, idEmployee, Parameters.UserAutentication.AutomaticApproval, true, true);
                                    }

                                    var idVac = "";

                                    // A half-day is stored from the narrowed start (held in date)
                                    // to endDat, with 0.5 days. A whole day is stored from the
                                    // day's midnight to 23:59, with 1 day.
                                    if (numberVacations < 1)
                                    {
                                        returned = DbMethods.addEmployeeVacations(idEmployee, date, endDat, numberVacations, description, approved, idVacType, out idVac, true);
                                    }
                                    else
                                    {
                                        returned = DbMethods.addEmployeeVacations(idEmployee, date, date.AddDays(1).AddMinutes(-1), 1, description, approved, idVacType, out idVac, true);
                                    }

                                    // Approvals and tracking requests are keyed by the id returned
                                    // through idVac, so they must come after the insert.
                                    Core.AddOrUpdateApprovals("vacations", idVac, Parameters.UserAutentication.IdEmployee, idEmployee, approved, true);
                                    Core.CheckTrackingRequests(idVac, "vacations", idEmployee, approved, false, "");

                                    // Recalculation covers only the day just saved.
                                    if (Parameters.ParametersDto.AutomaticRecalcData)
                                    {
                                        Core.RecalcData(null, idEmployee, date, date, true, false, null);
                                    }
                                }
                            }

                            // A warning about not-allowed days replaces the success message for
                            // this employee. The yearly summary is refreshed either way, keyed on
                            // the start date's year.
                            if (returned >= 0)
                            {
                                if (notAllowed)
                                {
                                    ShowAlertBox(Resx.VactionsDaysNotAllowed, "Warning", "");
                                }
                                else
                                {
                                    ShowAlertBox(Resx.TheVacationsOfTheEmployeeWithTheNumber + " " + nomorecEmp + " " + Resx.ThereWhereAddedF, "Success", "");
                                }
                                Core.RefreshVacationsResume(idEmployee, startDat.Year, "-1");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and this catch shows the user no alert. Records
                // already saved for earlier employees or days remain.
                time.track.utils.Shared.Log.Error("EmployeesTreatmentVacations (updateAbsence) -", ex);
            }
        }
        else
        {
            // Edit branch. The employee list and the first checks mirror the new-booking branch.
            string idVacType = Oids.oidVacationsDay;
            if (ASPxComboBoxType.Value != null)
            {
                idVacType = ASPxComboBoxType.Value.ToString();
            }

            DataTable tb = new DataTable();
            tb.Columns.Add("idEmp", typeof(string));
            tb.Columns.Add("numberEmp", typeof(int));

            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                var drEmp = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                if (drEmp.Length > 0)
                {
                    tb.Rows.Add(node.Key, Convert.ToInt32(drEmp[0]["number"]));
                }
            }

            DateTime startDat = ASPxDateEdit1.Date;
            DateTime endDat = ASPxDateEdit2.Date;
            // Set to false, so the !isApproved block below runs in this branch.
            bool isApproved = false;
            string description = ASPxTextBoxDescription.Text;

            try
            {
                if (tb != null)
                {
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        string idEmployee = tb.Rows[i]["idEmp"].ToString();
                        string nomorecEmp = tb.Rows[i]["numberEmp"].ToString();
                        if (alreadyExists(startDat, endDat, idEmployee))
                        {
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + nomorecEmp + "!", "Warning", "");
                            return;
                        }

                        // In edit mode only the start date is checked for locks, and a lock stops
                        // the update before anything is counted.
                        if (DbMethods.CheckIfDayIsLocked(idEmployee, startDat) || (idEmployee == loggedIdEmployees && DbMethods.CheckIfDayIsLockedToEmployees(idEmployee, startDat)))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                            return;
                        }

                        if (alreadyExistsAbsences(idEmployee, startDat, endDat) && idVacType == "0")
                        {
                            ShowAlertBox(Resx.ThereAreFaultsInThisTimePeriodForTheEmployeeNumber + " " + nomorecEmp + " !", "Warning", "");
                            return;
                        }

                        if (Parameters.ParametersDto.LimitDepartmentVacations > 0)
                        {
                            DataTable emp = DbMethods.GetEmployeeDepartment(idEmployee);
                            if (emp != null && emp.Rows.Count > 0)
                            {
                                DataTable emVac = DbMethods.GetVacationsByDepartment(emp.Rows[0]["idDepartment"].ToString(), startDat, endDat);
                                if (emVac != null && emVac.Rows.Count > Parameters.ParametersDto.LimitDepartmentVacations)
                                {
                                    foreach (var row in emVac.Rows)
                                    {
                                        if (((DataRow)row)["idEmployees"].ToString() != idEmployee)
                                        {
                                            ShowAlertBox($"Já existem férias marcadas para outro funcionário do mesmo departamento, nº do funcionário {nomorecEmp} !", "Warning", "");
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        double numberVacations = CalculateNumbDaysVacations(idEmployee, startDat, endDat, idVacType);

                        if (numberVacations == 1)
                        {
                            GetHalfDayStarEndDate(out startDat, out endDat, idVacType, idEmployee, startDat);

                            if (idVacType != Oids.oidVacationsDay)
                                numberVacations = 0.5;
                        }

                        if (numberVacations <= 0)
                        {
                            ShowAlertBox(Resx.YouHaveToSelectAtLeastOneDay, "Warning", "");
                            return;
                        }

                        DataTable dtResume = DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDat.Year);
                        if (dtResume.Rows.Count < 1)
                        {
                            Core.CalcVacationsResume(idEmployee, startDat.Year);
                            dtResume = DbMethods.GetEmployeeYearVacationsResume(idEmployee, startDat.Year);
                        }
                        DataTable dtVacNotAllowed = TimeTrackLogic.Logic.DbMethods.GetEmployeesNotAllowVacations(idEmployee);
                        DataTable dtEmp = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee);
                        // Update path: validates the balance, narrows half-days, then rewrites the
                        // single record idVacationsTreatment.
                        if (!isApproved)
                        {
                            double totalVac = SharedUtils.GetDouble(dtResume.Rows[0]["total"]);
                            double olderVac = SharedUtils.GetDouble(dtResume.Rows[0]["older"]);
                            double totalUsed = SharedUtils.GetDouble(dtResume.Rows[0]["used"]);
                            // The stored record is looked up among the employee's vacations to
                            // read its current day count.
                            DataTable dtVacEmp = DbMethods.getEmployeeVacations(idEmployee, false);
                            string filter = "idVacations = '" + idVacationsTreatment + "'";
                            DataRow[] rs = dtVacEmp.Select(filter);
                            // The edited record's own days are added back to the balance. Example:
                            // total 22, older 0, used 22 and a stored 3-day record give 3
                            // available days, so the record can be saved again at up to 3 days. If
                            // no row matches the id, rs[0] throws and the catch at 663 logs it.
                            double daysAva = totalVac + olderVac - totalUsed + SharedUtils.GetDouble(rs[0]["numberDays"]);

                            if (numberVacations > daysAva)
                            {
                                ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable, "Warning", "");
                                return;
                            }

                            //obter horario do dia de férias de meio dia e ajustar hora inicio e fim conforme horario
                            if (numberVacations < 1)
                            {
                                // Same half-day narrowing as in new mode, except for how breaks
                                // are chosen below.
                                if (Core.HasEmployeeSchedule(idEmployee, startDat, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday))
                                {
                                    string idScheduleDay = "0";
                                    var scheduleEntry = new DateTime();
                                    var scheduleExit = new DateTime();

                                    idScheduleDay = dtEmployeeSchedule.Rows[0]["idSchedules"].ToString();
                                    scheduleEntry = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["entryHour"]);
                                    scheduleExit = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["exitHour"]);

                                    var isento = Convert.ToBoolean(dtEmployeeSchedule.Rows[0]["isento"]);
                                    DateTime minWorkHours = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["minWorkHours"]);
                                    var totHoras = Convert.ToInt32(minWorkHours.Hour) / 2;

                                    if (isento)
                                    {
                                        if (idVacType == Oids.oidVacationsAfternoon)
                                        {
                                            startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, 14, 0, 0);
                                            endDat = startDat.AddHours(totHoras);
                                        }
                                        else if (idVacType == Oids.oidVacationsMorning)
                                        {
                                            startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, 9, 0, 0);
                                            endDat = startDat.AddHours(totHoras);
                                        }
                                    }
                                    else
                                    {
                                        var dtBreakExcept = DbMethods.getSchedulesBreaks(idScheduleDay);
                                        if (dtBreakExcept != null)
                                        {
                                            if (dtBreakExcept.Rows.Count > 0)
                                            {
                                                var exceptionEntry = new DateTime();
                                                var exceptionExit = new DateTime();

                                                // Edit mode always uses the first break row,
                                                // whatever its type and however many rows there are.
                                                exceptionEntry = Convert.ToDateTime(dtBreakExcept.Rows[0]["entryHour"]);
                                                exceptionExit = Convert.ToDateTime(dtBreakExcept.Rows[0]["exitHour"]);

                                                if (idVacType == Oids.oidVacationsAfternoon)
                                                {
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, exceptionEntry.Hour, exceptionEntry.Minute, exceptionEntry.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleExit.Hour, scheduleExit.Minute, scheduleExit.Second);
                                                }
                                                else if (idVacType == Oids.oidVacationsMorning)
                                                {
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleEntry.Hour, scheduleEntry.Minute, scheduleEntry.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, exceptionExit.Hour, exceptionExit.Minute, exceptionExit.Second);
                                                }
                                            }
                                            else
                                            {
                                                if (idVacType == Oids.oidVacationsAfternoon)
                                                {
                                                    // Example: exit 17:00 with totHoras 4 gives
                                                    // 13:00–17:00.
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleExit.Hour - totHoras, scheduleExit.Minute, scheduleExit.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleExit.Hour, scheduleExit.Minute, scheduleExit.Second);
                                                }
                                                else if (idVacType == Oids.oidVacationsMorning)
                                                {
                                                    startDat = new DateTime(startDat.Year, startDat.Month, startDat.Day, scheduleEntry.Hour, scheduleEntry.Minute, scheduleEntry.Second);
                                                    endDat = new DateTime(endDat.Year, endDat.Month, endDat.Day, scheduleEntry.Hour + totHoras, scheduleEntry.Minute, scheduleEntry.Second);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            var approved = true;
                            if (!Parameters.UserAutentication.AdminApproval)
                            {
                                // Same call as in new mode, but here it receives the record being
                                // edited, with false instead of true as the seventh argument.
                                approved = Core.CheckApprovedOrNot(Parameters.UserAutentication.OnlyIsData, "vacations", this.idVacationsTreatment, Parameters.UserAutentication.IdEmployee, idEmployee, Parameters.UserAutentication.AutomaticApproval, false, true);
                            }

                            var Mensagem = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "PT"), startDat.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                            var Message = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "EN"), startDat.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                            var sMensagem = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "FR"), startDat.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                            var mensaje = string.Format(Shared.Rm_GetString("VacationsToDayEmployee", "ES"), startDat.ToString("yyyy-MM-dd"), dtEmp.Rows[0]["name"]);
                            // One audit entry is written for the whole update, dated with the
                            // start day.
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, Mensagem, Message, sMensagem, mensaje, Parameters.UserAutentication.IdUser, "Portal");

                            // The full range is written to the one record; the update is not split
                            // per day as it is in new mode. Approvals and tracking requests reuse
                            // idVacationsTreatment.
                            int returned = DbMethods.updateVacations(idVacationsTreatment, startDat, endDat, numberVacations, description, approved, idVacType);
                            Core.AddOrUpdateApprovals("vacations", this.idVacationsTreatment, Parameters.UserAutentication.IdEmployee, idEmployee, approved, true);
                            Core.CheckTrackingRequests(idVacationsTreatment, "vacations", idEmployee, approved, false, "");

                            if (Parameters.ParametersDto.AutomaticRecalcData)
                            {
                                // Only the start day is recalculated, even when the range covers
                                // several days.
                                Core.RecalcData(null, idEmployee, startDat, startDat, true, false, null);
                            }
                            // A negative result counts as failure; the error message is shown and
                            // the handler stops.
                            if (returned >= 0)
                            {
                                ShowAlertBox(Resx.TheVacationsOfTheEmployeeWithTheNumber + " " + nomorecEmp + " " + Resx.HaveBeenUpdatedSuccesfully, "Success", "");
                                Core.RefreshVacationsResume(idEmployee, startDat.Year, "-1");
                            }
                            else
                            {
                                ShowAlertBox(Resx.ErrorUpdatingVacationsOfTheEmployeeNumber + " " + nomorecEmp + " !", "Error", "");
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the user gets no alert from this catch.
                time.track.utils.Shared.Log.Error("EmployeesTreatmentVacations (updateAbsence) -", ex);
            }
        }
    }

    //obter data hora incio  do dia de férias se for meio dia
    private void GetHalfDayStarEndDate(out DateTime startDate, out DateTime endDate, string idTypeVac, string idEmployee, DateTime day)
    {
        // The default covers the whole day: from day to 23:59:00 the same day. A whole-day type,
        // or a day with no schedule, keeps this default.
        startDate = day;
        var endD = day.AddHours(23);
        endD = endD.AddMinutes(59);
        endDate = endD.AddSeconds(0);

        // Morning runs from the schedule's entryHour for half of minWorkHours; hours and minutes
        // are halved separately. Example: entry 08:30 with minWorkHours 07:30 gives 3.5 hours plus
        // 15 minutes, so 08:30–12:15.
        if (idTypeVac == Oids.oidVacationsMorning)
        {
            
            if (Core.HasEmployeeSchedule(idEmployee, day, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday))
            {
                DateTime minWorkHours = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["minWorkHours"]);
                DateTime schedule = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["entryHour"]);

                double halfHour = 0, halfM = 0;

                if (minWorkHours.Hour > 0)
                {
                    halfHour = minWorkHours.Hour / 2d;
                }

                if (minWorkHours.Minute > 0)
                {
                    halfM = minWorkHours.Minute / 2d;
                }

                var hwork = schedule.AddHours(halfHour);
                var mwork = hwork.AddMinutes(halfM);

                startDate = new DateTime(day.Year, day.Month, day.Day, schedule.Hour, schedule.Minute, schedule.Second);
                // The end keeps only the hour and minute; seconds are set to zero.
                endDate = new DateTime(day.Year, day.Month, day.Day, mwork.Hour, mwork.Minute, 0);
            }
        }
        else if (idTypeVac == Oids.oidVacationsAfternoon)
        {
            // Afternoon mirrors morning, counting back from exitHour by the same half. Example:
            // exit 17:00 with minWorkHours 08:00 gives 13:00–17:00.
            if (Core.HasEmployeeSchedule(idEmployee, day, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday))
            {
                DateTime minWorkHours = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["minWorkHours"]);
                DateTime schedule = Convert.ToDateTime(dtEmployeeSchedule.Rows[0]["exitHour"]);

                double halfHour = 0, halfM = 0;

                if (minWorkHours.Hour > 0)
                {
                    // The halves are negated, so AddHours and AddMinutes move back from the exit
                    // time.
                    halfHour = minWorkHours.Hour / 2d * -1;
                }

                if (minWorkHours.Minute > 0)
                {
                    halfM = minWorkHours.Minute / 2d * -1;
                }

                var hwork = schedule.AddHours(halfHour);
                var mwork = hwork.AddMinutes(halfM);

                startDate = new DateTime(day.Year, day.Month, day.Day, mwork.Hour, mwork.Minute, 0);
                endDate = new DateTime(day.Year, day.Month, day.Day, schedule.Hour, schedule.Minute, schedule.Second);
            }
        }
    }

    /// <summary>
    /// Counts calendar days from start to stop, both included. Unless VacationsWithoutSchedule is
    /// set, days without a schedule and holidays are skipped. Example: Monday to Friday with a
    /// holiday on Wednesday gives 4. If start is after stop the loop never runs and the result is
    /// 0. Exactly one counted day with a morning or afternoon type becomes 0.5.
    /// </summary>
    internal double CalculateNumbDaysVacations(string idEmployee, DateTime start, DateTime stop, string idVacType)
    {
        double totalDays = 0;

        for (DateTime day = start; day <= stop; day = day.AddDays(1))
        {
            if (!Parameters.ParametersDto.VacationsWithoutSchedule)
            {
                if (!Core.HasEmployeeSchedule(idEmployee, day, out DataTable dtEmployeeSchedule, out bool atWork, out bool removeHoliday))
                {
                    continue;
                }

                if (Core.VerifyHolidays(day, idEmployee))
                {
                    continue;
                }
            }

            totalDays++;
        }

        // This is the only way a fractional count arises, so callers can test numberVacations < 1
        // to detect a half-day.
        if (totalDays == 1 && idVacType != Oids.oidVacationsDay)
        {
            totalDays = 0.5;
        }

        if (totalDays < 0)
        {
            return 0;
        }

        return totalDays;
    }

    /// <summary>
    /// Returns true at the first day whose query finds an absence. A null or empty table means no
    /// absence on that day. Each day's query runs from that day to endDate.
    /// </summary>
    private bool alreadyExistsAbsences(string idEmployee, DateTime startDate, DateTime endDate)
    {
        // The end is included, so a single day (startDate equal to endDate) is queried too.
        for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
        {
            DataTable dt = DbMethods.GetEmployeeAbsencesFromDate(idEmployee, date, endDate, date, false, false, true);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true when any vacation record in the period differs from idVacationsTreatment. In
    /// new mode that id is "-1", so every record found counts as an overlap.
    /// </summary>
    private bool alreadyExists(DateTime startDate, DateTime endDate, string idEmp)
    {
        try
        {
            // Same inclusive loop as alreadyExistsAbsences. On an exception the error is logged
            // and false is returned, which lets the booking continue.
            for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
            {
                DataTable dt = DbMethods.getEmployeeVacationsByPeriod(idEmp, date, endDate);
                if (dt != null)
                {
                    // The record being edited is no overlap with itself.
                    if (dt.Select($"Convert(idVacations, 'System.String') <> '{idVacationsTreatment}'").Length > 0)
                    {
                        return true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("alreadyExists (alreadyExists) -", ex);
        }
        return false;
    }

    #endregion

    /// <summary>
    /// Goes back to the monthly plan page. Nothing entered in the form is saved.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Schedules/EditMonthPlane.aspx");
    }

    /// <summary>
    /// The type combo is disabled when the start falls on an earlier day of the year than the end,
    /// because morning and afternoon only apply to one day. Only DayOfYear is compared: a start on
    /// day 364 with an end on day 2 of the next year leaves the combo enabled.
    /// </summary>
    protected void ASPxDateEdit2_DateChanged(object sender, EventArgs e)
    {
        if (ASPxDateEdit1.Date.DayOfYear < ASPxDateEdit2.Date.DayOfYear)
        {
            ASPxComboBoxType.Enabled = false;
        }
        else
        {
            ASPxComboBoxType.Enabled = true;
        }
    }
    /// <summary>
    /// Same rule as ASPxDateEdit2_DateChanged, so changing either date updates the combo.
    /// </summary>
    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        if (ASPxDateEdit1.Date.DayOfYear < ASPxDateEdit2.Date.DayOfYear)
        {
            ASPxComboBoxType.Enabled = false;
        }
        else
        {
            ASPxComboBoxType.Enabled = true;
        }
    }
}
