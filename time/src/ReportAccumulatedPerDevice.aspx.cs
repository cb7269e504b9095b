/*
 * Builds a per-device accumulated report for a date range. On the first load the page checks the
 * session and the user's function, audits the visit, prefills the dates from the saved filters and
 * binds the device list. On a button click it audits the request, checks the dates and collects
 * the selected device ids. It then has ConsultData fill a data table and a device table, sorts the
 * data by date and hands both to XtraReportAccumulatedPerDevice. The report is shown in the
 * document viewer and kept in session, while result, selectedDevices and _dtDevices carry the
 * tables between these methods.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Data;
using time.track;
using time.track.logic;
using time.track.utils;
using System.Collections;
using System.Collections.Generic;
using time.track.logic.Resources.Localization;

/// <summary>
/// Report page that totals the data for the devices the user selects over a date range.
/// </summary>
public class ReportAccumulatedPerDevice : BasePage
{
    #region Controls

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
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;

    #endregion

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Runs on every request; labels are set each time, but the device list and date defaults are
    /// only set on the first GET.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
        // A null TimeTrackLogic means the session is gone, so the user is sent to login with this
        // path to return to.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // The labels are set before the permission check, so the alert shown to a user without
        // access already uses the selected language.
        loadLanguageResources();

        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // As on the movements page, the audit and defaults run only on the first load.
        if (IsCallback || IsPostBack) return;
        // Execute the page
        string ptAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "PT"));
        string enAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "EN"));
        string fnAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "FR"));
        string esAudit = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "ES"));
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAudit, enAudit, fnAudit, esAudit, loggedIdUser, "Portal");
        SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

        // Reset
        Session["dt"] = null;
        // These are the filters saved by the click handler, so the last range picked in this
        // session is shown again.
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;
        InitData();
    }

    #region Load language

    private void loadLanguageResources()
    {
        // Language
        setLanguageFromSelect();
        //Title
        Label28.Text = Resx.ReportAccumulatedPerDevice;
        ASPxLabel1.Text = Resx.Devices + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.SeeReport;
    }

    #endregion


    /// <summary>
    /// Builds the initial empty result and selectedDevices tables and fills the device list box.
    /// The click handler replaces both tables with the output of ConsultData.
    /// </summary>
    private void InitData()
    {
        // This schema only gives result its shape until the first click; the click handler
        // replaces the table with ConsultData's output, so the report never receives these columns
        // as built here.
        result = new DataTable();
        result.Columns.Add("idEmployee", typeof(string));
        result.Columns.Add("number", typeof(int));
        result.Columns.Add("name", typeof(string));
        result.Columns.Add("depName", typeof(string));
        result.Columns.Add("date", typeof(string));
        result.Columns.Add("weekDayName", typeof(string));
        result.Columns.Add("weekCalc", typeof(int));
        result.Columns.Add("movEntry1", typeof(string));
        result.Columns.Add("movExit1", typeof(string));
        result.Columns.Add("movEntry2", typeof(string));
        result.Columns.Add("movExit2", typeof(string));
        result.Columns.Add("movEntry3", typeof(string));
        result.Columns.Add("movExit3", typeof(string));
        result.Columns.Add("movEntry4", typeof(string));
        result.Columns.Add("movExit4", typeof(string));
        result.Columns.Add("movEntry5", typeof(string));
        result.Columns.Add("movExit5", typeof(string));
        result.Columns.Add("expectedHours", typeof(string));
        result.Columns.Add("efectiveHours", typeof(string));
        result.Columns.Add("extraHours", typeof(string));
        result.Columns.Add("late", typeof(string));
        result.Columns.Add("extraInfo", typeof(string));
        result.Columns.Add("absenceInfo", typeof(string));
        result.Columns.Add("hasErrors", typeof(string));
        result.Columns.Add("HoursExpectedWork", typeof(float));
        result.Columns.Add("HoursEfectiveWork", typeof(float));
        result.Columns.Add("HoursLateTime", typeof(float));
        result.Columns.Add("HoursExtra", typeof(float));
        
        selectedDevices = new DataTable();
        selectedDevices.Columns.Add("idEmployee", typeof(string));
        selectedDevices.Columns.Add("number", typeof(string));
        selectedDevices.Columns.Add("name", typeof(string));
        selectedDevices.Columns.Add("depName", typeof(string));

        // The list box is inside the drop-down template, so it is looked up through FindControl.
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // GetDevices must run before binding, because it fills _dtDevices and inserts the extra
        // first row.
        GetDevices();
        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        // The list item value is the device id, which the click handler reads back from each
        // selected item.
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    /// <summary>
    /// Loads the devices this user may use and puts an "All" entry with an all-zero id first.
    /// Positions 0 and 1 must hold the id and the name, which are read as idDevices and name.
    /// </summary>
    private void GetDevices()
    {
        _dtDevices = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser);
        // The new row is filled by position, so the first two columns of the query result must be
        // the id and the name.
        var tmpDr = _dtDevices.NewRow();
        tmpDr[0] = "00000000-0000-0000-0000-000000000000";
        tmpDr[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(tmpDr, 0);
        // One device with a fixed id is always removed from the list if it is present.
        DataRow[] foundRows = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
        // Only the first matching row is removed.
        if (foundRows.Length > 0) _dtDevices.Rows.Remove(foundRows[0]);
    }

    private void GenerateReport()
    {
        // With no rows the viewer is hidden, so a report from an earlier click is not left on
        // screen.
        if (result == null || result.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }
        XtraReportAccumulatedPerDevice report = new XtraReportAccumulatedPerDevice(TimeTrackLogic.Logic);
        // The report gets the dates as picked, not the widened whole-day range used for the query.
        report.addData(selectedDevices, result, ASPxDateEdit1.Date, ASPxDateEdit2.Date, Resx.ReportAccumulatedPerDevice, TimeTrackLogic.BrandConfig);
        ASPxWebDocumentViewer1.Visible = true;
        ASPxWebDocumentViewer1.OpenReport(report);
        // The report is stored under the page name, so a later request in this session can reach
        // the same report object.
        Session["ReportAccumulatedPerDevice"] = report;
    }

    #region Events


    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // The audit text uses the drop-down's display text, which lists the chosen device names
        // rather than their ids.
        string PTAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "PT"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ENAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "EN"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string ESAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "FR"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        string FRAudit = String.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportAccumulatedPerDevice", "ES"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit is written before the date check, so a rejected request is still recorded.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PTAudit, ENAudit, ESAudit, FRAudit, loggedIdUser, "Portal");

        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
            return;
        }

        try
        {
            //Save filters
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            //sessions
            Page.Session["generatedReport"] = null;
            ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // With nothing selected the handler stops here, and result and selectedDevices keep
            // their earlier contents.
            if (listBox.SelectedItems.Count == 0)
            {
                // Alert
                ShowAlertBox(Resx.YouMustSelectADevice, "Error", "");
                return;
            }
            // Both tables are replaced before the query; if ConsultData throws, they stay as these
            // empty tables and the catch below hides the viewer.
            result = new DataTable();
            selectedDevices = new DataTable();
            DateTime startDate = ASPxDateEdit1.Date;
            DateTime endDate = ASPxDateEdit2.Date;
            // The range covers whole days, from 00:00:00 on the start date to 23:59:59 on the end
            // date.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            // For example, a start of 3 June 14:30 becomes 3 June 00:00:00, and an end of 5 June
            // 09:00 becomes 5 June 23:59:59.
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            ArrayList selectedDevices2 = new ArrayList();
            foreach (ListEditItem item in listBox.SelectedItems)
            {
                // Each selected value is passed on as a string, in the order the list box returns
                // the selected items.
                selectedDevices2.Add(item.Value.ToString());
            }
            if (selectedDevices2.Count > 0)
            {
                DataTable accumulatedPerDevice = new DataTable();
                // This local table shadows the field selectedDevices; ConsultData fills it by ref,
                // and it is assigned to the field further down.
                DataTable selectedDevices = new DataTable();
                Reporting.logicReportAccumulatedPerDevice.ConsultData(TimeTrackLogic.Logic, selectedDevices2, startDate, endDate, ref accumulatedPerDevice, ref selectedDevices);
                try
                {
                    // Sorts by date before the table goes to the report. If there is no date
                    // column, the catch keeps the unsorted table.
                    DataView dv = accumulatedPerDevice.DefaultView;
                    dv.Sort = "date asc";
                    // ToTable builds a new table in the view's sort order, so accumulatedPerDevice
                    // now holds its rows in date order.
                    accumulatedPerDevice = dv.ToTable().Copy();
                }
                catch
                {
                }
                result = accumulatedPerDevice;
                // The this prefix is needed because the local variable of the same name hides the
                // field.
                this.selectedDevices = selectedDevices;
                GenerateReport();
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged, the viewer is hidden and a generic error alert is shown, so
            // an earlier report is not left on screen.
            time.track.utils.Shared.Log.Error("", ex);
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.AnErrorOccurred, "Error", "");
        }
    }

    /// <summary>
    /// Clears the report from the sending ReportViewer when it unloads; the cast throws if the
    /// sender is another kind of control.
    /// </summary>
    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    #endregion

    #region Master

    /// <summary>
    /// Gives the page's code the master page typed as MasterPage rather than the base type.
    /// </summary>
    public new MasterPage Master => (MasterPage)base.Master;

    #endregion
}
