/*
 * Shows a date-filtered list of employees' daily work summaries, built from clock movements and
 * tasks. A user holding the required function can mark each day as validated for export or not,
 * one row at a time or in bulk, and can download the list as an Excel file. Page_Load binds the
 * employee tree and the grid on every request. loadGrid is the one method that rebuilds
 * dtTaskManagementMovementsValidation from the database. Each validation handler changes the flag
 * and then calls loadGrid, and the Excel export writes out whatever table the last loadGrid call
 * produced.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class TaskManagementMovementsValidation : BasePage
{
    /// <summary>
    /// Starts out null and is found inside the ddNodes drop-down's template on the first Page_Load.
    /// loadGrid reads the employees selected in it.
    /// </summary>
    private ASPxTreeList TreeDeps;

    public string refuse;
    public string delete;
    public string yes;
    public string no;

    protected override void OnInit(EventArgs e)
    {
        // Hooking Load here, before base.OnInit, is what makes Page_Load run at all, because no
        // other code shown attaches it.
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        Load += Page_Load;
    }
    #endregion

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session. Everything below uses it, so the
        // method redirects to login and stops before touching it.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is bound on every request, postbacks included, before control events fire. That
        // way its nodes exist when loadGrid reads GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // The grid stays unbound for a user without the function. Page_Load's return does not stop
        // postback event handlers from running, which is why each handler repeats this check.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // On the first request only, the date editors are filled from the saved filters that
        // loadGrid writes. A later visit therefore starts with the last range consulted.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            // In this mode the user sees only their own data. The department picker and both bulk
            // buttons are hidden, and loadGrid filters on loggedIdEmployees instead of the tree.
            if (OnlyIsData)
            {
                ddNodes.Visible = false;
                ASPxLabelDepartamento.Visible = false;
                ASPxButtonApproveSelected.Visible = false;
                ASPxButtonDeleteSelected.Visible = false;
            }

            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }

        // Stays null until a consult builds it. Once set, the grid is rebound each request so that
        // paging, callbacks and the row template controls still have data.
        if (dtTaskManagementMovementsValidation != null)
        {
            ASPxGridView1.KeyFieldName = "idWorkResume";
            ASPxGridView1.DataSource = dtTaskManagementMovementsValidation;
            ASPxGridView1.DataBind();
        }
    }

    /// <summary>
    /// For each data row, shows either the validated or the not-validated image and offers only the
    /// opposite action. A validated row gets the refuse button and an open row gets the approve
    /// button.
    /// </summary>
    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        ASPxGridView grid = sender as ASPxGridView;

        var ButtonAprovar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Validate"], "ButtonAprovar");
        var ButtonRecusar = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["Validate"], "ButtonRecusar");

        var ImageNotApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        var ImageApproved = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");

        // The template controls above are looked up for every row type, but they are used only for
        // data rows.
        if (e.RowType != GridViewRowType.Data)
        {
            return;
        }

        // A DBNull value becomes an empty string through ToString. The empty check runs first, so
        // Convert.ToBoolean is never called on DBNull and the row counts as not validated.
        if (!string.IsNullOrEmpty(e.GetValue("validatedForExport").ToString()) && Convert.ToBoolean(e.GetValue("validatedForExport")))
        {
            ImageNotApproved.Visible = false;
            ImageApproved.Visible = true;

            ButtonAprovar.Visible = false;
            ButtonRecusar.Visible = true;
        }
        else
        {
            ImageNotApproved.Visible = true;
            ImageApproved.Visible = false;

            ButtonAprovar.Visible = true;
            ButtonRecusar.Visible = false;
        }

    }

    /// <summary>
    /// Gives exported grid cells a white background and Arial 7. Header cells get a WhiteSmoke
    /// background with black text instead.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    /// <summary>
    /// The command argument is passed as the work resume id and set to validated. The grid is then
    /// rebuilt so the row's images and buttons switch state.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), true);
        loadGrid();
    }

    /// <summary>
    /// Mirror of the approve command: it clears the validated flag for the row's id and rebuilds
    /// the grid.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(e.CommandArgument.ToString(), false);
        loadGrid();
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        loadGrid();
    }

    /// <summary>
    /// Rebuilds the whole grid table from the database for the chosen dates and employees. It then
    /// binds it, replacing whatever was shown before.
    /// </summary>
    private void loadGrid()
    {
        // These values are what Page_Load restores into the date editors on a later first request.
        StartDateFilters = ASPxDateEdit1.Date;
        EndDateFilters = ASPxDateEdit2.Date;

        // Lista de id's dos funcionários selecionados 
        ListEmployeesSelected = new List<string>();

        // A new table with a fixed column set on each call. The values in the Rows.Add call
        // further down must follow this exact column order.
        dtTaskManagementMovementsValidation = new DataTable();
        dtTaskManagementMovementsValidation.Columns.Add("idWorkResume", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("idEmployees", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("number", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("name", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("department", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("date", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov1", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov2", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov3", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov4", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov5", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov6", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov7", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov8", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov9", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("mov10", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("tasks", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("total", typeof(string));
        dtTaskManagementMovementsValidation.Columns.Add("validatedForExport", typeof(bool));

        // Collects quoted, comma-separated ids used as a filter by both database calls. For
        // example, two selected employees a and b give 'a', 'b'.
        string idsemployeesSelect = "";

        if (OnlyIsData)
        {
            idsemployeesSelect = "'" + loggedIdEmployees + "'";
        }
        else
        {
            // With nothing selected, the method returns before binding. The grid keeps the table
            // Page_Load already bound.
            if (TreeDeps.GetSelectedNodes().Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
            {
                // Single quotes are doubled for the DataTable filter, so O'Neil becomes O''Neil.
                // The escaped key also goes into idsemployeesSelect, while ListEmployeesSelected
                // gets the raw key.
                string key = item.Key.Replace("'", "''");
                // Selected nodes whose key is not an idEmployees in loggedEmployeeEmployees are
                // skipped. Only employees listed there reach the query.
                if (loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", key)).Length > 0)
                {
                    ListEmployeesSelected.Add(item.Key);
                    // Recebe todos os idEmployeess selecionados
                    idsemployeesSelect += idsemployeesSelect == "" ? string.Format("'{0}'", key) : string.Format(", '{0}'", key);
                }
            }
        }

        // The end date is moved to 23:59:59 of the chosen day, so movements from the whole last
        // day fall inside the range.
        DataTable dtWorkResume = TimeTrackLogic.Logic.DbMethods.GetWorkResume(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", idsemployeesSelect, false, false, false, false, false, false);

        // With no work resume rows, the empty table is still bound below, which clears the grid.
        if (dtWorkResume != null && dtWorkResume.Rows.Count > 0)
        {
            // All movements for the selected employees and range are fetched once. They are then
            // split per work resume row in memory.
            DataTable dtTaskManagementMovements = TimeTrackLogic.Logic.DbMethods.GetTaskManagementMovements(idsemployeesSelect, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            foreach (DataRow dr in dtWorkResume.Rows)
            {
                DateTime startOfDay = Convert.ToDateTime(dr["startOfDay"].ToString());
                DateTime endOfDay = Convert.ToDateTime(dr["endOfDay"].ToString());

                // Keeps this employee's movements that fall between the day's start and end, both
                // bounds included.
                DataRow[] dtMovements = dtTaskManagementMovements.Select(string.Format("idEmployees = '{0}' AND date >= '{1:yyyy-MM-dd HH:mm:ss}' AND date <= '{2:yyyy-MM-dd HH:mm:ss}'", dr["idEmployees"], startOfDay, endOfDay));

                // The grid has ten movement columns. Movements after the tenth are not shown, not
                // added to the tasks and not counted in the total.
                string[] movements = new string[10];
                string tasks = "";
                TimeSpan total = new TimeSpan();
                DateTime lastTime = new DateTime();

                for (int i = 0; i < dtMovements.Length && i < 10; i++)
                {
                    DateTime time = Convert.ToDateTime(dtMovements[i]["date"]);
                    // A movement that is not approved gets a " (P)" suffix, for example "08:30
                    // (P)".
                    string apovado = Convert.ToBoolean(dtMovements[i]["approved"]) ? "" : " (P)";
                    movements[i] = time.ToString("HH:mm") + apovado;
                    // Each task name is compared with the names already listed, so every distinct
                    // task is added once.
                    if (!tasks.Split(new[] { " | " }, StringSplitOptions.None).Contains(dtMovements[i]["task"].ToString()))
                    {
                        tasks += string.IsNullOrEmpty(tasks) ? dtMovements[i]["task"].ToString() : " | " + dtMovements[i]["task"].ToString();
                    }

                    // Movements are paired by position: even indexes open a span and odd ones
                    // close it. For 08:00, 12:00, 13:00 and 17:00 the total is 4h + 4h = 8h. An
                    // odd final movement adds nothing.
                    if (i % 2 == 1)
                    {
                        total = total.Add((time - lastTime));
                    }
                    else
                    {
                        lastTime = time;
                    }
                }

                // The date is stored as a yyyy-MM-dd string and the total as hh:mm, so 8h30m is
                // shown as 08:30.
                dtTaskManagementMovementsValidation.Rows.Add(dr["idWorkResume"].ToString(), dr["idEmployee"].ToString(), dr["number"].ToString(), dr["name"].ToString(), dr["department"].ToString(), Convert.ToDateTime(dr["date"]).ToString("yyyy-MM-dd"), movements[0], movements[1], movements[2], movements[3], movements[4], movements[5], movements[6], movements[7], movements[8], movements[9], tasks, total.ToString(@"hh\:mm"), Convert.ToBoolean(dr["validatedForExport"]));
            }
        }

        ASPxGridView1.DataSource = dtTaskManagementMovementsValidation;
        ASPxGridView1.KeyFieldName = "idWorkResume";
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Sets the validated flag on every selected grid row. It rebuilds the grid only once, after
    /// all updates have been made.
    /// </summary>
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        try
        {
            // Values come from the grid's key column, so they are the work resume ids loaded by
            // loadGrid.
            List<object> objects = ASPxGridView1.GetSelectedFieldValues("idWorkResume");

            if (objects.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // Each id is cast to string; a key of any other type would throw here, and the error
            // is logged and shown as an alert.
            foreach (string Id in objects)
            {
                TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(Id, true);
            }

            // If an update throws, the catch below skips this reload. Ids updated before the
            // failure stay changed.
            loadGrid();

        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Warning", "");
        }
    }

    /// <summary>
    /// Clears the validated flag on every selected row. It removes no row; the days stay listed as
    /// not validated.
    /// </summary>
    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        try
        {
            List<object> objects = ASPxGridView1.GetSelectedFieldValues("idWorkResume");

            if (objects.Count == 0)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            foreach (string Id in objects)
            {
                TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeValidatedForExport(Id, false);
            }

            loadGrid();

        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Warning", "");
        }
    }

    /// <summary>
    /// Writes the current grid table to an .xlsx file under the site's Downloads\Excel folder and
    /// opens it in a new browser window. With no rows, nothing happens and no message is shown.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementValidatedForExport))
        {
            return;
        }
        try
        {
            if (dtTaskManagementMovementsValidation != null && dtTaskManagementMovementsValidation.Rows.Count > 0)
            {
                // Physical root of the application, used as the base folder for the file.
                string documentsPath = Server.MapPath("~");

                // Verifica se é necessário adicionar no fim da string um "\" ...
                if (!documentsPath.EndsWith("\\"))
                {
                    documentsPath += "\\";
                }

                // The file name comes from the current time down to the second plus a random
                // part, so each export gets its own path.
                string newFilePath = documentsPath + "Downloads\\Excel" + "\\" + "Excel_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
				// The full file path is written to the debug log.
				time.track.utils.Shared.Log.Debug("FileName: " + newFilePath);
				
                using (XLWorkbook wb = new XLWorkbook())
                {

                // Separate export table with localized headers. Its column order differs from the
                // grid table, with Total placed before Tasks.
                var dt = new DataTable();

                // Number is converted to int for each row. A non-numeric number throws, and the
                // catch shows the file-creation error.
                dt.Columns.Add(Resx.Number.ToString(), typeof(int));
                dt.Columns.Add(Resx.Name.ToString(), typeof(string));
                dt.Columns.Add(Resx.Department.ToString(), typeof(string));
                // Stored as DateTime, not as a string, so Excel gets real date cells.
                dt.Columns.Add(Resx.Date.ToString(), typeof(DateTime));
                dt.Columns.Add(Resx.Movement.ToString() + "1", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "2", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "3", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "4", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "5", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "6", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "7", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "8", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "9", typeof(string));
                dt.Columns.Add(Resx.Movement.ToString() + "10", typeof(string));
                dt.Columns.Add(Resx.Total.ToString(), typeof(string));
                dt.Columns.Add(Resx.Tasks.ToString(), typeof(string));
                dt.Columns.Add(Resx.Validated.ToString(), typeof(bool));

                for (int i = 0; i < dtTaskManagementMovementsValidation.Rows.Count; i++)
                {
                    dt.Rows.Add(
                        Convert.ToInt32(dtTaskManagementMovementsValidation.Rows[i]["number"]),
                        dtTaskManagementMovementsValidation.Rows[i]["name"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["department"].ToString(),
                        Convert.ToDateTime(dtTaskManagementMovementsValidation.Rows[i]["date"]),
                        dtTaskManagementMovementsValidation.Rows[i]["mov1"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov2"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov3"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov4"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov5"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov6"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov7"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov8"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov9"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["mov10"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["total"].ToString(),
                        dtTaskManagementMovementsValidation.Rows[i]["tasks"].ToString(),
                        Convert.ToBoolean(dtTaskManagementMovementsValidation.Rows[i]["validatedForExport"])
                    );
                }

                // The workbook is new and this is its only sheet, so Worksheet(1) below refers to
                // it.
                wb.Worksheets.Add(dt, "Excel");

                wb.Worksheet(1).Columns().AdjustToContents();

                // Saving happens inside the using block, before the workbook is disposed.
                wb.SaveAs(newFilePath);
                }

                // The window is opened only if the file is really on disk after the save.
                FileInfo file = new FileInfo(newFilePath);
                if (file.Exists)
                {
                    // The URL mirrors the disk folder under PortalUrl. Registering the script
                    // through ScriptManager also runs it after an UpdatePanel partial postback.
                    var myUri = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + myUri + "','_blank');", true);
                }
            }
        }
        catch (Exception err)
        {
            time.track.utils.Shared.Log.Error("", err);
            // Any failure, from building the table to saving the file, ends here with the error
            // logged and a generic alert.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Warning", "");
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Runs before the Resx texts are read, so those texts use whatever language setting this
        // call applies.
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
