/*
 * Lists the minutes and cost booked per task and sector by the employees picked in a drop-down
 * tree over a date range. The results appear in a grid with a totals row and can be exported to
 * Excel. Page_Load turns away expired sessions and unlicensed accounts, binds the employee tree on
 * every request, and on first load audits the visit, restores the saved dates and resets the
 * results. ButtonGenerateReport_Click fills resultEmployeesBySectors, later postbacks and
 * callbacks rebind the grid to it, and ImageButtonXLS_Click writes it, totals row included, to a
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;

using System.Data;
using System.Web.UI.WebControls.WebParts;
using DevExpress.XtraReports.UI;
using ClosedXML.Excel;
using time.track.utils.Shared;

public class ReportTaskManagementHoursOfEmployeesBySectors : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private, so the page does not wire it up; Page_Load finds it inside the ddNodes drop-down
    /// template while it is still null.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel1;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel3;
    protected ASPxDateEdit ASPxDateEdit1;
    protected ASPxLabel ASPxLabel2;
    protected ASPxDateEdit ASPxDateEdit2;
    protected ASPxButton ASPxButtonReport;
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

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
        if (TimeTrackLogic == null)
        {
            // A missing TimeTrackLogic means the session has expired. The user is redirected to
            // login with the current path, and the rest of the load is skipped.
            BasePage.RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Runs before the licence check, so its alert and all captions use the selected language.
        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }


        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Bound on every request, postbacks included, so the tree holds its nodes when the click
        // handler reads the selection.
        TreeDeps.DataSource = dtDepartmentsEmployeesTree;
        TreeDeps.DataBind();


        // First-load-only work: the audit, the log entry, the date restore and the empty grid
        // happen once per visit.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();

            string pt = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("HoursOfEmployeesBySectors", "PT"));
            string en = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("HoursOfEmployeesBySectors", "EN"));
            string fr = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("HoursOfEmployeesBySectors", "FR"));
            string es = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("HoursOfEmployeesBySectors", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");
            this.SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;

            // This page only reads the saved filters; its generate handler does not store the
            // chosen dates back.
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;

            // InitData binds an empty grid first, and then CheckSelectedEmployeesTree runs against
            // the bound tree.
            InitData();
            CheckSelectedEmployeesTree(TreeDeps, ddNodes);
        }
        // After every postback or callback the grid is rebound to the last result, so the rows
        // stay visible.
        if (IsCallback || IsPostBack)
        {
            ASPxGridView1.DataSource = resultEmployeesBySectors;
            ASPxGridView1.DataBind();
        }

    }

    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.HoursOfEmployeesBySectors;
        ASPxLabel3.Text = (time.track.logic.Resources.Localization.Resx.StartDate + ":");
        ASPxLabel2.Text = (time.track.logic.Resources.Localization.Resx.EndDate + ":");
        ASPxLabel1.Text = (time.track.logic.Resources.Localization.Resx.Employees + ":");
        ASPxButtonReport.Text = time.track.logic.Resources.Localization.Resx.Consult;

        // Each grid column is cast to GridViewDataTextColumn, so every column must be of that type
        // or the cast throws. Captions are matched by the column Name.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("task"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Task;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("sector"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Sector;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employeeNumber"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Number;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("totalMinutes"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.TotalMinutes;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("cost"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Value;
            }
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("employee"))
            {
                ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Employee;
            }
        }
    }

    private void InitData()
    {
        // Starts each visit with an empty result, which the Excel export treats as no data.
        resultEmployeesBySectors = new DataTable();
        ASPxGridView1.DataSource = resultEmployeesBySectors;
        ASPxGridView1.DataBind();
    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        try
        {
            // Compares full date values, so equal start and end dates pass.
            if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
                return;
            }

            // A fresh list on each click, holding every selected key alongside the quoted list
            // built for the query.
            ListEmployeesSelected = new List<string>();
            string nodesToString = "";
            foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
            {
                ListEmployeesSelected.Add(node.Key);
                if (nodesToString != "")
                {
                    nodesToString += ", ";
                }

                // Keys 7 and 9 give "'7', '9'"; no selection leaves the string empty.
                nodesToString += String.Format("'{0}'", node.Key);
            }
            // Checked after the loop but before any query, so an empty selection leaves the
            // previous result in place.
            if (string.IsNullOrEmpty(ddNodes.Text))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
                return;
            }

            // The range runs from the start date's midnight to one second before the midnight
            // after the end date, so the end day is included in full.
            resultEmployeesBySectors = TimeTrackLogic.Logic.DbMethods.GetEmployeeSector(nodesToString, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1));
            // Convert.ToInt32 throws on a null or non-numeric totalMinutes, which ends in the
            // catch. Cost goes through SharedUtils.GetDouble with 0 as the fallback. Rows of 30
            // and 45 minutes give 75.
            int totalMinutes = 0;
            double totalValue = 0;
            foreach (DataRow row in resultEmployeesBySectors.Rows)
            {
                totalMinutes = totalMinutes + Convert.ToInt32(row["totalMinutes"]);
                totalValue = totalValue + SharedUtils.GetDouble(row["cost"], 0);
            }
            // The totals row sets only task, totalMinutes and cost, and leaves the other columns
            // empty. It becomes part of the result, so the grid and the export both show it, even
            // as 0 and 0 when the query returned no rows.
            DataRow lastrow = resultEmployeesBySectors.NewRow();
            lastrow["task"] = time.track.logic.Resources.Localization.Resx.Total;
            lastrow["totalMinutes"] = totalMinutes;
            lastrow["cost"] = totalValue;
            resultEmployeesBySectors.Rows.Add(lastrow);
            ASPxGridView1.DataSource = resultEmployeesBySectors;
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            // Errors are only logged: no alert is shown, and the grid keeps whatever it was last
            // bound to.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    
    protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        try
        {
            // Any non-empty result passes, including one that holds only the totals row.
            if (resultEmployeesBySectors != null && resultEmployeesBySectors.Rows.Count > 0)
            {
                // The target is the application root, given a trailing backslash if it lacks one,
                // plus Downloads\Excel.
                var path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }
                string folder = path + "Downloads" + "\\" + "Excel";
                // The file name is the localized page title plus a timestamp to the second, which
                // keeps repeated exports from sharing a name.
                string file = folder + "\\" + time.track.logic.Resources.Localization.Resx.HoursOfEmployeesBySectors + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + file);
                using (XLWorkbook wb = new XLWorkbook())
                {

                // Seven localized columns, one row per result row. The totals row comes out with
                // an empty code, sector, number and employee.
                DataTable reportDt = new DataTable();
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Code, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Task, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Sector, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Name, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Total, typeof(string));
                reportDt.Columns.Add(time.track.logic.Resources.Localization.Resx.Value, typeof(string));

                for (int i = 0; i < resultEmployeesBySectors.Rows.Count; i++)
                {
                    reportDt.Rows.Add(
                        resultEmployeesBySectors.Rows[i]["taskCode"].ToString(),
                        resultEmployeesBySectors.Rows[i]["task"].ToString(),
                        resultEmployeesBySectors.Rows[i]["sector"].ToString(),
                        resultEmployeesBySectors.Rows[i]["employeeNumber"].ToString(),
                        resultEmployeesBySectors.Rows[i]["employee"].ToString(),
                        resultEmployeesBySectors.Rows[i]["totalMinutes"].ToString(),
                        resultEmployeesBySectors.Rows[i]["cost"].ToString());
                }

                wb.Worksheets.Add(reportDt, time.track.logic.Resources.Localization.Resx.Report);
                // Widens every column of the single sheet to fit its content before saving.
                wb.Worksheet(1).Columns().AdjustToContents();


                wb.SaveAs(file);
                }
                FileInfo f = new FileInfo(file);
                // Offered only if the file exists on disk; a startup script opens it through the
                // portal URL in a new window.
                if (f.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + f.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('"+ url + "','_blank');", true);
                }
            }
            else
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Warning", "");
            }

        }
        catch (Exception ex)
        {
            // Any failure while building or saving is logged, and the user sees a file-creation
            // error alert.
            time.track.utils.Shared.Log.Error("", ex);
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, "Error", "");
        }
    }
}
