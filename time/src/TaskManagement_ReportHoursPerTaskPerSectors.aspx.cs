/*
 * Builds a report of hours worked on the selected tasks, merged into one row per day, task and
 * sector, and offers an Excel export of the same query. Page_Load checks the session, the licence
 * module and a required user function. It then binds the task tree on every request, and on the
 * first request only it audits the view, restores the saved date filters and resets the result
 * table. ButtonGenerateReport_Click queries movements for the selected tree nodes, fills in
 * missing normal hours and writes them back, merges the rows and opens the report in the viewer.
 * ImageButtonXLS_Click exports the raw rows that the last query left in
 * resultHoursPerTaskPerSectors.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class ReportTaskManagementTaskSheet : BasePage
{
    /// <summary>
    /// Task tree found through ddNodes.FindControl in Page_Load, because it sits inside that
    /// dropdown control.
    /// </summary>
    private ASPxTreeList TreeDeps;

    /// <summary>
    /// Attaches Page_Load to the Load event before the base initialization runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic means there is no session, so the user is sent to login with the
        // current path passed along.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // Verificar se tem o modulo de Tarefas da Gestão de Empresa
        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Access also requires this function identifier among the logged user's functions; without
        // it the user is sent home with a warning.
        if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b855"))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // The tree is bound on every request, postbacks included, so its nodes and selection exist
        // when the report button handler reads them.
        TreeDeps.DataSource = dtCostCenterTasksTree;
        TreeDeps.DataBind();

        if (!IsCallback && !IsPostBack)
        {
            // On the first request only, the tree is expanded, the view is audited in four
            // languages and the visit is logged.
            TreeDeps.ExpandAll();

            string s_pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "PT"));
            string s_en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "EN"));
            string s_fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "FR"));
            string s_es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("HoursOfTasksBySectors", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, s_pt, s_en, s_fr, s_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            // Restores into the pickers the range that the report button last saved.
            ASPxDateEditStartDate.Date = StartDateFilters;
            ASPxDateEditEndDate.Date = EndDateFilters;

            // Starts with an empty result, so the Excel export finds no rows until a report has
            // been generated.
            InitData();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ASPxLabelDep.Text = Resx.Tasks + ":";

        ASPxButtonReport.Text = Resx.Consult;
    }

    private void InitData()
    {
        resultHoursPerTaskPerSectors = new DataTable();
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // Builds a comma-separated list of quoted node keys: keys A and B give 'A', 'B', which
            // is passed as text to the query.
            string costcenterTasksSelected = "";
            foreach (TreeListNode costCenterTasksNode in TreeDeps.GetSelectedNodes())
            {
                if (costcenterTasksSelected != "")
                {
                    costcenterTasksSelected += ", ";
                }
                costcenterTasksSelected += string.Format("'{0}'", costCenterTasksNode.Key);
            }

            // Checks the dropdown text, not the selection list; an empty dropdown stops before any
            // query runs.
            if (String.IsNullOrEmpty(ddNodes.Text))
            {
                ShowAlertBox(Resx.YouHaveToChooseATask, "Error", "");
                return;
            }

            // Gravar filtros para reporres abrir na data correta.
            StartDateFilters = ASPxDateEditStartDate.Date;
            EndDateFilters = ASPxDateEditEndDate.Date;

            // The end bound is the last second of the chosen end day: Date drops any time,
            // AddDays(1) moves to the next midnight and AddSeconds(-1) gives 23:59:59, so
            // movements during the whole end day are included.
            resultHoursPerTaskPerSectors = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements(costcenterTasksSelected, ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1));
            if (resultHoursPerTaskPerSectors != null && resultHoursPerTaskPerSectors.Rows.Count > 0)
            {
                // Holds one row per day, task code and sector; every column is text, so durations
                // are stored as formatted strings.
                DataTable dTable = new DataTable();
                dTable.Columns.Add("day", typeof(string));
                dTable.Columns.Add("task", typeof(string));
                dTable.Columns.Add("codeAuxiliar", typeof(string));
                dTable.Columns.Add("name", typeof(string));
                dTable.Columns.Add("taskObservations", typeof(string));
                dTable.Columns.Add("sector", typeof(string));
                dTable.Columns.Add("driveHours", typeof(string));
                dTable.Columns.Add("totalNormalHours", typeof(string));
                dTable.Columns.Add("totalExtraHOurs", typeof(string));
                dTable.Columns.Add("totalDriveHours", typeof(string));
                dTable.Columns.Add("observations", typeof(string));
                dTable.Columns.Add("employee", typeof(string));

                foreach (DataRow dr in resultHoursPerTaskPerSectors.Rows)
                {
                    DateTime start = Convert.ToDateTime(dr["startDate"]);

                    DateTime end;
                    // An empty endDate makes end equal start, so a derived normal time starts from
                    // a zero span.
                    if (dr["endDate"].ToString() != "")
                    {
                        end = Convert.ToDateTime(dr["endDate"]);
                    }
                    else
                    {
                        end = start;
                    }

                    // Extra, break and drive durations are read as DateTime values; only their
                    // hour, minute and second parts are used below.
                    DateTime extraHours = Convert.ToDateTime(dr["extraHours"]);
                    DateTime breakHours = Convert.ToDateTime(dr["breakHours"]);
                    DateTime driveHours = Convert.ToDateTime(dr["driveHours"]);
                    DateTime normalHours;
                    // When normalHours is empty it is derived as end minus start, minus extra,
                    // minus break, and floored at zero. For example, 08:00 to 17:30 with 01:00
                    // extra and 00:30 break gives 08:00 of normal time.
                    if (String.IsNullOrEmpty(dr["normalHours"].ToString()))
                    {
                        TimeSpan timeSpNormal = end - start;
                        timeSpNormal = timeSpNormal.Subtract(new TimeSpan(extraHours.Hour, extraHours.Minute, extraHours.Second)).Subtract(new TimeSpan(breakHours.Hour, breakHours.Minute, breakHours.Second));
                        if (timeSpNormal.TotalHours < 0)
                        {
                            timeSpNormal = new TimeSpan();
                        }
                        // The span is packed into a DateTime so it can be handled like the other
                        // duration fields, which are read the same way.
                        normalHours = new DateTime(2000, 1, 1, timeSpNormal.Hours, timeSpNormal.Minutes, timeSpNormal.Seconds);
                        // Written back, so later queries return normalHours and skip this
                        // calculation for the movement.
                        TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(dr["idTaskManagementEmployeesOrMachinesMovements"].ToString(), normalHours);
                    }
                    else
                    {
                        normalHours = Convert.ToDateTime(dr["normalHours"]);
                    }



                    // Looks for an existing group row. Single quotes in values are doubled because
                    // DataTable.Select takes a filter expression in which ' delimits strings, so
                    // a'b becomes a''b.
                    DataRow[] rows = dTable.Select(String.Format("day = '{0}' AND task = '{1}' AND sector = '{2}'", dr["day"].ToString().Replace("'", "''"), dr["code"].ToString().Replace("'", "''"), dr["sector"].ToString().Replace("'", "''")));
                    if (rows.Length == 0)
                    {
                        // For the first row of a group, both driveHours and totalDriveHours take
                        // this row's drive time, and the totals start from this row's values in
                        // HH:mm.
                        dTable.Rows.Add(new object[] { dr["day"].ToString(),
                            dr["code"].ToString(),
                            dr["codeAuxiliar"].ToString(),
                            dr["name"].ToString(),
                            dr["taskObservations"].ToString(),
                            dr["sector"].ToString(),
                            driveHours.ToString("HH:mm"),
                            normalHours.ToString("HH:mm"),
                            extraHours.ToString("HH:mm"),
                            driveHours.ToString("HH:mm"),
                            dr["observations"].ToString(),
                            dr["employee"].ToString()});
                    }
                    else
                    {
                        // Later rows of a group add their durations to the stored totals through
                        // ParseHours and FormatHours. For example, a stored 03:15 plus 02:00 of
                        // normal time is stored as the FormatHours text for 05:15.
                        TimeSpan ts = ParseHours(rows[0]["totalNormalHours"].ToString());
                        rows[0]["totalNormalHours"] = FormatHours(ts.Add(new TimeSpan(normalHours.Hour, normalHours.Minute, normalHours.Second)));

                        ts = ParseHours(rows[0]["totalExtraHours"].ToString());
                        rows[0]["totalExtraHOurs"] = FormatHours(ts.Add(new TimeSpan(extraHours.Hour, extraHours.Minute, extraHours.Second)));

                        ts = ParseHours(rows[0]["totalDriveHours"].ToString());
                        rows[0]["totalDriveHours"] = FormatHours(ts.Add(new TimeSpan(driveHours.Hour, driveHours.Minute, driveHours.Second)));

                        // Observations are appended on new lines and employees are joined with
                        // ';', each only when its text is not already contained as a substring.
                        // Repeats therefore collapse, and a value that is part of an earlier one
                        // is also left out.
                        if (!rows[0]["observations"].ToString().Contains(dr["observations"].ToString()))
                        {
                            rows[0]["observations"] = rows[0]["observations"].ToString() + "\n" + dr["observations"].ToString();
                        }

                        if (!rows[0]["employee"].ToString().Contains(dr["employee"].ToString()))
                        {
                            rows[0]["employee"] = rows[0]["employee"].ToString() + ";" + dr["employee"].ToString();
                        }
                    }
                }
                // The report receives both the merged table and the raw query rows.
                XtraReportTaskManagementTaskSheet report = new XtraReportTaskManagementTaskSheet(TimeTrackLogic.Logic);
                report.addData(dTable, resultHoursPerTaskPerSectors, TimeTrackLogic.BrandConfig);

                ASPxWebDocumentViewer1.Visible = true;
                ASPxWebDocumentViewer1.OpenReport(report);
                // The report object is also kept in session under this key.
                Session["XtraReportTaskManagementTaskSheet"] = report;
            }
            else
            {
                // When there are no rows the viewer is hidden, so an earlier report is not left on
                // screen.
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            }
        }
        catch (Exception exc)
        {
            // Any failure is logged, hides the viewer and shows a generic error.
            Shared.Log.Error("", exc);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }


    /// <summary>
    /// Exports the raw rows from the last report query, not the merged table, so a report must have
    /// been generated first.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (resultHoursPerTaskPerSectors != null && resultHoursPerTaskPerSectors.Rows.Count > 0)
            {
                // Physical site root with a trailing backslash ensured; CreateDirectory does
                // nothing if the folder already exists. The file name carries a timestamp down to
                // the second.
                string directory = Server.MapPath(@"~");
                if (!directory.EndsWith(@"\")) directory += @"\";
                string dir_to_create = directory + "Downloads" + @"\" + "Excel";
                Directory.CreateDirectory(dir_to_create);
                string path = dir_to_create + @"\" + Resx.HoursOfTasksBySectors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";


                Shared.Log.Debug("FileName: " + path);

                using (XLWorkbook wb = new XLWorkbook())
                {

                // Column headers are the localized resource texts.
                DataTable dTable = new DataTable();
                dTable.Columns.Add(Resx.Code, typeof(string));
                dTable.Columns.Add(Resx.Task, typeof(string));
                dTable.Columns.Add(Resx.Sector, typeof(string));

                dTable.Columns.Add(Resx.Number, typeof(string));
                dTable.Columns.Add(Resx.Name, typeof(string));
                dTable.Columns.Add(Resx.Machine, typeof(string));
                dTable.Columns.Add(Resx.Total, typeof(string));
                dTable.Columns.Add(Resx.Value, typeof(string));

                for (int row = 0; row < resultHoursPerTaskPerSectors.Rows.Count; row++)
                {
                    dTable.Rows.Add(new object[] { resultHoursPerTaskPerSectors.Rows[row]["taskCode"].ToString(), 
                            resultHoursPerTaskPerSectors.Rows[row]["task"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["sector"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["employeeNumber"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["employee"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["machine"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["totalMinutes"].ToString(),
                            resultHoursPerTaskPerSectors.Rows[row]["cost"].ToString()});
                }

                //Add DataTable in worksheet  
                wb.Worksheets.Add(dTable, Resx.Report);
                wb.Worksheet(1).Columns().AdjustToContents(); // ajustar tudo
                wb.SaveAs(path);
                }

                FileInfo Fil = new FileInfo(path);
                // The browser opens the file from PortalUrl + Downloads/Excel/, which matches the
                // folder written under the site root.
                if (Fil.Exists)
                {
                    // Open newly generated file...
                    string url = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + Fil.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            else
            {
                ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }
        }
        catch (Exception exc)
        {
            Shared.Log.Error("", exc);

            ShowAlertBox(Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
