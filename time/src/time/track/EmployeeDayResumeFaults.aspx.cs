/*
 * Serves a report page listing absences and exceptions for chosen employees over a date range,
 * rendered in a web document viewer. Every request rebinds the employee tree found inside the
 * ddNodes drop-down and reapplies the localized labels. The first plain load, for a user holding
 * the absences/exceptions function, audits the visit, seeds the date pickers and runs InitData.
 * The report button validates the input, fills employeesReport from the tree selection, and calls
 * GenerateData to fetch rows into result and selectedEmployees. It then calls GenerateReport to
 * show them. With OnlyIsData set the tree is hidden and only the logged employee is reported.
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
    public partial class EmployeeDayResumeFaults : BasePage
    {
        /// <summary>
        /// Absent from the designer fields; Page_Load assigns it from the control of that ID inside
        /// ddNodes.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        /// <summary>
        /// Clears the Report of the ReportViewer passed as sender when that control unloads.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
        }
        /// <summary>
        /// Shadows the base Master, returning it typed as MasterPage.
        /// </summary>
        public new MasterPage Master
        {
            get { return (MasterPage)base.Master; }
        }

        protected override void OnInit(EventArgs e)
        {
            // Wiring Load before base.OnInit makes Page_Load run in the normal Load phase of this
            // page.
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
                // A null logic object means the session expired; the request path is handed to the
                // login redirect, and nothing else runs.
                RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
                return;
            }

            // The field starts null for every request because a new page object serves each one.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // Rebinding happens on every request and ahead of the permission check, so the tree is
            // populated when the button handler reads its selected nodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            // Runs on every request so labels match the language picked by setLanguageFromSelect.
            loadLanguageResources();


            // Users lacking the absences/exceptions function see a warning leading to HomeUrl; the
            // button handler repeats this check.
            if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAbsencesExceptions))
            {

                // Only the first visit runs this setup; postbacks and callbacks keep current
                // control values.
                if ((IsCallback == false) && (IsPostBack == false))
                {

                    TreeDeps.ExpandAll();

                    // The ViewPage format gets the report title in each of the four languages for
                    // one audit record.
                    string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "PT"));
                    string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "EN"));
                    string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "FR"));
                    string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");

                    //save log 
                    SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                    Session["dt"] = null;

                    // Both pickers start from the base-page filter dates; GenerateData writes the
                    // chosen dates back into them.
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
            Label28.Text = time.track.logic.Resources.Localization.Resx.ReportFaultsAndExceptions;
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
            // With OnlyIsData the user cannot choose employees, so the tree, its drop-down and its
            // label are hidden.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel1.Visible = false;
            }

            // Per-day row layout: employee and department, date and week fields, five entry/exit
            // movement pairs, hour totals as text, then the same totals as float. GenerateData
            // replaces this table with a copy of tmp5, so the layout holds only until the first
            // fetch.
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

            // Here number is a string column, while the selection table in the button handler
            // stores it as int; this table is also replaced by a copy from ConsultData.
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployee", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));


            // A copy, so edits to employeesReport do not reach loggedEmployeeEmployees.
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
                // Saves the chosen range into the filter properties that seed the pickers on the
                // next first visit.
                StartDateFilters = ASPxDateEdit1.Date;
                EndDateFilters = ASPxDateEdit2.Date;

                // Cleared up front; only a run with rows puts a report back, so an empty or failed
                // run leaves it null.
                Page.Session["EmployeeDayResumeFaults"] = null;

                ArrayList employeesID = new ArrayList();

                // Outside OnlyIsData each row of employeesReport must carry idEmployees; three
                // selected rows give three ids in the same order.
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


                // All ten tables are filled by ConsultData through ref; only tmp5 and tmp9 are
                // used on this page.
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

                // The late-on-fault checkbox feeds the fifth of the six trailing flags, so
                // lateness can be counted with faults; every other trailing flag and the three
                // after justification are fixed to false.
                Reporting.logicReportGeneral.ConsultData(TimeTrackLogic.Logic, employeesID, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.ShowAbsencesColor, ASPxCheckBoxShowJustification.Checked, false, false, false, ASPxCheckBoxShowMovementsDetailsInObservations.Checked,
                    ref tmp1, ref tmp2, ref tmp3, ref tmp4, ref tmp5, ref tmp6, ref tmp7, ref tmp8, ref tmp9, ref tmp10, false, false, false, false, ASPxCheckBoxincludeLateOnFault.Checked, false);


                // Copies keep the page tables independent of the temporaries.
                result = tmp5.Copy();
                selectedEmployees = tmp9.Copy();


                // Demo mode adds an information alert after a successful fetch; the report is
                // still built.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
                {
                    ShowAlertBox(logic.Resources.Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
                }
            }
            catch (Exception e)
            {
                utils.Shared.Log.Error("", e);
                result = null;
            }
        }

        /// <summary>
        /// Actually creates the report. It creates a transposed table with each column registered in a line, with the datafrom the dates in columns...
        /// </summary>
        private void GenerateReport()
        {
            // A null table (the fetch threw) and an empty one (no matching days) both hide the
            // viewer, so a previous report is not left visible.
            if (result == null || result.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            // Receives the employees table, the day rows, the range, the localized title and the
            // brand configuration in one call.
            time.track.EmplDayResumeMovsXtraReport report = new EmplDayResumeMovsXtraReport(TimeTrackLogic.Logic);
            report.addData(selectedEmployees, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, time.track.logic.Resources.Localization.Resx.ReportFaultsAndExceptions, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);

            // Kept in session under the key GenerateData cleared before the fetch.
            Session["EmployeeDayResumeFaults"] = report;
        }
        #endregion

        #region Buttons

        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Since Page_Load only warns and does not end the request for users without the
            // function, the handler checks it again and does nothing for them.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAbsencesExceptions))
                return;

            // Employee numbers for the audit text, joined with ", ": employees numbered 3 and 41
            // give "3, 41". Nodes whose key finds no row in loggedEmployeeEmployees add nothing.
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


            // The audit entry is recorded before the dates are validated, so even a refused
            // request is logged with both picker texts.
            string description_PT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "PT"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_EN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "EN"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_FR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "FR"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string description_ES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportFaultsAndExceptions", "ES"), employees, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_PT, description_EN, description_FR, description_ES, loggedIdUser, "Portal");

            // A start date equal to the end date is accepted; only a start after the end is an
            // error.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate,
                "Error", "");
                return;
            }

            // Rebuilt on every click with the keys of the employees that end up in the report.
            ListEmployeesSelected = new List<string>();

            // idEmployees is the column GenerateData reads from employeesReport; the other columns
            // come from the matching employee row.
            DataTable selectedData = new DataTable();
            selectedData.Columns.Add("idEmployees", typeof(string));
            selectedData.Columns.Add("number", typeof(int));
            selectedData.Columns.Add("name", typeof(string));
            selectedData.Columns.Add("department", typeof(string));

            try
            {
                // OnlyIsData users go straight to the fetch, which uses loggedIdEmployees alone.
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

                            // Values come from the first matching row only.
                            selectedData.Rows.Add(node.Key, Convert.ToInt32(rows[0]["number"]), rows[0]["name"].ToString(), rows[0]["department"].ToString());
                        }
                    }


                    // Returning here leaves the previously stored report untouched, because
                    // GenerateData has not yet cleared it.
                    if (selectedData.Rows.Count == 0)
                    {
                        ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee,
                        "Warning", "");
                        return;
                    }

                    // Must be assigned before GenerateData, which reads the employee ids from it.
                    employeesReport = selectedData;

                    //gets the data
                    GenerateData();

                    //create the report (marking the presences and ausences)
                    GenerateReport();

                    // References are released after the report has been opened in the viewer.
                    selectedData = null;
                    employeesReport = null;
                }

            }
            catch (Exception ex)
            {
                // Any error is only logged; the user receives no alert from this handler.
                utils.Shared.Log.Error("", ex);
            }

        }
        #endregion


    }
}
