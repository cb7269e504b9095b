/*
 * Builds a two-source export for the AIRC page: the user picks employees in a tree inside a
 * dropdown, a date range and an export type, and Consult fills two string-only tables with
 * extra-hours rows ("H") and absence rows ("F"). The tables come from per-employee database
 * queries, filtered by the logged user's visible employees. `_finalresult12` holds the raw rows
 * that are written to the text file, while `_finalresultForm9` holds the same rows with "Horas"
 * turned into a label and is bound to the grid. Create File needs Consult to have filled
 * `_finalresult12` first. It then writes one fixed-width line per row into the Downloads folder
 * and opens that file in a new browser window.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using time.track.utils;
using time.track.utils.Shared;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization.Resx;
using Shared = time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    public partial class AIRC: BasePage
    {
        /// <summary>
        /// Points at the tree list inside the `ddNodes` dropdown template, so Page_Load looks it up
        /// with FindControl on each request.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region Log    [MARKER]
            // Ends the request here when the session is new or the logic object is gone, because
            // the code below depends on TimeTrackLogic.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            #endregion

            //-----------------------------------------------------------
            //-----------------------------------------------------------
            //-------------------  Header   -----------------------------
            //-----------------------------------------------------------
            //-----------------------------------------------------------
            if (TreeDeps == null)
            {
                // The tree sits inside the dropdown's template, so it is reached through `ddNodes`
                // and not as a direct page field.
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // The data source is set on every request, including postbacks and callbacks, so the
            // tree has its employee data whenever DevExpress needs to rebuild it.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;

            loadLanguageResources();

            // Cloud installs skip the licence check, and on-premise installs need the exportation
            // module. Without it the user sees an alert and the page stops loading.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            //-----------------------------------------------------------
            //-----------------------------------------------------------
            //------------------ End Header   ---------------------------
            //-----------------------------------------------------------
            //-----------------------------------------------------------
            if (!IsCallback && !IsPostBack)
            {
                // On the first load only, the tree is bound and fully expanded so every department
                // and employee is visible in the dropdown.
                TreeDeps.DataBind();
                TreeDeps.ExpandAll();

                // Restores the last used range from StartDateFilters/EndDateFilters, which
                // ButtonImport_Click updates on each consult.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                #region Log    [MARKER]
                // Builds the "page viewed" audit text in each of the four languages from the same
                // resource keys, then stores all four in one audit entry.
                string log_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AIRC", "PT"));
                string log_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AIRC", "EN"));
                string log_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AIRC", "FR"));
                string log_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AIRC", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log_PT, log_EN, log_FR, log_ES, loggedIdUser, "Portal");
                #endregion

                // Creates the two empty result tables. ButtonImport_Click clears them and
                // ButtonCreate_Click reads them, so these handlers depend on this first-load step.
                LoadInitialData();
                // Re-checks the employees that were selected before in the tree and updates the
                // dropdown to match.
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is bound again to the last consult result,
                // so paging and grouping still have data without querying again.
                if (_finalresultForm9 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm9;
                    ASPxGridView1.DataBind();
                }
            }
        }
        /// <summary>
        /// Sets every visible caption from the localization resources after the UI language has
        /// been applied, and renames the grid columns by their Name.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = "AIRC";
            ASPxLabel3.Text = Localization.ExportType + ":";
            ASPxRadioButtonList1.Items[0].Text = Localization.AllM;
            ASPxRadioButtonList1.Items[1].Text = Localization.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Localization.Absences;
            ASPxLabel1.Text = Localization.EndDate + ":";
            ASPxLabel5.Text = Localization.StartDate + ":";
            ASPxLabel2.Text = Localization.Employees + ":";
            Label3.Text = Localization.DataToConsult;
            ButtonImport.Text = Localization.Consult;
            ButtonCreate.Text = Localization.CreateFile;

            #region GridViewColumn Info  [MARKER]
            ASPxGridView1.SettingsPager.Summary.Text = Localization.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Previous;
            // Each column is cast to GridViewDataTextColumn, so a grid column of any other type
            // would throw here. Only the four named columns get new captions.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.TimeFaults;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.IdEmployee;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Date;
                }
                if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.FaultTimeType;
                }
            }
            #endregion
        }
        private void LoadInitialData()
        {
            BuildFinalTable();
        }
        /// <summary>
        /// Both tables get the same seven string columns, in the same order. AddEmployeeRows
        /// depends on that order when it copies a row across with ItemArray.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult12 = new DataTable();
            _finalresult12.Columns.Add("HorasFaltas", typeof(string));
            _finalresult12.Columns.Add("Funcionario", typeof(string));
            _finalresult12.Columns.Add("Data", typeof(string));
            _finalresult12.Columns.Add("DataEnd", typeof(string));
            _finalresult12.Columns.Add("Codigo", typeof(string));
            _finalresult12.Columns.Add("Duracao", typeof(string));
            _finalresult12.Columns.Add("Horas", typeof(string));
            // The grid copy holds the same values, except that its "Horas" column holds a display
            // label instead of the raw flag.
            _finalresultForm9 = new DataTable();
            _finalresultForm9.Columns.Add("HorasFaltas", typeof(string));
            _finalresultForm9.Columns.Add("Funcionario", typeof(string));
            _finalresultForm9.Columns.Add("Data", typeof(string));
            _finalresultForm9.Columns.Add("DataEnd", typeof(string));
            _finalresultForm9.Columns.Add("Codigo", typeof(string));
            _finalresultForm9.Columns.Add("Duracao", typeof(string));
            _finalresultForm9.Columns.Add("Horas", typeof(string));
        }
        /// <summary>
        /// Runs a consult: it checks the range, saves the filters, empties both result tables,
        /// writes an audit entry, rebuilds the rows for every selected employee and binds the grid.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // An end date earlier than the start date is rejected before anything is cleared, so
            // the previous result stays in place.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // Starts a new list each time; loadData adds only the employees that pass its
            // visibility check.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clearing and not recreating keeps the column schema from BuildFinalTable, so the
            // tables must already exist from the first page load.
            _finalresult12.Clear();
            _finalresultForm9.Clear();

            #region Log    [MARKER]
            string log_PT = string.Format(Shared.Rm_GetString("ConsultEticadata", "PT"), new[] { "AIRC", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string log_EN = string.Format(Shared.Rm_GetString("ConsultEticadata", "EN"), new[] { "AIRC", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string log_FR = string.Format(Shared.Rm_GetString("ConsultEticadata", "FR"), new[] { "AIRC", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            string log_ES = string.Format(Shared.Rm_GetString("ConsultEticadata", "ES"), new[] { "AIRC", ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text });
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log_PT, log_EN, log_FR, log_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            #endregion

            loadData();
            ASPxGridView1.DataSource = _finalresultForm9;
            ASPxGridView1.DataBind();
        }
        /// <summary>
        /// Walks a tree view node collection depth-first and adds "Name - Text" for every checked
        /// node to `services`, then returns the same list.
        /// </summary>
        protected ArrayList getCheckedNodes(DevExpress.Web.TreeViewNodeCollection nodeColection, ArrayList services)
        {
            List<string> finalEmployeeDepartments = new List<string>();
            // The logged employee's department ids decide which node texts get their "-" replaced
            // with ";".
            for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
            {
                finalEmployeeDepartments.Add(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString());
            }

            foreach (DevExpress.Web.TreeViewNode n in nodeColection)
            {
                if (n.Checked)
                {
                    // For a checked node in one of those departments with Text "A-B", the entry
                    // becomes "Name - A;B". Other nodes keep their text unchanged.
                    if (finalEmployeeDepartments.Contains(n.Name))
                    {
                        services.Add(string.Format("{0} - {1}", n.Name, n.Text.Replace("-", ";")));
                    }
                    else
                    {
                        services.Add(string.Format("{0} - {1}", n.Name, n.Text));
                    }
                }
                // Children are visited whether or not the parent is checked, so checked nodes at
                // any depth are collected.
                services = getCheckedNodes(n.Nodes, services);
            }

            return services;
        }
        /// <summary>
        /// Adds rows only for selected tree nodes whose key matches an employee the logged user may
        /// see. Department nodes and unknown keys add nothing.
        /// </summary>
        private void loadData()
        {
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode eNode in TreeDeps.GetSelectedNodes())
            {
                // The key goes into a DataTable.Select filter, so single quotes are doubled to
                // keep the expression valid. A null key becomes an empty string and matches no
                // employee.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", (eNode.Key ?? string.Empty).Replace("'", "''"))).Length > 0)
                {
                    ListEmployeesSelected.Add(eNode.Key);
                    AddEmployeeRows(eNode.Key);
                }
            }
        }
        /// <summary>
        /// Appends extra-hours and absence rows for one employee to both result tables. Each part
        /// has its own try block, so a failure in the extra-hours part is logged and the absences
        /// are still loaded.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            try
            {
                #region Minutes
                // The export type value decides which parts run: "2" skips extra hours and "1"
                // skips absences. Any other value runs both.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") != 0)
                {
                    // The end bound is the last second of the chosen end day, so rows on that
                    // whole day are included.
                    DataTable dtExtraHours = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if ((dtExtraHours != null) && (dtExtraHours.Rows.Count > 0))
                    {
                        #region Minutes To Export
                        // The threshold is 0 unless the employee parameter "minExtraHoursToExport"
                        // is found. If reading or converting it fails, the threshold stays 0 and
                        // no minimum is applied.
                        int minMinutes = 0;
                        try
                        {
                            DataTable employeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if ((employeesParameters != null) && (employeesParameters.Rows.Count >  0))
                            {
                                for (int i1 = 0; i1 < employeesParameters.Rows.Count; i1++)
                                {
                                    if (employeesParameters.Rows[i1]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        // If the parameter appears more than once, the last
                                        // matching row wins.
                                        minMinutes = Convert.ToInt32(employeesParameters.Rows[i1]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error("", e);
                        }
                        #endregion

                        for (int i = 0; i < dtExtraHours.Rows.Count; i++)
                        {
                            // Rows with a blank RH employee number are skipped, because the file
                            // line starts with that number.
                            if (dtExtraHours.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                            {
                                continue;
                            }
                            string minutes = dtExtraHours.Rows[i]["quantity"].ToString();
                            #region Minutes
                            // With a threshold, the threshold is subtracted from the quantity and
                            // only the rest is exported.
                            if (minMinutes > 0)
                            {
                                try
                                {
                                    double extraHours = SharedUtils.GetDouble(dtExtraHours.Rows[i]["quantity"], 0);
                                    // Example: threshold 30 with quantity 45 gives "15.00"
                                    // (culture-formatted). A quantity of 30 leaves 0, and 20 is
                                    // below the threshold, so both of those rows are dropped.
                                    if (minMinutes > extraHours)
                                    {
                                        continue;
                                    }
                                    double extraHoursRest = extraHours - minMinutes;
                                    if (extraHoursRest > 0)
                                    {
                                        minutes = String.Format("{0:0.00}", extraHoursRest);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                catch (Exception e1) { Log.Error("", e1); }
                            }
                            #endregion
                            // Extra-hours rows use "H". Start and end are both the single record
                            // date, and the duration is the quantity or the amount left after the
                            // threshold.
                            _finalresult12.Rows.Add();
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["HorasFaltas"] = "H";
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Funcionario"] = dtExtraHours.Rows[i]["rhEmployeeNumber"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Data"] = dtExtraHours.Rows[i]["date"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["DataEnd"] = dtExtraHours.Rows[i]["date"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Codigo"] = dtExtraHours.Rows[i]["code"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Duracao"] = minutes;
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Horas"] = "1";

                            // Copies the raw row into the grid table, then replaces its "Horas"
                            // flag with a label ("0" becomes "Dias", any other value becomes
                            // "Horas").
                            _finalresultForm9.Rows.Add(_finalresult12.Rows[_finalresult12.Rows.Count - 1].ItemArray);
                            if (_finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            {
                                _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"] = "Dias";
                            }
                            else
                            {
                                _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"] = "Horas";
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", ex);
            }
            try
            {
                #region Absences
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") != 0)
                {
                    // The last argument passed here is true, and the same end-of-day upper bound
                    // is used as for extra hours.
                    DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if ((dtAbsences != null) && (dtAbsences.Rows.Count > 0) && (dtAbsences != null) && (dtAbsences.Rows.Count > 0))
                    {
                        for (int i = 0; i < dtAbsences.Rows.Count; i++)
                        {
                            if (dtAbsences.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                            {
                                continue;
                            }

                            _finalresult12.Rows.Add();
                            // Absence rows use "F". Both the start and end columns take the
                            // record's endDate.
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Funcionario"] = dtAbsences.Rows[i]["rhEmployeeNumber"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Data"] = dtAbsences.Rows[i]["endDate"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["DataEnd"] = dtAbsences.Rows[i]["endDate"];
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Codigo"] = dtAbsences.Rows[i]["codeReason"];

                            // The duration is in decimal hours. For example, 2 hours and 30
                            // minutes make a 2:30 TimeSpan, whose TotalHours is 2.5, written as
                            // "2,5" after dots are turned into commas.
                            TimeSpan tsTmp = new TimeSpan(Convert.ToInt32(dtAbsences.Rows[i]["hours"]), Convert.ToInt32(dtAbsences.Rows[i]["minutes"]), 0);
                            double decHoursTmpDec = tsTmp.TotalHours;
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Duracao"] = decHoursTmpDec.ToString().Replace('.', ',');
                            _finalresult12.Rows[_finalresult12.Rows.Count - 1]["Horas"] = "1";
                            // The grid row starts as a copy of the raw row. The fields set again
                            // after it hold the same values, and only "Horas" changes to the
                            // display label.
                            _finalresultForm9.Rows.Add(_finalresult12.Rows[_finalresult12.Rows.Count - 1].ItemArray);
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["HorasFaltas"] = "F";
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Codigo"] = dtAbsences.Rows[i]["codeReason"];
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Duracao"] = decHoursTmpDec.ToString().Replace('.', ',');
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Funcionario"] = dtAbsences.Rows[i]["rhEmployeeNumber"];
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Data"] = dtAbsences.Rows[i]["endDate"];
                            _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["DataEnd"] = dtAbsences.Rows[i]["endDate"];

                            if (_finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            {
                                _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"] = "Dias";
                            }
                            else
                            {
                                _finalresultForm9.Rows[_finalresultForm9.Rows.Count - 1]["Horas"] = "Horas";
                            }
                        }
                    }
                    dtAbsences = null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ex);
            }
        }
        /// <summary>
        /// Writing the file needs at least one raw row from a previous consult, so an empty table
        /// only shows an alert.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult12.Rows.Count == 0)
            {
                ShowAlertBox(Localization.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();
        }
        /// <summary>
        /// Writes `_finalresult12` to a new text file under Downloads, opens it in a new window and
        /// reports success or failure. Any error is logged and shown as a generic error alert.
        /// </summary>
        private void BuildConfFile1()
        {
            StreamWriter objLog = null;

            try
            {
                #region Log    [MARKER]
                string log_PT = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "AIRC");
                string log_EN = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "AIRC");
                string log_FR = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "AIRC");
                string log_ES = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "AIRC");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, log_PT, log_EN, log_FR, log_ES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                #endregion
                string FileName = "AIRC";
                
                // The timestamp has minute precision plus a unique suffix, so two exports in the
                // same minute get different names.
                FileName += DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // The name ends up as the localized "Absences" word followed by "AIRC", the
                // timestamp, the GUID suffix and ".txt".
                FileName = Localization.Absences + FileName;

                // Server.MapPath may or may not end with a backslash, so one is added to keep the
                // folder path well formed.
                string urlRoot = Server.MapPath("~");
                if (!urlRoot.EndsWith(@"\"))
                {
                    urlRoot += @"\";
                }

                string urlFile = urlRoot + "Downloads\\";

                //verificar se a diretoria existe caso não exista cria
                try
                {
                    // CreateDirectory does nothing if the folder already exists. If it fails, the
                    // error is only logged and the file creation below then raises the error.
                    System.IO.Directory.CreateDirectory(urlFile);
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }

                objLog = System.IO.File.CreateText(urlFile + FileName);

                #region Write Data

                try
                {
                    // Reads the grid's current data source only so it can be disposed after the
                    // file is written.
                    DataTable dsEntities = (DataTable)ASPxGridView1.DataSource;

                    for (int i = 0; i < _finalresult12.Rows.Count; i++)
                    {
                        // A row is skipped only when it is not an absence and both its employee
                        // number and its code are empty. Every absence row is written.
                        if (_finalresult12.Rows[i]["HorasFaltas"].ToString().CompareTo("F") != 0 && _finalresult12.Rows[i]["Funcionario"].ToString().CompareTo("") == 0 && _finalresult12.Rows[i]["Codigo"].ToString().CompareTo("") == 0)
                        {
                            continue;
                        }

                        String strLine = String.Empty;
                        //Numero da entidade no RH
                        String strEntityID = _finalresult12.Rows[i]["Funcionario"].ToString();
                        // Each line is fixed width: 6-character employee number, 3-character code,
                        // then start and end as 8-digit yyyyMMdd, which makes 25 characters when
                        // the inputs fit those widths.
                        strLine = strLine + EmployeeNumber(strEntityID);

                        //Código de Ausências/Doenças/Faltas
                        String strAbsencesCode = _finalresult12.Rows[i]["Codigo"].ToString();
                        strLine = strLine + AbsencesHoursCode(strAbsencesCode);


                        //Data inical do Período de Ausências/Doenças/Faltas
                        String strDateFrom = _finalresult12.Rows[i]["Data"].ToString();

                        // Start and end are both parsed from the stored string again, so the text
                        // stored in the table must be parseable as a date by Convert.ToDateTime.
                        strLine = strLine + DateBuilder(strDateFrom);

                        //Data final do Período de Ausências/Doenças/Faltas
                        String strDateTo = _finalresult12.Rows[i]["DataEnd"].ToString();
                        strLine = strLine + DateBuilder(strDateTo);

                        objLog.WriteLine(strLine);
                        strLine = String.Empty;
                    }

                    // The browser is told to open the file through the portal's public Downloads
                    // URL only when the file is found on disk.
                    FileInfo fileInfo = new FileInfo(urlFile + FileName);
                    if (fileInfo.Exists)
                    {
                        string path = TimeTrackLogic.PortalUrl + "Downloads/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + path + "','_blank');", true);
                    }

                    ShowAlertBox(Localization.FileCreatedSuccess, "Success", "");

                    if (dsEntities != null)
                    {
                        dsEntities.Dispose();
                    }
                }
                catch (Exception ee)
                {
                    Log.Error("BuildConfFile1", ee);
                    ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
                }
                #endregion

                // The writer is closed after the write block, whether or not that block caught an
                // error, so the data written so far is flushed to the file.
                if (objLog != null)
                {
                    objLog.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Localization.ErrorCreatingFile, "Error", "");
            }
        }
        /// <summary>
        /// Turns a date string into yyyyMMdd by zero-padding the day and month to two digits. For
        /// example, day 7 of month 3 becomes "03" + "07" after the year.
        /// </summary>
        private string DateBuilder(string Date)
        {
            String strDateFrom;
            // Parsing uses the current culture, so the stored date text must be in a format that
            // culture accepts, or an exception goes up to BuildConfFile1.
            DateTime dtDate = Convert.ToDateTime(Date.ToString());
            String strDay = dtDate.Day.ToString();
            if (strDay == String.Empty) strDay = "01";
            if (strDay.Length == 1) strDay = "0" + dtDate.Day.ToString();

            String strMonth = dtDate.Month.ToString();
            if (strMonth == String.Empty) strMonth = "01";
            if (strMonth.Length == 1) strMonth = "0" + dtDate.Month.ToString();

            String strYear = dtDate.Year.ToString();
            if (strYear == String.Empty) strYear = "0000";

            strDateFrom = strYear + strMonth + strDay;
            return strDateFrom;
        }
        /// <summary>
        /// Left-pads a code to three characters: "5" becomes "005" and "42" becomes "042". An empty
        /// code or one longer than three, such as "1234", becomes "000".
        /// </summary>
        private string AbsencesHoursCode(string Code)
        {
            switch (Code.Length)
            {
                case 1:
                    return "00" + Code;
                case 2:
                    return "0" + Code;
                case 3:
                    return Code;
            }
            return "000";
        }
        /// <summary>
        /// Left-pads an employee number to six characters: "123" becomes "000123". An empty number
        /// or one longer than six becomes "000000", so the line keeps its fixed width.
        /// </summary>
        private string EmployeeNumber(string Number)
        {
            switch (Number.Length)
            {
                case 1:
                    return "00000" + Number;
                case 2:
                    return "0000" + Number;
                case 3:
                    return "000" + Number;
                case 4:
                    return "00" + Number;
                case 5:
                    return "0" + Number;
                case 6:
                    return Number;
            }
            return "000000";
        }
    }
}
