/*
 * Shows a birthdays report for one month. On first load, Page_Load checks the session and the
 * user's rights, writes an audit entry and a page-view log, and defaults the date picker to today.
 * A click on the report button checks rights again, audits the request, loads the month's
 * birthdays into the page's result table and hands it to GenerateReport. GenerateReport either
 * shows an info alert when there are no rows, or builds the report, stores it in session under
 * "ReportBirthdays" and opens it in the web document viewer.
 */
using time.track;
using time.track.logic;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using static time.track.logic.Shared;
using Resources = time.track.logic.Resources;

public partial class ReportBirthdays : BasePage
{
    #region Control Methods

    /// <summary>
    /// InitializeComponent attaches Page_Load to the Load event before the base page initialises,
    /// so the handler is in place for every request.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();

        base.OnInit(e);
    }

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
        // A null TimeTrackLogic counts as an expired session: the user goes to the login page with
        // the current path, and nothing else in Page_Load runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // Labels are set on every request, postbacks included, so they always follow the language
        // picked by setLanguageFromSelect.
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // Clearing the session entry drops any report built on an earlier visit, so only a
            // report generated on this visit is kept.
            Session["ReportBirthdays"] = null;

            // This access check runs only on first load; the report handler repeats it on
            // postback.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
            {
                ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }
            // Each audit text fills the localized "ViewPage" template with the localized report
            // name, one per language, and all four go into one system audit entry.
            string logTextPT = string.Format(Rm_GetString("ViewPage", "PT"), Rm_GetString("Birthdays", "PT"));
            string logTextEN = string.Format(Rm_GetString("ViewPage", "EN"), Rm_GetString("Birthdays", "EN"));
            string logTextFR = string.Format(Rm_GetString("ViewPage", "FR"), Rm_GetString("Birthdays", "FR"));
            string logTextES = string.Format(Rm_GetString("ViewPage", "ES"), Rm_GetString("Birthdays", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            // The picker starts on today, so without a change the report covers the current month.
            this.ASPxDateEdit1.Date = DateTime.Now;
        }
    }

    #region Methods

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        this.Label28.Text = Resources.Localization.Resx.Birthdays;
        this.ASPxLabel3.Text = Resources.Localization.Resx.Month + ":";
        this.ASPxButtonReport.Text = Resources.Localization.Resx.GenerateReport;
    }

    private void GenerateReport()
    {
        // A null table and a table with zero rows are treated alike: the viewer is hidden and an
        // info alert is shown instead of an empty report.
        if (result == null || result.Rows.Count == 0)
        {
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        XtraReportBirthdays xrBirthdays = new XtraReportBirthdays(TimeTrackLogic.Logic);
        // The report gets the rows, the selected date without its time part, the company name, an
        // empty string and the brand configuration.
        xrBirthdays.addData(result, ASPxDateEdit1.Date.Date, TimeTrackLogic.Logic.Parameters.ParametersDto.CompanyName, "", TimeTrackLogic.BrandConfig);

        this.ASPxWebDocumentViewer1.Visible = true;
        // The report is kept in session under the same key that Page_Load clears on first load.
        Session["ReportBirthdays"] = xrBirthdays;
        ASPxWebDocumentViewer1.OpenReport(xrBirthdays);
    }

    /// <summary>
    /// Rights are checked again on the click, because the check in Page_Load only runs on the first
    /// load.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsMoviments))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        // The "ConsultReport" template gets the report name, an empty employee list, and the
        // picker text twice as the start and end of the period.
        string logTextPT = string.Format(Rm_GetString("ConsultReport", "PT"), Rm_GetString("Birthdays", "PT"), "", ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextEN = string.Format(Rm_GetString("ConsultReport", "EN"), Rm_GetString("Birthdays", "EN"), "", ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextFR = string.Format(Rm_GetString("ConsultReport", "FR"), Rm_GetString("Birthdays", "FR"), "", ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        string logTextES = string.Format(Rm_GetString("ConsultReport", "ES"), Rm_GetString("Birthdays", "ES"), "", ASPxDateEdit1.Text, ASPxDateEdit1.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, logTextPT, logTextEN, logTextFR, logTextES, loggedIdUser, "Portal");
              
        try
        {
            // Only the month number of the picked date is passed, together with the logged-in
            // user's id, so any day in March gives the same result as any other day in March.
            result = TimeTrackLogic.Logic.DbMethods.GetBirthdaysOfMonth(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, ASPxDateEdit1.Date.Month);
            GenerateReport();
        }
        catch (Exception ex)
        {
            // Query or report errors are logged, the viewer is hidden and a generic error alert
            // replaces the report.
            time.track.utils.Shared.Log.Error("", ex);
            this.ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.AnErrorOccurred, "Error", "");
        }
    }

    #endregion

    #region Master Events
    /// <summary>
    /// Casts the sender to a ReportViewer and clears its Report when the viewer unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }
    #endregion

    #region MasterProperties

    /// <summary>
    /// Hides the base Master with the same page cast to MasterPage, so page code can reach its
    /// members without a cast.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    #endregion
}
