/*
 * Lists all configured alerts in a grid with localized captions. Users can create, edit, delete or
 * export them to Excel, or move to the sent-e-mail export page. Page_Load checks the session and
 * permissions; on the first request it audits the visit and calls LoadInitData. LoadInitData
 * fetches the alerts, adds a translated active column and stores them in
 * sessionDataTableAlertsEdit. Postbacks rebind the grid from that table, a successful delete
 * refreshes it through LoadInitData, and the Excel export reads it.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resx = time.track.logic.Resources.Localization.Resx;
using utils = time.track.utils.Shared;
using shared = time.track.logic.Shared;
using time.track.logic;


public partial class Alerts_ListAlerts : BasePage
{
    /// <summary>
    /// Confirmation texts filled by loadLanguageResources; yes holds Resx.Confirm, the value
    /// ImageDeleteAlerts_Command looks for in confirm_value.
    /// </summary>
    public string delete, yes, no;

    #region Page load
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic counts as an expired session; the user is sent to login with
            // this page's path and loading stops.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            // Localizing runs before this check, so captions are set even when the read function
            // is missing and the page stops at the warning.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Creating is a separate function from reading, so a user may see the list without the
            // New button.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsCreate))
            {
                ButtonNew.Visible = false;
            }


            if (!IsCallback && !IsPostBack)
            {
                //Auditoria - Visualizou página
                string auditingTypePT = string.Format(shared.Rm_GetString("ViewPage", "PT"), shared.Rm_GetString("Search", "PT") + " " + shared.Rm_GetString("Alerts", "PT"));
                string auditingTypeEN = string.Format(shared.Rm_GetString("ViewPage", "EN"), shared.Rm_GetString("Search", "EN") + " " + shared.Rm_GetString("Alerts", "EN"));
                string auditingTypeFR = string.Format(shared.Rm_GetString("ViewPage", "FR"), shared.Rm_GetString("Search", "FR") + " " + shared.Rm_GetString("Alerts", "FR"));
                string auditingTypeES = string.Format(shared.Rm_GetString("ViewPage", "ES"), shared.Rm_GetString("Search", "ES") + " " + shared.Rm_GetString("Alerts", "ES"));
                // The visit is audited in four languages, each inserting "Search Alerts" into that
                // language's ViewPage pattern.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditingTypePT, auditingTypeEN, auditingTypeFR, auditingTypeES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                // Postbacks rebind from the stored table, so the grid gets its rows again without
                // a new database query.
                if (sessionDataTableAlertsEdit != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableAlertsEdit;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged; the page renders in whatever state it reached.
            utils.Log.Error("", ex);
        }
    }
    #endregion

    /// <summary>
    /// Sets localized captions by column name and hides the edit or delete columns for users
    /// without the update or delete function. Any column that is not a GridViewDataTextColumn makes
    /// the cast throw.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Alerts;
        ButtonNew.Text = Resx.New;

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("activeText"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ActiveM;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsUpdate))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsDelete))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Re-fetches every alert and adds activeText for display and export. Only an active value of
    /// "1" shows as Yes; 0, an empty value or anything else shows as No.
    /// </summary>
    private void LoadInitData()
    {
        sessionDataTableAlertsEdit = TimeTrackLogic.Logic.DbMethods.getAllAlerts();
        // Added here because both the grid's activeText column and ImageButtonXLS_Click read it.
        sessionDataTableAlertsEdit.Columns.Add("activeText", typeof(string));
        for (int i = 0; i < sessionDataTableAlertsEdit.Rows.Count; i++)
        {
            if (sessionDataTableAlertsEdit.Rows[i]["active"].ToString() == "1")
            {
                sessionDataTableAlertsEdit.Rows[i]["activeText"] = Resx.Yes;
            }
            else
            {
                sessionDataTableAlertsEdit.Rows[i]["activeText"] = Resx.No;
            }
        }

        ASPxGridView1.DataSource = sessionDataTableAlertsEdit;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Opens AddAlerts.aspx with no idAlerts value.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Alerts/AddAlerts.aspx");
    }

    /// <summary>
    /// CommandArgument carries the alert id, which is passed on as the idAlerts query value.
    /// </summary>
    protected void ImageEditAlerts_Command(object sender, CommandEventArgs e)
    {
        string value = e.CommandArgument.ToString();
        Response.Redirect("~/Alerts/AddAlerts.aspx?idAlerts=" + value);
    }

    /// <summary>
    /// CommandArgument is expected as id;name: the id is deleted and the name goes into the audit
    /// text. confirm_value may hold several comma-separated answers; only the last one is checked,
    /// and the delete runs only when it equals Resx.Confirm.
    /// </summary>
    protected void ImageDeleteAlerts_Command(object sender, CommandEventArgs e)
    {
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] argsValue = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
            {
                int returnDelete = TimeTrackLogic.Logic.DbMethods.deleteAlerts(argsValue[0]);
                // A return of 0 means success; only then is the delete audited, a success box
                // shown and the grid reloaded from the database.
                if (returnDelete == 0)
                {
                    //Auditoria
                    string auditingTypePT = string.Format(shared.Rm_GetString("Alerts", "PT") + " '{0}'", argsValue[1]);
                    string auditingTypeEN = string.Format(shared.Rm_GetString("Alerts", "EN") + " '{0}'", argsValue[1]);
                    string auditingTypeFR = string.Format(shared.Rm_GetString("Alerts", "FR") + " '{0}'", argsValue[1]);
                    string auditingTypeES = string.Format(shared.Rm_GetString("Alerts", "ES") + " '{0}'", argsValue[1]);
                    // The audit text is the Alerts word in each language followed by the quoted
                    // alert name, for example Alerts 'Late arrival'.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, auditingTypePT, auditingTypeEN, auditingTypeFR, auditingTypeES, loggedIdUser, "Portal");

                    //Mostra Mensagem
                    ShowAlertBox(Resx.AlertDeletedSuccessfully, "Success", "");
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox(Resx.ErrorDeletingAlert, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            // Failures here, including a CommandArgument without a name part, are logged with
            // their message.
            utils.Log.Error("Error delete alert: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Writes the name and translated active state of each loaded alert to an .xlsx file under
    /// Downloads\Excel and opens it in a new window. Nothing happens when the table is null or
    /// empty.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (sessionDataTableAlertsEdit != null)
            {
                if (sessionDataTableAlertsEdit.Rows.Count > 0)
                {
                    string appPath = Server.MapPath("~");
                    // Ensures exactly one backslash before Downloads, whether or not MapPath
                    // returns a trailing one.
                    if (!appPath.EndsWith("\\"))
                    {
                        appPath += "\\";
                    }
                    string strPath = appPath + "Downloads\\Excel";
                    // Uses the same naming as the sent-e-mail export: the localized Alerts text
                    // plus a timestamp to the second.
                    string FileName = strPath + "\\" + Resx.Alerts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    utils.Log.Debug("FileName: " + FileName);

                    ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();

                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Name, typeof(string));
                    dt.Columns.Add(Resx.ActiveM, typeof(string));

                    for (int i = 0; i < sessionDataTableAlertsEdit.Rows.Count; i++)
                    {

                        // Reads activeText, so the export depends on LoadInitData having added
                        // that column.
                        dt.Rows.Add(sessionDataTableAlertsEdit.Rows[i]["name"].ToString(), sessionDataTableAlertsEdit.Rows[i]["activeText"].ToString());
                    }
                    wb.Worksheets.Add(dt, Resx.Alerts);

                    // ClosedXML counts sheets from 1; this widens the columns of the only sheet to
                    // fit their contents.
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(FileName);

                    FileInfo fileInfo = new FileInfo(FileName);
                    if (fileInfo.Exists)
                    {
                        // The URL mirrors the Downloads/Excel folder of the saved file and is
                        // opened in a new tab by a startup script.
                        string hrefLink = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + hrefLink + "','_blank');", true);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            utils.Log.Error("", ex);
        }
    }
    /// <summary>
    /// Moves to the page that lists and exports sent alert e-mails by employee and date.
    /// </summary>
    protected void ButtonExportAlertsEmails_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Alerts/ExportAlertsEmails.aspx");
    }
}
