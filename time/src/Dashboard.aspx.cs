/*
 * Renders the portal dashboard. Each request checks the session, hides the sidebar for users
 * without the sidebar function, copies the widget visibility parameters into string fields,
 * rebuilds the news panel from today's news rows and loads localized titles and labels into the
 * protected fields the markup reads. Only the first GET writes the page-view audit entry and the
 * access log and sets the dashboard date. Three static page methods let the client mark documents
 * as downloaded or read, or warnings as read; each builds a page instance and routes through
 * UpdateDocumentoRead with type code 0, 1 or 2.
 */
using log4net;
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Utils = time.track.utils;

public partial class Common_Dashboard : BasePage
{
    /// <summary>
    /// Portuguese fallback titles; loadLanguageResources replaces every one of them on each load,
    /// so these values only show if that call is not reached.
    /// </summary>
    protected string titleDashboardPreferences = "PREFERÊNCIAS DO DASHBOARD";
    protected string titleNews = "NOTÍCIAS";
    protected string titleBithdayAlerts = "ANIVERSÁRIOS / AVISOS";
    protected string titleMoviments = "MOVIMENTOS";
    protected string titleOccupation = "TAXA DE OCUPAÇÃO";
    protected string titleContingents = "CONTINGENTES";
    protected string titleDevices = "TERMINAIS";
    protected string titleMail = "CAIXA DE CORREIO";
    protected string titleAudit = "AUDITORIA";
    protected string titleComms = "COMUNICAÇÕES";
    protected string titleOccupationDevice = "OCUPAÇÃO TERMINAIS";
    protected string titleOccupationZones = "OCUPAÇÃO POR ZONAS";
    protected string titleExceptions = "EXCEÇÕES";

    /// <summary>
    /// Visibility flags kept as lowercase "true"/"false" text for the markup; Page_Load overwrites
    /// all twelve from the portal parameters, so these defaults apply only before that point.
    /// </summary>
    protected string showWidgetAlerts = "true";
    protected string showWidgetNews = "true";
    protected string showWidgetMoviments = "true";
    protected string showWidgetOccupation = "true";
    protected string showWidgetContingents = "false";
    protected string showWidgetDevices = "true";
    protected string showWidgetMail = "true";
    protected string showWidgetAudit = "true";
    protected string showWidgetComms = "true";
    protected string showWidgetOccupationDevice = "false";
    protected string showWidgetExceptions = "true";
    protected string showWidgetOccupationZones = "false";

    /// <summary>
    /// Portuguese fallback UI texts, likewise replaced in loadLanguageResources, where
    /// textBirthdate and textAge can end up empty.
    /// </summary>
    protected string textMore = "Mais";
    protected string textNoData = "Sem dados";
    protected string textLoading = "A carregar";
    protected string textRelease = "Solte para atualizar";
    protected string textPull = "Puxe para atualizar";
    protected string textRefresh = "A atualizar";

    protected string textBirthdate = "Data de Nascimento";
    protected string textAge = "Idade";

    protected string textOccupation = "Ocupação";

    protected string textHours = "Horas";

    protected string textTitleName = "Nome:";
    protected string textTitleStartDate = "Data inicio:";
    protected string textTitleEndDate = "Data fim:";
    protected string textTitleBalance = "Saldo total:";
    protected string textTitleBalanceUsed = "Saldo usado:";

    protected string textName = "Nome:";
    protected string textLastCommunication = "Última comunicação:";

    protected string textDescription = "Descrição:";
    protected string textDate = "Data:";
    protected string textUser = "Utilizador:";
    protected string textApp = "Aplicação:";

    protected string textDevice = "Terminal:";
    protected string textRequestDate = "Data do Pedido:";
    protected string textConclusionDate = "Data Conclusão/última tentativa:";

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing logic object or any of the three missing session keys counts as an expired
        // session; the return keeps the rest of the load from running against missing state.
        if (TimeTrackLogic == null || (Session["UserId"] == null || Session["Password"] == null || Session["Login"] == null))
        {
            RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
            return;
        }

        try
        {
            // Without the sidebar widget function, the sidebar's class is replaced by the hidden
            // class rather than the element being removed. An exception here is logged and the
            // load continues.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalWidgetsSidebar))
            {
                divSideBar.Attributes["class"] = "div_add_moviment_hidden";
            }

        }
        catch (Exception ex)
        {
            Utils.Shared.Log.Error("", ex);
        }

