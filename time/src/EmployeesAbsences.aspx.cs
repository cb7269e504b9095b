#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DevExpress.Web;
using time.track;
using time.track.logic;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.Web;
using DevExpress.XtraReports.UI;
using Resources = time.track.logic.Resources;

#endregion

/// <summary>
/// Relatório de funcionários e ausências
/// </summary>
public partial class EmployeesAbsences : BasePage
{
    #region Atributos

    // Datatable Funcionarios
    private DataTable employees;

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    // Departments and employees tree
    private ASPxTreeList TreeDeps;

    #endregion

    #region Getters/Setters
    /// <summary>
    /// Master page container
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
    #endregion

    #region Events

    /// <summary>
    /// On init method
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// Component initialization method
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    /// <summary>
    /// On page load event
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // Verify if logic object is null
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Verify if tree object is null
        if (TreeDeps == null)
        {
            // The tree sits inside the ddNodes drop-down template, so it is looked up there rather
            // than declared on the page; it must exist before the bind below.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Databind data to tree
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        // Binding runs on every request, postbacks included, so GetSelectedNodes in the click
        // handlers sees the nodes against the current data.
        TreeDeps.DataBind();

        // LOAD LANGUAGE AND RELATED RESOURCES
        loadLanguageResources();

        // Verify if user has permission to access this page
        if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAbsences))
        {
            // Verify if page is initial loaded
            if (!IsCallback && !IsPostBack)
            {
                // Expand tree
                TreeDeps.ExpandAll();

                // Do audit
                string p = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportAbsences", "PT"));
                string en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportAbsences", "EN"));
                string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportAbsences", "FR"));
                string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportAbsences", "ES"));
                // All four language variants are built from the same resource keys so the audit
                // entry reads the same in every supported language.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, en, fr, es, loggedIdUser, "Portal");

                // Save session log
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Clean result data table
                Session["dt"] = null;

                // Init page
                InitData();

                // Check tree view nodes
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);

            }
        }
        else
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
        }
    }


    /// <summary>
    /// Loads the report data and generates the report
    /// </summary>
    private void LoadReport()
    {
        // verify if portal is in demo mode
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
        {
            ShowAlertBox(Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            // Demo mode pins the range to February 2021 so the 28 day columns made by
            // createGridColumns match the fixed rows added below, whatever dates the user picked.
            ASPxDateEdit1.Date = new DateTime(2021, 2, 1);
            ASPxDateEdit2.Date = new DateTime(2021, 2, 28);

            // Create result data table
            result = new DataTable();

            // Default result columns
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("department", typeof(string));

            // create gridcolumns
            createGridColumns();
            // Each row holds four identity values, then one text and one colour value per day for
            // 28 days, then vacancies, injustAbsences and justAbsences; the count must match the
            // columns or Rows.Add throws.
            result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Tavares", "Departamento Desenvolvimento Software", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-0:0;", "#8080FF;#FF8000", "J-0:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#8080FF;#FF8000", "J-8:0;", "#FFFF00;#400000", "", "", "", "", "", "", "", "", "F.", "", "", "", "", "", "I-1D 0:4;", "#FF0000;#000000", "I-1D 0:5;", "#FF0000;#000000", "", "", "", "", "I-1D 0:2;", "#FF0000;#000000", "I-1D 0:1;", "#FF0000;#000000", "I-1D 0:3;", "#FF0000;#000000", "I-1D 0:3;", "#FF0000;#000000", "I-1D 0:2;", "#FF0000;#000000", "", "", "", "", "1", "00:20", "64:00:00");
            result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Nuno Pires", "Departamento Desenvolvimento Software", "J-8:0;", "MistyRose;#00FFFF", "J-8:0;", "MistyRose;#00FFFF", "J-8:0;", "MistyRose;#00FFFF", "J-8:0;", "MistyRose;#00FFFF", "J-8:0;", "MistyRose;#00FFFF", "", "", "", "", "", "", "", "", "I-1D 0:5;", "#FF0000;#000000", "I-1D 2:52;", "#FF0000;#000000", "", "", "", "", "", "", "F.", "", "", "", "I-1D 0:10; I-1D 2:59;", "#FF0000;#000000", "I-1D 0:2;", "#FF0000;#000000", "I-1D 0:5;", "#FF0000;#000000", "", "", "", "", "I-1D 0:4;", "#FF0000;#000000", "I-1D 0:3;", "#FF0000;#000000", "I-1D 0:37;", "#FF0000;#000000", "I-1D 2:58; I-1D 0:42;", "#FF0000;#000000", "I-1D 0:7;", "#FF0000;#000000", "", "", "", "", "1", "10:44", "40:00:00");
        }
        else
        {
            // Zero means the dates were invalid or nothing was selected; clearing result makes
            // GenerateReport show the no-data message instead of an older table.
            if (GenerateData() <= 0)
            {
                result = null;
            }
        }

        // Generate report
        GenerateReport();
    }


    /// <summary>
    /// Method that loads language and monetary resources
    /// </summary>
    private void loadLanguageResources()
    {
        // Set language
        setLanguageFromSelect();

        // SET PAGE LANGUAGE
        this.Label28.Text = Resources.Localization.Resx.Faults;
        this.ASPxLabel1.Text = Resources.Localization.Resx.EndDate + ":";
        this.ASPxLabel2.Text = Resources.Localization.Resx.StartDate + ":";
        this.ASPxLabelDep.Text = Resources.Localization.Resx.Employees + ":";
        this.Button1.Text = Resources.Localization.Resx.Load;
        this.ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;
    }

    /// <summary>
    /// Generate employees absence report data method
    /// </summary>
    /// <returns>operation result code (1- data generated)</returns> 
    private int GenerateData()
    {
        // Verify if start date if greater than end date
        if (this.ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            // Returning before the date filters are saved keeps the previous valid range in
            // StartDateFilters and EndDateFilters.
            return 0;
        }

        // Keep the range within one month-length span, as the start date handler does
        ASPxDateEdit1_DateChanged(this.ASPxDateEdit1, EventArgs.Empty);

        // save date filters
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        ListEmployeesSelected = new List<string>();

        // Call logic load data
        try
        {
            Session["generatedReport"] = null;
            DataTable table = new DataTable(); ;
            table = loggedEmployeeEmployees.Copy();

            if (OnlyIsData)
            {
                // Users limited to their own data use only their own employee row, and it is
                // always filled at row index 0.
                result = loggedEmployeeDataTable.Copy();
                createGridColumns();

                FillEmployeeRow(loggedIdEmployees, 0);
            }
            else
            {
                employees = loggedEmployeeEmployees.Clone();

                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Only nodes whose key matches an employee row are kept, so department nodes
                    // in the tree are skipped.
                    DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                    if (rows.Length > 0)
                    {
                        ListEmployeesSelected.Add(node.Key);

                        employees.Rows.Add(rows[0].ItemArray);

                    }
                }

                if (employees.Rows.Count == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return 0;
                }

                result = new DataTable();
                result = employees.Copy();

                createGridColumns();

                string id = string.Empty;

                for (int i = 0; i < result.Rows.Count; i++)
                {
                    // Which id column the employee table has is checked each time, so both
                    // "idEmployees" and "id" layouts work.
                    if (result.Columns.Contains("idEmployees"))
                    {
                        id = result.Rows[i]["idEmployees"].ToString();
                    }
                    else
                    {
                        id = result.Rows[i]["id"].ToString();
                    }

                    FillEmployeeRow(id, i);
                }
            }


        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(string.Empty, ex);
            return 0;
        }
        // Any exception in the block above is logged and 0 is returned, so a partly
        // filled table does not reach the report.
        return 1;
    }

    /// <summary>
    /// Fills the absences and vacations of an employee in a result row
    /// </summary>
    /// <param name="idEmployee">Employee id</param>
    /// <param name="i">Result row index</param>
    private void FillEmployeeRow(string idEmployee, int i)
    {
        try
        {
            DateTime startDate = this.ASPxDateEdit1.Date;
            DateTime endDate = this.ASPxDateEdit2.Date;

            TimeSpan timeAbsencesUnjustified = new TimeSpan(0, 0, 0, 0);
            TimeSpan timeAbsencesjustified = new TimeSpan(0, 0, 0, 0);
            int nVacations = 0;


            // Check if employee have unjustified faults
            DataTable faults = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesByReason(idEmployee, startDate, endDate, Oids.oidReasonsFault);

            if (faults != null && faults.Rows.Count > 0)
            {
                for (int j = 0; j < faults.Rows.Count; j++)
                {
                    // Verify if reason is unjustified
                    if (faults.Rows[j]["idReason"].ToString() == Oids.oidReasonsFault)
                    {
                        int numberDays = Convert.ToInt32(faults.Rows[j]["numberDays"]);
                        int hours = Convert.ToInt32(faults.Rows[j]["hours"]);
                        int minutes = Convert.ToInt32(faults.Rows[j]["minutes"]);
                        DateTime sDate = Convert.ToDateTime(faults.Rows[j]["startDate"]);
                        DateTime eDate = Convert.ToDateTime(faults.Rows[j]["endDate"]);

                        //compensated absences only count the endDate day
                        if (sDate > eDate) eDate = eDate.AddDays(1);

                        // The loop stops at the record end or the report end, whichever is first;
                        // the start is clipped to the report start.
                        for (DateTime date = sDate < startDate ? startDate : sDate; date <= endDate && date <= eDate; date = date.AddDays(1))
                        {
                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.SundayFaultsFD && date.DayOfWeek == DayOfWeek.Sunday)
                            {
                                this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = "FD-" + BuildAbsenceTime(numberDays, hours, minutes);

                                // Each day in a multi-day record adds the full hours and minutes
                                // again, so a 3-day record of 2:30 adds 7:30 to the total.
                                timeAbsencesUnjustified = timeAbsencesUnjustified.Add(new TimeSpan(0, hours, minutes, 0));

                                continue;
                            }
                            else
                            {
                                this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = "I-" + BuildAbsenceTime(numberDays, hours, minutes);

                                timeAbsencesUnjustified = timeAbsencesUnjustified.Add(new TimeSpan(0, hours, minutes, 0));
                            }
                        }
                    }
                }
            }

            // Set time unjustified
            result.Rows[i]["injustAbsences"] = Utils.BuildTotalAbsenceTime(timeAbsencesUnjustified.Days, timeAbsencesUnjustified.Hours, timeAbsencesUnjustified.Minutes, true);

            // Check if employee have justified faults
            DataTable faultsjust = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, startDate, endDate);

            if (faultsjust != null && faultsjust.Rows.Count > 0)
            {
                for (int k = 0; k < faultsjust.Rows.Count; k++)
                {
                    // Verify if reason is justified
                    if (faultsjust.Rows[k]["idReason"].ToString() != Oids.oidReasonsFault)
                    {
                        int numberDays = Convert.ToInt32(faultsjust.Rows[k]["numberDays"]);
                        int hours = Convert.ToInt32(faultsjust.Rows[k]["hours"]);
                        int minutes = Convert.ToInt32(faultsjust.Rows[k]["minutes"]);
                        DateTime sDate = Convert.ToDateTime(faultsjust.Rows[k]["startDate"]);
                        DateTime eDate = Convert.ToDateTime(faultsjust.Rows[k]["endDate"]);

                        //compensated absences only count the endDate day
                        if (sDate > eDate) eDate = eDate.AddDays(1);

                        for (DateTime date = sDate < startDate ? startDate : sDate; date <= endDate && date <= eDate; date = date.AddDays(1))
                        {
                            // Justified absences and vacations are appended to the cell text, so a
                            // day can hold an unjustified mark followed by " J-..." and " F.".
                            this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()]?.ToString() + " J-" + BuildAbsenceTime(numberDays, hours, minutes);

                            timeAbsencesjustified = timeAbsencesjustified.Add(new TimeSpan(0, hours, minutes, 0));
                        }
                    }
                }
            }
            // Set time justified
            result.Rows[i]["justAbsences"] = Utils.BuildTotalAbsenceTime(timeAbsencesjustified.Days, timeAbsencesjustified.Hours, timeAbsencesjustified.Minutes, true);

            // Check if employee have vacations
            DataTable vacations = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodVacations(idEmployee, startDate, endDate);

            if (vacations != null && vacations.Rows.Count > 0)
            {
                for (int k = 0; k < vacations.Rows.Count; k++)
                {
                    DateTime sDate = Convert.ToDateTime(vacations.Rows[k]["startDate"]);
                    DateTime eDate = Convert.ToDateTime(vacations.Rows[k]["endDate"]);

                    for (DateTime date = sDate < startDate ? startDate : sDate; date <= endDate && date <= eDate; date = date.AddDays(1))
                    {
                        this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = this.result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()]?.ToString() + " F.";
                        nVacations++;
                    }
                }
            }
            // Counts one per vacation day inside the range, so overlapping vacation records count
            // the same day twice.
            result.Rows[i]["vacancies"] = nVacations;

        }
        catch (Exception e)
        {
            // Errors are logged and the row is left partly filled; the other employees are still
            // processed.
            time.track.utils.Shared.Log.Error(string.Empty, e);
        }
    }

    /// <summary>
    /// Format is "nD h:m" with the day part only when days is above zero and no zero padding, so 0
    /// days, 8 h, 5 min gives "8:5".
    /// </summary>
    private string BuildAbsenceTime(int days, int hours, int minutes)
    {
        // The return Stringbuilder
        StringBuilder ret = new StringBuilder();

        // Check if days is greater than zero
        if (days > 0)
        {
            ret.Append(days.ToString() + "D ");
        }

        // Append hours
        ret.Append(hours);

        // Append symbol
        ret.Append(":");

        // Append minutes
        ret.Append(minutes);

        // Return string builded time
        return ret.ToString();
    }

    /// <summary>
    /// Create gridview columns
    /// </summary>
    private void createGridColumns()
    {
        // Each day gets a text column and a matching "_Color" column; the report is expected to
        // read both by these names.
        for (DateTime date = this.ASPxDateEdit1.Date; date <= ASPxDateEdit2.Date; date = date.AddDays(1))
        {
            result.Columns.Add("gridColumnEmployeeDay" + date.Day.ToString(), typeof(string));
            result.Columns.Add("gridColumnEmployeeDay" + date.Day.ToString() + "_Color", typeof(string));
        }

        // Totals are added after the day columns, matching the trailing order of the demo rows.
        result.Columns.Add("vacancies", typeof(int));
        result.Columns.Add("injustAbsences", typeof(string));
        result.Columns.Add("justAbsences", typeof(string));
    }

    /// <summary>
    /// Method that generates employee absence report
    /// </summary>
    private void GenerateReport()
    {
        // Verify if datatable is null or records count is zero
        try
        {
            // Null covers GenerateData returning zero; zero rows covers an empty result.
            if (result == null || result.Rows.Count == 0)
            {
                this.ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            }
            else
            {
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
                {
                    EmployeesAbsencesWithDepartmentXtraReport myReport = new EmployeesAbsencesWithDepartmentXtraReport(TimeTrackLogic.Logic);
                    // Add report data
                    myReport.addData(result, this.ASPxDateEdit1.Date, this.ASPxDateEdit2.Date, Resources.Localization.Resx.Faults, TimeTrackLogic.BrandConfig);

                    // Show asp report viewer
                    this.ASPxWebDocumentViewer1.Visible = true;

                    this.ASPxWebDocumentViewer1.OpenReport(myReport);

                    // Set cache
                    Session["EmployeesAbsences"] = myReport;
                }
                else
                {
                    EmployeesAbsencesXtraReport myReport = new EmployeesAbsencesXtraReport(TimeTrackLogic.Logic);
                    // Add report data
                    myReport.addData(result, this.ASPxDateEdit1.Date, this.ASPxDateEdit2.Date, Resources.Localization.Resx.Faults, TimeTrackLogic.BrandConfig);

                    // Show asp report viewer
                    this.ASPxWebDocumentViewer1.Visible = true;

                    this.ASPxWebDocumentViewer1.OpenReport(myReport);

                    // Set cache
                    Session["EmployeesAbsences"] = myReport;
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(string.Empty, ex);
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Method that set initial data
    /// </summary>
    private void InitData()
    {
        // Verify fi user can only see his data
        if (OnlyIsData)
        {
            this.TreeDeps.Enabled = false;
            this.TreeDeps.Visible = false;
            this.ASPxLabelDep.Visible = false;
            this.ddNodes.Visible = false;
        }

        // init data or selected start and end date for filters
        this.ASPxDateEdit1.Date = StartDateFilters;
        this.ASPxDateEdit2.Date = EndDateFilters;
    }

    #endregion

    #region Control Events

    /// <summary>
    /// This method is executed when generate report button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">EventArgs</param>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Verify if user has permission to access this page
        if (TimeTrackLogic == null || !UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAbsences))
        {
            return;
        }

        #region AUDIT

        string Name = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

            if (rows.Length > 0)
            {
                if (Name != "" )
                    Name += ", ";
                // Employee numbers are listed in the audit; the number column must convert to an
                // integer or the click throws before the report loads.
                Name += Convert.ToInt32(rows[0]["number"]).ToString();
            }
        }
        string p = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), new string[] { Shared.Rm_GetString("ReportAbsences", "PT"), Name, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
        string en = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), new string[] { Shared.Rm_GetString("ReportAbsences", "EN"), Name, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
        string fr = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), new string[] { Shared.Rm_GetString("ReportAbsences", "FR"), Name, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
        string es = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), new string[] { Shared.Rm_GetString("ReportAbsences", "ES"), Name, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, p, en, fr, es, loggedIdUser, "Portal");

        #endregion

        //Generate report
        LoadReport();
    }

    /// <summary>
    /// Event called when start date changes
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">EventArgs</param>
    protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
    {
        // This is the month's length minus one, so the end date becomes a month-length span from
        // the start; a start of 15 January gives an end of 14 February.
        int lastDay = DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month) - 1;


        if (ASPxDateEdit1.Date.CompareTo(ASPxDateEdit2.Date) > 0)
        {
            // A start after the end moves the end forward rather than blocking the change.
            this.ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(lastDay);
        }
        else
        {
            // An end more than a month-length after the start is pulled back so the range never
            // exceeds 31 day columns.
            if (ASPxDateEdit1.Date.AddDays(lastDay).CompareTo(ASPxDateEdit2.Date) < 0)
            {
                this.ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(lastDay);
            }
        }
    }

    /// <summary>
    /// Called when unload report
    /// </summary>
    /// <param name="sender">ReportViewer object</param>
    /// <param name="e">EventArgs</param>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ReportViewer reportViewer = (sender as ReportViewer);
        reportViewer.Report = null;
    }
    #endregion
}
