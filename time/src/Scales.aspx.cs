/*
 * For a chosen service and a period of up to 62 days, shows which shift each employee works each
 * day, plus one row per shift counting how many employees cover it. Page_Load checks the session
 * and licence, and on the first visit LoadInitialData lists the services. Choosing a service or
 * pressing Consult runs GetData, which loads the service's shifts and rules into shared fields
 * (shedules, schedulesDt, shiftHours, scheduleDays, dtRules) and then calls LoadGrid, which fills
 * dtScales and empSchedule. The cell handler colors cells from that state through isDayOnService
 * and isValidDay. Static page methods save or clear assignments, and an export writes dtScales to
 * Excel.
 */
using DevExpress.Web;
using DevExpress.XtraPrinting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System.Web.Services;
using System.Linq;
using ClosedXML.Excel;
using System.IO;
using System.Web.UI.WebControls;

using System.Collections.Generic;


using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using System.Web.UI.WebControls.WebParts;
using time.track.logic.Resources.Localization;
using System.Data.SqlClient;
using DevExpress.Web;
using DevExpress.Data;
using System.Data.OleDb;
using DevExpress.XtraPrinting;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Drawing;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;

public partial class ServiceScales_Scales : BasePage
{
    /// <summary>
    /// Default texts for the protected legend fields. loadLanguageResources reassigns all eight on
    /// every request: the first four keep these same Portuguese literals and the rest take Resx
    /// texts.
    /// </summary>
    protected string vacationsolicitation = "160 horas mensais";
    protected string vacationsolicitationhalf = "1 dia descanso entre 2 turnos diferentes";
    protected string vacationaprove = "11 horas de descanso entre turnos";
    protected string vacationaprovehalf = "6 dias consecutivos 2 de descanso";
    protected string vacationalreadyaprove = "Férias Já Aprovadas";
    protected string vacationalreadyaprovehalf = "1/2 Férias Já Aprovadas";
    protected string Hollidays = "Feriado";
    protected string weekend = "Fim de Semana";

    /// <summary>
    /// Runs on every request, including postbacks and callbacks. The session check comes first
    /// because every later step goes through TimeTrackLogic. Resources are loaded before the
    /// licence check so the alert is in the chosen language. First-visit work (audit, access log,
    /// defaults) is guarded by the postback test. At the end the grid is rebound from dtScales
    /// whenever that table exists, so it has a data source on requests that do not call GetData.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session. The user is sent to login with
        // the "SessionExpired" key and the current local path, and the return stops all further
        // page work.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // Loaded before the licence check so that Resx.ModuleNotPurchased in the alert below is
        // already in the selected language.
        loadLanguageResources();

