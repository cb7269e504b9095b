/*
 * Serves a report page for scales services. Each request checks that the session holds a logic
 * object, localizes the labels and, outside cloud mode, requires the scales-services licence
 * module. The first request that is neither a postback nor a callback writes a four-language audit
 * entry, logs the visit, clears Session["dt"] and fills the date pickers and the services combo.
 * On every request the report viewer takes its report from Session["ReportServicesScales"]. The
 * viewer's cache events keep the rendered document as a memory stream in
 * Session["generatedReport"], so later viewer requests can restore it.
 */
using System;
using System.IO;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using System.Web;
using DevExpress.XtraReports.Web;
using time.track.framework;
using Shared = time.track.logic.Shared;

public partial class ReportServicesScales_Scales : BasePage
{
    /// <summary>
    /// Hides the base Master with a cast to the site's MasterPage type; a page under a different
    /// master type makes this cast throw.
    /// </summary>
    public MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }    

    /// <summary>
    /// Load is wired to Page_Load before base.OnInit runs, so the handler is attached before the
    /// page reaches its load stage.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);        
    }

    #region Initialization
    
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);    
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A null logic object means the session no longer holds the user's context, so the page
        // redirects to login and passes along the current local path.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs before the licence check so that the alert text below is read from Resx in the
        // selected language.
        loadLanguageResources();

        // Cloud deployments skip the licence check; other deployments need the
        // ModuleScalesServices flag.
        if(!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleScalesServices)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Defaults and auditing happen once; on postbacks and callbacks the controls keep the
        // values the user posted.
        if (!IsCallback && !IsPostBack)
        {
            string ptText = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Report", "PT")+" "+ Shared.Rm_GetString("ServiceScales", "PT"));
            string enText = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Report", "EN") + " " + Shared.Rm_GetString("ServiceScales", "EN"));
            string frText = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Report", "FR") + " " + Shared.Rm_GetString("ServiceScales", "FR"));
            string esText = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Report", "ES") + " " + Shared.Rm_GetString("ServiceScales", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptText, enText, frText, esText, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            Session["dt"] = null;
            InitData();
        }

        // Assigned on every request, including postbacks, because the viewer does not keep its
        // report between requests.
        ReportViewer1.Report = Session["ReportServicesScales"] as DevExpress.XtraReports.UI.XtraReport;        
    }

    /// <summary>
    /// Carrega o texo de labels, colunas e mensagens de acordo com o idioma selecionado
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Report;
        ASPxLabel1.Text = Resx.Services + ":";        
        ASPxButtonReport.Text = Resx.SeeReport;
        ASPxLabel3.Text = Resx.StartDate + ":";
        ASPxLabel2.Text = Resx.EndDate + ":";
    }

    /// <summary>
    /// Inicializar dados, ou dados necessarios por omissão na pagina
    /// </summary>
    private void InitData()
    {
        ASPxDateEdit1.Date = StartDateFilters;
        ASPxDateEdit2.Date = EndDateFilters;

        // Users flagged with AllScalesAvailable see every scales service; other users see only the
        // services linked to their user id.
        if(TimeTrackLogic.Logic.Parameters.UserAutentication.AllScalesAvailable)
        {
            dtServices = TimeTrackLogic.Logic.DbMethods.GetAllscalesServices();
        }
        else
        {
            dtServices = TimeTrackLogic.Logic.DbMethods.GetUsersScales(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
        }

        ASPxComboBoxServices.DataSource = dtServices;
        ASPxComboBoxServices.TextField = "name";
        // The combo shows the "name" column and posts back the "id_ScalesServices" value.
        ASPxComboBoxServices.ValueField = "id_ScalesServices";
        ASPxComboBoxServices.DataBind();
    }
    #endregion

    #region Load Report

    private int GenerateData()
    {
        return 1;
    }

    private void GenerateReport()
    {
        
    }

    protected void Button1_Click(object sender, EventArgs e)
    {        
        LoadReport();
    }

    /// <summary>
    /// Carregar o relatotio
    /// </summary>
    private void LoadReport()
    {        
        GenerateData();
        GenerateReport();
    }

    protected void ReportViewer1_Unload(object sender, EventArgs e)
    {
        ((DevExpress.XtraReports.Web.ReportViewer)sender).Report = null;
    }

    protected void ReportViewer1_CacheReportDocument(object sender, DevExpress.XtraReports.Web.CacheReportDocumentEventArgs e)
    {
        // Serializes the generated document into the session so the viewer can reuse it without
        // rebuilding the report.
        this.Page.Session["generatedReport"] = e.SaveDocumentToMemoryStream();
    }

    protected void ReportViewer1_RestoreReportDocumentFromCache(object sender, DevExpress.XtraReports.Web.RestoreReportDocumentFromCacheEventArgs e)
    {
        Stream reportStream = this.Page.Session["generatedReport"] as Stream;

        // When nothing has been cached yet, the event is left unhandled and the viewer keeps its
        // default behaviour.
        if (reportStream != null)
        {
            e.RestoreDocumentFromStream(reportStream);
        }
    }
    #endregion
}
