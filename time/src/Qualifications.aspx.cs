/*
 * Lists academic degrees in a grid, leaving out one fixed degree. It lets users with the right
 * permissions open the details page to create or edit a degree, delete a row after a client
 * confirmation, or export the list to an Excel file. On the first request Page_Load audits the
 * view and loads the list into sessionDataTableCostCenter5. Later postbacks and callbacks rebind
 * the grid from that same table, and the delete handler and the Excel export read or replace it.
 * Permissions decide whether the New button and the edit and delete columns are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web;
using System.IO;
using ClosedXML.Excel;
using Shared = time.track.logic.Shared;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class AuxiliaryTables_Qualifications : BasePage
{

    /// <summary>
    /// Confirmation texts filled by loadLanguageResources on every request. The delete handler goes
    /// ahead only when the posted answer equals Resx.Confirm, the same text stored in yes.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Without a TimeTrackLogic instance nothing below can run, so the user is sent to
            // login with the current path passed along.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions and language are set before the permission check, whose alert text also
            // comes from Resx.
            loadLanguageResources();

            //only users with permissions can access this page
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualifications))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            // The create right only hides the New button here; the details page checks the same
            // right again when it is opened without an id.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsCreate))
            {
                ButtonNew.Visible = false;
            }

            // The view audit, SaveLog and the database read happen only on the first GET, not on
            // each postback or callback.
            if (!IsCallback && !IsPostBack)
            {
                //Audit Log

                string moduleTitle = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Qualifications", "PT"));
                string moduleTitleEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Qualifications", "EN"));
                string moduleTitleFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Qualifications", "FR"));
                string moduleTitleES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Qualifications", "ES"));

                // One title is built from the resource strings of the four languages PT, EN, FR
                // and ES, and all four are stored together in a single audit entry.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, moduleTitle, moduleTitleEN, moduleTitleFR, moduleTitleES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                //get init data from data base
                LoadInitData();

            }

            //recall data
            if (IsCallback || IsPostBack)
            {

                // Postbacks and callbacks rebind from the session table instead of querying the
                // database again. Grid paging, sorting and row commands therefore work on the list
                // from the last load or delete.
                if (sessionDataTableCostCenter5 != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableCostCenter5;
                    ASPxGridView1.DataBind();
                }

            }

        }
        catch (Exception ex)
        {
            // Any failure is logged and treated as a lost session. In cloud mode the message is
            // prefixed with AccountID left-aligned in 20 characters, so an id of A1 becomes A1
            // followed by 18 spaces.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    //
    // Bind All Text/data to UI with Choosed language
    //
    #region LoadTextLanguage
    private void loadLanguageResources()
    {   //set defined language
        setLanguageFromSelect();

        Label28.Text = Resx.Qualifications;
        ButtonNew.Text = Resx.New;

        // Each column is cast to GridViewDataTextColumn to read its Name, so every column of the
        // grid must be of that type or the cast throws. Columns are matched by Name, not by
        // position.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Description;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                // Without the update right the edit column is hidden; the details page also
                // refuses editing on its own check.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsUpdate))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
                // Without the delete right the delete column is hidden, which removes the delete
                // buttons from every row.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsDelete))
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
    #endregion

    //
    // The Function Below used to initialize data
    // data from data base
    //
    #region LoadInitData
    private void LoadInitData()
    {

        // Every degree is read from the database. The row whose idAcademicDegree equals
        // Oids.oidAcademicDegree is then dropped, so that fixed degree never appears in the grid
        // and cannot be edited, deleted or exported from here. Only the first matching row is
        // removed.
        DataTable qualifications_list = TimeTrackLogic.Logic.DbMethods.getAllAcademicDegree();

        DataRow[] qualifications_nd = qualifications_list.Select(string.Format("idAcademicDegree = '{0}'",
                   Oids.oidAcademicDegree));
        if (qualifications_nd.Length != 0) qualifications_list.Rows.Remove(qualifications_nd[0]);

        // An empty result is still bound, so the session table never keeps an earlier list.
        if (qualifications_list != null)
        {
            sessionDataTableCostCenter5 = qualifications_list;
            ASPxGridView1.DataSource = sessionDataTableCostCenter5;
            ASPxGridView1.DataBind();
        }

    }
    #endregion

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // No query string is passed, so the details page keeps its id at -1 and opens in create
        // mode.
        Page.Response.Redirect("~/AuxiliaryTables/QualificationsDetails.aspx");
    }

    //Choose qualification to edit
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument holds only the degree id. It is appended to the query string as is, and
        // the details page reads it back to open in edit mode.
        string idAcademicDegree = e.CommandArgument.ToString();

        Response.Redirect("~/AuxiliaryTables/QualificationsDetails.aspx?idAcademicDegree=" + idAcademicDegree);
    }

    //
    // Delete a qualification
    //
    protected void ImageDeleteQualifications_Command(object sender, CommandEventArgs e)
    {
        // ASP.NET joins repeated form fields of the same name with commas, so only the last entry
        // is taken as the current answer. For example, Cancel,Confirm deletes and Confirm,Cancel
        // does nothing. CommandArgument carries id;name, giving arg[0] for the delete and arg[1]
        // for messages.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] arg = e.CommandArgument.ToString().Split(';');

        try
        {
            if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
            {

                string moduleTitle = String.Format(Shared.Rm_GetString("Qualifications", "PT") + " {0}", arg[1]);
                string moduleTitleEN = String.Format(Shared.Rm_GetString("Qualifications", "EN") + " {0}", arg[1]);
                string moduleTitleFR = String.Format(Shared.Rm_GetString("Qualifications", "FR") + " {0}", arg[1]);
                string moduleTitleES = String.Format(Shared.Rm_GetString("Qualifications", "ES") + " {0}", arg[1]);

                // The delete audit is written before the delete is attempted, so it is recorded
                // even when the delete fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, moduleTitle, moduleTitleEN, moduleTitleFR, moduleTitleES, loggedIdUser, "Portal");

                // A return of 0 counts as success; any other value shows the not-deleted alert.
                if (TimeTrackLogic.Logic.DbMethods.delAcademicDegree(arg[0]) == 0)
                {
                    // The shared AcademicDegree table is refreshed so that the duplicate-name
                    // check on the details page no longer sees the deleted name.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.AcademicDegree = TimeTrackLogic.Logic.DbMethods.getAllAcademicDegree();
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");

                    DataTable qualifications_list = TimeTrackLogic.Logic.DbMethods.getAllAcademicDegree();

                    // After a delete the list is reloaded and the same fixed degree is removed
                    // again. As on the first load, an empty result still replaces the session
                    // table, so the grid clears when the last row goes.
                    DataRow[] qualifications_nd = qualifications_list.Select(string.Format("idAcademicDegree = '{0}'",
                               Oids.oidAcademicDegree));
                    if (qualifications_nd.Length != 0) qualifications_list.Rows.Remove(qualifications_nd[0]);

                    //get init data from data base
                    if (qualifications_list != null)
                    {
                        sessionDataTableCostCenter5 = qualifications_list;
                        ASPxGridView1.DataSource = sessionDataTableCostCenter5;
                        ASPxGridView1.DataBind();
                    }
                }
                else
                {
                    ShowAlertBox(Resx.Qualifications + " " + arg[1] + " " + Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged, and the user is told the qualification was not deleted.
            Shared.Log.Error("Error delete cost center: " + arg[0], ex);
            ShowAlertBox(Resx.Qualifications + " " + arg[1] + " " + Resx.NotBeenDeleted, "Error", "");
        }


    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported when the grid table is missing or empty, and the user then gets
            // no message.
            if (sessionDataTableCostCenter5 != null && sessionDataTableCostCenter5.Rows.Count > 0)
            {
                // The file goes to Downloads\Excel under the application root. The name joins the
                // localized title with a timestamp to the second, so two exports in the same
                // second in the same language get the same file name.
                string filePath = Server.MapPath("~");
                if (!filePath.EndsWith("\\")) filePath += "\\";
                filePath += "Downloads\\Excel";
                string fileName = filePath + "\\" + Resx.Qualifications + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook excel = new XLWorkbook())
                {

                // Only name and description are exported, as text from the session table under
                // localized headers. The sheet therefore holds the same rows as the grid, without
                // the fixed degree.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(Resx.Name, typeof(string));
                dataTable.Columns.Add(Resx.Description, typeof(string));

                for (int i = 0; i < sessionDataTableCostCenter5.Rows.Count; i++)
                {
                    dataTable.Rows.Add(
                        sessionDataTableCostCenter5.Rows[i]["name"].ToString(),
                        sessionDataTableCostCenter5.Rows[i]["description"].ToString()
                        );
                }


                excel.Worksheets.Add(dataTable, Resx.Qualifications);
                // Worksheet(1) is the sheet just added, the only one in the new workbook.
                excel.Worksheet(1).Columns().AdjustToContents();
                excel.SaveAs(fileName);
                }


                // The file is opened through PortalUrl plus Downloads/Excel, which must map to the
                // folder it was saved in. The script opening it in a new window is registered only
                // if the save produced the file.
                FileInfo file = new FileInfo(fileName);
                if (file.Exists)
                {

                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }



            }
        }
        catch (Exception ex)
        {
            // Export failures are logged and reported to the user with ErrorCreatingFile.
            Shared.Log.Error("Error exporting qualifications to Excel: " + ex.Message, ex);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
