/*
 * Builds a presence report for the employees picked in a department tree over a date range and can
 * export it to an Excel file. Page_Load checks the session and licence, binds the tree on every
 * request and, on first load, sets the dates and an empty result table. ButtonImport_Click fills
 * _finalresult34, the table the grid and the export share: loadData turns the tree selection into
 * an id list, and each worked day's movements become time-interval rows, followed by absences that
 * count as presence. ButtonCreate_Click needs rows from an earlier consult; BuildConfFile1 copies
 * them into a workbook in a new download folder and opens it in a new browser window.
 */
using time.track.logic.Resources.Localization;
using System;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System.Data;
using time.track.logic;
using ClosedXML.Excel;
using System.IO;
using System.Collections.Generic;
using time.track.utils;
using ExcelDataReader;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Web.UI;
using DataLayer;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Shared = time.track.utils.Shared;
using static time.track.logic.Shared;

namespace time.track_portal.ImportExport
{
    public partial class GerhupPresences : BasePage
    {
        /// <summary>
        /// Tree inside the ddNodes drop-down. ASP.NET creates a new page object per request, so
        /// this field is null at the start of each request and Page_Load looks it up with
        /// FindControl.
        /// </summary>
        ASPxTreeList TreeDeps;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to login, and nothing else
            // runs for this request.
            if (this.Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
            }
           
            // The tree is bound on every request, postbacks included, so its nodes and selection
            // are in place before the click handlers call GetSelectedNodes.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Only non-cloud installs check the licence flag. The return also skips the grid
            // rebinding below.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Cleared on each request so loadData starts from an empty string and builds the id
            // list from the current selection alone.
            listEmployees = "";

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                // Restores the filter dates that ButtonImport_Click last saved.
                ASPxDateEdit1.Date = StartDateFilters;
                ASPxDateEdit2.Date = EndDateFilters;

