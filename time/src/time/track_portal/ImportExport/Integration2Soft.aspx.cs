/*
 * Shows a portal page that collects extra-hour and absence records for the selected employees and
 * date range, shows them in a grid and writes them to a fixed-width text file for download.
 * Page_Load checks the session and licence and binds the employee tree on every request. On first
 * load it builds two empty tables with the same ten columns. Consult (ButtonImport_Click) refills
 * both tables through loadData and AddEmployeeRows: _finalresult7 keeps the raw codes for the
 * file, and _finalresultForm4 keeps readable text for the grid. Create File (ButtonCreate_Click)
 * then formats each _finalresult7 row into one line, so Consult must run first in the same session
 * of use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.logic.Resources;
using time.track.utils;
using System.Linq;
using Shared = time.track.logic.Shared;
using Localization = time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class Integration2Soft : BasePage
    {
        /// <summary>
        /// Tree list that sits inside the ddNodes drop-down, found by ID with FindControl; it is
        /// re-fetched on each request because the field starts null on every new page instance.
        /// </summary>
        ASPxTreeList TreeDeps;


        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to the login page with the
            // current path; the return stops all later steps, which rely on TimeTrackLogic.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            
            

            // The tree is bound on every request, callbacks and postbacks included, before the
            // licence check, so the tree has its nodes when the Consult handler later reads the
            // selected ones.
            if (TreeDeps == null) TreeDeps = (ASPxTreeList)ddNodes.FindControl("TreeDeps");
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();


            loadLanguageResources();

            // Only non-cloud installs need the exportation module flag; without it the page shows
            // an alert that leads to HomeUrl and stops here, so no audit entry and no tables are
            // made.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        
            // Work for the first GET only: expand the tree, restore the last used dates, audit the
            // page view in four languages and create the empty tables.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // StartDateFilters and EndDateFilters are written by ButtonImport_Click, so a
                // later first load of the page shows the range used in the last consult.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                

                string ptAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ManagementSoftware2", "PT"));
                string enAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ManagementSoftware2", "EN"));
                string frAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ManagementSoftware2", "FR"));
                string esAuditDescription = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ManagementSoftware2", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAuditDescription, enAuditDescription, frAuditDescription, esAuditDescription, loggedIdUser, "Portal");
                
                LoadInitialData();

                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is re-bound from _finalresultForm4 so
                // paging, grouping and sorting work on the last consult result; it stays unbound
                // while that table is null.
                if (_finalresultForm4 != null)
                {
                    ASPxGridView1.DataSource = _finalresultForm4;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the page's control texts from the resource strings of the language picked by
        /// setLanguageFromSelect, which must run first so Localization.Resx returns that language.
        /// </summary>
        void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Localization.Resx.ManagementSoftware2;
            ASPxLabel3.Text = Localization.Resx.ExportType + ":";
            Label3.Text = Localization.Resx.DataToConsult;
            // Items are set by index, so the radio list must keep three items in the order all,
            // extra hours, absences.
            ASPxRadioButtonList1.Items[0].Text = Localization.Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Localization.Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Localization.Resx.Absences;
            ASPxLabel1.Text = Localization.Resx.EndDate + ":";
            ASPxLabel5.Text = Localization.Resx.StartDate + ":";
            ASPxLabel2.Text = Localization.Resx.Employees + ":";
            ButtonImport.Text = Localization.Resx.Consult;
            ButtonCreate.Text = Localization.Resx.CreateFile;

           
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
            ASPxGridView1.SettingsText.CommandBatchEditUpdate = Localization.Resx.Save;
            ASPxGridView1.SettingsText.CommandBatchEditCancel = Localization.Resx.Cancel;
            ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
            // Summary.Text is assigned twice in this method; this later assignment is the one that
            // stays.
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;

            // Grid captions are matched by column Name. The cast expects every grid column to be a
            // GridViewDataTextColumn and throws InvalidCastException for any other column type.
            // The names checked here use "Sub." like _finalresultForm4, not the "Subs." names of
            // _finalresult7.
            for (int i=0; i<ASPxGridView1.Columns.Count; i++) 
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("HorasFaltas"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.TimeFaults;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.IdEmployee;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.FaultTimeType;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Duration;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Horas"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.DaysHours;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Sub.Alimentacao"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.FoodSubsidy;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Sub.Turno"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.ShiftAllowance;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ExcluiEstatisticas"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Statistics;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ExcluiProcessamento"))
                {
                    ASPxGridView1.Columns[i].Caption = Localization.Resx.Processing;
                }
            }
        

        }

        /// <summary>
        /// Called only on first load; both tables must exist before ButtonImport_Click, which
        /// clears them instead of creating them.
        /// </summary>
        void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Replaces both tables with new ones that have ten string columns each. Rows are copied
        /// from _finalresult7 to _finalresultForm4 by position with ItemArray, so the two column
        /// lists must keep the same order and count. Only the two subsidy columns differ in name:
        /// "Subs." for the file table and "Sub." for the grid table.
        /// </summary>
        void BuildFinalTable()
        {

            // Table read by BuildConfFile1: it holds the codes "H"/"F", "1"/"0" flags and the raw
            // durations that go into the file.
            _finalresult7 = new DataTable();
            // Table shown in the grid: the same values, but with the flags turned into "Sim"/"Não"
            // and the Horas column into "Horas"/"Dias".
            _finalresultForm4 = new DataTable();

            _finalresult7.Columns.Add("HorasFaltas", typeof(string));
            _finalresult7.Columns.Add("Funcionario", typeof(string));
            _finalresult7.Columns.Add("Data", typeof(string));
            _finalresult7.Columns.Add("Codigo", typeof(string));
            _finalresult7.Columns.Add("Duracao", typeof(string));
            _finalresult7.Columns.Add("Horas", typeof(string));
            _finalresult7.Columns.Add("Subs.Alimentacao", typeof(string));
            _finalresult7.Columns.Add("Subs.Turno", typeof(string));
            _finalresult7.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresult7.Columns.Add("ExcluiProcessamento", typeof(string));

            _finalresultForm4.Columns.Add("HorasFaltas", typeof(string));
            _finalresultForm4.Columns.Add("Funcionario", typeof(string));
            _finalresultForm4.Columns.Add("Data", typeof(string));
            _finalresultForm4.Columns.Add("Codigo", typeof(string));
            _finalresultForm4.Columns.Add("Duracao", typeof(string));
            _finalresultForm4.Columns.Add("Horas", typeof(string));
            _finalresultForm4.Columns.Add("Sub.Alimentacao", typeof(string));
            _finalresultForm4.Columns.Add("Sub.Turno", typeof(string));
            _finalresultForm4.Columns.Add("ExcluiEstatisticas", typeof(string));
            _finalresultForm4.Columns.Add("ExcluiProcessamento", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // A start date later than the end date is rejected; equal dates are allowed and give a
            // one-day range.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The list is rebuilt on each consult, and loadData adds only the employees that pass
            // its filter.
            ListEmployeesSelected = new List<string>();

            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes rows but keeps the columns, so both tables must already exist from
            // BuildFinalTable.
            _finalresult7.Clear();

            _finalresultForm4.Clear();

            loadData();

            // The audit text records the export type chosen, the drop-down text of the selected
            // employees and both date texts, in four languages.
            string ptAuditDescription = string.Format(Shared.Rm_GetString("ConsultPhc", "PT"), Shared.Rm_GetString("ManagementSoftware2", "PT"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string enAuditDescription = string.Format(Shared.Rm_GetString("ConsultPhc", "EN"), Shared.Rm_GetString("ManagementSoftware2", "EN"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string frAuditDescription = string.Format(Shared.Rm_GetString("ConsultPhc", "FR"), Shared.Rm_GetString("ManagementSoftware2", "FR"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string esAuditDescription = string.Format(Shared.Rm_GetString("ConsultPhc", "ES"), Shared.Rm_GetString("ManagementSoftware2", "ES"), ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAuditDescription, enAuditDescription, frAuditDescription, esAuditDescription, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            

            // An empty result only shows an info alert; the grid is still re-bound below so it
            // shows no rows instead of the old data.
            if (_finalresultForm4.Rows.Count == 0)
            {
                ShowAlertBox(Localization.Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            ASPxGridView1.DataSource = _finalresultForm4;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Goes through each checked tree node and keeps only those whose key is found in the
        /// idEmployees column of loggedEmployeeEmployees. A node with no row there, such as a node
        /// that is not one of the logged user's employees, adds nothing.
        /// </summary>
        void loadData()
        {
            foreach (TreeListNode tln in TreeDeps.GetSelectedNodes())
            {
                // The key is placed between single quotes inside a DataTable.Select filter
                // expression.
                if (loggedEmployeeEmployees.Select($"idEmployees = '{tln.Key}'").Any())
                {
                    ListEmployeesSelected.Add(tln.Key);
                    AddEmployeeRows(tln.Key);
                }
            }
        }

        /// <summary>
        /// Appends the rows of one employee to both tables: extra hours first, then absences, each
        /// in its own try block so a failure in one part is logged and does not stop the other. The
        /// radio value decides which parts run: "2" skips extra hours, "1" skips absences, and any
        /// other value runs both. A null radio value throws inside each try and only logs.
        /// </summary>
        void AddEmployeeRows(string idEmployee)
        {

            #region Extra Hours
            try
            {
                // The period end is moved to 23:59:59 of the end day, so records on the last day
                // are included; for example an end day of the 10th becomes the 10th at 23:59:59.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") != 0)
                {
                    //////////////////////////////////////////
                    // Extra Hours
                    //////////////////////////////////////////
                    DataTable dtExtrasHours = TimeTrackLogic.Logic.DbMethods.
                        GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date,
                        ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");

                    if (dtExtrasHours != null && dtExtrasHours.Rows.Count > 0)
                    {
                        // Threshold in hours read from the employee parameter
                        // "minExtraHoursToExport"; if several rows have that name, the last one
                        // wins. It stays 0 when the parameter is missing, and 0 turns the
                        // threshold off below.
                        int minHours = 0;
                        try
                        {
                            DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (dt.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minHours = Convert.ToInt32(dt.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            time.track.utils.Shared.Log.Error("", ex);
                        }

          
                        // Iterate DataTable 
                        for (int i = 0; i < dtExtrasHours.Rows.Count; i++)
                        {
                            // The HR number is used when present; if it is blank, the internal
                            // "number" column is used, so extra-hour rows always get some employee
                            // code. Absences below have no such fallback.
                            string emp = dtExtrasHours.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                            if (dtExtrasHours.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                emp = dtExtrasHours.Rows[i]["number"].ToString();
                            }

                            string duration = dtExtrasHours.Rows[i]["quantity"].ToString();
                            // With a threshold, only the part above it is exported. For example,
                            // with minHours 2 and a quantity of 3.5 the duration becomes 1.50;
                            // quantities of 2 or less are skipped. The decimal mark in the result
                            // follows the current culture. If reading the quantity throws, the row
                            // is kept with its original quantity.
                            if (minHours > 0)
                            {
                                try
                                {
                                    double hours = SharedUtils.GetDouble(dtExtrasHours.Rows[i]["quantity"], 0);
                                    if (minHours > hours)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        double diferenca = (hours) - minHours;
                                        if (diferenca > 0)
                                        {
                                            duration = string.Format("{0:0.00}", diferenca);
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    time.track.utils.Shared.Log.Error("", ex);
                                }
                            }

                            // Add Row to dt
                           _finalresult7.Rows.Add();
                            // Extra-hour rows are written with type "H", Horas "1" and all four
                            // flags "0".
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["HorasFaltas"] = "H";
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Funcionario"] = emp;
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Data"] = dtExtrasHours.Rows[i]["date"];
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Codigo"] = dtExtrasHours.Rows[i]["code"];
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Duracao"] = duration;
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Horas"] = "1";

                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Subs.Turno"] = "0";
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                            _finalresult7.Rows[_finalresult7.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                            // ItemArray copies the new file row into the grid table by column
                            // position, which is how "Subs.Alimentacao" values end up in
                            // "Sub.Alimentacao".
                            _finalresultForm4.Rows.Add(_finalresult7.Rows[_finalresult7.Rows.Count - 1].ItemArray);
                            // The mapping turns "0" into "Não", so a flag of 0 is shown as Não in
                            // the grid, while the file still receives "0".
                            if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                            }
                            if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                            }
                            if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"] = "Não";
                            }
                            if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                            }
                            else
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                            }
                            // "0" in Horas is shown as "Dias" and any other value as "Horas"; this
                            // code only ever writes "1", so the grid always shows "Horas".
                            if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"] = "Dias";
                            }
                            else
                            {
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"] = "Horas";
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Primavera Soft", e);
            }
            #endregion

            #region Absences

            try
            {
                // Absences use the same whole-day end bound as extra hours.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") != 0)
                {
                    //////////////////////////////////////////
                    // 2soft
                    //////////////////////////////////////////
                    DataTable dtAbsences = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee,
                   ASPxDateEdit1.Date.Date,
                   ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);


                    if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                    {
                        if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                        {
                            // Iterate DataTable 
                            for (int i = 0; i < dtAbsences.Rows.Count; i++)
                            {
                                // Absences with a blank HR number are skipped entirely.
                                if (dtAbsences.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty) { continue; }


                                _finalresult7.Rows.Add();
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Funcionario"] = dtAbsences.Rows[i]["rhEmployeeNumber"];

                                // The absence is dated by its endDate column.
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Data"] = dtAbsences.Rows[i]["endDate"];
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Codigo"] = dtAbsences.Rows[i]["codeReason"];
                                // Duration in decimal hours from the hours and minutes columns;
                                // for example 7 h 30 gives 7.5, stored as "7,5". The Replace turns
                                // a point into a comma, so the value has a comma whatever the
                                // culture. A DBNull in hours or minutes makes Convert throw, which
                                // ends this employee's absences, while rows added before it stay.
                                TimeSpan span = new TimeSpan(Convert.ToInt32(dtAbsences.Rows[i]["hours"]), Convert.ToInt32(dtAbsences.Rows[i]["minutes"]), 0);
                                double totalHours = span.TotalHours;
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Horas"] = "1";
                                // The food-subsidy flag is "1" when the absence has 8 or more
                                // whole hours: 8 h 00 gives "1" and 7 h 59 gives "0".
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Subs.Alimentacao"] = ((Convert.ToInt32(dtAbsences.Rows[i]["hours"].ToString()) >= 8) ? 1 : 0).ToString();
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["Subs.Turno"] = "0";
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                _finalresult7.Rows[_finalresult7.Rows.Count - 1]["ExcluiProcessamento"] = "0";

                                // After the positional copy, these columns are set again to the
                                // same values as the file row.
                                _finalresultForm4.Rows.Add(_finalresult7.Rows[_finalresult7.Rows.Count - 1].ItemArray);
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["HorasFaltas"] = "F";
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Codigo"] = dtAbsences.Rows[i]["codeReason"];
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Duracao"] = totalHours.ToString().Replace('.', ',');
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Funcionario"] = dtAbsences.Rows[i]["rhEmployeeNumber"];
                                _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Data"] = dtAbsences.Rows[i]["endDate"];

                                if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiProcessamento"] = "Não";
                                }
                                if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["ExcluiEstatisticas"] = "Não";
                                }
                                if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Turno"] = "Não";
                                }
                                if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"].ToString().CompareTo("0") != 0)
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"] = "Sim";
                                }
                                else
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Sub.Alimentacao"] = "Não";
                                }
                                if (_finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"].ToString().CompareTo("0") == 0)
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"] = "Dias";
                                }
                                else
                                {
                                    _finalresultForm4.Rows[_finalresultForm4.Rows.Count - 1]["Horas"] = "Horas";
                                }

                            }

                        }



                    }
                    dtAbsences = null;
                }


            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences 2Soft Soft", e);
            }
            #endregion

        }

        /// <summary>
        /// Create File works only on the rows left by the last Consult; with no rows it shows an
        /// error and writes nothing.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if (_finalresult7.Rows.Count == 0)
            {
                ShowAlertBox(Localization.Resx.TheTableHasNoData, "Error", "");
                return;
            }

            BuildConfFile1();

        }

        /// <summary>
        /// Writes one fixed-width line per row of _finalresult7 to a new .txt file under the
        /// application's Downloads folder, opens it in a new browser window through a startup
        /// script and records an audit entry. Errors are logged and shown as a creation-error
        /// alert.
        /// </summary>
        void BuildConfFile1()
        {

            try
            {
                // The timestamp in the name has minute precision plus a unique suffix, so a second
                // export in the same minute with the same type gets its own file name.
                string fileNameReturn = "2Soft"+ DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";



                //the type of Export
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    // Extra hours (value 1) get the ExtraHrs resource text, with spaces removed,
                    // as a name prefix; absences (value 2) get the Absences text. Any other value,
                    // such as "all", keeps the bare "2Soft..." name.
                    case 1:
                        // Extra
                        fileNameReturn = Localization.Resx.ExtraHrs.Replace(" ", "") + fileNameReturn;
                        break;
                    case 2:
                        // Faltas
                        fileNameReturn = Localization.Resx.Absences + fileNameReturn;
                        break;
                }



                // Server.MapPath("~") is the application root; a trailing backslash is added when
                // missing so "Downloads\" is joined as a child folder.
                string root = Server.MapPath("~");
                if (!root.EndsWith("\\"))
                    root += "\\";

                string path = root + @"Downloads\";


                try
                {
                    // CreateDirectory does nothing when the folder already exists. A failure is
                    // only logged, and File.CreateText below then throws into the outer catch.
                    Directory.CreateDirectory(path);
                }
                catch (Exception e)
                {
                    time.track.utils.Shared.Log.Error("", e);
                }
                path += fileNameReturn;

                // File.CreateText creates the file or overwrites it, and the writer is closed
                // after the inner try whether or not writing failed.
                StreamWriter wrtr = File.CreateText(path);
                try
                {
                    for (int i = 0; i < _finalresult7.Rows.Count; i++)
                    {
                        // A row is written when at least one of type, employee or code is
                        // non-empty.
                        if (_finalresult7.Rows[i]["HorasFaltas"].ToString().CompareTo("") != 0 || _finalresult7.Rows[i]["Funcionario"].ToString().CompareTo("") != 0 || _finalresult7.Rows[i]["Codigo"].ToString().CompareTo("") != 0)
                        {
                            // Line layout in order: 1 character type ("H" or "F"), 10-character
                            // right-aligned employee number, 8-digit date as day, month, year,
                            // 3-character code, 6-character quantity, the Horas flag, then the
                            // four subsidy and exclusion flags. With single-character values
                            // throughout, this is 33 characters.
                            string line = _finalresult7.Rows[i]["HorasFaltas"].ToString();
                            string variable = _finalresult7.Rows[i]["Funcionario"].ToString();
                            line += EmployeeNumber(variable);
                            string data = _finalresult7.Rows[i]["Data"].ToString();
                            line += DateBuilder(data);
                            string absencesHours = _finalresult7.Rows[i]["Codigo"].ToString();
                            line += AbsencesHoursCode(absencesHours);
                            string quantity = _finalresult7.Rows[i]["Duracao"].ToString();
                            // The duration passes through Utils.FormatQuantity before
                            // QuantityBuilder pads it to the six-character field.
                            quantity = Utils.FormatQuantity(quantity);

                            line += QuantityBuilder(quantity);
                            line += _finalresult7.Rows[i]["Horas"].ToString();

                            line += _finalresult7.Rows[i]["Subs.Alimentacao"].ToString();
                            line += _finalresult7.Rows[i]["Subs.Turno"].ToString();
                            line += _finalresult7.Rows[i]["ExcluiEstatisticas"].ToString();
                            line += _finalresult7.Rows[i]["ExcluiProcessamento"].ToString();

                            wrtr.WriteLine(line);
                            line = string.Empty;
                        }
                    }

                    // The file is offered only if it exists on disk; the link is built from
                    // PortalUrl, so the Downloads folder must be served under that URL.
                    FileInfo fileInfo = new FileInfo(path);
                    if (fileInfo.Exists)
                    {
                        // The URL is placed inside a JavaScript string in single quotes that
                        // window.open uses.
                        string btnDownloadFilesPath = TimeTrackLogic.PortalUrl + "Downloads/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + btnDownloadFilesPath + "','_blank');", true);
                    }


                    string ptAuditDescription = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "2Soft");
                    string enAuditDescription = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "2Soft");
                    string frAuditDescription = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "2Soft");
                    string esAuditDescription = string.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "2Soft");


                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAuditDescription, enAuditDescription, frAuditDescription, esAuditDescription, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                    // The success alert is also shown when no row met the write condition and the
                    // file is empty.
                    ShowAlertBox(Localization.Resx.FileCreatedSuccess, "Success", "");
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
                }
                if (wrtr != null)
                    wrtr.Close();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Localization.Resx.ErrorCreatingFile, "Error", "");
            }
        }

        string QuantityBuilder(string Quantity)
        {
            // Turns the decimal comma back into a point, so the file always uses a point whatever
            // the locale. The padding below gives a six-character field: lengths 1 to 5 are padded
            // to six characters. For example "1.5" becomes "   1.5" and
            // "12.50" becomes " 12.50". Any other length, including an empty string, is written as
            // "   0.0".
            Quantity = Quantity.Replace(",", ".");
            switch (Quantity.Length)
            {
                case 1: return "     " + Quantity;
                case 2: return "    " + Quantity;
                case 3: return "   " + Quantity;
                case 4: return "  " + Quantity;
                case 5: return " " + Quantity;
                // A six-character value, for example "123.45", already fills the field and is
                // written unchanged.
                case 6: return Quantity;
                default: return "   0.0";
            }
        }

        /// <summary>
        /// Builds the date as ddMMyyyy: the day and month get a leading zero, so day 5 of month 3
        /// gives "0503", followed by the year digits. The string is parsed with Convert.ToDateTime,
        /// which uses the current culture, so it must be in a format that culture reads; otherwise
        /// an exception reaches the catch in BuildConfFile1 and no further lines are written.
        /// </summary>
        string DateBuilder(string Date)
        {
            DateTime dt = Convert.ToDateTime(Date.ToString());
            string dt1 = dt.Day.ToString();
            if (dt1 == string.Empty)
            {
                dt1 = "  ";
            }
            if (dt1.Length == 1)
            {
                dt1 = "0" + dt.Day.ToString();
            }
            string dt2 = dt.Month.ToString();
            if (dt2 == string.Empty)
            {
                dt2 = "  ";
            }
            if (dt2.Length == 1)
            {
                dt2 = "0" + dt.Month.ToString();
            }
            string dt3 = dt.Year.ToString();
            if (dt3 == string.Empty)
            {
                dt3 = "  ";
            }
            return dt1 + dt2 + dt3;
        }

        /// <summary>
        /// Fits the code into three characters: "5" becomes "F05", "12" becomes "F12", three
        /// characters are kept as they are, and an empty code or one with four or more characters
        /// becomes "F00". Extra-hour codes pass through here too, so they also get the "F" prefix
        /// when they are shorter than three characters.
        /// </summary>
        string AbsencesHoursCode(string Code)
        {
            switch (Code.Length)
            {
                case 1: return "F0" + Code;
                case 2: return "F" + Code;
                case 3: return Code;
                default: return "F00";
            }
        }

        /// <summary>
        /// Right-aligns the number in a ten-character field, for example "123" becomes seven spaces
        /// then "123". An empty number, or one longer than ten characters, becomes ten spaces,
        /// which keeps the later fields at the same positions.
        /// </summary>
        string EmployeeNumber(string Number)
        {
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
                case 10: return "" + Number;
                default: return "          ";
            }
        }
    }
}
