/*
 * Serves the page reached from a password reset link: it reads the request id, and for cloud
 * setups the client account, from the query string. It checks that the request exists, is unused
 * and is less than 30 minutes old, and then lets the user set a new password. State lives in
 * session, namely the TimeTrack object, the language code, the request id, the client and the
 * request row, so values set on the first load are read again on postback. Page_Load builds that
 * state on the first request and runs the licence checks on every request. cmdLogin_Click checks
 * the request again, validates both fields, saves the password, writes an audit entry and marks
 * the request as used.
 */
using System;
using System.Linq;
using time.track.logic;
using time.track.utils;
using System.Data;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using Shared = time.track.utils.Shared;

public class FormChangePassword : System.Web.UI.Page
{
    #region Public properties

    /// <summary>
    /// Each property reads and writes the session entry of the same name; a getter returns null
    /// when the entry is absent, and the setter's Session.Add replaces any earlier value.
    /// </summary>
    public TimeLogic.TimeTrack _timeTrack
    {
        get { return (TimeLogic.TimeTrack)Session["_timeTrack"]; }
        set { Session.Add("_timeTrack", value); }
    }

    public string languageSession
    {
        get { return (string)Session["languageSession"]; }
        set { Session.Add("languageSession", value); }
    }

    public string idUsersPasswordRequestChange
    {
        get { return (string)Session["idUsersPasswordRequestChange"]; }
        set { Session.Add("idUsersPasswordRequestChange", value); }
    }

    public string client
    {
        get { return (string)Session["client"]; }
        set { Session.Add("client", value); }
    }

    public DataTable dtUsersPasswordRequestChange
    {
        get { return (DataTable)Session["dtUsersPasswordRequestChange"]; }
        set { Session.Add("dtUsersPasswordRequestChange", value); }
    }

    #endregion

