/*
 * Code-behind for a page that lists one employee's approved absences for a selected treated day,
 * with actions to open an editor panel for a new or existing absence, delete an absence, and
 * convert selected full-day absences into vacation days. Page_Load checks the session and the
 * access function, queries once on the first request, and on later requests rebinds the grid from
 * the table kept in sessionDataTableProfilesEdit. Every data-changing handler ends by calling
 * LoadInitData, which re-queries and replaces that session table. The editor is shown client-side
 * through showPanel(), fed by the idAbsencesTreatment, idEmployeesAux and related properties set
 * here.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public partial class PanelEditAbsences : BasePage
{
    /// <summary>
    /// Confirmation texts filled by loadLanguageResources on every request; yes holds Resx.Confirm,
    /// the same text ImageDeletePlane_Command expects back in confirm_value.
    /// </summary>
    public string delete, yes, no;
    protected string textMoviments = "Ausências";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing logic object is treated as an expired session; returning here keeps every
            // later line from dereferencing it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions are set in code, so they are reapplied on every request, postbacks
            // included, and before the permission check.
            loadLanguageResources();

            // This function id gates both viewing the page and deleting in
            // ImageDeletePlane_Command; the second id below only hides the New button.
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b160"))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b161"))
                ButtonNew.Visible = false;

            // First plain GET only: write the view audit in four languages, log the visit and run
            // the first query.
            if (!IsCallback && !IsPostBack)
            {
                var viewMsgAudit = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("MonthlyPlan", "PT"));
                var viewMsgAuditEn = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("MonthlyPlan", "EN"));
                var viewMsgAuditFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("MonthlyPlan", "FR"));
                var viewMsgAuditEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("MonthlyPlan", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, viewMsgAudit, viewMsgAuditEn, viewMsgAuditFr, viewMsgAuditEs, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }
            if (IsCallback || IsPostBack)
            {
                // Postbacks and callbacks rebind from the session table instead of querying, so
                // paging and GetSelectedFieldValues see the same rows; if the table is null the
                // grid stays unbound.
                if (sessionDataTableProfilesEdit != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableProfilesEdit;
                    this.ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in 20 characters, so "A1" becomes "A1"
            // plus 18 spaces before the message. Any exception sends the user to login as an
            // expired session.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud?string.Format("{0,-20}", AccountID):"") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        // Called before any Resx text is read below.
        setLanguageFromSelect();
        
        ButtonNew.Text = Resx.New;
        ASPxButtonJustify.Text = Resx.JustifyHolidays;

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        // Columns are matched by exact runtime type name, so only GridViewDataTextColumn instances
        // (not subclasses) get captions, chosen by their Name.
        for (var i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("startDate"))
                    ASPxGridView1.Columns[i].Caption = Resx.StartDate;
                if (((GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("endDate"))
                    ASPxGridView1.Columns[i].Caption = Resx.EndDate;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("reason"))
                    ASPxGridView1.Columns[i].Caption = Resx.Type;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("hours"))
                    ASPxGridView1.Columns[i].Caption = Resx.Hours;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("minutes"))
                    ASPxGridView1.Columns[i].Caption = Resx.Minuts;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                    ASPxGridView1.Columns[i].Caption = Resx.Edit;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
                    ASPxGridView1.Columns[i].Caption = Resx.Delete;
            }
        }

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }
    
    private void LoadInitData()
    {
        var startOfDay = new DateTime();
        var endOfDay = new DateTime();
        // "-1" (or none) means no treated day is selected. Both bounds then stay at DateTime.MinValue and
        // the query gets that range.
        if ((idExceptionTrated ?? "-1") != "-1")
        {
            // Finds the treated-day row by idWorkResume and uses only the first match; with no
            // match both bounds remain DateTime.MinValue.
            var dayException = dtResultTreatment.Select(string.Format("idWorkResume = '{0}'", idExceptionTrated));
            if (dayException != null && dayException.Length > 0)
            {
                startOfDay = Convert.ToDateTime(dayException[0]["startOfDay"]);
                endOfDay = Convert.ToDateTime(dayException[0]["endOfDay"]);                
            }
        }

        // A null result leaves the previous session table and grid binding unchanged.
        var dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesApprovedByDate(idEmployeeEdit, startOfDay, endOfDay);

        if (dtAbsences != null)
        {
            sessionDataTableProfilesEdit = dtAbsences;
            ASPxGridView1.DataSource = sessionDataTableProfilesEdit;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // "-1" tells the editor panel to create a new absence for the employee being edited.
        idAbsencesTreatment = "-1";
        idEmployeesAux = idEmployeeEdit;
        ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageEditProfile_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument holds seven semicolon-separated fields in this order: absence id,
        // employee id, start, end, comments, reason, reason id.
        var args = e.CommandArgument.ToString().Split(';');
        idAbsencesTreatment = args[0];
        idEmployeesAux = args[1];
        startDateAbsences = args[2];
        endDateAbsences = args[3];
        comments = args[4];
        reason = args[5];
        idReasons = args[6];
        ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
    }

    protected void ImageDeletePlane_Command(object sender, CommandEventArgs e)
    {
        // Repeats the page-access check because this handler performs a delete.
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b160"))
            return;

        // Only the last comma-separated value counts, so "X,Y" is judged by Y alone.
        var aux = Request.Form["confirm_value"].Split(',');
        var args = e.CommandArgument.ToString().Split(';');

        try
        {
            if (aux[aux.Length - 1] == Resx.Confirm)
            {
                var results = new ArrayList();
                var idAbsences = args[0];
                var idEmployees = args[1];
                var startDate = Convert.ToDateTime(args[2]);
                var endDate = Convert.ToDateTime(args[3]);

                // Only the start date is checked: the change is refused if that day is locked, or
                // if it is locked to employees and the absence belongs to the logged-in employee.
                if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployees, startDate) || (idEmployees == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployees, startDate)))
                {
                    ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                    return;
                }

                var idReason = args[4];

                // delEmployeeAbsences returns -1 on failure; the contingent recalculation and
                // tracking check below still run whatever it returned.
                results.Add(TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmployees, idAbsences));

                TimeTrackLogic.Logic.Core.RecalcEmployeeContingentValues(idEmployees, startDate, idReason);
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsences, "absences", idEmployees, false, true, "");

                if (results.Contains(-1))
                {
                    ShowAlertBox(Resx.ErrorDeletingAbsence, "Error", "");
                }
                else
                {
                    ShowAlertBox(Resx.AbsenceHasBeenDeletedSuccessfully, "Success", "");
                }

                // Here the automatic recalculation is skipped for admins, and it uses the page's
                // employee and date rather than the deleted row's.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData && !UserRoles.Contains(Oids.oidRolesAdmin))
                {
                    TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, false, true, null);
                }

                LoadInitData();
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error ButtonDel_Click on EmployeesTreatmentAbsences: " + args[0], ex);
        }
    }

    protected void ASPxButtonRefreshProfile_Click(object sender, EventArgs e)
    {
        LoadInitData();
    }

    protected void ASPxButtonJustify_Click(object sender, EventArgs e)
    {
        try
        {
            // Relies on the grid having been rebound in Page_Load so the selection maps to rows.
            var selectedIds = ASPxGridView1.GetSelectedFieldValues("idAbsences");

            if (selectedIds.Count == 0)
            {
                ShowAlertBox(Resx.PleaseSelectAtLeastOneLine, "Warning");
                return;
            }

            foreach (var id in selectedIds)
            {
                // Row details come from the session table, not from a new query.
                var row = sessionDataTableProfilesEdit.Select(string.Format("idAbsences = '{0}'", id.ToString()));

                if (row.Length > 0)
                {
                    var idAbsences = id.ToString();
                    var idEmployees = row[0]["idEmployees"].ToString();
                    var startDate = Convert.ToDateTime(row[0]["startDate"]);
                    var endDate = Convert.ToDateTime(row[0]["endDate"]);

                    if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(idEmployees, startDate) || (idEmployees == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(idEmployees, startDate)))
                    {
                        ShowAlertBox(Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning");
                        continue;
                    }

                    // More than 4 hours counts as a full day: 8 converts, 4 is refused.
                    if (Convert.ToInt32(row[0]["hours"]) > 4)
                    {
                        var idReason = row[0]["idReasons"].ToString();

                        try
                        {
                            var dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployees,false);

                            // The delete audit is written before the contingent check, so it is
                            // recorded even if conversion then stops; a missing employee row
                            // throws and is logged by the inner catch.
                            var viewMsgAudit = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "PT"), startDate.ToString("yyyy-MM-dd HH:mm"), endDate.ToString("yyyy-MM-dd HH:mm"), dtEmployee.Rows[0]["name"]);
                            var viewMsgAuditEn = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "EN"), startDate.ToString("yyyy-MM-dd HH:mm"), endDate.ToString("yyyy-MM-dd HH:mm"), dtEmployee.Rows[0]["name"]);
                            var viewMsgAuditFr = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "FR"), startDate.ToString("yyyy-MM-dd HH:mm"), endDate.ToString("yyyy-MM-dd HH:mm"), dtEmployee.Rows[0]["name"]);
                            var viewMsgAuditEs = string.Format(Shared.Rm_GetString("AbsenceFromToForEmployee", "ES"), startDate.ToString("yyyy-MM-dd HH:mm"), endDate.ToString("yyyy-MM-dd HH:mm"), dtEmployee.Rows[0]["name"]);
                            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, viewMsgAudit, viewMsgAuditEn, viewMsgAuditFr, viewMsgAuditEs, loggedIdUser, "Portal");

                            // When no vacation summary exists for the absence's start year, it is
                            // calculated once and read again.
                            var vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees, startDate.Year);
                            if (vacationsResume.Rows.Count < 1)
                            {
                                TimeTrackLogic.Logic.Core.CalcVacationsResume(idEmployees, startDate.Year);
                                vacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployees, startDate.Year);
                            }

                            var total = SharedUtils.GetDouble(vacationsResume.Rows[0]["total"], 0);
                            var older = SharedUtils.GetDouble(vacationsResume.Rows[0]["older"], 0);
                            var used = SharedUtils.GetDouble(vacationsResume.Rows[0]["used"], 0);
                            // Available days are this year's total plus carried-over minus used;
                            // 22 + 3 - 24.5 = 0.5, which is under 1 and refused.
                            var contingent = (total + older) - used;

                            if (contingent < (double)1)
                            {
                                ShowAlertBox(Resx.CannotSelectMoreDaysThanTheDaysYouHaveAvailable, "Warning");
                                continue;
                            }

                            if (TimeTrackLogic.Logic.DbMethods.delEmployeeAbsences(idEmployees, idAbsences) != -1)
                            {
                                var idMessage = "-1";
                                // Adds exactly one vacation day spanning the start date from 00:00
                                // to 23:59, whatever the absence's end date.
                                TimeTrackLogic.Logic.DbMethods.addEmployeeVacations(idEmployees, startDate.Date, startDate.Date.AddDays(1).AddMinutes(-1), 1, "", true, Oids.oidVacationsDay, out idMessage, true);

                                // idMessage stays "-1" if no vacation was created; then no success
                                // alert is shown, though the recalculation below still runs.
                                if (idMessage != "-1")
                                {
                                    ShowAlertBox(Resx.AbsenceSuccessFullyConverted, "Success", "");
                                }

                                TimeTrackLogic.Logic.Core.RecalcEmployeeContingentValues(idEmployees, startDate, idReason);
                            }
                            else
                            {
                                ShowAlertBox(Resx.ErrorDeletingAbsence, "Error", "");
                            }
                        }
                        catch
                        {
                            time.track.utils.Shared.Log.Error("Error simpleButtonDel_Click on EmployeesTreatmentAbsences");
                        }

                        // Runs after the attempt whether or not it succeeded or threw, but is
                        // skipped by the continue statements above.
                        TimeTrackLogic.Logic.Core.CheckTrackingRequests(idAbsences, "absences", idEmployees, false, true, "");
                    }
                    else
                    {
                        ShowAlertBox(Resx.CanOnlyConvertFulldayAbsences, "Warning");
                    }
                }
            }

            // One recalculation after the loop, for the page's employee and date, whatever the
            // user's role.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
            {
                TimeTrackLogic.Logic.Core.RecalcData(null, idEmployeeEdit, dateEmployeeEdit, dateEmployeeEdit, false, true, null);
            }

            LoadInitData();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("EmployeesTreatmentAbsences (ButtonJustify_Click) -", ex);
        }
    }
}
