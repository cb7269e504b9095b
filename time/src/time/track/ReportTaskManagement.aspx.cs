/*
 * Builds an hours-per-task report over a date range and shows it in a DevExpress document viewer.
 * Page_Load checks TimeTrackLogic and the module licence and rebinds the task tree from
 * dtCostCenterTasksTree on every request. On the first plain GET it audits the visit and runs
 * InitData, which creates the report schema and loads dtTasks and dtCostCenters. The button
 * handler validates the range and keeps the selected nodes that match a dtTasks row in
 * dtFilterTasks. It then calls GenerateData and GenerateReport. GenerateData logs and swallows its
 * errors, so a failure surfaces only as the no-data alert.
 */
using System;
using System.Data;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using DevExpress.XtraReports.Web;
using System.Collections;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using ClosedXML.Excel;
using time.track.utils;
using Reporting;

namespace time.track
{
    public partial class ReportTaskManagement : BasePage
    {

        protected System.Web.UI.WebControls.Label lblAccountType;

        protected System.Web.UI.WebControls.TextBox txtLName;

        protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;

        protected System.Web.UI.WebControls.TextBox txtAddress1;

        protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;


        protected System.Web.UI.UpdatePanel UpdatePanel1;

        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel GridPanel;

        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;

        protected DevExpress.Web.ASPxLabel ASPxLabelDep;

        protected DevExpress.Web.ASPxDropDownEdit ddNodes;

        protected DevExpress.Web.ASPxLabel ASPxLabel3;

        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

        protected DevExpress.Web.ASPxLabel ASPxLabel2;

        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;

        protected DevExpress.Web.ASPxButton ASPxButtonReport;

        protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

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
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
                return;
            }

            // Labels are set before the licence check, and the tree is bound only after it, so an
            // unlicensed request never binds the tree.
            loadLanguageResources();

            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // Rebound on each request so the button handler, which runs after Load, can read the
            // selected nodes.
            TreeDeps.DataSource = dtCostCenterTasksTree;
            TreeDeps.DataBind();

            // First plain GET only: audit entry, visit log, picker seeding and InitData.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // Guardar Logs Portal
                string descPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("HoursPerTask", "PT"));
                string descENG = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("HoursPerTask", "EN"));
                string descFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("HoursPerTask", "FR"));
                string descSP = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("HoursPerTask", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descENG, descFR, descSP, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                Session["dt"] = null;
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                InitData();
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Localization.Resx.HoursPerTask;
            ASPxLabel3.Text = Localization.Resx.StartDate + ":";
            ASPxLabelDep.Text = Localization.Resx.Task + ":";
            ASPxLabel2.Text = Localization.Resx.EndDate + ":";
            ASPxButtonReport.Text = Localization.Resx.SeeReport;
        }

        private void InitData()
        {
            // Report table schema, one row per task entry, ending with a bool converted flag.
            dtReportTaskManagement = new System.Data.DataTable();
            dtReportTaskManagement.Columns.Add("idTaskManagement", typeof(string));
            dtReportTaskManagement.Columns.Add("idTaskManagementUnits", typeof(string));
            dtReportTaskManagement.Columns.Add("code", typeof(string));
            dtReportTaskManagement.Columns.Add("name", typeof(string));
            dtReportTaskManagement.Columns.Add("date", typeof(string));
            dtReportTaskManagement.Columns.Add("efectiveHours", typeof(string));
            dtReportTaskManagement.Columns.Add("efectiveMinutes", typeof(string));
            dtReportTaskManagement.Columns.Add("extraInfo", typeof(string));
            dtReportTaskManagement.Columns.Add("taskManagementIndexType", typeof(string));
            dtReportTaskManagement.Columns.Add("taskManagementIndexValue", typeof(string));
            dtReportTaskManagement.Columns.Add("converted", typeof(bool));

            selectedTaks = new DataTable();


            // dtTasks is the lookup the button handler uses to decide which selected nodes are
            // tasks.
            dtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser, true, false, false);
            dtCostCenters = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(loggedIdUser);
        }

        /// <summary>
        /// Failures are logged and swallowed. The table is cleared so GenerateReport shows no
        /// previous result.
        /// </summary>
        private void GenerateData()
        {
            try
            {
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;

                this.Page.Session["generatedReport"] = null;

                // One id per dtFilterTasks row, built by the button handler just before this call.
                System.Collections.ArrayList tasksIds = new System.Collections.ArrayList();

                for (int i = 0; i < dtFilterTasks.Rows.Count; i++)
                {
                    tasksIds.Add(dtFilterTasks.Rows[i]["idTaskManagement"].ToString());
                }

                DataTable dt = new System.Data.DataTable();
                DataTable selectedTaks = new System.Data.DataTable();

                // The picker dates are passed as they are, and ConsultData fills both tables by
                // ref.
                logicReportTaskManagement.ConsultData(TimeTrackLogic.Logic, tasksIds, ASPxDateEdit1.Date, ASPxDateEdit2.Date, ref dt, ref selectedTaks);

                // The fields are replaced only after a successful query.
                this.dtReportTaskManagement = dt.Copy();
                this.selectedTaks = selectedTaks.Copy();
            }
            catch (Exception ex)
            {
                // The viewer is left as it is here; GenerateReport hides it on the null table.
                this.dtReportTaskManagement = null;
                time.track.utils.Shared.Log.Error("", ex);
            }
        }

        private void GenerateReport()
        {
            // A null or empty table hides the viewer and shows an info alert.
            if (dtReportTaskManagement == null || dtReportTaskManagement.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            // The localized page title is passed as the report's title text.
            EmplOutServiceTasksXtraReport xtraReport = new EmplOutServiceTasksXtraReport(TimeTrackLogic.Logic, Localization.Resx.HoursPerTask);
            xtraReport.addData(dtReportTaskManagement, ASPxDateEdit1.Date, ASPxDateEdit2.Date,
                TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, TimeTrackLogic.BrandConfig, selectedTaks);
            ASPxWebDocumentViewer1.Visible = true;

            ASPxWebDocumentViewer1.OpenReport(xtraReport);

            // The rendered report is kept in the session under its class name.
            Session["EmplOutServiceTasksXtraReport"] = xtraReport;
        }

        /// <summary>
        /// The date check comes first, and no audit entry is written in this handler.
        /// </summary>
        protected void ButtonGenerateReport_Click(object sender, System.EventArgs e)
        {
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // A new filter table each click, so earlier selections never carry over.
            dtFilterTasks = new DataTable();
            dtFilterTasks.Columns.Add("idTaskManagement", typeof(string));
            dtFilterTasks.Columns.Add("name", typeof(string));


            try
            {
                System.Data.DataRow[] rows = null;
                foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                {

                    // Only nodes whose key is an idTaskManagement in dtTasks are kept; other nodes
                    // are skipped.
                    rows = dtTasks.Select(string.Format("idTaskManagement = '{0}'", node.Key));

                    if (rows.Length > 0)
                    {
                        dtFilterTasks.Rows.Add(node.Key, rows[0]["name"].ToString());
                    }
                }

                // Stops with an error alert when no selected node is a task.
                if (dtFilterTasks.Rows.Count == 0)
                {
                    ShowAlertBox(Localization.Resx.YouHaveToChooseATask, "Error", "");
                    return;
                }

                GenerateData();
                GenerateReport();

            }
            catch (Exception ex)
            {
                // Errors are only logged; no alert is shown.
                time.track.utils.Shared.Log.Error("", ex);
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
        /// Gives typed access to the page's MasterPage.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }
    }
}
