/*
 * Lets a logged-in user record an absence for one or more employees picked from a department tree.
 * It can also edit an existing absence when idAbsencesTreatment holds that absence's id instead of
 * "-1". Page_Load checks the session and the function id needed for the current mode, then binds
 * the tree. On first load it also writes an audit entry, fills the reason list, creates a random
 * temp upload folder, and prefills the form either from the stored absence (BindDetails) or from
 * idEmployeesAux and dateEmployeeEdit. UploadFileDocument saves an attachment into that folder and
 * puts its full path in ASPxTextBoxDocFile. ButtonAdd_Click then runs overlap, vacation,
 * contingent and approval checks for each selected employee before ProcessAbsencesToDB, and
 * reports the returned codes through ShowAlertBox.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

/// <summary>
/// The class is not partial, so members such as TimeTrackLogic, idAbsencesTreatment, tempPath,
/// fileName, reason and the stored absence values come from BasePage or above. Several methods
/// below read and write them.
/// </summary>
public class AddAbsences : BasePage {

    /// <summary>
    /// This is not a designer-bound field: Page_Load finds the tree inside ddNodes's template by
    /// the id "TreeDeps" and reuses that reference for the rest of the request.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelEmployees;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelDateStart;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabelStartHour;
    protected ASPxTimeEdit ASPxTimeEditStartHour;
    protected ASPxCheckBox ASPxCheckBoxDaysFollow;
    protected System.Web.UI.WebControls.Button ButtonUploadDocument;
    protected System.Web.UI.WebControls.FileUpload FileUploadDocument;
    protected System.Web.UI.WebControls.Label Label1;
    protected ASPxLabel ASPxLabelReason;
    protected ASPxComboBox ASPxComboBoxMotivo;
    protected ASPxLabel ASPxLabelDateEnd;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxLabel ASPxLabelEndHour;
    protected ASPxTimeEdit ASPxTimeEditEndHour;
    protected ASPxLabel ASPxLabelDescription;
    protected ASPxTextBox ASPxTextBoxDescription;
    protected ASPxLabel ASPxLabelFilePath;
    protected ASPxTextBox ASPxTextBoxDocFile;
    protected ASPxButton ButtonBack;
    protected ASPxButton ButtonSave;

    protected void Page_Load(object sender, EventArgs e) {
        try {
            // Without the logic object there is no session to work with, so the user is sent to
            // login with the current path and nothing else runs.
            if ((TimeTrackLogic == null))
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The lookup happens only while the reference is still null, which is once per page
            // instance.
            if (TreeDeps == null) { TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList; }
            // The tree is bound on every request, postbacks included, so its nodes exist again
            // when ButtonAdd_Click calls GetSelectedNodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            // This runs on every request before the permission check, so labels follow the
            // language set by setLanguageFromSelect on postbacks too.
            loadLanguageResources();

            // Adding (idAbsencesTreatment "-1") needs the first function id, and any other value,
            // null included, needs the second. Lacking the one for the current mode shows a
            // warning that leads to HomeUrl and ends the load.
            if ((!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b161") && idAbsencesTreatment == "-1")
                || (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b162") && idAbsencesTreatment != "-1"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // This wires the file input's client-side change event to a script function, so
            // picking a file starts the upload without a separate click.
            FileUploadDocument.Attributes["onchange"] = "UploadFileDocument(this)";

            // Everything in this block happens only on the first GET, not on callbacks or
            // postbacks.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The view-page audit text is built in four languages, each from the "ViewPage"
                // format filled with the "Vacations" string. All four versions go to a single
                // addSystemAudit call.
                string oldVal = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Vacations", "PT"));
                string newVal = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Vacations", "EN"));
                string newValF = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Vacations", "FR"));
                string newValS = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Vacations", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, oldVal, newVal, newValF, newValS, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();

                // Server.MapPath may or may not return a trailing backslash, so one is added to
                // make the concatenation below give root\temp\ plus eight random characters.
                string workPath = Server.MapPath("~");
                if (!workPath.EndsWith("\\"))
                {
                    workPath = workPath + "\\";
                }

                tempPath = workPath + @"temp\" + RandomString(8);

                // A failed directory creation is only logged, and the page still finishes loading.
                try
                {
                    System.IO.Directory.CreateDirectory(tempPath);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error("", ex);
                }

                // A real absence id loads the stored values. "-1" or null prefills a new absence
                // for the employee and day held in idEmployeesAux and dateEmployeeEdit.
                if (idAbsencesTreatment != "-1" && idAbsencesTreatment != null)
                {
                    BindDetails(idAbsencesTreatment);
                }
                else
                {
                    SetSelectedNode(TreeDeps, idEmployeesAux);

                    // The employee row is found through a DataTable filter string on idEmployees.
                    // The dropdown shows "number - name", or stays empty when no row matches.
                    DataRow[] drEmployee = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmployeesAux));
                    if (drEmployee.Length != 0)
                    {
                        ddNodes.Text = drEmployee[0]["number"]?.ToString() + " - " + drEmployee[0]["name"]?.ToString();
                    }
                    else
                    {
                        ddNodes.Text = "";
                    }

                    // Both editors start on the same day, so the default is a one-day absence.
                    ASPxDateEdit1.Date = dateEmployeeEdit;
                    ASPxDateEdit2.Date = dateEmployeeEdit;
                }
            }
        }
        catch (Exception ex) {
            // In cloud mode the AccountID is left-aligned and padded to 20 characters in front of
            // the message so log lines line up. Any error in the load then sends the user to
            // login.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Builds a string of the given length from uppercase letters and digits, drawing each
    /// character from a cryptographic random byte. It is used here to name the per-visit temp
    /// folder.
    /// </summary>
    public static string RandomString(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        // The alphabet has 36 characters and 256 % 36 is 4, so limit is 252. Bytes 252 to 255 are
        // redrawn, which leaves each character exactly 7 byte values (252 / 36) and no bias toward
        // the first four.
        int limit = 256 - (256 % chars.Length);
        char[] result = new char[length];
        byte[] buffer = new byte[1];
        using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
        {
            // The counter advances only when a byte is accepted, so rejected draws repeat the same
            // position.
            for (int i = 0; i < length;)
            {
                rng.GetBytes(buffer);
                if (buffer[0] >= limit)
                {
                    continue;
                }
                result[i++] = chars[buffer[0] % chars.Length];
            }
        }
        return new string(result);
    }

    /// <summary>
    /// Binds the reason combo to a copy of the Reasons table, so the control does not hold the
    /// shared table itself. The name column is shown and idReasons is the value.
    /// </summary>
    private void LoadInitData()
    {
        ASPxComboBoxMotivo.DataSource = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Copy();
        ASPxComboBoxMotivo.TextField = "name";
        ASPxComboBoxMotivo.ValueField = "idReasons";
        ASPxComboBoxMotivo.DataBind();
        // The first reason is preselected. In edit mode BindDetails runs after this and replaces
        // the choice with the stored idReasons.
        ASPxComboBoxMotivo.SelectedIndex = 0;
    }

    /// <summary>
    /// Fills the form from the stored absence values for editing. The id passed in is used only for
    /// the justification file lookup.
    /// </summary>
    private void BindDetails(string idProfile)
    {
        SetSelectedNode(TreeDeps, idEmployeesAux);

        DataRow[] drEmployee = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", idEmployeesAux));
        if (drEmployee.Length != 0)
        {
            ddNodes.Text = drEmployee[0]["number"]?.ToString() + " - " + drEmployee[0]["name"]?.ToString();
        }
        else
        {
            ddNodes.Text = "";
        }

        // The same stored start and end values feed both the date editors and the time editors, so
        // each pair shows one moment.
        ASPxDateEdit1.Date = Convert.ToDateTime(startDateAbsences);
        ASPxDateEdit2.Date = Convert.ToDateTime(endDateAbsences);

        ASPxTimeEditStartHour.DateTime = Convert.ToDateTime(startDateAbsences);
        ASPxTimeEditEndHour.DateTime = Convert.ToDateTime(endDateAbsences);

        ASPxTextBoxDescription.Text = comments;

        ASPxComboBoxMotivo.Value = idReasons;

        // If the justification lookup returns no rows, or reading the column throws, fileName
        // keeps whatever value it had before being shown.
        DataTable tbll = TimeTrackLogic.Logic.DbMethods.getJustificationNameFromDatabase(idProfile);
        if (tbll != null && tbll.Rows.Count > 0)
        {
            try
            {
                fileName = tbll.Rows[0]["justificationName"].ToString();
            }
            catch
            {
            }
        }
        ASPxTextBoxDocFile.Text = fileName;

    }

    /// <summary>
    /// Sets every label and button text from Resx after choosing the language. The asterisk on the
    /// employee label marks it as required.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxLabelEmployees.Text = "*" + Resx.Employees + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        ASPxLabelDateStart.Text = Resx.StartDate + ":";
        ASPxLabelDateEnd.Text = Resx.EndDate + ":";
        ASPxLabelReason.Text = Resx.Reason + ":";
        ASPxLabelDescription.Text = Resx.Description + ":";
        ASPxCheckBoxDaysFollow.Text = Resx.AllDays;
        ASPxLabelFilePath.Text = Resx.AttachDocument + ":";
    }

    /// <summary>
    /// Validates and saves the absence for each selected employee. The "-1" branch adds new
    /// absences with isManual true. The other branch edits absence idAbsencesTreatment with
    /// isManual false and an extra step for a changed reason.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // The selected reason id is kept in reason, which both branches pass to
        // CheckReasonsContingent and ProcessAbsencesToDB.
        reason = ASPxComboBoxMotivo.Value.ToString();

        if (idAbsencesTreatment == "-1")
        {
            DateTime startDate = ASPxDateEdit1.Date;
            DateTime endDate = ASPxDateEdit2.Date;
            bool startPreviousDay = false;
            DateTime workPeriodStartDate;
            DataTable employeesAux = new DataTable();
            employeesAux.Columns.Add("idEmp", typeof(string));
            employeesAux.Columns.Add("numberEmp", typeof(int));
            // Only tree nodes whose key matches an idEmployees row in loggedEmployeeEmployees are
            // collected, with the employee number stored as an int for the messages.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] drEmployee = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if (drEmployee.Length != 0)
                {
                    employeesAux.Rows.Add(new object[] { node.Key, Convert.ToInt32(drEmployee[0]["number"]) });
                }
            }

            bool isManual = true;
            bool AllDaysChecked = ASPxCheckBoxDaysFollow.Checked;
            string comments = ASPxTextBoxDescription.Text;

            string fileName = ASPxTextBoxDocFile.Text;

            try
            {
                if (employeesAux != null)
                {
                    DataTable dt = null;
                    DataTable dtAbsencesEmployee = null;
                    string processMessage = null;
                    string idEmployeeOnCicle;
                    string numberOnCicle;
                    // Employees are handled one at a time in selection order. A return in the loop
                    // stops the rest, while earlier employees have already been through
                    // ProcessAbsencesToDB.
                    for (int i = 0; i < employeesAux.Rows.Count; i++)
                    {
                        idEmployeeOnCicle = employeesAux.Rows[i]["idEmp"].ToString();
                        numberOnCicle = employeesAux.Rows[i]["numberEmp"].ToString();
                        // The dates are re-read on each pass because the whole-day shift below may
                        // have moved them for the previous employee.
                        startDate = ASPxDateEdit1.Date;
                        endDate = ASPxDateEdit2.Date;
                        
                        //Get Schedule.
                        //Apanhar as horas que esta a ser dadas entra IN e OUT de acordo com as do horário nesse dia
                        if (((TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployeeOnCicle, startDate, out dt, out bool currentScheduleHasHolidayDescription, out bool currentScheduleHasAbsenceDescription)) || AllDaysChecked) && dt != null && dt.Rows.Count > 0)
                        {
                            // This block is reached when HasEmployeeSchedule, always evaluated
                            // first, returns true or AllDaysChecked is set, and its table has
                            // rows. workPeriodStartDate becomes the start day at the schedule's
                            // hourToChangeDay, or midnight if that column cannot be converted.
                            try
                            {
                                DateTime hourToChangeDay = Convert.ToDateTime(dt.Rows[0]["hourToChangeDay"]);

                                workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, hourToChangeDay.Hour, hourToChangeDay.Minute, hourToChangeDay.Second);
                            }
                            catch
                            {
                                workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                            }

                            try
                            {
                                bool temp = Convert.ToBoolean(dt.Rows[0]["startPreviousDay"]);
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error("Error: startPreviousDay not defined. Use default (false)", ex);
                            }

                            try
                            {
                                // startPreviousDay takes the schedule's isento value and goes to
                                // IsEmployeeOnAbsenceForDate. If the conversion fails, it keeps
                                // its earlier value, which is false unless a previous employee set
                                // it.
                                startPreviousDay = Convert.ToBoolean(dt.Rows[0]["isento"]);
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error("Error: startPreviousDay not defined. Use default (false)", ex);
                            }
                        }
                        else
                        {
                            // With no usable schedule, the work period starts at midnight of the
                            // start day.
                            workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                        }

                        // A whole-day selection (00:00 to 23:59) is moved by the work period's
                        // start time, ignoring seconds. For example, with hourToChangeDay 06:00,
                        // start 00:00 becomes 06:00 and end 23:59 becomes 05:59 of the next day.
                        if (startDate.Hour == 0 && startDate.Minute == 0 && endDate.Hour == 23 && endDate.Minute == 59)
                        {
                            startDate = startDate.AddHours(workPeriodStartDate.Hour).AddMinutes(workPeriodStartDate.Minute);
                            endDate = endDate.AddHours(workPeriodStartDate.Hour).AddMinutes(workPeriodStartDate.Minute);
                        }

                        // Any absence returned for the range whose id differs from
                        // idAbsencesTreatment blocks the save. In add mode the id is "-1", so
                        // every existing absence blocks.
                        if (TimeTrackLogic.Logic.Core.IsEmployeeOnAbsenceForDate(idEmployeeOnCicle, startDate, out dtAbsencesEmployee, startDate, endDate, startPreviousDay))
                        {
                            for (int j = 0; j < dtAbsencesEmployee.Rows.Count; j++)
                            {
                                if (dtAbsencesEmployee.Rows[j]["idAbsences"].ToString() != idAbsencesTreatment)
                                {
                                    ShowAlertBox(Resx.AlreadyThereIsAnAbsenceInThisPeriodOfTimeForTheEmployeeNumber + " " + numberOnCicle + "!", "Warning", "");
                                    return;
                                }
                            }
                        }

                        // An existing vacation in the range blocks the save for this employee and
                        // for the employees after it.
                        if (alreadyExistsVacations(idEmployeeOnCicle, startDate, endDate))
                        {
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + numberOnCicle + "!", "Warning", "");
                            return;
                        }

                        // In add mode there is no previous reason, so no reason change is reported
                        // to the contingent check.
                        bool updateReason = false;

                        // An empty string means the reason's contingent allows the range. Any
                        // other text is shown as is and stops the loop.
                        string err = TimeTrackLogic.Logic.Core.CheckReasonsContingent(idEmployeeOnCicle, numberOnCicle, reason, startDate, endDate, AllDaysChecked, isManual, updateReason);
                        if (err != "")
                        {
                            ShowAlertBox(err, "Info", "");
                            return;
                        }

                        // The approval check runs only when admin approval is off, and its result
                        // is not used here.
                        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                        {
                            TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "absences", idAbsencesTreatment, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmployeeOnCicle, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, isManual, true);
                        }

                        // The returned list of codes decides the message below. The attachment
                        // path from ASPxTextBoxDocFile is passed as fileName.
                        System.Collections.ArrayList process = TimeTrackLogic.Logic.Core.ProcessAbsencesToDB(idEmployeeOnCicle, startDate, endDate, reason, comments, true, isManual, idAbsencesTreatment, AllDaysChecked, fileName, true, true, out processMessage, "", "");

                        // An empty list means nothing was written, which the message links to the
                        // employee having no hours set for those days.
                        if (process.Count == 0)
                        {
                            ShowAlertBox(Resx.AbsencesWereNotAddedToTheEmployeeWithTheNumber + " " + numberOnCicle + "! " + Resx.ThisMayNotHaveSetHoursForTheSDaySInQuestion, "Warning", "");
                            return;
                        }
                        // The first matching code wins, so a list holding both -2 and -1 shows
                        // only the -2 warning. Codes -2, -3 and -6 warn and move on to the next
                        // employee, while -4, -5 and -1 stop the loop.
                        if (process.Contains(-2))
                        {
                            ShowAlertBox(Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " " + numberOnCicle, "Warning", "");
                        }
                        else if (process.Contains(-3))
                        {
                            ShowAlertBox(Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + numberOnCicle, "Warning", "");
                        }
                        else if (process.Contains(-4))
                        {
                            ShowAlertBox(Resx.DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio, "Warning", "");
                            return;
                        }
                        else if (process.Contains(-5))
                        {
                            ShowAlertBox(Resx.SelectedLongerThanAllowedToBeAbleToUseThisAbsenceRatio, "Warning", "");
                            return;
                        }
                        else if (process.Contains(-6))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        }
                        else if (!process.Contains(-1))
                        {
                            // Without -1 the save went through. 99 still warns that more days were
                            // chosen than are available, and otherwise a success message is shown.
                            if (process.Contains(99))
                            {
                                ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + numberOnCicle, "Warning", "");
                            }
                            else
                            {
                                ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberOnCicle + " " + Resx.ThereWhereAddedF, "Success", "");
                            }
                        }
                        else
                        {
                            ShowAlertBox(Resx.ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber + " " + numberOnCicle + "!", "Error", "");
                            return;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the loop is only logged, so the user gets no alert for it.
                Shared.Log.Error("Error: ", ex);
            }
        }
        else
        {
            // Edit branch: the same sequence as above, with isManual false and a reason-change
            // step before the contingent check.
            DateTime startDate = ASPxDateEdit1.Date;
            DateTime endDate = ASPxDateEdit2.Date;
            bool startPreviousDay = false;
            DateTime workPeriodStartDate;
            DataTable employeesAux = new DataTable();
            employeesAux.Columns.Add("idEmp", typeof(string));
            employeesAux.Columns.Add("numberEmp", typeof(int));
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] drEmployee = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if (drEmployee.Length != 0)
                {
                    employeesAux.Rows.Add(new object[] { node.Key, Convert.ToInt32(drEmployee[0]["number"]) });
                }
            }

            // Because isManual is false here, the reason-change block further down always runs.
            bool isManual = false;
            bool AllDaysChecked = ASPxCheckBoxDaysFollow.Checked;
            string comments = ASPxTextBoxDescription.Text;

            string fileName = ASPxTextBoxDocFile.Text;

            try
            {
                if (employeesAux != null)
                {
                    DataTable dt = null;
                    DataTable dtAbsencesEmployee = null;
                    string processMessage = null;
                    string idEmployeeOnCicle;
                    string numberOnCicle;
                    for (int i = 0; i < employeesAux.Rows.Count; i++)
                    {
                        // Unlike the add branch, startDate and endDate are not re-read from the
                        // editors on each pass.
                        idEmployeeOnCicle = employeesAux.Rows[i]["idEmp"].ToString();
                        numberOnCicle = employeesAux.Rows[i]["numberEmp"].ToString();

                        //Get Schedule.
                        //Apanhar as horas que esta a ser dadas entra IN e OUT de acordo com as do horário nesse dia
                        if (((TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployeeOnCicle, startDate, out dt, out bool currentScheduleHasHolidayDescription, out bool currentScheduleHasAbsenceDescription)) || AllDaysChecked) && dt != null && dt.Rows.Count > 0)
                        {
                            try
                            {
                                DateTime hourToChangeDay = Convert.ToDateTime(dt.Rows[0]["hourToChangeDay"]);

                                workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, hourToChangeDay.Hour, hourToChangeDay.Minute, hourToChangeDay.Second);
                            }
                            catch
                            {
                                workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                            }

                            try
                            {
                                bool temp = Convert.ToBoolean(dt.Rows[0]["startPreviousDay"]);
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error("Error: startPreviousDay not defined. Use default (false)", ex);
                            }

                            try
                            {
                                startPreviousDay = Convert.ToBoolean(dt.Rows[0]["isento"]);
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error("Error: startPreviousDay not defined. Use default (false)", ex);
                            }
                        }
                        else
                        {
                            workPeriodStartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                        }

                        // This is the same whole-day shift by the work period start as in the add
                        // branch.
                        if (startDate.Hour == 0 && startDate.Minute == 0 && endDate.Hour == 23 && endDate.Minute == 59)
                        {
                            startDate = startDate.AddHours(workPeriodStartDate.Hour).AddMinutes(workPeriodStartDate.Minute);
                            endDate = endDate.AddHours(workPeriodStartDate.Hour).AddMinutes(workPeriodStartDate.Minute);
                        }

                        if (TimeTrackLogic.Logic.Core.IsEmployeeOnAbsenceForDate(idEmployeeOnCicle, startDate, out dtAbsencesEmployee, startDate, endDate, startPreviousDay))
                        {
                            for (int j = 0; j < dtAbsencesEmployee.Rows.Count; j++)
                            {
                                // The absence being edited appears in its own range, so rows with
                                // its id are skipped and only other absences block the save.
                                if (dtAbsencesEmployee.Rows[j]["idAbsences"].ToString() != idAbsencesTreatment)
                                {
                                    ShowAlertBox(Resx.AlreadyThereIsAnAbsenceInThisPeriodOfTimeForTheEmployeeNumber + " " + numberOnCicle + "!", "Warning", "");
                                    return;
                                }
                            }
                        }

                        if (alreadyExistsVacations(idEmployeeOnCicle, startDate, endDate))
                        {
                            ShowAlertBox(Resx.ThereAreAlreadyHolidaysInThisTimePeriodForTheEmployeeNumber + " " + numberOnCicle + "!", "Warning", "");
                            return;
                        }

                        bool updateReason = false;

                        try
                        {
                            if (!isManual)
                            {
                                // The stored absence is read to compare its reason with the newly
                                // selected one. If they differ, the old reason's contingent for
                                // the range is removed and updateReason tells
                                // CheckReasonsContingent about the change.
                                DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetAbsence(idAbsencesTreatment);
                                if (dtAbsences.Rows[0]["reason"].ToString() != reason)
                                {
                                    updateReason = true;
                                    TimeTrackLogic.Logic.Core.DeleteEmployeeContingent(dtAbsences.Rows[0]["reason"].ToString(), idEmployeeOnCicle, startDate, endDate, AllDaysChecked);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here, for example no row for the id, is only logged, and
                            // the save goes on with updateReason as far as it was set.
                            Shared.Log.Error("", ex);
                        }

                        string err = TimeTrackLogic.Logic.Core.CheckReasonsContingent(idEmployeeOnCicle, numberOnCicle, reason, startDate, endDate, AllDaysChecked, isManual, updateReason);
                        if (err != "")
                        {
                            ShowAlertBox(err, "Info", "");
                            return;
                        }

                        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AdminApproval)
                        {
                            TimeTrackLogic.Logic.Core.CheckApprovedOrNot(TimeTrackLogic.Logic.Parameters.UserAutentication.OnlyIsData, "absences", idAbsencesTreatment, TimeTrackLogic.Logic.Parameters.UserAutentication.IdEmployee, idEmployeeOnCicle, TimeTrackLogic.Logic.Parameters.UserAutentication.AutomaticApproval, isManual, true);
                        }

                        // The same call as in the add branch, but with isManual false and the
                        // existing absence id.
                        System.Collections.ArrayList process = TimeTrackLogic.Logic.Core.ProcessAbsencesToDB(idEmployeeOnCicle, startDate, endDate, reason, comments, true, isManual, idAbsencesTreatment, AllDaysChecked, fileName, true, true, out processMessage, "", "");

                        if (process.Count == 0)
                        {
                            ShowAlertBox(Resx.AbsencesWereNotAddedToTheEmployeeWithTheNumber + " " + numberOnCicle + "! " + Resx.ThisMayNotHaveSetHoursForTheSDaySInQuestion, "Warning", "");
                            return;
                        }
                        // The codes are handled exactly as in the add branch: -2, -3 and -6
                        // continue, while -4, -5 and -1 stop.
                        if (process.Contains(-2))
                        {
                            ShowAlertBox(Resx.NotHaveTheMinimumNumberOfDaysSelectedToUseThisAbsence + " " + numberOnCicle, "Warning", "");
                        }
                        else if (process.Contains(-3))
                        {
                            ShowAlertBox(Resx.HaveSelectedMoreDaysThanAllowedToBeAbleToUseThisAbsenceReason + " " + numberOnCicle, "Warning", "");
                        }
                        else if (process.Contains(-4))
                        {
                            ShowAlertBox(Resx.DoNotHaveTheMinimumTimeSelectedSoYouCanUseThisAbsenceRatio, "Warning", "");
                            return;
                        }
                        else if (process.Contains(-5))
                        {
                            ShowAlertBox(Resx.SelectedLongerThanAllowedToBeAbleToUseThisAbsenceRatio, "Warning", "");
                            return;
                        }
                        else if (process.Contains(-6))
                        {
                            ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
                        }
                        else if (!process.Contains(-1))
                        {
                            if (process.Contains(99))
                            {
                                ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable + " " + numberOnCicle, "Warning", "");
                            }
                            else
                            {
                                ShowAlertBox(Resx.TheAbsenceOfTheEmployeeWithTheNumber + " " + numberOnCicle + " " + Resx.ThereWhereAddedF, "Success", "");
                            }
                        }
                        else
                        {
                            ShowAlertBox(Resx.ErrorOnInsertingAbsenceToTheEmployeeWithTheNumber + " " + numberOnCicle + "!", "Error", "");
                            return;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // As in the add branch, an exception is only logged.
                Shared.Log.Error("Error: ", ex);
            }
        }
    }

    /// <summary>
    /// If vacations exist, the absence do not can be inserted.
    /// </summary>
    /// <param name="idEmployee">Employee</param>
    /// <param name="startDate">Initial date</param>
    /// <param name="endDate">Final date</param>
    /// <returns>If exist vacation in this time.</returns>
    private bool alreadyExistsVacations(string idEmployee, DateTime startDate, DateTime endDate)
    {
        // Walks day by day from startDate while the moment stays within endDate, and returns true
        // on the first day that reports a vacation. For example, start day 1 09:00 and end day 3
        // 08:00 checks days 1 and 2 only, since day 3 09:00 is past the end.
        for (DateTime date1 = startDate; date1 <= endDate; date1 = date1.AddDays(1))
        {
            // Each call asks for vacations from the current day up to the fixed endDate, so the
            // ranges shrink as the loop goes on.
            DataTable dtVacation = TimeTrackLogic.Logic.DbMethods.GetEmployeeVacationFromDate(idEmployee, date1, endDate);
            if (dtVacation != null && dtVacation.Rows.Count > 0)
            {
                return true;
            }
        }
        return false;
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Goes back to the monthly plan page without saving anything.
        this.Page.Response.Redirect("~/Schedules/EditMonthPlane.aspx");
    }

    /// <summary>
    /// Saves the chosen file into this visit's temp folder. It returns silently, with no file
    /// saved, when the extension is blocked or the resolved path leaves that folder.
    /// </summary>
    protected void UploadFileDocument(object sender, EventArgs e)
    {
        // Path.GetFileName keeps only the last path segment of whatever name the client sent.
        fileName = System.IO.Path.GetFileName(FileUploadDocument.FileName);
        if (IsBlockedExtension(fileName))
        {
            return;
        }
        // The trailing separator makes the prefix test exact. Without it, a folder such as
        // temp\ABC12345X would also start with temp\ABC12345.
        string baseFolder = System.IO.Path.GetFullPath(tempPath + "\\");
        string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFolder, fileName));
        // GetFullPath resolves any relative parts first, so the comparison is made on the final
        // location. Case is ignored, as Windows paths are case-insensitive.
        if (!path.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }
        FileUploadDocument.SaveAs(path);
        Label1.Visible = true;
        // The full saved path goes into the text box, where ButtonAdd_Click reads it as fileName
        // for ProcessAbsencesToDB.
        ASPxTextBoxDocFile.Text = path;
    }
}
