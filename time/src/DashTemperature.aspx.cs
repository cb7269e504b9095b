/*
 * Shows a temperature dashboard: each request checks the session and the temperature module
 * licence, then sets the page texts and filter labels in the session language. On the first
 * request only, it writes an audit entry and a usage log, sets the date editor to the current time
 * in the configured time zone, restores the saved filter and shows today's counts of normal and
 * elevated records. Changing the filter stores its value and registers a startup script that calls
 * the client function LoadDataUpdateCharts.
 */
using DevExpress.Web;
using System;
using System.Web.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

public partial class Common_DashTemperature : BasePage
{
    // texts customized
    protected string textMore = "Mais";
    protected string textNoData = "Sem dados";
    protected string textLoading = "A carregar";
    protected string textRelease = "Solte para atualizar";
    protected string textPull = "Puxe para atualizar";
    protected string textRefresh = "A atualizar";

    #region EventosFormulario
    #region Eventos de Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any missing session value sends the user to the login page with the current path and
        // stops the load.
        if (TimeTrackLogic is null || Session["UserId"] is null || Session["Password"] is null || Session["Login"] is null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // Runs after loadLanguageResources, so the alert uses the resources as set there.
        if (!TimeTrackLogic.fLicence.ModuleTemperature)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        // The audit, log and initial control values are set only on the first GET, so postbacks
        // and callbacks keep what the user changed.
        if (!IsCallback && !IsPostBack)
        {
            string company_log_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DashboardPreferences", "PT"));
            string company_log_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DashboardPreferences", "EN"));
            string company_log_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DashboardPreferences", "FR"));
            string company_log_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DashboardPreferences", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, company_log_pt, company_log_en, company_log_fr, company_log_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            try
            {
                // Converts UTC into the time zone id from the parameters; an unknown or invalid id
                // throws, and the server's local time is used instead.
                ASPxDateEditDatedashboard.Date = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, TimeTrackLogic.Logic.Parameters.ParametersDto.GmtTime);
            }
            catch (Exception ex)
            {
                ASPxDateEditDatedashboard.Date = DateTime.Now;
                Shared.Log.Error("", ex);
            }

            // Puts back the filter value that ASPxRadioButtonList_SelectedIndexChanged stored.
            ASPxRadioButtonList.Value = radioButtonTemperatureFilterSelected.ToString();

            // Counts type 2 (normal) and then type 1 (elevated) records from 00:00:00 to 23:59:59
            // of the server's current day, using DateTime.Now rather than the configured time
            // zone.
            divOnlineTemperatureNormal.InnerText = Resx.NormalTemperature + ": " + TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(2, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)).Rows.Count.ToString();
            divOnlineTemperatureElevated.InnerText = Resx.ElevatedTemperature + ": " + TimeTrackLogic.Logic.DbMethods.GetTemperatureRecord(1, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1)).Rows.Count.ToString();
        }
    }
    #endregion

    private void loadLanguageResources()
    {
        //Translations
        setLanguageFromSelect();

        Label28.Text = Resx.TemperatureDashboard;
        textMore = Resx.More;
        textNoData = Resx.NoData;
        textLoading = Resx.Loading;
        textRelease = Resx.ReleaseToRefresh;
        textPull = Resx.PullToRefresh;
        textRefresh = Resx.Updating;

        ASPxLabel1.Text = Resx.Filter + ":";

        // Labels the items by value: "0" all, "1" elevated, "2" normal, the same codes passed to
        // GetTemperatureRecord; items with other values keep their markup text.
        for (int i = 0; i < ASPxRadioButtonList.Items.Count; i++)
        {
            if (ASPxRadioButtonList.Items[i].Value.Equals("0"))
            {
                ASPxRadioButtonList.Items[i].Text = Resx.AllM;
                continue;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("1"))
            {
                ASPxRadioButtonList.Items[i].Text = Resx.ElevatedTemperature;
                continue;
            }
            else if (ASPxRadioButtonList.Items[i].Value.Equals("2"))
            {
                ASPxRadioButtonList.Items[i].Text = Resx.NormalTemperature;
            }
        }
    }

    protected void ASPxDateEditDateDashTemperature_DateChanged(object sender, EventArgs e)
    {

    }


    protected void ASPxRadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Convert.ToInt32 returns 0 for a null value, which is the "all" item.
        radioButtonTemperatureFilterSelected = Convert.ToInt32(ASPxRadioButtonList.Value);
        // The chart reload runs on the client once the response for this postback has loaded.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "CallLoadDataUpdateCharts", "LoadDataUpdateCharts();", true);
    }
    #endregion
}
