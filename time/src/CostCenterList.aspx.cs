/*
 * Lists cost centers in a DevExpress grid with edit, delete and Excel export, each governed by the
 * user's function permissions. Page_Load first localizes the page and hides the New button and the
 * edit or delete columns the user has no rights for. On the first request it writes an audit entry
 * and a log record, then calls LoadInitData, which fetches the cost centers, drops the row with
 * one fixed id and stores the table in sessionDataTableCostCenter. Postbacks and callbacks rebind
 * the grid from that stored table instead of querying again. A delete refreshes both the stored
 * table and the AllAuxTab cost-center list, and the export reads only the stored table.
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

public class AuxiliaryTables_CostCenterList : BasePage {

    /// <summary>
    /// delete, yes and no take the localized confirmation question and button captions in
    /// loadLanguageResources on every request; nothing in this class reads them back.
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
            // A null TimeTrackLogic is handled as an expired session, and the login redirect is
            // given the current local path.
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            } else {
                //Loads language strings
                loadLanguageResources();

                // check if user is allowed
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenter))
                {
                    // Without the view function, the alert points to HomeUrl and the return skips
                    // the audit, the log and all data binding. The captions were already set
                    // above.
                    ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                    return;
                }

                //CHECK PERMISSIONS
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate))
                {
                    // Lacking only the create function hides the New button, but the list is still
                    // shown.
                    ButtonNew.Visible = false;
                }

                // The audit, the log and the database query run only on the initial request, never
                // on postbacks or callbacks.
                if (!IsCallback && !IsPostBack) {
                    //Adds traces to the database
                    String DescLogPT = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Search", "PT") + " " + Shared.Rm_GetString("CostCenters", "PT"));
                    // Each language's audit text is the ViewPage pattern filled with the Search
                    // and CostCenters strings for that language.
                    String DescLogEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Search", "EN") + " " + Shared.Rm_GetString("CostCenters", "EN"));
                    String DescLogFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Search", "FR") + " " + Shared.Rm_GetString("CostCenters", "FR"));
                    String DescLogES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Search", "ES") + " " + Shared.Rm_GetString("CostCenters", "ES"));
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, DescLogPT, DescLogEN, DescLogFR, DescLogES, this.loggedIdUser, "Portal");

                    //Save the information to the database log.
                    this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, Request.Url.AbsolutePath);

                    LoadInitData();
                }

                // Rebinds from whatever LoadInitData or the delete handler last stored, without a
                // new query. If nothing was stored, for example because the first load found zero
                // rows, the grid stays unbound.
                if (IsCallback || IsPostBack) {
                    // restore "session" dataTable
                    if (sessionDataTableCostCenter != null) {
                        //Bind the DateTable into the Grid
                        ASPxGridView1.DataSource = sessionDataTableCostCenter;
                        ASPxGridView1.DataBind();
                    }
                }
            }
        } catch (Exception ex) {
            // When UseCloud is set, the message is prefixed with AccountID left-aligned and padded
            // to 20 characters. Every failure then ends in the same redirect as an expired
            // session.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Runs on every request before the permission check, so captions and column visibility are
    /// reapplied on each postback.
    /// </summary>
    private void loadLanguageResources(){

        setLanguageFromSelect();
        //LGLITERAIS
        Label28.Text = Resx.CostCenter;
        ButtonNew.Text = Resx.New;

        // Columns are found by Name, not by position. Every column is cast to
        // GridViewDataTextColumn, so a column of any other type makes the cast throw and sends
        // Page_Load into its catch.
        for (var i = 0; i < ASPxGridView1.Columns.Count; i++) {
            if (((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("name")) {
                ((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Caption = Resx.Name;
            }
            if (((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("description")) {
                ((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Caption = Resx.Description;
            }
            if (((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("edit")) {
                ((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Caption = Resx.Edit;
                // Without the update function the edit column is hidden; its caption is still set
                // first.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterUpdate))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
            }
            if (((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Name.Equals("delete")) {
                ((DevExpress.Web.GridViewDataTextColumn) ASPxGridView1.Columns[i]).Caption = Resx.Delete;
                // Without the delete function the delete column is hidden in the same way.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterDelete))
                {
                    ((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
                }
            }
        }

        // Summary.Text is assigned again a few lines below, and that later Page02Records value is
        // the one that stays.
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
    /// Shows the list only when at least one row remains after the fixed-id row is removed. With
    /// zero rows, neither the stored table nor the grid is touched.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dataTableCostCenter = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(this.loggedIdUser);//Gets ALL the Cost Center
        // DataTable.Select filters on idCostCenter. Only the first matching row is removed, and a
        // table without that id is kept whole.
        DataRow[] NCCRows = dataTableCostCenter.Select("idCostCenter = '623e6c22-5f51-469d-851e-818b95d5bf32'"); //Search for the NCC Cost Center Row
        if (NCCRows.Length > 0) dataTableCostCenter.Rows.Remove(NCCRows[0]); //Remove the NCC Cost Center
        if (dataTableCostCenter != null && dataTableCostCenter.Rows.Count > 0)
        {
            sessionDataTableCostCenter = dataTableCostCenter; //Save the Datatable without "NCC Cost Center" into a session

            //Bind the DateTable into the Grid
            ASPxGridView1.DataSource = sessionDataTableCostCenter;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e) 
    {
        // Goes to the details page without an idCostCenter query parameter, unlike the edit
        // command below.
        this.Page.Response.Redirect("~/AuxiliaryTables/CostCenterDetails.aspx");
    }

    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument holds only the id here, while the delete command passes id and name.
        string idCostCenter = e.CommandArgument.ToString(); //Cost Center ID
        Response.Redirect("~/AuxiliaryTables/CostCenterDetails.aspx?idCostCenter=" + idCostCenter);
    }

    //Delete Cost Center
    protected void ImageDeleteCostCenter_Command(object sender, CommandEventArgs e)
    {
        // The form field can carry several comma-separated answers, and only the last one is
        // compared. For example, "a,b" proceeds only if "b" equals Resx.Confirm.
        string[] confirm_value = Request.Form["confirm_value"].Split(',');
        // For example, "42;Sales" splits into ["42","Sales"]: element 0 is passed to the delete
        // and element 1 is used in the texts.
        string[] strCostCenterArg = e.CommandArgument.ToString().Split(';'); //Details: Cost Center ID (Position cell[0]) + Cost Center Name (Position cell[1])
        try
        {
            // If the last answer is anything other than the confirm caption, nothing happens, not
            // even an alert.
            if (confirm_value[confirm_value.Length - 1].Equals(Resx.Confirm)) {
                //Adds traces to the database
                String DescLogPT = String.Format(Shared.Rm_GetString("CostCenter", "PT") + " {0}", strCostCenterArg[1]);
                String DescLogEN = String.Format(Shared.Rm_GetString("CostCenter", "EN") + " {0}", strCostCenterArg[1]);
                String DescLogFR = String.Format(Shared.Rm_GetString("CostCenter", "FR") + " {0}", strCostCenterArg[1]);
                String DescLogES = String.Format(Shared.Rm_GetString("CostCenter", "ES") + " {0}", strCostCenterArg[1]);
                // The audit entry is written before the delete is attempted, so it is recorded
                // even when the delete fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, DescLogPT, DescLogEN, DescLogFR, DescLogES, this.loggedIdUser, "Portal");

                //Delete Cost Center Method
                if(TimeTrackLogic.Logic.DbMethods.DelCentrosCusto(strCostCenterArg[0]) == 0) {
                    // A return of 0 counts as success. The AllAuxTab cost-center list is reloaded
                    // in full and still includes the fixed-id row that the grid hides.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(this.loggedIdUser);
                    ShowAlertBox(Resx.CostCentersSuccessfullyChanged, "Success", "");
                    
                    //Since the details are changed, need to reload the datagrid
                    DataTable dtCC = TimeTrackLogic.Logic.DbMethods.GetAllCentrosCusto(this.loggedIdUser);//Gets ALL the Cost Center
                    // A second query reloads the grid and drops the fixed-id row again, as
                    // LoadInitData does. Unlike LoadInitData, the table is stored and bound even
                    // when it is empty.
                    DataRow[] NCCRows = dtCC.Select("idCostCenter = '623e6c22-5f51-469d-851e-818b95d5bf32'"); //Search for the NCC Cost Center Row
                    if (NCCRows.Length > 0) dtCC.Rows.Remove(NCCRows[0]); //Remove the NCC Cost Center
                    sessionDataTableCostCenter = dtCC;
                    ASPxGridView1.DataSource = dtCC;
                    ASPxGridView1.DataBind();
                } else {
                    // Any non-zero result leaves the grid and the stored table unchanged and
                    // reports the cost center by name.
                    ShowAlertBox(Resx.TheCostCenter + " " + strCostCenterArg[1] + " " + Resx.NotBeenDeleted, "Error", "");
                }
            } 
        } catch (Exception ex) {
            // Log the error into the Log file
            time.track.utils.Shared.Log.Error("Error delete cost center: " + strCostCenterArg[0], ex);
            // Exceptions from the audit, the delete or the reload all end in the same alert as a
            // non-zero result.
            ShowAlertBox(Resx.TheCostCenter + " " + strCostCenterArg[1] + " " + Resx.NotBeenDeleted, "Error", "");
        }
    }

    //Export data grid to Excel
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        try {
            // The export reads the stored table, not the grid, so grid sorting or filtering has no
            // effect on it. With no stored rows, nothing happens.
            if (sessionDataTableCostCenter != null && sessionDataTableCostCenter.Rows.Count > 0) {

                string ServerPath = Server.MapPath("~");

                if (!ServerPath.EndsWith("\\")) {
                    ServerPath += "\\";
                }
                string FilePath = ServerPath + "Downloads\\Excel";
                // The name is the localized title, an underscore, a timestamp in yyyy-MM-dd_HHmmss
                // form and .xlsx. Two exports within the same second produce the same path.
                string FileName = FilePath + "\\" + Resx.CostCenter + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                using (var workbook = new XLWorkbook()) {

                // A separate table with only localized Name and Description headers keeps
                // idCostCenter and any other stored columns out of the sheet.
                DataTable table = new DataTable();
                table.Columns.Add(Resx.Name, typeof(string));
                table.Columns.Add(Resx.Description, typeof(string));

                for (var i = 0; i < sessionDataTableCostCenter.Rows.Count; i++) {
                    table.Rows.Add(sessionDataTableCostCenter.Rows[i]["name"].ToString(),
                                    sessionDataTableCostCenter.Rows[i]["description"].ToString());
                }

                // Adding a DataTable writes its column names as the header row, under a sheet
                // named after the localized title.
                workbook.Worksheets.Add(table, Resx.CostCenter);

                // Worksheet(1) is the single sheet just added. Its column widths are fitted to the
                // contents.
                workbook.Worksheet(1).Columns().AdjustToContents();

                workbook.SaveAs(FileName);
                }
                FileInfo finalfile = new FileInfo(FileName);
                if (finalfile.Exists) {
                    // The browser opens the file at PortalUrl plus the same relative folder, so
                    // that URL and the disk path have to refer to the same place.
                    string fullFilePath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + finalfile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fullFilePath + "','_blank');", true);
                }
            }
        }
        catch (Exception ex) {
            // Export errors are only logged, and the user sees no alert.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
}
