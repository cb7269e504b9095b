/*
 * Builds a daily summary report for chosen employees over a date range and shows it in a
 * DevExpress web document viewer. The summary includes up to five entry and exit pairs per day and
 * the expected, effective, extra and late hours. Page_Load rebinds the employee tree on every
 * request. On the first request it writes audit entries, restores the saved dates and calls
 * InitData, which sets the result table's columns and defaults employeesReport to every employee.
 * The button handler audits the request, checks the dates and collects the selected employees into
 * employeesReport, then calls GenerateData and GenerateReport in that order. GenerateData queries
 * by a quoted id list and sorts by number. It drops selected employees that have no rows, and
 * GenerateReport renders the result or shows a no-data alert. With OnlyIsData the tree is hidden
 * and only the logged employee is used.
 */
#region Imports
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web.ASPxTreeList;
using time.track.logic.Resources.Localization;
using time.track.logic;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using System.Web.UI.HtmlControls;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track;

#endregion 

/// <summary>
///Especificação: Classe dos métodos e atributos de parsing da página ReportTaskManagementDayResume.aspx.cs
/// </summary>
public class ReportTaskManagementDayResume : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// This tree sits inside the ddNodes drop-down and is located with FindControl on each load
    /// rather than bound from the markup.
    /// </summary>
    ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #region Event handlers
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    /// <summary>
    /// The order matters: the session check comes first, then the tree binding and the language
    /// labels, then the licence check, and the first-request setup comes last.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The tree is bound before the licence check, so it is populated even when the page then
        // shows the not-purchased alert.
        if (TreeDeps == null)
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        //Especificação: Definir de acordo com o padrão time.track
        loadLanguageResources();

        //Check se utilizador tem licença para este módulo
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", base.HomeUrl);
            return;
        }

        //Especificação: Caso seja o primeiro acesso à página realiza-se a gravação no log de auditoria do componente gráfico, do browser utilizado pelo utilizador...
        //...além da gravação dos dados básicos de auditoria e configuração do timeout da página
        if (!(IsCallback || IsPostBack))
        {
            // This expands the tree only on the first request, so a user's collapsed or expanded
            // state survives postbacks.
            TreeDeps.ExpandAll();

            // Each language's "ViewPage" template is filled with the report name, giving four
            // descriptions for one audit entry.
            string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"));
            string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"));
            string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"));
            string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES").ToString(), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");
            //Especificação: Gravar log de auditoria
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            //Especificação: Limpar a sessão da tabela do grid
            Session["dt"] = null;

            //Especificação: Realiza a inicialização dos controlos de filtros (datas e depto)
            ASPxDateEdit1.Date = StartDateFilters;
            // These dates come from the values GenerateData stored on the last run, so a later
            // first load shows the previous range.
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            // This runs after InitData, so the tree, drop-down and label may already be hidden
            // when OnlyIsData is set.
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.ReportDailySummary;
        ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.GenerateReport;
    }
    #endregion

    /// <summary>
    /// Especificação: Inizialiação do data table associado ao grid
    /// </summary>
    private void InitData()
    {
        // A user limited to their own data gets no employee picker; the click handler then uses
        // loggedIdEmployees instead of tree selections.
        if (OnlyIsData)
        {
            TreeDeps.Enabled = false;
            TreeDeps.Visible = false;
            ddNodes.Visible = false;
            ASPxLabel1.Visible = false;
        }

        // The "number" column here is int and the four Hours columns are float. GenerateData
        // replaces this table with a copy of the sorted query result.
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

        // GenerateData fills this table and then trims it to employees that appear in the query
        // result.
        selectedEmployees = new DataTable();
        selectedEmployees.Columns.Add("idEmployee", typeof(string));
        selectedEmployees.Columns.Add("number", typeof(string));
        selectedEmployees.Columns.Add("name", typeof(string));
        selectedEmployees.Columns.Add("depName", typeof(string));

        // By default every employee is in the report. The click handler's tree branch replaces
        // this with the selection before GenerateData and sets it to null afterwards.
        employeesReport = loggedEmployeeEmployees.Copy(); //Todos os funcionarios no Report
    }

    /// <summary>
    /// Especificação: Execução da SP para preenchimento do data table associado ao grid
    /// </summary>
    private void GenerateData()
    {
        #region Calcular maximos
        try
        {
            // The filters are saved here, after the click handler has checked the range, so only a
            // valid range is ever stored.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            Page.Session["generatedReport"] = null;

            //Especificação: Guardar em variável global de sessão os funciionarios pretendidos para o relatorio
            ArrayList array_Selected_ids_employees = new ArrayList();
            // For employee ids 7 and 9 the loop builds EmployeeList as "'7', '9'". This string is
            // what ConsultData receives.
            string EmployeeList = "";

            // In this branch EmployeeList holds only the logged employee's id.
            if (OnlyIsData)
            {
                //Só tenho o funcionario loggado disponivel
                array_Selected_ids_employees.Add(loggedIdEmployees);
                EmployeeList = string.Format("'{0}'", loggedIdEmployees);
                DataTable dtEmployee = TimeTrackLogic.Logic.DbMethods.getEmployee(loggedIdEmployees, false);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    selectedEmployees.Rows.Add(loggedIdEmployees, Convert.ToInt32(dtEmployee.Rows[0]["number"]), dtEmployee.Rows[0]["name"].ToString(), "");
            }
            else
            {
                for (int i = 0; i < employeesReport.Rows.Count; i++)
                {
                    array_Selected_ids_employees.Add(employeesReport.Rows[i]["idEmployees"].ToString());
                    if (EmployeeList != "")
                        EmployeeList += ", ";
                    EmployeeList += string.Format("'{0}'", employeesReport.Rows[i]["idEmployees"].ToString());

                    // Convert.ToInt32 throws if "number" is not numeric. The outer catch logs this
                    // and rethrows it to the click handler.
                    selectedEmployees.Rows.Add(employeesReport.Rows[i]["idEmployees"].ToString(), Convert.ToInt32(employeesReport.Rows[i]["number"]), employeesReport.Rows[i]["name"].ToString(), "");
                }
            }

            DataTable dtquery = new DataTable();
            // ConsultData fills dtquery through the ref argument, with rows for the listed
            // employees between the two dates.
            Reporting.logicReportTaskManagementDayResume.ConsultData(TimeTrackLogic.Logic, EmployeeList, ASPxDateEdit1.Date, ASPxDateEdit2.Date, ref dtquery);

            // ToTable gives a new table in "number" order. If dtquery has no "number" column,
            // setting Sort throws and the error goes to the outer catch.
            DataView dv = dtquery.DefaultView;
            dv.Sort = "number";
            dtquery = dv.ToTable();

            try
            {
                // Rows are removed from a copy while the original is enumerated, because removing
                // from the enumerated table would break the foreach. For example, if three
                // employees are selected and the query has rows for two, the third is dropped from
                // the report's employee list.
                DataTable newSelectedEmployees = selectedEmployees.Copy();
                foreach (DataRow row in selectedEmployees.Rows)
                {
                    DataRow[] foundRows = dtquery.Select(string.Format("idEmployees = '{0}' ", row["idEmployee"]));
                    if (foundRows.Length == 0)
                    {
                        DataRow[] foundRowsNoNumber = newSelectedEmployees.Select(string.Format("idEmployee = '{0}'", row["idEmployee"]));
                        if (foundRowsNoNumber.Length != 0)
                            newSelectedEmployees.Rows.Remove(foundRowsNoNumber[0]);
                    }
                }
                selectedEmployees = newSelectedEmployees;
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }

            result = dtquery.Copy();
        }
        catch (Exception ex)
        {
            // On failure the error is logged and passed on to the caller, which reports it.
            time.track.utils.Shared.Log.Error("", ex);
            throw;
        }
        #endregion calculo maxima
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer instead of opening a report with no rows.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        XtraReportReportTaskManagementDayResume report = new XtraReportReportTaskManagementDayResume(TimeTrackLogic.Logic);
        // The company name from the parameters and the localised DaillySummary title are passed
        // along with the employees, rows and dates.
        report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, time.track.logic.Resources.Localization.Resx.DaillySummary, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);

        //Save report in session to clear memory after the creation of excell
        Session["ReportTaskManagementDayResume"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        //Especificação: Guardar pedidos de consulta ao relatorio para o registo de auditoria
        string deptList = "";
        // The audit is written before the dates are checked, so a request with a reversed range is
        // still recorded. Its employee list holds numbers, for example "12, 40", not ids.
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            DataRow[] foundRows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (foundRows.Length == 0)
                continue;

            if (deptList != "")
                deptList += ", ";
            deptList += Convert.ToInt32(foundRows[0]["number"]);
        }
        // The "ConsultReport" template is filled with the report name, the employee numbers and
        // the two dates as typed, once per language.
        string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "PT"), deptList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "EN"), deptList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "FR"), deptList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportDailySummary", "ES"), deptList, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        #region Filtros
        // dtemployeesSelected uses the "idEmployees" column name, matching what GenerateData reads
        // from employeesReport.
        ListEmployeesSelected = new List<string>();
        System.Data.DataTable dtemployeesSelected = new System.Data.DataTable();
        dtemployeesSelected.Columns.Add("idEmployees", typeof(string));
        dtemployeesSelected.Columns.Add("number", typeof(int));
        dtemployeesSelected.Columns.Add("name", typeof(string));
        dtemployeesSelected.Columns.Add("department", typeof(string));

        try
        {
            // In this branch the tree selections are ignored; GenerateData picks up the logged
            // employee itself.
            if (OnlyIsData)
            {
                GenerateData();
                GenerateReport();
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    DataRow[] foundRows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (foundRows.Length == 0)
                        continue;

                    // This requires loggedEmployeeEmployees to have a "department" column and a
                    // numeric "number". A conversion failure is caught below, logged and shown to
                    // the user.
                    ListEmployeesSelected.Add(node.Key);
                    // Requires loggedEmployeeEmployees to have a "department" column and a numeric
                    // "number"; a conversion failure is caught below, logged and shown to the
                    // user.
                    dtemployeesSelected.Rows.Add(node.Key, Convert.ToInt32(foundRows[0]["number"]), foundRows[0]["name"].ToString(), foundRows[0]["department"].ToString());
                }

                // With no valid selection the method returns before GenerateData, so the viewer
                // keeps whatever it showed before.
                if(dtemployeesSelected.Rows.Count == 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                    return;
                }

                employeesReport = dtemployeesSelected;
                GenerateData();
                GenerateReport();

                // These are reset only after a successful report; if GenerateData throws,
                // employeesReport still holds the selection when the catch runs.
                dtemployeesSelected = null;
                employeesReport = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            // Any failure from GenerateData or GenerateReport hides the viewer and shows the
            // generic error alert.
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
        #endregion Filtros
    }

    /// <summary>
    /// This drops the viewer's report reference on unload; the sender must be a ReportViewer or the
    /// cast throws.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, System.EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }

    /// <summary>
    /// This hides base.Master with a property typed as MasterPage.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
