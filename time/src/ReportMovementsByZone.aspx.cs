/*
 * Builds a movements-by-zone report page. On the first load it records an audit entry and a visit
 * log, restores the saved date filters and fills a zone list box whose first row is "All". On a
 * button click, the ticked zone ids (without the "All" row) and a range aligned to whole days go
 * to the reporting logic, which fills a movements table and an alerts table. The movements are
 * sorted by date and both tables are kept in page fields. GenerateReport then passes them to the
 * report and opens it in the web document viewer.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using OfficeOpenXml;
using System;
using System.Collections;
using System.Data;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Shared = time.track.utils.Shared;

public class ReportMovementsByZone : BasePage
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
    protected DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected DevExpress.Web.ASPxButton ASPxButtonReport;
    protected DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
   
    /// <summary>
    /// InitializeComponent subscribes Page_Load here; Load is raised after init, so the handler is
    /// in place when it fires.
    /// </summary>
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
    /// Every request is checked in a fixed order: the session's logic object, then the language,
    /// then the permission. Setup runs only on the first GET, never on postbacks or callbacks.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // Without the logic object the session is gone, so the user is sent to login with the
        // current path and nothing else runs.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("Sessão Expirada!", Request.Url.LocalPath);
            return;
        }

        // This runs before the permission check, so the not-allowed alert text is read after the
        // language has been set.
        loadLanguageResources();

        // Access needs this function id in the user's functions; otherwise an alert points the
        // user back to the home page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek))
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // On the first GET the audit text is formatted in four languages from the same two
        // resource keys, the visit is logged and the session's "dt" entry is cleared. The date
        // editors then take the saved filter dates before the zone list is filled.
        if (!IsCallback && !IsPostBack)
        {
            //--System Audit
            var pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "PT"));
            var en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "EN"));
            var fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "FR"));
            var es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "ES"));
            // The four formatted texts are stored as one action audit entry for the logged user,
            // with "Portal" as the source.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
            this.Session["dt"] = null;
            ASPxDateEdit1.Date = StartDateFilters;
            ASPxDateEdit2.Date = EndDateFilters;
            InitData();

            
        }
    }
    /// <summary>
    /// Sets the language first and then reads each caption from Resx, so the labels and button
    /// follow the selected language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        //Titles
        Label28.Text = Resx.MovementsByZone;
        ASPxLabel1.Text = Resx.Zones + ":";
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
        ASPxButtonReport.Text = Resx.GenerateReport;
    }

    /// <summary>
    /// Resets the result and alerts tables, then binds the zone list box, taking its values from
    /// idZones and its display text from name.
    /// </summary>
    private void InitData()
    {
        dtResultMovementsZones = new System.Data.DataTable();
        selectedZones = new System.Data.DataTable();
        // The list box lives inside the drop-down edit, so it is looked up there by its id
        // "listBox".
        var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        GetZones();
        listBox.Items.Clear();
        listBox.DataSource = dtZones;
        listBox.ValueField = "idZones";
        listBox.TextField = "name";
        listBox.DataBind();
        
    }
    /// <summary>
    /// Loads zones with GetZones("", true) and inserts an extra "All" row at index 0, so it is
    /// listed first.
    /// </summary>
    private void GetZones()
    {    
        dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", true);

        //Adicionar a opção "Todos" a primeira posição do dt
        DataRow all = dtZones.NewRow();
        // The first two columns get a placeholder id and the localized "All" text. The click
        // handler compares against this same literal to keep the row out of the zone filter.
        all[0] = "00000000-0000-0000-0000-000000000000";
        all[1] = Resx.AllM;
        dtZones.Rows.InsertAt(all, 0);
    }
   
    /// <summary>
    /// When there are no movement rows, the viewer is hidden and an info alert is shown. Otherwise
    /// the report is built from the alerts table, the movements, the raw date editor values and the
    /// brand settings, then opened and kept in session under the page name.
    /// </summary>
    private void GenerateReport()
    {
        if (dtResultMovementsZones == null || dtResultMovementsZones.Rows.Count == 0)
        {
            ASPxWebDocumentViewer1.Visible = false;
            ShowAlertBox(Resx.ThereArentDataToGenerateTheReport, "Info", "");
            return;
        }

        time.track.XtraReportMovementsByZone reportMovementsByZone = new time.track.XtraReportMovementsByZone(TimeTrackLogic.Logic);
        reportMovementsByZone.addData(selectedZones, dtResultMovementsZones, ASPxDateEdit1.Date, ASPxDateEdit2.Date, TimeTrackLogic.BrandConfig);        

        ASPxWebDocumentViewer1.Visible = true;

        ASPxWebDocumentViewer1.OpenReport(reportMovementsByZone);
        Session["ReportMovementsByZone"] = reportMovementsByZone;

    }

    /// <summary>
    /// Audits the request, checks the dates and the selection, then queries, sorts and reports. Any
    /// exception inside the try hides the viewer and shows an error alert.
    /// </summary>
    protected void ButtonGenerateReport_Click(object sender, EventArgs e)
    {
        // Protect Page for Functions
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalReportsAccumulatedPerWeek)) return;

        //--System Audit
        var pt = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "PT"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "PT"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var en = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "EN"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "EN"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var fr = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "FR"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "FR"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        var es = string.Format(time.track.logic.Shared.Rm_GetString("ConsultReport", "ES"), time.track.logic.Shared.Rm_GetString("ReportMovementsByZone", "ES"), ASPxDropDownEdit1.Text, ASPxDateEdit1.Text, ASPxDateEdit2.Text);
        // The audit entry is written before the date check, so a request rejected for its dates is
        // still audited, with the drop-down text and both date texts in the message.
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, pt, en, fr, es, loggedIdUser, "Portal");

        // A start later than the end stops here with a warning; equal dates pass and give a
        // one-day range.
        if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
        {
            ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Warning", "");
            return;
        }
        try
        {
            // These become the filters that the next first load puts back into the date editors.
            StartDateFilters = ASPxDateEdit1.Date;
            EndDateFilters = ASPxDateEdit2.Date;
            this.Page.Session["generatedReport"] = null;

            var listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // If nothing is ticked, the warning is shown and the earlier tables are left
            // unchanged.
            if (listBox.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
                return;
            }
            dtResultMovementsZones = new System.Data.DataTable();
            selectedZones = new System.Data.DataTable();
            
            DateTime dateStart = ASPxDateEdit1.Date;
            DateTime dateEnd = ASPxDateEdit2.Date;
            // The start drops its time and the end is raised to 23:59:59. A start picked at 14:30
            // becomes 00:00:00 of that day and an end picked at 08:00 becomes 23:59:59 of its day,
            // so both boundary days are fully covered.
            dateStart = new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0);
            dateEnd = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day, 23, 59, 59);

            var listSelectedZones = new ArrayList();
            // Each ticked item's value is compared as a string against the "All" row's id; every
            // other value is kept.
            foreach (ListEditItem dr in listBox.SelectedItems)
            {
                if (dr.Value.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    listSelectedZones.Add(dr.Value.ToString());
                }                
            }

            if (listSelectedZones.Count > 0) 
            {
                DataTable dtMovements = new System.Data.DataTable();
                DataTable dtAlerts = new System.Data.DataTable();

                // ConsultData fills both tables through its ref parameters and also receives
                // dtZones, the table that GetZones built.
                Reporting.logicReportMovementsByZone.ConsultData(TimeTrackLogic.Logic, listSelectedZones, dtZones, dateStart, dateEnd, ref dtMovements, ref dtAlerts);
                //ordenar os movimentos de acordo com a date dos movimentos
                try
                {
                    // Sorting the default view and copying it to a new table puts the movements in
                    // ascending date order. If sorting throws, for example when there is no date
                    // column, the empty catch keeps the unsorted table.
                    DataView dv = dtMovements.DefaultView;
                    dv.Sort = "date asc";
                    dtMovements = dv.ToTable().Copy();
                }
                catch { }

                dtResultMovementsZones = dtMovements;
                // The alerts table reaches the report as its first argument, through
                // selectedZones.
                selectedZones = dtAlerts;

                GenerateReport();
            }
        }
        catch (Exception ex)
        {           
            // Any failure is logged, the viewer is hidden and the user is told that an error occurred.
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
    /// Hides the base Master with a typed version; the cast throws InvalidCastException if the
    /// page's master is not a MasterPage.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
   
    
}