    /// <summary>
    /// Each handler is removed before it is added, so repeated calls leave a single subscription.
    /// OnInit calls this, then base.OnInit raises Init, which runs Page_Init and calls it a second
    /// time; without the removals, Page_Load would be attached twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load -= new System.EventHandler(Page_Load);
        this.Load += new System.EventHandler(Page_Load);
        this.Init -= new System.EventHandler(Page_Init);
        this.Init += new System.EventHandler(Page_Init);
    }
    private void Page_Init(object sender, EventArgs e) {
        InitializeComponent();
    }
    override protected void OnInit(EventArgs e) {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        InitializeComponent();
        base.OnInit(e);
    }
    protected LinkButton LinkButtonPT;
    protected LinkButton LinkButtonEN;
    protected LinkButton LinkButtonFR;
    protected LinkButton LinkButtonES;
    protected DevExpress.Web.ASPxTextBox txtNewPassword1;
    protected DevExpress.Web.ASPxTextBox txtNewPassword2;
    protected DevExpress.Web.ASPxButton ButtonOk;

    private void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Bootstrap runs only on the first plain request; postbacks and callbacks rely on what
            // session already holds.
            if (!IsCallback && !IsPostBack)
            {
                if (_timeTrack == null)
                {
                    Shared.Log.Debug("initialize APP");
                    // The application object is built from the site root path and this assembly's
                    // version; a null Logic is taken to mean the database is not configured.
                    _timeTrack = new TimeLogic.TimeTrack(Server.MapPath("~"), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    if (_timeTrack.Logic == null)
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Base de dados não configurada!</div>\");", true);
                        // Passing false keeps the response going, so the return is what stops the
                        // rest of the load.
                        Page.Response.Redirect("FormDatabase.aspx", false);
                        return;
                    }
                    // Parameters are loaded here only for non-cloud setups; cloud setups load them
                    // further down, once the client account has been resolved.
                    if (!_timeTrack.UseCloud)
                    {
                        _timeTrack.LoadParameters();
                    }
                    _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfo("Portal");
                }
                // The stored language falls back to the default from the parameters, and full
                // culture names are then shortened: "pt-PT" becomes "PT", "en-GB" becomes "EN" and
                // "fr-FR" becomes "FR". Any other value, such as "es-ES", is kept as it is and
                // handled by setLanguageFromSelect.
                if (Session["languageSession"] == null)
                {
                    Session.Add("languageSession", _timeTrack.Logic.Parameters.GetStringLanguage(_timeTrack.Logic.Parameters.Language));
                }
                if (languageSession != null)
                {
                    switch (languageSession)
                    {
                        case "pt-PT":
                            languageSession = "PT";
                            break;
                        case "en-GB":
                            languageSession = "EN";
                            break;
                        case "fr-FR":
                            languageSession = "FR";
                            break;
                    }
                }
                setLanguageFromSelect();
            }
            // The licence checks sit outside the first-load block, so they run on every request,
            // postbacks included.
            if (_timeTrack.Logic.Parameters.TimeTrackPermitions.AppVersionType == time.track.logic.Version.VersionType.BLOCK)
            {
                Shared.Log.Debug("Licence BLOCK");
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar a aplicação! Contacte o fornecedor!</div>\");", true);
                Response.Redirect("http://www.google.com");
                return;
            }
            if (!_timeTrack.fLicence.ModulePortal)
            {
                Shared.Log.Debug("module portal is not enabled");
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>Não tem permissões para utilizar o Portal! Contacte o fornecedor!</div>\");", true);
                // In this case the page stays where it is and the form controls are disabled,
                // instead of redirecting.
                ButtonOk.Enabled = false;
                txtNewPassword1.Enabled = false;
                txtNewPassword2.Enabled = false;
                return;
            }
            if (!IsCallback && !IsPostBack)
            {
                // Session values from an earlier visit are cleared first, so a link without an id
                // or client is never judged by an older request.
                idUsersPasswordRequestChange = "";
                dtUsersPasswordRequestChange = null;
                if (Request.QueryString["id"] != null)
                {
                    idUsersPasswordRequestChange = Request.QueryString["id"].ToString();
                }
                client = "";
                if (Request.QueryString["client"] != null)
                {
                    client = Request.QueryString["client"].ToString();
                }
                if (_timeTrack.IsCloud())
                {
                    if (client == "")
                    {
                        Shared.Log.Debug("client not found");
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                            + time.track.logic.Resources.Localization.Resx.TheLinkIsNotValid + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
                        return;
                    }
                    // The trimmed client name is put in session before a second TimeTrack is
                    // built, replacing the one created earlier; an empty connection string
                    // afterwards leads to the account-not-found alert.
                    Session.Add("CloudAccountID", client.Trim());
                    _timeTrack = new TimeLogic.TimeTrack(Server.MapPath("~"), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    if (_timeTrack.Logic.DbMethods.ConnectionString == "")
                    {
                        // The client name is HTML-encoded and then JavaScript-string-encoded
                        // before it goes into the script.
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>Não foi encontrada a conta com o nome " + System.Web.HttpUtility.JavaScriptStringEncode(Server.HtmlEncode(client.Trim())) + "!</div>\");", true);
                        return;
                    }
                    _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfo("Portal");

                    _timeTrack.Logic.Parameters.TimeTrackPermitions = _timeTrack.fLicence.GetLicenceInfoCloud(client.Trim(), _timeTrack.Logic, "Portal");
                    // Only the dates are compared, so an account whose expiry date is today still
                    // passes; it fails from the next day.
                    if (_timeTrack.fLicence.UpdateExpiringDate.Date < DateTime.Now.Date)
                    {
                        Shared.Log.Debug("Cloud client date expired: " + client);
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>A utilização desta conta expirou!!</div>\");", true);
                        return;
                    }
                    _timeTrack.LoadParameters();
                }
                if (idUsersPasswordRequestChange != "")
                {
                    // The first row decides the outcome, and the table stays in session for
                    // cmdLogin_Click even when the link is then rejected.
                    dtUsersPasswordRequestChange = _timeTrack.Logic.DbMethods.GetUsersPasswordRequestChange(idUsersPasswordRequestChange);
                    if (dtUsersPasswordRequestChange != null && dtUsersPasswordRequestChange.Rows.Count > 0)
                    {
                        DateTime createdAt = Convert.ToDateTime(dtUsersPasswordRequestChange.Rows[0]["createdAt"]);
                        if (!Convert.ToBoolean(dtUsersPasswordRequestChange.Rows[0]["passwordChanged"]))
                        {
                            // The link is valid while createdAt plus 30 minutes is strictly later
                            // than now: created at 10:00, it works at 10:29:59 and is rejected at
                            // 10:30:00.
                            if (!(createdAt.AddMinutes(30) > System.DateTime.Now))
                            {
                                Shared.Log.Debug("date to change password (30) already passed");
                                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                                    + time.track.logic.Resources.Localization.Resx.ThePasswordChangeTimeHasPassed + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
                                return;
                            }
                        }
                        else
                        {
                            Shared.Log.Debug("password already been changed");
                            ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                                + time.track.logic.Resources.Localization.Resx.ThePasswordHasAlreadyBeenChanged + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
                            return;
                        }
                    }
                    else
                    {
                        Shared.Log.Debug("id not found");
                        ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                            + time.track.logic.Resources.Localization.Resx.TheLinkIsNotValid + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
                        return;
                    }
                }
                else
                {
                    Shared.Log.Debug("id is EMPTY");
                    ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                        + time.track.logic.Resources.Localization.Resx.TheLinkIsNotValid + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
                    return;
                }
            }
            // Reached on postbacks and on a first load that passed every check; each early return
            // above skips it.
            loadLanguageResources();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ButtonOk.Text = time.track.logic.Resources.Localization.Resx.Confirm;
        txtNewPassword1.NullText = time.track.logic.Resources.Localization.Resx.Password;
        txtNewPassword2.NullText = time.track.logic.Resources.Localization.Resx.ConfirmationOfTheNewPassword;
    }

    /// <summary>
    /// Matches on the suffix or on the lowered culture name, with pt-PT as the fallback: "EN" or
    /// "en-GB" give en-GB, "FR" or "fr-FR" give fr-FR, and "ES" or "es-ES" give es-ES. A null
    /// languageSession throws on EndsWith, and the catch also sets pt-PT.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        try
        {
            if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
            }
            else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("es-ES");
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
            }
        }
        catch
        {
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("pt-PT");
        }
    }
    /// <summary>
    /// Each language button stores its short code in session and reloads the texts; any exception
    /// is swallowed and the current texts stay.
    /// </summary>
    protected void LinkButtonPT_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
            languageSession = "PT";
            loadLanguageResources();
        }
        catch { }
    }
    protected void LinkButtonEN_Click(object sender, EventArgs e)
    {
        try
        {
            // The en-US set here is replaced at once, because loadLanguageResources calls
            // setLanguageFromSelect, which maps "EN" to en-GB for both cultures.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            languageSession = "EN";
            loadLanguageResources();
        }
        catch { }
    }

    protected void LinkButtonFR_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            languageSession = "FR";
            loadLanguageResources();
        }
        catch { }
    }
    protected void LinkButtonES_Click(object sender, EventArgs e)
    {
        try
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            languageSession = "ES";
            loadLanguageResources();
        }
        catch { }
    }
    /// <summary>
    /// Fills languageSession only when it is absent, using the default language name from the
    /// parameters without shortening it.
    /// </summary>
    public void GetLanguageSession()
    {
        try
        {
            if (Session["languageSession"] == null)
            {
                Session["languageSession"] = _timeTrack.Logic.Parameters.GetStringLanguage(_timeTrack.Logic.Parameters.Language);
                languageSession = (string)Session["languageSession"];
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void cmdLogin_Click(object sender, EventArgs e)
    {
        try
        {
            // The request row is fetched again only when one was loaded on the first visit; if
            // none was loaded, the table stays null and the submit is refused.
            if (dtUsersPasswordRequestChange != null)
            {
                dtUsersPasswordRequestChange = _timeTrack.Logic.DbMethods.GetUsersPasswordRequestChange(idUsersPasswordRequestChange);
            }
            // The same checks as on load are repeated against the fresh row, so a request that was
            // used or expired after the page opened is refused.
            if (dtUsersPasswordRequestChange == null || dtUsersPasswordRequestChange.Rows.Count == 0
                || Convert.ToBoolean(dtUsersPasswordRequestChange.Rows[0]["passwordChanged"])
                || !(Convert.ToDateTime(dtUsersPasswordRequestChange.Rows[0]["createdAt"]).AddMinutes(30) > System.DateTime.Now))
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.TheLinkIsNotValid + "</div>\");", true);
                return;
            }
            if (txtNewPassword1.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNewPasswordField + "</div>\");", true);
                return;
            }
            if (txtNewPassword2.Text == "")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheFieldOfTheNewPasswordConfirmation + "</div>\");", true);
                return;
            }
            if (txtNewPassword1.Text != txtNewPassword2.Text)
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.ConfirmationOfTheNewPassordIsNotCorrect + "</div>\");", true);
                return;
            }
            // The pattern comes from the portal parameters; IsMatch succeeds on a match anywhere
            // in the text unless the pattern itself is anchored.
            Regex regex = new Regex(_timeTrack.Logic.Parameters.ParametersDto.PortalPasswordRegex);
            if (!regex.IsMatch(txtNewPassword1.Text))
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertWarning", "AlertWarning(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.ThePasswordDoesNotMeetTheMinimumSecurityRequirements + "</div>\");", true);
                return;
            }
            string idUser = dtUsersPasswordRequestChange.Rows[0]["idUsers"].ToString();
            // A result of -1 is treated as failure and stops the method before auditing or marking
            // the request.
            if (_timeTrack.Logic.DbMethods.changeUsersPass(idUser, txtNewPassword1.Text) == -1)
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "AlertError", "AlertError(\"<div>"
                    + time.track.logic.Resources.Localization.Resx.ThereWasAnErrorChangingThePassword + "</div>\");", true);
                return;
            }
            // auditoria
            string log_pt = string.Format(time.track.logic.Shared.Rm_GetString("EditPassword", "PT"));
            string log_en = string.Format(time.track.logic.Shared.Rm_GetString("EditPassword", "EN"));
            string log_fr = string.Format(time.track.logic.Shared.Rm_GetString("EditPassword", "FR"));
            string log_es = string.Format(time.track.logic.Shared.Rm_GetString("EditPassword", "ES"));
            // The audit entry carries the message in four languages together with the user's id.
            _timeTrack.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, log_pt, log_en, log_fr, log_es, idUser, "Portal");
            // Marking the request as changed is what makes the same link fail afterwards, through
            // the passwordChanged checks on load and on submit.
            _timeTrack.Logic.DbMethods.UpdateUsersPasswordRequestChange(idUsersPasswordRequestChange, true);
            // After the success alert, the browser is sent to the portal login page once 1500 ms
            // have passed.
            ScriptManager.RegisterStartupScript(Page, GetType(), "AlertSuccess", "AlertSuccess(\"<div>"
                + time.track.logic.Resources.Localization.Resx.PasswordChangedSuccessfully + "</div>\"); window.setTimeout(function () { window.location='" + _timeTrack.PortalUrl + "Common/FormLogin.aspx';}, 1500);", true);
        }
        catch (Exception ex)
        {
            // Any exception is logged, and the user sees no alert.
            Shared.Log.Error("cmdLogin_Click: ", ex);
        }
    }

    protected void TextBoxLogin_TextChanged(object sender, EventArgs e)
    {
    }
}
