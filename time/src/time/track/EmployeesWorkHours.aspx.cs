/*
 * Builds the working-days report for selected employees and shows it in a DevExpress document
 * viewer. Page_Load checks the session and the page permission, binds the department and employee
 * tree and, on the first full request, writes an audit entry and restores the date filters.
 * Button1_Click audits the query and calls LoadReport, which either fills fixed demo rows or runs
 * GenerateData. GenerateData validates and caps the range, copies the selected employees into the
 * shared result table, adds one column per day through createGridColumns and lets FillEmployeeRow
 * mark each day from the work resume. GenerateReport then hands result to one of two report
 * classes and keeps the report in session.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Web;
using System;
using System.Data;
using System.Linq;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils;
using System.Collections.Generic;
using System.Web;
using time.track.logic.Reporting;

namespace time.track
{
    public partial class EmployeesWorkHours : BasePage
    {
        /// <summary>
        /// Schema clone of loggedEmployeeEmployees that holds one copied row per selected employee;
        /// GenerateData fills it and copies it into result.
        /// </summary>
        DataTable employees;
        /// <summary>
        /// Located inside the ddNodes drop-down by Page_Load; GenerateData and Button1_Click read
        /// the selected nodes from it.
        /// </summary>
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
            // A missing TimeTrackLogic is treated as an expired session, and the user goes to
            // login with this page's path passed along.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // Page fields start out null on every request, so the tree is located and rebound each
            // time, postbacks included, before the permission check.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // DEPARTMENTS
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // The check comes after binding and labels, so a denied user gets a localized page
            // behind the alert that sends them to HomeUrl.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsWorkDays))//Permissão de Consultar Página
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
                string descriptionPT = string.Format(logic.Shared.Rm_GetString("ViewPage", "PT"), logic.Shared.Rm_GetString("ReportWorkingDays", "PT"));
                string descriptionEN = string.Format(logic.Shared.Rm_GetString("ViewPage", "EN"), logic.Shared.Rm_GetString("ReportWorkingDays", "EN"));
                string descriptionFR = string.Format(logic.Shared.Rm_GetString("ViewPage", "FR"), logic.Shared.Rm_GetString("ReportWorkingDays", "FR"));
                string descriptionES = string.Format(logic.Shared.Rm_GetString("ViewPage", "ES"), logic.Shared.Rm_GetString("ReportWorkingDays", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");
                // Guardar LOGs das Páginas do Portal num ficheiro!
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                Session["dt"] = null;

                InitData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
        }

        /// <summary>
        /// Builds result and then always calls GenerateReport, which shows a no-data alert when
        /// result is null or empty.
        /// </summary>
        private void LoadReport()
        {
            //Verifica de está em modo Demo! Se estiver irá mostrar reports com dados simulados!!
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");

                // The fixed February 2021 range gives 28 day columns, matching the 28 day cells in
                // each sample row.
                ASPxDateEdit1.Date = new DateTime(2021, 2, 1);
                ASPxDateEdit2.Date = new DateTime(2021, 2, 28);

                result = new DataTable();
                result.Columns.Add("idEmployee", typeof(string));
                result.Columns.Add("number", typeof(string));
                result.Columns.Add("name", typeof(string));
                result.Columns.Add("department", typeof(string));

                createGridColumns();

                // Each sample row gives four identity values, then one cell per day from 1 to 28,
                // then the three totals, in the order createGridColumns adds the columns.
                result.Rows.Add("83af10a4-e22f-4436-bd5a-aa1357952787", "1000", "Rui Costa", "Departamento Desenvolvimento Software", "", "", "", "", "", "", "", "", "", "", "W", "W", "", "", "", "", "W", "W", "W", "", "", "W", "W", "W", "W", "W", "", "", "18 dias", "10 dias", "0 dias");
                result.Rows.Add("4df8fc8c-585c-44bd-a972-e556c728e050", "1001", "Ana Sousa", "Departamento Desenvolvimento Software", "", "", "", "", "", "", "", "W", "W", "W", "W", "W", "", "", "", "", "W", "W", "W", "", "", "W", "W", "W", "W", "W", "", "", "13 dias", "13 dias", "0 dias");
            }
            else
            {
                // Any non-positive return (inverted range, no employee, exception) clears result,
                // so no earlier table is reported.
                if (GenerateData() <= 0)
                    result = null;
            }

            GenerateReport();
        }

        private void loadLanguageResources()
        {
            // A failure while setting labels is swallowed so it cannot stop the page from loading.
            try
            {
                setLanguageFromSelect();

                Label28.Text = Resx.ReportWorkingDays;
                ASPxLabel3.Text = Resx.Employees + ":";
                ASPxLabel1.Text = Resx.EndDate + ":";
                ASPxLabel4.Text = Resx.StartDate + ":";
                ASPxButtonReport.Text = Resx.SeeReport;
            }
            catch { }

        }

        private void InitData()
        {
            #region DATA EDITS

            // With OnlyIsData the employee picker and its label are hidden and disabled;
            // GenerateData then ignores the tree and reports only loggedIdEmployees.
            if (OnlyIsData)
            {
                TreeDeps.Enabled = false;
                TreeDeps.Visible = false;
                ddNodes.Visible = false;
                ASPxLabel3.Visible = false;
            }

            // Restored from the filters that GenerateData stores after each valid query.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            #endregion
        }

        /// <summary>
        /// Columns are named by day of month only, so the range must stay within one month. For
        /// example, 31 Jan to 1 Mar would add "gridColumnEmployeeDay1" twice, and DataTable throws
        /// on the duplicate. GenerateData caps the end date so that no day of month repeats.
        /// </summary>
        private void createGridColumns()
        {
            // Both bounds are inclusive: 1 to 28 Feb adds 28 day columns, and the three totals
            // always follow the last day column.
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

            // The end is capped one day short of a month after the start. From 15 Jan, AddMonths
            // gives 15 Feb, the days match, so the cap is 14 Feb. From 31 Jan 2021, AddMonths
            // clamps to 28 Feb, the days differ, so 28 Feb stays: day numbers 31 and 1 to 28 never
            // repeat.
            DateTime maxEndDate = ASPxDateEdit1.Date.AddMonths(1);
            if (maxEndDate.Day == ASPxDateEdit1.Date.Day)
                maxEndDate = maxEndDate.AddDays(-1);
            // The capped end is written back into the control without an alert, so FillEmployeeRow
            // and the report header both use it.
            if (ASPxDateEdit2.Date > maxEndDate)
                ASPxDateEdit2.Date = maxEndDate;

            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            try
            {
                ListEmployeesSelected = new List<string>();
                this.Page.Session["generatedReport"] = null;
                DataTable dtPunch = new System.Data.DataTable();
                DataTable dtPunch2 = loggedEmployeeEmployees.Copy();

                // A single row copied from loggedEmployeeDataTable is filled for loggedIdEmployees
                // at row 0.
                if (OnlyIsData)
                {
                    result = loggedEmployeeDataTable.Copy();
                    createGridColumns();

                    FillEmployeeRow(loggedIdEmployees, 0);
                }
                else
                {
                    // Clone copies the columns only, so the ItemArray of a matching source row
                    // fits employees exactly.
                    employees = loggedEmployeeEmployees.Clone();

                    foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
                    {
                        // Selected nodes whose key matches no idEmployees value add nothing, so
                        // only employee rows reach the report.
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
                    // result starts with the employee columns; createGridColumns appends the day
                    // and total columns once the dates are final.
                    result = employees.Copy();
                    createGridColumns();

                    string idEmployee = string.Empty;

                    // The index i is used as the row position in result, so result must not be
                    // re-sorted or filtered before FillEmployeeRow runs.
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        if (result.Columns.Contains("idEmployees"))
                        {
                            idEmployee = result.Rows[i]["idEmployees"].ToString();
                        }
                        else
                        {
                            idEmployee = result.Rows[i]["id"].ToString();
                        }
                        FillEmployeeRow(idEmployee, i);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and returned as -1, which makes LoadReport clear result.
                utils.Shared.Log.Error("", ex);
                return -1;
            }

            // Returns 1 once the result table has been built for the selected employees.
            return 1;
        }

        private void FillEmployeeRow(string idEmployee, int i)
        {
            try
            {
                int countMinWorkHours = 0;
                int countTotalWorkHours = 0;
                int countExtraHours = 0;

                DateTime start, end;
                //Data do from
                start = ASPxDateEdit1.Date;

                //Data do to
                end = ASPxDateEdit2.Date;
                // Each returned row is read as one day for this employee between start and end.
                DataTable dtWorkResume = TimeTrackLogic.Logic.DbMethods.GetWorkResume(start, end, idEmployee, "", false, false, false, false, false, false);

                if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
                {
                    for (int j = 0; j < dtWorkResume.Rows.Count; j++)
                    {
                        // The hour fields are DateTime values whose time of day holds the amount,
                        // so a value at exact midnight means zero hours.
                        DateTime date = Convert.ToDateTime(dtWorkResume.Rows[j]["date"]);
                        DateTime minWorkHours = Convert.ToDateTime(dtWorkResume.Rows[j]["minWorkHours"]);
                        DateTime efectiveWorkHours = Convert.ToDateTime(dtWorkResume.Rows[j]["efectiveWorkHours"]);
                        DateTime extraHours = Convert.ToDateTime(dtWorkResume.Rows[j]["extraHours"]);

                        //Para a data nao ser falta (podem ser horas de tolerancia)
                        if (!Convert.ToBoolean(dtWorkResume.Rows[j]["fault"]))
                        {
                            // A day is marked W only when it is not a fault and its effective
                            // hours are above zero.
                            if (efectiveWorkHours != new DateTime(efectiveWorkHours.Year, efectiveWorkHours.Month, efectiveWorkHours.Day, 0, 0, 0))
                            {
                                result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = "W";
                            }
                        }

                        // Days with expected hours count toward the first total, and those of them
                        // with effective hours toward the second: 20 expected days with work on 18
                        // give 20 dias and 18 dias.
                        if (minWorkHours != new DateTime(minWorkHours.Year, minWorkHours.Month, minWorkHours.Day, 0, 0, 0))
                        {
                            countMinWorkHours++;
                            if (efectiveWorkHours != new DateTime(efectiveWorkHours.Year, efectiveWorkHours.Month, efectiveWorkHours.Day, 0, 0, 0))
                                countTotalWorkHours++;
                        }

                        // Extra hours count only on days without expected hours and append " E" to
                        // the cell: a worked day off becomes "W E", while an empty cell, being
                        // DBNull, becomes " E".
                        if (extraHours != new DateTime(extraHours.Year, extraHours.Month, extraHours.Day, 0, 0, 0) && minWorkHours == new DateTime(minWorkHours.Year, minWorkHours.Month, minWorkHours.Day, 0, 0, 0))
                        {
                            countExtraHours++;

                            result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()] = result.Rows[i]["gridColumnEmployeeDay" + date.Day.ToString()].ToString() + " E";
                        }
                    }
                }

                // Totals are stored as text, for example "3 dias"; an employee with no resume rows
                // still gets "0 dias" in all three.
                result.Rows[i]["minWorkHours"] = countMinWorkHours.ToString() + " dias";
                result.Rows[i]["totalWorkHours"] = countTotalWorkHours.ToString() + " dias";
                result.Rows[i]["totalExtraHours"] = countExtraHours.ToString() + " dias";
            }
            catch (Exception ex)
            {
                // The exception is logged and the row stays partly filled; GenerateData carries on
                // with the next employee.
                utils.Shared.Log.Error("", ex);
            }
        }

        private void GenerateReport()
        {
            try
            {
                // Hiding the viewer keeps an earlier report from staying on screen beside the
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
                        // Both branches pass the same result and dates and differ only in the
                        // report class.
                        EmployeesWorkHoursWithDepartmentXtraReport report = new EmployeesWorkHoursWithDepartmentXtraReport(TimeTrackLogic.Logic);
                        report.addData(result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);
                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(report);
                        // Stored in session under this page's own key, replacing any earlier
                        // report.
                        Session["EmployeesWorkHours"] = report;
                    }
                    else
                    {
                        EmployeesWorkHoursXtraReport report = new EmployeesWorkHoursXtraReport(TimeTrackLogic.Logic);
                        report.addData(result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);
                        ASPxWebDocumentViewer1.Visible = true;
                        ASPxWebDocumentViewer1.OpenReport(report);
                        Session["EmployeesWorkHours"] = report;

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
            // Checked again because the early return in Page_Load does not stop the click event
            // from firing.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsWorkDays))//Permissão de Consultar Página
                return;
            // Builds the employee numbers for the audit, for example "1000, 1001"; the integer
            // conversion drops leading zeros.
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
            string descriptionPT = string.Format(logic.Shared.Rm_GetString("ConsultReport", "PT"), logic.Shared.Rm_GetString("ReportWorkingDays", "PT"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionEN = string.Format(logic.Shared.Rm_GetString("ConsultReport", "EN"), logic.Shared.Rm_GetString("ReportWorkingDays", "EN"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionFR = string.Format(logic.Shared.Rm_GetString("ConsultReport", "FR"), logic.Shared.Rm_GetString("ReportWorkingDays", "FR"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string descriptionES = string.Format(logic.Shared.Rm_GetString("ConsultReport", "ES"), logic.Shared.Rm_GetString("ReportWorkingDays", "ES"), strNumbers, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");

            LoadReport();
        }

        protected void ASPxDateEdit1_DateChanged(object sender, EventArgs e)
        {
            // Keeps the end within the start month's length: from 10 Feb 2021, 27 days are added
            // to give 9 Mar, applied when the end is before the start or after 9 Mar. From 31 Jan
            // 2021 this gives 2 Mar, which GenerateData later caps to 28 Feb.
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
        /// Detaches the report from the viewer on unload; the session reference is left as it is.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            // Clear Report from Web Object
            ((ReportViewer)sender).Report = null;
        }

        #endregion

    }
}
