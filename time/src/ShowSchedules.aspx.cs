/*
 * Lists the daily schedules visible to the user's departments in a DevExpress grid, and lets the
 * user open one for editing, delete one, or export the list to an Excel file. Page_Load checks the
 * session and the read right. On the first request it loads the table through GetTable, which also
 * stores it in sessionSchedules. Every later postback or callback rebinds the grid from that
 * stored table instead of the database. The delete command removes a schedule's breaks before the
 * schedule itself, re-adds them if the schedule delete fails, and reloads through GetTable on
 * success; the export reads the same stored table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using DevExpress.Web;
using DevExpress.Web.Data;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using ClosedXML.Excel;
using System.IO;

public partial class WebShowSchedules : BasePage
{
    #region Variables

    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxButton ButtonNew;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;
    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
    protected Export btnExport;
    /// <summary>
    /// Filled by GetTable, but a new page object is built for each request, so postbacks and the
    /// export read the copy kept in sessionSchedules, not this field.
    /// </summary>
    DataTable sched = new DataTable();
    public new MasterPage Master => (MasterPage)base.Master;
    #endregion

    /// <summary>
    /// InitializeComponent attaches Page_Load before base.OnInit runs, so the handler is in place
    /// before the page reaches its load stage.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A missing logic object is taken as an expired session: the user is sent to login with
        // this page's path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();
       
        string FunctionID = Oids.oidFunctionstimetrackPortalSchedulesRead;
        if (!UserFunctions.Contains(FunctionID))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, MessageBoxType.Warning.ToString(), HomeUrl);
            return;
        }

        // This second right hides the New button; the delete command checks it too. Edit is not gated here.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate))
        {
            ButtonNew.Visible = false;
        }
        // The audit entry, the access log and the database load happen only on the first plain
        // request; the session's "dt" entry is cleared at the same time.
        if (!IsCallback && !IsPostBack)
        {
            string logPt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "PT"));
            string logEn = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "EN"));
            string logFr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "FR"));
            string logEs = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logPt, logEn, logFr, logEs, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            ASPxGridView1.KeyFieldName = "idSchedules";
            ASPxGridView1.DataSource = GetTable();
            ASPxGridView1.DataBind();
        }
        // Without rebinding here the grid would have no data for paging, sorting or row commands;
        // the table is the one stored by the last GetTable call.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = sessionSchedules;
            ASPxGridView1.DataBind();
        }


    }

    /// <summary>
    /// Loads the schedules for the user's departments and removes the first returned row, whatever
    /// it holds; idSchedules becomes the primary key only when rows remain. For example, 5 rows
    /// from the database give 4 in the grid, and a single row gives an empty table with no key. The
    /// result is stored in sessionSchedules for later postbacks and the export.
    /// </summary>
    private DataTable GetTable()
    {
        sched = TimeTrackLogic.Logic.DbMethods.getAllSchedules(loggedListDepartments, false);
        //Remove o primeiro porque geralmente são SCHEDULE DEFAULT, EMPLOYEE, REMOVED _ EMPLOYEE, PRESENTS AT WORK
        if (sched.Rows.Count > 0)
        {
            sched.Rows.RemoveAt(0);
        }
        if (sched.Rows.Count > 0)
        {
            sched.PrimaryKey = new DataColumn[] { sched.Columns["idSchedules"] };
        }

        sessionSchedules = sched;
        return sched;
    }

    #region Events

    /// <summary>
    /// The command argument is passed unchanged as the idSchedule query value of the edit page.
    /// </summary>
    protected void ImageEdit_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string idSchedule = e.CommandArgument.ToString();
        Response.Redirect("~/Schedules/AddSchedules.aspx?idSchedule=" + idSchedule);
    }
    #endregion

    #region Grid Events
    /// <summary>
    /// Runs for each rendered row, but only data rows have the ImageIsento template control. The
    /// image is hidden first and shown only when the row's isento value reads as true; a null or
    /// unreadable value falls back to false.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data) return;

        ASPxGridView grid = sender as ASPxGridView;
        System.Web.UI.WebControls.Image img = (System.Web.UI.WebControls.Image)grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageIsento");
        if (img == null) return;
        img.Visible = false;
        if (global::time.track.utils.Shared.SharedUtils.GetBool(grid.GetRowValues(e.VisibleIndex, "isento"), false))
        {
            img.Visible = true;
        }
    }

    #endregion

    #region Command events


    /// <summary>
    /// The command argument must hold the schedule id and its name separated by a semicolon; for
    /// example "12;Night" gives id 12 for the deletes and "Night" for the audit text. The work runs
    /// only when the last comma-separated part of the confirm_value form field equals Resx.Confirm;
    /// otherwise nothing changes.
    /// </summary>
    protected void ImageDeleteSchedule_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, MessageBoxType.Warning.ToString(), "");
            return;
        }
        string[] val = Request.Form["confirm_value"].Split(',');
        string[] arg = e.CommandArgument.ToString().Split(';');
        try
        {
            if (val[val.Length - 1] == Resx.Confirm)
            {
                string logPt = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "PT"), arg[1]);
                string logEn = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "EN"), arg[1]);
                string logFr = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "FR"), arg[1]);
                string logEs = string.Format(time.track.logic.Shared.Rm_GetString("DailyPlan0", "ES"), arg[1]);

                // Breaks are read before anything is deleted so the rows kept in dt can recreate
                // them if the schedule delete fails. The schedule-break links are removed first,
                // then each break by its id.
                DataTable dt = TimeTrackLogic.Logic.DbMethods.getSchedulesBreaks(arg[0]);
                if (dt != null && dt.Rows.Count > 0)
                {
                    TimeTrackLogic.Logic.DbMethods.DelSchedulesBreaks(arg[0]);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string idBreak = dt.Rows[i]["idBreaks"].ToString();
                        TimeTrackLogic.Logic.DbMethods.DelBreak(idBreak);
                    }
                }
                // Both failure paths, an exception from DelSchedule or a negative return, re-add
                // each saved break to this schedule with its stored times and flags, then show the
                // in-use alert.
                int ret = -1;
                try
                {
                    ret = TimeTrackLogic.Logic.DbMethods.DelSchedule(arg[0]);
                }
                catch (Exception ex )
                {
                    //Inverter as alterações > ADD dos breaks de volta!
                    if (dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string idBreak = dt.Rows[i]["idBreaks"].ToString();
                            // Each break is rebuilt from the values read earlier; a DBNull in any
                            // of these columns makes Convert throw, and the outer catch then only
                            // logs it.
                            TimeTrackLogic.Logic.DbMethods.addSchedulesBreaks(arg[0], dt.Rows[i]["breakType"].ToString(), Convert.ToDateTime(dt.Rows[i]["duration"]),
                                Convert.ToDateTime(dt.Rows[i]["exitHour"]), Convert.ToDateTime(dt.Rows[i]["entryHour"]),
                                Convert.ToDateTime(dt.Rows[i]["startExitHour"]), Convert.ToDateTime(dt.Rows[i]["stopExitHour"]), Convert.ToDateTime(dt.Rows[i]["startEntryHour"]),
                                Convert.ToDateTime(dt.Rows[i]["stopEntryHour"]), Convert.ToBoolean(dt.Rows[i]["countToRemoveLunchHour"]), Convert.ToBoolean(dt.Rows[i]["proccessTimeAndMovs"]));
                        }
                    }
                    ShowAlertBox(Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, MessageBoxType.Error.ToString(), "");
                    time.track.utils.Shared.Log.Error("Error del schedule!", ex);

                    return;

                }

                // A return of zero or more counts as success: the action is audited and the grid
                // reloads from the database, which also refreshes sessionSchedules.
                if (ret >= 0)
                {
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, logPt, logEn, logFr, logEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    ASPxGridView1.KeyFieldName = "idSchedules";
                    ASPxGridView1.DataSource = GetTable();
                    ASPxGridView1.DataBind();
                }
                else
                {
                    //Inverter as alterações > ADD dos breaks de volta!
                    if (dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string idBreak = dt.Rows[i]["idBreaks"].ToString();
                            TimeTrackLogic.Logic.DbMethods.addSchedulesBreaks(arg[0], dt.Rows[i]["breakType"].ToString(), Convert.ToDateTime(dt.Rows[i]["duration"]),
                                Convert.ToDateTime(dt.Rows[i]["exitHour"]), Convert.ToDateTime(dt.Rows[i]["entryHour"]),
                                Convert.ToDateTime(dt.Rows[i]["startExitHour"]), Convert.ToDateTime(dt.Rows[i]["stopExitHour"]), Convert.ToDateTime(dt.Rows[i]["startEntryHour"]),
                                Convert.ToDateTime(dt.Rows[i]["stopEntryHour"]), Convert.ToBoolean(dt.Rows[i]["countToRemoveLunchHour"]), Convert.ToBoolean(dt.Rows[i]["proccessTimeAndMovs"]));
                        }
                    }
                    ShowAlertBox(Resx.TheDailyPlanThatYouWantedToDeleteIsBeingUseAndThereforeCantBeDeleted, MessageBoxType.Error.ToString(), "");
                }
            }
        }
        catch (Exception ex)
        {
            // Errors from the delete steps or the re-add loops end here; they are logged with the
            // schedule id and the user sees no alert.
            time.track.utils.Shared.Log.Error("Error delete schedule: " + arg[0], ex);

        }

    }


    #endregion

    /// <summary>
    /// Gives every exported cell a white background and 7-point Arial, then sets data rows to black
    /// on WhiteSmoke, so header and other rows stay white.
    /// </summary>
    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);
        if (e.RowType == GridViewRowType.DataRow)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Schedules/AddSchedules.aspx");
    }

    protected void ImageDeleteSchedule_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Does nothing when the stored table is null or empty. The workbook is saved under the site
    /// root's Downloads\Excel folder and opened through PortalUrl plus Downloads/Excel/, so that
    /// folder must be served at that address.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if ((sessionSchedules != null) && (sessionSchedules.Rows.Count > 0))
            {
                string strFilePath = null;
                strFilePath = Server.MapPath("~");
                if (!strFilePath.EndsWith(@"\"))
                {
                    strFilePath += @"\";
                }
                strFilePath += @"Downloads\Excel";
                // The file name uses a timestamp to the second and a unique suffix, so each export
                // gets its own file.
                string FileName = strFilePath + @"\" + Resx.DailyPlans + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);
                using (var wb = new XLWorkbook())
                {
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.DailyWorkHours, typeof(string));
                dt.Columns.Add(Resx.EntryHour, typeof(string));
                dt.Columns.Add(Resx.ExitHour, typeof(string));
                dt.Columns.Add(Resx.Free, typeof(string));

                for (int i = 0; i < sessionSchedules.Rows.Count; i++)
                {

                    // Split() with no arguments splits on whitespace, and index 1 keeps the second
                    // token; for example, a value printing as "01/01/1900 08:00:00" gives
                    // "08:00:00". A value with no whitespace, such as DBNull printing as an empty
                    // string, has no second token and throws, so the catch below logs it and no
                    // file is made.
                    string[] minWorkHours = sessionSchedules.Rows[i]["minWorkHours"].ToString().Split();
                    string[] entryHour = sessionSchedules.Rows[i]["entryHour"].ToString().Split();
                    string[] exitHour = sessionSchedules.Rows[i]["exitHour"].ToString().Split();
                    string isento = "";

                    // Values that do not read as true, including DBNull, map to No, as in the
                    // grid.
                    if (!global::time.track.utils.Shared.SharedUtils.GetBool(sessionSchedules.Rows[i]["isento"], false))
                    {
                        isento = Resx.No;
                    }
                    else
                    {
                        isento = Resx.Yes;
                    }

                    // The values must follow the order of the five columns added above.
                    dt.Rows.Add(new object[] { sessionSchedules.Rows[i]["name"].ToString(), minWorkHours[1], entryHour[1], exitHour[1], isento });
                }

                wb.Worksheets.Add(dt, Resx.DailyPlans);
                // Widens each column of the single sheet to fit its longest text.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(FileName);
                }

                // The browser window is opened only when the saved file is found on disk.
                System.IO.FileInfo toDownload = new System.IO.FileInfo(FileName);
                if (toDownload.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + toDownload.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure is only logged; the user gets no message and no file.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }


    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonNew.Text = Resx.New;
    }
}