        // bool.ToString gives "True"/"False"; lowering it gives the same form as the field
        // defaults. These lines run on postbacks too, so parameter changes show on the next
        // request.
        showWidgetAlerts = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetAlerts.ToString().ToLower();
        showWidgetNews = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetNews.ToString().ToLower();
        showWidgetMoviments = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetMoviments.ToString().ToLower();
        showWidgetOccupation = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetOccupation.ToString().ToLower();
        showWidgetContingents = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetContingents.ToString().ToLower();
        showWidgetDevices = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetDevices.ToString().ToLower();
        showWidgetMail = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetMail.ToString().ToLower();
        showWidgetAudit = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetAudit.ToString().ToLower();
        showWidgetComms = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetComms.ToString().ToLower();
        showWidgetOccupationDevice = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetOccupationDevice.ToString().ToLower();
        showWidgetExceptions = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetExceptions.ToString().ToLower();
        showWidgetOccupationZones = TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowWidgetOccupationZones.ToString().ToLower();

        // The news panel is rebuilt on every request, postbacks included; when the query returns
        // null the panel keeps the markup it already had.
        DataTable dt = TimeTrackLogic.Logic.DbMethods.getNewsByDate(DateTime.Now);
        if(dt != null)
        {
            // Clearing first lets the non-empty check below act as an is-first-item test, so
            // separators go only between items: three rows give two separators.
            newsDiv.InnerHtml = "";
            for(int i = 0; i < dt.Rows.Count; i++)
            {
                if(newsDiv.InnerHtml != "")
                {
                    newsDiv.InnerHtml += "<div class=\"newsSeparator\"></div>";
                }
                newsDiv.InnerHtml += "<div class=\"newsDivTitle\">" + dt.Rows[i]["name"].ToString() + "</div>";
                newsDiv.InnerHtml += "<div class=\"newsDivDateTitle\">Data de Publicação:</div>";
                // The start column must convert to DateTime and is shown as yyyy-MM-dd whatever
                // the UI language; the publication-date and category captions are fixed Portuguese
                // text.
                newsDiv.InnerHtml += "<div class=\"newsDivDate\">" + Convert.ToDateTime(dt.Rows[i]["start"]).ToString("yyyy-MM-dd") + "</div>";
                newsDiv.InnerHtml += "<div class=\"newsDivCategoryTitle\">Categoria:</div>";
                newsDiv.InnerHtml += "<div class=\"newsDivCategory\">" + dt.Rows[i]["type"].ToString() + "</div>";
                // The description column goes in as markup, so its stored formatting renders in
                // the panel.
                newsDiv.InnerHtml += "<div class=\"newsDivHTML\">" + dt.Rows[i]["description"].ToString() + "</div>";
            }
        }

        // Runs after the news is built and on every request, so the labels follow the language set
        // by setLanguageFromSelect even on postbacks.
        this.loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            // The audit entry is stored in four languages, each combining the ViewPage format with
            // the DashboardPreferences name in that language.
            string trlStrViewPagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DashboardPreferences", "PT"));
            string trlStrViewPageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DashboardPreferences", "EN"));
            string trlStrViewPageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DashboardPreferences", "FR"));
            string trlStrViewPageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DashboardPreferences", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, trlStrViewPagePT, trlStrViewPageEN, trlStrViewPageFR, trlStrViewPageES, this.loggedIdUser, "Portal");

            this.SaveLog(this.loggedIdUser, this.loggedUsername, this.AccountID, Request.Url.AbsolutePath);

