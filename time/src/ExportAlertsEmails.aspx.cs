/*
 * Lists the alert e-mails sent to a chosen set of employees over a date range, and exports them to
 * an Excel file. Page_Load binds the department/employee tree inside ddNodes on every request and
 * checks the read permission. On the first request it also audits the visit and restores the saved
 * date filters. ASPxButtonConsult_Click turns the tree selection and dates into a query and stores
 * the result in dtExportAlertsEmails. Later postbacks rebind that table to the grid, and
 * ImageButtonXLS_Click writes it to a workbook.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using Resx = time.track.logic.Resources.Localization.Resx;
using utils = time.track.utils.Shared;
using shared = time.track.logic.Shared;
using time.track.logic;


public partial class Alerts_ExportAlertsEmails : BasePage
{
    /// <summary>
    /// Localized texts for the delete confirmation, filled by loadLanguageResources on each load;
    /// yes holds Resx.Confirm.
    /// </summary>
    public string delete, yes, no;
    /// <summary>
    /// Resolved lazily in Page_Load because the tree sits inside the ddNodes control instead of
    /// being a direct page field.
    /// </summary>
    private DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session: the user is sent to login
            // with this page's path and nothing else runs.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            if (TreeDeps == null)
            {
                TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }
            // Bound on every request, postbacks included, so that ASPxButtonConsult_Click reads
            // the selected nodes from a populated tree.
            TreeDeps.DataSource = dtDepartmentsEmployeesTree;
            TreeDeps.DataBind();

            loadLanguageResources();

            // Without the alerts read function the page shows a warning pointing to HomeUrl and
            // stops before any audit or grid binding.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead))
            {
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();
                CheckSelectedEmployeesTree(TreeDeps, ddNodes);

                //Auditoria - Visualizou página
                string auditingTypePT = string.Format(shared.Rm_GetString("ViewPage", "PT"), shared.Rm_GetString("Search", "PT") + " " + shared.Rm_GetString("Alerts", "PT"));
                string auditingTypeEN = string.Format(shared.Rm_GetString("ViewPage", "EN"), shared.Rm_GetString("Search", "EN") + " " + shared.Rm_GetString("Alerts", "EN"));
                string auditingTypeFR = string.Format(shared.Rm_GetString("ViewPage", "FR"), shared.Rm_GetString("Search", "FR") + " " + shared.Rm_GetString("Alerts", "FR"));
                string auditingTypeES = string.Format(shared.Rm_GetString("ViewPage", "ES"), shared.Rm_GetString("Search", "ES") + " " + shared.Rm_GetString("Alerts", "ES"));
                // One audit entry holds the visit text in four languages, each built by inserting
                // "Search Alerts" into that language's ViewPage pattern.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditingTypePT, auditingTypeEN, auditingTypeFR, auditingTypeES, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // OnlyIsData hides the department picker and its label; the tree is still bound
                // above, so the consult handler still reads its selection.
                if (OnlyIsData)
                {
                    ddNodes.Visible = false;
                    ASPxLabelDepartamento.Visible = false;
                }
                // Restores the dates saved by the last ASPxButtonConsult_Click, so coming back to
                // the page shows the previous range.
                ASPxDateEditStartDate.Date = StartDateFilters;
                ASPxDateEditEndDate.Date = EndDateFilters;
            }

            if (IsCallback || IsPostBack)
            {
                // On postbacks the grid is rebound from the last query result; before any consult
                // the table is null and the grid stays unbound.
                if (dtExportAlertsEmails != null)
                {
                    ASPxGridView1.DataSource = dtExportAlertsEmails;
                    ASPxGridView1.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while loading is only logged, so the page renders in whatever state it
            // reached.
            utils.Log.Error("", ex);
        }
    }
    #endregion

    /// <summary>
    /// Sets localized captions on the grid columns by name and hides the edit and delete columns
    /// when the user lacks the update or delete function. Every column must be a
    /// GridViewDataTextColumn, or the cast throws and Page_Load's catch logs it.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Alerts;

        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Name;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("activeText"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.ActiveM;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Edit;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsUpdate))
                {
                    ASPxGridView1.Columns[i].Visible = false;
                }
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
            {
                ASPxGridView1.Columns[i].Caption = Resx.Delete;
                if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsDelete))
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
    /// Writes the current dtExportAlertsEmails rows into an .xlsx file under Downloads\Excel and
    /// opens it in a new browser window. Nothing happens when no consult has run or the consult
    /// returned no rows.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        try
        {
            if (dtExportAlertsEmails != null)
            {
                if (dtExportAlertsEmails.Rows.Count > 0)
                {
                    string appPath = Server.MapPath("~");
                    // MapPath may or may not end in a backslash; adding one only when missing
                    // keeps the folder names from running together.
                    if (!appPath.EndsWith("\\"))
                    {
                        appPath += "\\";
                    }
                    string strPath = appPath + "Downloads\\Excel";
                    // The file name is the localized Alerts text plus a timestamp to the second,
                    // in the pattern Alerts_yyyy-MM-dd_HHmmss.xlsx.
                    string FileName = strPath + "\\" + Resx.Alerts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                    utils.Log.Debug("FileName: " + FileName);

                    ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook();

                    // A separate string-only table fixes the sheet's column order and headers; the
                    // last three headers are literal texts and do not change with the language.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(Resx.Number, typeof(string));
                    dt.Columns.Add(Resx.Name, typeof(string));
                    dt.Columns.Add(Resx.Email, typeof(string));
                    dt.Columns.Add("Assunto", typeof(string));
                    dt.Columns.Add("Corpo", typeof(string));
                    dt.Columns.Add("Data de envio", typeof(string));

                    for (int i = 0; i < dtExportAlertsEmails.Rows.Count; i++)
                    {

                        // Each source row must have the number, name, emailsToSend, subjecToSend,
                        // bodyToSend and dateSend columns, or the indexer throws and the export
                        // only logs the error.
                        dt.Rows.Add(dtExportAlertsEmails.Rows[i]["number"].ToString(), dtExportAlertsEmails.Rows[i]["name"].ToString(), dtExportAlertsEmails.Rows[i]["emailsToSend"].ToString(), dtExportAlertsEmails.Rows[i]["subjecToSend"].ToString(), dtExportAlertsEmails.Rows[i]["bodyToSend"].ToString(), dtExportAlertsEmails.Rows[i]["dateSend"].ToString());
                    }
                    wb.Worksheets.Add(dt, Resx.Alerts);

                    // ClosedXML numbers worksheets from 1, so this is the sheet just added.
                    wb.Worksheet(1).Columns().AdjustToContents();

                    wb.SaveAs(FileName);

                    FileInfo fileInfo = new FileInfo(FileName);
                    if (fileInfo.Exists)
                    {
                        // The link repeats the Downloads/Excel path the file was saved to, so
                        // PortalUrl has to point at the application root.
                        string hrefLink = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                        // The script runs when the response loads and opens the file in a new tab.
                        ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + hrefLink + "','_blank');", true);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            utils.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Saves the chosen dates and employee selection, queries the e-mails sent to those employees
    /// in that range and binds the result.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAlertsRead))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        StartDateFilters = ASPxDateEditStartDate.Date;
        EndDateFilters = ASPxDateEditEndDate.Date;
        // Replaced on each consult, so it holds only the employees picked this time.
        ListEmployeesSelected = new List<string>();

        var empStrIds = "";

        var listIDs = TreeDeps.GetSelectedNodes();
        foreach (DevExpress.Web.ASPxTreeList.TreeListNode node in listIDs)
        {
            // Only tree nodes whose key matches an idEmployees row of loggedEmployeeEmployees are
            // kept; other nodes, such as departments, are skipped. Keys 5 and 7 build empStrIds as
            // '5', '7'; if nothing matches, it stays empty.
            var arrDR = loggedEmployeeEmployees.Select(string.Format("idEmployees = '{0}'", node.Key));
            if (arrDR.Length > 0)
            {
                ListEmployeesSelected.Add(node.Key);
                empStrIds += empStrIds == "" ? string.Format("'{0}'", node.Key) : string.Format(", '{0}'", node.Key);
            }
        }

        // The end date is stretched to the last second of its day, so an end day D becomes D
        // 23:59:59 and e-mails sent on D are included. The start is taken from midnight.
        dtExportAlertsEmails = TimeTrackLogic.Logic.DbMethods.GetEmailsSentByEmployeesAndDate(empStrIds, ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1));

        ASPxGridView1.DataSource = dtExportAlertsEmails;
        ASPxGridView1.DataBind();
    }
}
