/*
 * Builds an export of employee time records for the chosen employees and date range, shows it in a
 * grid, and writes it to a downloadable file of semicolon-separated lines. On the first load the
 * page creates two empty tables with the same six columns. ButtonImport_Click clears and refills
 * both tables through loadData and AddEmployeeRows, one employee at a time, and binds the grid to
 * _finalresultForm5. _finalresult8 holds the same rows but keeps the source date values, and
 * ButtonCreate_Click writes that table to a file under the Downloads folder. The click handlers
 * expect both tables to still be set from the earlier first load, and each view, consult and
 * export is written to the system audit in four languages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using time.track.logic;
using time.track.utils;
using DevExpress.Web;
using DevExpress.Web.Data;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using Shared = time.track.logic.Shared;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Keeps its results in _finalresult8 and _finalresultForm5 between the consult and create
    /// clicks. It keeps the chosen dates in StartDateFilters and EndDateFilters, so a fresh load
    /// starts with the same range.
    /// </summary>
    public class Sirhus : BasePage
    {
        /// <summary>
        /// The employee tree inside the ddNodes drop-down. It is looked up in the drop-down rather
        /// than declared with the other controls, and since a new page object serves each request,
        /// Page_Load finds it again every time.
        /// </summary>
        ASPxTreeList TreeDeps;

        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected ASPxLabel ASPxLabel2;
        /// <summary>
        /// Drop-down that holds TreeDeps; its Text is put into the consult audit messages.
        /// </summary>
        protected ASPxDropDownEdit ddNodes;
        /// <summary>
        /// When checked, food subsidy (SA) rows are added first for each employee and the consult
        /// audit uses the SubFood message.
        /// </summary>
        protected ASPxCheckBox ASPxCheckBoxSubsAlim;
        protected ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Start of the range; ButtonImport_Click rejects it when it is later than ASPxDateEdit2.
        /// </summary>
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        /// <summary>
        /// End of the range; queries run up to the last second of this day.
        /// </summary>
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ButtonImport;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ButtonCreate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to the login page with the
            // current path, and nothing else on the page runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            // The tree is bound on every request, and before any click handler runs, so
            // GetSelectedNodes in loadData has nodes to read.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installs skip this check. Otherwise a licence without the export module shows
            // a warning that leads to HomeUrl, and the load stops before the dates or tables are
            // set.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // First load only: restores the last used date range, writes a view audit entry,
            // creates the empty result tables and marks the previously chosen employees in the
            // tree.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                string messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("SiRHus", "PT"));
                string messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("SiRHus", "EN"));
                string messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("SiRHus", "FR"));
                string messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("SiRHus", "ES"));

                // The view entry uses loggedIdUser, while the click handlers pass
                // UserAutentication.IdUser.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");

                // LoadInitialData runs only here, so both result tables are created once, on the
                // first load; the click handlers only clear and refill them.
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // Postbacks bind _finalresultForm5, the table holding formatted dates.
                // ButtonImport_Click rebinds the grid to _finalresultForm5 later in the same request.
                if (_finalresultForm5 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm5;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the captions of the labels, buttons and grid texts from the localized resources. It
        /// names the grid columns by matching each column's Name against the five data columns.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = time.track.logic.Resources.Localization.Resx.SiRHus;
            ASPxLabel1.Text = time.track.logic.Resources.Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = time.track.logic.Resources.Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = time.track.logic.Resources.Localization.Resx.Employees + ":";
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Consult;
            ButtonCreate.Text = time.track.logic.Resources.Localization.Resx.CreateFile;
            ASPxCheckBoxSubsAlim.Text = time.track.logic.Resources.Localization.Resx.SubFood;

            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;

            ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;

            ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
            // This second assignment replaces the Summary.Text set above, so the pager summary
            // shows Page02Records.
            ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

            // Every grid column must be a GridViewDataTextColumn, because each one is cast before
            // its Name is read; a column of another type would throw InvalidCastException.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("regType"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.RegisterType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ref"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Reference;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numFunc"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.NumberEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("data"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHoras"))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Quantity;
                }
            }
        }

        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        private void BuildFinalTable()
        {
            // All columns but idColumn are strings, so the numbers and dates put in are stored as
            // text. _finalresult8 receives each date as it comes from the source tables, converted
            // to text by the column.
            _finalresult8 = new DataTable();
            _finalresult8.Columns.Add("idColumn", typeof(int));
            _finalresult8.Columns.Add("regType", typeof(string));
            _finalresult8.Columns.Add("ref", typeof(string));
            _finalresult8.Columns.Add("numFunc", typeof(string));
            _finalresult8.Columns.Add("data", typeof(string));
            _finalresult8.Columns.Add("nHoras", typeof(string));

            // _finalresultForm5 gets the same rows, with each date written as yyyy-MM-dd.
            _finalresultForm5 = new DataTable();
            _finalresultForm5.Columns.Add("idColumn", typeof(int));
            _finalresultForm5.Columns.Add("regType", typeof(string));
            _finalresultForm5.Columns.Add("ref", typeof(string));
            _finalresultForm5.Columns.Add("numFunc", typeof(string));
            _finalresultForm5.Columns.Add("data", typeof(string));
            _finalresultForm5.Columns.Add("nHoras", typeof(string));
        }

        /// <summary>
        /// Validates the range, stores it, rebuilds both tables for the checked employees and binds
        /// the grid. The audit message records the tree text and both dates, plus the food subsidy
        /// label when that box is checked.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Full DateTime values are compared. An end date before the start date shows an error
            // and leaves the tables and grid as they were.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Reset, so it ends up holding only the employees added by this consult.
            ListEmployeesSelected = new List<string>();
            // Saving the dates here lets the next first load of the page start with the same
            // range.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            // Both tables are cleared in place before loadData; without this, rows from the
            // previous consult would stay.
            _finalresult8.Clear();
            _finalresultForm5.Clear();
            loadData();

            if (ASPxCheckBoxSubsAlim.Checked)
            {
                // The SubFood variant formats a fifth argument, the food subsidy label, into
                // ConsultFilter; ConsultMoviments takes only four.
                string messagePT = string.Format(Shared.Rm_GetString("ConsultFilter", "PT"), new object[] { Shared.Rm_GetString("SiRHus", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("SubFood", "PT") });
                string messageEN = string.Format(Shared.Rm_GetString("ConsultFilter", "EN"), new object[] { Shared.Rm_GetString("SiRHus", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("SubFood", "EN")});
                string messageFR = string.Format(Shared.Rm_GetString("ConsultFilter", "FR"), new object[] { Shared.Rm_GetString("SiRHus", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("SubFood", "FR")});
                string messageES = string.Format(Shared.Rm_GetString("ConsultFilter", "ES"), new object[] { Shared.Rm_GetString("SiRHus", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text, Shared.Rm_GetString("SubFood", "ES")});

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            } else
            {
                string messagePT = string.Format(Shared.Rm_GetString("ConsultMoviments", "PT"), new object[] { Shared.Rm_GetString("SiRHus", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
                string messageEN = string.Format(Shared.Rm_GetString("ConsultMoviments", "EN"), new object[] { Shared.Rm_GetString("SiRHus", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
                string messageFR = string.Format(Shared.Rm_GetString("ConsultMoviments", "FR"), new object[] { Shared.Rm_GetString("SiRHus", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
                string messageES = string.Format(Shared.Rm_GetString("ConsultMoviments", "ES"), new object[] { Shared.Rm_GetString("SiRHus", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            }
            

            // An empty result still rebinds the grid, so it shows its empty-data text after the
            // alert.
            if (_finalresultForm5.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }
            ASPxGridView1.DataSource = _finalresultForm5;

            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Walks the checked tree nodes and keeps only those whose key appears as idEmployees in
        /// loggedEmployeeEmployees. Nodes of other kinds, and employees not in that table, add no
        /// rows. Rows are added in tree order, employee by employee.
        /// </summary>
        private void loadData()
        {
            foreach (var node in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// Appends rows for one employee in a fixed order: food subsidy days (only when the box is
        /// checked), then extra hours, absences and vacations. Each row goes to both tables with
        /// the same idColumn. The counter starts at 0 on each call, so it numbers rows only within
        /// one employee.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            int idColumn = 0;
            DataTable ExtraHoursDetailTeams;
            DataTable EmployeesAbsences;
            DataTable Vacations;
            DataTable FoodSubsidy;

            if (ASPxCheckBoxSubsAlim.Checked)
            {
                // The range ends at the last second of the end day, which is the end date plus one
                // day minus one second: an end date on the 10th gives 23:59:59 on the 10th. Each
                // query below uses the same bound.
                FoodSubsidy = TimeTrackLogic.Logic.DbMethods.GetEmployeeAllMovimentsFrominterval(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

                if (FoodSubsidy != null && FoodSubsidy.Rows.Count > 0)
                {
                    for (int i = 0; i < FoodSubsidy.Rows.Count; ++i)
                    {
                        bool isInTable = false;
                        DateTime inputDate = Convert.ToDateTime(FoodSubsidy.Rows[i]["date"]);
                        // A movement is skipped when _finalresult8 already has a row, of any type,
                        // with the same employee number on the same calendar day. So several
                        // movements on one day give a single SA row.
                        for (int x = 0; x < _finalresult8.Rows.Count; ++x)
                        {
                            // Here the data column holds the source date as text, and
                            // Convert.ToDateTime parses it back. The formatted dates in
                            // _finalresultForm5 play no part in this check.
                            DateTime temp = Convert.ToDateTime(_finalresult8.Rows[x]["data"]);

                            if (inputDate.Day == temp.Day && inputDate.Month == temp.Month && inputDate.Year == temp.Year
                                && _finalresult8.Rows[x]["numFunc"].ToString() == FoodSubsidy.Rows[i]["number"].ToString())
                            {
                                isInTable = true;
                                break;
                            }
                        }
                        if (isInTable == false)
                        {
                            _finalresult8.Rows.Add();
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["idColumn"] = idColumn;
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["regType"] = "SA";
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["ref"] = "000";
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["numFunc"] = FoodSubsidy.Rows[i]["number"];

                            DateTime dateInput = Convert.ToDateTime(FoodSubsidy.Rows[i]["date"]);

                            // Builds yyyy-MM-dd by hand, padding a month or day below 10 with a
                            // zero: month 11 and day 5 give "-11-05".
                            var dataFormat = dateInput.Year + "-";
                            if (dateInput.Month < 10)
                                dataFormat += "0";
                            dataFormat += dateInput.Month + "-";
                            if (dateInput.Day < 10)
                                dataFormat += "0";
                            dataFormat += dateInput.Day;

                            // DataTable matches column names regardless of case when only one
                            // column fits, so "Data" writes to the data column.
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["Data"] = FoodSubsidy.Rows[i]["date"];
                            // Each food subsidy day counts as a quantity of 1.
                            _finalresult8.Rows[_finalresult8.Rows.Count - 1]["nHoras"] = "1";

                            _finalresultForm5.Rows.Add();
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["idColumn"] = idColumn;
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["regType"] = "SA";
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["ref"] = "000";
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["numFunc"] = FoodSubsidy.Rows[i]["number"];
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["Data"] = dataFormat;
                            _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["nHoras"] = "1";
                            idColumn++;
                        }
                    }
                }
            }

            //Horas Extraordinárias
            ExtraHoursDetailTeams = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");

            if (ExtraHoursDetailTeams != null && ExtraHoursDetailTeams.Rows.Count > 0)
            {
                // Stays 0 when the employee has no minExtraHoursToExport parameter or reading it
                // fails, and 0 exports every extra hours row unchanged. If the parameter appears
                // more than once, the last one wins.
                int minExtraHoursToExport = 0;
                try
                {
                    DataTable empParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);

                    if (empParameters != null && empParameters.Rows.Count > 0)
                    {
                        for (int i = 0; i < empParameters.Rows.Count; i++)
                        {
                            if (empParameters.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                            {
                                minExtraHoursToExport = Convert.ToInt32(empParameters.Rows[i]["value"]);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    time.track.utils.Shared.Log.Error("", e);
                }

                for (int i = 0; i < ExtraHoursDetailTeams.Rows.Count; i++)
                {
                    // By default the quantity is exported as the source text, unchanged.
                    String finalQuantity = ExtraHoursDetailTeams.Rows[i]["quantity"].ToString();

                    // With a threshold, rows at or below it are dropped and only the excess is
                    // exported, with two decimals. Threshold 2 and quantity 3.5 give 1.50, using
                    // the current culture's decimal separator, while 2 or 1.5 is skipped.
                    if (minExtraHoursToExport > 0)
                    {
                        try
                        {
                            var quantity = SharedUtils.GetDouble(ExtraHoursDetailTeams.Rows[i]["quantity"], 0);

                            if (minExtraHoursToExport > quantity) continue;

                            double qtyRemove = quantity - minExtraHoursToExport;
                            if (qtyRemove > 0)
                                finalQuantity = string.Format("{0:0.00}", qtyRemove);
                            else continue;
                        }
                        catch(Exception ex)
                        {
                            // On a conversion error the row is still added with its raw quantity.
                            time.track.utils.Shared.Log.Error("", ex);
                        }
                    }

                    _finalresult8.Rows.Add();
                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["idColumn"] = idColumn;
                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["regType"] = "E";
                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["ref"] = "000";
                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["numFunc"] = ExtraHoursDetailTeams.Rows[i]["number"];

                    DateTime date = Convert.ToDateTime(ExtraHoursDetailTeams.Rows[i]["date"]);

                    var formatDate = date.Year + "-";
                    if (date.Month < 10)
                        formatDate += "0";
                    formatDate += date.Month + "-";
                    if (date.Day < 10)
                        formatDate += "0";
                    formatDate += date.Day;

                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["Data"] = ExtraHoursDetailTeams.Rows[i]["date"];
                    _finalresult8.Rows[_finalresult8.Rows.Count - 1]["nHoras"] = finalQuantity;

                    _finalresultForm5.Rows.Add();
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["idColumn"] = idColumn;
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["regType"] = "E";
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["ref"] = "000";
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["numFunc"] = ExtraHoursDetailTeams.Rows[i]["number"];
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["Data"] = formatDate;
                    // This table takes the same finalQuantity as _finalresult8.
                    _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["nHoras"] = finalQuantity;
                    idColumn++;
                }
            }

            //Faltas
            EmployeesAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1),true);

            if (EmployeesAbsences != null && EmployeesAbsences.Rows.Count > 0)
            {
                if (EmployeesAbsences != null && EmployeesAbsences.Rows.Count > 0)
                {
                    for (int i = 0; i < EmployeesAbsences.Rows.Count; i++)
                    {
                        _finalresult8.Rows.Add();
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["idColumn"] = idColumn;
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["regType"] = "A";
                        // Absence rows use the absence reason code as their reference, while every
                        // other type uses 000.
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["ref"] = EmployeesAbsences.Rows[i]["codeReason"];
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["numFunc"] = EmployeesAbsences.Rows[i]["number"];

                        DateTime dateInput = Convert.ToDateTime(EmployeesAbsences.Rows[i]["startDate"]);

                        var dataFormat = dateInput.Year + "-";
                        if (dateInput.Month < 10)
                            dataFormat += "0";
                        dataFormat += dateInput.Month + "-";
                        if (dateInput.Day < 10)
                            dataFormat += "0";
                        dataFormat += dateInput.Day;

                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["Data"] = EmployeesAbsences.Rows[i]["startDate"];

                        double quantity;
                        // An absence of at most one day is measured in hours from its hours and
                        // minutes, so 3 and 30 give 3.5. A longer absence is measured in whole
                        // days, e.g. 4. Both units go into the same nHoras column.
                        if (Convert.ToInt32(EmployeesAbsences.Rows[i]["numberDays"]) <= 1)
                        {
                            TimeSpan time = new TimeSpan(Convert.ToInt32(EmployeesAbsences.Rows[i]["hours"]), Convert.ToInt32(EmployeesAbsences.Rows[i]["minutes"]), 0);
                            quantity = time.TotalHours;
                        }
                        else
                        {
                            quantity = Convert.ToInt32(EmployeesAbsences.Rows[i]["numberDays"]);
                        }

                        // The dot is replaced with a comma whatever the culture, so 3.5 becomes
                        // "3,5"; whole numbers are unchanged.
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["nHoras"] = quantity.ToString().Replace('.', ',');

                        _finalresultForm5.Rows.Add();
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["idColumn"] = idColumn;
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["regType"] = "A";
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["ref"] = EmployeesAbsences.Rows[i]["codeReason"];
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["numFunc"] = EmployeesAbsences.Rows[i]["number"];
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["Data"] = dataFormat;
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["nHoras"] = quantity.ToString().Replace('.', ',');
                        idColumn++;
                    }
                }
            }

            //Férias

            Vacations = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodVacations(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));

            if (Vacations != null && Vacations.Rows.Count > 0)
            {
                if (Vacations != null && Vacations.Rows.Count > 0)
                {
                    for (int i = 0; i < Vacations.Rows.Count; i++)
                    {
                        _finalresult8.Rows.Add();
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["idColumn"] = idColumn;
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["regType"] = "F";
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["ref"] = "000";
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["numFunc"] = Vacations.Rows[i]["number"];

                        DateTime dateInput = Convert.ToDateTime(Vacations.Rows[i]["startDate"]);

                        // This date is built as yyyy-MM-dd, like the other rows.
                        // For example, month 3 and day 7 give "-03-07".
                        var dataFormat = dateInput.Year + "-";
                        if (dateInput.Month < 10)
                            dataFormat += "0";
                        dataFormat += dateInput.Month + "-";
                        if (dateInput.Day < 10)
                            dataFormat += "0";
                        dataFormat += dateInput.Day.ToString();

                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["Data"] = Vacations.Rows[i]["startDate"];
                        // Vacation rows take numberDays as the quantity as it stands, without the
                        // comma replacement used for absences.
                        _finalresult8.Rows[_finalresult8.Rows.Count - 1]["nHoras"] = Vacations.Rows[i]["numberDays"];

                        _finalresultForm5.Rows.Add();
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["idColumn"] = idColumn;
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["regType"] = "F";
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["ref"] = "000";
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["numFunc"] = Vacations.Rows[i]["number"];
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["Data"] = dataFormat;
                        _finalresultForm5.Rows[_finalresultForm5.Rows.Count - 1]["nHoras"] = Vacations.Rows[i]["numberDays"];
                        idColumn++;
                    }
                }
            }
        }

        /// <summary>
        /// Needs an earlier consult that left rows in _finalresult8; otherwise an error alert is
        /// shown and no file is written.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult8.Rows.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }

        /// <summary>
        /// Writes each row of _finalresult8 as one regType;ref;numFunc;Data;nHoras line in a file
        /// under the site's Downloads folder. It then opens that file in a new browser window and
        /// shows a success alert. Errors at any step are logged and shown as an error alert
        /// instead.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                //Decimos o Nome, sempre que a app for corrida, o ficheiro de texto gerado seja diferente!
                string nomeFicheiro = "siRHus" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".xls";

                //Criamos o ficheiro de texto
                string fileName = Server.MapPath("~");

                if (!fileName.EndsWith("\\"))
                    fileName += "\\";

                // The Downloads folder directly under the application root, the same folder the
                // link below points to under PortalUrl.
                fileName = fileName + "Downloads\\";

                try
                {
                    // CreateDirectory does nothing if the folder already exists. A failure is only
                    // logged, and the CreateText call below then fails into the outer catch.
                    System.IO.Directory.CreateDirectory(fileName);
                }
                catch (Exception errDirectory)
                { time.track.utils.Shared.Log.Error("", errDirectory); }

                System.IO.StreamWriter File1 = System.IO.File.CreateText(fileName + nomeFicheiro);

                try
                {
                    string Line;
                    // The rows written here come from _finalresult8, not from the formatted grid
                    // table.
                    DataTable formData = _finalresult8;

                    string messagePT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "SiRHus");
                    string messageEN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "SiRHus");
                    string messageFR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "SiRHus");
                    string messageES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "SiRHus");

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    // Fields are joined with semicolons in this fixed order and there is no header
                    // line. An extra hours row gives E;000;number;date;quantity, with the date as
                    // stored in _finalresult8.
                    for (int i = 0; i < formData.Rows.Count; i++)
                    {
                        Line = formData.Rows[i]["regType"].ToString();
                        Line += ";";
                        Line += formData.Rows[i]["ref"].ToString();
                        Line += ";";
                        Line += formData.Rows[i]["numFunc"].ToString();
                        Line += ";";
                        Line += formData.Rows[i]["Data"].ToString();
                        Line += ";";
                        Line += formData.Rows[i]["nHoras"].ToString();
                        File1.WriteLine(Line);
                        Line = string.Empty;
                    }

                    // The download window opens only if the file exists on disk.
                    // RegisterStartupScript on ScriptManager lets the script run on a partial
                    // postback as well.
                    System.IO.FileInfo fi = new System.IO.FileInfo(fileName + nomeFicheiro);
                    if (fi.Exists)
                    {
                        string file_Path = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + file_Path + "','_blank');", true);
                    }

                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.FileCreatedSuccess, "Success", "");

                    // formData is the same object as _finalresult8, so Dispose is called on the
                    // page's shared table.
                    if (formData != null)
                        formData.Dispose();
                }
                catch (Exception err)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", err);
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
                }

                // Runs after the inner block whether it succeeded or its error was caught, so the
                // writer is closed in both cases.
                if (File1 != null)
                    File1.Close();
            }
            catch (Exception err)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", err);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
