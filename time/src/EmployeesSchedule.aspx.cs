/*
 * Builds a weekly schedule report for employees chosen in a department tree, or for the logged-in
 * employee alone when OnlyIsData is set. Page_Load checks the session, the licence and the user's
 * functions, binds the tree, and on the first request fills the year, month and week combos. The
 * week list comes from GetWeeks as Monday-based seven-day blocks covering the chosen month, and
 * the week combo's text is matched back to a Week when the report is built. The generate button
 * writes an audit entry, then GenerateData walks the seven days of that week for each employee,
 * marking vacation, absence or holiday and appending schedule text into result2 and dtResume2.
 * GenerateReport then hands result2 and daysDescription to one of two XtraReports, shows it in the
 * document viewer and keeps it in session.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using DevExpress.Web.ASPxTreeList;

/// <summary>
/// Inherits TimeTrackLogic, the logged-in user and employee tables, ShowAlertBox and the shared
/// tables (dtWeeks, dtEmployees, result2, dtResume2, daysDescription) used below.
/// </summary>
public class EmployeesSchedule : BasePage
{
  #region Fields

  /// <summary>
  /// Copy of loggedEmployeeEmployees made on the first request and handed to dtEmployees; it is not
  /// reused after that request.
  /// </summary>
  private DataTable employees;
  /// <summary>
  /// Working list of employees for one GenerateData run: it takes dtEmployees' columns, is filled
  /// from the tree selection or from the logged employee's own row, and is emptied at the end of a
  /// successful run.
  /// </summary>
  private DataTable selectedEmployeesDetails;

  protected System.Web.UI.WebControls.Label lblAccountType;
  protected System.Web.UI.WebControls.TextBox txtLName;
  protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
  protected System.Web.UI.WebControls.TextBox txtAddress1;
  protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
  /// <summary>
  /// Not set by the markup; Page_Load looks it up inside ddNodes when it is still null.
  /// </summary>
  private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;
  protected System.Web.UI.WebControls.Panel MainPanel;
  protected System.Web.UI.WebControls.Panel GridPanel;
  protected System.Web.UI.WebControls.Image ImageTitle;
  protected System.Web.UI.WebControls.Label Label28;
  protected System.Web.UI.UpdatePanel UpdatePanel1;
  protected DevExpress.Web.ASPxLabel ASPxLabel3;
  protected DevExpress.Web.ASPxDropDownEdit ddNodes;
  protected DevExpress.Web.ASPxLabel ASPxLabel000;
  /// <summary>
  /// Index 0 is taken as January everywhere, since the month number is always SelectedIndex + 1.
  /// </summary>
  protected DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
  protected DevExpress.Web.ASPxLabel ASPxLabel4;
  /// <summary>
  /// Holds last, current and next year; the code computes the year as SelectedIndex + current year
  /// - 1, so index 1 is the current year.
  /// </summary>
  protected DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
  protected DevExpress.Web.ASPxLabel ASPxLabel1;
  /// <summary>
  /// Bound to dtWeeks; its item text is compared with Week.WeekIntervalText in GenerateData to find
  /// the chosen week.
  /// </summary>
  protected DevExpress.Web.ASPxComboBox ASPxComboBoxWeek;
  protected DevExpress.Web.ASPxButton ASPxButtonReport;
  protected System.Web.UI.WebControls.Button ButtonGerar;
  protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

  #endregion Fields

  #region Protected Methods

  protected override void OnInit(EventArgs e)
  {    
    // Runs before base.OnInit so that Page_Load is already attached when the Load event is raised.
    InitializeComponent();
    
    base.OnInit(e);
  }

  #endregion Protected Methods

  #region Private Methods

  /// <summary>
  /// Adds Page_Load to the Load event; it is called once, from OnInit.
  /// </summary>
  private void InitializeComponent()
  {    
    Load += new EventHandler(Page_Load);
  }

  private void Page_Load(object sender, EventArgs e)
  {    
    // A null logic object is treated as an expired session: the user is sent to login with the
    // current path, and the return stops the rest of the loading.
    if (TimeTrackLogic == null)
    {
      RedirectToLoginN("SessionExpired", Request.Url.LocalPath);

      return;
    }

    // The tree lives inside the dropdown edit, so it is found through ddNodes rather than the
    // page.
    if (TreeDeps == null)
    {
      TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
    }
          
    // The tree is rebound on every request, postbacks and callbacks included, and before the
    // licence and permission checks below.
    TreeDeps.DataSource = dtDepartmentsEmployeesTree;
    TreeDeps.DataBind();

    loadLanguageResources();

    // Cloud installs skip the licence check; other installs need the module flag, else the alert
    // sends the user to HomeUrl.
    if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScales)
    {
      ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
      return;
    }

    // Access also needs this function id in the user's function list.
    if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsWeekScale))
    {
      ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
      return;
    }

    // The setup below runs only on the first plain request; later requests keep the combo and tree
    // state they already have.
    if (!IsCallback && !IsPostBack)
    {
      TreeDeps.ExpandAll();
      // The audit text is built in four languages, each using the ViewPage format with the report
      // name filled in.
      string consultaPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ReportWeeklyScale", "PT"));
      string consultaEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ReportWeeklyScale", "EN"));
      string consultaFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ReportWeeklyScale", "FR"));
      string consultaES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ReportWeeklyScale", "ES"));

      TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, consultaPT, consultaEN, consultaFR, consultaES, loggedIdUser, "Portal");

      SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

      dtMovsList = null;

      // Fills the year and month combos before any week list is built, because the week list is
      // computed from their selected indexes.
      InitData();

      // The copy is made once here; loadSelectedEmployees later adds rows with this table's column
      // layout.
      employees = loggedEmployeeEmployees.Copy();

      dtEmployees = employees;

      CheckSelectedEmployeesTree(TreeDeps, ddNodes);

      // When a department has been chosen, the week table is rebuilt with a third objWeek column;
      // LoadWeekArrayListData fills only the first two.
      if (idDepSelected != null)
      {
        dtWeeks = new DataTable();
        dtWeeks.Columns.Add("indexWeek", typeof(int));
        dtWeeks.Columns.Add("weekIntervalText", typeof(string));
        dtWeeks.Columns.Add("objWeek", typeof(object));

        LoadWeekArrayListData();
      }
    }
  }

  /// <summary>
  /// Sets the page language, then writes the localized title, field labels and button captions.
  /// </summary>
  private void loadLanguageResources()
  {    
    setLanguageFromSelect();

    Label28.Text = Resx.ReportWeeklyScale;

    ASPxLabel000.Text = Resx.Month + ":";
    ASPxLabel3.Text   = Resx.Employees + ":";
    ASPxLabel4.Text   = Resx.Year + ":";
    ASPxLabel1.Text   = Resx.Week + ":";

    ButtonGerar.Text      = Resx.GenerateReport;
    ASPxButtonReport.Text = Resx.SeeReport;
  }

  /// <summary>
  /// Shows the report built from the last GenerateData run, or an info alert when there is nothing
  /// to show; any exception is logged and turned into an error alert with the viewer hidden.
  /// </summary>
  private void GenerateReport()
  {
    try
    {
      // dtResume2 is null after GenerateData caught an exception, and empty when no employee rows
      // were produced.
      if (dtResume2 == null || dtResume2.Rows.Count == 0)
      {
        ASPxWebDocumentViewer1.Visible = false;
        ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
      }
      else
      {
        int monthCod = ASPxComboBoxMonth.SelectedIndex;
        // The year comes from the combo's text here, while GenerateData derives it from the
        // combo's index; both give the same year for the three items LoadDataComboBoxYear adds.
        int year     = Convert.ToInt32(ASPxComboBoxYear.Text);

        // A parameter picks the report layout that includes each employee's department.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowEmployeesDepartmentInAllReports)
        {
          EmployeesSchedulesWithDepartmentXtraReport report = new EmployeesSchedulesWithDepartmentXtraReport(TimeTrackLogic.Logic);
          // Takes result2 (the same table GenerateData stored in dtResume2), the chosen week's
          // text, the year and the day header labels from daysDescription.
          report.addData(result2, ASPxComboBoxWeek.SelectedItem.Text, year, daysDescription, TimeTrackLogic.BrandConfig);

          ASPxWebDocumentViewer1.Visible = true;

          ASPxWebDocumentViewer1.OpenReport(report);

          //Guardar o relatório na sessão para poder ser exportado mais tarde
          Session["EmployeesSchedule"] = report;
        }
        else
        {
          EmployeesWeekSchedulesXtraReport report = new EmployeesWeekSchedulesXtraReport(TimeTrackLogic.Logic);
          // This layout takes one more argument, passed as an empty string.
          report.addData(result2, ASPxComboBoxWeek.SelectedItem.Text, year, daysDescription, "", TimeTrackLogic.BrandConfig);

          ASPxWebDocumentViewer1.Visible = true;

          ASPxWebDocumentViewer1.OpenReport(report);

          //Guardar o relatório na sessão para poder ser exportado mais tarde
          Session["EmployeesSchedule"] = report;
        }
      }
    }
    catch (Exception ex)
    {
      time.track.utils.Shared.Log.Error("RepEmployeesSchedules - GenerateReport: " + ex.ToString());

      ASPxWebDocumentViewer1.Visible = false;
      ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
    }
  }

  /// <summary>
  /// Sets up the filter controls for the first request: it hides the employee picker when only the
  /// logged employee's own data applies, then fills years, months and weeks.
  /// </summary>
  private void InitData()
  {
    // With OnlyIsData set, GenerateData reports only on loggedEmployeeDataTable, so the tree and
    // its label are hidden.
    if (OnlyIsData)
    {
      TreeDeps.Enabled = false;
      TreeDeps.Visible = false;
      ddNodes.Visible = false;
      ASPxLabel3.Visible = false;
    }

    // Order matters: LoadWeekArrayListData reads both the year and month combo indexes.
    LoadDataComboBoxYear();
    LoadComboMonth();

    // This first week table has two columns, matching the two values LoadWeekArrayListData adds
    // per row.
    dtWeeks = new DataTable();
    dtWeeks.Columns.Add("indexWeek", typeof(int));
    dtWeeks.Columns.Add("weekIntervalText", typeof(string));

    LoadWeekArrayListData();
  }

  #endregion Private Methods

  #region Protected Events

  /// <summary>
  /// Writes an audit entry that lists the chosen employees and period, then rebuilds the data and
  /// the report.
  /// </summary>
  protected void ButtonGerar_Click(object sender, EventArgs e)
  {    
    string ListNum = "";

    // Selected node keys are looked up as idEmployees; nodes without a matching employee row add
    // nothing, so picking employees numbered 12 and 45 gives "12, 45".
    foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
    {
      DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

      if (row.Length > 0)
      {
        if (ListNum != "") ListNum += ", ";

        ListNum += Convert.ToInt32(row[0]["number"]).ToString();
      }
    }

    // The ConsultReport3 format gets five values: report name, employee numbers, week text, month
    // text and year text.
    string consultaPT = string.Format(Shared.Rm_GetString("ConsultReport3", "PT"), new string[] { Shared.Rm_GetString("ReportDailySummary", "PT"), ListNum, ASPxComboBoxWeek.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text });
    string consultaEN = string.Format(Shared.Rm_GetString("ConsultReport3", "EN"), new string[] { Shared.Rm_GetString("ReportDailySummary", "EN"), ListNum, ASPxComboBoxWeek.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text });
    string consultaFR = string.Format(Shared.Rm_GetString("ConsultReport3", "FR"), new string[] { Shared.Rm_GetString("ReportDailySummary", "FR"), ListNum, ASPxComboBoxWeek.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text });
    string consultaES = string.Format(Shared.Rm_GetString("ConsultReport3", "ES"), new string[] { Shared.Rm_GetString("ReportDailySummary", "ES"), ListNum, ASPxComboBoxWeek.SelectedItem.Text, ASPxComboBoxMonth.SelectedItem.Text, ASPxComboBoxYear.SelectedItem.Text });

    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, consultaPT, consultaEN, consultaFR, consultaES, loggedIdUser, "Portal");

    // GenerateData must run first: GenerateReport reads dtResume2, result2 and daysDescription as
    // GenerateData leaves them.
    GenerateData();

    GenerateReport();
  }

  #endregion Protected Events

  #region Public Methods

  /// <summary>
  /// Returns the day of the month followed by the localized month name, for example 5 March gives
  /// "5 " + Resx.March.
  /// </summary>
  private string GetShortDate(DateTime dateTime)
  {
    switch (dateTime.Month)
    {
      case 1:
        return dateTime.Day.ToString() + " " + Resx.January;

      case 2:
        return dateTime.Day.ToString() + " " + Resx.February;

      case 3:
        return dateTime.Day.ToString() + " " + Resx.March;

      case 4:
        return dateTime.Day.ToString() + " " + Resx.April;

      case 5:
        return dateTime.Day.ToString() + " " + Resx.May;

      case 6:
        return dateTime.Day.ToString() + " " + Resx.June;

      case 7:
        return dateTime.Day.ToString() + " " + Resx.July;

      case 8:
        return dateTime.Day.ToString() + " " + Resx.August;

      case 9:
        return dateTime.Day.ToString() + " " + Resx.September;

      case 10:
        return dateTime.Day.ToString() + " " + Resx.October;

      case 11:
        return dateTime.Day.ToString() + " " + Resx.November;

      case 12:
        return dateTime.Day.ToString() + " " + Resx.December;

      // DateTime.Month is always 1 to 12, so this branch is not reached.
      default:
        return string.Empty;
    }
  }

  /// <summary>
  /// Returns one comma-joined string per vacation row of the employee, or an empty list when the
  /// query returns null.
  /// </summary>
  public ArrayList GetVacations(string idEmployee)
  {
    ArrayList arraylist = new ArrayList();

    DataTable dt = TimeTrackLogic.Logic.DbMethods.getEmployeeVacations(idEmployee, false);

    if (dt == null) return arraylist;

    foreach (DataRow row in dt.Rows)
    {
      DateTime start      = Convert.ToDateTime(row["startDate"]);
      DateTime end        = Convert.ToDateTime(row["endDate"]);
      int number          = Convert.ToInt32(row["numberDays"]);
      string obs          = row["observations"].ToString();
      bool approved       = Convert.ToBoolean(row["approved"]);
      string vacationId   = row["idVacations"].ToString();

      // Field order: vacation id, employee id, start, end, number of days, observations, approved
      // flag.
      arraylist.Add(vacationId + "," + idEmployee + "," + start.ToString() + "," + end.ToString() + "," + number.ToString() + "," + obs + "," + approved.ToString());
    }

    return arraylist;
  }

  /// <summary>
  /// Returns one comma-joined string per absence of the employee in the start-stop period, or an
  /// empty list when the query returns null.
  /// </summary>
  public ArrayList GetAbsencesArrayList(DateTime start, DateTime stop, string idEmployee)
  {
    ArrayList arraylist = new ArrayList();

    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeDatePeriodAbsences(idEmployee, start, stop);

    if (dt == null) return arraylist;

    foreach (DataRow row in dt.Rows)
    {
      string id        = row["idAbsences"].ToString();
      DateTime startDt = Convert.ToDateTime(row["startDate"]);
      DateTime endDt   = Convert.ToDateTime(row["endDate"]);
      int number       = Convert.ToInt32(row["numberDays"]);
      string type      = row["idReason"].ToString();
      int hours        = Convert.ToInt32(row["hours"]);
      int minutes      = Convert.ToInt32(row["minutes"]);

      // Field order differs from GetVacations: id, start, end, reason id, number of days, hours,
      // minutes.
      arraylist.Add(id + "," + startDt.ToString() + "," + endDt.ToString() + "," + type + "," + number.ToString() + "," + hours.ToString() + "," + minutes.ToString());
    }

    return arraylist;
  }

  #endregion Public Methods

  #region Private Methods

  /// <summary>
  /// Fills result2 with one row per chosen employee for the week picked in the combo, and points
  /// dtResume2 at it; on an exception dtResume2 is set to null.
  /// </summary>
  private void GenerateData()
  {
    bool isMorning      = false;
    string startText    = null;
    string stopText     = null;
    bool isFirstRecord  = false;
    string startRowText = null;
    string stopRowText  = null;

    try
    {
      // Reset on each run; loadSelectedEmployees adds to it.
      ListEmployeesSelected = new System.Collections.Generic.List<string>();

      this.Page.Session["generatedReport"] = null;

      // Month and year come from the combo indexes, the same way LoadWeekArrayListData computes
      // them, so GetWeeks below returns the same blocks the week combo was filled from.
      int monthCod = ASPxComboBoxMonth.SelectedIndex + 1;
      int year     = ASPxComboBoxYear.SelectedIndex + DateTime.Now.Year - 1;

      // Copy then Clear keeps dtEmployees' columns with no rows, so loadSelectedEmployees can add
      // rows by ItemArray.
      selectedEmployeesDetails = dtEmployees.Copy();
      selectedEmployeesDetails.Clear();

      if (OnlyIsData)
      {
        // The logged employee's table replaces the working table; it may name its key column "id",
        // which the loop below handles.
        selectedEmployeesDetails = loggedEmployeeDataTable.Copy();
      }
      else
      {
        // With nothing picked, the method stops here, before result2 and dtResume2 are touched.
        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
          ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");

          return;
        }

        loadSelectedEmployees();
      }

      // Constroi a tabela de resultados.
      BuildTableRes();

      //array list with weeks starting on monday
      ArrayList arrrayListsWeeks = GetWeeks(new DateTime(year, monthCod, 1), DayOfWeek.Monday);

      Week week = null;
      // If no interval text matches, week is left at the last block in the list; it stays null
      // only when GetWeeks returns no weeks.
      for (int i = 0; i < arrrayListsWeeks.Count; i++)
      {
        week = (Week)arrrayListsWeeks[i];
        if (ASPxComboBoxWeek.SelectedItem.Text == week.WeekIntervalText) break;
      }

      if (week == null) return;

      for (int i = 0; i < selectedEmployeesDetails.Rows.Count; i++)
      {
        string idEmployee = string.Empty;
        // The key column is idEmployees for rows from loggedEmployeeEmployees and id for the other
        // source.
        if (selectedEmployeesDetails.Columns.Contains("idEmployees"))
          idEmployee = selectedEmployeesDetails.Rows[i]["idEmployees"].ToString();
        else
          idEmployee = selectedEmployeesDetails.Rows[i]["id"].ToString();

        int number      = Convert.ToInt32(selectedEmployeesDetails.Rows[i]["number"]);
        string name     = selectedEmployeesDetails.Rows[i]["name"].ToString();
        string department = selectedEmployeesDetails.Rows[i]["department"].ToString();
        // Walks day by day from the first day of the chosen week.
        DateTime weekDay = week.StartWeek;

        //Reset da linha das observacoes
        Hashtable observationsLine = new Hashtable();

        //Dados de Entrada e Saida dos Colaboradores
        time.track.logic.Vacations vacationsObj = new time.track.logic.Vacations(TimeTrackLogic.Logic);
        Absences absensesObj = new Absences(TimeTrackLogic.Logic);

        ArrayList arrayListVacations = new ArrayList();

        // Vacations are fetched for the employee without date limits; the per-day checks below
        // pick out the ones that apply.
        arrayListVacations = vacationsObj.GetVacations(idEmployee, false);

        ArrayList arrayListAbsences = new ArrayList();

        // The stop time is 23:59:59 on the last day of the week so that absences on that day are
        // included.
        arrayListAbsences = absensesObj.GetAbsencesArrayList(weekDay.Date, new DateTime(week.StopWeek.Year, week.StopWeek.Month, week.StopWeek.Day, 23, 59, 59), idEmployee, false);

        //Variáveis para as faltas na semana
        string observationSegunda   = string.Empty;
        string observationTerca     = string.Empty;
        string observationQuarta    = string.Empty;
        string observationQuinta    = string.Empty;
        string observationSexta     = string.Empty;
        string observationSabado    = string.Empty;
        string observationDomingo   = string.Empty;
        string observationFerias    = string.Empty;

        var temp = new Hashtable();

        // Day header labels: a week starting on Monday 3 March gives "2a 3 " + Resx.March for
        // Monday up to "Dom 9 " + Resx.March for Sunday; every employee gets the same values for
        // the same week.
        temp.Add(DayOfWeek.Monday,    "2a " + GetShortDate(week.StartWeek.Date));
        temp.Add(DayOfWeek.Tuesday,   "3a " + GetShortDate(week.StartWeek.Date.AddDays(1)));
        temp.Add(DayOfWeek.Wednesday, "4a " + GetShortDate(week.StartWeek.Date.AddDays(2)));
        temp.Add(DayOfWeek.Thursday,  "5a " + GetShortDate(week.StartWeek.Date.AddDays(3)));
        temp.Add(DayOfWeek.Friday,    "6a " + GetShortDate(week.StartWeek.Date.AddDays(4)));
        temp.Add(DayOfWeek.Saturday,  "Sáb " + GetShortDate(week.StartWeek.Date.AddDays(5)));
        temp.Add(DayOfWeek.Sunday,    "Dom " + GetShortDate(week.StartWeek.Date.AddDays(6)));

        daysDescription = temp;

        // The holiday check is made for each day in the loop below.
        bool isHolidayForEmp = false;

        //
        // Cálculo das faltas e dos movimentos.
        //
        while (weekDay.Date != week.StopWeek.Date.AddDays(1))
        {
          // The loop ends at the day after StopWeek, so it runs seven times, Monday through Sunday
          // of the chosen week.
          Schedules empSchedule = new Schedules(TimeTrackLogic.Logic, idEmployee, weekDay.Date);

          // Holidays are checked per day and per employee.
          isHolidayForEmp = TimeTrackLogic.Logic.Core.VerifyHolidays(weekDay.Date, idEmployee);

          // Each day case uses the same order: vacation first, then absence, then holiday, so at
          // most one "F- ", "A- " or "H- " prefix is set, and observationsLine records 1, 2 or 0
          // for that day; days with none of these get no key.
          switch (weekDay.DayOfWeek)
          {
            case DayOfWeek.Monday:

              // Only the boolean result is used; the out values are not read later in this method.
              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isMorning, out startText, out stopText, out isFirstRecord))
              {
                observationSegunda = "F- ";
                observationsLine.Add(DayOfWeek.Monday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out stopText, out startText, out startRowText, out stopRowText, out isFirstRecord))
              {
                observationSegunda = "A- ";
                observationsLine.Add(DayOfWeek.Monday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationSegunda = "H- ";
                observationsLine.Add(DayOfWeek.Monday, 0);
              }

              // The schedule text is always appended, after the prefix on marked days and on its
              // own on other days.
              observationSegunda += empSchedule.GetStartStopSchedule();

              break;

            case DayOfWeek.Tuesday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isFirstRecord, out stopRowText, out startRowText, out isMorning))
              {
                observationTerca = "F- ";
                observationsLine.Add(DayOfWeek.Tuesday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out startRowText, out stopRowText, out startText, out stopText, out isMorning))
              {
                observationTerca = "A- ";
                observationsLine.Add(DayOfWeek.Tuesday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationTerca = "H- ";
                observationsLine.Add(DayOfWeek.Tuesday, 0);
              }

              observationTerca += empSchedule.GetStartStopSchedule();

              break;

            case DayOfWeek.Wednesday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isMorning, out stopText, out startText, out isFirstRecord))
              {
                observationQuarta = "F- ";
                observationsLine.Add(DayOfWeek.Wednesday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out startText, out stopText, out stopRowText, out startRowText, out isFirstRecord))
              {
                observationQuarta = "A- ";
                observationsLine.Add(DayOfWeek.Wednesday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationQuarta = "H- ";
                observationsLine.Add(DayOfWeek.Wednesday, 0);
              }

              observationQuarta += empSchedule.GetStartStopSchedule();

              break;

            case DayOfWeek.Friday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isFirstRecord, out startRowText, out stopRowText, out isMorning))
              {
                observationSexta = "F- ";
                observationsLine.Add(DayOfWeek.Friday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out stopRowText, out startRowText, out stopText, out startText, out isMorning))
              {
                observationSexta = "A- ";
                observationsLine.Add(DayOfWeek.Friday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationSexta = "H- ";
                observationsLine.Add(DayOfWeek.Friday, 0);
              }

              observationSexta += empSchedule.GetStartStopSchedule();

              break;

            case DayOfWeek.Saturday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isMorning, out startText, out stopText, out isFirstRecord))
              {
                observationSabado = "F- ";
                observationsLine.Add(DayOfWeek.Saturday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out stopText, out startText, out startRowText, out stopRowText, out isFirstRecord))
              {
                observationSabado = "A- ";
                observationsLine.Add(DayOfWeek.Saturday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationSabado = "H- ";
                observationsLine.Add(DayOfWeek.Saturday, 0);
              }

              observationSabado += empSchedule.GetStartStopSchedule();

              break;

            case DayOfWeek.Sunday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isFirstRecord, out stopRowText, out startRowText, out isMorning))
              {
                observationDomingo = "F- ";
                observationsLine.Add(DayOfWeek.Sunday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out startRowText, out stopRowText, out startText, out stopText, out isMorning))
              {
                observationDomingo = "A- ";
                observationsLine.Add(DayOfWeek.Sunday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationDomingo = "H- ";
                observationsLine.Add(DayOfWeek.Sunday, 0);
              }

              observationDomingo += empSchedule.GetStartStopSchedule();

              break;

            // Thursday comes after Sunday in the switch; a switch picks its case by value, so the
            // position has no effect.
            case DayOfWeek.Thursday:

              if (vacationsObj.IsOnVacationForDate(arrayListVacations, weekDay.Date, false, out isMorning, out stopText, out startText, out isFirstRecord))
              {
                observationQuinta = "F- ";
                observationsLine.Add(DayOfWeek.Thursday, 1);
              }
              else if (absensesObj.IsOnAbsenceForDay(arrayListAbsences, weekDay.Date, out startText, out stopText, out stopRowText, out startRowText, out isFirstRecord))
              {
                observationQuinta = "A- ";
                observationsLine.Add(DayOfWeek.Thursday, 2);
              }
              else if (isHolidayForEmp)
              {
                observationQuinta = "H- ";
                observationsLine.Add(DayOfWeek.Thursday, 0);
              }

              observationQuinta += empSchedule.GetStartStopSchedule();

              break;

            // All seven DayOfWeek values have their own case, so this exit is reached only for a
            // value outside the enum, and it leaves GenerateData without setting dtResume2.
            default:

              time.track.utils.Shared.Log.Error("RepEmployeesSchedules - Unable to identify the name of week!");

              return;
          }

          weekDay = weekDay.AddDays(1);
        }

        // Values go in the column order set by BuildTableRes; observationsLine goes into the
        // weekInfo column as a Hashtable.
        result2.Rows.Add(new object[] {
          idEmployee,
          number,
          name,
          department,
          observationFerias,
          observationSegunda,
          observationTerca,
          observationQuarta,
          observationQuinta,
          observationSexta,
          observationSabado,
          observationDomingo,
          observationsLine
        });
      }

      // Copiar o resultado para a tabela resumo.
      dtResume2 = result2;

      // Only the working list is emptied; the rows now live in result2, which dtResume2 points to.
      selectedEmployeesDetails.Rows.Clear();
    }
    catch (Exception ex)
    {
      time.track.utils.Shared.Log.Error("RepEmployeesSchedules - GenerateData: " + ex.ToString());

      // A null dtResume2 makes GenerateReport show the no-data message.
      dtResume2 = null;
    }
  }

  //cria uma lista com os funcionários selecionados
  private void loadSelectedEmployees()
  {
    // Keeps only selected nodes whose key matches an employee row, adding the key to
    // ListEmployeesSelected and a copy of the row to selectedEmployeesDetails.
    foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
    {
      DataRow[] row = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));

      if (row.Length > 0)
      {
        this.ListEmployeesSelected.Add(node.Key);

        // The row fits because selectedEmployeesDetails has dtEmployees' columns, which were
        // copied from loggedEmployeeEmployees on the first request.
        selectedEmployeesDetails.Rows.Add(row[0].ItemArray);
      }
    }
  }

  /// <summary>
  /// Creates a new result2 for each run; its column order must match the object array added per
  /// employee in GenerateData, with weekInfo holding that employee's day codes.
  /// </summary>
  private void BuildTableRes()
  {
    result2 = new DataTable();
    result2.Columns.Add("idEmployee", typeof(string));
    result2.Columns.Add("number", typeof(string));
    result2.Columns.Add("name", typeof(string));
    result2.Columns.Add("department", typeof(string));
    result2.Columns.Add("observations", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekSeg", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekTer", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekQua", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekQui", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekSex", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekSab", typeof(string));
    result2.Columns.Add("gridColumnEmployeeWeekDom", typeof(string));
    result2.Columns.Add("weekInfo", typeof(Hashtable));
  }

  private void LoadComboMonth()
  {
    // With an empty Months list the combo keeps its current items.
    if (TimeTrackLogic.Logic.Parameters.Months.Count != 0)
    {
      ASPxComboBoxMonth.Items.Clear();
      ASPxComboBoxMonth.Items.AddRange(TimeTrackLogic.Logic.Parameters.Months);
      // Selects the current month, taking index 0 as January.
      ASPxComboBoxMonth.SelectedIndex = DateTime.Now.Month - 1;
    }
  }

  /// <summary>
  /// Refills dtWeeks with one row per Monday-based block of the chosen month, then rebinds the week
  /// combo.
  /// </summary>
  private void LoadWeekArrayListData()
  {
    int monthCod = ASPxComboBoxMonth.SelectedIndex + 1;
    int year     = ASPxComboBoxYear.SelectedIndex + DateTime.Now.Year - 1;

    // array list com as semanas começando em segunda-feira
    ArrayList arrrayListsWeeks = GetWeeks(new DateTime(year, monthCod, 1), DayOfWeek.Monday);

    // The weeks are still computed when dtWeeks is null; only the table fill and the binding are
    // skipped.
    if (dtWeeks == null) return;
    
    dtWeeks.Rows.Clear();
    for (int i = 0; i < arrrayListsWeeks.Count; i++)
    {
      // Reference days are 1, 8, 15, 22 and 29, capped at the last day of the month, so the date
      // stays valid when the month spans six weeks.
      DateTime refDate = new DateTime(year, monthCod, Math.Min(i * 7 + 1, DateTime.DaysInMonth(year, monthCod)));

      // The week-of-year number becomes the combo's value field; the rule counts weeks from 1
      // January with Monday as the first day.
      var weekOfYear = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(refDate, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

      Week week = (Week)arrrayListsWeeks[i];

      dtWeeks.Rows.Add(new object[] { weekOfYear, week.WeekIntervalText });
    }

    BindLookUpEditWeek();
  }

  /// <summary>
  /// Binds the week combo to dtWeeks and selects its first week, so every month or department
  /// change resets the week choice.
  /// </summary>
  private void BindLookUpEditWeek()
  {
    if (dtWeeks == null) return;

    ASPxComboBoxWeek.DataSource = dtWeeks;

    ASPxComboBoxWeek.ValueField = "indexWeek";
    ASPxComboBoxWeek.TextField = "weekIntervalText";

    ASPxComboBoxWeek.DataBind();

    ASPxComboBoxWeek.SelectedIndex = 0;
  }

  /// <summary>
  /// Returns Week objects for consecutive Monday-to-Sunday spans, from the Monday on or before the
  /// 1st until the span covering the month's last day.
  /// </summary>
  public ArrayList GetWeeks(DateTime month, DayOfWeek startOfWeek)
  {
    DateTime firstDay = new DateTime(month.Year, month.Month, 1);
    // Remainder in C# keeps the sign of the dividend, so the offset runs from -6 to 0. A month
    // starting on Wednesday gives (1 - 3 - 7) % 7 = -2, so the first week starts on the Monday
    // before the 1st. A month starting on Sunday gives (1 - 0 - 7) % 7 = -6, so the first week
    // starts on the Monday six days before the 1st.
    int offset = ((int)startOfWeek - (int)month.DayOfWeek - 7) % 7;
    DateTime firstWeekStart = firstDay.AddDays(offset);

    ArrayList weeks = new ArrayList();
    DateTime weekStart = firstWeekStart;
    // Week blocks are built as consecutive 7-day spans from firstWeekStart until they cover the
    // last day of the month.
    int nrWeeks = ((firstDay.AddMonths(1) - firstWeekStart).Days + 6) / 7;

    // A 30-day month starting on Wednesday has offset -2, so the span to the next month's 1st is
    // 32 days and (32 + 6) / 7 = 5 weeks; a 31-day month starting on Sunday gives 37 days and 6
    // weeks.
    for (int i = 0; i < nrWeeks; i++)
    {
      // The first pass keeps firstWeekStart; each later pass moves on by seven days.
      if (i > 0) weekStart = weekStart.AddDays(7);

      DateTime weekStop = weekStart.AddDays(6);

      weeks.Add(new Week(TimeTrackLogic.Logic, weekStart, weekStop));
    }

    return weeks;
  }
   
  /// <summary>
  /// Counts the days 1, 8, 15, 22 and 29 that fall inside the month: 4 for a 28-day February and 5
  /// for every other month.
  /// </summary>
  private int GetNrWeeksInMonth(int iYear, int iMonth)
  {
    int nrWeeks = 0;

    for (DateTime dt = new DateTime(iYear, iMonth, 1); dt.Month == iMonth; dt = dt.AddDays(7))
    {
      nrWeeks = nrWeeks + 1;
    }

    return nrWeeks;
  }

  /// <summary>
  /// Offers last, current and next year and selects the current one, which the index-based year
  /// formula elsewhere depends on.
  /// </summary>
  private void LoadDataComboBoxYear()
  {    
    ASPxComboBoxYear.Items.Clear();

    ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year - 1), DateTime.Now.Year - 1);
    ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year), DateTime.Now.Year);
    ASPxComboBoxYear.Items.Add(Convert.ToString(DateTime.Now.Year + 1), DateTime.Now.Year + 1);

    ASPxComboBoxYear.SelectedIndex = 1;
  }

  #endregion Private Methods

  #region Protected Events

  /// <summary>
  /// A new month gives a new set of week blocks, so the week table is rebuilt and the combo rebound
  /// to its first week.
  /// </summary>
  protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
  {
    dtWeeks = new DataTable();
    dtWeeks.Columns.Add("indexWeek", typeof(int));
    dtWeeks.Columns.Add("weekIntervalText", typeof(string));
    dtWeeks.Columns.Add("objWeek", typeof(object));

    LoadWeekArrayListData();
  }

  protected void TreeDeps_NodeClick(object source, DevExpress.Web.TreeViewNodeEventArgs e)
  {
    ddNodes.Text = e.Node.Text;

    // The clicked node's Name is kept as the chosen department, which Page_Load also checks on a
    // first request.
    idDepSelected = e.Node.Name;

    dtWeeks = new DataTable();
    dtWeeks.Columns.Add("indexWeek", typeof(int));
    dtWeeks.Columns.Add("weekIntervalText", typeof(string));
    dtWeeks.Columns.Add("objWeek", typeof(object));

    LoadWeekArrayListData();
  }

  /// <summary>
  /// Clears the report held by the viewer that raised the event.
  /// </summary>
  protected void ReportViewer1_Unload(object sender, System.EventArgs e)
  {
    ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
  }

  #endregion Protected Events

  #region Public Properties

  /// <summary>
  /// Hides the inherited Master property with a version that returns base.Master cast to
  /// MasterPage.
  /// </summary>
  public new MasterPage Master
  {
    get { return (MasterPage)base.Master; }
  }

  #endregion Public Properties
}
