/*
 * Lists movement reasons in a grid with add, edit, delete and Excel export, each gated by a
 * function id checked against UserFunctions. Page_Load verifies the session and page access and
 * hides New without its permission. On the first request it audits the view and loads the table
 * through LoadInitData; later postbacks rebind from dtMovimentsReasons. The edit and delete
 * columns are hidden in loadLanguageResources when the user lacks their function ids. A successful
 * delete also refreshes the list held in TimeTrackLogic.Logic.Parameters.AllAuxTab.
 */
using DevExpress.Web;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

public partial class AuxiliaryTables_MovimentsReasons : BasePage
{
    /// <summary>
    /// Localized delete-prompt texts, refilled by loadLanguageResources on every request.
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

            //Get Page Permissions
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b470"))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            //Set Permissions
            if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b528"))
            {
                ButtonNew.Visible = false;
            }

            if (!IsCallback && !IsPostBack)
            {
                string OperationEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("MovimentsReasons", "EN"));
                string OperationPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("MovimentsReasons", "PT"));
                string OperationFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("MovimentsReasons", "FR"));
                string OperationES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("MovimentsReasons", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, OperationEN, OperationPT, OperationFR, OperationES, loggedIdUser, "Portal");
                
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // Postbacks and callbacks rebind from the stored table without a database query, and
            // skip binding while it is null.
            if (IsCallback || IsPostBack)
            {
                if (dtMovimentsReasons != null)
                {
                    ASPxGridView1.DataSource = dtMovimentsReasons;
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

        // The title is a fixed Portuguese text rather than a resource, so it stays the same
        // whatever language is selected.
        Label28.Text = "Razões de movimentos";

        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        #region Grid Columns

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;

                // The edit and delete columns are each hidden under their own function id. This
                // runs on every request, so the hiding also holds on postbacks.
                if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b529"))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Delete;

                if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b530"))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
        }

        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        #endregion

        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    private void LoadInitData()
    {
        // The result is bound without a null check, unlike the postback path in Page_Load.
        dtMovimentsReasons = TimeTrackLogic.Logic.DbMethods.GetAllMovimentsReasons();
        ASPxGridView1.DataSource = dtMovimentsReasons;
        ASPxGridView1.DataBind();
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/MovimentsReasonsDetails.aspx");
    }

    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string id = e.CommandArgument.ToString();
        // Passes the reason id to the details page as the idMovimentsReasons query value.
        Response.Redirect("~/AuxiliaryTables/MovimentsReasonsDetails.aspx?idMovimentsReasons=" + id);
    }



    protected void ImageDeleteMovimentsReasons_Command(object sender, CommandEventArgs e)
    {
        // Only the last comma-separated answer in confirm_value counts, and the delete runs only
        // if it equals the localized Confirm text.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        // The argument has the form "id;name": strArgs[0] is the id to delete and strArgs[1] is
        // the name used in the failure message.
        string[] strArgs = e.CommandArgument.ToString().Split(';');

        try
        {
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                // Only a result of exactly 0 counts as success. The list in Parameters.AllAuxTab
                // is then reloaded from the database before the grid is rebound.
                if (TimeTrackLogic.Logic.DbMethods.DeleteMovimentsReasons(strArgs[0]) == 0)
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.MovimentsReasons = TimeTrackLogic.Logic.DbMethods.GetAllMovimentsReasons();
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    LoadInitData();
                }
                else
                {
                    // Any nonzero result shows the fixed Portuguese title with the reason's name
                    // and leaves the grid unchanged.
                    ShowAlertBox("Razões de movimentos " + strArgs[1] + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception exc)
        {
            Log.Error("Error delete cost center: " + strArgs[0], exc);
            // After an exception the message omits the name and the grid is not reloaded.
            ShowAlertBox("Razões de movimentos " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
        }
    }


    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // Exports only when the stored table has rows: one sheet, titled with the fixed
            // Portuguese text, with a single Name column.
            if (dtMovimentsReasons != null && dtMovimentsReasons.Rows.Count > 0)
            {
                string sPath = Server.MapPath("~");
                if (!sPath.EndsWith(@"\"))
                    sPath += @"\";
                // The file is saved under the site root's Downloads\Excel folder, named with the
                // fixed title and a yyyy-MM-dd_HHmmss timestamp.
                string pathD = sPath + @"Downloads\Excel";
                string fileExcel = pathD + @"\" + "Razões de movimentos" + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Log.Debug("FileName: " + fileExcel);

                using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));

                for (int i = 0; i < dtMovimentsReasons.Rows.Count; i++)
                {
                    dt.Rows.Add(dtMovimentsReasons.Rows[i]["name"].ToString());
                }

                wb.Worksheets.Add(dt, "Razões de movimentos");
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileExcel);
                }

                FileInfo fileInfo = new FileInfo(fileExcel);
                // Only a file that exists after saving is opened, through a startup script that
                // opens its portal URL in a new window.
                if (fileInfo.Exists)
                {
                    string targetFolder = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + targetFolder + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error("", ex);
            // A failure here is logged and also reported to the user with an error alert.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
