/*
 * Builds an export of overtime, absences and vacations for chosen employees over a date range,
 * shows it in a grid and writes it as a fixed-width text file for download. A consult
 * (ButtonImport_Click) clears two tables and fills them in parallel through loadData,
 * AddEmployeeRows and calcVacationsDaysToExport. _finalresult20 keeps the raw values the file is
 * built from, while _finalresultForm12 holds the same rows with flags shown as Sim/Não and the
 * unit as Dias/Horas, and is bound to the grid. ButtonCreate_Click hands over to BuildConfFile1,
 * which can first move absence dates onto the work days of a chosen month and then formats each
 * row through EmployeeNumber, DateBuilder and QuantityBuilder. The tables are created on the first
 * load by LoadInitialData, a consult has to come before a file can be created, and every append
 * must go to both tables so their rows stay paired by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport;

/// <summary>
/// Each request gets a new instance of this page. So TreeDeps and the grid's data source are set
/// again in Page_Load, while the result tables are expected to carry over between requests, as the
/// postback rebinding of _finalresultForm12 shows.
/// </summary>
public class SAGERH : BasePage
{
    /// <summary>
    /// Starts as null on every request and is looked up inside ddNodes by Page_Load, because the
    /// tree sits within the drop-down's content.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel MainGridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    /// <summary>
    /// The options are labelled by position in loadLanguageResources, and other code compares Value
    /// with "0" to "3" and SelectedIndex with 2. These assume the order all, overtime, absences,
    /// vacations, so reordering the items changes what gets exported.
    /// </summary>
    protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxCreate;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxExportHolidays;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxMonthToExport;
    protected DevExpress.Web.ASPxLabel ASPxLabelMonth;
    /// <summary>
    /// The selected index plus one is taken as the month number in BuildConfFile1, so the items
    /// must stay in calendar order.
    /// </summary>
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected DevExpress.Web.ASPxLabel ASPxLabelYear;
    /// <summary>
    /// The selected index is turned into a year in BuildConfFile1 by offsetting from index 10,
    /// which is the default chosen in LoadInitialData.
    /// </summary>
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
    /// <summary>
    /// Displays _finalresultForm12. BuildConfFile1 reads durations back from this grid's DataSource
    /// rather than from _finalresult20.
    /// </summary>
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxButton ButtonCreate;

    /// <summary>
    /// Runs in a fixed order: session check, then tree data source, then captions, then licence
    /// check. Only after that does it either do the first-load setup or rebind the grid on a
    /// postback or callback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a live session the logic object and session filters are unavailable, so the user
        // is sent back to login.
        if (Session.IsNewSession || TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        if (TreeDeps == null)
        {
            // The tree is not a direct child of the page, so it is found by its ID within the
            // drop-down edit.
            TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
        }
        // The data source is assigned on every request, but DataBind below runs only on the first
        // load.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        // Captions are applied on every request, including postbacks, before any alert below uses
        // Resx texts.
        loadLanguageResources();
        // Outside the cloud, the page requires the exportation module in the licence.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        // First-load setup: it binds and expands the tree, fills the date editors, records the
        // page view, creates the tables and loads holidays.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.DataBind();
            TreeDeps.ExpandAll();
            // The dates come from the same filter values that ButtonImport_Click writes back, so
            // the last range consulted is shown again.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            //GuardarLog
            var log1 = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SAGERH", "PT"));
            var log2 = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SAGERH", "EN"));
            var log3 = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SAGERH", "FR"));
            var log4 = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SAGERH", "ES"));
            // The four texts are passed in the order PT, EN, FR, ES, each built from that
            // language's resource strings.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log1, log2, log3, log4, loggedIdUser, "Portal");
            // LoadInitialData ends by calling BuildFinalTable, which creates the two empty result
            // tables that ButtonImport_Click later clears and fills.
            LoadInitialData();
            LoadAllHolidays();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
        else
        {
            // The grid keeps no data source across requests, so it is rebound on every postback
            // from the table kept between requests.
            if (_finalresultForm12 != null)
            {
                ASPxGridView1.DataSource = _finalresultForm12;
                ASPxGridView1.DataBind();
            }
        }
    }

    #region Language
    /// <summary>
    /// Sets every visible caption and grid text from Resx, in the language chosen by
    /// setLanguageFromSelect at the start.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.SAGERH;
        ASPxLabel3.Text = Resx.ExportType + ":";
        Label3.Text = Resx.DataToConsult;
        // Items are addressed by index, so the list must hold at least four items or this throws.
        ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
        ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
        ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
        ASPxRadioButtonList1.Items[3].Text = Resx.Vacations;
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

        // Summary.Text is assigned again further down, and that later value is the one kept.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsText.CommandBatchEditUpdate = Resx.Save;
        ASPxGridView1.SettingsText.CommandBatchEditCancel = Resx.Cancel;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        // Every grid column is cast to GridViewDataTextColumn, so adding a column of another kind
        // throws here.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Columns are matched by their Name, not their field name. A column whose Name is none
            // of these six keeps its caption from the markup.
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.TimeFaults;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.IdEmployee;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Date;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.FaultTimeType;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Duration;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.DaysHours;
            }
        }
    }
    #endregion Language

    /// <summary>
    /// Fills the month and year combos, selects the current month, and creates the empty result
    /// tables.
    /// </summary>
    private void LoadInitialData()
    {
        ASPxComboBoxMonth.Items.Clear();
        ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
        // Month items are expected in calendar order, with index 0 as January.
        ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;

        ASPxComboBoxYear.Items.Clear();
        ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
        // Index 10 is taken as the current year; the year calculation in BuildConfFile1 relies on
        // this.
        ASPxComboBoxYear.SelectedIndex = 10;

        BuildFinalTable();
    }

    /// <summary>
    /// Creates both tables with the same ten string columns in the same order. Dates and durations
    /// are therefore stored as text and parsed again when the file is written.
    /// </summary>
    private void BuildFinalTable()
    {
        // Replaces any tables held before. Rows from an earlier consult are dropped because new
        // table objects are created.
        _finalresult20 = new DataTable();
        _finalresultForm12 = new DataTable();

        _finalresult20.Columns.Add("HorasFaltas", typeof(string));
        _finalresult20.Columns.Add("Funcionario", typeof(string));
        _finalresult20.Columns.Add("Data", typeof(string));
        _finalresult20.Columns.Add("Codigo", typeof(string));
        _finalresult20.Columns.Add("Duracao", typeof(string));
        _finalresult20.Columns.Add("Horas", typeof(string));
        _finalresult20.Columns.Add("Subs.Alimentacao", typeof(string));
        _finalresult20.Columns.Add("Subs.Turno", typeof(string));
        _finalresult20.Columns.Add("ExcluiEstatisticas", typeof(string));
        _finalresult20.Columns.Add("ExcluiProcessamento", typeof(string));

        _finalresultForm12.Columns.Add("HorasFaltas", typeof(string));
        _finalresultForm12.Columns.Add("Funcionario", typeof(string));
        _finalresultForm12.Columns.Add("Data", typeof(string));
        _finalresultForm12.Columns.Add("Codigo", typeof(string));
        _finalresultForm12.Columns.Add("Duracao", typeof(string));
        _finalresultForm12.Columns.Add("Horas", typeof(string));
        _finalresultForm12.Columns.Add("Sub.Alimentacao", typeof(string));
        _finalresultForm12.Columns.Add("Sub.Turno", typeof(string));
        _finalresultForm12.Columns.Add("ExcluiEstatisticas", typeof(string));
        _finalresultForm12.Columns.Add("ExcluiProcessamento", typeof(string));
    }

    /// <summary>
    /// Enables the month and year combos only while the month checkbox is ticked. The selected
    /// values are kept when the combos are disabled.
    /// </summary>
    protected void ASPxCheckBoxMonthToExport_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxMonthToExport.Checked)
        {
            ASPxComboBoxMonth.Enabled = true;
            ASPxComboBoxYear.Enabled = true;
            return;
        }
        ASPxComboBoxMonth.Enabled = false;
        ASPxComboBoxYear.Enabled = false;
    }

    /// <summary>
    /// Keeps the month controls in step with the export type. It calls the checkbox handler
    /// directly so the combos follow the checkbox's new state.
    /// </summary>
    protected void ASPxRadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the absences option, index 2, allows choosing a month for the export; any other
        // option clears and disables it.
        if (ASPxRadioButtonList1.SelectedIndex == 2)
        {
            ASPxCheckBoxMonthToExport.Enabled = true;
            ASPxCheckBoxMonthToExport_CheckedChanged(sender, e);
            return;
        }
        // Unticking before the handler call makes the handler disable both combos as well.
        ASPxCheckBoxMonthToExport.Checked = false;
        ASPxCheckBoxMonthToExport.Enabled = false;
        ASPxCheckBoxMonthToExport_CheckedChanged(sender, e);
    }

    /// <summary>
    /// Validates the inputs, clears and refills both tables, writes an audit entry describing the
    /// options, then binds the grid to the display table.
    /// </summary>
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        // Equal start and end dates pass this check and make a one-day consult.
        if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        // Verifica se selecionou algum dos departamentos da lista
        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            // A selection that holds only departments passes this check. loadData then adds
            // nothing, because only employee keys are processed.
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // A new list is created on each consult, and loadData adds one key per selected employee.
        ListEmployeesSelected = new List<string>();
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;
        
        // Apagar tudo para começar do inicio
        _finalresult20.Clear();
        // Both tables are cleared together so their rows stay paired by index, which
        // BuildConfFile1 relies on when it reads durations.
        _finalresultForm12.Clear();

        // Fills both tables for every selected employee before the audit text is built.
        loadData();
        //GuardarLog
        var log1 = "";
        var log2 = "";
        var log3 = "";
        var log4 = "";

        // Each ticked option adds its own translated label and " ; " to each language's text. That
        // text then fills placeholder {2} of the audit message.
        if (ASPxCheckBoxCreate.Checked)
        {
            log1 += Shared.Rm_GetString("ExportDateEqualEnd", "PT") + " ; ";
            log2 += Shared.Rm_GetString("ExportDateEqualEnd", "EN") + " ; ";
            log3 += Shared.Rm_GetString("ExportDateEqualEnd", "FR") + " ; ";
            log4 += Shared.Rm_GetString("ExportDateEqualEnd", "ES") + " ; ";
        }

        if (ASPxCheckBoxExportHolidays.Checked)
        {
            log1 += Shared.Rm_GetString("GroupAbsences", "PT") + " ; ";
            log2 += Shared.Rm_GetString("GroupAbsences", "EN") + " ; ";
            log3 += Shared.Rm_GetString("GroupAbsences", "FR") + " ; ";
            log4 += Shared.Rm_GetString("GroupAbsences", "ES") + " ; ";
        }

        if (ASPxCheckBoxMonthToExport.Checked)
        {
            log1 += Shared.Rm_GetString("SetMonthForExport", "PT") + " ; ";
            log2 += Shared.Rm_GetString("SetMonthForExport", "EN") + " ; ";
            log3 += Shared.Rm_GetString("SetMonthForExport", "FR") + " ; ";
            log4 += Shared.Rm_GetString("SetMonthForExport", "ES") + " ; ";
        }

        // The month variant passes eight values: name, type, options, month, year, employees and
        // both dates. The other variant omits month and year, so the two resource templates use
        // different placeholder positions. The inserted option and control texts are in the user's
        // current language in all four entries.
        if (ASPxCheckBoxMonthToExport.Checked)
        {
            var log1String = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"), Shared.Rm_GetString("SAGERH", "PT"), ASPxRadioButtonList1.SelectedItem.Text, log1,
                ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log2String = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"), Shared.Rm_GetString("SAGERH", "EN"), ASPxRadioButtonList1.SelectedItem.Text, log2,
                ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log3String = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"), Shared.Rm_GetString("SAGERH", "FR"), ASPxRadioButtonList1.SelectedItem.Text, log3,
                ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log4String = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"), Shared.Rm_GetString("SAGERH", "ES"), ASPxRadioButtonList1.SelectedItem.Text, log4,
                 ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log1String, log2String, log3String, log4String, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

        }
        else
        {
            var log1String = string.Format(Shared.Rm_GetString("ConsultPrimavera", "PT"), Shared.Rm_GetString("SAGERH", "PT"), ASPxRadioButtonList1.SelectedItem.Text, log1,
                ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log2String = string.Format(Shared.Rm_GetString("ConsultPrimavera", "EN"), Shared.Rm_GetString("SAGERH", "EN"), ASPxRadioButtonList1.SelectedItem.Text, log2,
                ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log3String = string.Format(Shared.Rm_GetString("ConsultPrimavera", "FR"), Shared.Rm_GetString("SAGERH", "FR"), ASPxRadioButtonList1.SelectedItem.Text, log3,
                ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            var log4String = string.Format(Shared.Rm_GetString("ConsultPrimavera", "ES"), Shared.Rm_GetString("SAGERH", "ES"), ASPxRadioButtonList1.SelectedItem.Text, log4,
                ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log1String, log2String, log3String, log4String, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
        }
        // Binding here shows the new rows right away. Later postbacks rebind the same table in
        // Page_Load.
        ASPxGridView1.DataSource = _finalresultForm12;
        ASPxGridView1.DataBind();
    }

    // Obter Ids dos departamentos/funcionarios selecionados
    protected ArrayList getCheckedNodes(DevExpress.Web.TreeViewNodeCollection nodeColection, ArrayList services)
    {
        // Walks a tree view's nodes depth-first and adds "Name - Text" for each checked node to
        // services. The same list is returned after the recursion, so the caller gets every
        // checked node in pre-order.
        List<string> loggedEmployeeDepartmentsIds = new List<string>();

        // The logged user's department ids are rebuilt from loggedEmployeeDepartments on every
        // call, including every recursive level.
        for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
        {
            loggedEmployeeDepartmentsIds.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
        }

        foreach (DevExpress.Web.TreeViewNode tn in nodeColection)
        {
            if (tn.Checked)
            {
                if (loggedEmployeeDepartmentsIds.Contains(tn.Name))
                {
                    // For the logged user's own departments, dashes in the node text are replaced
                    // by semicolons so they do not mix with the " - " separator.
                    services.Add(string.Format("{0} - {1}", tn.Name, tn.Text.Replace("-", ";")));
                }
                else
                {
                    services.Add(string.Format("{0} - {1}", tn.Name, tn.Text));
                }
            }
            // Children are visited whether or not their parent is checked, so checked nodes under
            // an unchecked parent are still collected.
            services = getCheckedNodes(tn.Nodes, services);
        }

        return services;
    }

    /// <summary>
    /// Adds rows for each selected tree node whose key is one of the logged user's visible
    /// employees. The rows are appended one employee at a time, which
    /// ProcessFinalResultToExportAbsences relies on.
    /// </summary>
    private void loadData()
    {
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // Only keys found among the logged user's visible employees are processed; department
            // nodes and employees outside that set are skipped.
            if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length == 0)
            {
                continue;
            }
            // The key is recorded before the rows are built, so an employee is listed even when no
            // rows are found for them.
            ListEmployeesSelected.Add(node.Key);
            AddEmployeeRows(node.Key);
        }
    }

    /// <summary>
    /// Runs up to three independent sections, for overtime, absences and vacations, each in its own
    /// try. A failure in one is logged while the others still run. Every row it adds goes to
    /// _finalresult20 and is then copied to _finalresultForm12.
    /// </summary>
    private void AddEmployeeRows(string idEmployee)
    {

        // Set when the "all" option is chosen, so that each of the three sections below runs.
        bool clickedAll = false;

        // Horas Extra
        try
        {
            // Se a opção todos estiver selecionada recolhe tudo
            if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                clickedAll = true;

            // The single | evaluates both sides, but both are plain comparisons, so the result
            // matches ||. With no option selected, Value is null, and each section logs the
            // exception and adds nothing.
            if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 | clickedAll)
            {
                // The end date is widened to 23:59:59 so that entries on the last selected day are
                // included.
                DataTable resH = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                // For example, a range of 2024-03-05 to 2024-03-10 queries up to 2024-03-10
                // 23:59:59.
                if (resH != null && resH.Rows.Count > 0)
                {
                    // Holds a number of hours that is subtracted from every overtime entry of this
                    // employee. At 0 it leaves quantities as they are.
                    int minExtraHoursToExport = 0;

                    // Ir buscar a parametrização do colaborador
                    try
                    {
                        DataTable empParams = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                        if (empParams != null && empParams.Rows.Count > 0)
                        {
                            for (int j = 0; j < empParams.Rows.Count; j++)
                            {
                                // If the parameter appears more than once, the last row wins; a
                                // missing or unreadable value leaves the minimum at 0, meaning no
                                // reduction.
                                if (empParams.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                {
                                    minExtraHoursToExport = Convert.ToInt32(empParams.Rows[j]["value"]);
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
                        // Rows without an RH employee number are left out, since the file's first
                        // field needs it.
                        if (resH.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                        {
                            continue;
                        }
                        string Quantity = resH.Rows[i]["quantity"].ToString();

                        // Aplica verificação da parametrização
                        if (minExtraHoursToExport > 0)
                        {
                            // For example, with a minimum of 2: 3.5 hours is exported as "1.50",
                            // while 2 or 1.5 hours give nothing above zero and the entry is
                            // skipped.
                            try
                            {
                                double quant = SharedUtils.GetDouble(resH.Rows[i]["quantity"], 0);

                                if (minExtraHoursToExport > quant)
                                {
                                    continue;
                                }
                                else
                                {
                                    double newValue = quant - minExtraHoursToExport;

                                    if (newValue > 0)
                                    {
                                        // Converter
                                        Quantity = string.Format("{0:0.00}", newValue);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // If anything here throws, the row is still added below with its
                                // original quantity, because Quantity is only changed on success.
                                time.track.utils.Shared.Log.Error("", ex);
                            }
                        }

                        // Each new row is added empty and then filled through the last index. The
                        // same pattern is used for every row kind in this page.
                        _finalresult20.Rows.Add();
                        // "H" marks overtime rows, while absence and vacation rows use "F".
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["HorasFaltas"] = "H";
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Funcionario"] = resH.Rows[i]["rhEmployeeNumber"];

                        // Tratar da data
                        if (ASPxCheckBoxCreate.Checked)
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                        else
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Data"] = resH.Rows[i]["date"];

                        // The code and the quantity come straight from the overtime query, and the
                        // date comes either from the entry itself or from the range end when
                        // ExportDateEqualEnd is ticked.
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Codigo"] = resH.Rows[i]["code"];
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Duracao"] = Quantity;
                        // "1" is the value the display table turns into "Horas". Every row built
                        // on this page stores "1".
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Horas"] = "1";
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Turno"] = "0";
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                        _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                        // ItemArray copies values by position, not by name, so both tables must
                        // keep the same column order; the meal and shift columns are named
                        // differently in the two tables.
                        _finalresultForm12.Rows.Add(_finalresult20.Rows[_finalresult20.Rows.Count - 1].ItemArray);

                        // In the display table the flags are shown as text, with "0" becoming
                        // "Não" and anything else "Sim"; the file is built from _finalresult20,
                        // which keeps the raw values.
                        if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                        else
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Não";

                        if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                        else
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";

                        if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Sim";
                        else
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Não";

                        if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                        else
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Não";

                        // Horas "0" is shown as "Dias" and any other value as "Horas"; every row
                        // built here stores "1".
                        if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Dias";
                        else
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Horas";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Ends the overtime section for this employee. Rows added before the failure stay in
            // the tables.
            time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Sage Soft", ex);
        }

        // Faltas
        try
        {
            // The absences section runs for option 2 or for "all".
            if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 | clickedAll)
            {

                DataTable resF = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                if (resF != null && resF.Rows.Count > 0)
                {
                    if (resF != null && resF.Rows.Count > 0)
                    {
                        for (int i = 0; i < resF.Rows.Count; i++)
                        {
                            // Absences without an RH employee number are skipped, as in the
                            // overtime section.
                            if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                continue;
                            }
                            // Tratar da data
                            DateTime date = Convert.ToDateTime(resF.Rows[i]["endDate"]);
                            // Each absence is dated by its end date. With ExportDateEqualEnd
                            // ticked, all absences of an employee share the range end, so grouping
                            // can then merge every absence with the same code into one row.
                            if (ASPxCheckBoxCreate.Checked)
                                date = ASPxDateEdit2.Date;

                            // Hours and minutes become decimal hours. For example, 3 hours and 45
                            // minutes give 3.75.
                            TimeSpan time = new TimeSpan(Convert.ToInt32(resF.Rows[i]["hours"]), Convert.ToInt32(resF.Rows[i]["minutes"]), 0);
                            double duration = time.TotalHours;

                            // Grouping works by finding an existing row and adding to it. Only the
                            // first absence of each employee, code and day creates a row, and
                            // later ones merge into it.
                            if (ASPxCheckBoxExportHolidays.Checked)
                            {
                                // Groups absences of one employee with the same reason code on the
                                // same day into a single row whose duration is summed. The range
                                // filter works on text because "yyyy-MM-dd HH:mm:ss" sorts in date
                                // order, for example from "2024-03-05 00:00:00" to "2024-03-05
                                // 23:59:59".
                                DataRow[] resultgrp = _finalresult20.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'",
                                    resF.Rows[i]["rhEmployeeNumber"], resF.Rows[i]["codeReason"],
                                    date.Date.ToString("yyyy-MM-dd HH:mm:ss"), date.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                // resultgrp[0] is used because grouping keeps at most one such row
                                // per employee, code and day.
                                if (resultgrp.Length > 0)
                                {
                                    Double duraoOld = SharedUtils.GetDouble(resultgrp[0]["Duracao"], 0); // Value can be null
                                    // Durations are stored with a decimal comma. For example, 4
                                    // hours plus 3.5 hours is stored as "7,5".
                                    resultgrp[0]["Duracao"] = (duraoOld + duration).ToString().Replace('.', ',');

                                    // The same grouped row is also updated in the display table so
                                    // that both tables stay in step.
                                    DataRow[] resultForm = _finalresultForm12.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'",
                                        resF.Rows[i]["rhEmployeeNumber"], resF.Rows[i]["codeReason"],
                                        date.Date.ToString("yyyy-MM-dd HH:mm:ss"), date.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                    if (resultForm.Length > 0)
                                    {
                                        resultForm[0]["Duracao"] = (duraoOld + duration).ToString().Replace('.', ',');
                                    }

                                    // Skips adding a new row, because the duration was merged into
                                    // the existing one.
                                    continue;
                                }
                            }
                            _finalresult20.Rows.Add();
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                            // Absence rows are dated as "yyyy-MM-dd HH:mm:ss". The grouping filter
                            // above compares against that text, so changing this format stops
                            // matches from being found.
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Data"] = date.ToString("yyyy-MM-dd HH:mm:ss");

                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];
                            // The separator ends up as a comma whatever the server culture, for
                            // example 3.75 becomes "3,75".
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Duracao"] = duration.ToString().Replace('.', ',');
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Horas"] = "1";
                            int value;
                            // The meal allowance flag is 1 only when the absence has 8 or more
                            // whole hours.
                            if (Convert.ToInt32(resF.Rows[i]["hours"].ToString()) >= 8)
                                value = 1;
                            else
                                value = 0;
                            // For example, 8 hours 0 minutes sets the flag, while 7 hours 59
                            // minutes does not.
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Alimentacao"] = value.ToString();
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Turno"] = "0";
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                            _finalresultForm12.Rows.Add(_finalresult20.Rows[_finalresult20.Rows.Count - 1].ItemArray);

                            // Writes the same values again on the copied display row. Durations
                            // merged later by grouping are updated in both tables.
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Codigo"] = resF.Rows[i]["codeReason"];
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Duracao"] = duration.ToString().Replace('.', ',');
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Data"] = date.ToString("yyyy-MM-dd HH:mm:ss");

                            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                            else
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Não";

                            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                            else
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";

                            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Sim";
                            else
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Não";

                            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                            else
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Não";

                            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Dias";
                            else
                                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Horas";
                        }
                    }
                }
                // This only drops the local reference, and the next section loads its own table.
                resF = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
        }

        // Ferias
        try
        {
            // The vacations section runs for option 3 or for "all", and each vacation row is
            // expanded into day rows by calcVacationsDaysToExport.
            if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 | clickedAll)
            {
                DataTable resF = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                if (resF != null && resF.Rows.Count > 0)
                {
                    if (resF != null && resF.Rows.Count > 0)
                    {
                        for (int i = 0; i < resF.Rows.Count; i++)
                        {
                            // Vacations without an RH employee number are skipped, as in the other
                            // sections.
                            if (resF.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                continue;
                            }

                            // Tratar da data
                            DateTime startVacationsDate = Convert.ToDateTime(resF.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(resF.Rows[i]["endDate"]);

                            double diffdays = Convert.ToInt32(resF.Rows[i]["numberDays"]);

                            // A vacation starting inside the range is counted from its own start;
                            // one that only ends inside the range, or that covers the whole range,
                            // is first moved forward to the range start. Vacations touching the
                            // range in no other way are ignored.
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                            }
                            else if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                // Moves the start forward one day at a time until it reaches the
                                // first day of the range.
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                    startVacationsDate = startVacationsDate.AddDays(1);

                                // For example, with a range of 10 to 20 March and a vacation from
                                // 7 to 12 March, the start moves to 10 March and only the 10th to
                                // the 12th are considered.
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                            }
                            else if (ASPxDateEdit1.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date)
                            {
                                // For example, with a vacation from 1 to 31 March and a range of
                                // 10 to 20 March, the start moves to 10 March, and the day loop
                                // stops at the 20th because of the range end.
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                    startVacationsDate = startVacationsDate.AddDays(1);

                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, resF, i);
                            }
                        }
                    }
                }
                resF = null;
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
        }
    }

    /// <summary>
    /// Receives the vacation row through resF and i, which supply the RH number and numberDays.
    /// Every counted day adds one row to each table. The start date passed in must already be
    /// inside the range, or the loop exits at once.
    /// </summary>
    private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
    {
        // Emits one row per vacation day inside both the vacation and the selected range, skipping
        // days with no schedule, holidays and weekends.
        while ((startVacationsDate.Date >= ASPxDateEdit1.Date.Date) && (startVacationsDate.Date <= ASPxDateEdit2.Date.Date) && (startVacationsDate.Date <= endVacationsDate.Date))
        {
            // dtSchedule from this call supplies minWorkHours below. Only its first row is read.
            if (!TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out DataTable dtSchedule, out bool tolerance, out bool smallSchedule))
            {
                startVacationsDate = startVacationsDate.AddDays(1);
                continue;
            }

            if (TimeTrackLogic.Logic.Core.VerifyHolidays(startVacationsDate, idEmployee))
            {
                startVacationsDate = startVacationsDate.AddDays(1);
                continue;
            }
            // DayOfWeek.ToString gives the enum name, which does not depend on culture, so these
            // English names match on any server.
            if (startVacationsDate.DayOfWeek.ToString().Equals("Saturday") || startVacationsDate.DayOfWeek.ToString().Equals("Sunday"))
            {
                startVacationsDate = startVacationsDate.AddDays(1);
                continue;
            }

            // Only the time of day of minWorkHours is used. The date part is ignored.
            DateTime timeSchedule = Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]);
            _finalresult20.Rows.Add();
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["HorasFaltas"] = "F";
            // The Data value set next uses the default DateTime.ToString form, unlike the fixed
            // format used for absence rows, and DateBuilder parses it with the server culture.
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];

            // Tratar da data
            if (ASPxCheckBoxCreate.Checked)
                _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
            else
                _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Data"] = startVacationsDate.ToString();

            // Every vacation row uses the one configured vacations code, whatever the vacation
            // type.
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

            // A vacation day is worth the schedule's minimum work hours. For example, 07:30 gives
            // 7.5 hours.
            TimeSpan timesp = new TimeSpan(timeSchedule.Hour, timeSchedule.Minute, timeSchedule.Second);
            double durationVac = timesp.TotalHours;

            // A vacation of less than one day counts as half of the scheduled hours. For example,
            // 7.5 hours becomes 3.75.
            if (SharedUtils.GetDouble(resF.Rows[i]["numberDays"], 0) < (double)1)
            {
                // This uses numberDays from the vacation row, so every day of such a vacation is
                // halved.
                durationVac = durationVac / 2;
            }

            // A partial vacation on a single day that starts after midnight is measured from its
            // times instead. For example, 09:00 to 13:00 gives 4 hours, replacing the scheduled or
            // halved value.
            if (startVacationsDate.Date == endVacationsDate.Date && startVacationsDate.Hour > 0 && endVacationsDate > startVacationsDate)
            {
                TimeSpan timeSta = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                TimeSpan timeEnd = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second);

                timesp = timeEnd - timeSta;

                durationVac = timesp.TotalHours;
            }

            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Duracao"] = durationVac.ToString().Replace('.', ',');
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Horas"] = "1";
            // The meal allowance flag is always 0 for vacation days.
            int value = 0;
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Alimentacao"] = value.ToString();
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["Subs.Turno"] = "0";
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
            _finalresult20.Rows[_finalresult20.Rows.Count - 1]["ExcluiProcessamento"] = "0";

            // The display row also gets the Data value that was set on the raw row, including the
            // range end when ExportDateEqualEnd is ticked.
            _finalresultForm12.Rows.Add(_finalresult20.Rows[_finalresult20.Rows.Count - 1].ItemArray);
            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["HorasFaltas"] = "F";
            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Duracao"] = durationVac.ToString().Replace('.', ',');
            _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];

            // Tratar da data
            if (ASPxCheckBoxCreate.Checked)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Data"] = startVacationsDate.ToString();


            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiProcessamento"] = "Não";

            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";

            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Sim";
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Turno"] = "Não";

            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Sub.Alimentacao"] = "Não";

            if (_finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Dias";
            else
                _finalresultForm12.Rows[_finalresultForm12.Rows.Count - 1]["Horas"] = "Horas";

            // Moves to the next calendar day. Skipped days also advance by one, so the loop ends
            // after the range end or the vacation end.
            startVacationsDate = startVacationsDate.AddDays(1);
        }
    }

    /// <summary>
    /// A file can only be created after a consult has put rows in the display table.
    /// </summary>
    protected void ButtonCreate_Click(object sender, EventArgs e)
    {
        if (_finalresultForm12.Rows.Count == 0)
        {
            ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
            return;
        }

        BuildConfFile1();
    }

    // Rescrever Importação
    private void BuildConfFile1()
    {
        // Writes an audit entry, names the file, makes sure the Downloads folder exists,
        // optionally moves absence dates onto work days of the chosen month, writes one line per
        // row and then opens the file in a new window.
        try
        {

            string log1String = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "SAGERH");
            string log2String = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "SAGERH");
            string log3String = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "SAGERH");
            string log4String = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "SAGERH");
            // The audit entry is written before the file, so it is recorded even when writing
            // fails.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log1String, log2String, log3String, log4String, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");


            // The name has minute resolution plus a unique suffix, so each export writes its own
            // file.
            string fileName = "Sage" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";

            // Only overtime (1) and absences (2) get a prefix; "all" and vacations use the bare
            // name.
            switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
            {
                case 1:
                    // The prefix is a translated label, so the file name depends on the user's
                    // language. Spaces are removed only from the overtime label.
                    fileName = Resx.ExtraHrs.Replace(" ", "") + fileName;
                    break;
                case 2:
                    fileName = Resx.Absences + fileName;
                    break;
                default:
                    break;
            }
            
            // The file goes under the site root's Downloads folder, and the download link below
            // assumes PortalUrl serves that same folder.
            string path = Server.MapPath("~");
            // Server.MapPath may return a path without a trailing backslash, and the download
            // folder is appended directly after it.
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }

            string pathD = path + "Downloads\\";

            try
            {
                // A failure here is only logged; File.CreateText then fails and is handled by the
                // outer catch.
                System.IO.Directory.CreateDirectory(pathD);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }

            // Create a file to write to. 
            StreamWriter sw = File.CreateText(pathD + fileName);

            // Errors while writing lines are handled by the inner catch, so control reaches the
            // Close call below.
            try
            {
                // This is the same _finalresultForm12 bound in Page_Load or ButtonImport_Click
                // during this request.
                DataTable dtResult = (DataTable)ASPxGridView1.DataSource;

                // Keep current month selected to export if exist in absences options.
                int currentMonth = ASPxComboBoxMonth.SelectedIndex + 1;
                // Treats combo index 10 as the current year, matching the default chosen in
                // LoadInitialData. For example, in 2025 index 8 gives 2023 and index 12 gives
                // 2027.
                int currentYear = ((ASPxComboBoxYear.SelectedIndex + DateTime.Now.Year) - 10);
                                
                // Redistribution happens only for absences with a chosen month. It rewrites Data
                // in _finalresult20 only, so the grid keeps the original dates while the file gets
                // the new ones.
                if (ASPxCheckBoxMonthToExport.Checked && Convert.ToInt32(ASPxRadioButtonList1.SelectedIndex) == 2)
                {
                    ProcessFinalResultToExportAbsences(currentMonth, currentYear);
                }

                // Each file line has fixed widths: employee number 10, date 10, code 10, quantity
                // 14 and unit 14, giving 58 characters.
                for (int i = 0; i < _finalresult20.Rows.Count; i++)
                {
                    // Rows are written unless their type, employee and code are all empty.
                    if (_finalresult20.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0
                        || _finalresult20.Rows[i]["Funcionario"].ToString().CompareTo("") != 0
                        || _finalresult20.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                    {

                        // For example, employee "123", date "05.03.2024", code "12" and 7.5 hours
                        // give seven spaces, "123", "05.03.2024", eight spaces, "12", ten spaces,
                        // "7.50", then the unit field.
                        string line = "";

                        // numero do funcionario
                        string employeeNumber = _finalresult20.Rows[i]["Funcionario"].ToString();
                        // An employee number longer than 10 characters is written as 10 blanks.
                        line = EmployeeNumber(employeeNumber);

                        // Data
                        string date = _finalresult20.Rows[i]["Data"].ToString();
                        // An unparsable Data value throws here, and the inner catch then ends the
                        // writing of lines.
                        line += DateBuilder(date);

                        // Codigo Grelha Sage ACT
                        string code = _finalresult20.Rows[i]["Codigo"].ToString();
                        // Codes are right-aligned to 10 characters; longer codes are written
                        // whole, which shifts the later fields.
                        while (code.Length < 10)
                            code = " " + code;
                        line += code;

                        // Duration is read from the grid's table by the same index i as
                        // _finalresult20, so both tables must keep identical row order and count;
                        // every add in this page appends to both in step.
                        double dou = SharedUtils.GetDouble(dtResult.Rows[i]["Duracao"], 0);
                        // "{0:0.00}" follows the current culture, and the Replace makes the
                        // separator a comma either way, for example 7.5 becomes "7,50".
                        string value = string.Format("{0:0.00}", dou);
                        // Mudar . para ,
                        value = value.Replace('.', ',');
                        // The value is formatted with two decimals and a comma before
                        // FormatQuantity; QuantityBuilder turns the comma back into a point.
                        value = time.track.logic.Utils.FormatQuantity(value);
                        line += QuantityBuilder(value);

                        // Fixed unit field, 14 characters wide, right-aligned.
                        string un = "          1.00";
                        line += un;

                        // Each row becomes exactly one line.
                        sw.WriteLine(line);
                        line = string.Empty;
                    }
                }

                // informar o client do novo ficheriro para download
                FileInfo file = new FileInfo(pathD + fileName);
                // The link is only opened when the file can be found on disk after writing.
                if (file.Exists)
                {
                    // The URL uses forward slashes and the bare file name, unlike the local path
                    // built with backslashes.
                    string filePath = TimeTrackLogic.PortalUrl + "Downloads/" + file.Name;
                    // Opens the new file in a new browser window through its public portal URL.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + filePath + "','_blank');", true);
                }

                ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                if (dtResult != null)
                    dtResult.Dispose();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
            // The writer is closed after the inner try whether or not writing succeeded, so the
            // lines are flushed to the file.
            if (sw != null)
                sw.Close();
        }
        catch (Exception ex)
        {
            // Catches failures before writing, such as File.CreateText throwing when the folder
            // could not be created.
            time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }

    /// <summary>
    /// Get list of work days for month and year passed by parameters.
    /// </summary>
    /// <param name="month"></param>
    /// <param name="year"></param>
    /// <returns></returns>
    private ArrayList GetAvailableWorkDays(int month, int year)
    {
        // Work days are the month's days excluding weekends and dates in allHolidays.
        ArrayList days = new ArrayList();
        // The month comes from the combo index plus one. With no month selected, it is 0 and
        // DaysInMonth throws.
        int daysInMonth = DateTime.DaysInMonth(year, month);

        for (int i = 1; i <= daysInMonth; i++)
        {
            DateTime date = new DateTime(year, month, i);
            // Dates are built at midnight, so they only match holiday keys that are also midnight
            // dates.
            if (!allHolidays.ContainsKey(date) && date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday)
            {
                // Elements are DateTime values in calendar order, and they are later stored into
                // the string Data column.
                days.Add(date);
            }
        }

        return days;
    }

    /// <summary>
    /// Set date to each exportation row according to selected month by user.
    /// The dates will be distribute by month work days.
    /// </summary>
    /// <param name="month"></param>
    private void ProcessFinalResultToExportAbsences(int month, int year)
    {
        // Get list of wwork days, removing saturds, sundays, holidays
        ArrayList validDays = GetAvailableWorkDays(month, year);
        // Holds the previous row's employee number so that the running total and the day index can
        // be reset when the employee changes.
        string backScannedEmployeeNumber = string.Empty;
        double totalHours = 0;
        // Index into validDays of the work day currently being filled for this employee.
        int dayIndex = 0;

        // Runs only for the absences option, so every row here is an absence row built by
        // AddEmployeeRows.
        for (int i = 0; i < _finalresult20.Rows.Count; i++)
        {
            string employeeNumber = _finalresult20.Rows[i]["Funcionario"].ToString();

            if (_finalresult20.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0
                || employeeNumber.CompareTo("") != 0
                || _finalresult20.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
            {
                // The first row seeds the employee number so that it does not count as a change of
                // employee.
                if (i == 0)
                {
                    backScannedEmployeeNumber = employeeNumber;
                }

                // The running total and day index are kept per employee, so rows are expected to
                // be grouped by employee, as loadData produces them one employee at a time.
                if (backScannedEmployeeNumber != employeeNumber)
                {
                    totalHours = 0;
                    dayIndex = 0;
                    backScannedEmployeeNumber = employeeNumber;
                }

                double hour = 0;
                try
                {
                    // The stored duration uses a decimal comma, for example "7,5", and is read
                    // with a default of 0.
                    hour = SharedUtils.GetDouble(_finalresult20.Rows[i]["Duracao"], 0);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Error converting _finalresult.Rows[i]['Duracao'] to double! _finalresult.Rows[i]['Duracao'] : " + _finalresult20.Rows[i]["Duracao"].ToString(), ex);
                }

                totalHours += hour;

                // Rows of one employee are packed into work days of up to 24 hours each. For
                // example, durations 8, 8, 8 total 24 and stay on the first work day; a fourth 8
                // makes 32, so it moves to the next day and the running total restarts at 8.
                if (totalHours > 24)
                {
                    // The total restarts at the current row's hours because that row opens the new
                    // day.
                    dayIndex++;
                    totalHours = hour;
                }
                try
                {
                    // If the hours need more work days than the month has, the remaining rows all
                    // go on the last work day.
                    if (dayIndex > validDays.Count - 1)
                    {
                        // ExportDateEqualEnd wins over the distribution, so every row gets the
                        // range end.
                        if (ASPxCheckBoxCreate.Checked)
                        {
                            _finalresult20.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            // For example, with 20 work days and a dayIndex of 22, the row is put
                            // on the 20th work day.
                            _finalresult20.Rows[i]["Data"] = validDays[validDays.Count - 1];
                        }

                    }
                    else
                    {
                        if (ASPxCheckBoxCreate.Checked)
                        {
                            _finalresult20.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            // For example, a dayIndex of 0 puts the row on the first work day of
                            // the chosen month.
                            _finalresult20.Rows[i]["Data"] = validDays[dayIndex];
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error is logged and a fallback date is written instead of the
                    // distributed one.
                    time.track.utils.Shared.Log.Error("Error distributing days on month ProcessFinalResultToExportAbsences!!", ex);
                    if (ASPxCheckBoxCreate.Checked)
                    {
                        _finalresult20.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        _finalresult20.Rows[i]["Data"] = validDays[validDays.Count - 2];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Right-aligns the quantity in 14 characters with a decimal point. For example, "7,50" becomes
    /// ten spaces followed by "7.50".
    /// </summary>
    private string QuantityBuilder(string Quantity)
    {
        Quantity = Quantity.Replace(",", ".");
        // For example, "12.25" has 5 characters and gets nine spaces in front. A value of 14
        // characters or more is returned unpadded.
        while (Quantity.Length < 14)
            Quantity = " " + Quantity;

        return Quantity;
    }

    /// <summary>
    /// Formats the date as dd.MM.yyyy. For example, 5 March 2024 becomes "05.03.2024". The parse
    /// uses the server's culture.
    /// </summary>
    private string DateBuilder(string Date)
    {
        // Throws on text that cannot be parsed as a date, such as an empty Data value.
        DateTime d = Convert.ToDateTime(Date.ToString());

        string day = d.Day.ToString();
        if (day == string.Empty)
            day = "  ";

        // For example, day 5 becomes "05" and day 12 stays "12", and the month is padded the same
        // way below.
        if (day.Length == 1)
            day = "0" + d.Day.ToString();
        string month = d.Month.ToString();
        if (month == string.Empty)
            month = "  ";

        if (month.Length == 1)
            month = "0" + d.Month.ToString();

        // A four-digit year keeps the whole date at 10 characters, which matches the date field of
        // the file line.
        string year = d.Year.ToString();
        if (year == string.Empty)
            year = "  ";

        return day + "." + month + "." + year;
    }

    /// <summary>
    /// Right-aligns the employee number in 10 characters; an empty number, or one longer than 10,
    /// gives 10 blanks.
    /// </summary>
    private string EmployeeNumber(string Number)
    {
        // For example, "4521" has length 4 and gets six spaces in front, giving 10 characters.
        switch (Number.Length)
        {
            case 1: return "         " + Number;
            case 2: return "        " + Number;
            case 3: return "       " + Number;
            case 4: return "      " + Number;
            case 5: return "     " + Number;
            case 6: return "    " + Number;
            case 7: return "   " + Number;
            case 8: return "  " + Number;
            case 9: return " " + Number;
            case 10: return Number;

            default: return "          ";
        }
    }
}
