/*
 * Builds a yearly vacation summary report. The employees come either from a department tree inside
 * the ddNodes drop-down or, when OnlyIsData is set, from the logged employee alone. The year comes
 * from a combo box. The report button writes an audit entry listing the chosen employee numbers
 * and then runs LoadReport. LoadReport either fills resultResume with two fixed rows in demo mode
 * or calls GenerateData. GenerateData queries vacations and absences month by month, writes
 * day-range text and totals into result, and adds one summary row per employee to resultResume.
 * GenerateReport passes that table to one of two report classes, shows it in the document viewer
 * and keeps it in Session["ReportVacationsResume"].
 */
using System;
using System.Collections.Generic;
using System.Data;
using time.track;
using time.track.logic;
using time.track.utils;
using DevExpress.Web.ASPxTreeList;
using time.track.logic.Resources.Localization;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

public partial class ReportVacationsResume : BasePage
{
    /// <summary>
    /// Hides the base Master with a cast to the site's MasterPage type.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Holds the employee rows being reported on: a copy of the logged employee's table, or the
    /// rows matching the selected tree nodes.
    /// </summary>
    private DataTable employees;
    /// <summary>
    /// Holds one summary row per employee, with the column layout set in createGridColumns, and is
    /// the only data passed to the report.
    /// </summary>
    private DataTable resultResume;
    /// <summary>
    /// Caches the tree found inside the ddNodes template so that FindControl runs only while this
    /// field is still null.
    /// </summary>
    private ASPxTreeList TreeDeps;

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Initialization

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Order matters here: the tree is found and bound before anything else, so its node keys exist
    /// before the permission check and before click handlers call GetSelectedNodes.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        // Rebound on every request, postbacks included, so that selections posted by the client
        // can be matched to nodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Access depends on the user's function list holding the vacations-report function oid,
        // not on the licence.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsVacations))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string ptText = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportVacation", "PT"));
            string enText = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportVacation", "EN"));
            string frText = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportVacation", "FR"));
            string esText = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportVacation", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptText, enText, frText, esText, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            InitData();
            // Runs after InitData, so the tree it receives has already been expanded and, when
            // OnlyIsData is set, hidden.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    /// <summary>
    /// Carrega o texo de labels, colunas e mensagens de acordo com o idioma selecionado
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.ReportVacationsResume;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel6.Text = Resx.Year + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Inicializar dados, ou dados necessarios por omissão na pagina
    /// </summary>
    private void InitData()
    {
        // An employee limited to their own data gets no employee picker; GenerateData then reads
        // loggedEmployeeDataTable in place of the tree.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);

        // Index 10 is chosen because both GenerateData and GenerateReport turn an index into a
        // year as index + (current year - 10), so index 10 gives the current year and index 0
        // gives the year ten years back.
        ASPxComboBoxYear.SelectedIndex = 10;
    }
    #endregion

    #region Load Report

