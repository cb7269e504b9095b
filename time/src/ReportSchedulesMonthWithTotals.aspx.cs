/*
 * Builds a monthly schedule report for the employees picked in a department tree, or for the
 * logged employee alone when OnlyIsData is set, with one cell per day and totals per employee.
 * Page_Load checks the session and the user's permission, binds the tree, and on first load fills
 * the year and month combos and writes an audit entry. The Load button audits the query, then
 * generateData fills the shared result, export and schedulesDetails tables and stores each
 * employee's monthly balance, and GenerateReport binds result to the grid.
 * ASPxGridView1_HtmlRowCreated then colours each day cell from result and schedulesDetails, and
 * the export button saves the export table as an Excel file.
 */
using System;
using System.Linq;
using DevExpress.Web.ASPxTreeList;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web.Data;
using DevExpress.Web;
using time.track.logic;
using System.Collections;
using System.Collections.Generic;
using RestSharp;
using time.track.logic.Resources.Localization;
using System.Security.Principal;
using System.Web;
using time.track.utils;
using System.Web.UI;
using System.Drawing;
using System.IO;

public class ReportSchedulesMonthWithTotals : BasePage
{
    /// <summary>
    /// Set on first load to a copy of loggedEmployeeEmployees, and the same copy is put into
    /// dtEmployees.
    /// </summary>
    DataTable employees;
    /// <summary>
    /// Rows of the employees being reported. It has the columns of dtEmployees, so rows copied from
    /// loggedEmployeeEmployees by ItemArray fit it, and generateData empties it when it finishes.
    /// </summary>
    DataTable selectedEmployeesDetails;

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// This is not filled by the page like the protected controls. Page_Load looks it up inside the
    /// ddNodes template on each request where it is still null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected DevExpress.Web.ASPxLabel ASPxLabel000;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected System.Web.UI.WebControls.Button ButtonGerar;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxButton ASPxButtonExport;

