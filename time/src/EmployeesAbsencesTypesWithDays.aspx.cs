/*
 * Builds a report of employee absences grouped by absence reason, for employees picked in a
 * department tree and a chosen date range. Page_Load runs on every request: it checks the session,
 * binds the tree, reads the extraHours and nightWork query flags, localizes labels and checks the
 * user's permission. Only on the first GET does it audit the visit, restore the saved date filters
 * and fill the reason list. The report button validates the input, builds quoted, comma-separated
 * id lists for employees and reasons, and queries absences and work periods for the inclusive
 * range. It then folds the rows into one line per employee and reason, which feeds one of two
 * XtraReport classes shown in the document viewer and kept in Session.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

/// <summary>
/// Page that collects the filters, aggregates absence rows per employee and reason, and opens the
/// report in ASPxWebDocumentViewer1.
/// </summary>
public class ReportEmployeesAbsencesTypes : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Not bound directly from markup; Page_Load finds it by id inside the ddNodes dropdown
    /// template.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    /// <summary>
    /// Dropdown whose template holds the TreeDeps employee/department tree.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    /// <summary>
    /// Dropdown whose template holds the "listBox" ASPxListBox of absence reasons used by InitData
    /// and the report handler.
    /// </summary>
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxLabel ASPxLabelFilter;
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowDays;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    /// <summary>
    /// Hidden whenever a query returns nothing to report; shown only after a report is opened.
    /// </summary>
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    /// <summary>
    /// InitializeComponent attaches Page_Load before the base Init processing runs.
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
    /// Runs on postbacks and callbacks as well, so the tree binding and label localization below
    /// happen on every request.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session: the user is sent to login with
        // the current path, and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }


        // The cast with "as" yields null if no control with that id is found in the dropdown
        // template.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

        // The tree is rebound on each request, before the permission check, so it holds its nodes
        // when the report handler calls GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();


        try
        {
            // Defaults to true. Convert.ToBoolean accepts "true" or "false" in any letter case;
            // any other text, such as "1", throws and is logged, leaving the default.
            showExtraHours = true;
            if (Request.QueryString["extraHours"] != null)
            {
                showExtraHours = Convert.ToBoolean(Request.QueryString["extraHours"]);
            }
        }
        catch (Exception Ex)
        {
            time.track.utils.Shared.Log.Error("Error getting extraHours to add data to form: ", Ex);
            showExtraHours = true;
        }

        try
        {
            // Same pattern as extraHours, but defaults to false on a missing or unparsable value.
            nightWork = false;
            if (Request.QueryString["nightWork"] != null)
            {
                nightWork = Convert.ToBoolean(Request.QueryString["nightWork"]);
            }
        }
        catch (Exception Ex)
        {
            time.track.utils.Shared.Log.Error("Error getting nightWork to add data to form: ", Ex);
            nightWork = false;
        }

        // Labels are set before the permission check, so they follow the current language even
        // when the user is then redirected.
        loadLanguageResources();
        // Check user has permissions to access this page
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAbsences))
        {
            // Se não tiver é mandado para a página inicial
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // First GET only: audit and log the view, clear Session["dt"], prefill the dates from
        // StartDateFilters and EndDateFilters (which the report handler also sets), then prepare
        // the lists and the tree.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            // Each of the four audit texts inserts the localized report name into that language's
            // ViewPage template.
            string descriptionPortugal = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"));
            string descriptionEnglish = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"));
            string descriptionFrench = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"));
            string descriptionSpanish = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPortugal, descriptionEnglish, descriptionFrench, descriptionSpanish, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            LoadListDepartments();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }


    /// <summary>
    /// The language is selected first, so the Resx strings read afterwards use it.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.AbsencesType;
        ASPxLabel1.Text = Resx.Employees + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxLabel4.Text = Resx.AbsenceReason + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Filter departments that can be viwed by logged user
    /// </summary>
    public void LoadListDepartments()
    {
        try
        {
            // Reset on every call. For the admin role it stays empty; for any other role it
            // becomes a list of quoted ids, e.g. departments A and B give "'A', 'B'".
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            // Only the first row of the Roles table decides whether the user is an admin.
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin)
            {
                // Builds Departments list with departments user can view
                foreach (DataRow drd in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    // A separator is added before every id except the first, so the list has no
                    // leading or trailing comma.
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                    {
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    }

                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", drd["idDepartment"]);
                }

                // If not have deps associated... uses the initiation depId
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                {
                    // Used only when the non-admin user has no department rows, so the list is
                    // never left empty for that role.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
                }
            }
        }
        catch (Exception Ex)
        {
            // Any exception, such as Roles having no rows, is logged, and ListDepartments keeps
            // whatever it held when the exception occurred.
            time.track.utils.Shared.Log.Error("", Ex);
        }
    }

    private void InitData()
    {
        // In OnlyIsData mode the employee picker is hidden and disabled; the report handler then
        // uses only the logged employee.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // Empty schema for result; the report handler replaces it with the database query's table.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("weekDayName", typeof(string));
        result.Columns.Add("weekCalc", typeof(int));
        result.Columns.Add("movEntry1", typeof(string));
        result.Columns.Add("movExit1", typeof(string));
        result.Columns.Add("movEntry2", typeof(string));
        result.Columns.Add("movExit2", typeof(string));
        result.Columns.Add("movEntry3", typeof(string));
        result.Columns.Add("movExit3", typeof(string));
        result.Columns.Add("movEntry4", typeof(string));
        result.Columns.Add("movExit4", typeof(string));
        result.Columns.Add("movEntry5", typeof(string));
        result.Columns.Add("movExit5", typeof(string));
        result.Columns.Add("expectedHours", typeof(string));
        result.Columns.Add("efectiveHours", typeof(string));
        result.Columns.Add("extraHours", typeof(string));
        result.Columns.Add("late", typeof(string));
        result.Columns.Add("extraInfo", typeof(string));
        result.Columns.Add("absenceInfo", typeof(string));
        result.Columns.Add("hasErrors", typeof(string));
        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));

        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // A copy of the logged employee's employee list.
        employeesReport = loggedEmployeeEmployees.Copy();

        // Load Absence Reasons
        ASPxListBox list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // The reasons are copied and bound with idReasons as the item value. Clearing the items
        // first keeps repeated calls from piling up entries.
        DataTable reasons = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Copy();

        list.Items.Clear();
        list.DataSource = reasons;
        list.ValueField = "idReasons";
        list.TextField = "name";
        list.DataBind();
    }

    /// <summary>
    /// Botão para gerar o relatório do motivo de ausencias
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ButtonGenerateReport_Click(object sender, System.EventArgs e)
    {
        // Builds the employee numbers for the audit text. Tree nodes with no matching employee
        // row, such as department nodes, are skipped. Numbers 7 and 12 give "7, 12".
        string empN = "";
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode drF in TreeDeps.GetSelectedNodes())
        {
            DataRow[] drEs = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", drF.Key));
            if (drEs.Length > 0)
            {
                if (empN != "") empN += ", ";
                empN += Convert.ToInt32(drEs[0]["number"]).ToString();
            }
        }

        string pt = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("ReportDailySummary", "PT"), empN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string en = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("ReportDailySummary", "EN"), empN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string fr = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("ReportDailySummary", "FR"), empN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string es = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("ReportDailySummary", "ES"), empN, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit is written before any validation, so requests rejected below are still
        // recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

        // Compares the full DateTime values from both editors; an end before the start stops the
        // report.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        // Reset on every click and filled only in tree mode, with keys that match an employee row.
        ListEmployeesSelected = new List<string>();
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // Obtem os empregados selecionados
        string employees = "";
        if (OnlyIsData)
        {
            // In OnlyIsData mode the tree selection is ignored and the list holds just the logged
            // employee's id.
            employees = "'" + loggedIdEmployees + "'";
        }
        else
        {
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode dr in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", dr.Key)).Length == 0) continue;
                ListEmployeesSelected.Add(dr.Key);
                // Builds a quoted list for the query, e.g. keys a and b give "'a', 'b'".
                employees += employees == "" ? "'" + dr.Key + "'" : ", '" + dr.Key + "'";
            }
        }

        if (employees == "")
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // Obtem as ausencias selecionados
        ASPxListBox list = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (list.SelectedItems.Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um motivo de ausência!", "Warning", "");
            return;
        }
        string reasons = "";
        foreach (DevExpress.Web.ListEditItem item in list.SelectedItems)
        {
            Guid reasonId;
            // Only values that parse as a GUID and are not the all-zero GUID are added. If every
            // selected item is skipped, reasons stays empty and is still passed to the query.
            if (item.Value != null && Guid.TryParse(item.Value.ToString(), out reasonId) && item.Value.ToString() != "00000000-0000-0000-0000-000000000000")
            {
                reasons += reasons == "" ? string.Format("'{0}'", item.Value) : string.Format(", '{0}'", item.Value);
            }
        }

        DataLayer.DataLayer DbMethods = TimeTrackLogic.Logic.DbMethods;
        string employeesC = employees;
        // The end is moved to the next midnight and the query gets one second less, making the
        // range inclusive: 1 Mar to 31 Mar queries up to 31 Mar 23:59:59. The radio list value is
        // passed as an int.
        DateTime StartDate = ASPxDateEdit1.Date.Date, EndDate = ASPxDateEdit2.Date.Date.AddDays(1);
        result = DbMethods.GetEmployeesDatePeriodAbsencesByReasons(employeesC, StartDate, EndDate.AddSeconds(-1), reasons, Convert.ToInt32(ASPxRadioButtonList.Value));
        // With no absence rows the viewer is hidden and an info alert replaces the report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        // One row per employee and reason pair. countFaults keeps the summed time as a TimeSpan,
        // and absenceDays counts how many absence rows were merged.
        DataTable DtVacationsGrouped = new DataTable();
        DtVacationsGrouped.Columns.Add("idEmployee", typeof(string));
        DtVacationsGrouped.Columns.Add("idReason", typeof(string));
        DtVacationsGrouped.Columns.Add("number", typeof(int));
        DtVacationsGrouped.Columns.Add("employeeName", typeof(string));
        DtVacationsGrouped.Columns.Add("reason", typeof(string));
        DtVacationsGrouped.Columns.Add("entireDays", typeof(string));
        DtVacationsGrouped.Columns.Add("absenceTime", typeof(string));
        DtVacationsGrouped.Columns.Add("absenceCompleteDays", typeof(int));
        DtVacationsGrouped.Columns.Add("absenceDays", typeof(int));
        DtVacationsGrouped.Columns.Add("countFaults", typeof(TimeSpan));
        DtVacationsGrouped.Columns.Add("days", typeof(string));
        DtVacationsGrouped.Columns.Add("rhEmployeeNumber", typeof(string));
        DtVacationsGrouped.Columns.Add("department", typeof(string));

        DataLayer.DataLayer DbMethods2 = TimeTrackLogic.Logic.DbMethods;
        DateTime StartDate2 = ASPxDateEdit1.Date.Date, EndDate2 = ASPxDateEdit2.Date.Date.AddDays(1);
        // Work periods for the same range and employees. They are used to count full absence days
        // and to move an absence start onto the date of the work period that contains it.
        DataTable dtWorkResume = DbMethods2.GetWorkResume(StartDate2, EndDate2.AddSeconds(-1), "", employees, false);

        foreach (DataRow dr in result.Rows)
        {
            int AbsenceFullDays = Utils.GetAbsenceFullDay(dr, dtWorkResume);

            // TimeSpan normalizes the overflow: 30 hours and 15 minutes become 1 day, 6 hours and
            // 15 minutes, which is why Days is also passed to BuildTotalAbsenceTime.
            int h = Convert.ToInt32(dr["hours"]);
            int m = Convert.ToInt32(dr["minutes"]);
            TimeSpan faultsTime = new TimeSpan(0, h, m, 0);

            DateTime startDate = Convert.ToDateTime(dr["startDate"]);
            // Matches only when the start lies strictly between a period's startOfDay and
            // endOfDay. The first match's date then labels the absence, so a start at 02:00 inside
            // a period dated the 4th is listed as the 4th.
            DataRow[] drWork = dtWorkResume.Select("startOfDay < '" + Utils.DateTimeToString(startDate) + "' AND endOfDay > '" + Utils.DateTimeToString(startDate) + "'");
            if (drWork != null && drWork.Length > 0)
            {
                startDate = Convert.ToDateTime(drWork[0]["date"]);
            }

            // Rows with neither full days nor any time are dropped and do not count toward
            // absenceDays.
            if (AbsenceFullDays > 0 || faultsTime.TotalHours > 0)
            {
                DataRow[] drGroupedVacation = DtVacationsGrouped.Select(string.Format("idEmployee = '{0}' AND idReason = '{1}'", dr["idEmployee"], dr["idReason"]));
                if (drGroupedVacation.Length == 0)
                {
                    // First row for the pair: entireDays and absenceCompleteDays both start at the
                    // row's full days, absenceDays starts at 1, and days holds the first date
                    // text.
                    DtVacationsGrouped.Rows.Add(dr["idEmployee"].ToString(),
                                                dr["idReason"].ToString(),
                                                Convert.ToInt32(dr["number"]),
                                                dr["emplName"].ToString(),
                                                dr["reasonName"].ToString(),
                                                AbsenceFullDays,
                                                Utils.BuildTotalAbsenceTime(faultsTime.Days, faultsTime.Hours, faultsTime.Minutes),
                                                AbsenceFullDays,
                                                1,
                                                faultsTime,
                                                Utils.DateTimeToStringDayMonthText(startDate),
                                                dr["rhEmployeeNumber"].ToString(),
                                                dr["depName"].ToString()
                                               );
                }
                else
                {
                    // Later rows add their time and full days to the stored totals. The display
                    // text is rebuilt from the sums, e.g. 1 full day plus 2 gives 3, and the row
                    // counter goes up by one.
                    faultsTime = faultsTime.Add((TimeSpan)drGroupedVacation[0]["countFaults"]);
                    AbsenceFullDays += Convert.ToInt32(drGroupedVacation[0]["absenceCompleteDays"]);
                    drGroupedVacation[0]["entireDays"] = AbsenceFullDays;
                    drGroupedVacation[0]["absenceTime"] = Utils.BuildTotalAbsenceTime(faultsTime.Days, faultsTime.Hours, faultsTime.Minutes);
                    drGroupedVacation[0]["absenceCompleteDays"] = AbsenceFullDays;
                    drGroupedVacation[0]["absenceDays"] = (Convert.ToInt32(drGroupedVacation[0]["absenceDays"]) + 1);
                    drGroupedVacation[0]["countFaults"] = faultsTime;

                    string day = Utils.DateTimeToStringDayMonthText(startDate);
                    // A date is appended with a "; " separator only if its text is not already in
                    // the list, found by a substring check.
                    if (!drGroupedVacation[0]["days"].ToString().Contains(day))
                    {
                        drGroupedVacation[0]["days"] = drGroupedVacation[0]["days"].ToString() + "; " + day;
                    }
                }
            }

        }

        // Reached when every absence row was dropped by the filter above.
        if (DtVacationsGrouped == null || DtVacationsGrouped.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        // The checkbox picks the report layout. Both layouts get the same grouped table, dates,
        // company name, title and brand settings.
        if (ASPxCheckBoxShowDays.Checked)
        {
            time.track.EmployeesAbsencesTypesWithDaysXtraReport report = new time.track.EmployeesAbsencesTypesWithDaysXtraReport(TimeTrackLogic.Logic);
            report.addData(DtVacationsGrouped, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, Resx.AbsencesType, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);
            // The opened report is kept in Session under this page's key.
            Session["ReportEmployeesAbsencesTypes"] = report;
        }
        else
        {
            time.track.EmployeesAbsencesTypesXtraReport report = new time.track.EmployeesAbsencesTypesXtraReport(TimeTrackLogic.Logic);
            report.addData(DtVacationsGrouped, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, Resx.AbsencesType, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);
            Session["ReportEmployeesAbsencesTypes"] = report;
        }

    }

    /// <summary>
    /// Clear report resources on unload
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    /// <summary>
    /// Hides the inherited Master property and returns the same master page cast to MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }
}
