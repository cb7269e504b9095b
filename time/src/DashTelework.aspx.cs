/*
 * Shows the telework dashboard page once the session holds a logged-in user and the telework
 * module is licensed. On first load it records a page-view audit and access log, sets the
 * dashboard date to now in the configured time zone, and shows how many telework users are online.
 * The protected text fields start with built-in defaults, and loadLanguageResources replaces them
 * with localized resources on every request.
 */
using System;
using time.track.logic;
using time.track.logic.Resources.Localization;

public partial class Common_DashTelework : BasePage
{
    #region Variables

    /// <summary>
    /// Defaults for the page markup to read; loadLanguageResources overwrites each of the six on
    /// every request, so the defaults are never seen.
    /// </summary>
    protected string textMore = "Mais";
    protected string textNoData = "Sem dados";
    protected string textLoading = "A carregar";
    protected string textRelease = "Solte para atualizar";
    protected string textPull = "Puxe para atualizar";
    protected string textRefresh = "A atualizar";

    #endregion Variables

    /// <summary>
    /// Load Method
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Validates the page reload
        if (TimeTrackLogic == null || Session["UserId"] == null || Session["Password"] == null ||
            Session["Login"] == null)
        {
            // The session keys are checked before anything touches TimeTrackLogic, so an expired
            // session goes to login without an exception.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        // Runs before the licence check so that the alert for an unlicensed module is shown in the
        // selected language.
        loadLanguageResources();

        // Check is purchased module
        if (!TimeTrackLogic.fLicence.ModuleTelework)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // Fill Data
        if (!IsCallback && !IsPostBack)
        {
            // Each language's audit text is the ViewPage resource of that language formatted with
            // the DashboardPreferences resource, so one audit entry carries all four translations.
            string descPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("DashboardPreferences", "PT"));
            string descEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("DashboardPreferences", "EN"));
            string descFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("DashboardPreferences", "FR"));
            string descES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("DashboardPreferences", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, descPT, descEN, descFR, descES, loggedIdUser, "Portal");

            //Save Logs To DB
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            try
            {
                // Converts the current UTC time to the time zone id held in the parameters; an
                // unknown or invalid id makes the call throw, and the catch falls back to server
                // local time.
                ASPxDateEditDatedashboard.Date =
                    TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow,
                        TimeTrackLogic.Logic.Parameters.ParametersDto.GmtTime);
            }
            catch (Exception ex)
            {
                ASPxDateEditDatedashboard.Date = DateTime.Now;
                time.track.utils.Shared.Log.Error("", ex);
            }

            // The online count comes from the database once, on first load only, and is formatted
            // into the TeleworkUsersOnline resource.
            divOnlineTelework.InnerText = string.Format(Resx.TeleworkUsersOnline, TimeTrackLogic.Logic.DbMethods.GetTelewrokUsersOnline());
        }
    }

    /// <summary>
    /// Load language resources to define labels and text field values
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set first so that the Resx lookups below resolve in the chosen language.
        setLanguageFromSelect();

        textMore = Resx.More;
        textNoData = Resx.NoData;
        textLoading = Resx.Loading;
        textRelease = Resx.ReleaseToRefresh;
        textPull = Resx.PullToRefresh;
        textRefresh = Resx.Updating;
    }

    /// <summary>
    /// Date changed event
    /// </summary>
    protected void ASPxDateEditDateDashTelework_DateChanged(object sender, EventArgs e)
    {
    }

}
