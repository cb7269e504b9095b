/*
 * Reports all movements that have a description within a date range; unlike the other pages there
 * is no text or employee filter. The first load logs the visit, restores the saved date filters
 * and resets the page state. On a click the dates are checked, GenerateData queries into result,
 * and GenerateReport either opens the report in the web document viewer or shows a no-data alert.
 * Exceptions from either step end in the click handler's error alert.
 */
using DevExpress.Web;
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public class ReportMovimentsDescriptionB : BasePage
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
    /// Checks the session's logic object, then sets the language, then checks the permission; setup
    /// runs only on the first GET.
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
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    /// <summary>
    /// Clears result and copies the logged user's employee table into employeesReport, which
    /// GenerateData on this page does not use.
    /// </summary>
    private void InitData()
    {
        result = new System.Data.DataTable();
        employeesReport = loggedEmployeeEmployees.Copy();
    }

    /// <summary>
    /// Errors are logged and passed on to the caller, which shows an error alert instead of
    /// building the report.
    /// </summary>
    private void GenerateData()
    {
        try
        {
            // The dates become the filters restored on the next first load, and the session's
            // generated-report entry is cleared.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;

            result = new System.Data.DataTable();

            DateTime dateStart = ASPxDateEdit1.Date;
            DateTime dateEnd = ASPxDateEdit2.Date;
            // Aligns the range to whole days: a start picked at 09:15 becomes 00:00:00 and an end
            // picked at 17:00 becomes 23:59:59 of its day.
            dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0);
            dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59);

            // Only the day-aligned range filters this query.
            result = TimeTrackLogic.Logic.DbMethods.GetMovimentsWithDescriptionByDate(dateStart, dateEnd);
        }
        catch (Exception ex)
        {           
            Shared.Log.Error("", ex);
            throw;
        }
    }

    private void GenerateReport()
    {
        // A null or empty result hides the viewer and shows an info alert, so no empty report is
        // opened.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportMovimentsDescriptionB reportMovimentsDescriptionB = new time.track.XtraReportMovimentsDescriptionB(TimeTrackLogic.Logic);
        // The report gets the rows, an empty string and the brand settings, and is then opened and
        // kept in session under the page name.
        reportMovimentsDescriptionB.addData(result, "", TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(reportMovimentsDescriptionB);
        Session["ReportMovimentsDescriptionB"] = reportMovimentsDescriptionB;

    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // A start later than the end is rejected before any query; equal dates pass.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }
        try
        {
            // GenerateData has to run first, since GenerateReport reads only the result it fills.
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
