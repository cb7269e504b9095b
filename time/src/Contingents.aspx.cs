/*
 * Lists contingent records in a DevExpress grid. Users with the right permissions can open the
 * details page to create or edit one, delete one after confirming, and export the list to Excel.
 * Page_Load checks the logic object and the user's function rights, then localizes the captions.
 * On the first request it also writes an audit entry and fills the grid through LoadInitData.
 * LoadInitData and the delete handler both rebuild sessionDataTableContingents2 from
 * getAllContingent, adding the calcValuesText, daysOrHoursText and periodText columns that the
 * grid and the export read. Later postbacks and callbacks rebind the grid from that stored table
 * instead of querying again.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using time.track.logic;
using time.track.utils;
using ClosedXML.Excel;
using System.IO;
using time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_Contingents : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation prompt, filled on every request by
    /// loadLanguageResources. yes holds the same Confirm text that ImageDeleteContigents_Command
    /// compares with the posted confirm_value.
    /// </summary>
    public string delete, yes, no;
    /// <summary>
    /// Runs on every request, and the order of steps matters. The TimeTrackLogic null check comes
    /// before anything that uses it. Language resources load before the permission alert so its
    /// text is localized. The audit and the initial load happen only on a request that is neither a
    /// postback nor a callback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing logic object is treated as an expired session: the user goes to login with
            // the current path passed along, and nothing else runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            loadLanguageResources();

            // Without the view function the page shows a warning pointing to HomeUrl, and the
            // return skips the audit, the logging and the data load.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingents))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            // The Create right only controls whether the New button is shown; the edit and delete
            // columns are handled separately in loadLanguageResources.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsCreate))
                ButtonNew.Visible = false;

            if (!IsCallback && !IsPostBack)
            {
                // Builds the same audit text in Portuguese, English, French and Spanish. Each one
                // uses the ViewPage template with the Search and Contingents texts, joined by a
                // space, as its argument.
                string msgPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Contingents", "PT"));
                string msgEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Contingents", "EN"));
                string msgFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Contingents", "FR"));
                string msgES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Contingents", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");
                // SaveLog records the visited path with the user and account. LoadInitData then
                // fills the grid, so the database is queried for the list only on the first load.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }

            // The grid keeps no data source between requests, so every postback or callback
            // rebinds it to the table built earlier. If that table was never set because the first
            // query returned nothing, the grid is left unbound.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableContingents2 != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableContingents2;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is left-aligned in a 20-character field ahead of the
            // message, so "A1" becomes "A1" followed by 18 spaces; otherwise only the message is
            // logged. Any exception here, not only an expired session, ends with the login
            // redirect.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Sets page and grid texts from the Resx resources and hides the grid columns the user has no
    /// rights for. Page_Load calls it on every request, postbacks included.
    /// </summary>
    private void loadLanguageResources()
    {
        // Runs before any Resx text is read below, so the captions follow the language it selects.
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.Contingents;

        ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        // Columns are matched by Name, not by position, so reordering them in the markup keeps the
        // captions correct. Every column is cast to GridViewDataTextColumn to read that name.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Code;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Description;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("calcValuesText"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.CalcType;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("daysOrHoursText"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.DaysOrHours;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("fixedValue"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.ValueFix;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("periodText"))
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Period;
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;
                // Without the Update right the edit column is hidden; its handler only redirects
                // to the details page.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsUpdate))
                    ASPxGridView1.Columns[i].Visible = false;
            }
            if (((DevExpress.Web.GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Delete;
                // Hiding the delete column only changes what is shown.
                // ImageDeleteContigents_Command checks the same Delete right again before doing
                // anything.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsDelete))
                    ASPxGridView1.Columns[i].Visible = false;
            }
        }


        //localize grid pagination
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;

        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;

        ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        // This replaces the NoDataForPages text assigned to Summary.Text earlier in this method,
        // so Page02Records is the value the pager keeps.
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        // yes must stay equal to the Confirm resource, or no delete will pass the check in
        // ImageDeleteContigents_Command.
        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    /// <summary>
    /// Queries all contingents, stores them in sessionDataTableContingents2 with three added
    /// display columns, then binds the grid. If the query returns null or no rows, the stored table
    /// is left as it was and the grid is not bound.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dtContingents = TimeTrackLogic.Logic.DbMethods.getAllContingent();
        if (dtContingents != null && dtContingents.Rows.Count > 0)
        {
            sessionDataTableContingents2 = dtContingents;
            // Adds a display column beside the numeric calcValues code. Codes are compared through
            // ToString, so they match whether the database returns numbers or strings. A
            // calcValues of 2 becomes the ExtraHoursSunday text. A code outside 1 to 5 leaves the
            // cell null, which the grid and the export show as empty.
            sessionDataTableContingents2.Columns.Add("calcValuesText", typeof(string));
            for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
            {
                if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "1")
                    sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.Fixed;
                else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "2")
                    sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHoursSunday;
                else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "3")
                    sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHoursUtilDays;
                else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "4")
                    sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHours;
                else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "5")
                    sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.FlexBalance;
            }

            // daysOrHours has only two codes: 1 maps to Days and 2 to Hours, and any other value
            // leaves daysOrHoursText null.
            sessionDataTableContingents2.Columns.Add("daysOrHoursText", typeof(string));
            for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
            {
                if (sessionDataTableContingents2.Rows[i]["daysOrHours"].ToString() == "1")
                    sessionDataTableContingents2.Rows[i]["daysOrHoursText"] = time.track.logic.Resources.Localization.Resx.Days;
                else if (sessionDataTableContingents2.Rows[i]["daysOrHours"].ToString() == "2")
                    sessionDataTableContingents2.Rows[i]["daysOrHoursText"] = time.track.logic.Resources.Localization.Resx.Hours;
            }

            // period codes run from 1 (Monthly) to 7 (NoLimit). For example, 3 gives the Quarterly
            // text and 6 the CivilYear text.
            sessionDataTableContingents2.Columns.Add("periodText", typeof(string));
            for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
            {
                if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "1")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Monthly;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "2")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Bimestral;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "3")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Quarterly;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "4")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Semester;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "5")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Annual;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "6")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.CivilYear;
                else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "7")
                    sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.NoLimit;
            }

            // The same table is reused by later postbacks in Page_Load and by the Excel export.
            ASPxGridView1.DataSource = sessionDataTableContingents2;
            ASPxGridView1.DataBind();
        }
    } 

    /// <summary>
    /// Opening the details page without an idContingent query value starts a new contingent.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/AuxiliaryTables/ContingentsDetails.aspx");
    }
    /// <summary>
    /// The command argument is used as the contingent id and passed unchanged as the idContingent
    /// query value, which opens the details page for that record.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string idCostCenter = e.CommandArgument.ToString();
        Response.Redirect("~/AuxiliaryTables/ContingentsDetails.aspx?idContingent=" + idCostCenter);
    }
    /// <summary>
    /// Deletes one contingent after checking the Delete right and the user's confirmation, then
    /// reloads the list. The command argument holds the id and the name separated by a semicolon.
    /// For example, "12;Vacation" gives args[0] = "12" for the delete and args[1] = "Vacation" for
    /// the messages.
    /// </summary>
    protected void ImageDeleteContigents_Command(object sender, CommandEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsDelete))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", "");
            return;
        }
        // confirm_value may hold several comma-separated answers, and only the last one counts. If
        // it is not the localized Confirm text, the method ends without deleting, auditing or
        // showing a message.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        string[] args = e.CommandArgument.ToString().Split(';');
        try
        {
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                // Each language's audit text is that language's Contingent label, a space, then
                // the record name from args[1].
                string msgPT = string.Format(time.track.logic.Shared.Rm_GetString("Contingent", "PT") + " {0}", args[1]);
                string msgEN = string.Format(time.track.logic.Shared.Rm_GetString("Contingent", "EN") + " {0}", args[1]);
                string msgFR = string.Format(time.track.logic.Shared.Rm_GetString("Contingent", "FR") + " {0}", args[1]);
                string msgES = string.Format(time.track.logic.Shared.Rm_GetString("Contingent", "ES") + " {0}", args[1]);

                // The delete audit is written before deleteContingent runs, so it is recorded even
                // when the delete then returns something other than 1 or throws.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, msgPT, msgEN, msgFR, msgES, loggedIdUser, "Portal");
                // Only a result of exactly 1 counts as success; any other value shows the
                // NotBeenDeleted error with the record name.
                if (TimeTrackLogic.Logic.DbMethods.deleteContingent(args[0]) == 1)
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
                    // Rebuilds the stored table the same way LoadInitData does, so the grid and a
                    // later export reflect the removal. Unlike LoadInitData, an empty result still
                    // replaces the table and rebinds the grid. Deleting the last contingent
                    // therefore leaves an empty grid rather than the old rows.
                    DataTable dtContingents = TimeTrackLogic.Logic.DbMethods.getAllContingent();
                    if (dtContingents != null)
                    {
                        sessionDataTableContingents2 = dtContingents;
                        sessionDataTableContingents2.Columns.Add("calcValuesText", typeof(string));
                        for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
                        {
                            if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "1")
                                sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.Fixed;
                            else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "2")
                                sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHoursSunday;
                            else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "3")
                                sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHoursUtilDays;
                            else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "4")
                                sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.ExtraHours;
                            else if (sessionDataTableContingents2.Rows[i]["calcValues"].ToString() == "5")
                                sessionDataTableContingents2.Rows[i]["calcValuesText"] = time.track.logic.Resources.Localization.Resx.FlexBalance;
                        }

                        sessionDataTableContingents2.Columns.Add("daysOrHoursText", typeof(string));
                        for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
                        {
                            if (sessionDataTableContingents2.Rows[i]["daysOrHours"].ToString() == "1")
                                sessionDataTableContingents2.Rows[i]["daysOrHoursText"] = time.track.logic.Resources.Localization.Resx.Days;
                            else if (sessionDataTableContingents2.Rows[i]["daysOrHours"].ToString() == "2")
                                sessionDataTableContingents2.Rows[i]["daysOrHoursText"] = time.track.logic.Resources.Localization.Resx.Hours;
                        }

                        sessionDataTableContingents2.Columns.Add("periodText", typeof(string));
                        for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
                        {
                            if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "1")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Monthly;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "2")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Bimestral;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "3")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Quarterly;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "4")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Semester;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "5")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.Annual;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "6")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.CivilYear;
                            else if (sessionDataTableContingents2.Rows[i]["period"].ToString() == "7")
                                sessionDataTableContingents2.Rows[i]["periodText"] = time.track.logic.Resources.Localization.Resx.NoLimit;
                        }

                        ASPxGridView1.DataSource = sessionDataTableContingents2;
                        ASPxGridView1.DataBind();
                    }
                }
                else
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.Contingent + " " + args[1] + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
            }
        }
        catch (Exception ex)
        {
            // The log names the id from args[0], while the user sees a NotBeenDeleted message
            // without the record name.
            Shared.Log.Error("Error delete cost center: " + args[0], ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.Contingent + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, "Error", "");
        }
    }
    /// <summary>
    /// Writes the stored grid rows to an .xlsx file under the site's Downloads\Excel folder and
    /// opens it in a new browser window. Nothing happens when the table is null or empty. Any error
    /// is only logged, so the user sees no message.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (sessionDataTableContingents2 != null && sessionDataTableContingents2.Rows.Count > 0)
            {
                #region PATHS
                string path = Server.MapPath("~");
                // MapPath may return the root with or without a trailing backslash. Adding one
                // when it is missing keeps the root and "Downloads" from running together.
                if (!path.EndsWith("\\"))
                    path += "\\";

                string path2 = path + "Downloads\\Excel";
                // The file name is the localized Contingents text, an underscore, and the current
                // local time in yyyy-MM-dd_HHmmss form, with the .xlsx extension. Exports made in
                // different seconds therefore get separate files.
                string fileName = path2 + "\\" + time.track.logic.Resources.Localization.Resx.Contingents + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                Shared.Log.Debug("FileName: " + fileName);
                #endregion

                using (XLWorkbook wb = new XLWorkbook())
                {

                // A separate table with localized headers is built so the sheet shows translated
                // column titles and only the seven displayed fields. It reads the text columns
                // added in LoadInitData rather than the raw codes.
                DataTable dt = new DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Code, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Description, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.CalcType, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.DaysOrHours, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.ValueFix, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Period, typeof(string));

                // Each value goes through ToString, so null cells such as an unmapped code become
                // empty strings in the sheet.
                for (int i = 0; i < sessionDataTableContingents2.Rows.Count; i++)
                    dt.Rows.Add(sessionDataTableContingents2.Rows[i]["name"].ToString(),
                                sessionDataTableContingents2.Rows[i]["code"].ToString(),
                                sessionDataTableContingents2.Rows[i]["description"].ToString(),
                                sessionDataTableContingents2.Rows[i]["calcValuesText"].ToString(),
                                sessionDataTableContingents2.Rows[i]["daysOrHoursText"].ToString(),
                                sessionDataTableContingents2.Rows[i]["fixedValue"].ToString(),
                                sessionDataTableContingents2.Rows[i]["periodText"].ToString());

                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.Contingents);
                // AdjustToContents widens each column of the first sheet to fit its longest value.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);
                }

                FileInfo fi = new FileInfo(fileName);
                // The link is built only if the file exists after saving. Its URL is PortalUrl
                // plus the same Downloads/Excel folder, so the file must be reachable under that
                // web path.
                if (fi != null && fi.Exists)
                {
                    String href = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    // The script runs once the response reaches the browser and opens the file in
                    // a new tab. Registering under the key "OpenWindow" keeps it to one copy per
                    // request for this page type.
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + href + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }
}
