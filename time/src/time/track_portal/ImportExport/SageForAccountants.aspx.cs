/*
 * Builds a payroll export for a selected period and set of employees, and writes it as a
 * semicolon-separated text file. Page_Load checks the session and licence, binds the employee tree
 * and localizes the controls. On the first request it also audits the view and creates the empty
 * result table. ButtonImport_Click resets that table and has loadData walk the selected tree
 * nodes. For each employee, AddEmployeeRows adds extra-hour, absence or vacation rows, depending
 * on the radio list, and the table is bound to the grid. ButtonCreate_Click then hands the same
 * rows to BuildConfFile1, which writes the file under Downloads and opens it in a new window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    public partial class SageForAccountants : BasePage
    {
        /// <summary>
        /// Employee tree kept inside the ddNodes drop-down. It is looked up with FindControl rather
        /// than declared in the designer, and is cached after the first lookup for this page
        /// instance.
        /// </summary>
        private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing TimeTrackLogic sends the user to login before any control
            // is touched, because every later step reads TimeTrackLogic.
            if (Session.IsNewSession || TimeTrackLogic == null){
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // The tree is bound on every request, not only the first, so its nodes exist when
            // ButtonImport_Click later reads the selected nodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installations skip the licence check. Other installations without the
            // exportation module get a warning pointing to HomeUrl, and the rest of the load
            // stops.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation) { ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }

            // First load only: audit the page view in four languages, restore the last used date
            // filters, create the empty result table and restore the tree selection.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                string titleVersionPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), "SageForAccountants");
                string titleVersionEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), "SageForAccountants");
                string titleVersionFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), "SageForAccountants");
                string titleVersionES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), "SageForAccountants");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titleVersionPT, titleVersionEN, titleVersionFR, titleVersionES, this.loggedIdUser, "Portal");
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                LoadInitialData();
                // Runs after ExpandAll and the data binding, so the tree's nodes already exist
                // when the previous selection is reapplied.
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the last consulted rows are rebound, so the grid
                // keeps showing them between requests.
                if (_finalresult3 != null)
                {
                    ASPxGridView1.DataSource = _finalresult3;
                    ASPxGridView1.DataBind();
                }
            }

        }
        /// <summary>
        /// Localizes labels, buttons, radio items and grid texts on every request. The radio items
        /// are addressed by position, so the list must keep its four items in the order All, extra
        /// hours, absences, vacations.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ASPxLabel3.Text = Resx.ExportType + ":";
            ((ASPxRadioButtonList)this.ASPxRadioButtonList1).Items[0].Text = Resx.AllM;
            ((ASPxRadioButtonList)this.ASPxRadioButtonList1).Items[1].Text = Resx.ExtraHours;
            ((ASPxRadioButtonList)this.ASPxRadioButtonList1).Items[2].Text = Resx.Absences;
            ((ASPxRadioButtonList)this.ASPxRadioButtonList1).Items[3].Text = Resx.Vacations;

            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";
            Label3.Text = Resx.DataToConsult;

            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;

            ((ASPxGridView)this.ASPxGridView1).SettingsPager.Summary.Text = Resx.NoDataForPages;
            ((ASPxGridView)this.ASPxGridView1).SettingsText.GroupPanel = Resx.GroupColumns;
            ((ASPxGridView)this.ASPxGridView1).SettingsText.EmptyDataRow = Resx.NoData;
            ((ASPxGridView)this.ASPxGridView1).SettingsLoadingPanel.Text = Resx.Refresh;
            ((ASPxGridView)this.ASPxGridView1).SettingsPager.AllButton.Text = Resx.AllF;
            ((ASPxGridView)this.ASPxGridView1).SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ((ASPxGridView)this.ASPxGridView1).SettingsPager.Summary.Text = Resx.Page02Records;
            ((ASPxGridView)this.ASPxGridView1).SettingsPager.NextPageButton.Text = Resx.Next;
            ((ASPxGridView)this.ASPxGridView1).SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Grid columns are matched by their Name, not their position. The cast assumes every
            // column in the grid is a text column.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }

                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }

                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }

                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }

                if (((GridViewDataTextColumn)(ASPxGridView1.Columns[i])).Name.Equals("Duracao"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Duration;
                }
            }
        }
        private void LoadInitialData()
        {
            BuildFinalTable();
        }
        /// <summary>
        /// Creates the five string columns that AddEmployeeRows fills and BuildConfFile1 reads by
        /// name. It replaces any previous table, so it runs only on the first load.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult3 = new DataTable();
            _finalresult3.Columns.Add("Numero", typeof(string));
            _finalresult3.Columns.Add("Funcionario", typeof(string));
            _finalresult3.Columns.Add("Data", typeof(string));
            _finalresult3.Columns.Add("Codigo", typeof(string));
            _finalresult3.Columns.Add("Duracao", typeof(string));
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Rejects an end date earlier than the start date. Equal dates pass and cover that
            // single day.
            if(ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The selected employee list and the stored date filters are reset here, before
            // loadData refills the list, so the next first load restores these dates.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // Clear removes the rows but keeps the columns built by BuildFinalTable, so
            // _finalresult3 must already exist from the first load.
            _finalresult3.Clear();
            loadData();
            // An empty result still goes on to the audit and the grid binding below, so the grid
            // shows its empty-data text.
            if(_finalresult3.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }

            // The audit text embeds the chosen export type, the drop-down text listing the
            // employees, and both dates as displayed.
            string titleVersionPT = String.Format(Shared.Rm_GetString("ConsultSageForAccountants", "PT"), "SageForAccountants", ((ListEditItem)this.ASPxRadioButtonList1.SelectedItem).Text, ((ASPxTextBoxBase)this.ddNodes).Text, ((ASPxTextBoxBase)this.ASPxDateEdit1).Text, ((ASPxTextBoxBase)this.ASPxDateEdit2).Text);
            string titleVersionEN = String.Format(Shared.Rm_GetString("ConsultSageForAccountants", "EN"), "SageForAccountants", ((ListEditItem)this.ASPxRadioButtonList1.SelectedItem).Text, ((ASPxTextBoxBase)this.ddNodes).Text, ((ASPxTextBoxBase)this.ASPxDateEdit1).Text, ((ASPxTextBoxBase)this.ASPxDateEdit2).Text);
            string titleVersionFR = String.Format(Shared.Rm_GetString("ConsultSageForAccountants", "FR"), "SageForAccountants", ((ListEditItem)this.ASPxRadioButtonList1.SelectedItem).Text, ((ASPxTextBoxBase)this.ddNodes).Text, ((ASPxTextBoxBase)this.ASPxDateEdit1).Text, ((ASPxTextBoxBase)this.ASPxDateEdit2).Text);
            string titleVersionES = String.Format(Shared.Rm_GetString("ConsultSageForAccountants", "ES"), "SageForAccountants", ((ListEditItem)this.ASPxRadioButtonList1.SelectedItem).Text, ((ASPxTextBoxBase)this.ddNodes).Text, ((ASPxTextBoxBase)this.ASPxDateEdit1).Text, ((ASPxTextBoxBase)this.ASPxDateEdit2).Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titleVersionPT, titleVersionEN, titleVersionFR, titleVersionES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ASPxGridView1.DataSource = _finalresult3;
            ASPxGridView1.DataBind();
        }
        private void loadData()
        {
            // Only nodes the user ticked are visited, and each one's Key is taken as an employee
            // id.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode lnode in TreeDeps.GetSelectedNodes())
            {
                // Skips any node whose key is not an idEmployees value in loggedEmployeeEmployees.
                // Only those employees are added to ListEmployeesSelected and exported.
                if (loggedEmployeeEmployees.Select(String.Format("idEmployees = '{0}'", lnode.Key)).Length == 0) continue;
                ListEmployeesSelected.Add(lnode.Key);
                AddEmployeeRows(lnode.Key);
            }
        }
        private void AddEmployeeRows(string idEmployee)
        {
            // Radio value "0" sets this flag, so that all three sections below run for the
            // employee.
            bool all = false;
            #region Horas Extras
            // Each section has its own try/catch, so a failure while reading one kind of data is
            // logged and the other sections still add their rows.
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    all = true;
                }

                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || all)
                {
                    DataTable dtExtraHours = null;
                    // The end is moved to 23:59:59 of the end day so that the whole last day is
                    // included. For example, an end date of the 10th becomes 23:59:59 on the 10th.
                    dtExtraHours = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                    {
                        int MinimumExtraHours = 0;
                        try
                        {
                            DataTable dtEmployeeParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtEmployeeParameters != null && dtEmployeeParameters.Rows.Count > 0)
                            {
                                // Scans the employee parameters for minExtraHoursToExport. If
                                // several rows match, the last one wins. A conversion failure is
                                // logged, and the minimum keeps the value it had.
                                for (int p = 0; p < dtEmployeeParameters.Rows.Count; p++)
                                {
                                    if (dtEmployeeParameters.Rows[p]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        MinimumExtraHours = Convert.ToInt32(dtEmployeeParameters.Rows[p]["value"]);
                                    }
                                }
                            }
                        }catch(Exception e2) { Shared.Log.Error("", e2); }

                        for (int x = 0; x < dtExtraHours.Rows.Count; x++)
                        {
                            string quantity = dtExtraHours.Rows[x]["quantity"].ToString();
                            // With a positive minimum, only the part of each quantity above it is
                            // exported. For example, a minimum of 2 turns 3.5 into 1.50, while 1.5
                            // or exactly 2 skips the row.
                            if (MinimumExtraHours > 0)
                            {
                                try
                                {
                                    double ExtraHours = SharedUtils.GetDouble(dtExtraHours.Rows[x]["quantity"], 0);
                                    if (MinimumExtraHours > ExtraHours)
                                    {
                                        continue;
                                    }
                                    double calcSum = ExtraHours - MinimumExtraHours;
                                    if (calcSum > 0)
                                    {
                                        quantity = string.Format("{0:0.00}", calcSum);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }catch(Exception e2) { Shared.Log.Error("", e2); }
                            }

                            // The HR employee number is preferred. If it is blank after trimming,
                            // the internal number is used. The same rule is applied in the absence
                            // and vacation sections.
                            string number = dtExtraHours.Rows[x]["rhEmployeeNumber"].ToString().Trim();
                            if (dtExtraHours.Rows[x]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                            {
                                number = dtExtraHours.Rows[x]["number"].ToString();
                            }

                            double _backup = 0;
                            try
                            {
                                // The quantity is rounded to one decimal. A remainder such as 0.04
                                // rounds to 0 and is dropped by the check below, so the export
                                // never holds a zero duration.
                                _backup = Math.Round(SharedUtils.GetDouble( quantity, 0),1);
                            }catch(Exception e2) { Shared.Log.Error("", e2); }
                            if (_backup > 0)
                            {

                                _finalresult3.Rows.Add();
                                _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = number;
                                _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dtExtraHours.Rows[x]["emplName"];
                                _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dtExtraHours.Rows[x]["date"];
                                _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dtExtraHours.Rows[x]["code"];
                                // The duration is stored as text with exactly one decimal place;
                                // BuildConfFile1 pads it later.
                                _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = _backup.ToString("0.0");
                            }
                        }
                    }
                }
            }
            catch (Exception ee) {
                Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours SageForAccountants Soft", ee);
            }
            #endregion

            #region GetEmployeeDatePeriodAbsences
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || all)
                {
                    // Same inclusive period as the extra-hours query.
                    DataTable dt3 = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dt3 != null && dt3.Rows.Count > 0)
                    {
                        if (dt3 != null && dt3.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt3.Rows.Count; i++)
                            {
                                // Absence length is built from separate hours and minutes columns.
                                // Rows totalling zero minutes are skipped.
                                TimeSpan TotalCalc = new TimeSpan(Convert.ToInt32(dt3.Rows[i]["hours"]), Convert.ToInt32(dt3.Rows[i]["minutes"]), 0);
                                if (TotalCalc.TotalMinutes > 0)
                                {
                                    string number = dt3.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dt3.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                                    {
                                        number = dt3.Rows[i]["number"].ToString();
                                    }
                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = number;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dt3.Rows[i]["emplName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dt3.Rows[i]["startDate"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dt3.Rows[i]["codeReason"];

                                    string TotalDoms = "";
                                    // Durations are expressed in half-hour steps. Any minutes from
                                    // 1 to 30 give ",5", and more than 30 round up to the next
                                    // whole hour. For example, 2h20 gives "2,5", 2h45 gives "3,0"
                                    // and 2h00 gives "2,0".
                                    if (TotalCalc.Minutes != 0)
                                    {
                                        if (TotalCalc.Minutes > 30)
                                        {
                                            TotalDoms = ((int)TotalCalc.TotalHours + 1).ToString() + ",0";
                                        }
                                        else
                                        {
                                            TotalDoms = ((int)TotalCalc.TotalHours).ToString() + ",5";
                                        }
                                    }
                                    else
                                    {
                                        TotalDoms = ((int)TotalCalc.TotalHours).ToString() + ",0";
                                    }
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = TotalDoms;
                                }
                            }
                        }
                    }
                    dt3 = null;
                }
            }
            catch (Exception ee) {
                Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences SageForAccountants Soft", ee);
            }
            #endregion

            #region  GetEmployeeDatePeriodAbsences Primavera
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("3") == 0 || all)
                {
                    // The vacation query uses the same inclusive period as the sections above.
                    DataTable dt3 = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
                    if (dt3 != null && dt3.Rows.Count > 0)
                    {
                        if (dt3 != null && dt3.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt3.Rows.Count; i++)
                            {
                                DateTime startDate = Convert.ToDateTime(dt3.Rows[i]["startDate"]);
                                DateTime endDate = Convert.ToDateTime(dt3.Rows[i]["endDate"]);
                                int numberOfDays = Convert.ToInt32(dt3.Rows[i]["numberDays"]);
                                // The row is kept only when its start date falls within the
                                // selected dates, compared by day. Vacation rows that start before
                                // the period are not exported.
                                if (startDate.Date >= ASPxDateEdit1.Date.Date && startDate.Date <= ASPxDateEdit2.Date.Date)
                                {
                                    string number = dt3.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dt3.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                                    {
                                        number = dt3.Rows[i]["number"].ToString();
                                    }
                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = number;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dt3.Rows[i]["emplName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dt3.Rows[i]["startDate"];
                                    // Every vacation row gets the single configured vacation code
                                    // and a fixed duration of "8,0", whatever the row's own
                                    // length.
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = "8,0";
                                }
                            }
                        }
                    }
                    dt3 = null;
                }
            }
            catch (Exception ee) {
                Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Primavera Soft", ee);
            }
            #endregion
        }
        /// <summary>
        /// Works from the rows of the last consult. Without a consult, or with an empty result, it
        /// stops with an error box.
        /// </summary>
        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            if(_finalresult3.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }
            BuildConfFile1();
        }
        private void BuildConfFile1()
        {
            try
            {
                string titleVersionPT = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "PT"), "SageForAccountants");
                string titleVersionEN = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "EN"), "SageForAccountants");
                string titleVersionFR = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "FR"), "SageForAccountants");
                string titleVersionES = String.Format(Shared.Rm_GetString("ExportFilesIntegration", "ES"), "SageForAccountants");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, titleVersionPT, titleVersionEN, titleVersionFR, titleVersionES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // The timestamp in the name goes down to the minute. Radio values 1 and 2 add a
                // localized prefix, with spaces removed from the extra-hours text. "All" and
                // vacations keep the plain name.
                string filename = "SageForAccountants_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt";
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        {
                            filename = Resx.ExtraHrs.Replace(" ", "") + filename;
                            break;
                        }

                    case 2:
                        {
                            filename = Resx.Absences + filename;
                            break;
                        }
                }
                // The application root is given a trailing backslash so that the Downloads folder
                // path joins correctly.
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith(@"\"))
                    serverPath = serverPath + @"\";
                string folder = serverPath + @"Downloads\";
                try
                {
                    // CreateDirectory does nothing when the folder already exists. A failure is
                    // only logged, and the write below then fails and is reported by the outer
                    // catch.
                    Directory.CreateDirectory(folder);
                }catch(Exception e3) { Shared.Log.Error("", e3); }
                // File.CreateText replaces any existing file with the same name.
                StreamWriter swriter = File.CreateText(folder + filename);
                try
                {
                    string line = string.Empty;
                    string number = string.Empty;
                    string duration = string.Empty;
                    // The durations are read from the grid's bound table. ButtonImport_Click and
                    // Page_Load bind that table to _finalresult3, so its rows line up index by
                    // index with the rows read below.
                    DataTable dt = (DataTable)ASPxGridView1.DataSource;
                    for (int i = 0; i < _finalresult3.Rows.Count; i++)
                    {
                        number = _finalresult3.Rows[i]["Numero"].ToString();
                        // The employee number is left-padded with zeros to at least 5 characters.
                        // Longer numbers are kept as they are, so "42" becomes "00042".
                        while (number.Length < 5)
                        {
                            number = "0" + number;
                        }
                        line = number;
                        line += ";";
                        // Data holds the raw date from the source row and is written as eight
                        // digits, in the order day, month, year.
                        line += Convert.ToDateTime(_finalresult3.Rows[i]["Data"]).ToString("ddMMyyyy");
                        line += ";";
                        line += _finalresult3.Rows[i]["Codigo"].ToString();
                        line += ";";
                        duration = dt.Rows[i]["Duracao"].ToString();
                        // The duration is padded to 6 characters before the comma becomes a dot.
                        // For example, "1,5" becomes "0001,5" and then "0001.5", so a full line
                        // reads like "00042;<ddMMyyyy>;<code>;0001.5".
                        while (duration.Length < 6)
                        {
                            duration = "0" + duration;
                        }
                        line += duration.Replace(",", ".");
                        swriter.WriteLine(line);
                        line = string.Empty;
                    }
                    // The file is opened through the portal URL only if it exists on disk. A
                    // startup script opens it in a new browser window.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(folder + filename);
                    if (fileInfo.Exists)
                    {
                        string finalPath = TimeTrackLogic.PortalUrl + "Downloads/" + fileInfo.Name;
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + finalPath + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
                catch (Exception ee2)
                {
                    Shared.Log.Error("BuildConfFile1", ee2);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }
                // The writer is closed after both the success and the error path of the inner try,
                // which flushes the written lines to the file.
                if (swriter != null)
                {
                    swriter.Close();
                }
            }
            catch (Exception ee2)
            {
                Shared.Log.Error("BuildConfFile1", ee2);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
