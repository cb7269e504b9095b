/*
 * Serves the proof-of-life statistics report page. Page_Load redirects when the logic object is
 * missing, applies localized captions, then requires the licensed module and this page's function
 * id. On the first plain GET it audits and logs the visit, clears session "dt" and loads the
 * pickers from the shared date filters. The report button checks the range, stores it back, and
 * fetches statistics for the listed departments, grouped by day when the checkbox is ticked. The
 * result is either rejected with an info alert or shown in the document viewer and kept in
 * session.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.Web.UI;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Resources = time.track.logic.Resources;




public class ProofOfLifeReportStatistics : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxCheckBox ASPxCheckBoxGroupByDay;
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    protected override void OnInit(EventArgs e)
    {
        // Attaches the private Page_Load to the Load event before calling base.OnInit.
        this.InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += (Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        // The session check here covers only the logic object. The message literal goes to
        // RedirectToLoginN as written.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }
        // Localizing first means the licence and permission alerts use the language selected by
        // setLanguageFromSelect.
        this.loadLanguageResources();
        if (!TimeTrackLogic.fLicence.ModuleProofOfLife)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        // A missing function id in the user's list ends the load with a warning that points at
        // HomeUrl.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeReportStatistics))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Setup is skipped on postbacks and callbacks, so a report click keeps the chosen dates
        // and writes no new audit entry.
        if (!IsCallback && !IsPostBack)
        {
            string desc_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("LifeProofStatistics", "PT"));
            string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("LifeProofStatistics", "EN"));
            string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("LifeProofStatistics", "FR"));
            string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("LifeProofStatistics", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc_pt, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");
            

            SaveLog(loggedIdUser, loggedUsername, this.AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;




            // The DateTime casts need both filter properties to be non-null.
            // ButtonGenerateReport_Click writes them on each valid click.
            ASPxDateEditStartDate.Date = (DateTime)StartDateFilters;
            ASPxDateEditEndDate.Date = (DateTime)EndDateFilters;


        }

    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.LifeProofStatistics;

        ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";


        ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;

    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Start and end are compared with their times of day. An identical start and end is
        // allowed.
        if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
        {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        StartDateFilters = ASPxDateEditStartDate.Date;
        EndDateFilters = ASPxDateEditEndDate.Date;

        // The query runs from midnight of the start day to one second before the next midnight
        // after the end day. For example, an end of 08:15 becomes 23:59:59 the same day.
        // GroupByDay is forwarded as a plain flag.
        dtProofOfLifeReportStatistics = TimeTrackLogic.Logic.DbMethods.GetProofOfLifeReportStatistics(ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments, ASPxCheckBoxGroupByDay.Checked);
        // The viewer is hidden both for a null table and for one with zero rows.
        if (dtProofOfLifeReportStatistics == null || dtProofOfLifeReportStatistics.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        else
        {
            time.track.XtraReportProofOfLifeReportStatistics xReportProofOfLifeReportStatistics = new time.track.XtraReportProofOfLifeReportStatistics(TimeTrackLogic.Logic);
            // addData is passed the picker dates as entered, not the widened query range.
            xReportProofOfLifeReportStatistics.addData(dtProofOfLifeReportStatistics, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(xReportProofOfLifeReportStatistics);
            // The report is stored in session under this page's own key.
            Session["ProofOfLifeReportStatistics"] = xReportProofOfLifeReportStatistics;
        }



    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        //release the report resources
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }


    /// <summary>
    /// Gives a MasterPage-typed view of the page's master by hiding the base property.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
