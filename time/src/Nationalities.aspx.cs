/*
 * Lists nationalities in a grid with create, edit, delete and Excel export, each shown or allowed
 * according to the user's function ids. The first request writes an audit entry, then LoadInitData
 * fetches all nationalities, drops one fixed id and stores the table in
 * sessionDataTableCostCenter2. Every callback or postback rebinds the grid from that stored table.
 * Deleting refreshes Parameters.AllAuxTab.Nationalities and stores a new filtered table, and the
 * export reads whatever table is stored at that moment.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using DevExpress.Web;
using ClosedXML.Excel;
using Localization = time.track.logic.Resources.Localization;
using Logic = time.track.logic;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_Nationalities : BasePage {
    /// <summary>
    /// Localized texts for the delete confirmation; yes holds the same Confirm text that
    /// ImageDeleteNationalities_Command compares against.
    /// </summary>
    public string delete, yes, no;

    protected void Page_Load(object sender, EventArgs e) {
        try {
            if (TimeTrackLogic == null) {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Runs on every request and before the access check, so grid captions and column
            // visibility are set again each time.
            loadLanguageResources();

            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalities)) {
                ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // Without the create function the page still opens, but the New button is hidden.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesCreate)) {
                ButtonNew.Visible = false;
            }

            if (!IsCallback && !IsPostBack) {
                string description1 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "PT"), Logic.Shared.Rm_GetString("Search", "PT") + " " + Logic.Shared.Rm_GetString("Nationalities", "PT"));
                string description2 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "EN"), Logic.Shared.Rm_GetString("Search", "EN") + " " + Logic.Shared.Rm_GetString("Nationalities", "EN"));
                string description3 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "FR"), Logic.Shared.Rm_GetString("Search", "FR") + " " + Logic.Shared.Rm_GetString("Nationalities", "FR"));
                string description4 = string.Format(Logic.Shared.Rm_GetString("ViewPage", "ES"), Logic.Shared.Rm_GetString("Search", "ES") + " " + Logic.Shared.Rm_GetString("Nationalities", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");


                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                LoadInitData();
            }

            // The grid gets its data source back on each callback and postback, so paging, sorting
            // or grouping works on the stored table without a new database query.
            if (IsCallback || IsPostBack) {
                if (sessionDataTableCostCenter2 != null) {
                    ASPxGridView1.DataSource = sessionDataTableCostCenter2;
                    ASPxGridView1.DataBind();
                }
            }
        } catch (Exception error) {
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources() {
        setLanguageFromSelect();

        Label28.Text = Localization.Resx.Nationalities;
        ButtonNew.Text = Localization.Resx.New;

        // Every grid column is cast to GridViewDataTextColumn, so a column of another type throws
        // here, and Page_Load's catch then redirects to the login page.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++) {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Localization.Resx.Name;

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit")) {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Localization.Resx.Edit;
                // A missing update or delete function hides the matching column, so that row
                // action is not offered in the grid.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesUpdate))
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
            }

            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete")) {
                ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Caption = Localization.Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesDelete))
                    ((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Visible = false;
            }
        }
        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.NoDataForPages;
        ASPxGridView1.SettingsText.GroupPanel = Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = Localization.Resx.NoData;
        ASPxGridView1.SettingsLoadingPanel.Text = Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = Localization.Resx.Previous;

        delete = Localization.Resx.DeleteQuestion;
        yes = Localization.Resx.Confirm;
        no = Localization.Resx.Cancel;
    }


    /// <summary>
    /// Only the first row with that idNationality is removed; the delete handler writes the full
    /// list, including that row, back to Parameters.AllAuxTab.Nationalities.
    /// </summary>
    private void LoadInitData() {
        DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllNationalities();
        DataRow[] drName = dt.Select("idNationality = '56a231af-85fe-4511-aca6-8a823a0ee22a'");
        if (drName.Length > 0)
            dt.Rows.Remove(drName[0]);

        // An empty result is still bound, so the session table never keeps an earlier list.
        if (dt != null) {
            sessionDataTableCostCenter2 = dt;
            ASPxGridView1.DataSource = sessionDataTableCostCenter2;
            ASPxGridView1.DataBind();
        }
    }

    protected void ButtonNew_Click(object sender, EventArgs e) {
        this.Page.Response.Redirect("~/AuxiliaryTables/NationalitiesDetails.aspx");
    }

    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e) {
        // CommandArgument carries the nationality id, which is passed on as the idNationality
        // query value.
        string id = e.CommandArgument.ToString();

        Response.Redirect("~/AuxiliaryTables/NationalitiesDetails.aspx?idNationality=" + id);
    }

    protected void ImageDeleteNationalities_Command(object sender, CommandEventArgs e) {
        // confirm_value may hold several comma-separated answers, and only the last one counts, so
        // a value ending in the Confirm text deletes while any other ending does nothing.
        string[] optionConfirm = Request.Form["confirm_value"].Split(',');
        // CommandArgument is expected as "id;name": columns[0] goes to delNationality, and
        // columns[1] only names the entry in audit and alert texts.
        string[] columns = e.CommandArgument.ToString().Split(';');
        try {
            if (optionConfirm[optionConfirm.Length - 1] == Localization.Resx.Confirm) {
                string description1 = string.Format(Logic.Shared.Rm_GetString("Nationalities", "PT") + " {0}", columns[1]);
                string description2 = string.Format(Logic.Shared.Rm_GetString("Nationalities", "EN") + " {0}", columns[1]);
                string description3 = string.Format(Logic.Shared.Rm_GetString("Nationalities", "FR") + " {0}", columns[1]);
                string description4 = string.Format(Logic.Shared.Rm_GetString("Nationalities", "ES") + " {0}", columns[1]);
                // The audit entry is written before delNationality runs, so it is recorded even
                // when the deletion then fails.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete,
                                                                            description1, description2, description3, description4,
                                                                            loggedIdUser, "Portal");

                if (TimeTrackLogic.Logic.DbMethods.delNationality(columns[0]) == 0) {
                    // The shared cache gets the unfiltered list, while the grid below gets a
                    // second query with the fixed id removed again.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.Nationalities = TimeTrackLogic.Logic.DbMethods.getAllNationalities();
                    ShowAlertBox(Localization.Resx.ChangeWasSuccessful, "Success");
                    DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllNationalities();
                    DataRow[] drName = dt.Select("idNationality = '56a231af-85fe-4511-aca6-8a823a0ee22a'");
                    if (drName.Length > 0)
                        dt.Rows.Remove(drName[0]);

                    // As in LoadInitData, an empty result is still bound here, so deleting the
                    // last entry clears the grid.
                    if (dt != null) {
                        sessionDataTableCostCenter2 = dt;
                        ASPxGridView1.DataSource = sessionDataTableCostCenter2;
                        ASPxGridView1.DataBind();
                    }
                } else {
                    ShowAlertBox(Localization.Resx.Nationality + " " + columns[1] + " " + Localization.Resx.NotBeenDeleted, "Error");
                }
            }
        } catch (Exception ex) {
            // Exceptions, including a CommandArgument without ';', are logged with the id and
            // reported as a generic not-deleted alert.
            Shared.Log.Error("Error delete cost center: " + columns[0], ex);
            ShowAlertBox(Localization.Resx.Nationality + " " + Localization.Resx.NotBeenDeleted, "Error");
        }
    }//ImageDeleteNationalities_Command

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e) {
        try {
            // Nothing is exported when no table is stored or it has no rows.
            if (sessionDataTableCostCenter2 != null && sessionDataTableCostCenter2.Rows.Count > 0) {
                string path = Server.MapPath("~");
                if (!path.EndsWith(@"\"))
                    path += @"\";
                string pathDownloadsExcel = path + "Downloads\\Excel";
                // The file name is the localized title plus the current time to the second, under
                // Downloads\Excel in the site root.
                string arquivoPDF = pathDownloadsExcel + "\\" + Localization.Resx.Nationalities + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                Shared.Log.Debug("FileName: " + arquivoPDF);

                using (XLWorkbook objXLWorkbook = new XLWorkbook()) {

                // Only the name column is copied, under a localized header, into a new table that
                // becomes the single worksheet.
                DataTable dt = new DataTable();

                dt.Columns.Add(Localization.Resx.Name, typeof(string));

                for (int r = 0; r < sessionDataTableCostCenter2.Rows.Count; r++) {
                    dt.Rows.Add(new Object[] {
                        sessionDataTableCostCenter2.Rows[r]["name"].ToString()
                    });
                }
                objXLWorkbook.Worksheets.Add(dt, Localization.Resx.Nationalities);
                // Widens the sheet's columns to fit their contents.
                objXLWorkbook.Worksheet(1).Columns().AdjustToContents();

                objXLWorkbook.SaveAs(arquivoPDF);
                }

                // A link opens in a new window only when the file exists on disk; its URL is
                // PortalUrl plus Downloads/Excel/ and the file name.
                FileInfo file = new FileInfo(arquivoPDF);
                if (file.Exists) {
                    string linkPdf = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + linkPdf + "','_blank');", true);
                }
            }
        } catch (Exception ex) {
            // Errors are only logged, and the user sees no alert.
            Shared.Log.Error("", ex);
        }
    }
}