            try
            {
                // Shows the current time in the time zone id held in GmtTime; if the id is unknown
                // or conversion fails, the date falls back to server local time and the error is
                // logged.
                ASPxDateEditDatedashboard.Date = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, this.TimeTrackLogic.Logic.Parameters.ParametersDto.GmtTime);
            }
            catch (Exception ex)
            {
                ASPxDateEditDatedashboard.Date = DateTime.Now;
                Utils.Shared.Log.Error("", ex);
            }

        }
    }

    /// <summary>
    /// Overwrites the fallback titles and texts with the current language's resources; titles are
    /// uppercased and field captions get a trailing colon.
    /// </summary>
    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();

        titleDashboardPreferences = Resx.DashboardPreferences.ToUpper();
        titleNews = Resx.News.ToUpper();
        // With birthdays off, the panel title covers only warnings.
        if(TimeTrackLogic.Logic.Parameters.ParametersDto.PortalShowBirthdays)
            titleBithdayAlerts = Resx.BirthdaysWarnings.ToUpper();
        else
            titleBithdayAlerts = Resx.Warnings.ToUpper();
        titleMoviments = Resx.Movements.ToUpper();
        titleOccupation = Resx.OccupancyRate.ToUpper();
        titleContingents = Resx.Contingents.ToUpper();
        titleDevices = Resx.Devices.ToUpper();
        titleMail = Resx.MailBox.ToUpper();
        titleAudit = Resx.ReportSystemAudit.ToUpper();
        titleComms = Resx.Comms.ToUpper();
        titleOccupationDevice = Resx.DeviceOccupancy.ToUpper();
        titleOccupationZones = Resx.OccupationZones.ToUpper();
        titleExceptions = Resx.Exceptions.ToUpper();
                
        textMore = Resx.More;
        textNoData = Resx.NoData;
        textLoading = Resx.Loading;
        textRelease = Resx.ReleaseToRefresh;
        textPull = Resx.PullToRefresh;
        textRefresh = Resx.Updating;

        // When birthday details are off, both labels become empty strings instead of keeping the
        // Portuguese defaults.
        if (TimeTrackLogic.Logic.Parameters.ParametersDto.ShowBirthdayInformation)
        {
            textBirthdate = Resx.Birthdate;
            textAge = Resx.Age;
        }
        else
        {
            textBirthdate = "";
            textAge = "";
        }

        textOccupation = Resx.Occupation;

        textHours = Resx.Hours;

        // textTitleName takes the Contingent resource, not Name; this group captions contingent
        // details.
        textTitleName = Resx.Contingent + ":";
        textTitleStartDate = Resx.StartDate + ":";
        textTitleEndDate = Resx.EndDate + ":";
        textTitleBalance = Resx.TotalBalance + ":";
        textTitleBalanceUsed = Resx.BalanceUsed + ":";

        textName = Resx.Name + ":";
        textLastCommunication = Resx.LastCommunication + ":";

        textDescription = Resx.Description + ":";
        textDate = Resx.Date + ":";
        textUser = Resx.User + ":";
        textApp = Resx.Application + ":";

        textDevice = Resx.Device + ":";
        textRequestDate = Resx.RequisitionDate + ":";
        textConclusionDate = Resx.ConcludedDate + ":";
    }

    protected void ASPxDateEditDatedashboard_DateChanged(object sender, EventArgs e)
    {
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

    }

    /// <summary>
    /// Static page method callable from client script; having no page instance, it builds one to
    /// reach UpdateDocumentoRead, and returns the id unchanged for the caller.
    /// </summary>
    [WebMethod]
    public static string DocDownloadClicked(string id)
    {
        Common_Dashboard cd = new Common_Dashboard();

        cd.UpdateDocumentoRead(id, 0);     

        return id;
    }

    /// <summary>
    /// Same pattern with type 1, the document-read update.
    /// </summary>
    [WebMethod]
    public static string DocReadedClicked(string id)
    {
        Common_Dashboard cd = new Common_Dashboard();

        cd.UpdateDocumentoRead(id, 1);

        return id;
    }

    /// <summary>
    /// Same pattern with type 2, which updates the warning record instead of a document record.
    /// </summary>
    [WebMethod]
    public static string WarningReadedClicked(string id)
    {
        Common_Dashboard cd = new Common_Dashboard();

        cd.UpdateDocumentoRead(id, 2);

        return id;
    }

    /// <summary>
    /// Dispatches on type: 0 records a document download, 1 a document read and 2 a warning read. A
    /// null or empty id, or any other type value, does nothing.
    /// </summary>
    public void UpdateDocumentoRead(string id, int type)
    {
        if(!string.IsNullOrEmpty(id))
        {
            if(type == 0)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesDownload(id);
            else if(type == 1)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsDocumentsEmployeesReaded(id);
            else if(type == 2)
                TimeTrackLogic.Logic.DbMethods.UpdateWarningsEmployeesReaded(id);

        }
    }

}
