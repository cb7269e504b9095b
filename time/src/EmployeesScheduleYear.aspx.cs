/*
 * Builds a year-long schedule map for the selected employees and shows it as a DevExpress report.
 * Page_Load checks the session, the licence module and the user's permission, and rebinds the
 * department/employee tree on every request. On the first request only, it also audits the visit
 * and fills the year combo. The generate button audits the query, then GenerateData fills result3
 * with one row per employee and month: 37 day columns laid out by BuildTableRes hold vacation,
 * absence and holiday markers plus the day's schedule abbreviation. GenerateData also builds two
 * legend tables. GenerateReport must run after GenerateData, since it only reads the fields
 * GenerateData leaves behind.
 */
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using time.track;
using time.track.logic;

/// <summary>
/// DashBoard - Relatorios - Mapa anual de horários
/// </summary>
public partial class EmployeesScheduleYear : BasePage
{
    #region Data Loaders
    /// <summary>
    /// Data reader
    /// </summary>
    DataTable employees;

    /// <summary>
    /// Lista dos funcionarios selecionados
    /// </summary>
    DataTable selectedEmployeesDetails;

    /// <summary>
    /// Árvore de departamentos e colaboradores
    /// </summary>
    private ASPxTreeList TreeDeps;
    #endregion

    #region Events
    /// <summary>
    /// Registers Page_Load through InitializeComponent before calling base.OnInit, so the handler
    /// is attached before the page's Load event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Load
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session: the user is sent to login with
        // this page's path, and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // The tree sits inside the ddNodes drop-down, so it is located through FindControl and
        // kept in the field for the rest of the request.
        if (this.TreeDeps == null)
        {
            this.TreeDeps = this.ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound on every request, postbacks and callbacks included, and before the
        // module and permission checks below.
        this.TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        this.TreeDeps.DataBind();        
        loadLanguageResources();

        // Outside the cloud deployment the licence must include the scales module; cloud accounts
        // skip this check.
        if (!TimeTrackLogic.IsCloud())
        {
            if (!TimeTrackLogic.fLicence.ModuleScales)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }

        // Access also needs the year-scale report function in the user's function list; both
        // failures show a warning that leads back to HomeUrl and stop the load.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsYearScale))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Only the first plain request does the one-off setup. It writes an audit entry in four
        // languages, each formatting the ViewPage template with the report's localized name. It
        // also logs the access, clears dtMovsList and fills the year combo. Finally it sets
        // dtEmployees to a copy of the logged employee's employees, whose columns later shape
        // selectedEmployeesDetails.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            string pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportYearScale", "PT"));
            string en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportYearScale", "EN"));
            string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportYearScale", "FR"));
            string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportYearScale", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");
            SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, this.Request.Url.AbsolutePath);
            dtMovsList = null;
            InitData();
            employees = loggedEmployeeEmployees.Copy();
            dtEmployees = employees;
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// Traduz a página
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set before any Resx lookup, so the labels below come out in the selected
        // language, as do the weekday texts later used in result3's column names.
        setLanguageFromSelect();
        this.Label28.Text = time.track.logic.Resources.Localization.Resx.ReportYearScale;
        this.ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        this.ASPxLabel4.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
        this.ButtonGerar.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        this.ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Gerar o relatorio
    /// </summary>
    private void GenerateReport()
    {
        // Any failure while building or opening the report hides the viewer and shows a generic
        // error instead of propagating.
        try
        {
            // A null or empty result3 covers both a selection with no data and a failed
            // GenerateData, which sets it to null.
            if (result3 == null || result3.Rows.Count == 0)
            {
                this.ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");
                return;
            }

            EmployeesYearSchedulesXtraReport report = new EmployeesYearSchedulesXtraReport(TimeTrackLogic.Logic);
            // The year is read from the combo text here, while GenerateData derives it from
            // SelectedIndex; both agree because LoadDataComboBoxYear lists the previous, current
            // and next year in that order.
            int yearToConsider = Convert.ToInt32(this.ASPxComboBoxYear.Text);
            report.addData(this.schedulesDetails, this.result3, this.dtReasonsDetails, yearToConsider, TimeTrackLogic.BrandConfig);
            this.ASPxWebDocumentViewer1.Visible = true;
            this.ASPxWebDocumentViewer1.OpenReport(report);
            // The built report is kept in Session under the page's name, replacing any earlier
            // one.
            Session["EmployeesScheduleYear"] = report;
        }
        catch
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error");
        }
    }

    /// <summary>
    /// Inicializa os dados da página
    /// </summary>
    private void InitData()
    {
        // When OnlyIsData is set, the employee picker and its label are hidden and disabled, and
        // GenerateData uses only the logged employee's own row.
        if (OnlyIsData)
        {
            this.TreeDeps.Enabled = false;
            this.TreeDeps.Visible = false;
            this.ddNodes.Visible = false;
            this.ASPxLabel3.Visible = false;
        }

        LoadDataComboBoxYear();
    }

    /// <summary>
    /// Evento click do butão para pesquisar os dados
    /// </summary>
    protected void ButtonGerar_Click(object sender, EventArgs e)
    {
        // EmployeeNumbers feeds only the audit text: a comma-separated list of the numbers of
        // selected nodes that match a row in loggedEmployeeEmployees, so unmatched keys add
        // nothing; two matches numbered 12 and 40 give "12, 40".
        string EmployeeNumbers = "";
        foreach (TreeListNode item in this.TreeDeps.GetSelectedNodes())
        {
            DataRow[] ndr = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", item.Key));
            if (ndr.Length > 0)
            {
                if (EmployeeNumbers != "")
                {
                    EmployeeNumbers += ", ";
                }
                // The number goes through Convert.ToInt32, so it is written as a plain integer
                // whatever numeric type the column holds.
                EmployeeNumbers += Convert.ToInt32(ndr[0]["number"]).ToString();
            }
        }
        // The audit text fills the ConsultReport5 template with the report name, the employee
        // numbers and the selected year text, once per language.
        string pt = string.Format(Shared.Rm_GetString("ConsultReport5", "PT"), Shared.Rm_GetString("ReportYearScale", "PT"), EmployeeNumbers, ASPxComboBoxYear.SelectedItem.Text);
        string en = string.Format(Shared.Rm_GetString("ConsultReport5", "EN"), Shared.Rm_GetString("ReportYearScale", "EN"), EmployeeNumbers, ASPxComboBoxYear.SelectedItem.Text);
        string fr = string.Format(Shared.Rm_GetString("ConsultReport5", "FR"), Shared.Rm_GetString("ReportYearScale", "FR"), EmployeeNumbers, ASPxComboBoxYear.SelectedItem.Text);
        string es = string.Format(Shared.Rm_GetString("ConsultReport5", "ES"), Shared.Rm_GetString("ReportYearScale", "ES"), EmployeeNumbers, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");
        // GenerateData fills result3, schedulesDetails and dtReasonsDetails, which GenerateReport
        // then reads, so this order is required.
        GenerateData();
        GenerateReport();
    }

    /// <summary>
    /// Returns one comma-joined string per vacation row: id, employee id, start, end, day count,
    /// observations and approved flag. Dates use DateTime.ToString in the current culture. A null
    /// table gives an empty list.
    /// </summary>
    public ArrayList GetVacations(string idEmployee)
    {
        ArrayList list = new ArrayList();
        DataTable dtVacations = TimeTrackLogic.Logic.DbMethods.getEmployeeVacations(idEmployee, false);

        //  "idVacations, idEmployee, startDate, endDate, numberDays, observations, approved ";
        if (dtVacations == null)
        {
            return list;
        }

        foreach (DataRow dr in dtVacations.Rows)
        {
            DateTime startDate = Convert.ToDateTime(dr["startDate"]);
            DateTime endDate = Convert.ToDateTime(dr["endDate"]);
            int numberDays = Convert.ToInt32(dr["numberDays"]);
            string observations = dr["observations"].ToString();
            bool isApproved = Convert.ToBoolean(dr["approved"]);
            string idVacation = dr["idVacations"].ToString();
            list.Add(idVacation
                + "," + idEmployee
                + "," + startDate.ToString()
                + "," + endDate.ToString()
                + "," + numberDays.ToString()
                + "," + observations
                + "," + isApproved.ToString());
        }

        return list;
    }

    /// <summary>
    /// Returns one comma-joined string per absence in the period: id, start, end, reason id, day
    /// count, hours and minutes. The reason id comes before the day count, unlike the table's
    /// column order. A null table gives an empty list.
    /// </summary>
    public ArrayList GetAbsencesArrayList(DateTime start, DateTime stop, string idEmployee)
    {
        ArrayList list = new ArrayList();
        DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, start, stop);
        //| 0: "idAbsences",idEmployee, 2: startDate, 3: endDate, 4: numberDays, 5: idReason, 6: hours, 7: minutes |;

        if (dtAbsences == null)
        {
            return list;
        }
        foreach (DataRow dr in dtAbsences.Rows)
        {
            string idAbsence = dr["idAbsences"].ToString();
            DateTime startDate = Convert.ToDateTime(dr["startDate"]);
            DateTime endDate = Convert.ToDateTime(dr["endDate"]);
            int numberDays = Convert.ToInt32(dr["numberDays"]);
            string idReason = dr["idReason"].ToString();
            int hours = Convert.ToInt32(dr["hours"]);
            int minutes = Convert.ToInt32(dr["minutes"]);

            list.Add(idAbsence + ","
                + startDate.ToString() + ","
                + endDate.ToString() + ","
                + idReason + ","
                + numberDays.ToString() + ","
                + hours.ToString() + ","
                + minutes.ToString());
        }

        return list;
    }

    /// <summary>
    /// Cria a tabela com os detalhes
    /// </summary>
    private void GenerateData()
    {
        // These receive the out values of the vacation and absence lookups; they are shared by all
        // days and overwritten on each call.
        bool isApproved = false, calcHalfDay = false;
        string nameVac = null, hexColorVac = null, abAcronym = null, abTextARgb = null, abARgb = null, abName = null;
        try
        {
            // The whole method runs inside try, and any failure clears result3; GenerateReport
            // only checks it for null or empty.
            Page.Session["generatedReport"] = null;
            // Combo indexes 0, 1 and 2 map to the previous, current and next year, so index 2
            // gives the current year plus one.
            int yearToConsider = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 1);
            // BuildTableRes overwrites these three values below, setting the grid's week start
            // from January 1st of the chosen year.
            firstDayWeek = 1;//domingo
            lastDayWeek = 7;//sabado
            lastWeekCount = 1;
            selectedEmployeesDetails = new DataTable();
            // This copy only supplies the column layout of dtEmployees; its rows are cleared
            // below.
            selectedEmployeesDetails = dtEmployees.Copy();

            // Legend of schedules seen in the map, one row per distinct schedule name, with entry
            // and exit times as HH:mm text.
            schedulesDetails = new DataTable();
            schedulesDetails.Columns.Add("name", typeof(string));
            schedulesDetails.Columns.Add("abbreviation", typeof(string));
            schedulesDetails.Columns.Add("textColor", typeof(string));
            schedulesDetails.Columns.Add("color", typeof(string));
            schedulesDetails.Columns.Add("entry", typeof(string));
            schedulesDetails.Columns.Add("exit", typeof(string));

            // Legend of absence reasons, a row added on the first occurrence of each reason name.
            dtReasonsDetails = new DataTable();
            dtReasonsDetails.Columns.Add("name", typeof(string));
            dtReasonsDetails.Columns.Add("abbreviation", typeof(string));
            dtReasonsDetails.Columns.Add("textColor", typeof(string));
            dtReasonsDetails.Columns.Add("color", typeof(string));

            // Clear keeps the columns, so the item arrays that loadSelectedEmployees copies from
            // loggedEmployeeEmployees line up with them.
            selectedEmployeesDetails.Clear();
            // With OnlyIsData the map covers only the logged employee; otherwise the tree
            // selection decides, and an empty selection stops with a warning.
            if (OnlyIsData)
            {
                selectedEmployeesDetails = loggedEmployeeDataTable.Copy();
            }
            else
            {
                loadSelectedEmployees();
                if (selectedEmployeesDetails.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
            }

            result3 = new DataTable();
            result3 = selectedEmployeesDetails.Copy();
            // Adds the 37 day columns and sets firstDayWeek, lastDayWeek and lastWeekCount, which
            // the loops below depend on.
            BuildTableRes(yearToConsider);

            // weekInfo holds a Hashtable of date to day kind and month holds 1 to 12. The
            // firstDayWeek column holds the weekday number (1 = Sunday) of the month's first day,
            // not the grid's start weekday kept in the field.
            result3.Columns.Add("weekInfo", typeof(object));
            result3.Columns.Add("month", typeof(int));
            result3.Columns.Add("firstDayWeek", typeof(int));

            // ndtResult3 has the full schema but no rows; it collects one row per employee and
            // month.
            DataTable ndtResult3 = result3.Copy();
            ndtResult3.Rows.Clear();

            for (int i = 0; i < result3.Rows.Count; i++)
            {
                string idEmployee = result3.Rows[i]["idEmployees"].ToString();
                int number = Convert.ToInt32(result3.Rows[i]["number"]);
                string name = result3.Rows[i]["name"].ToString();
                // Each of the twelve months works on a fresh copy of result3, so row i starts with
                // empty day cells every month; only row i is filled and imported.
                for (int j = 1; j < 13; j++)
                {
                    DataTable dtResult1 = result3.Copy();
                    DateTime monthStartDate = new DateTime(yearToConsider, j, 1);
                    // The end is 23:59:59 of the last day, so the day loop, which steps from
                    // midnight, still includes the last day.
                    DateTime monthFinishDate = new DateTime(yearToConsider, j, DateTime.DaysInMonth(yearToConsider, j), 23, 59, 59);
                    Hashtable dates = new Hashtable();

                    time.track.logic.Vacations vacations = new time.track.logic.Vacations(TimeTrackLogic.Logic);
                    time.track.logic.Absences absences = new time.track.logic.Absences(TimeTrackLogic.Logic);

                    ArrayList idVacationsEmployee = new ArrayList();
                    // Vacations are fetched whole for the employee on every month, while absences
                    // are limited to the month's range.
                    idVacationsEmployee = vacations.GetVacations(idEmployee, false);
                    ArrayList idAbsences = new ArrayList();
                    idAbsences = absences.GetAbsencesArrayList(monthStartDate, monthFinishDate, idEmployee, false);

                    // Suppose the grid starts on Wednesday (4) and the month on Friday (6). The
                    // loop below then marks the week-1 Wednesday and Thursday cells with a
                    // backslash as days outside the month.
                    int dayOfWeek = calcDayOfWeek(monthStartDate.DayOfWeek);
                    int weekNumber = 1;
                    int dw = dayOfWeek;
                    int weekDay = firstDayWeek;

                    while (dw != weekDay)
                    {
                        string dayOfWeekText = getTextOfWeekDay(weekDay);
                        dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()] = "\\";
                        weekDay++;
                        if (weekDay > 7)
                        {
                            weekDay = 1;
                        }
                    }

                    dtResult1.Rows[i]["firstDayWeek"] = dayOfWeek;

                    while (monthStartDate < monthFinishDate)
                    {
                        // A new week begins whenever the grid's start weekday comes round again,
                        // except on day 1, which always sits in week 1.
                        if (dayOfWeek == firstDayWeek && monthStartDate.Day != 1)
                        {
                            weekNumber++;
                        }

                        // Column names embed the localized weekday text, matching how
                        // BuildTableRes named them in the same request.
                        string dayOfWeekText = getTextOfWeekDay(dayOfWeek);

                        // The schedule is loaded for every day, whatever marker the day gets.
                        time.track.logic.Schedules scheduleEmployee = new time.track.logic.Schedules(TimeTrackLogic.Logic, idEmployee, monthStartDate.Date);
                        #region
                        // Vacation wins over absence, and absence over holiday, so at most one
                        // marker is written per day. The Hashtable records 1 for vacation, 2 for
                        // absence and 0 for holiday; each date is visited once, so Add never meets
                        // a duplicate key.
                        if (vacations.IsOnVacationForDate(idVacationsEmployee, monthStartDate.Date, false, out isApproved, out nameVac, out hexColorVac, out calcHalfDay))
                        {
                            dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()]
                                = calcHalfDay ? "F1/2- " : "F- ";
                            dates.Add(monthStartDate.Date, 1);
                        }
                        #endregion
                        #region Absences
                        else if (absences.IsOnAbsenceForDay(idAbsences, monthStartDate.Date
                            , out abAcronym, out abTextARgb, out abARgb, out abName, out isApproved))
                        {
                            // A named reason is written as "!" plus the name and "- ", and an
                            // unnamed one as "A- ".
                            dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()]
                                = string.IsNullOrEmpty(abName) ? "A- " : "!" + abName + "- ";
                            // The new row puts abAcronym in the name column and abName in
                            // abbreviation, which is the column this check searches; single quotes
                            // are doubled for the DataTable filter syntax.
                            if (dtReasonsDetails.Select("abbreviation = '" + (abName ?? "").Replace("'", "''") + "'").Length == 0)
                            {
                                dtReasonsDetails.Rows.Add(new object[] { abAcronym, abName, abTextARgb, abARgb });
                            }

                            dates.Add(monthStartDate.Date, 2);
                        }
                        #endregion
                        #region Holiday
                        else if (TimeTrackLogic.Logic.Core.VerifyHolidays(
                            monthStartDate.Date, idEmployee))
                        {
                            dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()]
                                = "H- ";
                            dates.Add(monthStartDate.Date, 0);
                        }
                        #endregion

                        // The schedule abbreviation is appended unless the day has a full or half
                        // vacation marker and the show-on-vacations box is unchecked. An empty
                        // cell is DBNull, whose string form is empty, so a plain day gets only the
                        // abbreviation, while a holiday gives "H- " followed by it.
                        if (ASPxCheckBoxShowScheduleOnVacations.Checked == true ||
                            (!dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()].ToString().StartsWith("F- ") &&
                            !dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()].ToString().StartsWith("F1/2- ")))
                        {
                            dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()]
                                    += scheduleEmployee.SchedulesDto.Abbreviation;
                        }
                        // Save the selected schedules.
                        if ((schedulesDetails.Select("name = '" + (scheduleEmployee.SchedulesDto.Name ?? "").Replace("'", "''") + "'").Length == 0)
                            && scheduleEmployee.SchedulesDto.Name != "Sem horário")
                        {
                            // The legend is keyed by schedule name, and any schedule named "Sem
                            // horário" is left out. Rows follow the legend's column order, with
                            // entry and exit hours as HH:mm.
                            schedulesDetails.Rows.Add(
                                new object[] { scheduleEmployee.SchedulesDto.Name, scheduleEmployee.SchedulesDto.Abbreviation, scheduleEmployee.SchedulesDto.TextColor,
                               scheduleEmployee.SchedulesDto.Color, scheduleEmployee.SchedulesDto.EntryHour.ToString("HH:mm"), scheduleEmployee.SchedulesDto.ExitHour.ToString("HH:mm") });
                        }

                        // Advances the date and wraps the weekday number from 7 (Saturday) back to
                        // 1 (Sunday).
                        monthStartDate = monthStartDate.AddDays(1);
                        dayOfWeek++;
                        if (dayOfWeek > 7)
                        {
                            dayOfWeek = 1;
                        }
                    }
                    // After the last day, dw is the weekday that follows it. The loop pads with
                    // backslashes until it reaches the weekday after the grid's last column within
                    // week lastWeekCount. With a Wednesday grid start, a 30-day month ending on a
                    // Tuesday in week 5 gets the week-6 Wednesday and Thursday cells padded.
                    dw = dayOfWeek;
                    int endWeek = lastDayWeek + 1;
                    if (endWeek > 7)
                    {
                        endWeek = 1;
                    }
                    while (dw != endWeek || weekNumber < lastWeekCount)
                    {
                        if (dw == firstDayWeek)
                        {
                            weekNumber++;
                        }
                        string dayOfWeekText = getTextOfWeekDay(dw);
                        dtResult1.Rows[i]["gridColumnEmployee" + dayOfWeekText + weekNumber.ToString()] = "\\";
                        dw++;
                        if (dw > 7)
                        {
                            dw = 1;
                        }
                    }
                    // The row keeps the month's date-kind Hashtable and month number before it is
                    // imported into the output table.
                    dtResult1.Rows[i]["weekInfo"] = dates;
                    dtResult1.Rows[i]["month"] = j;
                    DataRow dr = dtResult1.Rows[i];
                    ndtResult3.ImportRow(dr);
                }
            }
            // The output has twelve rows per employee, in employee then month order, and is also
            // stored in dtResume3.
            result3 = ndtResult3.Copy();
            dtResume3 = result3;
            // Only the rows are cleared; the working table keeps its columns.
            selectedEmployeesDetails.Rows.Clear();
        }
        catch
        {
            result3 = null;
        }
    }

    /// <summary>
    /// Populate selected Users
    /// </summary>
    private void loadSelectedEmployees()
    {
        // Resets ListEmployeesSelected to the keys of selected nodes that match an employee in
        // loggedEmployeeEmployees. Each match's values are appended to selectedEmployeesDetails,
        // which must already share that table's columns; nodes matching no employee are skipped.
        ListEmployeesSelected = new List<string>(); // Holds the id's of selected employees
        foreach (TreeListNode node in this.TreeDeps.GetSelectedNodes())
        {
            DataRow[] ndr = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (ndr.Length > 0)
            {
                ListEmployeesSelected.Add(node.Key);
                selectedEmployeesDetails.Rows.Add(ndr[0].ItemArray);
            }
        }
    }

    private void BuildTableRes(int year)
    {
        // The grid starts on January 1st's weekday. There are 37 columns because a 31-day month
        // starting on the grid week's seventh day needs 6 leading cells plus 31. The week counter
        // c rises after every seventh column, giving five full weeks and two cells of week 6.
        DateTime jan = new DateTime(year, 1, 1);
        int dayOfWeek = calcDayOfWeek(jan.DayOfWeek);
        firstDayWeek = dayOfWeek;
        int c = 1;
        for (int i = 0; i < 37; i++)
        {
            string dayOfWeekText = getTextOfWeekDay(dayOfWeek);
            result3.Columns.Add("gridColumnEmployee" + dayOfWeekText + c.ToString(), typeof(string));
            if (i == 6 || i == 13 ||
                i == 20 || i == 27 || i == 34)
            {
                c++;
            }
            dayOfWeek++;
            if (dayOfWeek > 7)
            {
                dayOfWeek = 1;
            }
        }

        // After the loop, dayOfWeek is one past the last column's weekday. Starting on Wednesday
        // (4), 37 steps end on Friday (6), so lastDayWeek is Thursday (5) and lastWeekCount is 6,
        // as it is for any year.
        if (dayOfWeek == 1)
        {
            lastDayWeek = 7;
        }
        else
        {
            lastDayWeek = dayOfWeek - 1;
        }
        lastWeekCount = c;
    }

    /// <summary>
    /// Devolve o numero do dia da semana
    /// </summary>
    private int calcDayOfWeek(DayOfWeek day)
    {
        // Maps .NET DayOfWeek (Sunday = 0) to 1..7 with Sunday as 1 and Saturday as 7, the
        // numbering used throughout the grid.
        int nDay = 1;
        switch (day)
        {
            case DayOfWeek.Sunday:
                nDay = 1;
                break;
            case DayOfWeek.Monday:
                nDay = 2;
                break;
            case DayOfWeek.Tuesday:
                nDay = 3;
                break;
            case DayOfWeek.Wednesday:
                nDay = 4;
                break;
            case DayOfWeek.Thursday:
                nDay = 5;
                break;
            case DayOfWeek.Friday:
                nDay = 6;
                break;
            case DayOfWeek.Saturday:
                nDay = 7;
                break;
        }
        return nDay;
    }

    /// <summary>
    /// Devolve o nome do dia da semana
    /// </summary>  
    private string getTextOfWeekDay(int dayWeek)
    {
        // Returns the localized three-letter weekday name for 1 (Sunday) to 7 (Saturday), and an
        // empty string for any other value; these texts become part of result3's column names.
        string sDayWeek = "";
        switch (dayWeek)
        {
            case 1:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Sunday3;
                break;
            case 2:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Monday3;
                break;
            case 3:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Tuesday3;
                break;
            case 4:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Wednesday3;
                break;
            case 5:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Thursday3;
                break;
            case 6:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Friday3;
                break;
            case 7:
                sDayWeek = time.track.logic.Resources.Localization.Resx.Saturday3;
                break;
        }
        return sDayWeek;
    }

    public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
    {
        // Sets the day of month to 01.
        DateTime newMonth = new DateTime(month.Year, month.Month, 1);

        // Determines the first day of the week in that month.
        int offset = (startOfWeek - newMonth.DayOfWeek) % 7;
        // C#'s remainder keeps the sign of the difference. A month starting Wednesday (3) with a
        // Monday (1) start gives offset -2, so the first week begins two days before the 1st.
        DateTime firstDay = newMonth.AddDays(offset);

        ArrayList weeks = new ArrayList();
        DateTime startWeek = firstDay;
        // Builds as many 7-day Week spans as GetNrWeeksInMonth returns, each starting seven days
        // after the previous one.
        int nrWeeksInMonth = GetNrWeeksInMonth(month.Year, month.Month);
        for (int x = 0; x < nrWeeksInMonth; x++)
        {
            if (x > 0)
                startWeek = startWeek.AddDays(7);
            DateTime finishWeek = startWeek.AddDays(6);
            weeks.Add(new Week(TimeTrackLogic.Logic, startWeek, finishWeek));
        }
        return weeks;
    }

    private int GetNrWeeksInMonth(int iYear, int iMonth)
    {
        // Counts how many of days 1, 8, 15, 22 and 29 fall in the month: 4 for a 28-day February,
        // and 5 for months of 29 to 31 days.
        int nrWeeks = 0;
        DateTime date = new DateTime(iYear, iMonth, 1);
        while (date.Month == iMonth)
        {
            nrWeeks++;
            date = date.AddDays(7);
        }
        return nrWeeks;
    }

    private void LoadDataComboBoxYear()
    {
        // Lists the previous, current and next year, each with its year as value, and preselects
        // the current one; GenerateData relies on this order when it turns SelectedIndex into a
        // year.
        this.ASPxComboBoxYear.Items.Clear();
        this.ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
        this.ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
        this.ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);
        this.ASPxComboBoxYear.SelectedIndex = 1;
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // Clears the Report property of the viewer that raised the event when it unloads.
        DevExpress.XtraReports.Web.ReportViewer ASPxDocumentViewer1 = (DevExpress.XtraReports.Web.ReportViewer)sender;
        ASPxDocumentViewer1.Report = null;
    }
    #endregion

    #region Properties
    public new MasterPage Master
    {
        // Hides Page.Master with a typed version; the cast throws InvalidCastException if the
        // page's master is not a MasterPage.
        get { return (MasterPage)base.Master; }
    }
    #endregion
}
