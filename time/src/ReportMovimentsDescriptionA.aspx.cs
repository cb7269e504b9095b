/*
 * Reports movements whose description matches the text typed in the "A" box within a date range.
 * The first load logs the visit, restores the saved date filters and resets the page state. On a
 * click the dates are checked, GenerateData queries the movements into result, and GenerateReport
 * either opens them in the web document viewer or warns that there is no data. Errors from either
 * step reach the click handler, which logs them and shows an error alert.
 */
using DevExpress.Web;
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public class ReportMovimentsDescriptionA : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextDescriptionA;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
   
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    /// <summary>
    /// The order is the same on every request: session check, language, permission, then first-GET
    /// setup. This page logs the visit but writes no audit entry.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // Access needs this function id; without it an alert sends the user to the home page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsDayResume))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            this.Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();

            
        }
    }
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.ReportMovimentsDescription;
        // This label uses the fixed text "A:" rather than a resource string, so it stays the same
        // in every language.
        ASPxLabel1.Text = "A:";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Clears result and gives employeesReport a copy of the logged user's employee table;
    /// GenerateData here does not read employeesReport.
    /// </summary>
    private void InitData()
    {
        result = new System.Data.DataTable();
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// On failure the error is logged and rethrown, so GenerateReport does not run and no no-data
    /// alert is shown.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // Saves the dates as the filters restored on the next first load and clears the
            // session's generated-report entry.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;

            result = new System.Data.DataTable();

            DateTime dateStart = ASPxDateEdit1.Date;
            DateTime dateEnd = ASPxDateEdit2.Date;
            // The start moves to 00:00:00 and the end to 23:59:59 of their days, so picking the
            // same day for both covers that whole day.
            dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0);
            dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59);

            // The text box content is passed as typed, an empty box included, together with the
            // day-aligned range.
            result = TimeTrackLogic.Logic.DbMethods.GetMovimentsWithDescriptionByDescriptionA(ASPxTextDescriptionA.Text, dateStart, dateEnd);
        }
        catch (Exception ex)
        {           
            Shared.Log.Error("", ex);
            throw;
        }
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an info alert instead of opening an
        // empty report.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportMovimentsDescriptionA reportMovimentsDescriptionA = new time.track.XtraReportMovimentsDescriptionA(TimeTrackLogic.Logic);
        // The report receives the rows, an empty string and the brand settings; the built report
        // is kept in session under the page name.
        reportMovimentsDescriptionA.addData(result, "", TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(reportMovimentsDescriptionA);
        Session["ReportMovimentsDescriptionA"] = reportMovimentsDescriptionA;

    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // The date check runs before any query; equal dates pass.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        try
        {
            // GenerateData must come first, because GenerateReport only reads the result it
            // leaves.
            GenerateData();            
            GenerateReport();
        }
        catch (Exception ex)
        {          
            Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }


    /// <summary>
    /// Unload handler for a ReportViewer; the sender is cast to that type so its report can be
    /// cleared.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = sender as DevExpress.XtraReports.Web.ReportViewer;
        // Unassign the report from the viewer.
        viewer.Report = null;
    }

    /// <summary>
    /// Typed replacement for the base Master; the cast throws InvalidCastException if the master is
    /// not a MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }


}
