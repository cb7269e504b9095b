/*
 * Lets a user pick employees from a department tree, a date range and an export type (all, extra
 * hours or absences), then builds a nine-column table of export rows, shows it in a grid and
 * writes it as a comma-separated text file for download. Page_Load checks the session and the
 * export licence and binds the tree on every request. On the first load it also seeds the dates,
 * creates the empty table and writes an audit entry. The Consult button clears and refills the
 * table through loadData and AddEmployeeRows. The Create button writes that same table to a file
 * under the site's Downloads folder and opens it in a new browser window.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;
using System.IO;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// The page reads the export-type radio value as "0" (both kinds), "1" (extra hours) or "2"
    /// (absences). All results go into _finalresultArtsoft, which is the source for both the grid
    /// and the file.
    /// </summary>
    public class Artsoft : BasePage
    {
        #region Private Fields

        /// <summary>
        /// The tree lives inside the ddNodes dropdown, so it is looked up by id through
        /// FindControl. ASP.NET creates a new page object for each request, so this field starts
        /// null every time and the lookup runs on every request.
        /// </summary>
        private ASPxTreeList TreeDeps;

        #endregion

        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected DevExpress.Web.ASPxLabel ASPxLabel3;
        protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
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

        #endregion

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or missing logic object sends the user to login; the return stops
            // binding, licence checks and audits for this request.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The tree is bound here on every request, postbacks included. Page_Load runs before
            // button click handlers, so loadData reads the selected nodes from a tree that already
            // has its data.
            if (this.TreeDeps == null)
            {
                this.TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
            this.TreeDeps.DataSource = this.dtDepartmentsEmployeesTree;
            this.TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installs skip the licence flag; other installs need ModuleExportation. Without
            // it the page shows a warning pointing to HomeUrl and returns before any data is
            // loaded or audited.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
            // Only the first plain GET expands the tree, writes the view audit in four languages,
            // copies the saved filter dates into the editors and creates the empty result table.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                string namePage = string.Format(Shared.Rm_GetString("ViewPage", "PT"), "Artsoft");
                string namePageEn = string.Format(Shared.Rm_GetString("ViewPage", "EN"), "Artsoft");
                string namePageFr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), "Artsoft");
                string namePageEs = string.Format(Shared.Rm_GetString("ViewPage", "ES"), "Artsoft");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, namePage, namePageEn, namePageFr, namePageEs, loggedIdUser, "Portal");

                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the table from the last
                // consultation, if one exists, so paging and grouping keep showing those rows.
                if (this._finalresultArtsoft != null)
                {
                    ASPxGridView1.DataSource = this._finalresultArtsoft;
                    ASPxGridView1.DataBind();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Radio items are addressed by position, so the list must hold at least three items. Every
        /// grid column is cast to GridViewDataTextColumn, so a column of any other type would throw
        /// here. Captions are matched on the column Name, not on its field.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabel3.Text = Resx.ExportType + ":";
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            Label3.Text = Resx.DataToConsult;
            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            for (int j = 0; j < ASPxGridView1.Columns.Count; j++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[j]).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[j].Caption = Resx.Number;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[j]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[j].Caption = Resx.Name;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[j]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[j].Caption = Resx.Date;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[j]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[j].Caption = Resx.Code;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[j]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[j].Caption = Resx.Duration;
                }
            }
        }

        private void LoadInitialData()
        {
            this.BuildFinalTable();
        }
        /// <summary>
        /// Replaces the table with a new, empty one of nine string columns. Every value is
        /// formatted to text before it is stored, and the file writer reads the columns by these
        /// names.
        /// </summary>
        private void BuildFinalTable()
        {
            this._finalresultArtsoft = new DataTable();
            this._finalresultArtsoft.Columns.Add("NrEmpr", typeof(string));
            this._finalresultArtsoft.Columns.Add("DataEf", typeof(string));
            this._finalresultArtsoft.Columns.Add("DataVal", typeof(string));
            this._finalresultArtsoft.Columns.Add("Evento", typeof(string));
            this._finalresultArtsoft.Columns.Add("HrMinIni", typeof(string));
            this._finalresultArtsoft.Columns.Add("TipoUnid", typeof(string));
            this._finalresultArtsoft.Columns.Add("NrUni", typeof(string));
            this._finalresultArtsoft.Columns.Add("Valor", typeof(string));
            this._finalresultArtsoft.Columns.Add("LocTrab", typeof(string));
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // The dates are compared as DateTime values. An end date equal to the start date is
            // allowed, and only an earlier end date is rejected.
            if (this.ASPxDateEdit2.Date < this.ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            // Clear removes only the rows and keeps the nine columns, so loadData appends to the
            // same table object the grid is bound to.
            _finalresultArtsoft.Clear();
            loadData();

            // An empty result only shows an info alert. The audit entry is still written and the
            // empty grid is still bound.
            if (_finalresultArtsoft.Rows.Count == 0)
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");

            // The audit text records the chosen export type, the dropdown's employee text and both
            // date texts, formatted once per language.
            string namePage = string.Format(Shared.Rm_GetString("ConsultArtsoft", "PT"), "Artsoft", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string namePageEn = string.Format(Shared.Rm_GetString("ConsultArtsoft", "EN"), "Artsoft", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string namePageFr = string.Format(Shared.Rm_GetString("ConsultArtsoft", "FR"), "Artsoft", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string namePageEs = string.Format(Shared.Rm_GetString("ConsultArtsoft", "ES"), "Artsoft", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, namePage, namePageEn, namePageFr, namePageEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ASPxGridView1.DataSource = _finalresultArtsoft;
            ASPxGridView1.DataBind();
        }
        private void loadData()
        {

            // A selected node counts only if its key matches an idEmployees value in
            // loggedEmployeeEmployees. Other selected nodes are skipped and are not added to
            // ListEmployeesSelected. The key is placed inside single quotes in the filter
            // expression.
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                DataRow[] rowsTemp = loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'");
                if (rowsTemp.Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    AddEmployeeRows(node.Key);
                }
            }
        }

        /// <summary>
        /// Extra hours and absences are read in two separate try blocks, so an error in the first
        /// is logged and the second still runs. If the radio list has no value, ToString throws in
        /// each block, and each block logs its own error.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool allExport = false;
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    allExport = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || allExport)
                {

                    DataTable dtTemp = null;
                    // The period runs from midnight of the start day to 23:59:59 of the end day.
                    // The end day plus one day minus one second makes the whole end day inclusive.
                    dtTemp = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), string.Empty);
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        // The threshold comes from the employee parameter named
                        // "minExtraHoursToExport", and the last matching row wins. If that value
                        // cannot be converted, the error is logged and the earlier value is kept,
                        // which is 0 when no row matched.
                        int minsToExportHours = 0;
                        try
                        {
                            DataTable empParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (empParameters != null && empParameters.Rows.Count > 0)
                            {
                                for (int i = 0; i < empParameters.Rows.Count; i++)
                                {
                                    if (empParameters.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minsToExportHours = Convert.ToInt32(empParameters.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            string quantity = dtTemp.Rows[i]["quantity"].ToString();
                            // A positive threshold is subtracted from each quantity, and rows at
                            // or below it are dropped. With a threshold of 1, a quantity of 2.5
                            // becomes "1.50" and quantities of 1 or 0.5 are skipped. A parse error
                            // is logged and the original quantity text is kept.
                            if (minsToExportHours > 0)
                            {
                                try
                                {
                                    double dQuantity = SharedUtils.GetDouble(dtTemp.Rows[i]["quantity"], 0d);
                                    if (minsToExportHours > dQuantity)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        double dOut = dQuantity - minsToExportHours;
                                        if (dOut > 0)
                                        {
                                            quantity = String.Format("{0:0.00}", dOut);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }
                            }
                            // Falls back to the internal "number" column when the HR employee
                            // number is blank after trimming.
                            string rhEmployeeNumber = dtTemp.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                            if (dtTemp.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                rhEmployeeNumber = dtTemp.Rows[i]["number"].ToString();
                            }

                            double dQuantityRow = 0;
                            // Rounds to one decimal before the positive check, so 0.04 becomes 0.0
                            // and the row is dropped. A parse failure is logged, leaves 0 and
                            // drops the row too.
                            try { dQuantityRow = Math.Round(SharedUtils.GetDouble(quantity, 0d), 1); }
                            catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

                            if (dQuantityRow > 0)
                            {
                                _finalresultArtsoft.Rows.Add();
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["NrEmpr"] = rhEmployeeNumber;
                                // The effective date and the value date are both the record's date
                                // as yyyyMMdd, and the start time is its HH:mm.
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["DataEf"] = Convert.ToDateTime(dtTemp.Rows[i]["date"]).ToString("yyyyMMdd");
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["DataVal"] = Convert.ToDateTime(dtTemp.Rows[i]["date"]).ToString("yyyyMMdd");
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["Evento"] = dtTemp.Rows[i]["code"];
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["HrMinIni"] = Convert.ToDateTime(dtTemp.Rows[i]["date"]).ToString("HH:mm");
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["TipoUnid"] = "0";
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["NrUni"] = "0";

                                // Extra hours are always sent with unit type "0" and a value in
                                // whole minutes. 1.5 becomes 90 and 1.3 becomes 78, because the
                                // cast truncates any fraction.
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["Valor"] = ((int)TimeSpan.FromHours(dQuantityRow).TotalMinutes).ToString();
                                _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["LocTrab"] = "0";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Artsoft Soft", ex);
            }

            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || allExport)
                {
                    DataTable dtTemp = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                // Builds the absence length from the hours and minutes columns; an
                                // absence of 0h00 adds no row.
                                TimeSpan quantity = new TimeSpan(Convert.ToInt32(dtTemp.Rows[i]["hours"]), Convert.ToInt32(dtTemp.Rows[i]["minutes"]), 0);
                                if (quantity.TotalMinutes > 0)
                                {
                                    string rhEmployeeNumber = dtTemp.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dtTemp.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                    {
                                        rhEmployeeNumber = dtTemp.Rows[i]["number"].ToString();
                                    }

                                    _finalresultArtsoft.Rows.Add();
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["NrEmpr"] = rhEmployeeNumber;
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["DataEf"] = Convert.ToDateTime(dtTemp.Rows[i]["startDate"]).ToString("yyyyMMdd");
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["DataVal"] = Convert.ToDateTime(dtTemp.Rows[i]["startDate"]).ToString("yyyyMMdd");
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["Evento"] = dtTemp.Rows[i]["codeReason"];
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["HrMinIni"] = Convert.ToDateTime(dtTemp.Rows[i]["startDate"]).ToString("HH:mm");
                                    // "1"/"1" (one unit) is the default when HasEmployeeSchedule
                                    // returns false. With a schedule, the first schedule row's
                                    // minWorkHours is compared by hour and minute only. A match
                                    // keeps "1"/"1"; otherwise the row uses type "0" with a value
                                    // in minutes, so a 4h30 absence against an 08:00 schedule
                                    // gives "0" and "270".
                                    string tipoUnid = "1";
                                    string valor = "1";
                                    if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(dtTemp.Rows[i]["idEmployee"].ToString(), Convert.ToDateTime(dtTemp.Rows[i]["startDate"]), out DataTable scheduleTemp, out bool hasEmployeeDaySchedule, out bool showTimesField))
                                    {
                                        // Only the hour and minute parts of minWorkHours are used,
                                        // and its date part is ignored. quantity.Hours is the
                                        // hours component, so the match works on hour and minute
                                        // values as they are.
                                        DateTime scheduleSum = Convert.ToDateTime(scheduleTemp.Rows[0]["minWorkHours"]);
                                        if (scheduleSum.Hour == quantity.Hours && scheduleSum.Minute == quantity.Minutes)
                                        {
                                            tipoUnid = "1";
                                            valor = "1";
                                        }
                                        else
                                        {
                                            tipoUnid = "0";
                                            valor = ((int)quantity.TotalMinutes).ToString();
                                        }
                                    }
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["TipoUnid"] = tipoUnid;
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["NrUni"] = "0";
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["Valor"] = valor;
                                    _finalresultArtsoft.Rows[_finalresultArtsoft.Rows.Count - 1]["LocTrab"] = "0";
                                }
                            }
                        }

                    }
                    dtTemp = null;
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Artsoft Soft", ex);
            }
        }

        /// <summary>
        /// The file is built from the table of the last consultation, so Consult must have produced
        /// rows first; otherwise an error alert is shown.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            #region Validate
            if (this._finalresultArtsoft.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            #endregion

            BuildConfFile1();
        }

        /// <summary>
        /// Writes an audit entry, then creates the file from _finalresultArtsoft. Any exception
        /// outside the inner write block is logged and shown as the generic file-creation error.
        /// </summary>
        private void BuildConfFile1()
        {

            try
            {
                string namePage = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Artsoft");
                string namePageEn = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Artsoft");
                string namePageFr = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Artsoft");
                string namePageEs = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Artsoft");

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, namePage, namePageEn, namePageFr, namePageEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The name carries the time down to the minute plus a unique suffix, so two exports
                // of the same kind in the same minute produce different paths.
                string fileName = "Artsoft_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        fileName = Resx.ExtraHrs.Replace(" ", "") + fileName;
                        break;
                    case 2:
                        fileName = Resx.Absences + fileName;
                        break;
                }

                string _fullFileName = String.Empty;
                // The Downloads folder sits under the site root from MapPath, with a trailing
                // backslash added when missing. CreateDirectory does nothing if the folder exists.
                // If it fails, the error is logged and CreateText below then throws into the outer
                // catch.
                string _serverFolder = Server.MapPath("~");
                if (!_serverFolder.EndsWith("\\"))
                {
                    _serverFolder += "\\";
                }
                _fullFileName = _serverFolder + "Downloads\\";
                try
                {
                    System.IO.Directory.CreateDirectory(_fullFileName);
                }
                catch (Exception ex) { time.track.utils.Shared.Log.Error("", ex); }

                // CreateText creates the file, or overwrites it, and writes UTF-8. The unique
                // suffix in the name keeps separate exports apart.
                TextWriter tw = File.CreateText(_fullFileName + fileName);
                try
                {
                    // Holds the grid's data source, which this page binds to the result table, and
                    // disposes it after the success alert.
                    DataTable resultDataTable = (DataTable)ASPxGridView1.DataSource;

                    for (int i = 0; i < _finalresultArtsoft.Rows.Count; i++)
                    {
                        // Each row becomes nine comma-separated fields in the table's column
                        // order, and only the start time is wrapped in double quotes. For example:
                        // employee 123, two yyyyMMdd dates, event E1, "08:00", 0, 0, 90, 0.
                        string line = string.Format("{0},{1},{2},{3},\"{4}\",{5},{6},{7},{8}", _finalresultArtsoft.Rows[i]["NrEmpr"],
                           _finalresultArtsoft.Rows[i]["DataEf"],
                           _finalresultArtsoft.Rows[i]["DataVal"],
                           _finalresultArtsoft.Rows[i]["Evento"],
                           _finalresultArtsoft.Rows[i]["HrMinIni"],
                           _finalresultArtsoft.Rows[i]["TipoUnid"],
                           _finalresultArtsoft.Rows[i]["NrUni"],
                           _finalresultArtsoft.Rows[i]["Valor"],
                           _finalresultArtsoft.Rows[i]["LocTrab"]);
                        tw.WriteLine(line);
                    }
                    // The open-window script runs in the browser after the response is sent. By
                    // then the writer below has been closed, so all lines are on disk. The URL
                    // joins PortalUrl, "Downloads/" and the file name.
                    FileInfo fi = new FileInfo(_fullFileName + fileName);
                    if (fi.Exists)
                    {
                        string fileToDownload = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileToDownload + "','_blank');", true);

                    }

                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

                    if (resultDataTable != null)
                    {
                        resultDataTable.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }
                // Closing flushes the buffered lines. This step runs after the inner catch, so the
                // file is closed whether writing succeeded or failed.
                if (tw != null)
                {
                    tw.Close();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        #endregion
    }
}
