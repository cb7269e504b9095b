/*
 * Lists task-management profiles in a DevExpress grid and offers new, edit, delete and Excel
 * export. On the first request it writes a view audit entry and loads every profile into
 * sessionDataTableTaskManagementProfile. On callbacks and postbacks the grid is rebound from that
 * stored table instead of the database. New and edit redirect to the details page, passing the id
 * in the query string for edits. Delete checks a posted confirmation value, deletes by id,
 * refreshes the shared profile cache and reloads the grid. Export writes the stored names to an
 * .xlsx file under Downloads\Excel and opens it in a new window.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

using ClosedXML.Excel;

using DevExpress.Web;

using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class TaskManagement_TaskManagementProfileList : BasePage
{
    /// <summary>
    /// Localized confirmation texts, set by loadLanguageResources on every request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session and sends the user to login.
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

            if (!IsCallback && !IsPostBack)
            {
                string Event_PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Profile", "PT"));
                string Event_EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Profile", "EN"));
                string Event_FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Profile", "FR"));
                string Event_ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Profile", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Event_PT, Event_EN, Event_FR, Event_ES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // The grid needs its DataSource on every callback and postback for paging, sorting and
            // row commands to work. The stored table supplies it without another database query.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableTaskManagementProfile != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableTaskManagementProfile;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }




    private void loadLanguageResources()
    {
        //definir linguagem
        setLanguageFromSelect();

        //definir título da página
        Label28.Text = Resx.Profile;

        //definir botoes
        ButtonNew.Text = Resx.New;

        //definir colunas da tabela
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Captions are matched by column Name, not position. Every column is cast to
            // GridViewDataTextColumn, so a column of another type would throw here.
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name")) ASPxGridView1.Columns[i].Caption = Resx.Name;
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit")) ASPxGridView1.Columns[i].Caption = Resx.Edit;
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete")) ASPxGridView1.Columns[i].Caption = Resx.Delete;
        }

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;

        //definir paginação
        this.ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;


        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Re-queries all profiles and stores them in the table used both for rebinding and for the
    /// Excel export, then binds the grid.
    /// </summary>
    private void LoadInitData()
    {
        sessionDataTableTaskManagementProfile = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementProfile();
        ASPxGridView1.DataSource = sessionDataTableTaskManagementProfile;
        ASPxGridView1.DataBind();

    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/TaskManagement/TaskManagementProfileDetails.aspx");
    }

    /// <summary>
    /// The image's CommandArgument carries the profile id, passed on to the details page as
    /// idTaskManagementProfile.
    /// </summary>
    protected void ImageTaskManagementProfileList_Command(Object sender, CommandEventArgs e)
    {
        string idTaskManagementProfileDetails = e.CommandArgument.ToString();
        Response.Redirect("~/TaskManagement/TaskManagementProfileDetails.aspx?idTaskManagementProfile=" + idTaskManagementProfileDetails);
    }

    protected void ImageDelete_Command(Object sender, CommandEventArgs e)
    {
        // The posted confirm_value is a comma-separated list, and only its last entry decides. For
        // example, "<Cancel>,<Confirm>" ends with the Confirm text, so the delete proceeds.
        string[] valores = Request.Form["confirm_value"].Split(',');
        // The argument is "id;name". For example, "12;Sales" gives id "12" for the delete and
        // "Sales" for the audit text.
        string[] CommandArgument = e.CommandArgument.ToString().Split(';');

        try
        {
            // Any last value other than the localized Confirm text does nothing and shows no
            // alert.
            if (valores[valores.Length - 1] == Resx.Confirm)
            {

                // Mensagem Audit Trail
                string DeletedProfile_PT = string.Format(Shared.Rm_GetString("Profile", "PT") + " {0}", CommandArgument[1]);
                string DeletedProfile_EN = string.Format(Shared.Rm_GetString("Profile", "EN") + " {0}", CommandArgument[1]);
                string DeletedProfile_FR = string.Format(Shared.Rm_GetString("Profile", "FR") + " {0}", CommandArgument[1]);
                string DeletedProfile_ES = string.Format(Shared.Rm_GetString("Profile", "ES") + " {0}", CommandArgument[1]);

                // The audit entry is written only after the delete succeeds.
                // Here zero means success, unlike the create and rename calls, which only treat a
                // negative result as an error.
                if (TimeTrackLogic.Logic.DbMethods.deleteTaskManagementProfile(CommandArgument[0]) == 0)
                {
                    // Refresh the shared cache so the details page's duplicate-name check no
                    // longer sees the deleted name.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementProfile = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementProfile();
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, DeletedProfile_PT, DeletedProfile_EN, DeletedProfile_FR, DeletedProfile_ES, loggedIdUser, "Portal");

                    ShowAlertBox(Resx.TaskManagementProfileSuccessfullyDeleted, "Success", "");
                    // Reload the grid so the deleted row disappears from the list and from the
                    // export data.
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox(Resx.ErrorDeletingTaskManagementProfile, "Error", "");
                }
            }
        }
        catch (Exception exc)
        {
            // On an exception the id is logged, an error alert is shown, and the grid is reloaded
            // to reflect whatever the database now holds.
            time.track.utils.Shared.Log.Error("Error delete task: " + CommandArgument[0], exc);
            ShowAlertBox(Resx.ErrorDeletingTaskManagementProfile, "Error", "");
            LoadInitData();
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Export happens only when the stored table has rows; otherwise the click does
            // nothing.
            if (sessionDataTableTaskManagementProfile != null && sessionDataTableTaskManagementProfile.Rows.Count > 0)
            {
                // Ensure a trailing backslash so the Downloads\Excel folder path joins correctly.
                string serverpath = Server.MapPath("~");
                if (!serverpath.EndsWith("\\"))
                {
                    serverpath += "\\";
                }
                string pathDownloadsExcel = serverpath + "Downloads\\Excel";

                // The timestamp plus a random GUID keeps file names unique; for example
                // "Profile_2024-01-31_142501_<guid>.xlsx" if Resx.Profile is "Profile".
                string fileName = pathDownloadsExcel + "\\" + Resx.Profile + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (var wb = new XLWorkbook())
                {
                    // A new one-column table, headed by the localized "Name", copies only the
                    // names, so ids do not appear in the sheet.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Name, typeof(string));

                    for (int i = 0; i < sessionDataTableTaskManagementProfile.Rows.Count; i++)
                    {
                        dt.Rows.Add(new object[] { sessionDataTableTaskManagementProfile.Rows[i]["name"].ToString() });
                    }

                    wb.Worksheets.Add(dt, Resx.Profile);
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(fileName);
                }

                // The window opens only if the file was written. Its URL joins PortalUrl with the
                // same folder, using forward slashes.
                var FileInfo = new FileInfo(fileName);
                if (FileInfo.Exists)
                {
                    string URLPdf = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + FileInfo.Name;

                    // A startup script runs when the postback response loads, opening the file in
                    // a new browser window.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + URLPdf + "','_blank');", true);
                    return;
                }
            }
        }
        catch (Exception exc)
        {
            // Export errors are only logged; the user gets no alert.
            time.track.utils.Shared.Log.Error("", exc);
        }
    }
}
