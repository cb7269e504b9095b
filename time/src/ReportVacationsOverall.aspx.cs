/*
 * Builds the vacations-by-group report page. Every request rebinds the department and employee
 * tree inside the nodes drop-down. The first permitted load also audits and logs the visit, clears
 * Session["dt"], fills the month, year and period filters, rebuilds the shared department list and
 * calls CheckSelectedEmployeesTree. On the button click, GenerateData turns the chosen employees
 * and period into arguments for logicReportVacationsOverall.ConsultData and keeps copies of the
 * three tables it fills in result, resultTotals and selectedMonths. GenerateReport then picks a
 * report class, opens it in the viewer and stores it in session. Changing the period type enables
 * and refills the month and period-option combos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
public class ReportVacationsOverall : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Resolved in Page_Load from inside ddNodes whenever it is still null.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected ASPxLabel ASPxLabel6;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel15;
    protected ASPxComboBox ASPxComboBoxYear;
    protected ASPxLabel ASPxLabel1;
    protected ASPxComboBox ASPxComboBoxPeriod;
    protected ASPxLabel ASPxLabel4;
    protected ASPxComboBox ASPxComboBoxMonth;
    protected ASPxLabel ASPxLabelPeriodOption;
    protected ASPxComboBox ASPxComboBoxPeriodOption;
    protected ASPxButton ASPxButtonReport;
    protected ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    public new MasterPage Master => (MasterPage)base.Master;
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        Load += Page_Load;
    }
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            // The tree lives inside the drop-down, so it is found with FindControl on ddNodes. The
            // as-cast gives null if no ASPxTreeList has that id.
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }

        // Bound on every request, postbacks included, and before the permission check;
        // GenerateData later reads its selected nodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        //load labels with correct language
        loadLanguageResources();

        //check if user has access to this feature
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsVacationsOverall))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack) ///first load!!
        {
            TreeDeps.ExpandAll();

            //add to audit
            string msgAuditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("VacationByGroup", "PT")),
                msgAuditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("VacationByGroup", "EN")),
                msgAuditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("VacationByGroup", "FR")),
                msgAuditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("VacationByGroup", "ES"));
            // The audit message uses the same VacationByGroup resource that titles the page.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgAuditPT, msgAuditEN, msgAuditFR, msgAuditES, loggedIdUser, "Portal");

            //save log
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            //reset tables
            Session["dt"] = null;

            // InitData fills the filter combos and empties result and selectedMonths before any
            // report can be requested.
            InitData();

            LoadListDepartments();

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.VacationByGroup;
        ASPxLabel6.Text = Resx.Employees + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
        ASPxLabel15.Text = Resx.Year + ":";
        ASPxLabel4.Text = Resx.Month + ":";
        ASPxLabel1.Text = Resx.Period + ":";
    }
    public void LoadListDepartments()
    {
        try
        {
            //to filter departments
            TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = "";
            // Only the first row of Roles is checked. For the admin role the list stays empty; any
            // other role lists every row of Departments. A Roles table with no rows throws here
            // and ends in the catch.
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles.Rows[0]["idRoles"].ToString() != Oids.oidRolesAdmin) //all access
            {
                foreach (DataRow row in TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments != "")
                        TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += ", ";
                    // Each id is quoted and comma-separated, so departments X and Y give 'X', 'Y'.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments += string.Format("'{0}'", row["idDepartment"]);
                }
                // A non-admin with no departments gets one fixed quoted id rather than an empty
                // list.
                if (TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments == "")
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments = string.Format("'{0}'", "88ef540a-3a00-4187-9cd8-89bd5877e692");
            }
        }
        catch (Exception exc)
        {
            // Errors are logged and not rethrown, and ListDepartments keeps whatever value it had
            // reached.
            time.track.utils.Shared.Log.Error("", exc);
        }
    }
    private void InitData()
    {
        if (OnlyIsData) //Este pap so pode ver os seus dados, o próprio! NProblems!
        {
            // A user limited to their own data never sees the employee picker; GenerateData uses
            // loggedIdEmployees for them instead of the tree.
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel6.Visible = false;
        }

        //Filter
        //months
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        // Month M selects index M - 1. In March, for example, index 2 picks the third entry of
        // Parameters.Months.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
        //years
        if (TimeTrackLogic.Logic.Parameters.Years.Count != 0)
        {
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // The year combo is refilled only when Years has entries, and then the entry at index
            // 10, the eleventh, is selected. Otherwise the combo keeps its existing items.
            ASPxComboBoxYear.SelectedIndex = 10;
        }
        //periods --> Month,Quarter,Semester,Year
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Monthly);
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Quarterly);
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Semester);
        ASPxComboBoxPeriod.Items.Add(" - " + Resx.Annual);
        ASPxComboBoxPeriod.SelectedIndex = 0;
        ASPxComboBoxMonth.Enabled = true;
        // The option label starts as Quarterly, but the option combo stays disabled and gets no
        // items here until the period changes.
        ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
        ASPxComboBoxPeriodOption.Enabled = false;

        // result and selectedMonths start empty; resultTotals is not reset here.
        result = new DataTable();
        selectedMonths = new DataTable();

    }

    private void GenerateData()
    {
        // Any failure is logged and rethrown, so no report is built from the result fields as they
        // were before the call.
        try
        {
            // Cleared on each run and filled only from tree keys that pass the employee check; it
            // stays empty for a user limited to their own data.
            ListEmployeesSelected = new List<string>();
            Page.Session["generatedReport"] = null;

            var employeesList = new System.Collections.ArrayList();
            if (OnlyIsData) //Descarregar dados, que pode ser apenas do próprio, ver os direitos na BD
                employeesList.Add(loggedIdEmployees);
            else
            {
                // A checked node counts only if its key matches an idEmployees value in
                // loggedEmployeeEmployees; other keys are skipped, so the user's scope bounds the
                // list.
                foreach (DevExpress.Web.ASPxTreeList.TreeListNode row in TreeDeps.GetSelectedNodes())
                    if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", row.Key)).Length != 0)
                    {
                        ListEmployeesSelected.Add(row.Key);
                        employeesList.Add(row.Key);
                    }

                // With no valid selection, the method alerts and returns before ConsultData is
                // called.
                if (employeesList.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning");
                    return;
                }
            }

            var auxResult = new DataTable();
            var auxResultTotal = new DataTable();
            var auxSelectedMonths = new DataTable();

            //generate data
            var year = Convert.ToInt32(((DevExpress.Web.ListEditItem)ASPxComboBoxYear.SelectedItem).Text);
            var periodSelectedIndex = ASPxComboBoxPeriod.SelectedIndex;
            var periodOptionSelectedIndex = 1; 
            // Monthly sends the month as 1 to 12, so combo index 2 becomes 3. Quarterly and
            // semester send the option combo's zero-based index, so the second quarter is 1.
            // Annual also reads that index from the disabled combo.
            if (periodSelectedIndex == 0)
                periodOptionSelectedIndex = ASPxComboBoxMonth.SelectedIndex + 1;
            else
                periodOptionSelectedIndex = ASPxComboBoxPeriodOption.SelectedIndex; 

            Reporting.logicReportVacationsOverall.ConsultData(TimeTrackLogic.Logic, employeesList, loggedEmployeeEmployees, year, periodSelectedIndex, periodOptionSelectedIndex,
                ref auxResult, ref auxResultTotal, ref auxSelectedMonths);

            // DataTable.Copy copies structure and rows, so the page fields hold tables separate
            // from the ones ConsultData filled.
            result = auxResult.Copy();
            resultTotals = auxResultTotal.Copy();
            selectedMonths = auxSelectedMonths.Copy();

        }
        catch (Exception e)
        {
            time.track.utils.Shared.Log.Error("", e);
            ASPxWebDocumentViewer1.Visible = false;
            throw;
        }
    }

    /// <summary>
    /// Uses result, resultTotals and selectedMonths as last set by GenerateData or InitData.
    /// </summary>
    private void GenerateReport()
    {      
        //ocultar relatorio para aparecer a msgbox
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;

            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info");

            return;
        }

        // The setting chooses the WithDepartment report class. Both variants get the same three
        // tables and are stored under the same Session key.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
            var report = new time.track.XtraReportVacationsOverallWithDepartment(TimeTrackLogic.Logic);
            report.addData(selectedMonths,result, resultTotals, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);

            //Passar o relatório na sessão, assim evitar esperar pelo GetData
            Session["ReportVacationsOverall"] = report;
        }
        else
        {
            var report = new time.track.XtraReportVacationsOverall(TimeTrackLogic.Logic);
            report.addData(selectedMonths,result, resultTotals, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);

            //Passar o relatório na sessão, assim evitar esperar pelo GetData
            Session["ReportVacationsOverall"] = report;
        }
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // Any exception from either step ends here, including the one GenerateData rethrows
            // after logging. Such a failure is therefore logged twice and shown as a generic
            // error.
            GenerateData();

            GenerateReport();

            //if portal is in demo mode warn user about results not represseting the data
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info");
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error");
        }
    }
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        // The sender must be a ReportViewer or the cast throws; clearing Report drops the viewer's
        // reference at unload.
        ReportViewer viewer = (ReportViewer)sender;
        viewer.Report = null;
    }
    protected void ASPxComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Mensal
        if (ASPxComboBoxPeriod.SelectedIndex == 0)
        {
            // Monthly takes its value from the month combo, so the option combo is disabled.
            ASPxComboBoxMonth.Enabled = true;
            ASPxComboBoxPeriodOption.Enabled = false;
        }
        else
        if (ASPxComboBoxPeriod.SelectedIndex == 1)
        {
            ASPxComboBoxMonth.Enabled = false;
            ASPxLabelPeriodOption.Text = Resx.Quarterly + ":";
            ASPxComboBoxPeriodOption.Enabled = true;
            ASPxComboBoxPeriodOption.Items.Clear();
            ASPxComboBoxPeriodOption.Items.Add("1");
            ASPxComboBoxPeriodOption.Items.Add("2");
            ASPxComboBoxPeriodOption.Items.Add("3");
            ASPxComboBoxPeriodOption.Items.Add("4");
            ASPxComboBoxPeriodOption.SelectedIndex = 0;
        }
        else
        if (ASPxComboBoxPeriod.SelectedIndex == 2)
        {
            ASPxComboBoxMonth.Enabled = false;
            ASPxLabelPeriodOption.Text = Resx.Semester + ":";
            ASPxComboBoxPeriodOption.Enabled = true;
            ASPxComboBoxPeriodOption.Items.Clear();
            ASPxComboBoxPeriodOption.Items.Add("1");
            ASPxComboBoxPeriodOption.Items.Add("2");
            ASPxComboBoxPeriodOption.SelectedIndex = 0;
        }
        else
      if (ASPxComboBoxPeriod.SelectedIndex == 3)
        {
            // Annual disables both combos, and the option label keeps whatever text it last had.
            ASPxComboBoxMonth.Enabled = false;
            ASPxComboBoxPeriodOption.Enabled = false;
        }
    }
}
