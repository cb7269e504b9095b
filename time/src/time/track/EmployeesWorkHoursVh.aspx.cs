/*
 * Builds the working-hours report for selected employees and shows it in a DevExpress document
 * viewer. Page_Load checks the session and the work-hours permission, binds the department and
 * employee tree and, on the first full request, audits the view and restores the dates.
 * Button1_Click audits the query and calls LoadReport, which uses demo rows or GenerateData.
 * GenerateData validates and caps the range, prepares a table of employees with day columns and
 * hands it to logicReportEmployeesWorkHours.ConsultData, whose filled table becomes result.
 * GenerateReport opens one of two report classes and keeps it in session under its own key.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    public partial class EmployeesWorkHoursVh : BasePage
    {
        /// <summary>
        /// Schema clone of loggedEmployeeEmployees holding one copied row per selected employee.
        /// </summary>
        DataTable employees;
        private ASPxTreeList TreeDeps;

        public new MasterPage Master => (MasterPage)base.Master;

        #region Methods
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Without TimeTrackLogic the session is treated as expired and the user goes to login
            // with this page's path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Located and rebound on every request, postbacks included, before the permission
            // check, so the click handler can read the selection.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // DEPARTMENTS
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // A denied user sees the alert over an already localized page and is sent to HomeUrl.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsWorkHours))//Permissão de Consultar Página
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // First full request only: expand the tree, audit the view in four languages, write
            // the file log, clear Session["dt"], restore the dates and call
            // CheckSelectedEmployeesTree.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                //Guardar LOG!
                string descriptionPT = string.Format(logic.Shared.Rm_GetString("ViewPage", "PT"), logic.Shared.Rm_GetString("ReportWorkingHours", "PT"));
                string descriptionEN = string.Format(logic.Shared.Rm_GetString("ViewPage", "EN"), logic.Shared.Rm_GetString("ReportWorkingHours", "EN"));
                string descriptionFR = string.Format(logic.Shared.Rm_GetString("ViewPage", "FR"), logic.Shared.Rm_GetString("ReportWorkingHours", "FR"));
                string descriptionES = string.Format(logic.Shared.Rm_GetString("ViewPage", "ES"), logic.Shared.Rm_GetString("ReportWorkingHours", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");
                // Guardar LOGs das Páginas do Portal num ficheiro!
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                Session["dt"] = null;

                #region DATA EDITS
                InitData();
                #endregion

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        /// <summary>
        /// Always ends in GenerateReport, which shows the no-data alert when result is null or
        /// empty.
        /// </summary>
        private void LoadReport()
        {

            //Verifica de está em modo Demo! Se estiver irá mostrar reports com dados simulados!!
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");

                // The fixed February 2021 range yields 28 day columns, matching the 28 day cells
                // in each sample row.
                ASPxDateEdit1.Date = new DateTime(2021, 2, 1);
                ASPxDateEdit2.Date = new DateTime(2021, 2, 28);

                result = new DataTable();
                result.Columns.Add("idEmployee", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("department", typeof(string));

                createGridColumns();

                // Sample rows carry four identity values, 28 time-formatted day cells, then the
                // three totals.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Costa", "Departamento Desenvolvimento Software","","","","","","","","","","","09:30","11:23","","","","","11:56","07:56","07:55","","","07:58","07:59","07:57","07:57","07:58","","","144:00:00","88:29:00","08:49");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Ana Sousa", "Departamento Desenvolvimento Software","","", "","","", "","", "08:32", "08:01", "07:55", "05:08", "08:30", "","","","","04:51","07:58","07:55","","","07:56","07:57","04:25","04:20","07:53","","","104:00:00","91:21:00","01:03");
            }
            else
            {
                // A non-positive return clears result so no earlier table is reported.
                if (GenerateData() <= 0)
                    result = null;
            }

            GenerateReport();
        }

        private void loadLanguageResources()
        {
            // There is no exception handling here, so a failure propagates out of Page_Load.
            setLanguageFromSelect();
            Label28.Text = Resx.ReportWorkingHours;
            ASPxLabel2.Text = Resx.Employees + ":";
            Button1.Text = Resx.Load;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel4.Text = Resx.StartDate + ":";
            ASPxButtonReport.Text = Resx.SeeReport;
        }

        private void InitData()
        {
            #region DATA EDITS

            // With OnlyIsData the employee picker and its label are hidden and disabled;
            // GenerateData then ignores the tree.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel2.Visible = false;
            }

            // Restored from the filters GenerateData stores after each valid query.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            #endregion
        }

        private void createGridColumns()
        {
            // Day columns are keyed by day of month with both bounds inclusive, so the range must
            // not repeat a day number; GenerateData caps the end date to keep it so.
            for (DateTime day = ASPxDateEdit1.Date; day <= ASPxDateEdit2.Date; day = day.AddDays(1))
            {
                result.Columns.Add("gridColumnEmployeeDay" + day.Day.ToString(), typeof(string));
            }
            result.Columns.Add("minWorkHours", typeof(string));
            result.Columns.Add("totalWorkHours", typeof(string));
            result.Columns.Add("totalExtraHours", typeof(string));
        }

        private int GenerateData()
        {
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return -1;
            }

            // Caps the end one day short of a month after the start: from 15 Jan the cap is 14
            // Feb; from 31 Jan 2021 AddMonths clamps to 28 Feb, whose day differs, so it is kept.
            DateTime maxEndDate = ASPxDateEdit1.Date.AddMonths(1);
            if (maxEndDate.Day == ASPxDateEdit1.Date.Day)
                maxEndDate = maxEndDate.AddDays(-1);
            if (ASPxDateEdit2.Date > maxEndDate)
                ASPxDateEdit2.Date = maxEndDate;

            // Only the validated, capped range is stored for InitData.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            ListEmployeesSelected = new List<string>();

            try
            {
                this.Page.Session["generatedReport"] = null;
                DataTable dtPunch = new System.Data.DataTable();
                DataTable dtPunch2 = loggedEmployeeEmployees.Copy();

                if (OnlyIsData)
                {
                    result = loggedEmployeeDataTable.Copy();
                    createGridColumns();

                    // ConsultData fills this new empty table for the given range, and that table
                    // becomes result.
                    DataTable dt = new System.Data.DataTable();
                    
                    
                    //Esta parte é igual ao objeto, pelo que tiro os Totalizadores
                    Reporting.logicReportEmployeesWorkHours.ConsultData(
                        TimeTrackLogic.Logic,
                        ASPxDateEdit1.Date,
                        time.track.logic.Utils.FormatDateTo2359(ASPxDateEdit2.Date), 
                        ref dt);

                    result = dt;
                }
                else
                {
                    employees = loggedEmployeeEmployees.Clone();

                    // Selected nodes whose key matches no idEmployees value add nothing, so only
                    // employee rows are copied.
                    foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                    {
                        var dv = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                        if (dv.Length > 0)
                        {
                            ListEmployeesSelected.Add(node.Key);
                            employees.Rows.Add(dv[0].ItemArray);
                        }
                    }
                    if (employees.Rows.Count == 0)
                    {
                        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        return -1;
                    }
                    result = new System.Data.DataTable();
                    result = employees.Copy();
                    createGridColumns();

                    // ConsultData receives a copy that already has the employee rows and day
                    // columns, and result takes whatever table it hands back by ref.
                    DataTable dt = result.Copy();
                    
                    //Esta parte é igual ao objeto, pelo que tiro os Totalizadores
                    Reporting.logicReportEmployeesWorkHours.ConsultData(
                        TimeTrackLogic.Logic,
                        ASPxDateEdit1.Date,
                        time.track.logic.Utils.FormatDateTo2359(ASPxDateEdit2.Date), 
                        ref dt);

                    result = dt;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and returns -1, which makes LoadReport clear result.
                utils.Shared.Log.Error("", ex);
                return -1;
            }

            // Returns 1 once the result table has been built; an exception above returns -1, so a
            // partial result does not reach the report.
            return 1;
        }

        private void GenerateReport()
        {
            try
            {
                // An empty result hides the viewer so no earlier report stays visible next to the
                // alert.
                if (result == null || result.Rows.Count == 0)
                {
                    ASPxWebDocumentViewer1.Visible = false;
                    ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
                    return;
                }
                else
                {
                    //Verificar se é para mostrar colunas da empresa, caso a marcação seja de vários localizações
                    //A localização da empresa que está registada no equipamento é mostrada em todos os reports caso seja multi localização
                    if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
                    {
                        // The two branches differ only in the report class; both get result and
                        // the final dates.
                        EmployeesWorkHoursXtraReportVhWithDepartment report = new EmployeesWorkHoursXtraReportVhWithDepartment(TimeTrackLogic.Logic);
                        report.addData(result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);
                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(report);
                        // Kept in session under this page's own key, replacing any earlier report.
                        Session["EmployeesWorkHoursVh"] = report;
                    }
                    else
                    {
                        EmployeesWorkHoursXtraReportVh report = new EmployeesWorkHoursXtraReportVh(TimeTrackLogic.Logic);
                        report.addData(result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);
                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(report);
                        Session["EmployeesWorkHoursVh"] = report;
                    }
                }
            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("", ex);
            }
        }
        #endregion

        #region Events
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Rechecked here because the early return in Page_Load does not stop the click event.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsWorkHours))//Permissão de Consultar Página
                return;
            // Collects the selected employees' numbers as "1000, 1001" for the audit text; the
            // integer conversion drops leading zeros.
            string strNumbers = string.Empty;
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                var dv = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
                if (dv.Length > 0)
                {
                    if (strNumbers != "")
                        strNumbers += ", ";

                    strNumbers += Convert.ToInt32(dv[0]["number"]).ToString();
                }
            }

            // The audit records the dates as typed, before GenerateData may cap the end.
            string descriptionPT = string.Format(logic.Shared.Rm_GetString("ConsultReport", "PT"), logic.Shared.Rm_GetString("ReportWorkingHours", "PT"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionEN = string.Format(logic.Shared.Rm_GetString("ConsultReport", "EN"), logic.Shared.Rm_GetString("ReportWorkingHours", "EN"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionFR = string.Format(logic.Shared.Rm_GetString("ConsultReport", "FR"), logic.Shared.Rm_GetString("ReportWorkingHours", "FR"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionES = string.Format(logic.Shared.Rm_GetString("ConsultReport", "ES"), logic.Shared.Rm_GetString("ReportWorkingHours", "ES"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

            LoadReport();
        }

        protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
        {
            // Keeps the end within the start month's length: from 10 Feb 2021, 27 days are added
            // to give 9 Mar, applied when the end is before the start or after 9 Mar.
            int nrDaysToAdd = DateTime.DaysInMonth(ASPxDateEdit1.Date.Year, ASPxDateEdit1.Date.Month) - 1;
            if (ASPxDateEdit1.Date.CompareTo(ASPxDateEdit2.Date) > 0)
            {
                ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(nrDaysToAdd);
            }
            else if (ASPxDateEdit1.Date.AddDays(nrDaysToAdd).CompareTo(ASPxDateEdit2.Date) < 0)
            {
                ASPxDateEdit2.Date = ASPxDateEdit1.Date.AddDays(nrDaysToAdd);
            }
        }

        /// <summary>
        /// Detaches the report from the viewer on unload; the session reference is untouched.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            // Clear Report from Web Object
            ((ReportViewer)sender).Report = null;
        }

        #endregion
    }
}
