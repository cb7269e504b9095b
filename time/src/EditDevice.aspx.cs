/*
 * Lists the configured devices and lets a permitted user open, create or export them, or queue
 * restart and import commands for them. Page_Load checks the session and permissions, then on the
 * first load audits the visit and fills _dtDevices, which postbacks and callbacks rebind and the
 * Excel export reads. The command handlers write an audit entry, queue a device command through
 * CreateCommand, and show a saved-information alert; they do not wait for the device.
 */
using System;
using System.IO;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using System.Web;
using System.Data;
using DevExpress.Web;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class Configurations_EditDevice : BasePage
{
    #region Page_Load
    /// <summary>
    /// Language resources load before the permission checks so the refusal alert is localized; any
    /// exception in the load is logged and treated as an expired session.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            // Without read permission the user is alerted and sent to HomeUrl, and nothing is
            // bound.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDevicesRead)) //Acesso a página
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Checked on every request, so the New button stays hidden across postbacks as well.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDevicesCreate)) //Criar Dispositivo
            {
                ButtonNew.Visible = false;
            }

            if (!IsCallback && !IsPostBack)
            {
                // The audited action text is "Search" followed by the lowercased "Devices" word in
                // each language.
                string ptD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Devices", "PT").ToLower());
                string enD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Devices", "EN").ToLower());
                string frD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Devices", "FR").ToLower());
                string esD = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Devices", "ES").ToLower());
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptD, enD, frD, esD, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // _dtDevices is only filled by LoadInitData, so when it is null a postback leaves the
            // grid unbound.
            if (IsCallback || IsPostBack)
            {
                if (_dtDevices != null)
                {
                    ASPxGridView1.DataSource = _dtDevices;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // With UseCloud on, the account id is left-aligned in a 20-character field before the
            // message, for example "acc1" followed by 16 spaces.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Devices;
        ButtonNew.Text = Resx.New;

        // Every column is cast to GridViewDataTextColumn and matched by Name, so a column of
        // another type would throw here and Page_Load's catch would send the user to login.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;

                // Without update permission the edit column is hidden, checked on every request.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsDevicesUpdate)) //Editar dispositivo
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("ipAddress"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.IpAdress;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("serialNumber"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.SerialNumber;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("lastCommunication"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.LastCommunication;
            }
        }

        //Grid
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;

        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
    }

    /// <summary>
    /// Loads all devices, drops one row, and binds the grid with the rest.
    /// </summary>
    private void LoadInitData()
    {
        _dtDevices = TimeTrackLogic.Logic.DbMethods.getAllDevices();

        // The row with this fixed id is removed before binding, so it is neither listed nor
        // exported.
        DataRow[] ar = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
        if (ar.Length != 0)
        {
            _dtDevices.Rows.Remove(ar[0]);
        }

        ASPxGridView1.DataSource = _dtDevices;
        ASPxGridView1.DataBind();
    }
    #endregion Page_Load

    #region Right_Buttons
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Configurations/AddDevice.aspx");
    }

    /// <summary>
    /// Opens the same page as ButtonNew, passing the device id as idDevice.
    /// </summary>
    protected void ImageEditDevice_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string deviceId = e.CommandArgument.ToString();
        Response.Redirect("~/Configurations/AddDevice.aspx?idDevice=" + deviceId);
    }
    #endregion Right_Buttons

    #region Export
    /// <summary>
    /// Writes _dtDevices to a new timestamped .xlsx file and opens it in a new window; with no rows
    /// nothing happens, and failures are only logged.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (_dtDevices != null && _dtDevices.Rows.Count > 0)
            {
                string fullMapPath = Server.MapPath("~");

                if (!fullMapPath.EndsWith("\\"))
                {
                    fullMapPath += "\\";
                }

                string fileFolder = fullMapPath + "Downloads\\Excel";
                string fullFileName = fileFolder + "\\" + Resx.Devices + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + fullFileName);

                using (XLWorkbook wb = new XLWorkbook())
                {

                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Name, typeof(System.String));
                dt.Columns.Add(Resx.IpAdress, typeof(System.String));
                dt.Columns.Add(Resx.SerialNumber, typeof(System.String));
                dt.Columns.Add(Resx.LastCommunication, typeof(System.String));

                for (int sd = 0; sd < _dtDevices.Rows.Count; sd++)
                {
                    dt.Rows.Add(
                    _dtDevices.Rows[sd]["name"].ToString(),
                    _dtDevices.Rows[sd]["ipAddress"].ToString(),
                    _dtDevices.Rows[sd]["serialNumber"].ToString(),
                    _dtDevices.Rows[sd]["lastCommunication"].ToString());
                }

                wb.Worksheets.Add(dt, Resx.Devices);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fullFileName);
                }

                FileInfo fInfo = new FileInfo(fullFileName);

                if (fInfo.Exists)
                {
                    // The link only reaches the saved file when PortalUrl maps to the same root as
                    // Server.MapPath("~").
                    string radUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + radUrl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
    #endregion Export

    //Outros
    protected void ImageRestartDevice_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // The argument is expected as device id;device name: the id targets the command and the
        // name goes into the audit and description texts.
        string[] commandArgument = e.CommandArgument.ToString().Split(';');

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Resx.Restart + " " + commandArgument[1], Resx.Restart + " " + commandArgument[1], Resx.Restart + " " + commandArgument[1], Resx.Restart + " " + commandArgument[1], loggedIdUser, "Portal");

        TimeTrackLogic.Logic.DbMethods.CreateCommand(commandArgument[0], Oids.oidCommandsRestart, "", loggedIdUser, Resx.Restart + " " + commandArgument[1]);

        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    /// <summary>
    /// Queues one import command per enabled user, passing that user's id in place of the logged
    /// user; with no enabled users nothing is queued, but the alert is still shown.
    /// </summary>
    protected void ASPxButtonImportMobileMovements_Click(object sender, EventArgs e)
    {
        DataTable dtUsers = TimeTrackLogic.Logic.DbMethods.GetAllUsersEnable();
        if (dtUsers != null && dtUsers.Rows.Count > 0)
        {
            foreach (DataRow dr in dtUsers.Rows)
            {
                TimeTrackLogic.Logic.DbMethods.CreateCommand(Oids.oidDevices, Oids.oidCommandsImportMobileMovements, "", dr["idUsers"].ToString(), "Importar movimentos mobile do utilizador: " + dr["employeeName"]?.ToString());
            }
        }

        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    protected void ImageImportMovements_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string[] commandArgument = e.CommandArgument.ToString().Split(';');

        // The same fixed text is stored in all four language slots of the audit.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, "Importar movimentos do terminal " + commandArgument[1], "Importar movimentos do terminal " + commandArgument[1], "Importar movimentos do terminal " + commandArgument[1], "Importar movimentos do terminal " + commandArgument[1], loggedIdUser, "Portal");

        TimeTrackLogic.Logic.DbMethods.CreateCommand(commandArgument[0], Oids.oidCommandsGetMovements, "false", loggedIdUser, "Importar movimentos do terminal");

        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }

    protected void ImageImportEmployees_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string[] commandArgument = e.CommandArgument.ToString().Split(';');

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, "Importar utilizadores do terminal " + commandArgument[1], "Importar utilizadores do terminal " + commandArgument[1], "Importar utilizadores do terminal " + commandArgument[1], "Importar utilizadores do terminal " + commandArgument[1], loggedIdUser, "Portal");

        // Unlike the movements import, this command's description also carries the device name.
        TimeTrackLogic.Logic.DbMethods.CreateCommand(commandArgument[0], Oids.oidCommandsGetUsers, "15|true|true", loggedIdUser, "Importar utilizadores do terminal " + commandArgument[1]);

        ShowAlertBox(Resx.InformationSavedDatabase, "Info", "");
    }
}
