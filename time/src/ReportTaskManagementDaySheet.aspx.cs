/*
 * Builds a day sheet of task movements for the tasks picked in a drop-down tree, shows it as a
 * DevExpress report, and exports the raw rows to an Excel file. Page_Load turns away expired
 * sessions, unlicensed accounts and users without this page's function. It binds the task tree on
 * every request, and only on first load does it write the audit entries and restore the saved date
 * filter. ButtonGenerateReport_Click queries the movements, fills in missing normal hours, groups
 * the rows by day, task and sector, and opens the report. ImageButtonXLS_Click writes
 * resultHoursPerTaskPerSectors, as last assigned, to a workbook and opens it in a new window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;

using System.Data;
using System.Web.UI.WebControls.WebParts;
using DevExpress.XtraReports.UI;
using ClosedXML.Excel;

public class ReportTaskManagementDaySheet : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private, so the page does not wire it up; Page_Load looks it up inside the ddNodes drop-down
    /// template while it is still null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelDep;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxButton ASPxButtonReport;
    /// <summary>
    /// Hidden when a generation finds no rows or fails, and shown again once a report is opened in
    /// it.
    /// </summary>
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Web Form Designer generated code

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
        // A missing TimeTrackLogic means the session is gone. The user is sent to login with the
        // current path, and nothing else on the page runs.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Runs before the licence and permission checks, so their alert texts come out in the
        // selected language.
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementReportTaskManagementDaySheet))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }


        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Bound on every request, postbacks included, so the tree holds its nodes when
        // ButtonGenerateReport_Click reads the selection.
        TreeDeps.DataSource = dtCostCenterTasksTree;
        TreeDeps.DataBind();


        // First-load-only work: no postback or callback repeats the audit, the log entry or the
        // reset of the result table.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            // One audit text per language, each the ViewPage pattern filled with the page title in
            // that language.
            string pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "PT"));
            string en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "EN"));
            string fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "FR"));
            string es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");
            this.SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;

            // StartDateFilters and EndDateFilters hold the dates saved by the last report
            // generation, so a fresh visit reopens with them.
            ASPxDateEditStartDate.Date = StartDateFilters;
            ASPxDateEditEndDate.Date = EndDateFilters;

            InitData();
        }

    }

    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();

        ASPxLabelDep.Text = (time.track.logic.Resources.Localization.Resx.Tasks + ":");
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.Consult;

    }

    /// <summary>
    /// Resets the result table, so the Excel export finds zero rows until a report has been
    /// generated.
    /// </summary>
    private void InitData()
    {
        resultHoursPerTaskPerSectors = new DataTable();
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // Builds a quoted, comma-separated key list for the query; keys 12 and 15 give "'12',
            // '15'", and no selection leaves it empty.
            string nodesToString = "";
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                if (nodesToString != "")
                {
                    nodesToString += ", ";
                }

                nodesToString += String.Format("'{0}'", node.Key);
            }

            // Checked only after the loop, but still before any filter is saved or any query is
            // run.
            if (String.IsNullOrEmpty(ddNodes.Text))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToChooseATask, "Error", "");
                return;
            }

            // Both dates are saved for the next first load, whatever the outcome below.
            StartDateFilters = ASPxDateEditStartDate.Date;
            EndDateFilters = ASPxDateEditEndDate.Date;
            // The query window is the whole calendar day of the start date, from its midnight up
            // to one second before the next midnight (D 00:00:00 to D 23:59:59).
            resultHoursPerTaskPerSectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements(nodesToString, ASPxDateEditStartDate.Date.Date, ASPxDateEditStartDate.Date.Date.AddDays(1).AddSeconds(-1));

            if (resultHoursPerTaskPerSectors == null || resultHoursPerTaskPerSectors.Rows.Count == 0)
            {
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
                return;
            }

            // Grouped table handed to the report; every value is text, with the hour columns
            // formatted as HH:mm.
            DataTable PrintDataTable = new DataTable();

            PrintDataTable.Columns.Add("day", typeof(string));
            PrintDataTable.Columns.Add("task", typeof(string));
            PrintDataTable.Columns.Add("codeAuxiliar", typeof(string));
            PrintDataTable.Columns.Add("name", typeof(string));
            PrintDataTable.Columns.Add("taskObservations", typeof(string));
            PrintDataTable.Columns.Add("sector", typeof(string));
            PrintDataTable.Columns.Add("driveHours", typeof(string));
            PrintDataTable.Columns.Add("totalNormalHours", typeof(string));
            // DataTable column lookups ignore case, so the later reads of "totalExtraHours" reach
            // this column.
            PrintDataTable.Columns.Add("totalExtraHOurs", typeof(string));
            PrintDataTable.Columns.Add("totalDriveHours", typeof(string));
            PrintDataTable.Columns.Add("observations", typeof(string));
            PrintDataTable.Columns.Add("employee", typeof(string));

            foreach (DataRow row in resultHoursPerTaskPerSectors.Rows)
            {
                DateTime startDate = Convert.ToDateTime(row["startDate"]);
                // An empty end date collapses to the start date, giving a zero span that the clamp
                // below turns into 00:00 normal hours.
                DateTime endDate = row["endDate"].ToString() != "" ? Convert.ToDateTime(row["endDate"]) : startDate;
                DateTime extraHours = Convert.ToDateTime(row["extraHours"]);
                DateTime breakHours = Convert.ToDateTime(row["breakHours"]);
                DateTime driveHours = Convert.ToDateTime(row["driveHours"]);
                DateTime normalHours;
                // Missing normal hours are computed here and written back to the movement by its
                // id, so later runs read the stored value instead.
                if (String.IsNullOrEmpty(row["normalHours"].ToString()))
                {
                    TimeSpan normalHoursAux = endDate - startDate;
                    // Normal = span − extra − break, using only the time-of-day parts of extra and
                    // break; 08:00–17:30 with 01:00 extra and 00:30 break gives 08:00.
                    normalHoursAux = normalHoursAux.Subtract(new TimeSpan(extraHours.Hour, extraHours.Minute, extraHours.Second)).Subtract(new TimeSpan(breakHours.Hour, breakHours.Minute, breakHours.Second));
                    if(normalHoursAux.TotalHours < 0)
                        normalHoursAux = new TimeSpan(0, 0, 0);

                    // Only the hours, minutes and seconds of the span are kept, on a fixed date,
                    // so a 25-hour span is stored as 01:00.
                    normalHours = new DateTime(2000, 1, 1, normalHoursAux.Hours, normalHoursAux.Minutes, normalHoursAux.Seconds);
                    TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(row["idTaskManagementEmployeesOrMachinesMovements"].ToString(), normalHours);
                } else
                {
                    normalHours = Convert.ToDateTime(row["normalHours"]);
                }

                DataRow[] foundRows;
                // Single quotes are doubled so that values containing them stay valid inside the
                // Select filter expression.
                foundRows = PrintDataTable.Select(String.Format("day = '{0}' AND task = '{1}' AND sector = '{2}'", row["day"].ToString().Replace("'", "''"), row["code"].ToString().Replace("'", "''"), row["sector"].ToString().Replace("'", "''")));
                if(foundRows.Length == 0)
                {
                    // First row for a day/task/sector key: the drive hours fill both driveHours
                    // and the running totalDriveHours.
                    PrintDataTable.Rows.Add(row["day"].ToString(), row["code"].ToString(), row["codeAuxiliar"].ToString(), row["name"].ToString(), row["taskObservations"].ToString(), row["sector"].ToString(), driveHours.ToString("HH:mm"), normalHours.ToString("HH:mm"), extraHours.ToString("HH:mm"), driveHours.ToString("HH:mm"), row["observations"].ToString(), row["employee"].ToString());

                } else
                {

                    // Later rows for the same key add their normal, extra and drive times to the
                    // running totals. Each total is read back from its text with ParseHours and
                    // written again with FormatHours.
                    TimeSpan totalNormalHours = ParseHours(foundRows[0]["totalNormalHours"].ToString());
                    foundRows[0]["totalNormalHours"] = FormatHours(totalNormalHours.Add(new TimeSpan(normalHours.Hour, normalHours.Minute, normalHours.Second)));

                    totalNormalHours = ParseHours(foundRows[0]["totalExtraHours"].ToString());
                    foundRows[0]["totalExtraHOurs"] = FormatHours(totalNormalHours.Add(new TimeSpan(extraHours.Hour, extraHours.Minute, extraHours.Second)));

                    totalNormalHours = ParseHours(foundRows[0]["totalDriveHours"].ToString());
                    foundRows[0]["totalDriveHours"] = FormatHours(totalNormalHours.Add(new TimeSpan(driveHours.Hour, driveHours.Minute, driveHours.Second)));

                    // Observations and employees are appended only when the new text is not
                    // already a substring of the cell, so repeats are dropped. Observations are
                    // joined with a newline, employees with ';'.
                    if (!foundRows[0]["observations"].ToString().Contains(row["observations"].ToString()))
                    {
                        foundRows[0]["observations"] = foundRows[0]["observations"].ToString() + "\n" + row["observations"].ToString();
                    }

                    if (!foundRows[0]["employee"].ToString().Contains(row["employee"].ToString()))
                    {
                        foundRows[0]["employee"] = foundRows[0]["employee"].ToString() + ";" + row["employee"].ToString();
                    }
                }
            }

            // The report gets both the grouped table and the raw query rows, plus the brand
            // configuration.
            time.track.XtraReportTaskManagementDaySheet report = new time.track.XtraReportTaskManagementDaySheet(TimeTrackLogic.Logic);
            report.addData(PrintDataTable, resultHoursPerTaskPerSectors, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(report);
            // After opening, the report object is also kept in session under its own key.
            Session["XtraReportTaskManagementDaySheet"] = report;

        }
        catch (Exception ex)
        {
            // Any failure while querying or building is logged, the viewer is hidden and a generic
            // error alert is shown.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            // Reads resultHoursPerTaskPerSectors as last assigned; the empty table from InitData
            // counts as no data and gets the warning.
            if (resultHoursPerTaskPerSectors != null && resultHoursPerTaskPerSectors.Rows.Count > 0)
            {
                // The target is the application root, given a trailing backslash if it lacks one,
                // plus Downloads\Excel.
                var path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }
                string folder = path + "Downloads" + "\\" + "Excel";
                // The file name is the localized page title plus a timestamp to the second, in the
                // form Title_yyyy-MM-dd_HHmmss.xlsx.
                string file = folder + "\\" + time.track.logic.Resources.Localization.Resx.HoursOfTasksBySectors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + file);
                using (XLWorkbook wb = new XLWorkbook())
                {

                // Headers are localized resource strings; this sheet has one row per raw movement
                // row, with no grouping.
                DataTable reportDt = new DataTable();
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Code, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Task, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Sector, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Machine, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Total, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Value, typeof(string));

                for (int i = 0; i < resultHoursPerTaskPerSectors.Rows.Count; i++)
                {
                    reportDt.Rows.Add(
                        resultHoursPerTaskPerSectors.Rows[i]["taskCode"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["task"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["sector"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["employeeNumber"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["employee"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["machine"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["totalMinutes"].ToString(),
                        resultHoursPerTaskPerSectors.Rows[i]["cost"].ToString());
                }

                wb.Worksheets.Add(reportDt, time.track.logic.Resources.Localization.Resx.Report);
                // Widens every column of the single sheet to fit its content before saving.
                wb.Worksheet(1).Columns().AdjustToContents();


                wb.SaveAs(file);
                }
                FileInfo f = new FileInfo(file);
                // The download is offered only if the file is on disk, and the browser opens it
                // through the portal URL in a new window.
                if (f.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
