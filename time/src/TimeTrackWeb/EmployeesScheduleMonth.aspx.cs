/*
 * Builds a monthly schedule report for the employees picked in a department tree, or for the
 * logged employee alone when OnlyIsData is set. Page_Load checks the session, licence and
 * permission in that order. On the first request it writes an audit entry, fills the month and
 * year combos and prepares the employee list. Clicking the button first audits the request, then
 * runs generateData, which fills the shared tables result, schedulesDetails and dtReasonsDetails,
 * and then GenerateReport, which reads them to open a report in the viewer. Because of that,
 * generateData must run before GenerateReport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using Shared = time.track.logic.Shared;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using time.track;
using DevExpress.Web;
using Resources = time.track.logic.Resources;
namespace TimeTrackWeb
{
    /// <summary>
    /// Page whose state between the data and report steps lives in the inherited tables result,
    /// schedulesDetails and dtReasonsDetails.
    /// </summary>
    public class EmployeesScheduleMonth : BasePage
    {
        /// <summary>
        /// Copy of loggedEmployeeEmployees, assigned only on the first request and passed on to
        /// dtEmployees.
        /// </summary>
        DataTable employees;
        /// <summary>
        /// Working table in generateData: it takes its columns from a copy, loadSelectedEmployees
        /// fills its rows, and it is emptied again once result is built.
        /// </summary>
        DataTable selectedEmployeesDetails;

        protected Label lblAccountType;
        protected TextBox txtLName;
        protected RequiredFieldValidator rqLName;
        protected TextBox txtAddress1;
        protected RequiredFieldValidator rqAddress;
        /// <summary>
        /// Not wired by the markup; Page_Load looks it up inside the ddNodes dropdown on every
        /// request.
        /// </summary>
        private ASPxTreeList TreeDeps;
        protected Panel MainPanel;
        protected Panel GridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected Label Label28;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabel3;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxCheckBox ASPxCheckBoxCustom;
        protected ASPxLabel ASPxLabel4;
        protected ASPxComboBox ASPxComboBoxYear;
        protected ASPxCheckBox ASPxCheckBoxShowScheduleOnVacations;
        protected ASPxLabel ASPxLabel000;
        protected ASPxComboBox ASPxComboBoxMonth;
        protected ASPxButton ASPxButtonReport;
        protected System.Web.UI.WebControls.Button ButtonGerar;
        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        #region Eventos
        /// <summary>
        /// Hooks Page_Load before base.OnInit so the handler is attached when the Load event is
        /// raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Runs on every request, including postbacks, so the tree is rebound and holds its
        /// selection when ButtonGerar_Click reads it. The licence and permission checks each return
        /// early, before any first-request work.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {                
                // The tree sits inside the dropdown's template, so it has to be found through
                // ddNodes rather than by field wiring.
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // Binding again on each postback keeps the tree nodes available to GetSelectedNodes in
            // the click handlers.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Se a licença não contemplar o a funcionalidade de portal, mostra mensagem. 
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScales)
            {
                // Shows the alert with HomeUrl as its target and stops, so no tree expansion,
                // audit or combo loading takes place.
                ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Only users whose function list holds the monthly-scale report function get past this
            // point.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMonthScale))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // First load only: combos, audit and employee copy are not redone on postbacks or
            // callbacks, so the user's selections are kept.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // Insert em tbSysAudit
                string opMessagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportMonthlyScale", "PT"));
                string opMessageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportMonthlyScale", "EN"));
                string opMessageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportMonthlyScale", "FR"));
                string opMessageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportMonthlyScale", "ES"));
                // One audit record stores the same "view page" message formatted in all four
                // languages.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, opMessagePT, opMessageEN, opMessageFR, opMessageES, this.loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                this.InitData();

                // DataTable.Copy duplicates schema and rows, so later changes to this table leave
                // loggedEmployeeEmployees as it was.
                this.employees = loggedEmployeeEmployees.Copy();
                this.dtEmployees = this.employees;

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        /// <summary>
        /// Runs on every request, so labels and button texts follow the current language choice on
        /// postbacks too.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resources.Localization.Resx.ReportMonthlyScale;

            ASPxLabel000.Text = Resources.Localization.Resx.Month + ":";
            ASPxLabel3.Text = Resources.Localization.Resx.Employees + ":";
            ASPxLabel4.Text = Resources.Localization.Resx.Year + ":";

            ButtonGerar.Text = Resources.Localization.Resx.Load;

            ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
        }
        #endregion

        #region Métodos Genéricos
        /// <summary>
        /// Uses the tables filled by generateData. An empty or null result hides the viewer and
        /// shows an info alert; otherwise the report class is chosen by ASPxCheckBoxCustom and then
        /// opened.
        /// </summary>
        private void GenerateReport()
        {
            try
            {
                if (result == null || result.Rows.Count == 0)
                {
                    ASPxWebDocumentViewer1.Visible = false;

                    ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                }
                else
                {
                    // The month goes to the report as the combo item's display text, while the
                    // year is parsed as an integer from the year combo's text.
                    var month = ASPxComboBoxMonth.SelectedItem.ToString();
                    var year = Convert.ToInt32(ASPxComboBoxYear.Text);
                    // When checked, the alternative report class is used and gets result sorted by
                    // profile, department, number; the other branch passes result in its row
                    // order.
                    if (ASPxCheckBoxCustom.Checked)
                    {
                        var reportPortal = new EmployeesMonthlySchedulesWithDayOffVacationsXtraReport(TimeTrackLogic.Logic);
                        reportPortal.addData(schedulesDetails, Utils.OrderDataTable(result, "profile, department, number"), dtReasonsDetails, month, year, TimeTrackLogic.BrandConfig);

                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(reportPortal);

                        // Keeps the opened report object in session under the page's name.
                        Session["EmployeesScheduleMonth"] = reportPortal;
                    }
                    else
                    {
                        var reportPortal = new EmployeesMonthlySchedulesXtraReport(TimeTrackLogic.Logic);
                        reportPortal.addData(schedulesDetails, result, dtReasonsDetails, month, year, TimeTrackLogic.BrandConfig);

                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(reportPortal);

                        Session["EmployeesScheduleMonth"] = reportPortal;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With OnlyIsData set, the report covers only the logged employee (see generateData), so
        /// the tree, dropdown and its label are hidden and disabled.
        /// </summary>
        private void InitData()
        {
            if (OnlyIsData)
            {
                this.TreeDeps.Enabled = false;
                this.TreeDeps.Visible = false;
                this.ddNodes.Visible = false;
                this.ASPxLabel3.Visible = false;
            }

            LoadDataComboBoxYear();

            LoadComboMonth();
        }

        /// <summary>
        /// Collects the numbers of the selected employees for the audit text. Tree nodes whose key
        /// has no idEmployees match are skipped, so for matched numbers 12 and 7 the list reads
        /// "12, 7". It then builds the data and the report, in that order.
        /// </summary>
        protected void ButtonGerar_Click(object sender, EventArgs e)
        {
            //save selected employee numbers for those we choose here
            string employees = "";
            var selectedNodes = TreeDeps.GetSelectedNodes();
            foreach (TreeListNode selectedEmp in selectedNodes)
            {
                // The node key is put in quotes inside a DataTable.Select filter on idEmployees;
                // the first matching row supplies the number.
                DataRow[] foundRows = this.loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", selectedEmp.Key));
                if (foundRows.Length > 0)
                {
                    if (employees != "")
                    {
                        employees += ", ";
                    }
                    employees += Convert.ToInt32(foundRows[0]["number"]);
                }
            }
            // ConsultReport4 is formatted with the report name, the employee list and the selected
            // month and year texts.
            string report_m_pt = string.Format(Shared.Rm_GetString("ConsultReport4", "PT"), Shared.Rm_GetString("ReportMonthlyScale", "PT"), employees, this.ASPxComboBoxMonth.SelectedItem.Text, this.ASPxComboBoxYear.SelectedItem.Text);
            string report_m_en = string.Format(Shared.Rm_GetString("ConsultReport4", "EN"), Shared.Rm_GetString("ReportMonthlyScale", "EN"), employees, this.ASPxComboBoxMonth.SelectedItem.Text, this.ASPxComboBoxYear.SelectedItem.Text);
            string report_m_fr = string.Format(Shared.Rm_GetString("ConsultReport4", "FR"), Shared.Rm_GetString("ReportMonthlyScale", "FR"), employees, this.ASPxComboBoxMonth.SelectedItem.Text, this.ASPxComboBoxYear.SelectedItem.Text);
            string report_m_es = string.Format(Shared.Rm_GetString("ConsultReport4", "ES"), Shared.Rm_GetString("ReportMonthlyScale", "ES"), employees, this.ASPxComboBoxMonth.SelectedItem.Text, this.ASPxComboBoxYear.SelectedItem.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, report_m_pt, report_m_en, report_m_fr, report_m_es, this.loggedIdUser, "Portal");

            generateData();
            GenerateReport();
        }

        /// <summary>
        /// Turns each vacation row into one comma-joined string: id, employee id, start, end,
        /// number of days, observations, approved. A null table gives an empty list.
        /// </summary>
        public ArrayList GetVacations(string idEmployee)
        {
            ArrayList array = new ArrayList();

            DataTable resVacations = TimeTrackLogic.Logic.DbMethods.getEmployeeVacations(idEmployee, false);

            if (resVacations != null)
            {
                foreach (DataRow dr in resVacations.Rows)
                {
                    DateTime startDate = Convert.ToDateTime(dr["startDate"]);
                    DateTime endDate = Convert.ToDateTime(dr["endDate"]);
                    int numberDays = Convert.ToInt32(dr["numberDays"]);
                    string obs = dr["observations"].ToString();
                    bool approved = Convert.ToBoolean(dr["approved"]);
                    string id = dr["idVacations"].ToString();

                    // DateTime.ToString and bool.ToString here follow the current culture's
                    // default formats.
                    array.Add(id + "," + idEmployee + "," + startDate.ToString() + "," + endDate.ToString() + "," + numberDays.ToString() + "," + obs + "," + approved.ToString());
                }
            }

            return array;
        }

        /// <summary>
        /// Same flattening for absences in the given period, with fields id, start, end, reason id,
        /// days, hours, minutes and no employee id. Both branches return the list, which is empty
        /// when the query gives null.
        /// </summary>
        public ArrayList GetAbsencesArrayList(DateTime start, DateTime stop, string idEmployee)
        {
            ArrayList array = new ArrayList();

            DataTable resAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, start, stop);

            if (resAbsences != null)
            {
                foreach (DataRow resa in resAbsences.Rows)
                {
                    string idResa = resa["idAbsences"].ToString();

                    DateTime sdate = Convert.ToDateTime(resa["startDate"]);
                    DateTime edate = Convert.ToDateTime(resa["endDate"]);
                    int ndays = Convert.ToInt32(resa["numberDays"]);
                    string reason = resa["idReason"].ToString();
                    int hours = Convert.ToInt32(resa["hours"]);
                    int minutes = Convert.ToInt32(resa["minutes"]);
                    array.Add(idResa + "," + sdate.ToString() + "," + edate.ToString() + "," + reason + "," + ndays.ToString() + "," + hours.ToString() + "," + minutes.ToString());
                }
                return array;
            }
            else
            {
                return array;
            }
        }
        
        /// <summary>
        /// Builds result: one row per employee, three columns per day of the month, plus summary
        /// columns for week info, department initial, profile, days off and vacation days. Errors
        /// are logged and not shown, and the caller still runs GenerateReport afterwards.
        /// </summary>
        private void generateData()
        {
            try
            {
                ListEmployeesSelected = new List<string>();

                this.Page.Session["generatedReport"] = null;

                // Index-based month and year. The year combo holds last, current and next year in
                // that order, so index 0 gives last year, index 1 the current year and index 2
                // next year.
                int month = ASPxComboBoxMonth.SelectedIndex + 1;
                int year = ASPxComboBoxYear.SelectedIndex + (System.DateTime.Now.Year - 1);

                selectedEmployeesDetails = new DataTable();
                // The copy only supplies the column layout; its rows are cleared below, before the
                // selected employees are added.
                selectedEmployeesDetails = dtEmployees.Copy();

                // Legend of schedules: one row per distinct schedule name, with entry and exit
                // times formatted as HH:mm.
                schedulesDetails = new DataTable();
                schedulesDetails.Columns.Add("name", typeof(string));
                schedulesDetails.Columns.Add("abbreviation", typeof(string));
                schedulesDetails.Columns.Add("textColor", typeof(string));
                schedulesDetails.Columns.Add("color", typeof(string));
                schedulesDetails.Columns.Add("entry", typeof(string));                
                schedulesDetails.Columns.Add("exit", typeof(string));

                // Legend of absence reasons, one row per distinct abbreviation.
                dtReasonsDetails = new DataTable();
                dtReasonsDetails.Columns.Add("name", typeof(string));
                dtReasonsDetails.Columns.Add("abbreviation", typeof(string));
                dtReasonsDetails.Columns.Add("textColor", typeof(string));
                dtReasonsDetails.Columns.Add("color", typeof(string));

                selectedEmployeesDetails.Clear();
                if (this.OnlyIsData)
                {
                    // Replaces the working table with the logged employee's own row, so no tree
                    // selection is needed.
                    selectedEmployeesDetails = loggedEmployeeDataTable.Copy();
                }
                else
                {
                    loadSelectedEmployees();

                    if (selectedEmployeesDetails.Rows.Count == 0)
                    {
                        ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        // Returns before result is rebuilt for this request.
                        return;
                    }
                }

                result = new DataTable();
                result = selectedEmployeesDetails.Copy();

                // Adds the per-day columns; it must come before the loop, which writes into them
                // by day number.
                BuildTableRes(month, year);
                // Holds a Hashtable mapping each date to a code: 1 for vacation, 2 for absence, 0
                // for holiday. Weekends and ordinary days get no entry.
                result.Columns.Add("weekInfo", typeof(object));
                result.Columns.Add("dep", typeof(string));
                // The employees' rows (Data.Employees) may hold the profile already.
                if (!result.Columns.Contains("profile"))
                    result.Columns.Add("profile", typeof(string));
                // dayOff is stored as text; vacations is a double because half days count 0.5.
                result.Columns.Add("dayOff", typeof(string));
                result.Columns.Add("vacations", typeof(double));

                for (int i = 0; i < result.Rows.Count; i++)
                {
                    int dayOff = 0;
                    double vacations = 0;

                    string idEmployee = "";

                    // The key column is idEmployees in the employee-list rows and id otherwise, so
                    // both source tables can feed this loop.
                    if (result.Columns.Contains("idEmployees"))
                    {
                        idEmployee = result.Rows[i]["idEmployees"].ToString();
                    }
                    else
                    {
                        idEmployee = result.Rows[i]["id"].ToString();
                    }

                    int nEmployee = Convert.ToInt32(result.Rows[i]["number"]);
                    string nomeEmployee = result.Rows[i]["name"].ToString();
                    string dtaEmployee = result.Rows[i]["department"].ToString();
                    DateTime startdateD = new DateTime(year, month, 1);
                    // The period runs from day 1 at midnight to the last day at 23:59:59. Stepping
                    // one day from midnight while below the end visits every day exactly once: a
                    // 30-day month gives 30 passes, the last at day 30 00:00.
                    DateTime enddateD = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);

                    Hashtable week = new Hashtable();

                    time.track.logic.Vacations v = new time.track.logic.Vacations(TimeTrackLogic.Logic);
                    Absences a = new Absences(TimeTrackLogic.Logic);

                    ArrayList valueV = new System.Collections.ArrayList();

                    // Vacations are fetched once per employee and not limited to the month;
                    // absences are limited to the month's range.
                    valueV = v.GetVacations(idEmployee, false);

                    bool on_vacations = false;
                    string vacationsTextColor = "";
                    string vacationsBackColor = "";
                    bool vacationHalfDay = false;

                    ArrayList alreaa = new ArrayList();

                    alreaa = a.GetAbsencesArrayList(startdateD.Date, enddateD, idEmployee, false);

                    string employeeAbsenceCode = "";
                    string employeeAbsenceTextColor = "";
                    string employeeAbsenceBackColor = "";
                    string abbreviation = "";
                    bool absenceReasonJustify = false;

                    //employee profile at date
                    DataTable dtEmployeeProfileActual = TimeTrackLogic.Logic.DbMethods.getEmployeeProfileByDate(idEmployee, startdateD);
                    if (dtEmployeeProfileActual != null && dtEmployeeProfileActual.Rows.Count > 0)
                    {
                        // The profile valid on the first day of the month overrides any profile
                        // value already copied from the employee row; with no match, the copied
                        // value stays.
                        result.Rows[i]["profile"] = dtEmployeeProfileActual.Rows[0]["name"].ToString();
                    }

                    // Per day, the precedence is vacation, then absence, then holiday, then
                    // weekend. The cell gets a prefix ("F- ", "F1/2- ", "!abbr- " or "A- ", "H- ")
                    // and then, in most cases, the day's schedule abbreviation.
                    while (startdateD < enddateD)
                    {
                        employeeAbsenceCode = "";

                        // The schedule is resolved per employee and date, so changes of schedule
                        // within the month show up day by day.
                        Schedules sc = new Schedules(TimeTrackLogic.Logic, idEmployee, startdateD.Date);

                        if (v.IsOnVacationForDate(valueV, startdateD.Date, false, out on_vacations, out vacationsTextColor, out vacationsBackColor, out vacationHalfDay))
                        {
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] = vacationHalfDay ? "F1/2- " : "F- ";
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "TextColor"] = vacationsTextColor;
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "BackColor"] = vacationsBackColor;

                            // Each date is visited once, so Hashtable.Add never meets a duplicate
                            // key here.
                            week.Add(startdateD.Date, 1);
                            if (vacationHalfDay)
                            {
                                // Half days add 0.5, so two full days and one half day give 2.5.
                                vacations = vacations + 0.5;
                            }
                            else
                            {
                                vacations++;
                            }
                        }
                        else
                        {
                            if (a.IsOnAbsenceForDay(alreaa, startdateD.Date, out employeeAbsenceCode, out employeeAbsenceTextColor, out employeeAbsenceBackColor, out abbreviation, out absenceReasonJustify))
                            {
                                // An absence without a reason abbreviation shows the generic "A- "
                                // prefix.
                                result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] = String.IsNullOrEmpty(abbreviation) ? "A- " : "!" + abbreviation + "- ";
                                result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "TextColor"] = employeeAbsenceTextColor;
                                result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "BackColor"] = employeeAbsenceBackColor;

                                // Single quotes are doubled for the Select expression, and a
                                // reason is added to the legend only the first time its
                                // abbreviation appears.
                                if (dtReasonsDetails.Select("abbreviation = '" + (abbreviation ?? "").Replace("'", "''") + "'").Length == 0)
                                {
                                    dtReasonsDetails.Rows.Add(new object[] { employeeAbsenceCode, abbreviation, employeeAbsenceTextColor, employeeAbsenceBackColor });
                                }

                                week.Add(startdateD.Date, 2);

                                // Only absences whose reason counts as justified raise the day-off
                                // count.
                                if (absenceReasonJustify)
                                {
                                    dayOff++;
                                }
                            }
                            else
                            {                                
                                // Holidays are checked only when the day is neither a vacation nor
                                // an absence day.
                                if (TimeTrackLogic.Logic.Core.VerifyHolidays(startdateD.Date, idEmployee))
                                {
                                    result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] = "H- ";
                                    result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "TextColor"] = TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor;
                                    result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "BackColor"] = TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor;

                                    week.Add(startdateD.Date, 0);
                                }
                                else if (startdateD.Date.DayOfWeek == DayOfWeek.Sunday || startdateD.Date.DayOfWeek == DayOfWeek.Saturday)
                                {
                                    // Weekends get colours but no prefix, so the cell text is only
                                    // the schedule abbreviation appended below.
                                    result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "TextColor"] = TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor;
                                    result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day + "BackColor"] = TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor;
                                }
                            }
                        }

                        // Unless the box is checked, vacation cells keep just their prefix. "F1/2-
                        // " does not start with "F- ", so it needs its own branch. Only the else
                        // branch appends the schedule.
                        if (!ASPxCheckBoxShowScheduleOnVacations.Checked && result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day].ToString().StartsWith("F- "))
                        {
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] = "F- ";
                        }
                        else if (!ASPxCheckBoxShowScheduleOnVacations.Checked && result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day].ToString().StartsWith("F1/2- "))
                        {
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] = "F1/2- ";
                        }
                        else
                        {
                            // A cell with no prefix is still DBNull, and object-plus-string
                            // concatenation turns DBNull into an empty string, so the cell ends up
                            // holding just the abbreviation.
                            result.Rows[i]["gridColumnEmployeeDay" + startdateD.Day] += sc.SchedulesDto.Abbreviation;
                        }

                        // A schedule is added to the legend once per name, and the schedule named
                        // "Sem horário" is never added.
                        if (schedulesDetails.Select("name = '" + (sc.SchedulesDto.Name ?? "").Replace("'", "''") + "'").Length == 0)
                        {
                            if (sc.SchedulesDto.Name != "Sem horário")
                            {
                                schedulesDetails.Rows.Add(new object[] { sc.SchedulesDto.Name, sc.SchedulesDto.Abbreviation, sc.SchedulesDto.TextColor, sc.SchedulesDto.Color, sc.SchedulesDto.EntryHour.ToString("HH:mm"), sc.SchedulesDto.ExitHour.ToString("HH:mm") });
                            }
                        }

                        if (sc.SchedulesDto.IdSchedules.ToString() == Oids.oidSchedules)
                        {
                            // Days whose schedule id equals Oids.oidSchedules also raise the
                            // day-off count.
                            dayOff++;
                        }

                        startdateD = startdateD.AddDays(1);
                    }

                    result.Rows[i]["weekInfo"] = week;
                    result.Rows[i]["dayOff"] = dayOff.ToString();
                    result.Rows[i]["vacations"] = vacations;
                    if (dtaEmployee.Length > 0)
                    {
                        // dep is the first character of the department name; an empty department
                        // leaves dep unset.
                        result.Rows[i]["dep"] = dtaEmployee.Substring(0, 1);
                    }
                }

                // The rows are no longer needed once they have been copied into result.
                selectedEmployeesDetails.Rows.Clear();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// For each selected node that matches an employee, records its key in
        /// ListEmployeesSelected and copies the row's values. ItemArray is added by position, so
        /// the working table's columns must line up with loggedEmployeeEmployees.
        /// </summary>
        private void loadSelectedEmployees()
        {
            var selectedNodes = TreeDeps.GetSelectedNodes();

            foreach (TreeListNode selectedEmp in selectedNodes)
            {
                DataRow[] foundRows = this.loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", selectedEmp.Key));
                if (foundRows.Length > 0)
                {
                    ListEmployeesSelected.Add(selectedEmp.Key);
                    this.selectedEmployeesDetails.Rows.Add(foundRows[0].ItemArray);
                }
            }
        }

        /// <summary>
        /// Adds the day, TextColor and BackColor columns for each day from the 1st until the month
        /// changes, so a 30-day month adds 90 columns named gridColumnEmployeeDay1 through
        /// gridColumnEmployeeDay30 with their two suffixes.
        /// </summary>
        private void BuildTableRes(int month, int year)
        {
            DateTime tDate = new DateTime(year, month, 1);
            DateTime iDate = new DateTime(tDate.Year, tDate.Month, tDate.Day);

            while (iDate.Month == tDate.Month)
            {
                result.Columns.Add("gridColumnEmployeeDay" + iDate.Day, typeof(string));
                result.Columns.Add("gridColumnEmployeeDay" + iDate.Day + "TextColor", typeof(string));
                result.Columns.Add("gridColumnEmployeeDay" + iDate.Day + "BackColor", typeof(string));

                iDate = iDate.AddDays(1);
            }
        }

        #endregion

        #region Métodos ComboBox
        /// <summary>
        /// Fills the combo from the configured month list and selects the current month by index.
        /// generateData turns the index back into a month number with +1, which relies on the list
        /// being in calendar order. With an empty list the combo is left untouched.
        /// </summary>
        private void LoadComboMonth()
        {
            if (TimeTrackLogic.Logic.Parameters.Months.Count != 0)
            {
                ASPxComboBoxMonth.Items.Clear();
                ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
                ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            }
        }

        /// <summary>
        /// Three years (previous, current, next) with the current one selected. This order is what
        /// generateData's index arithmetic assumes.
        /// </summary>
        private void LoadDataComboBoxYear()
        {
            ASPxComboBoxYear.Items.Clear();

            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), (DateTime.Now.Year - 1));
            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
            ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), (DateTime.Now.Year + 1));

            ASPxComboBoxYear.SelectedIndex = 1;
        }
        #endregion

        #region Events
        /// <summary>
        /// Clears the report held by the viewer that raised the event when that viewer unloads.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            ((DevExpress.XtraReports.Web.ReportViewer)(sender)).Report = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Hides the base Master property with one typed as MasterPage, cast from base.Master.
        /// </summary>
        public new MasterPage Master
        {
            get
            {
                return (MasterPage)base.Master;
            }
        }
        #endregion
    }
}
