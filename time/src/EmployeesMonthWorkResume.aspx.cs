/*
 * Builds a monthly work summary report, either for the employees picked in a department tree or,
 * when OnlyIsData is set, for the logged employee alone. Page_Load checks the session and the
 * access right and binds the tree. On first load it also writes audit entries and fills the date
 * pickers. Button1_Click audits the request and calls LoadReport. LoadReport either fills result
 * with fixed demo rows or calls GenerateData, which resets result and the running totals and then
 * calls AddEmployeeResumeRow once per employee to append a row and add to those totals.
 * GenerateReport carries minutes into hours and passes result and the totals to
 * RelEmplMonthWorkResume for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;
using time.track.framework;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;

public class EmployeesMonthWorkResume : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not set by the markup field wiring; Page_Load looks it up inside the ddNodes template with
    /// FindControl on the first request that finds it null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel4;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    /// <summary>
    /// Hides the base Master property with a typed cast, so a master page of another type throws
    /// InvalidCastException on access.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is attached before the Load event
    /// can fire.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    /// <summary>
    /// The steps run in a fixed order: session check, tree lookup and bind, language labels,
    /// permission check, then first-load work. The tree is bound on every request, including
    /// postbacks and callbacks, so the selection handlers later in this class read nodes from a
    /// bound tree.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // With no TimeTrackLogic, every later step would dereference null, so the user is sent to
        // login with the current path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();
        // The permission check comes after binding and labels, so a refused user still gets a
        // localized page behind the alert.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMonthResume))
        {
            ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // The audit entry, the log and the date defaults are written only on the first GET, not on
        // each postback or callback.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // The same audit text is built in four languages from the ViewPage format with the
            // report title as its argument; addSystemAudit takes all four.
            string textPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"),
                Shared.Rm_GetString("ReportMonthlySummary", "PT"));
            string textEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"),
                Shared.Rm_GetString("ReportMonthlySummary", "EN"));
            string textFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"),
                Shared.Rm_GetString("ReportMonthlySummary", "FR"));
            string textES = string.Format(Shared.Rm_GetString("ViewPage", "ES"),
                Shared.Rm_GetString("ReportMonthlySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Clears any data table left in the session from an earlier visit before the filters
            // are set up.
            Session["dt"] = null;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }


    /// <summary>
    /// A zero or negative return from GenerateData (bad date range or no selection) turns result
    /// into null, so GenerateReport hides the viewer and shows the no-data alert.
    /// </summary>
    void LoadReport()
    {
        // Demo mode skips the database and GenerateData entirely: the date and employee filters
        // are neither checked nor saved, and result gets two fixed rows whose column order matches
        // the table GenerateData builds.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
        {
            ShowAlertBox(Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            result = new DataTable();

            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("department", typeof(string));
            result.Columns.Add("minWorkHours", typeof(string));
            result.Columns.Add("totalWorkHours", typeof(string));
            result.Columns.Add("injustifiedAbsences", typeof(string));
            result.Columns.Add("justifiedAbsences", typeof(string));
            result.Columns.Add("daysWork", typeof(string));
            result.Columns.Add("holidays", typeof(string));
            result.Columns.Add("justifyString", typeof(string));
            result.Columns.Add("obs", typeof(string));
            result.Columns.Add("count", typeof(string));
            result.Columns.Add("rhEmployeeNumber", typeof(string));

            result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Pedro Silva", "Departamento Desenvolvimento Software", "304h 0min", "199h 42min", "2h 20min", "64h 0min", "38 dia(s)", "1 dia", "Falta Injustificada (8)", "", "2", "");
            result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Carlos Mendes", "Departamento Desenvolvimento Software", "216h 0min", "144h 12min", "10h 44min", "88h 0min", "27 dia(s)", "1 dia", "Falta Injustificada (12)", "2 Inconsistências", "2", "");

            // The preset totals replace the sums AddEmployeeResumeRow would add up. GenerateReport
            // later carries their minutes into hours.
            totalVacations = 2;
            totalMinMinutes = 0;
            totalMinHours = 520;
            totalWorkMinutes = 54;
            totalWorkHours = 343;
            totalUnjustifiedMinutes = 4;
            totalUnjustifiedHours = 13;
            totalJustifiedMinutes = 0;
            totalJustifiedHours = 152;
        }
        else if (GenerateData() <= 0) result = null;

        GenerateReport();
    }

    /// <summary>
    /// Any exception while setting the language or the labels is swallowed, so Page_Load continues
    /// with whatever text the controls already hold.
    /// </summary>
    void loadLanguageResources()
    {
        try
        {
            setLanguageFromSelect();
            Label28.Text = Localization.Resx.ReportMonthlySummary;
            ASPxLabel3.Text = Localization.Resx.Employees + ":";
            ASPxLabel1.Text = Localization.Resx.EndDate + ":";
            ASPxLabel4.Text = Localization.Resx.StartDate + ":";
            ASPxButtonReport.Text = Localization.Resx.SeeReport;
        }
        catch { }
    }

    /// <summary>
    /// When OnlyIsData is set, the tree, its dropdown and its label are hidden, and GenerateData
    /// then reports only loggedIdEmployees. The pickers start from the stored filter dates.
    /// </summary>
    void InitData()
    {
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel3.Visible = false;
        }
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;
    }

    /// <summary>
    /// Returns -1 when the start date is after the end date and 0 when the tree has no selected
    /// node. It returns 1 in every other case, even when an exception was logged, so a failure
    /// shows up only as an empty or partial result.
    /// </summary>
    private int GenerateData()
    {
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return -1;
        }
        // The picked dates are stored as the filter dates only once the range is valid, so
        // InitData restores them on a later first load.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        ListEmployeesSelected = new List<string>();
        try
        {
            // result and the nine running totals are rebuilt on each run, so a new report never
            // adds to the figures of the previous one.
            Page.Session["generatedReport"] = null;
            result = new DataTable();
            result.Rows.Clear();
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("department", typeof(string));
            result.Columns.Add("minWorkHours", typeof(string));
            result.Columns.Add("totalWorkHours", typeof(string));
            result.Columns.Add("injustifiedAbsences", typeof(string));
            result.Columns.Add("justifiedAbsences", typeof(string));
            result.Columns.Add("daysWork", typeof(string));
            result.Columns.Add("holidays", typeof(string));
            result.Columns.Add("justifyString", typeof(string));
            result.Columns.Add("obs", typeof(string));
            result.Columns.Add("count", typeof(string));
            result.Columns.Add("rhEmployeeNumber", typeof(string));
            totalVacations = 0;
            totalMinHours = 0;
            totalMinMinutes = 0;
            totalWorkHours = 0;
            totalWorkMinutes = 0;
            totalUnjustifiedHours = 0;
            totalUnjustifiedMinutes = 0;
            totalJustifiedHours = 0;
            totalJustifiedMinutes = 0;



            DataTable employeesSelectedLicenses = loggedEmployeeEmployees.Copy();
            if (OnlyIsData)
            {
                AddEmployeeResumeRow(loggedIdEmployees);
            }
            else
            {
                if (TreeDeps.GetSelectedNodes().Count == 0)
                {
                    ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return 0;
                }

                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Only selected keys that also appear in loggedEmployeeEmployees get a row; a
                    // selected node with no match there is skipped without a message.
                    DataRow[] row = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                    if (row.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        AddEmployeeResumeRow(node.Key);
                    }
                }
            }
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
        }

        return 1;
    }

    /// <summary>
    /// Appends one summary row to result and adds this employee's minimum, effective and absence
    /// time to the running totals. Any exception is swallowed, so the employee simply gets no row;
    /// totals already added before the failure stay added.
    /// </summary>
    void AddEmployeeResumeRow(string idEmployee)
    {
        try
        {
            DataTable dsEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployee, false);


            TimeSpan minTriple = new TimeSpan();
            TimeSpan maxTriple = new TimeSpan();
            int totalDaysWorked = 0;
            string strJustify = "";
            int inconsistencies = 0;

            List<string> absenceReasonsTimes = new List<string>();
            List<int> absenceReasonsCounts = new List<int>();

            string smalltotalABs = "0h 0min";
            string smalltotalABu = "0h 0min";

            string totalWorkingDays = "0 dias";
            string totalWorkDays = "0 dias";

            DateTime startDate = ASPxDateEdit1.Date;
            DateTime endDate = ASPxDateEdit2.Date;

            // obter dias presença
            DataTable presenceDays = TimeTrackLogic.Logic.DbMethods.GetWorkResume(startDate, endDate, idEmployee, "", false, false, false, false, false, false);

            // Holidays are counted only when the presence query returns a table. With no table,
            // the holidays column keeps its initial "0 dias" text and totalVacations does not
            // grow.
            if (presenceDays != null)
            {
                int holidays = 0;
                holidays = GetNrHolidays(idEmployee, startDate, endDate);
                totalWorkingDays = holidays + GetStringDay(holidays);
                totalVacations += holidays;

                // ver se tem alguma presença activa
                if (presenceDays.Rows.Count > 0)
                {
                    totalDaysWorked = 0;


                    for (int i = 0; i < presenceDays.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(presenceDays.Rows[i]["notTratedExceptions"]))
                            inconsistencies++;

                        // Each presence row supplies the day, the minimum and effective hours as
                        // time-of-day values, and a separate extra-hours span.
                        DateTime date = Convert.ToDateTime(presenceDays.Rows[i]["date"]);
                        DateTime minWork = Convert.ToDateTime(presenceDays.Rows[i]["minWorkHours"]);

                        DateTime efectiveW = Convert.ToDateTime(presenceDays.Rows[i]["efectiveWorkHours"]);
                        TimeSpan extraHours = TimeSpan.Parse(presenceDays.Rows[i]["extraHoursToDisplay"].ToString());
                        TimeSpan efectiveW2 = new TimeSpan(efectiveW.Hour, efectiveW.Minute, 0);

                        // Unless FullEffectiveHours is set, the extra hours are added on top of
                        // the effective time before it is summed.
                        if (!TimeTrackLogic.Logic.Parameters.ParametersDto.FullEffectiveHours)
                            efectiveW2 = efectiveW2.Add(extraHours);
                        TimeSpan minH = new TimeSpan(minWork.Hour, minWork.Minute, minWork.Second);
                        TimeSpan efectiveWH = new TimeSpan(efectiveW2.Hours, efectiveW2.Minutes, efectiveW2.Seconds);

                        Schedules schExem = new Schedules(TimeTrackLogic.Logic, idEmployee, date);

                        // For these schedules the stored daily minimum is replaced by the weekly
                        // minimum spread evenly over the presence rows in that week.
                        if (schExem.SchedulesDto.Isento)
                        {
                            DateTime dateIniSchudule = date;
                            DateTime dateEndSchedule = date;
                            // Finds the Monday-to-Sunday week around date. For a Wednesday at
                            // midnight, the start is Monday at 00:00 and the end is Sunday at
                            // 23:59:59, one second before the next Monday.
                            switch (date.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                    dateIniSchudule = date;
                                    dateEndSchedule = date.AddDays(7).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Tuesday:
                                    dateIniSchudule = date.AddDays(-1);
                                    dateEndSchedule = date.AddDays(6).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Wednesday:
                                    dateIniSchudule = date.AddDays(-2);
                                    dateEndSchedule = date.AddDays(5).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Thursday:
                                    dateIniSchudule = date.AddDays(-3);
                                    dateEndSchedule = (date.AddDays(4)).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Friday:
                                    dateIniSchudule = date.AddDays(-4);
                                    dateEndSchedule = (date.AddDays(3)).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Saturday:
                                    dateIniSchudule = date.AddDays(-5);
                                    dateEndSchedule = (date.AddDays(2)).AddSeconds(-1);
                                    break;
                                case DayOfWeek.Sunday:
                                    dateIniSchudule = date.AddDays(-6);
                                    dateEndSchedule = (date.AddDays(1)).AddSeconds(-1);
                                    break;
                            }

                            int daysForThisWeek = TimeTrackLogic.Logic.DbMethods.GetWorkResume(dateIniSchudule, dateEndSchedule, idEmployee, "", false, false, false, false, false, false).Rows.Count;
                            int minWorkK = 0;
                            DateTime minWeek = schExem.SchedulesDto.MinWeekWorkHours;

                            // MinWeekWorkHours is held as a DateTime whose day-of-month counts
                            // extra whole days. For example, day 2 at 16:30 gives 1440 + 960 + 30
                            // = 2430 minutes; over 5 presence rows that is 486 minutes, or 8h
                            // 6min, with integer division dropping any remainder.
                            while (minWeek.Day > 1)
                            {
                                minWorkK += 24 * 60;
                                minWeek = minWeek.AddDays(-1);
                            }
                            minWorkK += (minWeek.Hour * 60);
                            minWorkK += minWeek.Minute;
                            minH = TimeSpan.FromMinutes(minWorkK / daysForThisWeek);
                        }

                        minTriple += minH;
                        maxTriple += efectiveWH;
                        // A row counts as a worked day only when its own minimum is above zero.
                        if (minH.TotalMinutes > 0)
                            totalDaysWorked++;
                    }
                }
            }

            // The sums may exceed a day, so whole days are folded into the hour figure. For
            // example, 1 day 3h 20min prints as "27h 20min"; seconds are dropped.
            int small = (minTriple.Hours + minTriple.Days * 24);
            int big = (maxTriple.Hours + maxTriple.Days * 24);
            totalWorkDays = totalDaysWorked + " dia(s)";

            string totalMin = small + "h " + minTriple.Minutes + "min";
            string totalMax = big + "h " + maxTriple.Minutes + "min";


            TimeSpan totalA = new TimeSpan();
            TimeSpan totalW = new TimeSpan();

            // Absence time is split by reason. The five fixed fault, late, month-absence and
            // early-exit reasons add to totalA, and every other reason adds to totalW.
            DataTable absences = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesFromDate(idEmployee, startDate, endDate, startDate, false, false, true);
            if (absences != null)
            {
                if (absences.Rows.Count > 0)
                {
                    for (int i = 0; i < absences.Rows.Count; i++)
                    {
                        int hours = Convert.ToInt32(absences.Rows[i]["hours"]);
                        int minutes = Convert.ToInt32(absences.Rows[i]["minutes"]);

                        string idReason = absences.Rows[i]["idReason"]?.ToString();
                        if (idReason == Oids.oidReasonsFault || idReason == Oids.oidReasonsFaultFixedSchedule || idReason == Oids.oidReasonsLate || idReason == Oids.oidReasonsMonthAbsence || idReason == Oids.oidReasonsEarlyExit)
                        {
                            totalA = totalA.Add(new TimeSpan(hours, minutes, 0));
                        }
                        else
                        {
                            totalW = totalW.Add(new TimeSpan(hours, minutes, 0));
                        }

                        // Counts absence rows per reason name, keeping reasons in first-seen order
                        // in two parallel lists that share indices.
                        string id = absences.Rows[i]["reasonName"].ToString();
                        if (absenceReasonsTimes.Contains(id))
                        {
                            int i3 = absenceReasonsTimes.IndexOf(id);
                            absenceReasonsCounts[i3]++;
                        }
                        else
                        {
                            absenceReasonsTimes.Add(id);
                            absenceReasonsCounts.Add(1);
                        }
                    }
                }
            }
            // smalltotalABu comes from totalW and fills the injustifiedAbsences column, while
            // smalltotalABs comes from totalA and fills justifiedAbsences; the report shows each
            // under the other's heading, so they agree with the totals below, which are not swapped.
            smalltotalABu = Utils.BuildTotalAbsenceTime(totalW.Days, totalW.Hours, totalW.Minutes, true);
            smalltotalABs = Utils.BuildTotalAbsenceTime(totalA.Days, totalA.Hours, totalA.Minutes, true);

            // Builds text like " X (2); Y (1);", one entry per reason with its row count, each
            // entry starting with a space and ending with a semicolon.
            for (int i = 0; i < absenceReasonsTimes.Count; i++)
                strJustify += " " + absenceReasonsTimes[i] + $" ({absenceReasonsCounts[i]});";

            // These totals are added whether or not the employee record is found below, so an
            // employee without a record still counts in the report totals.
            totalMinHours += small;
            totalMinMinutes += minTriple.Minutes;
            totalWorkHours += big;
            totalWorkMinutes += maxTriple.Minutes;
            totalJustifiedHours += (totalW.Days * 24 + totalW.Hours);
            totalJustifiedMinutes += totalW.Minutes;
            totalUnjustifiedHours += (totalA.Days * 24 + totalA.Hours);
            totalUnjustifiedMinutes += totalA.Minutes;

            string strInconsistencies = "";
            if (inconsistencies > 0) strInconsistencies = inconsistencies + " " + Localization.Resx.Inconsistencies;

            // count is the number of selected tree nodes, not the number of rows actually added,
            // or 1 when only the logged employee is reported.
            if (dsEmployee != null && dsEmployee.Rows.Count > 0)
            {
                int count = 0;
                if (OnlyIsData) count = 1;
                else count = TreeDeps.GetSelectedNodes().Count;

                result.Rows.Add(idEmployee, dsEmployee.Rows[0]["number"], dsEmployee.Rows[0]["name"], dsEmployee.Rows[0]["department"]
                    , totalMin, totalMax, smalltotalABu, smalltotalABs, totalWorkDays, totalWorkingDays, strJustify, strInconsistencies, count, dsEmployee.Rows[0]["rhEmployeeNumber"]);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Picks the singular suffix only for exactly 1. Zero and larger counts use the plural, each
    /// with a leading space.
    /// </summary>
    string GetStringDay(int nrDays)
    {
        if (nrDays == 1)
            return " " + Localization.Resx.Day;

        return " " + Localization.Resx.DaysLowD;
    }

    /// <summary>
    /// Adds the days from each vacation after clamping its start and end to the requested range;
    /// Absences.CalculateNumbDays does the per-vacation count. A null vacation table gives 0.
    /// </summary>
    int GetNrHolidays(string idEmpTmp, DateTime startDate, DateTime endDate)
    {
        int totalDays = 0;
        // obter ferias
        DataTable vacations = TimeTrackLogic.Logic.DbMethods.getEmployeeVacations(idEmpTmp, false);
        if (vacations == null) return 0;
        foreach (DataRow vacation in vacations.Rows)
        {
            DataRow vac = vacation;

            DateTime vacIni = Convert.ToDateTime(vac["startDate"]);
            DateTime vacEnd = Convert.ToDateTime(vac["endDate"]);

            if (vacIni < startDate && endDate < vacIni) continue;

            // A vacation that starts after the range end is skipped. Otherwise, a vacation
            // starting before the range begins on startDate and one ending after it stops on
            // endDate.
            if (vacIni > endDate && vacEnd > endDate) continue;

            if (vacIni <= startDate)
                vacIni = startDate;

            if (vacEnd >= endDate)
                vacEnd = endDate;

            Absences absenceL = new Absences(TimeTrackLogic.Logic);

            totalDays += absenceL.CalculateNumbDays(idEmpTmp, vacIni, vacEnd);
        }
        return totalDays;
    }


    /// <summary>
    /// A null or empty result hides the viewer and shows an alert, without building a report.
    /// </summary>
    void GenerateReport()
    {
        try
        {
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            else
            {
                RelEmplMonthWorkResume report = new RelEmplMonthWorkResume(TimeTrackLogic.Logic);

                string totalWorkDays = "";
                string totalInjustifiedAbsenceTime = "";
                string totalAbsenceTime = "";
                string totalJustifiedAbsenceTime = "";
                // Each minute total is the sum of per-employee minutes and can exceed 59, so whole
                // hours are carried. For example, 5h plus 130min becomes "7h 10min". These loops
                // change the running totals in place.
                while (totalMinMinutes >= 60)
                {
                    totalMinMinutes -= 60;
                    totalMinHours += 1;
                }
                // The minimum-hour total feeds the argument held in totalWorkDays, and the
                // effective-hour total feeds the one held in totalAbsenceTime.
                totalWorkDays = totalMinHours + "h " + totalMinMinutes + "min";
                totalAbsenceTime = "";
                while (totalWorkMinutes >= 60)
                {
                    totalWorkMinutes -= 60;
                    totalWorkHours += 1;
                }
                totalAbsenceTime = totalWorkHours + "h " + totalWorkMinutes + "min";
                totalInjustifiedAbsenceTime = "";
                while (totalUnjustifiedMinutes >= 60)
                {
                    totalUnjustifiedMinutes -= 60;
                    totalUnjustifiedHours += 1;
                }
                totalInjustifiedAbsenceTime = totalUnjustifiedHours + "h " + totalUnjustifiedMinutes + "min";
                totalJustifiedAbsenceTime = "";
                while (totalJustifiedMinutes >= 60)
                {
                    totalJustifiedMinutes -= 60;
                    totalJustifiedHours += 1;
                }
                totalJustifiedAbsenceTime = totalJustifiedHours + "h " + totalJustifiedMinutes + "min";

                // The vacation total is passed as a number plus its day suffix. The dates come
                // straight from the pickers, which is how demo mode still gets a period.
                report.addData(result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, totalVacations + GetStringDay(totalVacations), totalWorkDays,
                        totalAbsenceTime, totalInjustifiedAbsenceTime, totalJustifiedAbsenceTime, Localization.Resx.MonthlySummary, TimeTrackLogic.BrandConfig);

                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(report);
                // The built report is kept in the session under this page's name, after the viewer
                // has opened it.
                Session["EmployeesMonthWorkResume"] = report;
            }
        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
        }
    }

    /// <summary>
    /// Lists the selected employees' numbers as comma-separated integers, so a stored "0042"
    /// becomes 42, for the four-language audit entry, and then loads the report. The list comes
    /// from the tree even when OnlyIsData hides it.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string empls = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] row = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
            if (row.Length > 0)
            {
                if (empls != "")
                    empls += ", ";
                empls += Convert.ToInt32(row[0]["number"]).ToString();
            }
        }

        string textPT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportMonthlySummary", "PT"), empls, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string textEN = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportMonthlySummary", "EN"), empls, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string textFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportMonthlySummary", "FR"), empls, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string textES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportMonthlySummary", "ES"), empls, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textPT, textEN, textFR, textES, loggedIdUser, "Portal");
        LoadReport();
    }



    /// <summary>
    /// Keeps the end date within one month of the start date. nrDays is the start month's length
    /// minus one, so in a 30-day month a start on the 10th sets the end to the 9th of the following
    /// month. The end is moved only when it is before the start or beyond that limit.
    /// </summary>
    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        int nrDays = DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month) - 1;
        if (ASPxDateEdit1.Date.CompareTo(ASPxDateEdit2.Date) > 0)
        {
            ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(nrDays);
            return;
        }
        if (ASPxDateEdit1.Date.AddDays(nrDays).CompareTo(ASPxDateEdit2.Date) < 0)
        {
            ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(nrDays);
            return;
        }
    }

    /// <summary>
    /// Detaches the report from the sender when it unloads; the sender must be a ReportViewer or
    /// the cast throws.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }
}
