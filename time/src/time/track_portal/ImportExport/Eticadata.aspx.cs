/*
 * Builds an export for the Eticadata integration from the time-tracking data, with one row per
 * overtime entry or absence for the employees ticked in a department tree over a date range.
 * Page_Load checks the session and the export licence, binds the tree and, on first load, creates
 * the empty result table. Consult (ButtonImport_Click) refills the shared _finalresult3 table
 * through loadData and AddEmployeeRows and binds it to the grid. The two create buttons then read
 * that same table, so a consult must run first. One writes a semicolon-separated text file and the
 * other writes an Excel summary with totals per employee and code, and each opens the file in a
 * new browser window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using time.track.utils.Shared;

namespace time.track_portal.ImportExport
{
    /// <summary>
    /// Web page whose grid, text file and Excel workbook all read the one _finalresult3 table, and
    /// that table is refilled only by the consult button.
    /// </summary>
    public class Eticadata : BasePage
    {
        /// <summary>
        /// Not a designer field: Page_Load looks up the tree inside the ddNodes drop-down template
        /// on each request and keeps the result here.
        /// </summary>
        private ASPxTreeList TreeDeps;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel MainGridPanel;
        protected System.Web.UI.WebControls.Image ImageTitle;
        protected System.Web.UI.WebControls.Label Label28;
        protected ASPxLabel ASPxLabel3;
        protected ASPxRadioButtonList ASPxRadioButtonList1;
        protected System.Web.UI.WebControls.Label Label3;
        protected ASPxLabel ASPxLabel2;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabel5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected ASPxDateEdit ASPxDateEdit1;
        protected ASPxLabel ASPxLabel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected ASPxDateEdit ASPxDateEdit2;
        protected ASPxButton ButtonImport;
        protected ASPxGridView ASPxGridView1;
        protected ASPxButton ButtonCreate;
        protected ASPxButton ASPxButtonCreateExcel;

        #region Events of Page
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to login with the current
            // path, and nothing else in the handler runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // The tree sits inside the drop-down edit's template, so it is reached through
            // FindControl rather than declared directly.
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }

            // Binding happens on every request, before the first-load branch, so that loadData's
            // GetSelectedNodes runs against a bound tree on postbacks.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Cloud installs skip the licence check; on-premise installs need the exportation
            // module, or the page shows the warning with HomeUrl and stops.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // First-load only: writes a view audit in four languages, sets the date editors
                // from the stored filters that a previous consult saved, creates the empty table
                // and marks the selected employees in the tree.
                TreeDeps.ExpandAll();
                string messagePT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "Eticadata");
                string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "Eticadata");
                string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "Eticadata");
                string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "Eticadata");                
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;
                LoadInitialData();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the table kept from the last
                // consult, so paging and the create buttons still see the same rows.
                if (_finalresult3 != null)
                {
                    ASPxGridView1.DataSource = _finalresult3;
                    ASPxGridView1.DataBind();
                }
            }
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Localises the page labels, the three export-type options and the grid texts. Items 0, 1
        /// and 2 correspond to all, overtime and absences, the order AddEmployeeRows expects
        /// through the values "0", "1" and "2".
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ASPxLabel3.Text = Resx.ExportType + ':';
            ASPxRadioButtonList1.Items[0].Text = Resx.AllM;
            ASPxRadioButtonList1.Items[1].Text = Resx.ExtraHours;
            ASPxRadioButtonList1.Items[2].Text = Resx.Absences;
            ASPxLabel1.Text = Resx.EndDate + ':';
            ASPxLabel5.Text = Resx.StartDate + ':';
            ASPxLabel2.Text = Resx.Employees + ':';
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

            // Captions are matched by column Name, not by position. Each grid column must be a
            // GridViewDataTextColumn, or the cast throws.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Numero"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Number;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Funcionario"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Data"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Date;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Codigo"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Code;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Duracao"))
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
        /// Creates the result table. The first five columns are what the grid and text file show.
        /// "reason" and the TimeSpan "total" are kept for the Excel summary, where totals are added
        /// together per employee and code.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult3 = new DataTable();
            _finalresult3.Columns.Add("Numero", typeof(string));
            _finalresult3.Columns.Add("Funcionario", typeof(string));
            _finalresult3.Columns.Add("Data", typeof(string));
            _finalresult3.Columns.Add("Codigo", typeof(string));
            _finalresult3.Columns.Add("Duracao", typeof(string));
            _finalresult3.Columns.Add("reason", typeof(string));
            _finalresult3.Columns.Add("total", typeof(TimeSpan));
        }
        #endregion

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // The end date must not be before the start date. Equal dates are accepted and give a
            // one-day range.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }
            // The selection list is rebuilt and the table cleared (its columns stay) before
            // loading, so a new consult never adds to the previous rows.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            _finalresult3.Clear();
            loadData();
            // An empty result only shows a notice; the audit entry and grid bind below still run.
            if (_finalresult3.Rows.Count == 0)
            {
                ShowAlertBox(Resx.NoDataToDisplayCheckIfHaveCodesParameterized, "Info", "");
            }
            string messagePT = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "PT"), "Eticadata",
                ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "EN"), "Eticadata",
                ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "FR"), "Eticadata",
                ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ConsultEticadata", "ES"), "Eticadata",
                ASPxRadioButtonList1.SelectedItem.Text, ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES,
                TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
            ASPxGridView1.DataSource = _finalresult3;
            ASPxGridView1.DataBind();
        }

        /// <summary>
        /// Only selected tree nodes whose key appears in loggedEmployeeEmployees.idEmployees are
        /// exported. Other nodes, for example department nodes or employees outside that set, are
        /// skipped.
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode selectedNode in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", selectedNode.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(selectedNode.Key);
                    AddEmployeeRows(selectedNode.Key);
                }
            }
        }

        /// <summary>
        /// Adds the rows for one employee to _finalresult3. The overtime and absence parts are in
        /// separate try blocks, so an error in the first is logged and the second still runs.
        /// </summary>
        private void AddEmployeeRows(string idEmployee)
        {
            bool exportAll = false;
            try
            {
                // Value "0" means all types, and exportAll then enables both the overtime block and the
                // absence block. "1" means overtime only, and "2" means absences only.
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("0") == 0)
                {
                    exportAll = true;
                }
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("1") == 0 || exportAll)
                {
                    DataTable dtall = null;
                    // The end bound is the end day at 23:59:59, so entries anywhere on the last
                    // selected day are included.
                    dtall = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "");
                    if (dtall != null && dtall.Rows.Count > 0)
                    {
                        int minExtraHours = 0;

                        try
                        {
                            DataTable dtEmployeesParameters = TimeTrackLogic.Logic.DbMethods.GetEmployeesParameters(idEmployee);
                            if (dtEmployeesParameters != null && dtEmployeesParameters.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtEmployeesParameters.Rows.Count; i++)
                                {
                                    if (dtEmployeesParameters.Rows[i]["name"].ToString() == "minExtraHoursToExport")
                                    {
                                        minExtraHours = Convert.ToInt32(dtEmployeesParameters.Rows[i]["value"]);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            time.track.utils.Shared.Log.Error("", ex);
                        }
                        for (int i = 0; i < dtall.Rows.Count; i++)
                        {
                            DateTime day = Convert.ToDateTime(dtall.Rows[i]["date"]);
                            // Approval is read from the first row of that day's work summary.
                            DataTable dtExtraHoursApprove = TimeTrackLogic.Logic.DbMethods.GetWorkResume(day.Date, day.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
                            // Nocturnal overtime is exported without approval; every other type
                            // needs the day's extraHoursAproved flag to be true.
                            if (dtall.Rows[i]["idTypeExtraHours"].ToString() == Oids.oidTypeExtraHoursNocturnal ||
                                (dtExtraHoursApprove != null && dtExtraHoursApprove.Rows.Count > 0 && Convert.ToBoolean(dtExtraHoursApprove.Rows[0]["extraHoursAproved"])))
                            {
                                string strExtraHours = dtall.Rows[i]["quantity"].ToString();
                                // With a threshold, only the part above it is exported. For
                                // example, quantity 3.4 with threshold 2 exports 1.4. A quantity
                                // below or equal to the threshold is skipped entirely.
                                if (minExtraHours > 0)
                                {
                                    try
                                    {
                                        double dExtraHours = SharedUtils.GetDouble(dtall.Rows[i]["quantity"], 0);
                                        if (minExtraHours > dExtraHours)
                                        {
                                            continue;
                                        }

                                        double dResult = dExtraHours - minExtraHours;
                                        if (dResult > 0)
                                        {
                                            strExtraHours = String.Format("{0:0.00}", dResult);
                                        }
                                        else
                                            continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        time.track.utils.Shared.Log.Error("", ex);
                                    }
                                }

                                // The HR employee number is preferred; when it is blank after
                                // trimming, the internal number is used instead.
                                string employeeNumber = dtall.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                if (dtall.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                                    employeeNumber = dtall.Rows[i]["number"].ToString();
                                double extraHoursDouble = 0;
                                try
                                {
                                    // Rounded to one decimal. A value that rounds to 0.0, such as
                                    // 0.04, is dropped by the check below.
                                    extraHoursDouble = Math.Round(SharedUtils.GetDouble(strExtraHours, 0), 1);
                                }
                                catch (Exception ex)
                                {
                                    time.track.utils.Shared.Log.Error("", ex);
                                }
                                if (extraHoursDouble > 0)
                                {
                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = employeeNumber;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dtall.Rows[i]["emplName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dtall.Rows[i]["date"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dtall.Rows[i]["code"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = extraHoursDouble.ToString("0.0");
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["reason"] = dtall.Rows[i]["description"];
                                    // Stored as a TimeSpan so the Excel summary can add durations,
                                    // for example 1.5 becomes 1:30.
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["total"] = TimeSpan.FromHours(extraHoursDouble);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodExtraHours Eticadata Soft", ex);
            }
            // Runs for type "2" or for "all". The flag in the last argument of the absence query
            // is passed as true.
            try
            {
                if (ASPxRadioButtonList1.Value.ToString().CompareTo("2") == 0 || exportAll)
                {
                    var dtall = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                    if (dtall != null && dtall.Rows.Count > 0)
                    {
                        if (dtall != null && dtall.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtall.Rows.Count; i++)
                            {
                                // Absence length comes from separate hour and minute columns.
                                // Entries of zero minutes are not exported.
                                TimeSpan totalT2 = new TimeSpan(Convert.ToInt32(dtall.Rows[i]["hours"]), Convert.ToInt32(dtall.Rows[i]["minutes"]), 0);
                                if (totalT2.TotalMinutes > 0)
                                {
                                    string employeeNumber = dtall.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                                    if (dtall.Rows[i]["rhEmployeeNumber"].ToString().Trim() == String.Empty)
                                        employeeNumber = dtall.Rows[i]["number"].ToString();

                                    _finalresult3.Rows.Add();
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Numero"] = employeeNumber;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Funcionario"] = dtall.Rows[i]["emplName"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Data"] = dtall.Rows[i]["startDate"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Codigo"] = dtall.Rows[i]["codeReason"];
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["reason"] = dtall.Rows[i]["reasonName"];
                                    string tDur = "";
                                    // Day-based absences are exported as a fraction of the
                                    // scheduled day. The default is "1.0", which stays when no
                                    // schedule is found.
                                    if (Convert.ToBoolean(dtall.Rows[i]["exportedInDays"]))
                                    {
                                        tDur = "1.0";
                                        DataTable dtSchedule;
                                        bool dayOff, holiday;
                                        if (TimeTrackLogic.Logic.Core.HasEmployeeSchedule(dtall.Rows[i]["idEmployee"].ToString(), Convert.ToDateTime(dtall.Rows[i]["startDate"]), out dtSchedule, out dayOff, out holiday))
                                        {
                                            var workHours = Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]);
                                            // The schedule's minWorkHours is read as a DateTime
                                            // and only its hour and minute are used. Example: a
                                            // 4:00 absence on an 8:00 schedule gives 0.5, which
                                            // the "{0:.0}" format writes as ".5". The comma
                                            // replace keeps a dot separator in cultures that use a
                                            // comma.
                                            if (workHours.Hour == totalT2.Hours && workHours.Minute == totalT2.Minutes)
                                                tDur = "1.0";
                                            else
                                            {
                                                TimeSpan span = new TimeSpan(workHours.Hour, workHours.Minute, 0);
                                                double spanTotalHours = totalT2.TotalHours / span.TotalHours;
                                                spanTotalHours = Math.Round(spanTotalHours, 1);
                                                tDur = String.Format("{0:.0}", spanTotalHours).Replace(",", ".");
                                            }
                                        }


                                    }
                                    else if (totalT2.Minutes != 0)
                                    {
                                        // Hour-based absences are rounded to half hours. For
                                        // example, 3:45 becomes "4.0" (total 4:00), 3:10 becomes
                                        // "3.5" (total 3:30), and 3:00 stays "3.0". The total is
                                        // changed to match, so the Excel sum agrees with the file.
                                        if (totalT2.Minutes > 30)
                                        {
                                            tDur = ((int)totalT2.Hours + 1) + ".0";
                                            totalT2 = new TimeSpan((int)totalT2.Hours + 1, 0, 0);
                                        }
                                        else
                                        {
                                            tDur = ((int)totalT2.Hours) + ".5";
                                            totalT2 = new TimeSpan((int)totalT2.Hours, 30, 0);
                                        }
                                    }
                                    else
                                    {
                                        tDur = ((int)totalT2.Hours) + ".0";
                                        totalT2 = new TimeSpan((int)totalT2.Hours, 0, 0);
                                    }
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["Duracao"] = tDur;
                                    _finalresult3.Rows[_finalresult3.Rows.Count - 1]["total"] = totalT2;
                                }
                            }
                        }

                        dtall = null;
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Adding GetEmployeeDatePeriodAbsences Eticadata Soft", ex);
            }

        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // The file is built from the last consult's table, so an empty table stops here with
            // an error alert.
            if (_finalresult3.Rows.Count == 0)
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
                string messagePT = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "PT"), "Eticadata");
                string messageEN = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "EN"), "Eticadata");
                string messageFR = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "FR"), "Eticadata");
                string messageES = string.Format(time.track.logic.Shared.Rm_GetString("ExportFilesIntegration", "ES"), "Eticadata");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES,
                    TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                // A minute-level timestamp and a GUID in "N" format keep names distinct when files
                // are created in the same minute.
                var nameFile = "Eticadata_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + "_" + Guid.NewGuid().ToString("N") + ".txt";
                // Type 1 is prefixed with the overtime label with its spaces removed, and type 2
                // with the absences label; "all" (0) gets no prefix.
                switch (Convert.ToInt32(ASPxRadioButtonList1.Value))
                {
                    case 1:
                        nameFile = Resx.ExtraHrs.Replace(" ", "") + nameFile;
                        break;
                    case 2:
                        nameFile = Resx.Absences + nameFile;
                        break;
                }
                // Files go under the site's physical root in Downloads, which is the same folder
                // the download URL below points to. CreateDirectory does nothing if the folder
                // already exists; a failure there is only logged.
                string route = System.Web.HttpContext.Current.Server.MapPath("~");
                if (!route.EndsWith("\\")) route += "\\";
                var DownloadsPath = route + @"Downloads\";
                try
                {
                    Directory.CreateDirectory(DownloadsPath);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("", ex);
                }

                StreamWriter sw = File.CreateText(DownloadsPath + nameFile);
                string saux;
                string saux1;
                try
                {
                    // Durations are read from the grid's data source, which Page_Load and
                    // ButtonImport_Click bind to _finalresult3, so row y matches row y of that
                    // table.
                    DataTable dtEntries = (DataTable)ASPxGridView1.DataSource;
                    for (int y = 0; y < _finalresult3.Rows.Count; y++)
                    {
                        //NUMERO;DATA;CODIGO;DURACAO
                        saux1 = _finalresult3.Rows[y]["Numero"].ToString();
                        // The employee number is left-padded with zeros to five characters, so
                        // "42" becomes "00042". Longer numbers are left as they are.
                        while (saux1.Length < 5) { saux1 = "0" + saux1; }
                        saux = saux1;
                        saux += ";";
                        // The date is written as day, month and four-digit year with no
                        // separators.
                        saux += Convert.ToDateTime(_finalresult3.Rows[y]["Data"]).ToString("ddMMyyyy");
                        saux += ";";
                        saux += _finalresult3.Rows[y]["Codigo"].ToString();
                        saux += ";";
                        saux1 = dtEntries.Rows[y]["Duracao"].ToString();
                        // The duration is padded to six characters, so "2.5" becomes "0002.5" and
                        // ".5" becomes "0000.5". Any comma is then turned into a dot.
                        while (saux1.Length < 6) { saux1 = "0" + saux1; }
                        saux += saux1.Replace(",", ".");
                        sw.WriteLine(saux);
                        saux = string.Empty;
                    }

                    FileInfo fi = new FileInfo(DownloadsPath + nameFile);
                    if (fi.Exists)
                    {
                        // The startup script opens the file's portal URL in a new window once the
                        // response reaches the browser.
                        string urlDownload = TimeTrackLogic.PortalUrl + "Downloads/" + fi.Name; 
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlDownload + "','_blank');", true);
                    }
                    ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");
                    if (dtEntries != null)
                        dtEntries.Dispose();
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                    ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                }

                // The writer is closed after both success and a caught error inside, so the file
                // is flushed before it is downloaded.
                if (sw != null)
                    sw.Close();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("BuildConfFile1", ex);
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }

        protected void ASPxButtonCreateExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // With no consulted rows, nothing is written and no message is shown.
                if (_finalresult3 != null && _finalresult3.Rows.Count > 0)
                {

                    string route = System.Web.HttpContext.Current.Server.MapPath("~");
                    if (!route.EndsWith("\\"))
                        route += "\\";
                    // A seconds-level timestamp names the workbook, which goes in the Excel
                    // subfolder of Downloads.
                    string fileName = route + @"Downloads\Excel" + "\\Eticadata_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                    // Criar o objeto XLWorkbook
                    using (XLWorkbook wb = new XLWorkbook())
                    {

                    // Criar Datatable de sumarização
                    DataTable summary = new DataTable();
                    summary.Columns.Add("Número", typeof(string));
                    summary.Columns.Add("Nome funcionario", typeof(string));
                    summary.Columns.Add("Codigo", typeof(string));
                    summary.Columns.Add("Descrição", typeof(string));
                    summary.Columns.Add("Quantidade (H)", typeof(TimeSpan));

                    // Percorrer datatable principal
                    foreach (DataRow item in _finalresult3.Rows)
                    {
                        // Groups by employee number and code. The first row for a pair sets the
                        // name and description, and later rows only add to the total. For example,
                        // absences of 3:30 and 4:00 with the same code give 7:30.
                        DataRow[] dr = summary.Select($"Número = '{item["Numero"]}' AND Codigo = '{item["Codigo"]}'");
                        if (dr.Length == 0)
                        {
                            summary.Rows.Add(
                                item["Numero"].ToString(),
                                item["Funcionario"].ToString(),
                                item["Codigo"].ToString(),
                                item["reason"].ToString(),
                                item["total"]
                            );
                        }
                        else
                        {
                            TimeSpan valor = (TimeSpan)item["total"];
                            dr[0]["Quantidade (H)"] = valor.Add((TimeSpan)dr[0]["Quantidade (H)"]);
                        }
                    }

                    // The summary table becomes the worksheet. Two rows are then inserted above
                    // it: row 1 holds the "Periodo" label with the start and end dates, and row 2
                    // is left empty.
                    var worksheetSummary = wb.Worksheets.Add(summary, "Eticadata");
                    worksheetSummary.Row(1).InsertRowsAbove(2);
                    worksheetSummary.Row(1).Cell(1).Value = "Periodo";
                    worksheetSummary.Row(1).Cell(2).Value = ASPxDateEdit1.Date;
                    worksheetSummary.Row(1).Cell(3).Value = ASPxDateEdit2.Date;
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(fileName);
                    }
                    FileInfo fi = new FileInfo(fileName);
                    if (fi.Exists)
                    {
                        string urlDownload = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                        // Uses the same open-in-new-window script as the text file, pointing to
                        // the Excel subfolder URL.
                        System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlDownload + "','_blank');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged, and an error message is shown to the user.
                time.track.utils.Shared.Log.Error("", ex);
                // The same error alert as the text export is shown for any failure while building
                // or saving the workbook.
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
            }
        }
    }
}
