/*
 * Lists all sequential schedule scales in a DevExpress grid and offers create, edit, delete and an
 * Excel export. Page_Load checks the session, the licence and the read permission in that order
 * and stops at the first one that fails. On the first request it writes an audit entry and loads
 * the table through GetTable, which also stores it in sessionSchedules2. Later postbacks and
 * callbacks rebind from sessionSchedules2 without querying again. A delete reloads through
 * GetTable so the stored table drops the removed row, and the export reads that same stored table.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Resources = time.track.logic.Resources;
using time.track.utils.Shared;

public partial class ConsultSequentialScales : BasePage
{
    #region
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
    /// <summary>
    /// Filled only by GetTable within one request. Postbacks get their data from sessionSchedules2,
    /// not from this field.
    /// </summary>
    DataTable sched = new DataTable();
    #endregion


    protected override void OnInit(EventArgs e)
    {
        // Wiring Load before base.OnInit ensures Page_Load is attached before the page raises its
        // Load event.
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    #region
    private void Page_Load(object sender, EventArgs e)
    {
        // A missing logic object is treated as an expired session. The current local path is
        // passed to the login redirect, and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        loadLanguageResources();

        // The scales licence is checked only outside cloud deployments. A missing module shows a
        // warning and returns before the grid is bound.
        if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScales)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Read permission is required to see the page at all. Lacking create permission only hides
        // the New button.
        if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesRead) == false)
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesCreate) == false)
        {
            ButtonNew.Visible = false;
        }

        // First GET only: the view is audited, the access is logged, Session["dt"] is cleared and
        // fresh data is bound.
        if (!IsCallback && !IsPostBack)
        {
            string messageDefaultPT, messageDefaultEN, messageDefaultFR, messageDefaultES;
            // Each language gets the ViewPage template with that language's ConsultPlanDaily text
            // as its argument.
            messageDefaultPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "PT"));
            messageDefaultEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "EN"));
            messageDefaultFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "FR"));
            messageDefaultES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ConsultPlanDaily", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messageDefaultPT, messageDefaultEN, messageDefaultFR, messageDefaultES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;
            ASPxGridView1.KeyFieldName = "idScheduleSequence";
            ASPxGridView1.DataSource = GetTable();
            ASPxGridView1.DataBind();
        }

        // Paging, grouping and callbacks need the grid's data source on every request, so the
        // stored table is rebound here instead of querying again.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = sessionSchedules2;
            ASPxGridView1.DataBind();
        }
    }
    #endregion

    #region
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resources.Localization.Resx.SequentialScales;

        ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;

        ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Pages02SequentialScales;
        ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Pages02SequentialScales;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;

        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = Resources.Localization.Resx.SeeDetails;

        ButtonNew.Text = Resources.Localization.Resx.New;

        // Columns are matched by their exact runtime type name, so only plain
        // GridViewDataTextColumn columns get captions. Within those, captions are picked by the
        // column's Name.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Edit;
                    // Without update permission the edit column is hidden.
                    if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesUpdate) == false)
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("delete"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Delete;
                    // The delete column is also gated by the update permission.
                    if (UserFunctions.Contains(Oids.oidFunctionstimetrackPortalSchedulesUpdate) == false)
                    {
                        ASPxGridView1.Columns[i].Visible = false;
                    }
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("code"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Code;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("numberDays"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.NumberOfDays;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.ToString().Equals("enable"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.ActiveM;
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// Loads every schedule sequence. A primary key on idScheduleSequence is set only when rows
    /// came back, so an empty table has no key. The result goes to sessionSchedules2 for later
    /// postbacks and the export.
    /// </summary>
    private DataTable GetTable()
    {
        sched = TimeTrackLogic.Logic.DbMethods.GetAllScheduleSequence();
        if (sched.Rows.Count > 0)
        {
            sched.PrimaryKey = new DataColumn[] { sched.Columns["idScheduleSequence"] };
        }
        sessionSchedules2 = sched;
        return sched;
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Header, group and footer rows have no enable images, so only data rows are handled.
        if (e.RowType != GridViewRowType.Data) return;

        ASPxGridView gridView = sender as ASPxGridView;
        System.Web.UI.WebControls.Image ImageHasEnable = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasEnable");
        System.Web.UI.WebControls.Image ImageNotHasEnable = (System.Web.UI.WebControls.Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasEnable");
        // Both images are hidden first, so exactly one of them ends up visible for each row.
        ImageHasEnable.Visible = false;
        ImageNotHasEnable.Visible = false;

        // GetBool is given false as its default, and the row's enable value picks the image. For
        // example, true shows ImageHasEnable.
        if (SharedUtils.GetBool(gridView.GetRowValues(e.VisibleIndex, "enable"), false))
        {
            ImageHasEnable.Visible = true;
        }
        else
        {
            ImageNotHasEnable.Visible = true;
        }

    }


    #region
    protected void ImageEdit_Command(object sender, CommandEventArgs e)
    {
        // The add page is reused for editing: the row's id goes into its query string.
        String x = e.CommandArgument.ToString();
        Response.Redirect("~/SequentialScales/AddSequentialScales.aspx?idScheduleSequence=" + x);
    }

    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        string[] values;
        // The argument is read as "id;name". The id selects the row to delete and the name is
        // appended to the audit text.
        values = e.CommandArgument.ToString().Split(';');
        try
        {
            int ret = TimeTrackLogic.Logic.DbMethods.DelScheduleSequence(values[0]);
            // Any non-zero result counts as failure. An error alert is shown and the grid is not
            // refreshed.
            if (ret != 0)
            {
                ShowAlertBox(Resources.Localization.Resx.ErrorDeletingScaleSequential, "Error", "");
                return;
            }

            var messageDefaultPT = String.Format("{0} {1}", time.track.logic.Shared.Rm_GetString("SequentialScale", "PT"), values[1]);
            var messageDefaultEN = String.Format("{0} {1}", time.track.logic.Shared.Rm_GetString("SequentialScale", "EN"), values[1]);
            var messageDefaultFR = String.Format("{0} {1}", time.track.logic.Shared.Rm_GetString("SequentialScale", "FR"), values[1]);
            var messageDefaultES = String.Format("{0} {1}", time.track.logic.Shared.Rm_GetString("SequentialScale", "ES"), values[1]);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, messageDefaultPT, messageDefaultEN, messageDefaultFR, messageDefaultES, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");

            ShowAlertBox(Resources.Localization.Resx.ScaleSequentialSuccessfullyDeleted, "Success", "");

            // GetTable refreshes sessionSchedules2 as well as the grid, so later postbacks and
            // exports no longer see the deleted row.
            ASPxGridView1.KeyFieldName = "idScheduleSequence";
            ASPxGridView1.DataSource = GetTable();
            ASPxGridView1.DataBind();

        }
        catch (Exception ex)
        {
            // Exceptions are only logged with the id. No alert reaches the user.
            time.track.utils.Shared.Log.Error("Error delete scale: " + values[0], ex);
        }
    }

    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every exported cell starts white with Arial 7. Group rows are then switched to
        // WhiteSmoke with black text.
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7);

        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }

    }


    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SequentialScales/AddSequentialScales.aspx");
    }


    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no stored rows the click does nothing, so no file is written and no window
            // opens.
            if (sessionSchedules2 != null && sessionSchedules2.Rows.Count > 0)
            {
                string path = Server.MapPath("~");
                // A trailing backslash is ensured so the Downloads\Excel folder is appended to the
                // application root correctly.
                if (!path.EndsWith(@"\"))
                {
                    path = path + @"\";
                }

                string directory = path + @"Downloads\Excel";
                // The timestamp pattern yyyy-MM-dd_HHmmss makes names unique down to the second.
                string fileName = directory + "\\" + Resources.Localization.Resx.ConsultPlanDaily + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                // A separate string-only table is built so the sheet headers use the localized
                // column names and the enable flag can be shown as Yes or No.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resources.Localization.Resx.Code, typeof(string));
                dt.Columns.Add(Resources.Localization.Resx.Name, typeof(string));
                dt.Columns.Add(Resources.Localization.Resx.NumberOfDays, typeof(string));
                dt.Columns.Add(Resources.Localization.Resx.ActiveM, typeof(string));

                for (int i = 0; i < sessionSchedules2.Rows.Count; i++)
                {
                    String has = "";
                    // Boolean.ToString yields "True" for true. Any other text, including the empty
                    // string from DBNull, exports as No.
                    if (sessionSchedules2.Rows[i]["enable"].ToString() == "True")
                    {
                        has = Resources.Localization.Resx.Yes;
                    }
                    else
                    {
                        has = Resources.Localization.Resx.No;
                    }

                    dt.Rows.Add(
                        sessionSchedules2.Rows[i]["code"].ToString(),
                        sessionSchedules2.Rows[i]["name"].ToString(),
                        sessionSchedules2.Rows[i]["numberDays"].ToString(),
                        has
                    );
                }


                // The sheet is named from the Telework resource. The columns of the first sheet
                // are widened to fit their contents.
                wb.Worksheets.Add(dt, Resources.Localization.Resx.Telework);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                FileInfo fi = new FileInfo(fileName);
                // The file is offered only if it was actually written. The browser opens it
                // through the portal URL, whose Downloads/Excel path matches the folder on disk.
                if (fi.Exists)
                {
                    string Url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + Url + "','_blank');", true);
                }
                }

            }
        }
        catch (Exception ex)
        {
            // Failures while building or saving the workbook are logged with an empty message, and
            // the user gets no feedback.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    #endregion
}