        // Cloud installs skip the licence test. Elsewhere the ModuleScalesServices flag must be
        // set; otherwise an alert pointing to HomeUrl is shown and nothing else loads.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScalesServices)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Runs only on the first GET, so later postbacks and callbacks do not audit the visit
        // again or reset the service list and dates the user has already chosen.
        if (!IsCallback && !IsPostBack)
        {

            // Audit
            String event_type_pt = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Scales", "PT"));
            String event_type_en = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Scales", "EN"));
            String event_type_fr = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Scales", "FR"));
            String event_type_es = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Scales", "ES"));
            // One audit entry carries the same "ViewPage" message formatted with the "Scales"
            // caption in each of the four languages, attributed to the logged user with source
            // "Portal".
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, event_type_pt, event_type_en, event_type_fr, event_type_es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            LoadInitialData();
        }
        // Rebinding on every request gives the grid its data source before its own postback or
        // callback processing. The null test skips the bind when dtScales was never assigned.
        if (dtScales != null)
        {
            ASPxGridViewScales.DataSource = dtScales;
            ASPxGridViewScales.DataBind();
        }
    }

    /// <summary>
    /// Applies the selected language to labels, buttons, the four fixed grid columns, grid texts
    /// and the legend fields. Any exception is logged and swallowed, so the page still renders with
    /// whatever captions were set before the failure.
    /// </summary>
    private void loadLanguageResources()
    {
        try
        {
            setLanguageFromSelect();
            Label28.Text = Resx.Scales;
            ASPxLabel2.Text = Resx.Services + ":";
            ASPxLabelStartDate.Text = Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxLabel9.Text = Resx.VacationsMarked;
            ASPxLabel10.Text = Resx.ApprovedVacation;

            ASPxButtonClearSchedule.Text = Resx.ClearAssignedTime;
            ASPxButtonConsult.Text = Resx.Consult;

            // Columns are matched by Name, not by position, so reordering them in the markup keeps
            // the captions right. Each column is cast to GridViewDataTextColumn, so a column of
            // another type throws and the catch below ends the loop.
            for (int i = 0; i < ASPxGridViewScales.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridViewScales.Columns[i]).Name.Equals("number"))
                {
                    ASPxGridViewScales.Columns[i].Caption = Resx.Number;
                }
                if (((GridViewDataTextColumn)ASPxGridViewScales.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridViewScales.Columns[i].Caption = Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridViewScales.Columns[i]).Name.Equals("nTurnos"))
                {
                    ASPxGridViewScales.Columns[i].Caption = Resx.NumberShifts;
                }
                if (((GridViewDataTextColumn)ASPxGridViewScales.Columns[i]).Name.Equals("nHoras"))
                {
                    ASPxGridViewScales.Columns[i].Caption = Resx.NumberHours;
                }
            }

            ASPxGridViewScales.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewScales.SettingsText.EmptyDataRow = Resx.NoData;

            ASPxGridViewScales.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewScales.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewScales.SettingsPager.PrevPageButton.Text = Resx.Previous;
            ASPxGridViewScales.SettingsPager.Summary.Text = Resx.NoDataForPages;

            // All eight legend fields are reassigned on each request. The first four get the same
            // fixed Portuguese rule texts as their initializers, the rest take Resx texts, and the
            // half-vacation label is "1/2 " plus the approved-vacations text.
            vacationsolicitation = "160 horas mensais";
            vacationsolicitationhalf = "1 dia descanso entre 2 turnos diferentes";
            vacationaprove = "11 horas de descanso entre turnos";
            vacationaprovehalf = "6 dias consecutivos 2 de descanso";
            vacationalreadyaprove = Resx.VacationsAlreadyApproved;
            vacationalreadyaprovehalf = "1/2 " + Resx.VacationsAlreadyApproved;
            Hollidays = Resx.Holiday;
            weekend = Resx.Weekend;
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error load resources on vacations", ex);
        }
    }

    /// <summary>
    /// Resets the page state to an empty schedule and fills the service combo box. Page_Load runs
    /// it once per visit, and GetData later builds everything the grid needs on top of these
    /// cleared containers.
    /// </summary>
    private void LoadInitialData()
    {
        try
        {
            // ScaleChanged starts false here; SaveScale sets it to true after it writes an
            // assignment.
            ScaleChanged = false;
            // Fresh, empty containers, so GetData and LoadGrid never see rows from an earlier
            // selection. empSchedule maps employee ids to their per-date schedule table.
            empSchedule = new Hashtable();
            shedules = new DataTable();
            dtScales = new DataTable();
            dtScalesAbsences = new DataTable();
            dtScalesEmployees = new DataTable();
            dtScalesVacations = new DataTable();
            dtScalesWorkResume = new DataTable();

            // The default period is the whole current month, from day 1 to the month's last day
            // (day 1 to day 30 in a 30-day month), which fits inside the 62 day columns.
            ASPxDateEditStartDate.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ASPxDateEditEndDate.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));

            // Users flagged with AllScalesAvailable see every service; others see only the
            // services returned for their own IdUser.
            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllScalesAvailable)
            {
                scalesServices = TimeTrackLogic.Logic.DbMethods.GetAllscalesServices();
            }
            else
            {
                scalesServices = TimeTrackLogic.Logic.DbMethods.GetUsersScales(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
            }
            ASPxComboBoxScalesServices.Items.Clear();
            ASPxComboBoxScalesServices.SelectedIndex = 0;
            if (scalesServices != null)
            {
                for (int i = 0; i < scalesServices.Rows.Count; i++)
                {
                    // The service name is the visible text and id_ScalesServices is the item
                    // value, which GetData reads into idScalesServices. A null table leaves the
                    // combo box empty, and GetData then returns at once because nothing is
                    // selected.
                    ASPxComboBoxScalesServices.Items.Add(scalesServices.Rows[i]["name"].ToString(), scalesServices.Rows[i]["id_ScalesServices"].ToString());
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error load initial data on vacations! ", ex);
        }
    }

    protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Builds the schema shared by the grid and the Excel export: the employee and schedule ids,
    /// number and name, then day1 to day62 (one column per day counted from startDate), then the
    /// shift count, hours, a row type and the Sundays-off count. The grid's first day column is at
    /// index 4 as well, and the cell handler and GetData turn a column index into a day offset by
    /// subtracting 4.
    /// </summary>
    private DataTable createGridColumns()
    {
        DataTable dtPed = new DataTable
        {
            Columns =
            {
                { "idEmployees" , typeof(string)},
                { "idSchedules" , typeof(string)},
                { "number",    typeof(Int32) },
                { "name"    ,    typeof(string)},
                { "day1",    typeof(string) },
                { "day2",    typeof(string) },
                { "day3",    typeof(string) },
                { "day4",    typeof(string) },
                { "day5",    typeof(string) },
                { "day6",    typeof(string) },
                { "day7",    typeof(string) },
                { "day8",    typeof(string) },
                { "day9",    typeof(string) },
                { "day10",    typeof(string) },
                { "day11",    typeof(string) },
                { "day12",    typeof(string) },
                { "day13",    typeof(string) },
                { "day14",    typeof(string) },
                { "day15",    typeof(string) },
                { "day16",    typeof(string) },
                { "day17",    typeof(string) },
                { "day18",    typeof(string) },
                { "day19",    typeof(string) },
                { "day20",    typeof(string) },
                { "day21",    typeof(string) },
                { "day22",    typeof(string) },
                { "day23",    typeof(string) },
                { "day24",    typeof(string) },
                { "day25",    typeof(string) },
                { "day26",    typeof(string) },
                { "day27",    typeof(string) },
                { "day28",    typeof(string) },
                { "day29",    typeof(string) },
                { "day30",    typeof(string) },
                { "day31",    typeof(string) },
                { "day32",    typeof(string) },
                { "day33",    typeof(string) },
                { "day34",    typeof(string) },
                { "day35",    typeof(string) },
                { "day36",    typeof(string) },
                { "day37",    typeof(string) },
                { "day38",    typeof(string) },
                { "day39",    typeof(string) },
                { "day40",    typeof(string) },
                { "day41",    typeof(string) },
                { "day42",    typeof(string) },
                { "day43",    typeof(string) },
                { "day44",    typeof(string) },
                { "day45",    typeof(string) },
                { "day46",    typeof(string) },
                { "day47",    typeof(string) },
                { "day48",    typeof(string) },
                { "day49",    typeof(string) },
                { "day50",    typeof(string) },
                { "day51",    typeof(string) },
                { "day52",    typeof(string) },
                { "day53",    typeof(string) },
                { "day54",    typeof(string) },
                { "day55",    typeof(string) },
                { "day56",    typeof(string) },
                { "day57",    typeof(string) },
                { "day58",    typeof(string) },
                { "day59",    typeof(string) },
                { "day60",    typeof(string) },
                { "day61",    typeof(string) },
                { "day62",    typeof(string) },
                { "nTurnos" ,    typeof(string)},
                { "nHoras"  ,    typeof(string)},
                { "tipo"    ,    typeof(string)},
                { "sundayDayOff"  ,    typeof(string)},
            }
        };
        return dtPed;
    }

    /// <summary>
    /// Rebuilds dtScales for the current service and period and binds it to the grid. GetData must
    /// first set idScalesServices, startDate, endDate, shedules, schedulesDt and shiftHours. The
    /// table gets one row per employee with a shift abbreviation per day, then one row per service
    /// shift with how many employees work it each day.
    /// </summary>
    private void LoadGrid()
    {
        // The old table is cleared and then replaced by a new one with the full schema, so rows
        // from an earlier query are never carried over.
        dtScales.Clear();
        dtScales = createGridColumns();

        // Holds, per schedule id and per date, the number of employees assigned. It is filled
        // while employees are read and turned into the shift rows at the end.
        Dictionary<string, Dictionary<DateTime, int>> shiftsWorkersDay = new Dictionary<string, Dictionary<DateTime, int>>();
        // Employees linked to the service in the period. Each row must supply idEmployees,
        // startDate, endDate, number and name.
        dtScalesEmployees = TimeTrackLogic.Logic.DbMethods.GetEmployeesScalesServicesByDate(idScalesServices, startDate, endDate);

        // The absence, vacation and work-resume tables are loaded only when details are requested.
        // HtmlDataCellPrepared reads them under the same check box, so the two places must stay in
        // step.
        if (ASPxCheckBoxShowDetails.Checked)
        {
            dtScalesAbsences = TimeTrackLogic.Logic.DbMethods.GetAllAbsencesWDetailsDates(startDate, endDate);
            dtScalesVacations = TimeTrackLogic.Logic.DbMethods.getEmployeeVacationsByPeriodAndListEmployees("", startDate, endDate);
            dtScalesWorkResume = TimeTrackLogic.Logic.DbMethods.GetWorkResume(startDate, endDate, "", "", false, false, false, false, false, false);
        }

        if (dtScalesEmployees != null)
        {
            for (int i = 0; i < dtScalesEmployees.Rows.Count; i++)
            {
                var idEmp = dtScalesEmployees.Rows[i]["idEmployees"].ToString();

                // Contract beginning and ending dates
                var employeeStartDate = Convert.ToDateTime(dtScalesEmployees.Rows[i]["startDate"]).Date;
                // The contract end is moved to 23:59:59 of its last day so that day is included in
                // the comparisons below.
                var employeeEndDate = Convert.ToDateTime(dtScalesEmployees.Rows[i]["endDate"]).Date.AddDays(1).AddSeconds(-1);

                // Intersection between date range and the employee's contract dates
                var effectiveStartDate = startDate;
                var effectiveEndDate = endDate;
                // Clamps the period to the contract. A period from day 1 to day 31 with a contract
                // starting on day 10 gives day 10 to day 31, and shifts are then queried only
                // inside this window.
                if (employeeStartDate > effectiveStartDate)
                    effectiveStartDate = employeeStartDate;
                if (employeeEndDate < effectiveEndDate)
                    effectiveEndDate = employeeEndDate;

                // Count the number of sundays in the effective timeframe
                int numberOfSundays = 0;
                // Counts the Sundays inside the effective window. The count is the starting value
                // of the Sundays-off figure, reduced below for every Sunday with a paid shift.
                for (DateTime d = effectiveStartDate; d <= effectiveEndDate; d = d.AddDays(1))
                {
                    if (d.DayOfWeek == DayOfWeek.Sunday)
                        numberOfSundays++;
                }

                float workedHours = 0;
                // Starts at the number of Sundays and loses one for each Sunday worked: 4 Sundays
                // with one 8-hour Sunday shift give 3. workedHours accumulates minutes, not hours.
                int sundayWorkendCount = numberOfSundays;
                Hashtable days = new Hashtable();
                // One empty slot per day column; slot n holds the abbreviation for startDate plus
                // n days.
                string[] listDays = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

                var num = Convert.ToInt32(dtScalesEmployees.Rows[i]["number"]);
                var name = dtScalesEmployees.Rows[i]["name"].ToString();
                // Fetches shift assignments for this employee within the effective window only, so
                // days outside the contract stay empty.
                var dtSchedules = TimeTrackLogic.Logic.DbMethods.GetScalesFromEmployeeBetweenDate(idEmp, effectiveStartDate, effectiveEndDate);
                if (dtSchedules != null)
                {
                    foreach (DataRow dr in dtSchedules.Rows)
                    {
                        DateTime dt = Convert.ToDateTime(dr["date"]);
                        var tmpC = "";
                        // The number and name are taken again from each schedule row, overwriting
                        // the values read from the employee row.
                        num = Convert.ToInt32(dr["number"]);
                        name = dr["empName"].ToString();
                        var idSchedules = dr["idSchedules"].ToString();
                        var name_ = dr["ScheduleName"].ToString();
                        var abv = dr["abbreviation"].ToString();
                        // The index is the number of days since startDate: with startDate on day
                        // 1, an assignment on day 3 goes to slot 2, which is column day3. tmpC is
                        // always empty here, so the cell shows only the abbreviation.
                        listDays[(dt - startDate).Days] = abv + tmpC;


                        // shiftHours holds each schedule's minimum work time in minutes, so 08:30
                        // becomes 510. GetData pre-fills it for the service's shifts, and this
                        // step adds any other schedule the employee is assigned.
                        if (!shiftHours.ContainsKey(idSchedules))
                        {
                            shiftHours.Add(dr["idSchedules"].ToString(), Convert.ToDateTime(dr["minWorkHours"]).Hour * 60 + Convert.ToDateTime(dr["minWorkHours"]).Minute);
                        }
                        workedHours = workedHours + shiftHours[idSchedules];

                        // A Sunday counts as worked only if its shift has more than zero minutes.
                        if (shiftHours[idSchedules] > 0 && dt.DayOfWeek == DayOfWeek.Sunday)
                        {
                            sundayWorkendCount = sundayWorkendCount - 1;
                        }

                        // Counts one more employee for this shift on this date, creating the
                        // entries on first use.
                        if (!shiftsWorkersDay.ContainsKey(idSchedules))
                            shiftsWorkersDay.Add(idSchedules, new Dictionary<DateTime, int>());

                        if (!shiftsWorkersDay[idSchedules].ContainsKey(dt))
                            shiftsWorkersDay[idSchedules].Add(dt, 0);
                        shiftsWorkersDay[idSchedules][dt] = shiftsWorkersDay[idSchedules][dt] + 1;

                        // Stores the Schedules object per date for isValidDay. Hashtable.Add
                        // throws if the same employee has two rows on one date.
                        days.Add(dt, new Schedules(TimeTrackLogic.Logic, idSchedules));
                    }

                    // Only the first map per employee is kept, and GetData clears empSchedule
                    // before each reload. Employees whose schedule table is null get no entry, and
                    // isValidDay then reports no violation for them.
                    if (!empSchedule.Contains(idEmp))
                    {
                        empSchedule.Add(idEmp, days);
                    }
                }

                // Turns the minutes into hh:mm. 1530 minutes give "25:30", so totals above 24
                // hours are not wrapped.
                int hours = (int)(workedHours / 60);
                int minutes = System.Convert.ToInt32(workedHours % 60);
                var Hrs = string.Format("{0:00}", hours) + ":" + string.Format("{0:00}", minutes);

                // Rows are added only for employee numbers of 1 or more. Each row receives the
                // shift count, the hh:mm total, "0" as the row type and the Sundays-off count.
                if (System.Convert.ToInt32(num) >= 1)
                {
                    dtScales.Rows.Add(idEmp,idScalesServices, num, name, listDays[0], listDays[1], listDays[2], listDays[3], listDays[4], listDays[5], listDays[6], listDays[7], listDays[8], listDays[9]
                        , listDays[10], listDays[11], listDays[12], listDays[13], listDays[14], listDays[15], listDays[16], listDays[17], listDays[18], listDays[19]
                        , listDays[20], listDays[21], listDays[22], listDays[23], listDays[24], listDays[25], listDays[26], listDays[27], listDays[28], listDays[29]
                        , listDays[30], listDays[31], listDays[32], listDays[33], listDays[34], listDays[35], listDays[36], listDays[37], listDays[38], listDays[39]
                        , listDays[40], listDays[41], listDays[42], listDays[43], listDays[44], listDays[45], listDays[46], listDays[47], listDays[48], listDays[49]
                        , listDays[50], listDays[51], listDays[52], listDays[53], listDays[54], listDays[55], listDays[56], listDays[57], listDays[58], listDays[59]
                        , listDays[60], listDays[61], dtSchedules != null ? dtSchedules.Rows.Count : 0, Hrs, "0", sundayWorkendCount);
                }
            }
        }

        // Adds one summary row per shift of the service. Employee id 0 and number 0 mark it as a
        // shift row, the day cells hold how many employees work that shift, and "1" is the row
        // type. Select with an empty filter returns every row.
        foreach (DataRow drSchedules in schedulesDt.Select(""))
        {
            var idSchedules = drSchedules["idSchedules"].ToString();
            string[] listDays = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            DateTime d = startDate;
            int qd = 1;
            // Walks from startDate to endDate and stops at 62 days to match the day columns. Days
            // beyond the period stay empty strings.
            while (d.CompareTo(endDate) <= 0 && qd <= 62)
            {
                // Lookups use the date at midnight, so they match only assignment dates whose time
                // part is zero.
                if (shiftsWorkersDay.ContainsKey(idSchedules) && shiftsWorkersDay[idSchedules].ContainsKey(new DateTime(d.Year, d.Month, d.Day)))
                {
                    listDays[qd - 1] = shiftsWorkersDay[idSchedules][new DateTime(d.Year, d.Month, d.Day)].ToString();
                }
                else
                    listDays[qd - 1] = "0";
                d = d.AddDays(1);
                qd++;
            }
            // The shift's display name comes from shedules, which GetData builds as "abbreviation
            // - name". A schedule not found there gets an empty name.
            DataRow[] drS = shedules.Select("idSchedules='" + idSchedules + "'");
            string ScheduleName = "";
            if (drS.Length != 0)
                ScheduleName = drS[0]["ScheduleName"].ToString();
            // Values go in schema order: idEmployees 0, the schedule id, number 0, the shift name,
            // the 62 counts, an empty shift count and hours, row type "1" and Sundays-off 0.
            dtScales.Rows.Add(0, idSchedules, 0, ScheduleName, listDays[0], listDays[1], listDays[2], listDays[3], listDays[4], listDays[5], listDays[6], listDays[7], listDays[8], listDays[9]
                    , listDays[10], listDays[11], listDays[12], listDays[13], listDays[14], listDays[15], listDays[16], listDays[17], listDays[18], listDays[19]
                    , listDays[20], listDays[21], listDays[22], listDays[23], listDays[24], listDays[25], listDays[26], listDays[27], listDays[28], listDays[29]
                    , listDays[30], listDays[31], listDays[32], listDays[33], listDays[34], listDays[35], listDays[36], listDays[37], listDays[38], listDays[39]
                    , listDays[40], listDays[41], listDays[42], listDays[43], listDays[44], listDays[45], listDays[46], listDays[47], listDays[48], listDays[49]
                    , listDays[50], listDays[51], listDays[52], listDays[53], listDays[54], listDays[55], listDays[56], listDays[57], listDays[58], listDays[59]
                    , listDays[60], listDays[61], "", "", "1", 0);
        }
        ASPxGridViewScales.DataSource = dtScales;
        ASPxGridViewScales.DataBind();

        warningList = new String[dtScales.Rows.Count, dtScales.Columns.Count];
    }

    /// <summary>
    /// Styles each grid cell as it renders. Fixed columns get gray tones, and nHoras is gray or
    /// light gray. Empty day cells take absence, vacation, holiday or weekend colors. Shift rows
    /// (key "0") are colored red or green by staffing, and employee rows get a rule-violation
    /// border, the shift's colors and a click handler. e.KeyValue is used as the employee id
    /// throughout.
    /// </summary>
    protected void ASPxGridViewScales_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        // Identity and total columns never get day coloring; they start light gray with black
        // text.
        if (e.DataColumn.FieldName == "idEmployees" || e.DataColumn.FieldName == "number" || e.DataColumn.FieldName == "name" || e.DataColumn.FieldName == "nTurnos" || e.DataColumn.FieldName == "sundayDayOff")
        {
            e.Cell.BackColor = Color.LightGray;
            e.Cell.ForeColor = Color.Black;
            // Filled number, shift-count and Sundays-off cells turn dark gray; empty ones keep the
            // light gray set just above.
            if (e.DataColumn.FieldName == "nTurnos" || e.DataColumn.FieldName == "number" || e.DataColumn.FieldName == "sundayDayOff")
            {
                if (e.CellValue.ToString() != string.Empty && e.CellValue.ToString() != " ")
                {
                    e.Cell.BackColor = Color.Gray;
                    e.Cell.ForeColor = Color.White;
                    return;
                }
            }
            // Names on employee rows turn dark gray, while shift-row names stay light gray, which
            // sets the two kinds of row apart.
            if (e.DataColumn.FieldName == "name" && e.KeyValue.ToString() != "0")
            {
                e.Cell.BackColor = Color.Gray;
                e.Cell.ForeColor = Color.White;
                return;
            }
        }
        else
        {
            // nHoras is dark gray when filled and light gray when empty, so shift rows, whose
            // hours are empty, stand out.
            if (e.DataColumn.FieldName == "nHoras")
            {
                if (e.CellValue.ToString() != string.Empty && e.CellValue.ToString() != " ")
                {
                    e.Cell.BackColor = Color.Gray;
                    e.Cell.ForeColor = Color.White;
                    return;
                }
                else
                {
                    e.Cell.BackColor = Color.LightGray;
                    e.Cell.ForeColor = Color.Black;
                    return;
                }
            }
            String id_emp = e.KeyValue.ToString();
            // Day columns start at grid index 4, so index 4 is startDate, index 5 is the next day,
            // and so on.
            var columnNumber = Convert.ToInt32(e.DataColumn.Index - 4);
            DateTime dt = startDate.AddDays(columnNumber);
            DateTime column_date = new DateTime(dt.Year, dt.Month, dt.Day);
            // Only empty day cells are colored by absence, vacation, holiday or weekend. Cells
            // holding a shift get the shift colors further down.
            if (Convert.ToString(e.CellValue) == string.Empty)
            {
                bool has_vac_abs = false;
                if (id_emp != "0")
                {
                    // With details on, absences take precedence over vacations, and vacations over
                    // holidays. Without details, only holidays are checked.
                    if (ASPxCheckBoxShowDetails.Checked)
                    {
                        // The day window defaults to midnight through 23:59:59. When a work-resume
                        // row exists for that employee and day, its startOfDay and endOfDay
                        // replace the window, so items are matched against the employee's own
                        // working day.
                        DateTime f_day = column_date.Date, e_day = column_date.Date.AddDays(1).AddSeconds(-1);
                        DataRow[] rowsDay = dtScalesWorkResume != null ? dtScalesWorkResume.Select($"idEmployees = '{id_emp}' AND date >= '{f_day:yyyy-MM-dd HH:mm:ss}' AND date <= '{e_day:yyyy-MM-dd HH:mm:ss}' ") : new DataRow[0];
                        if (dtScalesWorkResume != null && rowsDay.Length > 0)
                        {
                            f_day = Convert.ToDateTime(rowsDay[0]["startOfDay"]);
                            e_day = Convert.ToDateTime(rowsDay[0]["endOfDay"]);
                        }
                        // Only absences and vacations whose startDate falls inside the window
                        // match. The first absence found supplies the cell colors and shows its
                        // reason code as text.
                        DataRow[] rows_abs = dtScalesAbsences.Select($"idEmployees = '{id_emp}' AND startDate >= '{f_day:yyyy-MM-dd HH:mm:ss}' AND startDate <= '{e_day:yyyy-MM-dd HH:mm:ss}' ");
                        DataRow[] rows_vac = dtScalesVacations.Select($"idEmployees = '{id_emp}' AND startDate >= '{f_day:yyyy-MM-dd HH:mm:ss}' AND startDate <= '{e_day:yyyy-MM-dd HH:mm:ss}' ");

                        if (rows_abs != null && rows_abs.Length > 0)
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(rows_abs[0]["backColor"].ToString());
                            e.Cell.ForeColor = ColorTranslator.FromHtml(rows_abs[0]["textColor"].ToString());
                            e.Cell.Text = rows_abs[0]["codereason"].ToString();
                            has_vac_abs = true;
                        }
                        else if (rows_vac != null && rows_vac.Length > 0)
                        {
                            // Vacation colors and code come from the global parameters, not from
                            // the vacation row.
                            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsBackColor);
                            e.Cell.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsTextColor);
                            e.Cell.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.VacationsCode;
                            has_vac_abs = true;
                        }
                        else if (TimeTrackLogic.Logic.Core.VerifyHolidays(dt, id_emp))
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                            has_vac_abs = true;
                        }
                    }
                    else
                    {
                        if (TimeTrackLogic.Logic.Core.VerifyHolidays(dt, id_emp))
                        {
                            e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.HolidaysBackColor);
                            has_vac_abs = true;
                        }
                    }
                }

                // The weekend color is applied only when no absence, vacation or holiday colored
                // the cell.
                if ((!has_vac_abs) && ((dt.DayOfWeek == DayOfWeek.Saturday) || (dt.DayOfWeek == DayOfWeek.Sunday)))
                {
                    e.Cell.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                }
            }
            // For shift rows, the cell's count is compared with numberOfEmpl from the service
            // schedule. On a service day, fewer employees than required gives red and enough gives
            // green: with 3 required, a count of 2 is red. Non-service days are light gray.
            if (id_emp == "0")
            {
                // e.VisibleIndex is used as a row index into dtScales, so it matches the right row
                // only while the grid shows rows in table order.
                if (dtScales.Rows.Count >= e.VisibleIndex)
                {
                    DataRow[] drS = shedules.Select("idSchedules='" + dtScales.Rows[e.VisibleIndex]["idSchedules"].ToString() + "'");
                    if (drS.Length != 0)
                    {
                        var idSchedules = drS[0]["idSchedules"].ToString();
                        // numberOfEmpl in the service schedule is the required staff per day. A
                        // missing row leaves it at 0, so any count shows green on service days.
                        DataRow[] drEmp = schedulesDt.Select($"idSchedules = '{idSchedules}'");
                        int qt = 0;
                        if (drEmp.Length > 0)
                            qt = Convert.ToInt32(drEmp[0]["numberOfEmpl"]);
                        if (isDayOnService(idSchedules, dt))
                        {
                            if (Convert.ToInt32(e.CellValue) < qt)
                            {
                                e.Cell.BackColor = Color.Red;
                                e.Cell.ForeColor = Color.Black;
                            }
                            else
                            {
                                e.Cell.BackColor = Color.Green;
                                e.Cell.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            e.Cell.BackColor = Color.LightGray;
                            e.Cell.ForeColor = Color.Black;
                        }
                    }
                }
            }
            else
            {
                // For employee rows, isValidDay returns 0 or a negative code, which is mapped to
                // the rule it belongs to. When that rule is configured for the service, its
                // backColor becomes a 3-pixel cell border.
                int errCode = isValidDay(dt, id_emp);
                if (errCode != 0)
                {
                    String ruleId = "00000000-0000-0000-0000-000000000000";
                    switch (-1 * errCode)
                    {
                        case 1:
                            ruleId = Oids.oidScalesRulesNumberWeekHours;
                            break;
                        case 2:
                            ruleId = Oids.oidScalesRulesNumberMonthHours;
                            break;
                        case 3:
                            ruleId = Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts;
                            break;
                        case 5:
                            ruleId = Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts;
                            break;
                        case 6:
                            ruleId = Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays;
                            break;
                        case 7:
                            ruleId = Oids.oidScalesRulesEmployeeBirthday;
                            break;
                    }
                    DataRow[] rulesRow = dtRules.Select($"idScalesRules = '{ruleId}' ");
                    if (rulesRow.Length > 0)
                    {
                        Color backColor = ColorTranslator.FromHtml(System.Convert.ToString(rulesRow[0]["backColor"]));
                        e.Cell.BorderColor = backColor;
                        e.Cell.BorderWidth = Unit.Pixel(3); ;
                    }
                }

                // A non-empty cell holds an abbreviation, and the schedule with that
                // abbreviationSchedule supplies the background and text colors.
                if (e.CellValue.ToString() != "")
                {
                    DataRow[] r = schedulesDt.Select("abbreviationSchedule='" + e.CellValue.ToString() + "'");
                    if (r.Length != 0)
                    {
                        string Color = System.Convert.ToString(r[0]["Color"]);
                        string textColor = System.Convert.ToString(r[0]["textColor"]);
                        Color bkColor = ColorTranslator.FromHtml(Color);
                        Color txtColor = ColorTranslator.FromHtml(textColor);
                        e.Cell.BackColor = bkColor;
                        e.Cell.ForeColor = txtColor;
                       
                    }
                }

                // The client handler receives the visible row index and the column index minus 2.
                // SaveScale subtracts 2 more, so grid index 4 again maps to startDate.
                e.Cell.Attributes.Add("onclick", "setBKColorByName(" + e.VisibleIndex + "," + (e.DataColumn.Index - 2) + ");");
            }
        }
    }

    /// <summary>
    /// Stores the grid layout in the session only the first time it is saved, so later layout
    /// changes in the same session are not stored.
    /// </summary>
    protected void ASPxGridViewScales_ClientLayout(object sender, ASPxClientLayoutArgs e)
    {
        if (Session["LayoutDataScaleSwitch"] == null)
            Session["LayoutDataScaleSwitch"] = (sender as ASPxGridView).SaveClientLayout();
    }

    /// <summary>
    /// Styles exported bricks. Every brick starts white with black Arial 7, and header and
    /// first-column bricks get WhiteSmoke and stop there. A brick whose text has no space and
    /// equals the three-letter Saturday or Sunday resource gets the weekend colors.
    /// </summary>
    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        e.BrickStyle.ForeColor = Color.Black;
        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            return;
        }
        if (e.Column.Index == 0)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            return;
        }
        if (!e.Text.Contains(" "))
        {
            if (e.Text == Resx.Saturday3 || e.Text == Resx.Sunday3)
            {
                e.BrickStyle.BackColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsBackColor);
                e.BrickStyle.ForeColor = ColorTranslator.FromHtml(TimeTrackLogic.Logic.Parameters.ParametersDto.WeekendsTextColor);
            }
        }
    }

    protected void ASPxComboBoxScalesServices_SelectedIndexChanged(object sender, EventArgs e)
    {
        GetData();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        GetData();
    }
    /// <summary>
    /// Handles a new service or a Consult click. It sets the period and resets the shift buttons
    /// and day columns. It then loads the service's shifts into shedules, shiftHours, scheduleDays,
    /// the shift combo box and up to 40 buttons, shows up to 10 rule legends, and calls LoadGrid.
    /// It must run before LoadGrid, SaveScale or isDayOnService, which read this state.
    /// </summary>
    private void GetData()
    {
        // With no service selected, nothing is reset and the grid keeps its previous data.
        if (ASPxComboBoxScalesServices.SelectedItem == null)
        {
            return;
        }
        // The item value is the service id set in LoadInitialData, and every later query uses this
        // field.
        idScalesServices = ASPxComboBoxScalesServices.SelectedItem.Value.ToString();
        ASPxComboBoxShifts.Items.Clear();
        // Clearing empSchedule lets LoadGrid store fresh per-employee maps, since it keeps only
        // the first map per employee.
        empSchedule.Clear();

        // startDate is midnight of the first day and endDate is 23:59:59 of the last, so both days
        // are included in every range test.
        startDate = ASPxDateEditStartDate.Date.Date;
        endDate = ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1);

        // All 40 shift buttons are hidden and their value boxes emptied; the loop below shows one
        // button per service shift again.
        scheduleDays = new Dictionary<string, List<string>>();
        ASPxButtonSchedule1.Visible = false;
        ASPxButtonSchedule2.Visible = false;
        ASPxButtonSchedule3.Visible = false;
        ASPxButtonSchedule4.Visible = false;
        ASPxButtonSchedule5.Visible = false;
        ASPxButtonSchedule6.Visible = false;
        ASPxButtonSchedule7.Visible = false;
        ASPxButtonSchedule8.Visible = false;
        ASPxButtonSchedule9.Visible = false;
        ASPxButtonSchedule10.Visible = false;
        ASPxButtonSchedule11.Visible = false;
        ASPxButtonSchedule12.Visible = false;
        ASPxButtonSchedule13.Visible = false;
        ASPxButtonSchedule14.Visible = false;
        ASPxButtonSchedule15.Visible = false;
        ASPxButtonSchedule16.Visible = false;
        ASPxButtonSchedule17.Visible = false;
        ASPxButtonSchedule18.Visible = false;
        ASPxButtonSchedule19.Visible = false;
        ASPxButtonSchedule20.Visible = false;
        ASPxButtonSchedule21.Visible = false;
        ASPxButtonSchedule22.Visible = false;
        ASPxButtonSchedule23.Visible = false;
        ASPxButtonSchedule24.Visible = false;
        ASPxButtonSchedule25.Visible = false;
        ASPxButtonSchedule26.Visible = false;
        ASPxButtonSchedule27.Visible = false;
        ASPxButtonSchedule28.Visible = false;
        ASPxButtonSchedule29.Visible = false;
        ASPxButtonSchedule30.Visible = false;
        ASPxButtonSchedule31.Visible = false;
        ASPxButtonSchedule32.Visible = false;
        ASPxButtonSchedule33.Visible = false;
        ASPxButtonSchedule34.Visible = false;
        ASPxButtonSchedule35.Visible = false;
        ASPxButtonSchedule36.Visible = false;
        ASPxButtonSchedule37.Visible = false;
        ASPxButtonSchedule38.Visible = false;
        ASPxButtonSchedule39.Visible = false;
        ASPxButtonSchedule40.Visible = false;
        ASPxTextBoxSchedule1.Text = "";
        ASPxTextBoxSchedule2.Text = "";
        ASPxTextBoxSchedule3.Text = "";
        ASPxTextBoxSchedule4.Text = "";
        ASPxTextBoxSchedule5.Text = "";
        ASPxTextBoxSchedule6.Text = "";
        ASPxTextBoxSchedule7.Text = "";
        ASPxTextBoxSchedule8.Text = "";
        ASPxTextBoxSchedule9.Text = "";
        ASPxTextBoxSchedule10.Text = "";
        ASPxTextBoxSchedule11.Text = "";
        ASPxTextBoxSchedule12.Text = "";
        ASPxTextBoxSchedule13.Text = "";
        ASPxTextBoxSchedule14.Text = "";
        ASPxTextBoxSchedule15.Text = "";
        ASPxTextBoxSchedule16.Text = "";
        ASPxTextBoxSchedule17.Text = "";
        ASPxTextBoxSchedule18.Text = "";
        ASPxTextBoxSchedule19.Text = "";
        ASPxTextBoxSchedule20.Text = "";
        ASPxTextBoxSchedule21.Text = "";
        ASPxTextBoxSchedule22.Text = "";
        ASPxTextBoxSchedule23.Text = "";
        ASPxTextBoxSchedule24.Text = "";
        ASPxTextBoxSchedule25.Text = "";
        ASPxTextBoxSchedule26.Text = "";
        ASPxTextBoxSchedule27.Text = "";
        ASPxTextBoxSchedule28.Text = "";
        ASPxTextBoxSchedule29.Text = "";
        ASPxTextBoxSchedule30.Text = "";
        ASPxTextBoxSchedule31.Text = "";
        ASPxTextBoxSchedule32.Text = "";
        ASPxTextBoxSchedule33.Text = "";
        ASPxTextBoxSchedule34.Text = "";
        ASPxTextBoxSchedule35.Text = "";
        ASPxTextBoxSchedule36.Text = "";
        ASPxTextBoxSchedule37.Text = "";
        ASPxTextBoxSchedule38.Text = "";
        ASPxTextBoxSchedule39.Text = "";
        ASPxTextBoxSchedule40.Text = "";


        // Grid columns 4 to 65 are the 62 day columns. Each day up to endDate is shown with its
        // day of month as caption, and the rest are hidden. A period starting on day 30 of a
        // 31-day month gives the captions 30, 31, 1, 2 and so on.
        DateTime d = startDate;
        int qd = 4;
        while (qd <= 65)
        {
            if (d.CompareTo(endDate) > 0)
            {
                ASPxGridViewScales.Columns[qd].Visible = false;

            }
            else
            {
                ASPxGridViewScales.Columns[qd].Visible = true;
                ASPxGridViewScales.Columns[qd].Caption = d.Day.ToString();
            }

            d = d.AddDays(1);
            qd++;
        }

        // Reset on each query so the minute values always come from the current service's
        // schedules.
        shiftHours = new Dictionary<string, float>();

        // shedules supplies the shift names in LoadGrid and the shift lookups in the cell handler.
        // Its first row is a clear-assignment entry with id -1 and abbreviation LHA.
        shedules = new DataTable();
        shedules.Columns.Add("ScheduleName", typeof(string));
        shedules.Columns.Add("minWorkHours", typeof(string));
        shedules.Columns.Add("entryHour", typeof(string));
        shedules.Columns.Add("exitHour", typeof(string));
        shedules.Columns.Add("idSchedules", typeof(string));
        shedules.Columns.Add("abbreviation", typeof(string));


        // schedulesDt holds the service's shifts with their colors, hours, weekday flags and
        // numberOfEmpl, and LoadGrid and the cell handler both read it.
        schedulesDt = TimeTrackLogic.Logic.DbMethods.GetScalesServicesSchedules(idScalesServices);

        // The id -1 matches the value SaveScale treats as a request to delete the day's
        // assignment.
        shedules.Rows.Add("Limpar horário atribuído", "00:00:00", "00:00:00", "00:00:00", -1, "LHA");

        if (schedulesDt != null)
        {
            foreach (DataRow drS in schedulesDt.Rows)
            {
                // Each service shift is added with "abbreviation - name" as its display name and
                // its own abbreviation.
                shedules.Rows.Add(drS["abbreviationSchedule"].ToString() + " - " + drS["ScheduleName"].ToString(), drS["minWorkHours"], drS["entryHour"], drS["exitHour"], drS["idSchedules"].ToString(), drS["abbreviationSchedule"].ToString());
                if (!shiftHours.ContainsKey(drS["idSchedules"].ToString()))
                {
                    shiftHours.Add(drS["idSchedules"].ToString(), Convert.ToDateTime(drS["minWorkHours"]).Hour * 60 + Convert.ToDateTime(drS["minWorkHours"]).Minute);
                }
            }

            // Combo box values are "-1" for clearing and then the position (1, 2, ...) of each
            // shift, not its id.
            ASPxComboBoxShifts.Items.Add("Limpar horário atribuído", "-1");

            for (var qt = 0; qt < schedulesDt.Rows.Count; qt++)
            {
                String idSchedules = schedulesDt.Rows[qt]["idSchedules"].ToString();
                ASPxComboBoxShifts.Items.Add(schedulesDt.Rows[qt]["ScheduleName"].ToString(), (qt + 1).ToString());
                Color bkColor = ColorTranslator.FromHtml(System.Convert.ToString(schedulesDt.Rows[qt]["Color"]));
                Color txtColor = ColorTranslator.FromHtml(System.Convert.ToString(schedulesDt.Rows[qt]["textColor"]));
                DateTime minWorkHoursHM = Convert.ToDateTime(schedulesDt.Rows[qt]["minWorkHours"]);
                string entryHourString = Convert.ToDateTime(schedulesDt.Rows[qt]["entryHour"]).ToString("HH:mm:ss");
                string exitHourString = Convert.ToDateTime(schedulesDt.Rows[qt]["exitHour"]).ToString("HH:mm:ss");

                // The button text shows the abbreviation, name and minimum work time, then the
                // entry and exit hours on a second line, for example "A - Name (08h00m)" followed
                // by "07:00:00 - 15:00:00".
                string tooltip =
                    schedulesDt.Rows[qt]["abbreviationSchedule"].ToString() + " - " + schedulesDt.Rows[qt]["ScheduleName"].ToString() + " (" + minWorkHoursHM.ToString("HH") + "h" + minWorkHoursHM.ToString("mm") + "m)" + "\n" +
                    entryHourString + " - " + exitHourString;

                // Builds the pipe-separated value for the paired text box: background, text color,
                // minutes, abbreviation and id, for example "#FF0000|#FFFFFF|480|A|id". Passing
                // each color through Color.FromArgb makes it unnamed, so ColorTranslator.ToHtml
                // writes it as #RRGGBB instead of a color name.
                string strValue = ColorTranslator.ToHtml(Color.FromArgb(bkColor.ToArgb())) + "|" + ColorTranslator.ToHtml(Color.FromArgb(txtColor.ToArgb())) + "|" + (minWorkHoursHM.Hour * 60 + minWorkHoursHM.Minute).ToString() + "|" + schedulesDt.Rows[qt]["abbreviationSchedule"].ToString() + "|" + schedulesDt.Rows[qt]["idSchedules"].ToString();

                // Only the first 40 shifts get a button; later ones still go into the combo box
                // and scheduleDays.
                switch (qt)
                {
                    case 0:
                        ApplyToButtonSchedule(ASPxButtonSchedule1, ASPxTextBoxSchedule1,idSchedules,  bkColor, tooltip, strValue);
                        break;
                    case 1:
                        ApplyToButtonSchedule(ASPxButtonSchedule2, ASPxTextBoxSchedule2,idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 2:
                        ApplyToButtonSchedule(ASPxButtonSchedule3, ASPxTextBoxSchedule3,idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 3:
                        ApplyToButtonSchedule(ASPxButtonSchedule4, ASPxTextBoxSchedule4,idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 4:
                        ApplyToButtonSchedule(ASPxButtonSchedule5, ASPxTextBoxSchedule5,idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 5:
                        ApplyToButtonSchedule(ASPxButtonSchedule6, ASPxTextBoxSchedule6, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 6:
                        ApplyToButtonSchedule(ASPxButtonSchedule7, ASPxTextBoxSchedule7, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 7:
                        ApplyToButtonSchedule(ASPxButtonSchedule8, ASPxTextBoxSchedule8,idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 8:
                        ApplyToButtonSchedule(ASPxButtonSchedule9, ASPxTextBoxSchedule9, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 9:
                        ApplyToButtonSchedule(ASPxButtonSchedule10, ASPxTextBoxSchedule10, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 10:
                        ApplyToButtonSchedule(ASPxButtonSchedule11, ASPxTextBoxSchedule11, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 11:
                        ApplyToButtonSchedule(ASPxButtonSchedule12, ASPxTextBoxSchedule12, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 12:
                        ApplyToButtonSchedule(ASPxButtonSchedule13, ASPxTextBoxSchedule13, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 13:
                        ApplyToButtonSchedule(ASPxButtonSchedule14, ASPxTextBoxSchedule14, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 14:
                        ApplyToButtonSchedule(ASPxButtonSchedule15, ASPxTextBoxSchedule15, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 15:
                        ApplyToButtonSchedule(ASPxButtonSchedule16, ASPxTextBoxSchedule16, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 16:
                        ApplyToButtonSchedule(ASPxButtonSchedule17, ASPxTextBoxSchedule17, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 17:
                        ApplyToButtonSchedule(ASPxButtonSchedule18, ASPxTextBoxSchedule18, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 18:
                        ApplyToButtonSchedule(ASPxButtonSchedule19, ASPxTextBoxSchedule19, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 19:
                        ApplyToButtonSchedule(ASPxButtonSchedule20, ASPxTextBoxSchedule20, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 20:
                        ApplyToButtonSchedule(ASPxButtonSchedule21, ASPxTextBoxSchedule21, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 21:
                        ApplyToButtonSchedule(ASPxButtonSchedule22, ASPxTextBoxSchedule22, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 22:
                        ApplyToButtonSchedule(ASPxButtonSchedule23, ASPxTextBoxSchedule23, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 23:
                        ApplyToButtonSchedule(ASPxButtonSchedule24, ASPxTextBoxSchedule24, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 24:
                        ApplyToButtonSchedule(ASPxButtonSchedule25, ASPxTextBoxSchedule25, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 25:
                        ApplyToButtonSchedule(ASPxButtonSchedule26, ASPxTextBoxSchedule26, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 26:
                        ApplyToButtonSchedule(ASPxButtonSchedule27, ASPxTextBoxSchedule27, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 27:
                        ApplyToButtonSchedule(ASPxButtonSchedule28, ASPxTextBoxSchedule28, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 28:
                        ApplyToButtonSchedule(ASPxButtonSchedule29, ASPxTextBoxSchedule29, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 29:
                        ApplyToButtonSchedule(ASPxButtonSchedule30, ASPxTextBoxSchedule30, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 30:
                        ApplyToButtonSchedule(ASPxButtonSchedule31, ASPxTextBoxSchedule31, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 31:
                        ApplyToButtonSchedule(ASPxButtonSchedule32, ASPxTextBoxSchedule32, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 32:
                        ApplyToButtonSchedule(ASPxButtonSchedule33, ASPxTextBoxSchedule33, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 33:
                        ApplyToButtonSchedule(ASPxButtonSchedule34, ASPxTextBoxSchedule34, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 34:
                        ApplyToButtonSchedule(ASPxButtonSchedule35, ASPxTextBoxSchedule35, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 35:
                        ApplyToButtonSchedule(ASPxButtonSchedule36, ASPxTextBoxSchedule36, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 36:
                        ApplyToButtonSchedule(ASPxButtonSchedule37, ASPxTextBoxSchedule37, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 37:
                        ApplyToButtonSchedule(ASPxButtonSchedule38, ASPxTextBoxSchedule38, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 38:
                        ApplyToButtonSchedule(ASPxButtonSchedule39, ASPxTextBoxSchedule39, idSchedules, bkColor, tooltip, strValue);
                        break;
                    case 39:
                        ApplyToButtonSchedule(ASPxButtonSchedule40, ASPxTextBoxSchedule40, idSchedules, bkColor, tooltip, strValue);
                        break;
                }
                // scheduleDays stores, per schedule id, English weekday names matching
                // DayOfWeek.ToString(), so isDayOnService can compare them directly. The seg to
                // dom flags map to Monday to Sunday, and fer adds "Holyday", which isDayOnService
                // also checks. The Contains tests prevent duplicates when a schedule id appears
                // twice.
                if (!scheduleDays.ContainsKey(idSchedules))
                {
                    scheduleDays.Add(idSchedules, new List<string>());
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["seg"]) && (!scheduleDays[idSchedules].Contains("Monday")))
                {
                    scheduleDays[idSchedules].Add("Monday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["ter"]) && (!scheduleDays[idSchedules].Contains("Tuesday")))
                {
                    scheduleDays[idSchedules].Add("Tuesday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["qua"]) && (!scheduleDays[idSchedules].Contains("Wednesday")))
                {
                    scheduleDays[idSchedules].Add("Wednesday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["qui"]) && (!scheduleDays[idSchedules].Contains("Thursday")))
                {
                    scheduleDays[idSchedules].Add("Thursday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["sex"]) && (!scheduleDays[idSchedules].Contains("Friday")))
                {
                    scheduleDays[idSchedules].Add("Friday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["sab"]) && (!scheduleDays[idSchedules].Contains("Saturday")))
                {
                    scheduleDays[idSchedules].Add("Saturday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["dom"]) && (!scheduleDays[idSchedules].Contains("Sunday")))
                {
                    scheduleDays[idSchedules].Add("Sunday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["fer"]) && (!scheduleDays[idSchedules].Contains("Holyday")))
                {
                    scheduleDays[idSchedules].Add("Holyday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["vFer"]) && (!scheduleDays[idSchedules].Contains("vHolyday")))
                {
                    scheduleDays[idSchedules].Add("vHolyday");
                }
                if (Convert.ToBoolean(schedulesDt.Rows[qt]["aFer"]) && (!scheduleDays[idSchedules].Contains("aHolyday")))
                {
                    scheduleDays[idSchedules].Add("aHolyday");
                }
            }

            // All ten legend boxes and their spacers are hidden first. Each rule then shows its
            // box, and every rule after the first also shows the spacer before it.
            divRule1.Visible = false;
            space1.Visible = false;
            divRule2.Visible = false;
            space2.Visible = false;
            divRule3.Visible = false;
            space3.Visible = false;
            divRule4.Visible = false;
            space4.Visible = false;
            divRule5.Visible = false;
            space5.Visible = false;
            divRule6.Visible = false;
            space6.Visible = false;
            divRule7.Visible = false;
            space7.Visible = false;
            divRule8.Visible = false;
            space8.Visible = false;
            divRule9.Visible = false;
            space9.Visible = false;
            divRule10.Visible = false;
            space10.Visible = false;

            // dtRules is refreshed only when the service has a schedule table. isValidDay and the
            // cell handler read it for the rule limits and colors.
            dtRules = TimeTrackLogic.Logic.DbMethods.GetScalesServicesRules(idScalesServices);

            if (dtRules != null)
            {
                for (var qt = 0; qt < dtRules.Rows.Count; qt++)
                {
                    string text = "";

                    // restrictions is pipe-separated, and split[0] is the rule's number. For the
                    // mandatory-rest rule, split[0] is the working days and split[1] the rest
                    // days, so "5|2" gives "2 dia(s) de descanso obrigatório após 5 dia(s) de
                    // trabalho". An unknown rule id leaves the text empty.
                    string[] split = dtRules.Rows[qt]["restrictions"].ToString().Split(new char[] { '|' });

                    if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberWeekHours)
                    {
                        text = string.Format("{0} {1}", split[0], "horas semanais");
                    }
                    else if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberMonthHours)
                    {
                        text = string.Format("{0} {1}", split[0], "horas mensais");
                    }
                    else if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts)
                    {
                        text = string.Format("{0} {1}", split[0], "horas de descanso entre turnos");
                    }
                    else if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts)
                    {
                        text = string.Format("{0} {1}", split[0], "dias de descanso entre turnos");
                    }
                    else if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays)
                    {
                        text = string.Format("{0} {1} {2} {3}", split[1], "dia(s) de descanso obrigatório após", split[0], "dia(s) de trabalho");
                    }
                    else if (dtRules.Rows[qt]["idScalesRules"].ToString() == Oids.oidScalesRulesEmployeeBirthday)
                    {
                        text = Resx.Birthdays;
                    }

                    // Legend colors, like the button colors, go through Color.FromArgb so they are
                    // written as hex CSS values.
                    Color backColor = ColorTranslator.FromHtml(System.Convert.ToString(dtRules.Rows[qt]["backColor"]));
                    Color textColor = ColorTranslator.FromHtml(System.Convert.ToString(dtRules.Rows[qt]["textColor"]));

                    // Only the first ten rules get a legend box; the default case ignores the
                    // rest.
                    switch (qt)
                    {
                        case 0:
                            divRule1.Visible = true;
                            divRule1.InnerText = text;
                            divRule1.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule1.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 1:
                            space1.Visible = true;
                            divRule2.Visible = true;
                            divRule2.InnerText = text;
                            divRule2.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule2.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 2:
                            space2.Visible = true;
                            divRule3.Visible = true;
                            divRule3.InnerText = text;
                            divRule3.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule3.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 3:
                            space3.Visible = true;
                            divRule4.Visible = true;
                            divRule4.InnerText = text;
                            divRule4.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule4.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 4:
                            space4.Visible = true;
                            divRule5.Visible = true;
                            divRule5.InnerText = text;
                            divRule5.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule5.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 5:
                            space5.Visible = true;
                            divRule6.Visible = true;
                            divRule6.InnerText = text;
                            divRule6.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule6.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 6:
                            space6.Visible = true;
                            divRule7.Visible = true;
                            divRule7.InnerText = text;
                            divRule7.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule7.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 7:
                            space7.Visible = true;
                            divRule8.Visible = true;
                            divRule8.InnerText = text;
                            divRule8.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule8.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 8:
                            space8.Visible = true;
                            divRule9.Visible = true;
                            divRule9.InnerText = text;
                            divRule9.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule9.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        case 9:
                            space9.Visible = true;
                            divRule10.Visible = true;
                            divRule10.InnerText = text;
                            divRule10.Style["color"] = ColorTranslator.ToHtml(Color.FromArgb(textColor.ToArgb()));
                            divRule10.Style["background"] = ColorTranslator.ToHtml(Color.FromArgb(backColor.ToArgb()));
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        // Runs last because LoadGrid reads schedulesDt, shedules and shiftHours, which are
        // prepared above.
        LoadGrid();
    }

    /// <summary>
    /// Shows one shift button. Its ID becomes "simpleButton " plus the schedule id, its color and
    /// text come from the shift, and the pipe-separated value goes into the paired text box.
    /// </summary>
    private void ApplyToButtonSchedule(DevExpress.Web.ASPxButton button, DevExpress.Web.ASPxTextBox textBox, string idSchedules, Color backColor, string text, string value)
    {
        button.ID = "simpleButton " + idSchedules;
        button.BackColor = backColor;
        button.Text = text;
        button.Visible = true;
        textBox.Text = value;
    }

    /// <summary>
    /// Page methods callable from client script. Each one builds a new page instance that does not
    /// go through Page_Load, so the instance methods work only on state reachable without the page
    /// life cycle, such as TimeTrackLogic, startDate, dtScales and scheduleDays.
    /// </summary>
    [WebMethod]
    public static bool DelAllScalesFromEmployeeDate(string idEmp, DateTime day)
    {
        var pageInstance = new ServiceScales_Scales();
        return pageInstance.DelScale(idEmp, day);
    }

    /// <summary>
    /// Passes the client's row, column and schedule id to SaveScale and returns its status code as
    /// a string.
    /// </summary>
    [WebMethod]
    public static string SetScaleFromEmployeeDate(string indexRow, string indexColumn, string idSchedules)
    {
        var pageInstance = new ServiceScales_Scales();
        return pageInstance.SaveScale(indexRow, indexColumn, idSchedules);
    }

    /// <summary>
    /// Assigns a shift to an employee on one day and returns a status. It gives "-1" for schedule
    /// "0", "-3" when the row is a shift row (employee id 0), "-2" when the day is not a service
    /// day for that shift, and "1" on success. Schedule "-1" deletes the day's assignments and
    /// returns "1" before ScaleChanged is set.
    /// </summary>
    public string SaveScale(string indexRow, string indexColumn, string idSchedules)
    {
        int rowNumber = Convert.ToInt32(indexRow);
        if (idSchedules == "0")
            return "-1";
        // The client sends the grid column index minus 2, so subtracting 2 more gives the day
        // offset: a value of 2 means startDate, and 3 means the next day.
        var columnNumber = Convert.ToInt32(indexColumn) - 2;
        DateTime dt = startDate.AddDays(columnNumber);
        DateTime day = new DateTime(dt.Year, dt.Month, dt.Day);
        // rowNumber indexes dtScales directly, so it must be the row's position in the table as
        // built by LoadGrid.
        string idEmp = dtScales.Rows[rowNumber]["idEmployees"].ToString();
        if (idEmp == "0")
            return "-3";
        if (idSchedules == "-1")
        {
            // The clear request deletes the day's assignments without checking whether the shift
            // runs that day.
            TimeTrackLogic.Logic.DbMethods.DelAllScalesFromEmployeeDate(idEmp, day);
            return "1";
        }
        // isDayOnService needs the schedule id in scheduleDays, which GetData fills.
        var valid = isDayOnService(idSchedules, day);
        if (!valid)
        {
            return "-2";
        }
        if (valid)
        {
            // Existing assignments for the day are deleted first, so an employee holds one shift
            // per day; schedule ids "1" and "0" are not written.
            TimeTrackLogic.Logic.DbMethods.DelAllScalesFromEmployeeDate(idEmp, day);
            if ((idSchedules != "1") && (idSchedules != "0"))
                TimeTrackLogic.Logic.DbMethods.SetScaleFromEmployeeDate(idEmp, idSchedules, idScalesServices,day);
        }

        ScaleChanged = true;
        return "1";
    }

    /// <summary>
    /// Returns true only when DelAllScalesFromEmployeeDate returns 0, and false for any other
    /// number.
    /// </summary>
    public bool DelScale(string idEmp, DateTime day)
    {

        int deleted = TimeTrackLogic.Logic.DbMethods.DelAllScalesFromEmployeeDate(idEmp, day);
        if (deleted == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Keeps the period within the day columns. Without multi-month, an end date before the start
    /// or past the start month's length is moved to start plus that length minus one: a start on
    /// day 10 of a 30-day month gives an end 29 days later. With multi-month, the end is capped at
    /// start plus 61 days, which is 62 columns.
    /// </summary>
    protected void ASPxDateEditEndDate_ValueChanged(object sender, EventArgs e)
    {
        if (!ASPxCheckBoxAllowMoreOneMonth.Checked)
        {
            int daysInMonth = System.DateTime.DaysInMonth(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month) - 1;

            if (ASPxDateEditStartDate.Date.CompareTo(ASPxDateEditEndDate.Date) > 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
            else if (ASPxDateEditStartDate.Date.AddDays(daysInMonth).CompareTo(ASPxDateEditEndDate.Date) < 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
        }
        else
        {
            if (ASPxDateEditEndDate.Date > ASPxDateEditStartDate.Date.AddDays(61))
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(61);
            }
        }
    }

    /// <summary>
    /// Applies the same limits as the end-date handler when the start moves, so the period stays
    /// valid whichever date is edited first.
    /// </summary>
    protected void ASPxDateEditStartDate_ValueChanged(object sender, EventArgs e)
    {
        if (!ASPxCheckBoxAllowMoreOneMonth.Checked)
        {
            int daysInMonth = System.DateTime.DaysInMonth(ASPxDateEditStartDate.Date.Year, ASPxDateEditStartDate.Date.Month) - 1;

            if (ASPxDateEditStartDate.Date.CompareTo(ASPxDateEditEndDate.Date) > 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
            else if (ASPxDateEditStartDate.Date.AddDays(daysInMonth).CompareTo(ASPxDateEditEndDate.Date) < 0)
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(daysInMonth);
            }
        }
        else
        {
            if (ASPxDateEditEndDate.Date > ASPxDateEditStartDate.Date.AddDays(61))
            {
                ASPxDateEditEndDate.Date = ASPxDateEditStartDate.Date.AddDays(61);
            }
        }
    }
    /// <summary>
    /// Decides whether a shift runs on a day. It returns true when the weekday is in scheduleDays
    /// for that schedule, or when the day is a holiday and the schedule allows "Holyday", and false
    /// when the service itself has no row. Both tables are read through DbMethods on every call,
    /// and the cell handler calls it for each visible day cell of every shift row. The schedule id
    /// must be in scheduleDays, since the Dictionary indexer throws KeyNotFoundException otherwise.
    /// </summary>
    private bool isDayOnService(string selectedSchedule,  DateTime selectedDay)
    {
        DataTable dtScalesServ = TimeTrackLogic.Logic.DbMethods.GetScalesServices(idScalesServices);
        DataTable holidays = TimeTrackLogic.Logic.DbMethods.getAllHolidays();
        bool isDayService = false;
        if(dtScalesServ != null && dtScalesServ.Rows.Count > 0)
        {
            var dayofweek = selectedDay.DayOfWeek;
            if (scheduleDays[selectedSchedule].Contains(dayofweek.ToString()))
            {
                isDayService = true;
            }
            // Holiday rows with year 0 match every year; other rows must match the day's year as
            // well as its month and day.
            DataRow[] workHolidays = holidays.Select("(year=" + selectedDay.Year.ToString() + " or year=0) and month=" + selectedDay.Month.ToString() + " and day=" + selectedDay.Day.ToString());
            if (workHolidays.Length > 0)
                if (scheduleDays[selectedSchedule].Contains("Holyday"))
                    isDayService = true;
        }

        return isDayService;
    }
    /// <summary>
    /// Checks the configured rules for one employee on one day and returns the first violation: -1
    /// weekly hours, -6 mandatory rest, -5 a different shift the next day, -3 too little rest
    /// before the next day, -7 birthday, or 0 for none. Days without an assignment, and employees
    /// without a map in empSchedule, always give 0. The rules come from dtRules, which GetData
    /// fills.
    /// </summary>
    private int isValidDay(DateTime day, string idEmp)
    {
        var retVal = 0;
        // empSchedule, built by LoadGrid, maps the employee id to a Hashtable of midnight dates
        // and Schedules objects.
        Hashtable conf = (Hashtable)empSchedule[idEmp];
        if (conf == null)
        {
            return 0;
        }
        DateTime dtt = new DateTime(day.Year, day.Month, day.Day);
        if (conf.ContainsKey(dtt))
        {
            // Weekly hours: from the Monday of the day's week through Sunday, the expected work
            // minutes of each assigned day are summed and compared with the limit times 60. With a
            // 40-hour limit, five 8h30 shifts give 2550 minutes, which is above 2400, so the
            // result is -1.
            DataRow[] rulesHoursWeekly = dtRules.Select($"idScalesRules = '{Oids.oidScalesRulesNumberWeekHours}' ");
            if (rulesHoursWeekly.Length > 0)
            {
                // Only the first pipe-separated value is read, as the weekly hour limit.
                var maxhours = Convert.ToInt32(rulesHoursWeekly[0]["restrictions"].ToString().Split(new char[] { '|' })[0]) * 60;
                DayOfWeek startOfWeek = DayOfWeek.Monday;
                DateTime d = StartOfWeek(dtt, startOfWeek);
                // Monday plus 7 days minus one second is Sunday 23:59:59, so the loop visits
                // exactly the seven midnight dates of the week.
                DateTime endOfWeek = d.AddDays(6 + 1).AddSeconds(-1);
                int weekHours = 0;
                while(d <= endOfWeek)
                {
                    if (conf.ContainsKey(d))
                    {
                        var shchedule = (Schedules)conf[d];
                        weekHours +=shchedule.SchedulesDto.ExpectedWorkHours.Hour * 60 + shchedule.SchedulesDto.ExpectedWorkHours.Minute;
                    }
                    d = d.AddDays(1);
                }
                if (weekHours > maxhours)
                {
                return -1;
                }
            }
            // Mandatory rest, with restrictions "work|rest". The loop scans from maxDays+1 days
            // before the day up to the day, counting consecutive assigned days and resetting on a
            // gap, so count is the streak ending on the day. With "5|2", a streak of exactly 5
            // fails if either of the next 2 days is assigned, and a longer streak fails at once.
            DataRow[] rulesOffDays = dtRules.Select($"idScalesRules = '{Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays}' ");
            if (rulesOffDays.Length > 0)
            {
                var maxDays = Convert.ToInt32(rulesOffDays[0]["restrictions"].ToString().Split(new char[] { '|' })[0]);
                var restDays = Convert.ToInt32(rulesOffDays[0]["restrictions"].ToString().Split(new char[] { '|' })[1]);
                DateTime d = dtt.AddDays(-(maxDays + 1));
                DateTime endOfWeek = dtt;
                int count = 0;
                while (d <= endOfWeek)
                {
                    if (conf.ContainsKey(d))
                    {
                        count ++;
                    }
                    else
                        count = 0;
                    d = d.AddDays(1);
                }
                if(count == maxDays)
                {
                    for (int i = 1; i <= restDays; i++)
                    {
                        DateTime dadd = dtt.AddDays(+i);
                        if (conf.ContainsKey(dadd)){
                            return -6;
                        }
                    }
                }else
                if(count> maxDays){
                    return -6;
                }
            }
            // Only the presence of this rule is checked: an assignment on the next day with a
            // different schedule id than today's gives -5.
            DataRow[] rulesConsequentDays = dtRules.Select($"idScalesRules = '{Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts}' ");
            if (rulesConsequentDays.Length > 0)
            {
                DateTime d = dtt;
                DateTime d2 = dtt.AddDays(+1);
                if (conf.ContainsKey(d) && conf.ContainsKey(d2))
                {
                    Schedules sch = (Schedules)conf[d];
                    Schedules sch2 = (Schedules)conf[d2];
                    if (((Schedules)conf[d]).SchedulesDto.IdSchedules != ((Schedules)conf[d2]).SchedulesDto.IdSchedules)
                    {
                        return -5;
                    }
                }
            }
            // Rest between shifts: today's exit time plus the rest hours must not pass tomorrow's
            // entry time. An exit at 22:00 with 11 hours of rest gives 09:00, so a 07:00 entry
            // returns -3. The exit is placed on today's date, even for a shift that ends after
            // midnight.
            DataRow[] rulesRest = dtRules.Select($"idScalesRules = '{Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts}' ");
            if (rulesRest.Length > 0)
            {
                var hourRest = Convert.ToInt32(rulesRest[0]["restrictions"].ToString().Split(new char[] { '|' })[0]);
                DateTime d = dtt;
                DateTime d2 = dtt.AddDays(+1);
                var minutesRest = hourRest * 60;
                if (conf.ContainsKey(d) && conf.ContainsKey(d2))
                {
                    Schedules sch = (Schedules)conf[d];
                    DateTime df = new DateTime(d.Year, d.Month, d.Day, sch.SchedulesDto.ExitHour.Hour, sch.SchedulesDto.ExitHour.Minute, sch.SchedulesDto.ExitHour.Second);
                    Schedules sch2 = (Schedules)conf[d2];
                    DateTime df2 = new DateTime(d2.Year, d2.Month, d2.Day, sch2.SchedulesDto.EntryHour.Hour, sch2.SchedulesDto.EntryHour.Minute, sch2.SchedulesDto.EntryHour.Second);
                    if (df.AddMinutes(minutesRest).CompareTo(df2) > 0)
                    {
                        return -3;
                    }
                }
            }
            // Birthday: the employee's dateBirth from loggedEmployeeEmployees goes through
            // CryptorEngine.Decrypt, and a matching day and month returns -7. Any error here is
            // logged and the method falls through to 0.
            try
            {
                DataRow[] rulesAnniversary = dtRules.Select($"idScalesRules = '{Oids.oidScalesRulesEmployeeBirthday}' ");
                if (rulesAnniversary.Length > 0)
            {
                   DataRow[] emprow = loggedEmployeeEmployees.Select("idEmployees = '" + idEmp + "'");
                    if (emprow != null && emprow.Length > 0)
                    {
                        var dateBirth =  Convert.ToDateTime(CryptorEngine.Decrypt(emprow[0]["dateBirth"].ToString()));
                        if(dateBirth.Day == day.Day && dateBirth.Month == day.Month)
                        {
                            return -7;
                        }
                    }
                  
                }
            }
            catch(Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }

        return retVal;
    }

    /// <summary>
    /// Moves back to the given weekday at midnight. With a Monday start, a Sunday gives 0 - 1 = -1,
    /// plus 7 = 6, so six days back; a Monday gives 0 and returns the same date.
    /// </summary>
    public DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
    {
        int diff = dt.DayOfWeek - startOfWeek;
        if (diff < 0)
        {
            diff += 7;
        }

        return dt.AddDays(-1 * diff).Date;
    }

    /// <summary>
    /// Writes dtScales to an .xlsx file under the application's Downloads\Excel folder and opens it
    /// in a new browser window. Nothing happens when the table is null or empty. Any exception,
    /// including a missing folder at SaveAs, is logged and no window opens.
    /// </summary>
    protected void ASPxButtonExportExcel_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (dtScales != null && dtScales.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                    path = path + @"\";
                path = path + "Downloads\\Excel";
                // The file name is the localized "Scales" text plus a yyyy-MM-dd_HHmmss timestamp,
                // so exports made in different seconds get different names.
                string fileName = path + @"\" + Resx.Scales + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wbSourceInfo = new XLWorkbook())
                {
                // Uses localized headers in the same order as dtScales, leaving out the ids and
                // the row type; the last column is the Sundays-off count. Shift rows are exported
                // too, with number 0.
                DataTable dtSource = new DataTable();
                dtSource.Columns.Add(Resx.Number, typeof(Int32));
                dtSource.Columns.Add(Resx.Name, typeof(string));
                dtSource.Columns.Add(Resx.Day + " 1", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 2", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 3", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 4", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 5", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 6", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 7", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 8", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 9", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 10", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 11", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 12", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 13", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 14", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 15", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 16", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 17", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 18", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 19", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 20", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 21", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 22", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 23", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 24", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 25", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 26", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 27", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 28", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 29", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 30", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 31", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 32", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 33", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 34", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 35", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 36", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 37", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 38", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 39", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 40", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 41", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 42", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 43", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 44", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 45", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 46", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 47", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 48", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 49", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 50", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 51", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 52", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 53", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 54", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 55", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 56", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 57", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 58", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 59", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 60", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 61", typeof(string));
                dtSource.Columns.Add(Resx.Day + " 62", typeof(string));
                dtSource.Columns.Add(Resx.Shifts, typeof(string));
                dtSource.Columns.Add(Resx.Hours, typeof(string));
                dtSource.Columns.Add("Folgas Domingo", typeof(string));
                // Each dtScales row is copied field by field, and the number is converted to Int32
                // to fit the numeric first column.
                for (int i = 0; i < dtScales.Rows.Count; i++)
                {
                    dtSource.Rows.Add(
                        Convert.ToInt32(dtScales.Rows[i]["number"]),
                        dtScales.Rows[i]["name"].ToString(),
                        dtScales.Rows[i]["day1"].ToString(),
                        dtScales.Rows[i]["day2"].ToString(),
                        dtScales.Rows[i]["day3"].ToString(),
                        dtScales.Rows[i]["day4"].ToString(),
                        dtScales.Rows[i]["day5"].ToString(),
                        dtScales.Rows[i]["day6"].ToString(),
                        dtScales.Rows[i]["day7"].ToString(),
                        dtScales.Rows[i]["day8"].ToString(),
                        dtScales.Rows[i]["day9"].ToString(),
                        dtScales.Rows[i]["day10"].ToString(),
                        dtScales.Rows[i]["day11"].ToString(),
                        dtScales.Rows[i]["day12"].ToString(),
                        dtScales.Rows[i]["day13"].ToString(),
                        dtScales.Rows[i]["day14"].ToString(),
                        dtScales.Rows[i]["day15"].ToString(),
                        dtScales.Rows[i]["day16"].ToString(),
                        dtScales.Rows[i]["day17"].ToString(),
                        dtScales.Rows[i]["day18"].ToString(),
                        dtScales.Rows[i]["day19"].ToString(),
                        dtScales.Rows[i]["day20"].ToString(),
                        dtScales.Rows[i]["day21"].ToString(),
                        dtScales.Rows[i]["day22"].ToString(),
                        dtScales.Rows[i]["day23"].ToString(),
                        dtScales.Rows[i]["day24"].ToString(),
                        dtScales.Rows[i]["day25"].ToString(),
                        dtScales.Rows[i]["day26"].ToString(),
                        dtScales.Rows[i]["day27"].ToString(),
                        dtScales.Rows[i]["day28"].ToString(),
                        dtScales.Rows[i]["day29"].ToString(),
                        dtScales.Rows[i]["day30"].ToString(),
                        dtScales.Rows[i]["day31"].ToString(),
                        dtScales.Rows[i]["day32"].ToString(),
                        dtScales.Rows[i]["day33"].ToString(),
                        dtScales.Rows[i]["day34"].ToString(),
                        dtScales.Rows[i]["day35"].ToString(),
                        dtScales.Rows[i]["day36"].ToString(),
                        dtScales.Rows[i]["day37"].ToString(),
                        dtScales.Rows[i]["day38"].ToString(),
                        dtScales.Rows[i]["day39"].ToString(),
                        dtScales.Rows[i]["day40"].ToString(),
                        dtScales.Rows[i]["day41"].ToString(),
                        dtScales.Rows[i]["day42"].ToString(),
                        dtScales.Rows[i]["day43"].ToString(),
                        dtScales.Rows[i]["day44"].ToString(),
                        dtScales.Rows[i]["day45"].ToString(),
                        dtScales.Rows[i]["day46"].ToString(),
                        dtScales.Rows[i]["day47"].ToString(),
                        dtScales.Rows[i]["day48"].ToString(),
                        dtScales.Rows[i]["day49"].ToString(),
                        dtScales.Rows[i]["day50"].ToString(),
                        dtScales.Rows[i]["day51"].ToString(),
                        dtScales.Rows[i]["day52"].ToString(),
                        dtScales.Rows[i]["day53"].ToString(),
                        dtScales.Rows[i]["day54"].ToString(),
                        dtScales.Rows[i]["day55"].ToString(),
                        dtScales.Rows[i]["day56"].ToString(),
                        dtScales.Rows[i]["day57"].ToString(),
                        dtScales.Rows[i]["day58"].ToString(),
                        dtScales.Rows[i]["day59"].ToString(),
                        dtScales.Rows[i]["day60"].ToString(),
                        dtScales.Rows[i]["day61"].ToString(),
                        dtScales.Rows[i]["day62"].ToString(),
                        dtScales.Rows[i]["nTurnos"].ToString(),
                        dtScales.Rows[i]["nHoras"].ToString(),
                        dtScales.Rows[i]["sundayDayOff"].ToString()
                    );
                }
                // The table becomes a sheet named with the localized "Scales" text, with column
                // widths fitted to the content.
                wbSourceInfo.Worksheets.Add(dtSource, Resx.Scales);
                wbSourceInfo.Worksheet(1).Columns().AdjustToContents();
                wbSourceInfo.SaveAs(fileName);
                FileInfo fInfo = new FileInfo(fileName);
                // The script opens the file through PortalUrl plus Downloads/Excel and the file
                // name, so that URL path must serve the same folder the file was saved to.
                if (fInfo.Exists)
                {
                    string filePath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + filePath + "','_blank');", true);
                }
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
}
