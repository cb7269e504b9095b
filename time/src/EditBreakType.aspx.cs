/*
 * Shows the break types in a DevExpress grid, lets users with the right functions open the
 * add/edit page or delete a type, and exports the list to an Excel file. Page_Load checks the
 * session and read permission, sets localized captions, and on the first request writes an audit
 * entry and loads the data through LoadInitData. The loaded table sits in dtBreakType, and later
 * postbacks and callbacks bind the grid from it without querying again. After a successful delete,
 * LoadInitData reloads the table so the grid drops the removed row.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shared = time.track.logic.Shared;
using time.track.logic;

public partial class Configurations_EditBreakType : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation (question, confirm, cancel), filled by
    /// loadLanguageResources on every request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
       
        try
        {
            // A missing logic object is treated as an expired session; the user goes to login with
            // the current path passed along.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions are set before the permission check, so they are already localized when the
            // access-denied alert is shown.
            loadLanguageResources();

            // Without read permission the page shows a warning with HomeUrl as its target and
            // stops before any data is bound.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeRead))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
                  
            // Lacking the create function only hides the New button; the rest of the page still
            // works.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeCreate)) { ButtonNew.Visible = false; }

            // Only the first GET writes the audit entry and the access log, so postbacks and
            // callbacks are not recorded again.
            if (!IsCallback && !(IsPostBack))
            {
                // Each text is the ViewPage template filled with "Search" plus "BreakTypes" in one
                // of the four languages stored in the audit.
                string pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("BreakTypes", "PT"));
                string gb = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("BreakTypes", "EN"));
                string fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("BreakTypes", "FR"));
                string es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("BreakTypes", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, gb, fr, es, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // The grid needs its data source on every postback and callback; it is rebound from
            // the stored table rather than from the database.
            if (IsCallback || IsPostBack)
            {
                if (dtBreakType != null)
                {
                    ASPxGridView1.DataSource = dtBreakType;
                    ASPxGridView1.DataBind();
                }
            }

        }
        catch (Exception er)
        {
            // In cloud mode the account id is left-aligned in 20 characters ahead of the message;
            // otherwise the prefix is empty.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + er.Message, er);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.BreakTypes;
        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        // Columns are matched by their Name; the edit and delete columns are also hidden when the
        // user lacks the update or delete function.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name")) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Name; }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description")) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Description; }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("defaultDuration")) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Duration; }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit")) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Edit;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeUpdate)) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Visible = false; }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete")) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Caption = time.track.logic.Resources.Localization.Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBreakTypeDelete)) { ((GridViewDataColumn)ASPxGridView1.Columns[i]).Visible = false; }
            }
        }

        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        // This second assignment replaces the Summary.Text set earlier, so the pager summary ends
        // up with Page02Records.
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;
        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    private void LoadInitData()
    {
        // Loads every break type, then removes the first row whose idBreakType equals the fixed
        // id, so that row never shows in the grid or in the export.
        dtBreakType = TimeTrackLogic.Logic.DbMethods.getAllBreakTypes();
        DataRow[] breaktype = dtBreakType.Select("idBreakType = '2651fc27-3a15-446d-8b5f-9d1e14e61e2d'");
        if (breaktype.Length > 0)
        {
            dtBreakType.Rows.Remove(breaktype[0]);
        }

        // Binding here covers the first request; later requests rebind from dtBreakType in
        // Page_Load.
        ASPxGridView1.DataSource = dtBreakType;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/AddBreakType.aspx");
    }

    protected void ImageEditBreakType_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument holds the break type id; editing reuses the add page, with the id in the
        // query string.
        string id = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddBreakType.aspx?idBreakType=" + id.ToString());
    }

    protected void ImageDeleteDepartment_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument is "id;name": args[0] goes to delBreakType and args[1] into the audit
        // text, e.g. "abc;Lunch" deletes abc and audits the BreakType word followed by "Lunch".
        string[] args = e.CommandArgument.ToString().Split(';');

        try
        {
            string pt = string.Format(Shared.Rm_GetString("BreakType", "PT") + " {0}", args[1]);
            string gb = string.Format(Shared.Rm_GetString("BreakType", "EN") + " {0}", args[1]);
            string fr = string.Format(Shared.Rm_GetString("BreakType", "FR") + " {0}", args[1]);
            string es = string.Format(Shared.Rm_GetString("BreakType", "ES") + " {0}", args[1]);
            // Only a return of 0 counts as success; that path audits, alerts and reloads, while
            // any other value shows the error and leaves the table unchanged.
            if (TimeTrackLogic.Logic.DbMethods.delBreakType(args[0]) == 0)
            {
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, pt, gb, fr, es, loggedIdUser, "Portal");
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.BreakTypeDeletedSuccessfully, "Success", "");
                LoadInitData();
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeletingBreakType, "Error", "");
            }
        }
        catch (Exception er)
        {
            // After an exception the table is reloaded anyway, so the grid shows what the database
            // now holds.
            time.track.utils.Shared.Log.Error("Error delete breaktype: " + args[0], er);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeletingBreakType, "Error", "");
            LoadInitData();
        }
    }
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when the table is null or empty.
            if (dtBreakType != null && dtBreakType.Rows.Count > 0)
            {
                string filepath = Server.MapPath("~");
                // A trailing backslash is added so the file goes under <site
                // root>\Downloads\Excel.
                if (!filepath.EndsWith("\\")) { filepath += "\\"; }
                string pathexport = filepath + "Downloads\\Excel";
                // The name is the localized BreakTypes text plus a timestamp down to the second,
                // so exports made in different seconds get different files.
                string filename = pathexport + "\\" + time.track.logic.Resources.Localization.Resx.BreakTypes + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + filename);

                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {
                // The export table holds only name, description and duration, as strings, with
                // localized headers.
                DataTable dtBreakTypeExport = new DataTable();

                dtBreakTypeExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                dtBreakTypeExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Description, typeof(string));
                dtBreakTypeExport.Columns.Add(time.track.logic.Resources.Localization.Resx.Duration, typeof(string));

                for (int i = 0; i < dtBreakType.Rows.Count; i++)
                {
                    // Split(null) splits on whitespace and the second token becomes the duration,
                    // e.g. a value printed as "1900-01-01 00:15:00" exports "00:15:00"; text
                    // without whitespace makes x[1] throw, which the catch below logs.
                    string[] x = dtBreakType.Rows[i]["defaultDuration"].ToString().Split(null);
                    dtBreakTypeExport.Rows.Add(dtBreakType.Rows[i]["name"].ToString(), dtBreakType.Rows[i]["description"].ToString(), x[1]);
                }

                wb.Worksheets.Add(dtBreakTypeExport, time.track.logic.Resources.Localization.Resx.BreakTypes);
                // Worksheet(1) is the sheet added just above, the only one in the workbook.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(filename);
                }

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filename);
                // The browser is sent only to a file that exists on disk; the download URL mirrors
                // the Downloads/Excel folder under PortalUrl.
                if (fileInfo.Exists)
                {
                    string downloadUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + downloadUrl + "','_blank');", true);
                }

            }
        }
        catch (Exception er)
        {
            // Export errors are only logged; the user gets no alert.
            time.track.utils.Shared.Log.Error("", er);
        }
    }
}
