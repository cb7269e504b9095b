/*
 * Builds a fixed-width text export of employees' extra hours, absences and vacations for a chosen
 * date range. A consult (ButtonImport_Click) walks the selected tree nodes. For each employee,
 * AddEmployeeRows and calcVacationsDaysToExport append every record twice: once to _finalresult14
 * with raw 0/1 flag values for the file, and once to _finalresultForm11 with Sim/Não and
 * Dias/Horas labels for the grid. Both tables are created by BuildFinalTable on the first load and
 * must stay row-aligned. ButtonCreate_Click then writes one line per _finalresult14 row, taking
 * dates and codes from that table and durations from the grid table, optionally after
 * ProcessFinalResultToExportAbsences spreads absences over a month's work days.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Collections;
using System;
using time.track.utils;
using time.track.logic;
using Shared = time.track.logic.Shared;
using Localization = time.track.logic.Resources.Localization;
using System.IO;
using DevExpress.Web.ASPxTreeList;
using DataLayer;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class SAGE : BasePage
    {
        /// <summary>
        /// Tree of departments and employees that sits inside the ddNodes drop-down rather than on
        /// the page, so it is looked up with FindControl whenever this field is still null in the
        /// current request.
        /// </summary>
        private ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region REDIRECT FOR EXPIRED SESSION
            /* Check if exist active session. If not redirect to login page*/
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                // Returning right after the redirect keeps the rest of the load from touching
                // TimeTrackLogic, which can be null on this path.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return;
            }
            #endregion

            // The tree is not one of the page's generated fields, so without this lookup every
            // later use of TreeDeps in this request would throw NullReferenceException.
            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

            // The data source is assigned on every request, including postbacks and callbacks; the
            // explicit DataBind and ExpandAll happen only on the first request below.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            // Runs on every request and before the licence check, and begins by applying the
            // language chosen in the selector through setLanguageFromSelect.
            loadLanguageResources();

            // Non-cloud installations without the exportation module get an alert that leads to
            // HomeUrl, and the rest of the load is skipped; cloud installations skip this licence
            // test entirely.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();
                // The date editors start from the filter dates that ButtonImport_Click stores on
                // each consult, so a reload keeps the last range used.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                // One audit entry per first view, carrying the same message in four resource
                // languages, each built from the ViewPage template formatted with the page's
                // localized name.
                var descMsgPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SAGE", "PT"));
                var descMsgEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SAGE", "EN"));
                var descMsgFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SAGE", "FR"));
                var descMsgES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SAGE", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descMsgPT, descMsgEN, descMsgFR,descMsgES, loggedIdUser, "Portal");
                // LoadInitialData also creates both result tables, so every later consult or
                // export depends on this first-load branch having run.
                LoadInitialData();
                LoadAllHolidays();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound from the labelled table of the
                // last consult. BuildConfFile1 later casts ASPxGridView1.DataSource back to a
                // DataTable, so this assignment is what gives the create button's postback its
                // grid data.
                if (_finalresultForm11 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm11;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Localizes every caption on each request. It relies on the control set of the markup: the
        /// radio list needs at least four items and every grid column must be a
        /// GridViewDataTextColumn.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            // general
            Label28.Text = Localization.Resx.SAGE;
            ASPxLabel3.Text = Localization.Resx.ExportType + ":";
            Label3.Text = Localization.Resx.DataToConsult;
            // Item order matters elsewhere: SelectedIndex 2 means absences in the radio handler
            // and in BuildConfFile1, while AddEmployeeRows tests the item Values 0 to 3.
            ASPxRadioButtonList1.Items[0].Text = Localization.Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Localization.Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Localization.Resx.Absences;
            ASPxRadioButtonList1.Items[3].Text = Localization.Resx.Vacations;
            ASPxCheckBoxCreate.Text = Localization.Resx.ExportDateEqualEnd;
            ASPxCheckBoxExportHolidays.Text = Localization.Resx.GroupAbsences;
            ASPxCheckBoxMonthToExport.Text = Localization.Resx.SetMonthForExport;
            ASPxLabelMonth.Text = Localization.Resx.Month + ":";
            ASPxLabelYear.Text = Localization.Resx.Year + ":";
            ASPxLabel1.Text = Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Localization.Resx.Employees + ":";
            ButtonImport.Text = Localization.Resx.Consult;
            ButtonCreate.Text = Localization.Resx.CreateFile;

            // grid
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = Localization.Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = Localization.Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
            // This second assignment to Summary.Text replaces the NoDataForPages text set at the
            // top of the grid block.
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;
            // Captions are matched by column Name, not by position. Each column is cast to
            // GridViewDataTextColumn, so a column of another type in the grid would throw
            // InvalidCastException here on every request.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.TimeFaults;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.IdEmployee;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Date;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.FaultTimeType;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Duration;
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.DaysHours;

            }
        }

        /// <summary>
        /// Load the month fields.
        /// Create Initial Table.
        /// </summary>        
        private void LoadInitialData()
        {
            ASPxComboBoxMonth.Items.Clear();
            ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
            // The month index is the current month minus one, so the Months parameter list is
            // taken to be in calendar order from January; BuildConfFile1 reads the month back as
            // SelectedIndex + 1.
            ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
            ASPxComboBoxYear.Items.Clear();
            ASPxComboBoxYear.Items.AddRange(TimeTrackLogic.Logic.Parameters.Years);
            // Index 10 pairs with BuildConfFile1, which computes year = SelectedIndex + (current
            // year - 10), so index 10 gives the current year and index 9 the year before.
            ASPxComboBoxYear.SelectedIndex = 10;
            BuildFinalTable();
        }

        /// <summary>
        /// Recreates both result tables with the same ten columns in the same order. Rows move
        /// between them through ItemArray, which matches by position, so the differing names
        /// Subs.Alimentacao/Subs.Turno and Sub.Alimentacao/Sub.Turno do not break the copy. Any
        /// change in column count or order must be made to both tables.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult14 = new DataTable();
            _finalresultForm11 = new DataTable();

            // _finalresult14 holds the raw values written to the file: type letter, HR employee
            // number, date text, code, duration and 0/1 flags.
            _finalresult14.Columns.Add(new DataColumn("HorasFaltas", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Funcionario", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Data", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Codigo", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Duracao", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Horas", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Subs.Alimentacao", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("Subs.Turno", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("ExcluiEstatisticas", typeof(string)));
            _finalresult14.Columns.Add(new DataColumn("ExcluiProcessamento", typeof(string)));

            // _finalresultForm11 feeds ASPxGridView1 and carries the labelled form of the same
            // values. BuildConfFile1 also reads its Duracao column by row index.
            _finalresultForm11.Columns.Add(new DataColumn("HorasFaltas", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Funcionario", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Data", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Codigo", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Duracao", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Horas", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Sub.Alimentacao", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("Sub.Turno", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("ExcluiEstatisticas", typeof(string)));
            _finalresultForm11.Columns.Add(new DataColumn("ExcluiProcessamento", typeof(string)));

        }

        /// <summary>
        /// The month and year combos can only be used while the month-export option is checked.
        /// BuildConfFile1 reads them only when that option is checked and absences are selected.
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
        /// Month export applies only to absences (index 2). For any other type the option is
        /// unchecked and disabled, and the checkbox handler is called directly so the combos follow
        /// the new state in the same request.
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
        /// Runs a consult. It validates the dates and the selection, rebuilds both result tables
        /// for the chosen employees, writes an audit entry describing the options, and binds the
        /// grid to the labelled table.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {

            // Equal start and end dates are allowed; only an end before the start is rejected.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }


            // loadData later keeps only the selected nodes whose Key is found in
            // loggedEmployeeEmployees, so passing this check does not guarantee that any rows are
            // produced.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // A new list each consult, so it holds only the employees added by this run of
            // loadData.
            ListEmployeesSelected = new List<string>();

            // Stored so that a later first load of the page starts the date editors from this
            // range.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear drops the rows but keeps the columns built by BuildFinalTable, so repeated
            // consults never append to earlier results. Both tables must already exist, which the
            // first load ensures.
            _finalresult14.Clear();
            _finalresultForm11.Clear();
            loadData();

            // Each checked option appends its localized name followed by " ; " to the description
            // for each language. With no option checked, the strings stay empty and are passed
            // that way.
            var descMsgPT = "";
            var descMsgEN = "";
            var descMsgFR = "";
            var descMsgES = "";

            if (ASPxCheckBoxCreate.Checked)
            {
                descMsgPT += Shared.Rm_GetString("ExportDateEqualEnd", "PT") + " ; ";
                descMsgEN += Shared.Rm_GetString("ExportDateEqualEnd", "EN") + " ; ";
                descMsgFR += Shared.Rm_GetString("ExportDateEqualEnd", "FR") + " ; ";
                descMsgES += Shared.Rm_GetString("ExportDateEqualEnd", "ES") + " ; ";

            }
            if (ASPxCheckBoxExportHolidays.Checked)
            {
                descMsgPT += Shared.Rm_GetString("GroupAbsences", "PT") + " ; ";
                descMsgEN += Shared.Rm_GetString("GroupAbsences", "EN") + " ; ";
                descMsgFR += Shared.Rm_GetString("GroupAbsences", "FR") + " ; ";
                descMsgES += Shared.Rm_GetString("GroupAbsences", "ES") + " ; ";

            }
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                descMsgPT += Shared.Rm_GetString("SetMonthForExport", "PT") + " ; ";
                descMsgEN += Shared.Rm_GetString("SetMonthForExport", "EN") + " ; ";
                descMsgFR += Shared.Rm_GetString("SetMonthForExport", "FR") + " ; ";
                descMsgES += Shared.Rm_GetString("SetMonthForExport", "ES") + " ; ";

            }

            // The month variant of the audit template also receives the selected month and year
            // texts. Both variants read SelectedItem.Text of the radio list, so a type must be
            // selected.
            if (ASPxCheckBoxMonthToExport.Checked)
            {
                var descMsgPortuguesePTMonth = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "PT"),
                Shared.Rm_GetString("SAGE", "PT"), ASPxRadioButtonList1.SelectedItem.Text, descMsgPT, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortugueseENMonth = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "EN"),
                    Shared.Rm_GetString("SAGE", "EN"), ASPxRadioButtonList1.SelectedItem.Text, descMsgEN, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortuguesFRMonth = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "FR"),
                    Shared.Rm_GetString("SAGE", "FR"), ASPxRadioButtonList1.SelectedItem.Text, descMsgFR, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortuguesESMonth = string.Format(Shared.Rm_GetString("ConsultPrimaveraMonth", "ES"),
                    Shared.Rm_GetString("SAGE", "ES"), ASPxRadioButtonList1.SelectedItem.Text, descMsgES, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descMsgPortuguesePTMonth, descMsgPortugueseENMonth, descMsgPortuguesFRMonth, descMsgPortuguesESMonth, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            else
            {
                var descMsgPortuguesePT = string.Format(Shared.Rm_GetString("ConsultPrimavera", "PT"), Shared.Rm_GetString("SAGE", "PT"),
                    ASPxRadioButtonList1.SelectedItem.Text, descMsgPT, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortugueseEN = string.Format(Shared.Rm_GetString("ConsultPrimavera", "EN"), Shared.Rm_GetString("SAGE", "EN"),
                    ASPxRadioButtonList1.SelectedItem.Text, descMsgEN, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortuguesFE = string.Format(Shared.Rm_GetString("ConsultPrimavera", "FR"), Shared.Rm_GetString("SAGE", "FR"),
                    ASPxRadioButtonList1.SelectedItem.Text, descMsgFR, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                var descMsgPortuguesES = string.Format(Shared.Rm_GetString("ConsultPrimavera", "ES"), Shared.Rm_GetString("SAGE", "ES"),
                    ASPxRadioButtonList1.SelectedItem.Text, descMsgES, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descMsgPortuguesePT, descMsgPortugueseEN, descMsgPortuguesFE, descMsgPortuguesES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }

            // The grid shows the labelled table; the raw table is only read when the file is
            // created.
            ASPxGridView1.DataSource = _finalresultForm11;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Recursively gathers the checked nodes of a tree view collection into services as "Name -
        /// Text" strings and returns that same list, depth first with each parent before its
        /// children. Children are visited whether or not their parent is checked. For a node whose
        /// Name is one of the logged employee's department ids, hyphens in the text become
        /// semicolons: Name 12 with Text "North-East" gives "12 - North;East". Other nodes keep
        /// their text as it is.
        /// </summary>
        protected ArrayList getCheckedNodes(TreeViewNodeCollection nodeColection, ArrayList services)
        {
            List<string> empPerm = new List<string>();

            // The permitted department ids are read again from loggedEmployeeDepartments on every
            // recursive call.
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                empPerm.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());

            }

            foreach (TreeViewNode node in nodeColection)
            {
                if (node.Checked)
                {
                    if (empPerm.Contains(node.Name))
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
        /// Loading the selected information.
        /// </summary>        
        private void loadData()
        {
            // Only nodes whose Key matches an idEmployees value in loggedEmployeeEmployees are
            // processed, so department nodes and employees outside that table are skipped.
            // Employees are handled one after another, so the rows added for one employee stay
            // together, as ProcessFinalResultToExportAbsences expects.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// Loads the employee's extra hours, absences and vacations for the selected period into the final tables.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            // export all extras
            bool tmpAll = false;
            // tmpAll marks the "all" choice (Value 0) so that each of the three sections below
            // runs. Otherwise only the section for Value 1, 2 or 3 runs. res is shared by the
            // sections and set back to null after each.
            DataTable res = null;

            #region EXTRA HOURS

            // Each section has its own try, so a failure is logged and ends only that section
            // while the following sections still run. Rows added before the failure stay in both
            // tables.
            try
            {
                // ASPxRadioButtonList1.Value must be non-null; otherwise ToString throws, the
                // catch logs it and this section is skipped. The later sections read Value the
                // same way.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    tmpAll = true;
                }

                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || tmpAll)
                {
                    // The end bound is the end date's midnight plus one day minus one second,
                    // which is 23:59:59 on the end day, so records on the last day are included.
                    // The start bound is midnight of the start day.
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (res != null && res.Rows.Count > 0)
                    {
                        // The threshold comes from the employee parameter named
                        // minExtraHoursToExport; if several rows carry that name, the last one
                        // wins. A missing parameter or a failed conversion leaves it at 0, which
                        // turns the deduction off.
                        int MinExtraHoursToExport = 0;

                        try
                        {
                            var resParam = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);

                            if (resParam != null && resParam.Rows.Count > 0)
                            {
                                for (int i = 0; i < resParam.Rows.Count; i++)
                                {
                                    if (resParam.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        MinExtraHoursToExport = Convert.ToInt32(resParam.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            time.track.utils.Shared.Log.Error("", ex);
                        }

                        for (int i = 0; i < res.Rows.Count; i++)
                        {
                            // Records without an HR employee number are dropped; that number fills
                            // the employee field of each file line.
                            if (res.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) continue;

                            // Without a threshold, the quantity is exported as the database
                            // value's text, unformatted.
                            var duration = res.Rows[i]["quantity"].ToString();

                            // With a threshold, only the part above it is kept, in the same unit
                            // as quantity. A threshold of 30 with quantity 45 gives 15, written
                            // with two decimals in the current culture. Quantity 30 leaves 0 and
                            // quantity 20 is below the threshold; both records are skipped. If
                            // this block throws, the error is logged and the original text is
                            // kept.
                            if (MinExtraHoursToExport > 0)
                            {
                                try
                                {
                                    var originalSecs = SharedUtils.GetDouble(res.Rows[i]["quantity"], 0);

                                    if (MinExtraHoursToExport > originalSecs) continue;

                                    var finalSecs = originalSecs - MinExtraHoursToExport;

                                    if (finalSecs > 0)
                                    {
                                        duration = string.Format("{0:0.00}", finalSecs);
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

                            // Rows are added empty and filled through the last-row index. File
                            // rows use H for extra hours, Horas 1, and 0 for both subsidies and
                            // both exclusions.
                            _finalresult14.Rows.Add();
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["HorasFaltas"] = "H";
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Funcionario"] = res.Rows[i]["rhEmployeeNumber"];
                            // With the end-date option, every row is dated at the end filter date
                            // in yyyy-MM-dd HH:mm:ss form. Otherwise the record's own date value
                            // is stored as text.
                            if (ASPxCheckBoxCreate.Checked)
                            {
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Data"] = res.Rows[i]["date"];
                            }
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Codigo"] = res.Rows[i]["code"];
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Duracao"] = duration;
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Horas"] = "1";
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Turno"] = "0";
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                            _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                            // The grid table copies the file row, then swaps its 0/1 flags for
                            // labels. Code 0 is shown as "Não" and anything else as "Sim"; Horas 0
                            // is shown as "Dias" and anything else as "Horas".
                            _finalresultForm11.Rows.Add(_finalresult14.Rows[_finalresult14.Rows.Count - 1].ItemArray);
                            if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                            }
                            if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                            }
                            if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Não";
                            }
                            if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                            }
                            if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Dias";
                            }
                            else
                            {
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Horas";
                            }
                        }
                    }
                    res = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Sage Soft", ex);
            }

            #endregion
            #region ABSENCES

            try
            {
                // Each absence record becomes one F row dated at its endDate, unless grouping
                // merges it into an earlier row of the same day.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || tmpAll)
                {
                    res = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (res != null && res.Rows.Count > 0)
                    {
                        if (res != null && res.Rows.Count > 0)
                        {
                            for (int i = 0; i < res.Rows.Count; i++)
                            {
                                if (res.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) continue;

                                // The full endDate value is kept, time included, when the row's
                                // Data is written below in yyyy-MM-dd HH:mm:ss form.
                                DateTime datetime = Convert.ToDateTime(res.Rows[i]["endDate"]);

                                if (ASPxCheckBoxCreate.Checked == true)
                                {
                                    //Use same mote data for primavera
                                    datetime = ASPxDateEdit2.Date;
                                }

                                // Duration in decimal hours from the hours and minutes fields: 7 h
                                // 30 min gives 7.5. It is written as "7,5" because any dot from
                                // ToString is replaced with a comma. Seconds are not carried.
                                TimeSpan tsRes = new TimeSpan(Convert.ToInt32(res.Rows[i]["hours"]), Convert.ToInt32(res.Rows[i]["minutes"]), 0);
                                double totalHours = tsRes.TotalHours;
                                // With grouping on, an absence that has the same employee number
                                // and reason code as a row already dated on that day is added into
                                // the first such row instead of getting a row of its own. The text
                                // range from 00:00:00 to 23:59:59 works because yyyy-MM-dd
                                // HH:mm:ss text sorts in date order. If the stored duration reads
                                // as 4, adding 3.5 hours stores "7,5" in both tables.
                                if (ASPxCheckBoxExportHolidays.Checked == true)
                                {
                                    var foundRow = _finalresult14.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'",
                                        res.Rows[i]["rhEmployeeNumber"], res.Rows[i]["codeReason"], datetime.Date.ToString("yyyy-MM-dd HH:mm:ss"), datetime.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                    if (foundRow.Length > 0)
                                    {
                                        double originalHours = SharedUtils.GetDouble(foundRow[0]["Duracao"], 0);
                                        foundRow[0]["Duracao"] = (originalHours + totalHours).ToString().Replace('.', ',');
                                        //TEM QUE ACTUALIZAR TAMBEM A TABELA QUE TEM OS DIAS
                                        var foundRowForm11 = _finalresultForm11.Select(string.Format("Funcionario = '{0}' AND Codigo = '{1}' AND Data >= '{2}' AND Data <= '{3}'",
                                        res.Rows[i]["rhEmployeeNumber"], res.Rows[i]["codeReason"], datetime.Date.ToString("yyyy-MM-dd HH:mm:ss"), datetime.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")));
                                        // The grid row is looked up on its own because the two
                                        // tables are not linked. BuildConfFile1 reads Duracao from
                                        // the grid table, so updating only _finalresult14 would
                                        // leave the file with the old duration.
                                        if (foundRowForm11.Length > 0)
                                        {
                                            foundRowForm11[0]["Duracao"] = (originalHours + totalHours).ToString().Replace('.', ',');
                                        }
                                        continue;
                                    }
                                }

                                _finalresult14.Rows.Add();
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Funcionario"] = res.Rows[i]["rhEmployeeNumber"];
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Data"] = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Codigo"] = res.Rows[i]["codeReason"];
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Horas"] = "1";
                                // The meal subsidy is flagged from the whole-hours field alone: 8
                                // h 00 sets 1, while 7 h 59 leaves 0.
                                int sub_alimentacao = 0;
                                if (Convert.ToInt32(res.Rows[i]["hours"].ToString()) >= 8)
                                { sub_alimentacao = 1; }
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Alimentacao"] = sub_alimentacao.ToString();
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                                // The copy is made by position. The five assignments after it
                                // write the same values the row was built from, so the file and
                                // grid rows match before the flags become labels.
                                _finalresultForm11.Rows.Add(_finalresult14.Rows[_finalresult14.Rows.Count - 1].ItemArray);
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Codigo"] = res.Rows[i]["codeReason"];
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Funcionario"] = res.Rows[i]["rhEmployeeNumber"];
                                _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Data"] = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                                if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Horas";
                                }
                            }
                        }
                    }
                    res = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }
            #endregion
            #region VACATIONS

            try
            {
                // Vacation records are split into one F row per qualifying day inside both the
                // vacation and the filter range, through calcVacationsDaysToExport.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || tmpAll)
                {
                    res = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (res != null && res.Rows.Count > 0)
                    {
                        for (int i = 0; i < res.Rows.Count; i++)
                        {
                            if (res.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) continue;

                            // Three overlap cases are tried in order. A vacation starting inside
                            // the filter is exported from its start. One that ends inside the
                            // filter but starts earlier is moved up to the filter start day. One
                            // that starts before the filter and ends after it is exported only
                            // when the filter end also falls strictly inside it: a vacation from
                            // day 1 to day 20 with a filter from day 5 to day 10 yields days 5 to
                            // 10. Vacations wholly outside the filter produce nothing.
                            DateTime startVacationsDate = Convert.ToDateTime(res.Rows[i]["startDate"]);
                            DateTime endVacationsDate = Convert.ToDateTime(res.Rows[i]["endDate"]);
                            int vacationsDays = Convert.ToInt32(res.Rows[i]["numberDays"]);

                            //start date of vactions > that start date filtered && less than end filter date
                            if (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                //calcular días vacações pedidos
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, res, i);
                            }

                            //start date of vactions < start date filtered  && end vactinos date >  that start date filtered
                            else if (endVacationsDate.Date >= ASPxDateEdit1.Date.Date && endVacationsDate.Date <= ASPxDateEdit2.Date.Date)
                            {
                                //calcular vaactions days still to use
                                while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                {
                                    // Stepping one day at a time keeps the vacation's time of day:
                                    // a start at 09:00 two days before the filter start becomes
                                    // 09:00 on the filter start day, and calcVacationsDaysToExport
                                    // still sees that hour.
                                    startVacationsDate = startVacationsDate.AddDays(1);
                                }
                                //calcular dias vacações pedidos
                                calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, res, i);
                            }

                            // start date of vactions a < filter Start date  && end date of vactions > filter start date
                            else if (ASPxDateEdit1.Date.Date > startVacationsDate.Date && ASPxDateEdit1.Date.Date < endVacationsDate.Date)
                            {
                                if (ASPxDateEdit2.Date.Date < endVacationsDate.Date && ASPxDateEdit2.Date.Date > startVacationsDate.Date)
                                {
                                    while (ASPxDateEdit1.Date.Date > startVacationsDate.Date)
                                    {
                                        startVacationsDate = startVacationsDate.AddDays(1);
                                    }
                                    calcVacationsDaysToExport(idEmployee, startVacationsDate, endVacationsDate, res, i);
                                }
                            }

                        }
                    }
                    res = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Sage Soft", ex);
            }
            #endregion
        }

        /// <summary>
        /// Walks the vacation one calendar day at a time while the day lies inside the filter range
        /// and not past the vacation end. For each day that has an employee schedule, is not a
        /// holiday for that employee and is not a weekend, it adds one F row with the configured
        /// VacationsCode to both tables. Every branch advances one day, so the loop ends. The
        /// duration comes from the schedule's minWorkHours, halved for records shorter than one
        /// day.
        /// </summary>
        private void calcVacationsDaysToExport(string idEmployee, DateTime startVacationsDate, DateTime endVacationsDate, DataTable resF, int i)
        {
            // Filled by HasEmployeeSchedule for the current day and read only when that call
            // returns true.
            DataTable empSch;

            while (startVacationsDate.Date >= ASPxDateEdit1.Date.Date && startVacationsDate.Date <= ASPxDateEdit2.Date.Date && startVacationsDate.Date <= endVacationsDate.Date)
            {
                bool isBankHoliday, isCompensated;
                // Checks run in order: schedule, then holiday, then weekend. The weekend test
                // compares DayOfWeek enum names, which do not depend on the UI culture.
                if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(idEmployee, startVacationsDate, out empSch, out isBankHoliday, out isCompensated) == false)
                {
                    //go to next date
                    startVacationsDate = startVacationsDate.AddDays(1);
                }
                else if (TimeTrackLogic.Logic.Core.VerifyHolidays(startVacationsDate, idEmployee) == true)
                {
                    //bank holiday - go to next date
                    startVacationsDate = startVacationsDate.AddDays(1);
                }
                else if (startVacationsDate.DayOfWeek.ToString().Equals("Saturday") || startVacationsDate.DayOfWeek.ToString().Equals("Sunday"))
                {
                    //go to next date
                    startVacationsDate = startVacationsDate.AddDays(1);
                }
                else
                {
                    _finalresult14.Rows.Add();
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["HorasFaltas"] = "F";
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];
                    if (ASPxCheckBoxCreate.Checked)
                    {
                        _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        // Without the end-date option, the day is stored with DateTime.ToString(),
                        // the current culture's default format with time, not the yyyy-MM-dd form
                        // used for absences. DateBuilder parses it back with Convert.ToDateTime
                        // under that same culture.
                        _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                    }

                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

                    // Only the time part of the first schedule row's minWorkHours is used: a value
                    // of 08:00 gives 8.0 hours.
                    DateTime datetime = Convert.ToDateTime(empSch.Rows[0]["minWorkHours"]);
                    TimeSpan ts = new TimeSpan(datetime.Hour, datetime.Minute, datetime.Second);
                    double totalHours = ts.TotalHours;

                    // A numberDays below 1 halves the day, so 8.0 becomes 4 and is exported as
                    // "4".
                    if (SharedUtils.GetDouble(resF.Rows[i]["numberDays"], 0) < 1)
                    {
                        totalHours = totalHours / 2;
                    }
                    // For a vacation that starts and ends later on the same day, a start hour above
                    // zero makes the duration the gap between the two time parts.
                    if (startVacationsDate.Date == endVacationsDate.Date && endVacationsDate > startVacationsDate)
                    {
                        // For example, a start of 09:00 and an end of 13:00 on the same day give 4
                        // hours, replacing the schedule-based or halved value. A start hour of 0
                        // keeps the schedule value.
                        if (startVacationsDate.Hour > 0)
                        {
                            TimeSpan tsStartVacationsDate = new TimeSpan(startVacationsDate.Hour, startVacationsDate.Minute, startVacationsDate.Second);
                            TimeSpan tsEndVacationsDate = new TimeSpan(endVacationsDate.Hour, endVacationsDate.Minute, endVacationsDate.Second);

                            ts = tsEndVacationsDate.Subtract(tsStartVacationsDate);
                            totalHours = ts.TotalHours;
                        }
                    }

                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Horas"] = "1";
                    // Vacation rows never flag the meal subsidy.
                    int sub_alimentacao = 0;
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Alimentacao"] = sub_alimentacao.ToString();
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["Subs.Turno"] = "0";
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                    _finalresult14.Rows[_finalresult14.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                    // Copied by position like the other sections, then given the same code,
                    // duration, employee and date, and the same Sim/Não and Horas labels.
                    _finalresultForm11.Rows.Add(_finalresult14.Rows[_finalresult14.Rows.Count - 1].ItemArray);
                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["HorasFaltas"] = "F";
                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;

                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                    _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Funcionario"] = resF.Rows[i]["rhEmployeeNumber"];

                    if (ASPxCheckBoxCreate.Checked)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Data"] = startVacationsDate.ToString();
                    }


                    if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                    }

                    if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                    }

                    if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Turno"] = "Não";
                    }

                    if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                    }

                    if (_finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Dias";
                    }
                    else
                    {
                        _finalresultForm11.Rows[_finalresultForm11.Rows.Count - 1]["Horas"] = "Horas";
                    }

                    //add day
                    startVacationsDate = startVacationsDate.AddDays(1);
                }
            }
        }


        /// <summary>
        /// Checks the grid table rather than the raw table; both are filled together and hold the
        /// same number of rows.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresultForm11.Rows.Count == 0)
            {
                ShowAlertBox(Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();
        }

        /// <summary>
        /// Creation of the file with the information needed updated and correct to where the data has a blank space 
        /// or any other missing input as fault hours, faults, etc..
        /// </summary>
        private void BuildConfFile1()
        {
            // The whole method is wrapped, so any failure, including creating the file, ends in a
            // logged error and an error alert. The audit entry is written before the file is
            // attempted, so it is recorded even when writing fails.
            try
            {
                var descMsgPortuguese = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "SAGE");
                var descMsgPortugueseEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "SAGE");
                var descMsgPortuguesFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "SAGE");
                var descMsgPortuguesES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "SAGE");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descMsgPortuguese, descMsgPortugueseEN, descMsgPortuguesFR,descMsgPortuguesES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                StreamWriter sw;

                // The name combines the fixed literal prefix, a minute-precision timestamp, an
                // underscore and a GUID in N form (32 hex digits), followed by .txt.
                string name = "Sage" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // Only extra hours (1) and absences (2) get a prefix on the file name. "All" and
                // vacations keep the plain Sage name, which has minute precision and a unique
                // suffix, so each export writes its own file.
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        // Spaces are removed from the localized extra-hours label; the absences
                        // label is used as it is.
                        name = Localization.Resx.ExtraHrs.Replace(" ", "") + name;
                        break;
                    case 2:
                        name = Localization.Resx.Absences + name;
                        break;
                }

                // Files go into a Downloads folder under the application root; a trailing
                // backslash is added when MapPath returns the root without one.
                string tempMapPath = Server.MapPath("~");
                if (!tempMapPath.EndsWith("\\"))
                {
                    tempMapPath += "\\";
                }
                string tempDirPath = tempMapPath + "Downloads\\";
                // A failure to create the folder is only logged. If the folder is then missing,
                // CreateText throws and the outer catch reports the error.
                try
                {
                    System.IO.Directory.CreateDirectory(tempDirPath);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }
                // CreateText replaces any existing file of that name and writes UTF-8.
                sw = File.CreateText(tempDirPath + name);

                try
                {
                    // The grid source is the labelled table assigned by Page_Load or
                    // ButtonImport_Click; its Duracao values are read by row index below.
                    DataTable dt = (DataTable)ASPxGridView1.DataSource;

                    // Month index 0 is January, and year index 10 maps to the current year under
                    // this formula.
                    int month = ASPxComboBoxMonth.SelectedIndex + 1;
                    int year = ASPxComboBoxYear.SelectedIndex + (DateTime.Now.Year - 10);

                    // Absences are redated across the month only when month export is checked and
                    // absences (index 2) are selected, so _finalresult14 then holds absence rows
                    // only. Only the Data values in _finalresult14 change; the grid table keeps
                    // its dates.
                    if (ASPxCheckBoxMonthToExport.Checked == true && Convert.ToInt32(ASPxRadioButtonList1.SelectedIndex) == 2)
                    {
                        ProcessFinalResultToExportAbsences(month, year);
                    }

                    for (int i = 0; i < _finalresult14.Rows.Count; i++)
                    {
                        // A row is written when its type, employee number or code is non-empty.
                        if (_finalresult14.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || _finalresult14.Rows[i]["Funcionario"].ToString().CompareTo("") != 0 ||
                            _finalresult14.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                        {

                            // Each line is fixed width: employee number right-aligned to 10, date
                            // as dd.MM.yyyy, code right-aligned to 10, the constant "    1.00",
                            // and the quantity right-aligned to 14 with a dot decimal. The type
                            // letter in HorasFaltas is not written. Employee "123" with code "AB"
                            // starts with seven spaces, "123", the date, then eight spaces and
                            // "AB".
                            string line = "";
                            string EmployeeNumberToExport = _finalresult14.Rows[i]["Funcionario"].ToString();
                            line = EmployeeNumber(EmployeeNumberToExport);
                            string DateToExport = _finalresult14.Rows[i]["Data"].ToString();
                            line = line + DateBuilder(DateToExport);
                            string CodeToExport = _finalresult14.Rows[i]["Codigo"].ToString();
                            // Codes longer than 10 characters are written whole, which shifts
                            // every later field on that line.
                            while (CodeToExport.Length < 10)
                                CodeToExport = " " + CodeToExport;
                            line = line + CodeToExport;
                            // Eight characters written between the code and the quantity on every
                            // line.
                            string qualquercoisaDez = "    1.00";
                            line = line + qualquercoisaDez;

                            // Duracao is read from the grid's source table by the same index as
                            // the row of _finalresult14, so both tables must hold the same rows in
                            // the same order. Every add in AddEmployeeRows and
                            // calcVacationsDaysToExport appends to both tables together, and
                            // absence grouping updates both, which keeps them aligned.
                            var totalMinutesD= SharedUtils.GetDouble(dt.Rows[i]["Duracao"],0);
                            // If GetDouble reads 7.5, the two-decimal text is "7.50" or "7,50"
                            // depending on culture, and the next line makes it "7,50" before
                            // FormatQuantity. QuantityBuilder later turns commas back into dots.
                            var totalMinutesS = string.Format("{0:0.00}", totalMinutesD);
                            var QuantityFormat = totalMinutesS.Replace('.', ',');

                            QuantityFormat = Utils.FormatQuantity(QuantityFormat);
                            line = line + QuantityBuilder(QuantityFormat);
                            sw.WriteLine(line);
                            line = string.Empty;

                        }
                    }

                    // The download is offered by opening PortalUrl plus "Downloads/" plus the file
                    // name in a new window through a startup script, so that folder has to be
                    // reachable at that URL.
                    FileInfo fi = new FileInfo(tempDirPath + name);
                    if (fi.Exists)
                    {
                        string filePath = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;

                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + filePath + "','_blank');", true);
                    }

                    ShowAlertBox(Localization.Resx.FileCreatedSuccess, "Success", "");
                    if (dt != null) dt.Dispose();
                }
                catch (Exception ex)
                {

                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");

                }

                // Sits after the inner try/catch, so the writer is closed whether or not writing a
                // line failed.
                if (sw != null) sw.Close();

            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");

            }


        }

        /// <summary>
        /// Gets the working days of the given month, leaving out weekends and holidays.
        /// </summary>
        /// <param name="month">Month selected</param>
        /// <param name="year">Year selected</param>
        /// <returns>Collection with the working dates of the selected month and year.</returns>
        private ArrayList GetAvailableWorkDays(int month, int year)
        {
            // Holds each working DateTime of the month in ascending order;
            // ProcessFinalResultToExportAbsences indexes into it by work-day number.
            ArrayList aux = new ArrayList();
            int daysInMonth = DateTime.DaysInMonth(year, month);

            for (int i = 1; i <= daysInMonth; i++)
            {
                DateTime date = new DateTime(year, month, i);
                // allHolidays has to be keyed by midnight DateTime values, since each candidate
                // date here has no time part. A 30-day month starting on a Monday has 22 weekdays,
                // so one weekday holiday leaves 21 dates.
                if ((!this.allHolidays.ContainsKey(date)) && (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday))
                {
                    aux.Add(date);
                }
            }
            return aux;
        }

        /// <summary>
        /// Moves each absence row's date onto consecutive working days of the chosen month, per
        /// employee. Durations are summed; when the running total goes over 24, the row moves to
        /// the next work day and the total restarts from that row's duration. For one employee with
        /// durations 8, 8, 8, 8, the totals 8, 16 and 24 stay on the first work day, and the fourth
        /// reaches 32, so it moves to the second work day with a total of 8.
        /// </summary>
        private void ProcessFinalResultToExportAbsences(int month, int year)
        {
            ArrayList availableDates = GetAvailableWorkDays(month, year);
            string lastEmp = string.Empty;
            double totalHours = 0.0;
            int index = 0;
            for (int i = 0; i < _finalresult14.Rows.Count; i++)
            {
                string currEmp = _finalresult14.Rows[i]["Funcionario"].ToString();
                if (_finalresult14.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || currEmp.CompareTo("") != 0 || _finalresult14.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                {
                    // Rows are expected to be grouped by employee. AddEmployeeRows adds them per
                    // employee, so a change of Funcionario resets the day index and the hour
                    // total.
                    if (i == 0) lastEmp = currEmp;

                    if (lastEmp != currEmp)
                    {
                        totalHours = 0;
                        index = 0;
                        lastEmp = currEmp;
                    }

                    double dur = 0.0;
                    try
                    {
                        // The catch only logs, leaving dur at 0 for this row.
                        dur = SharedUtils.GetDouble(_finalresult14.Rows[i]["Duracao"], 0.0);
                    }
                    catch (Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("Error converting _finalresult.Rows[i]['Duracao'] to double! _finalresult.Rows[i]['Duracao'] : " + _finalresult14.Rows[i]["Duracao"].ToString(), ex);
                    }

                    totalHours += dur;
                    if (totalHours > 24)
                    {
                        index++;
                        totalHours = dur;
                    }

                    try
                    {
                        // Rows that run past the month's last work day are all placed on that last
                        // work day.
                        if (index > availableDates.Count - 1)
                        {
                            // With the end-date option, every row gets the end filter date
                            // whatever its index, so the spreading has no effect on Data.
                            if (ASPxCheckBoxCreate.Checked)
                            {
                                _finalresult14.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                _finalresult14.Rows[i]["Data"] = availableDates[availableDates.Count - 1];
                            }

                        }
                        else
                        {
                            if (ASPxCheckBoxCreate.Checked)
                            {
                                _finalresult14.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                _finalresult14.Rows[i]["Data"] = availableDates[index];
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // If indexing fails, the error is logged and the row falls back to the end
                        // filter date or to the second-to-last work day.
                        time.track.utils.Shared.Log.Error("Error distributing days on month ProcessFinalResultToExportAbsences!!", ex);
                        if (ASPxCheckBoxCreate.Checked)
                        {
                            _finalresult14.Rows[i]["Data"] = ASPxDateEdit2.Date.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            _finalresult14.Rows[i]["Data"] = availableDates[availableDates.Count - 2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns commas into dots and left-pads with spaces to 14 characters; longer values are
        /// returned unchanged. "7,50" becomes ten spaces followed by "7.50".
        /// </summary>
        private string QuantityBuilder(string Quantity)
        {
            Quantity = Quantity.Replace(",", ".");
            while (Quantity.Length < 14)
                Quantity = " " + Quantity;
            return Quantity;
        }

        /// <summary>
        /// Parses the stored text with Convert.ToDateTime in the current culture and returns
        /// dd.MM.yyyy without the time; day 5 of month 3 gives "05.03." plus the four-digit year.
        /// Text that cannot be parsed throws, and BuildConfFile1's inner catch then stops writing
        /// at that row with an error alert, keeping the lines already written.
        /// </summary>
        private string DateBuilder(string Date)
        {
            DateTime FaltasDate = Convert.ToDateTime(Date.ToString());
            String FaltasDay = FaltasDate.Day.ToString();
            if (FaltasDay == string.Empty)
            { FaltasDay = "  "; }
            if (FaltasDay.Length == 1)
            { FaltasDay = "0" + FaltasDate.Day.ToString(); }

            String FaltasMonth = FaltasDate.Month.ToString();
            if (FaltasMonth == string.Empty)
            { FaltasMonth = "  "; }
            if (FaltasMonth.Length == 1)
            { FaltasMonth = "0" + FaltasDate.Month.ToString(); }

            String FaltasYear = FaltasDate.Year.ToString();
            if (FaltasYear == string.Empty)
            { FaltasYear = "  "; }

            string DataTotal = FaltasDay + "." + FaltasMonth + "." + FaltasYear;

            return DataTotal;
        }

        /// <summary>
        /// Right-aligns the number in a 10-character field: "123" becomes seven spaces plus "123".
        /// An empty number, or one longer than 10 characters, is replaced by 10 spaces, so the
        /// number is left off the line.
        /// </summary>
        private string EmployeeNumber(string Number)
        {
            switch (Number.Length)
            {
                case 1:
                    return "         " + Number;
                case 2:
                    return "        " + Number;
                case 3:
                    return "       " + Number;
                case 4:
                    return "      " + Number;
                case 5:
                    return "     " + Number;
                case 6:
                    return "    " + Number;
                case 7:
                    return "   " + Number;
                case 8:
                    return "  " + Number;
                case 9:
                    return " " + Number;
                case 10:
                    return Number;
                default:
                    return "          ";
            }
        }
    }
}
