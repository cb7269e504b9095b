/*
 * Shows all operational requirements in a DevExpress grid, with links to the details page for
 * creating or editing, a confirmed delete action and an Excel export. Page_Load checks the session
 * and the page permission, localizes captions and hides the New button and the edit and delete
 * columns according to the user's functions. On the first request only, it writes a view audit and
 * log entry and loads rows into sessionDataTableOperReq. Later postbacks and callbacks rebind the
 * grid from that session table instead of the database, and the export reads it too. Deleting
 * refreshes the shared AllAuxTab.OperationalRequirements table that the details page uses for its
 * duplicate-name check.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;

public partial class AuxiliaryTables_OperationalRequirements : BasePage
{
    /// <summary>
    /// Confirmation texts set on every request by loadLanguageResources; yes holds Resx.Confirm,
    /// the same text the delete handler compares the posted answer against.
    /// </summary>
    public string delete;
    public string yes;
    public string no;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is handled as an expired session, and return stops the rest of
            // the load after the redirect.
            if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; }
            loadLanguageResources();

            // Without the page function the user gets a warning that leads to HomeUrl, and return
            // skips all data loading.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirements))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, ResultType.Warning.ToString(), this.HomeUrl);
                return;
            }
            //Hide button new
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsCreate))
            {
                ButtonNew.Visible = false;
            }
            // Only the first plain request writes the audit and log entry and queries the
            // database, so paging or deleting does not add view audits.
            if (!IsCallback && !IsPostBack)
            {
                // addSystemAudit takes one text per language, so the ViewPage template is filled
                // in four times with "Search" plus a space plus the OperationalSkills title in
                // that language.
                string pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("OperationalSkills", "PT"));
                string en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("OperationalSkills", "EN"));
                string fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("OperationalSkills", "FR"));
                string es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("OperationalSkills", "ES"));

                //Add Audit
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

                //Add to Log File
                SaveLog(this.loggedIdUser, this.loggedUsername, AccountID, Request.Url.AbsolutePath);
                LoadInitData();
            }
            // Postbacks and callbacks rebind from the session copy; when it is null because the
            // first load found no rows, the grid stays unbound and shows its EmptyDataRow text.
            if (IsCallback || IsPostBack)
            {
                if (sessionDataTableOperReq != null)
                {
                    ASPxGridView1.DataSource = sessionDataTableOperReq;
                    ASPxGridView1.DataBind();
                }
            }




        }
        catch (Exception ex)
        {
            // With UseCloud the AccountID is left-aligned and padded to 20 characters, so "A1"
            // becomes "A1" followed by 18 spaces before the message. Any exception in the load,
            // including one from the permission checks, ends in a login redirect.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Applies the user's selected language first, so every Resx lookup below returns text in that
    /// language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        this.Label28.Text = time.track.logic.Resources.Localization.Resx.OperationalSkills;
        this.ButtonNew.Text = time.track.logic.Resources.Localization.Resx.New;

        // Columns are found by Name, and each one is cast with as to GridViewDataTextColumn, so
        // every grid column must be of that type or the null cast makes .Name throw into
        // Page_Load's catch.
        for (int i = 0; i < this.ASPxGridView1.Columns.Count; i++)
        {
            if ((this.ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name.Equals("name"))
            {
                this.ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Name;
            }
            if ((this.ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name.Equals("edit"))
            {
                this.ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Edit;
                // The edit column is hidden without the Update function, the same function the
                // details page requires when it is opened with an id.
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsUpdate))
                {
                    this.ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if ((this.ASPxGridView1.Columns[i] as GridViewDataTextColumn).Name.Equals("delete"))
            {
                this.ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsDelete))
                {
                    this.ASPxGridView1.Columns[i].Visible = false;
                }
            }

        }
        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.NoDataForPages;
        this.ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        this.ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        this.ASPxGridView1.SettingsLoadingPanel.Text = time.track.logic.Resources.Localization.Resx.Refresh;
        this.ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        this.ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        this.ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        this.ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;


        // These three texts serve the delete confirmation prompt.
        delete = time.track.logic.Resources.Localization.Resx.DeleteQuestion;
        yes = time.track.logic.Resources.Localization.Resx.Confirm;
        no = time.track.logic.Resources.Localization.Resx.Cancel;
    }

    /// <summary>
    /// Reads every operational requirement from the database and keeps the table in session, so
    /// postbacks can rebind without querying again.
    /// </summary>
    private void LoadInitData()
    {
        DataTable dtOperReq = TimeTrackLogic.Logic.DbMethods.getAllOperationalRequirements();

        // An empty result clears the session table, so no rows from an earlier visit in the same
        // session remain.
        if (dtOperReq != null && dtOperReq.Rows.Count > 0)
        {
            sessionDataTableOperReq = dtOperReq;


            ASPxGridView1.DataSource = sessionDataTableOperReq;
            ASPxGridView1.DataBind();

        }
        else
        {
            sessionDataTableOperReq = null;
        }


    }

    /// <summary>
    /// Opening the details page without a query string leaves its id at "-1", which puts it in
    /// create mode.
    /// </summary>
    protected void ButtonNew_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/AuxiliaryTables/OperationalRequirementsDetails.aspx");
    }

    /// <summary>
    /// The command argument carries the row id, and passing it as idOperationalRequirements opens
    /// the details page in edit mode for that row.
    /// </summary>
    protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
    {
        string idOperationalRequirements = e.CommandArgument.ToString();

        Response.Redirect("~/AuxiliaryTables/OperationalRequirementsDetails.aspx?idOperationalRequirements=" + idOperationalRequirements);

    }
    protected void ImageDeleteOperationalRequirements_Command(object sender, CommandEventArgs e)
    {
        // If the form holds several confirm_value fields, their values arrive joined by commas, so
        // only the last element is treated as the user's answer.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        // The argument is expected as "id;name", for example "12;Night shift" gives id "12" for
        // the delete and "Night shift" for the audit and messages.
        string[] operationalNameValue = e.CommandArgument.ToString().Split(';');

        try
        {
            // Nothing happens unless the answer equals the localized Confirm text, so the prompt
            // and this comparison must use the same language resource.
            if (confirmValue[confirmValue.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                //Add Audit
                string pt = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "PT") + " {0}", operationalNameValue[1]);
                string en = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "EN") + " {0}", operationalNameValue[1]);
                string fr = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "FR") + " {0}", operationalNameValue[1]);
                string es = String.Format(time.track.logic.Shared.Rm_GetString("OperationalRequirement", "ES") + " {0}", operationalNameValue[1]);
                // The audit is written only after the delete succeeds, so a failed delete leaves no
                // delete entry.
                int result = TimeTrackLogic.Logic.DbMethods.delOperationalRequirements(operationalNameValue[0]);

                // delOperationalRequirements reports success with 0; any other value keeps the row
                // and shows the not-deleted message.
                if (result == 0)
                {
                    // Refreshing the shared table keeps the details page's duplicate check from
                    // still seeing the deleted name.
                    TimeTrackLogic.Logic.Parameters.AllAuxTab.OperationalRequirements = TimeTrackLogic.Logic.DbMethods.getAllOperationalRequirements();
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, pt, en, fr, es, loggedIdUser, "Portal");
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.ChangeWasSuccessful, ResultType.Success.ToString(), "");
                    // A fresh read rebinds the grid; if it comes back null, the session table and
                    // grid keep the rows they had.
                    DataTable dtOperationalRequirements = TimeTrackLogic.Logic.DbMethods.getAllOperationalRequirements();

                    if (dtOperationalRequirements != null)
                    {
                        sessionDataTableOperReq = dtOperationalRequirements;
                        ASPxGridView1.DataSource = sessionDataTableOperReq;
                        ASPxGridView1.DataBind();
                    }
                }
                else
                {
                    ShowAlertBox(time.track.logic.Resources.Localization.Resx.OperationalRequirement + " " + operationalNameValue[1] + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, ResultType.Error.ToString(), "");
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error delete cost center: " + operationalNameValue[0], ex);
            // The name is read only when the split gave at least two parts, since a malformed
            // argument may be what raised the exception.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.OperationalRequirement + " " + (operationalNameValue.Length > 1 ? operationalNameValue[1] : "") + " " + time.track.logic.Resources.Localization.Resx.NotBeenDeleted, ResultType.Error.ToString(), "");
        }
    }


    /// <summary>
    /// Exports from the session table rather than the database, and does nothing when it is null or
    /// has no rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (sessionDataTableOperReq != null && sessionDataTableOperReq.Rows.Count > 0)
            {
                // The application root from MapPath gets a trailing backslash before
                // Downloads\Excel is appended, so the path parts always join with exactly one
                // separator.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path = path + "\\";
                }
                //In IIS needs permitions on ex: IIS_IUSRS
                path = path + "Downloads\\Excel";
                // The localized title plus a timestamp down to the second keeps names apart
                // between exports made in different seconds.
                String fileName = path + "\\" + time.track.logic.Resources.Localization.Resx.OperationalSkills + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                //Workbook
                using (var wb = new ClosedXML.Excel.XLWorkbook())
                {
                    // Only the name column is exported, under a localized header.
                    DataTable table = new DataTable();
                    table.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));

                    for (int ov = 0; ov < sessionDataTableOperReq.Rows.Count; ov++)
                    {
                        table.Rows.Add(sessionDataTableOperReq.Rows[ov]["name"].ToString());
                    }

                    wb.Worksheets.Add(table, time.track.logic.Resources.Localization.Resx.OperationalSkills);
                    // Worksheet(1) is the sheet just added, because the workbook was created
                    // empty.
                    wb.Worksheet(1).Columns().AdjustToContents();   // Best fit

                    wb.SaveAs(fileName);
                }
                FileInfo fileInfo = new FileInfo(fileName);

                if (fileInfo.Exists)
                {
                    // The browser opens the file through PortalUrl plus Downloads/Excel, so
                    // PortalUrl must point at the same root MapPath used and end with a slash.
                    string webPath = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + webPath + "','_blank');", true);
                }

            }


        }
        catch (Exception ex)
        {
            // Export errors are only logged; the user sees no message and no window opens.
            time.track.utils.Shared.Log.Error("", ex);

        }


    }

   
}
