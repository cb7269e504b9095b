/*
 * Lists material request options in a grid and handles the row actions: edit, delete, enable,
 * disable and Excel export. Page_Load checks the session and page permission, then on the first
 * request audits the view and loads the table through LoadMaterialRequestOptions. On postbacks and
 * callbacks it rebinds the grid from dtMaterialRequestOptions without querying the database. Each
 * action that changes data reloads the table, so the grid and the export reflect the current rows.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.Web;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.UI;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;
using ClosedXML.Excel;

public partial class AuxiliaryTables_MaterialRequestOptionsList : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation, refilled by loadLanguageResources on every
    /// request.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic sends the user to the login page and stops, since every later
            // step calls through it.
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();

            // Check permissions to access this page
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesMaterialRequestOptionsList))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // If is the first time data is loaded
            if (!IsCallback && !IsPostBack)
            {
                string OperationEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("MaterialRequestOptionsList", "EN"));
                string OperationPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("MaterialRequestOptionsList", "PT"));
                string OperationFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("MaterialRequestOptionsList", "FR"));
                string OperationES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("MaterialRequestOptionsList", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, OperationEN, OperationPT, OperationFR, OperationES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadMaterialRequestOptions();
            }

            // Rebinding on every postback and callback keeps the grid populated for paging and row
            // commands. Nothing is bound while the stored table is null.
            if (IsCallback || IsPostBack)
            {
                if (dtMaterialRequestOptions != null)
                {
                    ASPxGridView1.DataSource = dtMaterialRequestOptions;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.MaterialRequest;

        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        // Columns are matched by Name rather than position. Every column must be a
        // GridViewDataTextColumn, because each is cast before its Name is read.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Delete;
            }
        }
        // Summary.Text is assigned again a few lines below, so the Page02Records text is the one
        // that stays.
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        // These three public fields hold the localized question and answer labels for the delete
        // prompt.
        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    private void LoadMaterialRequestOptions()
    {
        // Fetches the options with an empty string and true as arguments. A null result keeps the
        // grid's previous binding.
        dtMaterialRequestOptions = TimeTrackLogic.Logic.DbMethods.GetAllMaterialRequestOptions("", true);

        if (dtMaterialRequestOptions != null)
        {
            ASPxGridView1.DataSource = dtMaterialRequestOptions;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/MaterialRequestOptionsDetails.aspx");
    }

    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        // The command argument is the option id, forwarded as the details page's id query value.
        string id = e.CommandArgument.ToString();
        Response.Redirect("~/AuxiliaryTables/MaterialRequestOptionsDetails.aspx?id=" + id);
    }

    protected void ImageDeleteMaterialRequestOptionsList_Command(object sender, CommandEventArgs e)
    {
        // The confirm_value field may hold several comma-separated answers, and only the last one
        // decides. For example "Cancel,Confirm" deletes while "Confirm,Cancel" does nothing. This
        // split runs outside the try block.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        // The argument has the form "id;name": strArgs[0] selects the row to delete and strArgs[1]
        // is its name for the audit and messages.
        string[] strArgs = e.CommandArgument.ToString().Split(';');

        try
        {
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {

                // ADDED SystemAudit Delete MaterialRequestOptions
                string OperationEN = string.Format(Shared.Rm_GetString("MaterialRequest", "EN") + " {0}", strArgs[1]);
                string OperationPT = string.Format(Shared.Rm_GetString("MaterialRequest", "PT") + " {0}", strArgs[1]);
                string OperationFR = string.Format(Shared.Rm_GetString("MaterialRequest", "FR") + " {0}", strArgs[1]);
                string OperationES = string.Format(Shared.Rm_GetString("MaterialRequest", "ES") + " {0}", strArgs[1]);

                // The delete audit is written before the delete runs, so it is recorded whether or
                // not the delete succeeds.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, OperationEN, OperationPT, OperationFR, OperationES, loggedIdUser, "Portal");

                // Any non-negative result counts as success and reloads the grid. A negative
                // result keeps the current grid and shows the failure with the option name.
                if (TimeTrackLogic.Logic.DbMethods.DeleteMaterialRequestOptions(strArgs[0]) >= 0)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    LoadMaterialRequestOptions();
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.MaterialRequest + " " + strArgs[1] + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception exc)
        {
            Log.Error("Error delete cost center: " + strArgs[0], exc);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.MaterialRequest + " " + strArgs[1] + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
            // After an exception the table is reloaded so the grid shows what the database now
            // holds.
            LoadMaterialRequestOptions();
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Exports only when the current table has rows. The workbook has a single sheet with
            // one Name column, copied from the name field of each row.
            if (dtMaterialRequestOptions != null && dtMaterialRequestOptions.Rows.Count > 0)
            {
                // The file goes under the site root's Downloads\Excel folder. Its name is the
                // localized title plus a yyyy-MM-dd_HHmmss timestamp, so names are unique only to
                // the second.
                string sPath = Server.MapPath("~");
                if (!sPath.EndsWith(@"\"))
                    sPath += @"\";
                string pathD = sPath + @"Downloads\Excel";
                string fileExcel = pathD + @"\" + time.track.logic.Resources.Localization.Resx.MaterialRequest + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileExcel);

                using (XLWorkbook wb = new XLWorkbook())
                {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));

                for (int i = 0; i < dtMaterialRequestOptions.Rows.Count; i++)
                {
                    dt.Rows.Add(dtMaterialRequestOptions.Rows[i]["name"].ToString());
                }

                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.MaterialRequest);
                // Columns are sized to their contents before saving; the workbook is disposed when
                // the using block ends.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileExcel);
                }

                FileInfo fileInfo = new FileInfo(fileExcel);
                // Only a file that exists after saving is opened, by a startup script that opens
                // its portal URL in a new browser window.
                if (fileInfo.Exists)
                {
                    string targetFolder = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + targetFolder + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Export errors are only logged; the user sees no alert.
            Log.Error("", ex);
        }
    }

    protected void ImageButtonEnable_Command(object sender, CommandEventArgs e)
    {
        // Uses the same "id;name" argument as delete. The name is sent back unchanged, so only the
        // enable flag changes.
        string[] strArgs = e.CommandArgument.ToString().Split(';');
        string idOptions = strArgs[0];
        string nameOption = strArgs[1];

        // The update result is not checked; the grid reloads either way.
        TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestOptions(idOptions, nameOption, true);
        LoadMaterialRequestOptions();
    }

    protected void ImageButtonDisable_Command(object sender, CommandEventArgs e)
    {
        string[] strArgs = e.CommandArgument.ToString().Split(';');
        string idOptions = strArgs[0];
        string nameOption = strArgs[1];

        TimeTrackLogic.Logic.DbMethods.UpdateMaterialRequestOptions(idOptions, nameOption, false);
        LoadMaterialRequestOptions();
    }

    /// <summary>
    /// Runs once per rendered row. Non-data rows such as group or header rows return at once,
    /// because they have no template controls.
    /// </summary>
    protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != GridViewRowType.Data)
            return;

        ASPxGridView grid = sender as ASPxGridView;
        Image ImageNotAproved = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotApproved") as Image;
        Image ImageAproved = grid.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageApproved") as Image;
        // The variable names are swapped relative to the control IDs: ImageButtonDisable holds the
        // control with ID ImageButtonEnable, and ImageButtonEnable holds the one with ID
        // ImageButtonDisable.
        ImageButton ImageButtonDisable = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonEnable") as ImageButton;
        ImageButton ImageButtonEnable = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["btEnableDisable"], "ImageButtonDisable") as ImageButton;

        // An enabled row hides the ImageNotApproved image and the control with ID
        // ImageButtonEnable. A disabled row hides ImageApproved and the control with ID
        // ImageButtonDisable. Each row therefore shows one image and one toggle.
        if (Convert.ToBoolean(e.GetValue("enable")))
        {
            ImageNotAproved.Visible = false;
            ImageButtonDisable.Visible = false;
        }
        else
        {
            ImageAproved.Visible = false;
            ImageButtonEnable.Visible = false;
        }
    }
}
