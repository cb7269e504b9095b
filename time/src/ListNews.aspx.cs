/*
 * Lists news items in a DevExpress grid for users who hold the news-read function, and hides the
 * New button and the edit and delete columns for users lacking the matching functions. On the
 * first plain request it writes a four-language audit entry, logs the visit and fills dtNews; on
 * later postbacks and callbacks it rebinds the grid from that same dtNews. Row commands either
 * redirect to AddEditNews or delete a row once the posted confirmation matches the localized
 * Confirm text, then reload the grid and audit the delete. The Excel button writes the news names
 * to a workbook under Downloads/Excel and opens it in a new browser window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;

using DevExpress.Export;
using time.track.logic.Resources.Localization;
using time.track.utils;
using DevExpress.Web;
using System.Diagnostics;
using DevExpress.Data;
using System.Web.UI.WebControls;
using Microsoft.CSharp;
using System.IO;
using ClosedXML.Excel;
using System.Drawing;
using time.track.logic;
using Color = System.Drawing.Color;

public partial class News_ListNews : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation, assigned at the end of loadLanguageResources on
    /// each load that passes the session check.
    /// </summary>
    public string delete, yes, no;


    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            // A null TimeTrackLogic is treated as an expired session, so the user is sent to login
            // and nothing else runs.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs before the permission check, because that check already reads Resx for its
            // alert text.
            loadLanguageResources();

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsRead))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsCreate)) {
                ButtonNew.Visible = false;
            } 

            // Auditing, visit logging and the database read happen only on the first request, not
            // on every postback or callback.
            if (!this.IsCallback && !this.IsPostBack)
            {
                // Each language's ViewPage format receives the localized "Search" and "News" words
                // joined by a space as its single argument.
                string pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("News", "PT"));
                string en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("News", "EN"));
                string fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("News", "FR"));
                string es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("News", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, this.Request.Url.AbsolutePath);
                LoadInitData();
            }

            // Postbacks and callbacks rebind from the dtNews already loaded, so the grid keeps its
            // rows without another database read.
            if (this.IsCallback || this.IsPostBack) {
                if (dtNews != null) {
                   
                    ASPxGridView1.DataSource = dtNews;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the message is prefixed with AccountID left-aligned in 20 characters,
            // so "A1" becomes "A1" followed by 18 spaces.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.News;
        ButtonNew.Text = Resx.New;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        // Every grid column is cast to GridViewDataTextColumn to read its Name, so all columns
        // must be of that type, or the cast throws into Page_Load's catch.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++) {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }

            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Description;
            }

            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsUpdate)) { 
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }

            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;

                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalNewsDelete)) {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;

    }

    /// <summary>
    /// Replaces dtNews with a fresh read and rebinds; used on first load and again after a
    /// successful delete.
    /// </summary>
    private void LoadInitData()
    {
        dtNews = TimeTrackLogic.Logic.DbMethods.getAllNews();
        ASPxGridView1.DataSource = dtNews;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/News/AddEditNews.aspx");
    }

    protected void ImageListNews_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument is ';'-separated with the id first, so "42;Holiday" gives idNews "42".
        string idNews = e.CommandArgument.ToString().Split(';')[0];
        Response.Redirect("~/News/AddEditNews.aspx?idNews=" + idNews);
    }

    protected void ImageDeleteNews_Command(object sender, CommandEventArgs e)
    {
        string[] args = e.CommandArgument.ToString().Split(';');
        // confirm_value is the posted answer to the confirmation dialog; any value other than the
        // localized Confirm text leaves the row untouched.
        string confirmValue = Request.Form["confirm_value"];
        // The argument needs at least two segments, because the name in the second one goes into
        // the audit text.
        string idNews = args[0], name = args[1];
        try
        {
            if (confirmValue == Resx.Confirm)
            {
                // Only a return of 0 counts as success; any other value shows the error alert and
                // writes no audit.
                if (TimeTrackLogic.Logic.DbMethods.deleteNews(idNews) == 0)
                {
                    ShowAlertBox(Resx.NewsSuccessfullyDeleted, "Success", "");
                    // Reloading before the audit lets the grid show the list without the deleted
                    // row.
                    LoadInitData();
                    string pt = string.Format(time.track.logic.Shared.Rm_GetString("NewsDelete", "PT"), name);
                    string en = string.Format(time.track.logic.Shared.Rm_GetString("NewsDelete", "EN"), name);
                    string fr = string.Format(time.track.logic.Shared.Rm_GetString("NewsDelete", "FR"), name);
                    string es = string.Format(time.track.logic.Shared.Rm_GetString("NewsDelete", "ES"), name);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, pt, en, fr, es, loggedIdUser, "Portal");
                }
                else
                {
                    ShowAlertBox(Resx.ErrorWhileDeletingNews, "Error", "");
                }
            }

        }
        catch (Exception ex)
        {
            // Failures are only logged, so the user sees no alert.
            time.track.utils.Shared.Log.Error("Error delete news: " + idNews, ex);
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no loaded rows the click does nothing.
            if (dtNews != null && dtNews.Rows.Count > 0)
            {
                string fullPath = Server.MapPath("~");
                // Guarantees a separator so the Downloads folder is appended to the site root
                // correctly.
                if (!fullPath.EndsWith("\\")) { fullPath = fullPath + "\\"; }

                string path = fullPath + "Downloads\\Excel";
                // The timestamp has one-second resolution, so two exports in the same second get
                // the same file name.
                string filename = path + "\\" + Resx.News + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + filename);

                using (var workbook = new XLWorkbook())
                {
                    // The export table holds only the name column, under the localized Name
                    // header.
                    DataTable dtAux = new DataTable();

                    dtAux.Columns.Add(Resx.Name, typeof(string));

                    for (int i = 0; i < dtNews.Rows.Count; i++)
                    {
                        dtAux.Rows.Add(dtNews.Rows[i]["name"].ToString());
                    }

                    workbook.Worksheets.Add(dtAux, Resx.News);
                    // Fits column widths to their longest cell.
                    workbook.Worksheet(1).Columns().AdjustToContents();
                    workbook.SaveAs(filename);
                }

                FileInfo fi = new FileInfo(filename);
                // The browser is pointed at the file only if it was actually written.
                if (fi.Exists)
                {
                    // The URL mirrors the disk path under the portal root, so PortalUrl must end
                    // with a slash.
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
}
