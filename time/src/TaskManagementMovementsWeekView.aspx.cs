/*
 * Builds a weekly report in which each grid row is one employee and each of seven day column
 * groups shows punch times, who entered them, worked hours and task names. Page_Load checks the
 * session and the permission, binds the department tree, and rebinds the grid on every request
 * from the table held in dtTaskManagementMovementsWeekView. loadGrid rebuilds that table:
 * InitializeDataTable creates the columns, GetStartDate finds the Monday, and PopulateDayData
 * fills each day using GetEmployeeName and AdjustHoursForBreaks. The approve and refuse buttons
 * change a validated-for-export flag and reload the grid. The XLS button writes the current table
 * to a workbook on disk and opens it in a new window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using log4net;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class TaskManagementMovementsWeekView : BasePage
{
    /// <summary>
    /// Not kept between requests: Page_Load looks it up again inside the ddNodes template whenever
    /// it is null and binds it before anything else reads its selected nodes.
    /// </summary>
    ASPxTreeList TreeDeps;

    public string refuse;
    public string delete;
    public string yes;
    public string no;

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// Initializies the data table structure
    /// </summary>
    private void InitializeDataTable()
    {
        // Replaces any earlier table, so each call starts with no rows. Column order matters
        // because loadGrid adds rows by position: idEmployees, number, name, then date, movs,
        // employees, hours and tasks for each day.
        dtTaskManagementMovementsWeekView = new DataTable();

        dtTaskManagementMovementsWeekView.Columns.Add("idEmployees", typeof(string));
        dtTaskManagementMovementsWeekView.Columns.Add("number", typeof(string));
        dtTaskManagementMovementsWeekView.Columns.Add("name", typeof(string));

        // Suffixes 1 to 7 give 3 + 7 × 5 = 38 columns; the Excel export reads date1 to date7 and
        // the matching movs, hours and tasks columns by these names.
        for (int i = 1; i <= 7; i++)
        {
            dtTaskManagementMovementsWeekView.Columns.Add($"date{i}", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add($"movs{i}", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add($"employees{i}", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add($"hours{i}", typeof(string));
            dtTaskManagementMovementsWeekView.Columns.Add($"tasks{i}", typeof(string));
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is wired here, before base.OnInit, so it handles this request's Load event.
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {
        // A null logic object is treated as an expired session; the current path is passed so
        // login can return here.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        // The tree is rebound on postbacks as well, so the nodes the user checked are there when
        // loadGrid reads GetSelectedNodes.
        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // An ASP.NET return here does not stop a button's event handler from running later in the
        // same postback, so the command handlers repeat this check.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementReportMovementsWeekView))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // First request only: expand the tree, default the week to today and hide the department
        // picker for users limited to their own data.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            ASPxDateEditWeek.Date = DateTime.Now;

            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
            }

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // Rebinding on each request keeps the last built rows visible across postbacks; while the
        // table is null the grid stays unbound.
        if (dtTaskManagementMovementsWeekView != null)
        {
            ASPxGridView1.KeyFieldName = "idEmployees";
            ASPxGridView1.DataSource = dtTaskManagementMovementsWeekView;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// For each data row, shows the approved image and refuse button when validatedForExport is
    /// true, otherwise the not-approved image and approve button.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        var grid = sender as ASPxGridView;
        var ImageButtonAprovar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex,
            ASPxGridView1.Columns["Validate"] as GridViewDataColumn,
            "ButtonAprovar");
        var ImageButtonRecusar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex,
            ASPxGridView1.Columns["Validate"] as GridViewDataColumn,
            "ButtonRecusar");

        // A null column makes the lookup search the row's template cells without naming a column.
        var ImageNotApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        var ImageApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");

        // Controls are looked up before this check, but they are changed only for data rows.
        if (e.RowType != GridViewRowType.Data)
            return;

        // The empty-string check runs first so Convert.ToBoolean is not called on an empty value;
        // a null value is read as empty.
        if (!string.IsNullOrEmpty(Convert.ToString(e.GetValue("validatedForExport"))) && Convert.ToBoolean(e.GetValue("validatedForExport")))
        {
            ImageNotApproved.Visible = false;
            ImageApproved.Visible = true;

            ImageButtonAprovar.Visible = false;
            ImageButtonRecusar.Visible = true;
        }
        else
        {
            ImageNotApproved.Visible = true;
            ImageApproved.Visible = false;

            ImageButtonAprovar.Visible = true;
            ImageButtonRecusar.Visible = false;
        }
    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every exported cell gets a white background and 7-point Arial; footer cells are then
        // overridden with WhiteSmoke and black text.
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Footer)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementReportMovementsWeekView))
            return;
        // The command argument carries the record key; after the flag is set, the grid is rebuilt
        // so the row shows its new state.
        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), true);
        loadGrid();
    }

    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementReportMovementsWeekView))
            return;
        // Same as approve but clears the flag.
        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), false);
        loadGrid();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        loadGrid();
    }

    private void loadGrid()
    {
        // The stored table is reset before validation. If no employee is selected, the method
        // returns with an empty table, and the next Page_Load binds that empty table.
        InitializeDataTable();
        ListEmployeesSelected = new List<string>();
        List<string> idsEmployeesList = new List<string>();
        string idsEmployees = "";

        // Limited users see only themselves, and the tree is not read.
        if (OnlyIsData)
        {
            idsEmployees = "'" + loggedIdEmployees + "'";
            idsEmployeesList.Add(loggedIdEmployees);
        }
        else
        {
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // Selected nodes are kept only if they are in loggedEmployeeEmployees. idsEmployees
            // becomes a quoted, comma-separated list, e.g. keys A and B give "'A', 'B'".
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                // Single quotes are doubled so the key cannot break the DataTable.Select filter
                // string.
                if (loggedEmployeeEmployees.Select("idEmployees = '" + node.Key.Replace("'", "''") + "'").Length > 0)
                {
                    ListEmployeesSelected.Add(node.Key);
                    idsEmployees += string.IsNullOrEmpty(idsEmployees) ? "'" + node.Key + "'" : ", '" + node.Key + "'";
                    idsEmployeesList.Add(node.Key);
                }
            }
        }

        // For example, a Wednesday gives the Monday two days earlier at 00:00, and the end is the
        // following Sunday at 23:59:59.
        DateTime startDate = GetStartDate(ASPxDateEditWeek.Date);
        DateTime endDate = startDate.AddDays(7).AddSeconds(-1);

        // All movements for the whole list and week are fetched in one call, then split per
        // employee and day in memory.
        DataTable dtMovements = TimeTrackLogic.Logic.DbMethods.GetTaskManagementMovements(idsEmployees, startDate, endDate);
        DataTable dtUsers = TimeTrackLogic.Logic.DbMethods.getAllUsers(Oids.oidUsers);

        // Process each employee
        foreach (string idEmployee in idsEmployeesList)
        {
            // Only the single-employee path can reach an id missing here; such ids are skipped and
            // get no row.
            DataRow[] rowEmployees = loggedEmployeeEmployees.Select("idEmployees = '" + idEmployee + "'");
            if (rowEmployees.Length == 0)
                continue;

            string number = rowEmployees[0]["number"].ToString();
            string name = rowEmployees[0]["name"].ToString();

            // Process each day of the week
            string[] dateStrings = new string[7];
            string[] movsStrings = new string[7];
            string[] employeesStrings = new string[7];
            string[] hoursStrings = new string[7];
            string[] tasksStrings = new string[7];

            // Array index i holds day i+1 of the week, matching the date{i+1} to tasks{i+1}
            // columns.
            for (int i = 0; i < 7; i++)
            {
                DateTime currentDate = startDate.AddDays(i);
                PopulateDayData(idEmployee, currentDate, dtMovements, rowEmployees[0], dtUsers,
                    out dateStrings[i], out movsStrings[i], out hoursStrings[i], out tasksStrings[i], out employeesStrings[i]);
            }

            // Values are positional and follow the column order from InitializeDataTable.
            dtTaskManagementMovementsWeekView.Rows.Add(
                idEmployee, number, name,
                dateStrings[0], movsStrings[0], employeesStrings[0], hoursStrings[0], tasksStrings[0],
                dateStrings[1], movsStrings[1], employeesStrings[1], hoursStrings[1], tasksStrings[1],
                dateStrings[2], movsStrings[2], employeesStrings[2], hoursStrings[2], tasksStrings[2],
                dateStrings[3], movsStrings[3], employeesStrings[3], hoursStrings[3], tasksStrings[3],
                dateStrings[4], movsStrings[4], employeesStrings[4], hoursStrings[4], tasksStrings[4],
                dateStrings[5], movsStrings[5], employeesStrings[5], hoursStrings[5], tasksStrings[5],
                dateStrings[6], movsStrings[6], employeesStrings[6], hoursStrings[6], tasksStrings[6]
            );
        }

        // Binding here shows the new rows in this same postback, without waiting for the next
        // Page_Load.
        ASPxGridView1.DataSource = dtTaskManagementMovementsWeekView;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Gets the start date(Monday) of the week for the selected date 
    /// </summary>
    /// <param name="selectedDate">Selected date</param>
    /// <returns>Returns Monday date based on user selection</returns>
    private DateTime GetStartDate(DateTime selectedDate)
    {
        // Weeks run Monday to Sunday, so a Sunday goes back six days. Taking .Date drops the time,
        // so the week starts at midnight. The default branch is not reached for valid DayOfWeek
        // values.
        switch (selectedDate.DayOfWeek)
        {
            case DayOfWeek.Monday:
                return selectedDate.Date;
            case DayOfWeek.Tuesday:
                return selectedDate.Date.AddDays(-1);
            case DayOfWeek.Wednesday:
                return selectedDate.Date.AddDays(-2);
            case DayOfWeek.Thursday:
                return selectedDate.Date.AddDays(-3);
            case DayOfWeek.Friday:
                return selectedDate.Date.AddDays(-4);
            case DayOfWeek.Saturday:
                return selectedDate.Date.AddDays(-5);
            case DayOfWeek.Sunday:
                return selectedDate.Date.AddDays(-6);
            default:
                return selectedDate.Date;
        }
    }

    /// <summary>
    /// Populates movement data for a given day including hours, tasks calculation with schedule break considerations
    /// </summary>
    private void PopulateDayData(string employeeId, DateTime date, DataTable dtMovements, DataRow employeeRow,
        DataTable dtUsers, out string dateStr, out string movs, out string hours, out string tasks, out string employees)
    {
        // Each day's values are built as strings for the grid; dateStr uses yyyy-MM-dd, which the
        // export later parses back with Convert.ToDateTime.
        dateStr = date.ToString("yyyy-MM-dd");
        string movsList = string.Empty;
        TimeSpan totalHours = new TimeSpan(0);
        string tasksList = string.Empty;
        string employeesList = string.Empty;

        // All movements from midnight up to, but not including, the next midnight are taken.
        DataRow[] employeeMovements = dtMovements.Select(
            $"idEmployees = '{employeeId}' AND date >= '{date:yyyy-MM-dd HH:mm:ss}' AND date < '{date.AddDays(1):yyyy-MM-dd HH:mm:ss}'");

        // Process employee movements
        for (int i = 0; i < employeeMovements.Length; i++)
        {
            // An approved punch ends with "; ", and a pending one is marked "(P)". For example,
            // 08:00 approved and 12:30 pending give "08:00; 12:30 (P); ".
            string approvedSymbol = Convert.ToBoolean(employeeMovements[i]["approved"]) ? "; " : " (P); ";
            string employeeName = GetEmployeeName(employeeMovements[i], dtUsers);

            // One entry is added per movement, even when the name is empty, so this list lines up
            // with the movement times.
            employeesList += employeeName + "; ";
            movsList += Convert.ToDateTime(employeeMovements[i]["date"]).ToString("HH:mm") + approvedSymbol;

            // Duplicate detection compares whole task names already listed.
            if (!tasksList.Split(new[] { " | " }, StringSplitOptions.None).Contains(employeeMovements[i]["task"].ToString()))
            {
                // Task names are joined with " | ", and the first one has no separator in front.
                tasksList += string.IsNullOrEmpty(tasksList) ? employeeMovements[i]["task"].ToString() : " | " + employeeMovements[i]["task"].ToString();
            }

            // Calculate the hours correctly
            if (i % 2 == 1)
            {
                // Movements are paired in the order Select returns them: 0 with 1, 2 with 3. An
                // odd last punch adds nothing. For example, 08:00, 12:00, 13:00 and 17:30 give
                // 4:00 + 4:30 = 8:30.
                totalHours += Convert.ToDateTime(employeeMovements[i]["date"]) - Convert.ToDateTime(employeeMovements[i - 1]["date"]);
            }
        }

        // Adjust hours for schedule breaks - check only once after processing all movements
        AdjustHoursForBreaks(employeeRow, employeeMovements.Length, date, ref totalHours);

        movs = movsList;
        // Pairs are within one day, so the total stays under 24 hours and the hh component shows
        // it in full.
        hours = totalHours.ToString(@"hh\:mm");
        tasks = tasksList;
        employees = employeesList;
    }

    /// <summary>
    /// Gets the employee name based on movement device and user information
    /// </summary>
    private string GetEmployeeName(DataRow movementRow, DataTable dtUsers)
    {
        // Returns an empty name unless the movement's device equals Oids.oidDevices. Administrator
        // user ids give a fixed label, and unknown users also give an empty name.
        string employeeName = string.Empty;

        if (movementRow["device"].ToString() == Oids.oidDevices)
        {
            string idUser = movementRow["idUser"].ToString();

            if (idUser == Oids.oidUsers || idUser == Oids.oidUsersLP)
            {
                employeeName = " (Administrador) ";
            }
            else
            {
                DataRow[] userRows = dtUsers.Select("idUsers = '" + idUser + "'");
                if (userRows.Length > 0)
                {
                    employeeName = userRows[0]["name"].ToString().Trim();
                    var employeeNameParts = employeeName.Split(' ');

                    // Names of more than two words keep only the first and last word, e.g. "A B C"
                    // gives " (A C) "; shorter names are kept whole.
                    if (employeeNameParts.Length > 2)
                    {
                        employeeName = " (" + employeeNameParts[0] + " " + employeeNameParts[employeeNameParts.Length - 1] + ") ";
                    }
                    else
                    {
                        employeeName = " (" + employeeName + ") ";
                    }
                }
            }
        }

        return employeeName;
    }

    /// <summary>
    /// Adjusts total hours by removing lunch breaks according to the schedule
    /// </summary>
    private void AdjustHoursForBreaks(DataRow employeeRow, int movementsCount, DateTime date, ref TimeSpan totalHours)
    {
        bool removeLunchHour = Convert.ToBoolean(employeeRow["removeLunchHour"]);
        bool removeLunchHourWithoutMoviments = Convert.ToBoolean(employeeRow["removeLunchHourWithoutMoviments"]);

        // The schedule for this employee on this exact date decides whether a break applies and
        // how long it is.
        time.track.logic.Schedules employeeSchedule = new time.track.logic.Schedules(
            TimeTrackLogic.Logic,
            employeeRow["idEmployees"].ToString(),
            date,
            false,
            true,
            false,
            false
        );

        if (!employeeSchedule.EmployeeHasSchedule)
            return;

        // Continues when removeLunchHour is set, or when removeLunchHourWithoutMoviments is set
        // and there are exactly two movements, meaning one in/out pair with no lunch punches.
        if (!removeLunchHour && (!removeLunchHourWithoutMoviments || movementsCount != 2))
            return;

        TimeTrackLogic.Logic.Core.GetExpectedBreakTimeFromSchedule(employeeSchedule, out TimeSpan breakTime);

        // A schedule with no break leaves the total unchanged.
        if (breakTime.TotalMinutes <= 0)
            return;

        // Check if work time is below threshold to not discount break
        if (employeeSchedule.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes > 0
            && movementsCount == 2
            && totalHours.TotalMinutes < employeeSchedule.SchedulesDto.NotDiscountBreakIfWorkLessThanMinutes)
            return;

        // Apply break discount
        if (totalHours - breakTime > new TimeSpan(0))
        {
            // Reached only when the threshold rule did not apply. For example, a threshold of 360
            // minutes with one 5:00 pair keeps 5:00. Otherwise 8:30 with a 1:00 break becomes
            // 7:30, and 0:45 with a 1:00 break is set to 0:00 so the total never goes negative.
            totalHours = totalHours - breakTime;
        }
        else
        {
            totalHours = new TimeSpan(0);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no built rows, nothing is written and no window opens.
            if (dtTaskManagementMovementsWeekView != null && dtTaskManagementMovementsWeekView.Rows.Count > 0)
            {
                // The application root, with a trailing backslash added so the Downloads folder
                // path joins correctly.
                var sPath = Server.MapPath("~");
                if (!sPath.EndsWith("\\"))
                    sPath += "\\";

                // The name includes the time to the second and a unique suffix, so each export
                // maps to its own file.
                var sFileName = sPath + @"Downloads\Excel" + @"\Excel_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug($"FileName: {sFileName}");

                // Disposing the workbook after SaveAs releases it before the file is checked and
                // linked.
                using (XLWorkbook wb = new XLWorkbook())
                {

                // The export leaves out idEmployees and the per-day employees column. Number is
                // typed int and the dates are typed DateTime, so a value that will not convert
                // throws and goes to the catch block.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(int));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Date + " 1", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 1", typeof(string));
                dt.Columns.Add(Resx.Hours + " 1", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 1", typeof(string));
                dt.Columns.Add(Resx.Date + " 2", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 2", typeof(string));
                dt.Columns.Add(Resx.Hours + " 2", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 2", typeof(string));
                dt.Columns.Add(Resx.Date + " 3", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 3", typeof(string));
                dt.Columns.Add(Resx.Hours + " 3", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 3", typeof(string));
                dt.Columns.Add(Resx.Date + " 4", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 4", typeof(string));
                dt.Columns.Add(Resx.Hours + " 4", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 4", typeof(string));
                dt.Columns.Add(Resx.Date + " 5", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 5", typeof(string));
                dt.Columns.Add(Resx.Hours + " 5", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 5", typeof(string));
                dt.Columns.Add(Resx.Date + " 6", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 6", typeof(string));
                dt.Columns.Add(Resx.Hours + " 6", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 6", typeof(string));
                dt.Columns.Add(Resx.Date + " 7", typeof(DateTime));
                dt.Columns.Add(Resx.Movement + " 7", typeof(string));
                dt.Columns.Add(Resx.Hours + " 7", typeof(string));
                dt.Columns.Add(Resx.Tasks + " 7", typeof(string));

                for (var i = 0; i < dtTaskManagementMovementsWeekView.Rows.Count; i++)
                {
                    dt.Rows.Add(Convert.ToInt32(dtTaskManagementMovementsWeekView.Rows[i]["number"]), dtTaskManagementMovementsWeekView.Rows[i]["name"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date1"]), dtTaskManagementMovementsWeekView.Rows[i]["movs1"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours1"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks1"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date2"]), dtTaskManagementMovementsWeekView.Rows[i]["movs2"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours2"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks2"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date3"]), dtTaskManagementMovementsWeekView.Rows[i]["movs3"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours3"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks3"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date4"]), dtTaskManagementMovementsWeekView.Rows[i]["movs4"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours4"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks4"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date5"]), dtTaskManagementMovementsWeekView.Rows[i]["movs5"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours5"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks5"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date6"]), dtTaskManagementMovementsWeekView.Rows[i]["movs6"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours6"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks6"].ToString(), Convert.ToDateTime(dtTaskManagementMovementsWeekView.Rows[i]["date7"]), dtTaskManagementMovementsWeekView.Rows[i]["movs7"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["hours7"].ToString(), dtTaskManagementMovementsWeekView.Rows[i]["tasks7"].ToString());
                }

                wb.Worksheets.Add(dt, "Excel"); // Note that it must contain at least one character
                // Widens each sheet column to fit its longest value.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(sFileName);
                }

                // A browser window is opened only if the file was actually written; the URL is
                // built from PortalUrl plus the same Downloads/Excel folder.
                FileInfo file = new FileInfo(sFileName);
                if (file.Exists)
                {
                    var ssFileName = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + ssFileName + "','_blank');", true);
                }
            }
        }
        catch (Exception err)
        {
            // Any failure is only logged; the user gets no file and no message.
            time.track.utils.Shared.Log.Error("", err);
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set first, so Resx returns text in that language.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
    }
}
