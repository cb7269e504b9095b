/*
 * Serves the proof-of-life report page. Page_Load redirects when the logic object is missing,
 * localizes captions, then checks the licensed module and this page's function id. On the first
 * plain GET it audits and logs the visit, clears the session "dt" entry, and fills the date
 * pickers from StartDateFilters and EndDateFilters. The report button validates the range and
 * writes it back to those filters. It then queries data for the departments in
 * AllAuxTab.ListDepartments, and either hides the viewer with an info alert or opens a report in
 * it and keeps that report in session.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.Web.UI;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Resources = time.track.logic.Resources;




public class ProofOfLifeReport : BasePage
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
    protected ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    protected override void OnInit(EventArgs e)
    {
        // Page_Load is private, so it is attached to Load explicitly here, before base.OnInit
        // runs.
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
        // Only the logic object is checked. The literal message is handed to RedirectToLoginN as
        // it stands.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;

        }
       
        loadLanguageResources();
        if (!TimeTrackLogic.fLicence.ModuleProofOfLife)
        {
            ShowAlertBox(Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalEmployeesProofOfLifeReport))
        {
            ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // Limiting setup to the first GET means a report postback keeps the user's chosen dates
        // instead of reloading them from the filters.
        if (!IsCallback && !IsPostBack)
        {
            string desc_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("LifeProofReport", "PT"));
            string desc_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("LifeProofReport", "EN"));
            string desc_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("LifeProofReport", "FR"));
            string desc_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("LifeProofReport", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, desc_pt, desc_en, desc_fr, desc_es, loggedIdUser, "Portal");
            

            SaveLog(loggedIdUser, loggedUsername, this.AccountID, Request.Url.AbsolutePath);
            Session["dt"] = null;




            // The casts require both filter properties to hold DateTime values, and a null throws
            // here. The click handler writes these same properties.
            ASPxDateEditStartDate.Date = (DateTime)StartDateFilters;
            ASPxDateEditEndDate.Date = (DateTime)EndDateFilters;


        }

    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resources.Localization.Resx.LifeProofReport;

        ASPxLabelStartDate.Text = Resources.Localization.Resx.StartDate + ":";
        ASPxLabelEndDate.Text = Resources.Localization.Resx.EndDate + ":";


        ASPxButtonReport.Text = Resources.Localization.Resx.SeeReport;

    }

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // This compares full DateTime values, time of day included. An equal start and end passes.
        if (ASPxDateEditStartDate.Date > ASPxDateEditEndDate.Date)
        {
            ShowAlertBox(Resources.Localization.Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        StartDateFilters = ASPxDateEditStartDate.Date;
        EndDateFilters = ASPxDateEditEndDate.Date;

        // The start is cut to midnight and the end widened to its last second. For example, an end
        // picked at 10:30 becomes 23:59:59 of that day, so the whole final day is queried.
        dtProofOfLifeReport = TimeTrackLogic.Logic.DbMethods.GetProofOfLifeReport(ASPxDateEditStartDate.Date.Date, ASPxDateEditEndDate.Date.Date.AddDays(1).AddSeconds(-1), TimeTrackLogic.Logic.Parameters.AllAuxTab.ListDepartments);
        // A null table and an empty one are handled alike: the viewer is hidden and an info alert
        // explains there is nothing to show.
        if (dtProofOfLifeReport == null || dtProofOfLifeReport.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resources.Localization.Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        else
        {
            time.track.XtraReportProofOfLifeReport xReportProofOfLifeReport = new time.track.XtraReportProofOfLifeReport(TimeTrackLogic.Logic);
            // addData receives the picker dates as entered, not the widened query bounds.
            xReportProofOfLifeReport.addData(dtProofOfLifeReport, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date,TimeTrackLogic.BrandConfig);
            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(xReportProofOfLifeReport);
            // The built report is also stored in session under this page's own key.
            Session["ProofOfLifeReport"] = xReportProofOfLifeReport;
        }



    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        //release the report resources
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }


    /// <summary>
    /// Replaces the inherited Master with a property typed as MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
