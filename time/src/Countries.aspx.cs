/*
 * Lists countries in a DevExpress grid with edit, delete and Excel export, each governed by the
 * user's function permissions. Page_Load localizes the page and hides the New button and the edit
 * or delete columns the user may not use. On the first request it audits and logs the visit, then
 * LoadInitData fetches the countries, drops the row with one fixed id and stores the table in
 * sessionDataTableCostCenter4. Postbacks and callbacks rebind the grid from that stored table. A
 * delete reloads both the stored table and the AllAuxTab country list, and the export reads only
 * the stored table.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using System.Data;
using time.track.utils;
using time.track.logic.Resources.Localization;
using time.track.logic;
using Shared = time.track.logic.Shared;

public class AuxiliaryTables_Countries : BasePage {

    /// <summary>
    /// delete, yes and no receive the localized confirmation question and button captions in
    /// loadLanguageResources on each request; no code in this class reads them.
    /// </summary>
    public string delete;
    public string yes;
    public string no;

    protected Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected DevExpress.Web.ASPxButton ButtonNew;
    protected UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    protected void Page_Load(object sender, EventArgs e) {
        try {
            // A null TimeTrackLogic is handled as an expired session, and the current local path
            // goes to the login redirect.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            } else {
                //Loads language strings
                loadLanguageResources();

                // check if user is allowed
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountries))
                {
                    // Without the view function, the return skips the audit, the log and all
                    // binding. The captions were already applied above.
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                //CHECK PERMISSIONS
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesCreate))
                {
                    // Missing only the create function hides the New button, but the list stays
                    // visible.
                    ButtonNew.Visible = false;
                }

                // Auditing, logging and the initial query happen only on the initial request.
                if (!IsCallback && !IsPostBack) {
                    //Adds traces to the database
                    String DescLogPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("Countries", "PT"));
                    // Each language's text is the ViewPage pattern filled with the Search and
                    // Countries strings for that language.
                    String DescLogEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("Countries", "EN"));
                    String DescLogFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("Countries", "FR"));
                    String DescLogES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("Countries", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, DescLogPT, DescLogEN, DescLogFR, DescLogES, this.loggedIdUser, "Portal");

                    //Save the information to the database log.
                    this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, Request.Url.AbsolutePath);

                    LoadInitData();
                }

                // Rebinds from the table last stored by LoadInitData or the delete handler,
                // without querying. If nothing was stored, the grid stays unbound.
                if (IsCallback || IsPostBack) {
                    // restore "session" dataTable
                    if (sessionDataTableCostCenter4 != null)
                    {
                        //Bind the DateTable into the Grid
                        ASPxGridView1.DataSource = sessionDataTableCostCenter4;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        } catch (Exception ex) {
            // With UseCloud set, the message is prefixed with AccountID padded to 20 characters.
            // Every failure then ends in the session-expired redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Called on every request before the permission check, so captions and column visibility are
    /// reapplied on each postback.
    /// </summary>
    private void loadLanguageResources(){

        setLanguageFromSelect();
        //LGLITERAIS
        Label28.Text = Resx.Countries;
        ButtonNew.Text = Resx.New;

        // Columns are matched by Name. Each one is cast to GridViewDataTextColumn, so a column of
        // another type throws and lands in Page_Load's catch.
        for (var i = 0; i < ASPxGridView1.Columns.Count; i++) {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Name;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit")) {
                ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Resx.Edit;
                // Without the update function the edit column is hidden after its caption is set.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesUpdate))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
            }
            if (((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("delete")) { 
                ((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Caption = Resx.Delete;
                // Without the delete function the delete column is hidden in the same way.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesDelete))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
            }
        }

        // Summary.Text is overwritten below by Page02Records.
        ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel =  Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;

        delete = Resx.DeleteQuestion;
        yes = Resx.Confirm;
        no = Resx.Cancel;
    }

    /// <summary>
    /// Stores and binds the countries only if at least one row remains after the fixed-id row is
    /// removed. Otherwise the stored table and the grid are left unchanged.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dataTable = TimeTrackLogic.Logic.DbMethods.getAllCountries(); //Gets ALL the Countries
        // Select filters on idCountry, and only the first match is removed.
        DataRow[] NRows = dataTable.Select("idCountry = '45eebe60-f844-40e1-92d5-c1cc1527b450'"); //Search for the Default Country Row
        if (NRows.Length > 0) dataTable.Rows.Remove(NRows[0]); //Remove the Default Country
        if (dataTable != null && dataTable.Rows.Count > 0) {
            sessionDataTableCostCenter4 = dataTable; //Save the Datatable without "Default Country" into a session

            //Bind the DateTable into the Grid
            ASPxGridView1.DataSource = sessionDataTableCostCenter4;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e) {
        // Goes to the details page without an idCountry parameter, unlike the edit command.
        this.Page.Response.Redirect("~/AuxiliaryTables/CountriesDetails.aspx");
    }

    /// <summary>
    /// Despite its name, this handler edits a country; CommandArgument carries only the country id.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e) {
        string idCountry = e.CommandArgument.ToString(); //Country ID
        Response.Redirect("~/AuxiliaryTables/CountriesDetails.aspx?idCountry=" + idCountry);
    }

    //Delete Country
    protected void ImageDeleteCountries_Command(object sender, CommandEventArgs e) {
        // Only the last comma-separated answer is checked. For example, "a,b" proceeds only if "b"
        // equals Resx.Confirm.
        string[] confirm_value = Request.Form["confirm_value"].Split(',');
        // For example, "7;Spain" gives id "7" at index 0 and the name at index 1.
        string[] strCountriesArg = e.CommandArgument.ToString().Split(';'); //Details: Country ID (Position cell[0]) + Country Name (Position cell[1])
        try {
            // Any other answer does nothing, without an alert.
            if (confirm_value[confirm_value.Length - 1].Equals(Resx.Confirm)) {

                //Adds traces to the database
                String DescLogPT = String.Format(Shared.Rm_GetString("Country", "PT") + " {0}", strCountriesArg[1]);
                String DescLogEN = String.Format(Shared.Rm_GetString("Country", "EN") + " {0}", strCountriesArg[1]);
                String DescLogFR = String.Format(Shared.Rm_GetString("Country", "FR") + " {0}", strCountriesArg[1]);
                String DescLogES = String.Format(Shared.Rm_GetString("Country", "ES") + " {0}", strCountriesArg[1]);
                // The audit entry precedes the delete, so it is recorded even when the delete
                // fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, DescLogPT, DescLogEN, DescLogFR, DescLogES, this.loggedIdUser, "Portal");

                //Delete Country Method
                if (TimeTrackLogic.Logic.DbMethods.delCountry(strCountriesArg[0]) == 0) {
                    // A return of 0 counts as success. The AllAuxTab country list is reloaded in
                    // full, including the fixed-id row.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Countries = TimeTrackLogic.Logic.DbMethods.getAllCountries();
                    ShowAlertBox(Resx.ChangeWasSuccessful, "Success", "");

                    //Since the details are changed, need to reload the datagrid (It also excludes the Default Country)
                    DataTable dtCountry = TimeTrackLogic.Logic.DbMethods.getAllCountries(); //Gets ALL the Countries
                    // The reload drops the fixed-id row again, as LoadInitData does, but stores
                    // the table even when it has zero rows.
                    DataRow[] NRows = dtCountry.Select("idCountry = '45eebe60-f844-40e1-92d5-c1cc1527b450'"); //Search for the Default Country Row
                    if (NRows.Length > 0) dtCountry.Rows.Remove(NRows[0]); //Remove the Default Country
                    if (dtCountry != null) {
                        sessionDataTableCostCenter4 = dtCountry; //Save the Datatable without "Default Country" into a session
                        ASPxGridView1.DataSource = sessionDataTableCostCenter4;
                        ASPxGridView1.DataBind();
                    }
                } else {
                    // A non-zero result leaves the grid and the stored table unchanged and names
                    // the country in the alert.
                    ShowAlertBox(Resx.Country + " " + strCountriesArg[1] + " " + Resx.NotBeenDeleted, "Error", "");
                }
            }
        } catch (Exception ex) {
            // Log the error into the Log file
            time.track.utils.Shared.Log.Error("Error delete cost center: " + strCountriesArg[0], ex);
            // Unlike the non-zero branch, this alert omits the country name.
            ShowAlertBox(Resx.Country + " " + Resx.NotBeenDeleted, "Error", "");
        }
    }

    //Export data grid to Excel
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        try {
            // The export works from the stored table, ignoring any grid sorting or filtering, and
            // does nothing when there are no rows.
            if (sessionDataTableCostCenter4 != null && sessionDataTableCostCenter4.Rows.Count > 0) {

                string ServerPath = Server.MapPath("~");

                if (!ServerPath.EndsWith("\\")) {
                    ServerPath += "\\";
                }
                string FilePath = ServerPath + "Downloads\\Excel";
                // The file name is the localized Countries title, an underscore, a
                // yyyy-MM-dd_HHmmss timestamp and .xlsx, so exports within the same second share a
                // path.
                string FileName = FilePath + "\\" + Resx.Countries + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                using (var workbook = new XLWorkbook()) {

                // A new table with a single localized Name column keeps idCountry and any other
                // stored columns out of the sheet.
                DataTable table = new DataTable();
                table.Columns.Add(Resx.Name, typeof(string));

                for (var i = 0; i < sessionDataTableCostCenter4.Rows.Count; i++) {
                    table.Rows.Add(sessionDataTableCostCenter4.Rows[i]["name"].ToString());
                }

                // The DataTable's column name becomes the header row of a sheet named after the
                // localized title.
                workbook.Worksheets.Add(table, Resx.Countries);

                // Worksheet(1) is the only sheet added, and its columns are sized to their
                // contents.
                workbook.Worksheet(1).Columns().AdjustToContents();

                workbook.SaveAs(FileName);
                }
                FileInfo finalfile = new FileInfo(FileName);
                if (finalfile.Exists) {
                    // The URL is PortalUrl plus the same relative folder the file was saved in.
                    string fullFilePath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finalfile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fullFilePath + "','_blank');", true);
                }
            }
        }
        catch (Exception ex) {
            // Errors are logged and the user is also shown a generic alert.
            time.track.utils.Shared.Log.Error("Error export countries: " + ex.Message, ex);
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }
}
