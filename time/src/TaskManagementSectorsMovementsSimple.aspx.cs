/*
 * Runs a web page that lists today's task movements for the sectors the user selects, lets the
 * user record entry, exit and break movements, close a task in a sector, and export the grid to
 * Excel. Page_Load first checks the session, licence and user function, then builds the sector
 * list and grid on the first request, or rebinds the grid from
 * dtTaskManagementSectorsMovementsSimple on later requests. refreshData is the single place that
 * queries movements into that table, and each action handler calls it after a change so the grid
 * and the export reflect the new state. The row buttons pass a semicolon-separated command
 * argument whose positions the handlers read by index.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

public class TaskManagement_TaskManagementSectorsMovementsSimple : BasePage
{
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelSectors;
    protected ASPxDropDownEdit ASPxDropDownEdit1;
    protected ASPxLabel ASPxLabelobservations;
    protected ASPxMemo ASPxMemoobservations;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    public MasterPage Master => (MasterPage)base.Master;

    /// <summary>
    /// Set to the localized text for movements in loadLanguageResources; the Portuguese value only
    /// stands until that runs.
    /// </summary>
    protected string textMoviments = "Movimentos";
    /// <summary>
    /// Public text, together with yes and no; loadLanguageResources replaces yes and no with the
    /// localized Confirm and Cancel texts on every request, while this one keeps its Portuguese
    /// text.
    /// </summary>
    public string delete = "Tem a certeza que pretende finalizar a tarefa neste setor?";
    public string yes = "Sim";
    public string no = "Não";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks run in this order: no session object redirects to login, a licence without
        // the task-management module shows an alert, and a user lacking this page's function shows
        // an alert; each returns before any data is touched.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementSectorsMovementsSimple))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        EditTask = true;


        // Only the first GET records the audit entry in four languages and the access log, and
        // clears any table left from an earlier visit before loading sectors and grid. Callbacks
        // and postbacks instead rebind the grid from the table that an earlier refreshData stored,
        // if one exists.
        if ((!IsCallback) && (!IsPostBack))
        {
            //Audit
            string eventPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("EditMovements", "PT"));
            string eventEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("EditMovements", "EN"));
            string eventFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("EditMovements", "FR"));
            string eventES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("EditMovements", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, eventPT, eventEN, eventFR, eventES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            dtTaskManagementSectorsMovementsSimple = null;

            LoadInitialData();
        }
        else
        {
            if (dtTaskManagementSectorsMovementsSimple != null)
            {
                ASPxGridView1.DataSource = dtTaskManagementSectorsMovementsSimple;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Runs on every request, so captions, pager texts and button texts follow the currently
    /// selected language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.Movements;

        ASPxButtonConsult.Text = Resx.Consult;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Pages02Days;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        textMoviments = Resx.Movements;
        delete = "Tem a certeza que pretende finalizar a tarefa neste setor?";
        yes = Resx.Confirm;
        no = Resx.Cancel;

        // Each column is cast to GridViewDataTextColumn, so every column in the grid must be of
        // that type or the cast throws InvalidCastException; the column Name, not its caption,
        // selects the resource text.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("day"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Day;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sheduleName"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ShiftSchedule;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totHoursScales"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ExpectedHours;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("nHorasEfe"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.EffectiveHours;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("justFunc"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Info;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("terminal"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Device;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("Editar"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
            }
        }

    }

    /// <summary>
    /// Fills the sector list box inside the drop-down, selects every item, writes the names into
    /// the drop-down text, and then loads the grid so the first view shows all permitted sectors.
    /// </summary>
    private void LoadInitialData()
    {
        #region Sectors
        // The list box lives in the drop-down's template and is found by its ID, so renaming it in
        // the markup makes FindControl return null and the next lines throw.
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");


        GetSectors();

        listBox.Items.Clear();
        listBox.DataSource = _dtSectors;
        listBox.ValueField = "idSectors";
        listBox.TextField = "name";
        listBox.DataBind();
        listBox.SelectAll();

        // Builds the drop-down text as names joined by semicolons, for example sectors named A and
        // B give "A;B". A row whose id is the all-zero value is left out of this text even though
        // it stays in the list and is selected.
        string x = "";
        for (int i = 0; i < _dtSectors.Rows.Count; i++)
        {
            if (_dtSectors.Rows[i]["idSectors"].ToString() != "00000000-0000-0000-0000-000000000000")
                x += x == "" ? _dtSectors.Rows[i]["name"].ToString() : ";" + _dtSectors.Rows[i]["name"].ToString();
        }
        ASPxDropDownEdit1.Text = x;
        #endregion

        #region Grid
        refreshData();
        #endregion
    }

    /// <summary>
    /// Picks the sector source from the user's authentication settings: every sector when
    /// AllSectorsAvailable is set, otherwise only the sectors linked to the user's id. The result
    /// goes into _dtSectors, which LoadInitialData reads.
    /// </summary>
    private void GetSectors()
    {
        if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable)
            _dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
        else
            _dtSectors = TimeTrackLogic.Logic.DbMethods.GetUsersSectors(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
    }
    protected void ButtonConsult_Click(object sender, EventArgs e)
    {
        refreshData();
    }

    /// <summary>
    /// Queries movements for today only and rebinds the grid. It also resets
    /// idTaskManagementEmployeesOrMachinesMovements to an empty string on each call.
    /// </summary>
    public void refreshData()
    {
        try
        {
            idTaskManagementEmployeesOrMachinesMovements = "";
            DateTime start;
            DateTime end;
            string sectors;
            ASPxListBox listBox;

            // The window covers the current day. For example, a call made at 14:30 gives start as
            // today at 00:00:00 and end as today at 23:59:59, that is midnight plus one day minus
            // one second.
            start = DateTime.Now;
            start = start.Date;
            end = DateTime.Now;
            end = end.Date;
            end = end.AddDays(1).AddSeconds(-1);

            sectors = "";
            listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // With no sector selected it alerts and returns without querying, so the grid keeps
            // showing the previous table.
            if (listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.PleaseSelectASector, "Warning", "");
                return;
            }

            // Each selected id has its single quotes doubled and is wrapped in quotes, and the ids
            // are joined by comma and space. For example, ids X and Y give "'X', 'Y'", which is
            // the form GetSectorsTasksAndMovements receives.
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                string sectorId = item.Value.ToString().Replace("'", "''");
                sectors += sectors == "" ? String.Format("'{0}'", sectorId) : String.Format(", '{0}'", sectorId);
            }

            // The ShowAllTasks setting and the logged employee are passed along, so the rows
            // returned depend on the user as well as the sectors.
            dtTaskManagementSectorsMovementsSimple = TimeTrackLogic.Logic.DbMethods.GetSectorsTasksAndMovements(sectors, start, end, TimeTrackLogic.Logic.Parameters.UserAutentication.ShowAllTasks, loggedIdEmployees);
            ASPxGridView1.DataSource = dtTaskManagementSectorsMovementsSimple;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error loadData TaskManagementSectorsMovementsSimple: " + ex.Message, ex);
            ShowAlertBox("Erro ao carregar os movimentos!", "Error", "");
        }
    }

    /// <summary>
    /// Sets which action buttons show and how the row is colored, based on the row's type value.
    /// The buttons are looked up in the Editar column's template, so both the column name and the
    /// four button IDs must match the markup.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ImageButton imgBtnEntry = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Editar"], "ImageButtonEntryMovement");
        ImageButton imgBtnExit = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Editar"], "ImageButtonExitMovement");
        ImageButton imgBtnBreak = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Editar"], "ImageButtonBreakMovement");
        ImageButton imgBtnEnd = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Editar"], "ImageButtonEndTask");

        // A row without the entry button in its template is left untouched, and so are rows that
        // are not data rows.
        if (imgBtnEntry == null)
            return;
        if (e.RowType != GridViewRowType.Data) return;

        // The end-task button is hidden on every row when the user may not close tasks; the type
        // branches below may hide it as well.
        if (!TimeTrackLogic.Logic.Parameters.UserAutentication.AllowCloseTasks)
            imgBtnEnd.Visible = false;
        int tipo = Convert.ToInt32(e.GetValue("type"));

        // Type 0 hides entry and end, leaving exit and break, on a yellow background. Type 1 hides
        // exit, break and end, leaving only entry. Any other type hides exit and break, and its
        // color depends on totalMovs.
        if (tipo == 0)
        {
            imgBtnEntry.Visible = false;
            imgBtnEnd.Visible = false;
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                e.Row.Cells[i].Style.Add("color", ColorTranslator.ToHtml(Color.Black));
                e.Row.Cells[i].Style.Add("background-color", "#fdf5a9");
                e.Row.Cells[i].Style.Add("text-align", "center");
            }
        }
        else if (tipo == 1)
        {
            imgBtnExit.Visible = false;
            imgBtnBreak.Visible = false;
            imgBtnEnd.Visible = false;
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                e.Row.Cells[i].Style.Add("color", ColorTranslator.ToHtml(Color.Black));
                e.Row.Cells[i].Style.Add("background-color", "#f3dcc7");
                e.Row.Cells[i].Style.Add("text-align", "center");
            }
        }
        else
        {
            imgBtnExit.Visible = false;
            imgBtnBreak.Visible = false;
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                e.Row.Cells[i].Style.Add("color", ColorTranslator.ToHtml(Color.Black));


                // Rows of this kind with totalMovs above zero share the type 1 color; rows with
                // zero get the green color.
                if (Convert.ToInt32(e.GetValue("totalMovs")) > 0)
                    e.Row.Cells[i].Style.Add("background-color", "#f3dcc7");
                else
                    e.Row.Cells[i].Style.Add("background-color", "#e9f4db");
                e.Row.Cells[i].Style.Add("text-align", "center");
            }
        }
    }

    /// <summary>
    /// Exports only when the grid table exists and has rows; otherwise the click does nothing. The
    /// file is saved under Downloads\Excel in the application root, and a script then opens it from
    /// the portal URL in a new window.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtTaskManagementSectorsMovementsSimple != null && dtTaskManagementSectorsMovementsSimple.Rows.Count > 0)
            {
                string serverPath = Server.MapPath("~");
                // Adds the trailing backslash when MapPath returns the root without one, so the
                // folder path joins correctly.
                if (!serverPath.EndsWith(@"\")) serverPath += @"\";
                string currentDownloadPathServer = serverPath + @"Downloads\Excel";
                // The name is the localized movements text plus a timestamp to the second, so two
                // exports in the same second share a name.
                string nomeficheiro = currentDownloadPathServer + @"\" + Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + nomeficheiro);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // Builds a string-only table with the day and ten columns R1 to R10, filled from
                // the day and mov1 to mov10 fields of each grid row, so the sheet holds only those
                // eleven values per row and not the other grid columns.
                DataTable dt1 = new DataTable();
                dt1.Columns.Add(Resx.Day, typeof(string));
                dt1.Columns.Add("R1", typeof(string));
                dt1.Columns.Add("R2", typeof(string));
                dt1.Columns.Add("R3", typeof(string));
                dt1.Columns.Add("R4", typeof(string));
                dt1.Columns.Add("R5", typeof(string));
                dt1.Columns.Add("R6", typeof(string));
                dt1.Columns.Add("R7", typeof(string));
                dt1.Columns.Add("R8", typeof(string));
                dt1.Columns.Add("R9", typeof(string));
                dt1.Columns.Add("R10", typeof(string));


                for (int i = 0; i < dtTaskManagementSectorsMovementsSimple.Rows.Count; i++)
                {
                    dt1.Rows.Add(
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["day"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov1"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov2"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov3"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov4"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov5"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov6"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov7"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov8"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov9"].ToString(),
                        dtTaskManagementSectorsMovementsSimple.Rows[i]["mov10"].ToString()
                    );
                }
                wb.Worksheets.Add(dt1, Resx.Movements);
                // Column widths are fitted to the cell text on the first sheet, which is the one
                // just added.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(nomeficheiro);
                }
                FileInfo newF = new FileInfo(nomeficheiro);
                // The open-window script is registered only if the file is found on disk after
                // saving.
                if (newF.Exists)
                {
                    string relativeFullPath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + newF.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + relativeFullPath + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    #region ActionButons
    /// <summary>
    /// The argument is split on semicolons: position 0 is the sector, 1 the task, 2 a movement id,
    /// and 4 a flag. When the flag is "1", the entry continues a movement marked on break.
    /// Otherwise a new entry is created, or the machine panel is shown when the sector has
    /// available machines.
    /// </summary>
    protected void ImageButtonEntryMovement_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] arg = e.CommandArgument.ToString().Split(';');
            if (arg[4] == "1")
            {
                // Loads the machines this employee has on break for the task and sector, then
                // clears the on-break flag of the movement in position 2 before any new movement
                // is written.
                DataTable dtMachinesStartedByEmployee = TimeTrackLogic.Logic.DbMethods.GetMachinesOnBreakByEmployees(loggedIdEmployees, arg[1], arg[0]);

                TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(arg[2], false);
                DateTime date = DateTime.Now;

                // With exactly one such machine that cannot work without an employee, a single
                // movement records the employee and that machine together. In every other case the
                // employee gets a movement of their own and each machine gets a separate one.
                if (dtMachinesStartedByEmployee != null && dtMachinesStartedByEmployee.Rows.Count == 1
                                                        && !Convert.ToBoolean(dtMachinesStartedByEmployee.Rows[0]["canWorkWithoutEmployee"]))
                {
                    // Both the start and end are set one second before the current time, and the
                    // approval flag passed is the inverse of the
                    // NeedTaskManagementSectorsMovementsApproval parameter. The three date
                    // parameters get today's date at midnight.
                    TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment(
                                    "-1", arg[1], loggedIdEmployees, dtMachinesStartedByEmployee.Rows[0]["idMachines"].ToString(), arg[0], loggedIdEmployees, loggedIdEmployees
                                    , date.AddSeconds(-1), date.AddSeconds(-1), "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval
                                    , DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
                }
                else
                {


                    TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment(
                            "-1", arg[1], loggedIdEmployees, "", arg[0], loggedIdEmployees, loggedIdEmployees
                            , date.AddSeconds(-1), date.AddSeconds(-1), "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval
                            , DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);

                    if (dtMachinesStartedByEmployee != null && dtMachinesStartedByEmployee.Rows.Count > 0)
                    {
                        // For each machine, its on-break movement is cleared first, and then a new
                        // movement with no employee is written at the current time. That places it
                        // one second after the employee's movement above.
                        foreach (DataRow dataRow in dtMachinesStartedByEmployee.Rows)
                        {
                            TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(dataRow["idTaskManagementEmployeesOrMachinesMovements"].ToString(), false);

                            TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment(
                                    "-1", arg[1], "", dataRow["idMachines"].ToString(), arg[0], loggedIdEmployees, loggedIdEmployees
                                    , date, date, "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval
                                    , DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
                        }
                    }
                }
                ShowAlertBox("Movimento adicionado com sucesso!", "Success", "");
                refreshData();
            }
            else
            {
                // When the sector has available machines, the sector and task are stored and the
                // client panel script runs; no movement is written here, and the grid is not
                // refreshed.
                if (TimeTrackLogic.Logic.DbMethods.GetMachinesBySectorAvailable(arg[0]).Rows.Count > 0)
                {
                    idSectorsMovements = arg[0];
                    idTaskManagementSectors = arg[1];

                    ScriptManager.RegisterStartupScript(this, GetType(), "showPanel", "showPanel();", true);
                }
                else
                {
                    // An employee already holding a movement for this task and sector gets a
                    // warning and no second movement.
                    DataTable dt = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements(loggedIdEmployees, "", arg[1], arg[0]);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ShowAlertBox("Já tem um movimento para esta tarefa, neste setor!", "Warning", "");
                        return;
                    }

                    TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment(
                     "-1", arg[1], loggedIdEmployees, "", arg[0], loggedIdEmployees, loggedIdEmployees
                     , DateTime.Now, DateTime.Now, "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
                    ShowAlertBox("Movimento adicionado com sucesso!", "Success", "");
                    refreshData();

                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonExitMovement_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        BreakOrExitMovement(arg, false);
    }
    protected void ImageButtonBreakMovement_Command(object sender, CommandEventArgs e)
    {
        string[] arg = e.CommandArgument.ToString().Split(';');
        BreakOrExitMovement(arg, true);
    }
    /// <summary>
    /// Records an exit (onBreak false) or a break (onBreak true) for the movement in position 2,
    /// for the employee in position 3. Position 4 must parse as a DateTime because the tolerance
    /// check reads it.
    /// </summary>
    private void BreakOrExitMovement(string[] arg, bool onBreak)
    {
        // With a tolerance set in minutes, a movement that started less than that long ago is
        // deleted instead of closed. For example, a start at 10:00 with a tolerance of 5 and a
        // click at 10:03 gives 10:05, which is later than now, so the movement is deleted.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.TimeIgnoreTaskMovs > 0)
        {
            DateTime date = Convert.ToDateTime(arg[4]);
            if (date.AddMinutes(TimeTrackLogic.Logic.Parameters.ParametersDto.TimeIgnoreTaskMovs) > DateTime.Now)
            {
                TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementEmployeesOrMachinesMovementsById(arg[2]);

                // The machines this employee started for the task and sector are then checked one
                // by one. Only those whose own start date is still within the tolerance are
                // deleted, and older ones stay open.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetMachinesStartedByEmployees(loggedIdEmployees, arg[1], arg[0]);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dt.Rows)
                    {
                        if (Convert.ToDateTime(dataRow["startDate"].ToString()).AddMinutes(TimeTrackLogic.Logic.Parameters.ParametersDto.TimeIgnoreTaskMovs) > DateTime.Now)
                        {
                            TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementEmployeesOrMachinesMovementsById(dataRow["idTaskManagementEmployeesOrMachinesMovements"].ToString());
                        }
                    }
                }
                ShowAlertBox("Movimentos dentro do período da tolerância, foram ignorados!", "Warning", "");
                refreshData();
                return;

            }
        }
        // Outside the tolerance, or when no tolerance is set, the existing movement id is passed
        // with "true" and the break flag, ending it at the current time.
        TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment(
                                    arg[2], arg[1], arg[3], "", arg[0], loggedIdEmployees, loggedIdEmployees
                                    , DateTime.Now, DateTime.Now, "true", onBreak, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval
                                    , DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);

        ShowAlertBox("Movimento adicionado com sucesso!", "Success", "");
        refreshData();
    }
    /// <summary>
    /// Reads the confirmation from the confirm_value form field, which holds comma-separated
    /// answers, and acts only when the last one equals the localized Confirm text. The field must
    /// exist in the posted form, since Split is called before the try block.
    /// </summary>
    protected void ImageButtonEndTask_Command(object sender, CommandEventArgs e)
    {
        string[] selectedAlert = Request.Form["confirm_value"].Split(',');
        string[] arg = e.CommandArgument.ToString().Split(';');
        try
        {
            if (selectedAlert[selectedAlert.Length - 1] == Resx.Confirm)
            {
                // Quotes and escapes the sector and task ids the same way refreshData does, and
                // looks back ten years from now for movements with the final flag set to true.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovementsBySectorsAndTask("'" + arg[0].Replace("'", "''") + "'", "'" + arg[1].Replace("'", "''") + "'", DateTime.Now.AddYears(-10), DateTime.Now, true);

                // The task is marked done only when that query returns an empty table. A null
                // result falls through to the warning about open movements.
                if (dt != null && dt.Rows.Count == 0)
                {
                    // Any result of zero or more counts as success and refreshes the grid; a
                    // negative result shows an error alert.
                    if (TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementSectorsDone(arg[2], true) >= 0)
                    {
                        ShowAlertBox("Tarefa finalizada com sucesso!", "Success", "");
                        refreshData();
                    }
                    else
                    {
                        ShowAlertBox("Erro ao finalizar tarefa!", "Error", "");
                    }
                }
                else
                {
                    ShowAlertBox("Ainda existem movimentos abertos nesta tarefa, para este setor!", "Warning", "");
                }
            }
        }
        catch (Exception ex)
        {
            // Failures are logged only, and no alert is shown to the user.
            time.track.utils.Shared.Log.Error("Error delete alert: " + ex.Message, ex);
        }
    }

    #endregion
}
