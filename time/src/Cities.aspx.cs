/*
 * Lists cities in a DevExpress grid and lets permitted users open the details page to create or
 * edit a city, delete a city after a client confirmation, and export the list to Excel. Page_Load
 * checks the session and the view right, localizes captions and hides actions the user lacks
 * rights for. On the first request it audits the visit and loads the cities into a stored table.
 * Later postbacks and callbacks rebind the grid from that table, and a successful delete reloads
 * it from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web;
using System.IO;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;

public partial class AuxiliaryTables_Cities : BasePage
{
    /// <summary>
    /// Set on each load by loadLanguageResources to the localized delete question and its confirm
    /// and cancel captions.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic means the session is gone, so the user is sent to login with
            // the current path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            // The language is set here, before the permission check, so the refusal alert below is
            // already localized.
            loadLanguageResources();
            if(!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCities))//NR
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesCreate))//Adicionar
            {
                ButtonNew.Visible = false;
            }
            // Only on the first request: one audit entry holding the page-view text in Portuguese,
            // English, French and Spanish, an access log, and the initial load from the database.
            if (!IsCallback && !IsPostBack)
            {
                String LogInfoPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Cities", "PT"));
                String LogInfoEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Cities", "EN"));
                String LogInfoFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Cities", "FR"));
                String LogInfoES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Cities", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }
            // The grid is given its data source again on every postback or callback. It reuses the
            // stored table rather than querying the database again, and nothing is bound if that
            // table is null.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableCostCenter3 != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableCostCenter3;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account ID, left-aligned and padded to 20 characters, prefixes the
            // message, so "abc" gains 17 trailing spaces. Any failure ends at the login redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.Cities;
        ButtonNew.Text = Resx.New;

        // Captions are matched by column Name, and each column is cast to GridViewDataTextColumn,
        // so any other column type throws and lands in the Page_Load catch. The edit and delete
        // columns stay in the grid but are hidden when the user lacks the update or delete right.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if ((((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name")))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if ((((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit")))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesUpdate))//Editar
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if ((((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete")))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesDelete))//Eliminar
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

    /// <summary>
    /// Reads every city and removes the row whose idCity equals the fixed id below, so that row
    /// never appears in the list. The table is then stored in the field that postbacks, delete and
    /// export reuse.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllCities();
        // Select returns every match, but only the first match is removed.
        DataRow[] rows = dt.Select("idCity = '34e64f4f-07a3-4723-a660-27a1eef32f0d'");
        if (rows.Length > 0)
            dt.Rows.Remove(rows[0]);
        if (dt != null)
        {
            sessionDataTableCostCenter3 = dt;
            ASPxGridView1.DataSource = sessionDataTableCostCenter3;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/CitiesDetails.aspx");
    }

    /// <summary>
    /// CommandArgument holds the city id, which is passed as idCity so the details page opens in
    /// edit mode.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string idCities = e.CommandArgument.ToString();
        Response.Redirect("~/AuxiliaryTables/CitiesDetails.aspx?idCity=" + idCities);
    }

    /// <summary>
    /// The CommandArgument has the form "id;name". Only the last comma-separated value posted in
    /// confirm_value decides the outcome. With English captions, "Cancel,Confirm" deletes and
    /// "Confirm,Cancel" does not.
    /// </summary>
    protected void ImageDeleteCities_Command(object sender, CommandEventArgs e)
    {
        string confirmValue = Request.Form["confirm_value"];
        string[] confirmValues = confirmValue.Split(',');
        string[] returnVal = e.CommandArgument.ToString().Split(';');
        string idCities = returnVal[0];
        try
        {
            // The delete audit entry is written before delCity runs, so it is recorded even when
            // the delete then fails.
            if (confirmValues[confirmValues.Length - 1] == Resx.Confirm)
            {
                String LogInfoPT = String.Format(Shared.Rm_GetString("City", "PT") + " {0}", returnVal[1]);
                String LogInfoEN = String.Format(Shared.Rm_GetString("City", "EN") + " {0}", returnVal[1]);
                String LogInfoFR = String.Format(Shared.Rm_GetString("City", "FR") + " {0}", returnVal[1]);
                String LogInfoES = String.Format(Shared.Rm_GetString("City", "ES") + " {0}", returnVal[1]);
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, LogInfoPT, LogInfoEN, LogInfoFR, LogInfoES, loggedIdUser, "Portal");

                // delCity returning 0 counts as success. The shared AllAuxTab.Cities table, which
                // the details page uses for its duplicate-name check, is then re-read, and the
                // grid is reloaded.
                if (TimeTrackLogic.Logic.DbMethods.delCity(idCities) == 0)
                {
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Cities = TimeTrackLogic.Logic.DbMethods.getAllCities();
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox(Resx.City + " " + returnVal[1] + " " + Resx.NotBeenDeleted, "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete cost center: " + returnVal[0], ex);
            ShowAlertBox(Resx.City + " " + Resx.NotBeenDeleted, "Error", "");
        }
    }

    /// <summary>
    /// Nothing happens when no list is stored or the list is empty.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            if (sessionDataTableCostCenter3 != null && sessionDataTableCostCenter3.Rows.Count > 0)
            {
                // Server.MapPath("~") gives the application root. A trailing backslash is added so
                // that C:\site becomes C:\site\ before Downloads\Excel is appended.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                string dirDocRoot = @path + "Downloads\\Excel";
                // The file is named after the localized "Cities" text plus a yyyy-MM-dd_HHmmss
                // timestamp, so names differ from one second to the next.
                string strFilePath = dirDocRoot + "\\" + Resx.Cities + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + strFilePath);

                XLWorkbook workbook = new XLWorkbook();
                // Only the name column is copied, into a new table whose single header is the
                // localized "Name", so the sheet shows one translated column.
                DataTable dataTable = new DataTable();
                
                dataTable.Columns.Add(Resx.Name, typeof(string));
                for (int j = 0; j < sessionDataTableCostCenter3.Rows.Count; j++)
                {
                    dataTable.Rows.Add(
                        sessionDataTableCostCenter3.Rows[j]["name"].ToString()
                        );
                }

                //Add table
                workbook.Worksheets.Add(dataTable, Resx.Cities);
                // Worksheet(1) is the sheet just added, and it is the workbook's only sheet.
                workbook.Worksheet(1).Columns().AdjustToContents();
                //Save to physical path
                workbook.SaveAs(strFilePath);
                workbook.Dispose();

                //Open File
                FileInfo file = new FileInfo(strFilePath);
                // The file is opened in a new window through PortalUrl plus the same relative
                // folder. PortalUrl must therefore point to the application root the file was
                // saved under.
                if (file.Exists)
                {
                    string fileToOpen = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileToOpen + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error export cities: " + ex.Message, ex);
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }
}
