/*
 * Shows a temperature report for a chosen filter and date range in a DevExpress web document
 * viewer. Every request first checks the session and translates the labels. It then stops with a
 * warning when the licence lacks the temperature module. A first plain request also writes view
 * audits and logs, and defaults both dates to today. Clicking the button writes an audit with the
 * chosen filter and dates, then GenerateReport checks the range and queries the records into
 * dtReportTemperature. When rows come back, loadReport builds the report from them, opens it in
 * the viewer and keeps it in session.
 */
using System;
using System.Web.UI;
using DevExpress.XtraReports.UI;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using time.track.logic;
using DataLayer;

namespace time.track
{
    /// <summary>
    /// Class relative to the Page TemperatureReport
    /// </summary>
    public partial class TemperatureReport : BasePage
    {
        /// <summary>
        /// Casts the base Master to MasterPage so callers get that type without casting.
        /// </summary>
        public new MasterPage Master { get { return (MasterPage)base.Master; } }

        /// <summary>
        /// Method that is called to initialize the elements of the page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Page_Load is private and is reached only through this subscription, which is added
            // before base.OnInit runs.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Initialize the Load event
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += Page_Load;
        }

        /// <summary>
        /// Function that occurs when the page is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                // Without a logic object in the session the user goes to the login page with this
                // path, and the rest of the load is skipped.
                RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
                return;
            }

            // Labels are translated on every request, before the licence check that may end it.
            loadLanguageResources();
            if (!TimeTrackLogic.fLicence.ModuleTemperature)
            {
                // Without the module the user gets a warning pointing back to HomeUrl, and no
                // audit, log or date defaults are set.
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                string auditResxPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TemperatureReport", "PT"));
                string auditResxEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TemperatureReport", "EN"));
                string auditResxFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TemperatureReport", "FR"));
                string auditResxES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TemperatureReport", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditResxPT, auditResxEN, auditResxFR, auditResxES, loggedIdUser, "Portal");

                // SaveLog records the user, account and page path alongside the multilingual audit
                // entry.
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

                // Clears the "dt" session entry on each fresh visit to the page.
                Session["dt"] = null;

                // Both date pickers default to today, so a first report covers the current day
                // only.
                ASPxDateEditStart.Date = DateTime.Now;
                ASPxDateEditStop.Date = DateTime.Now;
            }
        }

        /// <summary>
        /// Method responsible for loading the report
        /// </summary>
        private void loadReport()
        {
            XtraReportTotalsTemperature temperatureReport = new XtraReportTotalsTemperature(TimeTrackLogic.Logic);
            // The report is filled from the rows GenerateReport has just queried, together with
            // the brand configuration.
            temperatureReport.addData(dtReportTemperature, TimeTrackLogic.BrandConfig);

            ASPxWebDocumentViewer1.Visible = true;
            ASPxWebDocumentViewer1.OpenReport(temperatureReport);
            // The built report is also kept in session under "TemperatureReport".
            Session["TemperatureReport"] = temperatureReport;
        }

        /// <summary>
        /// Method called to translate page resources
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            Label28.Text = Resx.TemperatureReport;
            ASPxLabel1.Text = Resx.Filter + ":";
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel2.Text = Resx.EndDate + ":";
            ASPxButtonReport.Text = Resx.GenerateReport;

            for (int i = 0; i < ASPxRadioButtonList.Items.Count; i++)
            {
                // Filter items are matched by their values "3", "4" and "5"; the selected value is
                // later passed as an integer to the record query.
                if (ASPxRadioButtonList.Items[i].Value.Equals("3"))
                    ASPxRadioButtonList.Items[i].Text = Resx.AllM;

                else if (ASPxRadioButtonList.Items[i].Value.Equals("4"))
                    ASPxRadioButtonList.Items[i].Text = Resx.ElevatedTemperature;

                else if (ASPxRadioButtonList.Items[i].Value.Equals("5"))
                    ASPxRadioButtonList.Items[i].Text = Resx.NormalTemperature;
            }
        }
        #region Gerar Relatorio
        /// <summary>
        /// Method responsible for generating the report
        /// </summary>
        private void GenerateReport()
        {
            // Only a start after the end is rejected; equal dates form a valid one-day range.
            if (ASPxDateEditStart.Date > ASPxDateEditStop.Date)
            {
                ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error");
                return;
            }

            try
            {
                // Clears any "generatedReport" session entry before a new query.
                Page.Session["generatedReport"] = null;                

                // When OnlyIsData is true the date pickers are ignored and the same fixed date is
                // passed as both bounds.
                if (OnlyIsData)
                {
                    dtReportTemperature = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(Convert.ToInt32(ASPxRadioButtonList.Value), new DateTime(1999, 1, 1), new DateTime(1999, 1, 1));
                }
                else
                {
                    // The range runs from midnight of the start day to one second before the day
                    // after the stop day, so a stop of day D ends at D 23:59:59 and the whole last
                    // day is included.
                    dtReportTemperature = TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(Convert.ToInt32(ASPxRadioButtonList.Value), ASPxDateEditStart.Date.Date, ASPxDateEditStop.Date.Date.AddDays(1).AddSeconds(-1));
                }


                // With no rows the viewer is hidden and an info alert says there is nothing to
                // report.
                if (dtReportTemperature == null || dtReportTemperature.Rows.Count == 0)
                {
                    ASPxWebDocumentViewer1.Visible = false;
                    ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info");
                    return;
                }

                loadReport();
            }
            catch (Exception ex)
            {
                // Any failure while querying or building the report is logged, the viewer is
                // hidden and the user is shown an error alert.
                utils.Shared.Log.Error("", ex);
                ASPxWebDocumentViewer1.Visible = false;
                ShowAlertBox(Resx.AnErrorOccurred, "Error");
            }

        }
        #endregion

        /// <summary>
        /// Button to generate the Temperature Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // The audit is written before GenerateReport runs, so it is recorded even when the
            // dates are rejected or no data is found; the filter's displayed text and the raw date
            // texts fill the format arguments.
            string auditResxPT = string.Format(Shared.Rm_GetString("ConsultReport", "PT"), Shared.Rm_GetString("TemperatureReport", "PT"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
            string auditResxEN = string.Format(Shared.Rm_GetString("ConsultReport", "EN"), Shared.Rm_GetString("TemperatureReport", "EN"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
            string auditResxFR = string.Format(Shared.Rm_GetString("ConsultReport", "FR"), Shared.Rm_GetString("TemperatureReport", "FR"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
            string auditResxES = string.Format(Shared.Rm_GetString("ConsultReport", "ES"), Shared.Rm_GetString("TemperatureReport", "ES"), ASPxRadioButtonList.SelectedItem.Text, ASPxDateEditStart.Text, ASPxDateEditStop.Text);
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, auditResxPT, auditResxEN, auditResxFR, auditResxES, loggedIdUser, "Portal");
            GenerateReport();
        }

        protected void ASPxRadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the viewer unloads, its report reference is set to null.
        /// </summary>
        protected void ReportViewer1_Unload(object sender, EventArgs e)
        {
            ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
        }

    }
}
