/*
 * Builds an export of employee overtime, absence and vacation records for a chosen date range and
 * set of employees, shows it in a grid, and writes it to a semicolon-separated text file for
 * download. Page_Load checks the session and the export licence, binds the employee tree and fills
 * the filters on the first request. ButtonImport_Click rebuilds the shared six-column table
 * _finalresult19 through loadData, AddEmployeeRows and calcVacationsDaysToExport.
 * ButtonCreate_Click then writes that same table to disk, so a consult must come before a file can
 * be created. Most actions also write a multilingual system audit entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.utils.Shared;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Code-behind page whose state between the consult and file-creation steps lives in
    /// _finalresult19 and the filter properties it inherits, such as StartDateFilters,
    /// EndDateFilters and ListEmployeesSelected.
    /// </summary>
    public class FreSoft : BasePage
    {
        /// <summary>
        /// Tree of departments and employees inside the ddNodes dropdown template; it is looked up
        /// by ID on the first Page_Load of each page instance and reused afterwards.
        /// </summary>
        ASPxTreeList TreeDeps;

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel3;
        protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
        protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxMonthToExport;
        protected DevExpress.Web.ASPxLabel ASPxLabelMonth;
        protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
        protected DevExpress.Web.ASPxLabel ASPxLabelYear;
        protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
        protected System.Web.UI.WebControls.Label Label3;
        protected DevExpress.Web.ASPxLabel ASPxLabel2;
        protected DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected DevExpress.Web.ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected DevExpress.Web.ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected DevExpress.Web.ASPxButton ButtonImport;
        protected DevExpress.Web.ASPxGridView ASPxGridView1;
        protected DevExpress.Web.ASPxButton ButtonCreate;

        #region Page Initialization
        /// <summary>
        /// Rejects expired sessions, rebinds the tree's data source on every request, localizes the
        /// controls, and then either initializes the page on a first GET or rebinds the grid on
        /// postbacks and callbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or missing logic object means there is no logged-in context, so the
            // user goes to the login page with this page's path and nothing else runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            #region Custom tree control
            if (TreeDeps == null)
            {
                // The tree sits inside the dropdown's template, so it cannot be reached as a page
                // field and has to be found inside ddNodes.
                TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
            }
            // The data source is set on every request, not only the first, so that the tree can
            // rebuild its nodes on postbacks and callbacks, where GetSelectedNodes is read later.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            #endregion
            loadLanguageResources();
            // The page only works in cloud mode or when the licence includes the exportation
            // module; otherwise a warning is shown that redirects to the home URL.
            if (TimeTrackLogic.IsCloud() || TimeTrackLogic.fLicence.ModuleExportation)
            {
                // First load only: bind and expand the tree, restore the last-used dates, audit
                // the page view, then build the filters and an empty result table.
                if (!IsCallback && !IsPostBack)
                {
                    TreeDeps.DataBind();
                    TreeDeps.ExpandAll();
                    ASPxDateEdit1.Date = StartDateFilters;
                    ASPxDateEdit2.Date = EndDateFilters;
                    
                    // Each audit entry stores the same message in four languages, each built from
                    // a language-specific format string with the page name filled in.
                    string titlePort = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("FreSoft", "PT"));
                    string titleEng = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("FreSoft", "EN"));
                    string titleFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("FreSoft", "FR"));
                    string titleEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("FreSoft", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titlePort, titleEng, titleFr, titleEs, loggedIdUser, "Portal");
                    LoadInitialData();
                    CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                }
                else
                {
                    // On a postback, whatever table is held in _finalresult19 is bound again so
                    // the grid keeps showing the last consult's rows.
                    if (_finalresult19 != null)
                    {
                        ASPxGridView1.DataSource = _finalresult19;
                        ASPxGridView1.DataBind();
                    }
                }
            }
            else
            {
                // The alert's third argument is the URL to go to after the alert closes, which
                // here leaves the page.
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            }
        }

        /// <summary>
        /// Sets the UI language and then fills every visible text on the page from localized
        /// resources, including the grid's pager and column captions.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = "FreSoft";
            ASPxLabel3.Text = Resx.ExportType + ":";
            Label3.Text = Resx.DataToConsult;
            // The item order is relied on elsewhere: index 0 means all record types, 1 overtime, 2
            // absences and 3 vacations, matching the values "0" to "3" checked in AddEmployeeRows.
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxRadioButtonList1.Items[3].Text = Resx.Vacations;
            ASPxCheckBoxMonthToExport.Text = Resx.SetMonthForExport;
            ASPxLabelMonth.Text = Resx.Month + ":";
            ASPxLabelYear.Text = Resx.Year + ":";
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;            
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;            
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText =
               Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text =
                    Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Captions are matched by column Name, so renaming a column in the markup leaves its
            // caption unlocalized. Every column must be a GridViewDataTextColumn, or the cast
            // throws an InvalidCastException.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.NEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("type"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Type;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("allowanceAbsence"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.AbonoFault;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.CodeAbonoFault;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("quantity"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("unity"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Unit;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("startDate"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.StartDate;                    
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endDate"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.EndDate;
                }
            }            
        }

        /// <summary>
        /// Fills the month and year combos from the shared parameter lists and creates the empty
        /// result table; it is called only on the first load.
        /// </summary>
        void LoadInitialData()
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);            
            // Selects the current month by position, which assumes the month list starts with the
            // first month of the year, so for month 3 the index is 2.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            ASPxComboBoxYear.SelectedIndex = 10;
            // Creating the table here gives later postbacks a non-null table to clear and fill.
            BuildFinalTable();
        }

        /// <summary>
        /// Defines the six string columns in the exact order they are written to the file: record
        /// kind, padded employee number, year and month, month, code, and quantity.
        /// </summary>
        void BuildFinalTable()
        {
            _finalresult19 = new DataTable();
            _finalresult19.Columns.Add("id", typeof(string));
            _finalresult19.Columns.Add("number", typeof(string));
            _finalresult19.Columns.Add("month", typeof(string));
            _finalresult19.Columns.Add("monthRef", typeof(string));
            _finalresult19.Columns.Add("code", typeof(string));
            _finalresult19.Columns.Add("quantity", typeof(string));
        }
        #endregion

        #region Events
        /// <summary>
        /// Enables the month and year combos only while the checkbox is ticked.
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
        /// The month-for-export checkbox is available only for index 2, the absences option. Every
        /// other option unticks and disables it, and calling the checked handler brings the combos
        /// into the same state.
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
        /// Validates the filters, refills _finalresult19 for the selected employees, writes an
        /// audit entry describing the query and binds the result to the grid.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Both checks return before any state changes, so a rejected request leaves the
            // previous result table and filters untouched.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            // A fresh list is filled by loadData with the employees actually queried, and the
            // chosen dates are saved so the next first load restores them.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            // Clear removes the rows but keeps the columns built in BuildFinalTable, so the
            // row-filling code can address them by name.
            _finalresult19.Clear();
            loadData();

            // The two audit formats differ only in detail: with the checkbox ticked, the label for
            // the month option and the chosen month and year go into the message as well.
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                string titlePort = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"), 
                    Shared.Rm_GetString("FreSoft", "PT"), 
                    ASPxRadioButtonList1.SelectedItem.Text,
                    Shared.Rm_GetString("SetMonthForExport", "PT"),
                    ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text,
                    ddNodes.Text,
                    ASPxDateEdit1.Text,
                    ASPxDateEdit2.Text);
                string titleEng = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"),
                    Shared.Rm_GetString("FreSoft", "EN"),
                    ASPxRadioButtonList1.SelectedItem.Text,
                    Shared.Rm_GetString("SetMonthForExport", "EN"),
                    ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text,
                    ddNodes.Text,
                    ASPxDateEdit1.Text,
                    ASPxDateEdit2.Text);
                string titleFr = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"),
                    Shared.Rm_GetString("FreSoft", "FR"),
                    ASPxRadioButtonList1.SelectedItem.Text,
                    Shared.Rm_GetString("SetMonthForExport", "FR"),
                    ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text,
                    ddNodes.Text,
                    ASPxDateEdit1.Text,
                    ASPxDateEdit2.Text);
                string titleEs = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"),
                    Shared.Rm_GetString("FreSoft", "ES"),
                    ASPxRadioButtonList1.SelectedItem.Text,
                    Shared.Rm_GetString("SetMonthForExport", "ES"),
                    ASPxComboBoxMonth.SelectedItem.Text,
                    ASPxComboBoxYear.SelectedItem.Text,
                    ddNodes.Text,
                    ASPxDateEdit1.Text,
                    ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titlePort, titleEng, titleFr, titleEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                string titlePort = string.Format(Shared.Rm_GetString("ConsultEticadata", "PT"), Shared.Rm_GetString("FreSoft", "PT"),
                    ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string titleEng = string.Format(Shared.Rm_GetString("ConsultEticadata", "EN"), Shared.Rm_GetString("FreSoft", "EN"),
                    ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string titleFr = string.Format(Shared.Rm_GetString("ConsultEticadata", "FR"), Shared.Rm_GetString("FreSoft", "FR"),
                    ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string titleEs = string.Format(Shared.Rm_GetString("ConsultEticadata", "ES"), Shared.Rm_GetString("FreSoft", "ES"),
                    ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titlePort, titleEng, titleFr, titleEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            // Binding here shows the new rows at once; later postbacks rebind the same table from
            // Page_Load.
            ASPxGridView1.DataSource = _finalresult19;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks a tree-view node collection depth-first and appends "Name - Text" for every
        /// checked node to the given list, returning the list.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            // List that contains the logged employee departments - to get his service
            var id = new List<string>();
            // Collects the department IDs of the logged-in employee, so those departments can be
            // recognized by node name below.
            for (var i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                id.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            // Loop through all nodes
            foreach (TreeViewNode node in nodeColection)
            {
                if (node.Checked)
                {
                    // For the logged-in employee's own departments, dashes in the node text are
                    // replaced by semicolons, so "Sales - North" becomes "Sales ; North".
                    if (id.Contains(node.Name))
                    {
                        // Logged employee department
                        services.Add(string.Format("{0} - {1}", node.Name, node.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", node.Name, node.Text));
                    }
                }
                // The recursion runs for every node, checked or not, so checked children under an
                // unchecked parent are still collected.
                services = getCheckedNodes(node.Nodes, services);
            }

            return services;
        }

        /// <summary>
        /// Fills the result table for each selected tree node whose key is one of the logged-in
        /// user's visible employees; selected nodes such as departments that do not match are
        /// ignored.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Select returns the matching rows, so a length above zero means the key is an
                // employee ID found in loggedEmployeeEmployees.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }
        /// <summary>
        /// Appends result rows for one employee in three independent sections: overtime ("H" rows),
        /// absences ("F" rows) and vacations ("F" rows via calcVacationsDaysToExport). Each section
        /// has its own try/catch, so a failure in one is logged and the others still run.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool optionAll = false;
            DataTable resH;

            try
            {
                // The radio value "0" (all) turns optionAll on, which makes each of the three
                // sections below run.
                if(ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    optionAll = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || optionAll)
                {
                    // The end date becomes the last second of the chosen end day, so records on
                    // that whole day are included; the start is midnight of the start day.
                    resH = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (resH != null && resH.Rows.Count > 0)
                    {
                        // Minimum overtime in whole hours, taken from the employee parameter named
                        // minExtraHoursToExport. It stays 0 when the parameter is absent or cannot
                        // be read, which turns the threshold off.
                        int value = 0;
                        try
                        {
                            DataTable empParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (empParameters != null && empParameters.Rows.Count > 0)
                            {
                                for (int j = 0; j < empParameters.Rows.Count; j++)
                                {
                                    if (empParameters.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        // If the parameter appears more than once, the last
                                        // matching row wins.
                                        value = Convert.ToInt32(empParameters.Rows[j]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            time.track.utils.Shared.Log.Error("", ex);
                        }
                        for (int i = 0; i < resH.Rows.Count; i++)
                        {
                            // check lenght of employee code
                            string codEmployee = resH.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                            // The HR employee number is preferred; the internal number is used
                            // only when the HR number is blank.
                            if (resH.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                codEmployee = resH.Rows[i]["number"].ToString().Trim();
                            }

                            // Left-pads the employee code with zeros to 15 characters, so "123"
                            // becomes "000000000000123"; longer codes are kept as they are.
                            while (codEmployee.Length < 15)
                            {
                                codEmployee = "0" + codEmployee;
                            }

                            double hours = SharedUtils.GetDouble(resH.Rows[i]["quantity"]);

                            // With a threshold, an entry below it is dropped and otherwise reduced
                            // by it. For value 2, 3.5 hours becomes 1.5 and 1 hour is skipped; for
                            // value 3, exactly 3 hours becomes 0 and is skipped by the next check.
                            if (value > 0)
                            {
                                try
                                {
                                    if (value > hours)
                                    {                                        
                                        continue;
                                    }
                                    else
                                    {
                                        hours -= value;
                                    }
                                    if(hours <= 0)
                                    {
                                        continue;
                                    }
                                }
                                catch(Exception e)
                                {
                                    time.track.utils.Shared.Log.Error("", e);
                                }
                            }

                            string codExtraHours = resH.Rows[i]["code"].ToString();
                            // The hours become a TimeSpan only for formatting; 1.5 hours gives
                            // 01:30.
                            TimeSpan ts = TimeSpan.FromHours(hours);

                            // Each record adds an empty row and then fills the last row by column
                            // name; this relies on no other code adding rows in between.
                            _finalresult19.Rows.Add();
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["id"] = "H";
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["number"] = codEmployee;
                            // "yyyyMM" gives the four-digit year followed by the two-digit month,
                            // and "MM" just the month, for example "03", both from the overtime
                            // date.
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["month"] = Convert.ToDateTime(resH.Rows[i]["date"]).ToString("yyyyMM");
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["monthRef"] = Convert.ToDateTime(resH.Rows[i]["date"]).ToString("MM");
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["code"] = codExtraHours;
                            // The quantity is "0" followed by hours and minutes, so 1.5 hours is
                            // written as "00130". The "hh" part is the hours component only,
                            // without whole days.
                            _finalresult19.Rows[_finalresult19.Rows.Count - 1]["quantity"] = "0" + ts.ToString("hhmm");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Sage Soft", ex);
            }

            try
            {
                // Absences come from the data layer already split into hours and minutes, which
                // become the quantity the same way as overtime: 7 h 30 m gives "00730".
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || optionAll)
                {
                    resH = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (resH != null && resH.Rows.Count > 0)
                    {
                        if (resH != null && resH.Rows.Count > 0)
                        {
                            for (int i = 0; i < resH.Rows.Count; i++)
                            {
                                // check lenght of employee code
                                string codEmployee = resH.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                if (resH.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    codEmployee = resH.Rows[i]["number"].ToString().Trim();
                                }

                                while (codEmployee.Length < 15)
                                {
                                    codEmployee = "0" + codEmployee;
                                }

                                // get hours of absence
                                TimeSpan baux = new TimeSpan(Convert.ToInt32(resH.Rows[i]["hours"]), Convert.ToInt32(resH.Rows[i]["minutes"]), 0);
                                // The absence code written to the file is the reason's code from
                                // the query row, not a fixed value.
                                string codReasonAbsence = resH.Rows[i]["codeReason"].ToString();

                                _finalresult19.Rows.Add();
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["id"] = "F";
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["number"] = codEmployee;
                                // The month fields come from the absence's start date.
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["month"] = Convert.ToDateTime(resH.Rows[i]["startDate"]).ToString("yyyyMM");
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["monthRef"] = Convert.ToDateTime(resH.Rows[i]["startDate"]).ToString("MM");
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["code"] = codReasonAbsence;
                                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["quantity"] = "0" + baux.ToString("hhmm");
                            }
                        }
                    }
                    // Clearing resH keeps the vacation section from seeing this section's table if
                    // its own query fails.
                    resH = null;
                }                
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }

            try
            {
                // Vacation records are clipped to the chosen range and expanded into one "F" row
                // per counted working day by calcVacationsDaysToExport.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || optionAll)
                {
                    resH = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (resH != null && resH.Rows.Count > 0)
                    {
                        for (int i = 0; i < resH.Rows.Count; i++)
                        {
                            // Unlike the other sections, vacation rows without an HR employee
                            // number are skipped entirely instead of falling back to the internal
                            // number.
                            if (resH.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                continue;
                            }

                            DateTime auxStartDate = Convert.ToDateTime(resH.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(resH.Rows[i]["endDate"]);
                            // First case: the vacation starts inside the range, so day expansion
                            // starts at its own start date.
                            if (auxStartDate.Date >= ASPxDateEdit1.Date && auxStartDate.Date <= ASPxDateEdit2.Date)
                            {
                                calcVacationsDaysToExport(idEmployee, auxStartDate, endVacationsDate, resH, i);
                            }
                            else
                            {
                                // Second case: it started before the range but ends inside it. The
                                // start is moved forward one day at a time to the range's first
                                // day, keeping its time of day.
                                if (endVacationsDate.Date >= ASPxDateEdit1.Date && endVacationsDate.Date <= ASPxDateEdit2.Date)
                                {
                                    while (ASPxDateEdit1.Date > auxStartDate.Date)
                                    {
                                        auxStartDate = auxStartDate.AddDays(1);
                                    }
                                    calcVacationsDaysToExport(idEmployee, auxStartDate, endVacationsDate, resH, i);
                                }
                                else
                                {
                                    // Third case: the range lies strictly inside the vacation, so
                                    // the start is again moved to the range's first day. A
                                    // vacation that starts and ends outside the range on both
                                    // sides, without covering it, adds nothing.
                                    if (ASPxDateEdit1.Date > auxStartDate.Date &&
                                        ASPxDateEdit1.Date < endVacationsDate.Date &&
                                        ASPxDateEdit2.Date < endVacationsDate.Date &&
                                        ASPxDateEdit2.Date > auxStartDate.Date)
                                    {
                                        while (ASPxDateEdit1.Date > auxStartDate.Date)
                                        {
                                            auxStartDate = auxStartDate.AddDays(1);
                                        }
                                        calcVacationsDaysToExport(idEmployee, auxStartDate, endVacationsDate, resH, i);
                                    }
                                }
                            }
                        }
                    }
                    resH = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }
        }

        /// <summary>
        /// Walks the vacation one day at a time from startVacationsDate and adds one "F" row for
        /// each day that has a schedule, is not a holiday and is not a weekend. The value i selects
        /// the vacation row in resF that supplies the employee number, day count and start month.
        /// </summary>
        private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            DataTable schedF;
            // The loop stops at whichever comes first: the range's end day or the vacation's end
            // day. Only the date part is compared, so the time of day on the start does not stop
            // the loop.
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date &&
                                            startVacationsDate.Date <= ASPxDateEdit2.Date.Date &&
                                            startVacationsDate.Date <= endVacationsDate.Date)
            {
                bool isHoliday;
                bool schedFound;
                // Days without a schedule are skipped. The schedule table returned here (schedF)
                // is read further down for the day's hours.
                if (!TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out schedF, out schedFound, out isHoliday))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                // Holidays for the employee are skipped, and so are Saturdays and Sundays below,
                // all before any row is built.
                if (TimeTrackLogic.Logic.Core.VerifyHolidays(startVacationsDate, idEmployee))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                if (startVacationsDate.DayOfWeek.ToString().Equals("Saturday")
                    || startVacationsDate.DayOfWeek.ToString().Equals("Sunday"))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                string codEmployee = resF.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    codEmployee = resF.Rows[i]["number"].ToString().Trim();
                }

                while (codEmployee.Length < 15)
                {
                    codEmployee = "0" + codEmployee;
                }

                // Every vacation row uses the single vacations code from the system parameters,
                // whatever the record's own reason.
                string codReasonAbsence = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                // The day's length is the first schedule row's minimum work hours, stored as a
                // time of day, so 08:00 becomes 8 hours.
                DateTime auxWorkHours = Convert.ToDateTime(schedF.Rows[0]["minWorkHours"]);
                TimeSpan baux = new TimeSpan(auxWorkHours.Hour, auxWorkHours.Minute, auxWorkHours.Second);
                double aux = baux.TotalHours;
                // A record with fewer than one day is counted as half the schedule's hours on each
                // day, so 8 hours becomes 4 and is written as "00400".
                if (SharedUtils.GetDouble(resF.Rows[i]["numberDays"]) < 1)
                {
                    aux /= 2;
                }

                // Only when start and end fall on the same day with a non-zero start hour is the
                // duration taken from their time difference instead of the schedule.
                if(startVacationsDate.Date == endVacationsDate.Date  && startVacationsDate.Hour > 0)
                {
                    TimeSpan tsv = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    baux = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second) - tsv;
                    aux = baux.TotalHours;
                }

                // For a same-day vacation from 09:00 to 13:30, the duration above is 4.5 hours,
                // which formats to "00430".
                TimeSpan ts = TimeSpan.FromHours(aux);

                _finalresult19.Rows.Add();
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["id"] = "F";
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["number"] = codEmployee;
                // The month fields come from the record's start date rather than the day being
                // counted, so every day of one vacation carries the same month.
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["month"] = Convert.ToDateTime(resF.Rows[i]["startDate"]).ToString("yyyyMM");
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["monthRef"] = Convert.ToDateTime(resF.Rows[i]["startDate"]).ToString("MM");
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["code"] = codReasonAbsence;
                _finalresult19.Rows[_finalresult19.Rows.Count - 1]["quantity"] = "0" + ts.ToString("hhmm");
                // Moving to the next day at the end of the loop body is required, like the
                // continue paths above, or the loop would never end.
                startVacationsDate = startVacationsDate.AddDays(1);
            }
        }

        /// <summary>
        /// File creation needs a consult in this session that produced at least one row; an empty
        /// table only shows an error.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult19.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }            
            BuildConfFile1();
        }

        /// <summary>
        /// Writes each result row as one semicolon-separated line to a new file in the site's
        /// Downloads folder, opens it in a new browser window, audits the export and reports
        /// success. Any exception shows an error alert and is logged.
        /// </summary>
        private void BuildConfFile1()
        {            
            if (_finalresult19 != null && _finalresult19.Rows.Count > 0)
            {
                try
                {

                    // The name carries a timestamp to the second, so two exports in the same
                    // second would get the same name.
                    string filename = "FreSoft_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";


                    // The path is built from the application root with Windows-style separators
                    // and always ends in "Downloads\".
                    string auxPath = Server.MapPath("~");

                    if (!auxPath.EndsWith("\\"))
                    {
                        auxPath += "\\";
                    }

                    auxPath += "Downloads\\";

                    try
                    {
                        // CreateDirectory does nothing when the folder exists. A failure is only
                        // logged here, and file creation below then fails into the outer catch.
                        System.IO.Directory.CreateDirectory(auxPath);
                    }
                    catch (Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("", ex);
                    }

                    time.track.utils.Shared.Log.Debug("FileName: " + filename);

                    // CreateText overwrites any file of the same name. The writer is closed only
                    // after all lines are written, which flushes them to disk.
                    System.IO.StreamWriter s = System.IO.File.CreateText(auxPath + filename);

                    for (int i = 0; i < _finalresult19.Rows.Count; i++)
                    {
                        // The field order follows the table's columns, for example
                        // "H;000000000000123;<yyyyMM>;<MM>;<code>;00130".
                        s.WriteLine(string.Format("{0};{1};{2};{3};{4};{5}",
                            _finalresult19.Rows[i]["id"].ToString(),
                            _finalresult19.Rows[i]["number"].ToString(),
                            _finalresult19.Rows[i]["month"].ToString(),
                            _finalresult19.Rows[i]["monthRef"].ToString(),
                            _finalresult19.Rows[i]["code"].ToString(),
                            _finalresult19.Rows[i]["quantity"].ToString()));
                    }
                    if (s != null)
                    {
                        s.Close();
                    }
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(auxPath + filename);
                    if (fileInfo.Exists)
                    {
                        // The download URL uses the portal's base URL and a forward-slash path,
                        // matching the Downloads folder under the site root. The startup script
                        // opens it in a new tab after the postback returns.
                        String URL = TimeTrackLogic.PortalUrl + "Downloads/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + URL + "','_blank');", true);
                    }

                    // The audit message only records that a file was exported, not its name or
                    // contents.
                    string titlePort = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "FreSoft");
                    string titleEng = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "FreSoft");
                    string titleFr = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "FreSoft");
                    string titleEs = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "FreSoft");
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titlePort, titleEng, titleFr, titleEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                }
                catch (Exception ex)
                {
                    // Errors from directory, file or audit code all end here, so the user sees one
                    // generic message and the details go to the log.
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                    time.track.utils.Shared.Log.Error("", ex);
                }
            }
            else
            {
                // This branch is reached only when the method is called without the row check done
                // in ButtonCreate_Click.
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Error", "");
            }
        }        
        #endregion
    }
}
