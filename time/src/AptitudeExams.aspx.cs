/*
 * Lists the aptitude exams in a grid and lets permitted users create one or open one for editing
 * on the details page, delete one after a confirmation, and export the list to an Excel file.
 * Page_Load checks the session and permissions and localizes the page. On the first request it
 * audits the visit and loads the table; later postbacks and callbacks rebind the grid from
 * sessionDataTableCostCenter6, which LoadInitData and the delete handler fill. The delete handler
 * also reloads the shared AllAuxTab.AptitudeExams table that the details page uses for its
 * duplicate-name check, and the export reads the stored table instead of querying again.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using ClosedXML.Excel;
using Resources = time.track.logic.Resources;
using Shared = time.track.logic.Shared;
using UtilsShared = time.track.utils.Shared;
using time.track.logic;

public partial class AuxiliaryTables_AptitudeExams : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation popup; loadLanguageResources fills them on every
    /// request, postbacks included.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //Check for expired session
            if (TimeTrackLogic == null)
            {
                // Nothing below can run without TimeTrackLogic, so the user is sent to login with
                // the current path passed along.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //Loads languages resources
            loadLanguageResources();

            //Check for page functionality 
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExams))
            {
                // This check runs after loadLanguageResources, so the alert text is read once the
                // page language has been set; returning here skips the audit and the data load.
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            //Check for button ButtonNew functionality permission
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsCreate))
            {
                // Users without the Create function can still see the list; only the New button is
                // hidden.
                ButtonNew.Visible = false;
            }

            // Only the first request is audited, logged and queried; postbacks and callbacks skip
            // this block.
            if (!this.IsCallback && !this.IsPostBack)
            {
                //Audit
                string messPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("AptitudeExams", "PT"));
                string messEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("AptitudeExams", "EN"));
                string messFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("AptitudeExams", "FR"));
                string messES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("AptitudeExams", "ES"));

                // One audit entry carries the same message in Portuguese, English, French and
                // Spanish, each built from that language's ViewPage pattern.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

                //Saves page access
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                //Initial data for fragment
                LoadInitData();
            }

            // The grid's data source is set again on each postback or callback from the stored
            // table; if the first load found no rows, nothing was stored and the grid stays
            // unbound.
            if (this.IsCallback || this.IsPostBack)
            {
                //Get session datatable for grid
                if (sessionDataTableCostCenter6 != null)
                {
                    //databind
                    ASPxGridView1.DataSource = sessionDataTableCostCenter6;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception er)
        {
            // When UseCloud is set, the message is prefixed with AccountID left-aligned in 20
            // characters, so an id of 42 becomes 42 followed by 18 spaces; every failure then ends
            // at the login redirect.
            UtilsShared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + er.Message, er);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }
    /// <summary>
    /// Loads language resources
    /// </summary>
    private void loadLanguageResources()
    {
        //Sets language for screen based on page arguments
        setLanguageFromSelect();

        //Main labels and buttons
        Label28.Text = Resources.Localization.Resx.AptitudeExams;
        ButtonNew.Text = Resources.Localization.Resx.New;

        //Grid
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Columns are matched by Name, not by position, and every column is cast to
            // GridViewDataTextColumn, so all grid columns must be of that type.
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Name;
            }
            // The edit column stays in the grid but is hidden when the user lacks the Update
            // function; the delete column below is handled the same way with the Delete function.
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Edit;
                //Checks page functionality, verify permitions to edit information.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsUpdate))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resources.Localization.Resx.Delete;
                //Checks page functionality, verify permitions to remove information.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsDelete))
                {
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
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

        //Popup
        delete = Resources.Localization.Resx.DeleteQuestion;
        yes = Resources.Localization.Resx.Confirm;
        no = Resources.Localization.Resx.Cancel;
    }
    /// <summary>
    /// The table is stored and bound only when it has at least one row, so an empty result leaves
    /// sessionDataTableCostCenter6 unchanged and the grid showing its NoData text.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dtCostCenter = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExams();
        if (dtCostCenter != null && dtCostCenter.Rows.Count > 0)
        {
            //session for grid
            sessionDataTableCostCenter6 = dtCostCenter;
            ASPxGridView1.DataSource = sessionDataTableCostCenter6;
            ASPxGridView1.DataBind();
        }
    }
    /// <summary>
    /// No id is passed, so the details page keeps its -1 default and opens in create mode.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        //Redirects to page
        this.Page.Response.Redirect("~/AuxiliaryTables/AptitudeExamsDetails.aspx");
    }
    /// <summary>
    /// CommandArgument holds the exam id, which the details page reads from the idAptitudeExams
    /// query parameter to open in edit mode.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string idAptitudeExams = e.CommandArgument.ToString();

        //Redirects to page
        Response.Redirect("~/AuxiliaryTables/AptitudeExamsDetails.aspx?idAptitudeExams=" + idAptitudeExams);
    }
    protected void ImageDeleteAptitudeExams_Command(object sender, CommandEventArgs e)
    {
        // confirm_value may hold several comma-separated answers; only the last one counts, and it
        // must equal the localized Confirm text, so cancelling skips the whole delete.
        string[] sValues = Request.Form["confirm_value"].Split(',');
        // CommandArgument is read as id;name; for example, 7;Vision gives the id 7 in element 0
        // and the name Vision, used only in messages, in element 1.
        string[] sStringValues = e.CommandArgument.ToString().Split(';');

        try
        {
            if (sValues[sValues.Length - 1] == Resources.Localization.Resx.Confirm)
            {
                //Audit
                var messPT = string.Format(Shared.Rm_GetString("AptitudeExams", "PT") + " {0}", sStringValues[1]);
                var messEN = string.Format(Shared.Rm_GetString("AptitudeExams", "EN") + " {0}", sStringValues[1]);
                var messFR = string.Format(Shared.Rm_GetString("AptitudeExams", "FR") + " {0}", sStringValues[1]);
                var messES = string.Format(Shared.Rm_GetString("AptitudeExams", "ES") + " {0}", sStringValues[1]);

                // The audit entry is written before delAptitudeExams runs, so it is recorded even
                // when the delete then reports a failure.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, messPT, messEN, messFR, messES, loggedIdUser, "Portal");

                //delete selected experiment by id
                int provider = TimeTrackLogic.Logic.DbMethods.delAptitudeExams(sStringValues[0]);
                // A result of 0 means success; any other value shows the not-deleted alert with
                // the exam name.
                if (provider == 0)
                {
                    ShowAlertBox(Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    // The shared table is reloaded so the details page's duplicate-name check no
                    // longer finds the deleted exam; the grid gets its own second query below.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.AptitudeExams = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExams();
                    DataTable dtPedimento = TimeTrackLogic.Logic.DbMethods.getAllAptitudeExams();
                    // Unlike LoadInitData, this stores and binds an empty but non-null table, so
                    // deleting the last exam empties the grid.
                    if (dtPedimento != null)
                    {
                        //session for grid
                        sessionDataTableCostCenter6 = dtPedimento;
                        ASPxGridView1.DataSource = sessionDataTableCostCenter6;
                        ASPxGridView1.DataBind();
                    }
                }
                else
                {
                    ShowAlertBox(Resources.Localization.Resx.AptitudeExams + " " + sStringValues[1] + " " + Resources.Localization.Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception err)
        {
            // Errors are only logged with the exam id, and the user sees no alert.
            UtilsShared.Log.Error("Error delete cost center: " + sStringValues[0], err);
        }
    }
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // The export uses the rows last stored for the grid, not a new query; when no rows are
            // stored, nothing happens.
            if (sessionDataTableCostCenter6 != null && sessionDataTableCostCenter6.Rows.Count > 0)
            {
                string pathLocal = Server.MapPath("~");       //Server
                // A trailing backslash is added if missing, so the appended folder name does not
                // run into the root's last segment.
                if (!pathLocal.EndsWith("\\"))
                {
                    pathLocal += "\\";
                }
                pathLocal += @"Downloads\Excel";
                // The timestamp has one-second resolution, so two exports in the same second with
                // the same language produce the same path.
                string fileName = pathLocal + @"\" + Resources.Localization.Resx.AptitudeExams + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                UtilsShared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook workbook = new XLWorkbook())
                {

                // Only the name column is exported, into a new single-column table whose header is
                // the localized Name text.
                DataTable dtExcel = new DataTable();
                dtExcel.Columns.Add(Resources.Localization.Resx.Name, typeof(System.String));
                for (int i = 0; i < sessionDataTableCostCenter6.Rows.Count; i++)
                {
                    dtExcel.Rows.Add(
                        sessionDataTableCostCenter6.Rows[i]["name"].ToString()
                    );
                }
                workbook.Worksheets.Add(dtExcel, Resources.Localization.Resx.AptitudeExams);
                // Worksheet(1) is the sheet added just above, the only one in the workbook.
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(fileName);
                }

                // The file is checked after the workbook is disposed; only when it exists is a
                // startup script registered to open its URL in a new window.
                FileInfo fInfo = new FileInfo(fileName);

                //Verify if file was created
                if (fInfo.Exists)
                {
                    // The URL is built from PortalUrl with forward slashes, while the file was
                    // written under the site root with backslashes, so PortalUrl must serve
                    // Downloads/Excel from that same folder.
                    string url = string.Format("{0}Downloads/Excel/{1}", TimeTrackLogic.PortalUrl, fInfo.Name);
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception er)
        {
            // Failures are logged with an empty message, and the user gets no feedback.
            UtilsShared.Log.Error("", er);
        }
    }
}