                // The same audit text is formatted in four languages, each from the "ViewPage"
                // pattern with the page name filled in.
                string pageUrl = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("GerhupPresences", "PT"));
                string pageUrlEn = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("GerhupPresences", "EN"));
                string pageUrlFr = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("GerhupPresences", "FR"));
                string pageUrlEs = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("GerhupPresences", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pageUrl, pageUrlEn, pageUrlFr, pageUrlEs, loggedIdUser, "Portal");

                // Gives the grid an empty table with the right columns until a consult is run.
                LoadInitialData();
                // check employees selected on tree.
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);
            }
            else // is Callback or PostBack
            {
                // On callbacks and postbacks, rows built earlier are bound again so the grid can
                // page and group without a new query.
                if (_finalresult34 != null)
                {
                    ASPxGridView1.DataSource = _finalresult34;
                    ASPxGridView1.DataBind();
                }
            }
        }

        /// <summary>
        /// Sets the language first, then writes localized texts on labels, buttons, grid messages
        /// and chosen column captions.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            Label28.Text = Resx.GerhupPresences;
            ASPxLabel1.Text = Resx.EndDate + ":";
            ASPxLabel5.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.Employees + ":";

            ButtonImport.Text = Resx.Consult;
            ButtonCreate.Text = Resx.CreateFile;
            ASPxCheckBoxDiscount.Text = Resx.ExportExtraFields;

            //traduzir tabela
            ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
            // Grid texts for the group panel, empty state, loading panel and pager.
            ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Each grid column is cast to GridViewDataTextColumn, so a column of another type
            // would throw here. Columns whose names are not matched keep their markup captions,
            // and beginDate and beginTime both get the same caption.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("professionalSituation"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.ProfessionalSituation;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("beginDate"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Home;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("beginTime"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Home;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("endTime"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.End;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("comments"))
                {
                    ASPxGridView1.Columns[i].Caption = Resx.Justification;
                }
            }
        }

        /// <summary>
        /// The initial state is just the empty result table.
        /// </summary>
        private void LoadInitialData()
        {
            BuildFinalTable();
        }

        /// <summary>
        /// Replaces _finalresult34 with a new table of eleven string columns. Dates and times are
        /// stored already formatted as text, in the same shape the export copies.
        /// </summary>
        private void BuildFinalTable()
        {
            _finalresult34 = new DataTable();
            _finalresult34.Rows.Clear();
            _finalresult34.Columns.Clear();
            _finalresult34.Columns.Add("professionalSituation", typeof(string));
            _finalresult34.Columns.Add("beginDate", typeof(string));
            _finalresult34.Columns.Add("endDate", typeof(string));
            _finalresult34.Columns.Add("code", typeof(string));
            _finalresult34.Columns.Add("hours", typeof(string));
            _finalresult34.Columns.Add("beginTime", typeof(string));
            _finalresult34.Columns.Add("endTime", typeof(string));
            _finalresult34.Columns.Add("compensation", typeof(string));
            _finalresult34.Columns.Add("fundament", typeof(string));
            _finalresult34.Columns.Add("name", typeof(string));
            _finalresult34.Columns.Add("comments", typeof(string));
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Equal dates are allowed; only an end date before the start date is refused.
            if (ASPxDateEdit2.Date < ASPxDateEdit1.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // The selection list is recreated, and the dates are saved so a later first load shows
            // them again.
            ListEmployeesSelected = new List<string>();
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            try
            {
                // Starting from a fresh table means a second consult never appends to the rows of
                // the first.
                BuildFinalTable();

                loadData();

                DataLayer.DataLayer BLL = TimeTrackLogic.Logic.DbMethods;
                // The range runs from the start day at midnight to the last second of the end day;
                // for example, 1 to 3 March queries 01.03 00:00:00 to 03.03 23:59:59.
                // listEmployees is the quoted, comma-separated id string built by loadData.
                DataTable dtWorkResume = BLL.GetWorkResume(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", listEmployees, false, false, true, true, false, false);
                if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
                {
                    // Each row is one employee on one date, and every row added for it uses that
                    // date as both begin and end date.
                    for (int j = 0; j < dtWorkResume.Rows.Count; j++)
                    {
                        DateTime date = Convert.ToDateTime(dtWorkResume.Rows[j]["date"]);
                        string idEmployee = dtWorkResume.Rows[j]["idEmployee"].ToString();
                        string dtBeginDate = date.ToString("dd.MM.yyyy");
                        string dtEndDate = date.ToString("dd.MM.yyyy");
                        string dtBeginTime = "";
                        string dtEndTime = "";

                        // The code is left-padded with zeros to four characters, so "12" becomes
                        // "0012" and an empty value "0000"; longer values are kept as they are.
                        string code = dtWorkResume.Rows[j]["validationObs"].ToString();
                        for (;code.Length < 4;)
                        {
                            code = "0" + code;
                        }

                        string compensation = dtWorkResume.Rows[j]["compensation"].ToString();
                        string fundament = dtWorkResume.Rows[j]["fundament"].ToString();
                        bool isHoliday = TimeTrackLogic.Logic.Core.GetHolidayFromWorkResume(dtWorkResume.Rows[j], date, idEmployee);

                        DataTable dtLineTimeConfiguration = new DataTable();
                        // Fills dtLineTimeConfiguration with that day's schedule line through the
                        // ref parameter, alongside the day's movements.
                        DataTable dtMovements = TimeTrackLogic.Logic.Core.GetMovimentsFromDate(date, idEmployee, true, DateTime.Now, DateTime.Now, DateTime.Now, false, ref dtLineTimeConfiguration);

                        // On a scheduled day that is not a holiday, only time outside the schedule
                        // is reported, and the pairing loop below is skipped. On any other day,
                        // every entry/exit pair is reported.
                        if (dtLineTimeConfiguration != null && dtLineTimeConfiguration.Rows.Count > 0 && !isHoliday)
                        {
                            // Schedule entry and exit keep only their clock time and are placed on
                            // the report date.
                            DateTime entryHour = Convert.ToDateTime(dtLineTimeConfiguration.Rows[0]["entryHour"]);
                            entryHour = new DateTime(date.Year, date.Month, date.Day, entryHour.Hour, entryHour.Minute, entryHour.Second);
                            DateTime exitHour = Convert.ToDateTime(dtLineTimeConfiguration.Rows[0]["exitHour"]);
                            exitHour = new DateTime(date.Year, date.Month, date.Day, exitHour.Hour, exitHour.Minute, exitHour.Second);

                            DateTime startEntryHour = entryHour;
                            DateTime stopExitHour = exitHour;
                            
                            //Se o param des horas extras por tolerancia está ativo, adiciona o periodo de tolerancia
                            if (TimeTrackLogic.Logic.Parameters.ParametersDto.ExtraHoursDiscountTolerancePeriod)
                            {
                                // The tolerance values are read as times of day and used as
                                // durations: hours, minutes and seconds are subtracted from entry
                                // and added to exit.
                                DateTime minutesTolleranceBeginDay = Convert.ToDateTime(dtLineTimeConfiguration.Rows[0]["startEntryHour"]);
                                DateTime minutesTolleranceEndDay = Convert.ToDateTime(dtLineTimeConfiguration.Rows[0]["stopExitHour"]);

                                //Desconta o periodo de tolerancia a entrada
                                startEntryHour = startEntryHour.AddHours(minutesTolleranceBeginDay.Hour * -1);
                                // Example: entry 09:00 with tolerance 00:15 gives 08:45, and exit
                                // 18:00 with 00:10 gives 18:10.
                                startEntryHour = startEntryHour.AddMinutes(minutesTolleranceBeginDay.Minute * -1);
                                startEntryHour = startEntryHour.AddSeconds(minutesTolleranceBeginDay.Second * -1);
                                //Adiciona o periodo de tolerancia a saida
                                stopExitHour = stopExitHour.AddHours(minutesTolleranceEndDay.Hour);
                                stopExitHour = stopExitHour.AddMinutes(minutesTolleranceEndDay.Minute);
                                stopExitHour = stopExitHour.AddSeconds(minutesTolleranceEndDay.Second);
                            }

                            // Only the clock time is kept, anchored again on the report date, so
                            // the window always lies on that date.
                            startEntryHour = new DateTime(date.Year, date.Month, date.Day, startEntryHour.Hour, startEntryHour.Minute, startEntryHour.Second);
                            stopExitHour = new DateTime(date.Year, date.Month, date.Day, stopExitHour.Hour, stopExitHour.Minute, stopExitHour.Second);

                            foreach (DataRow row in dtMovements.Rows)
                            {
                                DateTime hour = Convert.ToDateTime(row["date"]);

                                // An entry earlier than the widened entry time yields an interval
                                // from the movement to the scheduled entry. With the example
                                // above, 08:30 gives 08:30–09:00, while 08:50 gives nothing.
                                if ((row["movimentType"].ToString() == Oids.oidMovimentsTypeEntryExtraHours || row["movimentType"].ToString() == Oids.oidMovimentsTypeEntryWork) && hour < startEntryHour)
                                {
                                    dtBeginTime = hour.ToString("HH:mm");
                                    dtEndTime = entryHour.ToString("HH:mm");

                                    // Both times are compared at minute precision, so an interval
                                    // that rounds to zero minutes is not added.
                                    if (dtBeginTime != dtEndTime)
                                    {
                                        // The index is taken before Add appends a blank row, so it
                                        // points at the new row. hours and comments stay empty for
                                        // movement rows.
                                        int iAddr = _finalresult34.Rows.Count;
                                        _finalresult34.Rows.Add();
                                        _finalresult34.Rows[iAddr]["professionalSituation"] = dtWorkResume.Rows[j]["numberProfessionalSituation"];
                                        _finalresult34.Rows[iAddr]["beginDate"] = dtBeginDate;
                                        _finalresult34.Rows[iAddr]["endDate"] = dtBeginDate;
                                        _finalresult34.Rows[iAddr]["code"] = code;
                                        _finalresult34.Rows[iAddr]["hours"] = "";
                                        _finalresult34.Rows[iAddr]["beginTime"] = dtBeginTime;
                                        _finalresult34.Rows[iAddr]["endTime"] = dtEndTime;
                                        _finalresult34.Rows[iAddr]["compensation"] = compensation;
                                        _finalresult34.Rows[iAddr]["fundament"] = fundament;
                                        _finalresult34.Rows[iAddr]["name"] = dtWorkResume.Rows[j]["emplName"];
                                        _finalresult34.Rows[iAddr]["comments"] = "";
                                    }
                                }
                                else if ((row["movimentType"].ToString() == Oids.oidMovimentsTypeExitExtraHours || row["movimentType"].ToString() == Oids.oidMovimentsTypeExitWork) && hour > stopExitHour)
                                {
                                    // An exit later than the widened exit time yields an interval
                                    // from the scheduled exit to the movement, e.g. 19:00 gives
                                    // 18:00–19:00.
                                    dtBeginTime = exitHour.ToString("HH:mm");
                                    dtEndTime = hour.ToString("HH:mm");

                                    if (dtBeginTime != dtEndTime)
                                    {
                                        int iAddr = _finalresult34.Rows.Count;
                                        _finalresult34.Rows.Add();
                                        _finalresult34.Rows[iAddr]["professionalSituation"] = dtWorkResume.Rows[j]["numberProfessionalSituation"];
                                        _finalresult34.Rows[iAddr]["beginDate"] = dtBeginDate;
                                        _finalresult34.Rows[iAddr]["endDate"] = dtBeginDate;
                                        _finalresult34.Rows[iAddr]["code"] = code;
                                        _finalresult34.Rows[iAddr]["hours"] = "";
                                        _finalresult34.Rows[iAddr]["beginTime"] = dtBeginTime;
                                        _finalresult34.Rows[iAddr]["endTime"] = dtEndTime;
                                        _finalresult34.Rows[iAddr]["compensation"] = compensation;
                                        _finalresult34.Rows[iAddr]["fundament"] = fundament;
                                        _finalresult34.Rows[iAddr]["name"] = dtWorkResume.Rows[j]["emplName"];
                                        _finalresult34.Rows[iAddr]["comments"] = "";
                                    }
                                }
                            }

                            // Skips the pairing below, which applies only to holidays and days
                            // without a schedule line.
                            continue;
                        }

                        // The exit flag marks that the current movement closed a pair.
                        DateTime entryDateTime = DateTime.Now;
                        DateTime exitDateTime = DateTime.Now;
                        bool exit = false;

                        // Entry types set the start and exit types set the end. Each exit emits
                        // one interval from the latest entry, so 08:00, 12:00, 13:00, 17:30 gives
                        // 08:00–12:00 and 13:00–17:30, and a second entry in a row replaces the
                        // first.
                        foreach (DataRow row in dtMovements.Rows)
                        {
                            if (row["movimentType"].ToString() == Oids.oidMovimentsTypeEntryAfterBreak || row["movimentType"].ToString() == Oids.oidMovimentsTypeEntryExtraHours || row["movimentType"].ToString() == Oids.oidMovimentsTypeEntryWork)
                            {
                                entryDateTime = Convert.ToDateTime(row["date"]);
                                exit = false;
                            }
                            else if (row["movimentType"].ToString() == Oids.oidMovimentsTypeExitExtraHours || row["movimentType"].ToString() == Oids.oidMovimentsTypeExitForBreak || row["movimentType"].ToString() == Oids.oidMovimentsTypeExitWork)
                            {
                                exitDateTime = Convert.ToDateTime(row["date"]);
                                exit = true;
                            }

                            if (exit)
                            {
                                // Reset at once so a following movement of another type does not
                                // emit the same pair again.
                                exit = false;

                                dtBeginTime = entryDateTime.ToString("HH:mm");
                                dtEndTime = exitDateTime.ToString("HH:mm");

                                if (dtBeginTime != dtEndTime)
                                {
                                    int iAddr = _finalresult34.Rows.Count;
                                    _finalresult34.Rows.Add();
                                    _finalresult34.Rows[iAddr]["professionalSituation"] = dtWorkResume.Rows[j]["numberProfessionalSituation"];
                                    _finalresult34.Rows[iAddr]["beginDate"] = dtBeginDate;
                                    _finalresult34.Rows[iAddr]["endDate"] = dtBeginDate;
                                    _finalresult34.Rows[iAddr]["code"] = code;
                                    _finalresult34.Rows[iAddr]["hours"] = "";
                                    _finalresult34.Rows[iAddr]["beginTime"] = dtBeginTime;
                                    _finalresult34.Rows[iAddr]["endTime"] = dtEndTime;
                                    _finalresult34.Rows[iAddr]["compensation"] = compensation;
                                    _finalresult34.Rows[iAddr]["fundament"] = fundament;
                                    _finalresult34.Rows[iAddr]["name"] = dtWorkResume.Rows[j]["emplName"];
                                    _finalresult34.Rows[iAddr]["comments"] = "";
                                }
                            }
                        }
                    }
                }

                // Absences are read for the same id list and date range, and their rows come after
                // all movement rows.
                DataTable dtEmployeesAbsences = BLL.GetEmployeesAbsencesByList(listEmployees, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), true);
                if (dtEmployeesAbsences != null && dtEmployeesAbsences.Rows.Count > 0)
                {
                    for (int i = 0; i < dtEmployeesAbsences.Rows.Count; i++)
                    {
                        // Absences not flagged countAsPresence are left out of the report.
                        if (Convert.ToBoolean(dtEmployeesAbsences.Rows[i]["countAsPresence"]))
                        {
                            int iAddr = _finalresult34.Rows.Count;

                            // Absence rows carry their own start and end dates, so one row can
                            // span several days.
                            int hours = Convert.ToInt32(dtEmployeesAbsences.Rows[i]["hours"]);
                            int minutes = Convert.ToInt32(dtEmployeesAbsences.Rows[i]["minutes"]);
                            DateTime d1 = Convert.ToDateTime(dtEmployeesAbsences.Rows[i]["startDate"]);
                            DateTime d2 = Convert.ToDateTime(dtEmployeesAbsences.Rows[i]["endDate"]);
                            string sDate1 = d1.ToString("dd.MM.yyyy");
                            string sDate2 = d2.ToString("dd.MM.yyyy");
                            string dt1 = d1.ToString("HH:mm");
                            string dt2 = d2.ToString("HH:mm");

                            // An absence of exactly 6 or 7 hours with 0 minutes gets empty begin
                            // and end times; 7 hours 30 minutes keeps its times.
                            if (hours == 6 || hours == 7)
                            {
                                if (minutes == 0)
                                {
                                    dt1 = "";
                                    dt2 = "";
                                }
                            }

                            // Same four-character zero padding as for movement codes.
                            string code = dtEmployeesAbsences.Rows[i]["codereason"].ToString();
                            for (;code.Length < 4;)
                            {
                                code = "0" + code;
                            }

                            // Because && binds tighter than ||, a row is added when both times are
                            // empty or when they differ; identical non-empty times are skipped.
                            if (dt1 == "" && dt2 == "" || dt1 != dt2)
                            {
                                _finalresult34.Rows.Add();
                                _finalresult34.Rows[iAddr]["professionalSituation"] = dtEmployeesAbsences.Rows[i]["numberProfessionalSituation"];
                                _finalresult34.Rows[iAddr]["beginDate"] = sDate1;
                                _finalresult34.Rows[iAddr]["endDate"] = sDate2;
                                _finalresult34.Rows[iAddr]["code"] = code;
                                _finalresult34.Rows[iAddr]["hours"] = "";
                                _finalresult34.Rows[iAddr]["beginTime"] = dt1;
                                _finalresult34.Rows[iAddr]["endTime"] = dt2;
                                // Absence rows have no compensation or fundament, and they take
                                // their comments from the absence record.
                                _finalresult34.Rows[iAddr]["compensation"] = "";
                                _finalresult34.Rows[iAddr]["fundament"] = "";
                                _finalresult34.Rows[iAddr]["name"] = dtEmployeesAbsences.Rows[i]["emplName"];
                                _finalresult34.Rows[iAddr]["comments"] = dtEmployeesAbsences.Rows[i]["comments"];
                            }
                        }
                    }
                }

                // The audit text records the selected tree text and both date texts in four
                // languages.
                string pageUrl = string.Format(Rm_GetString("ConsultMoviments", "PT"), Rm_GetString("GerhupPresences", "PT"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string pageUrlEn = string.Format(Rm_GetString("ConsultMoviments", "EN"), Rm_GetString("GerhupPresences", "EN"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string pageUrlFr = string.Format(Rm_GetString("ConsultMoviments", "FR"), Rm_GetString("GerhupPresences", "FR"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                string pageUrlEs = string.Format(Rm_GetString("ConsultMoviments", "ES"), Rm_GetString("GerhupPresences", "ES"), ddNodes.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pageUrl, pageUrlEn, pageUrlFr, pageUrlEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                ASPxGridView1.DataSource = _finalresult34;
                ASPxGridView1.DataBind();
            }
            catch (Exception ex)
            {
                // Any failure discards the partly built rows: the table is rebuilt empty and
                // rebound before the alert is shown.
                Shared.Log.Error("", ex);
                BuildFinalTable();
                ASPxGridView1.DataSource = _finalresult34;
                ASPxGridView1.DataBind();
                ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
            }
        }

        /// <summary>
        /// Keeps only selected nodes whose key is found in loggedEmployeeEmployees by idEmployees,
        /// so other nodes are skipped. It fills ListEmployeesSelected and appends quoted keys to
        /// listEmployees; keys A and B give "'A', 'B'". With nothing selected, listEmployees stays
        /// "".
        /// </summary>
        private void loadData()
        {
            foreach (TreeListNode n in TreeDeps.GetSelectedNodes())
            {
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", n.Key)).Length > 0)
                {
                    ListEmployeesSelected.Add(n.Key);
                    if (listEmployees != "")
                    {
                        listEmployees += ", ";
                    }

                    listEmployees += string.Format("'{0}'", n.Key);
                }
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            // The export works from the rows of the last consult and refuses an empty table.
            if (_finalresult34.Rows.Count == 0)
            {
                ShowAlertBox(Resx.TheTableHasNoData, "Error", "");
                return;
            }

            //---------------------------------------------ficheiro GeRHuP_Presences-----------------------------
            BuildConfFile1();
        }

        /// <summary>
        /// Writes the report to an .xlsx file and opens it in the browser. Any failure shows an
        /// error alert and is logged.
        /// </summary>
        private void BuildConfFile1()
        {
            try
            {
                // The file name is fixed; uniqueness comes from the folder created below.
                string FileName = "S02_002_Presencas_v1.0_TP.xlsx";
                string Caminho = Server.MapPath("~");

                // Server.MapPath may return a path without a trailing backslash, and the download
                // path below is built by concatenation.
                if (!Caminho.EndsWith("\\"))
                {
                    Caminho += "\\";
                }

                // Each export goes to its own folder with a random name, so exports with the same
                // file name do not overwrite each other.
                string exportFolder = Guid.NewGuid().ToString("N");
                string sPathsDownloads = Caminho + "Downloads\\" + exportFolder + "\\";
                // A failure here is only logged; SaveAs then fails, and the outer catch reports
                // the error.
                try { Directory.CreateDirectory(sPathsDownloads); }
                catch (Exception ex) { Shared.Log.Error("", ex); }

                Shared.Log.Debug("FileName: " + FileName);

                // The using block disposes the workbook after it is saved, before the file is
                // checked below.
                using (var wb = new XLWorkbook())
                {
                // Export headers map by position onto the first nine columns of _finalresult34,
                // from professionalSituation to fundament.
                var dataTable = new DataTable();
                dataTable.Columns.Add("Sit.Prof", typeof(string));
                dataTable.Columns.Add("Início", typeof(string));
                dataTable.Columns.Add("Real", typeof(string));
                dataTable.Columns.Add("GeRHuP", typeof(string));
                dataTable.Columns.Add("Hora de ausência", typeof(string));
                dataTable.Columns.Add("Inicio", typeof(string));
                dataTable.Columns.Add("Fim", typeof(string));
                dataTable.Columns.Add("Tipo compensação", typeof(string));
                dataTable.Columns.Add("Fundamento", typeof(string));

                // When the box is ticked, name and comments are added as two extra columns. Each
                // Rows.Add call below must pass exactly as many values as there are columns.
                if (ASPxCheckBoxDiscount.Checked)
                {
                    dataTable.Columns.Add("Nome", typeof(string));
                    dataTable.Columns.Add("Justificação", typeof(string));
                }

                for (int i = 0; i < _finalresult34.Rows.Count; i++)
                {
                    if (ASPxCheckBoxDiscount.Checked)
                    {
                        dataTable.Rows.Add(_finalresult34.Rows[i]["professionalSituation"].ToString(),
                                           _finalresult34.Rows[i]["beginDate"].ToString(), 
                                           _finalresult34.Rows[i]["endDate"].ToString(), 
                                           _finalresult34.Rows[i]["code"].ToString(), 
                                           _finalresult34.Rows[i]["hours"].ToString(), 
                                           _finalresult34.Rows[i]["beginTime"].ToString(),
                                           _finalresult34.Rows[i]["endTime"].ToString(),
                                           _finalresult34.Rows[i]["compensation"].ToString(), 
                                           _finalresult34.Rows[i]["fundament"].ToString(), 
                                           _finalresult34.Rows[i]["name"].ToString(),
                                           _finalresult34.Rows[i]["comments"].ToString());
                    }
                    else
                    {
                        dataTable.Rows.Add(_finalresult34.Rows[i]["professionalSituation"].ToString(),
                                           _finalresult34.Rows[i]["beginDate"].ToString(),
                                           _finalresult34.Rows[i]["endDate"].ToString(),
                                           _finalresult34.Rows[i]["code"].ToString(),
                                           _finalresult34.Rows[i]["hours"].ToString(),
                                           _finalresult34.Rows[i]["beginTime"].ToString(),
                                           _finalresult34.Rows[i]["endTime"].ToString(),
                                           _finalresult34.Rows[i]["compensation"].ToString(),
                                           _finalresult34.Rows[i]["fundament"].ToString()); 
                    }
                }

                // The table becomes the only worksheet, so Worksheet(1) refers to it when the
                // columns are sized to fit their contents.
                wb.Worksheets.Add(dataTable, "S02_002_Presencas_v1.0_TP");
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(sPathsDownloads + FileName);
                }

                //abrir novamente o ficheiro para fazer download
                FileInfo fileInfo = new FileInfo(sPathsDownloads + FileName);
                // The browser URL uses PortalUrl and forward slashes, while the file was written
                // through the server path with backslashes.
                if (fileInfo.Exists)
                {
                    string sDirLocalUrl = TimeTrackLogic.PortalUrl + "Downloads/" + exportFolder + "/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + sDirLocalUrl + "','_blank');", true);
                }


                // The export is audited in four languages before the success message.
                string pageUrl = string.Format(Rm_GetString("ExportFilesIntegration", "PT"), Rm_GetString("GerhupPresences", "PT"));
                string pageUrlEn = string.Format(Rm_GetString("ExportFilesIntegration", "EN"), Rm_GetString("GerhupPresences", "EN"));
                string pageUrlFr = string.Format(Rm_GetString("ExportFilesIntegration", "FR"), Rm_GetString("GerhupPresences", "FR"));
                string pageUrlEs = string.Format(Rm_GetString("ExportFilesIntegration", "ES"), Rm_GetString("GerhupPresences", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pageUrl, pageUrlEn, pageUrlFr, pageUrlEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

                ShowAlertBox(Resx.FileCreatedSuccess, "Success", "");

            }
            catch (Exception ex)
            {
                ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
                Shared.Log.Error("", ex);
            }
        }
    }
}
