/*
 * Builds a movements-by-zone report for zones picked in a list box over a date range. Page_Load
 * checks the session and the permission. On first load it logs the visit, restores the stored
 * dates and fills the zone list through InitData and GetZones. The button handler validates the
 * dates and the selection, and collects the chosen zone ids. It passes them with dtZones to
 * logicReportAccumulatedPerZone.ConsultData, then hands the returned movement and employee tables
 * to GenerateReport for display.
 */
using time.track.logic;
using System;
using System.Web.UI;
using System.Data;
using time.track.logic.Reporting;
using time.track.logic.Resources.Localization;
using System.Collections;
using Reporting;

#region Region logic.cs
public partial class ReportAccumulatedPerZone : BasePage
{
    #region INIT
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, EventArgs e)
    {
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }
        #region visual admin
        // First real request only, so the list box selection survives postbacks and callbacks.
        if (!IsCallback && !IsPostBack)
        {

            #region log
            this.SaveLog(loggedIdUser, loggedUsername, this.AccountID, Request.Url.AbsolutePath);
            #endregion

            Session["dt"] = null;

            this.ASPxDateEdit1.Date = StartDateFilters;
            this.ASPxDateEdit2.Date = EndDateFilters;

            InitData();
        }
        #endregion
    }
    #endregion

    #region LANGUAGE
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        this.Label28.Text = Resx.MovementsByZone;
        this.ASPxLabel1.Text = Resx.Zones + ":";
        this.ASPxLabel3.Text = Resx.StartDate + ":";
        this.ASPxLabel2.Text = Resx.EndDate + ":";
        this.ASPxButtonReport.Text = Resx.GenerateReport;
    }
    #endregion

    #region REPORT
    /// <summary>
    /// Fills the list box inside ASPxDropDownEdit1 from dtZones, with idZones as item values and
    /// name as item text.
    /// </summary>
    private void InitData()
    {
        dtResultMovementsZones = new DataTable();
        selectedZones = new DataTable();
        DevExpress.Web.ASPxListBox lbZ = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetZones();
        lbZ.Items.Clear();
        lbZ.DataSource = dtZones;
        lbZ.ValueField = "idZones";
        lbZ.TextField = "name";
        lbZ.DataBind();

    }
    /// <summary>
    /// Loads the zones and inserts an extra row labelled Resx.AllM at index 0, setting its first
    /// two columns by position; the click handler leaves that row's key out of the query.
    /// </summary>
    private void GetZones()
    {
        dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", true);
        DataRow newRow = dtZones.NewRow();
        newRow[0] = "00000000-0000-0000-0000-000000000000";
        newRow[1] = Resx.AllM;
        dtZones.Rows.InsertAt(newRow, 0);
    }
    /// <summary>
    /// Renders only when ConsultData returned movement rows, then keeps the report in Session under
    /// the report's name.
    /// </summary>
    private void GenerateReport()
    {
        if (dtResultMovementsZones == null || dtResultMovementsZones.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportAccumulatedPerZone rp = new time.track.XtraReportAccumulatedPerZone(this.TimeTrackLogic.Logic);

        // selectedEmployees is the third table filled by ConsultData in the click handler.
        rp.addData(selectedEmployees, dtResultMovementsZones, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Resx.ReportAccumulatedPerZone, TimeTrackLogic.BrandConfig);

        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(rp);

        Session["ReportAccumulatedPerZone"] = rp;
    }
    #endregion

    #region EVENTS

    #region GENERATE REPORT

    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek)) return;

        // Checked before the try block, on the full DateTime values.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
            return;
        }

        try
        {
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;

            // limpa o relatório do ficheiro de sessão
            this.Page.Session["generatedReport"] = null;

            DevExpress.Web.ASPxListBox lb = (DevExpress.Web.ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            if (lb.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                return;
            }

            dtResultMovementsZones = new DataTable();
            selectedZones = new DataTable();
            DateTime startDate = this.ASPxDateEdit1.Date;
            DateTime endDate = this.ASPxDateEdit2.Date;
            // Widens the range to whole days, from 00:00:00 on the start day to 23:59:59 on the
            // end day.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            ArrayList listZones = new ArrayList();
            // Only the inserted top row's key is dropped. If that row is the only selection,
            // listZones stays empty and nothing is shown, not even the no-data alert.
            foreach (DevExpress.Web.ListEditItem li in lb.SelectedItems)
            {
                if (li.Value.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    listZones.Add(li.Value.ToString());
                }
            }

            if (listZones.Count > 0)
            {

                DataTable dt = new DataTable();
                DataTable dtSelected = new DataTable();
                DataTable dt2 = new DataTable();

                // dt, dtSelected and dt2 are passed by ref; the tables they hold after the call
                // become the movements, selectedZones and selectedEmployees.
                logicReportAccumulatedPerZone.ConsultData(this.TimeTrackLogic.Logic, listZones, dtZones, startDate, endDate, ref dt, ref dtSelected, ref dt2);

                dtResultMovementsZones = dt;
                selectedZones = dtSelected;
                selectedEmployees = dt2;
                GenerateReport();
            }
        }
        catch (Exception exc)
        {
            // Failures are logged, hide the viewer and show a generic error.
            time.track.utils.Shared.Log.Error("", exc);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    #endregion

    #region HTML TO PDF

    /// <summary>
    /// Detaches the report from the viewer as the viewer unloads.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        DevExpress.XtraReports.Web.ReportViewer viewer = (DevExpress.XtraReports.Web.ReportViewer)sender;
        viewer.Report = null;
    }

    #endregion

    #endregion
}
#endregion
