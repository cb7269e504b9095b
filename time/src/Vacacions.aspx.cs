/*
 * Builds a yearly vacation report for a chosen set of employees and shows it in a DevExpress
 * document viewer. Page_Load checks the session, rebinds the department and employee tree on every
 * request and checks the user's permission. On the first request only, it writes an audit entry
 * and fills the year list. Clicking the report button writes an audit entry and calls LoadReport.
 * LoadReport fills dtResultVacacions and dtSelectedDepartments, either with a fixed sample table
 * in demo mode or through GenerateData's per-month database queries. GenerateReport then reads
 * those two tables to pick one of three report classes and open it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using ExcelDataReader;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Page = System.Web.UI.Page;
using time.track.utils.Shared;

public class Vacacions : BasePage
{
    /// <summary>
    /// Working set of employee rows that GenerateData fills, either from the logged employee alone
    /// or from the tree selection. It is then copied into dtResultVacacions, which receives the
    /// computed columns.
    /// </summary>
    private DataTable employees;
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not wired by the designer. Page_Load looks it up inside the ddNodes dropdown whenever the
    /// field is still null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel6;
    protected ASPxComboBox ASPxComboBoxYear;
    protected ASPxCheckBox ASPxCheckBoxShowPeriodTotal;
    protected ASPxCheckBox ASPxCheckBoxGroupConsecutivePeriods;
    protected ASPxCheckBox ASPxCheckBoxGroupByDepartment;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    protected override void OnInit(EventArgs e)
    {
        // Subscribes Page_Load to the Load event before base initialisation runs, so the handler
        // is registered when Load fires.
        InitializeComponent();
        base.OnInit(e);
    }
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing logic object is treated as an expired session. The current path goes to the
        // login redirect, and the return keeps the null object from being used below.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // The tree is bound on every request, postbacks included, so GetSelectedNodes in
        // GenerateData and Button1_Click has nodes to read.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();


        // Texts are localised before the permission check, so they are set even when the check
        // stops the page.
        loadLanguageResources();
        // A user without the vacations-report function gets a warning that points to HomeUrl, and
        // the rest of the load is skipped.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsVacations))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // First display only: expand the tree, audit the view, log it, clear Session["dt"], fill
        // the year combo and restore the tree's checked employees.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // Each language's "ViewPage" template is formatted with the report name in that same
            // language. All four strings go to one addSystemAudit call.
            var logPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"),
                time.track.logic.Shared.Rm_GetString("ReportVacation", "PT"));
            var logEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"),
                time.track.logic.Shared.Rm_GetString("ReportVacation", "EN"));
            var logFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"),
                time.track.logic.Shared.Rm_GetString("ReportVacation", "FR"));
            var logES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"),
                time.track.logic.Shared.Rm_GetString("ReportVacation", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES,
                loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        // The language is set first, before any of the Resx texts below are read.
        setLanguageFromSelect();
        Label28.Text = Resx.ReportVacation;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel6.Text = Resx.Year + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
        ASPxCheckBoxShowPeriodTotal.Text = Resx.PresentTotalPeriods;
        ASPxCheckBoxShowPeriodTotal.ToolTip = Resx.WithThisActiveOptionTheDaysArePresentedAsFollowsRatherThan;
        ASPxCheckBoxGroupConsecutivePeriods.Text = Resx.GroupConsecutivePeriods;
        ASPxCheckBoxGroupConsecutivePeriods.ToolTip =
            Resx.WithThisActiveOptionConsecutivePeriodsInWhichTheyHaveClearancesInTheMiddleAreGroupedInASinglePeriod;
        
    }

    #region InitData
    private void InitData()
    {
        // With OnlyIsData the employee picker is hidden and GenerateData uses only the logged
        // employee's own row.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }
        //Years
        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        // Index 10 is preselected. GenerateData and GenerateReport turn the index, not the item
        // text, into a year as SelectedIndex + (current year - 10). So index 10 gives the current
        // year Y, and index 0 gives Y - 10.
        ASPxComboBoxYear.SelectedIndex = 10;
    }
    #endregion


    #region GenerateData

    /// <summary>
    /// Fills dtResultVacacions with one row per employee: twelve month cells of day text plus
    /// totals for used, enjoyed, pending, older and next-year days, and the yearly balance. It also
    /// collects the distinct departments into dtSelectedDepartments. It returns 1 whether or not it
    /// succeeds. On an exception it logs the error and sets dtResultVacacions to null, so
    /// GenerateReport shows its no-data alert.
    /// </summary>
    private int GenerateData()
    {
        try
        {
            // The selected-employee list and the session's generated report are reset on each run,
            // before any rows are read.
            ListEmployeesSelected = new List<string>();
            Page.Session["generatedReport"] = null;
            double totAllVacations = 0;
            if (OnlyIsData)
                employees = loggedEmployeeDataTable.Copy();
            else
            {
                // Clone copies only the schema. A row is added for each selected tree node whose
                // key matches an idEmployees value, using the first match. Nodes with no matching
                // employee row are skipped.
                employees = loggedEmployeeEmployees.Clone();
                foreach (var notSelNode in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] foundRows = loggedEmployeeEmployees.Select(
                        string.Format("idEmployees = '{0}'", notSelNode.Key));
                    if (foundRows.Length > 0 )
                    {
                        ListEmployeesSelected.Add(notSelNode.Key);
                        employees.Rows.Add(foundRows[0].ItemArray);
                    }
                }
            }
            int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);
            
            dtResultVacacions = new DataTable();
            // The result starts as a copy of the employee rows, so the report keeps their original
            // columns. createGridColumns then adds the computed ones.
            dtResultVacacions = employees.Copy();
            // Must exist before createGridColumns, which clears and redefines its columns.
            dtSelectedDepartments = new DataTable();

            createGridColumns();

            var currentEmployee = string.Empty;
            for (int line = 0; line < dtResultVacacions.Rows.Count; line++)
            {
                // The employee key is read from idEmployees when that column exists, otherwise
                // from id.
                if (dtResultVacacions.Columns.Contains("idEmployees"))
                    currentEmployee = dtResultVacacions.Rows[line]["idEmployees"].ToString();
                else
                    currentEmployee = dtResultVacacions.Rows[line]["id"].ToString();
                // Per-employee counters are reset for each row. totAllVacations lives outside this
                // loop and is reset after its use further down.
                double vacancies = 0; double totVacancies = 0;
                double balance; double notApprovedDays;

                double enjoyed = 0; double older = 0;
                double monthVacations = 0; double totalVacationsHour = 0;
                double notApproved = 0;
                double absencesNextYear = 0;

                for (int month = 1; month < 13; month++)
                {
                    // Collects the day numbers shown in this month's cell, from approved vacation
                    // and from absences shown in vacations.
                    List<int> days = new List<int>();
                    DataTable employeeMonthVacations = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMonthVacations(currentEmployee, year, month, false);

                    monthVacations = 0;
                    for (int vac = 0; vac < employeeMonthVacations.Rows.Count; vac++)
                    {
                        if (Convert.ToBoolean(employeeMonthVacations.Rows[vac]["approved"]))
                        {
                            var d1 = Convert.ToDateTime(employeeMonthVacations.Rows[vac]["startDate"]);
                            var d2 = Convert.ToDateTime(employeeMonthVacations.Rows[vac]["endDate"]);

                            // Moves runDate forward from the request start to the first day of the
                            // month being processed. For a request starting on the 28th of month
                            // 2, processing month 3 stops at day 1. Only the month number is
                            // compared, not the year.
                            var runDate = d1;
                            for (; runDate.Month < month; runDate = runDate.AddDays(1))
                            {
                            }

                            // A request from the 30th of December to the 3rd of January, processed
                            // for January: 12 < 1 is false, so the loop above does not move. This
                            // loop skips the 30th and 31st and stops on the 1st.
                            if (d1.Month == 12 && d2.Month == 1 && month == 1)
                            {
                                for (; runDate.Month == 12; runDate = runDate.AddDays(1))
                                {
                                }
                            }

                            // Counts days while runDate stays inside this month and does not pass
                            // the request's end date.
                            for (; runDate.Month == month && runDate <= d2; runDate = runDate.AddDays(1))
                            {
                                // Each counted day is added to the cell. When the request's
                                // numberDays is below 1, each day adds 0.5 to the month total,
                                // otherwise 1.
                                days.Add(runDate.Day);

                                //count Vacations
                                if (Convert.ToInt32(employeeMonthVacations.Rows[vac]["numberDays"]) < 1)
                                {
                                    monthVacations += 0.5; //meio dia
                                    // Days only count as enjoyed when the day itself is before
                                    // now. Future approved days count towards the month total but
                                    // not towards enjoyed.
                                    if (runDate < DateTime.Now)
                                        enjoyed += 0.5; //meio dia
                                }
                                else
                                {
                                    monthVacations += 1;
                                    if (runDate < DateTime.Now)
                                        enjoyed++;
                                }
                            }
                        }
                        else
                        {

                            // Requests that are not approved are not shown in the month cell. They
                            // add only to the pending total, one unit for each of their days in
                            // this month.
                            var p1 = Convert.ToDateTime(employeeMonthVacations.Rows[vac]["startDate"]);
                            var p2 = Convert.ToDateTime(employeeMonthVacations.Rows[vac]["endDate"]);
                            for (var pDate = p1; pDate <= p2; pDate = pDate.AddDays(1))
                            {
                                // The walk covers the whole request, which can span months. Only
                                // days in this month and year count. A request from the 30th to
                                // the 2nd of the next month adds 2 units (or 1 for a half-day
                                // request) when the month being processed is its start month.
                                if (pDate.Month != month || pDate.Year != year)
                                    continue;
                                if (Convert.ToInt32(employeeMonthVacations.Rows[vac]["numberDays"]) < 1)
                                    notApproved += 0.5;//meio dia
                                else
                                    notApproved += 1.0;
                            }
                        }
                    }

                    // Absences that discount vacation add to the month total. Those starting
                    // before now also add to enjoyed. None of them add day numbers to the cell.
                    DataTable employeeAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacations(currentEmployee, year, month);
                    //decrement day or half day in generable
                    if (employeeAbsences != null)
                        foreach (DataRow absence in employeeAbsences.Rows)
                        {
                            TimeSpan duration = new TimeSpan(Convert.ToInt32(absence["hours"]), Convert.ToInt32(absence["minutes"]), 0);
                            // More than 300 minutes counts as a full day, otherwise as half. For
                            // example, 8h00 (480 min) counts 1 and 4h30 (270 min) counts 0.5.
                            if (duration.TotalMinutes > 300)
                            {
                                monthVacations++;
                                totalVacationsHour++;
                                if (Convert.ToDateTime(absence["startDate"]) < DateTime.Now)
                                    enjoyed += 1.0;
                            }
                            else
                            {
                                monthVacations += 0.5;
                                totalVacationsHour += 0.5;
                                if (Convert.ToDateTime(absence["startDate"]) < DateTime.Now)
                                    enjoyed += 0.5;
                            }
                        }

                    // These absences only add their start day to the cell text. They change no
                    // counter.
                    DataTable employeeAbsences2 =
                        TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesShowInVacations(currentEmployee, year, month);
                    if (employeeAbsences2 != null)
                        foreach (DataRow absence in employeeAbsences2.Rows)
                        {
                            days.Add(Convert.ToDateTime(absence["startDate"]).Day);
                        }

                    // Days from both sources are merged, so sorting puts them in order before the
                    // cell text is built. The two checkbox flags are passed along with the days.
                    days.Sort();
                    var cellTextMonth = Utils.BuildVacationsString(TimeTrackLogic.Logic, currentEmployee, month, year,
                        days, ASPxCheckBoxShowPeriodTotal.Checked, ASPxCheckBoxGroupConsecutivePeriods.Checked);


                    // Uses the same 300-minute rule as above. The result adds only to
                    // absencesNextYear, which accumulates over all twelve months, not to the month
                    // total.
                    DataTable nextYearVacationsDiscount = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacationsNextYear(currentEmployee, year, month);
                    if (nextYearVacationsDiscount != null)
                        foreach (DataRow absence in nextYearVacationsDiscount.Rows)
                        {
                            TimeSpan duration = new TimeSpan(Convert.ToInt32(absence["hours"]), Convert.ToInt32(absence["minutes"]), 0);
                            if (duration.TotalMinutes > 300)
                            {
                                absencesNextYear++;
                            }
                            else
                            {
                                absencesNextYear += 0.5;
                            }
                        }

                    // Each month's text goes into its own column, gridColumnEmployee1 to
                    // gridColumnEmployee12, created by createGridColumns.
                    dtResultVacacions.Rows[line]["gridColumnEmployee" + month.ToString()] = cellTextMonth;

                    totAllVacations = totAllVacations + monthVacations;
                    monthVacations = 0;
                }

                notApprovedDays = notApproved;

                DataTable employeeYearVacationsResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(currentEmployee, year);
                // Without a resume row, totVacancies is 0 and older stays 0. The balance is then
                // minus the used and pending days.
                if (employeeYearVacationsResume.Rows.Count > 0)
                {
                    double total = SharedUtils.GetDouble(employeeYearVacationsResume.Rows[0]["total"], 0d);
                    older = SharedUtils.GetDouble(employeeYearVacationsResume.Rows[0]["older"], 0d);
                    totVacancies = total + older;
                }
                else
                    totVacancies = 0;
                vacancies = totAllVacations; 
                // Balance is entitlement minus used days minus pending days. For example, total 22
                // and older 3 give 25. With 10 used and 2 pending, the balance is 25 - 10 - 2 =
                // 13.
                balance = ((totVacancies - vacancies) - notApprovedDays);
                // Reset here because totAllVacations is declared outside the employee loop and
                // would otherwise carry into the next employee.
                totAllVacations = 0;
                // The summary columns are string-typed and hold one-decimal text. "#0.0" formats
                // 10.5 as "10.5" and 0 as "0.0".
                dtResultVacacions.Rows[line]["vacancies"] = vacancies.ToString("#0.0");
                dtResultVacacions.Rows[line]["totVacancies"] = totVacancies.ToString("#0.0");
                dtResultVacacions.Rows[line]["Saldo"] = balance.ToString("#0.0");
                dtResultVacacions.Rows[line]["enjoyed"] = enjoyed.ToString("#0.0");
                dtResultVacacions.Rows[line]["notApproved"] = notApprovedDays.ToString("#0.0");
                // depName is copied from the department column, and the department list below
                // reads it.
                dtResultVacacions.Rows[line]["depName"] = dtResultVacacions.Rows[line]["department"].ToString();
                dtResultVacacions.Rows[line]["older"] = older.ToString("#0.0");

                dtResultVacacions.Rows[line]["absencesNextYear"] = absencesNextYear.ToString("#0.0");


                // A department is added only the first time its idDepartment appears. The result
                // is a distinct list that the grouped report receives.
                if (dtSelectedDepartments.Select(string.Format("idDepartment = '{0}'", dtResultVacacions.Rows[line]["idDepartment"])).Length == 0)
                {
                    dtSelectedDepartments.Rows.Add(new object[] { dtResultVacacions.Rows[line]["idDepartment"].ToString(), dtResultVacacions.Rows[line]["depName"].ToString() });
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            dtResultVacacions = null;
        }
        return 1;
    }

    /// <summary>
    /// Adds each month and summary column only when it is missing, since the copied employee table
    /// may already hold some of them. It rebuilds dtSelectedDepartments' two-column schema on every
    /// call. It must run after both tables are assigned.
    /// </summary>
    private void createGridColumns()
    {
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee1"))
            dtResultVacacions.Columns.Add("gridColumnEmployee1", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee2"))
            dtResultVacacions.Columns.Add("gridColumnEmployee2", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee3"))
            dtResultVacacions.Columns.Add("gridColumnEmployee3", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee4"))
            dtResultVacacions.Columns.Add("gridColumnEmployee4", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee5"))
            dtResultVacacions.Columns.Add("gridColumnEmployee5", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee6"))
            dtResultVacacions.Columns.Add("gridColumnEmployee6", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee7"))
            dtResultVacacions.Columns.Add("gridColumnEmployee7", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee8"))
            dtResultVacacions.Columns.Add("gridColumnEmployee8", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee9"))
            dtResultVacacions.Columns.Add("gridColumnEmployee9", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee10"))
            dtResultVacacions.Columns.Add("gridColumnEmployee10", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee11"))
            dtResultVacacions.Columns.Add("gridColumnEmployee11", typeof(string));
        if (!dtResultVacacions.Columns.Contains("gridColumnEmployee12"))
            dtResultVacacions.Columns.Add("gridColumnEmployee12", typeof(string));
        if (!dtResultVacacions.Columns.Contains("vacancies"))
            dtResultVacacions.Columns.Add("vacancies", typeof(string));
        if (!dtResultVacacions.Columns.Contains("totVacancies"))
            dtResultVacacions.Columns.Add("totVacancies", typeof(string));
        if (!dtResultVacacions.Columns.Contains("Saldo"))
            dtResultVacacions.Columns.Add("Saldo", typeof(string));
        if (!dtResultVacacions.Columns.Contains("enjoyed"))
            dtResultVacacions.Columns.Add("enjoyed", typeof(string));
        if (!dtResultVacacions.Columns.Contains("notApproved"))
            dtResultVacacions.Columns.Add("notApproved", typeof(string));
        if (!dtResultVacacions.Columns.Contains("depName"))
            dtResultVacacions.Columns.Add("depName", typeof(string));
        if (!dtResultVacacions.Columns.Contains("older"))
            dtResultVacacions.Columns.Add("older", typeof(string));
        if (!dtResultVacacions.Columns.Contains("absencesNextYear"))
            dtResultVacacions.Columns.Add("absencesNextYear", typeof(string));

        dtSelectedDepartments.Columns.Clear();
        dtSelectedDepartments.Columns.Add("idDepartment", typeof(string));
        dtSelectedDepartments.Columns.Add("depName", typeof(string));
    }
    #endregion

    #region GenerateReport

    /// <summary>
    /// An empty or null result hides the viewer and shows an alert instead of opening a report.
    /// Otherwise, the group-by-department checkbox wins first. If it is off, the
    /// ShowEmployeesDepartmentInAllReports parameter chooses between the other two classes.
    /// </summary>
    private void GenerateReport()
    {
        if (dtResultVacacions == null || dtResultVacacions.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        // Uses the same index-to-year formula as GenerateData, so the report header and the
        // computed data refer to the same year.
        int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);

        if (ASPxCheckBoxGroupByDepartment.Checked)
        {
            // Only this report class receives dtSelectedDepartments, alongside the employee rows.
            var xt = new EmployeesVacacionsDepartmentXtraReport(TimeTrackLogic.Logic);
            xt.addData(dtResultVacacions, dtSelectedDepartments, year,
                Session["Login"].ToString(),
                Resx.Vacations,
                TimeTrackLogic.BrandConfig
            );

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(xt);
            // Each branch opens its report in the viewer and keeps the instance in
            // Session["Vacacions"].
            Session["Vacacions"] = xt;
        }
        else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
            var xt = new EmployeesVacacionsWithDepartmentXtraReport(TimeTrackLogic.Logic);
            xt.addData(dtResultVacacions, year,
                Session["Login"].ToString(),
                Resx.Vacations,
                TimeTrackLogic.BrandConfig
            );

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(xt);
            Session["Vacacions"] = xt;
        }
        else
        {
            var xt = new EmployeesVacacionsXtraReport(TimeTrackLogic.Logic);
            xt.addData(dtResultVacacions, year,
                Session["Login"].ToString(),
                Resx.Vacations,
                TimeTrackLogic.BrandConfig
            );

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(xt);
            Session["Vacacions"] = xt;
        }
    }

    #endregion

    /// <summary>
    /// Builds a comma-separated list of the selected employees' numbers for the audit entry, e.g.
    /// "12, 40". Nodes with no matching employee row add nothing. It then runs LoadReport.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        var employeesSel = "";
        foreach (var node2 in TreeDeps.GetSelectedNodes())
        {
            DataRow[] foundRows2 = loggedEmployeeEmployees.Select(
                string.Format("idEmployees = '{0}'", node2.Key));
            if (foundRows2.Length > 0)
            {
                if (employeesSel != "")
                    employeesSel += ", ";
                employeesSel += Convert.ToInt32(foundRows2[0]["number"]);
            }
        }

        // The "ConsultReport5" template takes the report name, the employee number list and the
        // selected year's text, each in the matching language.
        var logPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport5", "PT"),
            time.track.logic.Shared.Rm_GetString("ReportVacation", "PT"), employeesSel,
            ASPxComboBoxYear.SelectedItem.Text);
        var logEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport5", "EN"),
            time.track.logic.Shared.Rm_GetString("ReportVacation", "EN"), employeesSel,
            ASPxComboBoxYear.SelectedItem.Text);
        var logFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport5", "FR"),
            time.track.logic.Shared.Rm_GetString("ReportVacation", "FR"), employeesSel,
            ASPxComboBoxYear.SelectedItem.Text);
        var logES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport5", "ES"),
            time.track.logic.Shared.Rm_GetString("ReportVacation", "ES"), employeesSel,
            ASPxComboBoxYear.SelectedItem.Text);


        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPT, logEN, logFR, logES,
            loggedIdUser, "Portal");
        LoadReport();


    }

    #region LoadReport

    /// <summary>
    /// Fills dtResultVacacions and dtSelectedDepartments, then always calls GenerateReport. In demo
    /// mode the tables are filled with fixed sample rows. Otherwise GenerateData computes them from
    /// the database.
    /// </summary>
    private void LoadReport()
    {
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
        {
            // Rows below are added positionally, so column order matters. There are 24 columns and
            // each sample row supplies 24 values in this order: identity (3), the twelve month
            // cells, five totals, department id and name, older and absencesNextYear.
            dtResultVacacions = new DataTable();
            dtResultVacacions.Columns.Add("idEmployees", typeof(string));
            dtResultVacacions.Columns.Add("number", typeof(int));
            dtResultVacacions.Columns.Add("name", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee1", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee2", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee3", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee4", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee5", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee6", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee7", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee8", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee9", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee10", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee11", typeof(string));
            dtResultVacacions.Columns.Add("gridColumnEmployee12", typeof(string));
            dtResultVacacions.Columns.Add("vacancies", typeof(string));
            dtResultVacacions.Columns.Add("totVacancies", typeof(string));
            dtResultVacacions.Columns.Add("Saldo", typeof(string));
            dtResultVacacions.Columns.Add("enjoyed", typeof(string));
            dtResultVacacions.Columns.Add("notApproved", typeof(string));
            dtResultVacacions.Columns.Add("idDepartment", typeof(string));
            dtResultVacacions.Columns.Add("depName", typeof(string));
            dtResultVacacions.Columns.Add("older", typeof(string));
            dtResultVacacions.Columns.Add("absencesNextYear", typeof(string));
            // One branch for each combination of the two display checkboxes, so the sample month
            // cells change with the options the user picked.
            if (ASPxCheckBoxGroupConsecutivePeriods.Checked && ASPxCheckBoxShowPeriodTotal.Checked)
            {
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Ana Exemplo","","24[1]","","1-7[5]", "",
                          "", "", "17-28[8]", "", "", "30[1]","7[1]; 24-31[5]",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                          ,"0","0"
                      });
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Rui Modelo","","24[1]","","1[1]; 3[1]; 6-7[2]", "",
                          "", "", "21-28[6]", "18[1]; 21[1]; 24-25[2]", "", "30[1]","7[1];24-31[5]",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                           ,"0","0"
                      });
            }
            else if (ASPxCheckBoxGroupConsecutivePeriods.Checked)
            {
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Ana Exemplo","","24","","1-7", "",
                          "", "", "17-28", "", "", "30","7;24-31",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                          ,"0","0"
                      });
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Rui Modelo","","24","","1;3;6-7", "",
                          "", "", "21-28", "18;21;24-25", "", "30","7;24-31",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                           ,"0","0"
                      });
            }
            else if (ASPxCheckBoxShowPeriodTotal.Checked)
            {
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Ana Exemplo","","24[1]","","1-3[3]; 6-7[2]", "",
                          "", "", "17-19[3]; 21[1]; 24-28[5]", "", "", "30[1]","7[1]; 24[1]; 28-31[4]",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                          ,"0","0"
                      });
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Rui Modelo","","24[1]","","1[1]; 3[1]; 6-7[2]", "",
                          "", "", "21[1]; 24-28[5]", "18[1]; 21[1]; 24-25[2]", "", "30[1]","7[1]; 24[1]; 28-31[4]",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                           ,"0","0"
                      });
            }
            else
            {
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Ana Exemplo","","24","","1-3; 6-7", "",
                          "", "", "17-19; 21; 24-28", "", "", "30","7; 24; 28-31",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                          ,"0","0"
                      });
                dtResultVacacions.Rows.Add(
                      new object[]
                      {
                          "4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Rui Modelo","","24","","1; 3; 6-7", "",
                          "", "", "21; 24-28", "18; 21; 24-25", "", "30","7; 24; 28-31",
                          "22", "22", "0","22","0",
                          "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
                           ,"0","0"
                      });
            }


            // The sample department table has the same two-column schema that createGridColumns
            // builds, so the grouped report can use it.
            dtSelectedDepartments = new DataTable();
            dtSelectedDepartments.Columns.Add("idDepartment", typeof(string));
            dtSelectedDepartments.Columns.Add("depName", typeof(string));
            dtSelectedDepartments.Rows.Add(new object[]
            {
                "83af10a4-e22f-4436-bd5a-aa1357952788","Departamento Desenvolvimento Software"
            });
            // Warns that demo data does not follow the chosen employees, year or filters.
            ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
        }
        else
        {GenerateData();}
        // Runs after either branch.
        GenerateReport();
    }

    #endregion

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // Clear the report instance to release resources.
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    /// <summary>
    /// Hides the base Master with a typed cast. If the page's master is not of type MasterPage, the
    /// cast throws InvalidCastException.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