    /// <summary>
    /// Gerar a informação de apresentar no relatorio conforme os parametros
    /// </summary>
    private int GenerateData()
    {
        try
        {
            // Reset on every run so that it lists only the keys matched in this run.
            ListEmployeesSelected = new List<string>();

            // Drops any document kept from an earlier run before the new data is built.
            Page.Session["generatedReport"] = null;
            double totalSum = 0;

            if (OnlyIsData)
            {
                employees = loggedEmployeeDataTable.Copy();
            }
            else
            {
                // Clone copies only the schema, so the table starts empty and receives one row per
                // selected node that is found in loggedEmployeeEmployees; keys with no match are
                // skipped.
                employees = loggedEmployeeEmployees.Clone();              
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] myRows;
                    // The node key is quoted inside the filter expression and compared as text
                    // with idEmployees.
                    myRows = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));                    
                    if (myRows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);
                        employees.Rows.Add(myRows[0].ItemArray);
                    }
                }               
            }

            var year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);

            result = new DataTable();
            // The copy holds the employee columns; createGridColumns must run after this
            // assignment because it adds the month and total columns to this table.
            result = employees.Copy();

            resultResume = new DataTable();
            createGridColumns();

            string employeeRhNumber = string.Empty;

            for (int i = 0; i < result.Rows.Count; i++)
            {
                // Rows from the tree source carry "idEmployees"; otherwise the id is read from an
                // "id" column.
                if (result.Columns.Contains("idEmployees"))
                {
                    employeeRhNumber = result.Rows[i]["idEmployees"].ToString();
                }
                else
                {
                    employeeRhNumber = result.Rows[i]["id"].ToString();
                }


                // These totals are declared inside the employee loop, so each employee starts from
                // zero, while totalSum lives outside it and is reset at the end of each iteration.
                double grandTotal = 0;
                double older = 0;
                double expected = 0;
                double absences = 0;
                double enjoyed = 0;
                double absencesAbonded = 0;
                double totalAbsencesExcludingNextYear = 0;
                double totalAbsencesExcludingNextYear2 = 0;
                double unapprovedVacations = 0;

                for (int month = 1; month < 13; month++)
                {
                    List<int> daysVacations = new List<int>();
                    DataTable vacationsMonthData = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMonthVacations(employeeRhNumber, year, month, false);

                    // Per-month total: approved vacation days plus discount absences for this
                    // month only. It is added to totalSum at the end of the month.
                    totalAbsencesExcludingNextYear = 0;

                    for (int row = 0; row < vacationsMonthData.Rows.Count; row++)
                    {
                        if (Convert.ToBoolean(vacationsMonthData.Rows[row]["approved"]))
                        {
                            DateTime startDate = Convert.ToDateTime(vacationsMonthData.Rows[row]["startDate"]);
                            DateTime endDate = Convert.ToDateTime(vacationsMonthData.Rows[row]["endDate"]);

                            DateTime dateAux = startDate;

                            // Moves forward from the request start to the first day inside the
                            // queried month. For a request from 28 Feb to 2 Mar with month 3,
                            // dateAux moves to 1 Mar, and days 1 and 2 are then counted.
                            while (dateAux.Month < month)
                            {
                                dateAux = dateAux.AddDays(1);
                            }

                            // A request from December into January has start month 12, which is
                            // never less than 1, so the loop above does not move it. This branch
                            // skips the December days so that only the January days are counted
                            // when month is 1.
                            if (startDate.Month == 12 && endDate.Month == 1 && month == 1)
                            {
                                while (dateAux.Month == 12)
                                {
                                    dateAux = dateAux.AddDays(1);

                                }
                            }

                            // Adds each day number in this month up to endDate. Each day counts
                            // 0.5 when the request's numberDays is below 1 and 1 otherwise.
                            while (dateAux.Month == month && dateAux <= endDate)
                            {
                                daysVacations.Add(dateAux.Day);

                                if (Convert.ToInt32(vacationsMonthData.Rows[row]["numberDays"]) < 1)
                                {
                                    totalAbsencesExcludingNextYear += 0.5;

                                    // The enjoyed test uses the request's start date, not the day
                                    // being counted, so every day of a request that has already
                                    // started counts as enjoyed.
                                    if (Convert.ToDateTime(vacationsMonthData.Rows[row]["startDate"]) < DateTime.Now)
                                    {
                                        enjoyed += 0.5;
                                    }
                                }
                                else
                                {
                                    totalAbsencesExcludingNextYear++;

                                    if (Convert.ToDateTime(vacationsMonthData.Rows[row]["startDate"]) < DateTime.Now)
                                    {
                                        enjoyed++;
                                    }
                                }

                                dateAux = dateAux.AddDays(1);
                            }
                        }
                        else
                        {
                            // Unapproved requests add 1 or 0.5 per day that falls in this month,
                            // and never appear in the month text.
                            for (DateTime pendingDay = Convert.ToDateTime(vacationsMonthData.Rows[row]["startDate"]); pendingDay <= Convert.ToDateTime(vacationsMonthData.Rows[row]["endDate"]); pendingDay = pendingDay.AddDays(1))
                            {
                                // Unlike approved requests, the days here are also filtered by
                                // year, and unapprovedVacations adds up across all twelve months
                                // of the employee.
                                if (pendingDay.Year != year || pendingDay.Month != month)
                                {
                                    continue;
                                }

                                if (Convert.ToInt32(vacationsMonthData.Rows[row]["numberDays"]) < 1)
                                {
                                    unapprovedVacations+=0.5;
                                }
                                else
                                {
                                    unapprovedVacations++;
                                }
                            }

                        }
                    }

                    // absences collects approved vacation days only; the discount absences added
                    // below go to absencesAbonded.
                    absences += totalAbsencesExcludingNextYear;

                    DataTable absencesAbondedMonthData = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacations(employeeRhNumber, year, month);

                    if (absencesAbondedMonthData != null)
                    {
                        foreach (DataRow absence in absencesAbondedMonthData.Rows)
                        {
                            TimeSpan totalAbsence = new TimeSpan(Convert.ToInt32(absence["hours"]), Convert.ToInt32(absence["minutes"]), 0);

                            // Absences longer than 300 minutes count as a full day and shorter
                            // ones as half a day; for example, 6h00 (360 minutes) gives 1 and 4h30
                            // (270 minutes) gives 0.5.
                            if (totalAbsence.TotalMinutes > 300)
                            {
                                totalAbsencesExcludingNextYear++;
                                absencesAbonded++;

                                if (Convert.ToDateTime(absence["startDate"]) < DateTime.Now)
                                {
                                    enjoyed++;
                                }
                            }
                            else
                            {
                                totalAbsencesExcludingNextYear += 0.5;
                                absencesAbonded += 0.5;

                                if (Convert.ToDateTime(absence["startDate"]) < DateTime.Now)
                                {
                                    enjoyed += 0.5;
                                }
                            }
                        }
                    }

                    // These absences add only their start day to the month text and do not change
                    // any total.
                    DataTable absencesShowInVacationsMonthData = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesShowInVacations(employeeRhNumber, year, month);

                    if (absencesShowInVacationsMonthData != null)
                    {
                        foreach (DataRow absence in absencesShowInVacationsMonthData.Rows)
                        {
                            daysVacations.Add(Convert.ToDateTime(absence["startDate"]).Day);
                        }
                    }

                    // BuildVacationsString needs ascending order to find runs of consecutive days.
                    daysVacations.Sort();

                    string vacationsText = BuildVacationsString(daysVacations);

                    // Next-year discount absences go into totalAbsencesExcludingNextYear2 only. It
                    // is not reset per month, so it ends up as the employee's yearly figure for
                    // the absencesNextYear column.
                    DataTable absencesAbondedMonthDataNextYear = TimeTrackLogic.Logic.DbMethods.GetEmployeeAbsencesDiscountVacationsNextYear(employeeRhNumber, year, month);

                    if (absencesAbondedMonthDataNextYear != null)
                    {
                        foreach (DataRow absence in absencesAbondedMonthDataNextYear.Rows)
                        {
                            TimeSpan totalAbsence = new TimeSpan(Convert.ToInt32(absence["hours"]), Convert.ToInt32(absence["minutes"]), 0);

                            if (totalAbsence.TotalMinutes > 300)
                            {
                                totalAbsencesExcludingNextYear2++;
                            }
                            else
                            {
                                totalAbsencesExcludingNextYear2 += 0.5;
                            }
                        }
                    }


                    // Written into the month column that createGridColumns added, from
                    // gridColumnEmployee1 to gridColumnEmployee12.
                    result.Rows[i]["gridColumnEmployee" + month.ToString()] = vacationsText;

                    totalSum += totalAbsencesExcludingNextYear;

                    totalAbsencesExcludingNextYear = 0;
                }

                double totalAbscences = totalSum;

                DataTable employeeResume = TimeTrackLogic.Logic.DbMethods.GetEmployeeYearVacationsResume(employeeRhNumber, year);

                // With no resume row, expected and older stay 0 and the available total is 0.
                if (employeeResume.Rows.Count != 0)
                {
                    expected = SharedUtils.GetDouble(employeeResume.Rows[0]["total"], 0);
                    older = SharedUtils.GetDouble(employeeResume.Rows[0]["older"], 0);
                    grandTotal = expected + older;
                }
                else
                {
                    grandTotal = 0;
                }

                // Example: expected 22 and older 3 give 25; with 10 days taken and 2 pending, the
                // balance is 13.0.
                double totalBalance = grandTotal - totalAbscences - unapprovedVacations;
                // Reset here because totalSum is declared outside the employee loop; without this,
                // each employee would carry the previous employees' days.
                totalSum = 0;

                // "#0.0" always shows one decimal, for example 2.5 as "2.5" and 0 as "0.0"; the
                // decimal separator follows the current culture.
                result.Rows[i]["vacancies"] = totalAbscences.ToString("#0.0");
                result.Rows[i]["totVacancies"] = grandTotal.ToString("#0.0");
                result.Rows[i]["Saldo"] = totalBalance.ToString("#0.0");
                result.Rows[i]["enjoyed"] = enjoyed.ToString("#0.0");
                result.Rows[i]["notApproved"] = unapprovedVacations.ToString("#0.0");

                // Values must follow the column order set in createGridColumns: the "approved"
                // column receives absences (approved vacation days), "absencesYear" receives
                // absencesAbonded and "absencesNextYear" receives the next-year count.
                resultResume.Rows.Add(employeeRhNumber, Convert.ToInt32(result.Rows[i]["number"]), result.Rows[i]["name"].ToString(), expected.ToString("#0.0"), older.ToString("#0.0"), grandTotal.ToString("#0.0"), absences.ToString("#0.0"), absencesAbonded.ToString("#0.0"), totalBalance.ToString("#0.0"), enjoyed.ToString("#0.0"), totalAbsencesExcludingNextYear2.ToString("#0.0"), result.Rows[i]["rhEmployeeNumber"].ToString(), result.Rows[i]["department"].ToString());

            }
        }
        catch (Exception ex)
        {
            // Any exception is logged, and the rows already added to resultResume stay in place
            // for GenerateReport.
            time.track.utils.Shared.Log.Error("", ex);
        }

        return 1;
    }

    /// <summary>
    /// Build the text of vacations for an employee from a month
    /// </summary>
    /// <param name="vacationsDays">List with the vacation of an employee</param>
    /// <returns>Text of vacations</returns>
    private string BuildVacationsString(List<int> vacationsDays)
    {
        // Turns the sorted day numbers into ranges joined by ";". For example, [1,2,3,7,9,10]
        // gives "1-3;7;9-10", a single [5] gives "5", and an empty list gives an empty string.
        if (vacationsDays.Count <= 0)
        {
            return "";
        }

        string text = string.Empty;

        int start = 0;
        int last = vacationsDays[0];

        bool group = false;

        for (int i = 1; i < vacationsDays.Count; i++)
        {
            // A consecutive day either opens a group that starts at the previous day or stretches
            // the current group.
            if ((last + 1) == vacationsDays[i])
            {
                if (!group)
                {
                    group = true;
                    start = last;
                    last = vacationsDays[i];
                }
                else
                {
                    last = vacationsDays[i];
                }
            }
            else
            {
                // A gap closes the pending item: a group is written as "start-last;", and a lone
                // day as "last;".
                if (group)
                {
                    text += start + "-" + last + ";";
                    group = false;
                }
                else
                {
                    text += last + ";";
                }

                last = vacationsDays[i];
            }
        }

        // The final item is written without a trailing separator.
        if (group)
        {
            text += start + "-" + last;
        }
        else
        {
            text += last;
        }

        return text;
    }

    /// <summary>
    /// Criar colunas
    /// </summary>
    private void createGridColumns()
    {
        // One text column per month; GenerateData writes each month's day text into them by
        // number.
        result.Columns.Add("gridColumnEmployee1", typeof(string));
        result.Columns.Add("gridColumnEmployee2", typeof(string));
        result.Columns.Add("gridColumnEmployee3", typeof(string));
        result.Columns.Add("gridColumnEmployee4", typeof(string));
        result.Columns.Add("gridColumnEmployee5", typeof(string));
        result.Columns.Add("gridColumnEmployee6", typeof(string));
        result.Columns.Add("gridColumnEmployee7", typeof(string));
        result.Columns.Add("gridColumnEmployee8", typeof(string));
        result.Columns.Add("gridColumnEmployee9", typeof(string));
        result.Columns.Add("gridColumnEmployee10", typeof(string));
        result.Columns.Add("gridColumnEmployee11", typeof(string));
        result.Columns.Add("gridColumnEmployee12", typeof(string));
        result.Columns.Add("vacancies", typeof(string));
        result.Columns.Add("totVacancies", typeof(string));
        result.Columns.Add("Saldo", typeof(string));
        result.Columns.Add("enjoyed", typeof(string));
        result.Columns.Add("notApproved", typeof(string));

        // Cleared before the columns are added, so a table that already has columns gets the same
        // layout again instead of duplicates.
        resultResume.Columns.Clear();
        resultResume.Columns.Add("idEmployees", typeof(string));
        resultResume.Columns.Add("number", typeof(int));
        resultResume.Columns.Add("name", typeof(string));
        resultResume.Columns.Add("expected", typeof(string));
        resultResume.Columns.Add("older", typeof(string));
        resultResume.Columns.Add("total", typeof(string));
        resultResume.Columns.Add("approved", typeof(string));
        resultResume.Columns.Add("absencesYear", typeof(string));
        resultResume.Columns.Add("balance", typeof(string));
        resultResume.Columns.Add("enjoyed", typeof(string));
        resultResume.Columns.Add("absencesNextYear", typeof(string));
        resultResume.Columns.Add("rhEmployeeNumber", typeof(string));
        resultResume.Columns.Add("department", typeof(string));
    }

    /// <summary>
    /// Gerar o relatorio segundo o tipo de relatorio selecionado
    /// </summary>
    private void GenerateReport()
    {
        // A null or empty summary hides the viewer and shows an information alert instead of
        // opening an empty report.
        if (resultResume == null || resultResume.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        int yearIndex = ASPxComboBoxYear.SelectedIndex;
        // Uses the same index-to-year mapping as GenerateData, so the report header shows the year
        // whose data was queried.
        int year = yearIndex + (DateTime.Now.Year - 10);

        // The parameter picks the report class that includes a department column; both classes
        // receive the same data and are kept under the same session key.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
            EmployeesVacacionsResumeWithDepartmentXtraReport reportD = new EmployeesVacacionsResumeWithDepartmentXtraReport(TimeTrackLogic.Logic);
            reportD.addData(resultResume, year, Session["Login"].ToString(), Resx.ReportVacationsResume, TimeTrackLogic.BrandConfig);
            
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(reportD);
            Session["ReportVacationsResume"] = reportD;
        }
        else
        {
            EmployeesVacacionsResumeXtraReport report = new EmployeesVacacionsResumeXtraReport(TimeTrackLogic.Logic);
            report.addData(resultResume, year, Session["Login"].ToString(), Resx.ReportVacationsResume, TimeTrackLogic.BrandConfig);
            
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);
            Session["ReportVacationsResume"] = report;
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string lstEmployees = "";

        // Collects the employee numbers of the selected nodes as comma-separated text for the
        // audit, for example "12, 15".
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] myRows;
            myRows = loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", node.Key));
            if (myRows.Length > 0)
            {
                if (lstEmployees != "")
                {
                    lstEmployees += ", ";
                }
                lstEmployees += Convert.ToInt32(myRows[0]["number"]);
            }
        }

        string ptText = string.Format(Shared.Rm_GetString("ConsultReport5", "PT"), Shared.Rm_GetString("ReportVacation", "PT"), lstEmployees, ASPxComboBoxYear.SelectedItem.Text);
        string enText = string.Format(Shared.Rm_GetString("ConsultReport5", "EN"), Shared.Rm_GetString("ReportVacation", "EN"), lstEmployees, ASPxComboBoxYear.SelectedItem.Text);
        string frText = string.Format(Shared.Rm_GetString("ConsultReport5", "FR"), Shared.Rm_GetString("ReportVacation", "FR"), lstEmployees, ASPxComboBoxYear.SelectedItem.Text);
        string esText = string.Format(Shared.Rm_GetString("ConsultReport5", "ES"), Shared.Rm_GetString("ReportVacation", "ES"), lstEmployees, ASPxComboBoxYear.SelectedItem.Text);
        // The audit entry is written before the report is built, so a failed report still leaves
        // the audit record.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptText, enText, frText, esText, loggedIdUser, "Portal");

        LoadReport();
    }

    /// <summary>
    /// Carregar o relatotio
    /// </summary>
    private void LoadReport()
    {
        // Demo mode replaces all queries with two fixed rows that use the same 13 columns as
        // createGridColumns, and warns that the filters are not applied.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
        {
            resultResume = new DataTable();

            resultResume.Columns.Add("idEmployees", typeof(string));
            resultResume.Columns.Add("number", typeof(int));
            resultResume.Columns.Add("name", typeof(string));
            resultResume.Columns.Add("expected", typeof(string));
            resultResume.Columns.Add("older", typeof(string));
            resultResume.Columns.Add("total", typeof(string));
            resultResume.Columns.Add("approved", typeof(string));
            resultResume.Columns.Add("absencesYear", typeof(string));
            resultResume.Columns.Add("balance", typeof(string));
            resultResume.Columns.Add("enjoyed", typeof(string));
            resultResume.Columns.Add("absencesNextYear", typeof(string));
            resultResume.Columns.Add("rhEmployeeNumber", typeof(string));
            resultResume.Columns.Add("department", typeof(string));
            
            resultResume.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Pedro Almeida", "22,0", "0,0", "22,0", "22,0", "0,0", "0,0", "22,0", "0,0", "", "");
            resultResume.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Carla Sousa", "22,0", "0,0", "22,0", "22,0", "0,0", "0,0", "22,0", "0,0", "", "");


            ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
        }
        else
        {
            GenerateData();
        }

        // Runs in both modes, so any empty-data alert depends only on what resultResume holds.
        GenerateReport();
    }

    /// <summary>
    /// Clears the report reference on the viewer that raised the event when the page unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((ReportViewer)sender).Report = null;
    }
    #endregion
}
