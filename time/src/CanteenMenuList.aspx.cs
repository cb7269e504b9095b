/*
 * Lists canteen menus in a grid and lets the user open one for editing, start a new one, delete
 * one after a confirmation, or export the names to an Excel file. On the first load, Page_Load
 * audits the view and calls LoadInitData. LoadInitData fetches the menus into dtCanteenMenu, fills
 * a weekDay text column from the stored weekday number and binds the grid. On later callbacks and
 * postbacks the grid is rebound from that same table without a new query. Deletion reloads the
 * table through LoadInitData, and the Excel export reads from it, so the export reflects what the
 * grid last loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class CanteenMenuList : BasePage
{
    //------------------------------------------
    //DEFINE CONFIRMATION DIALOG FIELDS
    //------------------------------------------
    public string delete, yes, no;

    //----------------------------------------
    //------------PAGE LOAD-------------------
    //----------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {

        // Failures anywhere in the load are logged and treated as an expired session. When
        // UseCloud is set, the log line is prefixed with the account id padded to 20 characters,
        // e.g. "A12" followed by 17 spaces.
        try
        {
            // Without a logic object the page cannot query or audit, so it redirects to login at
            // once.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //--------------------------
            //LANGUAGE
            //--------------------------
            loadLanguageResources();

            //---------------------
            //List Init all data
            //---------------------
            if (!IsCallback && !IsPostBack)
            {
                //-------------------------------
                //SYSTEM AUDIT
                //-------------------------------
                string recordPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("CanteenMenuList", "PT"));
                string recordEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("CanteenMenuList", "EN"));
                string recordFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("CanteenMenuList", "FR"));
                string recordES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("CanteenMenuList", "ES"));
                // Each language's entry combines that language's ViewPage template with its Search
                // and CanteenMenuList resources.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, recordPT, recordEN, recordFR, recordES, loggedIdUser, "Portal");

                //--------------------------
                //USER ACTION LOG
                //--------------------------
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                //-----------------------
                //Bind Data in form
                //----------------------
                LoadInitData();
            }

            // The grid needs its data source again on each callback or postback for paging,
            // sorting and grouping to work; a null table leaves the grid unbound.
            if (IsCallback || IsPostBack)
            {
                //--------------
                //Update List
                //--------------
                if (dtCanteenMenu != null)
                {
                    ASPxGridView1.DataSource = dtCanteenMenu;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
    }

    //------------------------------------
    // Load Language And Set Labels Text
    //------------------------------------
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonNew.Text = Resx.New;
        // Captions are matched by column Name, and only on columns whose runtime type is
        // GridViewDataTextColumn; columns of other types keep their markup captions.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name == "GridViewDataTextColumn")
            {
                if(((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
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
        }
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        // Summary.Text is set twice in this method, and this later Page02Records value is the one
        // kept.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
        // These confirmation texts are kept in the public fields delete, yes and no rather than in
        // controls. They are set on every request, since this method runs before the first-load
        // check.
        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    //------------------------------------
    //BIND GRID VIEW WITH DATA 
    //------------------------------------
    private void LoadInitData()
    {
        // The table is kept in dtCanteenMenu rather than in a local, because Page_Load rebinds
        // from it and the export reads from it on later requests.
        dtCanteenMenu = TimeTrackLogic.Logic.DbMethods.GetCanteenMenu("");
        if (dtCanteenMenu != null)
        {
            // The rows must already carry a weekDay column to write into. Numbers 1 to 7 map
            // Sunday to Saturday as on the edit page, e.g. 4 becomes Wednesday, and any other
            // number leaves weekDay as loaded.
            foreach (DataRow dr in dtCanteenMenu.Rows)
            {
                switch (Convert.ToInt32(dr["dayOfWeekUntilAllowReservation"]))
                {
                    case 1:
                        dr["weekDay"] = Resx.Sunday;
                        break;
                    case 2:
                        dr["weekDay"] = Resx.Monday;
                        break;
                    case 3:
                        dr["weekDay"] = Resx.Tuesday;
                        break;
                    case 4:
                        dr["weekDay"] = Resx.Wednesday;
                        break;
                    case 5:
                        dr["weekDay"] = Resx.Thursday;
                        break;
                    case 6:
                        dr["weekDay"] = Resx.Friday;
                        break;
                    case 7:
                        dr["weekDay"] = Resx.Saturday;
                        break;
                }
            }
        }
        // Binding runs even when the query returned null.
        ASPxGridView1.DataSource = dtCanteenMenu;
        ASPxGridView1.DataBind();
    }
    //------------------------------
    //NEW BUTTON click to go forward
    //-----------------------------
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        // Opening the edit page with no id makes it start in add mode with id "-1".
        this.Page.Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx");
    }

    //--------------------------------------
    //BUTTON EDIT click to go modify record
    //--------------------------------------
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        // The command argument is taken as the menu id and passed as the id query value that the
        // edit page reads in Page_Load.
        string idCanteenMenu = e.CommandArgument.ToString();
        Response.Redirect("~/Canteen/CanteenMenuCreateEdit.aspx?id=" + idCanteenMenu);
    }

    //----------------------------
    //BUTTON DELETE to remove record
    //---------------------------
    protected void ImageDeleteCanteenMenuList_Command(object sender, CommandEventArgs e)
    {
        // confirm_value may hold several comma-separated answers, and only the last is compared
        // with the localized Confirm text, e.g. "Cancel,Confirm" deletes. The command argument is
        // expected as id;name, with the id used for the deletion and the name for the audit.
        string[] selectedAction = Request.Form["confirm_value"].Split(new char[] { ',' });
        string[] commandArgs = e.CommandArgument.ToString().Split(new char[] { ';' });
        try
        {
            //------------------------------------------
            //IF CONFIRM EQUAL DELETE DELETE RECORD
            //------------------------------------------
            if (selectedAction[selectedAction.Length - 1] == Resx.Confirm)
            {
                //-------------------------------
                //SYSTEM AUDIT
                //-------------------------------
                string recordPT = string.Format(Shared.Rm_GetString("CanteenMenuList", "PT") + " {0}", commandArgs[1]);
                string recordEN = string.Format(Shared.Rm_GetString("CanteenMenuList", "EN") + " {0}", commandArgs[1]);
                string recordFR = string.Format(Shared.Rm_GetString("CanteenMenuList", "FR") + " {0}", commandArgs[1]);
                string recordES = string.Format(Shared.Rm_GetString("CanteenMenuList", "ES") + " {0}", commandArgs[1]);
                // The delete audit is written before the delete call, so it is recorded whether or
                // not the delete succeeds.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, recordPT, recordEN, recordFR, recordES, loggedIdUser, "Portal");

                //------------------------------
                //Delete menu
                //------------------------------
                if (TimeTrackLogic.Logic.DbMethods.DeleteCanteenMenu(commandArgs[0]) >= 0)
                {
                    ShowAlertBox("Menu eliminado com sucesso!", "Success", "");
                    LoadInitData();
                }
                else
                {
                    ShowAlertBox("Erro ao eliminar menu!", "Error", "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete cost center: " + commandArgs[0], ex);
            ShowAlertBox("Erro ao eliminar menu!", "Error", "");
        }
    }

    //---------------------------------
    //BUTTON PRINT EXCEL  to create excel
    //--------------------------------
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no loaded rows the click does nothing and shows no message.
            if (dtCanteenMenu != null && dtCanteenMenu.Rows.Count > 0)
            {
                //---------------------------------------
                // Create Excel
                //---------------------------------------
                //Generate the report
                string k = Server.MapPath("~");
                // MapPath may or may not end in a backslash, so one is added to build the file
                // path consistently.
                if (!k.EndsWith("\\")) //If not we need to had them
                {
                    k += "\\";
                }

                // The name has the pattern Pratos_yyyy-MM-dd_HHmmss_<guid>.xlsx, so two exports
                // never share a file, and the Downloads\Excel folder must already exist.
                string fileName = k + "Downloads\\Excel" + "\\Pratos_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
                
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook wb = new XLWorkbook())
                {
               
                // Only the name column is exported, under the localized Name header, into a sheet
                // named Pratos.
                DataTable dtNew = new DataTable();
                dtNew.Columns.Add(Resx.Name, typeof(string));
                for (int i = 0; i < dtCanteenMenu.Rows.Count; i++)
                {
                    dtNew.Rows.Add(dtCanteenMenu.Rows[i]["name"].ToString());
                }
                wb.Worksheets.Add(dtNew, "Pratos");
                // Column widths fit the content of the first and only worksheet before it is
                // saved.
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(fileName);
                }
                //---------------------------------
                //OPEN FILE
                //---------------------------------
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                // The browser opens the file through PortalUrl plus the same Downloads/Excel
                // folder, written with forward slashes as a URL. The script is registered as a
                // startup script so it runs after this response, partial postbacks included.
                if (fileInfo.Exists)
                {                    
                    string retStr = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open(" + "'" + retStr + "'" + ",'_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while building, saving or opening the file is logged and reported to the
            // user as an export error.
            time.track.utils.Shared.Log.Error("Error export canteen menus: " + ex.Message, ex);
            ShowAlertBox("Erro ao exportar menus!", "Error", "");
        }
    }
    
}
