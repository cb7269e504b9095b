/*
 * Builds a payroll export of extra hours, absences and vacations for the employees picked in a
 * department tree. It shows the result in a grid and writes it as a comma-separated text file for
 * download. Consult checks the date range, clears two parallel tables and, for each selected
 * employee, appends rows to a raw table; each row is copied to a display table whose flag columns
 * are turned into words, and the grid is bound to that display table. Create file can first
 * re-date absence rows across the work days of a chosen month, then writes one line per non-blank
 * raw row and opens the file in a new window. The two tables must stay row-aligned, because the
 * writer reads each duration from the display table at the raw row's index.
 */
using DataLayer;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using time.track.logic.Resources.Localization;
using System.Web.UI;
using time.track.utils;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.UI.WebControls;
using time.track.logic;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// The class is not partial, so the members it uses without declaring them are inherited from
    /// BasePage. These include _finalresult21, _finalresultForm13, StartDateFilters,
    /// EndDateFilters, ListEmployeesSelected, allHolidays, loggedEmployeeEmployees and
    /// TimeTrackLogic.
    /// </summary>
    public class SAGEPastel : BasePage
    {
        /// <summary>
        /// The tree list lives inside the ddNodes drop-down rather than on the page itself, so it
        /// has no markup field. Page_Load finds it by ID at the start of each request, before any
        /// handler reads its selection.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        /// <summary>
        /// Controls declared by ID in the page markup; the handlers below read their values
        /// directly while building rows and messages.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Panel MainGridPanel;
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        /// <summary>
        /// The code reads this list's values as "0" for all, "1" for extra hours, "2" for absences
        /// and "3" for vacations. This matches the item texts set in loadLanguageResources.
        /// </summary>
        protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
        /// <summary>
        /// When checked, extra-hour, absence and vacation rows are all dated with the end-date
        /// filter instead of their own date, and the month spreading step does the same.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxCreate;
        /// <summary>
        /// When checked, an absence whose employee, code and day match a row already in the raw
        /// table is added to that row's duration instead of getting a row of its own.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxExportHolidays;
        /// <summary>
        /// Enabled only while Absences is chosen. When it is checked, Create file re-dates the
        /// absence rows across the work days of the month and year chosen below.
        /// </summary>
        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxMonthToExport;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelMonth;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelYear;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel5;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Start of the consulted period; ASPxDateEdit2 is the end. Both are widened to whole days
        /// when the data queries run.
        /// </summary>
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxButton ButtonCreate;
        
        /// <summary>
        /// Runs on every request, including callbacks. Session and licence checks come first, the
        /// tree always gets its data source, and only the first plain GET does the one-time setup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object means the user's state is gone. The method
            // redirects to the login page, passing the current path, and stops.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // FindControl returns null if the template holds no control with that ID, and the next
            // line would then throw.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            // The data source is set before the first-load branch, so the tree has its data on
            // postbacks too. Consult reads GetSelectedNodes from it on those postbacks.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            loadLanguageResources();

            // Cloud installations skip the licence test. Elsewhere, without the exportation
            // module, the user gets a warning carrying HomeUrl and the rest of the load is
            // skipped.
            if (!TimeTrackLogic.IsCloud())
            {
                if (!TimeTrackLogic.fLicence.ModuleExportation)
                {
                    ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                    return;
                }
            }
            // Reached only on the first plain request, never on a postback or callback. Each call
            // here runs once per page visit.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();
                // Restores the last consulted period; ButtonImport_Click stores it back into these
                // filter properties on each Consult.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                // The view audit is written in four languages at once. Each message is the
                // localised "ViewPage" template filled with the localised page title.
                string logglobalMessagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SAGEPastel", "PT"));
                string logglobalMessageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SAGEPastel", "EN"));
                string logglobalMessageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SAGEPastel", "FR"));
                string logglobalMessageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SAGEPastel", "ES"));
                this.TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logglobalMessagePT, logglobalMessageEN, logglobalMessageFR, logglobalMessageES, this.loggedIdUser, "Portal");
                // LoadInitialData creates the two result tables. It must run before any Consult,
                // because ButtonImport_Click clears those tables and does not create them.
                LoadInitialData();
                LoadAllHolidays();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
                return;
            }
            // On postbacks and callbacks the grid is bound again to the display table, so it has
            // rows to page and sort. This also lets BuildConfFile1 read that table back through
            // the grid's DataSource.
            if (this._finalresultForm13 != null)
            {
                ASPxGridView1.DataSource = _finalresultForm13;
                ASPxGridView1.DataBind();
            }

        }

        /// <summary>
        /// Sets every caption from the resource class on each request, after setLanguageFromSelect
        /// has picked the language. Grid columns are matched by their Name, not by position.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.SAGEPastel;

            ASPxLabel3.Text = Resx.ExportType + ":";

            Label3.Text = Resx.DataToConsult;
            ((ListEditItem)ASPxRadioButtonList1.Items[0]).Text = Resx.AllM;
            ((ListEditItem)ASPxRadioButtonList1.Items[1]).Text = Resx.ExtraHours;
            ((ListEditItem)ASPxRadioButtonList1.Items[2]).Text = Resx.Absences;
            ((ListEditItem)ASPxRadioButtonList1.Items[3]).Text = Resx.Vacations;

            ASPxCheckBoxCreate.Text = Resx.ExportDateEqualEnd;
            ASPxCheckBoxExportHolidays.Text = Resx.GroupAbsences;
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
            ((PagerSettingsEx)ASPxGridView1.SettingsPager).Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Every grid column is cast to GridViewDataTextColumn. A column of any other kind
            // would make the cast throw and stop caption loading.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.TimeFaults;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.IdEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.FaultTimeType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.DaysHours;
                }
            }
        }

        /// <summary>
        /// Fills the month and year lists and creates the empty result tables. Page_Load calls it
        /// once, on the first request.
        /// </summary>
        private void LoadInitialData()
        {

            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // Month indexes run from 0 to 11, so the current month number minus one selects it;
            // for example month 3 selects index 2.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // BuildConfFile1 turns this index back into a year as index + (current year − 10).
            // Index 10 therefore stands for the current year.
            ASPxComboBoxYear.SelectedIndex = 10;

            BuildFinalTable();
            
        }

        /// <summary>
        /// Creates two tables with the same ten string columns in the same order. _finalresult21
        /// holds the raw codes; _finalresultForm13 holds the same rows with words for the flags and
        /// is what the grid shows.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult21 = new DataTable();
            _finalresultForm13 = new DataTable();

            _finalresult21.Columns.Add("HorasFaltas", typeof(string));
            _finalresult21.Columns.Add("Funcionario", typeof(string));
            _finalresult21.Columns.Add("Data", typeof(string));
            _finalresult21.Columns.Add("Codigo", typeof(string));
            _finalresult21.Columns.Add("Duracao", typeof(string));
            _finalresult21.Columns.Add("Horas", typeof(string));
            _finalresult21.Columns.Add("Subs.Alimentacao", typeof(string));
            _finalresult21.Columns.Add("Subs.Turno", typeof(string));
            _finalresult21.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresult21.Columns.Add("ExcluiProcessamento", typeof(string));

            // The subsidy columns are named "Sub." here but "Subs." in the raw table. Rows are
            // copied between the tables by ItemArray, which goes by position, so the column order
            // must stay identical even though these names differ.
            _finalresultForm13.Columns.Add("HorasFaltas", typeof(string));
            _finalresultForm13.Columns.Add("Funcionario", typeof(string));
            _finalresultForm13.Columns.Add("Data", typeof(string));
            _finalresultForm13.Columns.Add("Codigo", typeof(string));
            _finalresultForm13.Columns.Add("Duracao", typeof(string));
            _finalresultForm13.Columns.Add("Horas", typeof(string));
            _finalresultForm13.Columns.Add("Sub.Alimentacao", typeof(string));
            _finalresultForm13.Columns.Add("Sub.Turno", typeof(string));
            _finalresultForm13.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresultForm13.Columns.Add("ExcluiProcessamento", typeof(string));
        }

        /// <summary>
        /// Keeps the month and year pickers enabled only while month-based export is checked.
        /// ASPxRadioButtonList1_SelectedIndexChanged also calls it directly to resync them.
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
        /// Month-based export applies only to absences (index 2). For any other type the checkbox
        /// is cleared and disabled before the pickers are resynced. Without that, a stale tick
        /// would trigger month spreading on a non-absence export.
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

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Equal dates pass; only an end date earlier than the start date is refused.
            if(ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // GetSelectedNodes can include department nodes. loadData later keeps only the keys
            // that are employee IDs.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }
            // A fresh list is made on each Consult; loadData adds one entry for each selected
            // employee it processes.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes the rows but keeps the columns built by BuildFinalTable. Each Consult
            // therefore starts with both tables empty and still row-aligned.
            _finalresult21.Clear();
            _finalresultForm13.Clear();
            loadData();

            string loggmsgPT = "", loggmsgEN = "", loggmsgFR = "", loggmsgES = "";
            // Collects the names of the ticked options, each followed by " ; ", into one string
            // per language for the audit message.
            if (ASPxCheckBoxCreate.Checked)
            {
                loggmsgPT += Shared.Rm_GetString("ExportDateEqualEnd", "PT") + " ; ";
                loggmsgEN += Shared.Rm_GetString("ExportDateEqualEnd", "EN") + " ; ";
                loggmsgFR += Shared.Rm_GetString("ExportDateEqualEnd", "FR") + " ; ";
                loggmsgES += Shared.Rm_GetString("ExportDateEqualEnd", "ES") + " ; ";
            }
            if (ASPxCheckBoxExportHolidays.Checked)
            {
                loggmsgPT += Shared.Rm_GetString("GroupAbsences", "PT") + " ; ";
                loggmsgEN += Shared.Rm_GetString("GroupAbsences", "EN") + " ; ";
                loggmsgFR += Shared.Rm_GetString("GroupAbsences", "FR") + " ; ";
                loggmsgES += Shared.Rm_GetString("GroupAbsences", "ES") + " ; ";
            }
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                loggmsgPT += Shared.Rm_GetString("SetMonthForExport", "PT") + " ; ";
                loggmsgEN += Shared.Rm_GetString("SetMonthForExport", "EN") + " ; ";
                loggmsgFR += Shared.Rm_GetString("SetMonthForExport", "FR") + " ; ";
                loggmsgES += Shared.Rm_GetString("SetMonthForExport", "ES") + " ; ";
            }

            // With month-based export, the audit template also takes the chosen month and year.
            // Otherwise a shorter template without them is used.
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                string logglobalMessagePT = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"), Shared.Rm_GetString("SAGEPastel", "PT"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgPT, ((ListEditItem)ASPxComboBoxMonth.SelectedItem).Text, ((ListEditItem)ASPxComboBoxYear.SelectedItem).Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageEN = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"), Shared.Rm_GetString("SAGEPastel", "EN"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgEN, ((ListEditItem)ASPxComboBoxMonth.SelectedItem).Text, ((ListEditItem)ASPxComboBoxYear.SelectedItem).Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageFR = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"), Shared.Rm_GetString("SAGEPastel", "FR"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgFR, ((ListEditItem)ASPxComboBoxMonth.SelectedItem).Text, ((ListEditItem)ASPxComboBoxYear.SelectedItem).Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageES = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"), Shared.Rm_GetString("SAGEPastel", "ES"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgES, ((ListEditItem)ASPxComboBoxMonth.SelectedItem).Text, ((ListEditItem)ASPxComboBoxYear.SelectedItem).Text,
                    ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logglobalMessagePT, logglobalMessageEN, logglobalMessageFR,
                    logglobalMessageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            }
            else
            {
                string logglobalMessagePT = string.Format(Shared.Rm_GetString("ConsultPrimavera", "PT"), Shared.Rm_GetString("SAGEPastel", "PT"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgPT, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageEN = string.Format(Shared.Rm_GetString("ConsultPrimavera", "EN"), Shared.Rm_GetString("SAGEPastel", "EN"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgEN, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageFR = string.Format(Shared.Rm_GetString("ConsultPrimavera", "FR"), Shared.Rm_GetString("SAGEPastel", "FR"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgFR, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string logglobalMessageES = string.Format(Shared.Rm_GetString("ConsultPrimavera", "ES"), Shared.Rm_GetString("SAGEPastel", "ES"),
                    ((ListEditItem)ASPxRadioButtonList1.SelectedItem).Text, loggmsgES, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logglobalMessagePT, logglobalMessageEN, logglobalMessageFR,
                    logglobalMessageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }

            // The grid always shows the display table, even when no rows were found, in which case
            // it shows its empty-data text.
            ASPxGridView1.DataSource = _finalresultForm13;
            ASPxGridView1.DataBind();

        }

        /// <summary>
        /// Walks a tree-view node collection depth-first and appends "Name - Text" for each checked
        /// node to services, which is returned. Children are visited whether or not their parent is
        /// checked.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {

            List<string> employedDep = new List<string>();
            // Department IDs of the logged-in employee's own departments. For those nodes, hyphens
            // in the text are swapped for semicolons, so the " - " separator added here stays the
            // only hyphen.
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                employedDep.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }
            foreach (TreeViewNode tn in nodeColection)
            {
                if (tn.Checked)
                {
                    if (employedDep.Contains(tn.Name))
                    {
                        services.Add(string.Format("{0} - {1}", tn.Name, tn.Text.Replace("-", ";")));  
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", tn.Name, tn.Text));    
                    }
                }
                // Each recursive call appends to the same list and returns it, so the reassignment
                // keeps the reference unchanged.
                services = getCheckedNodes(tn.Nodes, services);
            }
            return services;
        }

        /// <summary>
        /// Runs AddEmployeeRows once per selected employee, in selection order. All of one
        /// employee's rows are appended before the next employee's, and
        /// ProcessFinalResultToExportAbsences relies on that grouping.
        /// </summary>
        private void loadData()
        {

            foreach (TreeListNode t in TreeDeps.GetSelectedNodes())
            {
                // Only keys found as idEmployees in the logged user's employee list are processed.
                // Department nodes and employees outside that list add nothing.
                if(loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", t.Key)).Length != 0)
                {
                    ListEmployeesSelected.Add(t.Key);
                    AddEmployeeRows(t.Key);
                }
                
            }

        }

        /// <summary>
        /// Appends rows for one employee to both tables. It builds extra hours, then absences, then
        /// vacations, as the export type allows; "0" turns all three on. Each section has its own
        /// try, so a failure is logged and the later sections still run.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool tudo = false;
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    tudo = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || tudo)
                {
                    // The period runs from the start day at 00:00:00 to the end day at 23:59:59.
                    // The end date plus one day minus one second gives that last second, so the
                    // whole end day is included.
                    DataTable resE = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (resE != null)
                    {
                        if (resE.Rows.Count > 0)
                        {
                            // An optional per-employee threshold, read from the parameter named
                            // "minExtraHoursToExport"; if the name appears more than once, the
                            // last value wins. A missing parameter or a read error leaves it at 0,
                            // which disables the deduction.
                            int minExtraHoursToExport = 0;
                            try
                            {
                                DataTable resf = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                                if (resf != null)
                                {
                                    if (resf.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < resf.Rows.Count; ++j)
                                        {
                                            if (resf.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                            {
                                                minExtraHoursToExport = Convert.ToInt32(resf.Rows[j]["value"]);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                time.track.utils.Shared.Log.Error("", ex);
                            }

                            for (int i = 0; i < resE.Rows.Count; ++i)
                            {
                                // Rows without a payroll employee number are skipped in all three
                                // sections, because that number is the first field of each file
                                // line.
                                if (resE.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    continue;
                                }
                                string quantity = resE.Rows[i]["quantity"].ToString();
                                // The threshold is deducted from every extra-hour row. With a
                                // threshold of 2, 3.5 hours becomes "1.50" (decimal sign per
                                // culture), 2 hours is dropped because nothing is left, and 1.5
                                // hours is dropped as below the threshold. If this block throws,
                                // the row is still added with its original quantity.
                                if (minExtraHoursToExport > 0)
                                {
                                    try
                                    {
                                        double duration = SharedUtils.GetDouble(resE.Rows[i]["quantity"], 0.0);
                                        if (minExtraHoursToExport > duration)
                                        {
                                            continue;
                                        }
                                        double newduration = duration - minExtraHoursToExport;
                                        if (newduration > 0)
                                        {
                                            quantity = String.Format("{0:0.00}", newduration);
                                        }
                                        else
                                        {
                                            continue;
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        time.track.utils.Shared.Log.Error("", ex);
                                    }
                                }

                                // Rows.Add with an empty array appends a blank row, which the next
                                // lines fill by column name. The new row is always the last one,
                                // hence Count − 1.
                                _finalresult21.Rows.Add(new object[] { });
                                // "H" marks extra hours and "F" marks absences and vacations.
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["HorasFaltas"] = "H";
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Funcionario"] = resE.Rows[i]["rhEmployeeNumber"];
                                if (ASPxCheckBoxCreate.Checked)
                                {
                                    // With the end-date option the row is dated with the end
                                    // filter in yyyy-MM-dd HH:mm:ss. Otherwise the query's own
                                    // date value is stored in the string column.
                                    _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Data"] = resE.Rows[i]["date"];
                                }
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Codigo"] = resE.Rows[i]["code"];
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Duracao"] = quantity;
                                // "1" means the duration is in hours; the display table shows "0"
                                // as "Dias" and any other value as "Horas".
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Horas"] = "1";
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                                // The display row starts as a positional copy of the raw row. That
                                // keeps the two tables in step, one display row for each raw row.
                                _finalresultForm13.Rows.Add(_finalresult21.Rows[_finalresult21.Rows.Count - 1].ItemArray);
                                // The display table turns the raw flags into words: "0" becomes
                                // "Não" and anything else becomes "Sim". Likewise "0" in Horas
                                // becomes "Dias" and anything else becomes "Horas". The raw table
                                // keeps the numeric codes, and only the raw table is written to
                                // the file.
                                if(_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Horas";
                                }
                            }
                        }
                    }
                    resE = null;
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Sage Soft", e);
            }
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || tudo)
                {
                    // Absences use the same whole-day period; the final true argument is passed
                    // through to GetEmployeeDatePeriodAbsencesAll.
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (resF != null)
                    {
                        if (resF.Rows.Count > 0)
                        {
                            if (resF != null)
                            {
                                if (resF.Rows.Count > 0)
                                {
                                    for (int i = 0; i < resF.Rows.Count; ++i)
                                    {
                                        if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                        {
                                            continue;
                                        }
                                        // The absence is dated by its end date, or by the end
                                        // filter when the end-date option is checked.
                                        DateTime endAbsenceDate = Convert.ToDateTime(resF.Rows[i]["endDate"]);
                                        if (ASPxCheckBoxCreate.Checked)
                                        {
                                            endAbsenceDate = ASPxDateEdit2.Date;
                                        }
                                        // The duration is the hours and minutes fields as decimal
                                        // hours; for example, 7 and 30 give 7.5.
                                        TimeSpan t = new TimeSpan(Convert.ToInt32(resF.Rows[i]["hours"]), Convert.ToInt32(resF.Rows[i]["minutes"]), 0);
                                        double totalduration = t.TotalHours;
                                        // Grouping looks for a raw row of the same employee and
                                        // code dated anywhere on that day. If it finds one, the
                                        // durations are summed into it instead of adding a row.
                                        if (ASPxCheckBoxExportHolidays.Checked)
                                        {
                                            DataRow[] resD;
                                            // Data is a string column, so these bounds are
                                            // compared as text. The fixed yyyy-MM-dd HH:mm:ss form
                                            // sorts like the dates it holds, and only rows written
                                            // in that form fall inside the day window.
                                            resD = _finalresult21.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'", resF.Rows[i]["rhEmployeeNumber"], resF.Rows[i]["codeReason"], endAbsenceDate.Date.ToString("yyyy-MM-dd HH:mm:ss"), endAbsenceDate.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                            if (resD.Length > 0)
                                            {
                                                // The sum starts from the raw row's duration and is
                                                // then written to both tables. For example, an
                                                // existing 4 plus 3.5 becomes "7,5". Only the first
                                                // match is updated when several rows qualify.
                                                double duration = SharedUtils.GetDouble(resD[0]["Duracao"], 0.0);
                                                resD[0]["Duracao"] = (duration + totalduration).ToString().Replace('.', ',');
                                                // The display table gets the same search. If it has
                                                // no matching row, the raw row has already been
                                                // updated and the absence is still not added as a
                                                // new row.
                                                resD = _finalresultForm13.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'", resF.Rows[i]["rhEmployeeNumber"], resF.Rows[i]["codeReason"], endAbsenceDate.Date.ToString("yyyy-MM-dd HH:mm:ss"), endAbsenceDate.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                                if (resD.Length == 0)
                                                {
                                                    continue;
                                                }
                                                resD[0]["Duracao"] = (duration + totalduration).ToString().Replace('.', ',');
                                                continue;
                                            }
                                        }

                                        // A new absence row, reached when grouping is off or no
                                        // matching row exists.
                                        _finalresult21.Rows.Add(new object[] { });
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["HorasFaltas"] = "F";
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Data"] = endAbsenceDate.ToString("yyyy-MM-dd HH:mm:ss");
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];
                                        // The period is swapped for a comma whatever the culture,
                                        // so 7.5 is stored as "7,5".
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Duracao"] = totalduration.ToString().Replace('.', ',');
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Horas"] = "1";
                                        // The meal subsidy flag is "1" only when the whole-hours
                                        // field is 8 or more: 8h00 gives "1" and 7h59 gives "0". A
                                        // grouped absence keeps the flag of the row it was merged
                                        // into.
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Alimentacao"] = Convert.ToInt32(resF.Rows[i]["hours"].ToString()) >= 8 ? "1" : "0";
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Turno"] = "0";
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                        _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                                        _finalresultForm13.Rows.Add(_finalresult21.Rows[_finalresult21.Rows.Count - 1].ItemArray);
                                        _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["HorasFaltas"] = "F";
                                        _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];
                                        _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Duracao"] = totalduration.ToString().Replace('.', ',');
                                        _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                                        _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Data"] = endAbsenceDate.ToString("yyyy-MM-dd HH:mm:ss");
                                        if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                        }
                                        if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                        }
                                        if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Não";
                                        }
                                        if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                        }
                                        else
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                        }
                                        if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Dias";
                                        }
                                        else
                                        {
                                            _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Horas";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    resF = null;
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", e);
            }

            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || tudo)
                {
                    // Vacations come from their own query over the same whole-day period. Each
                    // record is expanded into one row per working day by
                    // calcVacationsDaysToExport.
                    DataTable resF = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (resF != null)
                    {
                        if (resF.Rows.Count > 0)
                        {
                            for (int i = 0; i < resF.Rows.Count; ++i)
                            {
                                if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    continue;
                                }
                                DateTime startVacationsDate = Convert.ToDateTime(resF.Rows[i]["startDate"]);
                                DateTime endVacationsDate = Convert.ToDateTime(resF.Rows[i]["endDate"]);
                                // Converting numberDays to Int32 throws for a value that is not a
                                // number, and the catch below then ends the vacation section for
                                // this employee.
                                double totalduration = Convert.ToInt32(resF.Rows[i]["numberDays"]);
                                // Three overlap cases are tried in order: the vacation starts
                                // inside the filter, ends inside it, or spans it entirely. A
                                // vacation wholly before or after the filter matches none of them
                                // and adds nothing.
                                if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                                {
                                    calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                                    continue;
                                }

                                if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                                {
                                    // Moves the start forward a day at a time, keeping its time of
                                    // day, until it reaches the filter's start day. A vacation
                                    // starting three days before the filter loops three times.
                                    while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                    {
                                        startVacationsDate = startVacationsDate.AddDays(1);
                                    }
                                    calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                                    continue;
                                }

                                // The strict comparisons mean this case only covers a vacation
                                // that begins before the filter start and ends after the filter
                                // end. Overlaps touching either boundary were already handled by
                                // the two cases above.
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
                    }
                    resF = null;
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", e);
            }
        }


        /// <summary>
        /// Adds one row to each table for every day from startVacationsDate that lies inside both
        /// the filter and the vacation. Days without a schedule, holidays and weekends are skipped;
        /// resF and i identify the vacation record that supplies the employee number and day count.
        /// </summary>
        private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            DataTable resESch = null;
            // Each pass handles one day, and every branch advances the date by one day. The loop
            // stops at the filter end or the vacation end, whichever comes first.
            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                bool prev = false, post = false;
                // Days without a schedule for this employee are skipped. When the call succeeds,
                // resESch holds the schedule whose first row gives the day's length below.
                if (!TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out resESch, out prev, out post))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }
                if (TimeTrackLogic.Logic.Core.VerifyHolidays(startVacationsDate, idEmployee))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }
                // DayOfWeek.ToString returns the enum's English names regardless of culture, so
                // this string test holds under any language setting.
                if (startVacationsDate.DayOfWeek.ToString().Equals("Saturday") || startVacationsDate.DayOfWeek.ToString().Equals("Sunday"))
                {
                    startVacationsDate = startVacationsDate.AddDays(1);
                    continue;
                }

                _finalresult21.Rows.Add(new object[] { });
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["HorasFaltas"] = "F";
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                if (ASPxCheckBoxCreate.Checked)
                {
                    _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    // Without the end-date option the day is written with DateTime.ToString(), in
                    // the current culture's default format, not the fixed pattern used for absence
                    // rows.
                    _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                }
                // Vacation rows take their code from the global parameters rather than from the
                // vacation record.
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

                // minWorkHours is read as a time, and only its hours, minutes and seconds count:
                // 08:00:00 gives 8.0 hours for the day.
                DateTime t = Convert.ToDateTime(resESch.Rows[0]["minWorkHours"]);
                TimeSpan ts = new TimeSpan(t.Hour, t.Minute, t.Second);
                double totalduration = ts.TotalHours;
                // A numberDays below 1, such as 0.5, halves the day, so 8.0 becomes 4.0. The
                // same-day rule below replaces this value when it applies.
                if( SharedUtils.GetDouble(resF.Rows[i]["numberDays"], 0.0) < 1)
                {
                    totalduration = totalduration / 2;
                }
                // A vacation starting and ending on the same day, with a non-zero start hour and a
                // later end, is treated as a partial day. Its length is the end time minus the
                // start time.
                if (startVacationsDate.Date == endVacationsDate.Date && startVacationsDate.Hour > 0 && endVacationsDate > startVacationsDate)
                {
                    // For a vacation from 09:00 to 13:30 on one day, e − s gives 4.5 hours.
                    TimeSpan s = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                    TimeSpan e = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second);
                    ts = e - s;
                    totalduration = ts.TotalHours;
                }
                // The duration is stored with a comma, as absences are, so 4.5 becomes "4,5".
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Duracao"] = totalduration.ToString().Replace('.', ',');
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Horas"] = "1";
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Alimentacao"] = 0;
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["Subs.Turno"] = "0";
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                _finalresult21.Rows[_finalresult21.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                _finalresultForm13.Rows.Add(_finalresult21.Rows[_finalresult21.Rows.Count - 1].ItemArray);
                _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["HorasFaltas"] = "F";
                _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Duracao"] = totalduration.ToString().Replace('.', ',');
                _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                if (ASPxCheckBoxCreate.Checked)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                }
                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                }
                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                }
                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Sim";
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Turno"] = "Não";
                }
                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                }
                if (_finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Dias";
                }
                else
                {
                    _finalresultForm13.Rows[_finalresultForm13.Rows.Count - 1]["Horas"] = "Horas";
                }
                // Advancing here keeps the time of day, so the same-day check above keeps
                // comparing the original hours.
                startVacationsDate = startVacationsDate.AddDays(1);
                    
            }
        }

        /// <summary>
        /// Refuses to write a file when the displayed table has no rows; this is the display table,
        /// not the raw one.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresultForm13.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }
        /// <summary>
        /// Writes the export file from _finalresult21 into the site's Downloads folder and opens it
        /// in a new window. The outer catch reports failures that happen before writing starts,
        /// such as the audit or creating the file; the inner one reports failures while writing.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                string loggmsgPT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "SAGE Pastel Payroll");
                string loggmsgEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "SAGE Pastel Payroll");
                string loggmsgFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "SAGE Pastel Payroll");
                string loggmsgES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "SAGE Pastel Payroll");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, loggmsgPT, loggmsgEN, loggmsgFR,
                    loggmsgES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                StreamWriter sw;

                // The file name is "Sage" plus the creation minute and a random part, with a
                // localised prefix for the extra-hours and absences choices. Each export gets its
                // own name.
                string fileName = "Sage" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // Extra hours (1) and absences (2) get a localised prefix, with spaces removed
                // from the extra-hours one. All and vacations keep the plain name.
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1: fileName = (Resx.ExtraHrs.Replace(" ", "")) + fileName; break;
                    case 2: fileName = (Resx.Absences) + fileName; break;
                }

                // The folder is the application root plus "Downloads\". A missing trailing
                // backslash is added first so the two parts join correctly.
                string downloadPath = Server.MapPath("~");
                if (!(downloadPath.EndsWith("\\")))
                    downloadPath += "\\";
                downloadPath += "Downloads\\";

                try
                {
                    // CreateDirectory does nothing when the folder already exists. Its errors are
                    // only logged; if the folder is still missing, CreateText below throws into
                    // the outer catch.
                    Directory.CreateDirectory(downloadPath);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
                sw = File.CreateText(downloadPath + fileName);
                try
                {
                    // This is the display table, because Page_Load bound the grid to
                    // _finalresultForm13 on this postback before the click handler ran.
                    DataTable table = (DataTable)ASPxGridView1.DataSource;

                    // The month index is 0–11 and becomes a month number 1–12.
                    int selMonth = ASPxComboBoxMonth.SelectedIndex + 1;//meses de 1 a 12
                    int selYear = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);

                    // Month spreading runs only for absences with the month option ticked. It
                    // changes the Data column of the raw table only.
                    if (ASPxCheckBoxMonthToExport.Checked && Convert.ToInt32(ASPxRadioButtonList1.SelectedIndex) == 2)
                    {
                        ProcessFinalResultToExportAbsences(selMonth, selYear);
                    }

                    for (int i = 0; i < _finalresult21.Rows.Count; i++)
                    {
                        string tipo = "";
                        string funcionario = "";

                        string duracao = "";
                        string concat = "";

                        // A row is written when any one of type, employee number or code is
                        // non-empty.
                        if (_finalresult21.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || _finalresult21.Rows[i]["Funcionario"].ToString().CompareTo("") != 0 || _finalresult21.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                        {
                            // tipo takes the Funcionario value and funcionario the Codigo value;
                            // the line starts with these two.
                            tipo = _finalresult21.Rows[i]["Funcionario"].ToString();
                            funcionario = _finalresult21.Rows[i]["Codigo"].ToString();
                            // The duration comes from the grid's table at the same index i. That
                            // table and _finalresult21 must therefore hold the same rows in the
                            // same order, or durations land on other lines; a shorter display
                            // table makes this throw into the inner catch.
                            double dur = SharedUtils.GetDouble(table.Rows[i]["Duracao"], 0.0);
                            duracao = String.Format("{0:0.00}", dur);
                            duracao = duracao.Replace(',', '.');
                            // Each line has eight comma-separated fields: employee number, code,
                            // two empty fields, the duration with two decimals and a period, two
                            // more empty fields, and "N". For example 7.5 hours for employee 123
                            // with code ABC gives "123,ABC,,,7.50,,,N". Data and the flag columns
                            // are not written.
                            concat = tipo + "," + funcionario + ",,," + duracao + ",,,N";
                            sw.WriteLine(concat);
                            concat = string.Empty;
                        }
                    }

                    // The new-window script is registered only if the file exists. The URL is the
                    // portal address, "Downloads/" and the file name.
                    System.IO.FileInfo file = new System.IO.FileInfo(downloadPath + fileName);
                    if (file.Exists)
                    {
                        string path = TimeTrackLogic.PortalUrl + "Downloads/" + file.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(),
                                                                            "OpenWindow", "window.open('" + path + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (table != null)
                        table.Dispose();
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }

                // Exceptions while writing are caught above, so execution still reaches this point
                // and closes the writer, flushing what was written.
                if (sw != null)
                    sw.Close();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }


        /// <summary>
        /// Lists the dates of a month that are neither weekend days nor keys in allHolidays, in
        /// calendar order. For a 30-day month with 8 weekend days and 1 holiday on a weekday, 21
        /// dates are returned.
        /// </summary>
        private ArrayList GetAvailableWorkDays(Int32 month, Int32 year)
        {
            ArrayList availableWorkDays = new ArrayList();
            Int32 daysCount = DateTime.DaysInMonth(year, month);
            for (int i = 1; i <= daysCount; ++i)
            {
                DateTime inspectDate = new DateTime(year, month, i);
                // The dates are built at midnight, so a holiday key only matches if it is stored
                // as a date without a time.
                if (allHolidays.ContainsKey(inspectDate))
                    continue;
                if (inspectDate.DayOfWeek == DayOfWeek.Saturday || inspectDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    continue;
                }
                availableWorkDays.Add(inspectDate);
            }
            return availableWorkDays;
        }

        /// <summary>
        /// Spreads one employee's absence rows over the month's work days: hours pile up on a day
        /// until the running total passes 24, then move to the next day. This works because each
        /// employee's rows are contiguous in _finalresult21, and the counters reset whenever
        /// Funcionario changes from the previous row.
        /// </summary>
        private void ProcessFinalResultToExportAbsences(Int32 month, Int32 year)
        {
            ArrayList AvailableWorkDays = GetAvailableWorkDays(month, year);

            string tipo = string.Empty;
            double totalDuration = 0.0;
            int currDay = 0;
            for (int i = 0; i < _finalresult21.Rows.Count; i++)
            {
                string funcionario = _finalresult21.Rows[i]["Funcionario"].ToString();
                if (_finalresult21.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || funcionario.CompareTo("") != 0 || _finalresult21.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                {
                    // The first row seeds the current employee, so its own row does not count as a
                    // change.
                    if (i == 0)
                        tipo = funcionario;
                    if (tipo != funcionario)
                    {
                        totalDuration = 0.0;
                        currDay = 0;
                        tipo = funcionario;
                    }

                    double dur = 0.0;
                    try
                    {
                        dur = SharedUtils.GetDouble(_finalresult21.Rows[i]["Duracao"], 0.0);
                    }catch(Exception e)
                    {
                        time.track.utils.Shared.Log.Error("Error converting _finalresult.Rows[i]['Duracao'] to double! _finalresult.Rows[i]['Duracao'] : " + _finalresult21.Rows[i]["Duracao"].ToString(), e);
                    }
                    // With durations 8, 8, 8 and 4, the totals reach 8, 16 and 24, which stay on
                    // the first work day because 24 is not above the limit. Then 28 passes it, so
                    // the 4-hour row moves to the second work day and the total restarts at 4.
                    totalDuration += dur;
                    if (totalDuration > 24)
                    {
                        ++currDay;
                        totalDuration = dur;
                    }
                    try
                    {
                        // Once an employee has used every work day, later rows all get the last
                        // work day. For example, in a month with 21 work days, a 22nd day of hours
                        // is dated on the 21st again.
                        if (currDay > AvailableWorkDays.Count - 1)
                        {
                            // The end-date option overrides the spreading: every row is dated with
                            // the end filter, while the counters still run.
                            if (ASPxCheckBoxCreate.Checked)
                            {
                                _finalresult21.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                _finalresult21.Rows[i]["Data"] = AvailableWorkDays[AvailableWorkDays.Count - 1];
                            }
                        }
                        else
                        {
                            if (ASPxCheckBoxCreate.Checked)
                            {
                                _finalresult21.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                _finalresult21.Rows[i]["Data"] = AvailableWorkDays[currDay];
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        time.track.utils.Shared.Log.Error("Error distributing days on month ProcessFinalResultToExportAbsences!!", e);
                        if (ASPxCheckBoxCreate.Checked)
                        {
                            _finalresult21.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            _finalresult21.Rows[i]["Data"] = AvailableWorkDays[AvailableWorkDays.Count - 2];
                        }
                    }
                }
            }
        }
    }
}
