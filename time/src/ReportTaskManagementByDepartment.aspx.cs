/*
 * Builds a report of hours booked against chosen tasks by chosen employees over a date range, and
 * shows it in a DevExpress web document viewer. Page_Load stops early when the session logic
 * object is gone or the task module is not licensed. On every request it binds the task tree and
 * the employee tree. On the first request only, it writes audit entries, restores the saved dates
 * and calls InitData. The button handler checks the dates and turns the selected tree nodes into
 * quoted code and id lists plus a per-cost-center map. It passes these to ConsultData, keeps the
 * returned tables in page-level fields and calls GenerateReport, which renders them or shows a
 * no-data alert.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using DevExpress.Utils;
using System.Web.UI.HtmlControls;
using time.track.logic.Resources.Localization;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections.Generic;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.utils;
using time.track;
using System.Collections;

public class ReportTaskManagementByDepartment : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// These two trees are not bound from the markup here; each load finds them inside their
    /// drop-down editors with FindControl.
    /// </summary>
    ASPxTreeList TreeCostCenter;
    ASPxTreeList TreeDeps;
    protected UpdatePanel UpdatePanel1;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabelCostCenter;
    protected DevExpress.Web.ASPxDropDownEdit ddNodesCostCenter;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabelDeparment;
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditDeparment;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    #region Event handlers
    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is already attached to Load when
    /// initialisation continues.
    /// </summary>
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
    private void Page_Load(object sender, System.EventArgs e)
    {
        // Every later step dereferences TimeTrackLogic, so a lost session goes straight to the
        // login redirect and the method returns.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        //Especificação: Definir de acordo com o padrão time.track
        loadLanguageResources();

        //Check se utilizador tem licença para este módulo
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", base.HomeUrl);
            return;
        }

        // Both trees are rebound on postbacks too, so GetSelectedNodes in the click handler works
        // against nodes keyed the same way as on the client.
        if (TreeCostCenter == null)
            TreeCostCenter = ddNodesCostCenter.FindControl("TreeCostCenter") as ASPxTreeList;
        TreeCostCenter.DataSource = dtCostCenterTasksTree;
        TreeCostCenter.DataBind();

        if (TreeDeps == null)
            TreeDeps = ASPxDropDownEditDeparment.FindControl("TreeDeps") as ASPxTreeList;
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        //Especificação: Caso seja o primeiro acesso à página realiza-se a gravação no log de auditoria do componente gráfico, do browser utilizado pelo utilizador...
        //...além da gravação dos dados básicos de auditoria e configuração do timeout da página
        if (!(IsCallback || IsPostBack))
        {
            TreeCostCenter.ExpandAll();
            TreeDeps.ExpandAll();

            // The same "ViewPage" template is formatted in PT, EN, FR and ES with the report name,
            // giving the four audit descriptions.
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
            // StartDateFilters and EndDateFilters are written by the click handler, so a later
            // first load shows the last dates used.
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ASPxDropDownEditDeparment);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = "Horas por funcionário/departamento/centro de custo";
        ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
        ASPxLabelCostCenter.Text = time.track.logic.Resources.Localization.Resx.Task + ":";
        ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
    }
    #endregion

    /// <summary>
    /// Especificação: Inizialiação do data table associado ao grid
    /// </summary>
    private void InitData()
    {
        // Every column is a string except "converted"; after a successful query the click handler
        // replaces this table with a copy of the query result.
        resultReportTaskManagementByDepartment = new DataTable();
        resultReportTaskManagementByDepartment.Columns.Add("idTaskManagement", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("idTaskManagementUnits", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("code", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("name", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("date", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("efectiveHours", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("efectiveMinutes", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("extraInfo", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("taskManagementIndexType", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("taskManagementIndexValue", typeof(string));
        resultReportTaskManagementByDepartment.Columns.Add("converted", typeof(bool));

        // This employee-shaped table is replaced by the selected-employee table that ConsultData
        // returns on each run.
        selectCostCenter = new DataTable();
        selectCostCenter.Columns.Add("idEmployee", typeof(string));
        selectCostCenter.Columns.Add("number", typeof(string));
        selectCostCenter.Columns.Add("name", typeof(string));
        selectCostCenter.Columns.Add("depName", typeof(string));

        // The click handler looks up "code", "idCostCenter" and "costCenter" in these task rows,
        // matching the selected node keys against idTaskManagement.
        dtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser, true, false, false);
    }

    private void GenerateReport()
    {
        // The table is null after a query failure in the click handler and empty when the query
        // returned no rows; both cases hide the viewer.
        if (resultReportTaskManagementByDepartment == null || resultReportTaskManagementByDepartment.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        XtraReportTaskManagementByDepartment report = new XtraReportTaskManagementByDepartment(TimeTrackLogic.Logic);
        // The employee table, the result rows, the grand total and the two dates passed here are
        // the ones the last successful query produced.
        report.addData(selectCostCenter, resultReportTaskManagementByDepartment, totalFinal, ASPxDateEdit1.Date, ASPxDateEdit2.Date, "Horas por funcionário/departamento/centro de custo", TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(report);

        //Save report in session to clear memory after the creation of excell
        Session["EmplOutServiceTasksXtraReport"] = report;
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // The range is checked before the filters are saved, so a reversed range leaves the stored
        // dates unchanged.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        Page.Session["generatedReport"] = null;

        //Especificação: Guardar em variável global de sessão o centro de custo pretendido para o relatorio
        ListEmployeesSelected = new List<string>();
        try
        {
            string nodesList = "";
            Dictionary<string, Tuple<string, string>> costsCentersIDS = new Dictionary<string, Tuple<string, string>>();
            // Selected nodes whose key matches no task row are skipped. The others add their code
            // to nodesList and to their cost center's entry.
            foreach (TreeListNode node in TreeCostCenter.GetSelectedNodes())
            {
                DataRow[] foundRows = dtTasks.Select(string.Format("idTaskManagement = '{0}'", node.Key));
                if (foundRows.Length == 0)
                    continue;

                // For selected tasks with codes A1 then B2, nodesList becomes "'A1', 'B2'".
                nodesList += nodesList == "" ? string.Format("'{0}'", foundRows[0]["code"]) : string.Format(", '{0}'", foundRows[0]["code"]);
                // costsCentersIDS maps a cost center id to its name and the quoted codes chosen
                // under it. For example, A1 and A2 under center 5 give key "5" with ("center
                // name", "'A1', 'A2'").
                if (!costsCentersIDS.ContainsKey(foundRows[0]["idCostCenter"].ToString()))
                {
                    costsCentersIDS.Add(foundRows[0]["idCostCenter"].ToString(), new Tuple<string, string>(foundRows[0]["costCenter"].ToString(), string.Format("'{0}'", foundRows[0]["code"])));
                }
                else
                {
                    costsCentersIDS[foundRows[0]["idCostCenter"].ToString()] = new Tuple<string, string>(foundRows[0]["costCenter"].ToString(), costsCentersIDS[foundRows[0]["idCostCenter"].ToString()].Item2 + string.Format(", '{0}'", foundRows[0]["code"]));
                }
            }

            //Especificação: Guardar em variável global de sessão o departamento pretendido para o relatorio
            string deptList = "";

            ArrayList deptIDlist = new ArrayList();
            // With OnlyIsData the employee tree is ignored. Only the logged employee's id and the
            // department from the first row of loggedEmployeeDataTable are used, and
            // ListEmployeesSelected stays empty.
            if (OnlyIsData)
            {
                deptList = "'" + loggedIdEmployees + "'";
                deptIDlist.Add(loggedEmployeeDataTable.Rows[0]["idDepartment"].ToString());
            }
            else
            {
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {
                    // Only node keys found in loggedEmployeeEmployees are accepted. Department ids
                    // are added once each, however many of their employees are selected.
                    DataRow[] foundRows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                    if (foundRows.Length == 0)
                        continue;

                    ListEmployeesSelected.Add(node.Key);
                    deptList += deptList == "" ? string.Format("'{0}'", foundRows[0]["idEmployees"]) : string.Format(", '{0}'", foundRows[0]["idEmployees"]);
                    if (!deptIDlist.Contains(foundRows[0]["idDepartment"].ToString()))
                    {
                        deptIDlist.Add(foundRows[0]["idDepartment"].ToString());
                    }
                }
            }

            // Only the task selection is required; an empty employee list is passed to ConsultData
            // as it is.
            if(costsCentersIDS.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToChooseATask, "Error", "");
                return;
            }

            DataTable dtquery = new DataTable();
            DataTable selectedEmployeeDataTable = new DataTable();
            int totalFinalContaining = 0;
            // ConsultData fills the three ref arguments. They are copied into the page-level
            // fields only after it returns without an exception.
            Reporting.logicReportTaskManagementByDepartment.ConsultData(TimeTrackLogic.Logic, costsCentersIDS, deptIDlist, deptList, nodesList, ASPxDateEdit1.Date, ASPxDateEdit2.Date, ref dtquery, ref selectedEmployeeDataTable, ref totalFinalContaining);
            resultReportTaskManagementByDepartment = dtquery.Copy();
            selectCostCenter = selectedEmployeeDataTable.Copy();
            totalFinal = totalFinalContaining;
        }
        catch (Exception ex)
        {
            // A failure is logged and the result is cleared, so GenerateReport hides the viewer
            // instead of showing an earlier result.
            time.track.utils.Shared.Log.Error("", ex);
            resultReportTaskManagementByDepartment = null;
        }
        // This runs after both a successful query and a caught failure; in the failure case the
        // null result makes it hide the viewer.
        GenerateReport();
    }

    /// <summary>
    /// This clears the viewer's report when the control unloads; the sender must be a ReportViewer
    /// or the cast throws.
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
