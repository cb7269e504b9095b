/*
 * Lists task management units in a grid with actions to add, edit, delete and export to Excel. The
 * first load reads every unit from the database into the session table
 * sessionDataTableTaskManagementUnits and binds the grid. Later postbacks and callbacks rebind
 * from that session copy. New and edit send the user to the details page, passing the unit id in
 * the query string for an edit. A confirmed delete audits and removes the unit, then reloads both
 * the cached aux table and the session copy. The export builds a one-column workbook from the
 * session copy and opens it from the portal's download folder.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class TaskManagement_TaskManagementUnitsList : BasePage
{
    #region Variables

    /// <summary>
    /// Public so the page markup can read the localized delete prompt and its two button texts,
    /// which loadLanguageResources fills in.
    /// </summary>
    public string delete;
    public string yes, no;

    #endregion Variables

    /// <summary>
    /// Load Method
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Validates the page reload
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on every request, before the licence check, so grid captions and pager texts
            // stay localized across postbacks.
            loadLanguageResources();

            // Check is purchased module
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            // Fill Data
            if (!IsCallback && !IsPostBack)
            {
                string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Units", "PT"));
                string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Units", "EN"));
                string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Units", "FR"));
                string descES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Units", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

                //Save Logs To DB
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Fills the session table that later postbacks, the delete refresh and the Excel
                // export all read.
                LoadInitData();
            }

            if (IsCallback || IsPostBack)
            {
                //get defaults from session
                if (sessionDataTableTaskManagementUnits != null)
                {
                    // Rebinding from the session copy lets paging and grid callbacks work without
                    // another database query.
                    ASPxGridView1.DataSource = sessionDataTableTaskManagementUnits;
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

    /// <summary>
    /// Load language resources to define labels and text field values
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Units;
        ButtonNew.Text = Resx.New;

        // Each column is cast to GridViewDataTextColumn, so a column of any other type throws here
        // and Page_Load's catch sends the user to login.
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
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        // These texts feed the client-side delete confirmation through the public fields.
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Load gridview
    /// </summary>
    private void LoadInitData()
    {
        // The same table is kept in session and bound, so the grid and the export show the same
        // rows.
        sessionDataTableTaskManagementUnits = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementUnits();
        ASPxGridView1.DataSource = sessionDataTableTaskManagementUnits;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// New event
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // Opening the details page with no id puts it in create mode.
        this.Page.Response.Redirect("~/TaskManagement/TaskManagementUnitsDetails.aspx");
    }

    /// <summary>
    /// New event command
    /// </summary>
    protected void ImageTaskManagementUnitsList_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string arg = e.CommandArgument.ToString();
        // The command argument is the unit id, which the details page reads from the
        // idTaskManagementUnits query key to enter edit mode.
        Response.Redirect("~/TaskManagement/TaskManagementUnitsDetails.aspx?idTaskManagementUnits=" + arg);
    }

    /// <summary>
    /// Delete event command
    /// </summary>
    protected void ImageDelete_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // The form field may hold several comma-separated answers; only the last one is checked.
        // The command argument is "id;name", so "12;Box" gives id "12" and name "Box".
        string[] confirm_value = Request.Form["confirm_value"].Split(',');
        string[] arg = e.CommandArgument.ToString().Split(';');

        try
        {
            // The answer is compared with the localized Confirm text, and any other value cancels
            // the delete without a message.
            if (confirm_value[confirm_value.Length - 1] == Resx.Confirm)
            {
                //audit
                string magPT = string.Format(time.track.logic.Shared.Rm_GetString("Units", "PT") + " {0}", arg[1]);
                string magEN = string.Format(time.track.logic.Shared.Rm_GetString("Units", "EN") + " {0}", arg[1]);
                string magFR = string.Format(time.track.logic.Shared.Rm_GetString("Units", "FR") + " {0}", arg[1]);
                string magES = string.Format(time.track.logic.Shared.Rm_GetString("Units", "ES") + " {0}", arg[1]);
                // The audit is written before the delete call, whatever the call returns.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, magPT, magEN, magFR, magES, loggedIdUser, "Portal");

                //save on database
                int result = TimeTrackLogic.Logic.DbMethods.deleteTaskManagementUnits(arg[0]);
                // Here only a result of exactly zero counts as success; any other value shows the
                // delete error.
                if (result == 0)
                {
                    // The shared cache is reloaded first, then LoadInitData refreshes the session
                    // copy and the grid so the deleted row disappears.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.TaskManagementUnits = TimeTrackLogic.Logic.DbMethods.getAllTaskManagementUnits();
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.UnitSuccessfullyDeleted, "Success", "");

                    LoadInitData();
                }
                else
                {
                    //show error
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeletingUnit, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            // The unit id is logged with the error.
            time.track.utils.Shared.Log.Error("Error delete task: " + arg[0], ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorDeletingUnit, "Error", "");
        }
    }

    /// <summary>
    /// Click button XLS
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Nothing is exported, and no message is shown, when the session table is missing or
            // empty.
            if (sessionDataTableTaskManagementUnits != null && sessionDataTableTaskManagementUnits.Rows.Count > 0)
            {
                string busAbsolutPath = Server.MapPath("~");
                // A trailing backslash is added so that "C:\site" becomes "C:\site\" before the
                // folder is appended, giving "C:\site\Downloads\Excel".
                if (!busAbsolutPath.EndsWith("\\"))
                {
                    busAbsolutPath += "\\";
                }

                string absolutPath = busAbsolutPath + "Downloads\\Excel";

                // The file name is the localized Units text plus a timestamp to the second, so two
                // exports in the same second get the same name.
                string file = absolutPath + "\\" + Resx.Units + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + file);

                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {
                    DataTable table = new DataTable();

                    // The export has one column, headed with the localized Name text, and copies
                    // only each unit's name.
                    table.Columns.Add(Resx.Name, typeof(string));

                    for (int i = 0; i < sessionDataTableTaskManagementUnits.Rows.Count; i++)
                    {
                        //get line
                        table.Rows.Add(new object[] { sessionDataTableTaskManagementUnits.Rows[i]["name"].ToString() });
                    }

                    wb.Worksheets.Add(table, Resx.Units);
                    // Worksheet(1) is the sheet just added, since the workbook is new and holds
                    // only that sheet.
                    wb.Worksheet(1).Columns().AdjustToContents(); // Adjust column width to text
                    wb.SaveAs(file);
                }

                FileInfo fi = new FileInfo(file);
                // The browser window is opened only when the file was written; its URL is
                // PortalUrl plus the same Downloads/Excel folder and the file name.
                if (fi.Exists)
                {
                    string pdfurl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + pdfurl + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Export errors are only logged; the user sees no message.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
}
