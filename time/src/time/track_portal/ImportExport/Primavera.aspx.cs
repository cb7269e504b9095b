/*
 * Builds a payroll export of overtime, absences and vacations for the employees picked in a tree,
 * over a chosen date range. A consult (ButtonImport_Click → loadData → AddEmployeeRows) fills two
 * tables that share their rows. _finalresult holds the coded values that are written to file, and
 * _finalresultForm holds the same rows with readable labels for the grid. ButtonCreate_Click later
 * hands _finalresult to time.track.logic.Primavera.generateFile and opens the file it finds in the
 * Downloads folder. It can first redistribute absence dates over the workdays of a chosen month.
 * Page views, consults and file creation are each written to the system audit in four languages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using Resources = time.track.logic.Resources;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class Primavera : BasePage
    {
        /// <summary>
        /// Instance created on the first load and again on every file creation; BuildConfFile1 uses
        /// only the fresh instance.
        /// </summary>
        private time.track.logic.Primavera primavera;
        /// <summary>
        /// Tree of departments and employees inside the ddNodes drop-down. A page field is empty on
        /// every request, so Page_Load looks it up again each time.
        /// </summary>
        private ASPxTreeList TreeDeps;

        /// <summary>
        /// Redirects expired sessions, binds the employee tree, localises the controls and enforces
        /// the module licence on every request. It does the audit, date restore, combo and table
        /// setup only on the first GET. On postbacks it only rebinds the grid to the display table.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or missing logic object means the user is no longer signed in. The
            // current path is passed along, presumably so login can return here.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null) {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The tree is rebound on every request, before the licence check, so node selection
            // survives postbacks and callbacks.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installations skip the licence test. On premises, the export module must be
            // licensed, or the user is sent back to HomeUrl and nothing else runs.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // The same "view page" audit text is built once per supported language (PT, EN,
                // FR, ES) so the audit entry can be shown in any of them.
                string message = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "PT"));
                string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "EN"));
                string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "FR"));
                string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message, messageEN, messageFR, messageES, loggedIdUser, "Portal");

                // Restores the last consulted period; ButtonImport_Click stores the chosen dates
                // back into StartDateFilters and EndDateFilters.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // This is the only place the result tables are created (via BuildFinalTable).
                // Later postbacks depend on _finalresult and _finalresultForm still existing.
                LoadInitialData();
                LoadAllHolidays();

                primavera = new time.track.logic.Primavera();

                //Load Saved state
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // Without this rebinding, grid paging, sorting and grouping on a postback would
                // have no data to work on.
                if (_finalresultForm != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets every visible caption from the localisation resources, including the four radio
        /// items and the grid column headers. Runs on every request so a language change takes
        /// effect immediately.
        /// </summary>
        private void loadLanguageResources()
        {
            //Form
            setLanguageFromSelect();

            Label28.Text = Resources.Localization.Resx.PrimaveraManagementSoftware;

            ASPxLabel3.Text = Resources.Localization.Resx.ExportType + ":";

            Label3.Text = Resources.Localization.Resx.DataToConsult;
            // Item order matters: AddEmployeeRows and BuildConfFile1 read these positions as
            // values 0 = all, 1 = overtime, 2 = absences, 3 = vacations.
            ASPxRadioButtonList1.Items[0].Text = Resources.Localization.Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resources.Localization.Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resources.Localization.Resx.Absences;
            ASPxRadioButtonList1.Items[3].Text = Resources.Localization.Resx.Vacations;
            ASPxCheckBoxCreate.Text = "Criar ausência F40 em caso de férias/ausências";
            ASPxCheckBoxMonthToExport.Text = Resources.Localization.Resx.SetMonthForExport;

            ASPxLabelMonth.Text = Resources.Localization.Resx.Month + ":";
            ASPxLabelYear.Text = Resources.Localization.Resx.Year + ":";
            ASPxLabel1.Text = Resources.Localization.Resx.EndDate + ":";

            ASPxLabel5.Text = Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Resources.Localization.Resx.Employees + ":";

            ButtonImport.Text = Resources.Localization.Resx.Consult;
            ButtonCreate.Text = Resources.Localization.Resx.CreateFile;

            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = Resources.Localization.Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = Resources.Localization.Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;
            // Every grid column is cast to GridViewDataTextColumn, so any column of another type
            // added to the grid would make this cast throw.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.TimeFaults;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.IdEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.FaultTimeType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.DaysHours;
                }
            }
        }

        /// <summary>
        /// Fills the month and year pickers and creates the empty result tables.
        /// </summary>
        private void LoadInitialData()
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Months are zero-based in the combo, so January is index 0 and December index 11.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // BuildConfFile1 turns the year index back into a year as index + (current year − 10),
            // so index 10 is the current year and index 0 is ten years earlier.
            ASPxComboBoxYear.SelectedIndex = 10;
            
            BuildFinalTable();
        }

        /// <summary>
        /// Creates the file table and the display table with the same ten string columns in the
        /// same order. Rows are copied between them by ItemArray, which matches by position. The
        /// two subsidy columns are named "Subs.*" in the file table but "Sub.*" in the display
        /// table, so code writing those columns must use the right name for each table.
        /// </summary>
        private void BuildFinalTable()
        {

            _finalresult = new DataTable();
            _finalresultForm = new DataTable();

            _finalresult.Columns.Add("HorasFaltas", typeof(String));
            _finalresult.Columns.Add("Funcionario", typeof(String));
            _finalresult.Columns.Add("Data", typeof(String));
            _finalresult.Columns.Add("Codigo", typeof(String));
            _finalresult.Columns.Add("Duracao", typeof(String));
            _finalresult.Columns.Add("Horas", typeof(String));
            _finalresult.Columns.Add("Subs.Alimentacao", typeof(String));
            _finalresult.Columns.Add("Subs.Turno", typeof(String));
            _finalresult.Columns.Add("ExcluiEstatisticas", typeof(String));
            _finalresult.Columns.Add("ExcluiProcessamento", typeof(String));

            _finalresultForm.Columns.Add("HorasFaltas", typeof(String));
            _finalresultForm.Columns.Add("Funcionario", typeof(String));
            _finalresultForm.Columns.Add("Data", typeof(String));
            _finalresultForm.Columns.Add("Codigo", typeof(String));
            _finalresultForm.Columns.Add("Duracao", typeof(String));
            _finalresultForm.Columns.Add("Horas", typeof(String));
            _finalresultForm.Columns.Add("Sub.Alimentacao", typeof(String));
            _finalresultForm.Columns.Add("Sub.Turno", typeof(String));
            _finalresultForm.Columns.Add("ExcluiEstatisticas", typeof(String));
            _finalresultForm.Columns.Add("ExcluiProcessamento", typeof(String));
        }

        /// <summary>
        /// The month and year pickers are only usable while month-based export is ticked.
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
        /// Month-based export applies only to the absences option (index 2). For any other option
        /// the box is cleared and disabled, and the pickers are synced through the CheckedChanged
        /// handler.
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
        /// Validates the inputs, clears the previous results, regenerates all rows for the selected
        /// employees, writes an audit entry describing the query and binds the display table to the
        /// grid.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Only an end date strictly before the start date is rejected; a single-day range with
            // equal dates is allowed.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {

                ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Any selected node counts here, but loadData keeps only nodes whose key matches an
            // employee the logged user can see.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            // Rebuilt on each consult; loadData appends each exported employee key.
            ListEmployeesSelected = new List<string>();

            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes rows but keeps the column definitions built by BuildFinalTable, so
            // both tables must already exist at this point.
            _finalresult.Clear();
            _finalresultForm.Clear();
            loadData();


            //audit
            string msg = "";
            // Collects the ticked option labels, each followed by " ; ", to be placed into the
            // audit template.
            string msgEN = "";
            string msgFR = "";
            string msgES = "";

            if (ASPxCheckBoxCreate.Checked)
            {
                msg = msg + (this.ASPxCheckBoxCreate.Text + " ; ");
                msgEN = msgEN + (this.ASPxCheckBoxCreate.Text + " ; ");
                msgFR = msgFR + (this.ASPxCheckBoxCreate.Text + " ; ");
                msgES = msgES + (this.ASPxCheckBoxCreate.Text + " ; ");
            }
            if (ASPxCheckBoxExportHolidays.Checked)
            {
                msg = msg + (this.ASPxCheckBoxExportHolidays.Text + " ; ");
                msgEN = msgEN + (this.ASPxCheckBoxExportHolidays.Text + " ; ");
                msgFR = msgFR + (this.ASPxCheckBoxExportHolidays.Text + " ; ");
                msgES = msgES + (this.ASPxCheckBoxExportHolidays.Text + " ; ");
            }
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                msg = msg + (time.track.logic.Shared.Rm_GetString("SetMonthForExport", "PT") + " ; ");
                msgEN = msgEN + (time.track.logic.Shared.Rm_GetString("SetMonthForExport", "EN") + " ; ");
                msgFR = msgFR + (time.track.logic.Shared.Rm_GetString("SetMonthForExport", "FR") + " ; ");
                msgES = msgES + (time.track.logic.Shared.Rm_GetString("SetMonthForExport", "ES") + " ; ");
            }

            // Two audit templates are used. The month variant also receives the selected month and
            // year texts before the employee list and dates.
            if (!ASPxCheckBoxMonthToExport.Checked)
            {
                string message = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimavera", "PT"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "PT"), ASPxRadioButtonList1.SelectedItem.Text, msg, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimavera", "EN"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "EN"), ASPxRadioButtonList1.SelectedItem.Text, msgEN, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimavera", "FR"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "FR"), ASPxRadioButtonList1.SelectedItem.Text, msgFR, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimavera", "ES"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "ES"), ASPxRadioButtonList1.SelectedItem.Text, msgES, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                string message = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "PT"), ASPxRadioButtonList1.SelectedItem.Text, msg, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "EN"), ASPxRadioButtonList1.SelectedItem.Text, msgEN, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "FR"), ASPxRadioButtonList1.SelectedItem.Text, msgFR, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"), time.track.logic.Shared.Rm_GetString("PrimaveraManagementSoftware", "ES"), ASPxRadioButtonList1.SelectedItem.Text, msgES, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }

            // An empty result still gets bound below, so the grid shows its empty-data text after
            // the info alert.
            if (_finalresultForm.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresultForm;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// For each selected tree node whose key appears in the idEmployees column of
        /// loggedEmployeeEmployees, records the key and appends that employee's rows. Other nodes
        /// are ignored. Rows are therefore added employee by employee, which
        /// ProcessFinalResultToExportAbsences depends on.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // The key is put straight into a DataTable.Select filter in single quotes. A match
                // count of zero skips the node.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }

            }
        }

        /// <summary>
        /// Appends one employee's rows to both tables in three independent sections: overtime,
        /// absences and vacations. Which sections run depends on the radio value, and "0" runs all
        /// three. Each section has its own try/catch, so an exception is logged and ends only that
        /// section, leaving rows added so far in place.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool importAll = false;

            try{
                // The radio value is compared as a string. A missing selection would make Value
                // null and throw into the catch below.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    importAll = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || importAll)
                {

                    DataTable res = null;

                    // Adding one day and removing one second makes the end date inclusive up to
                    // 23:59:59 of the chosen last day. The same range is used in all three
                    // sections.
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");

                    if (res != null && res.Rows.Count > 0)
                    {

                        // Per-employee threshold read from the "minExtraHoursToExport" parameter
                        // and subtracted from each overtime quantity. It stays 0 (no deduction)
                        // when the parameter is absent or its lookup fails.
                        int minExtraHoursToDiscount = 0;
                        try
                        {
                            DataTable dtMinExtraHoursToExport_Process = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtMinExtraHoursToExport_Process != null && dtMinExtraHoursToExport_Process.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtMinExtraHoursToExport_Process.Rows.Count; i++)
                                {
                                    // If the parameter appears more than once, the last matching
                                    // row wins.
                                    if (dtMinExtraHoursToExport_Process.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minExtraHoursToDiscount = Convert.ToInt32(dtMinExtraHoursToExport_Process.Rows[i]["value"]);
                                    }
                                }
                            }
                        }catch(Exception ex2){
                            time.track.utils.Shared.Log.Error("", ex2);
                        }

                    

                        for (int i = 0; i < res.Rows.Count; i++)
                        {
                            // The HR employee number is preferred; when it is blank, the internal
                            // "number" is exported instead. Absences and vacations do not fall
                            // back like this and skip such rows.
                            string id = res.Rows[i]["rhEmployeeNumber"].ToString().Trim();

                            if (res.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                id = res.Rows[i]["number"].ToString();
                            }

                            DateTime dataEntrada = Convert.ToDateTime(res.Rows[i]["dateOfProccess"]);
                            // Loads the work summary for the single day of processing (midnight to
                            // 23:59:59) to read its approval flag.
                            DataTable dtWR = TimeTrackLogic.Logic.DbMethods.GetWorkResume(dataEntrada.Date, dataEntrada.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
                            // An overtime row is exported when its type is nocturnal, or when the
                            // first work-summary row of that day has extraHoursAproved true. Other
                            // rows are left out.
                            if (res.Rows[i]["idTypeExtraHours"].ToString() == Oids.oidTypeExtraHoursNocturnal ||(dtWR != null && dtWR.Rows.Count > 0 && Convert.ToBoolean(dtWR.Rows[0]["extraHoursAproved"]))) {
                                string quantity = res.Rows[i]["quantity"].ToString();                            
                                // With a threshold, quantities at or below it are dropped and
                                // larger ones are reduced. Example: quantity 3.5 with threshold 2
                                // becomes 1.5, formatted with two decimals; 2 with threshold 2
                                // gives 0 and is skipped. If parsing throws, the original quantity
                                // is kept.
                                if (minExtraHoursToDiscount > 0)
                                {   
                                    try
                                    {
                                        double calcQuantity = SharedUtils.GetDouble(res.Rows[i]["quantity"], 0);
                                        if(minExtraHoursToDiscount > calcQuantity){
                                            continue;
                                        }
                                        double newQuantity = calcQuantity-minExtraHoursToDiscount;
                                        if(newQuantity > 0){
                                            quantity = string.Format("{0:0.00}", newQuantity);
                                        }else{
                                            continue;
                                        }
                                    }catch(Exception ex){
                                        time.track.utils.Shared.Log.Error("", ex);
                                    }                                
                                }   
                                // The row is added empty and then filled through the last index.
                                // "H" marks an overtime line. Horas "1" means the duration is in
                                // hours, and the subsidy and exclusion flags are "0".
                                _finalresult.Rows.Add();
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "H";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = id;
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = res.Rows[i]["date"];
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = res.Rows[i]["code"];
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = quantity;
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "1";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                                // The display copy starts from the same values by position. The
                                // 0/1 flags are then turned into Sim/Não labels, and the Horas
                                // code into "Dias" for 0 or "Horas" otherwise.
                                _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                                }
                            }
                        }
                    }
                }
            }catch(Exception ex){
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", ex);
            }

            //***************************************
            //FIM DE EXPORTAÇÃO HORAS EXTRA
            //***************************************


            try{
                // Absences section: rows are either exported one by one or, when grouping is
                // ticked and the reason allows it, summed per reason and emitted once after the
                // loop.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || importAll)
                {
                    // Key is idReason. The value holds the summed duration plus the HR number and
                    // reason code taken from the first row seen for that reason. The dictionary is
                    // new for each employee, so groups never mix employees.
                    Dictionary<string, Tuple<TimeSpan, string, string>> groupAbsences = new Dictionary<string, Tuple<TimeSpan, string, string>>();
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);

                    if (resF != null && resF.Rows.Count > 0 && resF != null && resF.Rows.Count > 0)
                    {
                        for (int i = 0; i < resF.Rows.Count; i++)
                        {
                            // Absences of employees without an HR number are not exported.
                            if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) {
                                continue;
                            }

                            if (ASPxCheckBoxGroupAbsences.Checked && Convert.ToBoolean(resF.Rows[i]["groupOnExport"]))
                            {
                                // Tuple is immutable, so a new tuple with the increased duration
                                // replaces the old one. The number and code keep their first
                                // values.
                                if (groupAbsences.ContainsKey(resF.Rows[i]["idReason"].ToString()))
                                {
                                    groupAbsences[resF.Rows[i]["idReason"].ToString()] = new Tuple<TimeSpan, string, string>(
                                        groupAbsences[resF.Rows[i]["idReason"].ToString()].Item1.Add(new TimeSpan(Convert.ToInt32(resF.Rows[i]["hours"]), Convert.ToInt32(resF.Rows[i]["minutes"]), 0)), 
                                        groupAbsences[resF.Rows[i]["idReason"].ToString()].Item2, 
                                        groupAbsences[resF.Rows[i]["idReason"].ToString()].Item3
                                    );

                                }
                                else
                                {
                                    groupAbsences.Add(resF.Rows[i]["idReason"].ToString(), 
                                        new Tuple<TimeSpan, string, string>(
                                            new TimeSpan(
                                                Convert.ToInt32(resF.Rows[i]["hours"]), 
                                                Convert.ToInt32(resF.Rows[i]["minutes"]), 
                                                0), 
                                            resF.Rows[i]["rhEmployeeNumber"].ToString(), 
                                            resF.Rows[i]["codeReason"].ToString()
                                        )
                                    );
                                }
                            }
                            else{
                                // "F" marks an absence line, dated by the absence's endDate and
                                // coded by its reason code.
                                _finalresult.Rows.Add();
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = resF.Rows[i]["endDate"];
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];


                                // The duration comes from the row's whole hours and minutes;
                                // seconds are ignored. Example: 2 hours 30 minutes gives 2.5 total
                                // hours.
                                TimeSpan duration = new TimeSpan(
                                    Convert.ToInt32(resF.Rows[i]["hours"]), 
                                    Convert.ToInt32(resF.Rows[i]["minutes"]), 
                                    0);

                                double durationHoursCalc = Math.Round(duration.TotalHours, 2);
                                // Without a schedule this stays at midnight, so its hour and
                                // minute are both 0 in the comparisons below.
                                DateTime minWorkHours = DateTime.Now.Date;

                                DataTable dt = null;
                                bool doNotExportFines;
                                bool doNotExportDelays;
                                // The schedule is looked up for the absence's start date. Only its
                                // first row's minWorkHours is used, as the length of a full
                                // working day.
                                bool hasSchedule = TimeTrackLogic.Logic.Core.HasEmployeeSchedule(resF.Rows[i]["idEmployee"].ToString(), Convert.ToDateTime(resF.Rows[i]["startDate"]), out dt, out doNotExportFines, out doNotExportDelays);

                                if (hasSchedule)
                                {
                                    minWorkHours = Convert.ToDateTime(dt.Rows[0]["minWorkHours"]);
                                }


                                // "1" means the duration is in hours and "0" in days, as the
                                // vacation code notes.
                                string exportedInDays = "1";
                                // Reasons exported in days are converted to a fraction of the
                                // scheduled day. Example: 6h absence with minWorkHours 08:00 gives
                                // 6 / 8 = 0.75. 4h gives 0.5, and exactly 8h gives 1. Without a
                                // schedule, the value stays at 1 day whatever the hours.
                                if (Convert.ToBoolean(resF.Rows[i]["exportedInDays"]))
                                {
                                    exportedInDays = "0";
                                    durationHoursCalc = 1;

                                    if (hasSchedule)
                                    {
                                        if (minWorkHours.Hour == duration.Hours && minWorkHours.Minute == duration.Minutes)
                                        {
                                            exportedInDays = "0";
                                            durationHoursCalc = 1;
                                        }
                                        else
                                        {
                                            TimeSpan y = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, 0);
                                            durationHoursCalc = (duration.TotalHours / y.TotalHours);
                                            durationHoursCalc = Math.Round(durationHoursCalc, 2);
                                        }
                                    }
                                }
                                // The number's text uses the current culture. Replacing '.' with
                                // ',' makes the separator a comma either way, e.g. 0.75 becomes
                                // "0,75".
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = durationHoursCalc.ToString().Replace('.', ',');

                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = exportedInDays;
                                //if is 8 hours it will not discount in meal subsidy
                                int discountMealSubsidy;
                                // The meal-subsidy flag is 1 when the absence covers a whole day:
                                // either exactly one day in day mode, or hours equal to the
                                // scheduled minimum. Otherwise it is 0.
                                if ((exportedInDays == "0" && durationHoursCalc == 1) || (duration.Hours == minWorkHours.Hour && duration.Minutes == minWorkHours.Minute))
                                {
                                    discountMealSubsidy = 1;
                                }
                                else
                                {
                                    discountMealSubsidy = 0;
                                }
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = discountMealSubsidy.ToString();
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";


                                // After the positional copy, the key columns are written again
                                // explicitly. The flag and unit conversions then follow the same
                                // pattern as for overtime.
                                _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = durationHoursCalc.ToString().Replace('.', ',');
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Data"] = resF.Rows[i]["endDate"];


                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                                }
                                // For a few reason codes longer than 3 hours, an extra F40 line of
                                // 1 is added when the "create F40" box is ticked. It uses the same
                                // date, employee and meal flag, with Horas "1".
                                if (ASPxCheckBoxCreate.Checked && duration.TotalHours > 3)
                                {
                                    if (resF.Rows[i]["codeReason"].ToString() == "F01" || resF.Rows[i]["codeReason"].ToString() == "F81" || resF.Rows[i]["codeReason"].ToString() == "F10" || resF.Rows[i]["codeReason"].ToString() == "F09" || resF.Rows[i]["codeReason"].ToString() == "F62")
                                    {
                                        _finalresult.Rows.Add();
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "F";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = resF.Rows[i]["endDate"];
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = "F40";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = "1";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "1";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = discountMealSubsidy.ToString();
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                        _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                                        _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["HorasFaltas"] = "F";
                                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Codigo"] = "F40";
                                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = "1";
                                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Data"] = resF.Rows[i]["endDate"];


                                        if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                        }
                                        if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                        }
                                        if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                                        }
                                        if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                        }
                                        if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                                        }
                                        else
                                        {
                                            _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                                        }
                                    }

                                }
                            }

                        }
                    }
                  
                    // and if exists something it will make here.
                    if (groupAbsences.Count > 0)
                    {
                        // Grouped reasons are emitted only when their total exceeds 240 minutes (4
                        // hours). Smaller totals produce no row at all. Example: three absences of
                        // 1h30 sum to 4.5h and export as "4,5".
                        foreach (KeyValuePair<string, Tuple<TimeSpan, string, string>> entry in groupAbsences)
                        {
                            if (entry.Value.Item1.TotalMinutes > 240)
                            {
                                _finalresult.Rows.Add();
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = entry.Value.Item2;
                                // A grouped line has no single date, so it is dated with the end
                                // of the consulted period; the DateTime is stored as text in the
                                // string column.
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date;
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = entry.Value.Item3;

                                double tempVal = entry.Value.Item1.TotalHours;
                                tempVal = Math.Round(tempVal, 2);

                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = tempVal.ToString().Replace('.', ',');

                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "1";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                                _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Codigo"] = entry.Value.Item3;
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = tempVal.ToString().Replace('.', ',');
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Funcionario"] = entry.Value.Item2;
                                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date;


                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                                }
                            }
                        }    
                    }
                    resF = null;
                }
            } catch (Exception ex) {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            } 

            //**********************
            //FIM DE EXPORTAÇÃO AUSÊNCIAS
            //**********************


            try{
                // Vacations section: each vacation is clipped to the consulted period and exported
                // day by day through calcVacationsDaysToExport.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || importAll)
                {
                    DataTable resFV = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));


                    if (resFV != null && resFV.Rows.Count > 0)
                    {
                        for (int i = 0; i < resFV.Rows.Count; i++)
                        {
                            // As with absences, vacations without an HR number are skipped.
                            if (resFV.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) {
                                continue;
                            }

                            DateTime startVacationsDate = Convert.ToDateTime(resFV.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(resFV.Rows[i]["endDate"]);
                            int numberDays = Convert.ToInt32(resFV.Rows[i]["numberDays"]);

                            // Case 1: the vacation starts inside the period, so it is exported
                            // from its own start.
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date.Date)
                            {
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resFV, i);
                                continue;
                            }
                            // Case 2: it starts before the period but ends inside it. The start is
                            // moved forward a day at a time, keeping its time of day, until it
                            // reaches the period start. Example: vacation 10th–20th, period
                            // 15th–31st, so the 15th to the 20th are exported.
                            if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date.Date)
                            {
                                while (ASPxDateEdit1.Date.Date.Date > startVacationsDate.Date)
                                {
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }

                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resFV, i);
                                continue;
                            }


                            // Case 3: the period lies strictly inside the vacation. The start is
                            // moved up to the period start, and the per-day loop stops at the
                            // period end. Example: vacation 1st–30th, period 10th–20th, so the
                            // 10th to the 20th are exported.
                            if (ASPxDateEdit1.Date.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date.Date < endVacationsDate.Date )
                            {
                                if ( ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date) {
                                    while (ASPxDateEdit1.Date.Date.Date > startVacationsDate.Date)
                                    {
                                        startVacationsDate = startVacationsDate.AddDays(1);
                                    }

                                    calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resFV, i);
                                }
                            }
                        }
                    }

                    resFV = null;
                }
            }catch(Exception ex){
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }
            
        }

        /// <summary>
        /// Emits one vacation line, and optionally an F40 line, for each day from
        /// startVacationsDate while it stays within both the consulted period and the vacation's
        /// end date. resF and i identify the source vacation row.
        /// </summary>
        private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            // All three bounds compare dates only; the time carried in startVacationsDate does not
            // affect which days are included.
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                DataTable dt = new DataTable();
                // Eight hours is the default day length, used when no schedule row supplies
                // minWorkHours.
                DateTime minWorkHours = new DateTime(2001, 01, 01, 8, 0, 0);

                // Unless vacations without a schedule are allowed by parameter, days with no
                // employee schedule are skipped. When the parameter is set, the lookup is not
                // made, dt stays empty and the 8h default applies.
                if (!TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsWithoutSchedule && !TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out dt, out _, out _))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                _finalresult.Rows.Add();
                _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "F";
                _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                // The date is written with the culture's default DateTime text, including any time
                // of day kept from the vacation start.
                _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;


                if (dt != null && dt.Rows.Count > 0)
                {
                    minWorkHours = Convert.ToDateTime(dt.Rows[0]["minWorkHours"]);
                }

                // The duration in hours is the scheduled minimum day length; for example, 07:30
                // gives 7.5.
                TimeSpan ts = new TimeSpan(minWorkHours.Hour, minWorkHours.Minute, minWorkHours.Second);
                double duration = ts.TotalHours;

                // On the day matching the vacation's end date, when the running start carries a
                // time after midnight, only the hours between the start and end times count.
                // Example: 09:00 to 13:00 gives 4.
                if (startVacationsDate.Date == endVacationsDate.Date && startVacationsDate.Hour > 0)
                {
                    TimeSpan tsTempVacationsStart = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    TimeSpan tsTempVacationsEnd = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second);
                    ts = tsTempVacationsEnd - tsTempVacationsStart;
                    duration = ts.TotalHours;
                }
                duration = Math.Round(duration, 2);
                // A zero duration after rounding falls back to 8 hours.
                if (duration == 0)
                {
                    duration = 8;
                }

                // With this box ticked, vacations are exported in days: "0,5" when the vacation's
                // numberDays is 0.5 (after normalising the separator), otherwise "1" per day.
                if (ASPxCheckBoxExportHolidays.Checked)
                {
                    if (resF.Rows[i]["numberDays"].ToString().Replace('.', ',') == "0,5")
                    {
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = "0,5";
                    }
                    else
                    {
                        _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = "1";
                    }

                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "0"; //1 = horas ; 0 = dias
                }
                else
                {
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = duration.ToString().Replace('.', ',');
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "1";
                }
                // The meal-subsidy flag for vacations comes from the checkbox alone, not from the
                // duration.
                int discountMealSubsidy = ASPxCheckBoxDiscountMealVacations.Checked ? 1 : 0;
                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = discountMealSubsidy.ToString();
                _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                // The display copy takes its Horas code from the file row. Duration and key
                // columns are then written again, and the flags converted to labels.
                _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["HorasFaltas"] = "F";
                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                if (ASPxCheckBoxExportHolidays.Checked)
                {
                    if (resF.Rows[i]["numberDays"].ToString().Replace('.', ',') == "0,5")
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = "0,5";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = "1";
                    }
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = duration.ToString().Replace('.', ',');
                }
                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                }
                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                }
                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                }
                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                }
                if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                }
                else
                {
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                }

                // The hour duration is computed even in day mode. So a ticked "create F40" box
                // adds a 1-day F40 line (Horas "0") for every vacation day longer than 4 hours,
                // e.g. any default 8-hour day.
                if (ASPxCheckBoxCreate.Checked && duration > 4)
                {
                    _finalresult.Rows.Add();
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["HorasFaltas"] = "F";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Codigo"] = "F40";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Duracao"] = "1";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Horas"] = "0";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Alimentacao"] = discountMealSubsidy.ToString();
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["Subs.Turno"] = "0";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                    _finalresult.Rows[_finalresult.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                    _finalresultForm.Rows.Add(_finalresult.Rows[_finalresult.Rows.Count - 1].ItemArray);
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["HorasFaltas"] = "F";
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Codigo"] = "F40";
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Duracao"] = "1";
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                    _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                    if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                    }
                    if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                    }
                    if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Turno"] = "Não";
                    }
                    if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                    }
                    if (_finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Dias";
                    }
                    else
                    {
                        _finalresultForm.Rows[_finalresultForm.Rows.Count - 1]["Horas"] = "Horas";
                    }
                }

                // Advances one calendar day and keeps the time of day, which the end-date test
                // above relies on.
                startVacationsDate = startVacationsDate.AddDays(1);
            }
        }

        /// <summary>
        /// The check is on the file table, so it passes only after a consult has produced rows.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult.Rows.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }
        /// <summary>
        /// Builds a unique file name, optionally redistributes absence dates over a month, asks
        /// generateFile to write _finalresult into the Downloads folder and opens the file in a new
        /// browser window if it exists. Errors are logged and shown as a file-creation error.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                // A minute-level timestamp plus a 32-hex-digit GUID keeps names unique even for
                // several files in the same minute.
                string file = "Primavera" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // Only overtime (1) and absences (2) get a localised prefix. "All" and vacations
                // keep the plain name, and a non-numeric value throws to the outer catch.
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1: file = Resources.Localization.Resx.ExtraHrs.Replace(" ", "") + file; break;
                    case 2: file = Resources.Localization.Resx.Absences + file; break;
                }

                try
                {
                    // This is the grid's current data source, which Page_Load sets to the display
                    // table on postbacks; it is disposed at the end.
                    DataTable result = (DataTable)ASPxGridView1.DataSource;

                    int month = ASPxComboBoxMonth.SelectedIndex + 1;
                    // Inverse of the year list setup: the selected index plus the current year
                    // minus ten gives the year.
                    int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);

                    // Dates are rewritten only in _finalresult, so the file gets month workdays
                    // while the grid keeps the original dates.
                    if (ASPxCheckBoxMonthToExport.Checked && Convert.ToInt32(ASPxRadioButtonList1.SelectedIndex) == 2)
                    {
                        ProcessFinalResultToExportAbsences(month, year);
                    }

                    string mapPath = Server.MapPath("~");
                    // The app root may or may not end in a backslash; normalising it keeps the
                    // joined path valid.
                    if (!mapPath.EndsWith("\\")) mapPath += "\\";
                    string directoryPath = mapPath + "Downloads";
                    string path = directoryPath + "\\" + file;

                    try
                    {
                        // CreateDirectory does nothing if the folder exists. A failure is only
                        // logged, and the write attempt still follows.
                        Directory.CreateDirectory(directoryPath);
                    }
                    catch (Exception exF) {
                        time.track.utils.Shared.Log.Error("", exF);
                    }

                    primavera = new time.track.logic.Primavera();
                    // Receives the coded file table, not the labelled display table.
                    primavera.generateFile(_finalresult, file, directoryPath, "", true);

                    

                    FileInfo fIEmp = new FileInfo(path);
                    // The file is opened only if it exists at the expected path. The URL is built
                    // from PortalUrl and the same Downloads folder name.
                    if (fIEmp.Exists)
                    {
                        string url = TimeTrackLogic.PortalUrl + "Downloads/" + fIEmp.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                    }

                    string message = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Primavera");
                    string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Primavera");
                    string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Primavera");
                    string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Primavera");

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    ShowAlertBox(Resources.Localization.Resx.FileCreatedSuccess, "Success", "");

                    if (result != null) { result.Dispose(); result = null; }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
                }
            }
            catch (Exception exF) {
                time.track.utils.Shared.Log.Error("BuildConfFile1", exF);
                ShowAlertBox(Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        /// <summary>
        /// Returns the month's days, as midnight DateTimes in ascending order, that are neither
        /// weekend days nor in allHolidays. Example: a 31-day month starting on a Monday with no
        /// holidays gives 23 days.
        /// </summary>
        private System.Collections.ArrayList GetAvailableWorkDays(int month, int year)
        {
            System.Collections.ArrayList availableWorkDays = new System.Collections.ArrayList();

            int maxMonthDays = DateTime.DaysInMonth(year, month);
            for (int i = 1; i <= maxMonthDays; i++)
            {
                var availableWorkDay = new DateTime(year, month, i);
                // The lookup matches only holiday keys stored at midnight, since each day here is
                // built without a time.
                if (allHolidays.ContainsKey(availableWorkDay)) continue;
                if (availableWorkDay.DayOfWeek == DayOfWeek.Saturday) continue;
                if (availableWorkDay.DayOfWeek == DayOfWeek.Sunday) continue;
                availableWorkDays.Add(availableWorkDay);
            }

            return availableWorkDays;
        }

        /// <summary>
        /// Reassigns the Data of each _finalresult row to a workday of the chosen month. Each
        /// employee's rows are filled day by day, moving to the next workday once the running total
        /// of durations passes 24. Days beyond the last workday reuse the last one.
        /// </summary>
        private void ProcessFinalResultToExportAbsences(int month, int year)
        {
            var lastId = string.Empty;
            System.Collections.ArrayList availableWorkDays = GetAvailableWorkDays(month, year);
            // countHours is the running total of durations on the current workday, and ind is that
            // workday's index. Both restart for each employee, whose rows are contiguous because
            // loadData appends them one employee at a time.
            double countHours = 0;
            int ind = 0;
            for (int i = 0; i < _finalresult.Rows.Count; i++)
            {
                string idEmployee = _finalresult.Rows[i]["Funcionario"].ToString();

                // Only rows where all three key columns are empty are left untouched; any
                // non-empty one qualifies the row.
                if (
                    (_finalresult.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0) ||
                    (idEmployee.CompareTo("") != 0) ||
                    (_finalresult.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                )
                {
                    if (i == 0)
                    {
                        lastId = idEmployee;
                    }
                    if (lastId != idEmployee)
                    {
                        countHours = 0;
                        ind = 0; 
                        lastId = idEmployee;
                    }

                    double durationFinal = 0;
                    try
                    {
                        // Duration text such as "4,5" is parsed by SharedUtils.GetDouble. A
                        // failure is logged and counts as 0. Day-mode rows add their raw value,
                        // e.g. 1.
                        durationFinal = SharedUtils.GetDouble(_finalresult.Rows[i]["Duracao"], 0);
                    }
                    catch (Exception exCast)
                    {
                        time.track.utils.Shared.Log.Error("Error converting _finalresult.Rows[i]['Duracao'] to double! _finalresult.Rows[i]['Duracao'] : " + _finalresult.Rows[i]["Duracao"].ToString(), exCast);
                    }
                    countHours += durationFinal;

                    // Example: durations 8, 8, 8, 4 give totals 8, 16 and 24, which stay on day 0.
                    // The fourth row makes 28, so it moves to day 1 with the total restarted at 4.
                    if (countHours > 24)
                    {
                        ind = ind + 1;
                        countHours = durationFinal;
                    }

                    try
                    {
                        // When the workdays run out, the remaining rows all land on the last
                        // available workday.
                        if (ind > availableWorkDays.Count - 1)
                        {
                            _finalresult.Rows[i]["Data"] = availableWorkDays[availableWorkDays.Count - 1];
                        }
                        else
                        {
                            _finalresult.Rows[i]["Data"] = availableWorkDays[ind];
                        }
                    }
                    catch(Exception ex){
                        time.track.utils.Shared.Log.Error("Error distributing days on month ProcessFinalResultToExportAbsences!!", ex);
                        // If the month has no available workday, this index also throws. The
                        // exception reaches BuildConfFile1's catch, which reports an error
                        // creating the file.
                        _finalresult.Rows[i]["Data"] = availableWorkDays[availableWorkDays.Count - 2];
                    }
                }
            }
        }
    }
}
