/*
 * Lists professional categories (the rows returned by getAllCareerFunctions) in a DevExpress grid,
 * with links to create, edit and delete entries and an Excel export. Page_Load checks the session
 * and the view permission. On the first request it then writes an audit entry and a visit log and
 * loads the table; later postbacks and callbacks rebind the grid from sessionDataTableCostCenter9
 * without a new query. The delete handler and the export both work from that stored table.
 * Deletion also refreshes the shared AllAuxTab.ProfessionalCategory table, which the details page
 * uses for its duplicate-name check.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;

public partial class AuxiliaryTables_ProfessionalCategory : BasePage
{
    /// <summary>
    /// Public strings for the delete confirmation dialog, filled by loadLanguageResources on every
    /// request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session: the user is sent to login
            // with the current path and nothing else on the page runs.
            if (this.TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }

            // Called on every request, postbacks included, so captions, permission-based column
            // visibility and the confirmation strings are set each time.
            loadLanguageResources();

            //Check whether the employee has permissions to view the page
            if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategory))
            {
                // Without the view permission the request stops after the alert, whose third
                // argument is HomeUrl; no audit, log or data load happens.
                ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning",
                    HomeUrl);
                return;
            }

            //Gets the details of the employee's permissions to perform the task
            if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryCreate))
            {
                // The create permission only controls the New button here; the details page checks
                // the same permission again on its own.
                this.ButtonNew.Visible = false;
            }

            // On the first visit only: audit, visit log, then the database load.
            if (this.IsCallback == false && this.IsPostBack == false)
            {
                #region Audit

                // Builds the same "view page" audit text in four languages, with the Search and
                // ProfessionalCategory words joined by a space as the format argument;
                // addSystemAudit receives all four plus the logged user id.
                var pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"),
                    Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("ProfessionalCategory", "PT"));
                var en = string.Format(Shared.Rm_GetString("ViewPage", "EN"),
                    Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("ProfessionalCategory", "EN"));
                var fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"),
                    Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("ProfessionalCategory", "FR"));
                var es = string.Format(Shared.Rm_GetString("ViewPage", "ES"),
                    Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("ProfessionalCategory", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es,
                    this.loggedIdUser, "Portal");

                #endregion

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }
            else if (this.IsCallback || this.IsPostBack) //Se mudou uma página ou fez uma ordenação
            {
                // Rebinds from the stored table so paging, sorting and the delete command work on
                // postback without a new query; if nothing was stored, the grid is left unbound.
                if (sessionDataTableCostCenter9 != null)
                {
                    this.ASPxGridView1.DataSource = sessionDataTableCostCenter9;
                    this.ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception exception)
        {
            // When UseCloud is set, the account id is padded to 20 characters in front of the
            // message, e.g. "acme" followed by 16 spaces. Any exception ends with the same login
            // redirect as an expired session.
            time.track.utils.Shared.Log.Error(
                (TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + exception.Message, exception);
            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Sets the page and grid texts from the localization resources and hides the edit and delete
    /// columns from users lacking those permissions.
    /// </summary>
    private void loadLanguageResources()
    {
        //Load the language
        setLanguageFromSelect();

        this.Label28.Text = global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory;

        this.ButtonNew.Text = global::time.track.logic.Resources.Localization.Resx.New;

        // Every grid column is cast to GridViewDataTextColumn, so a column of another type would
        // throw here; columns are matched by their Name, not their caption.
        for (var i = 0; i < this.ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn) this.ASPxGridView1.Columns[i]).Name.Equals("name"))
                this.ASPxGridView1.Columns[i].Caption = global::time.track.logic.Resources.Localization.Resx.Name;

            if (((GridViewDataTextColumn) this.ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                this.ASPxGridView1.Columns[i].Caption = global::time.track.logic.Resources.Localization.Resx.Edit;

                // Hiding the column removes the edit link for users without update permission; the
                // details page still refuses an existing id to them.
                if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryUpdate))
                {
                    this.ASPxGridView1.Columns[i].Visible = false;
                }
            }

            if (((GridViewDataTextColumn) this.ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                this.ASPxGridView1.Columns[i].Caption = global::time.track.logic.Resources.Localization.Resx.Delete;

                // Hiding the column removes the delete link, and the delete handler checks the
                // same permission again for any post that still arrives.
                if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryDelete))
                {
                    this.ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }

        this.ASPxGridView1.SettingsPager.Summary.Text = global::time.track.logic.Resources.Localization.Resx.NoDataForPages;
        this.ASPxGridView1.SettingsText.GroupPanel = global::time.track.logic.Resources.Localization.Resx.GroupColumns;
        this.ASPxGridView1.SettingsText.EmptyDataRow = global::time.track.logic.Resources.Localization.Resx.NoData;
        this.ASPxGridView1.SettingsLoadingPanel.Text = global::time.track.logic.Resources.Localization.Resx.Refresh;
        this.ASPxGridView1.SettingsPager.AllButton.Text = global::time.track.logic.Resources.Localization.Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = global::time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.Summary.Text = global::time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = global::time.track.logic.Resources.Localization.Resx.Next;
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = global::time.track.logic.Resources.Localization.Resx.Previous;

        // The yes text is the same Confirm resource the delete handler compares the posted answer
        // with, so the button text and the check stay in step.
        delete = global::time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = global::time.track.logic.Resources.Localization.Resx.Confirm;
        no = global::time.track.logic.Resources.Localization.Resx.Cancel;
    }

    /// <summary>
    /// Initial load
    /// </summary>
    private void LoadInitData()
    {
        // An empty result is still bound, so the session copy never keeps an earlier list.
        var dt = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();
        if (dt != null)
        {
            // Storing the table lets Page_Load rebind on postback and gives the export and delete
            // handlers their data.
            sessionDataTableCostCenter9 = dt;
            this.ASPxGridView1.DataSource = sessionDataTableCostCenter9;
            this.ASPxGridView1.DataBind();
        }
    }

    #region GridView Events

    /// <summary>
    /// Opens the details page without an id, which that page treats as creating a new category
    /// ("-1").
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/ProfessionalCategoryDetails.aspx");
    }

    /// <summary>
    /// CommandArgument carries the category id; e.g. "12" opens
    /// ProfessionalCategoryDetails.aspx?idCareerFunction=12 for editing.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        var idProfessionalCategory = e.CommandArgument.ToString();
        Response.Redirect($"~/AuxiliaryTables/ProfessionalCategoryDetails.aspx?idCareerFunction=" +
                          idProfessionalCategory);
    }

    /// <summary>
    /// Deletes the category named in CommandArgument, which is split on ';' into id and name, e.g.
    /// "12;Manager" gives id "12" for delCareerFunctions and "Manager" for the audit and alert
    /// texts.
    /// </summary>
    protected void ImageDeleteProfessionalCategory_Command(object sender, CommandEventArgs e)
    {
        // Repeats the view and delete permission checks, since the handler runs on a posted event
        // whether or not the column was shown.
        if (this.TimeTrackLogic == null ||
            !this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategory) ||
            !this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryDelete))
        {
            return;
        }

        // confirm_value is a posted form field that may hold several answers separated by commas;
        // only the last one decides, e.g. "Cancel,Confirm" deletes.
        string[] args = Request.Form["confirm_value"].Split(new char[] { ',' });
        var parameters = e.CommandArgument.ToString().Split(new char[] { ';' });
        try
        {
            // Nothing happens unless the last answer equals the localized Confirm text; a cancel
            // leaves the grid as it was.
            if (args[args.Length - 1] == global::time.track.logic.Resources.Localization.Resx.Confirm)
            {
                #region Audit

                var pt = string.Format(Shared.Rm_GetString("ProfessionalCategory", "PT") + " {0}", parameters[1]);
                var en = string.Format(Shared.Rm_GetString("ProfessionalCategory", "EN") + " {0}", parameters[1]);
                var fr = string.Format(Shared.Rm_GetString("ProfessionalCategory", "FR") + " {0}", parameters[1]);
                var es = string.Format(Shared.Rm_GetString("ProfessionalCategory", "ES") + " {0}", parameters[1]);
                // The delete audit is written before delCareerFunctions runs, so it is recorded
                // even when the deletion then fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, pt, en, fr, es,
                    this.loggedIdUser, "Portal");

                #endregion

                // A return value of 0 is taken as success; any other value shows the "not been
                // deleted" alert with the category name.
                if (TimeTrackLogic.Logic.DbMethods.delCareerFunctions(parameters[0]) == 0)
                {
                    // Refreshes the shared table that the details page checks for duplicate names,
                    // so a deleted name can be used again.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.ProfessionalCategory = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();
                    ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");

                    // A fresh read rebinds the grid and replaces the stored table that the export
                    // and later postbacks use.
                    var dt = TimeTrackLogic.Logic.DbMethods.getAllCareerFunctions();
                    if (dt != null)
                    {
                        sessionDataTableCostCenter9 = dt;
                        this.ASPxGridView1.DataSource = sessionDataTableCostCenter9;
                        this.ASPxGridView1.DataBind();
                    }
                }
                else
                {
                    ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory + " " +
                                 parameters[1] + " " +
                                 global::time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
                }
                
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged with the category id and reported with the same alert as a
            // refused delete.
            time.track.utils.Shared.Log.Error("Error delete cost center: " + parameters[0], ex);
            ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory + " " + parameters[1] + " " + global::time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
        }
    }

    //Export
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Exports only when the stored table has rows; otherwise the click does nothing.
            if (sessionDataTableCostCenter9 != null && sessionDataTableCostCenter9.Rows.Count > 0)
            {
                // Builds a path under the site root: a root such as "D:\web" gets a trailing
                // backslash, the file goes into "D:\web\Downloads\Excel", and it is named from the
                // localized ProfessionalCategory word plus a yyyy-MM-dd_HHmmss stamp.
                string checkPath = Server.MapPath("~");
                if (!checkPath.EndsWith("\\"))
                {
                    checkPath += "\\";
                }
                var folderDownloads = checkPath + "Downloads\\Excel";
                var filename = folderDownloads + "\\" + global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + filename);

                using (ClosedXML.Excel.XLWorkbook oXLWorkbook = new ClosedXML.Excel.XLWorkbook())
                {

                // Only the name column is exported, under the localized Name header, one row per
                // stored row in the same order.
                var dtExport = new System.Data.DataTable();
                dtExport.Columns.Add(global::time.track.logic.Resources.Localization.Resx.Name, typeof(string));

                for (int i = 0; i < sessionDataTableCostCenter9.Rows.Count; i++)
                {
                    dtExport.Rows.Add(sessionDataTableCostCenter9.Rows[i]["name"].ToString());
                }

                oXLWorkbook.Worksheets.Add(dtExport, global::time.track.logic.Resources.Localization.Resx.ProfessionalCategory);
                oXLWorkbook.Worksheet(1).Columns().AdjustToContents();
                // The Downloads\Excel folder must already exist; this code does not create it.
                oXLWorkbook.SaveAs(filename);
                }

                FileInfo finfo = new FileInfo(filename);

                // The browser opens the file at PortalUrl plus "Downloads/Excel/" and the file
                // name, so that folder has to be reachable at that URL.
                if (finfo.Exists)
                {
                    var urlFile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finfo.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow",
                        "window.open('" + urlFile + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged; the user gets no message.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    #endregion
}
