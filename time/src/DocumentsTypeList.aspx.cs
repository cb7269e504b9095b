/*
 * Lists document types in a DevExpress grid, with links to edit or delete each row, a button for a
 * new one and an Excel export. LoadDocuments fetches the table behind the grid, dtDocumentsType,
 * only on the first non-callback request. Page_Load then rebinds the grid from that same value on
 * every callback or postback, and delete and export both work on it. Deleting reads a posted
 * confirmation field, audits the name, deletes by id and reloads the table. The export writes the
 * names into an xlsx file under the site and opens it in a new window.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;
using ClosedXML.Excel;
using DevExpress.Web;

public partial class AuxiliaryTables_DocumentsTypeList : BasePage
{
    /// <summary>
    /// Localized confirm-dialog texts; yes holds Resx.Confirm, the same text the delete handler
    /// expects as the last value of confirm_value.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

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

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                string auditPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("DocumentsTypeList", "PT"));
                string auditEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("DocumentsTypeList", "EN"));
                string auditFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("DocumentsTypeList", "FR"));
                string auditES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("DocumentsTypeList", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadDocuments();
            }

            // LoadDocuments does not run on callbacks and postbacks, so the grid's data source is
            // set again here from dtDocumentsType; when that is null the grid is left unbound.
            if (IsCallback || IsPostBack)
            {
                if (dtDocumentsType != null)
                {
                    ASPxGridView1.DataSource = dtDocumentsType;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            UtilsShared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    #region Language resources

    private void loadLanguageResources()
    {
        //from SelectLanguage
        setLanguageFromSelect();

        Label28.Text = Resx.TypeOfDocuments;
        ButtonNew.Text = Resx.New;

        // Every grid column is cast to GridViewDataTextColumn, so a column of any other type would
        // throw; captions are matched by column Name, not by position.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
            }
        }

        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        // This second assignment to Summary.Text replaces the NoDataForPages text set above.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }
    #endregion;

    /// <summary>
    /// Load DocumentsType List
    /// </summary>
    private void LoadDocuments()
    {
        // The row whose id is the all-zero GUID is removed before binding, so it appears in
        // neither the grid nor the export; only the first such row is removed.
        dtDocumentsType = TimeTrackLogic.Logic.DbMethods.GetAllDocumentsType("");
        DataRow [] resultEmptyLine  = dtDocumentsType.Select("id = '00000000-0000-0000-0000-000000000000'");
        if (resultEmptyLine.Length > 0)
        {
            dtDocumentsType.Rows.Remove(resultEmptyLine[0]);
        }

        if (dtDocumentsType != null)
        {
            ASPxGridView1.DataSource = dtDocumentsType;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/DocumentsTypeDetails.aspx");
    }

    #region About GridView

    /// <summary>
    /// Edit link: the command argument is the row id, passed on to the details page as its id query
    /// parameter.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string id = e.CommandArgument.ToString();
        Response.Redirect("~/AuxiliaryTables/DocumentsTypeDetails.aspx?id=" + id);
    }

    protected void ImageDeleteDocumentsTypeList_Command(object sender, CommandEventArgs e)
    {
        // confirm_value may hold several comma-separated answers and only the last one counts; a
        // list ending in the Confirm text deletes, and a list ending in anything else does
        // nothing.
        string[] receiver = Request.Form["confirm_value"].Split(',');
        // The command argument is split as "id;name": arg[0] is the id to delete and arg[1] the
        // name used in the audit and messages, so a name containing ';' shows only up to that
        // character.
        string[] arg = e.CommandArgument.ToString().Split(';');
        try
        {
            if (receiver[receiver.Length - 1] == Resx.Confirm)
            {
                //Log
                string auditPT = string.Format(Shared.Rm_GetString("TypeOfDocuments", "PT") + " {0}", arg[1]);
                string auditEN = string.Format(Shared.Rm_GetString("TypeOfDocuments", "EN") + " {0}", arg[1]);
                string auditFR = string.Format(Shared.Rm_GetString("TypeOfDocuments", "FR") + " {0}", arg[1]);
                string auditES = string.Format(Shared.Rm_GetString("TypeOfDocuments", "ES") + " {0}", arg[1]);

                // The delete audit is written before the delete runs, so it is recorded even when
                // DeleteDocumentsType then fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, auditPT, auditEN, auditFR, auditES, loggedIdUser, "Portal");

                // A result of 0 means deleted; the table is then fetched again, the all-zero row
                // dropped again and the grid rebound.
                if (TimeTrackLogic.Logic.DbMethods.DeleteDocumentsType(arg[0]) == 0)
                {
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", string.Empty);

                    LoadDocuments();

                    DataTable dt = new DataTable();
                    dt = TimeTrackLogic.Logic.DbMethods.GetAllDocumentsType("");

                    DataRow[] resultEmptyLine = dt.Select("id = '00000000-0000-0000-0000-000000000000'");
                    if (resultEmptyLine.Length > 0)
                    {
                        dt.Rows.Remove(resultEmptyLine[0]);
                    }

                    if (dt != null)
                    {   
                        dtDocumentsType = dt;
                        ASPxGridView1.DataSource = dtDocumentsType;
                        ASPxGridView1.DataBind();
                    }
                }
                else
                {
                    ShowAlertBox(Resx.TypeOfDocuments + " " + arg[1] + " " + Resx.NotBeenDeleted, "Error", string.Empty);
                }
            }
        }
        catch (Exception ex)
        {
            UtilsShared.Log.Error("Error delete cost center: " + arg[0], ex);
            ShowAlertBox(Resx.TypeOfDocuments + " " + Resx.NotBeenDeleted, "Error", string.Empty);
        }
    }
    #endregion
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported, and no message is shown, when the table is null or has no rows.
            if (dtDocumentsType != null && dtDocumentsType.Rows.Count > 0)
            {
                string localPath = Server.MapPath("~");

                if (!localPath.EndsWith("\\"))
                {
                    localPath += "\\";
                }

                //Parametros para efectuar a exportação para a Excel
                string path = localPath + "Downloads\\Excel";
                // The file name is the localized caption plus a timestamp to the second, so two
                // exports within the same second would share a name.
                string FileName = path + "\\" + Resx.TypeOfDocuments + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                UtilsShared.Log.Debug("FileName: " + FileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
                    // A fresh one-column table headed with the localized Name caption holds only
                    // the name values, so no other column of dtDocumentsType is exported.
                    DataTable table = new DataTable();
                    table.Columns.Add(Resx.Name, typeof(string));

                    for (int i = 0; i < dtDocumentsType.Rows.Count; i++)
                    {
                        table.Rows.Add(dtDocumentsType.Rows[i]["name"].ToString());
                    }

                    wb.Worksheets.Add(table, Resx.TypeOfDocuments);
                    // Column widths are fitted to the content of the first worksheet, which is the
                    // only one added.
                    wb.Worksheet(1).Columns().AdjustToContents();
                    wb.SaveAs(FileName);
                }

                FileInfo file = new FileInfo(FileName);
                if (file.Exists)
                {
                    // The download URL joins PortalUrl directly to Downloads/Excel/, so PortalUrl
                    // needs its trailing slash; the window opens only if the save produced the
                    // file.
                    string finalPath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + finalPath + "','_blank');", true);
                }
            }
        }
        catch (Exception er)
        {
            // Any error while building or saving the file is logged and reported to the user as
            // ErrorCreatingFile.
            UtilsShared.Log.Error("", er);
            ShowAlertBox(Resx.ErrorCreatingFile, "Error", string.Empty);
        }
    }
}
