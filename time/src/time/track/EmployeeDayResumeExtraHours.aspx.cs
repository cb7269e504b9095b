/*
 * Serves a report page where a permitted user picks employees and a date range, fetches their
 * extra-hours summary and shows it in a web document viewer. Page_Load rebinds the
 * department/employee tree on every request. Only on the first non-callback load does it write an
 * audit entry, seed the date pickers and call InitData. The report button then runs one chain: it
 * builds the selected-employee table into employeesReport, GenerateData fills
 * resultResumeExtraHours and selectedEmployeesResumeExtraHours, and GenerateReport renders them.
 * Users limited to their own data (OnlyIsData) never see the tree and get a report on the logged
 * employee only.
 */
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;


namespace time.track
{
    public partial class EmployeeDayResumeExtraHours : BasePage
    {
        /// <summary>
        /// Not among the designer fields; Page_Load finds it inside the ddNodes drop-down before
        /// any use.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        /// <summary>
        /// Detaches the report from the ReportViewer that raised the unload.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
        }
        /// <summary>
        /// Hides the inherited Master and returns the same object cast to MasterPage.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }

        protected override void OnInit(EventArgs e)
        {
            // Load is subscribed here, before base.OnInit, so Page_Load runs in the page's Load
            // phase.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }

        #region Events
        private void Page_Load(object sender, System.EventArgs e)
        {
            //if Session is null go to Login Page
            if (TimeTrackLogic == null)
            {
                // No logic object means the session has expired; the current path is passed so
                // login can come back here, and the return skips all further work on this request.
                RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
                return;
            }

            // A page object lives for one request, so this lookup runs once per request.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // Bound on every request, postbacks and callbacks included, and before the permission
            // check, so the button handler reads selections from a bound tree.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            // Labels are set on every request so they follow the language chosen by
            // setLanguageFromSelect.
            loadLanguageResources();

            // Without the extra-hours report function the user only gets a warning that points to
            // HomeUrl; the button handler checks the same function again.
            if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsExtraHours))
            {

                // First-visit setup only; later postbacks keep the values the controls already
                // hold.
                if ((IsCallback == false) && (IsPostBack == false))
                {

                    TreeDeps.ExpandAll();

                    // The audit text is built in all four languages, with the report title filling
                    // the ViewPage format.
                    string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "PT"));
                    string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "EN"));
                    string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "FR"));
                    string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");

                    //save log 
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    Session["dt"] = null;

                    // Pickers start from the base-page filter dates, which GenerateData writes
                    // back on each run.
                    ASPxDateEdit1.Date = StartDateFilters;
                    ASPxDateEdit2.Date = EndDateFilters;

                    InitData();


                    CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                }

            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            }
        }

        #endregion

        #region "Funtions and Methods"

        /// <summary>
        /// Loads the language resources.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = time.track.logic.Resources.Localization.Resx.SummaryExtraHoursEmployee;
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            ASPxCheckBoxShowJustification.Text = time.track.logic.Resources.Localization.Resx.JustifyAbsences;
            ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.SeeReport;
        }

        /// <summary>
        /// Inits data.
        /// </summary>
        private void InitData()
        {
            // Users limited to their own data get no employee picker; GenerateData then uses
            // loggedIdEmployees instead of any selection.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Empty tables make GenerateReport find no rows until a report has been requested.
            resultResumeExtraHours = new DataTable();
            selectedEmployeesResumeExtraHours = new DataTable();

            // Copy gives employeesReport its own rows, so later changes to it leave
            // loggedEmployeeEmployees as it was.
            employeesReport = loggedEmployeeEmployees.Copy();
        }

        /// <summary>
        /// Gets the info to generate the report. When searching by a particular employee only figures Your information per day.
        /// </summary>
        private void GenerateData()
        {
            // Any exception is logged and swallowed. The result table is then cleared, so
            // GenerateReport shows no report from an earlier run.
            try
            {
                // The chosen range is stored back into the filter properties that Page_Load reads
                // on the next first visit.
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;


                // Clears the stored report first; GenerateReport only stores a new one when rows
                // exist, so an empty or failed run leaves this entry null.
                Page.Session["EmployeeDayResumeExtraHours"] = null;

                ArrayList employeesID = new ArrayList();

                // The non-OnlyIsData path needs employeesReport rows with an idEmployees column.
                // For example, two rows with ids 5 and 9 give employeesID holding "5" and "9".
                if (OnlyIsData)
                {
                    employeesID.Add(loggedIdEmployees);
                }
                else
                {
                    for (int c = 0; c < employeesReport.Rows.Count; c++)
                    {
                        employeesID.Add(employeesReport.Rows[c]["idEmployees"].ToString());
                    }
                }

                // ConsultData fills these ten tables through ref parameters; this page reads only
                // tmp3 and tmp8.
                DataTable tmp1 = new DataTable();
                DataTable tmp2 = new DataTable();
                DataTable tmp3 = new DataTable();
                DataTable tmp4 = new DataTable();
                DataTable tmp5 = new DataTable();
                DataTable tmp6 = new DataTable();
                DataTable tmp7 = new DataTable();
                DataTable tmp8 = new DataTable();
                DataTable tmp9 = new DataTable();
                DataTable tmp10 = new DataTable();


                // Only the justification and movement-detail checkboxes come from the user; the
                // three flags after justification and the six trailing flags are fixed to false
                // here.
                Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, employeesID, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, ASPxCheckBoxShowJustification.Checked, false, false, false, ASPxCheckBoxShowMovementsDetailsInObservations.Checked,
                    ref tmp1, ref tmp2, ref tmp3, ref tmp4, ref tmp5, ref tmp6, ref tmp7, ref tmp8, ref tmp9, ref tmp10, false, false, false, false, false, false);


                // The page keeps copies, independent of the temporaries.
                resultResumeExtraHours = tmp3.Copy();
                selectedEmployeesResumeExtraHours = tmp8.Copy();

                // The demo notice is shown after a successful fetch, in addition to whatever
                // report follows.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
                }

            }
            catch (Exception e)
            {
                utils.Shared.Log.Error("", e);
                resultResumeExtraHours = null;
            }
        }

        /// <summary>
        /// Actually creates the report. It creates a transposed table with each column registered in a line, with the datafrom the dates in columns...
        /// </summary>
        private void GenerateReport()
        {
            // A null table from a failed fetch and an empty one are handled alike: the viewer is
            // hidden so no earlier report stays on screen.
            if (resultResumeExtraHours == null || resultResumeExtraHours.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }


            // The employee table, the result rows, the range and the localized title are handed
            // over together.
            time.track.EmplDayResumeMovsXtraReport report = new EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);
            report.addData(selectedEmployeesResumeExtraHours, resultResumeExtraHours, ASPxDateEdit1.Date, ASPxDateEdit2.Date, time.track.logic.Resources.Localization.Resx.SummaryExtraHoursEmployee, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);

            // Stored under the same session key that GenerateData clears.
            Session["EmployeeDayResumeExtraHours"] = report;
        }
        #endregion

        #region Buttons

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Page_Load only shows a warning for users without the function and does not stop the
            // event, so the check is repeated here.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsExtraHours))
                return;

            // Employee numbers for the audit text, comma-separated: selected employees numbered 12
            // and 7 give "12, 7". Nodes whose key matches no row of loggedEmployeeEmployees are
            // skipped.
            string employees = "";
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                if (rows.Length != 0)
                {
                    if (employees != "")
                        employees += ", ";

                    employees += Convert.ToInt32(rows[0]["number"]).ToString();
                }
            }

            // Written before the date check, so a refused range is still audited with the raw text
            // of both pickers.
            string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "PT"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "EN"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "FR"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("SummaryExtraHoursEmployee", "ES"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");

            // Equal dates pass; only a start later than the end is refused.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate,
                "Error", "");
                return;
            }

            // Reset on each click and filled with the keys of the employees actually reported.
            ListEmployeesSelected = new List<string>();

            // Column names match what GenerateData reads from employeesReport, notably
            // idEmployees.
            DataTable selectedData = new DataTable();
            selectedData.Columns.Add("idEmployees", typeof(string));
            selectedData.Columns.Add("number", typeof(int));
            selectedData.Columns.Add("name", typeof(string));
            selectedData.Columns.Add("department", typeof(string));

            try
            {
                // OnlyIsData users skip the selection step; GenerateData reports on
                // loggedIdEmployees alone.
                if (OnlyIsData)
                {
                    GenerateData();
                    GenerateReport();
                }
                else
                {
                    foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
                    {
                        DataRow[] rows = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

                        if (rows.Length != 0)
                        {
                            ListEmployeesSelected.Add(node.Key);

                            // Number, name and department are taken from the first matching row
                            // only.
                            selectedData.Rows.Add(node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString());
                        }
                    }


                    // An empty selection stops here, before GenerateData clears the stored report.
                    if (selectedData.Rows.Count == 0)
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee,
                        "Warning", "");
                        return;
                    }

                    // GenerateData reads employee ids from employeesReport, so this must be set
                    // before the call.
                    employeesReport = selectedData;

                    //gets the data
                    GenerateData();

                    //create the report (marking the presences and ausences)
                    GenerateReport();

                    // Both references are dropped once the report has been handed to the viewer.
                    selectedData = null;
                    employeesReport = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; this handler shows the user no alert for them.
                utils.Shared.Log.Error("", ex);
            }

        }
        #endregion


    }
}
