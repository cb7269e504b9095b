/*
 * Lists scale services in a grid, lets the user open one for editing or create a new one, delete
 * one after confirming, or export the list to Excel. Page_Load checks that the session logic
 * exists and the module is licensed, then sets localized captions. On the first request it fills
 * sessionDataTableServices from the database; later postbacks and callbacks rebind the grid from
 * that same table. Deleting a service refreshes the table through LoadInitData, and the Excel
 * export reads from it.
 */
using System;
using System.IO;
using System.Data;
using System.Web.UI;
using time.track.utils;
using time.track.logic;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;
using System.Web.UI.WebControls;
using Resources = time.track.logic.Resources;

/// <summary>
/// Page to show services
/// </summary>
public partial class ServiceScales_Services : BasePage
{
    #region Public Fields
    /// <summary>
    /// Localization Resources
    /// </summary>
    public string delete, yes, no;
    
    #endregion

    #region Event Handelers

    /// <summary>
    /// Page load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no logic object the user is sent to the login page with the current path, and the
        // rest of the load is skipped.
        if (this.TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);

            return;
        }

        // This runs before the licence check and on every request, postbacks included, so captions
        // and the confirm texts are always set.
        loadLanguageResources();

        // Cloud installs skip the licence flag; otherwise a missing Scales Services module shows a
        // warning that sends the user to HomeUrl.
        if (!this.TimeTrackLogic.IsCloud() && !this.TimeTrackLogic.fLicence.ModuleScalesServices)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);

            return;
        }

        // Only the first request queries the database; paging and other callbacks reuse the table
        // already loaded.
        if (!IsCallback && !IsPostBack)
        {
            LoadInitData();
        }
        if (IsCallback || IsPostBack)
        {
            // The grid is given its data source again on each postback or callback, because the
            // grid needs it to page, sort or group.
            if (sessionDataTableServices != null)
            {
                ASPxGridView1.DataSource = sessionDataTableServices;
                ASPxGridView1.DataBind();
            }
        }
    }

    /// <summary>
    /// Load all language resources ex.:'Languages.pt.resx'
    /// </summary>
    private void loadLanguageResources()
    {
        // Any failure here, such as a column that is not a GridViewDataTextColumn failing its
        // cast, is only logged. The page carries on, and the captions after the failure keep their
        // markup text.
        try
        {
            //get current culture
            setLanguageFromSelect();
            //load all resources
            Label28.Text = Resources.Localization.Resx.Services;
            ASPxButtonNew.Text = Resources.Localization.Resx.New;
            // These public strings are the delete prompt and the confirm and cancel button texts.
            // The Confirm text is also what ImageDelete_Command compares against.
            delete = Resources.Localization.Resx.DeleteQuestion;
            yes = Resources.Localization.Resx.Confirm;
            no = Resources.Localization.Resx.Cancel;


            // Captions are matched by column Name, not by position, so reordering columns in the
            // markup keeps the right texts.
            for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Description;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("minEmpQuant"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.MinimumNumberOfEmployees;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("maxEmpQuant"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.MaximumNumberOfEmployees;
                }
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
                {
                    ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Edit;
                }
            }
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
            ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
            ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
            ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
            ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
            ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
            ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
            ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;
        }
        catch (Exception exc)
        {
            time.track.utils.Shared.Log.Error("Error load resources on consult", exc);
        }

    }

    /// <summary>
    /// Load the services into the grid
    /// </summary>
    private void LoadInitData()
    {
        // Users allowed all scales see every service; the rest see only the scales linked to their
        // own user id.
        if (this.TimeTrackLogic.Logic.Parameters.UserAutentication.AllScalesAvailable)
        {
            sessionDataTableServices = TimeTrackLogic.Logic.DbMethods.GetAllscalesServices();
        }
        else
        {
            sessionDataTableServices = TimeTrackLogic.Logic.DbMethods.GetUsersScales(this.TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
        }

        // When no services come back the grid is bound to the empty table and shows its
        // empty-data text; the session table is still replaced.
        if (sessionDataTableServices != null)
        {
            ASPxGridView1.DataSource = sessionDataTableServices;
            ASPxGridView1.DataBind();
        }   
    }

    /// <summary>
    /// To new service
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ASPxButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/ServiceScales/AddServices.aspx");
    }

    /// <summary>
    /// To Edit a service
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageEditUsers_Command(object sender, CommandEventArgs e)
    {
        // The command argument carries the service id, which AddServices reads from the idService
        // query string to open that service for editing.
        string idService = e.CommandArgument.ToString();
        Response.Redirect("~/ServiceScales/AddServices.aspx?idService=" + idService);
    }

    /// <summary>
    /// Export Excel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // A null or empty table exports nothing and shows nothing to the user.
            if (sessionDataTableServices != null && sessionDataTableServices.Rows.Count > 0)
            {
                string path = Server.MapPath("~");

                // This makes sure a backslash separates the site root from Downloads, whether or
                // not MapPath ends with one.
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                string path2 = path + "Downloads\\Excel";

                // The name is the localized Services text plus a timestamp to the second, for
                // example Services_ followed by a yyyy-MM-dd_HHmmss stamp and .xlsx.
                string fileName = path2 + "\\" + Resources.Localization.Resx.Services + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook _workbook = new XLWorkbook())
                {
                // The sheet is built from a new table holding only the four visible fields.
                // Headers are the localized captions, and every value is converted to a string, so
                // a DBNull cell is written as an empty string.
                DataTable table = new DataTable();
                table.Columns.Add(Resources.Localization.Resx.Name, typeof(string));
                table.Columns.Add(Resources.Localization.Resx.Description, typeof(string));
                table.Columns.Add(Resources.Localization.Resx.MinimumNumberOfEmployees, typeof(string));
                table.Columns.Add(Resources.Localization.Resx.MaximumNumberOfEmployees, typeof(string));
                for (int i = 0; i < sessionDataTableServices.Rows.Count; i++)
                {
                     table.Rows.Add(sessionDataTableServices.Rows[i]["name"].ToString(),
                                    sessionDataTableServices.Rows[i]["description"].ToString(),
                                    sessionDataTableServices.Rows[i]["minEmpQuant"].ToString(),
                                    sessionDataTableServices.Rows[i]["maxEmpQuant"].ToString()
                                    );                    
                }

                // The table becomes the first worksheet, named with the localized Services text.
                // Worksheet(1) below refers to that same sheet.
                _workbook.Worksheets.Add(table, Resources.Localization.Resx.Services);
                _workbook.Worksheet(1).Columns().AdjustToContents();

                _workbook.SaveAs(fileName);
                }

                FileInfo downloadFile = new FileInfo(fileName);

                // The file is opened in a new browser window only if it was really written. The
                // link joins PortalUrl with the same folder path using forward slashes.
                if (downloadFile.Exists)
                {
                    string link = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + downloadFile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + link + "','_blank');", true);
                }
            }
        }
        catch (Exception exc)
        {
            // Export errors are only logged; the user sees no message.
            time.track.utils.Shared.Log.Error("", exc);
        }
    }

    /// <summary>
    /// Delete a service
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageDelete_Command(object sender, CommandEventArgs e)
    {
        // The hidden field confirm_value can hold several comma-separated answers, and only the
        // last one counts. For example, "Cancel,Confirm" counts as confirmed.
        string[] confirm = Request.Form["confirm_value"].Split(',');
        // The argument is "id;name", for example "12;Cleaning": index 0 is the id to delete and
        // index 1 the display name used in the audit and error texts.
        string[] argument = e.CommandArgument.ToString().Split(';');

        try
        {
            // Is confirmed to ok
            if (confirm[confirm.Length - 1] == Resources.Localization.Resx.Confirm)
            {
                // The audit entry needs a description in each of the four languages, each made of
                // the Services resource text for that language followed by the service name.
                string descPT = string.Format(time.track.logic.Shared.Rm_GetString("Services", "PT") + " {0}", argument[1]);
                string descEN = string.Format(time.track.logic.Shared.Rm_GetString("Services", "EN") + " {0}", argument[1]);
                string descFR = string.Format(time.track.logic.Shared.Rm_GetString("Services", "FR") + " {0}", argument[1]);
                string descES = string.Format(time.track.logic.Shared.Rm_GetString("Services", "ES") + " {0}", argument[1]);

                // The audit is written before the delete, so a delete that fails still leaves an
                // audit record.
                this.TimeTrackLogic.Logic.Core.addSystemAudit
                                                (Oids.oidSystemAuditTypeDelete, 
                                                    descPT,
                                                    descEN,
                                                    descFR,
                                                    descES,
                                                    this.loggedIdUser,
                                                    "Portal");

                // A result of 0 means success. Any other value shows the not-deleted message and
                // leaves the grid as it was.
                int service = TimeTrackLogic.Logic.DbMethods.DelScalesServices(argument[0]); // delete

                if (service == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    // Reloading replaces the table that later postbacks rebind from, so the
                    // deleted row disappears.
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox(Resources.Localization.Resx.Services + " " + argument[1] + " " + Resources.Localization.Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception exc)
        {
            // Exceptions from the audit, the delete or a short argument with no name part all end
            // here, are logged with the id, and show a generic error alert.
            time.track.utils.Shared.Log.Error("Error delete cost center: " + argument[0], exc);
            ShowAlertBox(Resources.Localization.Resx.ErrorDeleteService, "Error", "");
        }

    }
                
    #endregion
}
