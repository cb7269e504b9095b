/*
 * Builds an hours-per-employee report over a date range and shows it in a DevExpress document
 * viewer. On every request Page_Load checks TimeTrackLogic and the module licence and rebinds the
 * employee tree inside the drop-down. On the first plain GET it writes audit entries and seeds the
 * pickers and working tables through InitData. The report button audits the query, checks the
 * range and turns the tree selection into an employee table. GenerateData then fills result and
 * selectedEmployees, and GenerateReport renders them. GenerateData rethrows its errors, so the
 * button handler shows one generic alert for any failure.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using time.track.logic;
using DevExpress.XtraReports.Web;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using time.track.utils;
using System.Collections;
using System.Data;

namespace time.track
{
    public partial class ReportHoursByEmployeesWhitoutSchedule : BasePage
    {

        protected System.Web.UI.WebControls.Label lblAccountType;

        protected System.Web.UI.WebControls.TextBox txtLName;

        protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;

        protected System.Web.UI.WebControls.TextBox txtAddress1;

        protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

        /// <summary>
        /// Not wired by the page markup like the protected controls; Page_Load looks it up inside
        /// ddNodes.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;


        protected System.Web.UI.UpdatePanel UpdatePanel1;

        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel GridPanel;

        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;

        protected DevExpress.Web.ASPxLabel ASPxLabel1;

        protected DevExpress.Web.ASPxDropDownEdit ddNodes;

        protected DevExpress.Web.ASPxLabel ASPxLabel3;

        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

        protected DevExpress.Web.ASPxLabel ASPxLabel2;

        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;

        protected DevExpress.Web.ASPxButton ASPxButtonReport;

        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

        /// <summary>
        /// Hooks Page_Load into the Load event before the base initialization runs.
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

        private void Page_Load(object sender, System.EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session. The redirect gets the
            // current local path, and the return stops all further work for this request.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
                return;
            }

            // The lookup happens at most once per page instance; later reads reuse the field.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // Bound on every request, postbacks included, because the button handler runs after
            // Load and calls GetSelectedNodes on this tree.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Runs after binding and labels. Without the licence, the alert points to HomeUrl and
            // none of the first-load setup below happens.
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First plain GET only; postbacks and callbacks skip the audit and keep the current
            // picker values.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // Guardar Logs Portal
                string descPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("HoursByEmployees", "PT"));
                string descENG = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("HoursByEmployees", "EN"));
                string descFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("HoursByEmployees", "FR"));
                string descSP = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("HoursByEmployees", "ES"));
                // The audit entry stores the ViewPage template filled with the page title in four
                // languages; SaveLog records the visit separately.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descENG, descFR, descSP, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // GenerateData writes the pickers back into StartDateFilters and EndDateFilters,
                // so these show the last range used.
                Session["dt"] = null;
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // InitData must run first, since it builds the tables the rest of the page reads.
                InitData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Localization.Resx.HoursByEmployees;
            ASPxLabel1.Text = Localization.Resx.Employees + ":";
            ASPxLabel3.Text = Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Localization.Resx.EndDate + ":";

            ASPxButtonReport.Text = Localization.Resx.SeeReport;
        }

        /// <summary>
        /// When OnlyIsData is set, the employee picker is hidden because GenerateData then reports
        /// only loggedIdEmployees. In every case the result tables are rebuilt empty.
        /// </summary>
        private void InitData()
        {
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // One row per employee and day, with up to five entry/exit pairs, text totals, and
            // four float columns at the end.
            result = new System.Data.DataTable();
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

            selectedEmployees = new System.Data.DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));

            // A copy, so GenerateData and the button handler can replace employeesReport without
            // touching loggedEmployeeEmployees.
            employeesReport = loggedEmployeeEmployees.Copy();
        }

        /// <summary>
        /// Any failure here is logged, the previous result is cleared, the viewer is hidden and
        /// the exception is passed on to the caller.
        /// </summary>
        private void GenerateData()
        {
            try
            {
                // Stores the chosen range so Page_Load seeds the pickers with it on a later first
                // load.
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;

                this.Page.Session["generatedReport"] = null;

                System.Collections.ArrayList EmployeesIds = new System.Collections.ArrayList();

                // With OnlyIsData the list has one id. Otherwise it takes the idEmployees column
                // of each employeesReport row, which the button handler sets to the tree
                // selection.
                if (OnlyIsData)
                {
                    EmployeesIds.Add(loggedIdEmployees);
                }
                else
                {
                    for (int i = 0; i < employeesReport.Rows.Count; i++)
                    {
                        EmployeesIds.Add(employeesReport.Rows[i]["idEmployees"].ToString());
                    }
                }

                // These locals shadow the fields. ConsultData fills them by ref, and the fields
                // are replaced only after it returns; on failure the catch sets result to null.
                DataTable result = new System.Data.DataTable();
                DataTable selectedEmployees = new System.Data.DataTable();

                // The start is cut to midnight and the end is pushed to the last second of its
                // day. An end date D at midnight becomes D plus one day minus one second, D
                // 23:59:59, so the whole last day is included.
                Reporting.logicReportHoursByEmployeesWhitoutSchedule.ConsultData(TimeTrackLogic.Logic, EmployeesIds, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), ref result, ref selectedEmployees);

                this.result = result.Copy();
                this.selectedEmployees = selectedEmployees.Copy();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
                this.result = null;
                ASPxWebDocumentViewer1.Visible = false;
                throw;
            }
        }

        /// <summary>
        /// A null or empty result hides the viewer and shows an info alert. Otherwise the report
        /// gets both tables, the picker dates, the company name and the brand configuration.
        /// </summary>
        private void GenerateReport()
        {
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            EmplOutServiceXtraReport xtraReport = new EmplOutServiceXtraReport(TimeTrackLogic.Logic);
            xtraReport.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;

            ASPxWebDocumentViewer1.OpenReport(xtraReport);

            // The rendered report is kept in the session under this page's name.
            Session["ReportHoursByEmployeesWhitoutSchedule"] = xtraReport;
        }

        /// <summary>
        /// Audits the request, validates the range, resolves the selection, then runs GenerateData
        /// and GenerateReport inside one try block.
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, System.EventArgs e)
        {
            // Builds the audit list of employee numbers. Only nodes whose key matches a
            // loggedEmployeeEmployees row count; selecting employees numbered 12 and 7 gives "12,
            // 7".
            string employees = "";
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] rows = this.loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                if (rows.Length > 0)
                {
                    if (employees != "")
                    {
                        employees += ", ";
                    }
                    employees += Convert.ToInt32(rows[0]["number"]).ToString();
                }
            }

            string descPT = String.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("HoursByEmployees", "PT"),
                employees, this.ASPxDateEdit1.Text.ToString(), this.ASPxDateEdit2.Text.ToString());
            string descENG = String.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("HoursByEmployees", "EN"),
                employees, this.ASPxDateEdit1.Text.ToString(), this.ASPxDateEdit2.Text.ToString());
            string descFR = String.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("HoursByEmployees", "FR"),
                employees, this.ASPxDateEdit1.Text.ToString(), this.ASPxDateEdit2.Text.ToString());
            string descSP = String.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("HoursByEmployees", "ES"),
                employees, this.ASPxDateEdit1.Text.ToString(), this.ASPxDateEdit2.Text.ToString());
            // The audit is written before the date check below, so a rejected range is still
            // recorded.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descENG, descFR, descSP, loggedIdUser, "Portal");

            // A start after the end stops here with an error alert; no data is fetched.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            ListEmployeesSelected = new List<string>();

            // Column names match what GenerateData reads, notably idEmployees.
            DataTable employees_aux = new DataTable();
            employees_aux.Columns.Add("idEmployees", typeof(string));
            employees_aux.Columns.Add("number", typeof(int));
            employees_aux.Columns.Add("name", typeof(string));
            employees_aux.Columns.Add("department", typeof(string));

            try
            {

                // OnlyIsData ignores the tree and reports the logged employee.
                if (OnlyIsData)
                {
                    GenerateData();
                    GenerateReport();
                }
                else
                {
                    foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                    {
                        // Same key matching as the audit loop above; unmatched nodes are skipped.
                        DataRow[] rows = this.loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                        if (rows.Length > 0)
                        {
                            ListEmployeesSelected.Add(node.Key);
                            employees_aux.Rows.Add(node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString());
                        }
                    }

                    // No matched employees means nothing is queried.
                    if (employees_aux.Rows.Count == 0)
                    {
                        ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                        return;
                    }

                    this.employeesReport = employees_aux;

                    GenerateData();
                    GenerateReport();

                    employees_aux = null;
                    // After rendering, employeesReport is cleared; each click rebuilds it from the
                    // tree.
                    this.employeesReport = null;
                }

            }
            catch (Exception ex)
            {
                // Rethrown failures from GenerateData land here and are logged with a generic
                // error alert.
                time.track.utils.Shared.Log.Error("", ex);
                ShowAlertBox(Localization.Resx.AnErrorOccurred, "Error", "");
            }
        }

        /// <summary>
        /// Detaches the report from the viewer when the viewer unloads.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {

            ReportViewer viewer = (ReportViewer)sender;
            viewer.Report = null;
        }

        /// <summary>
        /// Hides the inherited Master with one cast to the typed MasterPage.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }
    }
}
