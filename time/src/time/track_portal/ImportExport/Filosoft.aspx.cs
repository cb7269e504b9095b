/*
 * Lets a user pick employees from a department tree, a date range and a data category (all,
 * overtime, absences or vacations), builds a table of fixed-format rows, shows it in a grid and
 * can save it as an Excel workbook in the site's Downloads folder. Page_Load checks the session
 * and the licence and prepares the controls. ButtonImport_Click validates the input, empties
 * finalresult and refills it through loadData, AddEmployeeRows and calcVacationsDaysToExport.
 * ButtonCreate_Click then writes that same finalresult to the workbook, so a consult must come
 * before file creation. finalresult, the date filters and the selected-employee list are state
 * shared across requests, and each page view, consult and export adds a four-language audit entry.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.framework;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class Filosoft : BasePage
    {
        /// <summary>
        /// Tree list that sits inside the ddNodes drop-down template; it is looked up from there,
        /// not declared by the designer, so every request has to resolve it before use.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object means there is no usable login, so the user
            // is redirected with the current path and nothing else runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The field starts null on each new page instance, so in practice the lookup runs on
            // every request; a later null here would make the next line throw.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // The data source is set on every request, callbacks and postbacks included, so the
            // tree list can rebuild its nodes and report the selection without a fresh DataBind.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            // Runs before the licence check, so the labels are already localized when the page
            // stops at the warning below.
            loadLanguageResources();

            // Cloud installations skip the licence module check; on-premise ones need the
            // exportation module or are sent home with a warning.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First GET only: bind and expand the tree, restore the last used date range, audit
            // the page view and create the empty result table.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // Each language text fills the "ViewPage" template with the localized page name,
                // so the audit entry can be shown in any of the four languages.
                string txtPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Filosoft", "PT"));
                string txtEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Filosoft", "EN"));
                string txtFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Filosoft", "FR"));
                string txtES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Filosoft", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtPT, txtEN, txtFR, txtES, loggedIdUser, "Portal");

                // LoadInitialData creates finalresult, which the postback branch below and
                // ButtonImport_Click both expect to exist.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid loses its source, so the table built by the
                // last consult is bound again to keep paging and grouping working.
                if (finalresult != null)
                {
                    ASPxGridView1.DataSource = finalresult;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Fills every visible text from the resource strings after the language has been chosen;
        /// the radio item texts fix the meaning of items 0 to 3 (all, overtime, absences,
        /// vacations), which the handlers below rely on.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = time.track.logic.Resources.Localization.Resx.Filosoft;
            ASPxLabel3.Text = time.track.logic.Resources.Localization.Resx.ExportType + ":";
            Label3.Text = time.track.logic.Resources.Localization.Resx.DataToConsult;
            ASPxRadioButtonList1.Items[0].Text = time.track.logic.Resources.Localization.Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = time.track.logic.Resources.Localization.Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = time.track.logic.Resources.Localization.Resx.Absences;
            ASPxRadioButtonList1.Items[3].Text = time.track.logic.Resources.Localization.Resx.Vacations;
            ASPxCheckBoxMonthToExport.Text = time.track.logic.Resources.Localization.Resx.SetMonthForExport;
            ASPxLabelMonth.Text = time.track.logic.Resources.Localization.Resx.Month + ":";
            ASPxLabelYear.Text = time.track.logic.Resources.Localization.Resx.Year + ":";
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;
            ButtonCreate.Text = time.track.logic.Resources.Localization.Resx.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = time.track.logic.Resources.Localization.Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = time.track.logic.Resources.Localization.Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

            // Captions are matched by column Name, which mirrors the column names built in
            // BuildFinalTable; every grid column must be a GridViewDataTextColumn, or the cast
            // throws.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.NEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("type"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Type;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("allowanceAbsence"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.AbonoFault;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.CodeAbonoFault;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("quantity"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("unity"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Unit;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("startDate"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.StartDate;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endDate"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.EndDate;
                }
            }
        }

        /// <summary>
        /// Fills the month and year pickers and then creates the empty result table.
        /// </summary>
        private void LoadInitialData()
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Selects the current month, e.g. March gives index 2; this requires the Months list
            // to start at January in calendar order.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            ASPxComboBoxYear.SelectedIndex = 10;

            BuildFinalTable();
        }

        /// <summary>
        /// Replaces finalresult with a new, empty table. Every column is a string because the
        /// values are stored already formatted for the file: zero-padded numbers and codes,
        /// dd/MM/yyyy dates and comma decimals.
        /// </summary>
        private void BuildFinalTable()
        {
            finalresult = new System.Data.DataTable();
            finalresult.Columns.Add("number", typeof(string));
            finalresult.Columns.Add("type", typeof(string));
            finalresult.Columns.Add("allowanceAbsence", typeof(string));
            finalresult.Columns.Add("code", typeof(string));
            finalresult.Columns.Add("quantity", typeof(string));
            finalresult.Columns.Add("unity", typeof(string));
            finalresult.Columns.Add("startDate", typeof(string));
            finalresult.Columns.Add("endDate", typeof(string));
        }

        /// <summary>
        /// Month and year pickers are enabled exactly when the checkbox is ticked.
        /// </summary>
        protected void ASPxCheckBoxMonthToExport_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                ASPxComboBoxMonth.Enabled = true;
                ASPxComboBoxYear.Enabled = true;
            }
            else
            {
                ASPxComboBoxMonth.Enabled = false;
                ASPxComboBoxYear.Enabled = false;
            }
        }

        /// <summary>
        /// Only the item at index 2 (absences) can use the month option; any other choice unticks
        /// and disables the checkbox, and the shared handler is then called so the pickers follow
        /// the checkbox state.
        /// </summary>
        protected void ASPxRadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ASPxRadioButtonList1.SelectedIndex == 2)
            {
                ASPxCheckBoxMonthToExport.Enabled = true;
                ASPxCheckBoxMonthToExport_CheckedChanged(sender, e);
            }
            else
            {
                ASPxCheckBoxMonthToExport.Checked = false;
                ASPxCheckBoxMonthToExport.Enabled = false;
                ASPxCheckBoxMonthToExport_CheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Validates the input, rebuilds finalresult for the selected employees and category,
        /// writes an audit entry and binds the grid.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // An end date earlier than the start date is rejected; equal dates are allowed and
            // cover one whole day.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // A fresh list is made on each consult, so loadData records only the employees of this
            // run; the chosen dates are kept for the next first-load of the page.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes the rows but keeps the columns, so finalresult must already have been
            // built by BuildFinalTable.
            finalresult.Clear();
            loadData();

            // Two audit templates are used: with the month option the chosen month and year are
            // included in the text; without it only the category, employee selection and dates are
            // logged.
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                string txtPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "PT"), ASPxRadioButtonList1.SelectedItem.Text,
                    time.track.logic.Shared.Rm_GetString("SetMonthForExport", "PT"), ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "EN"), ASPxRadioButtonList1.SelectedItem.Text,
                    time.track.logic.Shared.Rm_GetString("SetMonthForExport", "EN"), ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "FR"), ASPxRadioButtonList1.SelectedItem.Text,
                    time.track.logic.Shared.Rm_GetString("SetMonthForExport", "FR"), ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "ES"), ASPxRadioButtonList1.SelectedItem.Text,
                    time.track.logic.Shared.Rm_GetString("SetMonthForExport", "ES"), ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtPT, txtEN, txtFR, txtES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                string txtPT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "PT"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "PT"), ASPxRadioButtonList1.SelectedItem.Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "EN"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "EN"), ASPxRadioButtonList1.SelectedItem.Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "FR"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "FR"), ASPxRadioButtonList1.SelectedItem.Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string txtES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "ES"),
                    time.track.logic.Shared.Rm_GetString("Filosoft", "ES"), ASPxRadioButtonList1.SelectedItem.Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtPT, txtEN, txtFR, txtES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            ASPxGridView1.DataSource = finalresult;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks a TreeView collection depth-first and appends "Name - Text" for every checked node
        /// to the same ArrayList, which is passed down and returned. Children are visited whether
        /// or not their parent is checked.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            List<string> ListIdDepsEmp = new List<string>();

            // Ids of the logged employee's departments; for these nodes the hyphens in the text
            // become semicolons, e.g. Name "12", Text "North-East" gives "12 - North;East".
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                ListIdDepsEmp.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (TreeViewNode node in nodeColection)
            {
                if (node.Checked)
                {
                    if (ListIdDepsEmp.Contains(node.Name))
                    {
                        services.Add(string.Format("{0} - {1}", node.Name, node.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", node.Name, node.Text));
                    }
                }

                services = getCheckedNodes(node.Nodes, services);
            }
            return services;
        }

        /// <summary>
        /// The selected nodes can mix departments and employees; a key is kept only when it matches
        /// an idEmployees value of the employees visible to the logged user, so department nodes
        /// and out-of-scope ids add no rows.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Single quotes are doubled for DataTable.Select filter syntax, e.g. a'b becomes
                // 'a''b', and a null key is treated as empty.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", (node.Key ?? string.Empty).Replace("'", "''"))).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// Adds this employee's rows to finalresult for the chosen category. The three categories
        /// sit in separate try blocks, so a failure in one is logged and the others still run.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool LoadAbsences = false;

            try
            {
                // Value "0" (all) sets LoadAbsences, which switches on all three category blocks
                // below.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0) { LoadAbsences = true; }

                // OverTimeWork
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || LoadAbsences)
                {
                    // The end bound is the last second of the end day: end date + 1 day - 1
                    // second, e.g. 31/03 00:00 becomes 31/03 23:59:59.
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");

                    if (resF != null && resF.Rows.Count > 0)
                    {
                        // Per-employee overtime threshold read from the "minExtraHoursToExport"
                        // parameter; it stays 0 when the parameter is absent or unreadable, and
                        // with several matching rows the last one wins.
                        int min2Export = 0;
                        try
                        {
                            DataTable employeePeriod = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (employeePeriod != null && employeePeriod.Rows.Count > 0)
                            {
                                for (int x = 0; x < employeePeriod.Rows.Count; x++)
                                {
                                    if (employeePeriod.Rows[x]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        min2Export = Convert.ToInt32(employeePeriod.Rows[x]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            Log.Error(string.Empty, exp);
                        }
                        for (int i = 0; i < resF.Rows.Count; i++)
                        {
                            // The HR number is preferred; when it is blank the internal number is
                            // used instead.
                            string number = resF.Rows[i]["rhEmployeeNumber"].ToString().Trim();

                            if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                number = resF.Rows[i]["number"].ToString().Trim();
                            }

                            // Left-pads to five digits, e.g. "42" becomes "00042"; longer numbers
                            // are kept as they are.
                            while (number.Length < 5)
                            {
                                number = "0" + number;
                            }
                            string quantity = resF.Rows[i]["quantity"].ToString();
                            // With a threshold, only the part above it is exported: threshold 2
                            // and quantity 3.5 gives "1.50" (the separator follows the current
                            // culture), while a quantity of 2 or 1.5 skips the row. If the
                            // quantity can't be read, the error is logged and the row keeps its
                            // raw value.
                            if (min2Export > 0)
                            {
                                try
                                {
                                    double start = SharedUtils.GetDouble(resF.Rows[i]["quantity"]);
                                    if (min2Export > start)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        double result = start - min2Export;
                                        if (result > 0)
                                        {
                                            quantity = string.Format("{0:0.00}", result);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    Log.Error(string.Empty, exp);
                                }
                            }
                            string code = resF.Rows[i]["code"].ToString();
                            // Codes are left-padded to three digits, e.g. "7" becomes "007".
                            while (code.Length < 3)
                            {
                                code = "0" + code;
                            }
                            finalresult.Rows.Add();
                            finalresult.Rows[finalresult.Rows.Count - 1]["number"] = number;
                            // Overtime rows are written as type "F", marker "A" and unit "H", with
                            // the same day as start and end.
                            finalresult.Rows[finalresult.Rows.Count - 1]["type"] = "F";
                            finalresult.Rows[finalresult.Rows.Count - 1]["allowanceAbsence"] = "A";
                            finalresult.Rows[finalresult.Rows.Count - 1]["code"] = code;
                            finalresult.Rows[finalresult.Rows.Count - 1]["quantity"] = quantity;
                            finalresult.Rows[finalresult.Rows.Count - 1]["unity"] = "H";
                            finalresult.Rows[finalresult.Rows.Count - 1]["startDate"] = Convert.ToDateTime(resF.Rows[i]["date"]).ToString("dd/MM/yyyy");
                            finalresult.Rows[finalresult.Rows.Count - 1]["endDate"] = Convert.ToDateTime(resF.Rows[i]["date"]).ToString("dd/MM/yyyy");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodExtraHours Sage Soft", ex);
            }

            // AbsencesAll
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || LoadAbsences)
                {
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);

                    if (resF != null && resF.Rows.Count > 0)
                    {
                        if (resF != null && resF.Rows.Count > 0)
                        {
                            for (int i = 0; i < resF.Rows.Count; i++)
                            {
                                string number = resF.Rows[i]["rhEmployeeNumber"].ToString().Trim();

                                if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    number = resF.Rows[i]["number"].ToString().Trim();
                                }

                                while (number.Length < 5)
                                {
                                    number = "0" + number;
                                }
                                // Hours and minutes become decimal hours, e.g. 7 h 30 min gives
                                // 7.5, written as "7,5" because any dot is replaced by a comma.
                                TimeSpan tsNumHours = new TimeSpan(Convert.ToInt32(resF.Rows[i]["hours"]), Convert.ToInt32(resF.Rows[i]["minutes"]), 0);
                                double numHoursF;
                                numHoursF = tsNumHours.TotalHours;

                                string code = resF.Rows[i]["codeReason"].ToString();
                                while (code.Length < 3)
                                {
                                    code = "0" + code;
                                }
                                finalresult.Rows.Add();
                                finalresult.Rows[finalresult.Rows.Count - 1]["number"] = number;
                                finalresult.Rows[finalresult.Rows.Count - 1]["type"] = "F";
                                // Absence rows use marker "F" and take their code from codeReason
                                // instead of the overtime code.
                                finalresult.Rows[finalresult.Rows.Count - 1]["allowanceAbsence"] = "F";
                                finalresult.Rows[finalresult.Rows.Count - 1]["code"] = code;
                                finalresult.Rows[finalresult.Rows.Count - 1]["quantity"] = numHoursF.ToString().Replace('.', ',');
                                finalresult.Rows[finalresult.Rows.Count - 1]["unity"] = "H";
                                finalresult.Rows[finalresult.Rows.Count - 1]["startDate"] = Convert.ToDateTime(resF.Rows[i]["startDate"]).ToString("dd/MM/yyyy");
                                finalresult.Rows[finalresult.Rows.Count - 1]["endDate"] = Convert.ToDateTime(resF.Rows[i]["endDate"]).ToString("dd/MM/yyyy");
                            }
                        }
                    }
                    resF = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }

            // Vacations
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || LoadAbsences)
                {
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

                    if (resF != null && resF.Rows.Count > 0)
                    {
                        for (int i = 0; i < resF.Rows.Count; i++)
                        {
                            // Vacation rows without an HR number are skipped completely; the other
                            // categories fall back to the internal number.
                            if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) continue;

                            DateTime startVacationsDate = Convert.ToDateTime(resF.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(resF.Rows[i]["endDate"]);
                            int vacationsDays = Convert.ToInt32(resF.Rows[i]["numberDays"]);

                            // Inside Date - Verify if vacations are totaly on the date interval. 
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                                continue;
                            }
                            // Vacation Starts before date interval but ends inside it
                            if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }

                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                                continue;
                            }
                            // Vacation begins before the date interval and ends after it
                            if (ASPxDateEdit1.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date < endVacationsDate.Date &&
                                ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date)
                            {
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                            }
                        }
                    }
                    resF = null;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }
        }

        /// <summary>
        /// Walks one day at a time from startVacationsDate while the day lies within both the
        /// selected range and the vacation, and adds one row per working day. The time of day of
        /// startVacationsDate is kept on each step, and the partial-day check below relies on it.
        /// </summary>
        private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                DataTable employeePeriod;
                // Days with no schedule for the employee are skipped; the schedule table returned
                // here also gives the daily hours used below, and its first row must exist.
                if (!TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out employeePeriod, out _, out _))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                // Verificar se é feriado
                if (TimeTrackLogic.Logic.Core.VerifyHolidays(startVacationsDate, idEmployee))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                // Verificar se é fim de semana
                if (startVacationsDate.DayOfWeek.ToString().Equals("Saturday") || startVacationsDate.DayOfWeek.ToString().Equals("Sunday"))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                string number = resF.Rows[i]["rhEmployeeNumber"].ToString().Trim();

                if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    number = resF.Rows[i]["number"].ToString().Trim();
                }

                while (number.Length < 5)
                {
                    number = "0" + number;
                }
                // Every vacation row uses the vacation code from the system parameters, padded to
                // three digits, not a code from the vacation record.
                string code1 = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                while (code1.Length < 3)
                {
                    code1 = "0" + code1;
                }
                // The schedule's minimum work time is stored as a time of day and read as a
                // duration, e.g. 08:00 gives 8 hours; a vacation with numberDays below 1 counts
                // half, so 4 hours.
                DateTime resultParam = Convert.ToDateTime(employeePeriod.Rows[0]["minWorkHours"]);
                TimeSpan tsResultParam = new TimeSpan(resultParam.Hour, resultParam.Minute, resultParam.Second);
                double numHours;
                numHours = tsResultParam.TotalHours;
                if (SharedUtils.GetDouble(resF.Rows[i]["numberDays"]) < 1) { numHours = numHours / 2; }
                // For a vacation that starts and ends on the same day, with a start hour after
                // midnight, the hours are the span between the two times instead, e.g. 14:00 to
                // 18:00 gives 4.
                if (Convert.ToDateTime(resF.Rows[i]["startDate"]).Date == endVacationsDate.Date && startVacationsDate.Hour > 0)
                {
                    TimeSpan tsCalcHours = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    tsResultParam = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second) - tsCalcHours;
                    numHours = tsResultParam.TotalHours;
                }

                finalresult.Rows.Add();
                finalresult.Rows[finalresult.Rows.Count - 1]["number"] = number;
                finalresult.Rows[finalresult.Rows.Count - 1]["type"] = "F";
                finalresult.Rows[finalresult.Rows.Count - 1]["allowanceAbsence"] = "F";
                finalresult.Rows[finalresult.Rows.Count - 1]["code"] = code1;
                // Written with a comma decimal, e.g. 7.5 becomes "7,5", to match the absence rows.
                finalresult.Rows[finalresult.Rows.Count - 1]["quantity"] = numHours.ToString().Replace('.', ',');
                finalresult.Rows[finalresult.Rows.Count - 1]["unity"] = "H";
                // Every row carries the vacation's full start and end dates, not the single day it
                // stands for, so a vacation over five working days gives five rows with the same
                // dates and one day's hours each.
                finalresult.Rows[finalresult.Rows.Count - 1]["startDate"] = Convert.ToDateTime(resF.Rows[i]["startDate"]).ToString("dd/MM/yyyy");
                finalresult.Rows[finalresult.Rows.Count - 1]["endDate"] = Convert.ToDateTime(resF.Rows[i]["endDate"]).ToString("dd/MM/yyyy");

                // Advancing here and in each skip branch is what ends the loop once the day passes
                // the range end or the vacation end.
                startVacationsDate = startVacationsDate.AddDays(1);
            }
        }

        /// <summary>
        /// An empty table is refused with its own message before BuildConfFile1, which repeats the
        /// check with a different message.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (finalresult.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();
        }

        /// <summary>
        /// Copies finalresult into a workbook with one sheet, saves it under Downloads in the
        /// application root, opens it in a new browser window, audits the export and shows the
        /// result. Any exception during these steps is logged and shown as a file-creation error.
        /// </summary>
        private void BuildConfFile1()
        {
            if (finalresult != null && finalresult.Rows.Count > 0)
            {
                try
                {
                    // The name carries a timestamp down to the second, so exports made in
                    // different seconds don't overwrite each other.
                    string fileConfName = "Filosoft_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                    string serverPath = Server.MapPath("~");
                    if (!serverPath.EndsWith("\\")) serverPath += "\\";

                    string pathDownloads = serverPath + "Downloads" + "\\";

                    try
                    {
                        // CreateDirectory does nothing if the folder exists; if it fails, the
                        // error is only logged and the save below then fails into the outer catch.
                        Directory.CreateDirectory(pathDownloads);
                    }
                    catch(Exception ex)
                    {
                        Log.Error("", ex);
                    }

                    Log.Debug("FileName: " + fileConfName);
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        // The same eight columns, in the same order, get the Portuguese header
                        // captions used in the file; the values are copied as strings with no
                        // further formatting.
                        System.Data.DataTable table = new System.Data.DataTable();
                        table.Columns.Add("Numero do Funcionário", typeof(string));
                        table.Columns.Add("Tipo do Funcionário", typeof(string));
                        table.Columns.Add("Abono / Falta", typeof(string));
                        table.Columns.Add("Cod. Abono / Falta", typeof(string));
                        table.Columns.Add("Quantidade", typeof(string));
                        table.Columns.Add("Unidade", typeof(string));
                        table.Columns.Add("Data Inicio", typeof(string));
                        table.Columns.Add("Data Fim", typeof(string));
                        for (int i = 0; i < finalresult.Rows.Count; i++)
                        {
                            table.Rows.Add(
                                finalresult.Rows[i]["number"].ToString(),
                                finalresult.Rows[i]["type"].ToString(),
                                finalresult.Rows[i]["allowanceAbsence"].ToString(),
                                finalresult.Rows[i]["code"].ToString(),
                                finalresult.Rows[i]["quantity"].ToString(),
                                finalresult.Rows[i]["unity"].ToString(),
                                finalresult.Rows[i]["startDate"].ToString(),
                                finalresult.Rows[i]["endDate"].ToString()
                                );
                        }
                        wb.Worksheets.Add(table, "Filosoft");
                        // Column widths are fitted to the contents after the sheet is filled, so
                        // they match the longest cell.
                        wb.Worksheet(1).Columns().AdjustToContents();
                        wb.SaveAs(pathDownloads + fileConfName);
                    }

                    FileInfo fi = new FileInfo(pathDownloads + fileConfName);

                    // The download window is opened only if the file is really on disk; its URL is
                    // the portal URL plus Downloads and the file name, so the folder must be
                    // served at that address.
                    if (fi.Exists)
                    {
                        string url = TimeTrackLogic.PortalUrl + "Downloads" + "/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }

                    string txtPT = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Filosoft");
                    string txtEN = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Filosoft");
                    string txtFR = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Filosoft");
                    string txtES = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Filosoft");
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, txtPT, txtEN, txtFR, txtES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.FileCreatedSuccess, "Success", "");
                }
                catch(Exception ex)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
                    Log.Error("", ex); 
                }
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Error", "");
            }
        }
    }
}
