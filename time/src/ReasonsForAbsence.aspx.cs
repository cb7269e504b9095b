/*
 * Lists the absence reasons open to the signed-in user in a DevExpress grid, and lets the user
 * edit, delete, create or export them to Excel. Page_Load is attached through InitializeComponent.
 * It checks for a TimeTrackLogic instance and the page's function rights. On the first request it
 * also writes a view audit in four languages and calls LoadInitialData, which fills dtReasons and
 * adds parsed colour columns. Postbacks and callbacks rebind the grid from dtReasons without a new
 * query, so the delete handler calls LoadInitialData to refresh it. The Excel handler writes an
 * .xlsx file under Downloads\Excel and opens it with a startup script.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using SystemWindowsForms = System.Windows.Forms;
using Shared = time.track.utils.Shared;

public partial class ReasonsForAbsence : BasePage
{
    /// <summary>
    /// Page_Load is attached to Load by hand in InitializeComponent, which runs before the base
    /// OnInit.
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
        // Nothing below can run without TimeTrackLogic, so the user is sent to login with the
        // current local path and the handler stops.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs on every request, ahead of the rights check, so the labels and the alert texts
        // below use the selected language.
        loadLanguageResources();

        // Without the view function the request ends with an alert leading to HomeUrl. The
        // separate "New" function only hides ButtonNew and does not block the page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsReasonsForAbsence))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceNew))
        {
            ButtonNew.Visible = false;
        }

        // First GET only: audit the view with the message built in each of the four languages, log
        // the visit, then load the data.
        if (!IsCallback && !IsPostBack)
        {
            string resourceMsg = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReasonsForAbsence", "PT"));
            string resourceMsgEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReasonsForAbsence", "EN"));
            string resourceMsgFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReasonsForAbsence", "FR"));
            string resourceMsgES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReasonsForAbsence", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, resourceMsg, resourceMsgEN, resourceMsgFR, resourceMsgES, this.loggedIdUser, "Portal");
            
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            LoadInitialData();
        }

        // Grid callbacks and postbacks get their rows from the table kept in dtReasons rather than
        // from the database. If dtReasons is null, the grid is left unbound.
        if (IsCallback || IsPostBack)
        {
            if (dtReasons != null)
            {
                ASPxGridView1.DataSource = dtReasons;
                ASPxGridView1.DataBind();
            }
        }
    }
    private void LoadInitialData()
    {
        // Users flagged AllReasonsAvailable get every reason, and others get only the reasons
        // linked to their IdUser. Either result is stored in AllAuxTab.Reasons, where other code
        // reading that table will see it.
        if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllReasonsAvailable)
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.getAllReasons();
        else
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons = TimeTrackLogic.Logic.DbMethods.GetUsersReasons(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);

        // Works on a copy, so the Color columns added next never reach the AllAuxTab.Reasons
        // table.
        DataTable dtResults = TimeTrackLogic.Logic.Parameters.AllAuxTab.Reasons.Copy();
        // Each column is added only if absent, so a source table that already has it does not
        // cause a duplicate-column error.
        if (!dtResults.Columns.Contains("backColorColor"))
            dtResults.Columns.Add("backColorColor", typeof(Color));

        if (!dtResults.Columns.Contains("textColorColor"))
            dtResults.Columns.Add("textColorColor", typeof(Color));

        // Turns each row's HTML colour text, such as "#FF0000", into a Color for the grid. A value
        // that ColorTranslator.FromHtml cannot parse throws out of this method.
        for (int i = 0; i < dtResults.Rows.Count; i++)
        {
            dtResults.Rows[i]["backColorColor"] = ColorTranslator.FromHtml(dtResults.Rows[i]["backColor"].ToString());
            dtResults.Rows[i]["textColorColor"] = ColorTranslator.FromHtml(dtResults.Rows[i]["textColor"].ToString());
        }
        // dtReasons gets its own copy, which the postback rebinding and the Excel export read.
        dtReasons = dtResults.Copy();
        ASPxGridView1.DataSource = dtReasons;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// CommandArgument carries the reason id, which is passed unchanged to the edit page as
    /// idReasons.
    /// </summary>
    protected void ImageEdit_Command(object sender, CommandEventArgs e)
    {
        String args = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddReasons.aspx?idReasons=" + args);
    }

    /// <summary>
    /// The argument is split on ';' and only the first part, the reason id, is used.
    /// </summary>
    protected void ImageDeleteSchedule_Command(object sender, CommandEventArgs e)
    {
        String[] args = e.CommandArgument.ToString().Split(';');

        try
        {
            // Deletes, then reloads so that dtReasons and the grid drop the row, then audits the
            // id in each language. If any step throws, the later steps are skipped and the error
            // is only logged, with no message to the user.
            TimeTrackLogic.Logic.DbMethods.DeleteReason(args[0]);
            LoadInitialData();
            string resourceMsg = string.Format(time.track.logic.Shared.Rm_GetString("DeleteReasons", "PT"), args[0]);
            string resourceMsgEn = string.Format(time.track.logic.Shared.Rm_GetString("DeleteReasons", "EN"), args[0]);
            string resourceMsgFr = string.Format(time.track.logic.Shared.Rm_GetString("DeleteReasons", "FR"), args[0]);
            string resourceMsgEs = string.Format(time.track.logic.Shared.Rm_GetString("DeleteReasons", "ES"), args[0]);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, resourceMsg, resourceMsgEn, resourceMsgFr, resourceMsgEs, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
    /// <summary>
    /// Export styling: every cell gets a white background and 7pt Arial, and group rows then switch
    /// to a WhiteSmoke fill with black text.
    /// </summary>
    protected void ASPxGridViewExporter1_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7f);
        if (e.RowType == GridViewRowType.Group)
        {

            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Response.Redirect("~/Configurations/AddReasons.aspx");
    }

    /// <summary>
    /// For data rows only (VisibleIndex &gt;= 0), the two colour columns become swatches: the cell
    /// background takes the row's textColor or backColor string and the cell text is cleared. Both
    /// strings are read for every cell, before the column is checked.
    /// </summary>
    protected void ASPxGridViewRules_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        if (e.VisibleIndex >= 0)
        {
            String textColor = e.GetValue("textColor").ToString();
            String backColor = e.GetValue("backColor").ToString();

            if (e.DataColumn.FieldName == "textColorColor")
            {
                e.DataColumn.CellStyle.ForeColor = ColorTranslator.FromHtml(textColor);
                e.Cell.BackColor = ColorTranslator.FromHtml(textColor);
                e.Cell.Text = "";
            }
            if (e.DataColumn.FieldName == "backColorColor")
            {
                e.DataColumn.CellStyle.ForeColor = ColorTranslator.FromHtml(backColor);
                e.Cell.BackColor = ColorTranslator.FromHtml(backColor);
                e.Cell.Text = "";
            }
        }
    }

    #region Export Gridview Methods

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // A null or empty table produces no file and no message.
            if (dtReasons != null && dtReasons.Rows.Count > 0)
            {
                string relativeParent = this.Server.MapPath("~");
                if (!relativeParent.EndsWith(@"\")) relativeParent += @"\";
                string relativePath = relativeParent + @"Downloads\Excel";

                // The name is the localized title plus a yyyy-MM-dd_HHmmss stamp, so two exports
                // in the same second get the same file name.
                string fileName = relativePath + "\\" + Resx.ReasonsForAbsence + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                // Builds a string-only table with localized headers from dtReasons. It leaves out
                // the Color columns, so the sheet shows the raw colour strings.
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Code, typeof(string));
                dt.Columns.Add(Resx.Description, typeof(string));
                dt.Columns.Add(Resx.BackColor, typeof(string));
                dt.Columns.Add(Resx.TextColor, typeof(string));

                for (int i = 0; i < dtReasons.Rows.Count; i++)
                {
                    dt.Rows.Add(
                       dtReasons.Rows[i]["name"].ToString(),
                       dtReasons.Rows[i]["code"].ToString(),
                       dtReasons.Rows[i]["description"].ToString(),
                       dtReasons.Rows[i]["backColor"].ToString(),
                       dtReasons.Rows[i]["textColor"].ToString()
                              );
                }

                wb.Worksheets.Add(dt, Resx.ReasonsForAbsence);

                // Worksheet(1) is the sheet just added, because the workbook started empty.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName); 
                }

                // The new window opens only if the saved file exists. Its URL joins PortalUrl with
                // Downloads/Excel/ and the file name, matching the folder written above.
                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(),
                        "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
    #endregion

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.ReasonsForAbsence;
        ButtonNew.Text = Resx.New;
    }
}