    protected override void OnInit(EventArgs e)
    {
        // Runs before base.OnInit so that Page_Load is attached to Load before the page raises
        // that event.
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Runs on every request, including postbacks and callbacks.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic means the session is gone. Everything below uses it, so the method
        // returns right after the redirect.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is rebound on every request, before the permission check, so the selection read
        // by ButtonGerar_Click and loadSelectedEmployees comes from this bound tree.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();


        loadLanguageResources();

        // Users without this report's function id get a warning that leads to HomeUrl, and the
        // rest of the load is skipped.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportSchedulesMonthWithTotals))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }


        // The audit entry, the combo fill and the employee copy happen only on the first plain
        // GET, not on postbacks or callbacks.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // The ViewPage text is a format string that takes the report name. It is built once
            // for each of the four languages the audit entry stores.
            string pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "PT"));
            string en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "EN"));
            string fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "FR"));
            string es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr,es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            InitData();
            // generateData later copies dtEmployees only for its column layout, so it must be set
            // here before any report is generated.
            employees = loggedEmployeeEmployees.Copy();
            dtEmployees = employees;


            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.HoursPerMonth;
        ASPxLabel000.Text = Resx.Month + ":";
        ASPxLabel3.Text = Resx.Employees + ":";
        ASPxLabel4.Text = Resx.Year + ":";
        ButtonGerar.Text = Resx.Load;
        ASPxButtonReport.Text = Resx.SeeReport;

    }

    /// <summary>
    /// Binds result to the grid, or shows an info alert when result is null or has no rows. result
    /// becomes null when generateData fails.
    /// </summary>
    private void GenerateReport()
    {
        try
        {

            if (result == null || result.Rows.Count == 0)
            {
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }
            else
            {
                
                ASPxGridView1.DataSource = result;
                ASPxGridView1.DataBind();
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// With OnlyIsData the employee picker and its label are hidden, because generateData then
    /// reports only the logged employee.
    /// </summary>
    private void InitData()
    {
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel3.Visible = false;
        }

        LoadDataComboBoxYear();
        LoadComboMonth();
    }

    /// <summary>
    /// Writes an audit entry, then builds the data and binds it. generateData must run first
    /// because GenerateReport reads the result it fills.
    /// </summary>
    protected void ButtonGerar_Click(object sender, System.EventArgs e)
    {
        string employees = "";
        // Selected nodes whose key is not in loggedEmployeeEmployees, such as department nodes,
        // are skipped. The employee numbers are joined for the audit text, for example "12, 40".
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] row = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));

            if (row.Length == 0)
                continue;

            if (employees != "")
                employees += ", ";
            employees += Convert.ToInt32(row[0]["number"]).ToString();
        }
        // The ConsultReport4 format takes four values in this order: the report name, the employee
        // list, the month text and the year text.
        string pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport4", "PT"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "PT"), employees, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport4", "EN"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "EN"), employees, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport4", "FR"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "FR"), employees, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        string es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport4", "ES"), time.track.logic.Shared.Rm_GetString("ReportMonthlyScale", "ES"), employees, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr,es, loggedIdUser, "Portal");
        generateData();
        GenerateReport();
    }

    /// <summary>
    /// For each selected employee this walks every day of the chosen month and does three things.
    /// It writes the day cell text, counts working days, scheduled days and vacation hours, and
    /// turns these into the totals and the balance. The balance is saved as that employee's month
    /// balance, so it becomes next month's starting balance.
    /// </summary>
    private void generateData()
    {
        bool free1 = false, free2 = false;
        string comment = null, whatabsence = null;
        string absenceInfo = null, absenceDetail = null;
        try
        {
            // Reset on each run. loadSelectedEmployees adds the key of each employee found in the
            // tree selection.
            ListEmployeesSelected = new List<string>();
            Page.Session["generatedReport"] = null;
            
            // Month index 0 is January. This holds only if Parameters.Months is listed January to
            // December.
            int month = ASPxComboBoxMonth.SelectedIndex + 1;
            // The year combo holds last year, this year and next year, so index 0, 1, 2 maps to
            // Now.Year-1, Now.Year, Now.Year+1. For example, in 2025 index 1 gives 2025.
            int year = ASPxComboBoxYear.SelectedIndex + (System.DateTime.Now.Year - 1);

            selectedEmployeesDetails = new DataTable();

            //Reset data
            selectedEmployeesDetails = dtEmployees.Copy();
            // The legend of schedules seen this month. HtmlRowCreated matches a cell's
            // abbreviation against it to pick that schedule's colours.
            schedulesDetails = new DataTable();
            schedulesDetails.Columns.Add("name", typeof(string));
            schedulesDetails.Columns.Add("abbreviation", typeof(string));
            schedulesDetails.Columns.Add("textColor", typeof(string));
            schedulesDetails.Columns.Add("color", typeof(string));
            schedulesDetails.Columns.Add("entry", typeof(string));
            schedulesDetails.Columns.Add("exit", typeof(string));
            // Keeps the columns copied from dtEmployees but drops its rows, so only the selected
            // employees are added below.
            selectedEmployeesDetails.Clear();


            //Select employees
            if (OnlyIsData)
            {
                // In OnlyIsData mode the report covers only the logged employee's own row, and the
                // tree selection is ignored.
                selectedEmployeesDetails = loggedEmployeeDataTable.Copy();
            }
            else
            {
                loadSelectedEmployees();
                if (selectedEmployeesDetails.Rows.Count == 0)
                {
                    ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }
            }


            // result starts as the employee columns and rows. BuildTableRes must run after this
            // copy because it adds the day and total columns to result.
            result = new DataTable();
            result = selectedEmployeesDetails.Copy();

            //Table to show
            BuildTableRes(month, year);

            // Holds a Hashtable per row that maps a date to its vacation, absence or holiday type.
            result.Columns.Add("weekInfo", typeof(object));

            // Each result row gets a matching new row in export, always the last one, so
            // export.Rows.Count - 1 points at the current employee.
            for (int k = 0; k < result.Rows.Count; k++)
            {
                export.Rows.Add();
                export.Rows[export.Rows.Count - 1]["Número"] = Convert.ToInt32(result.Rows[k]["number"]);
                export.Rows[export.Rows.Count - 1]["Nome"] = result.Rows[k]["name"].ToString();
                string idEmployee = result.Rows[k]["idEmployees"].ToString();

                DateTime startDay = new DateTime(year, month, 1);
                // The end is the last day at 23:59:59, so the loop below, which starts at midnight
                // and steps a day at a time, also covers the last day of the month.
                DateTime endDay = new DateTime(year, month, DateTime.DaysInMonth(year, month),23,59,59);

                Hashtable weekInfo = new Hashtable();

                time.track.logic.Vacations vacations = new time.track.logic.Vacations(TimeTrackLogic.Logic);
                time.track.logic.Absences absences = new time.track.logic.Absences(TimeTrackLogic.Logic);
                // Vacations are loaded for the employee with no date range. Absences are loaded
                // only for this month.
                ArrayList employeeAbsences = vacations.GetVacations(idEmployee, false);
                ArrayList employeeAbsencesFromTable = absences.GetAbsencesArrayList(startDay, endDay, idEmployee, false);

                int workingDays = 0;
                int daysWorked = 0;
                int daysVacations = 0;
                int totalHours;
                int totalHoursSchedules = 0;
                // balanceExpected is the hours in one working day. It is used both for expected
                // hours and for vacation hours.
                int balanceMonthBefore = 0, balanceExpected = 8;

                // The balance stored for the month before becomes this month's starting balance.
                // If no row exists, it stays 0.
                DataTable empBalance = TimeTrackLogic.Logic.DbMethods.GetEmployeesMonthBalanceByMonthAndYear(idEmployee, startDay.AddMonths(-1).Month, startDay.AddMonths(-1).Year);
                if (empBalance != null && empBalance.Rows.Count > 0)
                {
                    balanceMonthBefore = Convert.ToInt32(empBalance.Rows[0]["balance"]);
                }

                while (startDay < endDay)
                {
                    Boolean isHoliday = TimeTrackLogic.Logic.Core.VerifyHolidays(startDay.Date, idEmployee);
                    Schedules schedules = new Schedules(TimeTrackLogic.Logic, idEmployee, startDay.Date);
                    // A working day is a weekday that is not a holiday, unless IgnoreHolidays is
                    // set, in which case holidays on weekdays also count.
                    if (startDay.DayOfWeek != DayOfWeek.Saturday && startDay.DayOfWeek != DayOfWeek.Sunday)
                    {
                        if (!isHoliday || (isHoliday && TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays))
                        {
                            workingDays++;
                        }
                    }

                    if (schedules.EmployeeHasSchedule)
                    {
                        // A day adds to daysWorked and to the scheduled minutes only when its
                        // schedule is not the special Oids.oidSchedules one, it is not an
                        // uncounted holiday, and the employee is not on vacation.
                        // ExpectedWorkHours of 7:30 adds 450 minutes.
                        if (schedules.SchedulesDto.IdSchedules.ToString() != Oids.oidSchedules)
                        {
                            if (!isHoliday || (isHoliday && TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays))
                            {
                                if (!vacations.IsOnVacationForDate(employeeAbsences, startDay.Date, false, out free1, out comment, out whatabsence, out free2))
                                {
                                    daysWorked++;
                                    totalHoursSchedules += schedules.SchedulesDto.ExpectedWorkHours.Hour * 60 + schedules.SchedulesDto.ExpectedWorkHours.Minute;
                                }
                            }
                        }
                    }


                    // Vacation wins over absence, and absence wins over holiday. Only one prefix
                    // is written and only one weekInfo entry is added per day, so Hashtable.Add
                    // never meets the same date twice.
                    if (vacations.IsOnVacationForDate(employeeAbsences, startDay.Date, false, out free2, out whatabsence, out comment, out free1))
                    {

                        //sum employee vacations
                        result.Rows[k]["gridColumnEmployeeDay" + startDay.Day.ToString()] = "F- ";
                        weekInfo.Add(startDay.Date, Parameters.OutsTypes.VACATION);
                        // This adds balanceExpected (8) per vacation working day. The
                        // "Férias"/gridColumnVacations total is therefore in hours, not days,
                        // which keeps it in the same unit as the expected-hours formula.
                        if (startDay.DayOfWeek != DayOfWeek.Saturday && startDay.DayOfWeek != DayOfWeek.Sunday && (!isHoliday || TimeTrackLogic.Logic.Parameters.ParametersDto.IgnoreHolidays))
                            daysVacations += balanceExpected;
                    }
                    else if (absences.IsOnAbsenceForDay(employeeAbsencesFromTable, startDay.Date, out comment, out whatabsence, out absenceInfo, out absenceDetail, out free1))
                    {
                        //sum employee absences
                        result.Rows[k]["gridColumnEmployeeDay" + startDay.Day.ToString()] = "A- ";
                        weekInfo.Add(startDay.Date, Parameters.OutsTypes.ABSENCE);
                    }
                    else if (isHoliday)
                    {
                        //sum holidays
                        result.Rows[k]["gridColumnEmployeeDay" + startDay.Day.ToString()] = "H- ";
                        weekInfo.Add(startDay.Date, Parameters.OutsTypes.HOLIDAY);
                    }


                    string scheduleAbbreviation = "gridColumnEmployeeDay" + startDay.Day.ToString();
                    // The schedule abbreviation is appended after any prefix. For example, a
                    // vacation day with abbreviation M becomes "F- M", and a normal day is just
                    // "M".
                    result.Rows[k][scheduleAbbreviation] = result.Rows[k][scheduleAbbreviation]?.ToString() + schedules.SchedulesDto.Abbreviation; // string

                    //The table to export
                    export.Rows[export.Rows.Count - 1][startDay.Day.ToString()] = result.Rows[k]["gridColumnEmployeeDay" + startDay.Day.ToString()];

                    //In fact, I only need to add if there is no schedule with the same name
                    if (schedulesDetails.Select("name = '" + schedules.SchedulesDto.Name?.Replace("'", "''") + "'").Length == 0 && schedules.SchedulesDto.Name != "Sem horário")
                    {
                        schedulesDetails.Rows.Add(new object[] { schedules.SchedulesDto.Name, schedules.SchedulesDto.Abbreviation, schedules.SchedulesDto.TextColor, schedules.SchedulesDto.Color, schedules.SchedulesDto.EntryHour.ToString("HH:mm"), schedules.SchedulesDto.ExitHour.ToString("HH:mm") });
                    }
                    startDay = startDay.AddDays(1);
                }




                // totalHours is hours still to work: expected hours, less the previous balance,
                // less vacation hours. For example, 22 working days, a previous balance of 4 and 2
                // vacation weekdays (16) give 176 - 4 - 16 = 156.
                result.Rows[k]["weekInfo"] = weekInfo;

                //calculate the balance -> left to right of the total table

                totalHours = workingDays * balanceExpected - balanceMonthBefore - daysVacations;
                // Minutes become whole hours by integer division, so 9615 minutes gives 160. The
                // balance is then scheduled hours minus hours to work, for example 160 - 156 = 4.
                totalHoursSchedules = totalHoursSchedules / 60;

                int totalBalance = totalHoursSchedules - totalHours;


                // The day and total columns are string-typed, so these integers are stored as
                // their text.
                result.Rows[k]["gridColumnBalanceMonthBefore"] = balanceMonthBefore;
                result.Rows[k]["gridColumnSchedules"] = daysWorked;
                result.Rows[k]["gridColumnVacations"] = daysVacations;
                result.Rows[k]["gridColumnHours"] = totalHours;
                result.Rows[k]["gridColumnHoursSchedules"] = totalHoursSchedules;
                result.Rows[k]["gridColumnBalance"] = totalBalance;



                //The table to export
                export.Rows[export.Rows.Count - 1]["Saldo mês anterior"] = result.Rows[k]["gridColumnBalanceMonthBefore"];
                export.Rows[export.Rows.Count - 1]["Turnos"] = result.Rows[k]["gridColumnSchedules"];
                export.Rows[export.Rows.Count - 1]["Férias"] = result.Rows[k]["gridColumnVacations"];
                export.Rows[export.Rows.Count - 1]["H. a trab."] = result.Rows[k]["gridColumnHours"];
                export.Rows[export.Rows.Count - 1]["H. horário"] = result.Rows[k]["gridColumnHoursSchedules"];
                export.Rows[export.Rows.Count - 1]["Saldo"] = result.Rows[k]["gridColumnBalance"];



                //update or add employee balance
                DataTable dtBalance = TimeTrackLogic.Logic.DbMethods.GetEmployeesMonthBalanceByMonthAndYear(idEmployee, month, year);
                // Regenerating the same month overwrites the stored balance. Regenerating an
                // earlier month changes the starting balance that the next month reads.
                if (dtBalance != null && dtBalance.Rows.Count > 0)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeesMonthBalance(dtBalance.Rows[0]["idEmployeesMonthBalance"].ToString(), totalBalance, month, year);
                }
                else
                {
                    TimeTrackLogic.Logic.DbMethods.AddEmployeesMonthBalance(idEmployee, totalBalance, month, year);
                }
            }

            // Clears the selected rows so the next run starts empty. result keeps its own copy.
            selectedEmployeesDetails.Rows.Clear();
        }
        catch (Exception ex)
        {
            // Setting result to null makes GenerateReport show the no-data alert and makes the
            // export button refuse to export.
            result = null;
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }

    }

    /// <summary>
    /// Adds one row per selected tree node that matches an employee id in loggedEmployeeEmployees.
    /// Department nodes and unknown keys are skipped.
    /// </summary>
    private void loadSelectedEmployees()
    {
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] row = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));

            if (row.Length == 0)
                continue;

            ListEmployeesSelected.Add(node.Key);
            selectedEmployeesDetails.Rows.Add(row[0].ItemArray);
        }
    }

    /// <summary>
    /// Creates a new export table and adds the day and total columns to both result and export.
    /// export gets Número and Nome, one column per day, then six total columns with display names.
    /// result gets the same days and totals under grid column names.
    /// </summary>
    private void BuildTableRes(int month, int year)
    {
        export = new DataTable();

        export.Columns.Add("Número", typeof(int));
        export.Columns.Add("Nome", typeof(string));

        DateTime startDay = new DateTime(year, month, 1);

        DateTime startDay1 = new DateTime(startDay.Year, startDay.Month, startDay.Day);


        // The code expects the grid to define columns named gridColumnEmployeeDay1 to 31. Days 29
        // to 31 are hidden first and shown again only if the month has them. For example, February
        // 2024 shows 1 to 29.
        ASPxGridView1.Columns["gridColumnEmployeeDay29"].Visible = false;
        ASPxGridView1.Columns["gridColumnEmployeeDay30"].Visible = false;
        ASPxGridView1.Columns["gridColumnEmployeeDay31"].Visible = false;

        //Fill the table based on the month chosen after the two first columns -> month days
        while (startDay1.Month == startDay.Month)
        {
            result.Columns.Add("gridColumnEmployeeDay" + startDay1.Day.ToString(), typeof(string));
            export.Columns.Add(startDay1.Day.ToString(), typeof(string));

            ASPxGridView1.Columns["gridColumnEmployeeDay" + startDay1.Day.ToString()].Visible = true;

            startDay1 = startDay1.AddDays(1);
        }

        //Rest of tables columns

        export.Columns.Add("Saldo mês anterior", typeof(string));
        // The totals are added in the same order generateData fills them, with each result column
        // paired to the export column beside it.
        result.Columns.Add("gridColumnBalanceMonthBefore", typeof(string));

        export.Columns.Add("Turnos", typeof(string));
        result.Columns.Add("gridColumnSchedules", typeof(string));

        export.Columns.Add("Férias", typeof(string));
        result.Columns.Add("gridColumnVacations", typeof(string));

        export.Columns.Add("H. a trab.", typeof(string));
        result.Columns.Add("gridColumnHours", typeof(string));

        export.Columns.Add("H. horário", typeof(string));
        result.Columns.Add("gridColumnHoursSchedules", typeof(string));

        export.Columns.Add("Saldo", typeof(string));
        result.Columns.Add("gridColumnBalance", typeof(string));



    }




    /// <summary>
    /// Fills the month combo only when Parameters.Months has items, then selects the current month.
    /// </summary>
    private void LoadComboMonth()
    {
        if (TimeTrackLogic.Logic.Parameters.Months.Count != 0)
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            ASPxComboBoxMonth.SelectedIndex = System.DateTime.Now.Month - 1;
        }
    }

    /// <summary>
    /// Offers three years with this year selected at index 1. generateData and HtmlRowCreated turn
    /// the index back into a year with SelectedIndex + Now.Year - 1.
    /// </summary>
    private void LoadDataComboBoxYear()
    {
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.Add(Convert.ToString(System.DateTime.Now.Year - 1), System.DateTime.Now.Year - 1);
        ASPxComboBoxYear.Items.Add(Convert.ToString(System.DateTime.Now.Year), System.DateTime.Now.Year);
        ASPxComboBoxYear.Items.Add(Convert.ToString(System.DateTime.Now.Year + 1), System.DateTime.Now.Year + 1);
        ASPxComboBoxYear.SelectedIndex = 1;
    }


    /// <summary>
    /// Colours each day cell of a grid row. The text that generateData wrote in result decides the
    /// colour: a holiday, vacation or absence prefix uses that type's colours, a known schedule
    /// abbreviation uses the schedule's colours, and other weekend days use the weekend colours.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Rows with no key value are left unstyled.
            if (e.KeyValue != null)
            {

                int employeeNumber = Convert.ToInt32(e.GetValue("number"));

                int monthBox = ASPxComboBoxMonth.SelectedIndex + 1;
                // Month and year are read again from the combos, the same way generateData
                // computes them, to walk the same month.
                int yearBoxStep = ASPxComboBoxYear.SelectedIndex + (System.DateTime.Now.Year - 1);

                // The grid row is tied to its result row by employee number.
                DataRow[] row = result.Select(String.Format("number = '{0}'", employeeNumber));

                if (row.Length == 0)
                    return;

                DateTime daySelected = new DateTime(yearBoxStep, monthBox, 1);

                DateTime monthChosenDay = new DateTime(daySelected.Year, daySelected.Month, daySelected.Day);

                while (monthChosenDay.Month == daySelected.Month)
                {
                    string format = row[0]["gridColumnEmployeeDay" + monthChosenDay.Day.ToString()].ToString();

                    if (format.StartsWith("H- "))
                    {
                        // Cell index Day + 2 assumes three grid cells come before the day 1 cell,
                        // so day 1 is cell 3.
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysTextColor);
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                    }
                    else if (format.StartsWith("F- "))
                    {
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor);
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor);
                    }
                    else if (format.StartsWith("A- "))
                    {
                        // Absence cells use a fixed colour, RGB 124, 146, 202, on white, instead
                        // of a parameter.
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(124, 146, 202)));
                        e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White));
                    }
                    else
                    {
                        // This branch runs only for cells without a prefix. The remaining text is
                        // the schedule abbreviation, which is compared with each legend row, and
                        // the loop stops at the first match.
                        bool isNormalSchedule = false;
                        format = format.Replace("H- ", "");
                        format = format.Replace("F- ", "");
                        format = format.Replace("A- ", "");

                        for (int i = 0; i < schedulesDetails.Rows.Count; ++i)
                        {
                            if (format == schedulesDetails.Rows[i]["abbreviation"].ToString())
                            {
                                //Schedule color
                                isNormalSchedule = true;
                                if (schedulesDetails.Rows[i]["textColor"].ToString().Contains("#"))
                                {
                                    // A colour with # is read as #RRGGBB in hex. For example,
                                    // #1A2B3C gives red 26, green 43 and blue 60. Any other value
                                    // is treated as a colour name.
                                    int r = Convert.ToInt32(schedulesDetails.Rows[i]["textColor"].ToString().Substring(1, 2), 16);
                                    int g = Convert.ToInt32(schedulesDetails.Rows[i]["textColor"].ToString().Substring(3, 2), 16);
                                    int b = Convert.ToInt32(schedulesDetails.Rows[i]["textColor"].ToString().Substring(5, 2), 16);
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(r, g, b)));
                                }
                                else
                                {
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromName(schedulesDetails.Rows[i]["textColor"].ToString())));
                                }

                                if (schedulesDetails.Rows[i]["color"].ToString().Contains("#"))
                                {
                                    int r = Convert.ToInt32(schedulesDetails.Rows[i]["color"].ToString().Substring(1, 2), 16);
                                    int g = Convert.ToInt32(schedulesDetails.Rows[i]["color"].ToString().Substring(3, 2), 16);
                                    int b = Convert.ToInt32(schedulesDetails.Rows[i]["color"].ToString().Substring(5, 2), 16);
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(r, g, b)));
                                    break;
                                }
                                else
                                {
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromName(schedulesDetails.Rows[i]["color"].ToString())));
                                    break;
                                }
                            }
                        }
                        // Cells with no matching schedule are coloured only when they fall on
                        // Saturday or Sunday. On other days they keep the grid's default style.
                        if (isNormalSchedule == false)
                        {
                            try
                            {
                                DayOfWeek conv = monthChosenDay.DayOfWeek;
                                if (conv == DayOfWeek.Sunday || conv == DayOfWeek.Saturday)
                                {
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("color", TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
                                    e.Row.Cells[monthChosenDay.Day + 2].Style.Add("background-color", TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }

                    monthChosenDay = monthChosenDay.AddDays(1);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Exports the export table built by generateData. If result is null or empty, an error alert
    /// is shown instead.
    /// </summary>
    protected void ASPxButtonExport_Click(object sender, EventArgs e)
    {
        if (result != null && result.Rows.Count > 0)
        {
            try
            {
                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {
                // The export DataTable becomes the first worksheet, named Relatório.
                wb.Worksheets.Add(export, "Relatório");

                // Files are written under the Downloads folder of the application root. A
                // backslash is added when the root path lacks one.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                    path += "\\";

                // The file name carries the time and a unique suffix, so each export writes its
                // own file.
                string datetime = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N");
                string pathFile = path + "Downloads\\ReportSchedulesMonthWithTotals" + datetime + ".xlsx";

                // Each column is widened to fit its longest value before saving.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(pathFile);

                // The browser opens the file from a link under PortalUrl/Downloads. The link must
                // name the same file that was just saved, and it is opened only if that file
                // exists.
                if (new FileInfo(pathFile).Exists)
                {

                    string downloadLink = TimeTrackLogic.PortalUrl + "Downloads/ReportSchedulesMonthWithTotals" + datetime + ".xlsx";
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + downloadLink + "','_blank');", true);
                }
                }
            }
            catch (Exception ex)
            {
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
        else
        {
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Error", "");
        }
    }
}
