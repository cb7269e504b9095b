/*
 * Lists zones in a grid, with actions to add, edit, delete, enable or disable a zone, to open the
 * map view and to export to Excel. Page_Load checks the session and the read permission, and hides
 * New from users without the create permission. On the first visit it logs the access and fills
 * dtZones through LoadData. On postbacks and callbacks it rebinds the grid from dtZones, so row
 * commands and the export work on the same rows. Delete and enable/disable each check their own
 * permission, change the database and call LoadData to refresh. HtmlRowCreated shows, for each
 * row, only the status icon and toggle button that match the zone's active flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class Zones_ListZones : BasePage
{
    public string delete;
    public string yes;
    public string no;

    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected ASPxButton ASPxButtonConsult;
    protected ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            loadLanguageResources();

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesRead))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesCreate))
            {
                ButtonNew.Visible = false;
            }

            if (!IsCallback && !IsPostBack)
            {
                string PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Zone", "PT"));
                string EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Zone", "EN"));
                string FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Zone", "FR"));
                string ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Zone", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadData();
            }

            // ASPxGridView needs its data source again on each postback or callback to rebuild its
            // rows and raise row commands, so it is rebound here from dtZones. A null dtZones
            // leaves the grid unbound.
            if (IsCallback || IsPostBack)
            {
                if (dtZones != null)
                {
                    ASPxGridView1.DataSource = dtZones;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void LoadData()
    {
        // dtZones is replaced here, so the Excel export and the postback rebinding use the rows
        // from the latest load.
        dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", false);
        ASPxGridView1.DataSource = dtZones;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Zones/AddZones.aspx");
    }

    /// <summary>
    /// Editing reuses the add page and passes the zone id in the query string.
    /// </summary>
    protected void ImageListZones_Command(object sender, CommandEventArgs e)
    {
        string idZones = e.CommandArgument.ToString();
        Response.Redirect("~/Zones/AddZones.aspx?idZones=" + idZones);
    }

    /// <summary>
    /// The command argument has the form "id;name". The id selects what is deleted, and the name
    /// only goes into the audit text. confirm_value may hold several comma-separated answers. Only
    /// the last one is compared with the localized Confirm text, and any other answer does nothing.
    /// </summary>
    protected void ImageDeleteDepartment_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesDelete))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", "");
            return;
        }
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] commands = e.CommandArgument.ToString().Split(';');

        try
        {
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                string PT = string.Format(Shared.Rm_GetString("Zone", "PT") + " {0}", commands[1]);
                string EN = string.Format(Shared.Rm_GetString("Zone", "EN") + " {0}", commands[1]);
                string FR = string.Format(Shared.Rm_GetString("Zone", "FR") + " {0}", commands[1]);
                string ES = string.Format(Shared.Rm_GetString("Zone", "ES") + " {0}", commands[1]);
                // The audit entry is written before the delete, so it is recorded even when the
                // delete fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, PT, EN, FR, ES, loggedIdUser, "Portal");

                // The zone's geofences are deleted first and that result is not checked. Only the
                // zone delete's result decides which message is shown.
                TimeTrackLogic.Logic.DbMethods.DeleteGeofences(commands[0]);
                // Any non-negative result, including zero, counts as success.
                if (TimeTrackLogic.Logic.DbMethods.DeleteZones(commands[0]) >= 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ZonesDeleteSuccess, "Success", "");
                    LoadData();
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ZonesDeleteError, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, and the user sees no message.
            Shared.Log.Error("Error delete zones: " + commands[0], ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Zones/ConsultZones.aspx");
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Exports the rows held in dtZones, not the grid's filtered or sorted view. With no
            // rows nothing happens.
            if (dtZones != null && dtZones.Rows.Count > 0)
            {
                // Server.MapPath may return the root without a trailing backslash, so one is added
                // before "Downloads\Excel" is joined on.
                string pathToMap = Server.MapPath(@"~");
                if (!pathToMap.EndsWith("\\"))
                {
                    pathToMap = pathToMap + "\\";
                }
                string ExcelPath = pathToMap + @"Downloads\Excel";
                string fileName = ExcelPath + "\\" + time.track.logic.Resources.Localization.Resx.Zones + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);

                ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();

                // A separate table holds only the exported columns, with localized headers. Start
                // and end hours become HH:mm text, so a start of 08:30:00 shows as 08:30. A value
                // that Convert.ToDateTime rejects throws, the catch logs it, and no file is
                // offered.
                DataTable table = new DataTable();
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Schedule + " " + time.track.logic.Resources.Localization.Resx.Zone + ": " + time.track.logic.Resources.Localization.Resx.StartTime, typeof(string));
                table.Columns.Add(time.track.logic.Resources.Localization.Resx.Schedule + " " + time.track.logic.Resources.Localization.Resx.Zone + ": " + time.track.logic.Resources.Localization.Resx.EndTime, typeof(string));
                for (int i = 0; i < dtZones.Rows.Count; i++)
                {
                    table.Rows.Add(
                        dtZones.Rows[i]["name"].ToString(),
                        Convert.ToDateTime(dtZones.Rows[i]["startHour"]).ToString("HH:mm"),
                        Convert.ToDateTime(dtZones.Rows[i]["endHour"]).ToString("HH:mm"));
                }

                wb.Worksheets.Add(table, time.track.logic.Resources.Localization.Resx.Zones);
                // Worksheet(1) is the sheet added just above, the only one in the new workbook.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);

                FileInfo toDownload = new FileInfo(fileName);
                if (toDownload.Exists)
                {
                    // The link is built from PortalUrl, so the Downloads/Excel folder must be
                    // served under the portal's address. The registered script opens the link in a
                    // new tab once the postback returns.
                    string downloadLink = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + toDownload.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadLink + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        ProccessEnableDisable(e.CommandArgument.ToString().Split(';'), true);
    }

    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        ProccessEnableDisable(e.CommandArgument.ToString().Split(';'), false);
    }

    /// <summary>
    /// Both toggle commands share this method, and only the id part of the "id;..." argument is
    /// used. Without the update permission nothing changes.
    /// </summary>
    private void ProccessEnableDisable(string[] commandArgs, bool active)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesUpdate))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", "");
            return;
        }
        string idZones = commandArgs[0];
        TimeTrackLogic.Logic.DbMethods.UpdateZonesActive(idZones, active);
        LoadData();
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Header, footer and group rows have no template controls, so only data rows are handled.
        if (e.RowType != GridViewRowType.Data) return;

        var gridView = sender as ASPxGridView;

        var imageDeleted = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved");
        var imageVisible = (Image)gridView.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved");
        var enableImageButton = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonEnable");
        var disableImageButton = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonDisable");
        // One control of each pair stays visible. An active zone shows ImageApproved and the
        // disable button, and an inactive zone shows ImageNotApproved and the enable button.
        if (Convert.ToBoolean(e.GetValue("active")))
        {
            imageDeleted.Visible = false;
            enableImageButton.Visible = false;
        }
        else
        {
            imageVisible.Visible = false;
            disableImageButton.Visible = false;
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxButtonConsult.Text = Resx.Consult;
        ButtonNew.Text = Resx.New;
    }
}
